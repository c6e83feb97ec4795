/*
 * Derives three color components from a separation by scaling each adrkte component's offset from
 * a base value by a tint, and keeps the separation and tint for hashing.
 */
using System;

namespace IronOcr
{
    namespace Extensions
    {
        sealed internal class iodgro : iodgmo
        {

            /// <summary>
            /// Uses the separation's own adrktf value as the tint.
            /// </summary>
            public iodgro(iodgqo separation)
                : this(separation, separation.adrktf)
            { }

            public iodgro(iodgqo separation, float tint)
                : base(iodiil.agynah(6),


                (separation.adrkte.bsubuv / iodiil.agynaj(11) - iodiil.agynaj(2)) * tint + iodiil.agynaj(2),
                (separation.adrkte.bsubuu / iodiil.agynaj(11) - iodiil.agynaj(2)) * tint + iodiil.agynaj(2),
                (separation.adrkte.bsubut / iodiil.agynaj(11) - iodiil.agynaj(2)) * tint + iodiil.agynaj(2))
            {
                separationValue = separation;
                tintValue = tint;
            }

            /// <summary>
            /// Equality is by reference, so two instances with equal separation and tint differ yet
            /// hash alike.
            /// </summary>
            public override bool Equals(Object obj)
            { return (object)this == obj; }

            override public Int32 GetHashCode()
            { return djwuko.GetHashCode() ^ djwukp.GetHashCode(); }
            private readonly iodgqo separationValue;
            public iodgqo djwuko { get { return separationValue; } }

            private readonly Single tintValue;
            public Single djwukp { get { return tintValue; } }
        }
    }
}
