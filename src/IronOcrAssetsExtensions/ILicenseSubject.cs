/*
 * Observer-pattern subject: subscribe observers, unsubscribe them, and notify them with params
 * arguments.
 */
namespace IronOcr.Assets.Extensions {
	
	
	internal interface ILicenseSubject {
		// Methods
		void Subscribe(ILicenseObserver observer);
		void Unsubscribe(ILicenseObserver observer);
		void NotifyObservers(params object[] args);
	}
}
