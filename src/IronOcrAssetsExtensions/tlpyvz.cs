/*
 * Holds one mutable configuration record: three option objects, a name, a tlpyys source and an
 * enabled flag. Callers read and write each part through plain properties, and no property checks
 * the value it is given.
 */
namespace IronOcr.Assets.Extensions
{
    internal sealed class tlpyvz
    {
        private tlpyvw primaryOptions;
        private tlpyvx secondaryOptions;
        private tlpyvy tertiaryOptions;
        /// <summary>
        /// Stays null until it is assigned, because the constructor does not set it.
        /// </summary>
        private string name;
        /// <summary>
        /// Also starts null, like Name.
        /// </summary>
        private tlpyys source;
        /// <summary>
        /// Defaults to false, so a new instance starts disabled until a caller sets it.
        /// </summary>
        private bool isEnabled;

        public tlpyvw PrimaryOptions
        {
            get { return primaryOptions; }
            set { primaryOptions = value; }
        }

        public tlpyvx SecondaryOptions
        {
            get { return secondaryOptions; }
            set { secondaryOptions = value; }
        }

        public tlpyvy TertiaryOptions
        {
            get { return tertiaryOptions; }
            set { tertiaryOptions = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public tlpyys Source
        {
            get { return source; }
            set { source = value; }
        }

        public bool IsEnabled
        {
            get { return isEnabled; }
            set { isEnabled = value; }
        }

        /// <summary>
        /// Creates the three option objects so they are non-null on a new instance. A caller can
        /// still set any of them back to null through its setter.
        /// </summary>
        public tlpyvz()
        {
            this.PrimaryOptions = new tlpyvw();
            this.SecondaryOptions = new tlpyvx();
            this.TertiaryOptions = new tlpyvy();
        }
    }
}
