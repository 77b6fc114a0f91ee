/*
 * Stores one goods item of a consignment, with a running item number and six aggregated child
 * collections. Assigning the Consignment reference outside loading and saving computes that
 * number. The detail view shows the number as read-only, so the setter is the usual way it
 * changes. DisplayName gives the same number as text for captions and lookups.
 */
using System;
using System.ComponentModel;
using System.Linq;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;

namespace lit.Module.BusinessObjects.AES.REE
{
	[XafDisplayName("ConsignmentItem")]
	[DefaultProperty(nameof(DeclarationGoodsItemNumber))]
	public class AESREEConsignmentItem : DevExpress.Persistent.BaseImpl.BaseObject
	{
		/// <summary>
		/// XPO creates the object inside a session, and the object belongs to that session's unit
		/// of work.
		/// </summary>
		public AESREEConsignmentItem(Session session) : base(session) { }

		/// <summary>
		/// These four overrides only call the base implementation and add no behaviour; the item
		/// numbering lives in the Consignment setter instead.
		/// </summary>
		public override void AfterConstruction()
		{
			base.AfterConstruction();
		}

		protected override void OnDeleted()
		{
			base.OnDeleted();
		}

		protected override void OnDeleting()
		{
			base.OnDeleting();
		}

		protected override void OnSaving()
		{
			base.OnSaving();
		}

		[PersistentAlias(nameof(DeclarationGoodsItemNumber))]
		[VisibleInListView(false)]
		[VisibleInDetailView(false)]
		public string DisplayName
		{
			// The alias evaluates to the int item number, so Convert.ToString turns it into text;
			// item number 3 gives the display name "3".
			get { return Convert.ToString(EvaluateAlias("DisplayName")); }
		}

		/// <summary>
		/// The appearance rule disables editing only in the named detail view context. NonCloneable
		/// stops a copied item from taking over the source item's number.
		/// </summary>
		[XafDisplayName(nameof(DeclarationGoodsItemNumber))]
		[ToolTip("Declaration Goods Item Number")]
		[Appearance("DeclarationGoodsItemNumberDisabled", Context = "AESREEConsignmentItem_DetailView", Enabled = false, AppearanceItemType = "ViewItem")]
		[NonCloneable]
		public int DeclarationGoodsItemNumber
		{
			get { return _DeclarationGoodsItemNumber; }
			set { SetPropertyValue(nameof(DeclarationGoodsItemNumber), ref _DeclarationGoodsItemNumber, value); }
		}

		/// <summary>
		/// Aggregated marks these children as owned, so deleting this item also deletes them; the
		/// same holds for the five collections below.
		/// </summary>
		[Aggregated, Association("AESREEConsignmentItem - AESREEAdditionalSupplyChainActor")]
		public XPCollection<AESREEAdditionalSupplyChainActor> AdditionalSupplyChainActor
		{
			// GetCollection returns the association's collection of children whose reference
			// points back to this item.
			get { return GetCollection<AESREEAdditionalSupplyChainActor>(nameof(AdditionalSupplyChainActor)); }
		}

		[Aggregated, Association("AESREEConsignmentItem - AESREEPackaging")]
		public XPCollection<AESREEPackaging> Packaging
		{
			get { return GetCollection<AESREEPackaging>(nameof(Packaging)); }
		}

		[Aggregated, Association("AESREEConsignmentItem - AESREEPreviousDocument")]
		public XPCollection<AESREEPreviousDocument> PreviousDocument
		{
			get { return GetCollection<AESREEPreviousDocument>(nameof(PreviousDocument)); }
		}

		[Aggregated, Association("AESREEConsignmentItem - AESREESupportingDocument")]
		public XPCollection<AESREESupportingDocument> SupportingDocument
		{
			get { return GetCollection<AESREESupportingDocument>(nameof(SupportingDocument)); }
		}

		[Aggregated, Association("AESREEConsignmentItem - AESREEAdditionalReference")]
		public XPCollection<AESREEAdditionalReference> AdditionalReference
		{
			get { return GetCollection<AESREEAdditionalReference>(nameof(AdditionalReference)); }
		}

		[Aggregated, Association("AESREEConsignmentItem - AESREEAdditionalInformation")]
		public XPCollection<AESREEAdditionalInformation> AdditionalInformation
		{
			get { return GetCollection<AESREEAdditionalInformation>(nameof(AdditionalInformation)); }
		}

		[Association("AESREEConsignment - AESREEConsignmentItem"), Browsable(false)]
		public AESREEConsignment Consignment
		{
			get { return _Consignment; }
			set {
        SetPropertyValue(nameof(Consignment), ref _Consignment, value);
        // The guard stops loading from the database and saving from renumbering an item that
        // already has a stored number. Clearing the reference to null keeps the old number.
        if (!IsLoading && !IsSaving && value != null)
        {
          // Takes the highest number among the other live items and adds one, so with items 1 to 3,
          // item 1 deleted, the new item gets 4. Numbers of the remaining items are not shifted on
          // delete, so gaps can appear.
          DeclarationGoodsItemNumber = value.ConsignmentItem.Where(x => !x.IsDeleted && x != this).Select(x => x.DeclarationGoodsItemNumber).DefaultIfEmpty(0).Max() + 1;
        }
      }
		}

		private int _DeclarationGoodsItemNumber;
		private AESREEConsignment _Consignment;
  }
}
