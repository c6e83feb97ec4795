/*
 * Keeps a set of integer settings, a text buffer and a name for an iodgje owner, as a sealed
 * iodgjn subclass. Paired setters store each value and getters read it back. ykdiqi clears the
 * buffer and sets selectedIndex back to -1. It also resets most integer fields to
 * iodiil.agynah(1). ykdiqc appends incoming character codes to the buffer. ykdiqe hands a token to
 * xfkypr, calls the owner's lbgelw, forwards some token kinds to the owner, and then picks its
 * result from the owner's lbgelc.
 */
using bcmdiqsx = System.Collections;
using bcmdiqse = System.Collections.Generic;
using bcmdiqsu = System.IO;
namespace IronOcr.Extensions
{
    internal sealed class iodgjw :
iodgjn
    {
        /// <summary>
        /// These integer slots each have a setter and a getter below; ykdiqi resets every one of
        /// them except value14, which keeps its last value.
        /// </summary>
        private int value01;
        private int value02;
        private int value03;
        private int value04;
        private int value05;
        /// <summary>
        /// Always taken from the owner's lbgelh, both in the two-argument constructor and whenever
        /// ykdiqh rebinds the owner.
        /// </summary>
        private iodgjd handler;
        private int value06;
        private int value07;
        private int value08;
        private int value09;
        private int value10;
        private int value11;
        private int value12;
        private int value13;
        private int value14;
        private string label = string.Empty;
        /// <summary>
        /// Starts at -1, and ykdiqi sets it back to -1 rather than the iodiil.agynah(1) value it
        /// gives the other integer fields.
        /// </summary>
        private int selectedIndex = -1;
        /// <summary>
        /// Grows one character per ykdiqc call and is emptied only by ykdiqi.
        /// </summary>
        private string buffer = string.Empty;
        private string name = string.Empty;
        /// <summary>
        /// Passes a null owner to the base, so handler and name keep their defaults until ykdiqh
        /// and bwiijk supply them.
        /// </summary>
        public iodgjw() 
: base((iodgje)null)
        {
        }

        /// <summary>
        /// owner must not be null, because lbgelh is called on it directly; ownerName is stored as
        /// given, null included.
        /// </summary>
        public iodgjw(iodgje owner, string ownerName) 
: base(owner)
        {
            handler = owner.lbgelh();
            name = ownerName;
        }

        /// <summary>
        /// The result depends only on whether iodiil.agynah(0) is nonzero; no instance state is
        /// read.
        /// </summary>
        public override bool ykdiqb()
        {
            return iodiil.agynah(0) != 0;
        }

        public void bwiiic()
        {
        }

        public int bwiiid()
        {
            return value01;
        }

        public int bwiiie()
        {
            return value02;
        }

        public int bwiiif()
        {
            return value03;
        }

        public int bwiiig()
        {
            return value04;
        }

        public int bwiiih()
        {
            return value05;
        }

        public int bwiiii()
        {
            return value07;
        }

        public int bwiiij()
        {
            return value06;
        }

        public int bwiiik()
        {
            return value07;
        }

        public int bwiiil()
        {
            return value08;
        }

        public int bwiiim()
        {
            return value09;
        }

        public int bwiiin()
        {
            return value10;
        }

        public int bwiiio()
        {
            return value11;
        }

        public int bwiiip()
        {
            return selectedIndex;
        }

        public int bwiiiq()
        {
            return value12;
        }

        public int bwiiir()
        {
            return value13;
        }

        public int bwiiis()
        {
            return value14;
        }

        public override bool ykdiqc(int ch)
        {
            // The int is narrowed to a char, so only its low 16 bits count; for example, 65
            // appends "A" and 65601 also appends "A".
            buffer += ((char)ch).ToString();
            return iodiil.agynah(0) != 0;
        }

        public override bool ykdiqd()
        {
            return iodiil.agynah(0) != 0;
        }

        public override bool ykdiqe(iodgjy token)
        {
            // xfkypr runs first and the owner's lbgelw runs second, both before the token kind is
            // checked, so they happen for every token.
            xfkypr(token);
            ibloqu.lbgelw();
            // Only tokens whose lbqpfx matches one of these three iodiil.agynah values are
            // forwarded to the owner's lbgelm().skrwhg.dprgfp.
            if (token.lbqpfx == iodiil.agynah(11) || token.lbqpfx == iodiil.agynah(8) || token.lbqpfx == iodiil.agynah(6))
            {
                ibloqu.lbgelm().skrwhg.dprgfp(token);
            }
            // The owner's lbgelc state chooses the result: 0, 1 and 2 test iodiil.agynah(0), and
            // any other value tests iodiil.agynah(1).
            switch (ibloqu.lbgelc())
            {
                case 0:
                    return iodiil.agynah(0) != 0;
                case 1:
                    return iodiil.agynah(0) != 0;
                case 2:
                    return iodiil.agynah(0) != 0;
                default:
                    return iodiil.agynah(1) != 0;
            }
        }

        public override bool ykdiqf()
        {
            return iodiil.agynah(0) != 0;
        }

        public override bool ykdiqg()
        {
            return iodiil.agynah(1) != 0;
        }

        public void bwiiit(int value)
        {
            value01 = value;
        }

        /// <summary>
        /// Returns the value just stored, so a caller can assign and use it in one expression;
        /// bwiija works the same way for value06.
        /// </summary>
        public int bwiiiu(int value)
        {
            value02 = value;
            return value02;
        }

        public void bwiiiv(int value)
        {
            value03 = value;
        }

        public void bwiiiw(int value)
        {
            value04 = value;
        }

        public void bwiiix(string value)
        {
            label = value;
        }

        public void bwiiiy(int value)
        {
            value05 = value;
        }

        public void bwiiiz(int value)
        {
            value07 = value;
        }

        public int bwiija(int value)
        {
            value06 = value;
            return value06;
        }

        public void bwiijb(int value)
        {
            value07 = value;
        }

        public void bwiijc(int value)
        {
            value08 = value;
        }

        public void bwiijd(int value)
        {
            value09 = value;
        }

        public void bwiije(int value)
        {
            value10 = value;
        }

        public void bwiijf(int value)
        {
            value11 = value;
        }

        public void bwiijg(int value)
        {
            selectedIndex = value;
        }

        /// <summary>
        /// Rebinds both ibloqu and handler together, which ykdiqe needs because it dereferences
        /// ibloqu; the owner passed in must not be null.
        /// </summary>
        public override void ykdiqh(iodgje owner)
        {
            ibloqu = owner;
            handler = owner.lbgelh();
        }

        public void bwiijh(int value)
        {
            value12 = value;
        }

        public void bwiiji(int value)
        {
            value13 = value;
        }

        public void bwiijj(int value)
        {
            value14 = value;
        }

        /// <summary>
        /// Resets the state kept per input: buffer becomes empty, selectedIndex becomes -1, and the
        /// listed integer fields get iodiil.agynah(1); label, name and handler are kept.
        /// </summary>
        public override void ykdiqi()
        {
            buffer = string.Empty;
            value12 = iodiil.agynah(1);
            value07 = iodiil.agynah(1);
            value08 = iodiil.agynah(1);
            value06 = iodiil.agynah(1);
            value09 = iodiil.agynah(1);
            value13 = iodiil.agynah(1);
            value10 = iodiil.agynah(1);
            value02 = iodiil.agynah(1);
            value03 = iodiil.agynah(1);
            selectedIndex = -1;
            value05 = iodiil.agynah(1);
            value01 = iodiil.agynah(1);
            value11 = iodiil.agynah(1);
            value04 = iodiil.agynah(1);
        }

        public void bwiijk(string value)
        {
            name = value;
        }
    }
}
