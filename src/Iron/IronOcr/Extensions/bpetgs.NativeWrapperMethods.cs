/*
 * Wraps a native object pointer, tflxoi, and forwards each method to a native function in one of
 * two parallel binding classes, bmiovu or bmiovv. The static flag bpetgx.swmpwi picks the binding
 * class again on every call. Managed arguments are first turned into short-lived native handles
 * inside using blocks, and enums and ints are widened to pointer-sized integers. All methods but
 * wglmmj get an out error pointer back: calls that keep the same object pass it to ksidgf, while
 * calls that yield a new pointer pass both to opvnsz and then usually store the result in tflxoi,
 * so later calls act on it.
 */
using System;

namespace IronOcr.Extensions
{
    internal sealed partial class bpetgs : System.IDisposable, bpettw<byte>, bpetts, System.IEquatable<bpettw<byte>>, System.IComparable<bpettw<byte>>, bpetgp
    {
        private sealed partial class ksplho : bpetgw
        {

            #region Public Methods

            /// <summary>
            /// Converts input and both strings to native handles, widens mode through uint to
            /// UIntPtr and passes value unchanged. ksidgf runs inside the using blocks, so all
            /// three handles stay alive through the native call and the error check and are
            /// disposed only afterwards, in reverse order.
            /// </summary>
            public void wglmlx(bpethe input, string firstText, string secondText, bpetqu mode, double value)
            {
                using (var inputHandle = bpethe.kinqwz(input))
                using (var firstTextHandle = bpetmt.pfvich(firstText))
                using (var secondTextHandle = bpetmt.pfvich(secondText))
                {
                    IntPtr error;
                    // The flag is read on every call, so each operation needs a matching function
                    // in both binding classes with the same parameter order; here jdkmob pairs
                    // with tjoarl.
                    if (bpetgx.swmpwi)
                    {
                        bpetgs.ksplhn.bmiovu.jdkmob(tflxoi, inputHandle.tflxoi, firstTextHandle.tflxoi, secondTextHandle.tflxoi, (UIntPtr)(uint)mode, value, out error);
                    }
                    else
                    {
                        bpetgs.ksplhn.bmiovv.tjoarl(tflxoi, inputHandle.tflxoi, firstTextHandle.tflxoi, secondTextHandle.tflxoi, (UIntPtr)(uint)mode, value, out error);
                    }
                    // The call returns nothing useful, so only the error pointer is checked and
                    // tflxoi is left as it was.
                    ksidgf(error);
                }
            }

            /// <summary>
            /// Same shape as wglmlx with a single string and no numeric value: both handles are
            /// disposed after ksidgf has checked the error.
            /// </summary>
            public void wglmly(bpethe input, string text, bpetqu mode)
            {
                using (var inputHandle = bpethe.kinqwz(input))
                using (var textHandle = bpetmt.pfvich(text))
                {
                    IntPtr error;
                    if (bpetgx.swmpwi)
                    {
                        bpetgs.ksplhn.bmiovu.jdkmoc(tflxoi, inputHandle.tflxoi, textHandle.tflxoi, (UIntPtr)(uint)mode, out error);
                    }
                    else
                    {
                        bpetgs.ksplhn.bmiovv.tjoarm(tflxoi, inputHandle.tflxoi, textHandle.tflxoi, (UIntPtr)(uint)mode, out error);
                    }
                    ksidgf(error);
                }
            }

            /// <summary>
            /// Sends only the wrapped pointer and an option code. The enum is cast first to uint
            /// and then to UIntPtr, so an option whose value is 3 reaches the native side as the
            /// pointer-sized 3.
            /// </summary>
            public void wglmlz(bpetpy option)
            {
                IntPtr error;
                if (bpetgx.swmpwi)
                {
                    bpetgs.ksplhn.bmiovu.jdkmod(tflxoi, (UIntPtr)(uint)option, out error);
                }
                else
                {
                    bpetgs.ksplhn.bmiovv.tjoarn(tflxoi, (UIntPtr)(uint)option, out error);
                }
                ksidgf(error);
            }

