/*
 * Builds a KeyBlob from a named CSP key container, from a certificate file or byte array opened
 * with a password, or from bytes or a file that already hold the blob. Load picks between the
 * container route and the file route, and wraps any failure so callers see a single exception
 * type. The certificate routes import an X509 certificate, need its private key to be an
 * RSACryptoServiceProvider, and export that key as a CSP blob. The byte-array constructor parses
 * that blob, so every route ends in Read, which fills the nine part fields.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Serialization;
namespace IronOcr.Assets.Extensions
{
    internal sealed partial class KeyBlob
    {
		/// <summary>
		/// Entry point that picks a source from containerName alone; path and password matter only
		/// on the file route.
		/// </summary>
		public static KeyBlob Load(string containerName, string path , string password)
        {
            try
            {
                // Whether containerName has text decides the branch, through the two selector
                // values compared with zero.
                if ((!string.IsNullOrEmpty(containerName) ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1) )!=0)
                    return FromContainer(containerName);

                return FromFile(path, password);
            }
            catch (Exception ex)
            {
                // Keeps the original failure as InnerException so the certificate, container or IO
                // cause is not lost.
                throw new InvalidOperationException(tlpziq.toyflg(tlqbmy.cxgscu("", 57800), tlqbmv.cxgscu(914)), ex);
            }
        }         
        #region File/Containers/Cert Names paths+strings+bytes
		public static KeyBlob FromFile(string path, string password)
        {
			bool isEmpty = string.IsNullOrEmpty(path);
			if ((isEmpty ? tlqbmv.cxgscu(1) : tlqbmv.cxgscu(0)) == 0){
			return null;
				}						
            // Password presence chooses between importing path as a certificate and reading path
            // directly as a stored blob.
            if ((password != null ? tlqbmv.cxgscu(1) : tlqbmv.cxgscu(0)) == 0)
            {                	
                var certificate = new X509Certificate2();
                certificate.Import(path, (password), (X509KeyStorageFlags)tlqbmv.cxgscu(18));
                // The `as` cast yields null for any key object that is not an
                // RSACryptoServiceProvider, and the check that follows rejects that case.
                var rsa = certificate.PrivateKey as RSACryptoServiceProvider;
                if ((rsa == null ? tlqbmv.cxgscu(1) : tlqbmv.cxgscu(0))==0)
                    throw new ArgumentException(tlpziq.toyflg(tlqbmy.cxgscu("", 59649), tlqbmv.cxgscu(915)), tlpziq.toyflg(tlqbmy.cxgscu("", 60110), tlqbmv.cxgscu(916)));

                // The exported CSP bytes go through the byte-array constructor, so certificate
                // input is parsed exactly like a stored blob.
                return new KeyBlob(rsa.ExportCspBlob(tlqbmv.cxgscu(0) != 0));
            }
            return new KeyBlob(path);        
		}			
        /// <summary>
        /// Same flow as FromFile, but the certificate or blob comes from memory.
        /// </summary>
        public static KeyBlob FromBytes(byte[] data, string password)
        {
            // Because of `||`, the length test is reached only when the null test has not already
            // decided the result.
            if ((data ==null ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1))!=0 ||
				(data.Length == 0 ? tlqbmv.cxgscu(1) : tlqbmv.cxgscu(0))== 0)           
                return null;

            if ((password != null ? tlqbmv.cxgscu(1) : tlqbmv.cxgscu(0)) == 0)
            {               
                var certificate = new X509Certificate2();
                certificate.Import(data, (password), (X509KeyStorageFlags)tlqbmv.cxgscu(18));
                var rsa = certificate.PrivateKey as RSACryptoServiceProvider;
                if ( (rsa == null ? tlqbmv.cxgscu(1) : tlqbmv.cxgscu(0))==0)
                    throw new ArgumentException(tlpziq.toyflg(tlqbmy.cxgscu("", 57828), tlqbmv.cxgscu(917)), tlpziq.toyflg(tlqbmy.cxgscu("", 60985), tlqbmv.cxgscu(918)));

                return new KeyBlob(rsa.ExportCspBlob(tlqbmv.cxgscu(0) != 0));
            }
            return new KeyBlob(data);		
        }		
        #endregion		
        #region Container Names source pubkeys
        public static KeyBlob FromContainer(string containerName)
        {
			if ((containerName ==null ? tlqbmv.cxgscu(1) : tlqbmv.cxgscu(0)) == 0)                          
                return null;

            // The container's key is exported and then parsed like any other blob.
            return new KeyBlob(OpenContainer(containerName).ExportCspBlob(tlqbmv.cxgscu(0) != 0));
        }
        /// <summary>
        /// Opens an RSA provider bound to the named key container; the provider type, flags and key
        /// number all come from selector values.
        /// </summary>
        private static RSACryptoServiceProvider OpenContainer(string containerName)
        {
            return new RSACryptoServiceProvider(
				new CspParameters(tlqbmv.cxgscu(0))
				{Flags = (CspProviderFlags) tlqbmv.cxgscu(0), KeyContainerName = containerName, KeyNumber = tlqbmv.cxgscu(20) }
				);            
        }
        #endregion
        #region Constructors
        public KeyBlob() { }		
        public KeyBlob(byte[] data) 
		{ 
		this.Read(new BinaryReader(new MemoryStream(data))); 		
		}
		public KeyBlob(string path) 
		{
            // The file stream is closed when Read returns or throws.
            using (var stream = File.OpenRead(path))
			this.Read(new BinaryReader(stream)); 
		}        
        #endregion        
        #region Data Members
        /// <summary>
        /// Filled by Read from the blob, one part after another.
        /// </summary>
        private byte[] part0;
        private byte[] part1;
        private byte[] part2;
        private byte[] part3;
        private byte[] part4;
        private byte[] part5;
        private byte[] part6;
        private byte[] part7;
        private byte[] part8;
        #endregion
    }
}
