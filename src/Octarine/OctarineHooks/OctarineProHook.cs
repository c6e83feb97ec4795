namespace Octarine.OctarineHooks
{
    /// <summary>
    /// The OctarineProHook is the hook implementation for OctarinePro. OctarinePro works as a hook into Octarine.
    /// </summary>
    public class OctarineProHook : Octarine.OctarineHook.iHook
    {
        /// <summary>
        /// Two independent checks, not else-if: each event value runs at most one routine, and any
        /// other event value is ignored.
        /// </summary>
        public void TriggerEvent(OctarineEvent ev)
        {
            if (ev == OctarineEvent.OctarineMain)
            {
                // Runs the add-on's startup routine when the host signals it has started.
                Octarine.OctarinePro.OctarinePro.ProMain();
            }
            if (ev == OctarineEvent.OctarineReady)
            {
                Octarine.OctarinePro.OctarinePro.ProReady();
            }
        }
    }
}
