/*
 * Each public method wraps one native call for the object whose pointer is held in xaluhm. It
 * picks one of two native entry tables, cbubfm or cbubfn, by the static flag iodhae.ochtgf.
 * String, byte-buffer and object arguments are first turned into iodhau wrappers, and each wrapper
 * is disposed in its own finally block once the call returns or throws. Every call ends by passing
 * its error output to nrcuae, or to ehlipg together with a returned pointer. In the ehlipg case, a
 * non-zero returned pointer replaces xaluhm unless the method hands it back to the caller instead.
 */
using System;

namespace IronOcr.Extensions {
  internal sealed partial class iodham : iodhjo<byte>, iodhjk, IDisposable, IEquatable<iodhjo<byte>>, IComparable<iodhjo<byte>>, iodhau
  {
    private sealed partial class cspqqp : iodhaw
    {
      /// <summary>
      /// Takes one iodhbe object and two strings. Each conversion sits in its own try block, so if
      /// iodhak.iayiaf throws for the second string, the source and first-string wrappers are still
      /// disposed, in reverse order of creation.
      /// </summary>
      public void dylpsc(iodhbe source, string first, string second, iodhgn mode, double value)
      {
        iodhau sourceHandle = iodhbe.jmvxov(source);
        try
        {
          iodhau firstHandle = iodhak.iayiaf(first);
          try
          {
            iodhau secondHandle = iodhak.iayiaf(second);
            try
            {
              IntPtr error = IntPtr.Zero;
              // The cbubfm and cbubfn tables take the same arguments, so the two branches differ
              // only in which entry point runs; every method in this class branches on the same
              // flag.
              if (iodhae.ochtgf)
              {
                // Enum values are widened through int and ulong to pointer size. For example, a
                // mode whose underlying value is 3 becomes int 3, then ulong 3, then UIntPtr 3.
                iodham.cspqqo.cbubfm.iwyija(xaluhm, sourceHandle.xaluhm, firstHandle.xaluhm, secondHandle.xaluhm, (UIntPtr)(ulong)(int)mode, value, out error);
              }
              else
              {
                iodham.cspqqo.cbubfn.pglwvu(xaluhm, sourceHandle.xaluhm, firstHandle.xaluhm, secondHandle.xaluhm, (UIntPtr)(ulong)(int)mode, value, out error);
              }
              // The error is checked inside the innermost try, while all three wrappers are still
              // alive. Disposal happens only after nrcuae returns or throws.
              nrcuae(error);
            }
            finally
            {
              if (secondHandle != null)
              {
                secondHandle.Dispose();
              }
            }
          }
          finally
          {
            if (firstHandle != null)
            {
              firstHandle.Dispose();
            }
          }
        }
        finally
        {
          if (sourceHandle != null)
          {
            sourceHandle.Dispose();
          }
        }
      }

      /// <summary>
      /// Same shape as dylpsc with a single string: the source wrapper is created first and
      /// disposed last.
      /// </summary>
      public void dylpsd(iodhbe source, string text, iodhgn mode)
      {
        iodhau sourceHandle = iodhbe.jmvxov(source);
        try
        {
          iodhau textHandle = iodhak.iayiaf(text);
          try
          {
            IntPtr error = IntPtr.Zero;
            if (iodhae.ochtgf)
            {
              iodham.cspqqo.cbubfm.iwyijb(xaluhm, sourceHandle.xaluhm, textHandle.xaluhm, (UIntPtr)(ulong)(int)mode, out error);
            }
            else
            {
              iodham.cspqqo.cbubfn.pglwvv(xaluhm, sourceHandle.xaluhm, textHandle.xaluhm, (UIntPtr)(ulong)(int)mode, out error);
            }
            nrcuae(error);
          }
          finally
          {
            if (textHandle != null)
            {
              textHandle.Dispose();
            }
          }
        }
        finally
        {
          if (sourceHandle != null)
          {
            sourceHandle.Dispose();
          }
        }
      }

