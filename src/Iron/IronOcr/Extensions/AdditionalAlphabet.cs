/*
 * Classifies one character of a character array as valid or not, and is exposed through the shared
 * iodgge instance. IsValid first fetches the character with GetCharacter, which can pass it
 * through a replacement entry. It then runs a loop of Step states that mixes and routes integer
 * values from iodiil.agynah and iodcmd.koaiqi until the Check state returns. One Check outcome
 * hands the character to IsAllowedCharacter, which tests it against ranges whose bounds also come
 * from iodiil.agynah; the other outcomes return fixed results.
 */
using System;
namespace IronOcr.Extensions
{
    sealed class AdditionalAlphabet : iodgge
    {
        /// <summary>
        /// Stages of the loop in IsValid; the loop has no exit other than a return reached from
        /// Check, because each break only leaves the inner switch.
        /// </summary>
        private enum Step
        {
            Start,
            Mix,
            Load,
            Route,
            Toggle,
            Reset,
            Check
        }

        /// <summary>
        /// When replacements is null the raw character at index is returned; otherwise the
        /// character goes through ujasav of one replacement entry and the result is cast back to
        /// char. Math.Min caps the entry index at a bound taken from replacements.Length, so any
        /// index past that bound reuses the entry at the bound.
        /// </summary>
        protected char GetCharacter(int index, char[] characters, iodgnw[] replacements)
        {
            return (replacements == null) ? characters[index] :
                (char)replacements[Math.Min(index, replacements.Length - iodiil.agynah(0))].ujasav(characters[index]);
        }


        /// <summary>
        /// is valid
        /// </summary>
        public bool IsValid(int start, int index, int end, char[] characters, iodgnw[] replacements)
        {
            char character = GetCharacter(index, characters, replacements);
            int selector = 0;
            int state = 0;
            int route = 0;
            // The zeros are placeholders: Start sets selector and state and Load sets route before
            // any of them is read. Selector picks the Check outcome, state picks the branch inside
            // Route, and route picks the Route branch.
            Step step = Step.Start;
            while (true)
            {
                switch (step)
                {
                    case Step.Start:
                        selector = iodcmd.koaiqi(104);
                        state = -12;
                        step = Step.Mix;
                        break;
                    case Step.Mix:
                        state ^= iodiil.agynah(2531);
                        step = Step.Load;
                        break;
                    case Step.Load:
                        route = iodiil.agynah(18);
                        step = Step.Route;
                        break;
                    case Step.Route:
                        // Route is XORed with a loaded value and offset by 188 to pick a branch;
                        // case 1 sets route and stays in Route, so the XOR is applied again on the
                        // next pass.
                        route = route ^ iodiil.agynah(2637);
                        switch (route - 188)
                        {
                            case 0:
                                switch (state + 188)
                                {
                                    case 0: step = Step.Check; break;
                                    case 1: state = -10; step = Step.Mix; break;
                                    case 2: step = Step.Start; break;
                                    case 3: step = Step.Toggle; break;
                                    default: route = 5; break;
                                }
                                break;
                            case 1: route = 6; break;
                            case 2: step = Step.Reset; break;
                            case 3: step = Step.Mix; break;
                            default: step = Step.Load; break;
                        }
                        break;
                    // Toggle flips selector bits and then Reset reloads state and route, so each
                    // Check that does not return is followed by a fresh routing pass.
                    case Step.Toggle:
                        selector ^= iodiil.agynah(2609);
                        step = Step.Reset;
                        break;
                    case Step.Reset:
                        state = iodigw.wwxswa(108);
                        route = iodiil.agynah(8);
                        step = Step.Route;
                        break;
                    case Step.Check:
                        switch (selector)
                        {
                            case -188:
                                selector = -7;
                                step = Step.Toggle;
                                break;
                            case -187:
                                // This is the only outcome that depends on the character's ranges;
                                // when the character equals the compared value the loop continues
                                // with a new selector instead.
                                if (character != iodiil.agynah(4213)) return IsAllowedCharacter(character);
                                selector = -11;
                                step = Step.Toggle;
                                break;
                            case -186:
                                if (character <= iodiil.agynah(44)) return iodiil.agynah(0) != 0;
                                selector = -6;
                                step = Step.Toggle;
                                break;
                            case -185:
                                if (character == iodiil.agynah(10)) return iodiil.agynah(0) != 0;
                                selector = -8;
                                step = Step.Toggle;
                                break;
                            case -184:
                                return iodiil.agynah(0) != 0;
                            // An unrecognised selector sets state and goes back to Mix rather than
                            // returning.
                            default:
                                state = -11;
                                step = Step.Mix;
                                break;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Bounds are tested in order and the first matching rule wins: below the first bound gives
        /// the agynah(1)-based result, the listed ranges give the agynah(0)-based result, and from
        /// the last lower bound the answer is whether the character is under the final bound.
        /// </summary>
        private static bool IsAllowedCharacter(char character)
        {
            if (character < iodiil.agynah(2987))
            {
                return iodiil.agynah(1) != 0;
            }
            // The first range includes its upper bound; the other two exclude theirs.
            if ((character >= iodiil.agynah(2987) && character <= iodiil.agynah(4214)) || (character >= iodiil.agynah(4215) && character < iodiil.agynah(4216)) || (character >= iodiil.agynah(4217) && character < iodiil.agynah(4218)))
            {
                return iodiil.agynah(0) != 0;
            }
            if (character >= iodiil.agynah(4219) && character < iodiil.agynah(4220))
            {
                return iodiil.agynah(0) != 0;
            }
            if (character >= iodiil.agynah(4221))
            {
                return character < iodiil.agynah(4222);
            }
            // Characters that fall between the tested ranges get the same result as the first
            // test.
            return iodiil.agynah(1) != 0;
        }


        /// <summary>
        /// Instance
        /// </summary> 
        public static readonly iodgge Instance = new AdditionalAlphabet();
    }
}
