using System;
using System.Runtime.InteropServices;

namespace ZenlaLio
{
	/*!
	 *	\brief	Base class for the logging options.
	 */
	public class Landaria_DLP_LoggingOptions
	{
		internal Landaria_DLP_LoggingOptions_Interop m_LoggingOptionsInterop;

		/// <summary>
		/// Ansi marshalling with LPStr sends both strings as narrow C strings.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		internal struct Landaria_DLP_LoggingOptions_Interop
		{
			public Landaria_DLP_Logging_Mode loggingMode;
			[MarshalAs(UnmanagedType.LPStr)]
			public String strLogLevels;
			[MarshalAs(UnmanagedType.LPStr)]
			public String strLogFilename;
			public UIntPtr uiMaxLogSize;
			[MarshalAs(UnmanagedType.FunctionPtr)]
			public Landaria_LoggingFn pfnLoggingCallback;
		}

		/// <summary>
		/// Protected so that only the concrete logging modes below can be created. The starting
		/// state disables logging.
		/// </summary>
		protected Landaria_DLP_LoggingOptions()
		{
			m_LoggingOptionsInterop = new Landaria_DLP_LoggingOptions_Interop();
			m_LoggingOptionsInterop.loggingMode = Landaria_DLP_Logging_Mode.LANDARIA_LOG_NO_LOGGING;
			m_LoggingOptionsInterop.strLogLevels = null;
			m_LoggingOptionsInterop.strLogFilename = null;
			m_LoggingOptionsInterop.uiMaxLogSize = UIntPtr.Zero;
			m_LoggingOptionsInterop.pfnLoggingCallback = null;
		}
	}

	/*!
	 *	\brief	Logging Option which discards all Landaria logs.
	 */
	public class LoggingOptions_NoLogging : Landaria_DLP_LoggingOptions
	{
		public LoggingOptions_NoLogging()
		{
			m_LoggingOptionsInterop.loggingMode = Landaria_DLP_Logging_Mode.LANDARIA_LOG_NO_LOGGING;
			m_LoggingOptionsInterop.strLogLevels = null;
			m_LoggingOptionsInterop.strLogFilename = null;
			m_LoggingOptionsInterop.uiMaxLogSize = UIntPtr.Zero;
			m_LoggingOptionsInterop.pfnLoggingCallback = null;
		}
	}

	/*!
	 *	\brief	Logging Option which saves logs to a local file.
	 */
	public class LoggingOptions_FileLogging : Landaria_DLP_LoggingOptions
	{
		/*!
		 *	\brief	Constructor for setting all properties for file logging.
		 *	
		 *	\param	strLogFilename_
		 *			The log filename.
		 *	
		 *	\param	uiMaxLogSize_
		 *			The max size of the log file.
		 *	
		 *	\param	strLogLevels_
		 *			A colon-separated string of logging levels to log.  Use null for default levels (warning, error).
		 */
		public LoggingOptions_FileLogging(String strLogFilename_, UInt64 uiMaxLogSize_, String strLogLevels_ = null)
		{
			// Routed through the property setters, so a null filename throws here during
			// construction.
			m_LoggingOptionsInterop.loggingMode = Landaria_DLP_Logging_Mode.LANDARIA_LOG_LOCAL_FILE;
			strLogLevels = strLogLevels_;
			strLogFilename = strLogFilename_;
			uiMaxLogSize = uiMaxLogSize_;
			m_LoggingOptionsInterop.pfnLoggingCallback = null;
		}

		/*!
		 *	\brief	A colon-separated string of logging levels to log.  Use null for default levels (warning, error).
		 */
		public String strLogLevels
		{
			get { return m_LoggingOptionsInterop.strLogLevels; }
			set { m_LoggingOptionsInterop.strLogLevels = value; }
		}

