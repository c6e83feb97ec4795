/*
 * Extends vjruab with integer, layout, child-node and text values exposed through properties. Some
 * of these have public setters, while others are read-only. It also adds a static lookup that maps
 * a few integer codes to negative integers and uses no instance state.
 */
namespace Iron.Ocr.Extensions
{
    using System.ComponentModel;
    
    [Browsable(false), Bindable(false), EditorBrowsable(EditorBrowsableState.Never)]
    internal class vjruad : vjruab
    {
        /// <summary>
        /// This field is read-only, like m_number2 to m_number5, m_layout1, m_child1, m_child3 and
        /// m_layout2. No member of this class assigns them, so after the parameterless constructor
        /// they hold their default values, and their properties return those defaults.
        /// </summary>
        private readonly int m_number1;
        private readonly int m_number2;
        private readonly int m_number3;
        private readonly int m_number4;
        private readonly int m_number5;
        private readonly vjruac m_layout1;
        /// <summary>
        /// This field, m_child2, the four strings and m_number6 have public setters and keep their
        /// defaults until a caller sets them.
        /// </summary>
        private vjruaa m_header;
        private readonly vjruab m_child1;
        private vjruab m_child2;
        private string m_text1;
        private string m_text2;
        private int m_number6;
        private readonly vjruab m_child3;
        private readonly vjruac m_layout2;
        private string m_text3;
        private string m_text4;

        public int vuqorx
        {
            get
            {
                return this.m_number1;
            }
        }

        public int vuqory
        {
            get
            {
                return this.m_number2;
            }
        }

        public int vuqorz
        {
            get
            {
                return this.m_number3;
            }
        }

        public int vuqosa
        {
            get
            {
                return this.m_number4;
            }
        }

        public int vuqosb
        {
            get
            {
                return this.m_number5;
            }
        }

        public vjruac vuqosc
        {
            get
            {
                return this.m_layout1;
            }
        }

        public vjruaa vuqosd
        {
            get
            {
                return this.m_header;
            }
            set
            {
                this.m_header = value;
            }
        }

        public vjruab vuqose
        {
            get
            {
                return this.m_child1;
            }
        }

        public vjruab vuqosf
        {
            get
            {
                return this.m_child2;
            }
            set
            {
                this.m_child2 = value;
            }
        }

        public string vuqosg
        {
            get
            {
                return this.m_text1;
            }
            set
            {
                this.m_text1 = value;
            }
        }

        public string vuqosh
        {
            get
            {
                return this.m_text2;
            }
            set
            {
                this.m_text2 = value;
            }
        }

        public int vuqosi
        {
            get
            {
                return this.m_number6;
            }
            set
            {
                this.m_number6 = value;
            }
        }

        public vjruab vuqosj
        {
            get
            {
                return this.m_child3;
            }
        }

        public vjruac vuqosk
        {
            get
            {
                return this.m_layout2;
            }
        }

        public string vuqosl
        {
            get
            {
                return this.m_text3;
            }
            set
            {
                this.m_text3 = value;
            }
        }

        public string vuqosm
        {
            get
            {
                return this.m_text4;
            }
            set
            {
                this.m_text4 = value;
            }
        }

        public vjruad()
        {
        }

        /// <summary>
        /// Looks up a code in a fixed table. Any unlisted value, including the gaps 118, 119 and
        /// 123 and anything outside 109 to 124, returns -1. For example, 120 gives -246 and 110
        /// gives -1.
        /// </summary>
        internal static int nohjmm(int value)
        {
            switch (value)
            {
                case 109:
                    return -28;
                case 117:
                    return -16;
                case 120:
                    return -246;
                case 121:
                    return -255;
                case 122:
                    return -10;
                case 124:
                    return -27;
                // Every listed code maps to a value other than -1, so a result of -1 always marks
                // an unmatched code.
                default:
                    return -1;
            }
        }
    }
}
