/*
 * Concrete bpesdh with a fixed Name and two stored strings whose getters notify the handlers
 * before returning. It keeps the base yntfcb logic.
 */
namespace IronOcr.Extensions
{
    sealed class bpesdj : bpesdh
    {
        public override string Name
        {
            get { return bpespg.pyapmn(bpeuss.vskuhw("", 60992), bpeusp.vskuhm(780)); }
        }

        /// <summary>
        /// This field is separate from the base class's private extension, so setting iuigfw does
        /// not change xcwdmq or the path yntfcb builds.
        /// </summary>
        string extension;
        string mimeType;

        public string iuigfw
        {
            get
            {
                yntfca(new object[] { Name, bpespg.pyapmn(bpeuss.vskuhw("", 58209), bpeusp.vskuhm(781)) });
                return extension;
            }
            set { extension = value; }
        }

        public string iuigfx
        {
            get
            {
                yntfca(new object[] { Name, bpespg.pyapmn(bpeuss.vskuhw("", 59624), bpeusp.vskuhm(782)) });
                return mimeType;
            }
            set { mimeType = value; }
        }

        public bpesdj()
        {
        }
    }
}
