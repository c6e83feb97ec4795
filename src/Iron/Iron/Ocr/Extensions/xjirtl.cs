/*
 * Deploys the native OCR library by supplying SmartDeploymentBase with this assembly, the library
 * file name and a version factory. LoadAssemblies loads the file from the given folder through
 * xjired and passes the returned handle to xjirtk.pgtjpi before logging.
 */
using EvtaLiaware.Deployment;

namespace Iron.Ocr.Extensions
{
	/// <summary>
	///  Deploys and loads the native OCR library.
	/// </summary>
	internal class xjirtl : SmartDeploymentBase
    	{
    		public override Assembly Assembly => typeof(xjirtl).Assembly;
    		public override string AssemblyName => "IronOcrLib.dll";
    		public override string Name => "libironocr";
    		/// <summary>
    		/// A new xjirtm instance is created on each read.
    		/// </summary>
    		public override BaseVersionFactory VersionFactory => new xjirtm();
    		public xjirtl(string folder)
    			: base(folder)
    		{
    		}
    		public override void LoadAssemblies(string folder)
    		{
    			var libraryLoader = new xjired();
    			var nativeLibrary = libraryLoader.bmtqhz(AssemblyName, folder);
    			// The loader's handle goes straight to the facade without being checked here.
    			xjirtk.pgtjpi(nativeLibrary);
    			Logger.Log("DEBUG [bragi] Helpers.LoadAssemblies() - Loaded " + AssemblyName + " from folder: " + folder, ConsoleColor.Blue);
    		}
    	}
    	internal class xjirtm : BaseVersionFactory
    	{
    		public override string yjwdmp()
    		{
    			return "commit hash failed to update";
    		}
    		public override string yjwdmq()
    		{
    			return "2024.10.3";
    		}
    	}
}
