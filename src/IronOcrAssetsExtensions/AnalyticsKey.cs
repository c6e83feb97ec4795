/*
 * Identifies a tracked item by a category and a name, and the constructor requires both to be
 * non-null. Equality compares both strings.
 */
using System;

namespace IronOcr.Assets.Extensions
{
    internal struct AnalyticsKey : IEquatable<AnalyticsKey>
    {
        public readonly string Category;
        public readonly string Name;

        public AnalyticsKey(string category, string name)
        {
            if (category == null)
                throw new ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("$\\jpJ\\eGh0bGmJKJ<k4qzpz5J{vlq5J/:C0I%!!:$K}~fo|KK", 60130), tlqbmv.cxgscu(678)));
            if (name == null)
                throw new ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("1vzr&,-qr+6.16", 57674), tlqbmv.cxgscu(679)));
            this.Category = category;
            this.Name = name;
        }

        /// <summary>
        /// string.Equals is ordinal and case-sensitive, so keys that differ only in letter case
        /// count as different keys.
        /// </summary>
        public bool Equals(AnalyticsKey other)
        {
            if (string.Equals(this.Category, other.Category))
            {
                return string.Equals(this.Name, other.Name);
            }
            return false;
        }

        /// <summary>
        /// XOR of the same function over both fields gives ("a","b") and ("b","a") the same hash,
        /// although Equals treats them as different keys.
        /// </summary>
        public override int GetHashCode()
        {
            return tlpyxw.ulljnq(this.Category) ^ tlpyxw.ulljnq(this.Name);
        }
    }
}