      /// <summary>
      /// Passes only an iodhfr value. No pointer comes back, so xaluhm is left unchanged and nrcuae
      /// is the only result handling.
      /// </summary>
      public void dylpse(iodhfr option)
      {
        IntPtr error;
        if (iodhae.ochtgf)
        {
          iodham.cspqqo.cbubfm.iwyijc(xaluhm, (UIntPtr)(ulong)(int)option, out error);
        }
        else
        {
          iodham.cspqqo.cbubfn.pglwvw(xaluhm, (UIntPtr)(ulong)(int)option, out error);
        }
        nrcuae(error);
      }

      public void dylpsf(iodhfr option)
      {
        IntPtr error;
        if (iodhae.ochtgf)
        {
          iodham.cspqqo.cbubfm.iwyijd(xaluhm, (UIntPtr)(ulong)(int)option, out error);
        }
        else
        {
          iodham.cspqqo.cbubfn.pglwvx(xaluhm, (UIntPtr)(ulong)(int)option, out error);
        }
        nrcuae(error);
      }

      /// <summary>
      /// The native call returns a pointer next to its error output. Both go to ehlipg, so the
      /// check can take into account whether a pointer was produced.
      /// </summary>
      public void dylpsg()
      {
        IntPtr error;
        IntPtr handle;
        if (iodhae.ochtgf)
        {
          handle = iodham.cspqqo.cbubfm.iwyije(xaluhm, out error);
        }
        else
        {
          handle = iodham.cspqqo.cbubfn.pglwvy(xaluhm, out error);
        }
        ehlipg(error, handle);
        // A zero result leaves the previous xaluhm in place rather than storing a null pointer. A
        // non-zero result overwrites the field; the old pointer is not released here.
        if (handle != IntPtr.Zero)
        {
          xaluhm = handle;
        }
      }

      public void dylpsh(iodhfq option)
      {
        IntPtr error;
        if (iodhae.ochtgf)
        {
          iodham.cspqqo.cbubfm.iwyijf(xaluhm, (UIntPtr)(ulong)(int)option, out error);
        }
        else
        {
          iodham.cspqqo.cbubfn.pglwvz(xaluhm, (UIntPtr)(ulong)(int)option, out error);
        }
        nrcuae(error);
      }

      /// <summary>
      /// Both counts are sign-extended on the way to UIntPtr. A count of 4 arrives as 4, but -1
      /// would become 18446744073709551615 through the ulong step, so callers pass non-negative
      /// counts.
      /// </summary>
      public void dylpsi(int firstCount, int secondCount, double firstValue, double secondValue)
      {
        IntPtr error;
        IntPtr handle;
        if (iodhae.ochtgf)
        {
          handle = iodham.cspqqo.cbubfm.iwyijg(xaluhm, (UIntPtr)(ulong)firstCount, (UIntPtr)(ulong)secondCount, firstValue, secondValue, out error);
        }
        else
        {
          handle = iodham.cspqqo.cbubfn.pglwwa(xaluhm, (UIntPtr)(ulong)firstCount, (UIntPtr)(ulong)secondCount, firstValue, secondValue, out error);
        }
        ehlipg(error, handle);
        if (handle != IntPtr.Zero)
        {
          xaluhm = handle;
        }
      }

      /// <summary>
      /// The string wrapper lives only for this call and is disposed in finally, after nrcuae has
      /// run on the error.
      /// </summary>
      public void dylpsj(string text, iodhfr option)
      {
        iodhau textHandle = iodhak.iayiaf(text);
        try
        {
          IntPtr error = IntPtr.Zero;
          if (iodhae.ochtgf)
          {
            iodham.cspqqo.cbubfm.iwyijh(xaluhm, textHandle.xaluhm, (UIntPtr)(ulong)(int)option, out error);
          }
          else
          {
            iodham.cspqqo.cbubfn.pglwwb(xaluhm, textHandle.xaluhm, (UIntPtr)(ulong)(int)option, out error);
          }
          nrcuae(error);
        }
        finally
        {
          if (textHandle != null)
          {
            textHandle.Dispose();
          }
        }
      }

