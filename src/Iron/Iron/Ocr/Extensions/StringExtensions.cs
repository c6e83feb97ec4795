/*
 * Runs a ulong through a chain of static methods in declaration order. Each method takes the value
 * modulo a constant and may flip bits with an XOR. It then either writes a formatted string to
 * result and returns, or passes the changed value to the next method. Every number and string
 * comes from vjruap.xybvfi or vjruao.xybvff, looked up by integer index, so the outcome depends
 * entirely on those tables. The text and context arguments are never read here; each method
 * forwards them unchanged, and the last one shown calls vjrtow.ewyyus.
 */
using System.Linq;

namespace  Iron.Ocr.Extensions {
    
    /// <summary>
    /// First stage of the chain; no other method here calls ypjdvy, so callers outside this group
    /// start the chain through it.
    /// </summary>
    internal  static class vjrtny
    {
        
        /// <summary>
        /// Returns the result of whichever stage first takes its formatting branch. result is
        /// always assigned, because each stage either writes it directly or passes its own out
        /// parameter on to the next stage.
        /// </summary>
        internal static bool ypjdvy(ulong value, string text, vjrthw context, out string result)
        {
            // Narrows value to the range from zero up to one less than the modulus. Later stages
            // see this reduced value, not the caller's. If the table yields zero here, the ulong
            // modulo throws DivideByZeroException.
            value %= (ulong)vjruap.xybvfi(745);
            // Only values below this threshold can end the chain in this stage; any larger value
            // goes straight to the forward call, reduced but not XOR-ed.
            if ((value < (ulong)vjruap.xybvfi(746)))
            {
                // A second modulo tests the low part of value; when the remainder is small, the
                // bits are flipped. The flipped value then feeds both the hash step and the next
                // stage.
                if ((value % (ulong)vjruap.xybvfi(747) < (ulong)vjruap.xybvfi(4)))
                {
                    value ^= (ulong)vjruap.xybvfi(748);
                }
                // On .NET Core and later, string.GetHashCode is randomized per process. The same
                // input value can therefore give a different hash, and a different branch below,
                // from one run to the next.
                int hash = (value % (ulong)vjruap.xybvfi(401)).ToString(vjruao.xybvff(45091)).GetHashCode();
                // Counts the characters of the hash's decimal text plus a fixed suffix. An int
                // prints as 1 to 11 characters; for example, -12345678 gives 9. The test therefore
                // depends on the hash's sign and digit count plus the suffix length.
                if ((string.Concat(hash.ToString(), vjruao.xybvff(45095)).ToArray().Count() < vjruap.xybvfi(6)))
                {
                    // Renders the current value, including any XOR from above, through a format
                    // string taken from the string table.
                    result = string.Format(vjruao.xybvff(45137), value);
                    result.Substring(vjruap.xybvfi(0), (result.Length - vjruap.xybvfi(1)));
                    // The success flag is the truth of xybvfi(0) != 0 rather than a literal, so it
                    // comes from the same table as every other constant here.
                    return (vjruap.xybvfi(0) != 0);
                }
            }
            // Hands the reduced, possibly XOR-ed value to the second stage, which repeats the same
            // steps with its own constants.
            return vjrtnz.qhohkx(value, text, context, out result);
        }
    }
    
    /// <summary>
    /// Second stage, reached only from ypjdvy. Its modulus is applied to a value that is already
    /// reduced, so it changes value only when it is smaller than that value.
    /// </summary>
    internal  static class vjrtnz
    {
        
        internal static bool qhohkx(ulong value, string text, vjrthw context, out string result)
        {
            // For example, a value of 90 stays 90 modulo 100, but becomes 26 modulo 64.
            value %= (ulong)vjruap.xybvfi(749);
            if ((value < (ulong)vjruap.xybvfi(750)))
            {
                if ((value % (ulong)vjruap.xybvfi(751) < (ulong)vjruap.xybvfi(14)))
                {
                    // The XOR can raise value above this stage's modulus, so the value handed on
                    // is not bounded by it.
                    value ^= (ulong)vjruap.xybvfi(752);
                }
                int hash = (value % (ulong)vjruap.xybvfi(753)).ToString(vjruao.xybvff(45175)).GetHashCode();
                if ((string.Concat(hash.ToString(), vjruao.xybvff(45163)).ToArray().Count() < vjruap.xybvfi(6)))
                {
                    result = string.Format(vjruao.xybvff(45156), value);
                    result.Substring(vjruap.xybvfi(0), (result.Length - vjruap.xybvfi(1)));
                    return (vjruap.xybvfi(0) != 0);
                }
            }
            // Forwards to fktdjc whether or not the XOR ran, as long as the formatting branch was
            // not taken.
            return vjrtoa.fktdjc(value, text, context, out result);
        }
    }
    
