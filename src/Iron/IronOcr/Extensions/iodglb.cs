/*
 * Holds one page layout (a landscape flag, four margins, and a page width and height) and writes
 * it to a stream as tag bytes followed by encoded numbers. Callers read or set each value on its
 * own, or pass a size to fvdawt, which first tries a preset match and otherwise derives width and
 * height from the size itself. xrmycz and fvdawv write the same fields under two different tag
 * sets, so a setter must be called before the write it should affect. The tag arrays are shared by
 * all instances and built once by the static constructor.
 */
namespace IronOcr.Extensions {

  /// <summary>
  /// The base constructor takes the owner; the paired getters and setters below are how other code
  /// reads and changes the layout.
  /// </summary>
  internal sealed class iodglb : iodgid, iodgib, iodgia, iodggd {

    /// <summary>
    /// Written at the start of fvdawv only when landscape is set, in place of sectionTag6.
    /// </summary>
    private static readonly byte[] landscapeTag;

    /// <summary>
    /// The pageTag arrays are used only by xrmycz, which writes pageTag1 first and interleaves the
    /// others with the encoded values.
    /// </summary>
    private static readonly byte[] pageTag2;

    private static readonly byte[] pageTag3;

    private static readonly byte[] pageTag4;

    private static readonly byte[] pageTag5;

    private static readonly byte[] pageTag6;

    private static readonly byte[] pageTag1;

    /// <summary>
    /// The sectionTag arrays are used only by fvdawv: sectionTag5 and sectionTag6 around the page
    /// size, then sectionTag2 opening the margin block that holds sectionTag1, 3 and 4.
    /// </summary>
    private static readonly byte[] sectionTag1;

    private static readonly byte[] sectionTag2;

    private static readonly byte[] sectionTag3;

    private static readonly byte[] sectionTag4;

    private static readonly byte[] sectionTag5;

    private static readonly byte[] sectionTag6;

    /// <summary>
    /// Set to the rotation flag when a preset matches, or to width &gt; height when fvdawt stores a
    /// custom size; the width and height setters leave it unchanged.
    /// </summary>
    private bool landscape;

    /// <summary>
    /// Every field starts from a looked-up default, so a new instance can be written without any
    /// setter call. Left and right share one lookup, and top and bottom share another.
    /// </summary>
    private int leftMargin = iodiil.agynah(2502);

    private int topMargin = iodiil.agynah(3694);

    private int bottomMargin = iodiil.agynah(3694);

    private int rightMargin = iodiil.agynah(2502);

    private int pageHeight = iodiil.agynah(3700);

    private int pageWidth = iodiil.agynah(3701);

    /// <summary>
    /// All layout fields keep their initializer defaults.
    /// </summary>
    public iodglb(iodgkv owner) : base(owner) {
    }

