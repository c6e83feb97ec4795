using System;
using System.IO;
using System.Xml;

namespace ZenlaLio
{
    /// <summary>
    /// The PushDataSession class implements the functionality for accessing the Landaria_DLP_Push_XXX functions.
    ///         For details about the aforementioned API see [Sec 3.Custom integration and development/3.8.Data analysis - PUSH based data analysis]
    ///         in the link:doc/Data_Analysis_API.html[SFDAapi].
    /// <p>
    /// Used to initialize this client API library to offer functions for performing data loss protection evaluations.
    /// The policy specified in the objects constructor is used for all operations performed with this an object of
    /// this class.
    public class PushDataSession:IDisposable
    {
        ///
        /// <summary>
	/// Constructor
	/// <p>
	/// Used to Create and open DLP "Push" session using [Landaria_DLP_Push_Begin].
	/// Any open push session must be closed with the <see cref="Dispose()">close</see> member function before the
	/// destructor is called.
        /// </summary>
        /// <param name="strTenantId">Tennant ID</param>
        /// <param name="strPolicyId">Policy GUID</param>
        /// <param name="evaluationOptions">DLP Evaluation Options object</param>
        /// <exception cref="LandariaException">
        /// Internal communication related error, parameter of unexpected value, out of memory situation,...
        /// </exception>

        internal PushDataSession(string strTenantId, string strPolicyId, Landaria_DLP_EvaluationOptions evaluationOptions)
        {
            // Zero means no open session, so Dispose skips Push_End unless Begin stored an id.
            m_pushSessionId = (UIntPtr)0;
            if (evaluationOptions == null)
                throw new LandariaException(Landaria_DLP_ErrorCodes.LANDARIA_E_INVALID_PARAM, "Evaluation Options parameter must not be NULL.");
            Landaria_DLP_ErrorCodes err = (Landaria_DLP_ErrorCodes)Landaria_DlpEngine.Landaria_DLP_Push_Begin(
                strTenantId, strPolicyId, ref m_pushSessionId, ref evaluationOptions.m_EvaluationOptions);
            if (err != Landaria_DLP_ErrorCodes.LANDARIA_SUCCESS)
            {
                throw new LandariaException(err, "Failed to create \"push\" session.");
            }
        }

        // C# destructor implicitely calls the base class destructor
        ~PushDataSession()
        {
            // Ends a session that is still open when the object is collected.
            // An error from ending the session is not rethrown on the finalizer thread.
            try
            {
                Dispose();
            }
            catch (LandariaException)
            {
            }
        }

        /// <summary>
        /// Process given buffer in the open \"push\" session.
        /// </summary>
        /// <param name="pbBuffer">Byte array</param>
        /// <exception cref="LandariaException">
        /// Internal communication related error, parameter of unexpected value, out of memory situation,...
        /// </exception>

        public void pushData(byte[] pbBuffer)
        {
            // The whole array is pushed. There is no offset or partial length.
            Landaria_DLP_ErrorCodes err = (Landaria_DLP_ErrorCodes)Landaria_DlpEngine.Landaria_DLP_Push_Data(ref m_pushSessionId, pbBuffer, (UIntPtr)pbBuffer.Length);

            if (err != Landaria_DLP_ErrorCodes.LANDARIA_SUCCESS)
            {
                throw new LandariaException(err, "Failed to add data to \"push\" session.");
            }
        }

        /// <summary>
        /// Evaluates all data processed so far in the open \"push\" session.
        /// </summary>
        /// <param name="xmlEvalContextDoc">XML elements containing evaluation specific information about the pushed data.</param>
        /// <returns>XML document containing information about the evaluation results.</returns>
        /// <exception cref="LandariaException">
        /// Internal communication related error, parameter of unexpected value, out of memory situation,...
        /// </exception>

        public XmlDocument evaluate(XmlDocument xmlEvalContextDoc)
        {
            // With no context document, a null buffer with length zero is passed.
            byte[] xmlEvalContextBuf = null;
            UIntPtr xmlEvalContextBufLen = (UIntPtr)0;
            // The default is to allocate 1MB output buffer.
            if (xmlEvalContextDoc != null)
            {
                // 1048576 is only the starting capacity of the stream. ToArray returns just the
                // bytes written, so the length sent matches the serialized XML.
                MemoryStream ms = new MemoryStream(1048576);
                xmlEvalContextDoc.Save(ms);
                xmlEvalContextBuf = ms.ToArray();
                xmlEvalContextBufLen = (UIntPtr)xmlEvalContextBuf.Length;
            }
            // The output buffer starts at 1 MB (1048576 bytes) and grows only when the engine asks
            // for more.
            UIntPtr uicbResultBufSize = new UIntPtr(1048576U);
            byte[] pbResultBuf = new byte[(uint)uicbResultBufSize];
            Landaria_DLP_ErrorCodes err = Landaria_DLP_ErrorCodes.LANDARIA_SUCCESS;
            // Push_Evaluate takes uicbResultBufSize by ref. It goes in as the buffer capacity and comes back
            // as the byte count needed or written. On LANDARIA_E_BUFFER_TOO_SMALL the buffer is
            // reallocated to that size and the call is repeated until it succeeds or another error
            // is thrown.
            do
            {
                err = (Landaria_DLP_ErrorCodes)Landaria_DlpEngine.Landaria_DLP_Push_Evaluate(
                    ref m_pushSessionId, xmlEvalContextBuf, xmlEvalContextBufLen, pbResultBuf, ref uicbResultBufSize);
                if (err == Landaria_DLP_ErrorCodes.LANDARIA_E_BUFFER_TOO_SMALL) {
                    // The requested size is checked against the largest possible .NET array before
                    // allocating and before the cast to uint.
                    UIntPtrOperations.VerifySizeFitsDotNetArray(uicbResultBufSize);
                    pbResultBuf = new byte[(uint)uicbResultBufSize];
                } else if (err != Landaria_DLP_ErrorCodes.LANDARIA_SUCCESS) {
                    throw new LandariaException(err, "Failed to evaluate buffer in \"push\" session.");
                }
            } while (err == Landaria_DLP_ErrorCodes.LANDARIA_E_BUFFER_TOO_SMALL);

            XmlDocument xmlPushEvalOutputDoc = new XmlDocument();

            // Only the first uicbResultBufSize bytes hold the result document. The rest of the buffer may be
            // unused when the output is shorter than the buffer.
            using (MemoryStream ms = new MemoryStream(pbResultBuf, 0, (int)(uint)uicbResultBufSize, writable: false))
            {
                xmlPushEvalOutputDoc.Load(ms);
            }

            return xmlPushEvalOutputDoc;
        }

        /// <summary>
        /// Ends the open \"push\" session. Has to be called before terminating the session.
        /// </summary>
        /// <exception cref="LandariaException">
        /// Internal communication related error, parameter of unexpected value, out of memory situation,...
        /// </exception>

        public void Dispose()
        {
            if (m_pushSessionId != UIntPtr.Zero)
            {
                Landaria_DLP_ErrorCodes err = (Landaria_DLP_ErrorCodes)Landaria_DlpEngine.Landaria_DLP_Push_End(ref m_pushSessionId);
                if (err != Landaria_DLP_ErrorCodes.LANDARIA_SUCCESS)
                {
                    throw new LandariaException(err, "Failed to close/end \"push\" session.");
                }
                // Resetting to zero after a successful end makes repeated Dispose calls do
                // nothing. On failure the id stays set.
                m_pushSessionId = (UIntPtr)0;
            }
        }
        private UIntPtr m_pushSessionId;
    }
}
