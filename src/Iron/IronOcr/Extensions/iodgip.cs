/*
 * Holds two groups of integer constants, a set of static byte tables, and per-instance readonly
 * values that protected getters return unchanged. A private selector maps the instance's
 * variantIndex to one of the byte tables. Any index outside 0 through 24 falls back to a default
 * table. The scaled and entry-type values are taken from iodiil.agynah once per instance, so their
 * getters return the same number for the life of the object.
 */
namespace IronOcr.Extensions
{
    /// <summary>
    /// Being sealed, no type can derive from it, so its protected members are reachable only from
    /// inside this class.
    /// </summary>
    internal sealed class iodgip : iodgid
    {
        /// <summary>
        /// These protected internal constants are visible to any code in the assembly. The values 1
        /// and 2 each appear here twice under different names.
        /// </summary>
        protected internal const int irxjql = 8;

        protected internal const int irxjqm = 15;

        protected internal const int irxjqn = 2;

        protected internal const int irxjqo = 32;

        protected internal const int irxjqp = 1;

        protected internal const int irxjqq = 0;

        protected internal const int irxjqr = 4;

        protected internal const int irxjqs = 1;

        protected internal const int irxjqt = 2;

        protected internal const int irxjqu = 16;

        /// <summary>
        /// The public constants from here through irxjrt take each value from 0 to 24 exactly once,
        /// which matches the case labels of GetVariantBytes one to one.
        /// </summary>
        public const int irxjqv = 5;

        public const int irxjqw = 8;

        public const int irxjqx = 9;

        public const int irxjqy = 4;

        public const int irxjqz = 7;

        public const int irxjra = 2;

        public const int irxjrb = 21;

        public const int irxjrc = 23;

        public const int irxjrd = 24;

        public const int irxjre = 6;

        public const int irxjrf = 0;

        public const int irxjrg = 3;

        public const int irxjrh = 1;

        public const int irxjri = 22;

        public const int irxjrj = 11;

        public const int irxjrk = 17;

        public const int irxjrl = 14;

        public const int irxjrm = 12;

        public const int irxjrn = 18;

        public const int irxjro = 15;

        public const int irxjrp = 13;

        public const int irxjrq = 19;

        public const int irxjrr = 16;

        public const int irxjrs = 10;

        public const int irxjrt = 20;

        /// <summary>
        /// Static readonly fixes which array each field refers to, but element contents stay
        /// writable, and GetVariantBytes hands these same arrays out by reference to every
        /// instance.
        /// </summary>
        protected internal static readonly byte[] irxjru;

        protected internal static readonly byte[] irxjrv;

        protected internal static readonly byte[] irxjrw;

        protected internal static readonly byte[] irxjrx;

        protected internal static readonly byte[] irxjry;

        protected internal static readonly byte[] irxjrz;

        protected internal static readonly byte[] irxjsa;

        protected internal static readonly byte[] irxjsb;

        protected internal static readonly byte[] irxjsc;

        protected internal static readonly byte[] irxjsd;

        protected internal static readonly byte[] irxjse;

        protected internal static readonly byte[] irxjsf;

        protected internal static readonly byte[] irxjsg;

        protected internal static readonly byte[] irxjsh;

        protected internal static readonly byte[] irxjsi;

        protected internal static readonly byte[] irxjsj;

        protected internal static readonly byte[] irxjsk;

        protected internal static readonly byte[] irxjsl;

        protected internal static readonly byte[] irxjsm;

        protected internal static readonly byte[] irxjsn;

        protected internal static readonly byte[] irxjso;

        protected internal static readonly byte[] irxjsp;

        protected internal static readonly byte[] irxjsq;

        protected internal static readonly byte[] irxjsr;

        protected internal static readonly byte[] irxjss;

        protected internal static readonly byte[] irxjst;

        protected internal static readonly byte[] irxjsu;

        protected internal static readonly byte[] irxjsv;

        protected internal static readonly byte[] irxjsw;

        protected internal static readonly byte[] irxjsx;

        protected internal static readonly byte[] irxjsy;

        protected internal static readonly byte[] irxjsz;

        protected internal static readonly byte[] irxjta;

        protected internal static readonly byte[] irxjtb;

        protected internal static readonly byte[] irxjtc;

        protected internal static readonly byte[] irxjtd;

        /// <summary>
        /// Being readonly, these fields cannot be reassigned once construction ends, and the
        /// getters below return them as stored.
        /// </summary>
        private readonly iodgiu descriptor;

        private readonly int subtype;

        private readonly int variantIndex;

        /// <summary>
        /// Field initializers run before any constructor body, so these two values come from
        /// iodiil.agynah with arguments 3 and 0, computed afresh for each instance.
        /// </summary>
        private readonly int scaledValue = iodiil.agynah(3);

        private readonly int entryType = iodiil.agynah(0);

        /// <summary>
        /// Index 0 yields a newly allocated array sized by iodiil.agynah(1), and indexes 1 to 24
        /// return shared static tables. Any other index, including negatives and values of 25 or
        /// more, returns irxjsg, the same table as index 1. For example, variantIndex 7 returns
        /// irxjrz and variantIndex -3 returns irxjsg.
        /// </summary>
        private byte[] GetVariantBytes()
        {
            switch (variantIndex)
            {
                // This is the only case that allocates, so a caller may write into this array
                // without affecting the result of any other call.
                case 0:
                    return new byte[iodiil.agynah(1)];
                case 1:
                    return irxjsg;
                case 2:
                    return irxjsa;
                case 3:
                    return irxjsf;
                case 4:
                    return irxjry;
                case 5:
                    return irxjrv;
                case 6:
                    return irxjse;
                case 7:
                    return irxjrz;
                case 8:
                    return irxjrw;
                case 9:
                    return irxjrx;
                case 10:
                    return irxjsr;
                case 11:
                    return irxjsi;
                case 12:
                    return irxjsl;
                case 13:
                    return irxjso;
                case 14:
                    return irxjsk;
                case 15:
                    return irxjsn;
                case 16:
                    return irxjsq;
                case 17:
                    return irxjsj;
                case 18:
                    return irxjsm;
                case 19:
                    return irxjsp;
                case 20:
                    return irxjss;
                case 21:
                    return irxjsb;
                case 22:
                    return irxjsh;
                case 23:
                    return irxjsc;
                case 24:
                    return irxjsd;
                // This shares its target with case 1, so an out-of-range index cannot be told
                // apart from 1 by the returned array alone.
                default:
                    return irxjsg;
            }
        }

        /// <summary>
        /// This returns the stored reference itself, and because the field is readonly, repeated
        /// calls give the same object.
        /// </summary>
        protected iodgiu GetDescriptor()
        {
            return descriptor;
        }

        protected int GetSubtype()
        {
            return subtype;
        }

        protected int GetVariantIndex()
        {
            return variantIndex;
        }

        /// <summary>
        /// This returns the value set by the field initializer, iodiil.agynah(0), unless a
        /// constructor assigned it later.
        /// </summary>
        protected int GetEntryType()
        {
            return entryType;
        }

        /// <summary>
        /// This returns the value from iodiil.agynah(3), obtained once when the instance was
        /// created rather than on each call.
        /// </summary>
        protected int GetScaledValue()
        {
            return scaledValue;
        }
    }
}
