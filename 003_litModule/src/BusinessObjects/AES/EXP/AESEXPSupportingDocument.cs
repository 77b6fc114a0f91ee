/*
 * Stores a supporting document of an export: its type, a reference number, a line item number, the
 * issuing authority and a validity date. The document is owned by the header or by a goods
 * shipment. Three hidden bool properties feed XAF RuleFromBoolProperty rules. Each one calls a
 * shared validator with its own name, and the validator picks a type code and a reference-number
 * prefix. A rule fails whenever its property returns false, including when the validator throws.
 */
using System;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Validation;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Data.SqlClient;
namespace lit.Module.BusinessObjects.AES.EXP
{
    [DefaultProperty("DisplayName")]
    [DefaultListViewOptionsAttribute(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Top)]
    [XafDisplayName("SupportingDocument")]
    public class AESEXPSupportingDocument : BaseObject
    {
        RDSupportingDocumentType _Type;
        string _ReferenceNumber;
        int _DocumentLineItemNumber;
        string _IssuingAuthorityName;
        /// <summary>
        /// The field is not nullable, so until it is set the value is DateTime.MinValue rather than
        /// empty.
        /// </summary>
        DateTime _DateOfValidity;
        AESEXPHeader _Header;
        AESEXPGoodsShipment _GoodsShipment;

        public AESEXPSupportingDocument(Session session) : base(session) { }
        /// <summary>
        /// Evaluated from the alias expression, giving Type and ReferenceNumber joined by ' - '.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [PersistentAlias("concat(Type,' - ',ReferenceNumber)")]
        public string DisplayName
        {
            get { return (string)(EvaluateAlias("DisplayName")); }
        }
        [XafDisplayName("Type")]
        [ToolTip("Previous Document Type")]
        [RuleRequiredField(DefaultContexts.Save)]
        public RDSupportingDocumentType Type
        {
            get => _Type;
            set => SetPropertyValue(nameof(Type), ref _Type, value);
        }

        [XafDisplayName("ReferenceNumber")]
        [ToolTip("ReferenceNumber")]
        [RuleRequiredField(DefaultContexts.Save)]
        [Size(70)]
        public string ReferenceNumber
        {
            get => _ReferenceNumber;
            set => SetPropertyValue(nameof(ReferenceNumber), ref _ReferenceNumber, value);
        }

        /// <summary>
        /// No rule applies, so an unset number is saved as zero.
        /// </summary>
        [XafDisplayName("DocumentLineItemNumber")]
        [ToolTip("Document Line Item Number")]
        public int DocumentLineItemNumber
        {
            get => _DocumentLineItemNumber;
            set => SetPropertyValue(nameof(DocumentLineItemNumber), ref _DocumentLineItemNumber, value);
        }

        [XafDisplayName("IssuingAuthorityName")]
        [ToolTip("Issuing Authority Name")]
        [Size(70)]
        public string IssuingAuthorityName
        {
            get => _IssuingAuthorityName;
            set => SetPropertyValue(nameof(IssuingAuthorityName), ref _IssuingAuthorityName, value);
        }

        [XafDisplayName("DateOfValidity")]
        [ToolTip("Date Of Validity")]
        public DateTime DateOfValidity
        {
            get => _DateOfValidity;
            set => SetPropertyValue(nameof(DateOfValidity), ref _DateOfValidity, value);
        }
        /// <summary>
        /// XAF evaluates this property on save and reports NP0167 when it is false. UsedProperties
        /// makes ReferenceNumber the field that is highlighted.
        /// </summary>
        [Browsable(false)]
        [RuleFromBoolProperty("AESEXP-NP0167", DefaultContexts.Save, Name = "NP0167", CustomMessageTemplate = "Ako je u polju (12 03 002 000) upisana šifra = 40T1 tada uz nju mora biti upisano odobrenje u formatu R50/HR0CCCCC/BBBBBB/GGGG koje mora postojati i biti važeće u SEED sustavu i mora glasiti uvoznika (13 04 017 000) ili na zastupnika (13 06 017 000) ili na posjednika skladišta PE 13 14 017 000 s razine pošiljke.", ResultType = ValidationResultType.Error, UsedProperties = "ReferenceNumber")]
        public bool HRAIS2_NP0167 => Validate_ReferenceNumber(nameof(HRAIS2_NP0167));

