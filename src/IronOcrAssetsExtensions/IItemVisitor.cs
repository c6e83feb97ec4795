/*
 * Visitor contract with a single Visit method that receives a tlqaar item.
 */
namespace IronOcr.Assets.Extensions {
	internal interface IItemVisitor {
		// Methods
		void Visit(tlqaar item);
	}
}
