/*
 * Reads a few descriptive fields from an ICC color profile held in a byte array. Load wraps the
 * bytes in a safqta reader, and ReadHeader and ReadTags then share that reader's cursor by
 * seeking, reading and skipping through it. ReadHeader maps a fixed-length header string to a
 * safqoo color space. ReadTags walks the tag table and fills the four text properties through
 * ReadTagText, which reads elsewhere in the data and then returns the cursor.
 */
using IronOcr.Extensions;
using System;

namespace IronOcr.Extensions
{
	internal sealed class IccProfileInfo
	{
		public safqoo ColorSpace
		{
			get
			{
				return this.colorSpace;
			}
			private set
			{
				this.colorSpace = value;
			}
		}

		public string Description
		{
			get
			{
				return this.description;
			}
			private set
			{
				this.description = value;
			}
		}

		public string Copyright
		{
			get
			{
				return this.copyright;
			}
			private set
			{
				this.copyright = value;
			}
		}

		public string Manufacturer
		{
			get
			{
				return this.manufacturer;
			}
			private set
			{
				this.manufacturer = value;
			}
		}

		public string Model
		{
			get
			{
				return this.model;
			}
			private set
			{
				this.model = value;
			}
		}

		/// <summary>
		/// Data that is null or too short is ignored, and the properties keep their defaults.
		/// Otherwise the header is read before the tags, and an unrecognized color space name
		/// throws out of Load before any tag is read.
		/// </summary>
		public void Load(byte[] data)
		{
			if (data == null || data.Length < safrrc.hkaley(8))
			{
				return;
			}
			this.reader = new safqta(data);
			this.ReadHeader();
			this.ReadTags();
		}

		/// <summary>
		/// Compares the name against a fixed set of strings and returns the matching safqoo value.
		/// A null name or any name outside the set throws NotSupportedException with the name as
		/// its message.
		/// </summary>
		private static safqoo ParseColorSpace(string name)
		{
			if (name != null)
			{
				if (name == safrrf.hkaley("", 63533))
				{
					return (safqoo)safrrc.hkaley(0);
				}
				if (name == safrrf.hkaley("", 58696))
				{
					return (safqoo)safrrc.hkaley(3);
				}
				if (name == safrrf.hkaley("", 60771))
				{
					return (safqoo)safrrc.hkaley(4);
				}
				if (name == safrrf.hkaley("", 63484))
				{
					return (safqoo)safrrc.hkaley(17);
				}
				if (name == safrrf.hkaley("", 57808))
				{
					return (safqoo)safrrc.hkaley(21);
				}
				if (name == safrrf.hkaley("", 59768))
				{
					return (safqoo)safrrc.hkaley(7);
				}
				if (name == safrrf.hkaley("", 61934))
				{
					return (safqoo)safrrc.hkaley(46);
				}
				if (name == safrrf.hkaley("", 59893))
				{
					return (safqoo)safrrc.hkaley(92);
				}
				if (name == safrrf.hkaley("", 57567))
				{
					return (safqoo)safrrc.hkaley(102);
				}
				if (name == safrrf.hkaley("", 62040))
				{
					return (safqoo)safrrc.hkaley(82);
				}
				if (name == safrrf.hkaley("", 59566))
				{
					return (safqoo)safrrc.hkaley(88);
				}
			}
			throw new System.NotSupportedException(name);
		}

		private void ReadHeader()
		{
			// The result of this seek is not checked, so the read below runs from wherever the
			// cursor ends up.
			this.reader.ttefxa((uint)safrrc.hkaley(12));
			string text = this.reader.qkx((uint)safrrc.hkaley(5)).TrimEnd(new char[safrrc.hkaley(2)]);
			this.ColorSpace = IccProfileInfo.ParseColorSpace(text);
		}

		private void ReadTags()
		{
			// If the seek to the tag table fails, all four text properties stay unset.
			if (!this.reader.ttefxa((uint)safrrc.hkaley(19)))
			{
				return;
			}
			uint? tagCount = this.reader.qlc();
			// If the count could not be read, tagCount is null, the lifted comparison is false and
			// the loop body never runs.
			for (int i = safrrc.hkaley(2); (long)i < tagCount; i += safrrc.hkaley(0))
			{
				uint? signature = this.reader.qlc();
				if (signature.HasValue)
				{
					uint value = signature.Value;
					// When a signature appears more than once, the later entry overwrites the
					// earlier one.
					if ((int)value == safrrc.hkaley(2980))
					{
						this.Description = this.ReadTagText();
						continue;
					}
					if ((int)value == safrrc.hkaley(2979))
					{
						this.Copyright = this.ReadTagText();
						continue;
					}
					if ((int)value == safrrc.hkaley(2982))
					{
						this.Manufacturer = this.ReadTagText();
						continue;
					}
					if ((int)value == safrrc.hkaley(2981))
					{
						this.Model = this.ReadTagText();
						continue;
					}
				}
				// Entries that are unrecognized or unreadable are skipped by a fixed width, so the
				// next pass starts at the following entry.
				this.reader.ttefxb((uint)safrrc.hkaley(17));
			}
		}

		private string ReadTagText()
		{
			uint? offset = this.reader.qlc();
			uint? size = this.reader.qlc();
			if (!offset.HasValue || !size.HasValue)
			{
				return null;
			}
			// The cursor is saved and restored after the text is read, so that ReadTags carries on
			// in the tag table instead of in the tag's data.
			uint position = this.reader.tmvmqm;
			if (!this.reader.ttefxa(offset.Value))
			{
				return null;
			}
			string result = this.ReadTextElement(size.Value);
			this.reader.ttefxa(position);
			return result;
		}

		private string ReadTextElement(uint size)
		{
			string type = this.reader.qkx((uint)safrrc.hkaley(5));
			if (type == null)
			{
				return null;
			}
			if (type == safrrf.hkaley("", 61578))
			{
				return this.ReadDescriptionType();
			}
			if (type == safrrf.hkaley("", 63365))
			{
				return this.ReadTextType(size);
			}
			// Element types other than the two handled here give null rather than an error.
			return null;
		}

		private string ReadDescriptionType()
		{
			if (!this.reader.ttefxb((uint)safrrc.hkaley(5)))
			{
				return null;
			}
			uint? length = this.reader.qlc();
			if (!length.HasValue)
			{
				return null;
			}
			return this.reader.qkx(length.Value);
		}

		private string ReadTextType(uint size)
		{
			if (!this.reader.ttefxb((uint)safrrc.hkaley(5)))
			{
				return null;
			}
			return this.reader.qkx(size);
		}

		public IccProfileInfo()
		{
		}

		private safqta reader;

		private safqoo colorSpace;

		private string description;

		private string copyright;

		private string manufacturer;

		private string model;
	}
}