            /// <summary>
            /// Same argument shape as wglmlz but bound to a different native pair (jdkmoe /
            /// tjoaro), so the two are not interchangeable.
            /// </summary>
            public void wglmma(bpetpy option)
            {
                IntPtr error;
                if (bpetgx.swmpwi)
                {
                    bpetgs.ksplhn.bmiovu.jdkmoe(tflxoi, (UIntPtr)(uint)option, out error);
                }
                else
                {
                    bpetgs.ksplhn.bmiovv.tjoaro(tflxoi, (UIntPtr)(uint)option, out error);
                }
                ksidgf(error);
            }

            /// <summary>
            /// Takes no arguments and yields a new native pointer, which becomes the object that
            /// all later calls work on.
            /// </summary>
            public void wglmmb()
            {
                IntPtr error;
                IntPtr result;
                if (bpetgx.swmpwi)
                {
                    result = bpetgs.ksplhn.bmiovu.jdkmof(tflxoi, out error);
                }
                else
                {
                    result = bpetgs.ksplhn.bmiovv.tjoarp(tflxoi, out error);
                }
                // opvnsz sees both the error and the new pointer before the field changes. If it
                // throws, the assignment below is skipped and tflxoi keeps its previous value.
                opvnsz(error, result);
                tflxoi = result;
            }

            /// <summary>
            /// Takes a bpetpx code rather than the bpetpy used by its neighbours, widened the same
            /// way through uint.
            /// </summary>
            public void wglmmc(bpetpx option)
            {
                IntPtr error;
                if (bpetgx.swmpwi)
                {
                    bpetgs.ksplhn.bmiovu.jdkmog(tflxoi, (UIntPtr)(uint)option, out error);
                }
                else
                {
                    bpetgs.ksplhn.bmiovv.tjoarq(tflxoi, (UIntPtr)(uint)option, out error);
                }
                ksidgf(error);
            }

            /// <summary>
            /// The text handle lives until after ksidgf, so the native side may read the string
            /// throughout the call; the option is widened through uint.
            /// </summary>
            public void wglmmd(string text, bpetpy option)
            {
                using (var textHandle = bpetmt.pfvich(text))
                {
                    IntPtr error;
                    if (bpetgx.swmpwi)
                    {
                        bpetgs.ksplhn.bmiovu.jdkmoh(tflxoi, textHandle.tflxoi, (UIntPtr)(uint)option, out error);
                    }
                    else
                    {
                        bpetgs.ksplhn.bmiovv.tjoarr(tflxoi, textHandle.tflxoi, (UIntPtr)(uint)option, out error);
                    }
                    ksidgf(error);
                }
            }

            /// <summary>
            /// Passes a single double unchanged and replaces tflxoi with the returned pointer once
            /// opvnsz accepts it.
            /// </summary>
            public void wglmme(double value)
            {
                IntPtr error;
                IntPtr result;
                if (bpetgx.swmpwi)
                {
                    result = bpetgs.ksplhn.bmiovu.jdkmoi(tflxoi, value, out error);
                }
                else
                {
                    result = bpetgs.ksplhn.bmiovv.tjoars(tflxoi, value, out error);
                }
                opvnsz(error, result);
                tflxoi = result;
            }

            /// <summary>
            /// Two doubles and an option code go to the native call, and the result replaces
            /// tflxoi, unlike wglmmh, which takes the same arguments but keeps the object.
            /// </summary>
            public void wglmmf(double firstValue, double secondValue, bpetpy option)
            {
                IntPtr error;
                IntPtr result;
                if (bpetgx.swmpwi)
                {
                    result = bpetgs.ksplhn.bmiovu.jdkmoj(tflxoi, firstValue, secondValue, (UIntPtr)(uint)option, out error);
                }
                else
                {
                    result = bpetgs.ksplhn.bmiovv.tjoart(tflxoi, firstValue, secondValue, (UIntPtr)(uint)option, out error);
                }
                opvnsz(error, result);
                tflxoi = result;
            }

