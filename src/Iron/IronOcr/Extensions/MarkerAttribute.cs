/*
 * Defines an internal, data-free attribute that marks a property or field, at most once per
 * member.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Drawing.Imaging;
using System.Xml.Serialization;

namespace IronOcr.Extensions
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    sealed class MarkerAttribute : Attribute
    {
        /// <summary>
        /// It takes no arguments, so only the attribute's presence on a member carries meaning.
        /// </summary>
        public MarkerAttribute() { }
    }
}
