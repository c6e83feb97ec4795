/*
 * Two chains of static steps pass a ulong seed, the license key and a vnbbql product from one step
 * to the next. The guard chain is LicenseGuardStep1 to LicenseGuardStep6 and then
 * LicenseGuardTrigger; it returns nothing, any step may stop it early, and if it reaches the
 * trigger, vnbcap.iwfiqm may be called with the key and product. The check chain starts in
 * LicenseCheck.Validate from a fixed seed and runs LicenseCheckStep1 to LicenseCheckStep21. Its
 * bool comes either from an early return in a step or from vnbbwb.dnesqp at the end. Each step
 * reduces the seed, may XOR it, and tests the length of a formatted string before forwarding it.
 * Order matters: every step receives the seed as the previous one left it, so moving or removing a
 * step changes every later seed.
 */
namespace Iron.Ocr.Extensions {
    using System;
    using System.Linq;
    using EvtaLiaware.Exceptions;
    
    /// <summary>
    /// First link of the guard chain; it receives the caller's seed as is and forwards its reduced
    /// form to LicenseGuardStep2.
    /// </summary>
    internal static class LicenseGuardStep1 {
        
        /// <summary>
        /// The seed parameter is reassigned, so the value forwarded at the end is the reduced and
        /// possibly XORed one, not the caller's. For a divisor m the modulo leaves the seed between
        /// 0 and m-1; for example, with m equal to 10 a seed of 27 becomes 7.
        /// </summary>
        internal static void Run(ulong seed, string licenseKey, vnbbql product) {
            seed = (ulong)(seed % ((ulong)(vnbchj.wmxmbl(501))));
            // Only seeds below this threshold reach the XOR and the early-return test; larger ones
            // go straight on to the next step.
            if ((seed < ((ulong)(vnbchj.wmxmbl(502))))) {
                // The XOR is applied after the threshold test, so the seed forwarded from this
                // branch is not bound by that threshold.
                if (((seed % ((ulong)(vnbchj.wmxmbl(503)))) < ((ulong)(vnbchj.wmxmbl(41))))) {
                    seed = (ulong)(seed ^ ((ulong)(vnbchj.wmxmbl(504))));
                }
                // The remainder is formatted with a format string from vnbchi.wmxmbi and then
                // hashed with string.GetHashCode. On .NET Core that hash is randomized per
                // process, so the same seed can give different values on different runs.
                int hashCode = ((seed % ((ulong)(vnbchj.wmxmbl(505)))).ToString(vnbchi.wmxmbi(717)).GetHashCode());
                // The count is the length of the hash's decimal text plus the length of the second
                // string. The hash text is 1 to 11 characters, counting a minus sign. When
                // vnbchj.wmxmbl(7) is larger than the count, Run returns, and neither the later
                // steps nor the trigger run.
                if ((vnbchj.wmxmbl(7) > hashCode.ToString().ToArray().Concat(vnbchi.wmxmbi(715).ToString().ToArray()).ToArray().Count())) {
                    return;
                }
            }
            LicenseGuardStep2.Run(seed, licenseKey, product);
        }
    }
    
    /// <summary>
    /// Second guard step, shaped like the first but with its own constants; it forwards to
    /// LicenseGuardStep3.
    /// </summary>
    internal static class LicenseGuardStep2 {
        
        internal static void Run(ulong seed, string licenseKey, vnbbql product) {
            seed = (ulong)(seed % ((ulong)(vnbchj.wmxmbl(506))));
            if ((seed < ((ulong)(vnbchj.wmxmbl(507))))) {
                if (((seed % ((ulong)(vnbchj.wmxmbl(508)))) < ((ulong)(vnbchj.wmxmbl(9))))) {
                    seed = (ulong)(seed ^ ((ulong)(vnbchj.wmxmbl(509))));
                }
                // As in the first step, this text's length depends on a per-process string hash,
                // so whether this step stops the chain can change between runs.
                int hashCode = ((seed % ((ulong)(vnbchj.wmxmbl(510)))).ToString(vnbchi.wmxmbi(734)).GetHashCode());
                if ((vnbchj.wmxmbl(7) > hashCode.ToString().ToArray().Concat(vnbchi.wmxmbi(724).ToString().ToArray()).ToArray().Count())) {
                    return;
                }
            }
            LicenseGuardStep3.Run(seed, licenseKey, product);
        }
    }
    
    /// <summary>
    /// Third guard step; it forwards to LicenseGuardStep4 unless its length test returns early.
    /// </summary>
    internal static class LicenseGuardStep3 {
        
