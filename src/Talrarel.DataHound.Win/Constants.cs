/*
 * Defines the per-user roaming application data folder that holds generated scan reports.
 */
using System;
using System.IO;

namespace Talrarel.DataHound.Win
{
    public static class Constants
    {
        public static string REPORTS_PATH = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"Talrarel\Data_Hound\Reports");
    }
}
