/*
 * Acts as a provider that builds one instance of each component when it is constructed and hands
 * those same instances out through read-only properties. All callers of one provider therefore
 * share the components it created. The fields are readonly and set only in the constructor, so a
 * getter keeps returning the same object for the life of the provider. The double-array component
 * is the one exception: the provider does not own it and instead reads it from a shared static
 * instance.
 */
namespace IronOcr.Extensions
{
    internal sealed class Implementation : IInterfaceProvider<byte>, IInterfaceProvider
    {
        private readonly Protections<byte> protect;
        private readonly LicensingOperations<byte> licensingOperates;
        private readonly NativeDependencyLoading dependencyLoading;
        private readonly BoolValues<byte> boolValue;
        private readonly ByteArrayValues<byte> byteArrayValue;
        private readonly ByteArray2Values byteArray2Value;
        private readonly DoubleValues doubleValue;
        private readonly DoubleArray2Values<byte> doubleArray2Value;

        /// <summary>
        /// Creates all eight components eagerly, so their construction cost is paid once, up front.
        /// </summary>
        public Implementation()
        {
            protect = new ProtectionsImpl();
            licensingOperates = new LicensingOperationsImpl();
            dependencyLoading = new NativeDependencyLoadingImpl();
            boolValue = new BoolValuesImpl();
            byteArrayValue = new ByteArrayValuesImpl();
            byteArray2Value = new ByteArray2ValuesImpl();
            doubleValue = new DoubleValuesImpl();
            doubleArray2Value = new DoubleArray2ValuesImpl();
        }

        public Protections<byte> Protect
        {
            get { return protect; }
        }

        public LicensingOperations<byte> LicensingOperates
        {
            get { return licensingOperates; }
        }

        public NativeDependencyLoading DependencyLoading
        {
            get { return dependencyLoading; }
        }

        public BoolValues<byte> BoolValue
        {
            get { return boolValue; }
        }

        public ByteArrayValues<byte> GetByteArrayValue
        {
            get { return byteArrayValue; }
        }

        public ByteArray2Values GetByteArray2Value
        {
            get { return byteArray2Value; }
        }

        public DoubleValues GetDoubleValue
        {
            get { return doubleValue; }
        }

        public DoubleArrayValues<byte> GetDoubleArrayValue
        {
            // Returns the shared static instance instead of a per-provider field, so every
            // provider hands out the same object here.
            get { return SharedDoubleArrayValues.Instance; }
        }

        public DoubleArray2Values<byte> GetDoubleArray2Value
        {
            get { return doubleArray2Value; }
        }
    }
}
