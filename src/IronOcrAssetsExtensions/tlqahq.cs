/*
 * Holds eight independent settings with plain getters and setters, no validation and no derived
 * state; only the constructor gives any of them a non-default value.
 */
namespace IronOcr.Assets.Extensions
{
    internal sealed class tlqahq : tlqarb
    {
        private tlqake primaryMode;
        private tlqarv? optionalMode;
        private tlqaro colorSetting;
        private int count;
        private tlqalc layout;
        private string text;
        private tlqalg style;
        private string label;
        /// <summary>
        /// Starts xgqpuy at tlqake.k, xgqpvd at an empty string rather than null, and xgqpvb at 1.
        /// The others keep their type defaults, so xgqpuz and xgqpvf start as null.
        /// </summary>
        public tlqahq()
        {
            xgqpuy = tlqake.k;
            xgqpvd = string.Empty;
            xgqpvb = 1;
        }
        public tlqake xgqpuy
        {
            get
            {
                return primaryMode;
            }
            set
            {
                primaryMode = value;
            }
        }
        /// <summary>
        /// Nullable, so null means no value was chosen, which is distinct from every tlqarv member.
        /// </summary>
        public tlqarv? xgqpuz
        {
            get
            {
                return optionalMode;
            }
            set
            {
                optionalMode = value;
            }
        }
        public tlqaro xgqpva
        {
            get
            {
                return colorSetting;
            }
            set
            {
                colorSetting = value;
            }
        }
        /// <summary>
        /// Any int is accepted, including zero and negative values.
        /// </summary>
        public int xgqpvb
        {
            get
            {
                return count;
            }
            set
            {
                count = value;
            }
        }
        public tlqalc xgqpvc
        {
            get
            {
                return layout;
            }
            set
            {
                layout = value;
            }
        }
        public string xgqpvd
        {
            get
            {
                return text;
            }
            set
            {
                text = value;
            }
        }
        public tlqalg xgqpve
        {
            get
            {
                return style;
            }
            set
            {
                style = value;
            }
        }
        public string xgqpvf
        {
            get
            {
                return label;
            }
            set
            {
                label = value;
            }
        }
    }
}
