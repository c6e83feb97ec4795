/*
 * Holds a boolean that starts false and can only be turned on. Reads and Set are serialized by a
 * lock, and no member clears the flag.
 */
using System.Threading;
#nullable disable

namespace Iron.Ocr.Extensions;

internal class SynchronizedFlag
{
    private readonly Mutex syncRoot;

    private bool isSet;

    public bool IsSet
    {
        get
        {
            lock (syncRoot)
            {
                return isSet;
            }
        }
    }

    public void Set()
    {
        lock (syncRoot)
        {
            if (!isSet)
            {
                isSet = true;
            }
        }
    }

    public SynchronizedFlag()
    {
        syncRoot = new Mutex();
        isSet = false;
    }
}
