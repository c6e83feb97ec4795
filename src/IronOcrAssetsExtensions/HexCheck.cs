/*
 * Checks whether a string splits into fixed-width chunks that TryParse accepts, and collects one
 * filtered byte per chunk. IsHex picks one of two parsers based on the string's length. IsHexNoMod
 * accepts only two exact lengths and uses one fixed chunk width. IsHexMod first runs a state loop
 * that picks the chunk width or rejects the string, then parses with that width. Each parsed value
 * goes through ByteFilter.Apply before it is added to the caller's list.
 */
using System.Collections.Generic;

namespace IronOcr.Assets.Extensions
{
    internal static partial class HexCheck
    {
        /// <summary>
        /// The list is created before the length test, so the out parameter is assigned on every
        /// path that returns. A caller therefore gets a list even when the result signals a
        /// rejection. Strings shorter than pool entry 46 are sent to IsHexMod, and all others to
        /// IsHexNoMod.
        /// </summary>
        public static bool IsHex(string hexString, out List<byte> bytes)
        {
            bytes = new List<byte>();
            if (hexString.Length < ConstantPool.Get(46))
            {
                return IsHexMod(hexString, bytes);
            }
            return IsHexNoMod(hexString, bytes);
        }

        /// <summary>
        /// Picks the chunk width in step from the string length, then parses the whole string with
        /// that width.
        /// </summary>
        private static bool IsHexMod(string hexString, List<byte> bytes)
        {
            int step = ConstantPool.Get(1);
            int selector = ConstantPool.Get(86);
            int route = StateSeed.Get(18) ^ ConstantPool.Get(145);
            int code = ConstantPool.Get(86);
            bool ready = false;

            // The loop's only visible effects are setting step and either setting ready or
            // returning early. Its moves between code, route and selector depend on ConstantPool,
            // StateSeed and StateTable entries.
            while (!ready)
            {
                bool advance = false;
                // The outer case depends only on code and two constants, and the route cases and
                // the trailing advance block move code between its cases.
                switch ((code ^ ConstantPool.Get(147)) - 86)
                {
                    case 0:
                        route = StateTable.Get(24);
                        code = 10;
                        break;
                    case 1:
                        code = 4;
                        break;
                    case 2:
                        switch (route)
                        {
                            case -84:
                                route = -2 ^ ConstantPool.Get(145);
                                code = ConstantPool.Get(86);
                                break;
                            case -83:
                                switch (selector)
                                {
                                    case 84:
                                        step = ConstantPool.Get(0);
                                        selector = 6;
                                        advance = true;
                                        break;
                                    case 85:
                                        // If the length matches pool entry 18, the same entry
                                        // IsHexNoMod uses as its stride, step is reset before the
                                        // next state.
                                        if (hexString.Length == ConstantPool.Get(18))
                                        {
                                            step = ConstantPool.Get(0);
                                            selector = 6;
                                        }
                                        else
                                        {
                                            selector = 8;
                                        }
                                        advance = true;
                                        break;
                                    case 86:
                                        if (hexString.Length != ConstantPool.Get(32))
                                        {
                                            // Three accepted lengths set step to pool entry 20 and
                                            // end the loop. Any other length returns at once,
                                            // before anything is parsed, so bytes stays empty.
                                            if (hexString.Length == ConstantPool.Get(5) || hexString.Length == ConstantPool.Get(31) || hexString.Length == ConstantPool.Get(78))
                                            {
                                                step = ConstantPool.Get(20);
                                                ready = true;
                                            }
                                            else
                                            {
                                                return ConstantPool.Get(1) != 0;
                                            }
                                        }
                                        else
                                        {
                                            selector = 10;
                                            advance = true;
                                        }
                                        break;
                                    case 87:
                                        selector = 9;
                                        advance = true;
                                        break;
                                    case 88:
                                        ready = true;
                                        break;
                                    default:
                                        route = -4 ^ ConstantPool.Get(145);
                                        code = ConstantPool.Get(86);
                                        break;
                                }
                                break;
                            case -82:
                                selector = ConstantPool.Get(86);
                                route = StateSeed.Get(18) ^ ConstantPool.Get(145);
                                code = ConstantPool.Get(86);
                                break;
                            case -81:
                                advance = true;
                                break;
                            default:
                                code = ConstantPool.Get(32);
                                break;
                        }
                        break;
                    case 3:
                        route ^= ConstantPool.Get(145);
                        code = ConstantPool.Get(86);
                        break;
                    default:
                        code = ConstantPool.Get(86);
                        break;
                }

                // Every branch that sets advance passes through here. Selector is XOR-ed with pool
                // entry 180, and route and code are reset so the next pass goes back to the
                // selector switch.
                if (advance)
                {
                    selector ^= ConstantPool.Get(180);
                    route = StateTable.Get(24);
                    code = 10;
                }
            }

            // The stride is the step chosen above. On a failed chunk the method returns, and the
            // bytes already added stay in the list.
            for (int index = ConstantPool.Get(0); index < hexString.Length; index += step)
            {
                ushort value;
                if (!TryParse(hexString, index, step, out value))
                {
                    return ConstantPool.Get(1) != 0;
                }
                // The cast keeps only the low 8 bits of the parsed ushort before filtering.
                bytes.Add(ByteFilter.Apply((byte)value));
            }
            return ConstantPool.Get(0) != 0;
        }

        /// <summary>
        /// Rejects every length except pool entries 46 and 835, without attempting any parse.
        /// </summary>
        private static bool IsHexNoMod(string hexString, List<byte> bytes)
        {
            if (hexString.Length != ConstantPool.Get(46) && hexString.Length != ConstantPool.Get(835))
            {
                return ConstantPool.Get(1) != 0;
            }

            // The stride is fixed at pool entry 18 here, instead of being chosen by the state
            // loop.
            for (int index = ConstantPool.Get(0); index < hexString.Length; index += ConstantPool.Get(18))
            {
                ushort value;
                bool parsed = TryParse(hexString, index, ConstantPool.Get(18), out value);
                if (!parsed)
                {
                    return ConstantPool.Get(1) != 0;
                }
                // The ushort is passed to the filter without first being narrowed to byte, unlike
                // in IsHexMod.
                bytes.Add(ByteFilter.Apply(value));
            }
            return ConstantPool.Get(0) != 0;
        }
    }
}
