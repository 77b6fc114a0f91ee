/*
 * Plain value types that hold the parts of a declaration message as public fields, nested into one
 * another: master-level consignments hold house-level consignments, which hold goods items,
 * places, documents, transport equipment and addresses. Most of these types implement IStructEmpty
 * through an IsEmpty method that is true only when every field it checks is blank. Parents with
 * nested structs join their children's IsEmpty results with &&, so emptiness is decided from the
 * leaves upward. Because these are structs, assignment copies them, but array fields still refer
 * to the same arrays that were passed to the constructor. Some types judge blankness with
 * IsNullOrWhiteSpace and others with IsNullOrEmpty, so a whitespace-only string counts differently
 * depending on the type.
 */
namespace lit.Module.Generators.ICS2
{
	using System;

	/// <summary>
	/// Holds one reference number. IsEmpty uses IsNullOrWhiteSpace, so null, "" and a
	/// whitespace-only value such as "  " all count as empty.
	/// </summary>
	internal struct CustomsOfficeOfFirstEntryType : IStructEmpty
	{
		public string ReferenceNumber;

		public CustomsOfficeOfFirstEntryType(string referenceNumber)
		{
			ReferenceNumber = referenceNumber;
		}

		public bool IsEmpty()
		{
			return string.IsNullOrWhiteSpace(ReferenceNumber);
		}
	}

	/// <summary>
	/// Has the same single field and emptiness rule as CustomsOfficeOfFirstEntryType, but it is a
	/// separate struct, so a value of one type cannot be assigned to the other without building a
	/// new instance.
	/// </summary>
	internal struct CustomsOfficeOfFirstEntryType02 : IStructEmpty
	{
		public string ReferenceNumber;
		public CustomsOfficeOfFirstEntryType02(string referenceNumber)
		{
			ReferenceNumber = referenceNumber;
		}
		public bool IsEmpty() { return string.IsNullOrWhiteSpace(ReferenceNumber); }
	}

	/// <summary>
	/// Holds one reference number and follows the same whitespace-based emptiness rule as the other
	/// customs office structs.
	/// </summary>
	internal struct CustomsOfficeOfPresentationType : IStructEmpty
	{
		public string ReferenceNumber;

		public CustomsOfficeOfPresentationType(string referenceNumber)
		{
			ReferenceNumber = referenceNumber;
		}
		public bool IsEmpty() { return string.IsNullOrWhiteSpace(ReferenceNumber); }
	}

	/// <summary>
	/// This is the customs office struct nested in LocationOfGoodsType, so a non-blank
	/// ReferenceNumber here is enough to make the whole location non-empty.
	/// </summary>
	internal struct CustomsOfficeType : IStructEmpty
	{
		public string ReferenceNumber;

		public CustomsOfficeType(string referenceNumber)
		{
			ReferenceNumber = referenceNumber;
		}
		public bool IsEmpty() { return string.IsNullOrWhiteSpace(ReferenceNumber); }
	}

	internal struct MessageHeaderType : IStructEmpty
	{
		public string MessageId;
		/// <summary>
		/// default(DateTime) equals DateTime.MinValue, so a header whose timestamp was never set
		/// still passes the timestamp part of IsEmpty.
		/// </summary>
		public DateTime MessageTimestamp;
		public string MessageSender;
		public string MessageRecipient;

		public MessageHeaderType(string messageId, DateTime messageTimestamp, string messageSender, string messageRecipient)
		{
			MessageId = messageId;
			MessageTimestamp = messageTimestamp;
			MessageSender = messageSender;
			MessageRecipient = messageRecipient;
		}

		/// <summary>
		/// Reports empty only when every string is blank and the timestamp is still
		/// DateTime.MinValue; for example, a header with only MessageSender set to "X" is not
		/// empty. Because &amp;&amp; short-circuits, the checks after the first failing one are
		/// never evaluated.
		/// </summary>
		public bool IsEmpty() {
			return
				string.IsNullOrWhiteSpace(MessageId) &&
				MessageTimestamp == DateTime.MinValue &&
				string.IsNullOrWhiteSpace(MessageSender) &&
				string.IsNullOrWhiteSpace(MessageId) &&
				string.IsNullOrWhiteSpace(MessageRecipient);
		}
	}



	/// <summary>
	/// Master-level consignment whose fields are filled entirely through the constructor. The
	/// receptacle and locationOfGoods fields keep their lowercase names, so code that reads them
	/// must use that exact spelling.
	/// </summary>
	internal struct ConsignmentMasterLevelType01 : IStructEmpty
	{
		public PreviousDocumentType[] PreviousDocument;
		public ReceptacleType[] receptacle;
		public ConsignmentHouseLevelType01[] ConsignmentHouseLevel;
		public TransportDocumentType01 TransportDocumentMaster;
		public TransportEquipmentType[] TransportEquipment;
		public LocationOfGoodsType locationOfGoods;

		public ConsignmentMasterLevelType01(PreviousDocumentType[] previousDocument, ReceptacleType[] receptacle, ConsignmentHouseLevelType01[] consignmentHouseLevel, TransportDocumentType01 transportDocumentMaster, TransportEquipmentType[] transportEquipment, LocationOfGoodsType locationOfGoods)
		{
			PreviousDocument = previousDocument;
			this.receptacle = receptacle;
			ConsignmentHouseLevel = consignmentHouseLevel;
			TransportDocumentMaster = transportDocumentMaster;
			TransportEquipment = transportEquipment;
			this.locationOfGoods = locationOfGoods;
		}

