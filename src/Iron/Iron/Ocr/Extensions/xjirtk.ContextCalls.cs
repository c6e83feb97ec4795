/*
 * Wraps a set of resolved functions behind static methods. Each method asks fndhmq.LoadFunction
 * for a delegate of one specific type, keyed by what xjirwl.pdciqh returns for a fixed number. It
 * then invokes that delegate with its own arguments in the same order and hands back the result
 * unchanged. The methods fall into families that share leading pointer parameters and differ only
 * in how many trailing nint values they forward, growing two at a time, so a caller picks the
 * overload whose count matches its data. Nothing is stored in this part of the class: every call
 * repeats the lookup and the invocation, and no argument is checked, pinned or converted on the
 * way through.
 */
using System;
using System.Runtime.CompilerServices;
using EvtaLiaware.Deployment;

namespace Iron.Ocr.Extensions
{
    internal partial class xjirtk
    {
        /// <summary>
        /// First of five overloads that share the leading itsodq*, char*, byte*, nint and itsodp**
        /// parameters. This one forwards twelve trailing nint values, ruqxxw through ruqxyh, so
        /// Invoke receives 17 arguments: 5 fixed plus 12.
        /// </summary>
        public static unsafe xjirth pgtjrm(itsodq* ruqxxr, char* ruqxxs, byte* ruqxxt, nint ruqxxu, itsodp** ruqxxv, nint ruqxxw, nint ruqxxx, nint ruqxxy, nint ruqxxz, nint ruqxya, nint ruqxyb, nint ruqxyc, nint ruqxyd, nint ruqxye, nint ruqxyf, nint ruqxyg, nint ruqxyh)
        {
            // The delegate type itsnwt fixes the parameter list used by Invoke, so the key number,
            // the delegate type and the argument list have to be changed together.
            return fndhmq.LoadFunction<itsnwt>(xjirwl.pdciqh(51209)).Invoke(ruqxxr, ruqxxs, ruqxxt, ruqxxu, ruqxxv, ruqxxw, ruqxxx, ruqxxy, ruqxxz, ruqxya, ruqxyb, ruqxyc, ruqxyd, ruqxye, ruqxyf, ruqxyg, ruqxyh);
        }

        /// <summary>
        /// Same leading parameters as pgtjrm plus one more pair, ruqxyi and ruqxyj, giving 14
        /// trailing values and 19 arguments in all.
        /// </summary>
        public static unsafe xjirth pgtjrn(itsodq* ruqxxr, char* ruqxxs, byte* ruqxxt, nint ruqxxu, itsodp** ruqxxv, nint ruqxxw, nint ruqxxx, nint ruqxxy, nint ruqxxz, nint ruqxya, nint ruqxyb, nint ruqxyc, nint ruqxyd, nint ruqxye, nint ruqxyf, nint ruqxyg, nint ruqxyh, nint ruqxyi, nint ruqxyj)
        {
            // The extra pair is appended after ruqxyh, so every earlier position matches pgtjrm
            // exactly and only the tail differs.
            return fndhmq.LoadFunction<itsnwu>(xjirwl.pdciqh(51703)).Invoke(ruqxxr, ruqxxs, ruqxxt, ruqxxu, ruqxxv, ruqxxw, ruqxxx, ruqxxy, ruqxxz, ruqxya, ruqxyb, ruqxyc, ruqxyd, ruqxye, ruqxyf, ruqxyg, ruqxyh, ruqxyi, ruqxyj);
        }

        /// <summary>
        /// Sixteen trailing nint values, so 5 fixed plus 16 gives 21 arguments.
        /// </summary>
        public static unsafe xjirth pgtjro(itsodq* ruqxxr, char* ruqxxs, byte* ruqxxt, nint ruqxxu, itsodp** ruqxxv, nint ruqxxw, nint ruqxxx, nint ruqxxy, nint ruqxxz, nint ruqxya, nint ruqxyb, nint ruqxyc, nint ruqxyd, nint ruqxye, nint ruqxyf, nint ruqxyg, nint ruqxyh, nint ruqxyi, nint ruqxyj, nint ruqxyk, nint ruqxyl)
        {
            return fndhmq.LoadFunction<itsnwv>(xjirwl.pdciqh(51621)).Invoke(ruqxxr, ruqxxs, ruqxxt, ruqxxu, ruqxxv, ruqxxw, ruqxxx, ruqxxy, ruqxxz, ruqxya, ruqxyb, ruqxyc, ruqxyd, ruqxye, ruqxyf, ruqxyg, ruqxyh, ruqxyi, ruqxyj, ruqxyk, ruqxyl);
        }

