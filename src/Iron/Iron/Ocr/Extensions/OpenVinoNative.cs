/*
 * Declares the private delegate types through which managed code calls functions of the OpenVINO C
 * inference API by native function pointer, each fixed to the cdecl convention the C library uses.
 * Every signature mirrors one C function: library objects travel as typed pointers to types nested
 * in OpenVinoNative, size_t values as IntPtr so their width follows the process, C strings as byte
 * pointers, and results come back through pointer parameters while the return value, in most cases
 * an OvStatus, reports success or failure. The C functions that take a variable argument list are
 * covered by families of fixed-arity delegates, one per argument count, because a delegate cannot
 * be variadic. The declarations fix only signatures; a delegate becomes callable once bound to a
 * loaded function's address, and any mismatch with the native function leads to undefined behavior
 * rather than a managed exception.
 */
using System;
namespace Iron.Ocr.Extensions
{
    internal partial class OpenVinoNative
    {
        /// <summary>
        /// Binds the variadic model-compile function with exactly three key/value property pairs
        /// after the fixed arguments. The native side reads as many trailing arguments as
        /// propertyArgsSize announces, so that count must match what this delegate actually pushes,
        /// or the callee reads past the supplied arguments. Keys and values are pointer-sized
        /// native addresses the caller must keep valid until the call returns. On success the new
        /// compiled-model handle is written through compiledModel.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus CoreCompileModel3PropertiesDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.Core* core, global::Iron.Ocr.Extensions.OpenVinoNative.Model* model, global::Iron.Ocr.Extensions.OpenVinoNative.DeviceName* deviceName, global::System.IntPtr propertyArgsSize, global::Iron.Ocr.Extensions.OpenVinoNative.CompiledModel** compiledModel, global::System.IntPtr key1, global::System.IntPtr value1, global::System.IntPtr key2, global::System.IntPtr value2, global::System.IntPtr key3, global::System.IntPtr value3);

        /// <summary>
        /// Same contract as the three-pair form with one more pair; picking the delegate by
        /// property count keeps the pushed argument list exactly as long as propertyArgsSize says,
        /// here eight trailing IntPtr arguments after compiledModel.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus CoreCompileModel4PropertiesDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.Core* core, global::Iron.Ocr.Extensions.OpenVinoNative.Model* model, global::Iron.Ocr.Extensions.OpenVinoNative.DeviceName* deviceName, global::System.IntPtr propertyArgsSize, global::Iron.Ocr.Extensions.OpenVinoNative.CompiledModel** compiledModel, global::System.IntPtr key1, global::System.IntPtr value1, global::System.IntPtr key2, global::System.IntPtr value2, global::System.IntPtr key3, global::System.IntPtr value3, global::System.IntPtr key4, global::System.IntPtr value4);

        /// <summary>
        /// Five pairs, ten trailing IntPtr arguments; within each pair the key comes first and the
        /// value directly after it, which is how the native side matches them up.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus CoreCompileModel5PropertiesDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.Core* core, global::Iron.Ocr.Extensions.OpenVinoNative.Model* model, global::Iron.Ocr.Extensions.OpenVinoNative.DeviceName* deviceName, global::System.IntPtr propertyArgsSize, global::Iron.Ocr.Extensions.OpenVinoNative.CompiledModel** compiledModel, global::System.IntPtr key1, global::System.IntPtr value1, global::System.IntPtr key2, global::System.IntPtr value2, global::System.IntPtr key3, global::System.IntPtr value3, global::System.IntPtr key4, global::System.IntPtr value4, global::System.IntPtr key5, global::System.IntPtr value5);

        /// <summary>
        /// Six pairs, twelve trailing arguments; the fixed leading parameters are identical across
        /// the family, so only the tail length changes between overloads.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus CoreCompileModel6PropertiesDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.Core* core, global::Iron.Ocr.Extensions.OpenVinoNative.Model* model, global::Iron.Ocr.Extensions.OpenVinoNative.DeviceName* deviceName, global::System.IntPtr propertyArgsSize, global::Iron.Ocr.Extensions.OpenVinoNative.CompiledModel** compiledModel, global::System.IntPtr key1, global::System.IntPtr value1, global::System.IntPtr key2, global::System.IntPtr value2, global::System.IntPtr key3, global::System.IntPtr value3, global::System.IntPtr key4, global::System.IntPtr value4, global::System.IntPtr key5, global::System.IntPtr value5, global::System.IntPtr key6, global::System.IntPtr value6);

