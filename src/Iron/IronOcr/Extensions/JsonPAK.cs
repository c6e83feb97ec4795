/*
 * Gathers values about an engine session, a license, a library, the operating system and the
 * machine into one mutable object that has no behavior of its own. Each public property reads and
 * writes exactly one private field with no validation or conversion, so whatever a caller assigns,
 * null or empty included, comes back unchanged. Nothing in the class ties properties together or
 * needs them assigned in any order.
 */
using System;

namespace IronOcr.Extensions
{

    internal sealed class JsonPAK
    {
        /// <summary>
        /// Each field keeps its C# default until its setter runs: strings and Version start as
        /// null, the bools start as false, and the EngineName and EngineErrorLogging fields take
        /// their type's default value.
        /// </summary>
        private EngineName enName;
        private string serial;
        private string prjName;
        private string Key;
        private bool ReqHomeDir;
        private EngineErrorLogging errLog;
        private bool permitLogging;
        /// <summary>
        /// This field shares its name with the System.Version type. In expressions the name
        /// resolves to the field, and in declarations it resolves to the type, as the LibVersion
        /// property shows.
        /// </summary>
        private Version Version;
        private string libName;
        private string osID;
        private string ssoId;
        private string dir;
        private string machineId;
        private string MachineName;
        private string MachineSerial;

        public EngineName engineName
        {
            get
            {
                return enName;
            }
            set
            {
                enName = value;
            }
        }
        public string sessionSerial
        {
            get
            {
                return serial;
            }
            set
            {
                serial = value;
            }
        }
        public string projectName
        {
            get
            {
                return prjName;
            }
            set
            {
                prjName = value;
            }
        }
        public string licenseKey
        {
            get
            {
                return Key;
            }
            set
            {
                Key = value;
            }
        }
        public bool requireHomeDir
        {
            get
            {
                return ReqHomeDir;
            }
            set
            {
                ReqHomeDir = value;
            }
        }
        public EngineErrorLogging errorLogging
        {
            get
            {
                return errLog;
            }
            set
            {
                errLog = value;
            }
        }
        /// <summary>
        /// Property names and field names do not always match: performExceptionLogging stores into
        /// permitLogging, and _SO_ID stores into ssoId, so rename or retype each pair together.
        /// </summary>
        public bool performExceptionLogging
        {
            get
            {
                return permitLogging;
            }
            set
            {
                permitLogging = value;
            }
        }
        public Version LibVersion
        {
            get
            {
                return Version;
            }
            set
            {
                Version = value;
            }
        }
        public string libraryName
        {
            get
            {
                return libName;
            }
            set
            {
                libName = value;
            }
        }
        public string OS_ID
        {
            get
            {
                return osID;
            }
            set
            {
                osID = value;
            }
        }
        public string _SO_ID
        {
            get
            {
                return ssoId;
            }
            set
            {
                ssoId = value;
            }
        }
        /// <summary>
        /// The directory string is stored as given, and nothing here checks it against the
        /// requireHomeDir flag.
        /// </summary>
        public string customHomeDirectory
        {
            get
            {
                return dir;
            }
            set
            {
                dir = value;
            }
        }
        public string machine_id
        {
            get
            {
                return machineId;
            }
            set
            {
                machineId = value;
            }
        }
        public string machine_name
        {
            get
            {
                return MachineName;
            }
            set
            {
                MachineName = value;
            }
        }
        public string machine_serial
        {
            get
            {
                return MachineSerial;
            }
            set
            {
                MachineSerial = value;
            }
        }

        /// <summary>
        /// The constructor assigns nothing, so a new instance returns null from every string
        /// property until it is set.
        /// </summary>
        public JsonPAK()
        {
        }
    }
}
