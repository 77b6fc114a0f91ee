/*
 * Implements the invoice header of a persisted sales document. It defaults a new invoice from the
 * current user's business environment and its chosen InvoiceType. It keeps stored totals
 * recomputed from the InvoiceLine items plus header-level charge and allowance. The first save
 * numbers the invoice through a sequence generator. The payment type and customer VAT ID set a
 * fiscalisation type and an eInvoice flag. Setters for Type, PaymentType, Customer, CustomerVATID,
 * SellerSupplierParty, Employee and Profile cascade defaults into dependent fields only while the
 * object is neither loading nor saving, so stored values are never rewritten when read back.
 * Changes to the line collection trigger renumbering and a refresh of every total and of the
 * generated Note.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Editors;
using lit.Module.Generators;
using lit.Module.Utils;

namespace lit.Module.BusinessObjects.Sales
{
	// Deletion is allowed only while the invoice has no JIR or ZKI, its ReferenceNumber is empty
	// or exactly '#', and neither a cash register transaction nor an eDelivery record is linked.
	// Save requires the employee's NatId, an empty JIR and a non-zero TaxInclusiveAmount. HR-BR-4
	// is only a warning, raised for eInvoice documents with a positive PayableAmount and no
	// Payment.DueDate. Once ZKI is set, the listed detail items become read-only. Once
	// ReferenceNumber is set, Type becomes read-only.
	[NavigationItem("Commercial")]
	[DevExpress.ExpressApp.DC.XafDisplayName("Invoice")]
	[DefaultProperty("ReferenceNumber")]

	[RuleCriteria("Invoice-HasFiscalStatus-Delete", DefaultContexts.Delete, "IsNullOrEmpty(JIR) && IsNullOrEmpty(ZKI)", "Račun ne smije imati kreiran ZKI ili JIR.", SkipNullOrEmptyValues = false)]
	[RuleCriteria("Invoice-HasReferenceNumber-Delete", DefaultContexts.Delete, "IsNullOrEmpty(ReferenceNumber) || (ReferenceNumber = '#')", "Račun ima dodijeljen broj", SkipNullOrEmptyValues = false)]
	[RuleCriteria("Invoice-HasCashRegisterTransaction-Delete", DefaultContexts.Delete, "IsNullOrEmpty(CashRegisterTransaction)", "Račun ne smije biti vezan na blagajnički dokument.", SkipNullOrEmptyValues = false)]
	[RuleCriteria("Invoice-eDeliveryStatus-Delete", DefaultContexts.Delete, "IsNull(eDelivery)", "Račun ne smije imati kreiran zapis u eDostavi.", SkipNullOrEmptyValues = false)]

	[RuleCriteria("Invoice-EmployeeNatId-Save", DefaultContexts.Save, "Not IsNullOrEmpty(Employee.NatId)", "OIB osobe koja je izdala račun je obavezan podatak.", SkipNullOrEmptyValues = false)]
	[RuleCriteria("Invoice-HasFiscalStatus-Save", DefaultContexts.Save, "IsNullOrEmpty(JIR)", "Račun ne smije imati kreiran JIR.", SkipNullOrEmptyValues = false)]
	[RuleCriteria("Invoice-IsZero-Save", DefaultContexts.Save, "TaxInclusiveAmount != 0", "Iznos računa mora biti različit od 0", SkipNullOrEmptyValues = false)]

	[RuleCriteria("einvoice-HR-BR-4", DefaultContexts.Save,
		"Not Isnull(Payment.DueDate)",
		TargetCriteria = "eInvoice && PayableAmount>0",
		CustomMessageTemplate = "[HR-BR-4] - U slučaju pozitivnog iznosa koji dospijeva na plaćanje(BT-115), datum dospijeća plaćanja(BT-9) mora biti naveden",
		Name = "HR-BR-4",
		ResultType = ValidationResultType.Warning,
        UsedProperties = "Payment.DueDate",
		SkipNullOrEmptyValues = false
		)]

	[Appearance("Invoice-HasFiscalStatus", AppearanceItemType = "Action", TargetItems = "Delete", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Show, Criteria = "Not IsNullOrEmpty(JIR) || Not IsNullOrEmpty(ZKI)")]
	[Appearance("Invoice-HasZKI", AppearanceItemType = "ViewItem", TargetItems = "ReferenceNumber,IssueDate,SellerSupplierPartyVATID,FiscalDeviceCode,FiscalOfficeCode,InvoiceLine,PaymentType,Type", Context = "DetailView", Criteria = "Not IsNullOrEmpty(ZKI)", Enabled = false)]
	[Appearance("Invoice-HasReferenceNumber", AppearanceItemType = "ViewItem", TargetItems = "Type", Context = "DetailView", Criteria = "Not IsNullOrEmpty(ReferenceNumber)", Enabled = false)]
	public class Invoice : BaseObject, IFiscalInvoice, IFiscalOperater, IFiscalOU, IFiscalDev, IeInvoiceProfile
	{

		// Created on the first call to GenerateReferenceNumber and reused by later calls on the
		// same instance, keeping the sequence name it was built with.
		private SequenceIdGenerator ReferenceNumberGenerator;

		// Result of formatting Type.SeqIdExp with the issue date and the organisational unit's
		// fiscal office code; it names the sequence that numbers this invoice.
		private string sequenceName;


		// All defaulting happens in AfterConstruction, which XPO runs only for newly created
		// objects, so loaded invoices keep their stored values.
		public Invoice(Session session)
		  : base(session)
		{
		}
		// Order matters here. Payment must exist before Payment.IBAN and AdjustTypeData use it.
		// IssueDate must be set before AdjustTypeData derives the due date from it.
		// OrganisationalUnit must be assigned before FiscalOfficeCode reads it.
		public override void AfterConstruction()
		{
			base.AfterConstruction();
			// Both aggregated child objects are created in this invoice's session, and each gets a
			// Header pointer back to this invoice.
			GoodsDeclaration = new InvoiceGoodsDeclaration(Session);
			GoodsDeclaration.Header = this;
			Payment = new InvoicePayment(Session);
			Payment.Header = this;

			// When no business environment is available, the whole block is skipped. The invoice
			// then only receives IssueDate, currency, type, document type and type code, and its
			// company, employee, seller and fiscal codes stay empty.
			CurrentUserBusinessEnvironment userBusinessEnvironment = litModule.CurrentUserBusinessEnvironmentObject;
			IssueDate = DateTime.Now.Trim(10000000L);
			if (userBusinessEnvironment != null)
			{

				// This city is replaced a few lines below, where the organisational unit's city
				// takes precedence.
				if (userBusinessEnvironment.Company?.BasicData != null)
					IssuePlace = userBusinessEnvironment.Company.BasicData.CityName;

				// Each reference is re-fetched by Oid through this invoice's Session, because XPO
				// objects may only reference objects from the same session.
				if (userBusinessEnvironment.Employee != null)
					Employee = Session.GetObjectByKey<OurEmployee>(userBusinessEnvironment.Employee.Oid);
				if (userBusinessEnvironment.Company != null)
					Company = Session.GetObjectByKey<OurCompany>(userBusinessEnvironment.Company.Oid);
				if (userBusinessEnvironment.OrganisationalUnit != null)
					OrganisationalUnit = Session.GetObjectByKey<OurOrganisationalUnit>(userBusinessEnvironment.OrganisationalUnit.Oid);
				// Assigning through the setter also copies the seller's name, address, country and
				// VAT ID into the snapshot fields, since the object is not loading or saving here.
				if (userBusinessEnvironment.Company != null)
					SellerSupplierParty = Session.GetObjectByKey<Party>(userBusinessEnvironment.Company.BasicData.Oid);

				HRObracunPDVPoNaplati = userBusinessEnvironment?.Company?.G2BData?.HRObracunPDVPoNaplati ?? false;

				// The first non-null city wins, in this order: organisational unit, company, then
				// an empty string. For example, a unit in Split and a company in Zagreb give
				// "Split".
				IssuePlace = userBusinessEnvironment?.OrganisationalUnit?.CityName ?? userBusinessEnvironment?.Company?.BasicData?.CityName ?? "";

				// The office code comes from the organisational unit assigned above when it is not
				// blank. Otherwise it is the company's G2BData code when that is not blank, else
				// "1".
				FiscalOfficeCode = !string.IsNullOrWhiteSpace(OrganisationalUnit?.FiscalOfficeCode ?? "") ? OrganisationalUnit?.FiscalOfficeCode :
					(!string.IsNullOrWhiteSpace(userBusinessEnvironment?.Company?.G2BData?.FiscalOfficeCode ?? "") ? userBusinessEnvironment.Company.G2BData.FiscalOfficeCode : "1");
				// A blank or missing company device code falls back to "1".
				FiscalDeviceCode = string.IsNullOrWhiteSpace(userBusinessEnvironment?.Company?.G2BData?.FiscalDeviceCode ?? "") ? "1" : 
					userBusinessEnvironment?.Company?.G2BData?.FiscalDeviceCode;

				// A company without an IBAN leaves the payment IBAN as an empty string rather than
				// null.
				Payment.IBAN = userBusinessEnvironment?.Company?.IBAN ?? "";

				HRObracunPDVPoNaplati = userBusinessEnvironment?.Company?.G2BData?.HRObracunPDVPoNaplati ?? false;

			}

			// The currency is looked up by its a3Code. If no such row exists, DocumentCurrency
			// stays null and the required-field rules stop the save.
			DocumentCurrency = Session.FindObject<Currency>(new BinaryOperator("a3Code", "EUR"));
			// Takes a type found by FindObject whose Code is not empty; the criteria do not set
			// which one that is when several match. The Type setter itself already runs
			// AdjustTypeData for the found value.
			Type = Session.FindObject<InvoiceType>(new BinaryOperator("Code", "", BinaryOperatorType.NotEqual));
			
			AdjustTypeData();

			DocumentType = eDocumentType.Invoice;

			// The type code is looked up by a fixed code. It is null when no matching row exists,
			// and it is only required on save for eInvoice documents.
			InvoiceTypeCode = Session.FindObject<TypeOfDocument>(new BinaryOperator("Code", "380"));

		}
		// Copies defaults from Type: payment type, profile, due days, due date, creditor model and
		// the payment means with code "30". With no Type, all of these are cleared. Setting
		// PaymentType here re-runs SetInvoiceIndicators, and setting Profile copies the profile's
		// Customization. The lookups treat the codes of the Type's PaymentType and Profile as
		// primary keys.
		private void AdjustTypeData()
		{
			// Recreates Payment when it is missing, because every branch below writes into it.
			if (Payment == null)
				Payment = new InvoicePayment(Session);
			
			if (Type != null)
			{
				if (Type.PaymentType != null)
					PaymentType = Session.GetObjectByKey<FiscalPaymentType>(Type.PaymentType.Code);
				if (Type.Profile != null)
					Profile = Session.GetObjectByKey<UBLProfileID>(Type.Profile.Code);

				// The due date is computed once, at the moment Type is applied. For example, an
				// IssueDate of 1 March and a DueDay of 15 give 16 March. The IssueDate setter does
				// nothing extra, so a later change of IssueDate leaves DueDate where it was.
				Payment.DueDays = Type.DueDay;
				Payment.DueDate = IssueDate.AddDays(Payment.DueDays);
				Payment.CreditorModel = Type.CreditorModel;
				Payment.PaymentMeans = Session.FindObject<PaymentMeans>(new BinaryOperator("Code", "30"));
			}
			else
			{
				// With no type, the due date equals the issue date and DueDays is 0.
				PaymentType = null;
				Profile = null;
				Payment.DueDays = 0;
				Payment.DueDate = IssueDate;
				Payment.CreditorModel = "";
				Payment.PaymentMeans = null;
			}
		}
		// Numbering happens only while ReferenceNumber is blank, so a saved invoice keeps its
		// number on later saves. A value such as '#' is not blank and is never replaced.
		protected override void OnSaving()
		{
			base.OnSaving();
			if (string.IsNullOrWhiteSpace(ReferenceNumber))
			{
				// The creditor reference and payment description both read ReferenceNumber, so
				// they must run after it is generated. If generation failed, they throw on the
				// null number, log the error and leave Payment unchanged.
				GenerateReferenceNumber();
				UpdateCreditorReferenceText(true);
				UpdatePaymentDescriptionText(true);
			}

		}

		// Builds the sequence name and draws the next id from the generator. It then formats
		// Type.RefNumExp with {0} the id, {1} the office code, {2} "1" and {3} the separator ("/"
		// when RefNumExpSep is null). For example, the pattern "{0}{3}{1}{3}{2}" with id 42 and
		// office "PP1" gives "42/PP1/1". Any exception, such as a null Type or a bad pattern, is
		// logged and swallowed, leaving ReferenceNumber untouched.
		public void GenerateReferenceNumber()
		{
		// Passed as format argument {2} of RefNumExp.
		string number = "1";
			try
			{
				// Format argument {0} is the IssueDate, so SeqIdExp can split sequences by date
				// parts. Argument {1} is the office code, or "" when there is no organisational
				// unit.
				sequenceName = string.Format(Type.SeqIdExp, IssueDate, OrganisationalUnit?.FiscalOfficeCode ?? "");

				// The generator is built from the first sequence name only. Later calls on this
				// instance keep drawing from that same sequence.
				if (ReferenceNumberGenerator == null)
					ReferenceNumberGenerator = new SequenceIdGenerator(sequenceName, Session);
				long num = ReferenceNumberGenerator.GenerateId();
				// An id of 0 is treated as "no number", and ReferenceNumber keeps its previous
				// value.
				if (num != 0L)
					ReferenceNumber = string.Format(Type.RefNumExp, new object[] { num, OrganisationalUnit?.FiscalOfficeCode ?? "", number, (Type?.RefNumExpSep ?? "/") });

			}
			catch (Exception ex)
			{
				// Failures are only logged, so the save continues without a reference number.
				Tracing.Tracer.LogError("Invoice.GenerateReferenceNumber {0}", new object[] { ex });
			}
		}

		// Evaluates the InvoiceLine.Count criteria on this object and writes the result straight
		// into the backing field. A false forceChangeEvents raises no change notification, which
		// lets property getters call it freely. Convert.ToInt32 turns a null result into 0.
		public void UpdateItemsCount(bool forceChangeEvents)
		{
			int? oldTotalNumberOfItems = _TotalNumberOfItems;
			_TotalNumberOfItems = Convert.ToInt32(Evaluate(CriteriaOperator.Parse("InvoiceLine.Count")));
			if (forceChangeEvents)
				OnChanged(nameof(TotalNumberOfItems), oldTotalNumberOfItems, this._TotalNumberOfItems);
		}
		// Rebuilds the sum of every line's LineExtensionAmount from zero and writes it straight
		// into the backing field. With no lines the total is 0. Only forceChangeEvents=true
		// notifies listeners.
		public void UpdateLineExtensionAmount(bool forceChangeEvents)
		{
			decimal? num = _LineExtensionAmount;
			_LineExtensionAmount = new decimal();
			foreach (InvoiceItem item in (IEnumerable<InvoiceItem>)InvoiceLine)
			{
				_LineExtensionAmount += item.LineExtensionAmount;
			}
			if (forceChangeEvents)
			{
				OnChanged(nameof(LineExtensionAmount), num, _LineExtensionAmount);
			}
		}
		// Computes the sum of every line's TaxExclusiveAmount, plus the header ChargeAmount, minus
		// the header AllowanceAmount. For example, lines of 100 and 50, a charge of 10 and an
		// allowance of 5 give 155.
		public void UpdateTaxExclusiveAmount(bool forceChangeEvents)
		{
			decimal? num = _TaxExclusiveAmount;
			_TaxExclusiveAmount = new decimal();
			foreach (InvoiceItem item in (IEnumerable<InvoiceItem>)InvoiceLine)
			{
				_TaxExclusiveAmount += item.TaxExclusiveAmount;
			}

            // The header charge and allowance enter here without tax. Their tax is added
            // separately in UpdateTaxAmount and UpdateTaxInclusiveAmount.
            _TaxExclusiveAmount += this.ChargeAmount - this.AllowanceAmount;

            if (forceChangeEvents)
			{
				OnChanged(nameof(TaxExclusiveAmount), num, _TaxExclusiveAmount);
			}
		}
		// Adds the header-level tax to the line taxes. The charge and the allowance are each taxed
		// at their own tariff's Rate percent and rounded to 2 decimals before combining.
		public void UpdateTaxAmount(bool forceChangeEvents)
		{
			decimal? num = _TaxAmount;
			// A null tariff makes the lifted product null, so ?? turns that part into 0. For
			// example, a charge of 10 at rate 25 adds 2.50, and an allowance of 4 at rate 13
			// subtracts 0.52, for a net 1.98 on top of the line taxes. Math.Round on decimals
			// rounds midpoints to even by default, so 0.125 becomes 0.12.
			decimal taxAmountTotal = new decimal();
			foreach (InvoiceItem item in (IEnumerable<InvoiceItem>)InvoiceLine)
			{
				taxAmountTotal += item.TaxAmount;
			}

			// Dodaj razliku iz doplate i popusta

            _TaxAmount = taxAmountTotal + (Math.Round((ChargeAmount * (this.ChargeTaxTariff?.Rate) / 100) ?? 0m, 2) - Math.Round((AllowanceAmount * (this.AllowanceTaxTariff?.Rate) / 100) ?? 0m, 2));

            if (forceChangeEvents)
			{
				OnChanged(nameof(TaxAmount), num, _TaxAmount);
			}
		}
		// Mirrors UpdateTaxAmount and UpdateTaxExclusiveAmount. The result is the line gross
		// amounts, plus the charge and its rounded tax, minus the allowance and its rounded tax.
		// For example, lines of 125, a charge of 10 at rate 25 and no allowance give 125 + 10 +
		// 2.50 = 137.50.
		public void UpdateTaxInclusiveAmount(bool forceChangeEvents)
		{
			
			// Holds the previous total so the change event can report old and new values.
			decimal @taxAmount = _TaxInclusiveAmount;
			decimal taxinclusiveAmountTotal = new decimal();
			foreach (InvoiceItem item in (IEnumerable<InvoiceItem>)InvoiceLine)
			{
				taxinclusiveAmountTotal += item.TaxInclusiveAmount;
			}

            // The header rounding matches UpdateTaxAmount, so this total stays consistent with
            // TaxExclusiveAmount plus TaxAmount at the header level.
            _TaxInclusiveAmount = taxinclusiveAmountTotal + (ChargeAmount + Math.Round((ChargeAmount * (this.ChargeTaxTariff?.Rate) / 100) ?? 0m, 2) - this.AllowanceAmount - Math.Round((AllowanceAmount * (this.AllowanceTaxTariff?.Rate) / 100) ?? 0m, 2));

            if (forceChangeEvents)
				OnChanged(nameof(TaxInclusiveAmount), @taxAmount, this._TaxInclusiveAmount);
		}
		// Writes the distinct exemption texts of all lines, one per line, directly into the Note
		// backing field. This replaces whatever text Note held, and only forceChangeEvents=true
		// notifies listeners.
		public void UpdateTaxExemptionText(bool forceChangeEvents)
		{
			string oldValue = this._Note;
			// Null lines, null tariffs and missing texts all become "". GroupBy then keeps one
			// entry per distinct trimmed text, in order of first appearance, so duplicates across
			// lines appear once.
			string[] exemptionTexts = this.InvoiceLine.Select(x => x?.TaxTariff?.ExemptionText?.Trim() ?? "").GroupBy(x => x).Select(x => x.Key).ToArray();
            _Note = string.Join("\n", exemptionTexts);
			// In multiline mode, this drops whitespace runs that start at a line start and end at
			// a line end, together with the line breaks that follow them.
			_Note = Regex.Replace(_Note, @"^\s+$[\r\n]*", string.Empty, System.Text.RegularExpressions.RegexOptions.Multiline);
			if (forceChangeEvents)
				this.OnChanged(nameof(Note), oldValue, this.Note);
		}
		// Same text as UpdateTaxExemptionText, but returned without touching Note, so
		// UpdateNoteText can insert it into the type's note pattern.
		public string GetTaxExemptionText()
		{ string[] exemptionTexts = this.InvoiceLine.Select(x => x?.TaxTariff?.ExemptionText?.Trim() ?? "").GroupBy(x => x).Select(x => x.Key).ToArray();
			string result = Regex.Replace(string.Join("\n", exemptionTexts), @"^\s+$[\r\n]*", string.Empty, System.Text.RegularExpressions.RegexOptions.Multiline);
			return result;
		}

		// Rebuilds Note from Type.NoteGenEXP. In the pattern, {0} is the exemption text, {1} the
		// goods declaration text and {2} an empty string; an empty pattern falls back to "{0}".
		// Because this runs on every line added or removed, hand-edited notes are replaced at
		// those moments. A null Type or a bad pattern is logged, and Note keeps its old value.
		public void UpdateNoteText(bool forceChangeEvents)
		{
			try
			{
				string oldValue = this._Note;
				// The string[] is passed as the whole params object[] array through array
				// covariance, so {0} to {2} index its three elements.
				this._Note = string.Format(string.IsNullOrEmpty(this.Type.NoteGenEXP) ? "{0}": this.Type.NoteGenEXP, 
					new string[] {
						this.GetTaxExemptionText(),
						this.GetGoodsDeclarationText(),
						""

					});
				if (forceChangeEvents)
					this.OnChanged(nameof(Note), oldValue, this.Note);
			}
			catch (Exception ex)
			{
				Tracing.Tracer.LogError($"UpdateNoteText {ex}");
			}
		}
		// Builds Payment.CreditorReference from Type.CreditorReferenceGenExp. {0} is the part of
		// ReferenceNumber before the first character of RefNumExpSep, and {1} is the whole trimmed
		// number. For example, "42/PP1/1" with separator "/" gives {0} "42" and {1} "42/PP1/1". An
		// empty pattern yields "". A null number or separator throws, and the error is logged.
		public void UpdateCreditorReferenceText(bool forceChangeEvents)
		{
			try
			{
				this.Payment.CreditorReference = string.Format(string.IsNullOrEmpty(this.Type.CreditorReferenceGenExp) ? "" : this.Type.CreditorReferenceGenExp,
					new string[]	{
						this.ReferenceNumber.Split(Type.RefNumExpSep.ToCharArray()[0])[0].Trim(),
						this.ReferenceNumber.Trim()
					});
			}
			catch (Exception ex)
			{
				Tracing.Tracer.LogError($"UpdateCreditorReferenceText {ex}");
			}
		}
		// Builds Payment.Description from Type.DescOfPayGenEXP, with {0} the trimmed
		// ReferenceNumber. An empty pattern yields "", and a null number is logged as an error.
		public void UpdatePaymentDescriptionText(bool forceChangeEvents)
		{
			try
			{
				this.Payment.Description = string.Format(string.IsNullOrEmpty(this.Type.DescOfPayGenEXP) ? "" : this.Type.DescOfPayGenEXP,
					new string[]	{
						this.ReferenceNumber.Trim()
					});
			}
			catch (Exception ex)
			{
				Tracing.Tracer.LogError($"UpdatePaymentDescriptionText {ex}");
			}
		}


		// Assembles a multi-line summary of the shipment data. Each labelled line is added only
		// when its value is present or non-zero, so an empty declaration produces "". The result
		// feeds {1} of the note pattern in UpdateNoteText.
		private string GetGoodsDeclarationText() {
			var goodsDeclaration = this.GoodsDeclaration;
			if (goodsDeclaration is null)
				return "";
			StringBuilder sb = new StringBuilder();
			// Each piece is a ready-made string ending in Environment.NewLine, or "" when the
			// value is missing.
			sb.AppendFormat( goodsDeclaration.Consignee != null ? $"Primatelj: {goodsDeclaration.Consignee}" + Environment.NewLine : "");
			sb.AppendFormat(goodsDeclaration.Consignor != null ? $"Pošiljatelj: {goodsDeclaration.Consignor}" + Environment.NewLine : "");
			sb.AppendFormat(goodsDeclaration.GoodsDescription != null ? $"Opis robe: {goodsDeclaration.GoodsDescription}" + Environment.NewLine : "");
			// Prints the delivery term code and then the UN/LOCODE, with the location appended
			// directly after it and no separator.
			sb.AppendFormat(this.DeliveryTermsCode != null ? $"Paritet: {this.DeliveryTermsCode?.Code ?? ""} {this.DeliveryTermsUN_LOCODE}{this.DeliveryTermsLocation}" + Environment.NewLine: "");
			sb.AppendFormat(!string.IsNullOrWhiteSpace(this.TransportMeansIdentificationNumber) ? $"Vozilo: {this.TransportMeansIdentificationNumber}" + Environment.NewLine : "");
			// The LRN, when present, follows the MRN in parentheses.
			sb.AppendFormat(!string.IsNullOrWhiteSpace(goodsDeclaration.MRN) ? $"UCD/ICD: {goodsDeclaration.MRN} {(!string.IsNullOrWhiteSpace(goodsDeclaration.LRN) ? $"({goodsDeclaration.LRN})" : "")}" + Environment.NewLine : "");
			// The mass and package figures share one line. Each figure is appended back to back,
			// and AppendLine ends the line once. The 0.### format shows up to three decimals, so
			// 12.5 prints as "12.5kg".
			if (goodsDeclaration.GrossMass!=0m || goodsDeclaration.NetMass!=0m || goodsDeclaration.NumberOfPackages != 0m)
			{
				sb.AppendFormat(goodsDeclaration.GrossMass != 0m ? $"Bruto: {goodsDeclaration.GrossMass:0.###}kg" : "");
				sb.AppendFormat(goodsDeclaration.NetMass != 0m ? $"Neto: {goodsDeclaration.NetMass:0.###}kg" : "");
				sb.AppendFormat(goodsDeclaration.NumberOfPackages != 0m ? $"Koleta: {goodsDeclaration.NumberOfPackages:#0}" : "");
				sb.AppendLine();
			}
			// The value is followed by the currency's a3Code, or by nothing when no currency is
			// set.
			if (goodsDeclaration.GoodsValue !=0m )
			{
				sb.AppendFormat( $"Vrijednost: {goodsDeclaration.GoodsValue:0.###} {goodsDeclaration?.GoodsValueCurrency?.a3Code??""}" + Environment.NewLine);
			}
			// Duty, VAT and excise share one line in the same way, formatted to at most two
			// decimals.
			if (goodsDeclaration.DutyAmount != 0m || goodsDeclaration.VATAmount != 0m || goodsDeclaration.ExciseAmount != 0m)
			{
				sb.AppendFormat(goodsDeclaration.DutyAmount != 0m ? $"Carina: {goodsDeclaration.DutyAmount:0.##}" : "");
				sb.AppendFormat(goodsDeclaration.VATAmount != 0m ? $"PDV: {goodsDeclaration.VATAmount:0.##}" : "");
				sb.AppendFormat(goodsDeclaration.ExciseAmount != 0m ? $"Pos. por.: {goodsDeclaration.ExciseAmount:0.##}" : "");
				sb.AppendLine();
			}
			

			return sb.ToString();
		}
		// Empties InvoiceLine and deletes each removed item instead of only detaching it. The
		// collection's previous DeleteObjectOnRemove setting is restored at the end.
		public void RemoveAllItems()
		{
			bool current = this.InvoiceLine.DeleteObjectOnRemove;
			// Forcing deletion means removed items are deleted rather than left without a header.
			this.InvoiceLine.DeleteObjectOnRemove = true;
			// Removes index 0 until the collection is empty. Each Remove raises AfterRemove, so
			// renumbering and the full total recalculation run once per item.
			while (this.InvoiceLine.Count > 0)
			{
				this.InvoiceLine.Remove(this.InvoiceLine[0]);
			}
			this.InvoiceLine.DeleteObjectOnRemove = current;
		}

		public void ImportData()
		{

		}
		// Runs when XPO builds a collection for a property. Only the InvoiceLine collection gets
		// the change handler that keeps numbering and totals current.
		protected override XPCollection<T> CreateCollection<T>(XPMemberInfo property)
		{
			var result =  base.CreateCollection<T>(property);
			// The comparison uses the property name string, so renaming InvoiceLine requires
			// changing this literal.
			if (property.Name == "InvoiceLine")
			{
				result.CollectionChanged += InvoiceLine_collection_CollectionChanged;
			}
			return result;
		}
		// Keeps derived data in step with the line collection. A removal renumbers the remaining
		// items. Any add or remove recomputes the count, every total and the Note, raising change
		// events so bound views refresh.
		private void InvoiceLine_collection_CollectionChanged(object sender, XPCollectionChangedEventArgs e)
		{
			// The exact type test excludes subclasses of InvoiceItem from renumbering.
			if (e.ChangedObject.GetType() == typeof(InvoiceItem) && e.CollectionChangedType == XPCollectionChangedType.AfterRemove)
			{
				RenumerateItems();
			}

			// Totals are recomputed from the whole collection each time, not adjusted
			// incrementally.
			if (e.CollectionChangedType == XPCollectionChangedType.AfterAdd || e.CollectionChangedType == XPCollectionChangedType.AfterRemove)
			{
				UpdateItemsCount(true);
				UpdateLineExtensionAmount(true);
				UpdateTaxExclusiveAmount(true);
				UpdateTaxAmount(true);
				UpdateTaxInclusiveAmount(true);
				UpdateNoteText(true);
			}
		}
		
		// Gives the non-deleted lines consecutive numbers 1..n, keeping their current Nr order.
		// Only lines whose number changes are saved. For example, numbers 1, 3, 4 become 1, 2, 3,
		// and only the last two items are saved.
		internal void RenumerateItems()
		{
			int j = 1;
			// Lines already marked deleted are skipped, so they do not take up a number.
			foreach (InvoiceItem i in this.InvoiceLine.Where(x=>!x.IsDeleted).OrderBy(x => x.Nr))
			{
				if (i.Nr != j)
				{
					i.Nr = j;
					i.Save();
				}
				j++;
			}
		}

		// Recomputes both derived indicators from PaymentType and CustomerVATID. Those two setters
		// call this.
		internal void SetInvoiceIndicators()
		{
			SetFiskalizationType();
			SeteInvoiceIndicator();
		}

		// Decision table. A payment type code other than "T", or a missing one, gives F1. Code "T"
		// with an empty customer VAT ID also gives F1. Code "T" with a 13-character VAT ID
		// starting with "HR" gives F2. Anything else gives None. For example, "T" with
		// "HR12345678901" gives F2, and "T" with "12345678901" gives None.
		internal void SetFiskalizationType()
		{
			FiscalisationType ft;

			// A null PaymentType or Code is compared as "".
			if ((PaymentType?.Code ?? "")!="T")
				ft = FiscalisationType.F1;
			else
			if (string.IsNullOrEmpty(CustomerVATID))
				ft = FiscalisationType.F1;
			else
			if (CustomerVATID.Length == 13 && CustomerVATID.Substring(0, 2) == "HR")
				ft = FiscalisationType.F2;
			else
				ft = FiscalisationType.None;
			// The property is written only when the value differs.
			if (this.FiscalisationType != ft)
				this.FiscalisationType = ft;
		}
		// Applies the same conditions as SetFiskalizationType, so eInvoice is true exactly in the
		// F2 case: code "T" plus a 13-character VAT ID that starts with "HR".
		internal void SeteInvoiceIndicator()
		{
			bool einvoice;

			// A user can still change the flag by hand. It is recomputed the next time PaymentType
			// or CustomerVATID is set.
			if ((PaymentType?.Code ?? "") != "T")
				einvoice = false;
			else
			if (string.IsNullOrEmpty(CustomerVATID))
				einvoice = false;
			else
			if (CustomerVATID.Length == 13 && CustomerVATID.Substring(0, 2) == "HR")
				einvoice = true;
			else
				einvoice = false;
			if (this.eInvoice != einvoice)
				this.eInvoice = einvoice;
		}

		[DevExpress.ExpressApp.DC.XafDisplayName("Owner")]
		[ToolTip("Current object owner.")]
		[VisibleInListView(false)]
		[VisibleInDetailView(false)]
		[VisibleInLookupListView(false)]
		[NonCloneable]
		[DetailViewLayout(LayoutColumnPosition.Left, "Footer")]
		public DevExpress.ExpressApp.Security.Strategy.SecuritySystemUser Owner
		{
			get { return _Owner; }
			set { SetPropertyValue(nameof(Owner), ref _Owner, value); }
		}

		[DevExpress.ExpressApp.DC.XafDisplayName("Company")]
		[ToolTip("Company which owns this document.")]
		[VisibleInListView(false)]
		[VisibleInDetailView(false)]
		[VisibleInLookupListView(false)]
		[NonCloneable]
		[DetailViewLayout(LayoutColumnPosition.Right, "Footer")]
		public OurCompany Company
		{
			get { return _Company; }
			set { SetPropertyValue(nameof(Company), ref _Company, value); }
		}

		// The issuing employee. Outside loading and saving, assigning it copies the employee's
		// fiscal operator code and NatId into the fiscal fields, or empty strings when it is
		// cleared. A separate save rule requires Employee.NatId to be non-empty.
		[DevExpress.ExpressApp.DC.XafDisplayName("Employee")]
		[ToolTip("Employee in company which owns this document.")]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		[NonCloneable]
		[DetailViewLayout(LayoutColumnPosition.Left, "Footer")]
		[RuleRequiredField(targetContexts: DefaultContexts.Save)]
		public OurEmployee Employee
		{
			get { return _Employee; }
			set
			{
				SetPropertyValue(nameof(Employee), ref _Employee, value);
				if (!IsLoading && !IsSaving)
				{
					FiscalOperatorCode = Employee?.FiscalOperatorCode ?? "";
					FiscalOperatorNatId = Employee?.NatId ?? "";
				}
			}
		}

		[DevExpress.ExpressApp.DC.XafDisplayName("Organisational Unit")]
		[ToolTip("Organisational Unit of company which owns this document.")]
		[VisibleInListView(false)]
		[VisibleInDetailView(false)]
		[VisibleInLookupListView(false)]
		[NonCloneable]
		[DetailViewLayout(LayoutColumnPosition.Right, "Footer")]
		public OurOrganisationalUnit OrganisationalUnit
		{
			get { return _OrganisationalUnit; }
			set { SetPropertyValue(nameof(OrganisationalUnit), ref _OrganisationalUnit, value); }
		}

		[DevExpress.ExpressApp.DC.XafDisplayName("OurReferenceNumber")]
		[ToolTip("Our reference number")]
		[DetailViewLayout(LayoutColumnPosition.Right, "Basic data", 0)]
		[VisibleInListView(true)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(true)]
		[NonCloneable]
		[Index(0)]
		public string OurReferenceNumber
		{
			get { return _OurReferenceNumber; }
			set { SetPropertyValue(nameof(OurReferenceNumber), ref _OurReferenceNumber, value); }
		}

		// Assigning a type outside loading and saving runs AdjustTypeData. That overwrites
		// PaymentType, Profile and the Payment due, creditor-model and means data with the new
		// type's defaults.
		[DevExpress.ExpressApp.DC.XafDisplayName("Type")]
		[ToolTip("Invoice type.")]
		[DetailViewLayout(LayoutColumnPosition.Right, "Basic data", 0)]
		[VisibleInListView(true)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		[RuleRequiredField(targetContexts: DefaultContexts.Save)]
		public InvoiceType Type
		{
			get { return _Type; }
			set
			{
				SetPropertyValue(nameof(Type), ref _Type, value);
				if (!IsLoading && !IsSaving)
					AdjustTypeData();
			}
		}

		// Assigning it outside loading and saving recomputes FiscalisationType and eInvoice.
		[DevExpress.ExpressApp.DC.XafDisplayName("PaymentType")]
		[ToolTip("Payment type.")]
		[RuleRequiredField(targetContexts: DefaultContexts.Save)]
		public FiscalPaymentType PaymentType
		{
			get { return _PaymentType; }
			set
			{
				this.SetPropertyValue(nameof(PaymentType), ref this._PaymentType, value);
				if (!IsLoading && !IsSaving)
					SetInvoiceIndicators();
			}
		}

		// Required on save only when eInvoice is set. It is usually filled from
		// Profile.Customization.
		[DevExpress.ExpressApp.DC.XafDisplayName("Customization ID")]
		[ToolTip("Customization ID - value of UBL XML CustomizationID tag.")]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		[RuleRequiredField("einvoice-BR-01", DefaultContexts.Save,
			CustomMessageTemplate = "[BR-01]-Račun mora imati identifikator specifikacije (BT-24).",
			Name = "BR-01", TargetCriteria = "eInvoice")]
		public UBLCustomization Customization
		{
			get { return _Customization; }
			set { SetPropertyValue(nameof(Customization), ref _Customization, value); }
		}

		// Required for eInvoice documents. Assigning a non-null profile outside loading and saving
		// copies its Customization. Clearing it leaves the previous Customization in place.
		[ToolTip("Bussiness profile ID.")]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		[RuleRequiredField("einvoice-HR-BR-34", DefaultContexts.Save,
			CustomMessageTemplate = "[HR-BR-34] - Oznaka procesa (BT-23) MORA biti navedena. Koriste se vrijednosti P1-P12 ili P99:Oznaka kupca",
			Name = "HR-BR-34", TargetCriteria = "eInvoice")]
		[DevExpress.ExpressApp.DC.XafDisplayName("Profile")]
		[DetailViewLayout(LayoutColumnPosition.Right, "eInvoicing", 0)]
		public UBLProfileID Profile
		{
			get { return _Profile; }
			set
			{
				SetPropertyValue(nameof(Profile), ref _Profile, value);
				if (!IsLoading && !IsSaving && value != null)
				{
					Customization = value.Customization;
				}
			}
		}

		// Required on save only when the selected profile's Code is 'P99'.
		[DevExpress.ExpressApp.DC.XafDisplayName("ProfileInfo")]
		[ToolTip("Additional info on profile ID. Use with P99 profile ID")]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		[DetailViewLayout(LayoutColumnPosition.Right, "eInvoicing", 0)]
		[RuleRequiredField(targetContexts: DefaultContexts.Save, TargetCriteria = "Profile.Code = 'P99'")]
		public string ProfileAdditionalInfo
		{
			get { return _ProfileAdditionalInfo; }
			set
			{
				SetPropertyValue(nameof(ProfileAdditionalInfo), ref _ProfileAdditionalInfo, value);
			}
		}

		[DevExpress.ExpressApp.DC.XafDisplayName("CopyIndicator")]
		[ToolTip("Indicates whether this document is a copy (true) or not (false).")]
		[DetailViewLayout(LayoutColumnPosition.Right, "eInvoicing", 0)]
		[VisibleInListView(false)]
		[VisibleInDetailView(false)]
		[VisibleInLookupListView(false)]
		[NonCloneable]
		public bool CopyIndicator
		{
			get { return _CopyIndicator; }
			set { SetPropertyValue(nameof(CopyIndicator), ref _CopyIndicator, value); }
		}

		[DevExpress.ExpressApp.DC.XafDisplayName("eReporting")]
		[ToolTip("Do not send as eInvoice. Send to eReporting instead.")]
		[DetailViewLayout(LayoutColumnPosition.Right, "eInvoicing", 0)]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		[NonCloneable]
		public bool SendAseReporting
		{
			get { return _SendAseReporting; }
			set { SetPropertyValue(nameof(SendAseReporting), ref _SendAseReporting, value); }
		}

		// Set automatically by SeteInvoiceIndicator. It switches on the eInvoice-only rules
		// (BR-01, HR-BR-34, BR-05, HR-BR-4 and the InvoiceTypeCode requirement).
		[DevExpress.ExpressApp.DC.XafDisplayName("eInvoice")]
		[ToolTip("Send as eInvoice.")]
		[DetailViewLayout(LayoutColumnPosition.Right, "eInvoicing", 0)]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		[NonCloneable]
		public bool eInvoice
		{
			get { return _eInvoice; }
			set { SetPropertyValue(nameof(eInvoice), ref _eInvoice, value); }
		}

		// While this link is set, deletion is blocked by a criteria rule.
		[DevExpress.ExpressApp.DC.XafDisplayName("eDelivery")]
		[ToolTip("Record of this invoice in eDelivery.")]
		[DetailViewLayout(LayoutColumnPosition.Right, "eInvoicing", 0)]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		[NonCloneable]
		public eDelivery eDelivery
		{
			get { return _eDelivery; }
			set { SetPropertyValue(nameof(eDelivery), ref _eDelivery, value); }
		}

		[DevExpress.ExpressApp.DC.XafDisplayName("DocumentType")]
		[ToolTip("")]
		[DetailViewLayout(LayoutColumnPosition.Right, "eInvoicing", 0)]
		public eDocumentType DocumentType
		{
			get { return _DocumentType; }
			set { SetPropertyValue(nameof(DocumentType), ref _DocumentType, value); }
		}

		// Defaulted in AfterConstruction by code lookup. It is required on save only for eInvoice
		// documents.
		[DevExpress.ExpressApp.DC.XafDisplayName("Type")]
		[ToolTip("Invoice type defined in UNTDID 1001 code list.")]
		[DetailViewLayout(LayoutColumnPosition.Right, "eInvoicing", 0)]
		[VisibleInListView(true)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		[RuleRequiredField(targetContexts: DefaultContexts.Save, TargetCriteria = "eInvoice")]
		public TypeOfDocument InvoiceTypeCode
		{
			get { return _InvoiceTypeCode; }
			set { SetPropertyValue(nameof(InvoiceTypeCode), ref _InvoiceTypeCode, value); }
		}

		// Copied from the company's G2BData during construction, or false when no environment is
		// available.
		[DevExpress.ExpressApp.DC.XafDisplayName("TaxOnPayment")]
		[ToolTip("Tax is calculated on fee charged. A taxpayer who applies the method of taxation according to the collected fees must state on the invoice \"Calculation according to the collected fees\" in accordance with the law")]
		[DetailViewLayout(LayoutColumnPosition.Right, "Basic data", 0)]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		[NonCloneable]
		public bool HRObracunPDVPoNaplati
		{
			get { return _HRObracunPDVPoNaplati; }
			set { SetPropertyValue(nameof(HRObracunPDVPoNaplati), ref _HRObracunPDVPoNaplati, value); }
		}

		// Left blank until the first save, when OnSaving generates it. A non-empty value makes
		// Type read-only in the detail view, and deletion is allowed only while it is empty or
		// '#'.
		[DevExpress.ExpressApp.DC.XafDisplayName("Invoice Nr.")]
		[DetailViewLayout(LayoutColumnPosition.Right, "Basic data", 0)]
		[ToolTip("Definition:\tAn identifier for the Invoice assigned by the Creditor\nBusinessrules: Most important information must be at the end of the ID\nRecommendation: Maximum 35 characters is recommended\nExample: 298423 - 2")]
		[NonCloneable]
		public string ReferenceNumber
		{
			get { return _ReferenceNumber; }
			set { SetPropertyValue(nameof(ReferenceNumber), ref _ReferenceNumber, value); }
		}

		// New invoices take the current time, passed through the Trim extension. The due date is
		// derived from it only when a type is applied.
		[DevExpress.ExpressApp.DC.XafDisplayName("Issue date")]
		[ToolTip("Date when this Invoice was created.")]
		[DetailViewLayout(LayoutColumnPosition.Right, "Basic data", 0)]
		[VisibleInLookupListView(true)]
		[ModelDefault("DisplayFormat", "{0:G}")]
		[ModelDefault("EditMask", "G")]
		[NonCloneable]
		[RuleRequiredField(targetContexts: DefaultContexts.Save)]
		public DateTime IssueDate
		{
			get { return _IssueDate; }
			set { SetPropertyValue(nameof(IssueDate), ref _IssueDate, value); }
		}

		[DevExpress.ExpressApp.DC.XafDisplayName("IssuePlace")]
		[ToolTip("Place where this document was created.")]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		[DetailViewLayout(LayoutColumnPosition.Right, "Basic data", 0)]
		[RuleRequiredField(targetContexts: DefaultContexts.Save)]
		public string IssuePlace
		{
			get { return _IssuePlace; }
			set { SetPropertyValue(nameof(IssuePlace), ref _IssuePlace, value); }
		}

		[DevExpress.ExpressApp.DC.XafDisplayName("Delivery date")]
		[ToolTip("Date when services or goods are delivered.")]
		[DetailViewLayout(LayoutColumnPosition.Right, "Basic data", 0)]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		[ModelDefault("DisplayFormat", "{0:D}")]
		[ModelDefault("EditMask", "D")]
		[NonCloneable]
		public DateTime DeliveryDate
		{
			get { return _DeliveryDate; }
			set { SetPropertyValue(nameof(DeliveryDate), ref _DeliveryDate, value); }
		}

		[DevExpress.ExpressApp.DC.XafDisplayName("IssuePlace")]
		[ToolTip("Place where services or goods are delivered.")]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		[DetailViewLayout(LayoutColumnPosition.Right, "Basic data", 0)]
		public string DeliveryPlace
		{
			get { return _DeliveryPlace; }
			set { SetPropertyValue(nameof(DeliveryPlace), ref _DeliveryPlace, value); }
		}

		[DevExpress.ExpressApp.DC.XafDisplayName("TaxPointDate")]
		[ToolTip("Date when tax is valid. If empty, date of delivery is used as tax validity date.")]
		[DetailViewLayout(LayoutColumnPosition.Right, "Basic data", 0)]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		[ModelDefault("DisplayFormat", "{0:D}")]
		[ModelDefault("EditMask", "D")]
		[NonCloneable]
		public DateTime TaxPointDate
		{
			get { return _TaxPointDate; }
			set { SetPropertyValue(nameof(TaxPointDate), ref _TaxPointDate, value); }
		}

		// Can be rebuilt by UpdateNoteText or UpdateTaxExemptionText, which write the backing
		// field directly. Text typed here is replaced whenever lines are added or removed.
		[DevExpress.ExpressApp.DC.XafDisplayName("Note")]
		[ToolTip("Place to write additional notes about this invoice.")]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		[DetailViewLayout(LayoutColumnPosition.Right, "Footer")]
		[ModelDefault("RowCount", "4")]
		[Size(512)]
		public string Note
		{
			get { return _Note; }
			set { SetPropertyValue(nameof(Note), ref _Note, value); }
		}

		// Two rules apply: a plain required-field rule, and BR-05, which only adds an
		// eInvoice-specific message.
		[DevExpress.ExpressApp.DC.XafDisplayName("Currency")]
		[ToolTip("Currency of invoice.")]
		[RuleRequiredField(targetContexts: DefaultContexts.Save)]
		[RuleRequiredField("einvoice-BR-05", DefaultContexts.Save,
			CustomMessageTemplate = "[BR-05]-Račun mora imati šifru valute računa (BT-5).",
			Name = "BR-05", TargetCriteria = "eInvoice")]
		[DetailViewLayout(LayoutColumnPosition.Right, "Basic data", 0)]
		public Currency DocumentCurrency
		{
			get { return _DocumentCurrency; }
			set { SetPropertyValue(nameof(DocumentCurrency), ref _DocumentCurrency, value); }
		}

		// Set to false when a customer party is chosen and to true when it is cleared, and
		// editable by hand.
		[ImmediatePostData]
		[DetailViewLayout(LayoutColumnPosition.Left, "BuyerCustomer", 0)]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		public bool CustomerFreeEntry
		{
			get { return _CustomerFreeEntry; }
			set { SetPropertyValue(nameof(CustomerFreeEntry), ref _CustomerFreeEntry, value); }
		}

		// Snapshot source for the buyer fields. Outside loading and saving, choosing a party
		// copies its data, and clearing it blanks every buyer field. The name falls back to
		// "FirstName LastName" when Name is blank. The VAT ID is the party's VATID when present,
		// "" for a person, the NatId for a party whose country a2Code is "HR", and "" otherwise.
		[DevExpress.ExpressApp.DC.XafDisplayName("Buyer")]
		[ToolTip("Entity who buys/receives goods.")]
		[VisibleInLookupListView(true)]
		[DetailViewLayout(LayoutColumnPosition.Left, "BuyerCustomer", 0)]
		[ImmediatePostData]
		public Party Customer
		{
			get { return _Customer; }
			set
			{
				SetPropertyValue(nameof(Customer), ref _Customer, value);
				if (!IsLoading && !IsSaving)
				{
					if (value != null)
					{
						CustomerName = string.IsNullOrWhiteSpace(Customer.Name) ? $"{Customer.FirstName} {Customer.LastName}" : Customer.Name;
						CustomerStreetName = Customer.StreetName;
						CustomerBuildingNumber = Customer.BuildingNumber;
						CustomerCityName = Customer.CityName;
						CustomerPostalZone = Customer.PostalZone;
						CustomerCountry = Customer.Country;
						CustomerNATID = Customer.NatId;
						if (!string.IsNullOrEmpty(Customer.VATID))
						{
							CustomerVATID = Customer.VATID;
						}
						else if (value.IsPerson)
							CustomerVATID = "";
						else
						if ((Customer?.Country?.a2Code ?? "") == "HR")
							CustomerVATID = Customer.NatId;
						else
							CustomerVATID = "";
						
						CustomerFreeEntry = false;
					}
					else
					{
						CustomerName = "";
						CustomerStreetName = "";
						CustomerBuildingNumber = "";
						CustomerCityName = "";
						CustomerPostalZone = "";
						CustomerCountry = null;
						CustomerNATID = "";
						CustomerVATID = "";
						CustomerFreeEntry = true;
					}
				}
			}
		}

		[DevExpress.ExpressApp.DC.XafDisplayName("Buyer name")]
		[ToolTip("Name of buyer/customer.")]
		[DetailViewLayout(LayoutColumnPosition.Left, "BuyerCustomer", 0)]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		public string CustomerName
		{
			get { return _CustomerName; }
			set { SetPropertyValue(nameof(CustomerName), ref _CustomerName, value); }
		}

		[DevExpress.ExpressApp.DC.XafDisplayName("Street name")]
		[ToolTip("Street name part of address.")]
		[DetailViewLayout(LayoutColumnPosition.Left, "BuyerCustomer", 0)]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		public string CustomerStreetName
		{
			get { return _CustomerStreetName; }
			set { SetPropertyValue(nameof(CustomerStreetName), ref _CustomerStreetName, value); }
		}

		[DevExpress.ExpressApp.DC.XafDisplayName("Building number")]
		[ToolTip("Building number part of address.")]
		[DetailViewLayout(LayoutColumnPosition.Left, "BuyerCustomer", 0)]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		public string CustomerBuildingNumber
		{
			get { return _CustomerBuildingNumber; }
			set { SetPropertyValue(nameof(CustomerBuildingNumber), ref _CustomerBuildingNumber, value); }
		}

		[DevExpress.ExpressApp.DC.XafDisplayName("Postal zone")]
		[ToolTip("Postal zone (code assigned by domestic post authority) part of address.")]
		[DetailViewLayout(LayoutColumnPosition.Left, "BuyerCustomer", 0)]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		public string CustomerPostalZone
		{
			get { return _CustomerPostalZone; }
			set { SetPropertyValue(nameof(CustomerPostalZone), ref _CustomerPostalZone, value); }
		}

		[DevExpress.ExpressApp.DC.XafDisplayName("City")]
		[ToolTip("City name part of address.")]
		[DetailViewLayout(LayoutColumnPosition.Left, "BuyerCustomer", 0)]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		public string CustomerCityName
		{
			get { return _CustomerCityName; }
			set { SetPropertyValue(nameof(CustomerCityName), ref _CustomerCityName, value); }
		}

		[DevExpress.ExpressApp.DC.XafDisplayName("Country")]
		[ToolTip("Country (ISO 2-character code + name ) part of address.")]
		[DetailViewLayout(LayoutColumnPosition.Left, "BuyerCustomer", 0)]
		[VisibleInListView(true)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		public Country CustomerCountry
		{
			get { return _CustomerCountry; }
			set { SetPropertyValue(nameof(CustomerCountry), ref _CustomerCountry, value); }
		}

		[DevExpress.ExpressApp.DC.XafDisplayName("NatId")]
		[ToolTip("National id number of Buyer/Customer")]
		[DetailViewLayout(LayoutColumnPosition.Left, "BuyerCustomer", 0)]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		public string CustomerNATID
		{
			get { return _CustomerNATID; }
			set { SetPropertyValue(nameof(CustomerNATID), ref _CustomerNATID, value); }
		}

		// Assigning it outside loading and saving recomputes FiscalisationType and eInvoice,
		// including when the Customer setter fills it.
		[DevExpress.ExpressApp.DC.XafDisplayName("VatId")]
		[ToolTip("VAT number of Buyer/Customer")]
		[DetailViewLayout(LayoutColumnPosition.Left, "BuyerCustomer", 0)]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		public string CustomerVATID
		{
			get { return _CustomerVATID; }
			set
			{
				SetPropertyValue(nameof(CustomerVATID), ref _CustomerVATID, value);
				if (!IsLoading && !IsSaving)
				{
					SetInvoiceIndicators();
				}
			}
		}

		[DevExpress.ExpressApp.DC.XafDisplayName("email")]
		[ToolTip("email address of Buyer/Customer")]
		[DetailViewLayout(LayoutColumnPosition.Left, "BuyerCustomer", 0)]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		public string CustomerEmailAddress
		{
			get { return _CustomerEmailAddress; }
			set { SetPropertyValue(nameof(CustomerEmailAddress), ref _CustomerEmailAddress, value); }
		}

		// Editable flag only. Unlike the buyer side, the seller setter does not change it.
		[ImmediatePostData]
		[DetailViewLayout(LayoutColumnPosition.Left, "SellerSupplier", 0)]
		public bool SellerSupplierPartyFreeEntry
		{
			get { return _SellerSupplierPartyFreeEntry; }
			set { SetPropertyValue(nameof(SellerSupplierPartyFreeEntry), ref _SellerSupplierPartyFreeEntry, value); }
		}

		// Outside loading and saving, choosing a seller copies its name, address, country and VAT
		// ID into the snapshot fields. Clearing it sets the strings to "" and the country to null.
		// Legal form and contact person are not touched.
		[DevExpress.ExpressApp.DC.XafDisplayName("Seller")]
		[ToolTip("Entity who sells/supplies goods.")]
		[VisibleInLookupListView(true)]
		[DetailViewLayout(LayoutColumnPosition.Left, "SellerSupplier", 0)]
		[ImmediatePostData]
		public Party SellerSupplierParty
		{
			get { return _SellerSupplierParty; }
			set
			{
				SetPropertyValue(nameof(SellerSupplierParty), ref _SellerSupplierParty, value);
				if (!IsSaving && !IsLoading)
				{
					SellerSupplierPartyName = SellerSupplierParty?.Name ?? "";
					SellerSupplierPartyStreetName = SellerSupplierParty?.StreetName ?? "";
					SellerSupplierPartyBuildingNumber = SellerSupplierParty?.BuildingNumber ?? "";
					SellerSupplierPartyCityName = SellerSupplierParty?.CityName ?? "";
					SellerSupplierPartyPostalZone = SellerSupplierParty?.PostalZone ?? "";
					SellerSupplierPartyCountry = SellerSupplierParty?.Country;
					SellerSupplierPartyVATID = SellerSupplierParty?.VATID ?? "";
				}

			}
		}

		[DevExpress.ExpressApp.DC.XafDisplayName("Seller name")]
		[ToolTip("Name of seller/supplier.")]
		[DetailViewLayout(LayoutColumnPosition.Left, "SellerSupplier", 0)]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		public string SellerSupplierPartyName
		{
			get { return _SellerSupplierPartyName; }
			set { SetPropertyValue(nameof(SellerSupplierPartyName), ref _SellerSupplierPartyName, value); }
		}

		[DevExpress.ExpressApp.DC.XafDisplayName("Street name")]
		[ToolTip("Street name part of address.")]
		[DetailViewLayout(LayoutColumnPosition.Left, "SellerSupplier", 0)]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		public string SellerSupplierPartyStreetName
		{
			get { return _SellerSupplierPartyStreetName; }
			set { SetPropertyValue(nameof(SellerSupplierPartyStreetName), ref _SellerSupplierPartyStreetName, value); }
		}

		[DevExpress.ExpressApp.DC.XafDisplayName("Building number")]
		[ToolTip("Building number part of address.")]
		[DetailViewLayout(LayoutColumnPosition.Left, "SellerSupplier", 0)]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		public string SellerSupplierPartyBuildingNumber
		{
			get { return _SellerSupplierPartyBuildingNumber; }
			set { SetPropertyValue(nameof(SellerSupplierPartyBuildingNumber), ref _SellerSupplierPartyBuildingNumber, value); }
		}

		[DevExpress.ExpressApp.DC.XafDisplayName("Postal zone")]
		[ToolTip("Postal zone (code assigned by domestic post authority) part of address.")]
		[DetailViewLayout(LayoutColumnPosition.Left, "SellerSupplier", 0)]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		public string SellerSupplierPartyPostalZone
		{
			get { return _SellerSupplierPartyPostalZone; }
			set { SetPropertyValue(nameof(SellerSupplierPartyPostalZone), ref _SellerSupplierPartyPostalZone, value); }
		}

		[DevExpress.ExpressApp.DC.XafDisplayName("City")]
		[ToolTip("City name part of address.")]
		[DetailViewLayout(LayoutColumnPosition.Left, "SellerSupplier", 0)]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		public string SellerSupplierPartyCityName
		{
			get { return _SellerSupplierPartyCityName; }
			set { SetPropertyValue(nameof(SellerSupplierPartyCityName), ref _SellerSupplierPartyCityName, value); }
		}

		[DevExpress.ExpressApp.DC.XafDisplayName("Country")]
		[ToolTip("Country (ISO 2-character code + name )part of address.")]
		[DetailViewLayout(LayoutColumnPosition.Left, "SellerSupplier", 0)]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		public Country SellerSupplierPartyCountry
		{
			get { return _SellerSupplierPartyCountry; }
			set { SetPropertyValue(nameof(SellerSupplierPartyCountry), ref _SellerSupplierPartyCountry, value); }
		}

		// Required on save, and read-only in the detail view once ZKI exists.
		[DevExpress.ExpressApp.DC.XafDisplayName("VatId")]
		[ToolTip("VAT number of Seller/Supplier")]
		[DetailViewLayout(LayoutColumnPosition.Left, "SellerSupplier", 0)]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		[RuleRequiredField(targetContexts: DefaultContexts.Save)]
		public string SellerSupplierPartyVATID
		{
			get { return _SellerSupplierPartyVATID; }
			set { SetPropertyValue(nameof(SellerSupplierPartyVATID), ref _SellerSupplierPartyVATID, value); }
		}

		[DevExpress.ExpressApp.DC.XafDisplayName("LegalForm")]
		[ToolTip("legal form of Seller/Supplier")]
		[DetailViewLayout(LayoutColumnPosition.Left, "SellerSupplier", 0)]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		[ModelDefault("RowCount", "4")]
		[Size(2048)]
		public string SellerSupplierPartyLegalForm
		{
			get { return _SellerSupplierPartyLegalForm; }
			set { SetPropertyValue(nameof(SellerSupplierPartyLegalForm), ref _SellerSupplierPartyLegalForm, value); }
		}

		// The lookup is limited to the ContactPerson collection of the currently selected seller.
		[Index(9), DataSourceProperty("SellerSupplierParty.ContactPerson")]
		[DevExpress.ExpressApp.DC.XafDisplayName("ContactPerson")]
		[ToolTip("Seller/Supplier Contact Person")]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		[DetailViewLayout(LayoutColumnPosition.Right, "SellerSupplier", 0)]
		public ContactPerson SellerSupplierPartyContactPerson
		{
			get { return _SellerSupplierPartyContactPerson; }
			set { SetPropertyValue(nameof(SellerSupplierPartyContactPerson), ref _SellerSupplierPartyContactPerson, value); }
		}

		[DevExpress.ExpressApp.DC.XafDisplayName("Goods catalogue")]
		[ToolTip("Sellers/Suppliers catalogue of goods.")]
		[DetailViewLayout(LayoutColumnPosition.Left, "SellerSupplier", 0)]
		[VisibleInListView(false)]
		[VisibleInDetailView(false)]
		[VisibleInLookupListView(false)]
		public GoodsCatalogue GoodsCatalogue
		{
			get { return _GoodsCatalogue; }
			set { SetPropertyValue(nameof(GoodsCatalogue), ref _GoodsCatalogue, value); }
		}

		[DevExpress.ExpressApp.DC.XafDisplayName("DeliveryTermsCode")]
		[ToolTip("Delivery Terms Code")]
		[DetailViewLayout(LayoutColumnPosition.Left, "DeliveryTerms", 1)]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		public RDDeliveryTerm DeliveryTermsCode
		{
			get { return _DeliveryTermsCode; }
			set { SetPropertyValue(nameof(DeliveryTermsCode), ref _DeliveryTermsCode, value); }
		}

		[DevExpress.ExpressApp.DC.XafDisplayName("DeliveryTermsUN_LOCODE")]
		[ToolTip("Delivery Terms UN_LOCODE")]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		[DetailViewLayout(LayoutColumnPosition.Left, "DeliveryTerms", 1)]
		[Size(17)]
		public string DeliveryTermsUN_LOCODE
		{
            get { return _DeliveryTermsUN_LOCODE; }
            set { SetPropertyValue(nameof(DeliveryTermsUN_LOCODE), ref _DeliveryTermsUN_LOCODE, value); }
        }

        [DevExpress.ExpressApp.DC.XafDisplayName("DeliveryTermsLocation")]
        [ToolTip("Delivery Terms Location")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "DeliveryTerms", 1)]
        [Size(35)]
        public string DeliveryTermsLocation
        {
            get { return _DeliveryTermsLocation; }
            set { SetPropertyValue(nameof(DeliveryTermsLocation), ref _DeliveryTermsLocation, value); }
        }

        [DevExpress.ExpressApp.DC.XafDisplayName("DeliveryTermsCountry")]
        [ToolTip("Delivery Terms Country")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "DeliveryTerms", 1)]
        public Country DeliveryTermsCountry
        {
            get { return _DeliveryTermsCountry; }
            set { SetPropertyValue(nameof(DeliveryTermsCountry), ref _DeliveryTermsCountry, value); }
        }

        [DevExpress.ExpressApp.DC.XafDisplayName("DeliveryTermsText")]
        [ToolTip("Delivery Terms Text")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "DeliveryTerms", 1)]
		[Size(512)]
		[ModelDefault("RowCount", "2")]
		public string DeliveryTermsText
        {
            get { return _DeliveryTermsText; }
            set { SetPropertyValue(nameof(DeliveryTermsText), ref _DeliveryTermsText, value); }
        }

		[DevExpress.ExpressApp.DC.XafDisplayName("ModeOfTransport")]
		[ToolTip("ModeOfTransport")]
		[DetailViewLayout(LayoutColumnPosition.Left, "Transport", 0)]
		[VisibleInListView(false)]
		[VisibleInDetailView(false)]
		[VisibleInLookupListView(false)]
		public RDTransportMode ModeOfTransport
		{
			get { return _ModeOfTransport; }
			set { SetPropertyValue(nameof(ModeOfTransport), ref _ModeOfTransport, value); }
		}

		[DevExpress.ExpressApp.DC.XafDisplayName("TransportMeansTypeOfIdentification")]
		[ToolTip("TransportMeansTypeOfIdentification")]
		[DetailViewLayout(LayoutColumnPosition.Left, "Transport", 0)]
		[VisibleInListView(false)]
		[VisibleInDetailView(false)]
		[VisibleInLookupListView(false)]
		public RDTypeOfIdentificationOfMeansOfTransport TransportMeansTypeOfIdentification
		{
			get { return _TransportMeansTypeOfIdentification; }
			set { SetPropertyValue(nameof(TransportMeansTypeOfIdentification), ref _TransportMeansTypeOfIdentification, value); }
		}

		[DevExpress.ExpressApp.DC.XafDisplayName("TransportMeansIdentificationNumber")]
		[ToolTip("TransportMeansIdentificationNumber")]
		[DetailViewLayout(LayoutColumnPosition.Left, "Transport", 0)]
		[Size(35)]
		public string TransportMeansIdentificationNumber
		{
			get { return _TransportMeansIdentificationNumber; }
			set { SetPropertyValue(nameof(TransportMeansIdentificationNumber), ref _TransportMeansIdentificationNumber, value); }
		}
		[DevExpress.ExpressApp.DC.XafDisplayName("TransportMeansNationality")]
		[ToolTip("Transport Means Nationality")]
		[DetailViewLayout(LayoutColumnPosition.Left, "Transport", 0)]
		[VisibleInListView(false)]
		[VisibleInDetailView(false)]
		[VisibleInLookupListView(false)]
		public Country TransportMeansNationality
        {
            get { return _TransportMeansNationality; }
            set { SetPropertyValue(nameof(TransportMeansNationality), ref _TransportMeansNationality, value); }
        }

		// Aggregated child created in AfterConstruction. Its contents feed the goods text inserted
		// into the Note.
		[DevExpress.ExpressApp.DC.XafDisplayName("GoodsShipment")]
		[ToolTip("Data of goods shipment.")]
		[ExpandObjectMembers(ExpandObjectMembers.Always)]
		[DetailViewLayout("Tab", LayoutGroupType.TabbedGroup, 100)]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		[Aggregated]
		public InvoiceGoodsDeclaration GoodsDeclaration
		{
			get { return _GoodsDeclaration; }
			set { SetPropertyValue(nameof(GoodsDeclaration), ref _GoodsDeclaration, value); }
		}

		// Not editable in the UI. While set, deletion is blocked by a criteria rule.
		[DevExpress.ExpressApp.DC.XafDisplayName("CashRegisterTransaction")]
		[ToolTip("Cash register document.")]
		[VisibleInListView(true)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		[ModelDefault("AllowEdit", "False")]
		[NonCloneable]
		public CashRegisterTransaction CashRegisterTransaction
		{
			get { return _CashRegisterTransaction; }
			set { SetPropertyValue(nameof(CashRegisterTransaction), ref _CashRegisterTransaction, value); }
		}

		[DevExpress.ExpressApp.DC.XafDisplayName("BuyerReference")]
		[ToolTip("Reference on Buyer")]
		[DetailViewLayout(LayoutColumnPosition.Left, "Payment", 0)]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		[Size(128)]
		public string BuyerReference
		{
			get { return _BuyerReference; }
			set { SetPropertyValue(nameof(BuyerReference), ref _BuyerReference, value); }
		}

		[DevExpress.ExpressApp.DC.XafDisplayName("ProjectReference")]
		[ToolTip("Reference on project")]
		[DetailViewLayout(LayoutColumnPosition.Left, "Payment", 0)]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		[Size(128)]
		public string ProjectReference
		{
			get { return _ProjectReference; }
			set { SetPropertyValue(nameof(ProjectReference), ref _ProjectReference, value); }
		}

		[DevExpress.ExpressApp.DC.XafDisplayName("ContractDocumentReference")]
		[ToolTip("Reference on contract document")]
		[DetailViewLayout(LayoutColumnPosition.Left, "Payment", 0)]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		[Size(128)]
		public string ContractDocumentReference
		{
			get { return _ContractDocumentReference; }
			set { SetPropertyValue(nameof(ContractDocumentReference), ref _ContractDocumentReference, value); }
		}

		[DevExpress.ExpressApp.DC.XafDisplayName("OrderReference")]
		[ToolTip("Reference on order")]
		[DetailViewLayout(LayoutColumnPosition.Left, "Payment", 0)]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		[Size(128)]
		public string OrderReference
		{
			get { return _OrderReference; }
			set { SetPropertyValue(nameof(OrderReference), ref _OrderReference, value); }
		}

		[DevExpress.ExpressApp.DC.XafDisplayName("ReceiptDocumentReference")]
		[ToolTip("Reference on receipt document")]
		[DetailViewLayout(LayoutColumnPosition.Left, "Payment", 0)]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		[Size(128)]
		public string ReceiptDocumentReference
		{
			get { return _ReceiptDocumentReference; }
			set { SetPropertyValue(nameof(ReceiptDocumentReference), ref _ReceiptDocumentReference, value); }
		}

		[DevExpress.ExpressApp.DC.XafDisplayName("DespatchDocumentReference")]
		[ToolTip("Reference on despatch document")]
		[DetailViewLayout(LayoutColumnPosition.Left, "Payment", 0)]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		[Size(128)]
		public string DespatchDocumentReference
		{
			get { return _DespatchDocumentReference; }
			set { SetPropertyValue(nameof(DespatchDocumentReference), ref _DespatchDocumentReference, value); }
		}

		[DevExpress.ExpressApp.DC.XafDisplayName("OriginatorDocumentReference")]
		[ToolTip("Reference on originator document.")]
		[DetailViewLayout(LayoutColumnPosition.Left, "Payment", 0)]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		[Size(128)]
		public string OriginatorDocumentReference
		{
			get { return _OriginatorDocumentReference; }
			set { SetPropertyValue(nameof(OriginatorDocumentReference), ref _OriginatorDocumentReference, value); }
		}

		[DevExpress.ExpressApp.DC.XafDisplayName("PreviousInvoiceID")]
		[ToolTip("Reference on previous invoice.")]
		[DetailViewLayout(LayoutColumnPosition.Left, "Payment", 0)]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		[Size(128)]
		public string PreviousInvoiceID
		{
			get { return _PreviousInvoiceID; }
			set { SetPropertyValue(nameof(PreviousInvoiceID), ref _PreviousInvoiceID, value); }
		}

		[DevExpress.ExpressApp.DC.XafDisplayName("PreviousInvoiceIssueDate")]
		[ToolTip("Issue date of previous invoice")]
		[DetailViewLayout(LayoutColumnPosition.Left, "Payment", 0)]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		[NonCloneable]
		public DateTime PreviousInvoiceIssueDate
		{
			get { return _PreviousInvoiceIssueDate; }
			set { SetPropertyValue(nameof(PreviousInvoiceIssueDate), ref _PreviousInvoiceIssueDate, value); }
		}

		[DevExpress.ExpressApp.DC.XafDisplayName("PreviousInvoiceDescription")]
		[ToolTip("Description of previous invoice.")]
		[DetailViewLayout(LayoutColumnPosition.Left, "Payment", 0)]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		[Size(2048)]
		public string PreviousInvoiceDescription
		{
			get { return _PreviousInvoiceDescription; }
			set { SetPropertyValue(nameof(PreviousInvoiceDescription), ref _PreviousInvoiceDescription, value); }
		}

		// Aggregated child that holds IBAN, due data, creditor reference and description.
		// AdjustTypeData and the OnSaving text builders write into it.
		[DevExpress.ExpressApp.DC.XafDisplayName("Payment")]
		[ToolTip("Data for payment")]
		[ExpandObjectMembers(ExpandObjectMembers.Always)]
		[DetailViewLayout("Tab", LayoutGroupType.TabbedGroup, 100)]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		[Aggregated]
		[NonCloneable]
		public InvoicePayment Payment
		{
			get { return _Payment; }
			set { SetPropertyValue(nameof(Payment), ref _Payment, value); }
		}

		// The getter recomputes the stored field without raising events whenever it is read
		// outside loading and saving. That way the value written to the TaxAmount column on save
		// is the one last read. During loading, the stored value is returned as is.
		[PersistentAlias(nameof(_TaxAmount))]
		[DevExpress.ExpressApp.DC.XafDisplayName("Tax Amount")]
		[ToolTip("Tax Amount")]
		[DetailViewLayout(LayoutColumnPosition.Right, "Totals")]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		[ModelDefault("DisplayFormat", "n")]
		[ModelDefault("EditMask", "n")]
		public decimal TaxAmount
		{
			get
			{
				if (!IsLoading && !IsSaving)
				{
					UpdateTaxAmount(false);
				}

				return _TaxAmount;
			}
		}
		// Same read-time recomputation as TaxAmount. The non-short-circuit & gives the same result
		// as && for these two flags.
		[PersistentAlias(nameof(_LineExtensionAmount))]
		[DevExpress.ExpressApp.DC.XafDisplayName("Line Extension Amount")]
		[ToolTip("LineExtensionAmount")]
		[DetailViewLayout(LayoutColumnPosition.Right, "Totals")]
		[VisibleInListView(false)]
		[VisibleInDetailView(false)]
		[VisibleInLookupListView(false)]
		[ModelDefault("DisplayFormat", "n")]
		[ModelDefault("EditMask", "n")]
		public decimal LineExtensionAmount
		{
			get
			{
				if (!IsLoading & !IsSaving)
				{
					UpdateLineExtensionAmount(false);
				}
				return _LineExtensionAmount;
			}
		}

		// Recomputed on read outside loading and saving. It includes the header charge minus
		// allowance, without tax.
		[PersistentAlias(nameof(_TaxExclusiveAmount))]
		[DevExpress.ExpressApp.DC.XafDisplayName("Tax Exclusive Amount")]
		[ToolTip("LineExtensionAmount")]
		[DetailViewLayout(LayoutColumnPosition.Right, "Totals")]
		[ModelDefault("DisplayFormat", "n")]
		[ModelDefault("EditMask", "n")]
		public decimal TaxExclusiveAmount
		{
			get
			{
				if (!IsLoading && !IsSaving)
				{
					UpdateTaxExclusiveAmount(false);
				}
				return _TaxExclusiveAmount;
			}
		}

		// Recomputed on read outside loading and saving. The Invoice-IsZero-Save rule and
		// PayableAmount both depend on it.
		[PersistentAlias(nameof(_TaxInclusiveAmount))]
		[DevExpress.ExpressApp.DC.XafDisplayName("Tax Inclusive Amount")]
		[ToolTip("Tax Inclusive Amount")]
		[DetailViewLayout(LayoutColumnPosition.Right, "Totals")]
		[ModelDefault("DisplayFormat", "n")]
		[ModelDefault("EditMask", "n")]
		public decimal TaxInclusiveAmount
		{
			get
			{
				if (!IsLoading && !IsSaving)
				{
					UpdateTaxInclusiveAmount(false);
				}
				return _TaxInclusiveAmount;
			}
		}

		// Changing the allowance triggers no recalculation. The totals pick it up the next time
		// their getters are read.
		[DevExpress.ExpressApp.DC.XafDisplayName("Allowance Amount")]
		[ToolTip("Allowance amount")]
		[DetailViewLayout(LayoutColumnPosition.Right, "Totals")]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		[ModelDefault("DisplayFormat", "n")]
		[ModelDefault("EditMask", "n")]
		public decimal AllowanceAmount
		{
			get { return _AllowanceAmount; }
			set { SetPropertyValue(nameof(AllowanceAmount), ref _AllowanceAmount, value); }
		}

		[DevExpress.ExpressApp.DC.XafDisplayName("Allowance Reason")]
		[ToolTip("Allowance Raeson")]
		[DetailViewLayout(LayoutColumnPosition.Left)]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		[Size(128)]
		public string AllowanceReason
		{
			get { return _AllowanceReason; }
			set { SetPropertyValue(nameof(AllowanceReason), ref _AllowanceReason, value); }
		}

		[DevExpress.ExpressApp.DC.XafDisplayName("AllowanceTaxTariff")]
		[ToolTip("TaxTariff")]
		[DetailViewLayout(LayoutColumnPosition.Left)]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		public TaxTariff AllowanceTaxTariff
		{
			get { return _AllowanceTaxTariff; }
			set { SetPropertyValue(nameof(AllowanceTaxTariff), ref _AllowanceTaxTariff, value); }
		}

		// Like AllowanceAmount, changing this value does not refresh the totals until they are
		// read again.
		[DevExpress.ExpressApp.DC.XafDisplayName("Charge Amount")]
		[ToolTip("Charge Amount")]
		[DetailViewLayout(LayoutColumnPosition.Right, "Totals")]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		[ModelDefault("DisplayFormat", "n")]
		[ModelDefault("EditMask", "n")]
		public decimal ChargeAmount
		{
			get { return _ChargeAmount; }
			set { SetPropertyValue(nameof(ChargeAmount), ref _ChargeAmount, value); }
		}

		[DevExpress.ExpressApp.DC.XafDisplayName("Charge Reason")]
		[ToolTip("Charge Reason")]
		[DetailViewLayout(LayoutColumnPosition.Left)]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		[Size(128)]
		public string ChargeReason
		{
			get { return _ChargeReason; }
			set { SetPropertyValue(nameof(ChargeReason), ref _ChargeReason, value); }
		}

		[DevExpress.ExpressApp.DC.XafDisplayName("ChargeTaxTariff")]
		[ToolTip("ChargeTaxTariff")]
		[DetailViewLayout(LayoutColumnPosition.Left)]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		public TaxTariff ChargeTaxTariff
		{
			get { return _ChargeTaxTariff; }
			set { SetPropertyValue(nameof(ChargeTaxTariff), ref _ChargeTaxTariff, value); }
		}

		[DevExpress.ExpressApp.DC.XafDisplayName("Prepaid Amount")]
		[ToolTip("Prepaid Amount")]
		[DetailViewLayout(LayoutColumnPosition.Right, "Totals")]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		[ModelDefault("DisplayFormat", "n")]
		[ModelDefault("EditMask", "n")]
		public decimal PrepaidAmount
		{
			get { return _PrepaidAmount; }
			set { SetPropertyValue(nameof(PrepaidAmount), ref _PrepaidAmount, value); }
		}

		// Evaluated from the alias as TaxInclusiveAmount minus PrepaidAmount. For example, 137.50
		// with 37.50 prepaid gives 100. HR-BR-4 checks the due date only when this is positive.
		[PersistentAlias("TaxInclusiveAmount-PrepaidAmount")]
		[DevExpress.ExpressApp.DC.XafDisplayName("Payable Amount")]
		[ToolTip("Payable Amount")]
		[DetailViewLayout(LayoutColumnPosition.Right, "Totals")]
		[ModelDefault("DisplayFormat", "n")]
		[ModelDefault("EditMask", "n")]
		public decimal PayableAmount
		{
			get
			{
				return Convert.ToDecimal(EvaluateAlias(nameof(PayableAmount)));
			}
		}

		// Read-time recount of InvoiceLine, stored in a nullable column.
		[PersistentAlias(nameof(_TotalNumberOfItems))]
		[DevExpress.ExpressApp.DC.XafDisplayName("Items count")]
		[ToolTip("Total number of items")]
		[VisibleInListView(true)]
		[VisibleInDetailView(false)]
		[VisibleInLookupListView(false)]
		[DetailViewLayout(LayoutColumnPosition.Left, "Totals")]
		public int? TotalNumberOfItems
		{
			get
			{
				if (!IsLoading && !IsSaving)
				{
					UpdateItemsCount(false);
				}
				return _TotalNumberOfItems;
			}
		}

		// Set outside this class and not editable here. Once present, it locks the main detail
		// fields and blocks deletion.
		[DevExpress.ExpressApp.DC.XafDisplayName("ZKI")]
		[ToolTip("ZKI")]
		[DetailViewLayout(LayoutColumnPosition.Left, "Fiscal")]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		[ModelDefault("AllowEdit", "False")]
		[Size(32)]
		[NonCloneable]
		public string ZKI
		{
			get { return _ZKI; }
			set { SetPropertyValue(nameof(ZKI), ref _ZKI, value); }
		}

		// Once present, both saving and deleting are blocked by criteria rules.
		[DevExpress.ExpressApp.DC.XafDisplayName("JIR")]
		[ToolTip("JIR")]
		[DetailViewLayout(LayoutColumnPosition.Left, "Fiscal")]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		[ModelDefault("AllowEdit", "False")]
		[Size(36)]
		[NonCloneable]
		public string JIR
		{
			get { return _JIR; }
			set { SetPropertyValue(nameof(JIR), ref _JIR, value); }
		}

		[DevExpress.ExpressApp.DC.XafDisplayName("FisSubDlv")]
		[ToolTip("Fiscal subsequent delivery")]
		[DetailViewLayout(LayoutColumnPosition.Left, "Fiscal")]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		[NonCloneable]
		public bool FisSubDlv
		{
			get { return _FisSubDlv; }
			set { SetPropertyValue(nameof(FisSubDlv), ref _FisSubDlv, value); }
		}

		// Filled from Employee.FiscalOperatorCode when the employee is assigned.
		[DevExpress.ExpressApp.DC.XafDisplayName("FiscalOperatorCode;")]
		[ToolTip("FiscalOperatorCode;")]
		[DetailViewLayout(LayoutColumnPosition.Right, "Fiscal")]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		[NonCloneable]
		public string FiscalOperatorCode
		{
			get { return _FiscalOperatorCode; }
			set { SetPropertyValue(nameof(FiscalOperatorCode), ref _FiscalOperatorCode, value); }
		}

		// Filled from Employee.NatId when the employee is assigned.
		[DevExpress.ExpressApp.DC.XafDisplayName("FiscalOperatorNatId;")]
		[ToolTip("NatId of operater for fiscal purposes.")]
		[DetailViewLayout(LayoutColumnPosition.Right, "Fiscal")]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		[NonCloneable]
		public string FiscalOperatorNatId
		{
			get { return _FiscalOperatorNatId; }
			set { SetPropertyValue(nameof(FiscalOperatorNatId), ref _FiscalOperatorNatId, value); }
		}


		// Defaulted in AfterConstruction from the organisational unit, then the company, then "1".
		[DevExpress.ExpressApp.DC.XafDisplayName("FiscalOfficeCode")]
		[ToolTip("FiscalOfficeCode")]
		[DetailViewLayout(LayoutColumnPosition.Right, "Fiscal")]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		[NonCloneable]
		public string FiscalOfficeCode
		{
			get { return _FiscalOfficeCode; }
			set { SetPropertyValue(nameof(FiscalOfficeCode), ref _FiscalOfficeCode, value); }
		}

		[DevExpress.ExpressApp.DC.XafDisplayName("FiscalDeviceCode")]
		[ToolTip("FiscalDeviceCode")]
		[DetailViewLayout(LayoutColumnPosition.Right, "Fiscal")]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		[NonCloneable]
		public string FiscalDeviceCode
		{
			get { return _FiscalDeviceCode; }
			set { SetPropertyValue(nameof(FiscalDeviceCode), ref _FiscalDeviceCode, value); }
		}

		[DevExpress.ExpressApp.DC.XafDisplayName("ZKI")]
		[ToolTip("ZKI")]
		[DetailViewLayout(LayoutColumnPosition.Left, "Fiscal")]
		[VisibleInListView(false)]
		[VisibleInDetailView(false)]
		[VisibleInLookupListView(false)]
		[ModelDefault("AllowEdit", "False")]
		[Size(120)]
		[NonCloneable]
		public string ZKIData
		{
			get { return _ZKIData; }
			set { SetPropertyValue(nameof(ZKIData), ref _ZKIData, value); }
		}

		// Derived by SetFiskalizationType whenever PaymentType or CustomerVATID is set.
		[DevExpress.ExpressApp.DC.XafDisplayName("FiscalisationType")]
		[ToolTip("FiscalisationType")]
		[DetailViewLayout(LayoutColumnPosition.Right, "Fiscal")]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		[NonCloneable]
		public FiscalisationType FiscalisationType
		{
			get { return _FiscalisationType; }
			set { SetPropertyValue(nameof(FiscalisationType), ref _FiscalisationType, value); }
		}

		// Formats Type.FooterGenEXP with {0} the seller name, {1} additional info, {2} court
		// register data, {3} board members and {4} share capital, each "" when missing. A null
		// type or empty pattern yields "". A bad pattern is logged and also yields "".
		[VisibleInListView(false)]
		[VisibleInDetailView(false)]
		[VisibleInLookupListView(false)]
		public string FooterTxt
		{
			get
			{
				try
				{
					return string.IsNullOrEmpty(this.Type?.FooterGenEXP) ? "" : string.Format(this.Type.FooterGenEXP,
	new string[]	{
						this.SellerSupplierParty?.Name ?? "",
						this.Company?.G2BData?.AdditionalInfo ?? "",
						this.Company?.G2BData?.CourtRegisterData?? "",
						this.Company?.G2BData?.MembersOfTheBoard?? "",
						this.Company?.G2BData?.ShareCapital?? ""
	
					});
				}
				catch (Exception ex)
				{
					Tracing.Tracer.LogError("Invoice.FooterTxt {0}", new object[] { ex });
					return "";
				}
			}

		}


		// Uses the organisational unit's phone number when it is not empty, otherwise the
		// seller's, otherwise ''.
		[VisibleInListView(false)]
		[VisibleInDetailView(false)]
		[PersistentAlias(@"Iif(Not IsNullOrEmpty(OrganisationalUnit.PhoneNumber),OrganisationalUnit.PhoneNumber,Not IsNullOrEmpty(SellerSupplierParty.PhoneNumber),SellerSupplierParty.PhoneNumber,'')")]
		public string PhoneNumber
		{
			get
			{
				return (string)EvaluateAlias(nameof(PhoneNumber));
			}
		}
		// Same precedence as PhoneNumber: the organisational unit first, then the seller,
		// otherwise ''.
		[VisibleInListView(false)]
		[VisibleInDetailView(false)]
		[PersistentAlias(@"Iif(Not IsNullOrEmpty(OrganisationalUnit.EmailAddress),OrganisationalUnit.EmailAddress,Not IsNullOrEmpty(SellerSupplierParty.EmailAddress),SellerSupplierParty.EmailAddress,'')")]
		public string EmailAddress
		{
			get
			{
				return (string)EvaluateAlias(nameof(EmailAddress));
			}
		}

		// Aggregated association, so its items belong to this invoice. An empty collection only
		// produces a warning on save, not an error. CreateCollection attaches the change handler
		// that keeps totals current.
		[RuleRequiredField(targetContexts: DefaultContexts.Save, CustomMessageTemplate = "The invoice doesn't have items.", ResultType = ValidationResultType.Warning)]
		[Aggregated, Association("Invoice-InvoiceItem")]
		public XPCollection<InvoiceItem> InvoiceLine
		{
			get
			{
				return GetCollection<InvoiceItem>(nameof(InvoiceLine));
			}
		}

		#region Backing fields

		private DevExpress.ExpressApp.Security.Strategy.SecuritySystemUser _Owner;
		private OurCompany _Company;
		private OurEmployee _Employee;
		private OurOrganisationalUnit _OrganisationalUnit;
		private string _OurReferenceNumber;
		private InvoiceType _Type;
		private FiscalPaymentType _PaymentType;
		private UBLCustomization _Customization;
		private UBLProfileID _Profile;
		private string _ProfileAdditionalInfo;
		private bool _CopyIndicator;
		private bool _SendAseReporting;
		private bool _eInvoice;
		private eDelivery _eDelivery;
		private eDocumentType _DocumentType;
		private TypeOfDocument _InvoiceTypeCode;
		private bool _HRObracunPDVPoNaplati;
		private string _ReferenceNumber;
		private DateTime _IssueDate;
		private string _IssuePlace;
		private DateTime _DeliveryDate;
		private string _DeliveryPlace;
		private DateTime _TaxPointDate;
		private string _Note;
		private Currency _DocumentCurrency;
		[DevExpress.ExpressApp.DC.XafDisplayName("")]
		[ToolTip("If checked, entry can be not in Party lookup.")]
		private bool _CustomerFreeEntry;
		private Party _Customer;
		private string _CustomerName;
		private string _CustomerStreetName;
		private string _CustomerBuildingNumber;
		private string _CustomerPostalZone;
		private string _CustomerCityName;
		private Country _CustomerCountry;
		private string _CustomerNATID;
		private string _CustomerVATID;
		private string _CustomerEmailAddress;
		[DevExpress.ExpressApp.DC.XafDisplayName("")]
		[ToolTip("If checked, entry can be not in Party lookup.")]
		private bool _SellerSupplierPartyFreeEntry;
		private Party _SellerSupplierParty;
		private string _SellerSupplierPartyName;
		private string _SellerSupplierPartyStreetName;
		private string _SellerSupplierPartyBuildingNumber;
		private string _SellerSupplierPartyPostalZone;
		private string _SellerSupplierPartyCityName;
		private Country _SellerSupplierPartyCountry;
		private string _SellerSupplierPartyVATID;
		private string _SellerSupplierPartyLegalForm;
		private ContactPerson _SellerSupplierPartyContactPerson;
		private GoodsCatalogue _GoodsCatalogue;
		private RDDeliveryTerm _DeliveryTermsCode;
		private string _DeliveryTermsUN_LOCODE;
		private string _DeliveryTermsLocation;
		private Country _DeliveryTermsCountry;
		private string _DeliveryTermsText;
		private RDTransportMode _ModeOfTransport;
		private RDTypeOfIdentificationOfMeansOfTransport _TransportMeansTypeOfIdentification;
		private string _TransportMeansIdentificationNumber;
		private Country _TransportMeansNationality;
		private InvoiceGoodsDeclaration _GoodsDeclaration;
		private CashRegisterTransaction _CashRegisterTransaction;
		private string _BuyerReference;
		private string _ProjectReference;
		private string _ContractDocumentReference;
		private string _OrderReference;
		private string _ReceiptDocumentReference;
		private string _DespatchDocumentReference;
		private string _OriginatorDocumentReference;
		private string _PreviousInvoiceID;
		private DateTime _PreviousInvoiceIssueDate;
		private string _PreviousInvoiceDescription;
		private InvoicePayment _Payment;
		// The stored total fields are mapped to these column names and written directly by the
		// Update methods. Their public properties are read-only aliases.
		[Persistent("TaxAmount")]
		private decimal _TaxAmount;
		[Persistent("LineExtensionAmount")]
		private decimal _LineExtensionAmount;
		[Persistent("TaxExclusiveAmount")]

		private decimal _TaxExclusiveAmount;
		[Persistent("TaxInclusiveAmount")]
		private decimal _TaxInclusiveAmount;
		private decimal _AllowanceAmount;
		private string _AllowanceReason;
		private TaxTariff _AllowanceTaxTariff;
		private decimal _ChargeAmount;
		private string _ChargeReason;
		private TaxTariff _ChargeTaxTariff;
		private decimal _PrepaidAmount;
		// Nullable in storage, so rows saved before any count was taken can hold null.
		[Persistent("TotalNumberOfItems")]

		private int? _TotalNumberOfItems;
		private string _ZKI;
		private string _JIR;
		private bool _FisSubDlv;
		private string _FiscalOperatorCode;
		private string _FiscalOperatorNatId;
		private string _FiscalOfficeCode;
		private string _FiscalDeviceCode;
		private string _ZKIData;
		private FiscalisationType _FiscalisationType;
		#endregion
	}
}
