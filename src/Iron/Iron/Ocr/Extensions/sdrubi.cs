/*
 * Builds text fragments by joining fixed pieces with fields of an sdrtqp id, dimensions or version
 * values. Several builders append an optional end version, preceded by its own prefix, only when
 * one is given. Two helpers normalize path-like fields first: one ensures a trailing segment and
 * the other trims one trailing separator.
 */
using System;

namespace Iron.Ocr.Extensions
{
    internal static class sdrubi
    {
        public static string rlelvj(sdrtqp id)
        {
            return sdruhm.aaxlid(33005) + id.wfrbwe + sdruhm.aaxlid(33008) + EnsureTrailingSegment(id.wfrbwf) + sdruhm.aaxlid(32830) + EnsureTrailingSegment(id.wfrbwj);
        }

        public static string rlelvk(sdrtqp id, string endVersionNumber = null)
        {
            // The first field is uppercased here but not in rlelvj or rlelvl.
            string build = sdruhm.aaxlid(33254) + id.wfrbwe.ToUpper() + sdruhm.aaxlid(33498) + TrimTrailingSeparator(id.wfrbwm) + sdruhm.aaxlid(33296);
            // A null or empty endVersionNumber leaves the fragment without that suffix.
            if (!string.IsNullOrEmpty(endVersionNumber))
            {
                build += sdruhm.aaxlid(33767) + endVersionNumber;
            }

            return build;
        }

        public static string rlelvl(sdrtqp id, string endVersionNumber = null)
        {
            string build = sdruhm.aaxlid(33762) + id.wfrbwe + sdruhm.aaxlid(33548) + EnsureTrailingSegment(id.wfrbwf) + sdruhm.aaxlid(36059);
            if (!string.IsNullOrEmpty(endVersionNumber))
            {
                build += sdruhm.aaxlid(35918) + endVersionNumber;
            }

            return build;
        }

        public static string rlelvm(sdrtqp id, string endVersionNumber = null)
        {
            string build = sdruhm.aaxlid(35913) + EnsureTrailingSegment(id.wfrbwf);
            if (!string.IsNullOrEmpty(endVersionNumber))
            {
                build += sdruhm.aaxlid(36579) + endVersionNumber;
            }

            return build;
        }

        public static string rlelvn(string cName, int cVersion, string cEnvironments, string endVersionNumber = null)
        {
            string build = sdruhm.aaxlid(36606) + cName + sdruhm.aaxlid(36504) + string.Format(sdruhm.aaxlid(36512), cVersion) + sdruhm.aaxlid(36418) + cEnvironments + sdruhm.aaxlid(36370);
            if (!string.IsNullOrEmpty(endVersionNumber))
            {
                build += sdruhm.aaxlid(36715) + endVersionNumber;
            }

            return build;
        }

        /// <summary>
        /// Only nullness matters: true and false both return the second text.
        /// </summary>
        public static string rlelvo(bool? useManagedPath = null)
        {
            if (useManagedPath is null)
            {
                return sdruhm.aaxlid(36710);
            }

            return sdruhm.aaxlid(36663);
        }

        public static string rlelvp(string UpdateURI, string VersionNumber)
        {
            return sdruhm.aaxlid(34924) + VersionNumber + sdruhm.aaxlid(35087) + UpdateURI + sdruhm.aaxlid(35102);
        }

        public static string rlelvq(int height, int width)
        {
            return sdruhm.aaxlid(35127) + string.Format(sdruhm.aaxlid(35554), height, width) + sdruhm.aaxlid(35497);
        }

        /// <summary>
        /// Null or empty gives an empty string; otherwise at most one final character is removed,
        /// and only when the text ends with the given suffix.
        /// </summary>
        private static string TrimTrailingSeparator(string s)
        {
            if (string.IsNullOrEmpty(s))
                return string.Empty;
            string sb = s;
            if (sb.EndsWith(sdruhm.aaxlid(37922)))
            {
                sb = sb.Substring(sdruhn.aaxlig(0), sb.Length - sdruhn.aaxlig(1));
            }

            return sb;
        }

        /// <summary>
        /// Leaves text that already contains the segment unchanged. Otherwise it adds the separator
        /// only if missing, then the segment, so applying it twice changes nothing more.
        /// </summary>
        private static string EnsureTrailingSegment(string s)
        {
            if (string.IsNullOrEmpty(s))
                return string.Empty;
            string sb = s;
            if (!sb.Contains(sdruhm.aaxlid(38349)))
            {
                if (!sb.EndsWith(sdruhm.aaxlid(38358)))
                {
                    sb += sdruhm.aaxlid(38358);
                }

                sb += sdruhm.aaxlid(38349);
            }

            return sb;
        }
    }
}
