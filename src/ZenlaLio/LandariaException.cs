/*
 * Defines the SDK's exception types, which carry a Landaria_DLP_ErrorCodes value and a message
 * held in a private field instead of in Exception.Message. The policy and classification rule
 * subclasses build that message from a tenant ID and an item ID. The not-found variants always use
 * a fixed error code, while the load-failure variants take the code from the caller.
 * InvalidRegexException takes its message from the text inside an Error element of an XML string
 * and also keeps the full XML.
 */
using System;

namespace ZenlaLio
{
    /*!
	 *	\brief	Exception thrown when a runtime error occurs in the DalviRio.
	 */
    public class LandariaException : Exception
    {
        /*!
         *	\brief  Constructor.
         *	
         *	\param	nErrorCode
         *	        The error code.
         *	
         *	\param	strErrorMsg
         *	        The human-readable error message.
         */
        public LandariaException(Landaria_DLP_ErrorCodes nErrorCode, String strErrorMsg)
            : base()
        {
            // The message goes into a field and not into the base constructor, so
            // Exception.Message does not return it; callers read it through getErrorMsg or
            // ToString.
            m_nErrorCode = nErrorCode;
            m_strErrorMsg = strErrorMsg;
        }

        /*!
         *	\brief  Constructor that includes inner exception.
         *	
         *	\param	nErrorCode
         *	        The error code.
         *	
         *	\param	strErrorMsg
         *	        The human-readable error message.
         *	
         *	\param	inner
         *	        The underlying exception thrown.
         */
        public LandariaException(Landaria_DLP_ErrorCodes nErrorCode, String strErrorMsg, Exception inner)
            : base("", inner)
        {
            m_nErrorCode = nErrorCode;
            m_strErrorMsg = strErrorMsg;
        }

        /*!
         *	\brief  Returns the error code for this exception.
         *	
         *	\return
         *	        The error code.
         */
        public Landaria_DLP_ErrorCodes getErrorCode()
        {
            return m_nErrorCode;
        }

        /*!
         *	\brief  Returns the error message for this exception.
         *	
         *	\return
         *	        The human-readable error message.
         */
        public String getErrorMsg()
        {
            return m_strErrorMsg;
        }

        public override String ToString()
        {
            // The code is printed both as a number and as its enum name, and base.ToString() then
            // adds the stack trace and any inner exception.
            return "ZenlaLio.LandariaException: Exception of type '" + GetType().FullName + "' was thrown.\n" +
                "Error Description: " + m_strErrorMsg + "\n" +
                "Error Code: " + (Int32)m_nErrorCode + " (" + m_nErrorCode + ")\n" +
                base.ToString();
        }

        private Landaria_DLP_ErrorCodes m_nErrorCode;
        private String m_strErrorMsg;
    }

    public class PolicyLoadException : LandariaException
    {
        public PolicyLoadException(Landaria_DLP_ErrorCodes nErrorCode, String strTenantId, String strPolicyId)
            : base(nErrorCode, "Failed to load Policy ID '" + strPolicyId + "' for Tenant ID '" + strTenantId + "'.")
        {
        }

        /// <summary>
        /// Unlike the not-found classes, this takes the error code from the caller, such as a
        /// result code returned by the native API.
        /// </summary>
        public PolicyLoadException(Landaria_DLP_ErrorCodes nErrorCode, String strTenantId, String strPolicyId, Exception inner)
            : base(nErrorCode, "Failed to load Policy ID '" + strPolicyId + "' for Tenant ID '" + strTenantId + "'.", inner)
        {
        }
    }

    public class PolicyNotFoundException : LandariaException
    {
        /// <summary>
        /// The error code is fixed, so only the two IDs are needed to build the message.
        /// </summary>
        public PolicyNotFoundException(String strTenantId, String strPolicyId)
            : base(Landaria_DLP_ErrorCodes.LANDARIA_E_POLICY_NOT_FOUND, "Policy ID '" + strPolicyId + "' for Tenant ID '" + strTenantId + "' not found.")
        {
        }

        public PolicyNotFoundException(String strTenantId, String strPolicyId, Exception inner)
            : base(Landaria_DLP_ErrorCodes.LANDARIA_E_POLICY_NOT_FOUND, "Policy ID '" + strPolicyId + "' for Tenant ID '" + strTenantId + "' not found.", inner)
        {
        }
    }

    public class ClassificationRuleLoadException : LandariaException
    {
        public ClassificationRuleLoadException(Landaria_DLP_ErrorCodes nErrorCode, String strTenantId, String strClassificationRuleId)
            : base(nErrorCode, "Failed to load Classification Rule ID '" + strClassificationRuleId + "' for Tenant ID '" + strTenantId + "'.")
        {
        }

        public ClassificationRuleLoadException(Landaria_DLP_ErrorCodes nErrorCode, String strTenantId, String strClassificationRuleId, Exception inner)
            : base(nErrorCode, "Failed to load Classification Rule ID '" + strClassificationRuleId + "' for Tenant ID '" + strTenantId + "'.", inner)
        {
        }
    }

    public class ClassificationRuleNotFoundException : LandariaException
    {
        public ClassificationRuleNotFoundException(String strTenantId, String strClassificationRuleId)
            : base(Landaria_DLP_ErrorCodes.LANDARIA_E_CLASSIFICATION_RULE_NOT_FOUND, "Classification Rule ID '" + strClassificationRuleId + "' for Tenant ID '" + strTenantId + "' not found.")
        {
        }

        public ClassificationRuleNotFoundException(String strTenantId, String strClassificationRuleId, Exception inner)
            : base(Landaria_DLP_ErrorCodes.LANDARIA_E_CLASSIFICATION_RULE_NOT_FOUND, "Classification Rule ID '" + strClassificationRuleId + "' for Tenant ID '" + strTenantId + "' not found.", inner)
        {
        }
    }

    public class InvalidRegexException : LandariaException
    {
        /// <summary>
        /// The helper is static because the base constructor arguments are evaluated before the
        /// instance exists.
        /// </summary>
        public InvalidRegexException(String strErrorXml)
            : base(Landaria_DLP_ErrorCodes.LANDARIA_E_REGEX_SYNTAX_FAILED, ParseErrorDescriptionFromXML(strErrorXml))
        {
            m_strErrorXml = strErrorXml;
        }

        public String getErrorXml()
        {
            return m_strErrorXml;
        }

        private static String ParseErrorDescriptionFromXML(String strErrorXml)
        {
            // If "<Error" is absent this gives -1, and the next IndexOf call then throws
            // ArgumentOutOfRangeException because of the negative start index.
            Int32 nStartIndex = strErrorXml.IndexOf("<Error");
            // Skips past any attributes on the opening tag, so the text starts after its closing
            // '>'.
            nStartIndex = strErrorXml.IndexOf(">", nStartIndex);
            nStartIndex++;

            Int32 nEndIndex = strErrorXml.IndexOf("</Error>");

            // For "<R><Error id=\"2\">bad group</Error></R>", the start is just after the '>' of
            // the Error tag and the end is at "</Error>", so the result is "bad group".
            return strErrorXml.Substring(nStartIndex, nEndIndex - nStartIndex);
        }

        /// <summary>
        /// This holds the unparsed XML so callers can see details beyond the extracted description.
        /// </summary>
        private String m_strErrorXml;
    }
}
