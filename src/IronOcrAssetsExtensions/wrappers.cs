/*
 * Wraps native resources in a dispose pattern, carries per-result data, and holds the asset root
 * folder and language settings. DisposableBase runs the subclass's Dispose(bool) from Dispose() or
 * the finalizer, and NativeHandle builds on it to query and release an unmanaged pointer through
 * an api object. AssetFolders copies a newly set root into three other static locations. The
 * language classes keep values fixed once their constructors set them.
 */
using System;
using System.Security;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;
using System.Diagnostics;

namespace IronOcr.Assets.Extensions
{
    internal abstract class DisposableBase : IDisposable
    {
        /// <summary>
        /// The Disposed accessors retry Interlocked.CompareExchange until the delegate is unchanged
        /// between read and swap, so concurrent subscriptions are not lost. Dispose() calls
        /// Dispose(true) while IsDisposed is still false, suppresses finalization, and then marks
        /// the object disposed and raises Disposed. The finalizer only calls Dispose(false), so it
        /// neither sets the flag nor raises the event. ThrowIfDisposed throws
        /// ObjectDisposedException once the flag is set.
        /// </summary>
        private static readonly TraceSource traceSource = new TraceSource(tlqbmy.cxgscu("", 62007)); private bool isDisposed; private EventHandler<EventArgs> disposedHandler; public event EventHandler<EventArgs> Disposed { add { EventHandler<EventArgs> p = disposedHandler; while (true) { EventHandler<EventArgs> a = p, b = a, q; q = System.Threading.Interlocked.CompareExchange(ref disposedHandler, (EventHandler<EventArgs>)Delegate.Combine(b, value), a); p = q; if ((object)q == (object)a) { break; } } } remove { EventHandler<EventArgs> p = disposedHandler; while (true) { EventHandler<EventArgs> a = p, b = a, q; q = System.Threading.Interlocked.CompareExchange(ref disposedHandler, (EventHandler<EventArgs>)Delegate.Remove(b, value), a); p = q; if ((object)q == (object)a) { break; } } } } protected abstract void Dispose(bool disposing); protected DisposableBase() { this.IsDisposed = false; } ~DisposableBase() { this.Dispose(false); } public void Dispose() { this.Dispose(true); GC.SuppressFinalize(this); this.IsDisposed = true; if (this.disposedHandler != null) { this.disposedHandler(this, EventArgs.Empty); } } public bool IsDisposed { get { return isDisposed; } private set { isDisposed = value; } } protected virtual void ThrowIfDisposed() { if (this.IsDisposed) { throw new ObjectDisposedException(ToString()); } }
    }
    internal sealed class NativeHandle : DisposableBase
    {
        /// <summary>
        /// A zero pointer makes HasData false, GetScore return a default score and GetText return
        /// an empty string. Otherwise HasData reads a count from the api and reinterprets it as
        /// unsigned, so any non-zero value counts as data. Dispose(bool) releases a non-zero handle
        /// whatever the disposing flag, so the finalizer path also frees it.
        /// </summary>
        private readonly HandleRef handle; private tlpzmw api; internal NativeHandle(IntPtr handle, tlpzmw api) { this.api = api; this.handle = new HandleRef(this, handle); } public bool HasData() { this.ThrowIfDisposed(); return this.handle.Handle != IntPtr.Zero && unchecked((uint)this.api.wprnnf(this.handle)) > 0u; } public float GetScore() { this.ThrowIfDisposed(); return this.handle.Handle != IntPtr.Zero ? this.api.wprnnh(this.handle) : tlqbmv.rdz(0); } public string GetText() { this.ThrowIfDisposed(); return this.handle.Handle != IntPtr.Zero ? tlpzoe.kpusjp(this.api, this.handle) : string.Empty; } protected override void Dispose(bool disposing) { var current = this.handle; if (current.Handle != IntPtr.Zero) { this.api.wprnne(this.handle); } }
    }
    /// <summary>
    /// Read-only value that pairs a source, region, category and score; constructor parameters a, b
    /// and c map to Region, Category and Score in that order.
    /// </summary>
    internal struct ResultEntry
    {
        private tlpzmg source;
        private tlpzmm region;
        private tlpzmn category;
        private float score;
        public ResultEntry(tlpzmg source, tlpzmm a, tlpzmn b, float c)
        {
            this.source = source;
            this.region = a;
            this.category = b;
            this.score = c;
        }
        public tlpzmg Source
        {
            get
            {
                return source;
            }
        }
        public tlpzmm Region
        {
            get
            {
                return region;
            }
        }
        public tlpzmn Category
        {
            get
            {
                return category;
            }
        }
        public float Score
        {
            get
            {
                return score;
            }
        }
    }

    internal static class AssetFolders
    {
        public static string RootFolder
        {
            get
            {
                return rootFolder;
            }
            // After assigning, the setter replaces two lists held by other classes with fresh
            // single-entry lists of the new root and sets a third string field, so those consumers
            // see only this folder.
            set
            {
                if (System.IO.Directory.Exists(rootFolder) == false)
                {
                    Console.WriteLine(System.String.Concat(tlqbmy.cxgscu("", 60815), rootFolder, tlqbmy.cxgscu("", 60150)));
                }
                rootFolder = value;
                tlpzmy.piqxfv = new System.Collections.Generic.List<string>() { rootFolder };
                tlpzna.wkkuwg = new System.Collections.Generic.List<string>() { rootFolder };
                tlpzms.buoyru = rootFolder;
            }
        }
        /// <summary>
        /// Defaults to the application domain's base directory until the setter runs.
        /// </summary>
        private static string rootFolder = System.AppDomain.CurrentDomain.BaseDirectory;
    }
    internal sealed class LanguageSelection
    {
        /// <summary>
        /// Parameters a to d map in order to Language, OptionA, OptionB and Count, and their
        /// private setters keep them fixed after construction.
        /// </summary>
        private LanguageDefinition language; private bool optionA; private bool optionB; private int count; public LanguageDefinition Language { get { return language; } private set { language = value; } } public bool OptionA { get { return optionA; } private set { optionA = value; } } public bool OptionB { get { return optionB; } private set { optionB = value; } } public int Count { get { return count; } private set { count = value; } } public LanguageSelection(LanguageDefinition a, bool b, bool c, int d) { this.Language = a; this.OptionA = b; this.OptionB = c; this.Count = d; }
    }
    /// <summary>
    /// Constructor parameters a to g map in order to Name, Index and OptionA through OptionE, with
    /// OptionE false unless given.
    /// </summary>
    internal sealed class LanguageDefinition { private string name; private int index; private bool optionA; private bool optionB; private bool optionC; private bool optionD; private bool optionE; internal LanguageDefinition(string a, int b, bool c, bool d, bool e, bool f, bool g = false) { this.Name = a; this.Index = b; this.OptionA = c; this.OptionB = d; this.OptionC = e; this.OptionD = f; this.OptionE = g; } public string Name { get { return name; } private set { name = value; } } public int Index { get { return index; } private set { index = value; } } public bool OptionA { get { return optionA; } private set { optionA = value; } } public bool OptionB { get { return optionB; } private set { optionB = value; } } public bool OptionC { get { return optionC; } private set { optionC = value; } } public bool OptionD { get { return optionD; } private set { optionD = value; } } public bool OptionE { get { return optionE; } private set { optionE = value; } } }
}
