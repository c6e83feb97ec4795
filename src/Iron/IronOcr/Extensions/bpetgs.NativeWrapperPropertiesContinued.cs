/*
 * Exposes properties and operations of a native object whose handle is kept in tflxoi. Every
 * member forwards to one of two native binding sets: ksplhn.bmiovu when bpetgx.swmpwi is true, and
 * ksplhn.bmiovv otherwise. Getters convert native results to managed types. Setters wrap managed
 * values in disposable objects and pass each wrapper's tflxoi. Some native calls also write an out
 * pointer, which is handed to ksidgf. The wglml* methods that produce a new handle pass it to
 * opvnsz and then store it in tflxoi, so every later call on this object works on that handle.
 */
namespace IronOcr.Extensions
{
    using System;

    internal sealed partial class bpetgs : IDisposable, bpettw<byte>, bpetts, IEquatable<bpettw<byte>>, IComparable<bpettw<byte>>, bpetgp
    {
        private sealed partial class ksplho : bpetgw
        {
            public bpetqp kwaaib
            {
                // The expression (bpetgx.swmpwi ? 0 : 1) == 0 is simply swmpwi being true. The
                // native result is pointer-sized: ToUInt32 narrows it, and the int cast lets it
                // become the enum, so a native 4 yields the bpetqp member whose value is 4.
                get { return (bpetqp)(int)((bpetgx.swmpwi ? 0 : 1) == 0 ? ksplhn.bmiovu.jdkmmh(tflxoi).ToUInt32() : ksplhn.bmiovv.tjoapr(tflxoi).ToUInt32()); }
                // Two method groups in a conditional give the expression no type, so the first
                // branch is wrapped in an Action to supply one. The enum goes back through int and
                // ulong to UIntPtr, so a member with value 2 is sent as 2.
                set { ((bpetgx.swmpwi ? 0 : 1) == 0 ? new Action<IntPtr, UIntPtr>(ksplhn.bmiovu.jdkmmi) : ksplhn.bmiovv.tjoaps)(tflxoi, (UIntPtr)(ulong)(int)value); }
            }

            public string kwaaic
            {
                // The returned native pointer is turned into a managed string by bpetmt.pfvicj.
                get { return bpetmt.pfvicj((bpetgx.swmpwi ? 0 : 1) == 0 ? ksplhn.bmiovu.jdkmmj(tflxoi) : ksplhn.bmiovv.tjoapt(tflxoi)); }
                set
                {
                    // Because of `using var`, the wrapper is disposed when the setter exits, right
                    // after the native call has read local.tflxoi.
                    using var local = bpetmt.pfvich(value);
                    ((bpetgx.swmpwi ? 0 : 1) == 0 ? new Action<IntPtr, IntPtr>(ksplhn.bmiovu.jdkmmk) : ksplhn.bmiovv.tjoapu)(tflxoi, local.tflxoi);
                }
            }

            public double kwaaid
            {
                // Read-only; the double passes through as returned, with no cast or wrapper.
                get { return (bpetgx.swmpwi ? 0 : 1) == 0 ? ksplhn.bmiovu.jdkmml(tflxoi) : ksplhn.bmiovv.tjoapv(tflxoi); }
            }

            public bpetqt kwaaie
            {
                // Same round trip as kwaaib, with bpetqt as the enum type.
                get { return (bpetqt)(int)((bpetgx.swmpwi ? 0 : 1) == 0 ? ksplhn.bmiovu.jdkmmm(tflxoi).ToUInt32() : ksplhn.bmiovv.tjoapw(tflxoi).ToUInt32()); }
                set { ((bpetgx.swmpwi ? 0 : 1) == 0 ? new Action<IntPtr, UIntPtr>(ksplhn.bmiovu.jdkmmn) : ksplhn.bmiovv.tjoapx)(tflxoi, (UIntPtr)(ulong)(int)value); }
            }

            public int kwaaif
            {
                // Read-only count sent through uint, then int; in an unchecked context a value
                // above int.MaxValue would come out negative.
                get { return (int)((bpetgx.swmpwi ? 0 : 1) == 0 ? ksplhn.bmiovu.jdkmmo(tflxoi).ToUInt32() : ksplhn.bmiovv.tjoapy(tflxoi).ToUInt32()); }
            }

