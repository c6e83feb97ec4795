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
        /// decrypt text using xor cryptografy with specif key password.
        /// </summary>
        sealed class CryptDecrypt : IDecryptService
        {
            #region attributes

            private string _pass;       // Password or cryptographic key to decrypt a text.

            #endregion

            #region ctor begin

            /// <summary>
            /// The constructor prepare the service (password).
            /// </summary>
            /// <param name="password">
            ///  The password is a cryptographic key.
            /// </param>
            public CryptDecrypt(string password)
            {
                _pass = password;
            }

            #endregion

            /// <summary>
            /// Execute the Decrypt operation on the text value.
            /// </summary>
            /// <param name="text">
            ///  The text that will be decrypted.
            /// </param>
            /// <returns>
            ///  a string with the text decrypted
            /// </returns>
            public string Decrypt(string text)
            {
                if (string.IsNullOrEmpty(text))
                {
                    return string.Empty;
                }
                TextEncoder decoder = new TextEncoder();

                Byte[] toEncryptArray = decoder.Decode(text);

                EncryptionXorByDotNet x = new EncryptionXorByDotNet();

                EncryptionSetup setup = new EncryptionSetup(Setup.Encryption);

                setup.Setup(Encoding.UTF8.GetBytes(_pass), Setup.Encryption, _pass.Length);

                Byte[] resultArray = DataPacker.Unpack(x.BeginDecryption(toEncryptArray, setup.PassToEncrypt));

                // recovery text and return this value...
                return Encoding.UTF8.GetString(resultArray);
            }
        }
    }
}
