/*
 * Decides whether a product may run as licensed, and keeps a successful result in process-wide
 * static state. The key comes from the LicenseKey property if one is set. Otherwise it comes from
 * a per-product cache, which is filled by reading a product-prefixed setting and then a fallback
 * setting from the product's assembly. IsValidLicense runs the key through a fixed chain of checks
 * and stops at the first failure, returning that check's message; only a full pass sets
 * isValidated. After that, IsLicensed returns true without rechecking until LicenseKey changes.
 * ForceUnlicensed overrides all of this, and the internal helpers each build fresh xjirod and
 * xjiren objects from the key and product to ask one question of them.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using System.ComponentModel;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseValidator
    {
        /// <summary>
        /// Keyed by product.mdaltx. An empty-string entry marks a product whose settings were
        /// already searched without result, so the settings are read at most once per product.
        /// </summary>
        private static readonly Dictionary<string, string> licenseKeysByProduct;
        /// <summary>
        /// Set to true only at the end of a fully successful IsValidLicense, and cleared by the
        /// LicenseKey setter when the key changes. It is not tied to a product, so one success
        /// makes IsLicensed return true for any product.
        /// </summary>
        private static bool isValidated;
        private static readonly object syncRoot;
        private static string licenseKey;
        private static bool forceUnlicensed;

        static LicenseValidator()
        {
            licenseKeysByProduct = new Dictionary<string, string>();
            forceUnlicensed = false;
            syncRoot = new object();
            licenseKey = null;
            isValidated = false;
        }

        /// <summary>
        /// When true, IsLicensed and IsValidLicense return false, EnsureLicensed throws, and
        /// DevelopmentEnvironmentDetected returns false, each before any key is looked at.
        /// </summary>
        [EditorBrowsable(
                EditorBrowsableState.Never
              )]
        public static bool ForceUnlicensed
        {
            get
            {
                return forceUnlicensed;
            }
            set
            {
                forceUnlicensed = value;
            }
        }

        public static string LicenseKey
        {
            get
            {
                return licenseKey;
            }
            set
            {
                // Only a different value clears isValidated, so assigning the same key again keeps
                // an earlier success. GetLicenseKey also assigns through here after finding a key
                // in settings, which clears the flag.
                if (licenseKey != value)
                {
                    isValidated = false;
                    licenseKey = value;
                }
            }
        }

        public static bool IsLicensed(
                    xjirdg product
                )
        {
            // Checked before the cached flag, so forcing unlicensed wins even after a successful
            // validation.
            if (ForceUnlicensed)
            {
                return false;
            }
            object lockObject = syncRoot;
            lock (lockObject)
            {
                if (isValidated)
                    return true;
            }
            string message;
            // On a cache miss the full chain runs with the resolved key, and the failure message
            // is thrown away.
            return IsValidLicense(product, GetLicenseKey(product), out message);
        }

        public static bool IsValidLicense(
                     xjirdg product,
                     string key,
                     out string message
                 )
        {
            if (ForceUnlicensed)
            {
                message = xjirwl.pdciqh(46061);
                return false;
            }
            // Checks run in this order and the first failure returns with its message, so a
            // missing key is reported before any product or key check is attempted.
            if (IsKeyMissing(key, out message))
                return false;
            if (IsProductBlocked(product, out message))
                return false;
            if (IsKeyRejected(key, product, out message))
                return false;
            if (FailsValidator(key, product, out message))
                return false;
            if (FailsKeyVerification(key, product, out message))
                return false;
            if (FailsUsageCheck(key, product, out message))
                return false;
            // Reached only when every check above returned false.
            isValidated = true;
            return true;
        }

        public static string ReadSetting(
                    string settingName,
                    Assembly assembly
                )
        {
            try
            {
                // Up to three name variants are tried in turn: as given, lower-cased, and with one
                // character replaced by another. Blank results fall through to the next variant.
                xjireh reader = new xjireh();
                string lice = reader.jyvnnj(settingName, assembly);
                if (!string.IsNullOrWhiteSpace(lice))
                    return lice;
                lice = reader.jyvnnj(settingName.ToLowerInvariant(), assembly);
                if (!string.IsNullOrWhiteSpace(lice))
                    return lice;
                lice = reader.jyvnnj(settingName.Replace(
                             (char)xjirwm.pdciqk(14),
                             (char)xjirwm.pdciqk(1097)
                         ), assembly);
                // The third lookup is returned without the blank check. Any exception is logged
                // and null is returned.
                return lice;
            }
            catch (Exception ex)
            {
                EvtaLiaware.Logger.Log(xjirwl.pdciqh(45953), ex, ConsoleColor.DarkRed);
            }
            return null;
        }

        [Obsolete("The method is renamed to DevelopmentEnvironmentDetected, please use that. This method will be removed in future releases")]
        public static bool IsDevelopmentEnvironment()
        {
            return DevelopmentEnvironmentDetected();
        }

        public static bool DevelopmentEnvironmentDetected()
        {
            if (!ForceUnlicensed)
            {
                // Answers false whenever ForceUnlicensed is set, whatever xjirof.wjsjsh would
                // report.
                return xjirof.wjsjsh();
            }
            return false;
        }

        public static void EnsureLicensed(
                    xjirdg product,
                    string key = null
                )
        {
            if (ForceUnlicensed)
            {
                // Thrown with the product only, so it carries no message from the check chain.
                throw new LicensingException(product);
            }
            // A null, empty or whitespace argument falls back to the configured key.
            string keyToCheck = string.IsNullOrWhiteSpace(key)
                ? GetLicenseKey(product)
                : key;
            string message;
            if (!IsValidLicense(
                    product,
                    keyToCheck,
                    out message
                ))
            {
                // A null message becomes an empty string before it goes into the exception.
                throw new LicensingException(product, message ?? "");
            }
        }

        public static DateTime? GetKeyDate(
                    string key
                )
        {
            // Blank keys, and any exception from xjirod.amajkx, both yield null.
            if (string.IsNullOrWhiteSpace(key))
                return null;
            try
            {
                return xjirod.amajkx(key);
            }
            catch
            {
            }
            return null;
        }

        public static string GetLicenseKey(
                    xjirdg product
                )
        {
            // The property value is trimmed for the check and the return, but it stays stored
            // untrimmed.
            string lice = LicenseKey?.Trim();
            if (lice != null && lice != "")
            {
                EvtaLiaware.Logger.Log(xjirwl.pdciqh(45947), ConsoleColor.DarkYellow);
                return lice;
            }
            // For example, on a first call with no setting found, an empty entry is added, both
            // reads fail and null is returned. A second call then hits this branch and returns the
            // empty string without reading settings again. Both results fail IsKeyMissing.
            if (licenseKeysByProduct.ContainsKey(product.mdaltx))
            {
                return licenseKeysByProduct[product.mdaltx];
            }
            // The entry is added before the reads so that a failed search is remembered. The
            // ContainsKey guard above keeps Add from seeing a duplicate.
            licenseKeysByProduct.Add(product.mdaltx, "");
            string settingName = product.mdaltx + xjirwl.pdciqh(45864);
            lice = ReadSetting(settingName, product.mdaltv);
            if (lice != null && lice != "")
            {
                licenseKeysByProduct[product.mdaltx] = lice;
                // Copying the key into LicenseKey means later calls for any product take the first
                // branch and get this key.
                LicenseKey = lice;
                EvtaLiaware.Logger.Log(xjirwl.pdciqh(45885), ConsoleColor.DarkYellow);
                return lice;
            }

            settingName = xjirwl.pdciqh(45297);
            lice = ReadSetting(settingName, product.mdaltv);
            if (lice != null && lice != "")
            {
                licenseKeysByProduct[product.mdaltx] = lice;
                LicenseKey = lice;
                EvtaLiaware.Logger.Log(xjirwl.pdciqh(45263), ConsoleColor.DarkYellow);
                return lice;
            }
            return null;
        }

        /// <summary>
        /// Stops at the first of four checks that fails. The first two supply their own messages;
        /// the last two use fixed ones. Each check rebuilds its objects from the key.
        /// </summary>
        internal static bool IsKeyValidForProduct(
                    string key,
                    xjirdg product,
                    out string message
                )
        {
            if (!CheckKey(key, product, out message))
                return false;
            if (!CheckKeyDetails(key, product, out message))
                return false;
            if (!CheckProductMatch(key, product))
            {
                message = xjirwl.pdciqh(45103);
                return false;
            }
            if (!CheckProductTerms(key, product))
            {
                message = xjirwl.pdciqh(45551);
                return false;
            }
            message = null;
            return true;
        }

        internal static bool ValidateKey(
                    string key,
                    xjirdg product,
                    out string message
                )
        {
            // Same pattern over ccbosv, ccbosx, ccbosz and ccbotb on a single checker. On success
            // the message is null.
            xjirod keyData = new xjirod(key, product);
            xjiren checker = new xjiren(keyData);
            if (!checker.ccbosv(out message))
                return false;
            if (!checker.ccbosx(out message))
                return false;
            if (!checker.ccbosz())
            {
                message = xjirwl.pdciqh(45410);
                return false;
            }
            if (!checker.ccbotb())
            {
                message = xjirwl.pdciqh(45353);
                return false;
            }
            message = null;
            return true;
        }

        internal static bool ValidateKeyString(
                    string key
                )
        {
            if (key == null || key == "")
                return false;
            string keyText = key;
            // The product is built from the text before the first separator character. If the key
            // has no separator, Split returns the whole key and the product is built from all of
            // it.
            xjirdg product = new xjiroc(
                keyText.Split(
                    (char)xjirwm.pdciqk(14)
                )[0]
            );
            string message;
            return ValidateKey(key, product, out message);
        }

        internal static xjiroh GetKeyInfo(
                    string key,
                    xjirdg product,
                    out string message
                )
        {
            // A failed key gives wawsvo false with the reason. Only a passing key is parsed again
            // to fill wawsvp from amajky.
            if (!ValidateKey(key, product, out message))
                return new xjiroh()
                {
                    wawsvo = false,
                    wawsvn = message
                };
            xjirod keyData = new xjirod(key, product);
            return new xjiroh()
            {
                wawsvo = true,
                wawsvp = keyData.amajky()
            };
        }

        internal static bool CheckKey(
                    string key,
                    xjirdg product,
                    out string message
                )
        {
            xjirod keyData = new xjirod(key, product);
            xjiren checker = new xjiren(keyData);
            if (!checker.ccbosu(out message))
                return false;
            message = null;
            return true;
        }

        internal static bool CheckKeyDetails(
                    string key,
                    xjirdg product,
                    out string message
                )
        {
            xjirod keyData = new xjirod(key, product);
            xjiren checker = new xjiren(keyData);
            if (!checker.ccbosw(out message))
                return false;
            message = null;
            return true;
        }

        internal static bool CheckProductMatch(
                    string key,
                    xjirdg product
                )
        {
            xjirod keyData = new xjirod(key, product);
            xjiren checker = new xjiren(keyData);
            // Both this and CheckProductTerms pass product.mdaltw rather than the product object.
            return checker.ccbosy(
                product.mdaltw
            );
        }

        internal static bool CheckProductTerms(
                    string key,
                    xjirdg product
                )
        {
            xjirod keyData = new xjirod(key, product);
            xjiren checker = new xjiren(keyData);
            return checker.ccbota(
                product.mdaltw
            );
        }

        internal static void ReportKey(
                    string key,
                    xjirdg product
                )
        {
            // ReportKey and ReportKeyUsage make the identical call.
            xjirnm.gblkph(key, product);
        }

        internal static void ReportKeyUsage(
                    string key,
                    xjirdg product
                )
        {
            xjirnm.gblkph(key, product);
        }

        private static bool IsKeyMissing(
                    string key,
                    out string message
                )
        {
            if (key == null || key == "")
            {
                message = xjirwl.pdciqh(46754);
                return true;
            }

            message = null;
            return false;
        }

        private static bool IsProductBlocked(
                    xjirdg product,
                    out string message
                )
        {
            // Inverts kyujrp, which returns true when the product may proceed. Its message is
            // passed out either way.
            return !xjirnn.kyujrp(
                product.mdaltx,
                out message
            );
        }

        private static bool FailsKeyVerification(
                    string key,
                    xjirdg product,
                    out string message
                )
        {
            // Cleared first so the catch block can tell whether kyujrq assigned a message before
            // throwing. A message it did assign is kept.
            message = null;
            try
            {
                if (!xjirnn.kyujrq(
                        key,
                        product,
                        out message
                    ))
                {
                    // A false result without a message gets the generic text naming the key and
                    // product.
                    if (message == null)
                    {
                        message = BuildInvalidKeyMessage(
                            product,
                            key
                        );
                    }
                    return true;
                }
            }
            catch (LicensingException ex)
            {
                if (message == null)
                {
                    message = BuildInvalidKeyMessage(
                        product,
                        key,
                        ex.Message
                    );
                }
                return true;
            }
            return false;
        }

        private static bool IsKeyRejected(
                    string key,
                    xjirdg product,
                    out string message
                )
        {
            if (xjirno.syolce(key, out message))
            {
                // The message from syolce is used as a format string, with {0} filled by
                // product.mdaltx and {1} by product.mdalub.
                message = string.Format(
                    message,
                    product.mdaltx,
                    product.mdalub
                );
                return true;
            }
            return false;
        }

        private static bool FailsUsageCheck(
                    string key,
                    xjirdg product,
                    out string message
                )
        {
            message = null;
            try
            {
                // Because of the short-circuit, hxhjgc runs only when makkis passes. If hxhjgc
                // then fails, makkis's message, if it set one, is used instead of the generic
                // text.
                if (!xjireo.makkis(
                    key,
                    product,
                    out message) ||
                    !xjirml.hxhjgc(key, product))
                {
                    if (message == null)
                    {
                        message = BuildInvalidKeyMessage(
                            product,
                            key
                        );
                    }
                    return true;
                }
            }
            catch (LicensingException ex)
            {
                if (message == null)
                {
                    message = BuildInvalidKeyMessage(
                        product,
                        key,
                        ex.Message
                    );
                }
                return true;
            }
            return false;
        }

        private static bool FailsValidator(
                    string key,
                    xjirdg product,
                    out string message
                )
        {
            try
            {
                // cmcddd signals failure only by throwing LicensingException, whose message is
                // passed through unchanged.
                xjirgh.cmcddd(key, product);
            }
            catch (LicensingException ex)
            {
                message = ex.Message;
                return true;
            }
            message = null;
            return false;
        }

        private static string BuildInvalidKeyMessage(
                    xjirdg product,
                    string key,
                    string reason = ""
                )
        {
            // A blank reason drops both wrapping pieces, so no empty brackets of text appear. The
            // result embeds the full key text and product.mdaltz.
            string reasonText = string.IsNullOrWhiteSpace(reason)
                ? ""
                : (xjirwl.pdciqh(46772) + reason)
                    + xjirwl.pdciqh(46782);
            return xjirwl.pdciqh(46721)
                + key
                + xjirwl.pdciqh(46743)
                + product.mdaltx
                + xjirwl.pdciqh(46750)
                + reasonText
                + xjirwl.pdciqh(46689)
                + product.mdaltz
                + xjirwl.pdciqh(47073);
        }
    }
}
