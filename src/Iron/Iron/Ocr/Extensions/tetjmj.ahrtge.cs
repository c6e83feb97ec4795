/*
 * Two chains of static stages pass a ulong seed, a license key and a product value forward, and
 * each stage reshapes the seed using numbers from tetjmj.ahrtge and strings from tetjmi.ahrtgb
 * before handing off to the next stage. The apply chain runs LicenseApplyStep1 through
 * LicenseApplyStep5 and may end in tetjek.clftll. The check chain starts in ValidateLicenseKey,
 * runs LicenseCheckStep1 through LicenseCheckStep23 and ends in tetizy.drmauh, whose boolean
 * travels back unchanged. Any stage can stop its chain early, so the final call runs only if every
 * earlier stage lets control pass. Only the seed changes between stages; the key and product are
 * forwarded untouched.
 */
namespace Iron.Ocr.Extensions {
    using System;
    using System.Linq;
    using System.Runtime.ConstrainedExecution;
    
    
    /// <summary>
    /// First stage of the apply chain. It has no return value, so an early exit here silently skips
    /// every later stage.
    /// </summary>
    internal static class LicenseApplyStep1 {
        
        internal static void Apply(ulong seed, string licenseKey, tetiug product) {
            // Reduces the incoming seed to a bounded remainder before the comparisons below. The
            // divisor lookup must be nonzero, because ulong modulo by zero throws
            // DivideByZeroException.
            seed = (seed % ((ulong)(tetjmj.ahrtge(592))));
            // When the remainder is not below this threshold, the whole block is skipped and the
            // reduced seed goes straight to the next stage.
            if ((seed < ((ulong)(tetjmj.ahrtge(593))))) {
                if (((seed % ((ulong)(tetjmj.ahrtge(594)))) < ((ulong)(tetjmj.ahrtge(33))))) {
                    // The XOR changes the seed that every later stage receives, so this branch
                    // affects the rest of the chain and not only this stage.
                    seed = (seed ^ ((ulong)(tetjmj.ahrtge(595))));
                }
                // The remainder is formatted with a looked-up format string and then hashed. On
                // .NET Core, string hash codes are randomized per process, so num, and therefore
                // the length test below, can differ from run to run for the same seed.
                int num = (seed % ((ulong)(tetjmj.ahrtge(596)))).ToString(tetjmi.ahrtgb(10516)).GetHashCode();
                // Counts the characters of num's decimal text plus a looked-up suffix. An int
                // prints as 1 to 11 characters, for example 12345 prints as 5 characters and
                // -2147483648 as 11, so the count is that figure plus the suffix length. A count
                // below the threshold ends the chain without calling tetjek.clftll.
                if ((num.ToString() + tetjmi.ahrtgb(10514)).ToArray().Count() < tetjmj.ahrtge(6)) {
                    return;
                }
            }
            // This is reached either when the block above was skipped or when its length test
            // passed, and it carries the possibly XORed seed forward.
            LicenseApplyStep2.Apply(seed, licenseKey, product);
        }
    }
    
    internal static class LicenseApplyStep2 {
        
        /// <summary>
        /// Same shape as the first stage with its own lookup indices, so each stage applies a
        /// different modulus, threshold and XOR value to the seed.
        /// </summary>
        internal static void Apply(ulong seed, string licenseKey, tetiug product) {
            seed = (seed % ((ulong)(tetjmj.ahrtge(597))));
            if ((seed < ((ulong)(tetjmj.ahrtge(598))))) {
                if (((seed % ((ulong)(tetjmj.ahrtge(599)))) < ((ulong)(tetjmj.ahrtge(8))))) {
                    seed = (seed ^ ((ulong)(tetjmj.ahrtge(600))));
                }
                // As in the first stage, the hash depends on the format string chosen here, and
                // the early exit below depends only on how many characters the hash prints as.
                int num = (seed % ((ulong)(tetjmj.ahrtge(178)))).ToString(tetjmi.ahrtgb(10533)).GetHashCode();
                if ((num.ToString() + tetjmi.ahrtgb(10531)).ToArray().Count() < tetjmj.ahrtge(6)) {
                    return;
                }
            }
            // Passes the seed as reduced, and possibly XORed, by this stage.
            LicenseApplyStep3.Apply(seed, licenseKey, product);
        }
    }
    
