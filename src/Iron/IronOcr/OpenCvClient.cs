/*
 * Wraps a native OpenCV library for text-region detection. One lazily created instance first
 * deploys the native files, then registers a logging callback and a log file with the native side.
 * Each detection call converts the image to 24-bit RGB and copies its rows into padded unmanaged
 * memory. It then calls the native detector with the path of an ONNX model found on disk and turns
 * the returned integer quadruples into rectangles. A negative native result becomes an
 * IronOcrNativeException carrying the native error text.
 */
using IronOcr.Exceptions;
using IronOcr.Native.OpenCv;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Text;

namespace IronOcr
{
    [Serializable]
    public class OpenCvClient
    {
        private bool disposed;
        /// <summary>
        /// Lazy uses thread-safe initialization by default, so concurrent first reads of Instance
        /// deploy and construct only once.
        /// </summary>
        private static readonly Lazy<OpenCvClient> instance = new(() => Create());

        public static OpenCvClient Instance { get => instance?.Value; }

        /// <summary>
        /// Deployment runs before construction because the constructor already calls native
        /// functions from the deployed library.
        /// </summary>
        internal static OpenCvClient Create()
        {
            // Extract deployed files for IronOCR OpenCV support
            EvtaLiaware.Deployment.DeploymentEngine.Deploy<IronOcr.Deployment.OpenCvDeployment>(IronOcr.Installation.InstallationPath, false);
            return new OpenCvClient();
        }

        ~OpenCvClient()
        {
            Dispose();
        }

        // Prevent external instantiation
        internal OpenCvClient()
        {
            OpenCvClientInit();
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void OpenCvClientInit()
        {
            // The delegate is held in a static field so the garbage collector does not reclaim it
            // while native code keeps the callback pointer.
            eventLog = new InteropLogEvent(OnLog);

            cvextern_InitializeLogging(eventLog);

            // Zero from the native call means failure, and any non-zero value is success.
            var noErrors = cvextern_LogToFile(EvtaLiaware.Logger.LogFilePath) != 0;

            if (!noErrors)
            {
                RetrieveNativeErrorAndThrow($"Error while initializing OpenCV");
            }
        }

        /// <summary>
        /// Only sets a flag, and later calls return early; no native handle is released here. The
        /// finalizer also calls this.
        /// </summary>
        public virtual void Dispose()
        {
            if (this.disposed)
            {
                return;
            }

            this.disposed = true;
        }

        /// <summary>
        /// A configured models directory takes precedence: if it is set and the file is not there,
        /// FileNotFoundException is thrown with no fallback. Otherwise the Models folder is tried
        /// beside this type's assembly, then beside the executing assembly, then under the current
        /// working directory. If none has the file, EvtaLiawareMachineLearningException is thrown.
        /// </summary>
        private string GetModelPath()
        {
            string ret = null;
            if (!string.IsNullOrWhiteSpace(IronOcr.Installation.MachineLearningModelsDirectory))
            {
                ret = Path.Combine(IronOcr.Installation.MachineLearningModelsDirectory, "DB_TD500_resnet50.onnx");

                if (File.Exists(ret))
                {
                    return ret;
                }

                throw new FileNotFoundException($"Error while locating machine learning file '{ret}' using user-specified custom directory '{IronOcr.Installation.MachineLearningModelsDirectory}'");
            }

            ret = Path.Combine(Path.GetDirectoryName(typeof(OpenCvClient).Assembly.Location), "Models", "DB_TD500_resnet50.onnx");
            if (File.Exists(ret))
            {
                return ret;
            }

            ret = Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), "Models", "DB_TD500_resnet50.onnx");
            if (File.Exists(ret))
            {
                return ret;
            }

            ret = Path.Combine(Directory.GetCurrentDirectory(), "Models", "DB_TD500_resnet50.onnx");
            if (File.Exists(ret))
            {
                return ret;
            }

            throw new EvtaLiawareMachineLearningException("Failed to find machine learning files. Consider assigning a value to 'MachineLearningModelsDirectory'");
        }

