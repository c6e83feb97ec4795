/*
 * vsvbyl binds five type keys in the bpesbi.qvmgdr registry, giving the two generic bpesao keys
 * new objects and the other three existing static instances.
 */
namespace IronOcr.Extensions
{
	internal sealed class bpesbq
	{
		public static void vsvbyl()
		{
			bpesbi registry = bpesbi.qvmgdr;
			registry.rcajqo(typeof(bpesao<bpesds>), new bpesdu());
			registry.rcajqo(typeof(bpesao<bpeser>), new bpeset());
			registry.rcajqo(typeof(bpesam), bpesbn.gogpms);
			registry.rcajqo(typeof(bpesbe), bpesbr.cprpoy);
			registry.rcajqo(typeof(bpesau), bpesbp.knjels);
		}
	}
}
