using System.Text;
using ZenlaLio;

namespace Talrarel.Analyzer.Console.Reporting
{
    /// <summary>
    /// Hands the DLP engine the rule pack from the resources, which holds every classification rule.
    /// </summary>
    class ResourceClassificationRuleLoader : ILandariaClassificationRuleLoader
    {
        public byte[] getClassificationRule(string strTenantId, string strClassificationRuleId)
        {
            return Encoding.UTF8.GetBytes(Properties.Resources.DalviRioAll_DlpRulePack);
        }
    }
}
