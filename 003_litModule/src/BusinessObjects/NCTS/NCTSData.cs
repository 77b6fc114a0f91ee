/*
 * Non-persistent view models for NCTS transit messages, each named after a message code and
 * exposed to XAF as a domain component instead of being stored by XPO. Most derive from NCTSData,
 * which holds a hidden Guid key and a sender field. Three intermediate bases add a hidden
 * declaration reference typed to the transit, arrival or unloading header. NCTSIE014Data and
 * NCTSIE141Data do not inherit from NCTSData and declare the same key, declaration and sender
 * members themselves. Nested data such as the functional-error list is a plain IList of other
 * domain components, so nothing here tracks changes or saves anything.
 */
using lit.Module.BusinessObjects.NCTS.ARR;
using lit.Module.BusinessObjects.NCTS.TRA;
using lit.Module.BusinessObjects.NCTS.UNL;
using System;
using System.Collections;
using System.Collections.Generic;
using DevExpress.ExpressApp.DC;
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Data;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;

namespace lit.Module.BusinessObjects.NCTS
{
    #region <type_specific_data>
    #region Arrival data classes

    /// <summary>
    /// Adds nothing to NCTSARRData; the separate type gives this message its own domain component
    /// and generated views.
    /// </summary>
    [DomainComponent]
    public class NCTSIE007Data : NCTSARRData
    {
    }

    #endregion

    #region Authorised consignee data classes

    [DomainComponent]
    public class NCTSIE013_015Data : NCTSTRAData
    {
        #region Specific Properties

        public int AmendmentType { get; set; }

        public int AmendmentNumber { get; set; }

        /// <summary>
        /// RowCount 6 makes XAF render the reason as a six-row multi-line editor, and Size 512
        /// declares its maximum length.
        /// </summary>
        [Size(512), ModelDefault("RowCount", "6")]
        public string AmendmentReason { get; set; }
        #endregion
    }

    #endregion

    #region Declaration incomplete data classes
    [DomainComponent]
    public class NCTSIE014Data
    {
        #region Housekeeping
        [DevExpress.ExpressApp.Data.Key, Browsable(false)]
        public Guid Id;
        #endregion

        #region Specific Properties

        /// <summary>
        /// The G pattern shows and edits the value as the current culture's general date with long
        /// time.
        /// </summary>
        [ModelDefault("DisplayFormat", "{0:G}")]
        [ModelDefault("EditMask", "G")]
        public DateTime RequestDateAndTime { get; set; }

        /// <summary>
        /// Hidden from list and detail views, so this and the two flags below are set only by code
        /// and never by the user.
        /// </summary>
        [ModelDefault("DisplayFormat", "{0:G}")]
        [ModelDefault("EditMask", "G")]
        [VisibleInListView(false), VisibleInDetailView(false)]
        public DateTime DecisionDateAndTime { get; set; }
        [VisibleInListView(false), VisibleInDetailView(false)]
        public bool Decision { get; set; }
        [VisibleInListView(false), VisibleInDetailView(false)]
        public bool InitiatedByCustoms { get; set; }

        [Size(512), ModelDefault("RowCount", "6")]
        public string Justification { get; set; }
        /// <summary>
        /// Browsable false, on top of hiding the member in both views, removes the header reference
        /// from the application model entirely.
        /// </summary>
        [VisibleInListView(false), VisibleInDetailView(false)]
        [Browsable(false)]
        public NCTSTRAHeader declaration { get; set; }
        [VisibleInListView(false), VisibleInDetailView(false)]
        public string MessageSender { get; set; }

        #endregion
    }

    #endregion

    #region Declaration cancellation data classes
    [DomainComponent()]
    public class NCTSIE044Data : NCTSUNLData
    {
    }
    #endregion

    #region Declaration data classes
    [DomainComponent]
    public class NCTSIE028Data : NCTSTRAData
    {
        #region Specific Properties

        public DateTime DeclarationAcceptanceDate { get; set; }

        /// <summary>
        /// Size declares the maximum lengths of the reference numbers: 22 characters for LRN and 18
        /// for MRN.
        /// </summary>
        [Size(22)]
        public string LRN { get; set; }
        [Size(18)]
        public string MRN { get; set; }

