/*
 * Records the list that isntqq builds from ten names and a further string under one key in hyavqu.
 * It also provides rvweux, a static lookup that maps an int to another int through a switch.
 */
namespace IronOcr.Extensions
{
    internal sealed class iodcoi : iodcnz
    {
        public iodcoi(iodcqg aah) : base(aah) { }
        public override void yowfuf()
        {
            // Prefixing "" turns a null key into an empty string and otherwise leaves it
            // unchanged.
            hyavqu.qryabn("" + ioddbf.ucsqxp(iodiio.agynar("", 57963), iodiil.agynah(895)), isntqq(new[]
            {
                ioddbf.ucsqxp(iodiio.agynar("", 57901), iodiil.agynah(887)), ioddbf.ucsqxp(iodiio.agynar("", 61784), iodiil.agynah(888)),
                ioddbf.ucsqxp(iodiio.agynar("", 57609), iodiil.agynah(889)), ioddbf.ucsqxp(iodiio.agynar("", 62545), iodiil.agynah(890)),
                ioddbf.ucsqxp(iodiio.agynar("", 60624), iodiil.agynah(891)), ioddbf.ucsqxp(iodiio.agynar("", 62210), iodiil.agynah(892)),
                ioddbf.ucsqxp(iodiio.agynar("", 60999), iodiil.agynah(893)), ioddbf.ucsqxp(iodiio.agynar("", 63122), iodiil.agynah(894)),
                ioddbf.ucsqxp(iodiio.agynar("", 62019), iodiil.agynah(696)), ioddbf.ucsqxp(iodiio.agynar("", 60567), iodiil.agynah(689))
            }, ioddbf.ucsqxp(iodiio.agynar("", 58029), iodiil.agynah(896))));
        }
        /// <summary>
        /// rvweux has no state and does not depend on yowfuf. Its result rests entirely on the
        /// values iodiil.agynah returns for fixed arguments.
        /// </summary>
        internal static int rvweux(int value)
        {
            // The input is shifted by an offset computed at run time from agynah results. Which
            // input reaches which case therefore depends on those results and is not visible here.
            // Only the shifted values 0, 1, 2, 3, 5, 7, 9, 10, 12, 13 and 18 have their own case.
            switch (value - (~(iodiil.agynah(897) - iodiil.agynah(898)) + iodiil.agynah(899) - iodiil.agynah(900)))
            {
                case 1:
                    return ~(-iodiil.agynah(901) - iodiil.agynah(902) + iodiil.agynah(903));
                case 12:
                    return (iodiil.agynah(904) ^ iodiil.agynah(905)) - iodiil.agynah(906);
                case 9:
                    return -(iodiil.agynah(907) + iodiil.agynah(908) ^ iodiil.agynah(909)) + iodiil.agynah(910) ^ iodiil.agynah(911);
                case 13:
                    return iodiil.agynah(912) + iodiil.agynah(913);
                case 7:
                    return -(iodiil.agynah(914) - iodiil.agynah(915));
                case 10:
                    // Here -~x equals x + 1 under two's complement, so this case returns agynah(7)
                    // plus one.
                    return -~iodiil.agynah(7);
                case 0:
                    return -iodiil.agynah(116);
                case 2:
                    return ~iodiil.agynah(916) + iodiil.agynah(917);
                case 5:
                    return ~(iodiil.agynah(918) - iodiil.agynah(919) ^ iodiil.agynah(920));
                case 3:
                    return ~(~iodiil.agynah(921) ^ iodiil.agynah(922)) ^ iodiil.agynah(923);
                case 18:
                    return ~(iodiil.agynah(924) >> iodiil.agynah(6)) - iodiil.agynah(925);
                // Every shifted value not listed above falls here, including 4, 6, 8, 11, 14 to
                // 17, negatives and anything above 18.
                default:
                    return (iodiil.agynah(926) ^ iodiil.agynah(927)) + iodiil.agynah(928);
            }
        }
    }
}
