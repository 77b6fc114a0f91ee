/*
 * Builds new receipt, invoice, sanitary request and I1 declaration documents from one ICS ENS
 * header selected in a list view. The SupportingDocument choice action picks a builder method by
 * the chosen item's Id. Each builder loads the selected header into one object space and creates
 * the target object in a second object space. It then copies fields, and re-fetches referenced
 * objects by key in the target's session, because objects from the header's object space can't be
 * assigned across. The builder returns an editable detail view, which is handed to XAF through
 * ShowViewParameters. No CommitChanges is called, so the new object is stored only if the user
 * saves that view.
 */
using System;
using System.Collections.Generic;
using DevExpress.Data.Filtering;
using System.Linq;
using System.Data.SqlClient;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using lit.Module.BusinessObjects;
using lit.Module.BusinessObjects.ICS;
using lit.Module;
using lit.Module.Actions;
using Raverus;


namespace lit.Module.Controllers.ICS
{
    public partial class ICSENSListViewControler : ViewController
    {
        /// <summary>
        /// InitializeComponent creates both actions, adds them to Actions and restricts the
        /// controller to ICSENSHeader views.
        /// </summary>
        public ICSENSListViewControler()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each lifecycle override only calls its base implementation.
        /// </summary>
        protected override void OnActivated()
        {
            base.OnActivated();
        }

        protected override void OnViewControlsCreated()
        {
            base.OnViewControlsCreated();
        }

        protected override void OnDeactivated()
        {
            base.OnDeactivated();
        }

        /// <summary>
        /// Popup setup goes to the shared ViewG2bMessages helper, typed to ICSENSHeader and given
        /// the application and current view.
        /// </summary>
        private void viewG2bMessages_CustomizePopupWindowParams(object sender, CustomizePopupWindowParamsEventArgs e)
        {
            ViewG2bMessages.CustomizePopupWindowParams<BusinessObjects.ICS.ICSENSHeader>(Application, View, e);
        }

        /// <summary>
        /// Ids match the designer items INV, RCP, GSI and I1. An Id matching none leaves
        /// CreatedView unset, so no view opens. The action requires a single object, so
        /// SelectedObjects[0] in each builder is the one selected header.
        /// </summary>
        private void SupportingDocument_Execute(object sender, SingleChoiceActionExecuteEventArgs e)
        {
            DetailView dv = null;

            switch (e.SelectedChoiceActionItem.Id)
            {
                case "INV":
                    dv = CreateInvoice(e);
                    e.ShowViewParameters.CreatedView = dv;
                    break;

                case "RCP":
                    dv = CreateReceipt(e);
                    e.ShowViewParameters.CreatedView = dv;
                    break;

                case "GSI":
                    dv = CreateGSIRequest(e);
                    e.ShowViewParameters.CreatedView = dv;
                    break;

                case "I1":
                    dv = CreateI1Declaration(e);
                    e.ShowViewParameters.CreatedView = dv;
                    break;
            }
        }

        

