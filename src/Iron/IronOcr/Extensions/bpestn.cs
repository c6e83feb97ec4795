/*
 * Routes calls to one of two implementation classes, bpesto or bpestq, chosen by a bpesuq value
 * that every method takes as its first argument. Each method casts that value to int and tests it
 * first against bpeusp.vskuhm(5), then against bpeusp.vskuhm(6). It passes its remaining arguments
 * unchanged to the matching callee and returns that callee's result and out values. A value that
 * matches neither test makes the method throw NotImplementedException, with a message built by
 * bpeuss.vskuhw. Callers need a platform value that one of the two tests accepts, and apart from
 * that the methods impose no call order of their own.
 */
using System;
using System.Runtime.InteropServices;

namespace IronOcr.Extensions
{
	/// <summary>
	/// Has no fields, so nothing is cached or shared between calls. bpeusp.vskuhm runs again on
	/// every invocation: once when the first test matches and twice otherwise. No method here
	/// allocates, checks or releases a handle or pointer itself.
	/// </summary>
	internal static class bpestn
	{ 
		/// <summary>
		/// Let a be the result of bpeusp.vskuhm(5) and b the result of bpeusp.vskuhm(6). A platform
		/// equal to a goes to bpesto, one equal to b but not to a goes to bpestq, and anything else
		/// throws. If a and b were ever equal, bpestq could not be reached. Here handle, level,
		/// value, first and second are handed on in that order.
		/// </summary>
		internal static IntPtr plaekp(bpesuq platform, HandleRef handle, bpessx level, int value, IntPtr first, IntPtr second)
		{
			// The cast is needed because C# does not compare an enum such as bpesuq with an int
			// directly. It also means any integer held in the enum is tested, whether or not it
			// has a name.
			if ((int)platform == bpeusp.vskuhm(5))
				return bpesto.usrncq(handle, level, value, first, second);
			if ((int)platform == bpeusp.vskuhm(6))
				return bpestq.uuwbdg(handle, level, value, first, second);
			// Reached only when neither comparison matched. The message comes from bpeuss.vskuhw
			// applied to this method's own literal and number, so each method reports its own
			// text.
			throw new NotImplementedException(bpeuss.vskuhw("gZ#!<=;*4a,`.p3x!:,", 60459));
		}

		/// <summary>
		/// Returns the IntPtr exactly as the selected callee gives it. A zero pointer is not
		/// checked here and reaches the caller unchanged.
		/// </summary>
		internal static IntPtr plaekq(bpesuq platform, HandleRef handle)
		{
			if ((int)platform == bpeusp.vskuhm(5))
				return bpesto.usrncr(handle);
			if ((int)platform == bpeusp.vskuhm(6))
				return bpestq.uuwbdh(handle);
			throw new NotImplementedException(bpeuss.vskuhw("q|$x;<d1,$d.p3x!:,", 58435));
		}

		/// <summary>
		/// Has no result, so the caller learns of success only by the method returning without an
		/// exception. Any failure reporting beyond the unmatched-platform case rests with the
		/// callee.
		/// </summary>
		internal static void plaekr(bpesuq platform, HandleRef handle)
		{
			if ((int)platform == bpeusp.vskuhm(5))
			{
				bpesto.usrncs(handle);
				// This return is required. Without it, control would fall through to the second
				// comparison and, if that failed, reach the throw even after a successful call.
				return;
			}
			if ((int)platform == bpeusp.vskuhm(6))
			{
				bpestq.uuwbdi(handle);
				return;
			}
			throw new NotImplementedException(bpeuss.vskuhw("q|$x;<c!?,$ `&,787", 60647));
		}

		/// <summary>
		/// Takes no handle, so the platform alone selects the callee, and the returned pointer
		/// passes through untouched.
		/// </summary>
		internal static IntPtr plaeks(bpesuq platform)
		{
			if ((int)platform == bpeusp.vskuhm(5))
				return bpesto.usrnct();
			if ((int)platform == bpeusp.vskuhm(6))
				return bpestq.uuwbdj();
			throw new NotImplementedException(bpeuss.vskuhw("c|#p;2~( e$x#h%o)n1)(", 62813));
		}

		/// <summary>
		/// Same void dispatch as plaekr, but it reaches a different pair of callees, bpesto.usrncu
		/// and bpestq.uuwbdk.
		/// </summary>
		internal static void plaekt(bpesuq platform, HandleRef handle)
		{
			if ((int)platform == bpeusp.vskuhm(5))
			{
				bpesto.usrncu(handle);
				return;
			}
			if ((int)platform == bpeusp.vskuhm(6))
			{
				bpestq.uuwbdk(handle);
				return;
			}
			throw new NotImplementedException(bpeuss.vskuhw("q|$x;<c$ 'c&!:,%g$!:", 58627));
		}

		/// <summary>
		/// The chosen callee fills all four out arguments, which satisfies C# definite assignment.
		/// On the throw path none is assigned, but the exception stops the caller from reading
		/// them. The int result is the callee's and is not computed here.
		/// </summary>
		internal static int plaeku(bpesuq platform, HandleRef handle, out int count, out float first, out IntPtr pointer, out float second)
		{ 
			if ((int)platform == bpeusp.vskuhm(5))
				return bpesto.usrncv(handle, out count, out first, out pointer, out second);
			if ((int)platform == bpeusp.vskuhm(6))
				return bpestq.uuwbdl(handle, out count, out first, out pointer, out second);
			throw new NotImplementedException(bpeuss.vskuhw("d%#p4yg/2`)$&p&!><c,f}39d/%,%3*}", 60038));
		}

