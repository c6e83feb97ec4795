/*
 * Forwards operations on a native object, whose handle is kept in ubvcgw, to native code, choosing
 * per call between two parallel native entry-point tables, xamsvb and xamsvc, according to the
 * static flag tlqabd.chncsp. Managed arguments such as strings, buffers and other objects are
 * first turned into temporary tlqaav wrappers, and the wrapper handles are passed to native code.
 * Each wrapper is disposed in a finally block, so it lives exactly as long as the call. Most calls
 * report failure through an out error pointer. Calls that yield a new handle check it with qaogoq
 * and then overwrite ubvcgw, while the others check it with eaveqm and return a converted value.
 * Because of this, each call acts on whatever handle the most recent handle-replacing call left
 * behind.
 */
using System;
namespace IronOcr.Assets.Extensions
{
    internal sealed partial class tlqaay : IDisposable, tlqaoc<byte>, tlqany, IEquatable<tlqaoc<byte>>, IComparable<tlqaoc<byte>>, tlqaav
    {
        private sealed partial class ytkirs : tlqabc
        {
            /// <summary>
            /// Sends the current handle and the wrapped source to native code and adopts the
            /// returned handle as the new ubvcgw. The wrapper exists only for the duration of this
            /// call.
            /// </summary>
            public void jdfdhf(tlqaoe source)
            {
                // tlqaba.wetrev builds a temporary wrapper from source. Its handle is valid only
                // until the finally block disposes it, so nothing taken from wrapper.ubvcgw should
                // be kept after this method returns.
                tlqaav wrapper = tlqaba.wetrev(source);
                try
                {
                    IntPtr error = IntPtr.Zero;
                    IntPtr result;
                    // Both tables expose the same operation with the same parameter list. The flag
                    // is read again on every call rather than cached, so each method in this class
                    // repeats this two-way branch.
                    if (tlqabd.chncsp)
                    {
                        result = ytkirr.xamsvb.ojlkqa(ubvcgw, wrapper.ubvcgw, out error);
                    }
                    else
                    {
                        result = ytkirr.xamsvc.kkwcri(ubvcgw, wrapper.ubvcgw, out error);
                    }
                    // qaogoq receives the returned handle as well as the error, unlike eaveqm.
                    // ubvcgw is overwritten only after qaogoq returns, so if it throws, the object
                    // keeps its previous handle.
                    qaogoq(error, result);
                    ubvcgw = result;
                }
                finally
                {
                    // The null test keeps cleanup from throwing a NullReferenceException if the
                    // wrapper factory returned null.
                    if (wrapper != null)
                    {
                        wrapper.Dispose();
                    }
                }
            }

            /// <summary>
            /// Leaves ubvcgw unchanged and only checks the error. The two wrappers are nested: the
            /// second is created inside the first one's try block, so the first is still disposed
            /// if creating or using the second throws. They are released in reverse order of
            /// creation.
            /// </summary>
            public void jdfdhg(tlqaoc<byte> buffer, tlqabw first, tlqabx second, tlqake mode)
            {
                tlqaav wrapper = tlqabw.ohnvsb(first);
                try
                {
                    tlqaav wrapper2 = tlqabx.tbiexb(second);
                    try
                    {
                        IntPtr error = IntPtr.Zero;
                        if (tlqabd.chncsp)
                        {
                            // Enum arguments go through int, then ulong, then UIntPtr; for
                            // example, a mode with value 2 arrives as native size 2. A negative
                            // enum value would sign-extend through ulong to 0xFFFFFFFFFFFFFFFF, so
                            // only non-negative values pass through unchanged. The buffer goes
                            // through tlqagg.avvsnx inline and is not wrapped or disposed here.
                            ytkirr.xamsvb.ojlkqb(ubvcgw, tlqagg.avvsnx(buffer), wrapper.ubvcgw, wrapper2.ubvcgw, (UIntPtr)(ulong)(int)mode, out error);
                        }
                        else
                        {
                            ytkirr.xamsvc.kkwcrj(ubvcgw, tlqagg.avvsnx(buffer), wrapper.ubvcgw, wrapper2.ubvcgw, (UIntPtr)(ulong)(int)mode, out error);
                        }
                        // Only the error is checked here, because this call yields no handle that
                        // would need to be handled alongside it.
                        eaveqm(error);
                    }
                    finally
                    {
                        if (wrapper2 != null)
                        {
                            wrapper2.Dispose();
                        }
                    }
                }
                finally
                {
                    if (wrapper != null)
                    {
                        wrapper.Dispose();
                    }
                }
            }