    internal static class LicenseApplyStep3 {
        
        /// <summary>
        /// Third stage of the apply chain, with the same reduce, branch and length-test pattern.
        /// </summary>
        internal static void Apply(ulong seed, string licenseKey, tetiug product) {
            seed = (seed % ((ulong)(tetjmj.ahrtge(601))));
            if ((seed < ((ulong)(tetjmj.ahrtge(602))))) {
                // Unlike the other stages, the comparison bound here comes from the same lookup as
                // the length threshold below.
                if (((seed % ((ulong)(tetjmj.ahrtge(603)))) < ((ulong)(tetjmj.ahrtge(6))))) {
                    seed = (seed ^ ((ulong)(tetjmj.ahrtge(604))));
                }
                int num = (seed % ((ulong)(tetjmj.ahrtge(528)))).ToString(tetjmi.ahrtgb(10550)).GetHashCode();
                if ((num.ToString() + tetjmi.ahrtgb(10556)).ToArray().Count() < tetjmj.ahrtge(6)) {
                    return;
                }
            }
            // Forwards to the fourth stage and ignores nothing, since the method returns void.
            LicenseApplyStep4.Apply(seed, licenseKey, product);
        }
    }
    
    internal static class LicenseApplyStep4 {
        
        /// <summary>
        /// Last reshaping stage before the final apply step, which receives whatever seed remains.
        /// </summary>
        internal static void Apply(ulong seed, string licenseKey, tetiug product) {
            seed = (seed % ((ulong)(tetjmj.ahrtge(605))));
            if ((seed < ((ulong)(tetjmj.ahrtge(606))))) {
                if (((seed % ((ulong)(tetjmj.ahrtge(607)))) < ((ulong)(tetjmj.ahrtge(35))))) {
                    seed = (seed ^ ((ulong)(tetjmj.ahrtge(608))));
                }
                // The modulus, format string and suffix indices here are the only differences from
                // the earlier stages.
                int num = (seed % ((ulong)(tetjmj.ahrtge(609)))).ToString(tetjmi.ahrtgb(10695)).GetHashCode();
                if ((num.ToString() + tetjmi.ahrtgb(10701)).ToArray().Count() < tetjmj.ahrtge(6)) {
                    return;
                }
            }
            // From here the seed is no longer reduced by a modulus; the next stage only adds to
            // it.
            LicenseApplyStep5.Apply(seed, licenseKey, product);
        }
    }
    
    internal static class LicenseApplyStep5 {
        
        /// <summary>
        /// A static flag shared by every call in the process. It is written only while false and is
        /// never cleared in this class, so once set it stays true and every later call to this
        /// stage returns early.
        /// </summary>
        internal static bool shortCircuited;
        
        internal static void Apply(ulong seed, string licenseKey, tetiug product) {
            // Adds the current millisecond, 0 to 999, so the seed used below varies between calls.
            // In an unchecked context, a seed near ulong.MaxValue wraps around.
            seed += ((ulong)(DateTime.Now.Millisecond));
            // Builds the seed's default decimal text, then a looked-up string, the license key and
            // another looked-up string. A null licenseKey concatenates as empty.
            string text = seed.ToString() + tetjmi.ahrtgb(10711) + licenseKey + tetjmi.ahrtgb(10717);
            if ((shortCircuited == false)) {
                // Compares that text with the seed formatted by a looked-up format string. The
                // result is stored only while the flag is still false, so it latches.
                shortCircuited = (text == seed.ToString(tetjmi.ahrtgb(10726)));
            }
            if (shortCircuited) {
                return;
            }
            // Reached only while the flag is false, and it passes on just the key and product, not
            // the seed.
            tetjek.clftll(licenseKey, product);
        }
    }
    
    internal static class LicenseValidation {
        
