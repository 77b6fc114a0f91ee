/*
 * Defines XPO-persisted child records of AES REE consignments: additional references, additional
 * supply chain actors, additional information entries and packaging. Each derives from BaseObject,
 * so it gets a Guid key and is created through the Session constructor. A read-only DisplayName is
 * built by a PersistentAlias concat expression, read back with EvaluateAlias, and serves as the
 * default property in lookups. The first three classes can hang off either an AESREEConsignment or
 * an AESREEConsignmentItem through two associations, while packaging links only to an item.
 * Save-context validation rules mark the fields a record must have before it can be committed.
 */
using System;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Xpo;
using System.Reflection;
using DevExpress.XtraPrinting;
using DevExpress.ExpressApp.Model;
using lit.Module.BusinessObjects.AES.REE;

namespace lit.Module.BusinessObjects.AES.REE
{
    /// <summary>
    /// ListViewOnly mode with inline editing and a new-item row at the bottom lets these rows be
    /// edited directly in the parent's nested grid.
    /// </summary>
    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    [DefaultProperty("DisplayName")]
    [XafDisplayName("AdditionalReference")]
    public class AESREEAdditionalReference : BaseObject
    {
        /// <summary>
        /// XPO needs this Session constructor to load and create instances; no defaults are set
        /// here, so every reference starts null.
        /// </summary>
        public AESREEAdditionalReference(Session session) : base(session) { }

        /// <summary>
        /// The alias is evaluated by XPO's criteria engine each time it is read, so the text
        /// follows current property values joined by ' - '; it is hidden in both views and used
        /// only as the default caption.
        /// </summary>
        [PersistentAlias("concat(Code,' - ',ReferenceNumber)")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        public string DisplayName { get { return (string)(EvaluateAlias("DisplayName")); } }

        /// <summary>
        /// The rule uses an explicit Error result type, so a missing code blocks saving instead of
        /// only warning.
        /// </summary>
        RDAdditionalReference _Code;
        [XafDisplayName("Code")]
        [ToolTip("Additional Reference Code")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = DevExpress.Persistent.Validation.ValidationResultType.Error)]
        public RDAdditionalReference Code
        {
            get { return _Code; }
            set
            {
                // SetPropertyValue compares old and new values, stores the new one and raises the
                // change notification that XPO uses to mark the object modified and XAF uses to
                // refresh editors.
                SetPropertyValue<RDAdditionalReference>("Code", ref _Code, value);
            }
        }

        /// <summary>
        /// Required on save and limited to 70 characters; the regular expression pattern is a
        /// non-separator character optionally followed by any text that ends in another
        /// non-separator character, and a failure reports the custom message.
        /// </summary>
        string _ReferenceNumber;
        [XafDisplayName("ReferenceNumber")]
        [ToolTip("ReferenceNumber")]
        [RuleRequiredField(DefaultContexts.Save)]
        [RuleRegularExpression("AESREE-EXT-AddRef", DefaultContexts.Save, @"\P{Z}(.*\P{Z})?", ResultType = DevExpress.Persistent.Validation.ValidationResultType.Error, CustomMessageTemplate = "Podatak u polju mora biti upisan bez praznih mjesta", Name = "AlphaNumeric_MAX70_NoSpaces")]
        [Size(70)]
        public string ReferenceNumber
        {
            get { return _ReferenceNumber; }
            set { SetPropertyValue("ReferenceNumber", ref _ReferenceNumber, value); }
        }


        AESREEConsignment _Consignment;
        /// <summary>
        /// The association name pairs this reference with the collection of the same name on the
        /// consignment, and XPO keeps that collection in step when this property is set.
        /// </summary>
        [Association("AESREEConsignment - AESREEAdditionalReference")]
        [Browsable(false)]
        public AESREEConsignment Consignment
        {
            get { return _Consignment; }
            set
            {
                SetPropertyValue<AESREEConsignment>("Consignment", ref _Consignment, value);
            }
        }

        /// <summary>
        /// A second, independent association lets the same record type belong to a consignment item
        /// instead; neither setter clears the other reference.
        /// </summary>
        AESREEConsignmentItem _ConsignmentItem;
        [Association("AESREEConsignmentItem - AESREEAdditionalReference")]
        [Browsable(false)]
        public AESREEConsignmentItem ConsignmentItem
        {
            get { return _ConsignmentItem; }
            set
            {
                SetPropertyValue<AESREEConsignmentItem>("ConsignmentItem", ref _ConsignmentItem, value);
            }
        }
    }

    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    [DefaultProperty("DisplayName")]
    [XafDisplayName("AdditionalSupplyChainActor")]
    public class AESREEAdditionalSupplyChainActor : BaseObject
    {
        public AESREEAdditionalSupplyChainActor(Session session) : base(session) { }

