/*
 * Holds payment terms, language, postal address, geographic coordinate, contact and communication
 * data as mutable structs. AddressType nests an address line, a country and a coordinate, and
 * counts as empty only when its own strings and all three nested parts are empty. ContactType
 * likewise nests an identifier and arrays of notes and communication entries. Most IsEmpty checks
 * here treat null, empty and whitespace strings alike and treat zero numbers as unset.
 */
using System;

namespace lit.Module.Generators.Sales {

  public struct PaymentTermsType : IStructEmpty {
    public String ID;
    public String[] PaymentMeansID;
    public string PrepaidPaymentReferenceID;
    public string[] Note;
    public string ReferenceEventCode;
    public decimal SettlementDiscountPercent;
    public decimal PenaltySurchargePercent;
    public decimal PaymentPercent;
    public decimal Amount;
    public decimal SettlementDiscountAmount;
    public decimal PenaltyAmount;
    public String PaymentTermsDetailsURI;
    public string PaymentDueDate;
    public string InstallmentDueDate;
    public String InvoicingPartyReference;
    public PeriodType SettlementPeriod;
    public PeriodType PenaltyPeriod;
    public decimal ExchangeRate;
    public PeriodType ValidityPeriod;


    /// <summary>
    /// This body runs only with at least one argument; it then turns a null note into an empty
    /// array, which IsEmpty depends on.
    /// </summary>
    public PaymentTermsType(String iD = "", String[] note = null) {
      this = default(PaymentTermsType);
      ID = iD;
      Note = note ?? new String[0];
    }

    /// <summary>
    /// Uses IsNullOrEmpty, so an ID of spaces counts as set, and reads Note.Length directly.
    /// Amounts, percentages and periods play no part, so terms that carry only a PaymentPercent
    /// still read as empty.
    /// </summary>
    public Boolean IsEmpty() {
      return String.IsNullOrEmpty(ID) &&
             Note.Length == 0;
    }

  }


  /// <summary>
  /// Language specification.
  /// MANDATORY
  /// ALWAYS COPY UNLESS OTHERWISE SPECIFIED
  /// </summary>
  public struct LanguageType : IStructEmpty {
    public string ID;
    public string Name;
    public string LocaleCode;
    public LanguageType(string iD, string name, string localeCode) {
      ID = iD;
      Name = name;
      LocaleCode = localeCode;
    }

    /// <summary>
    /// The language is empty only when ID, Name and LocaleCode are all blank; any one of them set
    /// makes it non-empty.
    /// </summary>
    public Boolean IsEmpty() {
      return String.IsNullOrWhiteSpace(ID) &&
             String.IsNullOrWhiteSpace(Name) &&
             String.IsNullOrWhiteSpace(LocaleCode);
    }
  }

  /// <summary>
  /// A group of business terms providing information about the location of an address.
  /// </summary>
  public struct AddressType : IStructEmpty {
    public string ID;
    public string AddressTypeCode;
    public string AddressFormatCode;
    public string Postbox;
    public string Floor;
    public string Room;
    public string StreetName;
    public string AdditionalStreetName;
    public string BlockName;
    public string BuildingName;
    public string BuildingNumber;
    public string InhouseMail;
    public string Department;
    public string MarkAttention;
    public string MarkCare;
    public string PlotIdentification;
    public string CitySubdivisionName;
    public string CityName;
    public string PostalZone;
    public string CountrySubentity;
    public string CountrySubentityCode;
    public string Region;
    public string District;
    public string TimezoneOffset;

    public AddressLineType AddressLine;
    public CountryType Country;
    public LocationCoordinateType LocationCoordinate;