    /// <summary>
    /// Third stage, reached only from qhohkx; its constants come from indices 754 to 758.
    /// </summary>
    internal  static class vjrtoa
    {
        
        internal static bool fktdjc(ulong value, string text, vjrthw context, out string result)
        {
            value %= (ulong)vjruap.xybvfi(754);
            if ((value < (ulong)vjruap.xybvfi(755)))
            {
                // Uses table entry 35 as the cutoff for the remainder, so how often the XOR runs
                // depends on that entry relative to the modulus from entry 756.
                if ((value % (ulong)vjruap.xybvfi(756) < (ulong)vjruap.xybvfi(35)))
                {
                    value ^= (ulong)vjruap.xybvfi(757);
                }
                int hash = (value % (ulong)vjruap.xybvfi(758)).ToString(vjruao.xybvff(45189)).GetHashCode();
                if ((string.Concat(hash.ToString(), vjruao.xybvff(45241)).ToArray().Count() < vjruap.xybvfi(6)))
                {
                    result = string.Format(vjruao.xybvff(45227), value);
                    result.Substring(vjruap.xybvfi(0), (result.Length - vjruap.xybvfi(1)));
                    return (vjruap.xybvfi(0) != 0);
                }
            }
            // Forwards to rydiob with the value as changed in this stage.
            return vjrtob.rydiob(value, text, context, out result);
        }
    }
    
    /// <summary>
    /// Fourth stage, reached only from fktdjc.
    /// </summary>
    internal  static class vjrtob
    {
        
        internal static bool rydiob(ulong value, string text, vjrthw context, out string result)
        {
            value %= (ulong)vjruap.xybvfi(759);
            if ((value < (ulong)vjruap.xybvfi(760)))
            {
                // The remainder modulus here comes from index 324 instead of a number next to this
                // stage's others. The same index rule holds: each constant is whatever the table
                // holds at that index.
                if ((value % (ulong)vjruap.xybvfi(324) < (ulong)vjruap.xybvfi(27)))
                {
                    // Index 761 is also the XOR mask in bhtavc, so these two stages flip the same
                    // bits.
                    value ^= (ulong)vjruap.xybvfi(761);
                }
                // Index 762 is also the hash modulus in catabm, so both stages reduce to the same
                // range before formatting.
                int hash = (value % (ulong)vjruap.xybvfi(762)).ToString(vjruao.xybvff(45263)).GetHashCode();
                if ((string.Concat(hash.ToString(), vjruao.xybvff(45252)).ToArray().Count() < vjruap.xybvfi(6)))
                {
                    result = string.Format(vjruao.xybvff(45294), value);
                    result.Substring(vjruap.xybvfi(0), (result.Length - vjruap.xybvfi(1)));
                    return (vjruap.xybvfi(0) != 0);
                }
            }
            // Passes value on to sonabg.
            return vjrtoc.sonabg(value, text, context, out result);
        }
    }
    
    /// <summary>
    /// Fifth stage, reached only from rydiob.
    /// </summary>
    internal  static class vjrtoc
    {
        
