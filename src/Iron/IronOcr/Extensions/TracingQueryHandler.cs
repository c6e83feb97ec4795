/*
 * Runs a query through a new iodcqu executor that is given the caller's context. When the
 * iodcnh.ugvlvc lookup returns an iodcop tracer, the run goes through that tracer's calls under
 * one trace id. Otherwise the executor gets fhuwkq directly.
 */
using System;

namespace IronOcr.Extensions
{
    internal sealed class TracingQueryHandler : iodcri
    {
        public override iodcrr yqolnd(string key, iodcmq context, Type resultType, object argument)
        {
            iodcqu executor = new iodcqu();
            iodcop tracer = (iodcop)iodcnh.ugvlvc.xkpdtw(typeof(iodcop));
            executor.lmokkm = context;
            if (tracer != null)
            {
                return ExecuteTraced(executor, tracer, key, resultType, argument);
            }

            executor.lmokkk = fhuwkq;
            return executor.gpvdas(key, resultType, argument);
        }

        private iodcrr ExecuteTraced(iodcqu executor, iodcop tracer, string key, Type resultType, object argument)
        {
            string traceId = tracer.hipwyp(key);
            executor.lmokkk = new iodcpe(fhuwkq, traceId);
            try
            {
                iodcrr result = executor.gpvdas(key, resultType, argument);
                int num;
                if (result != null)
                {
                    num = 0;
                }
                else
                {
                    num = 1;
                }

                // This reduces to result != null. A null result sets num to 1, which yields 0, so
                // hipwyq is skipped and null is returned.
                if (((num != 0 ? 0 : 1) ^ 0) != 0)
                {
                    tracer.hipwyq(traceId, result);
                }

                return result;
            }
            catch (Exception ex)
            {
                tracer.hipwyr(traceId, ex);
                // The bare throw rethrows after hipwyr with the original stack trace kept.
                throw;
            }
        }
    }
}
