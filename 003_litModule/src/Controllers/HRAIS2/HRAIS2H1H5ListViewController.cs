/*
 * Handles actions on the list of H1-H5 import declaration headers: a popup that shows related G2B
 * messages, and a single-choice action whose Id picks which supporting document (invoice, receipt
 * or GSI request) to build from the one selected header. Each builder loads the selected header
 * into its own object space and creates the new document in a second object space. It copies
 * values across, re-fetching every referenced object by key in the new document's session, and
 * returns a root detail view, so nothing is stored until the user saves. Shared helpers sum tax
 * amounts by type code and find or create the document class record.
 */
using System;
using System.Linq;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;
using lit.Module.Actions;
using lit.Module.BusinessObjects;
using lit.Module.BusinessObjects.HRAIS2H1H5;
using lit.Module.BusinessObjects.Sales;

namespace lit.Module.Controllers.HRAIS2
{
    public partial class HRAIS2H1H5ListViewController : ViewController
    {
        /// <summary>
        /// InitializeComponent builds the two actions with their choice items and handlers, adds
        /// them to Actions and limits the controller to views of HRAIS2H1H5Header.
        /// </summary>
        public HRAIS2H1H5ListViewController()
        {
            InitializeComponent();
        }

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

        private void popupWindowShowAction1_Execute(object sender, PopupWindowShowActionExecuteEventArgs e)
        {

        }

        /// <summary>
        /// Delegates popup setup to the shared ViewG2bMessages helper, passing the header type
        /// together with the application and the current view.
        /// </summary>
        private void viewG2bMessages_CustomizePopupWindowParams(object sender, CustomizePopupWindowParamsEventArgs e)
        {
            ViewG2bMessages.CustomizePopupWindowParams<HRAIS2H1H5Header>(Application, View, e);
        }

        private void viewG2bMessages_Execute(object sender, PopupWindowShowActionExecuteEventArgs e)
        {

        }

        private void Receipt_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            var os = Application.CreateObjectSpace(typeof(HRAIS2H1H5Header));
            var hRAIS2H1H5Header = (HRAIS2H1H5Header)os.GetObject(e.SelectedObjects[0]);
            var env = litModule.CurrentUserBusinessEnvironmentObject;
            var objectSpace = Application.CreateObjectSpace(typeof(Receipt));

            Receipt receipt = objectSpace.CreateObject<Receipt>();

            receipt.MRN = hRAIS2H1H5Header.MRN;
            receipt.LRN = hRAIS2H1H5Header.LRN;

            if (hRAIS2H1H5Header?.Importer?.Oid != null)
                receipt.Customer = receipt.Session.GetObjectByKey<Party>(hRAIS2H1H5Header.Importer.Oid);

            var goodsShipment = hRAIS2H1H5Header?.GoodsShipment;

            if (goodsShipment != null)
            {
                if (goodsShipment.ArrivalTransportMeansTypeOfIdentification?.Code != null)
                    receipt.TransportMeansTypeOfIdentification = receipt.Session.GetObjectByKey<RDTypeOfIdentificationOfMeansOfTransport>(goodsShipment.ArrivalTransportMeansTypeOfIdentification.Code);

                receipt.TransportMeansIdentificationNumber = goodsShipment.ArrivalTransportMeansIdentificationNumber;

                if (goodsShipment.ActiveBorderTransportMeansNationality != null)
                    receipt.TransportMeansNationality = receipt.Session.GetObjectByKey<Country>(goodsShipment.ActiveBorderTransportMeansNationality.Oid);
            }

            var documentClass = receipt.Session
                .FindObject<DocumentClass>(new DevExpress.Data.Filtering.BinaryOperator("Code", "HRAIS2H1H5"));
            if (documentClass == null)
            {
                documentClass = new DocumentClass(receipt.Session);
                documentClass.Code = "HRAIS2H1H5";
                documentClass.Desc = "Uvozna H1-H5 deklaracija";
            }
            receipt.DeclarationType = documentClass;

            e.ShowViewParameters.CreatedView = Application.CreateDetailView(objectSpace, receipt, true);
        }

