/*
 * Settings for one document: writer selection, encoding and line-break flags, image flags,
 * read-only and editing restrictions, and a protection hash with a level. Password methods hash
 * the given text with iodglc.axylfz and compare it with the stored hash; a null hash means no
 * protection. The owner reference forwards paragraph styles to the document header.
 */
namespace IronOcr.Extensions {

    sealed partial class iodgkx {
		private bool rowDefinitionAfter;
		private bool alwaysUseUnicode;
		private int cacheStyle;
		private readonly iodgkv document;
		private bool softLineBreaks;
		private bool imageScaling;
		private bool debugLineBreaks;
		private bool readOnlyRecommended;
		private string protectionHash;
		private int protectionLevel;
		private bool imageConformance;
		private bool restrictEditing;
		/// <summary>
		/// Defaults: unicode, soft line breaks, image scaling and read-only recommendation on;
		/// cacheStyle agynah(11) is the value iodgkv.ritapy maps to a writer.
		/// </summary>
		public iodgkx(iodgkv owner) {
			alwaysUseUnicode=true;
			cacheStyle=iodiil.agynah(11);
			softLineBreaks=true;
			imageScaling=true;
			readOnlyRecommended=true;
			document=owner;
		}

		public int amcuwx() {
			return cacheStyle;
		}

		public byte[] amcuwy() {
			return iodgfk.bdjutg(protectionHash);
		}


		public int amcuwz() {
			return amcuww();
		}

		public byte[] amcuxa() {
			return iodgfk.bdjutg(amcuww().ToString());
		}

		public int amcuxb() {
			return protectionLevel;
		}

		public bool amcuxc() {
			return imageConformance;
		}

		public bool amcuxd() {
			return rowDefinitionAfter;
		}

		public bool amcuxe() {
			return alwaysUseUnicode;
		}

		/// <summary>
		/// Protection counts as on whenever a hash is stored.
		/// </summary>
		public bool amcuxf() {
			return !(protectionHash==null);
		}

		public bool amcuxg() {
			return softLineBreaks;
		}

		public bool amcuxh() {
			return imageScaling;
		}

		public bool amcuxi() {
			return debugLineBreaks;
		}

		public bool amcuxj() {
			return readOnlyRecommended;
		}

		public bool amcuxk() {
			return restrictEditing;
		}

		public void amcuxl(iodgiy style) {
			document.ritapt().rbpwau(style);
		}

		public void amcuxm(bool value) {
			rowDefinitionAfter=value;
		}

		public void amcuxn(bool value) {
			alwaysUseUnicode=value;
		}

		public void amcuxp(bool value) {
			softLineBreaks=value;
		}

		public void amcuxq(bool value) {
			imageScaling=value;
		}

		/// <summary>
		/// Replaces the hash only if the old password hashes to the stored value; when no hash is
		/// stored it returns false.
		/// </summary>
		public bool amcuxr(string oldPassword,string newPassword) {
			if (protectionHash!=null &&protectionHash.Equals(iodglc.axylfz(oldPassword))) {
				protectionHash=iodglc.axylfz(newPassword);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Sets both the read-only recommendation and the editing restriction.
		/// </summary>
		public void amcuxs() {
			amcuxx(true);
			amcuyc(true);
		}

		public void amcuxt() {
			amcuyc(true);
		}

		public void amcuxu() {
			amcuyc(false);
		}

		public void amcuxv() {
			amcuxx(false);
		}

		public void amcuxw(bool value) {
			debugLineBreaks=value;
		}

		public void amcuxx(bool value) {
			readOnlyRecommended=value;
		}
		/// <summary>
		/// Accepts null, which clears protection, or a string of exactly agynah(9) characters;
		/// other lengths are ignored without error.
		/// </summary>
		public void amcuxy(string hash) {
			if (hash!=null && hash.Length!=iodiil.agynah(9)) {
				return;
			}
			protectionHash=hash;
		}


		/// <summary>
		/// When protected, the password must match and the level must be valid. When unprotected,
		/// level 0 fails because amcuya rejects it while no hash is stored, so amcuxz(0, p) returns
		/// false and stores nothing.
		/// </summary>
		public bool amcuxz(int level,string password) {
			if (protectionHash!=null) {
				if (!protectionHash.Equals(iodglc.axylfz(password))) {
					return false;
				}
				if (!amcuya(level))
				{return false;}
				protectionHash=iodglc.axylfz(password);
				return true;
			}
			if (!amcuya(level))
			{return false;}
			protectionHash=iodglc.axylfz(password);
			return true;
		}

		/// <summary>
		/// Accepts 1, 2, 4 or 8 at any time and 0 only while a hash exists; other values return
		/// false and leave the level unchanged.
		/// </summary>
		public bool amcuya(int level) {
			switch (level) {
				case 0:
					if (protectionHash==null)
					{return false;}
					protectionLevel=level;
					return true;
				case 1:
				case 2:
				case 4:
				case 8:
					protectionLevel=level;
					return true;
			}
			return false;
		}

		public void amcuyb(bool value) {
			imageConformance=value;
		}

		public void amcuyc(bool value) {
			restrictEditing=value;
		}


		/// <summary>
		/// A matching password removes the hash and resets the level to 0.
		/// </summary>
		public bool amcuyd(string password) {
			if (protectionHash!=null && protectionHash.Equals(iodglc.axylfz(password))) {
				protectionHash=null;
				protectionLevel=0;
				return true;
			}
			return false;
		}
	}

}
