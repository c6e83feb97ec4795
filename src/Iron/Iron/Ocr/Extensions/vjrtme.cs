/*
 * Declares five enums whose members take implicit values counting up from zero, so reordering or
 * inserting members changes the stored numeric values; BinaryState is internal, the others public.
 */
namespace Iron.Ocr.Extensions;

public enum vjrtzy
{
    oxejbw,
    oxejbx,
    oxejby,
    oxejbz
}

/// <summary>
/// knwuqj, value 1, is the default for the optional parameters in vjrtzq.
/// </summary>
public enum vjrtzw
{
    knwuqi,
    knwuqj,
	knwuqk,
    knwuql,
    knwuqm,
	knwuqn,
}

internal enum BinaryState
{
	First,
    Second,
}

public enum vjrtzt
{
	hqlkwd,
    hqlkwe,
    hqlkwf,
    hqlkwg,
    hqlkwh,
    hqlkwi,
    hqlkwj,
    hqlkwk,
}

public enum vjrtzz
{
    qyhllt,
    qyhllu,
    qyhllv,
}

public enum vjrtzs
{
	cncndr,
    cncnds,
    cncndt,
    cncndu,
    cncndv,
    cncndw,
    cncndx,
    cncndy,
    cncndz,
    cncnea,
    cncneb,
    cncnec,
    cncned,
    cncnee,
}
