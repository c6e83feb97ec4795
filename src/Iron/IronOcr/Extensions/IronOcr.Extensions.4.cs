/*
 * Exposes license-key operations to COM clients through a late-bound dispatch class, whose methods
 * each hand their arguments straight to static members of iodfmr and pass back what those members
 * return.
 */
using System;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;
namespace IronOcr.Extensions
{
  [ComVisible(true)]
  [Guid("ebc25cf6-9120-4283-b972-0e5520d0000F")]
  [ClassInterface(ClassInterfaceType.AutoDispatch)]
  internal sealed class LicenseComBridge
  {
    public bool ValidateKey(string key)
    {
      return iodfmr.fdocnm(key);
    }
    public bool ValidateKeyWithOption(string key)
    {
      // The flag is true whenever iodiil.agynah(0) returns any nonzero value.
      return iodfmr.fdocnn(key, iodiil.agynah(0) != 0);
    }
    public bool CheckKey(string key)
    {
      return iodfmr.fdoclq(key);
    }
    public bool CheckKeyPair(string first, string second)
    {
      return iodfmr.fdoclt(first, second);
    }
    public void ApplyKey(string key)
    {
      iodfmr.fdocls(key);
    }
    public string GetStatus()
    {
      // The status reaches COM as the ToString text of iodfmr.wiywpo.
      return iodfmr.wiywpo.ToString();
    }
  }
}
