using System;
using System.ComponentModel;

namespace IronOcr.Extensions
{
    /// <summary>
    /// Defines a class that extends <see cref="T:System.ComponentModel.LicenseProvider" /> and 
    /// implements <see cref="T:IronOcr.Extensions.bpesat" />.
    /// </summary>
    internal abstract class bperyv: LicenseProvider, bpesat
    {
        /// <summary>
        /// Gets a <see cref="bpesfs" /> of the specified type of the specified <see cref="bpesar" />.
        /// </summary>
        /// <param name="context">The <see cref="bpesar" /> in which the license is requested.</param>
        /// <param name="type">The type of the component that requests the license.</param>
        /// <param name="instance">Instance of the specified type.</param>
        /// <returns>The license found for the component, or <see langword="null" />.</returns>
        public abstract bpesfs GetLicense(bpesar context, System.Type type, object instance);

        /// <summary>
        /// Gets a <see cref="System.ComponentModel.License" /> of the specified type of the specified <see cref="T:System.ComponentModel.LicenseContext" />.
        /// </summary>
        /// <param name="context"><see cref="T:System.ComponentModel.LicenseContext" /> of the specified type.</param>
        /// <param name="type">Type of the specified <see cref="T:System.ComponentModel.LicenseContext" />.</param>
        /// <param name="instance">Instance of the specified type.</param>
        /// <param name="allowExceptions">Whether a failure is reported as a <see cref="T:System.ComponentModel.LicenseException" />.</param>
        /// <returns>Returns a <see cref="T:System.ComponentModel.License" /> of the <paramref name="context" />; otherwise, <see langword="null" />.</returns>
        public override License GetLicense(LicenseContext context, System.Type type, object instance, bool allowExceptions)
        {
            // A null context yields null without throwing, even when allowExceptions is true.
            if (context == null)
            {
                return null;
            }

            try
            {
                // The host's context is wrapped in the program's own context type, and xcsrmt is
                // set, before the abstract overload runs.
                var context1 = new bpesbo(context);
                context1.xcsrmt = bpesbi.qvmgdr.jskvmt;
                bpesfs result = GetLicense((bpesar)context1, type, instance);
                if (result != null)
                {
                    // A result that is already a License is returned as is; any other result is
                    // wrapped in bperyq, so callers only ever see a License.
                    var license = (object)result as License;
                    if (license != null)
                        return license;
                    return new bperyq(result);
                }
            }
            catch (Exception e)
            {
                // Any failure in the steps above becomes a LicenseException only when the caller
                // allows it; otherwise it is dropped and null is returned.
                if (allowExceptions)
                    throw new LicenseException(type, instance, e.Message, e);
            }
            return null;
        }

        protected bperyv()
        {
        }
    }
}
