/*
 * Wraps another vjrthw by copying each of its fields once, at construction, into readonly fields
 * exposed through the same interface properties. The only change is the key: wxnspk returns a
 * fixed value, while the source's own key stays readable through vtyxce.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Log parameters copied from another set, with a fixed key
    /// </summary>
    internal class vjrtsw : vjrthw
    {
        /// <summary>
        /// Fields are assigned only in the constructor, so later changes to the source's settable
        /// properties do not reach this copy.
        /// </summary>
        private readonly Assembly assembly;
        private readonly DateTime timestamp;
        private readonly string parameters;
        private readonly string extraInfo;
        private readonly string originalParameters;
        private readonly string buildConfiguration;
        private readonly string assemblyVersion;
        private readonly string productNamespace;
        private readonly string assemblyName;
        private readonly string code;
        private readonly string message;
        private readonly string lineStackTrace;
        private readonly string filePath;
        
        public Assembly wxnspi => assembly;
        public DateTime wxnspj => timestamp;
        /// <summary>
        /// vjrtss query builders read wxnspk, so they see the fixed key instead of the source's.
        /// </summary>
        public string wxnspk => parameters;
        public string wxnspt => extraInfo;
        public string vtyxce => originalParameters; 
        public string wxnsps => buildConfiguration;
        public string wxnspl => assemblyVersion;
        public string wxnspm => productNamespace;
        public string wxnspn => assemblyName;
        public string wxnspo => code;
        public string wxnspp => message;
        public string wxnspq => lineStackTrace;
        public string wxnspr => filePath;

        /// <summary>
        /// Initializes a new instance of the <see cref="vjrtsw"/> class.
        /// </summary>
        /// <param name="source">The parameters to pass in</param>
        public vjrtsw(vjrthw source)
        {
            assembly = source.wxnspi;
            // Read once, so when the source is a vjrtsx, whose wxnspj returns DateTime.UtcNow on
            // each read, the construction time is kept.
            timestamp = source.wxnspj;
            parameters = VJRT_UNYSVW.vjrt_raw_225;
            // Kept so the replaced key is still available through vtyxce.
            originalParameters = source.wxnspk;
            assemblyVersion = source.wxnspl;
            productNamespace = source.wxnspm;
            assemblyName = source.wxnspn;
            code = source.wxnspo;
            message = source.wxnspp;
            lineStackTrace = source.wxnspq;
            filePath = source.wxnspr;
            buildConfiguration = source.wxnsps;
            extraInfo = source.wxnspt;
        }
    }
}
