/*
 * Exposes key operations to late-bound COM clients, with every method delegating directly to
 * static members of bpesqv.
 */
using System;

namespace IronOcr.Extensions
{
    /// <summary>
    /// AutoDispatch gives callers only IDispatch late binding, and the fixed Guid keeps the class
    /// identity stable for registered clients.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDispatch)]
    [System.Runtime.InteropServices.Guid("ebc25cf6-9120-4283-b972-0e5520d0000F")]
    
    internal sealed class LicenseComBridge
    {
        public bool ValidateKey(string key)
        {
            return bpesqv.urhtpl(key);
        }

        public bool ValidateKeyWithMode(string key)
        {
            // The mode flag is true when bpeusp.vskuhm(0) returns nonzero, and it is evaluated
            // again on every call.
            return bpesqv.urhtpm(key, bpeusp.vskuhm(0) != 0);
        }

        public bool CheckKey(string key)
        {
            return bpesqv.urhtnp(key);
        }

        public bool CheckKeyPair(string first, string second)
        {
            return bpesqv.urhtns(first, second);
        }

        public void ApplyKey(string key)
        {
            bpesqv.urhtnr(key);
        }

        public string GetStatus()
        {
            // Callers receive only the text form of aregsb.
            return bpesqv.aregsb.ToString();
        }
    }
}