    /// <summary>
    /// On a preset match, stores that preset's width and height from their own lookups instead of
    /// from size, and sets landscape to rotated. When rotated is set, the comparison uses
    /// size.ngftja() instead of the argument. Presets are tried in order and the first match wins.
    /// </summary>
    private bool MatchStandardSize(iodggq size, bool rotated) {
      if (rotated) {
        size = size.ngftja();
      }

      // In the first three presets, the assignments run inside a dispatch loop whose only exit is
      // the return in its last case; the other cases assign pageHeight or landscape, or pick the
      // next step.
      if (IsSameSize(size, iodggn.wwjljd)) {
        pageWidth = iodiil.agynah(3702);
        int step = iodiil.agynah(46);
        // step is XORed with a fixed key at the top of every pass, so the value a case stores
        // selects the case taken next; an unmatched value resets step to its start value.
        while (true) {
          step ^= iodiil.agynah(2531);
          switch (step) {
            case 188:
              landscape = rotated;
              step = 12;
              continue;
            case 189:
              pageHeight = iodiil.agynah(3703);
              step = 15;
              continue;
            case 190:
              step = 13;
              continue;
            case 191:
              return iodiil.agynah(0) != 0;
            default:
              step = iodiil.agynah(46);
              continue;
          }
        }
      }

      if (IsSameSize(size, iodggn.wwjlje)) {
        pageWidth = iodiil.agynah(3704);
        int step = iodiil.agynah(18);
        while (true) {
          step ^= iodiil.agynah(2609);
          switch (step) {
            case 184:
              step = 5;
              continue;
            case 185:
              landscape = rotated;
              step = 6;
              continue;
            case 186:
              pageHeight = iodiil.agynah(3700);
              step = iodiil.agynah(8);
              continue;
            case 187:
              return iodiil.agynah(0) != 0;
            default:
              step = iodiil.agynah(18);
              continue;
          }
        }
      }

      // The start value and one step come from other lookup helpers, but the XOR dispatch works
      // the same as in the two branches above.
      if (IsSameSize(size, iodggn.wwjljf)) {
        pageWidth = iodiil.agynah(3705);
        int step = iodcmd.koaiqi(104);
        while (true) {
          step ^= iodiil.agynah(2019);
          switch (step) {
            case -189:
              step = iodigw.wwxswa(113);
              continue;
            case -188:
              pageHeight = iodiil.agynah(3704);
              step = -6;
              continue;
            case -187:
              landscape = rotated;
              step = -7;
              continue;
            case -186:
              return iodiil.agynah(0) != 0;
            default:
              step = iodcmd.koaiqi(104);
              continue;
          }
        }
      }

      // The remaining presets assign width, height and landscape directly and return the same flag
      // as the looped branches.
      if (IsSameSize(size, iodggn.wwjljg)) {
        pageWidth = iodiil.agynah(3706);
        pageHeight = iodiil.agynah(3707);
        landscape = rotated;
        return iodiil.agynah(0) != 0;
      }

      if (IsSameSize(size, iodggn.wwjlju)) {
        pageWidth = iodiil.agynah(3708);
        pageHeight = iodiil.agynah(3709);
        landscape = rotated;
        return iodiil.agynah(0) != 0;
      }

      if (IsSameSize(size, iodggn.wwjljv)) {
        pageWidth = iodiil.agynah(3710);
        pageHeight = iodiil.agynah(3711);
        landscape = rotated;
        return iodiil.agynah(0) != 0;
      }

      if (IsSameSize(size, iodggn.wwjlkh)) {
        pageWidth = iodiil.agynah(3712);
        pageHeight = iodiil.agynah(3713);
        landscape = rotated;
        return iodiil.agynah(0) != 0;
      }

      if (IsSameSize(size, iodggn.wwjlkp)) {
        pageWidth = iodiil.agynah(3714);
        pageHeight = iodiil.agynah(3715);
        landscape = rotated;
        return iodiil.agynah(0) != 0;
      }

      if (IsSameSize(size, iodggn.wwjlko)) {
        pageWidth = iodiil.agynah(3716);
        pageHeight = iodiil.agynah(3717);
        landscape = rotated;
        return iodiil.agynah(0) != 0;
      }

      // No preset matched; with rotated set the method returns the same flag as the other failure
      // paths.
      if (rotated) {
        return iodiil.agynah(1) != 0;
      }

      // Unrotated input gets a second attempt with the flag value the preset branches return; when
      // it reports a match, the preset's fields are already stored.
      if (!MatchStandardSize(size, iodiil.agynah(0) != 0)) {
        return iodiil.agynah(1) != 0;
      }

      // Exchanges the width and height stored by the retry, so they follow the input's
      // orientation. For example, width 100 and height 200 become width 200 and height 100.
      // landscape keeps the value set during the retry.
      int width = pageWidth;
      pageWidth = pageHeight;
      pageHeight = width;
      return iodiil.agynah(0) != 0;
    }

    /// <summary>
    /// Sizes are equal only when both the wfwdtv and pjknfl parts pass iodgee.lcqqwg; the pjknfl
    /// check is skipped once wfwdtv fails.
    /// </summary>
    private static bool IsSameSize(iodggq first, iodggq second) {
      if (iodgee.lcqqwg(first.wfwdtv, second.wfwdtv)) {
        return iodgee.lcqqwg(first.pjknfl, second.pjknfl);
      }

      return iodiil.agynah(1) != 0;
    }

    /// <summary>
    /// Plain accessors. No setter checks its value or touches landscape, so setting width and
    /// height by hand keeps the previous landscape value.
    /// </summary>
    public int fvdawi() {
      return leftMargin;
    }

