using System;
using System.IO;
using System.Xml;
using System.Runtime.InteropServices;
using System.Text;
using System.Collections.Generic;

/// <summary>
///	Provides a C# wrapper around the Landaria Data Loss Prevention (DLP) C Engine.  See the Landaria DLP C engine (Landaria_DlpEngine.h)
/// header for details.
/// </summary>
namespace ZenlaLio
{
	/// <summary>
	/// A single instance initializes the engine in its constructor and owns the callback delegates
	/// the engine calls back into. Every public call maps to one native function and turns any
	/// non-success code into LandariaException.
	/// </summary>
	public class Landaria_DlpEngine
	{
		private const string DalviRioDllName = "Landaria_DlpEngine.dll";

		/// <summary>
		/// These fields keep the logging options and the three callback delegates reachable for as
		/// long as this wrapper exists. Releasing this object while the engine is still initialized
		/// would leave the engine holding pointers to collectable delegates.
		/// </summary>
		Landaria_DLP_LoggingOptions m_LoggingOptions;
		Landaria_LoggingFn m_LoggingCallbackDelegate;
		ILandariaPolicyLoader m_LandariaPolicyLoader;
		Landaria_PolicyLoaderFn m_PolicyLoaderCallbackDelegate;
		ILandariaClassificationRuleLoader m_LandariaClassificationRuleLoader;
		Landaria_ClassificationRuleLoaderFn m_ClassificationLoaderCallbackDelegate;

		/// <summary>
		/// All entry points use StdCall and pass strings as ANSI LPStr. Buffer arguments carry
		/// explicit byte counts through SizeParamIndex.
		/// </summary>
		[DllImport(DalviRioDllName, EntryPoint = "Landaria_DLP_Initialize", CallingConvention = CallingConvention.StdCall)]
		private static extern int Landaria_DLP_Initialize([MarshalAs(UnmanagedType.LPStr)] String szLicenseKey,
			ref Landaria_DLP_LoggingOptions.Landaria_DLP_LoggingOptions_Interop loggingOptions,
			[MarshalAs(UnmanagedType.FunctionPtr)] Landaria_PolicyLoaderFn pfnPolicyLoader,
			[MarshalAs(UnmanagedType.FunctionPtr)] Landaria_ClassificationRuleLoaderFn pfnClassificationRuleLoader);

		[DllImport(DalviRioDllName, EntryPoint = "Landaria_DLP_Uninitialize", CallingConvention = CallingConvention.StdCall)]
		private static extern int Landaria_DLP_Uninitialize([In] ref Landaria_DLP_UninitializeOptions.Landaria_DLP_UninitializeOptions_Interop uninitOptions);

		[DllImport(DalviRioDllName, EntryPoint = "Landaria_DLP_GetEngineVersion", CallingConvention = CallingConvention.StdCall)]
		private static extern int Landaria_DLP_GetEngineVersion([Out, MarshalAs(UnmanagedType.LPStr)] StringBuilder strVersion, UIntPtr uiVersionSize);

		[DllImport(DalviRioDllName, EntryPoint = "Landaria_DLP_GetClassificationInfo", CallingConvention = CallingConvention.StdCall)]
		private static extern int Landaria_DLP_GetClassificationInfo([In, MarshalAs(UnmanagedType.LPStr)] String strTenantId,
			[In, MarshalAs(UnmanagedType.LPStr)] String strClassificationRuleIds,
			[In, MarshalAs(UnmanagedType.LPStr)] String strLangCode,
			[In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] Byte[] pbInformationBuf,
			[In, Out] ref UIntPtr uicbInformationBufSize);

		[DllImport(DalviRioDllName, EntryPoint = "Landaria_DLP_Evaluate_File", CallingConvention = CallingConvention.StdCall)]
		private static extern int Landaria_DLP_Evaluate_File([In, MarshalAs(UnmanagedType.LPStr)] String strTenantId,
			[In, MarshalAs(UnmanagedType.LPStr)] String strPolicyId,
			[In, MarshalAs(UnmanagedType.LPStr)] String strFileToEvaluate,
			[In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] Byte[] pbEvaluationContextXml,
			UIntPtr uicbEvaluationContextXmlSize,
			[In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 6)] Byte[] pbResultBuf,
			[In, Out] ref UIntPtr uicbResultBufSize,
			[In] ref Landaria_DLP_EvaluationOptions.Landaria_DLP_EvaluationOptions_Interop evaluationOptions);

