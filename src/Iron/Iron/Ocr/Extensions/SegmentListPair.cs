/*
 * Value-typed record holding two lists of pdcjsj values.
 */
using System.Collections.Generic;

namespace Iron.Ocr.Extensions;

internal record struct SegmentListPair(List<pdcjsj> First, List<pdcjsj> Second);
