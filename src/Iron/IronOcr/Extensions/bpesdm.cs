/*
 * Holds a set of nullable settings (four int values, two TimeSpan values and one string) behind
 * properties whose getters each first call yntfca with Name and a second string built the same way
 * as Name, then return the backing field. Setters store values with no check, and wodkat and
 * wodkaw have only getters. The static pltmav maps one integer to another through a switch whose
 * case offset and results are all computed from bpeusp.vskuhm values.
 */
using System;

namespace IronOcr.Extensions
{
    internal sealed class bpesdm : bpesdh
    {
		
		/// <summary>
		/// Backing field for wodkav; within this class only that setter assigns it, so it stays
		/// null until set.
		/// </summary>
		private string textValue;
		
        public override string Name
        {
            get
            {
                // Built again on each read by passing a bpeuss.vskuhw result and a bpeusp.vskuhm
                // value to bpespg.pyapmn; nothing is cached.
                return bpespg.pyapmn(bpeuss.vskuhw("", 59428), bpeusp.vskuhm(793));
            }
        }

        public System.Nullable<int> wodkaq
        {
            get
            {
		        // Runs before the field is returned, so every read goes through yntfca with this
		        // type's Name and a per-property string; if yntfca throws, the value is never
		        // returned.
		        this.yntfca(new object[] { this.Name, bpespg.pyapmn(bpeuss.vskuhw("", 62516), bpeusp.vskuhm(794)) });
                return this.firstCount;
            }
            set
            {
                this.firstCount = value;
            }
        }
		
		/// <summary>
		/// Nullable, so an unset value (null) stays distinct from zero.
		/// </summary>
		private System.Nullable<int> firstCount;
		
        public System.Nullable<int> wodkar
        {
            get
            {
		        this.yntfca(new object[] { this.Name, bpespg.pyapmn(bpeuss.vskuhw("", 59840), bpeusp.vskuhm(795)) });
                return this.secondCount;
            }
            set
            {
                this.secondCount = value;
            }
        }
		
		private System.Nullable<int> secondCount;
		
        public System.Nullable<int> wodkas
        {
            get
            {
		        this.yntfca(new object[] { this.Name, bpespg.pyapmn(bpeuss.vskuhw("", 61753), bpeusp.vskuhm(796)) });
                return this.thirdCount;
            }
            set
            {
                this.thirdCount = value;
            }
        }
		
		private System.Nullable<int> thirdCount;
		
        public System.Nullable<int> wodkat
        {
            get
            {
		        this.yntfca(new object[] { this.Name, bpespg.pyapmn(bpeuss.vskuhw("", 60447), bpeusp.vskuhm(797)) });
                return this.fourthCount;
            }
        }
		
		private System.Nullable<int> fourthCount;
		
        public System.Nullable<System.TimeSpan> wodkau
        {
            get
            {
		        this.yntfca(new object[] { this.Name, bpespg.pyapmn(bpeuss.vskuhw("", 57613), bpeusp.vskuhm(798)) });
                return this.firstTimeout;
            }
            set
            {
                this.firstTimeout = value;
            }
        }
		
		private System.Nullable<System.TimeSpan> firstTimeout;
		
        public string wodkav
        {
            get
            {
		        this.yntfca(new object[] { this.Name, bpespg.pyapmn(bpeuss.vskuhw("", 58166), bpeusp.vskuhm(799)) });
                return this.textValue;
            }
            set
            {
                this.textValue = value;
            }
        }
		

        public System.Nullable<System.TimeSpan> wodkaw
        {
            get
            {
		        this.yntfca(new object[] { this.Name, bpespg.pyapmn(bpeuss.vskuhw("", 63038), bpeusp.vskuhm(800)) });
                return this.secondTimeout;
            }
        }
		
		private System.Nullable<System.TimeSpan> secondTimeout;
		
        /// <summary>
        /// The switch value is zu - -(a ^ b), which equals zu + (a ^ b), where a and b are
        /// vskuhm(802) and vskuhm(803); if that sum is k, an input of 3 - k selects case 3. Only
        /// cases 0, 1, 3 to 7, 12, 14, 16 and 17 are listed, and every other input falls to
        /// default.
        /// </summary>
        internal static int pltmav(int zu)
        {
            switch (zu - -(bpeusp.vskuhm(802) ^ bpeusp.vskuhm(803)))
            {
                case 3:
                {
                    // The parenthesised XOR is evaluated first, then shifted left and then right;
                    // >> on int is arithmetic, so a negative value keeps its sign.
                    return (~bpeusp.vskuhm(804) ^ bpeusp.vskuhm(805)) << bpeusp.vskuhm(0) >> bpeusp.vskuhm(18);
                }
                
                case 6:
                {
                    // With no inner parentheses, + binds tighter than ^, so this is ~((a + b) ^
                    // c).
                    return ~(bpeusp.vskuhm(806) + bpeusp.vskuhm(807) ^ bpeusp.vskuhm(808));
                }
                
                case 5:
                {
                    return -~bpeusp.vskuhm(3);
                }
                
                case 4:
                {
                    // Unary minus binds tighter than >>, so the shift applies to the whole negated
                    // XOR, not just to its last operand.
                    return -(-bpeusp.vskuhm(809) ^ bpeusp.vskuhm(809)) >> bpeusp.vskuhm(4);
                }
                
                case 0:
                {
                    return ~(-bpeusp.vskuhm(810) + bpeusp.vskuhm(811));
                }
                
                case 1:
                {
                    return ~bpeusp.vskuhm(812) >> bpeusp.vskuhm(6);
                }
                
                case 7:
                {
                    return ~-(bpeusp.vskuhm(813) - bpeusp.vskuhm(814));
                }
                
                case 14:
                {
                    return -~(bpeusp.vskuhm(815) + bpeusp.vskuhm(816));
                }
                
                case 16:
                {
                    return -(bpeusp.vskuhm(817) + bpeusp.vskuhm(818) + bpeusp.vskuhm(819));
                }
                
                case 17:
                {
                    return -~bpeusp.vskuhm(113);
                }
                
                case 12:
                {
                    // Here the shift sits inside the negation: + binds tighter than >>, so the
                    // result is -((a + b) >> c).
                    return -(bpeusp.vskuhm(820) + bpeusp.vskuhm(821) >> bpeusp.vskuhm(6));
                }
                
                default:
                {
                    return ~(~bpeusp.vskuhm(822) - bpeusp.vskuhm(823));
                }
            }
        }
    }
}
