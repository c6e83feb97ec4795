/*
 * Splits a string made of back-to-back identifier-and-value segments into a formatted string, one
 * segment at a time. mwefbc matches the leading characters against four static tables keyed by
 * identifier text. Each table entry says whether the value has a fixed length or a variable length
 * with a cap. ParseFixedLength or ParseVariableLength then cuts out the value, formats the
 * identifier and value, and calls mwefbc again on whatever follows, appending what that call
 * returns, so segments come out in input order. The tables are built once in the static
 * constructor and are only read after that.
 */
using System;
using System.Collections.Generic;

namespace IronOcr.Assets.Extensions
{
    /// <summary>
    /// Everything here is static, so the tables and the marker are shared by every call; because
    /// nothing writes to them after type initialization, concurrent callers only read shared state.
    /// </summary>
    internal static class tlqbit
    {
        /// <summary>
        /// A fresh object is used purely for its reference identity: the `==` checks below compare
        /// object references, and a boxed int stored by FixedLength is a different object, so it
        /// can never compare equal to this marker.
        /// </summary>
        private static readonly object VariableLengthMarker;
        /// <summary>
        /// Keys are matched with the dictionary's default string comparer, which is ordinal and
        /// case-sensitive; lookups into this table use a substring of length tlqbmv.cxgscu(20), so
        /// a key of any other length can never be hit.
        /// </summary>
        private static readonly IDictionary<string, object[]> TwoDigitIdentifiers;
        /// <summary>
        /// Consulted only when the shorter key misses in TwoDigitIdentifiers and the input is long
        /// enough for a key of length tlqbmv.cxgscu(5).
        /// </summary>
        private static readonly IDictionary<string, object[]> ThreeDigitIdentifiers;
        /// <summary>
        /// Looked up with the same key length as ThreeDigitIdentifiers, but a hit is parsed with
        /// the identifier length tlqbmv.cxgscu(18), the same one FourDigitIdentifiers uses. The
        /// characters after the matched key up to that length become part of the identifier rather
        /// than the value. It is searched only after ThreeDigitIdentifiers misses.
        /// </summary>
        private static readonly IDictionary<string, object[]> ThreeDigitPrefixIdentifiers;
        /// <summary>
        /// The last table tried; a miss here makes mwefbc return null for the whole remaining text.
        /// </summary>
        private static readonly IDictionary<string, object[]> FourDigitIdentifiers;