    public int fvdawj() {
      return topMargin;
    }

    public int fvdawk() {
      return bottomMargin;
    }

    public int fvdawl() {
      return rightMargin;
    }

    public int fvdawm() {
      return pageHeight;
    }

    public int fvdawn() {
      return pageWidth;
    }

    public void fvdawo(int value) {
      leftMargin = value;
    }

    public void fvdawp(int value) {
      topMargin = value;
    }

    public void fvdawq(int value) {
      bottomMargin = value;
    }

    public void fvdawr(int value) {
      rightMargin = value;
    }

    public void fvdaws(int value) {
      pageHeight = value;
    }

    /// <summary>
    /// If MatchStandardSize reports a match with the flag passed here, the preset's values stay and
    /// the method returns at once; otherwise the dimensions are computed from size.
    /// </summary>
    public void fvdawt(iodggq size) {
      if (MatchStandardSize(size, iodiil.agynah(1) != 0)) {
        return;
      }

      // Three step variables drive the custom-size loop, and its only exit is the return right
      // after landscape is set from the computed dimensions.
      int valueStep = iodiil.agynah(1);
      int blockStep = 13 ^ iodiil.agynah(2637);
      int routeStep = iodiil.agynah(187);
      while (true) {
        routeStep ^= iodiil.agynah(2531);
        switch (routeStep - 191) {
          case 0:
            blockStep = iodiil.agynah(198);
            routeStep = 113;
            continue;
          case 1:
            routeStep = iodiil.agynah(213);
            continue;
          case 2:
            switch (blockStep) {
              case 179:
                valueStep = iodiil.agynah(1);
                blockStep = 13;
                break;
              case 180:
                switch (valueStep) {
                  case 184:
                    // Height comes from pjknfl and width from wfwdtv, each multiplied by the same
                    // agynak(3) factor; the int cast drops any fraction, so a product of 15840.7
                    // is stored as 15840.
                    pageHeight = (int)(size.pjknfl * iodiil.agynak(3));
                    valueStep = 1 ^ iodiil.agynah(2632);
                    blockStep = iodiil.agynah(198);
                    routeStep = 113;
                    continue;
                  case 185:
                    valueStep = 3 ^ iodiil.agynah(2632);
                    blockStep = iodiil.agynah(198);
                    routeStep = 113;
                    continue;
                  case 186:
                    pageWidth = (int)(size.wfwdtv * iodiil.agynak(3));
                    valueStep = 2 ^ iodiil.agynah(2632);
                    blockStep = iodiil.agynah(198);
                    routeStep = 113;
                    continue;
                  case 187:
                    // Width 1000 with height 800 gives true, and a square size gives false.
                    landscape = pageWidth > pageHeight;
                    return;
                }

                blockStep = 8;
                break;
              case 181:
                blockStep = iodiil.agynah(46);
                break;
              case 182:
                valueStep ^= iodiil.agynah(2632);
                blockStep = iodiil.agynah(198);
                routeStep = 113;
                continue;
              default:
                routeStep = 12;
                continue;
            }

            // After an inner block runs, blockStep advances by XOR and routeStep is reset, so the
            // outer switch re-enters the block on the next pass.
            blockStep ^= iodiil.agynah(2637);
            routeStep = iodiil.agynah(187);
            continue;
          case 3:
            blockStep ^= iodiil.agynah(2637);
            routeStep = iodiil.agynah(187);
            continue;
          default:
            routeStep = iodiil.agynah(187);
            continue;
        }
      }
    }

    public void fvdawu(int value) {
      pageWidth = value;
    }

    public override void xrmycy(System.IO.Stream stream) {
    }

