/*
 * Filters a sequence of tlpyzc entries against one type, keeping an entry when its wxbxeo pattern
 * list is null or empty or when any pattern in it matches the type. amgvyv builds the filter, the
 * constructor parses the type's assembly-qualified name once into typeName, and enumeration tests
 * each entry lazily through Matches. A pattern matches when its egshjc part equals or
 * pattern-matches the type's and its egshjf and egshje parts, where set, also agree.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace IronOcr.Assets.Extensions
{
    internal sealed class tlpyye : IEnumerable<tlpyzc>, IEnumerable
    {
        private IEnumerable source;
        private tlpyzl typeName;

        /// <summary>
        /// With a null type nothing is filtered and the input sequence itself is returned, not a
        /// wrapper.
        /// </summary>
        public static IEnumerable<tlpyzc> amgvyv(IEnumerable<tlpyzc> sz, Type a)
        {
            if (a == null)
            {
                return sz;
            }
            return new tlpyye(sz, a);
        }

        private tlpyye(IEnumerable ta, Type a)
        {
            if (ta == null)
            {
                throw new ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("", 63375), tlqbmv.cxgscu(1046)));
            }
            source = ta;
            // The name is parsed once here, so every pattern of every entry is compared against
            // the same parsed name.
            typeName = tlpyxi.jltoel(a.AssemblyQualifiedName).salxgx;
        }

        public IEnumerator<tlpyzc> GetEnumerator()
        {
            foreach (object item in source)
            {
                // Items are cast, so a source item of another type throws during enumeration
                // rather than at construction.
                tlpyzc entry = (tlpyzc)item;
                // Entries with no patterns always pass.
                if (entry.wxbxeo != null && entry.wxbxeo.Count != 0 && !Matches(entry))
                {
                    continue;
                }
                yield return entry;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private bool Matches(tlpyzc tb)
        {
            if (tb == null)
            {
                throw new ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("", 58826), tlqbmv.cxgscu(1047)));
            }
            foreach (string pattern in tb.wxbxeo)
            {
                tlpyzl candidate = tlpyzl.xmwmhf(pattern);
                if (!string.Equals(typeName.egshjc, candidate.egshjc, (StringComparison)tlqbmv.cxgscu(32)))
                {
                    // When the names differ, only a candidate that tlpyxx.qjw accepts gets a
                    // second try through tlpyxx.IsMatch; otherwise this pattern is skipped.
                    if (!tlpyxx.qjw(candidate.egshjc))
                    {
                        continue;
                    }
                    if (!new tlpyxx(candidate.egshjc).IsMatch(typeName.egshjc))
                    {
                        continue;
                    }
                }
                // A part the pattern leaves null is not checked, but a part it sets must also
                // exist on the type and agree.
                if (candidate.egshjf != null)
                {
                    if (typeName.egshjf == null)
                    {
                        continue;
                    }
                    if (!candidate.egshjf.Equals(typeName.egshjf, (StringComparison)tlqbmv.cxgscu(32)))
                    {
                        continue;
                    }
                }
                if (candidate.egshje != null)
                {
                    if (typeName.egshje == null)
                    {
                        continue;
                    }
                    tlpyzn token;
                    // A candidate egshje that tlpyzn.cfojkx cannot parse makes this pattern fail.
                    if (!tlpyzn.cfojkx(candidate.egshje, out token))
                    {
                        continue;
                    }
                    if (!token.cfojkx(typeName.egshje))
                    {
                        continue;
                    }
                }
                // The first pattern passing all checks is enough.
                return true;
            }
            return false;
        }
    }
}
