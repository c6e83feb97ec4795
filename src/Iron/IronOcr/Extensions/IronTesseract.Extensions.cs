/*
 * Exposes the state of a native object as typed C# properties, plus calls that transform that
 * object, all acting on the handle held in xaluhm. Each member checks iodhae.ochtgf and sends the
 * same operation to one of two binding sets: cbubfm when the flag is true and cbubfn otherwise.
 * The two sets must therefore stay matched member for member. Enum and integer values cross the
 * boundary as nuint, while strings and byte buffers travel in short-lived iodhau wrappers that are
 * disposed in finally blocks. Where a binding reports an error output, it goes to nrcuae or ehlipg
 * before the result is used, and the dylpr methods replace xaluhm so later reads see the new
 * object.
 */
namespace IronOcr.Extensions
{
    using System;

    internal sealed partial class iodham
    {
        private sealed partial class cspqqp : iodhaw
        {
            /// <summary>
            /// Enum-valued setting stored natively as a nuint. The getter narrows to int before the
            /// enum cast, so a native 2 becomes (iodhgi)2, and the setter widens the enum through
            /// int back to nuint so the binding receives the same number.
            /// </summary>
            public iodhgi dtfeth
            {
                get
                {
                    nuint result;
                    if (iodhae.ochtgf)
                    {
                        result = iodham.cspqqo.cbubfm.iwyihg(this.xaluhm);
                    }
                    else
                    {
                        result = iodham.cspqqo.cbubfn.pglwua(this.xaluhm);
                    }
                    // In the default unchecked context, a native value above int.MaxValue wraps to
                    // a negative int here before becoming an iodhgi, so only values within int
                    // range map one to one onto the enum.
                    return (iodhgi)(int)result;
                }
                set
                {
                    if (iodhae.ochtgf)
                    {
                        iodham.cspqqo.cbubfm.iwyihh(this.xaluhm, (nuint)(int)value);
                        return;
                    }
                    iodham.cspqqo.cbubfn.pglwub(this.xaluhm, (nuint)(int)value);
                }
            }

            /// <summary>
            /// String property. Reads convert a native pointer to a managed string, and writes
            /// marshal the managed string into a temporary native wrapper for the duration of the
            /// binding call.
            /// </summary>
            public string dtfeti
            {
                get
                {
                    nint result;
                    if (iodhae.ochtgf)
                    {
                        result = iodham.cspqqo.cbubfm.iwyihi(this.xaluhm);
                    }
                    else
                    {
                        result = iodham.cspqqo.cbubfn.pglwuc(this.xaluhm);
                    }
                    // iodhak.iayiah builds the managed string from the pointer the binding
                    // returned. This getter takes no error output, so nothing is checked before
                    // conversion.
                    return iodhak.iayiah(result);
                }
                set
                {
                    // The marshalled copy must stay alive until the binding call has returned,
                    // which is why it is disposed only in the finally block and not before the
                    // call.
                    iodhau native = iodhak.iayiaf(value);
                    try
                    {
                        if (iodhae.ochtgf)
                        {
                            iodham.cspqqo.cbubfm.iwyihj(this.xaluhm, native.xaluhm);
                            // Returning inside try still runs the finally block, so taking the
                            // cbubfm branch does not skip disposal of the wrapper.
                            return;
                        }
                        iodham.cspqqo.cbubfn.pglwud(this.xaluhm, native.xaluhm);
                    }
                    finally
                    {
                        // The null test guards disposal in case the marshaller hands back no
                        // wrapper.
                        if (native != null)
                        {
                            native.Dispose();
                        }
                    }
                }
            }

            /// <summary>
            /// Read-only double passed straight through from either binding, with no conversion and
            /// no error output.
            /// </summary>
            public double dtfetj
            {
                get
                {
                    if (iodhae.ochtgf)
                    {
                        return iodham.cspqqo.cbubfm.iwyihk(this.xaluhm);
                    }
                    return iodham.cspqqo.cbubfn.pglwue(this.xaluhm);
                }
            }