            public bool kwaaig
            {
                get
                {
                    var get_output_result = default(IntPtr);

                    // The native call returns the bool directly and writes a second pointer
                    // through the out parameter.
                    bool get_result = (bpetgx.swmpwi ? 0 : 1) == 0 ? ksplhn.bmiovu.jdkmmp(
                        tflxoi, out get_output_result) : ksplhn.bmiovv.tjoapz(
                        tflxoi, out get_output_result);
                    // ksidgf receives the out pointer before the bool is returned, so the value is
                    // returned only if ksidgf returns normally.
                    ksidgf(get_output_result);

                    return get_result;
                }
                set
                {
                    var set_output_result = default(IntPtr);

                    // The setter cannot use the Action pattern of the other setters, because
                    // Action has no out parameter, so it branches with if/else instead.
                    if ((bpetgx.swmpwi ? 0 : 1) == 0)
                        ksplhn.bmiovu.jdkmmq(tflxoi, value, out set_output_result);
                    else
                        ksplhn.bmiovv.tjoaqa(tflxoi, value, out set_output_result);
                    // The setter returns nothing, so ksidgf is the only step after the native
                    // call.
                    ksidgf(set_output_result);
                }
            }

            public bpetqv kwaaih
            {
                // Same enum round trip as kwaaib, using bpetqv.
                get { return (bpetqv)(int)((bpetgx.swmpwi ? 0 : 1) == 0 ? ksplhn.bmiovu.jdkmmr(tflxoi).ToUInt32() : ksplhn.bmiovv.tjoaqb(tflxoi).ToUInt32()); }
                set { ((bpetgx.swmpwi ? 0 : 1) == 0 ? new Action<IntPtr, UIntPtr>(ksplhn.bmiovu.jdkmms) : ksplhn.bmiovv.tjoaqc)(tflxoi, (UIntPtr)(ulong)(int)value); }
            }

            public bpetrh kwaaii
            {
                // Same enum round trip as kwaaib, using bpetrh.
                get { return (bpetrh)(int)((bpetgx.swmpwi ? 0 : 1) == 0 ? ksplhn.bmiovu.jdkmmt(tflxoi).ToUInt32() : ksplhn.bmiovv.tjoaqd(tflxoi).ToUInt32()); }
                set { ((bpetgx.swmpwi ? 0 : 1) == 0 ? new Action<IntPtr, UIntPtr>(ksplhn.bmiovu.jdkmmu) : ksplhn.bmiovv.tjoaqe)(tflxoi, (UIntPtr)(ulong)(int)value); }
            }

            public bool kwaaij
            {
                get
                {
                    var getter_result = default(IntPtr);

                    bool get_output_result = (bpetgx.swmpwi ? 0 : 1) == 0 ? ksplhn.bmiovu.jdkmmv(
                        tflxoi, out getter_result) : ksplhn.bmiovv.tjoaqf(
                        tflxoi, out getter_result);
                    // Read-only counterpart of kwaaig. The out pointer is handled by ksidgf before
                    // the bool is returned.
                    ksidgf(getter_result);

                    return get_output_result;
                }
            }

            public bpetpl<byte> kwaaik
            {
                // bpetgi.nltjrk builds the bpetpl<byte> from the returned pointer.
                get { return bpetgi.nltjrk((bpetgx.swmpwi ? 0 : 1) == 0 ? ksplhn.bmiovu.jdkmmw(tflxoi) : ksplhn.bmiovv.tjoaqg(tflxoi)); }
                set
                {
                    // bpetgi.nltjrj produces a disposable wrapper; it is released when the setter
                    // exits, after the native call has taken safe_value.tflxoi.
                    using var safe_value = bpetgi.nltjrj(value);
                    ((bpetgx.swmpwi ? 0 : 1) == 0 ? new Action<IntPtr, IntPtr>(ksplhn.bmiovu.jdkmmx) : ksplhn.bmiovv.tjoaqh)(tflxoi, safe_value.tflxoi);
                }
            }

            public double kwaail
            {
                // This property and the next two are read-only doubles, returned exactly as the
                // native side gives them.
                get { return (bpetgx.swmpwi ? 0 : 1) == 0 ? ksplhn.bmiovu.jdkmmy(tflxoi) : ksplhn.bmiovv.tjoaqi(tflxoi); }
            }

