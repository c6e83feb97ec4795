/*
 * Holds an encrypted byte array together with a tlpyyy value and turns them into text through
 * tlpyxl helpers. Decrypt hands Method and Data to DecryptText. DecryptText gets a tlpyuo from
 * GetCryptoProvider, runs it over the bytes and combines the result with the method and the
 * original data. Decrypt then formats that string. Verify is static and needs no instance: it
 * reads both the tlpyyy value and the body out of the given string before it uses the same
 * provider.
 */
namespace IronOcr.Assets.Extensions
{ 
    ///<summary>
    ///Класс переноса расшифровки строки и смешивания ключа.
    ///</summary>
    internal sealed class EncryptedValue
    {
        ///<summary>
        ///byte[] массив зашифрованных данных.
        ///</summary>
        public byte[] Data
        {
            get
            {
                return this.encryptedData;
            }
            set
            {
                encryptedData = value;
            }
        }
        private byte[] encryptedData;
        public tlpyyy Method
        {
            get
            {
                return this.encryptionMethod;
            }
            set
            {
                this.encryptionMethod = value;
            }
        }
        private tlpyyy encryptionMethod;
        ///<summary>
        ///Экземпляр конструктора по умолчанию.
        ///</summary>

        public EncryptedValue()
        {
            // Only Method is set here. Data stays null until it is assigned, and that null reaches
            // the helpers if Decrypt is called first.
            this.Method = (tlpyyy)tlqbmv.cxgscu(56);
        }

        ///<param name="method">Метод для инициализации атрибута.</param>
        public EncryptedValue(tlpyyy method)
        {
            this.Method = method;
        }

        ///<param name="method">Метод для инициализации атрибута.</param>
        ///<param name="data">зашифрованные данные для инициализации атрибута.</param>
        public EncryptedValue(tlpyyy method, byte[] data)
        {
            this.Method = method;
            this.Data = data;
        }

        /// <summary>
        /// format is passed unchanged to the last tlpyxl.vxsbgb overload; leaving it out uses 5.
        /// </summary>
        public string Decrypt(int format = 5)
        {
            return tlpyxl.vxsbgb(this.DecryptText(Method, Data), format);
        }

        ///<summary>
        ///Попробуйте расшифровать данные и проверить их
        ///</summary>
        public static bool Verify(string data)
        {
            // Each guard picks one of two tlqbmv.cxgscu results according to its test and throws
            // only when the picked result equals zero.
            if ((data != null ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0)
            {
                throw new System.ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("", 57603), tlqbmv.cxgscu(1153)));
            }
            if ((data.Length != 0 ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0)
            {
                throw new System.ArgumentException(tlpziq.toyflg(tlqbmy.cxgscu("", 57603), tlqbmv.cxgscu(1153)));
            }
            tlpyuo provider = GetCryptoProvider();
            // Unlike DecryptText, this reads both the tlpyyy value and the body from the string,
            // so no instance fields are used.
            tlpyyy key = (tlpyyy)tlpyxl.vxsbgb(data);
            byte[] body = tlpyxl.qjl(data);
            byte[] decrypted = tlpyxl.vxsbgb(provider, key, body);
            return tlpyxl.vxsbgb(data, decrypted, body);
        }

        private string DecryptText(tlpyyy method, byte[] data)
        {
            byte[] decrypted = tlpyxl.vxsbgb(GetCryptoProvider(), method, data);
            return tlpyxl.vxsbgb((int)method, decrypted, data);
        }

        private static tlpyuo GetCryptoProvider()
        {
            // The provider is looked up by its type in tlpyus.rgywif on every call, with nothing
            // cached. The direct cast throws InvalidCastException if the lookup returns an object
            // of another type.
            tlpyuo provider = (tlpyuo)tlpyus.rgywif.vgnsyo(typeof(tlpyuo));
            if ((provider != null ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0)
            {
                throw new System.InvalidOperationException(tlpziq.toyflg(tlqbmy.cxgscu("", 61275), tlqbmv.cxgscu(1081)));
            }
            return provider;
        }
    }
}
