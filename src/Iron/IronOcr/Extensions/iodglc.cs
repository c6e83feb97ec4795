/*
 * Turns a string into a hex code built from two int hashes. One comes from bit tests on each
 * character against a key matrix, the other from a shift-and-XOR pass over the characters. Longer
 * input is cut to a limit first, and null or empty input returns a fixed fallback.
 */
namespace IronOcr.Extensions {

  internal static class iodglc {

    public const int gogjrv = 8;

    public const int gogjrw = 2;

    public const int gogjrx = 4;

    public const int gogjry = 0;

    public const int gogjrz = 8;

    public const int gogjsa = 1;

    public const int gogjsb = 1;

    public const int gogjsc = 4;

    public const int gogjsd = 2;

    /// <summary>
    /// Rows are chosen by character position and columns by which bit test passed; initialCodes
    /// seeds the first hash by length.
    /// </summary>
    private static readonly int[][] keyMatrix;

    private static readonly int[] initialCodes;

    public static string axylfz(string text) {
      int index = 0;
      int row = 0;
      string hex = null;
      string fallback = iodiio.agynar("", 58394);
      string result = fallback;
      string value = text;
      // Null and empty input both return the fallback without hashing.
      if (string.IsNullOrEmpty(value)) {
        return result;
      }

      int lengthStep = iodiir.agynbp(136);
      bool checking = true;
      while (checking) {
        lengthStep ^= iodiil.agynah(2632);
        switch (lengthStep) {
          case -183:
            lengthStep = iodcmd.koaiqi(106);
            break;
          case -182:
            // Inputs longer than the limit are cut by Substring, so inputs that agree up to the
            // limit hash alike.
            if (value.Length <= iodiil.agynah(198)) {
              checking = false;
              break;
            }

            lengthStep = -10;
            break;
          case -181:
            lengthStep = -15;
            break;
          case -180:
            value = value.Substring(iodiil.agynah(1), iodiil.agynah(198));
            checking = false;
            break;
          default:
            lengthStep = iodiir.agynbp(136);
            break;
        }
      }

      // Both the seed and the starting row depend on the truncated length.
      int highHash = initialCodes[value.Length - iodiil.agynah(0)];
      int prepareStep = iodiil.agynah(108);
      bool preparing = true;
      while (preparing) {
        prepareStep ^= iodiil.agynah(2820);
        switch (prepareStep) {
          case 180:
            index = iodiil.agynah(1);
            prepareStep = iodiil.agynah(198);
            break;
          case 181:
            prepareStep = 12;
            break;
          case 182:
            row = value.Length - iodiil.agynah(0);
            prepareStep = 14;
            break;
          case 183:
            preparing = false;
            break;
          default:
            prepareStep = iodiil.agynah(108);
            break;
        }
      }

      while (index < value.Length) {
        char character = value[index];
        // Each passing test XORs one key from the current row into highHash, so only which tests
        // pass matters, not their order.
        if ((character & iodiil.agynah(0)) != 0) {
          highHash ^= keyMatrix[row][iodiil.agynah(1)];
        }

        if ((character & iodiil.agynah(11)) != 0) {
          highHash ^= keyMatrix[row][iodiil.agynah(0)];
        }

        if ((character & iodiil.agynah(8)) != 0) {
          highHash ^= keyMatrix[row][iodiil.agynah(11)];
        }

        if ((character & iodiil.agynah(9)) != 0) {
          highHash ^= keyMatrix[row][iodiil.agynah(6)];
        }

        if ((character & iodiil.agynah(13)) != 0) {
          highHash ^= keyMatrix[row][iodiil.agynah(8)];
        }

        if ((character & iodiil.agynah(44)) != 0) {
          highHash ^= keyMatrix[row][iodiil.agynah(4)];
        }

        if ((character & iodiil.agynah(59)) != 0) {
          highHash ^= keyMatrix[row][iodiil.agynah(7)];
        }

        // index and row move by the same amount in opposite directions, tying each character's row
        // to its position.
        index += iodiil.agynah(0);
        row -= iodiil.agynah(0);
      }

      index = value.Length - iodiil.agynah(0);
      int lowHash = iodiil.agynah(1);
      for (; index >= iodiil.agynah(1); index -= iodiil.agynah(0)) {
        int code = value[index];
        // Walks the characters from last to first; each step joins two masked shifts of lowHash
        // and XORs in the character code.
        lowHash = (lowHash >> iodiil.agynah(46) & iodiil.agynah(0) | lowHash << iodiil.agynah(0) & iodiil.agynah(2730)) ^ code;
      }
      // A final step also mixes in the length and a fixed constant.
      lowHash = (lowHash >> iodiil.agynah(46) & iodiil.agynah(0) | lowHash << iodiil.agynah(0) & iodiil.agynah(2730)) ^ value.Length ^ iodiil.agynah(3718);

      // Both hashes use one format string; two slices of each are joined, the first assignment
      // replaces the fallback, and the appending case returns.
      int outputStep = iodiil.agynah(122);
      while (true) {
        outputStep ^= iodiil.agynah(2532);
        switch (outputStep) {
          case 185:
            hex = lowHash.ToString(iodiio.agynar("", 59541));
            outputStep = iodiil.agynah(198);
            break;
          case 186:
            result = string.Concat(hex.Substring(iodiil.agynah(7), iodiil.agynah(11)), hex.Substring(iodiil.agynah(8), iodiil.agynah(11)));
            outputStep = 9;
            break;
          case 187:
            outputStep = 14;
            break;
          case 188:
            hex = highHash.ToString(iodiio.agynar("", 59541));
            outputStep = 8;
            break;
          case 189:
            result = string.Concat(result, hex.Substring(iodiil.agynah(7), iodiil.agynah(11)), hex.Substring(iodiil.agynah(8), iodiil.agynah(11)));
            return result;
          default:
            outputStep = iodiil.agynah(122);
            break;
        }
      }
    }

  }

}