		/// <summary>
		/// Returns false whatever the fields hold, so even default(ConsignmentMasterLevelType01),
		/// with every array null, is treated as present by any caller that checks IsEmpty.
		/// </summary>
		public bool IsEmpty()
		{
			return false;
		}
	}

	/// <summary>
	/// Does not implement IStructEmpty and has no IsEmpty method, so an emptiness check cannot be
	/// applied to a receptacle the way it is applied to the other structs.
	/// </summary>
	internal struct ReceptacleType
	{
		public string ReceptacleIdentificationNumber;

		public ReceptacleType(string receptacleIdentificationNumber)
		{
			ReceptacleIdentificationNumber = receptacleIdentificationNumber;
		}
	}

	/// <summary>
	/// Master-level consignment that nests the place, party, charges and document structs together
	/// with arrays of supporting documents, supply chain actors and house-level consignments.
	/// </summary>
	internal struct ConsignmentMasterLevelType25 : IStructEmpty
	{
		public PlaceOfAcceptanceType PlaceOfAcceptance;
		public SupportingDocumentsType[] SupportingDocuments;
		public AdditionalSupplyChainActorType[] AdditionalSupplyChainActor;
		public CarrierType03 Carrier;
		public ConsigneeType Consignee;
		public ConsignorType Consignor;
		public TransportChargesType TransportCharges;
		public PlaceOfDeliveryType PlaceOfDelivery;
		public ConsignmentHouseLevelType17[] ConsignmentHouseLevel;
		public PlaceOfLoadingType PlaceOfLoading;
		public TransportDocumentMasterLevelType TransportDocumentMasterLevel;
		public ReferenceNumberUCRType ReferenceNumberUCR;
		public PlaceOfUnloadingType PlaceOfUnloading;

		public ConsignmentMasterLevelType25(PlaceOfAcceptanceType placeOfAcceptance, SupportingDocumentsType[] supportingDocuments, AdditionalSupplyChainActorType[] additionalSupplyChainActor, CarrierType03 carrier, ConsigneeType consignee, ConsignorType consignor, TransportChargesType transportCharges, PlaceOfDeliveryType placeOfDelivery, ConsignmentHouseLevelType17[] consignmentHouseLevel, PlaceOfLoadingType placeOfLoading, TransportDocumentMasterLevelType transportDocumentMasterLevel, ReferenceNumberUCRType referenceNumberUCR, PlaceOfUnloadingType placeOfUnloading)
		{
			PlaceOfAcceptance = placeOfAcceptance;
			SupportingDocuments = supportingDocuments;
			AdditionalSupplyChainActor = additionalSupplyChainActor;
			Carrier = carrier;
			Consignee = consignee;
			Consignor = consignor;
			TransportCharges = transportCharges;
			PlaceOfDelivery = placeOfDelivery;
			ConsignmentHouseLevel = consignmentHouseLevel;
			PlaceOfLoading = placeOfLoading;
			TransportDocumentMasterLevel = transportDocumentMasterLevel;
			ReferenceNumberUCR = referenceNumberUCR;
			PlaceOfUnloading = placeOfUnloading;
		}

		/// <summary>
		/// Returns false regardless of content, like the other consignment levels, so it is never
		/// judged empty from its children.
		/// </summary>
		public bool IsEmpty()
		{
			return false;
		}
	}

	/// <summary>
	/// House-level consignment that pairs one previous document with one transport document. The
	/// previousDocument field keeps its lowercase name.
	/// </summary>
	internal struct ConsignmentHouseLevelType01 : IStructEmpty
	{
		public PreviousDocumentType previousDocument;
		public TransportDocumentType01 TransportDocumentHouseLevel;

		public ConsignmentHouseLevelType01(PreviousDocumentType previousDocument, TransportDocumentType01 transportDocumentHouseLevel)
		{
			this.previousDocument = previousDocument;
			TransportDocumentHouseLevel = transportDocumentHouseLevel;
		}

		public bool IsEmpty()
		{
			return false;
		}
	}

	/// <summary>
	/// ContainerIndicator and TotalGrossMass are value fields, so an unset instance holds false and
	/// 0m rather than null.
	/// </summary>
	internal struct ConsignmentHouseLevelType17 : IStructEmpty
	{
		public bool ContainerIndicator;
		public decimal TotalGrossMass;
		public PlaceOfAcceptanceType02 PlaceOfAcceptance;
		public SupportingDocumentsType[] SupportingDocuments;
		public AdditionalInformationType[] AdditionalInformation;
		public AdditionalSupplyChainActorType[] AdditionalSupplyChainActor;
		public GoodsItemType15[] GoodsItem;
		public TransportChargesType TransportCharges;
		public PlaceOfDeliveryType02 PlaceOfDelivery;
		public GoodsShipmentType GoodsShipment;
		public CountriesOfRoutingOfConsignmentType[] CountriesOfRoutingOfConsignment;
		public PassiveBorderTransportMeansType[] PassiveBorderTransportMeans;
		public TransportDocumentHouseLevelType TransportDocumentHouseLevel;
		public TransportEquipmentType05[] TransportEquipment;
		public ReferenceNumberUCRType ReferenceNumberUCR;