        /// <summary>
        /// Eighteen trailing nint values, so Invoke receives 23 arguments.
        /// </summary>
        public static unsafe xjirth pgtjrp(itsodq* ruqxxr, char* ruqxxs, byte* ruqxxt, nint ruqxxu, itsodp** ruqxxv, nint ruqxxw, nint ruqxxx, nint ruqxxy, nint ruqxxz, nint ruqxya, nint ruqxyb, nint ruqxyc, nint ruqxyd, nint ruqxye, nint ruqxyf, nint ruqxyg, nint ruqxyh, nint ruqxyi, nint ruqxyj, nint ruqxyk, nint ruqxyl, nint ruqxym, nint ruqxyn)
        {
            return fndhmq.LoadFunction<itsnww>(xjirwl.pdciqh(51603)).Invoke(ruqxxr, ruqxxs, ruqxxt, ruqxxu, ruqxxv, ruqxxw, ruqxxx, ruqxxy, ruqxxz, ruqxya, ruqxyb, ruqxyc, ruqxyd, ruqxye, ruqxyf, ruqxyg, ruqxyh, ruqxyi, ruqxyj, ruqxyk, ruqxyl, ruqxym, ruqxyn);
        }

        /// <summary>
        /// Largest overload of this family, with 20 trailing nint values and 25 arguments. A caller
        /// holding more values has no matching overload in this group.
        /// </summary>
        public static unsafe xjirth pgtjrq(itsodq* ruqxxr, char* ruqxxs, byte* ruqxxt, nint ruqxxu, itsodp** ruqxxv, nint ruqxxw, nint ruqxxx, nint ruqxxy, nint ruqxxz, nint ruqxya, nint ruqxyb, nint ruqxyc, nint ruqxyd, nint ruqxye, nint ruqxyf, nint ruqxyg, nint ruqxyh, nint ruqxyi, nint ruqxyj, nint ruqxyk, nint ruqxyl, nint ruqxym, nint ruqxyn, nint ruqxyo, nint ruqxyp)
        {
            return fndhmq.LoadFunction<itsnwx>(xjirwl.pdciqh(51521)).Invoke(ruqxxr, ruqxxs, ruqxxt, ruqxxu, ruqxxv, ruqxxw, ruqxxx, ruqxxy, ruqxxz, ruqxya, ruqxyb, ruqxyc, ruqxyd, ruqxye, ruqxyf, ruqxyg, ruqxyh, ruqxyi, ruqxyj, ruqxyk, ruqxyl, ruqxym, ruqxyn, ruqxyo, ruqxyp);
        }

        /// <summary>
        /// Smallest member of the family that starts with itsodq* and byte*. Only those two
        /// pointers are forwarded, with no trailing nint values.
        /// </summary>
        public static unsafe xjirth pgtjrr(itsodq* ruqxxr, byte* ruqxxs)
        {
            return fndhmq.LoadFunction<itsnwy>(xjirwl.pdciqh(51497)).Invoke(ruqxxr, ruqxxs);
        }

        /// <summary>
        /// Adds one pair of nint values to pgtjrr. Each later overload up to pgtjsb adds another
        /// pair.
        /// </summary>
        public static unsafe xjirth pgtjrs(itsodq* ruqxxr, byte* ruqxxs, nint ruqxxt, nint ruqxxu)
        {
            // Arguments reach Invoke in declaration order. Because ruqxxt and ruqxxu are both
            // nint, the compiler would not catch a swap between them, and the callee would
            // silently see the values reversed.
            return fndhmq.LoadFunction<itsnwz>(xjirwl.pdciqh(51518)).Invoke(ruqxxr, ruqxxs, ruqxxt, ruqxxu);
        }

        /// <summary>
        /// Four trailing nint values, so six arguments in total.
        /// </summary>
        public static unsafe xjirth pgtjrt(itsodq* ruqxxr, byte* ruqxxs, nint ruqxxt, nint ruqxxu, nint ruqxxv, nint ruqxxw)
        {
            return fndhmq.LoadFunction<itsnxa>(xjirwl.pdciqh(51475)).Invoke(ruqxxr, ruqxxs, ruqxxt, ruqxxu, ruqxxv, ruqxxw);
        }

