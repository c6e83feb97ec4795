namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// An exception that is thrown when a dependency is not installed.
    /// </summary>
    class DependencyNotInstalledException : DependencyException
    {
        private readonly string dependencyName;

        private readonly System.Version minimumVersion;

        private readonly System.Version installedVersion;

        private readonly ueubzb package;

        /// <inheritdoc cref="System.Exception(string)" />
        public DependencyNotInstalledException(string message)
            : base(message)
        {
        }

        /// <inheritdoc cref="System.Exception(string,System.Exception)" />
        public DependencyNotInstalledException(string message, System.Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Initialize a new instance of <see cref="DependencyNotInstalledException"/>.
        /// </summary>
        /// <param name="name">Name of the dependency</param>
        /// <param name="minimumVersion">Minimum required version of the dependency.</param>
        /// <param name="installedVersion">Currently installed version of the dependency.</param>
        /// <param name="package">The associated package.</param>
        public DependencyNotInstalledException(string name, System.Version minimumVersion, System.Version installedVersion, ueubzb package)
        {
            dependencyName = name;
            this.minimumVersion = minimumVersion;
            this.installedVersion = installedVersion;
            this.package = package;
        }

        /// <inheritdoc />
        public override string Message
        {
            // The text is rebuilt from the fields on every read. Text given to the base
            // constructor is not used here.
            get
            {
                string intro = ueuctb.gpdtli(ueuctc.gpdtla(1617843776, -1450036965, 9313));
                // string.Format prints a null name or version as empty text, so a missing
                // installed version leaves its slot blank.
                string versions = string.Format(ueuctb.gpdtli(3840), dependencyName, minimumVersion, installedVersion);
                string hint = ueuctb.gpdtli(4045);
                string advice = ueuctb.gpdtli(3971);
                // If package is null, both calls give null, which concatenation treats as empty,
                // so only the joining text remains and no exception is thrown.
                string packageName = package?.uwikti() + ueuctb.gpdtli(10) + package?.uwiktj();
                string packageLine = ueuctb.gpdtli(28) + packageName + ueuctb.gpdtli(194);
                // The part order fixes the message layout. The same piece, 172, goes before each
                // of the last three parts.
                string[] parts = new string[]
                {
                    intro,
                    versions,
                    ueuctb.gpdtli(172),
                    hint,
                    ueuctb.gpdtli(172),
                    advice,
                    ueuctb.gpdtli(172),
                    packageLine
                };
                intro = string.Concat(parts);
                return intro;
            }
        }
    }
}
