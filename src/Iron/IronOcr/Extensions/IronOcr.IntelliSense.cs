/*
 * Runs a set of calls on the handle held in xaluhm, and each call goes through one of two parallel
 * call tables: iodham.cspqqo.cbubfm when iodhae.ochtgf is true, cbubfn otherwise. Reference
 * arguments are first converted into disposable iodhau wrappers, and it is their xaluhm that gets
 * passed; a finally block disposes each wrapper whether the call returns or throws. An out error
 * value is checked by nrcuae, or by ehlipg when a handle also comes back. A non-zero returned
 * handle usually replaces this.xaluhm, so later calls act on it.
 */
namespace IronOcr.Extensions {

    internal sealed partial class iodham : iodhjo<byte>, iodhjk, System.IDisposable, System.IEquatable<iodhjo<byte>>, System.IComparable<iodhjo<byte>>, iodhau {

        private sealed partial class cspqqp : iodhaw {

            /// <summary>
            /// Marshals both iodhfe&lt;byte&gt; arguments with iodgvz.ybbrhf, passes their xaluhm
            /// values together with flag, and hands any reported error to nrcuae; this.xaluhm is
            /// left unchanged.
            /// </summary>
            public void dylpwc(iodhfe<byte> first, iodhfe<byte> second, bool flag) {
                // Converted before the try, so if this conversion throws there is nothing to
                // dispose; from here on the outer finally covers marshaledFirst.
                iodhau marshaledFirst = iodgvz.ybbrhf(first);
                try{
                    // Nested inside the first try, so if this second conversion throws,
                    // marshaledFirst is still disposed by the outer finally.
                    iodhau marshaledSecond = iodgvz.ybbrhf(second);
                    try{
                        // Starts at zero; the called entry fills it through the out parameter, and
                        // it is inspected only after the call returns.
                        nint error = System.IntPtr.Zero;
                        // Every method here picks its call table by this same flag, so both tables
                        // need a matching entry with the same parameter order and types.
                        if(iodhae.ochtgf) {
                            iodham.cspqqo.cbubfm.iwyina(this.xaluhm, marshaledFirst.xaluhm, marshaledSecond.xaluhm, flag, out error);
                        }
                        else {
                            iodham.cspqqo.cbubfn.pglwzu(this.xaluhm, marshaledFirst.xaluhm, marshaledSecond.xaluhm, flag, out error);
                        }
                        // Runs while both wrappers are still alive; the finally blocks dispose
                        // them only after this check has finished or thrown.
                        nrcuae(error);
                    } 
                    finally {
                        // The inner wrapper is disposed first, in reverse order of creation,
                        // before control reaches the outer finally.
                        if(marshaledSecond is not null) {
                            marshaledSecond.Dispose();
                        }
                    }
                } 
                finally {
                    if(marshaledFirst is not null) {
                        marshaledFirst.Dispose();
                    }
                }
            }
            /// <summary>
            /// Passes text as an iodhak.iayiaf wrapper plus mode, widened through int and ulong;
            /// for example, a mode whose value is 2 arrives as UIntPtr 2.
            /// </summary>
            public void dylpwd(string text, iodhfr mode) {
                iodhau marshaled = iodhak.iayiaf(text);
                try{
                    nint error = System.IntPtr.Zero;
                    if(iodhae.ochtgf) {
                        iodham.cspqqo.cbubfm.iwyinb(this.xaluhm, marshaled.xaluhm, (System.UIntPtr)(ulong)(int)mode, out error);
                    }
                    else {
                        iodham.cspqqo.cbubfn.pglwzv(this.xaluhm, marshaled.xaluhm, (System.UIntPtr)(ulong)(int)mode, out error);
                    }
                    nrcuae(error);
                } 
                finally {
                    // The null guard keeps the finally from throwing its own exception over the
                    // one that may already be propagating.
                    if(marshaled is not null) {
                        marshaled.Dispose();
                    }
                }
            }
            /// <summary>
            /// Has no reference arguments, so there is nothing to marshal or dispose and no try
            /// block; only the error is checked.
            /// </summary>
            public void dylpwe(double value, iodhfr mode) {
                nint error = System.IntPtr.Zero;
                if(iodhae.ochtgf) {
                    iodham.cspqqo.cbubfm.iwyinc(this.xaluhm, value, (System.UIntPtr)(ulong)(int)mode, out error);
                }
                else {
                    iodham.cspqqo.cbubfn.pglwzw(this.xaluhm, value, (System.UIntPtr)(ulong)(int)mode, out error);
                }
                nrcuae(error);
            }
            /// <summary>
            /// Returns a handle produced from this.xaluhm without storing it, and turns the error
            /// value into an exception with iodgzo.Create instead of nrcuae.
            /// </summary>
            public nint dylpwf() {
                nint error = System.IntPtr.Zero;
                nint handle;
                if(iodhae.ochtgf) {
                    handle = iodham.cspqqo.cbubfm.iwyind(this.xaluhm, out error);
                }
                else {
                    handle = iodham.cspqqo.cbubfn.pglwzx(this.xaluhm, out error);
                }
                // The exception is built but not thrown yet, so the method can decide what happens
                // to the handle first.
                iodhie exception = iodgzo.Create(error);
                // With no error, the handle goes back to the caller unchecked.
                if(exception is null) {
                    return handle;
                }
                // Any error that is not an iodhht is passed to nrcuaf, and if that returns, the
                // handle is still returned to the caller.
                if(exception is not iodhht) {
                    nrcuaf(exception);
                    return handle;
                }
                // For an iodhht error the handle is passed to iodhbm.fmqibl before throwing, so
                // the caller never receives it; a zero handle skips that step.
                if(handle != System.IntPtr.Zero) {
                    iodhbm.fmqibl(handle);
                }
                throw exception;
            }
            /// <summary>
            /// Marshals item with iodhbe.jmvxov and text with iodhak.iayiaf, then passes value and
            /// kind; the handle that comes back may replace this.xaluhm.
            /// </summary>
            public void dylpwg(iodhbe item, string text, double value, iodhha kind) {
                iodhau marshaledItem = iodhbe.jmvxov(item);
                try{
                    iodhau marshaledText = iodhak.iayiaf(text);
                    try{
                        nint error = System.IntPtr.Zero;
                        nint handle;
                        if(iodhae.ochtgf) {
                            handle = iodham.cspqqo.cbubfm.iwyine(this.xaluhm, marshaledItem.xaluhm, marshaledText.xaluhm, value, (System.UIntPtr)(ulong)(int)kind, out error);
                        }
                        else {
                            handle = iodham.cspqqo.cbubfn.pglwzy(this.xaluhm, marshaledItem.xaluhm, marshaledText.xaluhm, value, (System.UIntPtr)(ulong)(int)kind, out error);
                        }
                        // ehlipg gets the handle as well as the error, so it can act on both
                        // before the assignment below runs.
                        ehlipg(error, handle);
                        // A zero handle leaves this.xaluhm as it was, so the object keeps its
                        // previous handle.
                        if(handle != System.IntPtr.Zero) {
                            // Replaces the handle that every later call on this object uses; this
                            // method itself does nothing with the previous value.
                            this.xaluhm = handle;
                        }
                    } 
                    finally {
                        if(marshaledText is not null) {
                            marshaledText.Dispose();
                        }
                    }
                } 
                finally {
                    if(marshaledItem is not null) {
                        marshaledItem.Dispose();
                    }
                }
            }
            /// <summary>
            /// index is cast from int to ulong, so it has to be non-negative: -1 would arrive as
            /// 18446744073709551615 rather than as a negative number. kind and mode are widened
            /// from their int values.
            /// </summary>
            public void dylpwh(int index, iodhgc kind, iodhfr mode) {
                nint error = System.IntPtr.Zero;
                if(iodhae.ochtgf) {
                    iodham.cspqqo.cbubfm.iwyinf(this.xaluhm, (System.UIntPtr)(ulong)index, (System.UIntPtr)(ulong)(int)kind, (System.UIntPtr)(ulong)(int)mode, out error);
                }
                else {
                    iodham.cspqqo.cbubfn.pglwzz(this.xaluhm, (System.UIntPtr)(ulong)index, (System.UIntPtr)(ulong)(int)kind, (System.UIntPtr)(ulong)(int)mode, out error);
                }
                nrcuae(error);
            }
            /// <summary>
            /// item is converted through iodhbh.itoiph, and the wrapper is disposed after the error
            /// check.
            /// </summary>
            public void dylpwi(iodhmt item) {
                iodhau marshaled = iodhbh.itoiph(item);
                try{
                    nint error = System.IntPtr.Zero;
                    if(iodhae.ochtgf) {
                        iodham.cspqqo.cbubfm.iwying(this.xaluhm, marshaled.xaluhm, out error);
                    }
                    else {
                        iodham.cspqqo.cbubfn.pglxaa(this.xaluhm, marshaled.xaluhm, out error);
                    }
                    nrcuae(error);
                } 
                finally {
                    if(marshaled is not null) {
                        marshaled.Dispose();
                    }
                }
            }
            /// <summary>
            /// Passes index, cast from int through ulong, together with flag, and only an error
            /// comes back.
            /// </summary>
            public void dylpwj(int index, bool flag) {
                nint error = System.IntPtr.Zero;
                if(iodhae.ochtgf) {
                    iodham.cspqqo.cbubfm.iwyinh(this.xaluhm, (System.UIntPtr)(ulong)index, flag, out error);
                }
                else {
                    iodham.cspqqo.cbubfn.pglxab(this.xaluhm, (System.UIntPtr)(ulong)index, flag, out error);
                }
                nrcuae(error);
            }
            /// <summary>
            /// Takes two doubles and a mode, and no handle comes back, so this.xaluhm is untouched.
            /// </summary>
            public void dylpwk(double first, double second, iodhfr mode) {
                nint error = System.IntPtr.Zero;
                if(iodhae.ochtgf) {
                    iodham.cspqqo.cbubfm.iwyini(this.xaluhm, first, second, (System.UIntPtr)(ulong)(int)mode, out error);
                }
                else {
                    iodham.cspqqo.cbubfn.pglxac(this.xaluhm, first, second, (System.UIntPtr)(ulong)(int)mode, out error);
                }
                nrcuae(error);
            }
            /// <summary>
            /// The four doubles are passed in order without conversion, and only the error value is
            /// inspected afterwards.
            /// </summary>
            public void dylpwl(double first, double second, double third, double fourth) {
                nint error = System.IntPtr.Zero;
                if(iodhae.ochtgf) {
                    iodham.cspqqo.cbubfm.iwyinj(this.xaluhm, first, second, third, fourth, out error);
                }
                else {
                    iodham.cspqqo.cbubfn.pglxad(this.xaluhm, first, second, third, fourth, out error);
                }
                nrcuae(error);
            }
            /// <summary>
            /// Unlike most methods here, this.xaluhm is not passed in: the handle is produced from
            /// source alone and, when non-zero, becomes this object's handle.
            /// </summary>
            public void dylpwn(iodhmp<byte> source) {
                iodhau marshaled = iodhbf.jaehmk(source);
                try{
                    nint error = System.IntPtr.Zero;
                    nint handle;
                    if(iodhae.ochtgf) {
                        handle = iodham.cspqqo.cbubfm.iwyinl(marshaled.xaluhm, out error);
                    }
                    else {
                        handle = iodham.cspqqo.cbubfn.pglxaf(marshaled.xaluhm, out error);
                    }
                    // A failing call goes through ehlipg before the assignment, so this.xaluhm
                    // only changes if ehlipg returns.
                    ehlipg(error, handle);
                    if(handle != System.IntPtr.Zero) {
                        this.xaluhm = handle;
                    }
                } 
                finally {
                    if(marshaled is not null) {
                        marshaled.Dispose();
                    }
                }
            }
            /// <summary>
            /// Same as dylpwn, but it also forwards the cspqql, cspqqm and cspqqn values unchanged,
            /// in that order, after the marshaled source.
            /// </summary>
            public void dylpwp(iodhmp<byte> source, iodham.cspqql first, iodham.cspqqm second, iodham.cspqqn third) {
                iodhau marshaled = iodhbf.jaehmk(source);
                try{
                    nint error = System.IntPtr.Zero;
                    nint handle;
                    if(iodhae.ochtgf) {
                        handle = iodham.cspqqo.cbubfm.iwyinn(marshaled.xaluhm, first, second, third, out error);
                    }
                    else {
                        handle = iodham.cspqqo.cbubfn.pglxah(marshaled.xaluhm, first, second, third, out error);
                    }
                    ehlipg(error, handle);
                    if(handle != System.IntPtr.Zero) {
                        this.xaluhm = handle;
                    }
                } 
                finally {
                    if(marshaled is not null) {
                        marshaled.Dispose();
                    }
                }
            }
            /// <summary>
            /// item is marshaled by iodhbq.qkkklu; the call reports only an error, which nrcuae
            /// handles.
            /// </summary>
            public void dylpwq(iodhbq item) {
                iodhau marshaled = iodhbq.qkkklu(item);
                try{
                    nint error = System.IntPtr.Zero;
                    if(iodhae.ochtgf) {
                        iodham.cspqqo.cbubfm.iwyino(this.xaluhm, marshaled.xaluhm, out error);
                    }
                    else {
                        iodham.cspqqo.cbubfn.pglxai(this.xaluhm, marshaled.xaluhm, out error);
                    }
                    nrcuae(error);
                } 
                finally {
                    if(marshaled is not null) {
                        marshaled.Dispose();
                    }
                }
            }
            /// <summary>
            /// This entry has no error out-parameter, so nothing is checked after the call and only
            /// the wrapper cleanup runs.
            /// </summary>
            public void dylpwr(string text) {
                iodhau marshaled = iodhak.iayiaf(text);
                try{
                    if(iodhae.ochtgf) {
                        iodham.cspqqo.cbubfm.iwyinp(this.xaluhm, marshaled.xaluhm);
                    }
                    else {
                        iodham.cspqqo.cbubfn.pglxaj(this.xaluhm, marshaled.xaluhm);
                    }
                } 
                finally {
                    if(marshaled is not null) {
                        marshaled.Dispose();
                    }
                }
            }
            /// <summary>
            /// Same shape as dylpwr but calls a different entry: the marshaled text is passed with
            /// the handle, and no error is returned.
            /// </summary>
            public void dylpws(string text) {
                iodhau marshaled = iodhak.iayiaf(text);
                try{
                    if(iodhae.ochtgf) {
                        iodham.cspqqo.cbubfm.iwyinq(this.xaluhm, marshaled.xaluhm);
                    }
                    else {
                        iodham.cspqqo.cbubfn.pglxak(this.xaluhm, marshaled.xaluhm);
                    }
                } 
                finally {
                    if(marshaled is not null) {
                        marshaled.Dispose();
                    }
                }
            }
            /// <summary>
            /// Same no-error shape as dylpwr and dylpws, again with a different entry.
            /// </summary>
            public void dylpwt(string text) {
                iodhau marshaled = iodhak.iayiaf(text);
                try{
                    if(iodhae.ochtgf) {
                        iodham.cspqqo.cbubfm.iwyinr(this.xaluhm, marshaled.xaluhm);
                    }
                    else {
                        iodham.cspqqo.cbubfn.pglxal(this.xaluhm, marshaled.xaluhm);
                    }
                } 
                finally {
                    if(marshaled is not null) {
                        marshaled.Dispose();
                    }
                }
            }
            /// <summary>
            /// Takes only the handle, so there are no arguments to marshal and no error value to
            /// inspect; dylpwv and dylpww below follow the same shape.
            /// </summary>
            public void dylpwu() {
                if(iodhae.ochtgf) {
                    iodham.cspqqo.cbubfm.iwyins(this.xaluhm);
                }
                else {
                    iodham.cspqqo.cbubfn.pglxam(this.xaluhm);
                }
            }
            public void dylpwv() {
                if(iodhae.ochtgf) {
                    iodham.cspqqo.cbubfm.iwyint(this.xaluhm);
                }
                else {
                    iodham.cspqqo.cbubfn.pglxan(this.xaluhm);
                }
            }
            public void dylpww() {
                if(iodhae.ochtgf) {
                    iodham.cspqqo.cbubfm.iwyinu(this.xaluhm);
                }
                else {
                    iodham.cspqqo.cbubfn.pglxao(this.xaluhm);
                }
            }
            /// <summary>
            /// The result handle comes back as the return value; after ehlipg, a non-zero result
            /// replaces this.xaluhm.
            /// </summary>
            public void dylpwx(double first, double second) {
                nint error = System.IntPtr.Zero;
                nint handle;
                if(iodhae.ochtgf) {
                    handle = iodham.cspqqo.cbubfm.iwyinv(this.xaluhm, first, second, out error);
                }
                else {
                    handle = iodham.cspqqo.cbubfn.pglxap(this.xaluhm, first, second, out error);
                }
                ehlipg(error, handle);
                if(handle != System.IntPtr.Zero) {
                    this.xaluhm = handle;
                }
            }
            /// <summary>
            /// Marshals text and may replace this.xaluhm with the returned handle, while the
            /// wrapper is disposed whatever happens.
            /// </summary>
            public void dylpwy(string text) {
                iodhau marshaled = iodhak.iayiaf(text);
                try{
                    nint error = System.IntPtr.Zero;
                    nint handle;
                    if(iodhae.ochtgf) {
                        handle = iodham.cspqqo.cbubfm.iwyinw(this.xaluhm, marshaled.xaluhm, out error);
                    }
                    else {
                        handle = iodham.cspqqo.cbubfn.pglxaq(this.xaluhm, marshaled.xaluhm, out error);
                    }
                    ehlipg(error, handle);
                    if(handle != System.IntPtr.Zero) {
                        this.xaluhm = handle;
                    }
                } 
                finally {
                    if(marshaled is not null) {
                        marshaled.Dispose();
                    }
                }
            }
            /// <summary>
            /// Unlike the index arguments elsewhere, first and second are cast to the signed
            /// IntPtr, so negative values keep their sign; for example, -5 arrives as -5.
            /// </summary>
            public void dylpwz(int first, int second) {
                nint error = System.IntPtr.Zero;
                nint handle;
                if(iodhae.ochtgf) {
                    handle = iodham.cspqqo.cbubfm.iwyinx(this.xaluhm, (System.IntPtr)first, (System.IntPtr)second, out error);
                }
                else {
                    handle = iodham.cspqqo.cbubfn.pglxar(this.xaluhm, (System.IntPtr)first, (System.IntPtr)second, out error);
                }
                ehlipg(error, handle);
                if(handle != System.IntPtr.Zero) {
                    this.xaluhm = handle;
                }
            }
            /// <summary>
            /// Passes a single double; the returned handle replaces this.xaluhm when non-zero.
            /// </summary>
            public void dylpxa(double value) {
                nint error = System.IntPtr.Zero;
                nint handle;
                if(iodhae.ochtgf) {
                    handle = iodham.cspqqo.cbubfm.iwyiny(this.xaluhm, value, out error);
                }
                else {
                    handle = iodham.cspqqo.cbubfn.pglxas(this.xaluhm, value, out error);
                }
                ehlipg(error, handle);
                if(handle != System.IntPtr.Zero) {
                    this.xaluhm = handle;
                }
            }
            /// <summary>
            /// Same as dylpxa but with a mode widened through int and ulong.
            /// </summary>
            public void dylpxb(double value, iodhfr mode) {
                nint error = System.IntPtr.Zero;
                nint handle;
                if(iodhae.ochtgf) {
                    handle = iodham.cspqqo.cbubfm.iwyinz(this.xaluhm, value, (System.UIntPtr)(ulong)(int)mode, out error);
                }
                else {
                    handle = iodham.cspqqo.cbubfn.pglxat(this.xaluhm, value, (System.UIntPtr)(ulong)(int)mode, out error);
                }
                ehlipg(error, handle);
                if(handle != System.IntPtr.Zero) {
                    this.xaluhm = handle;
                }
            }
            /// <summary>
            /// Marshals text and stores the returned non-zero handle, following the same shape as
            /// dylpwy against a different entry.
            /// </summary>
            public void dylpxc(string text) {
                iodhau marshaled = iodhak.iayiaf(text);
                try{
                    nint error = System.IntPtr.Zero;
                    nint handle;
                    if(iodhae.ochtgf) {
                        handle = iodham.cspqqo.cbubfm.iwyioa(this.xaluhm, marshaled.xaluhm, out error);
                    }
                    else {
                        handle = iodham.cspqqo.cbubfn.pglxau(this.xaluhm, marshaled.xaluhm, out error);
                    }
                    ehlipg(error, handle);
                    if(handle != System.IntPtr.Zero) {
                        this.xaluhm = handle;
                    }
                } 
                finally {
                    if(marshaled is not null) {
                        marshaled.Dispose();
                    }
                }
            }
            /// <summary>
            /// Same shape as dylpxc against a further entry.
            /// </summary>
            public void dylpxd(string text) {
                iodhau marshaled = iodhak.iayiaf(text);
                try{
                    nint error = System.IntPtr.Zero;
                    nint handle;
                    if(iodhae.ochtgf) {
                        handle = iodham.cspqqo.cbubfm.iwyiob(this.xaluhm, marshaled.xaluhm, out error);
                    }
                    else {
                        handle = iodham.cspqqo.cbubfn.pglxav(this.xaluhm, marshaled.xaluhm, out error);
                    }
                    ehlipg(error, handle);
                    if(handle != System.IntPtr.Zero) {
                        this.xaluhm = handle;
                    }
                } 
                finally {
                    if(marshaled is not null) {
                        marshaled.Dispose();
                    }
                }
            }
            /// <summary>
            /// kind is widened and placed before the two doubles, and only an error comes back, so
            /// this.xaluhm does not change.
            /// </summary>
            public void dylpxe(iodhfu kind, double first, double second) {
                nint error = System.IntPtr.Zero;
                if(iodhae.ochtgf) {
                    iodham.cspqqo.cbubfm.iwyioc(this.xaluhm, (System.UIntPtr)(ulong)(int)kind, first, second, out error);
                }
                else {
                    iodham.cspqqo.cbubfn.pglxaw(this.xaluhm, (System.UIntPtr)(ulong)(int)kind, first, second, out error);
                }
                nrcuae(error);
            }
            /// <summary>
            /// Passes three doubles and a mode; the resulting handle replaces this.xaluhm when it
            /// is non-zero.
            /// </summary>
            public void dylpxf(double first, double second, double third, iodhfr mode) {
                nint error = System.IntPtr.Zero;
                nint handle;
                if(iodhae.ochtgf) {
                    handle = iodham.cspqqo.cbubfm.iwyiod(this.xaluhm, first, second, third, (System.UIntPtr)(ulong)(int)mode, out error);
                }
                else {
                    handle = iodham.cspqqo.cbubfn.pglxax(this.xaluhm, first, second, third, (System.UIntPtr)(ulong)(int)mode, out error);
                }
                ehlipg(error, handle);
                if(handle != System.IntPtr.Zero) {
                    this.xaluhm = handle;
                }
            }
            /// <summary>
            /// Unlike the other handle-returning calls, the result goes back to the caller after
            /// ehlipg instead of being stored in this.xaluhm.
            /// </summary>
            public nint dylpxg(iodhfr mode) {
                nint error = System.IntPtr.Zero;
                nint handle;
                if(iodhae.ochtgf) {
                    handle = iodham.cspqqo.cbubfm.iwyioe(this.xaluhm, (System.UIntPtr)(ulong)(int)mode, out error);
                }
                else {
                    handle = iodham.cspqqo.cbubfn.pglxay(this.xaluhm, (System.UIntPtr)(ulong)(int)mode, out error);
                }
                ehlipg(error, handle);
                return handle;
            }
            /// <summary>
            /// Passes one double; a non-zero handle from the call replaces this.xaluhm.
            /// </summary>
            public void dylpxh(double value) {
                nint error = System.IntPtr.Zero;
                nint handle;
                if(iodhae.ochtgf) {
                    handle = iodham.cspqqo.cbubfm.iwyiof(this.xaluhm, value, out error);
                }
                else {
                    handle = iodham.cspqqo.cbubfn.pglxaz(this.xaluhm, value, out error);
                }
                ehlipg(error, handle);
                if(handle != System.IntPtr.Zero) {
                    this.xaluhm = handle;
                }
            }
            /// <summary>
            /// Passes only kind, widened from its int value, and checks the error.
            /// </summary>
            public void dylpxi(iodhfp kind) {
                nint error = System.IntPtr.Zero;
                if(iodhae.ochtgf) {
                    iodham.cspqqo.cbubfm.iwyiog(this.xaluhm, (System.UIntPtr)(ulong)(int)kind, out error);
                }
                else {
                    iodham.cspqqo.cbubfn.pglxba(this.xaluhm, (System.UIntPtr)(ulong)(int)kind, out error);
                }
                nrcuae(error);
            }
            /// <summary>
            /// Takes two strings with no error out-parameter; both wrappers are still disposed, the
            /// second before the first.
            /// </summary>
            public void dylpxj(string first, string second) {
                iodhau marshaledFirst = iodhak.iayiaf(first);
                try{
                    iodhau marshaledSecond = iodhak.iayiaf(second);
                    try{
                        if(iodhae.ochtgf) {
                            iodham.cspqqo.cbubfm.iwyioh(this.xaluhm, marshaledFirst.xaluhm, marshaledSecond.xaluhm);
                        }
                        else {
                            iodham.cspqqo.cbubfn.pglxbb(this.xaluhm, marshaledFirst.xaluhm, marshaledSecond.xaluhm);
                        }
                    } 
                    finally {
                        if(marshaledSecond is not null) {
                            marshaledSecond.Dispose();
                        }
                    }
                } 
                finally {
                    if(marshaledFirst is not null) {
                        marshaledFirst.Dispose();
                    }
                }
            }
            /// <summary>
            /// Same two-string shape as dylpxj, but its error value is checked by nrcuae while both
            /// wrappers are alive.
            /// </summary>
            public void dylpxk(string first, string second) {
                iodhau marshaledFirst = iodhak.iayiaf(first);
                try{
                    iodhau marshaledSecond = iodhak.iayiaf(second);
                    try{
                        nint error = System.IntPtr.Zero;
                        if(iodhae.ochtgf) {
                            iodham.cspqqo.cbubfm.iwyioi(this.xaluhm, marshaledFirst.xaluhm, marshaledSecond.xaluhm, out error);
                        }
                        else {
                            iodham.cspqqo.cbubfn.pglxbc(this.xaluhm, marshaledFirst.xaluhm, marshaledSecond.xaluhm, out error);
                        }
                        nrcuae(error);
                    } 
                    finally {
                        if(marshaledSecond is not null) {
                            marshaledSecond.Dispose();
                        }
                    }
                } 
                finally {
                    if(marshaledFirst is not null) {
                        marshaledFirst.Dispose();
                    }
                }
            }
            /// <summary>
            /// Argument order is mode then index, the reverse of dylpwh; index is cast through
            /// ulong, so it has to be non-negative.
            /// </summary>
            public void dylpxl(iodhfr mode, int index) {
                nint error = System.IntPtr.Zero;
                if(iodhae.ochtgf) {
                    iodham.cspqqo.cbubfm.iwyioj(this.xaluhm, (System.UIntPtr)(ulong)(int)mode, (System.UIntPtr)(ulong)index, out error);
                }
                else {
                    iodham.cspqqo.cbubfn.pglxbd(this.xaluhm, (System.UIntPtr)(ulong)(int)mode, (System.UIntPtr)(ulong)index, out error);
                }
                nrcuae(error);
            }
            /// <summary>
            /// Marshals item with the same iodgvz.ybbrhf used in dylpwc, then passes index ahead of
            /// it.
            /// </summary>
            public void dylpxm(int index, iodhfe<byte> item) {
                iodhau marshaled = iodgvz.ybbrhf(item);
                try{
                    nint error = System.IntPtr.Zero;
                    if(iodhae.ochtgf) {
                        iodham.cspqqo.cbubfm.iwyiok(this.xaluhm, (System.UIntPtr)(ulong)index, marshaled.xaluhm, out error);
                    }
                    else {
                        iodham.cspqqo.cbubfn.pglxbe(this.xaluhm, (System.UIntPtr)(ulong)index, marshaled.xaluhm, out error);
                    }
                    nrcuae(error);
                } 
                finally {
                    if(marshaled is not null) {
                        marshaled.Dispose();
                    }
                }
            }
            /// <summary>
            /// Passes other through iodham.wpeqmk instead of an iodhau wrapper, so nothing is
            /// disposed here; the bool is returned only if nrcuae lets execution continue.
            /// </summary>
            public bool dylpxn(iodhjk other) {
                nint error = System.IntPtr.Zero;
                bool result;
                if(iodhae.ochtgf) {
                    result = iodham.cspqqo.cbubfm.iwyiol(this.xaluhm, iodham.wpeqmk(other), out error);
                }
                else {
                    result = iodham.cspqqo.cbubfn.pglxbf(this.xaluhm, iodham.wpeqmk(other), out error);
                }
                nrcuae(error);
                return result;
            }
            /// <summary>
            /// Passes handle straight through with this.xaluhm; no error value comes back, so
            /// nothing is checked and this.xaluhm is unchanged.
            /// </summary>
            public void dylpxo(nint handle) {
                if(iodhae.ochtgf) {
                    iodham.cspqqo.cbubfm.iwyiom(this.xaluhm, handle);
                }
                else {
                    iodham.cspqqo.cbubfn.pglxbg(this.xaluhm, handle);
                }
            }
        }
    }
}
