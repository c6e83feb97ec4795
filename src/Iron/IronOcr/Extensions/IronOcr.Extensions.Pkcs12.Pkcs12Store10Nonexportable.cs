/*
 * Wraps one or more item objects as a node that can be moved to another owner. The constructors
 * either build an iodggo property set from a source iodgfs, or copy items from another instance or
 * from a plain array. When an owner is present, a property set is turned into an item through
 * owner.ritapw().umqnpy. gmyeve pushes a value into each item according to its type. xhomjx moves
 * the node to a new owner, converting iodgfl items the same way and passing the owner down to
 * other iodgia items. An iodgfj thrown during a conversion is caught, and the affected slot is not
 * updated.
 */
namespace IronOcr.Extensions {
    /// <summary>
    /// Items are stored as plain objects, so every use checks an element's type before acting on
    /// it; owner is the source of conversions and is replaced by xhomjx.
    /// </summary>
    internal sealed class iodgki : iodgfs, iodgia, iodggd {
        /// <summary>
        /// Two pairs of these constants share values: ojtwwr equals ojtwww, and ojtwwt equals
        /// ojtwwv. Code that compares against them cannot tell the members of a pair apart.
        /// </summary>
        public const int ojtwwr = 1;
        public const int ojtwws = 0;
        public const int ojtwwt = 2;
        public const int ojtwwu = 4;
        public const int ojtwwv = 2;
        public const int ojtwww = 1;
        private static readonly byte[] firstTag;
        private static readonly byte[] secondTag;
        private static readonly byte[] thirdTag;
        private static readonly byte[] fourthTag;
        private static readonly byte[] fifthTag;
        private static readonly byte[] sixthTag;
        private static readonly byte[] seventhTag;
        private static readonly byte[] eighthTag;
        /// <summary>
        /// An element may be a raw iodgfu, a result of umqnpy, or an iodggo set stored when no
        /// owner was given. A slot whose conversion threw keeps its earlier content. The array
        /// length is fixed when it is created, and nothing here resizes it.
        /// </summary>
        private readonly object[] items;
        /// <summary>
        /// May be null. In that case the four-argument constructor keeps the raw property set, and
        /// xhomjx returns before touching items.
        /// </summary>
        private iodgkv owner;
        private int firstOption;
        private int secondOption;

