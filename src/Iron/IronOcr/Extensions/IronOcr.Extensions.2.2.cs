/*
 * Filters a sequence of bpesfs entries against the assembly of a given type, lazily as the
 * sequence is enumerated. Each entry's whnbey strings are parsed one by one into bpesgb values and
 * compared with the target parsed from the type's assembly-qualified name. An entry is yielded if
 * its list is null or empty, or if any one string passes all the checks in Matches.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Dynamic;
using System.Security.Cryptography;
using System.Xml.Linq;

namespace IronOcr.Extensions
{
    internal sealed class bpeseu : IEnumerable<bpesfs>, IEnumerable
    {
        /// <summary>
        /// With a null type the input is returned unchanged, even when it is null; otherwise the
        /// constructor rejects a null input.
        /// </summary>
        public static IEnumerable<bpesfs> cajmbn(IEnumerable<bpesfs> entries, Type type)
        {
            return (type != null) ? new bpeseu(entries, type) : entries;
        }

        private bpeseu(IEnumerable source, Type type)
        {
            bool flag = source == null;
            if (flag)
            {
                throw new ArgumentNullException(bpeuss.vskuhw("", 58034));
            }
            this.source = source;
            // The target is parsed once here, and every entry in every enumeration is compared
            // against this same value.
            this.targetAssembly = bpesdy.cbygqp(type.AssemblyQualifiedName).nvqoxe;
        }

        public IEnumerator<bpesfs> GetEnumerator()
        {
            foreach (object item in this.source)
            {
                // Every item must be a bpesfs, or this cast throws while the caller is
                // enumerating.
                bpesfs entry = (bpesfs)item;
                bool flag = entry.whnbey == null || entry.whnbey.Count == 0 || this.Matches(entry);
                if (flag)
                {
                    yield return entry;
                }
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        private bool Matches(bpesfs entry)
        {
            bool flag = entry == null;
            if (flag)
            {
                throw new ArgumentNullException(bpeuss.vskuhw("", 58755));
            }
            using (IEnumerator<string> enumerator = entry.whnbey.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    string text = enumerator.Current;
                    bpesgb candidate = bpesgb.wnnvmt(text);
                    // The ovlvwz values match when they are equal ignoring case, or when
                    // bpesen.einylh accepts the candidate's value and a bpesen built from it
                    // matches the target's.
                    bool flag2 = string.Equals(this.targetAssembly.ovlvwz, candidate.ovlvwz, StringComparison.OrdinalIgnoreCase) || (bpesen.einylh(candidate.ovlvwz) && new bpesen(candidate.ovlvwz).IsMatch(this.targetAssembly.ovlvwz));
                    if (flag2)
                    {
                        // A candidate that sets ovlvxc needs an equal, case-insensitive ovlvxc on
                        // the target; otherwise the loop moves on to the next string.
                        bool flag3 = !(candidate.ovlvxc == null);
                        if (flag3)
                        {
                            bool flag4 = this.targetAssembly.ovlvxc == null || !candidate.ovlvxc.Equals(this.targetAssembly.ovlvxc, StringComparison.OrdinalIgnoreCase);
                            if (flag4)
                            {
                                continue;
                            }
                        }
                        bool flag5 = !(candidate.ovlvxb == null);
                        if (flag5)
                        {
                            bool flag6 = this.targetAssembly.ovlvxb == null;
                            if (flag6)
                            {
                                continue;
                            }
                            bpesgd range;
                            // The candidate's ovlvxb must parse through bpesgd.wfbwnj, and the
                            // parsed value's wfbwnk must accept the target's ovlvxb.
                            bool flag7 = !bpesgd.wfbwnj(candidate.ovlvxb, out range) || !range.wfbwnk(this.targetAssembly.ovlvxb);
                            if (flag7)
                            {
                                continue;
                            }
                        }
                        // The first string that passes all checks accepts the entry, and a null
                        // ovlvxc or ovlvxb on the candidate adds no condition.
                        return true;
                    }
                }
            }
            // No string matched, so GetEnumerator leaves this entry out.
            return false;
        }

        private IEnumerable source;

        private bpesgb targetAssembly;
    }
}
