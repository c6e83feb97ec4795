namespace IronOcr.Extensions
{
    internal interface ICountedValue<T>
    {
        int Count { get; }
        T Value { get; }
        /// <summary>
        /// Returns a double-valued counterpart of this counted value.
        /// </summary>
        ICountedValue<double> ToDouble();
    }
}
