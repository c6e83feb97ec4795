/*
 * Looks up a named item for an assembly through an iodfta loader, using a stored location and
 * location type when one was given.
 */
using IronOcr.Extensions;

namespace IronOcr.Extensions
{
	internal sealed class iodfsz
	{
		private iodftc loader;
		private string location;
		private iodftb locationType;
		public iodfsz()
		{
			Initialize();
		}
		public iodfsz(string path, iodftb type)
		{
			Initialize();
			location = path;
			locationType = type;
		}
		private void Initialize()
		{
			loader = new iodfta();
		}
		public string wqxyoy(string name, System.Reflection.Assembly assembly)
		{

			// A null or empty location, which is what the parameterless constructor leaves,
			// selects the two-argument lookup that ignores locationType.
			return (string.IsNullOrEmpty(location)) ? loader.qiguap(name, assembly) : loader.qiguap(name, assembly, location, locationType);
		}
	}
}