		/// <summary>
		/// name is forwarded without a null or empty check, so handling those cases rests with the
		/// callee. Both the out int and the int result come from it.
		/// </summary>
		internal static int plaekv(bpesuq platform, HandleRef handle, string name, out int value)
		{ 
			if ((int)platform == bpeusp.vskuhm(5))
				return bpesto.usrncw(handle, name, out value);
			if ((int)platform == bpeusp.vskuhm(6))
				return bpestq.uuwbdm(handle, name, out value);
			throw new NotImplementedException(bpeuss.vskuhw("d%#p4y<d$*3a,`.p-#3)5.$d,,", 62630));
		}

		/// <summary>
		/// Mirrors plaekv, except the out value is a double and the call goes to bpesto.usrncx or
		/// bpestq.uuwbdn.
		/// </summary>
		internal static int plaekw(bpesuq platform, HandleRef handle, string name, out double value)
		{ 
			if ((int)platform == bpeusp.vskuhm(5))
				return bpesto.usrncx(handle, name, out value);
			if ((int)platform == bpeusp.vskuhm(6))
				return bpestq.uuwbdn(handle, name, out value);
			throw new NotImplementedException(bpeuss.vskuhw("d%#p4x;2`)$&p&!><c,f}39d/%,%3*}", 58364));
		}

		/// <summary>
		/// value is forwarded without any range check, so negative or oversized numbers reach the
		/// callee as given.
		/// </summary>
		internal static IntPtr plaekx(bpesuq platform, HandleRef handle, int value)
		{
			if ((int)platform == bpeusp.vskuhm(5))
				return bpesto.usrncy(handle, value);
			if ((int)platform == bpeusp.vskuhm(6))
				return bpestq.uuwbdo(handle, value);
			throw new NotImplementedException(bpeuss.vskuhw("d%#p4h%&6d+)g}0",  60551));
		}

		/// <summary>
		/// Same argument shape as plaekx, and only the callees differ. Calling one in place of the
		/// other is not caught here.
		/// </summary>
		internal static IntPtr plaeky(bpesuq platform, HandleRef handle, int value)
		{
			if ((int)platform == bpeusp.vskuhm(5))
				return bpesto.usrncz(handle, value);
			if ((int)platform == bpeusp.vskuhm(6))
				return bpestq.uuwbdp(handle, value);
			throw new NotImplementedException(bpeuss.vskuhw("d%#p4oz%,)%c(0).$", 59779));
		}

		/// <summary>
		/// A query that takes only a handle and returns the callee's IntPtr untouched.
		/// </summary>
		internal static IntPtr plaekz(bpesuq platform, HandleRef handle)
		{
			if ((int)platform == bpeusp.vskuhm(5))
				return bpesto.usrnda(handle);
			if ((int)platform == bpeusp.vskuhm(6))
				return bpestq.uuwbdq(handle);
			throw new NotImplementedException(bpeuss.vskuhw("d%#p4k6d'#3*{c ", 62716));
		}

		/// <summary>
		/// Same shape as plaekv (string in, int out, int result), but it is routed to bpesto.usrndb
		/// or bpestq.uuwbdr, so the two methods are not interchangeable.
		/// </summary>
		internal static int plaela(bpesuq platform, HandleRef handle, string name, out int value)
		{
			if ((int)platform == bpeusp.vskuhm(5))
				return bpesto.usrndb(handle, name, out value);
			if ((int)platform == bpeusp.vskuhm(6))
				return bpestq.uuwbdr(handle, name, out value);
			throw new NotImplementedException(bpeuss.vskuhw("d%#p4d#*5a,`.p-#3)5.$d,,", 58097));
		}	

		internal static IntPtr plaelb(bpesuq platform, HandleRef handle)
		{
			if ((int)platform == bpeusp.vskuhm(5))
				return bpesto.usrndc(handle);
			if ((int)platform == bpeusp.vskuhm(6))
				return bpestq.uuwbds(handle);
			throw new NotImplementedException(bpeuss.vskuhw("d%#p4l(d)!3x|)", 57878));
		}

		/// <summary>
		/// Returns a bpessy value, the same type that plaelp accepts, taken directly from the
		/// callee without conversion.
		/// </summary>
		internal static bpessy plaelc(bpesuq platform, HandleRef handle)
		{
			if ((int)platform == bpeusp.vskuhm(5))
				return bpesto.usrndd(handle);
			if ((int)platform == bpeusp.vskuhm(6))
				return bpestq.uuwbdt(handle);
			throw new NotImplementedException(bpeuss.vskuhw("d%#p4l(d)!3x|)", 58203));
		}

		/// <summary>
		/// The name goes on unchecked, and the IntPtr result is returned as received.
		/// </summary>
		internal static IntPtr plaeld(bpesuq platform, HandleRef handle, string name)
		{
			if ((int)platform == bpeusp.vskuhm(5))
				return bpesto.usrnde(handle, name);
			if ((int)platform == bpeusp.vskuhm(6))
				return bpestq.uuwbdu(handle, name);
			throw new NotImplementedException(bpeuss.vskuhw("d%#p4f&4:d.c-3q", 59336));
		}	

		internal static IntPtr plaele(bpesuq platform, HandleRef handle)
		{
			if ((int)platform == bpeusp.vskuhm(5))
				return bpesto.usrndf(handle);
			if ((int)platform == bpeusp.vskuhm(6))
				return bpestq.uuwbdv(handle);
			throw new NotImplementedException(bpeuss.vskuhw("d%#p4n/0*a.$|1", 60401));
		}

