/*
 * Defines an rdlfnv node that carries fixed references and four freely settable values. The
 * references are two rdlfnw groups, an rdlfnu options value and three rdlfnv children, all
 * readonly and exposed through getters only. The settable values are Title, Description, Count and
 * Tag, and they accept any input without checks.
 */
namespace Iron.Ocr.Extensions
{
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.Bindable(false)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    internal class NodeContainer : rdlfnv
    {
        private readonly rdlfnw firstGroup;

        private readonly rdlfnu options;

        private readonly rdlfnv firstChild;

        private readonly rdlfnv secondChild;

        private string title;

        private string description;

        private int count;

        private readonly rdlfnv thirdChild;

        private readonly rdlfnw secondGroup;

        private string tag;

        public rdlfnw FirstGroup
        {
            get
            {
                return firstGroup;
            }
        }

        public rdlfnu Options
        {
            get
            {
                return options;
            }
        }

        public rdlfnv FirstChild
        {
            get
            {
                return firstChild;
            }
        }

        public rdlfnv SecondChild
        {
            get
            {
                return secondChild;
            }
        }

        /// <summary>
        /// Title, Description and Tag may be set to null, and their getters then return null.
        /// </summary>
        public string Title
        {
            get
            {
                return title;
            }

            set
            {
                title = value;
            }
        }

        public string Description
        {
            get
            {
                return description;
            }

            set
            {
                description = value;
            }
        }

        /// <summary>
        /// Plain storage: zero, negative and any other int is accepted, and nothing here ties it to
        /// the number of children.
        /// </summary>
        public int Count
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

        public rdlfnv ThirdChild
        {
            get
            {
                return thirdChild;
            }
        }

        public rdlfnw SecondGroup
        {
            get
            {
                return secondGroup;
            }
        }

        public string Tag
        {
            get
            {
                return tag;
            }

            set
            {
                tag = value;
            }
        }
    }
}