        /// <summary>
        /// Returns one rectangle, or null when the detector reports zero regions. Only the first
        /// four integers of the native buffer are read.
        /// </summary>
        public EvtaLiaware.Drawing.Rectangle FindTextRegion(SixLabors.ImageSharp.Image bitmap, double scale, int dilation_amount, bool binarize, bool invert)
        {
            if (bitmap is null)
            {
                throw new ArgumentNullException(nameof(bitmap), "Invalid (null) bitmap for finding text regions");
            }

            // we'll find the lines using a 24bpp bmp either way
            var image = ConvertTo24bpp(bitmap);
            // Disposes only a clone made by ConvertTo24bpp. When the caller's image is already
            // Rgb24, the using gets null and leaves the caller's image alone.
            using (ReferenceEquals(image, bitmap) ? null : image)
            {
                var modelPath = GetModelPath();
                IntPtr intPtrData;
                UInt32 dataLength, bpp, width, height;
                // GetImageData allocates unmanaged memory that must be freed with
                // Marshal.FreeHGlobal once the native call returns.
                GetImageData(image, out intPtrData, out dataLength, out bpp, out width, out height);

                IntPtr ptr = IntPtr.Zero;

                // A negative result is an error. A positive result is the region count, with four
                // ints per region in a native-owned buffer at ptr.
                var length = cvextern_DB_TextDetection(intPtrData, dataLength, width, height, bpp, 0, invert ? 1 : 0, scale, 256, 256, binarize ? 1 : 0, dilation_amount, modelPath, out ptr);
                Marshal.FreeHGlobal(intPtrData);
                if (length < 0)
                {
                    RetrieveNativeErrorAndThrow($"Error while finding text region");
                }

                List<EvtaLiaware.Drawing.Rectangle> regions = new();

                EvtaLiaware.Drawing.Rectangle region = null;

                if (length > 0)
                {
                    int[] regionData = new int[4];
                    // The data is copied into managed memory before the native buffer is handed
                    // back to cvextern_CleanUpData.
                    Marshal.Copy(ptr, regionData, 0, 4);
                    cvextern_CleanUpData(ptr, 1);
                    region = new(regionData[0], regionData[1], regionData[2], regionData[3]);
                }

                return region;
            }
        }

        public List<EvtaLiaware.Drawing.Rectangle> FindTextRegions(SixLabors.ImageSharp.Image bitmap, double scale, int dilation_amount, bool binarize, bool invert)
        {
            if (bitmap is null)
            {
                throw new ArgumentNullException(nameof(bitmap), "Invalid (null) bitmap for finding text regions");
            }

            // we'll find the lines using a 24bpp bmp either way
            var image = ConvertTo24bpp(bitmap);
            using (ReferenceEquals(image, bitmap) ? null : image)
            {
                var modelPath = GetModelPath();
                IntPtr intPtrData;
                UInt32 dataLength, bpp, width, height;
                GetImageData(image, out intPtrData, out dataLength, out bpp, out width, out height);

                IntPtr ptr = IntPtr.Zero;

                // Same steps as FindTextRegion, but with a different blur-factor argument and
                // returning every rectangle.
                var length = cvextern_DB_TextDetectionRectangles(intPtrData, dataLength, width, height, bpp, 0, invert ? 1 : 0, scale, 512, 256, binarize ? 1 : 0, dilation_amount, modelPath, out ptr);
                Marshal.FreeHGlobal(intPtrData);
                if (length < 0)
                {
                    RetrieveNativeErrorAndThrow($"Error while finding text regions");
                }

                List<EvtaLiaware.Drawing.Rectangle> regions = new();

                if (length > 0)
                {
                    // Example: a length of 3 gives 12 ints, and rectangles are built from indices
                    // 0–3, 4–7 and 8–11.
                    int[] regionData = new int[length * 4];
                    Marshal.Copy(ptr, regionData, 0, length * 4);
                    cvextern_CleanUpData(ptr, 1);
                    for (int i = 0; i < length * 4; i += 4)
                    {
                        EvtaLiaware.Drawing.Rectangle region = new(regionData[i], regionData[i + 1], regionData[i + 2], regionData[i + 3]);
                        regions.Add(region);
                    }
                }

                return regions;
            }
        }

        /// <summary>
        /// Returns the same instance when the image is already Rgb24, otherwise a converted clone.
        /// Callers tell the two apart by reference comparison and dispose only the clone.
        /// </summary>
        private Image<Rgb24> ConvertTo24bpp(SixLabors.ImageSharp.Image bitmap)
        {
            var newBmp = bitmap as Image<Rgb24>;
            if (newBmp is null)
            {
                newBmp = bitmap.CloneAs<Rgb24>();
            }
            else
            {
                newBmp = (Image<Rgb24>)bitmap;
            }

            return newBmp;
        }

