/*
 * Runs operations on a native object whose handle is kept in tflxoi, with each method forwarding
 * one call to a native library. Every method picks one of two matching binding sets, ksplhn.bmiovu
 * or ksplhn.bmiovv, by the static flag bpetgx.swmpwi. It passes the current handle first and
 * receives an error pointer through an out argument. When the native call returns a new handle,
 * the method passes it with the error to opvnsz and then overwrites tflxoi, so later calls act on
 * the new handle; when it returns nothing, only the error goes to ksidgf. Strings, byte buffers
 * and other objects become temporary handles, which finally blocks dispose once the call is over.
 */
namespace IronOcr.Extensions {
    internal sealed partial class bpetgs : System.IDisposable, bpettw<byte>, bpetts, System.IEquatable<bpettw<byte>>, System.IComparable<bpettw<byte>>, bpetgp {
        private sealed partial class ksplho : bpetgw {

            /// <summary>
            /// The mode enum is converted to int, then ulong, then UIntPtr, so the native side gets
            /// it as an unsigned pointer-sized integer; a mode whose value is 2 arrives as 2. The
            /// native call uses it with x and y to produce a replacement handle.
            /// </summary>
            public void wglmro(double x, double y, bpetpy mode) {
                System.IntPtr error;
                System.IntPtr result;
                // Both branches pass the same arguments in the same order and differ only in the
                // binding set, so any change to one call has to be made to its twin as well.
                if (bpetgx.swmpwi) {
                    result = ksplhn.bmiovu.jdkmts(tflxoi, x, y, (System.UIntPtr)(ulong)(int)mode, out error);
                } else {
                    result = ksplhn.bmiovv.tjoaxc(tflxoi, x, y, (System.UIntPtr)(ulong)(int)mode, out error);
                }
                // opvnsz checks the error before tflxoi is touched, so if it throws, this object
                // keeps its previous handle instead of a result from a failed call.
                opvnsz(error, result);
                // From here on, every later method works on the new handle, and this field no
                // longer holds the previous value.
                tflxoi = result;
            }

            /// <summary>
            /// columns and rows are widened through ulong to UIntPtr. In the default unchecked
            /// context a negative int is sign-extended first, so -1 would reach the native side as
            /// ulong.MaxValue rather than as -1.
            /// </summary>
            public void wglmrp(int columns, int rows) {
                System.IntPtr error;
                System.IntPtr result;
                if (bpetgx.swmpwi) {
                    result = ksplhn.bmiovu.jdkmtt(tflxoi, (System.UIntPtr)(ulong)columns, (System.UIntPtr)(ulong)rows, out error);
                } else {
                    result = ksplhn.bmiovv.tjoaxd(tflxoi, (System.UIntPtr)(ulong)columns, (System.UIntPtr)(ulong)rows, out error);
                }
                opvnsz(error, result);
                tflxoi = result;
            }

            /// <summary>
            /// Has the same shape as wglmro but takes no mode: two doubles go in, a replacement
            /// handle comes out, and the error is checked before the swap.
            /// </summary>
            public void wglmrq(double x, double y) {
                System.IntPtr error;
                System.IntPtr result;
                if (bpetgx.swmpwi) {
                    result = ksplhn.bmiovu.jdkmtu(tflxoi, x, y, out error);
                } else {
                    result = ksplhn.bmiovv.tjoaxe(tflxoi, x, y, out error);
                }
                opvnsz(error, result);
                tflxoi = result;
            }

            /// <summary>
            /// This native call returns no handle, so tflxoi is left as it was and only the error
            /// is checked afterwards.
            /// </summary>
            public void wglmrr(bool flag, double x, double y) {
                System.IntPtr error;
                if (bpetgx.swmpwi) {
                    ksplhn.bmiovu.jdkmtv(tflxoi, flag, x, y, out error);
                } else {
                    ksplhn.bmiovv.tjoaxf(tflxoi, flag, x, y, out error);
                }
                // ksidgf takes only the error pointer, unlike opvnsz, because this call has no
                // result handle to account for.
                ksidgf(error);
            }

