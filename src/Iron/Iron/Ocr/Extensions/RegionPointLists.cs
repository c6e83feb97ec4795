/*
 * Value record holding two separate lists of RegionPoint values.
 */
using System.Collections.Generic;

namespace Iron.Ocr.Extensions;

internal record struct RegionPointLists(List<RegionPoint> First, List<RegionPoint> Second);