        /// <summary>
        /// Runs once, before the first access to any member of the class.
        /// </summary>
        static tlqbit()
        {
            // Must be assigned before the tables are filled, because VariableLength copies this
            // field into each entry it builds. Built earlier, those entries would hold null
            // instead of the marker. They would then fail the reference check in mwefbc and fall
            // to the fixed-length path, which unboxes the tag slot as int.
            VariableLengthMarker = new object();
            // Keys within one table must be distinct: the collection initializer calls Add, which
            // throws on a duplicate key, and an exception thrown here makes every later use of the
            // class fail with TypeInitializationException.
            TwoDigitIdentifiers = new Dictionary<string, object[]>
            {
                { tlqbmy.cxgscu("\u72d0\u7265\u7270\u7274", 62179), FixedLength(88) },
                { tlqbmy.cxgscu("\u72c4\u7262\u7262", 62692), FixedLength(65) },
                { tlqbmy.cxgscu("\u72c0\u7264\u7279\u7279", 60551), FixedLength(65) },
                { tlqbmy.cxgscu("\u72c5\u7274\u7278\u727a\u726f\u7278", 61433), VariableLength(25) },
                { tlqbmy.cxgscu("\u72d0\u7262\u726e\u7265\u7274\u7262\u727b", 63522), FixedLength(17) },
                { tlqbmy.cxgscu("\u72d0\u7262\u7266\u7278\u7265\u7266\u727b", 59120), FixedLength(17) },
                { tlqbmy.cxgscu("\u72c4\u7271\u7278\u7264\u727e", 60226), FixedLength(17) },
                { tlqbmy.cxgscu("\u72dd\u7276\u7275\u7262\u7272\u7266\u727b", 63683), FixedLength(17) },
                { tlqbmy.cxgscu("\u72d0\u7275\u7262\u7266\u7262\u7262\u727b", 62904), FixedLength(17) },
                { tlqbmy.cxgscu("\u72c3\u7262\u725d\u727d\u7274\u7262\u7277", 61108), FixedLength(20) },
                { tlqbmy.cxgscu("\u72d0\u7261\u725b\u7262\u7266\u7265\u7272", 63222), VariableLength(25) },
                { tlqbmy.cxgscu("\u72c0\u7279\u7262\u7277\u725d\u727d\u7262\u7277\u7275\u7262", 62435), VariableLength(40) },
                { tlqbmy.cxgscu("\u72c0\u7272\u7262\u725b\u7266\u7262\u7275", 61905), VariableLength(77) },
                { tlqbmy.cxgscu("\u72c8\u7262\u727b\u727d\u7303\u7262\u7277\u7275\u7262", 57717), VariableLength(77) },
                { tlqbmy.cxgscu("\u72dd\u727a\u7274\u7262\u7230\u7262\u727b\u7262\u7269\u7278\u7272\u7262", 61071), VariableLength(57) },
                { tlqbmy.cxgscu("\u72cf\u727c\u727c\u7281\u7262\u7268\u7262\u725e\u725b\u725f\u7278\u7265\u7266\u727b", 63238), VariableLength(57) },
                { tlqbmy.cxgscu("\u72c7\u7275\u725b\u7280\u7261\u725b\u7285\u7276\u7278\u8129", 61069), VariableLength(57) },
                { tlqbmy.cxgscu("\u72c5\u7262\u7279\u7271\u7262", 62927), VariableLength(57) },
                { tlqbmy.cxgscu("\u72c0\u7279\u7276\u7278\u7265\u7272", 61602), VariableLength(57) },
                { tlqbmy.cxgscu("\u72c5\u7279\u7270\u7275\u7270\u7274", 61403), VariableLength(57) },
                { tlqbmy.cxgscu("\u72d0\u7262\u726e\u7265\u7274\u7275\u7265", 63727), VariableLength(57) },
                { tlqbmy.cxgscu("\u72c6\u727f\u727c\u7267\u7274\u7262\u7277", 60769), VariableLength(57) },
                { tlqbmy.cxgscu("\u72c5\u7262\u725f\u7265\u7274\u726f\u7277", 61990), VariableLength(57) },
                { tlqbmy.cxgscu("\u72de\u727b\u7276\u7275\u7278\u7265", 60486), VariableLength(57) },
            };
            // Mixes fixed-length and variable-length entries; the entry's tag slot, not the table,
            // decides which parser handles a hit.
            ThreeDigitIdentifiers = new Dictionary<string, object[]>
            {
                { tlqbmy.cxgscu("\u72c2\u727a\u7274\u7262\u7280\u7275\u7278\u7265", 59439), VariableLength(57) },
                { tlqbmy.cxgscu("\u72c8\u7261\u7265\u7230\u7278\u7276\u7262\u7265", 61500), VariableLength(57) },
                { tlqbmy.cxgscu("\u72cd\u727e\u7272\u7274\u7261\u7262\u725e\u727c\u7261\u7279\u7262\u7277", 63336), VariableLength(17) },
                { tlqbmy.cxgscu("\u72c3\u7284\u7274\u7262\u7265\u7276\u7278\u7278\u7265\u7266\u727b", 60028), VariableLength(57) },
                { tlqbmy.cxgscu("\u72c5\u7262\u727c\u7261\u7266\u7262\u725f\u7262", 59025), VariableLength(57) },
                { tlqbmy.cxgscu("\u72dd\u7276\u7275\u725b\u7262\u725d\u72be\u7262\u7274\u7262", 63611), VariableLength(835) },
                { tlqbmy.cxgscu("\u72cf\u727f\u7260\u7275\u7266\u727c\u7282\u7262\u7265\u7278", 62669), VariableLength(25) },
                { tlqbmy.cxgscu("\u72d0\u7262\u7261\u7262\u7275\u7277\u725b\u7269\u7278\u7272\u7262", 57431), VariableLength(57) },
                { tlqbmy.cxgscu("\u72c6\u727f\u727c\u7267\u7274\u7262\u7277\u7284\u7262\u7265\u7266\u727b", 60872), VariableLength(57) },
                { tlqbmy.cxgscu("\u72c5\u7262\u7265\u7260\u727e\u7260\u7262\u7265\u7278\u7274\u7278\u7267\u7280", 58974), FixedLength(835) },
                { tlqbmy.cxgscu("\u72c6\u727f\u727c\u7267\u7274\u7262\u7280\u7276\u7272\u727c\u7261\u7279\u7262\u7277", 58560), VariableLength(57) },
                { tlqbmy.cxgscu("\u72c1\u727c\u727c\u7261\u7279", 59727), FixedLength(46) },
                { tlqbmy.cxgscu("\u72d0\u7261\u725f\u7275\u727c\u7273", 61542), FixedLength(46) },
                { tlqbmy.cxgscu("\u72c3\u7262\u7284\u7262\u7274\u7261\u7265", 59423), FixedLength(46) },
                { tlqbmy.cxgscu("\u72dd\u7270\u7266\u7266\u727d\u7261\u7279", 63594), FixedLength(46) },
                { tlqbmy.cxgscu("\u72c2\u727a\u7274\u7262\u7262\u7266\u727b", 58280), FixedLength(46) },
                { tlqbmy.cxgscu("\u72c2\u727a\u7274\u7262\u7262\u7266\u727b\u725b\u7304\u7266\u7261\u7266\u7262", 63023), VariableLength(25) },
                { tlqbmy.cxgscu("\u72c2\u727a\u7274\u7262\u7262\u7266\u727b\u725b\u7269\u7278\u7272\u7262", 58964), VariableLength(30) },
                { tlqbmy.cxgscu("\u72c5\u7263\u7262\u7267\u7266\u7266\u7262", 61046), FixedLength(5) },
                { tlqbmy.cxgscu("\u72d0\u7262\u727c\u7303\u7262\u7269\u7278\u7272\u7262", 58492), VariableLength(30) },
                { tlqbmy.cxgscu("\u72c6\u724c\u7262\u7279\u7265\u7262", 63507), FixedLength(5) },
                { tlqbmy.cxgscu("", 62869), FixedLength(5) },
                { tlqbmy.cxgscu("", 63692), FixedLength(5) },
            };
            // Every entry here but the last few is fixed-length; all are parsed with the longer
            // identifier length described on the field.
            ThreeDigitPrefixIdentifiers = new Dictionary<string, object[]>
            {
                { tlqbmy.cxgscu("\u72c3\u7284\u7274\u7262\u7265\u7276\u7278\u7278\u7265\u7266\u727b", 59855), FixedLength(17) },
                { tlqbmy.cxgscu("\u72de\u7264\u7275\u725b\u7262\u7266\u7265\u7272\u7266\u727b", 61631), FixedLength(17) },
                { tlqbmy.cxgscu("\u72d0\u7262\u7261\u7262\u7275\u7277\u725b\u7272\u727e\u7260\u7262\u7265\u7276\u7278\u7278\u7265\u7266\u727b", 58779), FixedLength(17) },
                { tlqbmy.cxgscu("\u72d0\u7275\u7262\u727d\u7265\u7276\u7262\u7260\u7262\u7265\u7276\u7278\u7278\u7265\u7266\u727b", 60143), FixedLength(17) },
                { tlqbmy.cxgscu("\u72c4\u7262\u7261\u7277\u7267\u7262\u7265\u7276\u7278\u7278\u7265\u7266\u727b", 59942), FixedLength(17) },
                { tlqbmy.cxgscu("\u72c5\u7278\u725e\u7262\u7278\u7261\u7262\u7265\u7276\u7278\u7278\u7265\u7266\u727b", 60323), FixedLength(17) },
                { tlqbmy.cxgscu("\u72d0\u7265\u7276\u7262\u7273\u7260\u7262\u7265\u7276\u7278\u7278\u7265\u7266\u727b", 62742), FixedLength(17) },
                { tlqbmy.cxgscu("\u72c2\u727a\u7274\u7262\u7285\u727b\u727f\u7262\u7265\u7266\u7276\u7272\u727c\u727d\u7262\u7277", 58978), FixedLength(17) },
                { tlqbmy.cxgscu("\u72d0\u7275\u7086\u7276\u725c\u7277\u7278\u7278\u7265\u7266\u727b", 62471), FixedLength(17) },
                { tlqbmy.cxgscu("\u72c5\u7265\u7262\u7266\u727b\u725b\u725d\u725e\u7262\u7260\u7265\u7262", 59066), FixedLength(17) },
                { tlqbmy.cxgscu("\u72d0\u7262\u724c\u7286\u725e\u7314\u7278\u727c\u727c\u727b", 58572), FixedLength(17) },
                { tlqbmy.cxgscu("\u72c7\u727a\u7274\u7262\u725e\u7272\u7262\u7260\u7265\u7266\u727b", 59926), FixedLength(17) },
                { tlqbmy.cxgscu("\u72c7\u727a\u7274\u7262\u7285\u7262\u7274\u7261\u725b\u727c\u7299\u725d", 60821), FixedLength(17) },
                { tlqbmy.cxgscu("\u72c7\u727a\u7274\u7262\u7285\u7262\u7274\u7261\u725b\u727c\u7296\u725e\u7270\u7280\u7262", 61563), FixedLength(17) },
                { tlqbmy.cxgscu("\u72c6\u7262\u7272\u7262\u725e\u7279629\u7262\u727d", 61284), FixedLength(17) },
                { tlqbmy.cxgscu("\u72c7\u725d\u7262\u7277\u7261\u725d", 59045), FixedLength(17) },
                { tlqbmy.cxgscu("\u72c4\u7262\u7275\u7272\u7265\u727f\u7280\u7260\u7262\u7265\u7281\u7266\u727b", 63144), FixedLength(17) },
                { tlqbmy.cxgscu("\u72c7\u727e\u7280\u7267\u726c\u7262\u727e\u7271\u7272\u7262\u7318\u725d\u7301\u727d\u7272\u7262\u725b\u7278\u7265", 58203), FixedLength(17) },
                { tlqbmy.cxgscu("\u72c8\u727c\u727c\u7277\u7272\u7301\u7297\u7262\u725f\u725b\u727c\u7261\u7279\u7262\u7277", 57404), FixedLength(17) },
                { tlqbmy.cxgscu("\u72c6\u727f\u727c\u7267\u726c\u7262\u7277\u7277\u727c\u7262\u7265\u725d\u7262\u7267\u7275\u7262\u7277", 58117), FixedLength(17) },
                { tlqbmy.cxgscu("\u72d0\u727a\u7274\u7262\u7265\u7260\u7260\u7262\u7262", 58655), FixedLength(17) },
                { tlqbmy.cxgscu("\u72c6\u727f\u727c\u7267\u7274\u7265\u7276\u7278\u7278\u7265\u7266\u727b", 59891), FixedLength(17) },
                { tlqbmy.cxgscu("\u72d0\u727a\u7274\u7262\u7265\u7265\u7260\u7262\u7262", 63450), FixedLength(17) },
                { tlqbmy.cxgscu("\u72c5\u7262\u727a\u7260\u7262\u7265\u7276\u7278\u7278\u7265\u7266\u727b", 60663), FixedLength(17) },
                { tlqbmy.cxgscu("\u72c5\u7262\u7265\u7260\u727e\u7260\u7262\u7265\u7278\u7283\u7262\u7276", 59955), FixedLength(17) },
                { tlqbmy.cxgscu("\u72c4\u7262\u7266\u727d\u7261\u7260\u7262\u7265\u7276\u7278\u7278\u7265\u7266\u727b", 62021), FixedLength(17) },
                { tlqbmy.cxgscu("\u72dd\u7270\u7266\u7266\u727e", 60473), FixedLength(17) },
                { tlqbmy.cxgscu("\u72d1\u7262\u7265\u7266\u7262\u7262\u727b", 60981), FixedLength(17) },
                { tlqbmy.cxgscu("\u72c7\u725e\u7260\u7277\u7274\u7266\u727b", 59589), FixedLength(17) },
                { tlqbmy.cxgscu("\u72c5\u7271\u7272\u7267\u7270\u7277\u727c", 59092), FixedLength(17) },
                { tlqbmy.cxgscu("\u72c4\u7262\u7274\u7278\u7265\u7266\u727b", 62060), FixedLength(17) },
                { tlqbmy.cxgscu("\u72d0\u7262\u726d\u7275\u7272\u7266\u727b", 62543), FixedLength(17) },
                { tlqbmy.cxgscu("\u72c0\u7280\u7276\u7275\u7278\u7265\u7263\u7262\u7266\u727b", 63318), FixedLength(17) },
                { tlqbmy.cxgscu("\u72de\u727b\u7276\u7275\u7278\u7265\u7285\u7275\u7262\u725b\u727c\u7261\u7279\u7262\u7277", 62435), FixedLength(17) },
                { tlqbmy.cxgscu("\u72c8\u7275\u7262\u7267\u7270\u7266\u7272\u7262", 59985), FixedLength(17) },
                { tlqbmy.cxgscu("\u72d0\u7262\u7279\u727e\u725b\u7278\u7265", 58597), FixedLength(17) },
                { tlqbmy.cxgscu("\u72c2\u727a\u7274\u7262\u7285\u727b\u727f\u7262\u7265\u7266\u727b", 58990), FixedLength(17) },
                { tlqbmy.cxgscu("\u72d0\u7275\u7259\u7272\u725b\u7296\u727a\u7268\u727f\u727c\u7261\u7279\u7262\u7277", 58246), FixedLength(17) },
                { tlqbmy.cxgscu("\u72c5\u7280\u7276\u725b\u727d\u7272\u725c\u725f\u726e\u7262\u725b\u727c\u7261\u7279\u7262\u7277", 62347), FixedLength(17) },
                { tlqbmy.cxgscu("\u72c0\u7261\u7265\u7266\u7309\u7262\u7262\u725d\u725b\u725c\u7272\u7261\u726e", 60267), FixedLength(17) },
                { tlqbmy.cxgscu("\u72d0\u7272\u7266\u7266\u7302\u727a\u7280\u7272\u725e\u727c\u7261\u7279\u7262\u7277", 58621), FixedLength(17) },
                { tlqbmy.cxgscu("\u72c7\u7262\u7300\u7262\u7268\u7262\u725b\u7261\u7279\u7262\u7277", 59555), FixedLength(17) },
                { tlqbmy.cxgscu("\u72c7\u7272\u7302\u7262\u725c\u727d\u725e\u7262\u727c\u7261\u7265\u7262", 57590), FixedLength(17) },
                { tlqbmy.cxgscu("\u72c1\u727a\u727d\u7277\u7262\u725d\u7262\u7265\u725d", 59959), FixedLength(17) },
                { tlqbmy.cxgscu("", 57644), FixedLength(17) },
                { tlqbmy.cxgscu("\u72d0\u7262\u7268\u725e\u725b\u727c\u7261\u7279\u7262\u7277", 60957), FixedLength(17) },
                { tlqbmy.cxgscu("\u72c7\u7266\u727a\u725b\u727c\u7261\u7279\u7262\u7277", 57422), FixedLength(17) },
                { tlqbmy.cxgscu("\u72c5\u7262\u725d\u7262\u7277\u7266\u727c\u727c\u727b", 63066), FixedLength(17) },
                { tlqbmy.cxgscu("\u72c5\u7262\u7261\u727f\u725b\u727c\u7261\u7279\u7262\u7277", 62796), FixedLength(17) },
                { tlqbmy.cxgscu("\u72d0\u727d\u7272\u7262\u725b\u7278\u7265", 63284), FixedLength(17) },
                { tlqbmy.cxgscu("\u72c5\u7262\u7272\u7262\u725e\u727d\u725e", 59443), FixedLength(17) },
                { tlqbmy.cxgscu("\u72c2\u727a\u7274\u7262\u7266\u727d\u7274\u7262\u725e\u7262\u7266\u7282\u7265\u7266\u727b", 60159), FixedLength(17) },
                { tlqbmy.cxgscu("\u72c4\u7261\u7266\u727b\u727d\u7265\u725c\u7272\u7262\u725b\u7278\u7265", 59882), VariableLength(30) },
                { tlqbmy.cxgscu("\u72c4\u7272\u7279\u725c\u7280\u7265\u7430\u7272\u7278\u7265", 59801), VariableLength(88) },
                { tlqbmy.cxgscu("\u72d0\u7275\u7263\u7280\u7265\u7430\u7272\u7278\u7265", 63400), VariableLength(30) },
                { tlqbmy.cxgscu("\u72c5\u7261\u725f\u7262\u7260", 57974), VariableLength(88) },
                { tlqbmy.cxgscu("\u72c6\u7264\u7268\u7262\u7280\u727a\u725f\u7280\u7275\u7262\u727d\u7275\u7262", 60841), VariableLength(57) },
            };
            // Entries are keyed by substrings of length tlqbmv.cxgscu(18), taken only after the
            // input length has been checked against that same value.
            FourDigitIdentifiers = new Dictionary<string, object[]>
            {
                { tlqbmy.cxgscu("\u72d0\u7262\u7280\u7261\u7272\u725d\u7301\u7300\u7262", 58936), FixedLength(46) },
                { tlqbmy.cxgscu("\u72c0\u7276\u725b\u7262\u7262\u727e\u725b\u727b\u7262\u7265", 63514), VariableLength(57) },
                { tlqbmy.cxgscu("\u72c8\u7530\u7276\u727c\u727c\u7261\u7279", 57861), FixedLength(85) },
                { tlqbmy.cxgscu("\u72c8\u7262\u7265\u725b\u7266\u7280\u725e\u7260\u725b\u725d\u7262\u7260\u7265\u7262", 61923), FixedLength(65) },
                { tlqbmy.cxgscu("\u72c1\u7276\u7275\u7261\u725e\u7262\u725c\u7296\u727a\u7285\u7262\u725d\u725b\u725d\u7262\u7277", 59114), VariableLength(25) },
                { tlqbmy.cxgscu("\u72c4\u7266\u7270\u7278\u7279\u727a\u725d\u725d", 58475), VariableLength(57) },
                { tlqbmy.cxgscu("\u72d0\u7265\u7280\u725d\u725b\u725d\u725e\u725b\u727b\u7262\u7265", 57762), VariableLength(57) },
                { tlqbmy.cxgscu("\u72db\u727c\u727e\u7280\u725e\u7261\u727b", 58847), FixedLength(17) },
                { tlqbmy.cxgscu("\u72c5\u7261\u727a\u727c\u7274\u725c\u7297\u7280\u725d\u725b\u727c\u7261\u7279\u7262\u7277", 58300), FixedLength(88) },
                { tlqbmy.cxgscu("\u72c2\u727a\u7274\u7262\u7266\u727d\u7274\u7262\u7271\u7272\u7262\u727f\u7262\u7266\u727b", 59167), VariableLength(57) },
                { tlqbmy.cxgscu("\u72c0\u7262\u7260\u7275\u7271\u727c\u727c\u7261\u7279", 62491), VariableLength(28) },
                { tlqbmy.cxgscu("\u72c5\u7264\u7275\u7274\u7265\u725b\u7262\u7260", 61938), FixedLength(88) },
                { tlqbmy.cxgscu("\u72c0\u7276\u725b\u7262\u7265\u7262\u7260\u7262\u7277\u7275\u7265", 59846), VariableLength(24) },
                { tlqbmy.cxgscu("\u72c6\u727f\u727c\u7267\u7274\u7262\u7277\u7264\u7280\u7280\u7262\u7277", 57716), FixedLength(17) },
                { tlqbmy.cxgscu("\u72c6\u727f\u727c\u7267\u7274\u7262\u7277\u7265\u7266\u7266\u727a\u725d\u7298\u726e", 57401), FixedLength(85) },
                { tlqbmy.cxgscu("\u7278\u7268\u7262\u725d\u727c\u7262\u727d\u7262\u727b\u725d\u7263\u7262\u725d\u7262\u7277", 61861), FixedLength(20) },
                { tlqbmy.cxgscu("", 62211), VariableLength(110) },
                { tlqbmy.cxgscu("", 59436), VariableLength(110) },
            };
        }

