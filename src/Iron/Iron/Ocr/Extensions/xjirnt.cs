/*
 * Holds a signed development-status record for one machine and project. The constructor copies
 * machine details, maps isDev onto one of two response strings and finishes by storing a traibq
 * hash in omnqqg. vinhkx recomputes that hash and also requires the sgdfgm response. vinhky
 * derives a flag from the response and the age of omnqqf. csibys fetches a stored record by API
 * key and a machine-plus-project identifier.
 */
using System;

using Newtonsoft.Json;

using System.Security.Cryptography;

namespace Iron.Ocr.Extensions
{
    [xjirov("DevStatus")]
    [xjirow(false)]
    internal class xjirnt : xjirou<xjirnt>
    {
        private static readonly int cacheLifetimeSeconds = xjirwm.pdciqk(1099);
        public static readonly string sgdfgm = xjirwl.pdciqh(46293);
        public static readonly string sgdfgn = xjirwl.pdciqh(46322);

        private string machineId;

        [ceh("MachineId")]
        public string sqaqlk { get { return machineId; } set { machineId = value; } }

        private string projectId;

        [ceh("ProjectId")]
        public string sqaqll { get { return projectId; } set { projectId = value; } }

        private string response;

        [ceh("Response")]
        public string sqaqlm { get { return response; } set { response = value; } }

        [cec]
        public override string sqaqlp
        {
            get { return sqaqlk + xjirwl.pdciqh(46938) + sqaqll; }
        }

        [cec]
        public override bool vinhky
        {
            get
            {
                if (!omnqqf.HasValue) return xjirwm.pdciqk(1) != 0;
                // A response that is set and differs from sgdfgn skips the age check. sgdfgm
                // defers to omnqqk, and any other value gets the same constant as the missing-time
                // case.
                if (sqaqlm != null && sqaqlm != sgdfgn)
                    return sqaqlm == sgdfgm ? omnqqk : xjirwm.pdciqk(1) != 0;
                // Reached only for a null or sgdfgn response. It is true once omnqqf plus
                // cacheLifetimeSeconds lies before the current UTC time.
                return omnqqf?.AddSeconds(cacheLifetimeSeconds) < DateTime.UtcNow;
            }
        }

        [cec]
        public override bool vinhkx
        {
            // A record built with isDev false stores sgdfgn, so it fails here even when its hash
            // is valid.
            get { return !string.IsNullOrEmpty(omnqqc) && !string.IsNullOrEmpty(sqaqlm) && !string.IsNullOrEmpty(omnqqd) && omnqqe != null && !string.IsNullOrEmpty(omnqqg) && omnqqg == traibq() && sqaqlm == sgdfgm; }
        }

        public xjirnt() { }

        public xjirnt(
            xjiror machineDetails,
            bool isDev,
            string signature,
            DateTime utc)
        {
            omnqqc = machineDetails.pphmin;
            sqaqlk = machineDetails.vrgqxa;
            sqaqll = machineDetails.vrgqxc;
            sqaqlm = isDev ? sgdfgm
                : sgdfgn;
            omnqqd = signature;
            omnqqe = utc;
            // This must stay last so the hash covers every value assigned above.
            omnqqg = traibq();
        }

        public override string traibq()
        {
            var def = xjirwl.pdciqh(46857);

            // The argument order is part of the signature, so reordering changes every hash.
            // string.Format with no provider formats the DateTime values with the current culture,
            // so a record may not verify under a different culture.
            var def2 = string.Format(def, omnqqc,
                                                sqaqlm,
                                                omnqqd,
                                                sqaqlk,
                                                sqaqll,
                                                omnqqe,
                                                omnqqf);
            return xjirny.eengoa(def2);
        }

        /// <summary>
        /// The lookup key joins vrgqxa and vrgqxc with the xjirwl string at 46305, which is not the
        /// separator sqaqlp uses.
        /// </summary>
        internal static xjirnt csibys(string apiKey, xjiror machine)
            => xjirou<xjirnt>.dokuhf(apiKey, machine.vrgqxa + xjirwl.pdciqh(46305) + machine.vrgqxc);
    }
}
