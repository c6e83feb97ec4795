/*
 * Finds text regions in an image with OpenCV and merges small boxes into larger ones.
 * DetectWordsWithMaskingAndRectangleArea paints known regions white on a copy of the image,
 * thresholds what is left into dark-ink contours, and chains their points into groups by distance.
 * DetectCharacterContours turns those groups into boxes and joins neighbours, and the result is
 * padded, clipped and deduplicated. DetectCharacterBorder chains small boxes with neighbours to
 * their right and puts combined boxes back into the caller's list. GroupAndSortCharacters orders
 * character boxes and stretches boxes that share the first box's left edge up to the topmost line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OpenCvSharp;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Manages image analysis and processing, including detecting and grouping character outlines within images.
    /// </summary>
    internal partial class ImageAnalyzer
    {
        /// <summary>
        /// Returns the boxes in reading order when the first box by Y then X is also the leftmost
        /// and topmost. Otherwise boxes sharing that first box's left X are stretched up to the top
        /// line, and the list is re-sorted by X then Y. First() throws on an empty list.
        /// </summary>
        private static List<Rect> GroupAndSortCharacters(List<Rect> characters)
        {
            // minX and minY are taken separately, so they can come from two different boxes.
            var minX = characters.OrderBy(b => b.TopLeft.X).First().TopLeft.X;
            var minY = characters.OrderBy(b => b.TopLeft.Y).First().TopLeft.Y;
            var sorted = characters.OrderBy(b => b.Y).ThenBy(b => b.X).ToList();
            var cMinX = sorted.First().TopLeft.X;
            var cMinY = sorted.First().TopLeft.Y;

            if (cMinX == minX && cMinY == minY)
            {
                return sorted;
            }
            //Extension character İ

            var firstCharacter = characters.OrderBy(b => b.Y).ThenBy(b => b.X).First();

            // The match needs exactly equal left X values, and it always includes the first box
            // itself.
            var extCharacters = characters.Where(b => b.TopLeft.X == firstCharacter.TopLeft.X).ToList();

            foreach (var extCharacter in extCharacters)
            {
                var tmp = extCharacter;
                var heightTopToStart = extCharacter.Y - minY;
                // Example: with B(20,0,8,5), C(20,10,8,20) and A(10,12,8,20), minY is 0 and the
                // first box is B, whose X of 20 is not minX 10. C becomes (20,0,8,30) and B is
                // unchanged, so the order is A, B, stretched C.
                var rect = new Rect(extCharacter.X, minY, extCharacter.Width, extCharacter.Height + heightTopToStart);
                sorted.Add(rect);
                sorted.Remove(tmp);
            }
            // This path sorts by column then row, unlike the early return, which sorts by row then
            // column.
            return sorted.OrderBy(b => b.X).ThenBy(b => b.Y).ToList();
        }

        private static Rect CombineBoundingBox(List<Rect> characters)
        {
            var points = new List<Point>();
            // The top-left and bottom-right corners of every box are used, so the result covers
            // them all.
            foreach (var character in characters)
            {
                points.Add(character.TopLeft);
                points.Add(character.BottomRight);
            }
            // Cv2.BoundingRect returns the smallest upright rectangle around the collected points.
            var characterRect = Cv2.BoundingRect(points);

            return characterRect;
        }

        /// <summary>
        /// Changes the caller's words list in place. Small boxes are chained with nearby boxes to
        /// their right, the chained originals are removed, and combined boxes are appended. The
        /// list is returned sorted by X then Y.
        /// </summary>
        private static List<Rect> DetectCharacterBorder(List<Rect> words, Mat realImage)
        {
            var imageWidth = realImage.Width;
            var imageHeight = realImage.Height;
            double imageArea = imageWidth * imageHeight;

            // The loop walks a snapshot because words gains and loses items inside it, and
            // changing a list while it is enumerated by foreach throws.
            var clonedWords = new List<Rect>(words);
            var usedWords = new List<Rect>();
            foreach (var word in clonedWords)
            {
                var initialCharacters = new List<Rect>();
                var charactersToAdd = new List<Rect>();

                var currentWordWidth = word.Width;
                var currentWordHeight = word.Height;
                var currentWordArea = currentWordWidth * currentWordHeight;
                var currentTopLeftX = word.TopLeft.X;
                var currentTopLeftY = word.TopLeft.Y;
                var currentBottomRightX = currentTopLeftX + currentWordWidth;
                var currentBottomRightY = currentTopLeftY + currentWordWidth;

                var partitionRateX = (double)currentWordWidth / imageWidth;
                var partitionRateY = (double)currentWordHeight / imageHeight;
                var partitionRateArea = currentWordArea / imageArea;

                // A box counts as small only if all three ratios are under their limits. Example:
                // a 20x30 box in a 1000x800 image gives 0.02, 0.0375 and 0.00075, so it is
                // chained.
                var isFalsePositive = partitionRateX < 0.07 && partitionRateY < 0.09 && partitionRateArea < 0.04;

                // usedWords is matched by Rect value, so a box already taken into a chain does not
                // start a new one.
                if (isFalsePositive && !usedWords.Contains(word))
                {
                    // Candidates come from the snapshot, so boxes already removed from words are
                    // still compared here.
                    var foundedWords = clonedWords.ToList().Where(b =>
                        b != word);

                    foreach (var foundedWord in foundedWords)
                    {
                        var firstWord = word;
                        var secondWord = foundedWord;

                        if (!initialCharacters.Any())
                        {
                           
                                var foundedWordTopLeftX = currentBottomRightX;
                                var foundedWordTopLeftY = currentTopLeftY;
                                
                                
                            // The first partner must have its top-left within 40 px on each axis
                            // of the word's top-right corner. Example: word (100,50,20,30) has
                            // top-right (120,50), so a box at (125,52) pairs with it.
                            if (Math.Abs(foundedWordTopLeftX - secondWord.TopLeft.X) < 40 &&
                                Math.Abs(foundedWordTopLeftY - secondWord.TopLeft.Y) < 40)
                            {
                                initialCharacters.Add(firstWord);
                                initialCharacters.Add(secondWord);
                                words.Remove(firstWord);
                                words.Remove(secondWord);
                                usedWords.Add(firstWord);
                                usedWords.Add(secondWord);
                            }

                        }
                        else

                        {
                            // Later boxes are expected where the chain so far would end if its
                            // widths were laid side by side. Example: widths 20 and 18 from X 100
                            // give 138, so a box starting at 140 within 40 px vertically joins.
                            var initWidth = initialCharacters.Sum(b => b.Width);
                            var nextStartPointX = currentTopLeftX + initWidth;

                            var distanceX = Math.Abs(nextStartPointX - secondWord.TopLeft.X);
                            var distanceY = Math.Abs(currentTopLeftY - secondWord.TopLeft.Y);
                            var distanceX2 = Math.Abs(nextStartPointX - secondWord.BottomRight.X);
                            if (
                                (distanceX < 35 ||
                                distanceX2 < 40) &&
                                distanceY < 40
                            )
                            {
                                initialCharacters.Add(secondWord);
                                words.Remove(secondWord);
                                usedWords.Add(secondWord);
                            }
                        }
                    }
                }

                // The count is either 0 or at least 2, because a chain always starts with a pair.
                // Chains of up to eight boxes become one box.
                var resultChararacterCount = initialCharacters.Count();
                if (resultChararacterCount <= 8 && resultChararacterCount > 0)
                {
                    words.Add(CombineBoundingBox(initialCharacters));
                }

                else if (resultChararacterCount > 8)
                {
                    var mergeGroup = new List<Rect>();

                    // Counts divisible by seven are cut into groups of seven. Example: 14 boxes
                    // give two groups. The eighth box flushes the first group, and the fourteenth
                    // is added and flushed as the last.
                    if (initialCharacters.Count() % 7 == 0)
                    {
                        foreach (var character in initialCharacters)
                        {
                            if (mergeGroup.Count() < 7)
                            {
                                mergeGroup.Add(character);

                                // Last() is matched by value, so a box equal to the last one also
                                // triggers the flush.
                                if (character == initialCharacters.Last())
                                {
                                    charactersToAdd.Add(CombineBoundingBox(mergeGroup));
                                    mergeGroup.Clear();
                                }

                                continue;
                            }

                            charactersToAdd.Add(CombineBoundingBox(mergeGroup));
                            mergeGroup.Clear();
                            mergeGroup.Add(character);
                        }
                        
                    }


                    else if (initialCharacters.Count() % 7 == 1)
                    {
                        // With a remainder of one, every box except the last is grouped in fours.
                        // Example: 15 boxes give groups of 4, 4, 4 and 3, with the last box
                        // joining the final partial group.
                        foreach (var character in initialCharacters)
                        {
                            if (character != initialCharacters.Last())
                            {
                                if (mergeGroup.Count() < 4)
                                {
                                    mergeGroup.Add(character);
                                }

                                else
                                {
                                    charactersToAdd.Add(CombineBoundingBox(mergeGroup));
                                    mergeGroup.Clear();
                                    mergeGroup.Add(character);
                                }
                            }

                            else
                            {
                                if (mergeGroup.Count() < 7)
                                {
                                    mergeGroup.Add(character);
                                }

                                else
                                {
                                    charactersToAdd.Add(CombineBoundingBox(mergeGroup));
                                    mergeGroup.Clear();
                                    mergeGroup.Add(character);
                                }
                            }
                        }
                    }

                    else
                    {
                        // For any other remainder, all boxes except the last are cut into
                        // chunks of seven.
                        foreach (var character in initialCharacters)
                        {
                            if (character != initialCharacters.Last())
                            {
                                if (mergeGroup.Count() < 7)
                                {
                                    mergeGroup.Add(character);
                                }

                                else
                                {
                                    charactersToAdd.Add(CombineBoundingBox(mergeGroup));
                                    mergeGroup.Clear();
                                    mergeGroup.Add(character);
                                }
                            }

                            else
                            {
                                // Example: 12 boxes (remainder 5) give 7 and then 4. The last box
                                // finds four boxes already waiting, so those are flushed and the
                                // last box ends up alone, for groups of 7, 4 and 1.
                                if (mergeGroup.Count() < 4)
                                {
                                    mergeGroup.Add(character);
                                }

                                else
                                {
                                    charactersToAdd.Add(CombineBoundingBox(mergeGroup));
                                    mergeGroup.Clear();
                                    mergeGroup.Add(character);
                                }
                            }
                        }
                    }

                    // Flushes the group still open after the loop, which is any group not already
                    // emitted inside it.
                    if (mergeGroup.Any())
                    {
                        charactersToAdd.Add(CombineBoundingBox(mergeGroup));
                    }

                    words.AddRange(charactersToAdd);
                }
            }

            return words.OrderBy(b => b.X).ThenBy(b => b.Y).ToList();
        }

        /// <summary>
        /// Works on a clone, so the caller's image is not drawn on. It whites out the padded areas
        /// of the existing masks, detects new text there, and returns padded boxes for what it
        /// finds.
        /// </summary>
        private static List<Rect> DetectWordsWithMaskingAndRectangleArea(List<Rect> clonedMask, Mat realImage)
        {
            var wordMask = new List<Rect>();
            var realImage2 = realImage.Clone();
            if (clonedMask.Count() > 0)
            {
                foreach (var existMask in clonedMask)
                {
                    var pad_x = Math.Max(existMask.X - 40, 0);
                    var pad_y = Math.Max(existMask.Y - 20, 0);
                    // Example: a mask at X 100 with width 50 gives pad_x 60 and pad_w max(85, 90)
                    // = 90, ending at the mask's right edge. At X 10 it gives pad_x 0 and width
                    // 85, which reaches 25 px past the mask.
                    var pad_w = Math.Max(existMask.Width + 35, existMask.X + existMask.Width - pad_x);
                    var pad_h = existMask.Height + 40;
                    var pt1 = new Point(pad_x, pad_y);
                    var pt2 = new Point(pad_x + pad_w, pad_y + pad_h);
                    // A thickness of -1 fills the rectangle, so the masked text turns white and
                    // drops out of the threshold below.
                    realImage2.Rectangle(pt1, pt2, new Scalar(255, 255, 255), -1);
                }
            }

            // Points are grouped by distance first, then the groups become merged boxes.
            var customWords = DetectCustomWords(realImage2);
            var customWordsInTextArea = DetectCharacterContours(customWords);


            foreach (var customWord in customWordsInTextArea)
            {
                var x = Math.Max(customWord.X - 40, 0);
                var y = Math.Max(customWord.Y - 40, 0);
                // The padding is the same as for the masks, but the width and height are clipped
                // so the box stays inside the image. Example: at X 980 with width 30 in a
                // 1000-wide image, x is 940 and the width is min(70, 60) = 60.
                var width = Math.Min(Math.Max(customWord.Width + 35, customWord.X + customWord.Width - x), realImage2.Width - x);
                var height = Math.Min(Math.Max(customWord.Height + 35, customWord.Y + customWord.Height - y), realImage2.Height - y);

                var masking = new Rect(x, y, width, height);


                wordMask.Add(masking);
            }


            // Boxes with no width or height are dropped before Filter, and Distinct removes exact
            // duplicate rectangles afterwards.
            var baseWordMasking = Filter(wordMask.Where(b => b.Width > 0 && b.Height > 0)
                .OrderBy(b => b.X).ThenBy(b => b.Y).ToList()).Distinct().ToList();
            return baseWordMasking;
        }

        /// <summary>
        /// Detects groups of contour points within an image, starting a new group where consecutive points are far apart.
        /// </summary>
        /// <param name="image">The image represented as a Mat.</param>
        /// <returns>A list of contour point groups identified within the image.</returns>
        private static List<List<Point2f>> DetectCustomWords(Mat image)
        {
            // Pixels brighter than 220 become 255. After the inversion, dark ink is the white
            // foreground that FindContours traces.
            var gray = image.CvtColor(ColorConversionCodes.BGR2GRAY);
            var binary = gray.Threshold(220.0, 255, ThresholdTypes.Binary);
            var inverted = new Mat();
            Cv2.BitwiseNot(binary, inverted);

            // Only outer contours are kept, and the hierarchy output is not read.
            inverted.FindContours(out Point[][] contours, out var hierarchyIndexes, RetrievalModes.External,
                ContourApproximationModes.ApproxTC89KCOS);
            // All contour points go into one list, so contour boundaries are lost. Groups split
            // only on jumps between consecutive points.
            var myContours = new List<Point2f>();
            for (var j = 0; j < contours.Length; j += 1)
            {
                for (var k = 0; k < contours[j].Length; k += 1)
                {
                    var myContour = contours[j][k];
                    myContours.Add((Point2f)myContour);
                }
            }

            var customWordInDistanceRange = new List<List<Point2f>>();
            var ıterator = 0;
            var distance = 1.0;
        
            // Example: with gaps of 3, 4, 60 and 2 between points p0 to p4, the groups are
            // [p0,p1,p2] and [p3,p4]. ıterator holds the current group's size minus one.
            for (var j = 0; j < myContours.Count(); j += 1)
            {
            
                var currentContourPoint = myContours[j];

                if (j < myContours.Count() - 1)
                {
                    var nextContourPoint = myContours[j + 1];
                    distance = Math.Sqrt(
                        Math.Pow(nextContourPoint.X - currentContourPoint.X, 2) +
                        Math.Pow(nextContourPoint.Y - currentContourPoint.Y, 2));
                    
                }

                else
                {
                    // The last point always closes the open group and returns at once, so distance
                    // is never checked past the end.
                    var listedCusomWordContours = myContours.GetRange(j - ıterator, ıterator + 1);
                    customWordInDistanceRange.Add(listedCusomWordContours);
                    return customWordInDistanceRange;
                }

                if (distance > 50)
                {
                    var listedCusomWordContours = myContours.GetRange(j - ıterator, ıterator + 1);
                    customWordInDistanceRange.Add(listedCusomWordContours);
                    ıterator = 0;
                }

                else
                {
                    ıterator += 1;
                }
                
            }

            // Reached only when no contour points were found, giving an empty list.
            return customWordInDistanceRange;
        }

        
        /// <summary>
        /// Converts point groups into boxes and joins consecutive boxes into larger ones, returning
        /// them ordered by Y and then X.
        /// </summary>
        private static List<Rect> DetectCharacterContours(List<List<Point2f>> contours)
        {
            var contourRects = new List<Rect>();

            //Combine contour groups
            for (var i = 0; i < contours.Count(); i += 1)
            {
                var contour = contours[i];

                // Groups of seven or fewer points are dropped as too small.
                if (contour.Count() > 7)
                {
                    var miniArea = Cv2.MinAreaRect(contour);
                    // The upright box around the minimum rotated rectangle encloses every point of
                    // the group.
                    var contourRect = miniArea.BoundingRect();
                    contourRects.Add(contourRect);
                }
            }

            var charactersInWord = new List<Rect>();
            var k = 0;
            // The starting values of 40 keep a single box from being split off before any pair has
            // been compared.
            var doubleLoader1 = 40.0;
            var doubleLoader2 = 40.0;
            for (var i = 0; i < contourRects.Count; i += 1)
            {
                var firstContourTopLeft = contourRects[i].TopLeft;
                var firstContourLeftX = firstContourTopLeft.X;
                var firstContourLeftY = firstContourTopLeft.Y;

                if (i < contourRects.Count() - 1)
                {
                    var secondContourTopLeft = contourRects[i + 1].TopLeft;
                    var secondContourTopLeftX = secondContourTopLeft.X;
                    var secondContourTopLeftY = secondContourTopLeft.Y;

                    doubleLoader1 = Math.Abs(firstContourLeftX - secondContourTopLeftX);
                    doubleLoader2 = Math.Abs(firstContourLeftY - secondContourTopLeftY);
                }
                else
                {
                    var contourRectInDistanceRange =
                        contourRects.GetRange(i - k, k + 1).Select(x => x.TopLeft).ToList();

                    contourRectInDistanceRange.AddRange(contourRects.GetRange(i - k, k + 1)
                        .Select(x => x.BottomRight).ToList());

                    var contourMiniArea2 = Cv2.MinAreaRect(contourRectInDistanceRange);
                    charactersInWord.Add(contourMiniArea2.BoundingRect());
                }

                // A group closes only when the next box's top-left is more than 50 px away on both
                // axes. Boxes far apart on only one axis, such as neighbours on the same line,
                // stay in one group.
                if (doubleLoader1 > 50.0 && doubleLoader2 > 50.0)
                {
                    var contourRectInDistanceRange =
                        contourRects.GetRange(i - k, k + 1).Select(x => x.TopLeft).ToList();

                    contourRectInDistanceRange.AddRange(contourRects.GetRange(i - k, k + 1)
                        .Select(x => x.BottomRight).ToList());

                    var contourMiniArea = Cv2.MinAreaRect(contourRectInDistanceRange);
                    charactersInWord.Add(contourMiniArea.BoundingRect());
                    k = 0;
                }
                else
                {
                    k += 1;
                }
            }

            // LINQ ordering is stable and the second OrderBy replaces the first, so the result is
            // sorted by Y, with ties kept in X order.
            return charactersInWord.OrderBy(b => b.X).OrderBy(b => b.Y).ToList();
        }
    }
}