        /// <summary>
        /// Builds a fixed-length descriptor. The length goes into the slot that variable-length
        /// descriptors use for the marker, so that one slot both tags the entry kind and, for fixed
        /// entries, carries the length. The argument is passed through tlqbmv.cxgscu before boxing,
        /// so the stored value is that method's result, not the literal from the tables.
        /// </summary>
        private static object[] FixedLength(int lengthCode)
        {
            // The array size comes from tlqbmv.cxgscu(0) and must be large enough for the index
            // tlqbmv.cxgscu(1) written next, or the assignment throws IndexOutOfRangeException
            // during type initialization.
            object[] entry = new object[tlqbmv.cxgscu(0)];
            entry[tlqbmv.cxgscu(1)] = tlqbmv.cxgscu(lengthCode);
            return entry;
        }

        /// <summary>
        /// Builds a variable-length descriptor: the marker goes into the tag slot and the cap,
        /// again translated through tlqbmv.cxgscu, goes into the other slot. Readers cast that
        /// second slot to int only after seeing the marker.
        /// </summary>
        private static object[] VariableLength(int maxLengthCode)
        {
            object[] entry = new object[tlqbmv.cxgscu(20)];
            entry[tlqbmv.cxgscu(1)] = VariableLengthMarker;
            entry[tlqbmv.cxgscu(0)] = tlqbmv.cxgscu(maxLengthCode);
            return entry;
        }