            /// <summary>
            /// Same enum pattern as dtfeth: nuint narrowed through int on read, and the enum
            /// widened through int on write.
            /// </summary>
            public iodhgm dtfetk
            {
                get
                {
                    nuint result;
                    if (iodhae.ochtgf)
                    {
                        result = iodham.cspqqo.cbubfm.iwyihl(this.xaluhm);
                    }
                    else
                    {
                        result = iodham.cspqqo.cbubfn.pglwuf(this.xaluhm);
                    }
                    return (iodhgm)(int)result;
                }
                set
                {
                    if (iodhae.ochtgf)
                    {
                        iodham.cspqqo.cbubfm.iwyihm(this.xaluhm, (nuint)(int)value);
                        return;
                    }
                    iodham.cspqqo.cbubfn.pglwug(this.xaluhm, (nuint)(int)value);
                }
            }

            /// <summary>
            /// Read-only integer returned as nuint and narrowed to int. No error output exists for
            /// this getter.
            /// </summary>
            public int dtfetl
            {
                get
                {
                    nuint result;
                    if (iodhae.ochtgf)
                    {
                        result = iodham.cspqqo.cbubfm.iwyihn(this.xaluhm);
                    }
                    else
                    {
                        result = iodham.cspqqo.cbubfn.pglwuh(this.xaluhm);
                    }
                    return (int)result;
                }
            }

            /// <summary>
            /// Unlike the plain getters, both get and set of this bool receive an error output from
            /// the binding and pass it to nrcuae, so a native failure is handled before the value
            /// is returned or the setter completes.
            /// </summary>
            public bool dtfetm
            {
                get
                {
                    nint error;
                    bool result;
                    if (iodhae.ochtgf)
                    {
                        result = iodham.cspqqo.cbubfm.iwyiho(this.xaluhm, out error);
                    }
                    else
                    {
                        result = iodham.cspqqo.cbubfn.pglwui(this.xaluhm, out error);
                    }
                    // nrcuae runs before result is returned, so callers never receive the bool
                    // without the error having been processed first.
                    this.nrcuae(error);
                    return result;
                }
                set
                {
                    nint error;
                    if (iodhae.ochtgf)
                    {
                        iodham.cspqqo.cbubfm.iwyihp(this.xaluhm, value, out error);
                    }
                    else
                    {
                        iodham.cspqqo.cbubfn.pglwuj(this.xaluhm, value, out error);
                    }
                    // The setter has no result of its own; the error check is its only follow-up.
                    this.nrcuae(error);
                }
            }

            /// <summary>
            /// Enum-valued setting converted through int in both directions, the same as the other
            /// enum properties.
            /// </summary>
            public iodhgo dtfetn
            {
                get
                {
                    nuint result;
                    if (iodhae.ochtgf)
                    {
                        result = iodham.cspqqo.cbubfm.iwyihq(this.xaluhm);
                    }
                    else
                    {
                        result = iodham.cspqqo.cbubfn.pglwuk(this.xaluhm);
                    }
                    return (iodhgo)(int)result;
                }
                set
                {
                    if (iodhae.ochtgf)
                    {
                        iodham.cspqqo.cbubfm.iwyihr(this.xaluhm, (nuint)(int)value);
                        return;
                    }
                    iodham.cspqqo.cbubfn.pglwul(this.xaluhm, (nuint)(int)value);
                }
            }

            /// <summary>
            /// Enum-valued setting converted through int in both directions, as in dtfeth.
            /// </summary>
            public iodhha dtfeto
            {
                get
                {
                    nuint result;
                    if (iodhae.ochtgf)
                    {
                        result = iodham.cspqqo.cbubfm.iwyihs(this.xaluhm);
                    }
                    else
                    {
                        result = iodham.cspqqo.cbubfn.pglwum(this.xaluhm);
                    }
                    return (iodhha)(int)result;
                }
                set
                {
                    if (iodhae.ochtgf)
                    {
                        iodham.cspqqo.cbubfm.iwyiht(this.xaluhm, (nuint)(int)value);
                        return;
                    }
                    iodham.cspqqo.cbubfn.pglwun(this.xaluhm, (nuint)(int)value);
                }
            }

