/*
 * Lazily enumerates this node's children and descendants. A recursive pre-order walk over itkxss
 * stops past a depth limit, and three filters over effgcd drop nulls or match Name exactly or
 * ignoring case.
 */
namespace IronOcr.Extensions
{
    using System;
    using System.Collections.Generic;
    using System.Xml.XPath;

    internal partial class iodfrg : IXPathNavigable
    {
        private IEnumerable<iodfrg> effgce(int depth)
        {
            // The check runs lazily, so the exception surfaces during enumeration once nesting
            // passes iodfrc.lvyxjz.
            if (depth > iodfrc.lvyxjz)
                throw new ArgumentException(iodiio.agynar("", 60441));
            foreach (var child in itkxss)
            {
                // Each child is yielded before its own descendants.
                yield return child;
                foreach (var descendant in child.effgce(depth + 1))
                    yield return descendant;
            }
        }

        private IEnumerable<iodfrg> effgcf()
        {
            foreach (var i in effgcd())
                if (i != null)
                    yield return i;
        }

        private IEnumerable<iodfrg> ChildrenNamedIgnoreCase(string name)
        {
            foreach (var i in effgcd())
                if (string.Equals(i.Name, name, StringComparison.OrdinalIgnoreCase))
                    yield return i;
        }

        private IEnumerable<iodfrg> effgce(string name)
        {
            // This match is case-sensitive, unlike ChildrenNamedIgnoreCase.
            foreach (var i in effgcd())
                if (i.Name == name)
                    yield return i;
        }
    }
}
