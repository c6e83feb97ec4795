/*
 * Reads values by name, but Write takes only a value and no name.
 */
namespace IronOcr.Assets.Extensions {
	
	
	internal interface IValueStorage {
		// Methods
		string Read(string name);
		void Write(string value);
	}
}
