/*
 * Runs WMI queries through ManagementObjectSearcher and copies the results into plain strings or
 * dictionaries. Each method reads every result before returning, so the searcher, collection and
 * enumerator are already disposed when the caller gets the data. A ManagementException raised
 * while reading one object affects only that object.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Text;

namespace IronOcr.Assets.Extensions
{
    internal static class WmiQuery
    {
        /// <summary>
        /// Returns one string per WMI object, made of the named properties' values in the order of
        /// valueParameterNames.
        /// </summary>
        public static string[] QueryPropertyValues(string wmiQueryString, params string[] valueParameterNames)
        {
            if (wmiQueryString == null)
            {
                throw new ArgumentNullException(tlpziq.toyflg("wmiQueryString", tlqbmv.cxgscu(1246)));
            }
            if (valueParameterNames == null)
            {
                throw new ArgumentNullException(tlpziq.toyflg("valueParameterNames", tlqbmv.cxgscu(1247)));
            }

            List<string> results = new List<string>();
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(wmiQueryString))
            {
                using (ManagementObjectCollection collection = searcher.Get())
                {
                    using (ManagementObjectCollection.ManagementObjectEnumerator enumerator = collection.GetEnumerator())
                    {
                        while (enumerator.MoveNext())
                        {
                            ManagementObject item = (ManagementObject)enumerator.Current;
                            try
                            {
                                StringBuilder builder = new StringBuilder();
                                // Null or empty values are skipped with no separator. The
                                // separator is added whenever index > 0, even if the builder is
                                // still empty. With names {A,B,C}: A="x", B=null, C="z" gives x,
                                // separator, z. A="" and B="y" gives separator, y.
                                for (int index = 0; index < valueParameterNames.Length; index++)
                                {
                                    // A property name the object lacks throws ManagementException
                                    // here. Because the Add below sits inside the try, that object
                                    // adds no entry at all. With zero names, each object adds an
                                    // empty string.
                                    object value = item[valueParameterNames[index]];
                                    if (value != null)
                                    {
                                        string text = value.ToString();
                                        if (text.Length > 0)
                                        {
                                            if (index > 0)
                                            {
                                                builder.Append(tlpziq.toyflg("=", tlqbmv.cxgscu(758)));
                                            }
                                            builder.Append(text);
                                        }
                                    }
                                }
                                results.Add(builder.ToString());
                            }
                            catch (ManagementException)
                            {
                            }
                        }
                    }
                }
            }
            // An empty query result gives an empty array, not null.
            return results.ToArray();
        }

        /// <summary>
        /// Returns one dictionary per WMI object, holding only the properties whose values are
        /// non-null, keyed by property name.
        /// </summary>
        public static IEnumerable<Dictionary<string, object>> QueryObjects(string wmiQueryString)
        {
            if (wmiQueryString == null)
            {
                throw new ArgumentNullException(tlpziq.toyflg("wmiQueryString", tlqbmv.cxgscu(1248)));
            }

            List<Dictionary<string, object>> results = new List<Dictionary<string, object>>();
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(wmiQueryString))
            {
                using (ManagementObjectCollection collection = searcher.Get())
                {
                    using (ManagementObjectCollection.ManagementObjectEnumerator enumerator = collection.GetEnumerator())
                    {
                        while (enumerator.MoveNext())
                        {
                            ManagementObject item = (ManagementObject)enumerator.Current;
                            Dictionary<string, object> properties = new Dictionary<string, object>();
                            // If reading the properties throws ManagementException, the dictionary
                            // keeps the entries added so far. It is still added below, so the
                            // count of results always equals the count of objects enumerated.
                            try
                            {
                                foreach (PropertyData property in item.Properties)
                                {
                                    object value = property.Value;
                                    if (value != null)
                                    {
                                        properties.Add(property.Name, value);
                                    }
                                }
                            }
                            catch (ManagementException)
                            {
                            }
                            results.Add(properties);
                        }
                    }
                }
            }
            // The list is filled eagerly, so each call queries WMI only once, however many times
            // the caller enumerates the result.
            return results;
        }
    }

}
