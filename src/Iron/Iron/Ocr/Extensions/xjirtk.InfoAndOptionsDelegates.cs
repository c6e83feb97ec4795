/*
 * Declares the delegate types that native function pointers are called through. Each one is marked
 * cdecl, so the managed caller pushes the arguments and removes them after the call. Most return
 * xjirth and pass results back by writing through pointer parameters: a T** receives a pointer and
 * a nint* receives a count. They are named delegates rather than Func or Action because C# does
 * not allow pointer types as generic type arguments. All of them are private, so only the other
 * parts of xjirtk can call through them.
 */
using System.Runtime.InteropServices;

namespace Iron.Ocr.Extensions
{
    partial class xjirtk
    {
        /// <summary>
        /// The four delegates from here share the handle, session, options, count and output
        /// parameters. They differ only in how many trailing nint arguments follow: 14, 16, 18 and
        /// 20. A call site has to use the type whose trailing count matches the number of values it
        /// passes, because each delegate type fixes its own arity.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsnyh(itsodq* handle, itsoeb* session, itsoem* options, nint count, itsodp** output, nint arg1, nint arg2, nint arg3, nint arg4, nint arg5, nint arg6, nint arg7, nint arg8, nint arg9, nint arg10, nint arg11, nint arg12, nint arg13, nint arg14);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsnyi(itsodq* handle, itsoeb* session, itsoem* options, nint count, itsodp** output, nint arg1, nint arg2, nint arg3, nint arg4, nint arg5, nint arg6, nint arg7, nint arg8, nint arg9, nint arg10, nint arg11, nint arg12, nint arg13, nint arg14, nint arg15, nint arg16);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsnyj(itsodq* handle, itsoeb* session, itsoem* options, nint count, itsodp** output, nint arg1, nint arg2, nint arg3, nint arg4, nint arg5, nint arg6, nint arg7, nint arg8, nint arg9, nint arg10, nint arg11, nint arg12, nint arg13, nint arg14, nint arg15, nint arg16, nint arg17, nint arg18);

        /// <summary>
        /// With twenty trailing nint arguments this form passes 160 bytes of trailing arguments in
        /// a 64-bit process and 80 bytes in a 32-bit one, because nint follows the pointer size of
        /// the process.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsnyk(itsodq* handle, itsoeb* session, itsoem* options, nint count, itsodp** output, nint arg1, nint arg2, nint arg3, nint arg4, nint arg5, nint arg6, nint arg7, nint arg8, nint arg9, nint arg10, nint arg11, nint arg12, nint arg13, nint arg14, nint arg15, nint arg16, nint arg17, nint arg18, nint arg19, nint arg20);

        /// <summary>
        /// With no parameters and no return value, the native function can hand nothing back to the
        /// caller through this call.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void itsnyl();

        /// <summary>
        /// The bool return uses the default marshalling, which reads a 4-byte value and treats any
        /// nonzero value as true, so the native return value has to be that wide.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate bool itsnym(itsodv value);

        /// <summary>
        /// itsnyn through itsnyt pass an existing itsoeo pointer in, keyed by a byte* name, an
        /// itsoed, an itsoec, an index, or nothing. itsnyu through itsnza take the same keys but
        /// write an itsoeo pointer back through itsoeo**.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsnyn(itsodw* handle, byte* name, itsoeo* value);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsnyo(itsodw* handle, itsoed* key, itsoeo* value);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsnyp(itsodw* handle, itsoec* key, itsoeo* value);

        /// <summary>
        /// An index of this width can exceed int.MaxValue only in a 64-bit process, since nint is 4
        /// bytes in a 32-bit one.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsnyq(itsodw* handle, nint index, itsoeo* value);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsnyr(itsodw* handle, itsoeo* value);

        /// <summary>
        /// itsnys has the same shape as itsnyq, and itsnyt the same as itsnyr, yet each is a
        /// distinct type, so a delegate made as one cannot be assigned to the other.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsnys(itsodw* handle, nint index, itsoeo* value);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsnyt(itsodw* handle, itsoeo* value);

        /// <summary>
        /// The caller passes the address of its own itsoeo* variable. A stack local is already
        /// fixed, while a field needs a fixed statement for the length of the call.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsnyu(itsodw* handle, byte* name, itsoeo** result);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsnyv(itsodw* handle, itsoec* key, itsoeo** result);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsnyw(itsodw* handle, itsoed* key, itsoeo** result);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsnyx(itsodw* handle, nint index, itsoeo** result);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsnyy(itsodw* handle, itsoeo** result);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsnyz(itsodw* handle, nint index, itsoeo** result);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsnza(itsodw* handle, itsoeo** result);

