/*
 * Passes a key and a product value through two chains of static stages. In the void chain (vjrtlp
 * through vjrtmp), each stage reduces a ulong seed by a modulus from the vjruap.xybvfi table, may
 * XOR it, and tests some formatted text; it then either returns early or passes seed, key and
 * product to the next class. The last stage calls vjrtsa.oyaubf(key, product) unless its static
 * flag uluywc is set. The bool chain starts at vjrtmq.xnxsqf, which seeds it from the table,
 * returns the stages' result and rethrows any exception as a LicensingException. The seed is never
 * stored; it travels only as an argument, so the call sites alone fix the stage order.
 */
namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// First stage of the void chain. Callers supply the starting seed, and every stage forwards to
    /// exactly one fixed successor, down to vjrtmp.
    /// </summary>
    internal static class vjrtlp
    {
        /// <summary>
        /// Returns nothing, so the caller only sees whether the chain reaches vjrtsa.oyaubf and
        /// whether anything throws. An early return at any stage ends the whole chain silently. An
        /// exception from a modulus, format or hash step propagates to the caller unchanged.
        /// </summary>
        internal static void duuhmy(ulong seed, string key, vjrthw product)
        {
            // Reducing first keeps the seed below this stage's modulus, so the bound test and the
            // later modulo steps work on a bounded value. For example, a seed of 1234 with a
            // modulus of 100 would become 34. A table value of zero would make this line throw
            // DivideByZeroException.
            seed %= (ulong)(long)vjruap.xybvfi(509);
            // Only reduced seeds under this bound run the inner test. Larger seeds skip straight
            // to the next stage with the reduced value.
            if (seed < (ulong)(long)vjruap.xybvfi(510))
                {
                    // The XOR changes the value passed on, and it can lift the seed above this
                    // stage's modulus. The next stage reduces the seed again with its own modulus,
                    // so the value is back in range before it is used there.
                    if (seed % (ulong)(long)vjruap.xybvfi(511) < (ulong)(long)vjruap.xybvfi(34)) seed ^= (ulong)vjruap.xybvfi(512);
                    // The hash is taken from the formatted text. On .NET Core, string.GetHashCode
                    // is randomized per process, so the length of its decimal form can differ
                    // between runs even for the same seed.
                    int hash = (seed % (ulong)(long)vjruap.xybvfi(210)).ToString(vjruao.xybvff(45600)).GetHashCode();
                    // Early exit: the length of the hash's decimal text plus a suffix from
                    // vjruao.xybvff is compared with table entry 6. An int prints as 1 to 11
                    // characters (for example, -123456789 has 10), so the sign and size of the
                    // hash decide the outcome. ToArray followed by Count just yields the length of
                    // that string.
                    if (System.Linq.Enumerable.Count<char>((System.Collections.Generic.IEnumerable<char>)System.Linq.Enumerable.ToArray<char>((System.Collections.Generic.IEnumerable<char>)(hash.ToString() + vjruao.xybvff(45606)))) < vjruap.xybvfi(6)) return;
                }
                // Passes on the reduced and possibly XORed seed, not the caller's original, so
                // every later stage's input depends on the arithmetic of all earlier stages.
                vjrtlq.oytymv(seed, key, product);
        }
    }
    internal static class vjrtlq
    {
        /// <summary>
        /// Same steps as vjrtlp.duuhmy with its own table indices. It is reached only from that
        /// method.
        /// </summary>
        internal static void oytymv(ulong seed, string key, vjrthw product)
        {
            seed %= (ulong)(long)vjruap.xybvfi(513);
            if (seed < (ulong)(long)vjruap.xybvfi(514))
                {
                    // The XOR test here uses different table entries than the previous stage.
                    // Changing this stage's indices alters only its own branch, but the resulting
                    // seed still flows into every later stage.
                    if (seed % (ulong)(long)vjruap.xybvfi(515) < (ulong)(long)vjruap.xybvfi(12)) seed ^= (ulong)vjruap.xybvfi(516);
                    // Only the hash's length matters to the test below; the hash value itself is
                    // discarded.
                    int hash = (seed % (ulong)(long)vjruap.xybvfi(281)).ToString(vjruao.xybvff(45657)).GetHashCode();
                    if (System.Linq.Enumerable.Count<char>((System.Collections.Generic.IEnumerable<char>)System.Linq.Enumerable.ToArray<char>((System.Collections.Generic.IEnumerable<char>)(hash.ToString() + vjruao.xybvff(45663)))) < vjruap.xybvfi(6)) return;
                }
                // Forwards to vjrtlr. No stage skips its successor, so removing or reordering a
                // class breaks the chain for all stages after it.
                vjrtlr.lfvxnv(seed, key, product);
        }
    }
    internal static class vjrtlr
    {
        internal static void lfvxnv(ulong seed, string key, vjrthw product)
        {
            // The reduction always runs, even when the previous stage already left the seed below
            // this modulus. In that case it leaves the value unchanged.
            seed %= (ulong)(long)vjruap.xybvfi(517);
            if (seed < (ulong)(long)vjruap.xybvfi(518))
                {
                    if (seed % (ulong)(long)vjruap.xybvfi(519) < (ulong)(long)vjruap.xybvfi(27)) seed ^= (ulong)vjruap.xybvfi(26);
                    int hash = (seed % (ulong)(long)vjruap.xybvfi(520)).ToString(vjruao.xybvff(45654)).GetHashCode();
                    // Table entry 6 is the threshold in every stage of both chains, so changing
                    // that single entry changes all the early-exit tests at once.
                    if (System.Linq.Enumerable.Count<char>((System.Collections.Generic.IEnumerable<char>)System.Linq.Enumerable.ToArray<char>((System.Collections.Generic.IEnumerable<char>)(hash.ToString() + vjruao.xybvff(45652)))) < vjruap.xybvfi(6)) return;
                }
                vjrtls.sgqfuw(seed, key, product);
        }
    }
    internal static class vjrtls
    {
        internal static void sgqfuw(ulong seed, string key, vjrthw product)
        {
            // Identical in shape to the stages before it; only the table indices differ, and those
            // fix this stage's result for a given seed.
            seed %= (ulong)(long)vjruap.xybvfi(521);
            if (seed < (ulong)(long)vjruap.xybvfi(522))
                {
                    if (seed % (ulong)(long)vjruap.xybvfi(523) < (ulong)(long)vjruap.xybvfi(6)) seed ^= (ulong)vjruap.xybvfi(524);
                    int hash = (seed % (ulong)(long)vjruap.xybvfi(525)).ToString(vjruao.xybvff(45647)).GetHashCode();
                    if (System.Linq.Enumerable.Count<char>((System.Collections.Generic.IEnumerable<char>)System.Linq.Enumerable.ToArray<char>((System.Collections.Generic.IEnumerable<char>)(hash.ToString() + vjruao.xybvff(45645)))) < vjruap.xybvfi(6)) return;
                }
                // The product value is never read by any void stage; it is only passed along to
                // the final validation call.
                vjrtlt.efqfkz(seed, key, product);
        }
    }
    internal static class vjrtlt
    {
        internal static void efqfkz(ulong seed, string key, vjrthw product)
        {
            seed %= (ulong)(long)vjruap.xybvfi(526);
            // The bound uses index 130 while the modulus uses 526. If the bound is at least the
            // modulus, every reduced seed enters the inner test.
            if (seed < (ulong)(long)vjruap.xybvfi(130))
                {
                    if (seed % (ulong)(long)vjruap.xybvfi(199) < (ulong)(long)vjruap.xybvfi(33)) seed ^= (ulong)vjruap.xybvfi(527);
                    // A negative hash adds a minus sign to its text, so two hashes of equal
                    // magnitude but opposite sign differ by one character in the length test.
                    int hash = (seed % (ulong)(long)vjruap.xybvfi(528)).ToString(vjruao.xybvff(45636)).GetHashCode();
                    if (System.Linq.Enumerable.Count<char>((System.Collections.Generic.IEnumerable<char>)System.Linq.Enumerable.ToArray<char>((System.Collections.Generic.IEnumerable<char>)(hash.ToString() + vjruao.xybvff(45690)))) < vjruap.xybvfi(6)) return;
                }
                vjrtlu.vbuapo(seed, key, product);
        }
    }
    internal static class vjrtlu
    {
        internal static void vbuapo(ulong seed, string key, vjrthw product)
        {
            // Each stage converts the table value through long before ulong. A negative value
            // would therefore become a very large modulus rather than failing.
            seed %= (ulong)(long)vjruap.xybvfi(529);
            if (seed < (ulong)(long)vjruap.xybvfi(530))
                {
                    if (seed % (ulong)(long)vjruap.xybvfi(531) < (ulong)(long)vjruap.xybvfi(14)) seed ^= (ulong)vjruap.xybvfi(532);
                    int hash = (seed % (ulong)(long)vjruap.xybvfi(533)).ToString(vjruao.xybvff(45693)).GetHashCode();
                    if (System.Linq.Enumerable.Count<char>((System.Collections.Generic.IEnumerable<char>)System.Linq.Enumerable.ToArray<char>((System.Collections.Generic.IEnumerable<char>)(hash.ToString() + vjruao.xybvff(45683)))) < vjruap.xybvfi(6)) return;
                }
                // The key is passed along untouched by every stage; only the seed is rewritten.
                vjrtlv.ouuxbc(seed, key, product);
        }
    }
    internal static class vjrtlv
    {
        internal static void ouuxbc(ulong seed, string key, vjrthw product)
        {
            seed %= (ulong)(long)vjruap.xybvfi(534);
            if (seed < (ulong)(long)vjruap.xybvfi(535))
                {
                    if (seed % (ulong)(long)vjruap.xybvfi(536) < (ulong)(long)vjruap.xybvfi(12)) seed ^= (ulong)vjruap.xybvfi(537);
                    // The hash modulus and format string differ per stage, so the formatted text,
                    // and with it the hash, changes even when two stages see the same seed.
                    int hash = (seed % (ulong)(long)vjruap.xybvfi(538)).ToString(vjruao.xybvff(45674)).GetHashCode();
                    if (System.Linq.Enumerable.Count<char>((System.Collections.Generic.IEnumerable<char>)System.Linq.Enumerable.ToArray<char>((System.Collections.Generic.IEnumerable<char>)(hash.ToString() + vjruao.xybvff(45672)))) < vjruap.xybvfi(6)) return;
                }
                vjrtlw.gxxxtu(seed, key, product);
        }
    }
    internal static class vjrtlw
    {
        internal static void gxxxtu(ulong seed, string key, vjrthw product)
        {
            seed %= (ulong)(long)vjruap.xybvfi(539);
            if (seed < (ulong)(long)vjruap.xybvfi(540))
                {
                    // The XOR test here reads index 96 and compares against index 6, the same
                    // entry used as the length threshold below.
                    if (seed % (ulong)(long)vjruap.xybvfi(96) < (ulong)(long)vjruap.xybvfi(6)) seed ^= (ulong)vjruap.xybvfi(541);
                    int hash = (seed % (ulong)(long)vjruap.xybvfi(542)).ToString(vjruao.xybvff(45667)).GetHashCode();
                    if (System.Linq.Enumerable.Count<char>((System.Collections.Generic.IEnumerable<char>)System.Linq.Enumerable.ToArray<char>((System.Collections.Generic.IEnumerable<char>)(hash.ToString() + vjruao.xybvff(45671)))) < vjruap.xybvfi(6)) return;
                }
                // Forwards to vjrtlx, continuing the fixed order without branching.
                vjrtlx.auaygv(seed, key, product);
        }
    }
    internal static class vjrtlx
    {
        internal static void auaygv(ulong seed, string key, vjrthw product)
        {
            seed %= (ulong)(long)vjruap.xybvfi(543);
            if (seed < (ulong)(long)vjruap.xybvfi(544))
                {
                    // The XOR value comes from a table entry specific to this stage, so the seed's
                    // bit pattern after this line is unique to this point in the chain.
                    if (seed % (ulong)(long)vjruap.xybvfi(545) < (ulong)(long)vjruap.xybvfi(34)) seed ^= (ulong)vjruap.xybvfi(546);
                    int hash = (seed % (ulong)(long)vjruap.xybvfi(547)).ToString(vjruao.xybvff(46753)).GetHashCode();
                    if (System.Linq.Enumerable.Count<char>((System.Collections.Generic.IEnumerable<char>)System.Linq.Enumerable.ToArray<char>((System.Collections.Generic.IEnumerable<char>)(hash.ToString() + vjruao.xybvff(46759)))) < vjruap.xybvfi(6)) return;
                }
                vjrtly.rjhoal(seed, key, product);
        }
    }
    internal static class vjrtly
    {
        internal static void rjhoal(ulong seed, string key, vjrthw product)
        {
            seed %= (ulong)(long)vjruap.xybvfi(548);
            if (seed < (ulong)(long)vjruap.xybvfi(549))
                {
                    // Index 550 is also the XOR modulus in vjrtma.xpfybr, so those two stages
                    // share one table entry, and changing it affects both.
                    if (seed % (ulong)(long)vjruap.xybvfi(550) < (ulong)(long)vjruap.xybvfi(35)) seed ^= (ulong)vjruap.xybvfi(551);
                    int hash = (seed % (ulong)(long)vjruap.xybvfi(552)).ToString(vjruao.xybvff(46815)).GetHashCode();
                    if (System.Linq.Enumerable.Count<char>((System.Collections.Generic.IEnumerable<char>)System.Linq.Enumerable.ToArray<char>((System.Collections.Generic.IEnumerable<char>)(hash.ToString() + vjruao.xybvff(46813)))) < vjruap.xybvfi(6)) return;
                }
                vjrtlz.mluwlo(seed, key, product);
        }
    }
    internal static class vjrtlz
    {
        internal static void mluwlo(ulong seed, string key, vjrthw product)
        {
            seed %= (ulong)(long)vjruap.xybvfi(553);
            if (seed < (ulong)(long)vjruap.xybvfi(554))
                {
                    if (seed % (ulong)(long)vjruap.xybvfi(555) < (ulong)(long)vjruap.xybvfi(4)) seed ^= (ulong)vjruap.xybvfi(556);
                    // The hash modulus here reuses index 80, an entry that no other stage uses for
                    // this role.
                    int hash = (seed % (ulong)(long)vjruap.xybvfi(80)).ToString(vjruao.xybvff(46804)).GetHashCode();
                    if (System.Linq.Enumerable.Count<char>((System.Collections.Generic.IEnumerable<char>)System.Linq.Enumerable.ToArray<char>((System.Collections.Generic.IEnumerable<char>)(hash.ToString() + vjruao.xybvff(46794)))) < vjruap.xybvfi(6)) return;
                }
                vjrtma.xpfybr(seed, key, product);
        }
    }
    internal static class vjrtma
    {
        internal static void xpfybr(ulong seed, string key, vjrthw product)
        {
            seed %= (ulong)(long)vjruap.xybvfi(557);
            if (seed < (ulong)(long)vjruap.xybvfi(558))
                {
                    // Same modulus entry as in vjrtly.rjhoal (index 550), but with a different
                    // threshold and XOR value.
                    if (seed % (ulong)(long)vjruap.xybvfi(550) < (ulong)(long)vjruap.xybvfi(4)) seed ^= (ulong)vjruap.xybvfi(559);
                    int hash = (seed % (ulong)(long)vjruap.xybvfi(560)).ToString(vjruao.xybvff(46797)).GetHashCode();
                    if (System.Linq.Enumerable.Count<char>((System.Collections.Generic.IEnumerable<char>)System.Linq.Enumerable.ToArray<char>((System.Collections.Generic.IEnumerable<char>)(hash.ToString() + vjruao.xybvff(46787)))) < vjruap.xybvfi(6)) return;
                }
                vjrtmb.stkpdv(seed, key, product);
        }
    }
    internal static class vjrtmb
    {
        internal static void stkpdv(ulong seed, string key, vjrthw product)
        {
            seed %= (ulong)(long)vjruap.xybvfi(561);
            if (seed < (ulong)(long)vjruap.xybvfi(562))
                {
                    if (seed % (ulong)(long)vjruap.xybvfi(563) < (ulong)(long)vjruap.xybvfi(34)) seed ^= (ulong)vjruap.xybvfi(564);
                    int hash = (seed % (ulong)(long)vjruap.xybvfi(264)).ToString(vjruao.xybvff(46842)).GetHashCode();
                    // As in every stage, the early return ends the chain, so vjrtsa.oyaubf is not
                    // reached on this call.
                    if (System.Linq.Enumerable.Count<char>((System.Collections.Generic.IEnumerable<char>)System.Linq.Enumerable.ToArray<char>((System.Collections.Generic.IEnumerable<char>)(hash.ToString() + vjruao.xybvff(46840)))) < vjruap.xybvfi(6)) return;
                }
                vjrtmc.pyfsuc(seed, key, product);
        }
    }
    internal static class vjrtmc
    {
        internal static void pyfsuc(ulong seed, string key, vjrthw product)
        {
            seed %= (ulong)(long)vjruap.xybvfi(565);
            if (seed < (ulong)(long)vjruap.xybvfi(566))
                {
                    if (seed % (ulong)(long)vjruap.xybvfi(567) < (ulong)(long)vjruap.xybvfi(35)) seed ^= (ulong)vjruap.xybvfi(568);
                    int hash = (seed % (ulong)(long)vjruap.xybvfi(569)).ToString(vjruao.xybvff(46835)).GetHashCode();
                    if (System.Linq.Enumerable.Count<char>((System.Collections.Generic.IEnumerable<char>)System.Linq.Enumerable.ToArray<char>((System.Collections.Generic.IEnumerable<char>)(hash.ToString() + vjruao.xybvff(46833)))) < vjruap.xybvfi(6)) return;
                }
                vjrtmd.imxbsy(seed, key, product);
        }
    }
    internal static class vjrtmd
    {
        internal static void imxbsy(ulong seed, string key, vjrthw product)
        {
            seed %= (ulong)(long)vjruap.xybvfi(570);
            if (seed < (ulong)(long)vjruap.xybvfi(571))
                {
                    if (seed % (ulong)(long)vjruap.xybvfi(572) < (ulong)(long)vjruap.xybvfi(6)) seed ^= (ulong)vjruap.xybvfi(573);
                    // Reducing by the hash modulus before formatting bounds the number being
                    // formatted, though the hash's text length can still be anywhere from 1 to 11
                    // characters.
                    int hash = (seed % (ulong)(long)vjruap.xybvfi(574)).ToString(vjruao.xybvff(46825)).GetHashCode();
                    if (System.Linq.Enumerable.Count<char>((System.Collections.Generic.IEnumerable<char>)System.Linq.Enumerable.ToArray<char>((System.Collections.Generic.IEnumerable<char>)(hash.ToString() + vjruao.xybvff(46831)))) < vjruap.xybvfi(6)) return;
                }
                vjrtme.lxabjg(seed, key, product);
        }
    }
    internal static class vjrtme
    {
        internal static void lxabjg(ulong seed, string key, vjrthw product)
        {
            seed %= (ulong)(long)vjruap.xybvfi(575);
            if (seed < (ulong)(long)vjruap.xybvfi(576))
                {
                    if (seed % (ulong)(long)vjruap.xybvfi(71) < (ulong)(long)vjruap.xybvfi(34)) seed ^= (ulong)vjruap.xybvfi(577);
                    int hash = (seed % (ulong)(long)vjruap.xybvfi(578)).ToString(vjruao.xybvff(46822)).GetHashCode();
                    if (System.Linq.Enumerable.Count<char>((System.Collections.Generic.IEnumerable<char>)System.Linq.Enumerable.ToArray<char>((System.Collections.Generic.IEnumerable<char>)(hash.ToString() + vjruao.xybvff(46820)))) < vjruap.xybvfi(6)) return;
                }
                vjrtmf.cwbnez(seed, key, product);
        }
    }
    internal static class vjrtmf
    {
        internal static void cwbnez(ulong seed, string key, vjrthw product)
        {
            seed %= (ulong)(long)vjruap.xybvfi(579);
            if (seed < (ulong)(long)vjruap.xybvfi(580))
                {
                    if (seed % (ulong)(long)vjruap.xybvfi(581) < (ulong)(long)vjruap.xybvfi(8)) seed ^= (ulong)vjruap.xybvfi(582);
                    // The hash modulus reuses index 209; the other indices in this stage are its
                    // own.
                    int hash = (seed % (ulong)(long)vjruap.xybvfi(209)).ToString(vjruao.xybvff(46876)).GetHashCode();
                    if (System.Linq.Enumerable.Count<char>((System.Collections.Generic.IEnumerable<char>)System.Linq.Enumerable.ToArray<char>((System.Collections.Generic.IEnumerable<char>)(hash.ToString() + vjruao.xybvff(46866)))) < vjruap.xybvfi(6)) return;
                }
                vjrtmg.cwrnkc(seed, key, product);
        }
    }
    internal static class vjrtmg
    {
        internal static void cwrnkc(ulong seed, string key, vjrthw product)
        {
            seed %= (ulong)(long)vjruap.xybvfi(583);
            if (seed < (ulong)(long)vjruap.xybvfi(584))
                {
                    if (seed % (ulong)(long)vjruap.xybvfi(112) < (ulong)(long)vjruap.xybvfi(35)) seed ^= (ulong)vjruap.xybvfi(585);
                    int hash = (seed % (ulong)(long)vjruap.xybvfi(586)).ToString(vjruao.xybvff(46869)).GetHashCode();
                    if (System.Linq.Enumerable.Count<char>((System.Collections.Generic.IEnumerable<char>)System.Linq.Enumerable.ToArray<char>((System.Collections.Generic.IEnumerable<char>)(hash.ToString() + vjruao.xybvff(46859)))) < vjruap.xybvfi(6)) return;
                }
                vjrtmh.ejxsug(seed, key, product);
        }
    }
    internal static class vjrtmh
    {
        internal static void ejxsug(ulong seed, string key, vjrthw product)
        {
            seed %= (ulong)(long)vjruap.xybvfi(587);
            if (seed < (ulong)(long)vjruap.xybvfi(588))
                {
                    if (seed % (ulong)(long)vjruap.xybvfi(589) < (ulong)(long)vjruap.xybvfi(6)) seed ^= (ulong)vjruap.xybvfi(590);
                    // The formatted text feeds only GetHashCode; its own length is never measured
                    // in the void chain.
                    int hash = (seed % (ulong)(long)vjruap.xybvfi(591)).ToString(vjruao.xybvff(46850)).GetHashCode();
                    if (System.Linq.Enumerable.Count<char>((System.Collections.Generic.IEnumerable<char>)System.Linq.Enumerable.ToArray<char>((System.Collections.Generic.IEnumerable<char>)(hash.ToString() + vjruao.xybvff(46848)))) < vjruap.xybvfi(6)) return;
                }
                vjrtmi.glstve(seed, key, product);
        }
    }
    internal static class vjrtmi
    {
        internal static void glstve(ulong seed, string key, vjrthw product)
        {
            seed %= (ulong)(long)vjruap.xybvfi(592);
            if (seed < (ulong)(long)vjruap.xybvfi(593))
                {
                    if (seed % (ulong)(long)vjruap.xybvfi(594) < (ulong)(long)vjruap.xybvfi(27)) seed ^= (ulong)vjruap.xybvfi(595);
                    // The hash modulus uses index 334; the reduction, bound and XOR values come
                    // from entries 592 to 595.
                    int hash = (seed % (ulong)(long)vjruap.xybvfi(334)).ToString(vjruao.xybvff(46907)).GetHashCode();
                    if (System.Linq.Enumerable.Count<char>((System.Collections.Generic.IEnumerable<char>)System.Linq.Enumerable.ToArray<char>((System.Collections.Generic.IEnumerable<char>)(hash.ToString() + vjruao.xybvff(46905)))) < vjruap.xybvfi(6)) return;
                }
                vjrtmj.erhokj(seed, key, product);
        }
    }
    internal static class vjrtmj
    {
        internal static void erhokj(ulong seed, string key, vjrthw product)
        {
            seed %= (ulong)(long)vjruap.xybvfi(596);
            if (seed < (ulong)(long)vjruap.xybvfi(597))
                {
                    if (seed % (ulong)(long)vjruap.xybvfi(598) < (ulong)(long)vjruap.xybvfi(35)) seed ^= (ulong)vjruap.xybvfi(599);
                    int hash = (seed % (ulong)(long)vjruap.xybvfi(600)).ToString(vjruao.xybvff(46897)).GetHashCode();
                    if (System.Linq.Enumerable.Count<char>((System.Collections.Generic.IEnumerable<char>)System.Linq.Enumerable.ToArray<char>((System.Collections.Generic.IEnumerable<char>)(hash.ToString() + vjruao.xybvff(46903)))) < vjruap.xybvfi(6)) return;
                }
                vjrtmk.jqaypo(seed, key, product);
        }
    }
    internal static class vjrtmk
    {
        internal static void jqaypo(ulong seed, string key, vjrthw product)
        {
            seed %= (ulong)(long)vjruap.xybvfi(601);
            if (seed < (ulong)(long)vjruap.xybvfi(602))
                {
                    if (seed % (ulong)(long)vjruap.xybvfi(603) < (ulong)(long)vjruap.xybvfi(8)) seed ^= (ulong)vjruap.xybvfi(604);
                    int hash = (seed % (ulong)(long)vjruap.xybvfi(605)).ToString(vjruao.xybvff(46894)).GetHashCode();
                    if (System.Linq.Enumerable.Count<char>((System.Collections.Generic.IEnumerable<char>)System.Linq.Enumerable.ToArray<char>((System.Collections.Generic.IEnumerable<char>)(hash.ToString() + vjruao.xybvff(46892)))) < vjruap.xybvfi(6)) return;
                }
                // The chain has no loop or recursion; its depth is the fixed count of classes from
                // vjrtlp to vjrtmp.
                vjrtml.neystt(seed, key, product);
        }
    }
    internal static class vjrtml
    {
        internal static void neystt(ulong seed, string key, vjrthw product)
        {
            seed %= (ulong)(long)vjruap.xybvfi(606);
            if (seed < (ulong)(long)vjruap.xybvfi(607))
                {
                    if (seed % (ulong)(long)vjruap.xybvfi(608) < (ulong)(long)vjruap.xybvfi(33)) seed ^= (ulong)vjruap.xybvfi(609);
                    int hash = (seed % (ulong)(long)vjruap.xybvfi(610)).ToString(vjruao.xybvff(46887)).GetHashCode();
                    if (System.Linq.Enumerable.Count<char>((System.Collections.Generic.IEnumerable<char>)System.Linq.Enumerable.ToArray<char>((System.Collections.Generic.IEnumerable<char>)(hash.ToString() + vjruao.xybvff(46885)))) < vjruap.xybvfi(6)) return;
                }
                vjrtmm.lfuboc(seed, key, product);
        }
    }
    internal static class vjrtmm
    {
        internal static void lfuboc(ulong seed, string key, vjrthw product)
        {
            seed %= (ulong)(long)vjruap.xybvfi(611);
            if (seed < (ulong)(long)vjruap.xybvfi(612))
                {
                    if (seed % (ulong)(long)vjruap.xybvfi(613) < (ulong)(long)vjruap.xybvfi(8)) seed ^= (ulong)vjruap.xybvfi(614);
                    int hash = (seed % (ulong)(long)vjruap.xybvfi(190)).ToString(vjruao.xybvff(46940)).GetHashCode();
                    if (System.Linq.Enumerable.Count<char>((System.Collections.Generic.IEnumerable<char>)System.Linq.Enumerable.ToArray<char>((System.Collections.Generic.IEnumerable<char>)(hash.ToString() + vjruao.xybvff(46930)))) < vjruap.xybvfi(6)) return;
                }
                vjrtmn.nrsfpy(seed, key, product);
        }
    }
    internal static class vjrtmn
    {
        internal static void nrsfpy(ulong seed, string key, vjrthw product)
        {
            seed %= (ulong)(long)vjruap.xybvfi(615);
            if (seed < (ulong)(long)vjruap.xybvfi(616))
                {
                    if (seed % (ulong)(long)vjruap.xybvfi(617) < (ulong)(long)vjruap.xybvfi(6)) seed ^= (ulong)vjruap.xybvfi(618);
                    // Index 542 is also the hash modulus in vjrtlw.gxxxtu, so those stages share
                    // that entry.
                    int hash = (seed % (ulong)(long)vjruap.xybvfi(542)).ToString(vjruao.xybvff(46933)).GetHashCode();
                    if (System.Linq.Enumerable.Count<char>((System.Collections.Generic.IEnumerable<char>)System.Linq.Enumerable.ToArray<char>((System.Collections.Generic.IEnumerable<char>)(hash.ToString() + vjruao.xybvff(46923)))) < vjruap.xybvfi(6)) return;
                }
                vjrtmo.jbmmxs(seed, key, product);
        }
    }
    internal static class vjrtmo
    {
        internal static void jbmmxs(ulong seed, string key, vjrthw product)
        {
            seed %= (ulong)(long)vjruap.xybvfi(619);
            if (seed < (ulong)(long)vjruap.xybvfi(620))
                {
                    if (seed % (ulong)(long)vjruap.xybvfi(621) < (ulong)(long)vjruap.xybvfi(35)) seed ^= (ulong)vjruap.xybvfi(622);
                    int hash = (seed % (ulong)(long)vjruap.xybvfi(623)).ToString(vjruao.xybvff(46914)).GetHashCode();
                    if (System.Linq.Enumerable.Count<char>((System.Collections.Generic.IEnumerable<char>)System.Linq.Enumerable.ToArray<char>((System.Collections.Generic.IEnumerable<char>)(hash.ToString() + vjruao.xybvff(46912)))) < vjruap.xybvfi(6)) return;
                }
                // Last forward of the void chain; the seed reaches vjrtmp without any further
                // reduction.
                vjrtmp.ycnicn(seed, key, product);
        }
    }
    internal static class vjrtmp
    {
        /// <summary>
        /// Process-wide static flag, false until set. This class only ever sets it to true, so once
        /// it is true, every later call of ycnicn returns before validation.
        /// </summary>
        internal static bool uluywc;
        internal static void ycnicn(ulong seed, string key, vjrthw product)
        {
            // Adds the current millisecond (0 to 999), so the composite text differs between calls
            // made at different moments. For example, a seed of 42 at millisecond 7 gives 49.
            // Overflow wraps in the default unchecked context.
            seed += (ulong)System.DateTime.Now.Millisecond;
                // The key sits between two strings from vjruao.xybvff. String concatenation treats
                // a null key as empty, so this line does not throw on null.
                string composite = seed.ToString() + vjruao.xybvff(46970) + key + vjruao.xybvff(46968);
                // Sets the flag only when the composite equals the seed formatted with a table
                // format string. Once the flag is true, the comparison is skipped, so it can never
                // be reset to false here.
                if (!uluywc) uluywc = composite == seed.ToString(vjruao.xybvff(46961));
                // Returning here skips vjrtsa.oyaubf for this call and for all later ones while
                // the flag stays true.
                if (uluywc) return;
            // Reached only while the flag is false. Key and product are passed on, and the seed is
            // dropped.
            vjrtsa.oyaubf(key, product);
        }
    }
    /// <summary>
    /// Public entry of the bool chain. It does not call the void stages above.
    /// </summary>
    internal static class vjrtmq
    {
        public static bool xnxsqf(string key, vjrthw product)
        {
            try
            {
                // The starting seed comes from table entry 624, not from the caller, so callers
                // cannot choose the path through the stages.
                ulong start = (ulong)vjruap.xybvfi(624);
                // The result is whatever the first stage that stops returns: an early value or, at
                // the end, the result of vjrtmv.vagrrw.
                return vjrtmr.jbybak(start, key, product);
            }
            catch (System.Exception ex)
            {
                // Any exception is turned into a LicensingException naming the product. This
                // includes a zero modulus, a failure in later stages, or a LicensingException
                // already thrown, which gets wrapped again. A null message becomes empty, the
                // message is trimmed, and the original exception is not attached.
                throw new EvtaLiaware.Exceptions.LicensingException(product, (ex.Message ?? "").Trim());
            }
        }
    }
    internal static class vjrtmr
    {
        /// <summary>
        /// Same reduction pattern as the void stages, but it returns a bool. The formatted seed
        /// text itself is measured instead of a hash, so per-process string hashing does not affect
        /// it.
        /// </summary>
        internal static bool jbybak(ulong seed, string key, vjrthw product)
        {
            seed %= (ulong)(long)vjruap.xybvfi(625);
            // The bound is compared as decimal. The seed is never negative, so a negative table
            // value would mean the inner test never runs.
            if ((decimal)seed < new decimal(vjruap.xybvfi(46)))
                {
                    if (seed % (ulong)(long)vjruap.xybvfi(626) < (ulong)(long)vjruap.xybvfi(139)) seed ^= (ulong)vjruap.xybvfi(627);
                    // The length of this text depends on the reduced seed, the format string from
                    // vjruao.xybvff and the current culture's formatting.
                    string text = (seed % (ulong)(long)vjruap.xybvfi(628)).ToString(vjruao.xybvff(46967));
                    // The early result is table entry 0 tested against zero. All four bool stages
                    // use this same expression, so they all return the same early value.
                    if (System.Linq.Enumerable.Count<char>((System.Collections.Generic.IEnumerable<char>)System.Linq.Enumerable.ToArray<char>((System.Collections.Generic.IEnumerable<char>)(text + vjruao.xybvff(46965)))) < vjruap.xybvfi(6)) return vjruap.xybvfi(0) != 0;
                }
                // Forwards the possibly XORed seed, so the next stage's reduction starts from it.
                return vjrtms.axaprj(seed, key, product);
        }
    }
    internal static class vjrtms
    {
        internal static bool axaprj(ulong seed, string key, vjrthw product)
        {
            seed %= (ulong)(long)vjruap.xybvfi(629);
            // Bound taken from index 102; a seed at or above it goes straight on to vjrtmt.
            if ((decimal)seed < new decimal(vjruap.xybvfi(102)))
                {
                    // The XOR threshold here comes from index 630, unlike the void chain, whose
                    // thresholds reuse small shared indices.
                    if (seed % (ulong)(long)vjruap.xybvfi(52) < (ulong)(long)vjruap.xybvfi(630)) seed ^= (ulong)vjruap.xybvfi(631);
                    string text = (seed % (ulong)(long)vjruap.xybvfi(632)).ToString(vjruao.xybvff(47000));
                    if (System.Linq.Enumerable.Count<char>((System.Collections.Generic.IEnumerable<char>)System.Linq.Enumerable.ToArray<char>((System.Collections.Generic.IEnumerable<char>)(text + vjruao.xybvff(47006)))) < vjruap.xybvfi(6)) return vjruap.xybvfi(0) != 0;
                }
                // Returns the next stage's bool unchanged; no stage combines or inverts results.
                return vjrtmt.uacsff(seed, key, product);
        }
    }
    internal static class vjrtmt
    {
        internal static bool uacsff(ulong seed, string key, vjrthw product)
        {
            seed %= (ulong)(long)vjruap.xybvfi(633);
            // Bound from index 109, compared as decimal like the other bool stages.
            if ((decimal)seed < new decimal(vjruap.xybvfi(109)))
                {
                    if (seed % (ulong)(long)vjruap.xybvfi(45) < (ulong)(long)vjruap.xybvfi(48)) seed ^= (ulong)vjruap.xybvfi(634);
                    string text = (seed % (ulong)(long)vjruap.xybvfi(635)).ToString(vjruao.xybvff(46989));
                    // Appends a suffix before counting, so the threshold applies to the combined
                    // length, not to the seed text alone.
                    if (System.Linq.Enumerable.Count<char>((System.Collections.Generic.IEnumerable<char>)System.Linq.Enumerable.ToArray<char>((System.Collections.Generic.IEnumerable<char>)(text + vjruao.xybvff(46979)))) < vjruap.xybvfi(6)) return vjruap.xybvfi(0) != 0;
                }
                // Passes control to vjrtmu, the last bool stage before vjrtmv.
                return vjrtmu.wpfvbd(seed, key, product);
        }
    }
    internal static class vjrtmu
    {
        internal static bool wpfvbd(ulong seed, string key, vjrthw product)
        {
            seed %= (ulong)(long)vjruap.xybvfi(636);
            // Reduced seeds below the bound from index 115 run the test; others go straight on.
            if ((decimal)seed < new decimal(vjruap.xybvfi(115)))
                {
                    if (seed % (ulong)(long)vjruap.xybvfi(499) < (ulong)(long)vjruap.xybvfi(637)) seed ^= (ulong)vjruap.xybvfi(638);
                    string text = (seed % (ulong)(long)vjruap.xybvfi(639)).ToString(vjruao.xybvff(47030));
                    // An early return here also yields table entry 0 compared with zero, matching
                    // the earlier bool stages.
                    if (System.Linq.Enumerable.Count<char>((System.Collections.Generic.IEnumerable<char>)System.Linq.Enumerable.ToArray<char>((System.Collections.Generic.IEnumerable<char>)(text + vjruao.xybvff(47028)))) < vjruap.xybvfi(6)) return vjruap.xybvfi(0) != 0;
                }
                // Hands off to vjrtmv.vagrrw, whose bool becomes the result of vjrtmq.xnxsqf
                // unless an exception is raised.
                return vjrtmv.vagrrw(seed, key, product);
        }
    }
}
