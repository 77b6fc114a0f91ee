using System.Xml.Serialization;
using lit.Module.BusinessObjects.G2B.NCTS;

namespace CC029AVisualiser
{
    // CC029C release for transit, as the XML serializer reads it (see CC043CType for the shared parts).
    [XmlRoot("CC029C", Namespace = "http://ncts.dgtaxud.ec"), XmlType(Namespace = "")]
    public class CC029CType : NCTSMessageType
    {
        public CustomsOfficeType CustomsOfficeOfDeparture { get; set; }
        public CustomsOfficeType CustomsOfficeOfDestinationDeclared { get; set; }
        public TraderType HolderOfTheTransitProcedure { get; set; }
    }
}
