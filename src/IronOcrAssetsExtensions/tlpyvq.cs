/*
 * Records figures about the current machine: a value read from a tlpyuo found through
 * tlpyus.rgywif, then memory totals summed over every process the system lists. Each figure is
 * passed to ymmhcu.pfpqtj under a key resolved through tlpziq.toyflg.
 */
#pragma warning disable CS0169, CS0067, CS0108, CS0219, CS8600
using System.Diagnostics;
using IronOcr.Assets;

namespace IronOcr.Assets.Extensions
{
	internal sealed class tlpyvq : tlpyvk
	{
		public tlpyvq(tlpyxr ke)
			: base(ke)
		{
		}

		public override void ybxhbq()
		{
			tlpyuo source = tlpyus.rgywif.vgnsyo(typeof(tlpyuo)) as tlpyuo;
			// When the lookup yields no tlpyuo, the method records nothing, not even the memory
			// totals.
			if (source == null)
			{
				return;
			}
			ymmhcu.pfpqtj(tlpziq.toyflg(tlqbmy.cxgscu("", 62991), tlqbmv.cxgscu(579)), source.ualgec);

			Process[] processes = Process.GetProcesses();
			long workingSet = tlqbmv.cxgscu(1);
			long privateMemory = tlqbmv.cxgscu(1);
			long pagedMemory = tlqbmv.cxgscu(1);
			long pagedSystemMemory = tlqbmv.cxgscu(1);
			for (int index = tlqbmv.cxgscu(1); index < processes.Length; index += tlqbmv.cxgscu(0))
			{
				Process process = processes[index];
				// A process can exit or deny access while being read. The exception is dropped and
				// the loop moves on, but any sums already added for that process are kept.
				try
				{
					workingSet += process.WorkingSet64;
					pagedSystemMemory += process.PagedSystemMemorySize64;
					privateMemory += process.PrivateMemorySize64;
					pagedMemory += process.PagedMemorySize64;
				}
				catch
				{
				}
			}

			ymmhcu.pfpqtj(tlpziq.toyflg(tlqbmy.cxgscu("", 59687), tlqbmv.cxgscu(580)), workingSet);
			ymmhcu.pfpqtj(tlpziq.toyflg(tlqbmy.cxgscu("", 61719), tlqbmv.cxgscu(581)), pagedSystemMemory);
			ymmhcu.pfpqtj(tlpziq.toyflg(tlqbmy.cxgscu("", 61461), tlqbmv.cxgscu(582)), privateMemory);
			ymmhcu.pfpqtj(tlpziq.toyflg(tlqbmy.cxgscu("", 61368), tlqbmv.cxgscu(583)), pagedMemory);
		}
	}
}
