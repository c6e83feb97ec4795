/*
 * Holds a header-style value made of a primary token, an optional parameter, two optional options
 * and two boolean flags, and turns it to and from text. Parse splits the input on ';', keeps the
 * first segment as the primary token and sends each later key=value segment to a property by its
 * key. Every setter clears the cached text, so the Text getter rebuilds the string on its next
 * read and reuses it until the next change.
 */
namespace IronOcr.Assets.Extensions {
    using System;
    using System.Text;
    
    
    internal sealed class HeaderValue {
        
        private string primary;
        
        private string firstOption;
        
        private string parameter;
        
        private string secondOption;
        
        /// <summary>
        /// Null means stale. The Text getter fills it and every setter resets it, so it never lags
        /// behind the other fields.
        /// </summary>
        private string cachedText;
        
        private bool firstFlag;
        
        private bool secondFlag;
        
        /// <summary>
        /// Like the other setters, this assigns the field and then drops the cached text. Any new
        /// setter must do the same, or Text would keep returning the old string.
        /// </summary>
        public string Primary {
            get {
                return this.primary;
            }
            set {
                this.primary = value;
                this.cachedText = null;
            }
        }
        
        public string FirstOption {
            get {
                return this.firstOption;
            }
            set {
                this.firstOption = value;
                this.cachedText = null;
            }
        }
        
        public string Parameter {
            get {
                return this.parameter;
            }
            set {
                this.parameter = value;
                this.cachedText = null;
            }
        }
        
        public string SecondOption {
            get {
                return this.secondOption;
            }
            set {
                this.secondOption = value;
                this.cachedText = null;
            }
        }
        
        /// <summary>
        /// The flags can be set but not read back; their only visible effect is on the text Text
        /// builds.
        /// </summary>
        public bool FirstFlag {
            set {
                this.firstFlag = value;
                this.cachedText = null;
            }
        }
        
        public bool SecondFlag {
            set {
                this.secondFlag = value;
                this.cachedText = null;
            }
        }
        
        /// <summary>
        /// Builds the text in a fixed order: primary token, then the parameter, the first option,
        /// the second option, the first flag and the second flag. Each part after the primary token
        /// begins with a fixed separator or marker. A null primary adds nothing, because
        /// StringBuilder.Append ignores a null string.
        /// </summary>
        public string Text {
            get {
                string cached = this.cachedText;
                if ((cached != null)) {
                    return this.cachedText;
                }
                System.Text.StringBuilder builder = new System.Text.StringBuilder();
                builder.Append(this.primary);
                // An empty parameter is treated as absent and leaves no separator behind.
                if ((string.IsNullOrEmpty(this.parameter) == false)) {
                    builder.Append(tlpziq.toyflg(tlqbmy.cxgscu("", 57898), tlqbmv.cxgscu(1198)));
                    builder.Append(tlpziq.toyflg(tlqbmy.cxgscu("", 61604), tlqbmv.cxgscu(1199)));
                    builder.Append(this.parameter);
                }
                // A null option is left out, but an empty one is still written with its marker and
                // a fixed fallback text in place of the value.
                if ((this.firstOption != null)) {
                    builder.Append(tlpziq.toyflg(tlqbmy.cxgscu("", 61604), tlqbmv.cxgscu(1199)));
                    builder.Append(tlpziq.toyflg(tlqbmy.cxgscu("", 62013), tlqbmv.cxgscu(1200)));
                    if ((this.firstOption.Length != 0)) {
                        builder.Append(this.firstOption);
                    }
                    else {
                        builder.Append(tlpziq.toyflg(tlqbmy.cxgscu("", 61714), tlqbmv.cxgscu(1201)));
                    }
                }
                if ((this.secondOption != null)) {
                    builder.Append(tlpziq.toyflg(tlqbmy.cxgscu("", 61604), tlqbmv.cxgscu(1199)));
                    builder.Append(tlpziq.toyflg(tlqbmy.cxgscu("", 59094), tlqbmv.cxgscu(1202)));
                    if ((this.secondOption.Length != 0)) {
                        builder.Append(this.secondOption);
                    }
                    else {
                        builder.Append(tlpziq.toyflg(tlqbmy.cxgscu("", 60266), tlqbmv.cxgscu(1203)));
                    }
                }
                // A flag adds its fixed text only when true; a false flag adds nothing.
                if (this.firstFlag) {
                    builder.Append(tlpziq.toyflg(tlqbmy.cxgscu("", 59514), tlqbmv.cxgscu(1204)));
                }
                if (this.secondFlag) {
                    builder.Append(tlpziq.toyflg(tlqbmy.cxgscu("", 60008), tlqbmv.cxgscu(1205)));
                }
                // Stores the result so later reads skip the rebuild until a setter runs.
                this.cachedText = builder.ToString();
                return this.cachedText;
            }
        }
        
