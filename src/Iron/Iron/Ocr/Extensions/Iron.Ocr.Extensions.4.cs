/*
 * Defines value types that pair labels with scores and regions, and an object detector around a
 * model runner. At construction, the detector builds the runner from a ModelFileSource and
 * registers OnModelLoaded, which records the session's input shape. Detect reads that shape to
 * resize and convert an image, runs one request, and hands the output span to DecodeOutput.
 * DecodeOutput turns each output block into a class-labelled rectangle, scales it back to the
 * image, filters it by label and score, and prunes overlaps. The remaining helpers load a model
 * from a path and pad or stack OpenCvSharp matrices.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Immutable label and score pair with value equality, meaning both fields must match. The init
    /// accessors let the fields be set only during construction or in an object initializer.
    /// </summary>
    internal readonly struct LabeledScore : System.IEquatable<LabeledScore>
    {
        private readonly string label;
        private readonly float score;

        public string Label { get => label; init => label = value; }

        public float Score { get => score; init => score = value; }

        /// <param name="label">Label text</param>
        /// <param name="score">Score of the label</param>
        public LabeledScore(string label, float score)
        {
            this.Label = label;
            this.Score = score;
        }

        /// <summary>
        /// Builds the text from fixed pieces fetched through ueuctb.gpdtli and ueuctc.gpdtll around
        /// the members written by PrintMembers. The character before the last one is appended only
        /// when PrintMembers returns true.
        /// </summary>
        public override readonly string ToString()
        {
            var sb = new System.Text.StringBuilder();
            sb.Append(ueuctb.gpdtli(93245));
            sb.Append(ueuctb.gpdtli(93207));
            if (PrintMembers(sb)) sb.Append((char)ueuctc.gpdtll(27));
            sb.Append((char)ueuctc.gpdtll(53));
            return sb.ToString();
        }

        /// <summary>
        /// Writes Label and then Score, each after its own fetched separator. Score uses
        /// float.ToString(), so its text follows the current culture.
        /// </summary>
        private bool PrintMembers(System.Text.StringBuilder sb)
        {
            _ = sb.Append(ueuctb.gpdtli(93203));
            _ = sb.Append(Label);
            _ = sb.Append(ueuctb.gpdtli(93211));
            _ = sb.Append(Score.ToString());
            return ueuctc.gpdtll(1) != 0;
        }

        /// <summary>
        /// Defined through ==, which calls Equals, so any change to Equals changes both operators.
        /// </summary>
        public static bool operator !=(LabeledScore left, LabeledScore right) => (left == right ? 1 : 0) == ueuctc.gpdtll(0);

        public static bool operator ==(LabeledScore left, LabeledScore right) => left.Equals(right);

        /// <summary>
        /// Generate a HashCode from the label and the score
        /// </summary>
        /// <returns>(int) HashCode</returns>
        public override readonly int GetHashCode() => System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(label) * ueuctc.gpdtll(3) + System.Collections.Generic.EqualityComparer<float>.Default.GetHashCode(score);

        /// <summary>
        /// Comparison of equality with another object
        /// </summary>
        /// <param name="obj">The object to be compared</param>
        /// <returns>(bool) Whether objects are equal</returns>
        public override readonly bool Equals(object obj) => obj is LabeledScore other ? Equals(other) : ueuctc.gpdtll(0) != 0;

        /// <summary>
        /// Comparison of equality between current instance and another instance
        /// </summary>
        /// <param name="other">The instance to be compared</param>
        /// <returns>(bool) Whether instances are equal</returns>
        public readonly bool Equals(LabeledScore other) => System.Collections.Generic.EqualityComparer<string>.Default.Equals(label, other.label) ? System.Collections.Generic.EqualityComparer<float>.Default.Equals(score, other.score) : ueuctc.gpdtll(0) != 0;
    }

    /// <summary>
    /// Mutable struct that adds an OpenCvSharp.dlw region to a label and score. A copy taken from a
    /// list or dictionary can be changed without touching the stored value. Changing a field of an
    /// instance already in a hash-based set changes its hash code after insertion. Equality
    /// compares region, then label, then score; the float comparer counts NaN as equal to NaN.
    /// </summary>
    internal struct LabeledRegion : System.IEquatable<LabeledRegion>
    {
        private OpenCvSharp.dlw region;

        private string label;

        private float score;

        /// <param name="region">Region of the detection</param>
        /// <param name="label">Label text</param>
        /// <param name="score">Score of the detection</param>
        public LabeledRegion(OpenCvSharp.dlw region, string label, float score)
        {
            this.region = region;
            this.label = label;
            this.score = score;
        }

        public OpenCvSharp.dlw Region { readonly get => region; set => region = value; }

        public string Label { readonly get => label; set => label = value; }

        public float Score { readonly get => score; set => score = value; }

        public override readonly string ToString()
        {
            var sb = new System.Text.StringBuilder();
            sb.Append(ueuctb.gpdtli(93393));
            sb.Append(ueuctb.gpdtli(93359));
            if (PrintMembers(sb)) sb.Append((char)ueuctc.gpdtll(27));
            sb.Append((char)ueuctc.gpdtll(53));
            return sb.ToString();
        }

        /// <summary>
        /// Appends Region, Label and Score in that order, each after a fetched separator; Region
        /// supplies its own ToString text.
        /// </summary>
        private readonly bool PrintMembers(System.Text.StringBuilder sb)
        {
            _ = sb.Append(ueuctb.gpdtli(93355));
            _ = sb.Append(Region.ToString());
            _ = sb.Append(ueuctb.gpdtli(93363));
            _ = sb.Append(Label);
            _ = sb.Append(ueuctb.gpdtli(93317));
            _ = sb.Append(Score.ToString());
            return ueuctc.gpdtll(1) != 0;
        }

        public static bool operator !=(LabeledRegion left, LabeledRegion right) => (left == right ? 1 : 0) == ueuctc.gpdtll(0);

        public static bool operator ==(LabeledRegion left, LabeledRegion right) => left.Equals(right);

        /// <summary>
        /// Generate a HashCode from the region, the label and the score
        /// </summary>
        /// <returns>(int) HashCode</returns>
        public override readonly int GetHashCode() => ((System.Collections.Generic.EqualityComparer<OpenCvSharp.dlw>.Default.GetHashCode(region) * ueuctc.gpdtll(3)) + System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(label)) * ueuctc.gpdtll(3) + System.Collections.Generic.EqualityComparer<float>.Default.GetHashCode(score);

        /// <summary>
        /// Comparison of equality with another object
        /// </summary>
        /// <param name="obj">The object to be compared</param>
        /// <returns>(bool) Whether objects are equal</returns>
        public override readonly bool Equals(object obj) => obj is LabeledRegion other ? Equals(other) : ueuctc.gpdtll(0) != 0;

        /// <summary>
        /// Comparison of equality between current instance and another instance
        /// </summary>
        /// <param name="other">The instance to be compared</param>
        /// <returns>(bool) Whether instances are equal</returns>
        public readonly bool Equals(LabeledRegion other) => System.Collections.Generic.EqualityComparer<OpenCvSharp.dlw>.Default.Equals(this.region, other.region) && System.Collections.Generic.EqualityComparer<string>.Default.Equals(label, other.label) ? System.Collections.Generic.EqualityComparer<float>.Default.Equals(score, other.score) : ueuctc.gpdtll(0) != 0;

        /// <param name="region">Region of the detection</param>
        /// <param name="label">Label text</param>
        /// <param name="score">Score of the detection</param>
        public readonly void Deconstruct(out OpenCvSharp.dlw region, out string label, out float score)
        {
            // Reads through the properties, so tuple deconstruction such as var (r, l, s) = item
            // yields the values in constructor order.
            region = Region;
            label = Label;
            score = Score;
        }
    }

    internal static class ModelSessionExtensions
    {
        /// <summary>
        /// Joins directory and file name with Path.Combine and passes the result to the session's
        /// gdioeu with a null second argument.
        /// </summary>
        public static ueucqq OpenModel(this ueucqg session, string directory, string fileName = "") => session.gdioeu(System.IO.Path.Combine(directory, fileName), null);
    }

    internal partial class ObjectDetector
    {
        /// <summary>
        /// Created once in the constructor. Each Detect call opens a fresh request from it, and
        /// Dispose releases it.
        /// </summary>
        private readonly ueucqe runner;

        private readonly ModelFileSource model;

        /// <summary>
        /// Optional requested size. When set, OnModelLoaded asks the session to reshape its input
        /// to it.
        /// </summary>
        private readonly OpenCvSharp.dly? inputSize;

        /// <summary>
        /// Detect takes the model input width and height from the same positions that OnModelLoaded
        /// writes Width and Height into.
        /// </summary>
        private ueucro inputShape;

        public ModelFileSource Model { get => this.model; init => this.model = value; }

        public OpenCvSharp.dly? InputSize => this.inputSize;

        public ueucro InputShape { get => this.inputShape; set => this.inputShape = value; }

        /// <param name="model">Model to run</param>
        /// <param name="outputs">Model outputs</param>
        /// <param name="shape">Optional input size of the model</param>
        public ObjectDetector(ModelFileSource model, ueucqj outputs = null, OpenCvSharp.dly? shape = null)
        {
            // Model and inputSize are assigned before tdaoep, so OnModelLoaded can read InputSize
            // if it runs during that call.
            this.Model = model;
            this.inputSize = shape;
            // The options callback is static, so it cannot capture this instance; it sets two
            // session settings and disposes the settings object when it returns. OnModelLoaded is
            // passed as the load callback that fills InputShape.
            runner = model.tdaoep(outputs, null, static (session, options) =>
            {
                using var settings = options.dbkexr.vtvxrm;
                settings.jhorce.dlfoxq = ueucqp.imiqoq;
                settings.jhorcd.pevqby = ueucqp.imiqop;
            }, OnModelLoaded, null);
        }

        /// <summary>
        /// Releases the runner built in the constructor, which Detect uses to open each request.
        /// </summary>
        public void Dispose() => runner.Dispose();

        /// <param name="image">Image to search</param>
        /// <param name="classes">Class names in the order of the model output</param>
        /// <returns>Detections that remain after filtering</returns>
        public System.Collections.Generic.List<ueucsh> Detect(OpenCvSharp.dkt image, string[] classes)
        {
            // Every call opens its own request and disposes it on return.
            using var request = runner.dkmfcq();
            // Per-axis ratio of image size to model input size, later multiplied into box values
            // to map them back to the image. An image twice as wide as the model input doubles the
            // horizontal ratio.
            var scale = new OpenCvSharp.dma(ueuctc.gpdtln(6) * image.Width / InputShape[ueuctc.gpdtll(4)], ueuctc.gpdtln(6) * image.Height / InputShape[ueuctc.gpdtll(1)]);
            // Resizes straight to the model input width and height with linear interpolation, so
            // the aspect ratio can change; the separate per-axis scale compensates when mapping
            // back.
            using var resized = image.Resize(new OpenCvSharp.dly(InputShape[ueuctc.gpdtll(4)], InputShape[ueuctc.gpdtll(1)]), ueuctc.gpdtlo(1), ueuctc.gpdtlo(1), OpenCvSharp.dpo.Linear);
            using var preprocessed = new OpenCvSharp.dkt();
            // Converts to three-channel 32-bit float, applying the constants passed as alpha and
            // beta.
            resized.ConvertTo(preprocessed, OpenCvSharp.dlk.CV_32FC3, ueuctc.gpdtlo(45), ueuctc.gpdtlo(1));
            // The input tensor is disposed right after kouvvq runs; the output is read afterwards
            // from the request.
            using (var input = ueucsm.lorijl(preprocessed))
            {
                request.pypgov.uvwpee = input;
                request.kouvvq();
            }

            // boxes lives until Detect returns, so DecodeOutput runs here: the span b views its
            // memory and must not outlive it.
            using var boxes = request.pypgow.uvwpee;
            System.ReadOnlySpan<float> b = boxes.esqhsq<float>();
            return DecodeOutput(b, boxes.konwup, scale, classes);
        }

        /// <param name="vec">Raw model output</param>
        /// <param name="dims">Shape of the model output</param>
        /// <param name="scale">Scale from model input to image</param>
        /// <param name="classes">Class names in the order of the model output</param>
        /// <returns>Detections that remain after filtering</returns>
        public System.Collections.Generic.List<ueucsh> DecodeOutput(System.ReadOnlySpan<float> vec, ueucro dims, OpenCvSharp.dma scale, string[] classes)
        {
            // The loop reads the returned array as width blocks of height consecutive values,
            // starting each block at offset x * height.
            float[] result = ncgxys(vec, dims[ueuctc.gpdtll(1)], dims[ueuctc.gpdtll(4)]);
            var results = new System.Collections.Generic.List<ueucsh>();
            var width = dims[ueuctc.gpdtll(4)];
            var height = dims[ueuctc.gpdtll(1)];

            // Each block holds a fixed run of box values followed by one score per class. The
            // class name count must therefore equal height minus that run, or an ArgumentException
            // reports both counts.
            if (classes.Length != height - ueuctc.gpdtll(8))
            {
                throw new System.ArgumentException(string.Format(ueuctb.gpdtli(93465), classes.Length, height));
            }

            for (var x = ueuctc.gpdtll(0); x < width; x += ueuctc.gpdtll(1))
            {
                var o = x * height;
                System.ReadOnlySpan<float> dimensions = result.AsSpan().Slice(o, ueuctc.gpdtll(8));
                System.ReadOnlySpan<float> classification = result.AsSpan().Slice(o + ueuctc.gpdtll(8), height - ueuctc.gpdtll(8));
                // The highest class score picks both the class name and the detection's score.
                var position = ArgMax(classification);
                var score = classification[position];

                // Box values are multiplied by the per-axis scale and truncated toward zero by the
                // int cast.
                var xmin = (int)(dimensions[ueuctc.gpdtll(0)] * scale.Width);
                var ymin = (int)(dimensions[ueuctc.gpdtll(1)] * scale.Height);
                var xmax = (int)(dimensions[ueuctc.gpdtll(4)] * scale.Width);
                var ymax = (int)(dimensions[ueuctc.gpdtll(7)] * scale.Height);

                // The rectangle's first two arguments are the first box pair shifted back by a
                // fraction of the second pair. The second pair is passed unchanged as the last two
                // arguments.
                results.Add(new ueucsh(position, classes[position], new OpenCvSharp.dlt(xmin - (xmax / ueuctc.gpdtll(4)), ymin - (ymax / ueuctc.gpdtll(4)), xmax, ymax), score));
            }

            OpenCvSharp.Dnn.dxy.NMSBoxes(results.Select(r => r.obxhqo), results.Select(r => r.obxhqp), ueuctc.gpdtln(27), ueuctc.gpdtln(27), out _, ueuctc.gpdtln(6), ueuctc.gpdtll(0));

            // Detections whose obxhqn equals the fetched string are kept only when obxhqp exceeds
            // a threshold. The others are decided by a fixed constant, and the survivors go to
            // FilterByIOU.
            return FilterByIOU(results.Where(r => r.obxhqn.Equals(ueuctb.gpdtli(93625)) ? r.obxhqp > ueuctc.gpdtln(29) : ueuctc.gpdtll(0) != 0).ToList());
        }

        /// <param name="span">Scores</param>
        /// <returns>Position of the highest score</returns>
        /// <exception cref="System.ArgumentException"></exception>
        private int ArgMax(System.ReadOnlySpan<float> span)
        {
            // Throws on an empty span. The strict greater-than means a later equal score never
            // replaces the kept one, so ties resolve to the earliest position checked.
            if (span.Length == 0) throw new System.ArgumentException(ueuctb.gpdtli(93648));
            var position = ueuctc.gpdtll(0);
            var max = span[ueuctc.gpdtll(0)];
            for (var i = ueuctc.gpdtll(1); i < span.Length; i += ueuctc.gpdtll(1)) if (span[i] > max)
                {
                    max = span[i];
                    position = i;
                }

            return position;
        }

        /// <param name="detections">Detections to filter</param>
        /// <returns>Detections without strongly overlapping weaker ones</returns>
        private System.Collections.Generic.List<ueucsh> FilterByIOU(System.Collections.Generic.List<ueucsh> detections)
        {
            // Works on a copy, so the caller's list is unchanged and the outer loop can enumerate
            // it while results shrinks.
            var results = new System.Collections.Generic.List<ueucsh>(detections);

            foreach (var i in detections)
            {
                // results.ToList() takes a snapshot, so removing from results inside this loop
                // does not disturb the enumeration.
                foreach (var j in results.ToList().Where(j => j != i))
                {
                    var a = i.obxhqo;
                    var b = j.obxhqo;

                    // Intersection over union: two 10x10 boxes overlapping in a 5x10 strip give 50
                    // / (100 + 100 - 50), about 0.33.
                    var intersect = OpenCvSharp.dlt.Intersect(a, b);
                    float intersectArea = intersect.Width * intersect.Height;
                    float union = a.Width * a.Height + b.Width * b.Height - intersectArea;

                    // j is removed only when the overlap ratio reaches the threshold and i scores
                    // at least as high as j.
                    if (intersectArea / union >= ueuctc.gpdtln(28) && i.obxhqp >= j.obxhqp)
                    {
                        _ = results.Remove(j);
                    }
                }
            }

            return results;
        }

        /// <param name="session">Loaded model session</param>
        private void OnModelLoaded(ueucqq session)
        {
            // Runs as the runner's load callback and first records the session's own input shape.
            this.InputShape = session.wtffxe.wqgqpn.mkmsmf;

            if (InputSize.HasValue)
            {
                // Builds a new shape with Height and Width at the positions Detect reads, plus a
                // fixed value in the slot set just before them.
                var shape = new int[ueuctc.gpdtll(7)];
                shape[ueuctc.gpdtll(0)] = ueuctc.gpdtll(1);
                shape[ueuctc.gpdtll(1)] = InputSize.Value.Height;
                shape[ueuctc.gpdtll(4)] = InputSize.Value.Width;
                session.fjedmu(new ueucqx(shape));
                // Reads the shape again after fjedmu, so InputShape reflects the session after the
                // resize request rather than the first reading.
                this.InputShape = session.wtffxe.wqgqpn.mkmsmf;
            }
        }
    }

    /// <param name="modelPath">Path of the model file</param>
    internal class ModelFileSource(string modelPath) : ueucqd
    {
        /// <summary>
        /// Copied from the primary constructor parameter into a readonly field, so it cannot change
        /// after construction.
        /// </summary>
        private readonly string modelPath = modelPath;

        public string ModelPath => this.modelPath;

        /// <param name="session">Session information</param>
        /// <returns>Loaded model</returns>
        public override ueucqq wpfrue(ueucqg session)
        {
            // Loads through OpenModel, passing ModelPath as the directory together with an empty
            // file name.
            return ModelSessionExtensions.OpenModel(session, ModelPath, "");
        }
    }

    internal static class MatExtensions
    {
        /// <param name="image">Image</param>
        /// <returns>View over the whole image</returns>
        public static OpenCvSharp.dkt FullView(this OpenCvSharp.dkt image)
        {
            // Indexes rows up to the height and columns up to the width, covering the whole image.
            // PadToMultiple returns this when no padding is needed.
            var s = image.Size();
            return image[ueuctc.gpdtll(0), s.Height, ueuctc.gpdtll(0), s.Width];
        }

        /// <param name="image">Image</param>
        /// <param name="resizing_factor">Multiple the size is padded to</param>
        /// <param name="border_fill">Colour of the padding, black when not given</param>
        /// <returns>Padded image</returns>
        public static OpenCvSharp.dkt PadToMultiple(OpenCvSharp.dkt image, int resizing_factor = 32, OpenCvSharp.dlx? border_fill = null)
        {
            // A null fill becomes black, so padding is black unless a colour is passed.
            border_fill ??= OpenCvSharp.dlx.Black;
            var original_shape = image.Size();
            // Each side is rounded up with Math.Ceiling before being multiplied by
            // resizing_factor. When the result equals the current size, the early return skips
            // CopyMakeBorder.
            var target_shape = new OpenCvSharp.dly(resizing_factor * System.Math.Ceiling(ueuctc.gpdtlo(11) * original_shape.Width / resizing_factor), resizing_factor * System.Math.Ceiling(ueuctc.gpdtlo(11) * original_shape.Height / resizing_factor));

            if (target_shape == original_shape) return image.FullView();

            // Adds the missing rows below and the missing columns to the right as a constant
            // border in border_fill.
            return image.CopyMakeBorder(
                ueuctc.gpdtll(0),
                target_shape.Height - original_shape.Height,
                ueuctc.gpdtll(0),
                target_shape.Width - original_shape.Width,
                OpenCvSharp.djm.Constant,
                border_fill);
        }

        /// <param name="images">Images to stack</param>
        /// <returns>Images stacked vertically</returns>
        public static OpenCvSharp.dkt StackVertically(this OpenCvSharp.dkt[] images)
        {
            // VConcat writes the images in array order, first at the top, into this new output
            // matrix.
            var mat = new OpenCvSharp.dkt();
            OpenCvSharp.dgu.VConcat(images, mat);
            return mat;
        }
    }
}