		/// <summary>
		/// Both callees take the same handle and name pair in the same order, and nothing is
		/// returned to the caller.
		/// </summary>
		internal static void plaelf(bpesuq platform, HandleRef handle, string name)
		{
			if ((int)platform == bpeusp.vskuhm(5))
			{
				bpesto.usrndg(handle, name);
				return;
			}
			if ((int)platform == bpeusp.vskuhm(6))
			{
				bpestq.uuwbdw(handle, name);
				return;
			}
			throw new NotImplementedException(bpeuss.vskuhw("d%#p4a/9`)}%4 &", 60023));
		}

		/// <summary>
		/// The string result comes straight from the callee, and a null it returns is not replaced
		/// here.
		/// </summary>
		internal static string plaelg(bpesuq platform, HandleRef handle)
		{
			if ((int)platform == bpeusp.vskuhm(5))
				return bpesto.usrndh(handle);
			if ((int)platform == bpeusp.vskuhm(6))
				return bpestq.uuwbdx(handle);
			throw new NotImplementedException(bpeuss.vskuhw("d%#p4m#g3|/*3x|)", 58504));
		}

		internal static void plaelh(bpesuq platform, HandleRef handle, string name)
		{
			if ((int)platform == bpeusp.vskuhm(5))
			{
				bpesto.usrndi(handle, name);
				return;
			}
			if ((int)platform == bpeusp.vskuhm(6))
			{
				bpestq.uuwbdy(handle, name);
				return;
			}
			throw new NotImplementedException(bpeuss.vskuhw("7a#!l60/=)@/c/$)2$=a,2,",  60703));
		}

		internal static IntPtr plaeli(bpesuq platform, HandleRef handle)
		{
			if ((int)platform == bpeusp.vskuhm(5))
				return bpesto.usrndj(handle);
			if ((int)platform == bpeusp.vskuhm(6))
				return bpestq.uuwbdz(handle);
			throw new NotImplementedException(bpeuss.vskuhw("d%#p4(}1g/!|,", 57376));
		}

		/// <summary>
		/// Forwards eleven arguments in order. configCount is passed separately from configs, and
		/// size separately from names and values. Nothing here checks that these counts match the
		/// array lengths, so callers must keep them consistent, because a mismatch reaches the
		/// callee as is.
		/// </summary>
		internal static int plaelj(bpesuq platform, HandleRef handle, string path, string language, int mode, string[] configs, int configCount, string[] names, string[] values, nuint size, bool flag)
		{
			if ((int)platform == bpeusp.vskuhm(5))
				return bpesto.usrndk(handle, path, language, mode, configs, configCount, names, values, size, flag);
			if ((int)platform == bpeusp.vskuhm(6))
				return bpestq.uuwbea(handle, path, language, mode, configs, configCount, names, values, size, flag);
			throw new NotImplementedException(bpeuss.vskuhw("b)#;a/9t;1/3\".01g+%g6-4d#\u001f0/15$!6-0*$", 62245));
		}

		/// <summary>
		/// The callee's int result is returned without interpretation. What any particular value
		/// means is not decided here.
		/// </summary>
		internal static int plaelk(bpesuq platform, HandleRef handle)
		{ 
			if ((int)platform == bpeusp.vskuhm(5))
				return bpesto.usrndl(handle);
			if ((int)platform == bpeusp.vskuhm(6))
				return bpestq.uuwbeb(handle);
			throw new NotImplementedException(bpeuss.vskuhw("\u007fv%`3g/1&<c?(:!8.\0", 62918));
		}

		/// <summary>
		/// Argument order matters: handle goes first and other second to both callees. Swapping
		/// them at the call site changes which handle each callee sees.
		/// </summary>
		internal static int plaell(bpesuq platform, HandleRef handle, HandleRef other)
		{
			if ((int)platform == bpeusp.vskuhm(5))
				return bpesto.usrndm(handle, other);
			if ((int)platform == bpeusp.vskuhm(6))
				return bpestq.uuwbec(handle, other);
			throw new NotImplementedException(bpeuss.vskuhw("~sfc/1&<c?(:!8.4whc.i\u0001", 59925));
		} 

		/// <summary>
		/// name and pointer are forwarded together, and the pointer is not checked for zero.
		/// </summary>
		internal static int plaelm(bpesuq platform, HandleRef handle, string name, IntPtr pointer)
		{
			if ((int)platform == bpeusp.vskuhm(5))
				return bpesto.usrndn(handle, name, pointer);
			if ((int)platform == bpeusp.vskuhm(6))
				return bpestq.uuwbed(handle, name, pointer);
			throw new NotImplementedException(bpeuss.vskuhw("zz+n9)#m,(h$ c\u0002", 63594));
		}

		/// <summary>
		/// Takes two handles in fixed order and returns nothing.
		/// </summary>
		internal static void plaeln(bpesuq platform, HandleRef handle, HandleRef other)
		{
			if ((int)platform == bpeusp.vskuhm(5))
			{
				bpesto.usrndo(handle, other);
				return;
			}
			if ((int)platform == bpeusp.vskuhm(6))
			{
				bpestq.uuwbee(handle, other);
				return;
			}
			throw new NotImplementedException(bpeuss.vskuhw("8a1aq8k#7+j d,)i|", 58803));
		}

		internal static void plaelo(bpesuq platform, HandleRef handle, string name)
		{
			if ((int)platform == bpeusp.vskuhm(5))
			{
				bpesto.usrndp(handle, name);
				return;
			}
			if ((int)platform == bpeusp.vskuhm(6))
			{
				bpestq.uuwbef(handle, name);
				return;
			}
			throw new NotImplementedException(bpeuss.vskuhw("565>>f8k#7+j d,)i|", 57755));
		}

