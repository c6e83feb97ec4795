// Stands in for the Octarine OCR host program: its main window, the owner of the dialogs plug-ins show.
using System.Windows.Forms;

namespace Octarine
{
    public static class OctarineWindow
    {
        /// <summary>The host's main window; null while it shows none.</summary>
        public static Form CurrentWindow;
    }
}
