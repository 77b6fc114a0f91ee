/*
 * Models a supporting document (type, reference number, issuer, line number and validity date)
 * that XPO stores under a goods shipment, and checks its reference number on save. Declarative
 * attributes cover the required fields, the NP0171 and NP0021 patterns and the NP0192 type list.
 * Three hidden boolean properties carry rules NP0167 to NP0169. Each calls
 * Validate_ReferenceNumber with its own identifier, so one switch holds the R50, R53 and R54
 * formats tied to codes 40T1 to 40T3. All rules except the two required-field rules report as
 * warnings.
 */
using System;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using System.Text.RegularExpressions;

namespace lit.Module.BusinessObjects
{
    /// <summary>
    /// NP0192 targets only documents that have a GoodsShipment whose header DataSet code is H1 to
    /// H5, I1 or I2. It fails when Type.Code is one of the listed codes, so those types cannot be
    /// attached at shipment level; its message calls them CERTEX authorisations.
    /// </summary>
    [DefaultProperty("DisplayName")]
    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    [XafDisplayName("SupportingDocument")]
    [RuleCriteria("HRAIS2H1H5-NP0192-gs-suppdoc", DefaultContexts.Save, "Not Type.Code in ('C057','C079','C082','C085','C640','C644','C678','L100','N853')"
         , Name = "NP0192", CustomMessageTemplate =
             "CERTEX odobrenja se deklariraju na razini stavke.",
         TargetCriteria = "Not IsNull(GoodsShipment) AND GoodsShipment.HRAIS2H1H5Header.DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5', 'I1', 'I2') ", UsedProperties = "Type", ResultType = ValidationResultType.Warning)]
    public class HRAIS2H1H5SupportingDocument : BaseObject
    {
        public HRAIS2H1H5SupportingDocument(Session session) : base(session) { }

        /// <summary>
        /// Evaluated by XPO from the alias (Type as text, ' - ', then ReferenceNumber) and hidden
        /// from list and detail views.
        /// </summary>
        [VisibleInListView(false), VisibleInDetailView(false)]
        [PersistentAlias("concat(Type,' - ',ReferenceNumber)")]
        public string DisplayName
        {
            get { return ((String)(EvaluateAlias("DisplayName"))); }
        }

        /// <summary>
        /// Required with the default result type, so a missing value is an error rather than a
        /// warning. Its Code selects which reference format checks apply.
        /// </summary>
        RDSupportingDocumentType _Type;
        [XafDisplayName("Type")]
        [ToolTip("Previous Document Type")]
        [RuleRequiredField(DefaultContexts.Save)]
        public RDSupportingDocumentType Type
        {
            get
            {
                return _Type;
            }
            set
            {
                SetPropertyValue<RDSupportingDocumentType>("Type", ref _Type, value);
            }
        }

        /// <summary>
        /// With InvertResult set, NP0171 is broken when the number matches its pattern, so
        /// reference numbers of the listed R51/R52 form are flagged. NP0021 applies only to type
        /// 40T4 and requires 40T4 followed by exactly 11 digits, 15 characters in all.
        /// </summary>
        String _ReferenceNumber;
        [XafDisplayName("ReferenceNumber")]
        [ToolTip("ReferenceNumber")]
        [RuleRequiredField(DefaultContexts.Save)]
        [RuleRegularExpression("HRAIS2H1H5-NP0171", DefaultContexts.Save, "^(R51)|(R52)/HR0[0-9]{5}/[0-9]{6}/[0-9]{4}", 
            Name = "NP0171",
            CustomMessageTemplate = "U polju (12 03 002 000) – priložene isprave – ne smiju se koristiti SEED odobrenja tipa R51 ni R52.",
            InvertResult = true, ResultType = ValidationResultType.Warning)]
        [RuleRegularExpression("HRAIS2H1H5-NP0021-suppdoc", DefaultContexts.Save, @"^\b((40T4){1}[0-9]{11}){1}\b$", 
            Name = "NP0021",
            CustomMessageTemplate = "Ako je u PE (12 03 002 000) Supporting Document.Type deklarirana šifra '40T4' tada podatak u polju Supporting document.Reference number mora biti upisano u sljedećem formatu '40T4' + OIB", 
            TargetCriteria = "Type.Code in ('40T4')", ResultType = ValidationResultType.Warning)]
        [Size(70)]
        public string ReferenceNumber
        {
            get
            {
                return _ReferenceNumber;
            }
            set
            {
                SetPropertyValue("ReferenceNumber", ref _ReferenceNumber, value);
            }
        }

        int _DocumentLineItemNumber;
        [XafDisplayName("DocumentLineItemNumber")]
        [ToolTip("Document Line Item Number")]
        public int DocumentLineItemNumber
        {
            get
            {
                return _DocumentLineItemNumber;
            }
            set
            {
                SetPropertyValue("DocumentLineItemNumber", ref _DocumentLineItemNumber, value);
            }
        }

        String _IssuingAuthorityName;
        [XafDisplayName("IssuingAuthorityName")]
        [ToolTip("Issuing Authority Name")]
        [Size(70)]
        public String IssuingAuthorityName
        {
            get
            {
                return _IssuingAuthorityName;
            }
            set
            {
                SetPropertyValue("IssuingAuthorityName", ref _IssuingAuthorityName, value);
            }
        }