            /// <summary>
            /// Uses the same replace-the-handle sequence as jdfdhf. The input is a string converted
            /// by tlqagz.hmksbw, and a tlqala mode is passed through the enum cast chain.
            /// </summary>
            public void jdfdhh(string text, tlqala mode)
            {
                tlqaav wrapper = tlqagz.hmksbw(text);
                try
                {
                    IntPtr error = IntPtr.Zero;
                    IntPtr result;
                    if (tlqabd.chncsp)
                    {
                        result = ytkirr.xamsvb.ojlkqc(ubvcgw, wrapper.ubvcgw, (UIntPtr)(ulong)(int)mode, out error);
                    }
                    else
                    {
                        result = ytkirr.xamsvc.kkwcrk(ubvcgw, wrapper.ubvcgw, (UIntPtr)(ulong)(int)mode, out error);
                    }
                    qaogoq(error, result);
                    ubvcgw = result;
                }
                finally
                {
                    if (wrapper != null)
                    {
                        wrapper.Dispose();
                    }
                }
            }

            /// <summary>
            /// Returns the native pointer unchanged and leaves ubvcgw alone. Nothing here wraps or
            /// releases the pointer, so what becomes of it is up to the caller.
            /// </summary>
            public IntPtr jdfdhi(string text)
            {
                tlqaav wrapper = tlqagz.hmksbw(text);
                try
                {
                    IntPtr error = IntPtr.Zero;
                    IntPtr result;
                    if (tlqabd.chncsp)
                    {
                        result = ytkirr.xamsvb.ojlkqd(ubvcgw, wrapper.ubvcgw, out error);
                    }
                    else
                    {
                        result = ytkirr.xamsvc.kkwcrl(ubvcgw, wrapper.ubvcgw, out error);
                    }
                    // The check uses eaveqm rather than qaogoq because the result is handed back
                    // instead of stored. The return statement only runs if eaveqm returns
                    // normally.
                    eaveqm(error);
                    return result;
                }
                finally
                {
                    if (wrapper != null)
                    {
                        wrapper.Dispose();
                    }
                }
            }

            /// <summary>
            /// Takes an int and widens it to IntPtr, which keeps its sign. For example, -1 becomes
            /// a pointer-sized -1, unlike the enum and count arguments elsewhere, which go through
            /// ulong to UIntPtr.
            /// </summary>
            public void jdfdhj(int value)
            {
                IntPtr error = IntPtr.Zero;
                if (tlqabd.chncsp)
                {
                    ytkirr.xamsvb.ojlkqe(ubvcgw, (IntPtr)value, out error);
                }
                else
                {
                    ytkirr.xamsvc.kkwcrm(ubvcgw, (IntPtr)value, out error);
                }
                eaveqm(error);
            }

            /// <summary>
            /// Takes a string, produces no result, and only checks the error. ubvcgw is not
            /// replaced.
            /// </summary>
            public void jdfdhk(string text)
            {
                tlqaav wrapper = tlqagz.hmksbw(text);
                try
                {
                    IntPtr error = IntPtr.Zero;
                    if (tlqabd.chncsp)
                    {
                        ytkirr.xamsvb.ojlkqf(ubvcgw, wrapper.ubvcgw, out error);
                    }
                    else
                    {
                        ytkirr.xamsvc.kkwcrn(ubvcgw, wrapper.ubvcgw, out error);
                    }
                    eaveqm(error);
                }
                finally
                {
                    if (wrapper != null)
                    {
                        wrapper.Dispose();
                    }
                }
            }

