/*
 * Holds a fixed, in-memory list of two goods-nomenclature records and hands it out through a
 * static accessor. Both records are built once, when the nested class is first used, from literal
 * values.
 */
using DevExpress.Xpo;
using System;
using System.Collections.Generic;

namespace lit.Module.DatabaseUpdate
{
    class AdditionalData
    {
        public class TARICGoodsNomenclature_data
        {
            /// <summary>
            /// Returns the same static list instance on every call, so any change a caller makes to
            /// it is seen by all later callers.
            /// </summary>
            public static List<_extTARICGoodsNomenclature> GetData()
            {
                return data;
            }

            /// <summary>
            /// Dates go through ParseExact with the invariant culture, so "2011-01-01" parses the
            /// same under any system locale. A string not matching "yyyy-MM-dd" would throw while
            /// the type initializes.
            /// </summary>
            public static List<_extTARICGoodsNomenclature> data = new List<_extTARICGoodsNomenclature>() {


            new _extTARICGoodsNomenclature(){SID = "99908700XX" ,goodsNomenclatureCode = "9990870000",productLineSuffix = "80",CommodityCode = "9990870000",validityStartDate = DateTime.ParseExact("2011-01-01", "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture),
numberOfIdents= 0, Description = "Oznaka koja se koristi samo u trgovini unutar Unije za male i srednje trgovce za mješovite pošiljke dijelova motornih vozila tijekom referentnog mjeseca koji su predmet iste fakture, a čija je vrijednost manja ili jednaka 1 000 EUR"
},

new _extTARICGoodsNomenclature(){SID = "99908800XX" ,goodsNomenclatureCode = "9990880000",productLineSuffix = "80",CommodityCode = "9990880000",validityStartDate = DateTime.ParseExact("2011-01-01", "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture),
numberOfIdents= 0, Description = "Oznaka koja se koristi samo u trgovini unutar Unije za male i srednje trgovce za mješovite pošiljke dijelova letjelica tijekom referentnog mjeseca koji su predmet iste fakture, a čija je vrijednost manja ili jednaka 1 000 EUR"
},

            };




            /// <summary>
            /// In both records, sua, suc and SUMeasureCode are never set and stay null, and
            /// numberOfIdents is 0.
            /// </summary>
            public class _extTARICGoodsNomenclature
            {
                public string SID { get; set; }
                public string goodsNomenclatureCode { get; set; }
                public string productLineSuffix { get; set; }
                public DateTime validityStartDate { get; set; }
                public int numberOfIdents { get; set; }
                public string Description { get; set; }
                public string CommodityCode { get; set; }
                public string sua { get; set; }
                public string suc { get; set; }
                public string SUMeasureCode { get; set; }
            }
        }
    }
}
