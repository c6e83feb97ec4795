/*
 * Reads a setting by name from JSON files, XML files and .NET configuration. pctxyd tries sources
 * in a fixed order and stops at the first non-empty value. The order is: the default file names,
 * then exe configuration at three user levels, then the assembly's own config, then a recursive
 * search for JSON and then XML files. Read errors are logged and treated as the setting not being
 * found.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Configuration.Json;
using EvtaLiaware;
namespace Iron.Ocr.Extensions
{
    internal class rdlfmx : rdlfna
	{

		public string
		pctxyc(string
				settingName,
			string
				filePath,
			rdlfmz
				fileType)
		{
			// A file type other than Json or Xml gives an empty string.
			string
				value =
					fileType switch
				{
					rdlfmz.Json =>
					ReadJsonSetting(settingName,
						filePath),
					rdlfmz.Xml =>
					ReadXmlSetting(settingName,
						filePath),
					_ =>
					""
				};
			return
				value;
		}

		/// <summary>
		/// Attempts the read the Application Setting Property
		/// name from Config files in predefined locations, and subsequently
		/// from the Web.Config (ASP.NET) or App.Config (.NET).
		/// </summary>
		public string
			pctxyd(string
					settingName,
				Assembly
					assembly)
		{
			Logger.Log(rdlfrj.ifhtly(2183)+
				settingName+
				rdlfrj.ifhtly(2350),
				ConsoleColor.Cyan);
			string secret;
			if (TryReadFromDefaultFiles(settingName,
				out secret))
				return
					secret;
			// With a null assembly, the configuration is opened by user level. The assembly's own
			// config is opened only in the fourth attempt.
			if (TryReadFromExeConfiguration(settingName,
				null,
				ConfigurationUserLevel.None,
				out
					secret))
				return
					secret;
			if (TryReadFromExeConfiguration(settingName,
				null,
				ConfigurationUserLevel.PerUserRoamingAndLocal,
				out
					secret))
				return
					secret;
			if (TryReadFromExeConfiguration(settingName,
				null,
				ConfigurationUserLevel.PerUserRoaming,
				out
					secret))
				return
					secret;
			if (TryReadFromExeConfiguration(settingName,
				assembly,
				ConfigurationUserLevel.None,
				out
					secret))
				return
					secret;
			if (TryReadFromJsonFiles(settingName,
				assembly,
				out
					secret))
				return
					secret;
			TryReadFromXmlFiles(settingName,
				assembly,
				out
					secret);
			return
				secret;
		}

		private bool
		TryReadFromDefaultFiles(string
				settingName,
			out
			string
				value)
		{
			value =
				"";
			// Each default name is checked as given and read as JSON. It returns true at the first
			// non-empty value and false if none has one.
			foreach (var f in rdlfmy.ahuflc)
				if (File.Exists(f))
				{
					value =
						pctxyc(settingName,
							f,
							rdlfmz.Json);
					if (!String.IsNullOrEmpty(
						value))
						return
							true;
				}
			return
				!String.IsNullOrWhiteSpace(
					value);
		}

		private bool
		TryReadFromExeConfiguration(string
				settingName,
			Assembly?
				assembly,
			ConfigurationUserLevel
				userLevel,
			out
			string
				value)
		{

			string key = settingName;
			value =
				"";
			// Declared outside the try so the XML fallback below can still use the file path when
			// reading AppSettings throws.
			System.Configuration.Configuration? config = null;
			try
			{
				config =
				(assembly != null) &&
					(userLevel == ConfigurationUserLevel.None) ?
				System.Configuration.ConfigurationManager.
					OpenExeConfiguration(
						assembly.Location) :
				System.Configuration.ConfigurationManager.
					OpenExeConfiguration(
						userLevel);
				AppSettingsSection appSettingSection =
					(AppSettingsSection)config.AppSettings;
				// SingleOrDefault throws when more than one element has the key. That exception is
				// caught and logged below.
				value =
					appSettingSection?.
						Settings.OfType<
							KeyValueConfigurationElement>().
						SingleOrDefault(x =>
							x.Key ==
							key)?.
						Value;
				if (!String.IsNullOrEmpty(value))
					return
						true;
			}
			catch (Exception e)
			{
				Logger.Log(rdlfrj.ifhtly(2334)+
					key+
							rdlfrj.ifhtly(2498)+
					e.Message,
					ConsoleColor.DarkYellow);
			}
			// Reached after a failure or an empty result. It reads the same config file directly
			// as XML, and uses ConfigurationManager.AppSettings only when that read returns null
			// rather than an empty string.
			value =
				ReadXmlSetting(key,
					config?.FilePath)??
				System.Configuration.ConfigurationManager.AppSettings[
					key];
			return
				!String.IsNullOrWhiteSpace(
					value);
		}


		private bool
		TryReadFromXmlFiles(string
				settingName,
			Assembly
				assembly,
			out
			string
				value)
		{

			string key = settingName;
			value =
				"";
			try
			{
				List<string> files;
				// If no matching file exists, it returns false without reading anything.
				if (!TryFindConfigFiles(
					rdlfmz.Xml,
					assembly,
					out
						files))
					return
						false;
				foreach (string file in files)
				{
					value =
						ReadXmlSetting(key,
							file);
					if (!String.IsNullOrWhiteSpace(
						value))
						return
							true;
				}
			}
			catch (Exception e)
			{
				Logger.Log(rdlfrj.ifhtly(2490)+
					key+
							rdlfrj.ifhtly(2454)+
					e.Message,
					ConsoleColor.DarkYellow);
			}
			return
				!String.IsNullOrWhiteSpace(
					value);
		}


		private bool
		TryReadFromJsonFiles(string
				settingName,
			Assembly
				assembly,
			out
			string
				value)
		{
			string key =
				settingName;
			value =
				"";
			try
			{
				List<string> files;
				if (!TryFindConfigFiles(
					rdlfmz.Json,
					assembly,
					out
						files))
					return
						false;
				foreach (string file in files)
				{
					value =
						ReadJsonSetting(key,
							file);
					if (!String.IsNullOrWhiteSpace(
						value))
						return
							true;
				}
			}
			catch (Exception e)
			{
				Logger.Log(rdlfrj.ifhtly(1660)+
					key+
							rdlfrj.ifhtly(1573)+
					e.Message,
					ConsoleColor.DarkYellow);
			}
			return
				!String.IsNullOrWhiteSpace(
					value);
		}


		private static bool
		TryFindConfigFiles(
			rdlfmz
				fileType,
			Assembly
				assembly,
			out
			List<string> files)
		{
			// Searches all subfolders of the assembly's directory with a pattern made of a fixed
			// prefix and the extension from cfjgoo. If nothing is found, it runs the same search
			// under the current directory.
			files =
				Directory.EnumerateFiles(
					Path.GetDirectoryName(
						assembly.Location),
					rdlfrj.ifhtly(1765)+
					rdlfmy.pifash.cfjgoo(
						fileType),
					SearchOption.AllDirectories).
				ToList();
			if (files == null ||
				files.Count() == 0)
				files =
					Directory.EnumerateFiles(
						Directory.GetCurrentDirectory(),
						rdlfrj.ifhtly(1765)+
						rdlfmy.pifash.cfjgoo(
							fileType),
						SearchOption.AllDirectories).
					ToList();
			return
				files?.Count() > 0;
		}


		/// <summary>
		/// Builds a new configuration on every call, so nothing is cached between reads. A missing
		/// key gives null, and nested JSON keys are addressed with ':'.
		/// </summary>
		private static string
		ReadJsonSetting(string
				settingName,
			string
				filePath)
		{
			string value =
				"";
			try
			{
				if (File.Exists(filePath))
				{
					var
						builder =
							new ConfigurationBuilder().
							AddJsonFile(filePath);
					var
						config =
							builder.Build();
					value =
						config.GetValue<string>(settingName);
				}
			}
			catch (Exception ex)
			{
				// Errors are logged only when the logging mode is All. Otherwise they are dropped
				// silently.
				if (Logger.LoggingMode ==
					Logger.LoggingModes.All)
					Logger.Log(rdlfrj.ifhtly(1733)+
						settingName+
								rdlfrj.ifhtly(1723)+
						filePath+
								rdlfrj.ifhtly(1693)+
						ex.Message,
						ConsoleColor.
							Cyan);
			}
			return
				value;
		}


		private static string
		ReadXmlSetting(string
				settingName,
			string
				filePath)
		{
			string value =
				"";
			try
			{
				using var
					reader =
						XmlReader.Create(filePath);
				// Scans every element without stopping, so the last match wins. For example, two
				// matching elements with values a and b yield b. The result is null if the
				// matching element has no value attribute.
				while (reader.Read())
				{
					if (reader.Name.Equals(
						rdlfrj.ifhtly(1672)))
					{
						string key =
							reader.GetAttribute(
								rdlfrj.ifhtly(1904));
						if (key == settingName)
							value =
								reader.GetAttribute(
									rdlfrj.ifhtly(1916));
					}
				}
			}
			catch (Exception ex)
			{
				if (Logger.LoggingMode ==
					Logger.LoggingModes.All)
					Logger.Log(rdlfrj.ifhtly(1892)+
						settingName+
								rdlfrj.ifhtly(1898)+
						filePath+
								rdlfrj.ifhtly(1867)+
						ex.Message,
						ConsoleColor.
							Cyan);
			}
			return
				value;
		}
	}


}
