/*
 * Wraps an image object whose work is done by a backing object held in gbyecr: each public method
 * checks its arguments with tlqaia.ghalei and then forwards to a gbyecr method. Most overloads
 * only fill in defaults and pass control on to a few full overloads that do the real call. The
 * defaults are zero offsets, a null attribute string, a draw mode from tlqbmv.cxgscu(38) and a
 * color space from tlqbmv.cxgscu(2929), or from tlqbmv.cxgscu(36) for the xoqrzh overloads. The
 * draw overloads that take an attribute string set it on gbyecr under the name "imageAttributes"
 * just before the draw and remove it in a finally block, so it lasts for that one call only.
 * CompareTo orders instances only by the product ruppht * rupphf.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace IronOcr.Assets.Extensions
{

    internal sealed partial class tlqaay : IDisposable, tlqaoc<byte>, tlqany, IEquatable<tlqaoc<byte>>, IComparable<tlqaoc<byte>>, tlqaav
    {

        /// <summary>
        /// Does nothing when rupphe is false. Otherwise it builds a temporary tlqaay from image
        /// with this instance's ruppht and rupphf, draws this instance onto it at 0,0, and hands
        /// the temporary's gbyecr.jdfdgq() result, wrapped in ytkirs, to xoqrwf.
        /// </summary>
        public void xoqryv(tlqajr<byte> image)
        {
            // The argument check runs before the rupphe test, so it applies whether or not the
            // method goes on to do any work.
            tlqaia.ghalei("image", (object)image);
            if (!rupphe)
            {
                return;
            }
            // xoqrwf is called inside the using block, so the temporary is still alive when its
            // data is passed on and is disposed only after xoqrwf returns.
            using (tlqaay bitmapImage = new tlqaay(image, ruppht, rupphf))
            {
                bitmapImage.xoqsar(this, 0, 0, (tlqakl)tlqbmv.cxgscu(98));
                xoqrwf(new ytkirs(bitmapImage.gbyecr.jdfdgq()));
            }
        }

        /// <summary>
        /// Turns the file path into a string with tlqahx.bkjexv and gives that string, not the
        /// path, to gbyecr.jdfdgt.
        /// </summary>
        public void xoqryw(string filePath)
        {
            tlqaia.ghalei("filePath", filePath);
            string fileData = tlqahx.bkjexv(filePath);
            gbyecr.jdfdgt(fileData);
        }

        /// <summary>
        /// Uses the one color for all three channels, so the result matches calling the
        /// four-argument overload with color, color, color.
        /// </summary>
        public void xoqryy(tlqajr<byte> image, tlqarv color)
        {
            tlqaia.ghalei("color", color);
            xoqryy(image, color, color, color);
        }

        public void xoqryy(tlqajr<byte> image, tlqarv blueChannel, tlqarv greenChannel, tlqarv redChannel)
        {
            tlqaia.ghalei("image", (object)image);
            tlqaia.ghalei("blueChannel", blueChannel);
            tlqaia.ghalei("greenChannel", greenChannel);
            tlqaia.ghalei("redChannel", redChannel);
            // The format indices reorder the arguments, which arrive blue, green, red, so red is
            // printed first. For example, qwb results of 1 for blue, 2 for green and 3 for red
            // give "Red: 3, Green: 2, Blue: 1". InvariantCulture keeps the text the same whatever
            // culture the thread runs under.
            string arg = string.Format(CultureInfo.InvariantCulture, "Red: {2}, Green: {1}, Blue: {0}", blueChannel.qwb(), greenChannel.qwb(), redChannel.qwb());
            gbyecr.jdfdgu(image, arg);
        }

        public void xoqryz(tlqaof matrix)
        {
            tlqaia.ghalei("matrix", (object)matrix);
            gbyecr.jdfdgv(matrix);
        }

        public void xoqrza(tlqajr<byte> image, tlqajr<byte> mask)
        {
            tlqaia.ghalei("image", (object)image);
            tlqaia.ghalei("mask", (object)mask);
            gbyecr.jdfdgw(image, mask);
        }

        /// <summary>
        /// Returns a new tlqahs when gbyecr.jdfdlg accepts the mask image, and otherwise the result
        /// of xoqrve applied to this instance.
        /// </summary>
        public tlqarn xoqrzh(tlqaoc<byte> maskImage)
        {
            tlqaia.ghalei("maskImage", (object)maskImage);
            if (gbyecr.jdfdlg(maskImage))
            {
                return new tlqahs();
            }
            return xoqrve(this);
        }

        /// <summary>
        /// The comparison overloads default the color space to tlqbmv.cxgscu(36), not the
        /// cxgscu(2929) default used by the draw, xoqsay and xoqsbi overloads.
        /// </summary>
        public double xoqrzh(tlqaoc<byte> other, tlqakr pixelSearcher)
        {
            return xoqrzh(other, pixelSearcher, (tlqake)tlqbmv.cxgscu(36));
        }

        public double xoqrzh(tlqaoc<byte> other, tlqakr pixelSearcher, tlqake colorSpace)
        {
            tlqaia.ghalei("other", (object)other);
            return gbyecr.jdfdgy(other, pixelSearcher, colorSpace);
        }

        public double xoqrzh(tlqaoc<byte> other, tlqaqs<byte> estimateFilter, tlqaoc<byte> maskImage)
        {
            return xoqrzh(other, estimateFilter, maskImage, (tlqake)tlqbmv.cxgscu(36));
        }

        public double xoqrzh(tlqaoc<byte> other, tlqakr pixelSearcher, tlqaoc<byte> maskImage)
        {
            return xoqrzh(other, pixelSearcher, maskImage, (tlqake)tlqbmv.cxgscu(36));
        }

        /// <summary>
        /// Wraps the pixel searcher in a tlqahj, stored in its jthgnv member, so the search-based
        /// call can reuse the overload that takes a tlqaqs&lt;byte&gt; estimate filter.
        /// </summary>
        public double xoqrzh(tlqaoc<byte> other, tlqakr pixelSearcher, tlqaoc<byte> maskImage, tlqake colorSpace)
        {
            return xoqrzh(other, (tlqaqs<byte>)new tlqahj
            {
                jthgnv = pixelSearcher
            }, maskImage, colorSpace);
        }

        /// <summary>
        /// A null argument sorts below any instance, so this returns 1. Otherwise only the products
        /// ruppht * rupphf are compared, so differently shaped images with the same product compare
        /// equal. For example, 2 by 8 and 4 by 4 both give 16, and the result is 0.
        /// </summary>
        public int CompareTo(tlqaoc<byte> other)
        {
            if (other == null)
            {
                return 1;
            }
            int left = ruppht * rupphf;
            int right = other.ruppht * other.rupphf;
            if (left == right)
            {
                return 0;
            }
            // Equal products have already returned, so reaching the true branch means left is
            // strictly greater than right.
            if (left >= right)
            {
                return 1;
            }
            return -1;
        }

        /// <summary>
        /// Every overload in this group ends in one of two full overloads, the offset one below or
        /// the destination-points one further down. Unspecified parts default to offsets 0,0, a
        /// draw mode from tlqbmv.cxgscu(38), a null attribute string and a color space from
        /// tlqbmv.cxgscu(2929).
        /// </summary>
        public void xoqsar(tlqaoc<byte> sourceImage)
        {
            xoqsar(sourceImage, (tlqakl)tlqbmv.cxgscu(38));
        }

        public void xoqsar(tlqaoc<byte> sourceImage, tlqake colorSpace)
        {
            xoqsar(sourceImage, (tlqakl)tlqbmv.cxgscu(38), colorSpace);
        }

        public void xoqsar(tlqaoc<byte> sourceImage, tlqakl drawMode)
        {
            xoqsar(sourceImage, 0, 0, drawMode);
        }

        public void xoqsar(tlqaoc<byte> sourceImage, tlqakl drawMode, tlqake colorSpace)
        {
            xoqsar(sourceImage, 0, 0, drawMode, colorSpace);
        }

        public void xoqsar(tlqaoc<byte> sourceImage, tlqakl drawMode, string imageAttributes)
        {
            xoqsar(sourceImage, 0, 0, drawMode, imageAttributes);
        }

        public void xoqsar(tlqaoc<byte> sourceImage, tlqakl drawMode, string imageAttributes, tlqake colorSpace)
        {
            xoqsar(sourceImage, 0, 0, drawMode, imageAttributes, colorSpace);
        }

        public void xoqsar(tlqaoc<byte> sourceImage, int xOffset, int yOffset)
        {
            xoqsar(sourceImage, xOffset, yOffset, (tlqakl)tlqbmv.cxgscu(38));
        }

        public void xoqsar(tlqaoc<byte> sourceImage, int xOffset, int yOffset, tlqake colorSpace)
        {
            xoqsar(sourceImage, xOffset, yOffset, (tlqakl)tlqbmv.cxgscu(38), colorSpace);
        }

        /// <summary>
        /// Passing (string)null both selects the attribute-string overload and means no
        /// "imageAttributes" value is set for this draw.
        /// </summary>
        public void xoqsar(tlqaoc<byte> sourceImage, int xOffset, int yOffset, tlqakl drawMode)
        {
            xoqsar(sourceImage, xOffset, yOffset, drawMode, (string)null);
        }

        public void xoqsar(tlqaoc<byte> sourceImage, int xOffset, int yOffset, tlqakl drawMode, tlqake colorSpace)
        {
            xoqsar(sourceImage, xOffset, yOffset, drawMode, (string)null, colorSpace);
        }

        public void xoqsar(tlqaoc<byte> sourceImage, int xOffset, int yOffset, tlqakl drawMode, string imageAttributes)
        {
            xoqsar(sourceImage, xOffset, yOffset, drawMode, imageAttributes, (tlqake)tlqbmv.cxgscu(2929));
        }

        /// <summary>
        /// When imageAttributes is non-null, it is set on gbyecr before the draw and removed in the
        /// finally block. The removal runs even when jdfdgz throws, so the setting never carries
        /// into later draws. Because jdfdlc runs before the try, a throw from jdfdlc itself skips
        /// the removal.
        /// </summary>
        public void xoqsar(tlqaoc<byte> sourceImage, int xOffset, int yOffset, tlqakl drawMode, string imageAttributes, tlqake colorSpace)
        {
            tlqaia.ghalei("sourceImage", (object)sourceImage);
            if (imageAttributes != null)
            {
                gbyecr.jdfdlc("imageAttributes", imageAttributes);
            }
            try
            {
                gbyecr.jdfdgz(sourceImage, xOffset, yOffset, drawMode, colorSpace);
            }
            finally
            {
                if (imageAttributes != null)
                {
                    gbyecr.jdfdkk("imageAttributes");
                }
            }
        }

        public void xoqsar(tlqaoc<byte> sourceImage, tlqarw destinationPoint)
        {
            xoqsar(sourceImage, destinationPoint, (tlqakl)tlqbmv.cxgscu(38));
        }

        public void xoqsar(tlqaoc<byte> sourceImage, tlqarw destinationPoint, tlqake colorSpace)
        {
            xoqsar(sourceImage, destinationPoint, (tlqakl)tlqbmv.cxgscu(38), colorSpace);
        }

        public void xoqsar(tlqaoc<byte> sourceImage, tlqarw destinationPoint, tlqakl drawMode)
        {
            xoqsar(sourceImage, destinationPoint, drawMode, (string)null);
        }

        public void xoqsar(tlqaoc<byte> sourceImage, tlqarw destinationPoint, tlqakl drawMode, tlqake colorSpace)
        {
            xoqsar(sourceImage, destinationPoint, drawMode, (string)null, colorSpace);
        }

        /// <summary>
        /// If olnell and olnelm are floating-point, the (int) casts truncate toward zero, so a
        /// point at 3.7, -1.5 draws at offset 3, -1.
        /// </summary>
        public void xoqsar(tlqaoc<byte> sourceImage, tlqarw destinationPoint, tlqakl drawMode, string imageAttributes)
        {
            xoqsar(sourceImage, (int)destinationPoint.olnell, (int)destinationPoint.olnelm, drawMode, imageAttributes);
        }

        public void xoqsar(tlqaoc<byte> sourceImage, tlqarw destinationPoint, tlqakl drawMode, string imageAttributes, tlqake colorSpace)
        {
            xoqsar(sourceImage, (int)destinationPoint.olnell, (int)destinationPoint.olnelm, drawMode, imageAttributes, colorSpace);
        }

        /// <summary>
        /// Overloads with points and no offsets reach the full points overload through the
        /// five-argument form, which supplies offsets 0,0.
        /// </summary>
        public void xoqsar(tlqaoc<byte> sourceImage, tlqala destinationPoints)
        {
            xoqsar(sourceImage, destinationPoints, (tlqakl)tlqbmv.cxgscu(38));
        }

        public void xoqsar(tlqaoc<byte> sourceImage, tlqala destinationPoints, tlqake colorSpace)
        {
            xoqsar(sourceImage, destinationPoints, (tlqakl)tlqbmv.cxgscu(38), colorSpace);
        }

        public void xoqsar(tlqaoc<byte> sourceImage, tlqala destinationPoints, tlqakl drawMode)
        {
            xoqsar(sourceImage, destinationPoints, drawMode, (string)null);
        }

        public void xoqsar(tlqaoc<byte> sourceImage, tlqala destinationPoints, tlqakl drawMode, tlqake colorSpace)
        {
            xoqsar(sourceImage, destinationPoints, drawMode, (string)null, colorSpace);
        }

        public void xoqsar(tlqaoc<byte> sourceImage, tlqala destinationPoints, tlqakl drawMode, string imageAttributes)
        {
            xoqsar(sourceImage, destinationPoints, drawMode, imageAttributes, (tlqake)tlqbmv.cxgscu(2929));
        }

        public void xoqsar(tlqaoc<byte> sourceImage, tlqala destinationPoints, tlqakl drawMode, string imageAttributes, tlqake colorSpace)
        {
            xoqsar(sourceImage, destinationPoints, 0, 0, drawMode, imageAttributes, colorSpace);
        }

        public void xoqsar(tlqaoc<byte> sourceImage, tlqala destinationPoints, int xOffset, int yOffset)
        {
            xoqsar(sourceImage, destinationPoints, xOffset, yOffset, (tlqakl)tlqbmv.cxgscu(38));
        }

        public void xoqsar(tlqaoc<byte> sourceImage, tlqala destinationPoints, int xOffset, int yOffset, tlqake colorSpace)
        {
            xoqsar(sourceImage, destinationPoints, xOffset, yOffset, (tlqakl)tlqbmv.cxgscu(38), colorSpace);
        }

        public void xoqsar(tlqaoc<byte> sourceImage, tlqala destinationPoints, int xOffset, int yOffset, tlqakl drawMode)
        {
            xoqsar(sourceImage, destinationPoints, xOffset, yOffset, drawMode, (string)null);
        }

        public void xoqsar(tlqaoc<byte> sourceImage, tlqala destinationPoints, int xOffset, int yOffset, tlqakl drawMode, tlqake colorSpace)
        {
            xoqsar(sourceImage, destinationPoints, xOffset, yOffset, drawMode, (string)null, colorSpace);
        }

        public void xoqsar(tlqaoc<byte> sourceImage, tlqala destinationPoints, int xOffset, int yOffset, tlqakl drawMode, string imageAttributes)
        {
            xoqsar(sourceImage, destinationPoints, xOffset, yOffset, drawMode, imageAttributes, (tlqake)tlqbmv.cxgscu(2929));
        }

        /// <summary>
        /// Uses the same set-then-remove handling of "imageAttributes" as the offset overload, but
        /// calls gbyecr.jdfdha so the point list and the offsets reach the backing object together.
        /// </summary>
        public void xoqsar(tlqaoc<byte> sourceImage, tlqala destinationPoints, int xOffset, int yOffset, tlqakl drawMode, string imageAttributes, tlqake colorSpace)
        {
            tlqaia.ghalei("sourceImage", (object)sourceImage);
            if (imageAttributes != null)
            {
                gbyecr.jdfdlc("imageAttributes", imageAttributes);
            }
            try
            {
                gbyecr.jdfdha(sourceImage, destinationPoints, xOffset, yOffset, drawMode, colorSpace);
            }
            finally
            {
                if (imageAttributes != null)
                {
                    gbyecr.jdfdkk("imageAttributes");
                }
            }
        }

        /// <summary>
        /// These overloads take a point list and a single destination point. They fill the same
        /// defaults as the other groups before converting the point.
        /// </summary>
        public void xoqsar(tlqaoc<byte> sourceImage, tlqala sourcePoints, tlqarw destinationPoint)
        {
            xoqsar(sourceImage, sourcePoints, destinationPoint, (tlqakl)tlqbmv.cxgscu(38));
        }

        public void xoqsar(tlqaoc<byte> sourceImage, tlqala sourcePoints, tlqarw destinationPoint, tlqake colorSpace)
        {
            xoqsar(sourceImage, sourcePoints, destinationPoint, (tlqakl)tlqbmv.cxgscu(38), colorSpace);
        }

        public void xoqsar(tlqaoc<byte> sourceImage, tlqala sourcePoints, tlqarw destinationPoint, tlqakl drawMode)
        {
            xoqsar(sourceImage, sourcePoints, destinationPoint, drawMode, (string)null);
        }

        public void xoqsar(tlqaoc<byte> sourceImage, tlqala sourcePoints, tlqarw destinationPoint, tlqakl drawMode, tlqake colorSpace)
        {
            xoqsar(sourceImage, sourcePoints, destinationPoint, drawMode, (string)null, colorSpace);
        }

        public void xoqsar(tlqaoc<byte> sourceImage, tlqala sourcePoints, tlqarw destinationPoint, tlqakl drawMode, string imageAttributes)
        {
            xoqsar(sourceImage, sourcePoints, destinationPoint, drawMode, imageAttributes, (tlqake)tlqbmv.cxgscu(2929));
        }

        public void xoqsar(tlqaoc<byte> sourceImage, tlqala sourcePoints, tlqarw destinationPoint, tlqakl drawMode, string imageAttributes, tlqake colorSpace)
        {
            // After the point is cast to ints, the argument types match the full
            // points-and-offsets overload above, so sourcePoints is passed in the position that
            // overload names destinationPoints.
            xoqsar(sourceImage, sourcePoints, (int)destinationPoint.olnell, (int)destinationPoint.olnelm, drawMode, imageAttributes, colorSpace);
        }

        /// <summary>
        /// Wraps the width in a new tlqahl, setting only exbbek, so the result comes from the same
        /// path as a caller-built options object.
        /// </summary>
        public IEnumerable<tlqarm<byte>> xoqsat(int laneWidth)
        {
            tlqahl laneOptions = new tlqahl
            {
                exbbek = laneWidth
            };
            return xoqsat(laneOptions);
        }

        public IEnumerable<tlqarm<byte>> xoqsat(tlqaqu laneOptions)
        {
            // tlqagb.uddreo receives the options and this instance before the backing call, so any
            // check it makes on the pair runs first.
            tlqaia.ghalei("laneOptions", (object)laneOptions);
            tlqagb.uddreo(laneOptions, this);
            // Starting at IntPtr.Zero means the finally block gets a defined value even if jdfdhb
            // throws before assigning lanes.
            IntPtr lanes = IntPtr.Zero;
            try
            {
                gbyecr.jdfdhb(laneOptions.exbbek, out lanes);
                // tlqabu.Create reads lanes together with ruppgn before the finally block runs,
                // and lanes then goes to tlqabu.hctohl on every exit, normal or not.
                return tlqabu.Create(lanes, ruppgn);
            }
            finally
            {
                tlqabu.hctohl(lanes);
            }
        }

        /// <summary>
        /// Forwards with includeMetaData set to false.
        /// </summary>
        public void xoqsav()
        {
            xoqsav(false);
        }

        public void xoqsav(bool includeMetaData)
        {
            gbyecr.jdfdgp(includeMetaData);
        }

        /// <summary>
        /// Passes the same region as both arguments, so xoqrvk computes its offset from a region
        /// paired with itself.
        /// </summary>
        public void xoqsay(tlqarv regionOfInterest)
        {
            xoqsay(regionOfInterest, regionOfInterest);
        }

        public void xoqsay(tlqarv regionOfInterest, tlqarv otherRegionOfInterest)
        {
            xoqsay(regionOfInterest, otherRegionOfInterest, (tlqake)tlqbmv.cxgscu(2929));
        }

        /// <summary>
        /// Passes only the x and y of the xoqrvk result (olnell, olnelm) and the color space to
        /// gbyecr.jdfdhd. The regions themselves are not forwarded.
        /// </summary>
        public void xoqsay(tlqarv regionOfInterest, tlqarv otherRegionOfInterest, tlqake colorSpace)
        {
            tlqaia.ghalei("regionOfInterest", regionOfInterest);
            tlqaia.ghalei("otherRegionOfInterest", otherRegionOfInterest);
            tlqarw offset = xoqrvk(regionOfInterest, otherRegionOfInterest);
            gbyecr.jdfdhd(offset.olnell, offset.olnelm, colorSpace);
        }

        /// <summary>
        /// Each call returns a new ytkirx built from tlqbmv.cxgscu(54) and pointing back at this
        /// instance through gyrtdi. The points are produced by that object when it is enumerated,
        /// not here.
        /// </summary>
        public IEnumerable<tlqarw> xoqsaz()
        {
            return new ytkirx(tlqbmv.cxgscu(54))
            {
                gyrtdi = this
            };
        }

        public void xoqsba(tlqaod channels)
        {
            tlqaia.ghalei("channels", (object)channels);
            gbyecr.jdfdhf(channels);
        }

        public void xoqsbi(tlqaoc<byte> other)
        {
            xoqsbi(other, (tlqake)tlqbmv.cxgscu(2929));
        }

        /// <summary>
        /// The default scope starts at 0,0 and is the overlap of the two sizes. For example, with
        /// other at 100 by 50 and this at 80 by 60, the scope is 80 by 50, copied to 0,0. Other is
        /// checked before its ruppht and rupphf are read.
        /// </summary>
        public void xoqsbi(tlqaoc<byte> other, tlqake colorSpace)
        {
            tlqaia.ghalei("other", (object)other);
            tlqabv sourceScope = new tlqabv(0, 0, Math.Min(other.ruppht, ruppht), Math.Min(other.rupphf, rupphf));
            xoqsbi(other, (tlqaro)sourceScope, 0, 0, colorSpace);
        }

        public void xoqsbi(tlqaoc<byte> other, tlqaro sourceScope)
        {
            xoqsbi(other, sourceScope, (tlqake)tlqbmv.cxgscu(2929));
        }

        public void xoqsbi(tlqaoc<byte> other, tlqaro sourceScope, tlqake colorSpace)
        {
            xoqsbi(other, sourceScope, 0, 0, colorSpace);
        }

        public void xoqsbi(tlqaoc<byte> other, tlqaro sourceScope, tlqarw destinationPoint)
        {
            xoqsbi(other, sourceScope, destinationPoint, (tlqake)tlqbmv.cxgscu(2929));
        }

        /// <summary>
        /// Same (int) conversion of the destination point as in the draw overloads before the call
        /// goes to the integer-coordinate form.
        /// </summary>
        public void xoqsbi(tlqaoc<byte> other, tlqaro sourceScope, tlqarw destinationPoint, tlqake colorSpace)
        {
            xoqsbi(other, sourceScope, (int)destinationPoint.olnell, (int)destinationPoint.olnelm, colorSpace);
        }

        /// <summary>
        /// Supplies the tlqbmv.cxgscu(2929) color space to the integer-coordinate form, matching
        /// the default of the other xoqsbi overloads.
        /// </summary>
        public void xoqsbi(tlqaoc<byte> other, tlqaro sourceScope, int destX, int destY)
        {
            xoqsbi(other, sourceScope, destX, destY, (tlqake)tlqbmv.cxgscu(2929));
        }

    }
}
