/*
 * tlpywt is a tlpywr with a fixed Name and two string values. Each getter first broadcasts Name
 * and a property-specific string to listeners through sipeeu, as llceol does, while the setters
 * store the value without notifying anyone.
 */
namespace IronOcr.Assets.Extensions
{
    internal sealed class tlpywt : tlpywr
    {
        public override string Name
        {
            get
            {
                return tlpziq.toyflg(tlqbmy.cxgscu("", 57585), tlqbmv.cxgscu(751));
            }
        }

        public string xmgvgj
        {
            get
            {
                sipeeu(new object[]
                {
                    Name,
                    tlpziq.toyflg(tlqbmy.cxgscu("", 60617), tlqbmv.cxgscu(752))
                });
                return firstValue;
            }
            set
            {
                firstValue = value;
            }
        }

        public string xmgvgk
        {
            get
            {
                sipeeu(new object[]
                {
                    Name,
                    tlpziq.toyflg(tlqbmy.cxgscu("", 58832), tlqbmv.cxgscu(753))
                });
                return secondValue;
            }
            set
            {
                secondValue = value;
            }
        }

        public tlpywt()
        {
        }

        /// <summary>
        /// Both values stay null until they are set, and reading a null value still notifies
        /// listeners.
        /// </summary>
        private string firstValue;

        private string secondValue;
    }
}
