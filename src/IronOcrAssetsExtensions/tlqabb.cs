using System;
namespace IronOcr.Assets.Extensions
{
    abstract class tlqabb
    {
        //Summary:
        //	Occurs when a mouse button is released
        public event EventHandler<tlqaly> MouseUp;
        //
        // Summary:
        //     Converts the native event and raises MouseUp
        //
        // Parameters:
        //   e:
        protected void OnMouseUp(IntPtr e)
        {
            tlqamr args = tlqaas.btgkyr(e);
            OnMouseUp(args);
        }
 protected void OnMouseUp(tlqamr e)
        {
            // With no listeners attached, the converted event is discarded unused.
            if (MouseUp != null)
            {
                // Events that are not a tlqanj are dropped without notice, so listeners never see
                // them.
                tlqanj args = e as tlqanj;

                if (args != null) {
                    MouseUp(this, new tlqaly(args));
                }
            }
        }
    }
}
