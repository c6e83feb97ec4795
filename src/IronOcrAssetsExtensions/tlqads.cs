/*
 * Forwards the tlqaez.yuqare call to target.yhwwlp and does nothing when target is null.
 */
namespace IronOcr.Assets.Extensions
{
  sealed class tlqads : tlqajx, tlqaez
  {
    void tlqaez.yuqare(tlqaar target)
    {
      if (target is null)
      {
        return;
      }

      target.yhwwlp();
    }
  }
}
