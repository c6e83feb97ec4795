using System;
using System.ComponentModel;
using IronOcr.Exceptions;

namespace IronOcr.Assets.Extensions
{
    /// <summary>
    /// Manages setting up and checking Installation status for IronOcr.
    /// Advanced Users Only.  See IronOcr.AdvancedInstallation For Reguar Use.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal static class tlpzud
    {

        /// <summary>
        /// The directory of your program or website bin folder
        /// </summary>
        [Obsolete("IronOcrInstallation.InstallationPath is deprecated.  Use Installation.InstallationPath instead")]
        public static string hbxeyt
        {
            get => tlpztq.hbqjht;

            set => tlpztq.hbqjht = value;
        }
    }
}
