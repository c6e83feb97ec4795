/*
 * Sends each call to one of two parallel static backends, iodfpk or iodfpm, chosen by comparing
 * the iodfqm argument, cast to int, with iodiil.agynah(8) and then iodiil.agynah(4). Every method
 * has the same shape: test the first value, test the second, and otherwise throw
 * NotImplementedException with a message built by iodiio.agynar. Handles, levels, strings, counts
 * and out parameters pass through unchanged, and each result is returned exactly as the chosen
 * backend gives it. The class holds no fields and caches nothing, so it adds no call order of its
 * own; the version must simply be one of the two accepted values.
 */
namespace IronOcr.Extensions
{
    using System;
    using System.Runtime.ConstrainedExecution;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Any member added here needs a member with a matching parameter list in both iodfpk and
    /// iodfpm, since each branch calls its backend statically and will not compile otherwise.
    /// </summary>
    internal static class iodfpj
    {
        /// <summary>
        /// Forwards handle, level, index and both IntPtr arguments in the same order to
        /// iodfpk.buiadx or iodfpm.jsbfjc and returns that IntPtr without inspecting it.
        /// </summary>
        internal static IntPtr hmfohj(iodfqm version, HandleRef handle, iodfot level, int index, IntPtr first, IntPtr second)
        {
            // iodiil.agynah is called again for each comparison rather than cached. Because this
            // test comes first, the iodfpk path would win if both calls ever yielded the same
            // number.
            if ((int)version == iodiil.agynah(8))
            {
                return iodfpk.buiadx(handle, level, index, first, second);
            }
            if ((int)version == iodiil.agynah(4))
            {
                return iodfpm.jsbfjc(handle, level, index, first, second);
            }
            // Reached only when the version equals neither accepted value; the message text is
            // produced by iodiio.agynar from the literal and number beside it, only when this line
            // runs.
            throw new NotImplementedException(iodiio.agynar("?1:2;.<91<, 6(50)uvvt", 60016));
        }

        /// <summary>
        /// The handle is not examined here; whatever HandleRef the caller built reaches buiady or
        /// jsbfjd as is, and the returned IntPtr is handed back unchanged.
        /// </summary>
        internal static IntPtr hmfohk(iodfqm version, HandleRef handle)
        {
            if ((int)version == iodiil.agynah(8))
            {
                return iodfpk.buiady(handle);
            }
            if ((int)version == iodiil.agynah(4))
            {
                return iodfpm.jsbfjd(handle);
            }
            throw new NotImplementedException(iodiio.agynar("4 6:2296/2-8.2974529>5", 63238));
        }

        /// <summary>
        /// Void pass-through to buiadz or jsbfje on the given handle.
        /// </summary>
        internal static void hmfohl(iodfqm version, HandleRef handle)
        {
            if ((int)version == iodiil.agynah(8))
            {
                iodfpk.buiadz(handle);
                // This return stops control from falling into the second comparison and then the
                // throw; removing it would make a successful first-backend call end in
                // NotImplementedException.
                return;
            }
            if ((int)version == iodiil.agynah(4))
            {
                iodfpm.jsbfje(handle);
                return;
            }
            throw new NotImplementedException(iodiio.agynar("!36!3?)>2*0(!3uvqv", 59390));
        }

        /// <summary>
        /// Needs no handle at all, only the version, so it can run before any handle exists; the
        /// IntPtr comes from buiaea or jsbfjf.
        /// </summary>
        internal static IntPtr hmfohm(iodfqm version)
        {
            if ((int)version == iodiil.agynah(8))
            {
                return iodfpk.buiaea();
            }
            if ((int)version == iodiil.agynah(4))
            {
                return iodfpm.jsbfjf();
            }
            throw new NotImplementedException(iodiio.agynar("$8+ 00>767\"1/7uqsq", 58785));
        }

        /// <summary>
        /// Void call on one handle, routed to buiaeb or jsbfjg; like the other void methods, it
        /// returns straight after the backend call.
        /// </summary>
        internal static void hmfohn(iodfqm version, HandleRef handle)
        {
            if ((int)version == iodiil.agynah(8))
            {
                iodfpk.buiaeb(handle);
                return;
            }
            if ((int)version == iodiil.agynah(4))
            {
                iodfpm.jsbfjg(handle);
                return;
            }
            throw new NotImplementedException(iodiio.agynar("'13,4,0?)3/7)$4vwtu", 58918));
        }

        /// <summary>
        /// The count, both floats and the pointer are all filled by the backend's own out
        /// arguments; on the throw path none are assigned, which C# allows because the method does
        /// not return normally.
        /// </summary>
        internal static int hmfoho(iodfqm version, HandleRef handle, out int count, out float first, out IntPtr pointer, out float second)
        {
            if ((int)version == iodiil.agynah(8))
            {
                return iodfpk.buiaec(handle, out count, out first, out pointer, out second);
            }
            if ((int)version == iodiil.agynah(4))
            {
                return iodfpm.jsbfjh(handle, out count, out first, out pointer, out second);
            }
            throw new NotImplementedException(iodiio.agynar("$./)*9!0& *( uvpux", 60062));
        }

        /// <summary>
        /// Looks up an int by name through buiaed or jsbfji. hmfohu has the same signature but
        /// reaches buiaei or jsbfjn, so the two are not interchangeable.
        /// </summary>
        internal static int hmfohp(iodfqm version, HandleRef handle, string name, out int value)
        {
            if ((int)version == iodiil.agynah(8))
            {
                return iodfpk.buiaed(handle, name, out value);
            }
            if ((int)version == iodiil.agynah(4))
            {
                return iodfpm.jsbfji(handle, name, out value);
            }
            throw new NotImplementedException(iodiio.agynar("(;5&?'(\">\"&'vvpu", 61124));
        }

