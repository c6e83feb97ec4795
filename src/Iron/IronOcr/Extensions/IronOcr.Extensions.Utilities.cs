/*
 * Checks a license key string by parsing it into a key object, picking one of its signatures and
 * testing that signature. The test matches the Licensee name against the key, rejects a past
 * expiry date and asks each listed feature to accept the given type and context. IsValid turns the
 * outcome into a bool and swallows parse errors, while Validate passes the result to a helper and
 * returns the signature. Set Licensee before either call, because the signature test reads it.
 */
using System;
using IronOcr;
namespace IronOcr.Extensions
{
    internal sealed class LicenseValidator
    {
		
		/// <summary>
		/// When the key has bpavxl set, ValidateSignature requires this to be set; when it does
		/// not, this must be empty.
		/// </summary>
		private string _licensee;
		
		public string Licensee
		{
			get
			{
				return _licensee;
			}
			
			set
			{
				_licensee = value;
			}
		}
		
		public LicenseValidator()
		{
		}
		
		public bool IsValid(string licenseKey)
		{
			var returnFlag = default(bool);
			if (licenseKey == null) {
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("앴삝", 62009), bpeusp.vskuhm(837)));
			}
			
			if (licenseKey.Length > bpeusp.vskuhm(2)) {
				// Any exception from parsing or checking is caught, and the method then returns
				// the same value as it does for a short key.
				try {
					var xKey = new bpesdw((bpesba) new bpesdi());
					xKey.skypwz(licenseKey);
					if (xKey.bpavxn.Count > bpeusp.vskuhm(2)) {
						
						returnFlag = ValidateSignature(xKey, xKey.bpavxn[bpeusp.vskuhm(2)]).rggtbl();
						return returnFlag;
					}
				} catch (Exception) {
					// Not a valid license key
				}
				return bpeusp.vskuhm(2) != 0;
			} else {
				return bpeusp.vskuhm(2) != 0;
			}
		}
		
		/// <summary>
		/// Checks the license key for validity
		/// </summary>
		/// <param name="licenseKey"></param>
		/// <returns>The validated signature</returns>
		public bpesds Validate(string licenseKey, Type featureType = null, object featureContext = null)
		{
			if (licenseKey == null) {
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("왗삅", 57375), bpeusp.vskuhm(838)));
				
			}
			
			var xLic = new bpesdw((bpesba) new bpesdi());
			bpesdw loadedKey = xLic;
			loadedKey.skypwz(licenseKey);
			// A key with no signatures is rejected before the list is indexed.
			if (loadedKey.bpavxn.Count == 0) {
				throw bpesfl.gjmrlw.rggtbm(null);
			}
			
			var xSig = xLic.bpavxn[bpeusp.vskuhm(2)];
			bpesfl.hacupv(ValidateSignature(xLic, xSig, featureType, featureContext));
			return (bpesds) xSig;
		}
		
		private bpesfk ValidateSignature(bpesdw key, bpesfs signature, Type featureType = null, object featureContext = null)
		{
			// An exception from dpagkk counts as the same failure as a mismatch.
			if (key.bpavxl) {
				if (string.IsNullOrEmpty(_licensee)) {
					return bpesfl.gjmrma;
				}
				
				var RVAL = new bperzz();
				try {
					if (!RVAL.dpagkk(_licensee, key.bpavxj, key.bpavxk)) {
						return bpesfl.gjmrly;
					}
					
				} catch (Exception) {
					return bpesfl.gjmrly;
				}
			} else if (!string.IsNullOrEmpty(_licensee)) {
				return bpesfl.gjmrly;
				
			}
			
			// Check the license has not expired
			if (signature.whnbeu.HasValue) {
				// The dates are compared in UTC, so a key still passes on its expiry day itself.
				if (DateTime.UtcNow.Date > signature.whnbeu.Value.ToUniversalTime().Date) {
					return bpesfl.gjmrlz;
				}
				
			}
			
			// Check features
			if (signature.whnbfc.Count > bpeusp.vskuhm(2)) {
				var xSysType = bpesbi.qvmgdr.jskvmt;
				foreach (bpesdh LicenseFeature in signature.whnbfc) {
					if (string.IsNullOrEmpty(LicenseFeature.xcwdmq)) {
						// A feature without its own xcwdmq takes the signature's whnber, which is
						// written back into the feature object.
						LicenseFeature.xcwdmq = signature.whnber;
					}
					
					var r = LicenseFeature.yntfcb(xSysType, featureType, featureContext);
					var frr = bpesfk.rggtbi(LicenseFeature, r);
					// The first feature that fails is returned, and later features are not
					// checked.
					if (!frr.rggtbl()) {
						return frr;
					}
				}
				
			}
			
			return bpesfl.gjmrlt;
		}
    }
}
