/*
 * Stores one authorisation declared on an export: its type code, a reference number of up to 35
 * characters and the Party holding it. A hidden flag is also kept. The object is attached either
 * to the declaration header or to a goods shipment item. On save, XAF checks that all three
 * visible fields are set. A class-level criteria rule then compares the holder's EORI with the
 * EORI of the header's declarant or exporter.
 */
using System;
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
    [DefaultProperty("DisplayName")]
    [DefaultListViewOptionsAttribute(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Top)]
    [XafDisplayName("Authorisation")]
    [RuleCriteria("AESEXP-R0679-hd", DefaultContexts.Save, "IIf(Not (Type.Code in ('C626','C627')),HolderOfTheAuthorisation.EORI == AESEXPHeader.Declarant.EORI || HolderOfTheAuthorisation.EORI == AESEXPHeader.Exporter.EORI ,true)", UsedProperties = "ReferenceNumber, HolderOfTheAuthorisation", Name = "R0679", CustomMessageTemplate = "Deklarirano odobrenje ne glasi na izvoznika ili deklaranta.", ResultType = ValidationResultType.Error)]
    public class AESEXPAuthorisation : BaseObject
    {
        RDAuthorisationType _Type;
        string _ReferenceNumber;
        Party _HolderOfTheAuthorisation;
        bool _PropagateToItems;
        /// <summary>
        /// Backs the AESEXPHeader property. The field name differs from the property name.
        /// </summary>
        AESEXPHeader _AESEXP;
        AESEXPGoodsShipmentItem _GoodsShipmentItem;

        public AESEXPAuthorisation(Session session) : base(session) { }

        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [PersistentAlias("concat(Type, ' - ', ReferenceNumber)")]
        public string DisplayName
        {
            get { return (string)(EvaluateAlias("DisplayName")); }
        }
        [XafDisplayName("Type")]
        [ToolTip("Type")]
        [RuleRequiredField(DefaultContexts.Save)]
        public RDAuthorisationType Type
        {
            get => _Type;
            set => SetPropertyValue(nameof(Type), ref _Type, value);
        }

        [XafDisplayName("ReferenceNumber")]
        [ToolTip("Reference Number")]
        [RuleRequiredField(DefaultContexts.Save)]
        [Size(35)]
        public string ReferenceNumber
        {
            get => _ReferenceNumber;
            set => SetPropertyValue(nameof(ReferenceNumber), ref _ReferenceNumber, value);
        }

        [XafDisplayName("HolderOfTheAuthorisation")]
        [ToolTip("Holder Of The Authorisation")]
        [RuleRequiredField(DefaultContexts.Save)]
        public Party HolderOfTheAuthorisation
        {
            get => _HolderOfTheAuthorisation;
            set => SetPropertyValue(nameof(HolderOfTheAuthorisation), ref _HolderOfTheAuthorisation, value);
        }

        /// <summary>
        /// Persisted but hidden from every view, so it can only be set from code. No logic in this
        /// class reads it.
        /// </summary>
        [XafDisplayName("PropagateToItems")]
        [ToolTip("Propagate To Items")]
        [Browsable(false)]
        public bool PropagateToItems
        {
            get => _PropagateToItems;
            set => SetPropertyValue(nameof(PropagateToItems), ref _PropagateToItems, value);
        }

        /// <summary>
        /// The R0679 criteria navigates through this property by its name, AESEXPHeader. Renaming
        /// the property therefore breaks that rule.
        /// </summary>
        [Association("AESEXPHeader - AESEXPAuthorisation")]
        [Browsable(false)]
        public AESEXPHeader AESEXPHeader
        {
            get => _AESEXP;
            set => SetPropertyValue(nameof(AESEXPHeader), ref _AESEXP, value);
        }

        [Association("AESEXPGoodsShipmentItem - AESEXPAuthorisation")]
        [Browsable(false)]
        public AESEXPGoodsShipmentItem AESEXPGoodsShipmentItem
        {
            get => _GoodsShipmentItem;
            set => SetPropertyValue(nameof(AESEXPGoodsShipmentItem), ref _GoodsShipmentItem, value);
        }
    }
}
