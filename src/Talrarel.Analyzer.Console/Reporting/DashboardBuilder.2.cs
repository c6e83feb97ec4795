/*
 * Loads the dashboard template from the resources as XML, injects the report data into it and
 * writes it to a file. Because the constructor parses the template, PopulateData and then Save can
 * be called on any new instance.
 */
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Xml.Linq;

namespace Talrarel.Analyzer.Console.Reporting
{
    using System.Security;

    internal class DashboardBuilder
    {

        protected XDocument Template { get; private set; }

        protected string DataScript { get; set; }

        public DashboardBuilder()
        {
            InitializeTemplate();
        }

        void InitializeTemplate()
        {
            Template = XDocument.Parse(Properties.Resources.template);
        }

        public void PopulateData(string reportData)
        {
            var contentScriptElement = Template.Descendants("script").FirstOrDefault(e => e.Attribute("id")?.Value == "ReportDataFile");
            if (contentScriptElement == null)
                throw new ApplicationException("The template is invalid.");


            // reportData is inserted unquoted as the value of rawChartData, so it must already be
            // a JavaScript literal such as JSON. A repeated call replaces the earlier script.
            var scriptString = $"var rawChartData={reportData};";
            contentScriptElement.SetValue(scriptString);
        }

        public void Save(string fileName) => Template.Save(fileName);


        private string EscapeXml(string xmlContent)
        {
            return SecurityElement.Escape(xmlContent);
        }
    }
}
