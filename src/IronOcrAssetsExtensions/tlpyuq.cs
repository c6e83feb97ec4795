/*
 * Builds up a tlpyzc instance through chained extension calls and then turns it into a tlpytz
 * result that can be signed, checked, loaded from a file or saved to one. Most setters check their
 * arguments, write one or more wxbxe* members and return the same item so calls can be chained.
 * The wxbxer and wxbxeq lists reject a second entry with an existing Name. Single-instance results
 * in wxbxes are created on first use by GetOrAddResult and then edited in place. Result building
 * uses reflection over tlpyty<> for the item's runtime type and copies the item in with ygrywz;
 * ygryxc or ygryxd then runs with the algorithm stored in vraamr.
 */
using System;
using System.Linq;
using System.Reflection;

namespace IronOcr.Assets.Extensions
{
    internal static class tlpyuq
    {
        /// <summary>
        /// Resets wxbxeo to a single "Project" entry, so any entries added by earlier calls are
        /// discarded; call it before the overloads that append to wxbxeo, not after.
        /// </summary>
        public static T huavjh<T>(this T item) where T : tlpyzc
        {
            if (item is null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            item.wxbxeo.Clear();
            item.wxbxeo.Add("Project");

            return item;
        }

        /// <summary>
        /// Appends the assembly's FullName to wxbxeo. If the assembly has an
        /// AssemblyProductAttribute, it also replaces wxbxen with a tlpyzi built from the product,
        /// file version and description attributes. Without a product attribute wxbxen is left
        /// untouched, but the name has already been appended. Version and description stay unset
        /// when their attributes are absent.
        /// </summary>
        public static T huavjh<T>(this T item, Assembly assembly) where T : tlpyzc
        {
            if (item is null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            if (assembly is null)
            {
                throw new ArgumentNullException(nameof(assembly));
            }

            item.wxbxeo.Add(assembly.FullName);

            var attributes = (AssemblyProductAttribute[])assembly.GetCustomAttributes(typeof(AssemblyProductAttribute), false);

            if ((attributes is null) || (attributes.Length == 0))
            {
                return item;
            }

            // A fresh tlpyzi replaces whatever wxbxen held, so values set earlier through the
            // five-string overload are lost rather than merged.
            var namesd = new tlpyzi();

            namesd.Name = attributes[0].Product;

            var versions = (AssemblyFileVersionAttribute[])assembly.GetCustomAttributes(typeof(AssemblyFileVersionAttribute), false);

            if ((versions != null) && (versions.Length != 0))
            {
                namesd.eisrch = versions[0].Version;
            }

            var descriptions = (AssemblyDescriptionAttribute[])assembly.GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);

            if ((descriptions != null) && (descriptions.Length != 0))
            {
                namesd.eisrck = descriptions[0].Description;
            }

            item.wxbxen = namesd;

            return item;
        }

        /// <summary>
        /// Parses keys with tlpyzl.xmwmhf and appends only its egshjg value to wxbxeo. keys is not
        /// null-checked here, and the value is appended even when wxbxeo already holds it.
        /// </summary>
        public static T huavjh<T>(this T item, string keys) where T : tlpyzc
        {
            if (item is null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            var proeprty = tlpyzl.xmwmhf(keys);

            item.wxbxeo.Add(proeprty.egshjg);

            return item;
        }

        /// <summary>
        /// Stores aircode in wxbxeh exactly as given. huavjj(string) writes the same member with a
        /// generated value instead, so whichever of the two runs last decides wxbxeh.
        /// </summary>
        public static T huavji<T>(this T item, string aircode) where T : tlpyzc
        {
            if (item is null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            if (aircode is null)
            {
                throw new ArgumentNullException(nameof(aircode));
            }

            item.wxbxeh = aircode;

            return item;
        }

        /// <summary>
        /// The default "" is accepted, but null throws.
        /// </summary>
        public static T huavjj<T>(this T item, string code = "") where T : tlpyzc
        {
            if (item is null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            if (code is null)
            {
                throw new ArgumentNullException(nameof(code));
            }

            // The second argument is the code length plus 32. For example, "AB" gives 34 and the
            // default "" gives 32.
            item.wxbxeh = tlpytv.Create(code, code.Length + 32);

            return item;
        }

        public static T huavjk<T>(this T item, string airversion) where T : tlpyzc
        {
            if (item is null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            if (airversion is null)
            {
                throw new ArgumentNullException(nameof(airversion));
            }

            item.wxbxei = airversion;

            return item;
        }

        /// <summary>
        /// The three DateTime? overloads differ only by method name (huavjh, huavji, huavjj)
        /// because their parameter lists are the same. Each stores the value as given, so null
        /// clears the field instead of being rejected. A bare null literal argument would be
        /// ambiguous against the string and int? overloads of the same name, so callers must pass a
        /// typed value.
        /// </summary>
        public static T huavjh<T>(this T item, DateTime? notbefore) where T : tlpyzc
        {
            if (item is null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            item.wxbxej = notbefore;

            return item;
        }

        public static T huavji<T>(this T item, DateTime? notafter) where T : tlpyzc
        {
            if (item is null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            item.wxbxek = notafter;

            return item;
        }

        public static T huavjj<T>(this T item, DateTime? issued) where T : tlpyzc
        {
            if (item is null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            item.wxbxel = issued;

            return item;
        }

        /// <summary>
        /// Creates wxbxem on first use and then overwrites all five of its members. Any optional
        /// argument that is left out therefore resets the earlier value to null instead of keeping
        /// it.
        /// </summary>
        public static T huavjh<T>(this T item, string usage,
            string issuer = null,
            string subject = null,
            string comment = null,
            byte[] reserved = null) where T : tlpyzc
        {
            if (item is null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            if (usage is null)
            {
                throw new ArgumentNullException(nameof(usage));
            }

            // The existing instance is reused, so any reference already taken to wxbxem sees the
            // new values.
            var a = item.wxbxem;

            if (a is null)
            {
                a = new tlpyze();
                item.wxbxem = a;
            }

            a.Name = usage;
            a.opxjnj = issuer;
            a.opxjnh = subject;
            a.opxjni = comment;
            a.opxjng = reserved;

            return item;
        }

        /// <summary>
        /// Same pattern as the overload above, applied to wxbxen. Every call overwrites name,
        /// version, description, comment and reserved together, and omitted arguments become null.
        /// </summary>
        public static T huavjh<T>(this T item, string name,
            string version = null,
            string description = null,
            string comment = null,
            string reserved = null) where T : tlpyzc
        {
            if (item is null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            if (name is null)
            {
                throw new ArgumentNullException(nameof(name));
            }

            var a = item.wxbxen;

            if (a is null)
            {
                a = new tlpyzi();
                item.wxbxen = a;
            }

            a.Name = name;
            a.eisrch = version;
            a.eisrck = description;
            a.eisrcj = comment;
            a.eisrci = reserved;

            return item;
        }

        /// <summary>
        /// Resets wxbxep to a single "this" entry and drops anything added before.
        /// </summary>
        public static T huavji<T>(this T item) where T : tlpyzc
        {
            if (item is null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            item.wxbxep.Clear();
            item.wxbxep.Add("this");

            return item;
        }

        /// <summary>
        /// Removes any "that" entry, then appends each package that is not already present, keeping
        /// first-seen order and collapsing repeats. Example: wxbxep ["this","that"] with packages
        /// ("a","this","a") ends as ["this","a"].
        /// </summary>
        public static T huavjh<T>(this T item, params string[] packages) where T : tlpyzc
        {
            if (item is null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            if (packages is null)
            {
                throw new ArgumentNullException(nameof(packages));
            }

            item.wxbxep.Remove("that");

            var array = packages;
            var arrayLength = array.Length;

            var index = 0;

            foreach (var pack in array)
            {
                if (index >= arrayLength)
                {
                    break;
                }

                var key = packages[index];

                if (item.wxbxep.Contains(key) == false)
                {
                    item.wxbxep.Add(key);
                }

                index++;
            }

            return item;
        }

        /// <summary>
        /// Adds one tlpyyx(key, val) to wxbxer. val may be null, but a key whose Name is already
        /// present throws InvalidOperationException and adds nothing.
        /// </summary>
        public static T huavjh<T>(this T item, string key, string val) where T : tlpyzc
        {
            if (item is null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            if (key is null)
            {
                throw new ArgumentNullException(nameof(key));
            }

            var property = item.wxbxer.FirstOrDefault(analytic => analytic.Name == key);

            if (property is not null)
            {
                throw new InvalidOperationException("This property is already defined.");
            }

            property = new tlpyyx(key, val);

            item.wxbxer.Add(property);

            return item;
        }

        /// <summary>
        /// Adds pairs in the dictionary's enumeration order. A clash throws partway through, and
        /// pairs from this bag that were added before the clash remain in wxbxer.
        /// </summary>
        public static T huavjh<T>(this T item, System.Collections.Generic.IDictionary<string, string> bag) where T : tlpyzc
        {
            if (item is null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            if (bag is null)
            {
                throw new ArgumentNullException(nameof(bag));
            }

            using (var e = bag.GetEnumerator())
            {
                while (e.MoveNext())
                {
                    var result = e.Current;

                    var property = item.wxbxer.FirstOrDefault(analytic => analytic.Name == result.Key);

                    if (property is not null)
                    {
                        throw new InvalidOperationException("This property is already defined.");
                    }

                    item.wxbxer.Add(new tlpyyx(result.Key, result.Value));
                }
            }

            return item;
        }

        /// <summary>
        /// Adds the given tlpyyx objects by reference, not as copies. Each one is added before the
        /// next is checked, so two elements with the same Name in one call make the second throw,
        /// with the first already added. A null element fails when its Name is read.
        /// </summary>
        public static T huavjh<T>(this T item, params tlpyyx[] rights) where T : tlpyzc
        {
            if (item is null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            if (rights is null)
            {
                throw new ArgumentNullException(nameof(rights));
            }

            var array = rights;
            var arrayLength = array.Length;

            var index = 0;

            foreach (var right in array)
            {
                if (index >= arrayLength)
                {
                    break;
                }

                var property = item.wxbxer.FirstOrDefault(analytic => analytic.Name == right.Name);

                if (property is not null)
                {
                    throw new InvalidOperationException("This property is already defined.");
                }

                item.wxbxer.Add(right);

                index += 1;
            }

            return item;
        }

        /// <summary>
        /// Creates a tlpyyw named type in wxbxeq and fills iid, mac, kat and data. It also sets
        /// llceok with tlpytv.Create("", 32), the same call GetOrAddResult uses for new results.
        /// </summary>
        public static T huavjh<T>(this T item, string type, string iid, byte[] mac,
            DateTime? kat = null, byte[] data = null) where T : tlpyzc
        {
            if (item is null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            if (type is null)
            {
                throw new ArgumentNullException(nameof(type));
            }

            var right = item.wxbxeq.FirstOrDefault(analytic => analytic.Name == type);

            // The Name check runs before anything changes, so a clash throws and leaves wxbxeq
            // exactly as it was.
            if (right is null)
            {

                right = new tlpyyw(type);

                item.wxbxeq.Add(right);
            }
            else
            {
                throw new InvalidOperationException("This property is already defined.");
            }

            right.ciscwm = iid;
            right.ciscwn = mac;
            right.llceol = kat;
            right.ciscwo = data;
            right.llceok = tlpytv.Create("", 32);

            return item;
        }

        /// <summary>
        /// Adds the caller's tlpyyw instance itself. With a single tlpyyw argument the compiler
        /// picks this overload over the params one below.
        /// </summary>
        public static T huavjh<T>(this T item, tlpyyw right) where T : tlpyzc
        {
            if (item is null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            if (right is null)
            {
                throw new ArgumentNullException(nameof(right));
            }

            var key = right;

            var property = item.wxbxeq.FirstOrDefault(analytic => analytic.Name == key.Name);

            if (property is not null)
            {
                throw new InvalidOperationException("This property is already defined.");
            }

            item.wxbxeq.Add(right);

            return item;
        }

        /// <summary>
        /// Same duplicate rule as the single overload, checked per element. Earlier elements stay
        /// added when a later one clashes, including a clash between two elements of the same call.
        /// </summary>
        public static T huavjh<T>(this T item, params tlpyyw[] rights) where T : tlpyzc
        {
            if (item is null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            if (rights is null)
            {
                throw new ArgumentNullException(nameof(rights));
            }

            var array = rights;
            var arrayLength = array.Length;

            var index = 0;

            foreach (var right in array)
            {
                if (index >= arrayLength)
                {
                    break;
                }

                var key = right;

                var property = item.wxbxeq.FirstOrDefault(analytic => analytic.Name == key.Name);

                if (property is not null)
                {
                    throw new InvalidOperationException("This property is already defined.");
                }

                item.wxbxeq.Add(right);

                index += 1;
            }

            return item;
        }

        /// <summary>
        /// Adds results to wxbxes by Name, but a clash throws ArgumentException rather than the
        /// InvalidOperationException used by the other list adders. Entries added here can later be
        /// found by GetOrAddResult when their type matches.
        /// </summary>
        public static T huavjh<T>(this T item, params tlpywr[] values) where T : tlpyzc
        {
            if (item is null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            if (values is null)
            {
                throw new ArgumentNullException(nameof(values));
            }

            var array = values;
            var arrayLength = array.Length;

            var index = 0;

            foreach (var value in array)
            {
                if (index >= arrayLength)
                {
                    break;
                }

                var key = value;

                var property = item.wxbxes.FirstOrDefault(analytic => analytic.Name == key.Name);

                if (property is not null)
                {
                    throw new ArgumentException("This property is already defined.");
                }

                item.wxbxes.Add(value);

                index += 1;
            }

            return item;
        }

        /// <summary>
        /// Only one tlpywt exists per item, found or created by GetOrAddResult. Repeated calls
        /// overwrite its type, value and expiration instead of adding a second result.
        /// </summary>
        public static T huavjh<T>(this T item, string type, string value = "", DateTime? expiration = null) where T : tlpyzc
        {
            if (item is null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            if (type is null)
            {
                throw new ArgumentNullException(nameof(type));
            }

            var result = item.GetOrAddResult<tlpywt>();

            result.xmgvgk = type;
            result.xmgvgj = value;
            result.llceol = expiration;

            return item;
        }

        /// <summary>
        /// A null band leaves the item untouched and creates no tlpyww. When a value is given, 0 is
        /// stored and -1 throws ArgumentOutOfRangeException.
        /// </summary>
        public static T huavjh<T>(this T item, int? band) where T : tlpyzc
        {
            if (item is null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            if (band is not null)
            {
                if (band < 0)
                {
                    throw new ArgumentOutOfRangeException(nameof(band));
                }

                item.GetOrAddResult<tlpyww>().wxwcyw = band;
            }

            return item;
        }

        /// <summary>
        /// Writes the same wxwcyw member as the int? overload, so whichever call runs last decides
        /// it. The span has no range check.
        /// </summary>
        public static T huavjh<T>(this T item, TimeSpan? espan) where T : tlpyzc
        {
            if (item is null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            if (espan is not null)
            {
                item.GetOrAddResult<tlpyww>().wxwcyw = espan;
            }

            return item;
        }

        /// <summary>
        /// When given, count must be at least 1: 1 is stored and 0 throws. null changes nothing.
        /// </summary>
        public static T huavji<T>(this T item, int? count) where T : tlpyzc
        {
            if (item is null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            if (count is not null)
            {
                if (count < 1)
                {
                    throw new ArgumentOutOfRangeException(nameof(count));
                }

                item.GetOrAddResult<tlpyww>().wxwcyx = count;
            }

            return item;
        }

        /// <summary>
        /// Same rule as count, but stored in wxwcyy: 0 throws and null leaves the result alone.
        /// </summary>
        public static T huavjj<T>(this T item, int? max) where T : tlpyzc
        {
            if (item is null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            if (max is not null)
            {
                if (max < 1)
                {
                    throw new ArgumentOutOfRangeException(nameof(max));
                }

                item.GetOrAddResult<tlpyww>().wxwcyy = max;
            }

            return item;
        }

        /// <summary>
        /// Creates the tlpywv result if needed and stores nativekey in ifngnq, overwriting any
        /// earlier value.
        /// </summary>
        public static T huavjl<T>(this T item, string nativekey) where T : tlpyzc
        {
            if (item is null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            if (nativekey is null)
            {
                throw new ArgumentNullException(nameof(nativekey));
            }

            item.GetOrAddResult<tlpywv>().ifngnq = nativekey;

            return item;
        }

        /// <summary>
        /// Stores verkey in tlpywx.fdmhig. The parameterless huavjj writes false to the same
        /// member, so the last of the two calls wins.
        /// </summary>
        public static T huavjm<T>(this T item, string verkey) where T : tlpyzc
        {
            if (item is null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            if (verkey is null)
            {
                throw new ArgumentNullException(nameof(verkey));
            }

            item.GetOrAddResult<tlpywx>().fdmhig = verkey;

            return item;
        }

        public static T huavjj<T>(this T item) where T : tlpyzc
        {
            if (item is null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            item.GetOrAddResult<tlpywx>().fdmhig = new bool?(false);

            return item;
        }

        /// <summary>
        /// Joins the keys with ";" into fdmhih, so ("a","b") becomes "a;b". An empty array still
        /// creates the tlpywx result but leaves fdmhih unchanged.
        /// </summary>
        public static T huavji<T>(this T item, params string[] keys) where T : tlpyzc
        {
            if (item is null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            if (keys is null)
            {
                throw new ArgumentNullException(nameof(keys));
            }

            var check = item.GetOrAddResult<tlpywx>();

            if (keys.Length != 0)
            {
                check.fdmhih = string.Join(";", keys);
            }

            return item;
        }

        /// <summary>
        /// Makes item mirror origin. wxbxeh, wxbxej, wxbxek and wxbxei are assigned directly, and
        /// wxbxeo entries are copied as they are. wxbxem, wxbxen and each wxbxer and wxbxeq entry
        /// are rebuilt through copy constructors, and wxbxes entries through tlpyxk.doooap. wxbxel
        /// and wxbxep are not touched and keep item's own values.
        /// </summary>
        public static T huavjh<T>(this T item, T origin) where T : tlpyzc
        {
            if (item is null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            if (origin is null)
            {
                throw new ArgumentNullException(nameof(origin));
            }

            item.wxbxeh = origin.wxbxeh;
            item.wxbxej = origin.wxbxej;
            item.wxbxek = origin.wxbxek;
            item.wxbxei = origin.wxbxei;

            var license = origin.wxbxem;

            if (license is null)
            {
                item.wxbxem = null;
            }
            else
            {
                item.wxbxem = new tlpyze(origin.wxbxem);
            }

            // Each list is cleared before it is refilled, so item ends with origin's entries only
            // and the duplicate-Name checks of the adders are not involved.
            item.wxbxeo.Clear();

            foreach (var attribute in origin.wxbxeo)
            {
                item.wxbxeo.Add(attribute);
            }

            if (origin.wxbxen is null)
            {
                item.wxbxen = null;
            }
            else
            {
                item.wxbxen = new tlpyzi(origin.wxbxen);
            }

            item.wxbxer.Clear();

            foreach (var property in origin.wxbxer)
            {
                item.wxbxer.Add(new tlpyyx(property));
            }

            item.wxbxeq.Clear();

            foreach (var timeline in origin.wxbxeq)
            {
                item.wxbxeq.Add(new tlpyyw(timeline));
            }

            item.wxbxes.Clear();

            foreach (var result in origin.wxbxes)
            {
                item.wxbxes.Add(tlpyxk.doooap<tlpywr>(result));
            }

            return item;
        }

        /// <summary>
        /// Finds or creates the tlpywu result and sets email and protection. email is not
        /// null-checked, so null is stored as given.
        /// </summary>
        public static T huavji<T>(this T item, string email, string protection = null) where T : tlpyzc
        {
            if (item is null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            var emails = item.GetOrAddResult<tlpywu>();
            emails.qecdby = email;
            emails.qecdbz = protection;

            return item;
        }

        /// <summary>
        /// Accepts only tlpyuh at runtime, although the parameter is typed tlpytz. Any other
        /// subtype throws ArgumentException; otherwise the call is handed to tlpyuh.tfwmxc with
        /// format.
        /// </summary>
        public static string huavjh(this tlpytz band, string format = "")
        {
            if (band is null)
            {
                throw new ArgumentNullException(nameof(band));
            }

            if (!(band is tlpyuh))
            {
                throw new ArgumentException("Invalid result type.", nameof(band));
            }

            return ((tlpyuh)band).tfwmxc(format);
        }

        /// <summary>
        /// Builds the result through the parameterless huavjh, stores the algorithm in vraamr and
        /// then calls ygryxc. Unlike the tlpytz overload further down, it does not reject a null
        /// algorithm.
        /// </summary>
        public static tlpytz huavjh(this tlpyzc item, tlpyum algorithm)
        {
            if (item is null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            var result = item.huavjh();

            result.vraamr = algorithm;
            result.ygryxc();

            return result;
        }

        /// <summary>
        /// Rejects null or empty kid and key, gets the algorithm from tlpyti.qsahad, then continues
        /// through the algorithm overload above.
        /// </summary>
        public static tlpytz huavjh(this tlpyzc item, string kid, string key)
        {
            if (item is null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            if (kid is null)
            {
                throw new ArgumentNullException(nameof(kid));
            }

            if (kid.Length == 0)
            {
                throw new ArgumentException(nameof(kid));
            }

            if (key is null)
            {
                throw new ArgumentNullException(nameof(key));
            }

            if (key.Length == 0)
            {
                throw new ArgumentException(nameof(key));
            }

            var algorithm = tlpyti.qsahad(kid, key);

            return item.huavjh(algorithm);
        }

        /// <summary>
        /// Builds the result, stores the algorithm and requires ygryxd to return true. A false
        /// result throws ArgumentException, so the caller never receives a result that failed this
        /// step.
        /// </summary>
        public static tlpytz huavji(this tlpyzc item, tlpyum algorithm)
        {
            if (item is null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            var result = item.huavjh();

            result.vraamr = algorithm;

            if (!result.ygryxd())
            {
                throw new ArgumentException("The result has not been encrypted.");
            }

            return result;
        }

        /// <summary>
        /// Takes kid alone; tlpyti.qsahad gets null as its second argument, and the work continues
        /// through huavji.
        /// </summary>
        public static tlpytz huavjh(this tlpyzc item, string kid)
        {
            if (item is null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            if (kid is null)
            {
                throw new ArgumentNullException(nameof(kid));
            }

            if (kid.Length == 0)
            {
                throw new ArgumentException(nameof(kid));
            }

            var algorithm = tlpyti.qsahad(kid, null);

            return item.huavji(algorithm);
        }

        /// <summary>
        /// Closes tlpyty&lt;&gt; over the item's runtime type, not the static one; for example, a
        /// subclass D of tlpyzc gives tlpyty&lt;D&gt;. tlpyus.rgywif.vgnsyo supplies the instance.
        /// The first method reported by its tlpytx mapping is invoked with no arguments, and its
        /// return value is cast to tlpytz.
        /// </summary>
        public static tlpytz huavjh(this tlpyzc item)
        {
            if (item is null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            var type = typeof(tlpyty<>);
            var rep = type.MakeGenericType(item.GetType());

            object instance = tlpyus.rgywif.vgnsyo(rep);

            if (instance is null)
            {
                throw new InvalidOperationException("Result type not supported.");
            }

            // GetInterfaceMap throws ArgumentException when the instance's type does not implement
            // tlpytx, so that case never reaches the null checks below.
            var interfaceMap = instance.GetType().GetInterfaceMap(typeof(tlpytx));
            var interfaceType = interfaceMap.InterfaceType;

            if (interfaceType is null)
            {
                throw new InvalidOperationException("Result type not supported.");
            }

            var method = interfaceType.GetMethods().FirstOrDefault();

            if (method is null)
            {
                throw new InvalidOperationException("Result type not supported.");
            }

            var result = (tlpytz)method.Invoke(instance, null);

            // A null from the invoked method is returned as it is, and ygrywz is skipped; callers
            // such as huavjh(algorithm) would then fail when they set vraamr.
            if (result is not null)
            {
                result.ygrywz(item);
            }

            return result;
        }

        /// <summary>
        /// Loads item into an existing result through ygrywz, the same step the reflective builder
        /// applies to a new result.
        /// </summary>
        public static T huavjh<T>(this T encodable, tlpyzc item) where T : tlpytz
        {
            if (encodable is null)
            {
                throw new ArgumentNullException(nameof(encodable));
            }

            if (item is null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            encodable.ygrywz(item);

            return encodable;
        }

        /// <summary>
        /// Same shape as the overload above, but passes item to ygryxa instead of ygrywz.
        /// </summary>
        public static T huavji<T>(this T encodable, tlpyzc item) where T : tlpytz
        {
            if (encodable is null)
            {
                throw new ArgumentNullException(nameof(encodable));
            }

            if (item is null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            encodable.ygryxa(item);

            return encodable;
        }

        /// <summary>
        /// Assigns the algorithm to an existing result and runs ygryxc. A null algorithm throws
        /// here, before vraamr is changed.
        /// </summary>
        public static tlpytz huavjh(this tlpytz encodable, tlpyum algorithm)
        {
            if (encodable is null)
            {
                throw new ArgumentNullException(nameof(encodable));
            }

            if (algorithm is null)
            {
                throw new ArgumentNullException(nameof(algorithm));
            }

            encodable.vraamr = algorithm;
            encodable.ygryxc();

            return encodable;
        }

        /// <summary>
        /// Same empty-string rules for kid and key as the tlpyzc overload. vraamr is replaced
        /// before ygryxc runs, so a failure there leaves the new algorithm assigned.
        /// </summary>
        public static tlpytz huavjh(this tlpytz encodable, string kid, string key)
        {
            if (encodable is null)
            {
                throw new ArgumentNullException(nameof(encodable));
            }

            if (kid is null)
            {
                throw new ArgumentNullException(nameof(kid));
            }

            if (kid.Length == 0)
            {
                throw new ArgumentException(nameof(kid));
            }

            if (key is null)
            {
                throw new ArgumentNullException(nameof(key));
            }

            if (key.Length == 0)
            {
                throw new ArgumentException(nameof(key));
            }

            encodable.vraamr = tlpyti.qsahad(kid, key);

            encodable.ygryxc();

            return encodable;
        }

        /// <summary>
        /// Needs vraamr to be set already, then requires ygryxd to return true. Both failures throw
        /// the same ArgumentException message, so the message alone does not tell them apart.
        /// </summary>
        public static tlpytz huavjh(this tlpytz encodable)
        {
            if (encodable is null)
            {
                throw new ArgumentNullException(nameof(encodable));
            }

            var provider = encodable.vraamr;

            if (provider is null)
            {
                throw new ArgumentException("The result has not been encrypted.");
            }

            if (!encodable.ygryxd())
            {
                throw new ArgumentException("The result has not been encrypted.");
            }

            return encodable;
        }

        public static tlpytz qiu(this tlpytz encodable, string fileName)
        {
            if (encodable is null)
            {
                throw new ArgumentNullException(nameof(encodable));
            }

            if (fileName is null)
            {
                throw new ArgumentNullException(nameof(fileName));
            }

            // FileMode.Open throws if the file does not exist. FileShare.None blocks other opens
            // until the using declaration disposes the stream at the end of the method, after
            // ygrywx has returned.
            using var fileStream = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.None);
            encodable.ygrywx(fileStream);

            return encodable;
        }

        public static T huavjn<T>(this T encodable, string saveTo) where T : tlpytz
        {
            if (encodable is null)
            {
                throw new ArgumentNullException(nameof(encodable));
            }

            if (saveTo is null)
            {
                throw new ArgumentNullException(nameof(saveTo));
            }

            // FileMode.Create makes a new file or truncates an existing one, so a failure inside
            // ygrywy can leave a partly written file.
            using var fileStream = new System.IO.FileStream(saveTo, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None);
            encodable.ygrywy(fileStream);

            return encodable;
        }

        /// <summary>
        /// Returns the first wxbxes entry that OfType accepts as T, so an entry of a subclass of T
        /// also matches. Otherwise it creates a new T, sets its llceok with tlpytv.Create("", 32),
        /// appends it and returns it.
        /// </summary>
        private static T GetOrAddResult<T>(this tlpyzc item) where T : tlpywr, new()
        {
            var result = item.wxbxes.OfType<T>().FirstOrDefault();

            if (result is null)
            {
                result = new T();
                result.llceok = tlpytv.Create("", 32);
                item.wxbxes.Add(result);
            }

            return result;
        }
    }
}
