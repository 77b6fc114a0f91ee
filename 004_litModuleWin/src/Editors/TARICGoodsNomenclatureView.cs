/*
 * Holds six strings for one nomenclature row: CommodityCode, Desc, SUMea, goodsNomenclatureCode,
 * SID and productLineSuffix. The parameterless constructor sets all six to empty strings, and the
 * six-argument constructor sets each of them from its arguments.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.ReportsV2;
using DevExpress.ExpressApp.ReportsV2.Win;
using DevExpress.ExpressApp.Win;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.ExpressApp.Win.SystemModule;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.Handler;
using lit.Module.BusinessObjects;

namespace lit.Module.Win.Editors
{
    public class TARICGoodsNomenclatureView
    {
        public TARICGoodsNomenclatureView()
        {
            CommodityCode = "";
            Desc = "";
            SUMea = "";
            goodsNomenclatureCode = "";
            SID = "";
            productLineSuffix = "";
        }
        /// <summary>
        /// The last two arguments are productLineSuffix and then SID, the reverse of the property
        /// order, so callers must pass them in that order.
        /// </summary>
        public TARICGoodsNomenclatureView(string code, string desc, string sumea, string gnc, string productLineSuffix, string SID)
        {
            CommodityCode = code;
            Desc = desc;
            SUMea = sumea;
            goodsNomenclatureCode = gnc;
            this.productLineSuffix = productLineSuffix;
            this.SID = SID;
        }
        /// <summary>
        /// Unlike the parameterless constructor, this one leaves SID and productLineSuffix at null
        /// rather than "".
        /// </summary>
        public TARICGoodsNomenclatureView(string code, string desc, string sumea, string gnc)
        {
            CommodityCode = code;
            Desc = desc;
            SUMea = sumea;
            goodsNomenclatureCode = gnc;                   
        }
        public string CommodityCode { get; set; }
        public string Desc { get; set; }
        public string SUMea { get; set; }
        public string goodsNomenclatureCode { get; set; }
        public string SID { get; set; }
        public string productLineSuffix { get; set; }
    }
}
