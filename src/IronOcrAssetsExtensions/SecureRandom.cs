/*
 * Makes a Random subclass whose draws all come from _generator rather than the base seed: each
 * method asks it for bytes and converts them to an int or double. All methods except NextBytes
 * refill the one _buffer, so each call overwrites the bytes of the previous draw.
 */
namespace IronOcr.Assets.Extensions {
    using System;

    internal sealed class SecureRandom : Random
    {
        private tlpzcd _generator = new tlpzcd();

        private byte[] _buffer = new byte[tlqbmv.cxgscu(18)];

        public SecureRandom()
            : base(
                  )
        {
        }

        public override int Next()
        {
            // Every call draws fresh bytes before converting.
            _generator.NextBytes(_buffer);
            return BitConverter.ToInt32(_buffer, tlqbmv.cxgscu(1)) & tlqbmv.cxgscu(137);
        }

        public override int Next(int maxValue)
        {
            if ((maxValue < tlqbmv.cxgscu(1)))
            {
                throw new System.ArgumentOutOfRangeException(tlpziq.toyflg(
                                tlqbmy.cxgscu("", 61941),tlqbmv.cxgscu(1218)));
            }
            // Delegates to the two-argument overload, which does the scaling.
            return this.Next(tlqbmv.cxgscu(1), maxValue);
        }

        public override int Next(int minValue, int maxValue)
        {
            if ((minValue > maxValue))
            {
                throw new System.ArgumentOutOfRangeException(nameof(minValue));
            }
            _generator.NextBytes(_buffer);
            // Subtracting as long avoids int overflow, e.g. minValue int.MinValue and maxValue
            // int.MaxValue give range 2^32-1.
            ulong range = (ulong)((long)maxValue - minValue);
            // Multiplying a 32-bit value by range and shifting right 32 maps it into [0, range),
            // e.g. 2^31 with range 10 gives 5; equal bounds return minValue.
            return (int)(minValue + (long)((BitConverter.ToUInt32(_buffer, tlqbmv.cxgscu(1)) * range) >> 32));
        }

        protected override double Sample()
        {
            // Routing Sample here makes base-class members that call Sample draw from _generator
            // too.
            return this.NextDouble();
        }

        public override double NextDouble()
        {
            _generator.NextBytes(_buffer);
            return BitConverter.ToUInt32(_buffer, tlqbmv.cxgscu(1)) / tlqbmv.rea(0);
        }

        public override void NextBytes(byte[] buffer)
        {
            if ((buffer == null))
            {
                throw new System.ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("", 60496),tlqbmv.cxgscu(1220)));
            }
            // Fills the caller's array directly rather than _buffer.
            this._generator.NextBytes(buffer);
        }
    }
}