        /// <summary>
        /// Dispatches on the Id of the chosen item, so the three Ids compared here must stay equal
        /// to those given to the choice items in InitializeComponent. An Id matching none of them
        /// leaves CreatedView unset, so no view opens. The event arguments are handed on so each
        /// builder can read SelectedObjects, which the action's RequireSingleObject setting keeps
        /// at one entry.
        /// </summary>
        private void SupportingDocument_Execute(object sender, SingleChoiceActionExecuteEventArgs e)
        {
            DevExpress.ExpressApp.DetailView createdView = null;
            var id = e.SelectedChoiceActionItem.Id;
            if (id == "INV")
            {
                createdView = CreateInvoice(e);
                e.ShowViewParameters.CreatedView = createdView;
            }
            else if (id == "RCP")
            {
                createdView = CreateReceipt(e);
                e.ShowViewParameters.CreatedView = createdView;
            }
            else if (id == "GSI")
            {
                createdView = CreateGSIRequest(e);
                e.ShowViewParameters.CreatedView = createdView;
            }
            
        }

        /// <summary>
        /// Builds an unsaved Receipt from the selected header. The header lives in object space os
        /// and the receipt in objectSpace, so every reference is re-read with GetObjectByKey in the
        /// receipt's session, because XPO objects may only reference objects of their own session.
        /// </summary>
        private DevExpress.ExpressApp.DetailView CreateReceipt(SimpleActionExecuteEventArgs e)
        {
            var os = Application.CreateObjectSpace(typeof(HRAIS2H1H5Header));
            // Index 0 is the single selected row; GetObject returns that object as seen from the
            // object space os.
            var hRAIS2H1H5Header = (HRAIS2H1H5Header)os.GetObject(e.SelectedObjects[0]);
            var env = litModule.CurrentUserBusinessEnvironmentObject;
            var objectSpace = Application.CreateObjectSpace(typeof(Receipt));

            Receipt receipt = objectSpace.CreateObject<Receipt>();

            receipt.MRN = hRAIS2H1H5Header.MRN;
            receipt.LRN = hRAIS2H1H5Header.LRN;

            // Customer stays empty when the header has no importer.
            if (hRAIS2H1H5Header?.Importer?.Oid != null)
                receipt.Customer = receipt.Session.GetObjectByKey<Party>(hRAIS2H1H5Header.Importer.Oid);

            var goodsShipment = hRAIS2H1H5Header?.GoodsShipment;
            if (goodsShipment != null)
            {
                // A null or empty code skips the lookup and leaves the field unset; the same holds
                // for the transport mode below.
                if (!string.IsNullOrEmpty(goodsShipment?.ArrivalTransportMeansTypeOfIdentification?.Code))
                    receipt.TransportMeansTypeOfIdentification = receipt.Session.GetObjectByKey<RDTypeOfIdentificationOfMeansOfTransport>(goodsShipment.ArrivalTransportMeansTypeOfIdentification.Code);

                receipt.TransportMeansIdentificationNumber = goodsShipment.ArrivalTransportMeansIdentificationNumber;

                if (goodsShipment.ActiveBorderTransportMeansNationality != null)
                    receipt.TransportMeansNationality = receipt.Session.GetObjectByKey<Country>(goodsShipment.ActiveBorderTransportMeansNationality.Oid);

                if (!string.IsNullOrEmpty(goodsShipment?.InlandModeOfTransport?.Code))
                    receipt.ModeOfTransport = receipt.Session.GetObjectByKey<RDTransportMode>(goodsShipment.InlandModeOfTransport.Code);
            }

            // Uses the same find-or-create document class logic as CreateInvoice, in the receipt's
            // own session.
            receipt.DeclarationType = SetDocumentClass(receipt.Session);

            // The true argument makes the view the root of objectSpace, so the receipt is
            // committed only when the user saves it in that view.
            return Application.CreateDetailView(objectSpace, receipt, true);
        }

