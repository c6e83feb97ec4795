/*
 * Four small sealed classes each keep one ioddjw operand and, in xuhgec, hand it to a different
 * method of the ioddkc target they are given, returning that call's result. ioddko instead keeps
 * its own array copied from a range of a source array, reports that array's length through yuudux,
 * and serves elements by position through ysgouj, while ysgoui always throws.
 */
using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Security;
using System.Security.Cryptography;
using Microsoft.CSharp;
using System.Management;
using System.Xml.Linq;
using System.Xml.Serialization;
using IronOcr;
using IronOcr.Extensions;

namespace IronOcr.Extensions
{
    internal sealed class ioddkk : ioddki
    {
        protected readonly ioddjw operand;

        public ioddkk(ioddjw operand)
            : base()
        {
            this.operand = operand;
        }

        /// <summary>
        /// Passes the stored operand to target.jyfcmn and returns its result as is; a null target
        /// throws NullReferenceException.
        /// </summary>
        public ioddkc xuhgec(ioddkc target)
        {
            return target.jyfcmn(this.operand);
        }
    }

    internal sealed class ioddkl : ioddki
    {
        protected readonly ioddjw operand;

        public ioddkl(ioddjw operand)
            : base()
        {
            this.operand = operand;
        }

        public ioddkc xuhgec(ioddkc target)
        {
            return target.jyfcmm(this.operand);
        }
    }

    internal sealed class ioddkm : ioddki
    {
        protected readonly ioddjw operand;

        public ioddkm(ioddjw operand)
            : base()
        {
            this.operand = operand;
        }

        public ioddkc xuhgec(ioddkc target)
        {
            return target.jyfcmp(this.operand);
        }
    }

    internal sealed class ioddkn : ioddki
    {
        protected readonly ioddjw operand;

        public ioddkn(ioddjw operand)
            : base()
        {
            this.operand = operand;
        }

        public ioddkc xuhgec(ioddkc target)
        {
            return target.jyfcmo(this.operand);
        }
    }

    internal sealed class ioddko : ioddjp
    {
        private readonly ioddkc[] items;

        /// <summary>
        /// Allocates count slots and fills them from source starting at offset, with the loop's
        /// start and step taken from iodiil.agynah; a negative count throws OverflowException.
        /// </summary>
        private static ioddkc[] CopyRange(ioddkc[] source, int offset, int count)
        {
            ioddkc[] result = new ioddkc[count];
            for (int i = iodiil.agynah(1); i < count; i += iodiil.agynah(0))
            {
                result[i] = source[offset + i];
            }
            return result;
        }

        public ioddko(ioddkc[] source, int offset, int count)
            : base()
        {
            // Construction copies the range into a new array, so later writes to the source
            // array's slots do not reach items.
            this.items = CopyRange(source, offset, count);
        }

        public override int yuudux
        {
            get
            {
                return this.items.Length;
            }
        }

        public override ioddkc ysgoui(int index)
        {
            // Every call fails with NotSupportedException, whatever the index.
            throw new System.NotSupportedException(iodiio.agynar("", 57772));
        }

        public override ioddkc ysgouj(int index)
        {
            // The index counts from the start of the copied range; outside zero to yuudux minus
            // one it throws IndexOutOfRangeException.
            return this.items[index];
        }
    }
}
