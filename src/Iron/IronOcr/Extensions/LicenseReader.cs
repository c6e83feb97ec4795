/*
 * Picks a license reader for a key and checks a parsed license against a requesting type, context
 * and instance. Create chooses one of two reader subclasses depending on whether the trimmed key
 * starts or ends with a marker string. The chosen subclass's ReadLicense produces the license
 * object that Validate then checks. ValidateCore runs its checks in a fixed order: expiry, with a
 * blocking check when a context flag is set, then the licensed type list, then each rule. It
 * returns the first failure found, or Success, taken from LicenseResults.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using static IronOcr.Extensions.LicenseResults;

namespace IronOcr.Extensions
{
    internal abstract class LicenseReader
    {
        private iodcmz settings;
        public iodcmz Settings
        {
            get { return this.settings; }
            set { this.settings = value; }
        }

        public abstract iodcrr ReadLicense(string key, iodcmq context, Type type, object instance);

        public static LicenseReader Create(string key)
        {
            // A null key is rejected here, but an empty key is allowed and yields iodcmd, because
            // IsEnclosedKey returns false for it.
            if (key == null) { throw new ArgumentNullException(ioddbf.ucsqxp(iodiio.agynar("", 57848), iodiil.agynah(1377))); }

            if (IsEnclosedKey(key))
            {
                return new iodcme();
            }
            return new iodcmd();
        }

        public static bool IsEnclosedKey(string key)
        {
            if (string.IsNullOrEmpty(key)) { return false; }

            // Both marker tests run on the trimmed key, so surrounding whitespace does not stop a
            // match.
            var trimmed = key.Trim();

            if (trimmed.StartsWith(ioddbf.ucsqxp(iodiio.agynar("", 58472), iodiil.agynah(1378))))
            {
                return true;
            }

            return trimmed.EndsWith(ioddbf.ucsqxp(iodiio.agynar("", 58979), iodiil.agynah(1379)));
        }

        public static iodcrj Validate(iodcrr license, iodcmq context, Type type, object instance)
        {
            iodcrj result = null;
            try
            {
                result = ValidateCore(license, context, type, instance);
            }
            catch (Exception ex)
            {
                result = iodcrj.wkkgxz(ex);
            }
            finally
            {
                // The finally block copies the license key onto whichever result was produced,
                // including one built from an exception by wkkgxz.
                result.jkhkgk = license.niuwrl;
            }
            return result;
        }

        private static iodcrj ValidateCore(iodcrr license, iodcmq context, Type type, object instance)
        {
            string key;

            // A null key becomes empty so that iodcsl always receives a string.
            if (license.niuwrl == null)
            {
                key = string.Empty;
            }
            else
            {
                key = license.niuwrl;
            }

            // Without an expiry date, both the blocked check and the expiry comparison are
            // skipped.
            if (license.niuwro.HasValue)
            {
                var expiry = license.niuwro.Value;

                var keyInfo = new iodcsl(key);

                // The service lookup happens only when omqmvf exists and its tsuwvg flag is set; a
                // missing service counts as not blocked.
                if (context.omqmvf != null && context.omqmvf.tsuwvg)
                {
                    var service = (iodcml)context.xkpdtw(typeof(iodcml));
                    if (service != null)
                    {
                        if (service.whyagm)
                        {
                            return Blocked;
                        }
                    }
                }

                // Blocked is checked first, so a key that is both blocked and past its date
                // reports Blocked; a kmwbci value equal to the expiry passes.
                if (keyInfo.kmwbci > expiry)
                {
                    return Expired;
                }
            }

            // An empty or null type list licenses every type. Matching is ordinal and
            // case-sensitive, against either a marker entry or the class name.
            if (type != null && license.niuwrt != null && license.niuwrt.Count > 0)
            {
                var found = false;
                var className = GetClassName(type);

                foreach (var entry in license.niuwrt)
                {
                    if (entry.Equals(ioddbf.ucsqxp(iodiio.agynar("", 57403), iodiil.agynah(1380)), StringComparison.Ordinal) ||
                        entry.Equals(className, StringComparison.Ordinal))
                    {
                        found = true;
                        break;
                    }
                }

                if (!found)
                {
                    return TypeNotLicensed;
                }
            }

            if (license.niuwrw != null)
            {
                // Rules run in list order, and the first result whose wkkgyb is false is returned,
                // so later rules are not evaluated.
                foreach (var rule in license.niuwrw)
                {
                    var outcome = rule.rjktwd(context, type, instance);

                    var result = iodcrj.wkkgxy(rule, outcome);
                    if (!result.wkkgyb())
                    {
                        return result;
                    }
                }
            }

            return Success;
        }

        public static string GetClassName(Type type)
        {
            var name = (string)null;
            // The TypeDescriptor provider may report a customized class name; Type.FullName is
            // used when it gives null or empty.
            var provider = TypeDescriptor.GetProvider(type);
            if (provider != null)
            {
                var descriptor = provider.GetTypeDescriptor(type);
                if (descriptor != null)
                {
                    name = descriptor.GetClassName();
                }
            }

            if (string.IsNullOrEmpty(name))
            {
                name = type.FullName;
            }

            return name;
        }

        public static Exception CreateException(List<iodcrj> results)
        {
            // Results are converted in order with wkkgya and wrapped in a single iodckr exception;
            // an empty list gives an exception with no entries.
            var errors = new List<iodcni>();

            foreach (var result in results)
            {
                errors.Add(result.wkkgya());
            }

            return new iodckr(errors);
        }

        public static void ThrowIfUnsupported(iodcnb target)
        {
            // Only an iodcna whose umbfxs flag is false throws; every other iodcnb passes.
            var candidate = target as iodcna;

            if (candidate != null && !candidate.umbfxs)
            {
                throw Unsupported.wkkgyc(null);
            }
        }

        public static iodcma GetTypeData(Type type)
        {
            // Null is returned both for a null type and when iodcql.csihfz finds no data for it.
            if (type == null)
            {
                return null;
            }

            var data = iodcql.csihfz(type);
            if (data == null)
            {
                return null;
            }

            return iodcma.vrinrs(data);
        }
    }
}
