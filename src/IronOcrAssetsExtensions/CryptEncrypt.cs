#region using
using System;
using System.Text;

#endregion

namespace IronOcr.Assets.Extensions
{
    internal sealed partial class CryptService
    {
        /// <summary>
        /// Utility class that: 
        /// encrypt text using xor cryptografy with specif key password.
        /// </summary>
        private sealed class CryptEncrypt : IEncryptService
        {
            #region attributes

            private string _pass;       // Password or cryptographic key to encrypt text.

            #endregion

            #region ctor begin

            /// <summary>
            /// The constructor prepare the service (password).
            /// </summary>
            /// <param name="password">
            ///  The password is a cryptographic key.
            /// </param>
            public CryptEncrypt(string password)
            {
                _pass = password;
            }

            #endregion

            /// <summary>
            /// Execute the Encrypt operation on the text value.
            /// </summary>
            /// <param name="text">
            ///  The text that will be encrypted.
            /// </param>
            /// <returns>
            ///  a string with the text encrypted
            /// </returns>
            public string Encrypt(string text)
            {
                if (string.IsNullOrEmpty(text))
                {
                    return string.Empty;
                }
                if (string.IsNullOrEmpty(_pass))
                {
                    return text;
                }
                Byte[] toEncryptArray = DataPacker.Pack(Encoding.UTF8.GetBytes(text));

                EncryptionXorByDotNet x = new EncryptionXorByDotNet();

                EncryptionSetup setup = new EncryptionSetup(Setup.Encryption);

                setup.Setup(Encoding.UTF8.GetBytes(_pass), Setup.Encryption, _pass.Length);

                byte[] resultArray = x.BeginEncryption(toEncryptArray, setup.PassToEncrypt);

                // recovery text and return this value...
                TextEncoder encoder = new TextEncoder();
                return encoder.Encode(resultArray);
            }
        }
    }
}