        /// <summary>
        /// Throws on null or empty input and returns a new instance otherwise. Parse does not
        /// reject a repeated key; the later segment wins. For example, two segments carrying the
        /// second option's key leave the second option holding the value from the last one.
        /// </summary>
        public static HeaderValue Parse(string text) {
            if ((text == null)) {
                throw new System.ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("", 58821), tlqbmv.cxgscu(562)));
            }
            if ((text.Length == 0)) {
                throw new System.ArgumentException(tlpziq.toyflg(tlqbmy.cxgscu("", 60852), tlqbmv.cxgscu(1206)));
            }
            HeaderValue result = new HeaderValue();
            // Because the first segment is always the primary token, input without ';' (such as
            // "abc") gives a value with only Primary set.
            string[] parts = text.Split(';');
            for (int index = 0; (index < parts.Length); index = (index + 1)) {
                // Trimming the whole segment removes outer spaces only. In " k = v", the key read
                // below is "k " and the value is " v".
                string part = parts[index].Trim();
                if ((index == 0)) {
                    result.Primary = part;
                }
                else {
                    // The limit of 2 splits only at the first '=', so a value may contain '='. For
                    // example, "k=v=w" gives key "k" and value "v=w".
                    string[] pair = part.Split('=', 2);
                    // A segment with no '=' throws, and so does an empty segment. With "abc;", the
                    // trailing "" splits to one element and Parse throws.
                    if ((pair.Length != 2)) {
                        throw new System.ArgumentException(tlpziq.toyflg(tlqbmy.cxgscu("", 59918), tlqbmv.cxgscu(1207)));
                    }
                    // Lowercasing with the invariant culture makes key matching independent of
                    // case and culture.
                    string key = pair[0].ToLowerInvariant();
                    // Only six keys are recognised, and a segment with any other key is skipped
                    // without error. Two of these keys both set the first option.
                    if (((key != null) 
                                && ((key == tlpziq.toyflg(tlqbmy.cxgscu("", 57649), tlqbmv.cxgscu(1208))) 
                                || ((key == tlpziq.toyflg(tlqbmy.cxgscu("", 58489), tlqbmv.cxgscu(1209))) 
                                || ((key == tlpziq.toyflg(tlqbmy.cxgscu("", 60071), tlqbmv.cxgscu(1210))) 
                                || ((key == tlpziq.toyflg(tlqbmy.cxgscu("", 57793), tlqbmv.cxgscu(1211))) 
                                || ((key == tlpziq.toyflg(tlqbmy.cxgscu("", 62563), tlqbmv.cxgscu(1212))) 
                                || (key == tlpziq.toyflg(tlqbmy.cxgscu("", 58390), tlqbmv.cxgscu(1213)))))))))) {
                        if ((key == tlpziq.toyflg(tlqbmy.cxgscu("", 57649), tlqbmv.cxgscu(1208)))) {
                            result.Parameter = pair[1];
                        }
                        else {
                            if (((key == tlpziq.toyflg(tlqbmy.cxgscu("", 58489), tlqbmv.cxgscu(1209))) 
                                        || (key == tlpziq.toyflg(tlqbmy.cxgscu("", 60071), tlqbmv.cxgscu(1210))))) {
                                result.FirstOption = pair[1];
                            }
                            else {
                                if ((key == tlpziq.toyflg(tlqbmy.cxgscu("", 57793), tlqbmv.cxgscu(1211)))) {
                                    result.SecondOption = pair[1];
                                }
                                else {
                                    if ((key == tlpziq.toyflg(tlqbmy.cxgscu("", 62563), tlqbmv.cxgscu(1212)))) {
                                        string firstFlagText = pair[1];
                                        // The flag becomes true only when the value equals one
                                        // fixed text under the given comparison. Any other value
                                        // sets it to false, so a later segment can clear a flag
                                        // set earlier.
                                        result.FirstFlag = tlpziq.toyflg(tlqbmy.cxgscu("", 59441), tlqbmv.cxgscu(1214)).Equals(firstFlagText, (System.StringComparison)tlqbmv.cxgscu(32));
                                    }
                                    else {
                                        if ((key == tlpziq.toyflg(tlqbmy.cxgscu("", 58390), tlqbmv.cxgscu(1213)))) {
                                            string secondFlagText = pair[1];
                                            result.SecondFlag = tlpziq.toyflg(tlqbmy.cxgscu("", 62360), tlqbmv.cxgscu(1215)).Equals(secondFlagText, (System.StringComparison)tlqbmv.cxgscu(32));
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Leaves every field null or false. Parse uses it and then assigns Primary from the first
        /// segment.
        /// </summary>
        internal HeaderValue() {
        }
        
        /// <summary>
        /// Rejects a null primary; an empty one is accepted.
        /// </summary>
        public HeaderValue(string primary) {
            if ((primary == null)) {
                throw new System.ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("", 58963), tlqbmv.cxgscu(1216)));
            }
            this.primary = primary;
        }
        
        /// <summary>
        /// The parameter may be null or empty; either way Text leaves it out.
        /// </summary>
        public HeaderValue(string primary, string parameter) {
            if ((primary == null)) {
                throw new System.ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("", 62508), tlqbmv.cxgscu(1217)));
            }
            this.primary = primary;
            this.parameter = parameter;
        }
        
        /// <summary>
        /// Returns the same cached string as Text.
        /// </summary>
        public override string ToString() {
            return this.Text;
        }
    }
}
