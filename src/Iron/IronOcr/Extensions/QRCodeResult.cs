using System;
using System.Text;
using ZXing.QrCode.Internal;

namespace IronOcr.Extensions
{
    /// <summary>
    /// QR Code result model
    /// </summary>
    internal sealed class QRCodeResult
    {
        private QRCodeVersion _version;
        private ErrorCorrectionLevel _ecLevel;
        private QRCodeMode _mode;
        private int _structuredAppendSequenceNumber;
        private StructuredAppendInfo _structuredAppendParity;
        /// <summary>
        /// Initializes a new instance of the <see cref="QRCodeResult"/> class.
        /// </summary>
        public QRCodeResult()
        {
            StructuredAppendSequenceNumber = -1;
        }
        /// <summary>
        /// Gets or sets the version.
        /// </summary>
        /// <value>
        /// The version.
        /// </value>
        public QRCodeVersion Version
        {
            get { return _version; }
            set { _version = value; }
        }
        /// <summary>
        /// Gets or sets the ec level.
        /// </summary>
        /// <value>
        /// The ec level.
        /// </value>
        public ErrorCorrectionLevel ECLevel
        {
            get { return _ecLevel; }
            set { _ecLevel = value; }
        }
        /// <summary>
        /// Gets or sets the mode.
        /// </summary>
        /// <value>
        /// The mode.
        /// </value>
        public QRCodeMode Mode
        {
            get { return _mode; }
            set { _mode = value; }
        }
        /// <summary>
        /// Gets or sets the structured append sequence number.
        /// </summary>
        /// <value>
        /// The structured append sequence number.
        /// </value>
        public int StructuredAppendSequenceNumber
        {
            get { return _structuredAppendSequenceNumber; }
            set { _structuredAppendSequenceNumber = value; }
        }
        /// <summary>
        /// Gets or sets the structured append parity.
        /// </summary>
        /// <value>
        /// The structured append parity.
        /// </value>
        public StructuredAppendInfo StructuredAppendParity
        {
            get { return _structuredAppendParity; }
            set { _structuredAppendParity = value; }
        }
        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            StringBuilder result = new StringBuilder(200);

            result.Append(Version);
            result.Append("\nMode: ");
            result.Append(Mode);
            result.Append("\nECLevel: ");
            result.Append(ECLevel);
            result.Append("\nLanguage: ");
            result.Append(StructuredAppendSequenceNumber);
            if (StructuredAppendParity == null)
            {
                result.Append("\nStruct Append: no");
            }
            else
            {
                result.Append("\nStruct Append: ");
                result.Append(StructuredAppendParity.ToString());
            }
            result.Append("");
            return result.ToString();
        }

        /// <summary>
        /// Checks whether the value lies between zero and the upper bound.
        /// </summary>
        public static bool IsInRange(int value)
        {
            if (value >= 0)
            {
                return value < UpperBound;
            }
            return false;
        }

        public static int UpperBound = 16;
    }

}
