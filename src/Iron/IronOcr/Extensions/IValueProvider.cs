/*
 * Reads or writes a value on a target object given as argument.
 */
namespace IronOcr.Extensions
{
    internal interface IValueProvider
    {
        void SetValue(object target, object value);
        object GetValue(object target);
    }
}