            /// <summary>
            /// The input handle from bpethq.qjeqcp is disposed only after tflxoi has been
            /// reassigned, so it outlives the whole call and check.
            /// </summary>
            public void wglmmg(bpethq input)
            {
                using (var inputHandle = bpethq.qjeqcp(input))
                {
                    IntPtr error;
                    IntPtr result;
                    if (bpetgx.swmpwi)
                    {
                        result = bpetgs.ksplhn.bmiovu.jdkmok(tflxoi, inputHandle.tflxoi, out error);
                    }
                    else
                    {
                        result = bpetgs.ksplhn.bmiovv.tjoaru(tflxoi, inputHandle.tflxoi, out error);
                    }
                    opvnsz(error, result);
                    tflxoi = result;
                }
            }

            /// <summary>
            /// Same parameters as wglmmf, but the native call yields no pointer, so only ksidgf
            /// runs and tflxoi is unchanged.
            /// </summary>
            public void wglmmh(double firstValue, double secondValue, bpetpy option)
            {
                IntPtr error;
                if (bpetgx.swmpwi)
                {
                    bpetgs.ksplhn.bmiovu.jdkmol(tflxoi, firstValue, secondValue, (UIntPtr)(uint)option, out error);
                }
                else
                {
                    bpetgs.ksplhn.bmiovv.tjoarv(tflxoi, firstValue, secondValue, (UIntPtr)(uint)option, out error);
                }
                ksidgf(error);
            }

            /// <summary>
            /// Four doubles are passed in order, and the returned pointer replaces tflxoi after
            /// opvnsz.
            /// </summary>
            public void wglmmi(double firstValue, double secondValue, double thirdValue, double fourthValue)
            {
                IntPtr error;
                IntPtr result;
                if (bpetgx.swmpwi)
                {
                    result = bpetgs.ksplhn.bmiovu.jdkmom(tflxoi, firstValue, secondValue, thirdValue, fourthValue, out error);
                }
                else
                {
                    result = bpetgs.ksplhn.bmiovv.tjoarw(tflxoi, firstValue, secondValue, thirdValue, fourthValue, out error);
                }
                opvnsz(error, result);
                tflxoi = result;
            }

            /// <summary>
            /// No error pointer is used, so nothing is checked here. The pointer-sized result is
            /// cut to its low 32 bits by the uint cast and then read as signed: 5 stays 5, while
            /// 0xFFFFFFFF becomes -1.
            /// </summary>
            public int wglmmj(bpetrf kind)
            {
                if (bpetgx.swmpwi)
                {
                    return (int)(uint)(System.UIntPtr)bpetgs.ksplhn.bmiovu.jdkmon(tflxoi, (UIntPtr)(uint)kind);
                }
                return (int)(uint)(System.UIntPtr)bpetgs.ksplhn.bmiovv.tjoarx(tflxoi, (UIntPtr)(uint)kind);
            }

            /// <summary>
            /// Two doubles in, new pointer out; the order of check and assignment matches wglmmb.
            /// </summary>
            public void wglmmk(double firstValue, double secondValue)
            {
                IntPtr error;
                IntPtr result;
                if (bpetgx.swmpwi)
                {
                    result = bpetgs.ksplhn.bmiovu.jdkmoo(tflxoi, firstValue, secondValue, out error);
                }
                else
                {
                    result = bpetgs.ksplhn.bmiovv.tjoary(tflxoi, firstValue, secondValue, out error);
                }
                opvnsz(error, result);
                tflxoi = result;
            }