		public ConsignmentHouseLevelType17(bool containerIndicator, decimal totalGrossMass, PlaceOfAcceptanceType02 placeOfAcceptance, SupportingDocumentsType[] supportingDocuments, AdditionalInformationType[] additionalInformation, AdditionalSupplyChainActorType[] additionalSupplyChainActor, GoodsItemType15[] goodsItem, TransportChargesType transportCharges, PlaceOfDeliveryType02 placeOfDelivery, GoodsShipmentType goodsShipment, CountriesOfRoutingOfConsignmentType[] countriesOfRoutingOfConsignment, PassiveBorderTransportMeansType[] passiveBorderTransportMeans, TransportDocumentHouseLevelType transportDocumentHouseLevel, TransportEquipmentType05[] transportEquipment, ReferenceNumberUCRType referenceNumberUCR)
		{
			ContainerIndicator = containerIndicator;
			TotalGrossMass = totalGrossMass;
			PlaceOfAcceptance = placeOfAcceptance;
			SupportingDocuments = supportingDocuments;
			AdditionalInformation = additionalInformation;
			AdditionalSupplyChainActor = additionalSupplyChainActor;
			GoodsItem = goodsItem;
			TransportCharges = transportCharges;
			PlaceOfDelivery = placeOfDelivery;
			GoodsShipment = goodsShipment;
			CountriesOfRoutingOfConsignment = countriesOfRoutingOfConsignment;
			PassiveBorderTransportMeans = passiveBorderTransportMeans;
			TransportDocumentHouseLevel = transportDocumentHouseLevel;
			TransportEquipment = transportEquipment;
			ReferenceNumberUCR = referenceNumberUCR;
		}

		/// <summary>
		/// Returns false regardless of content, so an instance with a zero mass and null arrays
		/// still counts as non-empty.
		/// </summary>
		public bool IsEmpty()
		{
			return false;
		}
	}

	/// <summary>
	/// Goods item with a numeric GoodsItemNumber, which defaults to 0 when not set, plus nested
	/// commodity, weight, packaging and equipment data.
	/// </summary>
	internal struct GoodsItemType15 : IStructEmpty
	{
		public int GoodsItemNumber;
		public SupportingDocumentsType[] SupportingDocuments;
		public AdditionalInformationType02[] AdditionalInformation;
		public AdditionalSupplyChainActorType[] AdditionalSupplyChainActor;
		public CommodityType Commodity;
		public WeightType Weight;
		public PackagingType02[] Packaging;
		public PassiveBorderTransportMeansType[] PassiveBorderTransportMeans;
		public TransportEquipmentType04[] TransportEquipment;

		public GoodsItemType15(int goodsItemNumber, SupportingDocumentsType[] supportingDocuments, AdditionalInformationType02[] additionalInformation, AdditionalSupplyChainActorType[] additionalSupplyChainActor, CommodityType commodity, WeightType weight, PackagingType02[] packaging, PassiveBorderTransportMeansType[] passiveBorderTransportMeans, TransportEquipmentType04[] transportEquipment)
		{
			GoodsItemNumber = goodsItemNumber;
			SupportingDocuments = supportingDocuments;
			AdditionalInformation = additionalInformation;
			AdditionalSupplyChainActor = additionalSupplyChainActor;
			Commodity = commodity;
			Weight = weight;
			Packaging = packaging;
			PassiveBorderTransportMeans = passiveBorderTransportMeans;
			TransportEquipment = transportEquipment;
		}

		/// <summary>
		/// Returns false regardless of content, so a goods item is always treated as present.
		/// </summary>
		public bool IsEmpty()
		{
			return false;
		}
	}

	/// <summary>
	/// Pairs a buyer with a seller. The emptiness of each party is decided by BuyerType and
	/// SellerType through their own IsEmpty methods.
	/// </summary>
	internal struct GoodsShipmentType : IStructEmpty
	{
		public BuyerType Buyer;
		public SellerType Seller;

		public GoodsShipmentType(BuyerType buyer, SellerType seller)
		{
			Buyer = buyer;
			Seller = seller;
		}

		public bool IsEmpty()
		{
			// Empty only when both parties report empty; if either party has data, the shipment is
			// non-empty.
			return Buyer.IsEmpty() && Seller.IsEmpty();
		}
	}

	/// <summary>
	/// The place structs use IsNullOrEmpty instead of IsNullOrWhiteSpace, so a Location of " "
	/// counts as filled.
	/// </summary>
	internal struct PlaceOfAcceptanceType : IStructEmpty
	{
		public string Location;
		public string UNLOCODE;
		public AddressType02 Address;

		public PlaceOfAcceptanceType(string location, string uNLOCODE, AddressType02 address)
		{
			Location = location;
			UNLOCODE = uNLOCODE;
			Address = address;
		}

		public bool IsEmpty()
		{
			// Example: Location " ", UNLOCODE null and an Address with a null Country gives false
			// on the first test, so the place is not empty.
			return string.IsNullOrEmpty(Location) && string.IsNullOrEmpty(UNLOCODE) && Address.IsEmpty();
		}
	}

	/// <summary>
	/// Same fields and IsNullOrEmpty rule as PlaceOfAcceptanceType, kept as a separate type for the
	/// house-level consignment.
	/// </summary>
	internal struct PlaceOfAcceptanceType02 : IStructEmpty
	{
		public string Location;
		public string UNLOCODE;
		public AddressType02 Address;

		public PlaceOfAcceptanceType02(string location, string uNLOCODE, AddressType02 address)
		{
			Location = location;
			UNLOCODE = uNLOCODE;
			Address = address;
		}

