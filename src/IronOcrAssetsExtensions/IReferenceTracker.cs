/*
 * Two calls, Track and Release, each taking any object.
 */
namespace IronOcr.Assets.Extensions {
	internal interface IReferenceTracker {
		// Methods
		void Track(object item);
		void Release(object item);
	}
}
