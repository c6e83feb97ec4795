/*
 * Holds a body and two values told apart by tag numbers 0 and 1. It is built either from the three
 * parts or by reading a sequence, and yyvtja writes them back out in the same order: body first,
 * then tag 0, then tag 1.
 */
using System.Collections;

namespace IronOcr.Extensions
{
    sealed class iodexk : iodeud
    {
        private iodexj body;
        private iodeuj taggedZero;
        private iodeuj taggedOne;

        public iodexk(iodexj bodyValue, iodeuj taggedZeroValue, iodeuj taggedOneValue)
        {
            this.body = bodyValue;
            this.taggedZero = taggedZeroValue;
            this.taggedOne = taggedOneValue;
        }

        /// <summary>
        /// The first element is taken as the body. Each later element is cast to iodewp and matched
        /// on its rsoqns tag. Tags other than 0 or 1 are skipped, and a tag that never appears
        /// leaves its field null.
        /// </summary>
        public iodexk(iodeum sequence)
        {
            IEnumerator enumerator = sequence.GetEnumerator();
            enumerator.MoveNext();
            this.body = new iodexj((iodeum)enumerator.Current);

            while (enumerator.MoveNext())
            {
                iodewp tagged = (iodewp)enumerator.Current;
                if (tagged.rsoqns == 0)
                {
                    this.taggedZero = (iodeuj)tagged.mkfgyy();
                }
                else if (tagged.rsoqns == 1)
                {
                    this.taggedOne = (iodeuj)tagged.mkfgyy();
                }
            }
        }

        public iodexj Body
        {
            get
            {
                return this.body;
            }
        }
        public iodeuj TaggedZero
        {
            get
            {
                return this.taggedZero;
            }
        }
        public iodeuj TaggedOne
        {
            get
            {
                return this.taggedOne;
            }
        }

        /// <summary>
        /// The tag 0 value goes in through jsdnor with tag 0, while the tag 1 value is wrapped in a
        /// tag-1 iodewp, matching what the sequence constructor reads.
        /// </summary>
        public override iodeui yyvtja()
        {
            iodeue vector = new iodeue(new iodeud[] {this.body});
            vector.jsdnor(true, 0, this.taggedZero);
            vector.jsdnoo(new iodewp(1, this.taggedOne));
            return new iodewh(vector);
        }
    }
}
