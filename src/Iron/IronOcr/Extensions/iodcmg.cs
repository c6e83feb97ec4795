using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.IO;

namespace IronOcr.Extensions
{
	/// <summary>
	/// Provides a license provider that reads the license text from the license context, an embedded resource or a license file.
	/// </summary>
	internal sealed class iodcmg : iodcku
	{
		/// <summary>
		/// The object used to read a license.
		/// </summary>
		private iodcmz reader;
		
        public iodcmz infxxi { 
		
			get {
                return this.reader;
            } 
			
			set {
                this.reader = value;
            } 
			
		}

		/// <summary>
		/// The directories that are searched for license files.
		/// </summary>
		private static string[] searchDirectories;
		
		public static string[] infxxf {
			
			get {
				return iodcmg.searchDirectories;
			}
			
			set {
				iodcmg.searchDirectories = value;
			}
			
		}

		/// <summary>
		/// The path of a license file.
		/// </summary>
		private static string licenseFilePath;
		
		public static string infxxg {
			
			get {
				return iodcmg.licenseFilePath;
			}
			
			set {
				iodcmg.licenseFilePath = value;
			}
			
		}

		/// <summary>
		/// The name of an environment variable that holds the path of a license file.
		/// </summary>
		private static string licenseFileVariable;
		