            /// <summary>
            /// Passes the double by value and replaces ubvcgw with the returned handle once qaogoq
            /// accepts it.
            /// </summary>
            public void jdfdhl(double value)
            {
                IntPtr error = IntPtr.Zero;
                IntPtr result;
                if (tlqabd.chncsp)
                {
                    result = ytkirr.xamsvb.ojlkqg(ubvcgw, value, out error);
                }
                else
                {
                    result = ytkirr.xamsvc.kkwcro(ubvcgw, value, out error);
                }
                qaogoq(error, result);
                ubvcgw = result;
            }

            /// <summary>
            /// Takes no arguments besides the handle. On success the native result becomes the new
            /// ubvcgw.
            /// </summary>
            public void jdfdhm()
            {
                IntPtr error = IntPtr.Zero;
                IntPtr result;
                if (tlqabd.chncsp)
                {
                    result = ytkirr.xamsvb.ojlkqh(ubvcgw, out error);
                }
                else
                {
                    result = ytkirr.xamsvc.kkwcrp(ubvcgw, out error);
                }
                qaogoq(error, result);
                ubvcgw = result;
            }

            /// <summary>
            /// The native call returns a native-size unsigned value, which is narrowed to uint,
            /// then int, then the tlqakj enum. In the default unchecked context, a value of
            /// 0x80000000 ends up as int.MinValue before the enum cast.
            /// </summary>
            public tlqakj jdfdhn()
            {
                IntPtr error = IntPtr.Zero;
                UIntPtr result;
                if (tlqabd.chncsp)
                {
                    result = ytkirr.xamsvb.ojlkqi(ubvcgw, out error);
                }
                else
                {
                    result = ytkirr.xamsvc.kkwcrq(ubvcgw, out error);
                }
                eaveqm(error);
                // The cast runs only after eaveqm has accepted the error value.
                return (tlqakj)(int)(uint)result;
            }

            /// <summary>
            /// values and count are passed separately, and count is not compared with values.Length
            /// here. The caller must keep count within the array length. count goes through ulong
            /// like the enum arguments, so it must be non-negative to arrive unchanged. flag is
            /// passed as a bool. The returned handle replaces ubvcgw.
            /// </summary>
            public void jdfdho(tlqako kind, bool flag, double[] values, int count)
            {
                IntPtr error = IntPtr.Zero;
                IntPtr result;
                if (tlqabd.chncsp)
                {
                    result = ytkirr.xamsvb.ojlkqj(ubvcgw, (UIntPtr)(ulong)(int)kind, flag, values, (UIntPtr)(ulong)count, out error);
                }
                else
                {
                    result = ytkirr.xamsvc.kkwcrr(ubvcgw, (UIntPtr)(ulong)(int)kind, flag, values, (UIntPtr)(ulong)count, out error);
                }
                qaogoq(error, result);
                ubvcgw = result;
            }

            /// <summary>
            /// Has the same single-double shape as jdfdhl but calls a different native entry. It
            /// also replaces the handle.
            /// </summary>
            public void jdfdhp(double value)
            {
                IntPtr error = IntPtr.Zero;
                IntPtr result;
                if (tlqabd.chncsp)
                {
                    result = ytkirr.xamsvb.ojlkqk(ubvcgw, value, out error);
                }
                else
                {
                    result = ytkirr.xamsvc.kkwcrs(ubvcgw, value, out error);
                }
                qaogoq(error, result);
                ubvcgw = result;
            }

            /// <summary>
            /// Passes both doubles in the given order; swapping them changes what native code
            /// receives. The result replaces ubvcgw.
            /// </summary>
            public void jdfdhq(double first, double second)
            {
                IntPtr error = IntPtr.Zero;
                IntPtr result;
                if (tlqabd.chncsp)
                {
                    result = ytkirr.xamsvb.ojlkql(ubvcgw, first, second, out error);
                }
                else
                {
                    result = ytkirr.xamsvc.kkwcrt(ubvcgw, first, second, out error);
                }
                qaogoq(error, result);
                ubvcgw = result;
            }