        /// <summary>
        /// Seven pairs, fourteen trailing IntPtr arguments, following the same key-then-value
        /// layout.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus CoreCompileModel7PropertiesDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.Core* core, global::Iron.Ocr.Extensions.OpenVinoNative.Model* model, global::Iron.Ocr.Extensions.OpenVinoNative.DeviceName* deviceName, global::System.IntPtr propertyArgsSize, global::Iron.Ocr.Extensions.OpenVinoNative.CompiledModel** compiledModel, global::System.IntPtr key1, global::System.IntPtr value1, global::System.IntPtr key2, global::System.IntPtr value2, global::System.IntPtr key3, global::System.IntPtr value3, global::System.IntPtr key4, global::System.IntPtr value4, global::System.IntPtr key5, global::System.IntPtr value5, global::System.IntPtr key6, global::System.IntPtr value6, global::System.IntPtr key7, global::System.IntPtr value7);

        /// <summary>
        /// Eight pairs, sixteen trailing arguments after compiledModel.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus CoreCompileModel8PropertiesDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.Core* core, global::Iron.Ocr.Extensions.OpenVinoNative.Model* model, global::Iron.Ocr.Extensions.OpenVinoNative.DeviceName* deviceName, global::System.IntPtr propertyArgsSize, global::Iron.Ocr.Extensions.OpenVinoNative.CompiledModel** compiledModel, global::System.IntPtr key1, global::System.IntPtr value1, global::System.IntPtr key2, global::System.IntPtr value2, global::System.IntPtr key3, global::System.IntPtr value3, global::System.IntPtr key4, global::System.IntPtr value4, global::System.IntPtr key5, global::System.IntPtr value5, global::System.IntPtr key6, global::System.IntPtr value6, global::System.IntPtr key7, global::System.IntPtr value7, global::System.IntPtr key8, global::System.IntPtr value8);

        /// <summary>
        /// Nine pairs, eighteen trailing arguments after compiledModel.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus CoreCompileModel9PropertiesDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.Core* core, global::Iron.Ocr.Extensions.OpenVinoNative.Model* model, global::Iron.Ocr.Extensions.OpenVinoNative.DeviceName* deviceName, global::System.IntPtr propertyArgsSize, global::Iron.Ocr.Extensions.OpenVinoNative.CompiledModel** compiledModel, global::System.IntPtr key1, global::System.IntPtr value1, global::System.IntPtr key2, global::System.IntPtr value2, global::System.IntPtr key3, global::System.IntPtr value3, global::System.IntPtr key4, global::System.IntPtr value4, global::System.IntPtr key5, global::System.IntPtr value5, global::System.IntPtr key6, global::System.IntPtr value6, global::System.IntPtr key7, global::System.IntPtr value7, global::System.IntPtr key8, global::System.IntPtr value8, global::System.IntPtr key9, global::System.IntPtr value9);

        /// <summary>
        /// Ten pairs, twenty trailing arguments; this is the widest form declared in this class, so
        /// a call needing more properties has no matching signature here.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus CoreCompileModel10PropertiesDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.Core* core, global::Iron.Ocr.Extensions.OpenVinoNative.Model* model, global::Iron.Ocr.Extensions.OpenVinoNative.DeviceName* deviceName, global::System.IntPtr propertyArgsSize, global::Iron.Ocr.Extensions.OpenVinoNative.CompiledModel** compiledModel, global::System.IntPtr key1, global::System.IntPtr value1, global::System.IntPtr key2, global::System.IntPtr value2, global::System.IntPtr key3, global::System.IntPtr value3, global::System.IntPtr key4, global::System.IntPtr value4, global::System.IntPtr key5, global::System.IntPtr value5, global::System.IntPtr key6, global::System.IntPtr value6, global::System.IntPtr key7, global::System.IntPtr value7, global::System.IntPtr key8, global::System.IntPtr value8, global::System.IntPtr key9, global::System.IntPtr value9, global::System.IntPtr key10, global::System.IntPtr value10);

        /// <summary>
        /// Takes and returns nothing, so there is no status to check; it acts library-wide rather
        /// than on one handle, so it belongs after every handle obtained through the other
        /// delegates is released, and no OpenVINO call should follow it.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private delegate void ShutdownDelegate();

