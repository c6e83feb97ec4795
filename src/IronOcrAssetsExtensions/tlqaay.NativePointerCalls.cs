/*
 * The nested class ytkirs wraps a native handle kept in ubvcgw and forwards each call to one of
 * two native binding tables: xamsvb when tlqabd.chncsp is true, xamsvc otherwise. The handle is
 * always passed as the first argument. Most calls report problems through an out error pointer,
 * which is handed to eaveqm. Calls that produce a new handle pass it with the error to qaogoq and
 * then store it in ubvcgw, so later calls work on the returned handle. Strings, byte sequences and
 * options become temporary tlqaav wrappers that are disposed in finally blocks, and four
 * pointer-returning methods turn errors into failure objects before deciding whether to throw.
 */
using System;

namespace IronOcr.Assets.Extensions
{
    internal sealed partial class tlqaay : IDisposable, tlqaoc<byte>, tlqany, IEquatable<tlqaoc<byte>>, IComparable<tlqaoc<byte>>, tlqaav
    {
        private sealed partial class ytkirs : tlqabc
        {
            /// <summary>
            /// Returns a pointer obtained from the native side for the current handle; eaveqm sees
            /// the error before the pointer is returned, so any error handling it does happens
            /// first.
            /// </summary>
            public IntPtr jdfdir()
            {
                IntPtr error;
                IntPtr result;
                // Both branches pass the same arguments, so the only difference is which native
                // entry point is bound; this flag check repeats in every method below.
                if (tlqabd.chncsp)
                    result = ytkirr.xamsvb.ojlkrm(this.ubvcgw, out error);
                else
                    result = ytkirr.xamsvc.kkwcsu(this.ubvcgw, out error);
                this.eaveqm(error);
                return result;
            }

            /// <summary>
            /// Same shape as jdfdir, but calls a different native entry point.
            /// </summary>
            public IntPtr jdfdis()
            {
                IntPtr error;
                IntPtr result;
                if (tlqabd.chncsp)
                    result = ytkirr.xamsvb.ojlkrn(this.ubvcgw, out error);
                else
                    result = ytkirr.xamsvc.kkwcsv(this.ubvcgw, out error);
                this.eaveqm(error);
                return result;
            }

            /// <summary>
            /// The enum goes through int, then ulong, then UIntPtr, so the native side receives its
            /// numeric value at native width; a member whose value is 2 arrives as 2.
            /// </summary>
            public void jdfdit(tlqalm fuy)
            {
                IntPtr error;
                if (tlqabd.chncsp)
                    ytkirr.xamsvb.ojlkro(this.ubvcgw, (UIntPtr)(ulong)(int)fuy, out error);
                else
                    ytkirr.xamsvc.kkwcsw(this.ubvcgw, (UIntPtr)(ulong)(int)fuy, out error);
                this.eaveqm(error);
            }

            /// <summary>
            /// tlqagg.avvsnx converts the byte sequence inside the branch that runs, so it is
            /// evaluated exactly once per call.
            /// </summary>
            public void jdfdiu(tlqaoc<byte> fuz)
            {
                IntPtr error;
                if (tlqabd.chncsp)
                    ytkirr.xamsvb.ojlkrp(this.ubvcgw, tlqagg.avvsnx(fuz), out error);
                else
                    ytkirr.xamsvc.kkwcsx(this.ubvcgw, tlqagg.avvsnx(fuz), out error);
                this.eaveqm(error);
            }

            /// <summary>
            /// This call has no error out-parameter, and the native bool is returned directly
            /// without calling eaveqm.
            /// </summary>
            public bool jdfdiv(tlqall fva)
            {
                if (tlqabd.chncsp)
                    return ytkirr.xamsvb.ojlkrq(this.ubvcgw, (UIntPtr)(ulong)(int)fva);
                return ytkirr.xamsvc.kkwcsy(this.ubvcgw, (UIntPtr)(ulong)(int)fva);
            }

            /// <summary>
            /// The string becomes a tlqaav wrapper whose handle is passed to native code; the
            /// finally block disposes the wrapper whether the call returns or throws.
            /// </summary>
            public bool jdfdiw(string fvb)
            {
                tlqaav text = tlqagz.hmksbw(fvb);
                try
                {
                    if (tlqabd.chncsp)
                        return ytkirr.xamsvb.ojlkrr(this.ubvcgw, text.ubvcgw);
                    return ytkirr.xamsvc.kkwcsz(this.ubvcgw, text.ubvcgw);
                }
                finally
                {
                    if (text != null)
                        text.Dispose();
                }
            }

