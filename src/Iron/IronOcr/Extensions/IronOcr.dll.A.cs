/*
 * Forwards a call to a passed-in object through an explicit interface method, and does nothing
 * when that object is null.
 */
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO.Compression;
using System.Management;
using System.Runtime.CompilerServices;
using System.Security;
using System.Security.Cryptography;
using System.Timers;
using System.Web;
using System.Windows.Interop;
using System.Xml.Linq;
using System.Xml.Serialization;
namespace IronOcr.Extensions
{
    internal sealed class TargetInvoker : iodhfo, iodgyp
    {
        public TargetInvoker()
        {
        }

        [iodgvm((byte)1)]
        void iodgyp.yuutxe(iodgyo target)
        {
            // skip is 1 only for a null target, so a null argument returns quietly instead of
            // throwing on the tblimr call.
            int skip;
            if (target != null)
            {
                skip = 0;
            }
            else
            {
                skip = 1;
            }
            if (skip == 0)
            {
                target.tblimr();
            }
        }
    }
}
