/*
 * Query operators: None is 0, then logical And and Or, then comparison, existence, strict equality
 * and regex match operators.
 */
namespace IronOcr.Extensions
{
    internal enum QueryOperator
    {
        None = 0,
        And = 1,
        Or = 2,
        Equals = 3,
        NotEquals = 4,
        Exists = 5,
        LessThan = 6,
        LessThanOrEquals = 7,
        GreaterThan = 8,
        GreaterThanOrEquals = 9,
        StrictEquals = 10,
        StrictNotEquals = 11,
        RegexEquals = 12,
    }
}