            /// <summary>
            /// Same shape as wglmmg, but bound to jdkmop / tjoarz. The bpethq handle is disposed
            /// after tflxoi has been reassigned.
            /// </summary>
            public void wglmml(bpethq input)
            {
                using (var inputHandle = bpethq.qjeqcp(input))
                {
                    IntPtr error;
                    IntPtr result;
                    if (bpetgx.swmpwi)
                    {
                        result = bpetgs.ksplhn.bmiovu.jdkmop(tflxoi, inputHandle.tflxoi, out error);
                    }
                    else
                    {
                        result = bpetgs.ksplhn.bmiovv.tjoarz(tflxoi, inputHandle.tflxoi, out error);
                    }
                    opvnsz(error, result);
                    tflxoi = result;
                }
            }

            /// <summary>
            /// The three counts are widened through ulong with no range check here. On a 64-bit
            /// process a count of -1 arrives as 18446744073709551615, not as a negative number.
            /// </summary>
            public void wglmmm(int firstCount, int secondCount, int thirdCount, double value)
            {
                IntPtr error;
                if (bpetgx.swmpwi)
                {
                    bpetgs.ksplhn.bmiovu.jdkmoq(tflxoi, (UIntPtr)(ulong)firstCount, (UIntPtr)(ulong)secondCount, (UIntPtr)(ulong)thirdCount, value, out error);
                }
                else
                {
                    bpetgs.ksplhn.bmiovv.tjoasa(tflxoi, (UIntPtr)(ulong)firstCount, (UIntPtr)(ulong)secondCount, (UIntPtr)(ulong)thirdCount, value, out error);
                }
                ksidgf(error);
            }

            /// <summary>
            /// Needs no arguments beyond the wrapped pointer and keeps the same object; only the
            /// error is checked.
            /// </summary>
            public void wglmmn()
            {
                IntPtr error;
                if (bpetgx.swmpwi)
                {
                    bpetgs.ksplhn.bmiovu.jdkmor(tflxoi, out error);
                }
                else
                {
                    bpetgs.ksplhn.bmiovv.tjoasb(tflxoi, out error);
                }
                ksidgf(error);
            }

            /// <summary>
            /// Another option-only call with the same widening as wglmlz, bound to jdkmos / tjoasc.
            /// </summary>
            public void wglmmo(bpetpy option)
            {
                IntPtr error;
                if (bpetgx.swmpwi)
                {
                    bpetgs.ksplhn.bmiovu.jdkmos(tflxoi, (UIntPtr)(uint)option, out error);
                }
                else
                {
                    bpetgs.ksplhn.bmiovv.tjoasc(tflxoi, (UIntPtr)(uint)option, out error);
                }
                ksidgf(error);
            }

            /// <summary>
            /// Argument-free like wglmmn but bound to a different native pair; tflxoi is not
            /// replaced.
            /// </summary>
            public void wglmmp()
            {
                IntPtr error;
                if (bpetgx.swmpwi)
                {
                    bpetgs.ksplhn.bmiovu.jdkmot(tflxoi, out error);
                }
                else
                {
                    bpetgs.ksplhn.bmiovv.tjoasd(tflxoi, out error);
                }
                ksidgf(error);
            }

            /// <summary>
            /// The bool is handed to the native call as it is, alongside the text handle, which is
            /// disposed after the error check.
            /// </summary>
            public void wglmmq(string text, bool flag)
            {
                using (var textHandle = bpetmt.pfvich(text))
                {
                    IntPtr error;
                    if (bpetgx.swmpwi)
                    {
                        bpetgs.ksplhn.bmiovu.jdkmou(tflxoi, textHandle.tflxoi, flag, out error);
                    }
                    else
                    {
                        bpetgs.ksplhn.bmiovv.tjoase(tflxoi, textHandle.tflxoi, flag, out error);
                    }
                    ksidgf(error);
                }
            }

            /// <summary>
            /// The returned pointer goes back to the caller instead of into tflxoi, which stays as
            /// it was, but it is still checked by opvnsz first.
            /// </summary>
            public nint wglmmr()
            {
                IntPtr error;
                IntPtr result;
                if (bpetgx.swmpwi)
                {
                    result = bpetgs.ksplhn.bmiovu.jdkmov(tflxoi, out error);
                }
                else
                {
                    result = bpetgs.ksplhn.bmiovv.tjoasf(tflxoi, out error);
                }
                opvnsz(error, result);
                return result;
            }

