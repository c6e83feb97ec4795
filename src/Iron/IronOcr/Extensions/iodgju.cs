/*
 * Defines an iodgjn subclass with one eagerly created shared instance, which nrixcu returns and
 * iodgjt.fkyqcx registers when the built type name contains the matched substring. Each override
 * returns a value from iodiil.agynah and ignores its argument.
 */
namespace IronOcr.Extensions
{
    sealed class iodgju : iodgjn
    {
        /// <summary>
        /// Created once when the type is initialised; the private constructors prevent other
        /// instances.
        /// </summary>
        static readonly iodgju sharedInstance = new iodgju();
        iodgju()
        {
        }
        /// <summary>
        /// The context argument is ignored and the base receives null.
        /// </summary>
        iodgju
        (
            iodgje context
        ) : base
        (
            null
        )
        {
        }
        public override bool ykdiqb()
        {
            return
            (
                iodiil.agynah(0)
                != 0
            );
        }
        public static iodgju nrixcu()
        {
            return
            (
                sharedInstance
            );
        }
        /// <summary>
        /// Returns the simple class name, the same form iodgjt uses as its type-name key.
        /// </summary>
        public static string nrixcv()
        {
            return
            (
                typeof
                (
                    iodgju
                ).Name
            );
        }
        public override int xfkypx()
        {
            return
            (
                iodiil.agynah(11)
            );
        }
        public override bool ykdiqc
        (
            int value
        )
        {
            return
            (
                iodiil.agynah(0)
                != 0
            );
        }
        public override bool ykdiqd()
        {
            return
            (
                iodiil.agynah(0)
                != 0
            );
        }
        public override bool ykdiqe
        (
            iodgjy item
        )
        {
            return
            (
                iodiil.agynah(0)
                != 0
            );
        }
        public override bool ykdiqf()
        {
            return
            (
                iodiil.agynah(0)
                != 0
            );
        }
        public override bool ykdiqg()
        {
            return
            (
                iodiil.agynah(0)
                != 0
            );
        }
        /// <summary>
        /// Does nothing, so calls made on the shared instance have no effect.
        /// </summary>
        public override void ykdiqi()
        {
        }
    }
}
