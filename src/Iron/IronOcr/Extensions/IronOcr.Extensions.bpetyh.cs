/*
 * Describes the substitution of a source string by a target string, with a free-text note and an
 * integer distance. From the distance and the target it decides whether the pair counts as a near
 * match. Only IsNearMatch has logic.
 */
namespace IronOcr.Extensions
{
    using System;
    
    
    internal sealed class Replacement
    {
        
        private string note;
        
        private string source;
        
        private string target;
        
        private int distance;
        
        public Replacement()
        {
        }
        
        /// <summary>
        /// Assigns through the properties; Note stays null and Distance stays 0.
        /// </summary>
        public Replacement(string source, string target)
        {
            this.Source = source;
            this.Target = target;
        }
        
        public string Note
        {
            get
            {
                return this.note;
            }
            set
            {
                this.note = value;
            }
        }
        
        public string Source
        {
            get
            {
                return this.source;
            }
            set
            {
                this.source = value;
            }
        }
        
        public string Target
        {
            get
            {
                return this.target;
            }
            set
            {
                this.target = value;
            }
        }
        
        public int Distance
        {
            get
            {
                return this.distance;
            }
            set
            {
                this.distance = value;
            }
        }
        
        public bool IsNearMatch
        {
            get
            {
                // Target is inspected only when Distance is at most bpeusp.vskuhm(2); Target must
                // then be non-null, because Contains is called on it.
                if (this.Distance <= bpeusp.vskuhm(2))
                {
                    return this.Target.Contains(bpeuss.vskuhw("\uE05D", 57378));
                }
                // Above that threshold the result comes from bpeusp.vskuhm(0), not from Target.
                return bpeusp.vskuhm(0) != 0;
            }
        }
    }
}
