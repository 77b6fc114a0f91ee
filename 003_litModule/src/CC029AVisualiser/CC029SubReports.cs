/*
 * Declares the list reports for the repeated parts of a CC029 consignment, each only a column set
 * for NCTSListReport. The null first argument gives them no title, unlike the top-level report.
 * Every following string is a field path into the row type. A bracketed chain such as
 * [Consignor].[identificationNumber] reads a member of a nested object.
 */
using lit.Module.Reports.NCTS;

namespace CC029AVisualiser
{
    // The sub-reports of CC029Consignment: one line a row of the CC029C list they are given.
    public class CC029TransportEquipmentType05 : NCTSListReport { public CC029TransportEquipmentType05() : base(null, "[sequenceNumber]", "[containerIdentificationNumber]", "[numberOfSeals]") { } }
    public class CC029HouseConsignmentType03 : NCTSListReport { public CC029HouseConsignmentType03() : base(null, "[sequenceNumber]", "[grossMass]", "[Consignor].[identificationNumber]", "[Consignee].[identificationNumber]") { } }
    public class CC029AdditionalSupplyChainActorType : NCTSListReport { public CC029AdditionalSupplyChainActorType() : base(null, "[sequenceNumber]", "[role]", "[identificationNumber]") { } }
    public class CC029TransportDocumentType02 : NCTSListReport { public CC029TransportDocumentType02() : base(null, "[sequenceNumber]", "[type]", "[referenceNumber]") { } }
    public class CC029AdditionalReferenceType03 : NCTSListReport { public CC029AdditionalReferenceType03() : base(null, "[sequenceNumber]", "[type]", "[referenceNumber]") { } }
    public class CC029SupportingDocumentsType06 : NCTSListReport { public CC029SupportingDocumentsType06() : base(null, "[sequenceNumber]", "[type]", "[referenceNumber]", "[complementOfInformation]") { } }
    public class CC029PreviousDocumentType06 : NCTSListReport { public CC029PreviousDocumentType06() : base(null, "[sequenceNumber]", "[type]", "[referenceNumber]", "[complementOfInformation]") { } }
    /// <summary>
    /// The paths are resolved by name when the report binds, so they must match the CC029C member
    /// names exactly, including case.
    /// </summary>
    public class CC029AdditionalInformationType02 : NCTSListReport { public CC029AdditionalInformationType02() : base(null, "[sequenceNumber]", "[code]", "[text]") { } }
}
