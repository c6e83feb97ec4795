/*
 * Holds the outcome of a parse as a success flag and two integers. The setters are private and
 * only the constructor assigns them, so the values stay fixed after construction.
 */
namespace IronOcr.Extensions
{
    internal sealed class LORVAVANParseResult
    {
        private bool _success;
        private int _value;
        private int _extra;

        public bool Success
        {
            get
            {
                return this._success;
            }
            private set
            {
                this._success = value;
            }
        }

        public int Value
        {
            get
            {
                return this._value;
            }
            private set
            {
                this._value = value;
            }
        }

        public int Extra
        {
            get
            {
                return this._extra;
            }
            private set
            {
                this._extra = value;
            }
        }

        /// <summary>
        /// Stores the three arguments as given, with no checks, so Value and Extra keep whatever
        /// was passed even when success is false.
        /// </summary>
        public LORVAVANParseResult(bool success, int value, int extra)
        {
            Success = success;
            Value = value;
            Extra = extra;
        }
    }
}
