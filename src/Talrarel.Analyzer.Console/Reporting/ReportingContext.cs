using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace Talrarel.Analyzer.Console.Reporting
{
    /// <summary>
    /// Encapsulates a set of reporters and allows for the analysis of files before producing a dashboard.
    /// </summary>
    public class ReportingContext
    {
        /// <summary>
        /// Gets the unique name of this context.
        /// </summary>
        public string Name { get; private set; } = Guid.NewGuid().ToString();

        /// <summary>
        /// Get the target save location for dashboard reports.
        /// </summary>
        public string SaveLocation { get; private set; }

        /// <summary>
        /// Gets the set of registered reporters.
        /// </summary>
        private List<IFileReporter> Reporters { get; } = new List<IFileReporter>();

        /// <summary>
        /// Creates a new instance of the <see cref="ReportingContext"/> class.
        /// </summary>
        /// <param name="saveLocation">The location to save report files to.</param>
        public ReportingContext(string saveLocation)
        {
            // Only null is rejected here; an empty or missing directory is not checked until the
            // dashboard is saved.
            if (saveLocation == null)
            {
                throw new ArgumentNullException(nameof(saveLocation));
            }

            SaveLocation = saveLocation;
        }

        /// <summary>
        /// Registers an <see cref="IFileReporter"/>
        /// </summary>
        /// <param name="reporter">The reporter to register.</param>
        public void RegisterReporter(IFileReporter reporter)
        {
            // Names must be unique because each one becomes a dictionary key in GetDataAsJson,
            // where a duplicate would throw.
            if (Reporters.Any(r => r.Name == reporter.Name))
            {
                throw new ArgumentException($"The reporter '{reporter.Name}' is already registered.");
            }

            Reporters.Add(reporter);
        }

        /// <summary>
        /// Summarises a file using all registered reporters.
        /// </summary>
        /// <param name="file">The file to summarise.</param>
        public void Analyse(FileInfo file)
        {
            // Registration is not synchronised, so reporters should all be registered before
            // Analyse runs on any thread.
            foreach (var reporter in Reporters)
            {
                reporter.Describe(file);
            }
        }

        /// <summary>
        /// Aggregates data from all reporters and uses it to produce a dashboard file.
        /// </summary>
        /// <returns>The location of the saved dashboard file.</returns>
        public string SaveDashboard()
        {
            var dashboard = new DashboardBuilder();
            dashboard.PopulateData(GetDataAsJson());

            // The file name is this context's GUID, so each context writes its own dashboard file.
            var saveLocation = Path.Combine(SaveLocation, Name + ".htm");
            dashboard.Save(saveLocation);

            return saveLocation;
        }

        /// <summary>
        /// Gets all reporter data as a JSON string.
        /// </summary>
        /// <returns>JSON representing all reporter data.</returns>
        private string GetDataAsJson()
        {
            var dict = new Dictionary<string, object>();

            foreach (var rep in Reporters)
            {
                dict.Add(rep.Name, rep.GetData());
            }

            // The dictionary maps each reporter name to its anonymous data object, serialised in
            // registration order.
            return JsonConvert.SerializeObject(dict);
        }
    }
}
