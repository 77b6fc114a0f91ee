/*
 * Describes where goods are located for an IE007 message, combining five identifying strings with
 * five nested parts: a customs office, GNSS coordinates, an economic operator, a street address
 * and a postcode address. The customs office and economic operator types come from the AES
 * generator through the aliases below, so their own IsEmpty rules decide how those parts count.
 * The whole location is empty only when every string and every nested part is empty.
 */
using lit.Module.BusinessObjects;
using DevExpress.Persistent.Base;
using IETSCustomsOfficeType = lit.Module.Generators.AES.IETSCustomsOfficeType;
using IETSPartyWithIdNumberOnlyType = lit.Module.Generators.AES.IETSPartyWithIdNumberOnlyType;

namespace lit.Module.Generators.NCTS
{
    // IE007
    // 3.2.32.3
    // Location of goods
    struct IETSLocationOfGoodsType : IStructEmpty
    {
        public string TypeOfLocation;
        public string QualifierOfIdentification;
        public string AuthorisationNumber;
        public string AdditionalIdentifier;
        public string UN_LOCODE;
        public IETSCustomsOfficeType CustomsOffice;
        public GNSSType GNSS;
        public IETSPartyWithIdNumberOnlyType EconomicOperator;
        public IETSLocationOfGoodsAddressType Address;
        public IETSLocationOfGoodsPostcodeAddressType PostcodeAddress;

        /// <summary>
        /// Every argument is stored as passed; nothing here checks which combination of
        /// identification fields is filled.
        /// </summary>
        public IETSLocationOfGoodsType(string typeOfLocation, string qualifierOfIdentification, string authorisationNumber, string additionalIdentifier, string uN_LOCODE,
            IETSCustomsOfficeType customsOffice, GNSSType gNSS, IETSPartyWithIdNumberOnlyType economicOperator, IETSLocationOfGoodsAddressType address, IETSLocationOfGoodsPostcodeAddressType postcodeAddress)
        {
            TypeOfLocation = typeOfLocation;
            QualifierOfIdentification = qualifierOfIdentification;
            AuthorisationNumber = authorisationNumber;
            AdditionalIdentifier = additionalIdentifier;
            UN_LOCODE = uN_LOCODE;
            CustomsOffice = customsOffice;
            GNSS = gNSS;
            EconomicOperator = economicOperator;
            Address = address;
            PostcodeAddress = postcodeAddress;
        }

        /// <summary>
        /// The &amp;&amp; chain stops at the first non-blank string or non-empty part, so the later
        /// IsEmpty calls may not run.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(TypeOfLocation)
                && string.IsNullOrWhiteSpace(QualifierOfIdentification)
                && string.IsNullOrWhiteSpace(AuthorisationNumber)
                && string.IsNullOrWhiteSpace(AdditionalIdentifier)
                && string.IsNullOrWhiteSpace(UN_LOCODE) && CustomsOffice.IsEmpty()
                && GNSS.IsEmpty() && EconomicOperator.IsEmpty() && Address.IsEmpty()
                && PostcodeAddress.IsEmpty();
        }
    }
}
