/*
 * Carries an XML payload as bytes through the iodhlz base, built from raw bytes, a stream, a
 * string or an XPath-navigable node. The navigable form is serialized with an XmlWriter into
 * memory before it is stored. The byte form first has trailing zero bytes cut off by gujvae.
 * setbjs reads the stored bytes back as an XmlReader, and setbjt loads that reader into an
 * XmlDocument and returns its navigator.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.XPath;

namespace IronOcr.Extensions
{
	internal sealed class iodhmh : iodhlz, iodhmg, iodhly, IEquatable<iodhly>
	{
		public iodhmh(byte[] avwy) : base(iodiio.agynar("", 61283), gujvae(avwy))
		{
		}

		public iodhmh(IXPathNavigable avwz) : base(iodiio.agynar("", 62170))
		{
			iodhnt.squbce(iodiio.agynar("", 60275), avwz);
			MemoryStream memoryStream = new MemoryStream();
			try
			{
				XmlWriter xmlWriter = XmlWriter.Create(memoryStream);
				try
				{
					avwz.CreateNavigator().WriteSubtree(xmlWriter);
					// Flushing before ToArray pushes any buffered output into the stream; without
					// it the stored XML could be cut short.
					xmlWriter.Flush();
					this.wwwsnt(memoryStream.ToArray());
				}
				finally
				{
					if (xmlWriter != null)
					{
						xmlWriter.Dispose();
					}
				}
			}
			finally
			{
				if (memoryStream != null)
				{
					memoryStream.Dispose();
				}
			}
		}

		public iodhmh(Stream avxa) : base(iodiio.agynar("", 57439), avxa)
		{
		}

		public iodhmh(string avxb) : base(iodiio.agynar("", 62997), avxb)
		{
		}

		public static iodhmh gujvad(IXPathNavigable avxc)
		{
			return new iodhmh(avxc);
		}

		public XmlReader setbjs()
		{
			byte[] array = xakfub();
			if (array == null)
			{
				return null;
			}
			// The caller owns the returned reader and must dispose it.
			MemoryStream input = new MemoryStream(array, iodiil.agynah(1), array.Length);
			XmlReaderSettings xmlReaderSettings = iodhjh.expoau();
			xmlReaderSettings.CloseInput = (iodiil.agynah(0) != 0);
			return XmlReader.Create(input, xmlReaderSettings);
		}

		public IXPathNavigable setbjt()
		{
			XmlReader xmlReader = setbjs();
			IXPathNavigable result;
			try
			{
				XmlDocument xmlDocument = iodhjh.expoav();
				xmlDocument.Load(xmlReader);
				result = xmlDocument.CreateNavigator();
			}
			finally
			{
				if (xmlReader != null)
				{
					xmlReader.Dispose();
				}
			}
			return result;
		}

		private static byte[] gujvae(byte[] avxd)
		{
			iodhnt.squbce(iodiio.agynar("", 58744), avxd);
			int num = avxd.Length;
			// Walks back from the end past zero bytes, but never shrinks the length below the
			// agynah(11) floor.
			while (num > iodiil.agynah(11) && avxd[num - iodiil.agynah(0)] == 0)
			{
				num -= iodiil.agynah(0);
			}
			if (num == avxd.Length)
			{
				return avxd;
			}
			byte[] array = new byte[num];
			Buffer.BlockCopy(avxd, iodiil.agynah(1), array, iodiil.agynah(1), num);
			return array;
		}
	}
}
