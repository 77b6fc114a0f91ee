/*
 * Records one additional reference for a declaration: a reference-list code and a reference
 * number, attached to a goods shipment or to a shipment item. Save-time rules, all warnings,
 * separate code families by level. NP0192 flags listed Y codes on shipment-level references, and
 * NP0200 flags listed C, L and N codes on item-level references. Both apply only when the owning
 * header's data set code is H1 to H5, I1 or I2. The header is reached through the shipment:
 * directly for NP0192 and through the item's shipment for NP0200.
 */
using System.ComponentModel;
using System.Linq;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.XtraPrinting;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;

namespace lit.Module.BusinessObjects
{
    /// <summary>
    /// NP0192 first requires GoodsShipment to be set, then reads the data set code through
    /// GoodsShipment.HRAIS2H1H5Header. For example, a reference with code Y121 on a shipment whose
    /// header data set code is H1 is flagged. NP0200 reaches the header through
    /// HRAIS2H1H5GoodsShipmentItem.GoodsShipment instead, so it only concerns references linked to
    /// an item.
    /// </summary>
    [XafDisplayName("AdditionalReference")]
    [DefaultProperty("DisplayName")]
    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]

    [RuleCriteria("HRAIS2H1H5-NP0192-gs-addref",
    DefaultContexts.Save,
    "Not Code.Code in ('Y120', 'Y121', 'Y123', 'Y125', 'Y138', 'Y152', 'Y154', 'Y163', 'Y797', 'Y798', 'Y799', 'Y951', 'Y972', 'Y986')",
    CustomMessageTemplate = "CERTEX odobrenja se deklariraju na razini stavke.",
    UsedProperties = "Code",
    ResultType = ValidationResultType.Warning,
    Name = "NP0192",
    TargetCriteria = "Not IsNull(GoodsShipment) AND GoodsShipment.HRAIS2H1H5Header.DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5', 'I1', 'I2') ")]

    [RuleCriteria("HRAIS2H1H5-NP0200-gsi-addref",
    DefaultContexts.Save,
    "Not Code.Code in ('C057', 'C079', 'C082', 'C085', 'C640', 'C644', 'C678', 'L049', 'L050', 'L065', 'L100', 'N853')",
    CustomMessageTemplate = "CERTEX dokumenti sa šifrom Y se deklariraju u PE 12 04 Dodatna referentna oznaka",
    UsedProperties = "Code",
    ResultType = ValidationResultType.Warning,
    Name = "NP0200",
    TargetCriteria = "HRAIS2H1H5GoodsShipmentItem.GoodsShipment.HRAIS2H1H5Header.DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5', 'I1', 'I2')")]
    public class HRAIS2H1H5AdditionalReference : BaseObject
    { // Inherit from a different class to provide a custom primary key, concurrency and deletion behavior, etc. (http://documentation.devexpress.com/#Xaf/CustomDocument3146).
        public HRAIS2H1H5AdditionalReference(Session session)
            : base(session)
        {
        }

        #region persistent properties
        /// <summary>
        /// Computed from Code and ReferenceNumber by the alias expression each time it is read,
        /// with no stored column.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [PersistentAlias("concat(Code,' - ',ReferenceNumber)")]
        public string DisplayName
        {
            get { return (string)EvaluateAlias(nameof(DisplayName)); }
        }
        private RDAdditionalReference _Code;
        [XafDisplayName("Code")]
        [ToolTip("Additional Reference Code")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        public RDAdditionalReference Code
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

        private string _ReferenceNumber;
        /// <summary>
        /// NP0199 applies only to codes Y121, Y163, Y798 and Y799. It accepts up to 10 digits,
        /// optionally followed by a dot and 1 to 10 more digits, with optional whitespace around
        /// them: "125" and "12.5" pass, "12,5" and "-12" fail. The required-field rule below
        /// applies to every code, also as a warning.
        /// </summary>
        [XafDisplayName("ReferenceNumber")]
        [ToolTip("ReferenceNumber")]
        [Size(70)]
        [RuleRegularExpression("HRAIS2H1H5-NP0199-addref", DefaultContexts.Save,
        @"^\s*\b([0-9]{0,10}(\.[0-9]{1,10}){0,1}){1}\b\s*$",
        Name = "NP0199",
        CustomMessageTemplate = "Popratni CERTEX dokumenti  Y798, Y799, Y163 i Y121 moraju pod referentnim brojem imati navedenu pozitivnu numeričku vrijednost.",
        TargetCriteria = "Code.Code in ('Y121', 'Y163','Y798', 'Y799')",
        ResultType = ValidationResultType.Warning)]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]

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

        #endregion
        #region Associations
        /// <summary>
        /// XPO connects this end to the shipment side of the relation by the association name, so
        /// that string must match on both ends.
        /// </summary>
        HRAIS2H1H5GoodsShipment _GoodsShipment;
        [Association("HRAIS2H1H5GoodsShipment - HRAIS2H1H5AdditionalReference")]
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
        /// The item link is the start of the path NP0200 follows to reach the header's data set
        /// code.
        /// </summary>
        HRAIS2H1H5GoodsShipmentItem _GoodsShipmentItem;
        [Association("HRAIS2H1H5GoodsShipmentItem - HRAIS2H1H5AdditionalReference")]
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