		/// <summary>
		/// mode has type bpessy, the type that plaelc returns, and is passed on unvalidated.
		/// </summary>
		internal static void plaelp(bpesuq platform, HandleRef handle, bpessy mode)
		{
			if ((int)platform == bpeusp.vskuhm(5))
			{
				bpesto.usrndq(handle, mode);
				return;
			}
			if ((int)platform == bpeusp.vskuhm(6))
			{
				bpestq.uuwbeg(handle, mode);
				return;
			}
			throw new NotImplementedException(bpeuss.vskuhw("8a5aj,K l#k ", 57456));
		}

		/// <summary>
		/// The four ints go on as given. Nothing here checks that width or height is positive or
		/// that the rectangle lies within any bounds.
		/// </summary>
		internal static void plaelq(bpesuq platform, HandleRef handle, int left, int top, int width, int height)
		{
			if ((int)platform == bpeusp.vskuhm(5))
			{
				bpesto.usrndr(handle, left, top, width, height);
				return;
			}
			if ((int)platform == bpeusp.vskuhm(6))
			{
				bpestq.uuwbeh(handle, left, top, width, height);
				return;
			}
			throw new NotImplementedException(bpeuss.vskuhw("8a4f,k k,+,x$l(", 57846));
		}

		/// <summary>
		/// Same handle, name and pointer shape as plaelm, but it is routed to usrnds or uuwbei.
		/// </summary>
		internal static int plaelr(bpesuq platform, HandleRef handle, string name, IntPtr pointer)
		{
			if ((int)platform == bpeusp.vskuhm(5))
				return bpesto.usrnds(handle, name, pointer);
			if ((int)platform == bpeusp.vskuhm(6))
				return bpestq.uuwbei(handle, name, pointer);
			throw new NotImplementedException(bpeuss.vskuhw("{z#m,(c,f(\"3m", 61341));
		}

		/// <summary>
		/// Takes a bare IntPtr rather than a HandleRef. Unlike the handle-based methods, the
		/// argument therefore keeps no managed object reachable during the call. The caller must
		/// keep alive whatever owns the pointer.
		/// </summary>
		internal static void plaels(bpesuq platform, IntPtr pointer)
		{
			if ((int)platform == bpeusp.vskuhm(5))
			{
				bpesto.usrndt(pointer);
				return;
			}
			if ((int)platform == bpeusp.vskuhm(6))
			{
				bpestq.uuwbej(pointer);
				return;
			}
			throw new NotImplementedException(bpeuss.vskuhw("c#9.4\"0a!`o %0)m(%`0x\"42=}", 58377));
		}

		/// <summary>
		/// Same bare-pointer shape as plaels, with different callees.
		/// </summary>
		internal static void plaelt(bpesuq platform, IntPtr pointer)
		{ 
			if ((int)platform == bpeusp.vskuhm(5))
			{
				bpesto.usrndu(pointer);
				return;
			}
			if ((int)platform == bpeusp.vskuhm(6))
			{
				bpestq.uuwbek(pointer);
				return;
			}
			throw new NotImplementedException(bpeuss.vskuhw("c.;/;&$`c$|'|,;m}'`;~+;{c", 60563));
		}

		/// <summary>
		/// This is the third method that takes only an IntPtr. The three differ only in their
		/// callees, so calling the wrong one is not detected here.
		/// </summary>
		internal static void plaelu(bpesuq platform, IntPtr pointer)
		{ 
			if ((int)platform == bpeusp.vskuhm(5))
			{
				bpesto.usrndv(pointer);
				return;
			}
			if ((int)platform == bpeusp.vskuhm(6))
			{
				bpestq.uuwbel(pointer);
				return;
			}
			throw new NotImplementedException(bpeuss.vskuhw("c.;/;&$ga!9w\"c'm)'a8x$-y.",61511));
		}

		/// <summary>
		/// Needs only the platform, and the returned string is passed back as is.
		/// </summary>
		internal static string plaelv(bpesuq platform)
		{
			if ((int)platform == bpeusp.vskuhm(5))
				return bpesto.usrndw();
			if ((int)platform == bpeusp.vskuhm(6))
				return bpestq.uuwbem();
			throw new NotImplementedException(bpeuss.vskuhw("b&$b!Ca!?*3~4,$|f1'x", 59232));
		}

		/// <summary>
		/// The callee assigns the four out ints, named left, top, right and bottom, and it also
		/// supplies the int result.
		/// </summary>
		internal static int plaelw(bpesuq platform, HandleRef handle, bpessx level, out int left, out int top, out int right, out int bottom)
		{ 
			if ((int)platform == bpeusp.vskuhm(5))
				return bpesto.usrndx(handle, level, out left, out top, out right, out bottom);
			if ((int)platform == bpeusp.vskuhm(6))
				return bpestq.uuwben(handle, level, out left, out top, out right, out bottom);
			throw new NotImplementedException(bpeuss.vskuhw("y-;+-`=1<9*}=0!;5t<y$\u0001)'!'|4?|,#-,.(3(;;", 63271));
		}

		internal static void plaelx(bpesuq platform, HandleRef handle)
		{
			if ((int)platform == bpeusp.vskuhm(5))
			{
				bpesto.usrndy(handle);
				return;
			}
			if ((int)platform == bpeusp.vskuhm(6))
			{
				bpestq.uuwbeo(handle);
				return;
			}
			throw new NotImplementedException(bpeuss.vskuhw("s%: ;yt!l s$'-h}", 57610));
		}

		/// <summary>
		/// Returns a DynamicTesseract.PolyBlockType exactly as the callee gives it, with no mapping
		/// or validation here.
		/// </summary>
		internal static DynamicTesseract.PolyBlockType plaely(bpesuq platform, HandleRef handle)
		{
			if ((int)platform == bpeusp.vskuhm(5))
				return bpesto.usrndz(handle);
			if ((int)platform == bpeusp.vskuhm(6))
				return bpestq.uuwbep(handle);
			throw new NotImplementedException(bpeuss.vskuhw("b)=;!`=$|\"/q5()g,|5-)*h-*q{,.4{", 63349));
		}