            public double kwaaim
            {
                get { return (bpetgx.swmpwi ? 0 : 1) == 0 ? ksplhn.bmiovu.jdkmmz(tflxoi) : ksplhn.bmiovv.tjoaqj(tflxoi); }
            }

            public double kwaain
            {
                get { return (bpetgx.swmpwi ? 0 : 1) == 0 ? ksplhn.bmiovu.jdkmna(tflxoi) : ksplhn.bmiovv.tjoaqk(tflxoi); }
            }

            public bpetrd kwaaio
            {
                // Same enum round trip as kwaaib, using bpetrd.
                get { return (bpetrd)(int)((bpetgx.swmpwi ? 0 : 1) == 0 ? ksplhn.bmiovu.jdkmnb(tflxoi).ToUInt32() : ksplhn.bmiovv.tjoaql(tflxoi).ToUInt32()); }
                set { ((bpetgx.swmpwi ? 0 : 1) == 0 ? new Action<IntPtr, UIntPtr>(ksplhn.bmiovu.jdkmnc) : ksplhn.bmiovv.tjoaqm)(tflxoi, (UIntPtr)(ulong)(int)value); }
            }

            public bpethq kwaaip
            {
                // bpethq.qjeqcq converts the returned pointer, and the setter uses bpethq.qjeqcp
                // as the matching disposable wrapper.
                get { return bpethq.qjeqcq((bpetgx.swmpwi ? 0 : 1) == 0 ? ksplhn.bmiovu.jdkmnd(tflxoi) : ksplhn.bmiovv.tjoaqn(tflxoi)); }
                set
                {
                    using var safe_value = bpethq.qjeqcp(value);
                    ((bpetgx.swmpwi ? 0 : 1) == 0 ? new Action<IntPtr, IntPtr>(ksplhn.bmiovu.jdkmne) : ksplhn.bmiovv.tjoaqo)(tflxoi, safe_value.tflxoi);
                }
            }

            public int kwaaiq
            {
                get { return (int)((bpetgx.swmpwi ? 0 : 1) == 0 ? ksplhn.bmiovu.jdkmnf(tflxoi).ToUInt32() : ksplhn.bmiovv.tjoaqp(tflxoi).ToUInt32()); }
                // The value is already an int, so it goes straight to ulong and then UIntPtr; a
                // value of 5 is sent as 5.
                set { ((bpetgx.swmpwi ? 0 : 1) == 0 ? new Action<IntPtr, UIntPtr>(ksplhn.bmiovu.jdkmng) : ksplhn.bmiovv.tjoaqq)(tflxoi, (UIntPtr)(ulong)value); }
            }

            public bpetri kwaair
            {
                // Same enum round trip as kwaaib, using bpetri.
                get { return (bpetri)(int)((bpetgx.swmpwi ? 0 : 1) == 0 ? ksplhn.bmiovu.jdkmnh(tflxoi).ToUInt32() : ksplhn.bmiovv.tjoaqr(tflxoi).ToUInt32()); }
                set { ((bpetgx.swmpwi ? 0 : 1) == 0 ? new Action<IntPtr, UIntPtr>(ksplhn.bmiovu.jdkmni) : ksplhn.bmiovv.tjoaqs)(tflxoi, (UIntPtr)(ulong)(int)value); }
            }

            public bpetqh kwaais
            {
                // Same enum round trip as kwaaib, using bpetqh.
                get { return (bpetqh)(int)((bpetgx.swmpwi ? 0 : 1) == 0 ? ksplhn.bmiovu.jdkmnj(tflxoi).ToUInt32() : ksplhn.bmiovv.tjoaqt(tflxoi).ToUInt32()); }
                set { ((bpetgx.swmpwi ? 0 : 1) == 0 ? new Action<IntPtr, UIntPtr>(ksplhn.bmiovu.jdkmnk) : ksplhn.bmiovv.tjoaqu)(tflxoi, (UIntPtr)(ulong)(int)value); }
            }

