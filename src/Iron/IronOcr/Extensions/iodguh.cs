/*
 * Holds a style code, a width and a color, read by nbydjm from an iodguc reader in a fixed order
 * and exposed through properties with private setters.
 */
namespace IronOcr.Extensions
{
    internal sealed class iodguh : iodgug
    {
        public const int vnoowo = 1;

        public const int vnoowp = 3;

        public const int vnoowq = 4;

        public const int vnoowr = 2;

        public const int vnoows = 6;

        public const int vnoowt = 5;

        public const int vnoowu = 0;

        private int style;

        /// <summary>
        /// Default color until nbydjm runs.
        /// </summary>
        private iodgfd color = iodgfd.nycuxv;

        private int width = iodiil.agynah(0);

        public iodguh()
        {
            // Sets the inherited whvfin value for this kind of iodgug object.
            whvfin = iodiil.agynah(0);
        }

        public void nbydjm(iodguc reader)
        {
            jygnuv = reader.jntxdw();
            jygnuu = reader.jntxdv();
            // The value is discarded, but the read keeps the reader positioned for the color that
            // follows.
            reader.jntxdw();
            jygnut = reader.jntxdt();
        }

        public iodgfd jygnut
        {
            get
            {
                return color;
            }
            private set
            {
                color = value;
            }
        }

        public int jygnuu
        {
            get
            {
                return width;
            }
            private set
            {
                width = value;
            }
        }

        public int jygnuv
        {
            get
            {
                return style;
            }
            private set
            {
                style = value;
            }
        }
    }
}