        /// <summary>
        /// Builds an unsaved Invoice from the selected header. Its GoodsDeclaration gets
        /// identifiers, masses, tax totals and parties, and the invoice gets delivery terms,
        /// transport data, delivery date and customer, with each reference re-fetched by key in the
        /// invoice's session.
        /// </summary>
        private DevExpress.ExpressApp.DetailView CreateInvoice(SimpleActionExecuteEventArgs e)
        {
            var os = Application.CreateObjectSpace(typeof(HRAIS2H1H5Header));
            var hRAIS2H1H5Header = (HRAIS2H1H5Header)os.GetObject(e.SelectedObjects[0]);
            var env = litModule.CurrentUserBusinessEnvironmentObject;

            var objectSpace = Application.CreateObjectSpace(typeof(Invoice));

            Invoice newObject = objectSpace.CreateObject<Invoice>();

            // GoodsDeclaration is dereferenced directly, so the newly created Invoice must already
            // carry one.
            newObject.GoodsDeclaration.DeclarationType = SetDocumentClass(newObject.Session);
            newObject.GoodsDeclaration.MRN = hRAIS2H1H5Header.MRN;
            newObject.GoodsDeclaration.LRN = hRAIS2H1H5Header.LRN;
            newObject.GoodsDeclaration.GrossMass = (decimal)hRAIS2H1H5Header.GrossMass;
            newObject.GoodsDeclaration.NetMass = (decimal)hRAIS2H1H5Header.NetMass;
            // Each amount sums the official calculation's lines whose tax type code is in that
            // duty type's list; a header without that calculation gives zero.
            newObject.GoodsDeclaration.DutyAmount = GetDutiesAndTaxes(hRAIS2H1H5Header.CalculationOfTaxesOfficial, DutyType.Duty);
            newObject.GoodsDeclaration.VATAmount = GetDutiesAndTaxes(hRAIS2H1H5Header.CalculationOfTaxesOfficial, DutyType.VAT);
            newObject.GoodsDeclaration.ExciseAmount = GetDutiesAndTaxes(hRAIS2H1H5Header.CalculationOfTaxesOfficial, DutyType.Excise);

            var goodsShipment = hRAIS2H1H5Header?.GoodsShipment;
            if (goodsShipment != null)
            {
                newObject.GoodsDeclaration.GoodsValue = goodsShipment.TotalAmountInvoiced;
                // The currency is looked up by Oid only when the shipment names one.
                if(goodsShipment.InvoiceCurrency != null)
                    newObject.GoodsDeclaration.GoodsValueCurrency = newObject.Session.GetObjectByKey<Currency>(goodsShipment.InvoiceCurrency?.Oid);

                if (goodsShipment.DeliveryTermsCode?.Code != null)
                    newObject.DeliveryTermsCode = newObject.Session.GetObjectByKey<RDDeliveryTerm>(goodsShipment.DeliveryTermsCode?.Code);
                newObject.DeliveryTermsLocation = goodsShipment.DeliveryTermsLocation;
                newObject.DeliveryTermsUN_LOCODE = goodsShipment.DeliveryTermsUN_LOCODE;

                if (goodsShipment.DeliveryTermsCountry != null)
                    newObject.DeliveryTermsCountry = newObject.Session.GetObjectByKey<Country>(goodsShipment.DeliveryTermsCountry.Oid);

                // The shipment's exporter becomes the consignor and its buyer the consignee;
                // either stays empty when missing.
                if (goodsShipment.Exporter?.Oid != null)
                    newObject.GoodsDeclaration.Consignor = newObject.Session.GetObjectByKey<Party>(goodsShipment.Exporter.Oid);

                if (goodsShipment.Buyer?.Oid != null)
                    newObject.GoodsDeclaration.Consignee = newObject.Session.GetObjectByKey<Party>(goodsShipment.Buyer.Oid);

                if (goodsShipment != null)
                {
                    if (goodsShipment.ArrivalTransportMeansTypeOfIdentification?.Code != null)
                        newObject.TransportMeansTypeOfIdentification = newObject.Session.GetObjectByKey<RDTypeOfIdentificationOfMeansOfTransport>(goodsShipment.ArrivalTransportMeansTypeOfIdentification.Code);
                }

                newObject.TransportMeansIdentificationNumber = goodsShipment.ArrivalTransportMeansIdentificationNumber;

                if (goodsShipment.ActiveBorderTransportMeansNationality != null)
                    newObject.TransportMeansNationality = newObject.Session.GetObjectByKey<Country>(goodsShipment.ActiveBorderTransportMeansNationality.Oid);

                if (!string.IsNullOrEmpty(goodsShipment?.InlandModeOfTransport?.Code))
                    newObject.ModeOfTransport = newObject.Session.GetObjectByKey<RDTransportMode>(goodsShipment.InlandModeOfTransport.Code);
            }
            // Delivery date and customer come from the header itself, outside the shipment check,
            // so they are set even when the shipment is missing.
            if (hRAIS2H1H5Header?.IssueDate != null)
                newObject.DeliveryDate = hRAIS2H1H5Header.IssueDate;

            if (hRAIS2H1H5Header?.Importer?.Oid != null)
                newObject.Customer = newObject.Session.GetObjectByKey<Party>(hRAIS2H1H5Header.Importer.Oid);

            return Application.CreateDetailView(objectSpace, newObject, true);
        }

