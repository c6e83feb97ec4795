/*
 * Splits a detected table image into vertical and horizontal text crops, reads each crop with
 * PyTorch recognition models, and groups the recognised lines back into table cells.
 * separateTextBoxes produces the crops and whitens the cell regions, so any other text areas are
 * read from what is left of the page. predictCellsText reads each crop and maps each line box back
 * to page coordinates. predictCellsContent then assigns each line to the cell containing its
 * centre and builds the TableInfo list. The extract* helpers each slice one field out of the
 * strings in a GetColumnSummaryResult.
 */
using OpenCvSharp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using TableInfo = IronOcr.Extension.AdvancedScan.TableInfo;
using CellInfo = IronOcr.Extension.AdvancedScan.CellInfo;

namespace Iron.Ocr.Extensions
{
    internal partial class UsePyTorchTableRecognition
    {
        #region Private
        //Remove the line if there is another rectangle overlapping
        private static List<Rect> filterBorderLines(List<Rect> rects)
        {
            // Works on a copy so the loop over the caller's list is not disturbed while rectangles
            // are merged and removed here.
            List<Rect> resultRects = new List<Rect>(rects);
            foreach (Rect rect1 in rects)
            {
                // Takes a snapshot of the current result each time, so merged rectangles added
                // earlier can be compared again. Rect is a value type, so every copy equal to
                // rect1 is skipped, not just rect1 itself.
                foreach (Rect rect2 in resultRects.ToList().Where(rect => rect != rect1))
                {
                    // Only the strictly larger rectangle of a pair triggers a merge. Two
                    // rectangles of equal area are never merged.
                    if (rect1.Width * rect1.Height > rect2.Width * rect2.Height)
                    {
                        Rect intersectRect = Rect.Intersect(rect1, rect2);
                        float intersectArea = intersectRect.Width * intersectRect.Height;
                        // Because of the size check above, the smaller area is always rect2's.
                        // Example: rect1 (0,0,100,20) has area 2000 and rect2 (90,5,10,10) has
                        // area 100. Their intersection is 10x10, giving 1.0, so they merge. If
                        // rect2 were at (95,5), the intersection would be 5x10, giving 0.5, and
                        // both would be kept.
                        float percentSmallRect = intersectArea / Math.Min(rect1.Width * rect1.Height, rect2.Width * rect2.Height);
                        if (percentSmallRect > 0.7f)//Remove the line as there is an overlap
                        {
                            // Builds the bounding box of the two rectangles from their corners.
                            // For the example above this gives (0,0,100,20).
                            Point[] rectPoints =
                            {
                                rect1.TopLeft, rect1.BottomRight, rect2.TopLeft, rect2.BottomRight
                            };

                            int minX = rectPoints.OrderBy(p => p.X).First().X;
                            int minY = rectPoints.OrderBy(p => p.Y).First().Y;
                            int maxX = rectPoints.OrderBy(p => p.X).Last().X;
                            int maxY = rectPoints.OrderBy(p => p.Y).Last().Y;

                            int width = maxX - minX;
                            int height = maxY - minY;
                            Rect finalRect = new Rect(minX, minY, width, height);

                            resultRects.Add(finalRect);
                            resultRects.Remove(rect1);
                            resultRects.Remove(rect2);
                            // Stops after the first merge, so each original rectangle absorbs at
                            // most one neighbour per pass. If rect1 was already removed by an
                            // earlier merge, Remove has nothing to delete.
                            break;
                        }
                    }
                }
            }

            // Orders the output left to right, then top to bottom.
            return resultRects.OrderBy(rect => rect.X).ThenBy(rect => rect.Y).ToList();
        }

