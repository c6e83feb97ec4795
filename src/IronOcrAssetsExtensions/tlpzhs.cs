/*
 * Holds a fixed set of static, read-only tlpzgd values, each built once when the type is first
 * initialized. Every value starts with a call to tlpziq.toyflg, which receives the result of
 * tlqbmy.cxgscu on a string and a number, together with the result of tlqbmv.cxgscu on a second
 * number. Many fields then put another field's ToString() in front of that result, forming chains
 * such as ncwtvl to ncwtvm to ncwtvn. Static initializers run in the order they are written, so
 * every field used as a prefix must stay above the fields that use it.
 */
using System.IO.Compression;
using System.Management;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Timers;
using System.Web;
using System.Xml.Linq;


namespace IronOcr.Assets.Extensions
{
	/// <summary>
	/// Being abstract, the type cannot be instantiated itself, so callers read these values through
	/// the type name.
	/// </summary>
	internal abstract class tlpzhs
	{
        /// <summary>
        /// This field has no prefix, so its value depends only on the arguments given to the two
        /// cxgscu calls and to toyflg.
        /// </summary>
        public static readonly tlpzgd ncwtuz = new tlpzgd(tlpziq.toyflg(tlqbmy.cxgscu("التقوقع", 60078), tlqbmv.cxgscu(1818)));

        public static readonly tlpzgd ncwtva = new tlpzgd(tlpziq.toyflg(tlqbmy.cxgscu("بعيد", 63267), tlqbmv.cxgscu(1822)));

        public static readonly tlpzgd ncwtvb = new tlpzgd(tlpziq.toyflg(tlqbmy.cxgscu("فتحتا", 58932), tlqbmv.cxgscu(1823)));

        public static readonly tlpzgd ncwtvc = new tlpzgd(tlpziq.toyflg(tlqbmy.cxgscu("والر", 61795), tlqbmv.cxgscu(1821)));

        public static readonly tlpzgd ncwtvd = new tlpzgd(tlpziq.toyflg(tlqbmy.cxgscu("طارئا", 61639), tlqbmv.cxgscu(276)));

        public static readonly tlpzgd ncwtve = new tlpzgd(tlpziq.toyflg(tlqbmy.cxgscu("شبيه", 58423), tlqbmv.cxgscu(1458)));

        public static readonly tlpzgd ncwtvf = new tlpzgd(tlpziq.toyflg(tlqbmy.cxgscu("صدقتى", 61710), tlqbmv.cxgscu(1820)));

        public static readonly tlpzgd ncwtvg = new tlpzgd(tlpziq.toyflg(tlqbmy.cxgscu("الارتعاد", 60223), tlqbmv.cxgscu(1819)));

        /// <summary>
        /// This is the first field with a prefix, and ncwtvg, set just above, supplies it. If
        /// ncwtvg were moved below this line it would still be null here. The ?. would then give
        /// null, and string concatenation treats null as empty, so the prefix would be dropped
        /// silently instead of raising an error.
        /// </summary>
        public static readonly tlpzgd ncwtvh = new tlpzgd(ncwtvg?.ToString() + tlpziq.toyflg(tlqbmy.cxgscu("التـPHOTOSHOP", 62770), tlqbmv.cxgscu(1824)));

        public static readonly tlpzgd ncwtvi = new tlpzgd(ncwtvg?.ToString() + tlpziq.toyflg(tlqbmy.cxgscu("الـHOTMAIL", 62126), tlqbmv.cxgscu(1825)));

        public static readonly tlpzgd ncwtvj = new tlpzgd(ncwtvg?.ToString() + tlpziq.toyflg(tlqbmy.cxgscu("الـFRONTPAGE", 62734), tlqbmv.cxgscu(1826)));

        public static readonly tlpzgd ncwtvk = new tlpzgd(ncwtvg?.ToString() + tlpziq.toyflg(tlqbmy.cxgscu("الـWINDOWS", 63101), tlqbmv.cxgscu(1827)));

        /// <summary>
        /// This is the root of the longest chain. ncwtvm builds on this value, and ncwtvn through
        /// ncwtwg build on ncwtvm, so changing this field changes all of them.
        /// </summary>
        public static readonly tlpzgd ncwtvl = new tlpzgd(tlpziq.toyflg(tlqbmy.cxgscu("التقوقع بعيد", 63049), tlqbmv.cxgscu(1828)));