        /// <summary>
        /// Returns exactly what the check chain returns. An early exit in any check stage yields
        /// the value computed from tetjmj.ahrtge(0) instead of the result of tetizy.drmauh.
        /// </summary>
        public static bool ValidateLicenseKey(string licenseKey, tetiug product) {
            try {
                // The starting seed is a fixed lookup, so apart from run-to-run effects inside the
                // called code, the path through the stages is the same on every call.
                ulong seed = ((ulong)(tetjmj.ahrtge(610)));
                return LicenseCheckStep1.Check(seed, licenseKey, product);
            } catch (Exception ex) {
                // Any exception from the chain is rethrown as a LicensingException carrying the
                // product and the original message. A null message becomes empty and surrounding
                // whitespace is trimmed. Only the message text, not the original exception object,
                // is passed to the constructor.
                throw new EvtaLiaware.Exceptions.LicensingException(product, (ex.Message ?? "").Trim());
            }
        }
    }
    
    /// <summary>
    /// First check stage. Each stage either returns a fixed boolean or forwards to the next stage.
    /// </summary>
    internal static class LicenseCheckStep1 {
        
        internal static bool Check(ulong seed, string licenseKey, tetiug product) {
            seed = (seed % ((ulong)(tetjmj.ahrtge(611))));
            // The ulong remainder converts implicitly to decimal for this comparison, so the
            // comparison is exact for any ulong. The bound comes from an int cast of a lookup.
            if ((seed < new decimal(((int)(tetjmj.ahrtge(46)))))) {
                if (((seed % ((ulong)(tetjmj.ahrtge(612)))) < ((ulong)(tetjmj.ahrtge(137))))) {
                    seed = (seed ^ ((ulong)(tetjmj.ahrtge(613))));
                }
                // Unlike the apply stages, nothing is hashed here. The remainder itself is
                // formatted, a suffix is appended, and the character count is compared with the
                // threshold. For example, if the remainder printed as 42 and the suffix were 3
                // characters long, the count would be 5.
                if (((seed % ((ulong)(tetjmj.ahrtge(614)))).ToString(tetjmi.ahrtgb(10732)) + tetjmi.ahrtgb(10730)).ToArray().Count() < tetjmj.ahrtge(6)) {
                    // Every check stage returns this same expression on an early exit, so all
                    // early exits agree with one another. The value is true exactly when the
                    // lookup at index 0 is nonzero.
                    return tetjmj.ahrtge(0) != 0;
                }
            }
            // Forwards the seed as changed by this stage, and the caller returns the result
            // unchanged.
            return LicenseCheckStep2.Check(seed, licenseKey, product);
        }
    }
    
    internal static class LicenseCheckStep2 {
        
        internal static bool Check(ulong seed, string licenseKey, tetiug product) {
            seed = (seed % ((ulong)(tetjmj.ahrtge(615))));
            // Checks the remainder against this stage's own bound. When the remainder is not below
            // it, the stage goes straight to forwarding.
            if ((seed < new decimal(((int)(tetjmj.ahrtge(100)))))) {
                if (((seed % ((ulong)(tetjmj.ahrtge(52)))) < ((ulong)(tetjmj.ahrtge(616))))) {
                    seed = (seed ^ ((ulong)(tetjmj.ahrtge(617))));
                }
                // The format string and suffix differ per stage, so the length each stage compares
                // with the threshold differs even for equal remainders.
                if (((seed % ((ulong)(tetjmj.ahrtge(618)))).ToString(tetjmi.ahrtgb(10625)) + tetjmi.ahrtgb(10639)).ToArray().Count() < tetjmj.ahrtge(6)) {
                    return tetjmj.ahrtge(0) != 0;
                }
            }
            return LicenseCheckStep3.Check(seed, licenseKey, product);
        }
    }
    
    internal static class LicenseCheckStep3 {
        
        internal static bool Check(ulong seed, string licenseKey, tetiug product) {
            seed = (seed % ((ulong)(tetjmj.ahrtge(619))));
            // This stage uses the same bound lookup as the seventh stage but applies a different
            // modulus first.
            if ((seed < new decimal(((int)(tetjmj.ahrtge(107)))))) {
                if (((seed % ((ulong)(tetjmj.ahrtge(45)))) < ((ulong)(tetjmj.ahrtge(48))))) {
                    seed = (seed ^ ((ulong)(tetjmj.ahrtge(620))));
                }
                if (((seed % ((ulong)(tetjmj.ahrtge(621)))).ToString(tetjmi.ahrtgb(10662)) + tetjmi.ahrtgb(10668)).ToArray().Count() < tetjmj.ahrtge(6)) {
                    return tetjmj.ahrtge(0) != 0;
                }
            }
            return LicenseCheckStep4.Check(seed, licenseKey, product);
        }
    }
    
