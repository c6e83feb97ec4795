/*
 * Holds OCR extra data, a float list and a test-mode flag, in a form Json.NET can write and read
 * back; JSON goes through the vartable array, while code uses the read-only vartableKeys list.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// With opt-in serialization only vartable and TestMode reach JSON.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class IronExtraData : OcrExtraData
    {
        [JsonConstructor]
        internal IronExtraData()
        {
            values = new List<float>();
            testMode = RuntimeState.GetFlag(1) != 0;
        }
        /// <summary>
        /// Copies the flag and each value into a new list, so later changes to the source list do
        /// not show here.
        /// </summary>
        internal IronExtraData(OcrExtraData data)
        {
            values = new List<float>();
            testMode = RuntimeState.GetFlag(1) != 0;
            TestMode = data.TestMode;
            List<float> dataValues = new List<float>();
            foreach (var i in data.vartableKeys)
            {
                dataValues.Add(i);
            }
            vartableKeys = dataValues;
        }

        private IReadOnlyList<float> values;
        private bool testMode;
        
        public IReadOnlyList<float> vartableKeys
        {
            get => values;
            protected set => values = value;
        }
        [JsonProperty]
        public float[] vartable
        {
            get
            {
                var copy = vartableKeys;
                if (copy is null) return null;
                // Hands out a fresh array, so callers cannot alter the stored list.
                return copy.ToArray();
            }
            // Deserialized arrays are stored as the list itself, without copying.
            protected set => vartableKeys = value;
        }
        [JsonProperty]
        public bool TestMode
        {
            get => testMode;
            protected set => testMode = value;
        }
    }
}
