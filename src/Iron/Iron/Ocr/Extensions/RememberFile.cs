/*
 * Defines data types for OCR inputs, recognized words, outputs and detection results, plus
 * OcrPred, which runs a detection model on an image and turns its output into filtered boxes.
 * OcrPred loads its model in the constructor, where a load callback sets InputShape. Predit(Mat)
 * then resizes and normalizes the image to that shape, runs inference and hands the output span to
 * the span overload. That overload decodes each candidate into an OcrInferResult whose box is
 * scaled back to image pixels, keeps only "PRLP" hits above a small confidence, and removes
 * overlaps with NmsFilter. OcrDataPack supplies the model configuration by passing its dataset
 * path through AddOcrConfigure to the builder's YAML loader.
 */
using OpenCvSharp;
using OpenCvSharp.Dnn;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Immutable path and percentage pair with value equality over both fields. Percentage is
    /// compared with float.Equals, so two NaN percentages are equal, unlike the == operator on
    /// floats.
    /// </summary>
    internal readonly struct OCRInput : IEquatable<OCRInput>
    {
        private readonly string path;
        private readonly float percentage;

        public string Path { get => path; init => path = value; }
        public float Percentage { get => percentage; init => percentage = value; }

        /// <summary>
        /// Assigns through the init accessors, which write the readonly backing fields.
        /// </summary>
        public OCRInput(string path, float percentage)
        {
            Path = path;
            Percentage = percentage;
        }

        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();

            stringBuilder.Append("OCRInput");
            stringBuilder.Append(" { ");
            // appendProperties always returns true, so a space always comes before the closing
            // brace, e.g. "OCRInput { Path = a.png, Percentage = 0.5 }".
            if (appendProperties(stringBuilder))
            {
                stringBuilder.Append(' ');
            }
            stringBuilder.Append('}');
            return stringBuilder.ToString();
        }

        // append property values of OCRInput to the stringbuilder, with comma-space separator
        // PAY ATTENTION:
        //   do not surround it with curly braces, because it is used in OCRInput.ToString()
        //   do not put space at both ends
        //   do not specify type name in front of each property value
        private bool appendProperties(StringBuilder stringBuilder)
        {
            stringBuilder.Append("Path = ");
            stringBuilder.Append(Path);
            stringBuilder.Append(", Percentage = ");
            stringBuilder.Append(Percentage.ToString());
            return true;
        }

        public static bool operator !=(OCRInput left, OCRInput right) => !(left == right);
        public static bool operator ==(OCRInput left, OCRInput right) => left.Equals(right);

        public override int GetHashCode()
        {
            // Hashes the same two fields that Equals compares, so equal inputs hash equally; a
            // null path contributes 0.
            return EqualityComparer<string>.Default.GetHashCode(path) * -1521134295 + EqualityComparer<float>.Default.GetHashCode(percentage);
        }

        public override bool Equals(object obj)
        {
            // Anything that is not a boxed OCRInput, including null, is unequal.
            return obj is OCRInput && Equals((OCRInput)obj);
        }

        public bool Equals(OCRInput other) => EqualityComparer<string>.Default.Equals(Path, other.Path) && EqualityComparer<float>.Default.Equals(Percentage, other.Percentage);
    }

    /// <summary>
    /// Wraps an array of recognized words. Equality compares the array by reference, so two outputs
    /// holding separate arrays with identical words are unequal, while a Clone shares its
    /// original's array and equals it.
    /// </summary>
    internal class OCROutput : IEquatable<OCROutput>
    {
        private readonly OCRWord[] results;

        protected virtual Type EqualityContract => typeof(OCROutput);
        public OCROutput(OCRWord[] results) => this.results = results;

        public OCRWord[] Results { get => results; }

        /// <summary>
        /// Orders words by box centre, top to bottom and then left to right, and joins their text
        /// with ", ". For example, centres (50,10) "B", (10,10) "A" and (10,40) "C" give "A, B, C".
        /// The sort is stable, so words with equal centres keep their array order.
        /// </summary>
        public string Results_ => string.Join(", ", Results.OrderBy(word => word.Boundingbox.Center.Y).ThenBy(word => word.Boundingbox.Center.X).Select(word => word.Word));

        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();

            stringBuilder.Append("OCROutput");
            stringBuilder.Append(" { ");
            if (PrintMembers(stringBuilder))
            {
                stringBuilder.Append(' ');
            }
            stringBuilder.Append('}');
            return stringBuilder.ToString();
        }

        protected virtual bool PrintMembers(StringBuilder builder)
        {
            builder.Append("Results = ");
            // StringBuilder.Append(object) writes the array's ToString, which for an array is its
            // type name; the word text appears only through Results_.
            builder.Append(Results);
            builder.Append(", Results_ = ");
            builder.Append(Results_);
            return true;
        }

        public static bool operator !=(OCROutput left, OCROutput right) => !(left == right);
        /// <summary>
        /// Two nulls are equal, and a null left operand never calls Equals.
        /// </summary>
        public static bool operator ==(OCROutput left, OCROutput right)
        {
            if (left is not null)
            {
                return left.Equals(right);
            }

            return right is null;
        }

        /// <summary>
        /// Hashes the equality contract and the array reference, matching what Equals compares.
        /// </summary>
        public override int GetHashCode() => EqualityComparer<Type>.Default.GetHashCode(EqualityContract) * -1521134295 + EqualityComparer<OCRWord[]>.Default.GetHashCode(Results);
        public override bool Equals(object obj) => Equals(obj as OCROutput);
        public virtual bool Equals(OCROutput other)
        {
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            return other is not null && EqualityContract == other.EqualityContract && EqualityComparer<OCRWord[]>.Default.Equals(Results, other.Results);
        }

        public virtual OCROutput Clone() => new OCROutput(this);
        /// <summary>
        /// Copy constructor used by Clone. It copies the array reference, not the elements.
        /// </summary>
        protected OCROutput(OCROutput original) => results = original.results;
    }

    /// <summary>
    /// Mutable value holding a rotated box, its text and a confidence. Because it is a struct,
    /// setting a property on a copy (such as an element read from Results into a local) leaves the
    /// original unchanged.
    /// </summary>
    internal struct OCRWord : IEquatable<OCRWord>
    {
        private RotatedRect boundingbox;
        private string word;
        private float conf;

        public OCRWord(RotatedRect boundingbox, string word, float conf)
        {
            this.boundingbox = boundingbox;
            this.word = word;
            this.conf = conf;
        }

        public RotatedRect Boundingbox
        {
            // Readonly getters let the readonly members ToString, Equals and GetHashCode read
            // properties without the compiler making defensive copies of this.
            readonly get => boundingbox;
            set => boundingbox = value;
        }
        public string Word
        {
            readonly get => word;
            set => word = value;
        }
        public float Conf
        {
            readonly get => conf;
            set => conf = value;
        }

        public override readonly string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();

            stringBuilder.Append("OCRWord");
            stringBuilder.Append(" { ");
            if (appendProperties(stringBuilder))
            {
                stringBuilder.Append(' ');
            }
            stringBuilder.Append('}');
            return stringBuilder.ToString();
        }

        // append property values of OCRWord to the stringbuilder, with comma-space separator
        // PAY ATTENTION:
        //   do not surround it with curly braces, because it is used in OCRWord.ToString()
        //   do not put space at both ends
        //   do not specify type name in front of each property value
        private readonly bool appendProperties(StringBuilder stringBuilder)
        {
            stringBuilder.Append("Boundingbox = ");
            stringBuilder.Append(Boundingbox.ToString());
            stringBuilder.Append(", Word = ");
            stringBuilder.Append(Word);
            stringBuilder.Append(", Conf = ");
            stringBuilder.Append(Conf.ToString());
            return true;
        }

        public static bool operator !=(OCRWord left, OCRWord right) => !(left == right);
        public static bool operator ==(OCRWord left, OCRWord right) => left.Equals(right);

        public override readonly int GetHashCode()
        {
            // Chains hashes of the same three fields that Equals compares, in the same order.
            return ((EqualityComparer<RotatedRect>.Default.GetHashCode(Boundingbox) * -1521134295) + EqualityComparer<string>.Default.GetHashCode(Word)) * -1521134295 + EqualityComparer<float>.Default.GetHashCode(Conf);
        }
        public override readonly bool Equals(object obj) => obj is OCRWord word && Equals(word);

        public readonly bool Equals(OCRWord other) => EqualityComparer<RotatedRect>.Default.Equals(Boundingbox, other.Boundingbox) && EqualityComparer<string>.Default.Equals(Word, other.Word) && EqualityComparer<float>.Default.Equals(Conf, other.Conf);

        /// <summary>
        /// Enables positional deconstruction such as var (box, text, conf) = word.
        /// </summary>
        public readonly void Deconstruct(out RotatedRect boundingbox, out string word, out float conf)
        {
            boundingbox = Boundingbox;
            word = Word;
            conf = Conf;
        }
    }

    internal static class PathCombineExtension
    {
        /// <summary>
        /// With the default empty file name, Path.Combine returns confiDir unchanged, so the
        /// directory path itself is passed to AddConfigYamlFile.
        /// </summary>
        public static IronOcrDataPack AddOcrConfigure(this IronOcrBuilder builder, string confiDir, string fileName = "") => builder.AddConfigYamlFile(Path.Combine(confiDir, fileName), null);
    }

    /// <summary>
    /// One decoded detection: class index, the name taken from the caller's names array, an
    /// axis-aligned box in original image pixels, and that class's score.
    /// </summary>
    internal class OcrInferResult : IEquatable<OcrInferResult>
    {
        private readonly int classIndex;
        private readonly string className;
        private readonly Rect box;
        private readonly float confidence;

        /// <summary>
        /// Including the runtime type contract in Equals makes instances of a derived type unequal
        /// to base instances holding the same values.
        /// </summary>
        protected virtual Type EqualityContract => typeof(OcrInferResult);

        public OcrInferResult(int classIndex, string className, Rect box, float confidence)
        {
            this.classIndex = classIndex;
            this.className = className;
            this.box = box;
            this.confidence = confidence;
        }

        public int ClassIndex
        {
            get => classIndex;
            init => classIndex = value;
        }
        public string ClassName
        {
            get => className;
            init => className = value;
        }
        public Rect Box
        {
            get => box;
            init => box = value;
        }
        public float Confidence
        {
            get => confidence;
            init => confidence = value;
        }

        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();

            stringBuilder.Append("OcrInferResult");
            stringBuilder.Append(" { ");
            if (PrintMembers(stringBuilder))
            {
                stringBuilder.Append(' ');
            }
            stringBuilder.Append('}');
            return stringBuilder.ToString();
        }

        protected virtual bool PrintMembers(StringBuilder builder)
        {
            builder.Append("ClassIndex = ");
            builder.Append(ClassIndex.ToString());
            builder.Append(", ClassName = ");
            builder.Append(ClassName);
            builder.Append(", Box = ");
            builder.Append(Box.ToString());
            builder.Append(", Confidence = ");
            builder.Append(Confidence.ToString());
            return true;
        }

        public static bool operator !=(OcrInferResult left, OcrInferResult right) => !(left == right);
        public static bool operator ==(OcrInferResult left, OcrInferResult right)
        {
            if (left is not null)
            {
                return left.Equals(right);
            }

            return right is null;
        }

        /// <summary>
        /// Combines the contract and all four fields, matching the fields that Equals checks.
        /// </summary>
        public override int GetHashCode() => ((((EqualityComparer<Type>.Default.GetHashCode(EqualityContract) * -1521134295) + EqualityComparer<int>.Default.GetHashCode(classIndex)) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(className)) * -1521134295 + EqualityComparer<Rect>.Default.GetHashCode(box)) * -1521134295 + EqualityComparer<float>.Default.GetHashCode(confidence);
        public override bool Equals(object obj) => Equals(obj as OcrInferResult);
        public virtual bool Equals(OcrInferResult other)
        {
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            return other is not null && EqualityContract == other.EqualityContract && EqualityComparer<int>.Default.Equals(classIndex, other.classIndex) && EqualityComparer<string>.Default.Equals(className, other.className) && EqualityComparer<Rect>.Default.Equals(box, other.box) && EqualityComparer<float>.Default.Equals(confidence, other.confidence);
        }

        /// <summary>
        /// Calls the protected copy constructor, so a derived class can override Clone and still
        /// copy these fields.
        /// </summary>
        public virtual OcrInferResult Clone() => new OcrInferResult(this);
        protected OcrInferResult(OcrInferResult original)
        {
            classIndex = original.classIndex;
            className = original.className;
            box = original.box;
            confidence = original.confidence;
        }

        public void Deconstruct(out int classIndex, out string className, out Rect box, out float confidence)
        {
            classIndex = ClassIndex;
            className = ClassName;
            box = Box;
            confidence = Confidence;
        }
    }

    internal partial class OcrPred
    {
        /// <summary>
        /// Loaded once in the constructor and released by Dispose.
        /// </summary>
        private readonly IronOcrModel model;
        private readonly OcrDataPack configure;
        /// <summary>
        /// Optional requested input size. When it is set, OnLoadConfigure reshapes the model input
        /// to 1×Height×Width.
        /// </summary>
        private readonly OpenCvSharp.Size? input_size;
        /// <summary>
        /// Assigned in OnLoadConfigure. Predit reads index 1 as height and index 2 as width.
        /// </summary>
        private ShapeArray inputShape;

        public OcrDataPack Configure
        {
            get => configure;
            init => configure = value;
        }
        public OpenCvSharp.Size? Input_size => input_size;
        public ShapeArray InputShape
        {
            get => inputShape;
            set => inputShape = value;
        }

        /// <summary>
        /// Loads the model immediately. The session callback sets the output port layout to packed
        /// and the input format to planar before the ports object is disposed. InputShape, which
        /// Predit needs, is assigned only in OnLoadConfigure, which is handed to the loader here.
        /// </summary>
        public OcrPred(OcrDataPack configure, ComputationDevice device = null, OpenCvSharp.Size? input_size = null)
        {
            this.configure = configure;
            this.input_size = input_size;
            model = configure.WithModelOrThrow(device, null, (dataPack, session) =>
            {
                using (ModelPorts ports = session.Runtime.Ports)
                {
                    ports.Output.Layout = TensorLayout.Packed;
                    ports.Input.Format = TensorLayout.Planar;
                }
            }, OnLoadConfigure, null);
        }

        public void Dispose() => model.Dispose();

        public List<OcrInferResult> Predit(OpenCvSharp.Mat image, string[] names)
        {
            using var model_nograde = model.NoGrad();
            // Ratios that map model coordinates back to the image. For example, a 1280×720 image
            // with a 640×640 input gives width 2 and height 1.125. The 1f factor forces float
            // division, so 720/640 is not truncated to 1.
            Size2f val_ = new Size2f(1f * image.Width / InputShape[2], 1f * image.Height / InputShape[1]);
            // Resizes to the exact input size without keeping the aspect ratio; the zero fx and fy
            // values let the target size decide.
            OpenCvSharp.Mat mat = image.Resize(new OpenCvSharp.Size(InputShape[2], InputShape[1]), 0.0, 0.0, InterpolationFlags.Linear);
            OpenCvSharp.Mat mat2;
            try
            {
                mat2 = new OpenCvSharp.Mat();
                try
                {
                    // Converts to 32-bit float and multiplies by 1/255, so a pixel value of 255
                    // becomes 1.0 and 0 stays 0.
                    mat.ConvertTo(mat2, MatType.CV_32FC3, 1.0 / 255.0, 0.0);
                    // The input tensor is disposed right after inference, before the output is
                    // read.
                    using (ModelTensor val = MatBgrAccessor.ToTensor(mat2))
                    {
                        model_nograde.Input.ToObject = val;
                        model_nograde.InferTensor();
                    }
                    using ModelTensor torchTensor = model_nograde.Output.ToObject;
                    ReadOnlySpan<float> arr = torchTensor.GetSpan<float>();
                    return Predit(arr, torchTensor.Shape, val_, names);
                }
                finally
                {
                    // Both intermediate mats are disposed even if conversion or inference throws.
                    // The caller's image is never disposed here.
                    mat2?.Dispose();
                }
            }
            finally
            {
                mat?.Dispose();
            }
        }

        /// <summary>
        /// Reads the array from TraverseTensor as ShapeArray[2] candidate rows of ShapeArray[1]
        /// values each: four box values followed by one score per class.
        /// </summary>
        public List<OcrInferResult> Predit(ReadOnlySpan<float> pred, ShapeArray ShapeArray, Size2f scale, string[] names)
        {
            float[] array = TraverseTensor(pred, ShapeArray[1], ShapeArray[2]);
            List<OcrInferResult> list = new List<OcrInferResult>();
            int num = ShapeArray[2];
            int num2 = ShapeArray[1];
            // names needs exactly one entry per class score, that is ShapeArray[1] minus 4. For
            // example, 6 values per row need 2 names.
            if (names.Length != num2 - 4)
            {
                throw new ArgumentException(string.Format("Expect {1} - 4 in className, but got {0}", names.Length, num2));
            }
            int[] indices;
            for (int i = 0; i < num; i++)
            {
                int num5;
                Span<float> span = array.AsSpan();
                num5 = i * num2;
                // The first four values of row i, used below as centre x, centre y, width and
                // height.
                ReadOnlySpan<float> span2 = span.Slice(num5, i * num2 + 4 - num5);
                Span<float> span3 = array.AsSpan();
                num5 = i * num2 + 4;
                // The remaining num2 - 4 values of the row are the class scores.
                ReadOnlySpan<float> clsScores = span3.Slice(num5, i * num2 + num2 - num5);
                // The highest-scoring class is chosen, and its score becomes the confidence.
                int num6 = GetMaxValueIndex(clsScores);
                float num7 = clsScores[num6];
                // Scales the values, then converts to corner form; the int casts truncate toward
                // zero. With scale (2, 1.125), centre (320,320) and size 100×50 become centre
                // (640,360) and size 200×56, giving Rect(540, 332, 200, 56).
                int num8 = (int)(span2[0] * scale.Width);
                int num9 = (int)(span2[1] * scale.Height);
                int x = (int)(span2[2] * scale.Width);
                int y = (int)(span2[3] * scale.Height);
                list.Add(new OcrInferResult(num6, names[num6], new Rect(num8 - x / 2, num9 - y / 2, x, y), num7));
            }
            CvDnn.NMSBoxes(list.Select((OcrInferResult x) => x.Box), list.Select((OcrInferResult x) => x.Confidence), 0.25f, 0.25f, out indices, 1f, 0);
            // Keeps results whose class name is exactly "PRLP" (ordinal, case-sensitive) with
            // confidence above 0.05, then removes overlapping boxes.
            return NmsFilter(list.Where((OcrInferResult x) => x.ClassName.Equals("PRLP") && x.Confidence > 0.05f).ToList());
        }

        /// <summary>
        /// Linear scan. The strict &gt; keeps the earliest index on ties, so [0.1, 0.7, 0.7] gives
        /// 1, and a NaN after the first slot is never chosen. An empty span throws
        /// ArgumentException.
        /// </summary>
        private int GetMaxValueIndex(ReadOnlySpan<float> clsScores)
        {
            if (clsScores.Length == 0)
            {
                throw new ArgumentException("列表不能为空");
            }
            int result = 0;
            float num = clsScores[0];
            for (int i = 1; i < clsScores.Length; i++)
            {
                if (clsScores[i] > num)
                {
                    num = clsScores[i];
                    result = i;
                }
            }
            return result;
        }

        /// <summary>
        /// Greedy overlap removal that keeps input order. Each surviving box removes every other
        /// remaining box with IoU of at least 0.8 and a confidence no higher than its own. A
        /// lower-confidence box met first cannot remove a higher one; the higher box removes it
        /// later. Contains, Remove and != all use value equality, so two exactly equal results skip
        /// each other and both survive.
        /// </summary>
        private List<OcrInferResult> NmsFilter(List<OcrInferResult> results)
        {
            List<OcrInferResult> list = new List<OcrInferResult>(results);
            foreach (OcrInferResult item in results)
            {
                if (!list.Contains(item))
                {
                    continue;
                }
                // Iterating over a snapshot lets items be removed from list during the loop. The
                // outer loop skips boxes already removed, so they cannot remove others.
                foreach (OcrInferResult item2 in list.ToList().Where((OcrInferResult x) => x != item))
                {
                    OpenCvSharp.Rect rect2 = item.Box;
                    OpenCvSharp.Rect rect1;
                    OpenCvSharp.Rect rect = item2.Box;
                    rect1 = rect2;

                    OpenCvSharp.Rect rect3 = OpenCvSharp.Rect.Intersect(rect1, rect);
                    // Intersection area. Disjoint boxes intersect with zero area and give IoU 0.
                    float num = (float)rect3.Width * (float)rect3.Height;
                    // Union area. For two 100×50 boxes at x=0 and x=10, the intersection is 4500
                    // and the union is 5500, so IoU is about 0.82 and the weaker box is removed.
                    // Two zero-area boxes give 0/0, which is NaN, so the comparison fails and both
                    // are kept.
                    float num2 = (float)rect1.Width * (float)rect1.Height + (float)rect.Width * (float)rect.Height - num;
                    if (num / num2 >= 0.8f && item.Confidence >= item2.Confidence)
                    {
                        // Removes the first element equal to item2 from list.
                        list.Remove(item2);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Runs when the model loads. InputShape is taken from model metadata after any reshape,
        /// so it follows Input_size when one is given.
        /// </summary>
        private void OnLoadConfigure(IronOcrDataPack configure)
        {
            if (Input_size.HasValue)
            {
                IronOcrDataPack dataPack = configure;
                // Builds the shape as [1, Height, Width], matching Predit's reading of index 1 as
                // height and index 2 as width. For example, an Input_size of 640 wide by 480 high
                // gives [1, 480, 640].
                int[] array = new int[3];
                array[0] = 1;
                array[1] = Input_size.Value.Height;
                array[2] = Input_size.Value.Width;
                dataPack.ReshapeInputSize(new TensorShape(array));
            }
            // Assigned whether or not a reshape happened, so without Input_size the model's own
            // input shape is used.
            InputShape = configure.Metadata.Input.Shape;
        }
    }

    /// <summary>
    /// Configuration pack naming a dataset path. ReadModel passes that path as the configuration
    /// directory to AddOcrConfigure with no file name, so the path itself reaches
    /// AddConfigYamlFile.
    /// </summary>
    internal class OcrDataPack : ConfigureDataPack
    {
        private readonly string dataset;

        public OcrDataPack(string dataset) => this.dataset = dataset;

        public string Dataset => dataset;

        public override IronOcrDataPack ReadModel(IronOcrBuilder builder) => builder.AddOcrConfigure(Dataset);
    }
}
