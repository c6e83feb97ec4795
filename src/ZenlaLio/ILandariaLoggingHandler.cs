namespace ZenlaLio
{
    using System.Security.Principal;

    // This function is synchronous.
    // The caller (Landaria Runtime) *may* reuse the buffers as soon as this function returns.
    // Therefore, the logger implementation *must* ensure that the data is capture
    // before returning from this function.
    // Assume that Landaria does not support asynchronous operation, in case of callback
    // functions, at this moment.
    internal delegate void Landaria_LoggingFn(Landaria_DLP_LoggingEntry logEntry);

    public interface ILandariaLoggingHandler
    {
        /// <summary>
        /// The engine may reuse the entry's buffers once this returns, so implementations must copy
        /// anything they keep before returning.
        /// </summary>
        void log(Landaria_DLP_LoggingEntry logEntry);
    }
}