        //Based on rectangles(shapes) conducted the text recognized in each shape
        private List<TextRecognizeResult> predictCellsText(SeparatedTextBoxes textBoxes, RecognitionModel textModel, List<RecognitionModel> languageModels, List<string> languages)
        {
            List<TextRecognizeResult> resultTextBoxList = new List<TextRecognizeResult>();
            LanguageExtensionMapper languageMapper = new LanguageExtensionMapper();

            // The decoded bytes become a path prefix. Only the language models after the first one
            // use it, once the extension for the first language has been appended.
            string plainTextImagePath = Encoding.UTF8.GetString(hqwsxn);

            foreach (TextInfo textBox in textBoxes.verticalTextBoxes)
            {
                Point2f rectTopLeft = new Point2f(textBox.rectangle.TopLeft.X, textBox.rectangle.TopLeft.Y);
                float coefficient = 3;
                // Builds a three-times enlarged copy of the vertical crop for a second recognition
                // pass.
                Mat resizedImage = textBox.textImage.Resize(new Size(textBox.textImage.Width * coefficient, textBox.textImage.Height * coefficient), 0, 0, InterpolationFlags.Linear);

                PytorchReadResult textResultExtractModelResult = predictTextExtractResult(textBox.textImage, textModel, "");
                PytorchReadResult textResultExtractModelResultBold = predictTextExtractResult(resizedImage, textModel, "");

                // Pairs lines from the two passes by index and stops at the shorter list. The box
                // comes from the unscaled pass, so it stays in crop coordinates. The text and bold
                // flag come from the enlarged pass.
                for (int j = 0; j < Math.Min(textResultExtractModelResult.textLines.Length, textResultExtractModelResultBold.textLines.Length); j++)
                {
                    TextRecognizeResult recognizeResult2 = textResultExtractModelResultBold.textLines.ElementAt(j);

                    // Adds the crop's top-left corner to turn a crop-relative centre into a page
                    // position.
                    Point2f textResultCenter = new Point2f((rectTopLeft.X + textResultExtractModelResult.textLines[j].box.Center.X), (rectTopLeft.Y + textResultExtractModelResult.textLines[j].box.Center.Y));

                    RotatedRect textResultRectBox = new RotatedRect(textResultCenter, textResultExtractModelResult.textLines[j].box.Size, 0.7f);

                    string fontFamily = "";
                    // Empty text skips transformTextExamine, which needs at least one character,
                    // and keeps "" instead.
                    if (recognizeResult2.text != "")
                    {
                        fontFamily = transformTextExamine(recognizeResult2.text);
                    }
                    TextRecognizeResult textInfo = new TextRecognizeResult(textResultRectBox, fontFamily, recognizeResult2.isBold);
                    resultTextBoxList.Add(textInfo);
                }
            }

            foreach (TextInfo textBox in textBoxes.horizontalTextBoxes)
            {
                Point2f rectTopLeft = new Point2f(textBox.rectangle.TopLeft.X, textBox.rectangle.TopLeft.Y);
                // With more than one model, every model reads its own clone of the crop. The
                // results are then merged.
                if (languageModels.Count() > 1)
                {
                    int firstModelLineCount = 0;
                    List<PytorchReadResult> mergedResult = new List<PytorchReadResult>();
                    // The path is built from languages[0] only. Every non-first model receives
                    // this same path.
                    string languageExtension = languageMapper.GetExtension(languages[0]);
                    string languageModelPath = plainTextImagePath + languageExtension;

                    foreach (RecognitionModel model in languageModels)
                    {
                        Mat cellImage = textBox.textImage.Clone();
                        if (!ReferenceEquals(model, languageModels.First()))
                        {
                            PytorchReadResult textResult = predictTextExtractResult(cellImage, model, languageModelPath);
                            mergedResult.Add(textResult);
                        }
                        else
                        {
                            PytorchReadResult textResult = predictTextExtractResult(cellImage, model, "");
                            mergedResult.Add(textResult);
                            // The first model's line count is handed to MergeTextRecognitionResult
                            // along with all per-model results.
                            firstModelLineCount = textResult.textLines.Count();
                        }
                    }

                    PytorchReadResult reconstructMergedResult = MergeTextRecognitionResult(mergedResult, firstModelLineCount);
                    for (int i = 0; i < reconstructMergedResult.textLines.Length; i++)
                    {
                        Point2f textResultCenter = new Point2f(rectTopLeft.X + reconstructMergedResult.textLines[i].box.Center.X, rectTopLeft.Y + reconstructMergedResult.textLines[i].box.Center.Y);

                        RotatedRect textResultRectBox = new RotatedRect(textResultCenter, reconstructMergedResult.textLines[i].box.Size, 0.7f);
                        string fontFamily = "";
                        if (reconstructMergedResult.textLines[i].text != "")
                        {
                            fontFamily = transformTextExamine(reconstructMergedResult.textLines[i].text);
                        }
                        TextRecognizeResult textRecognizeResult = new TextRecognizeResult(textResultRectBox, fontFamily, reconstructMergedResult.textLines[i].isBold);
                        resultTextBoxList.Add(textRecognizeResult);
                    }
                }
                else
                {
                    // With a single model, its result is used directly and no path is passed.
                    PytorchReadResult textResult = predictTextExtractResult(textBox.textImage, languageModels[0], "");
                    for (int i = 0; i < textResult.textLines.Length; i++)
                    {
                        Point2f textResultCenter = new Point2f(rectTopLeft.X + textResult.textLines[i].box.Center.X, rectTopLeft.Y + textResult.textLines[i].box.Center.Y);

                        RotatedRect textResultRectBox = new RotatedRect(textResultCenter, textResult.textLines[i].box.Size, 0.7f);
                        string fontFamily = "";
                        if (textResult.textLines[i].text != "")
                        {
                            fontFamily = transformTextExamine(textResult.textLines[i].text);
                        }
                        TextRecognizeResult textRecognizeResult = new TextRecognizeResult(textResultRectBox, fontFamily, textResult.textLines[i].isBold);
                        resultTextBoxList.Add(textRecognizeResult);
                    }
                }
            }

            return resultTextBoxList;
        }

