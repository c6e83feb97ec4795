/*
 * Pairs a pdcjsh key with a list of dmb contours.
 */
using System.Collections.Generic;
using OpenCvSharp;

namespace Iron.Ocr.Extensions;

internal record struct ContourGroup(pdcjsh Key, List<dmb> Contours);
