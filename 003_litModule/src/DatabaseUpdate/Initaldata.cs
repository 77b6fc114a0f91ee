/*
 * Keeps fixed seed rows for reference tables as in-memory lists of plain objects. The tables cover
 * users, roles, currencies, countries, document classes, delivery and transport codes, Intrastat
 * codes, units, customs tariff lines, payment types, VAT exemptions, tax data and one invoice
 * type. Each nested *_data class pairs a small row class with a public static list, built by a
 * collection initializer, and a GetData method that returns that list. The lists share no state
 * and need no call order: each is built the first time its own class is touched. Some rows point
 * to rows of other tables by code string; for example, tax tariffs name a tax category, a tax
 * scheme and an exemption code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp.Security.Strategy;
using DevExpress.Persistent.BaseImpl.PermissionPolicy;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using System.Globalization;

namespace lit.Module.DatabaseUpdate
{
    /// <summary>
    /// With no access modifier this top-level class is internal, so its public nested classes and
    /// lists can be reached only from inside the same assembly. No data depends on an instance,
    /// because every list is static.
    /// </summary>
    class Initaldata
    {
        /// <summary>
        /// Empty constructor. Creating an instance is not needed to read any data, since every list
        /// is reached through a static nested class.
        /// </summary>
        public Initaldata()
        {
        }

        /// <summary>
        /// Seed user rows that hold a user name and a password as plain strings.
        /// </summary>
        public class SecuritySystemUser_data
        {
            /// <summary>
            /// Inside this class the simple name SecuritySystemUser binds to this nested row class,
            /// not to any type of the same name in the imported namespaces. Code here therefore
            /// builds these plain rows.
            /// </summary>
            public class SecuritySystemUser
            {
                public String UserName { get; set; }
                public String Password { get; set; }
            };
            /// <summary>
            /// The field is public, static and not readonly. Any code in the assembly can add,
            /// remove or replace rows, or reassign the whole list, and every later reader sees that
            /// change.
            /// </summary>
            public static List<SecuritySystemUser> data = new List<SecuritySystemUser>() {
              new SecuritySystemUser() { UserName = "Admin", Password = "" },
              new SecuritySystemUser() { UserName = "User", Password = "" }
              };

            /// <summary>
            /// Returns the shared list itself, not a copy, so a caller that edits the result
            /// changes what every later GetData call returns. Every GetData method below follows
            /// the same pattern.
            /// </summary>
            public static List<SecuritySystemUser> GetData()
            { return data; }
        }

        /// <summary>
        /// One role row named "Users". The same name appears again in PermissionPolicyRole_data.
        /// </summary>
        public class SecuritySystemRole_data
        {
            public class SecuritySystemRole
            {
                public String Name { get; set; }
            };
            /// <summary>
            /// Single-row list. It is built the first time SecuritySystemRole_data is touched,
            /// independently of the other tables.
            /// </summary>
            public static List<SecuritySystemRole> data = new List<SecuritySystemRole>() {
              new SecuritySystemRole() { Name = "Users" }
              };

            public static List<SecuritySystemRole> GetData()
            { return data; }
        }



        /// <summary>
        /// Holds the same two user names as SecuritySystemUser_data, but as a separate list, so
        /// editing one list leaves the other unchanged.
        /// </summary>
        public class AppUser_data
        {
            /// <summary>
            /// The same name shadowing applies here: the nested AppUser is a plain row class with
            /// two string properties.
            /// </summary>
            public class AppUser
            {
                public String UserName { get; set; }
                public String Password { get; set; }
            };
            public static List<AppUser> data = new List<AppUser>() {
              new AppUser() { UserName = "Admin", Password = "" },
              new AppUser() { UserName = "User", Password = "" }
              };

            public static List<AppUser> GetData()
            { return data; }
        }

        /// <summary>
        /// Inside this class the nested PermissionPolicyRole hides any type of the same name from
        /// the imported namespaces, so the rows below are plain name holders.
        /// </summary>
        public class PermissionPolicyRole_data
        {
            public class PermissionPolicyRole
            {
                public String Name { get; set; }
            };
            public static List<PermissionPolicyRole> data = new List<PermissionPolicyRole>() {
              new PermissionPolicyRole() { Name = "Users" }
              };

            public static List<PermissionPolicyRole> GetData()
            { return data; }
        }


        /// <summary>
        /// Currency rows keyed by a three-letter code and a numeric code.
        /// </summary>
        public class Currency_data
        {
            public class Currency
            {
                public string a3Code { get; set; }
                /// <summary>
                /// Stored as a string, so a numeric code with leading zeros keeps them.
                /// </summary>
                public string n3Code { get; set; }
                /// <summary>
                /// Plain int, set to 2 in both rows below.
                /// </summary>
                public int Decimals { get; set; }
                public string Name { get; set; }
            }
            public static List<Currency> data = new List<Currency>() {
              new Currency() { a3Code = "EUR", n3Code="987",Decimals=2, Name = "Euro" },
              new Currency() { a3Code = "HRK", n3Code="191",Decimals=2, Name = "Hrvatska kuna" }
              };
            public static List<Currency> GetData()
            { return data; }
        }
        /// <summary>
        /// Country rows that carry a three-letter code, a two-letter code, a numeric code and a
        /// name in Croatian.
        /// </summary>
        public class Country_data
        {
            public class _extCountry {
                public string a3Code { get; set; }
                public string a2Code { get; set; }
                /// <summary>
                /// Kept as a string so leading zeros survive. "040" stays "040", while parsing it
                /// to an int would give 40 and lose the three-digit form.
                /// </summary>
                public string n3Code { get; set; }
                public string Name { get; set; }
            }
            /// <summary>
            /// Holds 32 rows in declaration order, which is not alphabetical. A consumer that wants
            /// sorted output has to sort the list itself.
            /// </summary>
            public static List<_extCountry> data = new List<_extCountry>() {
              new _extCountry() { a3Code = "DEU"   ,a2Code = "DE",  n3Code = "276"  , Name = "Savezna republika Njemačka"},
              new _extCountry() { a3Code = "AUT"   ,a2Code = "AT",  n3Code = "040"  , Name = "Austrija"},
              new _extCountry() { a3Code = "BEL"   ,a2Code = "BE",  n3Code = "056"  , Name = "Belgija"},
              new _extCountry() { a3Code = "BLR"   ,a2Code = "BY",  n3Code = "112"  , Name = "Bjelorusija"},
              new _extCountry() { a3Code = "CAN"   ,a2Code = "CA",  n3Code = "124"  , Name = "Kanada"},
              new _extCountry() { a3Code = "CHN"   ,a2Code = "CN",  n3Code = "156"  , Name = "Kina"},
              new _extCountry() { a3Code = "DNK"   ,a2Code = "DK",  n3Code = "208"  , Name = "Danska"},
              new _extCountry() { a3Code = "FIN"   ,a2Code = "FI",  n3Code = "246"  , Name = "Finska"},
              new _extCountry() { a3Code = "FRA"   ,a2Code = "FR",  n3Code = "250"  , Name = "Francuska"},
              new _extCountry() { a3Code = "HUN"   ,a2Code = "HU",  n3Code = "348"  , Name = "Mađarska"},
              new _extCountry() { a3Code = "IRL"   ,a2Code = "IE",  n3Code = "372"  , Name = "Irska"},
              new _extCountry() { a3Code = "ITA"   ,a2Code = "IT",  n3Code = "380"  , Name = "Italija"},
              new _extCountry() { a3Code = "JPN"   ,a2Code = "JP",  n3Code = "392"  , Name = "Japan"},
              new _extCountry() { a3Code = "KOR"   ,a2Code = "KR",  n3Code = "410"  , Name = "Južna Koreja"},
              new _extCountry() { a3Code = "NDL"   ,a2Code = "NL",  n3Code = "528"  , Name = "Nizozemska"},
              new _extCountry() { a3Code = "NOR"   ,a2Code = "NO",  n3Code = "578"  , Name = "Norveška"},
              new _extCountry() { a3Code = "PHL"   ,a2Code = "PH",  n3Code = "608"  , Name = "Filipini"},
              new _extCountry() { a3Code = "ROM"   ,a2Code = "RO",  n3Code = "642"  , Name = "Rumunjska"},
              new _extCountry() { a3Code = "ESP"   ,a2Code = "ES",  n3Code = "724"  , Name = "Španjolska"},
              new _extCountry() { a3Code = "SWE"   ,a2Code = "SE",  n3Code = "752"  , Name = "Švedska"},
              new _extCountry() { a3Code = "CHF"   ,a2Code = "CH",  n3Code = "756"  , Name = "Švicarska"},
              new _extCountry() { a3Code = "TUR"   ,a2Code = "TR",  n3Code = "792"  , Name = "Turska"},
              new _extCountry() { a3Code = "UKR"   ,a2Code = "UA",  n3Code = "804"  , Name = "Ukrajina"},
              new _extCountry() { a3Code = "GBR"   ,a2Code = "GB",  n3Code = "826"  , Name = "Ujedinjeno kr006"},
              new _extCountry() { a3Code = "USA"   ,a2Code = "US",  n3Code = "840"  , Name = "Sjedinjene Američke Države"},
              new _extCountry() { a3Code = "RUS"   ,a2Code = "RU",  n3Code = "643"  , Name = "Rusija"},
              new _extCountry() { a3Code = "SVK"   ,a2Code = "SK",  n3Code = "703"  , Name = "Slovačka"},
              new _extCountry() { a3Code = "CZE"   ,a2Code = "CZ",  n3Code = "203"  , Name = "Češka republika"},
              new _extCountry() { a3Code = "SVN"   ,a2Code = "SI",  n3Code = "705"  , Name = "Slovenija"},
              new _extCountry() { a3Code = "MKD"   ,a2Code = "MK",  n3Code = "807"  , Name = "Bivša Jugoslavenska Republika Makedonija"},
              new _extCountry() { a3Code = "HRV"   ,a2Code = "HR",  n3Code = "191"  , Name = "Hrvatska"},
              new _extCountry() { a3Code = "BIH"   ,a2Code = "BA",  n3Code = "070"  , Name = "Bosna i Hercegovina"}
              };
            /// <summary>
            /// Returns the shared country list.
            /// </summary>
            public static List<_extCountry> GetData()
            { return data; }
        }

        /// <summary>
        /// Document class rows, each with a short Code and a Desc text.
        /// </summary>
        public class DocumentClass_data
        {
            public class _extDocumentClass {
                public string Code { get; set; }
                public string Desc { get; set; }
            }
            /// <summary>
            /// Two rows, "INST" and "INVOICE".
            /// </summary>
            public static List<_extDocumentClass> data = new List<_extDocumentClass>() {
              new _extDocumentClass() { Code = "INST"    , Desc = "INTRASTAT obrazac"                },
              new _extDocumentClass() { Code = "INVOICE" , Desc = "Račun"                            }
              };
            public static List<_extDocumentClass> GetData()
            { return data; }
        }

        /// <summary>
        /// Delivery term rows, each with a code, a Croatian description and a note.
        /// </summary>
        public class DeliveryTerm_data
        {
            public class _extDeliveryTerm {
                public string Code { get; set; }
                public string Description { get; set; }
                public string Note { get; set; }
            }
            /// <summary>
            /// Four rows. Note is the empty string in each row, not null, so a null check alone
            /// will not find them empty.
            /// </summary>
            public static List<_extDeliveryTerm> data = new List<_extDeliveryTerm>() {
              new _extDeliveryTerm() { Code = "EXW"   , Description = "Franko tvornica"           , Note = "" },
              new _extDeliveryTerm() { Code = "FCA"   , Description = "Franko prijevoznik"        , Note = "" },
              new _extDeliveryTerm() { Code = "CFR"   , Description = "Cijena i vozarina"         , Note = "" },
              new _extDeliveryTerm() { Code = "DDP"   , Description = "Isporučeno i ocarinjeno"   , Note = "" }
              };
            public static List<_extDeliveryTerm> GetData()
            { return data; }
        }

        /// <summary>
        /// Place-of-delivery rows with the same three-field shape as the delivery terms.
        /// </summary>
        public class PlaceOfDelivery_data
        {
            public class _extPlaceOfDelivery{
                public string Code { get; set; }
                public string Description { get; set; }
                public string Note { get; set; }
            }
            /// <summary>
            /// Codes "0", "1" and "2" are strings. The trailing comma after the last row is allowed
            /// in a C# collection initializer and adds no row.
            /// </summary>
            public static List<_extPlaceOfDelivery> data = new List<_extPlaceOfDelivery>() {
              new _extPlaceOfDelivery() { Code = "0"   , Description = "Unutar RH"         , Note = "" },
              new _extPlaceOfDelivery() { Code = "1"   , Description = "Granica RH"        , Note = "" },
              new _extPlaceOfDelivery() { Code = "2"   , Description = "Izvan RH"          , Note = "" },
              };
            public static List<_extPlaceOfDelivery> GetData()
            { return data; }
        }

        /// <summary>
        /// Transport mode rows. Here Note holds an English label next to the Croatian Description.
        /// </summary>
        public class TransportMode_data
        {
            public class _extTransportMode
            {
                public string Code { get; set; }
                public string Description { get; set; }
                public string Note { get; set; }
            }
            /// <summary>
            /// Eight rows with codes "1" to "5" and "7" to "9". No row has code "6", so a lookup
            /// for "6" finds nothing.
            /// </summary>
            public static List<_extTransportMode> data = new List<_extTransportMode>() {
              new _extTransportMode() { Code = "1"   , Description = "Pomorski prijevoz"           , Note = "Sea transport" },
              new _extTransportMode() { Code = "2"   , Description = "Željeznički prijevoz"        , Note = "Rail transport" },
              new _extTransportMode() { Code = "3"   , Description = "Cestovni prijevoz"           , Note = "Road transport" },
              new _extTransportMode() { Code = "4"   , Description = "Zračni prijevoz"              , Note = "Air transport" },
              new _extTransportMode() { Code = "5"   , Description = "Poštanske pošiljke"           , Note = "Postal consignment" },
              new _extTransportMode() { Code = "7"   , Description = "Stalne pirjevozne instalacije"   , Note = "Fixed transport installations" },
              new _extTransportMode() { Code = "8"   , Description = "Unutarnji vodni prijevoz"     , Note = "Inland waterway transport" },
              new _extTransportMode() { Code = "9"   , Description = "Vlastiti pogon"               , Note = "Own propulsion" },
              };
            public static List<_extTransportMode> GetData()
            { return data; }
        }

        /// <summary>
        /// Transaction-nature rows keyed by a two-digit code string.
        /// </summary>
        public class NatureOfTransaction_data
        {
            public class _extNatureOfTransaction
            {
                public string Code { get; set; }
                public string Description { get; set; }
                public string Note { get; set; }
            }
            /// <summary>
            /// Holds 25 rows. The rows coded 61 to 69 come after 99, so list order is not code
            /// order. Rows 41 and 42 share the same Description, as do rows 51 and 52, so
            /// Description cannot serve as a key. Code is distinct in every row.
            /// </summary>
            public static List<_extNatureOfTransaction> data = new List<_extNatureOfTransaction>() {
                        new _extNatureOfTransaction() { Code = "11", Description = "Izravna kupnja/prodaja", Note = ""},
        new _extNatureOfTransaction() { Code = "12", Description = "Nabava za prodaju na probno razdoblje ili nakon probe, za konsignaciju ili uz po", Note = ""},
        new _extNatureOfTransaction() { Code = "13", Description = "Barter trgovina (naknada u naturi)", Note = ""},
        new _extNatureOfTransaction() { Code = "14", Description = "Financijski leasing (unajmljivanje na otplatu)", Note = ""},
        new _extNatureOfTransaction() { Code = "19", Description = "Ostale transakcije koje uključuju stvarni ili planirani prijenos vlasništva od r", Note = ""},
        new _extNatureOfTransaction() { Code = "21", Description = "Povrat robe", Note = ""},
        new _extNatureOfTransaction() { Code = "22", Description = "Zamjena za vraćenu robu", Note = ""},
        new _extNatureOfTransaction() { Code = "23", Description = "Zamjena (npr. pod garancijom) za robu koja se ne vraća", Note = ""},
        new _extNatureOfTransaction() { Code = "29", Description = "Ostale transakcije povrata ili zamjene robe", Note = ""},
        new _extNatureOfTransaction() { Code = "30", Description = "Transakcije koje uključuju prijenos vlasništva bez financijske ili druge naknade", Note = ""},
        new _extNatureOfTransaction() { Code = "41", Description = "Postupci s ciljem oplemenjivanja (prerade) pod ugovorom (bez prijenosa vlasništva)", Note = ""},
        new _extNatureOfTransaction() { Code = "42", Description = "Postupci s ciljem oplemenjivanja (prerade) pod ugovorom (bez prijenosa vlasništva)", Note = ""},
        new _extNatureOfTransaction() { Code = "51", Description = "Postupci nakon oplemenjivanja (prerade) pod ugovorom (bez prijenosa vlasništva p", Note = ""},
        new _extNatureOfTransaction() { Code = "52", Description = "Postupci nakon oplemenjivanja (prerade) pod ugovorom (bez prijenosa vlasništva p", Note = ""},
        new _extNatureOfTransaction() { Code = "60", Description = "Određene transakcije označene za nacionalne potrebe", Note = ""},
        new _extNatureOfTransaction() { Code = "70", Description = "Postupci u okviru zajedničkih obrambenih programa ili ostalih zajedničkih međuvladinih", Note = ""},
        new _extNatureOfTransaction() { Code = "80", Description = "Transakcije koje uključuju nabavu građevinskog materijala i tehničke opreme unut", Note = ""},
        new _extNatureOfTransaction() { Code = "91", Description = "Najam, posudba i operativni leasing dulji od 24 mjeseca", Note = ""},
        new _extNatureOfTransaction() { Code = "99", Description = "Ostale transakcije koje se ne mogu svrstati pod druge šifre", Note = ""},
        new _extNatureOfTransaction() { Code = "61", Description = "Privremeni izvoz/uvoz u zakup-leasing kraći od 2 g", Note = ""},
        new _extNatureOfTransaction() { Code = "62", Description = "Ostali privremeni izvoz/uvoz kraći od 2 godine", Note = ""},
        new _extNatureOfTransaction() { Code = "64", Description = "Poslovi popravaka uz plaćanje", Note = ""},
        new _extNatureOfTransaction() { Code = "65", Description = "Poslovi koji slijede nakon popravka uz plaćanje", Note = ""},
        new _extNatureOfTransaction() { Code = "68", Description = "Poslovi popravaka bez plaćanja", Note = ""},
        new _extNatureOfTransaction() { Code = "69", Description = "Poslovi koji slijede nakon popravka bez plaćanja", Note = ""}
              };
            /// <summary>
            /// Returns the rows in the order declared above, unsorted.
            /// </summary>
            public static List<_extNatureOfTransaction> GetData()
            { return data; }
        }

        /// <summary>
        /// Report-type rows keyed by a one-character code.
        /// </summary>
        public class IntrastatReportType_data
        {
            public class _extIntrastatReportType
            {
                public string Code { get; set; }
                public string Description { get; set; }
                public string Note { get; set; }
            }
            /// <summary>
            /// Four rows. Three codes are letters and one is the digit "0", held as a string, so
            /// comparisons must be done on strings.
            /// </summary>
            public static List<_extIntrastatReportType> data = new List<_extIntrastatReportType>() {
                        new _extIntrastatReportType() { Code = "I", Description = "Izvorni obrazac", Note = ""},
        new _extIntrastatReportType() { Code = "N", Description = "Nadomjesni", Note = ""},
        new _extIntrastatReportType() { Code = "0", Description = "Prazni", Note = ""},
        new _extIntrastatReportType() { Code = "B", Description = "Brisanje", Note = ""}
              };
            public static List<_extIntrastatReportType> GetData()
            { return data; }
        }


        /// <summary>
        /// Flow-of-goods rows with just two codes.
        /// </summary>
        public class IntrastatFlowOfGoods_data
        {
            public class _extIntrastatFlowOfGoods
            {
                public string Code { get; set; }
                public string Description { get; set; }
                public string Note { get; set; }
            }
            /// <summary>
            /// Codes "1" and "2", held as strings.
            /// </summary>
            public static List<_extIntrastatFlowOfGoods> data = new List<_extIntrastatFlowOfGoods>() {
                        new _extIntrastatFlowOfGoods() { Code = "1", Description = "Prijem", Note = ""},
        new _extIntrastatFlowOfGoods() { Code = "2", Description = "Otprema", Note = ""}
              };
            public static List<_extIntrastatFlowOfGoods> GetData()
            { return data; }

        }


        /// <summary>
        /// Unit-of-measure rows with a three-letter code, a two-digit code and a name.
        /// </summary>
        public class UnitsOfMeasure_data
        {
            public class _extUnitsOfMeasure
            {
                public string a3Code { get; set; }
                public string n2Code { get; set; }
                public string Name { get; set; }
            }
            /// <summary>
            /// Two rows. n2Code is a string, so "11" and "22" are compared as text.
            /// </summary>
            public static List<_extUnitsOfMeasure> data = new List<_extUnitsOfMeasure>() {
                        new _extUnitsOfMeasure() { a3Code = "NAR", n2Code = "11", Name = "Komad"},
        new _extUnitsOfMeasure() { a3Code = "KGM", n2Code = "22", Name = "Kilogram"}
              };
            public static List<_extUnitsOfMeasure> GetData()
            { return data; }
        }


        /// <summary>
        /// Customs tariff rows. Their dates are parsed from text when the list is built.
        /// </summary>
        public class CustomsTariff_data
        {
            public class _extCustomsTariff
            {
                /// <summary>
                /// A string that is distinct in every row shown, unlike goodsNomenclatureCode, so
                /// it is the only field that tells rows apart.
                /// </summary>
                public string SID { get; set; }
                public string goodsNomenclatureCode { get; set; }
                public string productLineSuffix { get; set; }
                /// <summary>
                /// Filled by DateTime.ParseExact in the initializer below. The time of day is
                /// midnight and the Kind is unspecified.
                /// </summary>
                public DateTime validityStartDate { get; set; }
                /// <summary>
                /// Ranges from 0 to 4 in the rows shown.
                /// </summary>
                public int numberOfIdents { get; set; }
                public string Description { get; set; }

            }
            /// <summary>
            /// Parsing runs once, the first time CustomsTariff_data is touched. ParseExact with
            /// "yyyy-MM-dd" and InvariantCulture reads the text the same way under any machine
            /// culture. A string not in that exact form throws FormatException, which surfaces as a
            /// TypeInitializationException and leaves this class unusable afterwards.
            /// goodsNomenclatureCode is not unique: "0103910000" and "0103921900" each appear twice
            /// with suffix "80". The second pair differs only in numberOfIdents (4, then 3), so not
            /// even code plus suffix identifies a row.
            /// </summary>
            public static List<_extCustomsTariff> data = new List<_extCustomsTariff>() {
              new _extCustomsTariff() { SID = "27623", goodsNomenclatureCode = "0100000000", productLineSuffix = "80", validityStartDate = DateTime.ParseExact("1971-12-31","yyyy-MM-dd",CultureInfo.InvariantCulture), numberOfIdents = 0, Description = "ŽIVE ŽIVOTINJE"},
        new _extCustomsTariff() { SID = "27624", goodsNomenclatureCode = "0101000000", productLineSuffix = "80", validityStartDate = DateTime.ParseExact("1972-01-01","yyyy-MM-dd",CultureInfo.InvariantCulture), numberOfIdents = 0, Description = "Živi konji, magarci, mazge i mule"},
        new _extCustomsTariff() { SID = "27633", goodsNomenclatureCode = "0102000000", productLineSuffix = "80", validityStartDate = DateTime.ParseExact("1972-01-01","yyyy-MM-dd",CultureInfo.InvariantCulture), numberOfIdents = 0, Description = "Žive životinje vrste goveda"},
        new _extCustomsTariff() { SID = "27638", goodsNomenclatureCode = "0102900000", productLineSuffix = "80", validityStartDate = DateTime.ParseExact("1972-01-01","yyyy-MM-dd",CultureInfo.InvariantCulture), numberOfIdents = 1, Description = "ostalo"},
        new _extCustomsTariff() { SID = "27762", goodsNomenclatureCode = "0103000000", productLineSuffix = "80", validityStartDate = DateTime.ParseExact("1972-01-01","yyyy-MM-dd",CultureInfo.InvariantCulture), numberOfIdents = 0, Description = "Žive svinje"},
        new _extCustomsTariff() { SID = "27763", goodsNomenclatureCode = "0103100000", productLineSuffix = "80", validityStartDate = DateTime.ParseExact("1972-01-01","yyyy-MM-dd",CultureInfo.InvariantCulture), numberOfIdents = 1, Description = "čistokrvne rasplodne životinje"},
        new _extCustomsTariff() { SID = "27764", goodsNomenclatureCode = "0103910000", productLineSuffix = "80", validityStartDate = DateTime.ParseExact("1972-01-01","yyyy-MM-dd",CultureInfo.InvariantCulture), numberOfIdents = 1, Description = "ostalo"},
        new _extCustomsTariff() { SID = "27765", goodsNomenclatureCode = "0103910000", productLineSuffix = "80", validityStartDate = DateTime.ParseExact("1972-01-01","yyyy-MM-dd",CultureInfo.InvariantCulture), numberOfIdents = 2, Description = "mase manje od 50kg"},
        new _extCustomsTariff() { SID = "27766", goodsNomenclatureCode = "0103911000", productLineSuffix = "80", validityStartDate = DateTime.ParseExact("1972-01-01","yyyy-MM-dd",CultureInfo.InvariantCulture), numberOfIdents = 3, Description = "domaće vrste"},
        new _extCustomsTariff() { SID = "27767", goodsNomenclatureCode = "0103912000", productLineSuffix = "80", validityStartDate = DateTime.ParseExact("1972-01-01","yyyy-MM-dd",CultureInfo.InvariantCulture), numberOfIdents = 3, Description = "ostalo"},
        new _extCustomsTariff() { SID = "27768", goodsNomenclatureCode = "0103920000", productLineSuffix = "80", validityStartDate = DateTime.ParseExact("1972-01-01","yyyy-MM-dd",CultureInfo.InvariantCulture), numberOfIdents = 3, Description = "ostalo"},
        new _extCustomsTariff() { SID = "27769", goodsNomenclatureCode = "0103921100", productLineSuffix = "10", validityStartDate = DateTime.ParseExact("1989-01-01","yyyy-MM-dd",CultureInfo.InvariantCulture), numberOfIdents = 3, Description = "domaće vrste"},
        new _extCustomsTariff() { SID = "27770", goodsNomenclatureCode = "0103921100", productLineSuffix = "80", validityStartDate = DateTime.ParseExact("1972-01-01","yyyy-MM-dd",CultureInfo.InvariantCulture), numberOfIdents = 4, Description = "svinje, koje su se barem jednom oprasile, mase ne manje od 160kg"},
        new _extCustomsTariff() { SID = "27771", goodsNomenclatureCode = "0103921900", productLineSuffix = "80", validityStartDate = DateTime.ParseExact("1972-01-01","yyyy-MM-dd",CultureInfo.InvariantCulture), numberOfIdents = 4, Description = "ostalo"},
        new _extCustomsTariff() { SID = "27772", goodsNomenclatureCode = "0103921900", productLineSuffix = "80", validityStartDate = DateTime.ParseExact("1972-01-01","yyyy-MM-dd",CultureInfo.InvariantCulture), numberOfIdents = 3, Description = "ostalo"}
              };

            /// <summary>
            /// Returns the shared tariff list. The first call triggers the date parsing described
            /// above.
            /// </summary>
            public static List<_extCustomsTariff> GetData()
            { return data; }

        }

        /// <summary>
        /// Payment type rows keyed by a single-letter code.
        /// </summary>
        public class FiscalPaymentType_data
        {
            public class _extFiscalPaymentType
            {
                public string Code { get; set; }
                public string Description { get; set; }
                public string Note { get; set; }
            }
            /// <summary>
            /// Five rows, each with a distinct one-letter code and an empty Note.
            /// </summary>
            public static List<_extFiscalPaymentType> data = new List<_extFiscalPaymentType>() {
              new _extFiscalPaymentType() { Code = "G"   , Description = "Gotovina"                        , Note = "" },
              new _extFiscalPaymentType() { Code = "K"   , Description = "Kartice"                         , Note = "" },
              new _extFiscalPaymentType() { Code = "C"   , Description = "Ček"                             , Note = "" },
              new _extFiscalPaymentType() { Code = "T"   , Description = "Transakcijski račun"                  , Note = "" },
              new _extFiscalPaymentType() { Code = "O"   , Description = "Ostalo"                   , Note = "" }
              };

            public static List<_extFiscalPaymentType> GetData()
            { return data; }
        }

        /// <summary>
        /// VAT exemption rows. Their Code is the value that TaxTariff_data.ExemptionCode refers to.
        /// </summary>
        public class VATEX_data
        {
            public class _extVATEX_data
            {
                public string Code { get; set; }
                public string Description { get; set; }
                public string TextOnInvoice { get; set; }
                public string Note { get; set; }
            }
            /// <summary>
            /// Four rows. TextOnInvoice here and ExemptionText in TaxTariff_data are stored
            /// separately, so the two texts need not match word for word.
            /// </summary>
            public static List<_extVATEX_data> data = new List<_extVATEX_data>() {
              new _extVATEX_data() { Code = "PDV-HR-PROV"   , Description = "Provoz", TextOnInvoice ="Provoz oslobođen plaćanja PDV-a prema čl.44.st.1.toč.38. Zakona o PDV-u" , Note = "" },
              new _extVATEX_data() { Code = "PDV-HR-PROL"   , Description = "Prolazne stavke", TextOnInvoice ="Prolazne stavke osobođene plaćanja PDV-a po čl.33. st.3.Zakona o PDV-u" , Note = "" },
              new _extVATEX_data() { Code = "PDV-HR-G"      , Description = "Izvoz", TextOnInvoice = "Izvoz oslobođen plaćanja PDV-a po čl.45 Zakona o PDV-u" , Note = "" },
              new _extVATEX_data() { Code = "PDV-HR-AE"     , Description = "Prijenos porezne obveze", TextOnInvoice = "Prijenos porezne obveze prema čl.17.st.1. Zakona o PDV-u" , Note = "" }
              };

            public static List<_extVATEX_data> GetData()
            { return data; }
        }

        /// <summary>
        /// Tax scheme rows.
        /// </summary>
        public class TaxScheme_data
        {
            public class _extTaxScheme_data
            {
                public string Code { get; set; }
                public string Description { get; set; }
                public string Note { get; set; }
            }
            /// <summary>
            /// One row, "VAT". Every row in TaxTariff_data uses this value in its TaxScheme field.
            /// </summary>
            public static List<_extTaxScheme_data> data = new List<_extTaxScheme_data>() {
              new _extTaxScheme_data() { Code = "VAT"   , Description = "PDV" ,Note = "Porez na dodanu vrijednost" }
              };

            public static List<_extTaxScheme_data> GetData()
            { return data; }

        }

        /// <summary>
        /// Tax category rows.
        /// </summary>
        public class TaxCategory_data
        {
            public class _extTaxCategory_data
            {
                public string Code { get; set; }
                public string Description { get; set; }
                public string Note { get; set; }
            }
            /// <summary>
            /// Nine rows. Codes mix one and two letters ("AE"), so code must not assume a single
            /// character. The Category values used in TaxTariff_data (S, E, AE and G) all appear
            /// here.
            /// </summary>
            public static List<_extTaxCategory_data> data = new List<_extTaxCategory_data>() {
              new _extTaxCategory_data() { Code = "S"   , Description = "Standardna ili reducirana stopa", Note = "Standardna ili reducirana stopa PDV S Standard rate VAT" },
              new _extTaxCategory_data() { Code = "K"   , Description = "Isporuka unutar EU", Note = "Isporuka unutar EU K Intra community supply VAT" },
              new _extTaxCategory_data() { Code = "G"   , Description = "Izvoz", Note = "Izvoz G Exports VAT" },
              new _extTaxCategory_data() { Code = "E"   , Description = "Drugi razlozi oslobađanja PDV", Note = "Drugi razlozi oslobađanja PDV E Exempt from tax VAT" },
              new _extTaxCategory_data() { Code = "AE"   , Description = "Prijenos porezne obveze", Note = "Prijenos porezne obveze AE VAT Reverse charge VAT" },
              new _extTaxCategory_data() { Code = "Z"   , Description = "Nulta stopa PDV", Note = "Nulta stopa PDV Z Zero rated VAT" },
              new _extTaxCategory_data() { Code = "L"   , Description = "Kanarski otoci", Note = "Kanarski otoci L IGIC VAT" },
              new _extTaxCategory_data() { Code = "M"   , Description = "Porez Ceute i Melille", Note = "Porez Ceute i Melille M IPSI VAT" },
              new _extTaxCategory_data() { Code = "O"   , Description = "Neoporeziva prodaja ne podliježe PD", Note = "Neoporeziva prodaja ne podliježe PDV O Out of scope of VAT VAT" }
              };

            public static List<_extTaxCategory_data> GetData()
            { return data; }
        }

        /// <summary>
        /// Tax tariff rows that tie a rate to a category, a scheme and an optional exemption, each
        /// given by code string.
        /// </summary>
        public class TaxTariff_data
        {
            public class _extTaxTariff_data
            {
                public string Code { get; set; }
                public string Category { get; set; }
                /// <summary>
                /// A decimal, so 25.00M is held exactly, with no binary rounding. It is written as
                /// 25, matching the "25%" in the description, not as 0.25.
                /// </summary>
                public decimal Rate { get; set; }
                public string TaxScheme { get; set; }
                /// <summary>
                /// In each row that sets it, the value matches a Code in VATEX_data. It is null in
                /// the PDV25 row.
                /// </summary>
                public string ExemptionCode { get; set; }
                public string ExemptionText { get; set; }
                /// <summary>
                /// No row gives this field a non-null value. PDV25 leaves it unset, so it takes the
                /// default, null.
                /// </summary>
                public string ExemptionMark { get; set; }
                public string Description { get; set; }
                public string Note { get; set; }
            }
            /// <summary>
            /// Five rows. Object initializers assign by property name, so the order of fields
            /// inside the braces does not matter; the OSL-IZV row sets Description before
            /// ExemptionText.
            /// </summary>
            public static List<_extTaxTariff_data> data = new List<_extTaxTariff_data>() {
              new _extTaxTariff_data() { Code = "PDV25"      , Category = "S"  ,Rate = 25.00M, TaxScheme = "VAT" , ExemptionCode = null, ExemptionText = null, Description = "Redovna  stopa 25%" , Note = null },
              new _extTaxTariff_data() { Code = "OSL-PROL"   , Category = "E"  ,Rate = 0.00M, TaxScheme = "VAT" , ExemptionCode = "PDV-HR-PROL", ExemptionText = "Prolazne stavke oslobođene plaćanja PDV-a po čl.33. st.3.Zakona o PDV-u", ExemptionMark = null, Description = "Oslobođeno PDV - prolazna stavka" , Note = null },
              new _extTaxTariff_data() { Code = "OSL-PROV"   , Category = "E"  ,Rate = 0.00M, TaxScheme = "VAT" , ExemptionCode = "PDV-HR-PROV", ExemptionText = "Provoz oslobođen plaćanja PDV-a prema čl.44.st.1.toč.38. Zakona o PDV-u", ExemptionMark = null,Description = "Oslobođeno PDV - provoz" , Note = null },
              new _extTaxTariff_data() { Code = "PDV-AE"     , Category = "AE"  ,Rate = 0.00M, TaxScheme = "VAT" , ExemptionCode = "PDV-HR-AE", ExemptionText="Prijenos porezne obveze prema čl.17.st.1. Zakona o PDV-u", ExemptionMark = null, Description = "Prijenos porezne obveze" , Note = null },
              new _extTaxTariff_data() { Code = "OSL-IZV"    , Category = "G"  ,Rate = 0.00M, TaxScheme = "VAT" , ExemptionCode = "PDV-HR-G" , Description = "Oslobođeno PDV - izvoz",ExemptionText = "Izvoz oslobođen plaćanja PDV-a po čl.45 Zakona o PDV-u", ExemptionMark = null, Note = null }
              };

            /// <summary>
            /// Returns the shared tariff list.
            /// </summary>
            public static List<_extTaxTariff_data> GetData()
            { return data; }
        }

        /// <summary>
        /// Invoice type rows that hold numbering and reference templates as .NET composite format
        /// strings.
        /// </summary>
        public class InvoiceType_data
        {
            public class _extInvoiceType_data
            {
                public string Code { get; set; }
                public string Name { get; set; }
                public int DueDay { get; set; }
                /// <summary>
                /// All three SeparatedBy flags are true in the only row.
                /// </summary>
                public bool SeparatedByYear { get; set; }
                public bool SeparatedByOU { get; set; }
                public bool SeparatedByDev { get; set; }
                /// <summary>
                /// In a composite format, {0:yy} applies the "yy" format to the first argument,
                /// which gives the two-digit year when that argument is a DateTime. {1} inserts the
                /// second argument's text. For example, a DateTime and 3 give "INVOICE_INV01_Y",
                /// then the two year digits, then "_OU3".
                /// </summary>
                public string SeqIdExp { get; set; }
                /// <summary>
                /// {0,5:#####} formats the first argument with digit placeholders and right-aligns
                /// it in a width of 5. {3} goes between {1} and {2}. Arguments (42, "A", "B", "/")
                /// give "   42/A/B". A value of 0 gives an empty string under "#####", padded to
                /// five spaces. A value with more than five digits is not cut; the field just
                /// widens.
                /// </summary>
                public string RefNumExp { get; set; }
                /// <summary>
                /// Holds "/". The template above takes its separator from the fourth argument, {3}.
                /// </summary>
                public string RefNumExpSep { get; set; }
                /// <summary>
                /// Plain int, set to 1 in the only row.
                /// </summary>
                public int TraceabilityLevel { get; set; }
                public string PaymentType { get; set; }
                public string DebitCashRegister { get; set; }
                public string Report { get; set; }
                public string CreditorModel { get; set; }
                /// <summary>
                /// "{0}" inserts the first argument's text unchanged.
                /// </summary>
                public string CreditorReferenceGenExp { get; set; }
            }
            /// <summary>
            /// A single row, "INV01". DebitCashRegister is the empty string, not null.
            /// </summary>
            public static List<_extInvoiceType_data> data = new List<_extInvoiceType_data>() {
              new _extInvoiceType_data() { Code = "INV01"   , Name = "Redovne isporuke"            , DueDay = 0  ,SeparatedByYear = true, SeparatedByOU = true, SeparatedByDev = true,
                  SeqIdExp = "INVOICE_INV01_Y{0:yy}_OU{1}", RefNumExp = "{0,5:#####}{3}{1}{3}{2}", RefNumExpSep = "/", TraceabilityLevel = 1,
                  PaymentType = "G", DebitCashRegister = "", Report = "Račun R1"
                , CreditorModel = "HR00", CreditorReferenceGenExp = "{0}"}
              };

            /// <summary>
            /// Returns the shared one-row invoice type list.
            /// </summary>
            public static List<_extInvoiceType_data> GetData()
            { return data; }
        }
    

    }
}
