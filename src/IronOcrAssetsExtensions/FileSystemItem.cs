/*
 * Wraps one object that may be a tlpzkf, tlpzlo or tlpzln and exposes a single set of properties
 * over it. The constructor tries each type with an as-cast, so the fields that do not match stay
 * null. Each getter checks the fields in a fixed order, file first and then drive or directory,
 * and reads the matching member. Name, Kind and Level throw NotSupportedException for a drive.
 */
using System;
using System.IO;
using System.Text;

namespace IronOcr.Assets.Extensions
{
	#nullable enable

	internal sealed class FileSystemItem
	{
		private tlpzkf file;
		private tlpzlo directory;
		private tlpzln drive;

		/// <summary>
		/// An object of none of the three types leaves every field null. Getters whose last branch
		/// reads directory then throw NullReferenceException, while TextEncoding and
		/// DefaultEncoding return null.
		/// </summary>
		public FileSystemItem(object item)
		{
			file = item as tlpzkf;
			directory = item as tlpzlo;
			drive = item as tlpzln;
		}

		public tlpzkf File
		{
			get
			{
				return file;
			}
		}

		public tlpzlo Directory
		{
			get
			{
				return directory;
			}
		}

		public string Name
		{
			get
			{
				return file is not null ? file.Name
					 : drive is not null ? throw new NotSupportedException()
					 : directory.Name;
			}
		}

		public string FullName
		{
			get
			{
				return file is not null ? file.sqfdtm
					 : drive is not null ? drive.lmhjby
					 : directory.xsbtnn;
			}
		}

		public tlpzli Kind
		{
			get
			{
				return file is not null ? file.sqfduo
					 : drive is not null ? throw new NotSupportedException()
					 : directory.xsbtnr;
			}
		}

		public int Level
		{
			get
			{
				return file is not null ? file.tdsljw
					 : drive is not null ? throw new NotSupportedException()
					 : tlqbmv.cxgscu(1);
			}
		}

		public tlpzjl Parent
		{
			get
			{
				return file is not null ? file.sqfdul
					 : drive is not null ? null
					 : directory.xsbtoi;
			}

			// For a drive, or an object that matched no type, the assignment is ignored, which
			// fits the getter returning null for a drive.
			set
			{
				if (file is not null)
				{
					file.sqfdul = value;
					return;
				}
				if (directory is not null)
				{
					directory.xsbtoi = value;
				}
			}
		}

		public long Length
		{
			get
			{
				// A present file maps to case 0. Everything else, a drive included, falls to the
				// default branch and reads directory, which is null for a drive.
				switch (file is not null ? 0 : 1)
				{
					case 0:
						return file.tdsllb;

					default:
						return directory.abqcag;
				}
			}
		}

		public int Count
		{
			get
			{
				switch (file is not null ? 0 : 1)
				{
					case 0:
						return file.tdsllc;

					default:
						return directory.abqcah;
				}
			}
		}

		public int Index
		{
			get
			{
				return file is not null ? file.tdsljx
					 : drive is not null ? drive.vkclnd
					 : directory.abqcag;
			}
		}

		public tlpzjp Timestamp
		{
			get
			{
				switch (file is not null ? 0 : 1)
				{
					case 0:
						return file.tdsljz;

					default:
						return directory.abqcag;
				}
			}
		}

		public tlpzli Attributes
		{
			get
			{
				switch (file is not null ? 0 : 1)
				{
					case 0:
						return file.tdslkk;

					default:
						return directory.abqcag;
				}
			}
		}

		public Encoding TextEncoding
		{
			get
			{
				return file is not null ? file.tdslkp
					 : directory is not null ? directory.abqcah
					 : null;
			}
		}

		public Encoding DefaultEncoding
		{
			get
			{
				// These are static members of the file and directory types, so the result depends
				// only on which field is set, not on the instance.
				return file is not null ? tlpzkf.tdslln
					 : directory is not null ? tlpzlo.abqcai
					 : null;
			}
		}

		public tlpzlj Content
		{
			get
			{
				return file is not null ? file.tdslkq
					 : directory is not null ? directory.abqcag
					 : (tlpzlj)tlqbmv.cxgscu(1);
			}
		}

		public Stream ContentStream
		{
			get
			{
				switch (file is not null ? 0 : 1)
				{
					case 0:
						return file.tdsllj;

					default:
						// Unlike the other switch-based getters, the default branch checks drive
						// before falling back to directory.
						return drive is not null ? drive.vkclnd : directory.abqcag;
				}
			}
		}
	}
}
