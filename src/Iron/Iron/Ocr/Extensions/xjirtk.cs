/*
 * Exposes a native library through static methods. SetLibrary stores a NativeLibrary in a shared
 * static field. Every other method asks that library for a function by an identifier from
 * xjirwl.pdciqh, binds it to a nested delegate type with the matching signature, and calls it with
 * its arguments unchanged. The pointer types link the calls: CreateContext yields the context
 * pointer that the options and open calls take, CreateOptions yields the options pointer that
 * OpenHandle takes, and OpenHandle yields the handle pointer that the query methods and
 * ReleaseHandle take. Most calls return an xjirth status and write their results through
 * pointer-to-pointer parameters. SetLibrary must run before any other method.
 */
using System;
using System.Runtime.InteropServices;
using EvtaLiaware.Deployment;
namespace Iron.Ocr.Extensions
{
    internal unsafe partial class xjirtk
    {
        /// <summary>
        /// Shared by all callers and every method below, with no locking. Each wrapper reads it at
        /// call time, so nothing works until SetLibrary has assigned it.
        /// </summary>
        internal static NativeLibrary library;
        /// <summary>
        /// Plain assignment with no null check, so a later call replaces the library for all
        /// subsequent wrapper calls, including calls on other threads.
        /// </summary>
        public static void SetLibrary(NativeLibrary nativeLibrary)
        {
            library = nativeLibrary;
        }
        /// <summary>
        /// Maps a status value from any other wrapper to a byte pointer, and is the only method
        /// here that takes an xjirth rather than returning one.
        /// </summary>
        public static unsafe byte* GetErrorMessage(xjirth status)
        {
            // The function is looked up on every call rather than kept in a field, so a library
            // swapped in through SetLibrary is used from the next call onward.
            var function = library.LoadFunction<xjirtk.itsnuq>(xjirwl.pdciqh(61778));
            // The pointer comes straight back from the native function; this wrapper neither
            // copies nor frees it, so reading and lifetime are up to the caller.
            return function(status);
        }
        public static unsafe void LoadRelease(byte* value)
        {
            var function = library.LoadFunction<xjirtk.itsnur>(xjirwl.pdciqh(61738));
        }
        /// <summary>
        /// Unlike most wrappers this takes no arguments and returns a native-sized integer directly
        /// instead of a status.
        /// </summary>
        public static unsafe nint QueryNativeValue()
        {
            var function = library.LoadFunction<xjirtk.itsnus>(xjirwl.pdciqh(61752));
            return function();
        }
        /// <summary>
        /// The count is written through the caller's pointer. The status is returned without being
        /// inspected, so the caller must check it before trusting the written count.
        /// </summary>
        public static unsafe xjirth GetHandleCount(xjirtk.itsodp* handle, nint* count)
        {
            var function = library.LoadFunction<xjirtk.itsnut>(xjirwl.pdciqh(61714));
            return function(handle, count);
        }
        /// <summary>
        /// This wrapper and the two after it fill the same item pointer type through an out
        /// pointer. They differ only in how the item is chosen: no selector here, a native-sized
        /// index next, then a byte-string name.
        /// </summary>
        public static unsafe xjirth GetHandleItem(xjirtk.itsodp* handle, xjirtk.itsoec** item)
        {
            var function = library.LoadFunction<xjirtk.itsnuu>(xjirwl.pdciqh(63222));
            return function(handle, item);
        }
        /// <summary>
        /// The index is passed as given, with no comparison against GetHandleCount, so any range
        /// rule is the native side's.
        /// </summary>
        public static unsafe xjirth GetHandleItemAt(xjirtk.itsodp* handle, nint index, xjirtk.itsoec** item)
        {
            var function = library.LoadFunction<xjirtk.itsnuv>(xjirwl.pdciqh(63188));
            return function(handle, index, item);
        }
        /// <summary>
        /// The name pointer must stay valid for the whole call. If it points into managed memory,
        /// it has to be pinned, because the wrapper only forwards the address.
        /// </summary>
        public static unsafe xjirth GetHandleItemByName(xjirtk.itsodp* handle, byte* name, xjirtk.itsoec** item)
        {
            var function = library.LoadFunction<xjirtk.itsnuw>(xjirwl.pdciqh(63163));
            return function(handle, name, item);
        }
        /// <summary>
        /// This starts a second group with the same shape as the count and item wrappers above,
        /// each bound to its own identifier.
        /// </summary>
        public static unsafe xjirth GetHandleSecondCount(xjirtk.itsodp* handle, nint* count)
        {
            var function = library.LoadFunction<xjirtk.itsnux>(xjirwl.pdciqh(63073));
            return function(handle, count);
        }
        public static unsafe xjirth GetHandleSecondItem(xjirtk.itsodp* handle, xjirtk.itsoec** item)
        {
            var function = library.LoadFunction<xjirtk.itsnuy>(xjirwl.pdciqh(63046));
            return function(handle, item);
        }
        public static unsafe xjirth GetHandleSecondItemAt(xjirtk.itsodp* handle, nint index, xjirtk.itsoec** item)
        {
            var function = library.LoadFunction<xjirtk.itsnuz>(xjirwl.pdciqh(63013));
            return function(handle, index, item);
        }
        /// <summary>
        /// This wrapper binds the same delegate type that GetHandleItemByName uses, but passes a
        /// different identifier to xjirwl.pdciqh.
        /// </summary>
        public static unsafe xjirth GetHandleSecondItemByName(xjirtk.itsodp* handle, byte* name, xjirtk.itsoec** item)
        {
            var function = library.LoadFunction<xjirtk.itsnuw>(xjirwl.pdciqh(62989));
            return function(handle, name, item);
        }
        /// <summary>
        /// Writes an options pointer of the same type that CreateOptions produces and OpenHandle
        /// consumes.
        /// </summary>
        public static unsafe xjirth GetHandleOptions(xjirtk.itsodp* handle, xjirtk.itsoeb** options)
        {
            var function = library.LoadFunction<xjirtk.itsnvb>(xjirwl.pdciqh(63476));
            return function(handle, options);
        }
        /// <summary>
        /// The info pointer is written by the native function. This wrapper does not dereference
        /// it, so a failed status may leave it unset.
        /// </summary>
        public static unsafe xjirth GetHandleInfo(xjirtk.itsodp* handle, xjirtk.itsodw** info)
        {
            var function = library.LoadFunction<xjirtk.itsnvc>(xjirwl.pdciqh(63454));
            return function(handle, info);
        }
        /// <summary>
        /// Both values are native-sized integers forwarded without range checks. For example, (0,
        /// 0) reaches the native function as is.
        /// </summary>
        public static unsafe xjirth SetHandleValues(xjirtk.itsodp* handle, nint first, nint second)
        {
            var function = library.LoadFunction<xjirtk.itsnvd>(xjirwl.pdciqh(63371));
            return function(handle, first, second);
        }
        /// <summary>
        /// The key is read from the caller's byte pointer, and the result is written through the
        /// byte** out parameter as a pointer the native function supplies.
        /// </summary>
        public static unsafe xjirth GetHandleString(xjirtk.itsodp* handle, byte* key, byte** value)
        {
            var function = library.LoadFunction<xjirtk.itsnve>(xjirwl.pdciqh(63344));
            return function(handle, key, value);
        }
        /// <summary>
        /// Takes only a value pointer, with no key, unlike GetHandleString.
        /// </summary>
        public static unsafe xjirth SetHandleString(xjirtk.itsodp* handle, byte* value)
        {
            var function = library.LoadFunction<xjirtk.itsnvf>(xjirwl.pdciqh(63317));
            return function(handle, value);
        }
        /// <summary>
        /// Returns nothing, so there is no status to check. The handle pointer should not be passed
        /// to any other wrapper after this call.
        /// </summary>
        public static unsafe void ReleaseHandle(xjirtk.itsodp* handle)
        {
            var function = library.LoadFunction<xjirtk.itsnvg>(xjirwl.pdciqh(63290));
            function(handle);
        }
        /// <summary>
        /// Same out-pointer pattern as GetHandleInfo, with the metadata pointer type.
        /// </summary>
        public static unsafe xjirth GetHandleMetadata(xjirtk.itsodp* handle, xjirtk.itsoem** metadata)
        {
            var function = library.LoadFunction<xjirtk.itsnvh>(xjirwl.pdciqh(63255));
            return function(handle, metadata);
        }
        /// <summary>
        /// Runs on a separate task pointer type that none of the creation methods here produce. The
        /// status is returned unchecked.
        /// </summary>
        public static unsafe xjirth RunTask(xjirtk.itsodr* task)
        {
            var function = library.LoadFunction<xjirtk.itsnvi>(xjirwl.pdciqh(62715));
            return function(task);
        }
        /// <summary>
        /// No return value. The task pointer is forwarded unchanged.
        /// </summary>
        public static unsafe void ReleaseTask(xjirtk.itsodr* task)
        {
            var function = library.LoadFunction<xjirtk.itsnvj>(xjirwl.pdciqh(62681));
            function(task);
        }
        /// <summary>
        /// Writes the context pointer that every CreateOptions and OpenHandle overload takes as its
        /// first argument.
        /// </summary>
        public static unsafe xjirth CreateContext(xjirtk.itsodq** context)
        {
            var function = library.LoadFunction<xjirtk.itsnvk>(xjirwl.pdciqh(62639));
            return function(context);
        }
        /// <summary>
        /// The name is a char pointer, so it carries 16-bit UTF-16 code units, unlike the byte
        /// strings used elsewhere.
        /// </summary>
        public static unsafe xjirth CreateNamedContext(char* name, xjirtk.itsodq** context)
        {
            var function = library.LoadFunction<xjirtk.itsnvl>(xjirwl.pdciqh(62596));
            return function(name, context);
        }
        /// <summary>
        /// This is the counterpart for pointers written by the two context-creation methods. It
        /// returns nothing.
        /// </summary>
        public static unsafe void ReleaseContext(xjirtk.itsodq* context)
        {
            var function = library.LoadFunction<xjirtk.itsnvm>(xjirwl.pdciqh(62565));
            function(context);
        }
        /// <summary>
        /// Takes two UTF-16 char strings. CreateOptions below takes the same pair as byte strings
        /// and binds a different delegate and identifier.
        /// </summary>
        public static unsafe xjirth CreateOptionsWide(xjirtk.itsodq* context, char* first, char* second, xjirtk.itsoeb** options)
        {
            var function = library.LoadFunction<xjirtk.itsnvn>(xjirwl.pdciqh(62584));
            return function(context, first, second, options);
        }
        public static unsafe xjirth CreateOptions(xjirtk.itsodq* context, byte* first, byte* second, xjirtk.itsoeb** options)
        {
            var function = library.LoadFunction<xjirtk.itsnvo>(xjirwl.pdciqh(62553));
            return function(context, first, second, options);
        }
        /// <summary>
        /// Builds options from a byte-string name plus a settings pointer, and writes the result
        /// through the same options out parameter.
        /// </summary>
        public static unsafe xjirth CreateOptionsFromSettings(xjirtk.itsodq* context, byte* name, xjirtk.itsoeo* settings, xjirtk.itsoeb** options)
        {
            var function = library.LoadFunction<xjirtk.itsnvp>(xjirwl.pdciqh(62508));
            return function(context, name, settings, options);
        }
        /// <summary>
        /// Carries an explicit length with the data pointer. The wrapper does not check the length
        /// against the buffer, so a wrong length goes straight to the native call.
        /// </summary>
        public static unsafe xjirth CreateOptionsFromSettingsWithLength(xjirtk.itsodq* context, byte* data, nint length, xjirtk.itsoeo* settings, xjirtk.itsoeb** options)
        {
            var function = library.LoadFunction<xjirtk.itsnvq>(xjirwl.pdciqh(62475));
            return function(context, data, length, settings, options);
        }
        /// <summary>
        /// Base form: a context, options, a data pointer with a native-sized length, and an out
        /// handle. The overloads below only append trailing native-sized values.
        /// </summary>
        public static unsafe xjirth OpenHandle(xjirtk.itsodq* context, xjirtk.itsoeb* options, byte* data, nint length, xjirtk.itsodp** handle)
        {
            var function = library.LoadFunction<xjirtk.itsnvr>(xjirwl.pdciqh(62967));
            return function(context, options, data, length, handle);
        }
        /// <summary>
        /// Each overload adds two more trailing values, giving 2, 4, … up to 20. Every count has
        /// its own delegate type and identifier, because a delegate's signature is fixed. For
        /// example, a call with six extra values picks the overload that binds itsnvu.
        /// </summary>
        public static unsafe xjirth OpenHandle(xjirtk.itsodq* context, xjirtk.itsoeb* options, byte* data, nint length, xjirtk.itsodp** handle, nint extra1, nint extra2)
        {
            var function = library.LoadFunction<xjirtk.itsnvs>(xjirwl.pdciqh(62925));
            return function(context, options, data, length, handle, extra1, extra2);
        }
        /// <summary>
        /// Extra values are forwarded in order. Swapping two arguments compiles, since all are
        /// nint, but it changes what the native side receives.
        /// </summary>
        public static unsafe xjirth OpenHandle(xjirtk.itsodq* context, xjirtk.itsoeb* options, byte* data, nint length, xjirtk.itsodp** handle, nint extra1, nint extra2, nint extra3, nint extra4)
        {
            var function = library.LoadFunction<xjirtk.itsnvt>(xjirwl.pdciqh(62889));
            return function(context, options, data, length, handle, extra1, extra2, extra3, extra4);
        }
        public static unsafe xjirth OpenHandle(xjirtk.itsodq* context, xjirtk.itsoeb* options, byte* data, nint length, xjirtk.itsodp** handle, nint extra1, nint extra2, nint extra3, nint extra4, nint extra5, nint extra6)
        {
            var function = library.LoadFunction<xjirtk.itsnvu>(xjirwl.pdciqh(62853));
            return function(context, options, data, length, handle, extra1, extra2, extra3, extra4, extra5, extra6);
        }
        public static unsafe xjirth OpenHandle(xjirtk.itsodq* context, xjirtk.itsoeb* options, byte* data, nint length, xjirtk.itsodp** handle, nint extra1, nint extra2, nint extra3, nint extra4, nint extra5, nint extra6, nint extra7, nint extra8)
        {
            var function = library.LoadFunction<xjirtk.itsnvv>(xjirwl.pdciqh(62817));
            return function(context, options, data, length, handle, extra1, extra2, extra3, extra4, extra5, extra6, extra7, extra8);
        }
        /// <summary>
        /// The identifier integers do not follow the order of the overloads, so matching an
        /// overload to its native entry means reading each call, not counting.
        /// </summary>
        public static unsafe xjirth OpenHandle(xjirtk.itsodq* context, xjirtk.itsoeb* options, byte* data, nint length, xjirtk.itsodp** handle, nint extra1, nint extra2, nint extra3, nint extra4, nint extra5, nint extra6, nint extra7, nint extra8, nint extra9, nint extra10)
        {
            var function = library.LoadFunction<xjirtk.itsnvw>(xjirwl.pdciqh(62845));
            return function(context, options, data, length, handle, extra1, extra2, extra3, extra4, extra5, extra6, extra7, extra8, extra9, extra10);
        }
        public static unsafe xjirth OpenHandle(xjirtk.itsodq* context, xjirtk.itsoeb* options, byte* data, nint length, xjirtk.itsodp** handle, nint extra1, nint extra2, nint extra3, nint extra4, nint extra5, nint extra6, nint extra7, nint extra8, nint extra9, nint extra10, nint extra11, nint extra12)
        {
            var function = library.LoadFunction<xjirtk.itsnvx>(xjirwl.pdciqh(62809));
            return function(context, options, data, length, handle, extra1, extra2, extra3, extra4, extra5, extra6, extra7, extra8, extra9, extra10, extra11, extra12);
        }
        public static unsafe xjirth OpenHandle(xjirtk.itsodq* context, xjirtk.itsoeb* options, byte* data, nint length, xjirtk.itsodp** handle, nint extra1, nint extra2, nint extra3, nint extra4, nint extra5, nint extra6, nint extra7, nint extra8, nint extra9, nint extra10, nint extra11, nint extra12, nint extra13, nint extra14)
        {
            var function = library.LoadFunction<xjirtk.itsnvy>(xjirwl.pdciqh(62773));
            return function(context, options, data, length, handle, extra1, extra2, extra3, extra4, extra5, extra6, extra7, extra8, extra9, extra10, extra11, extra12, extra13, extra14);
        }
        public static unsafe xjirth OpenHandle(xjirtk.itsodq* context, xjirtk.itsoeb* options, byte* data, nint length, xjirtk.itsodp** handle, nint extra1, nint extra2, nint extra3, nint extra4, nint extra5, nint extra6, nint extra7, nint extra8, nint extra9, nint extra10, nint extra11, nint extra12, nint extra13, nint extra14, nint extra15, nint extra16)
        {
            var function = library.LoadFunction<xjirtk.itsnvz>(xjirwl.pdciqh(62737));
            return function(context, options, data, length, handle, extra1, extra2, extra3, extra4, extra5, extra6, extra7, extra8, extra9, extra10, extra11, extra12, extra13, extra14, extra15, extra16);
        }
        /// <summary>
        /// The eighteen-value and twenty-value forms keep the same argument order, with the handle
        /// out pointer always fifth.
        /// </summary>
        public static unsafe xjirth OpenHandle(xjirtk.itsodq* context, xjirtk.itsoeb* options, byte* data, nint length, xjirtk.itsodp** handle, nint extra1, nint extra2, nint extra3, nint extra4, nint extra5, nint extra6, nint extra7, nint extra8, nint extra9, nint extra10, nint extra11, nint extra12, nint extra13, nint extra14, nint extra15, nint extra16, nint extra17, nint extra18)
        {
            var function = library.LoadFunction<xjirtk.itsnwa>(xjirwl.pdciqh(51949));
            return function(context, options, data, length, handle, extra1, extra2, extra3, extra4, extra5, extra6, extra7, extra8, extra9, extra10, extra11, extra12, extra13, extra14, extra15, extra16, extra17, extra18);
        }
        public static unsafe xjirth OpenHandle(xjirtk.itsodq* context, xjirtk.itsoeb* options, byte* data, nint length, xjirtk.itsodp** handle, nint extra1, nint extra2, nint extra3, nint extra4, nint extra5, nint extra6, nint extra7, nint extra8, nint extra9, nint extra10, nint extra11, nint extra12, nint extra13, nint extra14, nint extra15, nint extra16, nint extra17, nint extra18, nint extra19, nint extra20)
        {
            var function = library.LoadFunction<xjirtk.itsnwb>(xjirwl.pdciqh(51913));
            return function(context, options, data, length, handle, extra1, extra2, extra3, extra4, extra5, extra6, extra7, extra8, extra9, extra10, extra11, extra12, extra13, extra14, extra15, extra16, extra17, extra18, extra19, extra20);
        }
        /// <summary>
        /// Same pattern as OpenHandle, but a byte-string source pointer takes the place of the
        /// options pointer. No options object is needed for this group.
        /// </summary>
        public static unsafe xjirth OpenHandleFromSource(xjirtk.itsodq* context, byte* source, byte* data, nint length, xjirtk.itsodp** handle)
        {
            var function = library.LoadFunction<xjirtk.itsnwc>(xjirwl.pdciqh(51877));
            return function(context, source, data, length, handle);
        }
        /// <summary>
        /// Trailing values again come in pairs up to twenty, and each pair count maps to its own
        /// delegate type and identifier.
        /// </summary>
        public static unsafe xjirth OpenHandleFromSource(xjirtk.itsodq* context, byte* source, byte* data, nint length, xjirtk.itsodp** handle, nint extra1, nint extra2)
        {
            var function = library.LoadFunction<xjirtk.itsnwd>(xjirwl.pdciqh(51851));
            return function(context, source, data, length, handle, extra1, extra2);
        }
        public static unsafe xjirth OpenHandleFromSource(xjirtk.itsodq* context, byte* source, byte* data, nint length, xjirtk.itsodp** handle, nint extra1, nint extra2, nint extra3, nint extra4)
        {
            var function = library.LoadFunction<xjirtk.itsnwe>(xjirwl.pdciqh(51825));
            return function(context, source, data, length, handle, extra1, extra2, extra3, extra4);
        }
        public static unsafe xjirth OpenHandleFromSource(xjirtk.itsodq* context, byte* source, byte* data, nint length, xjirtk.itsodp** handle, nint extra1, nint extra2, nint extra3, nint extra4, nint extra5, nint extra6)
        {
            var function = library.LoadFunction<xjirtk.itsnwf>(xjirwl.pdciqh(51799));
            return function(context, source, data, length, handle, extra1, extra2, extra3, extra4, extra5, extra6);
        }
        public static unsafe xjirth OpenHandleFromSource(xjirtk.itsodq* context, byte* source, byte* data, nint length, xjirtk.itsodp** handle, nint extra1, nint extra2, nint extra3, nint extra4, nint extra5, nint extra6, nint extra7, nint extra8)
        {
            var function = library.LoadFunction<xjirtk.itsnwg>(xjirwl.pdciqh(51773));
            return function(context, source, data, length, handle, extra1, extra2, extra3, extra4, extra5, extra6, extra7, extra8);
        }
        public static unsafe xjirth OpenHandleFromSource(xjirtk.itsodq* context, byte* source, byte* data, nint length, xjirtk.itsodp** handle, nint extra1, nint extra2, nint extra3, nint extra4, nint extra5, nint extra6, nint extra7, nint extra8, nint extra9, nint extra10)
        {
            var function = library.LoadFunction<xjirtk.itsnwh>(xjirwl.pdciqh(51741));
            return function(context, source, data, length, handle, extra1, extra2, extra3, extra4, extra5, extra6, extra7, extra8, extra9, extra10);
        }
        /// <summary>
        /// Source and data are separate pointers. Only the data buffer has an explicit length, so
        /// the source is read from its pointer alone.
        /// </summary>
        public static unsafe xjirth OpenHandleFromSource(xjirtk.itsodq* context, byte* source, byte* data, nint length, xjirtk.itsodp** handle, nint extra1, nint extra2, nint extra3, nint extra4, nint extra5, nint extra6, nint extra7, nint extra8, nint extra9, nint extra10, nint extra11, nint extra12)
        {
            var function = library.LoadFunction<xjirtk.itsnwi>(xjirwl.pdciqh(52221));
            return function(context, source, data, length, handle, extra1, extra2, extra3, extra4, extra5, extra6, extra7, extra8, extra9, extra10, extra11, extra12);
        }
        public static unsafe xjirth OpenHandleFromSource(xjirtk.itsodq* context, byte* source, byte* data, nint length, xjirtk.itsodp** handle, nint extra1, nint extra2, nint extra3, nint extra4, nint extra5, nint extra6, nint extra7, nint extra8, nint extra9, nint extra10, nint extra11, nint extra12, nint extra13, nint extra14)
        {
            var function = library.LoadFunction<xjirtk.itsnwj>(xjirwl.pdciqh(52189));
            return function(context, source, data, length, handle, extra1, extra2, extra3, extra4, extra5, extra6, extra7, extra8, extra9, extra10, extra11, extra12, extra13, extra14);
        }
        public static unsafe xjirth OpenHandleFromSource(xjirtk.itsodq* context, byte* source, byte* data, nint length, xjirtk.itsodp** handle, nint extra1, nint extra2, nint extra3, nint extra4, nint extra5, nint extra6, nint extra7, nint extra8, nint extra9, nint extra10, nint extra11, nint extra12, nint extra13, nint extra14, nint extra15, nint extra16)
        {
            var function = library.LoadFunction<xjirtk.itsnwk>(xjirwl.pdciqh(52157));
            return function(context, source, data, length, handle, extra1, extra2, extra3, extra4, extra5, extra6, extra7, extra8, extra9, extra10, extra11, extra12, extra13, extra14, extra15, extra16);
        }
        public static unsafe xjirth OpenHandleFromSource(xjirtk.itsodq* context, byte* source, byte* data, nint length, xjirtk.itsodp** handle, nint extra1, nint extra2, nint extra3, nint extra4, nint extra5, nint extra6, nint extra7, nint extra8, nint extra9, nint extra10, nint extra11, nint extra12, nint extra13, nint extra14, nint extra15, nint extra16, nint extra17, nint extra18)
        {
            var function = library.LoadFunction<xjirtk.itsnwl>(xjirwl.pdciqh(52067));
            return function(context, source, data, length, handle, extra1, extra2, extra3, extra4, extra5, extra6, extra7, extra8, extra9, extra10, extra11, extra12, extra13, extra14, extra15, extra16, extra17, extra18);
        }
        /// <summary>
        /// This is the largest overload in this group, with twenty trailing values.
        /// </summary>
        public static unsafe xjirth OpenHandleFromSource(xjirtk.itsodq* context, byte* source, byte* data, nint length, xjirtk.itsodp** handle, nint extra1, nint extra2, nint extra3, nint extra4, nint extra5, nint extra6, nint extra7, nint extra8, nint extra9, nint extra10, nint extra11, nint extra12, nint extra13, nint extra14, nint extra15, nint extra16, nint extra17, nint extra18, nint extra19, nint extra20)
        {
            var function = library.LoadFunction<xjirtk.itsnwm>(xjirwl.pdciqh(52041));
            return function(context, source, data, length, handle, extra1, extra2, extra3, extra4, extra5, extra6, extra7, extra8, extra9, extra10, extra11, extra12, extra13, extra14, extra15, extra16, extra17, extra18, extra19, extra20);
        }
        /// <summary>
        /// Same as OpenHandleFromSource, except the source is a UTF-16 char pointer. It must stay
        /// pinned for the duration of the call if it refers to managed memory.
        /// </summary>
        public static unsafe xjirth OpenHandleFromWideSource(xjirtk.itsodq* context, char* source, byte* data, nint length, xjirtk.itsodp** handle)
        {
            var function = library.LoadFunction<xjirtk.itsnwn>(xjirwl.pdciqh(52015));
            return function(context, source, data, length, handle);
        }
        /// <summary>
        /// Extra values follow the same paired pattern, and each count binds its own delegate type.
        /// </summary>
        public static unsafe xjirth OpenHandleFromWideSource(xjirtk.itsodq* context, char* source, byte* data, nint length, xjirtk.itsodp** handle, nint extra1, nint extra2)
        {
            var function = library.LoadFunction<xjirtk.itsnwo>(xjirwl.pdciqh(51997));
            return function(context, source, data, length, handle, extra1, extra2);
        }
        public static unsafe xjirth OpenHandleFromWideSource(xjirtk.itsodq* context, char* source, byte* data, nint length, xjirtk.itsodp** handle, nint extra1, nint extra2, nint extra3, nint extra4)
        {
            var function = library.LoadFunction<xjirtk.itsnwp>(xjirwl.pdciqh(51403));
            return function(context, source, data, length, handle, extra1, extra2, extra3, extra4);
        }
        public static unsafe xjirth OpenHandleFromWideSource(xjirtk.itsodq* context, char* source, byte* data, nint length, xjirtk.itsodp** handle, nint extra1, nint extra2, nint extra3, nint extra4, nint extra5, nint extra6)
        {
            var function = library.LoadFunction<xjirtk.itsnwq>(xjirwl.pdciqh(51385));
            return function(context, source, data, length, handle, extra1, extra2, extra3, extra4, extra5, extra6);
        }
        public static unsafe xjirth OpenHandleFromWideSource(xjirtk.itsodq* context, char* source, byte* data, nint length, xjirtk.itsodp** handle, nint extra1, nint extra2, nint extra3, nint extra4, nint extra5, nint extra6, nint extra7, nint extra8)
        {
            var function = library.LoadFunction<xjirtk.itsnwr>(xjirwl.pdciqh(51303));
            return function(context, source, data, length, handle, extra1, extra2, extra3, extra4, extra5, extra6, extra7, extra8);
        }
        /// <summary>
        /// The ten-value form keeps the fixed first five arguments and appends the values in order.
        /// </summary>
        public static unsafe xjirth OpenHandleFromWideSource(xjirtk.itsodq* context, char* source, byte* data, nint length, xjirtk.itsodp** handle, nint extra1, nint extra2, nint extra3, nint extra4, nint extra5, nint extra6, nint extra7, nint extra8, nint extra9, nint extra10)
        {
            var function = library.LoadFunction<xjirtk.itsnws>(xjirwl.pdciqh(51285));
            return function(context, source, data, length, handle, extra1, extra2, extra3, extra4, extra5, extra6, extra7, extra8, extra9, extra10);
        }
    }
}