      /// <summary>
      /// Pointer-returning call with a single double. Like dylpsg, it keeps the old pointer when
      /// the native side returns zero.
      /// </summary>
      public void dylpsk(double value)
      {
        IntPtr error;
        IntPtr handle;
        if (iodhae.ochtgf)
        {
          handle = iodham.cspqqo.cbubfm.iwyiji(xaluhm, value, out error);
        }
        else
        {
          handle = iodham.cspqqo.cbubfn.pglwwc(xaluhm, value, out error);
        }
        ehlipg(error, handle);
        if (handle != IntPtr.Zero)
        {
          xaluhm = handle;
        }
      }

      public void dylpsl(double first, double second, iodhfr option)
      {
        IntPtr error;
        IntPtr handle;
        if (iodhae.ochtgf)
        {
          handle = iodham.cspqqo.cbubfm.iwyijj(xaluhm, first, second, (UIntPtr)(ulong)(int)option, out error);
        }
        else
        {
          handle = iodham.cspqqo.cbubfn.pglwwd(xaluhm, first, second, (UIntPtr)(ulong)(int)option, out error);
        }
        ehlipg(error, handle);
        if (handle != IntPtr.Zero)
        {
          xaluhm = handle;
        }
      }

      /// <summary>
      /// The source is converted with iodhbq.qkkklu. The pointer swap happens inside the try, so
      /// the source wrapper is disposed only after xaluhm has been updated.
      /// </summary>
      public void dylpsm(iodhbq source)
      {
        iodhau sourceHandle = iodhbq.qkkklu(source);
        try
        {
          IntPtr error = IntPtr.Zero;
          IntPtr handle;
          if (iodhae.ochtgf)
          {
            handle = iodham.cspqqo.cbubfm.iwyijk(xaluhm, sourceHandle.xaluhm, out error);
          }
          else
          {
            handle = iodham.cspqqo.cbubfn.pglwwe(xaluhm, sourceHandle.xaluhm, out error);
          }
          ehlipg(error, handle);
          if (handle != IntPtr.Zero)
          {
            xaluhm = handle;
          }
        }
        finally
        {
          if (sourceHandle != null)
          {
            sourceHandle.Dispose();
          }
        }
      }

      public void dylpsn(double first, double second, iodhfr option)
      {
        IntPtr error;
        if (iodhae.ochtgf)
        {
          iodham.cspqqo.cbubfm.iwyijl(xaluhm, first, second, (UIntPtr)(ulong)(int)option, out error);
        }
        else
        {
          iodham.cspqqo.cbubfn.pglwwf(xaluhm, first, second, (UIntPtr)(ulong)(int)option, out error);
        }
        nrcuae(error);
      }

      public void dylpso(double first, double second, double third, double fourth)
      {
        IntPtr error;
        IntPtr handle;
        if (iodhae.ochtgf)
        {
          handle = iodham.cspqqo.cbubfm.iwyijm(xaluhm, first, second, third, fourth, out error);
        }
        else
        {
          handle = iodham.cspqqo.cbubfn.pglwwg(xaluhm, first, second, third, fourth, out error);
        }
        ehlipg(error, handle);
        if (handle != IntPtr.Zero)
        {
          xaluhm = handle;
        }
      }

      /// <summary>
      /// This call has no error output and skips both nrcuae and ehlipg. The native result is
      /// narrowed before it is returned.
      /// </summary>
      public int dylpsp(iodhgy option)
      {
        UIntPtr result;
        if (iodhae.ochtgf)
        {
          result = iodham.cspqqo.cbubfm.iwyijn(xaluhm, (UIntPtr)(ulong)(int)option);
        }
        else
        {
          result = iodham.cspqqo.cbubfn.pglwwh(xaluhm, (UIntPtr)(ulong)(int)option);
        }
        // The cast keeps the low 32 bits and reinterprets them as signed. For example, 5 stays 5,
        // 0xFFFFFFFF becomes -1, and on a 64-bit process 0x100000005 becomes 5.
        return (int)(uint)result;
      }

