using System;

namespace IronOcr.Extensions
{
    internal abstract class PathQuery
    {
        private bool hasValues;

        /// <summary>
        /// Adds the specified <see cref="object"/> to the <see cref="PathQuery"/>.
        /// </summary>
        /// <param name="value">The <see cref="object"/> to add to the <see cref="PathQuery"/>.</param>
        public abstract void Add(object value);

        /// <summary>
        /// Creates a <see cref="PathQuery"/> from the specified path.
        /// </summary>
        /// <param name="path">The <see cref="String"/> to create the <see cref="PathQuery"/> with.</param>
        /// <returns>A <see cref="PathQuery"/> parsed from the specified path.</returns>
        public static PathQuery Create(string path)
        {
            // A null path throws before any parser is built; an empty string still reaches the
            // parser.
            if (path == null)
            {
                throw new ArgumentNullException(@"path");
            }

            bpesej parser = new bpesej();
            return parser.ptfauj(path);
        }

        /// <summary>
        /// All three flags default to true, so a subclass overrides only the ones that differ.
        /// </summary>
        public virtual bool CanHaveMultipleResults
        {
            get { return true; }
        }

        public virtual bool IncludeResults
        {
            get { return true; }
        }

        public virtual bool ReturnValue
        {
            get { return true; }
        }

        /// <summary>
        /// A stored flag that starts false until something sets it.
        /// </summary>
        public bool HasValues
        {
            get { return hasValues; }
            set { hasValues = value; }
        }
    }
}
