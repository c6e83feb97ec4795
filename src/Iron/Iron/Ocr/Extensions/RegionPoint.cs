/*
 * Value record pairing a dkt region with a dlt point.
 */
using OpenCvSharp;

namespace Iron.Ocr.Extensions;

internal record struct RegionPoint(dkt Region, dlt Point);