		/*!
		 *	\brief	The log file name.
		 */
		public String strLogFilename
		{
			get { return m_LoggingOptionsInterop.strLogFilename; }
			set
			{
				// File logging has nowhere to write without a name, so null is rejected. Null is
				// still allowed for the log levels.
				if (value == null)
					throw new LandariaException(Landaria_DLP_ErrorCodes.LANDARIA_E_INVALID_PARAM, "ERROR:  Filename cannot be NULL.");
				m_LoggingOptionsInterop.strLogFilename = value;
			}
		}

		/*!
		 *	\brief	The maximum size of the log file.
		 */
		public UInt64 uiMaxLogSize
		{
			get { return (UInt64)m_LoggingOptionsInterop.uiMaxLogSize; }
			set
			{
				// UInt64.MaxValue is accepted on any process and maps to the largest pointer-sized
				// value, so callers can ask for no limit without knowing the bitness.
				if (value == UInt64.MaxValue)
				{
					m_LoggingOptionsInterop.uiMaxLogSize = UIntPtrOperations.GetMaxValueOfUIntPtr();
					return;
				}

				// In a 32-bit process, sizes above 32 bits cannot be stored, so they throw instead
				// of being truncated.
				if (value > UIntPtrOperations.GetMaxValueForUIntPtr())
				{
					throw new LandariaException(Landaria_DLP_ErrorCodes.LANDARIA_E_INVALID_PARAM, "ERROR:  Max log file size must be <= " + UIntPtrOperations.GetMaxValueForUIntPtr() + " bytes in 32-bit processes.");
				}

				m_LoggingOptionsInterop.uiMaxLogSize = (UIntPtr)value;
			}
		}
	}

	/*!
	 *	\brief	Logging Option which saves logs to a custom call back function.
	 */
	public class LoggingOptions_Custom : Landaria_DLP_LoggingOptions
	{
		/// <summary>
		/// A null handler is allowed; log entries are then dropped by the callback below.
		/// </summary>
		private ILandariaLoggingHandler m_loggingHandler;

		/*!
		 *	\brief	Constructor for setting logging handler callback function.
		 *	
		 *	\param	loggingHandler_
		 *	        Logging handler class that implements the ILandariaLoggingHandler interface.
		 *	        Use 'null' if no logging handler is needed.	The logLevels_ parameter can 
		 *	        still be used to write logging messages to the system log, in such a case.
		 *
		 *	\param	strLogLevels_
		 *			A colon-separated string of logging levels to log.  Use null for default levels (warning, error).
		 */
		public LoggingOptions_Custom(ILandariaLoggingHandler loggingHandler_, String strLogLevels_ = null)
		{
			m_LoggingOptionsInterop.loggingMode = Landaria_DLP_Logging_Mode.LANDARIA_LOG_CALLBACK_FN;
			strLogLevels = strLogLevels_;
			m_LoggingOptionsInterop.strLogFilename = null;
			m_LoggingOptionsInterop.uiMaxLogSize = UIntPtr.Zero;
			// The delegate is stored in this object's struct, which keeps it referenced while
			// these options are alive; if it were collected, native callbacks would fail.
			m_LoggingOptionsInterop.pfnLoggingCallback = new Landaria_LoggingFn(customLoggingHandler);
			m_loggingHandler = loggingHandler_;
		}

		/*!
		 *	\brief	A colon-separated string of logging levels to log.  Use null for default levels (warning, error).
		 */
		public String strLogLevels
		{
			get { return m_LoggingOptionsInterop.strLogLevels; }
			set { m_LoggingOptionsInterop.strLogLevels = value; }
		}

		/*
		 *	\brief	Callback handler for customer-provided logger class.
		 */
		private void customLoggingHandler(Landaria_DLP_LoggingEntry logEntry)
		{
			// The null check lets the engine always get a callback pointer, even when the caller
			// gave no handler.
			if (m_loggingHandler != null)
				m_loggingHandler.log(logEntry);
		}
	}
}
