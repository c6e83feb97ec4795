/*
 * Declares, inside ueucqa, the native call shapes and data layouts it uses: Cdecl delegate types
 * whose parameters are raw pointers, pointer-sized nint values and small structs, and structs
 * whose fields sit in declared order as C structs do. A native function pointer is turned into one
 * of these delegates, and its arguments are pointers to the nested structs here or to other ueucqa
 * types. All but one delegate return ueucpx or nothing; the void ones each take a single pointer.
 * kmtteg alone returns bool. The delegates are private, so only code inside ueucqa can use them,
 * while the structs are visible across the assembly.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Reflection.Emit;
#nullable disable

#nullable disable

namespace Iron.Ocr.Extensions
{
  internal partial class ueucqa
  {
    /// <summary>
    /// Cdecl makes the caller clean the stack. This one passes nine nint arguments after the kmttfv
    /// pointer and the ueucpy value; kmttdn and kmttdo extend the same list to ten and eleven.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    private unsafe delegate 
    #nullable disable
    ueucpx kmttdm(ueucqa.kmttfv* nrbvfw, ueucpy nrbvfx, 
    #nullable disable
    nint nrbvfy, 
    #nullable disable
    nint nrbvfz, 
    #nullable disable
    nint nrbvga, 
    #nullable disable
    nint nrbvgb, 
    #nullable disable
    nint nrbvgc, 
    #nullable disable
    nint nrbvgd, 
    #nullable disable
    nint nrbvge, 
    #nullable disable
    nint nrbvgf, 
    #nullable disable
    nint nrbvgg);

    /// <summary>
    /// Same leading pair as kmttdm, followed by ten nint arguments, nrbvfy through nrbvgh.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    private unsafe delegate 
    #nullable disable
    ueucpx kmttdn(ueucqa.kmttfv* nrbvfw, ueucpy nrbvfx, 
    #nullable disable
    nint nrbvfy, 
    #nullable disable
    nint nrbvfz, 
    #nullable disable
    nint nrbvga, 
    #nullable disable
    nint nrbvgb, 
    #nullable disable
    nint nrbvgc, 
    #nullable disable
    nint nrbvgd, 
    #nullable disable
    nint nrbvge, 
    #nullable disable
    nint nrbvgf, 
    #nullable disable
    nint nrbvgg, 
    #nullable disable
    nint nrbvgh);

    /// <summary>
    /// Eleven trailing nint arguments, nrbvfy through nrbvgi; the delegate chosen must match the
    /// native parameter list position by position, so each count needs its own type.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    private unsafe delegate 
    #nullable disable
    ueucpx kmttdo(ueucqa.kmttfv* nrbvfw, ueucpy nrbvfx, 
    #nullable disable
    nint nrbvfy, 
    #nullable disable
    nint nrbvfz, 
    #nullable disable
    nint nrbvga, 
    #nullable disable
    nint nrbvgb, 
    #nullable disable
    nint nrbvgc, 
    #nullable disable
    nint nrbvgd, 
    #nullable disable
    nint nrbvge, 
    #nullable disable
    nint nrbvgf, 
    #nullable disable
    nint nrbvgg, 
    #nullable disable
    nint nrbvgh, 
    #nullable disable
    nint nrbvgi);

    /// <summary>
    /// Takes a kmttfv pointer and two pointer-sized integers; nint is 8 bytes in a 64-bit process
    /// and 4 bytes in a 32-bit one, like native intptr_t.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    private unsafe delegate 
    #nullable disable
    ueucpx kmttdp(ueucqa.kmttfv* nrbvfw, 
    #nullable disable
    nint nrbvfx, 
    #nullable disable
    nint nrbvfy);

    /// <summary>
    /// The byte pointer is passed as a raw address with no string marshaling, so the caller
    /// supplies memory already in whatever encoding and termination the native side reads.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    private unsafe delegate 
    #nullable disable
    ueucpx kmttdq(ueucqa.kmttfv* nrbvfw, byte* nrbvfx);

    /// <summary>
    /// kmttdr and kmttds share the kmttfz pointer and differ only in the second argument's type,
    /// ueucpv here and ueucpy in the next.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    private unsafe delegate 
    #nullable disable
    ueucpx kmttdr(ueucqa.kmttfz* nrbvfw, ueucpv nrbvfx);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    private unsafe delegate 
    #nullable disable
    ueucpx kmttds(ueucqa.kmttfz* nrbvfw, ueucpy nrbvfx);

    /// <summary>
    /// Both arguments are pointers, a kmttfv and a kmttgc.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    private unsafe delegate 
    #nullable disable
    ueucpx kmttdt(ueucqa.kmttfv* nrbvfw, ueucqa.kmttgc* nrbvfx);

    /// <summary>
    /// Same first argument as kmttdt, with a kmttfo pointer as the second.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    private unsafe delegate 
    #nullable disable
    ueucpx kmttdu(ueucqa.kmttfv* nrbvfw, ueucqa.kmttfo* nrbvfx);

    /// <summary>
    /// The kmttfw** argument gives the callee an address where it can store a kmttfw pointer for
    /// the caller to read after the call; kmttdw and kmttdx put an nint or a byte pointer before
    /// that slot.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    private unsafe delegate 
    #nullable disable
    ueucpx kmttdv(ueucqa.kmttft* nrbvfw, ueucqa.kmttfw** nrbvfx);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    private unsafe delegate 
    #nullable disable
    ueucpx kmttdw(ueucqa.kmttft* nrbvfw, 
    #nullable disable
    nint nrbvfx, ueucqa.kmttfw** nrbvfy);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    private unsafe delegate 
    #nullable disable
    ueucpx kmttdx(ueucqa.kmttft* nrbvfw, byte* nrbvfx, ueucqa.kmttfw** nrbvfy);

    /// <summary>
    /// Takes only a kmttfw pointer, such as one written by kmttdv, kmttdw or kmttdx, and returns
    /// nothing.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    private unsafe delegate 
    #nullable disable
    void kmttdy(ueucqa.kmttfw* nrbvfw);

    /// <summary>
    /// Goes from a kmttfw pointer to a kmttfx pointer written through the second argument; kmttea
    /// then takes that kmttfx pointer alone and kmtteb takes it with a ueucpv.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    private unsafe delegate 
    #nullable disable
    ueucpx kmttdz(ueucqa.kmttfw* nrbvfw, ueucqa.kmttfx** nrbvfx);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    private unsafe delegate 
    #nullable disable
    void kmttea(ueucqa.kmttfx* nrbvfw);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    private unsafe delegate 
    #nullable disable
    ueucpx kmtteb(ueucqa.kmttfx* nrbvfw, ueucpv nrbvfx);

    /// <summary>
    /// Same pointer-out shape, from kmttfu to kmttfy; kmtted takes the kmttfy pointer alone and
    /// kmttee pairs it with a kmttfo pointer.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    private unsafe delegate 
    #nullable disable
    ueucpx kmttec(ueucqa.kmttfu* nrbvfw, ueucqa.kmttfy** nrbvfx);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    private unsafe delegate void kmtted(ueucqa.kmttfy* nrbvfw);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    private unsafe delegate 
    #nullable disable
    ueucpx kmttee(ueucqa.kmttfy* nrbvfw, ueucqa.kmttfo* nrbvfx);

    /// <summary>
    /// Goes from a kmttft pointer to a kmttfp pointer written through the slot.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    private unsafe delegate 
    #nullable disable
    ueucpx kmttef(ueucqa.kmttft* nrbvfw, ueucqa.kmttfp** nrbvfx);

    /// <summary>
    /// The only delegate here without unsafe and with a bool result; kmttfj is passed by value as
    /// two 64-bit fields, and with no MarshalAs the bool return uses the default 4-byte BOOL
    /// marshaling, where any non-zero value reads as true.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    private delegate 
    #nullable disable
    bool kmtteg(ueucqa.kmttfj nrbvfw);

    /// <summary>
    /// First of eleven delegates, kmtteh through kmtter, that all start with a kmttga pointer, a
    /// ueucpv, a kmttgb by value, an nint and a kmttgc** slot; this one stops there, and each
    /// following one adds one more nint, up to ten in kmtter.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    private unsafe delegate 
    #nullable disable
    ueucpx kmtteh(ueucqa.kmttga* nrbvfw, 
    #nullable disable
    ueucpv nrbvfx, ueucqa.kmttgb nrbvfy, 
    #nullable disable
    nint nrbvfz, ueucqa.kmttgc** nrbvga);

    /// <summary>
    /// One extra nint, nrbvgb, after the kmttgc** slot.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    private unsafe delegate 
    #nullable disable
    ueucpx kmttei(ueucqa.kmttga* nrbvfw, 
    #nullable disable
    ueucpv nrbvfx, ueucqa.kmttgb nrbvfy, 
    #nullable disable
    nint nrbvfz, ueucqa.kmttgc** nrbvga, 
    #nullable disable
    nint nrbvgb);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    private unsafe delegate 
    #nullable disable
    ueucpx kmttej(ueucqa.kmttga* nrbvfw, 
    #nullable disable
    ueucpv nrbvfx, ueucqa.kmttgb nrbvfy, 
    #nullable disable
    nint nrbvfz, ueucqa.kmttgc** nrbvga, 
    #nullable disable
    nint nrbvgb, 
    #nullable disable
    nint nrbvgc);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    private unsafe delegate 
    #nullable disable
    ueucpx kmttek(ueucqa.kmttga* nrbvfw, 
    #nullable disable
    ueucpv nrbvfx, ueucqa.kmttgb nrbvfy, 
    #nullable disable
    nint nrbvfz, ueucqa.kmttgc** nrbvga, 
    #nullable disable
    nint nrbvgb, 
    #nullable disable
    nint nrbvgc, 
    #nullable disable
    nint nrbvgd);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    private unsafe delegate 
    #nullable disable
    ueucpx kmttel(ueucqa.kmttga* nrbvfw, 
    #nullable disable
    ueucpv nrbvfx, ueucqa.kmttgb nrbvfy, 
    #nullable disable
    nint nrbvfz, ueucqa.kmttgc** nrbvga, 
    #nullable disable
    nint nrbvgb, 
    #nullable disable
    nint nrbvgc, 
    #nullable disable
    nint nrbvgd, 
    #nullable disable
    nint nrbvge);

    /// <summary>
    /// Five trailing nint arguments, nrbvgb through nrbvgf.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    private unsafe delegate 
    #nullable disable
    ueucpx kmttem(ueucqa.kmttga* nrbvfw, 
    #nullable disable
    ueucpv nrbvfx, ueucqa.kmttgb nrbvfy, 
    #nullable disable
    nint nrbvfz, ueucqa.kmttgc** nrbvga, 
    #nullable disable
    nint nrbvgb, 
    #nullable disable
    nint nrbvgc, 
    #nullable disable
    nint nrbvgd, 
    #nullable disable
    nint nrbvge, 
    #nullable disable
    nint nrbvgf);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    private unsafe delegate 
    #nullable disable
    ueucpx kmtten(ueucqa.kmttga* nrbvfw, 
    #nullable disable
    ueucpv nrbvfx, ueucqa.kmttgb nrbvfy, 
    #nullable disable
    nint nrbvfz, ueucqa.kmttgc** nrbvga, 
    #nullable disable
    nint nrbvgb, 
    #nullable disable
    nint nrbvgc, 
    #nullable disable
    nint nrbvgd, 
    #nullable disable
    nint nrbvge, 
    #nullable disable
    nint nrbvgf, 
    #nullable disable
    nint nrbvgg);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    private unsafe delegate 
    #nullable disable
    ueucpx kmtteo(ueucqa.kmttga* nrbvfw, 
    #nullable disable
    ueucpv nrbvfx, ueucqa.kmttgb nrbvfy, 
    #nullable disable
    nint nrbvfz, ueucqa.kmttgc** nrbvga, 
    #nullable disable
    nint nrbvgb, 
    #nullable disable
    nint nrbvgc, 
    #nullable disable
    nint nrbvgd, 
    #nullable disable
    nint nrbvge, 
    #nullable disable
    nint nrbvgf, 
    #nullable disable
    nint nrbvgg, 
    #nullable disable
    nint nrbvgh);

    /// <summary>
    /// Eight trailing nint arguments, nrbvgb through nrbvgi.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    private unsafe delegate 
    #nullable disable
    ueucpx kmttep(ueucqa.kmttga* nrbvfw, 
    #nullable disable
    ueucpv nrbvfx, ueucqa.kmttgb nrbvfy, 
    #nullable disable
    nint nrbvfz, ueucqa.kmttgc** nrbvga, 
    #nullable disable
    nint nrbvgb, 
    #nullable disable
    nint nrbvgc, 
    #nullable disable
    nint nrbvgd, 
    #nullable disable
    nint nrbvge, 
    #nullable disable
    nint nrbvgf, 
    #nullable disable
    nint nrbvgg, 
    #nullable disable
    nint nrbvgh, 
    #nullable disable
    nint nrbvgi);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    private unsafe delegate 
    #nullable disable
    ueucpx kmtteq(ueucqa.kmttga* nrbvfw, 
    #nullable disable
    ueucpv nrbvfx, ueucqa.kmttgb nrbvfy, 
    #nullable disable
    nint nrbvfz, ueucqa.kmttgc** nrbvga, 
    #nullable disable
    nint nrbvgb, 
    #nullable disable
    nint nrbvgc, 
    #nullable disable
    nint nrbvgd, 
    #nullable disable
    nint nrbvge, 
    #nullable disable
    nint nrbvgf, 
    #nullable disable
    nint nrbvgg, 
    #nullable disable
    nint nrbvgh, 
    #nullable disable
    nint nrbvgi, 
    #nullable disable
    nint nrbvgj);

    /// <summary>
    /// Ten trailing nint arguments, nrbvgb through nrbvgk, the longest list in this family.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    private unsafe delegate 
    #nullable disable
    ueucpx kmtter(ueucqa.kmttga* nrbvfw, 
    #nullable disable
    ueucpv nrbvfx, ueucqa.kmttgb nrbvfy, 
    #nullable disable
    nint nrbvfz, ueucqa.kmttgc** nrbvga, 
    #nullable disable
    nint nrbvgb, 
    #nullable disable
    nint nrbvgc, 
    #nullable disable
    nint nrbvgd, 
    #nullable disable
    nint nrbvge, 
    #nullable disable
    nint nrbvgf, 
    #nullable disable
    nint nrbvgg, 
    #nullable disable
    nint nrbvgh, 
    #nullable disable
    nint nrbvgi, 
    #nullable disable
    nint nrbvgj, 
    #nullable disable
    nint nrbvgk);

    /// <summary>
    /// Takes a long by value, a long pointer and a kmttgb pointer through which the callee can
    /// write a whole kmttgb; kmttet takes such a kmttgb pointer alone.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    private unsafe delegate 
    #nullable disable
    ueucpx kmttes(long nrbvfw, long* nrbvfx, ueucqa.kmttgb* nrbvfy);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    private unsafe delegate 
    #nullable disable
    void kmttet(ueucqa.kmttgb* nrbvfw);

    /// <summary>
    /// Here kmttgb travels by value, so the callee gets its own copy of the long and of the long
    /// pointer, while the longs that pointer addresses stay shared with the caller; kmttev has the
    /// same shape without the void pointer.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    private unsafe delegate 
    #nullable disable
    ueucpx kmtteu(ueucpv nrbvfw, 
    #nullable disable
    ueucqa.kmttgb nrbvfx, 
    #nullable disable
    void* nrbvfy, ueucqa.kmttgc** nrbvfz);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    private unsafe delegate 
    #nullable disable
    ueucpx kmttev(ueucpv nrbvfw, 
    #nullable disable
    ueucqa.kmttgb nrbvfx, ueucqa.kmttgc** nrbvfy);

    /// <summary>
    /// kmttew through kmttfc all take a kmttgc pointer first; kmttew passes kmttgb by value, while
    /// kmttex through kmttfb pass, as the second argument, an address the callee can write through.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    private unsafe delegate 
    #nullable disable
    ueucpx kmttew(ueucqa.kmttgc* nrbvfw, 
    #nullable disable
    ueucqa.kmttgb nrbvfx);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    private unsafe delegate 
    #nullable disable
    ueucpx kmttex(ueucqa.kmttgc* nrbvfw, ueucqa.kmttgb* nrbvfx);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    private unsafe delegate 
    #nullable disable
    ueucpx kmttey(ueucqa.kmttgc* nrbvfw, 
    #nullable disable
    ueucpv* nrbvfx);

    /// <summary>
    /// kmttez and kmttfa have identical signatures but are separate delegate types, so an instance
    /// of one cannot be assigned to the other.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    private unsafe delegate 
    #nullable disable
    ueucpx kmttez(ueucqa.kmttgc* nrbvfw, 
    #nullable disable
    nint* nrbvfx);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    private unsafe delegate 
    #nullable disable
    ueucpx kmttfa(ueucqa.kmttgc* nrbvfw, 
    #nullable disable
    nint* nrbvfx);

    /// <summary>
    /// void** accepts the address of any pointer variable, so the callee can store an untyped
    /// pointer there.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    private unsafe delegate 
    #nullable disable
    ueucpx kmttfb(ueucqa.kmttgc* nrbvfw, 
    #nullable disable
    void** nrbvfx);

    /// <summary>
    /// Takes only the kmttgc pointer and returns nothing.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    private unsafe delegate void kmttfc(ueucqa.kmttgc* nrbvfw);

    /// <summary>
    /// Two byte pointers in sequence; kmttfg embeds this struct by value rather than pointing to
    /// it.
    /// </summary>
    public struct kmttff
    {
      public unsafe byte* rhwfgb;
      public unsafe byte* rhwfgc;
    }

    /// <summary>
    /// The embedded kmttff is laid out inline after bwtjlw, so in a 64-bit process this struct is
    /// 24 bytes: three 8-byte pointers.
    /// </summary>
    public struct kmttfg
    {
      public unsafe byte* bwtjlw;
      public ueucqa.kmttff bwtjlx;
    }

    /// <summary>
    /// A pointer to kmttfg plus a pointer-sized integer: 16 bytes in a 64-bit process, 8 in a
    /// 32-bit one.
    /// </summary>
    public struct kmttfh
    {
      public unsafe ueucqa.kmttfg* klvunq;
      public nint klvunr;
    }

    /// <summary>
    /// wmhdhz addresses a location holding byte pointers; wmhdia is pointer-sized like the other
    /// nint fields.
    /// </summary>
    public struct kmttfi
    {
      public unsafe byte** wmhdhz;
      public nint wmhdia;
    }

    /// <summary>
    /// Two 64-bit fields, 16 bytes with no padding; it is the by-value argument of kmtteg and
    /// appears both inline and by pointer in kmttfs.
    /// </summary>
    public struct kmttfj
    {
      public long frxyxp;
      public long frxyxq;
    }

    /// <summary>
    /// buteuw is declared without the unmanaged keyword, so it is a managed-convention function
    /// pointer; its parameter type, void*, is the type of buteux.
    /// </summary>
    public struct kmttfl
    {
      public unsafe delegate*<void*, void> buteuw;
      public unsafe void* buteux;
    }

    /// <summary>
    /// Fields in declared order: a ueucpw, two longs and three byte pointers; kmttfn.byfcsw holds a
    /// pointer to this struct alongside a pointer-sized integer.
    /// </summary>
    public struct kmttfm
    {
      public ueucpw lochho;
      public long lochhp;
      public long lochhq;
      public unsafe byte* lochhr;
      public unsafe byte* lochhs;
      public unsafe byte* lochht;
    }

    public struct kmttfn
    {
      public unsafe ueucqa.kmttfm* byfcsw;
      public nint byfcsx;
    }

    /// <summary>
    /// djaaig holds a kmttfj inline, while djaaih holds only the address of one.
    /// </summary>
    public struct kmttfs
    {
      public ueucqa.kmttfj djaaig;
      public unsafe ueucqa.kmttfj* djaaih;
    }

    /// <summary>
    /// A long plus a pointer to long; passed by value to the kmtteh family, kmtteu, kmttev and
    /// kmttew, and by pointer to kmttes, kmttet and kmttex.
    /// </summary>
    public struct kmttgb
    {
      public long vjiufs;
      public unsafe long* vjiuft;
    }
  }
}
