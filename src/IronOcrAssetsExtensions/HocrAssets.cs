/*
 * Defines event data for a file action that handlers can cancel, and an abstract base that holds
 * license manifest data. The event args carry a required path plus a Cancel flag. The manifest
 * base stores owner, platform, format and date values as plain get/set properties. It also exposes
 * five collections that are created once in the constructor and filled by callers through their
 * getters. Derived classes supply LicenseKey and may override Dispose(bool) to release their own
 * resources.
 */
using System;
using System.Collections.Generic;

namespace IronOcr.Assets.Extensions
{
    internal sealed class HocrFileEventArgs : EventArgs
    {
        /// <summary>
        /// Starts as false and changes only when a receiver of the args sets it; acting on it is
        /// left to the code that raises the event.
        /// </summary>
        public bool Cancel { get; set; }

        private readonly string filePath;
        public string FilePath
        {
            get
            {
                return this.filePath;
            }
        }

        public HocrFileEventArgs(string filePath)
        {
            // Rejecting null here means handlers never see a null FilePath; an empty string is
            // still accepted.
            if (filePath == null)
            {
                throw new ArgumentNullException("filePath");
            }
            this.filePath = filePath;
        }
    }

    internal abstract class HocrManifest : IPackageKey, IDisposable
    {
        #region Handle Esential Properties.

        private string mLicenseOwner;
        
        private DateTime? mReleaseTime;
        
        private DateTime? mExpirationDate;
        
        private DateTime? mContentChange;
        
        private string mBuildPlatform;

        private DataPlatformTypes mLicensePlatform;

        private DataFormatTypes mDistrbutionType;

        private ICollection<string> mAttributes;
        
        private ICollection<string> mRestrictions;

        private ICollection<ICompanyLicense> mCompanyLicenses;

        private ICollection<IEntityLicense> mEntityLicenses;

        private DataExceptionKeyCollection mException;

        public abstract string LicenseKey
        {
            get;
        }

        public string LicenseOwner
        {
            get
            {
                return this.mLicenseOwner;
            }
            set
            {
                this.mLicenseOwner = value;
            }
        }

        public string BuildPlatform
        {
            get
            {
                return this.mBuildPlatform;
            }
            set
            {
                this.mBuildPlatform = value;
            }
        }

        public DateTime? ReleaseTime
        {
            get
            {
                return this.mReleaseTime;
            }
            set
            {
                this.mReleaseTime = value;
            }
        }

        public DateTime? ContentChange
        {
            get
            {
                return this.mExpirationDate;
            }
            set
            {
                this.mExpirationDate = value;
            }
        }

        public DateTime? LicenseTime
        {
            get
            {
                return this.mContentChange;
            }
            set
            {
                this.mContentChange = value;
            }
        }

        public DataPlatformTypes LicensePlatform
        {
            get
            {
                return this.mLicensePlatform;
            }
            set
            {
                this.mLicensePlatform = value;
            }
        }

        public DataFormatTypes DistributionType
        {
            get
            {
                return this.mDistrbutionType;
            }
            set
            {
                this.mDistrbutionType = value;
            }
        }

        /// <summary>
        /// There is no setter, so the list itself cannot be replaced, but callers add and remove
        /// tags through the returned reference.
        /// </summary>
        public ICollection<string> Tags
        {
            get
            {
                return this.mAttributes;
            }
        }

        public ICollection<string> Prohibitions
        {
            get
            {
                return this.mRestrictions;
            }
        }

        public ICollection<ICompanyLicense> CompanyLicenses
        {
            get
            {
                return this.mCompanyLicenses;
            }
        }

        public ICollection<IEntityLicense> EntityLicenses
        {
            get
            {
                return this.mEntityLicenses;
            }
        }

        /// <summary>
        /// The concrete DataExceptionKeyCollection is handed out only as
        /// ICollection&lt;IDataExceptionKey&gt;, so callers see just the collection operations.
        /// </summary>
        public ICollection<IDataExceptionKey> DataAccessException
        {
            get
            {
                return this.mException;
            }
        }
        #endregion
        
        /// <summary>
        /// Every collection is allocated here, and the backing fields are private with no setters,
        /// so the collection properties never return null.
        /// </summary>
        protected HocrManifest()
        {
            this.mAttributes = new List<string>();
            this.mRestrictions = new List<string>();
            this.mException = new DataExceptionKeyCollection();
            this.mEntityLicenses = new List<IEntityLicense>();
            this.mCompanyLicenses = new List<ICompanyLicense>();
        }
        
        /// <summary>
        /// Runs only if Dispose() was not called; passing false lets overrides skip other managed
        /// objects, which may already have been finalized.
        /// </summary>
        ~HocrManifest()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            // Stops the finalizer from running after explicit disposal, so the cleanup in
            // Dispose(bool) happens once.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Does nothing in this class; derived classes override it and should touch managed
        /// resources only when disposing is true.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
