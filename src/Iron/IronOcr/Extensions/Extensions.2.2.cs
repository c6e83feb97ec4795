/*
 * Four stateless sealed classes each implement safqjg.ytkfko by forwarding the given safqey item
 * to one method of that item: yulkgv, yulkgw, yulkgx or yulkgz. A null item is ignored, so callers
 * can pass one without checking first.
 */
using System.Web;

namespace IronOcr.Extensions
{
    internal sealed class FirstItemAction : safqoe, safqjg
    {
        public FirstItemAction()
        {
        }

        void safqjg.ytkfko(safqey item)
        {
            // Set to 0 when the item exists and 1 when it is null. Only 0 reaches the call, so a
            // null item does nothing instead of throwing.
            int state;
            if (item != null)
            {
                state = 0;
            }
            else
            {
                state = 1;
            }
            if (state == 0)
            {
                item.yulkgv();
            }
        }
    }
    internal sealed class SecondItemAction : safqoe, safqjg
    {
        public SecondItemAction()
        {
        }

        /// <summary>
        /// Same null guard as FirstItemAction, but it calls yulkgw.
        /// </summary>
        void safqjg.ytkfko(safqey item)
        {
            int state;
            if (item != null)
            {
                state = 0;
            }
            else
            {
                state = 1;
            }
            if (state == 0)
            {
                item.yulkgw();
            }
        }
    }
    internal sealed class ThirdItemAction : safqoe, safqjg
    {
        public ThirdItemAction()
        {
        }

        void safqjg.ytkfko(safqey item)
        {
            int state;
            if (item != null)
            {
                state = 0;
            }
            else
            {
                state = 1;
            }
            if (state == 0)
            {
                item.yulkgx();
            }
        }
    }
    internal sealed class FourthItemAction : safqoe, safqjg
    {
        public FourthItemAction()
        {
        }

        void safqjg.ytkfko(safqey item)
        {
            int state;
            if (item != null)
            {
                state = 0;
            }
            else
            {
                state = 1;
            }
            if (state == 0)
            {
                // yulkgz is called here, not yulkgy, which sets this class apart from
                // ThirdItemAction.
                item.yulkgz();
            }
        }
    }
}