    internal static class LicenseCheckStep4 {
        
        internal static bool Check(ulong seed, string licenseKey, tetiug product) {
            seed = (seed % ((ulong)(tetjmj.ahrtge(622))));
            // Same pattern: reduce the seed, maybe XOR it, test the length of the formatted text,
            // then forward.
            if ((seed < new decimal(((int)(tetjmj.ahrtge(113)))))) {
                if (((seed % ((ulong)(tetjmj.ahrtge(485)))) < ((ulong)(tetjmj.ahrtge(623))))) {
                    seed = (seed ^ ((ulong)(tetjmj.ahrtge(624))));
                }
                if (((seed % ((ulong)(tetjmj.ahrtge(625)))).ToString(tetjmi.ahrtgb(10683)) + tetjmi.ahrtgb(10305)).ToArray().Count() < tetjmj.ahrtge(6)) {
                    return tetjmj.ahrtge(0) != 0;
                }
            }
            return LicenseCheckStep5.Check(seed, licenseKey, product);
        }
    }
    
    internal static class LicenseCheckStep5 {
        
        internal static bool Check(ulong seed, string licenseKey, tetiug product) {
            seed = (seed % ((ulong)(tetjmj.ahrtge(626))));
            // The bound lookup here matches the comparison bound of the fifth apply stage's
            // neighbours only by index, and each stage reads its own values.
            if ((seed < new decimal(((int)(tetjmj.ahrtge(44)))))) {
                if (((seed % ((ulong)(tetjmj.ahrtge(102)))) < ((ulong)(tetjmj.ahrtge(546))))) {
                    seed = (seed ^ ((ulong)(tetjmj.ahrtge(627))));
                }
                if (((seed % ((ulong)(tetjmj.ahrtge(628)))).ToString(tetjmi.ahrtgb(10328)) + tetjmi.ahrtgb(10342)).ToArray().Count() < tetjmj.ahrtge(6)) {
                    return tetjmj.ahrtge(0) != 0;
                }
            }
            return LicenseCheckStep6.Check(seed, licenseKey, product);
        }
    }
    
    internal static class LicenseCheckStep6 {
        
        internal static bool Check(ulong seed, string licenseKey, tetiug product) {
            seed = (seed % ((ulong)(tetjmj.ahrtge(629))));
            // The tenth stage reuses this bound lookup, so both stages compare their remainders
            // against the same threshold.
            if ((seed < new decimal(((int)(tetjmj.ahrtge(50)))))) {
                if (((seed % ((ulong)(tetjmj.ahrtge(57)))) < ((ulong)(tetjmj.ahrtge(158))))) {
                    seed = (seed ^ ((ulong)(tetjmj.ahrtge(630))));
                }
                if (((seed % ((ulong)(tetjmj.ahrtge(631)))).ToString(tetjmi.ahrtgb(10364)) + tetjmi.ahrtgb(10362)).ToArray().Count() < tetjmj.ahrtge(6)) {
                    return tetjmj.ahrtge(0) != 0;
                }
            }
            return LicenseCheckStep7.Check(seed, licenseKey, product);
        }
    }
    
    internal static class LicenseCheckStep7 {
        
        internal static bool Check(ulong seed, string licenseKey, tetiug product) {
            seed = (seed % ((ulong)(tetjmj.ahrtge(632))));
            // Uses the same bound lookup as the third check stage, after its own modulus.
            if ((seed < new decimal(((int)(tetjmj.ahrtge(107)))))) {
                if (((seed % ((ulong)(tetjmj.ahrtge(633)))) < ((ulong)(tetjmj.ahrtge(56))))) {
                    seed = (seed ^ ((ulong)(tetjmj.ahrtge(634))));
                }
                if (((seed % ((ulong)(tetjmj.ahrtge(635)))).ToString(tetjmi.ahrtgb(10257)) + tetjmi.ahrtgb(10271)).ToArray().Count() < tetjmj.ahrtge(6)) {
                    return tetjmj.ahrtge(0) != 0;
                }
            }
            return LicenseCheckStep8.Check(seed, licenseKey, product);
        }
    }
    
