/*
 * Stores a mode and three byte-typed channel values as plain get/set properties over private
 * fields, with no validation.
 */
using System;


namespace IronOcr.Extensions
{
    [iodgvm(2), iodgvl(0)]
    internal sealed class ByteChannelSettings : iodhmi<System.Byte>
    {
        public iodhge Mode { get => mode; set => mode = value; }
        public iodhfe<System.Byte> FirstChannel { get => firstChannel; set => firstChannel = value; }
        public iodhfe<System.Byte> SecondChannel { get => secondChannel; set => secondChannel = value; }
        public iodhfe<System.Byte> ThirdChannel { get => thirdChannel; set => thirdChannel = value; }
        /// <summary>
        /// Unassigned fields keep their type defaults, and each channel is set independently of the
        /// mode and the other channels.
        /// </summary>
        private iodhge mode;
        private iodhfe<System.Byte> firstChannel;
        private iodhfe<System.Byte> secondChannel;
        private iodhfe<System.Byte> thirdChannel;
    }
}
