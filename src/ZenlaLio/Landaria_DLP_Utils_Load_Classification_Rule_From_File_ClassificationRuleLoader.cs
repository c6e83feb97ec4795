using System;

namespace ZenlaLio
{
	/// <summary>
	/// An implementation of ILandariaClassificationRuleLoader that loads Classification Rules 
	/// from an external file.
	/// 
	/// The Classification Rule is loaded from a file name '{TenantID}.{ClassificationRuleID}'.  For example,
	/// the tenant ID '0123456789abcdef0123456789abcdef' with Classification Rule ID 'EmployeeData' would load the
	/// file with the name '0123456789abcdef0123456789abcdef.EmployeeData'.
	/// </summary>
	public class Landaria_DLP_Utils_Load_Classification_Rule_From_File_ClassificationRuleLoader : ILandariaClassificationRuleLoader
	{
		public byte[] getClassificationRule(String strTenantId, String strClassificationRuleId)
		{
			bool bRetry;
			// The engine may report a larger required size through this same variable, so it is
			// passed by reference and reused for the next attempt.
			UIntPtr uiClassificationRuleSize = (UIntPtr)1048576;	// Start by allocating 1 MB.
			byte[] classificationRule = new byte[(uint)uiClassificationRuleSize];
			Landaria_DLP_ErrorCodes nResult = Landaria_DLP_ErrorCodes.LANDARIA_SUCCESS;

			// Call the C API function.  Retry with larger buffer if necessary.
			do
			{
				bRetry = false;
				// On success, uiClassificationRuleSize holds the number of bytes actually written,
				// which can be less than the buffer length.
				nResult = (Landaria_DLP_ErrorCodes)Landaria_DlpEngine.Landaria_DLP_Utils_Load_Classification_Rule_From_File(strTenantId, strClassificationRuleId, classificationRule, ref uiClassificationRuleSize);
				if (nResult == Landaria_DLP_ErrorCodes.LANDARIA_E_BUFFER_TOO_SMALL)
				{
					// Throws if the size the engine asks for cannot be held in a managed byte
					// array, rather than letting the cast below wrap or fail.
					UIntPtrOperations.VerifySizeFitsDotNetArray(uiClassificationRuleSize);
					// The old buffer is discarded, not copied, because the engine fills the whole
					// rule again on the next call.
					classificationRule = new byte[(uint)uiClassificationRuleSize];
					bRetry = true;
				}
			} 
			while (bRetry);

			// Status codes are checked only after the loop ends, so a buffer-too-small result
			// never reaches the caller.
			if (nResult == Landaria_DLP_ErrorCodes.LANDARIA_E_CLASSIFICATION_RULE_NOT_FOUND)
				throw new ClassificationRuleNotFoundException(strTenantId, strClassificationRuleId);
			else if (nResult != Landaria_DLP_ErrorCodes.LANDARIA_SUCCESS)
				throw new ClassificationRuleLoadException(nResult, strTenantId, strClassificationRuleId);

			// For the sake of efficency, it is ok for classificationRule.Length to be <= uiClassificationRuleSize.
			// But if classificationRule.Length is larger than uiClassificationRuleSize, we need to create a shorter array.
			if (((long)classificationRule.Length) > ((long)(ulong)uiClassificationRuleSize))
			{
				byte[] newClassificationRule = new byte[(uint)uiClassificationRuleSize];
				// Only the written prefix is copied. For example, a 300 KB rule read into the
				// initial 1 MB buffer comes back as a 300 KB array.
				Array.Copy(classificationRule, newClassificationRule, (long)(ulong)uiClassificationRuleSize);
				classificationRule = newClassificationRule;
			}

			return classificationRule;
		}
	}
}
