/*
 * Forwards the tlqaez.yuqare call to target.yhwwln and does nothing when target is null.
 */
namespace IronOcr.Assets.Extensions
{
  sealed class tlqadq : tlqajx, tlqaez
  {
    void tlqaez.yuqare(tlqaar target)
    {
      if (target is null)
      {
        return;
      }

      target.yhwwln();
    }
  }
}