    /// <summary>
    /// Takes a string so that new AddressType("") can run this body. The nested parts come from
    /// parameterless new, which yields zeroed structs whose strings are null.
    /// </summary>
    public AddressType(string dummy = "") {
      this = default(AddressType);
      AddressLine = new AddressLineType();
      Country = new CountryType();
      LocationCoordinate = new LocationCoordinateType();
    }
    public Boolean IsEmpty() {
      // Checks all 24 string fields plus the nested line, country and coordinate. A CityName alone
      // makes the address non-empty, while a whitespace-only StreetName does not. The check reads
      // only strings and nested structs, so it also works on a zeroed AddressType.
      return String.IsNullOrWhiteSpace(ID) &&
             String.IsNullOrWhiteSpace(AddressTypeCode) &&
             String.IsNullOrWhiteSpace(AddressFormatCode) &&
             String.IsNullOrWhiteSpace(Postbox) &&
             String.IsNullOrWhiteSpace(Floor) &&
             String.IsNullOrWhiteSpace(Room) &&
             String.IsNullOrWhiteSpace(StreetName) &&
             String.IsNullOrWhiteSpace(AdditionalStreetName) &&
             String.IsNullOrWhiteSpace(BlockName) &&
             String.IsNullOrWhiteSpace(BuildingName) &&
             String.IsNullOrWhiteSpace(BuildingNumber) &&
             String.IsNullOrWhiteSpace(InhouseMail) &&
             String.IsNullOrWhiteSpace(Department) &&
             String.IsNullOrWhiteSpace(MarkAttention) &&
             String.IsNullOrWhiteSpace(MarkCare) &&
             String.IsNullOrWhiteSpace(PlotIdentification) &&
             String.IsNullOrWhiteSpace(CitySubdivisionName) &&
             String.IsNullOrWhiteSpace(CityName) &&
             String.IsNullOrWhiteSpace(PostalZone) &&
             String.IsNullOrWhiteSpace(CountrySubentity) &&
             String.IsNullOrWhiteSpace(CountrySubentityCode) &&
             String.IsNullOrWhiteSpace(Region) &&
             String.IsNullOrWhiteSpace(District) &&
             String.IsNullOrWhiteSpace(TimezoneOffset) &&
             AddressLine.IsEmpty() &&
             Country.IsEmpty() &&
             LocationCoordinate.IsEmpty();
    }
  }

  public struct AddressLineType : IStructEmpty {
    public string Line;

    /// <summary>
    /// Holds one line of text rather than an array; the default argument makes an unfilled line the
    /// empty string.
    /// </summary>
    public AddressLineType(string line = "") {
      Line = line;
    }

    public Boolean IsEmpty() {
      return String.IsNullOrWhiteSpace(Line);
    }
  }

  public struct CountryType : IStructEmpty {
    public string IdentificationCode; //required
    public string Name;
    public CountryType(string identificationCode = "", string name = "") {
      IdentificationCode = identificationCode;
      Name = name;
    }

    /// <summary>
    /// Although IdentificationCode is marked required, a country with only a Name still counts as
    /// non-empty.
    /// </summary>
    public Boolean IsEmpty() {
      return String.IsNullOrWhiteSpace(IdentificationCode) &&
             String.IsNullOrWhiteSpace(Name);
    }

  }

  public struct LocationCoordinateType : IStructEmpty {
    public string CoordinateSystemCode;
    public int LatitudeDegreesMeasure;
    public int LatitudeMinutesMeasure;
    public string LatitudeDirectionCode;
    public int LongitudeDegreesMeasure;
    public int LongitudeMinutesMeasure;
    public string LongitudeDirectionCode;
    public int AltitudeMeasure;


    public LocationCoordinateType(string coordinateSystemCode,
  int latitudeDegreesMeasure, int latitudeMinutesMeasure,
  string latitudeDirectionCode, int longitudeDegreesMeasure,
  int longitudeMinutesMeasure, string longitudeDirectionCode,
  int altitudeMeasure) {
      CoordinateSystemCode = coordinateSystemCode;
      LatitudeDegreesMeasure = latitudeDegreesMeasure;
      LatitudeMinutesMeasure = latitudeMinutesMeasure;
      LatitudeDirectionCode = latitudeDirectionCode;
      LongitudeDegreesMeasure = longitudeDegreesMeasure;
      LongitudeMinutesMeasure = longitudeMinutesMeasure;
      LongitudeDirectionCode = longitudeDirectionCode;
      AltitudeMeasure = altitudeMeasure;
    }

