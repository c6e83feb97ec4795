/*
 * Helpers for a partial zip entry type that describe and check compression methods, prepare
 * decryption before extraction, resolve where an entry lands on disk, and re-read the length
 * fields of an entry's local header. ValidateOutput builds the output path and passes it to
 * IsWithinDirectory, throwing when the path resolves outside the base directory.
 * SetupCryptoForExtract and ReadLocalExtraField both move the shared stream uuymnz, but only
 * ReadLocalExtraField puts its position back.
 */
using System;
using System.IO;

namespace IronOcr.Assets.Extensions
{
	internal sealed partial class ZipEntry
	{
		/// <summary>
		/// Turns a method code into display text. Codes above a threshold are grouped by their
		/// offset from a base value, and some offsets and two further codes get fixed text. Zero
		/// and one other code are handled separately, and any unmatched code is formatted into a
		/// message that includes its number.
		/// </summary>
		private static string DescribeCompressionMethod(short method)
		{
			string result;
			if (method > tlqbmv.cxgscu(0))
			{
				switch (method - tlqbmv.cxgscu(77))
				{
					case 0:
						result = tlqbmy.cxgscu("", 60439);
						break;
					case 1:
						result = tlqbmy.cxgscu("\ucd1f\ud116\u939a\udfa9\uc389\uc965\uac61\u9b09\ue6bf\u9693\ueb8c\ufae0\u6309", 60952);
						break;
					case 4:
						result = tlqbmy.cxgscu("\ue2f3\uffbf\u68f0\ue051\ucd57\uf4d7\ue666\u633b\u6a86\uf825\u9935\u5177\u534f\u82ba\uf944", 62759);
						break;
					case 6:
						result = tlqbmy.cxgscu("\u0bed\uf1a5\uc00d\uf815\u9584\u5b4d\ua583\uc9cb\u12c1\uc2cb\udfd7\u4284\ucd9b", 58080);
						break;
					case 2:
					case 3:
					case 5:
						result = string.Format(tlqbmy.cxgscu("ÐèÞôœíòÙ¸Ñãñååì", 57909), method);
						break;
					default:
						if (method == tlqbmv.cxgscu(192))
						{
							result = tlqbmy.cxgscu("", 63253);
						}
						else if (method == tlqbmv.cxgscu(233))
						{
							result = tlqbmy.cxgscu("", 63203);
						}
						else
						{
							result = string.Format(tlqbmy.cxgscu("ÐèÞôœíòÙ¸Ñãñååì", 57909), method);
						}
						break;
				}
			}
			else if (method == 0)
			{
				result = tlqbmy.cxgscu("ÎæÆûŨÇÜÃ¹Ðåòáòê", 60793);
			}
			else if (method == tlqbmv.cxgscu(0))
			{
				result = tlqbmy.cxgscu("", 62817);
			}
			else
			{
				result = string.Format(tlqbmy.cxgscu("ÐèÞôœíòÙ¸Ñãñååì", 57909), method);
			}
			return result;
		}

		/// <summary>
		/// Returns quietly for method 0 and two other codes. Any other code throws a ZipException
		/// whose message carries the file name, the code and the archive name.
		/// </summary>
		private static void ValidateCompression(short compressionMethod, string fileName, string archiveName)
		{
			if (compressionMethod == 0)
			{
				return;
			}
			if (compressionMethod == tlqbmv.cxgscu(77))
			{
				return;
			}
			if (compressionMethod == tlqbmv.cxgscu(28))
			{
				return;
			}
			throw new Ionic.Zip.ZipException(string.Format(tlqbmy.cxgscu("òÝõñøÎ¸¬ÞÛð÷âââ¡·Êº¸¡¸ÏÌ×û÷ú×÷òøè÷÷¨¹¶ÔÕæþþð¨ÊÚË猄圉žÜÉÖ®»º¯ç´¯Ë寜¢ˮùüù®žšª©¬ÀÅÏúë²", 58733), fileName, compressionMethod, archiveName));
		}

		/// <summary>
		/// Does nothing when qsexxo is 0. Each handled encryption mode throws if the password is
		/// null, then seeks the stream before building its decryptor, so the decryptor reads from
		/// that position.
		/// </summary>
		private void SetupCryptoForExtract(string password)
		{
			if ((int)qsexxo == 0)
			{
				return;
			}
			if ((int)qsexxo == tlqbmv.cxgscu(0))
			{
				if (password == null)
				{
					throw new Ionic.Zip.ZipException(tlqbmy.cxgscu("", 62781));
				}
				uuymnz.Seek(uuymoa - tlqbmv.cxgscu(28), (SeekOrigin)tlqbmv.cxgscu(1));
				qsexvp = tlpzla.rectob(password, this);
				return;
			}
			if ((int)qsexxo != tlqbmv.cxgscu(20) && (int)qsexxo != tlqbmv.cxgscu(5))
			{
				return;
			}
			if (password == null)
			{
				throw new Ionic.Zip.ZipException(tlqbmy.cxgscu("", 62781));
			}
			// An existing decryptor only gets the new password, so the stream is not moved or read
			// again.
			if (qsexvr != null)
			{
				qsexvr.sdsawn = password;
				return;
			}
			// The header length and the key strength both come from the same mode value, so the
			// seek and tlpzkx.qtmcmi use matching sizes.
			int headerLength = tcrslu(qsexxo);
			uuymnz.Seek(uuymoa - headerLength, (SeekOrigin)tlqbmv.cxgscu(1));
			int keyStrength = tcrslt(qsexxo);
			qsexvr = tlpzkx.qtmcmi(password, keyStrength, uuymnz);
		}

