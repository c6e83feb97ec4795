/*
 * Parses an XML dashboard template from resources and writes the report data into it as a script.
 * The data goes inside the script element whose id is ReportDataFile, and the document can then be
 * saved to a file. PopulateData must be called before Save, or the template is written out without
 * data.
 */
using System;
using System.Linq;
using System.Xml.Linq;

namespace Talrarel.Analyzer.Console.Reporting
{
    internal class DashboardBuilder
    {
        protected XDocument Template { get; private set; }
        protected string DataScript { get; set; }

        public DashboardBuilder()
        {
            InitializeTemplate();
        }

        private void InitializeTemplate()
        {
            Template = XDocument.Parse(Properties.Resources.template);
        }

        public void PopulateData(string reportData)
        {
            //Find the id of the script we will be injecting into
            var variableNameElement = Template
                .Descendants("script")
                .FirstOrDefault(e => e.Attribute("id")?.Value == "ReportDataFile");

            // A template with no script element carrying this id cannot take the data, so it is
            // rejected.
            if (variableNameElement == null)
                throw new ApplicationException("The template is invalid.");

            //Parse the injectable script
            var scriptString = $"var rawChartData={reportData};";


            // SetValue replaces the element's content. reportData is inserted verbatim, so it must
            // already be a valid JavaScript expression, such as JSON.
            variableNameElement.SetValue(scriptString);
        }

        public void Save(string fileName)
        {
            Template.Save(fileName);
        }
    }
}
