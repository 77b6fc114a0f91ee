/*
 * Holds one additional procedure attached to a goods shipment item and checks it on save against
 * the declaration it belongs to. Two boolean properties act as validation rules. Each walks from
 * the owning item through GoodsShipment up to the header, reads the header's DataSet code, and
 * applies its checks only for one code, H1 or H5. The checks compare the item's requested
 * procedure with an allowed list, the header's additional declaration type with a set of letters,
 * and the item's requested procedure with the first item's. Last, they compare this object's
 * Procedure code with F15. Both rules need HRAIS2H1H5GoodsShipmentItem to be set before save; an
 * exception anywhere along the path is logged and the rule passes.
 */
using System;
using System.ComponentModel;
using System.Linq;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;


namespace lit.Module.BusinessObjects
{
    /// <summary>
    /// New rows are typed inline at the bottom of list views, and the object's caption comes from
    /// DisplayName.
    /// </summary>
    [DefaultListViewOptions(true, NewItemRowPosition.Bottom),
    DefaultProperty("DisplayName"), XafDisplayName("AdditionalProcedure")]
    public class HRAIS2H1H5AdditionalProcedure : BaseObject
    {

        public HRAIS2H1H5AdditionalProcedure(Session session) : base(session)
        {
        }

        /// <summary>
        /// Not stored: EvaluateAlias computes it from the PersistentAlias expression over
        /// Procedure, so XPO can also use it in criteria and sorting.
        /// </summary>
        [VisibleInListView(false)]
        [PersistentAlias("concat(Procedure)")]
        public string DisplayName
        {
            get
            {
                return (string)EvaluateAlias("DisplayName");
            }
        }
        private RDAdditionalProcedure _Procedure;
        /// <summary>
        /// The required-field rule fails the save while Procedure is empty; the two checks below
        /// still run with a null Procedure because they set SkipNullOrEmptyValues to false.
        /// </summary>
        [XafDisplayName("AdditionalProcedure"), ToolTip("Additional Procedure")]
        [RuleRequiredField(DefaultContexts.Save)]
        public RDAdditionalProcedure Procedure
        {
            get
            {
                return _Procedure;
            }
            set
            {
                // SetPropertyValue stores the value and raises the change notification that XPO
                // and the UI rely on, marking the object as modified.
                SetPropertyValue(nameof(Procedure), ref _Procedure, value);
            }
        }
        /// <summary>
        /// Hidden from views; XAF reads this getter on save and shows the NP0003 message when it
        /// returns false. Listing Procedure in UsedProperties makes the error point at that editor.
        /// </summary>
        [Browsable(false)]
        [RuleFromBoolProperty("HRAIS2H1H5-NP0003-addproc", DefaultContexts.Save, UsedProperties = nameof(HRAIS2H1H5AdditionalProcedure.Procedure), SkipNullOrEmptyValues = false, Name = "NP0003", CustomMessageTemplate = "H1 deklaracija mora imati zahtijevani postupak na svim stavkama jednak 01, 07, 40, 42, 43, 44, 45, 46, 48, 61, 63 ili 68, Dodatni postupak različit od F15 te Vrstu dodatne deklaracije različitu od C ili F.", ResultType = ValidationResultType.Error)]
        public bool HRAIS2_NP0003
        {
            get
            {
                try
                {
                    string[] requestedProcedures = new string[] { "01", "07", "40", "42", "43", "44", "45", "46", "48", "61", "63", "68" };
                    // Only H1 declarations are checked; for any other DataSet code the getter
                    // skips to the final return true.
                    if (HRAIS2H1H5GoodsShipmentItem.GoodsShipment.HRAIS2H1H5Header.DataSet.Code == "H1")
                    {
                        // Each of these three guards lets the rule pass instead of fail. An empty
                        // item list, a first item with no requested procedure, or a header with no
                        // additional declaration type raises no error.
                        if (HRAIS2H1H5GoodsShipmentItem.GoodsShipment.GoodsShipmentItem.Count == 0)
                        {
                            return true;
                        }

                        if (HRAIS2H1H5GoodsShipmentItem.GoodsShipment.GoodsShipmentItem[0].RequestedProcedure == null)
                        {
                            return true;
                        }

                        if (HRAIS2H1H5GoodsShipmentItem.GoodsShipment.HRAIS2H1H5Header.AdditionalDeclarationType == null)
                        {
                            return true;
                        }

                        // The first item's requested procedure code is the reference that this
                        // item must match, which keeps one procedure across the items.
                        string reqProc = HRAIS2H1H5GoodsShipmentItem.GoodsShipment.HRAIS2H1H5Header.HRAIS2H1H5GoodsShipmentItem[0].RequestedProcedure.Code;

                        //Zahtijevani postupak jednak 01, 07, 40, 42, 43, 44, 45, 46, 48, 61, 63 ili 68.
                        if (!requestedProcedures.Contains(HRAIS2H1H5GoodsShipmentItem.RequestedProcedure.Code))
                        {
                            return false;
                        }
                        //a vrsta dodatne deklaracije nije C ili F
                        if (new string[] { "F", "C" }.Contains(HRAIS2H1H5GoodsShipmentItem.GoodsShipment.HRAIS2H1H5Header.AdditionalDeclarationType.Code))
                        {
                            return false;
                        }
                        // Example: the first item has 40 and this item has 42; both are in the
                        // allowed list, but 42 differs from 40, so the rule fails.
                        if (HRAIS2H1H5GoodsShipmentItem.RequestedProcedure.Code != reqProc)
                        {
                            return false;
                        }

                        // A null Procedure passes here and is left to the required-field rule.
                        // Trace: H1 header, type A, both items 40, Procedure F15 gives false; any
                        // other Procedure code gives true.
                        if (Procedure is not null)
                        {
                            if (Procedure.Code == "F15")
                            {
                                return false;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A null anywhere in the navigation chain, such as an unset owning item or
                    // header, lands here. The error is logged with the NP0003 tag, and execution
                    // falls through to return true, so the save is not blocked.
                    Tracing.Tracer.LogError(string.Format("NP0003 {0}", ex));
                }
                return true;

            }
        }

        /// <summary>
        /// Same shape as NP0003 but for H5 declarations, with a narrower procedure list and the
        /// opposite demand on Procedure: it must be F15.
        /// </summary>
        [Browsable(false)]
        [RuleFromBoolProperty("HRAIS2H1H5-NP0007-addproc", DefaultContexts.Save, UsedProperties = nameof(HRAIS2H1H5AdditionalProcedure.Procedure), SkipNullOrEmptyValues = false, Name = "NP0007", CustomMessageTemplate = "H5 deklaracija mora imati zahtjevani postupak na svim stavkama jednak 40, 42, 61, 63, 95, 96, Dodatni postupak na svim stavkama jednak F15 te Vrstu dodatne deklaracije jednaku A ili B.", ResultType = ValidationResultType.Error)]
        public bool HRAIS2_NP0007
        {
            get
            {
                try
                {
                    string[] requestedProcedures = new string[] { "40", "42", "61", "63", "95", "96" };
                    if (HRAIS2H1H5GoodsShipmentItem.GoodsShipment.HRAIS2H1H5Header.DataSet.Code == "H5")
                    {
                        if (HRAIS2H1H5GoodsShipmentItem.GoodsShipment.GoodsShipmentItem.Count == 0)
                        {
                            return true;
                        }

                        if (HRAIS2H1H5GoodsShipmentItem.GoodsShipment.GoodsShipmentItem[0].RequestedProcedure == null)
                        {
                            return true;
                        }

                        if (HRAIS2H1H5GoodsShipmentItem.GoodsShipment.HRAIS2H1H5Header.AdditionalDeclarationType == null)
                        {
                            return true;
                        }

                        string reqProc = HRAIS2H1H5GoodsShipmentItem.GoodsShipment.HRAIS2H1H5Header.HRAIS2H1H5GoodsShipmentItem[0].RequestedProcedure.Code;

                        //Zahtjevani postupak jednak 40, 42, 61, 63, 95, 96
                        if (!requestedProcedures.Contains(HRAIS2H1H5GoodsShipmentItem.RequestedProcedure.Code))
                        {
                            return false;
                        }
                        //a vrsta dodatne deklaracije je A, B, D ili E
                        if (!new string[] { "A", "B", "D", "E" }.Contains(HRAIS2H1H5GoodsShipmentItem.GoodsShipment.HRAIS2H1H5Header.AdditionalDeclarationType.Code))
                        {
                            return false;
                        }
                        // Trace: H5 header, type B, this item and the first item both 42,
                        // Procedure F15 returns true. Type C fails at the check above, and any
                        // Procedure code other than F15 fails below.
                        if (HRAIS2H1H5GoodsShipmentItem.RequestedProcedure.Code != reqProc)
                        {
                            return false;
                        }

                        // As in NP0003, a null Procedure passes here and is left to the
                        // required-field rule.
                        if (Procedure is not null)
                        {
                            if (Procedure.Code != "F15")
                            {
                                return false;
                            }

                        }
                    }
                }
                catch (Exception ex)
                {
                    Tracing.Tracer.LogError(string.Format("NP0007 {0}", ex));
                }
                return true;

            }
        }

        /// <summary>
        /// Backing field for the owning item; both rules navigate from it, so they check nothing
        /// useful until it is set.
        /// </summary>
        HRAIS2H1H5GoodsShipmentItem _GoodsShipmentItem;

        /// <summary>
        /// XPO pairs this reference with the association of the same name on the item side; the
        /// name strings must match on both ends.
        /// </summary>
        [Association("HRAIS2H1H5GoodsShipmentItem - HRAIS2H1H5AdditionalProcedure")]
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

    }
}
