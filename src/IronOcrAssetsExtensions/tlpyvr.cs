/*
 * Collects one list of records by passing a fixed set of resolved names and one more resolved
 * string to the inherited ybxhbr. The list is then stored through ymmhcu.pfpqti under its own key.
 */
#pragma warning disable CS0169, CS0067, CS0108, CS0219, CS8600
using IronOcr.Assets;

namespace IronOcr.Assets.Extensions
{
	internal sealed class tlpyvr : tlpyvk
	{
		public tlpyvr(tlpyxr kf)
			: base(kf)
		{
		}

		public override void ybxhbq()
		{
			// Both the array length and each slot index come from tlqbmv.cxgscu, so every index
			// filled below must fall inside the length it returns.
			string[] array = new string[tlqbmv.cxgscu(31)];
			array[tlqbmv.cxgscu(1)] = tlpziq.toyflg(tlqbmy.cxgscu("", 61386), tlqbmv.cxgscu(584));
			array[tlqbmv.cxgscu(0)] = tlpziq.toyflg(tlqbmy.cxgscu("", 62534), tlqbmv.cxgscu(585));
			array[tlqbmv.cxgscu(20)] = tlpziq.toyflg(tlqbmy.cxgscu("", 58543), tlqbmv.cxgscu(586));
			array[tlqbmv.cxgscu(5)] = tlpziq.toyflg(tlqbmy.cxgscu("", 58849), tlqbmv.cxgscu(587));
			array[tlqbmv.cxgscu(18)] = tlpziq.toyflg(tlqbmy.cxgscu("", 62725), tlqbmv.cxgscu(588));
			array[tlqbmv.cxgscu(32)] = tlpziq.toyflg(tlqbmy.cxgscu("", 57567), tlqbmv.cxgscu(589));
			array[tlqbmv.cxgscu(17)] = tlpziq.toyflg(tlqbmy.cxgscu("", 61121), tlqbmv.cxgscu(590));
			string[] array2 = array;
			ymmhcu.pfpqti(tlpziq.toyflg(tlqbmy.cxgscu("", 59243), tlqbmv.cxgscu(591)), ybxhbr(array2, tlpziq.toyflg(tlqbmy.cxgscu("", 58880), tlqbmv.cxgscu(592))));
		}
	}
}