        /// <summary>
        /// Builds an unsaved GSIRequestShipment. MRN, issue date and our reference go over
        /// directly, parties are re-fetched by key, and one request item is added for each shipment
        /// item.
        /// </summary>
        private DevExpress.ExpressApp.DetailView CreateGSIRequest(SimpleActionExecuteEventArgs e)
        {
            var os = Application.CreateObjectSpace(typeof(HRAIS2H1H5Header));
            var hRAIS2H1H5Header = (HRAIS2H1H5Header)os.GetObject(e.SelectedObjects[0]);
            var env = litModule.CurrentUserBusinessEnvironmentObject;
            var objectSpace = Application.CreateObjectSpace(typeof(BusinessObjects.GSI.GSIRequestShipment));
            var newObject = objectSpace.CreateObject<BusinessObjects.GSI.GSIRequestShipment>();

            newObject.CustomsDeclarationReferenceNumber = hRAIS2H1H5Header.MRN;
            newObject.CustomsDeclarationDate = hRAIS2H1H5Header.IssueDate;
            newObject.OurReferenceNumber = hRAIS2H1H5Header.OurReferenceNumber;

            // The exporter wins over the seller for both consignor and manufacturer; when neither
            // is set, both stay empty.
            if (hRAIS2H1H5Header?.GoodsShipment.Exporter?.Oid != null)
            {
                newObject.Consignor = newObject.Session.GetObjectByKey<Party>(hRAIS2H1H5Header.GoodsShipment.Exporter.Oid);
                newObject.Manufacturer = newObject.Session.GetObjectByKey<Party>(hRAIS2H1H5Header.GoodsShipment.Exporter.Oid);
            }
            else if (hRAIS2H1H5Header?.GoodsShipment?.Seller?.Oid != null)
            {
                newObject.Consignor = newObject.Session.GetObjectByKey<Party>(hRAIS2H1H5Header.GoodsShipment.Seller.Oid);
                newObject.Manufacturer = newObject.Session.GetObjectByKey<Party>(hRAIS2H1H5Header.GoodsShipment.Seller.Oid);
            }

            // Importer is set before the consignee block because the consignee falls back to it
            // when the shipment has no buyer; with no importer either, the consignee is null.
            if (hRAIS2H1H5Header?.Importer?.Oid != null)
                newObject.Importer = newObject.Session.GetObjectByKey<Party>(hRAIS2H1H5Header.Importer.Oid);

            if (hRAIS2H1H5Header?.GoodsShipment?.Buyer?.Oid != null)
                newObject.Consignee = newObject.Session.GetObjectByKey<Party>(hRAIS2H1H5Header.GoodsShipment.Buyer.Oid);
            else
                newObject.Consignee = newObject.Importer;

            if (hRAIS2H1H5Header?.Representative?.Oid != null)
                newObject.Representative = newObject.Session.GetObjectByKey<Party>(hRAIS2H1H5Header.Representative.Oid);

            if (hRAIS2H1H5Header?.RepresentativeContactPerson?.Oid != null)
                newObject.RepresentativeContactPerson = newObject.Session.GetObjectByKey<ContactPerson>(hRAIS2H1H5Header.RepresentativeContactPerson.Oid);

            // A missing shipment or identification number gives an empty string rather than null.
            newObject.TransportMeansReferenceNumber = hRAIS2H1H5Header?.GoodsShipment?.ArrivalTransportMeansIdentificationNumber ?? "";
            foreach (HRAIS2H1H5GoodsShipmentItem item in hRAIS2H1H5Header.GoodsShipment.GoodsShipmentItem)
            {
                // Each item is created in the request's session so it can join the request's
                // collection before Save.
                BusinessObjects.GSI.GSIRequestShipmentItem shipmentItem = new BusinessObjects.GSI.GSIRequestShipmentItem(newObject.GSIRequestShipmentItem.Session);
                shipmentItem.DescriptionOfGoods = item.DescriptionOfGoods;
                // The commodity code is re-read by SID; a missing code leaves it null.
                shipmentItem.CommodityCode = item.CommodityCode != null ? newObject.Session.GetObjectByKey<TARICGoodsNomenclature>(item.CommodityCode.SID) : null;
                shipmentItem.NetMass = item.NetMass;
                // Only the first packaging entry counts, and no packaging gives 0. Example:
                // entries of 5 and 3 packages give 5.
                shipmentItem.NumberOfPackages = item.Packaging.Count > 0 ? item.Packaging[0].NumberOfPackages : 0;
                newObject.GSIRequestShipmentItem.Add(shipmentItem);
                shipmentItem.Save();
            }
            return Application.CreateDetailView(objectSpace, newObject, true);
        }