    internal static class LicenseCheckStep8 {
        
        internal static bool Check(ulong seed, string licenseKey, tetiug product) {
            seed = (seed % ((ulong)(tetjmj.ahrtge(636))));
            // Each stage's modulus is applied to the output of the stage before it, so changing
            // one stage's lookup shifts every stage after it.
            if ((seed < new decimal(((int)(tetjmj.ahrtge(141)))))) {
                if (((seed % ((ulong)(tetjmj.ahrtge(637)))) < ((ulong)(tetjmj.ahrtge(638))))) {
                    seed = (seed ^ ((ulong)(tetjmj.ahrtge(639))));
                }
                if (((seed % ((ulong)(tetjmj.ahrtge(640)))).ToString(tetjmi.ahrtgb(10294)) + tetjmi.ahrtgb(10300)).ToArray().Count() < tetjmj.ahrtge(6)) {
                    return tetjmj.ahrtge(0) != 0;
                }
            }
            return LicenseCheckStep9.Check(seed, licenseKey, product);
        }
    }
    
    internal static class LicenseCheckStep9 {
        
        internal static bool Check(ulong seed, string licenseKey, tetiug product) {
            seed = (seed % ((ulong)(tetjmj.ahrtge(641))));
            // The mid-chain stages follow the same pattern, and the seed keeps shrinking or
            // staying the same under each modulus, apart from any XOR step.
            if ((seed < new decimal(((int)(tetjmj.ahrtge(101)))))) {
                if (((seed % ((ulong)(tetjmj.ahrtge(160)))) < ((ulong)(tetjmj.ahrtge(156))))) {
                    seed = (seed ^ ((ulong)(tetjmj.ahrtge(642))));
                }
                if (((seed % ((ulong)(tetjmj.ahrtge(643)))).ToString(tetjmi.ahrtgb(10443)) + tetjmi.ahrtgb(10449)).ToArray().Count() < tetjmj.ahrtge(6)) {
                    return tetjmj.ahrtge(0) != 0;
                }
            }
            return LicenseCheckStep10.Check(seed, licenseKey, product);
        }
    }
    
    internal static class LicenseCheckStep10 {
        
        internal static bool Check(ulong seed, string licenseKey, tetiug product) {
            seed = (seed % ((ulong)(tetjmj.ahrtge(644))));
            // The bound lookup is shared with the sixth check stage.
            if ((seed < new decimal(((int)(tetjmj.ahrtge(50)))))) {
                if (((seed % ((ulong)(tetjmj.ahrtge(645)))) < ((ulong)(tetjmj.ahrtge(27))))) {
                    seed = (seed ^ ((ulong)(tetjmj.ahrtge(646))));
                }
                if (((seed % ((ulong)(tetjmj.ahrtge(647)))).ToString(tetjmi.ahrtgb(10467)) + tetjmi.ahrtgb(10473)).ToArray().Count() < tetjmj.ahrtge(6)) {
                    return tetjmj.ahrtge(0) != 0;
                }
            }
            return LicenseCheckStep11.Check(seed, licenseKey, product);
        }
    }
    
    internal static class LicenseCheckStep11 {
        
        internal static bool Check(ulong seed, string licenseKey, tetiug product) {
            seed = (seed % ((ulong)(tetjmj.ahrtge(648))));
            // The XOR value below is applied only when the inner remainder falls under its own
            // bound.
            if ((seed < new decimal(((int)(tetjmj.ahrtge(37)))))) {
                if (((seed % ((ulong)(tetjmj.ahrtge(649)))) < ((ulong)(tetjmj.ahrtge(134))))) {
                    seed = (seed ^ ((ulong)(tetjmj.ahrtge(650))));
                }
                if (((seed % ((ulong)(tetjmj.ahrtge(651)))).ToString(tetjmi.ahrtgb(10368)) + tetjmi.ahrtgb(10382)).ToArray().Count() < tetjmj.ahrtge(6)) {
                    return tetjmj.ahrtge(0) != 0;
                }
            }
            return LicenseCheckStep12.Check(seed, licenseKey, product);
        }
    }
    