        /// <summary>
        /// The double counterpart of hmfohp, sent to buiaee or jsbfjj; the name string is forwarded
        /// as a .NET string, with any conversion done by the backend.
        /// </summary>
        internal static int hmfohq(iodfqm version, HandleRef handle, string name, out double value)
        {
            if ((int)version == iodiil.agynah(8))
            {
                return iodfpk.buiaee(handle, name, out value);
            }
            if ((int)version == iodiil.agynah(4))
            {
                return iodfpm.jsbfjj(handle, name, out value);
            }
            throw new NotImplementedException(iodiio.agynar("(;5&?'(\">\"&'rsrs", 59630));
        }

        /// <summary>
        /// Takes a handle and an int and returns an IntPtr from buiaef or jsbfjk; hmfohs has the
        /// same shape but targets different backend members.
        /// </summary>
        internal static IntPtr hmfohr(iodfqm version, HandleRef handle, int value)
        {
            if ((int)version == iodiil.agynah(8))
            {
                return iodfpk.buiaef(handle, value);
            }
            if ((int)version == iodiil.agynah(4))
            {
                return iodfpm.jsbfjk(handle, value);
            }
            throw new NotImplementedException(iodiio.agynar("//72588=3=51)8u}tv", 58101));
        }

        /// <summary>
        /// Same parameter list as hmfohr but routed to buiaeg or jsbfjl, so swapping one for the
        /// other changes which backend member runs.
        /// </summary>
        internal static IntPtr hmfohs(iodfqm version, HandleRef handle, int value)
        {
            if ((int)version == iodiil.agynah(8))
            {
                return iodfpk.buiaeg(handle, value);
            }
            if ((int)version == iodiil.agynah(4))
            {
                return iodfpm.jsbfjl(handle, value);
            }
            throw new NotImplementedException(iodiio.agynar("&:*#<0:,3949;v~uu", 59114));
        }

        /// <summary>
        /// Single-handle query returning an IntPtr from buiaeh or jsbfjm.
        /// </summary>
        internal static IntPtr hmfoht(iodfqm version, HandleRef handle)
        {
            if ((int)version == iodiil.agynah(8))
            {
                return iodfpk.buiaeh(handle);
            }
            if ((int)version == iodiil.agynah(4))
            {
                return iodfpm.jsbfjm(handle);
            }
            throw new NotImplementedException(iodiio.agynar("/72588)sw|${#,'$,6", 57443));
        }

        /// <summary>
        /// Int lookup by name through buiaei or jsbfjn; out value is set only by the backend.
        /// </summary>
        internal static int hmfohu(iodfqm version, HandleRef handle, string name, out int value)
        {
            if ((int)version == iodiil.agynah(8))
            {
                return iodfpk.buiaei(handle, name, out value);
            }
            if ((int)version == iodiil.agynah(4))
            {
                return iodfpm.jsbfjn(handle, name, out value);
            }
            throw new NotImplementedException(iodiio.agynar("1:2<84(=//7 9&8 ", 59758));
        }

        /// <summary>
        /// Returns the IntPtr produced by buiaej or jsbfjo for the handle.
        /// </summary>
        internal static IntPtr hmfohv(iodfqm version, HandleRef handle)
        {
            if ((int)version == iodiil.agynah(8))
            {
                return iodfpk.buiaej(handle);
            }
            if ((int)version == iodiil.agynah(4))
            {
                return iodfpm.jsbfjo(handle);
            }
            throw new NotImplementedException(iodiio.agynar("'!%7=>(,'! qqox", 62569));
        }

        /// <summary>
        /// Returns an iodfou from buiaek or jsbfjp, the same type that hmfoij accepts, so a value
        /// read here can be passed back through hmfoij.
        /// </summary>
        internal static iodfou hmfohw(iodfqm version, HandleRef handle)
        {
            if ((int)version == iodiil.agynah(8))
            {
                return iodfpk.buiaek(handle);
            }
            if ((int)version == iodiil.agynah(4))
            {
                return iodfpm.jsbfjp(handle);
            }
            throw new NotImplementedException(iodiio.agynar("$%8#74:3* *v~tq", 61245));
        }

        /// <summary>
        /// Passes a handle and text to buiael or jsbfjq and returns the resulting IntPtr.
        /// </summary>
        internal static IntPtr hmfohx(iodfqm version, HandleRef handle, string text)
        {
            if ((int)version == iodiil.agynah(8))
            {
                return iodfpk.buiael(handle, text);
            }
            if ((int)version == iodiil.agynah(4))
            {
                return iodfpm.jsbfjq(handle, text);
            }
            throw new NotImplementedException(iodiio.agynar("$%8#74:3* *tstu", 58779));
        }

        /// <summary>
        /// Handle-only query routed to buiaem or jsbfjr.
        /// </summary>
        internal static IntPtr hmfohy(iodfqm version, HandleRef handle)
        {
            if ((int)version == iodiil.agynah(8))
            {
                return iodfpk.buiaem(handle);
            }
            if ((int)version == iodiil.agynah(4))
            {
                return iodfpm.jsbfjr(handle);
            }
            throw new NotImplementedException(iodiio.agynar("&'1!872<!3,=", 57710));
        }

        /// <summary>
        /// Void call that hands text to buiaen or jsbfjs along with the handle.
        /// </summary>
        internal static void hmfohz(iodfqm version, HandleRef handle, string text)
        {
            if ((int)version == iodiil.agynah(8))
            {
                iodfpk.buiaen(handle, text);
                return;
            }
            if ((int)version == iodiil.agynah(4))
            {
                iodfpm.jsbfjs(handle, text);
                return;
            }
            throw new NotImplementedException(iodiio.agynar("':!0*9};79 98v~uu", 61123));
        }

