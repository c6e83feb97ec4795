namespace IronOcr.Extensions
{
    internal sealed class iodcpt : iodcmn<iodcpr>, iodcmm
    {
        /// <summary>
        /// Each call creates and returns a new iodcps; nothing is cached.
        /// </summary>
        public iodcmo sklnte()
        {
            return new iodcps();
        }
    }
}