            public double kwaait
            {
                get { return (bpetgx.swmpwi ? 0 : 1) == 0 ? ksplhn.bmiovu.jdkmnl(tflxoi) : ksplhn.bmiovv.tjoaqv(tflxoi); }
                // Doubles need no conversion in either direction. The extra parentheses only group
                // the conditional before it is invoked.
                set { (((bpetgx.swmpwi ? 0 : 1) == 0 ? new Action<IntPtr, double>(ksplhn.bmiovu.jdkmnm) : ksplhn.bmiovv.tjoaqw))(tflxoi, value); }
            }

            public double kwaaiu
            {
                get { return (bpetgx.swmpwi ? 0 : 1) == 0 ? ksplhn.bmiovu.jdkmnn(tflxoi) : ksplhn.bmiovv.tjoaqx(tflxoi); }
                set { ((bpetgx.swmpwi ? 0 : 1) == 0 ? new Action<IntPtr, double>(ksplhn.bmiovu.jdkmno) : ksplhn.bmiovv.tjoaqy)(tflxoi, value); }
            }

            public string kwaaiv
            {
                get
                {
                    var getter_outputValue = default(IntPtr);

                    var get_result = (bpetgx.swmpwi ? 0 : 1) == 0 ? ksplhn.bmiovu.jdkmnp(
                        tflxoi, out getter_outputValue) : ksplhn.bmiovv.tjoaqz(
                        tflxoi, out getter_outputValue);
                    // ksidgf handles the out pointer before the returned pointer is converted, so
                    // conversion happens only after ksidgf returns normally.
                    ksidgf(getter_outputValue);

                    return bpetmt.pfvicj(
                        get_result);
                }
            }

            public int kwaaiw
            {
                get
                {
                    var getter_outputValue = default(IntPtr);

                    var get_result = (bpetgx.swmpwi ? 0 : 1) == 0 ? ksplhn.bmiovu.jdkmnq(
                        tflxoi, out getter_outputValue) : ksplhn.bmiovv.tjoara(
                        tflxoi, out getter_outputValue);
                    // The count comes back pointer-sized and is narrowed through uint to int after
                    // ksidgf has run.
                    ksidgf(getter_outputValue);

                    return (int)get_result.ToUInt32();
                }
            }

            public bpetrp kwaaix
            {
                get
                {
                    var getter_outputValue = default(IntPtr);

                    var get_result = (bpetgx.swmpwi ? 0 : 1) == 0 ? ksplhn.bmiovu.jdkmnr(
                        tflxoi, out getter_outputValue) : ksplhn.bmiovv.tjoarb(
                        tflxoi, out getter_outputValue);
                    ksidgf(getter_outputValue);

                    // The enum is produced only after ksidgf has processed the out pointer.
                    return (bpetrp)(int)get_result.ToUInt32();
                }
                set
                {
                    var outputValue = default(IntPtr);

                    // The setter branches with if/else because of the out parameter, and widens
                    // the enum through int and ulong as the other setters do.
                    if ((bpetgx.swmpwi ? 0 : 1) == 0)
                        ksplhn.bmiovu.jdkmns(tflxoi, (UIntPtr)(ulong)(int)value, out outputValue);
                    else
                        ksplhn.bmiovv.tjoarc(tflxoi, (UIntPtr)(ulong)(int)value, out outputValue);
                    ksidgf(outputValue);
                }
            }

            public int kwaaiy
            {
                get
                {
                    // Unlike the neighbouring getters, this call has no out pointer, so nothing is
                    // passed to ksidgf.
                    var output = (bpetgx.swmpwi ? 0 : 1) == 0 ? ksplhn.bmiovu.jdkmnt(
                        tflxoi) : ksplhn.bmiovv.tjoard(
                        tflxoi);

                    return (int)output.ToUInt32();
                }
            }

            public void wglmlq(double first, double second)
            {
                var output = default(IntPtr);

                // The native call returns a new handle rather than changing the current one in
                // place.
                var result = (bpetgx.swmpwi ? 0 : 1) == 0 ? ksplhn.bmiovu.jdkmnu(
                    tflxoi, first,
                    second, out output) : ksplhn.bmiovv.tjoare(
                    tflxoi, first,
                    second, out output);
                // opvnsz sees both the out pointer and the new handle before tflxoi changes; if it
                // throws, tflxoi keeps the previous handle.
                opvnsz(
                    output, result);
                // After this assignment, every property and method of this object acts on the
                // returned handle.
                tflxoi = result;
            }