            /// <summary>
            /// Both indices are widened through ulong like the counts in wglmmm, so a negative
            /// index is not rejected here. The checked result is returned, not stored.
            /// </summary>
            public nint wglmms(int firstIndex, int secondIndex)
            {
                IntPtr error;
                IntPtr result;
                if (bpetgx.swmpwi)
                {
                    result = bpetgs.ksplhn.bmiovu.jdkmow(tflxoi, (UIntPtr)(ulong)firstIndex, (UIntPtr)(ulong)secondIndex, out error);
                }
                else
                {
                    result = bpetgs.ksplhn.bmiovv.tjoasg(tflxoi, (UIntPtr)(ulong)firstIndex, (UIntPtr)(ulong)secondIndex, out error);
                }
                opvnsz(error, result);
                return result;
            }

            /// <summary>
            /// target goes through bpetma.gnretu rather than a using block, so this method disposes
            /// nothing for it. kind and option are both widened through uint.
            /// </summary>
            public void wglmmt(bpettw<byte> target, bpetrh kind, bpetpy option)
            {
                IntPtr error;
                if (bpetgx.swmpwi)
                {
                    bpetgs.ksplhn.bmiovu.jdkmox(tflxoi, bpetma.gnretu(target), (UIntPtr)(uint)kind, (UIntPtr)(uint)option, out error);
                }
                else
                {
                    bpetgs.ksplhn.bmiovv.tjoash(tflxoi, bpetma.gnretu(target), (UIntPtr)(uint)kind, (UIntPtr)(uint)option, out error);
                }
                ksidgf(error);
            }

            /// <summary>
            /// A single string argument. The handle stays in scope until ksidgf has finished with
            /// the error.
            /// </summary>
            public void wglmmu(string text)
            {
                using (var textHandle = bpetmt.pfvich(text))
                {
                    IntPtr error;
                    if (bpetgx.swmpwi)
                    {
                        bpetgs.ksplhn.bmiovu.jdkmoy(tflxoi, textHandle.tflxoi, out error);
                    }
                    else
                    {
                        bpetgs.ksplhn.bmiovv.tjoasi(tflxoi, textHandle.tflxoi, out error);
                    }
                    ksidgf(error);
                }
            }

            /// <summary>
            /// The byte data goes through bpetgi.nltjrj and the text through bpetmt.pfvich. Both
            /// handles are disposed only after tflxoi takes the new pointer.
            /// </summary>
            public void wglmmv(bpetpl<byte> data, string text)
            {
                using (var dataHandle = bpetgi.nltjrj(data))
                using (var textHandle = bpetmt.pfvich(text))
                {
                    IntPtr error;
                    IntPtr result;
                    if (bpetgx.swmpwi)
                    {
                        result = bpetgs.ksplhn.bmiovu.jdkmoz(tflxoi, dataHandle.tflxoi, textHandle.tflxoi, out error);
                    }
                    else
                    {
                        result = bpetgs.ksplhn.bmiovv.tjoasj(tflxoi, dataHandle.tflxoi, textHandle.tflxoi, out error);
                    }
                    opvnsz(error, result);
                    tflxoi = result;
                }
            }

            /// <summary>
            /// input is converted by bpetgu.mslhmp. As with the other replacing calls, tflxoi
            /// changes only after opvnsz has accepted the error and result.
            /// </summary>
            public void wglmmw(bpetty input)
            {
                using (var inputHandle = bpetgu.mslhmp(input))
                {
                    IntPtr error;
                    IntPtr result;
                    if (bpetgx.swmpwi)
                    {
                        result = bpetgs.ksplhn.bmiovu.jdkmpa(tflxoi, inputHandle.tflxoi, out error);
                    }
                    else
                    {
                        result = bpetgs.ksplhn.bmiovv.tjoask(tflxoi, inputHandle.tflxoi, out error);
                    }
                    opvnsz(error, result);
                    tflxoi = result;
                }
            }

