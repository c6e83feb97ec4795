namespace ZenlaLio
{
    using System;
    public class Landaria_DLP_Utils_Load_Policy_From_File_PolicyLoader : ILandariaPolicyLoader
    {
        public byte[] getPolicy(string strTenantId, string strPolicyId)
        {
            UIntPtr size = new UIntPtr((uint)1024 * (uint)1024); // Always start with 1MB policy-size buffer

            byte[] output = new byte[(uint)size];

            Landaria_DLP_ErrorCodes nErrorCode = Landaria_DLP_ErrorCodes.LANDARIA_SUCCESS;

            do
            {
                // The engine call reads size as the buffer's capacity and writes back the needed
                // or written length; on LANDARIA_E_BUFFER_TOO_SMALL the loop reallocates to that
                // length and retries until another code comes back.
                nErrorCode = (Landaria_DLP_ErrorCodes)Landaria_DlpEngine.Landaria_DLP_Utils_Load_Policy_From_File(strTenantId, strPolicyId, output, ref size);

                if (nErrorCode == Landaria_DLP_ErrorCodes.LANDARIA_E_BUFFER_TOO_SMALL)
                {
                    // Checked before allocating because a .NET byte array cannot exceed
                    // Int32.MaxValue elements, and the cast to uint below would otherwise truncate
                    // a 64-bit size.
                    UIntPtrOperations.VerifySizeFitsDotNetArray(size);

                    output = new byte[(uint)size];
                }
            }
            while (nErrorCode == Landaria_DLP_ErrorCodes.LANDARIA_E_BUFFER_TOO_SMALL);

            // A missing policy gets its own exception type so callers can tell it apart from other
            // load failures, which carry the raw error code.
            if (nErrorCode == Landaria_DLP_ErrorCodes.LANDARIA_E_POLICY_NOT_FOUND)
            {
                throw new PolicyNotFoundException(strTenantId, strPolicyId);
            }
            else if (nErrorCode != Landaria_DLP_ErrorCodes.LANDARIA_SUCCESS)
            {
                throw new PolicyLoadException(nErrorCode, strTenantId, strPolicyId);
            }

            // The 1MB start buffer is usually larger than the policy, so it is copied down to the
            // written length; callers get exactly the policy bytes and no trailing zeros.
            if (output.Length > (long)(ulong)size)
            {
                byte[] sizedOutput = new byte[(uint)size];
                Array.Copy(output, sizedOutput, (long)(ulong)size);

                output = sizedOutput;
            }

            return output;
        }
    }
}
