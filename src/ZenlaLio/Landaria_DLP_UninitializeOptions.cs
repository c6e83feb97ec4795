/*
 * Wraps the uninitialize settings in a public class whose properties read and write a sequential
 * interop struct, so the struct can be passed to native code while callers see a mode and a uint
 * grace time.
 */
namespace ZenlaLio
{
	using System;
	using System.Runtime.InteropServices;

	public enum Landaria_DLP_Uninit_Mode
	{
		LANDARIA_UNINIT_NONE = 0,
		/// <summary>
		/// LANDARIA_UNINIT_MAX_OPTION shares the value 1 with this option, so both names compare
		/// equal.
		/// </summary>
		LANDARIA_UNINIT_ERROR_OUTSTANDING_EVALUATIONS = 1,

		// Not part of the public options
		LANDARIA_UNINIT_MAX_OPTION = 1
	};

	public class Landaria_DLP_UninitializeOptions
	{
		[StructLayout(LayoutKind.Sequential)]
		internal struct Landaria_DLP_UninitializeOptions_Interop
		{
			public Landaria_DLP_Uninit_Mode uninitMode;
			public UIntPtr graceTimeForEvaluations;
		};

		internal Landaria_DLP_UninitializeOptions_Interop m_UninitializeOptions;

		public Landaria_DLP_UninitializeOptions(Landaria_DLP_Uninit_Mode uninitMode_, uint graceTimeForEvaluations_)
		{
			this.uninitMode = uninitMode_;
			this.graceTimeForEvaluations = graceTimeForEvaluations_;
		}
			
		public Landaria_DLP_Uninit_Mode uninitMode
		{
			get
			{
				return this.m_UninitializeOptions.uninitMode;
			}

			set
			{
				this.m_UninitializeOptions.uninitMode = value;
			}
		}

		public uint graceTimeForEvaluations
		{
			get
			{
				// Throws LandariaException if the stored UIntPtr exceeds uint.MaxValue, which is
				// possible only in a 64-bit process, instead of silently truncating on the cast.
				UIntPtrOperations.VerifyValueFitsinUint(this.m_UninitializeOptions.graceTimeForEvaluations);
				return (uint) this.m_UninitializeOptions.graceTimeForEvaluations;
			}

			set
			{
				// Widening a uint to UIntPtr never loses data.
				this.m_UninitializeOptions.graceTimeForEvaluations = new UIntPtr(value);
			}
		}
	}

}