            /// <summary>
            /// values and count are passed separately, so count alone tells the native side how
            /// many elements to read. Callers must keep count no larger than values.Length, because
            /// nothing here compares the two.
            /// </summary>
            public void wglmrs(bpetpy mode, bpetrj kind, double[] values, int count) {
                System.IntPtr error;
                System.IntPtr result;
                if (bpetgx.swmpwi) {
                    result = ksplhn.bmiovu.jdkmtw(tflxoi, (System.UIntPtr)(ulong)(int)mode, (System.UIntPtr)(ulong)(int)kind, values, (System.UIntPtr)(ulong)count, out error);
                } else {
                    result = ksplhn.bmiovv.tjoaxg(tflxoi, (System.UIntPtr)(ulong)(int)mode, (System.UIntPtr)(ulong)(int)kind, values, (System.UIntPtr)(ulong)count, out error);
                }
                opvnsz(error, result);
                tflxoi = result;
            }

            /// <summary>
            /// The three doubles are passed in the order given, and the returned handle replaces
            /// tflxoi only after the error check succeeds.
            /// </summary>
            public void wglmrt(double first, double second, double third) {
                System.IntPtr error;
                System.IntPtr result;
                if (bpetgx.swmpwi) {
                    result = ksplhn.bmiovu.jdkmtx(tflxoi, first, second, third, out error);
                } else {
                    result = ksplhn.bmiovv.tjoaxh(tflxoi, first, second, third, out error);
                }
                opvnsz(error, result);
                tflxoi = result;
            }

            /// <summary>
            /// Passes a single double and gets no handle back, so the current handle stays in
            /// place.
            /// </summary>
            public void wglmru(double value) {
                System.IntPtr error;
                if (bpetgx.swmpwi) {
                    ksplhn.bmiovu.jdkmty(tflxoi, value, out error);
                } else {
                    ksplhn.bmiovv.tjoaxi(tflxoi, value, out error);
                }
                ksidgf(error);
            }

            /// <summary>
            /// Wraps source as a temporary handle through bpethq.qjeqcp and passes that handle's
            /// pointer as the second native argument.
            /// </summary>
            public void wglmrv(bpethq source) {
                bpetgp sourceHandle = bpethq.qjeqcp(source);
                try {
                    System.IntPtr error;
                    System.IntPtr result;
                    if (bpetgx.swmpwi) {
                        result = ksplhn.bmiovu.jdkmtz(tflxoi, sourceHandle.tflxoi, out error);
                    } else {
                        result = ksplhn.bmiovv.tjoaxj(tflxoi, sourceHandle.tflxoi, out error);
                    }
                    opvnsz(error, result);
                    tflxoi = result;
                } finally {
                    // The finally disposes the temporary wrapper on every exit, including when the
                    // native call or opvnsz throws. The null test keeps the finally from throwing
                    // a second exception.
                    if (sourceHandle != null) {
                        sourceHandle.Dispose();
                    }
                }
            }

            /// <summary>
            /// Has the same argument shape as wglmsd, with kind widened to UIntPtr, but it is bound
            /// to a different native entry point.
            /// </summary>
            public void wglmrw(bpetrh kind, double value) {
                System.IntPtr error;
                System.IntPtr result;
                if (bpetgx.swmpwi) {
                    result = ksplhn.bmiovu.jdkmua(tflxoi, (System.UIntPtr)(ulong)(int)kind, value, out error);
                } else {
                    result = ksplhn.bmiovv.tjoaxk(tflxoi, (System.UIntPtr)(ulong)(int)kind, value, out error);
                }
                opvnsz(error, result);
                tflxoi = result;
            }

            /// <summary>
            /// kind, first and second are all widened through ulong to UIntPtr, so the native side
            /// receives three unsigned pointer-sized values.
            /// </summary>
            public void wglmrx(bpetrk kind, int first, int second) {
                System.IntPtr error;
                System.IntPtr result;
                if (bpetgx.swmpwi) {
                    result = ksplhn.bmiovu.jdkmub(tflxoi, (System.UIntPtr)(ulong)(int)kind, (System.UIntPtr)(ulong)first, (System.UIntPtr)(ulong)second, out error);
                } else {
                    result = ksplhn.bmiovv.tjoaxl(tflxoi, (System.UIntPtr)(ulong)(int)kind, (System.UIntPtr)(ulong)first, (System.UIntPtr)(ulong)second, out error);
                }
                opvnsz(error, result);
                tflxoi = result;
            }