        internal static void Run(ulong seed, string licenseKey, vnbbql product) {
            seed = (ulong)(seed % ((ulong)(vnbchj.wmxmbl(511))));
            if ((seed < ((ulong)(vnbchj.wmxmbl(512))))) {
                if (((seed % ((ulong)(vnbchj.wmxmbl(513)))) < ((ulong)(vnbchj.wmxmbl(22))))) {
                    seed = (ulong)(seed ^ ((ulong)(vnbchj.wmxmbl(514))));
                }
                int hashCode = ((seed % ((ulong)(vnbchj.wmxmbl(515)))).ToString(vnbchi.wmxmbi(723)).GetHashCode());
                if ((vnbchj.wmxmbl(7) > hashCode.ToString().ToArray().Concat(vnbchi.wmxmbi(553).ToString().ToArray()).ToArray().Count())) {
                    return;
                }
            }
            LicenseGuardStep4.Run(seed, licenseKey, product);
        }
    }
    
    /// <summary>
    /// Fourth guard step; it forwards to LicenseGuardStep5 unless its length test returns early.
    /// </summary>
    internal static class LicenseGuardStep4 {
        
        internal static void Run(ulong seed, string licenseKey, vnbbql product) {
            seed = (ulong)(seed % ((ulong)(vnbchj.wmxmbl(516))));
            if ((seed < ((ulong)(vnbchj.wmxmbl(517))))) {
                if (((seed % ((ulong)(vnbchj.wmxmbl(518)))) < ((ulong)(vnbchj.wmxmbl(9))))) {
                    seed = (ulong)(seed ^ ((ulong)(vnbchj.wmxmbl(519))));
                }
                int hashCode = ((seed % ((ulong)(vnbchj.wmxmbl(70)))).ToString(vnbchi.wmxmbi(572)).GetHashCode());
                if ((vnbchj.wmxmbl(7) > hashCode.ToString().ToArray().Concat(vnbchi.wmxmbi(570).ToString().ToArray()).ToArray().Count())) {
                    return;
                }
            }
            LicenseGuardStep5.Run(seed, licenseKey, product);
        }
    }
    
    /// <summary>
    /// Fifth guard step; it forwards to LicenseGuardStep6 unless its length test returns early.
    /// </summary>
    internal static class LicenseGuardStep5 {
        
        internal static void Run(ulong seed, string licenseKey, vnbbql product) {
            seed = (ulong)(seed % ((ulong)(vnbchj.wmxmbl(520))));
            if ((seed < ((ulong)(vnbchj.wmxmbl(521))))) {
                if (((seed % ((ulong)(vnbchj.wmxmbl(522)))) < ((ulong)(vnbchj.wmxmbl(7))))) {
                    seed = (ulong)(seed ^ ((ulong)(vnbchj.wmxmbl(523))));
                }
                int hashCode = ((seed % ((ulong)(vnbchj.wmxmbl(447)))).ToString(vnbchi.wmxmbi(525)).GetHashCode());
                if ((vnbchj.wmxmbl(7) > hashCode.ToString().ToArray().Concat(vnbchi.wmxmbi(523).ToString().ToArray()).ToArray().Count())) {
                    return;
                }
            }
            LicenseGuardStep6.Run(seed, licenseKey, product);
        }
    }
    
    /// <summary>
    /// Sixth and last guard step; only a seed that passes here reaches LicenseGuardTrigger.
    /// </summary>
    internal static class LicenseGuardStep6 {
        
        internal static void Run(ulong seed, string licenseKey, vnbbql product) {
            seed = (ulong)(seed % ((ulong)(vnbchj.wmxmbl(524))));
            if ((seed < ((ulong)(vnbchj.wmxmbl(525))))) {
                if (((seed % ((ulong)(vnbchj.wmxmbl(526)))) < ((ulong)(vnbchj.wmxmbl(41))))) {
                    seed = (ulong)(seed ^ ((ulong)(vnbchj.wmxmbl(527))));
                }
                int hashCode = ((seed % ((ulong)(vnbchj.wmxmbl(528)))).ToString(vnbchi.wmxmbi(514)).GetHashCode());
                if ((vnbchj.wmxmbl(7) > hashCode.ToString().ToArray().Concat(vnbchi.wmxmbi(536).ToString().ToArray()).ToArray().Count())) {
                    return;
                }
            }
            // The trigger receives the seed after six reductions.
            LicenseGuardTrigger.Run(seed, licenseKey, product);
        }
    }
    
    /// <summary>
    /// Ends the guard chain and decides whether vnbcap.iwfiqm is called for the key and product.
    /// </summary>
    internal static class LicenseGuardTrigger {
        
        /// <summary>
        /// Static, so it is shared by every call in the process. This code only assigns it while it
        /// is false, so once it becomes true, every later Run returns before vnbcap.iwfiqm.
        /// </summary>
        internal static bool suppressed;
        
