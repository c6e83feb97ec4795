/*
 * Holds a font description read from a binary record and turns it into a usable iodgmb font.
 * nbmhhi must run first: it fills the height, angle, weight, italic, underline, strikeout,
 * charset, pitch-and-family and a lowercased face name from the reader. nbmhhh then maps the
 * height through a caller's transform state. dfomkv resolves the description once and caches it in
 * the font field, first asking iodgfo for a registered font and otherwise picking a fallback entry
 * of standardFontNames from face-name substrings or from the pitch and family bits.
 */
using System;
using System.Globalization;
using System.Text;

namespace IronOcr.Extensions
{
    internal sealed class iodguf : iodgug
    {
        internal const int BoldWeightThreshold = 600;
        internal const int DefaultPitch = 0;
        internal const int ClippedOption = 4;
        internal const int OpaqueOption = 2;
        internal const int FamilyDecorative = 5;
        internal const int FamilyDontCare = 0;
        internal const int FamilyModern = 3;
        internal const int FamilyRoman = 1;
        internal const int FamilyScript = 4;
        internal const int FamilySwiss = 2;
        internal const int FixedPitch = 1;
        internal const int BoldMarker = 1;
        internal const int CourierMarker = 0;
        internal const int HelveticaMarker = 4;
        internal const int ItalicMarker = 2;
        internal const int SymbolMarker = 12;
        internal const int TimesMarker = 8;
        internal const int FaceNameSize = 32;
        internal const int VariablePitch = 2;

        /// <summary>
        /// Fallback name table filled by the static constructor; dfomkv indexes it as a group's
        /// base offset plus the italic and bold values, so those two fields act as offsets within a
        /// group of style variants.
        /// </summary>
        private static readonly string[] standardFontNames;

        private int bold;
        private int charset;
        /// <summary>
        /// Cache for dfomkv; once set, it is returned without another lookup.
        /// </summary>
        private iodgmb font;
        private int height;
        private int italic;
        private int pitchAndFamily;
        private bool underline;
        private bool strikeout;
        private float angle;
        private string faceName = iodiio.agynar("", 61874);

        public iodguf()
        {
            // Sets the inherited whvfin value for this kind of iodgug object.
            whvfin = iodiil.agynah(6);
        }

        public float nbmhhh(iodgui state)
        {
            // Maps both height and a second reference value through jalsom and takes the absolute
            // gap, so the sign of the transform does not matter, then scales by iodgfi.uxkild.
            return Math.Abs(state.jalsom(height) - state.jalsom(iodiil.agynah(1))) * iodgfi.uxkild;
        }

        public void nbmhhi(iodguc reader)
        {
            // Only the magnitude is kept, so a negative height gives the same size as a positive
            // one.
            height = Math.Abs(reader.jntxdv());
            // The result is discarded; the call sits between kept fields, so removing or
            // reordering these calls would shift every later read.
            reader.jntxdx(iodiil.agynah(11));
            // The raw value is rescaled by two iodiil factors and stored through the private
            // dfomku setter.
            dfomku = (float)(reader.jntxdv() / iodiil.agynak(83) * iodiil.agynak(19));
            reader.jntxdx(iodiil.agynah(11));
            // Weight at or above the threshold gives one value and lighter weights another; dfomkv
            // uses it both as a flag and as an index offset.
            bold = reader.jntxdv() >= iodiil.agynah(2478) ? iodiil.agynah(0) : iodiil.agynah(1);
            // Any nonzero italic byte counts as italic.
            italic = reader.jntxds() != 0 ? iodiil.agynah(11) : iodiil.agynah(1);
            underline = reader.jntxds() != iodiil.agynah(1);
            strikeout = reader.jntxds() != iodiil.agynah(1);
            charset = reader.jntxds();
            reader.jntxdx(iodiil.agynah(6));
            pitchAndFamily = reader.jntxds();
            // Collects name bytes until a zero byte ends the name or the buffer limit is reached;
            // count ends as the length passed to GetString and excludes the terminator.
            byte[] nameBytes = new byte[iodiil.agynah(44)];
            int count = iodiil.agynah(1);
            while (count < iodiil.agynah(44))
            {
                int value = reader.jntxds();
                if (value == 0)
                {
                    break;
                }
                nameBytes[count] = (byte)value;
                count += iodiil.agynah(0);
            }
            try
            {
                // If getting or using this encoding throws, the catch decodes the same bytes as
                // ASCII instead.
                faceName = iodgez.cnsqae.whwjtj(iodiil.agynah(2742)).GetString(nameBytes, iodiil.agynah(1), count);
            }
            catch
            {
                faceName = Encoding.ASCII.GetString(nameBytes, iodiil.agynah(1), count);
            }
            // Invariant lowercasing keeps the substring tests in dfomkv independent of the
            // record's letter case and the current culture.
            faceName = faceName.ToLower(CultureInfo.InvariantCulture);
        }

        public bool nbmhhj()
        {
            return underline;
        }

        public bool nbmhhk()
        {
            return strikeout;
        }

