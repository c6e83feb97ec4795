/*
 * Hands out byte-typed processors through the ProcessorFactory<byte> interface: each
 * CreateProcessorN call builds a new ByteProcessorN and returns it as the matching processor type,
 * so callers depend only on the factory.
 */
namespace IronOcr.Extensions
{
    /// <summary>
    /// The factory has no fields, so separate calls never share a processor instance.
    /// </summary>
    sealed class ByteProcessorFactory : ProcessorFactory<byte>
    {
        public Processor1<byte> CreateProcessor1()
        {
            return new ByteProcessor1();
        }

        /// <summary>
        /// Returns the non-generic Processor2 type even though the factory is bound to byte; only
        /// numbers 1, 7, 8 and 10 carry the byte type argument.
        /// </summary>
        public Processor2 CreateProcessor2()
        {
            return new ByteProcessor2();
        }

        public Processor3 CreateProcessor3()
        {
            return new ByteProcessor3();
        }

        public Processor4 CreateProcessor4()
        {
            return new ByteProcessor4();
        }

        public Processor5 CreateProcessor5()
        {
            return new ByteProcessor5();
        }

        public Processor6 CreateProcessor6()
        {
            return new ByteProcessor6();
        }

        public Processor7<byte> CreateProcessor7()
        {
            return new ByteProcessor7();
        }

        public Processor8<byte> CreateProcessor8()
        {
            return new ByteProcessor8();
        }

        public Processor9 CreateProcessor9()
        {
            return new ByteProcessor9();
        }

        public Processor10<byte> CreateProcessor10()
        {
            return new ByteProcessor10();
        }

        public Processor11 CreateProcessor11()
        {
            return new ByteProcessor11();
        }
    }
}
