/*
 * Defines the values shared with the native engine: the integer error codes its calls return,
 * bit-flag sets for data preparation, evaluation and choice of regex engine, the
 * document-similarity and logging modes, and the logging entry marshalled to callbacks.
 */
namespace ZenlaLio
{
	using System;
	using System.Runtime.InteropServices;
	using System.Security.Principal;

	/// <summary>
	/// Success is zero and every failure is negative, so callers cast the Int32 returned by a
	/// native call to this enum and compare it with LANDARIA_SUCCESS.
	/// </summary>
	public enum Landaria_DLP_ErrorCodes
	{
		LANDARIA_SUCCESS = 0,

		LANDARIA_E_INVALID_PARAM = -100,
		LANDARIA_E_LIBRARY_ALREADY_INITIALIZED = -110,
		LANDARIA_E_LIBRARY_NOT_INITIALIZED = -120,
		LANDARIA_E_INVALID_LICENSE_KEY = -130,
		LANDARIA_E_XML_INITIALIZATION_FAILURE = -140,
		LANDARIA_E_UNINITIALIZATION_FAILED = -150,
		/// <summary>
		/// The policy loader treats this code as a request to reallocate the buffer to the size
		/// written back and retry.
		/// </summary>
		LANDARIA_E_BUFFER_TOO_SMALL = -160,
		LANDARIA_E_POLICY_NOT_FOUND = -170,
		LANDARIA_E_POLICY_INVALID = -180,
		LANDARIA_E_EVALUATION_FAILED = -190,
		LANDARIA_E_CLASSIFICATION_RULE_NOT_FOUND = -200,
		LANDARIA_E_CLASSIFICATION_RULE_INVALID = -210,
		LANDARIA_E_DLP_FUNCTIONS_LIBRARY_FAILED = -220,
		LANDARIA_E_DLP_RULE_EVALUATION_FAILURE = -230,
		LANDARIA_E_FILE_NOT_ACCESSIBLE = -240,
		LANDARIA_E_CONTENT_NOT_VALID = -250,
		LANDARIA_E_SESSION_NOT_FOUND = -260,
		LANDARIA_E_SESSION_INVALID_CALL_SEQUENCE = -270,
		LANDARIA_E_EVALUATION_TIMED_OUT = -280,
		LANDARIA_E_OUTSTANDING_CALLS_EXIST = -290,
		LANDARIA_E_DLP_RULE_PACK_DECRYPTION_FAILED = -300,		
		LANDARIA_E_REGEX_SYNTAX_FAILED = -310,
		LANDARIA_E_LOADER_ERROR = -320,

		LANDARIA_E_SENTIMENT_ANALYSIS_FAILURE = -400,

		LANDARIA_E_INTERNAL_ERROR = -1000
	};

	[Flags]
	public enum Landaria_DLP_PrepDataFlags
	{
		LANDARIA_PREP_NO_FLAGS = 0,
		LANDARIA_PREP_CONVERT_ENCODING = (1 << 0),
		LANDARIA_PREP_NORMALIZE = (1 << 1),
		/// <summary>
		/// Combines both bits, giving the value 3.
		/// </summary>
		LANDARIA_PREP_DEFAULT_FLAGS = (LANDARIA_PREP_CONVERT_ENCODING | LANDARIA_PREP_NORMALIZE)
	}
		
	[Flags]
	public enum Landaria_DLP_EvaluateFlags
	{
		/// <summary>
		/// Zero sets no extra bits; combine members with bitwise OR, e.g. LEVEL_1 |
		/// SKIP_DATA_PREPARATION is 1 + 256 = 257.
		/// </summary>
		LANDARIA_EVAL_DEFAULT_FLAGS = 0,

		LANDARIA_EVAL_INCLUDE_CLASSIFICATION_MATCH_DATA_LEVEL_1 = (1 << 0),
		LANDARIA_EVAL_INCLUDE_CLASSIFICATION_MATCH_DATA_LEVEL_2 = (1 << 1),
		LANDARIA_EVAL_INCLUDE_CLASSIFICATION_MATCH_DATA_LEVEL_3 = (1 << 2),

		LANDARIA_EVAL_INCLUDE_METADATA_MATCH_DATA_LEVEL_1 = (1 << 3),
		LANDARIA_EVAL_INCLUDE_METADATA_MATCH_DATA_LEVEL_2 = (1 << 4),
		LANDARIA_EVAL_INCLUDE_METADATA_MATCH_DATA_LEVEL_3 = (1 << 5),
		
		LANDARIA_EVAL_SKIP_DATA_PREPARATION = (1 << 8),
		
		LANDARIA_EVAL_INCLUDE_MATCH_AGGREGATE_CONFIDENCE = (1 << 9),
        LANDARIA_EVAL_INCLUDE_POLICY_AGGREGATE_CONFIDENCE = (1 << 10)
	}

	public enum Landaria_DLP_DocumentSimilarityAlgorithms
	{
		LANDARIA_DOCSIM_ALGO_NOT_SET = 0,
		LANDARIA_DOCSIM_SHINDOW_FINGERPRINTING_ALGO = 1
	}

	public enum Landaria_DLP_DocumentSimilarityComparisonModes
	{
		LANDARIA_DOCSIM_COMPARE_NOT_SET = 0,
		LANDARIA_DOCSIM_COMPARE_FULL = 1,
		LANDARIA_DOCSIM_COMPARE_SECTION = 2
	}

	internal enum Landaria_DLP_Logging_Mode
	{
		LANDARIA_LOG_NO_LOGGING = 0,
		LANDARIA_LOG_LOCAL_FILE = 1,
		LANDARIA_LOG_CALLBACK_FN = 2
	}

	[Flags]
	public enum Landaria_DLP_RegexFlags
	{
		LANDARIA_REGEX_NO_FLAGS = 0,

		// Default is Boost
		LANDARIA_REGEX_DEFAULT_FLAGS = 1 << 0,
		/// <summary>
		/// Shares the value 1 with LANDARIA_REGEX_DEFAULT_FLAGS, so the two names compare equal.
		/// </summary>
		LANDARIA_REGEX_ENGINE_BOOST = 1 << 0,
		LANDARIA_REGEX_ENGINE_ONIG = 1 << 1
	}

	// An update to this structure must be reflected in the DotNET wrapper function: SetupLoggingUsingCallback()
	public struct Landaria_DLP_LoggingEntry
	{
		public UInt16 year;
		public UInt16 month;
		public UInt16 day;

		public UInt16 hour;
		public UInt16 minute;
		public UInt16 second;
		public UInt16 microsecond;

		// Strings are guaranteed to be NUL-terminated

		[MarshalAs(UnmanagedType.LPStr)]
		public String psTraceLevel;

		/// <summary>
		/// Like the other LPStr fields, this is marshalled from a native char pointer into a
		/// managed String when the entry is copied.
		/// </summary>
		[MarshalAs(UnmanagedType.LPStr)]
		public String psTraceSourceFile;

		/// <summary>
		/// Native size types map to UIntPtr, which is 32 or 64 bits wide depending on the process.
		/// </summary>
		public UIntPtr nTraceSourceLine;

		[MarshalAs(UnmanagedType.LPStr)]
		public String psTraceSourceFunction;

		public UIntPtr nProcessId;
		public UIntPtr nThreadId;

		[MarshalAs(UnmanagedType.LPStr)]
		public String psTraceData;
	}

}
