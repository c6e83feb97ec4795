using System;

namespace IronOcr.Extensions
{
    /// <summary>
    /// Validator of the key; does not require private key.
    /// <para>This license key validation does not require an Internet connection to function.</para>
    /// </summary>
  internal sealed class LicenseValidator
  {
    private string publicKey;

    /// <summary>
    /// The public key used to verify the key signature.
    /// </summary>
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

    public LicenseValidator()
    {
    }

    /// <summary>
    /// Validates the key.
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
      if (key.Length > 0)
      {
        try
        {
          iodcpv reader = new iodcpv((iodcmz) new iodcph());
          reader.jonhfb(key);
          if (reader.ywwiej.Count > 0)
            return this.ValidateAttributes(reader, reader.ywwiej[0], (Type) null, (object) null).wkkgyb();
        }
        catch (Exception)
        {
        }
      }
      return false;
    }

    /// <summary>
    /// Deserializes the key to KeyAttributes.
    /// </summary>
    /// <param name="key">A serialized key.</param>
    /// <param name="typeUsedForDeserialization">Deserialize the feature data to this type.</param>
    /// <param name="deserializeTo">The object the feature data is deserialized into.</param>
    /// <returns>
    /// Deserialized key wrapped in KeyAttributes.
    /// </returns>
    /// <exception cref="T:System.ArgumentNullException">key</exception>
    public iodcpr DeserializeKey(string key, Type typeUsedForDeserialization = null, object deserializeTo = null)
    {
      if (key == null)
        throw new ArgumentNullException("key");
      iodcpv reader = new iodcpv((iodcmz) new iodcph());
      reader.jonhfb(key);
      if (reader.ywwiej.Count == 0)
        throw iodcrk.uvjnvb.wkkgyc((Exception) null);
      iodcpr attributes = (iodcpr) (object) reader.ywwiej[0];
      iodcrk.xgynem(this.ValidateAttributes(reader, (iodcrr) attributes, typeUsedForDeserialization, deserializeTo));
      return attributes;
    }

    private iodcrj ValidateAttributes(
      iodcpv reader,
      iodcrr attributes,
      Type typeUsedForDeserialization = null,
      object deserializeTo = null)
    {
      if (reader.ywwieh)
      {
        if (string.IsNullOrEmpty(this.publicKey))
          return iodcrk.uvjnvf;
        try
        {
          if (!new iodcly().cllmpn(this.publicKey, reader.ywwief, reader.ywwieg))
            return iodcrk.uvjnvd;
        }
        catch (Exception)
        {
          return iodcrk.uvjnvd;
        }
      }
      else if (!string.IsNullOrEmpty(this.publicKey))
      {
        return iodcrk.uvjnvd;
      }
      DateTime? expirationDate = attributes.niuwro;
      if (expirationDate.HasValue)
      {
        DateTime today = DateTime.UtcNow.Date;
        DateTime expires = expirationDate.Value.ToUniversalTime();
        if (today > expires.Date)
          return iodcrk.uvjnve;
      }
      if (attributes.niuwrw.Count > 0)
      {
        iodcmq context = iodcnh.ugvlvc.pkeewn;
        foreach (iodcpg feature in attributes.niuwrw)
        {
          if (string.IsNullOrEmpty(feature.oxiogt))
            feature.oxiogt = attributes.niuwrl;
          iodcpf data = feature.rjktwd(context, typeUsedForDeserialization, deserializeTo);
          iodcrj result = iodcrj.wkkgxy(feature, data);
          if (!result.wkkgyb())
            return result;
        }
      }
      return iodcrk.uvjnuy;
    }
  }
}
