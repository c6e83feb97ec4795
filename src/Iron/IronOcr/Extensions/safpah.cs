/*
 * Supplies a string property, built by safpnv.lufphu from two looked-up values, and a static
 * mapping from selected integer codes to negative results.
 */
namespace IronOcr.Extensions {
	internal sealed class safpah : safoxg {
		public override string tcfffx {
			get {
				return safpnv.lufphu(
					safrrf.hkaley("", 57477),
					safrrc.hkaley(505)
				);
			}
		}

		public safpah() {
		}

		/// <summary>
		/// Only the ten listed codes get their own result, for example 72 gives -119; any other
		/// input, such as 65, falls to the default -1.
		/// </summary>
		internal static int nybigw(int value) {
			switch (value) {
			case 64:
				return -7;
			case 66:
				return -117;
			case 68:
				return -15;
			case 70:
				return -12;
			case 72:
				return -119;
			case 73:
				return -13;
			case 74:
				return -118;
			case 75:
				return -2;
			case 82:
				return -27;
			case 83:
				return -9;
			default:
				return -1;
			}
		}
	}
}