        /// <summary>
        /// Every constructor passes the same base arguments: an iodggp built from string.Empty and
        /// a flag computed from the helper.
        /// </summary>
        protected internal iodgki(iodgkv document, iodgfs source) : base(new iodggp(string.Empty), iodiil.agynah(1) != 0)
        {
            // Set inside the loop below; only the code after the loop reads it.
            iodggo properties = default(iodggo);
            owner = document;
            // The steps of this loop create the property set, copy source.qvjiwt into its frpalp
            // field and check source.qvjiwu. A null qvjiwu ends the loop with addSubtype still
            // false; otherwise the loop ends at the step that sets it.
            int step = Org.BouncyCastle.Utilities.IO.Pem.PemGenerationException.wqdtgw(120);
            int gate = iodiil.agynah(168);
            bool addSubtype = false;
            bool collecting = true;
            while (collecting)
            {
                gate ^= iodiil.agynah(2818);
                bool shift = false;
                switch (gate)
                {
                    case 189:
                        {
                            gate = 10;
                            break;
                        }

                    case 190:
                        {
                            switch (step)
                            {
                                case -179:
                                    {
                                        step = -2;
                                        shift = true;
                                        break;
                                    }

                                case -178:
                                    {
                                        properties = new iodggo();
                                        step = -29;
                                        shift = true;
                                        break;
                                    }

                                case -177:
                                    {
                                        if (source.qvjiwu == null)
                                        {
                                            collecting = false;
                                        }
                                        else
                                        {
                                            step = iodiir.agynbp(139);
                                            shift = true;
                                        }

                                        break;
                                    }

                                case -176:
                                    {
                                        properties.frpalp = source.qvjiwt;
                                        step = -4;
                                        shift = true;
                                        break;
                                    }

                                case -175:
                                    {
                                        addSubtype = true;
                                        collecting = false;
                                        break;
                                    }

                                default:
                                    {
                                        gate = 8;
                                        break;
                                    }
                            }

                            break;
                        }

                    case 191:
                        {
                            step = Org.BouncyCastle.Utilities.IO.Pem.PemGenerationException.wqdtgw(120);
                            gate = iodiil.agynah(168);
                            break;
                        }

                    case 192:
                        {
                            shift = true;
                            break;
                        }

                    default:
                        {
                            gate = iodiil.agynah(21);
                            break;
                        }
                }

                // When a step asks to move on, step is XORed with a fixed value and the gate is
                // reset, so the next turn lands on the step switch again.
                if (shift)
                {
                    step ^= iodiil.agynah(2531);
                    gate = iodiil.agynah(21);
                }
            }

            // Values join the set in this order: the subtype, then a new iodgkq for the owner when
            // source.qonrmt() is true, then source.qvjiws when it is present. ygnbek receives them
            // in that order.
            if (addSubtype)
            {
                properties.ygnbek(source.qvjiwu);
            }

            if (source.qonrmt())
            {
                properties.ygnbek(new iodgkq(owner));
            }

            if (source.qvjiws != null)
            {
                properties.ygnbek(source.qvjiws);
            }

            // Any iodgfj thrown while converting is swallowed, so the instance is still created,
            // but the slot meant for the converted item stays null.
            try
            {
                items = new object[iodiil.agynah(0)];
                // Among the steps, one stores the first result of converting the property set in
                // the items array, and one calls xhomjv on it; the loop returns from its exit
                // case.
                int phase = iodiir.agynbp(140);
                while (true)
                {
                    phase ^= iodiil.agynah(2609);
                    switch (phase)
                    {
                        case -181:
                            {
                                // Converts through the document argument, which was stored as
                                // owner at the top of the constructor, and keeps the first element
                                // of the result.
                                items[iodiil.agynah(1)] = document.ritapw().umqnpy(properties)[iodiil.agynah(1)];
                                phase = -16;
                                break;
                            }

                        case -180:
                            {
                                phase = iodiir.agynbp(132);
                                break;
                            }

                        case -179:
                            {
                                ((iodgia)items[iodiil.agynah(1)]).xhomjv(iodiil.agynah(0) != 0);
                                phase = -13;
                                break;
                            }

                        case -178:
                            {
                                return;
                            }

                        default:
                            {
                                phase = iodiir.agynbp(140);
                                break;
                            }
                    }
                }
            }
            catch (iodgfj)
            {
            }
        }

