/*
 * Describes one API usage record stored in the ApiUsageData table through TableModel, holding a
 * method name, a call count and an optional parameter dictionary. The user constructors set the
 * partition key from the current UTC time and copy the license key, product name and product
 * version from the library information object. The four-argument constructor runs the
 * three-argument one first and then replaces the parameters.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Api Request log
    /// </summary>
    [TableName("ApiUsageData")] // Table name
    internal class ApiUsageData : TableModel<ApiUsageData>, xjirnv
    {
        private string _methodName = "";
        /// <summary>
        /// Defaults to 1, so a new record carries a count of one unless it is set.
        /// </summary>
        private int _count = 1;
        private Dictionary<string, object> _parameters = new Dictionary<string, object>();

        #region Implementation 

        [Newtonsoft.Json.JsonProperty(PropertyName = "MethodName")]
        public string MethodName { get => _methodName; set => _methodName = value; }

        [Newtonsoft.Json.JsonProperty(PropertyName = "Count")]
        public int Count { get => _count; set => _count = value; }

        [Newtonsoft.Json.JsonProperty(PropertyName = "Parameters")]
        public Dictionary<string, object> Parameters { get => _parameters; set => _parameters = value; }

        #endregion

        #region Reserved Constructor - used by JSON Library

        public ApiUsageData() { }

        #endregion

        #region User Constructor 

        public ApiUsageData(string licenseKey, string methodName, xjirdg libraryInfo)
        {
            PartitionKey = System.DateTime.UtcNow.ToString(xjirwl.pdciqh(38949));
            LicenseKey = licenseKey;
            MethodName = methodName;
            ProductName = libraryInfo?.mdaltx ?? "";
            // With null library info the version is an empty string; otherwise the assembly full
            // name is parsed, and a name without a version part also gives an empty string.
            ProductVersion = libraryInfo != null ? new AssemblyName(libraryInfo.mdaltv.FullName ?? "").Version?.ToString() ?? "" : "";
        }

        public ApiUsageData(string licenseKey, string methodName, xjirdg libraryInfo, Dictionary<string, object> parameters) : this(licenseKey, methodName, libraryInfo)
        {
            // A null parameters argument becomes an empty dictionary, so Parameters is not null
            // after this constructor.
            Parameters = parameters ?? new Dictionary<string, object>();
        }
        #endregion

        /// <summary>
        /// False when Parameters is null or empty, true when it holds at least one entry.
        /// </summary>
        public bool HasParameters() => this.Parameters?.Any() ?? false;

       
    }
}