        internal static void Run(ulong seed, string licenseKey, vnbbql product) {
            // DateTime.Now.Millisecond is between 0 and 999, so one incoming seed can become up to
            // 1000 different values, depending on when Run is called.
            seed = (ulong)(seed + ((ulong)(DateTime.Now.Millisecond)));
            // The string joins the decimal seed, a vnbchi piece, the license key and another
            // vnbchi piece. Concatenation treats a null key as empty text, so a null key does not
            // throw here.
            string hash = (((seed.ToString() + vnbchi.wmxmbi(530)) + licenseKey) + vnbchi.wmxmbi(616));
            // Writing the flag only while it is false makes a match stick: a mismatch leaves it
            // false for the next call, and a match sets it for the rest of the process.
            if ((!LicenseGuardTrigger.suppressed)) {
                LicenseGuardTrigger.suppressed = (hash == seed.ToString(vnbchi.wmxmbi(609)));
            }
            if (LicenseGuardTrigger.suppressed) {
                return;
            }
            // Reached only while the flag is false, after all six guard steps have passed.
            vnbcap.iwfiqm(licenseKey, product);
        }
    }
    
    /// <summary>
    /// Entry point of the check chain. It turns any failure into a LicensingException, so callers
    /// see either a bool or that exception.
    /// </summary>
    internal static class LicenseCheck {
        
        /// <summary>
        /// Starts from the same fixed seed on every call. The check steps use neither the clock nor
        /// a string hash, so for fixed constants the path through the chain is the same each time.
        /// </summary>
        public static bool Validate(string licenseKey, vnbbql product) {
            try {
                ulong seed = ((ulong)(vnbchj.wmxmbl(529)));
                return LicenseCheckStep1.Check(seed, licenseKey, product);
            }
            catch (System.Exception ex) {
                // Any exception from the steps or from vnbbwb.dnesqp is rethrown as a
                // LicensingException holding the product and the trimmed message, or an empty
                // string when the message is null. Only those two values go to the new exception.
                throw new LicensingException(product, (ex.Message ?? "").Trim());
            }
        }
    }
    
    /// <summary>
    /// First check step; it reduces the fixed seed from Validate and either returns a result or
    /// hands off to LicenseCheckStep2.
    /// </summary>
    internal static class LicenseCheckStep1 {
        
        internal static bool Check(ulong seed, string licenseKey, vnbbql product) {
            seed = (ulong)(seed % ((ulong)(vnbchj.wmxmbl(530))));
            // The ulong seed is compared as a decimal. A decimal holds every ulong value exactly,
            // so this comparison agrees with a plain integer comparison.
            if ((seed < ((decimal)(vnbchj.wmxmbl(531))))) {
                // As in the guard steps, the XOR happens only when the remainder falls below the
                // bound, and after the threshold test.
                if (((seed % ((ulong)(vnbchj.wmxmbl(532)))) < ((ulong)(vnbchj.wmxmbl(533))))) {
                    seed = (ulong)(seed ^ ((ulong)(vnbchj.wmxmbl(534))));
                }
                // Unlike the guard steps, the formatted remainder is used directly, with no hash,
                // so for a given incoming seed the outcome is the same on every run. Calling
                // ToString on rnd gives back the same text.
                string rnd = (seed % ((ulong)(vnbchj.wmxmbl(535)))).ToString(vnbchi.wmxmbi(611));
                if ((vnbchj.wmxmbl(7) > rnd.ToString().ToArray().Concat(vnbchi.wmxmbi(633).ToString().ToArray()).ToArray().Count())) {
                    // On an early return the result is whether vnbchj.wmxmbl(0) is non-zero. That
                    // bool becomes Validate's result, and no later step and not vnbbwb.dnesqp
                    // runs.
                    return (0 != (vnbchj.wmxmbl(0)));
                }
            }
            return LicenseCheckStep2.Check(seed, licenseKey, product);
        }
    }
    
    /// <summary>
    /// Second check step, shaped like the first with its own constants; it hands off to
    /// LicenseCheckStep3.
    /// </summary>
    internal static class LicenseCheckStep2 {
        
        internal static bool Check(ulong seed, string licenseKey, vnbbql product) {
            seed = (ulong)(seed % ((ulong)(vnbchj.wmxmbl(536))));
            if ((seed < ((decimal)(vnbchj.wmxmbl(537))))) {
                if (((seed % ((ulong)(vnbchj.wmxmbl(538)))) < ((ulong)(vnbchj.wmxmbl(539))))) {
                    seed = (ulong)(seed ^ ((ulong)(vnbchj.wmxmbl(540))));
                }
                string rnd = (seed % ((ulong)(vnbchj.wmxmbl(541)))).ToString(vnbchi.wmxmbi(576));
                if ((vnbchj.wmxmbl(7) > rnd.ToString().ToArray().Concat(vnbchi.wmxmbi(606).ToString().ToArray()).ToArray().Count())) {
                    return (0 != (vnbchj.wmxmbl(0)));
                }
            }
            return LicenseCheckStep3.Check(seed, licenseKey, product);
        }
    }
    
