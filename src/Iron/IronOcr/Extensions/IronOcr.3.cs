/*
 * Implements three file-selection criteria that test a file path or an iodfnp entry, plus a
 * sequence type holding an identifier, content and two optional elements tagged 0 and 1.
 * TaggedContentSequence parses these from an iodeum (through GetInstance) and rebuilds them in the
 * same order in yyvtja. SizeCriterion, TimeCriterion and NameCriterion each override both yaosfp
 * overloads. Each criterion pulls one value from a disk path or from an entry and then compares or
 * matches it. NameCriterion must have MatchingFileSpec set before matching, because the setter
 * builds the regex that matching reads.
 */
using System;
using System.IO;
using System.Text;


namespace IronOcr.Extensions
{
    internal sealed class TaggedContentSequence : iodeud
    {
        private readonly iodeyn identifier;
        private readonly iodeyt content;
        private iodfak firstOptional;
        private iodeyu secondOptional;

        public TaggedContentSequence(iodeyn xnp, iodeyt xnq)
            : this(xnp, xnq, null, null)
        {
        }

        public TaggedContentSequence(iodeyn xnr, iodeyt xns, iodfak xnt, iodeyu xnu)
        {
            identifier = xnr;
            content = xns;
            firstOptional = xnt;
            secondOptional = xnu;
        }

        /// <summary>
        /// Element 0 is read as the identifier and element 1 as the content. Every later element
        /// must be tagged: tag 0 fills firstOptional and tag 1 fills secondOptional, while any
        /// other tag throws. If a tag repeats, the later element overwrites the earlier one.
        /// </summary>
        private TaggedContentSequence(iodeum xnv)
        {
            this.identifier = iodeyn.tghnun(xnv[0]);
            this.content = iodeyt.jbnxvn(xnv[1]);
            for (int index = 2; index < xnv.xaqbph; ++index)
            {
                iodeur iodeurResult = iodeur.mkfgyv(xnv[index]);
                switch (iodeurResult.rsoqns)
                {
                    case 0:
                        this.firstOptional = iodfak.xndbpc(iodeurResult, false);
                        continue;
                    case 1:
                        this.secondOptional = iodeyu.xkfrbi(iodeurResult, false);
                        continue;
                    default:
                        throw new ArgumentException(iodiio.agynar("Bad tag in AlgorithmIdentifier", 62355));
                }
            }
        }

        /// <summary>
        /// An existing instance is returned unchanged and null gives null. Any other object is
        /// converted with iodeum.yctqyr and then parsed by the private constructor.
        /// </summary>
        public static TaggedContentSequence GetInstance(object xnw)
        {
            if (xnw is TaggedContentSequence)
                return (TaggedContentSequence) xnw;
            if (xnw != null)
                return new TaggedContentSequence(iodeum.yctqyr(xnw));
            return null;
        }

        public iodeyn Identifier
        {
            get
            {
                return this.identifier;
            }
        }

        public iodeyt Content
        {
            get
            {
                return this.content;
            }
        }

        public iodfak FirstOptional
        {
            get
            {
                return this.firstOptional;
            }
        }

        public iodeyu SecondOptional
        {
            get
            {
                return this.secondOptional;
            }
        }

        /// <summary>
        /// The identifier and content go in first, then the optional elements with tags 0 and 1.
        /// This matches the order the parsing constructor expects, so parsing the output gives the
        /// same fields.
        /// </summary>
        public override iodeui yyvtja()
        {
            iodeue iodeueResult = new iodeue(new iodeud[2]
            {
                this.identifier,
                this.content
            });
            iodeueResult.jsdnor(false, 0, this.firstOptional);
            iodeueResult.jsdnor(false, 1, this.secondOptional);
            return new iodewh(iodeueResult);
        }
    }

    internal sealed partial class SizeCriterion : iodfld
    {
        internal Ionic.ComparisonOperator Operator;
        internal long Size;

        public override string ToString()
        {
            // The text is the size keyword, the operator's text from iodfll.ejmrnf, and then the
            // size as a decimal number.
            return new StringBuilder().Append(iodiio.agynar("size ", 62009)).Append(iodfll.ejmrnf(this.Operator)).Append(iodiio.agynar(" ", 63673)).Append(this.Size.ToString()).ToString();
        }

        internal override bool yaosfp(string bjof)
        {
            // FileInfo.Length throws FileNotFoundException when the path does not exist, so a
            // missing file raises an exception instead of returning false.
            return this.hvtedi(new FileInfo(bjof).Length);
        }

        internal override bool yaosfp(iodfnp bjog)
        {
            // Entries are compared on their iusieu value instead of reading anything from disk.
            return this.hvtedi(bjog.iusieu);
        }
    }

    internal sealed partial class TimeCriterion : iodfld
    {
        internal Ionic.ComparisonOperator Operator;
        internal Ionic.WhichTime Which;
        internal DateTime Time;

        public override string ToString()
        {
            return new StringBuilder().Append(this.Which.ToString()).Append(iodiio.agynar(" ", 62532)).Append(iodfll.ejmrnf(this.Operator)).Append(iodiio.agynar(" ", 62532)).Append(this.Time.ToString(iodiio.agynar("yyyy-MM-dd-HH:mm:ss", 59651))).ToString();
        }

