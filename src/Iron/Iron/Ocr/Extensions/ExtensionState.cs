/*
 * Holds a static flag that any code can read and only this assembly can set; Enable sets it from
 * whether sdruhn.aaxlig(1) returns nonzero.
 */
namespace Iron.Ocr.Extensions
{
	internal class ExtensionState
	{
        public static bool IsEnabled
        {
            get
            {
                return ExtensionState.isEnabled;
            }
            internal set
            {
                ExtensionState.isEnabled = value;
            }
        }

        private static void Enable()
        {
            ExtensionState.IsEnabled = (sdruhn.aaxlig(1) != 0);
        }

        private static bool isEnabled;
	}
}