        /// <summary>
        /// Copies another instance's items, records option as firstOption, and reconverts any raw
        /// iodgfu items through this instance's owner.
        /// </summary>
        protected internal iodgki(iodgkv document, iodgki other, int option) : base(new iodggp(string.Empty), iodiil.agynah(1) != 0)
        {
            // Set inside the loop below before the walk over the copied items uses it.
            int index = default(int);
            owner = document;
            // The steps set index, store firstOption and clone the other instance's array. stage
            // and step are each XORed with their own fixed value when they advance, and the loop
            // stops at the stage that clears copying.
            int stage = iodigw.wwxswa(108);
            int step = -9;
            step ^= iodiil.agynah(2820);
            int gate = iodiil.agynah(50);
            bool copying = true;
            while (copying)
            {
                gate ^= iodiil.agynah(2531);
                bool advanceStage = false;
                bool advanceStep = false;
                switch (gate)
                {
                    case 183:
                        {
                            step = iodcmd.koaiqi(105);
                            gate = 9;
                            break;
                        }

                    case 184:
                        {
                            gate = 11;
                            break;
                        }

                    case 185:
                        {
                            switch (step)
                            {
                                case -181:
                                    {
                                        step = -14;
                                        advanceStep = true;
                                        break;
                                    }

                                case -180:
                                    {
                                        switch (stage)
                                        {
                                            case -180:
                                                {
                                                    stage = -12;
                                                    advanceStage = true;
                                                    break;
                                                }

                                            case -179:
                                                {
                                                    index = iodiil.agynah(1);
                                                    stage = -24;
                                                    advanceStage = true;
                                                    break;
                                                }

                                            case -178:
                                                {
                                                    firstOption = option;
                                                    stage = -11;
                                                    advanceStage = true;
                                                    break;
                                                }

                                            case -177:
                                                {
                                                    // Array.Clone creates a new array holding the same
                                                    // element references. Replacing a slot here leaves
                                                    // the other instance's array unchanged, but both
                                                    // instances see changes made inside a shared
                                                    // element.
                                                    items = (object[])other.GetItems().Clone();
                                                    stage = iodiir.agynbp(140);
                                                    advanceStage = true;
                                                    break;
                                                }

                                            case -176:
                                                {
                                                    copying = false;
                                                    break;
                                                }

                                            default:
                                                {
                                                    step = iodigw.wwxswa(101);
                                                    advanceStep = true;
                                                    break;
                                                }
                                        }

                                        break;
                                    }

                                case -179:
                                    {
                                        stage = iodigw.wwxswa(108);
                                        step = -9;
                                        advanceStep = true;
                                        break;
                                    }

                                case -178:
                                    {
                                        advanceStage = true;
                                        break;
                                    }

                                default:
                                    {
                                        gate = 4;
                                        break;
                                    }
                            }

                            break;
                        }

                    case 186:
                        {
                            advanceStep = true;
                            break;
                        }

                    default:
                        {
                            gate = iodiil.agynah(50);
                            break;
                        }
                }

                if (advanceStage)
                {
                    stage ^= iodiil.agynah(2819);
                    step = iodcmd.koaiqi(105);
                    gate = 9;
                }

                if (advanceStep)
                {
                    step ^= iodiil.agynah(2820);
                    gate = iodiil.agynah(50);
                }
            }

            // document must be non-null whenever a slot holds an iodgfu, because only iodgfj is
            // caught around the conversion. Each slot that then holds an iodgia, whether converted
            // or already in that form, receives a call to xhomjv.
            for (; index < items.Length; index += iodiil.agynah(0))
            {
                if (items[index] is iodgfu)
                {
                    try
                    {
                        // If the conversion throws iodgfj, the slot keeps the original iodgfu, and
                        // the iodgia check below still runs on it.
                        items[index] = owner.ritapw().umqnpy((iodgfu)items[index])[iodiil.agynah(1)];
                    }
                    catch (iodgfj)
                    {
                    }
                }

                if (items[index] is iodgia)
                {
                    ((iodgia)items[index]).xhomjv(iodiil.agynah(0) != 0);
                }
            }
        }

