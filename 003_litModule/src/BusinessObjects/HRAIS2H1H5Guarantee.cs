/*
 * Attaches one Guarantee to an HRAIS2H1H5Header and checks the guarantee's AccessCode and
 * OtherGuaranteeReference against customs rules when the record is saved. Class-level criteria
 * rules test simple conditions in XPO criteria syntax. Each hidden HRAIS2_NPxxxx bool property
 * passes its own name to Validate_Guarantee, whose switch picks the matching check. A property
 * that returns false raises a warning, not an error, so the save can still go ahead. The EORI
 * checks also read the header's Importer and Representative, so those references must be set for
 * the checks to pass.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using System.Windows.Forms;

using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Utils.Serializing.Helpers;
using DevExpress.ExpressApp.PivotGrid;

namespace lit.Module.BusinessObjects {
    /// <summary>
    /// Only NP0069 and NP0072 carry a TargetCriteria, so they run only when the header's DataSet
    /// code is one of H1 to H5; NotInUse runs for every record. For a guarantee of type 'A' both
    /// Iif expressions yield True and pass. For any other type, NP0069 accepts either an AccessCode
    /// or an other reference, while NP0072 demands the AccessCode itself.
    /// </summary>
    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    [DefaultProperty("Guarantee")]
    [XafDisplayName("Guarantee")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("ExportPathTest", "XAF0024:Every persistent class must be exported and included in the export path", Justification = "<Pending>")]
    [RuleCriteria("HRAIS2H1H5-NP0069", DefaultContexts.Save, "Iif(Guarantee.GuaranteeType != 'A',not IsNullOrEmpty(Guarantee.AccessCode) || not IsNullOrEmpty(Guarantee.OtherGuaranteeReference),True) ", "Za svako osiguranje obvezno je deklarirati PE 9903070 Pristupnu oznaku", Name = "NP0069", TargetCriteria = "HRAIS2H1H5Header.DataSet.Code in ('H1','H2','H3','H4','H5')", UsedProperties = "Guarantee", ResultType = ValidationResultType.Warning)]
    [RuleCriteria("HRAIS2H1H5-NP0072", DefaultContexts.Save, "Iif(Guarantee.GuaranteeType != 'A',Not IsNullOrEmpty(Guarantee.AccessCode),True) ", "Za svako osiguranje obvezno je deklarirati PE 9903070 Pristupnu oznaku", Name = "NP0072", TargetCriteria = "HRAIS2H1H5Header.DataSet.Code in ('H1','H2','H3','H4','H5')", UsedProperties = "Guarantee", ResultType = ValidationResultType.Warning)]
    [RuleCriteria("HRAIS2H1H5-GUA-NotInUse", DefaultContexts.Save, "!Guarantee.NotInUse", "Jamstvo se ne koristi.", Name = "NotInUse", UsedProperties = "Guarantee", ResultType = ValidationResultType.Warning)]
    public class HRAIS2H1H5Guarantee : BaseObject {
        public HRAIS2H1H5Guarantee(Session session)
            : base(session) {
		}
        /// <summary>
        /// Uses the guarantee's own DisplayName as this row's text; XPO evaluates the alias, so the
        /// property is read-only and not stored.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [PersistentAlias("Guarantee.DisplayName")]
        public string DisplayName { get { return (string)(EvaluateAlias("DisplayName")); } }

        private Guarantee _Guarantee;
        private HRAIS2H1H5Header _HRAIS2H1H5;

        /// <summary>
        /// Required on save. Every bool rule below dereferences it, so when it is missing they end
        /// in the catch of Validate_Guarantee and report false as well.
        /// </summary>
        [XafDisplayName("Guarantee")]
        [ToolTip("Guarantee")]
        [RuleRequiredField(DefaultContexts.Save)]
        public Guarantee Guarantee
        {
            get => _Guarantee;
            set => SetPropertyValue(nameof(Guarantee), ref _Guarantee, value);
        }

        /// <summary>
        /// Each rule property below follows one pattern. Browsable(false) hides it from views, the
        /// getter forwards its own name to Validate_Guarantee, and a false result shows the
        /// CustomMessageTemplate as a warning. The name passed must equal a case label exactly,
        /// because an unknown name falls to default and returns false.
        /// </summary>
        [Browsable(false)]
        [RuleFromBoolProperty("HRAIS2H1H5-NP0094",DefaultContexts.Save,CustomMessageTemplate= "Ako je u PE 99 03 070 Pristupna oznaka upisana šifra J004, onda je potrebno u PE 99 03 073 Ostali referentni brojevi osiguranja unijeti identifikacijski broj instrumenta osiguranja iz Registra bankovnih jamstava na sljedeći način: CCCCC/GGGG/BBBB/5/EORI.", ResultType = ValidationResultType.Warning, Name = "NP0094", UsedProperties = "Guarantee")]
        public bool HRAIS2_NP0094 { get => Validate_Guarantee("HRAIS2_NP0094"); }

        [Browsable(false)]
        [RuleFromBoolProperty("HRAIS2H1H5-NP0095", DefaultContexts.Save, CustomMessageTemplate = "Ako je u PE 99 03 070 Pristupna oznaka upisana šifra J006, onda je potrebno u PE 99 03 073 Ostali referentni brojevi osiguranja unijeti identifikacijski broj instrumenta osiguranja iz Registra bankovnih jamstava na sljedeći način: SSSSS/GGGG/BBBB/2/EORI.", ResultType = ValidationResultType.Warning, Name = "NP0095", UsedProperties = "Guarantee")]
        public bool HRAIS2_NP0095 { get => Validate_Guarantee("HRAIS2_NP0095"); }

        [Browsable(false)]
        [RuleFromBoolProperty("HRAIS2H1H5-NP0096", DefaultContexts.Save, CustomMessageTemplate = "Ako je u PE 99 03 070 Pristupna oznaka upisana šifra J007, onda je potrebno u PE 99 03 073 Ostali referentni brojevi osiguranja unijeti identifikacijski broj instrumenta osiguranja iz Registra bankovnih jamstava na sljedeći način: SSSSS/GGGG/BBBB/3/EORI.", ResultType = ValidationResultType.Warning, Name = "NP0096", UsedProperties = "Guarantee")]
        public bool HRAIS2_NP0096 { get => Validate_Guarantee("HRAIS2_NP0096"); }

        [Browsable(false)]
        [RuleFromBoolProperty("HRAIS2H1H5-NP0097", DefaultContexts.Save, CustomMessageTemplate = "Ako je u PE 99 03 070 Pristupna oznaka upisana šifra J008, onda je potrebno u PE 99 03 073 Ostali referentni brojevi osiguranja unijeti identifikacijski broj instrumenta osiguranja iz Registra bankovnih jamstava na sljedeći način: SSSSS/GGGG/BBBB/7/EORI.", ResultType = ValidationResultType.Warning, Name = "NP0097", UsedProperties = "Guarantee")]
        public bool HRAIS2_NP0097 { get => Validate_Guarantee("HRAIS2_NP0097"); }

        [Browsable(false)]
        [RuleFromBoolProperty("HRAIS2H1H5-NP0098", DefaultContexts.Save, CustomMessageTemplate = "Ako je u PE 99 03 070 Pristupna oznaka upisana šifra J009, onda je potrebno u PE 99 03 073 Ostali referentni brojevi osiguranja unijeti identifikacijski broj instrumenta osiguranja iz Registra bankovnih jamstava na sljedeći način: SSSSS/GGGG/BBBB/A/EORI.", ResultType = ValidationResultType.Warning, Name = "NP0098", UsedProperties = "Guarantee")]
        public bool HRAIS2_NP0098 { get => Validate_Guarantee("HRAIS2_NP0098"); }

        [Browsable(false)]
        [RuleFromBoolProperty("HRAIS2H1H5-NP0099", DefaultContexts.Save, CustomMessageTemplate = "Ako je u PE 99 03 070 upisana šifra J010, onda je potrebno u PE 99 03 073 Ostali referentni brojevi osiguranja unijeti identifikacijski broj instrumenta osiguranja iz Registra bankovnih jamstava na sljedeći način: SSSSS/GGGG/BBBB/B1/EORI ili SSSSS/GGGG/BBBB/B2/EORI.", ResultType = ValidationResultType.Warning, Name = "NP0099", UsedProperties = "Guarantee")]
        public bool HRAIS2_NP0099 { get => Validate_Guarantee("HRAIS2_NP0099"); }

        [Browsable(false)]
        [RuleFromBoolProperty("HRAIS2H1H5-NP0100", DefaultContexts.Save, CustomMessageTemplate = "Ako je u PE 99 03 070 Pristupna oznaka upisana šifra J011, onda je potrebno u PE 99 03 073 Ostali referentni brojevi osiguranja unijeti identifikacijski broj instrumenta osiguranja iz Registra bankovnih jamstava na sljedeći način: SSSSS/GGGG/BBBB/C/EORI.", ResultType = ValidationResultType.Warning, Name = "NP0100", UsedProperties = "Guarantee")]
        public bool HRAIS2_NP0100 { get => Validate_Guarantee("HRAIS2_NP0100"); }

        [Browsable(false)]
        [RuleFromBoolProperty("HRAIS2H1H5-NP0101", DefaultContexts.Save, CustomMessageTemplate = "Ako je u PE 99 03 070 Pristupna oznaka upisana šifra J012, onda je potrebno u PE 99 03 073 Ostali referentni brojevi osiguranja unijeti identifikacijski broj instrumenta osiguranja iz Registra bankovnih jamstava na sljedeći način: SSSSS/GGGG/BBBB/8/EORI.", ResultType = ValidationResultType.Warning, Name = "NP0101", UsedProperties = "Guarantee")]
        public bool HRAIS2_NP0101 { get => Validate_Guarantee("HRAIS2_NP0101"); }

        [Browsable(false)]
        [RuleFromBoolProperty("HRAIS2H1H5-NP0102", DefaultContexts.Save, CustomMessageTemplate = "Ako je u PE 99 03 070 Pristupna oznaka upisana šifra J013, onda je potrebno u PE 99 03 073 Ostali referentni brojevi osiguranja unijeti identifikacijski broj instrumenta osiguranja iz Registra bankovnih jamstava na sljedeći način: SSSSS/GGGG/BBBB/9/EORI.", ResultType = ValidationResultType.Warning, Name = "NP0102", UsedProperties = "Guarantee")]
        public bool HRAIS2_NP0102 { get => Validate_Guarantee("HRAIS2_NP0102"); }

        [Browsable(false)]
        [RuleFromBoolProperty("HRAIS2H1H5-NP0103", DefaultContexts.Save, CustomMessageTemplate = "Ako je u PE 99 03 070 Pristupna oznaka upisana šifra J002, onda je potrebno u PE 99 03 073 Ostali referentni brojevi osiguranja unijeti identifikacijski broj instrumenta osiguranja iz Registra bankovnih jamstava na sljedeći način: SSSSS/GGGG/BBBB/6/EORI.", ResultType = ValidationResultType.Warning, Name = "NP0103", UsedProperties = "Guarantee")]
        public bool HRAIS2_NP0103 { get => Validate_Guarantee("HRAIS2_NP0103"); }

        /// <summary>
        /// Unlike the format rules, NP0104 and NP0105 compare the EORI part of the reference with
        /// the header's Importer or Representative, so UsedProperties also lists those header
        /// members.
        /// </summary>
        [Browsable(false)]
        [RuleFromBoolProperty("HRAIS2H1H5-NP0104", DefaultContexts.Save, CustomMessageTemplate = "Ako je u PE 99 03 070 upisana šifra J004, J005, J007, J008, J009, J010, J011, J012 ili J017, onda EORI broj iz identifikacijskog broja instrumenta osiguranja u PE 99 03 073 Ostali referentni brojevi osiguranja mora biti jednak EORI broju uvoznika iz PE 1304017.", ResultType = ValidationResultType.Warning, Name = "NP0104", UsedProperties = "Guarantee, HRAIS2H1H5Header.Importer")]
        public bool HRAIS2_NP0104 { get => Validate_Guarantee("HRAIS2_NP0104"); }

        [Browsable(false)]
        [RuleFromBoolProperty("HRAIS2H1H5-NP0105", DefaultContexts.Save, CustomMessageTemplate = "Ako je u PE 99 03 070 upisana šifra J001, J006, J013 ili J018, onda EORI broj iz identifikacijskog broja instrumenta osiguranja u PE 99 03 073 Ostali referentni brojevi osiguranja mora biti jednak EORI broju zastupnika iz PE 1306017.", ResultType = ValidationResultType.Warning, Name = "NP0105", UsedProperties = "Guarantee, HRAIS2H1H5Header.Representative")]
        public bool HRAIS2_NP0105 { get => Validate_Guarantee("HRAIS2_NP0105"); }

        /// <summary>
        /// NP0108 checks presence rather than format: J000 needs an empty reference, and every
        /// other code needs a filled one.
        /// </summary>
        [Browsable(false)]
        [RuleFromBoolProperty("HRAIS2H1H5-NP0108", DefaultContexts.Save, CustomMessageTemplate = "Ako je u PE 99 03 070 Pristupna oznaka unesena šifra J000, onda se PE 99 03 073 000 Ostali referentni brojevi osiguranja ne popunjava, inače obavezno.", ResultType = ValidationResultType.Warning, Name = "NP0108", UsedProperties = "Guarantee")]
        public bool HRAIS2_NP0108 { get => Validate_Guarantee("HRAIS2_NP0108"); }

        [Browsable(false)]
        [RuleFromBoolProperty("HRAIS2H1H5-NP0129", DefaultContexts.Save, Name = "NP0129", CustomMessageTemplate = "Ako je u PE 99 03 070 Pristupna oznaka upisana šifra J001, onda je potrebno u PE 99 03 073 Ostali referentni brojevi osiguranja unijeti identifikacijski broj instrumenta osiguranja iz Registra bankovnih jamstava na sljedeći način: CCCCC/GGGG/BBBB/1/EORI.", ResultType = ValidationResultType.Warning, UsedProperties = "Guarantee")]
        public bool HRAIS2_NP0129 { get => Validate_Guarantee("HRAIS2_NP0129"); }

        [Browsable(false)]
        [RuleFromBoolProperty("HRAIS2H1H5-NP0130", DefaultContexts.Save, Name = "NP0130", CustomMessageTemplate = "Ako je u PE 99 03 070 Pristupna oznaka upisana šifra J017, onda je potrebno u PE 99 03 073 Ostali referentni brojevi osiguranja unijeti identifikacijski broj instrumenta osiguranja iz Registra bankovnih jamstava na sljedeći način: CCCCC/GGGG/BBBB/S/EORI.", ResultType = ValidationResultType.Warning, UsedProperties = "Guarantee")]
        public bool HRAIS2_NP0130 { get => Validate_Guarantee("HRAIS2_NP0130"); }

        [Browsable(false)]
        [RuleFromBoolProperty("HRAIS2H1H5-NP0131", DefaultContexts.Save, Name = "NP0131", CustomMessageTemplate = "Ako je u PE 99 03 070 Pristupna oznaka upisana šifra J018, onda je potrebno u PE 99 03 073 Ostali referentni brojevi osiguranja unijeti identifikacijski broj instrumenta osiguranja iz Registra bankovnih jamstava na sljedeći način: CCCCC/GGGG/BBBB/0/EORI.", ResultType = ValidationResultType.Warning, UsedProperties = "Guarantee")]
        public bool HRAIS2_NP0131 { get => Validate_Guarantee("HRAIS2_NP0131"); }

        /// <summary>
        /// For J018 this accepts an EORI that matches either the Representative or the Importer.
        /// </summary>
        [Browsable(false)]
        [RuleFromBoolProperty("HRAIS2H1H5-NP0140", DefaultContexts.Save, Name = "NP0140", CustomMessageTemplate = "Ako je u PE 99 03 070 Pristupna oznaka upisana šifra J018, onda EORI broj u PE 99 03 073 Ostali referentni brojevi osiguranja instrumenta osiguranja iz Registra bankovnih jamstava, mora glasiti na ID uvoznika iz PE 13 04 017 ili ID zastupnika iz PE 13 06 017 ili ID oznaci posjednika skladišta iz PE 13 14 017.", ResultType = ValidationResultType.Warning, UsedProperties = "Guarantee")]
        public bool HRAIS2_NP0140 { get => Validate_Guarantee("HRAIS2_NP0140"); }

        [Browsable(false)]
        [RuleFromBoolProperty("HRAIS2H1H5-NP0141", DefaultContexts.Save, Name = "NP0141", CustomMessageTemplate = "Ako je u PE 99 03 070 Pristupna oznaka upisana šifra J001, J006 ili J013, onda EORI broj u PE 99 03 073 Ostali referentni brojevi osiguranja instrumenta osiguranja iz Registra bankovnih jamstava, mora glasiti na ID zastupnika iz PE 13 06 017.", ResultType = ValidationResultType.Warning, UsedProperties = "Guarantee")]
        public bool HRAIS2_NP0141 { get => Validate_Guarantee("HRAIS2_NP0141"); }

        [Browsable(false)]
        [RuleFromBoolProperty("HRAIS2H1H5-NP0142", DefaultContexts.Save, Name = "NP0142", CustomMessageTemplate = "Ako je u PE 99 03 070 Pristupna oznaka upisana šifra J005, onda je potrebno u PE 99 03 073 Ostali referentni brojevi osiguranja unijeti identifikacijski broj instrumenta osiguranja iz Registra bankovnih jamstava na sljedeći način: CCCCC/GGGG/BBBB/M2/EORI.", ResultType = ValidationResultType.Warning, UsedProperties = "Guarantee")]
        public bool HRAIS2_NP0142 { get => Validate_Guarantee("HRAIS2_NP0142"); }

        /// <summary>
        /// Returns true when the rule named by ruleId holds. Most cases are guards: if AccessCode
        /// is not the code the rule is about, the result is true; otherwise a regular expression
        /// decides. The patterns start with ^ but, except in NP0141, have no end anchor, so text
        /// after the eleven digits is still accepted. Any exception, such as one from a null
        /// Guarantee, a null reference string passed to Regex.Match, or a null Importer in NP0104,
        /// is logged and turned into false.
        /// </summary>
        bool Validate_Guarantee(string ruleId)
        {
            try
            {
                switch (ruleId)
                {
                    case "HRAIS2_NP0094":
                        // Example: AccessCode J004 with reference 12345/6789/0123/5/HR01234567890
                        // matches five, four and four digits, the literal 5, then HR and eleven
                        // digits, so the result is true. The same reference with /2/ fails, and
                        // any other code skips the pattern and returns true.
                        return this.Guarantee.AccessCode=="J004"?Regex.Match(this.Guarantee.OtherGuaranteeReference, @"^[0-9]{5}/[0-9]{4}/[0-9]{4}/5/" + @"HR[0-9]{11}").Success :true;
                    case "HRAIS2_NP0095":
                        return this.Guarantee.AccessCode == "J006" ? Regex.Match(this.Guarantee.OtherGuaranteeReference, @"^[0-9]{5}/[0-9]{4}/[0-9]{4}/2/" + @"HR[0-9]{11}").Success : true;
                    case "HRAIS2_NP0096":
                        return this.Guarantee.AccessCode == "J007" ? Regex.Match(this.Guarantee.OtherGuaranteeReference, @"^[0-9]{5}/[0-9]{4}/[0-9]{4}/3/" + @"HR[0-9]{11}").Success : true;
                    case "HRAIS2_NP0097":
                        return this.Guarantee.AccessCode == "J008" ? Regex.Match(this.Guarantee.OtherGuaranteeReference, @"^[0-9]{5}/[0-9]{4}/[0-9]{4}/7/" + @"HR[0-9]{11}").Success : true;
                    case "HRAIS2_NP0098":
                        return this.Guarantee.AccessCode == "J009" ? Regex.Match(this.Guarantee.OtherGuaranteeReference, @"^[0-9]{5}/[0-9]{4}/[0-9]{4}/A/" + @"HR[0-9]{11}").Success : true;
                    case "HRAIS2_NP0099":
                        // J010 is the only single-code rule with two allowed markers; the group
                        // (B1|B2) accepts either.
                        return this.Guarantee.AccessCode == "J010" ? Regex.Match(this.Guarantee.OtherGuaranteeReference, @"^[0-9]{5}/[0-9]{4}/[0-9]{4}/(B1|B2)/" + @"HR[0-9]{11}").Success : true;
                    case "HRAIS2_NP0100":
                        return this.Guarantee.AccessCode == "J011" ? Regex.Match(this.Guarantee.OtherGuaranteeReference, @"^[0-9]{5}/[0-9]{4}/[0-9]{4}/C/" + @"HR[0-9]{11}").Success : true;
                    case "HRAIS2_NP0101":
                        return this.Guarantee.AccessCode == "J012" ? Regex.Match(this.Guarantee.OtherGuaranteeReference, @"^[0-9]{5}/[0-9]{4}/[0-9]{4}/8/" + @"HR[0-9]{11}").Success : true;
                    case "HRAIS2_NP0102":
                        return this.Guarantee.AccessCode == "J013" ? Regex.Match(this.Guarantee.OtherGuaranteeReference, @"^[0-9]{5}/[0-9]{4}/[0-9]{4}/9/" + @"HR[0-9]{11}").Success : true;
                    case "HRAIS2_NP0103":
                        return this.Guarantee.AccessCode == "J002" ? Regex.Match(this.Guarantee.OtherGuaranteeReference, @"^[0-9]{5}/[0-9]{4}/[0-9]{4}/6/" + @"HR[0-9]{11}").Success : true;
                    case "HRAIS2_NP0104":
                        // The segment ([A-Z]?[0-9]{1}|[ACS]) allows an optional letter before one
                        // digit, or a lone A, C or S, so markers such as 5, B1, M2 and S all
                        // match. When the pattern fails, the eori group is an empty string and
                        // cannot equal a non-empty Importer EORI, so the rule returns false. A
                        // null Importer throws and ends in the catch.
                        if (new string[] { "J004", "J005", "J007", "J008", "J009", "J010", "J011", "J012", "J017" }.Contains(this.Guarantee.AccessCode))
                            return Regex.Match(this.Guarantee.OtherGuaranteeReference, @"^[0-9]{5}/[0-9]{4}/[0-9]{4}/([A-Z]?[0-9]{1}|[ACS])/(?<eori>" + @"HR[0-9]{11})").Groups["eori"].Value == this.HRAIS2H1H5Header.Importer.EORI;
                        else return true;
                    case "HRAIS2_NP0105":
                        // Here the marker must be one digit, B1 or B2, and the captured EORI is
                        // compared with the Representative's. Markers such as S or M2 do not
                        // match, which leaves the group empty.
                        if (new string[] { "J001", "J006", "J013", "J018" }.Contains(this.Guarantee.AccessCode))
                            return Regex.Match(this.Guarantee.OtherGuaranteeReference, @"^[0-9]{5}/[0-9]{4}/[0-9]{4}/([0-9]{1}|B1|B2)/(?<eori>" + @"HR[0-9]{11})").Groups["eori"].Value == this.HRAIS2H1H5Header.Representative.EORI;
                        else return true;
                    case "HRAIS2_NP0108":
                        // Whitespace-only text counts as empty. A null AccessCode is not J000, so
                        // it takes the branch that requires a filled reference.
                        return this.Guarantee.AccessCode == "J000" ? string.IsNullOrWhiteSpace(this.Guarantee.OtherGuaranteeReference) : !string.IsNullOrWhiteSpace(this.Guarantee.OtherGuaranteeReference);
                    case "HRAIS2_NP0129":
                            return this.Guarantee.AccessCode == "J001" ? Regex.Match(this.Guarantee.OtherGuaranteeReference, @"^[0-9]{5}/[0-9]{4}/[0-9]{4}/1/" + @"HR[0-9]{11}").Success : true;
                    case "HRAIS2_NP0130":
                        return this.Guarantee.AccessCode == "J017" ? Regex.Match(this.Guarantee.OtherGuaranteeReference, @"^[0-9]{5}/[0-9]{4}/[0-9]{4}/S/" + @"HR[0-9]{11}").Success : true;
                    case "HRAIS2_NP0131":
                        return this.Guarantee.AccessCode == "J018" ? Regex.Match(this.Guarantee.OtherGuaranteeReference, @"^[0-9]{5}/[0-9]{4}/[0-9]{4}/0/" + @"HR[0-9]{11}").Success : true;
                    case "HRAIS2_NP0140":
                        if (new string[] { "J018" }.Contains(this.Guarantee.AccessCode))
                        {
                            // The match may fail; g is still a Match object, and its eori group
                            // then yields an empty string rather than throwing.
                            var g=Regex.Match(this.Guarantee.OtherGuaranteeReference, @"^[0-9]{5}/[0-9]{4}/[0-9]{4}/([0-9]{1}|B1|B2|S|M2)/(?<eori>" + @"HR[0-9]{11})");
                            // Null parties are replaced by empty strings before the list is built,
                            // so a missing Importer or Representative does not throw here, unlike
                            // in NP0104 and NP0105.
                            return new string[] { this.HRAIS2H1H5Header.Representative == null ? "" : this.HRAIS2H1H5Header.Representative.EORI
                            , this.HRAIS2H1H5Header.Importer ==  null ? "" :this.HRAIS2H1H5Header.Importer.EORI
                        }.Contains(g.Groups["eori"].Value);
                        }
                        else return true;
                    case "HRAIS2_NP0141":
                            if (new string[] { "J001", "J006", "J013" }.Contains(this.Guarantee.AccessCode))
                            {
                                // This pattern is anchored at both ends and allows surrounding
                                // whitespace, so the whole reference must be the identifier. For
                                // example ' 12345/6789/0123/B1/HR01234567890 ' matches, but extra
                                // text after the digits makes g fail and leaves its group empty.
                                var g = Regex.Match(this.Guarantee.OtherGuaranteeReference, @"^\s*" + @"\b" + @"[0-9]{5}/[0-9]{4}/[0-9]{4}/([0-9]{1}|B1|B2|S|M2)/(?<eori>" + @"HR[0-9]{11})" + @"\b" + @"\s*$");
                                // Only the Representative's EORI is accepted, and a null
                                // Representative becomes an empty string.
                                return new string[] { this.HRAIS2H1H5Header.Representative == null ? "" : this.HRAIS2H1H5Header.Representative.EORI
                    }.Contains(g.Groups["eori"].Value);
                            }
                            else return true;
                    case "HRAIS2_NP0142":
                        return this.Guarantee.AccessCode == "J005" ? Regex.Match(this.Guarantee.OtherGuaranteeReference, @"^[0-9]{5}/[0-9]{4}/[0-9]{4}/M2/" + @"HR[0-9]{11}").Success : true;
                    // NP0143 accepts J002 or J004 references whose EORI belongs to either party,
                    // with the same null handling as NP0140.
                    case "HRAIS2_NP0143":
                        if (new string[] { "J002", "J004" }.Contains(this.Guarantee.AccessCode))
                        {
                            var g = Regex.Match(this.Guarantee.OtherGuaranteeReference, @"^[0-9]{5}/[0-9]{4}/[0-9]{4}/([0-9]{1}|B1|B2|S|M2)/(?<eori>" + @"HR[0-9]{11})");
                            return new string[] { this.HRAIS2H1H5Header.Representative == null ? "" : this.HRAIS2H1H5Header.Representative.EORI
                            , this.HRAIS2H1H5Header.Importer ==  null ? "" :this.HRAIS2H1H5Header.Importer.EORI
                        }.Contains(g.Groups["eori"].Value);
                        }
                        else return true;
                    // Unknown rule names return false, so a misspelt name passed by a property
                    // shows that rule's warning on every save.
                    default:
                        return false;
                }
            }
            catch (Exception ex)
            {
                // The exception goes to the XAF trace log and false is returned, so a failing
                // check surfaces as the rule's warning instead of stopping validation.
                Tracing.Tracer.LogError($"Validate_Guarantee {ex}");
                return false;
            }
        }
        /// <summary>
        /// Links the row to its header through the named XPO association. The EORI checks above
        /// also read the Importer and Representative through this reference.
        /// </summary>
        [Association("HRAIS2H1H5Header - HRAIS2H1H5Guarantee")]
        public HRAIS2H1H5Header HRAIS2H1H5Header { get => _HRAIS2H1H5; set => SetPropertyValue(nameof(HRAIS2H1H5Header), ref _HRAIS2H1H5, value); }
    }
}
