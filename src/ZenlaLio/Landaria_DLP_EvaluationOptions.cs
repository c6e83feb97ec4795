using System;
using System.Runtime.InteropServices;

namespace ZenlaLio
{
	/*!
	 *	\brief	A class which configures the Landaria DLP evaluation behavior.
	 */
	public class Landaria_DLP_EvaluationOptions
	{
		/*!
		 *	\brief	A constant which can be used to specify no limit when specifying maxRegexMatches or maxEvaluationTime.
		 *			This constant can also be passed to getMaxRegexMatches and getMaxEvaluationTime to check the
		 *			maximum number of regex matches to be found and the maximum evaluation time.
		 */
		public const UInt32 LANDARIA_REGEX_NO_LIMIT = 0xFFFFFFFF;	// This constant matches LANDARIA_REGEX_NO_LIMIT in the C API.

		/*!
		 *	\brief	The per-evaluation configuration options to use when calling Landaria_DLP_Evaluate.
		 *	
		 *	A member field is used instead of an automatic property because we want to read the defaults from the C API
		 *	and define this in a single place.  
		 *	
		 *	The customer shouldn't access this member variable.
		 */
		internal Landaria_DLP_EvaluationOptions_Interop m_EvaluationOptions;

		/// <summary>
		/// The layout must match the C options structure field for field, because it is passed by
		/// reference to the engine.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		internal struct Landaria_DLP_EvaluationOptions_Interop
		{
			/*!
			 *	\brief	Bit field indicating what to include in the evaluation.
			 */
			public Landaria_DLP_EvaluateFlags evaluateFlags;
			/*!
			 *	\brief	The maximum number of regex matches to return when executing a regex.	
			 *			LANDARIA_REGEX_NO_LIMIT can be used to specify no limit.
			 */
			public UIntPtr maxRegexMatches;
			/*!
			 *	\brief	The number of milliseconds after which a regular expression 
			 *			match operation should time out.
			 *			LANDARIA_REGEX_NO_LIMIT can be used to specify no limit.
			 */
			public UIntPtr maxEvaluationTime;
			/*!
			 *	\brief	The minimum buffer size to use to hold the regular expression parameters read from the matched region.
			 *			This should take into account the number of capture groups in the regular expression.
			 */
			public UIntPtr workingBufferSize;
		}

		/*!
		 *	\brief	Constructor.
		 *
		 *	Initializes with default values.
		 */
		public Landaria_DLP_EvaluationOptions()
		{
			// The engine fills in its own defaults, so default values are defined in one place
			// only.
			m_EvaluationOptions = new Landaria_DLP_EvaluationOptions_Interop();
			Landaria_DLP_ErrorCodes nInitResult = (Landaria_DLP_ErrorCodes)(Landaria_DlpEngine.Landaria_DLP_InitializeEvaluationOptions(ref m_EvaluationOptions));
			if (nInitResult != Landaria_DLP_ErrorCodes.LANDARIA_SUCCESS)
			{
				// The numeric code is printed next to the name so that codes without a matching
				// enum member can still be identified.
				System.Console.WriteLine("Failed to initialize Landaria_DLP_EvaluationOptions with default values.  Result code: " + nInitResult + " (" + (Int32)nInitResult + ")");
				throw new LandariaException(nInitResult, "Failed to initialize Landaria_DLP_EvaluationOptions with default values.");
			}
		}

		/*!
		 *	\brief	Bit field indicating what to include in the evaluation.
		 */
		public Landaria_DLP_EvaluateFlags evaluateFlags
		{
			get { return m_EvaluationOptions.evaluateFlags; }
			set { m_EvaluationOptions.evaluateFlags = value; }
		}

		/*!
		 *	\brief	The maximum number of regex matches to return when executing a regex.
		 *			This should generally be set to avoid a performance cost of excessive 
		 *			regex matches.  allocateForEvaluation will use this value to preallocate 
		 *			memory to avoid memory reallocations while building the Evaluation.
		 *			LANDARIA_REGEX_NO_LIMIT can be used to specify no limit.
		 */
		public UInt32 maxRegexMatches
		{
			// On a 64-bit process the stored value can exceed 32 bits; the check throws instead of
			// silently truncating it.
			get { if (UIntPtr.Size == 8 && m_EvaluationOptions.maxRegexMatches == (UIntPtr)ulong.MaxValue) return LANDARIA_REGEX_NO_LIMIT; UIntPtrOperations.VerifyValueFitsinUint(m_EvaluationOptions.maxRegexMatches);  return (UInt32)m_EvaluationOptions.maxRegexMatches; }
			set { m_EvaluationOptions.maxRegexMatches = UIntPtrOperations.uintToUIntPtr(value); }
		}

		/*!
		 *	\brief	The number of milliseconds after which a regular expression match
		 *			operation should time out.
		 *			LANDARIA_REGEX_NO_LIMIT can be used to specify no limit.
		 */
		public UInt32 maxEvaluationTime
		{
			get
			{
				// UIntPtr.Size is 8 only in a 64-bit process. In a 32-bit process every stored
				// value already fits in a UInt32.
				if (UIntPtr.Size == 8)  // Hack to see if we are in a 64-bit process in C#.
				{
					// The 64-bit no-limit value, with all bits set, would fail the fit check
					// below, so it is mapped to the 32-bit constant first.
					if (m_EvaluationOptions.maxEvaluationTime == (UIntPtr)ulong.MaxValue)
					{
						// Map 64-bit 'all bits set' API's LANDARIA_REGEX_NO_LIMIT to the .NEt API NO_LIMIT.
						return LANDARIA_REGEX_NO_LIMIT;
					}

					// Verify size fits in a UInt32.  This will throw a LandariaException if not.
					UIntPtrOperations.VerifyValueFitsinUint(m_EvaluationOptions.maxEvaluationTime);
				}

				// For 32-bit OS or 64-bit cases used <= 2^31 use to 32-bit API's LANDARIA_REGEX_NO_LIMIT.
				return (UInt32)m_EvaluationOptions.maxEvaluationTime;
			}
			// Converted through a helper instead of a plain cast, so that the 32-bit no-limit
			// value can be widened to the pointer-sized no-limit value on 64-bit processes.
			set { m_EvaluationOptions.maxEvaluationTime = UIntPtrOperations.uintToUIntPtr(value); }
		}

		/*!
		 *	\brief	The minimum buffer size to use to hold the regular expression parameters read from the matched region.
		 *			This should take into account the number of capture groups in the regular expression.
		 */
		public UInt32 workingBufferSize
		{
			get { UIntPtrOperations.VerifyValueFitsinUint(m_EvaluationOptions.workingBufferSize);  return (UInt32)m_EvaluationOptions.workingBufferSize; }
			// A plain cast is used here, so on a 64-bit process LANDARIA_REGEX_NO_LIMIT is stored
			// as 0xFFFFFFFF, not as all bits set.
			set { m_EvaluationOptions.workingBufferSize = (UIntPtr)value; }
		}
	}
}