        //Split the cells into vertical and horizontal text boxes and blank them out of the image
        private static SeparatedTextBoxes separateTextBoxes(TableDetectionResult tableDetectionResult, Mat image)
        {
            List<TextInfo> verticalTextBoxes = new List<TextInfo>();
            List<TextInfo> horizontalTextBoxes = new List<TextInfo>();
            // Cell crops below are views on the untouched image. Only this clone is painted.
            Mat remainedImage = image.Clone();

            if (tableDetectionResult.cellModelResult != null)
            {
                foreach (TablePrediction table in tableDetectionResult.cellModelResult)
                {
                    foreach (Rect cellRect in table.cellBoxes)
                    {
                        // A Mat built from a Rect shares pixels with the source image. Later
                        // painting on remainedImage does not reach these crops.
                        Mat cellImage = new Mat(image, cellRect);
                        bool isVertical = isVerticalText(cellRect);
                        if (isVertical)
                        {
                            TextInfo textInfo = new TextInfo(cellImage, cellRect);
                            verticalTextBoxes.Add(textInfo);
                            // Thickness -1 fills the cell white, so an otherTextAreas crop taken
                            // below does not see cell text again. Both branches paint identically.
                            remainedImage.Rectangle(cellRect.TopLeft, cellRect.BottomRight, Scalar.White, -1, LineTypes.Link8, 0);
                        }
                        else
                        {
                            TextInfo textInfo = new TextInfo(cellImage, cellRect);
                            horizontalTextBoxes.Add(textInfo);
                            remainedImage.Rectangle(cellRect.TopLeft, cellRect.BottomRight, Scalar.White, -1, LineTypes.Link8, 0);
                        }
                    }
                }
            }

            foreach (Rect area in tableDetectionResult.otherTextAreas)
            {
                // Area crops come from the whitened image, so any parts of them that overlap cells
                // appear blank.
                Mat areaImage = new Mat(remainedImage, area);
                TextInfo textInfo = new TextInfo(areaImage, area);
                horizontalTextBoxes.Add(textInfo);
            }

            return new SeparatedTextBoxes(verticalTextBoxes, horizontalTextBoxes);
        }

        private static bool isVerticalText(Rect rect)
        {
            float width = rect.Width;
            float height = rect.Height;
            // Strictly taller than twice the width counts as vertical. A 20x50 rect gives 2.5 and
            // is vertical, while 30x60 gives exactly 2.0 and is not. With width 0, float division
            // yields infinity for any positive height, which counts as vertical.
            if (height / width > 2.0)
            {
                return true;
            }
            return false;
        }

        //Remove the unusal style letters like "#" or "@"
        private static string transformTextExamine(string text)
        {
            // Needs a non-empty string, because First and Last throw on "". Text starting with '@'
            // or '#' gets regularChar or boldChar appended. This is skipped when the last or
            // second-to-last character is already 'r' or 'b' respectively. For example, "@ab"
            // gains regularChar, while "@ar" is returned unchanged.
            if (text.First() == '@' || text.First() == '#')
            {
                if (text.First() == '@' && text.Last() != 'r' && (text.Count() < 2 || text[text.Count() - 2] != 'r'))
                {
                    text = $"{text}{ConstantValue.regularChar}";
                }
                else if (text.First() == '#' && text.Last() != 'b' && (text.Count() < 2 || text[text.Count() - 2] != 'b'))
                {
                    text = $"{text}{ConstantValue.boldChar}";
                }
            }
            else if (text.Last() == '@' || text.Last() == 'r' || text.Last() == '#' || text.Last() == 'b' || text.Last() == '}' || text.Last() == 'I')
            {
                text = text.Remove(text.Count() - 1).ToString();
            }
            else if (text.First() == 'I')
            {
                text = text.Remove(0, 1).ToString();
            }

            return text;
        }

