/*
 * Adds two actions to views of NCTSTRAHeader objects. One opens a popup of G2B messages for the
 * selected header. The other creates a new supporting document from that header. The chosen item's
 * Id (INV, RCP, GSI or CMR) picks one of four builder methods. Each builder loads the selected
 * header into its own object space, creates the new document in a second object space, copies
 * matching values across, and returns a root detail view that the action then shows. Referenced
 * parties, countries and codes are re-read by key in the new document's session instead of being
 * assigned from the header's session.
 */
using System;
using System.Collections.Generic;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using lit.Module.Actions;
using lit.Module.BusinessObjects;
using lit.Module.BusinessObjects.NCTS.TRA;
using System.Linq;
using lit.Module.BusinessObjects.Sales;
using lit.Module.BusinessObjects.GSI;
using lit.Module.BusinessObjects.CMR;

namespace lit.Module.Controllers.NCTS.TRA {
    /// <summary>
    /// Controller whose TargetObjectType, set in InitializeComponent, limits it to views of
    /// NCTSTRAHeader.
    /// </summary>
    public class NCTSTRAListViewControler : ViewController {
        /// <summary>
        /// Container that owns both actions, so disposing it in Dispose releases them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Popup action, enabled only when exactly one header is selected.
        /// </summary>
        private PopupWindowShowAction viewG2bMessages;
        /// <summary>
        /// Choice action whose item Ids select which document SupportingDocument_Execute builds.
        /// </summary>
        private SingleChoiceAction SupportingDocument;