            /// <summary>
            /// Unlike the other methods that get a result, this one returns the raw pointer to the
            /// caller instead of storing it in tflxoi, and it handles the error itself rather than
            /// through opvnsz.
            /// </summary>
            public System.IntPtr wglmry() {
                System.IntPtr errorHandle;
                System.IntPtr result;
                if (bpetgx.swmpwi) {
                    result = ksplhn.bmiovu.jdkmuc(tflxoi, out errorHandle);
                } else {
                    result = ksplhn.bmiovv.tjoaxm(tflxoi, out errorHandle);
                }
                // bpetgm.Create turns the error pointer into an error object. When there is no
                // error it gives null, and the result is returned unchanged.
                bpetsl error = bpetgm.Create(errorHandle);
                if (error == null) {
                    return result;
                }
                // For a bpetsa error, a non-zero result from the failed call is released through
                // bpethn.ngbfoe before the throw, so the caller never receives it. IntPtr.Zero is
                // skipped because there is nothing to release.
                if (error is bpetsa) {
                    if (result != System.IntPtr.Zero) {
                        bpethn.ngbfoe(result);
                    }
                    throw error;
                }
                // Any other kind of error goes to ksidgg. If ksidgg returns normally, the result
                // is still handed back to the caller.
                ksidgg(error);
                return result;
            }

            /// <summary>
            /// The data goes through bpetma.gnretu straight into the call, with no temporary
            /// handle, so there is nothing to dispose afterwards.
            /// </summary>
            public void wglmrz(bpettw<byte> data) {
                System.IntPtr error;
                System.IntPtr result;
                if (bpetgx.swmpwi) {
                    result = ksplhn.bmiovu.jdkmud(tflxoi, bpetma.gnretu(data), out error);
                } else {
                    result = ksplhn.bmiovv.tjoaxn(tflxoi, bpetma.gnretu(data), out error);
                }
                opvnsz(error, result);
                tflxoi = result;
            }

            /// <summary>
            /// Has the same argument shape as wglmrz, with a different native entry point. The
            /// result replaces tflxoi only after opvnsz accepts it.
            /// </summary>
            public void wglmsa(bpettw<byte> data) {
                System.IntPtr error;
                System.IntPtr result;
                if (bpetgx.swmpwi) {
                    result = ksplhn.bmiovu.jdkmue(tflxoi, bpetma.gnretu(data), out error);
                } else {
                    result = ksplhn.bmiovv.tjoaxo(tflxoi, bpetma.gnretu(data), out error);
                }
                opvnsz(error, result);
                tflxoi = result;
            }

            /// <summary>
            /// Takes only the handle and returns no result, so tflxoi is unchanged and only the
            /// error is checked.
            /// </summary>
            public void wglmsb() {
                System.IntPtr error;
                if (bpetgx.swmpwi) {
                    ksplhn.bmiovu.jdkmuf(tflxoi, out error);
                } else {
                    ksplhn.bmiovv.tjoaxp(tflxoi, out error);
                }
                ksidgf(error);
            }

            /// <summary>
            /// Returns the native result pointer and also fills two out values. The native call
            /// writes score directly, and output is built from a new handle from bpethq.qjeqcs,
            /// whose pointer the native side receives as target.
            /// </summary>
            public System.IntPtr wglmsc(bpettw<byte> data, bpetql level, double threshold, out bpethq output, out double score) {
                bpetgp outputHandle = bpethq.qjeqcs();
                try {
                    System.IntPtr target = outputHandle.tflxoi;
                    System.IntPtr error;
                    System.IntPtr result;
                    if (bpetgx.swmpwi) {
                        result = ksplhn.bmiovu.jdkmug(tflxoi, bpetma.gnretu(data), (System.UIntPtr)(ulong)(int)level, threshold, target, out score, out error);
                    } else {
                        result = ksplhn.bmiovv.tjoaxq(tflxoi, bpetma.gnretu(data), (System.UIntPtr)(ulong)(int)level, threshold, target, out score, out error);
                    }
                    // output is built from the handle before opvnsz runs, so both out values are
                    // set before the error check, and the caller gets them only on a normal
                    // return.
                    output = bpethq.qjeqct(outputHandle);
                    opvnsz(error, result);
                    // The result is returned rather than stored, so this object's own handle does
                    // not change.
                    return result;
                } finally {
                    // outputHandle is disposed on every exit, including after output has been
                    // built from it by bpethq.qjeqct.
                    if (outputHandle != null) {
                        outputHandle.Dispose();
                    }
                }
            }

