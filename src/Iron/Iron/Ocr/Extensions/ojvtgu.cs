/*
 * Picks the configuration entry for a platform. ncutqb loads the file through ojvtgs and keeps
 * entries whose name equals the platform's ifarao, ignoring case and surrounding spaces. Among
 * those it prefers the first whose version is a prefix of the platform's ifaraq, then the first
 * with that name, and finally an entry with a fixed default name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Iron.Ocr.Extensions;

internal class ojvtgu
{
    private sealed class ConfigurationFilter
    {
        public string name;

        public string version;

        internal bool MatchesName(ojvtgt configuration)
        {
            // An entry with a null name never matches. name is never null here, because ncutqb
            // checks it before filtering.
            return configuration.elffiu?.ToLower().Trim() == name.ToLower().Trim();
        }

        internal bool MatchesVersion(ojvtgt configuration)
        {
            if (!string.IsNullOrWhiteSpace(configuration.elffiv))
            {
                // Example: entry version "10.0" matches platform version "10.0.19041", and also
                // "10.01", since this is a plain prefix test on text.
                return version.StartsWith(configuration.elffiv.ToLower().Trim());
            }

            return false;
        }
    }

    [Serializable]
    private sealed class DefaultFilter
    {
        public static readonly DefaultFilter Instance = new();

        internal bool IsDefault(ojvtgt configuration)
        {
            return configuration.elffiu?.ToLower().Trim() == ojvtzh.wdvcvz(24150);
        }
    }

    public ojvtgt ncutqb(string configurationPath, ojvtgb platform)
    {
        ConfigurationFilter filter = new();
        if (!File.Exists(configurationPath))
        {
            // Checked here so a missing file raises NativeDependencyException rather than the
            // plain Exception from snwscz.
            throw new NativeDependencyException(ojvtzh.wdvcvz(20957) + configurationPath + ojvtzh.wdvcvz(24089));
        }

        ojvtgs settings = ojvtgs.snwscz(configurationPath);
        ojvtgt result = null;
        filter.name = platform.ifarao;
        filter.version = platform.ifaraq.ToString().ToLower().Trim();
        EvtaLiaware.Logger.Log(ojvtzh.wdvcvz(24091) + filter.name + ojvtzh.wdvcvz(24110) + filter.version, ConsoleColor.DarkGray);
        if (!string.IsNullOrWhiteSpace(filter.name))
        {
            List<ojvtgt> list = settings.pnngsx.Where(filter.MatchesName).ToList();
            result = list.FirstOrDefault(filter.MatchesVersion) ?? list.FirstOrDefault();
        }

        if (result == null)
        {
            // Also reached when the platform name is blank or nothing matches it. Returns null
            // when no default entry exists.
            result = settings.pnngsx.FirstOrDefault(DefaultFilter.Instance.IsDefault);
        }

        return result;
    }
}
