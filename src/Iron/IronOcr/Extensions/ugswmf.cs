/*
 * Defines an abstract base whose subclasses take values through Add, plus a static method that
 * passes a string to a new ugswmk and returns what its embfow produces. Three overridable flags
 * share one default computed from ugszaq.ydkbom(2), and one settable flag is kept in a field.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace IronOcr.Extensions
{
    internal abstract class ugswmf
    {
        public abstract void Add(object value);

        public static ugswmf qxygai(string text)
        {
            int missingText;
            if (text != null)
            {
                missingText = 0;
            }
            else
            {
                missingText = 1;
            }
            // Whether this throws depends on what ugszaq.ydkbom returns for 2 and for 0, picked by
            // whether text is null.
            if (((missingText != 0 ? ugszaq.ydkbom(2) : ugszaq.ydkbom(0)) == 0 ? 0 : 1) == 0)
            {
                throw new ArgumentNullException(ugswxh.mpyxso(ugszat.ydkbow("ᓧᓾᓢᓣ", 57952), ugszaq.ydkbom(920)));
            }
            // A new ugswmk is made on each call rather than shared.
            ugswmk parser = new ugswmk();
            return parser.embfow(text);
        }

        /// <summary>
        /// Backing field for ukceop; it starts false and is changed only through that setter.
        /// </summary>
        private bool storedFlag;

        /// <summary>
        /// Subclasses may override this; the base returns the same ugszaq.ydkbom(2) test as woaurf
        /// and ukceos.
        /// </summary>
        public virtual bool ukceoq
        {
            get
            {
                return ugszaq.ydkbom(2) != 0;
            }
        }

        public virtual bool woaurf
        {
            get
            {
                return ugszaq.ydkbom(2) != 0;
            }
        }

        public virtual bool ukceos
        {
            get
            {
                return ugszaq.ydkbom(2) != 0;
            }
        }

        public bool ukceop
        {
            get
            {
                return this.storedFlag;
            }
            set
            {
                this.storedFlag = value;
            }
        }
    }
}
