/*
 * Gathers runtime figures into the report object held in hyavqu. It first asks iodcnh.ugvlvc for
 * an iodcnd instance and records its qvrwon value. It then sums four memory counters over every
 * running process and records each total under its own key. If no iodcnd can be obtained, the
 * method stops before recording anything.
 */
namespace IronOcr.Extensions
{
    internal sealed class iodcof : iodcnz
    {
        public iodcof(iodcqg aae) : base(aae) { }
        public override void yowfuf()
        {
            var info = iodcnh.ugvlvc.xkpdtw(typeof(iodcnd)) as iodcnd;
            // A missing or mismatched iodcnd makes the "as" cast yield null, so no entries at all
            // are written.
            if (info == null)
            {
                return;
            }

            hyavqu.qryabo(ioddbf.ucsqxp(iodiio.agynar("", 62535), iodiil.agynah(856)), info.qvrwon);

            // These totals are 64-bit, since summing byte counts over many processes can exceed
            // the int range.
            long workingSet = 0;
            long privateMemory = 0;
            long pagedMemory = 0;
            long pagedSystemMemory = 0;
            System.Diagnostics.Process[] processes = System.Diagnostics.Process.GetProcesses();
            int index = 0;

            while (index < processes.Length)
            {
                System.Diagnostics.Process process = processes[index];

                // Reading a counter can throw for a process that has exited or cannot be queried.
                // The empty catch skips that process. Counters read before the throw stay in their
                // totals, so the four sums may cover different sets of processes.
                try
                {
                    workingSet += process.WorkingSet64;
                    privateMemory += process.PrivateMemorySize64;
                    pagedMemory += process.PagedMemorySize64;
                    pagedSystemMemory += process.PagedSystemMemorySize64;
                }
                catch
                {
                }
                index++;
            }

            hyavqu.qryabo(ioddbf.ucsqxp(iodiio.agynar("", 62957), iodiil.agynah(490)), workingSet);
            hyavqu.qryabo(ioddbf.ucsqxp(iodiio.agynar("", 57395), iodiil.agynah(857)), pagedMemory);
            hyavqu.qryabo(ioddbf.ucsqxp(iodiio.agynar("", 57458), iodiil.agynah(858)), pagedSystemMemory);
            hyavqu.qryabo(ioddbf.ucsqxp(iodiio.agynar("", 58946), iodiil.agynah(859)), privateMemory);
        }
    }
}
