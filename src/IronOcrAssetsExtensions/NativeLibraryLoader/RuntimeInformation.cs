/*
 * Answers whether the process runs on a given operating system by classifying
 * Environment.OSVersion.Platform and caching the result in a static field. IsOSPlatform treats the
 * field's initial value as "not yet computed", fills the field from GetOperatingSystem, then
 * compares it with the requested platform.
 */
namespace NativeLibraryLoader
{
	using System;
	using System.IO;
	using IronOcr.Assets.Extensions;

	internal static class RuntimeInformation
	{
		public static bool IsOSPlatform(OSPlatform platform)
		{
			OSPlatform current = cacheOS;
			// The unset marker equals cacheOS's initial value, so a computed result equal to that
			// value leaves the marker in place and is worked out again on every call.
			int unknown = tlqbmv.cxgscu(5);
			if ((int)current == unknown)
			{
				cacheOS = GetOperatingSystem();
			}
			return platform == cacheOS;
		}

		public static string OSDescription
		{
			get
			{
				return System.Environment.OSVersion.ToString();
			}
		}

		private static OSPlatform GetOperatingSystem()
		{
			int platformId = (int)System.Environment.OSVersion.Platform;
			int branchKey = 0;
			int outerKey = 0;
			int innerKey = 0;
			// Runs as a loop of numbered states starting at 10, which seeds the keys; each pass
			// runs one state and sets the next until a state returns.
			int state = 10;
			while (true)
			{
				switch (state)
				{
					case 0:
						branchKey ^= tlqbmv.cxgscu(238);
						state = 8;
						break;
					case 1:
						outerKey ^= tlqbmv.cxgscu(172);
						state = 4;
						break;
					case 2:
						innerKey ^= tlqbmv.cxgscu(177);
						state = 3;
						break;
					case 3:
						switch (innerKey + 89)
						{
							case 0:
								state = 5;
								break;
							case 1:
								state = 7;
								break;
							case 2:
								state = 8;
								break;
							case 3:
								state = 1;
								break;
							default:
								state = 4;
								break;
						}
						break;
					case 4:
						innerKey = tlpziw.vwkwhq(18);
						state = 2;
						break;
					case 5:
						switch (outerKey + 84)
						{
							case 0:
								state = 10;
								break;
							case 1:
								state = 11;
								break;
							case 2:
								state = 12;
								break;
							case 3:
								state = 0;
								break;
							default:
								state = 6;
								break;
						}
						break;
					case 6:
						innerKey = -13;
						state = 2;
						break;
					case 7:
						innerKey = tlqadr.dhrrim(49);
						state = 2;
						break;
					case 8:
						outerKey = tlqadr.dhrrim(40);
						innerKey = -16;
						state = 2;
						break;
					case 10:
						branchKey = tlqbmv.cxgscu(30);
						outerKey = tlpzam.owrqxi(34);
						state = 1;
						break;
					case 11:
						outerKey = -11;
						state = 1;
						break;
					case 12:
						// Only branch key 84 reads the platform id; other handled keys rewrite
						// keys and loop, and unhandled keys reset outerKey.
						switch (branchKey)
						{
							case 83:
								branchKey = 8;
								state = 0;
								break;
							case 84:
								// PlatformID values 0 to 3 are the Windows variants and share one
								// result; 4 (Unix) goes to the directory probe; 5 and 6 return
								// directly; other ids change the branch key and loop.
								switch (platformId)
								{
									case 0:
									case 1:
									case 2:
									case 3:
										return (OSPlatform)tlqbmv.cxgscu(1);
									case 4:
										state = 19;
										break;
									case 5:
										return (OSPlatform)tlqbmv.cxgscu(5);
									case 6:
										return (OSPlatform)tlqbmv.cxgscu(20);
									default:
										branchKey = tlqbmv.cxgscu(65);
										state = 0;
										break;
								}
								break;
							case 85:
								if (platformId != tlqbmv.cxgscu(80))
								{
									branchKey = 13;
									state = 0;
								}
								else
								{
									state = 19;
								}
								break;
							case 86:
								return (OSPlatform)tlqbmv.cxgscu(5);
							default:
								outerKey = -12;
								state = 1;
								break;
						}
						break;
					case 19:
						// The non-short-circuit & checks all four paths; the first result needs
						// every one to exist, otherwise the second is returned.
						if (Directory.Exists("/system/lib") & Directory.Exists("/system/xbin") & Directory.Exists("/system/bin") & Directory.Exists("/system/framework"))
						{
							return (OSPlatform)tlqbmv.cxgscu(20);
						}
						return (OSPlatform)tlqbmv.cxgscu(0);
				}
			}
		}

		private static OSPlatform cacheOS = (OSPlatform)tlqbmv.cxgscu(5);
	}
}
