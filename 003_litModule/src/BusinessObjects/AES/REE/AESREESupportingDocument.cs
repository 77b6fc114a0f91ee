/*
 * Defines a persisted XPO record for a supporting document, built like the previous-document
 * record: a required type, a 70-character reference number, and links to a consignment and a
 * consignment item. Three computed boolean properties feed warning-level save rules. Each one
 * calls a shared method with its own rule id. That method checks the reference number's format
 * only when the type code is the one that rule covers.
 */
namespace lit.Module.BusinessObjects.AES.REE
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    using DevExpress.Xpo;
    using DevExpress.Persistent.Base;
    using DevExpress.Persistent.BaseImpl;
    using DevExpress.Persistent.Validation;
    using DevExpress.ExpressApp.DC;
    using DevExpress.ExpressApp;
    using System.Text.RegularExpressions;

    /// <summary>
    /// ListViewOnly with a new-item row at the bottom lets rows be added inline in the list.
    /// </summary>
    [DefaultProperty("DisplayName"), DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom), XafDisplayName("SupportingDocument")]
    public class AESREESupportingDocument : BaseObject
    {
        RDSupportingDocumentType _Type;
        string _ReferenceNumber;
        AESREEConsignment _Consignment;
        AESREEConsignmentItem _ConsignmentItem;

        public AESREESupportingDocument(Session session) : base(session) { }

        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [PersistentAlias("concat(Type,' - ',ReferenceNumber)")]
        public string DisplayName
        {
            get
            {
                return (string)EvaluateAlias("DisplayName");
            }
        }

        [XafDisplayName("Type"), ToolTip("Previous Document Type")]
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

        [XafDisplayName("ReferenceNumber"), ToolTip("ReferenceNumber")]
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

        /// <summary>
        /// Each of these three properties is evaluated when its rule runs. A false result shows the
        /// rule's message as a warning, and UsedProperties ties that message to ReferenceNumber.
        /// </summary>
        [Browsable(false)]
        [RuleFromBoolProperty("AESREE-NP0167", DefaultContexts.Save, "Ako je u polju (12 03 002 000) upisana šifra = 40T1 tada uz nju mora biti upisano odobrenje u formatu R50/HR0CCCCC/BBBBBB/GGGG koje mora postojati i biti važeće u SEED sustavu i mora glasiti uvoznika (13 04 017 000) ili na zastupnika (13 06 017 000) ili na posjednika skladišta PE 13 14 017 000 s razine pošiljke.", UsedProperties = nameof(ReferenceNumber), ResultType = ValidationResultType.Warning, Name = "NP0167")]
        public bool HRAIS2_NP0167 => Validate_ReferenceNumber("HRAIS2_NP0167");

        [Browsable(false)]
        [RuleFromBoolProperty("AESREE-NP0168", DefaultContexts.Save, "Ako je u polju (12 03 002 000) upisana šifra = 40T2 tada uz nju mora biti upisano odobrenje u formatu R53/HR0CCCCC/BBBBBB/GGGG koje mora postojati i biti važeće u SEED sustavu i mora glasiti uvoznika (13 04 017 000).", UsedProperties = nameof(ReferenceNumber), ResultType = ValidationResultType.Warning, Name = "NP0168")]
        public bool HRAIS2_NP0168 => Validate_ReferenceNumber("HRAIS2_NP0168");

        [Browsable(false)]
        [RuleFromBoolProperty("AESREE-NP0169", DefaultContexts.Save, "Ako je u polju (12 03 002 000) upisana šifra = 40T3 tada uz nju mora biti upisano odobrenje u formatu R54/HR0CCCCC/BBBBBB/GGGG koje mora postojati i biti važeće u SEED sustavu i mora glasiti uvoznika (13 04 017 000) ili na deklaranta (13 05 017 000) ili na zastupnika (13 06 017 000).", UsedProperties = nameof(ReferenceNumber), ResultType = ValidationResultType.Warning, Name = "NP0169")]
        public bool HRAIS2_NP0169 => Validate_ReferenceNumber("HRAIS2_NP0169");

        /// <summary>
        /// Returns true when the rule does not apply or the format is met. Returns false for an
        /// unknown rule id or for any exception.
        /// </summary>
        private bool Validate_ReferenceNumber(string ruleId)
        {
            try
            {
                switch (ruleId)
                {
                    case ("HRAIS2_NP0167"):
                        // With code 40T1, "R50/HR012345/123456/1234" passes and
                        // "R53/HR012345/123456/1234" fails. Only the start is anchored, so text
                        // after the final four digits still passes. Any other type code passes
                        // with no check.
                        return Type.Code != "40T1" || Regex.Match(ReferenceNumber, @"^R50/HR0[0-9]{5}/[0-9]{6}/[0-9]{4}").Success;
                    case ("HRAIS2_NP0168"):
                        return Type.Code != "40T2" || Regex.Match(ReferenceNumber, @"^R53/HR0[0-9]{5}/[0-9]{6}/[0-9]{4}").Success;
                    case ("HRAIS2_NP0169"):
                        return Type.Code != "40T3" || Regex.Match(ReferenceNumber, @"^R54/HR0[0-9]{5}/[0-9]{6}/[0-9]{4}").Success;
                    // Reached only for an id not listed above, so a new rule must add its case
                    // here or it always reports false.
                    default:
                        return false;
                } ;
            }
            catch
            {
                // A null Type, or a null ReferenceNumber when the code matches, throws inside the
                // try and becomes false here. The user then sees the warning instead of the save
                // failing with an exception.
                return false;
            }
        }

        /// <summary>
        /// As in the previous-document record, either or both links may be set; nothing in this
        /// class requires one.
        /// </summary>
        [Association("AESREEConsignment - AESREESupportingDocument")]
        [Browsable(false)]
        public AESREEConsignment Consignment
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

        [Association("AESREEConsignmentItem - AESREESupportingDocument")]
        [Browsable(false)]
        public AESREEConsignmentItem ConsignmentItem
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
    }
}
