using System;
using System.Threading;

namespace IronOcr.Extensions
{
    /// <summary>
    /// Sync objects for Leptonica.
    /// </summary>
    internal static class Leptonica2
    {

        /// <summary>
        /// Attempts to open an existing mutex and if it doesn't exist, creates a new one and returns the reference.
        /// </summary>
        /// <param name="name">The named mutex.</param>
        /// <returns>Created or existing Mutex</returns>
        public static Mutex OpenCreateSingleSystemWideMutex(string name)
        {
            Mutex globalLzwMutex = null;

            try
            {
                // try to open the mutex if it exists
                globalLzwMutex = Mutex.OpenExisting(name);

                // mutex is found
                return globalLzwMutex;
            }
            catch (WaitHandleCannotBeOpenedException)
            {
                // we expect this exception
            }
            catch (UnauthorizedAccessException ex)
            {
                throw new Exception("Cannot open '" + name + "' mutex. " + ex.Message + " Please use same privilege levels.");
            }
            catch (Exception ex)
            {
                // catch all
                throw new Exception("Cannot open '" + name + "' mutex. " + ex.Message + " Please use same privilege levels.");
            }

            // mutex was not found, create one
            try
            {
                globalLzwMutex = new Mutex(initiallyOwned: false, name: name);
            }
            catch (Exception ex)
            {
                throw new Exception("Cannot create '" + name + "' mutex. " + ex.Message + " Please use same privilege levels.");
            }

            return globalLzwMutex;
        }
    }
}
