/*
 * Prints a transit declaration through NCTSListReport: the base constructor takes the title and
 * the header expressions, and two nested AddDetail calls list each house consignment and, under
 * it, its consignment items.
 */
namespace lit.Module.Reports.NCTS
{
    /// <summary>"2 - Dispozicija": the transit declaration with its goods, house consignment by house consignment.</summary>
    public class Disposition : NCTSListReport
    {
        public Disposition() : base("Dispozicija", "[LRN]", "[MRN]", "[IssueDate]", "[HolderOfTheTransitProcedure].[Name]",
            "[CustomsOfficeOfDeparture].[ReferenceNumber]", "[CustomsOfficeOfDestinationDeclared].[ReferenceNumber]", "[GrossMass]")
        {
            var houses = AddDetail(this, "Consignment.HouseConsignment", "[HouseConsignmentNumber]", "[Consignor].[Name]", "[Consignee].[Name]", "[GrossMass]");
            // Called on the band returned for houses, not on the report, so items are nested per
            // house consignment.
            AddDetail(houses, "ConsignmentItem", "[DeclarationGoodsItemNumber]", "[DescriptionOfGoods]", "[CommodityCode].[goodsNomenclatureCode]", "[GrossMass]", "[NetMass]");
        }
    }
}
