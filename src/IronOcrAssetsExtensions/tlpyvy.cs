/*
 * Holds two boolean switches, both true by default, as plain settable properties.
 */
namespace IronOcr.Assets.Extensions
{
    internal sealed class tlpyvy
    {
        // Fields
        private bool optionOne;
        private bool optionTwo;
        
        // Properties
        public bool OptionOne
        {
            get
            {
                return this.optionOne;
            }
            set
            {
                this.optionOne = value;
            }
        }
        public bool OptionTwo
        {
            get
            {
                return this.optionTwo;
            }
            set
            {
                this.optionTwo = value;
            }
        }
        
        // Constructors
        public tlpyvy()
        {
            // Both switches start enabled, and each setter simply stores a new value with no
            // validation.
            OptionOne = true;
            OptionTwo = true;
        }
    }
}
