/*
 * Implements IExtensionProvider by returning a new DefaultExtension from each CreateExtension
 * call, and offers ResolveValue, which maps an integer to a result computed from ConstantTable
 * entries.
 */
namespace IronOcr.Extensions
{
    internal sealed class ExtensionFactory : ExtensionBase<ExtensionSettings>, IExtensionProvider
    {
        /// <summary>
        /// Nothing is cached, so separate callers never share an instance.
        /// </summary>
        public IExtension CreateExtension()
        {
            return new DefaultExtension();
        }

        /// <summary>
        /// Subtracts an offset built from ConstantTable entries from value, then uses the
        /// difference to pick which expression is returned.
        /// </summary>
        internal static int ResolveValue(int value)
        {
            int num = value;
            switch (num - (~(ConstantTable.GetValue(858) + ConstantTable.GetValue(859) << ConstantTable.GetValue(3)) - ConstantTable.GetValue(860)))
            {
                case 0:
                    return ~(~-ConstantTable.GetValue(216) >> ConstantTable.GetValue(0));
                case 1:
                    return ConstantTable.GetValue(50) << ConstantTable.GetValue(6) >> ConstantTable.GetValue(6);
                case 3:
                    return ~(ConstantTable.GetValue(83) << ConstantTable.GetValue(0));
                case 4:
                    return ~(ConstantTable.GetValue(861) - ConstantTable.GetValue(862)) + ConstantTable.GetValue(863);
                case 5:
                    return (~ConstantTable.GetValue(864) ^ ConstantTable.GetValue(865)) + ConstantTable.GetValue(866);
                case 7:
                    return (ConstantTable.GetValue(867) ^ ConstantTable.GetValue(868)) + ConstantTable.GetValue(869) - ConstantTable.GetValue(870);
                // Covers every difference not listed above, including 2 and 6.
                default:
                    return ConstantTable.GetValue(871) ^ ConstantTable.GetValue(872);
            }
        }

        public ExtensionFactory()
        {
        }
    }
}
