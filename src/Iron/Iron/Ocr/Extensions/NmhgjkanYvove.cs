using System;
using System.Linq;
#pragma warning disable
namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// First step of the check chain. Each step runs the seed through its own modulus, an optional
    /// XOR and a hash test, then either stops or passes the changed seed on. The order of the steps
    /// therefore matters: changing one step changes the seed that every later step sees.
    /// </summary>
    internal static class LicenseCheckStep01
    {
        /// <summary>
        /// The message out parameter is assigned on every path, either here on an early stop or by
        /// a later step.
        /// </summary>
        internal static bool Check(ulong seed, string licenseKey, ngymas licenseContext, out string message)
        {
            // This bounds the seed below the modulus before any test. If ngymuu.arjjoa returns a
            // negative number, the (ulong)(long) cast wraps it, so -1 becomes
            // 18446744073709551615. If it returns zero, the ulong remainder throws
            // DivideByZeroException.
            seed %= (ulong)(long)ngymuu.arjjoa(673);

            // Seeds at or above this bound skip the hash test entirely and go straight on to the
            // next step.
            if (seed < (ulong)(long)ngymuu.arjjoa(675))
            {
                if (seed % (ulong)(long)ngymuu.arjjoa(16) < (ulong)(long)ngymuu.arjjoa(21))
                {
                    // The XOR comes after the modulo, so the seed handed on may be larger than
                    // this step's modulus. The next step's modulo bounds it again.
                    seed ^= (ulong)ngymuu.arjjoa(676);
                }
                // The remainder is formatted with a format string from ngymut.arjjnx, and an
                // invalid format throws FormatException. string.GetHashCode is not guaranteed to
                // be the same across processes or runtimes, so whether a step stops early can vary
                // between runs.
                int hash = (seed % (ulong)(long)ngymuu.arjjoa(21)).ToString(ngymut.arjjnx(47147)).GetHashCode();
                // This counts the characters of the hash's decimal text, including any minus sign.
                // For example, hash -5 gives "-5", which is 2 characters. An int needs anywhere
                // from 1 to 11 characters, so the threshold decides which hashes stop here.
                if (hash.ToString().ToCharArray().Count<char>() < ngymuu.arjjoa(7))
                {
                    // The message carries the seed as it stands after this step's XOR, not the
                    // seed the caller passed in.
                    message = string.Format((string)ngymut.arjjnx(47122), (object)seed);
                    message.Substring(ngymuu.arjjoa(0), message.Length - ngymuu.arjjoa(1));
                    // On this path the result is whatever ngymuu.arjjoa(0) != 0 yields. Neither
                    // the key nor the context is looked at, and no later step runs.
                    return ngymuu.arjjoa(0) != 0;
                }
            }
            // The seed is passed on by value, so later steps cannot change the copy held here.
            return LicenseCheckStep02.Check(seed, licenseKey, licenseContext, out message);
        }
    }
    /// <summary>
    /// Same shape as LicenseCheckStep01, but with its own modulus, thresholds, XOR value and format
    /// strings.
    /// </summary>
    internal static class LicenseCheckStep02
    {
        internal static bool Check(ulong seed, string licenseKey, ngymas licenseContext, out string message)
        {
            seed %= (ulong)(long)ngymuu.arjjoa(677);

            if (seed < (ulong)(long)ngymuu.arjjoa(679))
            {
                if (seed % (ulong)(long)ngymuu.arjjoa(680) < (ulong)(long)ngymuu.arjjoa(7))
                {
                    seed ^= (ulong)ngymuu.arjjoa(247);
                }
                int hash = (seed % (ulong)(long)ngymuu.arjjoa(681)).ToString(ngymut.arjjnx(47173)).GetHashCode();
                if (hash.ToString().ToCharArray().Count<char>() < ngymuu.arjjoa(7))
                {
                    message = string.Format((string)ngymut.arjjnx(47178), (object)seed);
                    message.Substring(ngymuu.arjjoa(0), message.Length - ngymuu.arjjoa(1));
                    return ngymuu.arjjoa(0) != 0;
                }
            }
            return LicenseCheckStep03.Check(seed, licenseKey, licenseContext, out message);
        }
    }
    internal static class LicenseCheckStep03
    {
        internal static bool Check(ulong seed, string licenseKey, ngymas licenseContext, out string message)
        {
            seed %= (ulong)(long)ngymuu.arjjoa(682);

            if (seed < (ulong)(long)ngymuu.arjjoa(217))
            {
                if (seed % (ulong)(long)ngymuu.arjjoa(19) < (ulong)(long)ngymuu.arjjoa(9))
                {
                    seed ^= (ulong)ngymuu.arjjoa(683);
                }
                int hash = (seed % (ulong)(long)ngymuu.arjjoa(684)).ToString(ngymut.arjjnx(47168)).GetHashCode();
                if (hash.ToString().ToCharArray().Count<char>() < ngymuu.arjjoa(7))
                {
                    message = string.Format((string)ngymut.arjjnx(47241), (object)seed);
                    message.Substring(ngymuu.arjjoa(0), message.Length - ngymuu.arjjoa(1));
                    return ngymuu.arjjoa(0) != 0;
                }
            }
            return LicenseCheckStep04.Check(seed, licenseKey, licenseContext, out message);
        }
    }
    internal static class LicenseCheckStep04
    {
        internal static bool Check(ulong seed, string licenseKey, ngymas licenseContext, out string message)
        {
            seed %= (ulong)(long)ngymuu.arjjoa(685);

            if (seed < (ulong)(long)ngymuu.arjjoa(687))
            {
                if (seed % (ulong)(long)ngymuu.arjjoa(95) < (ulong)(long)ngymuu.arjjoa(4))
                {
                    seed ^= (ulong)ngymuu.arjjoa(688);
                }
                int hash = (seed % (ulong)(long)ngymuu.arjjoa(689)).ToString(ngymut.arjjnx(47259)).GetHashCode();
                if (hash.ToString().ToCharArray().Count<char>() < ngymuu.arjjoa(7))
                {
                    message = string.Format((string)ngymut.arjjnx(47264), (object)seed);
                    message.Substring(ngymuu.arjjoa(0), message.Length - ngymuu.arjjoa(1));
                    return ngymuu.arjjoa(0) != 0;
                }
            }
            return LicenseCheckStep05.Check(seed, licenseKey, licenseContext, out message);
        }
    }
    internal static class LicenseCheckStep05
    {
        internal static bool Check(ulong seed, string licenseKey, ngymas licenseContext, out string message)
        {
            seed %= (ulong)(long)ngymuu.arjjoa(690);

            if (seed < (ulong)(long)ngymuu.arjjoa(483))
            {
                if (seed % (ulong)(long)ngymuu.arjjoa(19) < (ulong)(long)ngymuu.arjjoa(39))
                {
                    seed ^= (ulong)ngymuu.arjjoa(693);
                }
                int hash = (seed % (ulong)(long)ngymuu.arjjoa(694)).ToString(ngymut.arjjnx(47285)).GetHashCode();
                if (hash.ToString().ToCharArray().Count<char>() < ngymuu.arjjoa(7))
                {
                    message = string.Format((string)ngymut.arjjnx(47290), (object)seed);
                    message.Substring(ngymuu.arjjoa(0), message.Length - ngymuu.arjjoa(1));
                    return ngymuu.arjjoa(0) != 0;
                }
            }
            return LicenseCheckStep06.Check(seed, licenseKey, licenseContext, out message);
        }
    }
    internal static class LicenseCheckStep06
    {
        internal static bool Check(ulong seed, string licenseKey, ngymas licenseContext, out string message)
        {
            seed %= (ulong)(long)ngymuu.arjjoa(681);

            if (seed < (ulong)(long)ngymuu.arjjoa(683))
            {
                if (seed % (ulong)(long)ngymuu.arjjoa(684) < (ulong)(long)ngymuu.arjjoa(37))
                {
                    seed ^= (ulong)ngymuu.arjjoa(695);
                }
                int hash = (seed % (ulong)(long)ngymuu.arjjoa(696)).ToString(ngymut.arjjnx(47311)).GetHashCode();
                if (hash.ToString().ToCharArray().Count<char>() < ngymuu.arjjoa(7))
                {
                    message = string.Format((string)ngymut.arjjnx(47316), (object)seed);
                    message.Substring(ngymuu.arjjoa(0), message.Length - ngymuu.arjjoa(1));
                    return ngymuu.arjjoa(0) != 0;
                }
            }
            return LicenseCheckStep07.Check(seed, licenseKey, licenseContext, out message);
        }
    }
    internal static class LicenseCheckStep07
    {
        internal static bool Check(ulong seed, string licenseKey, ngymas licenseContext, out string message)
        {
            seed %= (ulong)(long)ngymuu.arjjoa(697);

            if (seed < (ulong)(long)ngymuu.arjjoa(698))
            {
                if (seed % (ulong)(long)ngymuu.arjjoa(699) < (ulong)(long)ngymuu.arjjoa(39))
                {
                    seed ^= (ulong)ngymuu.arjjoa(700);
                }
                int hash = (seed % (ulong)(long)ngymuu.arjjoa(701)).ToString(ngymut.arjjnx(47337)).GetHashCode();
                if (hash.ToString().ToCharArray().Count<char>() < ngymuu.arjjoa(7))
                {
                    message = string.Format((string)ngymut.arjjnx(47342), (object)seed);
                    message.Substring(ngymuu.arjjoa(0), message.Length - ngymuu.arjjoa(1));
                    return ngymuu.arjjoa(0) != 0;
                }
            }
            return LicenseCheckStep08.Check(seed, licenseKey, licenseContext, out message);
        }
    }
    internal static class LicenseCheckStep08
    {
        internal static bool Check(ulong seed, string licenseKey, ngymas licenseContext, out string message)
        {
            seed %= (ulong)(long)ngymuu.arjjoa(702);

            if (seed < (ulong)(long)ngymuu.arjjoa(700))
            {
                if (seed % (ulong)(long)ngymuu.arjjoa(703) < (ulong)(long)ngymuu.arjjoa(9))
                {
                    seed ^= (ulong)ngymuu.arjjoa(704);
                }
                int hash = (seed % (ulong)(long)ngymuu.arjjoa(248)).ToString(ngymut.arjjnx(47354)).GetHashCode();
                if (hash.ToString().ToCharArray().Count<char>() < ngymuu.arjjoa(7))
                {
                    message = string.Format((string)ngymut.arjjnx(47350), (object)seed);
                    message.Substring(ngymuu.arjjoa(0), message.Length - ngymuu.arjjoa(1));
                    return ngymuu.arjjoa(0) != 0;
                }
            }
            return LicenseCheckStep09.Check(seed, licenseKey, licenseContext, out message);
        }
    }
    internal static class LicenseCheckStep09
    {
        internal static bool Check(ulong seed, string licenseKey, ngymas licenseContext, out string message)
        {
            seed %= (ulong)(long)ngymuu.arjjoa(705);

            if (seed < (ulong)(long)ngymuu.arjjoa(706))
            {
                if (seed % (ulong)(long)ngymuu.arjjoa(395) < (ulong)(long)ngymuu.arjjoa(21))
                {
                    seed ^= (ulong)ngymuu.arjjoa(707);
                }
                int hash = (seed % (ulong)(long)ngymuu.arjjoa(559)).ToString(ngymut.arjjnx(47390)).GetHashCode();
                if (hash.ToString().ToCharArray().Count<char>() < ngymuu.arjjoa(7))
                {
                    message = string.Format((string)ngymut.arjjnx(47395), (object)seed);
                    // This uses the same early-stop result as every other step, so the stopping
                    // steps differ only in the message text.
                    message.Substring(ngymuu.arjjoa(0), message.Length - ngymuu.arjjoa(1));
                    return ngymuu.arjjoa(0) != 0;
                }
            }
            return LicenseCheckStep10.Check(seed, licenseKey, licenseContext, out message);
        }
    }
    internal static class LicenseCheckStep10
    {
        internal static bool Check(ulong seed, string licenseKey, ngymas licenseContext, out string message)
        {
            seed %= (ulong)(long)ngymuu.arjjoa(708);

            if (seed < (ulong)(long)ngymuu.arjjoa(710))
            {
                if (seed % (ulong)(long)ngymuu.arjjoa(112) < (ulong)(long)ngymuu.arjjoa(39))
                {
                    seed ^= (ulong)ngymuu.arjjoa(711);
                }
                int hash = (seed % (ulong)(long)ngymuu.arjjoa(601)).ToString(ngymut.arjjnx(47416)).GetHashCode();
                if (hash.ToString().ToCharArray().Count<char>() < ngymuu.arjjoa(7))
                {
                    message = string.Format((string)ngymut.arjjnx(47421), (object)seed);
                    message.Substring(ngymuu.arjjoa(0), message.Length - ngymuu.arjjoa(1));
                    return ngymuu.arjjoa(0) != 0;
                }
            }
            return LicenseCheckStep11.Check(seed, licenseKey, licenseContext, out message);
        }
    }
    internal static class LicenseCheckStep11
    {
        internal static bool Check(ulong seed, string licenseKey, ngymas licenseContext, out string message)
        {
            seed %= (ulong)(long)ngymuu.arjjoa(712);

            if (seed < (ulong)(long)ngymuu.arjjoa(713))
            {
                if (seed % (ulong)(long)ngymuu.arjjoa(714) < (ulong)(long)ngymuu.arjjoa(40))
                {
                    seed ^= (ulong)ngymuu.arjjoa(715);
                }
                int hash = (seed % (ulong)(long)ngymuu.arjjoa(482)).ToString(ngymut.arjjnx(47731)).GetHashCode();
                if (hash.ToString().ToCharArray().Count<char>() < ngymuu.arjjoa(7))
                {
                    message = string.Format((string)ngymut.arjjnx(47727), (object)seed);
                    message.Substring(ngymuu.arjjoa(0), message.Length - ngymuu.arjjoa(1));
                    return ngymuu.arjjoa(0) != 0;
                }
            }
            return LicenseCheckStep12.Check(seed, licenseKey, licenseContext, out message);
        }
    }
    internal static class LicenseCheckStep12
    {
        internal static bool Check(ulong seed, string licenseKey, ngymas licenseContext, out string message)
        {
            seed %= (ulong)(long)ngymuu.arjjoa(716);

            if (seed < (ulong)(long)ngymuu.arjjoa(717))
            {
                if (seed % (ulong)(long)ngymuu.arjjoa(718) < (ulong)(long)ngymuu.arjjoa(9))
                {
                    seed ^= (ulong)ngymuu.arjjoa(465);
                }
                int hash = (seed % (ulong)(long)ngymuu.arjjoa(719)).ToString(ngymut.arjjnx(47769)).GetHashCode();
                if (hash.ToString().ToCharArray().Count<char>() < ngymuu.arjjoa(7))
                {
                    message = string.Format((string)ngymut.arjjnx(47764), (object)seed);
                    message.Substring(ngymuu.arjjoa(0), message.Length - ngymuu.arjjoa(1));
                    return ngymuu.arjjoa(0) != 0;
                }
            }
            return LicenseCheckStep13.Check(seed, licenseKey, licenseContext, out message);
        }
    }
    internal static class LicenseCheckStep13
    {
        internal static bool Check(ulong seed, string licenseKey, ngymas licenseContext, out string message)
        {
            seed %= (ulong)(long)ngymuu.arjjoa(720);

            if (seed < (ulong)(long)ngymuu.arjjoa(708))
            {
                if (seed % (ulong)(long)ngymuu.arjjoa(721) < (ulong)(long)ngymuu.arjjoa(10))
                {
                    seed ^= (ulong)ngymuu.arjjoa(722);
                }
                int hash = (seed % (ulong)(long)ngymuu.arjjoa(718)).ToString(ngymut.arjjnx(47764)).GetHashCode();
                if (hash.ToString().ToCharArray().Count<char>() < ngymuu.arjjoa(7))
                {
                    message = string.Format((string)ngymut.arjjnx(47787), (object)seed);
                    message.Substring(ngymuu.arjjoa(0), message.Length - ngymuu.arjjoa(1));
                    return ngymuu.arjjoa(0) != 0;
                }
            }
            return LicenseCheckStep14.Check(seed, licenseKey, licenseContext, out message);
        }
    }
    internal static class LicenseCheckStep14
    {
        internal static bool Check(ulong seed, string licenseKey, ngymas licenseContext, out string message)
        {
            seed %= (ulong)(long)ngymuu.arjjoa(723);

            if (seed < (ulong)(long)ngymuu.arjjoa(724))
            {
                if (seed % (ulong)(long)ngymuu.arjjoa(510) < (ulong)(long)ngymuu.arjjoa(15))
                {
                    seed ^= (ulong)ngymuu.arjjoa(725);
                }
                int hash = (seed % (ulong)(long)ngymuu.arjjoa(675)).ToString(ngymut.arjjnx(47812)).GetHashCode();
                if (hash.ToString().ToCharArray().Count<char>() < ngymuu.arjjoa(7))
                {
                    message = string.Format((string)ngymut.arjjnx(47840), (object)seed);
                    message.Substring(ngymuu.arjjoa(0), message.Length - ngymuu.arjjoa(1));
                    return ngymuu.arjjoa(0) != 0;
                }
            }
            return LicenseCheckStep15.Check(seed, licenseKey, licenseContext, out message);
        }
    }
    internal static class LicenseCheckStep15
    {
        internal static bool Check(ulong seed, string licenseKey, ngymas licenseContext, out string message)
        {
            seed %= (ulong)(long)ngymuu.arjjoa(726);

            if (seed < (ulong)(long)ngymuu.arjjoa(727))
            {
                if (seed % (ulong)(long)ngymuu.arjjoa(710) < (ulong)(long)ngymuu.arjjoa(9))
                {
                    seed ^= (ulong)ngymuu.arjjoa(303);
                }
                int hash = (seed % (ulong)(long)ngymuu.arjjoa(407)).ToString(ngymut.arjjnx(47862)).GetHashCode();
                if (hash.ToString().ToCharArray().Count<char>() < ngymuu.arjjoa(7))
                {
                    message = string.Format((string)ngymut.arjjnx(47878), (object)seed);
                    message.Substring(ngymuu.arjjoa(0), message.Length - ngymuu.arjjoa(1));
                    return ngymuu.arjjoa(0) != 0;
                }
            }
            return LicenseCheckStep16.Check(seed, licenseKey, licenseContext, out message);
        }
    }
    internal static class LicenseCheckStep16
    {
        internal static bool Check(ulong seed, string licenseKey, ngymas licenseContext, out string message)
        {
            seed %= (ulong)(long)ngymuu.arjjoa(728);

            if (seed < (ulong)(long)ngymuu.arjjoa(729))
            {
                if (seed % (ulong)(long)ngymuu.arjjoa(446) < (ulong)(long)ngymuu.arjjoa(39))
                {
                    seed ^= (ulong)ngymuu.arjjoa(730);
                }
                int hash = (seed % (ulong)(long)ngymuu.arjjoa(731)).ToString(ngymut.arjjnx(47898)).GetHashCode();
                if (hash.ToString().ToCharArray().Count<char>() < ngymuu.arjjoa(7))
                {
                    message = string.Format((string)ngymut.arjjnx(47909), (object)seed);
                    message.Substring(ngymuu.arjjoa(0), message.Length - ngymuu.arjjoa(1));
                    return ngymuu.arjjoa(0) != 0;
                }
            }
            return LicenseCheckStep17.Check(seed, licenseKey, licenseContext, out message);
        }
    }
    internal static class LicenseCheckStep17
    {
        internal static bool Check(ulong seed, string licenseKey, ngymas licenseContext, out string message)
        {
            seed %= (ulong)(long)ngymuu.arjjoa(732);

            if (seed < (ulong)(long)ngymuu.arjjoa(733))
            {
                if (seed % (ulong)(long)ngymuu.arjjoa(734) < (ulong)(long)ngymuu.arjjoa(4))
                {
                    seed ^= (ulong)ngymuu.arjjoa(175);
                }
                int hash = (seed % (ulong)(long)ngymuu.arjjoa(735)).ToString(ngymut.arjjnx(47937)).GetHashCode();
                if (hash.ToString().ToCharArray().Count<char>() < ngymuu.arjjoa(7))
                {
                    message = string.Format((string)ngymut.arjjnx(47934), (object)seed);
                    message.Substring(ngymuu.arjjoa(0), message.Length - ngymuu.arjjoa(1));
                    return ngymuu.arjjoa(0) != 0;
                }
            }
            return LicenseCheckStep18.Check(seed, licenseKey, licenseContext, out message);
        }
    }
    internal static class LicenseCheckStep18
    {
        internal static bool Check(ulong seed, string licenseKey, ngymas licenseContext, out string message)
        {
            seed %= (ulong)(long)ngymuu.arjjoa(736);

            if (seed < (ulong)(long)ngymuu.arjjoa(737))
            {
                if (seed % (ulong)(long)ngymuu.arjjoa(738) < (ulong)(long)ngymuu.arjjoa(7))
                {
                    seed ^= (ulong)ngymuu.arjjoa(739);
                }
                int hash = (seed % (ulong)(long)ngymuu.arjjoa(740)).ToString(ngymut.arjjnx(47951)).GetHashCode();
                if (hash.ToString().ToCharArray().Count<char>() < ngymuu.arjjoa(7))
                {
                    message = string.Format((string)ngymut.arjjnx(47949), (object)seed);
                    message.Substring(ngymuu.arjjoa(0), message.Length - ngymuu.arjjoa(1));
                    return ngymuu.arjjoa(0) != 0;
                }
            }
            return LicenseCheckStep19.Check(seed, licenseKey, licenseContext, out message);
        }
    }
    internal static class LicenseCheckStep19
    {
        internal static bool Check(ulong seed, string licenseKey, ngymas licenseContext, out string message)
        {
            seed %= (ulong)(long)ngymuu.arjjoa(741);

            if (seed < (ulong)(long)ngymuu.arjjoa(742))
            {
                if (seed % (ulong)(long)ngymuu.arjjoa(743) < (ulong)(long)ngymuu.arjjoa(8))
                {
                    seed ^= (ulong)ngymuu.arjjoa(744);
                }
                int hash = (seed % (ulong)(long)ngymuu.arjjoa(574)).ToString(ngymut.arjjnx(47968)).GetHashCode();
                if (hash.ToString().ToCharArray().Count<char>() < ngymuu.arjjoa(7))
                {
                    message = string.Format((string)ngymut.arjjnx(47969), (object)seed);
                    message.Substring(ngymuu.arjjoa(0), message.Length - ngymuu.arjjoa(1));
                    return ngymuu.arjjoa(0) != 0;
                }
            }
            return LicenseCheckStep20.Check(seed, licenseKey, licenseContext, out message);
        }
    }
    internal static class LicenseCheckStep20
    {
        internal static bool Check(ulong seed, string licenseKey, ngymas licenseContext, out string message)
        {
            seed %= (ulong)(long)ngymuu.arjjoa(745);

            if (seed < (ulong)(long)ngymuu.arjjoa(746))
            {
                if (seed % (ulong)(long)ngymuu.arjjoa(747) < (ulong)(long)ngymuu.arjjoa(4))
                {
                    seed ^= (ulong)ngymuu.arjjoa(312);
                }
                int hash = (seed % (ulong)(long)ngymuu.arjjoa(463)).ToString(ngymut.arjjnx(47990)).GetHashCode();
                if (hash.ToString().ToCharArray().Count<char>() < ngymuu.arjjoa(7))
                {
                    message = string.Format((string)ngymut.arjjnx(48013), (object)seed);
                    message.Substring(ngymuu.arjjoa(0), message.Length - ngymuu.arjjoa(1));
                    return ngymuu.arjjoa(0) != 0;
                }
            }
            return LicenseCheckStep21.Check(seed, licenseKey, licenseContext, out message);
        }
    }
    /// <summary>
    /// Last numbered step. If it does not stop early, the seed goes on to LicenseCheckFinal, where
    /// the key is finally used.
    /// </summary>
    internal static class LicenseCheckStep21
    {
        internal static bool Check(ulong seed, string licenseKey, ngymas licenseContext, out string message)
        {
            seed %= (ulong)(long)ngymuu.arjjoa(748);

            if (seed < (ulong)(long)ngymuu.arjjoa(749))
            {
                if (seed % (ulong)(long)ngymuu.arjjoa(645) < (ulong)(long)ngymuu.arjjoa(8))
                {
                    seed ^= (ulong)ngymuu.arjjoa(228);
                }
                int hash = (seed % (ulong)(long)ngymuu.arjjoa(420)).ToString(ngymut.arjjnx(47930)).GetHashCode();
                if (hash.ToString().ToCharArray().Count<char>() < ngymuu.arjjoa(7))
                {
                    message = string.Format((string)ngymut.arjjnx(47924), (object)seed);
                    message.Substring(ngymuu.arjjoa(0), message.Length - ngymuu.arjjoa(1));
                    return ngymuu.arjjoa(0) != 0;
                }
            }
            // LicenseCheckFinal adds the time of day to the seed, so its outcome depends on more
            // than the seed this chain produces.
            return LicenseCheckFinal.Check(seed, licenseKey, licenseContext, out message);
        }
    }
    /// <summary>
    /// Final stage of the check chain. It reaches this point only if none of the 21 steps stopped
    /// early. It decides whether the key goes to ngymkw.xgbfod at all.
    /// </summary>
    internal static class LicenseCheckFinal
    {
        /// <summary>
        /// Static, so it is shared by every caller in the process. It is only ever assigned while
        /// false, and nothing shown resets it. Once true, every later call takes the settled branch
        /// without looking at the key.
        /// </summary>
        internal static bool isSettled;

        internal static bool Check(ulong seed, string licenseKey, ngymas licenseContext, out string message)
        {
            // Adds the current millisecond (0 to 999), so the same seed gives different values
            // from call to call. For example, seed 41 checked at millisecond 500 becomes 541.
            // Ulong addition here is unchecked, so a seed near ulong.MaxValue wraps round rather
            // than throwing.
            seed = seed + (ulong)System.DateTime.Now.Millisecond;

            // combined always begins with the seed's plain decimal text. The licence key and the
            // context are formatted after it, and the context is rendered through its own
            // ToString.
            string combined = seed.ToString() + string.Format(ngymut.arjjnx(47236), licenseKey, licenseContext);

            // The test is repeated only while unsettled. A true result is kept for later calls,
            // but a false one is worked out again each time because the millisecond changes.
            if (!isSettled)
                isSettled = combined == seed.ToString(ngymut.arjjnx(47346));
            if (isSettled)
            {
                // In the settled branch the message is built from the context alone; the key is
                // not used.
                message = string.Format((string)ngymut.arjjnx(47318), (object)licenseContext);
                message.Substring(ngymuu.arjjoa(0), message.Length - ngymuu.arjjoa(1));
                return ngymuu.arjjoa(1) != 0;
            }
            // Both the result and the message come straight from the validator, and this stage
            // changes neither.
            return ngymkw.xgbfod(licenseKey, licenseContext, out message);
        }
    }
    /// <summary>
    /// Entry point for licence reports. It returns nothing, and any stop along the way is silent.
    /// </summary>
    internal static class LicenseReport
    {
        public static void Report(string licenseKey, ngymas licenseContext)
        {
            // The chain always starts from the same fixed seed, so every call follows the same
            // path through the report steps. The only thing that can vary is the string hash.
            ulong seed = (ulong)ngymuu.arjjoa(833);
            LicenseReportStep1.Run(seed, licenseKey, licenseContext);
        }
    }
    /// <summary>
    /// Report steps follow the same pattern as the check steps, but an early stop just returns and
    /// produces no message or result.
    /// </summary>
    internal static class LicenseReportStep1
    {
        internal static void Run(ulong seed, string licenseKey, ngymas licenseContext)
        {
            seed %= (ulong)(long)ngymuu.arjjoa(834);

            if (seed < (ulong)(long)ngymuu.arjjoa(835))
            {
                if (seed % (ulong)(long)ngymuu.arjjoa(351) < (ulong)(long)ngymuu.arjjoa(8))
                {
                    seed ^= (ulong)ngymuu.arjjoa(836);
                }
                int hash = (seed % (ulong)(long)ngymuu.arjjoa(837)).ToString(ngymut.arjjnx(48080)).GetHashCode();
                // The hash text is joined to another string before its length is counted, so the
                // length compared is the digit count plus that string's length. For example, with
                // a 3-character suffix, hash -5 counts as 5.
                if ((hash.ToString() + ngymut.arjjnx(48082)).ToCharArray().Count<char>() < ngymuu.arjjoa(7))
                {
                    // Returning here means ngymii.vvbwih is never called for this report.
                    return;
                }
            }
            LicenseReportStep2.Run(seed, licenseKey, licenseContext);
        }
    }
    internal static class LicenseReportStep2
    {
        internal static void Run(ulong seed, string licenseKey, ngymas licenseContext)
        {
            // This starts from the seed as LicenseReportStep1 left it, including that step's XOR
            // if it was applied.
            seed %= (ulong)(long)ngymuu.arjjoa(838);

            if (seed < (ulong)(long)ngymuu.arjjoa(839))
            {
                if (seed % (ulong)(long)ngymuu.arjjoa(840) < (ulong)(long)ngymuu.arjjoa(9))
                {
                    seed ^= (ulong)ngymuu.arjjoa(209);
                }
                int hash = (seed % (ulong)(long)ngymuu.arjjoa(681)).ToString(ngymut.arjjnx(48090)).GetHashCode();
                if ((hash.ToString() + ngymut.arjjnx(48092)).ToCharArray().Count<char>() < ngymuu.arjjoa(7))
                {
                    return;
                }
            }
            LicenseReportStep3.Run(seed, licenseKey, licenseContext);
        }
    }
    /// <summary>
    /// Last report step. It is the only place the report chain hands off outside this file.
    /// </summary>
    internal static class LicenseReportStep3
    {
        internal static void Run(ulong seed, string licenseKey, ngymas licenseContext)
        {
            seed %= (ulong)(long)ngymuu.arjjoa(841);

            if (seed < (ulong)(long)ngymuu.arjjoa(842))
            {
                if (seed % (ulong)(long)ngymuu.arjjoa(688) < (ulong)(long)ngymuu.arjjoa(8))
                {
                    seed ^= (ulong)ngymuu.arjjoa(843);
                }
                int hash = (seed % (ulong)(long)ngymuu.arjjoa(575)).ToString(ngymut.arjjnx(48069)).GetHashCode();
                if ((hash.ToString() + ngymut.arjjnx(48071)).ToCharArray().Count<char>() < ngymuu.arjjoa(7))
                {
                    return;
                }
            }
            // The key and the context reach ngymii.vvbwih unchanged. Only the seed has been
            // altered along the way.
            ngymii.vvbwih(seed, licenseKey, licenseContext);
        }
    }
}
