/*
 * Takes a fixed snapshot of another oxyilj, reading each value once in the constructor. xestlm is
 * the exception: it returns a value from oxyjcg.gvdrlh, while the source's xestlm moves to lhoppx.
 */
using System;
using System.Reflection;

namespace Iron.Ocr.Extensions
{
    internal class oxyiwg : oxyilj
    {
        private readonly Assembly _assembly;
        private readonly DateTime _timestamp;
        private readonly string _label;
        private readonly string _message;
        private readonly string _detail1;
        private readonly string _detail2;
        private readonly string _detail3;
        private readonly string _detail4;
        private readonly string _detail5;
        private readonly string _detail6;

        public Assembly xestlk => _assembly;

        public DateTime xestll => _timestamp;

        public string xestlm => _label;

        /// <summary>
        /// Holds the source's xestlm; this object's own xestlm returns _label instead.
        /// </summary>
        public string lhoppx => _message;

        public string xestln => _detail1;

        public string xestlo => _detail2;

        public string xestlp => _detail3;

        public string xestlq => _detail4;

        public string xestlr => _detail5;

        public string xestls => _detail6;

        /// <summary>
        /// Because values are read only here, later setter calls on source, or a source time that
        /// reads the clock on each access, never show through; a null source throws
        /// NullReferenceException.
        /// </summary>
        public oxyiwg(oxyilj source)
        {
            _assembly = source.xestlk;
            _timestamp = source.xestll;
            _label = oxyjcg.gvdrlh(36188);
            _message = source.xestlm;
            _detail1 = source.xestln;
            _detail2 = source.xestlo;
            _detail3 = source.xestlp;
            _detail4 = source.xestlq;
            _detail5 = source.xestlr;
            _detail6 = source.xestls;
        }
    }
}