    /// <summary>
    /// Writes pageTag1, then a dispatch loop interleaves the other page tags with the encoded page
    /// size and the four margins, calls irxjpl.ritapz on the stream, and returns.
    /// </summary>
    public void xrmycz(System.IO.Stream stream) {
      stream.Write(pageTag1, iodiil.agynah(1), pageTag1.Length);
      // routeStep picks the outer case, blockStep the inner block and writeStep the next write.
      // Each write case stores a writeStep that, after the XOR following the inner switch, selects
      // its successor. The only exit is writeStep's final case.
      int writeStep = iodcmd.koaiqi(109);
      int blockStep = -8 ^ iodiil.agynah(2817);
      int routeStep = iodigw.wwxswa(121);
      while (true) {
        routeStep ^= iodiil.agynah(2818);
        switch (routeStep + 187) {
          case 0:
            switch (blockStep + 181) {
              case 0:
                writeStep = iodcmd.koaiqi(109);
                blockStep = -8 ^ iodiil.agynah(2817);
                routeStep = iodigw.wwxswa(121);
                continue;
              case 1:
                switch (writeStep) {
                  case -181: {
                    // Each number goes through cqxeeu and the resulting bytes are written in full;
                    // their form depends on cqxeeu, not on this class.
                    byte[] bytes = cqxeeu(pageHeight);
                    stream.Write(bytes, iodiil.agynah(1), bytes.Length);
                    writeStep = -8;
                    break;
                  }
                  case -180:
                    writeStep = -6;
                    break;
                  case -179: {
                    byte[] bytes = cqxeeu(leftMargin);
                    stream.Write(bytes, iodiil.agynah(1), bytes.Length);
                    writeStep = iodiir.agynbp(142);
                    break;
                  }
                  case -178:
                    stream.Write(pageTag3, iodiil.agynah(1), pageTag3.Length);
                    writeStep = -30;
                    break;
                  case -177: {
                    byte[] bytes = cqxeeu(pageWidth);
                    stream.Write(bytes, iodiil.agynah(1), bytes.Length);
                    writeStep = -27;
                    break;
                  }
                  case -176: {
                    byte[] bytes = cqxeeu(rightMargin);
                    stream.Write(bytes, iodiil.agynah(1), bytes.Length);
                    writeStep = -31;
                    break;
                  }
                  case -175:
                    stream.Write(pageTag4, iodiil.agynah(1), pageTag4.Length);
                    writeStep = -28;
                    break;
                  case -174: {
                    byte[] bytes = cqxeeu(bottomMargin);
                    stream.Write(bytes, iodiil.agynah(1), bytes.Length);
                    writeStep = -32;
                    break;
                  }
                  case -173:
                    stream.Write(pageTag6, iodiil.agynah(1), pageTag6.Length);
                    writeStep = -3;
                    break;
                  case -172: {
                    byte[] bytes = cqxeeu(topMargin);
                    stream.Write(bytes, iodiil.agynah(1), bytes.Length);
                    writeStep = -25;
                    break;
                  }
                  case -171:
                    // ritapz writes to the same stream at its current position, so its output sits
                    // between the bytes written before and after it.
                    irxjpl.ritapz(stream);
                    writeStep = -18;
                    break;
                  case -170:
                    stream.Write(pageTag5, iodiil.agynah(1), pageTag5.Length);
                    writeStep = -26;
                    break;
                  case -169:
                    stream.Write(pageTag2, iodiil.agynah(1), pageTag2.Length);
                    writeStep = -5;
                    break;
                  case -168:
                    return;
                  default:
                    blockStep = -3 ^ iodiil.agynah(2817);
                    routeStep = iodigw.wwxswa(121);
                    continue;
                }

                writeStep ^= iodiil.agynah(2817);
                blockStep = iodiir.agynbp(129);
                routeStep = iodigw.wwxswa(100);
                continue;
              case 2:
                blockStep = -5 ^ iodiil.agynah(2817);
                routeStep = iodigw.wwxswa(121);
                continue;
              case 3:
                writeStep ^= iodiil.agynah(2817);
                blockStep = iodiir.agynbp(129);
                routeStep = iodigw.wwxswa(100);
                continue;
              default:
                routeStep = -15;
                continue;
            }
          case 1:
            blockStep = iodiir.agynbp(129);
            routeStep = iodigw.wwxswa(100);
            continue;
          case 2:
            routeStep = -16;
            continue;
          case 3:
            blockStep ^= iodiil.agynah(2817);
            routeStep = iodigw.wwxswa(121);
            continue;
          default:
            routeStep = iodigw.wwxswa(121);
            continue;
        }
      }
    }

