/*
 * Empty sealed attribute with no members, applied to itself as a marker.
 */
using System;

namespace IronOcr.Extensions
{
	[InternalMarker]
	internal sealed class InternalMarkerAttribute : Attribute
	{
	}
}
