/*
 * Stores one additional-information entry for a declaration: a code from a reference list plus
 * free text, linked to a goods shipment or to one of its items. Every validation rule here reports
 * a warning on save. Two class-level rules limit certain codes to the shipment level by targeting
 * only objects that have an item link. Four pattern rules on Text check a date shape, and each
 * applies only to its own DT codes.
 */
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.Editors;
using System.ComponentModel;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.Utils.Extensions;
using DevExpress.ExpressApp;
using DevExpress.Xpo;

namespace lit.Module.BusinessObjects
{
    /// <summary>
    /// NP0013 and NP0025 work the same way: TargetCriteria selects only objects linked to an item,
    /// and the criterion fails when Code.Code is in the list. So code DT002 on an item is flagged,
    /// while the same code on the shipment is not. UsedProperties attaches the warning to the Code
    /// property.
    /// </summary>
    [XafDisplayName("AdditionalInformation")]
    [DefaultProperty("DisplayName")]
    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]

    [RuleCriteria("HRAIS2H1H5-NP0013-addinf", DefaultContexts.Save, "Not Code.Code in ( 'DT001','DT002','DT003','DT004','DT012')",
    Name = "NP0013",
    CustomMessageTemplate = "Dodatna informacija DT001, DT002, DT003, DT004 i DT012 se može deklarirati isključivo na razini pošiljke.",
    UsedProperties = "Code",
    ResultType = ValidationResultType.Warning,
    TargetCriteria = "HRAIS2H1H5GoodsShipmentItem != null")]

    [RuleCriteria("HRAIS2H1H5-NP0025-addinf", DefaultContexts.Save, "Not Code.Code in ( '00100')",
    Name = "NP0025",
    CustomMessageTemplate = "Šifra '00100' u PE 1202 Dodatni podaci može biti popunjena samo na razini pošiljke deklaracije (GS).",
    UsedProperties = "Code",
    ResultType = ValidationResultType.Warning,
    TargetCriteria = "HRAIS2H1H5GoodsShipmentItem != null")]

    public class HRAIS2H1H5AdditionalInformation : BaseObject
    {
        /// <summary>
        /// Session constructor through which XPO creates and loads instances.
        /// </summary>
        public HRAIS2H1H5AdditionalInformation(DevExpress.Xpo.Session session) : base(session) { }

        #region persistent properties
        /// <summary>
        /// Computed on read from Code and Text through the alias expression; nothing is persisted
        /// for it.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [PersistentAlias("concat(Code,' - ',Text)")]
        public string DisplayName
        {
            get { return (string)EvaluateAlias(nameof(DisplayName)); }
        }
        /// <summary>
        /// Required as a warning only, so a missing code does not by itself block saving.
        /// </summary>
        private RDAdditionalInformation _Code;
        [XafDisplayName("Code")]
        [ToolTip("HRAIS2H1H5AdditionalInformation Code")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        public RDAdditionalInformation Code
        {
            get
            {
                return _Code;
            }
            set
            {
                SetPropertyValue(nameof(Code), ref _Code, value);
            }
        }

        private string _Text;
        /// <summary>
        /// NP0014 to NP0017 share one pattern and differ only in the codes named in TargetCriteria
        /// and in the message. Only NP0015 also guards with Code != null. The pattern expects
        /// century 19 or 20, two year digits, month digits 0–1 then 0–9, and day digits 0–3 then
        /// 0–9, so "20240315" passes and "18991231" fails. It checks digit positions only, and it
        /// has no start or end anchors, so an eight-digit run standing as a word inside longer text
        /// also matches. The Text editor shows a single row.
        /// </summary>
        [XafDisplayName("Text")]
        [ToolTip("Text")]
        [RuleRegularExpression("HRAIS2H1H5-NP0014-addinf", DefaultContexts.Save,
        @"\s*\b(((19)|(20)){1}[0-9]{2}[0-1]{1}[0-9]{1}[0-3]{1}[0-9]{1}){1}\b\s*",
        Name = "NP0014",
        CustomMessageTemplate = "Dodatnu informaciju DT001 ili DT012 moguće je deklarirati samo za tip deklaracije H1, H2, H3, H4 ili H5 te datum uz navedenu šifru mora biti u formatu YYYYMMDD i manji ili jednak datumu zaprimanja deklaracije",
        TargetCriteria = "Code.Code in ('DT001', 'DT012')",
        ResultType = ValidationResultType.Warning)]
        [RuleRegularExpression("HRAIS2H1H5-NP0015-addinf", DefaultContexts.Save,
        @"\s*\b(((19)|(20)){1}[0-9]{2}[0-1]{1}[0-9]{1}[0-3]{1}[0-9]{1}){1}\b\s*",
        Name = "NP0015",
        CustomMessageTemplate = "Dodatnu informaciju DT002 moguuće je deklarirati samo za tip deklaracije H1, H2, H3, H4 ili H5 te datum uz navedenu šifru mora biti u formatu YYYYMMDD i manji ili jednak datumu zaprimanja deklaracije",
        TargetCriteria = "Code != null &&  Code.Code in ('DT002')",
        ResultType = ValidationResultType.Warning)]
        [RuleRegularExpression("HRAIS2H1H5-NP0016-addinf", DefaultContexts.Save,
        @"\s*\b(((19)|(20)){1}[0-9]{2}[0-1]{1}[0-9]{1}[0-3]{1}[0-9]{1}){1}\b\s*",
        Name = "NP0016",
        CustomMessageTemplate = "Dodatnu informaciju DT003 moguće je deklarirati samo za tip deklaracije H1, H2, H3, H4 ili H5 te datum uz navedenu šifru mora biti u formatu YYYYMMDD i manji ili jednak datumu zaprimanja deklaracije",
        TargetCriteria = "Code.Code in ('DT003')",
        ResultType = ValidationResultType.Warning)]
        [RuleRegularExpression("HRAIS2H1H5-NP0017-addinf", DefaultContexts.Save,
        @"\s*\b(((19)|(20)){1}[0-9]{2}[0-1]{1}[0-9]{1}[0-3]{1}[0-9]{1}){1}\b\s*",
        Name = "NP0017",
        CustomMessageTemplate = "Dodatnu informaciju DT004 moguće je deklarirati samo za tip deklaracije H1, H2, H3, H4 ili H5 te datum uz navedenu šifru mora biti u formatu YYYYMMDD i manji ili jednak datumu zaprimanja deklaracije",
        TargetCriteria = "Code.Code in ('DT004')",
        ResultType = ValidationResultType.Warning)]
        [Size(512)]
        [ModelDefault("RowCount", "1")]
        public string Text
        {
            get
            {
                return _Text;
            }
            set
            {
                SetPropertyValue(nameof(Text), ref _Text, value);
            }
        }
        #endregion
        #region Associations
        /// <summary>
        /// XPO links this reference to the matching end of the relation by the association name, so
        /// the string must stay identical on both ends.
        /// </summary>
        HRAIS2H1H5GoodsShipment _GoodsShipment;
        [Association("HRAIS2H1H5GoodsShipment - HRAIS2H1H5AdditionalInformation")]
        [Browsable(false)]
        public HRAIS2H1H5GoodsShipment GoodsShipment
        {
            get
            {
                return _GoodsShipment;
            }
            set
            {
                SetPropertyValue(nameof(GoodsShipment), ref _GoodsShipment, value);
            }
        }

        /// <summary>
        /// A non-null item link is what brings an object under NP0013 and NP0025.
        /// </summary>
        HRAIS2H1H5GoodsShipmentItem _GoodsShipmentItem;
        [Association("HRAIS2H1H5GoodsShipmentItem - HRAIS2H1H5AdditionalInformation")]
        [Browsable(false)]
        public HRAIS2H1H5GoodsShipmentItem HRAIS2H1H5GoodsShipmentItem
        {
            get
            {
                return _GoodsShipmentItem;
            }
            set
            {
                SetPropertyValue(nameof(HRAIS2H1H5GoodsShipmentItem), ref _GoodsShipmentItem, value);
            }
        }
        #endregion
    }
}
