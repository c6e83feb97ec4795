/*
 * Builds a vjruag from device data, either read from an unmanaged pointer or passed in as a
 * vjruah, and picks the concrete type from the hhbghk kind value.
 */
namespace Iron.Ocr.Extensions
{
    using System;
    using System.Runtime.InteropServices;


    internal class vjruaf
    {
        public static vjruag kgfqve(IntPtr deviceContext)
        {
            vjruah deviceData;
            deviceData = Marshal.PtrToStructure<vjruah>(deviceContext);
            return kgfqvf(deviceData);
        }

        public static vjruag kgfqvf(vjruah deviceData)
        {
            vjruae kind;
            kind = (vjruae)deviceData.hhbghk;
            // Kinds 1 to 3 produce vjruaj, vjruak and vjrual, and any other value, including 0,
            // produces vjruai.
            switch ((int)kind)
            {
                case 1:
                    return new vjruaj(deviceData);
                case 2:
                    return new vjruak(deviceData);
                case 3:
                    return new vjrual(deviceData);
                default:
                    return new vjruai(deviceData);
            }
        }
    }
}