        internal static bool sonabg(ulong value, string text, vjrthw context, out string result)
        {
            value %= (ulong)vjruap.xybvfi(763);
            if ((value < (ulong)vjruap.xybvfi(764)))
            {
                if ((value % (ulong)vjruap.xybvfi(765) < (ulong)vjruap.xybvfi(36)))
                {
                    // The mask comes from index 560 and the hash modulus below from index 197;
                    // both lie well outside this stage's own run of indices.
                    value ^= (ulong)vjruap.xybvfi(560);
                }
                int hash = (value % (ulong)vjruap.xybvfi(197)).ToString(vjruao.xybvff(45343)).GetHashCode();
                if ((string.Concat(hash.ToString(), vjruao.xybvff(45331)).ToArray().Count() < vjruap.xybvfi(6)))
                {
                    // The format string index differs from the hash format and suffix indices
                    // above, so the output text and the tested text are built independently.
                    result = string.Format(vjruao.xybvff(45322), value);
                    result.Substring(vjruap.xybvfi(0), (result.Length - vjruap.xybvfi(1)));
                    return (vjruap.xybvfi(0) != 0);
                }
            }
            // Continues to fvrvyn.
            return vjrtod.fvrvyn(value, text, context, out result);
        }
    }
    
    /// <summary>
    /// Sixth stage, reached only from sonabg.
    /// </summary>
    internal  static class vjrtod
    {
        
        internal static bool fvrvyn(ulong value, string text, vjrthw context, out string result)
        {
            value %= (ulong)vjruap.xybvfi(766);
            if ((value < (ulong)vjruap.xybvfi(767)))
            {
                // Index 6 serves both as the remainder cutoff here and as the length limit below,
                // so both tests compare against the same number.
                if ((value % (ulong)vjruap.xybvfi(768) < (ulong)vjruap.xybvfi(6)))
                {
                    value ^= (ulong)vjruap.xybvfi(769);
                }
                int hash = (value % (ulong)vjruap.xybvfi(770)).ToString(vjruao.xybvff(45371)).GetHashCode();
                if ((string.Concat(hash.ToString(), vjruao.xybvff(45369)).ToArray().Count() < vjruap.xybvfi(6)))
                {
                    result = string.Format(vjruao.xybvff(45360), value);
                    result.Substring(vjruap.xybvfi(0), (result.Length - vjruap.xybvfi(1)));
                    return (vjruap.xybvfi(0) != 0);
                }
            }
            // Continues to bhtavc.
            return vjrtoe.bhtavc(value, text, context, out result);
        }
    }
    
    /// <summary>
    /// Seventh stage, reached only from fvrvyn.
    /// </summary>
    internal  static class vjrtoe
    {
        
        internal static bool bhtavc(ulong value, string text, vjrthw context, out string result)
        {
            value %= (ulong)vjruap.xybvfi(771);
            // The threshold comes from index 76, far from this stage's other indices; values at or
            // above it skip the XOR and the length test entirely.
            if ((value < (ulong)vjruap.xybvfi(76)))
            {
                if ((value % (ulong)vjruap.xybvfi(772) < (ulong)vjruap.xybvfi(14)))
                {
                    value ^= (ulong)vjruap.xybvfi(761);
                }
                int hash = (value % (ulong)vjruap.xybvfi(773)).ToString(vjruao.xybvff(45344)).GetHashCode();
                if ((string.Concat(hash.ToString(), vjruao.xybvff(45350)).ToArray().Count() < vjruap.xybvfi(6)))
                {
                    result = string.Format(vjruao.xybvff(45406), value);
                    result.Substring(vjruap.xybvfi(0), (result.Length - vjruap.xybvfi(1)));
                    return (vjruap.xybvfi(0) != 0);
                }
            }
            // Continues to lxdfgi.
            return vjrtof.lxdfgi(value, text, context, out result);
        }
    }
    
    /// <summary>
    /// Eighth stage, reached only from bhtavc.
    /// </summary>
    internal  static class vjrtof
    {
        
        internal static bool lxdfgi(ulong value, string text, vjrthw context, out string result)
        {
            value %= (ulong)vjruap.xybvfi(774);
            if ((value < (ulong)vjruap.xybvfi(775)))
            {
                if ((value % (ulong)vjruap.xybvfi(776) < (ulong)vjruap.xybvfi(14)))
                {
                    value ^= (ulong)vjruap.xybvfi(777);
                }
                // Index 31 is also the remainder modulus in fmbtcg, so one table entry plays two
                // different roles across the chain.
                int hash = (value % (ulong)vjruap.xybvfi(31)).ToString(vjruao.xybvff(45391)).GetHashCode();
                if ((string.Concat(hash.ToString(), vjruao.xybvff(45389)).ToArray().Count() < vjruap.xybvfi(6)))
                {
                    result = string.Format(vjruao.xybvff(45383), value);
                    result.Substring(vjruap.xybvfi(0), (result.Length - vjruap.xybvfi(1)));
                    return (vjruap.xybvfi(0) != 0);
                }
            }
            // Continues to eljnbw.
            return vjrtog.eljnbw(value, text, context, out result);
        }
    }
    
