using System;
using System.Collections.Generic;
using System.IO;

namespace IronOcr.Extensions
{
    /// <summary>
    /// A set of requirements a <see cref="CascadeManager"/> can enforce on a derived EngineApplicationItem if set through its 
    /// metadata.
    /// </summary>
    internal abstract class PropertyRequirements : MetadataItem
    {
        private string _requiredVersion; // The version value the requirement demands.
        private Nullable<DateTime> _expirationDate; // The expiration date for the derived version.
/// <summary>
///   Retrieves the name of the requirement set.
/// </summary>
/// <value> The name of the requirement set. </value>
        public abstract string Name { get; }

        /// <summary>
        /// Gets the metadata of the property requirement set.
        /// </summary>
        /// <value>The metadata of the requirement set.</value>
        public virtual IEnumerable<AttributeBase> Attributes
        {
            get
            {
                return _attributes;
            }
        }

        /// <summary>
        /// Retrieves the exact required version for the derived EngineApplicationItem to utilize.
        /// </summary>
        /// <value>
        /// A string value of the required version to utilize.
        /// </value>
        public virtual string RequiredVersion
        {
            get
            {
                return _requiredVersion;
            }
            set
            {
                _requiredVersion = value;
            }
        }

        /// <summary>
        /// Gets or sets the expiration date of the requirement set.
        /// </summary>
        /// <value>
        /// The expiration date, or null when the requirement set does not expire.
        /// </value>
        public virtual Nullable<DateTime> ExpirationDate
        {
            get
            {
                RaiseAttributeRead(Name, AttributeName.ExpirationDate);
                return _expirationDate;
            }
            set
            {
                _expirationDate = value;
            }
        }

        private List<AttributeBase> _attributes = new List<AttributeBase>(); // The metadata of the EngineApplicationItem for

        // the CascadeManager to read.


/// <summary>
///   Checks an EngineApplicationitem to determine if it met the required specifics of the requirementset.
/// </summary>
/// <param name="cascadeManager"> The cascadeMangager containing the requirements set. </param>
/// <param name="applicationitemType"> The EngineApplicationItem to be check on if it meets the requirement specifics. </param>
/// <param name="extendedItem"> The underived extended EngineApplicationItem of derived applicationitemType. </param>
///
/// <returns>   An engine failure code indicating success or the specific failure. </returns>
        public virtual EngineFailure CheckType(CascadeManager cascadeManager, Type applicationitemType, object extendedItem)
        {
            if (!_expirationDate.HasValue)
            {
                return EngineFailure.None;
            }

            string basePath = string.Empty;
            CascadeFileInformationAttribute cfia = (CascadeFileInformationAttribute)cascadeManager.Get(typeof(CascadeFileInformationAttribute));
            if (cfia != null)
            {
                basePath = cfia.BasePath;
            }

            string manifestPath = basePath + Name + RequiredVersion;
            try
            {
                ManifestFileInformation manifest = new ManifestFileInformation(manifestPath);
                if (cascadeManager.Settings != null && cascadeManager.Settings.StrictMode)
                {
                    CascadeFileInformationAttribute fileInformation = (CascadeFileInformationAttribute)cascadeManager.Get(typeof(CascadeFileInformationAttribute));
                    if (fileInformation != null && fileInformation.HasExpired)
                    {
                        return EngineFailure.Expired;
                    }
                }

                if (_expirationDate.Value < manifest.CreationTime)
                {
                    return EngineFailure.Expired;
                }
            }
            catch (IOException)
            {
            }

            return EngineFailure.None;
        }

/// <summary>
///   Adds an attribute to the requirements set.
/// </summary>
/// <exception cref="ArgumentNullException"> The attribute is null. </exception>
/// <param name="attribute"> The attribute to add. </param>
        public virtual void Register(AttributeBase attribute)
        {
            if (attribute == null)
            {
                throw new ArgumentNullException(AttributeName.EngineApplicationItemExtensionRequirementRemoveMethodNullArgument);
            }

            _attributes.Add(attribute);
        }

/// <summary>
///   Removes an attribute from the requirements set.
/// </summary>
/// <exception cref="ArgumentNullException"> The attribute is null. </exception>
/// <param name="attribute"> The attribute to remove. </param>
        public virtual void Remove(AttributeBase attribute)
        {
            if (attribute == null)
            {
                throw new ArgumentNullException(AttributeName.EngineApplicationItemExtensionRequirementRemoveMethodNullArgument);
            }

            _attributes.Remove(attribute);
        }

/// <summary>
///   Raises the attribute read event for each attribute in the requirement set.
/// </summary>
/// <param name="context"> The context to receive. </param>
        public virtual void RaiseAttributeRead(params object[] context)
        {
            foreach (AttributeBase r in _attributes)
            {
                r.RaiseRead(this, context);
            }
        }
    }
}
