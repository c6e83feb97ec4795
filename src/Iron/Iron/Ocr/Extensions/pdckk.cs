/*
 * Wraps native handles and marshals data for calls into the native library reached through
 * pdckki.itiyit. pdckkj and pdckkk hold native pointers through the pdckkb base, and each
 * overrides yojcgo to hand its pointer to a matching native function. pdckkl and pdckkm pin
 * managed arrays so that native code can read them, and they stay pinned until their release
 * method runs. pdckkq is a value-equality pair of strings read from a native struct, and its first
 * string can be parsed as a dotted version.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    internal partial class pdckkj : pdckkb
    {
        public pdckkj(IntPtr pointer, bool ownsHandle = true)
            : base(pointer, ownsHandle)
        {
        }
        public unsafe pdckkj(pdckju.ixqqff* pointer, bool ownsHandle = true)
            : base((IntPtr)pointer, ownsHandle)
        {
        }
        /// <summary>
        /// Converts the text to a native pointer with uqlgtd and passes true for ownsHandle, so
        /// this wrapper owns the result.
        /// </summary>
        public unsafe pdckkj(string text)
            : this(uqlgtd(text), true)
        {
        }

        /// <summary>
        /// Each lazy instance is created once, on first access, from a string taken from
        /// pdckmv.xuucvn.
        /// </summary>
        private static Lazy<pdckkj> lazyFirstValue = new Lazy<pdckkj>(() => new pdckkj(pdckmv.xuucvn(29098)));
        public static pdckkj mytxmu
        {
            get
            {
                // Returns a fresh wrapper from uqlgtc rather than the cached instance itself.
                return lazyFirstValue.Value.uqlgtc();
            }
        }
        private static Lazy<pdckkj> lazySecondValue = new Lazy<pdckkj>(() => new pdckkj(pdckmv.xuucvn(28992)));
        public static pdckkj mytxmv
        {
            get
            {
                return lazySecondValue.Value.uqlgtc();
            }
        }

        /// <summary>
        /// Wraps the same native pointer in a new object. Whether the copy owns the handle is taken
        /// from the pdckmw.xuucvq value tested here.
        /// </summary>
        public pdckkj uqlgtc()
        {
            cvjtar();
            return new pdckkj(dmncfu, pdckmw.xuucvq(0) != 0);
        }
        /// <summary>
        /// Gets a byte pointer for the handle from the native scaqhw function, then converts it to
        /// a managed string with pdcklj.eyollm.
        /// </summary>
        public  unsafe override string ToString()
        {
            cvjtar();

            byte* text = pdckki.itiyit.scaqhw((pdckju.ixqqff*) dmncfu);
            return pdcklj.eyollm((IntPtr)text);
        }
        /// <summary>
        /// Overrides the base hook by passing this wrapper's pointer to the native scaqhv function.
        /// </summary>
        protected unsafe override void yojcgo()
        {
            pdckki.itiyit.scaqhv((pdckju.ixqqff*) dmncfu);
        }

    }

    /// <summary>
    /// Wraps a native pointer and exposes two pdckks views, pdckkt and pdckku, which are both built
    /// over that same pointer.
    /// </summary>
    internal class pdckkk : pdckkb
    {
        private readonly pdckks firstCollection;
        private readonly pdckks secondCollection;
        public unsafe pdckkk(pdckju.ixqqfg* pointer, bool ownsHandle = true)
            : base((IntPtr)pointer, ownsHandle)
        {
            firstCollection = new pdckkt((pdckju.ixqqfg*) dmncfu);
            secondCollection = new pdckku((pdckju.ixqqfg*) dmncfu);
        }

        public pdckks hovrqc
        {
            get
            {
                return firstCollection;
            }
        }
        public pdckks hovrqd
        {
            get
            {
                return secondCollection;
            }
        }

        /// <summary>
        /// Pins the items as a pdckkl for the length of the native scaqip call. Its result goes to
        /// pdckkp.ncrolz together with null.
        /// </summary>
        public unsafe void usiota(pdckkr items)
        {
            cvjtar();
            pdckkl bytes = items.caibxr();
            try
            {
                pdckkp.ncrolz(pdckki.itiyit.scaqip((pdckju.ixqqfg*) dmncfu, bytes.dceuwu), null);
            }
            finally
            {
                // The finally block unpins the array even when scaqip or ncrolz throws, so a
                // failed call does not leave the array pinned.
                bytes.asclvr();
            }
        }
        protected unsafe override void yojcgo()
        {
            pdckki.itiyit.scaqhx((pdckju.ixqqfg*) dmncfu);
        }
    }

    /// <summary>
    /// A read-only, ref byte that is suitable for an FFI call.
    /// </summary>
    internal readonly ref struct pdckkl
    {
        private readonly GCHandle handle;

        /// <summary>
        /// A C-Compatible pointer to the read-only array
        /// </summary>
        public readonly pdckju.ixqqfj dceuwu;

        /// <summary>
        /// Pins items.vopvtw so the garbage collector cannot move it while native code holds its
        /// address. asclvr must be called once, after the native call, to release the pin.
        /// </summary>
        public unsafe pdckkl(pdckkr items)
        {
            dceuwu = default;

            //First pin the array
            handle = GCHandle.Alloc(items.vopvtw,
                GCHandleType.Pinned);

            // Stores items.vopvtv alongside the pointer in the native slice struct.
            dceuwu.cxjmsu = (pdckju.ixqqfa)items.vopvtv;
            //Then get the native pointer
            dceuwu.cxjmsv = (pdckju.ixqqfa*)handle.AddrOfPinnedObject();
        }

        public void asclvr()
        {
            handle.Free();
        }
    }

    /// <summary>
    /// Works like pdckkl, but it pins the vnmauw array and reads it through a long pointer.
    /// </summary>
    internal readonly ref struct pdckkm
    {
        private readonly GCHandle handle;
        public readonly pdckju.ixqqfs mmcqce;
        public unsafe pdckkm(pdckli items)
        {
            mmcqce = default;
            //First pin the array
            handle = GCHandle.Alloc(items.vnmauw,
                GCHandleType.Pinned);

            // Uses the array's own length as the element count sent to native code.
            mmcqce.mmbvpk = items.vnmauw.Length;
            //Then get the native pointer
            mmcqce.mmbvpl = (long*)handle.AddrOfPinnedObject();
        }

        public void uffdky()
        {
            handle.Free();
        }
    }

    /// <summary>
    /// Equality is value-based. Two instances are equal only when rcmubn and both strings match.
    /// </summary>
    internal class pdckkq : IEquatable<pdckkq>
    {
        private string firstValue;
        private string secondValue;
        public pdckkq(string first, string second)
        {
            firstValue = first;
            secondValue = second;
        }
        /// <summary>
        /// Derived types can override rcmubn, so a derived instance never equals a base instance
        /// that has the same strings.
        /// </summary>
        protected virtual Type rcmubn
        {
            get
            {
                return typeof(pdckkq);
            }
        }
        public string rcmubl
        {
            get
            {
                return firstValue;
            }
            set
            {
                firstValue = value;
            }
        }
        public string rcmubm
        {
            get
            {
                return secondValue;
            }
            set
            {
                secondValue = value;
            }
        }
        /// <summary>
        /// Copies both native string pointers into managed strings, so the result does not depend
        /// on the native struct afterwards.
        /// </summary>
        public unsafe static pdckkq owhgjk(in pdckju.ixqqew native)
        {
            string first = pdcklj.eyollm((IntPtr) native.qdcynf);
            string second = pdcklj.eyollm((IntPtr) native.qdcyng);
            return new pdckkq(first, second);
        }
        /// <summary>
        /// Packs the parsed version into a single int by weighting the major and minor fields and
        /// adding the build.
        /// </summary>
        internal int owhgjl()
        {
            Version version = owhgjm();
            int major = version.Major & pdckmw.xuucvq(49);
            int minor = version.Minor % pdckmw.xuucvq(37);
            int build = version.Build % pdckmw.xuucvq(37);
            return major * pdckmw.xuucvq(49) + minor * pdckmw.xuucvq(37) + build;
        }
        /// <summary>
        /// Splits rcmubl on dots. Too few parts, or any parse failure, prints a message and gives
        /// the same fallback Version.
        /// </summary>
        internal Version owhgjm()
        {
            try
            {
                string[] parts = rcmubl.Split('.', StringSplitOptions.None);
                if (parts.Length < pdckmw.xuucvq(7))
                {
                    Console.WriteLine(pdckmv.xuucvn(102278) + rcmubl + pdckmv.xuucvn(102311));
                    return new Version(pdckmw.xuucvq(1204), pdckmw.xuucvq(1), pdckmw.xuucvq(0), pdckmw.xuucvq(0));
                }
                int major = Int32.Parse(parts[pdckmw.xuucvq(0)]);
                int minor = Int32.Parse(parts[pdckmw.xuucvq(1)]);
                // The build number is read only from the text before the first space, so a part
                // such as "7 extra" gives 7.
                int build = Int32.Parse(parts[pdckmw.xuucvq(4)].Split(' ', StringSplitOptions.None)[pdckmw.xuucvq(0)]);
                return new Version(major, minor, build, pdckmw.xuucvq(0));
            }
            catch (Exception)
            {
                Console.WriteLine("");
                return new Version(pdckmw.xuucvq(1204), pdckmw.xuucvq(1), pdckmw.xuucvq(0), pdckmw.xuucvq(0));
            }
        }
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append(pdckmv.xuucvn(102233));
            stringBuilder.Append(pdckmv.xuucvn(102221));
            if (owhgjo(stringBuilder))
            {
                stringBuilder.Append((char)pdckmw.xuucvq(41));
            }
            stringBuilder.Append((char)pdckmw.xuucvq(66));
            return stringBuilder.ToString();
        }
        /// <summary>
        /// EnsureSufficientExecutionStack throws InsufficientExecutionStackException when the stack
        /// is nearly used up. The true result tells ToString to add its separator.
        /// </summary>
        protected virtual bool owhgjo(StringBuilder builder)
        {
            RuntimeHelpers.EnsureSufficientExecutionStack();
            builder.Append(pdckmv.xuucvn(102257));
            builder.Append(rcmubl);
            builder.Append(pdckmv.xuucvn(102169));
            builder.Append(rcmubm);
            return pdckmw.xuucvq(1) != 0;
        }
        public static bool operator !=(pdckkq left, pdckkq right)
        {
            return (left == right ? 1 : 0) == pdckmw.xuucvq(0);
        }
        /// <summary>
        /// Two references to the same object, or two nulls, are equal. A null left side with a
        /// non-null right side is unequal. Otherwise the work goes to Equals.
        /// </summary>
        public static bool operator ==(pdckkq left, pdckkq right)
        {
            if ((object)left != (object)right)
            {
                if ((object)left != null)
                {
                    return left.Equals(right);
                }
                return pdckmw.xuucvq(0) != 0;
            }
            return pdckmw.xuucvq(1) != 0;
        }
        public override int GetHashCode()
        {
            // Mixes rcmubn into the hash, so a derived type with the same strings usually hashes
            // differently. That agrees with Equals.
            return (EqualityComparer<Type>.Default.GetHashCode(rcmubn) * pdckmw.xuucvq(3)
                + EqualityComparer<string>.Default.GetHashCode(firstValue)) * pdckmw.xuucvq(3)
                + EqualityComparer<string>.Default.GetHashCode(secondValue);
        }
        public override bool Equals(object obj)
        {
            return Equals(obj as pdckkq);
        }
        public virtual bool Equals(pdckkq other)
        {
            if ((object)this != (object)other)
            {
                if ((object)other != null && rcmubn == other.rcmubn
                    && EqualityComparer<string>.Default.Equals(firstValue, other.firstValue))
                {
                    return EqualityComparer<string>.Default.Equals(secondValue, other.secondValue);
                }
                return pdckmw.xuucvq(0) != 0;
            }
            return pdckmw.xuucvq(1) != 0;
        }
        /// <summary>
        /// Copies through the protected constructor, and derived types can override this to copy
        /// their own fields.
        /// </summary>
        public virtual pdckkq owhgjp()
        {
            return new pdckkq(this);
        }
        protected pdckkq(pdckkq original)
        {
            firstValue = original.firstValue;
            secondValue = original.secondValue;
        }
        /// <summary>
        /// Returns both strings through out parameters, in the same order as the constructor
        /// arguments.
        /// </summary>
        public void owhgjn(out string first, out string second)
        {
            first = rcmubl;
            second = rcmubm;
        }
    }
}
