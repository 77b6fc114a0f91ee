/*
 * Routes an HRAIS2 message to a processor by searching DocType for a marker: H15A first, then I1A,
 * then I2A, and otherwise an unparsed CCDefault.
 */
using lit.Module.BusinessObjects;
using lit.Module.utils;
using System;
using System.Linq;
using System.Xml;
using XmlDocument = System.Xml.XmlDocument;

namespace lit.Module.Processors
{
    public class HRAIS2MessageProcessor
    {
        public static object processG2BMessage(string DocType, byte[] messageXml)
        {
            // Contains matches anywhere in the string, so order decides: a type holding both H15A
            // and I1A goes to the H15A processor. A null DocType throws NullReferenceException
            // here.
            if (DocType.Contains("H15A"))
                return HRAIS2H1H5MessageProcessor.processG2BMessage(DocType, messageXml);
            else if (DocType.Contains("I1A"))
                return HRAIS2I1MessageProcessor.processG2BMessage(DocType, messageXml);
            else if (DocType.Contains("I2A"))
                return HRAIS2I2MessageProcessor.processG2BMessage(DocType, messageXml);
            else
                return CustomsG2BMessageProcessor.processCCDefault(messageXml);
        }
    }
}
