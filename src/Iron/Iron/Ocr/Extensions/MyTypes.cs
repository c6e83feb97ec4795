using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace Iron.Ocr.Extensions;

/// <summary>
/// Describes where an assembly lives and when it was built.
/// </summary>
internal interface IAssemblyInfo
{
	Assembly Assembly { get; }

	DateTime BuildDate { get; }

	string FullFolderPath { get; }

	string FullFilePath { get; }

	string BasePath { get; }

	string BaseFolderPath { get; }

	string BaseFilePath { get; }
}

/// <summary>
/// Supplies the cache location, the native compilation location and the version used during
/// deployment.
/// </summary>
internal interface IDeploymentPaths
{
	string GetCachePath();

	string GetNativeCompilationPath();

	Version GetVersion();
}

/// <summary>
/// Deployment of the assembly interface. 
/// </summary>
[EditorBrowsable(EditorBrowsableState.Never)]
internal interface IAssemblyDeployment
{
	/// <summary>Gets the actual path pointing to the copied assembly.</summary>
	string ActualPath { get; }

	/// <summary>Gets the original assembly.</summary>
	Assembly Assembly { get; }

	/// <summary>Gets a value indicating whether this instance is deployed.</summary>
	bool IsDeployed { get; }

	/// <summary>Gets the simple name of the assembly.</summary>
	string Name { get; }

	/// <summary>
	/// Path of the assembly before it is deployed.
	/// </summary>
	string Path { get; }

	/// <summary>Cleanups this instance.</summary>
	void Cleanup();

	/// <summary>Deploys this instance.</summary>
	void Deploy();
}

/// <summary>
/// Collection of assemblies marked to be deployed.
/// </summary>
internal interface IAssemblyDeploymentCollection
{
	/// <summary>Gets the collection of deployments.</summary>
	List<IAssemblyDeployment> Deployments { get; }

	/// <summary>
	/// Deploys all assemblies, optionally with their native dependencies.
	/// </summary>
	/// <param name="includeNativeAssemblies">
	/// if set to <see langword="true" /> the native assemblies will be included.
	/// </param>
	void Deploy(bool includeNativeAssemblies);
}

/// <summary>
/// Finds the native assemblies that belong to a given name and managed assembly, each returned as a
/// deployment.
/// </summary>
internal interface INativeAssemblyDiscovery
{
	IEnumerable<IAssemblyDeployment> FindNativeAssemblies(string name, Assembly assembly);
}

/// <summary>
/// Format of the native files.
/// </summary>
internal enum NativeFileFormat : int
{
	/// <summary>
	/// Raw and Text select how an extracted native file is written.
	/// </summary>
	Raw = 0,
	Text = 1
}

/// <summary>
/// Extracts embedded files to disk and returns the path of the written file.
/// </summary>
internal interface IFileExtractor
{
	string ExtractFile(string fileName, Assembly optionalAssembly);

	string ExtractFile(string fileName, string fileIdentifier, NativeFileFormat type);
}

/// <summary>
/// A path registered for removal during cleanup.
/// </summary>
internal interface ICanCleanup
{
	string CleanupPath { get; set; }
}
