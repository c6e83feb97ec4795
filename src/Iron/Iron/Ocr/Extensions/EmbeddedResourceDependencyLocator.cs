/*
 * Deploys native dependencies from resources embedded in an assembly, trying resource paths from
 * most to least specific. GetResourceCandidates derives those paths from the current OS,
 * architecture, platform family and its versions. jragvg wraps each path in an
 * EmbeddedResourceDeployment bound to the given assembly and to the OS and runtime strings fixed
 * at construction. Unlike the folder search, no candidate is filtered here: every path is yielded
 * and no existence check is made. MapIndex is a separate integer-to-integer lookup that uses no
 * state of the class.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using EvtaLiaware;
using EvtaLiaware.Deployment;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Dependency location strategy that deploys native dependencies from an assembly's embedded resources.
    /// </summary>
    internal class EmbeddedResourceDependencyLocator : wflspj
    {
        /// <summary>
        /// Both strings are passed unchanged to every EmbeddedResourceDeployment, and the
        /// constructor guarantees that neither is null or whitespace.
        /// </summary>
        private readonly string nativeOs;
        private readonly string nativeRuntime;

        /// <summary>
        /// Yields resource paths from most to least specific: the exact OS and architecture, then
        /// the platform family (when it differs from the OS), each of its versions, and finally the
        /// bare resource name.
        /// </summary>
        public static IEnumerable<string> GetResourceCandidates(string resourceName)
        {
            // There is no whitespace guard on resourceName here; jragvg performs that check before
            // calling this method.
            var architecture = wflsom.ggfajl();
            var os = wflsom.ggfajr();
            // Path.Combine joins the segments with the running OS's directory separator, so the
            // same resource name yields differently separated candidates on different systems.
            yield return Path.Combine(resourceName, wfltgv.tjvwbb(8818), string.Concat(os, wfltgv.tjvwbb(8829), architecture), wfltgv.tjvwbb(8807));

            var platform = wflsom.ggfajp();
            // When the platform family differs from the OS, the family path is added as well.
            if (platform.ajgvjm != os)
            {
                yield return Path.Combine(resourceName, wfltgv.tjvwbb(8818), string.Concat(platform.ajgvjm, wfltgv.tjvwbb(8829), architecture), wfltgv.tjvwbb(8807));
            }

            // Each version reported for the platform gets its own path, in the order ggfajq
            // returns them.
            foreach (var version in wflsom.ggfajq(platform))
            {
                // Worked count: a family equal to the OS with three versions yields five
                // candidates in total: the OS path, three version paths and the bare name.
                yield return Path.Combine(resourceName, wfltgv.tjvwbb(8818), string.Concat(platform.ajgvjm, wfltgv.tjvwbb(8812), version, wfltgv.tjvwbb(8829), architecture), wfltgv.tjvwbb(8807));
            }

            // The bare resource name is the last fallback.
            yield return resourceName;
        }

        /// <summary>
        /// Construct an embedded resource dependency search strategy
        /// </summary>
        public EmbeddedResourceDependencyLocator(string nativeOs, string nativeRuntime)
        {
            // Validation here happens eagerly, unlike in jragvg, because a constructor is not an
            // iterator; a null, empty or whitespace value throws at construction.
            if (string.IsNullOrWhiteSpace(nativeOs))
            {
                throw new ArgumentException($@"Native OS must be a valid platform, e.g. windows-x86, not {nativeOs}.", wfltgv.tjvwbb(11610));
            }

            if (string.IsNullOrWhiteSpace(nativeRuntime))
            {
                throw new ArgumentException($@"Native OS must be a valid platform, e.g. windows-x86, not {nativeRuntime}.", wfltgv.tjvwbb(11610));
            }

            // The fields are assigned only after both checks pass, so every constructed instance
            // holds two non-blank strings.
            this.nativeOs = nativeOs;
            this.nativeRuntime = nativeRuntime;
        }

        /// <inheritdoc />
        public IEnumerable<wflsph> jragvg(string resourceName, Assembly assembly)
        {
            // As in any iterator method, these checks and the log call run on the first MoveNext,
            // not when jragvg is invoked.
            if (string.IsNullOrWhiteSpace(resourceName))
            {
                throw new ArgumentException($"Native resource name must be a valid dependency. BAD argument \"{resourceName}\"", wfltgv.tjvwbb(11764));
            }
            if (assembly == null)
            {
                throw new ArgumentNullException("assembly", wfltgv.tjvwbb(11758));
            }

            // Logs a tag with the current OS and architecture once per enumeration, before the
            // first candidate.
            Logger.Log($"[ABCD.{wflsom.ggfajr()}.{wflsom.ggfajl()}] ", ConsoleColor.Cyan);

            foreach (var candidate in GetResourceCandidates(resourceName))
            {
                // A new deployment is created for each candidate, so enumerating twice creates
                // fresh instances and repeats the log line.
                yield return new EmbeddedResourceDeployment(candidate, assembly, nativeOs, nativeRuntime);
            }
        }

        /// <summary>
        /// Maps an integer to a fixed integer through a switch. The key is value minus a constant
        /// offset, so each case label matches exactly one input. Every case result is computed from
        /// constants alone, and the method reads no state, so equal inputs always give equal
        /// results.
        /// </summary>
        internal static int MapIndex(int value)
        {
            int result;
            switch (value - unchecked(660993240 - 660993203))
            {
                case 14:
                    {
                        result = unchecked(-(-577764977) - 712395971 + 280776637) ^ -146145655;
                    }
                    break;
                case 7:
                    {
                        result = unchecked((-80039429 ^ 238340423) - -284289699 + -100688755);
                    }
                    break;
                case 3:
                    {
                        result = unchecked(~(25335015 ^ -284714332) + 311041908) ^ -604311849;
                    }
                    break;
                case 18:
                    {
                        result = unchecked(-(-631480787)) ^ -631480777;
                    }
                    break;
                case 8:
                    {
                        result = unchecked(~466277770 + 466277756);
                    }
                    break;
                case 2:
                    {
                        result = unchecked(-(389340284 - 622603877 ^ -65388034) - -235073501);
                    }
                    break;
                case 10:
                    {
                        result = unchecked((-159565096 << 2) - -638260360);
                    }
                    break;
                case 16:
                    {
                        result = unchecked(-178741268 + -149383587) ^ 328124839;
                    }
                    break;
                case 6:
                    {
                        result = unchecked(-(~619093553 + 619093612 >> 1));
                    }
                    break;
                case 1:
                    {
                        result = (300457476 ^ -300457514) >> 1;
                    }
                    break;
                case 0:
                    {
                        result = unchecked((-(281949007 ^ -507386360) ^ -617550412) - -708786388);
                    }
                    break;
                case 11:
                    {
                        result = unchecked(-(376136282 - 376136261));
                    }
                    break;
                case 15:
                    {
                        result = unchecked(-(-(696592034 + -584031766) ^ -112560284));
                    }
                    break;
                // Any key without a label falls here, including the negative keys produced by
                // inputs below the offset, because no case label is negative.
                default:
                    {
                        result = unchecked(-(426304400)) ^ 426304399;
                    }
                    break;
            }

            return result;
        }
    }
}
