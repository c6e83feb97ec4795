/*
 * Stores in qhxwgb whether lnabdo.iciglu(1) returns nonzero when rkwlyy runs.
 */
namespace Iron.Ocr.Extensions
{
    internal class lnaakm
    {
        public static bool qhxwgb { get; internal set; }
        private static void rkwlyy() {
            qhxwgb = lnabdo.iciglu(1) != 0;
        }
    }
}
