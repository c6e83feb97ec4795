/*
 * Holds seven boolean switches and three string lists as plain settable properties, with defaults
 * set in the constructor.
 */
namespace IronOcr.Assets.Extensions
{
    using System.Collections.Generic;
    
    internal sealed class tlpyvw
    {
        // Fields
        private bool optionOne;
        private bool optionTwo;
        private bool optionThree;
        private System.Collections.Generic.List<string> itemsOne;
        private bool optionFour;
        private bool optionFive;
        private bool optionSix;
        private System.Collections.Generic.List<string> itemsTwo;
        private bool optionSeven;
        private System.Collections.Generic.List<string> itemsThree;
        
        // Properties
        public bool OptionOne
        {
            get
            {
                // Each accessor here only reads or stores its field, with no validation and no
                // change notice.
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
        public bool OptionThree
        {
            get
            {
                return this.optionThree;
            }
            set
            {
                optionThree = value;
            }
        }
        public System.Collections.Generic.List<string> ItemsOne
        {
            get
            {
                return itemsOne;
            }
            // The setter accepts any list, including null. The constructor's empty list is only a
            // starting value, so a reader cannot assume ItemsOne is non-null once a caller has
            // replaced it.
            set
            {
                itemsOne = value;
            }
        }
        public bool OptionFour
        {
            get
            {
                return optionFour;
            }
            set
            {
                optionFour = value;
            }
        }
        public bool OptionFive
        {
            get
            {
                return optionFive;
            }
            set
            {
                optionFive = value;
            }
        }
        public bool OptionSix
        {
            get
            {
                return optionSix;
            }
            set
            {
                optionSix = value;
            }
        }
        public System.Collections.Generic.List<string> ItemsTwo
        {
            get
            {
                return itemsTwo;
            }
            set
            {
                // Like ItemsOne, a replacement list may be null. It may also be an instance shared
                // with another holder, because the setter stores the reference it is given.
                itemsTwo = value;
            }
        }
        public bool OptionSeven
        {
            get
            {
                return optionSeven;
            }
            set
            {
                optionSeven = value;
            }
        }
        public System.Collections.Generic.List<string> ItemsThree
        {
            get
            {
                return itemsThree;
            }
            set
            {
                // The same rule applies: it starts as its own empty list, but any value, including
                // null, can replace it.
                itemsThree = value;
            }
        }
        
        // Constructors
        public tlpyvw()
        {
            // Defaults: OptionOne, OptionTwo and OptionFour start true, while OptionThree,
            // OptionFive, OptionSix and OptionSeven start false.
            OptionOne = true;
            // Setting false matches the bool default, so these false assignments do not change the
            // initial state.
            OptionThree = false;
            OptionFour = true;
            // Each list is a separate instance, so adding to one leaves the other two unchanged.
            ItemsOne = new System.Collections.Generic.List<string>();
            ItemsThree = new System.Collections.Generic.List<string>();
            ItemsTwo = new System.Collections.Generic.List<string>();
            OptionTwo = true;
            OptionSeven = false;
            OptionFive = false;
            OptionSix = false;
        }
    }
}
