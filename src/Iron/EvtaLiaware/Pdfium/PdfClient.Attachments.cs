/*
 * Manages a document's embedded attachments through native calls: adding one by name, counting,
 * reading and writing data, reading a name, and removing by index. Byte and string results come
 * back as native buffers; they are copied into managed arrays or strings and then freed with
 * FreeBytes. Data being written goes the other way, through a temporary unmanaged copy. A negative
 * native result throws through RetrieveNativeErrorAndThrow.
 */
using System;
using System.Runtime.InteropServices;
using Iron.Ocr.Extensions;

namespace EvtaLiaware.Pdfium
{
    partial class PdfClient
    {
        #region Attachments

        /// <summary>
        /// The native result is returned unchanged; only its sign is checked.
        /// </summary>
        public int AddAttachment(IPdfDocumentId id, string name)
        {
            int result = PdfiumInterop.AddAttachment(id.NativeId, name);
            if (result < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while adding new attachment '{name}'");
            }
            return result;
        }

        public int GetAttachmentCount(IPdfDocumentId id)
        {
            int result = PdfiumInterop.GetAttachmentCount(id.NativeId);
            if (result < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while attachment count for document {id.NativeId}");
            }
            return result;
        }

        public byte[] GetAttachmentData(IPdfDocumentId id, int index)
        {
            IntPtr bytes;

            // The return value is the byte count. Once checked, it sizes the managed array; the
            // native buffer is then copied and freed.
            int count = PdfiumInterop.GetAttachmentData(id.NativeId, index, out bytes);
            if (count < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while retrieving data for attachment {index}");
            }
            
            byte[] data = new byte[count];
            Marshal.Copy(bytes, data, 0, count);
            PdfiumInterop.FreeBytes(bytes);
            return data;
        }

        public string GetAttachmentName(IPdfDocumentId id, int index)
        {
            IntPtr namePtr;

            // The returned length is handed to the marshaler together with the buffer. Unlike the
            // annotation and bookmark readers, this buffer is freed even when the length is zero.
            int length = PdfiumInterop.GetAttachmentName(id.NativeId, index, out namePtr);
            if (length < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while retrieving name for attachment {index}");
            }

            string name = StringMarshaler.PointerToString(namePtr, length);
            PdfiumInterop.FreeBytes(namePtr);
            return name;
        }

        public void RemoveAttachment(IPdfDocumentId id, int index)
        {
            int result = PdfiumInterop.RemoveAttachment(id.NativeId, index);
            if (result < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while removing attachment {index}");
            }
        }

        public int SetAttachmentData(IPdfDocumentId id, int index, byte[] bytes)
        {
            // The managed bytes are copied into a temporary HGlobal block. That block is released
            // right after the native call and before the result is checked, so it is freed on the
            // failing path too.
            var bytesPtr = Marshal.AllocHGlobal(bytes.Length);
            Marshal.Copy(bytes, 0, bytesPtr, bytes.Length);
            int result = PdfiumInterop.SetAttachmentData(id.NativeId, index, bytesPtr, bytes.Length);
            Marshal.FreeHGlobal(bytesPtr);
            if (result < 0)
            {
                RetrieveNativeErrorAndThrow($"Error while setting {bytes.Length} bytes to attachment {index}");
            }
            // Returns the index that was passed in, not the native result.
            return index;
        }
        #endregion
    }
}
