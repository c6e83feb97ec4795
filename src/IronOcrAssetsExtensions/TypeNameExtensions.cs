/*
 * Turns a tlpyzh value into a type-name string, and turns one of two forms of an
 * InvalidOperationException throw statement into the other. Each string comes from tlpziq.toyflg,
 * given a literal and a tlqbmv.cxgscu value. Input that matches nothing returns string.Empty and
 * does not throw.
 */
namespace IronOcr.Assets.Extensions
{
    internal static class TypeNameExtensions
    {
        public static string GetTypeName(tlpyzh dataType)
        {
            // Values not listed here, tlmopr for example if it exists, fall through to the
            // empty-string return below. The tlmopo and tlmopp cases pass different literals.
            switch (dataType)
            {
                case tlpyzh.tlmopd:
                    return tlpziq.toyflg("Byte", tlqbmv.cxgscu(294));
                case tlpyzh.tlmope:
                    return tlpziq.toyflg("System.Char", tlqbmv.cxgscu(1232));
                case tlpyzh.tlmopf:
                    return tlpziq.toyflg("System.DateTime", tlqbmv.cxgscu(1233));
                case tlpyzh.tlmopg:
                    return tlpziq.toyflg("System.Decimal", tlqbmv.cxgscu(1234));
                case tlpyzh.tlmopi:
                    return tlpziq.toyflg("System.Double", tlqbmv.cxgscu(1235));
                case tlpyzh.tlmoph:
                    return tlpziq.toyflg("System.Int16", tlqbmv.cxgscu(1236));
                case tlpyzh.tlmopk:
                    return tlpziq.toyflg("System.Int32", tlqbmv.cxgscu(1237));
                case tlpyzh.tlmopl:
                    return tlpziq.toyflg("System.Int64", tlqbmv.cxgscu(1054));
                case tlpyzh.tlmopm:
                    return tlpziq.toyflg("int", tlqbmv.cxgscu(900));
                case tlpyzh.tlmopn:
                    return tlpziq.toyflg("System.SByte", tlqbmv.cxgscu(1238));
                case tlpyzh.tlmopo:
                    return tlpziq.toyflg("System.Float", tlqbmv.cxgscu(1239));
                case tlpyzh.tlmopp:
                    return tlpziq.toyflg("System.Single", tlqbmv.cxgscu(1240));
                case tlpyzh.tlmopj:
                    return tlpziq.toyflg("System.String", tlqbmv.cxgscu(1241));
                case tlpyzh.tlmopq:
                    return tlpziq.toyflg("System.UInt16", tlqbmv.cxgscu(1242));
            }
            return string.Empty;
        }

        public static string FormatThrowStatement(string statement, params object[] args)
        {
            // A null statement, or one that matches neither form, leaves template null and returns
            // an empty string.
            string template = null;
            if (statement != null)
            {
                // The two branches swap forms. The short form maps to the System-qualified form
                // with the argument quoted, and the System-qualified form maps back to the short
                // form.
                if (statement == tlpziq.toyflg("throw new InvalidOperationException({0});", tlqbmv.cxgscu(1243)))
                {
                    template = tlpziq.toyflg("throw new System.InvalidOperationException(\"{0}\");", tlqbmv.cxgscu(1245));
                }
                else if (statement == tlpziq.toyflg("throw new System.InvalidOperationException({0});", tlqbmv.cxgscu(1244)))
                {
                    template = tlpziq.toyflg("throw new InvalidOperationException({0});", tlqbmv.cxgscu(323));
                }
            }
            if (template == null)
            {
                return string.Empty;
            }
            // Both templates contain {0}, so calling this with no args makes string.Format throw
            // FormatException rather than return.
            return string.Format(template, args);
        }
    }

}
