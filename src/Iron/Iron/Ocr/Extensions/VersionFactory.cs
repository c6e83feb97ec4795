/*
 * Overrides the two string members of BaseVersionFactory, wpsjqv and wpsjqw, each returning a
 * fixed string from rdlfrj.ifhtly.
 */
using EvtaLiaware.Deployment;

namespace Iron.Ocr.Extensions
{
    internal class VersionFactory : BaseVersionFactory
    {
        public override string wpsjqv()
        {
            return rdlfrj.ifhtly(1760);
        }

        public override string wpsjqw()
        {
            return rdlfrj.ifhtly(1739);
        }
    }
}
