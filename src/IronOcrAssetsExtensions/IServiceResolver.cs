/*
 * Returns a service, typed as object, for a requested Type.
 */
namespace IronOcr.Assets.Extensions {
	using System;
	
	internal interface IServiceResolver {
		// Methods
		object GetService(Type serviceType);
	}
}