        /// <summary>
        /// Dimension is passed by value, so the struct is copied into the native call and the
        /// native side cannot modify the caller's copy.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private delegate bool DimensionIsDynamicDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.Dimension dimension);

        /// <summary>
        /// Selects the request's input or output by tensor name, a zero-terminated byte string
        /// valid for the call; a name with no match comes back only as a non-OK OvStatus.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus InferRequestSetTensorDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.InferRequest* inferRequest, byte* tensorName, global::Iron.Ocr.Extensions.OpenVinoNative.Tensor* tensor);

        /// <summary>
        /// Selects the target by a mutable port handle, the kind produced by the ModelInput and
        /// ModelOutput delegates; the port must still be alive, so free it only after this returns.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus InferRequestSetTensorByPortDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.InferRequest* inferRequest, global::Iron.Ocr.Extensions.OpenVinoNative.OutputPort* port, global::Iron.Ocr.Extensions.OpenVinoNative.Tensor* tensor);

        /// <summary>
        /// Same as the port form but for the const port kind produced by the ModelConstInput and
        /// ModelConstOutput delegates; the two port kinds are distinct pointer types and cannot be
        /// swapped.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus InferRequestSetTensorByConstPortDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.InferRequest* inferRequest, global::Iron.Ocr.Extensions.OpenVinoNative.OutputConstPort* port, global::Iron.Ocr.Extensions.OpenVinoNative.Tensor* tensor);

        /// <summary>
        /// index is size_t-wide; valid values run from zero to one below the input count, so with
        /// two inputs only 0 and 1 are accepted.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus InferRequestSetInputTensorByIndexDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.InferRequest* inferRequest, global::System.IntPtr index, global::Iron.Ocr.Extensions.OpenVinoNative.Tensor* tensor);

        /// <summary>
        /// Has no name or index, so it addresses the request's sole input; with several inputs the
        /// target is ambiguous and the native call reports that through its status.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus InferRequestSetInputTensorDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.InferRequest* inferRequest, global::Iron.Ocr.Extensions.OpenVinoNative.Tensor* tensor);

        /// <summary>
        /// Output counterpart of the by-index input setter, with the same zero-based, size_t-wide
        /// index.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus InferRequestSetOutputTensorByIndexDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.InferRequest* inferRequest, global::System.IntPtr index, global::Iron.Ocr.Extensions.OpenVinoNative.Tensor* tensor);

        /// <summary>
        /// Output counterpart of the single-input setter, meant for a request with exactly one
        /// output.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus InferRequestSetOutputTensorDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.InferRequest* inferRequest, global::Iron.Ocr.Extensions.OpenVinoNative.Tensor* tensor);

        /// <summary>
        /// The result arrives through a double pointer: the caller passes the address of its own
        /// Tensor pointer variable, which the native side fills with a tensor handle on success.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus InferRequestGetTensorDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.InferRequest* inferRequest, byte* tensorName, global::Iron.Ocr.Extensions.OpenVinoNative.Tensor** tensor);

        /// <summary>
        /// Port-based getter taking the const port kind; the tensor handle is written through the
        /// double pointer as in the by-name form.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus InferRequestGetTensorByConstPortDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.InferRequest* inferRequest, global::Iron.Ocr.Extensions.OpenVinoNative.OutputConstPort* port, global::Iron.Ocr.Extensions.OpenVinoNative.Tensor** tensor);

        /// <summary>
        /// Port-based getter taking the mutable port kind; pick this or the const form to match the
        /// port the model getter returned.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus InferRequestGetTensorByPortDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.InferRequest* inferRequest, global::Iron.Ocr.Extensions.OpenVinoNative.OutputPort* port, global::Iron.Ocr.Extensions.OpenVinoNative.Tensor** tensor);

        /// <summary>
        /// Reads an input tensor by zero-based, size_t-wide index into the caller's Tensor pointer
        /// variable.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus InferRequestGetInputTensorByIndexDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.InferRequest* inferRequest, global::System.IntPtr index, global::Iron.Ocr.Extensions.OpenVinoNative.Tensor** tensor);

        /// <summary>
        /// Reads the sole input tensor; no selector argument, so it suits only a request with a
        /// single input.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus InferRequestGetInputTensorDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.InferRequest* inferRequest, global::Iron.Ocr.Extensions.OpenVinoNative.Tensor** tensor);