            /// <summary>
            /// Takes a string, returns nothing, and leaves the handle unchanged. It only relies on
            /// eaveqm to surface failure.
            /// </summary>
            public void jdfdhr(string text)
            {
                tlqaav wrapper = tlqagz.hmksbw(text);
                try
                {
                    IntPtr error = IntPtr.Zero;
                    if (tlqabd.chncsp)
                    {
                        ytkirr.xamsvb.ojlkqm(ubvcgw, wrapper.ubvcgw, out error);
                    }
                    else
                    {
                        ytkirr.xamsvc.kkwcru(ubvcgw, wrapper.ubvcgw, out error);
                    }
                    eaveqm(error);
                }
                finally
                {
                    if (wrapper != null)
                    {
                        wrapper.Dispose();
                    }
                }
            }

            /// <summary>
            /// Takes only the handle and replaces ubvcgw on success.
            /// </summary>
            public void jdfdhs()
            {
                IntPtr error = IntPtr.Zero;
                IntPtr result;
                if (tlqabd.chncsp)
                {
                    result = ytkirr.xamsvb.ojlkqn(ubvcgw, out error);
                }
                else
                {
                    result = ytkirr.xamsvc.kkwcrv(ubvcgw, out error);
                }
                qaogoq(error, result);
                ubvcgw = result;
            }

            /// <summary>
            /// Takes only the handle, returns nothing, and does not touch ubvcgw.
            /// </summary>
            public void jdfdht()
            {
                IntPtr error = IntPtr.Zero;
                if (tlqabd.chncsp)
                {
                    ytkirr.xamsvb.ojlkqo(ubvcgw, out error);
                }
                else
                {
                    ytkirr.xamsvc.kkwcrw(ubvcgw, out error);
                }
                eaveqm(error);
            }

            /// <summary>
            /// Returns the native bool, but only after eaveqm has seen the error. If eaveqm throws,
            /// the value is never read.
            /// </summary>
            public bool jdfdhu(tlqaoc<byte> buffer)
            {
                IntPtr error = IntPtr.Zero;
                bool result;
                if (tlqabd.chncsp)
                {
                    result = ytkirr.xamsvb.ojlkqp(ubvcgw, tlqagg.avvsnx(buffer), out error);
                }
                else
                {
                    result = ytkirr.xamsvc.kkwcrx(ubvcgw, tlqagg.avvsnx(buffer), out error);
                }
                eaveqm(error);
                return result;
            }

            /// <summary>
            /// Passes an array and count like jdfdho, with the same requirement that count stays
            /// within values.Length. Unlike jdfdho, it keeps the current handle instead of
            /// replacing it.
            /// </summary>
            public void jdfdhv(tlqake mode, tlqaks kind, double[] values, int count)
            {
                IntPtr error = IntPtr.Zero;
                if (tlqabd.chncsp)
                {
                    ytkirr.xamsvb.ojlkqq(ubvcgw, (UIntPtr)(ulong)(int)mode, (UIntPtr)(ulong)(int)kind, values, (UIntPtr)(ulong)count, out error);
                }
                else
                {
                    ytkirr.xamsvc.kkwcry(ubvcgw, (UIntPtr)(ulong)(int)mode, (UIntPtr)(ulong)(int)kind, values, (UIntPtr)(ulong)count, out error);
                }
                eaveqm(error);
            }

            /// <summary>
            /// Combines an enum mode, a wrapped tlqabw object, a second enum and a double. The
            /// wrapper is disposed after the call, and ubvcgw stays as it was.
            /// </summary>
            public void jdfdhw(tlqake mode, tlqabw source, tlqakt kind, double value)
            {
                tlqaav wrapper = tlqabw.ohnvsb(source);
                try
                {
                    IntPtr error = IntPtr.Zero;
                    if (tlqabd.chncsp)
                    {
                        ytkirr.xamsvb.ojlkqr(ubvcgw, (UIntPtr)(ulong)(int)mode, wrapper.ubvcgw, (UIntPtr)(ulong)(int)kind, value, out error);
                    }
                    else
                    {
                        ytkirr.xamsvc.kkwcrz(ubvcgw, (UIntPtr)(ulong)(int)mode, wrapper.ubvcgw, (UIntPtr)(ulong)(int)kind, value, out error);
                    }
                    eaveqm(error);
                }
                finally
                {
                    if (wrapper != null)
                    {
                        wrapper.Dispose();
                    }
                }
            }