    internal static class LicenseCheckStep12 {
        
        internal static bool Check(ulong seed, string licenseKey, tetiug product) {
            seed = (seed % ((ulong)(tetjmj.ahrtge(652))));
            // Same reduce, branch and length-test pattern, with stage-specific lookups.
            if ((seed < new decimal(((int)(tetjmj.ahrtge(121)))))) {
                if (((seed % ((ulong)(tetjmj.ahrtge(653)))) < ((ulong)(tetjmj.ahrtge(44))))) {
                    seed = (seed ^ ((ulong)(tetjmj.ahrtge(654))));
                }
                if (((seed % ((ulong)(tetjmj.ahrtge(655)))).ToString(tetjmi.ahrtgb(10405)) + tetjmi.ahrtgb(10403)).ToArray().Count() < tetjmj.ahrtge(6)) {
                    return tetjmj.ahrtge(0) != 0;
                }
            }
            return LicenseCheckStep13.Check(seed, licenseKey, product);
        }
    }
    
    internal static class LicenseCheckStep13 {
        
        internal static bool Check(ulong seed, string licenseKey, tetiug product) {
            seed = (seed % ((ulong)(tetjmj.ahrtge(656))));
            // A change to this stage's format string or suffix index alters its length test
            // without touching the seed it forwards.
            if ((seed < new decimal(((int)(tetjmj.ahrtge(144)))))) {
                if (((seed % ((ulong)(tetjmj.ahrtge(657)))) < ((ulong)(tetjmj.ahrtge(42))))) {
                    seed = (seed ^ ((ulong)(tetjmj.ahrtge(658))));
                }
                if (((seed % ((ulong)(tetjmj.ahrtge(659)))).ToString(tetjmi.ahrtgb(10425)) + tetjmi.ahrtgb(10055)).ToArray().Count() < tetjmj.ahrtge(6)) {
                    return tetjmj.ahrtge(0) != 0;
                }
            }
            return LicenseCheckStep14.Check(seed, licenseKey, product);
        }
    }
    
    internal static class LicenseCheckStep14 {
        
        internal static bool Check(ulong seed, string licenseKey, tetiug product) {
            seed = (seed % ((ulong)(tetjmj.ahrtge(660))));
            // The bound lookup is shared with the twenty-second stage.
            if ((seed < new decimal(((int)(tetjmj.ahrtge(91)))))) {
                if (((seed % ((ulong)(tetjmj.ahrtge(661)))) < ((ulong)(tetjmj.ahrtge(662))))) {
                    seed = (seed ^ ((ulong)(tetjmj.ahrtge(663))));
                }
                if (((seed % ((ulong)(tetjmj.ahrtge(664)))).ToString(tetjmi.ahrtgb(10078)) + tetjmi.ahrtgb(10084)).ToArray().Count() < tetjmj.ahrtge(6)) {
                    return tetjmj.ahrtge(0) != 0;
                }
            }
            return LicenseCheckStep15.Check(seed, licenseKey, product);
        }
    }
    
    internal static class LicenseCheckStep15 {
        
        internal static bool Check(ulong seed, string licenseKey, tetiug product) {
            seed = (seed % ((ulong)(tetjmj.ahrtge(665))));
            // Same early-exit rule: a count below the threshold returns the shared fixed boolean.
            if ((seed < new decimal(((int)(tetjmj.ahrtge(139)))))) {
                if (((seed % ((ulong)(tetjmj.ahrtge(90)))) < ((ulong)(tetjmj.ahrtge(184))))) {
                    seed = (seed ^ ((ulong)(tetjmj.ahrtge(666))));
                }
                if (((seed % ((ulong)(tetjmj.ahrtge(667)))).ToString(tetjmi.ahrtgb(10099)) + tetjmi.ahrtgb(10105)).ToArray().Count() < tetjmj.ahrtge(6)) {
                    return tetjmj.ahrtge(0) != 0;
                }
            }
            return LicenseCheckStep16.Check(seed, licenseKey, product);
        }
    }
    