        /// <summary>
        /// Reads an output tensor by zero-based index, the usual way to collect results after
        /// inference.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus InferRequestGetOutputTensorByIndexDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.InferRequest* inferRequest, global::System.IntPtr index, global::Iron.Ocr.Extensions.OpenVinoNative.Tensor** tensor);

        /// <summary>
        /// Reads the sole output tensor of a single-output request.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus InferRequestGetOutputTensorDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.InferRequest* inferRequest, global::Iron.Ocr.Extensions.OpenVinoNative.Tensor** tensor);

        /// <summary>
        /// Runs inference synchronously: the call returns only when the request finishes or fails,
        /// and its status carries the outcome.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus InferRequestInferDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.InferRequest* inferRequest);

        /// <summary>
        /// Cancels a running request; the status reports whether the cancel was accepted, not
        /// whether inference had already completed.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus InferRequestCancelDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.InferRequest* inferRequest);

        /// <summary>
        /// Returns once inference is started rather than finished, so output tensors must not be
        /// read until a wait returns or the registered callback runs.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus InferRequestStartAsyncDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.InferRequest* inferRequest);

        /// <summary>
        /// Blocks without a limit until the started request completes; its status reflects the
        /// inference outcome.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus InferRequestWaitDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.InferRequest* inferRequest);

        /// <summary>
        /// Like the unbounded wait but stops after timeout, a 64-bit value handed through
        /// unchanged, so a non-OK status may mean the request is still running rather than failed.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus InferRequestWaitForDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.InferRequest* inferRequest, long timeout);

        /// <summary>
        /// Registers the callback description the native side invokes when asynchronous inference
        /// ends; set it before starting the request so completion is not missed.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus InferRequestSetCallbackDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.InferRequest* inferRequest, global::Iron.Ocr.Extensions.OpenVinoNative.Callback* callback);

        /// <summary>
        /// Releases the request and returns nothing; afterward the pointer dangles, so each request
        /// is freed once and not used by any other delegate here.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate void InferRequestFreeDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.InferRequest* inferRequest);

        /// <summary>
        /// Takes a single pointer, so the caller supplies the list struct's storage and the native
        /// side fills it in place; its contents are released with the ProfilingInfoListFree
        /// delegate.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus InferRequestGetProfilingInfoDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.InferRequest* inferRequest, global::Iron.Ocr.Extensions.OpenVinoNative.ProfilingInfoList* profilingInfos);

        /// <summary>
        /// Releases what the native side placed into a list filled by the profiling getter; the
        /// struct's own storage stays with the caller.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus ProfilingInfoListFreeDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.ProfilingInfoList* profilingInfos);

        /// <summary>
        /// Parses a zero-terminated layout description into a new layout handle written through the
        /// double pointer; release it with the LayoutFree delegate once every user is done.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus LayoutCreateDelegate(byte* layoutDescription, global::Iron.Ocr.Extensions.OpenVinoNative.Layout** layout);

        /// <summary>
        /// Releases a layout handle; returns nothing, so a double free cannot be detected here.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate void LayoutFreeDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.Layout* layout);

        /// <summary>
        /// Returns the text pointer directly instead of a status, so there is no error code to
        /// check, and the bytes must be read up to the zero terminator.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate byte* LayoutToStringDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.Layout* layout);

        /// <summary>
        /// Releases a model handle; free any ports obtained from the model before calling this,
        /// since they refer into it.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate void ModelFreeDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.Model* model);

        /// <summary>
        /// Reads the model's sole input as a const port; a model with several inputs reports an
        /// error through the status instead of choosing one.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus ModelConstInputDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.Model* model, global::Iron.Ocr.Extensions.OpenVinoNative.OutputConstPort** inputPort);

        /// <summary>
        /// Finds a const input port by zero-terminated tensor name; release the result with the
        /// OutputConstPortFree delegate.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus ModelConstInputByNameDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.Model* model, byte* tensorName, global::Iron.Ocr.Extensions.OpenVinoNative.OutputConstPort** inputPort);

        /// <summary>
        /// Finds a const input port by zero-based, size_t-wide index below the count reported by
        /// ModelInputsSize.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus ModelConstInputByIndexDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.Model* model, global::System.IntPtr index, global::Iron.Ocr.Extensions.OpenVinoNative.OutputConstPort** inputPort);

