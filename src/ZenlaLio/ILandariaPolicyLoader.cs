namespace ZenlaLio
{
    using System;
    using System.Runtime.InteropServices;
    using System.Security.Principal;

    /// <summary>
    /// The buffer length comes from nuicbPolicyBufSize (parameter 3), which is passed by ref so the
    /// callback can return the actual or required policy size.
    /// </summary>
    internal delegate Int32 Landaria_PolicyLoaderFn(
        [In, MarshalAs(UnmanagedType.LPStr)] String strTenantId,
        [In, MarshalAs(UnmanagedType.LPStr)] String strPolicyId,
        [In, Out, MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U1, SizeParamIndex = 3)] Byte[] pbPolicyBuf,
        ref UIntPtr nuicbPolicyBufSize);

    public interface ILandariaPolicyLoader
    {
        /// <summary>
        /// Returns the policy bytes for the given tenant and policy id;
        /// Landaria_DLP_Utils_Load_Policy_From_File_PolicyLoader throws PolicyNotFoundException
        /// when the engine reports the policy is missing.
        /// </summary>
        Byte[] getPolicy(String strTenantId, String strPolicyId);
    }
}