      /// <summary>
      /// Replaces xaluhm with the returned pointer when it is non-zero, after ehlipg has seen the
      /// error.
      /// </summary>
      public void dylpsq(double first, double second)
      {
        IntPtr error;
        IntPtr handle;
        if (iodhae.ochtgf)
        {
          handle = iodham.cspqqo.cbubfm.iwyijo(xaluhm, first, second, out error);
        }
        else
        {
          handle = iodham.cspqqo.cbubfn.pglwwi(xaluhm, first, second, out error);
        }
        ehlipg(error, handle);
        if (handle != IntPtr.Zero)
        {
          xaluhm = handle;
        }
      }

      /// <summary>
      /// Same conversion and swap order as dylpsm, but it calls the iwyijp/pglwwj entry points.
      /// </summary>
      public void dylpsr(iodhbq source)
      {
        iodhau sourceHandle = iodhbq.qkkklu(source);
        try
        {
          IntPtr error = IntPtr.Zero;
          IntPtr handle;
          if (iodhae.ochtgf)
          {
            handle = iodham.cspqqo.cbubfm.iwyijp(xaluhm, sourceHandle.xaluhm, out error);
          }
          else
          {
            handle = iodham.cspqqo.cbubfn.pglwwj(xaluhm, sourceHandle.xaluhm, out error);
          }
          ehlipg(error, handle);
          if (handle != IntPtr.Zero)
          {
            xaluhm = handle;
          }
        }
        finally
        {
          if (sourceHandle != null)
          {
            sourceHandle.Dispose();
          }
        }
      }

      /// <summary>
      /// Three integer arguments follow the same sign-extension rule as dylpsi: 0 and positive
      /// values pass through unchanged.
      /// </summary>
      public void dylpss(int first, int second, int third, double value)
      {
        IntPtr error;
        if (iodhae.ochtgf)
        {
          iodham.cspqqo.cbubfm.iwyijq(xaluhm, (UIntPtr)(ulong)first, (UIntPtr)(ulong)second, (UIntPtr)(ulong)third, value, out error);
        }
        else
        {
          iodham.cspqqo.cbubfn.pglwwk(xaluhm, (UIntPtr)(ulong)first, (UIntPtr)(ulong)second, (UIntPtr)(ulong)third, value, out error);
        }
        nrcuae(error);
      }

      /// <summary>
      /// Takes no arguments beyond the held pointer and returns nothing; only the error is checked.
      /// </summary>
      public void dylpst()
      {
        IntPtr error;
        if (iodhae.ochtgf)
        {
          iodham.cspqqo.cbubfm.iwyijr(xaluhm, out error);
        }
        else
        {
          iodham.cspqqo.cbubfn.pglwwl(xaluhm, out error);
        }
        nrcuae(error);
      }

      public void dylpsu(iodhfr option)
      {
        IntPtr error;
        if (iodhae.ochtgf)
        {
          iodham.cspqqo.cbubfm.iwyijs(xaluhm, (UIntPtr)(ulong)(int)option, out error);
        }
        else
        {
          iodham.cspqqo.cbubfn.pglwwm(xaluhm, (UIntPtr)(ulong)(int)option, out error);
        }
        nrcuae(error);
      }

      public void dylpsv()
      {
        IntPtr error;
        if (iodhae.ochtgf)
        {
          iodham.cspqqo.cbubfm.iwyijt(xaluhm, out error);
        }
        else
        {
          iodham.cspqqo.cbubfn.pglwwn(xaluhm, out error);
        }
        nrcuae(error);
      }