            /// <summary>
            /// Has the same kind and value arguments as wglmrw, but a separate native entry point.
            /// The returned handle replaces tflxoi.
            /// </summary>
            public void wglmsd(bpetrh kind, double value) {
                System.IntPtr error;
                System.IntPtr result;
                if (bpetgx.swmpwi) {
                    result = ksplhn.bmiovu.jdkmuh(tflxoi, (System.UIntPtr)(ulong)(int)kind, value, out error);
                } else {
                    result = ksplhn.bmiovv.tjoaxr(tflxoi, (System.UIntPtr)(ulong)(int)kind, value, out error);
                }
                opvnsz(error, result);
                tflxoi = result;
            }

            /// <summary>
            /// Passes the converted data and gets no handle back, so only the error is checked.
            /// </summary>
            public void wglmse(bpettw<byte> data) {
                System.IntPtr error;
                if (bpetgx.swmpwi) {
                    ksplhn.bmiovu.jdkmui(tflxoi, bpetma.gnretu(data), out error);
                } else {
                    ksplhn.bmiovv.tjoaxs(tflxoi, bpetma.gnretu(data), out error);
                }
                ksidgf(error);
            }

            /// <summary>
            /// Passes value with the widened mode. There is no result, so tflxoi stays the same.
            /// </summary>
            public void wglmsf(double value, bpetpy mode) {
                System.IntPtr error;
                if (bpetgx.swmpwi) {
                    ksplhn.bmiovu.jdkmuj(tflxoi, value, (System.UIntPtr)(ulong)(int)mode, out error);
                } else {
                    ksplhn.bmiovv.tjoaxt(tflxoi, value, (System.UIntPtr)(ulong)(int)mode, out error);
                }
                ksidgf(error);
            }

            /// <summary>
            /// bpetmt.pfvich turns text into a temporary handle, which lives only until the finally
            /// disposes it after the call.
            /// </summary>
            public void wglmsg(string text) {
                bpetgp textHandle = bpetmt.pfvich(text);
                try {
                    System.IntPtr error;
                    System.IntPtr result;
                    if (bpetgx.swmpwi) {
                        result = ksplhn.bmiovu.jdkmuk(tflxoi, textHandle.tflxoi, out error);
                    } else {
                        result = ksplhn.bmiovv.tjoaxu(tflxoi, textHandle.tflxoi, out error);
                    }
                    opvnsz(error, result);
                    tflxoi = result;
                } finally {
                    if (textHandle != null) {
                        textHandle.Dispose();
                    }
                }
            }

            /// <summary>
            /// The two temporary handles are nested. dataHandle is created inside the text handle's
            /// try, so the text handle is still disposed if bpetgi.nltjrj throws. On exit
            /// dataHandle is disposed before textHandle, the reverse of the order they were created
            /// in.
            /// </summary>
            public void wglmsh(string text, bpetpl<byte> data) {
                bpetgp textHandle = bpetmt.pfvich(text);
                try {
                    bpetgp dataHandle = bpetgi.nltjrj(data);
                    try {
                        System.IntPtr error;
                        System.IntPtr result;
                        if (bpetgx.swmpwi) {
                            result = ksplhn.bmiovu.jdkmul(tflxoi, textHandle.tflxoi, dataHandle.tflxoi, out error);
                        } else {
                            result = ksplhn.bmiovv.tjoaxv(tflxoi, textHandle.tflxoi, dataHandle.tflxoi, out error);
                        }
                        opvnsz(error, result);
                        tflxoi = result;
                    } finally {
                        if (dataHandle != null) {
                            dataHandle.Dispose();
                        }
                    }
                } finally {
                    if (textHandle != null) {
                        textHandle.Dispose();
                    }
                }
            }

            /// <summary>
            /// The buffer becomes a temporary handle through bpetgi.nltjrj, and flag is passed as
            /// is. The call yields no handle, so only the error is checked.
            /// </summary>
            public void wglmsi(bpetpl<byte> data, bool flag) {
                bpetgp dataHandle = bpetgi.nltjrj(data);
                try {
                    System.IntPtr error;
                    if (bpetgx.swmpwi) {
                        ksplhn.bmiovu.jdkmum(tflxoi, dataHandle.tflxoi, flag, out error);
                    } else {
                        ksplhn.bmiovv.tjoaxw(tflxoi, dataHandle.tflxoi, flag, out error);
                    }
                    ksidgf(error);
                } finally {
                    if (dataHandle != null) {
                        dataHandle.Dispose();
                    }
                }
            }

