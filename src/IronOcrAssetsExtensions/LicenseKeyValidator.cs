/*
 * Checks key strings against a stored PublicKey. IsValid and Load both parse the key with a tlpyxg
 * over a new tlpyws and pass the reader and one parsed entry to Validate. IsValid turns any
 * exception or failure into false, while Load passes the result to tlpyyv.fdwxbs and returns the
 * entry. Validate tests the key's check against PublicKey first, then the expiration date, then
 * each feature entry, and returns the first failing result.
 */
using System;
using System.Collections.Generic;

namespace IronOcr.Assets.Extensions {
    internal sealed class LicenseKeyValidator {
        private string publicKey;

        public string PublicKey {
            get {
                return this.publicKey;
            }
            set {
                this.publicKey = value;
            }
        }
        
        public LicenseKeyValidator() {
        }
        
        public bool IsValid(string key) {
            if (key == null) {
                throw new ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("", 61041), tlqbmv.cxgscu(808)));
            }
            // Keys not longer than tlqbmv.cxgscu(1) characters return false without being parsed.
            if (key.Length > tlqbmv.cxgscu(1)) {
                // Any exception while parsing or validating is swallowed, so malformed input
                // yields false instead of throwing.
                try {
                    tlpyxg reader = new tlpyxg((tlpyuk)new tlpyws());
                    reader.wuetct(key);
                    if (reader.kprmfd.Count > tlqbmv.cxgscu(1)) {
                        return this.Validate(reader, reader.kprmfd[tlqbmv.cxgscu(1)], null, null).qkm();
                    }
                }
                catch (Exception) {
                }
            }
            return false;
        }
        
        public tlpyxc Load(string key, Type type = null, object context = null) {
            if (key == null) {
                throw new ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("", 58674), tlqbmv.cxgscu(809)));
            }
            tlpyxg reader = new tlpyxg((tlpyuk)new tlpyws());
            reader.wuetct(key);
            IList<tlpyzc> licenses = reader.kprmfd;
            // Unlike IsValid, an empty entry list here raises the exception built by
            // tlpyyv.cgulsu.qkl.
            if (licenses.Count == 0) {
                throw tlpyyv.cgulsu.qkl(null);
            }
            tlpyxc license = (tlpyxc)(object)licenses[tlqbmv.cxgscu(1)];
            tlpyyv.fdwxbs(this.Validate(reader, (tlpyzc)license, type, context));
            return license;
        }
        
        private tlpyyu Validate(tlpyxg reader, tlpyzc license, Type type = null, object context = null) {
            // In this branch an empty PublicKey gives cgulsy, and a failed or throwing verifier
            // check gives cgulsw. In the other branch, any non-empty PublicKey gives cgulsw.
            if (reader.kprmfd) {
                if (string.IsNullOrEmpty(this.publicKey)) {
                    return tlpyyv.cgulsy;
                }
                tlpytj verifier = new tlpytj();
                try {
                    if (!verifier.prexug(this.publicKey, reader.kprmfe, reader.kprmff)) {
                        return tlpyyv.cgulsw;
                    }
                }
                catch (Exception) {
                    return tlpyyv.cgulsw;
                }
            }
            else if (!string.IsNullOrEmpty(this.publicKey)) {
                return tlpyyv.cgulsw;
            }
            // The comparison uses UTC dates, so a key stays valid through its whole expiry day in
            // UTC and fails from the next UTC day.
            if (license.wxbxek.HasValue && DateTime.UtcNow.Date > license.wxbxek.Value.ToUniversalTime().Date) {
                return tlpyyv.cgulsx;
            }
            if (license.wxbxes.Count > tlqbmv.cxgscu(1)) {
                tlpyub scope = tlpyus.rgywif.pesuaq;
                foreach (tlpywr feature in license.wxbxes) {
                    // Features with an empty llceok take the license's wxbxeh, which changes the
                    // entry that Load later returns.
                    if (string.IsNullOrEmpty(feature.llceok)) {
                        feature.llceok = license.wxbxeh;
                    }
                    tlpywq outcome = feature.wdcwsi(scope, type, context);
                    tlpyyu result = tlpyyu.lpknls(feature, outcome);
                    // The loop stops at the first feature whose result fails qkm, so later
                    // features are not checked.
                    if (!result.qkm()) {
                        return result;
                    }
                }
            }
            return tlpyyv.cgulsr;
        }
    }
}
