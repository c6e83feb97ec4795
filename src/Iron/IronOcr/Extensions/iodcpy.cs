/*
 * Runs text or bytes through an iodcwj cipher built over iodcwn with iodcwk padding, keyed on each
 * call by wrapping the key in iodcvy. The public methods choose a direction flag from
 * iodiil.agynah and handle the text side, using UTF-8 plus either Base64 or a caller-supplied
 * iodcrh encoder. All of them go through Process, which rebuilds the cipher field on every call.
 */
using System;
using IronOcr.Extensions;
namespace IronOcr.Extensions
{
	internal sealed class iodcpy
	{
		private readonly System.Text.Encoding encoding;
		private readonly iodcva engine;
		private iodcwj cipher;
		private iodcwi padding;
		public iodcpy()
		{
			engine = new iodcwn();
			padding = new iodcwk();
			encoding = System.Text.Encoding.UTF8;
		}
		public string nkvfdq(string text, byte[] key)
		{
			return System.Convert.ToBase64String(Process(iodiil.agynah(0) != 0, encoding.GetBytes(text), key));
		}
		public string nkvfdr(string text, byte[] key, iodcrh encoder)
		{
			byte[] bytes = encoding.GetBytes(text);
			byte[] result = Process(iodiil.agynah(0) != 0, bytes, key);
			return encoder.nfwqar(result);
		}
		public byte[] nkvfds(byte[] data, byte[] key)
		{
			return Process(iodiil.agynah(0) != 0, data, key);
		}
		public string nkvfdt(string text, byte[] key)
		{
			// Mirrors nkvfdq with the agynah(1) flag: the Base64 text is decoded before Process,
			// and the output is read back as UTF-8.
			byte[] result = Process(iodiil.agynah(1) != 0, System.Convert.FromBase64String(text), key);
			return encoding.GetString(result, iodiil.agynah(1), result.Length);
		}
		public string nkvfdu(string text, byte[] key, iodcrh encoder)
		{
			byte[] bytes = encoder.nfwqaq(text);
			byte[] result = Process(iodiil.agynah(1) != 0, bytes, key);
			return encoding.GetString(result, iodiil.agynah(1), result.Length);
		}
		public byte[] nkvfdv(byte[] data, byte[] key)
		{
			return Process(iodiil.agynah(1) != 0, data, key);
		}
		/// <summary>
		/// A new iodcwj is built and initialised on each call, so the key and direction from an
		/// earlier call never carry over. iodcux failures come back as an InvalidOperationException
		/// that keeps only the message.
		/// </summary>
		private byte[] Process(bool forEncryption, byte[] input, byte[] key)
		{
			try
			{
				cipher = padding == null ? new iodcwj(engine) : new iodcwj(engine, padding);
				cipher.scgful(forEncryption, new iodcvy(key));
				return cipher.scgfva(input);
			}
			catch (iodcux ex)
			{
				throw new System.InvalidOperationException(ex.Message);
			}
		}
	}
}