        public float dfomku
        {
            get
            {
                return angle;
            }
            private set
            {
                angle = value;
            }
        }

        public iodgmb dfomkv
        {
            get
            {
                if (font != null)
                {
                    return font;
                }
                // Italic and bold are merged into one style value for the registry lookup; the
                // null check below shows yyaqtq can come back empty.
                iodgfn registered = iodgfo.gaygci(faceName, iodiio.agynar("", 58755), iodiil.agynah(0) != 0, iodiil.agynaj(101), (italic != 0 ? iodiil.agynah(11) : iodiil.agynah(1)) | (bold != 0 ? iodiil.agynah(0) : iodiil.agynah(1)));
                font = registered.yyaqtq;
                if (font != null)
                {
                    return font;
                }
                // Comparison mode shared by every IndexOf test below.
                StringComparison comparison = (StringComparison)iodiil.agynah(4);
                string standardName;
                // Each branch matches a group of substrings and picks that group's base offset;
                // earlier branches win when a name contains substrings from several groups.
                if (faceName.IndexOf(iodiio.agynar("", 60013), comparison) != -1 || faceName.IndexOf(iodiio.agynar("", 58165), comparison) != -1 || faceName.IndexOf(iodiio.agynar("", 57782), comparison) != -1)
                {
                    standardName = standardFontNames[italic + bold];
                }
                else if (faceName.IndexOf(iodiio.agynar("", 62378), comparison) != -1 || faceName.IndexOf(iodiio.agynar("", 59632), comparison) != -1 || faceName.IndexOf(iodiio.agynar("", 57862), comparison) != -1)
                {
                    standardName = standardFontNames[iodiil.agynah(8) + italic + bold];
                }
                else if (faceName.IndexOf(iodiio.agynar("", 59414), comparison) != -1)
                {
                    // This group adds a fixed offset in place of bold, so the bold field does not
                    // change the chosen name.
                    standardName = standardFontNames[iodiil.agynah(8) + italic + iodiil.agynah(0)];
                }
                else if (faceName.IndexOf(iodiio.agynar("", 60657), comparison) != -1 || faceName.IndexOf(iodiio.agynar("", 59537), comparison) != -1 || faceName.IndexOf(iodiio.agynar("", 60160), comparison) != -1)
                {
                    standardName = standardFontNames[iodiil.agynah(9) + italic + bold];
                }
                else if (faceName.IndexOf(iodiio.agynar("", 59010), comparison) != -1)
                {
                    // This group maps to one table entry whatever the style.
                    standardName = standardFontNames[iodiil.agynah(122)];
                }
                else
                {
                    // With no name match, the choice falls to the pitch bits and to the family
                    // bits shifted out of pitchAndFamily.
                    int pitch = pitchAndFamily & iodiil.agynah(6);
                    int family = pitchAndFamily >> iodiil.agynah(8) & iodiil.agynah(18);
                    switch (family - iodiil.agynah(0))
                    {
                        case 0:
                            standardName = standardFontNames[iodiil.agynah(9) + italic + bold];
                            break;
                        case 1:
                        case 3:
                        case 4:
                            standardName = standardFontNames[iodiil.agynah(8) + italic + bold];
                            break;
                        case 2:
                            standardName = standardFontNames[italic + bold];
                            break;
                        // A family value outside the listed cases falls back on the pitch bits
                        // alone to choose between two groups.
                        default:
                            if (pitch == iodiil.agynah(0))
                            {
                                standardName = standardFontNames[italic + bold];
                            }
                            else
                            {
                                standardName = standardFontNames[iodiil.agynah(8) + italic + bold];
                            }
                            break;
                    }
                }
                // The fallback font is cached so later reads skip the whole lookup.
                font = iodgmb.cnvhbu(standardName, iodiio.agynar("", 58755), iodiil.agynah(1) != 0);
                return font;
            }
        }

        static iodguf()
        {
            // Every index dfomkv computes must stay below the length set here.
            string[] names = new string[iodiil.agynah(46)];
            names[iodiil.agynah(1)] = iodiio.agynar("", 60097);
            names[iodiil.agynah(0)] = iodiio.agynar("", 63116);
            names[iodiil.agynah(11)] = iodiio.agynar("", 61903);
            names[iodiil.agynah(6)] = iodiio.agynar("", 58845);
            names[iodiil.agynah(8)] = iodiio.agynar("", 57357);
            names[iodiil.agynah(4)] = iodiio.agynar("", 58181);
            names[iodiil.agynah(7)] = iodiio.agynar("", 58507);
            names[iodiil.agynah(18)] = iodiio.agynar("", 60027);
            names[iodiil.agynah(9)] = iodiio.agynar("", 63285);
            names[iodiil.agynah(21)] = iodiio.agynar("", 59092);
            names[iodiil.agynah(50)] = iodiio.agynar("", 60352);
            names[iodiil.agynah(2)] = iodiio.agynar("", 59538);
            names[iodiil.agynah(122)] = iodiio.agynar("", 58502);
            names[iodiil.agynah(108)] = iodiio.agynar("", 60075);
            standardFontNames = names;
        }
    }
}