        /// <summary>
        /// Six trailing nint values, so eight arguments in total.
        /// </summary>
        public static unsafe xjirth pgtjru(itsodq* ruqxxr, byte* ruqxxs, nint ruqxxt, nint ruqxxu, nint ruqxxv, nint ruqxxw, nint ruqxxx, nint ruqxxy)
        {
            return fndhmq.LoadFunction<itsnxb>(xjirwl.pdciqh(52974)).Invoke(ruqxxr, ruqxxs, ruqxxt, ruqxxu, ruqxxv, ruqxxw, ruqxxx, ruqxxy);
        }

        /// <summary>
        /// Eight trailing nint values, so ten arguments in total.
        /// </summary>
        public static unsafe xjirth pgtjrv(itsodq* ruqxxr, byte* ruqxxs, nint ruqxxt, nint ruqxxu, nint ruqxxv, nint ruqxxw, nint ruqxxx, nint ruqxxy, nint ruqxxz, nint ruqxya)
        {
            return fndhmq.LoadFunction<itsnxc>(xjirwl.pdciqh(52937)).Invoke(ruqxxr, ruqxxs, ruqxxt, ruqxxu, ruqxxv, ruqxxw, ruqxxx, ruqxxy, ruqxxz, ruqxya);
        }

        /// <summary>
        /// Ten trailing nint values, so twelve arguments in total.
        /// </summary>
        public static unsafe xjirth pgtjrw(itsodq* ruqxxr, byte* ruqxxs, nint ruqxxt, nint ruqxxu, nint ruqxxv, nint ruqxxw, nint ruqxxx, nint ruqxxy, nint ruqxxz, nint ruqxya, nint ruqxyb, nint ruqxyc)
        {
            return fndhmq.LoadFunction<itsnxd>(xjirwl.pdciqh(52900)).Invoke(ruqxxr, ruqxxs, ruqxxt, ruqxxu, ruqxxv, ruqxxw, ruqxxx, ruqxxy, ruqxxz, ruqxya, ruqxyb, ruqxyc);
        }

        /// <summary>
        /// Twelve trailing nint values, so fourteen arguments in total.
        /// </summary>
        public static unsafe xjirth pgtjrx(itsodq* ruqxxr, byte* ruqxxs, nint ruqxxt, nint ruqxxu, nint ruqxxv, nint ruqxxw, nint ruqxxx, nint ruqxxy, nint ruqxxz, nint ruqxya, nint ruqxyb, nint ruqxyc, nint ruqxyd, nint ruqxye)
        {
            return fndhmq.LoadFunction<itsnxe>(xjirwl.pdciqh(52927)).Invoke(ruqxxr, ruqxxs, ruqxxt, ruqxxu, ruqxxv, ruqxxw, ruqxxx, ruqxxy, ruqxxz, ruqxya, ruqxyb, ruqxyc, ruqxyd, ruqxye);
        }

        /// <summary>
        /// Fourteen trailing nint values, so sixteen arguments in total.
        /// </summary>
        public static unsafe xjirth pgtjry(itsodq* ruqxxr, byte* ruqxxs, nint ruqxxt, nint ruqxxu, nint ruqxxv, nint ruqxxw, nint ruqxxx, nint ruqxxy, nint ruqxxz, nint ruqxya, nint ruqxyb, nint ruqxyc, nint ruqxyd, nint ruqxye, nint ruqxyf, nint ruqxyg)
        {
            return fndhmq.LoadFunction<itsnxf>(xjirwl.pdciqh(52890)).Invoke(ruqxxr, ruqxxs, ruqxxt, ruqxxu, ruqxxv, ruqxxw, ruqxxx, ruqxxy, ruqxxz, ruqxya, ruqxyb, ruqxyc, ruqxyd, ruqxye, ruqxyf, ruqxyg);
        }

        /// <summary>
        /// Sixteen trailing nint values, so eighteen arguments in total.
        /// </summary>
        public static unsafe xjirth pgtjrz(itsodq* ruqxxr, byte* ruqxxs, nint ruqxxt, nint ruqxxu, nint ruqxxv, nint ruqxxw, nint ruqxxx, nint ruqxxy, nint ruqxxz, nint ruqxya, nint ruqxyb, nint ruqxyc, nint ruqxyd, nint ruqxye, nint ruqxyf, nint ruqxyg, nint ruqxyh, nint ruqxyi)
        {
            return fndhmq.LoadFunction<itsnxg>(xjirwl.pdciqh(52853)).Invoke(ruqxxr, ruqxxs, ruqxxt, ruqxxu, ruqxxv, ruqxxw, ruqxxx, ruqxxy, ruqxxz, ruqxya, ruqxyb, ruqxyc, ruqxyd, ruqxye, ruqxyf, ruqxyg, ruqxyh, ruqxyi);
        }

