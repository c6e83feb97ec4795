/*
 * Gives the rest of the assembly one shared object for a native inference library. Each of its
 * methods hands its arguments straight to a static xjirtk entry and returns that entry's result,
 * which is a xjirth status for most calls. The first read of Instance runs Create, which calls
 * EvtaLiaware.Deployment.DeploymentEngine.Deploy before it constructs the object, so no forwarding
 * through Instance can happen before that step returns. The pointer types chain the calls
 * together. CreateCore yields an itsodq core, and ReadModel turns it into an itsoeb model. The
 * CompileModel family turns that into an itsodp compiled model, and CreateInferRequest yields an
 * itsodw request, on which tensors (itsoeo) are set, Infer or StartAsync runs, and results are
 * read back. Side paths build shapes, layouts and a pre/post-processor chain whose
 * BuildPrePostProcessor writes a new itsoeb model. The released flag, shared by Release and the
 * finalizer, is the only state kept here, and no forwarding method reads it.
 */
using System;
using global::System.Text;
using global::System.Diagnostics;
using global::System.Collections.Generic;
using global::System.Linq;
using global::System.Globalization;
using global::System.IO;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Holds no native handles of its own. Every native object lives behind pointers that callers
    /// pass in and receive back. Tracking each one and handing it to the Free method that takes the
    /// same pointer type is therefore left to the caller.
    /// </summary>
    internal class InferenceRuntime
    {
        /// <summary>
        /// A System.Lazy built from a factory with no mode argument uses full thread safety.
        /// Concurrent first reads of Instance therefore run Create once and all receive the same
        /// object. If Create throws, Lazy keeps that exception and rethrows it on every later read
        /// instead of retrying.
        /// </summary>
        private static readonly global::System.Lazy<global::Iron.Ocr.Extensions.InferenceRuntime> lazyInstance = new global::System.Lazy<global::Iron.Ocr.Extensions.InferenceRuntime>(() => global::Iron.Ocr.Extensions.InferenceRuntime.Create());

        /// <summary>
        /// Starts false and is changed only inside Release, from the result of xjirwm.pdciqk(1). It
        /// is what stops that call from repeating once it has reported a non-zero value.
        /// </summary>
        private bool released = false;

        /// <summary>
        /// Each read goes through lazyInstance.Value, so the first read anywhere runs Create. Every
        /// later read, from any thread, gets that same object.
        /// </summary>
        public static InferenceRuntime Instance => lazyInstance?.Value;

        /// <summary>
        /// Internal, so code elsewhere in the assembly can build instances beside the one cached in
        /// lazyInstance. Each such instance has its own released flag and its own finalizer, while
        /// every instance forwards to the same static xjirtk entries.
        /// </summary>
        internal static InferenceRuntime Create()
        {
            // Arguments are evaluated left to right, so xjirwm.pdciqk(0) runs before Deploy and
            // its result becomes the flag passed in. A result of 0 passes false, and any other
            // value, such as 1 or -1, passes true. If Deploy throws, the constructor below is
            // never reached.
            EvtaLiaware.Deployment.DeploymentEngine.Deploy<xjirtl>(xjirts.fmvmgj, xjirwm.pdciqk(0) != 0);
            // Reached only after Deploy has returned. The object has no constructor logic beyond
            // the field initializer, so it is ready to forward calls immediately.
            return new InferenceRuntime();
        }

        /// <summary>
        /// Calls the same Release path when an instance is collected. The cached instance stays
        /// reachable through the static lazyInstance, so this does not run for it while the type is
        /// in use. Because of the guard in Release, running after an explicit Release that already
        /// succeeded does nothing further.
        /// </summary>
        ~InferenceRuntime()
        {
            Release();
        }

        /// <summary>
        /// Virtual, so a subclass can change teardown, and the finalizer then runs that override
        /// too. Worked case: if xjirwm.pdciqk(1) returns 0, released stays false and the next
        /// Release or the finalizer calls it again. Once it returns a non-zero value, say 1, every
        /// later call exits at the guard.
        /// </summary>
        public virtual void Release()
        {
            // Exits before touching xjirwm again once a previous call has reported non-zero.
            if (released) return;
            // Frees no core, model, request or tensor, and does not call Shutdown. Those handles
            // stay with the callers that created them, through the Free methods below.
            released = xjirwm.pdciqk(1) != 0;
        }

        /// <summary>
        /// Turns a xjirth status, as returned by most methods here, into a native byte pointer. No
        /// managed string is built, so reading the bytes is left to the caller, and Free is the
        /// method here that takes this byte* type.
        /// </summary>
        public unsafe byte* GetErrorInfo(global::Iron.Ocr.Extensions.xjirth status)
        {
            return xjirtk.pgtjpj(status);
        }
        /// <summary>
        /// Passes a byte* on to xjirtk.pgtjpk with no null check. The byte* results of
        /// GetErrorInfo, LayoutToString and PartialShapeToString share this type, as do the values
        /// written by the byte** getters for properties and names.
        /// </summary>
        public unsafe void Free(byte* value)
        {
            xjirtk.pgtjpk(value);
        }
        /// <summary>
        /// Needs no unsafe context and no status argument, because the result comes back as IntPtr
        /// rather than a pointer type. Turning it into text is left to the caller.
        /// </summary>
        public global::System.IntPtr GetLastErrorMessage()
        {
            return xjirtk.pgtjpl();
        }
        /// <summary>
        /// Writes the input count through size as a pointer-sized value. That is the same IntPtr
        /// type GetCompiledModelInputByIndex takes as its index, so the count can serve as a loop
        /// bound with no conversion.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth GetCompiledModelInputsSize(global::Iron.Ocr.Extensions.xjirtk.itsodp* compiledModel, global::System.IntPtr* size)
        {
            return xjirtk.pgtjpm(compiledModel, size);
        }
        /// <summary>
        /// Takes no index or name and writes one itsoec const port through port. The ByIndex and
        /// ByName forms below choose among several inputs.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth GetCompiledModelInput(global::Iron.Ocr.Extensions.xjirtk.itsodp* compiledModel, global::Iron.Ocr.Extensions.xjirtk.itsoec** port)
        {
            return xjirtk.pgtjpn(compiledModel, port);
        }
        /// <summary>
        /// The index is pointer-sized to match GetCompiledModelInputsSize. The itsoec port written
        /// here is the type FreeConstPort accepts.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth GetCompiledModelInputByIndex(global::Iron.Ocr.Extensions.xjirtk.itsodp* compiledModel, global::System.IntPtr index, global::Iron.Ocr.Extensions.xjirtk.itsoec** port)
        {
            return xjirtk.pgtjpo(compiledModel, index, port);
        }
        /// <summary>
        /// name is a raw byte pointer with no length beside it, so its extent is left to
        /// xjirtk.pgtjpp. Text from a C# string must be encoded and pinned by the caller first.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth GetCompiledModelInputByName(global::Iron.Ocr.Extensions.xjirtk.itsodp* compiledModel, byte* name, global::Iron.Ocr.Extensions.xjirtk.itsoec** port)
        {
            return xjirtk.pgtjpp(compiledModel, name, port);
        }
        /// <summary>
        /// Output-side counterpart of GetCompiledModelInputsSize. It writes a pointer-sized count
        /// usable as the bound for GetCompiledModelOutputByIndex.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth GetCompiledModelOutputsSize(global::Iron.Ocr.Extensions.xjirtk.itsodp* compiledModel, global::System.IntPtr* size)
        {
            return xjirtk.pgtjpq(compiledModel, size);
        }
        /// <summary>
        /// Takes no index or name, so it addresses a lone output. The itsoec port written here goes
        /// to FreeConstPort, GetTensorByConstPort and the GetPort* readers.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth GetCompiledModelOutput(global::Iron.Ocr.Extensions.xjirtk.itsodp* compiledModel, global::Iron.Ocr.Extensions.xjirtk.itsoec** port)
        {
            return xjirtk.pgtjpr(compiledModel, port);
        }
        /// <summary>
        /// Pointer-sized index, matched to the count from GetCompiledModelOutputsSize.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth GetCompiledModelOutputByIndex(global::Iron.Ocr.Extensions.xjirtk.itsodp* compiledModel, global::System.IntPtr index, global::Iron.Ocr.Extensions.xjirtk.itsoec** port)
        {
            return xjirtk.pgtjps(compiledModel, index, port);
        }
        /// <summary>
        /// Same byte* name rule as GetCompiledModelInputByName: no length is passed, and encoding
        /// is done by the caller.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth GetCompiledModelOutputByName(global::Iron.Ocr.Extensions.xjirtk.itsodp* compiledModel, byte* name, global::Iron.Ocr.Extensions.xjirtk.itsoec** port)
        {
            return xjirtk.pgtjpt(compiledModel, name, port);
        }
        /// <summary>
        /// Writes an itsoeb handle, the same type ReadModel produces. The result can therefore go
        /// to the model-level getters such as GetModelInputsSize, and to FreeModel.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth GetRuntimeModel(global::Iron.Ocr.Extensions.xjirtk.itsodp* compiledModel, global::Iron.Ocr.Extensions.xjirtk.itsoeb** model)
        {
            return xjirtk.pgtjpu(compiledModel, model);
        }
        /// <summary>
        /// The itsodw written here is what the SetTensor and GetTensor families take, along with
        /// Infer, StartAsync, Wait, WaitFor, SetCallback and GetProfilingInfo. FreeInferRequest
        /// accepts the same type.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth CreateInferRequest(global::Iron.Ocr.Extensions.xjirtk.itsodp* compiledModel, global::Iron.Ocr.Extensions.xjirtk.itsodw** inferRequest)
        {
            return xjirtk.pgtjpv(compiledModel, inferRequest);
        }
        /// <summary>
        /// Unlike the CompileModel overloads, this takes exactly one key and one value as IntPtr
        /// per call, and no count. Setting several properties means several calls, each returning
        /// its own status.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth SetCompiledModelProperty(global::Iron.Ocr.Extensions.xjirtk.itsodp* compiledModel, global::System.IntPtr key, global::System.IntPtr value)
        {
            return xjirtk.pgtjpw(compiledModel, key, value);
        }
        /// <summary>
        /// key goes in as a byte pointer and the value comes back through a byte**. The written
        /// pointer has the byte* type that Free takes.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth GetCompiledModelProperty(global::Iron.Ocr.Extensions.xjirtk.itsodp* compiledModel, byte* key, byte** value)
        {
            return xjirtk.pgtjpx(compiledModel, key, value);
        }
        /// <summary>
        /// path is a byte pointer. No char* form of this call exists here, unlike ReadModelUnicode
        /// and CompileModelFromFileUnicode.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth ExportModel(global::Iron.Ocr.Extensions.xjirtk.itsodp* compiledModel, byte* path)
        {
            return xjirtk.pgtjpy(compiledModel, path);
        }
        /// <summary>
        /// Takes the itsodp handle written by CompileModel, CompileModelFromFile,
        /// CompileModelFromFileUnicode, CompileModelWithContext or ImportModel. It returns no
        /// status, so the caller has nothing to check after freeing.
        /// </summary>
        public unsafe void FreeCompiledModel(global::Iron.Ocr.Extensions.xjirtk.itsodp* compiledModel)
        {
            xjirtk.pgtjpz(compiledModel);
        }
        /// <summary>
        /// Writes the itsoem context linked to a compiled model. That is the same type
        /// CreateContext produces and CompileModelWithContext and CreateRemoteTensor consume.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth GetCompiledModelContext(global::Iron.Ocr.Extensions.xjirtk.itsodp* compiledModel, global::Iron.Ocr.Extensions.xjirtk.itsoem** context)
        {
            return xjirtk.pgtjqa(compiledModel, context);
        }
        /// <summary>
        /// Takes a single pointer, so it fills itsodr storage the caller provides rather than
        /// writing a new handle address. FreeVersion takes that same pointer type and returns no
        /// status.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth GetVersion(global::Iron.Ocr.Extensions.xjirtk.itsodr* version)
        {
            return xjirtk.pgtjqb(version);
        }
        /// <summary>
        /// Receives the itsodr address that GetVersion filled. No status comes back.
        /// </summary>
        public unsafe void FreeVersion(global::Iron.Ocr.Extensions.xjirtk.itsodr* version)
        {
            xjirtk.pgtjqc(version);
        }
        /// <summary>
        /// The itsodq written through core is the first argument of ReadModel, ReadModelUnicode,
        /// ReadModelFromMemory and every CompileModel family. The same holds for SetCoreProperty,
        /// GetCoreProperty, GetAvailableDevices, ImportModel and CreateContext.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth CreateCore(global::Iron.Ocr.Extensions.xjirtk.itsodq** core)
        {
            return xjirtk.pgtjqd(core);
        }
        /// <summary>
        /// configFile is a char*, so it carries 16-bit UTF-16 code units as a C# string holds them.
        /// A string pinned with fixed can therefore be passed directly, while most other text
        /// parameters here are byte pointers.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth CreateCoreWithConfig(char* configFile, global::Iron.Ocr.Extensions.xjirtk.itsodq** core)
        {
            return xjirtk.pgtjqe(configFile, core);
        }
        /// <summary>
        /// Returns no status. The core pointer is passed on as it is, and nothing here checks
        /// whether handles made from it are still in use.
        /// </summary>
        public unsafe void FreeCore(global::Iron.Ocr.Extensions.xjirtk.itsodq* core)
        {
            xjirtk.pgtjqf(core);
        }
        /// <summary>
        /// Both paths are char* UTF-16. A C# string pinned with fixed fits without converting it to
        /// bytes, unlike the byte* paths of ReadModel.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth ReadModelUnicode(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, char* modelPath, char* binPath, global::Iron.Ocr.Extensions.xjirtk.itsoeb** model)
        {
            return xjirtk.pgtjqg(core, modelPath, binPath, model);
        }
        /// <summary>
        /// byte* form of ReadModelUnicode. The caller encodes both paths, and no null check is made
        /// here on either one.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth ReadModel(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, byte* modelPath, byte* binPath, global::Iron.Ocr.Extensions.xjirtk.itsoeb** model)
        {
            return xjirtk.pgtjqh(core, modelPath, binPath, model);
        }
        /// <summary>
        /// The weights arrive as an itsoeo tensor, the type CreateTensor and
        /// CreateTensorFromHostPointer produce. modelText has no length beside it, so its extent is
        /// left to xjirtk.pgtjqi.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth ReadModelFromMemory(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, byte* modelText, global::Iron.Ocr.Extensions.xjirtk.itsoeo* weights, global::Iron.Ocr.Extensions.xjirtk.itsoeb** model)
        {
            return xjirtk.pgtjqi(core, modelText, weights, model);
        }
        /// <summary>
        /// Same arguments as ReadModelFromMemory plus modelSize, a pointer-sized length passed
        /// right after modelText.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth ReadModelFromMemoryBuffer(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, byte* modelText, global::System.IntPtr modelSize, global::Iron.Ocr.Extensions.xjirtk.itsoeo* weights, global::Iron.Ocr.Extensions.xjirtk.itsoeb** model)
        {
            return xjirtk.pgtjqj(core, modelText, modelSize, weights, model);
        }
        /// <summary>
        /// Zero-pair form of the CompileModel family. The overloads up to key10/value10 differ only
        /// in how many key/value IntPtr pairs follow compiledModel, and each forwards to its own
        /// xjirtk entry. propertyCount is passed unchanged and never checked against the pairs
        /// supplied, so the caller keeps the two in step. The compiled itsodp handle is written
        /// through compiledModel.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth CompileModel(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, global::Iron.Ocr.Extensions.xjirtk.itsoeb* model, byte* deviceName, global::System.IntPtr propertyCount, global::Iron.Ocr.Extensions.xjirtk.itsodp** compiledModel)
        {
            return xjirtk.pgtjqk(core, model, deviceName, propertyCount, compiledModel);
        }
        /// <summary>
        /// key1 and value1 are raw IntPtr values with no marshalling here. Preparing whatever they
        /// refer to, and releasing it afterwards, falls to the caller.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth CompileModel(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, global::Iron.Ocr.Extensions.xjirtk.itsoeb* model, byte* deviceName, global::System.IntPtr propertyCount, global::Iron.Ocr.Extensions.xjirtk.itsodp** compiledModel, global::System.IntPtr key1, global::System.IntPtr value1)
        {
            return xjirtk.pgtjql(core, model, deviceName, propertyCount, compiledModel, key1, value1);
        }
        /// <summary>
        /// The pairs keep their positional order, key1, value1, key2, value2, after compiledModel.
        /// A swapped key and value therefore reaches xjirtk.pgtjqm swapped.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth CompileModel(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, global::Iron.Ocr.Extensions.xjirtk.itsoeb* model, byte* deviceName, global::System.IntPtr propertyCount, global::Iron.Ocr.Extensions.xjirtk.itsodp** compiledModel, global::System.IntPtr key1, global::System.IntPtr value1, global::System.IntPtr key2, global::System.IntPtr value2)
        {
            return xjirtk.pgtjqm(core, model, deviceName, propertyCount, compiledModel, key1, value1, key2, value2);
        }
        /// <summary>
        /// To send three settings, use this overload rather than a larger one padded with
        /// IntPtr.Zero. Every extra argument in a larger form is still forwarded.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth CompileModel(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, global::Iron.Ocr.Extensions.xjirtk.itsoeb* model, byte* deviceName, global::System.IntPtr propertyCount, global::Iron.Ocr.Extensions.xjirtk.itsodp** compiledModel, global::System.IntPtr key1, global::System.IntPtr value1, global::System.IntPtr key2, global::System.IntPtr value2, global::System.IntPtr key3, global::System.IntPtr value3)
        {
            return xjirtk.pgtjqn(core, model, deviceName, propertyCount, compiledModel, key1, value1, key2, value2, key3, value3);
        }
        public unsafe global::Iron.Ocr.Extensions.xjirth CompileModel(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, global::Iron.Ocr.Extensions.xjirtk.itsoeb* model, byte* deviceName, global::System.IntPtr propertyCount, global::Iron.Ocr.Extensions.xjirtk.itsodp** compiledModel, global::System.IntPtr key1, global::System.IntPtr value1, global::System.IntPtr key2, global::System.IntPtr value2, global::System.IntPtr key3, global::System.IntPtr value3, global::System.IntPtr key4, global::System.IntPtr value4)
        {
            return xjirtk.pgtjqo(core, model, deviceName, propertyCount, compiledModel, key1, value1, key2, value2, key3, value3, key4, value4);
        }
        /// <summary>
        /// Five pairs. The count rule from the zero-pair form applies unchanged.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth CompileModel(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, global::Iron.Ocr.Extensions.xjirtk.itsoeb* model, byte* deviceName, global::System.IntPtr propertyCount, global::Iron.Ocr.Extensions.xjirtk.itsodp** compiledModel, global::System.IntPtr key1, global::System.IntPtr value1, global::System.IntPtr key2, global::System.IntPtr value2, global::System.IntPtr key3, global::System.IntPtr value3, global::System.IntPtr key4, global::System.IntPtr value4, global::System.IntPtr key5, global::System.IntPtr value5)
        {
            return xjirtk.pgtjqp(core, model, deviceName, propertyCount, compiledModel, key1, value1, key2, value2, key3, value3, key4, value4, key5, value5);
        }
        public unsafe global::Iron.Ocr.Extensions.xjirth CompileModel(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, global::Iron.Ocr.Extensions.xjirtk.itsoeb* model, byte* deviceName, global::System.IntPtr propertyCount, global::Iron.Ocr.Extensions.xjirtk.itsodp** compiledModel, global::System.IntPtr key1, global::System.IntPtr value1, global::System.IntPtr key2, global::System.IntPtr value2, global::System.IntPtr key3, global::System.IntPtr value3, global::System.IntPtr key4, global::System.IntPtr value4, global::System.IntPtr key5, global::System.IntPtr value5, global::System.IntPtr key6, global::System.IntPtr value6)
        {
            return xjirtk.pgtjqq(core, model, deviceName, propertyCount, compiledModel, key1, value1, key2, value2, key3, value3, key4, value4, key5, value5, key6, value6);
        }
        public unsafe global::Iron.Ocr.Extensions.xjirth CompileModel(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, global::Iron.Ocr.Extensions.xjirtk.itsoeb* model, byte* deviceName, global::System.IntPtr propertyCount, global::Iron.Ocr.Extensions.xjirtk.itsodp** compiledModel, global::System.IntPtr key1, global::System.IntPtr value1, global::System.IntPtr key2, global::System.IntPtr value2, global::System.IntPtr key3, global::System.IntPtr value3, global::System.IntPtr key4, global::System.IntPtr value4, global::System.IntPtr key5, global::System.IntPtr value5, global::System.IntPtr key6, global::System.IntPtr value6, global::System.IntPtr key7, global::System.IntPtr value7)
        {
            return xjirtk.pgtjqr(core, model, deviceName, propertyCount, compiledModel, key1, value1, key2, value2, key3, value3, key4, value4, key5, value5, key6, value6, key7, value7);
        }
        /// <summary>
        /// Eight pairs. Each argument keeps its slot, so value8 is always the last value passed.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth CompileModel(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, global::Iron.Ocr.Extensions.xjirtk.itsoeb* model, byte* deviceName, global::System.IntPtr propertyCount, global::Iron.Ocr.Extensions.xjirtk.itsodp** compiledModel, global::System.IntPtr key1, global::System.IntPtr value1, global::System.IntPtr key2, global::System.IntPtr value2, global::System.IntPtr key3, global::System.IntPtr value3, global::System.IntPtr key4, global::System.IntPtr value4, global::System.IntPtr key5, global::System.IntPtr value5, global::System.IntPtr key6, global::System.IntPtr value6, global::System.IntPtr key7, global::System.IntPtr value7, global::System.IntPtr key8, global::System.IntPtr value8)
        {
            return xjirtk.pgtjqs(core, model, deviceName, propertyCount, compiledModel, key1, value1, key2, value2, key3, value3, key4, value4, key5, value5, key6, value6, key7, value7, key8, value8);
        }
        public unsafe global::Iron.Ocr.Extensions.xjirth CompileModel(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, global::Iron.Ocr.Extensions.xjirtk.itsoeb* model, byte* deviceName, global::System.IntPtr propertyCount, global::Iron.Ocr.Extensions.xjirtk.itsodp** compiledModel, global::System.IntPtr key1, global::System.IntPtr value1, global::System.IntPtr key2, global::System.IntPtr value2, global::System.IntPtr key3, global::System.IntPtr value3, global::System.IntPtr key4, global::System.IntPtr value4, global::System.IntPtr key5, global::System.IntPtr value5, global::System.IntPtr key6, global::System.IntPtr value6, global::System.IntPtr key7, global::System.IntPtr value7, global::System.IntPtr key8, global::System.IntPtr value8, global::System.IntPtr key9, global::System.IntPtr value9)
        {
            return xjirtk.pgtjqt(core, model, deviceName, propertyCount, compiledModel, key1, value1, key2, value2, key3, value3, key4, value4, key5, value5, key6, value6, key7, value7, key8, value8, key9, value9);
        }
        /// <summary>
        /// Ten pairs is the largest form offered. Further settings on the compiled handle can go
        /// through SetCompiledModelProperty, one pair per call.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth CompileModel(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, global::Iron.Ocr.Extensions.xjirtk.itsoeb* model, byte* deviceName, global::System.IntPtr propertyCount, global::Iron.Ocr.Extensions.xjirtk.itsodp** compiledModel, global::System.IntPtr key1, global::System.IntPtr value1, global::System.IntPtr key2, global::System.IntPtr value2, global::System.IntPtr key3, global::System.IntPtr value3, global::System.IntPtr key4, global::System.IntPtr value4, global::System.IntPtr key5, global::System.IntPtr value5, global::System.IntPtr key6, global::System.IntPtr value6, global::System.IntPtr key7, global::System.IntPtr value7, global::System.IntPtr key8, global::System.IntPtr value8, global::System.IntPtr key9, global::System.IntPtr value9, global::System.IntPtr key10, global::System.IntPtr value10)
        {
            return xjirtk.pgtjqu(core, model, deviceName, propertyCount, compiledModel, key1, value1, key2, value2, key3, value3, key4, value4, key5, value5, key6, value6, key7, value7, key8, value8, key9, value9, key10, value10);
        }
        /// <summary>
        /// Skips the separate ReadModel step: the byte* path goes straight to xjirtk together with
        /// core and deviceName. No itsoeb model handle comes back for the caller to free, only the
        /// compiled itsodp. Overloads up to key10/value10 add key/value IntPtr pairs, with
        /// propertyCount again passed through unchecked.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth CompileModelFromFile(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, byte* modelPath, byte* deviceName, global::System.IntPtr propertyCount, global::Iron.Ocr.Extensions.xjirtk.itsodp** compiledModel)
        {
            return xjirtk.pgtjqv(core, modelPath, deviceName, propertyCount, compiledModel);
        }
        /// <summary>
        /// deviceName stays a byte pointer in every overload of this family, including the Unicode
        /// variants below.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth CompileModelFromFile(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, byte* modelPath, byte* deviceName, global::System.IntPtr propertyCount, global::Iron.Ocr.Extensions.xjirtk.itsodp** compiledModel, global::System.IntPtr key1, global::System.IntPtr value1)
        {
            return xjirtk.pgtjqw(core, modelPath, deviceName, propertyCount, compiledModel, key1, value1);
        }
        public unsafe global::Iron.Ocr.Extensions.xjirth CompileModelFromFile(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, byte* modelPath, byte* deviceName, global::System.IntPtr propertyCount, global::Iron.Ocr.Extensions.xjirtk.itsodp** compiledModel, global::System.IntPtr key1, global::System.IntPtr value1, global::System.IntPtr key2, global::System.IntPtr value2)
        {
            return xjirtk.pgtjqx(core, modelPath, deviceName, propertyCount, compiledModel, key1, value1, key2, value2);
        }
        public unsafe global::Iron.Ocr.Extensions.xjirth CompileModelFromFile(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, byte* modelPath, byte* deviceName, global::System.IntPtr propertyCount, global::Iron.Ocr.Extensions.xjirtk.itsodp** compiledModel, global::System.IntPtr key1, global::System.IntPtr value1, global::System.IntPtr key2, global::System.IntPtr value2, global::System.IntPtr key3, global::System.IntPtr value3)
        {
            return xjirtk.pgtjqy(core, modelPath, deviceName, propertyCount, compiledModel, key1, value1, key2, value2, key3, value3);
        }
        public unsafe global::Iron.Ocr.Extensions.xjirth CompileModelFromFile(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, byte* modelPath, byte* deviceName, global::System.IntPtr propertyCount, global::Iron.Ocr.Extensions.xjirtk.itsodp** compiledModel, global::System.IntPtr key1, global::System.IntPtr value1, global::System.IntPtr key2, global::System.IntPtr value2, global::System.IntPtr key3, global::System.IntPtr value3, global::System.IntPtr key4, global::System.IntPtr value4)
        {
            return xjirtk.pgtjqz(core, modelPath, deviceName, propertyCount, compiledModel, key1, value1, key2, value2, key3, value3, key4, value4);
        }
        /// <summary>
        /// Five pairs; only the count of forwarded IntPtr arguments grows.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth CompileModelFromFile(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, byte* modelPath, byte* deviceName, global::System.IntPtr propertyCount, global::Iron.Ocr.Extensions.xjirtk.itsodp** compiledModel, global::System.IntPtr key1, global::System.IntPtr value1, global::System.IntPtr key2, global::System.IntPtr value2, global::System.IntPtr key3, global::System.IntPtr value3, global::System.IntPtr key4, global::System.IntPtr value4, global::System.IntPtr key5, global::System.IntPtr value5)
        {
            return xjirtk.pgtjra(core, modelPath, deviceName, propertyCount, compiledModel, key1, value1, key2, value2, key3, value3, key4, value4, key5, value5);
        }
        public unsafe global::Iron.Ocr.Extensions.xjirth CompileModelFromFile(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, byte* modelPath, byte* deviceName, global::System.IntPtr propertyCount, global::Iron.Ocr.Extensions.xjirtk.itsodp** compiledModel, global::System.IntPtr key1, global::System.IntPtr value1, global::System.IntPtr key2, global::System.IntPtr value2, global::System.IntPtr key3, global::System.IntPtr value3, global::System.IntPtr key4, global::System.IntPtr value4, global::System.IntPtr key5, global::System.IntPtr value5, global::System.IntPtr key6, global::System.IntPtr value6)
        {
            return xjirtk.pgtjrb(core, modelPath, deviceName, propertyCount, compiledModel, key1, value1, key2, value2, key3, value3, key4, value4, key5, value5, key6, value6);
        }
        public unsafe global::Iron.Ocr.Extensions.xjirth CompileModelFromFile(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, byte* modelPath, byte* deviceName, global::System.IntPtr propertyCount, global::Iron.Ocr.Extensions.xjirtk.itsodp** compiledModel, global::System.IntPtr key1, global::System.IntPtr value1, global::System.IntPtr key2, global::System.IntPtr value2, global::System.IntPtr key3, global::System.IntPtr value3, global::System.IntPtr key4, global::System.IntPtr value4, global::System.IntPtr key5, global::System.IntPtr value5, global::System.IntPtr key6, global::System.IntPtr value6, global::System.IntPtr key7, global::System.IntPtr value7)
        {
            return xjirtk.pgtjrc(core, modelPath, deviceName, propertyCount, compiledModel, key1, value1, key2, value2, key3, value3, key4, value4, key5, value5, key6, value6, key7, value7);
        }
        public unsafe global::Iron.Ocr.Extensions.xjirth CompileModelFromFile(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, byte* modelPath, byte* deviceName, global::System.IntPtr propertyCount, global::Iron.Ocr.Extensions.xjirtk.itsodp** compiledModel, global::System.IntPtr key1, global::System.IntPtr value1, global::System.IntPtr key2, global::System.IntPtr value2, global::System.IntPtr key3, global::System.IntPtr value3, global::System.IntPtr key4, global::System.IntPtr value4, global::System.IntPtr key5, global::System.IntPtr value5, global::System.IntPtr key6, global::System.IntPtr value6, global::System.IntPtr key7, global::System.IntPtr value7, global::System.IntPtr key8, global::System.IntPtr value8)
        {
            return xjirtk.pgtjrd(core, modelPath, deviceName, propertyCount, compiledModel, key1, value1, key2, value2, key3, value3, key4, value4, key5, value5, key6, value6, key7, value7, key8, value8);
        }
        public unsafe global::Iron.Ocr.Extensions.xjirth CompileModelFromFile(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, byte* modelPath, byte* deviceName, global::System.IntPtr propertyCount, global::Iron.Ocr.Extensions.xjirtk.itsodp** compiledModel, global::System.IntPtr key1, global::System.IntPtr value1, global::System.IntPtr key2, global::System.IntPtr value2, global::System.IntPtr key3, global::System.IntPtr value3, global::System.IntPtr key4, global::System.IntPtr value4, global::System.IntPtr key5, global::System.IntPtr value5, global::System.IntPtr key6, global::System.IntPtr value6, global::System.IntPtr key7, global::System.IntPtr value7, global::System.IntPtr key8, global::System.IntPtr value8, global::System.IntPtr key9, global::System.IntPtr value9)
        {
            return xjirtk.pgtjre(core, modelPath, deviceName, propertyCount, compiledModel, key1, value1, key2, value2, key3, value3, key4, value4, key5, value5, key6, value6, key7, value7, key8, value8, key9, value9);
        }
        /// <summary>
        /// Ten pairs is the largest form of this family.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth CompileModelFromFile(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, byte* modelPath, byte* deviceName, global::System.IntPtr propertyCount, global::Iron.Ocr.Extensions.xjirtk.itsodp** compiledModel, global::System.IntPtr key1, global::System.IntPtr value1, global::System.IntPtr key2, global::System.IntPtr value2, global::System.IntPtr key3, global::System.IntPtr value3, global::System.IntPtr key4, global::System.IntPtr value4, global::System.IntPtr key5, global::System.IntPtr value5, global::System.IntPtr key6, global::System.IntPtr value6, global::System.IntPtr key7, global::System.IntPtr value7, global::System.IntPtr key8, global::System.IntPtr value8, global::System.IntPtr key9, global::System.IntPtr value9, global::System.IntPtr key10, global::System.IntPtr value10)
        {
            return xjirtk.pgtjrf(core, modelPath, deviceName, propertyCount, compiledModel, key1, value1, key2, value2, key3, value3, key4, value4, key5, value5, key6, value6, key7, value7, key8, value8, key9, value9, key10, value10);
        }
        /// <summary>
        /// Unicode variant: only modelPath changes to a char* holding UTF-16 code units. deviceName
        /// stays byte*, so a caller working from two C# strings pins one directly and encodes the
        /// other.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth CompileModelFromFileUnicode(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, char* modelPath, byte* deviceName, global::System.IntPtr propertyCount, global::Iron.Ocr.Extensions.xjirtk.itsodp** compiledModel)
        {
            return xjirtk.pgtjrg(core, modelPath, deviceName, propertyCount, compiledModel);
        }
        /// <summary>
        /// One pair. The count rule is the same as in the byte* path family.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth CompileModelFromFileUnicode(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, char* modelPath, byte* deviceName, global::System.IntPtr propertyCount, global::Iron.Ocr.Extensions.xjirtk.itsodp** compiledModel, global::System.IntPtr key1, global::System.IntPtr value1)
        {
            return xjirtk.pgtjrh(core, modelPath, deviceName, propertyCount, compiledModel, key1, value1);
        }
        public unsafe global::Iron.Ocr.Extensions.xjirth CompileModelFromFileUnicode(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, char* modelPath, byte* deviceName, global::System.IntPtr propertyCount, global::Iron.Ocr.Extensions.xjirtk.itsodp** compiledModel, global::System.IntPtr key1, global::System.IntPtr value1, global::System.IntPtr key2, global::System.IntPtr value2)
        {
            return xjirtk.pgtjri(core, modelPath, deviceName, propertyCount, compiledModel, key1, value1, key2, value2);
        }
        public unsafe global::Iron.Ocr.Extensions.xjirth CompileModelFromFileUnicode(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, char* modelPath, byte* deviceName, global::System.IntPtr propertyCount, global::Iron.Ocr.Extensions.xjirtk.itsodp** compiledModel, global::System.IntPtr key1, global::System.IntPtr value1, global::System.IntPtr key2, global::System.IntPtr value2, global::System.IntPtr key3, global::System.IntPtr value3)
        {
            return xjirtk.pgtjrj(core, modelPath, deviceName, propertyCount, compiledModel, key1, value1, key2, value2, key3, value3);
        }
        public unsafe global::Iron.Ocr.Extensions.xjirth CompileModelFromFileUnicode(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, char* modelPath, byte* deviceName, global::System.IntPtr propertyCount, global::Iron.Ocr.Extensions.xjirtk.itsodp** compiledModel, global::System.IntPtr key1, global::System.IntPtr value1, global::System.IntPtr key2, global::System.IntPtr value2, global::System.IntPtr key3, global::System.IntPtr value3, global::System.IntPtr key4, global::System.IntPtr value4)
        {
            return xjirtk.pgtjrk(core, modelPath, deviceName, propertyCount, compiledModel, key1, value1, key2, value2, key3, value3, key4, value4);
        }
        public unsafe global::Iron.Ocr.Extensions.xjirth CompileModelFromFileUnicode(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, char* modelPath, byte* deviceName, global::System.IntPtr propertyCount, global::Iron.Ocr.Extensions.xjirtk.itsodp** compiledModel, global::System.IntPtr key1, global::System.IntPtr value1, global::System.IntPtr key2, global::System.IntPtr value2, global::System.IntPtr key3, global::System.IntPtr value3, global::System.IntPtr key4, global::System.IntPtr value4, global::System.IntPtr key5, global::System.IntPtr value5)
        {
            return xjirtk.pgtjrl(core, modelPath, deviceName, propertyCount, compiledModel, key1, value1, key2, value2, key3, value3, key4, value4, key5, value5);
        }
        public unsafe global::Iron.Ocr.Extensions.xjirth CompileModelFromFileUnicode(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, char* modelPath, byte* deviceName, global::System.IntPtr propertyCount, global::Iron.Ocr.Extensions.xjirtk.itsodp** compiledModel, global::System.IntPtr key1, global::System.IntPtr value1, global::System.IntPtr key2, global::System.IntPtr value2, global::System.IntPtr key3, global::System.IntPtr value3, global::System.IntPtr key4, global::System.IntPtr value4, global::System.IntPtr key5, global::System.IntPtr value5, global::System.IntPtr key6, global::System.IntPtr value6)
        {
            return xjirtk.pgtjrm(core, modelPath, deviceName, propertyCount, compiledModel, key1, value1, key2, value2, key3, value3, key4, value4, key5, value5, key6, value6);
        }
        public unsafe global::Iron.Ocr.Extensions.xjirth CompileModelFromFileUnicode(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, char* modelPath, byte* deviceName, global::System.IntPtr propertyCount, global::Iron.Ocr.Extensions.xjirtk.itsodp** compiledModel, global::System.IntPtr key1, global::System.IntPtr value1, global::System.IntPtr key2, global::System.IntPtr value2, global::System.IntPtr key3, global::System.IntPtr value3, global::System.IntPtr key4, global::System.IntPtr value4, global::System.IntPtr key5, global::System.IntPtr value5, global::System.IntPtr key6, global::System.IntPtr value6, global::System.IntPtr key7, global::System.IntPtr value7)
        {
            return xjirtk.pgtjrn(core, modelPath, deviceName, propertyCount, compiledModel, key1, value1, key2, value2, key3, value3, key4, value4, key5, value5, key6, value6, key7, value7);
        }
        public unsafe global::Iron.Ocr.Extensions.xjirth CompileModelFromFileUnicode(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, char* modelPath, byte* deviceName, global::System.IntPtr propertyCount, global::Iron.Ocr.Extensions.xjirtk.itsodp** compiledModel, global::System.IntPtr key1, global::System.IntPtr value1, global::System.IntPtr key2, global::System.IntPtr value2, global::System.IntPtr key3, global::System.IntPtr value3, global::System.IntPtr key4, global::System.IntPtr value4, global::System.IntPtr key5, global::System.IntPtr value5, global::System.IntPtr key6, global::System.IntPtr value6, global::System.IntPtr key7, global::System.IntPtr value7, global::System.IntPtr key8, global::System.IntPtr value8)
        {
            return xjirtk.pgtjro(core, modelPath, deviceName, propertyCount, compiledModel, key1, value1, key2, value2, key3, value3, key4, value4, key5, value5, key6, value6, key7, value7, key8, value8);
        }
        public unsafe global::Iron.Ocr.Extensions.xjirth CompileModelFromFileUnicode(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, char* modelPath, byte* deviceName, global::System.IntPtr propertyCount, global::Iron.Ocr.Extensions.xjirtk.itsodp** compiledModel, global::System.IntPtr key1, global::System.IntPtr value1, global::System.IntPtr key2, global::System.IntPtr value2, global::System.IntPtr key3, global::System.IntPtr value3, global::System.IntPtr key4, global::System.IntPtr value4, global::System.IntPtr key5, global::System.IntPtr value5, global::System.IntPtr key6, global::System.IntPtr value6, global::System.IntPtr key7, global::System.IntPtr value7, global::System.IntPtr key8, global::System.IntPtr value8, global::System.IntPtr key9, global::System.IntPtr value9)
        {
            return xjirtk.pgtjrp(core, modelPath, deviceName, propertyCount, compiledModel, key1, value1, key2, value2, key3, value3, key4, value4, key5, value5, key6, value6, key7, value7, key8, value8, key9, value9);
        }
        /// <summary>
        /// Ten pairs is the largest Unicode form.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth CompileModelFromFileUnicode(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, char* modelPath, byte* deviceName, global::System.IntPtr propertyCount, global::Iron.Ocr.Extensions.xjirtk.itsodp** compiledModel, global::System.IntPtr key1, global::System.IntPtr value1, global::System.IntPtr key2, global::System.IntPtr value2, global::System.IntPtr key3, global::System.IntPtr value3, global::System.IntPtr key4, global::System.IntPtr value4, global::System.IntPtr key5, global::System.IntPtr value5, global::System.IntPtr key6, global::System.IntPtr value6, global::System.IntPtr key7, global::System.IntPtr value7, global::System.IntPtr key8, global::System.IntPtr value8, global::System.IntPtr key9, global::System.IntPtr value9, global::System.IntPtr key10, global::System.IntPtr value10)
        {
            return xjirtk.pgtjrq(core, modelPath, deviceName, propertyCount, compiledModel, key1, value1, key2, value2, key3, value3, key4, value4, key5, value5, key6, value6, key7, value7, key8, value8, key9, value9, key10, value10);
        }
        /// <summary>
        /// Zero-pair form, and unlike CompileModel and CreateContext this family has no count
        /// argument. The number of pairs is fixed solely by which overload, and so which xjirtk
        /// entry, is chosen.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth SetCoreProperty(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, byte* deviceName)
        {
            return xjirtk.pgtjrr(core, deviceName);
        }
        /// <summary>
        /// With no count argument, supplying one pair means calling this overload. Passing
        /// IntPtr.Zero pairs to a larger one would forward them as real arguments.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth SetCoreProperty(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, byte* deviceName, global::System.IntPtr key1, global::System.IntPtr value1)
        {
            return xjirtk.pgtjrs(core, deviceName, key1, value1);
        }
        public unsafe global::Iron.Ocr.Extensions.xjirth SetCoreProperty(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, byte* deviceName, global::System.IntPtr key1, global::System.IntPtr value1, global::System.IntPtr key2, global::System.IntPtr value2)
        {
            return xjirtk.pgtjrt(core, deviceName, key1, value1, key2, value2);
        }
        public unsafe global::Iron.Ocr.Extensions.xjirth SetCoreProperty(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, byte* deviceName, global::System.IntPtr key1, global::System.IntPtr value1, global::System.IntPtr key2, global::System.IntPtr value2, global::System.IntPtr key3, global::System.IntPtr value3)
        {
            return xjirtk.pgtjru(core, deviceName, key1, value1, key2, value2, key3, value3);
        }
        public unsafe global::Iron.Ocr.Extensions.xjirth SetCoreProperty(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, byte* deviceName, global::System.IntPtr key1, global::System.IntPtr value1, global::System.IntPtr key2, global::System.IntPtr value2, global::System.IntPtr key3, global::System.IntPtr value3, global::System.IntPtr key4, global::System.IntPtr value4)
        {
            return xjirtk.pgtjrv(core, deviceName, key1, value1, key2, value2, key3, value3, key4, value4);
        }
        /// <summary>
        /// Five pairs, forwarded in key-then-value order.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth SetCoreProperty(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, byte* deviceName, global::System.IntPtr key1, global::System.IntPtr value1, global::System.IntPtr key2, global::System.IntPtr value2, global::System.IntPtr key3, global::System.IntPtr value3, global::System.IntPtr key4, global::System.IntPtr value4, global::System.IntPtr key5, global::System.IntPtr value5)
        {
            return xjirtk.pgtjrw(core, deviceName, key1, value1, key2, value2, key3, value3, key4, value4, key5, value5);
        }
        public unsafe global::Iron.Ocr.Extensions.xjirth SetCoreProperty(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, byte* deviceName, global::System.IntPtr key1, global::System.IntPtr value1, global::System.IntPtr key2, global::System.IntPtr value2, global::System.IntPtr key3, global::System.IntPtr value3, global::System.IntPtr key4, global::System.IntPtr value4, global::System.IntPtr key5, global::System.IntPtr value5, global::System.IntPtr key6, global::System.IntPtr value6)
        {
            return xjirtk.pgtjrx(core, deviceName, key1, value1, key2, value2, key3, value3, key4, value4, key5, value5, key6, value6);
        }
        public unsafe global::Iron.Ocr.Extensions.xjirth SetCoreProperty(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, byte* deviceName, global::System.IntPtr key1, global::System.IntPtr value1, global::System.IntPtr key2, global::System.IntPtr value2, global::System.IntPtr key3, global::System.IntPtr value3, global::System.IntPtr key4, global::System.IntPtr value4, global::System.IntPtr key5, global::System.IntPtr value5, global::System.IntPtr key6, global::System.IntPtr value6, global::System.IntPtr key7, global::System.IntPtr value7)
        {
            return xjirtk.pgtjry(core, deviceName, key1, value1, key2, value2, key3, value3, key4, value4, key5, value5, key6, value6, key7, value7);
        }
        public unsafe global::Iron.Ocr.Extensions.xjirth SetCoreProperty(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, byte* deviceName, global::System.IntPtr key1, global::System.IntPtr value1, global::System.IntPtr key2, global::System.IntPtr value2, global::System.IntPtr key3, global::System.IntPtr value3, global::System.IntPtr key4, global::System.IntPtr value4, global::System.IntPtr key5, global::System.IntPtr value5, global::System.IntPtr key6, global::System.IntPtr value6, global::System.IntPtr key7, global::System.IntPtr value7, global::System.IntPtr key8, global::System.IntPtr value8)
        {
            return xjirtk.pgtjrz(core, deviceName, key1, value1, key2, value2, key3, value3, key4, value4, key5, value5, key6, value6, key7, value7, key8, value8);
        }
        public unsafe global::Iron.Ocr.Extensions.xjirth SetCoreProperty(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, byte* deviceName, global::System.IntPtr key1, global::System.IntPtr value1, global::System.IntPtr key2, global::System.IntPtr value2, global::System.IntPtr key3, global::System.IntPtr value3, global::System.IntPtr key4, global::System.IntPtr value4, global::System.IntPtr key5, global::System.IntPtr value5, global::System.IntPtr key6, global::System.IntPtr value6, global::System.IntPtr key7, global::System.IntPtr value7, global::System.IntPtr key8, global::System.IntPtr value8, global::System.IntPtr key9, global::System.IntPtr value9)
        {
            return xjirtk.pgtjsa(core, deviceName, key1, value1, key2, value2, key3, value3, key4, value4, key5, value5, key6, value6, key7, value7, key8, value8, key9, value9);
        }
        /// <summary>
        /// Ten pairs is the largest form of this family.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth SetCoreProperty(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, byte* deviceName, global::System.IntPtr key1, global::System.IntPtr value1, global::System.IntPtr key2, global::System.IntPtr value2, global::System.IntPtr key3, global::System.IntPtr value3, global::System.IntPtr key4, global::System.IntPtr value4, global::System.IntPtr key5, global::System.IntPtr value5, global::System.IntPtr key6, global::System.IntPtr value6, global::System.IntPtr key7, global::System.IntPtr value7, global::System.IntPtr key8, global::System.IntPtr value8, global::System.IntPtr key9, global::System.IntPtr value9, global::System.IntPtr key10, global::System.IntPtr value10)
        {
            return xjirtk.pgtjsb(core, deviceName, key1, value1, key2, value2, key3, value3, key4, value4, key5, value5, key6, value6, key7, value7, key8, value8, key9, value9, key10, value10);
        }
        /// <summary>
        /// Reads a single property for deviceName. The value arrives through a byte** of the type
        /// Free takes, whereas SetCoreProperty sends values as IntPtr.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth GetCoreProperty(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, byte* deviceName, byte* key, byte** value)
        {
            return xjirtk.pgtjsc(core, deviceName, key, value);
        }
        /// <summary>
        /// Takes a single pointer, so it fills itsodu storage the caller provides.
        /// FreeAvailableDevices later receives that address.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth GetAvailableDevices(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, global::Iron.Ocr.Extensions.xjirtk.itsodu* devices)
        {
            return xjirtk.pgtjsd(core, devices);
        }
        /// <summary>
        /// One of the few Free methods that return a xjirth status, so its result can be checked.
        /// FreeCore, FreeModel and FreeTensor return nothing.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth FreeAvailableDevices(global::Iron.Ocr.Extensions.xjirtk.itsodu* devices)
        {
            return xjirtk.pgtjse(devices);
        }
        /// <summary>
        /// Builds a compiled model from content bytes and an explicit pointer-sized contentSize. It
        /// writes the same itsodp type CompileModel does, and accepts no property pairs.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth ImportModel(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, byte* content, global::System.IntPtr contentSize, byte* deviceName, global::Iron.Ocr.Extensions.xjirtk.itsodp** compiledModel)
        {
            return xjirtk.pgtjsf(core, content, contentSize, deviceName, compiledModel);
        }
        /// <summary>
        /// Fills itsodt storage the caller provides for one device. FreeVersions takes that same
        /// pointer type.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth GetVersionsByDeviceName(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, byte* deviceName, global::Iron.Ocr.Extensions.xjirtk.itsodt* versions)
        {
            return xjirtk.pgtjsg(core, deviceName, versions);
        }
        /// <summary>
        /// Returns no status, unlike FreeAvailableDevices.
        /// </summary>
        public unsafe void FreeVersions(global::Iron.Ocr.Extensions.xjirtk.itsodt* versions)
        {
            xjirtk.pgtjsh(versions);
        }
        /// <summary>
        /// Zero-pair form of CreateContext. The count is named argumentCount here but, like
        /// propertyCount, is passed through unchecked next to up to ten key/value pairs. The itsoem
        /// written through context feeds CompileModelWithContext and CreateRemoteTensor.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth CreateContext(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, byte* deviceName, global::System.IntPtr argumentCount, global::Iron.Ocr.Extensions.xjirtk.itsoem** context)
        {
            return xjirtk.pgtjsi(core, deviceName, argumentCount, context);
        }
        /// <summary>
        /// One pair, placed after the context out parameter, the same position as in the
        /// CompileModel family.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth CreateContext(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, byte* deviceName, global::System.IntPtr argumentCount, global::Iron.Ocr.Extensions.xjirtk.itsoem** context, global::System.IntPtr key1, global::System.IntPtr value1)
        {
            return xjirtk.pgtjsj(core, deviceName, argumentCount, context, key1, value1);
        }
        public unsafe global::Iron.Ocr.Extensions.xjirth CreateContext(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, byte* deviceName, global::System.IntPtr argumentCount, global::Iron.Ocr.Extensions.xjirtk.itsoem** context, global::System.IntPtr key1, global::System.IntPtr value1, global::System.IntPtr key2, global::System.IntPtr value2)
        {
            return xjirtk.pgtjsk(core, deviceName, argumentCount, context, key1, value1, key2, value2);
        }
        public unsafe global::Iron.Ocr.Extensions.xjirth CreateContext(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, byte* deviceName, global::System.IntPtr argumentCount, global::Iron.Ocr.Extensions.xjirtk.itsoem** context, global::System.IntPtr key1, global::System.IntPtr value1, global::System.IntPtr key2, global::System.IntPtr value2, global::System.IntPtr key3, global::System.IntPtr value3)
        {
            return xjirtk.pgtjsl(core, deviceName, argumentCount, context, key1, value1, key2, value2, key3, value3);
        }
        public unsafe global::Iron.Ocr.Extensions.xjirth CreateContext(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, byte* deviceName, global::System.IntPtr argumentCount, global::Iron.Ocr.Extensions.xjirtk.itsoem** context, global::System.IntPtr key1, global::System.IntPtr value1, global::System.IntPtr key2, global::System.IntPtr value2, global::System.IntPtr key3, global::System.IntPtr value3, global::System.IntPtr key4, global::System.IntPtr value4)
        {
            return xjirtk.pgtjsm(core, deviceName, argumentCount, context, key1, value1, key2, value2, key3, value3, key4, value4);
        }
        public unsafe global::Iron.Ocr.Extensions.xjirth CreateContext(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, byte* deviceName, global::System.IntPtr argumentCount, global::Iron.Ocr.Extensions.xjirtk.itsoem** context, global::System.IntPtr key1, global::System.IntPtr value1, global::System.IntPtr key2, global::System.IntPtr value2, global::System.IntPtr key3, global::System.IntPtr value3, global::System.IntPtr key4, global::System.IntPtr value4, global::System.IntPtr key5, global::System.IntPtr value5)
        {
            return xjirtk.pgtjsn(core, deviceName, argumentCount, context, key1, value1, key2, value2, key3, value3, key4, value4, key5, value5);
        }
        public unsafe global::Iron.Ocr.Extensions.xjirth CreateContext(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, byte* deviceName, global::System.IntPtr argumentCount, global::Iron.Ocr.Extensions.xjirtk.itsoem** context, global::System.IntPtr key1, global::System.IntPtr value1, global::System.IntPtr key2, global::System.IntPtr value2, global::System.IntPtr key3, global::System.IntPtr value3, global::System.IntPtr key4, global::System.IntPtr value4, global::System.IntPtr key5, global::System.IntPtr value5, global::System.IntPtr key6, global::System.IntPtr value6)
        {
            return xjirtk.pgtjso(core, deviceName, argumentCount, context, key1, value1, key2, value2, key3, value3, key4, value4, key5, value5, key6, value6);
        }
        public unsafe global::Iron.Ocr.Extensions.xjirth CreateContext(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, byte* deviceName, global::System.IntPtr argumentCount, global::Iron.Ocr.Extensions.xjirtk.itsoem** context, global::System.IntPtr key1, global::System.IntPtr value1, global::System.IntPtr key2, global::System.IntPtr value2, global::System.IntPtr key3, global::System.IntPtr value3, global::System.IntPtr key4, global::System.IntPtr value4, global::System.IntPtr key5, global::System.IntPtr value5, global::System.IntPtr key6, global::System.IntPtr value6, global::System.IntPtr key7, global::System.IntPtr value7)
        {
            return xjirtk.pgtjsp(core, deviceName, argumentCount, context, key1, value1, key2, value2, key3, value3, key4, value4, key5, value5, key6, value6, key7, value7);
        }
        public unsafe global::Iron.Ocr.Extensions.xjirth CreateContext(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, byte* deviceName, global::System.IntPtr argumentCount, global::Iron.Ocr.Extensions.xjirtk.itsoem** context, global::System.IntPtr key1, global::System.IntPtr value1, global::System.IntPtr key2, global::System.IntPtr value2, global::System.IntPtr key3, global::System.IntPtr value3, global::System.IntPtr key4, global::System.IntPtr value4, global::System.IntPtr key5, global::System.IntPtr value5, global::System.IntPtr key6, global::System.IntPtr value6, global::System.IntPtr key7, global::System.IntPtr value7, global::System.IntPtr key8, global::System.IntPtr value8)
        {
            return xjirtk.pgtjsq(core, deviceName, argumentCount, context, key1, value1, key2, value2, key3, value3, key4, value4, key5, value5, key6, value6, key7, value7, key8, value8);
        }
        public unsafe global::Iron.Ocr.Extensions.xjirth CreateContext(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, byte* deviceName, global::System.IntPtr argumentCount, global::Iron.Ocr.Extensions.xjirtk.itsoem** context, global::System.IntPtr key1, global::System.IntPtr value1, global::System.IntPtr key2, global::System.IntPtr value2, global::System.IntPtr key3, global::System.IntPtr value3, global::System.IntPtr key4, global::System.IntPtr value4, global::System.IntPtr key5, global::System.IntPtr value5, global::System.IntPtr key6, global::System.IntPtr value6, global::System.IntPtr key7, global::System.IntPtr value7, global::System.IntPtr key8, global::System.IntPtr value8, global::System.IntPtr key9, global::System.IntPtr value9)
        {
            return xjirtk.pgtjsr(core, deviceName, argumentCount, context, key1, value1, key2, value2, key3, value3, key4, value4, key5, value5, key6, value6, key7, value7, key8, value8, key9, value9);
        }
        /// <summary>
        /// Ten pairs is the largest form of this family.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth CreateContext(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, byte* deviceName, global::System.IntPtr argumentCount, global::Iron.Ocr.Extensions.xjirtk.itsoem** context, global::System.IntPtr key1, global::System.IntPtr value1, global::System.IntPtr key2, global::System.IntPtr value2, global::System.IntPtr key3, global::System.IntPtr value3, global::System.IntPtr key4, global::System.IntPtr value4, global::System.IntPtr key5, global::System.IntPtr value5, global::System.IntPtr key6, global::System.IntPtr value6, global::System.IntPtr key7, global::System.IntPtr value7, global::System.IntPtr key8, global::System.IntPtr value8, global::System.IntPtr key9, global::System.IntPtr value9, global::System.IntPtr key10, global::System.IntPtr value10)
        {
            return xjirtk.pgtjss(core, deviceName, argumentCount, context, key1, value1, key2, value2, key3, value3, key4, value4, key5, value5, key6, value6, key7, value7, key8, value8, key9, value9, key10, value10);
        }
        /// <summary>
        /// Has no deviceName parameter: the itsoem context from CreateContext or
        /// GetCompiledModelContext stands where CompileModel takes a device name. The overloads up
        /// to key10/value10 follow the CompileModel pair and count rules.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth CompileModelWithContext(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, global::Iron.Ocr.Extensions.xjirtk.itsoeb* model, global::Iron.Ocr.Extensions.xjirtk.itsoem* context, global::System.IntPtr propertyCount, global::Iron.Ocr.Extensions.xjirtk.itsodp** compiledModel)
        {
            return xjirtk.pgtjst(core, model, context, propertyCount, compiledModel);
        }
        /// <summary>
        /// One pair; the context pointer is forwarded without any check.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth CompileModelWithContext(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, global::Iron.Ocr.Extensions.xjirtk.itsoeb* model, global::Iron.Ocr.Extensions.xjirtk.itsoem* context, global::System.IntPtr propertyCount, global::Iron.Ocr.Extensions.xjirtk.itsodp** compiledModel, global::System.IntPtr key1, global::System.IntPtr value1)
        {
            return xjirtk.pgtjsu(core, model, context, propertyCount, compiledModel, key1, value1);
        }
        public unsafe global::Iron.Ocr.Extensions.xjirth CompileModelWithContext(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, global::Iron.Ocr.Extensions.xjirtk.itsoeb* model, global::Iron.Ocr.Extensions.xjirtk.itsoem* context, global::System.IntPtr propertyCount, global::Iron.Ocr.Extensions.xjirtk.itsodp** compiledModel, global::System.IntPtr key1, global::System.IntPtr value1, global::System.IntPtr key2, global::System.IntPtr value2)
        {
            return xjirtk.pgtjsv(core, model, context, propertyCount, compiledModel, key1, value1, key2, value2);
        }
        public unsafe global::Iron.Ocr.Extensions.xjirth CompileModelWithContext(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, global::Iron.Ocr.Extensions.xjirtk.itsoeb* model, global::Iron.Ocr.Extensions.xjirtk.itsoem* context, global::System.IntPtr propertyCount, global::Iron.Ocr.Extensions.xjirtk.itsodp** compiledModel, global::System.IntPtr key1, global::System.IntPtr value1, global::System.IntPtr key2, global::System.IntPtr value2, global::System.IntPtr key3, global::System.IntPtr value3)
        {
            return xjirtk.pgtjsw(core, model, context, propertyCount, compiledModel, key1, value1, key2, value2, key3, value3);
        }
        public unsafe global::Iron.Ocr.Extensions.xjirth CompileModelWithContext(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, global::Iron.Ocr.Extensions.xjirtk.itsoeb* model, global::Iron.Ocr.Extensions.xjirtk.itsoem* context, global::System.IntPtr propertyCount, global::Iron.Ocr.Extensions.xjirtk.itsodp** compiledModel, global::System.IntPtr key1, global::System.IntPtr value1, global::System.IntPtr key2, global::System.IntPtr value2, global::System.IntPtr key3, global::System.IntPtr value3, global::System.IntPtr key4, global::System.IntPtr value4)
        {
            return xjirtk.pgtjsx(core, model, context, propertyCount, compiledModel, key1, value1, key2, value2, key3, value3, key4, value4);
        }
        public unsafe global::Iron.Ocr.Extensions.xjirth CompileModelWithContext(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, global::Iron.Ocr.Extensions.xjirtk.itsoeb* model, global::Iron.Ocr.Extensions.xjirtk.itsoem* context, global::System.IntPtr propertyCount, global::Iron.Ocr.Extensions.xjirtk.itsodp** compiledModel, global::System.IntPtr key1, global::System.IntPtr value1, global::System.IntPtr key2, global::System.IntPtr value2, global::System.IntPtr key3, global::System.IntPtr value3, global::System.IntPtr key4, global::System.IntPtr value4, global::System.IntPtr key5, global::System.IntPtr value5)
        {
            return xjirtk.pgtjsy(core, model, context, propertyCount, compiledModel, key1, value1, key2, value2, key3, value3, key4, value4, key5, value5);
        }
        public unsafe global::Iron.Ocr.Extensions.xjirth CompileModelWithContext(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, global::Iron.Ocr.Extensions.xjirtk.itsoeb* model, global::Iron.Ocr.Extensions.xjirtk.itsoem* context, global::System.IntPtr propertyCount, global::Iron.Ocr.Extensions.xjirtk.itsodp** compiledModel, global::System.IntPtr key1, global::System.IntPtr value1, global::System.IntPtr key2, global::System.IntPtr value2, global::System.IntPtr key3, global::System.IntPtr value3, global::System.IntPtr key4, global::System.IntPtr value4, global::System.IntPtr key5, global::System.IntPtr value5, global::System.IntPtr key6, global::System.IntPtr value6)
        {
            return xjirtk.pgtjsz(core, model, context, propertyCount, compiledModel, key1, value1, key2, value2, key3, value3, key4, value4, key5, value5, key6, value6);
        }
        public unsafe global::Iron.Ocr.Extensions.xjirth CompileModelWithContext(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, global::Iron.Ocr.Extensions.xjirtk.itsoeb* model, global::Iron.Ocr.Extensions.xjirtk.itsoem* context, global::System.IntPtr propertyCount, global::Iron.Ocr.Extensions.xjirtk.itsodp** compiledModel, global::System.IntPtr key1, global::System.IntPtr value1, global::System.IntPtr key2, global::System.IntPtr value2, global::System.IntPtr key3, global::System.IntPtr value3, global::System.IntPtr key4, global::System.IntPtr value4, global::System.IntPtr key5, global::System.IntPtr value5, global::System.IntPtr key6, global::System.IntPtr value6, global::System.IntPtr key7, global::System.IntPtr value7)
        {
            return xjirtk.pgtjta(core, model, context, propertyCount, compiledModel, key1, value1, key2, value2, key3, value3, key4, value4, key5, value5, key6, value6, key7, value7);
        }
        public unsafe global::Iron.Ocr.Extensions.xjirth CompileModelWithContext(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, global::Iron.Ocr.Extensions.xjirtk.itsoeb* model, global::Iron.Ocr.Extensions.xjirtk.itsoem* context, global::System.IntPtr propertyCount, global::Iron.Ocr.Extensions.xjirtk.itsodp** compiledModel, global::System.IntPtr key1, global::System.IntPtr value1, global::System.IntPtr key2, global::System.IntPtr value2, global::System.IntPtr key3, global::System.IntPtr value3, global::System.IntPtr key4, global::System.IntPtr value4, global::System.IntPtr key5, global::System.IntPtr value5, global::System.IntPtr key6, global::System.IntPtr value6, global::System.IntPtr key7, global::System.IntPtr value7, global::System.IntPtr key8, global::System.IntPtr value8)
        {
            return xjirtk.pgtjtb(core, model, context, propertyCount, compiledModel, key1, value1, key2, value2, key3, value3, key4, value4, key5, value5, key6, value6, key7, value7, key8, value8);
        }
        public unsafe global::Iron.Ocr.Extensions.xjirth CompileModelWithContext(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, global::Iron.Ocr.Extensions.xjirtk.itsoeb* model, global::Iron.Ocr.Extensions.xjirtk.itsoem* context, global::System.IntPtr propertyCount, global::Iron.Ocr.Extensions.xjirtk.itsodp** compiledModel, global::System.IntPtr key1, global::System.IntPtr value1, global::System.IntPtr key2, global::System.IntPtr value2, global::System.IntPtr key3, global::System.IntPtr value3, global::System.IntPtr key4, global::System.IntPtr value4, global::System.IntPtr key5, global::System.IntPtr value5, global::System.IntPtr key6, global::System.IntPtr value6, global::System.IntPtr key7, global::System.IntPtr value7, global::System.IntPtr key8, global::System.IntPtr value8, global::System.IntPtr key9, global::System.IntPtr value9)
        {
            return xjirtk.pgtjtc(core, model, context, propertyCount, compiledModel, key1, value1, key2, value2, key3, value3, key4, value4, key5, value5, key6, value6, key7, value7, key8, value8, key9, value9);
        }
        /// <summary>
        /// Ten pairs is the largest form of this family.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth CompileModelWithContext(global::Iron.Ocr.Extensions.xjirtk.itsodq* core, global::Iron.Ocr.Extensions.xjirtk.itsoeb* model, global::Iron.Ocr.Extensions.xjirtk.itsoem* context, global::System.IntPtr propertyCount, global::Iron.Ocr.Extensions.xjirtk.itsodp** compiledModel, global::System.IntPtr key1, global::System.IntPtr value1, global::System.IntPtr key2, global::System.IntPtr value2, global::System.IntPtr key3, global::System.IntPtr value3, global::System.IntPtr key4, global::System.IntPtr value4, global::System.IntPtr key5, global::System.IntPtr value5, global::System.IntPtr key6, global::System.IntPtr value6, global::System.IntPtr key7, global::System.IntPtr value7, global::System.IntPtr key8, global::System.IntPtr value8, global::System.IntPtr key9, global::System.IntPtr value9, global::System.IntPtr key10, global::System.IntPtr value10)
        {
            return xjirtk.pgtjtd(core, model, context, propertyCount, compiledModel, key1, value1, key2, value2, key3, value3, key4, value4, key5, value5, key6, value6, key7, value7, key8, value8, key9, value9, key10, value10);
        }
        /// <summary>
        /// Needs no unsafe context because it takes no pointers. It neither reads nor sets released
        /// and frees no handle held by callers, and Release never calls it.
        /// </summary>
        public void Shutdown()
        {
            xjirtk.pgtjte();
        }
        /// <summary>
        /// Takes the itsodv by value and returns bool rather than a status, so a failure inside
        /// xjirtk.pgtjtf gives the caller no status to check. It needs no unsafe context.
        /// </summary>
        public bool IsDimensionDynamic(global::Iron.Ocr.Extensions.xjirtk.itsodv dimension)
        {
            return xjirtk.pgtjtf(dimension);
        }
        /// <summary>
        /// Binds a tensor to a request by byte* name. SetTensorByPort and SetTensorByConstPort bind
        /// by port, and the index forms by position.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth SetTensor(global::Iron.Ocr.Extensions.xjirtk.itsodw* inferRequest, byte* tensorName, global::Iron.Ocr.Extensions.xjirtk.itsoeo* tensor)
        {
            return xjirtk.pgtjtg(inferRequest, tensorName, tensor);
        }
        /// <summary>
        /// Takes a non-const itsoed port, as written by GetModelInput and GetModelOutput.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth SetTensorByPort(global::Iron.Ocr.Extensions.xjirtk.itsodw* inferRequest, global::Iron.Ocr.Extensions.xjirtk.itsoed* port, global::Iron.Ocr.Extensions.xjirtk.itsoeo* tensor)
        {
            return xjirtk.pgtjth(inferRequest, port, tensor);
        }
        /// <summary>
        /// Takes the itsoec ports from the compiled-model and const getters, the type FreeConstPort
        /// accepts.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth SetTensorByConstPort(global::Iron.Ocr.Extensions.xjirtk.itsodw* inferRequest, global::Iron.Ocr.Extensions.xjirtk.itsoec* port, global::Iron.Ocr.Extensions.xjirtk.itsoeo* tensor)
        {
            return xjirtk.pgtjti(inferRequest, port, tensor);
        }
        /// <summary>
        /// index is pointer-sized. SetInputTensorByIndex and SetOutputTensorByIndex have identical
        /// signatures, so the compiler cannot catch a mix-up between them.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth SetInputTensorByIndex(global::Iron.Ocr.Extensions.xjirtk.itsodw* inferRequest, global::System.IntPtr index, global::Iron.Ocr.Extensions.xjirtk.itsoeo* tensor)
        {
            return xjirtk.pgtjtj(inferRequest, index, tensor);
        }
        /// <summary>
        /// No name or index, so it addresses a lone input. SetInputTensorByIndex covers models with
        /// several.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth SetInputTensor(global::Iron.Ocr.Extensions.xjirtk.itsodw* inferRequest, global::Iron.Ocr.Extensions.xjirtk.itsoeo* tensor)
        {
            return xjirtk.pgtjtk(inferRequest, tensor);
        }
        /// <summary>
        /// Output-side twin of SetInputTensorByIndex, with the same parameter types.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth SetOutputTensorByIndex(global::Iron.Ocr.Extensions.xjirtk.itsodw* inferRequest, global::System.IntPtr index, global::Iron.Ocr.Extensions.xjirtk.itsoeo* tensor)
        {
            return xjirtk.pgtjtl(inferRequest, index, tensor);
        }
        /// <summary>
        /// No name or index, so it addresses a lone output.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth SetOutputTensor(global::Iron.Ocr.Extensions.xjirtk.itsodw* inferRequest, global::Iron.Ocr.Extensions.xjirtk.itsoeo* tensor)
        {
            return xjirtk.pgtjtm(inferRequest, tensor);
        }
        /// <summary>
        /// Writes an itsoeo handle through tensor. That handle can then go to GetTensorData,
        /// GetTensorShape, GetTensorSize and FreeTensor.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth GetTensor(global::Iron.Ocr.Extensions.xjirtk.itsodw* inferRequest, byte* tensorName, global::Iron.Ocr.Extensions.xjirtk.itsoeo** tensor)
        {
            return xjirtk.pgtjtn(inferRequest, tensorName, tensor);
        }
        /// <summary>
        /// Looks the tensor up by an itsoec port from the compiled-model or const getters.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth GetTensorByConstPort(global::Iron.Ocr.Extensions.xjirtk.itsodw* inferRequest, global::Iron.Ocr.Extensions.xjirtk.itsoec* port, global::Iron.Ocr.Extensions.xjirtk.itsoeo** tensor)
        {
            return xjirtk.pgtjto(inferRequest, port, tensor);
        }
        /// <summary>
        /// Looks the tensor up by a non-const itsoed port.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth GetTensorByPort(global::Iron.Ocr.Extensions.xjirtk.itsodw* inferRequest, global::Iron.Ocr.Extensions.xjirtk.itsoed* port, global::Iron.Ocr.Extensions.xjirtk.itsoeo** tensor)
        {
            return xjirtk.pgtjtp(inferRequest, port, tensor);
        }
        /// <summary>
        /// Pointer-sized index, the same type as the counts from the InputsSize getters.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth GetInputTensorByIndex(global::Iron.Ocr.Extensions.xjirtk.itsodw* inferRequest, global::System.IntPtr index, global::Iron.Ocr.Extensions.xjirtk.itsoeo** tensor)
        {
            return xjirtk.pgtjtq(inferRequest, index, tensor);
        }
        /// <summary>
        /// No name or index; reads the lone input tensor.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth GetInputTensor(global::Iron.Ocr.Extensions.xjirtk.itsodw* inferRequest, global::Iron.Ocr.Extensions.xjirtk.itsoeo** tensor)
        {
            return xjirtk.pgtjtr(inferRequest, tensor);
        }
        /// <summary>
        /// Pointer-sized index, matched to the count from GetCompiledModelOutputsSize.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth GetOutputTensorByIndex(global::Iron.Ocr.Extensions.xjirtk.itsodw* inferRequest, global::System.IntPtr index, global::Iron.Ocr.Extensions.xjirtk.itsoeo** tensor)
        {
            return xjirtk.pgtjts(inferRequest, index, tensor);
        }
        /// <summary>
        /// No name or index; reads the lone output tensor.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth GetOutputTensor(global::Iron.Ocr.Extensions.xjirtk.itsodw* inferRequest, global::Iron.Ocr.Extensions.xjirtk.itsoeo** tensor)
        {
            return xjirtk.pgtjtt(inferRequest, tensor);
        }
        /// <summary>
        /// Runs the request in one call. The split route is StartAsync followed by Wait or WaitFor
        /// on the same itsodw handle.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth Infer(global::Iron.Ocr.Extensions.xjirtk.itsodw* inferRequest)
        {
            return xjirtk.pgtjtu(inferRequest);
        }
        /// <summary>
        /// Takes the same itsodw request as StartAsync and reports through a xjirth status.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth Cancel(global::Iron.Ocr.Extensions.xjirtk.itsodw* inferRequest)
        {
            return xjirtk.pgtjtv(inferRequest);
        }
        /// <summary>
        /// Completion is observed through Wait, WaitFor or the itsodx callback given to
        /// SetCallback, all of which take this same request handle.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth StartAsync(global::Iron.Ocr.Extensions.xjirtk.itsodw* inferRequest)
        {
            return xjirtk.pgtjtw(inferRequest);
        }
        /// <summary>
        /// Takes only the request, with no timeout. WaitFor is the bounded form.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth Wait(global::Iron.Ocr.Extensions.xjirtk.itsodw* inferRequest)
        {
            return xjirtk.pgtjtx(inferRequest);
        }
        /// <summary>
        /// timeout is a 64-bit long forwarded unchanged, with no conversion of units here.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth WaitFor(global::Iron.Ocr.Extensions.xjirtk.itsodw* inferRequest, long timeout)
        {
            return xjirtk.pgtjty(inferRequest, timeout);
        }
        /// <summary>
        /// callback is a pointer to an itsodx struct. This class keeps no reference to it or to
        /// anything it points at, so keeping those alive and unmoved is left to the caller.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth SetCallback(global::Iron.Ocr.Extensions.xjirtk.itsodw* inferRequest, global::Iron.Ocr.Extensions.xjirtk.itsodx* callback)
        {
            return xjirtk.pgtjtz(inferRequest, callback);
        }
        /// <summary>
        /// Takes the itsodw from CreateInferRequest and returns no status.
        /// </summary>
        public unsafe void FreeInferRequest(global::Iron.Ocr.Extensions.xjirtk.itsodw* inferRequest)
        {
            xjirtk.pgtjua(inferRequest);
        }
        /// <summary>
        /// Takes a single pointer, so it fills itsodz storage the caller provides.
        /// FreeProfilingInfo receives that address.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth GetProfilingInfo(global::Iron.Ocr.Extensions.xjirtk.itsodw* inferRequest, global::Iron.Ocr.Extensions.xjirtk.itsodz* profilingInfo)
        {
            return xjirtk.pgtjub(inferRequest, profilingInfo);
        }
        /// <summary>
        /// Returns a xjirth status, unlike most Free methods.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth FreeProfilingInfo(global::Iron.Ocr.Extensions.xjirtk.itsodz* profilingInfo)
        {
            return xjirtk.pgtjuc(profilingInfo);
        }
        /// <summary>
        /// layoutDescription is a byte pointer. The itsoea written here goes to ConvertLayout,
        /// SetInputTensorLayout, SetInputModelLayout, LayoutToString and FreeLayout.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth CreateLayout(byte* layoutDescription, global::Iron.Ocr.Extensions.xjirtk.itsoea** layout)
        {
            return xjirtk.pgtjud(layoutDescription, layout);
        }
        /// <summary>
        /// Takes the itsoea from CreateLayout and returns no status.
        /// </summary>
        public unsafe void FreeLayout(global::Iron.Ocr.Extensions.xjirtk.itsoea* layout)
        {
            xjirtk.pgtjue(layout);
        }
        /// <summary>
        /// Returns a native byte pointer rather than a managed string, as PartialShapeToString does.
        /// </summary>
        public unsafe byte* LayoutToString(global::Iron.Ocr.Extensions.xjirtk.itsoea* layout)
        {
            return xjirtk.pgtjuf(layout);
        }
        /// <summary>
        /// Takes the itsoeb type written by ReadModel, ReadModelUnicode, ReadModelFromMemory,
        /// ReadModelFromMemoryBuffer, GetRuntimeModel and BuildPrePostProcessor. It returns no
        /// status.
        /// </summary>
        public unsafe void FreeModel(global::Iron.Ocr.Extensions.xjirtk.itsoeb* model)
        {
            xjirtk.pgtjug(model);
        }
        /// <summary>
        /// The Const getters write itsoec ports and the plain getters write itsoed. FreeConstPort
        /// and FreePort take them respectively, and GetPortShape is the only shape reader that
        /// accepts itsoed.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth GetModelConstInput(global::Iron.Ocr.Extensions.xjirtk.itsoeb* model, global::Iron.Ocr.Extensions.xjirtk.itsoec** port)
        {
            return xjirtk.pgtjuh(model, port);
        }
        /// <summary>
        /// byte* name with no length, as with the compiled-model name getters.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth GetModelConstInputByName(global::Iron.Ocr.Extensions.xjirtk.itsoeb* model, byte* name, global::Iron.Ocr.Extensions.xjirtk.itsoec** port)
        {
            return xjirtk.pgtjui(model, name, port);
        }
        /// <summary>
        /// Pointer-sized index, bounded by GetModelInputsSize.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth GetModelConstInputByIndex(global::Iron.Ocr.Extensions.xjirtk.itsoeb* model, global::System.IntPtr index, global::Iron.Ocr.Extensions.xjirtk.itsoec** port)
        {
            return xjirtk.pgtjuj(model, index, port);
        }
        /// <summary>
        /// Writes a non-const itsoed port, usable with SetTensorByPort, GetPortShape and
        /// ReshapeModelByPorts.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth GetModelInput(global::Iron.Ocr.Extensions.xjirtk.itsoeb* model, global::Iron.Ocr.Extensions.xjirtk.itsoed** port)
        {
            return xjirtk.pgtjuk(model, port);
        }
        /// <summary>
        /// byte* name with no length; the port comes back as itsoed.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth GetModelInputByName(global::Iron.Ocr.Extensions.xjirtk.itsoeb* model, byte* name, global::Iron.Ocr.Extensions.xjirtk.itsoed** port)
        {
            return xjirtk.pgtjul(model, name, port);
        }
        /// <summary>
        /// Pointer-sized index bounded by GetModelInputsSize; the result is an itsoed port.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth GetModelInputByIndex(global::Iron.Ocr.Extensions.xjirtk.itsoeb* model, global::System.IntPtr index, global::Iron.Ocr.Extensions.xjirtk.itsoed** port)
        {
            return xjirtk.pgtjum(model, index, port);
        }
        /// <summary>
        /// Const counterpart of GetModelOutput, writing an itsoec port.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth GetModelConstOutput(global::Iron.Ocr.Extensions.xjirtk.itsoeb* model, global::Iron.Ocr.Extensions.xjirtk.itsoec** port)
        {
            return xjirtk.pgtjun(model, port);
        }
        public unsafe global::Iron.Ocr.Extensions.xjirth GetModelConstOutputByName(global::Iron.Ocr.Extensions.xjirtk.itsoeb* model, byte* name, global::Iron.Ocr.Extensions.xjirtk.itsoec** port)
        {
            return xjirtk.pgtjuo(model, name, port);
        }
        /// <summary>
        /// Pointer-sized index bounded by GetModelOutputsSize.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth GetModelConstOutputByIndex(global::Iron.Ocr.Extensions.xjirtk.itsoeb* model, global::System.IntPtr index, global::Iron.Ocr.Extensions.xjirtk.itsoec** port)
        {
            return xjirtk.pgtjup(model, index, port);
        }
        /// <summary>
        /// Writes an itsoed port; FreePort takes it.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth GetModelOutput(global::Iron.Ocr.Extensions.xjirtk.itsoeb* model, global::Iron.Ocr.Extensions.xjirtk.itsoed** port)
        {
            return xjirtk.pgtjuq(model, port);
        }
        public unsafe global::Iron.Ocr.Extensions.xjirth GetModelOutputByName(global::Iron.Ocr.Extensions.xjirtk.itsoeb* model, byte* name, global::Iron.Ocr.Extensions.xjirtk.itsoed** port)
        {
            return xjirtk.pgtjur(model, name, port);
        }
        public unsafe global::Iron.Ocr.Extensions.xjirth GetModelOutputByIndex(global::Iron.Ocr.Extensions.xjirtk.itsoeb* model, global::System.IntPtr index, global::Iron.Ocr.Extensions.xjirtk.itsoed** port)
        {
            return xjirtk.pgtjus(model, index, port);
        }
        /// <summary>
        /// Writes a pointer-sized count through size for the itsoeb model, not for a compiled
        /// handle.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth GetModelInputsSize(global::Iron.Ocr.Extensions.xjirtk.itsoeb* model, global::System.IntPtr* size)
        {
            return xjirtk.pgtjut(model, size);
        }
        /// <summary>
        /// Output-side count for the itsoeb model; it bounds the ByIndex output getters.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth GetModelOutputsSize(global::Iron.Ocr.Extensions.xjirtk.itsoeb* model, global::System.IntPtr* size)
        {
            return xjirtk.pgtjuu(model, size);
        }
        /// <summary>
        /// Returns bool rather than a status. It still needs unsafe because it takes a pointer.
        /// </summary>
        public unsafe bool IsModelDynamic(global::Iron.Ocr.Extensions.xjirtk.itsoeb* model)
        {
            return xjirtk.pgtjuv(model);
        }
        /// <summary>
        /// A single count covers both tensorNames and partialShapes, so the two arrays are read in
        /// step. Nothing here checks their lengths.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth ReshapeModel(global::Iron.Ocr.Extensions.xjirtk.itsoeb* model, byte** tensorNames, global::Iron.Ocr.Extensions.xjirtk.itsoee* partialShapes, global::System.IntPtr count)
        {
            return xjirtk.pgtjuw(model, tensorNames, partialShapes, count);
        }
        /// <summary>
        /// The itsoee partial shape is passed by value for the one input named by tensorName.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth ReshapeModelInputByName(global::Iron.Ocr.Extensions.xjirtk.itsoeb* model, byte* tensorName, global::Iron.Ocr.Extensions.xjirtk.itsoee partialShape)
        {
            return xjirtk.pgtjux(model, tensorName, partialShape);
        }
        /// <summary>
        /// No name or index, so it targets a lone input; the itsoee is passed by value.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth ReshapeModelSingleInput(global::Iron.Ocr.Extensions.xjirtk.itsoeb* model, global::Iron.Ocr.Extensions.xjirtk.itsoee partialShape)
        {
            return xjirtk.pgtjuy(model, partialShape);
        }
        /// <summary>
        /// portIndexes holds pointer-sized entries, the same IntPtr type as the index getters.
        /// count again covers both arrays.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth ReshapeModelByPortIndexes(global::Iron.Ocr.Extensions.xjirtk.itsoeb* model, global::System.IntPtr* portIndexes, global::Iron.Ocr.Extensions.xjirtk.itsoee* partialShapes, global::System.IntPtr count)
        {
            return xjirtk.pgtjuz(model, portIndexes, partialShapes, count);
        }
        /// <summary>
        /// ports is an array of itsoed pointers, as written by GetModelInput and GetModelOutput,
        /// read in step with partialShapes.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth ReshapeModelByPorts(global::Iron.Ocr.Extensions.xjirtk.itsoeb* model, global::Iron.Ocr.Extensions.xjirtk.itsoed** ports, global::Iron.Ocr.Extensions.xjirtk.itsoee* partialShapes, global::System.IntPtr count)
        {
            return xjirtk.pgtjva(model, ports, partialShapes, count);
        }
        /// <summary>
        /// The name is written through a byte**, whose byte* type is the one Free takes.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth GetModelFriendlyName(global::Iron.Ocr.Extensions.xjirtk.itsoeb* model, byte** friendlyName)
        {
            return xjirtk.pgtjvb(model, friendlyName);
        }
        /// <summary>
        /// Fills caller itsoen storage from an itsoec port. FreeShape takes that pointer type.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth GetConstPortShape(global::Iron.Ocr.Extensions.xjirtk.itsoec* port, global::Iron.Ocr.Extensions.xjirtk.itsoen* shape)
        {
            return xjirtk.pgtjvc(port, shape);
        }
        /// <summary>
        /// Same as GetConstPortShape but for an itsoed port.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth GetPortShape(global::Iron.Ocr.Extensions.xjirtk.itsoed* port, global::Iron.Ocr.Extensions.xjirtk.itsoen* shape)
        {
            return xjirtk.pgtjvd(port, shape);
        }
        /// <summary>
        /// Only an itsoec form exists, so a non-const port needs its const counterpart before its
        /// name can be read.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth GetPortAnyName(global::Iron.Ocr.Extensions.xjirtk.itsoec* port, byte** name)
        {
            return xjirtk.pgtjve(port, name);
        }
        /// <summary>
        /// Writes into caller itsoee storage that FreePartialShape accepts.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth GetPortPartialShape(global::Iron.Ocr.Extensions.xjirtk.itsoec* port, global::Iron.Ocr.Extensions.xjirtk.itsoee* partialShape)
        {
            return xjirtk.pgtjvf(port, partialShape);
        }
        /// <summary>
        /// Writes a xjirtf, the element-type value also taken by CreateTensor, CreateRemoteTensor
        /// and SetInputTensorElementType.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth GetPortElementType(global::Iron.Ocr.Extensions.xjirtk.itsoec* port, global::Iron.Ocr.Extensions.xjirtf* elementType)
        {
            return xjirtk.pgtjvg(port, elementType);
        }
        /// <summary>
        /// Takes the non-const itsoed type and returns no status.
        /// </summary>
        public unsafe void FreePort(global::Iron.Ocr.Extensions.xjirtk.itsoed* port)
        {
            xjirtk.pgtjvh(port);
        }
        /// <summary>
        /// Takes the itsoec type and returns no status.
        /// </summary>
        public unsafe void FreeConstPort(global::Iron.Ocr.Extensions.xjirtk.itsoec* port)
        {
            xjirtk.pgtjvi(port);
        }
        /// <summary>
        /// The three builders differ only by their types. This one takes a long rank with itsodv
        /// dimensions, CreateDynamicPartialShape takes the rank itself as an itsodv, and
        /// CreateStaticPartialShape takes plain long dimensions. All three write into caller itsoee
        /// storage that FreePartialShape receives.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth CreatePartialShape(long rank, global::Iron.Ocr.Extensions.xjirtk.itsodv* dimensions, global::Iron.Ocr.Extensions.xjirtk.itsoee* partialShape)
        {
            return xjirtk.pgtjvj(rank, dimensions, partialShape);
        }
        /// <summary>
        /// The rank is an itsodv rather than a long, the same type IsRankDynamic tests.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth CreateDynamicPartialShape(global::Iron.Ocr.Extensions.xjirtk.itsodv rank, global::Iron.Ocr.Extensions.xjirtk.itsodv* dimensions, global::Iron.Ocr.Extensions.xjirtk.itsoee* partialShape)
        {
            return xjirtk.pgtjvk(rank, dimensions, partialShape);
        }
        /// <summary>
        /// Worked case: a 1×3×224×224 shape passes rank 4 and a pointer to four longs, 1, 3, 224
        /// and 224.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth CreateStaticPartialShape(long rank, long* dimensions, global::Iron.Ocr.Extensions.xjirtk.itsoee* partialShape)
        {
            return xjirtk.pgtjvl(rank, dimensions, partialShape);
        }
        /// <summary>
        /// Takes the caller-owned itsoee address filled by one of the builders above and returns no
        /// status.
        /// </summary>
        public unsafe void FreePartialShape(global::Iron.Ocr.Extensions.xjirtk.itsoee* partialShape)
        {
            xjirtk.pgtjvm(partialShape);
        }
        /// <summary>
        /// Takes the partial shape by value and fills caller itsoen storage. ShapeToPartialShape
        /// goes the other way.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth PartialShapeToShape(global::Iron.Ocr.Extensions.xjirtk.itsoee partialShape, global::Iron.Ocr.Extensions.xjirtk.itsoen* shape)
        {
            return xjirtk.pgtjvn(partialShape, shape);
        }
        /// <summary>
        /// Takes the itsoen by value and fills caller itsoee storage.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth ShapeToPartialShape(global::Iron.Ocr.Extensions.xjirtk.itsoen shape, global::Iron.Ocr.Extensions.xjirtk.itsoee* partialShape)
        {
            return xjirtk.pgtjvo(shape, partialShape);
        }
        /// <summary>
        /// Returns bool, not a status, and takes the itsoee by value, so no unsafe context is
        /// needed.
        /// </summary>
        public bool IsPartialShapeDynamic(global::Iron.Ocr.Extensions.xjirtk.itsoee partialShape)
        {
            return xjirtk.pgtjvp(partialShape);
        }
        /// <summary>
        /// Returns a native byte pointer, which the caller releases with Free.
        /// </summary>
        public unsafe byte* PartialShapeToString(global::Iron.Ocr.Extensions.xjirtk.itsoee partialShape)
        {
            return xjirtk.pgtjvq(partialShape);
        }
        /// <summary>
        /// The itsoef written here is passed to the input and output info getters and finally to
        /// BuildPrePostProcessor, which writes a model handle of the same itsoeb type.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth CreatePrePostProcessor(global::Iron.Ocr.Extensions.xjirtk.itsoeb* model, global::Iron.Ocr.Extensions.xjirtk.itsoef** prePostProcessor)
        {
            return xjirtk.pgtjvr(model, prePostProcessor);
        }
        /// <summary>
        /// Takes the itsoef from CreatePrePostProcessor and returns no status.
        /// </summary>
        public unsafe void FreePrePostProcessor(global::Iron.Ocr.Extensions.xjirtk.itsoef* prePostProcessor)
        {
            xjirtk.pgtjvs(prePostProcessor);
        }
        /// <summary>
        /// No name or index, so it addresses a lone input. The itsoeg written here feeds
        /// GetInputTensorInfo, GetPreprocessSteps and GetInputModelInfo.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth GetInputInfo(global::Iron.Ocr.Extensions.xjirtk.itsoef* prePostProcessor, global::Iron.Ocr.Extensions.xjirtk.itsoeg** inputInfo)
        {
            return xjirtk.pgtjvt(prePostProcessor, inputInfo);
        }
        /// <summary>
        /// byte* name with no length; the result is an itsoeg.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth GetInputInfoByName(global::Iron.Ocr.Extensions.xjirtk.itsoef* prePostProcessor, byte* tensorName, global::Iron.Ocr.Extensions.xjirtk.itsoeg** inputInfo)
        {
            return xjirtk.pgtjvu(prePostProcessor, tensorName, inputInfo);
        }
        /// <summary>
        /// Pointer-sized index; the result is an itsoeg.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth GetInputInfoByIndex(global::Iron.Ocr.Extensions.xjirtk.itsoef* prePostProcessor, global::System.IntPtr index, global::Iron.Ocr.Extensions.xjirtk.itsoeg** inputInfo)
        {
            return xjirtk.pgtjvv(prePostProcessor, index, inputInfo);
        }
        public unsafe void FreeInputInfo(global::Iron.Ocr.Extensions.xjirtk.itsoeg* inputInfo)
        {
            xjirtk.pgtjvw(inputInfo);
        }
        /// <summary>
        /// The itsoeh written here is what the SetInputTensor* configuration methods take.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth GetInputTensorInfo(global::Iron.Ocr.Extensions.xjirtk.itsoeg* inputInfo, global::Iron.Ocr.Extensions.xjirtk.itsoeh** inputTensorInfo)
        {
            return xjirtk.pgtjvx(inputInfo, inputTensorInfo);
        }
        public unsafe void FreeInputTensorInfo(global::Iron.Ocr.Extensions.xjirtk.itsoeh* inputTensorInfo)
        {
            xjirtk.pgtjvy(inputTensorInfo);
        }
        /// <summary>
        /// The itsoel written here is what Resize, Scale, Mean, Crop, ConvertLayout,
        /// ReverseChannels, ConvertElementType and ConvertColor take.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth GetPreprocessSteps(global::Iron.Ocr.Extensions.xjirtk.itsoeg* inputInfo, global::Iron.Ocr.Extensions.xjirtk.itsoel** preprocessSteps)
        {
            return xjirtk.pgtjvz(inputInfo, preprocessSteps);
        }
        public unsafe void FreePreprocessSteps(global::Iron.Ocr.Extensions.xjirtk.itsoel* preprocessSteps)
        {
            xjirtk.pgtjwa(preprocessSteps);
        }
        /// <summary>
        /// The algorithm is a xjirtj value passed by value.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth Resize(global::Iron.Ocr.Extensions.xjirtk.itsoel* preprocessSteps, global::Iron.Ocr.Extensions.xjirtj resizeAlgorithm)
        {
            return xjirtk.pgtjwb(preprocessSteps, resizeAlgorithm);
        }
        /// <summary>
        /// Takes one float, and no per-channel array form exists here.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth Scale(global::Iron.Ocr.Extensions.xjirtk.itsoel* preprocessSteps, float value)
        {
            return xjirtk.pgtjwc(preprocessSteps, value);
        }
        /// <summary>
        /// Takes one float, as Scale does.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth Mean(global::Iron.Ocr.Extensions.xjirtk.itsoel* preprocessSteps, float value)
        {
            return xjirtk.pgtjwd(preprocessSteps, value);
        }
        /// <summary>
        /// begin and end are separate int arrays, each with its own int length, forwarded without
        /// being compared. A two-axis crop, for example, passes beginSize 2 and endSize 2.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth Crop(global::Iron.Ocr.Extensions.xjirtk.itsoel* preprocessSteps, int* begin, int beginSize, int* end, int endSize)
        {
            return xjirtk.pgtjwe(preprocessSteps, begin, beginSize, end, endSize);
        }
        /// <summary>
        /// Takes an itsoea from CreateLayout.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth ConvertLayout(global::Iron.Ocr.Extensions.xjirtk.itsoel* preprocessSteps, global::Iron.Ocr.Extensions.xjirtk.itsoea* layout)
        {
            return xjirtk.pgtjwf(preprocessSteps, layout);
        }
        /// <summary>
        /// Takes only the steps handle, with no further arguments.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth ReverseChannels(global::Iron.Ocr.Extensions.xjirtk.itsoel* preprocessSteps)
        {
            return xjirtk.pgtjwg(preprocessSteps);
        }
        /// <summary>
        /// Uses the same xjirtf type as GetPortElementType writes.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth SetInputTensorElementType(global::Iron.Ocr.Extensions.xjirtk.itsoeh* inputTensorInfo, global::Iron.Ocr.Extensions.xjirtf elementType)
        {
            return xjirtk.pgtjwh(inputTensorInfo, elementType);
        }
        /// <summary>
        /// The colour format is a xjirti value, the same type ConvertColor takes.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth SetInputTensorColorFormat(global::Iron.Ocr.Extensions.xjirtk.itsoeh* inputTensorInfo, global::Iron.Ocr.Extensions.xjirti colorFormat)
        {
            return xjirtk.pgtjwi(inputTensorInfo, colorFormat);
        }
        /// <summary>
        /// Zero-name form. subNameCount is forwarded unchanged beside up to ten subName IntPtr
        /// values in the overloads that follow, and nothing checks it against the names supplied.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth SetInputTensorColorFormatWithSubNames(global::Iron.Ocr.Extensions.xjirtk.itsoeh* inputTensorInfo, global::Iron.Ocr.Extensions.xjirti colorFormat, global::System.IntPtr subNameCount)
        {
            return xjirtk.pgtjwj(inputTensorInfo, colorFormat, subNameCount);
        }
        /// <summary>
        /// One subName, a raw IntPtr with no marshalling here.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth SetInputTensorColorFormatWithSubNames(global::Iron.Ocr.Extensions.xjirtk.itsoeh* inputTensorInfo, global::Iron.Ocr.Extensions.xjirti colorFormat, global::System.IntPtr subNameCount, global::System.IntPtr subName1)
        {
            return xjirtk.pgtjwk(inputTensorInfo, colorFormat, subNameCount, subName1);
        }
        public unsafe global::Iron.Ocr.Extensions.xjirth SetInputTensorColorFormatWithSubNames(global::Iron.Ocr.Extensions.xjirtk.itsoeh* inputTensorInfo, global::Iron.Ocr.Extensions.xjirti colorFormat, global::System.IntPtr subNameCount, global::System.IntPtr subName1, global::System.IntPtr subName2)
        {
            return xjirtk.pgtjwl(inputTensorInfo, colorFormat, subNameCount, subName1, subName2);
        }
        public unsafe global::Iron.Ocr.Extensions.xjirth SetInputTensorColorFormatWithSubNames(global::Iron.Ocr.Extensions.xjirtk.itsoeh* inputTensorInfo, global::Iron.Ocr.Extensions.xjirti colorFormat, global::System.IntPtr subNameCount, global::System.IntPtr subName1, global::System.IntPtr subName2, global::System.IntPtr subName3)
        {
            return xjirtk.pgtjwm(inputTensorInfo, colorFormat, subNameCount, subName1, subName2, subName3);
        }
        public unsafe global::Iron.Ocr.Extensions.xjirth SetInputTensorColorFormatWithSubNames(global::Iron.Ocr.Extensions.xjirtk.itsoeh* inputTensorInfo, global::Iron.Ocr.Extensions.xjirti colorFormat, global::System.IntPtr subNameCount, global::System.IntPtr subName1, global::System.IntPtr subName2, global::System.IntPtr subName3, global::System.IntPtr subName4)
        {
            return xjirtk.pgtjwn(inputTensorInfo, colorFormat, subNameCount, subName1, subName2, subName3, subName4);
        }
        public unsafe global::Iron.Ocr.Extensions.xjirth SetInputTensorColorFormatWithSubNames(global::Iron.Ocr.Extensions.xjirtk.itsoeh* inputTensorInfo, global::Iron.Ocr.Extensions.xjirti colorFormat, global::System.IntPtr subNameCount, global::System.IntPtr subName1, global::System.IntPtr subName2, global::System.IntPtr subName3, global::System.IntPtr subName4, global::System.IntPtr subName5)
        {
            return xjirtk.pgtjwo(inputTensorInfo, colorFormat, subNameCount, subName1, subName2, subName3, subName4, subName5);
        }
        public unsafe global::Iron.Ocr.Extensions.xjirth SetInputTensorColorFormatWithSubNames(global::Iron.Ocr.Extensions.xjirtk.itsoeh* inputTensorInfo, global::Iron.Ocr.Extensions.xjirti colorFormat, global::System.IntPtr subNameCount, global::System.IntPtr subName1, global::System.IntPtr subName2, global::System.IntPtr subName3, global::System.IntPtr subName4, global::System.IntPtr subName5, global::System.IntPtr subName6)
        {
            return xjirtk.pgtjwp(inputTensorInfo, colorFormat, subNameCount, subName1, subName2, subName3, subName4, subName5, subName6);
        }
        public unsafe global::Iron.Ocr.Extensions.xjirth SetInputTensorColorFormatWithSubNames(global::Iron.Ocr.Extensions.xjirtk.itsoeh* inputTensorInfo, global::Iron.Ocr.Extensions.xjirti colorFormat, global::System.IntPtr subNameCount, global::System.IntPtr subName1, global::System.IntPtr subName2, global::System.IntPtr subName3, global::System.IntPtr subName4, global::System.IntPtr subName5, global::System.IntPtr subName6, global::System.IntPtr subName7)
        {
            return xjirtk.pgtjwq(inputTensorInfo, colorFormat, subNameCount, subName1, subName2, subName3, subName4, subName5, subName6, subName7);
        }
        public unsafe global::Iron.Ocr.Extensions.xjirth SetInputTensorColorFormatWithSubNames(global::Iron.Ocr.Extensions.xjirtk.itsoeh* inputTensorInfo, global::Iron.Ocr.Extensions.xjirti colorFormat, global::System.IntPtr subNameCount, global::System.IntPtr subName1, global::System.IntPtr subName2, global::System.IntPtr subName3, global::System.IntPtr subName4, global::System.IntPtr subName5, global::System.IntPtr subName6, global::System.IntPtr subName7, global::System.IntPtr subName8)
        {
            return xjirtk.pgtjwr(inputTensorInfo, colorFormat, subNameCount, subName1, subName2, subName3, subName4, subName5, subName6, subName7, subName8);
        }
        public unsafe global::Iron.Ocr.Extensions.xjirth SetInputTensorColorFormatWithSubNames(global::Iron.Ocr.Extensions.xjirtk.itsoeh* inputTensorInfo, global::Iron.Ocr.Extensions.xjirti colorFormat, global::System.IntPtr subNameCount, global::System.IntPtr subName1, global::System.IntPtr subName2, global::System.IntPtr subName3, global::System.IntPtr subName4, global::System.IntPtr subName5, global::System.IntPtr subName6, global::System.IntPtr subName7, global::System.IntPtr subName8, global::System.IntPtr subName9)
        {
            return xjirtk.pgtjws(inputTensorInfo, colorFormat, subNameCount, subName1, subName2, subName3, subName4, subName5, subName6, subName7, subName8, subName9);
        }
        /// <summary>
        /// Ten sub-names is the largest form.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth SetInputTensorColorFormatWithSubNames(global::Iron.Ocr.Extensions.xjirtk.itsoeh* inputTensorInfo, global::Iron.Ocr.Extensions.xjirti colorFormat, global::System.IntPtr subNameCount, global::System.IntPtr subName1, global::System.IntPtr subName2, global::System.IntPtr subName3, global::System.IntPtr subName4, global::System.IntPtr subName5, global::System.IntPtr subName6, global::System.IntPtr subName7, global::System.IntPtr subName8, global::System.IntPtr subName9, global::System.IntPtr subName10)
        {
            return xjirtk.pgtjwt(inputTensorInfo, colorFormat, subNameCount, subName1, subName2, subName3, subName4, subName5, subName6, subName7, subName8, subName9, subName10);
        }
        /// <summary>
        /// height and width are pointer-sized IntPtr values, not int.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth SetInputTensorSpatialStaticShape(global::Iron.Ocr.Extensions.xjirtk.itsoeh* inputTensorInfo, global::System.IntPtr height, global::System.IntPtr width)
        {
            return xjirtk.pgtjwu(inputTensorInfo, height, width);
        }
        /// <summary>
        /// memoryType is a byte pointer with no length, left to the caller to encode.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth SetInputTensorMemoryType(global::Iron.Ocr.Extensions.xjirtk.itsoeh* inputTensorInfo, byte* memoryType)
        {
            return xjirtk.pgtjwv(inputTensorInfo, memoryType);
        }
        /// <summary>
        /// Acts on the itsoel steps handle, while SetInputTensorElementType acts on the itsoeh
        /// tensor info.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth ConvertElementType(global::Iron.Ocr.Extensions.xjirtk.itsoel* preprocessSteps, global::Iron.Ocr.Extensions.xjirtf elementType)
        {
            return xjirtk.pgtjww(preprocessSteps, elementType);
        }
        /// <summary>
        /// Uses the xjirti type, like SetInputTensorColorFormat.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth ConvertColor(global::Iron.Ocr.Extensions.xjirtk.itsoel* preprocessSteps, global::Iron.Ocr.Extensions.xjirti colorFormat)
        {
            return xjirtk.pgtjwx(preprocessSteps, colorFormat);
        }
        /// <summary>
        /// Takes an existing itsoeo tensor.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth SetInputTensorFrom(global::Iron.Ocr.Extensions.xjirtk.itsoeh* inputTensorInfo, global::Iron.Ocr.Extensions.xjirtk.itsoeo* tensor)
        {
            return xjirtk.pgtjwy(inputTensorInfo, tensor);
        }
        /// <summary>
        /// Takes an itsoea from CreateLayout.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth SetInputTensorLayout(global::Iron.Ocr.Extensions.xjirtk.itsoeh* inputTensorInfo, global::Iron.Ocr.Extensions.xjirtk.itsoea* layout)
        {
            return xjirtk.pgtjwz(inputTensorInfo, layout);
        }
        /// <summary>
        /// No name or index, so it addresses a lone output. The itsoei written here feeds
        /// GetOutputTensorInfo.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth GetOutputInfo(global::Iron.Ocr.Extensions.xjirtk.itsoef* prePostProcessor, global::Iron.Ocr.Extensions.xjirtk.itsoei** outputInfo)
        {
            return xjirtk.pgtjxa(prePostProcessor, outputInfo);
        }
        /// <summary>
        /// Pointer-sized index; the result is an itsoei.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth GetOutputInfoByIndex(global::Iron.Ocr.Extensions.xjirtk.itsoef* prePostProcessor, global::System.IntPtr index, global::Iron.Ocr.Extensions.xjirtk.itsoei** outputInfo)
        {
            return xjirtk.pgtjxb(prePostProcessor, index, outputInfo);
        }
        /// <summary>
        /// byte* name with no length; the result is an itsoei.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth GetOutputInfoByName(global::Iron.Ocr.Extensions.xjirtk.itsoef* prePostProcessor, byte* tensorName, global::Iron.Ocr.Extensions.xjirtk.itsoei** outputInfo)
        {
            return xjirtk.pgtjxc(prePostProcessor, tensorName, outputInfo);
        }
        public unsafe void FreeOutputInfo(global::Iron.Ocr.Extensions.xjirtk.itsoei* outputInfo)
        {
            xjirtk.pgtjxd(outputInfo);
        }
        /// <summary>
        /// The itsoej written here is what SetOutputTensorElementType takes.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth GetOutputTensorInfo(global::Iron.Ocr.Extensions.xjirtk.itsoei* outputInfo, global::Iron.Ocr.Extensions.xjirtk.itsoej** outputTensorInfo)
        {
            return xjirtk.pgtjxe(outputInfo, outputTensorInfo);
        }
        public unsafe void FreeOutputTensorInfo(global::Iron.Ocr.Extensions.xjirtk.itsoej* outputTensorInfo)
        {
            xjirtk.pgtjxf(outputTensorInfo);
        }
        /// <summary>
        /// Uses the same xjirtf type as the input side.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth SetOutputTensorElementType(global::Iron.Ocr.Extensions.xjirtk.itsoej* outputTensorInfo, global::Iron.Ocr.Extensions.xjirtf elementType)
        {
            return xjirtk.pgtjxg(outputTensorInfo, elementType);
        }
        /// <summary>
        /// The itsoek written here is what SetInputModelLayout takes.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth GetInputModelInfo(global::Iron.Ocr.Extensions.xjirtk.itsoeg* inputInfo, global::Iron.Ocr.Extensions.xjirtk.itsoek** inputModelInfo)
        {
            return xjirtk.pgtjxh(inputInfo, inputModelInfo);
        }
        public unsafe void FreeInputModelInfo(global::Iron.Ocr.Extensions.xjirtk.itsoek* inputModelInfo)
        {
            xjirtk.pgtjxi(inputModelInfo);
        }
        /// <summary>
        /// Takes an itsoea from CreateLayout.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth SetInputModelLayout(global::Iron.Ocr.Extensions.xjirtk.itsoek* inputModelInfo, global::Iron.Ocr.Extensions.xjirtk.itsoea* layout)
        {
            return xjirtk.pgtjxj(inputModelInfo, layout);
        }
        /// <summary>
        /// Writes a fresh itsoeb through model, which FreeModel later accepts.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth BuildPrePostProcessor(global::Iron.Ocr.Extensions.xjirtk.itsoef* prePostProcessor, global::Iron.Ocr.Extensions.xjirtk.itsoeb** model)
        {
            return xjirtk.pgtjxk(prePostProcessor, model);
        }
        /// <summary>
        /// Returns bool, not a status, and takes an itsodv by value, so no unsafe context is
        /// needed.
        /// </summary>
        public bool IsRankDynamic(global::Iron.Ocr.Extensions.xjirtk.itsodv rank)
        {
            return xjirtk.pgtjxl(rank);
        }
        /// <summary>
        /// Unlike CreateContext, the extras are single argument IntPtr values rather than key/value
        /// pairs. argumentCount is forwarded unchecked, and shape is an itsoen passed by value.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth CreateRemoteTensor(global::Iron.Ocr.Extensions.xjirtk.itsoem* context, global::Iron.Ocr.Extensions.xjirtf elementType, global::Iron.Ocr.Extensions.xjirtk.itsoen shape, global::System.IntPtr argumentCount, global::Iron.Ocr.Extensions.xjirtk.itsoeo** tensor)
        {
            return xjirtk.pgtjxm(context, elementType, shape, argumentCount, tensor);
        }
        /// <summary>
        /// One argument after the tensor out parameter.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth CreateRemoteTensor(global::Iron.Ocr.Extensions.xjirtk.itsoem* context, global::Iron.Ocr.Extensions.xjirtf elementType, global::Iron.Ocr.Extensions.xjirtk.itsoen shape, global::System.IntPtr argumentCount, global::Iron.Ocr.Extensions.xjirtk.itsoeo** tensor, global::System.IntPtr argument1)
        {
            return xjirtk.pgtjxn(context, elementType, shape, argumentCount, tensor, argument1);
        }
        public unsafe global::Iron.Ocr.Extensions.xjirth CreateRemoteTensor(global::Iron.Ocr.Extensions.xjirtk.itsoem* context, global::Iron.Ocr.Extensions.xjirtf elementType, global::Iron.Ocr.Extensions.xjirtk.itsoen shape, global::System.IntPtr argumentCount, global::Iron.Ocr.Extensions.xjirtk.itsoeo** tensor, global::System.IntPtr argument1, global::System.IntPtr argument2)
        {
            return xjirtk.pgtjxo(context, elementType, shape, argumentCount, tensor, argument1, argument2);
        }
        public unsafe global::Iron.Ocr.Extensions.xjirth CreateRemoteTensor(global::Iron.Ocr.Extensions.xjirtk.itsoem* context, global::Iron.Ocr.Extensions.xjirtf elementType, global::Iron.Ocr.Extensions.xjirtk.itsoen shape, global::System.IntPtr argumentCount, global::Iron.Ocr.Extensions.xjirtk.itsoeo** tensor, global::System.IntPtr argument1, global::System.IntPtr argument2, global::System.IntPtr argument3)
        {
            return xjirtk.pgtjxp(context, elementType, shape, argumentCount, tensor, argument1, argument2, argument3);
        }
        public unsafe global::Iron.Ocr.Extensions.xjirth CreateRemoteTensor(global::Iron.Ocr.Extensions.xjirtk.itsoem* context, global::Iron.Ocr.Extensions.xjirtf elementType, global::Iron.Ocr.Extensions.xjirtk.itsoen shape, global::System.IntPtr argumentCount, global::Iron.Ocr.Extensions.xjirtk.itsoeo** tensor, global::System.IntPtr argument1, global::System.IntPtr argument2, global::System.IntPtr argument3, global::System.IntPtr argument4)
        {
            return xjirtk.pgtjxq(context, elementType, shape, argumentCount, tensor, argument1, argument2, argument3, argument4);
        }
        public unsafe global::Iron.Ocr.Extensions.xjirth CreateRemoteTensor(global::Iron.Ocr.Extensions.xjirtk.itsoem* context, global::Iron.Ocr.Extensions.xjirtf elementType, global::Iron.Ocr.Extensions.xjirtk.itsoen shape, global::System.IntPtr argumentCount, global::Iron.Ocr.Extensions.xjirtk.itsoeo** tensor, global::System.IntPtr argument1, global::System.IntPtr argument2, global::System.IntPtr argument3, global::System.IntPtr argument4, global::System.IntPtr argument5)
        {
            return xjirtk.pgtjxr(context, elementType, shape, argumentCount, tensor, argument1, argument2, argument3, argument4, argument5);
        }
        public unsafe global::Iron.Ocr.Extensions.xjirth CreateRemoteTensor(global::Iron.Ocr.Extensions.xjirtk.itsoem* context, global::Iron.Ocr.Extensions.xjirtf elementType, global::Iron.Ocr.Extensions.xjirtk.itsoen shape, global::System.IntPtr argumentCount, global::Iron.Ocr.Extensions.xjirtk.itsoeo** tensor, global::System.IntPtr argument1, global::System.IntPtr argument2, global::System.IntPtr argument3, global::System.IntPtr argument4, global::System.IntPtr argument5, global::System.IntPtr argument6)
        {
            return xjirtk.pgtjxs(context, elementType, shape, argumentCount, tensor, argument1, argument2, argument3, argument4, argument5, argument6);
        }
        public unsafe global::Iron.Ocr.Extensions.xjirth CreateRemoteTensor(global::Iron.Ocr.Extensions.xjirtk.itsoem* context, global::Iron.Ocr.Extensions.xjirtf elementType, global::Iron.Ocr.Extensions.xjirtk.itsoen shape, global::System.IntPtr argumentCount, global::Iron.Ocr.Extensions.xjirtk.itsoeo** tensor, global::System.IntPtr argument1, global::System.IntPtr argument2, global::System.IntPtr argument3, global::System.IntPtr argument4, global::System.IntPtr argument5, global::System.IntPtr argument6, global::System.IntPtr argument7)
        {
            return xjirtk.pgtjxt(context, elementType, shape, argumentCount, tensor, argument1, argument2, argument3, argument4, argument5, argument6, argument7);
        }
        public unsafe global::Iron.Ocr.Extensions.xjirth CreateRemoteTensor(global::Iron.Ocr.Extensions.xjirtk.itsoem* context, global::Iron.Ocr.Extensions.xjirtf elementType, global::Iron.Ocr.Extensions.xjirtk.itsoen shape, global::System.IntPtr argumentCount, global::Iron.Ocr.Extensions.xjirtk.itsoeo** tensor, global::System.IntPtr argument1, global::System.IntPtr argument2, global::System.IntPtr argument3, global::System.IntPtr argument4, global::System.IntPtr argument5, global::System.IntPtr argument6, global::System.IntPtr argument7, global::System.IntPtr argument8)
        {
            return xjirtk.pgtjxu(context, elementType, shape, argumentCount, tensor, argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8);
        }
        public unsafe global::Iron.Ocr.Extensions.xjirth CreateRemoteTensor(global::Iron.Ocr.Extensions.xjirtk.itsoem* context, global::Iron.Ocr.Extensions.xjirtf elementType, global::Iron.Ocr.Extensions.xjirtk.itsoen shape, global::System.IntPtr argumentCount, global::Iron.Ocr.Extensions.xjirtk.itsoeo** tensor, global::System.IntPtr argument1, global::System.IntPtr argument2, global::System.IntPtr argument3, global::System.IntPtr argument4, global::System.IntPtr argument5, global::System.IntPtr argument6, global::System.IntPtr argument7, global::System.IntPtr argument8, global::System.IntPtr argument9)
        {
            return xjirtk.pgtjxv(context, elementType, shape, argumentCount, tensor, argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9);
        }
        /// <summary>
        /// Ten arguments is the largest form.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth CreateRemoteTensor(global::Iron.Ocr.Extensions.xjirtk.itsoem* context, global::Iron.Ocr.Extensions.xjirtf elementType, global::Iron.Ocr.Extensions.xjirtk.itsoen shape, global::System.IntPtr argumentCount, global::Iron.Ocr.Extensions.xjirtk.itsoeo** tensor, global::System.IntPtr argument1, global::System.IntPtr argument2, global::System.IntPtr argument3, global::System.IntPtr argument4, global::System.IntPtr argument5, global::System.IntPtr argument6, global::System.IntPtr argument7, global::System.IntPtr argument8, global::System.IntPtr argument9, global::System.IntPtr argument10)
        {
            return xjirtk.pgtjxw(context, elementType, shape, argumentCount, tensor, argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10);
        }
        /// <summary>
        /// Fills caller itsoen storage. For example, rank 2 with a pointer to the longs 4 and 5
        /// describes a 4×5 shape.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth CreateShape(long rank, long* dimensions, global::Iron.Ocr.Extensions.xjirtk.itsoen* shape)
        {
            return xjirtk.pgtjxx(rank, dimensions, shape);
        }
        /// <summary>
        /// Takes the itsoen address that CreateShape filled and returns no status.
        /// </summary>
        public unsafe void FreeShape(global::Iron.Ocr.Extensions.xjirtk.itsoen* shape)
        {
            xjirtk.pgtjxy(shape);
        }
        /// <summary>
        /// hostPointer is passed on as is, with no fixed block or copy added here. Memory taken
        /// from a managed array must therefore already be pinned by the caller.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth CreateTensorFromHostPointer(global::Iron.Ocr.Extensions.xjirtf elementType, global::Iron.Ocr.Extensions.xjirtk.itsoen shape, void* hostPointer, global::Iron.Ocr.Extensions.xjirtk.itsoeo** tensor)
        {
            return xjirtk.pgtjxz(elementType, shape, hostPointer, tensor);
        }
        /// <summary>
        /// Takes the element type and the itsoen shape by value and writes an itsoeo handle.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth CreateTensor(global::Iron.Ocr.Extensions.xjirtf elementType, global::Iron.Ocr.Extensions.xjirtk.itsoen shape, global::Iron.Ocr.Extensions.xjirtk.itsoeo** tensor)
        {
            return xjirtk.pgtjya(elementType, shape, tensor);
        }
        /// <summary>
        /// Takes the new itsoen by value.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth SetTensorShape(global::Iron.Ocr.Extensions.xjirtk.itsoeo* tensor, global::Iron.Ocr.Extensions.xjirtk.itsoen shape)
        {
            return xjirtk.pgtjyb(tensor, shape);
        }
        /// <summary>
        /// Fills caller itsoen storage that FreeShape accepts.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth GetTensorShape(global::Iron.Ocr.Extensions.xjirtk.itsoeo* tensor, global::Iron.Ocr.Extensions.xjirtk.itsoen* shape)
        {
            return xjirtk.pgtjyc(tensor, shape);
        }
        /// <summary>
        /// Writes a xjirtf value through elementType.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth GetTensorElementType(global::Iron.Ocr.Extensions.xjirtk.itsoeo* tensor, global::Iron.Ocr.Extensions.xjirtf* elementType)
        {
            return xjirtk.pgtjyd(tensor, elementType);
        }
        /// <summary>
        /// Writes a pointer-sized value through size.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth GetTensorSize(global::Iron.Ocr.Extensions.xjirtk.itsoeo* tensor, global::System.IntPtr* size)
        {
            return xjirtk.pgtjye(tensor, size);
        }
        /// <summary>
        /// Writes a pointer-sized value through byteSize.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth GetTensorByteSize(global::Iron.Ocr.Extensions.xjirtk.itsoeo* tensor, global::System.IntPtr* byteSize)
        {
            return xjirtk.pgtjyf(tensor, byteSize);
        }
        /// <summary>
        /// Writes a void* through data. Reading it as typed values is left to the caller, using
        /// GetTensorElementType and GetTensorSize.
        /// </summary>
        public unsafe global::Iron.Ocr.Extensions.xjirth GetTensorData(global::Iron.Ocr.Extensions.xjirtk.itsoeo* tensor, void** data)
        {
            return xjirtk.pgtjyg(tensor, data);
        }
        /// <summary>
        /// Takes the itsoeo from CreateTensor, CreateTensorFromHostPointer, CreateRemoteTensor or a
        /// GetTensor method, and returns no status.
        /// </summary>
        public unsafe void FreeTensor(global::Iron.Ocr.Extensions.xjirtk.itsoeo* tensor)
        {
            xjirtk.pgtjyh(tensor);
        }
    }
}
