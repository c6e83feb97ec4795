/*
 * License record: owner, company, dates, type and edition are settable, the key is read-only, and
 * the name, domain, product, module and feature collections are get-only.
 */
using System;
using System.Collections.Generic;

namespace IronOcr.Assets.Extensions
{
    internal interface ILicense
    {
        #region Properties

        string Owner { get; set; }

        string Company { get; set; }

        string LicenseKey { get; }

        /// <summary>
        /// The dates are nullable, so an unset date reads as null rather than DateTime.MinValue.
        /// </summary>
        DateTime? IssueDate { get; set; }

        DateTime? ExpiryDate { get; set; }

        DateTime? SupportExpiryDate { get; set; }

        #endregion Properties

        #region Collections

        ICollection<string> ProductNames { get; }

        ICollection<string> DomainNames { get; }

        ICollection<tlpyyw> Products { get; }

        ICollection<tlpyyx> Modules { get; }

        ICollection<tlpywr> Features { get; }

        #endregion Collections

        #region Types

        tlpyze LicenseType { get; set; }

        tlpyzi Edition { get; set; }

        #endregion Types
    }
}