        /// <summary>
        /// Returns null for null or empty input, for input shorter than the shortest key, and when
        /// no table matches the leading characters; otherwise returns the formatted first segment
        /// followed by whatever the recursive parse of the rest produced. Tables are tried in a
        /// fixed order, and the first hit wins, so a short key that matches stops the search even
        /// if a longer identifier with the same start exists elsewhere.
        /// </summary>
        internal static string mwefbc(string barcodeData)
        {
            if (string.IsNullOrEmpty(barcodeData))
            {
                return null;
            }
            int length = barcodeData.Length;
            // Guards the first Substring call; without this check, input shorter than the key
            // length would make Substring throw ArgumentOutOfRangeException instead of returning
            // null.
            int shortestIdentifier = tlqbmv.cxgscu(20);
            if (length >= shortestIdentifier)
            {
                // ContainsKey followed by the indexer performs two lookups; both read the same
                // unchanging dictionary, so the indexer cannot miss after ContainsKey succeeds.
                string twoDigitKey = barcodeData.Substring(tlqbmv.cxgscu(1), tlqbmv.cxgscu(20));
                if (TwoDigitIdentifiers.ContainsKey(twoDigitKey))
                {
                    object[] entry = TwoDigitIdentifiers[twoDigitKey];
                    // Reference comparison against the marker decides the entry kind; for a fixed
                    // entry this slot holds the boxed length instead.
                    if (entry[tlqbmv.cxgscu(1)] == VariableLengthMarker)
                    {
                        return ParseVariableLength(tlqbmv.cxgscu(20), (int)entry[tlqbmv.cxgscu(0)], barcodeData);
                    }
                    // For fixed entries the length is unboxed from the same slot that was just
                    // compared with the marker.
                    return ParseFixedLength(tlqbmv.cxgscu(20), (int)entry[tlqbmv.cxgscu(1)], barcodeData);
                }
                else
                {
                    // Second length guard, needed before the longer key is cut out; input long
                    // enough only for the short key, and with no short-key hit, ends here with
                    // null.
                    if (barcodeData.Length < tlqbmv.cxgscu(5))
                    {
                        return null;
                    }
                    string threeDigitKey = barcodeData.Substring(tlqbmv.cxgscu(1), tlqbmv.cxgscu(5));
                    if (ThreeDigitIdentifiers.ContainsKey(threeDigitKey))
                    {
                        object[] entry = ThreeDigitIdentifiers[threeDigitKey];
                        if (entry[tlqbmv.cxgscu(1)] == VariableLengthMarker)
                        {
                            return ParseVariableLength(tlqbmv.cxgscu(5), (int)entry[tlqbmv.cxgscu(0)], barcodeData);
                        }
                        return ParseFixedLength(tlqbmv.cxgscu(5), (int)entry[tlqbmv.cxgscu(1)], barcodeData);
                    }
                    else
                    {
                        // The prefix table is only reached after ThreeDigitIdentifiers misses, so
                        // a key present in both tables is always handled as a
                        // ThreeDigitIdentifiers entry.
                        if (ThreeDigitPrefixIdentifiers.ContainsKey(threeDigitKey))
                        {
                            object[] entry = ThreeDigitPrefixIdentifiers[threeDigitKey];
                            if (entry[tlqbmv.cxgscu(1)] == VariableLengthMarker)
                            {
                                // No length check guards this branch even though the identifier
                                // length is the longer one; both parse methods begin by returning
                                // null when the text is shorter than identifierLength, which
                                // covers it.
                                return ParseVariableLength(tlqbmv.cxgscu(18), (int)entry[tlqbmv.cxgscu(0)], barcodeData);
                            }
                            return ParseFixedLength(tlqbmv.cxgscu(18), (int)entry[tlqbmv.cxgscu(1)], barcodeData);
                        }
                        else if (barcodeData.Length < tlqbmv.cxgscu(18))
                        {
                            return null;
                        }
                        else
                        {
                            string fourDigitKey = barcodeData.Substring(tlqbmv.cxgscu(1), tlqbmv.cxgscu(18));
                            if (FourDigitIdentifiers.ContainsKey(fourDigitKey))
                            {
                                object[] entry = FourDigitIdentifiers[fourDigitKey];
                                if (entry[tlqbmv.cxgscu(1)] == VariableLengthMarker)
                                {
                                    return ParseVariableLength(tlqbmv.cxgscu(18), (int)entry[tlqbmv.cxgscu(0)], barcodeData);
                                }
                                return ParseFixedLength(tlqbmv.cxgscu(18), (int)entry[tlqbmv.cxgscu(1)], barcodeData);
                            }
                            else
                            {
                                return null;
                            }
                        }
                    }
                }
            }
            // Reached only when the input is shorter than the first threshold.
            return null;
        }