        private List<TableInfo> predictCellsContent(List<TextRecognizeResult> textBoxList, TableDetectionResult tableDetectionResult, List<TableInfo> resultTableInfos, int tableID)
        {
            // Collects, for each recognised box, the first cell area across all predictions that
            // contains the box centre.
            List<Rect> curCellRect = new List<Rect>();
            List<PredictionResult> mergeVerticalLines = new List<PredictionResult>();

            foreach (TextRecognizeResult textBox in textBoxList)
            {
                if (tableDetectionResult.cellModelResult != null)
                {
                    List<Rect> results = tableDetectionResult.cellModelResult.predictions.SelectMany(item => item.listArea)
                        .Where(box => box.Contains(textBox.box.Center)).ToList();
                    if (results.Count() > 0)
                    {
                        curCellRect.Add(results.First());
                    }
                }
            }

            // When no text centre falls in any cell, no TableInfo is added for this call, not even
            // for empty tables.
            if (curCellRect.Count() > 0)
            {
                // Several boxes usually land in one cell, so duplicates are collapsed before
                // grouping.
                curCellRect = curCellRect.Distinct().ToList();

                foreach (Rect rect in curCellRect.ToList())
                {
                    // Sorts a cell's lines top to bottom, then left to right. A separator follows
                    // each word, including the last.
                    List<string> sortedTexts = textBoxList
                        .Where(box => rect.Contains(box.box.Center))
                        .OrderBy(box => (box.box.Center.Y))
                        .ThenBy(box => (box.box.Center.X)).Select(text => text.text).ToList();

                    // Removes grouped boxes from the caller's list. A box whose centre lies in two
                    // overlapping cells is therefore used only by the first listed cell.
                    textBoxList.RemoveAll(box => rect.Contains(box.box.Center));
                    string text = "";
                    foreach (string word in sortedTexts)
                    {
                        text += $"{word}{ConstantValue.textSeparator}";
                    }

                    PredictionResult predictionResult = new PredictionResult(rect, text);
                    mergeVerticalLines.Add(predictionResult);
                }

                // Cells that received no text are added with an empty string, so each table lists
                // all its areas. This line runs only when cellModelResult was non-null above,
                // because otherwise curCellRect would be empty.
                List<Rect> remainedRectList = tableDetectionResult.cellModelResult.predictions.SelectMany(pre => pre.listArea).Except(mergeVerticalLines.Select(pre => pre.box)).ToList();
                foreach (Rect rect in remainedRectList)
                {
                    PredictionResult predictionResult = new PredictionResult(rect, "");
                    mergeVerticalLines.Add(predictionResult);
                }

                foreach (TablePrediction verticalLine in tableDetectionResult.cellModelResult)
                {
                    Rect tableTopLeft = verticalLine.tableTopLeft;
                    // Intersect is a set operation, so a table area repeated in listArea yields
                    // one cell.
                    IEnumerable<Rect> horizonRects = verticalLine.listArea.Intersect(mergeVerticalLines.Select(pre => pre.box));

                    List<CellInfo> resultCellInfos = new List<CellInfo>();
                    foreach (Rect rect in horizonRects)
                    {
                        // Looks up the text stored for this exact rectangle. Every area was added
                        // above, so First finds a match.
                        string text = mergeVerticalLines.Where(box => box.box == rect).First().text;
                        CellInfo cellInfo = new CellInfo(transformBorderToRect(rect), text);
                        resultCellInfos.Add(cellInfo);
                    }

                    // Every table from this call gets the same tableID. The results are appended
                    // to the caller's list, which is then returned.
                    TableInfo tableInfo = new TableInfo(resultCellInfos, tableTopLeft, tableID);
                    resultTableInfos.Add(tableInfo);
                }

            }

            return resultTableInfos;
        }

        private static string extractHeightFromResults(ref GetColumnSummaryResult columnSummaryResult)
        {
            string height = "";
            // Reads the first result string from heightPrefix onward. Two endFlags in a row end
            // the value, and a lone endFlag becomes errorChar.
            for (int i = ConstantValue.heightPrefix; i <= columnSummaryResult.resultList.First().Length - 1; i++)
            {
                if (columnSummaryResult.resultList.First()[i] == ConstantValue.endFlag && columnSummaryResult.resultList.First()[i + 1] == ConstantValue.endFlag)
                {
                    break;
                }
                else if (columnSummaryResult.resultList.First()[i] == ConstantValue.endFlag)
                {
                    height += ConstantValue.errorChar;
                }
                else
                {
                    height += columnSummaryResult.resultList.First()[i].ToString();
                }
            }

            return height;
        }