        /// <summary>
        /// Eighteen trailing nint values, so twenty arguments in total.
        /// </summary>
        public static unsafe xjirth pgtjsa(itsodq* ruqxxr, byte* ruqxxs, nint ruqxxt, nint ruqxxu, nint ruqxxv, nint ruqxxw, nint ruqxxx, nint ruqxxy, nint ruqxxz, nint ruqxya, nint ruqxyb, nint ruqxyc, nint ruqxyd, nint ruqxye, nint ruqxyf, nint ruqxyg, nint ruqxyh, nint ruqxyi, nint ruqxyj, nint ruqxyk)
        {
            return fndhmq.LoadFunction<itsnxh>(xjirwl.pdciqh(52816)).Invoke(ruqxxr, ruqxxs, ruqxxt, ruqxxu, ruqxxv, ruqxxw, ruqxxx, ruqxxy, ruqxxz, ruqxya, ruqxyb, ruqxyc, ruqxyd, ruqxye, ruqxyf, ruqxyg, ruqxyh, ruqxyi, ruqxyj, ruqxyk);
        }

        /// <summary>
        /// Largest overload of the byte* family: 20 trailing nint values plus the two pointers
        /// gives 22 arguments.
        /// </summary>
        public static unsafe xjirth pgtjsb(itsodq* ruqxxr, byte* ruqxxs, nint ruqxxt, nint ruqxxu, nint ruqxxv, nint ruqxxw, nint ruqxxx, nint ruqxxy, nint ruqxxz, nint ruqxya, nint ruqxyb, nint ruqxyc, nint ruqxyd, nint ruqxye, nint ruqxyf, nint ruqxyg, nint ruqxyh, nint ruqxyi, nint ruqxyj, nint ruqxyk, nint ruqxyl, nint ruqxym)
        {
            return fndhmq.LoadFunction<itsnxi>(xjirwl.pdciqh(52779)).Invoke(ruqxxr, ruqxxs, ruqxxt, ruqxxu, ruqxxv, ruqxxw, ruqxxx, ruqxxy, ruqxxz, ruqxya, ruqxyb, ruqxyc, ruqxyd, ruqxye, ruqxyf, ruqxyg, ruqxyh, ruqxyi, ruqxyj, ruqxyk, ruqxyl, ruqxym);
        }

        /// <summary>
        /// Takes two byte pointers and a byte** instead of trailing nint values. The byte** goes to
        /// the callee as is, and this wrapper neither reads nor releases anything through it, so
        /// whatever ends up there is set by the callee.
        /// </summary>
        public static unsafe xjirth pgtjsc(itsodq* ruqxxr, byte* ruqxxs, byte* ruqxxt, byte** ruqxxu)
        {
            return fndhmq.LoadFunction<itsnxj>(xjirwl.pdciqh(52742)).Invoke(ruqxxr, ruqxxs, ruqxxt, ruqxxu);
        }

        /// <summary>
        /// Pairs an itsodq* with an itsodu*. Since pgtjse takes the same pointer type alone, one
        /// itsodu value can be passed to both.
        /// </summary>
        public static unsafe xjirth pgtjsd(itsodq* ruqxxr, itsodu* ruqxxs)
        {
            return fndhmq.LoadFunction<itsnxk>(xjirwl.pdciqh(53217)).Invoke(ruqxxr, ruqxxs);
        }

        /// <summary>
        /// One of only two wrappers here without the itsodq* that the rest take first; its sole
        /// argument is an itsodu*.
        /// </summary>
        public static unsafe xjirth pgtjse(itsodu* ruqxxr)
        {
            return fndhmq.LoadFunction<itsnxl>(xjirwl.pdciqh(53189)).Invoke(ruqxxr);
        }

        /// <summary>
        /// Places a byte*, an nint and a second byte* before an itsodp**, the same double-pointer
        /// type carried by the pgtjrm and pgtjst families.
        /// </summary>
        public static unsafe xjirth pgtjsf(itsodq* ruqxxr, byte* ruqxxs, nint ruqxxt, byte* ruqxxu, itsodp** ruqxxv)
        {
            return fndhmq.LoadFunction<itsnxm>(xjirwl.pdciqh(53157)).Invoke(ruqxxr, ruqxxs, ruqxxt, ruqxxu, ruqxxv);
        }

