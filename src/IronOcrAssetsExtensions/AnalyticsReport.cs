/*
 * Builds a report from an AnalyticsConfiguration and wraps it in an envelope, and can encrypt the
 * inner content. sdyfhd does the work: it creates a new payload, lets the timestamp step and three
 * section builders add to it, then builds the envelope and attaches the payload to it as one
 * content value. When the configuration has an encryption key and the factory yields an encryptor,
 * that value is replaced by qcxgvt's output for its string form. vefgiv returns the string form of
 * whatever payload holds and caches it until the next sdyfhd.
 */
using System;

namespace IronOcr.Assets.Extensions
{
    internal sealed class AnalyticsReport : tlpywj
    {
        private AnalyticsConfiguration configuration;
        private tlpywm encryptorFactory;
        private tlpyxr payload;
        /// <summary>
        /// sdyfhd resets this to null, so a vefgiv read after a rebuild shows the new envelope and
        /// not the earlier text.
        /// </summary>
        private string cachedText;

        internal tlpyxr Payload
        {
            get
            {
                return this.payload;
            }
        }

        public override string vefgiv
        {
            get
            {
                if (this.cachedText == null)
                {
                    this.cachedText = this.payload.ToString();
                }

                return this.cachedText;
            }
        }

        public AnalyticsReport(AnalyticsConfiguration configuration)
            : base(tlpziq.toyflg(tlqbmy.cxgscu("jnoKW@VXXPwqzbP", 61909), tlqbmv.cxgscu(680)))
        {
            if (configuration == null)
                throw new ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("z&lvtOryzq&p{yz...", 57491), tlqbmv.cxgscu(681)));
            this.configuration = configuration;
            // A null or empty key leaves encryptorFactory null, and sdyfhd treats that as no
            // encryption.
            if (!string.IsNullOrEmpty(configuration.EncryptionKey))
            {
                this.encryptorFactory = new tlpywo(configuration.EncryptionKey);
            }
        }

        public override void sdyfhd()
        {
            // Each call discards the previous payload, including an envelope from an earlier call,
            // so the builders start from a new object.
            this.payload = new tlpyxr();
            this.cachedText = null;
            this.AddTimestamp();
            this.AddFirstSection();
            this.AddSecondSection();
            this.AddThirdSection();
            this.payload.kystxk = this.configuration.Indented;

            tlpyxr envelope = this.CreateEnvelope();
            tlpyxp content = new tlpyxp(tlpziq.toyflg(tlqbmy.cxgscu("\"xm } }4 zo3m3", 60705), tlqbmv.cxgscu(393)), (object)this.payload);

            if (this.encryptorFactory != null)
            {
                // The factory may return null. The content then keeps its unencrypted value while
                // the envelope still reports encryption as requested.
                tlpywk encryptor = this.encryptorFactory.tpxuax();
                if (encryptor != null)
                {
                    // kystxk was set from Indented a few lines earlier and is cleared here, before
                    // nxipdc is turned into the string passed to qcxgvt, so the encrypted text is
                    // always produced with kystxk false.
                    this.payload.kystxk = false;
                    content.nxipdc = (object)encryptor.qcxgvt(content.nxipdc.ToString());
                }
            }

            envelope.Add(content);
            // From here on, Payload and vefgiv expose the envelope, not the sections object.
            this.payload = envelope;
        }

        private tlpyxr CreateEnvelope()
        {
            tlpyxr json = new tlpyxr
            {
                kystxk = this.configuration.Indented
            };
            json.pfpqtj(tlpziq.toyflg(tlqbmy.cxgscu("/,]!_.ai_/>1", 63663), tlqbmv.cxgscu(682)), tlpziq.toyflg(tlqbmy.cxgscu("&!&3hg`m%md", 58371), tlqbmv.cxgscu(683)));
            json.pfpqtj(tlpziq.toyflg(tlqbmy.cxgscu("6yT\"**3W1.u", 59098), tlqbmv.cxgscu(684)), tlpywj.bvitqd);
            tlpyxr target = json;
            string key = tlpziq.toyflg(tlqbmy.cxgscu("4m}<ob9l<+", 57514), tlqbmv.cxgscu(685));
            DateTime? tickCountDate = this.eusglm;
            // Uses the base-class eusglm when it has a value, and falls back to the current UTC
            // time otherwise.
            target.pfpqtj(key, (object)(tickCountDate.HasValue ? tickCountDate.GetValueOrDefault() : DateTime.UtcNow));
            // This reflects only whether the configuration has a key, not whether an encryptor was
            // actually produced.
            json.pfpqtj(tlpziq.toyflg(tlqbmy.cxgscu("3QRcD]ZNA\\lnb", 63545), tlqbmv.cxgscu(686)), (object)!string.IsNullOrEmpty(this.configuration.EncryptionKey));
            return json;
        }

        private void AddTimestamp()
        {
            // eusglm is added even when it is null. Any exception is discarded, so the section
            // steps and the envelope still run.
            try
            {
                this.Payload.pfpqtj(tlpziq.toyflg(tlqbmy.cxgscu("r & u uF.)%0", 59538), tlqbmv.cxgscu(687)), this.eusglm);
            }
            catch
            {
            }
        }

        /// <summary>
        /// As in every step here, an exception is swallowed and the report continues without this
        /// section. This step passes SecondSettings to tlpyvp.
        /// </summary>
        private void AddFirstSection()
        {
            try
            {
                new tlpyvp(this.Payload, this.configuration.SecondSettings).ybxhbq();
            }
            catch
            {
            }
        }

        private void AddSecondSection()
        {
            try
            {
                // Passes FirstSettings, not SecondSettings, to tlpyvn.
                new tlpyvn(this.Payload, this.configuration.FirstSettings).ybxhbq();
            }
            catch
            {
            }
        }

        private void AddThirdSection()
        {
            try
            {
                new tlpyvu(this.Payload, this.configuration.ThirdSettings).ybxhbq();
            }
            catch
            {
            }
        }
    }
}
