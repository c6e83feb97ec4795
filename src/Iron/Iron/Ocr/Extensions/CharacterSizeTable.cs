/*
 * Stores a float array of sizes for each character string and hands the array to callers, which
 * index it by size step. FontSizeEstimator reads it both when estimating a font size from a
 * measured extent and when measuring text at a known font size, so the same index must mean the
 * same size step in every array. Lookups go only through sizesByCharacter, and this class does not
 * fill that dictionary itself.
 */
#nullable disable

namespace Iron.Ocr.Extensions;

/// <summary>
/// Size arrays per character, one entry per size step. The index reaches 76 in MeasureText, so each
/// array must have at least 77 entries.
/// </summary>
internal class CharacterSizeTable
{
    private float[] sizes01;

    private float[] sizes02;

    private float[] sizes03;

    private float[] sizes04;

    private float[] sizes05;

    private float[] sizes06;

    private float[] sizes07;

    private float[] sizes08;

    private float[] sizes09;

    private float[] sizes10;

    private float[] sizes11;

    private float[] sizes12;

    private float[] sizes13;

    private float[] sizes14;

    private float[] sizes15;

    private float[] sizes16;

    private float[] sizes17;

    private float[] sizes18;

    private float[] sizes19;

    private float[] sizes20;

    private float[] sizes21;

    private float[] sizes22;

    private float[] sizes23;

    private float[] sizes24;

    private float[] sizes25;

    private float[] sizes26;

    private float[] sizes27;

    private float[] sizes28;

    private float[] sizes29;

    private float[] sizes30;

    private float[] sizes31;

    private float[] sizes32;

    private float[] sizes33;

    private float[] sizes34;

    private float[] sizes35;

    private float[] sizes36;

    private float[] sizes37;

    private float[] sizes38;

    private float[] sizes39;

    private float[] sizes40;

    private float[] sizes41;

    private float[] sizes42;

    private float[] sizes43;

    private float[] sizes44;

    private float[] sizes45;

    private float[] sizes46;

    private float[] sizes47;

    private float[] sizes48;

    private float[] sizes49;

    private float[] sizes50;

    private float[] sizes51;

    private float[] sizes52;

    private float[] sizes53;

    private float[] sizes54;

    private float[] sizes55;

    private float[] sizes56;

    private float[] sizes57;

    private float[] sizes58;

    private float[] sizes59;

    private float[] sizes60;

    private float[] sizes61;

    private float[] sizes62;

    private float[] sizes63;

    private float[] sizes64;

    private float[] sizes65;

    private float[] sizes66;

    private float[] sizes67;

    private float[] sizes68;

    private float[] sizes69;

    private float[] sizes70;

    private float[] sizes71;

    private float[] sizes72;

    private float[] sizes73;

    private float[] sizes74;

    private float[] sizes75;

    private float[] sizes76;

    private float[] sizes77;

    private float[] sizes78;

    private float[] sizes79;

    private float[] sizes80;

    private float[] sizes81;

    private float[] sizes82;

    private float[] sizes83;

    private float[] sizes84;

    private float[] sizes85;

    private float[] sizes86;

    private float[] sizes87;

    private float[] sizes88;

    private float[] sizes89;

    private float[] sizes90;

    private float[] sizes91;

    private float[] sizes92;

    private float[] sizes93;

    /// <summary>
    /// Keys are one-character strings such as "A" or "m". FontSizeEstimator replaces unlisted
    /// characters with "m" or "Q" before looking them up, so those keys must be present along with
    /// every key it passes through unchanged.
    /// </summary>
    internal Dictionary<string, float[]> sizesByCharacter;

    /// <summary>
    /// Returns the stored array itself, so a caller that writes into it changes the table for every
    /// later lookup. A missing key throws KeyNotFoundException, and a null key throws
    /// ArgumentNullException.
    /// </summary>
    internal float[] GetSizes(string character)
    {
        return sizesByCharacter[character];
    }
}