        /// <summary>
        /// Four delegates here take only the itsodw pointer and return xjirth. A call site must
        /// pick the exact type it needs, because identical shapes do not make delegate types
        /// interchangeable.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsnzb(itsodw* handle);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsnzc(itsodw* handle);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsnzd(itsodw* handle);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsnze(itsodw* handle);

        /// <summary>
        /// long is 64 bits in every process, unlike the nint parameters elsewhere, so this value
        /// keeps its full range in both 32-bit and 64-bit processes.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsnzf(itsodw* handle, long value);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsnzg(itsodw* handle, itsodx* value);

        /// <summary>
        /// This form returns void, so unlike the other itsodw delegates it reports no xjirth
        /// result.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate void itsnzh(itsodw* handle);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsnzi(itsodw* handle, itsodz* value);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsnzj(itsodz* handle);

        /// <summary>
        /// This form takes no existing handle: it starts from a byte* name and writes an itsoea
        /// pointer out. itsnzl takes that pointer back and returns nothing.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsnzk(byte* name, itsoea** result);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate void itsnzl(itsoea* handle);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate byte* itsnzm(itsoea* handle);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate void itsnzn(itsoeb* handle);

        /// <summary>
        /// Twelve delegates from here repeat one pattern in four groups of three: no key, a byte*
        /// name, or a nint index. The first two groups write an itsoec pointer and an itsoed
        /// pointer. The second two groups repeat that order with identical signatures.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsnzo(itsoeb* handle, itsoec** result);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsnzp(itsoeb* handle, byte* name, itsoec** result);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsnzq(itsoeb* handle, nint index, itsoec** result);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsnzr(itsoeb* handle, itsoed** result);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsnzs(itsoeb* handle, byte* name, itsoed** result);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsnzt(itsoeb* handle, nint index, itsoed** result);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsnzu(itsoeb* handle, itsoec** result);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsnzv(itsoeb* handle, byte* name, itsoec** result);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsnzw(itsoeb* handle, nint index, itsoec** result);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsnzx(itsoeb* handle, itsoed** result);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsnzy(itsoeb* handle, byte* name, itsoed** result);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsnzz(itsoeb* handle, nint index, itsoed** result);

        /// <summary>
        /// The callee writes the count into the caller's nint, so the caller needs a variable it
        /// can take the address of, such as a local.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsoaa(itsoeb* handle, nint* count);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsoab(itsoeb* handle, nint* count);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate bool itsoac(itsoeb* handle);

        /// <summary>
        /// names and values are passed as raw arrays with one shared count. For count 3, the native
        /// side receives the start of a three-element name array and the start of a three-element
        /// values array, and both have to stay fixed until the call returns.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsoad(itsoeb* handle, byte** names, itsoee* values, nint count);

        /// <summary>
        /// Unlike itsoad, this form passes a single name and a single itsoee by value rather than
        /// through arrays.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsoae(itsoeb* handle, byte* name, itsoee value);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsoaf(itsoeb* handle, itsoee value);

        /// <summary>
        /// itsoag and itsoah keep the same values-and-count layout as itsoad, but the first array
        /// holds nint indices or itsoed pointers instead of names.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsoag(itsoeb* handle, nint* indices, itsoee* values, nint count);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsoah(itsoeb* handle, itsoed** keys, itsoee* values, nint count);

        /// <summary>
        /// The callee writes a native byte pointer into the caller's variable. Turning it into a
        /// managed string is left to the code that reads it.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsoai(itsoeb* handle, byte** result);

        /// <summary>
        /// itsoaj and itsoak write an itsoen through the result pointer, from an itsoec and an
        /// itsoed handle respectively.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsoaj(itsoec* handle, itsoen* result);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsoak(itsoed* handle, itsoen* result);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsoal(itsoec* handle, byte** result);

        /// <summary>
        /// itsoam writes an itsoee by value into caller memory, and itsoan writes an xjirtf the
        /// same way.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsoam(itsoec* handle, itsoee* result);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsoan(itsoec* handle, xjirtf* result);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate void itsoao(itsoed* handle);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate void itsoap(itsoec* handle);

        /// <summary>
        /// itsoaq, itsoar and itsoas each fill two outputs, the result and an itsoee status, and
        /// return an xjirth as well. A caller therefore gets back three separate values from one
        /// call.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsoaq(long value, itsodv* result, itsoee* status);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsoar(itsodv value, itsodv* result, itsoee* status);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsoas(long value, long* result, itsoee* status);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate void itsoat(itsoee* handle);

        /// <summary>
        /// itsoau and itsoav have mirrored signatures: one turns an itsoee into an itsoen, and the
        /// other turns an itsoen into an itsoee.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsoau(itsoee value, itsoen* result);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsoav(itsoen value, itsoee* result);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate bool itsoaw(itsoee value);

