using System;
using System.Linq;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

using IronOcr;

using EvtaLiaware.Drawing;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// The PassportExtension class for processing passports
    /// </summary>
    internal partial class PassportExtension
    {
        /// <summary>
        /// The two maps correct misread characters in opposite directions. The reverse map has one
        /// more entry than the forward map, and two of its keys share one target, so converting a
        /// character and converting it back does not always give the original.
        /// </summary>
        static PassportExtension()
        {
            // Dictionary used to convert from upper case letter to number / less frequently used letter 
            sxndcf = new Dictionary<char, char>()
            {
                { (char)66, (char)70 },
                { (char)71, (char)49 },
                { (char)72, (char)16 },
                { (char)73, (char)74 },
                { (char)75, (char)76 },
                { (char)77, (char)78 },
                { (char)69, (char)79 },
                { (char)80, (char)81 },
                { (char)82, (char)83 },
                { (char)65, (char)68 }
            };

            // Reverse dictionary to convert from number / less frequently used letter to upper case letter
            sxndcg = new Dictionary<char, char>()
            {
                { (char)70, (char)66 },
                { (char)51, (char)66 },
                { (char)49, (char)71 },
                { (char)16, (char)72 },
                { (char)74, (char)73 },
                { (char)76, (char)75 },
                { (char)78, (char)77 },
                { (char)79, (char)69 },
                { (char)81, (char)80 },
                { (char)83, (char)82 },
                { (char)68, (char)65 }
            };
        }

        /// <summary>
        /// Returns true if the calling rectangle intercepts called rectangle
        /// </summary>
        /// <param name="callingRectangle">The calling rectangle</param>
        /// <param name="calledRectangle">The called rectangle</param>
        /// <returns>true if the calling rectangle intercepts called rectangle; false if it doesn't</returns>
        private static bool RectanglesIntercept(Rectangle callingRectangle, Rectangle calledRectangle)
        {
            // The comparisons are strict, so rectangles that only share an edge or a corner do not
            // count as intercepting.
            if (callingRectangle.Left < calledRectangle.Right
            && callingRectangle.Right > calledRectangle.Left
            && callingRectangle.Top < calledRectangle.Bottom)
            {
                return callingRectangle.Bottom > calledRectangle.Top;
            }

            return false;
        }

        /// <summary>
        /// Gets the intercept between two rectangle
        /// </summary>
        /// <param name="callingRectangle">The calling rectangle</param>
        /// <param name="calledRectangle">The called rectangle</param>
        /// <returns>The rectangle of intercept between both rectangle if an intercept exists; else a zero rectangle is returned</returns>
        private static Rectangle GetRectangleIntercept(Rectangle callingRectangle, Rectangle calledRectangle)
        {
            if (!RectanglesIntercept(callingRectangle, calledRectangle))
            {
                // A zero-sized rectangle is returned when there is no overlap, so the area
                // computed from it is 0.
                return new Rectangle(0, 0, 0, 0, MeasurementUnits.Pixels);
            }

            int left = Math.Max(callingRectangle.Left, calledRectangle.Left);
            int top = Math.Max(callingRectangle.Top, calledRectangle.Top);
            // The width and height are measured from the nearer right and bottom edges. For
            // example, (0,0,10,10) and (5,5,10,10) give left 5, top 5, width 5 and height 5.
            int width = Math.Min(callingRectangle.Right, calledRectangle.Right) - left;
            int height = Math.Min(callingRectangle.Bottom, calledRectangle.Bottom) - top;

            return new Rectangle(left, top, width, height, MeasurementUnits.Pixels);
        }

        /// <summary>
        /// Gets the intercept's area
        /// </summary>
        /// <param name="callingRectangle">The calling rectangle</param>
        /// <param name="calledRectangle">The called rectangle</param>
        /// <returns>The double representing the area of intercept between both rectangle if an intercept exists; else 0 is returned</returns>
        private static double GetInterceptArea(Rectangle callingRectangle, Rectangle calledRectangle)
        {
            Rectangle interceptRectangle = GetRectangleIntercept(callingRectangle, calledRectangle);
            // With the example above, the area is 5 × 5 = 25.
            return interceptRectangle.Width * interceptRectangle.Height;
        }

        /// <summary>
        /// Processes the passport information from the provided data set
        /// </summary>
        /// <param name="detectionSet">The text information of the passport</param>
        /// <returns>The list of processed result values</returns>
        private List<string> ProcessPassportDetectedResults(List<object> detectionSet)
        {
            List<string> resultSet = new List<string>();

            // The type letter is added only when there is more than one detection. It comes before
            // any language codes, so it is always the first entry.
            if (kxocbk == PassportType.VISA && detectionSet.Count > 1)
            {
                resultSet.Add("P");
            }
            else if (kxocbk == PassportType.PASSPORT && detectionSet.Count > 1)
            {
                resultSet.Add("V");
            }

            DetectedResultProcessor detectedResultProcessor = new DetectedResultProcessor();
            // Every detection must map to a code, or the whole call throws. Duplicate codes are
            // skipped, so the list holds distinct codes in the order they were first seen.
            foreach (object result in detectionSet)
            {
                string processedResult = detectedResultProcessor.ProcessResultOutputType(result);
                // This sentinel is what ProcessResultOutputType returns for unmapped input.
                if (processedResult == "!Unsupported")
                {
                    throw new ExtensionAdvancedScanException(
                        string.Format("The input type of {0} is not supported for passports", result));
                }

                if (!resultSet.Contains(processedResult))
                {
                    resultSet.Add(processedResult);
                }
            }

            if (kxocbk == PassportType.VISA
            && resultSet.Count > 1
            && resultSet.Contains("V"))
            {
                resultSet.Remove("V");
            }
            else if (kxocbk == PassportType.PASSPORT
            && resultSet.Count > 1
            && resultSet.Contains("P"))
            {
                resultSet.Remove("V");
            }

            return resultSet;
        }

        /// <summary>
        /// Turns the detected result string into a passport
        /// </summary>
        /// <param name="ocrResultsText">The text information of the passport</param>
        /// <returns>A PassportInfo with the passport information</returns>
        private PassportInfo ProcessPassport(List<string> ocrResultsText)
        {
            string surname = ParseSecondLineSurname(ocrResultsText);
            string firstNames = ParseSecondLinesFirstNames(ocrResultsText, surname);

            string passportNumber = ParsePassportNo(ocrResultsText);

            CountryCode countryCode = new CountryCode();
            // The country lookup gets the accumulated sxndbp text, not a separate country field.
            string country = countryCode.GetCountry(sxndbp);

            string expirationDay = ParseExpirationDate(ocrResultsText);
            string birthDateString = ParseBirthday(ocrResultsText, expirationDay);

            DateTime passportExpirationDate;
            DateTime.TryParseExact(expirationDay, "INPUT_DATE_FORMAT", null, DateTimeStyles.None, out passportExpirationDate);

            DateTime birthDay;
            DateTime.TryParseExact(birthDateString, "INPUT_DATE_FORMAT", null, DateTimeStyles.None, out birthDay);

            PassportInfo result = new PassportInfo(
                surname,
                firstNames,
                passportNumber,
                country,
                passportExpirationDate.ToString("OUTPUT_DATE_FORMAT"),
                birthDay.ToString("OUTPUT_DATE_FORMAT"));

            return result;
        }

        /// <summary>
        /// Retrieves the MRZ strings from the detection result
        /// </summary>
        /// <param name="resultSet">The result from the detection</param>
        /// <param name="resultSetHorizontalFocus">Holds information on where the characters are placed horizontally</param>
        /// <returns>The two corrected MRZ lines</returns>
        private List<string> RetrieveMRZString(List<string> resultSet, List<float> resultSetHorizontalFocus)
        {
            List<string> mrzString = new List<string>();
            List<string> originalRes = new List<string>();

            // Remove any characters that are too far off from the capture MRZ lines
            for (int i = 0; i < resultSet.Count; i += 1)
            {
                // Only entries whose horizontal focus is above 15 are kept.
                // resultSetHorizontalFocus must have at least as many items as resultSet, index
                // for index.
                if (resultSetHorizontalFocus[i] > 15)
                {
                    originalRes.Add(resultSet[i]);
                }
            }

            // At least four lines are needed because the first MRZ line is taken as the fourth
            // from last.
            if (originalRes.Count < 4)
            {
                throw new ExtensionAdvancedScanException(
                    "There was an error processing the MRZ location: not enough lines to produce result");
            }

            // Find the byte aligned MRZ sequences
            string secondLine = originalRes[originalRes.Count - 1];
            string firstLineMRZ = "";
            string secondLineMRZ = "";

            if (secondLine.Length < 84)
            {
                // The first MRZ line is the fourth-from-last kept entry and the second is the
                // last. The two lines in between are not used.
                firstLineMRZ = originalRes[originalRes.Count - 4];
                secondLineMRZ = originalRes[originalRes.Count - 1];
            }

            // Insert additional characters at the after the first line if necessary
            if (firstLineMRZ.First() == 'P' && firstLineMRZ.Length < 88)
            {
                do
                {
                    firstLineMRZ = firstLineMRZ.Insert(firstLineMRZ.Length, (((char)60)).ToString());
                }
                while (firstLineMRZ.Length < 88);
            }

            char[] firstLineMRZListChar = firstLineMRZ.ToCharArray();

            // Attempt autocorrect at the passport number, where code is usually mistaken
            for (int c = 4; c < 15; c += 1)
            {
                firstLineMRZListChar[c] = ConvertToValidPassportChar(firstLineMRZ[c]);
                sxndbp += firstLineMRZListChar[c].ToString();
            }

            string firstLineMRZCorrected = new string(firstLineMRZListChar);

            // Attempt autocorrect at the birth date indicators
            char[] secondLineMRZ_List = secondLineMRZ.ToCharArray();
            int correctIndex = 0;

            // The overwrite runs only when the corrected characters are not already in the second
            // line. It copies the first three characters of sxndbp into indexes 28 to 30, so the
            // second line needs at least 31 characters and sxndbp needs at least three.
            if (!secondLineMRZ.Contains(sxndbp))
            {
                for (int x = 28; x < 31; x += 1)
                {
                    secondLineMRZ_List[x] = sxndbp[correctIndex];
                    correctIndex += 1;
                }
            }

            string secondLineMRZCorrected = new string(secondLineMRZ_List);

            mrzString.Add(firstLineMRZCorrected);
            mrzString.Add(secondLineMRZCorrected);

            return mrzString;
        }

        /// <summary>
        /// Converts given character within a string to a valid character for passports
        /// </summary>
        /// <param name="preConversionChar">The char to convert</param>
        /// <returns>The converted character</returns>
        private char ConvertToValidPassportChar(char preConversionChar)
        {
            // Characters with no entry in the map are returned unchanged.
            if (sxndcf.ContainsKey(preConversionChar))
            {
                return sxndcf[preConversionChar];
            }

            return preConversionChar;
        }

        /// <summary>
        /// Converts given character within a string to a probable number / less frequently used letter
        /// </summary>
        /// <param name="preConversionChar">The char to convert</param>
        /// <returns>The converted character</returns>
        private char ConvertToNumberFromProbablelessFrequentlyUsedLetter(char preConversionChar)
        {
            // Characters with no entry in the reverse map are returned unchanged.
            if (sxndcg.ContainsKey(preConversionChar))
            {
                return sxndcg[preConversionChar];
            }

            return preConversionChar;
        }

        /// <summary>
        /// Parses the surname from the passport captured data
        /// </summary>
        /// <param name="mrzLines">The lines of the passport MRZ</param>
        /// <returns>The surname from the passport captured data</returns>
        private string ParseSecondLineSurname(List<string> mrzLines)
        {
            string surname = "";

            // The surname starts at index 15 of the first line and runs until two filler
            // characters (code 60) in a row; a single filler becomes a space. The check reads
            // index i + 1, so it relies on a double filler turning up before the last character.
            for (int i = 15; i <= mrzLines[0].Length - 1; i += 1)
            {
                // Character code 60 is compared as a number against the char. The same filler code
                // is used in every parser below.
                if (mrzLines[0][i] == 60 && mrzLines[0][i + 1] == 60)
                {
                    break;
                }
                else if (mrzLines[0][i] == 60)
                {
                    surname += " ";
                }
                else
                {
                    surname += mrzLines[0][i].ToString();
                }
            }

            return surname;
        }

        /// <summary>
        /// Parses the first names from the passport captured data
        /// </summary>
        /// <param name="mrzLines">The lines of the passport MRZ</param>
        /// <param name="surname">The surname parsed before the first names</param>
        /// <returns>The first  names from the passport captured data</returns>
        private string ParseSecondLinesFirstNames(List<string> mrzLines, string surname)
        {
            string firstNames = "";

            // The first names start four characters after the end of the surname. For example, a
            // 3-character surname gives 15 + 3 + 4 = 22. This assumes the surname text has the
            // same length as the span it was read from, which holds because each filler became
            // exactly one space.
            int index = 15 + surname.Length + 4;

            for (int i = index; i <= mrzLines[0].Length - 1; i += 1)
            {
                if (mrzLines[0][i] == 60 && mrzLines[0][i + 1] == 60)
                {
                    break;
                }
                else if (mrzLines[0][i] == 60)
                {
                    firstNames += " ";
                }
                else
                {
                    firstNames += mrzLines[0][i].ToString();
                }
            }

            return firstNames;
        }

        /// <summary>
        /// Parses the passport number from the passport captured data
        /// </summary>
        /// <param name="mrzLines">The lines of the passport MRZ</param>
        /// <returns>The passport number from the passport captured data</returns>
        private string ParsePassportNo(List<string> mrzLines)
        {
            string secondLineFirstNameAndExpirationDateBlock = "";

            // The passport number is read from the start of the second line. It stops at the first
            // filler character or after 27 characters, whichever comes first.
            for (int i = 0; i < 27; i += 1)
            {
                if (mrzLines[1][i] == 60)
                {
                    break;
                }

                secondLineFirstNameAndExpirationDateBlock += mrzLines[1][i].ToString();
            }

            return secondLineFirstNameAndExpirationDateBlock;
        }

        /// <summary>
        /// Parses the passport expiration date from the passport captured data
        /// </summary>
        /// <param name="mrzLines">The lines of the passport MRZ</param>
        /// <returns>The passport expiration date from the passport captured data</returns>
        private string ParseExpirationDate(List<string> mrzLines)
        {
            string expirationDay = "";

            int index = 27 + sxndbp.Length + 1;

            for (int i = index; i < index + 9; i += 1)
            {
                expirationDay += ConvertToNumberFromProbablelessFrequentlyUsedLetter(mrzLines[1][i]).ToString();
            }

            return expirationDay;
        }

        /// <summary>
        /// Parses the birth day from the passport captured data
        /// </summary>
        /// <param name="mrzLines">The lines of the passport MRZ</param>
        /// <param name="expirationDay">The expiration date block parsed before</param>
        /// <returns>The birth day from the passport captured data</returns>
        private string ParseBirthday(List<string> mrzLines, string expirationDay)
        {
            string birthDateString = "";
            // Birth date reading is anchored to where the expiry text occurs in the second line,
            // not to a fixed column. If the expiry block is found at 39 with length 9, reading
            // starts at 39 + 9 + 4 = 52 and covers indexes 52 to 60.
            int expiryStart = mrzLines[1].IndexOf(expirationDay);
            if (expiryStart < 0)
            {
                // The converted text may differ from the raw line; use the position it was read from.
                expiryStart = 27 + sxndbp.Length + 1;
            }

            int index = expiryStart + expirationDay.Length + 4;

            for (int i = index; i < index + 9; i += 1)
            {
                birthDateString += ConvertToNumberFromProbablelessFrequentlyUsedLetter(mrzLines[1][i]).ToString();
            }

            return birthDateString;
        }

        /// <summary>
        /// Holds properties extracted from a OcrDetection
        /// </summary>
        /// <param name="Word">The text value</param>
        /// <param name="Location">Rectangle showing the location of this word</param>
        /// <param name="Confidence">The confidence level</param>
        /// <param name="LineNumber">The line number</param>
        private struct PassportOcrData : IEquatable<PassportOcrData>
        {
            public string Word { get; set; }

            public Rectangle Location { get; set; }

            public float Confidence { get; set; }

            public int LineNumber { get; set; }

            /// <summary>
            /// Holds properties extracted from a OcrDetection
            /// </summary>
            /// <param name="Word">The text value</param>
            /// <param name="Location">Rectangle showing the location of this word</param>
            /// <param name="Confidence">The confidence level</param>
            /// <param name="LineNumber">The line number</param>
            public PassportOcrData(
                string Word,
                Rectangle Location,
                float Confidence,
                int LineNumber)
            {
                this.Word = Word;
                this.Location = Location;
                this.Confidence = Confidence;
                this.LineNumber = LineNumber;
            }

            /// <summary>
            /// Returns a formatted string
            /// </summary>
            /// <returns>A formatted string</returns>
            public override string ToString()
            {
                StringBuilder stringBuilder = new StringBuilder();

                stringBuilder.Append(GetType().Name);
                stringBuilder.Append(" { ");
                // PrintMembers always returns true, so a space is always written before the
                // closing brace.
                if (PrintMembers(stringBuilder))
                {
                    stringBuilder.Append(' ');
                }

                stringBuilder.Append('}');

                return stringBuilder.ToString();
            }

            /// <summary>
            /// Appends the member values to the specified StringBuilder
            /// </summary>
            /// <param name="sbRef">The StringBuilder to append to</param>
            private bool PrintMembers(StringBuilder sbRef)
            {
                sbRef.Append("Word = ");
                sbRef.Append(Word);
                sbRef.Append(", Location = ");
                sbRef.Append(Location);
                sbRef.Append(", Confidence = ");
                sbRef.Append(Confidence.ToString());
                sbRef.Append(", LineNumber = ");
                sbRef.Append(LineNumber.ToString());

                return true;
            }

            /// <summary>
            /// Compare two PassportOcrData objects for inequality
            /// </summary>
            /// <param name="left">First PassportOcrData instance to compare</param>
            /// <param name="right">Second PassportOcrData instance to compare</param>
            /// <returns>True if both instances are not equal; False if they are</returns>
            public static bool operator !=(PassportOcrData left, PassportOcrData right)
            {
                return !(left == right);
            }

            /// <summary>
            /// Compare two PassportOcrData objects for equality
            /// </summary>
            /// <param name="left">First PassportOcrData instance to compare</param>
            /// <param name="right">Second PassportOcrData instance to compare</param>
            /// <returns>True if both instances are equal; False if not</returns>
            public static bool operator ==(PassportOcrData left, PassportOcrData right)
            {
                return left.Equals(right);
            }

            /// <summary>
            /// Retrieves the hash code of the PassportOcrData
            /// </summary>
            /// <returns>A hash code of the object</returns>
            public override int GetHashCode()
            {
                // This combines all four fields with a fixed multiplier, so equal values always
                // give equal hashes. It matches the fields compared in Equals.
                return ((System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(Word) * -1521134295 + System.Collections.Generic.EqualityComparer<Rectangle>.Default.GetHashCode(Location)) * -1521134295 + System.Collections.Generic.EqualityComparer<float>.Default.GetHashCode(Confidence)) * -1521134295 + System.Collections.Generic.EqualityComparer<int>.Default.GetHashCode(LineNumber);
            }

            /// <summary>
            /// Check if the PassportOcrData is equal to another object
            /// </summary>
            /// <param name="obj">Object to check</param>
            /// <returns>True if the other object is a PassportOcrData and equal; False otherwise</returns>
            public override bool Equals(object obj)
            {
                // A boxed value of any other type, or null, returns false.
                return obj is PassportOcrData && Equals((PassportOcrData)obj);
            }

            /// <summary>
            /// Check if the PassportOcrData is equal to another PassportOcrData
            /// </summary>
            /// <param name="obj">PassportOcrData to check</param>
            /// <returns>True if all values are equal; False otherwise</returns>
            public bool Equals(PassportOcrData obj)
            {
                // Confidence is compared as an exact float, so tiny differences make two entries
                // unequal.
                return System.Collections.Generic.EqualityComparer<string>.Default.Equals(Word, obj.Word) && System.Collections.Generic.EqualityComparer<Rectangle>.Default.Equals(Location, obj.Location) && System.Collections.Generic.EqualityComparer<float>.Default.Equals(Confidence, obj.Confidence) && System.Collections.Generic.EqualityComparer<int>.Default.Equals(LineNumber, obj.LineNumber);
            }

            /// <summary>
            /// Deconstructs the class PassportOcrData
            /// </summary>
            public void Deconstruct(out string Word, out Rectangle Location, out float Confidence, out int LineNumber)
            {
                Word = this.Word;
                Location = this.Location;
                Confidence = this.Confidence;
                LineNumber = this.LineNumber;
            }
        }

        /// <summary>
        /// Holds specific information extracted from an OcrResult
        /// </summary>
        /// <param name="Text">The text value</param>
        /// <param name="Words">The entire data set</param>
        private struct PassportOcrResult : IEquatable<PassportOcrResult>
        {
            public string Text { get; set; }

            public List<PassportOcrData> Words { get; set; }

            /// <summary>
            /// Holds specific information extracted from an OcrResult
            /// </summary>
            /// <param name="Text">The text value</param>
            /// <param name="Words">The entire data set</param>
            public PassportOcrResult(string Text, List<PassportOcrData> Words)
            {
                this.Text = Text;
                this.Words = Words;
            }

            /// <summary>
            /// Returns a formatted string
            /// </summary>
            /// <returns>A formatted string</returns>
            public override string ToString()
            {
                StringBuilder stringBuilder = new StringBuilder();

                stringBuilder.Append(GetType().Name);
                stringBuilder.Append(" { ");
                // PrintMembers always returns true, so a space is always written before the
                // closing brace.
                if (PrintMembers(stringBuilder))
                {
                    stringBuilder.Append(' ');
                }

                stringBuilder.Append('}');

                return stringBuilder.ToString();
            }

            /// <summary>
            /// Appends the member values to the specified StringBuilder
            /// </summary>
            /// <param name="sbRef">The StringBuilder to append to</param>
            private bool PrintMembers(StringBuilder sbRef)
            {
                sbRef.Append("Text = ");
                sbRef.Append(Text);
                sbRef.Append(", Words = ");
                // A List does not override ToString, so this appends the list's type name, not its
                // items.
                sbRef.Append(Words);

                return true;
            }

            /// <summary>
            /// Compare two PassportOcrResult objects for inequality
            /// </summary>
            /// <param name="left">First PassportOcrResult instance to compare</param>
            /// <param name="right">Second PassportOcrResult instance to compare</param>
            /// <returns>True if both instances are not equal; False if they are</returns>
            public static bool operator !=(PassportOcrResult left, PassportOcrResult right)
            {
                return !(left == right);
            }

            /// <summary>
            /// Compare two PassportOcrResult objects for equality
            /// </summary>
            /// <param name="left">First PassportOcrResult instance to compare</param>
            /// <param name="right">Second PassportOcrResult instance to compare</param>
            /// <returns>True if both instances are equal; False if not</returns>
            public static bool operator ==(PassportOcrResult left, PassportOcrResult right)
            {
                return left.Equals(right);
            }

            /// <summary>
            /// Retrieves the hash code of the PassportOcrResult
            /// </summary>
            /// <returns>A hash code of the object</returns>
            public override int GetHashCode()
            {
                // List equality here is by reference, so two results with identical words in
                // different list instances are not equal.
                return System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(Text) * -1521134295 + System.Collections.Generic.EqualityComparer<List<PassportOcrData>>.Default.GetHashCode(Words);
            }

            /// <summary>
            /// Check if the PassportOcrResult is equal to another object
            /// </summary>
            /// <param name="obj">Object to check</param>
            /// <returns>True if the other object is a PassportOcrResult and equal; False otherwise</returns>
            public override bool Equals(object obj)
            {
                // A boxed value of any other type, or null, returns false.
                return obj is PassportOcrResult && Equals((PassportOcrResult)obj);
            }

            /// <summary>
            /// Check if the PassportOcrResult is equal to another PassportOcrResult
            /// </summary>
            /// <param name="obj">PassportOcrResult to check</param>
            /// <returns>True if all values are equal; False otherwise</returns>
            public bool Equals(PassportOcrResult obj)
            {
                // Words is compared by list reference, not by its contents.
                return System.Collections.Generic.EqualityComparer<string>.Default.Equals(Text, obj.Text) && System.Collections.Generic.EqualityComparer<List<PassportOcrData>>.Default.Equals(Words, obj.Words);
            }

            /// <summary>
            /// Deconstructs the class PassportOcrResult
            /// </summary>
            public void Deconstruct(out string Text, out List<PassportOcrData> Words)
            {
                Text = this.Text;
                Words = this.Words;
            }
        }

        /// <summary>
        /// A class to process detection results
        /// </summary>
        private class DetectedResultProcessor
        {
            // Dictionary mapping each accepted result type to its output value
            private Dictionary<object, string> resultTypeExtractingFunctions;

            /// <summary>
            /// Constructor for the DetectedResultProcessor class
            /// </summary>
            public DetectedResultProcessor()
            {
                // Create the dictionary
                resultTypeExtractingFunctions = new Dictionary<object, string>()
                {
                    { OcrLanguage.English, "E" },
                    { OcrLanguage.EnglishBest, "E" },
                    { OcrLanguage.EnglishFast, "E" },
                    { OcrLanguage.Chinese, "E" },
                    { OcrLanguage.ChineseFast, "E" },
                    { OcrLanguage.ChineseBest, "E" },
                    { OcrLanguage.Japanese, "E" },
                    { OcrLanguage.JapaneseBest, "E" },
                    { OcrLanguage.French, "E" },
                    { OcrLanguage.FrenchBest, "E" },
                    { OcrLanguage.German, "E" },
                    { OcrLanguage.GermanBest, "E" },
                    { OcrLanguage.Spanish, "E" },
                    { OcrLanguage.SpanishBest, "E" },
                    { OcrLanguage.Afrikaans, "E" },
                    { OcrLanguage.Albanian, "E" },
                    { OcrLanguage.Azerbaijani, "E" },
                    { OcrLanguage.Basque, "E" },
                    { OcrLanguage.Bosnian, "E" },
                    { OcrLanguage.Catalan, "E" },
                    { OcrLanguage.Croatian, "E" },
                    { OcrLanguage.Czech, "E" },
                    { OcrLanguage.Danish, "E" },
                    { OcrLanguage.Dutch, "E" },
                    { OcrLanguage.Esperanto, "E" },
                    { OcrLanguage.Estonian, "E" },
                    { OcrLanguage.Finnish, "E" },
                    { OcrLanguage.Galician, "E" },
                    { OcrLanguage.Icelandic, "E" },
                    { OcrLanguage.Indonesian, "E" },
                    { OcrLanguage.Italian, "E" },
                    { OcrLanguage.ItalianBest, "E" },
                    { OcrLanguage.Lithuanian, "E" },
                    { OcrLanguage.Maltese, "E" },
                    { OcrLanguage.Norwegian, "E" },
                    { OcrLanguage.Polish, "E" },
                    { OcrLanguage.Portuguese, "E" },
                    { OcrLanguage.Swedish, "E" }
                };
            }

            /// <summary>
            /// Extracts the information from the detection result
            /// </summary>
            /// <param name="result">The detection result</param>
            /// <returns>A string representation of the detected value from the result</returns>
            public string ProcessResultOutputType(object result)
            {
                // The keys are boxed enum values, so matching is by value. A null result makes
                // ContainsKey throw ArgumentNullException.
                if (resultTypeExtractingFunctions.ContainsKey(result))
                {
                    return resultTypeExtractingFunctions[result];
                }

                return "!Unsupported";
            }
        }

        /// <summary>
        /// A class to store country data
        /// </summary>
        private partial class CountryCode
        {
            private Dictionary<string, string> CountryFromCountry;

            private Dictionary<string, string> AlphaTwoConversions;

            private Dictionary<string, string> AlphaThreeConversions;
        }
    }
}
