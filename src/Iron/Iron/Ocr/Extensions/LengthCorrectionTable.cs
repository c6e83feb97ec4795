/*
 * Maps a text length to a float array of corrections, indexed by the same size step that
 * FontSizeEstimator uses.
 */
#nullable disable

namespace Iron.Ocr.Extensions;

internal class LengthCorrectionTable
{
    private float[] corrections01;

    private float[] corrections02;

    private float[] corrections03;

    private float[] corrections04;

    private float[] corrections05;

    private float[] corrections06;

    private float[] corrections07;

    private float[] corrections08;

    private float[] corrections09;

    private float[] corrections10;

    private float[] corrections11;

    private float[] corrections12;

    private float[] corrections13;

    internal Dictionary<int, float[]> correctionsByLength;

    internal float[] GetCorrections(int length)
    {
        // Lengths above 37 share the entry for 37, so a length of 50 reads key 37.
        return correctionsByLength[((length > 37) ? 37 : length)];
    }
}
