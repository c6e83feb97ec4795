#region using

using System;
using System.Data.SqlClient;
using System.Web.Security;
using System.Web.UI.WebControls;

#endregion

namespace IronOcr.Assets.Extensions
{
    /// <summary>
    /// Provedor do criptografador/decripitografador para o serviço de criação de relatorios.
    /// </summary>
    internal sealed partial class CryptService : ProvideCrypt, ICryptProvider
    {
        #region attributes

        private string pass_encript;
        private IEncryptService serv_enc;
        private IDecryptService serv_dec;

        #endregion

        #region ctor begin

        /// <summary>
        /// The constructor prepare the service (password).
        /// </summary>
        /// <param name="password">
        ///  The password is a cryptography key (can't be null).
        /// </param>
        /// <exception cref="ArgumentNullException">
        ///  Thrown when the password is null.
        /// </exception>
        public CryptService(string password)
        {
            if (password == null)
            {
                throw new ArgumentNullException("The password can't be null!");
            }
            else
            {
                this.pass_encript = password;
            }
        }

        #endregion

        #region ICryptProvider implementations

        /// <summary>
        /// Gets the Crypt provider service for Crypt text.
        /// </summary>
        /// <returns>
        /// The provider that will encrypt texts with password.
        /// </returns>
        public IEncryptService GetServiceEncrypt()
        {
            if (this.serv_enc == null)
            {
                this.serv_enc = new CryptEncrypt(this.pass_encript);
            }
            return serv_enc;
        }

        /// <summary>
        /// Gets the provider for Decrypt a cryptografed text.
        /// </summary>
        /// <returns>
        /// The provider that will decrypt a text with password.
        /// </returns>
        public IDecryptService GetServiceDecrypt()
        {
            if (this.serv_dec == null)
            {
                this.serv_dec = new CryptDecrypt(pass_encript);
            }
            return this.serv_dec;
        }

        #endregion
    }
}
