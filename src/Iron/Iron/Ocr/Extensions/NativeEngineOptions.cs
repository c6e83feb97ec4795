/*
 * Defines an options block for passing to native code: flags, a mode, a handle and numeric
 * settings, each given a starting value by the constructor.
 */
using System;

using System.Runtime.InteropServices;

namespace Iron.Ocr.Extensions;

/// <summary>
/// Sequential layout keeps fields in declared order, so reordering or adding fields changes the
/// layout the native side reads.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal struct NativeEngineOptions
{
	internal uint Flags;

	internal int Mode;

	internal IntPtr Handle;

	internal double Maximum;

	internal double Minimum;

	internal double Scale;

	internal double Growth;

	internal double StepX;

	internal double StepY;

	internal double ToleranceX;

	internal double ToleranceY;

	internal double ToleranceZ;

	internal int Enabled;

	/// <summary>
	/// Runs only for new NativeEngineOptions(); default values and array elements skip it and stay
	/// all zero.
	/// </summary>
	public NativeEngineOptions()
	{
		StepX = tetjmj.ahrtgh(1);
		StepY = tetjmj.ahrtgh(1);
		ToleranceX = tetjmj.ahrtgh(1);
		ToleranceY = tetjmj.ahrtgh(1);
		ToleranceZ = tetjmj.ahrtgh(1);
		Flags = (uint)tetjmj.ahrtge(0);
		Mode = tetjmj.ahrtge(0);
		Handle = IntPtr.Zero;
		Maximum = tetjmj.ahrtgh(1);
		Minimum = tetjmj.ahrtgh(1);
		Scale = tetjmj.ahrtgh(1);
		Growth = tetjmj.ahrtgh(1);
		Enabled = tetjmj.ahrtge(1);
	}
}
