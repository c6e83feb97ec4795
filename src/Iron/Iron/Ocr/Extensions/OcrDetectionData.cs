/*
 * Holds OCR detection output as six separately settable lists: rectangles, strings, float
 * confidences, two lists of rectangle groups, and integers. The class only stores these lists and
 * does no work of its own. It keeps no link between them, so any matching of entries by index is
 * left to the code that fills and reads them.
 */
namespace Iron.Ocr.Extensions
{
    internal class OcrDetectionData
    {
        private global::System.Collections.Generic.List<EvtaLiaware.Drawing.Rectangle> boxes;

        private global::System.Collections.Generic.List<string> texts;

        private global::System.Collections.Generic.List<float> confidences;

        private global::System.Collections.Generic.List<global::System.Collections.Generic.List<EvtaLiaware.Drawing.Rectangle>> boxGroups;

        private global::System.Collections.Generic.List<global::System.Collections.Generic.List<EvtaLiaware.Drawing.Rectangle>> secondaryBoxGroups;

        private global::System.Collections.Generic.List<int> numbers;

        /// <summary>
        /// Every property gets a fresh empty list here, so a new instance can be appended to at
        /// once without null checks, and two instances never share a list.
        /// </summary>
        internal OcrDetectionData()
        {
            Boxes = new global::System.Collections.Generic.List<EvtaLiaware.Drawing.Rectangle>();
            Texts = new global::System.Collections.Generic.List<string>();
            Confidences = new global::System.Collections.Generic.List<float>();
            BoxGroups = new global::System.Collections.Generic.List<global::System.Collections.Generic.List<EvtaLiaware.Drawing.Rectangle>>();
            SecondaryBoxGroups = new global::System.Collections.Generic.List<global::System.Collections.Generic.List<EvtaLiaware.Drawing.Rectangle>>();
            Numbers = new global::System.Collections.Generic.List<int>();
        }

        /// <summary>
        /// The setter stores the given list reference itself, so later changes the caller makes to
        /// that list show up here; null is accepted and replaces the empty list.
        /// </summary>
        internal global::System.Collections.Generic.List<EvtaLiaware.Drawing.Rectangle> Boxes
        {
            get
            {
                return boxes;
            }

            set
            {
                boxes = value;
            }
        }

        internal global::System.Collections.Generic.List<string> Texts
        {
            get
            {
                return texts;
            }

            set
            {
                texts = value;
            }
        }

        internal global::System.Collections.Generic.List<float> Confidences
        {
            get
            {
                return confidences;
            }

            set
            {
                confidences = value;
            }
        }

        /// <summary>
        /// Each entry is itself a list of rectangles and may be empty; the constructor creates only
        /// the outer list, so the inner lists come from the code that fills it.
        /// </summary>
        internal global::System.Collections.Generic.List<global::System.Collections.Generic.List<EvtaLiaware.Drawing.Rectangle>> BoxGroups
        {
            get
            {
                return boxGroups;
            }

            set
            {
                boxGroups = value;
            }
        }

        /// <summary>
        /// Same shape as BoxGroups but a separate list, so the two may hold different numbers of
        /// groups.
        /// </summary>
        internal global::System.Collections.Generic.List<global::System.Collections.Generic.List<EvtaLiaware.Drawing.Rectangle>> SecondaryBoxGroups
        {
            get
            {
                return secondaryBoxGroups;
            }

            set
            {
                secondaryBoxGroups = value;
            }
        }

        internal global::System.Collections.Generic.List<int> Numbers
        {
            get
            {
                return numbers;
            }

            set
            {
                numbers = value;
            }
        }
    }
}