        /// <summary>
        /// Fills a new Receipt from the header: MRN, LRN, carrier as Customer, the border transport
        /// details and the shared ICSENS document class.
        /// </summary>
        private DetailView CreateReceipt(SimpleActionExecuteEventArgs e)
        {
            // The header gets its own object space, separate from the receipt's, so reading it
            // does not mix its objects into the receipt's unit of work.
            IObjectSpace os = Application.CreateObjectSpace(typeof(BusinessObjects.ICS.ICSENSHeader));
            var CurrentEnvironment = litModule.CurrentUserBusinessEnvironmentObject;
            var os_receipt = Application.CreateObjectSpace(typeof(BusinessObjects.Sales.Receipt));
            // GetObject re-loads the selected list object inside os.
            ICSENSHeader ics = (ICSENSHeader)os.GetObject(e.SelectedObjects[0]);

            var receipt = os_receipt.CreateObject<BusinessObjects.Sales.Receipt>();
            receipt.MRN = ((ICSENSHeader)ics).MRN;
            receipt.LRN = ((ICSENSHeader)ics).LRN;
            
            // The carrier is fetched again by Oid in the receipt's session. Without a carrier,
            // Customer keeps its default.
            if (ics?.Carrier?.Oid != null) receipt.Customer = receipt.Session.GetObjectByKey<Party>(((ICSENSHeader)ics).Carrier.Oid);
            var tenvtype = ics?.TransportModeAtTheBorder;
            // The border transport mode's Code serves as the key for the identification-type
            // lookup, and again for ModeOfTransport below.
            receipt.TransportMeansTypeOfIdentification = receipt.Session.GetObjectByKey<RDTypeOfIdentificationOfMeansOfTransport>(((ICSENSHeader)ics).TransportModeAtTheBorder.Code);
            // A missing crossing-border identity becomes an empty string, not null.
            receipt.TransportMeansIdentificationNumber =  ((ICSENSHeader)ics).MeansOfTransportCrossingBorderIdentity ?? "";
            if (ics?.MeansOfTransportCrossingBorderNationality?.Oid != null) receipt.TransportMeansNationality = receipt.Session.GetObjectByKey<Country>(((ICSENSHeader)ics).MeansOfTransportCrossingBorderNationality.Oid);

            if (!string.IsNullOrEmpty(ics?.TransportModeAtTheBorder.Code))
            {
                receipt.ModeOfTransport = receipt.Session.GetObjectByKey<BusinessObjects.RDTransportMode>(((ICSENSHeader)ics).TransportModeAtTheBorder.Code);
            }

            // The document class is looked up or created in the receipt's own session, so the
            // reference stays in one session.
            var declType = SetDocumentClass(receipt.Session);
                       
            receipt.DeclarationType = declType;
                        

            // Passing true makes this a root view that owns os_receipt and its uncommitted
            // receipt.
            var dv = Application.CreateDetailView(os_receipt, receipt, true);

            return dv;
        }
        /// <summary>
        /// Follows the same steps as CreateReceipt. MRN, LRN, gross mass and declaration type go
        /// onto the invoice's GoodsDeclaration instead of the invoice itself, and the header's
        /// IssueDate becomes DeliveryDate.
        /// </summary>
        private DetailView CreateInvoice(SimpleActionExecuteEventArgs e)
        {
            IObjectSpace os = Application.CreateObjectSpace(typeof(BusinessObjects.ICS.ICSENSHeader));
            var CurrentEnvironment = litModule.CurrentUserBusinessEnvironmentObject;
            var os_invoice = Application.CreateObjectSpace(typeof(BusinessObjects.Sales.Invoice));
            ICSENSHeader ics = (ICSENSHeader)os.GetObject(e.SelectedObjects[0]);

            var invoice = os_invoice.CreateObject<BusinessObjects.Sales.Invoice>();
            invoice.GoodsDeclaration.MRN = ((ICSENSHeader)ics).MRN;
            invoice.GoodsDeclaration.LRN = ((ICSENSHeader)ics).LRN;
            invoice.GoodsDeclaration.GrossMass = (decimal)((ICSENSHeader)ics).GrossMass;
            if (ics?.Carrier?.Oid != null) invoice.Customer = invoice.Session.GetObjectByKey<Party>(((ICSENSHeader)ics).Carrier.Oid);
            var tenvtype = ics?.TransportModeAtTheBorder;
            invoice.TransportMeansTypeOfIdentification = invoice.Session.GetObjectByKey<RDTypeOfIdentificationOfMeansOfTransport>(((ICSENSHeader)ics).TransportModeAtTheBorder.Code);
            invoice.TransportMeansIdentificationNumber = ((ICSENSHeader)ics).MeansOfTransportCrossingBorderIdentity ?? "";
            if (ics?.MeansOfTransportCrossingBorderNationality?.Oid != null) invoice.TransportMeansNationality = invoice.Session.GetObjectByKey<Country>(((ICSENSHeader)ics).MeansOfTransportCrossingBorderNationality.Oid);

            if (!string.IsNullOrEmpty(ics?.TransportModeAtTheBorder.Code))
            {
                invoice.ModeOfTransport = invoice.Session.GetObjectByKey<BusinessObjects.RDTransportMode>(((ICSENSHeader)ics).TransportModeAtTheBorder.Code);
            }

            // As with the receipt, the class is resolved in the invoice's session.
            var declType = SetDocumentClass(invoice.Session);
            invoice.GoodsDeclaration.DeclarationType = declType;
            invoice.DeliveryDate = ics.IssueDate;
            
            var dv = Application.CreateDetailView(os_invoice, invoice, true);

            return dv;
        }

