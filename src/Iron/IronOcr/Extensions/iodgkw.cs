/*
 * Header part of a document: it holds the font, color, stylesheet, list and paragraph-style
 * tables, page settings and the header and footer content. The add and lookup methods forward to
 * those tables and return their results. rbpwax wraps the header and footer content into groups,
 * writes the marker bytes they need, then the groups and the page settings.
 */
namespace IronOcr.Extensions {
    sealed class iodgkw:iodgid {
        private static readonly byte[] secondMarkerBytes=iodgfk.bdjutg(iodiio.agynar("",62735));
		private static readonly byte[] firstMarkerBytes=iodgfk.bdjutg(iodiio.agynar("",59289));
        private iodgku infoGroup;
		private iodgiv fontList;

		private iodgix colorList;
		private iodgfs footerContent;
		private iodgky protectionSection;
		private iodgfs headerContent;
		private iodgla stylesheetList;
		private iodgkg listTable;
		private iodglb pageSettings;
		private iodgld codePage;
		private iodgiz paragraphStyles;
		protected internal iodgkw(iodgkv document):base(document) {
		}
		/// <summary>
		/// Wraps content in an iodgkj group of the given type, choosing the constructor by runtime
		/// type; iodgkj is tested before iodgki, and null yields an empty group.
		/// </summary>
		private  iodgkj rbpwak(iodgfs content,int type) {
			if (content==null) {
				return new iodgkj(irxjpl,type);
			}
			if (content is iodgkj) { 
				return new iodgkj(irxjpl,(iodgkj) content,type);
			}
			if (content is iodgki) {
				return new iodgkj(irxjpl,(iodgki) content,type);

			}
			return new iodgkj(irxjpl,content,type);
		}

		public void rbpwam(iodgkz style) {
			stylesheetList.ldxlbt(style);
		}

		public void rbpwan(iodgkd list) {
			listTable.xrmycw(list);
		}

		public int rbpwao(iodgiu font) {
			return fontList.ldboht(font);
		}

		public int rbpwap(iodgiw color) {
			return colorList.srgshw(color);
		}

		public int rbpwaq(iodgkd list) {
			return listTable.xrmycx(list);
		}

		public iodgkg rbpwar() {
			return listTable;
		}

		public iodglb rbpwas() {
			return pageSettings;
		}

		public iodgiy rbpwat(string styleName) {
			return paragraphStyles.kjiyyx(styleName);
		}

		public void rbpwau(iodgiy style) {
			paragraphStyles.kjiyyy(style);
		}

		/// <summary>
		/// Stored by reference and only wrapped when rbpwax runs; null gives an empty group.
		/// </summary>
		public void rbpwav(iodgfs footer) {
			footerContent=footer;
		}

		public void rbpwaw(iodgfs header) {
			headerContent=header;
		}

		/// <summary>
		/// The header group uses type 1 and the footer group type agynah(11).
		/// </summary>
		public void rbpwax(System.IO.Stream stream) {
			try {
				iodgkj headerGroup=rbpwak(headerContent,1);
				iodgkj footerGroup=rbpwak(footerContent,iodiil.agynah(11));
				// Each marker is written once if either group needs it, then both groups are told
				// via afhovf or afhove.
				if (headerGroup.afhovd()||footerGroup.afhovd()) {
					stream.Write(firstMarkerBytes,0,firstMarkerBytes.Length);
					headerGroup.afhovf();
					footerGroup.afhovf();
				}if (headerGroup.afhovc()||footerGroup.afhovc()) {
					stream.Write(secondMarkerBytes,0,secondMarkerBytes.Length);
					headerGroup.afhove();
					footerGroup.afhove();
				}footerGroup.xrmycy(stream);
				headerGroup.xrmycy(stream);
				pageSettings.fvdawv(stream);
			} catch (System.IO.IOException){}
			
		}

	}

}