    /// <summary>
    /// Third check step; it hands off to LicenseCheckStep4 unless its length test returns early.
    /// </summary>
    internal static class LicenseCheckStep3 {
        
        internal static bool Check(ulong seed, string licenseKey, vnbbql product) {
            seed = (ulong)(seed % ((ulong)(vnbchj.wmxmbl(542))));
            if ((seed < ((decimal)(vnbchj.wmxmbl(543))))) {
                if (((seed % ((ulong)(vnbchj.wmxmbl(145)))) < ((ulong)(vnbchj.wmxmbl(121))))) {
                    seed = (ulong)(seed ^ ((ulong)(vnbchj.wmxmbl(544))));
                }
                string rnd = (seed % ((ulong)(vnbchj.wmxmbl(545)))).ToString(vnbchi.wmxmbi(933));
                if ((vnbchj.wmxmbl(7) > rnd.ToString().ToArray().Concat(vnbchi.wmxmbi(931).ToString().ToArray()).ToArray().Count())) {
                    return (0 != (vnbchj.wmxmbl(0)));
                }
            }
            return LicenseCheckStep4.Check(seed, licenseKey, product);
        }
    }
    
    /// <summary>
    /// Fourth check step; it hands off to LicenseCheckStep5 unless its length test returns early.
    /// </summary>
    internal static class LicenseCheckStep4 {
        
        internal static bool Check(ulong seed, string licenseKey, vnbbql product) {
            seed = (ulong)(seed % ((ulong)(vnbchj.wmxmbl(546))));
            if ((seed < ((decimal)(vnbchj.wmxmbl(547))))) {
                if (((seed % ((ulong)(vnbchj.wmxmbl(404)))) < ((ulong)(vnbchj.wmxmbl(548))))) {
                    seed = (ulong)(seed ^ ((ulong)(vnbchj.wmxmbl(549))));
                }
                string rnd = (seed % ((ulong)(vnbchj.wmxmbl(550)))).ToString(vnbchi.wmxmbi(906));
                if ((vnbchj.wmxmbl(7) > rnd.ToString().ToArray().Concat(vnbchi.wmxmbi(896).ToString().ToArray()).ToArray().Count())) {
                    return (0 != (vnbchj.wmxmbl(0)));
                }
            }
            return LicenseCheckStep5.Check(seed, licenseKey, product);
        }
    }
    
    /// <summary>
    /// Fifth check step; it hands off to LicenseCheckStep6 unless its length test returns early.
    /// </summary>
    internal static class LicenseCheckStep5 {
        
        internal static bool Check(ulong seed, string licenseKey, vnbbql product) {
            seed = (ulong)(seed % ((ulong)(vnbchj.wmxmbl(551))));
            if ((seed < ((decimal)(vnbchj.wmxmbl(552))))) {
                if (((seed % ((ulong)(vnbchj.wmxmbl(553)))) < ((ulong)(vnbchj.wmxmbl(465))))) {
                    seed = (ulong)(seed ^ ((ulong)(vnbchj.wmxmbl(554))));
                }
                string rnd = (seed % ((ulong)(vnbchj.wmxmbl(555)))).ToString(vnbchi.wmxmbi(1007));
                if ((vnbchj.wmxmbl(7) > rnd.ToString().ToArray().Concat(vnbchi.wmxmbi(997).ToString().ToArray()).ToArray().Count())) {
                    return (0 != (vnbchj.wmxmbl(0)));
                }
            }
            return LicenseCheckStep6.Check(seed, licenseKey, product);
        }
    }
    
    /// <summary>
    /// Sixth check step; it hands off to LicenseCheckStep7 unless its length test returns early.
    /// </summary>
    internal static class LicenseCheckStep6 {
        
