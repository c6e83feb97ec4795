/*
 * Holds a mutable record for one asset (identifiers, version, checksum and raw bytes) and declares
 * an abstract resolver that turns a name, type and state object into a result. The copy
 * constructor duplicates an entry without sharing its byte buffer.
 */
namespace IronOcr.Assets.Extensions;

using System;

internal sealed class AssetEntry
{
    private string id;

    private string source;

    private string version;

    private string name;

    private string checksum;

    /// <summary>
    /// May be null; the copy constructor then leaves the copy's buffer null too.
    /// </summary>
    private byte[] data;

    public string Id
    {
        get
        {
            return id;
        }

        set
        {
            id = value;
        }
    }

    public string Source
    {
        get
        {
            return source;
        }

        set
        {
            source = value;
        }
    }

    public string Version
    {
        get
        {
            return version;
        }

        set
        {
            version = value;
        }
    }

    public string Name
    {
        get
        {
            return name;
        }

        set
        {
            name = value;
        }
    }

    public string Checksum
    {
        get
        {
            return checksum;
        }

        set
        {
            checksum = value;
        }
    }

    public byte[] Data
    {
        get
        {
            return data;
        }

        set
        {
            data = value;
        }
    }

    public AssetEntry()
    {

    }

    /// <summary>
    /// Throws ArgumentNullException when other is null; string fields are copied by reference,
    /// which is harmless because strings are immutable.
    /// </summary>
    public AssetEntry(AssetEntry other)
    {
        if (other == null)
        {
            throw new ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("ᕨᕳᕯᕢᕵ", 63137), tlqbmv.cxgscu(317)));
        }

        id = other.Id;
        source = other.Source;
        version = other.Version;
        name = other.Name;
        checksum = other.Checksum;
        if (other.Data != null)
        {
            // Clone makes a new array, so writing to this entry's bytes leaves other's array
            // unchanged.
            data = (byte[])other.Data.Clone();
        }
    }
}

internal abstract class AssetResolver
{
    protected AssetResolver()
    {
    }

    /// <summary>
    /// Subclasses supply all lookup behavior; this base defines no default.
    /// </summary>
    public abstract tlpywr Resolve(string name, Type type, object state);
}