        /// <summary>
        /// Works like the two-argument constructor, but also stores second as secondOption and
        /// first as firstOption. When owner is null, the raw property set itself becomes the item.
        /// </summary>
        protected internal iodgki(iodgkv document, iodgfs source, int second, int first) : base(new iodggp(string.Empty), iodiil.agynah(1) != 0)
        {
            iodggo properties = default(iodggo);
            owner = document;
            // Follows the same pattern of steps as the two-argument constructor, with two extra
            // stages for the option fields. A null source.qvjiwu ends the loop without adding the
            // subtype.
            int stage = iodcmd.koaiqi(107);
            int step = -15;
            step ^= iodiil.agynah(2632);
            int gate = iodiil.agynah(7);
            bool addSubtype = false;
            bool collecting = true;
            while (collecting)
            {
                gate ^= iodiil.agynah(2609);
                bool advanceStage = false;
                bool advanceStep = false;
                switch (gate)
                {
                    case 186:
                        {
                            step = iodiir.agynbp(136);
                            gate = iodiil.agynah(1);
                            break;
                        }

                    case 187:
                        {
                            switch (step)
                            {
                                case -184:
                                    {
                                        step = iodigw.wwxswa(121);
                                        advanceStep = true;
                                        break;
                                    }

                                case -183:
                                    {
                                        switch (stage)
                                        {
                                            case -189:
                                                {
                                                    // Copies the source's qvjiwt into frpalp, the same
                                                    // field gmyeve overwrites later on iodggo items.
                                                    properties.frpalp = source.qvjiwt;
                                                    stage = -5;
                                                    advanceStage = true;
                                                    break;
                                                }

                                            case -188:
                                                {
                                                    secondOption = second;
                                                    stage = -12;
                                                    advanceStage = true;
                                                    break;
                                                }

                                            case -187:
                                                {
                                                    stage = -7;
                                                    advanceStage = true;
                                                    break;
                                                }

                                            case -186:
                                                {
                                                    properties = new iodggo();
                                                    stage = iodigw.wwxswa(100);
                                                    advanceStage = true;
                                                    break;
                                                }

                                            case -185:
                                                {
                                                    if (source.qvjiwu == null)
                                                    {
                                                        collecting = false;
                                                    }
                                                    else
                                                    {
                                                        stage = -11;
                                                        advanceStage = true;
                                                    }

                                                    break;
                                                }

                                            case -184:
                                                {
                                                    firstOption = first;
                                                    stage = -6;
                                                    advanceStage = true;
                                                    break;
                                                }

                                            case -183:
                                                {
                                                    addSubtype = true;
                                                    collecting = false;
                                                    break;
                                                }

                                            default:
                                                {
                                                    step = -16;
                                                    advanceStep = true;
                                                    break;
                                                }
                                        }

                                        break;
                                    }

                                case -182:
                                    {
                                        stage = iodcmd.koaiqi(107);
                                        step = -15;
                                        advanceStep = true;
                                        break;
                                    }

                                case -181:
                                    {
                                        advanceStage = true;
                                        break;
                                    }

                                default:
                                    {
                                        gate = 7;
                                        break;
                                    }
                            }

                            break;
                        }

                    case 188:
                        {
                            gate = 1;
                            break;
                        }

                    case 189:
                        {
                            advanceStep = true;
                            break;
                        }

                    default:
                        {
                            gate = iodiil.agynah(7);
                            break;
                        }
                }

                if (advanceStage)
                {
                    stage ^= iodiil.agynah(2636);
                    step = iodiir.agynbp(136);
                    gate = iodiil.agynah(1);
                }

                if (advanceStep)
                {
                    step ^= iodiil.agynah(2632);
                    gate = iodiil.agynah(7);
                }
            }

            // The property set is filled in the same order as in the two-argument constructor: the
            // subtype, the iodgkq when qonrmt() is true, then qvjiws.
            if (addSubtype)
            {
                properties.ygnbek(source.qvjiwu);
            }

            if (source.qonrmt())
            {
                properties.ygnbek(new iodgkq(owner));
            }

            if (source.qvjiws != null)
            {
                properties.ygnbek(source.qvjiws);
            }

            try
            {
                items = new object[iodiil.agynah(0)];
                // Without an owner there is no factory to convert through, so the iodggo is stored
                // as it is. gmyeve still reaches it, because it handles iodggo items directly.
                if (owner != null)
                {
                    items[iodiil.agynah(1)] = owner.ritapw().umqnpy(properties)[iodiil.agynah(1)];
                    ((iodgia)items[iodiil.agynah(1)]).xhomjv(iodiil.agynah(0) != 0);
                }
                else
                {
                    items[iodiil.agynah(1)] = properties;
                }
            }
            catch (iodgfj)
            {
            }
        }

        /// <summary>
        /// Stores the given element references without converting them and sets no owner. elements
        /// must not be null, since its Length is read first.
        /// </summary>
        public iodgki(iodgfu[] elements) : base(new iodggp(string.Empty), iodiil.agynah(1) != 0)
        {
            // The new array has the same length as elements. Replacing a slot in either array
            // later does not affect the other, though both share the element objects.
            items = new object[elements.Length];
            for (int i = iodiil.agynah(1); i < elements.Length; i += iodiil.agynah(0))
            {
                items[i] = elements[i];
            }
        }

        /// <summary>
        /// Returns the live array rather than a copy; the copy constructor clones it before
        /// changing anything.
        /// </summary>
        private object[] GetItems()
        {
            return items;
        }

        /// <summary>
        /// Stores value in the inherited qvjiwt and pushes it into each item by type: frpalp on an
        /// iodggo, wfwdsl on an iodggy, cpgngm on an iodgfx. The continue statements make the first
        /// matching type win, and null slots and other types are skipped. Example: for items
        /// holding an iodggo and then null, only the first receives frpalp = value.
        /// </summary>
        public void gmyeve(int value)
        {
            qvjiwt = value;
            for (int i = iodiil.agynah(1); i < items.Length; i += iodiil.agynah(0))
            {
                iodggo properties = items[i] as iodggo;
                if (properties != null)
                {
                    properties.frpalp = value;
                    continue;
                }

                iodggy group = items[i] as iodggy;
                if (group != null)
                {
                    group.wfwdsl = value;
                    continue;
                }

                if (items[i] is iodgfx)
                {
                    ((iodgfx)items[i]).cpgngm = value;
                }
            }
        }

