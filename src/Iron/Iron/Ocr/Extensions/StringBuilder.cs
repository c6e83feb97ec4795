/*
 * Runs a fixed chain of thirty seed-checking steps, each a static Run that takes a ulong seed, a
 * string and a GuardContext. Every step first reduces the seed modulo a value read from IntTable.
 * Only when the reduced seed falls under a second table value does the step do more: it may XOR
 * the seed with a third table value, then it formats a further remainder with a StringTable
 * format, hashes that text, and returns early if the hash's decimal text plus a StringTable suffix
 * is shorter than IntTable.Get(6) characters. Otherwise it passes the seed, as it now stands, to
 * the next step, so an early return anywhere ends the rest of the chain. The text and context
 * arguments are forwarded unchanged from step to step, and GuardStep30 hands on to GuardStep31.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Heads the chain and calls GuardStep02 as its final statement, so each step's frame stays on
    /// the stack until every step after it has finished.
    /// </summary>
    internal static class GuardStep01
    {
        /// <summary>
        /// The seed is a value parameter, so the reductions below change only this step's copy and
        /// what it hands on. The text and context arguments are not read here; they are only
        /// forwarded.
        /// </summary>
        internal static void Run ( ulong seed , string text , GuardContext context )
        {
            // Both casts go through long, so a negative table entry sign-extends into a very large
            // ulong and leaves smaller seeds unchanged. A zero entry would make this modulo throw
            // DivideByZeroException.
            seed %= (ulong) (long) IntTable . Get ( 880 ) ;
            // Seeds at or above this bound skip the XOR and the length test and go straight to
            // GuardStep02, having had only the reduction applied.
            if ( seed < (ulong) (long) IntTable . Get ( 881 ) )
            {
                // Worked example of the inner test: if the divisor were 10 and the limit 3, a
                // reduced seed of 42 gives 42 % 10 = 2, which is under 3, so the XOR below runs.
                if ( seed % (ulong) (long) IntTable . Get ( 445 ) < (ulong) (long) IntTable . Get ( 12 ) )
                {
                    // The XOR can lift the seed back above the bound just tested. Nothing here
                    // restores the range; the next step's own modulo is the only later reduction.
                    seed ^= (ulong) IntTable . Get ( 882 ) ;
                }

                // Only the length of this hash's decimal text is used below. string.GetHashCode is
                // not guaranteed to give the same value across processes or runtime versions, so
                // for the same seed that length, and whether the step returns, can differ between
                // runs.
                var
                    hash =
                        ( seed % (ulong) (long) IntTable . Get ( 883 ) ) . ToString ( StringTable . Get ( 47470 ) )
                                                                         . GetHashCode ( ) ;
                // hash.ToString() gives the digits, with a leading minus sign for negative hashes:
                // for example -12345 contributes six characters. The suffix's characters are
                // added, and the Count extension from System.Linq counts the chars of the joined
                // string.
                if ( ( hash . ToString ( ) + StringTable . Get ( 47468 ) ) . ToArray ( ) . Count ( ) < IntTable . Get ( 6 ) )
                {
                    // Returning here skips GuardStep02 and every later step. The caller gets
                    // control back with no result and no signal of which path was taken.
                    return ;
                }
            }

            // Reached when the seed was at or above the bound, or when the length test reached the
            // threshold. The possibly XORed seed, not the caller's original, is forwarded.
            GuardStep02 . Run ( seed , text , context ) ;
        }
    }

    internal static class GuardStep02
    {
        internal static void Run ( ulong seed , string text , GuardContext context )
        {
            // The incoming seed is already below GuardStep01's modulus unless its XOR lifted it.
            // If this modulus is larger, the value passes through unchanged: a seed of 7 reduced
            // modulo 50 stays 7.
            seed %= (ulong) (long) IntTable . Get ( 884 ) ;
            if ( seed < (ulong) (long) IntTable . Get ( 885 ) )
            {
                // A negative limit entry would sign-extend into a huge ulong through the casts,
                // and every remainder would then pass this test.
                if ( seed % (ulong) (long) IntTable . Get ( 643 ) < (ulong) (long) IntTable . Get ( 14 ) )
                {
                    seed ^= (ulong) IntTable . Get ( 886 ) ;
                }

                var
                    hash =
                        ( seed % (ulong) (long) IntTable . Get ( 887 ) ) . ToString ( StringTable . Get ( 47460 ) )
                                                                         . GetHashCode ( ) ;
                // Only the suffix's length counts, because the joined string is measured, not
                // compared. A longer suffix lowers the number of hash digits needed to reach the
                // threshold.
                if ( ( hash . ToString ( ) + StringTable . Get ( 47368 ) ) . ToArray ( ) . Count ( ) < IntTable . Get ( 6 ) )
                {
                    return ;
                }
            }

            // Forwards to GuardStep03 whether or not this step's XOR ran.
            GuardStep03 . Run ( seed , text , context ) ;
        }
    }

    internal static class GuardStep03
    {
        internal static void Run ( ulong seed , string text , GuardContext context )
        {
            seed %= (ulong) (long) IntTable . Get ( 888 ) ;
            // The bound is read from entry 705 rather than from this step's own run of consecutive
            // entries, 888 to 891. Its value alone decides how often the XOR and length test are
            // reached here.
            if ( seed < (ulong) (long) IntTable . Get ( 705 ) )
            {
                // The inner limit is entry 4, the same limit used by GuardStep11, GuardStep14,
                // GuardStep23, GuardStep26 and GuardStep27.
                if ( seed % (ulong) (long) IntTable . Get ( 889 ) < (ulong) (long) IntTable . Get ( 4 ) )
                {
                    seed ^= (ulong) IntTable . Get ( 890 ) ;
                }

                // The hashed text depends on the seed modulo entry 891, not on the full seed, so
                // seeds that share that remainder hash identically.
                var
                    hash =
                        ( seed % (ulong) (long) IntTable . Get ( 891 ) ) . ToString ( StringTable . Get ( 47361 ) )
                                                                         . GetHashCode ( ) ;
                if ( ( hash . ToString ( ) + StringTable . Get ( 47381 ) ) . ToArray ( ) . Count ( ) < IntTable . Get ( 6 ) )
                {
                    return ;
                }
            }

            // Forwards the seed, which is now bounded by this step's modulus unless the XOR raised
            // it.
            GuardStep04 . Run ( seed , text , context ) ;
        }
    }

    internal static class GuardStep04
    {
        internal static void Run ( ulong seed , string text , GuardContext context )
        {
            seed %= (ulong) (long) IntTable . Get ( 892 ) ;
            if ( seed < (ulong) (long) IntTable . Get ( 893 ) )
            {
                // The inner divisor comes from entry 570 and the limit from entry 8. GuardStep22
                // uses the same limit entry with a different divisor.
                if ( seed % (ulong) (long) IntTable . Get ( 570 ) < (ulong) (long) IntTable . Get ( 8 ) )
                {
                    seed ^= (ulong) IntTable . Get ( 894 ) ;
                }

                var
                    hash =
                        ( seed % (ulong) (long) IntTable . Get ( 895 ) ) . ToString ( StringTable . Get ( 47395 ) )
                                                                         . GetHashCode ( ) ;
                // The length test compares against IntTable.Get(6), the threshold every step in
                // this chain uses.
                if ( ( hash . ToString ( ) + StringTable . Get ( 47412 ) ) . ToArray ( ) . Count ( ) < IntTable . Get ( 6 ) )
                {
                    return ;
                }
            }

            // GuardStep05 receives the seed only when this step has not returned.
            GuardStep05 . Run ( seed , text , context ) ;
        }
    }

    internal static class GuardStep05
    {
        internal static void Run ( ulong seed , string text , GuardContext context )
        {
            seed %= (ulong) (long) IntTable . Get ( 896 ) ;
            if ( seed < (ulong) (long) IntTable . Get ( 897 ) )
            {
                // The limit is entry 32, which GuardStep24 also uses. Whether the XOR runs depends
                // on the remainder by entry 898.
                if ( seed % (ulong) (long) IntTable . Get ( 898 ) < (ulong) (long) IntTable . Get ( 32 ) )
                {
                    seed ^= (ulong) IntTable . Get ( 899 ) ;
                }

                // The formatted remainder is taken modulo entry 900, the same modulus GuardStep19
                // uses. The two steps see different seeds and formats, so their hashes need not
                // match.
                var
                    hash =
                        ( seed % (ulong) (long) IntTable . Get ( 900 ) ) . ToString ( StringTable . Get ( 47837 ) )
                                                                         . GetHashCode ( ) ;
                if ( ( hash . ToString ( ) + StringTable . Get ( 47825 ) ) . ToArray ( ) . Count ( ) < IntTable . Get ( 6 ) )
                {
                    return ;
                }
            }

            // Reached after the length test passes or when the bound check fails.
            GuardStep06 . Run ( seed , text , context ) ;
        }
    }

    internal static class GuardStep06
    {
        internal static void Run ( ulong seed , string text , GuardContext context )
        {
            seed %= (ulong) (long) IntTable . Get ( 901 ) ;
            // The bound is entry 728, read out of this step's own sequence of indices.
            if ( seed < (ulong) (long) IntTable . Get ( 728 ) )
            {
                // Divisor entry 149 with limit entry 27. GuardStep20 and GuardStep25 share that
                // limit entry.
                if ( seed % (ulong) (long) IntTable . Get ( 149 ) < (ulong) (long) IntTable . Get ( 27 ) )
                {
                    seed ^= (ulong) IntTable . Get ( 902 ) ;
                }

                var
                    hash =
                        ( seed % (ulong) (long) IntTable . Get ( 903 ) ) . ToString ( StringTable . Get ( 47853 ) )
                                                                         . GetHashCode ( ) ;
                // Suffix entry 47843 is joined after the hash digits. An empty suffix would leave
                // the digits alone to meet the threshold.
                if ( ( hash . ToString ( ) + StringTable . Get ( 47843 ) ) . ToArray ( ) . Count ( ) < IntTable . Get ( 6 ) )
                {
                    return ;
                }
            }

            // Passes control to GuardStep07.
            GuardStep07 . Run ( seed , text , context ) ;
        }
    }

    internal static class GuardStep07
    {
        internal static void Run ( ulong seed , string text , GuardContext context )
        {
            seed %= (ulong) (long) IntTable . Get ( 904 ) ;
            if ( seed < (ulong) (long) IntTable . Get ( 905 ) )
            {
                // The limit is entry 12, as in GuardStep01, paired here with divisor entry 906.
                if ( seed % (ulong) (long) IntTable . Get ( 906 ) < (ulong) (long) IntTable . Get ( 12 ) )
                {
                    seed ^= (ulong) IntTable . Get ( 907 ) ;
                }

                // The remainder uses entry 95 as its modulus, a low index outside this step's 904
                // to 907 range.
                var
                    hash =
                        ( seed % (ulong) (long) IntTable . Get ( 95 ) ) . ToString ( StringTable . Get ( 47802 ) )
                                                                        . GetHashCode ( ) ;
                if ( ( hash . ToString ( ) + StringTable . Get ( 47682 ) ) . ToArray ( ) . Count ( ) < IntTable . Get ( 6 ) )
                {
                    return ;
                }
            }

            // Forwards the seed to GuardStep08; text and context still carry the values given to
            // GuardStep01.
            GuardStep08 . Run ( seed , text , context ) ;
        }
    }

    internal static class GuardStep08
    {
        internal static void Run ( ulong seed , string text , GuardContext context )
        {
            seed %= (ulong) (long) IntTable . Get ( 908 ) ;
            if ( seed < (ulong) (long) IntTable . Get ( 909 ) )
            {
                // Limit entry 34 is shared with GuardStep09, though the divisors differ.
                if ( seed % (ulong) (long) IntTable . Get ( 910 ) < (ulong) (long) IntTable . Get ( 34 ) )
                {
                    seed ^= (ulong) IntTable . Get ( 911 ) ;
                }

                var
                    hash =
                        ( seed % (ulong) (long) IntTable . Get ( 912 ) ) . ToString ( StringTable . Get ( 47736 ) )
                                                                         . GetHashCode ( ) ;
                // If the combined length is under the threshold, the chain stops here.
                if ( ( hash . ToString ( ) + StringTable . Get ( 47638 ) ) . ToArray ( ) . Count ( ) < IntTable . Get ( 6 ) )
                {
                    return ;
                }
            }

            // Continues with GuardStep09.
            GuardStep09 . Run ( seed , text , context ) ;
        }
    }

    internal static class GuardStep09
    {
        internal static void Run ( ulong seed , string text , GuardContext context )
        {
            seed %= (ulong) (long) IntTable . Get ( 913 ) ;
            if ( seed < (ulong) (long) IntTable . Get ( 914 ) )
            {
                if ( seed % (ulong) (long) IntTable . Get ( 915 ) < (ulong) (long) IntTable . Get ( 34 ) )
                {
                    // The XOR value comes from entry 492 rather than the next index in sequence,
                    // so changing that entry affects this step as well as any other reader of it.
                    seed ^= (ulong) IntTable . Get ( 492 ) ;
                }

                // Modulus entry 916 and format entry 47657 together fix the hashed text.
                var
                    hash =
                        ( seed % (ulong) (long) IntTable . Get ( 916 ) ) . ToString ( StringTable . Get ( 47657 ) )
                                                                         . GetHashCode ( ) ;
                if ( ( hash . ToString ( ) + StringTable . Get ( 47663 ) ) . ToArray ( ) . Count ( ) < IntTable . Get ( 6 ) )
                {
                    return ;
                }
            }

            // Continues with GuardStep10.
            GuardStep10 . Run ( seed , text , context ) ;
        }
    }

    internal static class GuardStep10
    {
        internal static void Run ( ulong seed , string text , GuardContext context )
        {
            seed %= (ulong) (long) IntTable . Get ( 917 ) ;
            if ( seed < (ulong) (long) IntTable . Get ( 918 ) )
            {
                // Limit entry 35 is shared with GuardStep13, GuardStep16 and GuardStep29.
                if ( seed % (ulong) (long) IntTable . Get ( 919 ) < (ulong) (long) IntTable . Get ( 35 ) )
                {
                    seed ^= (ulong) IntTable . Get ( 920 ) ;
                }

                // The modulus is entry 820, separate from this step's 917 to 920 run.
                var
                    hash =
                        ( seed % (ulong) (long) IntTable . Get ( 820 ) ) . ToString ( StringTable . Get ( 47654 ) )
                                                                         . GetHashCode ( ) ;
                if ( ( hash . ToString ( ) + StringTable . Get ( 47652 ) ) . ToArray ( ) . Count ( ) < IntTable . Get ( 6 ) )
                {
                    return ;
                }
            }

            // Continues with GuardStep11.
            GuardStep11 . Run ( seed , text , context ) ;
        }
    }

    internal static class GuardStep11
    {
        internal static void Run ( ulong seed , string text , GuardContext context )
        {
            seed %= (ulong) (long) IntTable . Get ( 921 ) ;
            if ( seed < (ulong) (long) IntTable . Get ( 922 ) )
            {
                if ( seed % (ulong) (long) IntTable . Get ( 923 ) < (ulong) (long) IntTable . Get ( 4 ) )
                {
                    seed ^= (ulong) IntTable . Get ( 924 ) ;
                }

                // The modulus is entry 16. Entry 6 serves as the threshold everywhere, and entry
                // 16 is taken from that same low range.
                var
                    hash =
                        ( seed % (ulong) (long) IntTable . Get ( 16 ) ) . ToString ( StringTable . Get ( 47679 ) )
                                                                        . GetHashCode ( ) ;
                if ( ( hash . ToString ( ) + StringTable . Get ( 47677 ) ) . ToArray ( ) . Count ( ) < IntTable . Get ( 6 ) )
                {
                    return ;
                }
            }

            // Continues with GuardStep12.
            GuardStep12 . Run ( seed , text , context ) ;
        }
    }

    internal static class GuardStep12
    {
        internal static void Run ( ulong seed , string text , GuardContext context )
        {
            seed %= (ulong) (long) IntTable . Get ( 925 ) ;
            if ( seed < (ulong) (long) IntTable . Get ( 926 ) )
            {
                // Limit entry 13 also appears in GuardStep18.
                if ( seed % (ulong) (long) IntTable . Get ( 927 ) < (ulong) (long) IntTable . Get ( 13 ) )
                {
                    seed ^= (ulong) IntTable . Get ( 928 ) ;
                }

                // Modulus entry 929 is reused by GuardStep23 for its own formatted remainder.
                var
                    hash =
                        ( seed % (ulong) (long) IntTable . Get ( 929 ) ) . ToString ( StringTable . Get ( 47669 ) )
                                                                         . GetHashCode ( ) ;
                // The suffix is entry 48075, while the format uses entry 47669.
                if ( ( hash . ToString ( ) + StringTable . Get ( 48075 ) ) . ToArray ( ) . Count ( ) < IntTable . Get ( 6 ) )
                {
                    return ;
                }
            }

            // Continues with GuardStep13.
            GuardStep13 . Run ( seed , text , context ) ;
        }
    }

    internal static class GuardStep13
    {
        internal static void Run ( ulong seed , string text , GuardContext context )
        {
            seed %= (ulong) (long) IntTable . Get ( 930 ) ;
            if ( seed < (ulong) (long) IntTable . Get ( 931 ) )
            {
                if ( seed % (ulong) (long) IntTable . Get ( 932 ) < (ulong) (long) IntTable . Get ( 35 ) )
                {
                    seed ^= (ulong) IntTable . Get ( 933 ) ;
                }

                // Entry 117 is this step's modulus for the hashed remainder.
                var
                    hash =
                        ( seed % (ulong) (long) IntTable . Get ( 117 ) ) . ToString ( StringTable . Get ( 48066 ) )
                                                                         . GetHashCode ( ) ;
                if ( ( hash . ToString ( ) + StringTable . Get ( 48064 ) ) . ToArray ( ) . Count ( ) < IntTable . Get ( 6 ) )
                {
                    return ;
                }
            }

            // Continues with GuardStep14.
            GuardStep14 . Run ( seed , text , context ) ;
        }
    }

    internal static class GuardStep14
    {
        internal static void Run ( ulong seed , string text , GuardContext context )
        {
            seed %= (ulong) (long) IntTable . Get ( 934 ) ;
            if ( seed < (ulong) (long) IntTable . Get ( 935 ) )
            {
                // A limit from entry 4 keeps the XOR to remainders under that value.
                if ( seed % (ulong) (long) IntTable . Get ( 936 ) < (ulong) (long) IntTable . Get ( 4 ) )
                {
                    seed ^= (ulong) IntTable . Get ( 937 ) ;
                }

                var
                    hash =
                        ( seed % (ulong) (long) IntTable . Get ( 938 ) ) . ToString ( StringTable . Get ( 48091 ) )
                                                                         . GetHashCode ( ) ;
                // The length threshold is again entry 6.
                if ( ( hash . ToString ( ) + StringTable . Get ( 48089 ) ) . ToArray ( ) . Count ( ) < IntTable . Get ( 6 ) )
                {
                    return ;
                }
            }

            // Continues with GuardStep15.
            GuardStep15 . Run ( seed , text , context ) ;
        }
    }

    internal static class GuardStep15
    {
        internal static void Run ( ulong seed , string text , GuardContext context )
        {
            seed %= (ulong) (long) IntTable . Get ( 939 ) ;
            if ( seed < (ulong) (long) IntTable . Get ( 940 ) )
            {
                // Limit entry 14 matches GuardStep02 and GuardStep21.
                if ( seed % (ulong) (long) IntTable . Get ( 941 ) < (ulong) (long) IntTable . Get ( 14 ) )
                {
                    seed ^= (ulong) IntTable . Get ( 942 ) ;
                }

                var
                    hash =
                        ( seed % (ulong) (long) IntTable . Get ( 943 ) ) . ToString ( StringTable . Get ( 48080 ) )
                                                                         . GetHashCode ( ) ;
                // If suffix entry 48086 were longer than the threshold on its own, this test could
                // never return early.
                if ( ( hash . ToString ( ) + StringTable . Get ( 48086 ) ) . ToArray ( ) . Count ( ) < IntTable . Get ( 6 ) )
                {
                    return ;
                }
            }

            // Continues with GuardStep16.
            GuardStep16 . Run ( seed , text , context ) ;
        }
    }

    internal static class GuardStep16
    {
        internal static void Run ( ulong seed , string text , GuardContext context )
        {
            seed %= (ulong) (long) IntTable . Get ( 944 ) ;
            if ( seed < (ulong) (long) IntTable . Get ( 945 ) )
            {
                // Limit entry 35, paired with divisor entry 946.
                if ( seed % (ulong) (long) IntTable . Get ( 946 ) < (ulong) (long) IntTable . Get ( 35 ) )
                {
                    seed ^= (ulong) IntTable . Get ( 947 ) ;
                }

                // Modulus entry 836 lies outside this step's own run of indices.
                var
                    hash =
                        ( seed % (ulong) (long) IntTable . Get ( 836 ) ) . ToString ( StringTable . Get ( 48105 ) )
                                                                         . GetHashCode ( ) ;
                if ( ( hash . ToString ( ) + StringTable . Get ( 48111 ) ) . ToArray ( ) . Count ( ) < IntTable . Get ( 6 ) )
                {
                    return ;
                }
            }

            // Continues with GuardStep17.
            GuardStep17 . Run ( seed , text , context ) ;
        }
    }

    internal static class GuardStep17
    {
        internal static void Run ( ulong seed , string text , GuardContext context )
        {
            seed %= (ulong) (long) IntTable . Get ( 948 ) ;
            if ( seed < (ulong) (long) IntTable . Get ( 949 ) )
            {
                // The limit is entry 6, the same entry used as the length threshold below, so a
                // change to that one value alters both tests in this step.
                if ( seed % (ulong) (long) IntTable . Get ( 569 ) < (ulong) (long) IntTable . Get ( 6 ) )
                {
                    seed ^= (ulong) IntTable . Get ( 950 ) ;
                }

                var
                    hash =
                        ( seed % (ulong) (long) IntTable . Get ( 951 ) ) . ToString ( StringTable . Get ( 48102 ) )
                                                                         . GetHashCode ( ) ;
                // Suffix entry 48100 follows format entry 48102.
                if ( ( hash . ToString ( ) + StringTable . Get ( 48100 ) ) . ToArray ( ) . Count ( ) < IntTable . Get ( 6 ) )
                {
                    return ;
                }
            }

            // Continues with GuardStep18.
            GuardStep18 . Run ( seed , text , context ) ;
        }
    }

    internal static class GuardStep18
    {
        internal static void Run ( ulong seed , string text , GuardContext context )
        {
            seed %= (ulong) (long) IntTable . Get ( 952 ) ;
            if ( seed < (ulong) (long) IntTable . Get ( 953 ) )
            {
                // Divisor entry 954 is shared with GuardStep21, where the limit differs.
                if ( seed % (ulong) (long) IntTable . Get ( 954 ) < (ulong) (long) IntTable . Get ( 13 ) )
                {
                    seed ^= (ulong) IntTable . Get ( 955 ) ;
                }

                // Modulus entry 322 bounds the remainder that is formatted and hashed.
                var
                    hash =
                        ( seed % (ulong) (long) IntTable . Get ( 322 ) ) . ToString ( StringTable . Get ( 48127 ) )
                                                                         . GetHashCode ( ) ;
                if ( ( hash . ToString ( ) + StringTable . Get ( 48125 ) ) . ToArray ( ) . Count ( ) < IntTable . Get ( 6 ) )
                {
                    return ;
                }
            }

            // Continues with GuardStep19.
            GuardStep19 . Run ( seed , text , context ) ;
        }
    }

    internal static class GuardStep19
    {
        internal static void Run ( ulong seed , string text , GuardContext context )
        {
            seed %= (ulong) (long) IntTable . Get ( 956 ) ;
            if ( seed < (ulong) (long) IntTable . Get ( 957 ) )
            {
                // Limit entry 33 is shared with GuardStep30.
                if ( seed % (ulong) (long) IntTable . Get ( 958 ) < (ulong) (long) IntTable . Get ( 33 ) )
                {
                    seed ^= (ulong) IntTable . Get ( 959 ) ;
                }

                // Modulus entry 900 is shared with GuardStep05.
                var
                    hash =
                        ( seed % (ulong) (long) IntTable . Get ( 900 ) ) . ToString ( StringTable . Get ( 48116 ) )
                                                                         . GetHashCode ( ) ;
                if ( ( hash . ToString ( ) + StringTable . Get ( 48010 ) ) . ToArray ( ) . Count ( ) < IntTable . Get ( 6 ) )
                {
                    return ;
                }
            }

            // Continues with GuardStep20.
            GuardStep20 . Run ( seed , text , context ) ;
        }
    }

    internal static class GuardStep20
    {
        internal static void Run ( ulong seed , string text , GuardContext context )
        {
            seed %= (ulong) (long) IntTable . Get ( 960 ) ;
            if ( seed < (ulong) (long) IntTable . Get ( 961 ) )
            {
                // Limit entry 27 with divisor entry 962.
                if ( seed % (ulong) (long) IntTable . Get ( 962 ) < (ulong) (long) IntTable . Get ( 27 ) )
                {
                    seed ^= (ulong) IntTable . Get ( 963 ) ;
                }

                // Modulus entry 794 is applied to the seed, which may have just been XORed.
                var
                    hash =
                        ( seed % (ulong) (long) IntTable . Get ( 794 ) ) . ToString ( StringTable . Get ( 48013 ) )
                                                                         . GetHashCode ( ) ;
                if ( ( hash . ToString ( ) + StringTable . Get ( 48003 ) ) . ToArray ( ) . Count ( ) < IntTable . Get ( 6 ) )
                {
                    return ;
                }
            }

            // Continues with GuardStep21.
            GuardStep21 . Run ( seed , text , context ) ;
        }
    }

    internal static class GuardStep21
    {
        internal static void Run ( ulong seed , string text , GuardContext context )
        {
            seed %= (ulong) (long) IntTable . Get ( 964 ) ;
            if ( seed < (ulong) (long) IntTable . Get ( 965 ) )
            {
                // Reuses divisor entry 954 from GuardStep18 with limit entry 14.
                if ( seed % (ulong) (long) IntTable . Get ( 954 ) < (ulong) (long) IntTable . Get ( 14 ) )
                {
                    seed ^= (ulong) IntTable . Get ( 966 ) ;
                }

                // Entry 889, the inner divisor in GuardStep03, serves here as the modulus for the
                // hashed remainder.
                var
                    hash =
                        ( seed % (ulong) (long) IntTable . Get ( 889 ) ) . ToString ( StringTable . Get ( 48005 ) )
                                                                         . GetHashCode ( ) ;
                if ( ( hash . ToString ( ) + StringTable . Get ( 48027 ) ) . ToArray ( ) . Count ( ) < IntTable . Get ( 6 ) )
                {
                    return ;
                }
            }

            // Continues with GuardStep22.
            GuardStep22 . Run ( seed , text , context ) ;
        }
    }

    internal static class GuardStep22
    {
        internal static void Run ( ulong seed , string text , GuardContext context )
        {
            seed %= (ulong) (long) IntTable . Get ( 967 ) ;
            if ( seed < (ulong) (long) IntTable . Get ( 968 ) )
            {
                // Limit entry 8 matches GuardStep04.
                if ( seed % (ulong) (long) IntTable . Get ( 969 ) < (ulong) (long) IntTable . Get ( 8 ) )
                {
                    seed ^= (ulong) IntTable . Get ( 970 ) ;
                }

                // Modulus entry 301 applies to the formatted remainder.
                var
                    hash =
                        ( seed % (ulong) (long) IntTable . Get ( 301 ) ) . ToString ( StringTable . Get ( 48018 ) )
                                                                         . GetHashCode ( ) ;
                if ( ( hash . ToString ( ) + StringTable . Get ( 48016 ) ) . ToArray ( ) . Count ( ) < IntTable . Get ( 6 ) )
                {
                    return ;
                }
            }

            // Continues with GuardStep23.
            GuardStep23 . Run ( seed , text , context ) ;
        }
    }

    internal static class GuardStep23
    {
        internal static void Run ( ulong seed , string text , GuardContext context )
        {
            seed %= (ulong) (long) IntTable . Get ( 971 ) ;
            if ( seed < (ulong) (long) IntTable . Get ( 972 ) )
            {
                // Limit entry 4 with divisor entry 973.
                if ( seed % (ulong) (long) IntTable . Get ( 973 ) < (ulong) (long) IntTable . Get ( 4 ) )
                {
                    seed ^= (ulong) IntTable . Get ( 974 ) ;
                }

                // Modulus entry 929 is shared with GuardStep12.
                var
                    hash =
                        ( seed % (ulong) (long) IntTable . Get ( 929 ) ) . ToString ( StringTable . Get ( 47966 ) )
                                                                         . GetHashCode ( ) ;
                if ( ( hash . ToString ( ) + StringTable . Get ( 47964 ) ) . ToArray ( ) . Count ( ) < IntTable . Get ( 6 ) )
                {
                    return ;
                }
            }

            // Continues with GuardStep24.
            GuardStep24 . Run ( seed , text , context ) ;
        }
    }

    internal static class GuardStep24
    {
        internal static void Run ( ulong seed , string text , GuardContext context )
        {
            seed %= (ulong) (long) IntTable . Get ( 975 ) ;
            if ( seed < (ulong) (long) IntTable . Get ( 976 ) )
            {
                // Limit entry 32, as in GuardStep05.
                if ( seed % (ulong) (long) IntTable . Get ( 977 ) < (ulong) (long) IntTable . Get ( 32 ) )
                {
                    seed ^= (ulong) IntTable . Get ( 978 ) ;
                }

                var
                    hash =
                        ( seed % (ulong) (long) IntTable . Get ( 979 ) ) . ToString ( StringTable . Get ( 47959 ) )
                                                                         . GetHashCode ( ) ;
                // Suffix entry 47872 is joined to the hash digits before they are counted.
                if ( ( hash . ToString ( ) + StringTable . Get ( 47872 ) ) . ToArray ( ) . Count ( ) < IntTable . Get ( 6 ) )
                {
                    return ;
                }
            }

            // Continues with GuardStep25.
            GuardStep25 . Run ( seed , text , context ) ;
        }
    }

    internal static class GuardStep25
    {
        internal static void Run ( ulong seed , string text , GuardContext context )
        {
            seed %= (ulong) (long) IntTable . Get ( 980 ) ;
            if ( seed < (ulong) (long) IntTable . Get ( 981 ) )
            {
                // Limit entry 27, shared with GuardStep06 and GuardStep20.
                if ( seed % (ulong) (long) IntTable . Get ( 982 ) < (ulong) (long) IntTable . Get ( 27 ) )
                {
                    seed ^= (ulong) IntTable . Get ( 983 ) ;
                }

                var
                    hash =
                        ( seed % (ulong) (long) IntTable . Get ( 984 ) ) . ToString ( StringTable . Get ( 47895 ) )
                                                                         . GetHashCode ( ) ;
                // The suffix comes from entry 42179, far from format entry 47895. Only its length
                // matters.
                if ( ( hash . ToString ( ) + StringTable . Get ( 42179 ) ) . ToArray ( ) . Count ( ) < IntTable . Get ( 6 ) )
                {
                    return ;
                }
            }

            // Continues with GuardStep26.
            GuardStep26 . Run ( seed , text , context ) ;
        }
    }

    internal static class GuardStep26
    {
        internal static void Run ( ulong seed , string text , GuardContext context )
        {
            seed %= (ulong) (long) IntTable . Get ( 985 ) ;
            // The bound is entry 440, outside this step's run starting at entry 985.
            if ( seed < (ulong) (long) IntTable . Get ( 440 ) )
            {
                if ( seed % (ulong) (long) IntTable . Get ( 986 ) < (ulong) (long) IntTable . Get ( 4 ) )
                {
                    seed ^= (ulong) IntTable . Get ( 987 ) ;
                }

                // Modulus entry 285 with format entry 42223.
                var
                    hash =
                        ( seed % (ulong) (long) IntTable . Get ( 285 ) ) . ToString ( StringTable . Get ( 42223 ) )
                                                                         . GetHashCode ( ) ;
                if ( ( hash . ToString ( ) + StringTable . Get ( 42117 ) ) . ToArray ( ) . Count ( ) < IntTable . Get ( 6 ) )
                {
                    return ;
                }
            }

            // Continues with GuardStep27.
            GuardStep27 . Run ( seed , text , context ) ;
        }
    }

    internal static class GuardStep27
    {
        internal static void Run ( ulong seed , string text , GuardContext context )
        {
            seed %= (ulong) (long) IntTable . Get ( 988 ) ;
            if ( seed < (ulong) (long) IntTable . Get ( 989 ) )
            {
                // Limit entry 4 with divisor entry 990.
                if ( seed % (ulong) (long) IntTable . Get ( 990 ) < (ulong) (long) IntTable . Get ( 4 ) )
                {
                    seed ^= (ulong) IntTable . Get ( 991 ) ;
                }

                // Modulus entry 878 applies to the remainder that is hashed.
                var
                    hash =
                        ( seed % (ulong) (long) IntTable . Get ( 878 ) ) . ToString ( StringTable . Get ( 42143 ) )
                                                                         . GetHashCode ( ) ;
                if ( ( hash . ToString ( ) + StringTable . Get ( 42141 ) ) . ToArray ( ) . Count ( ) < IntTable . Get ( 6 ) )
                {
                    return ;
                }
            }

            // Continues with GuardStep28.
            GuardStep28 . Run ( seed , text , context ) ;
        }
    }

    internal static class GuardStep28
    {
        internal static void Run ( ulong seed , string text , GuardContext context )
        {
            seed %= (ulong) (long) IntTable . Get ( 992 ) ;
            if ( seed < (ulong) (long) IntTable . Get ( 993 ) )
            {
                // As in GuardStep17, the limit is entry 6, the same value as the length threshold.
                if ( seed % (ulong) (long) IntTable . Get ( 994 ) < (ulong) (long) IntTable . Get ( 6 ) )
                {
                    seed ^= (ulong) IntTable . Get ( 995 ) ;
                }

                // Modulus entry 996 with format entry 42132.
                var
                    hash =
                        ( seed % (ulong) (long) IntTable . Get ( 996 ) ) . ToString ( StringTable . Get ( 42132 ) )
                                                                         . GetHashCode ( ) ;
                if ( ( hash . ToString ( ) + StringTable . Get ( 42154 ) ) . ToArray ( ) . Count ( ) < IntTable . Get ( 6 ) )
                {
                    return ;
                }
            }

            // Continues with GuardStep29.
            GuardStep29 . Run ( seed , text , context ) ;
        }
    }

    internal static class GuardStep29
    {
        internal static void Run ( ulong seed , string text , GuardContext context )
        {
            seed %= (ulong) (long) IntTable . Get ( 997 ) ;
            if ( seed < (ulong) (long) IntTable . Get ( 998 ) )
            {
                // Limit entry 35 with divisor entry 999.
                if ( seed % (ulong) (long) IntTable . Get ( 999 ) < (ulong) (long) IntTable . Get ( 35 ) )
                {
                    seed ^= (ulong) IntTable . Get ( 1000 ) ;
                }

                // Modulus entry 628 bounds the formatted remainder.
                var
                    hash =
                        ( seed % (ulong) (long) IntTable . Get ( 628 ) ) . ToString ( StringTable . Get ( 42157 ) )
                                                                         . GetHashCode ( ) ;
                if ( ( hash . ToString ( ) + StringTable . Get ( 42147 ) ) . ToArray ( ) . Count ( ) < IntTable . Get ( 6 ) )
                {
                    return ;
                }
            }

            // Continues with GuardStep30.
            GuardStep30 . Run ( seed , text , context ) ;
        }
    }

    internal static class GuardStep30
    {
        internal static void Run ( ulong seed , string text , GuardContext context )
        {
            seed %= (ulong) (long) IntTable . Get ( 1001 ) ;
            if ( seed < (ulong) (long) IntTable . Get ( 1002 ) )
            {
                // Divisor entry 392 with limit entry 33, the same limit GuardStep19 uses.
                if ( seed % (ulong) (long) IntTable . Get ( 392 ) < (ulong) (long) IntTable . Get ( 33 ) )
                {
                    seed ^= (ulong) IntTable . Get ( 1003 ) ;
                }

                // Modulus entry 1004 and format entry 42170 fix the text hashed here.
                var
                    hash =
                        ( seed % (ulong) (long) IntTable . Get ( 1004 ) ) . ToString ( StringTable . Get ( 42170 ) )
                                                                          . GetHashCode ( ) ;
                if ( ( hash . ToString ( ) + StringTable . Get ( 42168 ) ) . ToArray ( ) . Count ( ) < IntTable . Get ( 6 ) )
                {
                    return ;
                }
            }

            // Hands the seed, text and context to GuardStep31. When that call returns, this step
            // returns, and so does each step above it in turn.
            GuardStep31 . Run ( seed , text , context ) ;
        }
    }
}