		public bool IsEmpty()
		{
			return string.IsNullOrEmpty(Location) && string.IsNullOrEmpty(UNLOCODE) && Address.IsEmpty();
		}
	}

	/// <summary>
	/// Place of delivery used at master level, with the same three-part emptiness test as the other
	/// place structs.
	/// </summary>
	internal struct PlaceOfDeliveryType : IStructEmpty
	{
		public string Location;
		public string UNLOCODE;
		public AddressType02 Address;

		public PlaceOfDeliveryType(string location, string uNLOCODE, AddressType02 address)
		{
			Location = location;
			UNLOCODE = uNLOCODE;
			Address = address;
		}

		public bool IsEmpty()
		{
			return string.IsNullOrEmpty(Location) && string.IsNullOrEmpty(UNLOCODE) && Address.IsEmpty();
		}
	}

	/// <summary>
	/// Place of delivery used at house level, with fields and rule identical to
	/// PlaceOfDeliveryType.
	/// </summary>
	internal struct PlaceOfDeliveryType02 : IStructEmpty
	{
		public string Location;
		public string UNLOCODE;
		public AddressType02 Address;

		public PlaceOfDeliveryType02(string location, string uNLOCODE, AddressType02 address)
		{
			Location = location;
			UNLOCODE = uNLOCODE;
			Address = address;
		}

		public bool IsEmpty()
		{
			return string.IsNullOrEmpty(Location) && string.IsNullOrEmpty(UNLOCODE) && Address.IsEmpty();
		}
	}

	/// <summary>
	/// Place of loading used by the master-level consignment, with the same IsNullOrEmpty-based
	/// test.
	/// </summary>
	internal struct PlaceOfLoadingType : IStructEmpty
	{
		public string Location;
		public string UNLOCODE;
		public AddressType02 Address;

		public PlaceOfLoadingType(string location, string uNLOCODE, AddressType02 address)
		{
			Location = location;
			UNLOCODE = uNLOCODE;
			Address = address;
		}

		public bool IsEmpty()
		{
			return string.IsNullOrEmpty(Location) && string.IsNullOrEmpty(UNLOCODE) && Address.IsEmpty();
		}
	}

	/// <summary>
	/// Place of unloading with the same fields and test; the nested Address counts as empty only
	/// when its Country is null or "".
	/// </summary>
	internal struct PlaceOfUnloadingType : IStructEmpty
	{
		public string Location;
		public string UNLOCODE;
		public AddressType02 Address;

		public PlaceOfUnloadingType(string location, string uNLOCODE, AddressType02 address)
		{
			Location = location;
			UNLOCODE = uNLOCODE;
			Address = address;
		}

		public bool IsEmpty()
		{
			return string.IsNullOrEmpty(Location) && string.IsNullOrEmpty(UNLOCODE) && Address.IsEmpty();
		}
	}

	/// <summary>
	/// Identification strings plus three DateTime fields and an array of routing countries.
	/// </summary>
	internal struct ActiveBorderTransportMeansType06 : IStructEmpty
	{
		public string IdentificationNumber;
		public string TypeOfIdentification;
		public string TypeOfMeansOfTransport;
		public string Nationality;
		public string ModeOfTransport;
		/// <summary>
		/// The three DateTime fields and the routing array keep lowercase names, and IsEmpty does
		/// not read them.
		/// </summary>
		public DateTime actualDateAndTimeOfDeparture;
		public DateTime estimatedDateAndTimeOfDeparture;
		public DateTime estimatedDateAndTimeOfArrival;
		public CountriesOfRoutingOfMeansOfTransportType[] countriesOfRoutingOfMeansOfTransport;

		public ActiveBorderTransportMeansType06(string identificationNumber, string typeOfIdentification, string typeOfMeansOfTransport, string nationality, string modeOfTransport, DateTime actualDateAndTimeOfDeparture, DateTime estimatedDateAndTimeOfDeparture, DateTime estimatedDateAndTimeOfArrival, CountriesOfRoutingOfMeansOfTransportType[] countriesOfRoutingOfMeansOfTransport)
		{
			IdentificationNumber = identificationNumber;
			TypeOfIdentification = typeOfIdentification;
			TypeOfMeansOfTransport = typeOfMeansOfTransport;
			Nationality = nationality;
			ModeOfTransport = modeOfTransport;
			this.actualDateAndTimeOfDeparture = actualDateAndTimeOfDeparture;
			this.estimatedDateAndTimeOfDeparture = estimatedDateAndTimeOfDeparture;
			this.estimatedDateAndTimeOfArrival = estimatedDateAndTimeOfArrival;
			this.countriesOfRoutingOfMeansOfTransport = countriesOfRoutingOfMeansOfTransport;
		}

		/// <summary>
		/// Checks only the five strings, so an instance that has only its departure and arrival
		/// times or its routing countries set still reports empty.
		/// </summary>
		public bool IsEmpty() {
			return string.IsNullOrWhiteSpace(IdentificationNumber) &&
			string.IsNullOrWhiteSpace(TypeOfIdentification) &&
			string.IsNullOrWhiteSpace(TypeOfMeansOfTransport) &&
			string.IsNullOrWhiteSpace(Nationality) &&
			string.IsNullOrWhiteSpace(ModeOfTransport);
		}
	}