            /// <summary>
            /// The native call also fills fvc through the out-parameter; unlike the simple getters,
            /// the error is inspected here before eaveqm is reached.
            /// </summary>
            public IntPtr jdfdix(out UIntPtr fvc)
            {
                IntPtr error;
                IntPtr result;
                if (tlqabd.chncsp)
                    result = ytkirr.xamsvb.ojlkrs(this.ubvcgw, out fvc, out error);
                else
                    result = ytkirr.xamsvc.kkwcta(this.ubvcgw, out fvc, out error);
                // tlqaas.Create turns the raw error pointer into a failure object; null means no
                // failure, and the result is returned unchanged.
                tlqamr failure = tlqaas.Create(error);
                if (failure == null)
                    return result;
                // For a tlqamg failure, a non-zero result is passed to tlqaap.hvmklx and the
                // failure is thrown, so the caller never receives that pointer; a zero result
                // skips the call.
                if (failure is tlqamg)
                {
                    if (result != IntPtr.Zero)
                        tlqaap.hvmklx(result);
                    throw failure;
                }
                // Any other failure goes to the eaveqm overload that takes a failure object, and
                // the pointer is still returned if that call returns normally.
                this.eaveqm(failure);
                return result;
            }

            /// <summary>
            /// The three ints are widened to ulong and then UIntPtr; the native call returns a
            /// handle that replaces the current one.
            /// </summary>
            public void jdfdiy(int fvd, int a, int b)
            {
                IntPtr error;
                IntPtr result;
                if (tlqabd.chncsp)
                    result = ytkirr.xamsvb.ojlkrt(this.ubvcgw, (UIntPtr)(ulong)fvd, (UIntPtr)(ulong)a, (UIntPtr)(ulong)b, out error);
                else
                    result = ytkirr.xamsvc.kkwctb(this.ubvcgw, (UIntPtr)(ulong)fvd, (UIntPtr)(ulong)a, (UIntPtr)(ulong)b, out error);
                // qaogoq receives both the error and the new pointer before ubvcgw is overwritten;
                // if it throws, the assignment below is skipped and ubvcgw keeps its earlier
                // value.
                this.qaogoq(error, result);
                this.ubvcgw = result;
            }

            /// <summary>
            /// Sends the double unchanged and the enum as a native-width integer; the returned
            /// handle replaces ubvcgw on the same terms as jdfdiy.
            /// </summary>
            public void jdfdiz(double fve, tlqaln a)
            {
                IntPtr error;
                IntPtr result;
                if (tlqabd.chncsp)
                    result = ytkirr.xamsvb.ojlkru(this.ubvcgw, fve, (UIntPtr)(ulong)(int)a, out error);
                else
                    result = ytkirr.xamsvc.kkwctc(this.ubvcgw, fve, (UIntPtr)(ulong)(int)a, out error);
                this.qaogoq(error, result);
                this.ubvcgw = result;
            }

            /// <summary>
            /// Two ints and an enum are widened to native-width unsigned values; the returned
            /// handle becomes the new ubvcgw after qaogoq.
            /// </summary>
            public void jdfdja(int fvf, int a, tlqaln b)
            {
                IntPtr error;
                IntPtr result;
                if (tlqabd.chncsp)
                    result = ytkirr.xamsvb.ojlkrv(this.ubvcgw, (UIntPtr)(ulong)fvf, (UIntPtr)(ulong)a,
                        (UIntPtr)(ulong)(int)b, out error);
                else
                    result = ytkirr.xamsvc.kkwctd(this.ubvcgw, (UIntPtr)(ulong)fvf, (UIntPtr)(ulong)a,
                        (UIntPtr)(ulong)(int)b, out error);
                this.qaogoq(error, result);
                this.ubvcgw = result;
            }

