/*
 * Looks up a static string field by reflection. GetValue supplies fixed type and field names, and
 * ReadStaticField scans the loaded assemblies for the first type with that simple name and reads
 * the field. DefaultValue is returned whenever the type or field is not found or the read throws.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class AssemblyFieldReader
    {
        internal static string GetValue()
        {
            return ReadStaticField(rdlfrj.ifhtly(10511), rdlfrj.ifhtly(10730));
        }

        private static string ReadStaticField(string typeName, string fieldName)
        {
            try
            {
                // Matching uses Type.Name only, so the first type with that name in assembly
                // enumeration order wins, whatever its namespace.
                Type type = AppDomain.CurrentDomain.GetAssemblies()
                    .Where(assembly => (assembly.IsDynamic ? 1 : 0) == rdlfrk.ifhtmb(1))
                    .SelectMany(assembly => assembly.GetTypes())
                    .FirstOrDefault(candidate => candidate.Name.Equals(typeName));

                if (type == null)
                {
                    return DefaultValue;
                }

                System.Reflection.FieldInfo field = type.GetField(fieldName);

                if (field == null)
                {
                    return DefaultValue;
                }

                // Type.GetField with only a name finds public fields, and a non-string value makes
                // this cast throw, which the catch turns into DefaultValue.
                return (string) field.GetValue(null);
            }
            catch
            {
            }

            return DefaultValue;
        }

        internal static string DefaultValue = rdlfrj.ifhtly(10694);
    }
}
