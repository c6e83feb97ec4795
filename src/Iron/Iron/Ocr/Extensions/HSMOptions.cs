/*
 * Holds two HSM validation flags plus size and reserved integers; UsingHsmConfiguration is true
 * when either flag is set.
 */
namespace Iron.Ocr.Extensions
{
    internal struct HSMOptions
    {
        public bool HsmAutoValidationSetting;
        public bool HsmValidationSetting;

        public int Size;
        public int Reserved;

        public bool UsingHsmConfiguration =>
            HsmAutoValidationSetting || HsmValidationSetting;
    }
}
