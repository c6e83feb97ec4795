/*
 * Creates one of five tlpyta implementations and defines two EventArgs types, each of which
 * carries a string fixed at construction and a result that can be set later. Each implementation's
 * constructor builds a byte buffer, a tlpzad source, tlpzdo options and a label string. The static
 * tlpytb picks which implementation to create, either from a tlpyth value or from the length of a
 * byte array. Its two byte-array methods, hvvqat and hvvqau, use different length tables, so they
 * can map the same length to different types. The byte-array factories and the constructors run
 * their work inside a loop over an integer state, so the order in which steps run is set by values
 * returned from tlqbmv.cxgscu and similar helpers, not by the order of the source lines.
 */
using System;

namespace IronOcr.Assets.Extensions
{
    /// <summary>
    /// Event payload that pairs a name fixed at construction with a tlpywr result that can be
    /// filled in later. The name is read through gphdow, and nothing but the constructor writes it,
    /// so it cannot change once the object exists.
    /// </summary>
    internal sealed class tlpysy : EventArgs
    {
        private string name;
        private tlpywr result;
        public string gphdow => name;

        /// <summary>
        /// Plain get and set with no validation or notification, so the last assignment wins.
        /// </summary>
        public tlpywr Result
        {
            get
            {
                return result;
            }
            set
            {
                result = value;
            }
        }

