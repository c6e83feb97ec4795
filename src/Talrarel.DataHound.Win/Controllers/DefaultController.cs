using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Talrarel.DataHound.Win.Controllers
{
    /// <summary>
    /// Runs one scan of the wizard: the analyzer child process over the selected folder with the
    /// selected policies, and its progress.
    /// </summary>
    public class DefaultController : IDisposable
    {
        private readonly CrawlerChildProcess _crawler = new CrawlerChildProcess();

        public IReadOnlyList<PolicyItem> AllPolicies { get; } = StartScan.GetAllPolicies();

        public string SelectedPath { get; set; }

        public string OutputFileName { get; set; }

        public List<PolicyItem> SelectedPolicies { get; set; }

        public double ProgressPrecentage { get; private set; } = 0;

        public event ProgressChangedEventHandler ProgressChanged;

        /// <summary>
        /// Starts the analyzer and returns at once. The analyzer takes the report folder and names
        /// the report itself. Progress is raised from a background task as the child's progress
        /// moves, and once more at 100 after the child has ended.
        /// </summary>
        public void Start()
        {
            _crawler.Start(SelectedPath, Path.GetDirectoryName(OutputFileName), SelectedPolicies.Select(p => p.UniqueId).ToArray());

            Task.Run(() =>
            {
                while (_crawler.IsProcessRunning)
                {
                    if (_crawler.Progress != ProgressPrecentage)
                    {
                        OnProgressChanged(_crawler.Progress);
                    }
                    Thread.Sleep(100);
                }

                _crawler.Wait();
                OnProgressChanged(_crawler.Progress);
            });
        }

        private void OnProgressChanged(double progress)
        {
            ProgressPrecentage = progress;
            ProgressChanged?.Invoke(this, new ProgressChangedEventArgs((int)progress, null));
        }

        public void Dispose()
        {
            _crawler.Dispose();
        }
    }
}