        /// <summary>
        /// Returns the backend's string directly; whatever buiaeo or jsbfjt yields, null included,
        /// reaches the caller without a copy or check here.
        /// </summary>
        internal static string hmfoia(iodfqm version, HandleRef handle)
        {
            if ((int)version == iodiil.agynah(8))
            {
                return iodfpk.buiaeo(handle);
            }
            if ((int)version == iodiil.agynah(4))
            {
                return iodfpm.jsbfjt(handle);
            }
            throw new NotImplementedException(iodiio.agynar("!64524<13'1952", 58135));
        }

        /// <summary>
        /// Void text call through buiaep or jsbfju; it differs from hmfohz and hmfoii only in which
        /// backend member it reaches.
        /// </summary>
        internal static void hmfoib(iodfqm version, HandleRef handle, string text)
        {
            if ((int)version == iodiil.agynah(8))
            {
                iodfpk.buiaep(handle, text);
                return;
            }
            if ((int)version == iodiil.agynah(4))
            {
                iodfpm.jsbfju(handle, text);
                return;
            }
            throw new NotImplementedException(iodiio.agynar("}sss", 58496));
        }

        /// <summary>
        /// Returns the IntPtr from buiaeq or jsbfjv.
        /// </summary>
        internal static IntPtr hmfoic(iodfqm version, HandleRef handle)
        {
            if ((int)version == iodiil.agynah(8))
            {
                return iodfpk.buiaeq(handle);
            }
            if ((int)version == iodiil.agynah(4))
            {
                return iodfpm.jsbfjv(handle);
            }
            throw new NotImplementedException(iodiio.agynar("20,\"3/!-%(-,", 57604));
        }

        /// <summary>
        /// Forwards all ten arguments in order to buiaer or jsbfjw. configCount and valueCount are
        /// passed as given, and nothing here checks them against the lengths of configs, names or
        /// values.
        /// </summary>
        internal static int hmfoid(iodfqm version, HandleRef handle, string dataPath, string language, int mode, string[] configs, int configCount, string[] names, string[] values, UIntPtr valueCount, bool onlyNonDebug)
        {
            if ((int)version == iodiil.agynah(8))
            {
                return iodfpk.buiaer(handle, dataPath, language, mode, configs, configCount, names, values, valueCount, onlyNonDebug);
            }
            if ((int)version == iodiil.agynah(4))
            {
                return iodfpm.jsbfjw(handle, dataPath, language, mode, configs, configCount, names, values, valueCount, onlyNonDebug);
            }
            throw new NotImplementedException(iodiio.agynar(".<278/1>q}vw", 61961));
        }

        /// <summary>
        /// Int-returning call on the handle alone, via buiaes or jsbfjx.
        /// </summary>
        internal static int hmfoie(iodfqm version, HandleRef handle)
        {
            if ((int)version == iodiil.agynah(8))
            {
                return iodfpk.buiaes(handle);
            }
            if ((int)version == iodiil.agynah(4))
            {
                return iodfpm.jsbfjx(handle);
            }
            throw new NotImplementedException(iodiio.agynar("$.4+80}w", 62187));
        }

        /// <summary>
        /// Two handles go to buiaet or jsbfjy in the order handle, other; swapping them changes
        /// which object the backend sees as first.
        /// </summary>
        internal static int hmfoif(iodfqm version, HandleRef handle, HandleRef other)
        {
            if ((int)version == iodiil.agynah(8))
            {
                return iodfpk.buiaet(handle, other);
            }
            if ((int)version == iodiil.agynah(4))
            {
                return iodfpm.jsbfjy(handle, other);
            }
            throw new NotImplementedException(iodiio.agynar("\":;\"5 7/}xp", 58303));
        }

        /// <summary>
        /// Passes a name and a raw pointer with the handle to buiaeu or jsbfjz. hmfoil has the
        /// identical signature but different targets.
        /// </summary>
        internal static int hmfoig(iodfqm version, HandleRef handle, string name, IntPtr pointer)
        {
            if ((int)version == iodiil.agynah(8))
            {
                return iodfpk.buiaeu(handle, name, pointer);
            }
            if ((int)version == iodiil.agynah(4))
            {
                return iodfpm.jsbfjz(handle, name, pointer);
            }
            throw new NotImplementedException(iodiio.agynar("24.-((== ~sprp", 58601));
        }

        /// <summary>
        /// Void two-handle call through buiaev or jsbfka, keeping the handle-then-other order.
        /// </summary>
        internal static void hmfoih(iodfqm version, HandleRef handle, HandleRef other)
        {
            if ((int)version == iodiil.agynah(8))
            {
                iodfpk.buiaev(handle, other);
                return;
            }
            if ((int)version == iodiil.agynah(4))
            {
                iodfpm.jsbfka(handle, other);
                return;
            }
            throw new NotImplementedException(iodiio.agynar("# '491'/}~wq", 60569));
        }

        /// <summary>
        /// Void text call routed to buiaew or jsbfkb.
        /// </summary>
        internal static void hmfoii(iodfqm version, HandleRef handle, string text)
        {
            if ((int)version == iodiil.agynah(8))
            {
                iodfpk.buiaew(handle, text);
                return;
            }
            if ((int)version == iodiil.agynah(4))
            {
                iodfpm.jsbfkb(handle, text);
                return;
            }
            throw new NotImplementedException(iodiio.agynar("$*<*<%!}uq", 58942));
        }

