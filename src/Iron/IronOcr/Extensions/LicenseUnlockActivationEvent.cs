/*
 * Holds activation data as read-only properties: the computer info bytes, compatibility result,
 * machine identity and user license key come from private fields, while State is read from
 * ConstantTable.
 */
namespace IronOcr.Extensions
{
     internal sealed class LicenseUnlockActivationEvent : ApiCallTracker
    {
        private byte[] N_DRIVERS_SUBKEY;
        private MachineCompatibilityResult N_COMPATIBILITY;
        private MachineIdentity N_MACHINE_IDENTITY;
        private string N_USER_LICENSE_KEY;



        /// <summary>
        /// Unlike the other properties, State has no backing field and is looked up again from
        /// ConstantTable on every read.
        /// </summary>
        public ActivationState State => (ActivationState)ConstantTable.Value(8);
        /// <summary>
        /// Hands out the field's own array rather than a copy, so callers share and can change its
        /// contents.
        /// </summary>
        public byte[] ComputerInfoBytes => N_DRIVERS_SUBKEY;
        public MachineCompatibilityResult Compatibility => N_COMPATIBILITY;
        public MachineIdentity MachineId => N_MACHINE_IDENTITY;
        public string UserLicense => N_USER_LICENSE_KEY;
    }
}