        /// <summary>
        /// Forwards an itsodt* along with the itsodq* and byte*. pgtjsh accepts the same pointer
        /// type, so a value passed here can later be handed to pgtjsh.
        /// </summary>
        public static unsafe xjirth pgtjsg(itsodq* ruqxxr, byte* ruqxxs, itsodt* ruqxxt)
        {
            return fndhmq.LoadFunction<itsnxn>(xjirwl.pdciqh(53120)).Invoke(ruqxxr, ruqxxs, ruqxxt);
        }

        /// <summary>
        /// Unlike every other wrapper in this part, it returns no xjirth value, so the caller
        /// receives no result to inspect.
        /// </summary>
        public static unsafe void pgtjsh(itsodt* ruqxxr)
        {
            fndhmq.LoadFunction<itsnxo>(xjirwl.pdciqh(53098)).Invoke(ruqxxr);
        }

        /// <summary>
        /// Head of a family that takes itsodq*, byte*, nint and itsoem**, with no trailing values.
        /// Each overload from pgtjsj through pgtjss adds two more nint values, ending at twenty.
        /// </summary>
        public static unsafe xjirth pgtjsi(itsodq* ruqxxr, byte* ruqxxs, nint ruqxxt, itsoem** ruqxxu)
        {
            // Here, as in every wrapper, the lookup is repeated on each call; this class keeps
            // nothing from an earlier call.
            return fndhmq.LoadFunction<itsnxp>(xjirwl.pdciqh(53062)).Invoke(ruqxxr, ruqxxs, ruqxxt, ruqxxu);
        }

        /// <summary>
        /// Two trailing nint values after the itsoem**, so six arguments in total.
        /// </summary>
        public static unsafe xjirth pgtjsj(itsodq* ruqxxr, byte* ruqxxs, nint ruqxxt, itsoem** ruqxxu, nint ruqxxv, nint ruqxxw)
        {
            return fndhmq.LoadFunction<itsnxq>(xjirwl.pdciqh(53027)).Invoke(ruqxxr, ruqxxs, ruqxxt, ruqxxu, ruqxxv, ruqxxw);
        }

        /// <summary>
        /// Four trailing nint values, so eight arguments in total.
        /// </summary>
        public static unsafe xjirth pgtjsk(itsodq* ruqxxr, byte* ruqxxs, nint ruqxxt, itsoem** ruqxxu, nint ruqxxv, nint ruqxxw, nint ruqxxx, nint ruqxxy)
        {
            return fndhmq.LoadFunction<itsnxr>(xjirwl.pdciqh(52992)).Invoke(ruqxxr, ruqxxs, ruqxxt, ruqxxu, ruqxxv, ruqxxw, ruqxxx, ruqxxy);
        }

        /// <summary>
        /// Six trailing nint values, so ten arguments in total.
        /// </summary>
        public static unsafe xjirth pgtjsl(itsodq* ruqxxr, byte* ruqxxs, nint ruqxxt, itsoem** ruqxxu, nint ruqxxv, nint ruqxxw, nint ruqxxx, nint ruqxxy, nint ruqxxz, nint ruqxya)
        {
            return fndhmq.LoadFunction<itsnxs>(xjirwl.pdciqh(53021)).Invoke(ruqxxr, ruqxxs, ruqxxt, ruqxxu, ruqxxv, ruqxxw, ruqxxx, ruqxxy, ruqxxz, ruqxya);
        }

        /// <summary>
        /// Eight trailing nint values, so twelve arguments in total.
        /// </summary>
        public static unsafe xjirth pgtjsm(itsodq* ruqxxr, byte* ruqxxs, nint ruqxxt, itsoem** ruqxxu, nint ruqxxv, nint ruqxxw, nint ruqxxx, nint ruqxxy, nint ruqxxz, nint ruqxya, nint ruqxyb, nint ruqxyc)
        {
            return fndhmq.LoadFunction<itsnxt>(xjirwl.pdciqh(52474)).Invoke(ruqxxr, ruqxxs, ruqxxt, ruqxxu, ruqxxv, ruqxxw, ruqxxx, ruqxxy, ruqxxz, ruqxya, ruqxyb, ruqxyc);
        }

        /// <summary>
        /// Ten trailing nint values, so fourteen arguments in total.
        /// </summary>
        public static unsafe xjirth pgtjsn(itsodq* ruqxxr, byte* ruqxxs, nint ruqxxt, itsoem** ruqxxu, nint ruqxxv, nint ruqxxw, nint ruqxxx, nint ruqxxy, nint ruqxxz, nint ruqxya, nint ruqxyb, nint ruqxyc, nint ruqxyd, nint ruqxye)
        {
            return fndhmq.LoadFunction<itsnxu>(xjirwl.pdciqh(52439)).Invoke(ruqxxr, ruqxxs, ruqxxt, ruqxxu, ruqxxv, ruqxxw, ruqxxx, ruqxxy, ruqxxz, ruqxya, ruqxyb, ruqxyc, ruqxyd, ruqxye);
        }

