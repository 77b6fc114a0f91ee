/*
 * Persists a previous-document reference made of a typed code and a reference number, both
 * required on save. Each record belongs to a goods shipment through a named association, and its
 * DisplayName joins the type and the number for display.
 */
using System;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using System.ComponentModel;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp;

namespace lit.Module.BusinessObjects
{
	[DefaultProperty("DisplayName")]
	[DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
	[XafDisplayName("PreviousDocument")]
	public class HRAIS2I1PreviousDocument : BaseObject
    {
		public HRAIS2I1PreviousDocument(Session session)
			: base(session)
        {
		}

		/// <summary>
		/// Evaluated from the alias, so it shows "Type - ReferenceNumber"; DefaultProperty makes it
		/// the text shown when this object is referenced.
		/// </summary>
		[VisibleInListView(false)]
		[VisibleInDetailView(false)]
		[PersistentAlias(@"concat(Type,' - ',ReferenceNumber)")]
		public string DisplayName { get { return (string)EvaluateAlias("DisplayName"); } }

		private RDPreviousDocumentType _Type;
		[XafDisplayName("Type")]
		[ToolTip("Previous Document Type")]
		[RuleRequiredField(DefaultContexts.Save)]
		public RDPreviousDocumentType Type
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

		private HRAIS2I1GoodsShipment _GoodsShipment;
        /// <summary>
        /// Must match by name the collection end in the shipment class, or XPO cannot pair the two
        /// sides.
        /// </summary>
        [Association("HRAIS2I1GoodsShipment - HRAIS2I1PreviousDocument")]
        [Browsable(false)]
        public HRAIS2I1GoodsShipment GoodsShipment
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
    }
}