            /// <summary>
            /// Read-only bool whose getter checks the native error output through nrcuae before
            /// returning, in the same way as dtfetm.
            /// </summary>
            public bool dtfetp
            {
                get
                {
                    nint error;
                    bool result;
                    if (iodhae.ochtgf)
                    {
                        result = iodham.cspqqo.cbubfm.iwyihu(this.xaluhm, out error);
                    }
                    else
                    {
                        result = iodham.cspqqo.cbubfn.pglwuo(this.xaluhm, out error);
                    }
                    this.nrcuae(error);
                    return result;
                }
            }

            /// <summary>
            /// Byte-buffer property. Reads wrap the native pointer through iodgvz.ybbrhg, and
            /// writes marshal the buffer through iodgvz.ybbrhf into a disposable iodhau.
            /// </summary>
            public iodhfe<byte> dtfetq
            {
                get
                {
                    nint result;
                    if (iodhae.ochtgf)
                    {
                        result = iodham.cspqqo.cbubfm.iwyihv(this.xaluhm);
                    }
                    else
                    {
                        result = iodham.cspqqo.cbubfn.pglwup(this.xaluhm);
                    }
                    return iodgvz.ybbrhg(result);
                }
                set
                {
                    // The native copy of the buffer is owned by this setter and released in the
                    // finally block once the binding call returns, on either branch.
                    iodhau native = iodgvz.ybbrhf(value);
                    try
                    {
                        if (iodhae.ochtgf)
                        {
                            iodham.cspqqo.cbubfm.iwyihw(this.xaluhm, native.xaluhm);
                            return;
                        }
                        iodham.cspqqo.cbubfn.pglwuq(this.xaluhm, native.xaluhm);
                    }
                    finally
                    {
                        if (native != null)
                        {
                            native.Dispose();
                        }
                    }
                }
            }

            /// <summary>
            /// Read-only double with no error output, read directly from the selected binding.
            /// </summary>
            public double dtfetr
            {
                get
                {
                    if (iodhae.ochtgf)
                    {
                        return iodham.cspqqo.cbubfm.iwyihx(this.xaluhm);
                    }
                    return iodham.cspqqo.cbubfn.pglwur(this.xaluhm);
                }
            }

            /// <summary>
            /// Read-only double, handled the same way as dtfetr.
            /// </summary>
            public double dtfets
            {
                get
                {
                    if (iodhae.ochtgf)
                    {
                        return iodham.cspqqo.cbubfm.iwyihy(this.xaluhm);
                    }
                    return iodham.cspqqo.cbubfn.pglwus(this.xaluhm);
                }
            }

            /// <summary>
            /// Read-only double, handled the same way as dtfetr.
            /// </summary>
            public double dtfett
            {
                get
                {
                    if (iodhae.ochtgf)
                    {
                        return iodham.cspqqo.cbubfm.iwyihz(this.xaluhm);
                    }
                    return iodham.cspqqo.cbubfn.pglwut(this.xaluhm);
                }
            }

            /// <summary>
            /// Enum-valued setting converted through int in both directions.
            /// </summary>
            public iodhgw dtfetu
            {
                get
                {
                    nuint result;
                    if (iodhae.ochtgf)
                    {
                        result = iodham.cspqqo.cbubfm.iwyiia(this.xaluhm);
                    }
                    else
                    {
                        result = iodham.cspqqo.cbubfn.pglwuu(this.xaluhm);
                    }
                    return (iodhgw)(int)result;
                }
                set
                {
                    if (iodhae.ochtgf)
                    {
                        iodham.cspqqo.cbubfm.iwyiib(this.xaluhm, (nuint)(int)value);
                        return;
                    }
                    iodham.cspqqo.cbubfn.pglwuv(this.xaluhm, (nuint)(int)value);
                }
            }

            /// <summary>
            /// Object-valued property. iodhbq supplies its own converters: qkkklv builds the
            /// managed object from the returned pointer, and qkkklu produces the temporary native
            /// wrapper passed to the setter.
            /// </summary>
            public iodhbq dtfetv
            {
                get
                {
                    nint result;
                    if (iodhae.ochtgf)
                    {
                        result = iodham.cspqqo.cbubfm.iwyiic(this.xaluhm);
                    }
                    else
                    {
                        result = iodham.cspqqo.cbubfn.pglwuw(this.xaluhm);
                    }
                    return iodhbq.qkkklv(result);
                }
                set
                {
                    // As with the string and buffer setters, the wrapper from qkkklu lives only
                    // for this call and is disposed in the finally block.
                    iodhau native = iodhbq.qkkklu(value);
                    try
                    {
                        if (iodhae.ochtgf)
                        {
                            iodham.cspqqo.cbubfm.iwyiid(this.xaluhm, native.xaluhm);
                            return;
                        }
                        iodham.cspqqo.cbubfn.pglwux(this.xaluhm, native.xaluhm);
                    }
                    finally
                    {
                        if (native != null)
                        {
                            native.Dispose();
                        }
                    }
                }
            }