    /// <summary>
    /// Zero degrees, minutes and altitude count as unset. So a point at 0°0' latitude and
    /// longitude, with altitude 0 and no codes, reads as empty.
    /// </summary>
    public Boolean IsEmpty() {
      return String.IsNullOrWhiteSpace(CoordinateSystemCode) &&
             LatitudeDegreesMeasure == 0 &&
             LatitudeMinutesMeasure == 0 &&
             String.IsNullOrWhiteSpace(LatitudeDirectionCode) &&
             LongitudeDegreesMeasure == 0 &&
             LongitudeMinutesMeasure == 0 &&
             String.IsNullOrWhiteSpace(LongitudeDirectionCode) &&
             AltitudeMeasure == 0;

    }
  }

  public struct ContactType : IStructEmpty {
    public IdentifierType ID;
    public string Name;
    public string Telephone;
    public string Telefax;
    public string ElectronicMail;
    public string[] Note;
    public CommunicationType[] OtherCommunication;

    /// <summary>
    /// Replaces null note and communication arrays with empty ones; Name defaults to null while the
    /// other strings default to the empty string.
    /// </summary>
    public ContactType(IdentifierType iD, string name = null, string telephone = "",
                        string telefax = "", string electronicMail = "",
                        string[] note = null, CommunicationType[] otherCommunication = null) {
      ID = iD;
      Name = name;
      Telephone = telephone;
      Telefax = telefax;
      ElectronicMail = electronicMail;
      Note = note ?? new string[0];
      OtherCommunication = otherCommunication ?? new CommunicationType[0];


    }

    /// <summary>
    /// Same as the constructor above, but with a freshly created IdentifierType as ID. It needs at
    /// least one argument, because new ContactType() gives the zeroed struct with null arrays.
    /// </summary>
    public ContactType(string name = null, string telephone = "",
                        string telefax = "", string electronicMail = "",
                        string[] note = null, CommunicationType[] otherCommunication = null) {
      ID = new IdentifierType();
      Name = name;
      Telephone = telephone;
      Telefax = telefax;
      ElectronicMail = electronicMail;
      Note = note ?? new string[0];
      OtherCommunication = otherCommunication ?? new CommunicationType[0];


    }

    /// <summary>
    /// Compares ID against a new IdentifierType with Equals and treats a null Note or
    /// OtherCommunication as empty. A contact with a single Note entry is non-empty.
    /// </summary>
    public Boolean IsEmpty() {
      return ID.Equals(new IdentifierType()) &&
             string.IsNullOrWhiteSpace(Name) &&
             string.IsNullOrWhiteSpace(Telephone) &&
             string.IsNullOrWhiteSpace(Telefax) &&
             string.IsNullOrWhiteSpace(ElectronicMail) &&
             (Note?.Length ?? 0) == 0 &&
             (OtherCommunication?.Length ?? 0) == 0;
    }
  }

  public struct CommunicationType : IStructEmpty {
    public string ChannelCode;
    public string Channel;
    public string Value;
    public CommunicationType(string channelCode, string channel, string value) {
      this.ChannelCode = channelCode;
      this.Channel = channel;
      Value = value;
    }

    /// <summary>
    /// Empty only when code, channel and value are all blank.
    /// </summary>
    public Boolean IsEmpty() {
      return string.IsNullOrWhiteSpace(ChannelCode) &&
             string.IsNullOrWhiteSpace(Channel) &&
             string.IsNullOrWhiteSpace(Value);
    }
  }
}
