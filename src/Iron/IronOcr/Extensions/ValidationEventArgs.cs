/*
 * Carries a string to be checked together with a settable IsValid flag that starts as false. Value
 * is fixed at construction, and a null string is rejected with ArgumentNullException.
 */
using System;

namespace IronOcr.Extensions
{
    internal sealed class ValidationEventArgs : EventArgs
    {
        private string _value;
        private bool _isValid;

        public bool IsValid
        {
            get
            {
                return _isValid;
            }

            set
            {
                _isValid = value;
            }
        }

        public string Value
        {
            get
            {
                return _value;
            }
        }

        public ValidationEventArgs(
            string stringToValidate
            )
        {
            if (stringToValidate == null)
            {
                throw new ArgumentNullException("stringToValidate");
            }

            _value = stringToValidate;
        }
    }
}
