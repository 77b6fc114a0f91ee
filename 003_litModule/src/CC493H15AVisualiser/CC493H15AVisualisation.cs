/*
 * Builds a report of an IE493 decision on an H1-H5 declaration. A title comes first, then
 * caption/value lines for the declaration identifiers, the decision's class, registration number,
 * date, change code and explanation, the importer and the total of duties and taxes. Last comes a
 * list of each duty or tax with its payable amount. HRAIS2ReportLayout builds the layout from the
 * caption and expression pairs.
 */
using DevExpress.XtraReports.UI;
using lit.Module.Reports.HRAIS2;

namespace cc493Visualiser
{
    /// <summary>IE493 (decision on an H1-H5 declaration), over the reply's fields.</summary>
    public class CC493H15AVisualisation : XtraReport
    {
        public CC493H15AVisualisation()
        {
            HRAIS2ReportLayout.Title(this, "IE493 - Rješenje");
            HRAIS2ReportLayout.Fields(this,
                "LRN", "[BusinessHeader.ImportOperation.LRN]",
                "MRN", "[BusinessHeader.ImportOperation.MRN]",
                "Klasa", "[BusinessHeader.ImportOperation.ClassificationNumber]",
                "Urudžbeni broj", "[BusinessHeader.ImportOperation.RegistrationNumber]",
                "Datum rješenja", "[BusinessHeader.ImportOperation.DateOfResolution]",
                "Šifra promjene", "[BusinessHeader.ImportOperation.ChangeCode]",
                "Obrazloženje", "[BusinessHeader.ImportOperation.AmendmentExplanation]",
                "Uvoznik", "[BusinessHeader.Importer.IdentificationNumber]",
                "Ukupno davanja", "[BusinessHeader.CalculationOfTaxes.TotalDutiesAndTaxesAmount]");
            HRAIS2ReportLayout.List(this, "BusinessHeader.CalculationOfTaxes.DutiesAndTaxes", 0, "Davanja",
                "Vrsta davanja", "[TaxType]", "Iznos", "[PayableTaxAmount]");
        }
    }
}
