/*
 * Persistent record for a supporting document on an export consignment or consignment item, with a
 * required type and reference number. Three hidden boolean properties feed save-time warning
 * rules. Each calls Validate_ReferenceNumber with its own rule id, which checks the reference
 * number format only when the type code matches that rule's code. Because the rules are warnings,
 * a failed check is reported but does not stop the save.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using System;
using System.ComponentModel;
using System.Text.RegularExpressions;

namespace lit.Module.BusinessObjects.AES.EXT
{
    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    [DefaultProperty("DisplayName")]
    [XafDisplayName("SupportingDocument")]
    public class AESEXTSupportingDocument : BaseObject
    {
        public AESEXTSupportingDocument(Session session) : base(session) { }

        /// <summary>
        /// Displays type and reference number separated by " - ", computed from the alias
        /// expression rather than a stored column.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [PersistentAlias("concat(Type,' - ',ReferenceNumber)")]
        public string DisplayName
        {
            get { return (string)EvaluateAlias("DisplayName"); }
        }

        private RDSupportingDocumentType _Type;
        /// <summary>
        /// Type.Code decides which of the three format rules below applies, so changing the type
        /// changes which check the next save enforces.
        /// </summary>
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
                SetPropertyValue(nameof(Type), ref _Type, value);
            }
        }

        private string _ReferenceNumber;
        [XafDisplayName("ReferenceNumber")]
        [ToolTip("ReferenceNumber")]
        [RuleRequiredField(DefaultContexts.Save)]
        [Size(70)]
        public string ReferenceNumber
        {
            get
            {
                return _ReferenceNumber;
            }
            set
            {
                SetPropertyValue(nameof(ReferenceNumber), ref _ReferenceNumber, value);
            }
        }

        #region AES 40T  referentni broj je ispravan 

        /// <summary>
        /// Hidden from the UI and read only by the validation rule; UsedProperties ties the warning
        /// to the ReferenceNumber editor. A return value of true means the rule passes.
        /// </summary>
        [Browsable(false)]
        [RuleFromBoolProperty("AESEXT-NP0167", DefaultContexts.Save, Name = "NP0167", CustomMessageTemplate = @"Ako je u polju (12 03 002 000) upisana šifra = 40T1 tada uz nju mora biti upisano odobrenje u formatu R50/HR0CCCCC/BBBBBB/GGGG koje mora postojati i biti važeće u SEED sustavu i mora glasiti uvoznika (13 04 017 000) ili na zastupnika (13 06 017 000) ili na posjednika skladišta PE 13 14 017 000 s razine pošiljke.", ResultType = ValidationResultType.Warning, UsedProperties = "ReferenceNumber")]
        public bool HRAIS2_NP0167
        {
            get { return Validate_ReferenceNumber("HRAIS2_NP0167"); }
        }

        [Browsable(false)]
        [RuleFromBoolProperty("AESEXT-NP0168", DefaultContexts.Save, Name = "NP0168", CustomMessageTemplate = @"Ako je u polju (12 03 002 000) upisana šifra = 40T2 tada uz nju mora biti upisano odobrenje u formatu R53/HR0CCCCC/BBBBBB/GGGG koje mora postojati i biti važeće u SEED sustavu i mora glasiti uvoznika (13 04 017 000).", ResultType = ValidationResultType.Warning, UsedProperties = "ReferenceNumber")]
        public bool HRAIS2_NP0168
        {
            get { return Validate_ReferenceNumber("HRAIS2_NP0168"); }
        }

        [Browsable(false)]
        [RuleFromBoolProperty("AESEXT-NP0169", DefaultContexts.Save, Name = "NP0169", CustomMessageTemplate = @"Ako je u polju (12 03 002 000) upisana šifra = 40T3 tada uz nju mora biti upisano odobrenje u formatu R54/HR0CCCCC/BBBBBB/GGGG koje mora postojati i biti važeće u SEED sustavu i mora glasiti uvoznika (13 04 017 000) ili na deklaranta (13 05 017 000) ili na zastupnika (13 06 017 000).", ResultType = ValidationResultType.Warning, UsedProperties = "ReferenceNumber")]
        public bool HRAIS2_NP0169
        {
            get { return Validate_ReferenceNumber("HRAIS2_NP0169"); }
        }

        /// <summary>
        /// Returns true when the rule does not apply or the number matches. For example, type 40T1
        /// with R50/HR012345/123456/0001 passes NP0167, while the same number under type 40T2 fails
        /// NP0168 because it starts with R50 instead of R53.
        /// </summary>
        private bool Validate_ReferenceNumber(string ruleId)
        {
            try
            {
                // Each pattern is anchored only at the start, so characters after the last four
                // digits do not affect the result.
                switch (ruleId)
                {
                    case "HRAIS2_NP0167":
                        return (Type.Code != "40T1") || Regex.Match(this.ReferenceNumber, "^R50/HR0[0-9]{5}/[0-9]{6}/[0-9]{4}").Success;
                    case "HRAIS2_NP0168":
                        return (Type.Code != "40T2") || Regex.Match(this.ReferenceNumber, "^R53/HR0[0-9]{5}/[0-9]{6}/[0-9]{4}").Success;
                    case "HRAIS2_NP0169":
                        return (Type.Code != "40T3") || Regex.Match(this.ReferenceNumber, "^R54/HR0[0-9]{5}/[0-9]{6}/[0-9]{4}").Success;
                    // An unknown rule id counts as a failure rather than a pass.
                    default:
                        return false;
                }
            }
            catch
            {
                // Any exception, such as Type being null when Code is read or Regex.Match
                // receiving a null ReferenceNumber, becomes a failed rule and so a warning,
                // instead of an error during save.
                return false;
            }
        }

        #endregion

        /// <summary>
        /// Either parent association may be set; the code does not require one or exclude the
        /// other.
        /// </summary>
        [Association("AESEXTConsignment - AESEXTSupportingDocument")]
        [Browsable(false)]
        public AESEXTConsignment Consignment
        {
            get
            {
                return _Consignment;
            }
            set
            {
                SetPropertyValue(nameof(Consignment), ref _Consignment, value);
            }
        }

        [Association("AESEXTConsignmentItem - AESEXTSupportingDocument")]
        [Browsable(false)]
        public AESEXTConsignmentItem ConsignmentItem
        {
            get
            {
                return _ConsignmentItem;
            }
            set
            {
                SetPropertyValue(nameof(ConsignmentItem), ref _ConsignmentItem, value);
            }
        }

        private AESEXTConsignment _Consignment;
        private AESEXTConsignmentItem _ConsignmentItem;
    }
}
