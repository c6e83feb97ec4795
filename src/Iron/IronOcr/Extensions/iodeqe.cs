/*
 * Abstract base whose default wjqyxc passes the instance to an iodeqf writer over a memory stream
 * and returns the written bytes.
 */
using System.Runtime.Serialization.Json;
using System.IO;

namespace IronOcr.Extensions
{
    internal abstract class iodeqe
    {
        public abstract void wjqyxd(iodeqf writer);

        public virtual byte[] wjqyxc()
        {
            MemoryStream stream = new MemoryStream();

            iodeqf writer = new iodeqf(stream);
            writer.icmyxy(this);

            return stream.ToArray();
        }
    }
}