            /// <summary>
            /// Two byte buffers are turned into handles, with the first declared first and so
            /// disposed last. The call keeps the same object.
            /// </summary>
            public void wglmmx(bpetpl<byte> firstData, bpetpl<byte> secondData)
            {
                using (var firstDataHandle = bpetgi.nltjrj(firstData))
                using (var secondDataHandle = bpetgi.nltjrj(secondData))
                {
                    IntPtr error;
                    if (bpetgx.swmpwi)
                    {
                        bpetgs.ksplhn.bmiovu.jdkmpb(tflxoi, firstDataHandle.tflxoi, secondDataHandle.tflxoi, out error);
                    }
                    else
                    {
                        bpetgs.ksplhn.bmiovv.tjoasl(tflxoi, firstDataHandle.tflxoi, secondDataHandle.tflxoi, out error);
                    }
                    ksidgf(error);
                }
            }

            /// <summary>
            /// Returns two outputs: the double comes through the out parameter straight from the
            /// native call, and the pointer is returned after opvnsz. value is set by the native
            /// call even when opvnsz then throws.
            /// </summary>
            public nint wglmmy(bpettw<byte> target, bpetql kind, bpetpy option, out double value)
            {
                IntPtr error;
                IntPtr result;
                if (bpetgx.swmpwi)
                {
                    result = bpetgs.ksplhn.bmiovu.jdkmpc(tflxoi, bpetma.gnretu(target), (UIntPtr)(uint)kind, (UIntPtr)(uint)option, out value, out error);
                }
                else
                {
                    result = bpetgs.ksplhn.bmiovv.tjoasm(tflxoi, bpetma.gnretu(target), (UIntPtr)(uint)kind, (UIntPtr)(uint)option, out value, out error);
                }
                opvnsz(error, result);
                return result;
            }

            /// <summary>
            /// The result here is a double, not a pointer, so only the error goes to ksidgf, and
            /// the double is returned once that check passes.
            /// </summary>
            public double wglmmz(bpettw<byte> target, bpetql kind, bpetpy option)
            {
                double result;
                IntPtr error;
                if (bpetgx.swmpwi)
                {
                    result = bpetgs.ksplhn.bmiovu.jdkmpd(tflxoi, bpetma.gnretu(target), (UIntPtr)(uint)kind, (UIntPtr)(uint)option, out error);
                }
                else
                {
                    result = bpetgs.ksplhn.bmiovv.tjoasn(tflxoi, bpetma.gnretu(target), (UIntPtr)(uint)kind, (UIntPtr)(uint)option, out error);
                }
                ksidgf(error);
                return result;
            }

            /// <summary>
            /// Unlike the counts and indices elsewhere, the offsets are cast to signed IntPtr, so
            /// an offset of -2 reaches the native side as -2.
            /// </summary>
            public void wglmna(bpettw<byte> target, int firstOffset, int secondOffset, bpetqf kind, bpetpy option)
            {
                IntPtr error;
                if (bpetgx.swmpwi)
                {
                    bpetgs.ksplhn.bmiovu.jdkmpe(tflxoi, bpetma.gnretu(target), (IntPtr)firstOffset, (IntPtr)secondOffset, (UIntPtr)(uint)kind, (UIntPtr)(uint)option, out error);
                }
                else
                {
                    bpetgs.ksplhn.bmiovv.tjoaso(tflxoi, bpetma.gnretu(target), (IntPtr)firstOffset, (IntPtr)secondOffset, (UIntPtr)(uint)kind, (UIntPtr)(uint)option, out error);
                }
                ksidgf(error);
            }