        /// <summary>
        /// The value is ncwtvl's text followed by this line's toyflg result. It then serves as the
        /// prefix for the twenty fields from ncwtvn to ncwtwg.
        /// </summary>
        public static readonly tlpzgd ncwtvm = new tlpzgd(ncwtvl?.ToString() + tlpziq.toyflg(tlqbmy.cxgscu("التقوقع فتحتا", 59708), tlqbmv.cxgscu(1829)));

        /// <summary>
        /// Traced through the chain, this value is ncwtvl's text, then ncwtvm's own suffix, then
        /// this line's toyflg result, three segments in that order. It reuses the numbers 62770 and
        /// 1824 that ncwtvh passes, but with a different string argument and a different prefix.
        /// </summary>
        public static readonly tlpzgd ncwtvn = new tlpzgd(ncwtvm?.ToString() + tlpziq.toyflg(tlqbmy.cxgscu("التـPHOTOSHOP فتحتا", 62770), tlqbmv.cxgscu(1824)));

        public static readonly tlpzgd ncwtvo = new tlpzgd(ncwtvm?.ToString() + tlpziq.toyflg(tlqbmy.cxgscu("الـHOTMAIL فتحتا", 62126), tlqbmv.cxgscu(1825)));

        public static readonly tlpzgd ncwtvp = new tlpzgd(ncwtvm?.ToString() + tlpziq.toyflg(tlqbmy.cxgscu("الـFRONTPAGE فتحتا", 62734), tlqbmv.cxgscu(1826)));

        public static readonly tlpzgd ncwtvq = new tlpzgd(ncwtvm?.ToString() + tlpziq.toyflg(tlqbmy.cxgscu("الـWINDOWS فتحتا", 63101), tlqbmv.cxgscu(1827)));

        public static readonly tlpzgd ncwtvr = new tlpzgd(ncwtvm?.ToString() + tlpziq.toyflg(tlqbmy.cxgscu("التقوقع فتحتا", 58105), tlqbmv.cxgscu(1830)));

        /// <summary>
        /// ncwtvs through ncwtvw all pass the same string to tlqbmy.cxgscu. Only the two numbers
        /// change from line to line, so the numbers alone tell their suffix inputs apart.
        /// </summary>
        public static readonly tlpzgd ncwtvs = new tlpzgd(ncwtvm?.ToString() + tlpziq.toyflg(tlqbmy.cxgscu("التقوقع طارئا", 61114), tlqbmv.cxgscu(1831)));

        public static readonly tlpzgd ncwtvt = new tlpzgd(ncwtvm?.ToString() + tlpziq.toyflg(tlqbmy.cxgscu("التقوقع طارئا", 62632), tlqbmv.cxgscu(1832)));

        public static readonly tlpzgd ncwtvu = new tlpzgd(ncwtvm?.ToString() + tlpziq.toyflg(tlqbmy.cxgscu("التقوقع طارئا", 59280), tlqbmv.cxgscu(1833)));

        public static readonly tlpzgd ncwtvv = new tlpzgd(ncwtvm?.ToString() + tlpziq.toyflg(tlqbmy.cxgscu("التقوقع طارئا", 62702), tlqbmv.cxgscu(1834)));

        public static readonly tlpzgd ncwtvw = new tlpzgd(ncwtvm?.ToString() + tlpziq.toyflg(tlqbmy.cxgscu("التقوقع طارئا", 57475), tlqbmv.cxgscu(1835)));

        public static readonly tlpzgd ncwtvx = new tlpzgd(ncwtvm?.ToString() + tlpziq.toyflg(tlqbmy.cxgscu("التـPHOTOSHOP طارئا", 62457), tlqbmv.cxgscu(940)));

        public static readonly tlpzgd ncwtvy = new tlpzgd(ncwtvm?.ToString() + tlpziq.toyflg(tlqbmy.cxgscu("الـHOTMAIL طارئا", 60256), tlqbmv.cxgscu(1836)));

        public static readonly tlpzgd ncwtvz = new tlpzgd(ncwtvm?.ToString() + tlpziq.toyflg(tlqbmy.cxgscu("الـFRONTPAGE طارئا", 60065), tlqbmv.cxgscu(1837)));

