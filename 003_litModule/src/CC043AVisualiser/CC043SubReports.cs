/*
 * Declares the untitled list reports used inside the CC043 visualisation, one class per repeated
 * part of the message. Each passes null for the title and then the field paths of its columns.
 * Most share their columns with their CC029 counterparts but are separate types in this namespace.
 */
using lit.Module.Reports.NCTS;

namespace CC043AVisualiser
{
    // The sub-reports of CC043AAVisualisation: one line a row of the CC043C list they are given.
    public class CC043DepartureTransportMeansType02 : NCTSListReport { public CC043DepartureTransportMeansType02() : base(null, "[sequenceNumber]", "[typeOfIdentification]", "[identificationNumber]", "[nationality]") { } }
    public class CC043AdditionalInformationType02 : NCTSListReport { public CC043AdditionalInformationType02() : base(null, "[sequenceNumber]", "[code]", "[text]") { } }
    public class CC043PreviousDocumentType06 : NCTSListReport { public CC043PreviousDocumentType06() : base(null, "[sequenceNumber]", "[type]", "[referenceNumber]", "[complementOfInformation]") { } }
    public class CC043SupportingDocumentsType02 : NCTSListReport { public CC043SupportingDocumentsType02() : base(null, "[sequenceNumber]", "[type]", "[referenceNumber]", "[complementOfInformation]") { } }
    public class CC043AdditionalReferenceType03 : NCTSListReport { public CC043AdditionalReferenceType03() : base(null, "[sequenceNumber]", "[type]", "[referenceNumber]") { } }
    public class CC043TransportDocumentType02 : NCTSListReport { public CC043TransportDocumentType02() : base(null, "[sequenceNumber]", "[type]", "[referenceNumber]") { } }
    public class CC043HouseConsignmentType04 : NCTSListReport { public CC043HouseConsignmentType04() : base(null, "[sequenceNumber]", "[grossMass]", "[Consignor].[identificationNumber]", "[Consignee].[identificationNumber]") { } }
    /// <summary>
    /// Column paths are matched by name against the CC043C row type they are bound to, so they must
    /// follow its member names.
    /// </summary>
    public class CC043TransportEquipmentType05 : NCTSListReport { public CC043TransportEquipmentType05() : base(null, "[sequenceNumber]", "[containerIdentificationNumber]", "[numberOfSeals]") { } }
}