        /// <summary>
        /// Replaces the value a constructor stored in firstOption.
        /// </summary>
        public void gmyevf(int value)
        {
            firstOption = value;
        }

        /// <summary>
        /// Accepts the flag and does nothing with it; xhomjw below does the same.
        /// </summary>
        public void xhomjv(bool value)
        {
        }

        public void xhomjw(bool value)
        {
        }

        /// <summary>
        /// Moves the node to a new owner. The new owner is stored even when it is null, and in that
        /// case the items are left as they were.
        /// </summary>
        public void xhomjx(iodgkv newOwner)
        {
            owner = newOwner;
            if (owner == null)
            {
                return;
            }

            // Each item is handled in its own try block, so an iodgfj stops only that item's
            // update and the walk continues with the next item.
            for (int i = iodiil.agynah(1); i < items.Length; i += iodiil.agynah(0))
            {
                try
                {
                    // The iodgfl test comes first, so an item that is both iodgfl and iodgia takes
                    // this path and is never passed the new owner through xhomjx.
                    if (items[i] is iodgfl)
                    {
                        // The steps call xhomjv on the item and replace the slot with the first
                        // result of converting the item through the new owner's factory. The loop
                        // ends at the stage that clears converting, and the order of the two calls
                        // comes from the stage sequence.
                        int stage = iodiir.agynbp(129);
                        int step = -3;
                        step ^= iodiil.agynah(2632);
                        int gate = iodiir.agynbp(140);
                        bool converting = true;
                        while (converting)
                        {
                            gate ^= iodiil.agynah(2632);
                            bool advanceStage = false;
                            bool advanceStep = false;
                            switch (gate)
                            {
                                case -182:
                                    {
                                        step = iodigw.wwxswa(100);
                                        gate = -9;
                                        break;
                                    }

                                case -181:
                                    {
                                        gate = -15;
                                        break;
                                    }

                                case -180:
                                    {
                                        switch (step)
                                        {
                                            case -188:
                                                {
                                                    step = -2;
                                                    advanceStep = true;
                                                    break;
                                                }

                                            case -187:
                                                {
                                                    switch (stage)
                                                    {
                                                        case -188:
                                                            {
                                                                ((iodgia)items[i]).xhomjv(iodiil.agynah(0) != 0);
                                                                stage = -5;
                                                                advanceStage = true;
                                                                break;
                                                            }

                                                        case -187:
                                                            {
                                                                stage = -7;
                                                                advanceStage = true;
                                                                break;
                                                            }

                                                        case -186:
                                                            {
                                                                // Once the slot is replaced, later passes over items
                                                                // see the converted object instead of the original.
                                                                items[i] = owner.ritapw().umqnpy((iodgfu)items[i])[iodiil.agynah(1)];
                                                                stage = iodcmd.koaiqi(107);
                                                                advanceStage = true;
                                                                break;
                                                            }

                                                        case -185:
                                                            {
                                                                converting = false;
                                                                break;
                                                            }

                                                        default:
                                                            {
                                                                step = iodigw.wwxswa(113);
                                                                advanceStep = true;
                                                                break;
                                                            }
                                                    }

                                                    break;
                                                }

                                            case -186:
                                                {
                                                    stage = iodiir.agynbp(129);
                                                    step = -3;
                                                    advanceStep = true;
                                                    break;
                                                }

                                            case -185:
                                                {
                                                    advanceStage = true;
                                                    break;
                                                }

                                            default:
                                                {
                                                    gate = iodcmd.koaiqi(106);
                                                    break;
                                                }
                                        }

                                        break;
                                    }

                                case -179:
                                    {
                                        advanceStep = true;
                                        break;
                                    }

                                default:
                                    {
                                        gate = iodiir.agynbp(140);
                                        break;
                                    }
                            }

                            if (advanceStage)
                            {
                                stage ^= iodiil.agynah(2636);
                                step = iodigw.wwxswa(100);
                                gate = -9;
                            }

                            if (advanceStep)
                            {
                                step ^= iodiil.agynah(2632);
                                gate = iodiir.agynbp(140);
                            }
                        }
                    }
                    else if (items[i] is iodgia)
                    {
                        ((iodgia)items[i]).xhomjx(owner);
                        ((iodgia)items[i]).xhomjv(iodiil.agynah(0) != 0);
                    }
                }
                catch (iodgfj)
                {
                }
            }
        }

