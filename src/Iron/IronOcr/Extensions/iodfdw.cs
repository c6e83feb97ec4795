/*
 * Builds a fixed set of shared iodewc values once, in a static constructor, and exposes them as
 * read-only static fields. Root is made directly from a string. The Primary group comes from
 * calling Root.bqvwof and then Primary.bqvwof once per child. The BranchA and BranchB groups go
 * through Append instead, which makes each value from its parent's ToString text followed by a
 * suffix string. Each child is made from a parent built earlier in the same constructor, so the
 * order of the assignments matters.
 */
namespace IronOcr.Extensions
{
    /// <summary>
    /// Holds only static members, and its sole instance constructor is private, so callers use the
    /// fields and never create an object.
    /// </summary>
    internal sealed class iodfdw
    {
        /// <summary>
        /// The starting value for all three groups below: Primary is derived from it through
        /// bqvwof, and BranchA and BranchB through Append.
        /// </summary>
        public static readonly iodewc Root;
        /// <summary>
        /// Parent of PrimaryChild01 through PrimaryChild20, each of which comes from one
        /// Primary.bqvwof call with its own agynar result.
        /// </summary>
        public static readonly iodewc Primary;
        public static readonly iodewc PrimaryChild01;
        public static readonly iodewc PrimaryChild02;
        public static readonly iodewc PrimaryChild03;
        public static readonly iodewc PrimaryChild04;
        public static readonly iodewc PrimaryChild05;
        public static readonly iodewc PrimaryChild06;
        public static readonly iodewc PrimaryChild07;
        public static readonly iodewc PrimaryChild08;
        public static readonly iodewc PrimaryChild09;
        public static readonly iodewc PrimaryChild10;
        public static readonly iodewc PrimaryChild11;
        public static readonly iodewc PrimaryChild12;
        public static readonly iodewc PrimaryChild13;
        public static readonly iodewc PrimaryChild14;
        public static readonly iodewc PrimaryChild15;
        public static readonly iodewc PrimaryChild16;
        public static readonly iodewc PrimaryChild17;
        public static readonly iodewc PrimaryChild18;
        public static readonly iodewc PrimaryChild19;
        public static readonly iodewc PrimaryChild20;
        /// <summary>
        /// Parent of BranchA01 through BranchA21. Its text is Root's ToString followed by one
        /// agynar result, and each child then adds one more suffix.
        /// </summary>
        public static readonly iodewc BranchA;
        public static readonly iodewc BranchA01;
        public static readonly iodewc BranchA02;
        public static readonly iodewc BranchA03;
        public static readonly iodewc BranchA04;
        public static readonly iodewc BranchA05;
        public static readonly iodewc BranchA06;
        public static readonly iodewc BranchA07;
        public static readonly iodewc BranchA08;
        public static readonly iodewc BranchA09;
        public static readonly iodewc BranchA10;
        public static readonly iodewc BranchA11;
        public static readonly iodewc BranchA12;
        public static readonly iodewc BranchA13;
        public static readonly iodewc BranchA14;
        public static readonly iodewc BranchA15;
        public static readonly iodewc BranchA16;
        public static readonly iodewc BranchA17;
        public static readonly iodewc BranchA18;
        public static readonly iodewc BranchA19;
        public static readonly iodewc BranchA20;
        public static readonly iodewc BranchA21;
        /// <summary>
        /// Parent of BranchB01 through BranchB16. It is built from Root the same way as BranchA but
        /// with a different agynar argument. Its first seven children use the same agynar arguments
        /// as BranchA01 through BranchA07.
        /// </summary>
        public static readonly iodewc BranchB;
        public static readonly iodewc BranchB01;
        public static readonly iodewc BranchB02;
        public static readonly iodewc BranchB03;
        public static readonly iodewc BranchB04;
        public static readonly iodewc BranchB05;
        public static readonly iodewc BranchB06;
        public static readonly iodewc BranchB07;
        public static readonly iodewc BranchB08;
        public static readonly iodewc BranchB09;
        public static readonly iodewc BranchB10;
        public static readonly iodewc BranchB11;
        public static readonly iodewc BranchB12;
        public static readonly iodewc BranchB13;
        public static readonly iodewc BranchB14;
        public static readonly iodewc BranchB15;
        public static readonly iodewc BranchB16;

        /// <summary>
        /// Private, so no instance can be created.
        /// </summary>
        private iodfdw()
        {
        }