	/// <summary>
	/// Identification of a passive border transport means; it is empty only when all four strings
	/// are null, "" or whitespace.
	/// </summary>
	internal struct PassiveBorderTransportMeansType : IStructEmpty
	{
		public string IdentificationNumber;
		public string TypeOfIdentification;
		public string TypeOfMeansOfTransport;
		public string Nationality;

		public PassiveBorderTransportMeansType(string identificationNumber, string typeOfIdentification, string typeOfMeansOfTransport, string nationality)
		{
			IdentificationNumber = identificationNumber;
			TypeOfIdentification = typeOfIdentification;
			TypeOfMeansOfTransport = typeOfMeansOfTransport;
			Nationality = nationality;
		}

		public bool IsEmpty() {
			return string.IsNullOrWhiteSpace(IdentificationNumber) &&
			string.IsNullOrWhiteSpace(TypeOfIdentification) &&
			string.IsNullOrWhiteSpace(TypeOfMeansOfTransport) &&
			string.IsNullOrWhiteSpace(Nationality);
		}
	}

	/// <summary>
	/// Empty only when both Type and DocumentNumber are blank, so a document number with no type is
	/// still non-empty.
	/// </summary>
	internal struct TransportDocumentType : IStructEmpty
	{
		public string Type;
		public string DocumentNumber;

		public TransportDocumentType(string type, string documentNumber)
		{
			Type = type;
			DocumentNumber = documentNumber;
		}

		public bool IsEmpty()
		{
			return string.IsNullOrWhiteSpace(Type) && string.IsNullOrWhiteSpace(DocumentNumber);
		}
	}

	/// <summary>
	/// Names its second field ReferenceNumber instead of DocumentNumber; the master and house
	/// consignments of type 01 use this struct for their transport documents.
	/// </summary>
	internal struct TransportDocumentType01 : IStructEmpty
	{
		public string Type;
		public string ReferenceNumber;
		public TransportDocumentType01(string type, string referenceNumber)
		{
			Type = type;
			ReferenceNumber = referenceNumber;
		}

		public bool IsEmpty() { return string.IsNullOrWhiteSpace(Type) && string.IsNullOrWhiteSpace(ReferenceNumber); }
	}

	/// <summary>
	/// Master-level transport document with the same two-field whitespace rule as
	/// TransportDocumentType.
	/// </summary>
	internal struct TransportDocumentMasterLevelType : IStructEmpty
	{
		public string Type;
		public string DocumentNumber;
		public TransportDocumentMasterLevelType(string type, string documentNumber)
		{
			Type = type;
			DocumentNumber = documentNumber;
		}
		public bool IsEmpty() { return string.IsNullOrWhiteSpace(Type) && string.IsNullOrWhiteSpace(DocumentNumber); }
	}

	/// <summary>
	/// House-level counterpart of TransportDocumentMasterLevelType, with the same fields and
	/// emptiness rule.
	/// </summary>
	internal struct TransportDocumentHouseLevelType : IStructEmpty
	{
		public string Type;
		public string DocumentNumber;

		public TransportDocumentHouseLevelType(string type, string documentNumber)
		{
			Type = type;
			DocumentNumber = documentNumber;
		}

		public bool IsEmpty() { return string.IsNullOrWhiteSpace(Type) && string.IsNullOrWhiteSpace(DocumentNumber); }
	}

	internal struct TransportEquipmentType04 : IStructEmpty
	{
		public string ContainerSizeAndType;
		public string ContainerPackedStatus;
		public string ContainerSupplierType;
		public string ContainerIdentificationNumber;
		/// <summary>
		/// NumberOfSeals is stored as given and is not tied to Seal.Length, so the constructor
		/// accepts a count of 2 with a one-element array.
		/// </summary>
		public int NumberOfSeals;
		public SealType[] Seal;

		public TransportEquipmentType04(string containerSizeAndType, string containerPackedStatus, string containerSupplierType, string containerIdentificationNumber, int numberOfSeals, SealType[] seal)
		{
			ContainerSizeAndType = containerSizeAndType;
			ContainerPackedStatus = containerPackedStatus;
			ContainerSupplierType = containerSupplierType;
			ContainerIdentificationNumber = containerIdentificationNumber;
			NumberOfSeals = numberOfSeals;
			Seal = seal;
		}

		/// <summary>
		/// Seal.Length is read only when every earlier test has passed, because &amp;&amp;
		/// short-circuits. At that point Seal must be non-null, or the call throws a
		/// NullReferenceException; this includes a default instance. Example: all strings blank,
		/// NumberOfSeals 0 and a Seal array with one element gives false.
		/// </summary>
		public bool IsEmpty() {
			return string.IsNullOrWhiteSpace(ContainerSizeAndType) &&
			string.IsNullOrWhiteSpace(ContainerPackedStatus) &&
			string.IsNullOrWhiteSpace(ContainerSupplierType) &&
			string.IsNullOrWhiteSpace(ContainerIdentificationNumber) &&
			NumberOfSeals == 0 &&
			Seal.Length == 0;
		}
	}

	/// <summary>
	/// Identical in fields and rules to TransportEquipmentType04, including the need for a non-null
	/// Seal when all other fields are blank; the house-level consignment holds this type.
	/// </summary>
	internal struct TransportEquipmentType05 : IStructEmpty
	{
		public string ContainerSizeAndType;
		public string ContainerPackedStatus;
		public string ContainerSupplierType;
		public string ContainerIdentificationNumber;
		public int NumberOfSeals;
		public SealType[] Seal;

