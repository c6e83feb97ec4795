/*
 * Bridges managed code to functions in a native library. Each public static wrapper asks
 * fndhmq.LoadFunction for a delegate, keyed by the value xjirwl.pdciqh gives for a fixed integer.
 * It then calls that delegate with its own arguments in the same order and hands back whatever it
 * returns. No wrapper stores the delegate in a field, so the lookup runs again on every call.
 * Pointer-to-pointer parameters let the native side write a pointer back, and several of those
 * pointer types are what other wrappers here take as their first argument, so one call's output
 * can feed the next. The private delegate types declare Cdecl signatures, several in ladders that
 * differ only by trailing IntPtr arguments.
 */
using System;
using System.Runtime.InteropServices;
using EvtaLiaware.Deployment;
namespace Iron.Ocr.Extensions
{
    /// <exclude/>
    internal unsafe partial class xjirtk
    {
        /// <summary>
        /// Takes an xjirth by value and returns a raw byte pointer. Cdecl makes the caller pop the
        /// arguments, and the native function must use the same convention or the stack is left
        /// unbalanced after the call on 32-bit x86.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate byte* itsnuq(xjirth ruqxxr);

        /// <summary>
        /// Takes a byte pointer and returns nothing, the same pointer type itsnuq returns.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate void itsnur(byte* ruqxxr);

        /// <summary>
        /// Takes no arguments and returns a pointer-sized value.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate System.IntPtr itsnus();

        /// <summary>
        /// Takes an itsodp pointer plus a slot the native side can write one IntPtr into, and
        /// returns an xjirth.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsnut(xjirtk.itsodp* ruqxxr, System.IntPtr* ruqxxs);

        /// <summary>
        /// itsnuu, itsnuv and itsnuw share a leading itsodp pointer and a trailing itsoec** slot,
        /// differing only in the middle argument: none, an IntPtr, or a byte pointer.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsnuu(xjirtk.itsodp* ruqxxr, xjirtk.itsoec** ruqxxs);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsnuv(xjirtk.itsodp* ruqxxr, System.IntPtr ruqxxs, xjirtk.itsoec** ruqxxt);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsnuw(xjirtk.itsodp* ruqxxr, byte* ruqxxs, xjirtk.itsoec** ruqxxt);

        /// <summary>
        /// Same shape as itsnut. C# delegate types are not convertible into each other even with
        /// equal signatures, so each native entry needs its own type.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsnux(xjirtk.itsodp* ruqxxr, System.IntPtr* ruqxxs);

        /// <summary>
        /// itsnuy, itsnuz and itsnva repeat the shapes of itsnuu, itsnuv and itsnuw exactly, as
        /// separate types.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsnuy(xjirtk.itsodp* ruqxxr, xjirtk.itsoec** ruqxxs);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsnuz(xjirtk.itsodp* ruqxxr, System.IntPtr ruqxxs, xjirtk.itsoec** ruqxxt);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsnva(xjirtk.itsodp* ruqxxr, byte* ruqxxs, xjirtk.itsoec** ruqxxt);

        /// <summary>
        /// Writes back through an itsoeb** slot, the same pointer type pgtjxk writes and the itsnvn
        /// family takes.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsnvb(xjirtk.itsodp* ruqxxr, xjirtk.itsoeb** ruqxxs);

        /// <summary>
        /// Writes back through an itsodw** slot.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsnvc(xjirtk.itsodp* ruqxxr, xjirtk.itsodw** ruqxxs);

        /// <summary>
        /// Passes two pointer-sized values by value after the itsodp pointer, with no output slot.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsnvd(xjirtk.itsodp* ruqxxr, System.IntPtr ruqxxs, System.IntPtr ruqxxt);

        /// <summary>
        /// Takes a byte pointer in and a byte** slot the native side can fill.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsnve(xjirtk.itsodp* ruqxxr, byte* ruqxxs, byte** ruqxxt);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsnvf(xjirtk.itsodp* ruqxxr, byte* ruqxxs);

        /// <summary>
        /// Takes an itsodp pointer and returns nothing, so no status comes back.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate void itsnvg(xjirtk.itsodp* ruqxxr);

        /// <summary>
        /// Writes back through an itsoem** slot, the type the pgtjxm to pgtjxw wrappers take first.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsnvh(xjirtk.itsodp* ruqxxr, xjirtk.itsoem** ruqxxs);

