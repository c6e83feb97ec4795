/*
 * Wraps native strings and native name/type pairs as managed objects.
 * Internal_NativeString_IDisposable holds a pointer to a native string. It reads the string's
 * bytes through Internal_NativeApi in ToString and frees it through the same API on release, while
 * clones share the pointer without owning it. Internal_TracingObject is a value-style name/type
 * pair built from a native struct. It is compared and hashed by runtime type, name and type, and
 * can parse a version out of its name.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Runtime.CompilerServices;
using System.Threading;

namespace Iron.Ocr.Extensions
{
    internal partial class Internal_NativeString_IDisposable : Internal_NativeString_Base
    {
        public Internal_NativeString_IDisposable(nint nativeHandle, bool ownsHandle = true)
        : base(nativeHandle, ownsHandle)
        {
        }
        public unsafe Internal_NativeString_IDisposable(Internal_NativeStructs.NativeString* constDataPointer, bool ownsHandle = true)
        : base((IntPtr)(void*)constDataPointer, ownsHandle)
        {
        }
        /// <summary>
        /// Builds the native string from srcString via CreateNative and passes ownsHandle true, so
        /// this instance is the owner of that native string.
        /// </summary>
        public unsafe Internal_NativeString_IDisposable(string srcString)
        : this(CreateNative(srcString), true)
        {
        }
        /// <summary>
        /// Each read returns a new wrapper, made with ownsHandle false, over the pointer of one
        /// cached owning instance; the cached native string itself is created only once.
        /// </summary>
        public static Internal_NativeString_IDisposable NewOnNativeHeap
        {
            get => newOnNativeHeap.Value.CloneCreate();
        }
        public static Internal_NativeString_IDisposable NewOnHeap
        {
            get => newOnHeap.Value.CloneCreate();
        }
        public Internal_NativeString_IDisposable CloneCreate()
        {
            this.Internal_ThrowIfDisposed();
            // Shares the same native pointer but passes ownsHandle false, leaving ownership with
            // this instance; throws first if this wrapper is already disposed.
            return new Internal_NativeString_IDisposable(as_ImplicitnativeDataPointer, false);
        }
        public override unsafe string ToString()
        {
            this.Internal_ThrowIfDisposed();
            // Gets the byte pointer of the native string's data and hands it to the helper for
            // conversion, so the text reflects the native contents at the time of the call.
            byte* data = Internal_NativeApi.Instance.GetStringData(
                (Internal_NativeStructs.NativeString*)(void*)(IntPtr)as_ImplicitnativeDataPointer);
            return Internal_NativeStringHelper.ToManaged((IntPtr)(void*)data);
        }
        protected override unsafe void ReleaseNative()
        {
            Internal_NativeApi.Instance.FreeString(
                (Internal_NativeStructs.NativeString*)(void*)(IntPtr)as_ImplicitnativeDataPointer);
        }
        /// <summary>
        /// ExecutionAndPublication makes the factory run only once, even if several threads read
        /// Value for the first time concurrently.
        /// </summary>
        private static Lazy<Internal_NativeString_IDisposable> newOnNativeHeap = new Lazy<Internal_NativeString_IDisposable>(() => new Internal_NativeString_IDisposable("IronTesseractApi"), LazyThreadSafetyMode.ExecutionAndPublication);
        private static Lazy<Internal_NativeString_IDisposable> newOnHeap = new Lazy<Internal_NativeString_IDisposable>(() =>
            new Internal_NativeString_IDisposable("example.samplepagesubmit.html"), LazyThreadSafetyMode.ExecutionAndPublication);
    }

    internal class Internal_TracingObject :
    System.IEquatable<Internal_TracingObject>
    {
        private string name;
        private string type;
        protected Internal_TracingObject(Internal_TracingObject copy)
        {
            this.name = copy.name;
            this.type = copy.type;
        }
        public Internal_TracingObject(string name, string type)
        {
            this.name = name;
            this.type = type;
        }
        protected virtual Type RuntimeType => typeof(Internal_TracingObject);
        public string Name
        {
            get => this.name;
            set => this.name = value;
        }
        public string Type
        {
            get => this.type;
            set => this.type = value;
        }
        public static unsafe Internal_TracingObject CreateFromNative(in Internal_NativeStructs.NativeNamedType objectIn)
        {
            // The struct arrives by read-only reference; both of its pointers are converted to
            // managed strings before the pair is built.
            var name = Internal_NativeStringHelper.ToManaged((IntPtr)(void*)objectIn.NamePointer);
            var typeName = Internal_NativeStringHelper.ToManaged((IntPtr)(void*)objectIn.TypePointer);
            return new Internal_TracingObject(name, typeName);
        }
        internal int GetConfigHashCode()
        {
            // Example: version 2024.1.0 gives major 2024 & 999 = 992, then 992 * 999 + 1 * 1001 +
            // 0 = 992009.
            var version = this.GetNativeVersion();
            var major = version.Major & 999;
            var minor = version.Minor % 1001;
            var build = version.Build % 1001;
            return major * 999 + minor * 1001 + build;
        }
        internal Version GetNativeVersion()
        {
            try
            {
                // Needs at least seven comma-separated parts. Parts 0 and 1 become major and
                // minor, and the text before '=' in part 4 becomes the patch. For example,
                // "3,2,a,b,5=x,c,d" yields 3.2.5.0.
                var splittedName = this.Name.Split(',');
                if (splittedName.Length < 7)
                {
                    Console.WriteLine("Type name \"" + this.Name + "\" have wrong format. Couldn't get the version of the related logger. Use last version as default.");
                    return new Version(2024, 1, 0, 0);
                }
                var major = int.Parse(splittedName[0]);
                var minor = int.Parse(splittedName[1]);
                var thirdParts = splittedName[4];
                var patch = int.Parse(thirdParts.Split('=')[0]);
                return new Version(major, minor, patch, 0);
            }
            catch (Exception)
            {
                Console.WriteLine();
                // Any parse or index failure falls back to the same default version as the
                // short-name branch.
                return new Version(2024, 1, 0, 0);
            }
        }
        public override string ToString()
        {
            var result = new System.Text.StringBuilder();
            result.Append(nameof(Internal_TracingObject));
            result.Append('{');
            bool notfirst;
            // The base PrintMembers returns true, so the output gains a comma before the closing
            // brace, as in Internal_TracingObject{"Name":a,"Type":b,}. Values are appended
            // unquoted.
            notfirst = PrintMembers(result);
            if (notfirst)
                result.Append(',');
            result.Append('}');
            return result.ToString();
        }
        protected virtual bool PrintMembers(System.Text.StringBuilder toFill)
        {
            RuntimeHelpers.EnsureSufficientExecutionStack();
            toFill.Append("\"Name\":");
            toFill.Append(this.Name);
            toFill.Append(",\"Type\":");
            toFill.Append(this.Type);
            return true;
        }
        public static bool operator !=(Internal_TracingObject left, Internal_TracingObject right)
        {
            return !(left == right);
        }
        public static bool operator ==(Internal_TracingObject left, Internal_TracingObject right)
        {
            // Same reference, including both null, is equal; otherwise a null left side is
            // unequal, and a non-null left side delegates to Equals.
            if ((object)left != (object)right)
            {
                if ((object)left != null)
                    return left.Equals(right);
                return false;
            }
            return true;
        }
        public override int GetHashCode()
        {
            // Combines the same three values that Equals compares, so objects that compare equal
            // always produce the same hash.
            return (((EqualityComparer<Type>.Default.GetHashCode(this.RuntimeType) * -1521134295) + EqualityComparer<string>.Default.GetHashCode(this.name)) * -1521134295) + EqualityComparer<string>.Default.GetHashCode(this.type);
        }
        public override bool Equals(
        object? otherObject)
        {
            return this.Equals(otherObject as Internal_TracingObject);
        }
        public virtual bool Equals(
        Internal_TracingObject? otherObject)
        {
            if ((object)this != (object)otherObject)
            {
                // Instances whose RuntimeType differs never compare equal, even with matching name
                // and type; both strings are compared with the default string comparer.
                if ((object)otherObject != null && this.RuntimeType == otherObject.RuntimeType && EqualityComparer<string>.Default.Equals(name, otherObject.name))
                    return EqualityComparer<string>.Default.Equals(type, otherObject.type);
                return false;
            }
            return true;
        }
        public virtual Internal_TracingObject CloneCreate()
        {
            // Goes through the protected copy constructor, so the clone starts with the same name
            // and type values; overriding types can return their own type.
            return new Internal_TracingObject(this);
        }
        public void DeconstructTo(out string outName, out string outType)
        {
            outName = this.Name;
            outType = this.Type;
        }
    }
}
