/*
 * Declares how classification rules are supplied: a delegate that native code can call and a
 * managed interface that returns the rule bytes.
 */
namespace ZenlaLio
{
	using System;
	using System.Runtime.InteropServices;
	using System.Security.Principal;

	/// <summary>
	/// SizeParamIndex = 3 ties the length of the marshalled byte array to nuicbRulePackBufSize,
	/// which is passed by reference.
	/// </summary>
	internal delegate Int32 Landaria_ClassificationRuleLoaderFn(
		[In, MarshalAs(UnmanagedType.LPStr)] String strTenantId,
		[In, MarshalAs(UnmanagedType.LPStr)] String strClassificationRuleId,
		[In, Out, MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U1, SizeParamIndex = 3)] Byte[] pbRulePackBuf,
		ref UIntPtr nuicbRulePackBufSize);

	public interface ILandariaClassificationRuleLoader
	{
		Byte[] getClassificationRule(String strTenantId, String strClassificationRuleId);
	}
}