        /// <summary>
        /// Base of a ladder from pgtjwo to pgtjwt: an itsoeh pointer, an xjirti, then six IntPtr
        /// arguments here, one more at each step up to eleven.
        /// </summary>
        public static unsafe xjirth pgtjwo(xjirtk.itsoeh* ruqxxr, xjirti ruqxxs, System.IntPtr ruqxxt, System.IntPtr ruqxxu, System.IntPtr ruqxxv, System.IntPtr ruqxxw, System.IntPtr ruqxxx, System.IntPtr ruqxxy)
        {
            // The integer only selects which native entry is bound. Changing it rebinds the
            // wrapper while the itsobv signature stays fixed, and the native entry must still
            // match it argument for argument.
            itsobv function = fndhmq.LoadFunction<itsobv>(xjirwl.pdciqh(53890));
            // Arguments reach the native side by position, so reordering any of them would shift
            // every later one.
            return function(ruqxxr, ruqxxs, ruqxxt, ruqxxu, ruqxxv, ruqxxw, ruqxxx, ruqxxy);
        }

        /// <summary>
        /// Adds one IntPtr to pgtjwo, for nine arguments in all.
        /// </summary>
        public static unsafe xjirth pgtjwp(xjirtk.itsoeh* ruqxxr, xjirti ruqxxs, System.IntPtr ruqxxt, System.IntPtr ruqxxu, System.IntPtr ruqxxv, System.IntPtr ruqxxw, System.IntPtr ruqxxx, System.IntPtr ruqxxy, System.IntPtr ruqxxz)
        {
            itsobw function = fndhmq.LoadFunction<itsobw>(xjirwl.pdciqh(53824));
            return function(ruqxxr, ruqxxs, ruqxxt, ruqxxu, ruqxxv, ruqxxw, ruqxxx, ruqxxy, ruqxxz);
        }

        /// <summary>
        /// Ten arguments: itsoeh pointer, xjirti and eight IntPtr values.
        /// </summary>
        public static unsafe xjirth pgtjwq(xjirtk.itsoeh* ruqxxr, xjirti ruqxxs, System.IntPtr ruqxxt, System.IntPtr ruqxxu, System.IntPtr ruqxxv, System.IntPtr ruqxxw, System.IntPtr ruqxxx, System.IntPtr ruqxxy, System.IntPtr ruqxxz, System.IntPtr ruqxya)
        {
            itsobx function = fndhmq.LoadFunction<itsobx>(xjirwl.pdciqh(53779));
            return function(ruqxxr, ruqxxs, ruqxxt, ruqxxu, ruqxxv, ruqxxw, ruqxxx, ruqxxy, ruqxxz, ruqxya);
        }

        /// <summary>
        /// Eleven arguments: itsoeh pointer, xjirti and nine IntPtr values.
        /// </summary>
        public static unsafe xjirth pgtjwr(xjirtk.itsoeh* ruqxxr, xjirti ruqxxs, System.IntPtr ruqxxt, System.IntPtr ruqxxu, System.IntPtr ruqxxv, System.IntPtr ruqxxw, System.IntPtr ruqxxx, System.IntPtr ruqxxy, System.IntPtr ruqxxz, System.IntPtr ruqxya, System.IntPtr ruqxyb)
        {
            itsoby function = fndhmq.LoadFunction<itsoby>(xjirwl.pdciqh(54225));
            return function(ruqxxr, ruqxxs, ruqxxt, ruqxxu, ruqxxv, ruqxxw, ruqxxx, ruqxxy, ruqxxz, ruqxya, ruqxyb);
        }

        /// <summary>
        /// Twelve arguments: itsoeh pointer, xjirti and ten IntPtr values.
        /// </summary>
        public static unsafe xjirth pgtjws(xjirtk.itsoeh* ruqxxr, xjirti ruqxxs, System.IntPtr ruqxxt, System.IntPtr ruqxxu, System.IntPtr ruqxxv, System.IntPtr ruqxxw, System.IntPtr ruqxxx, System.IntPtr ruqxxy, System.IntPtr ruqxxz, System.IntPtr ruqxya, System.IntPtr ruqxyb, System.IntPtr ruqxyc)
        {
            itsobz function = fndhmq.LoadFunction<itsobz>(xjirwl.pdciqh(54139));
            return function(ruqxxr, ruqxxs, ruqxxt, ruqxxu, ruqxxv, ruqxxw, ruqxxx, ruqxxy, ruqxxz, ruqxya, ruqxyb, ruqxyc);
        }

