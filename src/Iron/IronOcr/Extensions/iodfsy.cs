using System.IO;

namespace IronOcr.Extensions
{
    /// <summary>
    ///     Represents a single entry in the Zip archive.
    /// </summary>
    internal class iodfsy
	{
		private readonly iodfnp entry;
		public iodfsy(iodfnp source)
		{
			entry = source;
		}
        public int hwhgob
		{
			get
			{
				return (int)entry.iusieu;
			}
		}
        /// <summary>
        ///     Gets just the filename portion of the data stored in the archive for this entry.
        /// </summary>
        public string Name
		{
			get
			{
				return Path.GetFileName(entry.iusiei);
			}
		}
		/// <summary>
		/// Full name of the entry.
		/// </summary>
		public string hwhgoc
		{
			get
			{
				return entry.iusiei;
			}
		}
		internal void vikbjc(string path, bool overwrite)
		{
			entry.secqtv(path, (iodfnf)(overwrite ? iodiil.agynah(0) : iodiil.agynah(11)));
		}
	}
}