        private static string extractWidthFromResults(ref GetColumnSummaryResult columnSummaryResult)
        {
            string with = "";
            // Width starts after the height prefix, the separator and two more characters. With a
            // heightPrefix of 4 and a one-character separator, reading starts at index 7.
            int widthStartIndex = ConstantValue.heightPrefix + columnSummaryResult.separator.Length + 2;
            for (int i = widthStartIndex; i <= columnSummaryResult.resultList.First().Length - 1; i++)
            {
                if (columnSummaryResult.resultList.First()[i] == ConstantValue.endFlag && columnSummaryResult.resultList.First()[i + 1] == ConstantValue.endFlag)
                {
                    break;
                }
                else if (columnSummaryResult.resultList.First()[i] == ConstantValue.endFlag)
                {
                    with += ConstantValue.widthChar;
                }
                else
                {
                    with += columnSummaryResult.resultList.First()[i].ToString();
                }
            }

            return with;
        }

        private static string extractXPosFromResults(ref GetColumnSummaryResult columnSummaryResult)
        {
            string XPos = "";
            // Reads at most xPosPrefix characters from the second result string and stops at the
            // first endFlag.
            for (int i = 0; i < ConstantValue.xPosPrefix; i++)
            {
                if (columnSummaryResult.resultList.ElementAt(1)[i] == ConstantValue.endFlag)
                {
                    break;
                }
                XPos += columnSummaryResult.resultList.ElementAt(1)[i].ToString();
            }

            return XPos;

        }

        private static string extractHeaderFromResults(ref GetColumnSummaryResult columnSummaryResult)
        {
            string header = "";
            // Takes characters 2 through heightPrefix-1 of the first string without checking
            // flags. A heightPrefix of 6 gives four characters.
            for (int i = 2; i < ConstantValue.heightPrefix; i++)
            {
                header += columnSummaryResult.resultList.First()[i].ToString();
            }

            return header;
        }

        private static string extractYPosFromResults(ref GetColumnSummaryResult columnSummaryResult)
        {
            string YPos = "";
            // Y position begins right after previousIndicatorsResult in the second string. Exactly
            // positionLength characters are read, with both ignored characters replaced by
            // yPosReplaceChar.
            int YPosStartIndex = columnSummaryResult.resultList.ElementAt(1).IndexOf(columnSummaryResult.previousIndicatorsResult) + columnSummaryResult.previousIndicatorsResult.Length;
            for (int i = YPosStartIndex; i < YPosStartIndex + ConstantValue.positionLength; i++)
            {
                if (columnSummaryResult.resultList.ElementAt(1)[i] == ConstantValue.ignoredChar || columnSummaryResult.resultList.ElementAt(1)[i] == ConstantValue.ignoredCharAlt)
                {
                    YPos += ConstantValue.yPosReplaceChar;
                }
                else
                {
                    YPos += columnSummaryResult.resultList.ElementAt(1)[i].ToString();
                }
            }

            return YPos;
        }

        private static string extractNextValueFromResults(ref GetColumnSummaryResult columnSummaryResult)
        {
            string nextValue = "";
            // Works the same way as the Y position, but starts two characters past
            // nextIndicatorsResult and uses nextValueReplaceChar.
            int nextValueStartIndex = columnSummaryResult.resultList.ElementAt(1).IndexOf(columnSummaryResult.nextIndicatorsResult) + columnSummaryResult.nextIndicatorsResult.Length + 2;
            for (int i = nextValueStartIndex; i < nextValueStartIndex + ConstantValue.positionLength; i++)
            {
                if (columnSummaryResult.resultList.ElementAt(1)[i] == ConstantValue.ignoredChar || columnSummaryResult.resultList.ElementAt(1)[i] == ConstantValue.ignoredCharAlt)
                {
                    nextValue += ConstantValue.nextValueReplaceChar;
                }
                else
                {
                    nextValue += columnSummaryResult.resultList.ElementAt(1)[i].ToString();
                }
            }

            return nextValue;
        }
        #endregion

        private partial class LanguageDictionaries
        {
            /// <summary>
            /// Three string-to-string maps per instance. They hold null until assigned.
            /// </summary>
            private Dictionary<string, string> primaryMap;
            private Dictionary<string, string> secondaryMap;
            private Dictionary<string, string> tertiaryMap;
        }
    }
}