        /// <summary>
        /// Top of the ladder at thirteen arguments: itsoeh pointer, xjirti and eleven IntPtr
        /// values.
        /// </summary>
        public static unsafe xjirth pgtjwt(xjirtk.itsoeh* ruqxxr, xjirti ruqxxs, System.IntPtr ruqxxt, System.IntPtr ruqxxu, System.IntPtr ruqxxv, System.IntPtr ruqxxw, System.IntPtr ruqxxx, System.IntPtr ruqxxy, System.IntPtr ruqxxz, System.IntPtr ruqxya, System.IntPtr ruqxyb, System.IntPtr ruqxyc, System.IntPtr ruqxyd)
        {
            itsoca function = fndhmq.LoadFunction<itsoca>(xjirwl.pdciqh(53450));
            return function(ruqxxr, ruqxxs, ruqxxt, ruqxxu, ruqxxv, ruqxxw, ruqxxx, ruqxxy, ruqxxz, ruqxya, ruqxyb, ruqxyc, ruqxyd);
        }

        /// <summary>
        /// Shares the itsoeh pointer with the ladder above but takes two IntPtr values and no
        /// xjirti.
        /// </summary>
        public static unsafe xjirth pgtjwu(xjirtk.itsoeh* ruqxxr, System.IntPtr ruqxxs, System.IntPtr ruqxxt)
        {
            itsocb function = fndhmq.LoadFunction<itsocb>(xjirwl.pdciqh(53364));
            return function(ruqxxr, ruqxxs, ruqxxt);
        }

        /// <summary>
        /// The wrapper pins nothing, so a byte pointer into managed memory must stay fixed by the
        /// caller until this returns.
        /// </summary>
        public static unsafe xjirth pgtjwv(xjirtk.itsoeh* ruqxxr, byte* ruqxxs)
        {
            itsocc function = fndhmq.LoadFunction<itsocc>(xjirwl.pdciqh(53288));
            return function(ruqxxr, ruqxxs);
        }

        /// <summary>
        /// pgtjww and pgtjwx both take an itsoel pointer; the first passes an xjirtf, the second an
        /// xjirti.
        /// </summary>
        public static unsafe xjirth pgtjww(xjirtk.itsoel* ruqxxr, xjirtf ruqxxs)
        {
            itsocd function = fndhmq.LoadFunction<itsocd>(xjirwl.pdciqh(53276));
            return function(ruqxxr, ruqxxs);
        }

        public static unsafe xjirth pgtjwx(xjirtk.itsoel* ruqxxr, xjirti ruqxxs)
        {
            itsoce function = fndhmq.LoadFunction<itsoce>(xjirwl.pdciqh(53712));
            return function(ruqxxr, ruqxxs);
        }

        /// <summary>
        /// Takes the itsoeo pointer type that the pgtjxm family, pgtjxz and pgtjya write back.
        /// </summary>
        public static unsafe xjirth pgtjwy(xjirtk.itsoeh* ruqxxr, xjirtk.itsoeo* ruqxxs)
        {
            itsocf function = fndhmq.LoadFunction<itsocf>(xjirwl.pdciqh(53650));
            return function(ruqxxr, ruqxxs);
        }

        /// <summary>
        /// Passes an itsoea pointer, the type pgtjxj also takes.
        /// </summary>
        public static unsafe xjirth pgtjwz(xjirtk.itsoeh* ruqxxr, xjirtk.itsoea* ruqxxs)
        {
            itsocg function = fndhmq.LoadFunction<itsocg>(xjirwl.pdciqh(53627));
            return function(ruqxxr, ruqxxs);
        }

        /// <summary>
        /// pgtjxa, pgtjxb and pgtjxc each write an itsoei pointer into their last slot, with none,
        /// an IntPtr or a byte pointer in between; pgtjxd and pgtjxe take that pointer.
        /// </summary>
        public static unsafe xjirth pgtjxa(xjirtk.itsoef* ruqxxr, xjirtk.itsoei** ruqxxs)
        {
            itsoch function = fndhmq.LoadFunction<itsoch>(xjirwl.pdciqh(53563));
            return function(ruqxxr, ruqxxs);
        }

        public static unsafe xjirth pgtjxb(xjirtk.itsoef* ruqxxr, System.IntPtr ruqxxs, xjirtk.itsoei** ruqxxt)
        {
            itsoci function = fndhmq.LoadFunction<itsoci>(xjirwl.pdciqh(55018));
            return function(ruqxxr, ruqxxs, ruqxxt);
        }

