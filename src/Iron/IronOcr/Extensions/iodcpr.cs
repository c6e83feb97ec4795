/*
 * Holds a license key with an optional owner type and instance, a creation time, three optional
 * dates, two texts, two settings and several collections. Every constructor ends in Initialize,
 * which stores the key and owner and creates all collections empty. Two flags ask the entry
 * collection about specific values. Release drops the key and owner references and is reached from
 * the finalizer or from dmevpj.
 */
namespace IronOcr.Extensions
{
	internal sealed class iodcpr : iodcrr
	{
		public string LicenseKey {
			get { return licenseKey; }
		}
		
		public System.DateTime dkurvt {get { return createdUtc; }}
		
		/// <summary>
		/// Each flag is true only when entries.bxylup returns a non-null result for its computed
		/// argument; the two flags differ only in that argument.
		/// </summary>
		public bool dkurvu {
			get {
				return entries.bxylup(ioddbf.ucsqxp(iodiio.agynar("",60950),iodiil.agynah(1022))) != null;
			}
		}
		
		public bool dkurvv { 
			get {
				return entries.bxylup(ioddbf.ucsqxp(iodiio.agynar("",61724),iodiil.agynah(1023))) != null;
			}
		}
		
		private string firstText;
		public string niuwrl {
			get { return firstText; }
			set { firstText = value; }
		}
		
		private string licenseKey;
		
		private System.Type ownerType;
		
		private object owner;
		
		/// <summary>
		/// The field initializer runs before any constructor body, so dkurvt reports the UTC time
		/// this object was built.
		/// </summary>
		private System.DateTime createdUtc = System.DateTime.UtcNow;
		
		private System.Nullable<System.DateTime> firstDate;
		public System.Nullable<System.DateTime> niuwrn {
			get { return firstDate; }
			set { firstDate = value; }
		}
		
		private System.Nullable<System.DateTime> secondDate;
		public System.Nullable<System.DateTime> niuwro {
			get { return secondDate; }
			set { secondDate = value; }
		}
		
		private System.Nullable<System.DateTime> thirdDate;
		public System.Nullable<System.DateTime> niuwrp {
			get { return thirdDate; }
			set { thirdDate = value; }
		}
		
		private string secondText;
		public string niuwrm {
			get { return secondText; }
			set { secondText = value; }
		}
		
		private iodcrt firstSetting;
		public iodcrt niuwrq {
			get { return firstSetting; }
			set { firstSetting = value; }
		}
		
		private iodcrx secondSetting;
		public iodcrx niuwrr {
			get { return secondSetting; }
			set { secondSetting = value; }
		}
		
		private System.Collections.Generic.List<string> secondNames;
		
		private System.Collections.Generic.List<string> firstNames;
		/// <summary>
		/// These return the live lists rather than copies, so adding through them changes this
		/// object's own state.
		/// </summary>
		public System.Collections.Generic.ICollection<string> niuwrs {get { return firstNames; }}
		public System.Collections.Generic.ICollection<string> niuwrt {get { return secondNames; }}
		
		private System.Collections.Generic.ICollection<iodcrl> firstItems;
		
		private System.Collections.Generic.ICollection<iodcrm> secondItems;
		
		public System.Collections.Generic.ICollection<iodcrl> niuwru {get { return firstItems; }}
		public System.Collections.Generic.ICollection<iodcrm> niuwrv {get { return secondItems; }}
		
		private iodcsd entries;
		public System.Collections.Generic.ICollection<iodcpg> niuwrw {get { return entries; }}
		
		public iodcpr() : this(string.Empty, null, null) {}
		internal iodcpr(string key) : this(key, null, null) {}
		
		/// <summary>
		/// Every other constructor lands here; a null key throws before Initialize runs, while the
		/// parameterless one passes string.Empty, which is accepted.
		/// </summary>
		internal iodcpr(string key, System.Type type, object instance) {
			if (key == null) {
				throw new System.ArgumentNullException(ioddbf.ucsqxp(iodiio.agynar("",58173),iodiil.agynah(1024)));
			}
			Initialize(key, type, instance);
		}
		
		public static int peperb = iodiil.agynah(0);
		
		/// <summary>
		/// The finalizer and dmevpj share Release; dmevpj then suppresses finalization so the
		/// collector does not run Release a second time.
		/// </summary>
		~iodcpr() {
			Release(iodiil.agynah(1) != 0);
		}
		
		public void dmevpj() {
			Release(iodiil.agynah(0) != 0);
			System.GC.SuppressFinalize(this);
		}
		
		/// <summary>
		/// The disposing flag is never read; only the key and owner references are cleared, and the
		/// collections stay in place.
		/// </summary>
		private void Release(bool disposing) {
			licenseKey = null;
			ownerType = null;
			owner = null;
		}
		
		/// <summary>
		/// Creating every collection here keeps the collection properties non-null from
		/// construction on.
		/// </summary>
		private void Initialize(string key, System.Type type, object instance) {
			licenseKey = key;
			secondNames = new System.Collections.Generic.List<string>();
			firstNames = new System.Collections.Generic.List<string>();
			firstItems = new System.Collections.Generic.List<iodcrl>();
			secondItems = new System.Collections.Generic.List<iodcrm>();
			entries = new iodcsd();
			ownerType = type;
			owner = instance;
		}
	}
}
