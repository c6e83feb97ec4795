using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Opt-in means only members marked JsonProperty are written, so ProposedBoundingBox travels
    /// only through ProposedBoundingBoxArray.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class GroundTruthQaGrade : GroundTruthQaGradeBase
    {
        private IReadOnlyList<float> _proposedBoundingBox;
        private bool _containsGroundTruthExcerpt;

        /// <summary>
        /// If perfect, the proposed bounding box tightly encapsulates the most relevant matching portion 
        /// of the ground truth QA text. The most relevant matching portion is the substring of contiguous 
        /// ground truth text that most closely matches the excerpt stated in the question. 
        /// </summary>
        public IReadOnlyList<float> ProposedBoundingBox { get { return _proposedBoundingBox; } protected set { _proposedBoundingBox = value; } }

        /// <summary>
        /// This value serializes the <see cref="ProposedBoundingBox"/>
        /// </summary>
        [JsonProperty]
        public float[] ProposedBoundingBoxArray
        {
            get
            {
                var result = ProposedBoundingBox;

                if (result == null)
                {
                    // A null box is written to JSON as null rather than an empty array.
                    return null;
                }

                // Returns a fresh array each read, so callers and the serializer cannot change the
                // stored list through it.
                return result.ToArray();
            }
            protected set
            {
                // The deserialized array is stored as the list itself, with no copy.
                ProposedBoundingBox = value;
            }
        }

        /// <summary>
        ///  Whether or not question text somewhere contains a substring of contiguous ground truth QA 
        ///  text such that transforming one to the other only requires changing, 
        ///  inserting, deleting or transposing a few characters.
        /// </summary>
        [JsonProperty]
        public bool ContainsGroundTruthExcerpt { get { return _containsGroundTruthExcerpt; } protected set { _containsGroundTruthExcerpt = value; } }

        [JsonConstructor]
        internal GroundTruthQaGrade()
        {
            // Starts with an empty box so a JSON object without the array property leaves a
            // non-null list.
            this._proposedBoundingBox = new List<float>();
            this._containsGroundTruthExcerpt = ConstantTable.Get(1) != 0;
        }

        internal GroundTruthQaGrade(GroundTruthQaGradeBase grade)
        {
            this._proposedBoundingBox = new List<float>();
            this._containsGroundTruthExcerpt = ConstantTable.Get(1) != 0;
            this.ContainsGroundTruthExcerpt = grade.ContainsGroundTruthExcerpt;

            var proposedBoundingBox = new List<float>();
            // Copies element by element so later changes to the source grade's list do not reach
            // this one; a null ProposedBoundingBox on the source throws here.
            foreach (var value in grade.ProposedBoundingBox)
            {
                proposedBoundingBox.Add(value);
            }
            this.ProposedBoundingBox = proposedBoundingBox;
        }

    }
}