        public static readonly tlpzgd ncwtwa = new tlpzgd(ncwtvm?.ToString() + tlpziq.toyflg(tlqbmy.cxgscu("الـWINDOWS طارئا", 63687), tlqbmv.cxgscu(1838)));

        public static readonly tlpzgd ncwtwb = new tlpzgd(ncwtvm?.ToString() + tlpziq.toyflg(tlqbmy.cxgscu("التقوقع شبيه", 62551), tlqbmv.cxgscu(1839)));

        public static readonly tlpzgd ncwtwc = new tlpzgd(ncwtvm?.ToString() + tlpziq.toyflg(tlqbmy.cxgscu("التقوقع شبيه", 57852), tlqbmv.cxgscu(1840)));

        public static readonly tlpzgd ncwtwd = new tlpzgd(ncwtvm?.ToString() + tlpziq.toyflg(tlqbmy.cxgscu("التقوقع شبيه", 60306), tlqbmv.cxgscu(1841)));

        public static readonly tlpzgd ncwtwe = new tlpzgd(ncwtvm?.ToString() + tlpziq.toyflg(tlqbmy.cxgscu("التقوقع شبيه", 59788), tlqbmv.cxgscu(1842)));

        public static readonly tlpzgd ncwtwf = new tlpzgd(ncwtvm?.ToString() + tlpziq.toyflg(tlqbmy.cxgscu("التقوقع شبيه", 60054), tlqbmv.cxgscu(1843)));

        public static readonly tlpzgd ncwtwg = new tlpzgd(ncwtvm?.ToString() + tlpziq.toyflg(tlqbmy.cxgscu("التقوقع شبيه", 62829), tlqbmv.cxgscu(1844)));

        /// <summary>
        /// This starts a second branch off ncwtvl, separate from ncwtvm. ncwtwi through ncwtwo take
        /// this value as their prefix, so it must stay above them.
        /// </summary>
        public static readonly tlpzgd ncwtwh = new tlpzgd(ncwtvl?.ToString() + tlpziq.toyflg(tlqbmy.cxgscu("بعيد التـPHOTOSHOP", 62770), tlqbmv.cxgscu(1824)));

        /// <summary>
        /// This field passes exactly the same three arguments as ncwtwh and also uses ncwtwh as its
        /// prefix. Its text is therefore ncwtwh's text followed by the result of a second call with
        /// ncwtwh's own arguments.
        /// </summary>
        public static readonly tlpzgd ncwtwi = new tlpzgd(ncwtwh?.ToString() + tlpziq.toyflg(tlqbmy.cxgscu("بعيد التـPHOTOSHOP", 62770), tlqbmv.cxgscu(1824)));

        public static readonly tlpzgd ncwtwj = new tlpzgd(ncwtwh?.ToString() + tlpziq.toyflg(tlqbmy.cxgscu("بعيد الـHOTMAIL", 62126), tlqbmv.cxgscu(1825)));

        public static readonly tlpzgd ncwtwk = new tlpzgd(ncwtwh?.ToString() + tlpziq.toyflg(tlqbmy.cxgscu("بعيد الـFRONTPAGE", 62734), tlqbmv.cxgscu(1826)));

        public static readonly tlpzgd ncwtwl = new tlpzgd(ncwtwh?.ToString() + tlpziq.toyflg(tlqbmy.cxgscu("بعيد الـWINDOWS", 63101), tlqbmv.cxgscu(1827)));

        public static readonly tlpzgd ncwtwm = new tlpzgd(ncwtwh?.ToString() + tlpziq.toyflg(tlqbmy.cxgscu("بعيد شبيه", 58105), tlqbmv.cxgscu(1830)));

        public static readonly tlpzgd ncwtwn = new tlpzgd(ncwtwh?.ToString() + tlpziq.toyflg(tlqbmy.cxgscu("بعيد طارئا", 61114), tlqbmv.cxgscu(1831)));

        public static readonly tlpzgd ncwtwo = new tlpzgd(ncwtwh?.ToString() + tlpziq.toyflg(tlqbmy.cxgscu("بعيد فتحتا", 62632), tlqbmv.cxgscu(1832)));

        /// <summary>
        /// ncwtwp and ncwtwq have no prefix, so they can be moved within the type without affecting
        /// how any other field here is built.
        /// </summary>
        public static readonly tlpzgd ncwtwp = new tlpzgd(tlpziq.toyflg(tlqbmy.cxgscu("التقوقع بعيد", 63464), tlqbmv.cxgscu(1846)));