		[DllImport(DalviRioDllName, EntryPoint = "Landaria_DLP_Evaluate_Buffer", CallingConvention = CallingConvention.StdCall)]
		private static extern int Landaria_DLP_Evaluate_Buffer([In, MarshalAs(UnmanagedType.LPStr)] String strTenantId,
			[In, MarshalAs(UnmanagedType.LPStr)] String strPolicyId,
			[In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] Byte[] pbBufferToEvaluate,
			UIntPtr uicbBufferToEvaluateSize,
			[In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 5)] Byte[] pbEvaluationContextXml,
			UIntPtr uicbEvaluationContextXmlSize,
			[In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 7)] Byte[] pbResultBuf,
			[In, Out] ref UIntPtr uicbResultBufSize,
			[In] ref Landaria_DLP_EvaluationOptions.Landaria_DLP_EvaluationOptions_Interop evaluationOptions);

		[DllImport(DalviRioDllName, EntryPoint = "Landaria_DLP_Push_Begin", CallingConvention = CallingConvention.StdCall)]
		internal static extern int Landaria_DLP_Push_Begin([In, MarshalAs(UnmanagedType.LPStr)] String strTenantId,
			[In, MarshalAs(UnmanagedType.LPStr)] String strPolicyId,
			[In, Out] ref UIntPtr nSessionId,
			[In] ref Landaria_DLP_EvaluationOptions.Landaria_DLP_EvaluationOptions_Interop evaluationOptions);

		[DllImport(DalviRioDllName, EntryPoint = "Landaria_DLP_Push_Data", CallingConvention = CallingConvention.StdCall)]
		internal static extern int Landaria_DLP_Push_Data([In] ref UIntPtr nSessionId,
			[In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] Byte[] pbBuffer,
			UIntPtr uicbBufferSize);

		[DllImport(DalviRioDllName, EntryPoint = "Landaria_DLP_Push_Evaluate", CallingConvention = CallingConvention.StdCall)]
		internal static extern int Landaria_DLP_Push_Evaluate([In] ref UIntPtr nSessionId,
			[In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] Byte[] pbEvaluationContextXml,
			UIntPtr uicbEvaluationContextXmlSize,
			[In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] Byte[] pbResultBuf,
			[In, Out] ref UIntPtr uicbResultBufSize);

		[DllImport(DalviRioDllName, EntryPoint = "Landaria_DLP_Push_End", CallingConvention = CallingConvention.StdCall)]
		internal static extern int Landaria_DLP_Push_End([In, Out] ref UIntPtr nSessionId);

		[DllImport(DalviRioDllName, EntryPoint = "Landaria_DLP_Generate_Document_Similarity_Classification_Rule", CallingConvention = CallingConvention.StdCall)]
		private static extern int Landaria_DLP_Generate_Document_Similarity_Classification_Rule([In, MarshalAs(UnmanagedType.LPStr)] String strClassificationRuleId,
			Byte nDefaultSimilarityThreshold,
			[In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] Byte[] pbName,
			UIntPtr uicbNameSize,
			[In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 5)] Byte[] pbDescription,
			UIntPtr uicbDescriptionSize,
			[In, MarshalAs(UnmanagedType.LPStr)] String strLangCode,
			[In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 8)] Byte[] pbBufferToFingerprint,
			UIntPtr uicbBufferToFingerprintSize,
			Landaria_DLP_DocumentSimilarityAlgorithms algorithm,
			[In] ref Landaria_DLP_FingerprintingOptions.Landaria_DLP_FingerprintingOptions_Interop fingerprintingOptions,
			[In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 12)] Byte[] pbRulePackBuf,
			[In, Out] ref UIntPtr nuicbRulePackBufSize);

		[DllImport(DalviRioDllName, EntryPoint = "Landaria_DLP_Prepare_Data", CallingConvention = CallingConvention.StdCall)]
		private static extern int Landaria_DLP_Prepare_Data([In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] Byte[] pbBuffer,
			[In, Out] ref UIntPtr uicbDataSize,
			UIntPtr uicbBufferSize,
			Landaria_DLP_PrepDataFlags prepDataFlags);

		[DllImport(DalviRioDllName, EntryPoint = "Landaria_DLP_Verify_Regex", CallingConvention = CallingConvention.StdCall)]
		private static extern int Landaria_DLP_Verify_Regex([In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] Byte[] pbRegex,
			UIntPtr uicbRegexSize,
			Landaria_DLP_RegexFlags regexFlags,
			UIntPtr maxRegexMatches,
			UIntPtr maxEvaluationTime,
			[In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 6)] Byte[] pszTestData,
			UIntPtr uicbTestDataSize,
			[In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 8)] Byte[] psResultBuf,
			[In, Out] ref UIntPtr uicbResultBufSize);

		[DllImport(DalviRioDllName, EntryPoint = "Landaria_DLP_Unload_Policy", CallingConvention = CallingConvention.StdCall)]
		private static extern int Landaria_DLP_Unload_Policy([In, MarshalAs(UnmanagedType.LPStr)] String strTenantId,
			[In, MarshalAs(UnmanagedType.LPStr)] String strPolicyId);

		[DllImport(DalviRioDllName, EntryPoint = "Landaria_DLP_Unload_All_Policies", CallingConvention = CallingConvention.StdCall)]
		private static extern int Landaria_DLP_Unload_All_Policies();

		[DllImport(DalviRioDllName, EntryPoint = "Landaria_DLP_Unload_Classification_Rules_For_Tenant", CallingConvention = CallingConvention.StdCall)]
		private static extern int Landaria_DLP_Unload_Classification_Rules_For_Tenant([In, MarshalAs(UnmanagedType.LPStr)] String strTenantId);

		[DllImport(DalviRioDllName, EntryPoint = "Landaria_DLP_Unload_Classification_Rules_For_Policy", CallingConvention = CallingConvention.StdCall)]
		private static extern int Landaria_DLP_Unload_Classification_Rules_For_Policy([In, MarshalAs(UnmanagedType.LPStr)] String strTenantId,
			[In, MarshalAs(UnmanagedType.LPStr)] String strPolicyId);

		[DllImport(DalviRioDllName, EntryPoint = "Landaria_DLP_Utils_Load_Policy_From_File", CallingConvention = CallingConvention.StdCall)]
		internal static extern int Landaria_DLP_Utils_Load_Policy_From_File([MarshalAs(UnmanagedType.LPStr)] String strTenantId,
			[MarshalAs(UnmanagedType.LPStr)] String strPolicyId,
			[In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] Byte[] pbPolicyBuf,
			[In, Out] ref UIntPtr nuicbPolicyBufSize);

		[DllImport(DalviRioDllName, EntryPoint = "Landaria_DLP_Utils_Load_Classification_Rule_From_File", CallingConvention = CallingConvention.StdCall)]
		internal static extern int Landaria_DLP_Utils_Load_Classification_Rule_From_File([MarshalAs(UnmanagedType.LPStr)] String strTenantId,
			[MarshalAs(UnmanagedType.LPStr)] String strClassificationRuleId,
			[In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] Byte[] pbRulePackBuf,
			[In, Out] ref UIntPtr nuicbRulePackBufSize);

		[DllImport(DalviRioDllName, EntryPoint = "Landaria_DLP_InitializeEvaluationOptions", CallingConvention = CallingConvention.StdCall)]
		internal static extern int Landaria_DLP_InitializeEvaluationOptions([In, Out] ref Landaria_DLP_EvaluationOptions.Landaria_DLP_EvaluationOptions_Interop evaluationOptions);

		public Landaria_DlpEngine(String strLicenseKey, Landaria_DLP_LoggingOptions loggingOptions, ILandariaPolicyLoader policyLoader_, ILandariaClassificationRuleLoader classificationRuleLoader_)
		{
			try
			{
				m_LoggingOptions = loggingOptions;

				if (m_LoggingOptions.m_LoggingOptionsInterop.loggingMode == Landaria_DLP_Logging_Mode.LANDARIA_LOG_CALLBACK_FN)
				{
					if (m_LoggingOptions.m_LoggingOptionsInterop.pfnLoggingCallback == null)
					{
						throw new LandariaException(Landaria_DLP_ErrorCodes.LANDARIA_E_INTERNAL_ERROR, "Logging mode is set to custom callback, but callback function not set.");
					}
					// The engine keeps only a raw function pointer to the logging callback, so
					// this field holds the delegate to stop the garbage collector from reclaiming
					// it while native code may still call it. Writing it back into the interop
					// struct makes the engine receive this same rooted instance.
					m_LoggingCallbackDelegate = new Landaria_LoggingFn(m_LoggingOptions.m_LoggingOptionsInterop.pfnLoggingCallback);
					m_LoggingOptions.m_LoggingOptionsInterop.pfnLoggingCallback = m_LoggingCallbackDelegate;
				}

				m_LandariaPolicyLoader = policyLoader_;
				// Stored in a field for the lifetime of this object because the engine may call
				// the policy loader at any later evaluation. A delegate held only by a local would
				// become collectable after Initialize returns.
				m_PolicyLoaderCallbackDelegate = new Landaria_PolicyLoaderFn(policyLoader);

				m_LandariaClassificationRuleLoader = classificationRuleLoader_;
				// Kept in a field for the same reason as the policy loader delegate: native code
				// calls it long after the constructor ends.
				m_ClassificationLoaderCallbackDelegate = new Landaria_ClassificationRuleLoaderFn(classificationRuleLoader);

				// Initialize is the first native call made, so a missing or unloadable engine DLL
				// surfaces here as DllNotFoundException. The struct is passed by ref from the
				// stored options so the callback written above is the one the engine sees.
				Landaria_DLP_ErrorCodes rc = (Landaria_DLP_ErrorCodes)Landaria_DLP_Initialize(strLicenseKey, ref m_LoggingOptions.m_LoggingOptionsInterop, m_PolicyLoaderCallbackDelegate, m_ClassificationLoaderCallbackDelegate);
				if (rc != Landaria_DLP_ErrorCodes.LANDARIA_SUCCESS)
				{
					throw new LandariaException(rc, "Failed to initialize Landaria Classification Engine.");
				}
			}
			catch (DllNotFoundException err)
			{
				// Rethrown with the original as the inner exception so the loader's own message is
				// kept. Only DllNotFoundException is caught; LandariaException from a failed
				// initialize passes through unchanged.
				throw new DllNotFoundException("Failed to locate Landaria Classification Engine DLL (Landaria_DlpEngine.dll).  Verify the DLL is present on your system in a directory which the application will load (or in one of the folders in the PATH environment variable)", err);
			}
		}

		public void uninitialize(Landaria_DLP_UninitializeOptions  uninitOptions)
		{
			// The options struct is passed by reference straight from the wrapper object, so
			// uninitOptions must not be null.
			Landaria_DLP_ErrorCodes rc = (Landaria_DLP_ErrorCodes)Landaria_DLP_Uninitialize(ref uninitOptions.m_UninitializeOptions);
			if (rc != Landaria_DLP_ErrorCodes.LANDARIA_SUCCESS)
			{
				throw new LandariaException(rc, "Failed to uninitialize Landaria Classification Engine.");
			}
		}

		// Returns a string which lists the engine version.
		public String getEngineVersion()
		{
			StringBuilder strVersion = new StringBuilder(64);
			Landaria_DLP_ErrorCodes rc = Landaria_DLP_ErrorCodes.LANDARIA_SUCCESS;
			do
			{
				// The size passed is the builder's current capacity, so each retry offers the
				// larger buffer. With a starting capacity of 64 the retries offer 128, 256, 512
				// and so on until the engine stops reporting BUFFER_TOO_SMALL.
				UIntPtr uiVersionSize = new UIntPtr((UInt64)strVersion.Capacity);
				rc = (Landaria_DLP_ErrorCodes)Landaria_DLP_GetEngineVersion(strVersion, uiVersionSize);
				if (rc == Landaria_DLP_ErrorCodes.LANDARIA_E_BUFFER_TOO_SMALL)
				{
					strVersion.Capacity = strVersion.Capacity * 2;
				}
			} while (rc == Landaria_DLP_ErrorCodes.LANDARIA_E_BUFFER_TOO_SMALL);

			if (rc != Landaria_DLP_ErrorCodes.LANDARIA_SUCCESS)
			{
				throw new LandariaException(rc, "Failed to get Landaria Classification Engine version.");
			}

			return strVersion.ToString();
		}


		// Retrieves the classification rules and classifications from landaria.  The remote wil
		// include all classification information that is currently loaded by the classification engine into a classification 'rule pack'
		// for the specified tenant (strTenantId) and classification rules (strClassificationRuleIds)
		public XmlDocument getClassificationInfo(String strTenantId, String strClassificationRuleIds, String strLangCode)
		{
			UIntPtr uicbInformationBufSize = new UIntPtr(1048576);
			Byte[] pbInformationBuf = new Byte[(uint)uicbInformationBufSize];
			Landaria_DLP_ErrorCodes rc = Landaria_DLP_ErrorCodes.LANDARIA_SUCCESS;
			do
			{
				// On BUFFER_TOO_SMALL the engine writes the required size back into
				// uicbInformationBufSize, and on success it writes the number of bytes actually
				// used. The same variable therefore serves as both capacity in and length out.
				rc = (Landaria_DLP_ErrorCodes)Landaria_DLP_GetClassificationInfo(strTenantId, strClassificationRuleIds, strLangCode, pbInformationBuf, ref uicbInformationBufSize);
				if (rc == Landaria_DLP_ErrorCodes.LANDARIA_E_BUFFER_TOO_SMALL)
				{
					// The required size is checked before it is cast to uint and used as an array
					// length, so an oversized request raises an error instead of truncating or
					// overflowing.
					UIntPtrOperations.VerifySizeFitsDotNetArray(uicbInformationBufSize);
					pbInformationBuf = new Byte[(uint)uicbInformationBufSize];
				}
				else if (rc != Landaria_DLP_ErrorCodes.LANDARIA_SUCCESS)
				{
					throw new LandariaException(rc, "Failed to get classification information.");
				}
			} while (rc == Landaria_DLP_ErrorCodes.LANDARIA_E_BUFFER_TOO_SMALL);

			XmlDocument xmlInfoDoc = new XmlDocument();
			// Only the first uicbInformationBufSize bytes are parsed. The array may be longer than
			// the XML the engine wrote, and the unused tail must not reach the XML parser.
			using (MemoryStream ms = new MemoryStream(pbInformationBuf, 0, (int)(uint)uicbInformationBufSize, false))
			{
				xmlInfoDoc.Load(ms);
			}

			return xmlInfoDoc;
		}

		// Evaluates a file using the specified policy.
		//
		// strTenantId identifies the tenant of the policy to locate

		// strPolicyId identifies the policy which should be used to check the file for sensitive data.
		// Any policy used to evaluate a file must be first be loaded via it's unique identifier.

		// evaluationContextXmlDoc can be optionally used to push any additional data to the 
		// classification engine so the engine can generate more accurate results.
		// This is highly recommended when inspecting 'headless' data (e.g. raw buffers) to better establish the context
		// of the data for both logging and downstream enforcement.
		//
		// How the context data is interpreted and acted on is specific to downstream systems.  The Landaria Enforcement Engine will attempt to normalize
		// the data to standard DLP notification attributes so it can automatically handle Incidents, Violations, Notifications, etc.
		// 
		// evaluationContextXmlDoc is an XML document with a basic, but well defined, schema.  For a full description of
		// the elements and their semantic meaning, see the Landaria Engine Reference Guide.
		//
		// Returns an XML document which includes the Snippets, Violations, Classifications, and other information from the classification engine.
		// 
		// Throws a LandariaException to indicate an error has occurred. LandariaException has properties exposing the error 
		// code and error message
		public XmlDocument evaluateFile(String strTenantId, String strPolicyId, String strFileToEvaluate, XmlDocument xmlEvalContextDoc, Landaria_DLP_EvaluationOptions evaluationOptions)
		{
			if (evaluationOptions == null)
			{
				throw new LandariaException(Landaria_DLP_ErrorCodes.LANDARIA_E_INVALID_PARAM, "Evaluation Options parameter must not be NULL.");
			}

			// A null context document is sent as a null pointer with size zero.
			Byte[] pbEvaluationContextXml = null;
			UIntPtr uicbEvaluationContextXmlSize = UIntPtr.Zero;
			if (xmlEvalContextDoc != null)
			{
				// arbitrary maximum size of 1 MB.  I expect these to be very small in general.
				MemoryStream ms = new MemoryStream(1048576);
				// MemoryStream grows past its initial capacity, and ToArray returns only the bytes
				// written. The length sent to the engine is therefore the exact serialized size of
				// the context document.
				xmlEvalContextDoc.Save(ms);
				pbEvaluationContextXml = ms.ToArray();
				uicbEvaluationContextXmlSize = (UIntPtr)pbEvaluationContextXml.Length;
			}

			UIntPtr uicbResultBufSize = new UIntPtr(1048576);
			Byte[] pbResultBuf = new Byte[(uint)uicbResultBufSize];
			Landaria_DLP_ErrorCodes rc = Landaria_DLP_ErrorCodes.LANDARIA_SUCCESS;
			do
			{
				// On a BUFFER_TOO_SMALL retry every input is sent again unchanged; only the result
				// buffer and its size differ between calls.
				rc = (Landaria_DLP_ErrorCodes)Landaria_DLP_Evaluate_File(strTenantId, strPolicyId, strFileToEvaluate, pbEvaluationContextXml, uicbEvaluationContextXmlSize, pbResultBuf, ref uicbResultBufSize, ref evaluationOptions.m_EvaluationOptions);
				if (rc == Landaria_DLP_ErrorCodes.LANDARIA_E_BUFFER_TOO_SMALL)
				{
					UIntPtrOperations.VerifySizeFitsDotNetArray(uicbResultBufSize);
					// A fresh, larger result array replaces the old one. Nothing from the failed
					// attempt is kept, because the engine produces the whole result again on the
					// next call.
					pbResultBuf = new Byte[(uint)uicbResultBufSize];
				}
				else if (rc != Landaria_DLP_ErrorCodes.LANDARIA_SUCCESS)
				{
					throw new LandariaException(rc, "Failed to evaluate file '" + strFileToEvaluate + "'.");
				}
			} while (rc == Landaria_DLP_ErrorCodes.LANDARIA_E_BUFFER_TOO_SMALL);

			XmlDocument xmlResultDoc = new XmlDocument();
			using (MemoryStream ms = new MemoryStream(pbResultBuf, 0, (int)(uint)uicbResultBufSize, false))
			{
				xmlResultDoc.Load(ms);
			}

			return xmlResultDoc;
		}


		// Evaluates a buffer using the specified policy.
		//
		// strTenantId identifies the tenant of the policy to locate

		// strPolicyId identifies the policy which should be used to check the buffer for sensitive data.
		// Any policy used to evaluate a buffer must be first be loaded via it's unique identifier.

		// bufferToEvaluate is the buffer containing the data that should be evaluated

		// evaluationContextXmlDoc can be optionally used to push any additional data to the 
		// classification engine so the engine can generate more accurate results.
		// This is highly recommended when inspecting 'headless' data (e.g. raw buffers) to better establish the context
		// of the data for both logging and downstream enforcement.
		// 
		// How the context data is interpreted and acted on is specific to downstream systems.  The Landaria Enforcement Engine will attempt to normalize
		// the data to standard DLP notification attributes so it can automatically handle Incidents, Violations, Notifications, etc.
		// 
		// evaluationContextXmlDoc is an XML document with a basic, but well defined, schema.  For a full description of
		// the elements and their semantic meaning, see the Landaria Engine Reference Guide.
		//
		// Returns an XML document which includes the Snippets, Violations, Classifications, and other information from the classification engine.
		// 
		// Throws a LandariaException to indicate an error has occurred. LandariaException has properties exposing the error 
		// code and error message
		public XmlDocument evaluateBuffer(String strTenantId, String strPolicyId, Byte[] bufferToEvaluate, XmlDocument xmlEvalContextDoc, Landaria_DLP_EvaluationOptions evaluationOptions)
		{
			if (evaluationOptions == null)
			{
				throw new LandariaException(Landaria_DLP_ErrorCodes.LANDARIA_E_INVALID_PARAM, "Evaluation Options parameter must not be NULL.");
			}

			// bufferToEvaluate must not be null; its length is read here before any native call.
			UIntPtr uicbBufferToEvaluateSize = (UIntPtr)bufferToEvaluate.Length;

			Byte[] pbEvaluationContextXml = null;
			UIntPtr uicbEvaluationContextXmlSize = UIntPtr.Zero;
			if (xmlEvalContextDoc != null)
			{
				// arbitrary maximum size of 1 MB.  I expect these to be very small in general.
				MemoryStream ms = new MemoryStream(1048576);
				xmlEvalContextDoc.Save(ms);
				pbEvaluationContextXml = ms.ToArray();
				uicbEvaluationContextXmlSize = (UIntPtr)pbEvaluationContextXml.Length;
			}

			UIntPtr uicbResultBufSize = new UIntPtr(1048576);
			Byte[] pbResultBuf = new Byte[(uint)uicbResultBufSize];
			Landaria_DLP_ErrorCodes rc = Landaria_DLP_ErrorCodes.LANDARIA_SUCCESS;
			do
			{
				// The same retry rule as evaluateFile applies. uicbResultBufSize carries the
				// required size back on BUFFER_TOO_SMALL and the used length on success.
				rc = (Landaria_DLP_ErrorCodes)Landaria_DLP_Evaluate_Buffer(strTenantId, strPolicyId, bufferToEvaluate, uicbBufferToEvaluateSize, pbEvaluationContextXml, uicbEvaluationContextXmlSize, pbResultBuf, ref uicbResultBufSize, ref evaluationOptions.m_EvaluationOptions);
				if (rc == Landaria_DLP_ErrorCodes.LANDARIA_E_BUFFER_TOO_SMALL)
				{
					UIntPtrOperations.VerifySizeFitsDotNetArray(uicbResultBufSize);
					pbResultBuf = new Byte[(uint)uicbResultBufSize];
				}
				else if (rc != Landaria_DLP_ErrorCodes.LANDARIA_SUCCESS)
				{
					throw new LandariaException(rc, "Failed to evaluate buffer.");
				}
			} while (rc == Landaria_DLP_ErrorCodes.LANDARIA_E_BUFFER_TOO_SMALL);

			XmlDocument xmlResultDoc = new XmlDocument();
			using (MemoryStream ms = new MemoryStream(pbResultBuf, 0, (int)(uint)uicbResultBufSize, false))
			{
				xmlResultDoc.Load(ms);
			}

			return xmlResultDoc;
		}


		// Creates and begins a new session  using the specified policy.
		// Data can be submitted to the session using the pushData method.
		// 
		// strTenantId and strPolicyId identify the policy which should be used to check the data.
		public PushDataSession createPushSession(String strTenantId, String strPolicyId, Landaria_DLP_EvaluationOptions evaluationOptions)
		{
			// The session is built from its identifiers and options alone and does not refer back
			// to this engine instance.
			return new PushDataSession(strTenantId, strPolicyId, evaluationOptions);
		}


		// Generates a document similarity rule for the specified input buffer.
		// 
		// The rule to generate is specified at  strClassificationRuleId.
		// Drawing from the pbBufferToFingerprint, the Landaria Classification Engine will generate a fingerprint of the document 
		//
		// The resulting fingerprint will be based on the desired document similarity algorithm
		//
		// The resulting document similarity rule will be returned as an XML Document.
		public XmlDocument generateDocumentSimilarityClassificationRule(String strClassificationRuleId, UInt16 nDefaultSimilarityThreshold, String strName,
			String strDescription, String strLangCode, Byte[] pbBufferToFingerprint, Landaria_DLP_DocumentSimilarityAlgorithms algorithm,
			Landaria_DLP_FingerprintingOptions fingerprintingOptions, XmlDocument xmlInitialRulePackDoc)
		{
			if (nDefaultSimilarityThreshold > 255)
			{
				throw new LandariaException(Landaria_DLP_ErrorCodes.LANDARIA_E_INVALID_PARAM, "Default similarity threshold must be 0 - 100");
			}
			// The narrowing cast is safe only because values above 255 are rejected just before
			// it.
			Byte nDefaultSimilarityThreshold_Byte = (Byte)nDefaultSimilarityThreshold;

			// Name and description travel as UTF-8 byte arrays with explicit lengths rather than
			// as marshalled strings.
			Byte[] pbName = StringUtilities.ToUtf8Bytes(strName);
			Byte[] pbDescription = StringUtilities.ToUtf8Bytes(strDescription);

			Byte[] pbInitialRulePackBuf = null;
			// The rule pack buffer is sized from the inputs plus slack. For example, a 10,000-byte
			// document with a 20-byte name and a 30-byte description gives 10,000 + 20 + 30 + 256
			// = 10,306 bytes. Int64 arithmetic keeps the sum from overflowing before the range
			// check.
			Int64 size64 = (Int64)pbBufferToFingerprint.Length + pbName.Length + pbDescription.Length + 256;
			// Checked before narrowing to Int32, so the cast on the next line cannot wrap.
			UIntPtrOperations.VerifySizeFitsDotNetArray((UInt64)size64);
			Int32 size = (int)size64;

			if (xmlInitialRulePackDoc != null)
			{
				MemoryStream ms = new MemoryStream(1048576);
				xmlInitialRulePackDoc.Save(ms);
				// Byte 32 is the ASCII space. The serialized initial rule pack is followed by
				// `size` spaces, which gives the engine room to write into while the extra bytes
				// remain XML whitespace.
				Byte[] paddingArray = CreateInitializedByteArray(size, 32);
				// Seeking to the end before writing appends the padding after the XML instead of
				// overwriting it.
				ms.Seek(0, SeekOrigin.End);
				ms.Write(paddingArray, 0, paddingArray.Length);
				pbInitialRulePackBuf = ms.ToArray();
			}
			else
			{
				// With no initial rule pack, the buffer is zero-filled and 2,048 bytes larger than
				// the estimate. Using the earlier example, that is 10,306 + 2,048 = 12,354 bytes.
				pbInitialRulePackBuf = CreateInitializedByteArray(size + 2048, 0);
			}

			// The full padded length is offered to the engine as the buffer capacity.
			UIntPtr uicbRulePackBufSize = (UIntPtr)pbInitialRulePackBuf.Length;

			Landaria_DLP_ErrorCodes rc = Landaria_DLP_ErrorCodes.LANDARIA_SUCCESS;

			UIntPtr uicbNameSize = (UIntPtr)pbName.Length;
			UIntPtr uicbDescriptionSize = (UIntPtr)pbDescription.Length;
			UIntPtr uicbBufferToFingerPrintSize = (UIntPtr)pbBufferToFingerprint.Length;

			do
			{
				Console.Write("Calling Landaria_DLP_Generate_Document_Similarity_Classification_Rule...");
				rc = (Landaria_DLP_ErrorCodes)Landaria_DLP_Generate_Document_Similarity_Classification_Rule(strClassificationRuleId, nDefaultSimilarityThreshold_Byte, pbName, uicbNameSize,
				pbDescription, uicbDescriptionSize, strLangCode, pbBufferToFingerprint, uicbBufferToFingerPrintSize, algorithm, ref fingerprintingOptions.m_FingerprintingOptions,
				pbInitialRulePackBuf, ref uicbRulePackBufSize);
				Console.WriteLine("done.  Result code: " + rc + " (" + (int)rc + ")");

				if (rc == Landaria_DLP_ErrorCodes.LANDARIA_E_BUFFER_TOO_SMALL) // buffer insufficient
				{
					UIntPtrOperations.VerifySizeFitsDotNetArray(uicbRulePackBufSize);
					// The grown buffer is filled with spaces and the old contents are copied to
					// its start. Any initial rule pack XML is kept for the next call, and the new
					// tail stays whitespace.
					Byte[] pbReallocatedBuf = CreateInitializedByteArray((int)(uint)uicbRulePackBufSize, 32);
					pbInitialRulePackBuf.CopyTo(pbReallocatedBuf, 0);
					pbInitialRulePackBuf = pbReallocatedBuf;
				}
				else if (rc != Landaria_DLP_ErrorCodes.LANDARIA_SUCCESS)
				{
					throw new LandariaException(rc, "Failed to generate document similarity classification rule.");
				}
			} while (rc == Landaria_DLP_ErrorCodes.LANDARIA_E_BUFFER_TOO_SMALL);

			XmlDocument xmlResultDoc = new  XmlDocument();
			// Only the length the engine reported is parsed, so trailing padding beyond it is
			// ignored.
			using (MemoryStream ms = new MemoryStream(pbInitialRulePackBuf, 0, (int)(uint)uicbRulePackBufSize, false))
			{
				xmlResultDoc.Load(ms);
			}

			return xmlResultDoc;
		}

		// Prepares buffer for evaluation.
		// Some data will need to be prepared before preceding to evaluation.
		// e.g. Preparing Multi-Byte data for evaluation with ANSI regex.
		// prepDataFlags will tell the engine which prep actions to conduct (there may be more than one)

		// The pbBuffer data will be modified in place, and will always be the same length or shorter than data in
		// pbBuffer.
		// 
		// This call will fail if there are multiple consecutive prepare calls which need to be made.  If prepare a string 
		// to Preserve Bytes and Remove Diacriticals, say prepDataFlags = LANDARIA_PREP_DATA_PRESERVE_BYTES | LANDARIA_PREP_DATA_REMOVE_DIACRITICALS, then
		// use that combination against the initial buffer.  (Trying to first execute LANDARIA_PREP_DATA_PRESERVE_BYTE against the buffer, then 
		// execute LANDARIA_PREP_DATA_REMOVE_DIACRITICS against the now preserved buffer just won't work).

		public Byte[] prepareData(Byte[] data, Landaria_DLP_PrepDataFlags prepDataFlags)
		{
			// The caller's array is passed to the engine without copying and may be modified in
			// place. When no reallocation and no trimming occur, the returned array is that same
			// array.
			Byte[] pbBuffer = data;
			UIntPtr uicbDataSize = (UIntPtr)pbBuffer.Length;
			UIntPtr uicbDataSizeCopy = (UIntPtr)pbBuffer.Length;
			Landaria_DLP_ErrorCodes rc = Landaria_DLP_ErrorCodes.LANDARIA_SUCCESS;

			// make a copy of uicbDataSize as Landaria_DLP_Prep_Data will modify it (since some prep operations may alter the buffer size)
			do
			{
				// The engine overwrites the size it is given, so each attempt starts from the
				// original data length rather than from a value left by the previous call.
				uicbDataSizeCopy = uicbDataSize;

				// Data length and buffer capacity are separate arguments. After a reallocation the
				// capacity grows, but the data length stays the original input length.
				rc = (Landaria_DLP_ErrorCodes)Landaria_DLP_Prepare_Data(pbBuffer, ref uicbDataSizeCopy, (UIntPtr)pbBuffer.Length, prepDataFlags);
				if (rc == Landaria_DLP_ErrorCodes.LANDARIA_E_BUFFER_TOO_SMALL)
				{
					UIntPtrOperations.VerifySizeFitsDotNetArray(uicbDataSizeCopy);
					Byte[] pbReallocatedBuf = new Byte[(uint)uicbDataSizeCopy];
					// Only the original bytes are copied; the extra space at the end is zero and
					// available for the engine to expand into.
					Array.Copy(pbBuffer, pbReallocatedBuf, pbBuffer.Length);
					pbBuffer = pbReallocatedBuf;
				}
				else if (rc != Landaria_DLP_ErrorCodes.LANDARIA_SUCCESS)
				{
					throw new LandariaException(rc, "Failed to prepare data.");
				}
			} while (rc == Landaria_DLP_ErrorCodes.LANDARIA_E_BUFFER_TOO_SMALL);

			// reduce to the data size (the actual data used).
			if ((ulong)uicbDataSizeCopy < (ulong)pbBuffer.LongLength)
			{
				Byte[] pbResizedBuffer = new Byte[(uint)uicbDataSizeCopy];
				Array.Copy(pbBuffer, pbResizedBuffer, (uint)uicbDataSizeCopy);
				pbBuffer = pbResizedBuffer;
			}

			return pbBuffer;
		}



		// Verifies the specified regex is syntax-valid and conducts a test evaluation of a regex against the specified test data.
		// This calls can verify the regex for that particular buffer in the CURRENT locale of the engine.  (e.g. if testing ASCII data,
		// don't set the locale to UTF-8).  E.g. the Regex '[A-Z]+' will work for UTF-8 data when the locale is set to UTF-8,
		// but I fit tests against ASCII data, it will not match any characters.
		// 
		// This is not intended to be a full validation of flags, or even that operator can place a valid c style string into testData.  
		// It's sole purpose is to allow an administrator to verify on a per system basis that a particular regex is roughly evaluating against their
		// set of use case test data before placing it in a rule set
		//
		// The regex syntax to be used is POSIX ERE syntax.
		public XmlDocument verifyRegex(Byte[] regexPattern, Landaria_DLP_RegexFlags regexFlags, UInt32 maxRegexMatches, UInt32 maxEvaluationTime, Byte[] testData)
		{
			UIntPtr uicbResultBufSize = new UIntPtr(1048576);
			Byte[] psResultBuf = new Byte[(uint)uicbResultBufSize];
			Landaria_DLP_ErrorCodes rc = Landaria_DLP_ErrorCodes.LANDARIA_SUCCESS;
			do
			{
				// The byte-count limits are widened to UIntPtr for the native call. regexPattern
				// and testData must not be null, since their lengths are read here.
				rc = (Landaria_DLP_ErrorCodes)Landaria_DLP_Verify_Regex(regexPattern, (UIntPtr)regexPattern.Length, regexFlags, UIntPtrOperations.uintToUIntPtr(maxRegexMatches),
					UIntPtrOperations.uintToUIntPtr(maxEvaluationTime), testData, (UIntPtr)testData.Length, psResultBuf, ref uicbResultBufSize);
				if (rc == Landaria_DLP_ErrorCodes.LANDARIA_E_BUFFER_TOO_SMALL)
				{
					UIntPtrOperations.VerifySizeFitsDotNetArray(uicbResultBufSize);
					psResultBuf = new Byte[(uint)uicbResultBufSize];
				}
				else if (rc != Landaria_DLP_ErrorCodes.LANDARIA_SUCCESS)
				{
					if (rc == Landaria_DLP_ErrorCodes.LANDARIA_E_REGEX_SYNTAX_FAILED)
					{
						// When the syntax check fails, the result buffer holds the engine's
						// message text up to the reported length. It is decoded as UTF-8 and
						// raised as InvalidRegexException instead of being parsed as XML.
						throw new InvalidRegexException(System.Text.Encoding.UTF8.GetString(psResultBuf, 0, (int)(uint)uicbResultBufSize));
					}
					throw new LandariaException(rc, "Failed to verify regex.");
				}
			} while (rc == Landaria_DLP_ErrorCodes.LANDARIA_E_BUFFER_TOO_SMALL);

			XmlDocument xmlResultDoc = new XmlDocument();
			// On success the result is XML of the reported length, parsed the same way as the
			// evaluation results.
			using (MemoryStream ms = new MemoryStream(psResultBuf, 0, (int)(uint)uicbResultBufSize, false))
			{
				xmlResultDoc.Load(ms);
			}

			return xmlResultDoc;

		}

		// Removes the policy with the specified ID from the classification engine.
		// Neither HTTP transports nor synchronization conversations will be impacted.  Only the loaded policy in the engine will be altered.
		// To remove all policies in the classification engine, use unloadAllPolicies.
		//
		// strPolicyId indicates the policy to unload.
		public void unloadPolicy(String strTenantId, String strPolicyId)
		{
			Landaria_DLP_ErrorCodes rc = (Landaria_DLP_ErrorCodes)Landaria_DLP_Unload_Policy(strTenantId, strPolicyId);
			if (rc != Landaria_DLP_ErrorCodes.LANDARIA_SUCCESS)
			{
				throw new LandariaException(rc, "Failed to unload policy with ID '" + strPolicyId + "'.");
			}
		}


		// Removes all loaded policies in the classification engine.
		// Neither HTTP transports nor synchronization conversations will be impacted.  Only the policies in the engine will be altered.
		public void unloadAllPolicies()
		{
			Landaria_DLP_ErrorCodes rc = (Landaria_DLP_ErrorCodes)Landaria_DLP_Unload_All_Policies();
			if (rc != Landaria_DLP_ErrorCodes.LANDARIA_SUCCESS)
			{
				throw new LandariaException(rc, "Failed to unload all policies.");
			}
		}

		// Removes all classification rules and classifications for the specified tenant.
		public void unloadClassificationRulesForTenant(String strTenantId)
		{
			Landaria_DLP_ErrorCodes rc = (Landaria_DLP_ErrorCodes)Landaria_DLP_Unload_Classification_Rules_For_Tenant(strTenantId);
			if (rc != Landaria_DLP_ErrorCodes.LANDARIA_SUCCESS)
			{
				throw new LandariaException(rc, "Failed to unload classification rules for tenant with ID '" + strTenantId + "'.");
			}
		}

		// Removes all classification rules and classifications for the specified tenant and policy.
		public void unloadClassificationRulesForPolicy(String strTenantId, String strPolicyId)
		{
			Landaria_DLP_ErrorCodes rc = (Landaria_DLP_ErrorCodes)Landaria_DLP_Unload_Classification_Rules_For_Policy(strTenantId, strPolicyId);
			if (rc != Landaria_DLP_ErrorCodes.LANDARIA_SUCCESS)
			{
				throw new LandariaException(rc, "Failed to unload classification rules for tenant with ID '" + strTenantId + "' and policy with ID '" + strPolicyId + "'.");
			}
		}

		// Callback invoked by the engine to obtain a policy (as XML) from the registered policy loader.
		// If the supplied buffer is too small, the required size is written to nuicbPolicyBufSize.
		private int policyLoader(String strTenantId, String strPolicyId, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] Byte[] pbPolicyBuf, ref UIntPtr nuicbPolicyBufSize)
		{
			try
			{
				Byte[] pbPolicyXml = m_LandariaPolicyLoader.getPolicy(strTenantId, strPolicyId);
				// The size is compared as Int64 so a pointer-sized value can be compared with an
				// int array length without wrapping.
				if (pbPolicyXml.Length > (Int64)(UInt64)nuicbPolicyBufSize)
				{
					// A policy too large to describe as an engine buffer size cannot be satisfied
					// by any retry, so it is logged and reported as a generic failure.
					if (!UIntPtrOperations.IsInRangeForLandariaBufferSize(pbPolicyXml.Length))
					{
						System.Console.Error.WriteLine("[Landaria] Policy with ID '" + strPolicyId + "' is too large (" + pbPolicyXml.LongLength + " bytes) for underlying buffer.");
						return (int)Landaria_DLP_ErrorCodes.LANDARIA_E_INTERNAL_ERROR;   // generic error result because we cannot comply
					}

					// LANDARIA_E_BUFFER_TOO_SMALL is returned together with the required size; the engine can then call
					// again with a buffer of at least that size.
					nuicbPolicyBufSize = (UIntPtr)pbPolicyXml.Length;
					return (int)Landaria_DLP_ErrorCodes.LANDARIA_E_BUFFER_TOO_SMALL;
				}
				// The copy happens only once the policy fits, and the reported size becomes the
				// exact policy length.
				pbPolicyXml.CopyTo(pbPolicyBuf, 0);
				nuicbPolicyBufSize = (UIntPtr)pbPolicyXml.Length;

				return (int)Landaria_DLP_ErrorCodes.LANDARIA_SUCCESS;
			}
			catch (PolicyNotFoundException err)
			{
				return (int)err.getErrorCode();
			}
			catch (PolicyLoadException err)
			{
				return (int)err.getErrorCode();
			}
			catch (LandariaException err)
			{
				return (int)err.getErrorCode();
			}

		}

		// Callback invoked by the engine to obtain a classification rule pack (as XML) from the registered classification rule loader.
		// If the supplied buffer is too small, the required size is written to nuicbRulePackBufSize.
		private int classificationRuleLoader(String strTenantId, String strClassificationRuleId, [In, Out,MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] Byte[] pbRulePackBuf, ref UIntPtr nuicbRulePackBufSize)
		{
			try
			{
				Byte[] pbRuleXml = m_LandariaClassificationRuleLoader.getClassificationRule(strTenantId, strClassificationRuleId);
				// This uses the same size protocol as policyLoader: report the required size when
				// the buffer is short, otherwise copy and report the exact length.
				if (pbRuleXml.Length > (Int64)(UInt64)nuicbRulePackBufSize)
				{
					if (!UIntPtrOperations.IsInRangeForLandariaBufferSize(pbRuleXml.Length))
					{
						System.Console.Error.WriteLine("[Landaria] Rule pack containing Classification Rule with ID '" + strClassificationRuleId + "' is too large (" + pbRuleXml.LongLength + " bytes) for underlying buffer.");
						return (int)Landaria_DLP_ErrorCodes.LANDARIA_E_INTERNAL_ERROR;   // generic error result because we cannot comply
					}

					// LANDARIA_E_BUFFER_TOO_SMALL is returned with the required size written, as in policyLoader.
					nuicbRulePackBufSize = (UIntPtr)pbRuleXml.Length;
					return (int)Landaria_DLP_ErrorCodes.LANDARIA_E_BUFFER_TOO_SMALL;
				}
				// The rule pack bytes are copied only when they fit the buffer the engine
				// supplied.
				pbRuleXml.CopyTo(pbRulePackBuf, 0);
				nuicbRulePackBufSize = (UIntPtr)pbRuleXml.Length;

				return (int)Landaria_DLP_ErrorCodes.LANDARIA_SUCCESS;
			}
			catch (ClassificationRuleNotFoundException err)
			{
				return (int)err.getErrorCode();
			}
			catch (ClassificationRuleLoadException err)
			{
				return (int)err.getErrorCode();
			}
			catch (LandariaException err)
			{
				return (int)err.getErrorCode();
			}

		}

		/// <summary>
		/// Returns a new array of `size` bytes, each set to defaultValue. A size of zero yields an
		/// empty array, and a negative size throws.
		/// </summary>
		private static Byte[] CreateInitializedByteArray(Int32 size, Byte defaultValue)
		{
			Byte[] ret = new Byte[size];
			for (Int32 i = 0; i < size; i++)
			{
				ret[i] = defaultValue;
			}
			return ret;
		}

		private void AdjustPathToIncludeLandariaEngineDll()
		{
			Console.WriteLine("Current directory: '" + Directory.GetCurrentDirectory() + "'");
			Console.Write("Setting PATH environment variable...");

			// this is a hard-coded relative path from the working directory to where Landaria_DlpEngine.dll is looked for
			string dllPath = @"..\..\..\..\..\..\MSVC\x64\Release";

			Environment.SetEnvironmentVariable("PATH", Environment.GetEnvironmentVariable("PATH") + ";" + dllPath);
			Console.WriteLine("done.");
		}
	}
}
