/*
 * Holds the settings for one license key and turns them into a key string, or checks a key string,
 * using the PublicKey and PrivateKey held on the builder. CreateKey copies Id, Licensee and
 * Expiration into a new tlpyxc record. It attaches a tlpyww entry only when a limit is set, and a
 * tlpywu or tlpywv entry only for each non-empty constraint. It then writes the record through a
 * tlpyxd built from both keys and returns its text. Verify feeds a key into the same kind of
 * tlpyxd and returns its check. The keys must be set, or made by GenerateKeyPair, before either
 * call.
 */
using System;

namespace IronOcr.Assets.Extensions {
    internal sealed class LicenseKeyBuilder {
        private string publicKey;
        private string privateKey;
        private int id;
        private DateTime? expiration;
        private int? lowerLimit;
        private int? upperLimit;
        private string primaryConstraint;
        private string secondaryConstraint;
        private string licensee;
        private tlpywz licenseType;

        public tlpywz LicenseType {
            get {
                return this.licenseType;
            }
            set {
                this.licenseType = value;
            }
        }
        
        public string PublicKey {
            get {
                return this.publicKey;
            }
            set {
                this.publicKey = value;
            }
        }
        
        public string PrivateKey {
            get {
                return this.privateKey;
            }
            set {
                this.privateKey = value;
            }
        }
        
        public int Id {
            get {
                return this.id;
            }
            set {
                this.id = value;
            }
        }
        
        public string Licensee {
            get {
                return this.licensee;
            }
            set {
                this.licensee = value;
            }
        }
        
        /// <summary>
        /// The setter keeps only the date part, so a value at 17:45 is stored as midnight of that
        /// same day, and null clears the expiration.
        /// </summary>
        public DateTime? Expiration {
            get {
                return this.expiration;
            }
            set {
                if (value.HasValue) {
                    this.expiration = new DateTime?(value.Value.Date);
                    return;
                }
                this.expiration = null;
            }
        }
        
        public int? LowerLimit {
            get {
                return this.lowerLimit;
            }
            set {
                this.lowerLimit = value;
            }
        }
        
        public int? UpperLimit {
            get {
                return this.upperLimit;
            }
            set {
                this.upperLimit = value;
            }
        }
        
        public string PrimaryConstraint {
            get {
                return this.primaryConstraint;
            }
            set {
                this.primaryConstraint = value;
            }
        }
        
        public string SecondaryConstraint {
            get {
                return this.secondaryConstraint;
            }
            set {
                this.secondaryConstraint = value;
            }
        }
        
        public LicenseKeyBuilder() {
        }
        
        /// <summary>
        /// The default of -1 goes through the same comparison with tlqbmv.cxgscu(1) as any other
        /// value before the text is passed to tlpyup.xdcakc.
        /// </summary>
        public string CreateKey(int lineLength = -1) {
            tlpyxd writer = new tlpyxd((tlpyum)tlpyti.qsahad(this.PrivateKey, this.PublicKey));
            tlpyxc license = new tlpyxc();
            // Id is stored in the record as its ToString text, not as a number.
            license.wxbxeh = this.Id.ToString();
            license.wxbxei = this.Licensee;
            if (this.Expiration.HasValue) {
                license.wxbxek = new DateTime?(this.Expiration.Value);
            }
            tlpyww limits = new tlpyww();
            if (this.LowerLimit.HasValue) {
                limits.wxwcyw = new int?(this.LowerLimit.Value);
            }
            if (this.UpperLimit.HasValue) {
                limits.wxwcyx = new int?(this.UpperLimit.Value);
            }
            // With neither bound set, no limits entry is added, so a key without limits carries no
            // tlpyww at all.
            if (limits.wxwcyw.HasValue || limits.wxwcyx.HasValue) {
                license.wxbxes.Add(limits);
            }
            // Null and empty constraint strings are both skipped, and each constraint gets its own
            // entry type.
            if (!string.IsNullOrEmpty(this.PrimaryConstraint)) {
                tlpywu primary = new tlpywu();
                primary.qecdby = this.PrimaryConstraint;
                license.wxbxes.Add(primary);
            }
            if (!string.IsNullOrEmpty(this.SecondaryConstraint)) {
                tlpywv secondary = new tlpywv();
                secondary.ifngnq = this.SecondaryConstraint;
                license.wxbxes.Add(secondary);
            }
            // The record is handed to the writer and ygryxc is called before qja reads the text
            // back.
            writer.ygrywz(license);
            writer.ygryxc();
            // The argument to qja depends only on whether LicenseType equals the default value of
            // tlpywz, and each case builds a different string through tlpziq.toyflg.
            string result = writer.qja(this.LicenseType == default(tlpywz) ? tlpziq.toyflg(tlqbmy.cxgscu("", 58889), tlqbmv.cxgscu(806)) : tlpziq.toyflg(tlqbmy.cxgscu("", 60207), tlqbmv.cxgscu(805)));
            if (lineLength > tlqbmv.cxgscu(1)) {
                result = tlpyup.xdcakc(result, lineLength);
            }
            return result;
        }
        
        /// <summary>
        /// Only null is rejected here, so an empty string still reaches the reader.
        /// </summary>
        public bool Verify(string key) {
            if (key == null) {
                throw new ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("", 57895), tlqbmv.cxgscu(807)));
            }
            // As in CreateKey, both PrivateKey and PublicKey are read, so they must match the pair
            // the key was made with.
            tlpyxd reader = new tlpyxd((tlpyum)tlpyti.qsahad(this.PrivateKey, this.PublicKey));
            reader.tfwmxb(key);
            return reader.ygryxd();
        }
        
        /// <summary>
        /// Both key properties are overwritten with the generator's output after qsahad runs. The
        /// default size is tlpyth.lbxwbo.
        /// </summary>
        public void GenerateKeyPair(tlpyth keySize = tlpyth.lbxwbo) {
            tlpyti generator = new tlpyti(keySize);
            generator.qsahad();
            this.PublicKey = generator.krxjux;
            this.PrivateKey = generator.krxjuw;
        }
    }
}