        public static unsafe xjirth pgtjxc(xjirtk.itsoef* ruqxxr, byte* ruqxxs, xjirtk.itsoei** ruqxxt)
        {
            itsocj function = fndhmq.LoadFunction<itsocj>(xjirwl.pdciqh(54929));
            return function(ruqxxr, ruqxxs, ruqxxt);
        }

        /// <summary>
        /// Returns nothing, so the native side reports no status for this call.
        /// </summary>
        public static unsafe void pgtjxd(xjirtk.itsoei* ruqxxr)
        {
            itsock function = fndhmq.LoadFunction<itsock>(xjirwl.pdciqh(54856));
            function(ruqxxr);
        }

        /// <summary>
        /// Writes an itsoej pointer into its slot, the type pgtjxf and pgtjxg take.
        /// </summary>
        public static unsafe xjirth pgtjxe(xjirtk.itsoei* ruqxxr, xjirtk.itsoej** ruqxxs)
        {
            itsocl function = fndhmq.LoadFunction<itsocl>(xjirwl.pdciqh(54823));
            return function(ruqxxr, ruqxxs);
        }

        public static unsafe void pgtjxf(xjirtk.itsoej* ruqxxr)
        {
            itsocm function = fndhmq.LoadFunction<itsocm>(xjirwl.pdciqh(54801));
            function(ruqxxr);
        }

        public static unsafe xjirth pgtjxg(xjirtk.itsoej* ruqxxr, xjirtf ruqxxs)
        {
            itsocn function = fndhmq.LoadFunction<itsocn>(xjirwl.pdciqh(55287));
            return function(ruqxxr, ruqxxs);
        }

        /// <summary>
        /// Turns an itsoeg pointer into an itsoek pointer written to the slot, which pgtjxi and
        /// pgtjxj then take.
        /// </summary>
        public static unsafe xjirth pgtjxh(xjirtk.itsoeg* ruqxxr, xjirtk.itsoek** ruqxxs)
        {
            itsoco function = fndhmq.LoadFunction<itsoco>(xjirwl.pdciqh(55261));
            return function(ruqxxr, ruqxxs);
        }

        public static unsafe void pgtjxi(xjirtk.itsoek* ruqxxr)
        {
            itsocp function = fndhmq.LoadFunction<itsocp>(xjirwl.pdciqh(55173));
            function(ruqxxr);
        }

        public static unsafe xjirth pgtjxj(xjirtk.itsoek* ruqxxr, xjirtk.itsoea* ruqxxs)
        {
            itsocq function = fndhmq.LoadFunction<itsocq>(xjirwl.pdciqh(55145));
            return function(ruqxxr, ruqxxs);
        }

        /// <summary>
        /// Writes an itsoeb pointer from an itsoef pointer.
        /// </summary>
        public static unsafe xjirth pgtjxk(xjirtk.itsoef* ruqxxr, xjirtk.itsoeb** ruqxxs)
        {
            itsocr function = fndhmq.LoadFunction<itsocr>(xjirwl.pdciqh(55123));
            return function(ruqxxr, ruqxxs);
        }

        /// <summary>
        /// Takes itsodv by value with no pointers, so this wrapper needs no unsafe context.
        /// </summary>
        public static bool pgtjxl(xjirtk.itsodv ruqxxr)
        {
            itsocs function = fndhmq.LoadFunction<itsocs>(xjirwl.pdciqh(55096));
            return function(ruqxxr);
        }

        /// <summary>
        /// Base of a ladder from pgtjxm to pgtjxw: itsoem pointer, xjirtf, itsoen by value, an
        /// IntPtr and an itsoeo** slot, then zero trailing IntPtr values here, one more at each
        /// step.
        /// </summary>
        public static unsafe xjirth pgtjxm(xjirtk.itsoem* ruqxxr, xjirtf ruqxxs, xjirtk.itsoen ruqxxt, System.IntPtr ruqxxu, xjirtk.itsoeo** ruqxxv)
        {
            itsoct function = fndhmq.LoadFunction<itsoct>(xjirwl.pdciqh(55051));
            return function(ruqxxr, ruqxxs, ruqxxt, ruqxxu, ruqxxv);
        }

