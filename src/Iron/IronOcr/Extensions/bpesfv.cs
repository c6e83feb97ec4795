/*
 * Subclasses turn a key, type and value into a bpesdh.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace IronOcr.Extensions {
    internal abstract class bpesfv {
        public abstract bpesdh vgnuey(string key, Type type, object value);
    }
}
