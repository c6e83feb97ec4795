/*
 * Runs two chains of stage methods that pass a running ulong value, a string and an OcrLicense
 * from one static class to the next. The void chain starts at LicensingStage0.Verify0. Each of its
 * stages reduces the value by a modulus taken from NumberTable, may XOR it, and either returns
 * early or forwards it. Its last stage adds the clock's millisecond and, unless the static
 * CheckInvocationList flag is already set, hands the string and license to LicenseFallback.Verify.
 * The bool chain starts at LicenseVerifier.Verify, which seeds the value from NumberTable and
 * turns any exception from the stages into a LicensingException. Each bool stage returns either
 * its own early value or whatever the next stage returns.
 */
using System;
using System.Linq;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// First link of the void chain. Each stage here only transforms axis; str and license are
    /// forwarded untouched until the final stage.
    /// </summary>
    internal static class LicensingStage0
    {

        internal static void Verify0(
            ulong axis,
            string str,
            OcrLicense license)
        {
            // After this step axis is below the table modulus. If that entry is zero, ulong % 0
            // throws DivideByZeroException, and nothing in this void chain catches it, so it
            // reaches the caller of Verify0.
            axis %= (ulong)NumberTable.Get(974);
            // Only values below this second bound are considered for the early exit. Larger
            // remainders go straight to the next stage.
            if (axis < (ulong)NumberTable.Get(975))
            {
                // A second remainder decides whether axis is XOR-ed. The comparison uses the same
                // table entry 7 that every stage uses as its length threshold.
                if (axis % (ulong)NumberTable.Get(976) < (ulong)NumberTable.Get(7))
                {
                    axis = axis ^ (ulong)NumberTable.Get(977);
                }
                // The remainder is formatted with a format string from StringTable and then
                // hashed. string.GetHashCode is not guaranteed to be stable across processes, so d
                // can differ between runs for the same axis.
                var d = (axis % (ulong)NumberTable.Get(978)).ToString(StringTable.Get(46307))
                    .GetHashCode();
                // Adding an int to a string builds the int's decimal text plus the suffix, and
                // Count() counts its characters. For example, d = -42 contributes 3 characters and
                // d = -2147483648 contributes 11. The early return happens only if that total plus
                // the suffix length is below entry 7.
                if ((d + StringTable.Get(46309)).ToArray().Count() < NumberTable.Get(7)) return;
            }
            LicensingStage00.Verify00(axis, str, license);

        }
    }



    /// <summary>
    /// Second link. Its modulus and XOR gate use different entries from LicensingStage0, so the
    /// same incoming axis can take a different branch here.
    /// </summary>
    internal static class LicensingStage00
    {

        internal static void Verify00(
            ulong axis,
            string str,
            OcrLicense license)
        {
            axis %= (ulong)NumberTable.Get(979);
            if (axis < (ulong)NumberTable.Get(980))
            {
                if (axis % (ulong)NumberTable.Get(981) < (ulong)NumberTable.Get(21))
                {
                    axis = axis ^ (ulong)NumberTable.Get(982);
                }
                var d = (axis % (ulong)NumberTable.Get(604)).ToString(StringTable.Get(46314))
                    .GetHashCode();
                if ((d + StringTable.Get(46316)).ToArray().Count() < NumberTable.Get(7)) return;
            }
            LicensingStage000.Verify000(axis, str, license);

        }
    }



    /// <summary>
    /// Third link. An early return here, as in any stage of this chain, ends the whole call
    /// silently, and LicenseFallback.Verify is not reached.
    /// </summary>
    internal static class LicensingStage000
    {

        internal static void Verify000(
            ulong axis,
            string str,
            OcrLicense license)
        {
            axis %= (ulong)NumberTable.Get(983);
            if (axis < (ulong)NumberTable.Get(984))
            {
                if (axis % (ulong)NumberTable.Get(360) < (ulong)NumberTable.Get(37))
                {
                    axis = axis ^ (ulong)NumberTable.Get(985);
                }
                var d = (axis % (ulong)NumberTable.Get(986)).ToString(StringTable.Get(46101))
                    .GetHashCode();
                if ((d + StringTable.Get(46103)).ToArray().Count() < NumberTable.Get(7)) return;
            }
            LicensingStage0000.Verify0000(axis, str, license);

        }
    }



    /// <summary>
    /// Fourth link. Its early-exit suffix comes from entry 46081, so the number of characters that
    /// d's text must supply to avoid returning differs from the neighbouring stages.
    /// </summary>
    internal static class LicensingStage0000
    {

        internal static void Verify0000(
            ulong axis,
            string str,
            OcrLicense license)
        {
            axis %= (ulong)NumberTable.Get(987);
            if (axis < (ulong)NumberTable.Get(988))
            {
                if (axis % (ulong)NumberTable.Get(989) < (ulong)NumberTable.Get(39))
                {
                    axis = axis ^ (ulong)NumberTable.Get(990);
                }
                var d = (axis % (ulong)NumberTable.Get(991)).ToString(StringTable.Get(46111))
                    .GetHashCode();
                if ((d + StringTable.Get(46081)).ToArray().Count() < NumberTable.Get(7)) return;
            }
            LicensingStage00000.Verify00000(axis, str, license);

        }
    }



    /// <summary>
    /// Fifth link. It shares XOR-gate threshold entry 39 with LicensingStage0000 but divides by its
    /// own entry 994, so gate decisions still follow a different remainder.
    /// </summary>
    internal static class LicensingStage00000
    {

        internal static void Verify00000(
            ulong axis,
            string str,
            OcrLicense license)
        {
            axis %= (ulong)NumberTable.Get(992);
            if (axis < (ulong)NumberTable.Get(993))
            {
                if (axis % (ulong)NumberTable.Get(994) < (ulong)NumberTable.Get(39))
                {
                    axis = axis ^ (ulong)NumberTable.Get(995);
                }
                var d = (axis % (ulong)NumberTable.Get(722)).ToString(StringTable.Get(46086))
                    .GetHashCode();
                if ((d + StringTable.Get(46088)).ToArray().Count() < NumberTable.Get(7)) return;
            }
            LicensingStage000000.Verify000000(axis, str, license);

        }
    }



    /// <summary>
    /// Sixth link. It uses threshold entry 4 for the XOR gate but keeps the common entry 7 for the
    /// length comparison.
    /// </summary>
    internal static class LicensingStage000000
    {

        internal static void Verify000000(
            ulong axis,
            string str,
            OcrLicense license)
        {
            axis %= (ulong)NumberTable.Get(996);
            if (axis < (ulong)NumberTable.Get(997))
            {
                if (axis % (ulong)NumberTable.Get(998) < (ulong)NumberTable.Get(4))
                {
                    axis = axis ^ (ulong)NumberTable.Get(999);
                }
                var d = (axis % (ulong)NumberTable.Get(1000)).ToString(StringTable.Get(46129))
                    .GetHashCode();
                if ((d + StringTable.Get(46131)).ToArray().Count() < NumberTable.Get(7)) return;
            }
            LicensingStage0000000.Verify0000000(axis, str, license);

        }
    }



    /// <summary>
    /// Seventh link. Its XOR gate and hash input use the shared entries 551 and 368, not ones
    /// specific to this stage.
    /// </summary>
    internal static class LicensingStage0000000
    {

        internal static void Verify0000000(
            ulong axis,
            string str,
            OcrLicense license)
        {
            axis %= (ulong)NumberTable.Get(1001);
            if (axis < (ulong)NumberTable.Get(1002))
            {
                if (axis % (ulong)NumberTable.Get(551) < (ulong)NumberTable.Get(15))
                {
                    axis = axis ^ (ulong)NumberTable.Get(1003);
                }
                var d = (axis % (ulong)NumberTable.Get(368)).ToString(StringTable.Get(46136))
                    .GetHashCode();
                if ((d + StringTable.Get(46138)).ToArray().Count() < NumberTable.Get(7)) return;
            }
            LicensingStage00000000.Verify00000000(axis, str, license);

        }
    }



    /// <summary>
    /// Eighth link. It uses the same XOR threshold entry 21 as LicensingStage00, with a different
    /// divisor.
    /// </summary>
    internal static class LicensingStage00000000
    {

        internal static void Verify00000000(
            ulong axis,
            string str,
            OcrLicense license)
        {
            axis %= (ulong)NumberTable.Get(1004);
            if (axis < (ulong)NumberTable.Get(1005))
            {
                if (axis % (ulong)NumberTable.Get(656) < (ulong)NumberTable.Get(21))
                {
                    axis = axis ^ (ulong)NumberTable.Get(1006);
                }
                var d = (axis % (ulong)NumberTable.Get(1007)).ToString(StringTable.Get(46115))
                    .GetHashCode();
                if ((d + StringTable.Get(46117)).ToArray().Count() < NumberTable.Get(7)) return;
            }
            LicensingStage000000000.Verify000000000(axis, str, license);

        }
    }



    /// <summary>
    /// Ninth link, the last stage of the modulus pattern before the time-based stage receives axis.
    /// </summary>
    internal static class LicensingStage000000000
    {

        internal static void Verify000000000(
            ulong axis,
            string str,
            OcrLicense license)
        {
            axis %= (ulong)NumberTable.Get(1008);
            if (axis < (ulong)NumberTable.Get(1009))
            {
                if (axis % (ulong)NumberTable.Get(684) < (ulong)NumberTable.Get(21))
                {
                    axis = axis ^ (ulong)NumberTable.Get(1010);
                }
                var d = (axis % (ulong)NumberTable.Get(1011)).ToString(StringTable.Get(46122))
                    .GetHashCode();
                if ((d + StringTable.Get(46124)).ToArray().Count() < NumberTable.Get(7)) return;
            }
            LicensingStage0000000000.Verify0000000000(axis, str, license);

        }
    }



    /// <summary>
    /// Final void stage. Unlike the earlier stages, it consults process-wide state and may call
    /// into LicenseFallback.
    /// </summary>
    internal static class LicensingStage0000000000
    {
        /// <summary>
        /// This static flag is shared by every call in the process and is read and written here
        /// without locking. Nothing in this file sets it back to false.
        /// </summary>
        internal static bool CheckInvocationList;

        internal static void Verify0000000000(
            ulong axis,
            string str,
            OcrLicense license)
        {
            // The current millisecond (0 to 999) is added, so identical inputs can give different
            // axis values on different calls. ulong addition wraps on overflow in the default
            // unchecked context.
            axis += (ulong)DateTime.Now.Millisecond;
            // The concatenation has the shape axis text, StringTable piece, str, StringTable
            // piece. If str is null, string concatenation treats it as empty.
            var d = axis.ToString() + StringTable.Get(46165) + str + StringTable.Get(46167);

            // The comparison runs only while the flag is false. Once a call sets it to true, later
            // calls skip this comparison.
            if (!CheckInvocationList) CheckInvocationList = d == axis.ToString(StringTable.Get(46174));

            // With the flag set, this call and every later call return here without reaching the
            // fallback.
            if (CheckInvocationList) return;

            // Only str and license are passed on. The time-adjusted axis does not leave this
            // stage.
            LicenseFallback.Verify(str, license);


        }
    }



    /// <summary>
    /// Entry point of the bool chain. The chain's result is whatever stage ends it.
    /// </summary>
    internal static class LicenseVerifier
    {
        public static bool Verify(string value, OcrLicense instance)
        {
            try
            {
                // The starting axis is a fixed table entry, so this chain does not depend on the
                // caller for its arithmetic input.
                var i = (ulong)NumberTable.Get(1012);
                // Each stage returns either its early value or the result of the next stage. That
                // result comes back unchanged through every earlier Check to this line.
                return LicenseCheckStage1.Check(i, value, instance);

            }
            catch (Exception ex)
            {
                // Any exception thrown inside the chain, including DivideByZeroException from a
                // zero modulus, is replaced here. Only the caught exception's message,
                // null-coalesced to empty and then trimmed, is passed to the new exception,
                // together with the license instance.
                throw new LicensingException(instance, (ex.Message ?? "").Trim());
            }

        }
    }



    /// <summary>
    /// First bool stage. It follows the void stages' arithmetic but compares through decimal and
    /// formats without hashing.
    /// </summary>
    internal static class LicenseCheckStage1
    {

        internal static bool Check(
            ulong axis,
            string str,
            OcrLicense license)
        {
            axis %= (ulong)NumberTable.Get(1013);
            // Converting axis to decimal is exact for every ulong, so this comparison behaves like
            // a plain integer comparison against the table value.
            if ((decimal)axis < new decimal(NumberTable.Get(52)))
            {
                if (axis % (ulong)NumberTable.Get(78) < (ulong)NumberTable.Get(631))
                {
                    axis = axis ^ (ulong)NumberTable.Get(1014);
                }
                // No GetHashCode here: ac is the formatted remainder itself, so its length depends
                // on the remainder and the format. With a format that produces plain digits, a
                // remainder of 1234 gives 4 characters before the suffix is added.
                var ac = (axis % (ulong)NumberTable.Get(1015)).ToString(StringTable.Get(46144));
                // On an early exit, the result of the whole bool chain is entry 0 tested against
                // zero, whatever value that entry holds.
                if ((ac + StringTable.Get(46146)).ToArray().Count() < NumberTable.Get(7)) return NumberTable.Get(0) != 0;
            }
            // axis may have been XOR-ed above, and the next stage reduces it by its own modulus.
            return LicenseCheckStage2.Check(axis, str, license);

        }
    }



    /// <summary>
    /// Second bool stage. It forwards axis after its own modulus step, or ends the chain with the
    /// entry 0 result.
    /// </summary>
    internal static class LicenseCheckStage2
    {

        internal static bool Check(
            ulong axis,
            string str,
            OcrLicense license)
        {
            axis %= (ulong)NumberTable.Get(1016);
            if ((decimal)axis < new decimal(NumberTable.Get(73)))
            {
                if (axis % (ulong)NumberTable.Get(555) < (ulong)NumberTable.Get(194))
                {
                    axis = axis ^ (ulong)NumberTable.Get(1017);
                }
                var ac = (axis % (ulong)NumberTable.Get(1018)).ToString(StringTable.Get(46199));
                if ((ac + StringTable.Get(46201)).ToArray().Count() < NumberTable.Get(7)) return NumberTable.Get(0) != 0;
            }
            return LicenseCheckStage3.Check(axis, str, license);

        }
    }



    /// <summary>
    /// Third stage. Its bound entry 1020 is used only here, while its gate threshold entry 817 is
    /// not used by any other stage in this file.
    /// </summary>
    internal static class LicenseCheckStage3
    {

        internal static bool Check(
            ulong axis,
            string str,
            OcrLicense license)
        {
            axis %= (ulong)NumberTable.Get(1019);
            if ((decimal)axis < new decimal(NumberTable.Get(1020)))
            {
                if (axis % (ulong)NumberTable.Get(881) < (ulong)NumberTable.Get(817))
                {
                    axis = axis ^ (ulong)NumberTable.Get(1021);
                }
                var ac = (axis % (ulong)NumberTable.Get(1022)).ToString(StringTable.Get(46186));
                if ((ac + StringTable.Get(46188)).ToArray().Count() < NumberTable.Get(7)) return NumberTable.Get(0) != 0;
            }
            return LicenseCheckStage4.Check(axis, str, license);

        }
    }



    /// <summary>
    /// Fourth stage. A zero at any of its modulus entries throws, and the exception is wrapped by
    /// LicenseVerifier.Verify.
    /// </summary>
    internal static class LicenseCheckStage4
    {

        internal static bool Check(
            ulong axis,
            string str,
            OcrLicense license)
        {
            axis %= (ulong)NumberTable.Get(1023);
            if ((decimal)axis < new decimal(NumberTable.Get(36)))
            {
                if (axis % (ulong)NumberTable.Get(1024) < (ulong)NumberTable.Get(560))
                {
                    axis = axis ^ (ulong)NumberTable.Get(1025);
                }
                var ac = (axis % (ulong)NumberTable.Get(1026)).ToString(StringTable.Get(46465));
                if ((ac + StringTable.Get(46467)).ToArray().Count() < NumberTable.Get(7)) return NumberTable.Get(0) != 0;
            }
            return LicenseCheckStage5.Check(axis, str, license);

        }
    }



    /// <summary>
    /// Fifth stage. It divides by entry 17 for the XOR gate and compares that remainder against
    /// entry 124, which LicenseCheckStage10 uses as its divisor.
    /// </summary>
    internal static class LicenseCheckStage5
    {

        internal static bool Check(
            ulong axis,
            string str,
            OcrLicense license)
        {
            axis %= (ulong)NumberTable.Get(1027);
            if ((decimal)axis < new decimal(NumberTable.Get(134)))
            {
                if (axis % (ulong)NumberTable.Get(17) < (ulong)NumberTable.Get(124))
                {
                    axis = axis ^ (ulong)NumberTable.Get(1028);
                }
                var ac = (axis % (ulong)NumberTable.Get(1029)).ToString(StringTable.Get(46516));
                if ((ac + StringTable.Get(46518)).ToArray().Count() < NumberTable.Get(7)) return NumberTable.Get(0) != 0;
            }
            return LicenseCheckStage6.Check(axis, str, license);

        }
    }



    /// <summary>
    /// Sixth stage. It shares gate threshold entry 37 with LicensingStage000 of the void chain.
    /// </summary>
    internal static class LicenseCheckStage6
    {

        internal static bool Check(
            ulong axis,
            string str,
            OcrLicense license)
        {
            axis %= (ulong)NumberTable.Get(1030);
            if ((decimal)axis < new decimal(NumberTable.Get(66)))
            {
                if (axis % (ulong)NumberTable.Get(547) < (ulong)NumberTable.Get(37))
                {
                    axis = axis ^ (ulong)NumberTable.Get(1031);
                }
                var ac = (axis % (ulong)NumberTable.Get(1032)).ToString(StringTable.Get(46504));
                if ((ac + StringTable.Get(46506)).ToArray().Count() < NumberTable.Get(7)) return NumberTable.Get(0) != 0;
            }
            return LicenseCheckStage7.Check(axis, str, license);

        }
    }



    /// <summary>
    /// Seventh stage. Its bound entry 561 reappears as the gate divisor in LicenseCheckStage19.
    /// </summary>
    internal static class LicenseCheckStage7
    {

        internal static bool Check(
            ulong axis,
            string str,
            OcrLicense license)
        {
            axis %= (ulong)NumberTable.Get(1033);
            if ((decimal)axis < new decimal(NumberTable.Get(561)))
            {
                if (axis % (ulong)NumberTable.Get(714) < (ulong)NumberTable.Get(581))
                {
                    axis = axis ^ (ulong)NumberTable.Get(1034);
                }
                var ac = (axis % (ulong)NumberTable.Get(1035)).ToString(StringTable.Get(46559));
                if ((ac + StringTable.Get(46529)).ToArray().Count() < NumberTable.Get(7)) return NumberTable.Get(0) != 0;
            }
            return LicenseCheckStage8.Check(axis, str, license);

        }
    }



    /// <summary>
    /// Eighth stage. It forwards to LicenseCheckStage9 unless the formatted remainder plus suffix
    /// is shorter than entry 7.
    /// </summary>
    internal static class LicenseCheckStage8
    {

        internal static bool Check(
            ulong axis,
            string str,
            OcrLicense license)
        {
            axis %= (ulong)NumberTable.Get(1036);
            if ((decimal)axis < new decimal(NumberTable.Get(72)))
            {
                if (axis % (ulong)NumberTable.Get(225) < (ulong)NumberTable.Get(468))
                {
                    axis = axis ^ (ulong)NumberTable.Get(1037);
                }
                var ac = (axis % (ulong)NumberTable.Get(1038)).ToString(StringTable.Get(46578));
                if ((ac + StringTable.Get(46580)).ToArray().Count() < NumberTable.Get(7)) return NumberTable.Get(0) != 0;
            }
            return LicenseCheckStage9.Check(axis, str, license);

        }
    }



    /// <summary>
    /// Ninth stage. Its bound entry 78 is the gate divisor used by LicenseCheckStage1.
    /// </summary>
    internal static class LicenseCheckStage9
    {

        internal static bool Check(
            ulong axis,
            string str,
            OcrLicense license)
        {
            axis %= (ulong)NumberTable.Get(1039);
            if ((decimal)axis < new decimal(NumberTable.Get(78)))
            {
                if (axis % (ulong)NumberTable.Get(20) < (ulong)NumberTable.Get(16))
                {
                    axis = axis ^ (ulong)NumberTable.Get(1040);
                }
                var ac = (axis % (ulong)NumberTable.Get(1041)).ToString(StringTable.Get(46569));
                if ((ac + StringTable.Get(46571)).ToArray().Count() < NumberTable.Get(7)) return NumberTable.Get(0) != 0;
            }
            return LicenseCheckStage10.Check(axis, str, license);

        }
    }



    /// <summary>
    /// Tenth stage. It has the same structure as the other bool stages, and its return value is
    /// passed back through all ten earlier stages.
    /// </summary>
    internal static class LicenseCheckStage10
    {

        internal static bool Check(
            ulong axis,
            string str,
            OcrLicense license)
        {
            axis %= (ulong)NumberTable.Get(1042);
            if ((decimal)axis < new decimal(NumberTable.Get(1043)))
            {
                if (axis % (ulong)NumberTable.Get(124) < (ulong)NumberTable.Get(645))
                {
                    axis = axis ^ (ulong)NumberTable.Get(1044);
                }
                var ac = (axis % (ulong)NumberTable.Get(1045)).ToString(StringTable.Get(46364));
                if ((ac + StringTable.Get(46366)).ToArray().Count() < NumberTable.Get(7)) return NumberTable.Get(0) != 0;
            }
            return LicenseCheckStage11.Check(axis, str, license);

        }
    }



    /// <summary>
    /// Eleventh stage. Its gate threshold entry 1047 is not used by any other stage in this file.
    /// </summary>
    internal static class LicenseCheckStage11
    {

        internal static bool Check(
            ulong axis,
            string str,
            OcrLicense license)
        {
            axis %= (ulong)NumberTable.Get(1046);
            if ((decimal)axis < new decimal(NumberTable.Get(546)))
            {
                if (axis % (ulong)NumberTable.Get(570) < (ulong)NumberTable.Get(1047))
                {
                    axis = axis ^ (ulong)NumberTable.Get(1048);
                }
                var ac = (axis % (ulong)NumberTable.Get(1049)).ToString(StringTable.Get(46384));
                if ((ac + StringTable.Get(46386)).ToArray().Count() < NumberTable.Get(7)) return NumberTable.Get(0) != 0;
            }
            return LicenseCheckStage12.Check(axis, str, license);

        }
    }



    /// <summary>
    /// Twelfth stage. Its bound entry 11 is reused as the gate divisor in LicenseCheckStage14.
    /// </summary>
    internal static class LicenseCheckStage12
    {

        internal static bool Check(
            ulong axis,
            string str,
            OcrLicense license)
        {
            axis %= (ulong)NumberTable.Get(1050);
            if ((decimal)axis < new decimal(NumberTable.Get(11)))
            {
                if (axis % (ulong)NumberTable.Get(1051) < (ulong)NumberTable.Get(63))
                {
                    axis = axis ^ (ulong)NumberTable.Get(1052);
                }
                var ac = (axis % (ulong)NumberTable.Get(1053)).ToString(StringTable.Get(46372));
                if ((ac + StringTable.Get(46374)).ToArray().Count() < NumberTable.Get(7)) return NumberTable.Get(0) != 0;
            }
            return LicenseCheckStage13.Check(axis, str, license);

        }
    }



    /// <summary>
    /// Thirteenth stage. It shares gate threshold entry 1055 with LicenseCheckStage19.
    /// </summary>
    internal static class LicenseCheckStage13
    {

        internal static bool Check(
            ulong axis,
            string str,
            OcrLicense license)
        {
            axis %= (ulong)NumberTable.Get(1054);
            if ((decimal)axis < new decimal(NumberTable.Get(96)))
            {
                if (axis % (ulong)NumberTable.Get(14) < (ulong)NumberTable.Get(1055))
                {
                    axis = axis ^ (ulong)NumberTable.Get(1056);
                }
                var ac = (axis % (ulong)NumberTable.Get(1057)).ToString(StringTable.Get(46427));
                if ((ac + StringTable.Get(46429)).ToArray().Count() < NumberTable.Get(7)) return NumberTable.Get(0) != 0;
            }
            return LicenseCheckStage14.Check(axis, str, license);

        }
    }



    internal static class LicenseCheckStage14
    {

        internal static bool Check(
            ulong axis,
            string str,
            OcrLicense license)
        {
            axis %= (ulong)NumberTable.Get(1058);
            if ((decimal)axis < new decimal(NumberTable.Get(613)))
            {
                if (axis % (ulong)NumberTable.Get(11) < (ulong)NumberTable.Get(26))
                {
                    axis = axis ^ (ulong)NumberTable.Get(1059);
                }
                var ac = (axis % (ulong)NumberTable.Get(1060)).ToString(StringTable.Get(46414));
                if ((ac + StringTable.Get(46448)).ToArray().Count() < NumberTable.Get(7)) return NumberTable.Get(0) != 0;
            }
            return LicenseCheckStage15.Check(axis, str, license);

        }
    }



    /// <summary>
    /// Fifteenth stage. Its gate threshold entry 1062 is not used by any other stage in this file.
    /// </summary>
    internal static class LicenseCheckStage15
    {

        internal static bool Check(
            ulong axis,
            string str,
            OcrLicense license)
        {
            axis %= (ulong)NumberTable.Get(1061);
            if ((decimal)axis < new decimal(NumberTable.Get(115)))
            {
                if (axis % (ulong)NumberTable.Get(62) < (ulong)NumberTable.Get(1062))
                {
                    axis = axis ^ (ulong)NumberTable.Get(1063);
                }
                var ac = (axis % (ulong)NumberTable.Get(1064)).ToString(StringTable.Get(46437));
                if ((ac + StringTable.Get(46439)).ToArray().Count() < NumberTable.Get(7)) return NumberTable.Get(0) != 0;
            }
            return LicenseCheckStage16.Check(axis, str, license);

        }
    }



    /// <summary>
    /// Sixteenth stage. The format string and suffix come from entries 46744 and 46746, and the
    /// length test is the only place where they matter.
    /// </summary>
    internal static class LicenseCheckStage16
    {

        internal static bool Check(
            ulong axis,
            string str,
            OcrLicense license)
        {
            axis %= (ulong)NumberTable.Get(1065);
            if ((decimal)axis < new decimal(NumberTable.Get(67)))
            {
                if (axis % (ulong)NumberTable.Get(1066) < (ulong)NumberTable.Get(60))
                {
                    axis = axis ^ (ulong)NumberTable.Get(1067);
                }
                var ac = (axis % (ulong)NumberTable.Get(1068)).ToString(StringTable.Get(46744));
                if ((ac + StringTable.Get(46746)).ToArray().Count() < NumberTable.Get(7)) return NumberTable.Get(0) != 0;
            }
            return LicenseCheckStage17.Check(axis, str, license);

        }
    }



    /// <summary>
    /// Seventeenth stage. Its bound entry 1070 and gate threshold entry 1071 are not used by any
    /// other stage in this file.
    /// </summary>
    internal static class LicenseCheckStage17
    {

        internal static bool Check(
            ulong axis,
            string str,
            OcrLicense license)
        {
            axis %= (ulong)NumberTable.Get(1069);
            if ((decimal)axis < new decimal(NumberTable.Get(1070)))
            {
                if (axis % (ulong)NumberTable.Get(123) < (ulong)NumberTable.Get(1071))
                {
                    axis = axis ^ (ulong)NumberTable.Get(1072);
                }
                var ac = (axis % (ulong)NumberTable.Get(1073)).ToString(StringTable.Get(46735));
                if ((ac + StringTable.Get(46769)).ToArray().Count() < NumberTable.Get(7)) return NumberTable.Get(0) != 0;
            }
            return LicenseCheckStage18.Check(axis, str, license);

        }
    }



    /// <summary>
    /// Eighteenth stage. It gates on entry 1075 and compares against 569 before possibly XOR-ing.
    /// </summary>
    internal static class LicenseCheckStage18
    {

        internal static bool Check(
            ulong axis,
            string str,
            OcrLicense license)
        {
            axis %= (ulong)NumberTable.Get(1074);
            if ((decimal)axis < new decimal(NumberTable.Get(580)))
            {
                if (axis % (ulong)NumberTable.Get(1075) < (ulong)NumberTable.Get(569))
                {
                    axis = axis ^ (ulong)NumberTable.Get(1076);
                }
                var ac = (axis % (ulong)NumberTable.Get(1077)).ToString(StringTable.Get(46754));
                if ((ac + StringTable.Get(46756)).ToArray().Count() < NumberTable.Get(7)) return NumberTable.Get(0) != 0;
            }
            return LicenseCheckStage19.Check(axis, str, license);

        }
    }



    /// <summary>
    /// Nineteenth stage. Its gate divides by entry 561, the bound used in LicenseCheckStage7.
    /// </summary>
    internal static class LicenseCheckStage19
    {

        internal static bool Check(
            ulong axis,
            string str,
            OcrLicense license)
        {
            axis %= (ulong)NumberTable.Get(1078);
            if ((decimal)axis < new decimal(NumberTable.Get(941)))
            {
                if (axis % (ulong)NumberTable.Get(561) < (ulong)NumberTable.Get(1055))
                {
                    axis = axis ^ (ulong)NumberTable.Get(1079);
                }
                var ac = (axis % (ulong)NumberTable.Get(1080)).ToString(StringTable.Get(46806));
                if ((ac + StringTable.Get(46808)).ToArray().Count() < NumberTable.Get(7)) return NumberTable.Get(0) != 0;
            }
            return LicenseCheckStage20.Check(axis, str, license);

        }
    }



    /// <summary>
    /// Twentieth stage. Unless it returns early, its result is that of LicenseCheckStage21.Check
    /// with the current axis.
    /// </summary>
    internal static class LicenseCheckStage20
    {

        internal static bool Check(
            ulong axis,
            string str,
            OcrLicense license)
        {
            axis %= (ulong)NumberTable.Get(1081);
            if ((decimal)axis < new decimal(NumberTable.Get(1082)))
            {
                if (axis % (ulong)NumberTable.Get(541) < (ulong)NumberTable.Get(609))
                {
                    axis = axis ^ (ulong)NumberTable.Get(1083);
                }
                var ac = (axis % (ulong)NumberTable.Get(1084)).ToString(StringTable.Get(46797));
                if ((ac + StringTable.Get(46799)).ToArray().Count() < NumberTable.Get(7)) return NumberTable.Get(0) != 0;
            }
            return LicenseCheckStage21.Check(axis, str, license);

        }
    }
}
