/*
 * Holds the shared list of default config file names used by rdlfmw and rdlfmx. It also maps an
 * rdlfmz file type to the extension text used in file searches.
 */
using System.Collections.Generic;
using EvtaLiaware;
namespace Iron.Ocr.Extensions
{
	internal static class rdlfmy
	{

		/// <summary>
		/// Returns the shared list itself, not a copy.
		/// </summary>
		public static System.Collections.Generic.List<string>
			ahuflc
		{
			get
			{
				return defaultConfigFiles;
			}
		}


		private static readonly System.Collections.Generic.List<string>
			defaultConfigFiles =
				new System.Collections.Generic.List<string>()
				{
					rdlfrj.ifhtly(1847),
					rdlfrj.ifhtly(1140),
					rdlfrj.ifhtly(1077),
					rdlfrj.ifhtly(1055)
				};
		public static class pifash
		{

			public const string
				euqjxh =
					"config";

			public const string
				euqjxi =
					"json";

			/// <summary>
			/// Any type other than Json or Xml maps to null.
			/// </summary>
			public static string
			cfjgoo(
				rdlfmz
					fileType) =>
				fileType switch
				{
					rdlfmz.Json =>
					rdlfrj.ifhtly(1025),
					rdlfmz.Xml =>
					rdlfrj.ifhtly(1035),
					_ =>
					null
				};
		}
	}


}
