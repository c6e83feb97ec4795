/*
 * Fetches records through the inherited ybxhbr, then reshapes the first one before storing it.
 * Some field names are replaced or rewritten, two fields are merged into one, and a flag for a
 * 64-bit operating system is added. The record reaches ymmhcu.pfpqti only when the fetch returned
 * more records than the count from tlqbmv.cxgscu(1).
 */
#pragma warning disable CS0169, CS0067, CS0108, CS0219, CS8600
using System;
using System.Collections.Generic;
using IronOcr.Assets;

namespace IronOcr.Assets.Extensions
{
	internal sealed class tlpyvs : tlpyvk
	{
		public tlpyvs(tlpyxr kg)
			: base(kg)
		{
		}

		public override void ybxhbq()
		{
			string[] array = new string[tlqbmv.cxgscu(78)];
			array[tlqbmv.cxgscu(1)] = tlpziq.toyflg(tlqbmy.cxgscu("", 61882), tlqbmv.cxgscu(560));
			array[tlqbmv.cxgscu(0)] = tlpziq.toyflg(tlqbmy.cxgscu("", 59843), tlqbmv.cxgscu(593));
			array[tlqbmv.cxgscu(20)] = tlpziq.toyflg(tlqbmy.cxgscu("", 62931), tlqbmv.cxgscu(594));
			array[tlqbmv.cxgscu(5)] = tlpziq.toyflg(tlqbmy.cxgscu("", 62477), tlqbmv.cxgscu(595));
			array[tlqbmv.cxgscu(18)] = tlpziq.toyflg(tlqbmy.cxgscu("", 60333), tlqbmv.cxgscu(596));
			array[tlqbmv.cxgscu(32)] = tlpziq.toyflg(tlqbmy.cxgscu("", 62991), tlqbmv.cxgscu(332));
			array[tlqbmv.cxgscu(17)] = tlpziq.toyflg(tlqbmy.cxgscu("", 61063), tlqbmv.cxgscu(597));
			array[tlqbmv.cxgscu(31)] = tlpziq.toyflg(tlqbmy.cxgscu("", 58362), tlqbmv.cxgscu(598));
			array[tlqbmv.cxgscu(77)] = tlpziq.toyflg(tlqbmy.cxgscu("", 60098), tlqbmv.cxgscu(599));
			string[] array2 = array;

			List<tlpyxr> records = ybxhbr(array2, tlpziq.toyflg(tlqbmy.cxgscu("", 59993), tlqbmv.cxgscu(600)));
			// If too few records come back, the method ends without storing anything.
			if (records.Count <= tlqbmv.cxgscu(1))
			{
				return;
			}
			tlpyxr record = records[tlqbmv.cxgscu(1)];
			tlpyxp mainField = null;
			tlpyxp extraField = null;
			// The branches are exclusive, so a field renamed here is never also taken as the main
			// or extra field. If several fields match one of those two names, the last one wins.
			// Every name must be non-null once the first comparison fails, because StartsWith is
			// called on it.
			foreach (tlpyxp field in record.bskwph)
			{
				if (field.nxipdc == tlpziq.toyflg(tlqbmy.cxgscu("", 57545), tlqbmv.cxgscu(601)))
				{
					field.nxipdc = tlpziq.toyflg(tlqbmy.cxgscu("", 59813), tlqbmv.cxgscu(602));
				}
				else if (field.nxipdc.StartsWith(tlpziq.toyflg(tlqbmy.cxgscu("", 59549), tlqbmv.cxgscu(603))))
				{
					// Names with the matched prefix lose their leading characters, as many as
					// cxgscu(20) returns, and the rest is rewritten by tlpyxw.qjq.
					field.nxipdc = tlpyxw.qjq(field.nxipdc.Substring(tlqbmv.cxgscu(20)));
				}
				else if (field.nxipdc == tlpziq.toyflg(tlqbmy.cxgscu("", 57577), tlqbmv.cxgscu(604)))
				{
					mainField = field;
				}
				else if (field.nxipdc == tlpziq.toyflg(tlqbmy.cxgscu("", 61719), tlqbmv.cxgscu(605)))
				{
					extraField = field;
				}
			}

			if (mainField != null)
			{
				// The main field's name becomes a resolved string, followed by a separator and the
				// extra field's name when that field exists.
				mainField.nxipdc = tlpziq.toyflg(tlqbmy.cxgscu("", 57998), tlqbmv.cxgscu(606));
				string text = Convert.ToString(mainField.nxipdc);
				if (extraField != null)
				{
					text = string.Concat(text, tlpziq.toyflg(tlqbmy.cxgscu("", 61567), tlqbmv.cxgscu(607)), Convert.ToString(extraField.nxipdc));
				}
				mainField.nxipdc = text;
			}
			if (extraField != null)
			{
				// Removal happens after the loop so the collection is not changed while it is
				// enumerated. The extra field is dropped even when no main field was found.
				record.bskwph.Remove(extraField);
			}

			record.pfpqtj(tlpziq.toyflg(tlqbmy.cxgscu("", 61523), tlqbmv.cxgscu(608)), Environment.Is64BitOperatingSystem);
			ymmhcu.pfpqti(tlpziq.toyflg(tlqbmy.cxgscu("", 59870), tlqbmv.cxgscu(609)), record);
		}
	}
}