            /// <summary>
            /// Read-write integer carried natively as nuint. The getter narrows with (int), and the
            /// setter widens with (nuint) and no intermediate cast.
            /// </summary>
            public int dtfetw
            {
                get
                {
                    nuint result;
                    if (iodhae.ochtgf)
                    {
                        result = iodham.cspqqo.cbubfm.iwyiie(this.xaluhm);
                    }
                    else
                    {
                        result = iodham.cspqqo.cbubfn.pglwuy(this.xaluhm);
                    }
                    return (int)result;
                }
                set
                {
                    if (iodhae.ochtgf)
                    {
                        // In the default unchecked context, a negative value such as -1 reaches
                        // the binding as the largest nuint value, whereas 5 arrives as 5.
                        iodham.cspqqo.cbubfm.iwyiif(this.xaluhm, (nuint)value);
                        return;
                    }
                    iodham.cspqqo.cbubfn.pglwuz(this.xaluhm, (nuint)value);
                }
            }

            /// <summary>
            /// Enum-valued setting converted through int in both directions.
            /// </summary>
            public iodhhb dtfetx
            {
                get
                {
                    nuint result;
                    if (iodhae.ochtgf)
                    {
                        result = iodham.cspqqo.cbubfm.iwyiig(this.xaluhm);
                    }
                    else
                    {
                        result = iodham.cspqqo.cbubfn.pglwva(this.xaluhm);
                    }
                    return (iodhhb)(int)result;
                }
                set
                {
                    if (iodhae.ochtgf)
                    {
                        iodham.cspqqo.cbubfm.iwyiih(this.xaluhm, (nuint)(int)value);
                        return;
                    }
                    iodham.cspqqo.cbubfn.pglwvb(this.xaluhm, (nuint)(int)value);
                }
            }

            /// <summary>
            /// Enum-valued setting converted through int in both directions.
            /// </summary>
            public iodhga dtfety
            {
                get
                {
                    nuint result;
                    if (iodhae.ochtgf)
                    {
                        result = iodham.cspqqo.cbubfm.iwyiii(this.xaluhm);
                    }
                    else
                    {
                        result = iodham.cspqqo.cbubfn.pglwvc(this.xaluhm);
                    }
                    return (iodhga)(int)result;
                }
                set
                {
                    if (iodhae.ochtgf)
                    {
                        iodham.cspqqo.cbubfm.iwyiij(this.xaluhm, (nuint)(int)value);
                        return;
                    }
                    iodham.cspqqo.cbubfn.pglwvd(this.xaluhm, (nuint)(int)value);
                }
            }

            /// <summary>
            /// Read-write double passed through unchanged both ways. Neither accessor takes an
            /// error output.
            /// </summary>
            public double dtfetz
            {
                get
                {
                    if (iodhae.ochtgf)
                    {
                        return iodham.cspqqo.cbubfm.iwyiik(this.xaluhm);
                    }
                    return iodham.cspqqo.cbubfn.pglwve(this.xaluhm);
                }
                set
                {
                    if (iodhae.ochtgf)
                    {
                        iodham.cspqqo.cbubfm.iwyiil(this.xaluhm, value);
                        return;
                    }
                    iodham.cspqqo.cbubfn.pglwvf(this.xaluhm, value);
                }
            }

            /// <summary>
            /// Read-write double passed through unchanged both ways, like dtfetz.
            /// </summary>
            public double dtfeua
            {
                get
                {
                    if (iodhae.ochtgf)
                    {
                        return iodham.cspqqo.cbubfm.iwyiim(this.xaluhm);
                    }
                    return iodham.cspqqo.cbubfn.pglwvg(this.xaluhm);
                }
                set
                {
                    if (iodhae.ochtgf)
                    {
                        iodham.cspqqo.cbubfm.iwyiin(this.xaluhm, value);
                        return;
                    }
                    iodham.cspqqo.cbubfn.pglwvh(this.xaluhm, value);
                }
            }

