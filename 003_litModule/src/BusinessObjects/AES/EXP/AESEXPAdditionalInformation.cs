/*
 * Stores one additional-information entry of an export declaration as an XPO object. The entry has
 * a required reference-data Code and free Text, and it hangs off a header, a goods shipment or a
 * goods shipment item through three separate associations. XAF reads the attributes to build list
 * and detail views and to run validation on save. That validation includes a date-format check on
 * Text that applies only to a few codes. DisplayName is computed from an alias expression and
 * supplies the object's caption.
 */
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Model;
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
    /// DefaultProperty makes DisplayName the caption XAF shows for this object in lookups. List
    /// views open without a master-detail pane and put the new-item row at the top.
    /// </summary>
    [DefaultProperty("DisplayName")]
    [DefaultListViewOptionsAttribute(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Top)]
    [XafDisplayName("AdditionalInformation")]
    public class AESEXPAdditionalInformation : BaseObject
    {
        RDAdditionalInformation _Code;
        string _Text;
        AESEXPHeader _Header;
        AESEXPGoodsShipment _GoodsShipment;
        AESEXPGoodsShipmentItem _GoodsShipmentItem;

        public AESEXPAdditionalInformation(Session session) : base(session) { }

        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [PersistentAlias("concat(Code,' - ',Text)")]
        public string DisplayName
        {
            // EvaluateAlias computes the value from the PersistentAlias expression above, so the
            // caption is Code and Text joined by ' - '. Any change to the caption belongs in that
            // attribute.
            get { return (string)(EvaluateAlias("DisplayName")); }
        }
        [XafDisplayName("Code")]
        [ToolTip("AdditionalInformation Code")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Error)]
        public RDAdditionalInformation Code
        {
            get => _Code;
            set => SetPropertyValue(nameof(Code), ref _Code, value);
        }

        /// <summary>
        /// On save, Text must be filled in. The NP0014 pattern runs only when TargetCriteria holds,
        /// that is, when Code.Code is DT001, DT002, DT003, DT004 or DT012. For example, 20231105
        /// matches as 20, then 23, then 1 and 1 for the month digits, then 0 and 5 for the day
        /// digits.
        /// </summary>
        [XafDisplayName("Text")]
        [ToolTip("Text")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Error)]
        [RuleRegularExpression("AESEXP-NP0014-addinf", DefaultContexts.Save, @"\s*\b(((19)|(20)){1}[0-9]{2}[0-1]{1}[0-9]{1}[0-3]{1}[0-9]{1}){1}\b\s*", Name = "NP0014", CustomMessageTemplate = "Datum uz navedenu šifru mora biti u formatu YYYYMMDD i manji ili jednak datumu zaprimanja deklaracije", TargetCriteria = "Code.Code in ('DT001', 'DT002', 'DT003','DT004','DT012')", ResultType = ValidationResultType.Error)]
        [Size(512)]
        [ModelDefault("RowCount", "1")]
        [VisibleInListView(true)]
        public string Text
        {
            get => _Text;
            set => SetPropertyValue(nameof(Text), ref _Text, value);
        }

        /// <summary>
        /// The association name pairs this reference with the end of the same name on the owning
        /// type. Renaming it on one side only breaks the pairing.
        /// </summary>
        [Association("AESEXPHeader - AESEXPAdditionalInformation")]
        [Browsable(false)]
        public AESEXPHeader Header
        {
            get => _Header;
            set => SetPropertyValue(nameof(Header), ref _Header, value);
        }

        [Association("AESEXPGoodsShipment - AESEXPAdditionalInformation")]
        [Browsable(false)]
        public AESEXPGoodsShipment GoodsShipment
        {
            get => _GoodsShipment;
            set => SetPropertyValue(nameof(GoodsShipment), ref _GoodsShipment, value);
        }

        /// <summary>
        /// The property name differs from its backing field, so nameof must keep naming the
        /// property for change notifications to carry the right name.
        /// </summary>
        [Association("AESEXPGoodsShipmentItem - AESEXPAdditionalInformation")]
        [Browsable(false)]
        public AESEXPGoodsShipmentItem AESEXPGoodsShipmentItem
        {
            get => _GoodsShipmentItem;
            set => SetPropertyValue(nameof(AESEXPGoodsShipmentItem), ref _GoodsShipmentItem, value);
        }
    }
}
