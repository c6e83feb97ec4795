/*
 * Holds a list of floats and a flag, serialized with Newtonsoft.Json in opt-in mode. Only the
 * array view vbekaw and the flag vbekay are written, and the list property vbekax is not. The copy
 * constructor takes the flag and copies every element into a new list, so later changes to the
 * source list do not reach the copy.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    [JsonObject(MemberSerialization.OptIn)]
    public class vjrtvx : vjrtvz
    {
        private IReadOnlyList<float> values;

        private bool flag;

        public IReadOnlyList<float> vbekax
        {
            get
            {
                return values;
            }
            protected set
            {
                values = value;
            }
        }

        /// <summary>
        /// The getter returns a new array on each call, or null when the list is null. The setter
        /// stores the given array itself as the list, which is how deserialized values arrive.
        /// </summary>
        [JsonProperty]
        public float[] vbekaw
        {
            get
            {
                IReadOnlyList<float> readOnlyList = vbekax;
                return readOnlyList?.ToArray();
            }
            protected set
            {
                vbekax = value;
            }
        }

        [JsonProperty]
        public bool vbekay
        {
            get
            {
                return flag;
            }
            protected set
            {
                flag = value;
            }
        }

        /// <summary>
        /// Starts with an empty list. Newtonsoft.Json then fills the [JsonProperty] members through
        /// their non-public setters.
        /// </summary>
        [JsonConstructor]
        internal vjrtvx()
        {
            values = new List<float>();
            flag = vjruap.xybvfi(1) != 0;
        }

        /// <summary>
        /// Iterating source.vbekax throws NullReferenceException when the source list is null.
        /// </summary>
        internal vjrtvx(vjrtvz source)
        {
            values = new List<float>();
            flag = vjruap.xybvfi(1) != 0;
            vbekay = source.vbekay;
            List<float> list = new List<float>();
            foreach (float item in source.vbekax)
            {
                list.Add(item);
            }
            vbekax = list;
        }
    }
}
