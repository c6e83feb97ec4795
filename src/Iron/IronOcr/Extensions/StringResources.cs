/*
 * Both methods produce text only through ioddbf.ucsqxp applied to an iodiio.agynar result and an
 * iodiil.agynah value, so no literal text is held here. GetName maps members of iodcrw to such
 * strings. FormatMessage matches the key against two computed strings, picks one of two format
 * templates and fills it with the caller's arguments.
 */
namespace IronOcr.Extensions
{
    internal static class StringResources
    {
        public static string GetName(iodcrw value)
        {
            switch (value)
            {
                case iodcrw.svkpoe:
                    return ioddbf.ucsqxp(iodiio.agynar("", 63501), iodiil.agynah(1447));

                case iodcrw.svkpof:
                    return ioddbf.ucsqxp(iodiio.agynar("", 63298), iodiil.agynah(1313));

                case iodcrw.svkpog:
                    return ioddbf.ucsqxp(iodiio.agynar("", 57434), iodiil.agynah(1448));

                case iodcrw.svkpoh:
                    return ioddbf.ucsqxp(iodiio.agynar("", 59686), iodiil.agynah(1356));

                case iodcrw.svkpoj:
                    return ioddbf.ucsqxp(iodiio.agynar("", 61134), iodiil.agynah(1449));

                case iodcrw.svkpoi:
                    return ioddbf.ucsqxp(iodiio.agynar("", 58410), iodiil.agynah(1450));

                case iodcrw.svkpol:
                    return ioddbf.ucsqxp(iodiio.agynar("", 58251), iodiil.agynah(1451));

                case iodcrw.svkpom:
                    return ioddbf.ucsqxp(iodiio.agynar("", 59534), iodiil.agynah(1452));

                case iodcrw.svkpon:
                    return ioddbf.ucsqxp(iodiio.agynar("", 63643), iodiil.agynah(1453));

                case iodcrw.svkpoo:
                    return ioddbf.ucsqxp(iodiio.agynar("", 59295), iodiil.agynah(1454));

                case iodcrw.svkpop:
                    return ioddbf.ucsqxp(iodiio.agynar("", 63597), iodiil.agynah(1455));

                case iodcrw.svkpoq:
                    return ioddbf.ucsqxp(iodiio.agynar("", 59861), iodiil.agynah(1456));

                case iodcrw.svkpok:
                    return ioddbf.ucsqxp(iodiio.agynar("", 59705), iodiil.agynah(1457));

                case iodcrw.svkpor:
                    return ioddbf.ucsqxp(iodiio.agynar("", 58417), iodiil.agynah(499));

                // iodcrw.svkpos, like any value without a case of its own, ends at the empty
                // string below.
                case iodcrw.svkpos:
                    break;
            }

            return string.Empty;
        }

        /// <summary>
        /// The key is compared with ordinal string equality. A key other than the two recognised
        /// ones returns an empty string without formatting, and args is then ignored.
        /// </summary>
        public static string FormatMessage(string key, params object[] args)
        {
            string result = null;
            if (key == ioddbf.ucsqxp(iodiio.agynar("", 62557), iodiil.agynah(1458)))
            {
                result = ioddbf.ucsqxp(iodiio.agynar("", 62548), iodiil.agynah(1460));
            }
            else if (key == ioddbf.ucsqxp(iodiio.agynar("", 60527), iodiil.agynah(1459)))
            {
                result = ioddbf.ucsqxp(iodiio.agynar("", 61950), iodiil.agynah(1461));
            }

            if (result == null)
            {
                return string.Empty;
            }

            // string.Format throws FormatException when the template refers to more arguments than
            // args supplies.
            return string.Format(result, args);
        }
    }
}