		/// <summary>
		/// Same parameter shape as plaelw, but the outs are named x1, y1, x2 and y2, and the call
		/// goes to bpesto.usrnea or bpestq.uuwbeq.
		/// </summary>
		internal static int plaelz(bpesuq platform, HandleRef handle, bpessx level, out int x1, out int y1, out int x2, out int y2)
		{
			if ((int)platform == bpeusp.vskuhm(5))
				return bpesto.usrnea(handle, level, out x1, out y1, out x2, out y2);
			if ((int)platform == bpeusp.vskuhm(6))
				return bpestq.uuwbeq(handle, level, out x1, out y1, out x2, out y2);
			throw new NotImplementedException(bpeuss.vskuhw("s ;<t\"90=+l &9!1u$'a4|#5 9);**|\"0ef`w,0!<b", 58798));
		}

		internal static IntPtr plaema(bpesuq platform, HandleRef handle)
		{
			if ((int)platform == bpeusp.vskuhm(5))
				return bpesto.usrneb(handle);
			if ((int)platform == bpeusp.vskuhm(6))
				return bpestq.uuwber(handle);
			throw new NotImplementedException(bpeuss.vskuhw("e){!n;$ `&,`s&1~/ao/<!}9)e", 58205));
		}

		/// <summary>
		/// A void call on a single handle. It returns right after the callee so that a successful
		/// call never reaches the throw.
		/// </summary>
		internal static void plaemb(bpesuq platform, HandleRef handle)
		{
			if ((int)platform == bpeusp.vskuhm(5))
			{
				bpesto.usrnec(handle);
				return;
			}
			if ((int)platform == bpeusp.vskuhm(6))
			{
				bpestq.uuwbes(handle);
				return;
			}
			throw new NotImplementedException(bpeuss.vskuhw("d(9*$;#`+9+b).!8.8d)`#c&$`#d,1.", 62276));
		}

		/// <summary>
		/// level is forwarded with the handle and plays no part in choosing the callee.
		/// </summary>
		internal static IntPtr plaemc(bpesuq platform, HandleRef handle, bpessx level)
		{
			if ((int)platform == bpeusp.vskuhm(5))
				return bpesto.usrned(handle, level);
			if ((int)platform == bpeusp.vskuhm(6))
				return bpestq.uuwbet(handle, level);
			throw new NotImplementedException(bpeuss.vskuhw("x!:&<c<9}  ,c+1.\"{&,`s8$4{!,5|d}a.cl*{(*a#", 58852));
		}

		/// <summary>
		/// Mixes inputs and outputs. handle, level, value and other go in, left and top come back
		/// through out, and the IntPtr result is the callee's.
		/// </summary>
		internal static IntPtr plaemd(bpesuq platform, HandleRef handle, bpessx level, int value, HandleRef other, out int left, out int top)
		{
			if ((int)platform == bpeusp.vskuhm(5))
				return bpesto.usrnee(handle, level, value, other, out left, out top);
			if ((int)platform == bpeusp.vskuhm(6))
				return bpestq.uuwbeu(handle, level, value, other, out left, out top);
			throw new NotImplementedException(bpeuss.vskuhw("x!:&<c<9}  ,c+1.\"{&,`s.6(6a% 5\"a)efq!<>)`(.#?b|", 60732));
		}

		internal static int plaeme(bpesuq platform, HandleRef handle, bpessx level)
		{
			if ((int)platform == bpeusp.vskuhm(5))
				return bpesto.usrnef(handle, level);
			if ((int)platform == bpeusp.vskuhm(6))
				return bpestq.uuwbev(handle, level);
			throw new NotImplementedException(bpeuss.vskuhw("a?|&>w`}3!}4q.?%a=", 62670));
		}

		/// <summary>
		/// level and element are both bpessx and are passed in that order. Swapping them would
		/// type-check and is not detected.
		/// </summary>
		internal static int plaemf(bpesuq platform, HandleRef handle, bpessx level, bpessx element)
		{
			if ((int)platform == bpeusp.vskuhm(5))
				return bpesto.usrneg(handle, level, element);
			if ((int)platform == bpeusp.vskuhm(6))
				return bpestq.uuwbew(handle, level, element);
			throw new NotImplementedException(bpeuss.vskuhw("c={,a&9t  ,c+1.\"{&,`s8$4{!,5|d}", 62371));
		}

		internal static int plaemg(bpesuq platform, HandleRef handle, bpessx level)
		{
			if ((int)platform == bpeusp.vskuhm(5))
				return bpesto.usrneh(handle, level);
			if ((int)platform == bpeusp.vskuhm(6))
				return bpestq.uuwbex(handle, level);
			throw new NotImplementedException(bpeuss.vskuhw("v^|39{<?a%(f(&5*q:2'l}/=%1;b%", 63401));
		}

		/// <summary>
		/// Fills four out values of different types (bpessw, bpestd, bpestc and float) from the
		/// callee and returns nothing else.
		/// </summary>
		internal static void plaemh(bpesuq platform, HandleRef handle, out bpessw orientation, out bpestd direction, out bpestc order, out float angle)
		{
			if ((int)platform == bpeusp.vskuhm(5))
			{
				bpesto.usrnei(handle, out orientation, out direction, out order, out angle);
				return;
			}
			if ((int)platform == bpeusp.vskuhm(6))
			{
				bpestq.uuwbey(handle, out orientation, out direction, out order, out angle);
				return;
			}
			throw new NotImplementedException(bpeuss.vskuhw("c!9}  ,6\"a%(.|/?==n,+!{>=%l,0d", 59116));
		}