        public tlpysy(string value)
        {
            // The null test becomes an integer through tlqbmv.cxgscu: index 0 for a non-null value
            // and index 1 for null. The exception below is raised when the selected result equals
            // zero, so which case throws depends on what those two calls return.
            var check = value != null ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1);
            if (check == 0)
            {
                // The parameter name given to ArgumentNullException is built at run time by
                // tlpziq.toyflg, from a tlqbmy.cxgscu result and a tlqbmv.cxgscu index, instead of
                // being written inline.
                throw new ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("\uF5B5钺擼㵈੊", 60801), tlqbmv.cxgscu(198)));
            }
            name = value;
        }
    }

    /// <summary>
    /// Same shape as tlpysy, but the settable result is a tlpyum and the name is exposed as heaiem.
    /// </summary>
    internal sealed class tlpysz : EventArgs
    {
        private string name;
        private tlpyum result;
        public string heaiem => name;

        public tlpyum Result
        {
            get
            {
                return result;
            }
            set
            {
                result = value;
            }
        }

        public tlpysz(string value)
        {
            // Same zero test as the tlpysy constructor. Only the key and index given to the
            // message helpers differ here (58287 and 199, against 60801 and 198).
            var check = value != null ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1);
            if (check == 0)
            {
                throw new ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("\uF5B5钺擼㵈੊", 58287), tlqbmv.cxgscu(199)));
            }
            name = value;
        }
    }

    /// <summary>
    /// Factory whose methods create a new tlpyta instance on every call that does not throw.
    /// Nothing is cached or shared between calls.
    /// </summary>
    internal static class tlpytb
    {
        /// <summary>
        /// Maps five tlpyth members to their classes: lbxwbo to tlpytc, lbxwbp to tlpytd, lbxwbq to
        /// tlpyte, lbxwbr to tlpytf and lbxwbs to tlpytg. Any other value, including an
        /// out-of-range integer cast to tlpyth, reaches the default branch and throws
        /// ArgumentException.
        /// </summary>
        public static tlpyta hvvqat(tlpyth kind)
        {
            switch (kind)
            {
                case tlpyth.lbxwbo:
                    return new tlpytc();
                case tlpyth.lbxwbp:
                    return new tlpytd();
                case tlpyth.lbxwbq:
                    return new tlpyte();
                case tlpyth.lbxwbr:
                    return new tlpytf();
                case tlpyth.lbxwbs:
                    return new tlpytg();
                default:
                    throw new ArgumentException(tlpziq.toyflg(tlqbmy.cxgscu("\uF5B5钺擼㵈੊", 59728), tlqbmv.cxgscu(200)));
            }
        }

        /// <summary>
        /// Picks an implementation from the array's length alone. The bytes themselves are never
        /// read, so two arrays of equal length give the same type, and a null array throws
        /// NullReferenceException when Length is read. The loop either returns tlpytc from inside
        /// state 7 or sets checkRanges and falls through to the interval table below. That table
        /// maps the length to tlpytd, tlpyte, tlpytf or tlpytg and throws when no interval matches.
        /// </summary>
        public static tlpyta hvvqat(byte[] data)
        {
            var length = data.Length;
            // selector, counter and check only steer the loop. None of them is read after the loop
            // ends, where length alone decides the result.
            int selector = 0;
            int counter = 0;
            int check = 0;
            int state = 0;
            bool checkRanges = false;
            while (!checkRanges)
            {
                // Roles of the states: 0 seeds selector and counter, 1 mixes counter, 2 loads
                // check, 3 mixes check and branches on it, 4 reloads counter and resets check, 5
                // branches on counter, 6 mixes selector, and 7 branches on selector to decide the
                // outcome.
                switch (state)
                {
                    case 0:
                        // The seeds come from tlpyvj.tbnrrf, tlpyww.twbjwb and tlqbmv.cxgscu.
                        // Together with the constants below, they decide every branch, so changing
                        // any index here can change which type the method returns.
                        selector = tlpyvj.tbnrrf(tlqbmv.cxgscu(41));
                        counter = tlqbmv.cxgscu(5);
                        state = 1;
                        break;
                    case 1:
                        counter ^= tlqbmv.cxgscu(105);
                        state = 2;
                        break;
                    case 2:
                        check = tlpyww.twbjwb(tlqbmv.cxgscu(37));
                        state = 3;
                        break;
                    case 3:
                        check ^= tlqbmv.cxgscu(107);
                        // The sum check + cxgscu(119) picks the next state: 0 goes to 4, 1 goes to
                        // 5, 2 goes back to 1, and any other value restarts at 2, which reloads
                        // check. For example, a sum of 1 moves control to state 5, which tests
                        // counter.
                        switch (check + tlqbmv.cxgscu(119))
                        {
                            case 0:
                                state = 4;
                                break;
                            case 1:
                                state = 5;
                                break;
                            case 2:
                                state = 1;
                                break;
                            default:
                                state = 2;
                                break;
                        }
                        break;
                    case 4:
                        counter = tlpyww.twbjwb(tlqbmv.cxgscu(42));
                        check = tlqbmv.cxgscu(54);
                        state = 3;
                        break;
                    case 5:
                        // counter minus cxgscu(119) picks the next step: 0 restarts from the seeds
                        // in state 0, 1 moves to the selector test in state 7, and 2 mixes
                        // selector in state 6. Any other value resets check and goes back to state
                        // 3.
                        switch (counter - tlqbmv.cxgscu(119))
                        {
                            case 0:
                                state = 0;
                                break;
                            case 1:
                                state = 7;
                                break;
                            case 2:
                                state = 6;
                                break;
                            default:
                                check = tlqbmv.cxgscu(75);
                                state = 3;
                                break;
                        }
                        break;
                    case 6:
                        selector ^= tlqbmv.cxgscu(109);
                        state = 4;
                        break;
                    case 7:
                        // Offsets 0 and 1 both compare the length with a bound. Case 0 continues
                        // while the length is at most cxgscu(40), and case 1 continues while it is
                        // at least cxgscu(27). In both, continuing resets selector and passes
                        // through state 6, while failing the test sets checkRanges, ends the loop
                        // and hands the length to the interval table. Offset 2 returns tlpytc
                        // without reaching the table, and other offsets reset counter and go back
                        // to state 1.
                        switch (selector + tlqbmv.cxgscu(118))
                        {
                            case 0:
                                if (length <= tlqbmv.cxgscu(40))
                                {
                                    selector = tlqbmv.cxgscu(108);
                                    state = 6;
                                }
                                else
                                {
                                    checkRanges = true;
                                }
                                break;
                            case 1:
                                if (length >= tlqbmv.cxgscu(27))
                                {
                                    selector = tlqbmv.cxgscu(134);
                                    state = 6;
                                }
                                else
                                {
                                    checkRanges = true;
                                }
                                break;
                            case 2:
                                return new tlpytc();
                            default:
                                counter = tlqbmv.cxgscu(32);
                                state = 1;
                                break;
                        }
                        break;
                }
            }
            // Each interval includes both ends, and the intervals are tested in order, so if two
            // overlap the earlier one wins. A length that reaches this point and fits none of them
            // falls through to the exception.
            if (length >= tlqbmv.cxgscu(6) && length <= tlqbmv.cxgscu(201))
            {
                return new tlpytd();
            }
            if (length >= tlqbmv.cxgscu(96) && length <= tlqbmv.cxgscu(99))
            {
                return new tlpyte();
            }
            if (length >= tlqbmv.cxgscu(176) && length <= tlqbmv.cxgscu(202))
            {
                return new tlpytf();
            }
            if (length >= tlqbmv.cxgscu(203) && length <= tlqbmv.cxgscu(204))
            {
                return new tlpytg();
            }
            // string.Format puts length into the message that tlpziq.toyflg builds, so the error
            // reports the length that was rejected.
            throw new ArgumentException(string.Format(tlpziq.toyflg(tlqbmy.cxgscu("\uF5E9钝擼㵈੊", 62005), tlqbmv.cxgscu(205)), length));
        }

        /// <summary>
        /// Selects by length alone, like hvvqat, but with different loop constants and a different
        /// interval table, so one length can map to a different type depending on which method is
        /// called. As in hvvqat, the loop can return tlpytc directly, and a null array throws
        /// NullReferenceException when Length is read.
        /// </summary>
        public static tlpyta hvvqau(byte[] data)
        {
            var length = data.Length;
            int selector = 0;
            int counter = 0;
            int check = 0;
            int state = 0;
            bool checkRanges = false;
            while (!checkRanges)
            {
                // Here state 4 branches on counter and state 5 reloads it, the reverse of hvvqat.
                // State 6 mixes selector and then goes to state 5, so counter and check are
                // reloaded before check is tested again.
                switch (state)
                {
                    case 0:
                        selector = tlpyws.lwiufp(tlqbmv.cxgscu(109));
                        counter = tlqbmv.cxgscu(156);
                        state = 1;
                        break;
                    case 1:
                        counter ^= tlqbmv.cxgscu(116);
                        state = 2;
                        break;
                    case 2:
                        check = tlpyww.twbjwb(tlqbmv.cxgscu(34));
                        state = 3;
                        break;
                    case 3:
                        check ^= tlqbmv.cxgscu(149);
                        // check minus cxgscu(150) decides the next state: 0 leads to the counter
                        // test in state 4, 1 to the counter reload in state 5, 2 back to state 1,
                        // and anything else to state 2.
                        switch (check - tlqbmv.cxgscu(150))
                        {
                            case 0:
                                state = 4;
                                break;
                            case 1:
                                state = 5;
                                break;
                            case 2:
                                state = 1;
                                break;
                            default:
                                state = 2;
                                break;
                        }
                        break;
                    case 4:
                        switch (counter - tlqbmv.cxgscu(148))
                        {
                            case 0:
                                state = 7;
                                break;
                            case 1:
                                state = 0;
                                break;
                            case 2:
                                state = 6;
                                break;
                            default:
                                check = tlqbmv.cxgscu(32);
                                state = 3;
                                break;
                        }
                        break;
                    case 5:
                        counter = tlpyze.qdfueg(tlqbmv.cxgscu(120));
                        check = tlqbmv.cxgscu(18);
                        state = 3;
                        break;
                    case 6:
                        selector ^= tlqbmv.cxgscu(104);
                        state = 5;
                        break;
                    case 7:
                        // Same three outcomes as the selector switch in hvvqat, except that the
                        // length bounds come from indices 65 and 28 instead of 40 and 27.
                        switch (selector + tlqbmv.cxgscu(117))
                        {
                            case 0:
                                if (length <= tlqbmv.cxgscu(65))
                                {
                                    selector = tlqbmv.cxgscu(108);
                                    state = 6;
                                }
                                else
                                {
                                    checkRanges = true;
                                }
                                break;
                            case 1:
                                if (length >= tlqbmv.cxgscu(28))
                                {
                                    selector = tlqbmv.cxgscu(134);
                                    state = 6;
                                }
                                else
                                {
                                    checkRanges = true;
                                }
                                break;
                            case 2:
                                return new tlpytc();
                            default:
                                counter = tlqbmv.cxgscu(24);
                                state = 1;
                                break;
                        }
                        break;
                }
            }
            if (length >= tlqbmv.cxgscu(29) && length <= tlqbmv.cxgscu(24))
            {
                return new tlpytd();
            }
            if (length >= tlqbmv.cxgscu(56) && length <= tlqbmv.cxgscu(206))
            {
                return new tlpyte();
            }
            // This interval uses the same bound indices (6 and 201) as tlpytd's interval in
            // hvvqat, yet here it yields tlpytf, so the two tables cannot be swapped for each
            // other.
            if (length >= tlqbmv.cxgscu(6) && length <= tlqbmv.cxgscu(201))
            {
                return new tlpytf();
            }
            if (length >= tlqbmv.cxgscu(99) && length <= tlqbmv.cxgscu(97))
            {
                return new tlpytg();
            }
            // Formats the rejected length into the message in the same way as hvvqat, with index
            // 207 supplying the template.
            throw new ArgumentException(string.Format(tlpziq.toyflg(tlqbmy.cxgscu("", 61519), tlqbmv.cxgscu(207)), length));
        }
    }

    /// <summary>
    /// Implementation whose kind property returns cxgscu(1) cast to tlpyth. Its constructor fills
    /// the data buffer through tlpzbb.gvbjeb before the loop starts. It then builds the source from
    /// three tlpzab values, looks up an entry in that source, and combines source, entry and a
    /// fourth tlpzab into options.
    /// </summary>
    internal sealed class tlpytc : tlpyta
    {
        /// <summary>
        /// All four fields are written only in the constructor and read through getters. vuwudh
        /// returns the array itself, though, so a caller that writes into it changes this
        /// instance's data.
        /// </summary>
        private byte[] data;
        private tlpzad source;
        private tlpzdo options;
        private string label;

        public tlpyth vuwudg => (tlpyth)tlqbmv.cxgscu(1);

        public byte[] vuwudh => data;

        public tlpzad vuwudi => source;

        public tlpzdo vuwudj => options;

        public string vuwudk => label;

        public tlpytc()
        {
            // These locals start as default values and are filled in as the loop reaches the steps
            // that create them. Each must be set before any step that reads it.
            tlpzab first = default(tlpzab);
            tlpzab second = default(tlpzab);
            tlpzab third = default(tlpzab);
            tlpzab fourth = default(tlpzab);
            tlpzak entry = default(tlpzak);
            data = tlpzbb.gvbjeb(new tlpzab(tlpziq.toyflg(tlqbmy.cxgscu("\uF638钓擼㵈੊", 60789), tlqbmv.cxgscu(208))));
            int step = 0;
            int guard = 0;
            int check = 0;
            int state = 0;
            // The loop has no exit condition. It ends only through the return in state 7, when
            // step selects case 8.
            while (true)
            {
                switch (state)
                {
                    case 0:
                        step = tlpyws.lwiufp(tlqbmv.cxgscu(72));
                        guard = tlqbmv.cxgscu(31);
                        state = 1;
                        break;
                    case 1:
                        guard ^= tlqbmv.cxgscu(146);
                        state = 2;
                        break;
                    case 2:
                        check = tlpyvv.rnrynp(tlqbmv.cxgscu(10));
                        state = 3;
                        break;
                    case 3:
                        check ^= tlqbmv.cxgscu(153);
                        switch (check + tlqbmv.cxgscu(147))
                        {
                            case 0:
                                state = 4;
                                break;
                            case 1:
                                state = 5;
                                break;
                            case 2:
                                state = 1;
                                break;
                            default:
                                state = 2;
                                break;
                        }
                        break;
                    case 4:
                        switch (guard - tlqbmv.cxgscu(150))
                        {
                            case 0:
                                state = 7;
                                break;
                            case 1:
                                state = 0;
                                break;
                            case 2:
                                state = 6;
                                break;
                            default:
                                check = tlqbmv.cxgscu(11);
                                state = 3;
                                break;
                        }
                        break;
                    case 5:
                        guard = tlpyvv.rnrynp(tlqbmv.cxgscu(22));
                        check = tlqbmv.cxgscu(13);
                        state = 3;
                        break;
                    case 6:
                        step ^= tlqbmv.cxgscu(150);
                        state = 5;
                        break;
                    case 7:
                        // Each case performs one construction step, stores the next step value and
                        // goes to state 6, which mixes step and continues into state 5. Order
                        // matters. Case 5 builds source from first, second and third, so those
                        // three steps must come first. Case 4 calls source.xwmktl, which needs
                        // source already assigned. Case 6 builds options from source, entry and
                        // fourth, so cases 4, 5 and 7 must run before it.
                        switch (step - tlqbmv.cxgscu(173))
                        {
                            case 0:
                                // All four tlpzab parts take a message from tlpziq.toyflg, and
                                // each is given the same second argument, cxgscu(122).
                                first = new tlpzab(tlpziq.toyflg(tlqbmy.cxgscu("\uF61F钻擼㵈੊", 61504), tlqbmv.cxgscu(209)), tlqbmv.cxgscu(122));
                                step = tlpyww.twbjwb(tlqbmv.cxgscu(15));
                                state = 6;
                                break;
                            case 1:
                                label = tlpziq.toyflg(tlqbmy.cxgscu("\uF5B5钺擼㵈੊", 62987), tlqbmv.cxgscu(210));
                                step = tlqbmv.cxgscu(0);
                                state = 6;
                                break;
                            case 2:
                                second = new tlpzab(tlpziq.toyflg(tlqbmy.cxgscu("\uF5B5钺擼㵈੊", 58785), tlqbmv.cxgscu(211)), tlqbmv.cxgscu(122));
                                step = tlqbmv.cxgscu(20);
                                state = 6;
                                break;
                            case 3:
                                third = new tlpzab(tlpziq.toyflg(tlqbmy.cxgscu("\uF5B5钺擼㵈੊", 61882), tlqbmv.cxgscu(212)), tlqbmv.cxgscu(122));
                                step = tlqbmv.cxgscu(17);
                                state = 6;
                                break;
                            case 4:
                                // tlpzbq.oqimfx turns the built text into the argument for xwmktl.
                                // The result is kept in entry for the later options step.
                                entry = source.xwmktl(tlpzbq.oqimfx(tlpziq.toyflg(tlqbmy.cxgscu("\uF653钸擼㵈੊", 63453), tlqbmv.cxgscu(213))));
                                step = tlqbmv.cxgscu(31);
                                state = 6;
                                break;
                            case 5:
                                source = new tlpzaf(first, second, third);
                                step = tlqbmv.cxgscu(32);
                                state = 6;
                                break;
                            case 6:
                                options = new tlpzdo(source, entry, fourth);
                                step = tlqbmv.cxgscu(78);
                                state = 6;
                                break;
                            case 7:
                                fourth = new tlpzab(tlpziq.toyflg(tlqbmy.cxgscu("\uF5B5钺擼㵈੊", 58636), tlqbmv.cxgscu(214)), tlqbmv.cxgscu(122));
                                step = tlqbmv.cxgscu(18);
                                state = 6;
                                break;
                            case 8:
                                return;
                            // The default branch resets guard and restarts the mixing from state 1
                            // instead of leaving the loop.
                            default:
                                guard = tlqbmv.cxgscu(17);
                                state = 1;
                                break;
                        }
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Implementation that takes both its source and its options from a single tlpzhm entry
    /// returned by tlpzic.qmu, instead of assembling them from tlpzab parts the way tlpytc does.
    /// Its kind comes from cxgscu(0).
    /// </summary>
    internal sealed class tlpytd : tlpyta
    {
        private byte[] data;
        private tlpzad source;
        private tlpzdo options;
        private string label;

        public tlpyth vuwudg => (tlpyth)tlqbmv.cxgscu(0);

        public byte[] vuwudh => data;

        public tlpzad vuwudi => source;

        public tlpzdo vuwudj => options;

        public string vuwudk => label;

        public tlpytd()
        {
            // entry starts as default(tlpzhm). The step that calls tlpzic.qmu must run before the
            // steps that read pxltot and pxltou, or those steps read the default value instead of
            // the loaded entry.
            tlpzhm entry = default(tlpzhm);
            data = tlpzbb.gvbjeb(new tlpzab(tlpziq.toyflg(tlqbmy.cxgscu("\uF548銻擼㵈੊", 60992), tlqbmv.cxgscu(215))));
            int step = 0;
            int guard = 0;
            int check = 0;
            int state = 0;
            while (true)
            {
                switch (state)
                {
                    case 0:
                        step = tlpyws.lwiufp(tlqbmv.cxgscu(116));
                        guard = tlqbmv.cxgscu(85);
                        state = 1;
                        break;
                    case 1:
                        guard ^= tlqbmv.cxgscu(173);
                        state = 2;
                        break;
                    case 2:
                        check = tlpyww.twbjwb(tlqbmv.cxgscu(27));
                        state = 3;
                        break;
                    case 3:
                        check ^= tlqbmv.cxgscu(150);
                        switch (check - tlqbmv.cxgscu(173))
                        {
                            case 0:
                                state = 4;
                                break;
                            case 1:
                                state = 5;
                                break;
                            case 2:
                                state = 1;
                                break;
                            default:
                                state = 2;
                                break;
                        }
                        break;
                    case 4:
                        switch (guard - tlqbmv.cxgscu(172))
                        {
                            case 0:
                                state = 0;
                                break;
                            case 1:
                                state = 7;
                                break;
                            case 2:
                                state = 6;
                                break;
                            default:
                                check = tlqbmv.cxgscu(1);
                                state = 3;
                                break;
                        }
                        break;
                    case 5:
                        guard = tlpyws.lwiufp(tlqbmv.cxgscu(107));
                        check = tlqbmv.cxgscu(5);
                        state = 3;
                        break;
                    case 6:
                        step ^= tlqbmv.cxgscu(148);
                        state = 5;
                        break;
                    case 7:
                        // Case 3 loads entry, cases 0 and 1 copy from it into options and source,
                        // case 2 sets label, and case 4 returns. The step value each case leaves
                        // behind decides which case runs next.
                        switch (step - tlqbmv.cxgscu(172))
                        {
                            case 0:
                                // pxltot is passed three times, followed by pxltou. This is a
                                // four-argument tlpzdo constructor, unlike the three-argument one
                                // tlpytc uses.
                                options = new tlpzdo(entry.pxltot, entry.pxltot, entry.pxltot, entry.pxltou);
                                step = tlqbmv.cxgscu(78);
                                state = 6;
                                break;
                            case 1:
                                source = entry.pxltot;
                                step = tlqbmv.cxgscu(46);
                                state = 6;
                                break;
                            case 2:
                                label = tlpziq.toyflg(tlqbmy.cxgscu("\uF53D銹擼㵈੊", 63604), tlqbmv.cxgscu(216));
                                step = tlqbmv.cxgscu(65);
                                state = 6;
                                break;
                            case 3:
                                entry = tlpzic.qmu(tlpziq.toyflg(tlqbmy.cxgscu("\uF550銯擼㵈੊", 58540), tlqbmv.cxgscu(217)));
                                // Unlike the other steps, this one takes its next step value from
                                // tlpyvj.tbnrrf instead of a direct tlqbmv lookup.
                                step = tlpyvj.tbnrrf(tlqbmv.cxgscu(7));
                                state = 6;
                                break;
                            case 4:
                                return;
                            default:
                                guard = tlqbmv.cxgscu(77);
                                state = 1;
                                break;
                        }
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Built the same way as tlpytd, from a tlpzic.qmu entry, but with its own messages for data,
    /// entry and label. Its kind comes from cxgscu(20).
    /// </summary>
    internal sealed class tlpyte : tlpyta
    {
        private byte[] data;
        private tlpzad source;
        private tlpzdo options;
        private string label;

        public tlpyth vuwudg => (tlpyth)tlqbmv.cxgscu(20);

        public byte[] vuwudh => data;

        public tlpzad vuwudi => source;

        public tlpzdo vuwudj => options;

        public string vuwudk => label;

        public tlpyte()
        {
            tlpzhm entry = default(tlpzhm);
            data = tlpzbb.gvbjeb(new tlpzab(tlpziq.toyflg(tlqbmy.cxgscu("\uF59A銸擼㵈੊", 61662), tlqbmv.cxgscu(218))));
            int step = 0;
            int guard = 0;
            int check = 0;
            int state = 0;
            while (true)
            {
                switch (state)
                {
                    case 0:
                        step = tlpyww.twbjwb(tlqbmv.cxgscu(42));
                        guard = tlqbmv.cxgscu(46);
                        state = 1;
                        break;
                    case 1:
                        guard ^= tlqbmv.cxgscu(153);
                        state = 2;
                        break;
                    case 2:
                        check = tlpyww.twbjwb(tlqbmv.cxgscu(34));
                        state = 3;
                        break;
                    case 3:
                        check ^= tlqbmv.cxgscu(173);
                        switch (check - tlqbmv.cxgscu(153))
                        {
                            case 0:
                                state = 4;
                                break;
                            case 1:
                                state = 5;
                                break;
                            case 2:
                                state = 1;
                                break;
                            default:
                                state = 2;
                                break;
                        }
                        break;
                    case 4:
                        switch (guard - tlqbmv.cxgscu(144))
                        {
                            case 0:
                                state = 7;
                                break;
                            case 1:
                                state = 0;
                                break;
                            case 2:
                                state = 6;
                                break;
                            default:
                                check = tlqbmv.cxgscu(31);
                                state = 3;
                                break;
                        }
                        break;
                    case 5:
                        guard = tlpyws.lwiufp(tlqbmv.cxgscu(116));
                        check = tlqbmv.cxgscu(77);
                        state = 3;
                        break;
                    case 6:
                        step ^= tlqbmv.cxgscu(153);
                        state = 5;
                        break;
                    case 7:
                        // Case 2 loads entry and must run before cases 0 and 1, which read pxltot
                        // and pxltou from it. Case 3 sets label, and case 4 ends construction.
                        switch (step - tlqbmv.cxgscu(150))
                        {
                            case 0:
                                options = new tlpzdo(entry.pxltot, entry.pxltot, entry.pxltot, entry.pxltou);
                                step = tlqbmv.cxgscu(5);
                                state = 6;
                                break;
                            case 1:
                                source = entry.pxltot;
                                step = tlpyww.twbjwb(tlqbmv.cxgscu(24));
                                state = 6;
                                break;
                            case 2:
                                entry = tlpzic.qmu(tlpziq.toyflg(tlqbmy.cxgscu("\uF593銵擼㵈੊", 59405), tlqbmv.cxgscu(219)));
                                step = tlqbmv.cxgscu(18);
                                state = 6;
                                break;
                            case 3:
                                label = tlpziq.toyflg(tlqbmy.cxgscu("\uF5C4銭擼㵈੊", 58858), tlqbmv.cxgscu(220));
                                step = tlqbmv.cxgscu(32);
                                state = 6;
                                break;
                            case 4:
                                return;
                            default:
                                guard = tlqbmv.cxgscu(28);
                                state = 1;
                                break;
                        }
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Follows the tlpytd pattern, with kind from cxgscu(5). Its data tlpzab also receives the
    /// index-122 second argument that tlpytc gives to its parts.
    /// </summary>
    internal sealed class tlpytf : tlpyta
    {
        private byte[] data;
        private tlpzad source;
        private tlpzdo options;
        private string label;

        public tlpyth vuwudg => (tlpyth)tlqbmv.cxgscu(5);

        public byte[] vuwudh => data;

        public tlpzad vuwudi => source;

        public tlpzdo vuwudj => options;

        public string vuwudk => label;

        public tlpytf()
        {
            tlpzhm entry = default(tlpzhm);
            data = tlpzbb.gvbjeb(new tlpzab(tlpziq.toyflg(tlqbmy.cxgscu("\uF56A銸擼㵈੊", 60092), tlqbmv.cxgscu(221)), tlqbmv.cxgscu(122)));
            int step = 0;
            int guard = 0;
            int check = 0;
            int state = 0;
            while (true)
            {
                switch (state)
                {
                    case 0:
                        step = tlpyvv.rnrynp(tlqbmv.cxgscu(68));
                        guard = tlqbmv.cxgscu(13);
                        state = 1;
                        break;
                    case 1:
                        guard ^= tlqbmv.cxgscu(149);
                        state = 2;
                        break;
                    case 2:
                        check = tlpyww.twbjwb(tlqbmv.cxgscu(29));
                        state = 3;
                        break;
                    case 3:
                        check ^= tlqbmv.cxgscu(148);
                        switch (check - tlqbmv.cxgscu(150))
                        {
                            case 0:
                                state = 4;
                                break;
                            case 1:
                                state = 5;
                                break;
                            case 2:
                                state = 1;
                                break;
                            default:
                                state = 2;
                                break;
                        }
                        break;
                    case 4:
                        // Here guard and step are combined with their constants by addition, not
                        // subtraction, so a case is chosen when the sum equals 0, 1 or 2.
                        switch (guard + tlqbmv.cxgscu(146))
                        {
                            case 0:
                                state = 7;
                                break;
                            case 1:
                                state = 0;
                                break;
                            case 2:
                                state = 6;
                                break;
                            default:
                                check = tlqbmv.cxgscu(31);
                                state = 3;
                                break;
                        }
                        break;
                    case 5:
                        guard = tlpyvv.rnrynp(tlqbmv.cxgscu(10));
                        check = tlqbmv.cxgscu(17);
                        state = 3;
                        break;
                    case 6:
                        step ^= tlqbmv.cxgscu(147);
                        state = 5;
                        break;
                    case 7:
                        // Case 2 loads entry, and cases 1 and 3 read from it, so case 2 must come
                        // before them. Case 0 sets label, and case 4 returns.
                        switch (step + tlqbmv.cxgscu(149))
                        {
                            case 0:
                                label = tlpziq.toyflg(tlqbmy.cxgscu("\uF575銮擼㵈੊", 58243), tlqbmv.cxgscu(222));
                                step = tlqbmv.cxgscu(11);
                                state = 6;
                                break;
                            case 1:
                                options = new tlpzdo(entry.pxltot, entry.pxltot, entry.pxltot, entry.pxltou);
                                step = tlpyws.lwiufp(tlqbmv.cxgscu(102));
                                state = 6;
                                break;
                            case 2:
                                entry = tlpzic.qmu(tlpziq.toyflg(tlqbmy.cxgscu("\uF584銴擼㵈੊", 59277), tlqbmv.cxgscu(223)));
                                // Sets step to the literal -1, which state 6 then mixes with
                                // cxgscu(147) before the next dispatch.
                                step = -1;
                                state = 6;
                                break;
                            case 3:
                                source = entry.pxltot;
                                step = tlqbmv.cxgscu(13);
                                state = 6;
                                break;
                            case 4:
                                return;
                            default:
                                guard = tlqbmv.cxgscu(106);
                                state = 1;
                                break;
                        }
                        break;
                }
            }
        }
    }
}
