/*
 * Forwards tlqaez.yuqare to target.yhwwlo, skipping a null target, and dhrrim maps a fixed set of
 * integer codes to constant integers.
 */
namespace IronOcr.Assets.Extensions
{
  sealed class tlqadr : tlqajx, tlqaez
  {
    void tlqaez.yuqare(tlqaar target)
    {
      if (target is null)
      {
        return;
      }

      target.yhwwlo();
    }

    /// <summary>
    /// Each listed case returns its own constant, built from unchecked integer arithmetic and
    /// shifts; any value not listed gets one shared default result.
    /// </summary>
    internal static int dhrrim(int value)
    {
      switch (value)
      {
        case 40:
        {
          return (unchecked(3178927 + 675008816 - 678187783)) >> 0b_10;
        }
        case 45:
        {
          return (unchecked(-(-473257644 - -473257772))) >> 0b0000_0000_0000_0011;
        }
        case 50:
        {
          return (unchecked(~(-792107690 ^ 181040326) + -637333114));
        }
        // Only 65 leaves the switch through break, so its result comes from the return after the
        // switch.
        case 65:
        {
          break;
        }
        case 53:
        {
          return unchecked(-(595958973)) ^ 595958944;
        }
        case 51:
        {
          return unchecked(~-335652793 + -335652812);
        }
        case 52:
        {
          return unchecked(-(429194339) + 429194321);
        }
        case 42:
        {
          return ~unchecked(-(958656705 - 301126419) - -657530306);
        }
        case 49:
        {
          return unchecked(-((2111228264 >> 3) + -526078577 - -262175058));
        }
        case 55:
        {
          return (unchecked(-~-480631686 + 480631666));
        }
        case 47:
        {
          return unchecked(-~-(-(247075352) - -247075377));
        }
        case 48:
        {
          return unchecked(-~(483718219 - 483718266));
        }
        case 57:
        {
          return unchecked(~-321174418 + -321178449) >> 5;
        }
        // Every unlisted input, including zero and negative values, lands here.
        default:
        {
          return (~(-73521983 << 1) ^ -147043939) >> 5;
        }
      }
      // Only case 65 reaches this line; every other case returns inside the switch.
      return unchecked(-(639604604 + -639604561));
    }
  }
}
