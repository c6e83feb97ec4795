using System;
using System.Collections.Generic;

namespace IronOcr.Extensions
{
    /// <summary>
    /// A package requirement a <see cref="CascadeManager" /> verifies as part of the required metadata.
    /// </summary>
    internal sealed class PackageRequirements : PropertyRequirements
    {
        private string _packageName; // The requirement's package names, separated by delimiters.
        private string _packageVersion; // See PackageVersion.
		/// <summary>
		/// Gets the name of the property set.
		/// </summary>
		/// <value>The name of the property set.</value>	
		public override string Name
        {
            get
            {
                return AttributeName.PackageRequirementName;
            }
        }

        /// <summary>
        /// Gets or sets the names of the required packages.
        /// </summary>
        /// <value>The name of the package.</value>
        public string PackageName
        {
            get
            {
                RaiseAttributeRead(Name, AttributeName.EngineApplicationItemExtensionPackageNameProperty);
				return _packageName;
            }

            set
            {
                _packageName = value;
            }
        }

        /// <summary>
        /// Gets or sets the version of the required package.
        /// </summary>
        /// <value>The version of the package.</value>
        public string PackageVersion
        {
            get
            {
                RaiseAttributeRead(Name, AttributeName.EngineApplicationItemExtensionPackageVersionProperty);
                return _packageVersion;
            }

            set
            {
                _packageVersion = value;
            }
        }

		/// <summary>
		/// Checks the type.
		/// </summary>
		/// <param name="cascadeManager">The cascade manager.</param>
		/// <param name="applicationitemType">Type of the applicationitem.</param>
		/// <param name="extendedItem">The extended item.</param>
		/// <returns></returns>
		/// <exception cref="ArgumentNullException">The cascade manager is null.</exception>
		/// <exception cref="InvalidOperationException">The cascade manager holds no package information.</exception>
		public override EngineFailure CheckType(CascadeManager cascadeManager, Type applicationitemType, object extendedItem)
        {
            if (cascadeManager == null)
            {
                throw new ArgumentNullException(AttributeName.CascadeManagerNullArgument);
            }

            PackageInformationAttribute pia = (PackageInformationAttribute)cascadeManager.Get(typeof(PackageInformationAttribute));
            if (pia == null)
            {
                throw new InvalidOperationException(AttributeName.EngineApplicationItemNameRequirementAttributeMissing);
            }

            IEnumerable<string> installedPackages = pia.InstalledPackages;
            string packageNames = _packageName;
            if (string.IsNullOrEmpty(packageNames) || installedPackages == null)
            {
                return base.CheckType(cascadeManager, applicationitemType, extendedItem);
            }

            string[] requestedPackages = packageNames.Split(new char[] { ',', ';' });
            int index;
            for (index = 0; index < requestedPackages.Length; index++)
            {
                string requested = requestedPackages[index];
                if (requested == null)
                {
                    continue;
                }

                requested = requested.Trim();
                bool found = false;
                foreach (string installed in installedPackages)
                {
                    if (string.Equals(installed, requested, StringComparison.OrdinalIgnoreCase))
                    {
                        found = true;
                        break;
                    }
                }

                if (found)
                {
                    break;
                }
            }

            if (index == requestedPackages.Length)
            {
                return EngineFailure.ApplicationFailure;
            }

            return base.CheckType(cascadeManager, applicationitemType, extendedItem);
        }
    }
}