        /// <summary>
        /// Passes an iodfou value, such as one obtained from hmfohw, to buiaex or jsbfkc.
        /// </summary>
        internal static void hmfoij(iodfqm version, HandleRef handle, iodfou mode)
        {
            if ((int)version == iodiil.agynah(8))
            {
                iodfpk.buiaex(handle, mode);
                return;
            }
            if ((int)version == iodiil.agynah(4))
            {
                iodfpm.jsbfkc(handle, mode);
                return;
            }
            throw new NotImplementedException(iodiio.agynar("6.459 +,#x`ak", 60511));
        }

        /// <summary>
        /// Four ints go through in the order left, top, width, height; hmfoiq and hmfoit instead
        /// report left, top, right and bottom, so mixing the two orders shifts the region.
        /// </summary>
        internal static void hmfoik(iodfqm version, HandleRef handle, int left, int top, int width, int height)
        {
            if ((int)version == iodiil.agynah(8))
            {
                iodfpk.buiaey(handle, left, top, width, height);
                return;
            }
            if ((int)version == iodiil.agynah(4))
            {
                iodfpm.jsbfkd(handle, left, top, width, height);
                return;
            }
            throw new NotImplementedException(iodiio.agynar("24*82;!/..x|}te", 58308));
        }

        /// <summary>
        /// Same parameter list as hmfoig but reaches buiaez or jsbfke.
        /// </summary>
        internal static int hmfoil(iodfqm version, HandleRef handle, string name, IntPtr pointer)
        {
            if ((int)version == iodiil.agynah(8))
            {
                return iodfpk.buiaez(handle, name, pointer);
            }
            if ((int)version == iodiil.agynah(4))
            {
                return iodfpm.jsbfke(handle, name, pointer);
            }
            throw new NotImplementedException(iodiio.agynar("!30%1? = 4!#rttw", 60338));
        }

        /// <summary>
        /// Takes a bare IntPtr rather than a HandleRef, so this call ties no managed object's
        /// lifetime to it; the pointer goes to buiafa or jsbfkf.
        /// </summary>
        internal static void hmfoim(iodfqm version, IntPtr pointer)
        {
            if ((int)version == iodiil.agynah(8))
            {
                iodfpk.buiafa(pointer);
                return;
            }
            if ((int)version == iodiil.agynah(4))
            {
                iodfpm.jsbfkf(pointer);
                return;
            }
            throw new NotImplementedException(iodiio.agynar("+7.#<0199{\u007fq", 60756));
        }

        /// <summary>
        /// Bare-pointer void call routed to buiafb or jsbfkg.
        /// </summary>
        internal static void hmfoin(iodfqm version, IntPtr pointer)
        {
            if ((int)version == iodiil.agynah(8))
            {
                iodfpk.buiafb(pointer);
                return;
            }
            if ((int)version == iodiil.agynah(4))
            {
                iodfpm.jsbfkg(pointer);
                return;
            }
            throw new NotImplementedException(iodiio.agynar("'</$=070!+s\u007from", 61794));
        }

        /// <summary>
        /// Bare-pointer void call routed to buiafc or jsbfkh.
        /// </summary>
        internal static void hmfoio(iodfqm version, IntPtr pointer)
        {
            if ((int)version == iodiil.agynah(8))
            {
                iodfpk.buiafc(pointer);
                return;
            }
            if ((int)version == iodiil.agynah(4))
            {
                iodfpm.jsbfkh(pointer);
                return;
            }
            throw new NotImplementedException(iodiio.agynar("!41'0794sprp", 61855));
        }

        /// <summary>
        /// Needs only the version and returns the string from buiafd or jsbfki unchanged.
        /// </summary>
        internal static string hmfoip(iodfqm version)
        {
            if ((int)version == iodiil.agynah(8))
            {
                return iodfpk.buiafd();
            }
            if ((int)version == iodiil.agynah(4))
            {
                return iodfpm.jsbfki();
            }
            throw new NotImplementedException(iodiio.agynar("+7.#<013$20{usrv", 60375));
        }

        /// <summary>
        /// Fills left, top, right and bottom for the given level via buiafe or jsbfkj and returns
        /// the backend's int. hmfoit has the same signature but other targets.
        /// </summary>
        internal static int hmfoiq(iodfqm version, HandleRef handle, iodfot level, out int left, out int top, out int right, out int bottom)
        {
            if ((int)version == iodiil.agynah(8))
            {
                return iodfpk.buiafe(handle, level, out left, out top, out right, out bottom);
            }
            if ((int)version == iodiil.agynah(4))
            {
                return iodfpm.jsbfkj(handle, level, out left, out top, out right, out bottom);
            }
            throw new NotImplementedException(iodiio.agynar("#%8<%?#&#48e}zq", 60269));
        }

        /// <summary>
        /// Void handle call through buiaff or jsbfkk.
        /// </summary>
        internal static void hmfoir(iodfqm version, HandleRef handle)
        {
            if ((int)version == iodiil.agynah(8))
            {
                iodfpk.buiaff(handle);
                return;
            }
            if ((int)version == iodiil.agynah(4))
            {
                iodfpm.jsbfkk(handle);
                return;
            }
            throw new NotImplementedException(iodiio.agynar("3)(!%.)q|tw", 63285));
        }

        /// <summary>
        /// Both backends must return DynamicTesseract.PolyBlockType itself, since the value is
        /// passed through with no conversion.
        /// </summary>
        internal static DynamicTesseract.PolyBlockType hmfois(iodfqm version, HandleRef handle)
        {
            if ((int)version == iodiil.agynah(8))
            {
                return iodfpk.buiafg(handle);
            }
            if ((int)version == iodiil.agynah(4))
            {
                return iodfpm.jsbfkl(handle);
            }
            throw new NotImplementedException(iodiio.agynar("#%8<%?#&#48e}u", 60241));
        }