            /// <summary>
            /// Takes the same arguments as jdfdhw but without the tlqabw object, and likewise does
            /// not replace the handle.
            /// </summary>
            public void jdfdhx(tlqake mode, tlqakt kind, double value)
            {
                IntPtr error = IntPtr.Zero;
                if (tlqabd.chncsp)
                {
                    ytkirr.xamsvb.ojlkqs(ubvcgw, (UIntPtr)(ulong)(int)mode, (UIntPtr)(ulong)(int)kind, value, out error);
                }
                else
                {
                    ytkirr.xamsvc.kkwcsa(ubvcgw, (UIntPtr)(ulong)(int)mode, (UIntPtr)(ulong)(int)kind, value, out error);
                }
                eaveqm(error);
            }

            /// <summary>
            /// Has the same shape as jdfdhh (string plus tlqala mode, handle replaced) but calls a
            /// different native entry.
            /// </summary>
            public void jdfdhy(string text, tlqala mode)
            {
                tlqaav wrapper = tlqagz.hmksbw(text);
                try
                {
                    IntPtr error = IntPtr.Zero;
                    IntPtr result;
                    if (tlqabd.chncsp)
                    {
                        result = ytkirr.xamsvb.ojlkqt(ubvcgw, wrapper.ubvcgw, (UIntPtr)(ulong)(int)mode, out error);
                    }
                    else
                    {
                        result = ytkirr.xamsvc.kkwcsb(ubvcgw, wrapper.ubvcgw, (UIntPtr)(ulong)(int)mode, out error);
                    }
                    qaogoq(error, result);
                    ubvcgw = result;
                }
                finally
                {
                    if (wrapper != null)
                    {
                        wrapper.Dispose();
                    }
                }
            }

            /// <summary>
            /// Takes only the handle and replaces ubvcgw once qaogoq accepts the result.
            /// </summary>
            public void jdfdhz()
            {
                IntPtr error = IntPtr.Zero;
                IntPtr result;
                if (tlqabd.chncsp)
                {
                    result = ytkirr.xamsvb.ojlkqu(ubvcgw, out error);
                }
                else
                {
                    result = ytkirr.xamsvc.kkwcsc(ubvcgw, out error);
                }
                qaogoq(error, result);
                ubvcgw = result;
            }

            /// <summary>
            /// Wraps the tlqabk source and the byte buffer, then passes both along with two ints
            /// widened to IntPtr and a bool. tlqaao.liqwtz converts the buffer into a wrapper here,
            /// while in jdfdil an overload of the same name turns a native pointer back into a
            /// tlqajr&lt;byte&gt;.
            /// </summary>
            public void jdfdia(tlqabk source, int first, int second, tlqajr<byte> buffer, bool flag)
            {
                tlqaav wrapper = tlqabk.ptrece(source);
                try
                {
                    tlqaav wrapper2 = tlqaao.liqwtz(buffer);
                    try
                    {
                        IntPtr error = IntPtr.Zero;
                        if (tlqabd.chncsp)
                        {
                            ytkirr.xamsvb.ojlkqv(ubvcgw, wrapper.ubvcgw, (IntPtr)first, (IntPtr)second, wrapper2.ubvcgw, flag, out error);
                        }
                        else
                        {
                            ytkirr.xamsvc.kkwcsd(ubvcgw, wrapper.ubvcgw, (IntPtr)first, (IntPtr)second, wrapper2.ubvcgw, flag, out error);
                        }
                        eaveqm(error);
                    }
                    finally
                    {
                        if (wrapper2 != null)
                        {
                            wrapper2.Dispose();
                        }
                    }
                }
                finally
                {
                    if (wrapper != null)
                    {
                        wrapper.Dispose();
                    }
                }
            }

            public void jdfdib()
            {
                IntPtr error = IntPtr.Zero;
                IntPtr result;
                if (tlqabd.chncsp)
                {
                    result = ytkirr.xamsvb.ojlkqw(ubvcgw, out error);
                }
                else
                {
                    result = ytkirr.xamsvc.kkwcse(ubvcgw, out error);
                }
                qaogoq(error, result);
                ubvcgw = result;
            }

