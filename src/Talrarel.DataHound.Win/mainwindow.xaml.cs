using Talrarel.DataHound.Win.Controllers;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Talrarel.DataHound.Win
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public StartScan ScanWindow;

        public MainWindow()
        {
            InitializeComponent();
            InitializeReports();
        }

        /// <summary>
        /// Initializes report folder and sets reports to existing reports in there
        /// </summary>
        private void InitializeReports()
        {
            // The folder must exist before GetFiles, which throws on a missing directory.
            // CreateDirectory also creates missing parents.
            if (!Directory.Exists(Constants.REPORTS_PATH))
            {
                Directory.CreateDirectory(Constants.REPORTS_PATH);
            }
            RefreshReports();
        }

        /// <summary>
        /// Refreshes reports data grid by adding all files in the report folder to datagrid
        /// </summary>
        public void RefreshReports()
        {
            reportsDataGrid.Items.Clear();

            foreach (string filename in Directory.GetFiles(Constants.REPORTS_PATH, "*.htm"))
            {
                var creationTime = File.GetCreationTime(filename);
                // The grid binds Time, File, View and Export by name. File supplies the
                // NavigateUri of both hyperlink columns.
                reportsDataGrid.Items.Add(new { Time = creationTime, File = filename ?? "", View = "View Report", Export = "Export Report" });
            }
        }

        /// <summary>
        /// On click for hyper link in datagrid, opens the linked file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void openReport(object sender, RoutedEventArgs e)
        {
            var link = (Hyperlink)e.OriginalSource;
            // Shell execute opens the report's file URI with the default handler for .htm files.
            _ = Process.Start(new ProcessStartInfo
            {
                FileName = link.NavigateUri.AbsoluteUri,
                UseShellExecute = true,
            });
        }

        /// <summary>
        /// On click for hyper link in datagrid, opens save file dialog for the file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void exportReport(object sender, RoutedEventArgs e)
        {
            var link = (Hyperlink)e.OriginalSource;
            using (var fileBrowser = new System.Windows.Forms.SaveFileDialog())
            {
                fileBrowser.Filter = "Reports (*.htm)|*.htm";
                fileBrowser.DefaultExt = ".htm";
                fileBrowser.AddExtension = true;

                if (fileBrowser.ShowDialog() == System.Windows.Forms.DialogResult.OK && !string.IsNullOrWhiteSpace(fileBrowser.FileName))
                {
                    // LocalPath turns the file URI back into a path. Passing true replaces an
                    // existing file at the target.
                    File.Copy(link.NavigateUri.LocalPath, fileBrowser.FileName, true);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Error when exporting the report occured, please contact support.", "Error");
                }

            }
        }

        /// <summary>
        /// clears report folder
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClearReportsButton_Click(object sender, RoutedEventArgs e)
        {
            // Deletes only .htm files in the report folder; any other files stay.
            foreach (string filename in Directory.GetFiles(Constants.REPORTS_PATH, "*.htm"))
            {
                File.Delete(filename);
            }

            WriteReportsToGrid();
        }

        // When the wizard button has been pressed, show the start scna pane from policy scanning
        private void RunWizardButton_Click(object sender, RoutedEventArgs e)
        {
            // Each wizard run gets a new controller. ShowDialog blocks until the scan window
            // closes.
            ScanWindow = new StartScan(new DefaultController(), this);
            ScanWindow.ShowDialog();
        }

        /// <summary>
        /// Writes reports to data grid
        /// </summary>
        private void WriteReportsToGrid()
        {
            reportsDataGrid.Items.Clear();
            foreach (string filename in Directory.GetFiles(Constants.REPORTS_PATH, "*.htm"))
            {
                var creationTime = File.GetCreationTime(filename);
                reportsDataGrid.Items.Add(new { Time = creationTime, File = filename ?? "", View = "View Report" });
            }
        }
    }
}
