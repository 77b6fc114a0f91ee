/*
 * Holds one additional fiscal reference of an I1 message, its role and VAT identification number,
 * read as xs:token elements of the I1 complex-types namespace.
 */
namespace CC493I1AVisualiser {
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://apisit.hr/b46/hrais2/i1/a/complexTypes")]
    public class AdditionalFiscalReferenceBaseType {
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string Role { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string VATIdentificationNumber { get; set; }
    }
}