            /// <summary>
            /// Returns a native pointer without storing it. Failure handling differs from the other
            /// methods: the error is first turned into an exception object, so the method can
            /// choose how to react depending on the exception's type.
            /// </summary>
            public IntPtr jdfdic(tlqabk source, bool flag)
            {
                tlqaav wrapper = tlqabk.ptrece(source);
                try
                {
                    IntPtr error = IntPtr.Zero;
                    IntPtr result;
                    if (tlqabd.chncsp)
                    {
                        result = ytkirr.xamsvb.ojlkqx(ubvcgw, wrapper.ubvcgw, flag, out error);
                    }
                    else
                    {
                        result = ytkirr.xamsvc.kkwcsf(ubvcgw, wrapper.ubvcgw, flag, out error);
                    }
                    // tlqaas.Create turns the error pointer into an exception object. When it
                    // yields null, the result is simply returned.
                    tlqamr exception = tlqaas.Create(error);
                    if (exception != null)
                    {
                        // Exception kinds other than tlqamg go to the eaveqm overload that takes
                        // an exception. If that overload returns, the result is still returned to
                        // the caller.
                        if (!(exception is tlqamg))
                        {
                            eaveqm(exception);
                        }
                        else
                        {
                            // For tlqamg, a non-zero result is first passed to tlqacc.qub and then
                            // the exception is thrown. This way the returned handle is not left
                            // behind when the method ends with an exception. A zero result skips
                            // that step.
                            if (result != IntPtr.Zero)
                            {
                                tlqacc.qub(result);
                            }
                            throw exception;
                        }
                    }
                    return result;
                }
                finally
                {
                    if (wrapper != null)
                    {
                        wrapper.Dispose();
                    }
                }
            }

            /// <summary>
            /// Wraps a tlqaqz&lt;byte&gt; through tlqabl.jkvjhf and a string through tlqagz.hmksbw,
            /// then calls native code and converts the returned pointer to a string.
            /// </summary>
            public string jdfdid(tlqaqz<byte> source, string text)
            {
                tlqaav wrapper = tlqabl.jkvjhf(source);
                try
                {
                    tlqaav wrapper2 = tlqagz.hmksbw(text);
                    try
                    {
                        IntPtr error = IntPtr.Zero;
                        IntPtr result;
                        if (tlqabd.chncsp)
                        {
                            result = ytkirr.xamsvb.ojlkqy(ubvcgw, wrapper.ubvcgw, wrapper2.ubvcgw, out error);
                        }
                        else
                        {
                            result = ytkirr.xamsvc.kkwcsg(ubvcgw, wrapper.ubvcgw, wrapper2.ubvcgw, out error);
                        }
                        eaveqm(error);
                        // The conversion uses tlqagz.hmksbx rather than hmksbw. It runs inside
                        // both try blocks, so it happens before either wrapper is disposed.
                        return tlqagz.hmksbx(result);
                    }
                    finally
                    {
                        if (wrapper2 != null)
                        {
                            wrapper2.Dispose();
                        }
                    }
                }
                finally
                {
                    if (wrapper != null)
                    {
                        wrapper.Dispose();
                    }
                }
            }

            /// <summary>
            /// Wraps a tlqabw object the same way jdfdhg does, then replaces ubvcgw with the handle
            /// the native call returns.
            /// </summary>
            public void jdfdie(tlqabw source)
            {
                tlqaav wrapper = tlqabw.ohnvsb(source);
                try
                {
                    IntPtr error = IntPtr.Zero;
                    IntPtr result;
                    if (tlqabd.chncsp)
                    {
                        result = ytkirr.xamsvb.ojlkqz(ubvcgw, wrapper.ubvcgw, out error);
                    }
                    else
                    {
                        result = ytkirr.xamsvc.kkwcsh(ubvcgw, wrapper.ubvcgw, out error);
                    }
                    qaogoq(error, result);
                    ubvcgw = result;
                }
                finally
                {
                    if (wrapper != null)
                    {
                        wrapper.Dispose();
                    }
                }
            }

