/*
 * Builds a read-only copy of another rdlflv whose fields are set once in the constructor, but with
 * gfuica replaced by a fixed string from rdlfrj.ifhtly.
 */
using System;
using System.Reflection;

namespace Iron.Ocr.Extensions
{
    internal class rdlfge : rdlflv
    {
        private readonly Assembly assembly;
        private readonly DateTime date;
        private readonly string fixedText;
        private readonly string sourceText;
        private readonly string detailText;
        private readonly string extraText;
        private readonly string lastText;

        public Assembly gfuiby => assembly;

        public DateTime gfuibz => date;

        public string gfuica => fixedText;

        public string gfuibx => sourceText;

        public string gfuicb => detailText;

        public string gfuicc => extraText;

        public string gfuicd => lastText;

        public rdlfge(rdlflv source)
        {
            assembly = source.gfuiby;
            date = source.gfuibz;
            fixedText = rdlfrj.ifhtly(20874);
            // The source's gfuica is moved to gfuibx here, so the source's own gfuibx is not
            // carried over.
            sourceText = source.gfuica;
            detailText = source.gfuicb;
            extraText = source.gfuicc;
            lastText = source.gfuicd;
        }
    }
}
