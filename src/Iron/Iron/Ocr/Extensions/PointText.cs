/*
 * Value record pairing a dlt point with a text string.
 */
using OpenCvSharp;

namespace Iron.Ocr.Extensions;

internal record struct PointText(dlt Point, string Text);
