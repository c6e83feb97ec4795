/*
 * Static helpers that read custom attributes from an assembly or an enum member, open embedded
 * manifest resources, and test traits of a type. Each method forwards to a single Type, FieldInfo
 * or Assembly call, and the methods share no state.
 */
using System;
using System.IO;

namespace IronOcr.Extensions {
    static class ReflectionHelpers {
        /// <summary>
        /// Attributes are read from the type's assembly rather than from the type itself, and one
        /// selected element of the returned array is cast to T.
        /// </summary>
        public static T GetCustomAttribute<T>(Type RND) where T : Attribute {
            return (T)RND.Assembly.GetCustomAttributes(typeof(T), bpeusp.vskuhm(2) != 0)[bpeusp.vskuhm(2)];
        }
        
        public static T[] GetCustomAttributes<T>(Enum RNE) where T : Attribute {
            var VNF = RNE.GetType().GetField(RNE.ToString());
            // A flags combination or an undefined numeric value has no field of that name, so
            // these cases return null.
            if (VNF == null) return null;
            return (T[])VNF.GetCustomAttributes(typeof(T), bpeusp.vskuhm(2) != 0);
        }
        
        public static Type[] GetGenericArguments(Type RNG) {
            return RNG.GetGenericArguments();
        }
        
        public static Stream GetEmbeddedResourceStream(Type RNH, string RNI, string RNJ) {
            // The resource name joins the two strings with a separator, and
            // GetManifestResourceStream returns null when no resource has that name.
            return RNH.Assembly.GetManifestResourceStream(RNI + bpeuss.vskuhw("\uEC85", 60427) + RNJ);
        }
        
        public static bool IsEnum(Type RNK) {
            return RNK.IsEnum;
        }
        
        public static bool IsGenericType(Type RNL) {
            return RNL.IsGenericType;
        }
        
        public static bool IsNullableType(Type RNM) {
            return RNM.IsGenericType && RNM.GetGenericTypeDefinition() == typeof(Nullable<>);
        }
        
        public static bool IsValueType(Type RNN) {
            return RNN.IsValueType;
        }
    }
}
