/*
 * Wraps a System.ComponentModel.LicenseContext so it can serve as an iodcmq and an iodcng.
 * Saved-key reads and writes go straight to the wrapped context. Service lookups and the iodcmp
 * settings can be delegated to an optional parent iodcmq.
 */
using System;
using System.ComponentModel;
namespace IronOcr.Extensions
{
    internal sealed class LicenseContextAdapter : iodcmq, iodcng
    {
        private iodcmq parent;
        private readonly LicenseContext licenseContext;
        private iodcmp settings;
        /// <summary>
        /// A null context is rejected here because every member dereferences licenseContext.
        /// </summary>
        public LicenseContextAdapter(LicenseContext context)
        {
            if (context != null)
            {
            }
            else
            {
                throw new ArgumentNullException(ioddbf.ucsqxp(iodiio.agynar("", 61797), iodiil.agynah(667)));
            }
            licenseContext = context;
            settings = new iodcmp();
        }
        public string vfecvd
        {
            get
            {
                // Any usage mode other than Runtime, such as Designtime, gives the first string.
                if (licenseContext.UsageMode != LicenseUsageMode.Runtime)
                {
                    return ioddbf.ucsqxp(iodiio.agynar("", 58570), iodiil.agynah(668));
                }
                return ioddbf.ucsqxp(iodiio.agynar("", 63096), iodiil.agynah(669));
            }
        }
        public iodcmq omqmve
        {
            get
            {
                return parent;
            }
            set
            {
                parent = value;
            }
        }
        public iodcmp omqmvf
        {
            get
            {
                // While a parent is set, reads come from the parent, but the setter still writes
                // only the local field, so a stored value is seen only once the parent is cleared.
                if (parent != null)
                {
                    return parent.omqmvf;
                }
                return settings;
            }
            set
            {
                settings = value;
            }
        }
        public object xkpdtw(Type serviceType)
        {
            // The wrapped context is asked first; the parent chain is consulted only when it
            // returns null.
            object service = licenseContext.GetService(serviceType);
            if (service != null)
            {
                return service;
            }
            var parentContext = omqmve;
            if (parentContext != null)
            {
                return parentContext.xkpdtw(serviceType);
            }
            return null;
        }
        public string xkpdtu(Type type)
        {
            // Passing null as the assembly argument asks the wrapped context for a key by type
            // alone.
            return licenseContext.GetSavedLicenseKey(type, null);
        }
        public void xkpdtv(Type type, string key)
        {
            licenseContext.SetSavedLicenseKey(type, key);
        }
    }
}