            /// <summary>
            /// secondHandle is created inside the first handle's try, so a failure while wrapping
            /// second still releases firstHandle. The two handles are disposed in reverse order.
            /// </summary>
            public void wglmsj(bpetpl<byte> first, bpetpl<byte> second, bool flag) {
                bpetgp firstHandle = bpetgi.nltjrj(first);
                try {
                    bpetgp secondHandle = bpetgi.nltjrj(second);
                    try {
                        System.IntPtr error;
                        if (bpetgx.swmpwi) {
                            ksplhn.bmiovu.jdkmun(tflxoi, firstHandle.tflxoi, secondHandle.tflxoi, flag, out error);
                        } else {
                            ksplhn.bmiovv.tjoaxx(tflxoi, firstHandle.tflxoi, secondHandle.tflxoi, flag, out error);
                        }
                        ksidgf(error);
                    } finally {
                        if (secondHandle != null) {
                            secondHandle.Dispose();
                        }
                    }
                } finally {
                    if (firstHandle != null) {
                        firstHandle.Dispose();
                    }
                }
            }

            /// <summary>
            /// Takes only the handle and replaces it with the native result. wglmsl and wglmsm
            /// follow the same pattern with different entry points.
            /// </summary>
            public void wglmsk() {
                System.IntPtr error;
                System.IntPtr result;
                if (bpetgx.swmpwi) {
                    result = ksplhn.bmiovu.jdkmuo(tflxoi, out error);
                } else {
                    result = ksplhn.bmiovv.tjoaxy(tflxoi, out error);
                }
                opvnsz(error, result);
                tflxoi = result;
            }

            public void wglmsl() {
                System.IntPtr error;
                System.IntPtr result;
                if (bpetgx.swmpwi) {
                    result = ksplhn.bmiovu.jdkmup(tflxoi, out error);
                } else {
                    result = ksplhn.bmiovv.tjoaxz(tflxoi, out error);
                }
                opvnsz(error, result);
                tflxoi = result;
            }

            public void wglmsm() {
                System.IntPtr error;
                System.IntPtr result;
                if (bpetgx.swmpwi) {
                    result = ksplhn.bmiovu.jdkmuq(tflxoi, out error);
                } else {
                    result = ksplhn.bmiovv.tjoaya(tflxoi, out error);
                }
                opvnsz(error, result);
                tflxoi = result;
            }

            /// <summary>
            /// The result pointer is checked by opvnsz and then returned rather than stored, so the
            /// caller receives it and tflxoi keeps its current handle.
            /// </summary>
            public System.IntPtr wglmsn() {
                System.IntPtr error;
                System.IntPtr result;
                if (bpetgx.swmpwi) {
                    result = ksplhn.bmiovu.jdkmur(tflxoi, out error);
                } else {
                    result = ksplhn.bmiovv.tjoayb(tflxoi, out error);
                }
                opvnsz(error, result);
                return result;
            }

            /// <summary>
            /// The four doubles are passed in order, followed by the mode, which is widened to
            /// UIntPtr the same way as in wglmro.
            /// </summary>
            public void wglmso(double first, double second, double third, double fourth, bpetpy mode) {
                System.IntPtr error;
                System.IntPtr result;
                if (bpetgx.swmpwi) {
                    result = ksplhn.bmiovu.jdkmus(tflxoi, first, second, third, fourth, (System.UIntPtr)(ulong)(int)mode, out error);
                } else {
                    result = ksplhn.bmiovv.tjoayc(tflxoi, first, second, third, fourth, (System.UIntPtr)(ulong)(int)mode, out error);
                }
                opvnsz(error, result);
                tflxoi = result;
            }

            /// <summary>
            /// width and height are cast straight to IntPtr, a signed native integer, unlike the
            /// ulong-then-UIntPtr path used for counts elsewhere. A negative value therefore stays
            /// negative, and 100 arrives as 100.
            /// </summary>
            public void wglmsp(double x, double y, int width, int height) {
                System.IntPtr error;
                System.IntPtr result;
                if (bpetgx.swmpwi) {
                    result = ksplhn.bmiovu.jdkmut(tflxoi, x, y, (System.IntPtr)width, (System.IntPtr)height, out error);
                } else {
                    result = ksplhn.bmiovv.tjoayd(tflxoi, x, y, (System.IntPtr)width, (System.IntPtr)height, out error);
                }
                opvnsz(error, result);
                tflxoi = result;
            }

