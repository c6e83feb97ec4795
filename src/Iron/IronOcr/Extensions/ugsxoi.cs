/*
 * Unpacks a gzip-compressed native library embedded in this assembly into a folder named for the
 * assembly's file version, then hands that folder to ugsxor. bhextr is the entry point: it checks
 * the deployed flag and then calls DeployNativeLibrary. DeployNativeLibrary creates the folder,
 * extracting the file into it and only then calling ugsxor.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Security.AccessControl;
using System.Security.Principal;
namespace IronOcr.Extensions
{
	internal static class ugsxoi
	{
		private static volatile bool deployed;
		private static Assembly ThisAssembly
		{
			get
			{
				return typeof(ugsxoi).Assembly;
			}
		}
		public static void bhextr()
		{
			int num;
			if (deployed)
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			if (num == 0)
			{
				return;
			}
			// The flag is assigned before deployment runs, so it is already recorded even if
			// DeployNativeLibrary throws.
			deployed = ugszaq.ydkbom(0)!= 0;
			DeployNativeLibrary();
		}
		private static string EnsureVersionDirectory()
		{
			object[] array = ThisAssembly.GetCustomAttributes(typeof(AssemblyFileVersionAttribute), ugszaq.ydkbom(2)!= 0);
			// The assembly must carry an AssemblyFileVersionAttribute, or indexing or casting here
			// fails.
			AssemblyFileVersionAttribute assemblyFileVersionAttribute = (AssemblyFileVersionAttribute)array[ugszaq.ydkbom(2)];
			// The version string is appended to the folder name, so each assembly file version
			// gets a separate folder under ugsxoh.ljrwcc.
			string text = Path.Combine(ugsxoh.ljrwcc, ugszat.ydkbow(@"", 63717) + assemblyFileVersionAttribute.Version);
			if (!Directory.Exists(text))
			{
				Directory.CreateDirectory(text);
				// Permissions are added only when the folder is first created, never to an
				// existing one.
				GrantDirectoryAccess(text);
			}
			return text;
		}
		private static void DeployNativeLibrary()
		{
			string text = null;
			string text2 = ugszat.ydkbow(@"", 60188) + ugsxoy.wmfixj;
			text = EnsureVersionDirectory();
			ExtractEmbeddedFile(Path.Combine(text, text2 + ugszat.ydkbow(@"", 61841)));
			ugsxor.xgkpln(text);
			ugsxor.xgkpli(ugsxxc.ywdhnp, text);
		}
		private static void GrantDirectoryAccess(string directory)
		{
			// Runs only when ugsxoh.ljrwcd and ugsxoh.ljrwce are both true.
			if (!ugsxoh.ljrwcd || !ugsxoh.ljrwce)
			{
				return;
			}
			DirectoryInfo directoryInfo = new DirectoryInfo(directory);
			DirectorySecurity accessControl = directoryInfo.GetAccessControl();
			SecurityIdentifier securityIdentifier = new SecurityIdentifier(WellKnownSidType.AuthenticatedUserSid, null);
			InheritanceFlags inheritanceFlags = InheritanceFlags.ObjectInherit;
			// ObjectInherit passes list and read-execute rights for authenticated users to files
			// later created in the folder.
			accessControl.AddAccessRule(new FileSystemAccessRule(securityIdentifier, FileSystemRights.ListDirectory | FileSystemRights.ReadAndExecute, inheritanceFlags, PropagationFlags.None, AccessControlType.Allow));
			directoryInfo.SetAccessControl(accessControl);
		}
		private static void ExtractEmbeddedFile(string filePath)
		{
			if (File.Exists(filePath))
			{
				return;
			}
			// Built from the same ugsxoy.wmfixj part as the target file name, so resource and file
			// correspond.
			string name = ugszat.ydkbow(@"", 60559) + ugsxoy.wmfixj + ugszat.ydkbow(@"", 58599);
			using (Stream manifestResourceStream = ThisAssembly.GetManifestResourceStream(name))
			{
				using (GZipStream stream = new GZipStream(manifestResourceStream, CompressionMode.Decompress, false))
				{
					using (FileStream destination = File.Open(filePath, FileMode.Create))
					{
						stream.CopyTo(destination);
					}
				}
			}
		}
	}
}
