/*
 * Holds one step of a point-path search: the path so far, the current dlt point and the remaining
 * candidates.
 */
using System.Collections.Generic;
using OpenCvSharp;

namespace Iron.Ocr.Extensions;

internal class PointPathState
{
	internal List<dlt> Path { get; set; }

	internal dlt Current { get; set; }

	internal List<dlt> Candidates { get; set; }

	internal PointPathState(List<dlt> path, dlt current, List<dlt> candidates)
	{
		Path = path;
		Current = current;
		// Candidates is copied, so removing candidates here leaves the caller's list intact. Path
		// stays shared with the caller.
		Candidates = new List<dlt>(candidates);
	}

	internal PointPathState(PointPathState other)
	{
		Path = other.Path;
		Current = other.Current;
		// Unlike the other constructor, this shares both lists with other, so changes through
		// either object show in both.
		Candidates = other.Candidates;
	}
}