        /// <summary>
        /// Mutable-port counterpart of the sole-input getter; the result is freed with the
        /// OutputPortFree delegate, not the const form.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus ModelInputDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.Model* model, global::Iron.Ocr.Extensions.OpenVinoNative.OutputPort** inputPort);

        /// <summary>
        /// Finds a mutable input port by tensor name; mutable ports are the kind
        /// ModelReshapeByPorts takes.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus ModelInputByNameDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.Model* model, byte* tensorName, global::Iron.Ocr.Extensions.OpenVinoNative.OutputPort** inputPort);

        /// <summary>
        /// Finds a mutable input port by zero-based index.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus ModelInputByIndexDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.Model* model, global::System.IntPtr index, global::Iron.Ocr.Extensions.OpenVinoNative.OutputPort** inputPort);

        /// <summary>
        /// Reads the model's sole output as a const port.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus ModelConstOutputDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.Model* model, global::Iron.Ocr.Extensions.OpenVinoNative.OutputConstPort** outputPort);

        /// <summary>
        /// Finds a const output port by zero-terminated tensor name.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus ModelConstOutputByNameDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.Model* model, byte* tensorName, global::Iron.Ocr.Extensions.OpenVinoNative.OutputConstPort** outputPort);

        /// <summary>
        /// Finds a const output port by zero-based index below the count from ModelOutputsSize.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus ModelConstOutputByIndexDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.Model* model, global::System.IntPtr index, global::Iron.Ocr.Extensions.OpenVinoNative.OutputConstPort** outputPort);

        /// <summary>
        /// Mutable-port counterpart of the sole-output getter.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus ModelOutputDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.Model* model, global::Iron.Ocr.Extensions.OpenVinoNative.OutputPort** outputPort);

        /// <summary>
        /// Finds a mutable output port by tensor name.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus ModelOutputByNameDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.Model* model, byte* tensorName, global::Iron.Ocr.Extensions.OpenVinoNative.OutputPort** outputPort);

        /// <summary>
        /// Finds a mutable output port by zero-based index.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus ModelOutputByIndexDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.Model* model, global::System.IntPtr index, global::Iron.Ocr.Extensions.OpenVinoNative.OutputPort** outputPort);

        /// <summary>
        /// Writes the input count as a size_t through inputSize; for a model with two inputs it
        /// writes 2, so valid indexes for the by-index getters are 0 and 1.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus ModelInputsSizeDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.Model* model, global::System.IntPtr* inputSize);

        /// <summary>
        /// Writes the output count through outputSize, bounding the indexes the output getters
        /// accept.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus ModelOutputsSizeDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.Model* model, global::System.IntPtr* outputSize);

        /// <summary>
        /// Answers directly with a bool instead of a status, so there is no error code to inspect.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate bool ModelIsDynamicDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.Model* model);

        /// <summary>
        /// Takes two parallel arrays, each size elements long, matched by position: with size 2,
        /// tensorNames[0] gets partialShapes[0] and tensorNames[1] gets partialShapes[1]; both
        /// arrays must stay fixed in memory for the call.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus ModelReshapeDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.Model* model, byte** tensorNames, global::Iron.Ocr.Extensions.OpenVinoNative.PartialShape* partialShapes, global::System.IntPtr size);

        /// <summary>
        /// Reshapes one input by name; the partial shape is copied by value, so the caller still
        /// owns and frees its own struct.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus ModelReshapeInputByNameDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.Model* model, byte* tensorName, global::Iron.Ocr.Extensions.OpenVinoNative.PartialShape partialShape);

        /// <summary>
        /// Reshapes the sole input; no selector, so it fits only single-input models.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus ModelReshapeSingleInputDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.Model* model, global::Iron.Ocr.Extensions.OpenVinoNative.PartialShape partialShape);

        /// <summary>
        /// Parallel arrays again: portIndexes holds size_t-wide input indexes and partialShapes the
        /// new shapes, both size entries long.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus ModelReshapeByPortIndexesDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.Model* model, global::System.IntPtr* portIndexes, global::Iron.Ocr.Extensions.OpenVinoNative.PartialShape* partialShapes, global::System.IntPtr size);

        /// <summary>
        /// Parallel arrays of mutable port handles and shapes, size entries each; the ports must be
        /// valid until this returns.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus ModelReshapeByPortsDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.Model* model, global::Iron.Ocr.Extensions.OpenVinoNative.OutputPort** outputPorts, global::Iron.Ocr.Extensions.OpenVinoNative.PartialShape* partialShapes, global::System.IntPtr size);