        /// <summary>
        /// Same outputs as hmfoiq, but obtained from buiafh or jsbfkm.
        /// </summary>
        internal static int hmfoit(iodfqm version, HandleRef handle, iodfot level, out int left, out int top, out int right, out int bottom)
        {
            if ((int)version == iodiil.agynah(8))
            {
                return iodfpk.buiafh(handle, level, out left, out top, out right, out bottom);
            }
            if ((int)version == iodiil.agynah(4))
            {
                return iodfpm.jsbfkm(handle, level, out left, out top, out right, out bottom);
            }
            throw new NotImplementedException(iodiio.agynar("#%8<%?#&#48e}uwu", 58647));
        }

        /// <summary>
        /// Returns the IntPtr from buiafi or jsbfkn.
        /// </summary>
        internal static IntPtr hmfoiu(iodfqm version, HandleRef handle)
        {
            if ((int)version == iodiil.agynah(8))
            {
                return iodfpk.buiafi(handle);
            }
            if ((int)version == iodiil.agynah(4))
            {
                return iodfpm.jsbfkn(handle);
            }
            throw new NotImplementedException(iodiio.agynar("#%8<%?#&#48}vqtr", 62624));
        }

        /// <summary>
        /// Void handle call through buiafj or jsbfko.
        /// </summary>
        internal static void hmfoiv(iodfqm version, HandleRef handle)
        {
            if ((int)version == iodiil.agynah(8))
            {
                iodfpk.buiafj(handle);
                return;
            }
            if ((int)version == iodiil.agynah(4))
            {
                iodfpm.jsbfko(handle);
                return;
            }
            throw new NotImplementedException(iodiio.agynar("!)41!?#|~~qv", 60212));
        }

        /// <summary>
        /// Adds a level argument to the handle and returns the IntPtr from buiafk or jsbfkp.
        /// </summary>
        internal static IntPtr hmfoiw(iodfqm version, HandleRef handle, iodfot level)
        {
            if ((int)version == iodiil.agynah(8))
            {
                return iodfpk.buiafk(handle, level);
            }
            if ((int)version == iodiil.agynah(4))
            {
                return iodfpm.jsbfkp(handle, level);
            }
            throw new NotImplementedException(iodiio.agynar("#%8<%?#&#48}u", 61043));
        }

        /// <summary>
        /// Forwards level, padding and a second handle for image; left and top come back as out
        /// values from buiafl or jsbfkq, alongside the returned IntPtr.
        /// </summary>
        internal static IntPtr hmfoix(iodfqm version, HandleRef handle, iodfot level, int padding, HandleRef image, out int left, out int top)
        {
            if ((int)version == iodiil.agynah(8))
            {
                return iodfpk.buiafl(handle, level, padding, image, out left, out top);
            }
            if ((int)version == iodiil.agynah(4))
            {
                return iodfpm.jsbfkq(handle, level, padding, image, out left, out top);
            }
            throw new NotImplementedException(iodiio.agynar("#%8<%?#&#48}v{", 60054));
        }

        /// <summary>
        /// Int result for one level from buiafm or jsbfkr.
        /// </summary>
        internal static int hmfoiy(iodfqm version, HandleRef handle, iodfot level)
        {
            if ((int)version == iodiil.agynah(8))
            {
                return iodfpk.buiafm(handle, level);
            }
            if ((int)version == iodiil.agynah(4))
            {
                return iodfpm.jsbfkr(handle, level);
            }
            throw new NotImplementedException(iodiio.agynar("#%8<%?#&#48}s`", 59419));
        }

        /// <summary>
        /// Takes two iodfot values, level then element, in that order; swapping them changes the
        /// meaning of the call to buiafn or jsbfks.
        /// </summary>
        internal static int hmfoiz(iodfqm version, HandleRef handle, iodfot level, iodfot element)
        {
            if ((int)version == iodiil.agynah(8))
            {
                return iodfpk.buiafn(handle, level, element);
            }
            if ((int)version == iodiil.agynah(4))
            {
                return iodfpm.jsbfks(handle, level, element);
            }
            throw new NotImplementedException(iodiio.agynar("#%8<%?#&#48f}~xq", 60688));
        }

        /// <summary>
        /// Int result for a level from buiafo or jsbfkt; same shape as hmfoiy with different
        /// targets.
        /// </summary>
        internal static int hmfoja(iodfqm version, HandleRef handle, iodfot level)
        {
            if ((int)version == iodiil.agynah(8))
            {
                return iodfpk.buiafo(handle, level);
            }
            if ((int)version == iodiil.agynah(4))
            {
                return iodfpm.jsbfkt(handle, level);
            }
            throw new NotImplementedException(iodiio.agynar("#%8<%?#&#48}i", 58794));
        }

        /// <summary>
        /// Orientation, direction, order and angle are all set by buiafp or jsbfku; the method
        /// itself returns nothing.
        /// </summary>
        internal static void hmfojb(iodfqm version, HandleRef handle, out iodfos orientation, out iodfoz direction, out iodfoy order, out float angle)
        {
            if ((int)version == iodiil.agynah(8))
            {
                iodfpk.buiafp(handle, out orientation, out direction, out order, out angle);
                return;
            }
            if ((int)version == iodiil.agynah(4))
            {
                iodfpm.jsbfku(handle, out orientation, out direction, out order, out angle);
                return;
            }
            throw new NotImplementedException(iodiio.agynar("#%8<%?#&#48}g", 58801));
        }

