namespace IronOcr.Extensions
{
    /// <summary>
    /// A version requirement a <see cref="CascadeManager"/> verifies as part of the required metadata.
    /// </summary>
    internal sealed class VersionRequirements : PropertyRequirements
    {
        private string _minimumVersion; // See MinimumVersion.
        private string _maximumVersion; // See MaximumVersion.
/// <summary>
///   Retrieves the name of the requirement set.
/// </summary>
/// <value> The name of the requirement set. </value>
        public override string Name
        {
            get
            {
                return AttributeName.VersionRequirementName;
            }
        }

		/// <summary>
		/// Gets or sets the minimum version of the EngineApplicationItem to be utilized.
		/// </summary>
		/// <value>
		/// The minimum version.
		/// </value>
		public string MinimumVersion
        {
            get
            {
                RaiseAttributeRead(Name, AttributeName.EngineApplicationItemMinimumVersionProperty);
                return _minimumVersion;
            }

            set
            {
                _minimumVersion = value;
            }
        }


		/// <summary>
		/// Gets or sets the maximum version of the EngineApplicationItem to be utilized.
		/// </summary>
		/// <value>
		/// The maximum version.
		/// </value>
		public string MaximumVersion
        {
            get
            {
                RaiseAttributeRead(Name, AttributeName.EngineApplicationItemMaximumVersionProperty);
                return _maximumVersion;
            }

            set
            {
                _maximumVersion = value;
            }
        }
    }
}