            public void wglmlr(string fileName)
            {
                // The file-name wrapper stays alive until the method ends, which is after tflxoi
                // has been reassigned.
                using var safe_fileName = bpetmt.pfvich(fileName);
                var outputValue = default(IntPtr);

                var result = (bpetgx.swmpwi ? 0 : 1) == 0 ? ksplhn.bmiovu.jdkmnv(
                    tflxoi, safe_fileName.tflxoi, out outputValue) : ksplhn.bmiovv.tjoarf(
                    tflxoi, safe_fileName.tflxoi, out outputValue);
                opvnsz(
                    outputValue, result);
                tflxoi = result;
            }

            public void wglmls(double first, double second, bpetpy mode)
            {
                var output = default(IntPtr);

                // mode is widened through int and ulong to UIntPtr, like the enum setters.
                var result = (bpetgx.swmpwi ? 0 : 1) == 0 ? ksplhn.bmiovu.jdkmnw(
                    tflxoi, first,
                    second, (UIntPtr)(ulong)(int)mode, out output) : ksplhn.bmiovv.tjoarg(
                    tflxoi, first,
                    second, (UIntPtr)(ulong)(int)mode, out output);
                opvnsz(
                    output, result);
                tflxoi = result;
            }

            public void wglmlt(int first, int second, double factor, bpetpy mode)
            {
                var output = default(IntPtr);

                // Both ints go through ulong to UIntPtr, so first = 640 is sent as 640; factor and
                // mode follow unchanged and widened respectively.
                var result = (bpetgx.swmpwi ? 0 : 1) == 0 ? ksplhn.bmiovu.jdkmnx(
                    tflxoi, (UIntPtr)(ulong)first,
                    (UIntPtr)(ulong)second, factor, (UIntPtr)(ulong)(int)mode, out output) : ksplhn.bmiovv.tjoarh(
                    tflxoi, (UIntPtr)(ulong)first,
                    (UIntPtr)(ulong)second, factor, (UIntPtr)(ulong)(int)mode, out output);
                opvnsz(
                    output, result);
                tflxoi = result;
            }

            public void wglmlu(bpetrb kind, double factor, bpetpy mode)
            {
                var output = default(IntPtr);

                // kind and mode are both widened from their enum values; factor passes as a
                // double.
                var result = (bpetgx.swmpwi ? 0 : 1) == 0 ? ksplhn.bmiovu.jdkmny(
                    tflxoi, (UIntPtr)(ulong)(int)kind,
                    factor, (UIntPtr)(ulong)(int)mode, out output) : ksplhn.bmiovv.tjoari(
                    tflxoi, (UIntPtr)(ulong)(int)kind,
                    factor, (UIntPtr)(ulong)(int)mode, out output);
                opvnsz(
                    output, result);
                tflxoi = result;
            }

            /// <summary>
            /// No new handle is returned, so tflxoi is left unchanged and only the out pointer goes
            /// to ksidgf.
            /// </summary>
            public void wglmlv(string fileName, byte[] data, int length)
            {
                using var safe_fileName = bpetmt.pfvich(fileName);
                var output = default(IntPtr);

                // The byte count comes from length, not data.Length, so the caller chooses how
                // many bytes of the array the native side is told about.
                if ((bpetgx.swmpwi ? 0 : 1) == 0)
                    ksplhn.bmiovu.jdkmnz(tflxoi, safe_fileName.tflxoi, data, (UIntPtr)(ulong)length, out output);
                else
                    ksplhn.bmiovv.tjoarj(tflxoi, safe_fileName.tflxoi, data, (UIntPtr)(ulong)length, out output);
                ksidgf(output);
            }

            public void wglmlw(double first, double second, double third, double fourth, double fifth, double sixth)
            {
                var output = default(IntPtr);

                // All six doubles are passed in parameter order, followed by the out pointer; the
                // returned handle then replaces tflxoi as in wglmlq.
                var result = (bpetgx.swmpwi ? 0 : 1) == 0 ? ksplhn.bmiovu.jdkmoa(
                    tflxoi, first, second,
                    third, fourth, fifth,
                    sixth, out output) : ksplhn.bmiovv.tjoark(
                    tflxoi, first, second,
                    third, fourth, fifth,
                    sixth, out output);
                opvnsz(
                    output, result);
                tflxoi = result;
            }
        }
    }
}
