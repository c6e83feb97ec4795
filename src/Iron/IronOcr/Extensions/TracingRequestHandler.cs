/*
 * Does the same traced or untraced dispatch as the query handler, but on an iodcpu executor whose
 * xstplh gets the context before the tracer lookup. It also holds a static table that maps codes
 * to negative offsets.
 */
using System;

namespace IronOcr.Extensions
{
    internal sealed class TracingRequestHandler : iodcri
    {
        public override iodcrr yqolnd(string key, iodcmq context, Type resultType, object argument)
        {
            iodcpu executor = new iodcpu();
            executor.xstplh = context;
            iodcop tracer = (iodcop)iodcnh.ugvlvc.xkpdtw(typeof(iodcop));
            if (tracer != null)
            {
                return ExecuteTraced(executor, tracer, key, resultType, argument);
            }

            executor.xstplf = fhuwkq;
            return executor.yptlfw(key, resultType, argument);
        }

        private iodcrr ExecuteTraced(iodcpu executor, iodcop tracer, string key, Type resultType, object argument)
        {
            string traceId = tracer.hipwyp(key);
            // Traced runs give the executor fhuwkq wrapped in iodcpe with the trace id, instead of
            // the bare fhuwkq used when no tracer is found.
            executor.xstplf = new iodcpe(fhuwkq, traceId);
            try
            {
                iodcrr result = executor.yptlfw(key, resultType, argument);
                int num;
                if (result != null)
                {
                    num = 0;
                }
                else
                {
                    num = 1;
                }

                // This is true only for a non-null result, so hipwyq is never called with null.
                if (((num != 0 ? 0 : 1) ^ 0) != 0)
                {
                    tracer.hipwyq(traceId, result);
                }

                return result;
            }
            catch (Exception ex)
            {
                // hipwyr receives the exception under the same trace id before the bare throw
                // rethrows it with its stack trace intact.
                tracer.hipwyr(traceId, ex);
                throw;
            }
        }

        internal static int LookupOffset(int code)
        {
            // Switches on code minus 104, so only codes 104 to 110 can match. For example, 106
            // gives case 2 and returns -16, and 110 gives case 6 and returns -57.
            switch (code - 104)
            {
                case 2:
                    return -16;
                case 1:
                    return -11;
                case 5:
                    return -7;
                case 0:
                    return -5;
                case 3:
                    return -8;
                case 6:
                    return -57;
                // Codes below 104, codes above 110, and 108 (case 4 has no entry) all return -1.
                default:
                    return -1;
            }
        }
    }
}