        /// <summary>
        /// Same alias pattern as the other classes, joining role and actor.
        /// </summary>
        [PersistentAlias("concat(Role,' - ',Actor)")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        public string DisplayName { get { return (string)(EvaluateAlias("DisplayName")); } }

        RDAdditionalSupplyChainActorRoleCode _Role;
        [XafDisplayName("Role")]
        [ToolTip("Role")]
        [RuleRequiredField(DefaultContexts.Save)]
        public RDAdditionalSupplyChainActorRoleCode Role
        {
            get { return _Role; }
            set
            {
                SetPropertyValue<RDAdditionalSupplyChainActorRoleCode>("Role", ref _Role, value);
            }
        }

        /// <summary>
        /// Actor points to a Party object, and the required rule fails on save when no party is
        /// selected.
        /// </summary>
        Party _Actor;
        [XafDisplayName("Actor")]
        [ToolTip("Actor")]
        [RuleRequiredField(DefaultContexts.Save)]
        [Size(70)]
        public Party Actor
        {
            get { return _Actor; }
            set
            {
                SetPropertyValue<Party>("Actor", ref _Actor, value);
            }
        }

        AESREEConsignment _Consignment;
        [Association("AESREEConsignment - AESREEAdditionalSupplyChainActor")]
        [Browsable(false)]
        public AESREEConsignment Consignment
        {
            get { return _Consignment; }
            set
            {
                SetPropertyValue<AESREEConsignment>("Consignment", ref _Consignment, value);
            }
        }

        AESREEConsignmentItem _ConsignmentItem;
        [Association("AESREEConsignmentItem - AESREEAdditionalSupplyChainActor")]
        [Browsable(false)]
        public AESREEConsignmentItem ConsignmentItem
        {
            get { return _ConsignmentItem; }
            set
            {
                SetPropertyValue<AESREEConsignmentItem>("ConsignmentItem", ref _ConsignmentItem, value);
            }
        }
    }

    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    [DefaultProperty("DisplayName")]
    [XafDisplayName("AdditionalInformation")]
    public class AESREEAdditionalInformation : BaseObject
    {
        public AESREEAdditionalInformation(Session session) : base(session) { }

        [PersistentAlias("concat(Code,' - ',Text)")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        public string DisplayName { get { return (string)(EvaluateAlias("DisplayName")); } }

        RDAdditionalInformation _Code;
        [XafDisplayName("Code")]
        [ToolTip("AESAdditionalInformation Code")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = DevExpress.Persistent.Validation.ValidationResultType.Error)]
        public RDAdditionalInformation Code
        {
            get { return _Code; }
            set
            {
                SetPropertyValue<RDAdditionalInformation>("Code", ref _Code, value);
            }
        }

        /// <summary>
        /// Only Code is required here, so Text may be left empty; RowCount 2 makes its editor two
        /// lines high in the application model.
        /// </summary>
        string _Text;
        [XafDisplayName("Text")]
        [ToolTip("Text")]
        [Size(512)]
        [ModelDefault("RowCount", "2")]
        public string Text
        {
            get { return _Text; }
            set { SetPropertyValue("Text", ref _Text, value); }
        }

        AESREEConsignment _Consignment;
        [Association("AESREEConsignment - AESREEAdditionalInformation")]
        [Browsable(false)]
        public AESREEConsignment Consignment
        {
            get { return _Consignment; }
            set
            {
                SetPropertyValue<AESREEConsignment>("Consignment", ref _Consignment, value);
            }
        }

        AESREEConsignmentItem _ConsignmentItem;
        [Association("AESREEConsignmentItem - AESREEAdditionalInformation")]
        [Browsable(false)]
        public AESREEConsignmentItem ConsignmentItem
        {
            get { return _ConsignmentItem; }
            set
            {
                SetPropertyValue<AESREEConsignmentItem>("ConsignmentItem", ref _ConsignmentItem, value);
            }
        }
    }

    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    [DefaultProperty("DisplayName")]
    [XafDisplayName("Packaging")]
    public class AESREEPackaging : BaseObject
    {
        public AESREEPackaging(Session session) : base(session) { }

        /// <summary>
        /// Unlike the other classes, DisplayName here is hidden only in list views, so detail views
        /// can still show it.
        /// </summary>
        [PersistentAlias("concat(TypeOfPackages,' - ',NumberOfPackages, ' - ',ShippingMarks)")]
        [VisibleInListView(false)]
        public string DisplayName { get { return (string)(EvaluateAlias("DisplayName")); } }

        /// <summary>
        /// The Index values order the three fields as type, number and shipping marks in generated
        /// views.
        /// </summary>
        RDKindOfPackages _TypeOfPackages;
        [XafDisplayName("TypeOfPackages")]
        [ToolTip("Type Of Packages")]
        [RuleRequiredField(DefaultContexts.Save)]
        [Index(0)]
        public RDKindOfPackages TypeOfPackages
        {
            get { return _TypeOfPackages; }
            set
            {
                SetPropertyValue<RDKindOfPackages>("TypeOfPackages", ref _TypeOfPackages, value);
            }
        }

        /// <summary>
        /// No validation rule applies, so an unset count saves as 0 and negative values are not
        /// rejected by this class.
        /// </summary>
        int _NumberOfPackages;
        [XafDisplayName("NumberOfPackages")]
        [ToolTip("NumberOfPackages")]
        [Index(1)]
        public int NumberOfPackages
        {
            get { return _NumberOfPackages; }
            set { SetPropertyValue("NumberOfPackages", ref _NumberOfPackages, value); }
        }

        /// <summary>
        /// The caption and tooltip read Code while the value stored is the shipping marks; it is
        /// required, up to 512 characters, and edited in a single-line editor.
        /// </summary>
        string _ShippingMarks;
        [XafDisplayName("Code")]
        [ToolTip("Code")]
        [RuleRequiredField(DefaultContexts.Save)]
        [Size(512)]
        [ModelDefault("RowCount", "1")]
        [Index(2)]
        [VisibleInListView(true)]
        public string ShippingMarks
        {
            get { return _ShippingMarks; }
            set { SetPropertyValue("ShippingMarks", ref _ShippingMarks, value); }
        }

        /// <summary>
        /// Packaging has only the item association, so packages are recorded per consignment item
        /// and never directly on the consignment.
        /// </summary>
        AESREEConsignmentItem _ConsignmentItem;
        [Association("AESREEConsignmentItem - AESREEPackaging")]
        [Browsable(false)]
        public AESREEConsignmentItem ConsignmentItem
        {
            get { return _ConsignmentItem; }
            set
            {
                SetPropertyValue<AESREEConsignmentItem>("ConsignmentItem", ref _ConsignmentItem, value);
            }
        }
    }
   
   
  
}
