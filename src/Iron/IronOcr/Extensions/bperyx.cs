/*
 * Turns a byte array into an encoded byte array and back using in-memory streams. foemcg
 * configures a bperzn encoder with paired setting ids and values, writes the encoder's settings to
 * the output first, then encodes the input after them. foemch reads a settings header from the
 * front of its input into a bperzd decoder, then decodes the remaining bytes.
 */
using System.IO;

namespace IronOcr.Extensions
{
    internal static class bperyx
    {
        public static byte[] foemcg(byte[] data)
        {
            // Both arrays are sized by the same call, and each id here pairs with the value stored
            // at the same index in the values array below.
            var propertyIds = new int[bpeusp.vskuhm(17)];
            propertyIds[bpeusp.vskuhm(2)] = bpeusp.vskuhm(0);
            propertyIds[bpeusp.vskuhm(0)] = bpeusp.vskuhm(6);
            propertyIds[bpeusp.vskuhm(3)] = bpeusp.vskuhm(1);
            propertyIds[bpeusp.vskuhm(4)] = bpeusp.vskuhm(18);
            propertyIds[bpeusp.vskuhm(5)] = bpeusp.vskuhm(91);
            propertyIds[bpeusp.vskuhm(6)] = bpeusp.vskuhm(17);
            propertyIds[bpeusp.vskuhm(1)] = bpeusp.vskuhm(21);
            propertyIds[bpeusp.vskuhm(18)] = bpeusp.vskuhm(49);

            var properties = new object[bpeusp.vskuhm(17)];
            properties[bpeusp.vskuhm(2)] = bpeusp.vskuhm(132);
            properties[bpeusp.vskuhm(0)] = bpeusp.vskuhm(3);
            properties[bpeusp.vskuhm(3)] = bpeusp.vskuhm(4);
            properties[bpeusp.vskuhm(4)] = bpeusp.vskuhm(2);
            properties[bpeusp.vskuhm(5)] = bpeusp.vskuhm(3);
            properties[bpeusp.vskuhm(6)] = bpeusp.vskuhm(19);
            properties[bpeusp.vskuhm(1)] = bpespg.pyapmn(bpeuss.vskuhw("សញ៉", 62786), bpeusp.vskuhm(133));
            properties[bpeusp.vskuhm(18)] = bpeusp.vskuhm(0) != 0;

            using (var memoryStream = new MemoryStream())
            {
                var encoder = new bperzn();
                encoder.rqhxez(propertyIds, properties);

                // The settings go to the output before the payload, so they form the header that
                // foemch reads back first.
                encoder.rqhxev(memoryStream);

                using (var memoryStream1 = new MemoryStream(data))
                    encoder.rqhxeu(memoryStream1, memoryStream, -1L, -1L);
                return memoryStream.ToArray();
            }
        }

        public static byte[] foemch(byte[] data)
        {
            var decoder = new bperzd();

            using (var memoryStream = new MemoryStream())
            {
                using (var memoryStream1 = new MemoryStream(data))
                {
                    // The header length comes from a fixed vskuhm call rather than from the data
                    // itself.
                    byte[] decoderProperties = new byte[bpeusp.vskuhm(6)];
                    memoryStream1.Read(decoderProperties, bpeusp.vskuhm(2), bpeusp.vskuhm(6));
                    decoder.fjehdm(decoderProperties);
                    // Decoding continues from the stream position just past the header.
                    decoder.fjehdl(memoryStream1, memoryStream, -1L, -1L);
                    return memoryStream.ToArray();
                }
            }
        }
    }
}