		public TransportEquipmentType05(string containerSizeAndType, string containerPackedStatus, string containerSupplierType, string containerIdentificationNumber, int numberOfSeals, SealType[] seal)
		{
			ContainerSizeAndType = containerSizeAndType;
			ContainerPackedStatus = containerPackedStatus;
			ContainerSupplierType = containerSupplierType;
			ContainerIdentificationNumber = containerIdentificationNumber;
			NumberOfSeals = numberOfSeals;
			Seal = seal;
		}

		public bool IsEmpty() {
			return string.IsNullOrWhiteSpace(ContainerSizeAndType) &&
			string.IsNullOrWhiteSpace(ContainerPackedStatus) &&
			string.IsNullOrWhiteSpace(ContainerSupplierType) &&
			string.IsNullOrWhiteSpace(ContainerIdentificationNumber) &&
			NumberOfSeals == 0 &&
			Seal.Length == 0;
		}
	}

	/// <summary>
	/// Holds one country value, which is empty when null, "" or whitespace only.
	/// </summary>
	internal struct AddressedMemberStateType : IStructEmpty
	{
		public string Country;

		public AddressedMemberStateType(string country)
		{
			Country = country;
		}

		public bool IsEmpty()
		{
			return string.IsNullOrWhiteSpace(Country);
		}
	}

	internal struct CountriesOfRoutingOfMeansOfTransportType : IStructEmpty, IStructSequenceNumber
	{
		/// <summary>
		/// An auto-property, where the other members are fields, as the IStructSequenceNumber
		/// implementation requires.
		/// </summary>
		public int SequenceNumber { get; set; }
		public string Country;

		public CountriesOfRoutingOfMeansOfTransportType(int sequenceNumber, string country)
		{
			SequenceNumber = sequenceNumber;
			Country = country;
		}

		/// <summary>
		/// Ignores SequenceNumber, so an entry with sequence 3 and a blank Country still reports
		/// empty.
		/// </summary>
		public bool IsEmpty() {
			return string.IsNullOrWhiteSpace(Country);
		}
	}

	/// <summary>
	/// Same shape as CountriesOfRoutingOfMeansOfTransportType, used for consignment routing at
	/// house level.
	/// </summary>
	internal struct CountriesOfRoutingOfConsignmentType : IStructEmpty, IStructSequenceNumber
	{
		public int SequenceNumber { get; set; }
		public string Country;

		public CountriesOfRoutingOfConsignmentType(int sequenceNumber, string country)
		{
			SequenceNumber = sequenceNumber;
			Country = country;
		}

		/// <summary>
		/// Ignores SequenceNumber, so only the Country decides emptiness.
		/// </summary>
		public bool IsEmpty() {
			return string.IsNullOrWhiteSpace(Country);
		}
	}

	/// <summary>
	/// Five identification strings plus five nested structs, each of which has its own IsEmpty.
	/// </summary>
	internal struct LocationOfGoodsType : IStructEmpty
	{
		public string TypeOfLocation;
		public string QualifierOfIdentification;
		public string AuthorisationNumber;
		public string AdditionalIdentifier;
		public string UN_LOCODE;
		public CustomsOfficeType CustomsOffice;
		public GnssType Gnss;
		public EconomicOperatorType EconomicOperator;
		public Address01Type Address;
		public PostcodeAddressType PostcodeAddress;

		public LocationOfGoodsType(string typeOfLocation, string qualifierOfIdentification, string authorisationNumber, string additionalIdentifier, string uN_LOCODE, CustomsOfficeType customsOffice, GnssType gnss, EconomicOperatorType economicOperator, Address01Type address, PostcodeAddressType postcodeAddress)
		{
			TypeOfLocation = typeOfLocation;
			QualifierOfIdentification = qualifierOfIdentification;
			AuthorisationNumber = authorisationNumber;
			AdditionalIdentifier = additionalIdentifier;
			UN_LOCODE = uN_LOCODE;
			CustomsOffice = customsOffice;
			Gnss = gnss;
			EconomicOperator = economicOperator;
			Address = address;
			PostcodeAddress = postcodeAddress;
		}

		/// <summary>
		/// Empty only when all ten parts are empty. Example: every string blank but Gnss.Latitude
		/// "0" makes Gnss non-empty, so the location is non-empty. A string "0" is not blank.
		/// </summary>
		public bool IsEmpty() {
			return string.IsNullOrWhiteSpace(TypeOfLocation) &&
			string.IsNullOrWhiteSpace(QualifierOfIdentification) &&
			string.IsNullOrWhiteSpace(AuthorisationNumber) &&
			string.IsNullOrWhiteSpace(AdditionalIdentifier) &&
			string.IsNullOrWhiteSpace(UN_LOCODE) &&
			CustomsOffice.IsEmpty() &&
			Gnss.IsEmpty() &&
			EconomicOperator.IsEmpty() &&
			Address.IsEmpty() &&
			PostcodeAddress.IsEmpty();
		}
	}

	/// <summary>
	/// Coordinates are stored as strings and never parsed, so any non-blank text counts as data.
	/// </summary>
	internal struct GNSSType : IStructEmpty
	{
		public string Latitude;
		public string Longitude;

		public GNSSType(string latitude, string longitude)
		{
			Latitude = latitude;
			Longitude = longitude;
		}

		public bool IsEmpty()
		{
			return string.IsNullOrWhiteSpace(Latitude) && string.IsNullOrWhiteSpace(Longitude);
		}
	}

