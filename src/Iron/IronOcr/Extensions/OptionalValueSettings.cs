/*
 * Pairs a kind with an optional double amount through plain properties; Amount stays null until
 * assigned.
 */
using System;


namespace IronOcr.Extensions
{
    internal sealed class OptionalValueSettings : iodhmj
    {
        public iodhfx Kind { get => kind; set => kind = value; }
        public System.Nullable<System.Double> Amount { get => amount; set => amount = value; }
        private iodhfx kind;
        private System.Nullable<System.Double> amount;
    }
}