		private bool ValidateOutput(string baseDirectory, out string outputPath)
		{
			if (baseDirectory == null)
			{
				throw new ArgumentNullException(tlqbmy.cxgscu("£Î¬¨É°ÏÖÉ²ÁÆçÝãßêçàòèíüûóõí÷øúúú", 57562));
			}
			// Separators are first turned into one fixed character, so the prefix and marker tests
			// below see a single form. The platform separator is restored after the path is
			// combined.
			string text = uuymoa.Replace(Path.DirectorySeparatorChar, (char)tlqbmv.cxgscu(82));
			if (text.IndexOf((char)tlqbmv.cxgscu(84)) == tlqbmv.cxgscu(0))
			{
				text = text.Substring(tlqbmv.cxgscu(20));
			}
			if (text.StartsWith(tlqbmy.cxgscu("´ëÇÐ£±¢»¢¤¾°»Ã¸·Ã·ÈÀÅÁ¿ÂÈÈÊ", 57779)))
			{
				text = text.Substring(tlqbmv.cxgscu(0));
			}
			text = tlpzkv.jijavm(text);
			// When the flag on qsexxb.jursco is set, a name that contains the marker keeps only
			// its file name, which flattens the entry into baseDirectory. Otherwise the whole
			// relative name is kept.
			outputPath = qsexxb.jursco.tdsljy ? Path.Combine(baseDirectory, text.Contains(tlqbmy.cxgscu("´ëÇÐ£±¢»¢¤¾°»Ã¸·Ã·ÈÀÅÁ¿ÂÈÈÊ", 57779)) ? Path.GetFileName(text) : text) : Path.Combine(baseDirectory, text);
			outputPath = outputPath.Replace((char)tlqbmv.cxgscu(82), Path.DirectorySeparatorChar);
			// Parent segments or a rooted name can resolve outside baseDirectory. Such an entry
			// throws here before anything is written or created.
			if (!IsWithinDirectory(baseDirectory, outputPath))
			{
				throw new Ionic.Zip.ZipException("The entry would be extracted outside the target directory.");
			}
			if (!uuymod && !uuymoa.EndsWith(tlqbmy.cxgscu("´ëÇÐ£±¢»¢¤¾°»Ã¸·Ã·ÈÀÅÁ¿ÂÈÈÊ", 57779)))
			{
				return tlqbmv.cxgscu(1) != 0;
			}
			if (!Directory.Exists(outputPath))
			{
				Directory.CreateDirectory(outputPath);
				tcrsna(outputPath, tlqbmv.cxgscu(1) != 0);
			}
			else if ((int)uuymny == tlqbmv.cxgscu(0))
			{
				tcrsna(outputPath, tlqbmv.cxgscu(1) != 0);
			}
			return tlqbmv.cxgscu(0) != 0;
		}

		private static bool IsWithinDirectory(string baseDirectory, string path)
		{
			// Both paths are made absolute and stripped of trailing separators, and an empty base
			// means the current directory. The separator added before the prefix test stops a
			// sibling folder from matching. Example: base C:\out accepts C:\out\a.txt but rejects
			// C:\out2\a.txt. Case is ignored in both tests.
			string fullBase = Path.GetFullPath(baseDirectory.Length == 0 ? "." : baseDirectory).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
			string fullPath = Path.GetFullPath(path).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
			if (string.Equals(fullPath, fullBase, StringComparison.OrdinalIgnoreCase))
			{
				return true;
			}
			return fullPath.StartsWith(fullBase + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// When uuymod is unset, the result is whether uuymoa ends with the marker string.
		/// Otherwise a fixed value is returned.
		/// </summary>
		private bool NameEndsWithDirectoryMarker()
		{
			if (!uuymod)
			{
				return uuymoa.EndsWith(tlqbmy.cxgscu("ôÅ®ÐãïäóŸÚ×Û¦áâªÂÈÁÌÑóùñô", 61277));
			}
			return tlqbmv.cxgscu(0) != 0;
		}

		/// <summary>
		/// Saves the stream position, seeks to qsexxe and reads a fixed-size block. From it, the
		/// name length and the extra-field length are each built from two bytes, low byte first.
		/// The name is then skipped so tcrsnq reads the extra field, and the saved position is
		/// restored. qsexyh is raised on entry and lowered on exit by the same amount.
		/// </summary>
		private void ReadLocalExtraField()
		{
			qsexyh += tlqbmv.cxgscu(0);
			long position = uuymnz.Position;
			uuymnz.Seek(qsexxe, (SeekOrigin)tlqbmv.cxgscu(1));
			byte[] block = new byte[tlqbmv.cxgscu(57)];
			uuymnz.Read(block, tlqbmv.cxgscu(1), block.Length);
			int index = tlqbmv.cxgscu(42);
			byte lowByte = block[index];
			index += tlqbmv.cxgscu(0);
			short fileNameLength = (short)(lowByte + block[index] * tlqbmv.cxgscu(132));
			index += tlqbmv.cxgscu(0);
			lowByte = block[index];
			index += tlqbmv.cxgscu(0);
			short extraFieldLength = (short)(lowByte + block[index] * tlqbmv.cxgscu(132));
			index += tlqbmv.cxgscu(0);
			uuymnz.Seek(fileNameLength, (SeekOrigin)tlqbmv.cxgscu(0));
			tcrsnq(uuymnz, extraFieldLength);
			uuymnz.Seek(position, (SeekOrigin)tlqbmv.cxgscu(1));
			qsexyh -= tlqbmv.cxgscu(0);
		}
	}
}
