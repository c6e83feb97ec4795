/*
 * Holds one static pattern object, shared by all code that reads it.
 */
namespace IronOcr.Extensions
{
    internal abstract class SharedPatterns
    {
        protected SharedPatterns()
        {
        }

        /// <summary>
        /// Created once when the type initializes; readonly, so never reassigned afterwards.
        /// </summary>
        public static readonly safpli Pattern = new safpli(safpnv.lufphu(safrrf.hkaley("ĸħĺħĸĽħĺħĻħĻĿ", 62241), safrrc.hkaley(1876)));
    }
}