        /// <summary>
        /// Handle query returning the IntPtr from buiafq or jsbfkv.
        /// </summary>
        internal static IntPtr hmfojc(iodfqm version, HandleRef handle)
        {
            if ((int)version == iodiil.agynah(8))
            {
                return iodfpk.buiafq(handle);
            }
            if ((int)version == iodiil.agynah(4))
            {
                return iodfpm.jsbfkv(handle);
            }
            throw new NotImplementedException(iodiio.agynar("#%8<%?#&#48*~%", 62048));
        }

        /// <summary>
        /// Void handle call routed to buiafr or jsbfkw.
        /// </summary>
        internal static void hmfojd(iodfqm version, HandleRef handle)
        {
            if ((int)version == iodiil.agynah(8))
            {
                iodfpk.buiafr(handle);
                return;
            }
            if ((int)version == iodiil.agynah(4))
            {
                iodfpm.jsbfkw(handle);
                return;
            }
            throw new NotImplementedException(iodiio.agynar("#%8<%?#&#48##", 59322));
        }

        /// <summary>
        /// Float for a level from buiafs or jsbfkx; an unmatched version throws rather than
        /// yielding a default number.
        /// </summary>
        internal static float hmfoje(iodfqm version, HandleRef handle, iodfot level)
        {
            if ((int)version == iodiil.agynah(8))
            {
                return iodfpk.buiafs(handle, level);
            }
            if ((int)version == iodiil.agynah(4))
            {
                return iodfpm.jsbfkx(handle, level);
            }
            throw new NotImplementedException(iodiio.agynar("#%8<%?#&#48~", 63137));
        }

        /// <summary>
        /// The six bools, size and id are all out values filled by buiaft or jsbfky, and the IntPtr
        /// result is returned beside them.
        /// </summary>
        internal static IntPtr hmfojf(iodfqm version, HandleRef handle, out bool first, out bool second, out bool third, out bool fourth, out bool fifth, out bool sixth, out int size, out int id)
        {
            if ((int)version == iodiil.agynah(8))
            {
                return iodfpk.buiaft(handle, out first, out second, out third, out fourth, out fifth, out sixth, out size, out id);
            }
            if ((int)version == iodiil.agynah(4))
            {
                return iodfpm.jsbfky(handle, out first, out second, out third, out fourth, out fifth, out sixth, out size, out id);
            }
            throw new NotImplementedException(iodiio.agynar("", 60293));
        }

        /// <summary>
        /// Bool from buiafu or jsbfkz; no false is produced here, so an unmatched version throws
        /// instead of reporting false.
        /// </summary>
        internal static bool hmfojg(iodfqm version, HandleRef handle)
        {
            if ((int)version == iodiil.agynah(8))
            {
                return iodfpk.buiafu(handle);
            }
            if ((int)version == iodiil.agynah(4))
            {
                return iodfpm.jsbfkz(handle);
            }
            throw new NotImplementedException(iodiio.agynar("#%8<%?#&#48}", 63190));
        }

        /// <summary>
        /// Bool query via buiafv or jsbfla.
        /// </summary>
        internal static bool hmfojh(iodfqm version, HandleRef handle)
        {
            if ((int)version == iodiil.agynah(8))
            {
                return iodfpk.buiafv(handle);
            }
            if ((int)version == iodiil.agynah(4))
            {
                return iodfpm.jsbfla(handle);
            }
            throw new NotImplementedException(iodiio.agynar("#%8<%?#&#48o", 61054));
        }

        /// <summary>
        /// IntPtr from buiafw or jsbflb.
        /// </summary>
        internal static IntPtr hmfoji(iodfqm version, HandleRef handle)
        {
            if ((int)version == iodiil.agynah(8))
            {
                return iodfpk.buiafw(handle);
            }
            if ((int)version == iodiil.agynah(4))
            {
                return iodfpm.jsbflb(handle);
            }
            throw new NotImplementedException(iodiio.agynar("", 59580));
        }

        /// <summary>
        /// Bool query via buiafx or jsbflc.
        /// </summary>
        internal static bool hmfojj(iodfqm version, HandleRef handle)
        {
            if ((int)version == iodiil.agynah(8))
            {
                return iodfpk.buiafx(handle);
            }
            if ((int)version == iodiil.agynah(4))
            {
                return iodfpm.jsbflc(handle);
            }
            throw new NotImplementedException(iodiio.agynar("#%8<%?#&}a", 59800));
        }

        /// <summary>
        /// Bool query via buiafy or jsbfld.
        /// </summary>
        internal static bool hmfojk(iodfqm version, HandleRef handle)
        {
            if ((int)version == iodiil.agynah(8))
            {
                return iodfpk.buiafy(handle);
            }
            if ((int)version == iodiil.agynah(4))
            {
                return iodfpm.jsbfld(handle);
            }
            throw new NotImplementedException(iodiio.agynar("#%8<%?#&#48", 62915));
        }

        /// <summary>
        /// Bool query via buiafz or jsbfle; same shape as hmfojk with different targets.
        /// </summary>
        internal static bool hmfojl(iodfqm version, HandleRef handle)
        {
            if ((int)version == iodiil.agynah(8))
            {
                return iodfpk.buiafz(handle);
            }
            if ((int)version == iodiil.agynah(4))
            {
                return iodfpm.jsbfle(handle);
            }
            throw new NotImplementedException(iodiio.agynar("#%8<%?#&#48", 57508));
        }