		internal static IntPtr plaemi(bpesuq platform, HandleRef handle)
		{
			if ((int)platform == bpeusp.vskuhm(5))
				return bpesto.usrnej(handle);
			if ((int)platform == bpeusp.vskuhm(6))
				return bpestq.uuwbez(handle);
			throw new NotImplementedException(bpeuss.vskuhw("a.&`1))~\"3 5e.}", 59797));
		}

		internal static void plaemj(bpesuq platform, HandleRef handle)
		{
			if ((int)platform == bpeusp.vskuhm(5))
			{
				bpesto.usrnek(handle);
				return;
			}
			if ((int)platform == bpeusp.vskuhm(6))
			{
				bpestq.uuwbfa(handle);
				return;
			}
			throw new NotImplementedException(bpeuss.vskuhw("c={,h>.a-3n h!`8", 62200));
		}

		/// <summary>
		/// The float result is passed through with no rounding or clamping.
		/// </summary>
		internal static float plaemk(bpesuq platform, HandleRef handle, bpessx level)
		{
			if ((int)platform == bpeusp.vskuhm(5))
				return bpesto.usrnel(handle, level);
			if ((int)platform == bpeusp.vskuhm(6))
				return bpestq.uuwbfb(handle, level);
			throw new NotImplementedException(bpeuss.vskuhw("q`/3l;x>?)``8#`(`&?k l><@3c{-,", 63270));
		}

		/// <summary>
		/// The callee assigns eight out values in parameter order, six bools followed by two ints,
		/// and also supplies the IntPtr result.
		/// </summary>
		internal static IntPtr plaeml(bpesuq platform, HandleRef handle, out bool flag1, out bool flag2, out bool flag3, out bool flag4, out bool flag5, out bool flag6, out int value1, out int value2)
		{
			if ((int)platform == bpeusp.vskuhm(5))
				return bpesto.usrnem(handle, out flag1, out flag2, out flag3, out flag4, out flag5, out flag6, out value1, out value2);
			if ((int)platform == bpeusp.vskuhm(6))
				return bpestq.uuwbfc(handle, out flag1, out flag2, out flag3, out flag4, out flag5, out flag6, out value1, out value2);
			throw new NotImplementedException(bpeuss.vskuhw("x!:&<l!>c-8s \u007f)<y&&>><.y0$m+$4m(l|($e6 5m", 63258));
		}

		/// <summary>
		/// The bool result is the callee's, and false is not distinguished from an error here.
		/// </summary>
		internal static bool plaemm(bpesuq platform, HandleRef handle)
		{
			if ((int)platform == bpeusp.vskuhm(5))
				return bpesto.usrnen(handle);
			if ((int)platform == bpeusp.vskuhm(6))
				return bpestq.uuwbfd(handle);
			throw new NotImplementedException(bpeuss.vskuhw("`&9$9}=?,", 61038));
		}

		internal static bool plaemn(bpesuq platform, HandleRef handle)
		{
			if ((int)platform == bpeusp.vskuhm(5))
				return bpesto.usrneo(handle);
			if ((int)platform == bpeusp.vskuhm(6))
				return bpestq.uuwbfe(handle);
			throw new NotImplementedException(bpeuss.vskuhw("`&}6%(4>#!",  60822));
		}

		internal static IntPtr plaemo(bpesuq platform, HandleRef handle)
		{
			if ((int)platform == bpeusp.vskuhm(5))
				return bpesto.usrnep(handle);
			if ((int)platform == bpeusp.vskuhm(6))
				return bpestq.uuwbff(handle);
			throw new NotImplementedException(bpeuss.vskuhw("d%$4&da!`+9+b).!8.%fg/ x&$`ei$*'~\u00018*\u00062(",  57483));
		}

		internal static bool plaemp(bpesuq platform, HandleRef handle)
		{
			if ((int)platform == bpeusp.vskuhm(5))
				return bpesto.usrneq(handle);
			if ((int)platform == bpeusp.vskuhm(6))
				return bpestq.uuwbfg(handle);
			throw new NotImplementedException(bpeuss.vskuhw("q`6&!:#`(`&?k l><@!f4 9c$>\"",  59772));
		}

		internal static bool plaemq(bpesuq platform, HandleRef handle)
		{
			if ((int)platform == bpeusp.vskuhm(5))
				return bpesto.usrner(handle);
			if ((int)platform == bpeusp.vskuhm(6))
				return bpestq.uuwbfh(handle);
			throw new NotImplementedException(bpeuss.vskuhw("`&6!++-j-t=%, \";6k <`>\"7'",  63392));
		}

		/// <summary>
		/// Another handle-only bool query, routed to usrnes or uuwbfi.
		/// </summary>
		internal static bool plaemr(bpesuq platform, HandleRef handle)
		{
			if ((int)platform == bpeusp.vskuhm(5))
				return bpesto.usrnes(handle);
			if ((int)platform == bpeusp.vskuhm(6))
				return bpestq.uuwbfi(handle);
			throw new NotImplementedException(bpeuss.vskuhw("`&k!0~\u007f <`>\"7'", 60315));
		}

		internal static IntPtr plaems(bpesuq platform, HandleRef handle)
		{
			if ((int)platform == bpeusp.vskuhm(5))
				return bpesto.usrnet(handle);
			if ((int)platform == bpeusp.vskuhm(6))
				return bpestq.uuwbfj(handle);
			throw new NotImplementedException(bpeuss.vskuhw("g!#0$)g&4$a!`+9+b).!8.>b(a#c&$`o#+~o!(\u00073$", 58184));
		}	

