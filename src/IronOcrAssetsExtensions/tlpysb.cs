/*
 * Keeps a per-Type string cache behind one lock, stamping each entry with the UTC time it was
 * written. An entry counts as live only while that stamp plus the configured span is still ahead
 * of now. Reads return only live entries, and writes are skipped while an entry is live, so a
 * value stays until it expires. Object lookups try tlpyus.rgywif first, then the parent provider.
 */
namespace IronOcr.Assets.Extensions;

using System;
using System.Collections.Generic;
using System.Threading;

internal abstract class tlpysb : tlpyub, tlpyur
{
    /// <summary>
    /// Written together with cacheTimes under syncRoot, so every cached value has a matching
    /// timestamp.
    /// </summary>
    private Dictionary<Type, string> cachedValues;
    private Dictionary<Type, DateTime> cacheTimes;
    private tlpyua cacheSettings;
    private object syncRoot;
    private tlpyub parent;

    public abstract string qacfov { get; }

    public tlpyub qacfot
    {
        get => this.parent;
        set => this.parent = value;
    }
    public tlpyua qacfou
    {
        get => this.cacheSettings;
        set => this.cacheSettings = value;
    }

    public tlpysb()
    {
        this.syncRoot = new object();
        this.cachedValues = new Dictionary<Type, string>();
        this.cacheTimes = new Dictionary<Type, DateTime>();
        this.cacheSettings = new tlpyua();
    }

    public virtual string vtlwtb(Type type)
    {
        if (type == (Type)null)
        {
            throw new ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("", 57769), tlqbmv.cxgscu(44)));
        }
        object obj = this.syncRoot;
        bool lockTaken = false;
        try
        {
            Monitor.Enter(obj, ref lockTaken);
            // With no settings or no span set, vgnsyp is false, so this returns null even after a
            // value was stored.
            if (this.vgnsyp(type))
            {
                string result;
                if (this.cachedValues.TryGetValue(type, out result))
                {
                    return result;
                }
            }
            return null;
        }
        finally
        {
            if (lockTaken)
            {
                Monitor.Exit(obj);
            }
        }
    }

    public virtual void vtlwtc(Type type, string value)
    {
        if (type == (Type)null)
        {
            throw new ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("", 61046), tlqbmv.cxgscu(45)));
        }
        object obj = this.syncRoot;
        bool lockTaken = false;
        try
        {
            Monitor.Enter(obj, ref lockTaken);
            // Example: with a five-minute span and an entry written at 10:00, a write at 10:03 is
            // ignored, while a write at 10:06 replaces the value and restamps it.
            if (!this.vgnsyp(type))
            {
                this.cachedValues[type] = value;
                this.cacheTimes[type] = DateTime.UtcNow;
            }
        }
        finally
        {
            if (lockTaken)
            {
                Monitor.Exit(obj);
            }
        }
    }

    public virtual object vgnsyo(Type type)
    {
        object obj = tlpyus.rgywif.vgnsyo(type);
        if (obj != null)
        {
            return obj;
        }
        tlpyub parentProvider = this.qacfot;
        // The parent is asked only when the first lookup returned null.
        if (parentProvider != null)
        {
            return parentProvider.vgnsyo(type);
        }
        return null;
    }

    protected virtual bool vgnsyp(Type type)
    {
        tlpyua settings = this.qacfou;
        if (settings != null)
        {
            TimeSpan? timeSpan = settings.rmfbcw;
            if (timeSpan.HasValue)
            {
                DateTime dateTime;
                if (this.cacheTimes.TryGetValue(type, out dateTime))
                {
                    timeSpan = settings.rmfbcw;
                    // The comparison is strict, so an entry stops being live exactly at write time
                    // plus span.
                    return dateTime.Add(timeSpan.Value) > DateTime.UtcNow;
                }
            }
        }
        return false;
    }
}
