/*
 * Exposes a flat set of static wrappers. Each wrapper fetches one delegate through
 * ddbpwd.LoadFunction, passing the value that ueuctb.gpdtli returns for a fixed integer, and then
 * invokes that delegate with its own arguments unchanged. The wrappers use no fields, and the
 * lookup runs again on every call, so any reuse of its result is up to LoadFunction. Their pointer
 * types connect: a kmttfq*, kmttfr*, kmttft* or kmttfo* that one wrapper can write through its
 * out-pointer is the input type of later wrappers. Return values, including every ueucpx, come
 * back exactly as the delegate produced them, with no checks or translation here.
 */
using System;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Direct interfacing/bindings with the native environment
    /// </summary>
    internal partial class NativeMethods
    {
        /// <summary>
        /// Passes five leading arguments and sixteen nint values, in declared order, to a kmtszw
        /// delegate. CallNative02 and CallNative03 have the same first five parameters and differ
        /// only in taking 18 and 20 trailing values. nint is pointer-sized, so each extra is 32
        /// bits in a 32-bit process and 64 bits in a 64-bit one.
        /// </summary>
        public static unsafe ueucpx CallNative01(kmttfe* handle, kmttfp* input, kmttga* data, nint value, kmttfd** results,
            nint extra01, nint extra02, nint extra03, nint extra04, nint extra05, nint extra06, nint extra07, nint extra08,
            nint extra09, nint extra10, nint extra11, nint extra12, nint extra13, nint extra14, nint extra15, nint extra16)
        {
            // The delegate depends on both the type argument and the fixed integer given to
            // gpdtli. Because it is then invoked with exactly twenty-one arguments, kmtszw must
            // declare the same parameters in this order, and changing the integer or the type
            // means changing the other to match.
            kmtszw function = ddbpwd.LoadFunction<kmtszw>(ueuctb.gpdtli(35221));
            // results is a kmttfd**, the address of a caller's pointer variable, so the callee can
            // place a kmttfd* there. The wrapper neither reads nor frees what ends up in it. No
            // try/catch surrounds the call, so any failure in the lookup or the call reaches the
            // caller.
            return function(handle, input, data, value, results,
                extra01, extra02, extra03, extra04, extra05, extra06, extra07, extra08,
                extra09, extra10, extra11, extra12, extra13, extra14, extra15, extra16);
        }

        /// <summary>
        /// A delegate's parameter count is fixed, so the two added values extra17 and extra18
        /// require a separate delegate type, kmtszx, instead of reusing kmtszw.
        /// </summary>
        public static unsafe ueucpx CallNative02(kmttfe* handle, kmttfp* input, kmttga* data, nint value, kmttfd** results,
            nint extra01, nint extra02, nint extra03, nint extra04, nint extra05, nint extra06, nint extra07, nint extra08,
            nint extra09, nint extra10, nint extra11, nint extra12, nint extra13, nint extra14, nint extra15, nint extra16,
            nint extra17, nint extra18)
        {
            kmtszx function = ddbpwd.LoadFunction<kmtszx>(ueuctb.gpdtli(35454));
            return function(handle, input, data, value, results,
                extra01, extra02, extra03, extra04, extra05, extra06, extra07, extra08,
                extra09, extra10, extra11, extra12, extra13, extra14, extra15, extra16,
                extra17, extra18);
        }

        /// <summary>
        /// Twenty trailing nint values go to kmtszy. Only position links each extra to its native
        /// parameter, so swapping two arguments at a call site still compiles but changes their
        /// meaning.
        /// </summary>
        public static unsafe ueucpx CallNative03(kmttfe* handle, kmttfp* input, kmttga* data, nint value, kmttfd** results,
            nint extra01, nint extra02, nint extra03, nint extra04, nint extra05, nint extra06, nint extra07, nint extra08,
            nint extra09, nint extra10, nint extra11, nint extra12, nint extra13, nint extra14, nint extra15, nint extra16,
            nint extra17, nint extra18, nint extra19, nint extra20)
        {
            kmtszy function = ddbpwd.LoadFunction<kmtszy>(ueuctb.gpdtli(35367));
            return function(handle, input, data, value, results,
                extra01, extra02, extra03, extra04, extra05, extra06, extra07, extra08,
                extra09, extra10, extra11, extra12, extra13, extra14, extra15, extra16,
                extra17, extra18, extra19, extra20);
        }

        /// <summary>
        /// This is the only wrapper that takes no arguments. Like CallNative05, 67 and 68, it has
        /// no pointer in its signature and so needs no unsafe modifier.
        /// </summary>
        public static void CallNative04()
        {
            kmtszz function = ddbpwd.LoadFunction<kmtszz>(ueuctb.gpdtli(35336));
            function();
        }

        /// <summary>
        /// The delegate's bool is returned as is. kmttfj is passed by value here, while
        /// CallNative62 takes both a kmttfj and a kmttfj*.
        /// </summary>
        public static bool CallNative05(kmttfj value)
        {
            kmttaa function = ddbpwd.LoadFunction<kmttaa>(ueuctb.gpdtli(35354));
            return function(value);
        }

        /// <summary>
        /// handle, bytes and output are handed over as raw pointers with no length or null check.
        /// If bytes points into a managed array, the caller must keep it fixed for the whole call,
        /// because nothing here pins it.
        /// </summary>
        public static unsafe ueucpx CallNative06(kmttfk* handle, byte* bytes, kmttgc* output)
        {
            kmttab function = ddbpwd.LoadFunction<kmttab>(ueuctb.gpdtli(35576));
            return function(handle, bytes, output);
        }

        /// <summary>
        /// This has the same shape as CallNative06 and CallNative08, with a kmttfr* as the middle
        /// argument. All three take a single kmttgc* rather than the kmttgc** used from
        /// CallNative13 on.
        /// </summary>
        public static unsafe ueucpx CallNative07(kmttfk* handle, kmttfr* input, kmttgc* output)
        {
            kmttac function = ddbpwd.LoadFunction<kmttac>(ueuctb.gpdtli(35546));
            return function(handle, input, output);
        }

        public static unsafe ueucpx CallNative08(kmttfk* handle, kmttfq* input, kmttgc* output)
        {
            kmttad function = ddbpwd.LoadFunction<kmttad>(ueuctb.gpdtli(35468));
            return function(handle, input, output);
        }

        /// <summary>
        /// value is an nint. An int argument converts implicitly, but a long such as 5000000000
        /// needs an explicit cast and cannot fit in a 32-bit process.
        /// </summary>
        public static unsafe ueucpx CallNative09(kmttfk* handle, nint value, kmttgc* output)
        {
            kmttae function = ddbpwd.LoadFunction<kmttae>(ueuctb.gpdtli(35708));
            return function(handle, value, output);
        }

        /// <summary>
        /// CallNative10 and CallNative12 have identical signatures, and only the delegate type and
        /// the gpdtli argument tell them apart. Swapping those integers would still compile and
        /// would call the other function.
        /// </summary>
        public static unsafe ueucpx CallNative10(kmttfk* handle, kmttgc* output)
        {
            kmttaf function = ddbpwd.LoadFunction<kmttaf>(ueuctb.gpdtli(35629));
            return function(handle, output);
        }

        public static unsafe ueucpx CallNative11(kmttfk* handle, nint value, kmttgc* output)
        {
            kmttag function = ddbpwd.LoadFunction<kmttag>(ueuctb.gpdtli(35605));
            return function(handle, value, output);
        }

        public static unsafe ueucpx CallNative12(kmttfk* handle, kmttgc* output)
        {
            kmttah function = ddbpwd.LoadFunction<kmttah>(ueuctb.gpdtli(35783));
            return function(handle, output);
        }

        /// <summary>
        /// CallNative13 to 19 mirror CallNative06 to 12 but take a kmttgc** result. The caller
        /// passes the address of its own kmttgc* variable, not storage for a kmttgc value.
        /// </summary>
        public static unsafe ueucpx CallNative13(kmttfk* handle, byte* bytes, kmttgc** result)
        {
            kmttai function = ddbpwd.LoadFunction<kmttai>(ueuctb.gpdtli(35752));
            return function(handle, bytes, result);
        }

        public static unsafe ueucpx CallNative14(kmttfk* handle, kmttfq* input, kmttgc** result)
        {
            kmttaj function = ddbpwd.LoadFunction<kmttaj>(ueuctb.gpdtli(35722));
            return function(handle, input, result);
        }

        public static unsafe ueucpx CallNative15(kmttfk* handle, kmttfr* input, kmttgc** result)
        {
            kmttak function = ddbpwd.LoadFunction<kmttak>(ueuctb.gpdtli(35962));
            return function(handle, input, result);
        }

        public static unsafe ueucpx CallNative16(kmttfk* handle, nint value, kmttgc** result)
        {
            kmttal function = ddbpwd.LoadFunction<kmttal>(ueuctb.gpdtli(35884));
            return function(handle, value, result);
        }

        public static unsafe ueucpx CallNative17(kmttfk* handle, kmttgc** result)
        {
            kmttam function = ddbpwd.LoadFunction<kmttam>(ueuctb.gpdtli(35869));
            return function(handle, result);
        }

        public static unsafe ueucpx CallNative18(kmttfk* handle, nint value, kmttgc** result)
        {
            kmttan function = ddbpwd.LoadFunction<kmttan>(ueuctb.gpdtli(36037));
            return function(handle, value, result);
        }

        public static unsafe ueucpx CallNative19(kmttfk* handle, kmttgc** result)
        {
            kmttao function = ddbpwd.LoadFunction<kmttao>(ueuctb.gpdtli(36023));
            return function(handle, result);
        }

        /// <summary>
        /// CallNative20 to 23 each take only a kmttfk* and return ueucpx. They differ solely in
        /// which delegate they resolve, so at a call site the method number is the only cue to what
        /// runs.
        /// </summary>
        public static unsafe ueucpx CallNative20(kmttfk* handle)
        {
            kmttap function = ddbpwd.LoadFunction<kmttap>(ueuctb.gpdtli(35992));
            return function(handle);
        }

        public static unsafe ueucpx CallNative21(kmttfk* handle)
        {
            kmttaq function = ddbpwd.LoadFunction<kmttaq>(ueuctb.gpdtli(36221));
            return function(handle);
        }

        public static unsafe ueucpx CallNative22(kmttfk* handle)
        {
            kmttar function = ddbpwd.LoadFunction<kmttar>(ueuctb.gpdtli(36179));
            return function(handle);
        }

        public static unsafe ueucpx CallNative23(kmttfk* handle)
        {
            kmttas function = ddbpwd.LoadFunction<kmttas>(ueuctb.gpdtli(36158));
            return function(handle);
        }

        /// <summary>
        /// number is a long, 64 bits on every platform, unlike the nint parameters elsewhere, whose
        /// width follows the process.
        /// </summary>
        public static unsafe ueucpx CallNative24(kmttfk* handle, long number)
        {
            kmttat function = ddbpwd.LoadFunction<kmttat>(ueuctb.gpdtli(36114));
            return function(handle, number);
        }

        public static unsafe ueucpx CallNative25(kmttfk* handle, kmttfl* input)
        {
            kmttau function = ddbpwd.LoadFunction<kmttau>(ueuctb.gpdtli(36338));
            return function(handle, input);
        }

        /// <summary>
        /// This returns nothing, so a caller gets no status from it, unlike the ueucpx wrappers on
        /// the same kmttfk* handle.
        /// </summary>
        public static unsafe void CallNative26(kmttfk* handle)
        {
            kmttav function = ddbpwd.LoadFunction<kmttav>(ueuctb.gpdtli(36318));
            function(handle);
        }

        public static unsafe ueucpx CallNative27(kmttfk* handle, kmttfn* input)
        {
            kmttaw function = ddbpwd.LoadFunction<kmttaw>(ueuctb.gpdtli(36274));
            return function(handle, input);
        }

        /// <summary>
        /// The kmttfn* passed to CallNative27 is the only input this wrapper takes.
        /// </summary>
        public static unsafe ueucpx CallNative28(kmttfn* handle)
        {
            kmttax function = ddbpwd.LoadFunction<kmttax>(ueuctb.gpdtli(36452));
            return function(handle);
        }

        /// <summary>
        /// This needs no existing handle: it starts from bytes alone and can place a kmttfo* in
        /// result, which is the type CallNative30, 31 and 83 accept.
        /// </summary>
        public static unsafe ueucpx CallNative29(byte* bytes, kmttfo** result)
        {
            kmttay function = ddbpwd.LoadFunction<kmttay>(ueuctb.gpdtli(36422));
            return function(bytes, result);
        }

        public static unsafe void CallNative30(kmttfo* handle)
        {
            kmttaz function = ddbpwd.LoadFunction<kmttaz>(ueuctb.gpdtli(36445));
            function(handle);
        }

        /// <summary>
        /// A raw byte* comes straight back from the delegate. Nothing here copies or frees it, so
        /// its lifetime and ownership are settled outside this method.
        /// </summary>
        public static unsafe byte* CallNative31(kmttfo* handle)
        {
            kmttba function = ddbpwd.LoadFunction<kmttba>(ueuctb.gpdtli(36394));
            return function(handle);
        }

        public static unsafe void CallNative32(kmttfp* handle)
        {
            kmttbb function = ddbpwd.LoadFunction<kmttbb>(ueuctb.gpdtli(36364));
            function(handle);
        }

        /// <summary>
        /// CallNative33 to 44 come in triples: one with only the handle, one adding a byte*, and
        /// one adding an nint. The triples starting at 33 and 39 fill a kmttfq*, and those starting
        /// at 36 and 42 fill a kmttfr*.
        /// </summary>
        public static unsafe ueucpx CallNative33(kmttfp* handle, kmttfq** result)
        {
            kmttbc function = ddbpwd.LoadFunction<kmttbc>(ueuctb.gpdtli(36376));
            return function(handle, result);
        }

        public static unsafe ueucpx CallNative34(kmttfp* handle, byte* bytes, kmttfq** result)
        {
            kmttbd function = ddbpwd.LoadFunction<kmttbd>(ueuctb.gpdtli(36595));
            return function(handle, bytes, result);
        }

        public static unsafe ueucpx CallNative35(kmttfp* handle, nint value, kmttfq** result)
        {
            kmttbe function = ddbpwd.LoadFunction<kmttbe>(ueuctb.gpdtli(36574));
            return function(handle, value, result);
        }

        public static unsafe ueucpx CallNative36(kmttfp* handle, kmttfr** result)
        {
            kmttbf function = ddbpwd.LoadFunction<kmttbf>(ueuctb.gpdtli(36538));
            return function(handle, result);
        }

        public static unsafe ueucpx CallNative37(kmttfp* handle, byte* bytes, kmttfr** result)
        {
            kmttbg function = ddbpwd.LoadFunction<kmttbg>(ueuctb.gpdtli(36503));
            return function(handle, bytes, result);
        }

        public static unsafe ueucpx CallNative38(kmttfp* handle, nint value, kmttfr** result)
        {
            kmttbh function = ddbpwd.LoadFunction<kmttbh>(ueuctb.gpdtli(36724));
            return function(handle, value, result);
        }

        /// <summary>
        /// This matches CallNative33 in signature but resolves a different delegate, kmttbi, so the
        /// two are not interchangeable.
        /// </summary>
        public static unsafe ueucpx CallNative39(kmttfp* handle, kmttfq** result)
        {
            kmttbi function = ddbpwd.LoadFunction<kmttbi>(ueuctb.gpdtli(36682));
            return function(handle, result);
        }

        public static unsafe ueucpx CallNative40(kmttfp* handle, byte* bytes, kmttfq** result)
        {
            kmttbj function = ddbpwd.LoadFunction<kmttbj>(ueuctb.gpdtli(36654));
            return function(handle, bytes, result);
        }

        public static unsafe ueucpx CallNative41(kmttfp* handle, nint value, kmttfq** result)
        {
            kmttbk function = ddbpwd.LoadFunction<kmttbk>(ueuctb.gpdtli(36618));
            return function(handle, value, result);
        }

        public static unsafe ueucpx CallNative42(kmttfp* handle, kmttfr** result)
        {
            kmttbl function = ddbpwd.LoadFunction<kmttbl>(ueuctb.gpdtli(36855));
            return function(handle, result);
        }

        public static unsafe ueucpx CallNative43(kmttfp* handle, byte* bytes, kmttfr** result)
        {
            kmttbm function = ddbpwd.LoadFunction<kmttbm>(ueuctb.gpdtli(36813));
            return function(handle, bytes, result);
        }

        public static unsafe ueucpx CallNative44(kmttfp* handle, nint value, kmttfr** result)
        {
            kmttbn function = ddbpwd.LoadFunction<kmttbn>(ueuctb.gpdtli(36771));
            return function(handle, value, result);
        }

        /// <summary>
        /// CallNative45 and 46 share a signature and take a single nint* output. That pointer must
        /// address writable storage, such as a local nint taken with &amp;.
        /// </summary>
        public static unsafe ueucpx CallNative45(kmttfp* handle, nint* output)
        {
            kmttbo function = ddbpwd.LoadFunction<kmttbo>(ueuctb.gpdtli(36738));
            return function(handle, output);
        }

        public static unsafe ueucpx CallNative46(kmttfp* handle, nint* output)
        {
            kmttbp function = ddbpwd.LoadFunction<kmttbp>(ueuctb.gpdtli(32869));
            return function(handle, output);
        }

        /// <summary>
        /// Only a bool comes back here, with no ueucpx status, unlike every other wrapper on a
        /// kmttfp* handle.
        /// </summary>
        public static unsafe bool CallNative47(kmttfp* handle)
        {
            kmttbq function = ddbpwd.LoadFunction<kmttbq>(ueuctb.gpdtli(32883));
            return function(handle);
        }

        /// <summary>
        /// count travels unchanged beside both pointers, and nothing here compares it with any
        /// buffer length. For example, a count of 3 paired with two-element arrays is not caught in
        /// managed code.
        /// </summary>
        public static unsafe ueucpx CallNative48(kmttfp* handle, byte** items, kmttfs* values, nint count)
        {
            kmttbr function = ddbpwd.LoadFunction<kmttbr>(ueuctb.gpdtli(32847));
            return function(handle, items, values, count);
        }

        public static unsafe ueucpx CallNative49(kmttfp* handle, byte* bytes, kmttfs value)
        {
            kmttbs function = ddbpwd.LoadFunction<kmttbs>(ueuctb.gpdtli(32856));
            return function(handle, bytes, value);
        }

        public static unsafe ueucpx CallNative50(kmttfp* handle, kmttfs value)
        {
            kmttbt function = ddbpwd.LoadFunction<kmttbt>(ueuctb.gpdtli(32831));
            return function(handle, value);
        }

        /// <summary>
        /// This has the same layout as CallNative48, except items is an nint* instead of a byte**.
        /// </summary>
        public static unsafe ueucpx CallNative51(kmttfp* handle, nint* items, kmttfs* values, nint count)
        {
            kmttbu function = ddbpwd.LoadFunction<kmttbu>(ueuctb.gpdtli(32797));
            return function(handle, items, values, count);
        }

        /// <summary>
        /// items is a kmttfr**, the type CallNative36 and 42 take as a result, passed here together
        /// with values and count.
        /// </summary>
        public static unsafe ueucpx CallNative52(kmttfp* handle, kmttfr** items, kmttfs* values, nint count)
        {
            kmttbv function = ddbpwd.LoadFunction<kmttbv>(ueuctb.gpdtli(32965));
            return function(handle, items, values, count);
        }

        /// <summary>
        /// byte** lets the callee store a byte* into the caller's variable. The wrapper does not
        /// read that pointer afterwards.
        /// </summary>
        public static unsafe ueucpx CallNative53(kmttfp* handle, byte** output)
        {
            kmttbw function = ddbpwd.LoadFunction<kmttbw>(ueuctb.gpdtli(32931));
            return function(handle, output);
        }

        /// <summary>
        /// CallNative54 and 55 take different handle types but both take a kmttgb* output. A kmttgb
        /// value is what CallNative66 accepts.
        /// </summary>
        public static unsafe ueucpx CallNative54(kmttfq* handle, kmttgb* output)
        {
            kmttbx function = ddbpwd.LoadFunction<kmttbx>(ueuctb.gpdtli(33127));
            return function(handle, output);
        }

        public static unsafe ueucpx CallNative55(kmttfr* handle, kmttgb* output)
        {
            kmttby function = ddbpwd.LoadFunction<kmttby>(ueuctb.gpdtli(33087));
            return function(handle, output);
        }

        public static unsafe ueucpx CallNative56(kmttfq* handle, byte** output)
        {
            kmttbz function = ddbpwd.LoadFunction<kmttbz>(ueuctb.gpdtli(33224));
            return function(handle, output);
        }

        /// <summary>
        /// kmttfs is the type taken by value in CallNative49, 50, 65, 67 and 68. This wrapper can
        /// write one through output from a kmttfq* handle.
        /// </summary>
        public static unsafe ueucpx CallNative57(kmttfq* handle, kmttfs* output)
        {
            kmttca function = ddbpwd.LoadFunction<kmttca>(ueuctb.gpdtli(33196));
            return function(handle, output);
        }

        /// <summary>
        /// ueucpv output is the same type CallNative85 takes by value.
        /// </summary>
        public static unsafe ueucpx CallNative58(kmttfq* handle, ueucpv* output)
        {
            kmttcb function = ddbpwd.LoadFunction<kmttcb>(ueuctb.gpdtli(33162));
            return function(handle, output);
        }

        /// <summary>
        /// CallNative59 and 60 each take a single pointer, kmttfr* and kmttfq* respectively, and
        /// return no status.
        /// </summary>
        public static unsafe void CallNative59(kmttfr* handle)
        {
            kmttcc function = ddbpwd.LoadFunction<kmttcc>(ueuctb.gpdtli(33347));
            function(handle);
        }

        public static unsafe void CallNative60(kmttfq* handle)
        {
            kmttcd function = ddbpwd.LoadFunction<kmttcd>(ueuctb.gpdtli(33533));
            function(handle);
        }

        /// <summary>
        /// CallNative61, 62 and 63 each write a kmttfs through output. They differ only in their
        /// first two inputs: a long with a kmttfj*, a kmttfj with a kmttfj*, or a long with a
        /// long*.
        /// </summary>
        public static unsafe ueucpx CallNative61(long number, kmttfj* input, kmttfs* output)
        {
            kmttce function = ddbpwd.LoadFunction<kmttce>(ueuctb.gpdtli(33496));
            return function(number, input, output);
        }

        public static unsafe ueucpx CallNative62(kmttfj value, kmttfj* input, kmttfs* output)
        {
            kmttcf function = ddbpwd.LoadFunction<kmttcf>(ueuctb.gpdtli(33425));
            return function(value, input, output);
        }

        public static unsafe ueucpx CallNative63(long number, long* input, kmttfs* output)
        {
            kmttcg function = ddbpwd.LoadFunction<kmttcg>(ueuctb.gpdtli(33661));
            return function(number, input, output);
        }

        public static unsafe void CallNative64(kmttfs* handle)
        {
            kmttch function = ddbpwd.LoadFunction<kmttch>(ueuctb.gpdtli(33628));
            function(handle);
        }

        /// <summary>
        /// CallNative65 and 66 run in opposite directions: one takes a kmttfs and writes a kmttgb,
        /// the other takes a kmttgb and writes a kmttfs.
        /// </summary>
        public static unsafe ueucpx CallNative65(kmttfs value, kmttgb* output)
        {
            kmttci function = ddbpwd.LoadFunction<kmttci>(ueuctb.gpdtli(33541));
            return function(value, output);
        }

        public static unsafe ueucpx CallNative66(kmttgb value, kmttfs* output)
        {
            kmttcj function = ddbpwd.LoadFunction<kmttcj>(ueuctb.gpdtli(33769));
            return function(value, output);
        }

        public static bool CallNative67(kmttfs value)
        {
            kmttck function = ddbpwd.LoadFunction<kmttck>(ueuctb.gpdtli(33703));
            return function(value);
        }

        /// <summary>
        /// The string comes from the kmttcl delegate, so how native data becomes a managed string
        /// is set by that delegate's declaration, not by this method.
        /// </summary>
        public static string CallNative68(kmttfs value)
        {
            kmttcl function = ddbpwd.LoadFunction<kmttcl>(ueuctb.gpdtli(33888));
            return function(value);
        }

        /// <summary>
        /// These wrappers form a chain: a kmttfp* yields a kmttft* here, a kmttft* yields a kmttfu*
        /// in CallNative71 to 73, and a kmttfu* yields a kmttfv* in 75 or a kmttfz* in 77. Each
        /// level also has a void single-pointer wrapper: 70, 74, 76 and 78.
        /// </summary>
        public static unsafe ueucpx CallNative69(kmttfp* handle, kmttft** result)
        {
            kmttcm function = ddbpwd.LoadFunction<kmttcm>(ueuctb.gpdtli(33840));
            return function(handle, result);
        }

        public static unsafe void CallNative70(kmttft* handle)
        {
            kmttcn function = ddbpwd.LoadFunction<kmttcn>(ueuctb.gpdtli(34044));
            function(handle);
        }

        public static unsafe ueucpx CallNative71(kmttft* handle, kmttfu** result)
        {
            kmttco function = ddbpwd.LoadFunction<kmttco>(ueuctb.gpdtli(33975));
            return function(handle, result);
        }

        public static unsafe ueucpx CallNative72(kmttft* handle, byte* bytes, kmttfu** result)
        {
            kmttcp function = ddbpwd.LoadFunction<kmttcp>(ueuctb.gpdtli(34172));
            return function(handle, bytes, result);
        }

        /// <summary>
        /// As in the kmttfp* triples, CallNative71 to 73 differ by taking nothing extra, a byte*,
        /// or this nint.
        /// </summary>
        public static unsafe ueucpx CallNative73(kmttft* handle, nint value, kmttfu** result)
        {
            kmttcq function = ddbpwd.LoadFunction<kmttcq>(ueuctb.gpdtli(34076));
            return function(handle, value, result);
        }

        public static unsafe void CallNative74(kmttfu* handle)
        {
            kmttcr function = ddbpwd.LoadFunction<kmttcr>(ueuctb.gpdtli(34196));
            function(handle);
        }

        public static unsafe ueucpx CallNative75(kmttfu* handle, kmttfv** result)
        {
            kmttcs function = ddbpwd.LoadFunction<kmttcs>(ueuctb.gpdtli(34344));
            return function(handle, result);
        }

        public static unsafe void CallNative76(kmttfv* handle)
        {
            kmttct function = ddbpwd.LoadFunction<kmttct>(ueuctb.gpdtli(34536));
            function(handle);
        }

        public static unsafe ueucpx CallNative77(kmttfu* handle, kmttfz** result)
        {
            kmttcu function = ddbpwd.LoadFunction<kmttcu>(ueuctb.gpdtli(34476));
            return function(handle, result);
        }

        public static unsafe void CallNative78(kmttfz* handle)
        {
            kmttcv function = ddbpwd.LoadFunction<kmttcv>(ueuctb.gpdtli(34647));
            function(handle);
        }

        public static unsafe ueucpx CallNative79(kmttfz* handle, ueucpz value)
        {
            kmttcw function = ddbpwd.LoadFunction<kmttcw>(ueuctb.gpdtli(34562));
            return function(handle, value);
        }

        /// <summary>
        /// CallNative80 and 81 have identical float signatures, and only their delegate types and
        /// gpdtli arguments separate them.
        /// </summary>
        public static unsafe ueucpx CallNative80(kmttfz* handle, float value)
        {
            kmttcx function = ddbpwd.LoadFunction<kmttcx>(ueuctb.gpdtli(34772));
            return function(handle, value);
        }

        public static unsafe ueucpx CallNative81(kmttfz* handle, float value)
        {
            kmttcy function = ddbpwd.LoadFunction<kmttcy>(ueuctb.gpdtli(34704));
            return function(handle, value);
        }

        /// <summary>
        /// Each array travels with its own count. A fixed statement over an empty int[] yields a
        /// null pointer, so a caller pinning a zero-length second array passes null with
        /// secondCount 0.
        /// </summary>
        public static unsafe ueucpx CallNative82(kmttfz* handle, int* firstItems, int firstCount, int* secondItems, int secondCount)
        {
            kmttcz function = ddbpwd.LoadFunction<kmttcz>(ueuctb.gpdtli(96377));
            return function(handle, firstItems, firstCount, secondItems, secondCount);
        }

        /// <summary>
        /// input is a kmttfo*, the type CallNative29 can produce.
        /// </summary>
        public static unsafe ueucpx CallNative83(kmttfz* handle, kmttfo* input)
        {
            kmttda function = ddbpwd.LoadFunction<kmttda>(ueuctb.gpdtli(96291));
            return function(handle, input);
        }

        /// <summary>
        /// Only the kmttfz* handle is passed, and the ueucpx result is returned untouched.
        /// </summary>
        public static unsafe ueucpx CallNative84(kmttfz* handle)
        {
            kmttdb function = ddbpwd.LoadFunction<kmttdb>(ueuctb.gpdtli(96481));
            return function(handle);
        }

        /// <summary>
        /// CallNative85 to 87 act on a kmttfv* handle. They take a ueucpv, a ueucpy, or a ueucpy
        /// plus an nint, and each needs its own delegate type because the parameter lists differ.
        /// </summary>
        public static unsafe ueucpx CallNative85(kmttfv* handle, ueucpv value)
        {
            kmttdc function = ddbpwd.LoadFunction<kmttdc>(ueuctb.gpdtli(96473));
            return function(handle, value);
        }

        public static unsafe ueucpx CallNative86(kmttfv* handle, ueucpy value)
        {
            kmttdd function = ddbpwd.LoadFunction<kmttdd>(ueuctb.gpdtli(96402));
            return function(handle, value);
        }

        /// <summary>
        /// extra is an nint added after value, and it is the only difference from CallNative86's
        /// signature.
        /// </summary>
        public static unsafe ueucpx CallNative87(kmttfv* handle, ueucpy value, nint extra)
        {
            kmttde function = ddbpwd.LoadFunction<kmttde>(ueuctb.gpdtli(96599));
            return function(handle, value, extra);
        }
    }
}
