/*
 * Models a business party and the identification, legal-entity, name and tax-scheme records
 * attached to it. PartyType holds arrays of these records beside an endpoint, a postal address and
 * a contact. Both of its constructors replace missing arrays with empty ones, which IsEmpty relies
 * on when it reads their Length.
 */
using System;

namespace lit.Module.Generators.Sales {

  /// <summary>
  /// Information about a seller or buyer (= business party).
  /// </summary>
  public struct PartyType : IStructEmpty {
    public IdentifierType EndpointID; // Potrebno za S.2601
    public PartyIdentificationType[] PartyIdentification;
    public AddressType PostalAddress; //required
    public PartyTaxSchemeType[] PartyTaxScheme; // required
    public PartyLegalEntityType[] PartyLegalEntity; // required -> only if Type Business.
    public ContactType Contact; //required.

    /// <summary>
    /// Reads Length on the three arrays without null checks, so it expects a PartyType built by one
    /// of the constructors below. A party with a single PartyTaxScheme entry is non-empty even when
    /// everything else is blank.
    /// </summary>
    public Boolean IsEmpty() {
      return EndpointID.IsEmpty()
          && PartyIdentification.Length == 0
          && PostalAddress.IsEmpty()
          && PartyTaxScheme.Length == 0
          && PartyLegalEntity.Length == 0
          && Contact.IsEmpty();
    }

    public PartyType(IdentifierType endpointID, AddressType postalAddress, ContactType contact,
                  PartyIdentificationType[] partyIdentification = null,
                  PartyTaxSchemeType[] partyTaxScheme = null,
                  PartyLegalEntityType[] partyLegalEntity = null) {
      EndpointID = endpointID;
      // Null optional arrays become empty here, so leaving them out is the same as passing empty
      // arrays.
      PartyIdentification = partyIdentification ?? new PartyIdentificationType[0];
      PostalAddress = postalAddress;
      PartyTaxScheme = partyTaxScheme ?? new PartyTaxSchemeType[0];
      PartyLegalEntity = partyLegalEntity ?? new PartyLegalEntityType[0];
      Contact = contact;
    }

    /// <summary>
    /// The string parameter lets this body be called with an argument: new PartyType("") builds an
    /// all-empty party, while new PartyType() yields C#'s zeroed struct with null arrays.
    /// </summary>
    public PartyType(string dummy = "") {
      EndpointID = new IdentifierType();
      PartyIdentification = new PartyIdentificationType[0];
      PostalAddress = new AddressType();
      PartyTaxScheme = new PartyTaxSchemeType[0];
      PartyLegalEntity = new PartyLegalEntityType[0];
      Contact = new ContactType();
    }
  }

  /// <summary>
  /// Identification details relevant for the exchange of electronic documents.
  /// </summary>
  public struct PartyIdentificationType : IStructEmpty {
    public string ID;

    public PartyIdentificationType(string id) {
      ID = id;
    }

    /// <summary>
    /// A whitespace-only ID counts as empty.
    /// </summary>
    public Boolean IsEmpty() {
      return string.IsNullOrWhiteSpace(ID);
    }
  }

  /// <summary>
  /// Legal entity information related to a trade party.
  /// </summary>
  public struct PartyLegalEntityType {
    public string RegistrationName;
    public string CompanyID;
    public string RegistrationDate;
    public string RegistrationExpirationDate;
    public string CompanyLegalFormCode;
    public string CompanyLegalForm;
    public bool SoleProprietorshipIndicator;
    public string CompanyLiquidationStatusCode;
    public int CorporateStockAmount;
    public bool FullyPaidSharesIndicator;
    public AddressType RegistrationAddress;
    public PartyType HeadOfficeParty;
    public PartyType[] ShareholderParty;
    /// <summary>
    /// HeadOfficeParty is left as a zeroed PartyType, so its arrays are null, and ShareholderParty
    /// stays null.
    /// </summary>
    public PartyLegalEntityType(string companyLegalForm) {
      this = default(PartyLegalEntityType);
      CompanyLegalForm = companyLegalForm;
    }
  }

  /// <summary>
  /// Name of a business party.
  /// </summary>
  public struct PartyNameType : IStructEmpty {
    public string Name;
    public PartyNameType(string name) {
      Name = name;
    }

    public Boolean IsEmpty() {
      return string.IsNullOrWhiteSpace(Name);
    }
  }

  /// <summary>
  /// Information about taxes that apply to the business party.
  /// Required.
  /// </summary>
  public struct PartyTaxSchemeType {
    //typically do NOT return CroatianMSPID back to OIB
    public string RegistrationName;
    public string CompanyID;
    public string TaxLevelCode;
    public string ExemptionReasonCode;
    public string[] ExemptionReason;
    public AddressType RegistrationAddress;
    public TaxSchemeType TaxScheme;

    /// <summary>
    /// Sets only the company ID and scheme; ExemptionReason stays null and RegistrationAddress is
    /// zeroed.
    /// </summary>
    public PartyTaxSchemeType(string companyID, TaxSchemeType taxScheme) {
      this = default(PartyTaxSchemeType);
      CompanyID = companyID;
      TaxScheme = taxScheme;
    }
  }
}
