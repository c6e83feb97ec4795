namespace IronOcr.Assets.Extensions;

using System;
using System.Collections.Generic;
using System.ComponentModel;

/// <summary>
/// A <see cref="License"/> that passes every license detail through to a wrapped license.
/// </summary>
internal sealed class tlpysa : License, tlpyzc
{
    private tlpyzc innerLicense;

    /// <summary>
    /// Initializes a new instance of the <see cref="tlpysa"/> class.
    /// </summary>
    /// <param name="license">
    /// The license whose details are exposed.
    /// </param>
    /// <exception cref="System.ArgumentNullException">
    /// The <paramref name="license"/> parameter is <see langword="null"/>.
    /// </exception>
    public tlpysa(tlpyzc license)
    {
        if (license != null)
        {
            this.innerLicense = license;
            return;
        }
        throw new ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("", 62874), tlqbmv.cxgscu(35)));
    }
    /// <summary>
    /// Releases all resources used by this <see cref="License"/> component.
    /// </summary>
    ~tlpysa() => this.Dispose(tlqbmv.cxgscu(1) != 0);

    /// <summary>
    /// Gets the users assigned to the license.
    /// </summary>
    public ICollection<string> wxbxeo
    {
        get => this.innerLicense.wxbxeo;
    }
    /// <summary>
    /// Gets the domains assigned to the license.
    /// </summary>
    public ICollection<string> wxbxep
    {
        get => this.innerLicense.wxbxep;
    }
    /// <summary>
    /// Gets or sets the date the license was issued.
    /// </summary>
    public DateTime? wxbxek
    {
        get => this.innerLicense.wxbxek;
        set => this.innerLicense.wxbxek = value;
    }
    /// <summary>
    /// Gets or sets the license expiration date.
    /// </summary>
    public DateTime? wxbxel
    {
        get => this.innerLicense.wxbxel;
        set => this.innerLicense.wxbxel = value;
    }
    /// <summary>
    /// Gets the additional license details.
    /// </summary>
    public ICollection<tlpyyw> wxbxeq
    {
        get => this.innerLicense.wxbxeq;
    }
    /// <summary>
    /// Gets the features assigned to the license.
    /// </summary>
    public ICollection<tlpyyx> wxbxer
    {
        get => this.innerLicense.wxbxer;
    }

    /// <summary>
    /// Gets or sets a name that identifies the license instance.
    /// </summary>
    public string wxbxeh
    {
        get => this.innerLicense.wxbxeh;
        set => this.innerLicense.wxbxeh = value;
    }

    /// <summary>
    /// Gets or sets a value representing the last time when the license was validated.
    /// </summary>
    public DateTime? wxbxej
    {
        get => this.innerLicense.wxbxej;
        set => this.innerLicense.wxbxej = value;
    }
    /// <summary>
    /// Gets or sets the declared kind of license used by the product.
    /// </summary>
    public tlpyze wxbxem
    {
        get => this.innerLicense.wxbxem;
        set => this.innerLicense.wxbxem = value;
    }

    /// <summary>
    /// Gets the license key.
    /// </summary>
    public override string LicenseKey
    {
        get => this.innerLicense.LicenseKey;
    }
    /// <summary>
    /// Gets or sets a value that indicates how the license is validated.
    /// </summary>
    public tlpyzi wxbxen
    {
        get => this.innerLicense.wxbxen;
        set => this.innerLicense.wxbxen = value;
    }
    /// <summary>
    /// Gets the exceptions associated with a failed license validation.
    /// </summary>
    public ICollection<tlpywr> wxbxes
    {
        get => this.innerLicense.wxbxes;
    }
    /// <summary>
    /// Gets or sets an identifier for the base licensed product.
    /// </summary>
    public string wxbxei
    {
        get => this.innerLicense.wxbxei;
        set => this.innerLicense.wxbxei = value;
    }

    /// <summary>
    /// Releases all resources used by the <see cref="License"/>.
    /// </summary>
    public override void Dispose()
    {
        this.Dispose(tlqbmv.cxgscu(0) != 0);
        GC.SuppressFinalize(this);
    }

    private void Dispose(bool disposing)
    {
        if (disposing && this.innerLicense is IDisposable)
        {
            ((IDisposable)(object)this.innerLicense).Dispose();
        }
    }
}
