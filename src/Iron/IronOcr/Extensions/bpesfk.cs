/*
 * Wraps a status code with an optional message, name and exception, and turns it into either a
 * bpesbj result or a bperyt exception. rggtbi builds an instance by mapping a bpesdg value to a
 * code and copying the source's xcwdmq and Name. rggtbj builds one around a caught exception.
 * rggtbk and rggtbm then turn the stored code into an error kind through GetErrorKind.
 */
using System;


namespace IronOcr.Extensions
{
  internal sealed class bpesfk
  {
    /// <summary>
    /// Set once in the constructor; rggtbl compares it and GetErrorKind maps it.
    /// </summary>
    private readonly int code;
    private string message;
    private string detail;
    private string name;
    private Exception exception;

    public string bjssdi
    {
      get => this.message;
      set => this.message = value;
    }

    public string bjssdj
    {
      set => this.detail = value;
    }

    public string bjssdk
    {
      get => this.name;
      set => this.name = value;
    }

    public Exception bjssdl
    {
      get => this.exception;
      set => this.exception = value;
    }

    /// <summary>
    /// The engine's zero test is mapped through vskuhm and compared with zero; a zero result
    /// returns bpesfl.gjmrlt instead of building an instance.
    /// </summary>
    public static bpesfk rggtbi(bpesdh source, bpesdg engine)
    {
      int check = engine != 0 ? bpeusp.vskuhm(0) : bpeusp.vskuhm(2);
      if (check == 0)
        return bpesfl.gjmrlt;
      bpesfk result;
      // The engine value minus vskuhm(0) picks one of three codes; any other value throws
      // ArgumentException.
      switch ((int) engine - bpeusp.vskuhm(0))
      {
        case 0:
          result = new bpesfk(bpeusp.vskuhm(6));
          break;
        case 1:
          result = new bpesfk(bpeusp.vskuhm(7));
          break;
        case 2:
          result = new bpesfk(bpeusp.vskuhm(18));
          break;
        default:
          throw new ArgumentException(bpespg.pyapmn(bpeuss.vskuhw("ἝἺἢἵἸἽἰὴἦἱἧἠἦἽἷἠἽἻἺὴἢἵἸἽἰἵἠἽἻἺὴἦἱἧἡἸἠὺ", 59723), bpeusp.vskuhm(1163)));
      }
      // Detail and name are set only on instances built here, not on the early-returned value.
      result.bjssdj = source.xcwdmq;
      result.bjssdk = source.Name;
      return result;
    }

    /// <summary>
    /// Keeps the error so rggtbm can chain it as the inner exception.
    /// </summary>
    public static bpesfk rggtbj(Exception error) => new bpesfk(bpeusp.vskuhm(2))
    {
      bjssdl = error
    };

    public bpesfk(int statusCode) => this.code = statusCode;

    public bpesbj rggtbk()
    {
      string text = this.bjssdi;
      // The message's null test is mapped through vskuhm; a zero result swaps the message for an
      // empty string.
      if ((text != null ? bpeusp.vskuhm(0) : bpeusp.vskuhm(2)) == 0)
        text = string.Empty;
      return new bpesbj(text, this.rggtbm())
      {
        krjeip = this.bjssdk
      };
    }

    internal bool rggtbl() => this.code == bpeusp.vskuhm(0);

    /// <summary>
    /// Each null test is mapped through vskuhm and compared with zero. A zero for the argument
    /// chains the argument. Otherwise a zero for bjssdl chains the stored exception. Failing both,
    /// the argument is chained.
    /// </summary>
    public Exception rggtbm(Exception innerException = null)
    {
      int first = innerException != null ? bpeusp.vskuhm(2) : bpeusp.vskuhm(0);
      if (first == 0)
        return new bperyt(this.GetErrorKind(), innerException);
      int second = this.bjssdl != null ? bpeusp.vskuhm(2) : bpeusp.vskuhm(0);
      if (second == 0)
        return new bperyt(this.GetErrorKind(), this.bjssdl);
      return new bperyt(this.GetErrorKind(), innerException);
    }

    /// <summary>
    /// The code minus vskuhm(3) selects one of twelve consecutive cases; anything outside them
    /// falls to the default kind.
    /// </summary>
    private bpesfx GetErrorKind()
    {
      switch (this.code - bpeusp.vskuhm(3))
      {
        case 0:
          return (bpesfx) bpeusp.vskuhm(6);
        case 1:
          return (bpesfx) bpeusp.vskuhm(5);
        case 2:
          return (bpesfx) bpeusp.vskuhm(4);
        case 3:
          return (bpesfx) bpeusp.vskuhm(44);
        case 4:
          return (bpesfx) bpeusp.vskuhm(1);
        case 5:
          return (bpesfx) bpeusp.vskuhm(7);
        case 6:
          return (bpesfx) bpeusp.vskuhm(21);
        case 7:
          return (bpesfx) bpeusp.vskuhm(3);
        case 8:
          return (bpesfx) bpeusp.vskuhm(17);
        case 9:
          return (bpesfx) bpeusp.vskuhm(91);
        case 10:
          return (bpesfx) bpeusp.vskuhm(18);
        case 11:
          return (bpesfx) bpeusp.vskuhm(0);
        default:
          return (bpesfx) bpeusp.vskuhm(2);
      }
    }
  }
}
