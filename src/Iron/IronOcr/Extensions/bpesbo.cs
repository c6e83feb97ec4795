/*
 * Wraps a System.ComponentModel LicenseContext so it can act as a bpesar. Saved license keys go
 * straight to the wrapped context. Service lookups try the wrapped context first and then an
 * optional parent. The bpesaq container comes from the parent whenever one is set.
 */
using System;
using System.ComponentModel;

namespace IronOcr.Extensions
{
    /// <summary>
    /// Adapts a LicenseContext instance and falls back to a parent context for services.
    /// </summary>
    internal sealed class bpesbo : bpesar, bpesbh
    {
        private bpesar parentContext;
        private readonly LicenseContext licenseContext;
        private bpesaq services;

        public bpesbo(LicenseContext context)
        {
            // A null context is rejected here because the usage-mode, service and key members all
            // dereference it.
            if (context == null)
            {
                throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 60592), bpeusp.vskuhm(465)));
            }

            licenseContext = context;
            services = new bpesaq();
        }

        public string xcsrmv
        {
            get
            {
                if (licenseContext.UsageMode != LicenseUsageMode.Runtime)
                {
                    return bpespg.pyapmn(bpeuss.vskuhw("", 61139), bpeusp.vskuhm(466));
                }
                return bpespg.pyapmn(bpeuss.vskuhw("", 61275), bpeusp.vskuhm(467));
            }
        }

        public bpesar xcsrmt
        {
            get
            {
                return parentContext;
            }
            set
            {
                parentContext = value;
            }
        }

        public bpesaq xcsrmu
        {
            get
            {
                // While a parent is set, a value given to the setter is hidden, because the getter
                // returns the parent's container instead of the local one.
                if (parentContext != null)
                {
                    return parentContext.xcsrmu;
                }

                return services;
            }
            set
            {
                services = value;
            }
        }

        public object ykuaed(Type serviceType)
        {
            var service = licenseContext.GetService(serviceType);
            if (service == null) {
                var parent = xcsrmt;
                if (parent != null)
                {
                    return parent.ykuaed(serviceType);
                }
            }
            else {
                return service;
            }
            // Null when neither the wrapped context nor a parent supplies the service, including
            // when no parent is set.
            return null;
        }

        public string ykuaeb(Type type)
        {
            return licenseContext.GetSavedLicenseKey(type, null);
        }

        public void ykuaec(Type type, string key)
        {
            licenseContext.SetSavedLicenseKey(type, key);
        }
    }
}
