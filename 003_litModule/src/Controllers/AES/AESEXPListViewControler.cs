/*
 * Builds new shipping documents from an export declaration (AESEXPHeader) and opens its G2b
 * messages, through the two actions that InitializeComponent registers for views of that type. The
 * popup action hands off to a shared ViewG2bMessages helper. The choice action dispatches on the
 * picked item's Id to CreateInvoice, CreateReceipt or CreateCMR. Each creator loads the single
 * selected header into its own object space and creates the new document in a second object space.
 * It re-fetches every related record by key through the new object's Session, and returns a detail
 * view over that second space, which the framework then shows.
 */
using System;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Utils;
using DevExpress.Xpo;
using System.Linq;
using lit.Module.BusinessObjects;
using lit.Module.BusinessObjects.AES.EXP;
using lit.Module.BusinessObjects.CMR;
using lit.Module.BusinessObjects.Sales;
using Employee = lit.Module.BusinessObjects.CurrentUserBusinessEnvironment;
using System.Collections.Generic;

namespace lit.Module.Controllers.AES
{
    // For more typical usage scenarios, be sure to check out DevExpress.ExpressApp.ViewController and DevExpress.ExpressApp.ObjectViewController.
    public partial class AESEXPListViewControler : ViewController {
        /// <summary>
        /// InitializeComponent creates both actions, their three choice items and the event
        /// bindings, and sets TargetObjectType, so it must run before the controller is activated.
        /// </summary>
        public AESEXPListViewControler() {
            InitializeComponent();            
        }
        protected override void OnActivated() {
            base.OnActivated();            
        }
        protected override void OnViewControlsCreated() {
            base.OnViewControlsCreated();
        }
        protected override void OnDeactivated() {
            base.OnDeactivated();
        }