		public static string infxxh {
			
			get {
				return iodcmg.licenseFileVariable;
			}
			
			set {
				iodcmg.licenseFileVariable = value;
			}
			
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="iodcmg">iodcmg</see> class.
		/// </summary>
		public iodcmg()
		{
        }

		/// <summary>
		/// Initializes a new instance of the <see cref="iodcmg">iodcmg</see> class.
		/// </summary>
		/// <param name="reader">The <see cref="iodcmz">iodcmz</see> to use.</param>
		public iodcmg(iodcmz reader)
		{
            if (reader == null) {
                throw new ArgumentNullException(ioddbf.ucsqxp(iodiio.agynar((string)ioddcc.ucsqxp(iodiil.agynah(816), iodiil.agynah((-774 - 1))), 57820), iodiil.agynah(5 + 437)));
            }
			this.reader = reader;
        }

		/// <summary>
		/// Gets the license.
		/// </summary>
		/// <param name="context">A <see cref="iodcmq">iodcmq</see> that specifies where you can use the licensed component.</param>
		/// <param name="type">A <see cref="Type">Type</see> that represents the component requesting the license.</param>
		/// <param name="instance">An <see cref="Object">Object</see> that requested the license. This may be <b>null</b>.</param>
		/// <returns>The license if the component should be licensed; otherwise, <b>null</b>.</returns>
		public override iodcrr GetLicense(iodcmq context, Type type, object instance)
		{
            
				iodcrr result = null;
            
            try
			{
				string contents = context.xkpdtu(type);

				if (contents != null)
				{
				result = this.CreateLicense(contents, context, type, instance);
				}

				if (result == null)
				{
					// read the text of the license from the license file
					// (only if the context gave no license)
					System.IO.Stream file = this.OpenLicenseStream(context, type);

					try
					{
					contents = new StreamReader(file).ReadToEnd();
					}
					finally
					{
					if (file != null)
						file.Dispose();
					}

					if (contents != null)
					{
					result = this.CreateLicense(contents, context, type, instance);
					}
				}

				// store the license text that was used in the context
				if (result != null)
				{
					context.xkpdtv(type, contents);
				}
			}
			catch (Exception e)
			{
				if (e is iodcks)
				{
					throw;
				}

				throw new iodcks(type, instance, e.Message, e);
			}

			return result;
        }

		/// <summary>
		/// Creates the license based on the specified data.
		/// </summary>
		/// <param name="licenseText">The license text.</param>
		/// <param name="context">A <see cref="iodcmq"/>
		/// that specifies where the licensed component is being used.</param>
		/// <param name="type">A <see cref="Type"/> that represents the component requesting the license.</param>
		/// <param name="instance">An <see cref="Object">Object</see> that requested the license. This may be <b>null</b>.</param>
		/// <returns>The license read from the text.</returns>
		protected iodcrr CreateLicense(string licenseText, iodcmq context, Type type, object instance)
		{
			iodcri license = iodcri.yqolmv(licenseText);

			if (this.infxxi != null) {
				license.fhuwkq = this.infxxi;
			}

			return license.yqolnd(licenseText, context, type, instance);
		}

		/// <summary>
		/// Gets a stream containing the license file.
		/// </summary>
		/// <param name="context">A <see cref="iodcmq">iodcmq</see> that specifies where you can use the licensed component.</param>
		/// <param name="type">A <see cref="Type">Type</see> that represents the component requesting the license.</param>
		/// <returns>The <see cref="Stream">Stream</see> that was found.</returns>
		private System.IO.Stream OpenLicenseStream(iodcmq context, Type type)
		{
			System.IO.Stream result = type.Assembly.GetManifestResourceStream(type.FullName + ioddbf.ucsqxp(iodiio.agynar((string)ioddcc.ucsqxp(iodiil.agynah(454), iodiil.agynah(4 - 3)), 62162), iodiil.agynah(5 + 438)));

			if (result != null)
			{
				return result;
			}

			string licenseFile = infxxg;

			if (this.IsValidLicenseFile(licenseFile))
			{
				return new System.IO.FileStream(licenseFile, FileMode.Open, FileAccess.Read, FileShare.Read);
			}

			string variableName = infxxh;

			if (variableName != null)
			{
				if (!string.IsNullOrEmpty(variableName))
				{
					string file = Environment.GetEnvironmentVariable(variableName);
					if (this.IsValidLicenseFile(file))
					{
						return new System.IO.FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read);
					}
				}
			}

			System.AppDomainSetup ads = AppDomain.CurrentDomain.SetupInformation;

			if (ads != null)
			{
				if (this.IsValidLicenseFile(ads.LicenseFile))
				{
				return new System.IO.FileStream(ads.LicenseFile, FileMode.Open, FileAccess.Read, FileShare.Read);
				}
			}

			// a list of directories that we'll search for our license
			var searchDirs = new List<string>();

			if (infxxf != null)
			{
				searchDirs.AddRange(iodcmg.infxxf);
			}

			if (context != null) {
				ITypeResolutionService typeResService = (ITypeResolutionService)context.xkpdtw(typeof(ITypeResolutionService));
				if (typeResService != null) {
					string path = typeResService.GetPathOfAssembly(type.Assembly.GetName());
					if (path != null && path.Length > 0) {
						searchDirs.Add(Path.GetDirectoryName(path));
					}
				}
			}

			var assemblyLocation = type.Module.FullyQualifiedName;

			if (assemblyLocation != null)
			{
				var assemblyDir = System.IO.Path.GetDirectoryName(assemblyLocation);
				if (assemblyDir != null && assemblyDir.Length > 0)
				{
				searchDirs.Add(assemblyDir);
				}
			}

			Exception exception = default(Exception);

			string name = type.Assembly.GetName().Name;

			foreach (var directory in searchDirs)
			{
				try
				{
					bool fileFound = false;

					var licensePath = System.IO.Path.Combine(directory, name);

					for (int i = 0; i <= 1; i++)
					{
						if (i == 0)
						{
						licensePath += ioddbf.ucsqxp(iodiio.agynar((string)ioddcc.ucsqxp(iodiil.agynah(454), iodiil.agynah(3 - 2)), 62162), iodiil.agynah(114 + 329));
						}
						else if (i == 1)
						{
						licensePath += ioddbf.ucsqxp(iodiio.agynar("", 63009), iodiil.agynah(444));
						}

						if (this.IsValidLicenseFile(licensePath))
						{
						fileFound = true;
						break;
						}
					}

					if (fileFound)
					{
						result = new System.IO.FileStream(licensePath, FileMode.Open, FileAccess.Read, FileShare.Read);
						break;
					}
				}
				catch (Exception ex1)
				{
					exception = ex1;
				}
			}

			if (result == null)
			{
			throw new System.IO.FileNotFoundException(ioddbf.ucsqxp(iodiio.agynar((string)ioddcc.ucsqxp(iodiil.agynah(816), iodiil.agynah((-774 - 1))), 59745), iodiil.agynah(4 + 441)), exception);
			}

			return result;
		}

		/// <summary>
		/// Determines if the current file is a valid license file.
		/// </summary>
		/// <param name="licensePath">The <see cref="string">string</see> to validate.</param>
		/// <returns><b>True</b> if the file is valid; otherwise, <b>false</b>.</returns>
		private bool IsValidLicenseFile(string licensePath)
		{
			if (string.IsNullOrEmpty(licensePath))
			{
				return iodiil.agynah(1) != 0;
			}
			if ((!File.Exists(licensePath) ? 1 : 0) != 0)
			{
				return iodiil.agynah(1) != 0;
			}
			return iodiil.agynah(0) != 0;
		}
	}
}
