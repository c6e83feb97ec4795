/*
 * Two adapters behind ioddrs each bind one ioddrd object cast to a concrete type, report that
 * type's static tshfnu, and pass data-and-id calls on to the bound object; yctqhz must run before
 * yctqia.
 */
namespace IronOcr.Extensions
{
    internal sealed class iodelu : ioddrs
    {
        private iodedj extension;
        /// <summary>
        /// An object of the wrong type throws InvalidCastException here.
        /// </summary>
        public void yctqhz(ioddrd extensionObject)
        {extension = (iodedj)(object)extensionObject;}

        public int mwskwo
        {
            get
            {return iodedj.tshfnu;}
        }

        public void yctqia(ioddrd extensionObject, byte[] data, int id)
        {extension.fmassr((iodedk)(object)extensionObject, data, id);}
    }

    internal sealed class iodelv : ioddrs
    {
        private iodedm extension;
        public void yctqhz(ioddrd extensionObject)
        {extension = (iodedm)(object)extensionObject;}

        public int mwskwo
        {
            get
            {return iodedm.tshfnu;}
        }

        /// <summary>
        /// The second class binds iodedm in the same way.
        /// </summary>
        public void yctqia(ioddrd extensionObject, byte[] data, int id)
        {extension.xraplp((iodedn)(object)extensionObject, data, id);}
    }
}