        /// <summary>
        /// Twelve trailing nint values, so sixteen arguments in total.
        /// </summary>
        public static unsafe xjirth pgtjso(itsodq* ruqxxr, byte* ruqxxs, nint ruqxxt, itsoem** ruqxxu, nint ruqxxv, nint ruqxxw, nint ruqxxx, nint ruqxxy, nint ruqxxz, nint ruqxya, nint ruqxyb, nint ruqxyc, nint ruqxyd, nint ruqxye, nint ruqxyf, nint ruqxyg)
        {
            return fndhmq.LoadFunction<itsnxv>(xjirwl.pdciqh(52404)).Invoke(ruqxxr, ruqxxs, ruqxxt, ruqxxu, ruqxxv, ruqxxw, ruqxxx, ruqxxy, ruqxxz, ruqxya, ruqxyb, ruqxyc, ruqxyd, ruqxye, ruqxyf, ruqxyg);
        }

        /// <summary>
        /// Fourteen trailing nint values, so eighteen arguments in total.
        /// </summary>
        public static unsafe xjirth pgtjsp(itsodq* ruqxxr, byte* ruqxxs, nint ruqxxt, itsoem** ruqxxu, nint ruqxxv, nint ruqxxw, nint ruqxxx, nint ruqxxy, nint ruqxxz, nint ruqxya, nint ruqxyb, nint ruqxyc, nint ruqxyd, nint ruqxye, nint ruqxyf, nint ruqxyg, nint ruqxyh, nint ruqxyi)
        {
            return fndhmq.LoadFunction<itsnxw>(xjirwl.pdciqh(52369)).Invoke(ruqxxr, ruqxxs, ruqxxt, ruqxxu, ruqxxv, ruqxxw, ruqxxx, ruqxxy, ruqxxz, ruqxya, ruqxyb, ruqxyc, ruqxyd, ruqxye, ruqxyf, ruqxyg, ruqxyh, ruqxyi);
        }

        /// <summary>
        /// Sixteen trailing nint values, so twenty arguments in total.
        /// </summary>
        public static unsafe xjirth pgtjsq(itsodq* ruqxxr, byte* ruqxxs, nint ruqxxt, itsoem** ruqxxu, nint ruqxxv, nint ruqxxw, nint ruqxxx, nint ruqxxy, nint ruqxxz, nint ruqxya, nint ruqxyb, nint ruqxyc, nint ruqxyd, nint ruqxye, nint ruqxyf, nint ruqxyg, nint ruqxyh, nint ruqxyi, nint ruqxyj, nint ruqxyk)
        {
            return fndhmq.LoadFunction<itsnxx>(xjirwl.pdciqh(52328)).Invoke(ruqxxr, ruqxxs, ruqxxt, ruqxxu, ruqxxv, ruqxxw, ruqxxx, ruqxxy, ruqxxz, ruqxya, ruqxyb, ruqxyc, ruqxyd, ruqxye, ruqxyf, ruqxyg, ruqxyh, ruqxyi, ruqxyj, ruqxyk);
        }

        /// <summary>
        /// Eighteen trailing nint values, so twenty-two arguments in total.
        /// </summary>
        public static unsafe xjirth pgtjsr(itsodq* ruqxxr, byte* ruqxxs, nint ruqxxt, itsoem** ruqxxu, nint ruqxxv, nint ruqxxw, nint ruqxxx, nint ruqxxy, nint ruqxxz, nint ruqxya, nint ruqxyb, nint ruqxyc, nint ruqxyd, nint ruqxye, nint ruqxyf, nint ruqxyg, nint ruqxyh, nint ruqxyi, nint ruqxyj, nint ruqxyk, nint ruqxyl, nint ruqxym)
        {
            return fndhmq.LoadFunction<itsnxy>(xjirwl.pdciqh(52351)).Invoke(ruqxxr, ruqxxs, ruqxxt, ruqxxu, ruqxxv, ruqxxw, ruqxxx, ruqxxy, ruqxxz, ruqxya, ruqxyb, ruqxyc, ruqxyd, ruqxye, ruqxyf, ruqxyg, ruqxyh, ruqxyi, ruqxyj, ruqxyk, ruqxyl, ruqxym);
        }