      /// <summary>
      /// The bool goes to the native call directly, with no widening. The text wrapper is disposed
      /// after the error check.
      /// </summary>
      public void dylpsw(string text, bool flag)
      {
        iodhau textHandle = iodhak.iayiaf(text);
        try
        {
          IntPtr error = IntPtr.Zero;
          if (iodhae.ochtgf)
          {
            iodham.cspqqo.cbubfm.iwyiju(xaluhm, textHandle.xaluhm, flag, out error);
          }
          else
          {
            iodham.cspqqo.cbubfn.pglwwo(xaluhm, textHandle.xaluhm, flag, out error);
          }
          nrcuae(error);
        }
        finally
        {
          if (textHandle != null)
          {
            textHandle.Dispose();
          }
        }
      }

      /// <summary>
      /// Unlike the other pointer-returning methods, this one returns the new pointer to the caller
      /// and leaves xaluhm untouched. A zero pointer is returned as is once ehlipg has returned.
      /// </summary>
      public IntPtr dylpsx()
      {
        IntPtr error;
        IntPtr handle;
        if (iodhae.ochtgf)
        {
          handle = iodham.cspqqo.cbubfm.iwyijv(xaluhm, out error);
        }
        else
        {
          handle = iodham.cspqqo.cbubfn.pglwwp(xaluhm, out error);
        }
        ehlipg(error, handle);
        return handle;
      }

      /// <summary>
      /// Like dylpsx, the result goes back to the caller and is not stored. Both integers are
      /// sign-extended to UIntPtr.
      /// </summary>
      public IntPtr dylpsy(int first, int second)
      {
        IntPtr error;
        IntPtr handle;
        if (iodhae.ochtgf)
        {
          handle = iodham.cspqqo.cbubfm.iwyijw(xaluhm, (UIntPtr)(ulong)first, (UIntPtr)(ulong)second, out error);
        }
        else
        {
          handle = iodham.cspqqo.cbubfn.pglwwq(xaluhm, (UIntPtr)(ulong)first, (UIntPtr)(ulong)second, out error);
        }
        ehlipg(error, handle);
        return handle;
      }

      /// <summary>
      /// The other object is converted inline with iodham.wpeqmk. No iodhau wrapper is created for
      /// it, so nothing is disposed for it here.
      /// </summary>
      public void dylpsz(iodhjk other, iodhha mode, iodhfr option)
      {
        IntPtr error;
        if (iodhae.ochtgf)
        {
          iodham.cspqqo.cbubfm.iwyijx(xaluhm, iodham.wpeqmk(other), (UIntPtr)(ulong)(int)mode, (UIntPtr)(ulong)(int)option, out error);
        }
        else
        {
          iodham.cspqqo.cbubfn.pglwwr(xaluhm, iodham.wpeqmk(other), (UIntPtr)(ulong)(int)mode, (UIntPtr)(ulong)(int)option, out error);
        }
        nrcuae(error);
      }

      /// <summary>
      /// One string, no returned pointer. The wrapper is created before the try and disposed in its
      /// finally.
      /// </summary>
      public void dylpta(string text)
      {
        iodhau textHandle = iodhak.iayiaf(text);
        try
        {
          IntPtr error = IntPtr.Zero;
          if (iodhae.ochtgf)
          {
            iodham.cspqqo.cbubfm.iwyijy(xaluhm, textHandle.xaluhm, out error);
          }
          else
          {
            iodham.cspqqo.cbubfn.pglwws(xaluhm, textHandle.xaluhm, out error);
          }
          nrcuae(error);
        }
        finally
        {
          if (textHandle != null)
          {
            textHandle.Dispose();
          }
        }
      }

