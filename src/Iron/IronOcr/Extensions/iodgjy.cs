/*
 * Carries the pieces of one token as public fields, and can turn them back into a number or into
 * text. lbqpgc holds the numeric text and lbqpfz marks it negative; osbmnu and osbmnv parse it.
 * ToString joins the text pieces, adding a sign and lbqpgc only when lbqpfy is set.
 */
namespace IronOcr.Extensions
{
    internal sealed class iodgjy
    {
        public string lbqpfw = string.Empty;
        public bool lbqpfy;
        public bool lbqpfz;
        public bool lbqpga;
        public bool lbqpgb;
        public int lbqpfx = -1;
        public string lbqpgc = string.Empty;
        public string lbqpgd = string.Empty;
        public string lbqpge = string.Empty;
        public string lbqpgf = string.Empty;

        public int osbmnu()
        {
            // int.Parse throws on empty, non-numeric or out-of-range text, and the default is
            // empty; for example, "42" with lbqpfz set yields -42.
            int result = int.Parse(lbqpgc);
            if (lbqpfz)
                result = -result;
            return result;
        }

        public long osbmnv()
        {
            // The same as osbmnu, but with a 64-bit range, so digit strings too long for int still
            // parse here.
            long result = long.Parse(lbqpgc);
            if (lbqpfz)
                result = -result;
            return result;
        }

        public override string ToString()
        {
            // The output is lbqpgd, then lbqpfw, then the optional signed number, then lbqpgf;
            // lbqpge is not used.
            string text = lbqpgd + lbqpfw;
            if (lbqpfy)
            {
                if (lbqpfz)
                    text += iodiio.agynar("", 58999);
                text += lbqpgc;
            }
            text += lbqpgf;
            return text;
        }
    }
}
