/*
 * Maps objects to string references and back; each of the four calls also receives a context
 * object.
 */
namespace IronOcr.Extensions
{
    internal interface IReferenceResolver
    {
        object ResolveReference(object context, string reference);
        string GetReference(object context, object value);
        bool IsReferenced(object context, object value);
        void AddReference(object context, string reference, object value);
    }
}
