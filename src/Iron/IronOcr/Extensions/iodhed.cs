/*
 * Builds an iodhed from a document's meta element and returns null when that element or its
 * content is absent; lmdjwh creates the result from the content.
 */
using IronOcr.Extensions;

namespace IronOcr.Extensions;

sealed partial class iodhed
{
        public string bcfsor { get; }
        /// <summary>
        /// The constructor is private, so instances come only from static methods such as lmdjwg,
        /// and bcfsor is fixed when the object is created.
        /// </summary>
        private iodhed(string version) => this.bcfsor = version;

        public static iodhed lmdjwg(iodhjo<byte> document)
        {
            iodhcv.routrp("<unreadable>", document);

            var metaData = document.xyrfsp("meta");
            if (metaData == null) return null; // No metadata

            var content = metaData.xakfuc();
            if (content == null) return null; // No content
            return lmdjwh(content);
        }
    }
