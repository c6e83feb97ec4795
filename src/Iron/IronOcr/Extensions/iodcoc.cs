/*
 * Builds a diagnostic report of the running environment when settings are given. yowfuf creates a
 * fresh iodcqg and fills it with system info. It attaches the report to hyavqu right after that,
 * then keeps adding to the same object: a nested report from iodcny, matching processes, the
 * result of isntqn, matching loaded assemblies, matching environment variables and the user name.
 * Each collector is gated by its own settings flag and passes its exceptions to isntqo, so one
 * failing section does not stop the later ones.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
namespace IronOcr.Extensions
{
	internal sealed class iodcoc : iodcnz
	{
		private iodcol settings;

		private iodcml systemInfo;

		public iodcoc(iodcqg parent, iodcol options)
			: base(parent)
		{
			settings = options;
		}
		/// <summary>
		/// With null settings nothing is collected; systemInfo must be fetched before
		/// CollectSystemInfo runs, since that method skips when it is null.
		/// </summary>
		public override void yowfuf()
		{
			if (settings == null)
			{
				return;
			}
			// The as cast leaves systemInfo null when xkpdtw returns anything that is not an
			// iodcml.
			systemInfo = iodcnh.ugvlvc.xkpdtw(typeof(iodcml)) as iodcml;
			iodcqg report = new iodcqg();
			CollectSystemInfo(report);
			hyavqu.qryabo(ioddbf.ucsqxp(iodiio.agynar("", 59370), iodiil.agynah(782)), report);
			CollectNested(report);
			CollectProcesses(report);
			isntqn(report);
			CollectAssemblies(report);
			CollectEnvironmentVariables(report);
			CollectUserName(report);
		}

		private void CollectNested(iodcqg report)
		{
			if (!settings.oaosup)
			{
				return;
			}
			try
			{
				new iodcny(report, settings).yowfuf();
			}
			catch (Exception ex)
			{
				isntqo(ex);
			}
		}

		private void CollectUserName(iodcqg report)
		{
			if (!settings.oaosuq)
			{
				return;
			}
			try
			{
				report.qryabo(ioddbf.ucsqxp(iodiio.agynar("", 59405), iodiil.agynah(783)), Environment.UserName);
			}
			catch (Exception ex)
			{
				isntqo(ex);
			}
		}

		private void CollectSystemInfo(iodcqg report)
		{
			if (!settings.oaosut)
			{
				return;
			}
			if (systemInfo == null)
			{
				return;
			}
			try
			{
				report.qryabo(ioddbf.ucsqxp(iodiio.agynar("", 60822), iodiil.agynah(784)), systemInfo.whyagk);
				report.qryabo(ioddbf.ucsqxp(iodiio.agynar("", 57499), iodiil.agynah(785)), systemInfo.whyagm);
				// The third value is stored through qryabq rather than qryabo, unlike the two
				// before it.
				report.qryabq(ioddbf.ucsqxp(iodiio.agynar("", 61051), iodiil.agynah(787)), systemInfo.whyagl);
			}
			catch (Exception ex)
			{
				isntqo(ex);
			}
		}

		private void CollectEnvironmentVariables(iodcqg report)
		{
			if (!settings.oaosur)
			{
				return;
			}
			List<string> allowedNames = settings.oaosus;
			try
			{
				iodcqg variables = new iodcqg();
				IDictionaryEnumerator enumerator = Environment.GetEnvironmentVariables().GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
					{
						DictionaryEntry dictionaryEntry = (DictionaryEntry)enumerator.Current;
						string text = (string)dictionaryEntry.Key;
						// Only variables whose key passes iodcql.csihfq against the allowed list
						// are copied; all others are left out of the report.
						if (iodcql.csihfq(allowedNames, text, (StringComparison)iodiil.agynah(4)))
						{
							variables.qryabm(text, dictionaryEntry.Value);
						}
					}
				}
				finally
				{
					// Disposing the enumerator in finally matches what a foreach loop would do,
					// even if reading an entry throws.
					IDisposable disposable = enumerator as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
				report.qryabo(ioddbf.ucsqxp(iodiio.agynar("", 59238), iodiil.agynah(788)), variables);
			}
			catch (Exception ex)
			{
				isntqo(ex);
			}
		}

		private void CollectAssemblies(iodcqg report)
		{
			if (!settings.oaosuu)
			{
				return;
			}
			List<iodcqd> entries = new List<iodcqd>();
			List<string> allowedNames = settings.oaosuw;
			try
			{
				Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
				for (int i = 0; i < assemblies.Length; i++)
				{
					Assembly assembly = assemblies[i];
					if (iodcql.csihfq(allowedNames, assembly.FullName, (StringComparison)iodiil.agynah(4)))
					{
						entries.Add((iodcqd)iodcql.csihgk(assembly));
					}
				}
			}
			catch (Exception ex)
			{
				isntqo(ex);
			}
			// This runs even after an exception, so the report gets the assemblies gathered before
			// the failure, possibly an empty list.
			report.qryabo(ioddbf.ucsqxp(iodiio.agynar("", 61102), iodiil.agynah(789)), entries);
		}

		private void CollectProcesses(iodcqg report)
		{
			if (!settings.oaosux)
			{
				return;
			}
			List<iodcqd> entries = new List<iodcqd>();
			List<string> allowedNames = settings.oaosuy;
			try
			{
				Process[] processes = Process.GetProcesses();
				for (int i = 0; i < processes.Length; i++)
				{
					Process process = processes[i];
					// Errors from reading a single process, for example one that exits mid-loop,
					// are swallowed so the remaining processes are still checked.
					try
					{
						if (iodcql.csihfq(allowedNames, process.ProcessName, (StringComparison)iodiil.agynah(4)))
						{
							entries.Add((iodcqd)iodcql.csihgl(process, false));
						}
					}
					catch
					{
					}
				}
			}
			catch (Exception ex)
			{
				isntqo(ex);
			}
			// As with assemblies, the list is stored even if enumeration failed partway.
			report.qryabo(ioddbf.ucsqxp(iodiio.agynar("", 63556), iodiil.agynah(790)), entries);
		}
	}
}
