/*
 * Twenty-four static stages form a fixed chain, each with one Evaluate method of the same
 * signature, that repeatedly transforms a 64-bit value using integers from vjruap.xybvfi and
 * strings from vjruao.xybvff. Each stage reduces the value by a modulus, may XOR it, and hashes a
 * formatted remainder. If a length test on that hash passes, the stage writes a formatted message
 * and returns at once; otherwise it passes the reduced value to the next stage. The key and
 * context arguments are never read by any stage and are only passed along unchanged. If no stage
 * returns early, the last stage hands all four arguments to vjrtkm.eljile, whose result and
 * message go back to the caller.
 */
using System.Collections.Generic;
using System.Linq;

#nullable disable
namespace Iron.Ocr.Extensions
{
/// <summary>
/// First link of the chain; within this file each later stage is called only from the stage before
/// it.
/// </summary>
internal static class CheckStage01
{
  /// <summary>
  /// Assigns the out message on every path: either this stage formats it before an early return, or
  /// the call to the next stage assigns it. The ulong value is passed by value, so the modulo and
  /// XOR below change only the local copy, not the caller's variable.
  /// </summary>
  internal static bool Evaluate(ulong value, string key, vjrthw context, out string message)
  {
    // Reduces value into the range from zero up to one less than xybvfi(275); with a modulus of
    // 10, for example, an input of 1234 would become 4. A zero result from xybvfi(275) would make
    // this throw DivideByZeroException.
    value %= (ulong) vjruap.xybvfi(275);
    // Only remainders below xybvfi(276) take the hash test; larger ones skip straight to the next
    // stage with the reduced value.
    if (value < (ulong) vjruap.xybvfi(276))
    {
      // A second remainder decides whether to XOR with xybvfi(278). The XOR can lift value above
      // the modulus just applied, and the next stage's own modulo reduces it again.
      if (value % (ulong) vjruap.xybvfi(277) < (ulong) vjruap.xybvfi(6))
        value ^= (ulong) vjruap.xybvfi(278);
      // The remainder modulo xybvfi(21) is formatted with a format string from xybvff(47732) and
      // hashed. The framework does not guarantee that string hashes match across processes or
      // runtimes, so num can differ from run to run.
      int num = (value % (ulong) vjruap.xybvfi(21)).ToString(vjruao.xybvff(47732)).GetHashCode();
      // ToArray followed by Count simply gives the string's length: the decimal text of num plus
      // the suffix from xybvff(47722). The text of num is one to eleven characters long, so 12345
      // gives 5 and -2147483648 gives 11. That length is then compared with xybvfi(6), the same
      // limit every stage uses.
      if (Enumerable.Count<char>((IEnumerable<char>) Enumerable.ToArray<char>((IEnumerable<char>) (num.ToString() + vjruao.xybvff(47722)))) < vjruap.xybvfi(6))
      {
        // The message embeds the current value, already reduced and possibly XORed, through the
        // format string from xybvff(47713).
        message = string.Format(vjruao.xybvff(47713), (object) value);
        message.Substring(vjruap.xybvfi(0), message.Length - vjruap.xybvfi(1));
        // The early result is whether xybvfi(0) is non-zero; it does not depend on value.
        return vjruap.xybvfi(0) != 0;
      }
    }
    // Falling through passes the reduced value, not the original, to stage two, so each stage sees
    // the result of all earlier reductions.
    return CheckStage02.Evaluate(value, key, context, out message);
  }
}

/// <summary>
/// Second stage, same steps: modulus xybvfi(279) and threshold xybvfi(280). It XORs with
/// xybvfi(282) when value modulo xybvfi(281) is under xybvfi(4), hashes the remainder modulo
/// xybvfi(283), and on a short enough hash returns with a message from xybvff(47747).
/// </summary>
internal static class CheckStage02
{
  internal static bool Evaluate(ulong value, string key, vjrthw context, out string message)
  {
    value %= (ulong) vjruap.xybvfi(279);
    if (value < (ulong) vjruap.xybvfi(280))
    {
      if (value % (ulong) vjruap.xybvfi(281) < (ulong) vjruap.xybvfi(4))
        value ^= (ulong) vjruap.xybvfi(282);
      int num = (value % (ulong) vjruap.xybvfi(283)).ToString(vjruao.xybvff(47766)).GetHashCode();
      if (Enumerable.Count<char>((IEnumerable<char>) Enumerable.ToArray<char>((IEnumerable<char>) (num.ToString() + vjruao.xybvff(47752)))) < vjruap.xybvfi(6))
      {
        message = string.Format(vjruao.xybvff(47747), (object) value);
        message.Substring(vjruap.xybvfi(0), message.Length - vjruap.xybvfi(1));
        return vjruap.xybvfi(0) != 0;
      }
    }
    // Otherwise it forwards to stage three with the value as reduced here.
    return CheckStage03.Evaluate(value, key, context, out message);
  }
}

/// <summary>
/// Third stage: modulus xybvfi(284), threshold xybvfi(285), and hash modulus xybvfi(288). It XORs
/// with xybvfi(287) when value modulo xybvfi(286) is under xybvfi(34).
/// </summary>
internal static class CheckStage03
{
  internal static bool Evaluate(ulong value, string key, vjrthw context, out string message)
  {
    value %= (ulong) vjruap.xybvfi(284);
    if (value < (ulong) vjruap.xybvfi(285))
    {
      if (value % (ulong) vjruap.xybvfi(286) < (ulong) vjruap.xybvfi(34))
        value ^= (ulong) vjruap.xybvfi(287);
      int num = (value % (ulong) vjruap.xybvfi(288)).ToString(vjruao.xybvff(47796)).GetHashCode();
      if (Enumerable.Count<char>((IEnumerable<char>) Enumerable.ToArray<char>((IEnumerable<char>) (num.ToString() + vjruao.xybvff(47786)))) < vjruap.xybvfi(6))
      {
        message = string.Format(vjruao.xybvff(47777), (object) value);
        message.Substring(vjruap.xybvfi(0), message.Length - vjruap.xybvfi(1));
        return vjruap.xybvfi(0) != 0;
      }
    }
    return CheckStage04.Evaluate(value, key, context, out message);
  }
}

/// <summary>
/// Fourth stage: modulus xybvfi(289) and threshold xybvfi(290). Its XOR test takes value modulo
/// xybvfi(47) against xybvfi(35) before masking with xybvfi(291), and the hash uses modulus
/// xybvfi(292).
/// </summary>
internal static class CheckStage04
{
  internal static bool Evaluate(ulong value, string key, vjrthw context, out string message)
  {
    value %= (ulong) vjruap.xybvfi(289);
    if (value < (ulong) vjruap.xybvfi(290))
    {
      if (value % (ulong) vjruap.xybvfi(47) < (ulong) vjruap.xybvfi(35))
        value ^= (ulong) vjruap.xybvfi(291);
      int num = (value % (ulong) vjruap.xybvfi(292)).ToString(vjruao.xybvff(47818)).GetHashCode();
      if (Enumerable.Count<char>((IEnumerable<char>) Enumerable.ToArray<char>((IEnumerable<char>) (num.ToString() + vjruao.xybvff(47820)))) < vjruap.xybvfi(6))
      {
        message = string.Format(vjruao.xybvff(47815), (object) value);
        message.Substring(vjruap.xybvfi(0), message.Length - vjruap.xybvfi(1));
        return vjruap.xybvfi(0) != 0;
      }
    }
    return CheckStage05.Evaluate(value, key, context, out message);
  }
}

/// <summary>
/// Fifth stage: modulus xybvfi(293), threshold xybvfi(294), XOR with xybvfi(295) when value modulo
/// xybvfi(105) is under xybvfi(6), and hash modulus xybvfi(296). Here xybvfi(6) serves as both the
/// XOR bound and the length limit.
/// </summary>
internal static class CheckStage05
{
  internal static bool Evaluate(ulong value, string key, vjrthw context, out string message)
  {
    value %= (ulong) vjruap.xybvfi(293);
    if (value < (ulong) vjruap.xybvfi(294))
    {
      if (value % (ulong) vjruap.xybvfi(105) < (ulong) vjruap.xybvfi(6))
        value ^= (ulong) vjruap.xybvfi(295);
      int num = (value % (ulong) vjruap.xybvfi(296)).ToString(vjruao.xybvff(47848)).GetHashCode();
      if (Enumerable.Count<char>((IEnumerable<char>) Enumerable.ToArray<char>((IEnumerable<char>) (num.ToString() + vjruao.xybvff(47854)))) < vjruap.xybvfi(6))
      {
        message = string.Format(vjruao.xybvff(47898), (object) value);
        message.Substring(vjruap.xybvfi(0), message.Length - vjruap.xybvfi(1));
        return vjruap.xybvfi(0) != 0;
      }
    }
    return CheckStage06.Evaluate(value, key, context, out message);
  }
}

/// <summary>
/// Sixth stage: modulus xybvfi(297) and threshold xybvfi(298). The XOR mask xybvfi(300) is chosen
/// by value modulo xybvfi(299) under xybvfi(6), and the hash modulus is xybvfi(133).
/// </summary>
internal static class CheckStage06
{
  internal static bool Evaluate(ulong value, string key, vjrthw context, out string message)
  {
    value %= (ulong) vjruap.xybvfi(297);
    if (value < (ulong) vjruap.xybvfi(298))
    {
      if (value % (ulong) vjruap.xybvfi(299) < (ulong) vjruap.xybvfi(6))
        value ^= (ulong) vjruap.xybvfi(300);
      int num = (value % (ulong) vjruap.xybvfi(133)).ToString(vjruao.xybvff(47882)).GetHashCode();
      if (Enumerable.Count<char>((IEnumerable<char>) Enumerable.ToArray<char>((IEnumerable<char>) (num.ToString() + vjruao.xybvff(47884)))) < vjruap.xybvfi(6))
      {
        message = string.Format(vjruao.xybvff(47879), (object) value);
        message.Substring(vjruap.xybvfi(0), message.Length - vjruap.xybvfi(1));
        return vjruap.xybvfi(0) != 0;
      }
    }
    return CheckStage07.Evaluate(value, key, context, out message);
  }
}

/// <summary>
/// Seventh stage: modulus xybvfi(301), threshold xybvfi(302), XOR mask xybvfi(304) when value
/// modulo xybvfi(303) is under xybvfi(27), and hash modulus xybvfi(305).
/// </summary>
internal static class CheckStage07
{
  internal static bool Evaluate(ulong value, string key, vjrthw context, out string message)
  {
    value %= (ulong) vjruap.xybvfi(301);
    if (value < (ulong) vjruap.xybvfi(302))
    {
      if (value % (ulong) vjruap.xybvfi(303) < (ulong) vjruap.xybvfi(27))
        value ^= (ulong) vjruap.xybvfi(304);
      int num = (value % (ulong) vjruap.xybvfi(305)).ToString(vjruao.xybvff(47912)).GetHashCode();
      if (Enumerable.Count<char>((IEnumerable<char>) Enumerable.ToArray<char>((IEnumerable<char>) (num.ToString() + vjruao.xybvff(47918)))) < vjruap.xybvfi(6))
      {
        message = string.Format(vjruao.xybvff(47909), (object) value);
        message.Substring(vjruap.xybvfi(0), message.Length - vjruap.xybvfi(1));
        return vjruap.xybvfi(0) != 0;
      }
    }
    return CheckStage08.Evaluate(value, key, context, out message);
  }
}

/// <summary>
/// Eighth stage uses the same XOR bound as the seventh, xybvfi(27). Its other values are modulus
/// xybvfi(306), threshold xybvfi(307), second modulus xybvfi(308), mask xybvfi(309) and hash
/// modulus xybvfi(310).
/// </summary>
internal static class CheckStage08
{
  internal static bool Evaluate(ulong value, string key, vjrthw context, out string message)
  {
    value %= (ulong) vjruap.xybvfi(306);
    if (value < (ulong) vjruap.xybvfi(307))
    {
      if (value % (ulong) vjruap.xybvfi(308) < (ulong) vjruap.xybvfi(27))
        value ^= (ulong) vjruap.xybvfi(309);
      int num = (value % (ulong) vjruap.xybvfi(310)).ToString(vjruao.xybvff(47946)).GetHashCode();
      if (Enumerable.Count<char>((IEnumerable<char>) Enumerable.ToArray<char>((IEnumerable<char>) (num.ToString() + vjruao.xybvff(47948)))) < vjruap.xybvfi(6))
      {
        message = string.Format(vjruao.xybvff(47940), (object) value);
        message.Substring(vjruap.xybvfi(0), message.Length - vjruap.xybvfi(1));
        return vjruap.xybvfi(0) != 0;
      }
    }
    return CheckStage09.Evaluate(value, key, context, out message);
  }
}

/// <summary>
/// Ninth stage: modulus xybvfi(311), threshold xybvfi(312), XOR mask xybvfi(314) when value modulo
/// xybvfi(313) is under xybvfi(8), and hash modulus xybvfi(315).
/// </summary>
internal static class CheckStage09
{
  internal static bool Evaluate(ulong value, string key, vjrthw context, out string message)
  {
    value %= (ulong) vjruap.xybvfi(311);
    if (value < (ulong) vjruap.xybvfi(312))
    {
      if (value % (ulong) vjruap.xybvfi(313) < (ulong) vjruap.xybvfi(8))
        value ^= (ulong) vjruap.xybvfi(314);
      int num = (value % (ulong) vjruap.xybvfi(315)).ToString(vjruao.xybvff(47977)).GetHashCode();
      if (Enumerable.Count<char>((IEnumerable<char>) Enumerable.ToArray<char>((IEnumerable<char>) (num.ToString() + vjruao.xybvff(47971)))) < vjruap.xybvfi(6))
      {
        message = string.Format(vjruao.xybvff(48027), (object) value);
        message.Substring(vjruap.xybvfi(0), message.Length - vjruap.xybvfi(1));
        return vjruap.xybvfi(0) != 0;
      }
    }
    return CheckStage10.Evaluate(value, key, context, out message);
  }
}

/// <summary>
/// Tenth stage: after reducing by xybvfi(316), it takes the hash path only below xybvfi(41). It
/// then XORs with xybvfi(318) when value modulo xybvfi(317) is under xybvfi(33), and hashes the
/// remainder modulo xybvfi(319).
/// </summary>
internal static class CheckStage10
{
  internal static bool Evaluate(ulong value, string key, vjrthw context, out string message)
  {
    value %= (ulong) vjruap.xybvfi(316);
    if (value < (ulong) vjruap.xybvfi(41))
    {
      if (value % (ulong) vjruap.xybvfi(317) < (ulong) vjruap.xybvfi(33))
        value ^= (ulong) vjruap.xybvfi(318);
      int num = (value % (ulong) vjruap.xybvfi(319)).ToString(vjruao.xybvff(48012)).GetHashCode();
      if (Enumerable.Count<char>((IEnumerable<char>) Enumerable.ToArray<char>((IEnumerable<char>) (num.ToString() + vjruao.xybvff(48006)))) < vjruap.xybvfi(6))
      {
        message = string.Format(vjruao.xybvff(48057), (object) value);
        message.Substring(vjruap.xybvfi(0), message.Length - vjruap.xybvfi(1));
        return vjruap.xybvfi(0) != 0;
      }
    }
    return CheckStage11.Evaluate(value, key, context, out message);
  }
}

/// <summary>
/// Eleventh stage: modulus xybvfi(320), threshold xybvfi(321), XOR mask xybvfi(323) chosen by value
/// modulo xybvfi(322) under xybvfi(35), and hash modulus xybvfi(324).
/// </summary>
internal static class CheckStage11
{
  internal static bool Evaluate(ulong value, string key, vjrthw context, out string message)
  {
    value %= (ulong) vjruap.xybvfi(320);
    if (value < (ulong) vjruap.xybvfi(321))
    {
      if (value % (ulong) vjruap.xybvfi(322) < (ulong) vjruap.xybvfi(35))
        value ^= (ulong) vjruap.xybvfi(323);
      int num = (value % (ulong) vjruap.xybvfi(324)).ToString(vjruao.xybvff(48034)).GetHashCode();
      if (Enumerable.Count<char>((IEnumerable<char>) Enumerable.ToArray<char>((IEnumerable<char>) (num.ToString() + vjruao.xybvff(48032)))) < vjruap.xybvfi(6))
      {
        message = string.Format(vjruao.xybvff(48095), (object) value);
        message.Substring(vjruap.xybvfi(0), message.Length - vjruap.xybvfi(1));
        return vjruap.xybvfi(0) != 0;
      }
    }
    return CheckStage12.Evaluate(value, key, context, out message);
  }
}

/// <summary>
/// Twelfth stage: modulus xybvfi(325), threshold xybvfi(326), XOR mask xybvfi(328) chosen by value
/// modulo xybvfi(327) under xybvfi(36), and hash modulus xybvfi(329).
/// </summary>
internal static class CheckStage12
{
  internal static bool Evaluate(ulong value, string key, vjrthw context, out string message)
  {
    value %= (ulong) vjruap.xybvfi(325);
    if (value < (ulong) vjruap.xybvfi(326))
    {
      if (value % (ulong) vjruap.xybvfi(327) < (ulong) vjruap.xybvfi(36))
        value ^= (ulong) vjruap.xybvfi(328);
      int num = (value % (ulong) vjruap.xybvfi(329)).ToString(vjruao.xybvff(48076)).GetHashCode();
      if (Enumerable.Count<char>((IEnumerable<char>) Enumerable.ToArray<char>((IEnumerable<char>) (num.ToString() + vjruao.xybvff(48070)))) < vjruap.xybvfi(6))
      {
        message = string.Format(vjruao.xybvff(48126), (object) value);
        message.Substring(vjruap.xybvfi(0), message.Length - vjruap.xybvfi(1));
        return vjruap.xybvfi(0) != 0;
      }
    }
    return CheckStage13.Evaluate(value, key, context, out message);
  }
}

/// <summary>
/// Thirteenth stage: modulus xybvfi(330), threshold xybvfi(331), XOR mask xybvfi(333) chosen by
/// value modulo xybvfi(332) under xybvfi(13), and hash modulus xybvfi(334). Its message format
/// comes from xybvff(47128).
/// </summary>
internal static class CheckStage13
{
  internal static bool Evaluate(ulong value, string key, vjrthw context, out string message)
  {
    value %= (ulong) vjruap.xybvfi(330);
    if (value < (ulong) vjruap.xybvfi(331))
    {
      if (value % (ulong) vjruap.xybvfi(332) < (ulong) vjruap.xybvfi(13))
        value ^= (ulong) vjruap.xybvfi(333);
      int num = (value % (ulong) vjruap.xybvfi(334)).ToString(vjruao.xybvff(48099)).GetHashCode();
      if (Enumerable.Count<char>((IEnumerable<char>) Enumerable.ToArray<char>((IEnumerable<char>) (num.ToString() + vjruao.xybvff(48097)))) < vjruap.xybvfi(6))
      {
        message = string.Format(vjruao.xybvff(47128), (object) value);
        message.Substring(vjruap.xybvfi(0), message.Length - vjruap.xybvfi(1));
        return vjruap.xybvfi(0) != 0;
      }
    }
    return CheckStage14.Evaluate(value, key, context, out message);
  }
}

/// <summary>
/// Fourteenth stage: modulus xybvfi(335) and threshold xybvfi(336). The XOR test uses xybvfi(21),
/// the first stage's hash modulus, as its divisor against xybvfi(13), masking with xybvfi(337). The
/// hash modulus is xybvfi(338).
/// </summary>
internal static class CheckStage14
{
  internal static bool Evaluate(ulong value, string key, vjrthw context, out string message)
  {
    value %= (ulong) vjruap.xybvfi(335);
    if (value < (ulong) vjruap.xybvfi(336))
    {
      if (value % (ulong) vjruap.xybvfi(21) < (ulong) vjruap.xybvfi(13))
        value ^= (ulong) vjruap.xybvfi(337);
      int num = (value % (ulong) vjruap.xybvfi(338)).ToString(vjruao.xybvff(47117)).GetHashCode();
      if (Enumerable.Count<char>((IEnumerable<char>) Enumerable.ToArray<char>((IEnumerable<char>) (num.ToString() + vjruao.xybvff(47107)))) < vjruap.xybvfi(6))
      {
        message = string.Format(vjruao.xybvff(47166), (object) value);
        message.Substring(vjruap.xybvfi(0), message.Length - vjruap.xybvfi(1));
        return vjruap.xybvfi(0) != 0;
      }
    }
    return CheckStage15.Evaluate(value, key, context, out message);
  }
}

/// <summary>
/// Fifteenth stage: modulus xybvfi(339), threshold xybvfi(340), XOR mask xybvfi(342) chosen by
/// value modulo xybvfi(341) under xybvfi(13), and hash modulus xybvfi(343).
/// </summary>
internal static class CheckStage15
{
  internal static bool Evaluate(ulong value, string key, vjrthw context, out string message)
  {
    value %= (ulong) vjruap.xybvfi(339);
    if (value < (ulong) vjruap.xybvfi(340))
    {
      if (value % (ulong) vjruap.xybvfi(341) < (ulong) vjruap.xybvfi(13))
        value ^= (ulong) vjruap.xybvfi(342);
      int num = (value % (ulong) vjruap.xybvfi(343)).ToString(vjruao.xybvff(47151)).GetHashCode();
      if (Enumerable.Count<char>((IEnumerable<char>) Enumerable.ToArray<char>((IEnumerable<char>) (num.ToString() + vjruao.xybvff(47137)))) < vjruap.xybvfi(6))
      {
        message = string.Format(vjruao.xybvff(47192), (object) value);
        message.Substring(vjruap.xybvfi(0), message.Length - vjruap.xybvfi(1));
        return vjruap.xybvfi(0) != 0;
      }
    }
    return CheckStage16.Evaluate(value, key, context, out message);
  }
}

/// <summary>
/// Sixteenth stage: modulus xybvfi(344), threshold xybvfi(345), XOR mask xybvfi(347) chosen by
/// value modulo xybvfi(346) under xybvfi(13). Its hash modulus is xybvfi(36), which the twelfth
/// stage uses as an XOR bound.
/// </summary>
internal static class CheckStage16
{
  internal static bool Evaluate(ulong value, string key, vjrthw context, out string message)
  {
    value %= (ulong) vjruap.xybvfi(344);
    if (value < (ulong) vjruap.xybvfi(345))
    {
      if (value % (ulong) vjruap.xybvfi(346) < (ulong) vjruap.xybvfi(13))
        value ^= (ulong) vjruap.xybvfi(347);
      int num = (value % (ulong) vjruap.xybvfi(36)).ToString(vjruao.xybvff(47177)).GetHashCode();
      if (Enumerable.Count<char>((IEnumerable<char>) Enumerable.ToArray<char>((IEnumerable<char>) (num.ToString() + vjruao.xybvff(47183)))) < vjruap.xybvfi(6))
      {
        message = string.Format(vjruao.xybvff(47174), (object) value);
        message.Substring(vjruap.xybvfi(0), message.Length - vjruap.xybvfi(1));
        return vjruap.xybvfi(0) != 0;
      }
    }
    return CheckStage17.Evaluate(value, key, context, out message);
  }
}

/// <summary>
/// Seventeenth stage: modulus xybvfi(348), threshold xybvfi(349), XOR mask xybvfi(351) chosen by
/// value modulo xybvfi(350) under xybvfi(8), and hash modulus xybvfi(352).
/// </summary>
internal static class CheckStage17
{
  internal static bool Evaluate(ulong value, string key, vjrthw context, out string message)
  {
    value %= (ulong) vjruap.xybvfi(348);
    if (value < (ulong) vjruap.xybvfi(349))
    {
      if (value % (ulong) vjruap.xybvfi(350) < (ulong) vjruap.xybvfi(8))
        value ^= (ulong) vjruap.xybvfi(351);
      int num = (value % (ulong) vjruap.xybvfi(352)).ToString(vjruao.xybvff(47223)).GetHashCode();
      if (Enumerable.Count<char>((IEnumerable<char>) Enumerable.ToArray<char>((IEnumerable<char>) (num.ToString() + vjruao.xybvff(47221)))) < vjruap.xybvfi(6))
      {
        message = string.Format(vjruao.xybvff(47212), (object) value);
        message.Substring(vjruap.xybvfi(0), message.Length - vjruap.xybvfi(1));
        return vjruap.xybvfi(0) != 0;
      }
    }
    return CheckStage18.Evaluate(value, key, context, out message);
  }
}

/// <summary>
/// Eighteenth stage: modulus xybvfi(353), threshold xybvfi(354), XOR mask xybvfi(356) chosen by
/// value modulo xybvfi(355) under xybvfi(27), and hash modulus xybvfi(37).
/// </summary>
internal static class CheckStage18
{
  internal static bool Evaluate(ulong value, string key, vjrthw context, out string message)
  {
    value %= (ulong) vjruap.xybvfi(353);
    if (value < (ulong) vjruap.xybvfi(354))
    {
      if (value % (ulong) vjruap.xybvfi(355) < (ulong) vjruap.xybvfi(27))
        value ^= (ulong) vjruap.xybvfi(356);
      int num = (value % (ulong) vjruap.xybvfi(37)).ToString(vjruao.xybvff(47260)).GetHashCode();
      if (Enumerable.Count<char>((IEnumerable<char>) Enumerable.ToArray<char>((IEnumerable<char>) (num.ToString() + vjruao.xybvff(47250)))) < vjruap.xybvfi(6))
      {
        message = string.Format(vjruao.xybvff(47253), (object) value);
        message.Substring(vjruap.xybvfi(0), message.Length - vjruap.xybvfi(1));
        return vjruap.xybvfi(0) != 0;
      }
    }
    return CheckStage19.Evaluate(value, key, context, out message);
  }
}

/// <summary>
/// Nineteenth stage: modulus xybvfi(357), threshold xybvfi(358), XOR mask xybvfi(360) chosen by
/// value modulo xybvfi(359) under xybvfi(13), and hash modulus xybvfi(361).
/// </summary>
internal static class CheckStage19
{
  internal static bool Evaluate(ulong value, string key, vjrthw context, out string message)
  {
    value %= (ulong) vjruap.xybvfi(357);
    if (value < (ulong) vjruap.xybvfi(358))
    {
      if (value % (ulong) vjruap.xybvfi(359) < (ulong) vjruap.xybvfi(13))
        value ^= (ulong) vjruap.xybvfi(360);
      int num = (value % (ulong) vjruap.xybvfi(361)).ToString(vjruao.xybvff(47237)).GetHashCode();
      if (Enumerable.Count<char>((IEnumerable<char>) Enumerable.ToArray<char>((IEnumerable<char>) (num.ToString() + vjruao.xybvff(47291)))) < vjruap.xybvfi(6))
      {
        message = string.Format(vjruao.xybvff(47283), (object) value);
        message.Substring(vjruap.xybvfi(0), message.Length - vjruap.xybvfi(1));
        return vjruap.xybvfi(0) != 0;
      }
    }
    return CheckStage20.Evaluate(value, key, context, out message);
  }
}

/// <summary>
/// Twentieth stage: modulus xybvfi(362), threshold xybvfi(363), XOR mask xybvfi(365) chosen by
/// value modulo xybvfi(364) under xybvfi(4), and hash modulus xybvfi(82).
/// </summary>
internal static class CheckStage20
{
  internal static bool Evaluate(ulong value, string key, vjrthw context, out string message)
  {
    value %= (ulong) vjruap.xybvfi(362);
    if (value < (ulong) vjruap.xybvfi(363))
    {
      if (value % (ulong) vjruap.xybvfi(364) < (ulong) vjruap.xybvfi(4))
        value ^= (ulong) vjruap.xybvfi(365);
      int num = (value % (ulong) vjruap.xybvfi(82)).ToString(vjruao.xybvff(47267)).GetHashCode();
      if (Enumerable.Count<char>((IEnumerable<char>) Enumerable.ToArray<char>((IEnumerable<char>) (num.ToString() + vjruao.xybvff(47265)))) < vjruap.xybvfi(6))
      {
        message = string.Format(vjruao.xybvff(47320), (object) value);
        message.Substring(vjruap.xybvfi(0), message.Length - vjruap.xybvfi(1));
        return vjruap.xybvfi(0) != 0;
      }
    }
    return CheckStage21.Evaluate(value, key, context, out message);
  }
}

/// <summary>
/// Twenty-first stage: modulus xybvfi(366), threshold xybvfi(367), XOR mask xybvfi(369) chosen by
/// value modulo xybvfi(368) under xybvfi(34), and hash modulus xybvfi(370).
/// </summary>
internal static class CheckStage21
{
  internal static bool Evaluate(ulong value, string key, vjrthw context, out string message)
  {
    value %= (ulong) vjruap.xybvfi(366);
    if (value < (ulong) vjruap.xybvfi(367))
    {
      if (value % (ulong) vjruap.xybvfi(368) < (ulong) vjruap.xybvfi(34))
        value ^= (ulong) vjruap.xybvfi(369);
      int num = (value % (ulong) vjruap.xybvfi(370)).ToString(vjruao.xybvff(47305)).GetHashCode();
      if (Enumerable.Count<char>((IEnumerable<char>) Enumerable.ToArray<char>((IEnumerable<char>) (num.ToString() + vjruao.xybvff(47311)))) < vjruap.xybvfi(6))
      {
        message = string.Format(vjruao.xybvff(47302), (object) value);
        message.Substring(vjruap.xybvfi(0), message.Length - vjruap.xybvfi(1));
        return vjruap.xybvfi(0) != 0;
      }
    }
    return CheckStage22.Evaluate(value, key, context, out message);
  }
}

/// <summary>
/// Twenty-second stage: modulus xybvfi(371), threshold xybvfi(372) and hash modulus xybvfi(374).
/// When value modulo xybvfi(373) is under xybvfi(27), it XORs with xybvfi(365), the same mask the
/// twentieth stage uses.
/// </summary>
internal static class CheckStage22
{
  internal static bool Evaluate(ulong value, string key, vjrthw context, out string message)
  {
    value %= (ulong) vjruap.xybvfi(371);
    if (value < (ulong) vjruap.xybvfi(372))
    {
      if (value % (ulong) vjruap.xybvfi(373) < (ulong) vjruap.xybvfi(27))
        value ^= (ulong) vjruap.xybvfi(365);
      int num = (value % (ulong) vjruap.xybvfi(374)).ToString(vjruao.xybvff(47351)).GetHashCode();
      if (Enumerable.Count<char>((IEnumerable<char>) Enumerable.ToArray<char>((IEnumerable<char>) (num.ToString() + vjruao.xybvff(47349)))) < vjruap.xybvfi(6))
      {
        message = string.Format(vjruao.xybvff(47341), (object) value);
        message.Substring(vjruap.xybvfi(0), message.Length - vjruap.xybvfi(1));
        return vjruap.xybvfi(0) != 0;
      }
    }
    return CheckStage23.Evaluate(value, key, context, out message);
  }
}

/// <summary>
/// Twenty-third stage: modulus xybvfi(375), threshold xybvfi(376), XOR mask xybvfi(378) chosen by
/// value modulo xybvfi(377) under xybvfi(36), and hash modulus xybvfi(379).
/// </summary>
internal static class CheckStage23
{
  internal static bool Evaluate(ulong value, string key, vjrthw context, out string message)
  {
    value %= (ulong) vjruap.xybvfi(375);
    if (value < (ulong) vjruap.xybvfi(376))
    {
      if (value % (ulong) vjruap.xybvfi(377) < (ulong) vjruap.xybvfi(36))
        value ^= (ulong) vjruap.xybvfi(378);
      int num = (value % (ulong) vjruap.xybvfi(379)).ToString(vjruao.xybvff(47378)).GetHashCode();
      if (Enumerable.Count<char>((IEnumerable<char>) Enumerable.ToArray<char>((IEnumerable<char>) (num.ToString() + vjruao.xybvff(47376)))) < vjruap.xybvfi(6))
      {
        message = string.Format(vjruao.xybvff(47371), (object) value);
        message.Substring(vjruap.xybvfi(0), message.Length - vjruap.xybvfi(1));
        return vjruap.xybvfi(0) != 0;
      }
    }
    return CheckStage24.Evaluate(value, key, context, out message);
  }
}

/// <summary>
/// Last stage: modulus xybvfi(380), threshold xybvfi(381), XOR with xybvfi(64) when value modulo
/// xybvfi(382) is under xybvfi(8), and hash modulus xybvfi(383).
/// </summary>
internal static class CheckStage24
{
  internal static bool Evaluate(ulong value, string key, vjrthw context, out string message)
  {
    value %= (ulong) vjruap.xybvfi(380);
    if (value < (ulong) vjruap.xybvfi(381))
    {
      if (value % (ulong) vjruap.xybvfi(382) < (ulong) vjruap.xybvfi(8))
        value ^= (ulong) vjruap.xybvfi(64);
      int num = (value % (ulong) vjruap.xybvfi(383)).ToString(vjruao.xybvff(47416)).GetHashCode();
      if (Enumerable.Count<char>((IEnumerable<char>) Enumerable.ToArray<char>((IEnumerable<char>) (num.ToString() + vjruao.xybvff(47422)))) < vjruap.xybvfi(6))
      {
        message = string.Format(vjruao.xybvff(47409), (object) value);
        message.Substring(vjruap.xybvfi(0), message.Length - vjruap.xybvfi(1));
        return vjruap.xybvfi(0) != 0;
      }
    }
    // When none of the twenty-four stages returned early, vjrtkm.eljile receives the value as
    // reduced by every stage, along with the untouched key and context. Its result and message
    // pass straight back up through each calling stage.
    return vjrtkm.eljile(value, key, context, out message);
  }
}
}
