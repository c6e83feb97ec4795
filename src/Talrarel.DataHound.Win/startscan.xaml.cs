/*
 * Drives the policy selection and scan-start dialog, hiding the main window while it is open. The
 * user filters the controller's policies, chooses up to five, and then picks a folder. The folder,
 * a new GUID-named .htm report path in the reports folder and the chosen policies go to the
 * controller, which is then started. Controller progress events move the progress bar. At 100 the
 * controller is disposed, the main window's report list is refreshed and this window closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Threading;

namespace Talrarel.DataHound.Win
{
    /// <summary>
    /// Interaction logic for startscan.xaml
    /// </summary>
    public partial class StartScan : Window
    {
        /// <summary>
        /// The full policy list; its order sets the order of both lists and of the selection handed
        /// to the scan.
        /// </summary>
        private readonly IReadOnlyList<PolicyItem> _policies;
        private readonly Controllers.DefaultController _controller;
        private MainWindow _mainWindow;

        public double ProgressPrecentage { get => _controller.ProgressPrecentage; }
        /// <summary>
        /// Lowercased search text; when it is empty, every policy name matches.
        /// </summary>
        private string _policyFilter = "";
        /// <summary>
        /// Unique ids of the chosen policies, kept to at most five by the add handler.
        /// </summary>
        private List<string> _currentPolicies = new List<string>();

        public StartScan(Controllers.DefaultController controller, MainWindow mainWindow)
        {
            InitializeComponent();
            _controller = controller;
            _policies = _controller.AllPolicies;
            UpdatePolicyList();
            _controller.ProgressChanged += progressChanged;
            scanProgressBar.Maximum = 100;
            _mainWindow = mainWindow;
            // The main window stays hidden until ScanWindow_Closed shows it again.
            _mainWindow.Hide();
        }

        public void ScanWindow_Closed(object sender, CancelEventArgs e) { _mainWindow.Show(); }

        public void progressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Rounding to two decimals turns a value like 99.999 into 100, which triggers
            // completion below.
            var value = Math.Round(_controller.ProgressPrecentage, 2);

            // The bar is updated through the application dispatcher, so the handler can be raised
            // from a thread other than the UI thread.
            System.Windows.Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action(() =>
            {
                scanProgressBar.Value = value;
            }));

            // Completion is detected only by an exact 100 after rounding. The refresh and close
            // are queued at Send priority so they run ahead of pending Background bar updates.
            if (value == 100)
            {
                _controller.Dispose();

                System.Windows.Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Send, new Action(() =>
                {
                    _mainWindow.RefreshReports();
                }));

                System.Windows.Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Send, new Action(() =>
                {
                    Close();
                }));
            }
        }

        /// <summary>
        /// Reads every embedded .resources stream and parses as policy XML each entry whose key
        /// passes the filter below, except the combined rule pack key. Entries that fail to parse
        /// are skipped silently.
        /// </summary>
        public static List<PolicyItem> GetAllPolicies()
        {
            var policies = new List<PolicyItem>();

            var assembly = Assembly.GetExecutingAssembly();

            foreach (var embeddedResource in assembly.GetManifestResourceNames())
            {
                using (var rs = new ResourceReader(assembly.GetManifestResourceStream(embeddedResource)))
                {
                    var iter = rs.GetEnumerator();

                    while (iter.MoveNext())
                    {
                        var key = iter.Key as string;
                        if (key.Contains("DalviRio") && !key.Equals("DalviRioAll_DlpRulePack"))
                        {
                            try
                            {
                                policies.Add(new PolicyItem(iter.Value as string));
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }
            }

            return policies;
        }
        
        private void policiesSearch_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            _policyFilter = policiesSearch.Text.ToLower();
            UpdatePolicyList();
        }

        /// <summary>
        /// Updates both policy lists with values
        /// </summary>
        private void UpdatePolicyList()
        {
            policiesList.Items.Clear();
            currentPoliciesList.Items.Clear();
            foreach (var policy in _policies)
            {
                // A policy appears in the available list only if its name contains the filter and
                // it is not already chosen. Chosen policies always appear in the current list,
                // whatever the filter.
                if (policy.Name.ToLower().Contains(_policyFilter) && !_currentPolicies.Contains(policy.UniqueId))
                {
                    policiesList.Items.Add(policy);
                }
                if (_currentPolicies.Contains(policy.UniqueId))
                {
                    currentPoliciesList.Items.Add(policy);
                }
            }
        }

        private void addPoliciesButton_Click(object sender, RoutedEventArgs e)
        {
            // The limit is five chosen policies. For example, with three already chosen and four
            // selected, the loop adds two and stops, and the add button is then disabled.
            if(currentPoliciesList.Items.Count < 5)
            {
                foreach (PolicyItem item in policiesList.SelectedItems)
                {
                    if (_currentPolicies.Count >= 5)
                    {
                        break;
                    }
                    _currentPolicies.Add(item.UniqueId);
                }

                UpdatePolicyList();

                if (_currentPolicies.Count >= 5)
                {
                    this.addPoliciesButton.IsEnabled = false;
                    this.removePoliciesButton.IsEnabled = true;
                }
                else
                {
                    this.removePoliciesButton.IsEnabled = true;
                }
            }
        }

        private void removePoliciesButton_Click(object sender, RoutedEventArgs e)
        {
            foreach(PolicyItem item in currentPoliciesList.SelectedItems)
            {
                _currentPolicies.Remove(item.UniqueId);
            }

            UpdatePolicyList();

            // Removing frees room under the limit, so the add button is re-enabled unless nothing
            // is left to remove.
            if(_currentPolicies.Count == 0)
            {
                this.removePoliciesButton.IsEnabled = false;
            }
            else
            {
                this.addPoliciesButton.IsEnabled = true;
            }
        }

        private void startScanButton_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.MessageBox.Show("Select the folder that you want to scan.", "Information");

            using (var folderBrowser = new FolderBrowserDialog())
            {
                // Cancelling the dialog or returning an empty path shows an error and leaves the
                // selection screen as it was.
                if (folderBrowser.ShowDialog() == System.Windows.Forms.DialogResult.OK && !string.IsNullOrWhiteSpace(folderBrowser.SelectedPath))
                {
                    var items = System.IO.Directory.GetFiles(folderBrowser.SelectedPath);

                    // The selection controls are hidden and the progress bar is shown for the rest
                    // of the scan.
                    progressText.Visibility = System.Windows.Visibility.Visible;
                    startScanButton.Visibility = System.Windows.Visibility.Hidden;
                    scanProgressBar.Visibility = System.Windows.Visibility.Visible;
                    policiesList.Visibility = System.Windows.Visibility.Hidden;
                    currentPoliciesList.Visibility = System.Windows.Visibility.Hidden;
                    addPoliciesButton.Visibility = System.Windows.Visibility.Hidden;
                    removePoliciesButton.Visibility = System.Windows.Visibility.Hidden;
                    label1.Visibility = System.Windows.Visibility.Hidden;
                    label2.Visibility = System.Windows.Visibility.Hidden;
                    policiesSearch.Visibility = System.Windows.Visibility.Hidden;

                    _controller.SelectedPath = folderBrowser.SelectedPath;
                    // Each scan gets a new GUID file name in the reports folder, where the main
                    // window looks for .htm reports to list.
                    _controller.OutputFileName = $"{Constants.REPORTS_PATH}\\{Guid.NewGuid()}.htm";
                    // Policies are passed in the order of the full list, not in the order they
                    // were chosen.
                    _controller.SelectedPolicies = _policies.Where(p => _currentPolicies.Contains(p.UniqueId)).ToList();
                    

                    _controller.Start();
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Invalid path was provided for the scan.", "Error");
                }
            }
        }
    }
}
