namespace Iron.Ocr.Extensions {
    using System;
    using System.Linq;
    using System.Security.Cryptography;
    using System.Runtime.CompilerServices;
    using System.Runtime.Versioning;
    /// <summary>
    /// First stage of the key check chain.
    /// </summary>
    internal static class KeyCheckStage1 {
        /// <summary>
        /// Scrambles the seed and either stops early or passes on to the next stage.
        /// </summary>
        /// <param name="seed">Number scrambled by each stage.</param>
        /// <param name="key">Key string to check.</param>
        /// <param name="licenseType">Type of the license.</param>
        /// <param name="message">Output holding additional info.</param>
        internal static bool Run(ulong seed, string key, oxyilj licenseType, out string message) {
            // The seed is reduced before the range test, so it stays below the divisor from here
            // on. For example, a seed of 1005 taken modulo 1000 leaves 5. Each stage receives the
            // seed already reduced and possibly XORed by the stages before it, so reordering
            // stages changes every later value.
            seed %= (ulong)oxyjch.gvdrlk(268);
            // Seeds at or above this bound skip the scramble and hash test entirely. They go
            // straight to the next stage unchanged.
            if((seed < (ulong)oxyjch.gvdrlk(269))) {
                // The XOR is applied only when the remainder falls below the threshold. Other
                // seeds in range keep their value for the hash step and for the next stage.
                if((seed % (ulong)oxyjch.gvdrlk(270) < (ulong)oxyjch.gvdrlk(25)))
                    seed ^= (ulong)oxyjch.gvdrlk(271);
                // String.GetHashCode is not stable across processes on runtimes that randomize
                // string hashing. The length of its decimal text can differ from run to run, and a
                // negative hash adds a minus sign.
                int hash = (seed % (ulong)oxyjch.gvdrlk(272)).ToString(oxyjcg.gvdrlh(41569)).GetHashCode();
                // The hash text and a fixed suffix are joined, and their character count is
                // compared with a constant. The stage stops early only when that joined text is
                // shorter than the constant.
                if(($"{hash}{oxyjcg.gvdrlh(41599)}".ToArray().Count() < (oxyjch.gvdrlk(7)))) {
                    // Every early return must assign message, because it is an out parameter. The
                    // chained call below assigns it on the other path.
                    message = string.Format(oxyjcg.gvdrlh(41590), seed);
                    message.Substring((oxyjch.gvdrlk(0)), message.Length - (oxyjch.gvdrlk(1)));
                    return (oxyjch.gvdrlk(0) != 0);
                }
            }
            // The seed is handed on with any XOR applied here, and the next stage reduces it again
            // by its own divisor.
            return KeyCheckStage2.Run(seed, key, licenseType, out message);
        }
    }
    /// <summary>
    /// Stage of the key check chain.
    /// </summary>
    internal static class KeyCheckStage2 {
        /// <summary>
        /// Scrambles the seed and either stops early or passes on to the next stage.
        /// </summary>
        internal static bool Run(ulong seed, string key, oxyilj licenseType, out string message) {
            // This stage follows the same pattern as the first stage, with its own divisor, bound,
            // threshold and mask.
            seed %= (ulong)oxyjch.gvdrlk(273);
            if((seed < (ulong)oxyjch.gvdrlk(274))) {
                if((seed % (ulong)oxyjch.gvdrlk(275) < (ulong)oxyjch.gvdrlk(17)))
                    seed ^= (ulong)oxyjch.gvdrlk(266);
                int hash = (seed % (ulong)oxyjch.gvdrlk(276)).ToString(oxyjcg.gvdrlh(41543)).GetHashCode();
                if(($"{hash}{oxyjcg.gvdrlh(41537)}".ToArray().Count() < (oxyjch.gvdrlk(7)))) {
                    message = string.Format(oxyjcg.gvdrlh(41557), seed);
                    message.Substring((oxyjch.gvdrlk(0)), message.Length - (oxyjch.gvdrlk(1)));
                    return (oxyjch.gvdrlk(0) != 0);
                }
            }
            // The key, license type and out message pass through unchanged.
            return KeyCheckStage3.Run(seed, key, licenseType, out message);
        }
    }
    /// <summary>
    /// Stage of the key check chain.
    /// </summary>
    internal static class KeyCheckStage3 {
        /// <summary>
        /// Scrambles the seed and either stops early or passes on to the next stage.
        /// </summary>
        internal static bool Run(ulong seed, string key, oxyilj licenseType, out string message) {
            seed %= (ulong)oxyjch.gvdrlk(277);
            if((seed < (ulong)oxyjch.gvdrlk(278))) {
                if((seed % (ulong)oxyjch.gvdrlk(279) < (ulong)oxyjch.gvdrlk(21)))
                    seed ^= (ulong)oxyjch.gvdrlk(280);
                int hash = (seed % (ulong)oxyjch.gvdrlk(281)).ToString(oxyjcg.gvdrlh(41634)).GetHashCode();
                if(($"{hash}{oxyjcg.gvdrlh(41656)}".ToArray().Count() < (oxyjch.gvdrlk(7)))) {
                    message = string.Format(oxyjcg.gvdrlh(41655), seed);
                    message.Substring((oxyjch.gvdrlk(0)), message.Length - (oxyjch.gvdrlk(1)));
                    return (oxyjch.gvdrlk(0) != 0);
                }
            }
            return KeyCheckStage4.Run(seed, key, licenseType, out message);
        }
    }
    /// <summary>
    /// Stage of the key check chain.
    /// </summary>
    internal static class KeyCheckStage4 {
        /// <summary>
        /// Scrambles the seed and either stops early or passes on to the next stage.
        /// </summary>
        internal static bool Run(ulong seed, string key, oxyilj licenseType, out string message) {
            seed %= (ulong)oxyjch.gvdrlk(282);
            if((seed < (ulong)oxyjch.gvdrlk(283))) {
                if((seed % (ulong)oxyjch.gvdrlk(284) < (ulong)oxyjch.gvdrlk(9)))
                    seed ^= (ulong)oxyjch.gvdrlk(285);
                int hash = (seed % (ulong)oxyjch.gvdrlk(286)).ToString(oxyjcg.gvdrlh(41624)).GetHashCode();
                if(($"{hash}{oxyjcg.gvdrlh(41622)}".ToArray().Count() < (oxyjch.gvdrlk(7)))) {
                    message = string.Format(oxyjcg.gvdrlh(41705), seed);
                    message.Substring((oxyjch.gvdrlk(0)), message.Length - (oxyjch.gvdrlk(1)));
                    return (oxyjch.gvdrlk(0) != 0);
                }
            }
            return KeyCheckStage5.Run(seed, key, licenseType, out message);
        }
    }
    /// <summary>
    /// Stage of the key check chain.
    /// </summary>
    internal static class KeyCheckStage5 {
        /// <summary>
        /// Scrambles the seed and either stops early or passes on to the next stage.
        /// </summary>
        internal static bool Run(ulong seed, string key, oxyilj licenseType, out string message) {
            seed %= (ulong)oxyjch.gvdrlk(287);
            if((seed < (ulong)oxyjch.gvdrlk(288))) {
                if((seed % (ulong)oxyjch.gvdrlk(289) < (ulong)oxyjch.gvdrlk(11)))
                    seed ^= (ulong)oxyjch.gvdrlk(290);
                int hash = (seed % (ulong)oxyjch.gvdrlk(291)).ToString(oxyjcg.gvdrlh(41718)).GetHashCode();
                if(($"{hash}{oxyjcg.gvdrlh(41712)}".ToArray().Count() < (oxyjch.gvdrlk(7)))) {
                    message = string.Format(oxyjcg.gvdrlh(41675), seed);
                    message.Substring((oxyjch.gvdrlk(0)), message.Length - (oxyjch.gvdrlk(1)));
                    return (oxyjch.gvdrlk(0) != 0);
                }
            }
            return KeyCheckStage6.Run(seed, key, licenseType, out message);
        }
    }
    /// <summary>
    /// Stage of the key check chain.
    /// </summary>
    internal static class KeyCheckStage6 {
        /// <summary>
        /// Scrambles the seed and either stops early or passes on to the next stage.
        /// </summary>
        internal static bool Run(ulong seed, string key, oxyilj licenseType, out string message) {
            seed %= (ulong)oxyjch.gvdrlk(292);
            if((seed < (ulong)oxyjch.gvdrlk(293))) {
                if((seed % (ulong)oxyjch.gvdrlk(294) < (ulong)oxyjch.gvdrlk(21)))
                    seed ^= (ulong)oxyjch.gvdrlk(295);
                int hash = (seed % (ulong)oxyjch.gvdrlk(296)).ToString(oxyjcg.gvdrlh(41680)).GetHashCode();
                if(($"{hash}{oxyjcg.gvdrlh(42286)}".ToArray().Count() < (oxyjch.gvdrlk(7)))) {
                    message = string.Format(oxyjcg.gvdrlh(42277), seed);
                    message.Substring((oxyjch.gvdrlk(0)), message.Length - (oxyjch.gvdrlk(1)));
                    return (oxyjch.gvdrlk(0) != 0);
                }
            }
            return KeyCheckStage7.Run(seed, key, licenseType, out message);
        }
    }
    /// <summary>
    /// Stage of the key check chain.
    /// </summary>
    internal static class KeyCheckStage7 {
        /// <summary>
        /// Scrambles the seed and either stops early or passes on to the next stage.
        /// </summary>
        internal static bool Run(ulong seed, string key, oxyilj licenseType, out string message) {
            seed %= (ulong)oxyjch.gvdrlk(297);
            if((seed < (ulong)oxyjch.gvdrlk(298))) {
                if((seed % (ulong)oxyjch.gvdrlk(299) < (ulong)oxyjch.gvdrlk(21)))
                    seed ^= (ulong)oxyjch.gvdrlk(300);
                int hash = (seed % (ulong)oxyjch.gvdrlk(301)).ToString(oxyjcg.gvdrlh(42290)).GetHashCode();
                if(($"{hash}{oxyjcg.gvdrlh(42248)}".ToArray().Count() < (oxyjch.gvdrlk(7)))) {
                    message = string.Format(oxyjcg.gvdrlh(42347), seed);
                    message.Substring((oxyjch.gvdrlk(0)), message.Length - (oxyjch.gvdrlk(1)));
                    return (oxyjch.gvdrlk(0) != 0);
                }
            }
            return KeyCheckStage8.Run(seed, key, licenseType, out message);
        }
    }
    /// <summary>
    /// Stage of the key check chain.
    /// </summary>
    internal static class KeyCheckStage8 {
        /// <summary>
        /// Scrambles the seed and either stops early or passes on to the next stage.
        /// </summary>
        internal static bool Run(ulong seed, string key, oxyilj licenseType, out string message) {
            seed %= (ulong)oxyjch.gvdrlk(302);
            if((seed < (ulong)oxyjch.gvdrlk(303))) {
                if((seed % (ulong)oxyjch.gvdrlk(304) < (ulong)oxyjch.gvdrlk(9)))
                    seed ^= (ulong)oxyjch.gvdrlk(305);
                int hash = (seed % (ulong)oxyjch.gvdrlk(9)).ToString(oxyjcg.gvdrlh(42352)).GetHashCode();
                if(($"{hash}{oxyjcg.gvdrlh(42318)}".ToArray().Count() < (oxyjch.gvdrlk(7)))) {
                    message = string.Format(oxyjcg.gvdrlh(42305), seed);
                    message.Substring((oxyjch.gvdrlk(0)), message.Length - (oxyjch.gvdrlk(1)));
                    return (oxyjch.gvdrlk(0) != 0);
                }
            }
            return KeyCheckStage9.Run(seed, key, licenseType, out message);
        }
    }
    /// <summary>
    /// Stage of the key check chain.
    /// </summary>
    internal static class KeyCheckStage9 {
        /// <summary>
        /// Scrambles the seed and either stops early or passes on to the next stage.
        /// </summary>
        internal static bool Run(ulong seed, string key, oxyilj licenseType, out string message) {
            seed %= (ulong)oxyjch.gvdrlk(306);
            if((seed < (ulong)oxyjch.gvdrlk(307))) {
                if((seed % (ulong)oxyjch.gvdrlk(308) < (ulong)oxyjch.gvdrlk(21)))
                    seed ^= (ulong)oxyjch.gvdrlk(309);
                int hash = (seed % (ulong)oxyjch.gvdrlk(310)).ToString(oxyjcg.gvdrlh(42406)).GetHashCode();
                if(($"{hash}{oxyjcg.gvdrlh(42428)}".ToArray().Count() < (oxyjch.gvdrlk(7)))) {
                    message = string.Format(oxyjcg.gvdrlh(42423), seed);
                    message.Substring((oxyjch.gvdrlk(0)), message.Length - (oxyjch.gvdrlk(1)));
                    return (oxyjch.gvdrlk(0) != 0);
                }
            }
            return KeyCheckStage10.Run(seed, key, licenseType, out message);
        }
    }
    /// <summary>
    /// Stage of the key check chain.
    /// </summary>
    internal static class KeyCheckStage10 {
        /// <summary>
        /// Scrambles the seed and either stops early or passes on to the next stage.
        /// </summary>
        internal static bool Run(ulong seed, string key, oxyilj licenseType, out string message) {
            seed %= (ulong)oxyjch.gvdrlk(311);
            if((seed < (ulong)oxyjch.gvdrlk(312))) {
                if((seed % (ulong)oxyjch.gvdrlk(22) < (ulong)oxyjch.gvdrlk(9)))
                    seed ^= (ulong)oxyjch.gvdrlk(313);
                int hash = (seed % (ulong)oxyjch.gvdrlk(314)).ToString(oxyjcg.gvdrlh(42371)).GetHashCode();
                if(($"{hash}{oxyjcg.gvdrlh(42393)}".ToArray().Count() < (oxyjch.gvdrlk(7)))) {
                    message = string.Format(oxyjcg.gvdrlh(42384), seed);
                    message.Substring((oxyjch.gvdrlk(0)), message.Length - (oxyjch.gvdrlk(1)));
                    return (oxyjch.gvdrlk(0) != 0);
                }
            }
            return KeyCheckStage11.Run(seed, key, licenseType, out message);
        }
    }
    /// <summary>
    /// Stage of the key check chain.
    /// </summary>
    internal static class KeyCheckStage11 {
        /// <summary>
        /// Scrambles the seed and either stops early or passes on to the next stage.
        /// </summary>
        internal static bool Run(ulong seed, string key, oxyilj licenseType, out string message) {
            seed %= (ulong)oxyjch.gvdrlk(315);
            if((seed < (ulong)oxyjch.gvdrlk(316))) {
                if((seed % (ulong)oxyjch.gvdrlk(317) < (ulong)oxyjch.gvdrlk(21)))
                    seed ^= (ulong)oxyjch.gvdrlk(318);
                int hash = (seed % (ulong)oxyjch.gvdrlk(319)).ToString(oxyjcg.gvdrlh(42493)).GetHashCode();
                if(($"{hash}{oxyjcg.gvdrlh(42491)}".ToArray().Count() < (oxyjch.gvdrlk(7)))) {
                    message = string.Format(oxyjcg.gvdrlh(42482), seed);
                    message.Substring((oxyjch.gvdrlk(0)), message.Length - (oxyjch.gvdrlk(1)));
                    return (oxyjch.gvdrlk(0) != 0);
                }
            }
            return KeyCheckStage12.Run(seed, key, licenseType, out message);
        }
    }
    /// <summary>
    /// Stage of the key check chain.
    /// </summary>
    internal static class KeyCheckStage12 {
        /// <summary>
        /// Scrambles the seed and either stops early or passes on to the next stage.
        /// </summary>
        internal static bool Run(ulong seed, string key, oxyilj licenseType, out string message) {
            seed %= (ulong)oxyjch.gvdrlk(320);
            if((seed < (ulong)oxyjch.gvdrlk(321))) {
                if((seed % (ulong)oxyjch.gvdrlk(322) < (ulong)oxyjch.gvdrlk(17)))
                    seed ^= (ulong)oxyjch.gvdrlk(323);
                int hash = (seed % (ulong)oxyjch.gvdrlk(16)).ToString(oxyjcg.gvdrlh(42435)).GetHashCode();
                if(($"{hash}{oxyjcg.gvdrlh(42461)}".ToArray().Count() < (oxyjch.gvdrlk(7)))) {
                    message = string.Format(oxyjcg.gvdrlh(42448), seed);
                    message.Substring((oxyjch.gvdrlk(0)), message.Length - (oxyjch.gvdrlk(1)));
                    return (oxyjch.gvdrlk(0) != 0);
                }
            }
            return KeyCheckStage13.Run(seed, key, licenseType, out message);
        }
    }
    /// <summary>
    /// Stage of the key check chain.
    /// </summary>
    internal static class KeyCheckStage13 {
        /// <summary>
        /// Scrambles the seed and either stops early or passes on to the next stage.
        /// </summary>
        internal static bool Run(ulong seed, string key, oxyilj licenseType, out string message) {
            seed %= (ulong)oxyjch.gvdrlk(324);
            if((seed < (ulong)oxyjch.gvdrlk(325))) {
                if((seed % (ulong)oxyjch.gvdrlk(326) < (ulong)oxyjch.gvdrlk(19)))
                    seed ^= (ulong)oxyjch.gvdrlk(327);
                int hash = (seed % (ulong)oxyjch.gvdrlk(328)).ToString(oxyjcg.gvdrlh(42045)).GetHashCode();
                if(($"{hash}{oxyjcg.gvdrlh(42043)}".ToArray().Count() < (oxyjch.gvdrlk(7)))) {
                    message = string.Format(oxyjcg.gvdrlh(42033), seed);
                    message.Substring((oxyjch.gvdrlk(0)), message.Length - (oxyjch.gvdrlk(1)));
                    return (oxyjch.gvdrlk(0) != 0);
                }
            }
            return KeyCheckStage14.Run(seed, key, licenseType, out message);
        }
    }
    /// <summary>
    /// Stage of the key check chain.
    /// </summary>
    internal static class KeyCheckStage14 {
        /// <summary>
        /// Scrambles the seed and either stops early or passes on to the next stage.
        /// </summary>
        internal static bool Run(ulong seed, string key, oxyilj licenseType, out string message) {
            seed %= (ulong)oxyjch.gvdrlk(329);
            if((seed < (ulong)oxyjch.gvdrlk(330))) {
                if((seed % (ulong)oxyjch.gvdrlk(331) < (ulong)oxyjch.gvdrlk(41)))
                    seed ^= (ulong)oxyjch.gvdrlk(332);
                int hash = (seed % (ulong)oxyjch.gvdrlk(333)).ToString(oxyjcg.gvdrlh(41986)).GetHashCode();
                if(($"{hash}{oxyjcg.gvdrlh(42008)}".ToArray().Count() < (oxyjch.gvdrlk(7)))) {
                    message = string.Format(oxyjcg.gvdrlh(42007), seed);
                    message.Substring((oxyjch.gvdrlk(0)), message.Length - (oxyjch.gvdrlk(1)));
                    return (oxyjch.gvdrlk(0) != 0);
                }
            }
            // This call reaches the last stage, which ignores the modulo pattern and uses the
            // clock.
            return KeyCheckStage15.Run(seed, key, licenseType, out message);
        }
    }
    /// <summary>
    /// Last stage of the key check chain.
    /// </summary>
    internal static class KeyCheckStage15 {
        /// <summary>
        /// Set once the seed text matched; stays set afterwards.
        /// </summary>
        internal static bool MatchFound;
        /// <summary>
        /// Either stops early or hands the key to the validator.
        /// </summary>
        internal static bool Run(ulong seed, string key, oxyilj licenseType, out string message) {
            // The millisecond of the local clock, from 0 to 999, is added before anything else.
            // Two calls with the same incoming seed can therefore build different strings, so this
            // stage is not repeatable.
            seed += (ulong)System.DateTime.Now.Millisecond;
            // The format places the key and the license type after the seed digits. A key
            // containing format braces is inserted as plain text, because it is an argument rather
            // than part of the format string.
            string combined = seed.ToString() + string.Format(oxyjcg.gvdrlh(42080), key, licenseType);
            // MatchFound is static and is never cleared here. Once one call sets it, every later
            // call in the process takes the early branch without comparing again.
            if(!MatchFound)
                MatchFound = combined == seed.ToString(oxyjcg.gvdrlh(42098));
            // When MatchFound is set, the key is never passed to the validator below.
            if(MatchFound) {
                message = string.Format(oxyjcg.gvdrlh(42056), licenseType);
                message.Substring((oxyjch.gvdrlk(0)), message.Length - (oxyjch.gvdrlk(1)));
                return (oxyjch.gvdrlk(1) != 0);
            }
            // This is the only place in the check chain where the key and license type are used.
            // Every earlier stage just forwards them unchanged.
            return oxyivn.exibnu(key, licenseType, out message);
        }
    }
    /// <summary>
    /// Entry point of the chain that logs a license as valid.
    /// </summary>
    internal static class ValidLicenseLogger {
        /// <summary>
        /// Logs license as valid.
        /// </summary>
        /// <param name="key">String holding the key string.</param>
        /// <param name="licenseType">Type of the license.</param>
        public static void Log(string key, oxyilj licenseType) {
            // Every logging run starts from the same constant seed. Any early stop in the stages
            // below depends only on that constant and on the per-process string hash, not on the
            // key.
            ulong seed = (ulong)oxyjch.gvdrlk(334);
            // Log returns nothing, so whether the chain stopped early cannot be seen by the
            // caller.
            LogStage1.Run(seed, key, licenseType);
        }
    }
    /// <summary>
    /// Stage of the logging chain.
    /// </summary>
    internal static class LogStage1 {
        /// <summary>
        /// Scrambles the seed and either stops or passes on to the next stage.
        /// </summary>
        internal static void Run(ulong seed, string key, oxyilj licenseType) {
            // This stage uses the same reduce, bound, XOR and hash-length steps as the key check
            // stages, but it returns without a message when it stops.
            seed %= (ulong)oxyjch.gvdrlk(335);
            if((seed < (ulong)oxyjch.gvdrlk(336))) {
                if((seed % (ulong)oxyjch.gvdrlk(183) < (ulong)oxyjch.gvdrlk(16)))
                    seed ^= (ulong)oxyjch.gvdrlk(337);
                int hash = (seed % (ulong)oxyjch.gvdrlk(338)).ToString(oxyjcg.gvdrlh(42079)).GetHashCode();
                // Stopping here ends the chain, and the call at the end of the last logging stage
                // is not reached.
                if(($"{hash}{oxyjcg.gvdrlh(42069)}".ToArray().Count() < (oxyjch.gvdrlk(7))))
                    return;
            }
            // The seed passes on already reduced by this stage's divisor.
            LogStage2.Run(seed, key, licenseType);
        }
    }
    /// <summary>
    /// Stage of the logging chain.
    /// </summary>
    internal static class LogStage2 {
        /// <summary>
        /// Scrambles the seed and either stops or passes on to the next stage.
        /// </summary>
        internal static void Run(ulong seed, string key, oxyilj licenseType) {
            seed %= (ulong)oxyjch.gvdrlk(339);
            if((seed < (ulong)oxyjch.gvdrlk(340))) {
                if((seed % (ulong)oxyjch.gvdrlk(341) < (ulong)oxyjch.gvdrlk(25)))
                    seed ^= (ulong)oxyjch.gvdrlk(342);
                int hash = (seed % (ulong)oxyjch.gvdrlk(343)).ToString(oxyjcg.gvdrlh(42156)).GetHashCode();
                if(($"{hash}{oxyjcg.gvdrlh(42154)}".ToArray().Count() < (oxyjch.gvdrlk(7))))
                    return;
            }
            LogStage3.Run(seed, key, licenseType);
        }
    }
    /// <summary>
    /// Stage of the logging chain.
    /// </summary>
    internal static class LogStage3 {
        /// <summary>
        /// Scrambles the seed and either stops or passes on to the next stage.
        /// </summary>
        internal static void Run(ulong seed, string key, oxyilj licenseType) {
            seed %= (ulong)oxyjch.gvdrlk(344);
            if((seed < (ulong)oxyjch.gvdrlk(345))) {
                if((seed % (ulong)oxyjch.gvdrlk(82) < (ulong)oxyjch.gvdrlk(17)))
                    seed ^= (ulong)oxyjch.gvdrlk(346);
                int hash = (seed % (ulong)oxyjch.gvdrlk(347)).ToString(oxyjcg.gvdrlh(42173)).GetHashCode();
                if(($"{hash}{oxyjcg.gvdrlh(42171)}".ToArray().Count() < (oxyjch.gvdrlk(7))))
                    return;
            }
            LogStage4.Run(seed, key, licenseType);
        }
    }
    /// <summary>
    /// Stage of the logging chain.
    /// </summary>
    internal static class LogStage4 {
        /// <summary>
        /// Scrambles the seed and either stops or passes on to the next stage.
        /// </summary>
        internal static void Run(ulong seed, string key, oxyilj licenseType) {
            seed %= (ulong)oxyjch.gvdrlk(348);
            if((seed < (ulong)oxyjch.gvdrlk(349))) {
                if((seed % (ulong)oxyjch.gvdrlk(350) < (ulong)oxyjch.gvdrlk(41)))
                    seed ^= (ulong)oxyjch.gvdrlk(351);
                int hash = (seed % (ulong)oxyjch.gvdrlk(352)).ToString(oxyjcg.gvdrlh(42126)).GetHashCode();
                if(($"{hash}{oxyjcg.gvdrlh(42116)}".ToArray().Count() < (oxyjch.gvdrlk(7))))
                    return;
            }
            LogStage5.Run(seed, key, licenseType);
        }
    }
    /// <summary>
    /// Stage of the logging chain.
    /// </summary>
    internal static class LogStage5 {
        /// <summary>
        /// Scrambles the seed and either stops or passes on to the next stage.
        /// </summary>
        internal static void Run(ulong seed, string key, oxyilj licenseType) {
            seed %= (ulong)oxyjch.gvdrlk(353);
            if((seed < (ulong)oxyjch.gvdrlk(354))) {
                if((seed % (ulong)oxyjch.gvdrlk(355) < (ulong)oxyjch.gvdrlk(25)))
                    seed ^= (ulong)oxyjch.gvdrlk(356);
                int hash = (seed % (ulong)oxyjch.gvdrlk(357)).ToString(oxyjcg.gvdrlh(42115)).GetHashCode();
                if(($"{hash}{oxyjcg.gvdrlh(42137)}".ToArray().Count() < (oxyjch.gvdrlk(7))))
                    return;
            }
            LogStage6.Run(seed, key, licenseType);
        }
    }
    /// <summary>
    /// Stage of the logging chain.
    /// </summary>
    internal static class LogStage6 {
        /// <summary>
        /// Scrambles the seed and either stops or passes on to the next stage.
        /// </summary>
        internal static void Run(ulong seed, string key, oxyilj licenseType) {
            seed %= (ulong)oxyjch.gvdrlk(358);
            if((seed < (ulong)oxyjch.gvdrlk(359))) {
                if((seed % (ulong)oxyjch.gvdrlk(360) < (ulong)oxyjch.gvdrlk(4)))
                    seed ^= (ulong)oxyjch.gvdrlk(361);
                int hash = (seed % (ulong)oxyjch.gvdrlk(362)).ToString(oxyjcg.gvdrlh(42220)).GetHashCode();
                if(($"{hash}{oxyjcg.gvdrlh(42218)}".ToArray().Count() < (oxyjch.gvdrlk(7))))
                    return;
            }
            LogStage7.Run(seed, key, licenseType);
        }
    }
    /// <summary>
    /// Stage of the logging chain.
    /// </summary>
    internal static class LogStage7 {
        /// <summary>
        /// Scrambles the seed and either stops or passes on to the next stage.
        /// </summary>
        internal static void Run(ulong seed, string key, oxyilj licenseType) {
            seed %= (ulong)oxyjch.gvdrlk(363);
            if((seed < (ulong)oxyjch.gvdrlk(364))) {
                if((seed % (ulong)oxyjch.gvdrlk(365) < (ulong)oxyjch.gvdrlk(11)))
                    seed ^= (ulong)oxyjch.gvdrlk(366);
                int hash = (seed % (ulong)oxyjch.gvdrlk(367)).ToString(oxyjcg.gvdrlh(42237)).GetHashCode();
                if(($"{hash}{oxyjcg.gvdrlh(42235)}".ToArray().Count() < (oxyjch.gvdrlk(7))))
                    return;
            }
            LogStage8.Run(seed, key, licenseType);
        }
    }
    /// <summary>
    /// Stage of the logging chain.
    /// </summary>
    internal static class LogStage8 {
        /// <summary>
        /// Scrambles the seed and either stops or passes on to the next stage.
        /// </summary>
        internal static void Run(ulong seed, string key, oxyilj licenseType) {
            seed %= (ulong)oxyjch.gvdrlk(368);
            if((seed < (ulong)oxyjch.gvdrlk(369))) {
                if((seed % (ulong)oxyjch.gvdrlk(370) < (ulong)oxyjch.gvdrlk(16)))
                    seed ^= (ulong)oxyjch.gvdrlk(371);
                int hash = (seed % (ulong)oxyjch.gvdrlk(80)).ToString(oxyjcg.gvdrlh(42190)).GetHashCode();
                if(($"{hash}{oxyjcg.gvdrlh(42180)}".ToArray().Count() < (oxyjch.gvdrlk(7))))
                    return;
            }
            LogStage9.Run(seed, key, licenseType);
        }
    }
    /// <summary>
    /// Stage of the logging chain.
    /// </summary>
    internal static class LogStage9 {
        /// <summary>
        /// Scrambles the seed and either stops or passes on to the next stage.
        /// </summary>
        internal static void Run(ulong seed, string key, oxyilj licenseType) {
            seed %= (ulong)oxyjch.gvdrlk(372);
            if((seed < (ulong)oxyjch.gvdrlk(373))) {
                if((seed % (ulong)oxyjch.gvdrlk(374) < (ulong)oxyjch.gvdrlk(11)))
                    seed ^= (ulong)oxyjch.gvdrlk(375);
                int hash = (seed % (ulong)oxyjch.gvdrlk(376)).ToString(oxyjcg.gvdrlh(42179)).GetHashCode();
                if(($"{hash}{oxyjcg.gvdrlh(42201)}".ToArray().Count() < (oxyjch.gvdrlk(7))))
                    return;
            }
            LogStage10.Run(seed, key, licenseType);
        }
    }
    /// <summary>
    /// Stage of the logging chain.
    /// </summary>
    internal static class LogStage10 {
        /// <summary>
        /// Scrambles the seed and either stops or passes on to the next stage.
        /// </summary>
        internal static void Run(ulong seed, string key, oxyilj licenseType) {
            seed %= (ulong)oxyjch.gvdrlk(377);
            if((seed < (ulong)oxyjch.gvdrlk(378))) {
                if((seed % (ulong)oxyjch.gvdrlk(365) < (ulong)oxyjch.gvdrlk(9)))
                    seed ^= (ulong)oxyjch.gvdrlk(379);
                int hash = (seed % (ulong)oxyjch.gvdrlk(380)).ToString(oxyjcg.gvdrlh(42797)).GetHashCode();
                if(($"{hash}{oxyjcg.gvdrlh(42795)}".ToArray().Count() < (oxyjch.gvdrlk(7))))
                    return;
            }
            // This call is made only when no logging stage stopped early. It receives the seed
            // after all ten reductions, together with the original key and license type.
            oxyiov.rpgscz(seed, key, licenseType);
        }
    }
}
