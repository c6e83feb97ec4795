using System;

namespace IronOcr.Extensions
{
    /// <summary>
    /// A certificate requirement a <see cref="CascadeManager" /> verifies as part of the required metadata.
    /// </summary>
    internal sealed class CertificateRequirements : PropertyRequirements
    {
        private string _certificateName; // See CertificateName.
        private byte[] _certificateContext; // See CertificateContext.
		/// <summary>
		/// Gets the name of the property set.
		/// </summary>
		/// <value>The name of the property set.</value>		
		public override string Name
		{
			get
            { return AttributeName.CertificateVerificationRequirementName; }
        }

        /// <summary>
        /// Gets or sets the name of the certificate to verify.
        /// </summary>
        /// <value>The name of the certificate.</value>
        public string CertificateName
        {
            get
            {
                RaiseAttributeRead(Name, AttributeName.CertificateNameProperty);
                return _certificateName;
            }

            set { _certificateName = value; }
        }

        /// <summary>
        /// Gets or sets the certificate context.
        /// </summary>
        /// <value>The certificate context as array of <see cref="byte" />.</value>
        public byte[] CertificateContext
        {
            get
            {
                RaiseAttributeRead(Name, "EngineApplicationItem will ignore context for command type");
                return _certificateContext;
            }

            set { _certificateContext = value; }
        }

		/// <summary>
		/// Checks the type.
		/// </summary>
		/// <param name="cascadeManager">The cascade manager.</param>
		/// <param name="applicationitemType">Type of the applicationitem.</param>
		/// <param name="extendedItem">The extended item.</param>
		/// <returns></returns>
		/// <exception cref="ArgumentNullException">The cascade manager is null.</exception>
		/// <exception cref="InvalidOperationException">The cascade manager holds no certificate information.</exception>
		public override EngineFailure CheckType(CascadeManager cascadeManager, Type applicationitemType, object extendedItem)
        {
            if (cascadeManager == null)
            {
                throw new ArgumentNullException(AttributeName.CascadeManagerNullArgument);
            }

            CertificateInformationAttribute cia = (CertificateInformationAttribute)cascadeManager.Get(typeof(CertificateInformationAttribute));
            if (cia == null)
            {
                throw new InvalidOperationException(AttributeName.CertificateVerificationAttributeMissing);
            }

            CertificateVerifier verifier = new CertificateVerifier(cia);
            if (!verifier.Verify(_certificateName))
            {
                return EngineFailure.ApplicationFailure;
            }

            return base.CheckType(cascadeManager, applicationitemType, extendedItem);
        }
    }
}