        #endregion
    }

    [DomainComponent]
    public class NCTSIE056Data : NCTSData
    {
        #region Specific Properties

        public DateTime RejectionTime { get; set; }

        [Size(22)]
        public string LRN { get; set; }
        [Size(18)]
        public string MRN { get; set; }
        [Size(3)]
        public string BusinessRejectionType { get; set; }
        public DateTime RejectionDateAndTime { get; set; }
        [Size(3)]
        public string RejectionCode { get; set; }
        [Size(512)]
        public string RejectionReason { get; set; }
        /// <summary>
        /// A plain settable list that whoever builds the message must fill; each entry carries its
        /// own key so XAF can show the errors as a nested list.
        /// </summary>
        public System.Collections.Generic.IList<NCTSFunctionalErrorData> FunctionalError { get; set; }
        #endregion
    }

    [DomainComponent]
    public class NCTSFunctionalErrorData
    {
        #region Housekeeping
        /// <summary>
        /// Domain components have no persistent identity, so this key is what lets XAF tell the
        /// error rows apart.
        /// </summary>
        [Browsable(false), DevExpress.ExpressApp.Data.Key]
        public Guid Id;
        #endregion
        [Size(6)]
        public string ErrorCode { get; set; }
        [Size(210)]
        public string ErrorPointer { get; set; }
        /// <summary>
        /// Unlimited size lets the reason take any length, while the code, pointer and value fields
        /// keep fixed sizes.
        /// </summary>
        [Size(SizeAttribute.Unlimited)]
        public string ErrorReason { get; set; }
        [Size(140)]
        public string InvalidValue { get; set; }
    }
    #endregion

    #region ENS decision data classes
    [DomainComponent]
    public class NCTSIE141Data
    {
        #region Housekeeping
        [DevExpress.ExpressApp.Data.Key(), Browsable(false)]
        public Guid Id;
        #endregion

        #region Specific Properties
        public string MRN { get; set; }
        public CustomsOffice CustomsOfficeOfDestinationActual { get; set; }
        public CustomsOffice CustomsOfficeOfEnquiryAtDeparture { get; set; }
        public Party HolderOfTheTransitProcedure { get; set; }
        public DateTime TC11DeliveryDate { get; set; }
        [Size(512), ModelDefault("RowCount", "6")]
        public string Text { get; set; }
        public Party ConsigneeActual { get; set; }

        [VisibleInListView(false), VisibleInDetailView(false)]
        [Browsable(false)]
        public NCTSTRAHeader declaration { get; set; }
        [VisibleInListView(false), VisibleInDetailView(false)]
        public string MessageSender { get; set; }

        #endregion
    }
    #endregion

    #endregion

    #region <abstract_data>

    /// <summary>
    /// Root of most message data classes, marked not browsable so that only the concrete message
    /// types are meant to be shown.
    /// </summary>
    [Browsable(false)]
    public class NCTSData 
    {
        /// <summary>
        /// Key marks Id as the identity XAF uses for non-persistent instances; nothing here assigns
        /// it, so whoever creates an instance sets it.
        /// </summary>
        [Browsable(false)]
        [DevExpress.ExpressApp.Data.Key]
        public Guid Id;

        [VisibleInListView(false), VisibleInDetailView(false)]
        public string MessageSender { get; set; }
    }

    /// <summary>
    /// Adds the hidden link to the transit header the message refers to; NCTSARRData and
    /// NCTSUNLData below repeat the pattern with the arrival and unloading header types.
    /// </summary>
    [Browsable(false)]
    public class NCTSTRAData : NCTSData
    {
        [VisibleInListView(false), VisibleInDetailView(false)]
        [Browsable(false)]
        public NCTSTRAHeader declaration { get; set; }
    }

    [Browsable(false)]
    public class NCTSARRData : NCTSData
    {
        [VisibleInListView(false), VisibleInDetailView(false)]
        [Browsable(false)]
        public NCTSARRHeader declaration { get; set; }
    }

    [Browsable(false)]
    public class NCTSUNLData : NCTSData
    {
        [VisibleInListView(false), VisibleInDetailView(false)]
        [Browsable(false)]
        public NCTSUNLHeader declaration { get; set; }
    }

    #endregion
}