        internal static bool Check(ulong seed, string licenseKey, vnbbql product) {
            seed = (ulong)(seed % ((ulong)(vnbchj.wmxmbl(556))));
            if ((seed < ((decimal)(vnbchj.wmxmbl(557))))) {
                if (((seed % ((ulong)(vnbchj.wmxmbl(33)))) < ((ulong)(vnbchj.wmxmbl(66))))) {
                    seed = (ulong)(seed ^ ((ulong)(vnbchj.wmxmbl(558))));
                }
                string rnd = (seed % ((ulong)(vnbchj.wmxmbl(559)))).ToString(vnbchi.wmxmbi(1011));
                if ((vnbchj.wmxmbl(7) > rnd.ToString().ToArray().Concat(vnbchi.wmxmbi(969).ToString().ToArray()).ToArray().Count())) {
                    return (0 != (vnbchj.wmxmbl(0)));
                }
            }
            return LicenseCheckStep7.Check(seed, licenseKey, product);
        }
    }
    
    /// <summary>
    /// Seventh check step. Its threshold uses the same vnbchj.wmxmbl(543) value as
    /// LicenseCheckStep3, but here it is applied to a seed already reduced by four more steps.
    /// </summary>
    internal static class LicenseCheckStep7 {
        
        internal static bool Check(ulong seed, string licenseKey, vnbbql product) {
            seed = (ulong)(seed % ((ulong)(vnbchj.wmxmbl(560))));
            if ((seed < ((decimal)(vnbchj.wmxmbl(543))))) {
                if (((seed % ((ulong)(vnbchj.wmxmbl(561)))) < ((ulong)(vnbchj.wmxmbl(562))))) {
                    seed = (ulong)(seed ^ ((ulong)(vnbchj.wmxmbl(563))));
                }
                string rnd = (seed % ((ulong)(vnbchj.wmxmbl(564)))).ToString(vnbchi.wmxmbi(976));
                if ((vnbchj.wmxmbl(7) > rnd.ToString().ToArray().Concat(vnbchi.wmxmbi(814).ToString().ToArray()).ToArray().Count())) {
                    return (0 != (vnbchj.wmxmbl(0)));
                }
            }
            return LicenseCheckStep8.Check(seed, licenseKey, product);
        }
    }
    
    /// <summary>
    /// Eighth check step; it hands off to LicenseCheckStep9 unless its length test returns early.
    /// </summary>
    internal static class LicenseCheckStep8 {
        
        internal static bool Check(ulong seed, string licenseKey, vnbbql product) {
            seed = (ulong)(seed % ((ulong)(vnbchj.wmxmbl(565))));
            if ((seed < ((decimal)(vnbchj.wmxmbl(566))))) {
                if (((seed % ((ulong)(vnbchj.wmxmbl(567)))) < ((ulong)(vnbchj.wmxmbl(568))))) {
                    seed = (ulong)(seed ^ ((ulong)(vnbchj.wmxmbl(569))));
                }
                string rnd = (seed % ((ulong)(vnbchj.wmxmbl(570)))).ToString(vnbchi.wmxmbi(821));
                if ((vnbchj.wmxmbl(7) > rnd.ToString().ToArray().Concat(vnbchi.wmxmbi(819).ToString().ToArray()).ToArray().Count())) {
                    return (0 != (vnbchj.wmxmbl(0)));
                }
            }
            return LicenseCheckStep9.Check(seed, licenseKey, product);
        }
    }
    
    /// <summary>
    /// Ninth check step; it hands off to LicenseCheckStep10 unless its length test returns early.
    /// </summary>
    internal static class LicenseCheckStep9 {
        
        internal static bool Check(ulong seed, string licenseKey, vnbbql product) {
            seed = (ulong)(seed % ((ulong)(vnbchj.wmxmbl(571))));
            if ((seed < ((decimal)(vnbchj.wmxmbl(572))))) {
                if (((seed % ((ulong)(vnbchj.wmxmbl(573)))) < ((ulong)(vnbchj.wmxmbl(57))))) {
                    seed = (ulong)(seed ^ ((ulong)(vnbchj.wmxmbl(574))));
                }
                string rnd = (seed % ((ulong)(vnbchj.wmxmbl(575)))).ToString(vnbchi.wmxmbi(798));
                if ((vnbchj.wmxmbl(7) > rnd.ToString().ToArray().Concat(vnbchi.wmxmbi(788).ToString().ToArray()).ToArray().Count())) {
                    return (0 != (vnbchj.wmxmbl(0)));
                }
            }
            return LicenseCheckStep10.Check(seed, licenseKey, product);
        }
    }
    
    /// <summary>
    /// Tenth check step. It reuses the threshold value of LicenseCheckStep6 and hands off to
    /// LicenseCheckStep11.
    /// </summary>
    internal static class LicenseCheckStep10 {
        
