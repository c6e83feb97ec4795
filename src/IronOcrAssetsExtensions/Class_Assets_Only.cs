/*
 * Four sealed classes derive from tlpzel, and each overrides yodyof to return a tlpzhd built from
 * its fields in a fixed order. SixIntegerStructure and IdentifiedValueStructure pass their fields
 * straight through. NumberedIntegerStructure first wraps its int in a new tlpzga.
 * OptionalTripleStructure checks its first two items for null in its constructor and includes the
 * third only when it is present.
 */
using System;

namespace IronOcr.Assets.Extensions
{
    internal sealed class SixIntegerStructure : tlpzel
    {
        public override tlpzeq yodyof()
        {
            // The array order is element0 through element5, not the order the fields are declared
            // in, so reordering these entries changes the result.
            return new tlpzhd(new tlpzel[]
            {
                this.element0,
                this.element1,
                this.element2,
                this.element3,
                this.element4,
                this.element5
            });
        }

        internal readonly tlpzga element2;

        internal readonly tlpzga element3;

        internal readonly tlpzga element0;

        internal readonly tlpzga element1;

        internal readonly tlpzga element4;

        internal readonly tlpzga element5;
    }

    internal sealed class IdentifiedValueStructure : tlpzel
    {
        public override tlpzeq yodyof()
        {
            // The identifier always comes before the value.
            return new tlpzhd(new tlpzel[]
            {
                this.identifier,
                this.value
            });
        }

        private readonly tlpzer identifier;

        private readonly tlpzgd value;
    }

    internal sealed class NumberedIntegerStructure : tlpzel
    {
        public override tlpzeq yodyof()
        {
            return new tlpzhd(new tlpzel[]
            {
                new tlpzga(this.number),
                this.element0,
                this.element1,
                this.element2
            });
        }

        private readonly int number;

        private readonly tlpzga element0;

        private readonly tlpzga element1;

        private readonly tlpzga element2;
    }

    internal sealed class OptionalTripleStructure : tlpzel
    {
        /// <summary>
        /// This passes null as the third item, so yodyof returns a result with only two entries.
        /// </summary>
        public OptionalTripleStructure(tlpzgd first, tlpzgd second) : this(first, second, null)
        {
        }

        public OptionalTripleStructure(tlpzgd first, tlpzgd second, tlpzgd third)
        {
            // Only the first two items are required; either being null throws
            // ArgumentNullException before any field is set, while third may be null.
            if (first == null)
            {
                throw new ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("", 60286), tlqbmv.cxgscu(2169)));
            }
            if (second == null)
            {
                throw new ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("", 61612), tlqbmv.cxgscu(2170)));
            }
            this.firstItem = first;
            this.secondItem = second;
            this.thirdItem = third;
        }

        public override tlpzeq yodyof()
        {
            tlpzem tlpzem = new tlpzem(new tlpzel[]
            {
                this.firstItem,
                this.secondItem
            });
            // The third item is passed to qcvegr only when it is non-null, so the result holds two
            // or three entries.
            if (this.thirdItem != null)
            {
                tlpzem.qcvegr(new tlpzel[]
                {
                    this.thirdItem
                });
            }
            return new tlpzhd(tlpzem);
        }

        private tlpzgd firstItem;

        private tlpzgd secondItem;

        private tlpzgd thirdItem;
    }
}
