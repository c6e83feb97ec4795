using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Talrarel.Tests.Analyzer
{
    public class AnalyzerConsoleTests : IDisposable
    {
        private readonly string _root = Directory.CreateTempSubdirectory("analyzer").FullName;

        public void Dispose() => Directory.Delete(_root, true);

        /// <summary>
        /// Runs the built analyzer as DataHound does: the folder and the report folder as arguments,
        /// policy ids on stdin. An xdg-open first on PATH records the files handed to the default
        /// program instead of opening them.
        /// </summary>
        private (int ExitCode, string Output, string Error, string[] Opened) Run(string folder, string report, string stdin)
        {
            var bin = Directory.CreateDirectory(Path.Combine(_root, "bin")).FullName;
            var opened = Path.Combine(_root, "opened.txt");
            File.WriteAllText(Path.Combine(bin, "xdg-open"), $"#!/bin/sh\necho \"$1\" >> '{opened}'\n");
            File.SetUnixFileMode(Path.Combine(bin, "xdg-open"), UnixFileMode.UserRead | UnixFileMode.UserExecute);

            var start = new ProcessStartInfo("dotnet") { RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true };
            start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "Talrarel.Analyzer.Console.dll"));
            start.ArgumentList.Add(folder);
            start.ArgumentList.Add(report);
            start.Environment["PATH"] = bin + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH");

            using var process = Process.Start(start);
            process.StandardInput.Write(stdin);
            process.StandardInput.Close();
            var output = process.StandardOutput.ReadToEndAsync();
            var error = process.StandardError.ReadToEnd();
            process.WaitForExit();

            // The analyzer does not wait for the programs it starts.
            SpinWait.SpinUntil(() => process.ExitCode != 0 || File.Exists(opened) && File.ReadAllLines(opened).Length == 2, 10000);
            return (process.ExitCode, output.Result, error, File.Exists(opened) ? File.ReadAllLines(opened) : new string[0]);
        }

        [Fact]
        public void ScanWritesTheDashboardAndTheCsvAndOpensBoth()
        {
            var folder = Directory.CreateDirectory(Path.Combine(_root, "scan")).FullName;
            var report = Directory.CreateDirectory(Path.Combine(_root, "report")).FullName;
            File.WriteAllText(Path.Combine(folder, "a.txt"), "same");
            File.WriteAllText(Path.Combine(folder, "b.txt"), "same");
            File.WriteAllText(Path.Combine(folder, "c.tmp"), "temp");
            File.WriteAllText(Path.Combine(folder, "empty.dat"), "");
            File.WriteAllText(Path.Combine(folder, "old.txt"), "old");
            File.SetLastWriteTime(Path.Combine(folder, "old.txt"), new DateTime(2015, 6, 1));

            var run = Run(folder, report, Environment.NewLine);

            Assert.Equal(0, run.ExitCode);
            Assert.StartsWith("0" + Environment.NewLine, run.Output);
            var dashboard = Directory.GetFiles(report, "*.htm").Single();
            var csv = Path.ChangeExtension(dashboard, "csv");
            Assert.Equal(new[] { csv, dashboard }, run.Opened.OrderBy(p => p));
            Assert.Equal("File,Policy" + Environment.NewLine, File.ReadAllText(csv));

            var script = XDocument.Load(dashboard).Descendants("script").First(e => (string)e.Attribute("id") == "ReportDataFile").Value;
            var data = JObject.Parse(script.Substring("var rawChartData=".Length).TrimEnd(';'));
            Assert.Equal(5, (int)data["summary"]["FileCount"]);
            Assert.Equal(1, (int)data["duplicates"]["FileCount"]);
            Assert.Equal(new[] { 1, 0, 0, 1 }, data["trivialFiles"]["Sets"].ToObject<int[]>());
            Assert.Equal(new[] { 1, 5 }, data["filesByYear"]["Sets"][1].ToObject<int[]>());
        }

        [Fact]
        public void APolicyStopsTheRunWhenTheEngineRefusesTheLicence()
        {
            var report = Directory.CreateDirectory(Path.Combine(_root, "report")).FullName;

            // The id of the Anti Money Laundering policy template.
            var run = Run(_root, report, "cc566814-4b40-5055-b31d-8dc5de2f1b54" + Environment.NewLine + Environment.NewLine);

            Assert.NotEqual(0, run.ExitCode);
            Assert.Contains("LANDARIA_E_INVALID_LICENSE_KEY", run.Error);
            Assert.Empty(Directory.GetFileSystemEntries(report));
            Assert.Empty(run.Opened);
        }
    }
}
