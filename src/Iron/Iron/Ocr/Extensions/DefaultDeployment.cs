/*
 * Represents a deployment that is already in place at a given directory. Deploy and Cleanup do
 * nothing, IsDeployed only checks that the directory exists, and the constructor path serves as
 * name, original path and actual path. ErrorMessage turns an access failure into descriptive text
 * through oxyill.ukxrck, and MapCode translates a small range of integer codes.
 */
using System;
using System.IO;
using System.Reflection;

namespace Iron.Ocr.Extensions
{
    internal class DefaultDeployment : oxyimd
    {
        private readonly string originalPath;
        private readonly string path;

        public Assembly Assembly => null!;
        public string OriginalPath => originalPath;
        /// <summary>
        /// Virtual so a subclass can report a different location while Path keeps the constructor
        /// value.
        /// </summary>
        public virtual string ActualPath => Path;
        public bool IsDeployed => Directory.Exists(Path);
        public string Name => Path;
        public string Path => path;

        public DefaultDeployment(string path)
        {
            this.originalPath = path;
            this.path = path;
        }

        public void Cleanup() { }

        public void Deploy() { }

        public string ErrorMessage(Exception ex)
        {
            string purchaseInstructionText = "\n\nThere was a problem with your EvtaLiaware Deployment.  \n" + Path + " could not be accessed with error: " + ex.Message + "\n\nPlease ensure the LocaleDirectory Path and Security Permissisons aresetup correctly.";
            string deploymentName = "EvtaLiaware Deployment";
            string dependencyName = "Dependency";
            string messageBoxDescription = oxyill.ukxrck(purchaseInstructionText, deploymentName, dependencyName, null);
            return messageBoxDescription;
        }

        public override string ToString()
        {
            // Path is null only when the constructor received null.
            if (Path == null)
            {
                return "** EvtaLiaware.Deployment NOT INITIALIZED (Engine.Deployment.Path) **";
            }
            return this.Path ?? "";
        }

        /// <summary>
        /// Maps 40 through 52 to fixed negative values; for example, 45 gives -7. Every other
        /// input, like 41, gives -1.
        /// </summary>
        internal static int MapCode(int value) => value switch
        {
            40 => -26,
            41 => -1,
            42 => -25,
            43 => -5,
            44 => -30,
            45 => -7,
            46 => -8,
            47 => -29,
            48 => -12,
            49 => -11,
            50 => -10,
            51 => -4,
            52 => -16,
            _ => -1,
        };
    }
}