        /// <summary>
        /// Writes a pointer to the model's name through friendlyName; the caller passes the address
        /// of its own byte pointer variable.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus ModelGetFriendlyNameDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.Model* model, byte** friendlyName);

        /// <summary>
        /// Shape is a caller-owned struct here, so the native side fills the caller's storage
        /// rather than returning a new handle.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus ConstPortGetShapeDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.OutputConstPort* port, global::Iron.Ocr.Extensions.OpenVinoNative.Shape* shape);

        /// <summary>
        /// Mutable-port twin of the const shape getter; both fill a caller-provided Shape.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus PortGetShapeDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.OutputPort* port, global::Iron.Ocr.Extensions.OpenVinoNative.Shape* shape);

        /// <summary>
        /// Accepts only the const port kind; a mutable port must be converted or fetched again as
        /// const to use this.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus PortGetAnyNameDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.OutputConstPort* port, byte** tensorName);

        /// <summary>
        /// Fills a caller-owned PartialShape, which, unlike a fixed Shape, can carry dynamic
        /// dimensions; release its contents with the PartialShapeFree delegate.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus PortGetPartialShapeDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.OutputConstPort* port, global::Iron.Ocr.Extensions.OpenVinoNative.PartialShape* partialShape);

        /// <summary>
        /// Writes the port's element type enum value into the caller's variable.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus PortGetElementTypeDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.OutputConstPort* port, global::Iron.Ocr.Extensions.OvElementType* elementType);

        /// <summary>
        /// Releases a mutable port handle obtained from the ModelInput or ModelOutput family.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate void OutputPortFreeDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.OutputPort* port);

        /// <summary>
        /// Releases a const port handle; const and mutable ports each have their own free delegate
        /// and must not be mixed.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate void OutputConstPortFreeDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.OutputConstPort* port);

        /// <summary>
        /// dims must hold rank entries: rank 4 needs a four-element Dimension array, and a shorter
        /// array makes the native side read past it.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus PartialShapeCreateDelegate(long rank, global::Iron.Ocr.Extensions.OpenVinoNative.Dimension* dims, global::Iron.Ocr.Extensions.OpenVinoNative.PartialShape* partialShape);

        /// <summary>
        /// Here the rank is itself a Dimension, so even the number of axes may be left dynamic.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus PartialShapeCreateDynamicDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.Dimension rank, global::Iron.Ocr.Extensions.OpenVinoNative.Dimension* dims, global::Iron.Ocr.Extensions.OpenVinoNative.PartialShape* partialShape);

        /// <summary>
        /// All dimensions are plain 64-bit values, so the result is fully fixed; for example rank 4
        /// with dims {1, 3, 32, 32} describes one four-axis shape with no dynamic parts.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus PartialShapeCreateStaticDelegate(long rank, long* dims, global::Iron.Ocr.Extensions.OpenVinoNative.PartialShape* partialShape);

        /// <summary>
        /// Takes a pointer to the struct and releases what it refers to; the struct's own storage
        /// stays with the caller.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate void PartialShapeFreeDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.PartialShape* partialShape);

        /// <summary>
        /// Converts by value into a caller-owned Shape; a partial shape with dynamic dimensions has
        /// no fixed equivalent, so check PartialShapeIsDynamic first or expect a non-OK status.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus PartialShapeToShapeDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.PartialShape partialShape, global::Iron.Ocr.Extensions.OpenVinoNative.Shape* shape);

        /// <summary>
        /// Reverse conversion, which always has a fixed answer because every fixed dimension is a
        /// valid partial one.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus ShapeToPartialShapeDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.Shape shape, global::Iron.Ocr.Extensions.OpenVinoNative.PartialShape* partialShape);

        /// <summary>
        /// Returns the answer directly as a bool; the partial shape is copied by value for the
        /// call.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private delegate bool PartialShapeIsDynamicDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.PartialShape partialShape);

        /// <summary>
        /// Returns the text pointer directly with no status; read it up to the zero terminator.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate byte* PartialShapeToStringDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.PartialShape partialShape);

        /// <summary>
        /// Creates a preprocessing builder bound to the given model; the model must outlive the
        /// builder, which is released with the PrePostProcessorFree delegate.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus PrePostProcessorCreateDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.Model* model, global::Iron.Ocr.Extensions.OpenVinoNative.PrePostProcessor** preprocess);