        /// <summary>
        /// IntPtr from buiaga or jsbflf.
        /// </summary>
        internal static IntPtr hmfojm(iodfqm version, HandleRef handle)
        {
            if ((int)version == iodiil.agynah(8))
            {
                return iodfpk.buiaga(handle);
            }
            if ((int)version == iodiil.agynah(4))
            {
                return iodfpm.jsbflf(handle);
            }
            throw new NotImplementedException(iodiio.agynar("", 59100));
        }

        /// <summary>
        /// Level-specific IntPtr from buiagb or jsbflg.
        /// </summary>
        internal static IntPtr hmfojn(iodfqm version, HandleRef handle, iodfot level)
        {
            if ((int)version == iodiil.agynah(8))
            {
                return iodfpk.buiagb(handle, level);
            }
            if ((int)version == iodiil.agynah(4))
            {
                return iodfpm.jsbflg(handle, level);
            }
            throw new NotImplementedException(iodiio.agynar("", 58644));
        }

        /// <summary>
        /// IntPtr from buiagc or jsbflh.
        /// </summary>
        internal static IntPtr hmfojo(iodfqm version, HandleRef handle)
        {
            if ((int)version == iodiil.agynah(8))
            {
                return iodfpk.buiagc(handle);
            }
            if ((int)version == iodiil.agynah(4))
            {
                return iodfpm.jsbflh(handle);
            }
            throw new NotImplementedException(iodiio.agynar("", 63616));
        }

        /// <summary>
        /// Void handle call through buiagd or jsbfli.
        /// </summary>
        internal static void hmfojp(iodfqm version, HandleRef handle)
        {
            if ((int)version == iodiil.agynah(8))
            {
                iodfpk.buiagd(handle);
                return;
            }
            if ((int)version == iodiil.agynah(4))
            {
                iodfpm.jsbfli(handle);
                return;
            }
            throw new NotImplementedException(iodiio.agynar("?sse;7>94v~uu", 59605));
        }

        /// <summary>
        /// Int from buiage or jsbflj.
        /// </summary>
        internal static int hmfojq(iodfqm version, HandleRef handle)
        {
            if ((int)version == iodiil.agynah(8))
            {
                return iodfpk.buiage(handle);
            }
            if ((int)version == iodiil.agynah(4))
            {
                return iodfpm.jsbflj(handle);
            }
            throw new NotImplementedException(iodiio.agynar("?sse;7>94uv`a}", 61070));
        }

        /// <summary>
        /// IntPtr from buiagf or jsbflk.
        /// </summary>
        internal static IntPtr hmfojr(iodfqm version, HandleRef handle)
        {
            if ((int)version == iodiil.agynah(8))
            {
                return iodfpk.buiagf(handle);
            }
            if ((int)version == iodiil.agynah(4))
            {
                return iodfpm.jsbflk(handle);
            }
            throw new NotImplementedException(iodiio.agynar("", 60039));
        }

        /// <summary>
        /// Float from buiagg or jsbfll for the handle alone.
        /// </summary>
        internal static float hmfojs(iodfqm version, HandleRef handle)
        {
            if ((int)version == iodiil.agynah(8))
            {
                return iodfpk.buiagg(handle);
            }
            if ((int)version == iodiil.agynah(4))
            {
                return iodfpm.jsbfll(handle);
            }
            throw new NotImplementedException(iodiio.agynar("", 62190));
        }

        /// <summary>
        /// Int result for text on a handle, via buiagh or jsbflm.
        /// </summary>
        internal static int hmfojt(iodfqm version, HandleRef handle, string text)
        {
            if ((int)version == iodiil.agynah(8))
            {
                return iodfpk.buiagh(handle, text);
            }
            if ((int)version == iodiil.agynah(4))
            {
                return iodfpm.jsbflm(handle, text);
            }
            throw new NotImplementedException(iodiio.agynar("", 62009));
        }

        /// <summary>
        /// Takes only text, with no handle, and returns the IntPtr from buiagi or jsbfln.
        /// </summary>
        internal static IntPtr hmfoju(iodfqm version, string text)
        {
            if ((int)version == iodiil.agynah(8))
            {
                return iodfpk.buiagi(text);
            }
            if ((int)version == iodiil.agynah(4))
            {
                return iodfpm.jsbfln(text);
            }
            throw new NotImplementedException(iodiio.agynar("", 61946));
        }

        /// <summary>
        /// Handle-free text call returning an IntPtr from buiagj or jsbflo.
        /// </summary>
        internal static IntPtr hmfojv(iodfqm version, string text)
        {
            if ((int)version == iodiil.agynah(8))
            {
                return iodfpk.buiagj(text);
            }
            if ((int)version == iodiil.agynah(4))
            {
                return iodfpm.jsbflo(text);
            }
            throw new NotImplementedException(iodiio.agynar("", 61588));
        }

        /// <summary>
        /// Text plus an int, no handle, forwarded to buiagk or jsbflp.
        /// </summary>
        internal static IntPtr hmfojw(iodfqm version, string text, int value)
        {
            if ((int)version == iodiil.agynah(8))
            {
                return iodfpk.buiagk(text, value);
            }
            if ((int)version == iodiil.agynah(4))
            {
                return iodfpm.jsbflp(text, value);
            }
            throw new NotImplementedException(iodiio.agynar("", 61328));
        }

        /// <summary>
        /// Text, pointer and int go in that order to buiagl or jsbflq; the pointer is raw, not a
        /// HandleRef.
        /// </summary>
        internal static IntPtr hmfojx(iodfqm version, string text, IntPtr pointer, int value)
        {
            if ((int)version == iodiil.agynah(8))
            {
                return iodfpk.buiagl(text, pointer, value);
            }
            if ((int)version == iodiil.agynah(4))
            {
                return iodfpm.jsbflq(text, pointer, value);
            }
            throw new NotImplementedException(iodiio.agynar("", 59584));
        }