            /// <summary>
            /// Works in place: no handle comes back, so ubvcgw is unchanged and only eaveqm checks
            /// the error.
            /// </summary>
            public void jdfdjb(int fvg, int a, double b)
            {
                IntPtr error;
                if (tlqabd.chncsp)
                    ytkirr.xamsvb.ojlkrw(this.ubvcgw, (UIntPtr)(ulong)fvg, (UIntPtr)(ulong)a, b,
                        out error);
                else
                    ytkirr.xamsvc.kkwcte(this.ubvcgw, (UIntPtr)(ulong)fvg, (UIntPtr)(ulong)a, b,
                        out error);
                this.eaveqm(error);
            }

            /// <summary>
            /// Two doubles are passed as they are; the returned handle replaces ubvcgw once qaogoq
            /// returns.
            /// </summary>
            public void jdfdjc(double fvh, double a)
            {
                IntPtr error;
                IntPtr result;
                if (tlqabd.chncsp)
                    result = ytkirr.xamsvb.ojlkrx(this.ubvcgw, fvh, a, out error);
                else
                    result = ytkirr.xamsvc.kkwctf(this.ubvcgw, fvh, a, out error);
                this.qaogoq(error, result);
                this.ubvcgw = result;
            }

            /// <summary>
            /// Three doubles and an enum go to an in-place native call; ubvcgw is not reassigned.
            /// </summary>
            public void jdfdjd(double fvi, double a, double b, tlqake c)
            {
                IntPtr error;
                if (tlqabd.chncsp)
                    ytkirr.xamsvb.ojlkry(this.ubvcgw, fvi, a, b, (UIntPtr)(ulong)(int)c, out error);
                else
                    ytkirr.xamsvc.kkwctg(this.ubvcgw, fvi, a, b, (UIntPtr)(ulong)(int)c, out error);
                this.eaveqm(error);
            }

            /// <summary>
            /// Each byte sequence is wrapped by tlqaao.liqwtz in its own try/finally, so the second
            /// wrapper is disposed before the first. If creating the second throws, the first is
            /// still disposed.
            /// </summary>
            public void jdfdje(tlqajr<byte> fvj, tlqajr<byte> a, tlqake b, bool c)
            {
                tlqaav first = tlqaao.liqwtz(fvj);
                try
                {
                    tlqaav second = tlqaao.liqwtz(a);
                    try
                    {
                        IntPtr error;
                        if (tlqabd.chncsp)
                            ytkirr.xamsvb.ojlkrz(this.ubvcgw, first.ubvcgw, second.ubvcgw, (UIntPtr)(ulong)(int)b,
                                c, out error);
                        else
                            ytkirr.xamsvc.kkwcth(this.ubvcgw, first.ubvcgw, second.ubvcgw, (UIntPtr)(ulong)(int)b,
                                c, out error);
                        // The error is checked while both wrappers are still alive; disposal
                        // happens only afterwards in the finally blocks.
                        this.eaveqm(error);
                    }
                    finally
                    {
                        if (second != null)
                            second.Dispose();
                    }
                }
                finally
                {
                    if (first != null)
                        first.Dispose();
                }
            }

            /// <summary>
            /// Same argument shape as jdfdjd with a different entry point; in place, with no handle
            /// replacement.
            /// </summary>
            public void jdfdjf(double fvk, double a, double b, tlqake c)
            {
                IntPtr error;
                if (tlqabd.chncsp)
                    ytkirr.xamsvb.ojlksa(this.ubvcgw, fvk, a, b, (UIntPtr)(ulong)(int)c, out error);
                else
                    ytkirr.xamsvc.kkwcti(this.ubvcgw, fvk, a, b, (UIntPtr)(ulong)(int)c, out error);
                this.eaveqm(error);
            }

            /// <summary>
            /// Two doubles are passed to an in-place native call; only the error is checked.
            /// </summary>
            public void jdfdjg(double fvl, double a)
            {
                IntPtr error;
                if (tlqabd.chncsp)
                    ytkirr.xamsvb.ojlksb(this.ubvcgw, fvl, a, out error);
                else
                    ytkirr.xamsvc.kkwctj(this.ubvcgw, fvl, a, out error);
                this.eaveqm(error);
            }