        /// <summary>
        /// Releases the builder handle; free the input info, tensor info and step handles taken
        /// from it before this.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate void PrePostProcessorFreeDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.PrePostProcessor* preprocess);

        /// <summary>
        /// Gets the input info of the sole model input; multi-input models need the by-name or
        /// by-index form.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus PrePostProcessorGetInputInfoDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.PrePostProcessor* preprocess, global::Iron.Ocr.Extensions.OpenVinoNative.PreprocessInputInfo** inputInfo);

        /// <summary>
        /// Gets input info by zero-terminated tensor name.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus PrePostProcessorGetInputInfoByNameDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.PrePostProcessor* preprocess, byte* tensorName, global::Iron.Ocr.Extensions.OpenVinoNative.PreprocessInputInfo** inputInfo);

        /// <summary>
        /// Gets input info by zero-based, size_t-wide index.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus PrePostProcessorGetInputInfoByIndexDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.PrePostProcessor* preprocess, global::System.IntPtr index, global::Iron.Ocr.Extensions.OpenVinoNative.PreprocessInputInfo** inputInfo);

        /// <summary>
        /// Releases an input info handle obtained from one of the three getters above.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate void PreprocessInputInfoFreeDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.PreprocessInputInfo* inputInfo);

        /// <summary>
        /// Gets the tensor-info handle describing the data the caller will feed, whose type and
        /// color format setters follow below.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus PreprocessInputInfoGetTensorInfoDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.PreprocessInputInfo* inputInfo, global::Iron.Ocr.Extensions.OpenVinoNative.PreprocessInputTensorInfo** tensorInfo);

        /// <summary>
        /// Releases a tensor-info handle.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate void PreprocessInputTensorInfoFreeDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.PreprocessInputTensorInfo* tensorInfo);

        /// <summary>
        /// Gets the handle on which preprocessing operations are appended; each call through the
        /// step delegates adds one step in call order.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus PreprocessInputInfoGetPreprocessStepsDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.PreprocessInputInfo* inputInfo, global::Iron.Ocr.Extensions.OpenVinoNative.PreprocessSteps** steps);

        /// <summary>
        /// Releases a step-list handle.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate void PreprocessStepsFreeDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.PreprocessSteps* steps);

        /// <summary>
        /// Appends a resize step using the given algorithm enum value.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus PreprocessStepsResizeDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.PreprocessSteps* steps, global::Iron.Ocr.Extensions.OvResizeAlgorithm resizeAlgorithm);

        /// <summary>
        /// Appends a step that divides each element by value; a zero value would divide by zero.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus PreprocessStepsScaleDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.PreprocessSteps* steps, float value);

        /// <summary>
        /// Appends a step that subtracts value from each element; steps apply in call order, so
        /// mean 127.5 followed by scale 127.5 maps 255 to (255 - 127.5) / 127.5 = 1 and 0 to -1.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus PreprocessStepsMeanDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.PreprocessSteps* steps, float value);

        /// <summary>
        /// begin and end are int arrays with their lengths passed alongside; each must have one
        /// entry per axis being cropped, and the length values must match the arrays actually
        /// supplied.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus PreprocessStepsCropDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.PreprocessSteps* steps, int* begin, int beginSize, int* end, int endSize);

        /// <summary>
        /// Appends a layout conversion to the layout handle given, which must stay valid until the
        /// call returns.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus PreprocessStepsConvertLayoutDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.PreprocessSteps* steps, global::Iron.Ocr.Extensions.OpenVinoNative.Layout* layout);

        /// <summary>
        /// Appends a step that reverses the order of the channels, such as swapping RGB and BGR.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus PreprocessStepsReverseChannelsDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.PreprocessSteps* steps);

        /// <summary>
        /// Declares the element type of the data the caller will supply, as an OvElementType enum
        /// value passed by value.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus PreprocessInputTensorInfoSetElementTypeDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.PreprocessInputTensorInfo* tensorInfo, global::Iron.Ocr.Extensions.OvElementType elementType);

        /// <summary>
        /// Declares the color format of the supplied data without sub-names.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus PreprocessInputTensorInfoSetColorFormatDelegate(global::Iron.Ocr.Extensions.OpenVinoNative.PreprocessInputTensorInfo* tensorInfo, global::Iron.Ocr.Extensions.OvColorFormat colorFormat);