        /// <summary>
        /// Builds a GSIRequestShipment. The MRN becomes the customs declaration reference and
        /// IssueDate its date. The consignor fills both Consignor and Manufacturer, and the
        /// consignee both Consignee and Importer. Each party is re-fetched by Oid in the request's
        /// session and is left unset when the header has none.
        /// </summary>
        private DetailView CreateGSIRequest(SimpleActionExecuteEventArgs e)
        {
            IObjectSpace os = Application.CreateObjectSpace(typeof(BusinessObjects.ICS.ICSENSHeader));
            var CurrentEnvironment = litModule.CurrentUserBusinessEnvironmentObject;
            var os_gsi = Application.CreateObjectSpace(typeof(BusinessObjects.GSI.GSIRequestShipment));
            ICSENSHeader ics = (ICSENSHeader)os.GetObject(e.SelectedObjects[0]);

            var gsi = os_gsi.CreateObject<BusinessObjects.GSI.GSIRequestShipment>();
            gsi.CustomsDeclarationReferenceNumber = ((ICSENSHeader)ics).MRN;
            gsi.CustomsDeclarationDate = ics.IssueDate;
            gsi.OurReferenceNumber = ((ICSENSHeader)ics).OurReferenceNumber;
            if (ics?.Carrier?.Oid != null) gsi.Carrier = gsi.Session.GetObjectByKey<Party>(((ICSENSHeader)ics).Carrier.Oid);

            if (ics?.Consignor?.Oid != null)
            {
                gsi.Consignor = gsi.Session.GetObjectByKey<Party>(((ICSENSHeader)ics).Consignor.Oid);
                gsi.Manufacturer = gsi.Session.GetObjectByKey<Party>(((ICSENSHeader)ics).Consignor.Oid);
            }
            if (ics?.Consignee?.Oid != null)
            {
                gsi.Consignee = gsi.Session.GetObjectByKey<Party>(((ICSENSHeader)ics).Consignee.Oid);
                gsi.Importer = gsi.Session.GetObjectByKey<Party>(((ICSENSHeader)ics).Consignee.Oid);
            }
            if (ics?.Representative?.Oid != null) gsi.Representative = gsi.Session.GetObjectByKey<Party>(((ICSENSHeader)ics).Representative.Oid);
            if (ics?.Carrier?.Oid != null) gsi.Carrier = gsi.Session.GetObjectByKey<Party>(((ICSENSHeader)ics).Carrier.Oid);

            gsi.TransportMeansReferenceNumber = ((ICSENSHeader)ics).MeansOfTransportCrossingBorderIdentity ?? "";

            // Adds one request item per header goods item, in the header's order.
            foreach (ICSENSGoodsItem item in ((ICSENSHeader)ics).GoodsItem)
            {
                // The item is created in the session of the collection it is added to.
                BusinessObjects.GSI.GSIRequestShipmentItem gs = new BusinessObjects.GSI.GSIRequestShipmentItem(gsi.GSIRequestShipmentItem.Session);
                gs.DescriptionOfGoods = item.DescriptionOfGoods;
                // The commodity code is re-fetched by its SID. A goods item with no commodity code
                // gets null.
                gs.CommodityCode = item.CommodityCode != null ? gsi.Session.GetObjectByKey<TARICGoodsNomenclature>(item.CommodityCode.SID) : null;
                // Only the first packaging's count is taken. Packaging counts of 5 and 3 give 5,
                // and no packaging gives 0.
                gs.NumberOfPackages = item.Packaging.Count > 0 ? item.Packaging[0].NumberOfPackages : 0;
                gsi.GSIRequestShipmentItem.Add(gs);
                gs.Save();
            }

            var dv = Application.CreateDetailView(os_gsi, gsi, true);

            return dv;
        }