        /// <summary>
        /// Cuts one fixed-length value after the identifier. For example, with identifierLength 2,
        /// dataLength 6 and 10 characters of text, requiredLength is 8, the data is characters 2
        /// through 7, and the last 2 characters are handed back to mwefbc. With 7 characters it
        /// returns null. At the top level this means no output at all. In a recursive call it means
        /// the calling segment keeps its own output and this tail is dropped.
        /// </summary>
        private static string ParseFixedLength(int identifierLength, int dataLength, string text)
        {
            if (text.Length < identifierLength)
            {
                return null;
            }
            // The identifier is read from the text again rather than passed in; for
            // ThreeDigitPrefixIdentifiers hits it is longer than the key that matched, so it also
            // contains the extra characters after that key.
            string identifier = text.Substring(tlqbmv.cxgscu(1), identifierLength);
            int length = text.Length;
            int requiredLength = identifierLength + dataLength;
            if (length >= requiredLength)
            {
                string data = text.Substring(identifierLength, dataLength);
                // When the text ends exactly after the value the remainder is empty, and mwefbc
                // returns null for empty input, which is what stops the recursion.
                string remainder = text.Substring(identifierLength + dataLength);
                // The output for one segment is the identifier and the value framed by two encoded
                // literals from tlqbmy.cxgscu; callers that split the result apart depend on that
                // framing.
                string result = tlqbmy.cxgscu("\u6ed2\u7382\u9ad4\u5e03", 63394) + identifier + tlqbmy.cxgscu("\u6ed7\u747b\u9ff4\u5d2b", 60458) + data;
                // Each recognized segment adds one level of recursion, so the call depth grows
                // with the number of segments in the input.
                string rest = tlqbit.mwefbc(remainder);
                // A null result means the remainder was unrecognized or too short; it is dropped
                // silently and only the segments already parsed are returned.
                if (rest != null)
                {
                    result += rest;
                }
                return result;
            }
            return null;
        }

