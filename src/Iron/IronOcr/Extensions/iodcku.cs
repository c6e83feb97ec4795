/*
 * Compresses and decompresses byte arrays through the iodclm encoder and iodclc decoder, and
 * adapts the standard LicenseProvider call to an abstract overload. Compress sets the encoder's
 * properties and hands it the output before encoding; Decompress feeds the first four input bytes
 * to the decoder before decoding the rest.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace IronOcr.Extensions
{
    internal static class CompressionHelper
    {
        public static byte[] Compress(byte[] data)
        {
            // Entries pair by index with the properties array, so both must keep the same length
            // and order.
            var propertyIds = new int[9] { 0, 4, 7, 18, 122, 9, 21, 46, 0 };
            object[] properties = new object[9] { 12, 11, 6, 1, 11, 19, Boolean.TrueString, true, null };
            using var output = new MemoryStream();
            var encoder = new iodclm();
            encoder.tgxycj(propertyIds, properties);
            encoder.tgxycf(output);
            using var input = new MemoryStream(data);
            encoder.tgxyce(input, output, -1, -1);
            return output.ToArray();
        }
        public static byte[] Decompress(byte[] data)
        {
            var decoder = new iodclc();
            using var output = new MemoryStream();
            using var input = new MemoryStream(data);
            byte[] properties = new byte[4];
            // Decoding in mdfbgv continues from the stream position after these four bytes.
            input.Read(properties, 0, 4);
            decoder.mdfbgw(properties);
            decoder.mdfbgv(input, output, -1, -1);
            byte[] result = output.ToArray();
            return result;
        }
    }

    internal abstract class LicenseProviderBase : LicenseProvider, iodcms
    {
        public abstract iodcrr GetLicense(iodcmq context, Type type, Object instance);

        public override License GetLicense(LicenseContext context, Type type, Object instance, Boolean allowExceptions)
        {
            iodcrr license = null;
            // A null context returns null without calling the overload, whatever allowExceptions
            // is.
            if (null == context)
                return null;
            iodcnn wrappedContext = null;
            try
            {
                wrappedContext = new(context);
                wrappedContext.omqmve = iodcnh.ugvlvc.pkeewn;
                license = GetLicense(wrappedContext, type, instance);
                if (null != license)
                    return license as License ?? new iodckp(license);
            }
            catch (Exception ex)
            {
                // When allowExceptions is false, failures are rethrown as LicenseException with
                // the original attached; otherwise they are swallowed and null is returned.
                if (!allowExceptions)
                    throw new LicenseException(type, instance, ex.Message, ex);
            }
            return null;
        }
    }
}