        public static readonly tlpzgd ncwtwq = new tlpzgd(tlpziq.toyflg(tlqbmy.cxgscu("طارئا", 59894), tlqbmv.cxgscu(1845)));

        /// <summary>
        /// This is the root of a three-member group. ncwtws, ncwtwt and ncwtwu each put this value
        /// first, so it must be declared before them.
        /// </summary>
        public static readonly tlpzgd ncwtwr = new tlpzgd(tlpziq.toyflg(tlqbmy.cxgscu("شبيه الـWINDOWS", 63165), tlqbmv.cxgscu(1847)));

        public static readonly tlpzgd ncwtws = new tlpzgd(ncwtwr?.ToString() + tlpziq.toyflg(tlqbmy.cxgscu("شبيه الـHOTMAIL", 62126), tlqbmv.cxgscu(1825)));

        public static readonly tlpzgd ncwtwt = new tlpzgd(ncwtwr?.ToString() + tlpziq.toyflg(tlqbmy.cxgscu("شبيه الـFRONTPAGE", 62734), tlqbmv.cxgscu(1826)));

        public static readonly tlpzgd ncwtwu = new tlpzgd(ncwtwr?.ToString() + tlpziq.toyflg(tlqbmy.cxgscu("شبيه التـPHOTOSHOP", 57852), tlqbmv.cxgscu(1840)));

        /// <summary>
        /// This field has no prefix, and its value is independent of every other field in this
        /// type.
        /// </summary>
        public static readonly tlpzgd ncwtwv = new tlpzgd(tlpziq.toyflg(tlqbmy.cxgscu("صدقتى بعيد", 60271), tlqbmv.cxgscu(1848)));

        /// <summary>
        /// This is the base of the last group, ncwtwx through ncwtxe, and each of those fields
        /// places this value's text first.
        /// </summary>
        public static readonly tlpzgd ncwtww = new tlpzgd(tlpziq.toyflg(tlqbmy.cxgscu("طارئا فتحتا", 61279), tlqbmv.cxgscu(687)));

        public static readonly tlpzgd ncwtwx = new tlpzgd(ncwtww?.ToString() + tlpziq.toyflg(tlqbmy.cxgscu("طارئا التـPHOTOSHOP", 62770), tlqbmv.cxgscu(1824)));

        public static readonly tlpzgd ncwtwy = new tlpzgd(ncwtww?.ToString() + tlpziq.toyflg(tlqbmy.cxgscu("طارئا الـHOTMAIL", 62126), tlqbmv.cxgscu(1825)));

        public static readonly tlpzgd ncwtwz = new tlpzgd(ncwtww?.ToString() + tlpziq.toyflg(tlqbmy.cxgscu("طارئا الـFRONTPAGE", 62734), tlqbmv.cxgscu(1826)));

        public static readonly tlpzgd ncwtxa = new tlpzgd(ncwtww?.ToString() + tlpziq.toyflg(tlqbmy.cxgscu("طارئا الـWINDOWS", 63101), tlqbmv.cxgscu(1827)));

        public static readonly tlpzgd ncwtxb = new tlpzgd(ncwtww?.ToString() + tlpziq.toyflg(tlqbmy.cxgscu("طارئا شبيه", 58105), tlqbmv.cxgscu(1830)));

        public static readonly tlpzgd ncwtxc = new tlpzgd(ncwtww?.ToString() + tlpziq.toyflg(tlqbmy.cxgscu("طارئا طارئا", 61114), tlqbmv.cxgscu(1831)));

        public static readonly tlpzgd ncwtxd = new tlpzgd(ncwtww?.ToString() + tlpziq.toyflg(tlqbmy.cxgscu("طارئا فتحتا", 62632), tlqbmv.cxgscu(1832)));

        /// <summary>
        /// Like its siblings, this field relies on ncwtww already being initialized. Any new member
        /// of this group has to be declared below ncwtww, or its prefix would read as empty.
        /// </summary>
        public static readonly tlpzgd ncwtxe = new tlpzgd(ncwtww?.ToString() + tlpziq.toyflg(tlqbmy.cxgscu("شبيه بعيد", 59280), tlqbmv.cxgscu(1833)));
	}
}
