/*
 * Holds a rotation as an integer Angle; the constants map codes 0 to 3 to quarter turns of 0, 90,
 * 180 and 270 degrees.
 */
namespace IronOcr.Extensions {
    internal class RotationSetting {
        public const int Rotate180 = 2;
        public const int Rotate270 = 3;
        public const int Rotate0 = 0;
        public const int Rotate90 = 1;
        private int angle;
        public RotationSetting() {
        }
        public RotationSetting(int angl) {
            Angle = angl;
        }
        public int Angle {
            get {
                return angle;
            }
            set {
                // Any int is stored as given, including values outside the 0 to 3 constant codes.
                angle = value;
            }
        }
    }
}