        internal override bool yaosfp(string bjoh)
        {
            // Which picks the timestamp: atime is last access, mtime is last write, and ctime is
            // creation.
            DateTime time;
            switch (this.Which)
            {
                case Ionic.WhichTime.atime:
                    time = File.GetLastAccessTime(bjoh);
                    break;
                case Ionic.WhichTime.mtime:
                    time = File.GetLastWriteTime(bjoh);
                    break;
                case Ionic.WhichTime.ctime:
                    time = File.GetCreationTime(bjoh);
                    break;
                default:
                    throw new ArgumentException(iodiio.agynar("Operator", 61751));
            }
            // File.Get*Time returns local time, which is converted to UTC before the comparison.
            // The entry overload passes its values through unconverted.
            return this.pgvcyl(time.ToUniversalTime());
        }

        internal override bool yaosfp(iodfnp bjoi)
        {
            DateTime uTime;
            switch (this.Which)
            {
                case Ionic.WhichTime.atime:
                    uTime = bjoi.iusieb;
                    break;
                case Ionic.WhichTime.mtime:
                    uTime = bjoi.iusiea;
                    break;
                case Ionic.WhichTime.ctime:
                    uTime = bjoi.iusiec;
                    break;
                default:
                    // Any Which value outside the three handled cases throws.
                    throw new ArgumentException(iodiio.agynar("?:?", 60642));
            }
            return this.pgvcyl(uTime);
        }
    }

    internal sealed class NameCriterion : iodfld
    {
        /// <summary>
        /// regex and matchingFileSpec stay null until MatchingFileSpec is set, so matching before
        /// that fails.
        /// </summary>
        private System.Text.RegularExpressions.Regex regex;
        private string regexString;
        internal Ionic.ComparisonOperator Operator;
        private string matchingFileSpec;

        internal string MatchingFileSpec
        {
            set
            {
                // When the value names an existing directory, it is placed between two directory
                // separators inside a pattern prefix. This lets it match that directory as a path
                // segment.
                if (Directory.Exists(value))
                {
                    this.matchingFileSpec = new StringBuilder().Append(iodiio.agynar("(?i)(?<=^|", 58295)).Append(Path.DirectorySeparatorChar.ToString()).Append(value).Append(Path.DirectorySeparatorChar.ToString()).Append(iodiio.agynar(")", 60275)).ToString();
                }
                else
                {
                    this.matchingFileSpec = value;
                }
                // The spec is escaped first so its other characters match literally, and then the
                // escaped wildcard sequences are replaced. The double-asterisk sequence is
                // replaced before the single asterisk so it is not split into two single-segment
                // wildcards. The whole pattern is anchored at both ends.
                this.regexString = new StringBuilder().Append(iodiio.agynar("^", 60389)).Append(System.Text.RegularExpressions.Regex.Escape(this.matchingFileSpec).Replace(iodiio.agynar("\\\\", 59586), iodiio.agynar("\\", 62306)).Replace(iodiio.agynar("\\*\\*", 57647), iodiio.agynar(".*", 62183)).Replace(iodiio.agynar("\\*", 63166), iodiio.agynar("[^\\\\/]*", 58487)).Replace(iodiio.agynar("\\?", 57699), iodiio.agynar("[^\\\\/]", 62670))).Append(iodiio.agynar("$", 63143)).ToString();
                this.regex = new System.Text.RegularExpressions.Regex(this.regexString, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            }
        }

        public override string ToString()
        {
            return new StringBuilder().Append(iodiio.agynar("name ", 60586)).Append(iodfll.ejmrnf(this.Operator)).Append(iodiio.agynar(" '", 60823)).Append(this.matchingFileSpec).Append(iodiio.agynar("'", 61352)).ToString();
        }

        internal override bool yaosfp(string bjoj)
        {
            return this.MatchesName(bjoj);
        }

        private bool MatchesName(string fullName)
        {
            // A spec containing a directory separator is matched against the full path. Otherwise
            // only the file name is matched, so with a spec of *.txt, the path dir/a.txt is tested
            // as a.txt.
            int num = this.matchingFileSpec.IndexOf(Path.DirectorySeparatorChar);
            string input = num != -1 ? fullName : Path.GetFileName(fullName);
            bool flag = this.regex.IsMatch(input);
            // Any operator other than EqualTo inverts the match result.
            if (this.Operator != Ionic.ComparisonOperator.EqualTo)
                flag = !flag;
            return flag;
        }

        internal override bool yaosfp(iodfnp bjok)
        {
            // The separator foreign to the platform is replaced with the platform's own before
            // matching. On Windows '/' becomes '\\', and elsewhere '\\' becomes '/', so entry
            // names match regexes built from platform paths.
            string str = bjok.iusiei.Replace(Path.DirectorySeparatorChar == '\\' ? '/' : '\\', Path.DirectorySeparatorChar);
            return this.MatchesName(str);
        }
    }
}
