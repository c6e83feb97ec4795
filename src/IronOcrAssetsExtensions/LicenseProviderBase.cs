/*
 * Adapts the framework LicenseProvider contract to an abstract GetLicense overload that subclasses
 * implement. The override wraps the given LicenseContext, sets one property on the wrapper, calls
 * the overload, and returns its result as a License. Any exception becomes null or a
 * LicenseException, depending on allowExceptions.
 */
namespace IronOcr.Assets.Extensions
{
    using System;
    using System.ComponentModel;

    internal abstract class LicenseProviderBase : LicenseProvider, tlpyud
    {
        /// <summary>
        /// A null return here makes the framework override return null.
        /// </summary>
        public abstract tlpyzc GetLicense(tlpyub context, Type type, object instance);

        public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            tlpyzc level = null;
            // A null context returns null without calling the subclass.
            if (context == null)
            {
                return null;
            }
            License license;
            try
            {
                tlpyuy licenseContext = new tlpyuy(context);
                licenseContext.qacfot = tlpyus.rgywif.pesuaq;
                level = this.GetLicense(licenseContext, type, instance);
                if (level == null)
                {
                    return null;
                }
                // A result that is already a License is returned as is; any other result is
                // wrapped.
                if (!(level is License))
                {
                    license = new tlpysa(level);
                }
                else
                {
                    license = (License)(object)level;
                }
            }
            catch (Exception exception)
            {
                // When allowExceptions is true, the original exception is kept as the inner
                // exception.
                if (!allowExceptions)
                {
                    return null;
                }
                throw new LicenseException(type, instance, exception.Message, exception);
            }
            return license;
        }
    }
}