        /// <summary>
        /// Runs once, before the first use of any field. Each assignment reads only fields set on
        /// earlier lines.
        /// </summary>
        static iodfdw()
        {
            Root = new iodewc(iodiio.agynar("", 58557));
            // Primary must be set before the twenty child assignments below, because each of them
            // calls Primary.bqvwof.
            Primary = Root.bqvwof(iodiio.agynar("", 59701));

            // Each child calls bqvwof on the same Primary object, so the children are independent
            // of one another and can be reordered among themselves.
            PrimaryChild01 = Primary.bqvwof(iodiio.agynar("", 60301));
            PrimaryChild02 = Primary.bqvwof(iodiio.agynar("", 59701));
            PrimaryChild03 = Primary.bqvwof(iodiio.agynar("", 61552));
            PrimaryChild04 = Primary.bqvwof(iodiio.agynar("", 62024));
            PrimaryChild05 = Primary.bqvwof(iodiio.agynar("", 61581));
            PrimaryChild06 = Primary.bqvwof(iodiio.agynar("", 60214));
            PrimaryChild07 = Primary.bqvwof(iodiio.agynar("", 63180));
            PrimaryChild08 = Primary.bqvwof(iodiio.agynar("", 61844));
            PrimaryChild09 = Primary.bqvwof(iodiio.agynar("", 59302));
            PrimaryChild10 = Primary.bqvwof(iodiio.agynar("", 60874));
            PrimaryChild11 = Primary.bqvwof(iodiio.agynar("", 61690));
            PrimaryChild12 = Primary.bqvwof(iodiio.agynar("", 57810));
            PrimaryChild13 = Primary.bqvwof(iodiio.agynar("", 57989));
            PrimaryChild14 = Primary.bqvwof(iodiio.agynar("", 61574));
            PrimaryChild15 = Primary.bqvwof(iodiio.agynar("", 57568));
            PrimaryChild16 = Primary.bqvwof(iodiio.agynar("", 60755));
            PrimaryChild17 = Primary.bqvwof(iodiio.agynar("", 59325));
            PrimaryChild18 = Primary.bqvwof(iodiio.agynar("", 58215));
            PrimaryChild19 = Primary.bqvwof(iodiio.agynar("", 60045));
            PrimaryChild20 = Primary.bqvwof(iodiio.agynar("", 61898));

            // BranchA is assigned before its children. If this line moved below them, Append would
            // receive a null parent and give each child only its suffix.
            BranchA = Append(Root, iodiio.agynar("", 58787));
            BranchA01 = Append(BranchA, iodiio.agynar("", 58787));
            BranchA02 = Append(BranchA, iodiio.agynar("", 61056));
            BranchA03 = Append(BranchA, iodiio.agynar("", 60193));
            BranchA04 = Append(BranchA, iodiio.agynar("", 59355));
            BranchA05 = Append(BranchA, iodiio.agynar("", 59741));
            BranchA06 = Append(BranchA, iodiio.agynar("", 58690));
            BranchA07 = Append(BranchA, iodiio.agynar("", 63103));
            BranchA08 = Append(BranchA, iodiio.agynar("", 58647));
            BranchA09 = Append(BranchA, iodiio.agynar("", 62796));
            BranchA10 = Append(BranchA, iodiio.agynar("", 58787));
            BranchA11 = Append(BranchA, iodiio.agynar("", 59569));
            BranchA12 = Append(BranchA, iodiio.agynar("", 59490));
            BranchA13 = Append(BranchA, iodiio.agynar("", 62062));
            BranchA14 = Append(BranchA, iodiio.agynar("", 59333));
            BranchA15 = Append(BranchA, iodiio.agynar("", 62459));
            BranchA16 = Append(BranchA, iodiio.agynar("", 60725));
            BranchA17 = Append(BranchA, iodiio.agynar("", 63565));
            BranchA18 = Append(BranchA, iodiio.agynar("", 61164));
            BranchA19 = Append(BranchA, iodiio.agynar("", 58815));
            BranchA20 = Append(BranchA, iodiio.agynar("", 60954));
            BranchA21 = Append(BranchA, iodiio.agynar("", 58703));

            // BranchB is built from Root, not from BranchA, so its children do not include
            // BranchA's suffix.
            BranchB = Append(Root, iodiio.agynar("", 60193));
            BranchB01 = Append(BranchB, iodiio.agynar("", 58787));
            BranchB02 = Append(BranchB, iodiio.agynar("", 61056));
            BranchB03 = Append(BranchB, iodiio.agynar("", 60193));
            BranchB04 = Append(BranchB, iodiio.agynar("", 59355));
            BranchB05 = Append(BranchB, iodiio.agynar("", 59741));
            BranchB06 = Append(BranchB, iodiio.agynar("", 58690));
            BranchB07 = Append(BranchB, iodiio.agynar("", 63103));
            BranchB08 = Append(BranchB, iodiio.agynar("", 60804));
            BranchB09 = Append(BranchB, iodiio.agynar("", 61473));
            BranchB10 = Append(BranchB, iodiio.agynar("", 60666));
            BranchB11 = Append(BranchB, iodiio.agynar("", 60556));
            BranchB12 = Append(BranchB, iodiio.agynar("", 58268));
            BranchB13 = Append(BranchB, iodiio.agynar("", 62882));
            BranchB14 = Append(BranchB, iodiio.agynar("", 60806));
            BranchB15 = Append(BranchB, iodiio.agynar("", 60964));
            BranchB16 = Append(BranchB, iodiio.agynar("", 60506));
        }

        /// <summary>
        /// Makes a new iodewc whose string is the parent's ToString text with the suffix joined on
        /// the end. Example: a parent whose ToString returns "ab" and a suffix "c" give new
        /// iodewc("abc").
        /// </summary>
        private static iodewc Append(iodewc parent, string suffix)
        {
            // A null parent gives a null prefix. In C#, string concatenation treats null as empty,
            // so the result is then just the suffix.
            string prefix = parent == null ? null : parent.ToString();
            // Always creates a new object and never changes parent, so several children can share
            // one parent without affecting each other.
            return new iodewc(prefix + suffix);
        }
    }
}