    /// <summary>
    /// Ninth stage, reached only from lxdfgi.
    /// </summary>
    internal  static class vjrtog
    {
        
        internal static bool eljnbw(ulong value, string text, vjrthw context, out string result)
        {
            value %= (ulong)vjruap.xybvfi(778);
            if ((value < (ulong)vjruap.xybvfi(779)))
            {
                // Index 4 sets the remainder cutoff, as in ypjdvy, ernwvl and aukqtw.
                if ((value % (ulong)vjruap.xybvfi(780) < (ulong)vjruap.xybvfi(4)))
                {
                    value ^= (ulong)vjruap.xybvfi(781);
                }
                int hash = (value % (ulong)vjruap.xybvfi(782)).ToString(vjruao.xybvff(45428)).GetHashCode();
                if ((string.Concat(hash.ToString(), vjruao.xybvff(45421)).ToArray().Count() < vjruap.xybvfi(6)))
                {
                    result = string.Format(vjruao.xybvff(45460), value);
                    result.Substring(vjruap.xybvfi(0), (result.Length - vjruap.xybvfi(1)));
                    return (vjruap.xybvfi(0) != 0);
                }
            }
            // Continues to dfwdhn.
            return vjrtoh.dfwdhn(value, text, context, out result);
        }
    }
    
    /// <summary>
    /// Tenth stage, reached only from eljnbw.
    /// </summary>
    internal  static class vjrtoh
    {
        
        internal static bool dfwdhn(ulong value, string text, vjrthw context, out string result)
        {
            value %= (ulong)vjruap.xybvfi(783);
            if ((value < (ulong)vjruap.xybvfi(784)))
            {
                // Index 33 sets the remainder cutoff, as in yrfbvd, rvgspd and fmbtcg.
                if ((value % (ulong)vjruap.xybvfi(785) < (ulong)vjruap.xybvfi(33)))
                {
                    value ^= (ulong)vjruap.xybvfi(786);
                }
                int hash = (value % (ulong)vjruap.xybvfi(787)).ToString(vjruao.xybvff(45499)).GetHashCode();
                if ((string.Concat(hash.ToString(), vjruao.xybvff(45488)).ToArray().Count() < vjruap.xybvfi(6)))
                {
                    result = string.Format(vjruao.xybvff(45530), value);
                    result.Substring(vjruap.xybvfi(0), (result.Length - vjruap.xybvfi(1)));
                    return (vjruap.xybvfi(0) != 0);
                }
            }
            // Continues to parntq.
            return vjrtoi.parntq(value, text, context, out result);
        }
    }
    
    /// <summary>
    /// Eleventh stage, reached only from dfwdhn.
    /// </summary>
    internal  static class vjrtoi
    {
        
        internal static bool parntq(ulong value, string text, vjrthw context, out string result)
        {
            value %= (ulong)vjruap.xybvfi(788);
            if ((value < (ulong)vjruap.xybvfi(789)))
            {
                // Index 12 sets the remainder cutoff, shared with xlxsiq, nccepk and wayxmd.
                if ((value % (ulong)vjruap.xybvfi(790) < (ulong)vjruap.xybvfi(12)))
                {
                    value ^= (ulong)vjruap.xybvfi(791);
                }
                int hash = (value % (ulong)vjruap.xybvfi(792)).ToString(vjruao.xybvff(45513)).GetHashCode();
                if ((string.Concat(hash.ToString(), vjruao.xybvff(45510)).ToArray().Count() < vjruap.xybvfi(6)))
                {
                    result = string.Format(vjruao.xybvff(45550), value);
                    result.Substring(vjruap.xybvfi(0), (result.Length - vjruap.xybvfi(1)));
                    return (vjruap.xybvfi(0) != 0);
                }
            }
            // Continues to ernwvl.
            return vjrtoj.ernwvl(value, text, context, out result);
        }
    }
    
