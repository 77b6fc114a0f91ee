/*
 * Lists the phase 5 functional error codes as an enum. XmlEnum maps each member to its numeric
 * text in the XML, so a value outside this list makes XmlSerializer fail when reading.
 */
using System.Xml.Serialization;

namespace lit.Module.BusinessObjects.G2B.NCTS.Common
{
    /// <summary>Functional error codes of the NCTS/AES phase 5 rejections (errorCode of FunctionalErrorType04).</summary>
    [XmlType(Namespace = "http://ncts.dgtaxud.ec")]
    public enum AesNctsP5FunctionalErrorCodes
    {
        [XmlEnum("12")] Item12,
        [XmlEnum("13")] Item13,
        [XmlEnum("14")] Item14,
        [XmlEnum("15")] Item15,
        [XmlEnum("19")] Item19,
        [XmlEnum("26")] Item26,
        [XmlEnum("35")] Item35,
        [XmlEnum("38")] Item38,
        [XmlEnum("52")] Item52,
        [XmlEnum("90")] Item90,
        [XmlEnum("91")] Item91,
        [XmlEnum("92")] Item92,
        [XmlEnum("93")] Item93,
    }
}