        /// <summary>
        /// Builds an HRAIS2I1Header. Fixed codes set the procedure, previous procedure and
        /// declaration type. The consignee becomes Importer and Declarant, and the consignor
        /// becomes Exporter. Supporting, previous, transport and item lists are filled by position,
        /// reusing existing entries and appending new ones.
        /// </summary>
        private DetailView CreateI1Declaration(SingleChoiceActionExecuteEventArgs e)
        {
            IObjectSpace os = Application.CreateObjectSpace(typeof(BusinessObjects.ICS.ICSENSHeader));
            var CurrentEnvironment = litModule.CurrentUserBusinessEnvironmentObject;
            var os_hraisi1 = Application.CreateObjectSpace(typeof(BusinessObjects.HRAIS2I1Header));

            ICSENSHeader ics = (ICSENSHeader)os.GetObject(e.SelectedObjects[0]);

            var hraisi1 = os_hraisi1.CreateObject<BusinessObjects.HRAIS2I1Header>();
            // Each fixed Code is looked up with FindObject. If no row has that Code, the property
            // is left null.
            hraisi1.RequestedProcedure = hraisi1.Session.FindObject<BusinessObjects.RDProcedureRequested>(new BinaryOperator("Code", "40"));
            hraisi1.PreviousProcedure = hraisi1.Session.FindObject<BusinessObjects.RDPreviousProcedure>(new BinaryOperator("Code", "00"));
            hraisi1.DeclarationType = hraisi1.Session.FindObject<RDDeclarationType>(new BinaryOperator("Code", "IM"));

            hraisi1.GoodsShipment.GrossMass = (decimal)((ICSENSHeader)ics).GrossMass;

            if (ics?.Consignee?.Oid != null)
            {
                // GetObject brings the header's Party into the declaration's object space, so it
                // can be referenced there.
                hraisi1.Importer = os_hraisi1.GetObject<Party>(((ICSENSHeader)ics).Consignee);
                hraisi1.Declarant = os_hraisi1.GetObject<BusinessObjects.Party>(((ICSENSHeader)ics).Consignee);
            }
            if (ics?.Consignor?.Oid != null)
            {
                hraisi1.GoodsShipment.Exporter = os_hraisi1.GetObject<Party>(((ICSENSHeader)ics).Consignor);
            }


            if (!string.IsNullOrWhiteSpace(ics?.MeansOfTransportCrossingBorderIdentity))
            {
                // An entry is created only when the list is empty, so an existing first supporting
                // document is overwritten rather than duplicated.
                if (hraisi1.GoodsShipment.SupportingDocument.Count == 0)
                    hraisi1.GoodsShipment.SupportingDocument.Add(new HRAIS2I1SupportingDocument(hraisi1.GoodsShipment.SupportingDocument.Session));
                hraisi1.GoodsShipment.SupportingDocument[0].Seq = 1;
                hraisi1.GoodsShipment.SupportingDocument[0].Type = hraisi1.Session.FindObject<RDSupportingDocumentType>(new BinaryOperator("Code", "7REG"));
                hraisi1.GoodsShipment.SupportingDocument[0].ReferenceNumber = ((ICSENSHeader)ics).MeansOfTransportCrossingBorderIdentity ?? "";
            }

            if (ics?.Carrier?.Oid != null)
            {
                // The loop pads the list to two entries, so index 1 exists even when slot 0 was
                // skipped. With no transport identity but a carrier, slot 0 stays blank and slot 1
                // holds the carrier's name.
                while (hraisi1.GoodsShipment.SupportingDocument.Count < 2)
                    hraisi1.GoodsShipment.SupportingDocument.Add(new HRAIS2I1SupportingDocument(hraisi1.GoodsShipment.SupportingDocument.Session));
                hraisi1.GoodsShipment.SupportingDocument[1].Seq = 2;
                hraisi1.GoodsShipment.SupportingDocument[1].Type = hraisi1.Session.FindObject<RDSupportingDocumentType>(new BinaryOperator("Code", "7REG"));
                hraisi1.GoodsShipment.SupportingDocument[1].ReferenceNumber = ((ICSENSHeader)ics).Carrier.Name;
            }

            // The first previous document is reused or created, then given the header's MRN, or an
            // empty string when MRN is null.
            if (hraisi1.GoodsShipment.PreviousDocument.Count == 0)
                hraisi1.GoodsShipment.PreviousDocument.Add(new HRAIS2I1PreviousDocument(hraisi1.GoodsShipment.PreviousDocument.Session));
            hraisi1.GoodsShipment.PreviousDocument[0].Type = hraisi1.Session.FindObject<RDPreviousDocumentType>(new BinaryOperator("Code", "N355"));
            hraisi1.GoodsShipment.PreviousDocument[0].ReferenceNumber = ((ICSENSHeader)ics).MRN ?? "";

            // Certificates with a type code in this array go to the header's transport documents.
            // The docarr filter below keeps the same codes out of each item's supporting
            // documents.
            String[] tdocarr = { "N730" };
            // Collects the certificates of all goods items whose type code is in tdocarr, keyed by
            // type code, keeping the first certificate of each type found in the header.
            var td = ics!=null ? ics.GoodsItem.SelectMany(x => x.ProducedDocumentCertificates).Where(x => tdocarr.Contains(x.Type.Code)).Select(x => new { Type = x.Type, ReferenceNumber = x.ReferenceNumber }).GroupBy(x => x.Type.Code).ToDictionary(g => g.Key, g => g.First().ReferenceNumber) : null;

            // td is null only when ics is null.
            if (td != null)
            {
                // The transport document list is trimmed to at most one entry before refilling, so
                // leftover entries from earlier data don't survive.
                while (hraisi1.GoodsShipment.TransportDocument.Count > 1)
                    hraisi1.GoodsShipment.TransportDocument.Remove(hraisi1.GoodsShipment.TransportDocument[hraisi1.GoodsShipment.TransportDocument.Count - 1]);

                // i walks the dictionary, appending a transport document whenever the list holds
                // fewer than i + 1 entries.
                int i=0;
                foreach (KeyValuePair<string, string> t in td)
                {
                    if (hraisi1.GoodsShipment.TransportDocument.Count < i+1)
                        hraisi1.GoodsShipment.TransportDocument.Add(new HRAIS2I1TransportDocument(hraisi1.GoodsShipment.TransportDocument.Session));
                    hraisi1.GoodsShipment.TransportDocument[i].Type = hraisi1.Session.FindObject<BusinessObjects.RDTransportDocumentType>(new BinaryOperator("Code", td.First().Key));
                    hraisi1.GoodsShipment.TransportDocument[i].ReferenceNumber = td.First().Value;
                    i++;
                }
            }

            while (hraisi1.GoodsShipment.GoodsShipmentItem.Count > ((ICSENSHeader)ics).GoodsItem.Count)
                hraisi1.GoodsShipment.GoodsShipmentItem.Remove(hraisi1.GoodsShipment.GoodsShipmentItem[hraisi1.GoodsShipment.TransportDocument.Count - 1]);

            // k pairs each header goods item with the shipment item at the same position.
            int k = 0;
            foreach (ICSENSGoodsItem item in ((ICSENSHeader)ics).GoodsItem)
            {
                if (hraisi1.HRAIS2I1GoodsShipmentItem.Count < k + 1)
                    hraisi1.HRAIS2I1GoodsShipmentItem.Add(new HRAIS2I1GoodsShipmentItem(hraisi1.HRAIS2I1GoodsShipmentItem.Session));
                HRAIS2I1GoodsShipmentItem gsitem = hraisi1.GoodsShipment.GoodsShipmentItem[k];
                k++;
                gsitem.DescriptionOfGoods = item.DescriptionOfGoods;
                if (!string.IsNullOrEmpty(item?.CommodityCode?.SID)) gsitem.CommodityCode = gsitem.Session.GetObjectByKey<BusinessObjects.TARICGoodsNomenclature>(item.CommodityCode.SID);
                // "{0,3}" right-aligns the number in a field three characters wide: 7 becomes "
                // 7", and numbers of three or more digits are unchanged.
                gsitem.DeclarationGoodsItemNumber = string.Format("{0,3}", item.GoodsItemNumber);
                gsitem.GrossMass = (float)item.GrossMass;


                // Surplus packaging is removed first, then entries are overwritten by position and
                // new ones appended. With 3 existing and 2 in the header, one is removed and two
                // are overwritten.
                while (gsitem.Packaging.Count > item.Packaging.Count)
                    gsitem.Packaging.Remove(gsitem.Packaging[gsitem.Packaging.Count - 1]);

                int j = 0;

                foreach (ICSENSPackaging pk in item.Packaging)
                {
                    if (gsitem.Packaging.Count < j + 1)
                        gsitem.Packaging.Add(new HRAIS2I1Packaging(gsitem.Packaging.Session));
                    // The kind-of-packages Code serves directly as the lookup key.
                    gsitem.Packaging[j].TypeOfPackages = gsitem.Packaging.Session.GetObjectByKey<RDKindOfPackages>(pk.KindOfPackages.Code);
                    gsitem.Packaging[j].NumberOfPackages = pk.NumberOfPackages;
                    gsitem.Packaging[j].ShippingMarks = pk.ShippingMarks;
                    j++;
                }

                while (gsitem.Packaging.Count > item.Packaging.Count)
                    gsitem.Packaging.Remove(gsitem.Packaging[gsitem.Packaging.Count - 1]);

                String[] docarr = { "N730" };
                j = 0;
                // Certificates whose type is in docarr are skipped here because they feed the
                // header's transport documents instead.
                var docs = item.ProducedDocumentCertificates.Where(x => !docarr.Contains(x.Type.Code));
                foreach (ICSENSProducedDocumentCertificates i in docs)
                {
                    // Same reuse-or-append pattern, with j counting copied certificates.
                    if (gsitem.SupportingDocument.Count < j+1)
                        gsitem.SupportingDocument.Add(new HRAIS2I1GoodsShipmentItemSupportingDocument(gsitem.SupportingDocument.Session));
                    // Supporting document types are keyed by the certificate's type Code.
                    gsitem.SupportingDocument[j].Type = gsitem.Packaging.Session.GetObjectByKey<RDSupportingDocumentType>(i.Type.Code);
                    gsitem.SupportingDocument[j].ReferenceNumber = i.ReferenceNumber;
                    j++;
                }

                // After the loop, j equals the number of certificates copied, and anything beyond
                // it is removed. Four existing entries and two copied certificates leave two.
                while (gsitem.SupportingDocument.Count > j)
                    gsitem.SupportingDocument.Remove(gsitem.SupportingDocument[gsitem.SupportingDocument.Count - 1]);

            }
            
            // Returns a root view over the declaration's object space. Nothing has been committed.
            return Application.CreateDetailView(os_hraisi1, hraisi1, true);

        }

        /// <summary>
        /// Returns the DocumentClass with Code "ICSENS" from the given session. If none is found,
        /// it creates one in that same session with this code and description. A created class is
        /// stored only when that session's changes are committed, so each call in a fresh session
        /// that still finds none creates another new object.
        /// </summary>
        private static DocumentClass SetDocumentClass(Session ses)
        {
            var declType = ses.FindObject<DocumentClass>(new BinaryOperator("Code", "ICSENS"));

            if (declType == null)
            {
                declType = new DocumentClass(ses);
                declType.Code = "ICSENS";
                declType.Desc = "Provozna deklaracija";
            }
            return declType;
        }

    }
}