            /// <summary>
            /// The string wrapper stays alive until after qaogoq and the handle assignment, because
            /// both happen inside the try block.
            /// </summary>
            public void jdfdjh(string fvm, double a, double b)
            {
                tlqaav text = tlqagz.hmksbw(fvm);
                try
                {
                    IntPtr error;
                    IntPtr result;
                    if (tlqabd.chncsp)
                        result = ytkirr.xamsvb.ojlksc(this.ubvcgw, text.ubvcgw, a, b, out error);
                    else
                        result = ytkirr.xamsvc.kkwctk(this.ubvcgw, text.ubvcgw, a, b, out error);
                    this.qaogoq(error, result);
                    // The new handle is stored before the finally block disposes the string
                    // wrapper, so disposal never depends on ubvcgw.
                    this.ubvcgw = result;
                }
                finally
                {
                    if (text != null)
                        text.Dispose();
                }
            }

            /// <summary>
            /// Two doubles and an enum produce a replacement handle, which is checked by qaogoq and
            /// then stored.
            /// </summary>
            public void jdfdji(double fvn, double a, tlqake b)
            {
                IntPtr error;
                IntPtr result;
                if (tlqabd.chncsp)
                    result = ytkirr.xamsvb.ojlksd(this.ubvcgw, fvn, a, (UIntPtr)(ulong)(int)b, out error);
                else
                    result = ytkirr.xamsvc.kkwctl(this.ubvcgw, fvn, a, (UIntPtr)(ulong)(int)b, out error);
                this.qaogoq(error, result);
                this.ubvcgw = result;
            }

            /// <summary>
            /// Takes no arguments besides the handle, yet still replaces ubvcgw with the native
            /// result.
            /// </summary>
            public void jdfdjj()
            {
                IntPtr error;
                IntPtr result;
                if (tlqabd.chncsp)
                    result = ytkirr.xamsvb.ojlkse(this.ubvcgw, out error);
                else
                    result = ytkirr.xamsvc.kkwctm(this.ubvcgw, out error);
                this.qaogoq(error, result);
                this.ubvcgw = result;
            }

            /// <summary>
            /// Builds an options wrapper from a with tlqabn.dsqnui and converts fvo inline. The
            /// bool result is returned only after eaveqm has seen the error, and the options
            /// wrapper is disposed in every case.
            /// </summary>
            public bool jdfdjk(tlqaoc<byte> fvo, tlqard a)
            {
                tlqaav options = tlqabn.dsqnui(a);
                try
                {
                    IntPtr error;
                    bool result;
                    if (tlqabd.chncsp)
                        result = ytkirr.xamsvb.ojlksf(this.ubvcgw, tlqagg.avvsnx(fvo), options.ubvcgw,
                            out error);
                    else
                        result = ytkirr.xamsvc.kkwctn(this.ubvcgw, tlqagg.avvsnx(fvo), options.ubvcgw,
                            out error);
                    this.eaveqm(error);
                    return result;
                }
                finally
                {
                    if (options != null)
                        options.Dispose();
                }
            }

            /// <summary>
            /// Two ints widened to native width plus a double; unlike jdfdjb, which takes the same
            /// types, this call returns a replacement handle.
            /// </summary>
            public void jdfdjl(int fvp, int a, double b)
            {
                IntPtr error;
                IntPtr result;
                if (tlqabd.chncsp)
                    result = ytkirr.xamsvb.ojlksg(this.ubvcgw, (UIntPtr)(ulong)fvp, (UIntPtr)(ulong)a,
                        b, out error);
                else
                    result = ytkirr.xamsvc.kkwcto(this.ubvcgw, (UIntPtr)(ulong)fvp, (UIntPtr)(ulong)a, b,
                        out error);
                this.qaogoq(error, result);
                this.ubvcgw = result;
            }

            /// <summary>
            /// Takes no arguments and replaces the handle, like jdfdjj but with a different entry
            /// point.
            /// </summary>
            public void jdfdjm()
            {
                IntPtr error;
                IntPtr result;
                if (tlqabd.chncsp)
                    result = ytkirr.xamsvb.ojlksh(this.ubvcgw, out error);
                else
                    result = ytkirr.xamsvc.kkwctp(this.ubvcgw, out error);
                this.qaogoq(error, result);
                this.ubvcgw = result;
            }

