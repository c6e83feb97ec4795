/*
 * Fluent extension methods that fill in a bpesfs object, then create and drive a bpesap object for
 * it. The TA-returning setters check their arguments, change one field or one of the lists whnbey,
 * whnbez, whnbfa, whnbfb or whnbfc on the same instance, and return it, so calls can be chained.
 * Restriction setters share GetOrAdd, which keeps one item per restriction type in whnbfc. oydwtz
 * creates the bpesap by reflection over the runtime type of the bpesfs object. A key is then
 * assigned and xbgnnn or xbgnno is called before the result is returned, and oydwuf and oydwug
 * pass a file stream to it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace IronOcr.Extensions
{
	internal static class bpesbg
	{
		/// <summary>
		/// Clears whnbey before adding its one fixed entry, so anything oydwsq or oydwsr added
		/// earlier is lost if this runs after them.
		/// </summary>
		public static TA oydwsp<TA>(this TA target) where TA : bpesfs
		{
			if (target == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 63022), bpeusp.vskuhm(349)));
			}
			target.whnbey.Clear();
			target.whnbey.Add(bpespg.pyapmn(bpeuss.vskuhw("", 61890), bpeusp.vskuhm(350)));
			return target;
		}

		/// <summary>
		/// Adds the assembly's FullName to whnbey and, when a product attribute exists, replaces
		/// whnbex with a product built from the assembly's attributes.
		/// </summary>
		public static TA oydwsq<TA>(this TA target, Assembly assembly) where TA : bpesfs
		{
			if (target == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 58762), bpeusp.vskuhm(351)));
			}
			if (assembly == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 60545), bpeusp.vskuhm(352)));
			}
			target.whnbey.Add(assembly.FullName);
			AssemblyProductAttribute[] products = (AssemblyProductAttribute[])assembly.GetCustomAttributes(typeof(AssemblyProductAttribute), bpeusp.vskuhm(2) != 0);
			// With no product attribute, whnbex keeps its earlier value, but FullName has already
			// been added to whnbey.
			if (products == null || products.Length == 0)
			{
				return target;
			}
			// A fresh bpesfy is built rather than reusing whnbex, so values set earlier by oydwsz,
			// including tlsehb and tlseha, are dropped.
			bpesfy product = new bpesfy();
			product.Name = products[bpeusp.vskuhm(2)].Product;
			AssemblyFileVersionAttribute[] fileVersions = (AssemblyFileVersionAttribute[])assembly.GetCustomAttributes(typeof(AssemblyFileVersionAttribute), bpeusp.vskuhm(2) != 0);
			// A missing file version or description attribute leaves that property at whatever the
			// bpesfy constructor gives it.
			if (fileVersions != null && fileVersions.Length != 0)
			{
				product.tlsegz = fileVersions[bpeusp.vskuhm(2)].Version;
			}
			AssemblyDescriptionAttribute[] descriptions = (AssemblyDescriptionAttribute[])assembly.GetCustomAttributes(typeof(AssemblyDescriptionAttribute), bpeusp.vskuhm(2) != 0);
			if (descriptions != null && descriptions.Length != 0)
			{
				product.tlsehc = descriptions[bpeusp.vskuhm(2)].Description;
			}
			target.whnbex = product;
			return target;
		}

		public static TA oydwsr<TA>(this TA target, string value) where TA : bpesfs
		{
			if (target == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 58744), bpeusp.vskuhm(353)));
			}
			// value is not null-checked here, so null input is left to bpesgb.wnnvmt.
			bpesgb parsed = bpesgb.wnnvmt(value);
			// Only ovlvxf from the parsed result is kept, and it is added even if the same value
			// is already in whnbey, unlike the duplicate check in oydwtb.
			target.whnbey.Add(parsed.ovlvxf);
			return target;
		}

		public static TA oydwss<TA>(this TA target, string value) where TA : bpesfs
		{
			if (target == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 57628), bpeusp.vskuhm(354)));
			}
			if (value == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 58629), bpeusp.vskuhm(355)));
			}
			// Overwrites whatever whnber held, including a value generated by oydwst.
			target.whnber = value;
			return target;
		}

		public static TA oydwst<TA>(this TA target, string prefix = "") where TA : bpesfs
		{
			if (target == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 63309), bpeusp.vskuhm(319)));
			}
			if (prefix == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 59539), bpeusp.vskuhm(356)));
			}
			// The length passed to bpesal.Create is the prefix length plus a fixed extra amount,
			// so a longer prefix yields a longer requested length; with the default empty prefix
			// only the fixed amount is requested.
			target.whnber = bpesal.Create(prefix, prefix.Length + bpeusp.vskuhm(6));
			return target;
		}

		public static TA oydwsu<TA>(this TA target, string value) where TA : bpesfs
		{
			if (target == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 58332), bpeusp.vskuhm(357)));
			}
			if (value == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 61913), bpeusp.vskuhm(358)));
			}
			target.whnbes = value;
			return target;
		}

		public static TA oydwsv<TA>(this TA target, DateTime? date) where TA : bpesfs
		{
			if (target == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 63440), bpeusp.vskuhm(359)));
			}
			// A null date clears whnbet instead of leaving it unchanged. The same holds for the
			// two setters below, unlike the nullable count setters further down, which ignore
			// null.
			target.whnbet = date;
			return target;
		}

		public static TA oydwsw<TA>(this TA target, DateTime? date) where TA : bpesfs
		{
			if (target == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 59533), bpeusp.vskuhm(360)));
			}
			target.whnbeu = date;
			return target;
		}

		public static TA oydwsx<TA>(this TA target, DateTime? date) where TA : bpesfs
		{
			if (target == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 59612), bpeusp.vskuhm(361)));
			}
			target.whnbev = date;
			return target;
		}

		public static TA oydwsy<TA>(this TA target, string name, string second = null, string third = null, string fourth = null, byte[] data = null) where TA : bpesfs
		{
			if (target == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 62530), bpeusp.vskuhm(362)));
			}
			if (name == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 59499), bpeusp.vskuhm(363)));
			}
			// An existing whnbew object is reused, so only the five properties set below change.
			// Omitted optional arguments write null over earlier values.
			bpesfu customer = target.whnbew;
			if (customer == null)
			{
				customer = new bpesfu();
				target.whnbew = customer;
			}
			customer.Name = name;
			customer.ptjyon = second;
			customer.ptjyol = third;
			customer.ptjyom = fourth;
			customer.ptjyoo = data;
			return target;
		}

		public static TA oydwsz<TA>(this TA target, string name, string version = null, string description = null, string third = null, string fourth = null) where TA : bpesfs
		{
			if (target == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 61429), bpeusp.vskuhm(364)));
			}
			if (name == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 62970), bpeusp.vskuhm(365)));
			}
			// As with the customer setter, an existing whnbex is reused and every optional
			// argument left out overwrites its property with null.
			bpesfy product = target.whnbex;
			if (product == null)
			{
				product = new bpesfy();
				target.whnbex = product;
			}
			product.Name = name;
			product.tlsegz = version;
			product.tlsehc = description;
			product.tlsehb = third;
			product.tlseha = fourth;
			return target;
		}

		public static TA oydwta<TA>(this TA target) where TA : bpesfs
		{
			if (target == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 59017), bpeusp.vskuhm(366)));
			}
			// Resets whnbez to one fixed entry, dropping any features added earlier by oydwtb.
			target.whnbez.Clear();
			target.whnbez.Add(bpespg.pyapmn(bpeuss.vskuhw("", 60300), bpeusp.vskuhm(367)));
			return target;
		}

		public static TA oydwtb<TA>(this TA target, params string[] features) where TA : bpesfs
		{
			if (target == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 58743), bpeusp.vskuhm(368)));
			}
			if (features == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 62792), bpeusp.vskuhm(369)));
			}
			// Removes one fixed entry before adding features. Remove does nothing if that entry is
			// absent, so calling this on a fresh list is harmless.
			target.whnbez.Remove(bpespg.pyapmn(bpeuss.vskuhw("", 60316), bpeusp.vskuhm(370)));
			for (int index = bpeusp.vskuhm(2); index < features.Length; index += bpeusp.vskuhm(0))
			{
				string feature = features[index];
				// Contains keeps whnbez free of repeats, both with values already present and with
				// repeats inside features itself. For example, features "a", "b", "a" add only "a"
				// and "b".
				if (!target.whnbez.Contains(feature))
				{
					target.whnbez.Add(feature);
				}
			}
			return target;
		}

		public static TA oydwtc<TA>(this TA target, string name, string value) where TA : bpesfs
		{
			if (target == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 58095), bpeusp.vskuhm(371)));
			}
			if (name == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 58207), bpeusp.vskuhm(372)));
			}
			// Names are compared with string equality, which is ordinal and case-sensitive, so
			// "Key" and "key" count as different attributes. value itself may be null.
			bpesfn attribute = target.whnbfb.FirstOrDefault(existing => existing.Name == name);
			if (attribute != null)
			{
				throw new InvalidOperationException(bpespg.pyapmn(bpeuss.vskuhw("", 63144), bpeusp.vskuhm(373)));
			}
			attribute = new bpesfn(name, value);
			target.whnbfb.Add(attribute);
			return target;
		}

		public static TA oydwtd<TA>(this TA target, IDictionary<string, string> values) where TA : bpesfs
		{
			if (target == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 60345), bpeusp.vskuhm(374)));
			}
			if (values == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 60294), bpeusp.vskuhm(375)));
			}
			// A duplicate throws partway through the loop, and pairs enumerated before it stay
			// added, so whnbfb can be left partly updated.
			foreach (KeyValuePair<string, string> pair in values)
			{
				KeyValuePair<string, string> current = pair;
				if (target.whnbfb.FirstOrDefault(existing => existing.Name == current.Key) != null)
				{
					throw new InvalidOperationException(bpespg.pyapmn(bpeuss.vskuhw("", 58864), bpeusp.vskuhm(376)));
				}
				target.whnbfb.Add(new bpesfn(current.Key, current.Value));
			}
			return target;
		}

		public static TA oydwte<TA>(this TA target, params bpesfn[] attributes) where TA : bpesfs
		{
			if (target == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 62418), bpeusp.vskuhm(377)));
			}
			if (attributes == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 57797), bpeusp.vskuhm(378)));
			}
			for (int index = bpeusp.vskuhm(2); index < attributes.Length; index += bpeusp.vskuhm(0))
			{
				bpesfn attribute = attributes[index];
				// Each attribute is added before the next is checked, so two attributes with the
				// same Name in one call also throw on the second. The ones before it remain in
				// whnbfb.
				if (target.whnbfb.FirstOrDefault(existing => existing.Name == attribute.Name) != null)
				{
					throw new InvalidOperationException(bpespg.pyapmn(bpeuss.vskuhw("", 63732), bpeusp.vskuhm(379)));
				}
				target.whnbfb.Add(attribute);
			}
			return target;
		}

		public static TA oydwtf<TA>(this TA target, string name, string value, byte[] data, DateTime? date = default, byte[] extra = null) where TA : bpesfs
		{
			if (target == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 58645), bpeusp.vskuhm(284)));
			}
			if (name == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 60235), bpeusp.vskuhm(380)));
			}
			// Entry names must be unique within whnbfa, with the same case-sensitive comparison
			// used for attributes.
			bpesfm entry = target.whnbfa.FirstOrDefault(existing => existing.Name == name);
			if (entry != null)
			{
				throw new InvalidOperationException(bpespg.pyapmn(bpeuss.vskuhw("", 58724), bpeusp.vskuhm(381)));
			}
			entry = new bpesfm(name);
			entry.waruak = value;
			// The entry is added before its remaining properties are set. Because the list holds
			// the same object, those later assignments still show up through whnbfa.
			target.whnbfa.Add(entry);
			entry.warual = data;
			entry.xcwdmr = date;
			entry.waruam = extra;
			// Each entry created here gets its own xcwdmq from bpesal.Create, built the same way
			// GetOrAdd builds one for new restrictions.
			entry.xcwdmq = bpesal.Create(bpespg.pyapmn(bpeuss.vskuhw("", 61139), bpeusp.vskuhm(382)), bpeusp.vskuhm(6));
			return target;
		}

		public static TA oydwtg<TA>(this TA target, bpesfm entry) where TA : bpesfs
		{
			if (target == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 60109), bpeusp.vskuhm(383)));
			}
			if (entry == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 59505), bpeusp.vskuhm(384)));
			}
			// A caller-built entry is added as is, with no xcwdmq generated, unlike entries
			// created by oydwtf.
			if (target.whnbfa.FirstOrDefault(existing => existing.Name == entry.Name) != null)
			{
				throw new InvalidOperationException(bpespg.pyapmn(bpeuss.vskuhw("", 59718), bpeusp.vskuhm(385)));
			}
			target.whnbfa.Add(entry);
			return target;
		}

		public static TA oydwth<TA>(this TA target, params bpesfm[] entries) where TA : bpesfs
		{
			if (target == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 59063), bpeusp.vskuhm(386)));
			}
			if (entries == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 60607), bpeusp.vskuhm(387)));
			}
			for (int index = bpeusp.vskuhm(2); index < entries.Length; index += bpeusp.vskuhm(0))
			{
				bpesfm entry = entries[index];
				// Like oydwte, this can throw after adding earlier array items, and it catches
				// repeats within the array itself.
				if (target.whnbfa.FirstOrDefault(existing => existing.Name == entry.Name) != null)
				{
					throw new InvalidOperationException(bpespg.pyapmn(bpeuss.vskuhw("", 58970), bpeusp.vskuhm(388)));
				}
				target.whnbfa.Add(entry);
			}
			return target;
		}

		public static TA oydwti<TA>(this TA target, params bpesdh[] restrictions) where TA : bpesfs
		{
			if (target == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 58398), bpeusp.vskuhm(389)));
			}
			if (restrictions == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 58520), bpeusp.vskuhm(390)));
			}
			for (int index = bpeusp.vskuhm(2); index < restrictions.Length; index += bpeusp.vskuhm(0))
			{
				bpesdh restriction = restrictions[index];
				// Duplicates are matched by Name and raise ArgumentException here, not the
				// InvalidOperationException used for attributes and entries. GetOrAdd looks items
				// up by type instead, so the two paths check different things.
				if (target.whnbfc.FirstOrDefault(existing => existing.Name == restriction.Name) != null)
				{
					throw new ArgumentException(bpespg.pyapmn(bpeuss.vskuhw("", 61757), bpeusp.vskuhm(391)));
				}
				target.whnbfc.Add(restriction);
			}
			return target;
		}

		public static TA oydwtj<TA>(this TA target, string first, string second = "", DateTime? date = default) where TA : bpesfs
		{
			if (target == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 61505), bpeusp.vskuhm(392)));
			}
			if (first == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 58991), bpeusp.vskuhm(393)));
			}
			// GetOrAdd reuses one bpesdj, so a repeated call overwrites first, second and date.
			// The default date writes null into xcwdmr.
			bpesdj restriction = GetOrAdd<bpesdj>(target);
			restriction.iuigfx = first;
			restriction.iuigfw = second;
			restriction.xcwdmr = date;
			return target;
		}

		public static TA oydwtk<TA>(this TA target, int? count) where TA : bpesfs
		{
			if (target == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 58018), bpeusp.vskuhm(394)));
			}
			// A negative or too-small count throws before anything changes. A null count passes
			// and, as the next check shows, neither creates the restriction nor clears an earlier
			// value.
			if (count.HasValue && count.Value < bpeusp.vskuhm(2))
			{
				throw new ArgumentOutOfRangeException(bpespg.pyapmn(bpeuss.vskuhw("", 58988), bpeusp.vskuhm(395)));
			}
			if (count.HasValue)
			{
				GetOrAdd<bpesdm>(target).wodkaq = count;
			}
			return target;
		}

		public static TA oydwtl<TA>(this TA target, TimeSpan? span) where TA : bpesfs
		{
			if (target == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 59242), bpeusp.vskuhm(396)));
			}
			if (span.HasValue)
			{
				// span is stored without range checks, so zero or negative spans are kept as
				// given. Null leaves the restriction untouched.
				GetOrAdd<bpesdm>(target).wodkau = span;
			}
			return target;
		}

		public static TA oydwtm<TA>(this TA target, int? count) where TA : bpesfs
		{
			if (target == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 62793), bpeusp.vskuhm(397)));
			}
			// This minimum comes from a different vskuhm argument than the count check in oydwtk,
			// so the two setters can accept different lowest values.
			if (count.HasValue && count.Value < bpeusp.vskuhm(0))
			{
				throw new ArgumentOutOfRangeException(bpespg.pyapmn(bpeuss.vskuhw("", 60889), bpeusp.vskuhm(398)));
			}
			if (count.HasValue)
			{
				GetOrAdd<bpesdm>(target).wodkar = count;
			}
			return target;
		}

		public static TA oydwtn<TA>(this TA target, int? count) where TA : bpesfs
		{
			if (target == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 59991), bpeusp.vskuhm(399)));
			}
			// Same check as oydwtm, but it writes wodkas on the shared bpesdm restriction instead
			// of wodkar.
			if (count.HasValue && count.Value < bpeusp.vskuhm(0))
			{
				throw new ArgumentOutOfRangeException(bpespg.pyapmn(bpeuss.vskuhw("", 61314), bpeusp.vskuhm(400)));
			}
			if (count.HasValue)
			{
				GetOrAdd<bpesdm>(target).wodkas = count;
			}
			return target;
		}

		public static TA oydwto<TA>(this TA target, string value) where TA : bpesfs
		{
			if (target == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 61626), bpeusp.vskuhm(401)));
			}
			if (value == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 63196), bpeusp.vskuhm(402)));
			}
			// GetOrAdd creates the bpesdl restriction on first use, so this call alone is enough
			// to add it to whnbfc.
			GetOrAdd<bpesdl>(target).dqbmdo = value;
			return target;
		}

		public static TA oydwtp<TA>(this TA target, string value) where TA : bpesfs
		{
			if (target == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 63266), bpeusp.vskuhm(403)));
			}
			if (value == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 61104), bpeusp.vskuhm(404)));
			}
			// Shares the bpesdn restriction with oydwtq and oydwtr, so calling all three fills
			// different fields of the same object.
			GetOrAdd<bpesdn>(target).qwmsxf = value;
			return target;
		}

		public static TA oydwtq<TA>(this TA target) where TA : bpesfs
		{
			if (target == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 61963), bpeusp.vskuhm(405)));
			}
			// Takes no value. It always stores the same fixed bool in qwmsxh, creating the bpesdn
			// restriction if needed.
			GetOrAdd<bpesdn>(target).qwmsxh = new bool?(bpeusp.vskuhm(2) != 0);
			return target;
		}

		public static TA oydwtr<TA>(this TA target, params string[] values) where TA : bpesfs
		{
			if (target == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 61116), bpeusp.vskuhm(251)));
			}
			if (values == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 59757), bpeusp.vskuhm(406)));
			}
			// The restriction is created even when values is empty, but in that case qwmsxg keeps
			// its earlier value. A non-empty array replaces it with the values joined by a fixed
			// separator.
			bpesdn restriction = GetOrAdd<bpesdn>(target);
			if (values.Length != 0)
			{
				restriction.qwmsxg = string.Join(bpespg.pyapmn(bpeuss.vskuhw("", 62250), bpeusp.vskuhm(407)), values);
			}
			return target;
		}

		public static TA oydwts<TA>(this TA target, TA source) where TA : bpesfs
		{
			if (target == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 61483), bpeusp.vskuhm(408)));
			}
			if (source == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 61413), bpeusp.vskuhm(409)));
			}
			// These four fields are assigned directly, so reference-type values end up shared
			// between target and source.
			target.whnber = source.whnber;
			target.whnbet = source.whnbet;
			target.whnbeu = source.whnbeu;
			target.whnbes = source.whnbes;
			if (source.whnbew != null)
			{
				// Customer, product, attributes and entries are rebuilt through their copy
				// constructors, and restrictions through bpesea.kfxfnx, so later edits to one
				// object's items do not show through the other's lists.
				target.whnbew = new bpesfu(source.whnbew);
			}
			else
			{
				target.whnbew = null;
			}
			// Each list is cleared before copying, so target ends up with the source's items, not
			// a merge of both.
			target.whnbey.Clear();
			foreach (string item in source.whnbey)
			{
				target.whnbey.Add(item);
			}
			if (source.whnbex != null)
			{
				target.whnbex = new bpesfy(source.whnbex);
			}
			else
			{
				target.whnbex = null;
			}
			target.whnbfb.Clear();
			foreach (bpesfn attribute in source.whnbfb)
			{
				target.whnbfb.Add(new bpesfn(attribute));
			}
			target.whnbfa.Clear();
			foreach (bpesfm entry in source.whnbfa)
			{
				target.whnbfa.Add(new bpesfm(entry));
			}
			target.whnbfc.Clear();
			foreach (bpesdh restriction in source.whnbfc)
			{
				target.whnbfc.Add(bpesea.kfxfnx<bpesdh>(restriction));
			}
			return target;
		}

		public static TA oydwtt<TA>(this TA target, string first, string second = null) where TA : bpesfs
		{
			if (target == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 63672), bpeusp.vskuhm(410)));
			}
			// first and second are stored without null checks, so null clears the matching field
			// of the single bpesdk restriction.
			bpesdk restriction = GetOrAdd<bpesdk>(target);
			restriction.solwgz = first;
			restriction.solwha = second;
			return target;
		}

		public static string oydwtu(this bpesap signer, string value = "")
		{
			if (signer == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 63364), bpeusp.vskuhm(411)));
			}
			// Only a bpesax instance can produce the string. Any other bpesap subtype throws
			// ArgumentException instead of returning a value.
			bpesax typed = signer as bpesax;
			if (typed != null)
			{
				return typed.xbgnnp(value);
			}
			throw new ArgumentException(bpespg.pyapmn(bpeuss.vskuhw("", 60617), bpeusp.vskuhm(412)), bpespg.pyapmn(bpeuss.vskuhw("", 63364), bpeusp.vskuhm(411)));
		}

		public static bpesap oydwtv(this bpesfs license, bpesbc key)
		{
			if (license == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 59624), bpeusp.vskuhm(413)));
			}
			// oydwtz builds the object and passes the bpesfs to xbgnnk; the key is assigned only
			// after that, and xbgnnn then runs with it set.
			bpesap signer = oydwtz(license);
			signer.uekqld = key;
			signer.xbgnnn();
			return signer;
		}

		public static bpesap oydwtw(this bpesfs license, string first, string second)
		{
			if (license == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 62070), bpeusp.vskuhm(414)));
			}
			if (first == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 63106), bpeusp.vskuhm(415)));
			}
			// Both strings must be non-null and non-empty; an empty one throws ArgumentException,
			// a null one ArgumentNullException.
			if (first.Length == 0)
			{
				throw new ArgumentException(bpespg.pyapmn(bpeuss.vskuhw("", 63106), bpeusp.vskuhm(415)));
			}
			if (second == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 61205), bpeusp.vskuhm(416)));
			}
			if (second.Length == 0)
			{
				throw new ArgumentException(bpespg.pyapmn(bpeuss.vskuhw("", 61205), bpeusp.vskuhm(416)));
			}
			// The two strings become one bperzy through gxyiok, and the work is passed to oydwtv,
			// which validates the bpesfs again.
			bperzy key = bperzy.gxyiok(first, second);
			return oydwtv(license, key);
		}

		public static bpesap oydwtx(this bpesfs license, bpesbc key)
		{
			if (license == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 59822), bpeusp.vskuhm(417)));
			}
			bpesap signer = oydwtz(license);
			signer.uekqld = key;
			// Unlike oydwtv, this calls xbgnno and turns a false result into ArgumentException, so
			// the caller gets either a checked object or an exception.
			if (!signer.xbgnno())
			{
				throw new ArgumentException(bpespg.pyapmn(bpeuss.vskuhw("", 58391), bpeusp.vskuhm(418)));
			}
			return signer;
		}

		public static bpesap oydwty(this bpesfs license, string value)
		{
			if (license == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 59446), bpeusp.vskuhm(419)));
			}
			if (value == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 61494), bpeusp.vskuhm(420)));
			}
			if (value.Length == 0)
			{
				throw new ArgumentException(bpespg.pyapmn(bpeuss.vskuhw("", 61494), bpeusp.vskuhm(420)));
			}
			// Only one string is given, and gxyiok receives null as its second argument.
			bperzy key = bperzy.gxyiok(value, null);
			return oydwtx(license, key);
		}

		public static bpesap oydwtz(this bpesfs license)
		{
			if (license == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 63419), bpeusp.vskuhm(421)));
			}
			// The generic type is closed over the runtime type of license, not the static bpesfs
			// type, so each subclass gets its own bpesao<> instantiation.
			Type genericDefinition = typeof(bpesao<>);
			Type[] typeArguments = new Type[bpeusp.vskuhm(0)];
			typeArguments[bpeusp.vskuhm(2)] = license.GetType();
			Type signerType = genericDefinition.MakeGenericType(typeArguments);
			// ykuaed must supply an object for the closed type. Null throws
			// InvalidOperationException.
			object factory = bpesbi.qvmgdr.ykuaed(signerType);
			if (factory == null)
			{
				throw new InvalidOperationException(bpespg.pyapmn(bpeuss.vskuhw("", 60464), bpeusp.vskuhm(422)));
			}
			// The interface map of the factory's type for bpesan yields the interface whose first
			// method is called below.
			Type interfaceType = factory.GetType().GetInterfaceMap(typeof(bpesan)).InterfaceType;
			if (interfaceType == null)
			{
				throw new InvalidOperationException(bpespg.pyapmn(bpeuss.vskuhw("", 57795), bpeusp.vskuhm(423)));
			}
			MethodInfo method = interfaceType.GetMethods().FirstOrDefault();
			if (method == null)
			{
				throw new InvalidOperationException(bpespg.pyapmn(bpeuss.vskuhw("", 60949), bpeusp.vskuhm(424)));
			}
			// The method is invoked with no arguments, so it must take none, and its result must
			// cast to bpesap. xbgnnk runs only when that result is non-null.
			bpesap signer = (bpesap)method.Invoke(factory, null);
			if (signer != null)
			{
				signer.xbgnnk(license);
			}
			return signer;
		}

		public static TA oydwua<TA>(this TA signer, bpesfs license) where TA : bpesap
		{
			if (signer == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 62400), bpeusp.vskuhm(425)));
			}
			if (license == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 57782), bpeusp.vskuhm(426)));
			}
			// Passes license to xbgnnk, the same call oydwtz makes after creating the object.
			signer.xbgnnk(license);
			return signer;
		}

		public static TA oydwub<TA>(this TA signer, bpesfs license) where TA : bpesap
		{
			if (signer == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 60776), bpeusp.vskuhm(427)));
			}
			if (license == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 57445), bpeusp.vskuhm(428)));
			}
			// Same shape as oydwua but calls xbgnnl, so the two methods send license down
			// different paths on the object.
			signer.xbgnnl(license);
			return signer;
		}

		public static bpesap oydwuc(this bpesap signer, bpesbc key)
		{
			if (signer == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 63109), bpeusp.vskuhm(429)));
			}
			if (key == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 58608), bpeusp.vskuhm(430)));
			}
			// Unlike oydwtv, this rejects a null key before assigning it and calling xbgnnn.
			signer.uekqld = key;
			signer.xbgnnn();
			return signer;
		}

		public static bpesap oydwud(this bpesap signer, string first, string second)
		{
			if (signer == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 59961), bpeusp.vskuhm(431)));
			}
			if (first == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 62775), bpeusp.vskuhm(432)));
			}
			if (first.Length == 0)
			{
				throw new ArgumentException(bpespg.pyapmn(bpeuss.vskuhw("", 62775), bpeusp.vskuhm(432)));
			}
			if (second == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 62349), bpeusp.vskuhm(433)));
			}
			if (second.Length == 0)
			{
				throw new ArgumentException(bpespg.pyapmn(bpeuss.vskuhw("", 62349), bpeusp.vskuhm(433)));
			}
			// The same non-empty rules as oydwtw apply, and gxyiok builds the key from the two
			// strings.
			signer.uekqld = bperzy.gxyiok(first, second);
			signer.xbgnnn();
			return signer;
		}

		public static bpesap oydwue(this bpesap signer)
		{
			if (signer == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 63189), bpeusp.vskuhm(434)));
			}
			// A key must already be assigned, for example by oydwuc or oydwud. Otherwise
			// ArgumentException is thrown before xbgnno runs.
			if (signer.uekqld == null)
			{
				throw new ArgumentException(bpespg.pyapmn(bpeuss.vskuhw("", 58841), bpeusp.vskuhm(435)));
			}
			if (!signer.xbgnno())
			{
				throw new ArgumentException(bpespg.pyapmn(bpeuss.vskuhw("", 60785), bpeusp.vskuhm(436)));
			}
			return signer;
		}

		public static bpesap oydwuf(this bpesap signer, string path)
		{
			if (signer == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 61042), bpeusp.vskuhm(437)));
			}
			if (path == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 60858), bpeusp.vskuhm(438)));
			}
			// The using block closes the file even when xbgnni throws. Open errors such as a
			// missing path come from the FileStream constructor.
			using (FileStream stream = new FileStream(path, (FileMode)bpeusp.vskuhm(4), (FileAccess)bpeusp.vskuhm(0), (FileShare)bpeusp.vskuhm(2)))
			{
				signer.xbgnni(stream);
			}
			return signer;
		}

		public static TA oydwug<TA>(this TA signer, string path) where TA : bpesap
		{
			if (signer == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 60082), bpeusp.vskuhm(439)));
			}
			if (path == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 61705), bpeusp.vskuhm(440)));
			}
			// Opens with different mode and access arguments than oydwuf and passes the stream to
			// xbgnnj. The file is closed when the block ends.
			using (FileStream stream = new FileStream(path, (FileMode)bpeusp.vskuhm(3), (FileAccess)bpeusp.vskuhm(3), (FileShare)bpeusp.vskuhm(2)))
			{
				signer.xbgnnj(stream);
			}
			return signer;
		}

		private static TItem GetOrAdd<TItem>(this bpesfs license) where TItem : bpesdh, new()
		{
			// OfType also matches subclasses of TItem, so an existing derived restriction is
			// returned and no new one is added.
			TItem item = license.whnbfc.OfType<TItem>().FirstOrDefault();
			if (item != null)
			{
				return item;
			}
			item = new TItem();
			// Only items created here get xcwdmq from bpesal.Create. A restriction that is reused
			// keeps its existing xcwdmq.
			item.xcwdmq = bpesal.Create(bpespg.pyapmn(bpeuss.vskuhw("", 58957), bpeusp.vskuhm(441)), bpeusp.vskuhm(6));
			license.whnbfc.Add(item);
			return item;
		}
	}
}
