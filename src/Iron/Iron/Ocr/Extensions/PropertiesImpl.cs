/*
 * Supplies fixed product and build metadata for the OCR package through read-only properties on
 * VersionInformationCore; only the assembly and build time are computed, and every other property
 * returns a constant string.
 */
using System;
using System.Reflection;
using IronOcr;

namespace Iron.Ocr.Extensions;

/// <summary>
///     Internal end user license class
/// </summary>
internal class PropertiesImpl : VersionInformationCore
{
    public Assembly ThisAssembly => typeof(OcrInput).Assembly;

    /// <summary>
    /// The expression body creates a new helper and calls it again on every read of this property.
    /// </summary>
    public DateTime BuildTime => new IronOcrLicenseHelper().GetBuildTime();

    public string ProductName => "IronOcr";
    public string ProductVersion => "2026.10.2.0";
    public string PackageName => "IronOcr";
    public string PackageVersion => "2026.10.2.0";
    public string RuntimeIdentifier => "win-x64";
    public string TargetFramework => ".NETStandard,Version=v2.0";
    public string ProjectUrl => "https://evtaliaware.com/csharp/ocr";
    public string ReleaseNotesUrl => "https://evtaliaware.com/csharp/ocr/object-reference/api/Iron.IronOcr.html";
    public string Description => "OCR library";
    public string BuildConfiguration => "Release";
}
