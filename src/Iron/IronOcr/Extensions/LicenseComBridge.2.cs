/*
 * Exposes license-key checks to COM clients through late-bound dispatch, and each method forwards
 * to static members of safppk.
 */
namespace IronOcr.Extensions
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDispatch)]
    [System.Runtime.InteropServices.Guid("ebc25cf6-9120-4283-b972-0e5520d0000F")]
    internal sealed class LicenseComBridge
    {
		public bool IsValidKey(string key)
		{
			return safppk.ohehxi(key);
		}

		public bool IsKeyAccepted(string key)
		{
			// The second argument is true whenever safrrc.hkaley(0) returns nonzero.
			return safppk.ohehxj(key, safrrc.hkaley(0) != 0);
		}

		public bool VerifyKey(string key)
		{
			return safppk.ohehvm(key);
		}

		public bool IsValidKey(string key, string product)
		{
			return safppk.ohehvp(key, product);
		}

		public void ApplyKey(string key)
		{
			safppk.ohehvo(key);
		}

		public string GetLicenseStatus()
		{
			// The status text is whatever ToString yields for safppk.myxwiq.
			return safppk.myxwiq.ToString();
		}
    }
}
