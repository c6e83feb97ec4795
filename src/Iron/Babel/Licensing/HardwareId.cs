/*
 * Builds and checks machine keys from hardware information supplied by the ISystemInformation
 * service registered with LicenseServices.Current. ToMachineKey hashes the current machine's
 * selected components with the salt and formats the result into tokens. IsValid takes the
 * components and salt from the key itself, rehashes the current machine with them, and passes key,
 * hash and salt to a final check.
 */
namespace Babel.Licensing {
    using System;
    internal class HardwareId {
        private byte[] salt;
        private HardwareComponents components;
        public byte[] Salt {
            get { return this.salt; }
            set { this.salt = value; }
        }
        public HardwareComponents RequiredComponents {
            get { return this.components; }
            set { this.components = value; }
        }
        public HardwareId() {
            // By default only SystemName is required and Salt stays null.
            this.RequiredComponents = HardwareComponents.SystemName;
        }
        public HardwareId(HardwareComponents components) {
            this.RequiredComponents = components;
        }
        public HardwareId(HardwareComponents components, byte[] salt) {
            this.RequiredComponents = components;
            this.Salt = salt;
        }
        /// <summary>
        /// Recomputes from the current machine on each call; nothing is cached.
        /// </summary>
        public string ToMachineKey(int tokenSize = 5) {
            return ic.ets(ComputeMachineKey(this.RequiredComponents, this.Salt), tokenSize);
        }
        /// <summary>
        /// Because this is static, it ignores any instance's RequiredComponents and Salt and uses
        /// only what the key carries.
        /// </summary>
        public static bool IsValid(string key) {
            if (key == null)
                throw new ArgumentNullException("key");
            if (key.Length == 0)
                throw new ArgumentException("key");
            // The service is resolved before the key is parsed, so a missing service throws
            // InvalidOperationException even for a malformed key.
            ISystemInformation systemInfo = GetSystemInformation();
            HardwareComponents components = (HardwareComponents)ic.etp(key);
            byte[] salt = ic.etq(key);
            byte[] hash = ic.ett(systemInfo, components, salt);
            return ic.etr(key, hash, salt);
        }
        private string ComputeMachineKey(HardwareComponents components, byte[] salt) {
            byte[] hash = ic.ett(GetSystemInformation(), components, salt);
            return ic.eto((int)components, hash, salt);
        }
        private static ISystemInformation GetSystemInformation() {
            ISystemInformation systemInfo = (ISystemInformation)LicenseServices.Current.GetService(typeof(ISystemInformation));
            if (systemInfo == null)
                throw new InvalidOperationException("SystemInformation object cannot null");
            return systemInfo;
        }
    }
}
