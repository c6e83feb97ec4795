/*
 * Implements the blur, border, brightness and contrast, edge, charcoal, chop, CLAHE, clamp, clip,
 * clone, lookup-table, colouring, comparison, compositing, connected-component and contrast
 * operations of RasterImage. Most of them check their arguments and forward to the jgxafs member.
 * Shorter overloads fill in defaults and call a fuller overload, so each chain ends in one method
 * that does the checks and the call; a default is changed in the shorter overloads, not in the
 * final one. Compositing arguments, compare settings and connected-component settings are attached
 * to the image as artifacts before the call and removed after it. Clone and ColorAlpha build a
 * second RasterImage and either return it or take a clone of its jgxafs into this image.
 */
namespace IronOcr.Extensions
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;

    internal sealed partial class RasterImage : IRasterImage<byte>, IRasterImage, IDisposable, IEquatable<IRasterImage<byte>>, IComparable<IRasterImage<byte>>, INativeImage
    {
        /// <inheritdoc/>
        public void Blur()
        {
            // Defaults come from ConstantPool entries, so the radius and sigma used are whatever
            // those entries hold; every shorter Blur overload ends in the four-argument Blur.
            Blur(ConstantPool.Double(1), ConstantPool.Double(9));
        }

        /// <inheritdoc/>
        public void Blur(ImageChannels channels)
        {
            Blur(ConstantPool.Double(1), ConstantPool.Double(9), channels);
        }

        /// <inheritdoc/>
        public void Blur(double radius, double sigma)
        {
            // ImageChannels.Undefined is passed instead of a specific channel set, leaving channel
            // selection to jgxafs.Blur.
            Blur(radius, sigma, ImageChannels.Undefined);
        }

        /// <inheritdoc/>
        public void Blur(double radius, double sigma, ImageChannels channels)
        {
            jgxafs.Blur(radius, sigma, channels);
        }

        /// <inheritdoc/>
        public void Border(int size)
        {
            // A single size gives the same border thickness on both axes.
            Border(size, size);
        }

        /// <inheritdoc/>
        public void Border(int width, int height)
        {
            // Width and height become the rectangle's size, while its position comes from
            // ConstantPool entries; only this rectangle reaches jgxafs.Border.
            ImageRectangle rectangle = new ImageRectangle(ConstantPool.Int32(1), ConstantPool.Int32(1), width, height);
            jgxafs.Border(rectangle);
        }

        /// <inheritdoc/>
        public void BrightnessContrast(Percentage brightness, Percentage contrast)
        {
            BrightnessContrast(brightness, contrast, ImageChannels.Undefined);
        }

        /// <inheritdoc/>
        public void BrightnessContrast(Percentage brightness, Percentage contrast, ImageChannels channels)
        {
            jgxafs.BrightnessContrast(brightness.ToDouble(), contrast.ToDouble(), channels);
        }

        /// <inheritdoc/>
        public void CannyEdge()
        {
            CannyEdge(ConstantPool.Double(1), ConstantPool.Double(9), new Percentage(ConstantPool.Int32(50)), new Percentage(ConstantPool.Int32(113)));
        }

        /// <inheritdoc/>
        public void CannyEdge(double radius, double sigma, Percentage lower, Percentage upper)
        {
            jgxafs.CannyEdge(radius, sigma, lower.ToDouble() / ConstantPool.Double(16), upper.ToDouble() / ConstantPool.Double(16));
        }

        /// <inheritdoc/>
        public void Charcoal()
        {
            Charcoal(ConstantPool.Double(1), ConstantPool.Double(9));
        }

        /// <inheritdoc/>
        public void Charcoal(double radius, double sigma)
        {
            jgxafs.Charcoal(radius, sigma);
        }

        /// <inheritdoc/>
        public void Chop(IImageGeometry geometry)
        {
            // The null check comes before ImageRectangle.FromGeometry, which converts the geometry
            // against this image, so a null geometry fails here rather than during conversion.
            Throw.IfNull(StringPool.Get(string.Empty, 62438), geometry);
            jgxafs.Chop(ImageRectangle.FromGeometry(geometry, this));
        }

        /// <inheritdoc/>
        public void ChopHorizontal(int offset, int width)
        {
            // Only the x offset and width come from the caller; y and height come from
            // ConstantPool, and going through Chop shares its null check and rectangle conversion.
            ImageGeometry geometry = new ImageGeometry(offset, ConstantPool.Int32(1), width, ConstantPool.Int32(1));
            Chop(geometry);
        }

        /// <inheritdoc/>
        public void ChopVertical(int offset, int height)
        {
            // Mirror of ChopHorizontal: the caller supplies the y offset and height, and x and
            // width come from ConstantPool.
            ImageGeometry geometry = new ImageGeometry(ConstantPool.Int32(1), offset, ConstantPool.Int32(1), height);
            Chop(geometry);
        }

        /// <inheritdoc/>
        public void Clahe(Percentage xTiles, Percentage yTiles, int numberBins, double clipLimit)
        {
            // The tile counts are the products of lcaehj with xTiles and of lcaegv with yTiles.
            Clahe(lcaehj * xTiles, lcaegv * yTiles, numberBins, clipLimit);
        }

        /// <inheritdoc/>
        public void Clahe(int xTiles, int yTiles, int numberBins, double clipLimit)
        {
            jgxafs.Clahe(xTiles, yTiles, numberBins, clipLimit);
        }

        /// <inheritdoc/>
        public void Clamp()
        {
            jgxafs.Clamp();
        }

        /// <inheritdoc/>
        public void Clamp(ImageChannels channels)
        {
            jgxafs.Clamp(channels);
        }

        /// <inheritdoc/>
        public void Clip()
        {
            jgxafs.Clip();
        }

        /// <inheritdoc/>
        public void Clip(string pathName, bool inside)
        {
            // pathName must be neither null nor empty; inside is passed through unchanged.
            Throw.IfNullOrEmpty(StringPool.Get(string.Empty, 59984), pathName);
            jgxafs.Clip(pathName, inside);
        }

        /// <inheritdoc/>
        public IRasterImage<byte> Clone()
        {
            // The copy is made entirely by the constructor that takes an IRasterImage<byte>.
            return new RasterImage((IRasterImage<byte>)this);
        }

        /// <inheritdoc/>
        public IRasterImage<byte> Clone(IImageGeometry geometry)
        {
            Throw.IfNull(StringPool.Get(string.Empty, 57778), geometry);
            // The clone starts empty and must receive its native instance before CopyPixels, which
            // writes into it.
            RasterImage clone = new RasterImage();
            // CloneArea is given only the geometry's width and height, so the new image has the
            // size of the requested region whatever its x and y are.
            clone.SetNativeInstance(new NativeImage(jgxafs.CloneArea(geometry.Width, geometry.Height)));
            // The clone is handed jgxafr so it carries this image's settings.
            clone.SetSettings(jgxafr);
            // The geometry's region of this image is copied into the clone at a position given by
            // ConstantPool entries.
            clone.CopyPixels(this, geometry, ConstantPool.Int32(1), ConstantPool.Int32(1));
            return clone;
        }

        /// <inheritdoc/>
        public IRasterImage<byte> Clone(int width, int height)
        {
            // The two-argument ImageGeometry constructor sets the size; its position is whatever
            // that constructor gives.
            return Clone(new ImageGeometry(width, height));
        }

        /// <inheritdoc/>
        public IRasterImage<byte> Clone(int x, int y, int width, int height)
        {
            return Clone(new ImageGeometry(x, y, width, height));
        }

        /// <inheritdoc/>
        public void Clut(IRasterImage image)
        {
            // Clut overloads default to PixelInterpolateMethod.Undefined and
            // ImageChannels.Undefined and end in the three-argument Clut.
            Clut(image, PixelInterpolateMethod.Undefined);
        }

        /// <inheritdoc/>
        public void Clut(IRasterImage image, PixelInterpolateMethod method)
        {
            Clut(image, method, ImageChannels.Undefined);
        }

        /// <inheritdoc/>
        public void Clut(IRasterImage image, PixelInterpolateMethod method, ImageChannels channels)
        {
            Throw.IfNull(StringPool.Get(string.Empty, 63456), image);
            jgxafs.Clut(image, method, channels);
        }

        /// <inheritdoc/>
        public void ColorAlpha(IImageColor<byte> color)
        {
            Throw.IfNull(StringPool.Get(string.Empty, 59058), color);

            // When lcaegu is false the image is left unchanged, though the color has already been
            // checked.
            if (!lcaegu)
                return;

            // The canvas is built from color with lcaehj and lcaegv as its dimensions, and this
            // image is drawn over it with SourceOver, so the canvas shows through wherever this
            // image is transparent.
            RasterImage canvas = new RasterImage(color, lcaehj, lcaegv);

            try
            {
                canvas.Composite(this, ConstantPool.Int32(1), ConstantPool.Int32(1), CompositeOperator.SourceOver);

                // canvas.jgxafs is cloned before being wrapped because the canvas is disposed in
                // the finally block straight after.
                SetNativeInstance(new NativeImage(canvas.jgxafs.Clone()));
            }
            finally
            {
                if (canvas != null)
                    ((IDisposable)canvas).Dispose();
            }
        }

        /// <inheritdoc/>
        public void ColorDecisionList(string fileName)
        {
            Throw.IfNullOrEmpty(StringPool.Get(string.Empty, 63345), fileName);
            // The name goes through FileHelper.CheckForBaseDirectory, and the returned path, not
            // the original name, is what jgxafs receives.
            string filePath = FileHelper.CheckForBaseDirectory(fileName);
            jgxafs.ColorDecisionList(filePath);
        }

        /// <inheritdoc/>
        public void Colorize(IImageColor<byte> color, Percentage alpha)
        {
            // alpha is checked once and reused for red, green and blue; the fuller overload checks
            // each value again.
            Throw.IfNegative(StringPool.Get(string.Empty, 60375), alpha);
            Colorize(color, alpha, alpha, alpha);
        }

        /// <inheritdoc/>
        public void Colorize(IImageColor<byte> color, Percentage alphaRed, Percentage alphaGreen, Percentage alphaBlue)
        {
            Throw.IfNull(StringPool.Get(string.Empty, 62693), color);
            Throw.IfNegative(StringPool.Get(string.Empty, 61919), alphaRed);
            Throw.IfNegative(StringPool.Get(string.Empty, 61219), alphaGreen);
            Throw.IfNegative(StringPool.Get(string.Empty, 62016), alphaBlue);

            CultureInfo invariant = CultureInfo.InvariantCulture;
            string format = StringPool.Get(string.Empty, 62191);

            // The array slot for each channel is chosen by ConstantPool indices, which must match
            // the placeholders in the pooled format string, and the array must be long enough for
            // every index used.
            object[] values = new object[ConstantPool.Int32(6)];
            values[ConstantPool.Int32(1)] = alphaRed.ToInt32();
            values[ConstantPool.Int32(0)] = alphaGreen.ToInt32();
            values[ConstantPool.Int32(11)] = alphaBlue.ToInt32();
            // Formatting with the invariant culture keeps the blend string independent of the
            // machine's number format; each percentage has been reduced to an integer with
            // ToInt32.
            string blend = string.Format(invariant, format, values);

            // The color is passed separately from the blend string.
            jgxafs.Colorize(color, blend);
        }

        /// <inheritdoc/>
        public void ColorMatrix(IColorMatrix matrix)
        {
            Throw.IfNull(StringPool.Get(string.Empty, 60160), matrix);
            jgxafs.ColorMatrix(matrix);
        }

        /// <inheritdoc/>
        public IErrorInfo Compare(IRasterImage image)
        {
            Throw.IfNull(StringPool.Get(string.Empty, 63316), image);

            // If jgxafs reports the images equal, a new ErrorInfo is returned; otherwise
            // CreateErrorInfo builds the result from this image.
            if (jgxafs.IsEqual(image))
                return new ErrorInfo();

            return CreateErrorInfo(this);
        }

        /// <inheritdoc/>
        public double Compare(IRasterImage image, ErrorMetric metric)
        {
            return Compare(image, metric, ImageChannels.Undefined);
        }

        /// <inheritdoc/>
        public double Compare(IRasterImage image, ErrorMetric metric, ImageChannels channels)
        {
            Throw.IfNull(StringPool.Get(string.Empty, 63722), image);
            // Only the distortion value is computed here; no difference image is produced.
            return jgxafs.CompareDistortion(image, metric, channels);
        }

        /// <inheritdoc/>
        public double Compare(IRasterImage image, ICompareSettings<byte> settings, IRasterImage difference)
        {
            return Compare(image, settings, difference, ImageChannels.Undefined);
        }

        /// <inheritdoc/>
        public double Compare(IRasterImage image, ErrorMetric metric, IRasterImage difference)
        {
            return Compare(image, metric, difference, ImageChannels.Undefined);
        }

        /// <inheritdoc/>
        public double Compare(IRasterImage image, ErrorMetric metric, IRasterImage difference, ImageChannels channels)
        {
            // Only Metric is set on the new CompareSettings, so its other settings keep their
            // defaults.
            return Compare(image, new CompareSettings
            {
                Metric = metric,
            }, difference, channels);
        }

        /// <inheritdoc/>
        public double Compare(IRasterImage image, ICompareSettings<byte> settings, IRasterImage difference, ImageChannels channels)
        {
            Throw.IfNull(StringPool.Get(string.Empty, 58849), image);
            Throw.IfNull(StringPool.Get(string.Empty, 58709), settings);
            Throw.IfNull(StringPool.Get(string.Empty, 62824), difference);

            // difference must be a RasterImage because its jgxafs.Instance is replaced below; any
            // other implementation gets NotSupportedException after the three null checks pass.
            RasterImage differenceImage = difference as RasterImage;
            if (differenceImage == null)
                throw new NotSupportedException();

            // Compare settings are attached to this image as artifacts for the jgxafs.Compare call
            // and removed after it.
            ArtifactHelper.SetCompareArtifacts(this, settings);

            double distortion;
            // jgxafs.Compare returns the distortion through the out parameter and a pointer; a
            // zero pointer leaves differenceImage untouched, and any other value becomes its
            // Instance.
            IntPtr result = jgxafs.Compare(image, settings.Metric, channels, out distortion);
            if (result != IntPtr.Zero)
                differenceImage.jgxafs.Instance = result;

            ArtifactHelper.RemoveCompareArtifacts(this, settings);

            return distortion;
        }

        /// <inheritdoc/>
        public int CompareTo(IRasterImage<byte> other)
        {
            // A null other returns before any dimensions are read.
            if (other == null)
                return ConstantPool.Int32(0);

            // Images are ordered by the product of lcaehj and lcaegv, so images of different
            // shapes with equal products, such as 2 by 6 and 3 by 4, take the same branch.
            int left = lcaehj * lcaegv;
            int right = other.lcaehj * other.lcaegv;

            // Equal products return ConstantPool.Int32(1), a larger left product returns
            // ConstantPool.Int32(0), and only a smaller left product returns -1.
            if (left == right)
                return ConstantPool.Int32(1);

            if (left >= right)
                return ConstantPool.Int32(0);

            return -1;
        }

        /// <inheritdoc/>
        public void Composite(IRasterImage image)
        {
            // Overloads without an operator use CompositeOperator.In, and those without a position
            // pass ConstantPool entries for x and y.
            Composite(image, CompositeOperator.In);
        }

        /// <inheritdoc/>
        public void Composite(IRasterImage image, ImageChannels channels)
        {
            Composite(image, CompositeOperator.In, channels);
        }

        /// <inheritdoc/>
        public void Composite(IRasterImage image, CompositeOperator compose)
        {
            Composite(image, ConstantPool.Int32(1), ConstantPool.Int32(1), compose);
        }

        /// <inheritdoc/>
        public void Composite(IRasterImage image, CompositeOperator compose, ImageChannels channels)
        {
            Composite(image, ConstantPool.Int32(1), ConstantPool.Int32(1), compose, channels);
        }

        /// <inheritdoc/>
        public void Composite(IRasterImage image, CompositeOperator compose, string args)
        {
            Composite(image, ConstantPool.Int32(1), ConstantPool.Int32(1), compose, args);
        }

        /// <inheritdoc/>
        public void Composite(IRasterImage image, CompositeOperator compose, string args, ImageChannels channels)
        {
            Composite(image, ConstantPool.Int32(1), ConstantPool.Int32(1), compose, args, channels);
        }

        /// <inheritdoc/>
        public void Composite(IRasterImage image, int x, int y)
        {
            Composite(image, x, y, CompositeOperator.In);
        }

        /// <inheritdoc/>
        public void Composite(IRasterImage image, int x, int y, ImageChannels channels)
        {
            Composite(image, x, y, CompositeOperator.In, channels);
        }

        /// <inheritdoc/>
        public void Composite(IRasterImage image, int x, int y, CompositeOperator compose)
        {
            // A null args string means no artifact is set for this composite.
            Composite(image, x, y, compose, (string)null);
        }

        /// <inheritdoc/>
        public void Composite(IRasterImage image, int x, int y, CompositeOperator compose, ImageChannels channels)
        {
            Composite(image, x, y, compose, (string)null, channels);
        }

        /// <inheritdoc/>
        public void Composite(IRasterImage image, int x, int y, CompositeOperator compose, string args)
        {
            // When no channels are given, the positional chain passes ImageChannels.All rather
            // than Undefined.
            Composite(image, x, y, compose, args, ImageChannels.All);
        }

        /// <inheritdoc/>
        public void Composite(IRasterImage image, int x, int y, CompositeOperator compose, string args, ImageChannels channels)
        {
            Throw.IfNull(StringPool.Get(string.Empty, 59555), image);

            // args is attached under a pooled key only while jgxafs.Composite runs; the finally
            // block removes it under the same key even when compositing throws, so later calls on
            // this image do not pick it up.
            if (args != null)
                jgxafs.SetArtifact(StringPool.Get(string.Empty, 60607), args);

            try
            {
                jgxafs.Composite(image, x, y, compose, channels);
            }
            finally
            {
                if (args != null)
                    jgxafs.RemoveArtifact(StringPool.Get(string.Empty, 60607));
            }
        }

        /// <inheritdoc/>
        public void Composite(IRasterImage image, PointD offset)
        {
            Composite(image, offset, CompositeOperator.In);
        }

        /// <inheritdoc/>
        public void Composite(IRasterImage image, PointD offset, ImageChannels channels)
        {
            Composite(image, offset, CompositeOperator.In, channels);
        }

        /// <inheritdoc/>
        public void Composite(IRasterImage image, PointD offset, CompositeOperator compose)
        {
            Composite(image, offset, compose, (string)null);
        }

        /// <inheritdoc/>
        public void Composite(IRasterImage image, PointD offset, CompositeOperator compose, ImageChannels channels)
        {
            Composite(image, offset, compose, (string)null, channels);
        }

        /// <inheritdoc/>
        public void Composite(IRasterImage image, PointD offset, CompositeOperator compose, string args)
        {
            // The cast truncates toward zero, so an offset of (2.7, -1.5) composites at (2, -1).
            Composite(image, (int)offset.X, (int)offset.Y, compose, args);
        }

        /// <inheritdoc/>
        public void Composite(IRasterImage image, PointD offset, CompositeOperator compose, string args, ImageChannels channels)
        {
            Composite(image, (int)offset.X, (int)offset.Y, compose, args, channels);
        }

        /// <inheritdoc/>
        public void Composite(IRasterImage image, Gravity gravity)
        {
            Composite(image, gravity, CompositeOperator.In);
        }

        /// <inheritdoc/>
        public void Composite(IRasterImage image, Gravity gravity, ImageChannels channels)
        {
            Composite(image, gravity, CompositeOperator.In, channels);
        }

        /// <inheritdoc/>
        public void Composite(IRasterImage image, Gravity gravity, CompositeOperator compose)
        {
            Composite(image, gravity, compose, (string)null);
        }

        /// <inheritdoc/>
        public void Composite(IRasterImage image, Gravity gravity, CompositeOperator compose, ImageChannels channels)
        {
            Composite(image, gravity, compose, (string)null, channels);
        }

        /// <inheritdoc/>
        public void Composite(IRasterImage image, Gravity gravity, CompositeOperator compose, string args)
        {
            Composite(image, gravity, compose, args, ImageChannels.All);
        }

        /// <inheritdoc/>
        public void Composite(IRasterImage image, Gravity gravity, CompositeOperator compose, string args, ImageChannels channels)
        {
            // Gravity overloads without x and y pass ConstantPool entries as the offset and end in
            // the gravity-aware method below.
            Composite(image, gravity, ConstantPool.Int32(1), ConstantPool.Int32(1), compose, args, channels);
        }

        /// <inheritdoc/>
        public void Composite(IRasterImage image, Gravity gravity, int x, int y)
        {
            Composite(image, gravity, x, y, CompositeOperator.In);
        }

        /// <inheritdoc/>
        public void Composite(IRasterImage image, Gravity gravity, int x, int y, ImageChannels channels)
        {
            Composite(image, gravity, x, y, CompositeOperator.In, channels);
        }

        /// <inheritdoc/>
        public void Composite(IRasterImage image, Gravity gravity, int x, int y, CompositeOperator compose)
        {
            Composite(image, gravity, x, y, compose, (string)null);
        }

        /// <inheritdoc/>
        public void Composite(IRasterImage image, Gravity gravity, int x, int y, CompositeOperator compose, ImageChannels channels)
        {
            Composite(image, gravity, x, y, compose, (string)null, channels);
        }

        /// <inheritdoc/>
        public void Composite(IRasterImage image, Gravity gravity, int x, int y, CompositeOperator compose, string args)
        {
            Composite(image, gravity, x, y, compose, args, ImageChannels.All);
        }

        /// <inheritdoc/>
        public void Composite(IRasterImage image, Gravity gravity, int x, int y, CompositeOperator compose, string args, ImageChannels channels)
        {
            Throw.IfNull(StringPool.Get(string.Empty, 62236), image);

            // Same artifact pattern as the positional Composite, but with its own pooled key, and
            // jgxafs.CompositeGravity receives gravity together with x and y.
            if (args != null)
                jgxafs.SetArtifact(StringPool.Get(string.Empty, 60122), args);

            try
            {
                jgxafs.CompositeGravity(image, gravity, x, y, compose, channels);
            }
            finally
            {
                if (args != null)
                    jgxafs.RemoveArtifact(StringPool.Get(string.Empty, 60122));
            }
        }

        /// <inheritdoc/>
        public void Composite(IRasterImage image, Gravity gravity, PointD offset)
        {
            Composite(image, gravity, offset, CompositeOperator.In);
        }

        /// <inheritdoc/>
        public void Composite(IRasterImage image, Gravity gravity, PointD offset, ImageChannels channels)
        {
            Composite(image, gravity, offset, CompositeOperator.In, channels);
        }

        /// <inheritdoc/>
        public void Composite(IRasterImage image, Gravity gravity, PointD offset, CompositeOperator compose)
        {
            Composite(image, gravity, offset, compose, (string)null);
        }

        /// <inheritdoc/>
        public void Composite(IRasterImage image, Gravity gravity, PointD offset, CompositeOperator compose, ImageChannels channels)
        {
            Composite(image, gravity, offset, compose, (string)null, channels);
        }

        /// <inheritdoc/>
        public void Composite(IRasterImage image, Gravity gravity, PointD offset, CompositeOperator compose, string args)
        {
            Composite(image, gravity, offset, compose, args, ImageChannels.All);
        }

        /// <inheritdoc/>
        public void Composite(IRasterImage image, Gravity gravity, PointD offset, CompositeOperator compose, string args, ImageChannels channels)
        {
            // As with the positional PointD overloads, the offset is truncated toward zero before
            // use.
            Composite(image, gravity, (int)offset.X, (int)offset.Y, compose, args, channels);
        }

        /// <inheritdoc/>
        public IEnumerable<IConnectedComponent<byte>> ConnectedComponents(int connectivity)
        {
            // Only Connectivity is set, so the other settings keep the defaults of
            // ConnectedComponentsSettings.
            ConnectedComponentsSettings settings = new ConnectedComponentsSettings
            {
                Connectivity = connectivity,
            };
            return ConnectedComponents(settings);
        }

        /// <inheritdoc/>
        public IEnumerable<IConnectedComponent<byte>> ConnectedComponents(IConnectedComponentsSettings settings)
        {
            Throw.IfNull(StringPool.Get(string.Empty, 62373), settings);

            // Artifacts from settings are applied before the call and removed in the finally
            // block, which runs after ConnectedComponent.Create has been given the list.
            ArtifactHelper.SetConnectedComponentsArtifacts(this, settings);
            // objects starts as IntPtr.Zero so DisposeList in the finally block gets a defined
            // value even if the call throws.
            IntPtr objects = IntPtr.Zero;

            try
            {
                jgxafs.ConnectedComponents(settings.Connectivity, out objects);
                // Create receives lcaegd alongside the list, and whatever it returns must not
                // depend on objects, because DisposeList releases the list before the caller sees
                // the result.
                return ConnectedComponent.Create(objects, lcaegd);
            }
            finally
            {
                ArtifactHelper.RemoveConnectedComponentsArtifacts(this, settings);
                ConnectedComponent.DisposeList(objects);
            }
        }

        /// <inheritdoc/>
        public void Contrast()
        {
            // The enhance flag is the result of comparing a ConstantPool entry with zero.
            Contrast(ConstantPool.Int32(0) != 0);
        }

        /// <inheritdoc/>
        public void Contrast(bool enhance)
        {
            jgxafs.Contrast(enhance);
        }

        /// <inheritdoc/>
        public void ContrastStretch(Percentage blackPoint)
        {
            // The single black point is passed as both arguments of the two-Percentage overload.
            ContrastStretch(blackPoint, blackPoint);
        }
    }
}
