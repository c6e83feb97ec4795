/*
 * Provides string extension methods that each turn a key into bytes, hash those bytes through
 * fnknps, and pass the string and the hashed key to one of four methods on a single shared bpesdz
 * instance. String keys are UTF-8 encoded first, and byte-array keys go to the hash as given.
 * fnknpm and fnknpq reach nxraal, fnknpo and fnknpr reach nxraao, and the two overloads taking a
 * bpesfi pass it on to nxraam or nxraap.
 */
using System;
using System.Text;
namespace IronOcr.Extensions
{
    internal static class bpesdo
    {
        /// <summary>
        /// Created once for the type and shared by every method and every call here.
        /// </summary>
        private static bpesdz cipher = new bpesdz();
        public static string fnknpm(this string zv, string zw)
        {
	        // Only the key is checked; the source string zv is passed on as given, even when null.
	        if (zw == null)
			{
                throw new System.ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 57521), bpeusp.vskuhm(829)));
            }

	        byte[] keyBytes = fnknps(System.Text.Encoding.UTF8.GetBytes(zw));

            return cipher.nxraal(zv, keyBytes);
		}

        public static string fnknpn(this string zx, string zy, bpesfi zz)
        {
	        if (zy == null)
			{
                throw new System.ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 60460), bpeusp.vskuhm(830)));
            }

	        byte[] keyBytes = fnknps(System.Text.Encoding.UTF8.GetBytes(zy));

            return cipher.nxraam(zx, keyBytes, zz);
		}

        public static string fnknpo(this string aaa, string aab)
        {
	        if (aab == null)
			{
                throw new System.ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 59773), bpeusp.vskuhm(831)));
            }

	        byte[] keyBytes = fnknps(System.Text.Encoding.UTF8.GetBytes(aab));

            return cipher.nxraao(aaa, keyBytes);
		}
        public static string fnknpp(this string aac, string aad, bpesfi aae)
        {
	        if (aad == null)
			{
                throw new System.ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 60806), bpeusp.vskuhm(730)));
            }

	        byte[] keyBytes = fnknps(System.Text.Encoding.UTF8.GetBytes(aad));

            return cipher.nxraap(aac, keyBytes, aae);
		}
        public static string fnknpq(this string aaf, byte[] aag)
        {
            if(aag == null)
			{
                throw new System.ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 58191), bpeusp.vskuhm(832)));
            }

            // Same path as fnknpm except that the key bytes skip UTF-8 encoding and go straight to
            // the hash.
            return cipher.nxraal(aaf, fnknps(aag));
		}
        
		public static string fnknpr(this string aah, byte[] aai)
        {
            if(aai == null)
			{
                throw new System.ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 59137), bpeusp.vskuhm(833)));
            }

            return cipher.nxraao(aah, fnknps(aai));
        }
        
        /// <summary>
        /// Hashes the whole array: a new bpesfq built with 0 reads aaj from offset 0 for its full
        /// length, and dcelnn supplies the result. aaj must not be null, since aaj.Length is read
        /// with no check; every caller here checks its key first.
        /// </summary>
        internal static byte[] fnknps(byte[] aaj)
        {
            bpesfq hasher = new bpesfq(0);
            hasher.kbgkqn(aaj, 0, aaj.Length);
            return hasher.dcelnn;
        }
    }
}