            /// <summary>
            /// Read-only string whose binding also reports an error. nrcuae is called before
            /// iodhak.iayiah, so the returned pointer is only converted after the error has been
            /// processed.
            /// </summary>
            public string dtfeub
            {
                get
                {
                    nint error;
                    nint result;
                    if (iodhae.ochtgf)
                    {
                        result = iodham.cspqqo.cbubfm.iwyiio(this.xaluhm, out error);
                    }
                    else
                    {
                        result = iodham.cspqqo.cbubfn.pglwvi(this.xaluhm, out error);
                    }
                    this.nrcuae(error);
                    return iodhak.iayiah(result);
                }
            }

            /// <summary>
            /// Read-only integer with an error output. The error goes to nrcuae before the nuint is
            /// narrowed to int and returned.
            /// </summary>
            public int dtfeuc
            {
                get
                {
                    nint error;
                    nuint result;
                    if (iodhae.ochtgf)
                    {
                        result = iodham.cspqqo.cbubfm.iwyiip(this.xaluhm, out error);
                    }
                    else
                    {
                        result = iodham.cspqqo.cbubfn.pglwvj(this.xaluhm, out error);
                    }
                    this.nrcuae(error);
                    return (int)result;
                }
            }

            /// <summary>
            /// Enum-valued setting whose get and set both pass the binding's error output to
            /// nrcuae. Values still travel through int, so (iodhhi)3 is sent as nuint 3.
            /// </summary>
            public iodhhi dtfeud
            {
                get
                {
                    nint error;
                    nuint result;
                    if (iodhae.ochtgf)
                    {
                        result = iodham.cspqqo.cbubfm.iwyiiq(this.xaluhm, out error);
                    }
                    else
                    {
                        result = iodham.cspqqo.cbubfn.pglwvk(this.xaluhm, out error);
                    }
                    this.nrcuae(error);
                    return (iodhhi)(int)result;
                }
                set
                {
                    nint error;
                    if (iodhae.ochtgf)
                    {
                        iodham.cspqqo.cbubfm.iwyiir(this.xaluhm, (nuint)(int)value, out error);
                    }
                    else
                    {
                        iodham.cspqqo.cbubfn.pglwvl(this.xaluhm, (nuint)(int)value, out error);
                    }
                    this.nrcuae(error);
                }
            }

            /// <summary>
            /// Read-only integer narrowed from nuint, with no error output.
            /// </summary>
            public int dtfeue
            {
                get
                {
                    nuint result;
                    if (iodhae.ochtgf)
                    {
                        result = iodham.cspqqo.cbubfm.iwyiis(this.xaluhm);
                    }
                    else
                    {
                        result = iodham.cspqqo.cbubfn.pglwvm(this.xaluhm);
                    }
                    return (int)result;
                }
            }

            /// <summary>
            /// Every dylpr method follows the same shape: call the binding with the current handle
            /// and the arguments, pass the error and the returned handle to ehlipg, then adopt the
            /// returned handle if it is non-zero. When the handle is zero, xaluhm keeps its
            /// previous value.
            /// </summary>
            public void dylprv(double asnd, double asne)
            {
                nint error;
                nint handle;
                if (iodhae.ochtgf)
                {
                    handle = iodham.cspqqo.cbubfm.iwyiit(this.xaluhm, asnd, asne, out error);
                }
                else
                {
                    handle = iodham.cspqqo.cbubfn.pglwvn(this.xaluhm, asnd, asne, out error);
                }
                // ehlipg sees both the error and the new handle before xaluhm is touched, so any
                // handling it does happens while the wrapper still points at the previous object.
                this.ehlipg(error, handle);
                // A zero handle is never stored, so xaluhm is only ever replaced by a non-zero
                // value from a dylpr call.
                if (handle != IntPtr.Zero)
                {
                    this.xaluhm = handle;
                }
            }