    /// <summary>
    /// Twelfth stage, reached only from parntq.
    /// </summary>
    internal  static class vjrtoj
    {
        
        internal static bool ernwvl(ulong value, string text, vjrthw context, out string result)
        {
            value %= (ulong)vjruap.xybvfi(793);
            if ((value < (ulong)vjruap.xybvfi(794)))
            {
                if ((value % (ulong)vjruap.xybvfi(795) < (ulong)vjruap.xybvfi(4)))
                {
                    value ^= (ulong)vjruap.xybvfi(796);
                }
                // Index 67 is also the remainder modulus in pagskn.
                int hash = (value % (ulong)vjruap.xybvfi(67)).ToString(vjruao.xybvff(45727)).GetHashCode();
                if ((string.Concat(hash.ToString(), vjruao.xybvff(45725)).ToArray().Count() < vjruap.xybvfi(6)))
                {
                    result = string.Format(vjruao.xybvff(45716), value);
                    result.Substring(vjruap.xybvfi(0), (result.Length - vjruap.xybvfi(1)));
                    return (vjruap.xybvfi(0) != 0);
                }
            }
            // Continues to pxqvxd.
            return vjrtok.pxqvxd(value, text, context, out result);
        }
    }
    
    /// <summary>
    /// Thirteenth stage, reached only from ernwvl.
    /// </summary>
    internal  static class vjrtok
    {
        
        internal static bool pxqvxd(ulong value, string text, vjrthw context, out string result)
        {
            value %= (ulong)vjruap.xybvfi(797);
            if ((value < (ulong)vjruap.xybvfi(798)))
            {
                // Index 8 is used as a remainder cutoff only in this stage.
                if ((value % (ulong)vjruap.xybvfi(799) < (ulong)vjruap.xybvfi(8)))
                {
                    value ^= (ulong)vjruap.xybvfi(800);
                }
                int hash = (value % (ulong)vjruap.xybvfi(801)).ToString(vjruao.xybvff(45701)).GetHashCode();
                if ((string.Concat(hash.ToString(), vjruao.xybvff(45746)).ToArray().Count() < vjruap.xybvfi(6)))
                {
                    result = string.Format(vjruao.xybvff(45786), value);
                    result.Substring(vjruap.xybvfi(0), (result.Length - vjruap.xybvfi(1)));
                    return (vjruap.xybvfi(0) != 0);
                }
            }
            // Continues to xlxsiq.
            return vjrtol.xlxsiq(value, text, context, out result);
        }
    }
    
    /// <summary>
    /// Fourteenth stage, reached only from pxqvxd.
    /// </summary>
    internal  static class vjrtol
    {
        
        internal static bool xlxsiq(ulong value, string text, vjrthw context, out string result)
        {
            value %= (ulong)vjruap.xybvfi(802);
            if ((value < (ulong)vjruap.xybvfi(803)))
            {
                if ((value % (ulong)vjruap.xybvfi(804) < (ulong)vjruap.xybvfi(12)))
                {
                    // The mask comes from index 721, outside this stage's own run of indices.
                    value ^= (ulong)vjruap.xybvfi(721);
                }
                int hash = (value % (ulong)vjruap.xybvfi(805)).ToString(vjruao.xybvff(45768)).GetHashCode();
                if ((string.Concat(hash.ToString(), vjruao.xybvff(45761)).ToArray().Count() < vjruap.xybvfi(6)))
                {
                    result = string.Format(vjruao.xybvff(45800), value);
                    result.Substring(vjruap.xybvfi(0), (result.Length - vjruap.xybvfi(1)));
                    return (vjruap.xybvfi(0) != 0);
                }
            }
            // Continues to dfouer.
            return vjrtom.dfouer(value, text, context, out result);
        }
    }
    
    /// <summary>
    /// Fifteenth stage, reached only from xlxsiq.
    /// </summary>
    internal  static class vjrtom
    {
        
