/*
 * Holds per-word OCR confidence values and a dictionary-match flag, with Json.NET serializing the
 * fields and the properties marked for it. Confidences is the stored list, and ConfidenceArray
 * exposes the same values as an array for JSON. The internal constructor copies the flag and
 * values from a vnbcds source.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Iron.Ocr.Extensions
{
    [JsonObject(MemberSerialization = MemberSerialization.Fields)]
    public class WordConfidenceData : vnbcds
    {
        private IReadOnlyList<float> confidences;
        private bool isDictionaryWord;

        /// <summary>
        ///     The word result confidence in percentage.
        /// </summary>
        public IReadOnlyList<float> Confidences
        {
            get { return confidences; }
            protected set { confidences = value; }
        }

        /// <summary>
        ///     The word result confidence in percentage.
        /// </summary>
        [JsonProperty]
        public float[] ConfidenceArray
        {
            // ToArray builds a new array on each read, so edits to it leave the stored list
            // unchanged; a null list yields null.
            get { return Confidences?.ToArray(); }
            // The incoming array is stored as the list itself, without a copy.
            protected set { Confidences = value; }
        }

        /// <summary>
        ///     Word dictionary match.
        /// </summary>
        [JsonProperty]
        public bool IsDictionaryWord
        {
            get { return isDictionaryWord; }
            protected set { isDictionaryWord = value; }
        }

        [JsonConstructor]
        internal WordConfidenceData()
        {
            confidences = new List<float>();
            isDictionaryWord = vnbchj.wmxmbl(1) != 0;
        }

        internal WordConfidenceData(vnbcds source)
        {
            confidences = new List<float>();
            isDictionaryWord = vnbchj.wmxmbl(1) != 0;
            // Replaces the default flag set just above with the source's value.
            IsDictionaryWord = source.ylmnvx;

            List<float> Data = new List<float>();
            // Copying into a new list keeps this instance independent of later changes to the
            // source's collection.
            foreach (var Item in source.ylmnvw)
            {
                Data.Add(Item);
            }
            Confidences = Data;
        }
    }
}
