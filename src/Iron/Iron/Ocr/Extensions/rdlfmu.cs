/*
 * Stands for a deployment that already exists at a given directory. Deploy and Cleanup do nothing,
 * and IsDeployed only reports whether the directory exists. Name, Path, ActualPath and knewfn all
 * return the path passed to the constructor, and Assembly is always null.
 */
using System;
using System.IO;
using System.Reflection;
using EvtaLiaware;
namespace Iron.Ocr.Extensions
{
	internal class rdlfmu : rdlfmp
	{

		private readonly string
			sourcePath;

		public System.Reflection.Assembly
			Assembly
		{
			get
			{
				return null;
			}
		}


		public string
			knewfn
		{
			get
			{
				return sourcePath;
			}
		}


		/// <summary>
		/// Virtual, so a subclass can report a different location while Path stays the same.
		/// </summary>
		public virtual string
			ActualPath
		{
			get
			{
				return Path;
			}
		}


		public bool
			IsDeployed
		{
			get
			{
				// Checked against the file system on each read, so the answer can change between
				// calls.
				return Directory.Exists(Path);
			}
		}


		public string
			Name
		{
			get
			{
				return Path;
			}
		}


		public string
			Path
		{
			get
			{
				return deploymentPath;
			}
		}


		private readonly string
			deploymentPath;

		public rdlfmu(string path)
		{
			sourcePath = path;
			deploymentPath = path;
			return;
		}


		public void
		Cleanup()
		{
			return;
		}


		public void
		Deploy()
		{
			return;
		}


		/// <summary>
		/// Builds an error text from this path and the exception's message, then has rdlflx.xwdjpg
		/// format it with fixed detail and suggestion texts and null as the last argument.
		/// </summary>
		public string
		trovvg(System.Exception
				exception)
		{
			string
				message =
					rdlfrj.ifhtly(2162)+
					Path+
					rdlfrj.ifhtly(2116)+
					exception.Message+
					rdlfrj.ifhtly(2113);
			string
				details =
					rdlfrj.ifhtly(2097);
			string
				suggestion =
					rdlfrj.ifhtly(2078);
			string
				formatted =
					rdlflx.xwdjpg(message,
						details,
						suggestion,
						null);
			return
				formatted;
		}


		public override string
		ToString()
		{
			// When the path is null, it returns a fixed text instead of an empty string.
			if (Path == null)
				return
					rdlfrj.ifhtly(2061);
			return
				Path??
					"";
		}
	}


}
