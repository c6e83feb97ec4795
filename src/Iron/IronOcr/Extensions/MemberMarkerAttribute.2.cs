/*
 * Declares an attribute that marks fields or properties, at most once each, and carries no data.
 */
using System;

namespace IronOcr.Extensions
{
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false)]
	internal sealed class MemberMarkerAttribute : Attribute
	{
		public MemberMarkerAttribute()
		{
		}
	}
}
