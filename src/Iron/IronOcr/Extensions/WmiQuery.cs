/*
 * Runs WQL queries through System.Management and copies the results into plain .NET values before
 * the searcher and collection are disposed, so nothing returned depends on live WMI objects.
 * GetPropertyValues yields one joined string of the chosen properties per returned object, and
 * GetObjects yields one name-to-value dictionary per object. Only per-object work sits inside a
 * try, so errors raised while running the query or enumerating the collection reach the caller.
 */
namespace IronOcr.Extensions
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    using System.Text;

    internal static class WmiQuery
    {
        public static string[] GetPropertyValues(string query, params string[] propertyNames)
        {
            if (query == null)
            {
                throw new ArgumentNullException(ioddbf.ucsqxp(iodiio.agynar("", 63493), iodiil.agynah(1462)));
            }

            if (propertyNames == null)
            {
                throw new ArgumentNullException(ioddbf.ucsqxp(iodiio.agynar("", 63737), iodiil.agynah(1463)));
            }

            var returnValue = new List<string>();
            using (var mosSearcher = new ManagementObjectSearcher(query))
            {
                using (var collection = mosSearcher.Get())
                {
                    foreach (var managementObject in collection)
                    {
                        // A ManagementException, such as one for a property name the object lacks,
                        // drops this object's whole string, because the Add below is inside the
                        // try.
                        try
                        {
                            var sb = new StringBuilder();
                            // Properties are read from position iodiil.agynah(1) onward in steps
                            // of iodiil.agynah(0). A null value, or one no longer than
                            // iodiil.agynah(1) characters, is skipped and adds nothing.
                            for (var i = iodiil.agynah(1); i < propertyNames.Length; i += iodiil.agynah(0))
                            {
                                var obj = managementObject[propertyNames[i]];
                                if (obj == null)
                                {
                                    continue;
                                }

                                var value = obj.ToString();
                                if (value.Length <= iodiil.agynah(1))
                                {
                                    continue;
                                }

                                // The separator, itself a computed string, goes before each value
                                // whose position is past the starting index.
                                if (i > iodiil.agynah(1))
                                {
                                    sb.Append(ioddbf.ucsqxp(iodiio.agynar("", 62502), iodiil.agynah(1464)));
                                }

                                sb.Append(value);
                            }

                            returnValue.Add(sb.ToString());
                        }
                        catch (ManagementException)
                        {
                        }
                    }
                }
            }

            return returnValue.ToArray();
        }

        public static IEnumerable<Dictionary<string, object>> GetObjects(string query)
        {
            if (query == null)
            {
                throw new ArgumentNullException(ioddbf.ucsqxp(iodiio.agynar("", 59598), iodiil.agynah(1465)));
            }

            var results = new List<Dictionary<string, object>>();
            using (var mosSearcher = new ManagementObjectSearcher(query))
            {
                using (var collection = mosSearcher.Get())
                {
                    foreach (var managementObject in collection)
                    {
                        // Here the dictionary is added after the try, so an object whose property
                        // enumeration fails still contributes the entries gathered before the
                        // failure. Properties with null values are left out rather than stored as
                        // null.
                        var itemProperties = new Dictionary<string, object>();
                        try
                        {
                            foreach (var property in managementObject.Properties)
                            {
                                var value = property.Value;

                                if (value != null)
                                {
                                    itemProperties.Add(property.Name, value);
                                }
                            }
                        }
                        catch (ManagementException)
                        {
                        }

                        results.Add(itemProperties);
                    }
                }
            }

            // The list is filled eagerly, so the query runs when GetObjects is called rather than
            // when its result is enumerated.
            return results;
        }
    }
}