        /// <summary>
        /// Sums PayableTaxAmount over the calculation's lines whose TaxType.Code is in the list for
        /// dt. Example: lines A00 = 20, A20 = 5 and B00 = 100 give 25 for Duty and 100 for VAT. A
        /// null calc or an unlisted DutyType gives zero.
        /// </summary>
        private static decimal GetDutiesAndTaxes(HRAIS2H1H5CalculationOfTaxesOfficial calc, DutyType dt)
        {
            if (calc == null)
                return decimal.Zero;
            decimal dutiesAndTaxes = 0;
            string[] dtyTypes;
            switch(dt)
            {
                case DutyType.Duty:
                    dtyTypes = new string[] { "A00", "A20", "A30", "A40" };
                    break;
                case DutyType.VAT:
                    dtyTypes = new string[] { "B00" };
                    break;
                case DutyType.Excise:
                    dtyTypes = new string[] { "10T", "20T", "30T", "40T", "50T", "51T", "52T", "53T", "60T" };
                    break;
                default:
                    dtyTypes = new string[] {};
                    break;
            }
            // The Sum runs inside the assignment, so any exception in the query, such as a line
            // with no tax type, is logged and leaves the result at zero rather than a partial sum.
            try
            {
                dutiesAndTaxes = calc.DutiesAndTaxes.Select(x => x).Where(x => dtyTypes.Contains(x.TaxType.Code)).Select(x => x.PayableTaxAmount).Sum();
            }
            catch (Exception exc)
            {
                Tracing.Tracer.LogError($"GetDutiesAndTaxes {exc}");
            }
            return dutiesAndTaxes;
        }

        /// <summary>
        /// Finds the document class with code HRAIS2H1H5 in ses or creates one there. A new one
        /// lives in the same session as the document and is stored when that session is committed.
        /// </summary>
        private static DocumentClass SetDocumentClass(Session ses)
        {
            var documentClass = ses.FindObject<DocumentClass>(new DevExpress.Data.Filtering.BinaryOperator("Code", "HRAIS2H1H5"));
                if (documentClass == null)
                {
                    documentClass = new DocumentClass(ses);
                    documentClass.Code = "HRAIS2H1H5";
                    documentClass.Desc = "Uvozna H1-H5 deklaracija";
                }
            return documentClass;
        }
    }
}