        /// <summary>
        /// Six arguments, one trailing IntPtr after the itsoeo** slot.
        /// </summary>
        public static unsafe xjirth pgtjxn(xjirtk.itsoem* ruqxxr, xjirtf ruqxxs, xjirtk.itsoen ruqxxt, System.IntPtr ruqxxu, xjirtk.itsoeo** ruqxxv, System.IntPtr ruqxxw)
        {
            itsocu function = fndhmq.LoadFunction<itsocu>(xjirwl.pdciqh(54507));
            return function(ruqxxr, ruqxxs, ruqxxt, ruqxxu, ruqxxv, ruqxxw);
        }

        public static unsafe xjirth pgtjxo(xjirtk.itsoem* ruqxxr, xjirtf ruqxxs, xjirtk.itsoen ruqxxt, System.IntPtr ruqxxu, xjirtk.itsoeo** ruqxxv, System.IntPtr ruqxxw, System.IntPtr ruqxxx)
        {
            itsocv function = fndhmq.LoadFunction<itsocv>(xjirwl.pdciqh(54475));
            return function(ruqxxr, ruqxxs, ruqxxt, ruqxxu, ruqxxv, ruqxxw, ruqxxx);
        }

        public static unsafe xjirth pgtjxp(xjirtk.itsoem* ruqxxr, xjirtf ruqxxs, xjirtk.itsoen ruqxxt, System.IntPtr ruqxxu, xjirtk.itsoeo** ruqxxv, System.IntPtr ruqxxw, System.IntPtr ruqxxx, System.IntPtr ruqxxy)
        {
            itsocw function = fndhmq.LoadFunction<itsocw>(xjirwl.pdciqh(54443));
            return function(ruqxxr, ruqxxs, ruqxxt, ruqxxu, ruqxxv, ruqxxw, ruqxxx, ruqxxy);
        }

        public static unsafe xjirth pgtjxq(xjirtk.itsoem* ruqxxr, xjirtf ruqxxs, xjirtk.itsoen ruqxxt, System.IntPtr ruqxxu, xjirtk.itsoeo** ruqxxv, System.IntPtr ruqxxw, System.IntPtr ruqxxx, System.IntPtr ruqxxy, System.IntPtr ruqxxz)
        {
            itsocx function = fndhmq.LoadFunction<itsocx>(xjirwl.pdciqh(54411));
            return function(ruqxxr, ruqxxs, ruqxxt, ruqxxu, ruqxxv, ruqxxw, ruqxxx, ruqxxy, ruqxxz);
        }

        /// <summary>
        /// Ten arguments, five trailing IntPtr values after the itsoeo** slot.
        /// </summary>
        public static unsafe xjirth pgtjxr(xjirtk.itsoem* ruqxxr, xjirtf ruqxxs, xjirtk.itsoen ruqxxt, System.IntPtr ruqxxu, xjirtk.itsoeo** ruqxxv, System.IntPtr ruqxxw, System.IntPtr ruqxxx, System.IntPtr ruqxxy, System.IntPtr ruqxxz, System.IntPtr ruqxya)
        {
            itsocy function = fndhmq.LoadFunction<itsocy>(xjirwl.pdciqh(54379));
            return function(ruqxxr, ruqxxs, ruqxxt, ruqxxu, ruqxxv, ruqxxw, ruqxxx, ruqxxy, ruqxxz, ruqxya);
        }

        public static unsafe xjirth pgtjxs(xjirtk.itsoem* ruqxxr, xjirtf ruqxxs, xjirtk.itsoen ruqxxt, System.IntPtr ruqxxu, xjirtk.itsoeo** ruqxxv, System.IntPtr ruqxxw, System.IntPtr ruqxxx, System.IntPtr ruqxxy, System.IntPtr ruqxxz, System.IntPtr ruqxya, System.IntPtr ruqxyb)
        {
            itsocz function = fndhmq.LoadFunction<itsocz>(xjirwl.pdciqh(54359));
            return function(ruqxxr, ruqxxs, ruqxxt, ruqxxu, ruqxxv, ruqxxw, ruqxxx, ruqxxy, ruqxxz, ruqxya, ruqxyb);
        }

        public static unsafe xjirth pgtjxt(xjirtk.itsoem* ruqxxr, xjirtf ruqxxs, xjirtk.itsoen ruqxxt, System.IntPtr ruqxxu, xjirtk.itsoeo** ruqxxv, System.IntPtr ruqxxw, System.IntPtr ruqxxx, System.IntPtr ruqxxy, System.IntPtr ruqxxz, System.IntPtr ruqxya, System.IntPtr ruqxyb, System.IntPtr ruqxyc)
        {
            itsoda function = fndhmq.LoadFunction<itsoda>(xjirwl.pdciqh(54287));
            return function(ruqxxr, ruqxxs, ruqxxt, ruqxxu, ruqxxv, ruqxxw, ruqxxx, ruqxxy, ruqxxz, ruqxya, ruqxyb, ruqxyc);
        }

