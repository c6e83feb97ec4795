/*
 * Providers derived from ProviderBase write information into the ReportNode given at construction,
 * and each subclass supplies Info. Query builds query text from the requested property names and a
 * class name, runs it through WMIHelper and turns each non-empty row into a ReportNode. System and
 * Os pass fixed property lists to Query and store the resulting list under one section key.
 * AddError collects serialized exceptions, and AppendErrors writes them out only when any exist.
 */
using System;
using System.Collections.Generic;

namespace IronOcr.Assets.Extensions
{
    /// <summary>
    /// Base for providers writing their information into a report node
    /// </summary>
    internal abstract class ProviderBase : InformationProvider
    {
        private ReportNode _node;
        private readonly List<ReportNode> _errors;

        public abstract void Info();

        public List<ReportNode> Errors => _errors;

        public ReportNode Node => _node;

        public ProviderBase(ReportNode node)
        {
            _node = node;
            _errors = new List<ReportNode>();
        }

        protected void AppendErrors(ReportNode target)
        {
            // An empty error list is skipped, so a report with no errors gets no errors key at
            // all.
            if (Errors.Count != 0)
            {
                target.AddObject(ErrorsKey, Errors);
            }
        }

        protected void AddError(Exception exception)
        {
            // Any failure while serializing the exception is swallowed, so recording an error
            // never throws out of a provider.
            try
            {
                Errors.Add(NodeSerializer.ToNode(exception, false, true));
            }
            catch (Exception)
            {
            }
        }

        protected virtual List<ReportNode> Query(string[] properties, string className)
        {
            var results = new List<ReportNode>();
            // The property names are joined with the separator constant between the select and
            // from constants, so the array's order sets the order of the queried columns.
            foreach (var row in WMIHelper.Query(QuerySelect + string.Join(QuerySeparator, properties) + QueryFrom + className))
            {
                IDictionary<string, object> values = row;
                // Null or empty rows are dropped, so the result can have fewer nodes than the
                // query returned rows.
                if (values == null || values.Count == 0)
                {
                    continue;
                }

                var node = new ReportNode();
                foreach (var property in properties)
                {
                    // A requested property the row lacks is left out of the node rather than added
                    // as null.
                    if (values.TryGetValue(property, out var value))
                    {
                        node.AddValue(NodeSerializer.FormatKey(property), value);
                    }
                }
                results.Add(node);
            }
            return results;
        }
    }

    /// <summary>
    /// Referenced by <see cref="ProviderTypes"/>
    /// </summary>
    internal sealed class System : ProviderBase
    {
        public System(ReportNode node) : base(node)
        {
        }

        public override void Info()
        {
            string[] properties =
            {
                SystemDateTime, SystemProcessorType, SystemProcessors, SystemLoadAverage, SystemRam, SystemPath,
                ComSpec, NumberOfProcessors,
            };
            // The whole list of row nodes is stored as one value under the system section key.
            Node.AddValue(SystemSection, Query(properties, SystemIterativeContent));
        }
    }

    /// <summary>
    /// Referenced by <see cref="ProviderTypes"/>.
    /// </summary>
    internal sealed class Os : ProviderBase
    {
        public Os(ReportNode node) : base(node)
        {
        }

        public override void Info()
        {
            string[] properties =
            {
                ProcessorArchitecture, ServicePack, UptimeMs, UpTimeCounter, OsProperty05, OsProperty06,
                OsProperty07, OsProperty08, OsProperty09, OsProperty10, OsProperty11, OsProperty12,
                OsProperty13, OsProperty14,
            };
            Node.AddValue(SectionNameOSVersion, Query(properties, OsClassName));
        }
    }
}