		/// <summary>
		/// level goes on with the handle, and the IntPtr result is returned as received.
		/// </summary>
		internal static IntPtr plaemt(bpesuq platform, HandleRef handle, bpessx level)
		{
			if ((int)platform == bpeusp.vskuhm(5))
				return bpesto.usrneu(handle, level);
			if ((int)platform == bpeusp.vskuhm(6))
				return bpestq.uuwbfk(handle, level);
			throw new NotImplementedException(bpeuss.vskuhw("c::{,a&9zk -|2(.}.~|\",\u0014\u00067{,.)d 0.`Np4-m=m>><", 61057));
		}

		internal static IntPtr plaemu(bpesuq platform, HandleRef handle)
		{
			if ((int)platform == bpeusp.vskuhm(5))
				return bpesto.usrnev(handle);
			if ((int)platform == bpeusp.vskuhm(6))
				return bpestq.uuwbfl(handle);
			throw new NotImplementedException(bpeuss.vskuhw("g!#0$zz64=+l &9!pp8-g(52y'l}/=",  59009));
		}

		/// <summary>
		/// Void handle call. The explicit returns keep a matched platform from reaching the
		/// exception.
		/// </summary>
		internal static void plaemv(bpesuq platform, HandleRef handle)
		{
			if ((int)platform == bpeusp.vskuhm(5))
			{
				bpesto.usrnew(handle);
				return;
			}
			if ((int)platform == bpeusp.vskuhm(6))
			{
				bpestq.uuwbfm(handle);
				return;
			}
			throw new NotImplementedException(bpeuss.vskuhw("r2-&!'xk v`<c5m+$zk?-2!", 62769));
		}

		/// <summary>
		/// Returns the callee's int for the handle unchanged.
		/// </summary>
		internal static int plaemw(bpesuq platform, HandleRef handle)
		{
			if ((int)platform == bpeusp.vskuhm(5))
				return bpesto.usrnex(handle);
			if ((int)platform == bpeusp.vskuhm(6))
				return bpestq.uuwbfn(handle);
			throw new NotImplementedException(bpeuss.vskuhw("q`%``xcz `0k?(z'\u000b!c9x<<}", 62959));
		}

		internal static IntPtr plaemx(bpesuq platform, HandleRef handle)
		{
			if ((int)platform == bpeusp.vskuhm(5))
				return bpesto.usrney(handle);
			if ((int)platform == bpeusp.vskuhm(6))
				return bpestq.uuwbfo(handle);
			throw new NotImplementedException(bpeuss.vskuhw("x!=%#xqa!`<k$\"><}) \"",  58977));
		}

		/// <summary>
		/// Returns the callee's float for the handle without adjustment.
		/// </summary>
		internal static float plaemy(bpesuq platform, HandleRef handle)
		{
			if ((int)platform == bpeusp.vskuhm(5))
				return bpesto.usrnez(handle);
			if ((int)platform == bpeusp.vskuhm(6))
				return bpestq.uuwbfp(handle);
			throw new NotImplementedException(bpeuss.vskuhw("y.(!x%xqa!`<k$\"><}y<| \"",  60896));
		}

		/// <summary>
		/// The int result for handle and name comes straight from the callee.
		/// </summary>
		internal static int plaemz(bpesuq platform, HandleRef handle, string name)
		{
			if ((int)platform == bpeusp.vskuhm(5))
				return bpesto.usrnfa(handle, name);
			if ((int)platform == bpeusp.vskuhm(6))
				return bpestq.uuwbfq(handle, name);
			throw new NotImplementedException(bpeuss.vskuhw("yx%``xqa!`<k$\"><}w~x \"", 63216));
		}

		/// <summary>
		/// Needs no handle, so only the platform and name reach the callee.
		/// </summary>
		internal static IntPtr plaena(bpesuq platform, string name)
		{
			if ((int)platform == bpeusp.vskuhm(5))
				return bpesto.usrnfb(name);
			if ((int)platform == bpeusp.vskuhm(6))
				return bpestq.uuwbfr(name);
			throw new NotImplementedException(bpeuss.vskuhw("n{!{c{|#s)-:,", 57873));
		}

		internal static IntPtr plaenb(bpesuq platform, string name)
		{
			if ((int)platform == bpeusp.vskuhm(5))
				return bpesto.usrnfc(name);
			if ((int)platform == bpeusp.vskuhm(6))
				return bpestq.uuwbfs(name);
			throw new NotImplementedException(bpeuss.vskuhw("w(ic{|#s))(`x", 60797));
		}

		/// <summary>
		/// name and value are forwarded in that order, and neither is validated.
		/// </summary>
		internal static IntPtr plaenc(bpesuq platform, string name, int value)
		{
			if ((int)platform == bpeusp.vskuhm(5))
				return bpesto.usrnfd(name, value);
			if ((int)platform == bpeusp.vskuhm(6))
				return bpestq.uuwbft(name, value);
			throw new NotImplementedException(bpeuss.vskuhw("y{8j cpo(h ;*|<=<n!,(", 61975));
		}

		/// <summary>
		/// name, pointer and value are forwarded in that order, and the pointer is not checked for
		/// zero.
		/// </summary>
		internal static IntPtr plaend(bpesuq platform, string name, IntPtr pointer, int value)
		{
			if ((int)platform == bpeusp.vskuhm(5))
				return bpesto.usrnfe(name, pointer, value);
			if ((int)platform == bpeusp.vskuhm(6))
				return bpestq.uuwbfu(name, pointer, value);
			throw new NotImplementedException(bpeuss.vskuhw("o((#c&%|* !<*8 &r<c3#0y6`.4!", 61566));
		}

