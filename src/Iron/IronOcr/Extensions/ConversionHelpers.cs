/*
 * Provides a dictionary lookup that falls back to a given value, and an extension that converts an
 * object to a requested type using TypeDescriptor converters.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Drawing.Imaging;
using System.Security.Cryptography;
using System.Xml.Linq;
using System.Management;
using System.Web;

namespace IronOcr.Extensions
{
    internal static class ConversionHelpers
    {
        /// <summary>
        /// Returns alternative, which defaults to default(Output), when the key is absent; a null
        /// key makes TryGetValue throw.
        /// </summary>
        public static Output GetValueOrDefault<TKey, Output>(Dictionary<TKey, Output> input , TKey key, Output alternative = default(Output)) where TKey: class {
             if (!input.TryGetValue(key, out Output result)) {
                return alternative;
            }
            return result;
        }

        internal static object To(this object @this, Type type)
        {
            // Null input skips the loop and returns null; otherwise the body returns on its first
            // pass.
            while(@this != null)
            {
                Type t = type;
                // Only an exact type match returns early; a subclass instance goes on to the
                // converters.
                if (@this.GetType() == t)
                {
                    return @this;
                }
                
                // The source value's converter is tried first, so int 5 to string yields "5".
                TypeConverter converter = TypeDescriptor.GetConverter(@this);
                if (converter != null  &&  converter.CanConvertTo(t))
                {
                    return converter.ConvertTo(@this, t);
                }
                
                // Next, the target type's converter is asked to convert from the source type.
                converter = TypeDescriptor.GetConverter(t);
                if (converter != null && converter.CanConvertFrom(@this.GetType()))
                {
                    return converter.ConvertFrom(@this);
                }
                
                // DBNull becomes null only when no converter handled it.
                if (@this == DBNull.Value)
                {
                    return null;
                }
                
                // Unconvertible values come back unchanged, so callers may receive a type other
                // than the one requested.
                return @this;
            }
            return @this;
        }

        
    }
}