        /// <summary>
        /// Handle-free text call to buiagm or jsbflr.
        /// </summary>
        internal static IntPtr hmfojy(iodfqm version, string text)
        {
            if ((int)version == iodiil.agynah(8))
            {
                return iodfpk.buiagm(text);
            }
            if ((int)version == iodiil.agynah(4))
            {
                return iodfpm.jsbflr(text);
            }
            throw new NotImplementedException(iodiio.agynar("", 63549));
        }

        /// <summary>
        /// Handle-free text call to buiagn or jsbfls.
        /// </summary>
        internal static IntPtr hmfojz(iodfqm version, string text)
        {
            if ((int)version == iodiil.agynah(8))
            {
                return iodfpk.buiagn(text);
            }
            if ((int)version == iodiil.agynah(4))
            {
                return iodfpm.jsbfls(text);
            }
            throw new NotImplementedException(iodiio.agynar("", 60042));
        }

        /// <summary>
        /// Void handle call through buiago or jsbflt.
        /// </summary>
        internal static void hmfoka(iodfqm version, HandleRef handle)
        {
            if ((int)version == iodiil.agynah(8))
            {
                iodfpk.buiago(handle);
                return;
            }
            if ((int)version == iodiil.agynah(4))
            {
                iodfpm.jsbflt(handle);
                return;
            }
            throw new NotImplementedException(iodiio.agynar("37908)xz~vp", 58078));
        }

        /// <summary>
        /// Void two-handle call through buiagp or jsbflu, in the order given.
        /// </summary>
        internal static void hmfokb(iodfqm version, HandleRef handle, HandleRef other)
        {
            if ((int)version == iodiil.agynah(8))
            {
                iodfpk.buiagp(handle, other);
                return;
            }
            if ((int)version == iodiil.agynah(4))
            {
                iodfpm.jsbflu(handle, other);
                return;
            }
            throw new NotImplementedException(iodiio.agynar("?sse;7>94wps", 57485));
        }

        /// <summary>
        /// IntPtr from buiagq or jsbflv.
        /// </summary>
        internal static IntPtr hmfokc(iodfqm version, HandleRef handle)
        {
            if ((int)version == iodiil.agynah(8))
            {
                return iodfpk.buiagq(handle);
            }
            if ((int)version == iodiil.agynah(4))
            {
                return iodfpm.jsbflv(handle);
            }
            throw new NotImplementedException(iodiio.agynar("", 62078));
        }

        /// <summary>
        /// Handle plus a raw pointer, returning the int from buiagr or jsbflw.
        /// </summary>
        internal static int hmfokd(iodfqm version, HandleRef handle, IntPtr pointer)
        {
            if ((int)version == iodiil.agynah(8))
            {
                return iodfpk.buiagr(handle, pointer);
            }
            if ((int)version == iodiil.agynah(4))
            {
                return iodfpm.jsbflw(handle, pointer);
            }
            throw new NotImplementedException(iodiio.agynar("<6683(0sq", 58484));
        }

        /// <summary>
        /// Two-handle call returning an int from buiags or jsbflx.
        /// </summary>
        internal static int hmfoke(iodfqm version, HandleRef handle, HandleRef other)
        {
            if ((int)version == iodiil.agynah(8))
            {
                return iodfpk.buiags(handle, other);
            }
            if ((int)version == iodiil.agynah(4))
            {
                return iodfpm.jsbflx(handle, other);
            }
            throw new NotImplementedException(iodiio.agynar("", 58449));
        }

        /// <summary>
        /// Int from buiagt or jsbfly for the handle.
        /// </summary>
        internal static int hmfokf(iodfqm version, HandleRef handle)
        {
            if ((int)version == iodiil.agynah(8))
            {
                return iodfpk.buiagt(handle);
            }
            if ((int)version == iodiil.agynah(4))
            {
                return iodfpm.jsbfly(handle);
            }
            throw new NotImplementedException(iodiio.agynar("#%8<%?/?8}&", 57518));
        }

        /// <summary>
        /// IntPtr from buiagu or jsbflz.
        /// </summary>
        internal static IntPtr hmfokg(iodfqm version, HandleRef handle)
        {
            if ((int)version == iodiil.agynah(8))
            {
                return iodfpk.buiagu(handle);
            }
            if ((int)version == iodiil.agynah(4))
            {
                return iodfpm.jsbflz(handle);
            }
            throw new NotImplementedException(iodiio.agynar("", 60557));
        }

        /// <summary>
        /// IntPtr from buiagv or jsbfma.
        /// </summary>
        internal static IntPtr hmfokh(iodfqm version, HandleRef handle)
        {
            if ((int)version == iodiil.agynah(8))
            {
                return iodfpk.buiagv(handle);
            }
            if ((int)version == iodiil.agynah(4))
            {
                return iodfpm.jsbfma(handle);
            }
            throw new NotImplementedException(iodiio.agynar("", 63584));
        }

        /// <summary>
        /// Int from buiagw or jsbfmb; like every member here, any version other than the two
        /// accepted values ends in NotImplementedException.
        /// </summary>
        internal static int hmfoki(iodfqm version, HandleRef handle)
        {
            if ((int)version == iodiil.agynah(8))
            {
                return iodfpk.buiagw(handle);
            }
            if ((int)version == iodiil.agynah(4))
            {
                return iodfpm.jsbfmb(handle);
            }
            throw new NotImplementedException(iodiio.agynar("", 63519));
        }
    }
}
