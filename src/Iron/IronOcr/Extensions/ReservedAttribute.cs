/*
 * Empty sealed attribute carrying no data, itself tagged with InternalMarker.
 */
using System;

namespace IronOcr.Extensions
{
	[InternalMarker]
	internal sealed class ReservedAttribute : Attribute
	{
	}
}
