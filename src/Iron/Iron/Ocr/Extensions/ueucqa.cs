/*
 * Wraps functions of a native library in static methods that take and return raw pointers. wrrcaw
 * stores the library in ddbpwd. Every other method asks that stored library for a delegate through
 * LoadFunction, keyed by the value ueuctb.gpdtli returns for a fixed number, then calls it with
 * its own arguments in the same order. Most methods hand the delegate's ueucpx value straight
 * back, so any checking of that value is up to callers. The long groups from wrrcby onward differ
 * only in the kind of input pointer (kmttfp, byte or char) and in how many extra nint arguments
 * follow.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Text.Json.Serialization;
#nullable enable
namespace Iron.Ocr.Extensions
{
	internal partial class ueucqa
	{
		/// <summary>
		/// Library handle read by every method below except wrrcaw. It keeps its default value
		/// until wrrcaw assigns it, so wrrcaw has to run before any other method here.
		/// </summary>
		internal static EvtaLiaware.Deployment.NativeLibrary ddbpwd;
		/// <summary>
		/// Replaces the stored library outright. No method caches a delegate, so a later call here
		/// changes which library every wrapper uses from its next call on.
		/// </summary>
		public static void wrrcaw(EvtaLiaware.Deployment.NativeLibrary library) => ddbpwd = library;

		/// <summary>
		/// Passes a ueucpx value to the looked-up function and returns the byte pointer it gets
		/// back. This method neither copies nor releases that memory.
		/// </summary>
		public static unsafe byte* wrrcax(ueucpx exception)
		{
			// The delegate is resolved again on every call, with the same key each time, so each
			// invocation repeats the lookup.
			kmtswe function = ddbpwd.LoadFunction<kmtswe>(ueuctb.gpdtli(40612));
			return function(exception);
		}

		public static unsafe void wrrcay(byte* text)
		{
			kmtswf function = ddbpwd.LoadFunction<kmtswf>(ueuctb.gpdtli(40636));
		}

		/// <summary>
		/// Takes no input and returns the native nint result directly rather than a ueucpx value.
		/// </summary>
		public static nint wrrcaz()
		{
			kmtswg function = ddbpwd.LoadFunction<kmtswg>(ueuctb.gpdtli(40578));
			return function();
		}

		/// <summary>
		/// First of four methods, wrrcba through wrrcbd, that take a kmttfd pointer first. Their
		/// remaining parameters are, in turn, an nint pointer, a kmttfq** slot, an index with a
		/// kmttfq** slot, and a byte key with a kmttfq** slot.
		/// </summary>
		public static unsafe ueucpx wrrcba(kmttfd* result, nint* value)
		{
			kmtswh function = ddbpwd.LoadFunction<kmtswh>(ueuctb.gpdtli(40804));
			return function(result, value);
		}

		public static unsafe ueucpx wrrcbb(kmttfd* result, kmttfq** items)
		{
			kmtswi function = ddbpwd.LoadFunction<kmtswi>(ueuctb.gpdtli(40768));
			return function(result, items);
		}

		/// <summary>
		/// The index is forwarded as an nint with no range check at this level, so the delegate
		/// receives whatever the caller passes.
		/// </summary>
		public static unsafe ueucpx wrrcbc(kmttfd* result, nint index, kmttfq** item)
		{
			kmtswj function = ddbpwd.LoadFunction<kmtswj>(ueuctb.gpdtli(40742));
			return function(result, index, item);
		}

		/// <summary>
		/// The key is a byte pointer forwarded as is. This method neither measures nor copies it.
		/// </summary>
		public static unsafe ueucpx wrrcbd(kmttfd* result, byte* key, kmttfq** item)
		{
			kmtswk function = ddbpwd.LoadFunction<kmtswk>(ueuctb.gpdtli(40717));
			return function(result, key, item);
		}

		/// <summary>
		/// Starts a second group, wrrcbe through wrrcbh, with the same four parameter shapes as
		/// wrrcba through wrrcbd. Each method in it is bound to a different lookup number.
		/// </summary>
		public static unsafe ueucpx wrrcbe(kmttfd* result, nint* value)
		{
			kmtswl function = ddbpwd.LoadFunction<kmtswl>(ueuctb.gpdtli(40939));
			return function(result, value);
		}

		public static unsafe ueucpx wrrcbf(kmttfd* result, kmttfq** items)
		{
			kmtswm function = ddbpwd.LoadFunction<kmtswm>(ueuctb.gpdtli(40912));
			return function(result, items);
		}

		public static unsafe ueucpx wrrcbg(kmttfd* result, nint index, kmttfq** item)
		{
			kmtswn function = ddbpwd.LoadFunction<kmtswn>(ueuctb.gpdtli(40887));
			return function(result, index, item);
		}

		/// <summary>
		/// Reuses the kmtswk delegate type from wrrcbd because the parameter lists match. Only the
		/// lookup number differs between the two methods.
		/// </summary>
		public static unsafe ueucpx wrrcbh(kmttfd* result, byte* key, kmttfq** item)
		{
			kmtswk function = ddbpwd.LoadFunction<kmtswk>(ueuctb.gpdtli(40863));
			return function(result, key, item);
		}

		/// <summary>
		/// The output slot is a kmttfp**. kmttfp* is also the input type of the wrrcby group, so a
		/// pointer of this type has the shape those methods accept.
		/// </summary>
		public static unsafe ueucpx wrrcbi(kmttfd* result, kmttfp** output)
		{
			kmtswp function = ddbpwd.LoadFunction<kmtswp>(ueuctb.gpdtli(36934));
			return function(result, output);
		}

		/// <summary>
		/// Same pattern as wrrcbi, but with a kmttfk** output slot and its own delegate type and
		/// lookup number.
		/// </summary>
		public static unsafe ueucpx wrrcbj(kmttfd* result, kmttfk** output)
		{
			kmtswq function = ddbpwd.LoadFunction<kmtswq>(ueuctb.gpdtli(36904));
			return function(result, output);
		}

		/// <summary>
		/// Both nint values are passed by value in the order given.
		/// </summary>
		public static unsafe ueucpx wrrcbk(kmttfd* result, nint first, nint second)
		{
			kmtswr function = ddbpwd.LoadFunction<kmtswr>(ueuctb.gpdtli(36893));
			return function(result, first, second);
		}

		/// <summary>
		/// Takes a byte buffer in and a byte** slot out. Nothing at this level tracks the length or
		/// ownership of bytes reached through output.
		/// </summary>
		public static unsafe ueucpx wrrcbl(kmttfd* result, byte* buffer, byte** output)
		{
			kmtsws function = ddbpwd.LoadFunction<kmtsws>(ueuctb.gpdtli(37114));
			return function(result, buffer, output);
		}

		public static unsafe ueucpx wrrcbm(kmttfd* result, byte* buffer)
		{
			kmtswt function = ddbpwd.LoadFunction<kmtswt>(ueuctb.gpdtli(37081));
			return function(result, buffer);
		}

		/// <summary>
		/// Returns nothing, so the caller gets no ueucpx value from this call. wrrcbq and wrrcbt
		/// follow the same void pattern for kmttff and kmttfe pointers.
		/// </summary>
		public static unsafe void wrrcbn(kmttfd* result)
		{
			kmtswu function = ddbpwd.LoadFunction<kmtswu>(ueuctb.gpdtli(37048));
			function(result);
		}

		public static unsafe ueucpx wrrcbo(kmttfd* result, kmttga** output)
		{
			kmtswv function = ddbpwd.LoadFunction<kmtswv>(ueuctb.gpdtli(37015));
			return function(result, output);
		}

		/// <summary>
		/// wrrcbp and wrrcbq take the same kmttff pointer type. wrrcbp returns a ueucpx value and
		/// wrrcbq returns nothing.
		/// </summary>
		public static unsafe ueucpx wrrcbp(kmttff* handle)
		{
			kmtsww function = ddbpwd.LoadFunction<kmtsww>(ueuctb.gpdtli(37237));
			return function(handle);
		}

		public static unsafe void wrrcbq(kmttff* handle)
		{
			kmtswx function = ddbpwd.LoadFunction<kmtswx>(ueuctb.gpdtli(37197));
			function(handle);
		}

		/// <summary>
		/// wrrcbr and wrrcbs are the only methods here with a kmttfe** parameter. wrrcbs takes a
		/// char path before it, wrrcbr takes only the slot. Every method from wrrcbt onward takes
		/// kmttfe* as its first argument.
		/// </summary>
		public static unsafe ueucpx wrrcbr(kmttfe** configuration)
		{
			kmtswy function = ddbpwd.LoadFunction<kmtswy>(ueuctb.gpdtli(37213));
			return function(configuration);
		}

		/// <summary>
		/// The path is a char pointer, so it points at UTF-16 code units, unlike the byte pointers
		/// used for text elsewhere in this class.
		/// </summary>
		public static unsafe ueucpx wrrcbs(char* path, kmttfe** configuration)
		{
			kmtswz function = ddbpwd.LoadFunction<kmtswz>(ueuctb.gpdtli(37164));
			return function(path, configuration);
		}

		public static unsafe void wrrcbt(kmttfe* configuration)
		{
			kmtsxa function = ddbpwd.LoadFunction<kmtsxa>(ueuctb.gpdtli(37127));
			function(configuration);
		}

		/// <summary>
		/// wrrcbu and wrrcbv have the same shape, except that wrrcbu's two strings are char
		/// pointers and wrrcbv's are byte pointers. Both end with a kmttfp** output slot.
		/// </summary>
		public static unsafe ueucpx wrrcbu(kmttfe* configuration, char* first, char* second, kmttfp** output)
		{
			kmtsxb function = ddbpwd.LoadFunction<kmtsxb>(ueuctb.gpdtli(37140));
			return function(configuration, first, second, output);
		}

		public static unsafe ueucpx wrrcbv(kmttfe* configuration, byte* first, byte* second, kmttfp** output)
		{
			kmtsxc function = ddbpwd.LoadFunction<kmtsxc>(ueuctb.gpdtli(37359));
			return function(configuration, first, second, output);
		}

		/// <summary>
		/// wrrcbw passes data without a length. wrrcbx adds an explicit nint length between data
		/// and options. In both, options is a kmttgc pointer.
		/// </summary>
		public static unsafe ueucpx wrrcbw(kmttfe* configuration, byte* data, kmttgc* options, kmttfp** output)
		{
			kmtsxd function = ddbpwd.LoadFunction<kmtsxd>(ueuctb.gpdtli(37370));
			return function(configuration, data, options, output);
		}

		public static unsafe ueucpx wrrcbx(kmttfe* configuration, byte* data, nint length, kmttgc* options, kmttfp** output)
		{
			kmtsxe function = ddbpwd.LoadFunction<kmtsxe>(ueuctb.gpdtli(37337));
			return function(configuration, data, length, options, output);
		}

		/// <summary>
		/// Base of the first group: a kmttfe configuration, a kmttfp input, a byte name, an nint
		/// count and a kmttfd** result. The methods after it, up to wrrcci, append 2, 4, 6 and so
		/// on up to 20 extra nint arguments. Each has its own delegate type and lookup number;
		/// wrrcbz, for example, adds arg0 and arg1 and calls through kmtsxg.
		/// </summary>
		public static unsafe ueucpx wrrcby(kmttfe* configuration, kmttfp* input, byte* name, nint count, kmttfd** result)
		{
			kmtsxf function = ddbpwd.LoadFunction<kmtsxf>(ueuctb.gpdtli(37255));
			return function(configuration, input, name, count, result);
		}

		/// <summary>
		/// Extra arguments are forwarded by position. No method here takes a variable-length list,
		/// so a caller has to choose the method whose count of extra nint arguments matches.
		/// </summary>
		public static unsafe ueucpx wrrcbz(kmttfe* configuration, kmttfp* input, byte* name, nint count, kmttfd** result, nint arg0, nint arg1)
		{
			kmtsxg function = ddbpwd.LoadFunction<kmtsxg>(ueuctb.gpdtli(37277));
			return function(configuration, input, name, count, result, arg0, arg1);
		}

		/// <summary>
		/// Four extra arguments, arg0 through arg3, placed after result.
		/// </summary>
		public static unsafe ueucpx wrrcca(kmttfe* configuration, kmttfp* input, byte* name, nint count, kmttfd** result, nint arg0, nint arg1, nint arg2, nint arg3)
		{
			kmtsxh function = ddbpwd.LoadFunction<kmtsxh>(ueuctb.gpdtli(37483));
			return function(configuration, input, name, count, result, arg0, arg1, arg2, arg3);
		}

		public static unsafe ueucpx wrrccb(kmttfe* configuration, kmttfp* input, byte* name, nint count, kmttfd** result, nint arg0, nint arg1, nint arg2, nint arg3, nint arg4, nint arg5)
		{
			kmtsxi function = ddbpwd.LoadFunction<kmtsxi>(ueuctb.gpdtli(37441));
			return function(configuration, input, name, count, result, arg0, arg1, arg2, arg3, arg4, arg5);
		}

		/// <summary>
		/// Eight extra arguments. The shared leading parameters stay in the same positions across
		/// the whole group.
		/// </summary>
		public static unsafe ueucpx wrrccc(kmttfe* configuration, kmttfp* input, byte* name, nint count, kmttfd** result, nint arg0, nint arg1, nint arg2, nint arg3, nint arg4, nint arg5, nint arg6, nint arg7)
		{
			kmtsxj function = ddbpwd.LoadFunction<kmtsxj>(ueuctb.gpdtli(37471));
			return function(configuration, input, name, count, result, arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
		}

		public static unsafe ueucpx wrrccd(kmttfe* configuration, kmttfp* input, byte* name, nint count, kmttfd** result, nint arg0, nint arg1, nint arg2, nint arg3, nint arg4, nint arg5, nint arg6, nint arg7, nint arg8, nint arg9)
		{
			kmtsxk function = ddbpwd.LoadFunction<kmtsxk>(ueuctb.gpdtli(37429));
			return function(configuration, input, name, count, result, arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9);
		}

		/// <summary>
		/// Twelve extra arguments. Each step up adds exactly two nint parameters to the one before.
		/// </summary>
		public static unsafe ueucpx wrrcce(kmttfe* configuration, kmttfp* input, byte* name, nint count, kmttfd** result, nint arg0, nint arg1, nint arg2, nint arg3, nint arg4, nint arg5, nint arg6, nint arg7, nint arg8, nint arg9, nint arg10, nint arg11)
		{
			kmtsxl function = ddbpwd.LoadFunction<kmtsxl>(ueuctb.gpdtli(37379));
			return function(configuration, input, name, count, result, arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10, arg11);
		}

		public static unsafe ueucpx wrrccf(kmttfe* configuration, kmttfp* input, byte* name, nint count, kmttfd** result, nint arg0, nint arg1, nint arg2, nint arg3, nint arg4, nint arg5, nint arg6, nint arg7, nint arg8, nint arg9, nint arg10, nint arg11, nint arg12, nint arg13)
		{
			kmtsxm function = ddbpwd.LoadFunction<kmtsxm>(ueuctb.gpdtli(37401));
			return function(configuration, input, name, count, result, arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10, arg11, arg12, arg13);
		}

		/// <summary>
		/// Sixteen extra arguments, forwarded through kmtsxn.
		/// </summary>
		public static unsafe ueucpx wrrccg(kmttfe* configuration, kmttfp* input, byte* name, nint count, kmttfd** result, nint arg0, nint arg1, nint arg2, nint arg3, nint arg4, nint arg5, nint arg6, nint arg7, nint arg8, nint arg9, nint arg10, nint arg11, nint arg12, nint arg13, nint arg14, nint arg15)
		{
			kmtsxn function = ddbpwd.LoadFunction<kmtsxn>(ueuctb.gpdtli(37623));
			return function(configuration, input, name, count, result, arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10, arg11, arg12, arg13, arg14, arg15);
		}

		public static unsafe ueucpx wrrcch(kmttfe* configuration, kmttfp* input, byte* name, nint count, kmttfd** result, nint arg0, nint arg1, nint arg2, nint arg3, nint arg4, nint arg5, nint arg6, nint arg7, nint arg8, nint arg9, nint arg10, nint arg11, nint arg12, nint arg13, nint arg14, nint arg15, nint arg16, nint arg17)
		{
			kmtsxo function = ddbpwd.LoadFunction<kmtsxo>(ueuctb.gpdtli(37581));
			return function(configuration, input, name, count, result, arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10, arg11, arg12, arg13, arg14, arg15, arg16, arg17);
		}

		/// <summary>
		/// Largest method of the kmttfp group, with twenty extra arguments, arg0 through arg19. A
		/// call needing more has no matching method here.
		/// </summary>
		public static unsafe ueucpx wrrcci(kmttfe* configuration, kmttfp* input, byte* name, nint count, kmttfd** result, nint arg0, nint arg1, nint arg2, nint arg3, nint arg4, nint arg5, nint arg6, nint arg7, nint arg8, nint arg9, nint arg10, nint arg11, nint arg12, nint arg13, nint arg14, nint arg15, nint arg16, nint arg17, nint arg18, nint arg19)
		{
			kmtsxp function = ddbpwd.LoadFunction<kmtsxp>(ueuctb.gpdtli(37595));
			return function(configuration, input, name, count, result, arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10, arg11, arg12, arg13, arg14, arg15, arg16, arg17, arg18, arg19);
		}

		/// <summary>
		/// Base of the second group, which matches the first except that its input is a byte
		/// pointer named source instead of a kmttfp pointer. Methods up to wrrcct again append 2 to
		/// 20 extra nint arguments in steps of two, each with its own delegate type and lookup
		/// number.
		/// </summary>
		public static unsafe ueucpx wrrccj(kmttfe* configuration, byte* source, byte* name, nint count, kmttfd** result)
		{
			kmtsxq function = ddbpwd.LoadFunction<kmtsxq>(ueuctb.gpdtli(37553));
			return function(configuration, source, name, count, result);
		}

		/// <summary>
		/// Two extra arguments, matching wrrcbz but with byte source input.
		/// </summary>
		public static unsafe ueucpx wrrcck(kmttfe* configuration, byte* source, byte* name, nint count, kmttfd** result, nint arg0, nint arg1)
		{
			kmtsxr function = ddbpwd.LoadFunction<kmtsxr>(ueuctb.gpdtli(37521));
			return function(configuration, source, name, count, result, arg0, arg1);
		}

		public static unsafe ueucpx wrrccl(kmttfe* configuration, byte* source, byte* name, nint count, kmttfd** result, nint arg0, nint arg1, nint arg2, nint arg3)
		{
			kmtsxs function = ddbpwd.LoadFunction<kmtsxs>(ueuctb.gpdtli(37745));
			return function(configuration, source, name, count, result, arg0, arg1, arg2, arg3);
		}

		/// <summary>
		/// Six extra arguments, the byte-source counterpart of wrrccb.
		/// </summary>
		public static unsafe ueucpx wrrccm(kmttfe* configuration, byte* source, byte* name, nint count, kmttfd** result, nint arg0, nint arg1, nint arg2, nint arg3, nint arg4, nint arg5)
		{
			kmtsxt function = ddbpwd.LoadFunction<kmtsxt>(ueuctb.gpdtli(37713));
			return function(configuration, source, name, count, result, arg0, arg1, arg2, arg3, arg4, arg5);
		}

		public static unsafe ueucpx wrrccn(kmttfe* configuration, byte* source, byte* name, nint count, kmttfd** result, nint arg0, nint arg1, nint arg2, nint arg3, nint arg4, nint arg5, nint arg6, nint arg7)
		{
			kmtsxu function = ddbpwd.LoadFunction<kmtsxu>(ueuctb.gpdtli(37681));
			return function(configuration, source, name, count, result, arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
		}

		/// <summary>
		/// Ten extra arguments, the byte-source counterpart of wrrccd.
		/// </summary>
		public static unsafe ueucpx wrrcco(kmttfe* configuration, byte* source, byte* name, nint count, kmttfd** result, nint arg0, nint arg1, nint arg2, nint arg3, nint arg4, nint arg5, nint arg6, nint arg7, nint arg8, nint arg9)
		{
			kmtsxv function = ddbpwd.LoadFunction<kmtsxv>(ueuctb.gpdtli(37649));
			return function(configuration, source, name, count, result, arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9);
		}

		public static unsafe ueucpx wrrccp(kmttfe* configuration, byte* source, byte* name, nint count, kmttfd** result, nint arg0, nint arg1, nint arg2, nint arg3, nint arg4, nint arg5, nint arg6, nint arg7, nint arg8, nint arg9, nint arg10, nint arg11)
		{
			kmtsxw function = ddbpwd.LoadFunction<kmtsxw>(ueuctb.gpdtli(37873));
			return function(configuration, source, name, count, result, arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10, arg11);
		}

		/// <summary>
		/// Fourteen extra arguments, the byte-source counterpart of wrrccf.
		/// </summary>
		public static unsafe ueucpx wrrccq(kmttfe* configuration, byte* source, byte* name, nint count, kmttfd** result, nint arg0, nint arg1, nint arg2, nint arg3, nint arg4, nint arg5, nint arg6, nint arg7, nint arg8, nint arg9, nint arg10, nint arg11, nint arg12, nint arg13)
		{
			kmtsxx function = ddbpwd.LoadFunction<kmtsxx>(ueuctb.gpdtli(37841));
			return function(configuration, source, name, count, result, arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10, arg11, arg12, arg13);
		}

		public static unsafe ueucpx wrrccr(kmttfe* configuration, byte* source, byte* name, nint count, kmttfd** result, nint arg0, nint arg1, nint arg2, nint arg3, nint arg4, nint arg5, nint arg6, nint arg7, nint arg8, nint arg9, nint arg10, nint arg11, nint arg12, nint arg13, nint arg14, nint arg15)
		{
			kmtsxy function = ddbpwd.LoadFunction<kmtsxy>(ueuctb.gpdtli(37809));
			return function(configuration, source, name, count, result, arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10, arg11, arg12, arg13, arg14, arg15);
		}

		/// <summary>
		/// Eighteen extra arguments, the byte-source counterpart of wrrcch.
		/// </summary>
		public static unsafe ueucpx wrrccs(kmttfe* configuration, byte* source, byte* name, nint count, kmttfd** result, nint arg0, nint arg1, nint arg2, nint arg3, nint arg4, nint arg5, nint arg6, nint arg7, nint arg8, nint arg9, nint arg10, nint arg11, nint arg12, nint arg13, nint arg14, nint arg15, nint arg16, nint arg17)
		{
			kmtsxz function = ddbpwd.LoadFunction<kmtsxz>(ueuctb.gpdtli(37777));
			return function(configuration, source, name, count, result, arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10, arg11, arg12, arg13, arg14, arg15, arg16, arg17);
		}

		/// <summary>
		/// Twenty extra arguments, the top of the byte-source group.
		/// </summary>
		public static unsafe ueucpx wrrcct(kmttfe* configuration, byte* source, byte* name, nint count, kmttfd** result, nint arg0, nint arg1, nint arg2, nint arg3, nint arg4, nint arg5, nint arg6, nint arg7, nint arg8, nint arg9, nint arg10, nint arg11, nint arg12, nint arg13, nint arg14, nint arg15, nint arg16, nint arg17, nint arg18, nint arg19)
		{
			kmtsya function = ddbpwd.LoadFunction<kmtsya>(ueuctb.gpdtli(38001));
			return function(configuration, source, name, count, result, arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10, arg11, arg12, arg13, arg14, arg15, arg16, arg17, arg18, arg19);
		}

		/// <summary>
		/// Base of the third group, where the input is a char path, so UTF-16 text, in place of a
		/// kmttfp pointer or byte source. This group only goes up to eight extra arguments, across
		/// wrrccu through wrrccy.
		/// </summary>
		public static unsafe ueucpx wrrccu(kmttfe* configuration, char* path, byte* name, nint count, kmttfd** result)
		{
			kmtsyb function = ddbpwd.LoadFunction<kmtsyb>(ueuctb.gpdtli(37969));
			return function(configuration, path, name, count, result);
		}

		/// <summary>
		/// Two extra arguments, matching the pattern of wrrcck with a char path input.
		/// </summary>
		public static unsafe ueucpx wrrccv(kmttfe* configuration, char* path, byte* name, nint count, kmttfd** result, nint arg0, nint arg1)
		{
			kmtsyc function = ddbpwd.LoadFunction<kmtsyc>(ueuctb.gpdtli(37945));
			return function(configuration, path, name, count, result, arg0, arg1);
		}

		/// <summary>
		/// Four extra arguments, arg0 through arg3.
		/// </summary>
		public static unsafe ueucpx wrrccw(kmttfe* configuration, char* path, byte* name, nint count, kmttfd** result, nint arg0, nint arg1, nint arg2, nint arg3)
		{
			kmtsyd function = ddbpwd.LoadFunction<kmtsyd>(ueuctb.gpdtli(38113));
			return function(configuration, path, name, count, result, arg0, arg1, arg2, arg3);
		}

		/// <summary>
		/// Six extra arguments, the char-path counterpart of wrrccm.
		/// </summary>
		public static unsafe ueucpx wrrccx(kmttfe* configuration, char* path, byte* name, nint count, kmttfd** result, nint arg0, nint arg1, nint arg2, nint arg3, nint arg4, nint arg5)
		{
			kmtsye function = ddbpwd.LoadFunction<kmtsye>(ueuctb.gpdtli(38089));
			return function(configuration, path, name, count, result, arg0, arg1, arg2, arg3, arg4, arg5);
		}

		/// <summary>
		/// Largest method of the char-path group, with eight extra arguments. Unlike the other two
		/// groups, no char-path method takes ten or more.
		/// </summary>
		public static unsafe ueucpx wrrccy(kmttfe* configuration, char* path, byte* name, nint count, kmttfd** result, nint arg0, nint arg1, nint arg2, nint arg3, nint arg4, nint arg5, nint arg6, nint arg7)
		{
			kmtsyf function = ddbpwd.LoadFunction<kmtsyf>(ueuctb.gpdtli(38065));
			return function(configuration, path, name, count, result, arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
		}
	}
}