    internal static class LicenseCheckStep16 {
        
        internal static bool Check(ulong seed, string licenseKey, tetiug product) {
            seed = (seed % ((ulong)(tetjmj.ahrtge(668))));
            // Forwards the seed only after the length test fails or the block is skipped.
            if ((seed < new decimal(((int)(tetjmj.ahrtge(54)))))) {
                if (((seed % ((ulong)(tetjmj.ahrtge(669)))) < ((ulong)(tetjmj.ahrtge(157))))) {
                    seed = (seed ^ ((ulong)(tetjmj.ahrtge(670))));
                }
                if (((seed % ((ulong)(tetjmj.ahrtge(671)))).ToString(tetjmi.ahrtgb(10000)) + tetjmi.ahrtgb(10014)).ToArray().Count() < tetjmj.ahrtge(6)) {
                    return tetjmj.ahrtge(0) != 0;
                }
            }
            return LicenseCheckStep17.Check(seed, licenseKey, product);
        }
    }
    
    internal static class LicenseCheckStep17 {
        
        internal static bool Check(ulong seed, string licenseKey, tetiug product) {
            seed = (seed % ((ulong)(tetjmj.ahrtge(672))));
            // The inner modulus and bound come from lookups distinct from those of the outer test.
            if ((seed < new decimal(((int)(tetjmj.ahrtge(89)))))) {
                if (((seed % ((ulong)(tetjmj.ahrtge(106)))) < ((ulong)(tetjmj.ahrtge(118))))) {
                    seed = (seed ^ ((ulong)(tetjmj.ahrtge(673))));
                }
                if (((seed % ((ulong)(tetjmj.ahrtge(674)))).ToString(tetjmi.ahrtgb(10037)) + tetjmi.ahrtgb(10035)).ToArray().Count() < tetjmj.ahrtge(6)) {
                    return tetjmj.ahrtge(0) != 0;
                }
            }
            return LicenseCheckStep18.Check(seed, licenseKey, product);
        }
    }
    
    internal static class LicenseCheckStep18 {
        
        internal static bool Check(ulong seed, string licenseKey, tetiug product) {
            seed = (seed % ((ulong)(tetjmj.ahrtge(675))));
            // The eighteenth and nineteenth stages compare against the same bound lookup after
            // different moduli.
            if ((seed < new decimal(((int)(tetjmj.ahrtge(80)))))) {
                if (((seed % ((ulong)(tetjmj.ahrtge(17)))) < ((ulong)(tetjmj.ahrtge(616))))) {
                    seed = (seed ^ ((ulong)(tetjmj.ahrtge(676))));
                }
                if (((seed % ((ulong)(tetjmj.ahrtge(677)))).ToString(tetjmi.ahrtgb(10186)) + tetjmi.ahrtgb(10192)).ToArray().Count() < tetjmj.ahrtge(6)) {
                    return tetjmj.ahrtge(0) != 0;
                }
            }
            return LicenseCheckStep19.Check(seed, licenseKey, product);
        }
    }
    
    internal static class LicenseCheckStep19 {
        
        internal static bool Check(ulong seed, string licenseKey, tetiug product) {
            seed = (seed % ((ulong)(tetjmj.ahrtge(678))));
            // Shares its bound lookup with the stage before it.
            if ((seed < new decimal(((int)(tetjmj.ahrtge(80)))))) {
                if (((seed % ((ulong)(tetjmj.ahrtge(679)))) < ((ulong)(tetjmj.ahrtge(586))))) {
                    seed = (seed ^ ((ulong)(tetjmj.ahrtge(680))));
                }
                if (((seed % ((ulong)(tetjmj.ahrtge(681)))).ToString(tetjmi.ahrtgb(10223)) + tetjmi.ahrtgb(10229)).ToArray().Count() < tetjmj.ahrtge(6)) {
                    return tetjmj.ahrtge(0) != 0;
                }
            }
            return LicenseCheckStep20.Check(seed, licenseKey, product);
        }
    }
    
    internal static class LicenseCheckStep20 {
        