        [Browsable(false)]
        [RuleFromBoolProperty("AESEXP-NP0168", DefaultContexts.Save, Name = "NP0168", CustomMessageTemplate = "Ako je u polju (12 03 002 000) upisana šifra = 40T2 tada uz nju mora biti upisano odobrenje u formatu R53/HR0CCCCC/BBBBBB/GGGG koje mora postojati i biti važeće u SEED sustavu i mora glasiti uvoznika (13 04 017 000).", ResultType = ValidationResultType.Error, UsedProperties = "ReferenceNumber")]
        public bool HRAIS2_NP0168 => Validate_ReferenceNumber(nameof(HRAIS2_NP0168));

        [Browsable(false)]
        [RuleFromBoolProperty("AESEXP-NP0169", DefaultContexts.Save, Name = "NP0169", CustomMessageTemplate = "Ako je u polju (12 03 002 000) upisana šifra = 40T3 tada uz nju mora biti upisano odobrenje u formatu R54/HR0CCCCC/BBBBBB/GGGG koje mora postojati i biti važeće u SEED sustavu i mora glasiti uvoznika (13 04 017 000) ili na deklaranta (13 05 017 000) ili na zastupnika (13 06 017 000).", ResultType = ValidationResultType.Error, UsedProperties = "ReferenceNumber")]
        public bool HRAIS2_NP0169 => Validate_ReferenceNumber(nameof(HRAIS2_NP0169));

        /// <summary>
        /// The ruleId is the calling property's name, and the switch maps it to a type code and a
        /// regex. A document of another type passes immediately, while a matching type must have a
        /// ReferenceNumber that fits the pattern.
        /// </summary>
        private bool Validate_ReferenceNumber(string ruleId)
        {
            try
            {
                switch (ruleId)
                {
                    // For example, with Type.Code 40T1 and ReferenceNumber
                    // R50/HR012345/123456/2024, the value gives R50/, HR0, five digits, six digits
                    // and four digits separated by slashes, so the match succeeds.
                    case nameof(HRAIS2_NP0167): return Type.Code != "40T1" ? true : System.Text.RegularExpressions.Regex.Match(ReferenceNumber, @"^R50/HR0[0-9]{5}/[0-9]{6}/[0-9]{4}").Success;
                    // The same shape applies with the R53/ prefix, used only when the code is
                    // 40T2.
                    case nameof(HRAIS2_NP0168): return Type.Code != "40T2" ? true : System.Text.RegularExpressions.Regex.Match(ReferenceNumber, @"^R53/HR0[0-9]{5}/[0-9]{6}/[0-9]{4}").Success;
                    // The same shape applies with the R54/ prefix, used only when the code is
                    // 40T3.
                    case nameof(HRAIS2_NP0169): return Type.Code != "40T3" ? true : System.Text.RegularExpressions.Regex.Match(ReferenceNumber, @"^R54/HR0[0-9]{5}/[0-9]{6}/[0-9]{4}").Success;
                    // An unrecognised rule id counts as a failure rather than a pass.
                    default: return false;
                }
            }
            catch (Exception e)
            {
                Tracing.Tracer.LogError($"Validate_ReferenceNumber {e}");
                return false;
            }
        }

        /// <summary>
        /// This document can belong to a header or to a goods shipment. No item-level association
        /// exists here.
        /// </summary>
        [Association("AESEXPHeader - AESEXPSupportingDocument")]
        [Browsable(false)]
        public AESEXPHeader Header
        {
            get => _Header;
            set => SetPropertyValue(nameof(Header), ref _Header, value);
        }

        [Association("AESEXPGoodsShipment - AESEXPSupportingDocument")]
        [Browsable(false)]
        public AESEXPGoodsShipment GoodsShipment
        {
            get => _GoodsShipment;
            set => SetPropertyValue(nameof(GoodsShipment), ref _GoodsShipment, value);
        }

    }
}
