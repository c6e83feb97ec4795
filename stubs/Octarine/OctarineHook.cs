// Stands in for the Octarine OCR host program: the hook a plug-in implements and the events the host sends it.
namespace Octarine
{
    /// <summary>The events the host sends to each hook: it has started, then it is ready.</summary>
    public enum OctarineEvent
    {
        OctarineMain,
        OctarineReady
    }
}

namespace Octarine.OctarineHook
{
    /// <summary>A plug-in's entry point: the host calls TriggerEvent for each event.</summary>
    public interface iHook
    {
        void TriggerEvent(OctarineEvent ev);
    }
}