    /// <summary>
    /// Writes the page size under the sectionTag set, with a leading tag that depends on landscape,
    /// and then a margin block that is written the same way for both orientations.
    /// </summary>
    public void fvdawv(System.IO.Stream stream) {
      // The landscape loop writes sectionTag5, sectionTag6 and both dimensions. It ends by
      // clearing the writing flag rather than returning, so the margin block still follows.
      if (landscape) {
        stream.Write(landscapeTag, iodiil.agynah(1), landscapeTag.Length);
        int step = iodcmd.koaiqi(106);
        bool writing = true;
        while (writing) {
          step ^= iodiil.agynah(2019);
          switch (step + 181) {
            case 0:
              stream.Write(sectionTag5, iodiil.agynah(1), sectionTag5.Length);
              step = -14;
              break;
            case 1: {
              byte[] bytes = cqxeeu(pageWidth);
              stream.Write(bytes, iodiil.agynah(1), bytes.Length);
              step = iodigw.wwxswa(101);
              break;
            }
            case 2: {
              byte[] bytes = cqxeeu(pageHeight);
              stream.Write(bytes, iodiil.agynah(1), bytes.Length);
              step = -17;
              break;
            }
            case 3:
              step = -15;
              break;
            case 4:
              stream.Write(sectionTag6, iodiil.agynah(1), sectionTag6.Length);
              step = -13;
              break;
            case 5:
              irxjpl.ritapz(stream);
              step = -18;
              break;
            case 6:
              writing = false;
              break;
            default:
              step = iodcmd.koaiqi(106);
              break;
          }
        }
      } else {
        // The portrait loop ends in the same case that calls irxjpl.ritapz, so that call is the
        // last write of the size part.
        stream.Write(sectionTag6, iodiil.agynah(1), sectionTag6.Length);
        int step = iodiil.agynah(108);
        bool writing = true;
        while (writing) {
          step ^= iodiil.agynah(2819);
          switch (step) {
            case 180: {
              byte[] bytes = cqxeeu(pageHeight);
              stream.Write(bytes, iodiil.agynah(1), bytes.Length);
              step = 0;
              break;
            }
            case 181: {
              byte[] bytes = cqxeeu(pageWidth);
              stream.Write(bytes, iodiil.agynah(1), bytes.Length);
              step = 14;
              break;
            }
            case 182:
              stream.Write(sectionTag5, iodiil.agynah(1), sectionTag5.Length);
              step = iodiil.agynah(122);
              break;
            case 183:
              step = 15;
              break;
            case 184:
              irxjpl.ritapz(stream);
              writing = false;
              break;
            default:
              step = iodiil.agynah(108);
              break;
          }
        }
      }

      // The loop writes sectionTag1, 3 and 4 together with the encoded left, top, right and bottom
      // margins, and returns from its final case.
      stream.Write(sectionTag2, iodiil.agynah(1), sectionTag2.Length);
      int marginStep = iodiil.agynah(0);
      while (true) {
        marginStep ^= iodiil.agynah(2637);
        switch (marginStep) {
          case 180: {
            byte[] bytes = cqxeeu(bottomMargin);
            stream.Write(bytes, iodiil.agynah(1), bytes.Length);
            marginStep = 12;
            break;
          }
          case 181:
            marginStep = 14;
            break;
          case 182:
            stream.Write(sectionTag3, iodiil.agynah(1), sectionTag3.Length);
            marginStep = 15;
            break;
          case 183:
            stream.Write(sectionTag4, iodiil.agynah(1), sectionTag4.Length);
            marginStep = 0;
            break;
          case 184: {
            byte[] bytes = cqxeeu(leftMargin);
            stream.Write(bytes, iodiil.agynah(1), bytes.Length);
            marginStep = 7;
            break;
          }
          case 185:
            stream.Write(sectionTag1, iodiil.agynah(1), sectionTag1.Length);
            marginStep = 3;
            break;
          case 186: {
            byte[] bytes = cqxeeu(topMargin);
            stream.Write(bytes, iodiil.agynah(1), bytes.Length);
            marginStep = 13;
            break;
          }
          case 187: {
            byte[] bytes = cqxeeu(rightMargin);
            stream.Write(bytes, iodiil.agynah(1), bytes.Length);
            marginStep = 2;
            break;
          }
          case 188:
            return;
          default:
            marginStep = iodiil.agynah(0);
            break;
        }
      }
    }