            /// <summary>
            /// Takes a string and a tlqake mode, as opposed to the tlqala mode in jdfdhh and
            /// jdfdhy. The returned handle replaces ubvcgw.
            /// </summary>
            public void jdfdif(string text, tlqake mode)
            {
                tlqaav wrapper = tlqagz.hmksbw(text);
                try
                {
                    IntPtr error = IntPtr.Zero;
                    IntPtr result;
                    if (tlqabd.chncsp)
                    {
                        result = ytkirr.xamsvb.ojlkra(ubvcgw, wrapper.ubvcgw, (UIntPtr)(ulong)(int)mode, out error);
                    }
                    else
                    {
                        result = ytkirr.xamsvc.kkwcsi(ubvcgw, wrapper.ubvcgw, (UIntPtr)(ulong)(int)mode, out error);
                    }
                    qaogoq(error, result);
                    ubvcgw = result;
                }
                finally
                {
                    if (wrapper != null)
                    {
                        wrapper.Dispose();
                    }
                }
            }

            /// <summary>
            /// Takes a double and a mode and only checks the error. The handle is not replaced.
            /// </summary>
            public void jdfdig(double value, tlqake mode)
            {
                IntPtr error = IntPtr.Zero;
                if (tlqabd.chncsp)
                {
                    ytkirr.xamsvb.ojlkrb(ubvcgw, value, (UIntPtr)(ulong)(int)mode, out error);
                }
                else
                {
                    ytkirr.xamsvc.kkwcsj(ubvcgw, value, (UIntPtr)(ulong)(int)mode, out error);
                }
                eaveqm(error);
            }

            /// <summary>
            /// Takes two doubles and a mode, in that order. On success the native result becomes
            /// the new ubvcgw.
            /// </summary>
            public void jdfdih(double first, double second, tlqake mode)
            {
                IntPtr error = IntPtr.Zero;
                IntPtr result;
                if (tlqabd.chncsp)
                {
                    result = ytkirr.xamsvb.ojlkrc(ubvcgw, first, second, (UIntPtr)(ulong)(int)mode, out error);
                }
                else
                {
                    result = ytkirr.xamsvc.kkwcsk(ubvcgw, first, second, (UIntPtr)(ulong)(int)mode, out error);
                }
                qaogoq(error, result);
                ubvcgw = result;
            }

            /// <summary>
            /// Neither native entry here has an error parameter, so no failure is checked. The
            /// returned pointer goes straight to the string-producing overload of tlqagz.hmksbw,
            /// while the wrapper is still alive.
            /// </summary>
            public string jdfdii(string text)
            {
                tlqaav wrapper = tlqagz.hmksbw(text);
                try
                {
                    if (tlqabd.chncsp)
                    {
                        return tlqagz.hmksbw(ytkirr.xamsvb.ojlkrd(ubvcgw, wrapper.ubvcgw));
                    }
                    return tlqagz.hmksbw(ytkirr.xamsvc.kkwcsl(ubvcgw, wrapper.ubvcgw));
                }
                finally
                {
                    if (wrapper != null)
                    {
                        wrapper.Dispose();
                    }
                }
            }

            /// <summary>
            /// Like jdfdii, but the native call reports an error. eaveqm runs before the pointer is
            /// converted to a string.
            /// </summary>
            public string jdfdij(string text)
            {
                tlqaav wrapper = tlqagz.hmksbw(text);
                try
                {
                    IntPtr error = IntPtr.Zero;
                    IntPtr result;
                    if (tlqabd.chncsp)
                    {
                        result = ytkirr.xamsvb.ojlkre(ubvcgw, wrapper.ubvcgw, out error);
                    }
                    else
                    {
                        result = ytkirr.xamsvc.kkwcsm(ubvcgw, wrapper.ubvcgw, out error);
                    }
                    eaveqm(error);
                    return tlqagz.hmksbw(result);
                }
                finally
                {
                    if (wrapper != null)
                    {
                        wrapper.Dispose();
                    }
                }
            }

