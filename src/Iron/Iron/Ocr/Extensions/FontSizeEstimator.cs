/*
 * Estimates a font size from a measured text extent by trying 77 size steps, and measures text
 * height at a known font size. Both work by summing per-character sizes from CharacterSizeTable.
 * Size step i stands for font size i + 14, so steps 0 to 76 cover sizes 14 to 90. For strings
 * longer than one character, the estimate also adds a length-dependent correction from
 * LengthCorrectionTable.
 */
namespace Iron.Ocr.Extensions;

internal class FontSizeEstimator
{
    private const string KnownCharacters = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789!@#$%^&*()-_=+[]{}|;:'\",.<>?/~`";

    private CharacterSizeTable characterSizes = new CharacterSizeTable();

    private LengthCorrectionTable lengthCorrections = new LengthCorrectionTable();

    internal float EstimateFontSize(string dimension, string content, float measuredSize)
    {
        List<float> list = [];
        // Each step predicts a total from the character sizes plus the length correction, then
        // records measuredSize minus that prediction.
        for (int i = 0; i < 77; i++)
        {
            float num = 0f;
            string text = content;
            foreach (char c in text)
            {
                string text2 = c.ToString();
                // Characters outside KnownCharacters, such as a space, are measured as "m".
                if (!"ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789!@#$%^&*()-_=+[]{}|;:'\",.<>?/~`".Contains(text2))
                {
                    text2 = "m";
                }
                float num2 = 0f;
                if ("Height" == dimension)
                {
                    num2 = characterSizes.GetSizes(text2)[i];
                }
                else
                {
                    num2 = characterSizes.GetSizes(text2)[i];
                }
                num += num2;
            }
            float num3 = 0f;
            if (content.Count() > 1)
            {
                num3 = lengthCorrections.GetCorrections(content.Count())[i];
                num += num3;
            }
            float item = measuredSize - num;
            list.Add(item);
        }
        // Only positive differences are kept, so a prediction at or above measuredSize is never
        // chosen. If no difference is positive, Min throws InvalidOperationException. The result
        // is the first position of the smallest kept difference within the filtered list, plus 14.
        List<float> positives = list.Where((float value) => value > 0f).ToList();
        int num4 = positives.FindIndex((float value) => value == positives.Min());
        return (float)num4 + 14f;
    }

    internal float MeasureText(string dimension, string content, float fontSize)
    {
        float num = 0f;
        // fontSize - 14, clamped to 0..76. For example, fontSize 20 reads index 6.
        int num2 = Math.Min(76, Math.Max(0, (int)fontSize - 14));
        string text = content;
        foreach (char c in text)
        {
            string text2 = c.ToString();
            // Uses a coarser mapping than EstimateFontSize: "l" reads as "L", the listed narrow
            // and bracket characters keep their own entry, and everything else reads as "Q". For
            // example, "Hi!" sums the entries for Q, Q and !.
            if (text2 == "l")
            {
                text2 = "L";
            }
            else if (!"Ilt!/\\<>{}|?^•()".Contains(text2))
            {
                text2 = "Q";
            }
            float num3 = 0f;
            // Only the "Height" dimension adds to the total; any other dimension returns 0.
            if ("Height" == dimension)
            {
                num3 = characterSizes.GetSizes(text2)[num2];
                num += num3;
            }
        }
        return num;
    }
}
