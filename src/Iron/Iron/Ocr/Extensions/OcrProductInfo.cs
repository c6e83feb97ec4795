/*
 * Supplies product details through the sdrtqp members: the assembly that defines OcrInput, a build
 * time from IronOcrLicenseHelper, and nine strings, each fetched from sdruhm.aaxlid by its own
 * fixed number. Nothing is cached here, so every read repeats its lookup.
 */
using System;
using System.Reflection;
using IronOcr;

namespace Iron.Ocr.Extensions
{
	internal class OcrProductInfo : sdrtqp
	{
        public Assembly wfrbwc
        {
            get
            {
                // Resolved from OcrInput's type, so it gives whichever assembly that type was
                // loaded from.
                return typeof(OcrInput).Assembly;
            }
        }

        public DateTime wfrbwd
        {
            get
            {
                // A new helper is created on each read, and the result is not stored.
                return new IronOcrLicenseHelper().GetBuildTime();
            }
        }

        public string wfrbwe
        {
            get
            {
                // Each string property from here on follows this pattern and differs only in the
                // number passed.
                return sdruhm.aaxlid(4425);
            }
        }

        public string wfrbwf
        {
            get
            {
                return sdruhm.aaxlid(4417);
            }
        }

        public string wfrbwg
        {
            get
            {
                return sdruhm.aaxlid(4466);
            }
        }

        public string wfrbwh
        {
            get
            {
                return sdruhm.aaxlid(4831);
            }
        }

        public string wfrbwi
        {
            get
            {
                return sdruhm.aaxlid(4753);
            }
        }

        public string wfrbwj
        {
            get
            {
                return sdruhm.aaxlid(4706);
            }
        }

        public string wfrbwk
        {
            get
            {
                return sdruhm.aaxlid(5063);
            }
        }

        public string wfrbwl
        {
            get
            {
                return sdruhm.aaxlid(5012);
            }
        }

        public string wfrbwm
        {
            get
            {
                return sdruhm.aaxlid(4929);
            }
        }
    }
}