            /// <summary>
            /// Follows the same failure path as jdfdix, except a non-zero result is passed to
            /// tlqabr.hafwpp before a tlqamg failure is thrown.
            /// </summary>
            public IntPtr jdfdjn()
            {
                IntPtr error;
                IntPtr result;
                if (tlqabd.chncsp)
                    result = ytkirr.xamsvb.ojlksi(this.ubvcgw, out error);
                else
                    result = ytkirr.xamsvc.kkwctq(this.ubvcgw, out error);
                tlqamr failure = tlqaas.Create(error);
                if (failure == null)
                    return result;
                if (failure is tlqamg)
                {
                    if (result != IntPtr.Zero)
                        tlqabr.hafwpp(result);
                    throw failure;
                }
                this.eaveqm(failure);
                return result;
            }

            /// <summary>
            /// Passes a string wrapper to an in-place native call; the wrapper is disposed even if
            /// eaveqm throws.
            /// </summary>
            public void jdfdjo(string fvq)
            {
                tlqaav text = tlqagz.hmksbw(fvq);
                try
                {
                    IntPtr error;
                    if (tlqabd.chncsp)
                        ytkirr.xamsvb.ojlksj(this.ubvcgw, text.ubvcgw, out error);
                    else
                        ytkirr.xamsvc.kkwctr(this.ubvcgw, text.ubvcgw, out error);
                    this.eaveqm(error);
                }
                finally
                {
                    if (text != null)
                        text.Dispose();
                }
            }

            /// <summary>
            /// Fills fvr through the out-parameter and, for a tlqamg failure, hands a non-zero
            /// result to tlqabz.ytrcgv before throwing; other failures go through eaveqm.
            /// </summary>
            public IntPtr jdfdjp(out UIntPtr fvr)
            {
                IntPtr error;
                IntPtr result;
                if (tlqabd.chncsp)
                    result = ytkirr.xamsvb.ojlksk(this.ubvcgw, out fvr, out error);
                else
                    result = ytkirr.xamsvc.kkwcts(this.ubvcgw, out fvr, out error);
                tlqamr failure = tlqaas.Create(error);
                if (failure == null)
                    return result;
                if (failure is tlqamg)
                {
                    if (result != IntPtr.Zero)
                        tlqabz.ytrcgv(result);
                    throw failure;
                }
                this.eaveqm(failure);
                return result;
            }

            /// <summary>
            /// Argument order is enum, string handle, enum, then the int widened to native width;
            /// the string wrapper outlives the handle replacement because both sit inside the try
            /// block.
            /// </summary>
            public void jdfdjq(tlqalg fvs, string a, tlqake b, int c)
            {
                tlqaav text = tlqagz.hmksbw(a);
                try
                {
                    IntPtr error;
                    IntPtr result;
                    if (tlqabd.chncsp)
                        result = ytkirr.xamsvb.ojlksl(this.ubvcgw, (UIntPtr)(ulong)(int)fvs, text.ubvcgw,
                            (UIntPtr)(ulong)(int)b, (UIntPtr)(ulong)c, out error);
                    else
                        result = ytkirr.xamsvc.kkwctt(this.ubvcgw, (UIntPtr)(ulong)(int)fvs, text.ubvcgw,
                            (UIntPtr)(ulong)(int)b, (UIntPtr)(ulong)c, out error);
                    this.qaogoq(error, result);
                    this.ubvcgw = result;
                }
                finally
                {
                    if (text != null)
                        text.Dispose();
                }
            }

            /// <summary>
            /// Three doubles produce a replacement handle, checked by qaogoq before it is stored.
            /// </summary>
            public void jdfdjr(double fvt, double a, double b)
            {
                IntPtr error;
                IntPtr result;
                if (tlqabd.chncsp)
                    result = ytkirr.xamsvb.ojlksm(this.ubvcgw, fvt, a, b, out error);
                else
                    result = ytkirr.xamsvc.kkwctu(this.ubvcgw, fvt, a, b, out error);
                this.qaogoq(error, result);
                this.ubvcgw = result;
            }

            /// <summary>
            /// Passes a bool and an enum to an in-place native call; ubvcgw is not reassigned.
            /// </summary>
            public void jdfdjs(bool fvu, tlqake a)
            {
                IntPtr error;
                if (tlqabd.chncsp)
                    ytkirr.xamsvb.ojlksn(this.ubvcgw, fvu, (UIntPtr)(ulong)(int)a, out error);
                else
                    ytkirr.xamsvc.kkwctv(this.ubvcgw, fvu, (UIntPtr)(ulong)(int)a, out error);
                this.eaveqm(error);
            }

