/*
 * Describes the goods under one transport document reference: marks, package type and count, gross
 * mass, HS subheading, description, and the customs data entries that belong to it.
 */
using System;
using System.Linq;

namespace lit.Module.Generators.AES
{
    internal struct TransportDocumentDataType : IStructEmpty
    {
        public string TransportDocumentReference;
        public string ShippingMarks;
        public string TypeOfPackages;
        public int NumberOfPackages;
        public decimal GrossMass;
        public string HarmonizedSystemSubHeading;
        public string DescriptionOfGoods;
        public CustomsDataType[] CustomsData;

        public TransportDocumentDataType(string transportDocumentReference, string shippingMarks, string typeOfPackages, int numberOfPackages, decimal grossMass, string harmonizedSystemSubHeading, string descriptionOfGoods, CustomsDataType[] customsData)
        {
            TransportDocumentReference = transportDocumentReference;
            ShippingMarks = shippingMarks;
            TypeOfPackages = typeOfPackages;
            NumberOfPackages = numberOfPackages;
            GrossMass = grossMass;
            HarmonizedSystemSubHeading = harmonizedSystemSubHeading;
            DescriptionOfGoods = descriptionOfGoods;
            CustomsData = customsData;
        }
        /// <summary>
        /// Every scalar must be blank or zero, and CustomsData must be null or have no elements;
        /// Count() from System.Linq gives the array's length. A record with NumberOfPackages 2 and
        /// nothing else set is not empty. The elements of CustomsData are not checked one by one.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(TransportDocumentReference) && string.IsNullOrWhiteSpace(ShippingMarks) && string.IsNullOrWhiteSpace(TypeOfPackages) 
                && NumberOfPackages == 0 && GrossMass == 0 && string.IsNullOrWhiteSpace(HarmonizedSystemSubHeading) && string.IsNullOrWhiteSpace(ShippingMarks) && string.IsNullOrWhiteSpace(DescriptionOfGoods)
                && (CustomsData == null || CustomsData.Count() == 0);
        }
    }   //TransportDocumentDataType
}       //namespace
