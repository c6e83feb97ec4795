/*
 * Finds a license for a type, first using a key already held in the context and then a key read
 * from the type's assembly. Both paths validate through one shared resolver. A key is stored back
 * into the context depending on the outcome. Failures reach the caller as safoxi.
 */
using System;

namespace IronOcr.Extensions {
	internal sealed class safpai : safoxk {
		private safpdy resolver;

		public safpai() {
		}

		public override safpeh GetLicense(safozg context, Type type, Object instance) {
			safpeh result = null;
			try {
				string key = context.xjfjko(type);
				// The context lookup is tried first; the assembly read below is the fallback,
				// depending on the result so far.
				if((key == null ? safrrc.hkaley(0) : safrrc.hkaley(2)) == 0) {
					result = ValidateLicense(key, context, type, instance);
				}
				if((result == null ? safrrc.hkaley(2) : safrrc.hkaley(0)) == 0) {
					key = GetLicenseKey(type, instance);
					if((key == null ? safrrc.hkaley(0) : safrrc.hkaley(2)) == 0) {
						result = ValidateLicense(key, context, type, instance);
					}
				}
				if((result == null ? safrrc.hkaley(0) : safrrc.hkaley(2)) == 0) {
					context.xjfjkp(type, key);
				}
			} catch(Exception ex) {
				// A safoxi is rethrown unchanged; any other exception is wrapped with the type,
				// instance and original message.
				if((ex is safoxi ? safrrc.hkaley(2) : safrrc.hkaley(0)) == 0) {
					throw;
				}
				throw new safoxi(type, instance, ex.Message, ex);
			}
			return result;
		}

		protected safpeh ValidateLicense(string key, safozg context, Type type, Object instance) {
			return GetResolver(key).lxfysk(key, context, type, instance);
		}

		protected string ReadLicenseKey(Type type, Object instance) {
			var reader = new safpeo();
			return reader.rtcfit(type.Assembly);
		}

		private string GetLicenseKey(Type type, Object instance) {
			try {
				return ReadLicenseKey(type, instance);
			} catch(Exception ex) {
				// Any failure while reading the assembly's key becomes a safoxi that keeps the
				// original exception as its inner cause.
				throw new safoxi(safpnv.lufphu(safrrf.hkaley("", 61036), safrrc.hkaley(506)), ex);
			}
		}

		/// <summary>
		/// The resolver is built from the first key seen and then reused for every later key,
		/// including a different fallback key.
		/// </summary>
		private safpdy GetResolver(string key) {
			if((resolver == null ? safrrc.hkaley(2) : safrrc.hkaley(0)) == 0) {
				resolver = safpdy.cfdduo(key);
			}
			return resolver;
		}
	}
}
