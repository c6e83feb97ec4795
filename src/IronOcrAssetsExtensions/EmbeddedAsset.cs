/*
 * Sealed asset type that exposes a byte array, a tlpzad, a tlpzdo and a string through read-only
 * properties over private fields.
 */
namespace IronOcr.Assets.Extensions {
    internal sealed class EmbeddedAsset : tlpyta {
        private byte[] data;
        private tlpzad color;
        private tlpzdo palette;
        private string text;

        /// <summary>
        /// Kind has no backing field; each read casts the result of tlqbmv.cxgscu(18) to tlpyth.
        /// </summary>
        public tlpyth Kind {
            get {
                return ((tlpyth)(tlqbmv.cxgscu(18)));
            }
        }

        /// <summary>
        /// Returns the field's array reference, so callers share the same buffer.
        /// </summary>
        public byte[] Data {
            get {
                return data;
            }
        }

        public tlpzad Color {
            get {
                return color;
            }
        }

        public tlpzdo Palette {
            get {
                return palette;
            }
        }

        public string Text {
            get {
                return text;
            }
        }
    }
}
