namespace IronOcr.Assets.Extensions
{
    internal sealed partial class Base32Encoding : tlpyys
    {
        #region Metode

        public bool vcuwjl(char character){ return qki(character);}

        #endregion

        #region constructeurs

        /// <summary>
        /// Initialiseer een nieuw exemplaar van de Base32 coder/decoder-klasse.
        /// </summary>
        public Base32Encoding() { }
        #endregion

    }//einde vandeklas

}//einde vande ruimtenaam