        public static unsafe xjirth pgtjxu(xjirtk.itsoem* ruqxxr, xjirtf ruqxxs, xjirtk.itsoen ruqxxt, System.IntPtr ruqxxu, xjirtk.itsoeo** ruqxxv, System.IntPtr ruqxxw, System.IntPtr ruqxxx, System.IntPtr ruqxxy, System.IntPtr ruqxxz, System.IntPtr ruqxya, System.IntPtr ruqxyb, System.IntPtr ruqxyc, System.IntPtr ruqxyd)
        {
            itsodb function = fndhmq.LoadFunction<itsodb>(xjirwl.pdciqh(54724));
            return function(ruqxxr, ruqxxs, ruqxxt, ruqxxu, ruqxxv, ruqxxw, ruqxxx, ruqxxy, ruqxxz, ruqxya, ruqxyb, ruqxyc, ruqxyd);
        }

        public static unsafe xjirth pgtjxv(xjirtk.itsoem* ruqxxr, xjirtf ruqxxs, xjirtk.itsoen ruqxxt, System.IntPtr ruqxxu, xjirtk.itsoeo** ruqxxv, System.IntPtr ruqxxw, System.IntPtr ruqxxx, System.IntPtr ruqxxy, System.IntPtr ruqxxz, System.IntPtr ruqxya, System.IntPtr ruqxyb, System.IntPtr ruqxyc, System.IntPtr ruqxyd, System.IntPtr ruqxye)
        {
            itsodc function = fndhmq.LoadFunction<itsodc>(xjirwl.pdciqh(54710));
            return function(ruqxxr, ruqxxs, ruqxxt, ruqxxu, ruqxxv, ruqxxw, ruqxxx, ruqxxy, ruqxxz, ruqxya, ruqxyb, ruqxyc, ruqxyd, ruqxye);
        }

        /// <summary>
        /// Top of the ladder at fifteen arguments, ten trailing IntPtr values after the itsoeo**
        /// slot.
        /// </summary>
        public static unsafe xjirth pgtjxw(xjirtk.itsoem* ruqxxr, xjirtf ruqxxs, xjirtk.itsoen ruqxxt, System.IntPtr ruqxxu, xjirtk.itsoeo** ruqxxv, System.IntPtr ruqxxw, System.IntPtr ruqxxx, System.IntPtr ruqxxy, System.IntPtr ruqxxz, System.IntPtr ruqxya, System.IntPtr ruqxyb, System.IntPtr ruqxyc, System.IntPtr ruqxyd, System.IntPtr ruqxye, System.IntPtr ruqxyf)
        {
            itsodd function = fndhmq.LoadFunction<itsodd>(xjirwl.pdciqh(54678));
            return function(ruqxxr, ruqxxs, ruqxxt, ruqxxu, ruqxxv, ruqxxw, ruqxxx, ruqxxy, ruqxxz, ruqxya, ruqxyb, ruqxyc, ruqxyd, ruqxye, ruqxyf);
        }

        /// <summary>
        /// Passes a long by value and a pointer to longs. The wrapper does not check how many
        /// values that pointer reaches against the first argument.
        /// </summary>
        public static unsafe xjirth pgtjxx(long ruqxxr, long* ruqxxs, xjirtk.itsoen* ruqxxt)
        {
            itsode function = fndhmq.LoadFunction<itsode>(xjirwl.pdciqh(54608));
            return function(ruqxxr, ruqxxs, ruqxxt);
        }

        /// <summary>
        /// Takes itsoen by pointer, as pgtjxx and pgtjyc do; elsewhere here itsoen goes by value.
        /// </summary>
        public static unsafe void pgtjxy(xjirtk.itsoen* ruqxxr)
        {
            itsodf function = fndhmq.LoadFunction<itsodf>(xjirwl.pdciqh(54560));
            function(ruqxxr);
        }

        /// <summary>
        /// pgtjxz and pgtjya both write an itsoeo pointer into the last slot; pgtjxz alone carries
        /// an untyped pointer before it.
        /// </summary>
        public static unsafe xjirth pgtjxz(xjirtf ruqxxr, xjirtk.itsoen ruqxxs, void* ruqxxt, xjirtk.itsoeo** ruqxxu)
        {
            itsodg function = fndhmq.LoadFunction<itsodg>(xjirwl.pdciqh(54574));
            return function(ruqxxr, ruqxxs, ruqxxt, ruqxxu);
        }

