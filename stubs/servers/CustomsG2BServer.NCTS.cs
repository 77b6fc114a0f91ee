// Stand-in: the customs G2B service's NCTS follow-up replies at the office of departure (part of
// the local replacement of the customs G2B web service, see CustomsG2BServer.cs).
using System;
using System.Xml.Linq;

namespace lit.Servers
{
    public partial class CustomsG2BServer
    {
        /// <summary>
        /// Replies to a follow-up of a transit declaration: IE004 amendment acceptance to an
        /// amendment request (IE013), IE009 invalidation decision to an invalidation request (IE014);
        /// null for other documents.
        /// </summary>
        static XElement DepartureFollowUp(string docType, XElement message, Func<string, string> find, string time, out string replyType)
        {
            replyType = docType == "CC013C-MSG.NCTS" ? "CC004C-MSG.NCTS" : docType == "CC014C-MSG.NCTS" ? "CC009C-MSG.NCTS" : null;
            if (replyType == null)
                return null;
            XNamespace ns = message.Name.Namespace;
            var reply = new XElement(ns + replyType.Substring(0, 6), new XElement("messageType", replyType.Substring(0, 6)));
            Set(reply, "TransitOperation/MRN", find("MRN") ?? find("LRN") ?? "");
            if (docType == "CC013C-MSG.NCTS")
                Set(reply, "TransitOperation/amendmentAcceptanceDateAndTime", time);
            else
            {
                Set(reply, "Invalidation/decisionDateAndTime", time);
                Set(reply, "Invalidation/decision", "1");
                Set(reply, "Invalidation/justification", find("justification") ?? "");
            }
            if (ns != XNamespace.None)
                reply.Add(new XAttribute(XNamespace.Xmlns + "ns0", ns));
            return reply;
        }
    }
}
