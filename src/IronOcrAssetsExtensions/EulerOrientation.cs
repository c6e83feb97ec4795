using System;

namespace IronOcr.Assets.Extensions
{
    /// <summary>
    /// Represents a Euler angle, in degrees of yaw (Y), pitch (X) and roll (Z),
    /// on an XYZ, right-handed coordinate system
    /// </summary>
    internal sealed partial class EulerOrientation
    {
        /// <summary>
        /// Degrees of orientation on a Y-axis
        /// </summary>
        public const short YawAxis = 0;

        /// <summary>
        /// Degrees of orientation on a X-axis
        /// </summary>
        public const short PitchAxis = 1;

        /// <summary>
        /// Degrees of orientation on a Z-axis
        /// </summary>
        public const short RollAxis = 2;

        /// <summary>
        /// The clockwise orientation of a subject around its Y-axis (down-pointing), in degrees
        /// </summary>
        public float Yaw;

        /// <summary>
        /// The clockwise orientation of a subject around its X-axis (right-pointing), in degrees
        /// </summary>
        public float Pitch;

        /// <summary>
        /// The clockwise orientation of a subject around its Z-axis (out of the image), in degrees
        /// </summary>
        public float Roll;

        /// <summary>
        /// Construct an empty Euler angle orientation
        /// </summary>
        public EulerOrientation()
        {
        }

        /// <summary>
        /// Construct a Euler angle Orientation
        /// </summary>
        /// <param name="yaw">Yaw of rotation in degrees on an Euler angle</param>
        /// <param name="pitch">Pitch of rotation in degrees on an Euler angle</param>
        /// <param name="roll">Roll of rotation in degrees on an Euler angle</param>
        public EulerOrientation(float yaw, float pitch, float roll)
        {
            // Yaw has its own range, while pitch and roll share a separate one. Only this
            // constructor clamps; the parameterless one and direct field writes do not.
            Yaw = Math.Max(tlqbmv.rdz(0), Math.Min(tlqbmv.rdz(3), yaw));
            Pitch = Math.Max(tlqbmv.rdz(13), Math.Min(tlqbmv.rdz(14), pitch));
            Roll = Math.Max(tlqbmv.rdz(13), Math.Min(tlqbmv.rdz(14), roll));
        }

        /// <summary>
        /// Construct a Euler angle orientation from its byte form.
        /// </summary>
        /// <param name="byteOrientation">The orientation in byte form</param>
        /// <returns>the orientation in degrees</returns>
        public static EulerOrientation FromByteOrientation(tlpzot byteOrientation)
        {
            // This uses the parameterless constructor, so the clamping in the three-angle
            // constructor does not apply here.
            EulerOrientation orientation = new EulerOrientation();
            wjnoru(byteOrientation, orientation);
            return orientation;
        }

        /// <summary>
        /// Converts a Euler orientation to its byte form
        /// </summary>
        /// <param name="orientation">The orientation whose three angles must be converted</param>
        /// <param name="target">Receives the orientation in byte form</param>
        public static void ToByteOrientation(EulerOrientation orientation, tlpzot target)
        {
            // Each channel mixes all three angles with its own weights and is then clamped to the
            // same range as yaw, so an out-of-range mix saturates at a bound instead of wrapping.
            // The sum is taken in double and narrowed to float before clamping.
            float first = Math.Max(tlqbmv.rdz(0), Math.Min(tlqbmv.rdz(3), (float)((double)orientation.Yaw + (double)tlqbmv.rea(3) * orientation.Pitch + (double)tlqbmv.rea(16) * orientation.Roll)));
            float second = Math.Max(tlqbmv.rdz(0), Math.Min(tlqbmv.rdz(3), (float)((double)orientation.Yaw - (double)tlqbmv.rea(17) * orientation.Pitch - (double)tlqbmv.rea(18) * orientation.Roll)));
            float third = Math.Max(tlqbmv.rdz(0), Math.Min(tlqbmv.rdz(3), (float)((double)orientation.Yaw + (double)tlqbmv.rea(19) * orientation.Pitch + (double)tlqbmv.rea(3) * orientation.Roll)));

            // Scaling then casting to byte truncates the fraction, so converting to byte form and
            // back may not return the exact angles.
            target.wytlii = (byte)(first * tlqbmv.rdz(7));
            target.wytlij = (byte)(second * tlqbmv.rdz(7));
            target.wytlik = (byte)(third * tlqbmv.rdz(7));
            // The fourth byte is the same fixed value for every orientation, whatever the angles.
            target.wytlil = (byte)tlqbmv.cxgscu(154);
        }

        /// <summary>
        /// Converts this Euler orientation to its byte form
        /// </summary>
        /// <returns>an orientation expressed in byte form</returns>
        public tlpzot ToByteOrientation()
        {
            // Each call returns a new instance, and all four fields are set by the static
            // overload.
            tlpzot byteOrientation = new tlpzot();
            ToByteOrientation(this, byteOrientation);
            return byteOrientation;
        }
    }
}