        private void GetImageData(Image<Rgb24> bmp, out IntPtr intPtrData, out uint dataLength,
            out uint bpp, out uint width, out uint height)
        {
            int len;
            intPtrData = GetFirstPixelData(bmp, out len);
            dataLength = (uint)len;
            bpp = (uint)bmp.PixelType.BitsPerPixel;
            width = (uint)bmp.Width;
            height = (uint)bmp.Height;
        }

        private IntPtr GetFirstPixelData(SixLabors.ImageSharp.Image<Rgb24> bmp, out int count)
        {
            int length = bmp.PixelType.BitsPerPixel / 8;

            // Example: a width of 101 at 3 bytes per pixel is 303 bytes, and (303+3)/4*4 gives a
            // 304-byte stride. With a height of 10 the buffer is 3040 bytes, and the padding bytes
            // stay zero.
            int padding = 4 * ((bmp.Width * length + 3) / 4); // rows are padded to be a multiple of 4 bytes
            count = padding * bmp.Height;
            byte[] managedByteArray = new byte[count];
            bmp.ProcessPixelRows(accessor =>
            {
                for (int y = 0; y < accessor.Height; y++)
                {
                    // Each row starts at y times the padded stride rather than at the packed row
                    // length.
                    MemoryMarshal.AsBytes(accessor.GetRowSpan(y)).CopyTo(managedByteArray.AsSpan(y * padding));
                }
            });

            // The caller owns this allocation and must release it with Marshal.FreeHGlobal.
            IntPtr unmanagedPointer = Marshal.AllocHGlobal(managedByteArray.Length);
            Marshal.Copy(managedByteArray, 0, unmanagedPointer, managedByteArray.Length);
            return unmanagedPointer;
        }

        [DllImport("IronOcrNative", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
        private extern static int cvextern_DB_TextDetection(IntPtr source /*byte* */, UInt32 dataLength, UInt32 width, UInt32 height, UInt32 bitsPerPixel, int reserved, int invertColor, double scale, int blurFactor, int blurIterations, int binarize, int dilationAmount, string modelPath, out IntPtr ptr);

        [DllImport("IronOcrNative", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
        private extern static int cvextern_DB_TextDetectionRectangles(IntPtr source /*byte* */, UInt32 dataLength, UInt32 width, UInt32 height, UInt32 bitsPerPixel, int reserved, int invertColor, double scale, int blurFactor, int blurIterations, int binarize, int dilationAmount, string modelPath, out IntPtr ptr);

        [DllImport("IronOcrNative", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
        private extern static void cvextern_CleanUpData(IntPtr ptr, int count);

        #region Error handling
        [DllImport("IronOcrNative", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, CharSet = CharSet.Ansi)]
        private extern static void cvextern_GetErrorMessage(StringBuilder buffer, int length);

        /// <summary>
        /// Reads up to 300 characters of native error text. If reading fails or the text is blank,
        /// a generic message is used instead. An IronOcrNativeException is thrown in every case.
        /// </summary>
        private static void RetrieveNativeErrorAndThrow(string local_error_message)
        {
            string retrievedError = null;
            try
            {
                var buffer = new StringBuilder(300);
                cvextern_GetErrorMessage(buffer, 300);

                retrievedError = buffer.ToString().Trim();
            }
            catch (Exception e)
            {
                EvtaLiaware.Logger.Log("Error while retrieving native exception from Chrome renderer", e, System.ConsoleColor.DarkRed);
            }

            if (string.IsNullOrWhiteSpace(retrievedError))
            {
                retrievedError = "Unknown native error";
            }

            var nativeErrorMessage = $"{local_error_message}: '{retrievedError}'".AddHelpLinksToMessage("https://docs.example/troubleshooting/native-exception/", "IRONPDF-NATIVE-EXCEPTION", null);

            throw new IronOcrNativeException(nativeErrorMessage);
        }
        #endregion

        #region Logging

        [DllImport("IronOcrNative", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
        private extern static void cvextern_InitializeLogging(InteropLogEvent callback);

        [DllImport("IronOcrNative", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
        private extern static int cvextern_LogToFile(string logPath);

        private static InteropLogEvent eventLog = null;

        /// <summary>
        /// Called from native code. No exception is allowed to propagate back across the native
        /// boundary.
        /// </summary>
        private static void OnLog(string text)
        {
            try
            {
                EvtaLiaware.Logger.Log(text, ConsoleColor.DarkYellow);
            }
            catch
            {
                // eat any exceptions from building a log line due to C++ memory corruption
            }
        }

        #endregion
    }
}
