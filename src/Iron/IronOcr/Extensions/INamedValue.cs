/*
 * Name-value pair where only Value can be changed.
 */
namespace IronOcr.Extensions
{
    internal interface INamedValue
    {
        string Name { get; }
        string Value { get; set; }
    }
}
