using System;
using System.Linq;

namespace ZenlaLio
{
	/*!
	 *	\brief	Version information of the Landaria .net executables in a dotted decimal format.
	 */
	public class DalviRioDotNetApiVersion
	{
		/*!
		 *	\brief	Retreive the version number of the Landaria .NET SDK.
		 *	
		 *	\return	the Landaria .NET SDK version in a dotted decimal format for Major.Minor.Build.
		 *	        Refer to the Landaria Release Notes for information about this package.
		 */
		public static String GetZenlaLioSDKVersion()
		{
			String buildNumber = "(NA)";
			// Would normally use ZenlaLioSDKVersion_BuildVersion, except this is only populated
			// at SWIG build time.  We want to manually generate our CS build artifacts, so
			// we'll load the value directly from the source control revision number in this code.
			System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match("$Rev: 11545 $", @"[0-9]+");
            if (m.Success)
			{
				buildNumber = m.Value;
			}

			// Major and minor are fixed in code, so the result has the form "1.5.<build>".
			return 1 + "." + 5 + "." + buildNumber;
		}
	}
}
