namespace lit.Module.Reports.NCTS
{
    /// <summary>"1 - Bilješke o istovaru": the unloading remarks with the goods found, house consignment by house consignment.</summary>
    public class NCTSUnloadingRemarks : NCTSListReport
    {
        public NCTSUnloadingRemarks() : base("Bilješke o istovaru", "[MRN]", "[UnloadingDate]", "[CustomsOfficeOfDestinationActual].[ReferenceNumber]",
            "[TraderAtDestination].[Name]", "[Conform]", "[UnloadingCompletion]", "[UnloadingRemark]")
        {
            var houses = AddDetail(this, "Consignment.HouseConsignment", "[HouseConsignmentNumber]", "[GrossMass]", "[DiscrepancyType]");
            AddDetail(houses, "ConsignmentItem", "[DeclarationGoodsItemNumber]", "[DescriptionOfGoods]", "[GrossMass]", "[NetMass]", "[DiscrepancyType]");
        }
    }
}
