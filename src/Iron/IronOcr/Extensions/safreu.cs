/*
 * From each node in current, calls safrem.kykqgu repeatedly until it returns null, and yields the
 * uhjqvp of each safrds whose Name equals atralg. When atralg is null, the start node and each
 * non-safrds value reached are yielded as well.
 */
using System.Collections.Generic;

namespace IronOcr.Extensions
{
    internal sealed class safreu : safrem
    {
        internal string atralg;
        public safreu(string name)
        {
            atralg = name;
        }

        public override System.Collections.Generic.IEnumerable<safrdy> vkomuu(safrdy root, System.Collections.Generic.IEnumerable<safrdy> current, bool strict)
        {
            foreach (safrdy start in current)
            {
                if (atralg == null)
                {
                    yield return start;
                }

                safrdy value = start;
                while (true)
                {
                    // Each step passes start, the current value cast as safrdp (null when it is
                    // not one) and the value itself.
                    value = safrem.kykqgu(start, (safrdy)(value as safrdp), value);
                    if (value == null)
                    {
                        break;
                    }

                    safrds property = value as safrds;
                    if (property != null)
                    {
                        if (property.Name == atralg)
                        {
                            yield return property.uhjqvp;
                        }
                    }
                    else if (atralg == null)
                    {
                        // A safrds reached here is skipped, because only the Name test above
                        // handles safrds values, even when atralg is null.
                        yield return value;
                    }
                }
            }
        }
    }
}
