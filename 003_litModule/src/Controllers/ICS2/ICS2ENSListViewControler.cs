/*
 * Adds two actions to views of ICS2ENSHeader records: one opens a popup of G2b messages for the
 * selected header, the other builds a new document from it. The Id of the choice item picked in
 * the second action (INV, RCP, GSI or I1) decides which builder runs. Each builder reloads the
 * selected header into its own object space and creates the new object in a second object space.
 * It then copies parties, transport and goods data across by key and returns a root detail view,
 * which the action shows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.ExpressApp.Actions;
using lit.Module.Actions;
using lit.Module.BusinessObjects.GSI;
using lit.Module.BusinessObjects.ICS2;
using lit.Module.BusinessObjects.Sales;
using DevExpress.Xpo;
using lit.Module.BusinessObjects;
using DevExpress.Data.Filtering;

namespace lit.Module.Controllers.ICS2
{
    // For more typical usage scenarios, be sure to check out https://docs.devexpress.com/eXpressAppFramework/DevExpress.ExpressApp.ViewController
    public partial class ICS2ENSListViewControler : DevExpress.ExpressApp.ViewController
    {
        public ICS2ENSListViewControler()
        {
            // Registers the popup action and the four-item choice action, and limits the
            // controller to ICS2ENSHeader views.
            InitializeComponent();
            // Target required Views (via the TargetXXX properties) and create their Actions.
        }
        protected override void OnActivated()
        {
            base.OnActivated();
            // Perform various tasks depending on the target View.
        }
        protected override void OnViewControlsCreated()
        {
            base.OnViewControlsCreated();
            // Access and customize the target View control.
        }
        protected override void OnDeactivated()
        {
            // Unsubscribe from previously subscribed events and release other references and resources.
            base.OnDeactivated();
        }
        private void viewG2bMessages_CustomizePopupWindowParams(object sender, CustomizePopupWindowParamsEventArgs e)
        {
            // The popup's contents come from the shared ViewG2bMessages helper, typed to
            // ICS2ENSHeader, so other controllers can build the same popup for their own types.
            ViewG2bMessages.CustomizePopupWindowParams<ICS2ENSHeader>(Application, View, e);
        }

        private void SupportingDocument_Execute(object sender, SingleChoiceActionExecuteEventArgs e)
        {
            DevExpress.ExpressApp.DetailView dw = null;
            // Only the four Ids INV, RCP, GSI and I1 are added to the action. Any other Id leaves
            // CreatedView unset, so no view opens.
            switch(e.SelectedChoiceActionItem.Id)
            {
                case "INV":
                    dw = CreateInvoice(e);
                    // Setting CreatedView makes XAF show the new detail view once the action has
                    // finished executing.
                    e.ShowViewParameters.CreatedView = dw;
                    break;
                case "RCP":
                    dw = CreateReceipt(e);
                    e.ShowViewParameters.CreatedView = dw;
                    break;
                case "GSI":
                    dw = CreateGSIRequest(e);
                    e.ShowViewParameters.CreatedView = dw;
                    break;
                case "I1":
                    dw = CreateI1Declaration(e);
                    e.ShowViewParameters.CreatedView = dw;
                    break;
            }
        }
        private DevExpress.ExpressApp.DetailView CreateReceipt(SimpleActionExecuteEventArgs e)
        {
            // The selected header belongs to the list view's object space, so it is fetched again
            // into a fresh one. The new document gets a separate object space (os1), which the
            // returned detail view owns.
            var os = Application.CreateObjectSpace(typeof(ICS2ENSHeader));
            var userBusinessEnvironmentObject = litModule.CurrentUserBusinessEnvironmentObject;
            // SelectedObjects[0] is valid because the action is set to RequireSingleObject, so
            // exactly one header is selected.
            ICS2ENSHeader ens = (ICS2ENSHeader)os.GetObject(e.SelectedObjects[0]);

            var os1 = Application.CreateObjectSpace(typeof(Receipt));

            var invoice = os1.CreateObject<Receipt>();
            invoice.MRN = ens.MRN;
            invoice.LRN = ens.LRN;

            // XPO does not allow a reference to an object from another session, so the carrier is
            // reloaded by its Oid in the receipt's session. The customer is set only when the
            // master level, the carrier and its Oid all exist.
            if (ens.ConsignmentMasterLevel?.Carrier?.Oid != null)
                invoice.Customer = invoice.Session.GetObjectByKey<Party>(ens.ConsignmentMasterLevel.Carrier.Oid);
            // The three transport-means fields are filled only when the header has a type of means
            // of transport; otherwise they keep their defaults. A missing identity becomes "", and
            // a missing identification type or nationality becomes null.
            if (ens?.ActiveBorderTransportMeansTypeOfMeansOfTransport != null)
            {
                invoice.TransportMeansTypeOfIdentification = ens.ActiveBorderTransportMeansTypeOfIdentification != null ? invoice.Session.GetObjectByKey<RDTypeOfIdentificationOfMeansOfTransport>(ens.ActiveBorderTransportMeansTypeOfIdentification.Code) : null;
                invoice.TransportMeansIdentificationNumber = ens.ActiveBorderTransportMeansIdentity ?? "";
                invoice.TransportMeansNationality = ens.ActiveBorderTransportMeansNationality != null ? invoice.Session.GetObjectByKey<Country>(ens.ActiveBorderTransportMeansNationality.Oid) : null;
            }

            // The mode of transport is looked up by its Code key, and only when that code is
            // non-empty.
            if (!string.IsNullOrEmpty(ens?.ActiveBorderTransportMeansModeOfTransport?.Code))
                invoice.ModeOfTransport = invoice.Session.GetObjectByKey<RDTransportMode>(ens.ActiveBorderTransportMeansModeOfTransport.Code);
            invoice.DeclarationType = SetDocumentClass(invoice.Session);

            // Passing true makes the view the root view, so it owns os1 and disposes it when
            // closed.
            return Application.CreateDetailView(os1, invoice, true);
        }
        private DevExpress.ExpressApp.DetailView CreateInvoice(SimpleActionExecuteEventArgs e)
        {
            var os = Application.CreateObjectSpace(typeof(ICS2ENSHeader));
            var userBusinessEnvironmentObject = litModule.CurrentUserBusinessEnvironmentObject;
            ICS2ENSHeader ens = (ICS2ENSHeader)os.GetObject(e.SelectedObjects[0]);

            var os1 = Application.CreateObjectSpace(typeof(Invoice));

            var invoice = os1.CreateObject<Invoice>();
            // On invoices the MRN, LRN, gross mass and declaration type go on the GoodsDeclaration
            // sub-object rather than on the invoice itself.
            invoice.GoodsDeclaration.MRN = ens.MRN;
            invoice.GoodsDeclaration.LRN = ens.LRN;
            invoice.GoodsDeclaration.GrossMass = (decimal)ens.GrossMass;

            if (ens.ConsignmentMasterLevel?.Carrier?.Oid != null)
                invoice.Customer = invoice.Session.GetObjectByKey<Party>(ens.ConsignmentMasterLevel.Carrier.Oid);
            if (ens?.ActiveBorderTransportMeansTypeOfMeansOfTransport != null)
            {
                invoice.TransportMeansTypeOfIdentification = ens.ActiveBorderTransportMeansTypeOfIdentification != null ? invoice.Session.GetObjectByKey<RDTypeOfIdentificationOfMeansOfTransport>(ens.ActiveBorderTransportMeansTypeOfIdentification.Code) : null;
                invoice.TransportMeansIdentificationNumber = ens.ActiveBorderTransportMeansIdentity ?? "";
                invoice.TransportMeansNationality = ens.ActiveBorderTransportMeansNationality != null ? invoice.Session.GetObjectByKey<Country>(ens.ActiveBorderTransportMeansNationality.Oid) : null;
            }

            if (!string.IsNullOrEmpty(ens?.ActiveBorderTransportMeansModeOfTransport?.Code))
                invoice.ModeOfTransport = invoice.Session.GetObjectByKey<RDTransportMode>(ens.ActiveBorderTransportMeansModeOfTransport.Code);
            invoice.GoodsDeclaration.DeclarationType = SetDocumentClass(invoice.Session);

            // The invoice's delivery date is taken from the header's issue date.
            invoice.DeliveryDate = ens.IssueDate;

            return Application.CreateDetailView(os1, invoice, true);
        }
        private DevExpress.ExpressApp.DetailView CreateGSIRequest(SimpleActionExecuteEventArgs e)
        {
            var os = Application.CreateObjectSpace(typeof(ICS2ENSHeader));
            var userBusinessEnvironmentObject = litModule.CurrentUserBusinessEnvironmentObject;
            ICS2ENSHeader ens = (ICS2ENSHeader)os.GetObject(e.SelectedObjects[0]);
            var os1 = Application.CreateObjectSpace(typeof(GSIRequestShipment));
            GSIRequestShipmentItem gsiShipmentItem;
            var gsiShipment = os1.CreateObject<GSIRequestShipment>();

            // The GSI request refers to the customs declaration through the header's MRN and issue
            // date.
            gsiShipment.CustomsDeclarationReferenceNumber = ens.MRN;
            gsiShipment.CustomsDeclarationDate = ens.IssueDate;
            gsiShipment.OurReferenceNumber = ens.OurReferenceNumber;
            if (ens?.ConsignmentMasterLevel?.Carrier?.Oid != null)
            {
                gsiShipment.Carrier = gsiShipment.Session.GetObjectByKey<Party>(ens.ConsignmentMasterLevel.Carrier.Oid);
            }
            if (ens?.ConsignmentMasterLevel?.Consignor?.Oid != null)
            {
                // The consignor fills both Consignor and Manufacturer, and the consignee below
                // fills both Consignee and Importer. Each is a separate lookup by the same Oid.
                gsiShipment.Consignor = gsiShipment.Session.GetObjectByKey<Party>(ens.ConsignmentMasterLevel.Consignor.Oid);
                gsiShipment.Manufacturer = gsiShipment.Session.GetObjectByKey<Party>(ens.ConsignmentMasterLevel.Consignor.Oid);
            }
            if (ens?.ConsignmentMasterLevel?.Consignee?.Oid != null)
            {
                gsiShipment.Consignee = gsiShipment.Session.GetObjectByKey<Party>(ens.ConsignmentMasterLevel.Consignee.Oid);
                gsiShipment.Importer = gsiShipment.Session.GetObjectByKey<Party>(ens.ConsignmentMasterLevel.Consignee.Oid);
            }
            if (ens?.Representative?.Oid != null)
            {
                gsiShipment.Representative = gsiShipment.Session.GetObjectByKey<Party>(ens.Representative.Oid);
            }
            // The transport means reference becomes "" when the header has no active border
            // transport identity.
            gsiShipment.TransportMeansReferenceNumber = ens.ActiveBorderTransportMeansIdentity ?? "";

            // One shipment item is created for every goods item of every house consignment, in
            // order. For example, houses with 2 and 3 goods items give 5 shipment items.
            foreach (var houseConsignment in ens.ConsignmentMasterLevel.ConsignmentHouseLevel)
            {
                foreach (var goodsItem in houseConsignment.GoodsItem)
                {
                    // The item is created in the same session as the shipment's item collection,
                    // so it can be added to that collection.
                    gsiShipmentItem = new GSIRequestShipmentItem(gsiShipment.GSIRequestShipmentItem.Session);
                    gsiShipmentItem.DescriptionOfGoods = goodsItem.DescriptionOfGoods;
                    gsiShipmentItem.CommodityCode = goodsItem.CommodityCode != null ? gsiShipment.Session.GetObjectByKey<TARICGoodsNomenclature>(goodsItem.CommodityCode.SID) : null;
                    // Only the first packaging entry counts. A goods item with no packaging gets 0
                    // packages.
                    gsiShipmentItem.NumberOfPackages = goodsItem.Packaging.Count > 0 ? goodsItem.Packaging[0].NumberOfPackages : 0;
                    
                    gsiShipment.GSIRequestShipmentItem.Add(gsiShipmentItem);
                    gsiShipmentItem.Save();
                }
            }
            return Application.CreateDetailView(os1, gsiShipment, true);
        }
        private DevExpress.ExpressApp.DetailView CreateI1Declaration(SingleChoiceActionExecuteEventArgs e)
        {
            var os = Application.CreateObjectSpace(typeof(ICS2ENSHeader));
            var userBusinessEnvironmentObject = litModule.CurrentUserBusinessEnvironmentObject;
            ICS2ENSHeader ens = (ICS2ENSHeader)os.GetObject(e.SelectedObjects[0]);
            var os1 = Application.CreateObjectSpace(typeof(HRAIS2I1Header));
            var i1Header = os1.CreateObject<HRAIS2I1Header>();
            // The procedure, previous procedure and declaration type are looked up by the fixed
            // codes "40", "00" and "IM". FindObject returns null when no record has the code,
            // which leaves the field empty.
            i1Header.RequestedProcedure = i1Header.Session.FindObject<RDProcedureRequested>(new BinaryOperator(nameof(RDProcedureRequested.Code), "40"));
            i1Header.PreviousProcedure = i1Header.Session.FindObject<RDPreviousProcedure>(new BinaryOperator(nameof(RDPreviousProcedure.Code), "00"));
            i1Header.DeclarationType = i1Header.Session.FindObject<RDDeclarationType>(new BinaryOperator(nameof(RDDeclarationType.Code), "IM"));
            i1Header.GoodsShipment.GrossMass = (decimal)ens.GrossMass;
            if (ens?.ConsignmentMasterLevel?.Consignee?.Oid != null)
            {
                // os1.GetObject brings the consignee into the I1 object space. The same party
                // becomes both importer and declarant.
                i1Header.Importer = os1.GetObject<Party>(ens.ConsignmentMasterLevel.Consignee);
                i1Header.Declarant = os1.GetObject<Party>(ens.ConsignmentMasterLevel.Consignee);
            }

            if (ens?.ConsignmentMasterLevel?.Consignor?.Oid != null)
            {
                i1Header.GoodsShipment.Exporter = os1.GetObject<Party>(ens.ConsignmentMasterLevel.Consignor);
            }

            // Supporting document slot 0 (Seq 1) holds the active border transport identity, and
            // slot 1 (Seq 2) holds the carrier name. A slot is created only if the collection is
            // too short.
            if (!string.IsNullOrWhiteSpace(ens?.ActiveBorderTransportMeansIdentity))
            {
                if (i1Header.GoodsShipment.SupportingDocument.Count == 0)
                    i1Header.GoodsShipment.SupportingDocument.Add(new HRAIS2I1SupportingDocument(i1Header.GoodsShipment.SupportingDocument.Session));
                i1Header.GoodsShipment.SupportingDocument[0].Seq = 1;
                i1Header.GoodsShipment.SupportingDocument[0].Type = i1Header.Session.FindObject<RDSupportingDocumentType>(new BinaryOperator(nameof(RDSupportingDocumentType.Code), "7REG"));
                i1Header.GoodsShipment.SupportingDocument[0].ReferenceNumber = ens.ActiveBorderTransportMeansIdentity ?? "";
            }
            if (ens?.ConsignmentMasterLevel?.Carrier?.Oid != null)
            {
                // Slot 1 needs slot 0 to exist. With no identity the collection is empty, so two
                // entries are added and only the second is filled; with one entry already present,
                // one is added.
                while (i1Header.GoodsShipment.SupportingDocument.Count < 2)
                    i1Header.GoodsShipment.SupportingDocument.Add(new HRAIS2I1SupportingDocument(i1Header.GoodsShipment.SupportingDocument.Session));
                i1Header.GoodsShipment.SupportingDocument[1].Seq = 2;
                i1Header.GoodsShipment.SupportingDocument[1].Type = i1Header.Session.FindObject<RDSupportingDocumentType>(new BinaryOperator(nameof(RDSupportingDocumentType.Code), "7REG"));
                i1Header.GoodsShipment.SupportingDocument[1].ReferenceNumber = ens.ConsignmentMasterLevel.Carrier.Name;
            }
            // Previous document slot 0 always points at the header's MRN, with "" when the MRN is
            // null.
            if (i1Header.GoodsShipment.PreviousDocument.Count == 0)
                i1Header.GoodsShipment.PreviousDocument.Add(new HRAIS2I1PreviousDocument(i1Header.GoodsShipment.PreviousDocument.Session));
            i1Header.GoodsShipment.PreviousDocument[0].Type = i1Header.Session.FindObject<RDPreviousDocumentType>(new BinaryOperator(nameof(RDPreviousDocumentType.Code), "N355"));
            i1Header.GoodsShipment.PreviousDocument[0].ReferenceNumber = ens.MRN ?? "";

            // The codes in tdocarr both select which house-level documents count as transport
            // documents and, below, exclude those same codes from each item's supporting
            // documents.
            var tdocarr = new string[] { "N730" };
            // House consignments are grouped by transport document type code, keeping the first
            // number seen for each code. With one code in tdocarr, the dictionary holds at most
            // one entry.
            var uniqueTransportDocuments = ens?.ConsignmentMasterLevel.ConsignmentHouseLevel
                .Where(x => tdocarr.Contains(x.TransportDocumentType.Code))
                .Select(x => new { x.TransportDocumentType, x.TransportDocumentNumber })
                .GroupBy(x => x.TransportDocumentType.Code)
                .ToDictionary(x => x.Key, x => x.First().TransportDocumentNumber);

            // The transport document collection is cut down to at most one entry before the
            // dictionary entries are written into it.
            while (i1Header.GoodsShipment.TransportDocument.Count > 1)
                i1Header.GoodsShipment.TransportDocument.Remove(i1Header.GoodsShipment.TransportDocument[i1Header.GoodsShipment.TransportDocument.Count - 1]);

            var td = 0;
            foreach (var tm in uniqueTransportDocuments)
            {
                if (i1Header.GoodsShipment.TransportDocument.Count < td + 1)
                    i1Header.GoodsShipment.TransportDocument.Add(new HRAIS2I1TransportDocument(i1Header.GoodsShipment.TransportDocument.Session));
                i1Header.GoodsShipment.TransportDocument[td].Type = i1Header.Session.FindObject<RDTransportDocumentType>(new BinaryOperator(nameof(RDTransportDocumentType.Code), uniqueTransportDocuments.First().Key));
                i1Header.GoodsShipment.TransportDocument[td].ReferenceNumber = uniqueTransportDocuments.First().Value;
                td++;
            }

            while (i1Header.GoodsShipment.GoodsShipmentItem.Count > ens.NumberOfGoodsItems)
                i1Header.GoodsShipment.GoodsShipmentItem.Remove(i1Header.GoodsShipment.GoodsShipmentItem[i1Header.GoodsShipment.TransportDocument.Count - 1]);

            // td is reused as a running goods item index across all house consignments. For
            // example, houses with 2 and 3 items give indices 0 to 4.
            td = 0;
            foreach (var htl in ens.ConsignmentMasterLevel.ConsignmentHouseLevel)
            {
                foreach (var houseShipmentItem in htl.GoodsItem)
                {
                    if (i1Header.HRAIS2I1GoodsShipmentItem.Count < td + 1)
                        i1Header.HRAIS2I1GoodsShipmentItem.Add(new HRAIS2I1GoodsShipmentItem(i1Header.HRAIS2I1GoodsShipmentItem.Session));
                    var gsi = i1Header.GoodsShipment.GoodsShipmentItem[td];
                    td++;
                    gsi.DescriptionOfGoods = houseShipmentItem.DescriptionOfGoods;
                    // The commodity code is only replaced when the source item has a non-empty
                    // SID; otherwise the existing value stays.
                    if (!string.IsNullOrEmpty(houseShipmentItem?.CommodityCode?.SID))
                        gsi.CommodityCode = gsi.Session.GetObjectByKey<TARICGoodsNomenclature>(houseShipmentItem.CommodityCode.SID);
                    // The alignment ",3" right-pads the goods item number to width 3, so 7 becomes
                    // "  7".
                    gsi.DeclarationGoodsItemNumber = $"{houseShipmentItem.GoodsItemNumber, 3}";
                    gsi.GrossMass = (float)houseShipmentItem.GrossMass;

                    // Extra packaging entries are removed first, so that after the loop the item
                    // has exactly as many packaging rows as the source goods item.
                    while (gsi.Packaging.Count > houseShipmentItem.Packaging.Count)
                        gsi.Packaging.Remove(gsi.Packaging[gsi.Packaging.Count - 1]);

                    // Packaging
                    var p = 0;
                    // Existing packaging rows are reused by position, and a new row is added only
                    // when position p does not exist yet.
                    foreach (var packaging in houseShipmentItem.Packaging)
                    {
                        if (gsi.Packaging.Count < p + 1)
                            gsi.Packaging.Add(new HRAIS2I1Packaging(gsi.Packaging.Session));
                        gsi.Packaging[p].TypeOfPackages = gsi.Packaging.Session.GetObjectByKey<RDKindOfPackages>(packaging.TypeOfPackages.Code);
                        gsi.Packaging[p].NumberOfPackages = packaging.NumberOfPackages;
                        gsi.Packaging[p].ShippingMarks = packaging.ShippingMarks;
                        p++;
                    }
                    while (gsi.Packaging.Count > houseShipmentItem.Packaging.Count)
                        gsi.Packaging.Remove(gsi.Packaging[gsi.Packaging.Count - 1]);

                    p = 0;
                    // Supporting documents whose type code is in tdocarr were already handled as
                    // transport documents, so they are skipped here.
                    foreach (var certificate in houseShipmentItem.SupportingDocument.Where(x => !tdocarr.Contains(x.Type.Code)))
                    {
                        if (gsi.SupportingDocument.Count < p + 1)
                            gsi.SupportingDocument.Add(new HRAIS2I1GoodsShipmentItemSupportingDocument(gsi.SupportingDocument.Session));
                        gsi.SupportingDocument[p].Type = gsi.Packaging.Session.GetObjectByKey<RDSupportingDocumentType>(certificate.Type.Code);
                        gsi.SupportingDocument[p].ReferenceNumber = certificate.ReferenceNumber;
                        p++;
                    }
                }
            }

            return Application.CreateDetailView(os1, i1Header, true);
        }
        /// <summary>
        /// Whichever branch runs, the returned class has Code "ICS2ENS" and Desc "ICS2USSD". A
        /// record found under "ICS2ENS" or the older "ICS2F50" is modified in the caller's session,
        /// and that change is written when the session's object space is saved along with the new
        /// document.
        /// </summary>
        private static DocumentClass SetDocumentClass(Session ses)
        {
            // InOperator matches a DocumentClass whose Code is either "ICS2ENS" or "ICS2F50". A
            // null result leads to a new record in the caller's session.
            var documentClass = ses.FindObject<DocumentClass>(new InOperator(nameof(DocumentClass.Code), new[] { "ICS2ENS", "ICS2F50" }));
            if (documentClass == null)
            {
                documentClass = new DocumentClass(ses);
                documentClass.Code = "ICS2ENS";
                documentClass.Desc = "ICS2USSD";
            }
            else
            {
                documentClass.Code = "ICS2ENS";
                documentClass.Desc = "ICS2USSD";
            }

            return documentClass;
        }
    }
}