        internal static bool Check(ulong seed, string licenseKey, tetiug product) {
            seed = (seed % ((ulong)(tetjmj.ahrtge(682))));
            // The remaining stages continue the pattern toward the final call.
            if ((seed < new decimal(((int)(tetjmj.ahrtge(29)))))) {
                if (((seed % ((ulong)(tetjmj.ahrtge(683)))) < ((ulong)(tetjmj.ahrtge(128))))) {
                    seed = (seed ^ ((ulong)(tetjmj.ahrtge(684))));
                }
                if (((seed % ((ulong)(tetjmj.ahrtge(685)))).ToString(tetjmi.ahrtgb(10124)) + tetjmi.ahrtgb(10122)).ToArray().Count() < tetjmj.ahrtge(6)) {
                    return tetjmj.ahrtge(0) != 0;
                }
            }
            return LicenseCheckStep21.Check(seed, licenseKey, product);
        }
    }
    
    internal static class LicenseCheckStep21 {
        
        internal static bool Check(ulong seed, string licenseKey, tetiug product) {
            seed = (seed % ((ulong)(tetjmj.ahrtge(686))));
            // Stage-specific lookups again, while the early-exit value stays the same across all
            // stages.
            if ((seed < new decimal(((int)(tetjmj.ahrtge(90)))))) {
                if (((seed % ((ulong)(tetjmj.ahrtge(687)))) < ((ulong)(tetjmj.ahrtge(112))))) {
                    seed = (seed ^ ((ulong)(tetjmj.ahrtge(688))));
                }
                if (((seed % ((ulong)(tetjmj.ahrtge(689)))).ToString(tetjmi.ahrtgb(10145)) + tetjmi.ahrtgb(10159)).ToArray().Count() < tetjmj.ahrtge(6)) {
                    return tetjmj.ahrtge(0) != 0;
                }
            }
            return LicenseCheckStep22.Check(seed, licenseKey, product);
        }
    }
    
    internal static class LicenseCheckStep22 {
        
        internal static bool Check(ulong seed, string licenseKey, tetiug product) {
            seed = (seed % ((ulong)(tetjmj.ahrtge(690))));
            // The XOR condition here compares against a lookup index that is also used as a
            // modulus index in the sixteenth stage.
            if ((seed < new decimal(((int)(tetjmj.ahrtge(91)))))) {
                if (((seed % ((ulong)(tetjmj.ahrtge(93)))) < ((ulong)(tetjmj.ahrtge(669))))) {
                    seed = (seed ^ ((ulong)(tetjmj.ahrtge(691))));
                }
                if (((seed % ((ulong)(tetjmj.ahrtge(692)))).ToString(tetjmi.ahrtgb(9798)) + tetjmi.ahrtgb(9804)).ToArray().Count() < tetjmj.ahrtge(6)) {
                    return tetjmj.ahrtge(0) != 0;
                }
            }
            return LicenseCheckStep23.Check(seed, licenseKey, product);
        }
    }
    
    internal static class LicenseCheckStep23 {
        
        internal static bool Check(ulong seed, string licenseKey, tetiug product) {
            seed = (seed % ((ulong)(tetjmj.ahrtge(693))));
            // Last check stage. Its forwarded seed is the only value derived by the whole chain
            // that reaches the final call.
            if ((seed < new decimal(((int)(tetjmj.ahrtge(77)))))) {
                if (((seed % ((ulong)(tetjmj.ahrtge(694)))) < ((ulong)(tetjmj.ahrtge(119))))) {
                    seed = (seed ^ ((ulong)(tetjmj.ahrtge(695))));
                }
                if (((seed % ((ulong)(tetjmj.ahrtge(696)))).ToString(tetjmi.ahrtgb(9819)) + tetjmi.ahrtgb(9825)).ToArray().Count() < tetjmj.ahrtge(6)) {
                    return tetjmj.ahrtge(0) != 0;
                }
            }
            // The chain's result is whatever tetizy.drmauh returns for the final seed and the
            // untouched key and product. If it throws, ValidateLicenseKey wraps the exception.
            return tetizy.drmauh(seed, licenseKey, product);
        }
    }
}