        internal static bool dfouer(ulong value, string text, vjrthw context, out string result)
        {
            value %= (ulong)vjruap.xybvfi(806);
            if ((value < (ulong)vjruap.xybvfi(807)))
            {
                // Index 36 sets the remainder cutoff, as in sonabg and jfebbv.
                if ((value % (ulong)vjruap.xybvfi(808) < (ulong)vjruap.xybvfi(36)))
                {
                    value ^= (ulong)vjruap.xybvfi(809);
                }
                int hash = (value % (ulong)vjruap.xybvfi(810)).ToString(vjruao.xybvff(45855)).GetHashCode();
                if ((string.Concat(hash.ToString(), vjruao.xybvff(45845)).ToArray().Count() < vjruap.xybvfi(6)))
                {
                    result = string.Format(vjruao.xybvff(45885), value);
                    result.Substring(vjruap.xybvfi(0), (result.Length - vjruap.xybvfi(1)));
                    return (vjruap.xybvfi(0) != 0);
                }
            }
            // Continues to pagskn.
            return vjrton.pagskn(value, text, context, out result);
        }
    }
    
    /// <summary>
    /// Sixteenth stage, reached only from dfouer.
    /// </summary>
    internal  static class vjrton
    {
        
        internal static bool pagskn(ulong value, string text, vjrthw context, out string result)
        {
            value %= (ulong)vjruap.xybvfi(811);
            if ((value < (ulong)vjruap.xybvfi(812)))
            {
                // Both the remainder modulus (index 67) and the cutoff (index 6) come from indices
                // used elsewhere in the chain.
                if ((value % (ulong)vjruap.xybvfi(67) < (ulong)vjruap.xybvfi(6)))
                {
                    value ^= (ulong)vjruap.xybvfi(813);
                }
                // The hash modulus comes from index 46.
                int hash = (value % (ulong)vjruap.xybvfi(46)).ToString(vjruao.xybvff(45856)).GetHashCode();
                if ((string.Concat(hash.ToString(), vjruao.xybvff(45913)).ToArray().Count() < vjruap.xybvfi(6)))
                {
                    result = string.Format(vjruao.xybvff(45889), value);
                    result.Substring(vjruap.xybvfi(0), (result.Length - vjruap.xybvfi(1)));
                    return (vjruap.xybvfi(0) != 0);
                }
            }
            // Continues to nccepk.
            return vjrtoo.nccepk(value, text, context, out result);
        }
    }
    
    /// <summary>
    /// Seventeenth stage, reached only from pagskn.
    /// </summary>
    internal  static class vjrtoo
    {
        
        internal static bool nccepk(ulong value, string text, vjrthw context, out string result)
        {
            value %= (ulong)vjruap.xybvfi(814);
            if ((value < (ulong)vjruap.xybvfi(815)))
            {
                if ((value % (ulong)vjruap.xybvfi(816) < (ulong)vjruap.xybvfi(12)))
                {
                    value ^= (ulong)vjruap.xybvfi(817);
                }
                int hash = (value % (ulong)vjruap.xybvfi(818)).ToString(vjruao.xybvff(45940)).GetHashCode();
                if ((string.Concat(hash.ToString(), vjruao.xybvff(45933)).ToArray().Count() < vjruap.xybvfi(6)))
                {
                    result = string.Format(vjruao.xybvff(45973), value);
                    result.Substring(vjruap.xybvfi(0), (result.Length - vjruap.xybvfi(1)));
                    return (vjruap.xybvfi(0) != 0);
                }
            }
            // Continues to aukqtw.
            return vjrtop.aukqtw(value, text, context, out result);
        }
    }
    
    /// <summary>
    /// Eighteenth stage, reached only from nccepk.
    /// </summary>
    internal  static class vjrtop
    {
        