	/// <summary>
	/// Same fields and rule as GNSSType; the Gnss field of LocationOfGoodsType is declared with
	/// this spelling.
	/// </summary>
	internal struct GnssType : IStructEmpty
	{
		public string Latitude;
		public string Longitude;

		public GnssType(string latitude, string longitude)
		{
			Latitude = latitude;
			Longitude = longitude;
		}

		public bool IsEmpty()
		{
			return string.IsNullOrWhiteSpace(Latitude) && string.IsNullOrWhiteSpace(Longitude);
		}
	}

	/// <summary>
	/// Holds one identification number, which is empty when null, "" or whitespace only.
	/// </summary>
	internal struct EconomicOperatorType : IStructEmpty
	{
		public string IdentificationNumber;

		public EconomicOperatorType(string identificationNumber)
		{
			IdentificationNumber = identificationNumber;
		}
		public bool IsEmpty() { return string.IsNullOrWhiteSpace(IdentificationNumber); }
	}

	/// <summary>
	/// Empty only when HouseNumber, Postcode and Country are all blank.
	/// </summary>
	internal struct PostcodeAddressType : IStructEmpty
	{
		public string HouseNumber;
		public string Postcode;
		public string Country;

		public PostcodeAddressType(string houseNumber, string postcode, string country)
		{
			HouseNumber = houseNumber;
			Postcode = postcode;
			Country = country;
		}

		public bool IsEmpty()
		{
			return string.IsNullOrWhiteSpace(HouseNumber) && string.IsNullOrWhiteSpace(Postcode) && string.IsNullOrWhiteSpace(Country);
		}
	}

	/// <summary>
	/// Full address with two constructors. The five-argument form fills the optional lines for the
	/// caller.
	/// </summary>
	internal struct AddressType : IStructEmpty
	{
		public string Street;
		public string StreetAdditionalLine;
		public string Number;
		public string PoBox;
		public string Postcode;
		public string City;
		public string SubDivision;
		public string Country;

		public AddressType(string street, string streetAdditionalLine, string number, string poBox, string postcode, string city, string subDivision, string country)
		{
			Street = street;
			StreetAdditionalLine = streetAdditionalLine;
			Number = number;
			PoBox = poBox;
			Postcode = postcode;
			City = city;
			SubDivision = subDivision;
			Country = country;
		}

		/// <summary>
		/// Sets the three optional fields to "" rather than leaving them null; IsEmpty treats both
		/// the same, so the result depends only on the five given values.
		/// </summary>
		public AddressType(string street, string number, string postcode, string city, string country)
		{
			Street = street;
			StreetAdditionalLine = "";
			Number = number;
			PoBox = "";
			Postcode = postcode;
			City = city;
			SubDivision = "";
			Country = country;
		}

		/// <summary>
		/// A single non-blank field of the eight, for example City "X", is enough to make the
		/// address non-empty.
		/// </summary>
		public bool IsEmpty()
		{
			return string.IsNullOrWhiteSpace(Street) && string.IsNullOrWhiteSpace(StreetAdditionalLine) && string.IsNullOrWhiteSpace(Number) && string.IsNullOrWhiteSpace(PoBox) && string.IsNullOrWhiteSpace(Postcode) && string.IsNullOrWhiteSpace(City) && string.IsNullOrWhiteSpace(SubDivision) && string.IsNullOrWhiteSpace(Country);
		}
	}

	/// <summary>
	/// Keeps street and number in one StreetAndNumber string; this is the address form nested in
	/// LocationOfGoodsType.
	/// </summary>
	internal struct Address01Type : IStructEmpty
	{
		public string StreetAndNumber;
		public string Postcode;
		public string City;
		public string Country;

		public Address01Type(string streetAndNumber, string postcode, string city, string country)
		{
			StreetAndNumber = streetAndNumber;
			Postcode = postcode;
			City = city;
			Country = country;
		}

		public bool IsEmpty()
		{
			return string.IsNullOrWhiteSpace(StreetAndNumber) && string.IsNullOrWhiteSpace(Postcode) && string.IsNullOrWhiteSpace(City) && string.IsNullOrWhiteSpace(Country);
		}
	}

	/// <summary>
	/// Same fields, constructors and emptiness rule as AddressType, but a distinct type, so values
	/// are not interchangeable.
	/// </summary>
	internal struct Address02Type : IStructEmpty
	{
		public string Street;
		public string StreetAdditionalLine;
		public string Number;
		public string PoBox;
		public string Postcode;
		public string City;
		public string SubDivision;
		public string Country;

		public Address02Type(string street, string streetAdditionalLine, string number, string poBox, string postcode, string city, string subDivision, string country)
		{
			Street = street;
			StreetAdditionalLine = streetAdditionalLine;
			Number = number;
			PoBox = poBox;
			Postcode = postcode;
			City = city;
			SubDivision = subDivision;
			Country = country;
		}

		/// <summary>
		/// Like the matching AddressType constructor, it fills StreetAdditionalLine, PoBox and
		/// SubDivision with "".
		/// </summary>
		public Address02Type(string street, string number, string postcode, string city, string country)
		{
			Street = street;
			StreetAdditionalLine = "";
			Number = number;
			PoBox = "";
			Postcode = postcode;
			City = city;
			SubDivision = "";
			Country = country;
		}

