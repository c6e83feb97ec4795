using System;

namespace IronOcr.Extensions
{
    /// <summary>
    /// The<see cref="T:IronOcr.Extensions.LicenseManager" /> class provides a convenient way to generate and validate a license key that contains one or more features.
    /// <para>This license key validation does not require an Internet connection to function.</para></summary>
  internal sealed class LicenseManager
  {
    private string privateKey;
    private string publicKey;
    private int ownerId;
    private DateTime? expirationDate;
    private int? totalSeats;
    private int? usedSeats;
    private string productName;
    private string productVersion;
    private string licenseeName;
    private iodcpo keyFormat;

    /// <summary>
    /// Returns or sets the key format.
    /// </summary>
    /// 
    /// <value>
    /// The key format.
    /// </value>
    public iodcpo KeyFormat
    {
      get
      {
        return this.keyFormat;
      }
      set
      {
        this.keyFormat = value;
      }
    }

    /// <summary>
    /// Returns or sets the private key.
    /// </summary>
    /// 
    /// <value>
    /// The private key.
    /// </value>
    public string PrivateKey
    {
      get
      {
        return this.privateKey;
      }
      set
      {
        this.privateKey = value;
      }
    }

    /// <summary>
    /// Returns or sets the public key.
    /// </summary>
    /// 
    /// <value>
    /// The public key.
    /// </value>
    public string PublicKey
    {
      get
      {
        return this.publicKey;
      }
      set
      {
        this.publicKey = value;
      }
    }

    /// <summary>
    /// The Id of the license owner.
    /// </summary>
    public int OwnerId
    {
      get
      {
        return this.ownerId;
      }
      set
      {
        this.ownerId = value;
      }
    }

    /// <summary>
    /// The name of the entity the license is for.
    /// </summary>
    public string LicenseeName
    {
      get
      {
        return this.licenseeName;
      }
      set
      {
        this.licenseeName = value;
      }
    }

    /// <summary>
    /// The date the license expires.
    /// </summary>
    public DateTime? ExpirationDate
    {
      get
      {
        return this.expirationDate;
      }
      set
      {
        this.expirationDate = !value.HasValue ? new DateTime?() : new DateTime?(value.Value.Date);
      }
    }

    /// <summary>
    /// The amount of total seats for the license.
    /// </summary>
    public int? TotalSeats
    {
      get
      {
        return this.totalSeats;
      }
      set
      {
        this.totalSeats = value;
      }
    }

    /// <summary>
    /// The number of seats that are actually used from the license.
    /// </summary>
    public int? UsedSeats
    {
      get
      {
        return this.usedSeats;
      }
      set
      {
        this.usedSeats = value;
      }
    }

    /// <summary>
    /// The product name the license is for.
    /// </summary>
    public string ProductName
    {
      get
      {
        return this.productName;
      }
      set
      {
        this.productName = value;
      }
    }

    /// <summary>
    /// The product version the license is for.
    /// </summary>
    public string ProductVersion
    {
      get
      {
        return this.productVersion;
      }
      set
      {
        this.productVersion = value;
      }
    }

    public LicenseManager()
    {
    }

    /// <summary>
    /// Generates the serialized key.
    /// </summary>
    /// <param name="keyLength">Key length in characters, without the hyphens. A value of zero or less leaves the key unformatted.</param>
    /// <returns>
    /// A string with the license key.
    /// </returns>
    public string GenerateKey(int keyLength = -1)
    {
      iodcps writer = new iodcps((iodcnb) iodclx.rghmon(this.PublicKey, this.PrivateKey));
      iodcpr attributes = new iodcpr() { niuwrl = this.OwnerId.ToString(), niuwrm = this.LicenseeName };
      if (this.ExpirationDate.HasValue)
        attributes.niuwro = new DateTime?(this.ExpirationDate.Value);
      iodcpl seats = new iodcpl();
      if (this.TotalSeats.HasValue)
        seats.lwghgi = new int?(this.TotalSeats.Value);
      if (this.UsedSeats.HasValue)
        seats.lwghgj = new int?(this.UsedSeats.Value);
      if (seats.lwghgi.HasValue || seats.lwghgj.HasValue)
        attributes.niuwrw.Add((iodcpg) seats);
      if (!string.IsNullOrEmpty(this.ProductName))
      {
        iodcpj product = new iodcpj();
        product.dvpgyq = this.ProductName;
        attributes.niuwrw.Add((iodcpg) product);
      }
      if (!string.IsNullOrEmpty(this.ProductVersion))
      {
        iodcpk version = new iodcpk();
        version.gjsxty = this.ProductVersion;
        attributes.niuwrw.Add((iodcpg) version);
      }
      writer.yvvxoh(attributes);
      writer.yvvxok();
      string key = writer.tvofbt((int) this.KeyFormat != 0 ? "um3j3t7pmEmpm9m" : "8dgCu93dLR5xvOXtPpc6b6atzYhBr5TFIjWwmJWT4xJnIwwbjmA/ZQ859HmMazsFM/HrzywDCXmf7ibXF8y/YQ==");
      if (keyLength > 0)
        key = iodcne.bydvvf(key, keyLength);
      return key;
    }

    /// <summary>
    /// Validates the signature without deserializing the key.
    /// </summary>
    /// <param name="key">Serialized key.</param>
    /// <returns>
    /// A boolean result indicating whether the key is valid.
    /// <br />
    /// True indicates valid; False indicates invalid.
    /// </returns>
    /// <exception cref="T:System.ArgumentNullException">key</exception>
    public bool ValidateKey(string key)
    {
      if (key == null)
        throw new ArgumentNullException("key");
      iodcps reader = new iodcps((iodcnb) iodclx.rghmon(this.PublicKey, this.PrivateKey));
      reader.yvvxon(key);
      return reader.yvvxol();
    }

    /// <summary>
    /// Creates a new key pair and stores its private and public keys.
    /// </summary>
    /// <param name="keyStrength">The kind of key pair to create.</param>
    public void CreateKeyPair(iodclw keyStrength = iodclw.egkxul)
    {
      iodclx keyPair = new iodclx(keyStrength);
      this.PrivateKey = keyPair.umbfxn;
      keyPair.rghmoq();
      this.PublicKey = keyPair.umbfxm;
    }
  }
}