        internal static bool aukqtw(ulong value, string text, vjrthw context, out string result)
        {
            value %= (ulong)vjruap.xybvfi(819);
            if ((value < (ulong)vjruap.xybvfi(820)))
            {
                // The remainder modulus comes from index 204 and the hash modulus below from index
                // 127.
                if ((value % (ulong)vjruap.xybvfi(204) < (ulong)vjruap.xybvfi(4)))
                {
                    value ^= (ulong)vjruap.xybvfi(821);
                }
                int hash = (value % (ulong)vjruap.xybvfi(127)).ToString(vjruao.xybvff(46008)).GetHashCode();
                if ((string.Concat(hash.ToString(), vjruao.xybvff(46001)).ToArray().Count() < vjruap.xybvfi(6)))
                {
                    result = string.Format(vjruao.xybvff(46041), value);
                    result.Substring(vjruap.xybvfi(0), (result.Length - vjruap.xybvfi(1)));
                    return (vjruap.xybvfi(0) != 0);
                }
            }
            // Continues to yrfbvd.
            return vjrtoq.yrfbvd(value, text, context, out result);
        }
    }
    
    /// <summary>
    /// Nineteenth stage, reached only from aukqtw.
    /// </summary>
    internal  static class vjrtoq
    {
        
        internal static bool yrfbvd(ulong value, string text, vjrthw context, out string result)
        {
            value %= (ulong)vjruap.xybvfi(822);
            if ((value < (ulong)vjruap.xybvfi(823)))
            {
                if ((value % (ulong)vjruap.xybvfi(824) < (ulong)vjruap.xybvfi(33)))
                {
                    value ^= (ulong)vjruap.xybvfi(825);
                }
                int hash = (value % (ulong)vjruap.xybvfi(826)).ToString(vjruao.xybvff(46028)).GetHashCode();
                if ((string.Concat(hash.ToString(), vjruao.xybvff(46020)).ToArray().Count() < vjruap.xybvfi(6)))
                {
                    result = string.Format(vjruao.xybvff(46063), value);
                    result.Substring(vjruap.xybvfi(0), (result.Length - vjruap.xybvfi(1)));
                    return (vjruap.xybvfi(0) != 0);
                }
            }
            // Continues to catabm.
            return vjrtor.catabm(value, text, context, out result);
        }
    }
    
    /// <summary>
    /// Twentieth stage, reached only from yrfbvd.
    /// </summary>
    internal  static class vjrtor
    {
        
        internal static bool catabm(ulong value, string text, vjrthw context, out string result)
        {
            value %= (ulong)vjruap.xybvfi(827);
            if ((value < (ulong)vjruap.xybvfi(828)))
            {
                // The remainder modulus is index 21 and the cutoff is index 34. If entry 21 is not
                // larger than entry 34, every remainder falls below the cutoff and the XOR runs on
                // every value that passes the threshold.
                if ((value % (ulong)vjruap.xybvfi(21) < (ulong)vjruap.xybvfi(34)))
                {
                    value ^= (ulong)vjruap.xybvfi(829);
                }
                // Shares hash modulus index 762 with rydiob.
                int hash = (value % (ulong)vjruap.xybvfi(762)).ToString(vjruao.xybvff(45085)).GetHashCode();
                if ((string.Concat(hash.ToString(), vjruao.xybvff(45066)).ToArray().Count() < vjruap.xybvfi(6)))
                {
                    result = string.Format(vjruao.xybvff(45106), value);
                    result.Substring(vjruap.xybvfi(0), (result.Length - vjruap.xybvfi(1)));
                    return (vjruap.xybvfi(0) != 0);
                }
            }
            // Continues to rvgspd.
            return vjrtos.rvgspd(value, text, context, out result);
        }
    }
    
    /// <summary>
    /// Twenty-first stage, reached only from catabm.
    /// </summary>
    internal  static class vjrtos
    {
        
        internal static bool rvgspd(ulong value, string text, vjrthw context, out string result)
        {
            value %= (ulong)vjruap.xybvfi(830);
            if ((value < (ulong)vjruap.xybvfi(831)))
            {
                if ((value % (ulong)vjruap.xybvfi(832) < (ulong)vjruap.xybvfi(33)))
                {
                    // The mask index 833 reappears as the threshold in wayxmd.
                    value ^= (ulong)vjruap.xybvfi(833);
                }
                int hash = (value % (ulong)vjruap.xybvfi(834)).ToString(vjruao.xybvff(45089)).GetHashCode();
                if ((string.Concat(hash.ToString(), vjruao.xybvff(45150)).ToArray().Count() < vjruap.xybvfi(6)))
                {
                    result = string.Format(vjruao.xybvff(45126), value);
                    result.Substring(vjruap.xybvfi(0), (result.Length - vjruap.xybvfi(1)));
                    return (vjruap.xybvfi(0) != 0);
                }
            }
            // Continues to wayxmd.
            return vjrtot.wayxmd(value, text, context, out result);
        }
    }
    