            /// <summary>
            /// Takes no arguments and does not replace the handle; only the error is checked.
            /// </summary>
            public void jdfdjt()
            {
                IntPtr error;
                if (tlqabd.chncsp)
                    ytkirr.xamsvb.ojlkso(this.ubvcgw, out error);
                else
                    ytkirr.xamsvc.kkwctw(this.ubvcgw, out error);
                this.eaveqm(error);
            }

            /// <summary>
            /// Two doubles produce a replacement handle stored after qaogoq, like jdfdjc but with a
            /// different entry point.
            /// </summary>
            public void jdfdju(double fvv, double a)
            {
                IntPtr error;
                IntPtr result;
                if (tlqabd.chncsp)
                    result = ytkirr.xamsvb.ojlksp(this.ubvcgw, fvv, a, out error);
                else
                    result = ytkirr.xamsvc.kkwctx(this.ubvcgw, fvv, a, out error);
                this.qaogoq(error, result);
                this.ubvcgw = result;
            }

            /// <summary>
            /// Same nested-wrapper layout as jdfdje, without the enum argument; the second wrapper
            /// is disposed first, and the first is disposed even if the second cannot be created.
            /// </summary>
            public void jdfdjv(tlqajr<byte> fvw, tlqajr<byte> a, bool b)
            {
                tlqaav first = tlqaao.liqwtz(fvw);
                try
                {
                    tlqaav second = tlqaao.liqwtz(a);
                    try
                    {
                        IntPtr error;
                        if (tlqabd.chncsp)
                            ytkirr.xamsvb.ojlksq(this.ubvcgw, first.ubvcgw, second.ubvcgw, b,
                                out error);
                        else
                            ytkirr.xamsvc.kkwcty(this.ubvcgw, first.ubvcgw, second.ubvcgw, b,
                                out error);
                        this.eaveqm(error);
                    }
                    finally
                    {
                        if (second != null)
                            second.Dispose();
                    }
                }
                finally
                {
                    if (first != null)
                        first.Dispose();
                }
            }

            /// <summary>
            /// Passes a string wrapper and an enum in place; the wrapper is disposed in finally
            /// whether or not eaveqm throws.
            /// </summary>
            public void jdfdjw(string fvx, tlqake a)
            {
                tlqaav text = tlqagz.hmksbw(fvx);
                try
                {
                    IntPtr error;
                    if (tlqabd.chncsp)
                        ytkirr.xamsvb.ojlksr(this.ubvcgw, text.ubvcgw, (UIntPtr)(ulong)(int)a, out error);
                    else
                        ytkirr.xamsvc.kkwctz(this.ubvcgw, text.ubvcgw, (UIntPtr)(ulong)(int)a, out error);
                    this.eaveqm(error);
                }
                finally
                {
                    if (text != null)
                        text.Dispose();
                }
            }

            /// <summary>
            /// Passes a double and an enum to an in-place native call, checking only the error.
            /// </summary>
            public void jdfdjx(double fvy, tlqake a)
            {
                IntPtr error;
                if (tlqabd.chncsp)
                    ytkirr.xamsvb.ojlkss(this.ubvcgw, fvy, (UIntPtr)(ulong)(int)a, out error);
                else
                    ytkirr.xamsvc.kkwcua(this.ubvcgw, fvy, (UIntPtr)(ulong)(int)a, out error);
                this.eaveqm(error);
            }

            /// <summary>
            /// Same failure path as jdfdjn, except a non-zero result is passed to tlqabs.nqkjab
            /// before a tlqamg failure is thrown; with no failure, the pointer is returned as is.
            /// </summary>
            public IntPtr jdfdjy()
            {
                IntPtr error;
                IntPtr result;
                if (tlqabd.chncsp)
                    result = ytkirr.xamsvb.ojlkst(this.ubvcgw, out error);
                else
                    result = ytkirr.xamsvc.kkwcub(this.ubvcgw, out error);
                tlqamr failure = tlqaas.Create(error);
                if (failure == null)
                    return result;
                if (failure is tlqamg)
                {
                    if (result != IntPtr.Zero)
                        tlqabs.nqkjab(result);
                    throw failure;
                }
                this.eaveqm(failure);
                return result;
            }
        }
    }
}
