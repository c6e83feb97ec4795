/*
 * Value record pairing one ueubxr label with its list of dlt points.
 */
using System.Collections.Generic;
using OpenCvSharp;

namespace Iron.Ocr.Extensions;

internal record struct LabeledPoints(ueubxr Label, List<dlt> Points);