        public static unsafe xjirth pgtjya(xjirtf ruqxxr, xjirtk.itsoen ruqxxs, xjirtk.itsoeo** ruqxxt)
        {
            itsodh function = fndhmq.LoadFunction<itsodh>(xjirwl.pdciqh(54541));
            return function(ruqxxr, ruqxxs, ruqxxt);
        }

        /// <summary>
        /// pgtjyb passes itsoen by value, while pgtjyc passes a pointer the native side can use to
        /// read or write one.
        /// </summary>
        public static unsafe xjirth pgtjyb(xjirtk.itsoeo* ruqxxr, xjirtk.itsoen ruqxxs)
        {
            itsodi function = fndhmq.LoadFunction<itsodi>(xjirwl.pdciqh(76537));
            return function(ruqxxr, ruqxxs);
        }

        public static unsafe xjirth pgtjyc(xjirtk.itsoeo* ruqxxr, xjirtk.itsoen* ruqxxs)
        {
            itsodj function = fndhmq.LoadFunction<itsodj>(xjirwl.pdciqh(76450));
            return function(ruqxxr, ruqxxs);
        }

        /// <summary>
        /// Hands the native side an xjirtf slot next to the itsoeo pointer.
        /// </summary>
        public static unsafe xjirth pgtjyd(xjirtk.itsoeo* ruqxxr, xjirtf* ruqxxs)
        {
            itsodk function = fndhmq.LoadFunction<itsodk>(xjirwl.pdciqh(76427));
            return function(ruqxxr, ruqxxs);
        }

        /// <summary>
        /// pgtjye and pgtjyf have identical signatures but separate delegate types and keys, so
        /// they bind different native entries.
        /// </summary>
        public static unsafe xjirth pgtjye(xjirtk.itsoeo* ruqxxr, System.IntPtr* ruqxxs)
        {
            itsodl function = fndhmq.LoadFunction<itsodl>(xjirwl.pdciqh(76390));
            return function(ruqxxr, ruqxxs);
        }

        public static unsafe xjirth pgtjyf(xjirtk.itsoeo* ruqxxr, System.IntPtr* ruqxxs)
        {
            itsodm function = fndhmq.LoadFunction<itsodm>(xjirwl.pdciqh(76366));
            return function(ruqxxr, ruqxxs);
        }

        /// <summary>
        /// Writes an untyped pointer into the slot from an itsoeo pointer.
        /// </summary>
        public static unsafe xjirth pgtjyg(xjirtk.itsoeo* ruqxxr, void** ruqxxs)
        {
            itsodn function = fndhmq.LoadFunction<itsodn>(xjirwl.pdciqh(76326));
            return function(ruqxxr, ruqxxs);
        }

        /// <summary>
        /// Takes an itsoeo pointer and returns no status.
        /// </summary>
        public static unsafe void pgtjyh(xjirtk.itsoeo* ruqxxr)
        {
            itsodo function = fndhmq.LoadFunction<itsodo>(xjirwl.pdciqh(76298));
            function(ruqxxr);
        }

        /// <summary>
        /// itsnvi and itsnvj both take an itsodr pointer; the first returns an xjirth, the second
        /// nothing.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsnvi(xjirtk.itsodr* ruqxxr);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate void itsnvj(xjirtk.itsodr* ruqxxr);

        /// <summary>
        /// Only an itsodq** slot, so the native side gets no input to work from beyond what it
        /// already holds.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsnvk(xjirtk.itsodq** ruqxxr);

        /// <summary>
        /// A C# char pointer points at 16-bit UTF-16 code units, unlike the byte pointers used
        /// elsewhere.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsnvl(char* ruqxxr, xjirtk.itsodq** ruqxxs);

        /// <summary>
        /// Takes the itsodq pointer that itsnvk and itsnvl can write back and returns nothing.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate void itsnvm(xjirtk.itsodq* ruqxxr);

        /// <summary>
        /// itsnvn and itsnvo share one shape, but itsnvn passes two 16-bit char pointers where
        /// itsnvo passes two byte pointers, so the native side reads different widths.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsnvn(xjirtk.itsodq* ruqxxr, char* ruqxxs, char* ruqxxt, xjirtk.itsoeb** ruqxxu);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsnvo(xjirtk.itsodq* ruqxxr, byte* ruqxxs, byte* ruqxxt, xjirtk.itsoeb** ruqxxu);

