/*
 * bpesdh variant holding a selector string and a byte array. yntfcb requires a bpesbe service from
 * the context, wraps it in a bpesec and returns tglbrr when sbfdcw rejects the selector. Otherwise
 * the base timestamp check decides. The byte array plays no part in yntfcb.
 */
namespace IronOcr.Extensions
{
    sealed class bpesdl : bpesdh
    {
        public override string Name
        {
            get { return bpespg.pyapmn(bpeuss.vskuhw("", 63105), bpeusp.vskuhm(788)); }
        }

        string selector;
        byte[] content;

        public string dqbmdo
        {
            get
            {
                yntfca(new object[] { Name, bpespg.pyapmn(bpeuss.vskuhw("", 57423), bpeusp.vskuhm(789)) });
                return selector;
            }
            set { selector = value; }
        }

        public byte[] dqbmdp
        {
            get
            {
                yntfca(new object[] { Name, bpespg.pyapmn(bpeuss.vskuhw("", 57918), bpeusp.vskuhm(790)) });
                return content;
            }
            set { content = value; }
        }

        public bpesdl()
        {
        }

        public override bpesdg yntfcb(bpesar context, System.Type type, object value)
        {
            if (context == null)
                throw new System.ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 58661), bpeusp.vskuhm(791)));

            bpesbe xpath = (bpesbe)context.ykuaed(typeof(bpesbe));

            if (xpath == null)
                throw new System.InvalidOperationException(bpespg.pyapmn(bpeuss.vskuhw("", 58256), bpeusp.vskuhm(792)));

            // A new bpesec is built on every call; nothing is cached between calls.
            bpesec service = new bpesec(xpath);

            // The stored selector is passed as is, including when it was never set and is null.
            if (!service.sbfdcw(selector))
                return bpesdg.tglbrr;

            return base.yntfcb(context, type, value);
        }
    }
}