            /// <summary>
            /// Adds a mode code ahead of the signed offsets of wglmna. The argument order mode,
            /// offsets, kind, option must match the native parameter list in both binding classes.
            /// </summary>
            public void wglmnb(bpettw<byte> target, bpetqu mode, int firstOffset, int secondOffset, bpetqf kind, bpetpy option)
            {
                IntPtr error;
                if (bpetgx.swmpwi)
                {
                    bpetgs.ksplhn.bmiovu.jdkmpf(tflxoi, bpetma.gnretu(target), (UIntPtr)(uint)mode, (IntPtr)firstOffset, (IntPtr)secondOffset, (UIntPtr)(uint)kind, (UIntPtr)(uint)option, out error);
                }
                else
                {
                    bpetgs.ksplhn.bmiovv.tjoasp(tflxoi, bpetma.gnretu(target), (UIntPtr)(uint)mode, (IntPtr)firstOffset, (IntPtr)secondOffset, (UIntPtr)(uint)kind, (UIntPtr)(uint)option, out error);
                }
                ksidgf(error);
            }

            /// <summary>
            /// The index is widened through ulong. The native call fills output and returns a new
            /// pointer, which replaces tflxoi after opvnsz, while output goes to the caller.
            /// </summary>
            public void wglmnc(int index, out nint output)
            {
                IntPtr error;
                IntPtr result;
                if (bpetgx.swmpwi)
                {
                    result = bpetgs.ksplhn.bmiovu.jdkmpg(tflxoi, (UIntPtr)(ulong)index, out output, out error);
                }
                else
                {
                    result = bpetgs.ksplhn.bmiovv.tjoasq(tflxoi, (UIntPtr)(ulong)index, out output, out error);
                }
                opvnsz(error, result);
                tflxoi = result;
            }

            /// <summary>
            /// Passes only a bool with the wrapped pointer; tflxoi is not replaced.
            /// </summary>
            public void wglmnd(bool flag)
            {
                IntPtr error;
                if (bpetgx.swmpwi)
                {
                    bpetgs.ksplhn.bmiovu.jdkmph(tflxoi, flag, out error);
                }
                else
                {
                    bpetgs.ksplhn.bmiovv.tjoasr(tflxoi, flag, out error);
                }
                ksidgf(error);
            }

            /// <summary>
            /// Same argument list as wglmmh and wglmmf but bound to jdkmpi / tjoass; the object
            /// stays the same.
            /// </summary>
            public void wglmne(double firstValue, double secondValue, bpetpy option)
            {
                IntPtr error;
                if (bpetgx.swmpwi)
                {
                    bpetgs.ksplhn.bmiovu.jdkmpi(tflxoi, firstValue, secondValue, (UIntPtr)(uint)option, out error);
                }
                else
                {
                    bpetgs.ksplhn.bmiovv.tjoass(tflxoi, firstValue, secondValue, (UIntPtr)(uint)option, out error);
                }
                ksidgf(error);
            }

            /// <summary>
            /// Returns a pointer and its length through out, with its own error handling in place
            /// of opvnsz. length is set by the native call whether or not an exception follows.
            /// </summary>
            public nint wglmnf(out nuint length)
            {
                IntPtr error;
                IntPtr result;
                if (bpetgx.swmpwi)
                {
                    result = bpetgs.ksplhn.bmiovu.jdkmpj(tflxoi, out length, out error);
                }
                else
                {
                    result = bpetgs.ksplhn.bmiovv.tjoast(tflxoi, out length, out error);
                }
                // bpetgm.Create gives null when the error pointer holds no failure; then the
                // result is returned as is.
                var exception = bpetgm.Create(error);
                if (exception == null)
                {
                    return result;
                }
                // Any exception that is not a bpetsa goes to ksidgg. If ksidgg returns rather than
                // throws, the native result is still returned to the caller.
                if (!(exception is bpetsa))
                {
                    ksidgg(exception);
                    return result;
                }
                // For a bpetsa the native result is passed to bpetht.xrhknp before throwing, if it
                // is non-zero, so the caller never receives it. A zero result is skipped.
                if (result != IntPtr.Zero)
                {
                    bpetht.xrhknp(result);
                }
                throw exception;
            }

            #endregion
        }
    }
}
