/*
 * Pairs a bpesfo value with a byte array and turns them into text, or tests text of that form,
 * using a bpesbe instance fetched from the bpesbi.qvmgdr lookup.
 */
using System;

namespace IronOcr.Extensions
{
	internal sealed class bpesfp
	{
		public byte[] umlqnk
		{
			get;
			set;
		}

		public bpesfo umlqnl
		{
			get;
			set;
		}

		public bpesfp()
		{
			umlqnl = (bpesfo)46;
		}

		public bpesfp(bpesfo algorithm)
		{
			umlqnl = algorithm;
		}

		public bpesfp(bpesfo algorithm, byte[] data)
		{
			umlqnl = algorithm;
			umlqnk = data;
		}

		/// <summary>
		/// CreateSignedText gets bytes from bsymra over umlqnl and umlqnk, and bsymqv joins them
		/// with the algorithm number and data before bsymqz formats the result using count.
		/// </summary>
		public string oatejb(int count = 5)
		{
			return bpeseb.bsymqz(CreateSignedText(umlqnl, umlqnk), count);
		}

		public static bool oatejc(string text)
		{
			if (text == null)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 59257), 1181));
			}
			if (text.Length == 0)
			{
				throw new ArgumentException(bpespg.pyapmn(bpeuss.vskuhw("", 59257), 1181));
			}
			// Reads the algorithm and data back out of text, recomputes the bytes with bsymra, and
			// hands text, those bytes and data to bsymqy for the result.
			bpesbe signer = GetSigner();
			bpesfo algorithm = (bpesfo)bpeseb.bsymqw(text);
			byte[] data = bpeseb.bsymqx(text);
			byte[] signature = bpeseb.bsymra(signer, algorithm, data);
			return bpeseb.bsymqy(text, signature, data);
		}

		private string CreateSignedText(bpesfo algorithm, byte[] data)
		{
			byte[] signatureBytes = bpeseb.bsymra(GetSigner(), algorithm, data);
			return bpeseb.bsymqv((int)algorithm, signatureBytes, data);
		}

		private static bpesbe GetSigner()
		{
			// Throws InvalidOperationException instead of returning null when the lookup yields no
			// instance.
			bpesbe signer = (bpesbe)bpesbi.qvmgdr.ykuaed(typeof(bpesbe));
			if (signer == null)
			{
				throw new InvalidOperationException(bpespg.pyapmn(bpeuss.vskuhw("", 60840), 1109));
			}
			return signer;
		}
	}
}