		public bool IsEmpty()
		{
			return string.IsNullOrWhiteSpace(Street) && string.IsNullOrWhiteSpace(StreetAdditionalLine) && string.IsNullOrWhiteSpace(Number) && string.IsNullOrWhiteSpace(PoBox) && string.IsNullOrWhiteSpace(Postcode) && string.IsNullOrWhiteSpace(City) && string.IsNullOrWhiteSpace(SubDivision) && string.IsNullOrWhiteSpace(Country);
		}
	}

	/// <summary>
	/// Holds only a country. It uses IsNullOrEmpty, so " " counts as filled; the place structs nest
	/// this type.
	/// </summary>
	internal struct AddressType02 : IStructEmpty
	{
		public string Country;

		public AddressType02(string country)
		{
			Country = country;
		}
		public bool IsEmpty() { return string.IsNullOrEmpty(Country); }
	}

	internal struct PreviousDocumentType : IStructEmpty
	{
		public string Type;
		public string Reference;
		/// <summary>
		/// Keeps its lowercase name and holds the numbers of the referenced goods items.
		/// </summary>
		public int[] goodsItemIdentifier;
		public TransportEquipmentType[] TransportEquipment;

		public PreviousDocumentType(string type, string reference, int[] goodsItemIdentifier, TransportEquipmentType[] transportEquipment)
		{
			Type = type;
			Reference = reference;
			this.goodsItemIdentifier = goodsItemIdentifier;
			TransportEquipment = transportEquipment;
		}
		/// <summary>
		/// goodsItemIdentifier.Length is read only when Type and Reference are both null or "".
		/// TransportEquipment.Length is read only when that array is also empty as well. The array
		/// reached at that point must be non-null, or the call throws.
		/// </summary>
		public bool IsEmpty() { return string.IsNullOrEmpty(Type) && string.IsNullOrEmpty(Reference) && goodsItemIdentifier.Length == 0 && TransportEquipment.Length == 0; }
	}

	/// <summary>
	/// Holds only a container number. It does not implement IStructEmpty, so emptiness checks
	/// cannot be applied to these elements.
	/// </summary>
	internal struct TransportEquipmentType
	{
		public string ContainerIdentificationNumber;

		public TransportEquipmentType(string containerIdentificationNumber)
		{
			ContainerIdentificationNumber = containerIdentificationNumber;
		}
	}

	/// <summary>
	/// Uses IsNullOrEmpty, so a whitespace-only Type or ReferenceNumber makes the document count as
	/// filled.
	/// </summary>
	internal struct SupportingDocumentsType : IStructEmpty
	{
		public string Type;
		public string ReferenceNumber;

		public SupportingDocumentsType(string type, string referenceNumber)
		{
			Type = type;
			ReferenceNumber = referenceNumber;
		}

		public bool IsEmpty()
		{
			return string.IsNullOrEmpty(Type) && string.IsNullOrEmpty(ReferenceNumber);
		}
	}

	/// <summary>
	/// Empty only when name, identification number and status are all blank.
	/// </summary>
	internal struct RepresentativeType : IStructEmpty
	{
		public string Name;
		public string IdentificationNumber;
		public string Status;

		public RepresentativeType(string name, string identificationNumber, string status)
		{
			Name = name;
			IdentificationNumber = identificationNumber;
			Status = status;
		}

		public bool IsEmpty() {
			return string.IsNullOrWhiteSpace(Name) && string.IsNullOrWhiteSpace(IdentificationNumber) && string.IsNullOrWhiteSpace(Status);
		}
	}

	internal struct RepresentativeType03 : IStructEmpty
	{
		public string Name;
		public string IdentificationNumber;
		public string Status;
		/// <summary>
		/// Uses the eight-field AddressType, so blank optional lines set by its short constructor
		/// do not affect the emptiness result here.
		/// </summary>
		public AddressType Address;
		public CommunicationType[] Communication;

		public RepresentativeType03(string name, string identificationNumber, string status, AddressType address, CommunicationType[] communication)
		{
			Name = name;
			IdentificationNumber = identificationNumber;
			Status = status;
			Address = address;
			Communication = communication;
		}
		/// <summary>
		/// Communication.Length is read last and only when all earlier parts are empty. At that
		/// point the array must be non-null, or the call throws.
		/// </summary>
		public bool IsEmpty() { return string.IsNullOrWhiteSpace(Name) && string.IsNullOrWhiteSpace(IdentificationNumber) && string.IsNullOrWhiteSpace(Status) && Address.IsEmpty() && Communication.Length == 0; }
	}

	/// <summary>
	/// Uses IsNullOrEmpty, so a role of " " alone keeps the actor non-empty.
	/// </summary>
	internal struct AdditionalSupplyChainActorType : IStructEmpty
	{
		public string Role;
		public string IdentificationNumber;

		public AdditionalSupplyChainActorType(string role, string identificationNumber)
		{
			Role = role;
			IdentificationNumber = identificationNumber;
		}

		public bool IsEmpty() { return string.IsNullOrEmpty(Role) && string.IsNullOrEmpty(IdentificationNumber); }
	}

	/// <summary>
	/// Empty only when IdentificationNumber is null or ""; a whitespace-only value counts as
	/// present.
	/// </summary>
	internal struct PersonPresentingTheGoodsType : IStructEmpty
	{
		public string IdentificationNumber;
		public PersonPresentingTheGoodsType(string identificationNumber)
		{
			IdentificationNumber = identificationNumber;
		}
		public bool IsEmpty() { return string.IsNullOrEmpty(IdentificationNumber); }
	}
}
