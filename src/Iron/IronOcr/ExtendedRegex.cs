using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Security;

namespace IronOcr
{
namespace Extensions
{
        /// <summary>A regular expression built from an extended pattern.</summary>
        internal sealed class ExtendedRegex : System.Text.RegularExpressions.Regex 
        {
            /// <summary>Initializes a new instance of the <see cref="T:System.Text.RegularExpressions.Regex"></see> class for the specified regular expression pattern.</summary>
            /// <param name="extendedPattern">The regular expression pattern to match.</param>
            public ExtendedRegex(string extendedPattern) : base(ToRegexPattern(extendedPattern))
            {}
            
            /// <summary>Initializes a new instance of the <see cref="T:System.Text.RegularExpressions.Regex"></see> class for the specified regular expression pattern and matching options.</summary>
            /// <param name="extendedPattern">The regular expression pattern to match.</param>
            /// <param name="options">A bitwise combination of the enumeration values that modify the regular expression.</param>
            public ExtendedRegex(string extendedPattern, System.Text.RegularExpressions.RegexOptions options) : base(ToRegexPattern(extendedPattern), options)
            {}
            /// <summary>Builds the regular expression pattern for the given extended pattern.</summary>
            /// <returns>The regular expression pattern.</returns>
            /// <param name="extendedPattern">The extended pattern.</param>
            public static string ToRegexPattern(string extendedPattern)
            {
                return "^([^\"]" + 
                        System.Text.RegularExpressions.Regex.Escape(extendedPattern).Replace("\\\"\u005c", "\u0022").Replace("\\ ", "\u005cs") 
                        + "$)"; 
            }
            
            /// <summary>Returns true if the pattern contains any special characters.</summary>
            /// <returns>A Bool</returns>
            /// <param name="pattern">The pattern to check.</param>
            public static bool ContainsSpecialCharacters(string pattern)
            {
                return (pattern.IndexOfAny("*.[]$()?{}\u005c\u0022".ToCharArray()) != -1);
            }
            
        }
}
}
