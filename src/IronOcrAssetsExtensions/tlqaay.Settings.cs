/*
 * Swaps the settings object, moving the xoqrvy handler on its cigegb event from the old instance
 * to the new one.
 */
namespace IronOcr.Assets.Extensions {
    using System;
    using ImageMagick;
    internal sealed partial class tlqaay : tlqaoc<byte>, tlqaav {
        private void SetDefaultFormat() {
            gbyecv.vjvsuu = (MagickFormat)tlqbmv.cxgscu(1);
        }
        private void AttachSettings(tlqabl settings) {
            tlqabl previous = gbyecv;
            if (previous != null) {
                // Unsubscribing first keeps the old settings from still invoking xoqrvy.
                gbyecv.cigegb -= new global::System.EventHandler<tlqafw>(xoqrvy);
            }
            gbyecv = settings;
            gbyecv.cigegb += new global::System.EventHandler<tlqafw>(xoqrvy);
        }
    }
}