        /// <summary>
        /// Largest of the itsoem** family: the four fixed parameters plus 20 trailing values give
        /// 24 arguments.
        /// </summary>
        public static unsafe xjirth pgtjss(itsodq* ruqxxr, byte* ruqxxs, nint ruqxxt, itsoem** ruqxxu, nint ruqxxv, nint ruqxxw, nint ruqxxx, nint ruqxxy, nint ruqxxz, nint ruqxya, nint ruqxyb, nint ruqxyc, nint ruqxyd, nint ruqxye, nint ruqxyf, nint ruqxyg, nint ruqxyh, nint ruqxyi, nint ruqxyj, nint ruqxyk, nint ruqxyl, nint ruqxym, nint ruqxyn, nint ruqxyo)
        {
            return fndhmq.LoadFunction<itsnxz>(xjirwl.pdciqh(52310)).Invoke(ruqxxr, ruqxxs, ruqxxt, ruqxxu, ruqxxv, ruqxxw, ruqxxx, ruqxxy, ruqxxz, ruqxya, ruqxyb, ruqxyc, ruqxyd, ruqxye, ruqxyf, ruqxyg, ruqxyh, ruqxyi, ruqxyj, ruqxyk, ruqxyl, ruqxym, ruqxyn, ruqxyo);
        }

        /// <summary>
        /// Head of the last family, taking itsodq*, itsoeb*, itsoem*, nint and itsodp**. Here
        /// itsoem is passed as a single pointer, whereas the pgtjsi family passes itsoem**, so the
        /// two families are not interchangeable.
        /// </summary>
        public static unsafe xjirth pgtjst(itsodq* ruqxxr, itsoeb* ruqxxs, itsoem* ruqxxt, nint ruqxxu, itsodp** ruqxxv)
        {
            return fndhmq.LoadFunction<itsnya>(xjirwl.pdciqh(52275)).Invoke(ruqxxr, ruqxxs, ruqxxt, ruqxxu, ruqxxv);
        }

        /// <summary>
        /// Adds two nint values to pgtjst. The family grows by two per overload up to pgtjtb.
        /// </summary>
        public static unsafe xjirth pgtjsu(itsodq* ruqxxr, itsoeb* ruqxxs, itsoem* ruqxxt, nint ruqxxu, itsodp** ruqxxv, nint ruqxxw, nint ruqxxx)
        {
            return fndhmq.LoadFunction<itsnyb>(xjirwl.pdciqh(52252)).Invoke(ruqxxr, ruqxxs, ruqxxt, ruqxxu, ruqxxv, ruqxxw, ruqxxx);
        }

        /// <summary>
        /// Four trailing nint values, so nine arguments in total.
        /// </summary>
        public static unsafe xjirth pgtjsv(itsodq* ruqxxr, itsoeb* ruqxxs, itsoem* ruqxxt, nint ruqxxu, itsodp** ruqxxv, nint ruqxxw, nint ruqxxx, nint ruqxxy, nint ruqxxz)
        {
            return fndhmq.LoadFunction<itsnyc>(xjirwl.pdciqh(52677)).Invoke(ruqxxr, ruqxxs, ruqxxt, ruqxxu, ruqxxv, ruqxxw, ruqxxx, ruqxxy, ruqxxz);
        }

        /// <summary>
        /// Six trailing nint values, so eleven arguments in total.
        /// </summary>
        public static unsafe xjirth pgtjsw(itsodq* ruqxxr, itsoeb* ruqxxs, itsoem* ruqxxt, nint ruqxxu, itsodp** ruqxxv, nint ruqxxw, nint ruqxxx, nint ruqxxy, nint ruqxxz, nint ruqxya, nint ruqxyb)
        {
            return fndhmq.LoadFunction<itsnyd>(xjirwl.pdciqh(52654)).Invoke(ruqxxr, ruqxxs, ruqxxt, ruqxxu, ruqxxv, ruqxxw, ruqxxx, ruqxxy, ruqxxz, ruqxya, ruqxyb);
        }

        /// <summary>
        /// Eight trailing nint values, so thirteen arguments in total.
        /// </summary>
        public static unsafe xjirth pgtjsx(itsodq* ruqxxr, itsoeb* ruqxxs, itsoem* ruqxxt, nint ruqxxu, itsodp** ruqxxv, nint ruqxxw, nint ruqxxx, nint ruqxxy, nint ruqxxz, nint ruqxya, nint ruqxyb, nint ruqxyc, nint ruqxyd)
        {
            return fndhmq.LoadFunction<itsnye>(xjirwl.pdciqh(52631)).Invoke(ruqxxr, ruqxxs, ruqxxt, ruqxxu, ruqxxv, ruqxxw, ruqxxx, ruqxxy, ruqxxz, ruqxya, ruqxyb, ruqxyc, ruqxyd);
        }

