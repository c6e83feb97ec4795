/*
 * An exception root that can carry a list of nested ExceptionBase instances. The list is set after
 * construction through SetInnerExceptions and read back through InnerExceptions.
 */
using System.Collections.Generic;

namespace IronOcr.Extensions
{
    internal abstract class ExceptionBase : System.Exception
    {
        private List<ExceptionBase> innerExceptions;

        public ExceptionBase(string message)
            : base(message) { }

        public IEnumerable<ExceptionBase> InnerExceptions
        {
            get
            {
                // With no list set, a new array is returned instead of null, so callers can always
                // enumerate.
                if ((innerExceptions == null ? 0 : 1) == 0)
                    return new ExceptionBase[iodiil.agynah(1)];
                return innerExceptions;
            }
        }

        public void SetInnerExceptions(List<ExceptionBase> exceptions)
        {
            // This stores the caller's list itself, so later changes to that list show up through
            // InnerExceptions.
            innerExceptions = exceptions;
        }
    }
}
