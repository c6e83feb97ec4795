/*
 * Wraps three native recognizer handle types in managed VostokObject subclasses whose write-only
 * properties and methods push settings into native code through VostokCApi.NativeMethods. Each
 * forwarding member first calls CheckIfHasBeenDisposed, then casts the stored hPointer to the
 * matching handle type, makes the native call, and passes the returned status to
 * VostokException.Check. Clone builds a second wrapper over the same handle with isAllocated set
 * to false, while FreeUnmanagedResources calls the type's native delete function.
 */
using System;
using System.Runtime.InteropServices;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Managed wrapper for a native recognizer handle; its only setting is the answer path.
    /// </summary>
    internal class VostokRecognizer : VostokObject
    {
        public VostokRecognizer(nint pointer, bool isAllocated = true) : base(pointer, isAllocated) { }
        /// <summary>
        /// Typed-pointer overload that casts the handle to nint and delegates to the other
        /// constructor.
        /// </summary>
        public unsafe VostokRecognizer(VostokNative.RecognizerHandle* pointer, bool isAllocated = true) : this((nint)pointer, isAllocated) { }

        public unsafe VostokStr8 AnswerPath
        {
            set
            {
                CheckIfHasBeenDisposed();
                // The native side receives the Str8 wrapper's own pointer from GetPointer, not a
                // copy of the string.
                VostokException.Check(VostokCApi.NativeMethods.RecognizerSetAnswerPath((VostokNative.RecognizerHandle*)hPointer, (VostokNative.Str8Handle*)value.GetPointer()), null);
            }
        }
        protected override unsafe void FreeUnmanagedResources() => VostokCApi.NativeMethods.RecognizerDelete((VostokNative.RecognizerHandle*)hPointer);
        /// <summary>
        /// The clone refers to the same native recognizer, so settings made through either wrapper
        /// reach one shared native object.
        /// </summary>
        public VostokRecognizer Clone()
        {
            CheckIfHasBeenDisposed();
            return new VostokRecognizer(hPointer, false);
        }
    }

    /// <summary>
    /// Managed wrapper for a native deep recognizer handle, configured with language, dictionary,
    /// font and text-filter settings.
    /// </summary>
    internal class VostokDeepRecognizer : VostokObject
    {
        public VostokDeepRecognizer(nint pointer, bool isAllocated = true) : base(pointer, isAllocated) { }
        public unsafe VostokDeepRecognizer(VostokNative.DeepRecognizerHandle* pointer, bool isAllocated = true) : this((nint)pointer, isAllocated) { }

        public unsafe VostokRecognizingDictionary LangPath
        {
            set
            {
                CheckIfHasBeenDisposed();
                // The VostokRecognizingDictionary value goes to the native call unchanged.
                VostokException.Check(VostokCApi.NativeMethods.DeepRecognizerSetLangPath((VostokNative.DeepRecognizerHandle*)hPointer, value), null);
            }
        }
        public unsafe VostokStrList DictionaryFiles
        {
            set
            {
                CheckIfHasBeenDisposed();
                VostokException.Check(VostokCApi.NativeMethods.DeepRecognizerSetDictionaryFiles((VostokNative.DeepRecognizerHandle*)hPointer, value), null);
            }
        }
        /// <summary>
        /// Each file name is encoded as a NUL-terminated UTF-8 byte array and pinned, and its
        /// address is passed to the native overload for that exact count. For example, three files
        /// call DeepRecognizerSetDictionaryFiles3 with count 3 and ptrs[0], ptrs[1] and ptrs[2].
        /// </summary>
        public unsafe void SetDictionaryFiles(VostokRecognizingDictionary preference, params string[] files)
        {
            CheckIfHasBeenDisposed();
            // The GCHandles keep the byte arrays pinned until the native call returns. The finally
            // block releases them.
            GCHandle[] gchs = new GCHandle[files.Length];
            IntPtr[] ptrs = new IntPtr[files.Length];
            for (int i = 0; i < files.Length; i++)
            {
                // Appending '\0' before encoding gives native code a terminated C string, and
                // pinning stops the garbage collector from moving the array while its address is
                // in use.
                gchs[i] = GCHandle.Alloc(System.Text.Encoding.UTF8.GetBytes(files[i] + '\0'), GCHandleType.Pinned);
                ptrs[i] = gchs[i].AddrOfPinnedObject();
            }
            try
            {
                VostokNative.DeepRecognizerHandle* hPointer = (VostokNative.DeepRecognizerHandle*)this.hPointer;
                VostokStatus result;
                // Zero files still makes a native call, which passes only the preference and a
                // count of 0. More than ten files throws before any native call is made, but the
                // finally block still frees the pinned handles.
                switch (files.Length)
                {
                    case 0:
                        result = VostokCApi.NativeMethods.DeepRecognizerSetDictionaryFiles0(hPointer, preference, files.Length);
                        break;

                    case 1:
                        result = VostokCApi.NativeMethods.DeepRecognizerSetDictionaryFiles1(hPointer, preference, files.Length, ptrs[0]);
                        break;

                    case 2:
                        result = VostokCApi.NativeMethods.DeepRecognizerSetDictionaryFiles2(hPointer, preference, files.Length, ptrs[0], ptrs[1]);
                        break;

                    case 3:
                        result = VostokCApi.NativeMethods.DeepRecognizerSetDictionaryFiles3(hPointer, preference, files.Length, ptrs[0], ptrs[1], ptrs[2]);
                        break;

                    case 4:
                        result = VostokCApi.NativeMethods.DeepRecognizerSetDictionaryFiles4(hPointer, preference, files.Length, ptrs[0], ptrs[1], ptrs[2], ptrs[3]);
                        break;

                    case 5:
                        result = VostokCApi.NativeMethods.DeepRecognizerSetDictionaryFiles5(hPointer, preference, files.Length, ptrs[0], ptrs[1], ptrs[2], ptrs[3], ptrs[4]);
                        break;

                    case 6:
                        result = VostokCApi.NativeMethods.DeepRecognizerSetDictionaryFiles6(hPointer, preference, files.Length, ptrs[0], ptrs[1], ptrs[2], ptrs[3], ptrs[4], ptrs[5]);
                        break;

                    case 7:
                        result = VostokCApi.NativeMethods.DeepRecognizerSetDictionaryFiles7(hPointer, preference, files.Length, ptrs[0], ptrs[1], ptrs[2], ptrs[3], ptrs[4], ptrs[5], ptrs[6]);
                        break;

                    case 8:
                        result = VostokCApi.NativeMethods.DeepRecognizerSetDictionaryFiles8(hPointer, preference, files.Length, ptrs[0], ptrs[1], ptrs[2], ptrs[3], ptrs[4], ptrs[5], ptrs[6], ptrs[7]);
                        break;

                    case 9:
                        result = VostokCApi.NativeMethods.DeepRecognizerSetDictionaryFiles9(hPointer, preference, files.Length, ptrs[0], ptrs[1], ptrs[2], ptrs[3], ptrs[4], ptrs[5], ptrs[6], ptrs[7], ptrs[8]);
                        break;

                    case 10:
                        result = VostokCApi.NativeMethods.DeepRecognizerSetDictionaryFiles10(hPointer, preference, files.Length, ptrs[0], ptrs[1], ptrs[2], ptrs[3], ptrs[4], ptrs[5], ptrs[6], ptrs[7], ptrs[8], ptrs[9]);
                        break;

                    default:
                        throw new ArgumentOutOfRangeException("files.Length", "More than 10 given dictionaries is not supported.");
                }
                // Only reached after a supported count; a failing status becomes an exception
                // here, and the pinned buffers are still released afterwards.
                VostokException.Check(result, null);
            }
            finally
            {
                // Runs on every path, including success, a throw from VostokException.Check and
                // the out-of-range throw, so no array stays pinned after the call.
                GCHandle[] array = gchs;
                for (int i = 0; i < array.Length; i++)
                {
                    GCHandle gCHandle = array[i];
                    gCHandle.Free();
                }
            }
        }

        /// <summary>
        /// The tuple's first element (startChar) and second element (endChar) are passed to native
        /// code as two separate arguments.
        /// </summary>
        public unsafe (int startChar, int endChar) LanguageFile
        {
            set
            {
                CheckIfHasBeenDisposed();
                VostokException.Check(VostokCApi.NativeMethods.DeepRecognizerSetLanguageFile((VostokNative.DeepRecognizerHandle*)hPointer, value.Item1, value.Item2), null);
            }
        }
        public unsafe void AddFontFile(VostokFontFile file)
        {
            // The null check comes before the disposal check, so a null file throws
            // ArgumentNullException even when this wrapper has already been disposed.
            if (file == null) throw new ArgumentNullException("file");
            CheckIfHasBeenDisposed();
            // Passes the font file wrapper's native pointer, so the native call sees the same font
            // file object that the caller holds.
            VostokException.Check(VostokCApi.NativeMethods.DeepRecognizerAddFontFile((VostokNative.DeepRecognizerHandle*)hPointer, (VostokNative.FontFileHandle*)file.GetPointer()), null);
        }
        public unsafe VostokStr8 TextFilterFile
        {
            set
            {
                CheckIfHasBeenDisposed();
                VostokException.Check(VostokCApi.NativeMethods.DeepRecognizerSetTextFilterFile((VostokNative.DeepRecognizerHandle*)hPointer, (VostokNative.Str8Handle*)value.GetPointer()), null);
            }
        }
        /// <summary>
        /// Calls the deep-recognizer-specific delete function on the stored handle.
        /// </summary>
        protected override unsafe void FreeUnmanagedResources() => VostokCApi.NativeMethods.DeepRecognizerDelete((VostokNative.DeepRecognizerHandle*)hPointer);
        public VostokDeepRecognizer Clone()
        {
            CheckIfHasBeenDisposed();
            // The clone wraps the same handle with isAllocated false.
            return new VostokDeepRecognizer(hPointer, false);
        }
    }

    /// <summary>
    /// Managed wrapper for a native number-recognition handle; its only setting is the character
    /// path list.
    /// </summary>
    internal class VostokNumberRecognition : VostokObject
    {
        public VostokNumberRecognition(nint pointer, bool isAllocated = true) : base(pointer, isAllocated) { }
        public unsafe VostokNumberRecognition(VostokNative.NumberRecognitionHandle* pointer, bool isAllocated = true) : this((nint)pointer, isAllocated) { }

        public unsafe VostokStrList CharPath
        {
            set
            {
                CheckIfHasBeenDisposed();
                // The VostokStrList value is passed straight to the native setter.
                VostokException.Check(VostokCApi.NativeMethods.NumberRecognitionSetCharPath((VostokNative.NumberRecognitionHandle*)hPointer, value), null);
            }
        }
        protected override unsafe void FreeUnmanagedResources() => VostokCApi.NativeMethods.NumberRecognitionDelete((VostokNative.NumberRecognitionHandle*)hPointer);
        public VostokNumberRecognition Clone()
        {
            CheckIfHasBeenDisposed();
            // Same sharing pattern as the other Clone methods: the new wrapper holds the same
            // hPointer with isAllocated false.
            return new VostokNumberRecognition(hPointer, false);
        }
    }
}
