/*
 * Keeps the folder used for extracted assets, and whether that folder is opened for read access to
 * everyone.
 */
namespace IronOcr.Assets.Extensions
{
    using System;
    using System.IO;

    internal static class AssetSettings
    {
        private static bool grantReadAccess;

        private static string tempFolderPath = Path.GetTempPath();

        public static string TempFolderPath
        {
            get => tempFolderPath;
            set
            {
                // A missing directory is rejected with InvalidOperationException, and the current
                // path is kept.
                if (Directory.Exists(value) is false)
                {
                    throw new InvalidOperationException(tlqbmy.cxgscu("", 61147));
                }
                tempFolderPath = value;
            }
        }

        public static bool GrantReadAccess { get => grantReadAccess; set => grantReadAccess = value; }


        /// <summary>
        /// Uses plain string equality, so the same folder written with different casing or a
        /// trailing separator counts as non-default.
        /// </summary>
        internal static bool IsDefaultTempFolder => tempFolderPath == Path.GetTempPath();
    }
}
