/*
 * Follows the same flow as the other collectors: ten resolved names fill a string array, the
 * inherited ybxhbr turns them plus one more resolved string into a list of records, and
 * ymmhcu.pfpqti stores that list under a key from tlpziq.toyflg.
 */
#pragma warning disable CS0169, CS0067, CS0108, CS0219, CS8600
using IronOcr.Assets;

namespace IronOcr.Assets.Extensions
{
    internal sealed class tlpyvt : tlpyvk
	{
		public tlpyvt(tlpyxr kh)
			: base(kh)
		{
		}

		public override void ybxhbq()
		{
			// The length and every index come from tlqbmv.cxgscu, so adding a name means keeping
			// its index below the returned length.
			string[] array = new string[tlqbmv.cxgscu(85)];
			array[tlqbmv.cxgscu(1)] = tlpziq.toyflg(tlqbmy.cxgscu("", 61781), tlqbmv.cxgscu(610));
			array[tlqbmv.cxgscu(0)] = tlpziq.toyflg(tlqbmy.cxgscu("", 59774), tlqbmv.cxgscu(611));
			array[tlqbmv.cxgscu(20)] = tlpziq.toyflg(tlqbmy.cxgscu("", 60749), tlqbmv.cxgscu(392));
			array[tlqbmv.cxgscu(5)] = tlpziq.toyflg(tlqbmy.cxgscu("", 59518), tlqbmv.cxgscu(612));
			array[tlqbmv.cxgscu(18)] = tlpziq.toyflg(tlqbmy.cxgscu("", 63683), tlqbmv.cxgscu(613));
			array[tlqbmv.cxgscu(32)] = tlpziq.toyflg(tlqbmy.cxgscu("", 61175), tlqbmv.cxgscu(614));
			array[tlqbmv.cxgscu(17)] = tlpziq.toyflg(tlqbmy.cxgscu("", 60042), tlqbmv.cxgscu(615));
			array[tlqbmv.cxgscu(31)] = tlpziq.toyflg(tlqbmy.cxgscu("", 57866), tlqbmv.cxgscu(616));
			array[tlqbmv.cxgscu(77)] = tlpziq.toyflg(tlqbmy.cxgscu("", 57668), tlqbmv.cxgscu(617));
			array[tlqbmv.cxgscu(78)] = tlpziq.toyflg(tlqbmy.cxgscu("", 61323), tlqbmv.cxgscu(618));
			string[] array2 = array;
			// Unlike tlpyvs, this stores the result without checking how many records it holds.
			ymmhcu.pfpqti(tlpziq.toyflg(tlqbmy.cxgscu("", 61516), tlqbmv.cxgscu(619)), ybxhbr(array2, tlpziq.toyflg(tlqbmy.cxgscu("", 58509), tlqbmv.cxgscu(620))));
		}
	}
}