            /// <summary>
            /// Narrows the native-size result through uint to int, as jdfdhn does. For example, a
            /// native 5 returns 5, while a value at or above 0x80000000 would come back negative.
            /// </summary>
            public int jdfdik(tlqake mode)
            {
                IntPtr error = IntPtr.Zero;
                UIntPtr result;
                if (tlqabd.chncsp)
                {
                    result = ytkirr.xamsvb.ojlkrf(ubvcgw, (UIntPtr)(ulong)(int)mode, out error);
                }
                else
                {
                    result = ytkirr.xamsvc.kkwcsn(ubvcgw, (UIntPtr)(ulong)(int)mode, out error);
                }
                eaveqm(error);
                return (int)(uint)result;
            }

            /// <summary>
            /// The index is widened through ulong to UIntPtr, so a negative index sign-extends into
            /// a very large native value. No error is reported, and the native pointer is returned
            /// wrapped by tlqaao.liqwtz.
            /// </summary>
            public tlqajr<byte> jdfdil(int index)
            {
                IntPtr result;
                if (tlqabd.chncsp)
                {
                    result = ytkirr.xamsvb.ojlkrg(ubvcgw, (UIntPtr)(ulong)index);
                }
                else
                {
                    result = ytkirr.xamsvc.kkwcso(ubvcgw, (UIntPtr)(ulong)index);
                }
                return tlqaao.liqwtz(result);
            }

            /// <summary>
            /// A static call that works on whatever pointer it is given, not on ubvcgw. It does no
            /// error checking and returns the native result unchanged.
            /// </summary>
            public static IntPtr jdfdim(IntPtr pointer)
            {
                if (tlqabd.chncsp)
                {
                    return ytkirr.xamsvb.ojlkrh(pointer);
                }
                return ytkirr.xamsvc.kkwcsp(pointer);
            }

            /// <summary>
            /// Reads a string from the current handle with no arguments and no error check. The
            /// native pointer is converted by tlqagz.hmksbw.
            /// </summary>
            public string jdfdin()
            {
                if (tlqabd.chncsp)
                {
                    return tlqagz.hmksbw(ytkirr.xamsvb.ojlkri(ubvcgw));
                }
                return tlqagz.hmksbw(ytkirr.xamsvc.kkwcsq(ubvcgw));
            }

            /// <summary>
            /// Has the same no-argument, unchecked string read as jdfdin but uses another native
            /// entry.
            /// </summary>
            public string jdfdio()
            {
                if (tlqabd.chncsp)
                {
                    return tlqagz.hmksbw(ytkirr.xamsvb.ojlkrj(ubvcgw));
                }
                return tlqagz.hmksbw(ytkirr.xamsvc.kkwcsr(ubvcgw));
            }

            /// <summary>
            /// Another unchecked, no-argument string read from the current handle through its own
            /// native entry.
            /// </summary>
            public string jdfdip()
            {
                if (tlqabd.chncsp)
                {
                    return tlqagz.hmksbw(ytkirr.xamsvb.ojlkrk(ubvcgw));
                }
                return tlqagz.hmksbw(ytkirr.xamsvc.kkwcss(ubvcgw));
            }

            /// <summary>
            /// Looks up a result using the wrapped string and, after eaveqm has seen the error,
            /// builds the returned tlqacb from the native pointer through tlqacb.vfywee. The string
            /// wrapper is disposed after that conversion.
            /// </summary>
            public tlqacb jdfdiq(string text)
            {
                tlqaav wrapper = tlqagz.hmksbw(text);
                try
                {
                    IntPtr error = IntPtr.Zero;
                    IntPtr result;
                    if (tlqabd.chncsp)
                    {
                        result = ytkirr.xamsvb.ojlkrl(ubvcgw, wrapper.ubvcgw, out error);
                    }
                    else
                    {
                        result = ytkirr.xamsvc.kkwcst(ubvcgw, wrapper.ubvcgw, out error);
                    }
                    eaveqm(error);
                    return tlqacb.vfywee(result);
                }
                finally
                {
                    if (wrapper != null)
                    {
                        wrapper.Dispose();
                    }
                }
            }
        }
    }
}
