/*
 * Exposes native entry points as static C# methods. Each method asks fndhmq.LoadFunction for a
 * delegate of its own delegate type, keyed by the value xjirwl.pdciqh returns for a fixed integer,
 * calls that delegate with its arguments in the same order, and returns whatever the delegate
 * returns. No method keeps state, checks its arguments or catches exceptions, so any exception
 * from the lookup or the call reaches the caller. The methods connect only through the pointer
 * types they share: some write a pointer of a given type through a double-pointer argument, and
 * others take that pointer type as their first argument. For example, pgtjvr writes an itsoef*,
 * which pgtjvt, pgtjvu and pgtjvv accept; these write an itsoeg*, from which pgtjvx and pgtjvz
 * write an itsoeh* and an itsoel*. This code enforces no call order of its own.
 */
using System;

namespace Iron.Ocr.Extensions {
    internal partial class xjirtk {
        /// <summary>
        /// pgtjtc forwards all 23 arguments unchanged and in order: three typed pointers, one
        /// IntPtr, an itsodp**, then eighteen more IntPtr values.
        /// </summary>
        public static unsafe xjirth pgtjtc(itsodq* ruqxxr, itsoeb* ruqxxs, itsoem* ruqxxt, IntPtr ruqxxu, itsodp** ruqxxv, IntPtr ruqxxw, IntPtr ruqxxx, IntPtr ruqxxy, IntPtr ruqxxz, IntPtr ruqxya, IntPtr ruqxyb, IntPtr ruqxyc, IntPtr ruqxyd, IntPtr ruqxye, IntPtr ruqxyf, IntPtr ruqxyg, IntPtr ruqxyh, IntPtr ruqxyi, IntPtr ruqxyj, IntPtr ruqxyk, IntPtr ruqxyl, IntPtr ruqxym, IntPtr ruqxyn) {
            // The delegate is requested again on every call, so each call pays at least the
            // LoadFunction call; whether that lookup is cached depends on fndhmq.
            var F = fndhmq.LoadFunction<itsnyj>(xjirwl.pdciqh(49828));
            var result = F(ruqxxr, ruqxxs, ruqxxt, ruqxxu, ruqxxv, ruqxxw, ruqxxx, ruqxxy, ruqxxz, ruqxya, ruqxyb, ruqxyc, ruqxyd, ruqxye, ruqxyf, ruqxyg, ruqxyh, ruqxyi, ruqxyj, ruqxyk, ruqxyl, ruqxym, ruqxyn);
            return result;
        }
        /// <summary>
        /// pgtjtd takes the same leading 23 parameters as pgtjtc plus two more IntPtr values, 25 in
        /// all, and it resolves a different delegate type, itsnyk. A caller must therefore pick the
        /// method whose parameter count matches the native function.
        /// </summary>
        public static unsafe xjirth pgtjtd(itsodq* ruqxxr, itsoeb* ruqxxs, itsoem* ruqxxt, IntPtr ruqxxu, itsodp** ruqxxv, IntPtr ruqxxw, IntPtr ruqxxx, IntPtr ruqxxy, IntPtr ruqxxz, IntPtr ruqxya, IntPtr ruqxyb, IntPtr ruqxyc, IntPtr ruqxyd, IntPtr ruqxye, IntPtr ruqxyf, IntPtr ruqxyg, IntPtr ruqxyh, IntPtr ruqxyi, IntPtr ruqxyj, IntPtr ruqxyk, IntPtr ruqxyl, IntPtr ruqxym, IntPtr ruqxyn, IntPtr ruqxyo, IntPtr ruqxyp) {
            var F = fndhmq.LoadFunction<itsnyk>(xjirwl.pdciqh(49805));
            var result = F(ruqxxr, ruqxxs, ruqxxt, ruqxxu, ruqxxv, ruqxxw, ruqxxx, ruqxxy, ruqxxz, ruqxya, ruqxyb, ruqxyc, ruqxyd, ruqxye, ruqxyf, ruqxyg, ruqxyh, ruqxyi, ruqxyj, ruqxyk, ruqxyl, ruqxym, ruqxyn, ruqxyo, ruqxyp);
            return result;
        }
        /// <summary>
        /// pgtjte takes and returns nothing, so the lookup and the call are its only effects
        /// visible here.
        /// </summary>
        public static void pgtjte() {
            var F = fndhmq.LoadFunction<itsnyl>(xjirwl.pdciqh(49782));
            F();
        }
        /// <summary>
        /// pgtjtf passes an itsodv by value and returns the delegate's bool with no conversion in
        /// this method.
        /// </summary>
        public static bool pgtjtf(itsodv ruqxxr) {
            var F = fndhmq.LoadFunction<itsnym>(xjirwl.pdciqh(49736));
            var result = F(ruqxxr);
            return result;
        }
        /// <summary>
        /// pgtjtg, pgtjth, pgtjti and pgtjtj share one shape: an itsodw* first, then a second
        /// argument that is a byte*, an itsoed*, an itsoec* or an IntPtr respectively, and an
        /// itsoeo* last. Each resolves its own delegate type and key.
        /// </summary>
        public static unsafe xjirth pgtjtg(itsodw* ruqxxr, byte* ruqxxs, itsoeo* ruqxxt) {
            var F = fndhmq.LoadFunction<itsnyn>(xjirwl.pdciqh(49702));
            var result = F(ruqxxr, ruqxxs, ruqxxt);
            return result;
        }
        public static unsafe xjirth pgtjth(itsodw* ruqxxr, itsoed* ruqxxs, itsoeo* ruqxxt) {
            var F = fndhmq.LoadFunction<itsnyo>(xjirwl.pdciqh(49672));
            var result = F(ruqxxr, ruqxxs, ruqxxt);
            return result;
        }
        public static unsafe xjirth pgtjti(itsodw* ruqxxr, itsoec* ruqxxs, itsoeo* ruqxxt) {
            var F = fndhmq.LoadFunction<itsnyp>(xjirwl.pdciqh(50162));
            var result = F(ruqxxr, ruqxxs, ruqxxt);
            return result;
        }
        public static unsafe xjirth pgtjtj(itsodw* ruqxxr, IntPtr ruqxxs, itsoeo* ruqxxt) {
            var F = fndhmq.LoadFunction<itsnyq>(xjirwl.pdciqh(50088));
            var result = F(ruqxxr, ruqxxs, ruqxxt);
            return result;
        }
        /// <summary>
        /// pgtjtk and pgtjtm drop the middle argument and pass only the itsodw* and the itsoeo*.
        /// </summary>
        public static unsafe xjirth pgtjtk(itsodw* ruqxxr, itsoeo* ruqxxs) {
            var F = fndhmq.LoadFunction<itsnyr>(xjirwl.pdciqh(50073));
            var result = F(ruqxxr, ruqxxs);
            return result;
        }
        public static unsafe xjirth pgtjtl(itsodw* ruqxxr, IntPtr ruqxxs, itsoeo* ruqxxt) {
            var F = fndhmq.LoadFunction<itsnys>(xjirwl.pdciqh(49985));
            var result = F(ruqxxr, ruqxxs, ruqxxt);
            return result;
        }
        public static unsafe xjirth pgtjtm(itsodw* ruqxxr, itsoeo* ruqxxs) {
            var F = fndhmq.LoadFunction<itsnyt>(xjirwl.pdciqh(49971));
            var result = F(ruqxxr, ruqxxs);
            return result;
        }
        /// <summary>
        /// pgtjtn through pgtjtt repeat the shapes of pgtjtg through pgtjtm but take an itsoeo** in
        /// last position. The native function therefore receives the address of a pointer variable
        /// and can write a pointer back into it.
        /// </summary>
        public static unsafe xjirth pgtjtn(itsodw* ruqxxr, byte* ruqxxs, itsoeo** ruqxxt) {
            var F = fndhmq.LoadFunction<itsnyu>(xjirwl.pdciqh(49948));
            var result = F(ruqxxr, ruqxxs, ruqxxt);
            return result;
        }
        public static unsafe xjirth pgtjto(itsodw* ruqxxr, itsoec* ruqxxs, itsoeo** ruqxxt) {
            var F = fndhmq.LoadFunction<itsnyv>(xjirwl.pdciqh(49406));
            var result = F(ruqxxr, ruqxxs, ruqxxt);
            return result;
        }
        public static unsafe xjirth pgtjtp(itsodw* ruqxxr, itsoed* ruqxxs, itsoeo** ruqxxt) {
            var F = fndhmq.LoadFunction<itsnyw>(xjirwl.pdciqh(49326));
            var result = F(ruqxxr, ruqxxs, ruqxxt);
            return result;
        }
        public static unsafe xjirth pgtjtq(itsodw* ruqxxr, IntPtr ruqxxs, itsoeo** ruqxxt) {
            var F = fndhmq.LoadFunction<itsnyx>(xjirwl.pdciqh(49304));
            var result = F(ruqxxr, ruqxxs, ruqxxt);
            return result;
        }
        public static unsafe xjirth pgtjtr(itsodw* ruqxxr, itsoeo** ruqxxs) {
            var F = fndhmq.LoadFunction<itsnyy>(xjirwl.pdciqh(49225));
            var result = F(ruqxxr, ruqxxs);
            return result;
        }
        public static unsafe xjirth pgtjts(itsodw* ruqxxr, IntPtr ruqxxs, itsoeo** ruqxxt) {
            var F = fndhmq.LoadFunction<itsnyz>(xjirwl.pdciqh(49195));
            var result = F(ruqxxr, ruqxxs, ruqxxt);
            return result;
        }
        public static unsafe xjirth pgtjtt(itsodw* ruqxxr, itsoeo** ruqxxs) {
            var F = fndhmq.LoadFunction<itsnza>(xjirwl.pdciqh(49175));
            var result = F(ruqxxr, ruqxxs);
            return result;
        }
        /// <summary>
        /// pgtjtu, pgtjtv, pgtjtw and pgtjtx each take a single itsodw* and differ only in the
        /// delegate type and key they resolve.
        /// </summary>
        public static unsafe xjirth pgtjtu(itsodw* ruqxxr) {
            var F = fndhmq.LoadFunction<itsnzb>(xjirwl.pdciqh(49600));
            var result = F(ruqxxr);
            return result;
        }
        public static unsafe xjirth pgtjtv(itsodw* ruqxxr) {
            var F = fndhmq.LoadFunction<itsnzc>(xjirwl.pdciqh(49629));
            var result = F(ruqxxr);
            return result;
        }
        public static unsafe xjirth pgtjtw(itsodw* ruqxxr) {
            var F = fndhmq.LoadFunction<itsnzd>(xjirwl.pdciqh(49595));
            var result = F(ruqxxr);
            return result;
        }
        public static unsafe xjirth pgtjtx(itsodw* ruqxxr) {
            var F = fndhmq.LoadFunction<itsnze>(xjirwl.pdciqh(49560));
            var result = F(ruqxxr);
            return result;
        }
        /// <summary>
        /// The long is passed as a 64-bit value with no range check, so 0 or a negative number
        /// reaches the native function unchanged.
        /// </summary>
        public static unsafe xjirth pgtjty(itsodw* ruqxxr, long ruqxxs) {
            var F = fndhmq.LoadFunction<itsnzf>(xjirwl.pdciqh(49518));
            var result = F(ruqxxr, ruqxxs);
            return result;
        }
        /// <summary>
        /// pgtjtz pairs the itsodw* with an itsodx* and passes both through without dereferencing
        /// either.
        /// </summary>
        public static unsafe xjirth pgtjtz(itsodw* ruqxxr, itsodx* ruqxxs) {
            var F = fndhmq.LoadFunction<itsnzg>(xjirwl.pdciqh(49480));
            var result = F(ruqxxr, ruqxxs);
            return result;
        }
        /// <summary>
        /// pgtjua returns void, so no outcome of the native call comes back to the caller through a
        /// return value.
        /// </summary>
        public static unsafe void pgtjua(itsodw* ruqxxr) {
            var F = fndhmq.LoadFunction<itsnzh>(xjirwl.pdciqh(49446));
            F(ruqxxr);
        }
        /// <summary>
        /// pgtjub passes an itsodz* together with the itsodw*; pgtjuc takes the same itsodz* type
        /// on its own.
        /// </summary>
        public static unsafe xjirth pgtjub(itsodw* ruqxxr, itsodz* ruqxxs) {
            var F = fndhmq.LoadFunction<itsnzi>(xjirwl.pdciqh(49468));
            var result = F(ruqxxr, ruqxxs);
            return result;
        }
        public static unsafe xjirth pgtjuc(itsodz* ruqxxr) {
            var F = fndhmq.LoadFunction<itsnzj>(xjirwl.pdciqh(50919));
            var result = F(ruqxxr);
            return result;
        }
        /// <summary>
        /// pgtjud passes a byte* and writes an itsoea* through its second argument; pgtjue, pgtjuf
        /// and pgtjwf accept that pointer type by value.
        /// </summary>
        public static unsafe xjirth pgtjud(byte* ruqxxr, itsoea** ruqxxs) {
            var F = fndhmq.LoadFunction<itsnzk>(xjirwl.pdciqh(50895));
            var result = F(ruqxxr, ruqxxs);
            return result;
        }
        public static unsafe void pgtjue(itsoea* ruqxxr) {
            var F = fndhmq.LoadFunction<itsnzl>(xjirwl.pdciqh(50817));
            F(ruqxxr);
        }
        /// <summary>
        /// pgtjuf returns a raw byte* from the native function and does not read, copy or free the
        /// memory behind it.
        /// </summary>
        public static unsafe byte* pgtjuf(itsoea* ruqxxr) {
            var F = fndhmq.LoadFunction<itsnzm>(xjirwl.pdciqh(50768));
            var result = F(ruqxxr);
            return result;
        }
        /// <summary>
        /// pgtjug returns void and takes the itsoeb* type that pgtjuh through pgtjvb and pgtjvr
        /// also take as their first argument.
        /// </summary>
        public static unsafe void pgtjug(itsoeb* ruqxxr) {
            var F = fndhmq.LoadFunction<itsnzn>(xjirwl.pdciqh(51171));
            F(ruqxxr);
        }
        /// <summary>
        /// pgtjuh, pgtjui and pgtjuj each let the native side write an itsoec* back. They take no
        /// extra argument, a byte* or an IntPtr respectively.
        /// </summary>
        public static unsafe xjirth pgtjuh(itsoeb* ruqxxr, itsoec** ruqxxs) {
            var F = fndhmq.LoadFunction<itsnzo>(xjirwl.pdciqh(51192));
            var result = F(ruqxxr, ruqxxs);
            return result;
        }
        public static unsafe xjirth pgtjui(itsoeb* ruqxxr, byte* ruqxxs, itsoec** ruqxxt) {
            var F = fndhmq.LoadFunction<itsnzp>(xjirwl.pdciqh(51161));
            var result = F(ruqxxr, ruqxxs, ruqxxt);
            return result;
        }
        public static unsafe xjirth pgtjuj(itsoeb* ruqxxr, IntPtr ruqxxs, itsoec** ruqxxt) {
            var F = fndhmq.LoadFunction<itsnzq>(xjirwl.pdciqh(51094));
            var result = F(ruqxxr, ruqxxs, ruqxxt);
            return result;
        }
        /// <summary>
        /// pgtjuk, pgtjul and pgtjum mirror the previous three with the same no-argument, byte* and
        /// IntPtr variants, but the double pointer they pass is an itsoed**.
        /// </summary>
        public static unsafe xjirth pgtjuk(itsoeb* ruqxxr, itsoed** ruqxxs) {
            var F = fndhmq.LoadFunction<itsnzr>(xjirwl.pdciqh(50994));
            var result = F(ruqxxr, ruqxxs);
            return result;
        }
        public static unsafe xjirth pgtjul(itsoeb* ruqxxr, byte* ruqxxs, itsoed** ruqxxt) {
            var F = fndhmq.LoadFunction<itsnzs>(xjirwl.pdciqh(50945));
            var result = F(ruqxxr, ruqxxs, ruqxxt);
            return result;
        }
        public static unsafe xjirth pgtjum(itsoeb* ruqxxr, IntPtr ruqxxs, itsoed** ruqxxt) {
            var F = fndhmq.LoadFunction<itsnzt>(xjirwl.pdciqh(50968));
            var result = F(ruqxxr, ruqxxs, ruqxxt);
            return result;
        }
        /// <summary>
        /// pgtjun through pgtjus repeat those six shapes exactly and in the same order, but they
        /// resolve six other delegate types and keys. Calling one in place of its same-signature
        /// twin therefore reaches a different delegate.
        /// </summary>
        public static unsafe xjirth pgtjun(itsoeb* ruqxxr, itsoec** ruqxxs) {
            var F = fndhmq.LoadFunction<itsnzu>(xjirwl.pdciqh(50416));
            var result = F(ruqxxr, ruqxxs);
            return result;
        }
        public static unsafe xjirth pgtjuo(itsoeb* ruqxxr, byte* ruqxxs, itsoec** ruqxxt) {
            var F = fndhmq.LoadFunction<itsnzv>(xjirwl.pdciqh(50374));
            var result = F(ruqxxr, ruqxxs, ruqxxt);
            return result;
        }
        public static unsafe xjirth pgtjup(itsoeb* ruqxxr, IntPtr ruqxxs, itsoec** ruqxxt) {
            var F = fndhmq.LoadFunction<itsnzw>(xjirwl.pdciqh(50340));
            var result = F(ruqxxr, ruqxxs, ruqxxt);
            return result;
        }
        public static unsafe xjirth pgtjuq(itsoeb* ruqxxr, itsoed** ruqxxs) {
            var F = fndhmq.LoadFunction<itsnzx>(xjirwl.pdciqh(50275));
            var result = F(ruqxxr, ruqxxs);
            return result;
        }
        public static unsafe xjirth pgtjur(itsoeb* ruqxxr, byte* ruqxxs, itsoed** ruqxxt) {
            var F = fndhmq.LoadFunction<itsnzy>(xjirwl.pdciqh(50300));
            var result = F(ruqxxr, ruqxxs, ruqxxt);
            return result;
        }
        public static unsafe xjirth pgtjus(itsoeb* ruqxxr, IntPtr ruqxxs, itsoed** ruqxxt) {
            var F = fndhmq.LoadFunction<itsnzz>(xjirwl.pdciqh(50210));
            var result = F(ruqxxr, ruqxxs, ruqxxt);
            return result;
        }
        /// <summary>
        /// pgtjut and pgtjuu pass the address of a native-sized integer (nint) through which the
        /// native function can write a value back.
        /// </summary>
        public static unsafe xjirth pgtjut(itsoeb* ruqxxr, nint* ruqxxs) {
            var F = fndhmq.LoadFunction<itsoaa>(xjirwl.pdciqh(50190));
            var result = F(ruqxxr, ruqxxs);
            return result;
        }
        public static unsafe xjirth pgtjuu(itsoeb* ruqxxr, nint* ruqxxs) {
            var F = fndhmq.LoadFunction<itsoab>(xjirwl.pdciqh(50682));
            var result = F(ruqxxr, ruqxxs);
            return result;
        }
        /// <summary>
        /// pgtjuv is the one method taking an itsoeb* that returns a bool rather than an xjirth.
        /// </summary>
        public static unsafe bool pgtjuv(itsoeb* ruqxxr) {
            var F = fndhmq.LoadFunction<itsoac>(xjirwl.pdciqh(50594));
            var result = F(ruqxxr);
            return result;
        }
        /// <summary>
        /// pgtjuw, pgtjuz and pgtjva share a trailing itsoee* and IntPtr, placed after a byte**, an
        /// nint* or an itsoed** respectively. The IntPtr is forwarded as given.
        /// </summary>
        public static unsafe xjirth pgtjuw(itsoeb* ruqxxr, byte** ruqxxs, itsoee* ruqxxt, IntPtr ruqxxu) {
            var F = fndhmq.LoadFunction<itsoad>(xjirwl.pdciqh(50578));
            var result = F(ruqxxr, ruqxxs, ruqxxt, ruqxxu);
            return result;
        }
        /// <summary>
        /// pgtjux and pgtjuy pass an itsoee by value, whereas pgtjuw, pgtjuz and pgtjva pass an
        /// itsoee* instead.
        /// </summary>
        public static unsafe xjirth pgtjux(itsoeb* ruqxxr, byte* ruqxxs, itsoee ruqxxt) {
            var F = fndhmq.LoadFunction<itsoae>(xjirwl.pdciqh(50531));
            var result = F(ruqxxr, ruqxxs, ruqxxt);
            return result;
        }
        public static unsafe xjirth pgtjuy(itsoeb* ruqxxr, itsoee ruqxxs) {
            var F = fndhmq.LoadFunction<itsoaf>(xjirwl.pdciqh(50498));
            var result = F(ruqxxr, ruqxxs);
            return result;
        }
        public static unsafe xjirth pgtjuz(itsoeb* ruqxxr, nint* ruqxxs, itsoee* ruqxxt, IntPtr ruqxxu) {
            var F = fndhmq.LoadFunction<itsoag>(xjirwl.pdciqh(50464));
            var result = F(ruqxxr, ruqxxs, ruqxxt, ruqxxu);
            return result;
        }
        public static unsafe xjirth pgtjva(itsoeb* ruqxxr, itsoed** ruqxxs, itsoee* ruqxxt, IntPtr ruqxxu) {
            var F = fndhmq.LoadFunction<itsoah>(xjirwl.pdciqh(50433));
            var result = F(ruqxxr, ruqxxs, ruqxxt, ruqxxu);
            return result;
        }
        /// <summary>
        /// pgtjvb passes a byte** for the native side to use; this method never touches the memory
        /// it points to.
        /// </summary>
        public static unsafe xjirth pgtjvb(itsoeb* ruqxxr, byte** ruqxxs) {
            var F = fndhmq.LoadFunction<itsoai>(xjirwl.pdciqh(50459));
            var result = F(ruqxxr, ruqxxs);
            return result;
        }
        /// <summary>
        /// pgtjvc and pgtjvd pass an itsoen* alongside an itsoec* or an itsoed* respectively.
        /// </summary>
        public static unsafe xjirth pgtjvc(itsoec* ruqxxr, itsoen* ruqxxs) {
            var F = fndhmq.LoadFunction<itsoaj>(xjirwl.pdciqh(56054));
            var result = F(ruqxxr, ruqxxs);
            return result;
        }
        public static unsafe xjirth pgtjvd(itsoed* ruqxxr, itsoen* ruqxxs) {
            var F = fndhmq.LoadFunction<itsoak>(xjirwl.pdciqh(56014));
            var result = F(ruqxxr, ruqxxs);
            return result;
        }
        /// <summary>
        /// pgtjve, pgtjvf and pgtjvg take an itsoec* followed by a byte**, an itsoee* or an
        /// xjirtf*. The xjirtf type appears again by value in pgtjwh.
        /// </summary>
        public static unsafe xjirth pgtjve(itsoec* ruqxxr, byte** ruqxxs) {
            var F = fndhmq.LoadFunction<itsoal>(xjirwl.pdciqh(55968));
            var result = F(ruqxxr, ruqxxs);
            return result;
        }
        public static unsafe xjirth pgtjvf(itsoec* ruqxxr, itsoee* ruqxxs) {
            var F = fndhmq.LoadFunction<itsoam>(xjirwl.pdciqh(55989));
            var result = F(ruqxxr, ruqxxs);
            return result;
        }
        public static unsafe xjirth pgtjvg(itsoec* ruqxxr, xjirtf* ruqxxs) {
            var F = fndhmq.LoadFunction<itsoan>(xjirwl.pdciqh(55958));
            var result = F(ruqxxr, ruqxxs);
            return result;
        }
        /// <summary>
        /// pgtjvh and pgtjvi return void and take the itsoed* and itsoec* types that the
        /// double-pointer methods on itsoeb* write back.
        /// </summary>
        public static unsafe void pgtjvh(itsoed* ruqxxr) {
            var F = fndhmq.LoadFunction<itsoao>(xjirwl.pdciqh(55885));
            F(ruqxxr);
        }
        public static unsafe void pgtjvi(itsoec* ruqxxr) {
            var F = fndhmq.LoadFunction<itsoap>(xjirwl.pdciqh(55871));
            F(ruqxxr);
        }
        /// <summary>
        /// pgtjvj and pgtjvk differ only in their first argument, a long or an itsodv passed by
        /// value. Both then pass an itsodv* and an itsoee*.
        /// </summary>
        public static unsafe xjirth pgtjvj(long ruqxxr, itsodv* ruqxxs, itsoee* ruqxxt) {
            var F = fndhmq.LoadFunction<itsoaq>(xjirwl.pdciqh(56311));
            var result = F(ruqxxr, ruqxxs, ruqxxt);
            return result;
        }
        public static unsafe xjirth pgtjvk(itsodv ruqxxr, itsodv* ruqxxs, itsoee* ruqxxt) {
            var F = fndhmq.LoadFunction<itsoar>(xjirwl.pdciqh(56230));
            var result = F(ruqxxr, ruqxxs, ruqxxt);
            return result;
        }
        /// <summary>
        /// pgtjvl pairs a long input with a long* the native side can write through, plus an
        /// itsoee*.
        /// </summary>
        public static unsafe xjirth pgtjvl(long ruqxxr, long* ruqxxs, itsoee* ruqxxt) {
            var F = fndhmq.LoadFunction<itsoas>(xjirwl.pdciqh(56221));
            var result = F(ruqxxr, ruqxxs, ruqxxt);
            return result;
        }
        /// <summary>
        /// pgtjvm returns void and takes the itsoee* type that pgtjvj, pgtjvk, pgtjvl and pgtjvo
        /// also receive.
        /// </summary>
        public static unsafe void pgtjvm(itsoee* ruqxxr) {
            var F = fndhmq.LoadFunction<itsoat>(xjirwl.pdciqh(56147));
            F(ruqxxr);
        }
        /// <summary>
        /// pgtjvn and pgtjvo have mirrored shapes: an itsoee by value with an itsoen*, and an
        /// itsoen by value with an itsoee*.
        /// </summary>
        public static unsafe xjirth pgtjvn(itsoee ruqxxr, itsoen* ruqxxs) {
            var F = fndhmq.LoadFunction<itsoau>(xjirwl.pdciqh(56083));
            var result = F(ruqxxr, ruqxxs);
            return result;
        }
        public static unsafe xjirth pgtjvo(itsoen ruqxxr, itsoee* ruqxxs) {
            var F = fndhmq.LoadFunction<itsoav>(xjirwl.pdciqh(55512));
            var result = F(ruqxxr, ruqxxs);
            return result;
        }
        /// <summary>
        /// pgtjvp and pgtjvq each take only an itsoee by value; pgtjvp returns the delegate's bool
        /// directly.
        /// </summary>
        public static bool pgtjvp(itsoee ruqxxr) {
            var F = fndhmq.LoadFunction<itsoaw>(xjirwl.pdciqh(55454));
            var result = F(ruqxxr);
            return result;
        }
        /// <summary>
        /// The returned pointer refers to native memory, and this method makes no copy.
        /// </summary>
        public static unsafe byte* pgtjvq(itsoee ruqxxr) {
            // The pointer comes straight from the delegate and no length is returned with it.
            var F = fndhmq.LoadFunction<itsoax>(xjirwl.pdciqh(55330));
            var result = F(ruqxxr);
            return result;
        }
        /// <summary>
        /// pgtjvr is the only method here that writes an itsoef* back; pgtjvs, pgtjvt, pgtjvu and
        /// pgtjvv all take one.
        /// </summary>
        public static unsafe xjirth pgtjvr(itsoeb* ruqxxr, itsoef** ruqxxs) {
            var F = fndhmq.LoadFunction<itsoay>(xjirwl.pdciqh(55746));
            var result = F(ruqxxr, ruqxxs);
            return result;
        }
        public static unsafe void pgtjvs(itsoef* ruqxxr) {
            var F = fndhmq.LoadFunction<itsoaz>(xjirwl.pdciqh(55743));
            F(ruqxxr);
        }
        /// <summary>
        /// pgtjvt, pgtjvu and pgtjvv follow the pattern of pgtjuh, pgtjui and pgtjuj: no extra
        /// argument, a byte* or an IntPtr, then a double pointer, here an itsoeg**.
        /// </summary>
        public static unsafe xjirth pgtjvt(itsoef* ruqxxr, itsoeg** ruqxxs) {
            var F = fndhmq.LoadFunction<itsoba>(xjirwl.pdciqh(55617));
            var result = F(ruqxxr, ruqxxs);
            return result;
        }
        public static unsafe xjirth pgtjvu(itsoef* ruqxxr, byte* ruqxxs, itsoeg** ruqxxt) {
            var F = fndhmq.LoadFunction<itsobb>(xjirwl.pdciqh(55599));
            var result = F(ruqxxr, ruqxxs, ruqxxt);
            return result;
        }
        public static unsafe xjirth pgtjvv(itsoef* ruqxxr, IntPtr ruqxxs, itsoeg** ruqxxt) {
            var F = fndhmq.LoadFunction<itsobc>(xjirwl.pdciqh(57076));
            var result = F(ruqxxr, ruqxxs, ruqxxt);
            return result;
        }
        /// <summary>
        /// pgtjvw, pgtjvy and pgtjwa are the void methods taking the itsoeg*, itsoeh* and itsoel*
        /// types respectively.
        /// </summary>
        public static unsafe void pgtjvw(itsoeg* ruqxxr) {
            var F = fndhmq.LoadFunction<itsobd>(xjirwl.pdciqh(56960));
            F(ruqxxr);
        }
        public static unsafe xjirth pgtjvx(itsoeg* ruqxxr, itsoeh** ruqxxs) {
            var F = fndhmq.LoadFunction<itsobe>(xjirwl.pdciqh(56948));
            var result = F(ruqxxr, ruqxxs);
            return result;
        }
        public static unsafe void pgtjvy(itsoeh* ruqxxr) {
            var F = fndhmq.LoadFunction<itsobf>(xjirwl.pdciqh(56865));
            F(ruqxxr);
        }
        /// <summary>
        /// pgtjvz writes an itsoel* back, and each method from pgtjwa to pgtjwg takes that pointer
        /// type first.
        /// </summary>
        public static unsafe xjirth pgtjvz(itsoeg* ruqxxr, itsoel** ruqxxs) {
            var F = fndhmq.LoadFunction<itsobg>(xjirwl.pdciqh(56843));
            var result = F(ruqxxr, ruqxxs);
            return result;
        }
        public static unsafe void pgtjwa(itsoel* ruqxxr) {
            var F = fndhmq.LoadFunction<itsobh>(xjirwl.pdciqh(57284));
            F(ruqxxr);
        }
        /// <summary>
        /// The xjirtj argument is passed by value and forwarded unchanged.
        /// </summary>
        public static unsafe xjirth pgtjwb(itsoel* ruqxxr, xjirtj ruqxxs) {
            var F = fndhmq.LoadFunction<itsobi>(xjirwl.pdciqh(57264));
            var result = F(ruqxxr, ruqxxs);
            return result;
        }
        /// <summary>
        /// pgtjwc and pgtjwd each forward a single float unchanged, including NaN or infinity,
        /// since no range check happens here.
        /// </summary>
        public static unsafe xjirth pgtjwc(itsoel* ruqxxr, float ruqxxs) {
            var F = fndhmq.LoadFunction<itsobj>(xjirwl.pdciqh(57246));
            var result = F(ruqxxr, ruqxxs);
            return result;
        }
        public static unsafe xjirth pgtjwd(itsoel* ruqxxr, float ruqxxs) {
            var F = fndhmq.LoadFunction<itsobk>(xjirwl.pdciqh(57163));
            var result = F(ruqxxr, ruqxxs);
            return result;
        }
        /// <summary>
        /// pgtjwe passes two int pointers, each followed by an int. This method neither checks the
        /// ints nor relates them to the pointers.
        /// </summary>
        public static unsafe xjirth pgtjwe(itsoel* ruqxxr, int* ruqxxs, int ruqxxt, int* ruqxxu, int ruqxxv) {
            var F = fndhmq.LoadFunction<itsobl>(xjirwl.pdciqh(57143));
            var result = F(ruqxxr, ruqxxs, ruqxxt, ruqxxu, ruqxxv);
            return result;
        }
        /// <summary>
        /// pgtjwf takes an itsoea*, the type pgtjud writes back, so it is the method here that
        /// takes both an itsoel* and an itsoea*.
        /// </summary>
        public static unsafe xjirth pgtjwf(itsoel* ruqxxr, itsoea* ruqxxs) {
            var F = fndhmq.LoadFunction<itsobm>(xjirwl.pdciqh(56550));
            var result = F(ruqxxr, ruqxxs);
            return result;
        }
        /// <summary>
        /// pgtjwg takes only the itsoel* and returns the delegate's xjirth.
        /// </summary>
        public static unsafe xjirth pgtjwg(itsoel* ruqxxr) {
            var F = fndhmq.LoadFunction<itsobn>(xjirwl.pdciqh(56543));
            var result = F(ruqxxr);
            return result;
        }
        /// <summary>
        /// pgtjwh passes an xjirtf by value, the same type pgtjvg passes by pointer.
        /// </summary>
        public static unsafe xjirth pgtjwh(itsoeh* ruqxxr, xjirtf ruqxxs) {
            var F = fndhmq.LoadFunction<itsobo>(xjirwl.pdciqh(56474));
            var result = F(ruqxxr, ruqxxs);
            return result;
        }
        /// <summary>
        /// pgtjwi through pgtjwn each take an itsoeh* and an xjirti, followed by zero to five
        /// IntPtr values. pgtjwi has none, pgtjwj one and pgtjwk two, up to pgtjwn with five, and
        /// each resolves its own delegate, so the count of extra values selects the method.
        /// </summary>
        public static unsafe xjirth pgtjwi(itsoeh* ruqxxr, xjirti ruqxxs) {
            var F = fndhmq.LoadFunction<itsobp>(xjirwl.pdciqh(56395));
            var result = F(ruqxxr, ruqxxs);
            return result;
        }
        public static unsafe xjirth pgtjwj(itsoeh* ruqxxr, xjirti ruqxxs, IntPtr ruqxxt) {
            var F = fndhmq.LoadFunction<itsobq>(xjirwl.pdciqh(56381));
            var result = F(ruqxxr, ruqxxs, ruqxxt);
            return result;
        }
        public static unsafe xjirth pgtjwk(itsoeh* ruqxxr, xjirti ruqxxs, IntPtr ruqxxt, IntPtr ruqxxu) {
            var F = fndhmq.LoadFunction<itsobr>(xjirwl.pdciqh(56799));
            var result = F(ruqxxr, ruqxxs, ruqxxt, ruqxxu);
            return result;
        }
        public static unsafe xjirth pgtjwl(itsoeh* ruqxxr, xjirti ruqxxs, IntPtr ruqxxt, IntPtr ruqxxu, IntPtr ruqxxv) {
            var F = fndhmq.LoadFunction<itsobs>(xjirwl.pdciqh(56648));
            var result = F(ruqxxr, ruqxxs, ruqxxt, ruqxxu, ruqxxv);
            return result;
        }
        public static unsafe xjirth pgtjwm(itsoeh* ruqxxr, xjirti ruqxxs, IntPtr ruqxxt, IntPtr ruqxxu, IntPtr ruqxxv, IntPtr ruqxxw) {
            var F = fndhmq.LoadFunction<itsobt>(xjirwl.pdciqh(56582));
            var result = F(ruqxxr, ruqxxs, ruqxxt, ruqxxu, ruqxxv, ruqxxw);
            return result;
        }
        /// <summary>
        /// With seven parameters, pgtjwn is the widest of this series, and it forwards its five
        /// IntPtr values in order without inspecting them.
        /// </summary>
        public static unsafe xjirth pgtjwn(itsoeh* ruqxxr, xjirti ruqxxs, IntPtr ruqxxt, IntPtr ruqxxu, IntPtr ruqxxv, IntPtr ruqxxw, IntPtr ruqxxx) {
            var F = fndhmq.LoadFunction<itsobu>(xjirwl.pdciqh(53956));
            var result = F(ruqxxr, ruqxxs, ruqxxt, ruqxxu, ruqxxv, ruqxxw, ruqxxx);
            return result;
        }
    }
}
