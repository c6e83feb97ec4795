using System;
using System.Collections;
using System.Globalization;
using System.Text;
using System.Xml.Linq;
using ZenlaLio;

namespace Talrarel.Analyzer.Console.Reporting
{
    /// <summary>
    /// Hands the DLP engine the policy template from the resources whose Metadata id is the asked id.
    /// </summary>
    class ResourcePolicyLoader : ILandariaPolicyLoader
    {
        public byte[] getPolicy(string strTenantId, string strPolicyId)
        {
            var resources = Properties.Resources.ResourceManager.GetResourceSet(CultureInfo.InvariantCulture, true, true);
            foreach (DictionaryEntry entry in resources)
            {
                if (!((string)entry.Key).EndsWith("_DlpPolicyTemplate"))
                    continue;

                // Read as DataHound's PolicyItem reads it; ids compare case-insensitively, as there.
                var policy = XDocument.Parse((string)entry.Value);
                var metadata = policy.Root.Element(policy.Root.Name.Namespace + "Metadata");
                if (string.Equals(metadata.Attribute("id").Value, strPolicyId, StringComparison.OrdinalIgnoreCase))
                    return Encoding.UTF8.GetBytes((string)entry.Value);
            }

            throw new PolicyNotFoundException(strTenantId, strPolicyId);
        }
    }
}
