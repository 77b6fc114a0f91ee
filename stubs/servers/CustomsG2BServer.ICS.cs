// Stand-in: part of the local customs G2B service (see CustomsG2BServer.cs): the ICS2 reply to an
// invalidation request of an entry summary declaration (IE3Q04).
using System;
using System.Xml.Linq;

namespace lit.Servers
{
    public partial class CustomsG2BServer
    {
        /// <summary>
        /// IE3Q04: the invalidation of the declaration named by its MRN is accepted (IE3R07); without
        /// an MRN the request is refused with an error notification (CC3N99, in the CC906B form).
        /// </summary>
        static XElement Invalidation(XElement request, Func<string, string> find, string time, out string replyType)
        {
            XNamespace ns = request.Name.Namespace;
            string mrn = find("MRN");
            if (!string.IsNullOrWhiteSpace(mrn))
            {
                replyType = "IE3R07-MSG.ICS2";
                return new XElement(ns + "IE3R07", new XAttribute(XNamespace.Xmlns + "ie", ns), new XElement("MRN", mrn), new XElement("invalidationDate", time));
            }
            XNamespace e = "http://apisit.hr/b25/ics/ed/CC906B", ct = "http://apisit.hr/b25/ics/complexTypes";
            replyType = "CC3N99-MSG.ICS2";
            return new XElement(e + "CC906B", new XElement(e + "FunctionalError",
                new XElement(ct + "ErrorType", "12"), new XElement(ct + "ErrorPointer", "IE3Q04.MRN"), new XElement(ct + "ErrorReason", "MRN is missing.")));
        }
    }
}