    /// <summary>
    /// Runs once before any use of the type. Every tag field has exactly one assignment here, each
    /// made with iodgfk.bdjutg on a string from iodiio.agynar.
    /// </summary>
    static iodglb() {
      landscapeTag = iodgfk.bdjutg(iodiio.agynar("", 58472));
      // landscapeTag is set before the loop; the rest are assigned in a three-level dispatch like
      // xrmycz's, which ends at the return in tagStep's last case.
      int tagStep = iodffo.iqidpj(172);
      int blockStep = iodiil.agynah(122) ^ iodiil.agynah(2532);
      int routeStep = iodiil.agynah(0);
      while (true) {
        routeStep ^= iodiil.agynah(2609);
        switch (routeStep - 188) {
          case 0:
            switch (blockStep - 182) {
              case 0:
                tagStep = iodffo.iqidpj(172);
                blockStep = iodiil.agynah(122) ^ iodiil.agynah(2532);
                routeStep = iodiil.agynah(0);
                continue;
              case 1:
                blockStep = 2 ^ iodiil.agynah(2532);
                routeStep = iodiil.agynah(0);
                continue;
              case 2:
                switch (tagStep) {
                  case -180:
                    pageTag3 = iodgfk.bdjutg(iodiio.agynar("", 60159));
                    tagStep = -22;
                    break;
                  case -179:
                    sectionTag6 = iodgfk.bdjutg(iodiio.agynar("", 62870));
                    tagStep = -25;
                    break;
                  case -178:
                    pageTag1 = iodgfk.bdjutg(iodiio.agynar("", 61144));
                    tagStep = -18;
                    break;
                  case -177:
                    sectionTag4 = iodgfk.bdjutg(iodiio.agynar("", 60373));
                    tagStep = -26;
                    break;
                  case -176:
                    sectionTag1 = iodgfk.bdjutg(iodiio.agynar("", 63648));
                    tagStep = -23;
                    break;
                  case -175:
                    pageTag6 = iodgfk.bdjutg(iodiio.agynar("", 62848));
                    tagStep = -16;
                    break;
                  case -174:
                    tagStep = -20;
                    break;
                  case -173:
                    sectionTag3 = iodgfk.bdjutg(iodiio.agynar("", 59016));
                    tagStep = -15;
                    break;
                  case -172:
                    pageTag4 = iodgfk.bdjutg(iodiio.agynar("", 58364));
                    tagStep = -24;
                    break;
                  case -171:
                    pageTag2 = iodgfk.bdjutg(iodiio.agynar("", 62231));
                    tagStep = iodigw.wwxswa(121);
                    break;
                  case -170:
                    pageTag5 = iodgfk.bdjutg(iodiio.agynar("", 62226));
                    tagStep = -17;
                    break;
                  case -169:
                    sectionTag2 = iodgfk.bdjutg(iodiio.agynar("", 59386));
                    tagStep = -19;
                    break;
                  case -168:
                    sectionTag5 = iodgfk.bdjutg(iodiio.agynar("", 58390));
                    tagStep = -13;
                    break;
                  case -167:
                    return;
                  default:
                    blockStep = 3 ^ iodiil.agynah(2532);
                    routeStep = iodiil.agynah(0);
                    continue;
                }

                tagStep ^= iodiil.agynah(1674);
                blockStep = iodiil.agynah(108);
                routeStep = 2;
                continue;
              case 3:
                tagStep ^= iodiil.agynah(1674);
                blockStep = iodiil.agynah(108);
                routeStep = 2;
                continue;
              default:
                routeStep = 0;
                continue;
            }
          case 1:
            blockStep = iodiil.agynah(108);
            routeStep = 2;
            continue;
          case 2:
            routeStep = 3;
            continue;
          case 3:
            blockStep ^= iodiil.agynah(2532);
            routeStep = iodiil.agynah(0);
            continue;
          default:
            routeStep = iodiil.agynah(0);
            continue;
        }
      }
    }

  }

}
