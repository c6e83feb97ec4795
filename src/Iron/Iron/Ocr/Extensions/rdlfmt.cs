/*
 * Lists the deployments to try for one package name and version. It yields the plain package
 * first, then a package whose name has a platform suffix added, taken from rdlflu.rbgqca. Each
 * candidate is logged just before it is yielded.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using EvtaLiaware.Deployment;
using EvtaLiaware;
namespace Iron.Ocr.Extensions
{
	internal class rdlfmt : rdlfmr
	{

		private readonly string
			packageName;

		private readonly string
			packageVersion;

		public rdlfmt(string name, string version)
		{
			packageName = name;
			packageVersion = version;
			return;
		}


		public System.Collections.Generic.IEnumerable<rdlfmp>
		tcvjxu(string
				deploymentPath,
			System.Reflection.Assembly
				assembly)
		{
			// Because the method is an iterator, this check runs at the first MoveNext, not when
			// tcvjxu is called.
			if (string.IsNullOrWhiteSpace(deploymentPath))
				throw new ArgumentException(
					rdlfrj.ifhtly(2936),
					rdlfrj.ifhtly(2874));
			string platformSuffix = rdlflu.rbgqca();
			Logger.Log(rdlfrj.ifhtly(2851)+
				packageName,
				ConsoleColor.DarkYellow);
			// A caller that stops after the first item never logs or creates the platform-specific
			// deployment.
			yield
				return new NuGetDeployment(deploymentPath,
					packageName,
					packageVersion);
			Logger.Log(rdlfrj.ifhtly(2851)+
				packageName+
						rdlfrj.ifhtly(3047)+
				platformSuffix,
				ConsoleColor.DarkYellow);
			// The name is the base name, then a fixed separator, then the platform suffix.
			yield
				return new NuGetDeployment(deploymentPath,
					packageName+
						rdlfrj.ifhtly(3047)+
						platformSuffix,
					packageVersion);
		}
	}


}
