/*
 * Wraps one native object behind the handle field ubvcgw in the nested sealed class ytkirs of
 * tlqaay, and exposes that object's values as managed properties. Each native call goes through
 * one of two entry-point sets: ytkirr.xamsvb when tlqabd.chncsp is true, and ytkirr.xamsvc
 * otherwise. The flag is read again on every call, not once. An instance is built either by
 * turning a tlqaqz<byte> into a temporary tlqaav and asking the native side to create an object,
 * or by adopting a pointer that already exists, and Dispose(IntPtr) passes a pointer to the
 * release entry of the selected set. Getters turn native results into integers, enums, bool,
 * double, strings and wrapper objects, while object and string setters wrap the value in a
 * temporary tlqaav that lives only for that call. Several properties also pass an out status to
 * base.eaveqm after each call.
 */
namespace IronOcr.Assets.Extensions
{
    internal sealed partial class tlqaay : System.IDisposable, tlqaoc<byte>, tlqany, System.IEquatable<tlqaoc<byte>>, System.IComparable<tlqaoc<byte>>, tlqaav
    {
        private static partial class ytkirr
        {
            public static partial class xamsvc
            {
                /// <summary>
                /// Runs tlqaan.ubureq() once, before the first use of any xamsvc member. Every call
                /// on the xamsvc path therefore comes after it.
                /// </summary>
                static xamsvc()
                {
                    tlqaan.ubureq();
                }
            }
        }
        private sealed partial class ytkirs : tlqabc
        {
            /// <summary>
            /// Runs tlqaat.ldqllo() once, before the first ytkirs instance is created or any static
            /// member of ytkirs is touched. It therefore comes before both constructors and every
            /// property below.
            /// </summary>
            static ytkirs()
            {
                tlqaat.ldqllo();
            }
            /// <summary>
            /// Frees the native object whose pointer is passed in, using the release entry of the
            /// set chosen by tlqabd.chncsp at disposal time. The early return makes sure only one
            /// of the two release calls runs.
            /// </summary>
            protected override void Dispose(System.IntPtr instance)
            {
                if (tlqabd.chncsp)
                {
                    ytkirr.xamsvb.ojlkle(instance);
                    return;
                }
                ytkirr.xamsvc.kkwcmm(instance);
            }
            /// <summary>
            /// Builds a new native object from fsh. tlqabl.jkvjhf first turns fsh into a tlqaav,
            /// and that tlqaav's handle is passed to the create entry. The using block disposes the
            /// temporary when the constructor leaves, whether it returns normally or throws.
            /// </summary>
            public ytkirs(tlqaqz<byte> fsh)
            {
                using (tlqaav av = tlqabl.jkvjhf<byte>(fsh))
                {
                    // Both branches assign ubvcgw and status, so neither is read before it is set.
                    System.IntPtr status;
                    if (tlqabd.chncsp)
                    {
                        ubvcgw = ytkirr.xamsvb.ojlkld(av.ubvcgw, out status);
                    }
                    else
                    {
                        ubvcgw = ytkirr.xamsvc.kkwcml(av.ubvcgw, out status);
                    }
                    // The status and the new handle go to base.qaogoq before the zero check, so
                    // whatever that method does with a reported status happens first. Only a
                    // handle that is still zero after it reaches the throw below.
                    base.qaogoq(status, ubvcgw);
                    if (ubvcgw == System.IntPtr.Zero)
                    {
                        // After this check, an instance built by this constructor never holds a
                        // zero ubvcgw. The exception carries no message, so any detail has to come
                        // from the earlier status handling.
                        throw new System.InvalidOperationException();
                    }
                }
            }
            /// <summary>
            /// Stores fsi exactly as given, including IntPtr.Zero. Unlike the other constructor, it
            /// makes no native call and runs no status or zero check.
            /// </summary>
            public ytkirs(System.IntPtr fsi)
            {
                ubvcgw = fsi;
            }
            /// <summary>
            /// Computed by tlqbmy.cxgscu from its two arguments on every read; nothing is cached in
            /// this class.
            /// </summary>
            protected override string yfqiog => tlqbmy.cxgscu("", 0xE5FF);
            /// <summary>
            /// The native value is an unsigned pointer-sized number, and the getter keeps it as
            /// uint and then reinterprets it as int. In the default unchecked context a raw 5 reads
            /// as 5, while 0xFFFFFFFF reads as -1.
            /// </summary>
            public int uormrn
            {
                get
                {
                    System.UIntPtr raw;
                    if (tlqabd.chncsp)
                    {
                        raw = ytkirr.xamsvb.ojlklf(ubvcgw);
                    }
                    else
                    {
                        raw = ytkirr.xamsvc.kkwcmn(ubvcgw);
                    }
                    return (int)(uint)raw;
                }
                // The int is widened through ulong with sign extension, so 7 goes out as 7 but -1
                // becomes 0xFFFFFFFFFFFFFFFF before the UIntPtr conversion. Only non-negative
                // values are sure to read back the same through the getter.
                set
                {
                    if (tlqabd.chncsp)
                    {
                        ytkirr.xamsvb.ojlklg(ubvcgw, (System.UIntPtr)(ulong)value);
                        return;
                    }
                    ytkirr.xamsvc.kkwcmo(ubvcgw, (System.UIntPtr)(ulong)value);
                }
            }
            /// <summary>
            /// Uses the same unsigned-to-int conversion as uormrn on read and the same
            /// sign-extending widening on write, through its own pair of native entries.
            /// </summary>
            public int uormro
            {
                get
                {
                    System.UIntPtr raw;
                    if (tlqabd.chncsp)
                    {
                        raw = ytkirr.xamsvb.ojlklh(ubvcgw);
                    }
                    else
                    {
                        raw = ytkirr.xamsvc.kkwcmp(ubvcgw);
                    }
                    return (int)(uint)raw;
                }
                set
                {
                    if (tlqabd.chncsp)
                    {
                        ytkirr.xamsvb.ojlkli(ubvcgw, (System.UIntPtr)(ulong)value);
                        return;
                    }
                    ytkirr.xamsvc.kkwcmq(ubvcgw, (System.UIntPtr)(ulong)value);
                }
            }
            /// <summary>
            /// Also an unsigned native size read as int; a value written as 12 is passed as 12, and
            /// the getter returns what the native side reports.
            /// </summary>
            public int uormrp
            {
                get
                {
                    System.UIntPtr raw;
                    if (tlqabd.chncsp)
                    {
                        raw = ytkirr.xamsvb.ojlklj(ubvcgw);
                    }
                    else
                    {
                        raw = ytkirr.xamsvc.kkwcmr(ubvcgw);
                    }
                    return (int)(uint)raw;
                }
                set
                {
                    if (tlqabd.chncsp)
                    {
                        ytkirr.xamsvb.ojlklk(ubvcgw, (System.UIntPtr)(ulong)value);
                        return;
                    }
                    ytkirr.xamsvc.kkwcms(ubvcgw, (System.UIntPtr)(ulong)value);
                }
            }
            /// <summary>
            /// The getter passes the raw pointer to tlqaao.liqwtz&lt;byte&gt;, which builds the
            /// tlqajr&lt;byte&gt; result. No zero check happens here, so a zero pointer reaches
            /// that method as it is.
            /// </summary>
            public tlqajr<byte> uormrq
            {
                get
                {
                    System.IntPtr raw;
                    if (tlqabd.chncsp)
                    {
                        raw = ytkirr.xamsvb.ojlkll(ubvcgw);
                    }
                    else
                    {
                        raw = ytkirr.xamsvc.kkwcmt(ubvcgw);
                    }
                    return tlqaao.liqwtz<byte>(raw);
                }
                // The value is turned into a temporary tlqaav by tlqaao.liqwtz, and its handle is
                // given to the native setter. The return inside the using block still disposes the
                // temporary, so on either path it lives only for this one call.
                set
                {
                    using (tlqaav native = tlqaao.liqwtz(value))
                    {
                        if (tlqabd.chncsp)
                        {
                            ytkirr.xamsvb.ojlklm(ubvcgw, native.ubvcgw);
                            return;
                        }
                        ytkirr.xamsvc.kkwcmu(ubvcgw, native.ubvcgw);
                    }
                }
            }
            /// <summary>
            /// Has only a getter, which uses the same uint-to-int reinterpretation as the other
            /// size properties.
            /// </summary>
            public int uormrr
            {
                get
                {
                    System.UIntPtr raw;
                    if (tlqabd.chncsp)
                    {
                        raw = ytkirr.xamsvb.ojlkln(ubvcgw);
                    }
                    else
                    {
                        raw = ytkirr.xamsvc.kkwcmv(ubvcgw);
                    }
                    return (int)(uint)raw;
                }
            }
            /// <summary>
            /// Getter only, with the same conversion: a raw 0 reads as 0, and a raw 0xFFFFFFFF
            /// reads as -1.
            /// </summary>
            public int uormrs
            {
                get
                {
                    System.UIntPtr raw;
                    if (tlqabd.chncsp)
                    {
                        raw = ytkirr.xamsvb.ojlklo(ubvcgw);
                    }
                    else
                    {
                        raw = ytkirr.xamsvc.kkwcmw(ubvcgw);
                    }
                    return (int)(uint)raw;
                }
            }
            /// <summary>
            /// The native bool passes through unchanged in both directions, and neither accessor
            /// checks a status.
            /// </summary>
            public bool uormrt
            {
                get
                {
                    bool result;
                    if (tlqabd.chncsp)
                    {
                        result = ytkirr.xamsvb.ojlklp(ubvcgw);
                    }
                    else
                    {
                        result = ytkirr.xamsvc.kkwcmx(ubvcgw);
                    }
                    return result;
                }
                set
                {
                    if (tlqabd.chncsp)
                    {
                        ytkirr.xamsvb.ojlklq(ubvcgw, value);
                        return;
                    }
                    ytkirr.xamsvc.kkwcmy(ubvcgw, value);
                }
            }
            /// <summary>
            /// Follows the same pattern as uormrq through its own native entries: the getter wraps
            /// the returned pointer, and the setter uses a temporary tlqaav for the call.
            /// </summary>
            public tlqajr<byte> uormru
            {
                get
                {
                    System.IntPtr raw;
                    if (tlqabd.chncsp)
                    {
                        raw = ytkirr.xamsvb.ojlklr(ubvcgw);
                    }
                    else
                    {
                        raw = ytkirr.xamsvc.kkwcmz(ubvcgw);
                    }
                    return tlqaao.liqwtz<byte>(raw);
                }
                set
                {
                    using (tlqaav native = tlqaao.liqwtz(value))
                    {
                        if (tlqabd.chncsp)
                        {
                            ytkirr.xamsvb.ojlkls(ubvcgw, native.ubvcgw);
                            return;
                        }
                        ytkirr.xamsvc.kkwcna(ubvcgw, native.ubvcgw);
                    }
                }
            }
            /// <summary>
            /// Getter only. tlqabw.ohnvsb turns the raw pointer into a tlqabw, with no zero check
            /// in this class.
            /// </summary>
            public tlqabw uormrv
            {
                get
                {
                    System.IntPtr raw;
                    if (tlqabd.chncsp)
                    {
                        raw = ytkirr.xamsvb.ojlklt(ubvcgw);
                    }
                    else
                    {
                        raw = ytkirr.xamsvc.kkwcnb(ubvcgw);
                    }
                    return tlqabw.ohnvsb(raw);
                }
            }
            /// <summary>
            /// Getter only, reading another unsigned native value as int with the same low-32-bit
            /// reinterpretation.
            /// </summary>
            public int uormrw
            {
                get
                {
                    System.UIntPtr raw;
                    if (tlqabd.chncsp)
                    {
                        raw = ytkirr.xamsvb.ojlklu(ubvcgw);
                    }
                    else
                    {
                        raw = ytkirr.xamsvc.kkwcnc(ubvcgw);
                    }
                    return (int)(uint)raw;
                }
            }
            /// <summary>
            /// tlqarq values go through tlqaca.ivpodi in both directions. The getter builds a
            /// tlqarq from the raw pointer, and the setter builds a temporary tlqaav from the value
            /// that is disposed as soon as the native setter returns.
            /// </summary>
            public tlqarq uormrx
            {
                get
                {
                    System.IntPtr raw;
                    if (tlqabd.chncsp)
                    {
                        raw = ytkirr.xamsvb.ojlklv(ubvcgw);
                    }
                    else
                    {
                        raw = ytkirr.xamsvc.kkwcnd(ubvcgw);
                    }
                    return tlqaca.ivpodi(raw);
                }
                set
                {
                    using (tlqaav native = tlqaca.ivpodi(value))
                    {
                        if (tlqabd.chncsp)
                        {
                            ytkirr.xamsvb.ojlklw(ubvcgw, native.ubvcgw);
                            return;
                        }
                        ytkirr.xamsvc.kkwcne(ubvcgw, native.ubvcgw);
                    }
                }
            }
            /// <summary>
            /// A second tlqarq value with exactly the conversions and temporary lifetime of uormrx,
            /// using separate native entries.
            /// </summary>
            public tlqarq uormry
            {
                get
                {
                    System.IntPtr raw;
                    if (tlqabd.chncsp)
                    {
                        raw = ytkirr.xamsvb.ojlklx(ubvcgw);
                    }
                    else
                    {
                        raw = ytkirr.xamsvc.kkwcnf(ubvcgw);
                    }
                    return tlqaca.ivpodi(raw);
                }
                set
                {
                    using (tlqaav native = tlqaca.ivpodi(value))
                    {
                        if (tlqabd.chncsp)
                        {
                            ytkirr.xamsvb.ojlkly(ubvcgw, native.ubvcgw);
                            return;
                        }
                        ytkirr.xamsvc.kkwcng(ubvcgw, native.ubvcgw);
                    }
                }
            }
            /// <summary>
            /// A third tlqarq value handled the same way, with its own get and set entries on each
            /// set.
            /// </summary>
            public tlqarq uormrz
            {
                get
                {
                    System.IntPtr raw;
                    if (tlqabd.chncsp)
                    {
                        raw = ytkirr.xamsvb.ojlklz(ubvcgw);
                    }
                    else
                    {
                        raw = ytkirr.xamsvc.kkwcnh(ubvcgw);
                    }
                    return tlqaca.ivpodi(raw);
                }
                set
                {
                    using (tlqaav native = tlqaca.ivpodi(value))
                    {
                        if (tlqabd.chncsp)
                        {
                            ytkirr.xamsvb.ojlkma(ubvcgw, native.ubvcgw);
                            return;
                        }
                        ytkirr.xamsvc.kkwcni(ubvcgw, native.ubvcgw);
                    }
                }
            }
            /// <summary>
            /// A fourth tlqarq value, again converted through tlqaca.ivpodi on read and write.
            /// </summary>
            public tlqarq uormsa
            {
                get
                {
                    System.IntPtr raw;
                    if (tlqabd.chncsp)
                    {
                        raw = ytkirr.xamsvb.ojlkmb(ubvcgw);
                    }
                    else
                    {
                        raw = ytkirr.xamsvc.kkwcnj(ubvcgw);
                    }
                    return tlqaca.ivpodi(raw);
                }
                set
                {
                    using (tlqaav native = tlqaca.ivpodi(value))
                    {
                        if (tlqabd.chncsp)
                        {
                            ytkirr.xamsvb.ojlkmc(ubvcgw, native.ubvcgw);
                            return;
                        }
                        ytkirr.xamsvc.kkwcnk(ubvcgw, native.ubvcgw);
                    }
                }
            }
            /// <summary>
            /// The first property whose native calls report a status. The getter hands that status
            /// to base.eaveqm before casting, so whatever eaveqm does with it happens before a
            /// value is returned. The raw number is then reinterpreted as int, and an enum value is
            /// formed from it; a raw 2 becomes (tlqakf)2.
            /// </summary>
            public tlqakf uormsb
            {
                get
                {
                    System.IntPtr status;
                    System.UIntPtr raw;
                    if (tlqabd.chncsp)
                    {
                        raw = ytkirr.xamsvb.ojlkmd(ubvcgw, out status);
                    }
                    else
                    {
                        raw = ytkirr.xamsvc.kkwcnl(ubvcgw, out status);
                    }
                    base.eaveqm(status);
                    return (tlqakf)(int)(uint)raw;
                }
                // The enum goes to int and then to ulong, so a negative underlying value is
                // sign-extended just as in the plain int setters. eaveqm is called after the
                // native call on both paths.
                set
                {
                    System.IntPtr status;
                    if (tlqabd.chncsp)
                    {
                        ytkirr.xamsvb.ojlkme(ubvcgw, (System.UIntPtr)(ulong)(int)value, out status);
                    }
                    else
                    {
                        ytkirr.xamsvc.kkwcnm(ubvcgw, (System.UIntPtr)(ulong)(int)value, out status);
                    }
                    base.eaveqm(status);
                }
            }
            /// <summary>
            /// The double crosses the boundary unchanged. Each get or set still passes its status
            /// to base.eaveqm after the native call returns.
            /// </summary>
            public double uormsc
            {
                get
                {
                    System.IntPtr status;
                    double result;
                    if (tlqabd.chncsp)
                    {
                        result = ytkirr.xamsvb.ojlkmf(ubvcgw, out status);
                    }
                    else
                    {
                        result = ytkirr.xamsvc.kkwcnn(ubvcgw, out status);
                    }
                    base.eaveqm(status);
                    return result;
                }
                set
                {
                    System.IntPtr status;
                    if (tlqabd.chncsp)
                    {
                        ytkirr.xamsvb.ojlkmg(ubvcgw, value, out status);
                    }
                    else
                    {
                        ytkirr.xamsvc.kkwcno(ubvcgw, value, out status);
                    }
                    base.eaveqm(status);
                }
            }
            /// <summary>
            /// Unlike the other integer properties, this native value is signed. The setter
            /// converts the int directly to IntPtr, so -1 stays -1, and the getter casts the IntPtr
            /// back to int only after the status check.
            /// </summary>
            public int uormsd
            {
                get
                {
                    System.IntPtr status;
                    System.IntPtr raw;
                    if (tlqabd.chncsp)
                    {
                        raw = ytkirr.xamsvb.ojlkmh(ubvcgw, out status);
                    }
                    else
                    {
                        raw = ytkirr.xamsvc.kkwcnp(ubvcgw, out status);
                    }
                    base.eaveqm(status);
                    return (int)raw;
                }
                set
                {
                    System.IntPtr status;
                    if (tlqabd.chncsp)
                    {
                        ytkirr.xamsvb.ojlkmi(ubvcgw, (System.IntPtr)value, out status);
                    }
                    else
                    {
                        ytkirr.xamsvc.kkwcnq(ubvcgw, (System.IntPtr)value, out status);
                    }
                    base.eaveqm(status);
                }
            }
            /// <summary>
            /// A status-checked enum property: the value goes through uint and int on read, and
            /// through int and ulong on write, and each call is followed by base.eaveqm.
            /// </summary>
            public tlqakh uormse
            {
                get
                {
                    System.IntPtr status;
                    System.UIntPtr raw;
                    if (tlqabd.chncsp)
                    {
                        raw = ytkirr.xamsvb.ojlkmj(ubvcgw, out status);
                    }
                    else
                    {
                        raw = ytkirr.xamsvc.kkwcnr(ubvcgw, out status);
                    }
                    base.eaveqm(status);
                    return (tlqakh)(int)(uint)raw;
                }
                set
                {
                    System.IntPtr status;
                    if (tlqabd.chncsp)
                    {
                        ytkirr.xamsvb.ojlkmk(ubvcgw, (System.UIntPtr)(ulong)(int)value, out status);
                    }
                    else
                    {
                        ytkirr.xamsvc.kkwcns(ubvcgw, (System.UIntPtr)(ulong)(int)value, out status);
                    }
                    base.eaveqm(status);
                }
            }
            /// <summary>
            /// Another status-checked enum with the same conversions as uormse; for example, a
            /// value whose underlying number is 3 is passed as 3.
            /// </summary>
            public tlqakj uormsf
            {
                get
                {
                    System.IntPtr status;
                    System.UIntPtr raw;
                    if (tlqabd.chncsp)
                    {
                        raw = ytkirr.xamsvb.ojlkml(ubvcgw, out status);
                    }
                    else
                    {
                        raw = ytkirr.xamsvc.kkwcnt(ubvcgw, out status);
                    }
                    base.eaveqm(status);
                    return (tlqakj)(int)(uint)raw;
                }
                set
                {
                    System.IntPtr status;
                    if (tlqabd.chncsp)
                    {
                        ytkirr.xamsvb.ojlkmm(ubvcgw, (System.UIntPtr)(ulong)(int)value, out status);
                    }
                    else
                    {
                        ytkirr.xamsvc.kkwcnu(ubvcgw, (System.UIntPtr)(ulong)(int)value, out status);
                    }
                    base.eaveqm(status);
                }
            }
            /// <summary>
            /// An enum property without a status. The native calls here take no out parameter, so
            /// eaveqm is never called for this property.
            /// </summary>
            public tlqakl uormsg
            {
                get
                {
                    System.UIntPtr raw;
                    if (tlqabd.chncsp)
                    {
                        raw = ytkirr.xamsvb.ojlkmn(ubvcgw);
                    }
                    else
                    {
                        raw = ytkirr.xamsvc.kkwcnv(ubvcgw);
                    }
                    return (tlqakl)(int)(uint)raw;
                }
                set
                {
                    if (tlqabd.chncsp)
                    {
                        ytkirr.xamsvb.ojlkmo(ubvcgw, (System.UIntPtr)(ulong)(int)value);
                        return;
                    }
                    ytkirr.xamsvc.kkwcnw(ubvcgw, (System.UIntPtr)(ulong)(int)value);
                }
            }
            /// <summary>
            /// Getter-only enum. The raw unsigned value is reinterpreted as int and then as tlqakm,
            /// and no status is checked.
            /// </summary>
            public tlqakm uormsh
            {
                get
                {
                    System.UIntPtr raw;
                    if (tlqabd.chncsp)
                    {
                        raw = ytkirr.xamsvb.ojlkmp(ubvcgw);
                    }
                    else
                    {
                        raw = ytkirr.xamsvc.kkwcnx(ubvcgw);
                    }
                    return (tlqakm)(int)(uint)raw;
                }
            }
            /// <summary>
            /// An int property with the unsigned conversions of uormrn and no status, through its
            /// own native entries.
            /// </summary>
            public int uormsi
            {
                get
                {
                    System.UIntPtr raw;
                    if (tlqabd.chncsp)
                    {
                        raw = ytkirr.xamsvb.ojlkmq(ubvcgw);
                    }
                    else
                    {
                        raw = ytkirr.xamsvc.kkwcny(ubvcgw);
                    }
                    return (int)(uint)raw;
                }
                set
                {
                    if (tlqabd.chncsp)
                    {
                        ytkirr.xamsvb.ojlkmr(ubvcgw, (System.UIntPtr)(ulong)value);
                        return;
                    }
                    ytkirr.xamsvc.kkwcnz(ubvcgw, (System.UIntPtr)(ulong)value);
                }
            }
            /// <summary>
            /// An enum without a status. Writing goes through int and then sign-extends through
            /// ulong, and reading reinterprets the low 32 bits.
            /// </summary>
            public tlqakq uormsj
            {
                get
                {
                    System.UIntPtr raw;
                    if (tlqabd.chncsp)
                    {
                        raw = ytkirr.xamsvb.ojlkms(ubvcgw);
                    }
                    else
                    {
                        raw = ytkirr.xamsvc.kkwcoa(ubvcgw);
                    }
                    return (tlqakq)(int)(uint)raw;
                }
                set
                {
                    if (tlqabd.chncsp)
                    {
                        ytkirr.xamsvb.ojlkmt(ubvcgw, (System.UIntPtr)(ulong)(int)value);
                        return;
                    }
                    ytkirr.xamsvc.kkwcob(ubvcgw, (System.UIntPtr)(ulong)(int)value);
                }
            }
            /// <summary>
            /// Getter only. tlqagz.hmksbw turns the raw native pointer into a managed string each
            /// time the property is read, with no zero check in this class.
            /// </summary>
            public string uormsk
            {
                get
                {
                    System.IntPtr raw;
                    if (tlqabd.chncsp)
                    {
                        raw = ytkirr.xamsvb.ojlkmu(ubvcgw);
                    }
                    else
                    {
                        raw = ytkirr.xamsvc.kkwcoc(ubvcgw);
                    }
                    return tlqagz.hmksbw(raw);
                }
            }
            /// <summary>
            /// The getter converts the raw pointer to a string through the same tlqagz.hmksbw
            /// method as uormsk.
            /// </summary>
            public string uormsl
            {
                get
                {
                    System.IntPtr raw;
                    if (tlqabd.chncsp)
                    {
                        raw = ytkirr.xamsvb.ojlkmv(ubvcgw);
                    }
                    else
                    {
                        raw = ytkirr.xamsvc.kkwcod(ubvcgw);
                    }
                    return tlqagz.hmksbw(raw);
                }
                // The setter turns the string into a temporary tlqaav through the tlqagz.hmksbw
                // overload that takes a string, and passes that temporary's handle. The using
                // block disposes it when the call ends, including after the early return.
                set
                {
                    using (tlqaav native = tlqagz.hmksbw(value))
                    {
                        if (tlqabd.chncsp)
                        {
                            ytkirr.xamsvb.ojlkmw(ubvcgw, native.ubvcgw);
                            return;
                        }
                        ytkirr.xamsvc.kkwcoe(ubvcgw, native.ubvcgw);
                    }
                }
            }
        }
    }
}
