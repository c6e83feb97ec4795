/*
 * Writes one child block for the parent list writer: an irxjpk opening, then, through a step loop,
 * the kindTag bytes and an irxjph closing, after which the method returns. The class stores
 * nothing of its own apart from the shared kindTag, so the bytes it writes do not depend on the
 * instance.
 */
using System.IO;

namespace IronOcr.Extensions {
    /// <summary>
    /// The parent writes each child only through xrmycz and follows each call with its own
    /// irxjpl.ritapz call.
    /// </summary>
    internal sealed class iodgkh : iodgid, iodgib, iodgia, iodggd {
        private static readonly byte[] kindTag;

        /// <summary>
        /// Passes the owner to the base class and keeps nothing else.
        /// </summary>
        public iodgkh(iodgkv owner) : base(owner)
        {
        }

        /// <summary>
        /// Writes nothing; child output comes only from xrmycz.
        /// </summary>
        public override void xrmycy(Stream output)
        {
        }

        /// <summary>
        /// The stream must be writable. Apart from the bracket and the kind tag, this method writes
        /// no content for the child.
        /// </summary>
        public void xrmycz(Stream output)
        {
            // Opens the bracket that the irxjph write inside the loop closes.
            output.Write(iodgid.irxjpk, iodiil.agynah(1), iodgid.irxjpk.Length);
            // part picks which write runs next, and stage decides when part is consulted; step and
            // next move between phases. Each is XORed with a fixed value when it advances, and the
            // method returns only from its exit part case.
            int part = iodiil.agynah(198);
            int stage = -18;
            int step = default(int);
            int next = 1;
            while (true)
            {
                switch (next)
                {
                    case 0:
                        {
                            part ^= iodiil.agynah(2532);
                            stage = iodcmd.koaiqi(106);
                            step = -6;
                            next = 2;
                            break;
                        }

                    case 1:
                        {
                            stage ^= iodiil.agynah(1674);
                            step = iodcmd.koaiqi(107);
                            next = 2;
                            break;
                        }

                    case 2:
                        {
                            step ^= iodiil.agynah(2609);
                            switch (step + 188)
                            {
                                case 0:
                                    {
                                        stage = iodcmd.koaiqi(106);
                                        step = -6;
                                        break;
                                    }

                                case 1:
                                    {
                                        next = 3;
                                        break;
                                    }

                                case 2:
                                    {
                                        step = -5;
                                        break;
                                    }

                                case 3:
                                    {
                                        next = 1;
                                        break;
                                    }

                                default:
                                    {
                                        step = iodcmd.koaiqi(107);
                                        break;
                                    }
                            }

                            break;
                        }

                    default:
                        {
                            switch (stage)
                            {
                                case -179:
                                    {
                                        stage = -13;
                                        next = 1;
                                        break;
                                    }

                                case -178:
                                    {
                                        // Of these part cases, one writes kindTag, one writes the
                                        // closing irxjph and one returns; the default case sends
                                        // control back to the stage step.
                                        switch (part)
                                        {
                                            case 185:
                                                {
                                                    part = iodiil.agynah(122);
                                                    next = 0;
                                                    break;
                                                }

                                            case 186:
                                                {
                                                    output.Write(kindTag, iodiil.agynah(1), kindTag.Length);
                                                    part = 14;
                                                    next = 0;
                                                    break;
                                                }

                                            case 187:
                                                {
                                                    output.Write(iodgid.irxjph, iodiil.agynah(1), iodgid.irxjph.Length);
                                                    part = 9;
                                                    next = 0;
                                                    break;
                                                }

                                            case 188:
                                                {
                                                    return;
                                                }

                                            default:
                                                {
                                                    stage = iodiir.agynbp(132);
                                                    next = 1;
                                                    break;
                                                }
                                        }

                                        break;
                                    }

                                case -177:
                                    {
                                        part = iodiil.agynah(198);
                                        stage = -18;
                                        next = 1;
                                        break;
                                    }

                                case -176:
                                    {
                                        next = 0;
                                        break;
                                    }

                                default:
                                    {
                                        step = -7;
                                        next = 2;
                                        break;
                                    }
                            }

                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Builds kindTag once, before any instance can write it.
        /// </summary>
        static iodgkh()
        {
            kindTag = iodgfk.bdjutg(iodiio.agynar("", 59273));
        }
    }
}
