/*
 * Base for the customs message processors, supplying two fallback results: the raw message bytes
 * wrapped unparsed, and a rejection that holds a reason. Each method creates its object, sets one
 * property and returns it, logging and rethrowing anything the setter throws.
 */
using DevExpress.Persistent.Base;
using lit.Module.BusinessObjects;
using System;

namespace lit.Module.Processors
{
    public class CustomsG2BMessageProcessor
    {
        public static CCDefault processCCDefault(byte[] messageXml)
        {
            CCDefault res = new CCDefault();

            try
            {
                res.Xml = messageXml;
                return res;
            }
            catch (Exception e)
            {
                Tracing.Tracer.LogError(string.Format("processCCDefault {0}", e));
                throw;
            }
        }

        public static CCRejected processCCRejected(RejectionReason reason)
        {
            CCRejected res = new CCRejected();

            try
            {

                res.RejectionReason = reason;
                return res;
            }
            catch (Exception e)
            {
                Tracing.Tracer.LogError(string.Format("CCRejected {0}", e));
                throw;
            }
        }
    }
}