    /// <summary>
    /// Twenty-second stage, reached only from rvgspd.
    /// </summary>
    internal  static class vjrtot
    {
        
        internal static bool wayxmd(ulong value, string text, vjrthw context, out string result)
        {
            value %= (ulong)vjruap.xybvfi(835);
            // The threshold comes from index 833, the same entry that rvgspd uses as its XOR mask.
            if ((value < (ulong)vjruap.xybvfi(833)))
            {
                if ((value % (ulong)vjruap.xybvfi(836) < (ulong)vjruap.xybvfi(12)))
                {
                    value ^= (ulong)vjruap.xybvfi(837);
                }
                int hash = (value % (ulong)vjruap.xybvfi(838)).ToString(vjruao.xybvff(45173)).GetHashCode();
                if ((string.Concat(hash.ToString(), vjruao.xybvff(45154)).ToArray().Count() < vjruap.xybvfi(6)))
                {
                    result = string.Format(vjruao.xybvff(45204), value);
                    result.Substring(vjruap.xybvfi(0), (result.Length - vjruap.xybvfi(1)));
                    return (vjruap.xybvfi(0) != 0);
                }
            }
            // Continues to jfebbv.
            return vjrtou.jfebbv(value, text, context, out result);
        }
    }
    
    /// <summary>
    /// Twenty-third stage, reached only from wayxmd.
    /// </summary>
    internal  static class vjrtou
    {
        
        internal static bool jfebbv(ulong value, string text, vjrthw context, out string result)
        {
            value %= (ulong)vjruap.xybvfi(839);
            if ((value < (ulong)vjruap.xybvfi(840)))
            {
                if ((value % (ulong)vjruap.xybvfi(841) < (ulong)vjruap.xybvfi(36)))
                {
                    value ^= (ulong)vjruap.xybvfi(842);
                }
                int hash = (value % (ulong)vjruap.xybvfi(843)).ToString(vjruao.xybvff(45243)).GetHashCode();
                if ((string.Concat(hash.ToString(), vjruao.xybvff(45232)).ToArray().Count() < vjruap.xybvfi(6)))
                {
                    result = string.Format(vjruao.xybvff(45272), value);
                    result.Substring(vjruap.xybvfi(0), (result.Length - vjruap.xybvfi(1)));
                    return (vjruap.xybvfi(0) != 0);
                }
            }
            // Continues to fmbtcg.
            return vjrtov.fmbtcg(value, text, context, out result);
        }
    }
    
    /// <summary>
    /// Last stage in this group, reached only from jfebbv.
    /// </summary>
    internal  static class vjrtov
    {
        
        internal static bool fmbtcg(ulong value, string text, vjrthw context, out string result)
        {
            value %= (ulong)vjruap.xybvfi(844);
            if ((value < (ulong)vjruap.xybvfi(845)))
            {
                // Reuses index 31 as the remainder modulus; lxdfgi uses that entry as its hash
                // modulus.
                if ((value % (ulong)vjruap.xybvfi(31) < (ulong)vjruap.xybvfi(33)))
                {
                    value ^= (ulong)vjruap.xybvfi(846);
                }
                // The hash modulus comes from index 742.
                int hash = (value % (ulong)vjruap.xybvfi(742)).ToString(vjruao.xybvff(45257)).GetHashCode();
                if ((string.Concat(hash.ToString(), vjruao.xybvff(45261)).ToArray().Count() < vjruap.xybvfi(6)))
                {
                    result = string.Format(vjruao.xybvff(45310), value);
                    result.Substring(vjruap.xybvfi(0), (result.Length - vjruap.xybvfi(1)));
                    return (vjruap.xybvfi(0) != 0);
                }
            }
            // Hands off to vjrtow.ewyyus with the value as reduced by all the stages passed so
            // far; text and context are still the caller's originals.
            return vjrtow.ewyyus(value, text, context, out result);
        }
    }
}
