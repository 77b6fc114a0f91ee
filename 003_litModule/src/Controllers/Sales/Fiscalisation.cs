/*
 * Adds a single-invoice action that fiscalises a saved sales invoice. It first requires saved
 * data, a valid invoice, a non-B2B payment and a readable fiscal certificate, then maps the
 * invoice into a fiscal receipt through FillRacun. When the invoice has no ZKI yet, one is
 * computed, stored with its source data and committed. The invoice is then reloaded in a fresh
 * object space, the receipt rebuilt and the ZKI recomputed; only when that matches the stored
 * value is the receipt sent for a JIR, which is committed in that object space. ShowStatus reports
 * the result as a flyout, and PDV carries one grouped VAT total.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Core;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Utils;
using DevExpress.LookAndFeel;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.XtraEditors;
using lit.Module.BusinessObjects;
using lit.Module.BusinessObjects.Sales;

namespace lit.Module.Controllers.Sales
{
    public class Fiscalisation : ViewController
    {
        /// <summary>
        /// Key under which SetActionEnabled records its vote in the action's Enabled list; the
        /// action is enabled only while every entry in that list is true.
        /// </summary>
        private const string EnabledKey = "Fiscalisation";
        private System.ComponentModel.IContainer components;
        private SimpleAction FiscalisateInvoice;

        public Fiscalisation()
        {
            InitializeComponent();
        }

        protected override void OnActivated()
        {
            base.OnActivated();
            // With this handler attached, an execution started while the view holds unsaved
            // changes is cancelled before FiscalisateInvoice_Execute runs.
            FiscalisateInvoice.Executing += FiscalisateInvoice_Executing;
        }

        private void FiscalisateInvoice_Executing(object sender, CancelEventArgs e)
        {
            if (View.ObjectSpace.IsModified)
            {
                e.Cancel = true;
            }
        }

        protected override void OnViewControlsCreated()
        {
            base.OnViewControlsCreated();
        }

        protected override void OnDeactivated()
        {
            base.OnDeactivated();
            // Drops this controller's entry so a disabled state set here does not stay on the
            // action after the view is left.
            FiscalisateInvoice.Enabled.RemoveItem(EnabledKey);
        }

        private void SetActionEnabled(bool enabled)
        {
            FiscalisateInvoice.Enabled[EnabledKey] = enabled;
        }

        private void ObjectSpace_Reloaded(object sender, EventArgs e)
        {
            SetActionEnabled(true);
        }

        private void ObjectSpace_Committed(object sender, EventArgs e)
        {
            SetActionEnabled(true);
        }

        private void ObjectSpace_ObjectChanged(object sender, ObjectChangedEventArgs e)
        {
            SetActionEnabled(false);
        }

        private void FiscalisateInvoice_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            if (View.ObjectSpace.IsModified)
            {
                XtraMessageBox.Show(UserLookAndFeel.Default, "Snimite promijene prije nastavka!");
                return;
            }

            Boolean _isvalid;
            var _cbeu = litModule.CurrentUserBusinessEnvironmentObject;
            try
            {
                // Validates every object pending save under the Save context. Any exception is
                // only logged and the action ends without a message to the user.
                _isvalid = Validator.RuleSet.ValidateAll(View.ObjectSpace, View.ObjectSpace.GetObjectsToSave(false), DefaultContexts.Save);
            }
            catch (ValidationException ex)
            {
                Tracing.Tracer.LogError(String.Format("FiscalisateInvoice_Execute (ValidationException) {0}", ex));
                return;
            }
            catch (Exception ex2)
            {
                Tracing.Tracer.LogError(String.Format("FiscalisateInvoice_Execute (Exception) {0}", ex2));
                return;
            }

            if (_isvalid == false)
            {
                XtraMessageBox.Show(UserLookAndFeel.Default, "Račun nije ispravan. Ispravite pogreške i probajte ponovo.");
                return;
            }


            lit.Module.BusinessObjects.Sales.Invoice _invoice = View.CurrentObject as lit.Module.BusinessObjects.Sales.Invoice;
            // Same rule as the action's TargetObjectsCriteria: payment code T together with a
            // customer VAT ID is treated as a B2B invoice and is not fiscalised here.
            if ((_invoice.PaymentType.Code == "T") && !String.IsNullOrEmpty(_invoice.CustomerVATID) )
            {
                XtraMessageBox.Show(UserLookAndFeel.Default, "B2B račun podliježe Fiskalizacij 2.0.");
                return;
            }

            System.Security.Cryptography.X509Certificates.X509Certificate2 fiscertificate;

            try
            {
                var _ourcompanyg2bdata = _cbeu.Company.G2BData;
                var _ourcompanyg2bdatacertificatedata = _ourcompanyg2bdata.FiscalCertificate;
                // The certificate content is read from the company data fetched into a new object
                // space and opened with FisCertPwd. Any failure, such as a missing file or a wrong
                // password, is logged and reported, and the action stops.
                var _notencryptedcert = Application.CreateObjectSpace(typeof(OurCompanyG2BData)).GetObject<OurCompanyG2BData>(_ourcompanyg2bdata).FiscalCertificate;
                fiscertificate = new System.Security.Cryptography.X509Certificates.X509Certificate2(_notencryptedcert.Content, _cbeu.Company.G2BData.FisCertPwd);
            }
            catch (Exception ex)
            {
                Tracing.Tracer.LogError(String.Format("FiscalisateInvoice_Execute (Exception) {0}", ex));
                XtraMessageBox.Show(UserLookAndFeel.Default, "Greška prilikom pristupa fiskalnom certifikatu.");
                return;
            }


            Raverus.FiskalizacijaDEV.Schema.RacunType rn = new Raverus.FiskalizacijaDEV.Schema.RacunType();

            Clients.FiscalClient fsc = new Clients.FiscalClient(fiscertificate, _cbeu.Company.G2BData.FiscalModeIsTest);

            // On the first run the invoice has no ZKI, so the receipt is built with an empty
            // ZastKod.
            FillRacun(rn, _invoice);

            // The ZKI is computed only once. A later run reuses the stored value, so invoice data
            // edited since then is caught by the comparison below instead of being signed again.
            if (String.IsNullOrWhiteSpace(_invoice.ZKI))
            {
                _invoice.ZKIData = fsc.getZKIData(rn);
                _invoice.ZKI = fsc.ZKI(fiscertificate, rn);
                _invoice.Save();
            }

            // Commits the new ZKI and ZKIData before anything is sent, so the check below reads
            // persisted values.
            View.ObjectSpace.CommitChanges();

            // A separate object space loads the invoice as stored in the database rather than the
            // in-memory copy.
            IObjectSpace nOS = Application.CreateObjectSpace(typeof(lit.Module.BusinessObjects.Sales.Invoice));
            lit.Module.BusinessObjects.Sales.Invoice _invoice2 = nOS.FindObject<lit.Module.BusinessObjects.Sales.Invoice>(new BinaryOperator("Oid", _invoice.Oid));


            // If the reload finds nothing or its ZKI differs from the in-memory one, nothing is
            // sent and no message is shown; the view is only refreshed.
            if (_invoice2 != null && _invoice2.ZKI == _invoice.ZKI)
            {

                Raverus.FiskalizacijaDEV.Schema.RacunType rn2 = new Raverus.FiskalizacijaDEV.Schema.RacunType();

                FillRacun(rn2, _invoice2);

                string newZKI = fsc.ZKI(fiscertificate, rn2);
                string oldZKI = _invoice2.ZKI;

                // For example, unchanged data gives the same ZKI and the receipt is sent. A total
                // edited after the ZKI was stored gives a different one and takes the error
                // branch.
                if (newZKI == oldZKI)
                {
                    try
                    {
                        // The JIR is committed through nOS only when Fiscalize returns; on an
                        // exception nOS stays uncommitted and the error is shown for ten seconds.
                        _invoice2.JIR = fsc.Fiscalize(rn2, Application);
                        nOS.CommitChanges();
                        ShowStatus($"{"Dodijeljen JIR"} {_invoice2.JIR}", InformationType.Success);
                    }
                    catch (Exception ex)
                    {
                        Tracing.Tracer.LogError(String.Format("FiscalisateInvoice_Execute (Exception) {0}", ex));
                        ShowStatus($"Dodjela JIR-a nije uspjela \n {ex.Message}", InformationType.Error);

                    }
                }
                else
                {
                    ShowStatus($"Dodjela JIR-a nije uspjela \n {"ZKI računa ne odgovara podacima računa."}", InformationType.Error);

                    // Logs both ZKIs and both source strings so the field that changed can be
                    // found.
                    StringBuilder _sb = new StringBuilder();
                    _sb.AppendLine("Dodjela JIR-a nije uspjela. ZKI računa ne odgovara podacima računa.");
                    _sb.AppendFormat("ZKI (originalna/trenutna): {0}/{1}", oldZKI, newZKI);
                    _sb.AppendLine();
                    _sb.AppendFormat("Podaci za ZKI (originalni): {0}", _invoice2.ZKIData);
                    _sb.AppendLine();
                    _sb.AppendFormat("Podaci za ZKI (trenutni)  : {0}", fsc.getZKIData(rn2));
                    _sb.AppendLine();

                    Tracing.Tracer.LogError(String.Format("FiscalisateInvoice_Execute (JIR) {0}", _sb.ToString()));
                }
            }

            // Refreshes so the view shows the JIR that was committed in the other object space.
            View.RefreshDataSource();
            View.Refresh();
        }

        /// <summary>
        /// Shows a flyout that lasts 2000 ms, or 10000 ms for errors. Types other than Error and
        /// Success get neither a caption nor a Type.
        /// </summary>
        private void ShowStatus(string msg, InformationType status)
        {
            MessageOptions opts = new MessageOptions();
            opts.Duration = 2000;
            opts.Message = msg;
            opts.Web.Position = InformationPosition.Right;
            switch (status)
            {
                case InformationType.Error:
                    opts.Win.Caption = CaptionHelper.GetLocalizedText("Messages", "Error");
                    opts.Type = InformationType.Error;
                    opts.Duration = 10000;
                    break;
                case InformationType.Success:
                    opts.Win.Caption = CaptionHelper.GetLocalizedText("Messages", "Success");
                    opts.Type = InformationType.Success;
                    break;
            }
            opts.Win.Type = WinMessageType.Flyout;
            Application.ShowViewStrategy.ShowMessage(opts);
        }

        /// <summary>
        /// Copies invoice data into the receipt fields. It throws "Neispravan broj računa." when
        /// the reference number cannot be split, and otherwise lets null references from missing
        /// related objects propagate to the caller.
        /// </summary>
        private void FillRacun(Raverus.FiskalizacijaDEV.Schema.RacunType rn, lit.Module.BusinessObjects.Sales.Invoice inv)
        {
            #region Broj računa

            try
            {
                if (String.IsNullOrWhiteSpace(inv?.Type?.RefNumExpSep))
                {
                    throw new Exception("Neispravan broj računa.");
                }

                // Splits on the first character of RefNumExpSep. For example, "15-POS1-1" with "-"
                // gives "15", "POS1" and "1"; parts beyond the third are ignored.
                string[] _broj = inv.ReferenceNumber.Split(inv.Type.RefNumExpSep.ToCharArray()[0]);
                rn.BrRac = new Raverus.FiskalizacijaDEV.Schema.BrojRacunaType();
                rn.BrRac.BrOznRac = _broj[0].Trim();
                rn.BrRac.OznPosPr = _broj[1].Trim();
                rn.BrRac.OznNapUr = _broj[2].Trim();
            }
            catch (Exception)
            {
                // Any failure above, including a reference number with fewer than three parts, is
                // reported as the same invalid-number error.
                throw new Exception("Neispravan broj računa.");
            }

            #endregion

            #region Datum Vrijeme

            rn.DatVrijeme = Raverus.FiskalizacijaDEV.PopratneFunkcije.Razno.FormatirajDatumVrijeme(inv.IssueDate);

            #endregion

            #region IznosMarza

            rn.IznosMarza = null;

            #endregion

            #region IznosUkupno

            // Two decimals with a dot regardless of the user's culture: 1234.5 becomes "1234.50".
            rn.IznosUkupno = inv.TaxInclusiveAmount.ToString("#0.00", System.Globalization.CultureInfo.InvariantCulture);

            #endregion

            #region PDV

            string[] pdvcat = new String[] { "S", "Z" };
            string[] oslpdvcat = new String[] { "AE", "E", "G", "K" };
            string[] nepodpdvcat = new String[] { "O", "X" };

            // Only lines whose tariff scheme code is VAT are grouped, by category code and rate. A
            // group with no category code is filed as X. Example: S lines at 25% with bases 100
            // and 50 and taxes 25 and 12.5 give PDV("S", 25, 150, 37.5).
            List<PDV> pdvlist = inv.InvoiceLine.Where(x => x.TaxTariff.Scheme.Code == "VAT").GroupBy(t => new { t?.TaxTariff?.Category?.Code, t.TaxPercent }).Select(t => new PDV(t.Key?.Code ?? "X", t.Key.TaxPercent, t.Sum(ta => ta.LineExtensionAmount), t.Sum(ta => ta.TaxAmount))).ToList();

            // Once any S or Z group exists, the Pdv list is filled with the S and Z groups only;
            // exempt and not-subject ones are reported in their own totals below.
            if (pdvlist.Count(x => pdvcat.Contains(x.Category)) > 0)
            {
                rn.Pdv = new List<Raverus.FiskalizacijaDEV.Schema.PorezType>();

                Raverus.FiskalizacijaDEV.Schema.PorezType porezType;
                foreach (var pdv_cat in pdvlist.Where(x => pdvcat.Contains(x.Category)))
                {
                    porezType = new Raverus.FiskalizacijaDEV.Schema.PorezType();
                    porezType.Osnovica = pdv_cat.Osnovica.ToString("#0.00", System.Globalization.CultureInfo.InvariantCulture);
                    porezType.Stopa = pdv_cat.Stopa.ToString("#0.00", System.Globalization.CultureInfo.InvariantCulture);
                    porezType.Iznos = pdv_cat.Iznos.ToString("#0.00", System.Globalization.CultureInfo.InvariantCulture);
                    rn.Pdv.Add(porezType);
                }
            }
            else
            {
                rn.Pdv = null;
            }

            // Exempt groups are reported only as the sum of their bases. Groups whose category is
            // in none of the three arrays appear in no total.
            if (pdvlist.Count(x => oslpdvcat.Contains(x.Category)) > 0)
            {
                rn.IznosOslobPdv = pdvlist.Where(x => oslpdvcat.Contains(x.Category)).Sum(x => x.Osnovica).ToString("#0.00", System.Globalization.CultureInfo.InvariantCulture);
            }
            else
            {
                rn.IznosOslobPdv = null;
            }

            if (pdvlist.Count(x => nepodpdvcat.Contains(x.Category)) > 0)
            {
                rn.IznosNePodlOpor = pdvlist.Where(x => nepodpdvcat.Contains(x.Category)).Sum(x => x.Osnovica).ToString("#0.00", System.Globalization.CultureInfo.InvariantCulture);
            }
            else
            {
                rn.IznosNePodlOpor = null;
            }

            #endregion

            #region NakDost

            rn.Naknade = null;

            #endregion

            #region NakNaRac

            rn.Pnp = null;

            #endregion

            #region NacinPlac

            // A code outside these five leaves NacinPlac as the new RacunType set it.
            switch (inv.PaymentType.Code.Trim())
            {
                case "G":
                    rn.NacinPlac = Raverus.FiskalizacijaDEV.Schema.NacinPlacanjaType.G;
                    break;
                case "C":
                    rn.NacinPlac = Raverus.FiskalizacijaDEV.Schema.NacinPlacanjaType.C;
                    break;
                case "K":
                    rn.NacinPlac = Raverus.FiskalizacijaDEV.Schema.NacinPlacanjaType.K;
                    break;
                case "O":
                    // ostalo
                    rn.NacinPlac = Raverus.FiskalizacijaDEV.Schema.NacinPlacanjaType.O;
                    break;
                case "T":
                    rn.NacinPlac = Raverus.FiskalizacijaDEV.Schema.NacinPlacanjaType.T;
                    break;
                default:
                    break;
            }

            #endregion

            #region NakDost

            //ZA NAKNADNU DOSTAVU
            rn.NakDost = inv.FisSubDlv;

            #endregion

            #region OIB

            // Drops a two-character prefix, so "HR12345678901" gives "12345678901"; the VAT ID
            // must have at least two characters.
            rn.Oib = inv.SellerSupplierPartyVATID.Substring(2).Trim();

            #endregion

            #region OibOper

            rn.OibOper = inv.Employee.NatId;

            #endregion

            #region OznSlijed

            // Levels other than Office and Device leave OznSlijed unset.
            switch (inv.Type.TraceabilityLevel)
            {
                case TraceabilityLevel.Office:
                    rn.OznSlijed = Raverus.FiskalizacijaDEV.Schema.OznakaSlijednostiType.P;
                    break;
                case TraceabilityLevel.Device:
                    rn.OznSlijed = Raverus.FiskalizacijaDEV.Schema.OznakaSlijednostiType.N;
                    break;
                default:
                    break;
            }

            #endregion

            #region ParagonBrRac

            rn.ParagonBrRac = null;

            #endregion

            #region SpecNamj

            rn.SpecNamj = null;

            #endregion

            #region OibPrimateljaRacuna

            rn.OibPrimateljaRacuna = FillOibPrimateljaRacuna(inv);

            #endregion


            rn.USustPdv = true;

            // Empty when the ZKI is being computed; on the second build it carries the stored ZKI.
            rn.ZastKod = inv.ZKI;

        }

        /// <summary>
        /// Returns the recipient's 11-character ID only for a Croatian legal-entity customer on
        /// payment types other than O and T. Otherwise it returns null.
        /// </summary>
        private string FillOibPrimateljaRacuna(lit.Module.BusinessObjects.Sales.Invoice inv)
        {
            switch (inv.PaymentType.Code.Trim())
            {
                case "O":
                    return null;

                case "T":
                    return null;

                default:
                    if (inv.Customer is null)
                    {
                        return null;
                    }
                    break;
            }

            if (inv.Customer.IsPerson)
            {
                return null;
            }

            if ((inv?.Customer?.Country?.a2Code ?? "") != "HR")
            {
                return null;
            }

            // Padding keeps the Substring calls below in range even for short or missing IDs.
            var _customerofficialid = (inv.CustomerNATID ?? "").Trim().PadRight(11);
            var _customervatid = (inv.CustomerVATID ?? "").Trim().PadRight(13);

            // "HR12345678901" gives "12345678901". A short ID such as "HR123" gives "123" followed
            // by spaces.
            if (_customervatid.Substring(0, 2) == "HR")
            {
                return _customervatid.Substring(2, 11);
            }

            // An empty official ID pads to eleven spaces, which counts as whitespace, so null is
            // returned.
            if ((inv?.Customer?.Country?.a2Code ?? "") == "HR" && !string.IsNullOrWhiteSpace(_customerofficialid))
            {
                return _customerofficialid;
            }

            return null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The criteria hide the action for B2B invoices, matching the check in
        /// FiscalisateInvoice_Execute. RequireSingleObject gives Execute exactly one current
        /// invoice.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            FiscalisateInvoice = new SimpleAction(components);
            FiscalisateInvoice.ActionMeaning = ActionMeaning.Accept;
            FiscalisateInvoice.Caption = "Fiskalizacija";
            FiscalisateInvoice.Category = "Processing";
            FiscalisateInvoice.ConfirmationMessage = "Da li želite fiskalizirati ovaj račun ?";
            FiscalisateInvoice.Id = "b8d9be42-3297-4ba3-8751-2fc7510ef24e";
            FiscalisateInvoice.SelectionDependencyType = SelectionDependencyType.RequireSingleObject;
            FiscalisateInvoice.TargetObjectsCriteria = "Not(PaymentType.Code == 'T' && Not IsNullOrEmpty(CustomerVATID))";
            FiscalisateInvoice.TargetObjectType = typeof(lit.Module.BusinessObjects.Sales.Invoice);
            FiscalisateInvoice.ToolTip = null;
            FiscalisateInvoice.Execute += new SimpleActionExecuteEventHandler(FiscalisateInvoice_Execute);
            Actions.Add(FiscalisateInvoice);
            TargetObjectType = typeof(lit.Module.BusinessObjects.Sales.Invoice);
        }
    }

    /// <summary>
    /// One VAT group as built in FillRacun: Category is the tax category code, Stopa the rate,
    /// Osnovica the summed line amounts and Iznos the summed tax.
    /// </summary>
    public struct PDV
    {
        public PDV(string category, decimal stopa, decimal osnovica, decimal iznos)
        {
            Category = category;
            Stopa = stopa;
            Osnovica = osnovica;
            Iznos = iznos;
        }

        public string Category { get; set; }
        public decimal Stopa { get; set; }
        public decimal Osnovica { get; set; }
        public decimal Iznos { get; set; }
    }
}