        /// <summary>
        /// The helper is typed with AESEXPHeader and gets the application and current view; since
        /// the action requires a single selected object, the popup concerns that one header.
        /// </summary>
        private void viewG2bMessages_CustomizePopupWindowParams(object sender, CustomizePopupWindowParamsEventArgs e)
        {
            lit.Module.Actions.ViewG2bMessages.CustomizePopupWindowParams<AESEXPHeader>(Application, View, e);
        }
        /// <summary>
        /// Follows the same steps as CreateReceipt, but assigns the created view itself and does
        /// the DocumentClass find-or-create inline instead of calling SetDocumentClass.
        /// </summary>
        private void Receipt_Execute(object sender, SimpleActionExecuteEventArgs e) {
            // GetObject brings the selected header into this separate object space so its fields
            // and references can be read there; index 0 is the only selection, because the actions
            // require exactly one object.
            IObjectSpace os = Application.CreateObjectSpace(typeof(AESEXPHeader));
            Employee employee = litModule.CurrentUserBusinessEnvironmentObject;
            AESEXPHeader AES = (AESEXPHeader)os.GetObject(e.SelectedObjects[0]);

            // The receipt gets its own object space, and the detail view is built over that space,
            // so saving or discarding in the view affects only this new object.
            IObjectSpace os1 = Application.CreateObjectSpace(typeof(Receipt));
            Receipt obj = os1.CreateObject<Receipt>();

            obj.MRN = AES.MRN;
            obj.LRN = AES.LRN;

            // Related records are looked up by key in obj.Session so they belong to the receipt's
            // session rather than to os; each null-conditional chain leaves the field at its
            // default when any link in the path is missing.
            if (AES?.Exporter?.Oid != null)
                    obj.Customer = obj.Session.GetObjectByKey<Party>((AES.Exporter.Oid));

          if (AES?.GoodsShipment?.ActiveBorderTransportMeansTypeOfIdentification?.Code != null)
                obj.TransportMeansTypeOfIdentification = obj.Session.GetObjectByKey<RDTypeOfIdentificationOfMeansOfTransport>(AES.GoodsShipment.ActiveBorderTransportMeansTypeOfIdentification.Code);

            obj.TransportMeansIdentificationNumber = AES.GoodsShipment?.ActiveBorderTransportMeansIdentificationNumber;

            if (AES?.GoodsShipment?.ActiveBorderTransportMeansNationality != null)
                obj.TransportMeansNationality = obj.Session.GetObjectByKey<Country>(AES.GoodsShipment.ActiveBorderTransportMeansNationality.Oid);

            // Find-or-create by Code: a missing "AESEXP" class is created in the receipt's
            // session, so it lives alongside the new receipt.
            DocumentClass documentClass = obj.Session.FindObject<DocumentClass>(new BinaryOperator("Code", "AESEXP"));
         
            if (documentClass == null) {

                documentClass = new DocumentClass(obj.Session);
                documentClass.Code = "AESEXP";
                documentClass.Desc = "Izvozna deklaracija";
            };

            obj.DeclarationType = documentClass;
            e.ShowViewParameters.CreatedView = Application.CreateDetailView(os1, obj);
        }
        /// <summary>
        /// Ids come from the designer items: "INV" for invoice, "RCP" for receipt, "CMR". An
        /// unknown Id leaves CreatedView unset, so no view opens.
        /// </summary>
        private void SupportingDocument_Execute(object sender, SingleChoiceActionExecuteEventArgs e)
        {         
            var detailView = default(DevExpress.ExpressApp.DetailView);
            switch (e.SelectedChoiceActionItem.Id)
            {
                case "CMR":
                    detailView = CreateCMR(e);
                    e.ShowViewParameters.CreatedView = detailView;
                    break;
                case "INV":
                    detailView = CreateInvoice(e);
                    e.ShowViewParameters.CreatedView = detailView;
                    break;
                case "RCP":
                    detailView = CreateReceipt(e);
                    e.ShowViewParameters.CreatedView = detailView;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Maps the declaration onto a new CMRHeader: parties, freight and place labels, annexed
        /// documents and one summary goods line held in objCMR.Item.
        /// </summary>
        private DevExpress.ExpressApp.DetailView CreateCMR(SingleChoiceActionExecuteEventArgs e)
        {
            IObjectSpace os = Application.CreateObjectSpace(typeof(AESEXPHeader));
            Employee employee = litModule.CurrentUserBusinessEnvironmentObject;
            AESEXPHeader AES = (AESEXPHeader)os.GetObject(e.SelectedObjects[0]);

            IObjectSpace osCMR = Application.CreateObjectSpace(typeof(CMRHeader));
            CMRHeader objCMR = osCMR.CreateObject<CMRHeader>();

            // The exporter becomes the CMR consignor, and the goods shipment's consignee and
            // carrier are copied, each only when present.
            if (AES?.Exporter?.Oid != null)
                objCMR.Consignor = objCMR.Session.GetObjectByKey<Party>((AES.Exporter.Oid));

            if (AES?.GoodsShipment?.Consignee?.Oid != null)
                objCMR.Consignee = objCMR.Session.GetObjectByKey<Party>(AES.GoodsShipment.Consignee.Oid);

            if (AES?.GoodsShipment?.Carrier?.Oid != null)
                objCMR.Carrier = objCMR.Session.GetObjectByKey<Party>(AES.GoodsShipment.Carrier.Oid);

            string NAD44t3 = objCMR.CarrierTxt + System.Environment.NewLine + AES.GoodsShipment?.ActiveBorderTransportMeansIdentificationNumber;

            // Label 18
            objCMR.DirectionsToFreightPayment = string.Format(@"{0} {1}", AES?.GoodsShipment?.DeliveryTermsCode?.Code ?? "", AES?.GoodsShipment?.DeliveryTermsLocation ?? "");

            // Label 16
            if (AES?.GoodsShipment?.Consignor?.Oid != null)
            {
                // Place of takeover prefers the goods shipment consignor and falls back to the CMR
                // consignor (the exporter). "{1}{0}{2}" puts the city, a newline, then the
                // two-letter country code; for example, city "Split" and code "HR" give "Split",
                // newline, "HR". A missing part becomes an empty string.
                Party party = objCMR.Session.GetObjectByKey<Party>(AES.GoodsShipment.Consignor.Oid);
                objCMR.PlaceOfTakeover = string.Format(@"{1}{0}{2}", System.Environment.NewLine, party?.CityName ?? "", party?.Country?.a2Code ?? "");
            }
            else if (objCMR.Consignor != null)
                objCMR.PlaceOfTakeover = string.Format(@"{1}{0}{2}", System.Environment.NewLine, objCMR.Consignor?.CityName ?? "", objCMR.Consignor?.Country?.a2Code ?? "");

            // Label 17
            objCMR.PlaceOfDelivery = string.Format(@"{1}{0}{2}", System.Environment.NewLine, objCMR.Consignee?.CityName ?? "", objCMR.Consignee?.Country?.a2Code ?? "");

            // Label PRD
            string format = "{1}";
            // Collects reference numbers from both header-level and item-level supporting
            // documents. Because the format is "{1}", only the trimmed reference number is
            // emitted; the type code argument is passed but not shown.
            List<string> lstProducts = new List<string>();

            if (AES.GoodsShipment != null)
            {
                foreach (AESEXPSupportingDocument sd in AES.GoodsShipment.SupportingDocument)
                {
                    lstProducts.Add(string.Format(format, sd.Type.Code, sd?.ReferenceNumber.Trim()));
                }

                foreach (AESEXPGoodsShipmentItem x in AES.GoodsShipment.GoodsShipmentItem)
                {
                    foreach (AESEXPGoodsShipmentItemSupportingDocument item in x.SupportingDocument)
                    {
                        lstProducts.Add(string.Format(format, item.Type.Code, item?.ReferenceNumber.Trim()));
                    }
                }
            }           

            // Duplicates are removed in first-seen order before joining; for example, references
            // "A1", "B2", "A1" produce "A1, B2".
            objCMR.AnnexedDocuments = string.Join(", ", lstProducts.Distinct());

            // Running total of packages across every goods shipment item, written to the CMR item
            // after both loops.
            int numberOfPackages = 0;
            // Label 20
            string format_10_20 = "{1}";

            List<string> lstTranspotaDocuments = new List<string>();
            List<string> lstGoodsDescriptions = new List<string>();

            // Gross mass is taken from the header as a whole, not summed from the goods shipment
            // items.
            objCMR.Item.GrossMass = AES.GrossMass;

            // Only the first transport equipment's container number is used as marks and numbers;
            // with no equipment the field is left unset.
            if (AES.GoodsShipment?.TransportEquipment?.Count > 0)
                objCMR.Item.MarksAndNumbers = AES.GoodsShipment.TransportEquipment[0].ContainerIdentificationNumber;

            if (AES.GoodsShipment != null)
            {
                foreach (AESEXPGoodsShipmentItem x in AES.GoodsShipment.GoodsShipmentItem)
                {
                    // Packaging rows with zero or negative counts are skipped. Each kept row adds
                    // its count to the total and its package-type description to the list, the
                    // count being unused by the "{1}" format. For example, rows of 3 and 2
                    // "Pallet" give a total of 5 and a MethodOfPacking of just "Pallet".
                    foreach (AESEXPPackaging item in x.Packaging.Where(p => p.NumberOfPackages > 0))
                    {
                        numberOfPackages += item.NumberOfPackages;
                        lstTranspotaDocuments.Add(string.Format(format_10_20, item.NumberOfPackages, item.TypeOfPackages.Description.Trim()));
                    }
                    // Every item's description is added whether or not it had packaging, and
                    // repeats collapse when joined with ", ".
                    lstGoodsDescriptions.Add(x.DescriptionOfGoods.Trim());
                }
            }
            objCMR.Item.NumberOfPackages = numberOfPackages;
            objCMR.Item.MethodOfPacking = string.Join(System.Environment.NewLine, lstTranspotaDocuments.Distinct());
            objCMR.Item.Description = string.Join(@", ", lstGoodsDescriptions.Distinct());

            return Application.CreateDetailView(osCMR, objCMR);
        }
        /// <summary>
        /// Copies MRN, LRN, the exporter as customer and the active border transport means data
        /// into a new Receipt, and tags it with the "AESEXP" document class.
        /// </summary>
        private DevExpress.ExpressApp.DetailView CreateReceipt(SimpleActionExecuteEventArgs e)
        {
            IObjectSpace os = Application.CreateObjectSpace(typeof(AESEXPHeader));
            Employee employee = litModule.CurrentUserBusinessEnvironmentObject;
            AESEXPHeader AES = (AESEXPHeader)os.GetObject(e.SelectedObjects[0]);

            IObjectSpace os1 = Application.CreateObjectSpace(typeof(Receipt));
            Receipt obj = os1.CreateObject<Receipt>();

            obj.MRN = AES.MRN;
            obj.LRN = AES.LRN;
            if (AES?.Exporter?.Oid != null)
                obj.Customer = obj.Session.GetObjectByKey<Party>((AES.Exporter.Oid));

            if (AES?.GoodsShipment?.ActiveBorderTransportMeansTypeOfIdentification?.Code != null)
                obj.TransportMeansTypeOfIdentification = obj.Session.GetObjectByKey<RDTypeOfIdentificationOfMeansOfTransport>(AES.GoodsShipment.ActiveBorderTransportMeansTypeOfIdentification.Code);

            obj.TransportMeansIdentificationNumber = AES.GoodsShipment?.ActiveBorderTransportMeansIdentificationNumber;

            if (AES?.GoodsShipment?.ActiveBorderTransportMeansNationality != null)
                obj.TransportMeansNationality = obj.Session.GetObjectByKey<Country>(AES.GoodsShipment.ActiveBorderTransportMeansNationality.Oid);

            obj.DeclarationType = SetDocumentClass(obj.Session);
            return Application.CreateDetailView(os1, obj);
        }
        /// <summary>
        /// Fills the invoice's GoodsDeclaration from the header: identifiers, masses cast to
        /// decimal, invoiced amount and currency, with DutyAmount fixed at zero. It then copies
        /// delivery terms, parties, transport means and border mode of transport, and uses the
        /// declaration's issue date as the delivery date.
        /// </summary>
        private DevExpress.ExpressApp.DetailView CreateInvoice(SimpleActionExecuteEventArgs e)
        {
            IObjectSpace os = Application.CreateObjectSpace(typeof(AESEXPHeader));
            Employee employee = litModule.CurrentUserBusinessEnvironmentObject;
            AESEXPHeader AES = (AESEXPHeader)os.GetObject(e.SelectedObjects[0]);

            IObjectSpace os1 = Application.CreateObjectSpace(typeof(Invoice));
            Invoice obj = os1.CreateObject<Invoice>();

            obj.GoodsDeclaration.MRN = AES.MRN;
            obj.GoodsDeclaration.LRN = AES.LRN;
            obj.GoodsDeclaration.GrossMass = (decimal)AES.GrossMass;
            obj.GoodsDeclaration.GoodsValue = AES.InvoicedAmount;
            obj.GoodsDeclaration.NetMass = (decimal)AES.NetMass;
            // The currency is looked up by Oid in the invoice's session only when the header has
            // one, so the invoice field otherwise keeps its default.
            if (AES?.InvoiceCurrency != null)
                obj.GoodsDeclaration.GoodsValueCurrency = obj.Session.GetObjectByKey<Currency>(AES?.InvoiceCurrency?.Oid);
            obj.GoodsDeclaration.DutyAmount = 0;
            if (AES?.Exporter?.Oid != null)
                obj.Customer = obj.Session.GetObjectByKey<Party>((AES.Exporter.Oid));

            // Reference-data records such as delivery terms, means-of-identification types and
            // transport modes are keyed by Code, while parties, countries and currencies are keyed
            // by Oid.
            if (AES?.GoodsShipment?.DeliveryTermsCode?.Code != null)
                obj.DeliveryTermsCode = obj.Session.GetObjectByKey<RDDeliveryTerm>(AES?.GoodsShipment?.DeliveryTermsCode?.Code);

            obj.DeliveryTermsLocation = AES.GoodsShipment?.DeliveryTermsLocation;
            obj.DeliveryTermsUN_LOCODE = AES.GoodsShipment?.DeliveryTermsUN_LOCODE;
            if (AES?.GoodsShipment?.DeliveryTermsCountry != null)
                obj.DeliveryTermsCountry = obj.Session.GetObjectByKey<Country>(AES.GoodsShipment.DeliveryTermsCountry.Oid);
            if (AES?.GoodsShipment?.Consignor?.Oid != null)
                obj.GoodsDeclaration.Consignor = obj.Session.GetObjectByKey<Party>(AES.GoodsShipment.Consignor.Oid);

            if (AES?.GoodsShipment?.Consignee?.Oid != null)
                obj.GoodsDeclaration.Consignee = obj.Session.GetObjectByKey<Party>(AES.GoodsShipment.Consignee.Oid);

            if (AES?.GoodsShipment?.ActiveBorderTransportMeansTypeOfIdentification?.Code != null)
                obj.TransportMeansTypeOfIdentification = obj.Session.GetObjectByKey<RDTypeOfIdentificationOfMeansOfTransport>(AES.GoodsShipment.ActiveBorderTransportMeansTypeOfIdentification.Code);

            obj.TransportMeansIdentificationNumber = AES.GoodsShipment?.ActiveBorderTransportMeansIdentificationNumber;

            if (AES?.GoodsShipment?.ActiveBorderTransportMeansNationality != null)
                obj.TransportMeansNationality = obj.Session.GetObjectByKey<Country>(AES.GoodsShipment.ActiveBorderTransportMeansNationality.Oid);

            // Unlike the other code checks, this one also skips an empty code, so an empty-string
            // mode never triggers a lookup.
            if (!string.IsNullOrEmpty(AES?.GoodsShipment?.ModeOfTransportAtTheBorder?.Code))
                obj.ModeOfTransport = obj.Session.GetObjectByKey<RDTransportMode>(AES.GoodsShipment.ModeOfTransportAtTheBorder.Code);

            obj.GoodsDeclaration.DeclarationType = SetDocumentClass(obj.Session); 
            obj.DeliveryDate = AES.IssueDate;
            return Application.CreateDetailView(os1, obj);
        }
        /// <summary>
        /// Returns the DocumentClass with Code "AESEXP" from the given session. When none is found,
        /// it creates one in that session with the export-declaration description, so the caller's
        /// new document references an object from its own session.
        /// </summary>
        static DocumentClass SetDocumentClass(Session ses)
        {
            DocumentClass documentClass = ses.FindObject<DocumentClass>(new BinaryOperator("Code", "AESEXP"));
            if (documentClass == null)
            {
                documentClass = new DocumentClass(ses);
                documentClass.Code = "AESEXP";
                documentClass.Desc = "Izvozna deklaracija";
            };
            return documentClass;
        }        
    }
}
