/*
 * Holds one authorisation entry (type, reference number, holder) that hangs off either a
 * declaration header or a goods shipment item. On save, XAF validation runs the class-level
 * criteria rules as warnings. Each rule wraps its check in IIf(type in list, check, true), so
 * authorisations of other types always pass. Most rules come in pairs: the "-hd" variant reads the
 * importer and representative through the direct header link, and the "-gdi" variant reaches the
 * same header through the item, its GoodsShipment and that shipment's header. TargetCriteria
 * limits each rule to headers whose DataSet code is in the H1–H5, I1, I2 list.
 */
using System;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using System.ComponentModel;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Validation;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp;

namespace lit.Module.BusinessObjects
{
	[DefaultProperty("DisplayName")]
	[DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
	[XafDisplayName("Authorisation")]
    [RuleCriteria("HRAIS2I1-NP0032", DefaultContexts.Save, "IIf(Type.Code in ('C626','C627'),not IsNull(HRAIS2I1GoodsShipmentItem) && isNull(HRAIS2I1Header),true)", Name = "NP0032", CustomMessageTemplate = "Ako je u PE 1212002 deklarirana šifra C626 (BTI odobrenje) i C627 (BOI odobrenje) onda ista mora biti unesena na nivou stavke i ne smije biti navedena na nivou glave.", TargetCriteria = "HRAIS2I1Header.DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5', 'I1', 'I2')", UsedProperties="ReferenceNumber, HolderOfTheAuthorisation", ResultType = ValidationResultType.Warning)]
    [RuleCriteria("HRAIS2I1-NP0156-hd", DefaultContexts.Save, "IIf(Type.Code in ('C019','C512','C515','C516','C990','D019','N990','40R1','C504'),HolderOfTheAuthorisation.EORI == HRAIS2I1Header.Importer.EORI,true)", Name = "NP0156", CustomMessageTemplate = "Deklarirano odobrenje ne glasi na uvoznika.", TargetCriteria = "HRAIS2I1Header.DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5', 'I1', 'I2')", UsedProperties = "ReferenceNumber, HolderOfTheAuthorisation", ResultType = ValidationResultType.Warning)]
    [RuleCriteria("HRAIS2I1-NP0156-gdi", DefaultContexts.Save, "IIf(Type.Code in ('C019','C512','C515','C516','C990','D019','N990','40R1','C504'),HolderOfTheAuthorisation.EORI == HRAIS2I1GoodsShipmentItem.GoodsShipment.HRAIS2I1Header.Importer.EORI,true)", Name = "NP0156", CustomMessageTemplate = "Deklarirano odobrenje ne glasi na uvoznika.", TargetCriteria = "HRAIS2I1GoodsShipmentItem.GoodsShipment.HRAIS2I1Header.DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5', 'I1', 'I2')", UsedProperties = "ReferenceNumber, HolderOfTheAuthorisation", ResultType = ValidationResultType.Warning)]
    [RuleCriteria("HRAIS2I1-NP0157-hd", DefaultContexts.Save, "IIf(Type.Code in ('C506', 'C514'),Iif(HRAIS2I1Header.RepresentativeStatus.Code == 3, HolderOfTheAuthorisation.EORI == HRAIS2I1Header.Representative.EORI, HolderOfTheAuthorisation.EORI == HRAIS2I1Header.Importer.EORI) ,true)", Name = "NP0157", CustomMessageTemplate = "Deklarirano odobrenje ne glasi na uvoznika ili zastupnika.", TargetCriteria = "HRAIS2I1Header.DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5', 'I1', 'I2')", UsedProperties = "ReferenceNumber, HolderOfTheAuthorisation", ResultType = ValidationResultType.Warning)]
    [RuleCriteria("HRAIS2I1-NP0157-gdi", DefaultContexts.Save, "IIf(Type.Code in ('C506', 'C514'),Iif(HRAIS2I1GoodsShipmentItem.GoodsShipment.HRAIS2I1Header.RepresentativeStatus.Code == 3, HolderOfTheAuthorisation.EORI == HRAIS2I1GoodsShipmentItem.GoodsShipment.HRAIS2I1Header.Representative.EORI, HolderOfTheAuthorisation.EORI == HRAIS2I1GoodsShipmentItem.GoodsShipment.HRAIS2I1Header.Importer.EORI) ,true)", Name = "NP0157", CustomMessageTemplate = "Deklarirano odobrenje ne glasi na uvoznika ili zastupnika.", TargetCriteria = "HRAIS2I1GoodsShipmentItem.GoodsShipment.HRAIS2I1Header.DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5', 'I1', 'I2')", UsedProperties = "ReferenceNumber, HolderOfTheAuthorisation", ResultType = ValidationResultType.Warning)]
    [RuleCriteria("HRAIS2I1-NP0158-hd", DefaultContexts.Save, "IIf(Type.Code in ('4ODM'),HolderOfTheAuthorisation.EORI == HRAIS2I1Header.Representative.EORI || HolderOfTheAuthorisation.EORI == HRAIS2I1Header.Importer.EORI ,true)", Name = "NP0158", CustomMessageTemplate = "Deklarirano odobrenje ne glasi na uvoznika ili zastupnika.", TargetCriteria = "HRAIS2I1Header.DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5', 'I1', 'I2')", UsedProperties = "ReferenceNumber, HolderOfTheAuthorisation", ResultType = ValidationResultType.Warning)]
    [RuleCriteria("HRAIS2I1-NP0158-gdi", DefaultContexts.Save, "IIf(Type.Code in ('4ODM'),HolderOfTheAuthorisation.EORI == HRAIS2I1GoodsShipmentItem.GoodsShipment.HRAIS2I1Header.Representative.EORI || HolderOfTheAuthorisation.EORI == HRAIS2I1GoodsShipmentItem.GoodsShipment.HRAIS2I1Header.Importer.EORI ,true)", Name = "NP0158", CustomMessageTemplate = "Deklarirano odobrenje ne glasi na uvoznika ili zastupnika.", TargetCriteria = "HRAIS2I1GoodsShipmentItem.GoodsShipment.HRAIS2I1Header.DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5', 'I1', 'I2')", UsedProperties = "ReferenceNumber, HolderOfTheAuthorisation", ResultType = ValidationResultType.Warning)]
    [RuleCriteria("HRAIS2I1-NP0165-hd", DefaultContexts.Save, "IIf(Type.Code in ('C601'),HolderOfTheAuthorisation.EORI == HRAIS2I1Header.Importer.EORI ,true)", Name = "NP0165", CustomMessageTemplate = "Za zahtjevani postupak 51 se u PE (12 12 002 000) Tip odobrenja na razini glave deklaracije obavezno upisuje šifra C601 i vrijednost PE (12 12 080 000) Korisnik odobrenja uz tu šifru odobrenja mora mora biti isto ID oznaci uvoznika navedenoj u PE (13 04 017 000).", TargetCriteria = "HRAIS2I1Header.DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5', 'I1', 'I2')", UsedProperties = "ReferenceNumber, HolderOfTheAuthorisation", ResultType = ValidationResultType.Warning)]
    public class HRAIS2I1Authorisation : BaseObject
    {
		public HRAIS2I1Authorisation(Session session)
			: base(session)
        {
		}

		// Built from Type and ReferenceNumber joined by " - "; DefaultProperty makes it the text
		// shown when this object is referenced.
		[VisibleInListView(false)]
		[VisibleInDetailView(false)]
		[PersistentAlias(@"concat(Type, ' - ', ReferenceNumber)")]
		public string DisplayName { get { return (string)EvaluateAlias("DisplayName"); } }

		private RDAuthorisationType _Type;
		[XafDisplayName("Type")]
		[ToolTip("Type")]
		[RuleRequiredField(DefaultContexts.Save)]
		public RDAuthorisationType Type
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
		[ToolTip("Reference Number")]
	    [RuleRegularExpression("HRAIS2I1-NP0022-suppdoc", DefaultContexts.Save, @"^\b((ZZBTI){1}[0-9a-zA-Z]{29}){1}\b$", ResultType = ValidationResultType.Warning, CustomMessageTemplate = "Podatak u polju Authorisation.Reference number mora biti upisano u sljedećem formatu: ZZBTIan..29", TargetCriteria = "HRAIS2I1GoodsShipmentItem != null && Type.Code in ('C626')", Name = "NP0022")]
        [RuleRequiredField(DefaultContexts.Save)]
		[Size(35)]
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

		private Party _HolderOfTheAuthorisation;
		[XafDisplayName("HolderOfTheAuthorisation")]
		[ToolTip("Holder Of The Authorisation")]
		[RuleRequiredField(DefaultContexts.Save)]
		public Party HolderOfTheAuthorisation
        {
			get
			{
				return _HolderOfTheAuthorisation;
			}
			set
			{
				SetPropertyValue(nameof(HolderOfTheAuthorisation), ref _HolderOfTheAuthorisation, value);
			}
		}

		// A stored flag; nothing in this class reads it or changes behaviour based on it.
		private bool _PropagateToItems;
		[XafDisplayName("PropagateToItems")]
		[ToolTip("Propagate To Items")]
		public bool PropagateToItems
        {
			get
			{
				return _PropagateToItems;
			}
			set
			{
				SetPropertyValue(nameof(PropagateToItems), ref _PropagateToItems, value);
			}
		}
        // Backing field for the header link; its name differs from the property, but
        // nameof(HRAIS2I1Header) keeps the change notifications correct.
        private HRAIS2I1Header _HRAIS2I1;
        // Paired by name with the collection on the header; the criteria above read the importer
        // and representative through this link.
        [Association("HRAIS2I1Header - HRAIS2I1Authorisation")]
        [Browsable(false)]
        public HRAIS2I1Header HRAIS2I1Header
        {
            get
            {
                return _HRAIS2I1;
            }
            set
            {
                SetPropertyValue(nameof(HRAIS2I1Header), ref _HRAIS2I1, value);
            }
        }
        private HRAIS2I1GoodsShipmentItem _GoodsShipmentItem;
        // Link used by the "-gdi" rules and by the C626 reference-number pattern, whose
        // TargetCriteria tests this for null.
        [Association("HRAIS2I1GoodsShipmentItem - HRAIS2I1Authorisation")]
        [Browsable(false)]
        public HRAIS2I1GoodsShipmentItem HRAIS2I1GoodsShipmentItem
        {
            get
            {
                return _GoodsShipmentItem;
            }
            set
            {
                SetPropertyValue(nameof(HRAIS2I1GoodsShipmentItem), ref _GoodsShipmentItem, value);
            }
        }
    }
}
