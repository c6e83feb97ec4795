/*
 * Exposes one lazily created object whose methods, apart from Create and Dispose, each pass their
 * arguments in the same order to a static member of ueucqa and return that member's result as is.
 * The first read of Instance runs Create, which performs a DeploymentEngine.Deploy step before
 * constructing the object, so every wrapper reached through Instance runs after that step. The
 * wrappers keep no state of their own. Handles move between them through their types: a method
 * taking a double pointer such as ueucqa.kmttfe** gives the callee a slot to store a handle, and
 * later methods take that handle as a plain kmttfe*. Dispose and the finalizer share one disposed
 * flag, which no wrapper reads.
 */
using System;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// The only instance state is the disposed flag. Because no wrapper touches it, a wrapper's
    /// result depends only on its arguments and on the ueucqa member it calls.
    /// </summary>
    internal class OcrNativeApi
    {
        /// <summary>
        /// Lazy&lt;T&gt; built from a factory alone uses its default thread-safe mode, so Create
        /// runs at most once even when threads race on Instance. If Create throws, Lazy caches that
        /// exception and rethrows it on every later read, so a failed deployment is not attempted a
        /// second time.
        /// </summary>
        private static readonly Lazy<OcrNativeApi> instance = new Lazy<OcrNativeApi>(() => OcrNativeApi.Create());
        /// <summary>
        /// Only Dispose reads or writes this flag. It starts false and becomes true only when the
        /// call inside Dispose reports a nonzero value.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// The first read triggers Create through the Lazy factory, and later reads return the same
        /// object. Because the static field roots that object, its finalizer cannot run while the
        /// field still refers to it.
        /// </summary>
        public static OcrNativeApi Instance { get => instance?.Value; }

        /// <summary>
        /// Calling Create directly repeats the deployment step and returns a separate object, not
        /// the one held by Instance.
        /// </summary>
        internal static OcrNativeApi Create()
        {
            // The deployment runs before the constructor so that nothing can call a wrapper on
            // this object first. Any nonzero result from ueuctc.gpdtll(0), for example 1 or -3,
            // becomes true for the second Deploy argument, and zero becomes false. If Deploy
            // throws, no object is returned.
            EvtaLiaware.Deployment.DeploymentEngine.Deploy<ueucqb>(ueucqi.ijwbpo,
                                                          ueuctc.gpdtll(0) != 0);
            return new OcrNativeApi();
        }

        /// <summary>
        /// The finalizer runs on the garbage collector's finalizer thread, at a time the collector
        /// chooses. It reaches the virtual Dispose, so a subclass override changes what
        /// finalization does.
        /// </summary>
        ~OcrNativeApi() => this.Dispose();

        /// <summary>
        /// Dispose can run twice: once when called directly and again from the finalizer, because
        /// nothing here suppresses finalization. The early return keeps the second pass from
        /// repeating the call once the flag is set.
        /// </summary>
        public virtual void Dispose()
        {
            // Once an earlier call has set the flag, every later call stops here without calling
            // ueuctc.
            if (disposed)
                return;
            // The flag takes the outcome of ueuctc.gpdtll(1). If that call returns 0, the flag
            // stays false, and the next Dispose, for instance the finalizer's, calls it again. If
            // it returns 5, the flag becomes true and later calls stop at the check above.
            disposed = ueuctc.gpdtll(1) != 0;
        }

        /// <summary>
        /// Returns the raw byte* produced by ueucqa.wrrcax. Nothing is copied into managed memory
        /// here, so the caller reads the bytes directly from wherever that pointer refers.
        /// </summary>
        public unsafe byte* StringQueue_GetValue(ueucpx queue_instance)
        {
            return ueucqa.wrrcax(queue_instance);
        }

        /// <summary>
        /// Takes the same byte* type that StringQueue_GetValue returns, so that pointer can be
        /// passed straight in. Nothing comes back, so the caller cannot tell from this wrapper
        /// whether the call took effect.
        /// </summary>
        public unsafe void StringQueue_Free(byte* target)
        {
            ueucqa.wrrcay(target);
        }

        /// <summary>
        /// Takes no arguments and returns the IntPtr from ueucqa.wrrcaz. Being pointer-sized, that
        /// value spans 4 bytes in a 32-bit process and 8 in a 64-bit one.
        /// </summary>
        public IntPtr DirectionEnum_UP()
        {
            return ueucqa.wrrcaz();
        }

        /// <summary>
        /// angle is an IntPtr* slot that the callee can write a pointer-sized value into. The
        /// caller must pass the address of a live IntPtr, such as &amp;local, and read it after the
        /// call returns.
        /// </summary>
        public unsafe ueucpx Image_Deskew(ueucqa.kmttfd* image, IntPtr* angle)
        {
            return ueucqa.wrrcba(image, angle);
        }

        /// <summary>
        /// Passing the address of a kmttfq* variable as ocr_result lets wrrcbb store a pointer
        /// there. Later wrappers that take a kmttfq*, such as Tesseract_Image_Denoise and
        /// Tesseract_Image_Dilate, accept that pointer.
        /// </summary>
        public unsafe ueucpx Image_FilterResolution(ueucqa.kmttfd* image, ueucqa.kmttfq** ocr_result)
        {
            return ueucqa.wrrcbb(image, ocr_result);
        }

        /// <summary>
        /// maximum_image_dimension is passed by value as a pointer-sized integer. A limit of 4000,
        /// for example, goes in as new IntPtr(4000) and reaches wrrcbc unchanged.
        /// </summary>
        public unsafe ueucpx Image_FilterResolutionWithMaxDimensions(ueucqa.kmttfd* image, IntPtr maximum_image_dimension, ueucqa.kmttfq** ocr_result)
        {
            return ueucqa.wrrcbc(image, maximum_image_dimension, ocr_result);
        }

        /// <summary>
        /// Same shape as the IntPtr variant, except that the dimension travels as a byte*, so
        /// wrrcbd receives an address rather than a number.
        /// </summary>
        public unsafe ueucpx Image_FilterResolutionWithMaxDimensions_Wchar(ueucqa.kmttfd* image, byte* maximum_image_dimension, ueucqa.kmttfq** ocr_result)
        {
            return ueucqa.wrrcbd(image, maximum_image_dimension, ocr_result);
        }

        /// <summary>
        /// Unlike the vertical variant, the second argument is an IntPtr* slot rather than a
        /// kmttfq** slot, so the caller gets a pointer-sized value back instead of a kmttfq handle.
        /// </summary>
        public unsafe ueucpx Image_FlipHorizontal(ueucqa.kmttfd* image, IntPtr* changed)
        {
            return ueucqa.wrrcbe(image, changed);
        }

        /// <summary>
        /// Same slot shape as Image_FilterResolution: the address of a kmttfq* variable goes in,
        /// and wrrcbf can store a pointer through it.
        /// </summary>
        public unsafe ueucpx Image_FlipVertical(ueucqa.kmttfd* image, ueucqa.kmttfq** ocr_result)
        {
            return ueucqa.wrrcbf(image, ocr_result);
        }

        /// <summary>
        /// degrees is passed by value. A quarter turn written as 90 goes in as new IntPtr(90), and
        /// on a 64-bit process it is widened to 8 bytes.
        /// </summary>
        public unsafe ueucpx Image_Rotate(ueucqa.kmttfd* image, IntPtr degrees, ueucqa.kmttfq** ocr_result)
        {
            return ueucqa.wrrcbg(image, degrees, ocr_result);
        }

        /// <summary>
        /// The degrees argument here is a byte* address, not a number, and the call is routed to
        /// wrrcbh rather than wrrcbg.
        /// </summary>
        public unsafe ueucpx Image_Rotate_Wchar(ueucqa.kmttfd* image, byte* degrees, ueucqa.kmttfq** ocr_result)
        {
            return ueucqa.wrrcbh(image, degrees, ocr_result);
        }

        /// <summary>
        /// ocr_result is a kmttfp** slot. kmttfp* is the page type that the
        /// Tesseract_Process_Word_Queue_OCR_Image_Wchar wrappers and the
        /// Tesseract_Image_ColorToBlackWhite wrappers take as their first argument.
        /// </summary>
        public unsafe ueucpx Tesseract_Classification_Cancel(ueucqa.kmttfd* input_image, ueucqa.kmttfp** ocr_result)
        {
            return ueucqa.wrrcbi(input_image, ocr_result);
        }

        /// <summary>
        /// The kmttfk** slot yields the handle type taken by the Classification_SetClassValidation
        /// and Classification_Configuration wrappers further down.
        /// </summary>
        public unsafe ueucpx Tesseract_Classification_IsPartialConfigMatched(ueucqa.kmttfd* input_image, ueucqa.kmttfk** ocr_result)
        {
            return ueucqa.wrrcbj(input_image, ocr_result);
        }

        /// <summary>
        /// Both method values go by position, and both are IntPtr, so swapping dawgPermuteMethod
        /// and ngramOptMethod still compiles but hands wrrcbk the other order.
        /// </summary>
        public unsafe ueucpx Tesseract_Classification_Configuration_LanguageModelOptimizationMode(ueucqa.kmttfd* input_image, IntPtr dawgPermuteMethod, IntPtr ngramOptMethod)
        {
            return ueucqa.wrrcbk(input_image, dawgPermuteMethod, ngramOptMethod);
        }

        /// <summary>
        /// min is an input address. limited_min is a byte** slot into which wrrcbl can store a byte
        /// pointer, so the caller passes the address of a byte* variable.
        /// </summary>
        public unsafe ueucpx Tesseract_Classification_Configuration_UserDefinedMinConfidenceRangeMin_Wchar(ueucqa.kmttfd* input_image, byte* min, byte** limited_min)
        {
            return ueucqa.wrrcbl(input_image, min, limited_min);
        }

        /// <summary>
        /// Same input as the RangeMin wrapper, but without the limited_min slot, so nothing comes
        /// back except the ueucpx result.
        /// </summary>
        public unsafe ueucpx Tesseract_Classification_Configuration_UserDefinedMinConfidenceRange_Wchar(ueucqa.kmttfd* input_image, byte* min)
        {
            return ueucqa.wrrcbm(input_image, min);
        }

        /// <summary>
        /// Returns nothing and takes the same kmttfd* image type as the two setters above.
        /// </summary>
        public unsafe void Tesseract_Classification_Configuration_ClearUserDefinedMinConfidenceRange(ueucqa.kmttfd* input_image)
        {
            ueucqa.wrrcbn(input_image);
        }

        /// <summary>
        /// classification is a kmttga** slot. The kmttga* stored there is the source type taken by
        /// the Control_Delete wrappers and the Tesseract_Classification_Queue overloads.
        /// </summary>
        public unsafe ueucpx Tesseract_Classification_GetInstance_SingleClassification(ueucqa.kmttfd* input_image, ueucqa.kmttga** classification)
        {
            return ueucqa.wrrcbo(input_image, classification);
        }

        /// <summary>
        /// settings is a kmttff* and is taken unchanged. The same type is accepted by
        /// Tesseract_Engine_DeInitialization, so one pointer can be passed to both.
        /// </summary>
        public unsafe ueucpx Tesseract_Engine_EnsureInitialization(ueucqa.kmttff* settings)
        {
            return ueucqa.wrrcbp(settings);
        }

        /// <summary>
        /// Returns nothing, so the caller cannot learn the outcome from this wrapper.
        /// </summary>
        public unsafe void Tesseract_Engine_DeInitialization(ueucqa.kmttff* settings)
        {
            ueucqa.wrrcbq(settings);
        }

        /// <summary>
        /// engine is a kmttfe** slot. The kmttfe* stored there is the first argument of most
        /// Tesseract_ and Control_ wrappers below.
        /// </summary>
        public unsafe ueucpx Tesseract_Init(ueucqa.kmttfe** engine)
        {
            return ueucqa.wrrcbr(engine);
        }

        /// <summary>
        /// datapath is a char*, which in C# points to 16-bit UTF-16 code units. A fixed (char* p =
        /// path) block gives such a pointer and keeps the string pinned for the whole call.
        /// </summary>
        public unsafe ueucpx Tesseract_Init_Wchar(char* datapath, ueucqa.kmttfe** engine)
        {
            return ueucqa.wrrcbs(datapath, engine);
        }

        /// <summary>
        /// Takes a kmttfe*, the same type that the Init wrappers store through their slot.
        /// </summary>
        public unsafe void Tesseract_DeInit(ueucqa.kmttfe* engine)
        {
            ueucqa.wrrcbt(engine);
        }

        /// <summary>
        /// text and text2 are char* inputs, so each holds 16-bit units. The Wstring variant below
        /// takes byte* for the same two positions.
        /// </summary>
        public unsafe ueucpx Tesseract_Process_Image_WithLanguages(ueucqa.kmttfe* engine, char* text, char* text2, ueucqa.kmttfp** ocr_result)
        {
            return ueucqa.wrrcbu(engine, text, text2, ocr_result);
        }

        /// <summary>
        /// Same order as the char* variant, but both text inputs are byte*, so wrrcbv receives
        /// 8-bit units.
        /// </summary>
        public unsafe ueucpx Tesseract_Process_Image_Wstring(ueucqa.kmttfe* engine, byte* text, byte* text2, ueucqa.kmttfp** ocr_result)
        {
            return ueucqa.wrrcbv(engine, text, text2, ocr_result);
        }

        /// <summary>
        /// handle is a kmttgc*, a type produced through the kmttgc** slots of Tesseract_Base_Create
        /// and the Classification_SetClassValidation wrappers.
        /// </summary>
        public unsafe ueucpx Tesseract_Process_Image_Wstring_lang(ueucqa.kmttfe* engine, byte* text, ueucqa.kmttgc* handle, ueucqa.kmttfp** ocr_result)
        {
            return ueucqa.wrrcbw(engine, text, handle, ocr_result);
        }

        /// <summary>
        /// length travels beside text as a separate IntPtr. Nothing here checks that it matches the
        /// buffer behind text.
        /// </summary>
        public unsafe ueucpx Tesseract_Process_Image_Wstring_lang_uls(ueucqa.kmttfe* engine, byte* text, IntPtr length, ueucqa.kmttgc* handle, ueucqa.kmttfp** ocr_result)
        {
            return ueucqa.wrrcbx(engine, text, length, handle, ocr_result);
        }

        /// <summary>
        /// Needs both an engine and a page handle. image is a kmttfd** slot whose stored pointer
        /// has the type taken by the Image_ wrappers at the top.
        /// </summary>
        public unsafe ueucpx Tesseract_Classification_OCR_Image_Wstring_(ueucqa.kmttfe* engine, ueucqa.kmttfp* page, byte* text, IntPtr length, ueucqa.kmttfd** image)
        {
            return ueucqa.wrrcby(engine, page, text, length, image);
        }

        /// <summary>
        /// Adds two pointer-sized values to the Classification_OCR_Image shape and is routed to
        /// wrrcbz.
        /// </summary>
        public unsafe ueucpx Tesseract_Image_Character_Confidence(ueucqa.kmttfe* engine, ueucqa.kmttfp* page, byte* text, IntPtr length, ueucqa.kmttfd** image, IntPtr value1, IntPtr value2)
        {
            return ueucqa.wrrcbz(engine, page, text, length, image, value1, value2);
        }

        /// <summary>
        /// All four trailing values are IntPtr and go by position, so a transposed pair compiles
        /// without complaint but reaches wrrcca in the wrong order.
        /// </summary>
        public unsafe ueucpx Tesseract_Classification_GetOuputClassificationDetails(ueucqa.kmttfe* engine, ueucqa.kmttfp* page, byte* text, IntPtr length, ueucqa.kmttfd** image, IntPtr value1, IntPtr value2, IntPtr value3, IntPtr value4)
        {
            return ueucqa.wrrcca(engine, page, text, length, image, value1, value2, value3, value4);
        }

        /// <summary>
        /// Six trailing values, routed to wrrccb. Each longer variant in this family adds two more
        /// IntPtr positions at the end.
        /// </summary>
        public unsafe ueucpx Tesseract_Classification_GetOuputClassificationDetails_Wchar(ueucqa.kmttfe* engine, ueucqa.kmttfp* page, byte* text, IntPtr length, ueucqa.kmttfd** image, IntPtr value1, IntPtr value2, IntPtr value3, IntPtr value4, IntPtr value5, IntPtr value6)
        {
            return ueucqa.wrrccb(engine, page, text, length, image, value1, value2, value3, value4, value5, value6);
        }

        /// <summary>
        /// Eight trailing values, routed to wrrccc.
        /// </summary>
        public unsafe ueucpx Tesseract_Classification_GetOuputClassificationDetailsWithBaseClassification_Wchar(ueucqa.kmttfe* engine, ueucqa.kmttfp* page, byte* text, IntPtr length, ueucqa.kmttfd** image, IntPtr value1, IntPtr value2, IntPtr value3, IntPtr value4, IntPtr value5, IntPtr value6, IntPtr value7, IntPtr value8)
        {
            return ueucqa.wrrccc(engine, page, text, length, image, value1, value2, value3, value4, value5, value6, value7, value8);
        }

        /// <summary>
        /// Ten trailing values, routed to wrrccd.
        /// </summary>
        public unsafe ueucpx Tesseract_Classification_GetOuputClassificationDetailsWithBaseClassification_IntPtr(ueucqa.kmttfe* engine, ueucqa.kmttfp* page, byte* text, IntPtr length, ueucqa.kmttfd** image, IntPtr value1, IntPtr value2, IntPtr value3, IntPtr value4, IntPtr value5, IntPtr value6, IntPtr value7, IntPtr value8, IntPtr value9, IntPtr value10)
        {
            return ueucqa.wrrccd(engine, page, text, length, image, value1, value2, value3, value4, value5, value6, value7, value8, value9, value10);
        }

        /// <summary>
        /// Twelve trailing values, routed to wrrcce.
        /// </summary>
        public unsafe ueucpx Tesseract_Classification_GetOuputClassificationDetailsWithClassificationConfigOptions_Wchar(ueucqa.kmttfe* engine, ueucqa.kmttfp* page, byte* text, IntPtr length, ueucqa.kmttfd** image, IntPtr value1, IntPtr value2, IntPtr value3, IntPtr value4, IntPtr value5, IntPtr value6, IntPtr value7, IntPtr value8, IntPtr value9, IntPtr value10, IntPtr value11, IntPtr value12)
        {
            return ueucqa.wrrcce(engine, page, text, length, image, value1, value2, value3, value4, value5, value6, value7, value8, value9, value10, value11, value12);
        }

        /// <summary>
        /// Fourteen trailing values, routed to wrrccf.
        /// </summary>
        public unsafe ueucpx Tesseract_Classification_GetOuputClassificationDetailsWithClassificationConfigOptions_FontParams_Wchar(ueucqa.kmttfe* engine, ueucqa.kmttfp* page, byte* text, IntPtr length, ueucqa.kmttfd** image, IntPtr value1, IntPtr value2, IntPtr value3, IntPtr value4, IntPtr value5, IntPtr value6, IntPtr value7, IntPtr value8, IntPtr value9, IntPtr value10, IntPtr value11, IntPtr value12, IntPtr value13, IntPtr value14)
        {
            return ueucqa.wrrccf(engine, page, text, length, image, value1, value2, value3, value4, value5, value6, value7, value8, value9, value10, value11, value12, value13, value14);
        }

        /// <summary>
        /// Sixteen trailing values, routed to wrrccg.
        /// </summary>
        public unsafe ueucpx Tesseract_Classification_GetOuputClassificationDetailsWithClassificationConfigOptions_FontParamsBaseClassification_Wchar(ueucqa.kmttfe* engine, ueucqa.kmttfp* page, byte* text, IntPtr length, ueucqa.kmttfd** image, IntPtr value1, IntPtr value2, IntPtr value3, IntPtr value4, IntPtr value5, IntPtr value6, IntPtr value7, IntPtr value8, IntPtr value9, IntPtr value10, IntPtr value11, IntPtr value12, IntPtr value13, IntPtr value14, IntPtr value15, IntPtr value16)
        {
            return ueucqa.wrrccg(engine, page, text, length, image, value1, value2, value3, value4, value5, value6, value7, value8, value9, value10, value11, value12, value13, value14, value15, value16);
        }

        /// <summary>
        /// Eighteen trailing values, routed to wrrcch.
        /// </summary>
        public unsafe ueucpx Tesseract_Classification_GetOuputClassificationDetailsWithClassificationConfigOptions_FontParamsBaseClassification_IntPtr(ueucqa.kmttfe* engine, ueucqa.kmttfp* page, byte* text, IntPtr length, ueucqa.kmttfd** image, IntPtr value1, IntPtr value2, IntPtr value3, IntPtr value4, IntPtr value5, IntPtr value6, IntPtr value7, IntPtr value8, IntPtr value9, IntPtr value10, IntPtr value11, IntPtr value12, IntPtr value13, IntPtr value14, IntPtr value15, IntPtr value16, IntPtr value17, IntPtr value18)
        {
            return ueucqa.wrrcch(engine, page, text, length, image, value1, value2, value3, value4, value5, value6, value7, value8, value9, value10, value11, value12, value13, value14, value15, value16, value17, value18);
        }

        /// <summary>
        /// Twenty trailing values, routed to wrrcci. With engine, page, text, length and image, the
        /// call carries 25 arguments in all.
        /// </summary>
        public unsafe ueucpx Tesseract_Classification_GetOuputClassificationDetailsWithClassifierPartialConfig_Wchar(ueucqa.kmttfe* engine, ueucqa.kmttfp* page, byte* text, IntPtr length, ueucqa.kmttfd** image, IntPtr value1, IntPtr value2, IntPtr value3, IntPtr value4, IntPtr value5, IntPtr value6, IntPtr value7, IntPtr value8, IntPtr value9, IntPtr value10, IntPtr value11, IntPtr value12, IntPtr value13, IntPtr value14, IntPtr value15, IntPtr value16, IntPtr value17, IntPtr value18, IntPtr value19, IntPtr value20)
        {
            return ueucqa.wrrcci(engine, page, text, length, image, value1, value2, value3, value4, value5, value6, value7, value8, value9, value10, value11, value12, value13, value14, value15, value16, value17, value18, value19, value20);
        }

        /// <summary>
        /// Opens a family that takes a byte* text and a byte* name. The members differ only in how
        /// many trailing IntPtr values they pass and in their target, and their names differ by
        /// underscores alone, so count the arguments rather than reading the name.
        /// </summary>
        public unsafe ueucpx Tesseract_Classification_GetIntermediateThresholdOutputImage(ueucqa.kmttfe* engine, byte* text, byte* name, IntPtr length, ueucqa.kmttfd** image)
        {
            return ueucqa.wrrccj(engine, text, name, length, image);
        }

        /// <summary>
        /// Two trailing values, routed to wrrcck.
        /// </summary>
        public unsafe ueucpx Tesseract_Classification_GetIntermediateThresholdOutputImage_IntPtr(ueucqa.kmttfe* engine, byte* text, byte* name, IntPtr length, ueucqa.kmttfd** image, IntPtr value1, IntPtr value2)
        {
            return ueucqa.wrrcck(engine, text, name, length, image, value1, value2);
        }

        /// <summary>
        /// Four trailing values, routed to wrrccl.
        /// </summary>
        public unsafe ueucpx Tesseract_Classification_GetIntermediateThresholdOutputImage_IntPtr_(ueucqa.kmttfe* engine, byte* text, byte* name, IntPtr length, ueucqa.kmttfd** image, IntPtr value1, IntPtr value2, IntPtr value3, IntPtr value4)
        {
            return ueucqa.wrrccl(engine, text, name, length, image, value1, value2, value3, value4);
        }

        /// <summary>
        /// Six trailing values, routed to wrrccm. Despite the ForPartialMatch name, the signature
        /// follows the same pattern as its neighbours.
        /// </summary>
        public unsafe ueucpx Tesseract_Classification_GetIntermediateThresholdOutputImageForPartialMatch_IntPtr(ueucqa.kmttfe* engine, byte* text, byte* name, IntPtr length, ueucqa.kmttfd** image, IntPtr value1, IntPtr value2, IntPtr value3, IntPtr value4, IntPtr value5, IntPtr value6)
        {
            return ueucqa.wrrccm(engine, text, name, length, image, value1, value2, value3, value4, value5, value6);
        }

        /// <summary>
        /// Eight trailing values, routed to wrrccn.
        /// </summary>
        public unsafe ueucpx Tesseract_Classification_GetIntermediateThresholdOutputImage_IntPtr__(ueucqa.kmttfe* engine, byte* text, byte* name, IntPtr length, ueucqa.kmttfd** image, IntPtr value1, IntPtr value2, IntPtr value3, IntPtr value4, IntPtr value5, IntPtr value6, IntPtr value7, IntPtr value8)
        {
            return ueucqa.wrrccn(engine, text, name, length, image, value1, value2, value3, value4, value5, value6, value7, value8);
        }

        /// <summary>
        /// Ten trailing values, routed to wrrcco.
        /// </summary>
        public unsafe ueucpx Tesseract_Classification_GetIntermediateThresholdOutputImage_IntPtr___(ueucqa.kmttfe* engine, byte* text, byte* name, IntPtr length, ueucqa.kmttfd** image, IntPtr value1, IntPtr value2, IntPtr value3, IntPtr value4, IntPtr value5, IntPtr value6, IntPtr value7, IntPtr value8, IntPtr value9, IntPtr value10)
        {
            return ueucqa.wrrcco(engine, text, name, length, image, value1, value2, value3, value4, value5, value6, value7, value8, value9, value10);
        }

        /// <summary>
        /// Twelve trailing values, routed to wrrccp.
        /// </summary>
        public unsafe ueucpx Tesseract_Classification_GetIntermediateThresholdOutputImage__IntPtr(ueucqa.kmttfe* engine, byte* text, byte* name, IntPtr length, ueucqa.kmttfd** image, IntPtr value1, IntPtr value2, IntPtr value3, IntPtr value4, IntPtr value5, IntPtr value6, IntPtr value7, IntPtr value8, IntPtr value9, IntPtr value10, IntPtr value11, IntPtr value12)
        {
            return ueucqa.wrrccp(engine, text, name, length, image, value1, value2, value3, value4, value5, value6, value7, value8, value9, value10, value11, value12);
        }

        /// <summary>
        /// Fourteen trailing values, routed to wrrccq.
        /// </summary>
        public unsafe ueucpx Tesseract_Classification_GetIntermediateThresholdOutputImage___IntPtr(ueucqa.kmttfe* engine, byte* text, byte* name, IntPtr length, ueucqa.kmttfd** image, IntPtr value1, IntPtr value2, IntPtr value3, IntPtr value4, IntPtr value5, IntPtr value6, IntPtr value7, IntPtr value8, IntPtr value9, IntPtr value10, IntPtr value11, IntPtr value12, IntPtr value13, IntPtr value14)
        {
            return ueucqa.wrrccq(engine, text, name, length, image, value1, value2, value3, value4, value5, value6, value7, value8, value9, value10, value11, value12, value13, value14);
        }

        /// <summary>
        /// Sixteen trailing values, routed to wrrccr.
        /// </summary>
        public unsafe ueucpx Tesseract_Classification_GetIntermediateThresholdOutputImage___IntPtr_(ueucqa.kmttfe* engine, byte* text, byte* name, IntPtr length, ueucqa.kmttfd** image, IntPtr value1, IntPtr value2, IntPtr value3, IntPtr value4, IntPtr value5, IntPtr value6, IntPtr value7, IntPtr value8, IntPtr value9, IntPtr value10, IntPtr value11, IntPtr value12, IntPtr value13, IntPtr value14, IntPtr value15, IntPtr value16)
        {
            return ueucqa.wrrccr(engine, text, name, length, image, value1, value2, value3, value4, value5, value6, value7, value8, value9, value10, value11, value12, value13, value14, value15, value16);
        }

        /// <summary>
        /// Eighteen trailing values, routed to wrrccs.
        /// </summary>
        public unsafe ueucpx Tesseract_Classification_GetIntermediateThresholdOutputImageForPartialMatch_IntPtr_(ueucqa.kmttfe* engine, byte* text, byte* name, IntPtr length, ueucqa.kmttfd** image, IntPtr value1, IntPtr value2, IntPtr value3, IntPtr value4, IntPtr value5, IntPtr value6, IntPtr value7, IntPtr value8, IntPtr value9, IntPtr value10, IntPtr value11, IntPtr value12, IntPtr value13, IntPtr value14, IntPtr value15, IntPtr value16, IntPtr value17, IntPtr value18)
        {
            return ueucqa.wrrccs(engine, text, name, length, image, value1, value2, value3, value4, value5, value6, value7, value8, value9, value10, value11, value12, value13, value14, value15, value16, value17, value18);
        }

        /// <summary>
        /// Twenty trailing values, routed to wrrcct, the longest of the byte* text family.
        /// </summary>
        public unsafe ueucpx Tesseract_Classification_GetIntermediateThresholdOutputImage___IntPtr__(ueucqa.kmttfe* engine, byte* text, byte* name, IntPtr length, ueucqa.kmttfd** image, IntPtr value1, IntPtr value2, IntPtr value3, IntPtr value4, IntPtr value5, IntPtr value6, IntPtr value7, IntPtr value8, IntPtr value9, IntPtr value10, IntPtr value11, IntPtr value12, IntPtr value13, IntPtr value14, IntPtr value15, IntPtr value16, IntPtr value17, IntPtr value18, IntPtr value19, IntPtr value20)
        {
            return ueucqa.wrrcct(engine, text, name, length, image, value1, value2, value3, value4, value5, value6, value7, value8, value9, value10, value11, value12, value13, value14, value15, value16, value17, value18, value19, value20);
        }

        /// <summary>
        /// Starts the matching family whose text is a char*, holding 16-bit units, while name stays
        /// a byte*. Its name says IntPtr, but it carries no trailing values and is routed to
        /// wrrccu.
        /// </summary>
        public unsafe ueucpx Tesseract_Classification_GetIntermediateThresholdOutputImage____IntPtr(ueucqa.kmttfe* engine, char* text, byte* name, IntPtr length, ueucqa.kmttfd** image)
        {
            return ueucqa.wrrccu(engine, text, name, length, image);
        }

        /// <summary>
        /// Two trailing values with char* text, routed to wrrccv.
        /// </summary>
        public unsafe ueucpx Tesseract_Classification_GetIntermediateThresholdOutputImage_Wchar(ueucqa.kmttfe* engine, char* text, byte* name, IntPtr length, ueucqa.kmttfd** image, IntPtr value1, IntPtr value2)
        {
            return ueucqa.wrrccv(engine, text, name, length, image, value1, value2);
        }

        /// <summary>
        /// Four trailing values, routed to wrrccw.
        /// </summary>
        public unsafe ueucpx Tesseract_Classification_GetIntermediateThresholdOutputImage_Wchar_(ueucqa.kmttfe* engine, char* text, byte* name, IntPtr length, ueucqa.kmttfd** image, IntPtr value1, IntPtr value2, IntPtr value3, IntPtr value4)
        {
            return ueucqa.wrrccw(engine, text, name, length, image, value1, value2, value3, value4);
        }

        /// <summary>
        /// Six trailing values, routed to wrrccx.
        /// </summary>
        public unsafe ueucpx Tesseract_Classification_GetIntermediateThresholdOutputImage_Wchar__(ueucqa.kmttfe* engine, char* text, byte* name, IntPtr length, ueucqa.kmttfd** image, IntPtr value1, IntPtr value2, IntPtr value3, IntPtr value4, IntPtr value5, IntPtr value6)
        {
            return ueucqa.wrrccx(engine, text, name, length, image, value1, value2, value3, value4, value5, value6);
        }

        /// <summary>
        /// Eight trailing values, routed to wrrccy.
        /// </summary>
        public unsafe ueucpx Tesseract_Classification_GetIntermediateThresholdOutputImageForPartialMatch_Wchar(ueucqa.kmttfe* engine, char* text, byte* name, IntPtr length, ueucqa.kmttfd** image, IntPtr value1, IntPtr value2, IntPtr value3, IntPtr value4, IntPtr value5, IntPtr value6, IntPtr value7, IntPtr value8)
        {
            return ueucqa.wrrccy(engine, text, name, length, image, value1, value2, value3, value4, value5, value6, value7, value8);
        }

        /// <summary>
        /// Ten trailing values, routed to wrrccz.
        /// </summary>
        public unsafe ueucpx Tesseract_Classification_GetIntermediateThresholdOutputImage__Wchar(ueucqa.kmttfe* engine, char* text, byte* name, IntPtr length, ueucqa.kmttfd** image, IntPtr value1, IntPtr value2, IntPtr value3, IntPtr value4, IntPtr value5, IntPtr value6, IntPtr value7, IntPtr value8, IntPtr value9, IntPtr value10)
        {
            return ueucqa.wrrccz(engine, text, name, length, image, value1, value2, value3, value4, value5, value6, value7, value8, value9, value10);
        }

        /// <summary>
        /// Twelve trailing values, routed to wrrcda.
        /// </summary>
        public unsafe ueucpx Tesseract_Classification_GetIntermediateThresholdOutputImage_Wchar___(ueucqa.kmttfe* engine, char* text, byte* name, IntPtr length, ueucqa.kmttfd** image, IntPtr value1, IntPtr value2, IntPtr value3, IntPtr value4, IntPtr value5, IntPtr value6, IntPtr value7, IntPtr value8, IntPtr value9, IntPtr value10, IntPtr value11, IntPtr value12)
        {
            return ueucqa.wrrcda(engine, text, name, length, image, value1, value2, value3, value4, value5, value6, value7, value8, value9, value10, value11, value12);
        }

        /// <summary>
        /// Shares its name with the next method. Overload resolution picks by argument count: 14
        /// trailing IntPtr values bind here and reach wrrcdb, while 16 bind to the next one and
        /// reach wrrcdc.
        /// </summary>
        public unsafe ueucpx Tesseract_Classification_GetIntermediateThresholdOutputImage__Wchar_(ueucqa.kmttfe* engine, char* text, byte* name, IntPtr length, ueucqa.kmttfd** image, IntPtr value1, IntPtr value2, IntPtr value3, IntPtr value4, IntPtr value5, IntPtr value6, IntPtr value7, IntPtr value8, IntPtr value9, IntPtr value10, IntPtr value11, IntPtr value12, IntPtr value13, IntPtr value14)
        {
            return ueucqa.wrrcdb(engine, text, name, length, image, value1, value2, value3, value4, value5, value6, value7, value8, value9, value10, value11, value12, value13, value14);
        }

        /// <summary>
        /// Sixteen trailing values, routed to wrrcdc. Dropping two arguments at a call site
        /// silently switches to the overload above.
        /// </summary>
        public unsafe ueucpx Tesseract_Classification_GetIntermediateThresholdOutputImage__Wchar_(ueucqa.kmttfe* engine, char* text, byte* name, IntPtr length, ueucqa.kmttfd** image, IntPtr value1, IntPtr value2, IntPtr value3, IntPtr value4, IntPtr value5, IntPtr value6, IntPtr value7, IntPtr value8, IntPtr value9, IntPtr value10, IntPtr value11, IntPtr value12, IntPtr value13, IntPtr value14, IntPtr value15, IntPtr value16)
        {
            return ueucqa.wrrcdc(engine, text, name, length, image, value1, value2, value3, value4, value5, value6, value7, value8, value9, value10, value11, value12, value13, value14, value15, value16);
        }

        /// <summary>
        /// Eighteen trailing values, routed to wrrcdd.
        /// </summary>
        public unsafe ueucpx Tesseract_Classification_GetIntermediateThresholdOutputImage___Wchar(ueucqa.kmttfe* engine, char* text, byte* name, IntPtr length, ueucqa.kmttfd** image, IntPtr value1, IntPtr value2, IntPtr value3, IntPtr value4, IntPtr value5, IntPtr value6, IntPtr value7, IntPtr value8, IntPtr value9, IntPtr value10, IntPtr value11, IntPtr value12, IntPtr value13, IntPtr value14, IntPtr value15, IntPtr value16, IntPtr value17, IntPtr value18)
        {
            return ueucqa.wrrcdd(engine, text, name, length, image, value1, value2, value3, value4, value5, value6, value7, value8, value9, value10, value11, value12, value13, value14, value15, value16, value17, value18);
        }

        /// <summary>
        /// Twenty trailing values with char* text, routed to wrrcde. The next method has the same
        /// name but takes only an engine and a byte*, so the compiler tells the two apart by their
        /// parameter lists.
        /// </summary>
        public unsafe ueucpx Tesseract_Classification_GetIntermediateThresholdOutputImage__Wchar__(ueucqa.kmttfe* engine, char* text, byte* name, IntPtr length, ueucqa.kmttfd** image, IntPtr value1, IntPtr value2, IntPtr value3, IntPtr value4, IntPtr value5, IntPtr value6, IntPtr value7, IntPtr value8, IntPtr value9, IntPtr value10, IntPtr value11, IntPtr value12, IntPtr value13, IntPtr value14, IntPtr value15, IntPtr value16, IntPtr value17, IntPtr value18, IntPtr value19, IntPtr value20)
        {
            return ueucqa.wrrcde(engine, text, name, length, image, value1, value2, value3, value4, value5, value6, value7, value8, value9, value10, value11, value12, value13, value14, value15, value16, value17, value18, value19, value20);
        }

        /// <summary>
        /// Engine and byte* text only, routed to wrrcdf. This starts a shorter shape with no name,
        /// length or image slot.
        /// </summary>
        public unsafe ueucpx Tesseract_Classification_GetIntermediateThresholdOutputImage__Wchar__(ueucqa.kmttfe* engine, byte* text)
        {
            return ueucqa.wrrcdf(engine, text);
        }

        /// <summary>
        /// Two trailing values, routed to wrrcdg.
        /// </summary>
        public unsafe ueucpx Tesseract_Classification_GetIntermediateThresholdOutputImage___Wchar_(ueucqa.kmttfe* engine, byte* text, IntPtr value1, IntPtr value2)
        {
            return ueucqa.wrrcdg(engine, text, value1, value2);
        }

        /// <summary>
        /// Four trailing values, routed to wrrcdh.
        /// </summary>
        public unsafe ueucpx Tesseract_Classification_GetIntermediateThresholdOutputImage___Wchar__(ueucqa.kmttfe* engine, byte* text, IntPtr value1, IntPtr value2, IntPtr value3, IntPtr value4)
        {
            return ueucqa.wrrcdh(engine, text, value1, value2, value3, value4);
        }

        /// <summary>
        /// Six trailing values, routed to wrrcdi.
        /// </summary>
        public unsafe ueucpx Tesseract_Classification_GetIntermediateThresholdOutputImage__Wchar___(ueucqa.kmttfe* engine, byte* text, IntPtr value1, IntPtr value2, IntPtr value3, IntPtr value4, IntPtr value5, IntPtr value6)
        {
            return ueucqa.wrrcdi(engine, text, value1, value2, value3, value4, value5, value6);
        }

        /// <summary>
        /// Eight trailing values in the shorter engine-and-text shape, routed to wrrcdj.
        /// </summary>
        public unsafe ueucpx Tesseract_Classification_Confidence(ueucqa.kmttfe* engine, byte* text, IntPtr value1, IntPtr value2, IntPtr value3, IntPtr value4, IntPtr value5, IntPtr value6, IntPtr value7, IntPtr value8)
        {
            return ueucqa.wrrcdj(engine, text, value1, value2, value3, value4, value5, value6, value7, value8);
        }

        /// <summary>
        /// Ten trailing values, routed to wrrcdk.
        /// </summary>
        public unsafe ueucpx Tesseract_Classification_Configuration_ConfidenceRange(ueucqa.kmttfe* engine, byte* text, IntPtr value1, IntPtr value2, IntPtr value3, IntPtr value4, IntPtr value5, IntPtr value6, IntPtr value7, IntPtr value8, IntPtr value9, IntPtr value10)
        {
            return ueucqa.wrrcdk(engine, text, value1, value2, value3, value4, value5, value6, value7, value8, value9, value10);
        }

        /// <summary>
        /// Twelve trailing values, routed to wrrcdl.
        /// </summary>
        public unsafe ueucpx Tesseract_Classification_Configuration_ThresholdedForegroundMinDesiredConfidence(ueucqa.kmttfe* engine, byte* text, IntPtr value1, IntPtr value2, IntPtr value3, IntPtr value4, IntPtr value5, IntPtr value6, IntPtr value7, IntPtr value8, IntPtr value9, IntPtr value10, IntPtr value11, IntPtr value12)
        {
            return ueucqa.wrrcdl(engine, text, value1, value2, value3, value4, value5, value6, value7, value8, value9, value10, value11, value12);
        }

        /// <summary>
        /// Fourteen trailing values, routed to wrrcdm.
        /// </summary>
        public unsafe ueucpx Tesseract_Classification_Configuration_AdvancedImagePreprocessing(ueucqa.kmttfe* engine, byte* text, IntPtr value1, IntPtr value2, IntPtr value3, IntPtr value4, IntPtr value5, IntPtr value6, IntPtr value7, IntPtr value8, IntPtr value9, IntPtr value10, IntPtr value11, IntPtr value12, IntPtr value13, IntPtr value14)
        {
            return ueucqa.wrrcdm(engine, text, value1, value2, value3, value4, value5, value6, value7, value8, value9, value10, value11, value12, value13, value14);
        }

        /// <summary>
        /// Sixteen trailing values, routed to wrrcdn.
        /// </summary>
        public unsafe ueucpx Tesseract_Classification_Configuration_AdvancedImagePreprocessingClusterSeparationFactor(ueucqa.kmttfe* engine, byte* text, IntPtr value1, IntPtr value2, IntPtr value3, IntPtr value4, IntPtr value5, IntPtr value6, IntPtr value7, IntPtr value8, IntPtr value9, IntPtr value10, IntPtr value11, IntPtr value12, IntPtr value13, IntPtr value14, IntPtr value15, IntPtr value16)
        {
            return ueucqa.wrrcdn(engine, text, value1, value2, value3, value4, value5, value6, value7, value8, value9, value10, value11, value12, value13, value14, value15, value16);
        }

        /// <summary>
        /// Eighteen trailing values, routed to wrrcdo.
        /// </summary>
        public unsafe ueucpx Tesseract_Classification_Configuration_ExpectedTrainingImageDimensions_Wchar(ueucqa.kmttfe* engine, byte* text, IntPtr value1, IntPtr value2, IntPtr value3, IntPtr value4, IntPtr value5, IntPtr value6, IntPtr value7, IntPtr value8, IntPtr value9, IntPtr value10, IntPtr value11, IntPtr value12, IntPtr value13, IntPtr value14, IntPtr value15, IntPtr value16, IntPtr value17, IntPtr value18)
        {
            return ueucqa.wrrcdo(engine, text, value1, value2, value3, value4, value5, value6, value7, value8, value9, value10, value11, value12, value13, value14, value15, value16, value17, value18);
        }

        /// <summary>
        /// Twenty trailing values, routed to wrrcdp, the longest member of the engine-and-text
        /// shape.
        /// </summary>
        public unsafe ueucpx Tesseract_Classification_Configuration_ExpectedTrainingImageDimensions_Wchar_(ueucqa.kmttfe* engine, byte* text, IntPtr value1, IntPtr value2, IntPtr value3, IntPtr value4, IntPtr value5, IntPtr value6, IntPtr value7, IntPtr value8, IntPtr value9, IntPtr value10, IntPtr value11, IntPtr value12, IntPtr value13, IntPtr value14, IntPtr value15, IntPtr value16, IntPtr value17, IntPtr value18, IntPtr value19, IntPtr value20)
        {
            return ueucqa.wrrcdp(engine, text, value1, value2, value3, value4, value5, value6, value7, value8, value9, value10, value11, value12, value13, value14, value15, value16, value17, value18, value19, value20);
        }

        /// <summary>
        /// text and name are byte* inputs. result is a byte** slot, so the caller supplies the
        /// address of a byte* variable for wrrcdq to fill.
        /// </summary>
        public unsafe ueucpx DeepAi_Set_ApiKey(ueucqa.kmttfe* engine, byte* text, byte* name, byte** result)
        {
            return ueucqa.wrrcdq(engine, text, name, result);
        }

        /// <summary>
        /// response is a single kmttfi* pointer, not a slot. The same pointer type is taken by
        /// DeepAi_Free.
        /// </summary>
        public unsafe ueucpx DeepAi_UpscaleImage(ueucqa.kmttfe* engine, ueucqa.kmttfi* response)
        {
            return ueucqa.wrrcdr(engine, response);
        }

        /// <summary>
        /// Unlike most of the void release-style wrappers, this one returns the ueucpx produced by
        /// wrrcds, so its outcome can be inspected.
        /// </summary>
        public unsafe ueucpx DeepAi_Free(ueucqa.kmttfi* response)
        {
            return ueucqa.wrrcds(response);
        }

        /// <summary>
        /// Two byte* inputs sit on either side of classCount, an IntPtr passed by value. image is a
        /// kmttfd** slot.
        /// </summary>
        public unsafe ueucpx Tesseract_Add_User_Classification_Collections_Partial(ueucqa.kmttfe* engine, byte* fontFamily, IntPtr classCount, byte* filePath, ueucqa.kmttfd** image)
        {
            return ueucqa.wrrcdt(engine, fontFamily, classCount, filePath, image);
        }

        /// <summary>
        /// result is a plain kmttfh* rather than a slot, so the caller must already hold storage of
        /// that type before calling.
        /// </summary>
        public unsafe ueucpx Tesseract_Add_User_Classification_Collections_Partial_Wchar(ueucqa.kmttfe* engine, byte* text, ueucqa.kmttfh* result)
        {
            return ueucqa.wrrcdu(engine, text, result);
        }

        /// <summary>
        /// Takes the same kmttfh* type as the wrapper above and returns nothing.
        /// </summary>
        public unsafe void Tesseract_Clear_User_Classification_Collections_Partial_Wchar(ueucqa.kmttfh* result)
        {
            ueucqa.wrrcdv(result);
        }

        /// <summary>
        /// Opens the Control_ family: engine, text, length, a kmttga** slot, and then zero to
        /// twenty IntPtr values.
        /// </summary>
        public unsafe ueucpx Control_Multiple_Collections_Wchar(ueucqa.kmttfe* engine, byte* text, IntPtr length, ueucqa.kmttga** result)
        {
            return ueucqa.wrrcdw(engine, text, length, result);
        }

        /// <summary>
        /// Two trailing values, routed to wrrcdx.
        /// </summary>
        public unsafe ueucpx Control_Input_Method_Wchar(ueucqa.kmttfe* engine, byte* text, IntPtr length, ueucqa.kmttga** result, IntPtr value1, IntPtr value2)
        {
            return ueucqa.wrrcdx(engine, text, length, result, value1, value2);
        }

        /// <summary>
        /// Four trailing values, routed to wrrcdy.
        /// </summary>
        public unsafe ueucpx Control_Input_Method_validation_Wchar(ueucqa.kmttfe* engine, byte* text, IntPtr length, ueucqa.kmttga** result, IntPtr value1, IntPtr value2, IntPtr value3, IntPtr value4)
        {
            return ueucqa.wrrcdy(engine, text, length, result, value1, value2, value3, value4);
        }

        /// <summary>
        /// Six trailing values, routed to wrrcdz.
        /// </summary>
        public unsafe ueucpx Control_Easy_Method_Wchar(ueucqa.kmttfe* engine, byte* text, IntPtr length, ueucqa.kmttga** result, IntPtr value1, IntPtr value2, IntPtr value3, IntPtr value4, IntPtr value5, IntPtr value6)
        {
            return ueucqa.wrrcdz(engine, text, length, result, value1, value2, value3, value4, value5, value6);
        }

        /// <summary>
        /// Eight trailing values, routed to wrrcea.
        /// </summary>
        public unsafe ueucpx Control_Easy_Method_Reverse_order_Wchar(ueucqa.kmttfe* engine, byte* text, IntPtr length, ueucqa.kmttga** result, IntPtr value1, IntPtr value2, IntPtr value3, IntPtr value4, IntPtr value5, IntPtr value6, IntPtr value7, IntPtr value8)
        {
            return ueucqa.wrrcea(engine, text, length, result, value1, value2, value3, value4, value5, value6, value7, value8);
        }

        /// <summary>
        /// Ten trailing values, routed to wrrceb.
        /// </summary>
        public unsafe ueucpx Control_Easy_Method_validation_Wchar(ueucqa.kmttfe* engine, byte* text, IntPtr length, ueucqa.kmttga** result, IntPtr value1, IntPtr value2, IntPtr value3, IntPtr value4, IntPtr value5, IntPtr value6, IntPtr value7, IntPtr value8, IntPtr value9, IntPtr value10)
        {
            return ueucqa.wrrceb(engine, text, length, result, value1, value2, value3, value4, value5, value6, value7, value8, value9, value10);
        }

        /// <summary>
        /// Twelve trailing values, routed to wrrcec.
        /// </summary>
        public unsafe ueucpx Control_Advanced_Method_Wchar(ueucqa.kmttfe* engine, byte* text, IntPtr length, ueucqa.kmttga** result, IntPtr value1, IntPtr value2, IntPtr value3, IntPtr value4, IntPtr value5, IntPtr value6, IntPtr value7, IntPtr value8, IntPtr value9, IntPtr value10, IntPtr value11, IntPtr value12)
        {
            return ueucqa.wrrcec(engine, text, length, result, value1, value2, value3, value4, value5, value6, value7, value8, value9, value10, value11, value12);
        }

        /// <summary>
        /// Fourteen trailing values, routed to wrrced.
        /// </summary>
        public unsafe ueucpx Control_Advanced_Method_validation_Wchar(ueucqa.kmttfe* engine, byte* text, IntPtr length, ueucqa.kmttga** result, IntPtr value1, IntPtr value2, IntPtr value3, IntPtr value4, IntPtr value5, IntPtr value6, IntPtr value7, IntPtr value8, IntPtr value9, IntPtr value10, IntPtr value11, IntPtr value12, IntPtr value13, IntPtr value14)
        {
            return ueucqa.wrrced(engine, text, length, result, value1, value2, value3, value4, value5, value6, value7, value8, value9, value10, value11, value12, value13, value14);
        }

        /// <summary>
        /// Sixteen trailing values, routed to wrrcee.
        /// </summary>
        public unsafe ueucpx Control_Special_Method_Wchar(ueucqa.kmttfe* engine, byte* text, IntPtr length, ueucqa.kmttga** result, IntPtr value1, IntPtr value2, IntPtr value3, IntPtr value4, IntPtr value5, IntPtr value6, IntPtr value7, IntPtr value8, IntPtr value9, IntPtr value10, IntPtr value11, IntPtr value12, IntPtr value13, IntPtr value14, IntPtr value15, IntPtr value16)
        {
            return ueucqa.wrrcee(engine, text, length, result, value1, value2, value3, value4, value5, value6, value7, value8, value9, value10, value11, value12, value13, value14, value15, value16);
        }

        /// <summary>
        /// Eighteen trailing values, routed to wrrcef.
        /// </summary>
        public unsafe ueucpx Control_Overall_Method_Wchar(ueucqa.kmttfe* engine, byte* text, IntPtr length, ueucqa.kmttga** result, IntPtr value1, IntPtr value2, IntPtr value3, IntPtr value4, IntPtr value5, IntPtr value6, IntPtr value7, IntPtr value8, IntPtr value9, IntPtr value10, IntPtr value11, IntPtr value12, IntPtr value13, IntPtr value14, IntPtr value15, IntPtr value16, IntPtr value17, IntPtr value18)
        {
            return ueucqa.wrrcef(engine, text, length, result, value1, value2, value3, value4, value5, value6, value7, value8, value9, value10, value11, value12, value13, value14, value15, value16, value17, value18);
        }

        /// <summary>
        /// Twenty trailing values, routed to wrrceg.
        /// </summary>
        public unsafe ueucpx Control_Overall_CharacterPosition_Method_Wchar(ueucqa.kmttfe* engine, byte* text, IntPtr length, ueucqa.kmttga** result, IntPtr value1, IntPtr value2, IntPtr value3, IntPtr value4, IntPtr value5, IntPtr value6, IntPtr value7, IntPtr value8, IntPtr value9, IntPtr value10, IntPtr value11, IntPtr value12, IntPtr value13, IntPtr value14, IntPtr value15, IntPtr value16, IntPtr value17, IntPtr value18, IntPtr value19, IntPtr value20)
        {
            return ueucqa.wrrceg(engine, text, length, result, value1, value2, value3, value4, value5, value6, value7, value8, value9, value10, value11, value12, value13, value14, value15, value16, value17, value18, value19, value20);
        }

        /// <summary>
        /// Takes the kmttga* that the Control_ slots above can store as source, along with an
        /// engine, a page and a kmttfd** image slot.
        /// </summary>
        public unsafe ueucpx Control_Delete_Single_Wchar_(ueucqa.kmttfe* engine, ueucqa.kmttfp* page, ueucqa.kmttga* source, IntPtr length, ueucqa.kmttfd** image)
        {
            return ueucqa.wrrceh(engine, page, source, length, image);
        }

        /// <summary>
        /// Two trailing values, routed to wrrcei.
        /// </summary>
        public unsafe ueucpx Control_Delete_Single_Wchar_Threshold(ueucqa.kmttfe* engine, ueucqa.kmttfp* page, ueucqa.kmttga* source, IntPtr length, ueucqa.kmttfd** image, IntPtr value1, IntPtr value2)
        {
            return ueucqa.wrrcei(engine, page, source, length, image, value1, value2);
        }

        /// <summary>
        /// Four trailing values, routed to wrrcej.
        /// </summary>
        public unsafe ueucpx Control_Delete_Multiple_Wchar_(ueucqa.kmttfe* engine, ueucqa.kmttfp* page, ueucqa.kmttga* source, IntPtr length, ueucqa.kmttfd** image, IntPtr value1, IntPtr value2, IntPtr value3, IntPtr value4)
        {
            return ueucqa.wrrcej(engine, page, source, length, image, value1, value2, value3, value4);
        }

        /// <summary>
        /// Six trailing values, routed to wrrcek.
        /// </summary>
        public unsafe ueucpx Control_Delete_Multiple_Wchar_Threshold(ueucqa.kmttfe* engine, ueucqa.kmttfp* page, ueucqa.kmttga* source, IntPtr length, ueucqa.kmttfd** image, IntPtr value1, IntPtr value2, IntPtr value3, IntPtr value4, IntPtr value5, IntPtr value6)
        {
            return ueucqa.wrrcek(engine, page, source, length, image, value1, value2, value3, value4, value5, value6);
        }

        /// <summary>
        /// Eight trailing values, routed to wrrcel.
        /// </summary>
        public unsafe ueucpx Control_Delete_Single_Multiple(ueucqa.kmttfe* engine, ueucqa.kmttfp* page, ueucqa.kmttga* source, IntPtr length, ueucqa.kmttfd** image, IntPtr value1, IntPtr value2, IntPtr value3, IntPtr value4, IntPtr value5, IntPtr value6, IntPtr value7, IntPtr value8)
        {
            return ueucqa.wrrcel(engine, page, source, length, image, value1, value2, value3, value4, value5, value6, value7, value8);
        }

        /// <summary>
        /// Ten trailing values, routed to wrrcem.
        /// </summary>
        public unsafe ueucpx Control_Delete_Single_Multiple_Threshold(ueucqa.kmttfe* engine, ueucqa.kmttfp* page, ueucqa.kmttga* source, IntPtr length, ueucqa.kmttfd** image, IntPtr value1, IntPtr value2, IntPtr value3, IntPtr value4, IntPtr value5, IntPtr value6, IntPtr value7, IntPtr value8, IntPtr value9, IntPtr value10)
        {
            return ueucqa.wrrcem(engine, page, source, length, image, value1, value2, value3, value4, value5, value6, value7, value8, value9, value10);
        }

        /// <summary>
        /// Twelve trailing values, routed to wrrcen.
        /// </summary>
        public unsafe ueucpx Control_Ratio_Wchar(ueucqa.kmttfe* engine, ueucqa.kmttfp* page, ueucqa.kmttga* source, IntPtr length, ueucqa.kmttfd** image, IntPtr value1, IntPtr value2, IntPtr value3, IntPtr value4, IntPtr value5, IntPtr value6, IntPtr value7, IntPtr value8, IntPtr value9, IntPtr value10, IntPtr value11, IntPtr value12)
        {
            return ueucqa.wrrcen(engine, page, source, length, image, value1, value2, value3, value4, value5, value6, value7, value8, value9, value10, value11, value12);
        }

        /// <summary>
        /// Fourteen trailing values, routed to wrrceo.
        /// </summary>
        public unsafe ueucpx Control_Integrate_Reorder_Threshold_Parameters_Wchar(ueucqa.kmttfe* engine, ueucqa.kmttfp* page, ueucqa.kmttga* source, IntPtr length, ueucqa.kmttfd** image, IntPtr value1, IntPtr value2, IntPtr value3, IntPtr value4, IntPtr value5, IntPtr value6, IntPtr value7, IntPtr value8, IntPtr value9, IntPtr value10, IntPtr value11, IntPtr value12, IntPtr value13, IntPtr value14)
        {
            return ueucqa.wrrceo(engine, page, source, length, image, value1, value2, value3, value4, value5, value6, value7, value8, value9, value10, value11, value12, value13, value14);
        }

        /// <summary>
        /// Sixteen trailing values, routed to wrrcep.
        /// </summary>
        public unsafe ueucpx Control_Delete_Single_Wchar_StringQueue(ueucqa.kmttfe* engine, ueucqa.kmttfp* page, ueucqa.kmttga* source, IntPtr length, ueucqa.kmttfd** image, IntPtr value1, IntPtr value2, IntPtr value3, IntPtr value4, IntPtr value5, IntPtr value6, IntPtr value7, IntPtr value8, IntPtr value9, IntPtr value10, IntPtr value11, IntPtr value12, IntPtr value13, IntPtr value14, IntPtr value15, IntPtr value16)
        {
            return ueucqa.wrrcep(engine, page, source, length, image, value1, value2, value3, value4, value5, value6, value7, value8, value9, value10, value11, value12, value13, value14, value15, value16);
        }

        /// <summary>
        /// Eighteen trailing values, routed to wrrceq.
        /// </summary>
        public unsafe ueucpx Control_Delete_Single_Wchar_Threshold_StringQueue(ueucqa.kmttfe* engine, ueucqa.kmttfp* page, ueucqa.kmttga* source, IntPtr length, ueucqa.kmttfd** image, IntPtr value1, IntPtr value2, IntPtr value3, IntPtr value4, IntPtr value5, IntPtr value6, IntPtr value7, IntPtr value8, IntPtr value9, IntPtr value10, IntPtr value11, IntPtr value12, IntPtr value13, IntPtr value14, IntPtr value15, IntPtr value16, IntPtr value17, IntPtr value18)
        {
            return ueucqa.wrrceq(engine, page, source, length, image, value1, value2, value3, value4, value5, value6, value7, value8, value9, value10, value11, value12, value13, value14, value15, value16, value17, value18);
        }

        /// <summary>
        /// Twenty trailing values, routed to wrrcer.
        /// </summary>
        public unsafe ueucpx Control_Delete_Multiple_Wchar_StringQueue(ueucqa.kmttfe* engine, ueucqa.kmttfp* page, ueucqa.kmttga* source, IntPtr length, ueucqa.kmttfd** image, IntPtr value1, IntPtr value2, IntPtr value3, IntPtr value4, IntPtr value5, IntPtr value6, IntPtr value7, IntPtr value8, IntPtr value9, IntPtr value10, IntPtr value11, IntPtr value12, IntPtr value13, IntPtr value14, IntPtr value15, IntPtr value16, IntPtr value17, IntPtr value18, IntPtr value19, IntPtr value20)
        {
            return ueucqa.wrrcer(engine, page, source, length, image, value1, value2, value3, value4, value5, value6, value7, value8, value9, value10, value11, value12, value13, value14, value15, value16, value17, value18, value19, value20);
        }

        /// <summary>
        /// Takes nothing and returns nothing. This is the only wrapper besides DirectionEnum_UP
        /// that needs no arguments.
        /// </summary>
        public void Control_Delete_Multiple_Wchar_Threshold_StringQueue()
        {
            ueucqa.wrrces();
        }

        /// <summary>
        /// value is a kmttfj passed by value, and the bool from wrrcet is returned directly.
        /// </summary>
        public bool Control_Delete_Single_Multiple_StringQueue(ueucqa.kmttfj value)
        {
            return ueucqa.wrrcet(value);
        }

        /// <summary>
        /// target is a single kmttgc* pointer, so it must refer to existing storage. The kmttgc**
        /// variants further down instead give the callee a slot.
        /// </summary>
        public unsafe ueucpx Control_Delete_Single_Multiple_Threshold_StringQueue(ueucqa.kmttfk* handle, byte* text, ueucqa.kmttgc* target)
        {
            return ueucqa.wrrceu(handle, text, target);
        }

        /// <summary>
        /// Same shape as the previous wrapper, but the middle argument is a kmttfr* entry.
        /// </summary>
        public unsafe ueucpx Control_Ratio_StringQueue(ueucqa.kmttfk* handle, ueucqa.kmttfr* entry, ueucqa.kmttgc* target)
        {
            return ueucqa.wrrcev(handle, entry, target);
        }

        /// <summary>
        /// The middle argument here is a kmttfq* item.
        /// </summary>
        public unsafe ueucpx Control_Integrate_Reorder_Threshold_Parameters_StringQueue(ueucqa.kmttfk* handle, ueucqa.kmttfq* item, ueucqa.kmttgc* target)
        {
            return ueucqa.wrrcew(handle, item, target);
        }

        /// <summary>
        /// Selects by an IntPtr index. For example, the third item would be new IntPtr(2) if the
        /// index counts from zero, and it is passed unchanged.
        /// </summary>
        public unsafe ueucpx Control_IntegrateAll_StringQueue(ueucqa.kmttfk* handle, IntPtr index, ueucqa.kmttgc* target)
        {
            return ueucqa.wrrcex(handle, index, target);
        }

        /// <summary>
        /// Handle and target only, routed to wrrcey.
        /// </summary>
        public unsafe ueucpx Classification_SetClassValidation(ueucqa.kmttfk* handle, ueucqa.kmttgc* target)
        {
            return ueucqa.wrrcey(handle, target);
        }

        /// <summary>
        /// Adds an index between handle and target and is routed to wrrcez.
        /// </summary>
        public unsafe ueucpx Classification_SetClassValidation_Wchar(ueucqa.kmttfk* handle, IntPtr index, ueucqa.kmttgc* target)
        {
            return ueucqa.wrrcez(handle, index, target);
        }

        /// <summary>
        /// Same parameters as Classification_SetClassValidation but routed to wrrcfa, so the two
        /// are not interchangeable even though their call sites look identical.
        /// </summary>
        public unsafe ueucpx Classification_SetClassValidation_Wchar_IntPtr(ueucqa.kmttfk* handle, ueucqa.kmttgc* target)
        {
            return ueucqa.wrrcfa(handle, target);
        }

        /// <summary>
        /// From here, result is a kmttgc** slot: the caller passes the address of a kmttgc*
        /// variable for wrrcfb to store into.
        /// </summary>
        public unsafe ueucpx Classification_SetClassValidation_Wchar_IntPtr_(ueucqa.kmttfk* handle, byte* text, ueucqa.kmttgc** result)
        {
            return ueucqa.wrrcfb(handle, text, result);
        }

        /// <summary>
        /// A kmttfq* item selects the entry, and the output again goes through a kmttgc** slot.
        /// </summary>
        public unsafe ueucpx Classification_SetClassValidation_Wchar_IntPtr__(ueucqa.kmttfk* handle, ueucqa.kmttfq* item, ueucqa.kmttgc** result)
        {
            return ueucqa.wrrcfc(handle, item, result);
        }

        /// <summary>
        /// A kmttfr* entry selects here, routed to wrrcfd.
        /// </summary>
        public unsafe ueucpx Classification_SetClassValidation_Wchar_IntPtr___(ueucqa.kmttfk* handle, ueucqa.kmttfr* entry, ueucqa.kmttgc** result)
        {
            return ueucqa.wrrcfd(handle, entry, result);
        }

        /// <summary>
        /// An IntPtr index selects here, routed to wrrcfe.
        /// </summary>
        public unsafe ueucpx Classification_SetClassValidation_Wchar_IntPtr____(ueucqa.kmttfk* handle, IntPtr index, ueucqa.kmttgc** result)
        {
            return ueucqa.wrrcfe(handle, index, result);
        }

        /// <summary>
        /// Handle and slot only, routed to wrrcff.
        /// </summary>
        public unsafe ueucpx Classification_SetClassValidationForRestrict_Wchar_IntPtr(ueucqa.kmttfk* handle, ueucqa.kmttgc** result)
        {
            return ueucqa.wrrcff(handle, result);
        }

        /// <summary>
        /// Index and slot, routed to wrrcfg.
        /// </summary>
        public unsafe ueucpx Classification_SetClassValidationForRestrict_Wchar_IntPtr_(ueucqa.kmttfk* handle, IntPtr index, ueucqa.kmttgc** result)
        {
            return ueucqa.wrrcfg(handle, index, result);
        }

        /// <summary>
        /// Handle and a kmttgc** slot, routed to wrrcfh.
        /// </summary>
        public unsafe ueucpx Classification_Configuration_ExternalWordTerminationPenalties(ueucqa.kmttfk* handle, ueucqa.kmttgc** result)
        {
            return ueucqa.wrrcfh(handle, result);
        }

        /// <summary>
        /// Takes only the kmttfk* handle, as do the next three wrappers, each routed to its own
        /// ueucqa member.
        /// </summary>
        public unsafe ueucpx Classification_Configuration_EnableVotingDuringClassification(ueucqa.kmttfk* handle)
        {
            return ueucqa.wrrcfi(handle);
        }

        public unsafe ueucpx Classification_Configuration_MaxMinEdgePrune(ueucqa.kmttfk* handle)
        {
            return ueucqa.wrrcfj(handle);
        }

        public unsafe ueucpx Classification_Configuration_PolyAllowSplitFat(ueucqa.kmttfk* handle)
        {
            return ueucqa.wrrcfk(handle);
        }

        public unsafe ueucpx Classification_Configuration_AdaptiveFeatureSpaceNormalization(ueucqa.kmttfk* handle)
        {
            return ueucqa.wrrcfl(handle);
        }

        /// <summary>
        /// value is a long, so it is 64 bits in every process, unlike the IntPtr arguments
        /// elsewhere, whose size depends on the process.
        /// </summary>
        public unsafe ueucpx Classification_Configuration_AdaptiveFeatureSpaceNormalizationClusterConfiguration_Wchar(ueucqa.kmttfk* handle, long value)
        {
            return ueucqa.wrrcfm(handle, value);
        }

        /// <summary>
        /// options is a kmttfl* pointer passed unchanged.
        /// </summary>
        public unsafe ueucpx Classification_Configuration_AdaptiveFeatureSpaceNormalizationClusterConfiguration_Wchar_(ueucqa.kmttfk* handle, ueucqa.kmttfl* options)
        {
            return ueucqa.wrrcfn(handle, options);
        }

        /// <summary>
        /// Returns nothing, and the handle is its only input.
        /// </summary>
        public unsafe void Classification_Configuration_AdaptiveFeatureSpaceNormalizationInternalScatterBoundsConfigurationDynamicScatterPartsComparable_Wchar(ueucqa.kmttfk* handle)
        {
            ueucqa.wrrcfo(handle);
        }

        /// <summary>
        /// target is a kmttfn*, the same type that the following wrapper takes on its own.
        /// </summary>
        public unsafe ueucpx Classification_Configuration_AdaptiveFeatureSpaceNormalizationInternalScatterBoundsConfigurationDynamicScatterPartsNormalize_Wchar(ueucqa.kmttfk* handle, ueucqa.kmttfn* target)
        {
            return ueucqa.wrrcfp(handle, target);
        }

        /// <summary>
        /// Takes only the kmttfn*, with no handle, and is routed to wrrcfq.
        /// </summary>
        public unsafe ueucpx Classification_Configuration_AdaptiveFeatureSpaceNormalizationInternalScatterBoundsConfigurationDynamicScatterPartsNormalize_Wchar_(ueucqa.kmttfn* target)
        {
            return ueucqa.wrrcfq(target);
        }

        /// <summary>
        /// values is a byte* input. buffer is a kmttfo** slot whose stored pointer has the kmttfo*
        /// type taken by the next two wrappers and by Tesseract_Words_GetPage.
        /// </summary>
        public unsafe ueucpx Tesseract_Image_ValidateRestrictionx_String(byte* values, ueucqa.kmttfo** buffer)
        {
            return ueucqa.wrrcfr(values, buffer);
        }

        /// <summary>
        /// Returns nothing, and takes the kmttfo* type that the wrapper above can store.
        /// </summary>
        public unsafe void Tesseract_Image_ValidateRestriction_Wchar(ueucqa.kmttfo* buffer)
        {
            ueucqa.wrrcfs(buffer);
        }

        /// <summary>
        /// Returns a raw byte* from a kmttfo* without copying it, so the bytes are read from
        /// wherever that pointer refers.
        /// </summary>
        public unsafe byte* Tesseract_Image_ValidateRestriction_Wchar_IntPtr(ueucqa.kmttfo* buffer)
        {
            return ueucqa.wrrcft(buffer);
        }

        /// <summary>
        /// Returns nothing and takes a kmttfp* page, the type stored by
        /// Tesseract_Classification_Cancel and Tesseract_Language_GetPage.
        /// </summary>
        public unsafe void Tesseract_Process_Word_Queue_OCR_Image_Wchar(ueucqa.kmttfp* page)
        {
            ueucqa.wrrcfu(page);
        }

        /// <summary>
        /// item is a kmttfq** slot, giving the same kmttfq* type that Image_FilterResolution can
        /// store.
        /// </summary>
        public unsafe ueucpx Tesseract_Process_Word_Queue_OCR_Image_Wchar_Wchar(ueucqa.kmttfp* page, ueucqa.kmttfq** item)
        {
            return ueucqa.wrrcfv(page, item);
        }

        /// <summary>
        /// A byte* text selects the item here, routed to wrrcfw.
        /// </summary>
        public unsafe ueucpx Tesseract_Process_Word_Queue_OCR_Image_Wchar_Wchar_SplitCharacterPairsWithOverlappingBoundaries(ueucqa.kmttfp* page, byte* text, ueucqa.kmttfq** item)
        {
            return ueucqa.wrrcfw(page, text, item);
        }

        /// <summary>
        /// An IntPtr index selects the item here, routed to wrrcfx.
        /// </summary>
        public unsafe ueucpx Tesseract_Process_Word_Queue_OCR_Image_Wchar_Wchar_SplitCharacterPairsWithOverlappingBoundaries___(ueucqa.kmttfp* page, IntPtr index, ueucqa.kmttfq** item)
        {
            return ueucqa.wrrcfx(page, index, item);
        }

        /// <summary>
        /// entry is a kmttfr** slot. Its kmttfr* type is taken by Tesseract_Image_Denoise_Wchar and
        /// Tesseract_Image_SharpenGaussianKernelMask.
        /// </summary>
        public unsafe ueucpx Tesseract_Process_Word_Queue_OCR_Image_Wchar_Wchar_SplitCharacterPairsWithOverlappingBoundaries__(ueucqa.kmttfp* page, ueucqa.kmttfr** entry)
        {
            return ueucqa.wrrcfy(page, entry);
        }

        /// <summary>
        /// A byte* text selects the kmttfr entry.
        /// </summary>
        public unsafe ueucpx Tesseract_Process_Word_Queue_OCR_Image_Wchar_Wchar_SplitCharacterPairsWithOverlappingBoundaries___Setter(ueucqa.kmttfp* page, byte* text, ueucqa.kmttfr** entry)
        {
            return ueucqa.wrrcfz(page, text, entry);
        }

        /// <summary>
        /// An IntPtr index selects the kmttfr entry.
        /// </summary>
        public unsafe ueucpx Tesseract_Process_Word_Queue_OCR_Image_Wchar_Wchar_SplitCharacterPairsWithOverlappingBoundaries__Setter(ueucqa.kmttfp* page, IntPtr index, ueucqa.kmttfr** entry)
        {
            return ueucqa.wrrcga(page, index, entry);
        }

        /// <summary>
        /// Page and a kmttfq** slot, routed to wrrcgb.
        /// </summary>
        public unsafe ueucpx Tesseract_Process_Word_Queue_OCR_Image_Wchar_Wchar_Threshold(ueucqa.kmttfp* page, ueucqa.kmttfq** item)
        {
            return ueucqa.wrrcgb(page, item);
        }

        /// <summary>
        /// Text selector with a kmttfq** slot, routed to wrrcgc.
        /// </summary>
        public unsafe ueucpx Tesseract_Process_Word_Queue_OCR_Image_Wchar_Wchar_Threshold_(ueucqa.kmttfp* page, byte* text, ueucqa.kmttfq** item)
        {
            return ueucqa.wrrcgc(page, text, item);
        }

        /// <summary>
        /// Index selector with a kmttfq** slot, routed to wrrcgd.
        /// </summary>
        public unsafe ueucpx Tesseract_Process_Word_Queue_OCR_Image_Wchar_Wchar_Threshold__(ueucqa.kmttfp* page, IntPtr index, ueucqa.kmttfq** item)
        {
            return ueucqa.wrrcgd(page, index, item);
        }

        /// <summary>
        /// Page and a kmttfr** slot, routed to wrrcge.
        /// </summary>
        public unsafe ueucpx Tesseract_Process_Word_Queue_OCR_Image_Wchar_Wchar_Threshold___(ueucqa.kmttfp* page, ueucqa.kmttfr** entry)
        {
            return ueucqa.wrrcge(page, entry);
        }

        /// <summary>
        /// Text selector with a kmttfr** slot, routed to wrrcgf.
        /// </summary>
        public unsafe ueucpx Tesseract_Process_Word_Queue_OCR_Image_Wchar_Wchar_Threshold___Prune(ueucqa.kmttfp* page, byte* text, ueucqa.kmttfr** entry)
        {
            return ueucqa.wrrcgf(page, text, entry);
        }

        /// <summary>
        /// Index selector with a kmttfr** slot, routed to wrrcgg.
        /// </summary>
        public unsafe ueucpx Tesseract_Process_Word_Queue_OCR_Image_Wchar_Wchar_Threshold___Prune_(ueucqa.kmttfp* page, IntPtr index, ueucqa.kmttfr** entry)
        {
            return ueucqa.wrrcgg(page, index, entry);
        }

        /// <summary>
        /// count is an IntPtr* slot, so the caller passes the address of an IntPtr and reads it
        /// after the call.
        /// </summary>
        public unsafe ueucpx Tesseract_Process_Word_Queue_OCR_Image_Wchar_Wchar_Threshold___Prune__(ueucqa.kmttfp* page, IntPtr* count)
        {
            return ueucqa.wrrcgh(page, count);
        }

        /// <summary>
        /// Same signature as the previous wrapper, but routed to wrrcgi.
        /// </summary>
        public unsafe ueucpx Tesseract_Process_Word_Queue_OCR_Image_Wchar_Wchar_Threshold___Prune___(ueucqa.kmttfp* page, IntPtr* count)
        {
            return ueucqa.wrrcgi(page, count);
        }

        /// <summary>
        /// Returns the bool from wrrcgj directly rather than a ueucpx.
        /// </summary>
        public unsafe bool Tesseract_Image_ColorToBlackWhite(ueucqa.kmttfp* page)
        {
            return ueucqa.wrrcgj(page);
        }

        /// <summary>
        /// names and values are separate pointers, and count is passed as given. Nothing here
        /// checks that count matches what either pointer refers to.
        /// </summary>
        public unsafe ueucpx Tesseract_Image_ColorToBlackWhite_Otsu(ueucqa.kmttfp* page, byte** names, ueucqa.kmttfs* values, IntPtr count)
        {
            return ueucqa.wrrcgk(page, names, values, count);
        }

        /// <summary>
        /// value is a kmttfs passed by value, beside a byte* text.
        /// </summary>
        public unsafe ueucpx Tesseract_Image_ColorToBlackWhite_Sauvola(ueucqa.kmttfp* page, byte* text, ueucqa.kmttfs value)
        {
            return ueucqa.wrrcgl(page, text, value);
        }

        /// <summary>
        /// Same as the Sauvola wrapper, but without the text argument.
        /// </summary>
        public unsafe ueucpx Tesseract_Image_ColorToBlackWhite_Mean(ueucqa.kmttfp* page, ueucqa.kmttfs value)
        {
            return ueucqa.wrrcgm(page, value);
        }

        /// <summary>
        /// indexes is an IntPtr* and values a kmttfs*, with count passed unchanged. As with the
        /// Otsu wrapper, their lengths are not compared here.
        /// </summary>
        public unsafe ueucpx Tesseract_Image_Invert(ueucqa.kmttfp* page, IntPtr* indexes, ueucqa.kmttfs* values, IntPtr count)
        {
            return ueucqa.wrrcgn(page, indexes, values, count);
        }

        /// <summary>
        /// entries is a kmttfr**, passed as an input alongside values and count.
        /// </summary>
        public unsafe ueucpx Tesseract_Image_GenericFilter(ueucqa.kmttfp* page, ueucqa.kmttfr** entries, ueucqa.kmttfs* values, IntPtr count)
        {
            return ueucqa.wrrcgo(page, entries, values, count);
        }

        /// <summary>
        /// text is a byte** passed unchanged to wrrcgp.
        /// </summary>
        public unsafe ueucpx Tesseract_Image_GenericFilter_Wchar(ueucqa.kmttfp* page, byte** text)
        {
            return ueucqa.wrrcgp(page, text);
        }

        /// <summary>
        /// value is a kmttgb*, the same pointer type that Tesseract_Buffer_Create writes through.
        /// </summary>
        public unsafe ueucpx Tesseract_Image_Denoise(ueucqa.kmttfq* item, ueucqa.kmttgb* value)
        {
            return ueucqa.wrrcgq(item, value);
        }

        /// <summary>
        /// Takes a kmttfr* entry instead of a kmttfq* item, with the same kmttgb* second argument.
        /// </summary>
        public unsafe ueucpx Tesseract_Image_Denoise_Wchar(ueucqa.kmttfr* entry, ueucqa.kmttgb* value)
        {
            return ueucqa.wrrcgr(entry, value);
        }

        /// <summary>
        /// text is a byte** passed unchanged.
        /// </summary>
        public unsafe ueucpx Tesseract_Image_Dilate(ueucqa.kmttfq* item, byte** text)
        {
            return ueucqa.wrrcgs(item, text);
        }

        /// <summary>
        /// value is a kmttfs* passed unchanged.
        /// </summary>
        public unsafe ueucpx Tesseract_Image_Dilate_Wchar(ueucqa.kmttfq* item, ueucqa.kmttfs* value)
        {
            return ueucqa.wrrcgt(item, value);
        }

        /// <summary>
        /// flag is a ueucpv* slot, so the caller supplies the address of a ueucpv variable.
        /// </summary>
        public unsafe ueucpx Tesseract_Image_SharpenGaussianKernel(ueucqa.kmttfq* item, ueucpv* flag)
        {
            return ueucqa.wrrcgu(item, flag);
        }

        /// <summary>
        /// Returns nothing, and takes a kmttfr* entry.
        /// </summary>
        public unsafe void Tesseract_Image_SharpenGaussianKernelMask(ueucqa.kmttfr* entry)
        {
            ueucqa.wrrcgv(entry);
        }

        /// <summary>
        /// Returns nothing, and takes a kmttfq* item.
        /// </summary>
        public unsafe void Tesseract_ObjectbcInit(ueucqa.kmttfq* item)
        {
            ueucqa.wrrcgw(item);
        }

        /// <summary>
        /// value is a 64-bit long. text is a kmttfj* and result a kmttfs*, both passed unchanged.
        /// </summary>
        public unsafe ueucpx Tesseract_ObjectbcInit_Wchar_(long value, ueucqa.kmttfj* text, ueucqa.kmttfs* result)
        {
            return ueucqa.wrrcgx(value, text, result);
        }

        /// <summary>
        /// Takes the kmttfj by value as its first argument, where the previous wrapper takes a
        /// long.
        /// </summary>
        public unsafe ueucpx Tesseract_ObjectbcDeInit(ueucqa.kmttfj value, ueucqa.kmttfj* text, ueucqa.kmttfs* result)
        {
            return ueucqa.wrrcgy(value, text, result);
        }

        /// <summary>
        /// values is a long* and is passed unchanged together with value.
        /// </summary>
        public unsafe ueucpx Tesseract_ObjectbcDeleteTemp(long value, long* values, ueucqa.kmttfs* result)
        {
            return ueucqa.wrrcgz(value, values, result);
        }

        /// <summary>
        /// Returns nothing, and takes a kmttfs*.
        /// </summary>
        public unsafe void Tesseract_ObjectbcInputValidate(ueucqa.kmttfs* value)
        {
            ueucqa.wrrcha(value);
        }

        /// <summary>
        /// Takes a kmttfs by value and a kmttgb* result pointer.
        /// </summary>
        public unsafe ueucpx Tesseract_ObjectbcClearOcrResults(ueucqa.kmttfs value, ueucqa.kmttgb* result)
        {
            return ueucqa.wrrchb(value, result);
        }

        /// <summary>
        /// Mirrors the previous wrapper: a kmttgb by value and a kmttfs* result.
        /// </summary>
        public unsafe ueucpx Tesseract_Process_StringQueue_Bool(ueucqa.kmttgb value, ueucqa.kmttfs* result)
        {
            return ueucqa.wrrchc(value, result);
        }

        /// <summary>
        /// Takes a kmttfs by value and returns the bool from wrrchd.
        /// </summary>
        public bool Tesseract_Result_Free(ueucqa.kmttfs value)
        {
            return ueucqa.wrrchd(value);
        }

        /// <summary>
        /// The only wrapper whose result is a managed string. It comes straight from wrrche, built
        /// from a kmttfs passed by value.
        /// </summary>
        public string Tesseract_Process_Image_Queue_Wstring(ueucqa.kmttfs value)
        {
            return ueucqa.wrrche(value);
        }

        /// <summary>
        /// iterator is a kmttft** slot. kmttft* is the type taken by the following wrappers and by
        /// Tesseract_Language_GetPage.
        /// </summary>
        public unsafe ueucpx Tesseract_Process_Image_Queue_Wstring_lang(ueucqa.kmttfp* page, ueucqa.kmttft** iterator)
        {
            return ueucqa.wrrchf(page, iterator);
        }

        /// <summary>
        /// Returns nothing, and takes a kmttft*.
        /// </summary>
        public unsafe void Tesseract_Process_Image_Queue_Wstring_lang_uls(ueucqa.kmttft* iterator)
        {
            ueucqa.wrrchg(iterator);
        }

        /// <summary>
        /// result is a kmttfu** slot whose stored pointer has the type taken by the
        /// Tesseract_Words_ wrappers.
        /// </summary>
        public unsafe ueucpx Tesseract_Process_Image_Queue_Wstring_lang_uls_Bool(ueucqa.kmttft* iterator, ueucqa.kmttfu** result)
        {
            return ueucqa.wrrchh(iterator, result);
        }

        /// <summary>
        /// A byte* text selects the result here, routed to wrrchi.
        /// </summary>
        public unsafe ueucpx Tesseract_Classification_OCR_Image_Queue(ueucqa.kmttft* iterator, byte* text, ueucqa.kmttfu** result)
        {
            return ueucqa.wrrchi(iterator, text, result);
        }

        /// <summary>
        /// An IntPtr index selects the result here, routed to wrrchj.
        /// </summary>
        public unsafe ueucpx Tesseract_Classification_OCR_Image_Queue_Margin(ueucqa.kmttft* iterator, IntPtr index, ueucqa.kmttfu** result)
        {
            return ueucqa.wrrchj(iterator, index, result);
        }

        /// <summary>
        /// Returns nothing, and takes the kmttfu* type stored by the wrappers above.
        /// </summary>
        public unsafe void Tesseract_Classification_Free_Ocr_Results(ueucqa.kmttfu* iterator)
        {
            ueucqa.wrrchk(iterator);
        }

        /// <summary>
        /// element is a kmttfv** slot. kmttfv* is the type taken by the Tesseract_Word_At_ and most
        /// Tesseract_Configurations_ wrappers.
        /// </summary>
        public unsafe ueucpx Tesseract_Words_GetCount(ueucqa.kmttfu* iterator, ueucqa.kmttfv** element)
        {
            return ueucqa.wrrchl(iterator, element);
        }

        /// <summary>
        /// Returns nothing, and takes a kmttfv*.
        /// </summary>
        public unsafe void Tesseract_Words_DeleteIndex(ueucqa.kmttfv* element)
        {
            ueucqa.wrrchm(element);
        }

        /// <summary>
        /// element is a kmttfz** slot. kmttfz* is taken by the Tesseract_Words_ wrappers from
        /// GetText to MoveToNext.
        /// </summary>
        public unsafe ueucpx Tesseract_Words_GetWord(ueucqa.kmttfu* iterator, ueucqa.kmttfz** element)
        {
            return ueucqa.wrrchn(iterator, element);
        }

        /// <summary>
        /// Returns nothing, and takes a kmttfz*.
        /// </summary>
        public unsafe void Tesseract_Words_DeleteWord(ueucqa.kmttfz* element)
        {
            ueucqa.wrrcho(element);
        }

        /// <summary>
        /// kind is a ueucpz passed by value.
        /// </summary>
        public unsafe ueucpx Tesseract_Words_GetText(ueucqa.kmttfz* element, ueucpz kind)
        {
            return ueucqa.wrrchp(element, kind);
        }

        /// <summary>
        /// value is a float passed by value, not a pointer, so nothing can be written back to the
        /// caller through it.
        /// </summary>
        public unsafe ueucpx Tesseract_Words_GetConfidence(ueucqa.kmttfz* element, float value)
        {
            return ueucqa.wrrchq(element, value);
        }

        /// <summary>
        /// Same shape as GetConfidence, but routed to wrrchr.
        /// </summary>
        public unsafe ueucpx Tesseract_Words_GetConfidenceForCharacterISOLanguages(ueucqa.kmttfz* element, float value)
        {
            return ueucqa.wrrchr(element, value);
        }

        /// <summary>
        /// Two int buffers are each followed by their own length. For instance, first holding 4
        /// ints goes with firstLength 4; nothing here checks that pairing.
        /// </summary>
        public unsafe ueucpx Tesseract_Words_GetParameter(ueucqa.kmttfz* element, int* first, int firstLength, int* second, int secondLength)
        {
            return ueucqa.wrrchs(element, first, firstLength, second, secondLength);
        }

        /// <summary>
        /// buffer is a kmttfo*, the type produced by Tesseract_Image_ValidateRestrictionx_String.
        /// </summary>
        public unsafe ueucpx Tesseract_Words_GetPage(ueucqa.kmttfz* element, ueucqa.kmttfo* buffer)
        {
            return ueucqa.wrrcht(element, buffer);
        }

        /// <summary>
        /// Takes only the kmttfz* element.
        /// </summary>
        public unsafe ueucpx Tesseract_Words_MoveToNext(ueucqa.kmttfz* element)
        {
            return ueucqa.wrrchu(element);
        }

        /// <summary>
        /// flag is a ueucpv passed by value, unlike the ueucpv* slots elsewhere.
        /// </summary>
        public unsafe ueucpx Tesseract_Word_At_GetWord(ueucqa.kmttfv* element, ueucpv flag)
        {
            return ueucqa.wrrchv(element, flag);
        }

        /// <summary>
        /// kind is a ueucpy passed by value.
        /// </summary>
        public unsafe ueucpx Tesseract_Word_At_DeleteWord(ueucqa.kmttfv* element, ueucpy kind)
        {
            return ueucqa.wrrchw(element, kind);
        }

        /// <summary>
        /// Opens a run on a kmttfv* element with a ueucpy kind, where each following wrapper adds
        /// one more IntPtr. This one carries one.
        /// </summary>
        public unsafe ueucpx Tesseract_Word_At_GetText(ueucqa.kmttfv* element, ueucpy kind, IntPtr value1)
        {
            return ueucqa.wrrchx(element, kind, value1);
        }

        /// <summary>
        /// Two trailing values, routed to wrrchy.
        /// </summary>
        public unsafe ueucpx Tesseract_Language_Versions(ueucqa.kmttfv* element, ueucpy kind, IntPtr value1, IntPtr value2)
        {
            return ueucqa.wrrchy(element, kind, value1, value2);
        }

        /// <summary>
        /// Three trailing values, routed to wrrchz.
        /// </summary>
        public unsafe ueucpx Tesseract_Configuration_DatafileExist(ueucqa.kmttfv* element, ueucpy kind, IntPtr value1, IntPtr value2, IntPtr value3)
        {
            return ueucqa.wrrchz(element, kind, value1, value2, value3);
        }

        /// <summary>
        /// Four trailing values, routed to wrrcia.
        /// </summary>
        public unsafe ueucpx Tesseract_Configurations_SetSystemConfig(ueucqa.kmttfv* element, ueucpy kind, IntPtr value1, IntPtr value2, IntPtr value3, IntPtr value4)
        {
            return ueucqa.wrrcia(element, kind, value1, value2, value3, value4);
        }

        /// <summary>
        /// Five trailing values, routed to wrrcib.
        /// </summary>
        public unsafe ueucpx Tesseract_Configurations_AppendUserTempFolder(ueucqa.kmttfv* element, ueucpy kind, IntPtr value1, IntPtr value2, IntPtr value3, IntPtr value4, IntPtr value5)
        {
            return ueucqa.wrrcib(element, kind, value1, value2, value3, value4, value5);
        }

        /// <summary>
        /// Six trailing values, routed to wrrcic.
        /// </summary>
        public unsafe ueucpx Tesseract_Configurations_SetUserClassificationCollectionFolder(ueucqa.kmttfv* element, ueucpy kind, IntPtr value1, IntPtr value2, IntPtr value3, IntPtr value4, IntPtr value5, IntPtr value6)
        {
            return ueucqa.wrrcic(element, kind, value1, value2, value3, value4, value5, value6);
        }

        /// <summary>
        /// Seven trailing values, routed to wrrcid.
        /// </summary>
        public unsafe ueucpx Tesseract_Configurations_SetDataPath(ueucqa.kmttfv* element, ueucpy kind, IntPtr value1, IntPtr value2, IntPtr value3, IntPtr value4, IntPtr value5, IntPtr value6, IntPtr value7)
        {
            return ueucqa.wrrcid(element, kind, value1, value2, value3, value4, value5, value6, value7);
        }

        /// <summary>
        /// Eight trailing values, routed to wrrcie.
        /// </summary>
        public unsafe ueucpx Tesseract_Configurations_ConstructUserTempFolderPath(ueucqa.kmttfv* element, ueucpy kind, IntPtr value1, IntPtr value2, IntPtr value3, IntPtr value4, IntPtr value5, IntPtr value6, IntPtr value7, IntPtr value8)
        {
            return ueucqa.wrrcie(element, kind, value1, value2, value3, value4, value5, value6, value7, value8);
        }

        /// <summary>
        /// Nine trailing values, routed to wrrcif.
        /// </summary>
        public unsafe ueucpx Tesseract_Configurations_GetUserTempDataFilePath(ueucqa.kmttfv* element, ueucpy kind, IntPtr value1, IntPtr value2, IntPtr value3, IntPtr value4, IntPtr value5, IntPtr value6, IntPtr value7, IntPtr value8, IntPtr value9)
        {
            return ueucqa.wrrcif(element, kind, value1, value2, value3, value4, value5, value6, value7, value8, value9);
        }

        /// <summary>
        /// Ten trailing values, routed to wrrcig.
        /// </summary>
        public unsafe ueucpx Tesseract_Configurations_InitLSTMTrainingExist(ueucqa.kmttfv* element, ueucpy kind, IntPtr value1, IntPtr value2, IntPtr value3, IntPtr value4, IntPtr value5, IntPtr value6, IntPtr value7, IntPtr value8, IntPtr value9, IntPtr value10)
        {
            return ueucqa.wrrcig(element, kind, value1, value2, value3, value4, value5, value6, value7, value8, value9, value10);
        }

        /// <summary>
        /// Eleven trailing values, routed to wrrcih, the longest member of the run.
        /// </summary>
        public unsafe ueucpx Tesseract_Configurations_LoadLSTMTrainingDataBuffer(ueucqa.kmttfv* element, ueucpy kind, IntPtr value1, IntPtr value2, IntPtr value3, IntPtr value4, IntPtr value5, IntPtr value6, IntPtr value7, IntPtr value8, IntPtr value9, IntPtr value10, IntPtr value11)
        {
            return ueucqa.wrrcih(element, kind, value1, value2, value3, value4, value5, value6, value7, value8, value9, value10, value11);
        }

        /// <summary>
        /// Takes no kind argument: just the element and two IntPtr values.
        /// </summary>
        public unsafe ueucpx Tesseract_Configurations_GetLicenseValidation(ueucqa.kmttfv* element, IntPtr value1, IntPtr value2)
        {
            return ueucqa.wrrcii(element, value1, value2);
        }

        /// <summary>
        /// text is a byte* input passed with the kmttfv* element.
        /// </summary>
        public unsafe ueucpx Tesseract_Configurations_GetBuildMachineCode(ueucqa.kmttfv* element, byte* text)
        {
            return ueucqa.wrrcij(element, text);
        }

        /// <summary>
        /// Takes a kmttfz* element, not a kmttfv*, plus a ueucpv by value.
        /// </summary>
        public unsafe ueucpx Tesseract_Configurations_AddLicenseKey(ueucqa.kmttfz* element, ueucpv flag)
        {
            return ueucqa.wrrcik(element, flag);
        }

        /// <summary>
        /// Takes a kmttfz* element with a ueucpy kind.
        /// </summary>
        public unsafe ueucpx Tesseract_Configurations_GetUserConfigs(ueucqa.kmttfz* element, ueucpy kind)
        {
            return ueucqa.wrrcil(element, kind);
        }

        /// <summary>
        /// target is a kmttgc*, the handle type that Tesseract_Base_Create can store.
        /// </summary>
        public unsafe ueucpx Tesseract_Configurations_SetUserConfigs(ueucqa.kmttfv* element, ueucqa.kmttgc* target)
        {
            return ueucqa.wrrcim(element, target);
        }

        /// <summary>
        /// buffer is a kmttfo* passed with the kmttfv* element.
        /// </summary>
        public unsafe ueucpx Tesseract_Configurations_SetUserHashModel(ueucqa.kmttfv* element, ueucqa.kmttfo* buffer)
        {
            return ueucqa.wrrcin(element, buffer);
        }

        /// <summary>
        /// result is a kmttfw** slot. The stored kmttfw* is taken by
        /// Tesseract_Configurations_SetLicense and GetGarbageCollectionForCleanup.
        /// </summary>
        public unsafe ueucpx Tesseract_Configurations_GetMachinBuildConfigs(ueucqa.kmttft* iterator, ueucqa.kmttfw** result)
        {
            return ueucqa.wrrcio(iterator, result);
        }

        /// <summary>
        /// An IntPtr index selects the result here, routed to wrrcip.
        /// </summary>
        public unsafe ueucpx Tesseract_Configurations_GetCPUMessage(ueucqa.kmttft* iterator, IntPtr index, ueucqa.kmttfw** result)
        {
            return ueucqa.wrrcip(iterator, index, result);
        }

        /// <summary>
        /// A byte* text selects the result here, routed to wrrciq.
        /// </summary>
        public unsafe ueucpx Tesseract_Configurations_SetSSE42Util(ueucqa.kmttft* iterator, byte* text, ueucqa.kmttfw** result)
        {
            return ueucqa.wrrciq(iterator, text, result);
        }

        /// <summary>
        /// Returns nothing, and takes a kmttfw*.
        /// </summary>
        public unsafe void Tesseract_Configurations_SetLicense(ueucqa.kmttfw* iterator)
        {
            ueucqa.wrrcir(iterator);
        }

        /// <summary>
        /// result is a kmttfx** slot whose stored pointer has the type taken by the next two
        /// wrappers.
        /// </summary>
        public unsafe ueucpx Tesseract_Configurations_GetGarbageCollectionForCleanup(ueucqa.kmttfw* iterator, ueucqa.kmttfx** result)
        {
            return ueucqa.wrrcis(iterator, result);
        }

        /// <summary>
        /// Returns nothing, and takes a kmttfx*.
        /// </summary>
        public unsafe void Tesseract_Clear_Result(ueucqa.kmttfx* element)
        {
            ueucqa.wrrcit(element);
        }

        /// <summary>
        /// kmttfx* element plus a ueucpv by value.
        /// </summary>
        public unsafe ueucpx Tesseract_ObjectbcProcessImageQueue(ueucqa.kmttfx* element, ueucpv flag)
        {
            return ueucqa.wrrciu(element, flag);
        }

        /// <summary>
        /// result is a kmttfy** slot whose stored pointer has the type taken by the next two
        /// wrappers.
        /// </summary>
        public unsafe ueucpx Tesseract_ObjectbcProcessImageQueue_lang(ueucqa.kmttfu* iterator, ueucqa.kmttfy** result)
        {
            return ueucqa.wrrciv(iterator, result);
        }

        /// <summary>
        /// Returns nothing, and takes a kmttfy*.
        /// </summary>
        public unsafe void Tesseract_ObjectbcProcessImageQueue_lang_uls(ueucqa.kmttfy* element)
        {
            ueucqa.wrrciw(element);
        }

        /// <summary>
        /// kmttfy* element plus a kmttfo* buffer.
        /// </summary>
        public unsafe ueucpx Tesseract_ObjectbcProcessImageQueue_lang_uls_Bool(ueucqa.kmttfy* element, ueucqa.kmttfo* buffer)
        {
            return ueucqa.wrrcix(element, buffer);
        }

        /// <summary>
        /// page is a kmttfp** slot, which gives a second source, besides
        /// Tesseract_Classification_Cancel, for the kmttfp* page type.
        /// </summary>
        public unsafe ueucpx Tesseract_Language_GetPage(ueucqa.kmttft* iterator, ueucqa.kmttfp** page)
        {
            return ueucqa.wrrciy(iterator, page);
        }

        /// <summary>
        /// Takes a kmttfj by value and returns the bool from wrrciz.
        /// </summary>
        public bool Tesseract_Configuration_IsValid(ueucqa.kmttfj value)
        {
            return ueucqa.wrrciz(value);
        }

        /// <summary>
        /// First of eleven overloads sharing this name, with 0 to 10 trailing IntPtr values. The
        /// compiler picks one by argument count: for example, three trailing values bind to the
        /// overload routed to wrrcjd.
        /// </summary>
        public unsafe ueucpx Tesseract_Classification_Queue(ueucqa.kmttga* source, ueucpv flag, ueucqa.kmttgb value, IntPtr length, ueucqa.kmttgc** result)
        {
            return ueucqa.wrrcja(source, flag, value, length, result);
        }

        /// <summary>
        /// One trailing value, routed to wrrcjb.
        /// </summary>
        public unsafe ueucpx Tesseract_Classification_Queue(ueucqa.kmttga* source, ueucpv flag, ueucqa.kmttgb value, IntPtr length, ueucqa.kmttgc** result, IntPtr value1)
        {
            return ueucqa.wrrcjb(source, flag, value, length, result, value1);
        }

        /// <summary>
        /// Two trailing values, routed to wrrcjc.
        /// </summary>
        public unsafe ueucpx Tesseract_Classification_Queue(ueucqa.kmttga* source, ueucpv flag, ueucqa.kmttgb value, IntPtr length, ueucqa.kmttgc** result, IntPtr value1, IntPtr value2)
        {
            return ueucqa.wrrcjc(source, flag, value, length, result, value1, value2);
        }

        /// <summary>
        /// Three trailing values, routed to wrrcjd.
        /// </summary>
        public unsafe ueucpx Tesseract_Classification_Queue(ueucqa.kmttga* source, ueucpv flag, ueucqa.kmttgb value, IntPtr length, ueucqa.kmttgc** result, IntPtr value1, IntPtr value2, IntPtr value3)
        {
            return ueucqa.wrrcjd(source, flag, value, length, result, value1, value2, value3);
        }

        /// <summary>
        /// Four trailing values, routed to wrrcje.
        /// </summary>
        public unsafe ueucpx Tesseract_Classification_Queue(ueucqa.kmttga* source, ueucpv flag, ueucqa.kmttgb value, IntPtr length, ueucqa.kmttgc** result, IntPtr value1, IntPtr value2, IntPtr value3, IntPtr value4)
        {
            return ueucqa.wrrcje(source, flag, value, length, result, value1, value2, value3, value4);
        }

        /// <summary>
        /// Five trailing values, routed to wrrcjf.
        /// </summary>
        public unsafe ueucpx Tesseract_Classification_Queue(ueucqa.kmttga* source, ueucpv flag, ueucqa.kmttgb value, IntPtr length, ueucqa.kmttgc** result, IntPtr value1, IntPtr value2, IntPtr value3, IntPtr value4, IntPtr value5)
        {
            return ueucqa.wrrcjf(source, flag, value, length, result, value1, value2, value3, value4, value5);
        }

        /// <summary>
        /// Six trailing values, routed to wrrcjg.
        /// </summary>
        public unsafe ueucpx Tesseract_Classification_Queue(ueucqa.kmttga* source, ueucpv flag, ueucqa.kmttgb value, IntPtr length, ueucqa.kmttgc** result, IntPtr value1, IntPtr value2, IntPtr value3, IntPtr value4, IntPtr value5, IntPtr value6)
        {
            return ueucqa.wrrcjg(source, flag, value, length, result, value1, value2, value3, value4, value5, value6);
        }

        /// <summary>
        /// Seven trailing values, routed to wrrcjh.
        /// </summary>
        public unsafe ueucpx Tesseract_Classification_Queue(ueucqa.kmttga* source, ueucpv flag, ueucqa.kmttgb value, IntPtr length, ueucqa.kmttgc** result, IntPtr value1, IntPtr value2, IntPtr value3, IntPtr value4, IntPtr value5, IntPtr value6, IntPtr value7)
        {
            return ueucqa.wrrcjh(source, flag, value, length, result, value1, value2, value3, value4, value5, value6, value7);
        }

        /// <summary>
        /// Eight trailing values, routed to wrrcji.
        /// </summary>
        public unsafe ueucpx Tesseract_Classification_Queue(ueucqa.kmttga* source, ueucpv flag, ueucqa.kmttgb value, IntPtr length, ueucqa.kmttgc** result, IntPtr value1, IntPtr value2, IntPtr value3, IntPtr value4, IntPtr value5, IntPtr value6, IntPtr value7, IntPtr value8)
        {
            return ueucqa.wrrcji(source, flag, value, length, result, value1, value2, value3, value4, value5, value6, value7, value8);
        }

        /// <summary>
        /// Nine trailing values, routed to wrrcjj.
        /// </summary>
        public unsafe ueucpx Tesseract_Classification_Queue(ueucqa.kmttga* source, ueucpv flag, ueucqa.kmttgb value, IntPtr length, ueucqa.kmttgc** result, IntPtr value1, IntPtr value2, IntPtr value3, IntPtr value4, IntPtr value5, IntPtr value6, IntPtr value7, IntPtr value8, IntPtr value9)
        {
            return ueucqa.wrrcjj(source, flag, value, length, result, value1, value2, value3, value4, value5, value6, value7, value8, value9);
        }

        /// <summary>
        /// Ten trailing values, routed to wrrcjk, the largest overload.
        /// </summary>
        public unsafe ueucpx Tesseract_Classification_Queue(ueucqa.kmttga* source, ueucpv flag, ueucqa.kmttgb value, IntPtr length, ueucqa.kmttgc** result, IntPtr value1, IntPtr value2, IntPtr value3, IntPtr value4, IntPtr value5, IntPtr value6, IntPtr value7, IntPtr value8, IntPtr value9, IntPtr value10)
        {
            return ueucqa.wrrcjk(source, flag, value, length, result, value1, value2, value3, value4, value5, value6, value7, value8, value9, value10);
        }

        /// <summary>
        /// size is a 64-bit long beside a long* values pointer. result is a kmttgb*, the same type
        /// that Tesseract_Buffer_Free takes, so the same variable's address can go to both.
        /// </summary>
        public unsafe ueucpx Tesseract_Buffer_Create(long size, long* values, ueucqa.kmttgb* result)
        {
            return ueucqa.wrrcjl(size, values, result);
        }

        /// <summary>
        /// Returns nothing, and takes a kmttgb*.
        /// </summary>
        public unsafe void Tesseract_Buffer_Free(ueucqa.kmttgb* value)
        {
            ueucqa.wrrcjm(value);
        }

        /// <summary>
        /// data is an untyped void*, so any pointer converts to it implicitly. Omitting data
        /// selects the overload below, which is routed to wrrcjo instead of wrrcjn.
        /// </summary>
        public unsafe ueucpx Tesseract_Base_Create(ueucpv flag, ueucqa.kmttgb value, void* data, ueucqa.kmttgc** result)
        {
            return ueucqa.wrrcjn(flag, value, data, result);
        }

        /// <summary>
        /// Takes the same arguments without data. result is a kmttgc** slot whose stored handle is
        /// the kmttgc* type used across the Control_ and Classification_ wrappers.
        /// </summary>
        public unsafe ueucpx Tesseract_Base_Create(ueucpv flag, ueucqa.kmttgb value, ueucqa.kmttgc** result)
        {
            return ueucqa.wrrcjo(flag, value, result);
        }

        /// <summary>
        /// value is a kmttgb passed by value, while the next wrapper takes a kmttgb* instead.
        /// </summary>
        public unsafe ueucpx Tesseract_Classification_Ocr_Image_Wchar(ueucqa.kmttgc* handle, ueucqa.kmttgb value)
        {
            return ueucqa.wrrcjp(handle, value);
        }

        /// <summary>
        /// value here is a kmttgb*, so the callee receives an address rather than a copy.
        /// </summary>
        public unsafe ueucpx Tesseract_Classification_Ocr_Image_Wchar_lang_Bool(ueucqa.kmttgc* handle, ueucqa.kmttgb* value)
        {
            return ueucqa.wrrcjq(handle, value);
        }

        /// <summary>
        /// flag is a ueucpv* slot for the caller's ueucpv variable.
        /// </summary>
        public unsafe ueucpx Tesseract_Free_Ocr_Result_Conversion_Result(ueucqa.kmttgc* handle, ueucpv* flag)
        {
            return ueucqa.wrrcjr(handle, flag);
        }

        /// <summary>
        /// value is an IntPtr* slot, so the caller passes the address of an IntPtr.
        /// </summary>
        public unsafe ueucpx Tesseract_ObjectbcClassification_OCR_Image_Queue(ueucqa.kmttgc* handle, IntPtr* value)
        {
            return ueucqa.wrrcjs(handle, value);
        }

        /// <summary>
        /// Same shape as the previous wrapper, routed to wrrcjt.
        /// </summary>
        public unsafe ueucpx Tesseract_ObjectbcClassification_OCR_Image_Queue_Margin(ueucqa.kmttgc* handle, IntPtr* value)
        {
            return ueucqa.wrrcjt(handle, value);
        }

        /// <summary>
        /// address is a void** slot: the caller passes the address of a void* variable and reads it
        /// after the call.
        /// </summary>
        public unsafe ueucpx Tesseract_Base_native_getAddress(ueucqa.kmttgc* handle, void** address)
        {
            return ueucqa.wrrcju(handle, address);
        }

        /// <summary>
        /// Returns nothing, and takes the kmttgc* type that Tesseract_Base_Create can store.
        /// </summary>
        public unsafe void Tesseract_Base_native_finalize(ueucqa.kmttgc* ptr)
        {
            ueucqa.wrrcjv(ptr);
        }
    }
}
