/*
 * Exposes one static value, computed once during type initialization and shared by all readers.
 */
namespace IronOcr.Extensions {
    internal abstract class EncodedConstants {
         public static readonly bpesmt Value = new bpesmt(bpespg.pyapmn(bpeuss.vskuhw("ḡḾḣḾḡḤḾḣḾḢḾḢḦ", 60430), bpeusp.vskuhm(1876)));
        /// <summary>
        /// Protected constructor allows only subclasses to create instances.
        /// </summary>
        protected EncodedConstants() {}
    }
}
