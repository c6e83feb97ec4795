using System.IO;

namespace Talrarel.Analyzer.Console.Reporting
{
    /// <summary>
    /// A reporter that describes files one at a time and then hands its summary to the dashboard.
    /// </summary>
    public interface IFileReporter
    {
        /// <summary>
        /// The JSON key under which this reporter's data appears in the dashboard.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Describes a single file.
        /// </summary>
        /// <param name="file">The file to describe.</param>
        void Describe(FileInfo file);

        /// <summary>
        /// Gets reporter-specifc data/summary based on all files analysed.
        /// </summary>
        /// <returns>A reporter data object to be combined with other reporter data.</returns>
        object GetData();
    }
}
