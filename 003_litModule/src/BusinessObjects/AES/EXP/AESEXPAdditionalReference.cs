/*
 * Stores one additional reference of an export declaration: a required reference-data Code and a
 * ReferenceNumber of up to 70 characters. The entry is attached to a header, a goods shipment or a
 * goods shipment item through three associations. XAF uses the attributes for views and for
 * validation on save. That validation includes a numeric-format check on ReferenceNumber that
 * applies only to four specific codes.
 */
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Data.SqlClient;

namespace lit.Module.BusinessObjects.AES.EXP
{
    /// <summary>
    /// DisplayName is the object's default caption. List views have no master-detail pane and add
    /// new rows at the top.
    /// </summary>
    [DefaultProperty("DisplayName")]
    [DefaultListViewOptionsAttribute(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Top)]
    [XafDisplayName("AdditionalReference")]
    public class AESEXPAdditionalReference : BaseObject
    {
        RDAdditionalReference _Code;
        string _ReferenceNumber;
        AESEXPHeader _Header;
        AESEXPGoodsShipment _GoodsShipment;
        AESEXPGoodsShipmentItem _GoodsShipmentItem;

        public AESEXPAdditionalReference(Session session) : base(session) { }


        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [PersistentAlias("concat(Code,' - ',ReferenceNumber)")]
        public string DisplayName
        {
            // Evaluated from the PersistentAlias expression, giving Code and ReferenceNumber
            // joined by ' - '.
            get { return (string)(EvaluateAlias("DisplayName")); }
        }
        [XafDisplayName("Code")]
        [ToolTip("Additional Reference Code")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Error)]
        public RDAdditionalReference Code
        {
            get => _Code;
            set => SetPropertyValue(nameof(Code), ref _Code, value);
        }

        /// <summary>
        /// The NP012 pattern applies only when Code.Code is Y121, Y163, Y798 or Y799. It is
        /// anchored at both ends and accepts up to ten digits, optionally followed by a dot and one
        /// to ten digits. For example, 1234.56 passes, while 1234,56 fails because the separator is
        /// a comma. For other codes, only the required-field rule applies.
        /// </summary>
        [XafDisplayName("ReferenceNumber")]
        [ToolTip("ReferenceNumber")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Error)]
        [Size(70)]
        [RuleRegularExpression("AESEXP-NP012-addref", DefaultContexts.Save, @"^\s*\b([0-9]{0,10}(\.[0-9]{1,10}){0,1}){1}\b\s*$", Name = "NP012", CustomMessageTemplate = "Ako su u polju Dodatna referentna oznaka, Vrsta navedene šifre: 'Y121', 'Y163', 'Y798', 'Y799' Obavezan je upis podatka Dodatna referentna oznaka, referentni broj kao numerički podatak pri čemu su decimale odvojene decimalnom točkom.", TargetCriteria = "Code.Code in ('Y121', 'Y163', 'Y798', 'Y799')", ResultType = ValidationResultType.Error)]
        public string ReferenceNumber
        {
            get => _ReferenceNumber;
            set => SetPropertyValue(nameof(ReferenceNumber), ref _ReferenceNumber, value);
        }

        /// <summary>
        /// The association names must match those on the owning types. Each parent link is hidden
        /// from views.
        /// </summary>
        [Association("AESEXPHeader - AESEXPAdditionalReference")]
        [Browsable(false)]
        public AESEXPHeader Header
        {
            get => _Header;
            set => SetPropertyValue(nameof(Header), ref _Header, value);
        }

        [Association("AESEXPGoodsShipment - AESEXPAdditionalReference")]
        [Browsable(false)]
        public AESEXPGoodsShipment GoodsShipment
        {
            get => _GoodsShipment;
            set => SetPropertyValue(nameof(GoodsShipment), ref _GoodsShipment, value);
        }

        /// <summary>
        /// nameof must name the property, not the field _GoodsShipmentItem, so that change
        /// notifications are raised under the right name.
        /// </summary>
        [Association("AESEXPGoodsShipmentItem - AESEXPAdditionalReference")]
        [Browsable(false)]
        public AESEXPGoodsShipmentItem AESEXPGoodsShipmentItem
        {
            get => _GoodsShipmentItem;
            set => SetPropertyValue(nameof(AESEXPGoodsShipmentItem), ref _GoodsShipmentItem, value);
        }
    }
}
