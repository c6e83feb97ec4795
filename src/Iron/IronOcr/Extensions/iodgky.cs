/*
 * Document-bound element holding one static byte sequence and adding no behaviour to its base.
 */
namespace IronOcr.Extensions {
    sealed class iodgky:iodgid {
		private static readonly byte[] sectionBytes=iodgfk.bdjutg(iodiio.agynar("",62314));
		public iodgky(iodgkv document):base(document) {
		}
	}

}
