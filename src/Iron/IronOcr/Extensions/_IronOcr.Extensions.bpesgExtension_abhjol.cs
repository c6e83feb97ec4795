/*
 * Runs WMI queries through ManagementObjectSearcher and flattens each returned management object
 * into plain data. One method joins a chosen list of properties into one string per object, and
 * the other copies every non-null property of each object into a name-to-value dictionary. Both
 * methods dispose the searcher and the result collection after enumerating, and both catch
 * ManagementException separately for each object so one failing object does not end the query.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace IronOcr.Extensions
{
    internal static class bpesgg 
    {
        /// <summary>
        /// Both arguments must be non-null or ArgumentNullException is thrown. The result holds one
        /// string per object, built from the requested properties in the given order.
        /// </summary>
        public static string[] fvapii(string query, params string[] propertyNames)
        {
            if (query == null)
                throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 62104), bpeusp.vskuhm(1274)));
            if (propertyNames == null)
                throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 57617), bpeusp.vskuhm(1275)));
            List<string> results = new List<string>();
            using (var searcher = new ManagementObjectSearcher(query))
                using (var collection = searcher.Get())
                    foreach (ManagementObject managementObject in collection)
                    {
                        // A ManagementException on one object drops that object's partial string,
                        // so the array can be shorter than the number of objects found.
                        try
                        {
                            System.Text.StringBuilder builder = new System.Text.StringBuilder();
                            for (int index = 0; index < propertyNames.Length; index++)
                            {
                                object value = managementObject[propertyNames[index]];
                                if (value != null)
                                {
                                    string text = value.ToString();
                                    // Null values and empty text are skipped, so an object with
                                    // nothing usable still adds an empty string.
                                    if (text.Length > 0)
                                    {
                                        // The separator depends on the property's position, not on
                                        // whether earlier text was written. With properties A and
                                        // B, where A is null and B is "x", the result is the
                                        // separator followed by "x".
                                        if (index > 0)
                                            builder.Append(bpespg.pyapmn(bpeuss.vskuhw("", 58929), bpeusp.vskuhm(787)));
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
            return results.ToArray();
        }
        /// <summary>
        /// The list is filled completely before it is returned, so the query runs on the call, not
        /// on enumeration. Each dictionary is keyed by property name and leaves out null-valued
        /// properties.
        /// </summary>
        public static IEnumerable<Dictionary<string, object>> fvapij(string query)
        {
            if (query == null)
                throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 59299), bpeusp.vskuhm(1276)));
            List<Dictionary<string, object>> results = new List<Dictionary<string, object>>();
            using (var searcher = new ManagementObjectSearcher(query))
                using (var collection = searcher.Get())
                    foreach (ManagementObject managementObject in collection)
                    {
                        var properties = new Dictionary<string, object>();
                        // If reading the properties throws ManagementException, the dictionary
                        // keeps the properties read so far and is still added.
                        try
                        {
                            foreach (PropertyData property in managementObject.Properties)
                            {
                                object value = property.Value;
                                if (value != null)
                                    properties.Add(property.Name, value);
                            }
                        }
                        catch (ManagementException)
                        {
                        }
                        results.Add(properties);
                    }
            return results;
        }
    }
}
