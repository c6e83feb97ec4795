namespace IronOcr.Extensions
{
/// <summary>
/// Bounds of start and end are neither checked nor defined here; subclasses decide.
/// </summary>
internal abstract class CharRangeStringFactory
{
/// <param name="chars">The Char arr value.</param>
/// <param name="start">The start value.</param>
/// <param name="end">The end value.</param>
/// <returns>The Char string value.</returns>
public abstract string CreateString(char[] chars, int start, int end);

protected CharRangeStringFactory()
{
}
}
}