        internal static bool Check(ulong seed, string licenseKey, vnbbql product) {
            seed = (ulong)(seed % ((ulong)(vnbchj.wmxmbl(576))));
            if ((seed < ((decimal)(vnbchj.wmxmbl(557))))) {
                if (((seed % ((ulong)(vnbchj.wmxmbl(577)))) < ((ulong)(vnbchj.wmxmbl(20))))) {
                    seed = (ulong)(seed ^ ((ulong)(vnbchj.wmxmbl(578))));
                }
                string rnd = (seed % ((ulong)(vnbchj.wmxmbl(579)))).ToString(vnbchi.wmxmbi(870));
                if ((vnbchj.wmxmbl(7) > rnd.ToString().ToArray().Concat(vnbchi.wmxmbi(892).ToString().ToArray()).ToArray().Count())) {
                    return (0 != (vnbchj.wmxmbl(0)));
                }
            }
            return LicenseCheckStep11.Check(seed, licenseKey, product);
        }
    }
    
    /// <summary>
    /// Eleventh check step; it hands off to LicenseCheckStep12 unless its length test returns
    /// early.
    /// </summary>
    internal static class LicenseCheckStep11 {
        
        internal static bool Check(ulong seed, string licenseKey, vnbbql product) {
            seed = (ulong)(seed % ((ulong)(vnbchj.wmxmbl(580))));
            if ((seed < ((decimal)(vnbchj.wmxmbl(42))))) {
                if (((seed % ((ulong)(vnbchj.wmxmbl(581)))) < ((ulong)(vnbchj.wmxmbl(53))))) {
                    seed = (ulong)(seed ^ ((ulong)(vnbchj.wmxmbl(582))));
                }
                string rnd = (seed % ((ulong)(vnbchj.wmxmbl(583)))).ToString(vnbchi.wmxmbi(843));
                if ((vnbchj.wmxmbl(7) > rnd.ToString().ToArray().Concat(vnbchi.wmxmbi(833).ToString().ToArray()).ToArray().Count())) {
                    return (0 != (vnbchj.wmxmbl(0)));
                }
            }
            return LicenseCheckStep12.Check(seed, licenseKey, product);
        }
    }
    
    /// <summary>
    /// Twelfth check step; it hands off to LicenseCheckStep13 unless its length test returns early.
    /// </summary>
    internal static class LicenseCheckStep12 {
        
        internal static bool Check(ulong seed, string licenseKey, vnbbql product) {
            seed = (ulong)(seed % ((ulong)(vnbchj.wmxmbl(584))));
            if ((seed < ((decimal)(vnbchj.wmxmbl(585))))) {
                if (((seed % ((ulong)(vnbchj.wmxmbl(586)))) < ((ulong)(vnbchj.wmxmbl(552))))) {
                    seed = (ulong)(seed ^ ((ulong)(vnbchj.wmxmbl(587))));
                }
                string rnd = (seed % ((ulong)(vnbchj.wmxmbl(588)))).ToString(vnbchi.wmxmbi(1192));
                if ((vnbchj.wmxmbl(7) > rnd.ToString().ToArray().Concat(vnbchi.wmxmbi(1190).ToString().ToArray()).ToArray().Count())) {
                    return (0 != (vnbchj.wmxmbl(0)));
                }
            }
            return LicenseCheckStep13.Check(seed, licenseKey, product);
        }
    }
    
    /// <summary>
    /// Thirteenth check step; it hands off to LicenseCheckStep14 unless its length test returns
    /// early.
    /// </summary>
    internal static class LicenseCheckStep13 {
        
        internal static bool Check(ulong seed, string licenseKey, vnbbql product) {
            seed = (ulong)(seed % ((ulong)(vnbchj.wmxmbl(589))));
            if ((seed < ((decimal)(vnbchj.wmxmbl(590))))) {
                if (((seed % ((ulong)(vnbchj.wmxmbl(591)))) < ((ulong)(vnbchj.wmxmbl(365))))) {
                    seed = (ulong)(seed ^ ((ulong)(vnbchj.wmxmbl(592))));
                }
                string rnd = (seed % ((ulong)(vnbchj.wmxmbl(593)))).ToString(vnbchi.wmxmbi(1164));
                if ((vnbchj.wmxmbl(7) > rnd.ToString().ToArray().Concat(vnbchi.wmxmbi(1162).ToString().ToArray()).ToArray().Count())) {
                    return (0 != (vnbchj.wmxmbl(0)));
                }
            }
            return LicenseCheckStep14.Check(seed, licenseKey, product);
        }
    }
    
    /// <summary>
    /// Fourteenth check step; it hands off to LicenseCheckStep15 unless its length test returns
    /// early.
    /// </summary>
    internal static class LicenseCheckStep14 {
        
