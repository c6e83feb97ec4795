namespace IronOcr
{
    /// <summary>
    /// This class is depreciated.  Please use IronOcr.Installation instead.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public static class IronOcrInstallation
    {
        /// <summary>
        /// This property is deprecated.  Use Installation.InstallationPath instead. 
        /// </summary>
        [System.Obsolete("IronOcrInstallation.InstallationPath is deprecated.  Use Installation.InstallationPath instead")]
        public static string InstallationPath
        {
            get
            {
                return Installation.InstallationPath;
            }
            set
            {
                Installation.InstallationPath = value;
            }
        }
    }
}
