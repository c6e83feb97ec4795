/*
 * Forwards the tlqaez.yuqare call to target.yhwwlr and does nothing when target is null.
 */
namespace IronOcr.Assets.Extensions
{
  sealed class tlqadu : tlqajx, tlqaez
  {
    void tlqaez.yuqare(tlqaar target)
    {
      if (target is null)
      {
        return;
      }

      target.yhwwlr();
    }
  }
}