        internal static bool Check(ulong seed, string licenseKey, vnbbql product) {
            seed = (ulong)(seed % ((ulong)(vnbchj.wmxmbl(594))));
            if ((seed < ((decimal)(vnbchj.wmxmbl(595))))) {
                if (((seed % ((ulong)(vnbchj.wmxmbl(596)))) < ((ulong)(vnbchj.wmxmbl(597))))) {
                    seed = (ulong)(seed ^ ((ulong)(vnbchj.wmxmbl(598))));
                }
                string rnd = (seed % ((ulong)(vnbchj.wmxmbl(599)))).ToString(vnbchi.wmxmbi(1169));
                if ((vnbchj.wmxmbl(7) > rnd.ToString().ToArray().Concat(vnbchi.wmxmbi(1263).ToString().ToArray()).ToArray().Count())) {
                    return (0 != (vnbchj.wmxmbl(0)));
                }
            }
            return LicenseCheckStep15.Check(seed, licenseKey, product);
        }
    }
    
    /// <summary>
    /// Fifteenth check step; it hands off to LicenseCheckStep16 unless its length test returns
    /// early.
    /// </summary>
    internal static class LicenseCheckStep15 {
        
        internal static bool Check(ulong seed, string licenseKey, vnbbql product) {
            seed = (ulong)(seed % ((ulong)(vnbchj.wmxmbl(600))));
            if ((seed < ((decimal)(vnbchj.wmxmbl(601))))) {
                if (((seed % ((ulong)(vnbchj.wmxmbl(602)))) < ((ulong)(vnbchj.wmxmbl(76))))) {
                    seed = (ulong)(seed ^ ((ulong)(vnbchj.wmxmbl(603))));
                }
                string rnd = (seed % ((ulong)(vnbchj.wmxmbl(604)))).ToString(vnbchi.wmxmbi(1270));
                if ((vnbchj.wmxmbl(7) > rnd.ToString().ToArray().Concat(vnbchi.wmxmbi(1228).ToString().ToArray()).ToArray().Count())) {
                    return (0 != (vnbchj.wmxmbl(0)));
                }
            }
            return LicenseCheckStep16.Check(seed, licenseKey, product);
        }
    }
    
    /// <summary>
    /// Sixteenth check step; it hands off to LicenseCheckStep17 unless its length test returns
    /// early.
    /// </summary>
    internal static class LicenseCheckStep16 {
        
        internal static bool Check(ulong seed, string licenseKey, vnbbql product) {
            seed = (ulong)(seed % ((ulong)(vnbchj.wmxmbl(605))));
            if ((seed < ((decimal)(vnbchj.wmxmbl(606))))) {
                if (((seed % ((ulong)(vnbchj.wmxmbl(607)))) < ((ulong)(vnbchj.wmxmbl(65))))) {
                    seed = (ulong)(seed ^ ((ulong)(vnbchj.wmxmbl(608))));
                }
                string rnd = (seed % ((ulong)(vnbchj.wmxmbl(609)))).ToString(vnbchi.wmxmbi(1243));
                if ((vnbchj.wmxmbl(7) > rnd.ToString().ToArray().Concat(vnbchi.wmxmbi(1233).ToString().ToArray()).ToArray().Count())) {
                    return (0 != (vnbchj.wmxmbl(0)));
                }
            }
            return LicenseCheckStep17.Check(seed, licenseKey, product);
        }
    }
    
    /// <summary>
    /// Seventeenth check step; it hands off to LicenseCheckStep18 unless its length test returns
    /// early.
    /// </summary>
    internal static class LicenseCheckStep17 {
        
        internal static bool Check(ulong seed, string licenseKey, vnbbql product) {
            seed = (ulong)(seed % ((ulong)(vnbchj.wmxmbl(610))));
            if ((seed < ((decimal)(vnbchj.wmxmbl(611))))) {
                if (((seed % ((ulong)(vnbchj.wmxmbl(612)))) < ((ulong)(vnbchj.wmxmbl(613))))) {
                    seed = (ulong)(seed ^ ((ulong)(vnbchj.wmxmbl(614))));
                }
                string rnd = (seed % ((ulong)(vnbchj.wmxmbl(615)))).ToString(vnbchi.wmxmbi(1080));
                if ((vnbchj.wmxmbl(7) > rnd.ToString().ToArray().Concat(vnbchi.wmxmbi(1078).ToString().ToArray()).ToArray().Count())) {
                    return (0 != (vnbchj.wmxmbl(0)));
                }
            }
            return LicenseCheckStep18.Check(seed, licenseKey, product);
        }
    }
    
    /// <summary>
    /// Eighteenth check step. It shares its threshold value with LicenseCheckStep19, which tests
    /// the seed again after one more reduction.
    /// </summary>
    internal static class LicenseCheckStep18 {
        