        DateTime _DateOfValidity;
        [XafDisplayName("DateOfValidity")]
        [ToolTip("Date Of Validity")]
        public DateTime DateOfValidity
        {
            get
            {
                return _DateOfValidity;
            }
            set
            {
                SetPropertyValue("DateOfValidity", ref _DateOfValidity, value);
            }
        }

        /// <summary>
        /// XAF reads this property at save and reports NP0167 when it returns false. It is hidden
        /// from the UI and exists only to carry the rule.
        /// </summary>
        [Browsable(false)]
        [RuleFromBoolProperty("HRAIS2H1H5-NP0167", DefaultContexts.Save,
            Name = "NP0167",
            CustomMessageTemplate = "Ako je u polju (12 03 002 000) upisana šifra = 40T1 tada uz nju mora biti upisano odobrenje u formatu R50/HR0CCCCC/BBBBBB/GGGG koje mora postojati i biti važeće u SEED sustavu i mora glasiti uvoznika (13 04 017 000) ili na zastupnika (13 06 017 000) ili na posjednika skladišta PE 13 14 017 000 s razine pošiljke.",
            ResultType = ValidationResultType.Warning,
            UsedProperties = "ReferenceNumber")]
        public bool HRAIS2_NP0167
        {
            get { return Validate_ReferenceNumber("HRAIS2_NP0167"); }
        }

        [Browsable(false)]
        [RuleFromBoolProperty("HRAIS2H1H5-NP0168", DefaultContexts.Save,
            Name = "NP0168",
            CustomMessageTemplate = "Ako je u polju (12 03 002 000) upisana šifra = 40T2 tada uz nju mora biti upisano odobrenje u formatu R53/HR0CCCCC/BBBBBB/GGGG koje mora postojati i biti važeće u SEED sustavu i mora glasiti uvoznika (13 04 017 000).",
            ResultType = ValidationResultType.Warning,
            UsedProperties = "ReferenceNumber")]
        public bool HRAIS2_NP0168
        {
            // Same mechanism as NP0167, but for code 40T2 with the R53 prefix.
            get { return Validate_ReferenceNumber("HRAIS2_NP0168"); }
        }

        [Browsable(false)]
        [RuleFromBoolProperty("HRAIS2H1H5-NP0169", DefaultContexts.Save,
            Name = "NP0169",
            CustomMessageTemplate = "Ako je u polju (12 03 002 000) upisana šifra = 40T3 tada uz nju mora biti upisano odobrenje u formatu R54/HR0CCCCC/BBBBBB/GGGG koje mora postojati i biti važeće u SEED sustavu i mora glasiti uvoznika (13 04 017 000) ili na deklaranta (13 05 017 000) ili na zastupnika (13 06 017 000).",
            ResultType = ValidationResultType.Warning,
            UsedProperties = "ReferenceNumber")]
        public bool HRAIS2_NP0169
        {
            // Same mechanism as NP0167, but for code 40T3 with the R54 prefix.
            get { return Validate_ReferenceNumber("HRAIS2_NP0169"); }
        }

        /// <summary>
        /// For each known rule id, a type other than its own code passes, and the matching code
        /// requires its prefix pattern. An unknown id returns false. The patterns anchor only at
        /// the start, so 'R50/HR012345/123456/1234X' still matches.
        /// </summary>
        private bool Validate_ReferenceNumber(string ruleId) {
            // A null Type or ReferenceNumber throws here, either through Type.Code or through
            // Regex.Match on null. The catch logs the exception and returns false, so the rule is
            // reported as broken instead of the save failing.
            try {
                switch (ruleId) {
                    case "HRAIS2_NP0167":
                        if (Type.Code != "40T1") 
                            return true;
                        return Regex.Match(ReferenceNumber, @"^R50/HR0[0-9]{5}/[0-9]{6}/[0-9]{4}").Success;
                    case "HRAIS2_NP0168":
                        if (Type.Code != "40T2") 
                            return true;
                        return Regex.Match(ReferenceNumber, @"^R53/HR0[0-9]{5}/[0-9]{6}/[0-9]{4}").Success;
                    case "HRAIS2_NP0169":
                        if (Type.Code != "40T3")
                            return true;
                        return Regex.Match(ReferenceNumber, @"^R54/HR0[0-9]{5}/[0-9]{6}/[0-9]{4}").Success;
                }
                return false;
            }
            catch (Exception e) {
                Tracing.Tracer.LogError(String.Format("Validate_ReferenceNumber {0}", e));
                return false;
            }
        }

        /// <summary>
        /// Owning shipment; NP0192 evaluates only documents where this reference is set.
        /// </summary>
        HRAIS2H1H5GoodsShipment _GoodsShipment;
        [Association("HRAIS2H1H5GoodsShipment - HRAIS2H1H5SupportingDocument")]
        [Browsable(false)]
        public HRAIS2H1H5GoodsShipment GoodsShipment
        {
            get
            {
                return _GoodsShipment;
            }
            set
            {
                SetPropertyValue<HRAIS2H1H5GoodsShipment>("GoodsShipment", ref _GoodsShipment, value);
            }
        }

    }
}
