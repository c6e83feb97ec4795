using Newtonsoft.Json;
using System.Diagnostics;
using EvtaLiaware.Abstractions.Ocr;

namespace IronOcr
{
    public partial class OcrResult : LorvaVanResult
    {
        /// <summary>
        /// The barcode encodings that can be detected and read by the OCR engine.
        /// </summary>
        public enum BarcodeEncoding
        {
            /// <summary>   Codabar </summary>
            Codabar = 4,
            /// <summary>   Code39 or CODE-39 </summary>
            Code39 = 8,
            /// <summary>   Code 93 </summary>
            Code93 = 16,
            /// <summary>   Code 128 </summary>
            Code128 = 32,
            /// <summary>   8 digit Universal Product Code </summary>
            EAN8 = 64,
            /// <summary>   13 digit Universal Product Code </summary>
            EAN13 = 128,
            /// <summary>   ITF or Interleaved two of five. </summary>
            ITF = 256,
            /// <summary>   A variation of EAN-13 used on retail goods in the United States and Canada </summary>
            UPCA = 512,
            /// <summary>   A variation of UPC-A used for zero-suppressed products </summary>
            UPCE = 1024,
            /// <summary>   MSI </summary>
            MSI = 2048,
            /// <summary>   Plessey </summary>
            Plessey = 4096,
            /// <summary> GS1 DataBar Omnidirectional </summary>
            Databar = 8192,
            /// <summary>   GS1 DataBar-14 </summary>
            Rss14 = 16384,
            /// <summary>   Portable Data File </summary>
            PDF417 = 32768,
            /// <summary>   Aztec </summary>
            Aztec = 65536,
            /// <summary>   Data Matrix </summary>
            DataMatrix = 131072,
            /// <summary>   MaxiCode </summary>
            MaxiCode = 262144,
            /// <summary>   <a href="http://en.wikipedia.org/wiki/qr_code">QR Code</a> </summary>
            QRCode = 524288,
            /// <summary>   USPS Intelligent Mail </summary>
            IntelligentMail = 1048576,
            /// <summary>   Pharmacode </summary>
            PharmaCode = 2097152,
            /// <summary>   Unrecognised barcode encoding </summary>
            Other = 0
        }

        /// <summary>
        /// Represents a barcode detected on a page, including its symbology and
        /// the decoded string value.
        /// </summary>
        public class Barcode : OcrResultElement
        {
            [DebuggerBrowsable( DebuggerBrowsableState.Never )] int barcodeNumber;
            [DebuggerBrowsable( DebuggerBrowsableState.Never )] string value;
            [DebuggerBrowsable( DebuggerBrowsableState.Never )] BarcodeEncoding format;
          
            /// <summary>
            /// The owning page is set at construction; objects made from JSON get it later from
            /// LinkParents.
            /// </summary>
            internal Barcode( Page par )
            {
                ParentPage = par;
            }

            [JsonConstructor]
            private Barcode()
            {
                
            }

            /// <summary>
            /// A zero indexed number denoting order on the page.
            /// </summary>
            [JsonProperty]
            public int BarcodeNumber
            {
                get => barcodeNumber;
                internal set => barcodeNumber = value;
            }

            /// <summary>
            /// The encoded barcode value.
            /// </summary>
            [JsonProperty]
            public string Value
            {
                get => value;
                internal set => this.value = value;
            }

            /// <summary>
            /// The barcode encoding format of the barcode.
            /// <remarks>Filtering for supported barcodes.
            /// Set by <see cref="OcrResult.OcrResultElement"/> BarcodesEnabled to true and IronTesseract.Configuration.AcceptedBarcodes</remarks>
            /// </summary>
            [JsonProperty]
            public BarcodeEncoding Format
            {
                get => format;
                internal set => format = value;
            }

            /// <summary>
            /// Gets the searchable text.
            /// </summary>
            [JsonIgnore]
            public string Text => Value;

            /// <summary>
            /// Returns a value
            /// </summary>
            /// <returns></returns>
            public override string ToString()
            {
                return Value;
            }
        }
    }
}