            /// <summary>
            /// kind is widened to UIntPtr and placed before the two doubles. The result replaces
            /// tflxoi after the error check.
            /// </summary>
            public void wglmsq(bpetrh kind, double x, double y) {
                System.IntPtr error;
                System.IntPtr result;
                if (bpetgx.swmpwi) {
                    result = ksplhn.bmiovu.jdkmuu(tflxoi, (System.UIntPtr)(ulong)(int)kind, x, y, out error);
                } else {
                    result = ksplhn.bmiovv.tjoaye(tflxoi, (System.UIntPtr)(ulong)(int)kind, x, y, out error);
                }
                opvnsz(error, result);
                tflxoi = result;
            }

            /// <summary>
            /// Takes two doubles like wglmrq but calls a different native entry point, then swaps
            /// in the returned handle.
            /// </summary>
            public void wglmsr(double x, double y) {
                System.IntPtr error;
                System.IntPtr result;
                if (bpetgx.swmpwi) {
                    result = ksplhn.bmiovu.jdkmuv(tflxoi, x, y, out error);
                } else {
                    result = ksplhn.bmiovv.tjoayf(tflxoi, x, y, out error);
                }
                opvnsz(error, result);
                tflxoi = result;
            }

            /// <summary>
            /// The text goes in as a temporary handle and the mode as a widened integer. No handle
            /// comes back, so only the error is checked before the handle is disposed.
            /// </summary>
            public void wglmss(string text, bpetpy mode) {
                bpetgp textHandle = bpetmt.pfvich(text);
                try {
                    System.IntPtr error;
                    if (bpetgx.swmpwi) {
                        ksplhn.bmiovu.jdkmuw(tflxoi, textHandle.tflxoi, (System.UIntPtr)(ulong)(int)mode, out error);
                    } else {
                        ksplhn.bmiovv.tjoayg(tflxoi, textHandle.tflxoi, (System.UIntPtr)(ulong)(int)mode, out error);
                    }
                    ksidgf(error);
                } finally {
                    if (textHandle != null) {
                        textHandle.Dispose();
                    }
                }
            }

            /// <summary>
            /// bpethf.xghgnp wraps the bpetwt buffer as a temporary handle, and the finally
            /// disposes it once the call and the check are done.
            /// </summary>
            public void wglmst(bpetwt<byte> data) {
                bpetgp dataHandle = bpethf.xghgnp(data);
                try {
                    System.IntPtr error;
                    if (bpetgx.swmpwi) {
                        ksplhn.bmiovu.jdkmux(tflxoi, dataHandle.tflxoi, out error);
                    } else {
                        ksplhn.bmiovv.tjoayh(tflxoi, dataHandle.tflxoi, out error);
                    }
                    ksidgf(error);
                } finally {
                    if (dataHandle != null) {
                        dataHandle.Dispose();
                    }
                }
            }

            /// <summary>
            /// The four delegates are passed straight to the native call, and this method keeps no
            /// reference to them. If the native side held on to them after the call, the caller
            /// would have to keep them reachable.
            /// </summary>
            public void wglmsu(bpetwt<byte> data, bpetgs.ksplhk firstCallback, bpetgs.ksplhl secondCallback, bpetgs.ksplhm thirdCallback, bpetgs.ksplhk fourthCallback) {
                bpetgp dataHandle = bpethf.xghgnp(data);
                try {
                    System.IntPtr error;
                    if (bpetgx.swmpwi) {
                        ksplhn.bmiovu.jdkmuy(tflxoi, dataHandle.tflxoi, firstCallback, secondCallback, thirdCallback, fourthCallback, out error);
                    } else {
                        ksplhn.bmiovv.tjoayi(tflxoi, dataHandle.tflxoi, firstCallback, secondCallback, thirdCallback, fourthCallback, out error);
                    }
                    // The error is checked only after the native call has returned, and the data
                    // handle is disposed after that check.
                    ksidgf(error);
                } finally {
                    if (dataHandle != null) {
                        dataHandle.Dispose();
                    }
                }
            }
        }
    }
}