      /// <summary>
      /// The byte data is wrapped with iodgvz.ybbrhf and the text with iodhak.iayiaf. The data
      /// wrapper is created first and disposed last, after any pointer swap.
      /// </summary>
      public void dylptb(iodhfe<byte> data, string text)
      {
        iodhau dataHandle = iodgvz.ybbrhf(data);
        try
        {
          iodhau textHandle = iodhak.iayiaf(text);
          try
          {
            IntPtr error = IntPtr.Zero;
            IntPtr handle;
            if (iodhae.ochtgf)
            {
              handle = iodham.cspqqo.cbubfm.iwyijz(xaluhm, dataHandle.xaluhm, textHandle.xaluhm, out error);
            }
            else
            {
              handle = iodham.cspqqo.cbubfn.pglwwt(xaluhm, dataHandle.xaluhm, textHandle.xaluhm, out error);
            }
            ehlipg(error, handle);
            if (handle != IntPtr.Zero)
            {
              xaluhm = handle;
            }
          }
          finally
          {
            if (textHandle != null)
            {
              textHandle.Dispose();
            }
          }
        }
        finally
        {
          if (dataHandle != null)
          {
            dataHandle.Dispose();
          }
        }
      }

      /// <summary>
      /// The source is converted with iodhar.knlmbr, a different converter from the iodhbq-based
      /// methods above. It follows the same swap-then-dispose order.
      /// </summary>
      public void dylptc(iodhjq source)
      {
        iodhau sourceHandle = iodhar.knlmbr(source);
        try
        {
          IntPtr error = IntPtr.Zero;
          IntPtr handle;
          if (iodhae.ochtgf)
          {
            handle = iodham.cspqqo.cbubfm.iwyika(xaluhm, sourceHandle.xaluhm, out error);
          }
          else
          {
            handle = iodham.cspqqo.cbubfn.pglwwu(xaluhm, sourceHandle.xaluhm, out error);
          }
          ehlipg(error, handle);
          if (handle != IntPtr.Zero)
          {
            xaluhm = handle;
          }
        }
        finally
        {
          if (sourceHandle != null)
          {
            sourceHandle.Dispose();
          }
        }
      }

      /// <summary>
      /// Two byte buffers, both wrapped through iodgvz.ybbrhf, with nested cleanup so the first
      /// wrapper is disposed even if wrapping the second one throws.
      /// </summary>
      public void dylptd(iodhfe<byte> first, iodhfe<byte> second)
      {
        iodhau firstHandle = iodgvz.ybbrhf(first);
        try
        {
          iodhau secondHandle = iodgvz.ybbrhf(second);
          try
          {
            IntPtr error = IntPtr.Zero;
            if (iodhae.ochtgf)
            {
              iodham.cspqqo.cbubfm.iwyikb(xaluhm, firstHandle.xaluhm, secondHandle.xaluhm, out error);
            }
            else
            {
              iodham.cspqqo.cbubfn.pglwwv(xaluhm, firstHandle.xaluhm, secondHandle.xaluhm, out error);
            }
            nrcuae(error);
          }
          finally
          {
            if (secondHandle != null)
            {
              secondHandle.Dispose();
            }
          }
        }
        finally
        {
          if (firstHandle != null)
          {
            firstHandle.Dispose();
          }
        }
      }

      /// <summary>
      /// The native call fills both value and the returned pointer. The pointer goes back to the
      /// caller instead of replacing xaluhm, and value reaches the caller only if ehlipg returns
      /// normally.
      /// </summary>
      public IntPtr dylpte(iodhjk other, iodhge kind, iodhfr option, out double value)
      {
        IntPtr error;
        IntPtr handle;
        if (iodhae.ochtgf)
        {
          handle = iodham.cspqqo.cbubfm.iwyikc(xaluhm, iodham.wpeqmk(other), (UIntPtr)(ulong)(int)kind, (UIntPtr)(ulong)(int)option, out value, out error);
        }
        else
        {
          handle = iodham.cspqqo.cbubfn.pglwww(xaluhm, iodham.wpeqmk(other), (UIntPtr)(ulong)(int)kind, (UIntPtr)(ulong)(int)option, out value, out error);
        }
        ehlipg(error, handle);
        return handle;
      }

