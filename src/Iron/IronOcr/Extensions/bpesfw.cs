/*
 * A class-only attribute that refers to a type either as a Type or as a type-name string, and
 * compares instances by the type they resolve to. mbrmhd performs that resolution, while mbrmhe
 * and mbrmhf return the raw stored values. bqbijd is a static helper that uses no attribute state.
 */
using System;

namespace IronOcr.Extensions
{
    [AttributeUsage(AttributeTargets.Class)]
    internal sealed class bpesfw : Attribute
    {
        /// <summary>
        /// The constructors set at most one of valueType and valueTypeName, and the parameterless
        /// constructor leaves both null.
        /// </summary>
        private Type valueType;
        private string valueTypeName;

        public Type mbrmhd
        {
            get
            {
                // A stored Type takes priority. Otherwise the name is resolved with Type.GetType
                // on every read, with no caching, which gives null when the type cannot be found.
                return (valueType != null || valueTypeName == null) ? valueType : Type.GetType(valueTypeName);
            }
        }

        public Type mbrmhe
        {
            get
            {
                return valueType;
            }
        }

        public string mbrmhf
        {
            get
            {
                return valueTypeName;
            }
        }

        public bpesfw()
        {
        }

        public bpesfw(Type valueType)
        {
            this.valueType = valueType;
        }

        public bpesfw(string valueType)
        {
            valueTypeName = valueType;
        }

        public override bool Equals(object obj)
        {
            var other = obj as bpesfw;
            if (other == null)
            {
                return false;
            }

            // Comparison uses resolved types. An instance built from a Type therefore equals one
            // built from a name that resolves to it, and two empty instances are equal because
            // both sides are null.
            var type = other.mbrmhd;
            if (type == mbrmhd)
            {
                return true;
            }

            // Reached only when the two resolved types differ by reference. A null here means the
            // other instance resolved to nothing while this one did not.
            if (type == null)
            {
                return false;
            }

            return type.Equals(mbrmhd);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Maps r through a switch whose case labels are matched against r shifted by an offset
        /// computed from bpeusp values. Each case computes its own result, and any unmatched r
        /// falls through to default.
        /// </summary>
        internal static int bqbijd(int r)
        {
            
                var num = r;
                int result;
                switch (num - -(bpeusp.vskuhm(1202) - bpeusp.vskuhm(1203)))
                {
                    case 8:
                        result = ~(bpeusp.vskuhm(24) >> bpeusp.vskuhm(0));
                        break;
                    case 2:
                        result = (bpeusp.vskuhm(1204) ^ bpeusp.vskuhm(1205)) >> bpeusp.vskuhm(18);
                        break;
                    case 0:
                        result = -~(bpeusp.vskuhm(1206) >> bpeusp.vskuhm(4)) >> bpeusp.vskuhm(6);
                        break;
                    case 6:
                        result = (bpeusp.vskuhm(1207) ^ bpeusp.vskuhm(1208)) << bpeusp.vskuhm(5) >> bpeusp.vskuhm(6);
                        break;
                    case 7:
                        result = -bpeusp.vskuhm(19) >> bpeusp.vskuhm(0);
                        break;
                    case 5:
                        result = ~bpeusp.vskuhm(1209) - bpeusp.vskuhm(1210);
                        break;
                    case 4:
                        result = bpeusp.vskuhm(1211) + bpeusp.vskuhm(1212) >> bpeusp.vskuhm(3);
                        break;
                    case 9:
                        result = -bpeusp.vskuhm(1213) + bpeusp.vskuhm(1214) - bpeusp.vskuhm(1215) ^ bpeusp.vskuhm(1216);
                        break;
                    default:
                        result = ~bpeusp.vskuhm(1217) + bpeusp.vskuhm(1217);
                        break;
                }

                return result;
            
        }
    }
}