        public NCTSTRAListViewControler() {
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
        /// Passes the application, the current view and the event args, typed to NCTSTRAHeader, to
        /// the shared ViewG2bMessages helper, which builds the popup's content.
        /// </summary>
        private void viewG2bMessages_CustomizePopupWindowParams(object sender, DevExpress.ExpressApp.Actions.CustomizePopupWindowParamsEventArgs e) {
            ViewG2bMessages.CustomizePopupWindowParams<NCTSTRAHeader>(Application, View, e);
        }

        private void viewG2bMessages_Execute(object sender, DevExpress.ExpressApp.Actions.PopupWindowShowActionExecuteEventArgs e) {

        }

        private void Receipt_Execute(object sender, SimpleActionExecuteEventArgs e) {
            DetailView dv = CreateReceipt(e);
            e.ShowViewParameters.CreatedView = dv;
        }
        /// <summary>
        /// Each case builds a detail view and assigns it as CreatedView, so XAF shows it after the
        /// action runs.
        /// </summary>
        private void SupportingDocument_Execute(object sender, SingleChoiceActionExecuteEventArgs e) {

            DetailView dv = null;
            // These strings must match the ChoiceActionItem Ids set in InitializeComponent. An Id
            // with no case leaves CreatedView unset, so no view opens.
            switch (e.SelectedChoiceActionItem.Id) {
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
                case "CMR":
                    dv = CreateCMR(e);
                    e.ShowViewParameters.CreatedView = dv;
                    break;

            }
        }

        /// <summary>
        /// Builds an unsaved Receipt from the selected header and returns a root detail view over
        /// it. Nothing is committed until the user saves that view.
        /// </summary>
        DetailView CreateReceipt(SimpleActionExecuteEventArgs e) {

            // The header is read in this object space and the receipt is created in a separate
            // one, so the returned view edits only the receipt's space.
            IObjectSpace os_nctstra = Application.CreateObjectSpace(typeof(NCTSTRAHeader));
            var client = litModule.CurrentUserBusinessEnvironmentObject;

            // GetObject brings the selected object into os_nctstra. The action's
            // RequireSingleObject setting means index 0 is the one selected header.
            var nctstra = (NCTSTRAHeader)os_nctstra.GetObject(e.SelectedObjects[0]);
            IObjectSpace os = Application.CreateObjectSpace(typeof(Receipt));
            var nctsreceipt = os.CreateObject<Receipt>();
            nctsreceipt.MRN = nctstra.MRN;
            nctsreceipt.LRN = nctstra.LRN;
            // The carrier is fetched again by Oid in the receipt's own session, because an XPO
            // reference must belong to the same session as the object holding it.
            if (nctstra?.Consignment?.Carrier?.Oid != null) {
                nctsreceipt.Customer = nctsreceipt.Session.GetObjectByKey<Party>(nctstra.Consignment.Carrier.Oid);
            }
            // Only the first active border transport means is used, and only when it has a Code.
            // If Code is null, the identification number and nationality are not copied either.
            if ((nctstra?.Consignment?.ActiveBorderTransportMeans?.Count ?? 0) > 0 &&
         nctstra.Consignment.ActiveBorderTransportMeans[0].Code != null) {
                nctsreceipt.TransportMeansTypeOfIdentification = nctsreceipt.Session.GetObjectByKey<RDTypeOfIdentificationOfMeansOfTransport>(
               nctstra.Consignment.ActiveBorderTransportMeans[0].Code.Code);
                nctsreceipt.TransportMeansIdentificationNumber = nctstra.Consignment.ActiveBorderTransportMeans[0].IdentificationNumber ?? "";
                nctsreceipt.TransportMeansNationality = nctstra.Consignment.ActiveBorderTransportMeans[0].Nationality == null ? null : nctsreceipt.Session.GetObjectByKey<Country>(
               nctstra.Consignment.ActiveBorderTransportMeans[0].Nationality.Oid);
            }

            // The receipt always gets the NCTSTRA document class from its own session.
            nctsreceipt.DeclarationType = SetDocumentClass(nctsreceipt.Session);

            return Application.CreateDetailView(os, nctsreceipt, true);
        }
        /// <summary>
        /// Builds an unsaved sales Invoice the same way as CreateReceipt. It also copies mass,
        /// goods value, duty amount, border transport mode and the issue date as delivery date.
        /// </summary>
        DetailView CreateInvoice(SimpleActionExecuteEventArgs e) {

            IObjectSpace os_nctstra = Application.CreateObjectSpace(typeof(NCTSTRAHeader));
            var client = litModule.CurrentUserBusinessEnvironmentObject;

            var nctstra = (NCTSTRAHeader)os_nctstra.GetObject(e.SelectedObjects[0]);

            IObjectSpace os = Application.CreateObjectSpace(typeof(lit.Module.BusinessObjects.Sales.Invoice));
            var invoice = os.CreateObject<lit.Module.BusinessObjects.Sales.Invoice>();
            invoice.GoodsDeclaration.MRN = nctstra.MRN;
            invoice.GoodsDeclaration.LRN = nctstra.LRN;
            // The header's GrossMass is converted explicitly to decimal to fit the declaration's
            // mass field.
            invoice.GoodsDeclaration.GrossMass = (decimal)nctstra.GrossMass;
            invoice.GoodsDeclaration.GoodsValue = nctstra.InvoicedAmount;
            invoice.GoodsDeclaration.DutyAmount = nctstra.AmountToBeCovered;

            if (nctstra?.Consignment?.Carrier?.Oid != null) {
                invoice.Customer = invoice.Session.GetObjectByKey<Party>(nctstra.Consignment.Carrier.Oid);
            }
            if ((nctstra?.Consignment?.ActiveBorderTransportMeans?.Count ?? 0) > 0 &&
         nctstra.Consignment.ActiveBorderTransportMeans[0].Code != null) {
                invoice.TransportMeansTypeOfIdentification = invoice.Session.GetObjectByKey<RDTypeOfIdentificationOfMeansOfTransport>(
               nctstra.Consignment.ActiveBorderTransportMeans[0].Code.Code);
                invoice.TransportMeansIdentificationNumber = nctstra.Consignment.ActiveBorderTransportMeans[0].IdentificationNumber ?? "";
                invoice.TransportMeansNationality = nctstra.Consignment.ActiveBorderTransportMeans[0].Nationality == null ? null : invoice.Session.GetObjectByKey<Country>(
               nctstra.Consignment.ActiveBorderTransportMeans[0].Nationality.Oid);
            }

            // The transport mode is looked up by its Code as the key, and only when that code is
            // non-empty.
            if (!string.IsNullOrEmpty(nctstra?.Consignment?.ModeOfTransportAtTheBorder?.Code)) {
                invoice.ModeOfTransport = invoice.Session.GetObjectByKey<RDTransportMode>(nctstra.Consignment.ModeOfTransportAtTheBorder.Code);
            }


            invoice.GoodsDeclaration.DeclarationType = SetDocumentClass(invoice.Session);
            invoice.DeliveryDate = nctstra.IssueDate;

            return Application.CreateDetailView(os, invoice, true);
        }
        /// <summary>
        /// Builds an unsaved GSIRequestShipment from the header, copying its parties, references
        /// and goods lines.
        /// </summary>
        DetailView CreateGSIRequest(SimpleActionExecuteEventArgs e) {

            IObjectSpace os_nctstra = Application.CreateObjectSpace(typeof(NCTSTRAHeader));
            var client = litModule.CurrentUserBusinessEnvironmentObject;

            var nctstra = (NCTSTRAHeader)os_nctstra.GetObject(e.SelectedObjects[0]);

            IObjectSpace os = Application.CreateObjectSpace(typeof(GSIRequestShipment));
            var gsishipment = os.CreateObject<GSIRequestShipment>();
            gsishipment.CustomsDeclarationReferenceNumber = nctstra.MRN;
            gsishipment.CustomsDeclarationDate = nctstra.IssueDate;
            gsishipment.OurReferenceNumber = nctstra.OurReferenceNumber;

            if (nctstra?.Consignment?.Carrier?.Oid != null) {
                gsishipment.Carrier = gsishipment.Session.GetObjectByKey<Party>(nctstra.Consignment.Carrier.Oid);
            }
            // The consignor fills both Consignor and Manufacturer, and below the consignee fills
            // both Consignee and Importer, each as a separate lookup in the shipment's session.
            if (nctstra?.Consignment?.Consignor?.Oid != null) {
                gsishipment.Consignor = gsishipment.Session.GetObjectByKey<Party>(nctstra.Consignment.Consignor.Oid);
                gsishipment.Manufacturer = gsishipment.Session.GetObjectByKey<Party>(nctstra.Consignment.Consignor.Oid);
            }
            if (nctstra?.Consignment?.Consignee?.Oid != null) {
                gsishipment.Consignee = gsishipment.Session.GetObjectByKey<Party>(nctstra.Consignment.Consignee.Oid);
                gsishipment.Importer = gsishipment.Session.GetObjectByKey<Party>(nctstra.Consignment.Consignee.Oid);
            }
            if (nctstra?.Consignment?.Driver?.Oid != null) {
                gsishipment.Driver = gsishipment.Session.GetObjectByKey<ContactPerson>(nctstra.Consignment.Driver.Oid);
            }
            if (nctstra?.Representative?.Oid != null) {
                gsishipment.Representative = gsishipment.Session.GetObjectByKey<Party>(nctstra.Representative.Oid);
            }
            if (nctstra?.RepresentativeContactPerson?.Oid != null) {
                gsishipment.RepresentativeContactPerson = gsishipment.Session.GetObjectByKey<ContactPerson>(nctstra.RepresentativeContactPerson.Oid);
            }



            // Requiring Code here matches the other builders: without a Code on the first
            // transport means, no reference number is copied even if an identification number
            // exists.
            if ((nctstra?.Consignment?.ActiveBorderTransportMeans?.Count ?? 0) > 0 &&
         nctstra.Consignment.ActiveBorderTransportMeans[0].Code != null) {
                gsishipment.TransportMeansReferenceNumber = nctstra.Consignment.ActiveBorderTransportMeans[0].IdentificationNumber ?? "";
            }

            // Only the first house consignment's items become shipment items. Items in any later
            // house consignment are not copied.
            if ((nctstra.Consignment?.HouseConsignment?.Count ?? 0) > 0)
            foreach (var nctsitem in nctstra.Consignment.HouseConsignment[0].ConsignmentItem) {
                // Each new item is created in the session of the shipment's item collection, so it
                // can be added to that collection.
                GSIRequestShipmentItem gsiitem = new GSIRequestShipmentItem(gsishipment.GSIRequestShipmentItem.Session);
                gsiitem.DescriptionOfGoods = nctsitem.DescriptionOfGoods;
                // The commodity code is looked up by its SID, and a missing code stays null.
                gsiitem.CommodityCode = nctsitem.CommodityCode == null ? null : gsishipment.Session.GetObjectByKey<TARICGoodsNomenclature>(nctsitem.CommodityCode.SID);
                gsiitem.NetMass = nctsitem.NetMass;
                // Takes the package count from the first packaging entry only. For example,
                // entries of 10 and 4 give 10, and no entries give 0.
                gsiitem.NumberOfPackages = nctsitem.Packaging.Count > 0 ? nctsitem.Packaging[0].NumberOfPackages : 0;
                gsishipment.GSIRequestShipmentItem.Add(gsiitem);
                gsiitem.Save();
            }

            return Application.CreateDetailView(os, gsishipment, true);
        }
        /// <summary>
        /// Builds an unsaved CMRHeader from the header. Places come from the parties, annexed
        /// documents from every supporting document, and one goods line sums all packages.
        /// </summary>
        DetailView CreateCMR(SingleChoiceActionExecuteEventArgs e) {

            IObjectSpace os = Application.CreateObjectSpace(typeof(NCTSTRAHeader));
            var client = litModule.CurrentUserBusinessEnvironmentObject;

            // The cast lets SelectedObjects be read from the choice action's arguments, just as
            // the other builders receive them.
            var nctstra = (NCTSTRAHeader)os.GetObject(((SimpleActionExecuteEventArgs)e).SelectedObjects[0]);

            IObjectSpace os_cmr = Application.CreateObjectSpace(typeof(CMRHeader));
            var cmrh = os_cmr.CreateObject<CMRHeader>();
            if (nctstra?.Consignment?.Consignor?.Oid != null) {
                cmrh.Consignor = cmrh.Session.GetObjectByKey<Party>(nctstra.Consignment.Consignor.Oid);
            }
            if (nctstra?.Consignment?.Consignee?.Oid != null) {
                cmrh.Consignee = cmrh.Session.GetObjectByKey<Party>(nctstra.Consignment.Consignee.Oid);
            }
            if (nctstra?.Consignment?.Carrier?.Oid != null) {
                cmrh.Carrier = cmrh.Session.GetObjectByKey<Party>(nctstra.Consignment.Carrier.Oid);
            }


            // The place of takeover is the consignor's city and two-letter country code on
            // separate lines. For example, a city of Split in a country with a2Code HR gives
            // "Split", a newline, then "HR". Missing parts become empty strings.
            if (nctstra?.Consignment?.Consignor?.Oid != null) {
                var consignor = cmrh.Session.GetObjectByKey<Party>(nctstra.Consignment.Consignor.Oid);
                cmrh.PlaceOfTakeover = $"{consignor?.CityName ?? ""}{Environment.NewLine}{consignor?.Country?.a2Code ?? ""}";
            } else if (cmrh.Consignor != null) {
                cmrh.PlaceOfTakeover = $"{cmrh.Consignor?.CityName ?? ""}{Environment.NewLine}{cmrh.Consignor?.Country?.a2Code ?? ""}";
            }

            // Always assigned; with no consignee the result is just a newline.
            cmrh.PlaceOfDelivery = $"{cmrh.Consignee?.CityName ?? ""}{Environment.NewLine}{cmrh.Consignee?.Country?.a2Code ?? ""}";

            // The format uses only argument {1}, so each entry is the trimmed reference number and
            // the type code is ignored.
            var fmtsupooradd = "{1}";
            var supoorlist = new List<string>();
            // Reference numbers are gathered from the consignment, each house consignment and each
            // consignment item.
            if (nctstra.Consignment != null) {
                foreach (var nctssuzd in nctstra.Consignment.SupportingDocument) {
                    supoorlist.Add(string.Format(fmtsupooradd, nctssuzd.Type.Code, nctssuzd.ReferenceNumber.Trim()));
                }
                foreach (var nctshouse in nctstra.Consignment.HouseConsignment) {
                    foreach (var nctssuzd in nctshouse.SupportingDocument) {
                        supoorlist.Add(string.Format(fmtsupooradd, nctssuzd.Type.Code, nctssuzd.ReferenceNumber.Trim()));
                    }
                    foreach (var nctsitem in nctshouse.ConsignmentItem) {
                        foreach(var nctssuzd in nctsitem.SupportingDocument) {
                            supoorlist.Add(string.Format(fmtsupooradd, nctssuzd.Type.Code, nctssuzd.ReferenceNumber.Trim()));
                        }
                    }
                }
            }
            // Distinct keeps the first occurrence of each number, so a reference given both at
            // consignment and item level appears once. For example, references "A1", "B2", "A1"
            // give "A1, B2".
            cmrh.AnnexedDocuments = string.Join(", ", supoorlist.Distinct());

            // With "{1}", each packing entry is only the trimmed package-type description.
            var fmtpack = "{1}";
            var packlist = new List<string>();
            var itemlist = new List<string>();
            cmrh.Item.GrossMass = nctstra.GrossMass;
            if ((nctstra.Consignment?.TransportEquipment?.Count??0) > 0) {
                // Marks and numbers take the first transport equipment's container number only.
                cmrh.Item.MarksAndNumbers = nctstra.Consignment.TransportEquipment[0].ContainerIdentificationNumber;
            }
            int cnofpacks = 0;
            if (nctstra.Consignment != null) {
                foreach (var nctshouse in nctstra.Consignment.HouseConsignment) {
                    foreach (var nctsitem in nctshouse.ConsignmentItem) {
                        // Entries with zero packages are skipped, both from the total and from the
                        // packing list. For example, 10 cartons and 5 pallets on one item plus 3
                        // cartons on another total 18, and the method of packing lists cartons and
                        // pallets once each.
                        foreach (var nctspack in nctsitem.Packaging.Where(x => x.NumberOfPackages > 0)) {
                            cnofpacks += nctspack.NumberOfPackages;
                            packlist.Add(string.Format(fmtpack, nctspack.NumberOfPackages, nctspack.TypeOfPackages.Description.Trim()));
                        }
                        // Every item's trimmed goods description is collected, and duplicates are
                        // dropped at the join below.
                        itemlist.Add(nctsitem.DescriptionOfGoods.Trim());
                    }
                }
            }
            cmrh.Item.NumberOfPackages = cnofpacks;
            cmrh.Item.MethodOfPacking = string.Join(Environment.NewLine, packlist.Distinct());
            cmrh.Item.Description = string.Join(", ", itemlist.Distinct());

            return Application.CreateDetailView(os_cmr, cmrh, true);
        }

        /// <summary>
        /// Looks for the DocumentClass with code NCTSTRA in the given session and creates it there
        /// if none exists. A new class is committed together with the document when that object
        /// space is saved.
        /// </summary>
        static DocumentClass SetDocumentClass(DevExpress.Xpo.Session ses) {
            var DocCls = ses.FindObject<DocumentClass>(
                new DevExpress.Data.Filtering.BinaryOperator(nameof(DocumentClass.Code), "NCTSTRA"));
            if (DocCls == null) {
                DocCls = new DocumentClass(ses);
                DocCls.Code = "NCTSTRA";
                DocCls.Desc = "Provozna deklaracija";
            }

            return DocCls;
        }

        /// <summary>
        /// Disposes the component container, and with it both actions, before the base cleanup.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates both actions and registers them on the controller. RequireSingleObject on each
        /// action is what lets the builders read SelectedObjects[0]. ItemIsOperation makes each
        /// choice item run Execute directly, with no persistent selected state.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            ChoiceActionItem choiceActionItem1 = new ChoiceActionItem();
            ChoiceActionItem choiceActionItem2 = new ChoiceActionItem();
            ChoiceActionItem choiceActionItem3 = new ChoiceActionItem();
            ChoiceActionItem choiceActionItem4 = new ChoiceActionItem();
            this.viewG2bMessages = new PopupWindowShowAction(this.components);
            this.SupportingDocument = new SingleChoiceAction(this.components);
            // 
            // viewG2bMessages
            // 
            this.viewG2bMessages.AcceptButtonCaption = null;
            this.viewG2bMessages.CancelButtonCaption = null;
            this.viewG2bMessages.Caption = "Vidi G2b poruke";
            this.viewG2bMessages.Category = "G2B";
            this.viewG2bMessages.ConfirmationMessage = null;
            this.viewG2bMessages.Id = "viewNCTSTRAG2bMessages";
            this.viewG2bMessages.ImageName = "G2B_viewmessages";
            this.viewG2bMessages.SelectionDependencyType = SelectionDependencyType.RequireSingleObject;
            this.viewG2bMessages.TargetObjectsCriteriaMode = TargetObjectsCriteriaMode.TrueForAll;
            this.viewG2bMessages.TargetObjectType = typeof(NCTSTRAHeader);
            this.viewG2bMessages.ToolTip = null;
            this.viewG2bMessages.CustomizePopupWindowParams += new CustomizePopupWindowParamsEventHandler(this.viewG2bMessages_CustomizePopupWindowParams);
            this.viewG2bMessages.Execute += new PopupWindowShowActionExecuteEventHandler(this.viewG2bMessages_Execute);
            // 
            // SupportingDocument
            // 
            this.SupportingDocument.Caption = "Rn./Ptv.";
            this.SupportingDocument.Category = "ObjectsCreation";
            this.SupportingDocument.ConfirmationMessage = null;
            this.SupportingDocument.Id = "CreateNCTSTRASupportingDocument";
            choiceActionItem1.Caption = "Račun";
            choiceActionItem1.Id = "INV";
            choiceActionItem1.ImageName = null;
            choiceActionItem1.Shortcut = null;
            choiceActionItem1.ToolTip = null;
            choiceActionItem2.Caption = "Potvrda";
            choiceActionItem2.Id = "RCP";
            choiceActionItem2.ImageName = null;
            choiceActionItem2.Shortcut = null;
            choiceActionItem2.ToolTip = null;
            choiceActionItem3.Caption = "Sanitarni zahtjev";
            choiceActionItem3.Id = "GSI";
            choiceActionItem3.ImageName = null;
            choiceActionItem3.Shortcut = null;
            choiceActionItem3.ToolTip = null;
            choiceActionItem4.Caption = "CMR";
            choiceActionItem4.Id = "CMR";
            choiceActionItem4.ImageName = null;
            choiceActionItem4.Shortcut = null;
            choiceActionItem4.ToolTip = null;
            this.SupportingDocument.Items.Add(choiceActionItem1);
            this.SupportingDocument.Items.Add(choiceActionItem2);
            this.SupportingDocument.Items.Add(choiceActionItem3);
            this.SupportingDocument.Items.Add(choiceActionItem4);
            this.SupportingDocument.ItemType = SingleChoiceActionItemType.ItemIsOperation;
            this.SupportingDocument.SelectionDependencyType = SelectionDependencyType.RequireSingleObject;
            this.SupportingDocument.ToolTip = "Kreiraj novi popratni dokument.";
            this.SupportingDocument.Execute += new SingleChoiceActionExecuteEventHandler(this.SupportingDocument_Execute);
            // 
            // NCTSTRAListViewControler
            // 
            this.Actions.Add(this.viewG2bMessages);
            this.Actions.Add(this.SupportingDocument);
            this.TargetObjectType = typeof(NCTSTRAHeader);
        }
    }
}
