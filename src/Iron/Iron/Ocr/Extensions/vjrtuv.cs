using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Represents an outline node for the document.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class vjrtuv
    {
        [JsonProperty]
        public int pnavoy { get; internal set; }

        [JsonProperty]
        public string pnavoz { get; internal set; }

        [JsonProperty]
        public bool pnavpa { get; internal set; }

        [JsonProperty]
        public bool pnavpb { get; internal set; }

        [JsonProperty]
        public int pnavpc { get; internal set; }

        public override string ToString()
        {
            // Only the first two values are used by the format; the extra arguments are ignored.
            return string.Format("{{ Title={0}, Page: {1}, Outline: {2} }}"
                                    , this.pnavoy
                                    , this.pnavoz
                                    , null
                                    , this.pnavpb
                                    , this.pnavpc
                                );
        }

        public vjrtuv()
        {
            // A value of -1 means no index or page has been assigned, and the index lookup never
            // matches a negative value.
            this.pnavoy = -1;
            this.pnavoz = string.Empty;
            this.pnavpa = true;
            this.pnavpb = true;
            this.pnavpc = -1;
        }
    }

    /// <summary>
    /// Represents all top level outline objects.
    /// </summary>
    public class vjrtuw : System.Collections.ObjectModel.ReadOnlyCollection<vjrtuv>
    {
        internal vjrtuw(IList<vjrtuv> outlines) : base(outlines) { }

        /// <summary>
        /// Gets an outline node by index.
        /// </summary>
        public vjrtuv rugxbw(int index)
        {
            // Negative indexes give null at once; a missing index also gives null.
            if (index < 0)
                return null;

            return this.FirstOrDefault(outline => outline.pnavoy == index);
        }

        /// <summary>
        /// Gets an outline node by title.
        /// </summary>
        public vjrtuv rugxbx(string title)
        {
            // Null or empty titles match nothing; the comparison ignores case and culture.
            if (string.IsNullOrEmpty(title))
                return null;

            return this.FirstOrDefault(outline => string.Equals(outline.pnavoz, title, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Gets all outline nodes that link to the specified page.
        /// </summary>
        public IEnumerable<vjrtuv> rugxby(int page)
        {
            // Lazily evaluated, so the filter runs again each time the result is enumerated.
            return this.Where(outline => outline.pnavpc == page);
        }
    }
}