            /// <summary>
            /// Variant that takes a string. The string is marshalled once and shared by both
            /// branches, and the same handle-adoption steps follow.
            /// </summary>
            public void dylprw(string asnf)
            {
                iodhau native = iodhak.iayiaf(asnf);
                try
                {
                    nint error;
                    nint handle;
                    if (iodhae.ochtgf)
                    {
                        handle = iodham.cspqqo.cbubfm.iwyiiu(this.xaluhm, native.xaluhm, out error);
                    }
                    else
                    {
                        handle = iodham.cspqqo.cbubfn.pglwvo(this.xaluhm, native.xaluhm, out error);
                    }
                    this.ehlipg(error, handle);
                    if (handle != IntPtr.Zero)
                    {
                        this.xaluhm = handle;
                    }
                }
                finally
                {
                    // The marshalled string is released after the handle has been adopted, or when
                    // the try block is left early, because disposal sits in finally.
                    if (native != null)
                    {
                        native.Dispose();
                    }
                }
            }

            /// <summary>
            /// Two doubles plus an iodhfr enum, which is sent as nuint through int. For example,
            /// (iodhfr)1 reaches the binding as 1.
            /// </summary>
            public void dylprx(double asng, double asnh, iodhfr asni)
            {
                nint error;
                nint handle;
                if (iodhae.ochtgf)
                {
                    handle = iodham.cspqqo.cbubfm.iwyiiv(this.xaluhm, asng, asnh, (nuint)(int)asni, out error);
                }
                else
                {
                    handle = iodham.cspqqo.cbubfn.pglwvp(this.xaluhm, asng, asnh, (nuint)(int)asni, out error);
                }
                this.ehlipg(error, handle);
                if (handle != IntPtr.Zero)
                {
                    this.xaluhm = handle;
                }
            }

            /// <summary>
            /// The two ints are widened to nuint without an int cast. In the default unchecked
            /// context, negative arguments arrive as very large unsigned values, so only
            /// non-negative values keep their meaning.
            /// </summary>
            public void dylpry(int asnj, int asnk, double asnl, iodhfr asnm)
            {
                nint error;
                nint handle;
                if (iodhae.ochtgf)
                {
                    handle = iodham.cspqqo.cbubfm.iwyiiw(this.xaluhm, (nuint)asnj, (nuint)asnk, asnl, (nuint)(int)asnm, out error);
                }
                else
                {
                    handle = iodham.cspqqo.cbubfn.pglwvq(this.xaluhm, (nuint)asnj, (nuint)asnk, asnl, (nuint)(int)asnm, out error);
                }
                this.ehlipg(error, handle);
                if (handle != IntPtr.Zero)
                {
                    this.xaluhm = handle;
                }
            }

            /// <summary>
            /// Both enum arguments are converted through int to nuint, the same way the enum
            /// property setters convert values.
            /// </summary>
            public void dylprz(iodhgu asnn, double asno, iodhfr asnp)
            {
                nint error;
                nint handle;
                if (iodhae.ochtgf)
                {
                    handle = iodham.cspqqo.cbubfm.iwyiix(this.xaluhm, (nuint)(int)asnn, asno, (nuint)(int)asnp, out error);
                }
                else
                {
                    handle = iodham.cspqqo.cbubfn.pglwvr(this.xaluhm, (nuint)(int)asnn, asno, (nuint)(int)asnp, out error);
                }
                this.ehlipg(error, handle);
                if (handle != IntPtr.Zero)
                {
                    this.xaluhm = handle;
                }
            }

            /// <summary>
            /// The six doubles are passed positionally in the order asnt through asny, so the
            /// argument order here must match the parameter order of both binding sets.
            /// </summary>
            public void dylpsb(double asnt, double asnu, double asnv, double asnw, double asnx, double asny)
            {
                nint error;
                nint handle;
                if (iodhae.ochtgf)
                {
                    handle = iodham.cspqqo.cbubfm.iwyiiz(this.xaluhm, asnt, asnu, asnv, asnw, asnx, asny, out error);
                }
                else
                {
                    handle = iodham.cspqqo.cbubfn.pglwvt(this.xaluhm, asnt, asnu, asnv, asnw, asnx, asny, out error);
                }
                this.ehlipg(error, handle);
                if (handle != IntPtr.Zero)
                {
                    this.xaluhm = handle;
                }
            }
        }
    }
}
