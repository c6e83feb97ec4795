/*
 * Implements oxyilj with mostly fixed values: the assembly holding oxyiwh, the current UTC time, a
 * message from the constructor, and detail strings from oxyjcg.gvdrlh. The message and four
 * details have setters; xestlr and xestls do not.
 */
using System;
using System.Reflection;

namespace Iron.Ocr.Extensions
{
    class oxyiwh : oxyilj
    {
        public Assembly xestlk => typeof(oxyiwh).Assembly;

        /// <summary>
        /// Each read takes a new clock value, so two reads can differ; oxyiwg reads it once to fix
        /// the time.
        /// </summary>
        public DateTime xestll => DateTime.UtcNow;

        public string xestlm { get => _message; set => _message = value; }
        public string xestln { get => _detail1; set => _detail1 = value; }
        public string xestlo { get => _detail2; set => _detail2 = value; }
        public string xestlp { get => _detail3; set => _detail3 = value; }
        public string xestlq { get => _detail4; set => _detail4 = value; }

        public string xestlr => _detail5;

        public string xestls => _detail6;

        private string _message;
        /// <summary>
        /// Field initializers run before the constructor body, so every construction makes these
        /// lookups, even if setters later replace the values.
        /// </summary>
        private string _detail1 = oxyjcg.gvdrlh(36176);
        private string _detail2 = oxyjcg.gvdrlh(36272);
        private string _detail3 = oxyjcg.gvdrlh(36255);
        private string _detail4 = oxyjcg.gvdrlh(36337);
        private readonly string _detail5 = oxyjcg.gvdrlh(36294);
        private readonly string _detail6 = oxyjcg.gvdrlh(35901);

        public oxyiwh(string message)
        {
            xestlm = message;
        }
    }
}
