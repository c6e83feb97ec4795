/*
 * Looks up a named setting through a fixed chain and returns the first non-empty result. The chain
 * is: the rdlfmx lookups (pctxyd), then the default file names one folder above the assembly's
 * directory and in that directory itself, then the file given to the constructor, and finally an
 * environment variable of the same name.
 */
using System;
using System.IO;
using System.Reflection;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Configuration.Json;
using EvtaLiaware;
namespace Iron.Ocr.Extensions
{
	internal class rdlfmw
	{

		public
			rdlfmw()
		{
			// The parameterless form leaves configFilePath null, so the custom-file step is
			// skipped.
			settingsReader = new rdlfmx();
			return;
		}


		public
			rdlfmw(string
				filePath,
			rdlfmz
				fileType)
			:
			this()
		{
			configFilePath = filePath;
			configFileType = fileType;
		}


		/// <summary>
		/// If every step fails, it returns the environment variable's value, which is null when the
		/// variable is unset.
		/// </summary>
		public string
		byonfr(string
				settingName,
			Assembly
				assembly)
		{
			if (TryReadFromAppConfig(settingName,
				assembly,
				out
					string
						value))
				return
					value;
			if (TryReadFromCustomFile(settingName,
				out
					value))
				return
					value;
			TryReadFromEnvironment(settingName,
				out
					value);
			return
				value;
		}


		/// <summary>
		/// Tries every default file name in the parent of the assembly's folder before any in the
		/// folder itself. For an assembly in /app/bin, /app is searched first, then /app/bin.
		/// Returns an empty string when nothing is found.
		/// </summary>
		public string
		byonfs(string
				settingName,
			Assembly
				assembly)
		{
			var dirBin =
				new DirectoryInfo(
					Path.GetDirectoryName(
						assembly.Location));
			var parentFolder =
				dirBin.Parent.FullName;
			string output =
				"";
			foreach (var f in rdlfmy.ahuflc)
				if (TryReadFromConfigFile(settingName,
					parentFolder,
					f,
					out
						output))
					return
						output;
			foreach (var f in rdlfmy.ahuflc)
				if (TryReadFromConfigFile(settingName,
					dirBin.FullName,
					f,
					out
						output))
					return
						output;
			return
				output;
		}

		private bool
		TryReadFromConfigFile(string
				settingName,
			string
				directory,
			string
				fileName,
			out
			string
				value)
		{
			// Files are always read as JSON here, whatever their name.
			value =
				"";
			if (File.Exists(
				Path.Combine(
					directory,
					fileName)))
				value =
					settingsReader.pctxyc(settingName,
						Path.Combine(
							directory,
							fileName),
						rdlfmz.Json);
			return
				!String.IsNullOrEmpty(
					value);
		}


		private bool
		TryReadFromAppConfig(string
				settingName,
			Assembly
				assembly,
			out string
				value)
		{
			value =
				settingsReader.pctxyd(settingName,
					assembly);
			// If pctxyd finds nothing, the search continues with the default file names around the
			// assembly.
			if (String.IsNullOrEmpty(
				value))
				value =
					byonfs(settingName,
						assembly);
			return
				!String.IsNullOrEmpty(
					value);
		}

		private bool
		TryReadFromCustomFile(string
				settingName,
			out
			string
				value)
		{
			value =
				"";
			if (!String.IsNullOrEmpty(
				configFilePath))
				value =
					settingsReader.pctxyc(settingName,
						configFilePath,
						configFileType);
			return
				!String.IsNullOrEmpty(
					value);
		}

		private bool
		TryReadFromEnvironment(string
				settingName,
			out
			string
				value)
		{
			value =
				"";
			// value has just been set to an empty string, so the environment variable is always
			// read.
			if (string.IsNullOrWhiteSpace(
				value))
				value =
					Environment.
					GetEnvironmentVariable(
						settingName);
			return
				!String.IsNullOrEmpty(
					value);
		}


		private readonly rdlfna
			settingsReader;

		private readonly string
			configFilePath;

		private readonly rdlfmz
			configFileType;
	}


}