        /// <summary>
        /// Takes the value greedily, with no scan for a terminator: it consumes everything up to
        /// the cap or the end of the text, whichever comes first. With identifierLength 2,
        /// maxDataLength 30 and 12 characters, dataEnd is min(12, 32) = 12, so the data is 10
        /// characters and the remainder is empty. With 40 characters, dataEnd is 32, the data is 30
        /// characters, and the last 8 are parsed again.
        /// </summary>
        private static string ParseVariableLength(int identifierLength, int maxDataLength, string text)
        {
            if (text.Length < identifierLength)
            {
                return null;
            }
            string identifier = text.Substring(tlqbmv.cxgscu(1), identifierLength);
            // Math.Min keeps dataEnd within the text, so the Substring calls below cannot run past
            // the end. When the text is exactly identifierLength long, the value comes out empty
            // rather than failing.
            int dataEnd = Math.Min(text.Length, identifierLength + maxDataLength);
            string data = text.Substring(identifierLength, dataEnd - identifierLength);
            string remainder = text.Substring(dataEnd);
            // Uses a different pair of encoded framing literals from the fixed-length path, so
            // output from the two kinds of entry can be told apart.
            string result = tlqbmy.cxgscu("\u72c5\u7270\u725d", 60839) + identifier + tlqbmy.cxgscu("\u72c5\u7268", 59589) + data;
            // Recursion on the text after the cap works the same way as in ParseFixedLength: a
            // null result drops the tail, and an empty remainder ends the chain.
            string rest = tlqbit.mwefbc(remainder);
            if (rest != null)
            {
                result += rest;
            }
            return result;
        }
    }
}