        /// <summary>
        /// Replaces the value the four-argument constructor stored in secondOption.
        /// </summary>
        public void gmyevg(int value)
        {
            secondOption = value;
        }

        /// <summary>
        /// Builds the eight tag arrays once, before any instance is used. firstTag is set directly,
        /// and the rest are set inside the selector loop, which returns only from its exit case.
        /// </summary>
        static iodgki()
        {
            firstTag = iodgfk.bdjutg(iodiio.agynar("", 58995));
            int selector = iodigw.wwxswa(108);
            int route = -16;
            int probe = default(int);
            int next = 1;
            // next picks a phase, route and probe move between phases through fixed XORs, and
            // selector decides which tag to build. Branches that build no tag only change the
            // counters.
            while (true)
            {
                switch (next)
                {
                    case 0:
                        {
                            selector ^= iodiil.agynah(2632);
                            route = iodiir.agynbp(136);
                            probe = 6;
                            next = 2;
                            break;
                        }

                    case 1:
                        {
                            route ^= iodiil.agynah(2637);
                            probe = iodiil.agynah(21);
                            next = 2;
                            break;
                        }

                    case 2:
                        {
                            probe ^= iodiil.agynah(2019);
                            switch (probe - 182)
                            {
                                case 0:
                                    {
                                        next = 3;
                                        break;
                                    }

                                case 1:
                                    {
                                        probe = 8;
                                        break;
                                    }

                                case 2:
                                    {
                                        route = iodiir.agynbp(136);
                                        probe = 6;
                                        break;
                                    }

                                case 3:
                                    {
                                        next = 1;
                                        break;
                                    }

                                default:
                                    {
                                        probe = iodiil.agynah(21);
                                        break;
                                    }
                            }

                            break;
                        }

                    case 3:
                        {
                            switch (route + 184)
                            {
                                case 0:
                                    {
                                        next = 4;
                                        break;
                                    }

                                case 1:
                                    {
                                        selector = iodigw.wwxswa(108);
                                        route = -16;
                                        next = 1;
                                        break;
                                    }

                                case 2:
                                    {
                                        route = iodiir.agynbp(132);
                                        next = 1;
                                        break;
                                    }

                                case 3:
                                    {
                                        next = 0;
                                        break;
                                    }

                                default:
                                    {
                                        probe = 7;
                                        next = 2;
                                        break;
                                    }
                            }

                            break;
                        }

                    default:
                        {
                            switch (selector)
                            {
                                case -184:
                                    {
                                        thirdTag = iodgfk.bdjutg(iodiio.agynar("", 57987));
                                        selector = -11;
                                        next = 0;
                                        break;
                                    }

                                case -183:
                                    {
                                        seventhTag = iodgfk.bdjutg(iodiio.agynar("", 62283));
                                        selector = -15;
                                        next = 0;
                                        break;
                                    }

                                case -182:
                                    {
                                        sixthTag = iodgfk.bdjutg(iodiio.agynar("", 61794));
                                        selector = -13;
                                        next = 0;
                                        break;
                                    }

                                case -181:
                                    {
                                        eighthTag = iodgfk.bdjutg(iodiio.agynar("", 61914));
                                        selector = iodffo.iqidpj(180);
                                        next = 0;
                                        break;
                                    }

                                case -180:
                                    {
                                        selector = -10;
                                        next = 0;
                                        break;
                                    }

                                case -179:
                                    {
                                        secondTag = iodgfk.bdjutg(iodiio.agynar("", 62405));
                                        selector = -14;
                                        next = 0;
                                        break;
                                    }

                                case -178:
                                    {
                                        fifthTag = iodgfk.bdjutg(iodiio.agynar("", 63268));
                                        selector = -16;
                                        next = 0;
                                        break;
                                    }

                                case -177:
                                    {
                                        fourthTag = iodgfk.bdjutg(iodiio.agynar("", 58758));
                                        selector = -12;
                                        next = 0;
                                        break;
                                    }

                                case -176:
                                    {
                                        return;
                                    }

                                default:
                                    {
                                        route = -14;
                                        next = 1;
                                        break;
                                    }
                            }

                            break;
                        }
                }
            }
        }
    }
}