      /// <summary>
      /// Returns a double straight from the native call. The value is returned only after nrcuae
      /// has handled the error output.
      /// </summary>
      public double dylptf(iodhjk other, iodhge kind, iodhfr option)
      {
        IntPtr error;
        double result;
        if (iodhae.ochtgf)
        {
          result = iodham.cspqqo.cbubfm.iwyikd(xaluhm, iodham.wpeqmk(other), (UIntPtr)(ulong)(int)kind, (UIntPtr)(ulong)(int)option, out error);
        }
        else
        {
          result = iodham.cspqqo.cbubfn.pglwwx(xaluhm, iodham.wpeqmk(other), (UIntPtr)(ulong)(int)kind, (UIntPtr)(ulong)(int)option, out error);
        }
        nrcuae(error);
        return result;
      }

      /// <summary>
      /// Coordinates are cast to IntPtr rather than UIntPtr, so they stay signed: x = -10 reaches
      /// the native side as -10, not as a wrapped unsigned value.
      /// </summary>
      public void dylptg(iodhjk other, int x, int y, iodhfy mode, iodhfr option)
      {
        IntPtr error;
        if (iodhae.ochtgf)
        {
          iodham.cspqqo.cbubfm.iwyike(xaluhm, iodham.wpeqmk(other), (IntPtr)x, (IntPtr)y, (UIntPtr)(ulong)(int)mode, (UIntPtr)(ulong)(int)option, out error);
        }
        else
        {
          iodham.cspqqo.cbubfn.pglwwy(xaluhm, iodham.wpeqmk(other), (IntPtr)x, (IntPtr)y, (UIntPtr)(ulong)(int)mode, (UIntPtr)(ulong)(int)option, out error);
        }
        nrcuae(error);
      }

      /// <summary>
      /// Same as dylptg with an extra iodhgn value, which is widened to UIntPtr before the signed
      /// coordinates.
      /// </summary>
      public void dylpth(iodhjk other, iodhgn blend, int x, int y, iodhfy mode, iodhfr option)
      {
        IntPtr error;
        if (iodhae.ochtgf)
        {
          iodham.cspqqo.cbubfm.iwyikf(xaluhm, iodham.wpeqmk(other), (UIntPtr)(ulong)(int)blend, (IntPtr)x, (IntPtr)y, (UIntPtr)(ulong)(int)mode, (UIntPtr)(ulong)(int)option, out error);
        }
        else
        {
          iodham.cspqqo.cbubfn.pglwwz(xaluhm, iodham.wpeqmk(other), (UIntPtr)(ulong)(int)blend, (IntPtr)x, (IntPtr)y, (UIntPtr)(ulong)(int)mode, (UIntPtr)(ulong)(int)option, out error);
        }
        nrcuae(error);
      }

      /// <summary>
      /// The native call writes result through the out parameter and also returns a pointer. A
      /// non-zero returned pointer replaces xaluhm, so one call can yield two pointers.
      /// </summary>
      public void dylpti(int index, out IntPtr result)
      {
        IntPtr error;
        IntPtr handle;
        if (iodhae.ochtgf)
        {
          handle = iodham.cspqqo.cbubfm.iwyikg(xaluhm, (UIntPtr)(ulong)index, out result, out error);
        }
        else
        {
          handle = iodham.cspqqo.cbubfn.pglwxa(xaluhm, (UIntPtr)(ulong)index, out result, out error);
        }
        ehlipg(error, handle);
        if (handle != IntPtr.Zero)
        {
          xaluhm = handle;
        }
      }

      /// <summary>
      /// Passes the flag unchanged and returns nothing; the held pointer is never replaced by this
      /// call.
      /// </summary>
      public void dylptj(bool flag)
      {
        IntPtr error;
        if (iodhae.ochtgf)
        {
          iodham.cspqqo.cbubfm.iwyikh(xaluhm, flag, out error);
        }
        else
        {
          iodham.cspqqo.cbubfn.pglwxb(xaluhm, flag, out error);
        }
        nrcuae(error);
      }
    }
  }
}