        /// <summary>
        /// Ten trailing nint values, so fifteen arguments in total.
        /// </summary>
        public static unsafe xjirth pgtjsy(itsodq* ruqxxr, itsoeb* ruqxxs, itsoem* ruqxxt, nint ruqxxu, itsodp** ruqxxv, nint ruqxxw, nint ruqxxx, nint ruqxxy, nint ruqxxz, nint ruqxya, nint ruqxyb, nint ruqxyc, nint ruqxyd, nint ruqxye, nint ruqxyf)
        {
            return fndhmq.LoadFunction<itsnyf>(xjirwl.pdciqh(52544)).Invoke(ruqxxr, ruqxxs, ruqxxt, ruqxxu, ruqxxv, ruqxxw, ruqxxx, ruqxxy, ruqxxz, ruqxya, ruqxyb, ruqxyc, ruqxyd, ruqxye, ruqxyf);
        }

        /// <summary>
        /// Twelve trailing nint values, so seventeen arguments in total.
        /// </summary>
        public static unsafe xjirth pgtjsz(itsodq* ruqxxr, itsoeb* ruqxxs, itsoem* ruqxxt, nint ruqxxu, itsodp** ruqxxv, nint ruqxxw, nint ruqxxx, nint ruqxxy, nint ruqxxz, nint ruqxya, nint ruqxyb, nint ruqxyc, nint ruqxyd, nint ruqxye, nint ruqxyf, nint ruqxyg, nint ruqxyh)
        {
            return fndhmq.LoadFunction<itsnyg>(xjirwl.pdciqh(52521)).Invoke(ruqxxr, ruqxxs, ruqxxt, ruqxxu, ruqxxv, ruqxxw, ruqxxx, ruqxxy, ruqxxz, ruqxya, ruqxyb, ruqxyc, ruqxyd, ruqxye, ruqxyf, ruqxyg, ruqxyh);
        }

        /// <summary>
        /// Fourteen trailing nint values, so nineteen arguments in total.
        /// </summary>
        public static unsafe xjirth pgtjta(itsodq* ruqxxr, itsoeb* ruqxxs, itsoem* ruqxxt, nint ruqxxu, itsodp** ruqxxv, nint ruqxxw, nint ruqxxx, nint ruqxxy, nint ruqxxz, nint ruqxya, nint ruqxyb, nint ruqxyc, nint ruqxyd, nint ruqxye, nint ruqxyf, nint ruqxyg, nint ruqxyh, nint ruqxyi, nint ruqxyj)
        {
            return fndhmq.LoadFunction<itsnyh>(xjirwl.pdciqh(52498)).Invoke(ruqxxr, ruqxxs, ruqxxt, ruqxxu, ruqxxv, ruqxxw, ruqxxx, ruqxxy, ruqxxz, ruqxya, ruqxyb, ruqxyc, ruqxyd, ruqxye, ruqxyf, ruqxyg, ruqxyh, ruqxyi, ruqxyj);
        }

        /// <summary>
        /// Last overload of this family: 16 trailing values plus the 5 fixed parameters gives 21
        /// arguments.
        /// </summary>
        public static unsafe xjirth pgtjtb(itsodq* ruqxxr, itsoeb* ruqxxs, itsoem* ruqxxt, nint ruqxxu, itsodp** ruqxxv, nint ruqxxw, nint ruqxxx, nint ruqxxy, nint ruqxxz, nint ruqxya, nint ruqxyb, nint ruqxyc, nint ruqxyd, nint ruqxye, nint ruqxyf, nint ruqxyg, nint ruqxyh, nint ruqxyi, nint ruqxyj, nint ruqxyk, nint ruqxyl)
        {
            // The key numbers do not follow declaration order; this one is lower than every other
            // key here. A new wrapper's number therefore cannot be inferred from its neighbours
            // and must be kept with its own delegate type.
            return fndhmq.LoadFunction<itsnyi>(xjirwl.pdciqh(49915)).Invoke(ruqxxr, ruqxxs, ruqxxt, ruqxxu, ruqxxv, ruqxxw, ruqxxx, ruqxxy, ruqxxz, ruqxya, ruqxyb, ruqxyc, ruqxyd, ruqxye, ruqxyf, ruqxyg, ruqxyh, ruqxyi, ruqxyj, ruqxyk, ruqxyl);
        }
    }
}