        /// <summary>
        /// itsnvp passes an itsoeo pointer; itsnvq adds an IntPtr between the byte pointer and that
        /// itsoeo pointer.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsnvp(xjirtk.itsodq* ruqxxr, byte* ruqxxs, xjirtk.itsoeo* ruqxxt, xjirtk.itsoeb** ruqxxu);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsnvq(xjirtk.itsodq* ruqxxr, byte* ruqxxs, System.IntPtr ruqxxt, xjirtk.itsoeo* ruqxxu, xjirtk.itsoeb** ruqxxv);

        /// <summary>
        /// Base of a ladder from itsnvr to itsnvx: itsodq pointer, itsoeb pointer, byte pointer,
        /// IntPtr and an itsodp** slot, five parameters here.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsnvr(xjirtk.itsodq* ruqxxr, xjirtk.itsoeb* ruqxxs, byte* ruqxxt, System.IntPtr ruqxxu, xjirtk.itsodp** ruqxxv);

        /// <summary>
        /// Seven parameters, two IntPtr values after the itsodp** slot.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsnvs(xjirtk.itsodq* ruqxxr, xjirtk.itsoeb* ruqxxs, byte* ruqxxt, System.IntPtr ruqxxu, xjirtk.itsodp** ruqxxv, System.IntPtr ruqxxw, System.IntPtr ruqxxx);

        /// <summary>
        /// Nine parameters: the five fixed ones plus four IntPtr values.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsnvt(xjirtk.itsodq* ruqxxr, xjirtk.itsoeb* ruqxxs, byte* ruqxxt, System.IntPtr ruqxxu, xjirtk.itsodp** ruqxxv, System.IntPtr ruqxxw, System.IntPtr ruqxxx, System.IntPtr ruqxxy, System.IntPtr ruqxxz);

        /// <summary>
        /// Eleven parameters: the five fixed ones plus six IntPtr values.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsnvu(xjirtk.itsodq* ruqxxr, xjirtk.itsoeb* ruqxxs, byte* ruqxxt, System.IntPtr ruqxxu, xjirtk.itsodp** ruqxxv, System.IntPtr ruqxxw, System.IntPtr ruqxxx, System.IntPtr ruqxxy, System.IntPtr ruqxxz, System.IntPtr ruqxya, System.IntPtr ruqxyb);

        /// <summary>
        /// Thirteen parameters: the five fixed ones plus eight IntPtr values.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsnvv(xjirtk.itsodq* ruqxxr, xjirtk.itsoeb* ruqxxs, byte* ruqxxt, System.IntPtr ruqxxu, xjirtk.itsodp** ruqxxv, System.IntPtr ruqxxw, System.IntPtr ruqxxx, System.IntPtr ruqxxy, System.IntPtr ruqxxz, System.IntPtr ruqxya, System.IntPtr ruqxyb, System.IntPtr ruqxyc, System.IntPtr ruqxyd);

        /// <summary>
        /// Fifteen parameters: the five fixed ones plus ten IntPtr values.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsnvw(xjirtk.itsodq* ruqxxr, xjirtk.itsoeb* ruqxxs, byte* ruqxxt, System.IntPtr ruqxxu, xjirtk.itsodp** ruqxxv, System.IntPtr ruqxxw, System.IntPtr ruqxxx, System.IntPtr ruqxxy, System.IntPtr ruqxxz, System.IntPtr ruqxya, System.IntPtr ruqxyb, System.IntPtr ruqxyc, System.IntPtr ruqxyd, System.IntPtr ruqxye, System.IntPtr ruqxyf);

        /// <summary>
        /// Top of the ladder at seventeen parameters: the five fixed ones plus twelve IntPtr
        /// values, each step having added two.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsnvx(xjirtk.itsodq* ruqxxr, xjirtk.itsoeb* ruqxxs, byte* ruqxxt, System.IntPtr ruqxxu, xjirtk.itsodp** ruqxxv, System.IntPtr ruqxxw, System.IntPtr ruqxxx, System.IntPtr ruqxxy, System.IntPtr ruqxxz, System.IntPtr ruqxya, System.IntPtr ruqxyb, System.IntPtr ruqxyc, System.IntPtr ruqxyd, System.IntPtr ruqxye, System.IntPtr ruqxyf, System.IntPtr ruqxyg, System.IntPtr ruqxyh);
    }
}
