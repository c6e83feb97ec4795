/*
 * Supplies the OCR product's licensing details through IProductLicenseInfo: the assembly, a build
 * time and a set of web addresses and messages, each read afresh from a helper or the shared
 * string resources whenever a property is read.
 */
using System;
using System.Reflection;
using IronOcr;
using Iron.Utilities;

namespace Iron.Ocr.Extensions
{
    internal class OcrLicenseInfo : IProductLicenseInfo
    {
        
        #region Fields & Properties
        /// <summary>
        /// Returns the assembly that holds the OCR product
        /// </summary>
        public Assembly ProductAssembly
        {
            get
            {
                // The assembly is found through the OcrInput type, so it is whichever assembly
                // defines that type.
                return typeof(OcrInput).Assembly;
            }
        }
        /// <summary>
        /// Returns the build time of the OCR product
        /// </summary>
        public DateTime BuildTime
        {
            get
            {
                // Each read builds a new IronOcrLicenseHelper and asks it for the time, so nothing
                // is cached here.
                return new IronOcrLicenseHelper().GetBuildTime();
            }
        }

        public string LicensingUrl
        {
            get
            {
                // Like the getters below, this returns the StringResources entry stored under this
                // numeric id, so changing the id changes the text returned.
                return StringResources.Get(6179);
            }
        }

        public string SamplesUrl
        {
            get
            {
                return StringResources.Get(6203);
            }
        }

        public string InvalidKeyMessage
        {
            get
            {
                return StringResources.Get(6250);
            }
        }

        public string UnverifiedLicenseMessage
        {
            get
            {
                return StringResources.Get(6325);
            }
        }

        public string ExpiredLicenseMessage
        {
            get
            {
                return StringResources.Get(6347);
            }
        }

        public string ProductName
        {
            get
            {
                return StringResources.Get(6919);
            }
        }

        public string LicenseKeyDocsUrl
        {
            get
            {
                return StringResources.Get(7080);
            }
        }
        #endregion
    }
}