        /// <summary>
        /// Binds the variadic color-format function with zero sub-names, so subNamesSize must be 0
        /// and nothing follows it.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus PreprocessInputTensorInfoSetColorFormatWithSubnames0Delegate(global::Iron.Ocr.Extensions.OpenVinoNative.PreprocessInputTensorInfo* tensorInfo, global::Iron.Ocr.Extensions.OvColorFormat colorFormat, global::System.IntPtr subNamesSize);

        /// <summary>
        /// One sub-name follows subNamesSize; unlike the compile properties, sub-names are single
        /// arguments, not pairs, so the count here is 1.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus PreprocessInputTensorInfoSetColorFormatWithSubnames1Delegate(global::Iron.Ocr.Extensions.OpenVinoNative.PreprocessInputTensorInfo* tensorInfo, global::Iron.Ocr.Extensions.OvColorFormat colorFormat, global::System.IntPtr subNamesSize, global::System.IntPtr subName1);

        /// <summary>
        /// Two sub-names, e.g. one per plane of a two-plane format, with subNamesSize equal to 2.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus PreprocessInputTensorInfoSetColorFormatWithSubnames2Delegate(global::Iron.Ocr.Extensions.OpenVinoNative.PreprocessInputTensorInfo* tensorInfo, global::Iron.Ocr.Extensions.OvColorFormat colorFormat, global::System.IntPtr subNamesSize, global::System.IntPtr subName1, global::System.IntPtr subName2);

        /// <summary>
        /// Three sub-names, each a native string address kept valid by the caller until return.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus PreprocessInputTensorInfoSetColorFormatWithSubnames3Delegate(global::Iron.Ocr.Extensions.OpenVinoNative.PreprocessInputTensorInfo* tensorInfo, global::Iron.Ocr.Extensions.OvColorFormat colorFormat, global::System.IntPtr subNamesSize, global::System.IntPtr subName1, global::System.IntPtr subName2, global::System.IntPtr subName3);

        /// <summary>
        /// Four trailing sub-name arguments; subNamesSize must equal 4.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus PreprocessInputTensorInfoSetColorFormatWithSubnames4Delegate(global::Iron.Ocr.Extensions.OpenVinoNative.PreprocessInputTensorInfo* tensorInfo, global::Iron.Ocr.Extensions.OvColorFormat colorFormat, global::System.IntPtr subNamesSize, global::System.IntPtr subName1, global::System.IntPtr subName2, global::System.IntPtr subName3, global::System.IntPtr subName4);

        /// <summary>
        /// Five trailing sub-name arguments with a matching count of 5.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus PreprocessInputTensorInfoSetColorFormatWithSubnames5Delegate(global::Iron.Ocr.Extensions.OpenVinoNative.PreprocessInputTensorInfo* tensorInfo, global::Iron.Ocr.Extensions.OvColorFormat colorFormat, global::System.IntPtr subNamesSize, global::System.IntPtr subName1, global::System.IntPtr subName2, global::System.IntPtr subName3, global::System.IntPtr subName4, global::System.IntPtr subName5);

        /// <summary>
        /// Six trailing sub-name arguments with a matching count of 6.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus PreprocessInputTensorInfoSetColorFormatWithSubnames6Delegate(global::Iron.Ocr.Extensions.OpenVinoNative.PreprocessInputTensorInfo* tensorInfo, global::Iron.Ocr.Extensions.OvColorFormat colorFormat, global::System.IntPtr subNamesSize, global::System.IntPtr subName1, global::System.IntPtr subName2, global::System.IntPtr subName3, global::System.IntPtr subName4, global::System.IntPtr subName5, global::System.IntPtr subName6);

        /// <summary>
        /// Seven sub-names is the widest form declared, so a format needing more has no matching
        /// signature in this class.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private unsafe delegate global::Iron.Ocr.Extensions.OvStatus PreprocessInputTensorInfoSetColorFormatWithSubnames7Delegate(global::Iron.Ocr.Extensions.OpenVinoNative.PreprocessInputTensorInfo* tensorInfo, global::Iron.Ocr.Extensions.OvColorFormat colorFormat, global::System.IntPtr subNamesSize, global::System.IntPtr subName1, global::System.IntPtr subName2, global::System.IntPtr subName3, global::System.IntPtr subName4, global::System.IntPtr subName5, global::System.IntPtr subName6, global::System.IntPtr subName7);
    }
}