        /// <summary>
        /// Returns a raw native string pointer, as itsnzm does, so no marshaller frees the native
        /// memory with its own allocator.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate byte* itsoax(itsoee value);

        /// <summary>
        /// The delegates from here form a chain of handle types. itsoeb yields itsoef, itsoef
        /// yields itsoeg by no key, name or index, and itsoeg yields itsoeh or itsoel. Each level
        /// has a void delegate that takes only that pointer: itsoaz, itsobd, itsobf and itsobh.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsoay(itsoeb* handle, itsoef** result);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate void itsoaz(itsoef* handle);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsoba(itsoef* handle, itsoeg** result);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsobb(itsoef* handle, byte* name, itsoeg** result);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsobc(itsoef* handle, nint index, itsoeg** result);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate void itsobd(itsoeg* handle);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsobe(itsoeg* handle, itsoeh** result);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate void itsobf(itsoeh* handle);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsobg(itsoeg* handle, itsoel** result);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate void itsobh(itsoel* handle);

        /// <summary>
        /// The settings passed to itsoel by value are an xjirtj here, floats in itsobj and itsobk,
        /// an xjirtf in itsocd and an xjirti in itsoce.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsobi(itsoel* handle, xjirtj value);

        /// <summary>
        /// itsobj and itsobk both pass one 4-byte float by value and have identical signatures, so
        /// only the delegate type chosen tells the two calls apart.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsobj(itsoel* handle, float value);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsobk(itsoel* handle, float value);

        /// <summary>
        /// Each int array comes with its own int length rather than a nint. Two arrays of 4 and 2
        /// elements are passed as two pointers plus the counts 4 and 2, and both pointers must stay
        /// fixed during the call.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsobl(itsoel* handle, int* first, int firstCount, int* second, int secondCount);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsobm(itsoel* handle, itsoea* value);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsobn(itsoel* handle);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsobo(itsoeh* handle, xjirtf value);

        /// <summary>
        /// itsobp through itsoca share the itsoeh handle and an xjirti kind, then take from zero to
        /// eleven trailing nint arguments. Passing three values means using itsobs, and passing
        /// eleven means using itsoca.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsobp(itsoeh* handle, xjirti kind);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsobq(itsoeh* handle, xjirti kind, nint arg1);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsobr(itsoeh* handle, xjirti kind, nint arg1, nint arg2);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsobs(itsoeh* handle, xjirti kind, nint arg1, nint arg2, nint arg3);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsobt(itsoeh* handle, xjirti kind, nint arg1, nint arg2, nint arg3, nint arg4);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsobu(itsoeh* handle, xjirti kind, nint arg1, nint arg2, nint arg3, nint arg4, nint arg5);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsobv(itsoeh* handle, xjirti kind, nint arg1, nint arg2, nint arg3, nint arg4, nint arg5, nint arg6);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsobw(itsoeh* handle, xjirti kind, nint arg1, nint arg2, nint arg3, nint arg4, nint arg5, nint arg6, nint arg7);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsobx(itsoeh* handle, xjirti kind, nint arg1, nint arg2, nint arg3, nint arg4, nint arg5, nint arg6, nint arg7, nint arg8);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsoby(itsoeh* handle, xjirti kind, nint arg1, nint arg2, nint arg3, nint arg4, nint arg5, nint arg6, nint arg7, nint arg8, nint arg9);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsobz(itsoeh* handle, xjirti kind, nint arg1, nint arg2, nint arg3, nint arg4, nint arg5, nint arg6, nint arg7, nint arg8, nint arg9, nint arg10);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsoca(itsoeh* handle, xjirti kind, nint arg1, nint arg2, nint arg3, nint arg4, nint arg5, nint arg6, nint arg7, nint arg8, nint arg9, nint arg10, nint arg11);

        /// <summary>
        /// This form takes two bare nint values and no xjirti kind, unlike the family above.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsocb(itsoeh* handle, nint first, nint second);

        /// <summary>
        /// The byte pointer goes to the native side unconverted, so its bytes have to be encoded
        /// and terminated by the caller.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsocc(itsoeh* handle, byte* value);

        /// <summary>
        /// itsocd and itsoce give itsoel the same xjirtf and xjirti arguments that itsobo and
        /// itsobp give itsoeh.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsocd(itsoel* handle, xjirtf value);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsoce(itsoel* handle, xjirti value);

        /// <summary>
        /// itsocf and itsocg hand existing itsoeo and itsoea pointers to an itsoeh, in the same way
        /// that itsobm hands an itsoea to an itsoel.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsocf(itsoeh* handle, itsoeo* value);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate xjirth itsocg(itsoeh* handle, itsoea* value);
    }
}