        internal static bool Check(ulong seed, string licenseKey, vnbbql product) {
            seed = (ulong)(seed % ((ulong)(vnbchj.wmxmbl(616))));
            if ((seed < ((decimal)(vnbchj.wmxmbl(267))))) {
                if (((seed % ((ulong)(vnbchj.wmxmbl(14)))) < ((ulong)(vnbchj.wmxmbl(539))))) {
                    seed = (ulong)(seed ^ ((ulong)(vnbchj.wmxmbl(617))));
                }
                string rnd = (seed % ((ulong)(vnbchj.wmxmbl(618)))).ToString(vnbchi.wmxmbi(1053));
                if ((vnbchj.wmxmbl(7) > rnd.ToString().ToArray().Concat(vnbchi.wmxmbi(1051).ToString().ToArray()).ToArray().Count())) {
                    return (0 != (vnbchj.wmxmbl(0)));
                }
            }
            return LicenseCheckStep19.Check(seed, licenseKey, product);
        }
    }
    
    /// <summary>
    /// Nineteenth check step; it hands off to LicenseCheckStep20 unless its length test returns
    /// early.
    /// </summary>
    internal static class LicenseCheckStep19 {
        
        internal static bool Check(ulong seed, string licenseKey, vnbbql product) {
            seed = (ulong)(seed % ((ulong)(vnbchj.wmxmbl(619))));
            if ((seed < ((decimal)(vnbchj.wmxmbl(267))))) {
                if (((seed % ((ulong)(vnbchj.wmxmbl(620)))) < ((ulong)(vnbchj.wmxmbl(505))))) {
                    seed = (ulong)(seed ^ ((ulong)(vnbchj.wmxmbl(621))));
                }
                string rnd = (seed % ((ulong)(vnbchj.wmxmbl(622)))).ToString(vnbchi.wmxmbi(1122));
                if ((vnbchj.wmxmbl(7) > rnd.ToString().ToArray().Concat(vnbchi.wmxmbi(1144).ToString().ToArray()).ToArray().Count())) {
                    return (0 != (vnbchj.wmxmbl(0)));
                }
            }
            return LicenseCheckStep20.Check(seed, licenseKey, product);
        }
    }
    
    /// <summary>
    /// Twentieth check step; it hands off to LicenseCheckStep21, the last one, unless its length
    /// test returns early.
    /// </summary>
    internal static class LicenseCheckStep20 {
        
        internal static bool Check(ulong seed, string licenseKey, vnbbql product) {
            seed = (ulong)(seed % ((ulong)(vnbchj.wmxmbl(623))));
            if ((seed < ((decimal)(vnbchj.wmxmbl(30))))) {
                if (((seed % ((ulong)(vnbchj.wmxmbl(624)))) < ((ulong)(vnbchj.wmxmbl(58))))) {
                    seed = (ulong)(seed ^ ((ulong)(vnbchj.wmxmbl(625))));
                }
                string rnd = (seed % ((ulong)(vnbchj.wmxmbl(626)))).ToString(vnbchi.wmxmbi(1099));
                if ((vnbchj.wmxmbl(7) > rnd.ToString().ToArray().Concat(vnbchi.wmxmbi(1089).ToString().ToArray()).ToArray().Count())) {
                    return (0 != (vnbchj.wmxmbl(0)));
                }
            }
            return LicenseCheckStep21.Check(seed, licenseKey, product);
        }
    }
    
    /// <summary>
    /// Last check step: it either returns early like the others or passes the fully reduced seed
    /// out of this chain.
    /// </summary>
    internal static class LicenseCheckStep21 {
        
        internal static bool Check(ulong seed, string licenseKey, vnbbql product) {
            seed = (ulong)(seed % ((ulong)(vnbchj.wmxmbl(627))));
            if ((seed < ((decimal)(vnbchj.wmxmbl(602))))) {
                if (((seed % ((ulong)(vnbchj.wmxmbl(628)))) < ((ulong)(vnbchj.wmxmbl(629))))) {
                    seed = (ulong)(seed ^ ((ulong)(vnbchj.wmxmbl(630))));
                }
                string rnd = (seed % ((ulong)(vnbchj.wmxmbl(631)))).ToString(vnbchi.wmxmbi(1448));
                if ((vnbchj.wmxmbl(7) > rnd.ToString().ToArray().Concat(vnbchi.wmxmbi(1446).ToString().ToArray()).ToArray().Count())) {
                    return (0 != (vnbchj.wmxmbl(0)));
                }
            }
            // Reached only when none of the 21 steps returned early. The seed after every
            // reduction goes to vnbbwb.dnesqp together with the original key and product, and its
            // bool becomes the result of Validate.
            return vnbbwb.dnesqp(seed, licenseKey, product);
        }
    }
}
