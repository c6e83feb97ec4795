using System;
using System.Configuration;
using System.IO;
using System.Text;
using Talrarel.ContentExtractor;
using ZenlaLio;

namespace Talrarel.Analyzer.Console.Reporting
{
    /// <summary>
    /// Evaluates files against the selected DLP policies and lists every match in a CSV file.
    /// </summary>
    class DlpReporter : IFileReporter
    {
        private const string TenantId = "Talrarel";

        private readonly string[] _selectedPolicies;

        private readonly string _csvFile;

        private readonly object _csvLock = new object();

        private Landaria_DlpEngine _engine;

        private Landaria_DLP_EvaluationOptions _evaluationOptions;

        private FileSetDescription _matchedFiles = new FileSetDescription();

        public string Name { get { return "dlp"; } }

        /// <summary>
        /// Starts the DLP engine when policies are selected and writes the header of
        /// <paramref name="saveLocation"/>/<paramref name="name"/>.csv.
        /// </summary>
        public DlpReporter(string name, string saveLocation, string[] selectedPolicies)
        {
            _selectedPolicies = selectedPolicies;
            _csvFile = Path.Combine(saveLocation, name + ".csv");

            // Without policies no engine is started and no file matches. The engine checks the
            // licence key from App.config and throws when it refuses it.
            if (_selectedPolicies.Length > 0)
            {
                var licenseKey = ConfigurationManager.AppSettings.GetValueOrDefault("LandariaLicenseKey");
                _engine = new Landaria_DlpEngine(licenseKey, new LoggingOptions_NoLogging(), new ResourcePolicyLoader(), new ResourceClassificationRuleLoader());
                _evaluationOptions = new Landaria_DLP_EvaluationOptions();
            }

            File.WriteAllText(_csvFile, "File,Policy" + Environment.NewLine);
        }

        /// <summary>
        /// Describes a single file.
        /// </summary>
        /// <param name="file">The file to describe.</param>
        public void Describe(FileInfo file)
        {
            if (_engine == null)
                return;

            byte[] text;
            using (var stream = file.OpenRead())
            {
                text = Encoding.UTF8.GetBytes(Extract.FromStream(stream, file.Extension, false));
            }

            var matched = false;
            foreach (var policyId in _selectedPolicies)
            {
                var result = _engine.evaluateBuffer(TenantId, policyId, text, null, _evaluationOptions);

                // A policy matches when the engine's result lists a violation.
                if (result.SelectNodes("//*[local-name()='Violation']").Count > 0)
                {
                    matched = true;
                    lock (_csvLock)
                    {
                        File.AppendAllText(_csvFile, $"\"{file.FullName.Replace("\"", "\"\"")}\",{policyId}{Environment.NewLine}");
                    }
                }
            }

            if (matched)
            {
                _matchedFiles.Add(file);
            }
        }

        /// <summary>
        /// Gets reporter-specifc data/summary based on all files analysed.
        /// </summary>
        /// <returns>A reporter data object to be combined with other reporter data.</returns>
        public object GetData()
        {
            return new { FileCount = _matchedFiles.Count, FileSize = _matchedFiles.Size.GetFileSizeString() };
        }
    }
}
