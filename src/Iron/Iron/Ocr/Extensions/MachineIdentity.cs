/*
 * Produces identifying strings for the current machine and for the assembly that called into this
 * library. GetDeviceId combines machine name, OS version and user name through DeviceId builders.
 * GetCallingAssemblyId walks the stack to the first frame whose type lies outside this library and
 * outside assemblies whose full name starts with a given prefix. It then describes that assembly
 * by name, public key token and Guid attribute, and hashes the description into a Guid-formatted
 * string.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace Iron.Ocr.Extensions
{
	internal static class MachineIdentity
	{
		public static string GetDeviceId()
		{
			try
			{
				// Any exception from the builders is swallowed and turns into string.Empty, so
				// callers must accept an empty id.
				return DeviceId.axj.AddUserName(DeviceId.axj.AddOsVersion(DeviceId.axj.AddMachineName(new DeviceId.axi()))).ToString();
			}
			catch
			{
			}
			return string.Empty;
		}

		public static string GetMachineKey()
		{
			return new oxyixi().ToString();
		}

		public static string GetCallingAssemblyId()
		{
			System.Reflection.Assembly assembly = FindCallingAssembly();
			if (assembly != null)
			{
				return HashToGuidString(DescribeAssembly(assembly));
			}
			return string.Empty;
		}

		private static string DescribeAssembly(System.Reflection.Assembly assembly)
		{
			System.Reflection.AssemblyName name = assembly.GetName();
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
			stringBuilder.Append(name.Name);
			byte[] publicKeyToken = name.GetPublicKeyToken();
			// An unsigned assembly has an empty token and contributes only its name and Guid here.
			if (publicKeyToken != null && publicKeyToken.Length != 0)
			{
				stringBuilder.Append(oxyjcg.gvdrlh(45282));
				// BitConverter.ToString writes the token bytes as separated hex pairs, and the
				// Replace removes one given substring from that text.
				stringBuilder.Append(BitConverter.ToString(publicKeyToken).Replace(oxyjcg.gvdrlh(45300), ""));
			}
			GuidAttribute attribute = (GuidAttribute)Attribute.GetCustomAttribute(assembly, typeof(GuidAttribute));
			if (attribute != null)
			{
				stringBuilder.Append(oxyjcg.gvdrlh(45282));
				stringBuilder.Append(attribute.Value);
			}
			return stringBuilder.ToString();
		}

		private static string HashToGuidString(string text)
		{
			byte[] array = new oxyiwf().xggsao(global::System.Text.Encoding.UTF8.GetBytes(text));
			// new Guid(byte[]) requires exactly 16 bytes, so the hash output must have that length
			// or this throws ArgumentException.
			Guid guid = new Guid(array);
			string arg = (text.Contains(oxyjcg.gvdrlh(45248)) ? oxyjcg.gvdrlh(45279) : "");
			return string.Format(oxyjcg.gvdrlh(45296), guid, arg);
		}

		private static System.Reflection.Assembly FindCallingAssembly()
		{
			StackTrace stackTrace = new StackTrace();
			for (int i = 0; i < stackTrace.FrameCount; i++)
			{
				System.Reflection.MethodBase method = stackTrace.GetFrame(i).GetMethod();
				Type declaringType = method.DeclaringType;
				// Frames with no declaring type are skipped and the first qualifying frame wins;
				// if every frame is excluded, null is returned and the id is empty.
				if (declaringType != null && declaringType.Assembly != typeof(oxyiwi).Assembly && !declaringType.Assembly.FullName.StartsWith(oxyjcg.gvdrlh(45265)))
				{
					return declaringType.Assembly;
				}
			}
			return null;
		}
	}
}
