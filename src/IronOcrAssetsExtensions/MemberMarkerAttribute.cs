/*
 * Declares an internal, sealed, parameterless attribute that can be applied once to a property or
 * field and is inherited.
 */
using IronOcr.Assets.Extensions;
using System;

namespace IronOcr.Assets.Extensions
{
	[global::System.AttributeUsage(global::System.AttributeTargets.Property | global::System.AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
	internal sealed class MemberMarkerAttribute : global::System.Attribute
	{
		public MemberMarkerAttribute()
			: base()
		{
		}
	}
}
