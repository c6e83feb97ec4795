/*
 * Deployment settings for SmartDeploymentBase: the assembly and its names come from ueuctb.gpdtli
 * strings and versions from ueucqc, while LoadAssemblies loads from outputDir through ueubzx,
 * passes the result to ueucqa.wrrcaw and then logs.
 */
using System;
using System.Reflection;
using EvtaLiaware;
using EvtaLiaware.Deployment;

#nullable enable

namespace Iron.Ocr.Extensions;

/// <summary>
/// Class containing library deployment configuration.
/// </summary>
internal class ueucqb 
    : SmartDeploymentBase
{
    public override Assembly Assembly => typeof(ueucqb).Assembly;
    public override string AssemblyName => ueuctb.gpdtli(95985);
    public override string Name => ueuctb.gpdtli(96008);
    /// <summary>
    /// Returns a new ueucqc on every read.
    /// </summary>
    public override BaseVersionFactory VersionFactory => new ueucqc();

	public ueucqb(string outputDir) : base(outputDir) 
    {
    }

    public override void LoadAssemblies(string outputDir) 
    {
        ueubzx loader = new();        
        ueucqa.wrrcaw(loader.sifhqg(AssemblyName, outputDir));
        // Logged only after loading succeeds; an exception above skips it.
        Logger.Log(string.Concat(new string[] { ueuctb.gpdtli(96203), this.AssemblyName, ueuctb.gpdtli(96183), outputDir, ueuctb.gpdtli(96142) }), System.ConsoleColor.Gray);
    }
}
