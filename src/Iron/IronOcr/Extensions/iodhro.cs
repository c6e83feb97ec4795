/*
 * Invokes a method on a T target with variable arguments, returning TResult.
 */
namespace IronOcr.Extensions
{
    internal delegate TResult MethodCall<T, TResult>(T target, params object[] args);
}