		internal static IntPtr plaene(bpesuq platform, string name)
		{
			if ((int)platform == bpeusp.vskuhm(5))
				return bpesto.usrnff(name);
			if ((int)platform == bpeusp.vskuhm(6))
				return bpestq.uuwbfv(name);
			throw new NotImplementedException(bpeuss.vskuhw("oe#3h|&`(h6,:+|&`", 57864));
		}

		/// <summary>
		/// Needs only a string, and the IntPtr result is returned without checking.
		/// </summary>
		internal static IntPtr plaenf(bpesuq platform, string name)
		{
			if ((int)platform == bpeusp.vskuhm(5))
				return bpesto.usrnfg(name);
			if ((int)platform == bpeusp.vskuhm(6))
				return bpestq.uuwbfw(name);
			throw new NotImplementedException(bpeuss.vskuhw("ycmb     /7 tf+`", 58041));
		}

		internal static void plaeng(bpesuq platform, HandleRef handle)
		{
			if ((int)platform == bpeusp.vskuhm(5))
			{
				bpesto.usrnfh(handle);
				return;
			}
			if ((int)platform == bpeusp.vskuhm(6))
			{
				bpestq.uuwbfx(handle);
				return;
			}
			throw new NotImplementedException(bpeuss.vskuhw("c'.(e'9  ,2&'%a| r%c'3{'%\u001f;=)", 59382));
		}

		/// <summary>
		/// Two handles are passed in fixed order, and nothing is returned.
		/// </summary>
		internal static void plaenh(bpesuq platform, HandleRef handle, HandleRef other)
		{
			if ((int)platform == bpeusp.vskuhm(5))
			{
				bpesto.usrnfi(handle, other);
				return;
			}
			if ((int)platform == bpeusp.vskuhm(6))
			{
				bpestq.uuwbfy(handle, other);
				return;
			}
			throw new NotImplementedException(bpeuss.vskuhw("d { !<6z7.+'!l c>.|\u000b(l{ ~", 62922));
		}

		internal static IntPtr plaeni(bpesuq platform, HandleRef handle)
		{
			if ((int)platform == bpeusp.vskuhm(5))
				return bpesto.usrnfj(handle);
			if ((int)platform == bpeusp.vskuhm(6))
				return bpestq.uuwbfz(handle);
			throw new NotImplementedException(bpeuss.vskuhw("e-=!c#9}  ,o ~i+|&r({.", 57587));
		}

		/// <summary>
		/// Mixes a HandleRef with a bare IntPtr, and only the first is wrapped to keep its owner
		/// reachable.
		/// </summary>
		internal static int plaenj(bpesuq platform, HandleRef handle, IntPtr pointer)
		{
			if ((int)platform == bpeusp.vskuhm(5))
				return bpesto.usrnfk(handle, pointer);
			if ((int)platform == bpeusp.vskuhm(6))
				return bpestq.uuwbga(handle, pointer);
			throw new NotImplementedException(bpeuss.vskuhw("x9!|+{.|\u000b(l{~<|5l&.|:", 60909));
		}

		/// <summary>
		/// The int result for the handle pair is the callee's, with handle first and other second.
		/// </summary>
		internal static int plaenk(bpesuq platform, HandleRef handle, HandleRef other)
		{
			if ((int)platform == bpeusp.vskuhm(5))
				return bpesto.usrnfl(handle, other);
			if ((int)platform == bpeusp.vskuhm(6))
				return bpestq.uuwbgb(handle, other);
			throw new NotImplementedException(bpeuss.vskuhw("x9!|+{. s <{.c+.#!<?(l1Q,&!<|)~yzn,.,",  58851));
		}

		internal static int plaenl(bpesuq platform, HandleRef handle)
		{
			if ((int)platform == bpeusp.vskuhm(5))
				return bpesto.usrnfm(handle);
			if ((int)platform == bpeusp.vskuhm(6))
				return bpestq.uuwbgc(handle);
			throw new NotImplementedException(bpeuss.vskuhw("b.?&4m{ l <{.c+.!<?(l\u0007-|7%", 58381));
		}

		/// <summary>
		/// Handle-only query whose IntPtr result is returned without a zero check.
		/// </summary>
		internal static IntPtr plaenm(bpesuq platform, HandleRef handle)
		{
			if ((int)platform == bpeusp.vskuhm(5))
				return bpesto.usrnfn(handle);
			if ((int)platform == bpeusp.vskuhm(6))
				return bpestq.uuwbgd(handle);
			throw new NotImplementedException(bpeuss.vskuhw("d)&xx)~p{ l <{.c+.!<?(l,1&)\u0018ooopa!%||7 e$d|~", 57856));
		}

		internal static IntPtr plaenn(bpesuq platform, HandleRef handle)
		{
			if ((int)platform == bpeusp.vskuhm(5))
				return bpesto.usrnfo(handle);
			if ((int)platform == bpeusp.vskuhm(6))
				return bpestq.uuwbge(handle);
			throw new NotImplementedException(bpeuss.vskuhw("y!<!C {~zxo+ 9!o>~.|*&~z{)\u0018ooo)`%-&g ~l~ yi#/+''c+,y'|k {x",61929));
		}

		/// <summary>
		/// Like every method above, it returns the chosen callee's int and throws when the platform
		/// matches neither test.
		/// </summary>
		internal static int plaeno(bpesuq platform, HandleRef handle)
		{
			if ((int)platform == bpeusp.vskuhm(5))
				return bpesto.usrnfp(handle);
			if ((int)platform == bpeusp.vskuhm(6))
				return bpestq.uuwbgf(handle);
			throw new NotImplementedException(bpeuss.vskuhw("f>=<G }}nnjt+j ~lmp<`.fk +z}m?g+`&lnk,-~)|+/,",60291));
		}
	}
}
