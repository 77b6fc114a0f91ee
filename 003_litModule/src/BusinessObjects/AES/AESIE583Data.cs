/*
 * Non-persistent XAF objects back an IE583 entry form. AESIE583Data holds the header fields, its
 * lookup lists and its save-time validation rules. The DC_RD classes supply coded choices, each
 * shown as "code-description". AESAlternativeEvidenceTransportDocument rows fill the
 * TransportDocument list. Enquiry and evidence choices are fixed lists rebuilt in code on every
 * call. Transport document types instead come from one static list that SetAvailableValues fills
 * from RDTransportDocumentType objects, so it must run before any row first reads its choices. On
 * save, the chosen enquiry code and evidence type decide which other fields must be filled or left
 * empty.
 */
using System.Linq;

namespace lit.Module.BusinessObjects.AES
{
    // Each rule pair shares one Name but has separate Ids for its required (R) and not-allowed (N)
    // halves, and all run in the Save context. C0680: code 3 requires CustomsOfficeOfExitActual;
    // codes 1 and 2 forbid it. C0681: codes 1 and 2 forbid ExitCarrier. C0682: code 4 requires
    // TypeOfAlternativeEvidence; every other code forbids it. C0684: evidence 11, 14, 15 or 17
    // needs at least one transport document; any other evidence type, or none, needs the list
    // empty. The object displays as its MRN and is captioned IE583.
    [DevExpress.ExpressApp.DC.DomainComponentAttribute()]
    [DevExpress.Persistent.Validation.RuleCriteriaAttribute("AESEXP-C0680-hd-CustomsOfficeOfExitActual-R", DevExpress.Persistent.Validation.DefaultContexts.Save, "Not IsNull(CustomsOfficeOfExitActual)", Name = "C0680", CustomMessageTemplate = "Carinski ured stvarnog izlaza je obavezan podatak.", UsedProperties = "CustomsOfficeOfExitActual", ResultType = DevExpress.Persistent.Validation.ValidationResultType.Error, TargetCriteria = "EnquiryInformationCode.Code in  ('3')", SkipNullOrEmptyValues = false)]
    [DevExpress.Persistent.Validation.RuleCriteriaAttribute("AESEXP-C0680-hd-CustomsOfficeOfExitActual-N", DevExpress.Persistent.Validation.DefaultContexts.Save, "IsNull(CustomsOfficeOfExitActual)", Name = "C0680", CustomMessageTemplate = "Carinski ured stvarnog izlaza se ne upisuje.", UsedProperties = "CustomsOfficeOfExitActual", ResultType = DevExpress.Persistent.Validation.ValidationResultType.Error, TargetCriteria = "EnquiryInformationCode.Code in  ('1', '2')", SkipNullOrEmptyValues = false)]
    [DevExpress.Persistent.Validation.RuleCriteriaAttribute("AESEXP-C0681-hd-ExitCarrier-N", DevExpress.Persistent.Validation.DefaultContexts.Save, "IsNull(ExitCarrier)", Name = "C0681", CustomMessageTemplate = "Prijevoznik se ne upisuje.", UsedProperties = "ExitCarrier", ResultType = DevExpress.Persistent.Validation.ValidationResultType.Error, TargetCriteria = "EnquiryInformationCode.Code in  ('1', '2')", SkipNullOrEmptyValues = false)]
    [DevExpress.Persistent.Validation.RuleCriteriaAttribute("AESEXP-C0682-hd-TypeOfAlternativeEvidence-R", DevExpress.Persistent.Validation.DefaultContexts.Save, "Not IsNull(TypeOfAlternativeEvidence)", Name = "C0682", CustomMessageTemplate = "Vrsta alternativnog dokaza je obavezan podatak.", UsedProperties = "TypeOfAlternativeEvidence", ResultType = DevExpress.Persistent.Validation.ValidationResultType.Error, TargetCriteria = "EnquiryInformationCode.Code  == '4'", SkipNullOrEmptyValues = false)]
    [DevExpress.Persistent.Validation.RuleCriteriaAttribute("AESEXP-C0682-hd-TypeOfAlternativeEvidence-N", DevExpress.Persistent.Validation.DefaultContexts.Save, "IsNull(TypeOfAlternativeEvidence)", Name = "C0682", CustomMessageTemplate = "Vrsta alternativnog dokaza se ne upisuje.", UsedProperties = "TypeOfAlternativeEvidence", ResultType = DevExpress.Persistent.Validation.ValidationResultType.Error, TargetCriteria = "EnquiryInformationCode.Code != '4'", SkipNullOrEmptyValues = false)]
    [DevExpress.Persistent.Validation.RuleCriteriaAttribute("AESEXP-C0684-hd-TransportDocument-R", DevExpress.Persistent.Validation.DefaultContexts.Save, "TransportDocument.Count()>0", Name = "C0684", CustomMessageTemplate = "Prijevozni dokument je obavezan podatak.", UsedProperties = "TransportDocument,TypeOfAlternativeEvidence", ResultType = DevExpress.Persistent.Validation.ValidationResultType.Error, TargetCriteria = "TypeOfAlternativeEvidence.Code in  ('11', '14', '15', '17')")]
    [DevExpress.Persistent.Validation.RuleCriteriaAttribute("AESEXP-C0684-hd-TransportDocument-N", DevExpress.Persistent.Validation.DefaultContexts.Save, "TransportDocument.Count()=0", Name = "C0684", CustomMessageTemplate = "Prijevozni dokument se ne upisuje.", UsedProperties = "TransportDocument,TypeOfAlternativeEvidence", ResultType = DevExpress.Persistent.Validation.ValidationResultType.Error, TargetCriteria = "Not (TypeOfAlternativeEvidence.Code in  ('11', '14', '15', '17')) || IsNull(TypeOfAlternativeEvidence)")]
    [DevExpress.ExpressApp.DC.XafDisplayNameAttribute("IE583")]
    [DevExpress.ExpressApp.Model.DisplayPropertyAttribute("MRN")]
    public class AESIE583Data : DevExpress.ExpressApp.NonPersistentBaseObject, DevExpress.ExpressApp.IObjectSpaceLink
    {
        // The cache stays null until AvailableEnquiryInformation is first read.
        private System.Collections.Generic.List<DC_RDEnquiryInformation> _AvailableEnquiryInformation;
        // MRN, CustomsOfficeOfExport, Declarant and Representative are shown read-only (AllowEdit
        // False), so the form displays them without letting the user change them.
        [DevExpress.ExpressApp.Model.ModelDefaultAttribute("AllowEdit", "False")]
        public string MRN { get; set; }
        [DevExpress.ExpressApp.Model.ModelDefaultAttribute("AllowEdit", "False")]
        public CustomsOffice CustomsOfficeOfExport { get; set; }
        // Checked by C0680: required when the enquiry code is 3 and must stay null for codes 1 and
        // 2. No C0680 rule applies to code 4.
        public CustomsOffice CustomsOfficeOfExitActual { get; set; }
        [DevExpress.ExpressApp.Model.ModelDefaultAttribute("AllowEdit", "False")]
        public Party Declarant { get; set; }
        [DevExpress.ExpressApp.Model.ModelDefaultAttribute("AllowEdit", "False")]
        public Party Representative { get; set; }
        // Only C0681 touches ExitCarrier: it must be null for enquiry codes 1 and 2. No rule
        // requires it for codes 3 or 4.
        public Party ExitCarrier { get; set; }
        // The lookup offers only entries from AvailableEnquiryInformation. Its Code selects which
        // C0680–C0682 rules apply; for example, "4" makes TypeOfAlternativeEvidence mandatory and
        // leaves the exit office unchecked.
        [DevExpress.Persistent.Base.DataSourcePropertyAttribute("AvailableEnquiryInformation")]
        public DC_RDEnquiryInformation EnquiryInformationCode { get; set; }
        // Hidden helper that backs the EnquiryInformationCode lookup. The first read builds the
        // four fixed entries and keeps them until a refresh replaces the list.
        [System.ComponentModel.Browsable(false)]
        public System.Collections.Generic.List<DC_RDEnquiryInformation> AvailableEnquiryInformation
        {
            get
            {
                if (_AvailableEnquiryInformation == null)
                {
                    _AvailableEnquiryInformation = DC_RDEnquiryInformation.GetAvailableValues();
                }
                return _AvailableEnquiryInformation;
            }
        }
        private System.Collections.Generic.List<DC_RDTypeOfAlternativeEvidence> _AvailableTypeOfAlternativeEvidence;
        // Required only for enquiry code 4 (C0682); its Code then decides under C0684 whether
        // transport documents are needed. Size(2) matches the two-character codes.
        [DevExpress.Persistent.Base.DataSourcePropertyAttribute("AvailableTypeOfAlternativeEvidence")]
        [DevExpress.Xpo.SizeAttribute(2)]
        public DC_RDTypeOfAlternativeEvidence TypeOfAlternativeEvidence { get; set; }
        // No rule checks ExitDate, and it stays at DateTime.MinValue until it is set.
        public System.DateTime ExitDate { get; set; }
        // Built on first read from the eight fixed evidence types and cached, like
        // AvailableEnquiryInformation.
        [System.ComponentModel.Browsable(false)]
        public System.Collections.Generic.List<DC_RDTypeOfAlternativeEvidence> AvailableTypeOfAlternativeEvidence
        {
            get
            {
                if (_AvailableTypeOfAlternativeEvidence == null)
                {
                    _AvailableTypeOfAlternativeEvidence = DC_RDTypeOfAlternativeEvidence.GetAvailableValues();
                }
                return _AvailableTypeOfAlternativeEvidence;
            }
        }
        private System.ComponentModel.BindingList<AESAlternativeEvidenceTransportDocument> _TransportDocument;
        // Created once on first read and never replaced, so bound editors keep seeing the same
        // list as rows are added or removed. C0684 checks its Count.
        public System.ComponentModel.BindingList<AESAlternativeEvidenceTransportDocument> TransportDocument
        {
            get
            {
                if (_TransportDocument == null)
                {
                    _TransportDocument = new System.ComponentModel.BindingList<AESAlternativeEvidenceTransportDocument>();
                }
                return _TransportDocument;
            }
        }
        // Hidden from every generated view and property grid, so users cannot edit this header
        // link.
        [DevExpress.Persistent.Base.VisibleInListViewAttribute(false)]
        [DevExpress.Persistent.Base.VisibleInDetailViewAttribute(false)]
        [System.ComponentModel.Browsable(false)]
        public lit.Module.BusinessObjects.AES.EXP.AESEXPHeader declaration { get; set; }
        // MessageSender is hidden in list and detail views but, unlike declaration, remains
        // browsable.
        [DevExpress.Persistent.Base.VisibleInListViewAttribute(false)]
        [DevExpress.Persistent.Base.VisibleInDetailViewAttribute(false)]
        public string MessageSender { get; set; }
        // Replaces the cache with a fresh list of new objects that have the same content. The
        // current EnquiryInformationCode is left as it is and is not one of the new instances.
        public void RefreshAvailableEnquiryInformation()
        {
            _AvailableEnquiryInformation = DC_RDEnquiryInformation.GetAvailableValues();
        }
        // Swaps in a new list of the eight evidence types; TypeOfAlternativeEvidence itself is not
        // touched.
        public void RefreshAvailableTypeOfAlternativeEvidence()
        {
            _AvailableTypeOfAlternativeEvidence = DC_RDTypeOfAlternativeEvidence.GetAvailableValues();
        }
    }
    /// <summary>
    /// One enquiry choice. Lookups show it through DisplayName, as set by the DefaultProperty
    /// attribute.
    /// </summary>
    [DevExpress.ExpressApp.DC.DomainComponentAttribute()]
    [System.ComponentModel.DefaultProperty("DisplayName")]
    public class DC_RDEnquiryInformation
    {
        public DC_RDEnquiryInformation(string code, string desc)
        {
            this.Code = code;
            this.Desc = desc;
        }
        /// <summary>
        /// Leaves Code and Desc null, so DisplayName gives just "-".
        /// </summary>
        public DC_RDEnquiryInformation()
        {
        }
        /// <summary>
        /// Joins the code and description with a hyphen; Code "3" gives "3-" followed by its
        /// description.
        /// </summary>
        [DevExpress.Persistent.Base.VisibleInListViewAttribute(false)]
        public string DisplayName
        {
            get
            {
                return Code + "-" + Desc;
            }
        }
        /// <summary>
        /// Size(1) fits the single-character codes "1" to "4".
        /// </summary>
        [DevExpress.Xpo.SizeAttribute(1)]
        public string Code { get; set; }
        [DevExpress.Xpo.SizeAttribute(512)]
        public string Desc { get; set; }
        /// <summary>
        /// Builds a new list of four new entries on every call, so a caller can change its list
        /// without affecting any other.
        /// </summary>
        public static System.Collections.Generic.List<DC_RDEnquiryInformation> GetAvailableValues()
        {
            return new System.Collections.Generic.List<DC_RDEnquiryInformation>(new DC_RDEnquiryInformation[]
            {
          new DC_RDEnquiryInformation("1", "Neće istupiti"),
          new DC_RDEnquiryInformation("2", "Očekuje se istup"),
          new DC_RDEnquiryInformation("3", "Istupio - bez alternativnih dokaza"),
          new DC_RDEnquiryInformation("4", "istupio - alternativni dokazi")
            });
        }
    }
    /// <summary>
    /// One alternative-evidence choice, shaped like DC_RDEnquiryInformation but with two-character
    /// codes.
    /// </summary>
    [DevExpress.ExpressApp.DC.DomainComponentAttribute()]
    [System.ComponentModel.DefaultProperty("DisplayName")]
    public class DC_RDTypeOfAlternativeEvidence
    {
        public DC_RDTypeOfAlternativeEvidence(string code, string desc)
        {
            this.Code = code;
            this.Desc = desc;
        }
        /// <summary>
        /// Leaves Code and Desc null, so DisplayName gives just "-".
        /// </summary>
        public DC_RDTypeOfAlternativeEvidence()
        {
        }
        /// <summary>
        /// Code "12" gives "12-" followed by its description.
        /// </summary>
        [DevExpress.Persistent.Base.VisibleInListViewAttribute(false)]
        public string DisplayName
        {
            get
            {
                return Code + "-" + Desc;
            }
        }
        [DevExpress.Xpo.SizeAttribute(2)]
        public string Code { get; set; }
        [DevExpress.Xpo.SizeAttribute(512)]
        public string Desc { get; set; }
        /// <summary>
        /// Returns a fresh list of eight entries, "11" to "18", on each call. Codes 11, 14, 15 and
        /// 17 are the ones C0684 ties to required transport documents.
        /// </summary>
        public static System.Collections.Generic.List<DC_RDTypeOfAlternativeEvidence> GetAvailableValues()
        {
            return new System.Collections.Generic.List<DC_RDTypeOfAlternativeEvidence>(new DC_RDTypeOfAlternativeEvidence[]
            {
          new DC_RDTypeOfAlternativeEvidence("11", "Kopija dostavnice potpisana ili ovjerena od strane primatelja unutar carinskog područja Unije"),
          new DC_RDTypeOfAlternativeEvidence("12", "Dokaz o plaćanju"),
          new DC_RDTypeOfAlternativeEvidence("13", "Račun"),
          new DC_RDTypeOfAlternativeEvidence("14", "Dostavnica"),
          new DC_RDTypeOfAlternativeEvidence("15", "Dokument potpisan ili ovjeren od strane gospodarskog subjekta koji je iznio robu izvan carinskog područja Unije"),
          new DC_RDTypeOfAlternativeEvidence("16", "Dokument koji obrađuje carinsko tijelo države članice ili treće zemlje u skladu s pravilima i postupcima koji se primjenjuju u toj državi ili zemlji"),
          new DC_RDTypeOfAlternativeEvidence("17", "Evidencija gospodarskih subjekata o robi isporučenoj brodovima, zrakoplovima ili postrojenjima na moru"),
          new DC_RDTypeOfAlternativeEvidence("18", "Ostalo")
            });
        }
    }
    /// <summary>
    /// One transport document type. Unlike the other two choice classes, it derives from
    /// NonPersistentBaseObject and takes its values from stored RDTransportDocumentType objects
    /// rather than code.
    /// </summary>
    [DevExpress.ExpressApp.DC.DomainComponentAttribute()]
    [System.ComponentModel.DefaultProperty("DisplayName")]
    public class DC_RDTransportDocumentType : DevExpress.ExpressApp.NonPersistentBaseObject
    {
        public DC_RDTransportDocumentType(string code, string desc)
        {
            this.Code = code;
            this.Desc = desc;
        }
        public DC_RDTransportDocumentType()
        {
        }
        /// <summary>
        /// Code "10" gives "10-" followed by its description; a null Code yields a leading "-".
        /// </summary>
        [DevExpress.Persistent.Base.VisibleInListViewAttribute(false)]
        public string DisplayName
        {
            get
            {
                return Code + "-" + Desc;
            }
        }
        [DevExpress.Xpo.SizeAttribute(2)]
        public string Code { get; set; }
        [DevExpress.Xpo.SizeAttribute(512)]
        public string Desc { get; set; }
        /// <summary>
        /// One static list shared by every instance. It is null until SetAvailableValues runs.
        /// </summary>
        private static System.Collections.Generic.List<DC_RDTransportDocumentType> _AvailabeleValues;
        /// <summary>
        /// Reads every RDTransportDocumentType from the given object space and copies Code and
        /// Description into new entries, replacing the shared list. Lists already handed out keep
        /// the entries they had.
        /// </summary>
        public static void SetAvailableValues(DevExpress.ExpressApp.IObjectSpace ObjectSpace)
        {
            _AvailabeleValues = ObjectSpace.GetObjects<RDTransportDocumentType>().Select(x => new DC_RDTransportDocumentType(x.Code, x.Description)).ToList();
        }                       
        /// <summary>
        /// Returns the shared list itself, not a copy, so a change one caller makes is seen by all.
        /// </summary>
        public static System.Collections.Generic.List<DC_RDTransportDocumentType> GetAvailableValues(DevExpress.ExpressApp.IObjectSpace ObjectSpace)
        {
            return new DC_RDTransportDocumentType()._GetAvailableValues(ObjectSpace);
        }
        /// <summary>
        /// Gives the same shared list as the other overload, or null before SetAvailableValues has
        /// run.
        /// </summary>
        public static System.Collections.Generic.List<DC_RDTransportDocumentType> GetAvailableValues()
        {
            var mock = new DC_RDTransportDocumentType();
            return new DC_RDTransportDocumentType()._GetAvailableValues(mock.ObjectSpace);
        }
        /// <summary>
        /// Hands back the static field as it is.
        /// </summary>
        public System.Collections.Generic.List<DC_RDTransportDocumentType> _GetAvailableValues(DevExpress.ExpressApp.IObjectSpace ObjectSpace)
        {
            return _AvailabeleValues;
        }
    }
    /// <summary>
    /// A standalone holder for an evidence type and its transport documents. It uses the same lists
    /// and caching as AESIE583Data, but no validation rules are attached to it.
    /// </summary>
    [DevExpress.ExpressApp.DC.DomainComponentAttribute()]
    public class AESAlternativeEvidenceData : DevExpress.ExpressApp.NonPersistentBaseObject, DevExpress.ExpressApp.IObjectSpaceLink
    {
        /// <summary>
        /// A public field marked as the XAF key and hidden from the UI.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [DevExpress.ExpressApp.Data.KeyAttribute()]
        public System.Guid Id;
        [DevExpress.Persistent.Base.DataSourcePropertyAttribute("AvailableTypeOfAlternativeEvidence")]
        [DevExpress.Xpo.SizeAttribute(2)]
        public DC_RDTypeOfAlternativeEvidence TypeOfAlternativeEvidence { get; set; }
        private System.ComponentModel.BindingList<AESAlternativeEvidenceTransportDocument> _TransportDocument;
        /// <summary>
        /// Created lazily and kept for the object's lifetime, so bindings track the same list.
        /// </summary>
        public System.ComponentModel.BindingList<AESAlternativeEvidenceTransportDocument> TransportDocument
        {
            get
            {
                if (_TransportDocument == null)
                {
                    _TransportDocument = new System.ComponentModel.BindingList<AESAlternativeEvidenceTransportDocument>();
                }
                return _TransportDocument;
            }
        }
        private System.Collections.Generic.List<DC_RDTypeOfAlternativeEvidence> _AvailableTypeOfAlternativeEvidence;
        /// <summary>
        /// The first read caches the eight fixed evidence types;
        /// RefreshAvailableTypeOfAlternativeEvidence replaces the cache with new instances.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public System.Collections.Generic.List<DC_RDTypeOfAlternativeEvidence> AvailableTypeOfAlternativeEvidence
        {
            get
            {
                if (_AvailableTypeOfAlternativeEvidence == null)
                {
                    _AvailableTypeOfAlternativeEvidence = DC_RDTypeOfAlternativeEvidence.GetAvailableValues();
                }
                return _AvailableTypeOfAlternativeEvidence;
            }
        }
        public void RefreshAvailableTypeOfAlternativeEvidence()
        {
            _AvailableTypeOfAlternativeEvidence = DC_RDTypeOfAlternativeEvidence.GetAvailableValues();
        }
    }
    /// <summary>
    /// One transport document row: a type picked from AvailableTransportDocumentType and a
    /// reference number of at most 70 characters.
    /// </summary>
    [DevExpress.ExpressApp.DC.DomainComponentAttribute()]
    public class AESAlternativeEvidenceTransportDocument : DevExpress.ExpressApp.NonPersistentBaseObject, DevExpress.ExpressApp.IObjectSpaceLink
    {
        [DevExpress.Persistent.Base.DataSourcePropertyAttribute("AvailableTransportDocumentType")]
        public DC_RDTransportDocumentType TransportDocument { get; set; }
        [DevExpress.Xpo.SizeAttribute(70)]
        public string ReferenceNumber { get; set; }
        private System.Collections.Generic.List<DC_RDTransportDocumentType> _AvailableTransportDocumentType;
        /// <summary>
        /// The first read takes the shared static list. If SetAvailableValues has not run, the
        /// cache stays null and the next read tries again. Once set, the row keeps that list even
        /// if SetAvailableValues later swaps in a new one.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public System.Collections.Generic.List<DC_RDTransportDocumentType> AvailableTransportDocumentType
        {
            get
            {
                if (_AvailableTransportDocumentType == null)
                {
                    _AvailableTransportDocumentType = DC_RDTransportDocumentType.GetAvailableValues();
                }
                return _AvailableTransportDocumentType;
            }
        }
    }
}
