/*
 * Reads from a stream into a buffer region until count bytes arrive or input ends, returning how
 * many bytes were stored.
 */
using System.IO;

namespace IronOcr.Extensions {
    
    
    
    internal sealed class StreamReadHelper {
        
        
        public static int ReadFully(Stream stream, byte[] buffer, int offset, int count) {
            int total = ugszaq.ydkbom(2);
            int read = ugszaq.ydkbom(2);
            while ((total != count)) {
                read = stream.Read(buffer, (offset + total), (count - total));
                // A zero-byte read marks end of stream, so the total returned can be below count.
                if ((read == 0)) {
                    break;
                }
                total = (total + read);
            }
            return total;
        }
    }
}
