/*
 * Records one active means of transport at the border for a transit consignment. It holds a
 * customs office, an identification type, number and nationality, and a conveyance reference.
 * Validation attributes on the class and its properties run when the object is saved. When the
 * object is attached to a consignment outside load and save, the Consignment setter fills in the
 * customs office and identification fields. It takes them from the consignment's header, its
 * inland mode and its departure transport means, so these defaults overwrite whatever those fields
 * held before.
 */
using System;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.ValueConverters;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.DC;
using System.ComponentModel;
using System.Drawing;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Data.Filtering;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Utils;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base.General;
using lit.Module.BusinessObjects;
using System.Linq.Expressions;
using System.Linq;

namespace lit.Module.BusinessObjects.NCTS.TRA
{
    /// <summary>
    /// The E1104 save rule accepts at most 35 characters, since Len &lt; 36: a 35-character
    /// reference passes and a 36-character one is rejected. Size(35) on the property sets the same
    /// limit for the stored column.
    /// </summary>
    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    [DefaultProperty("DisplayName")]
    [XafDisplayName("ActiveBorderTransportMeans")]

    //NCTSTRA - Granični aktivni prijevozni put
    [RuleCriteria("NCTSTRA-E1104-ActiveBorderTransportMeans-ConveyanceReferenceNumber-an35", DefaultContexts.Save, "Len(ConveyanceReferenceNumber) < 36", Name = "E1104", CustomMessageTemplate = "Oznaka prijevoza je duža od 35 znakova.", UsedProperties = "ConveyanceReferenceNumber", ResultType = ValidationResultType.Error)]

    public class NCTSTRAActiveBorderTransportMeans : DevExpress.Persistent.BaseImpl.BaseObject
    {
        public NCTSTRAActiveBorderTransportMeans(Session session) : base(session) { }

        /// <summary>
        /// Computed each time it is read and not stored: EvaluateAlias runs the alias expression,
        /// which joins Code, IdentificationNumber and Nationality with ' - '.
        /// </summary>
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        [PersistentAlias("concat(Code,' - ',IdentificationNumber, ' - ',  Nationality)")]

        public string DisplayName { get { return (string)(EvaluateAlias("DisplayName")); } }


        CustomsOffice _CustomsOfficeAtBorder;
        /// <summary>
        /// Required on save under rule B1016. The Consignment setter fills it from the header's
        /// office of departure, so it is usually set without user input.
        /// </summary>
        [XafDisplayName("CustomsOfficeAtBorder")]
        [ToolTip("Customs Office At Border")]
        [VisibleInListView(true)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [Index(2)]
        [RuleRequiredField("NCTSTRA-B1016-ActiveBorderTransportMeans", DefaultContexts.Save, Name = "B1016", ResultType = ValidationResultType.Error)]
        [DetailViewLayout(LayoutColumnPosition.Right, "Customs")]

        public CustomsOffice CustomsOfficeAtBorder
        {
            get
            {
                return _CustomsOfficeAtBorder;
            }
            set
            {
                SetPropertyValue("CustomsOfficeAtBorder", ref _CustomsOfficeAtBorder, value);
            }
        }
        RDTypeOfIdentificationOfMeansOfTransport _Code;

        /// <summary>
        /// The lookup offered in the UI leaves out codes '20' and '31'. Values assigned in code,
        /// such as the one copied in the Consignment setter, are not filtered by this criteria.
        /// </summary>
        [XafDisplayName("typeOfIdentification")]
        [ToolTip("Type of identification")]
        [DataSourceCriteria("Not Code in ('20','31')")]

        public RDTypeOfIdentificationOfMeansOfTransport Code
        {
            get
            {
                return _Code;
            }
            set
            {
                SetPropertyValue("Code", ref _Code, value);
            }
        }
        string _IdentificationNumber;

        [XafDisplayName("IdentificationNumber")]
        [ToolTip("Identification Number")]
        [Size(35)]


        public string IdentificationNumber
        {
            get
            {
                return _IdentificationNumber;
            }
            set
            {
                SetPropertyValue("IdentificationNumber", ref _IdentificationNumber, value);
            }
        }
        Country _Nationality;

        [XafDisplayName("Nationality")]
        [ToolTip("Nationality of transport means")]

        public Country Nationality
        {
            get
            {
                return _Nationality;
            }
            set
            {
                SetPropertyValue<Country>("Nationality", ref _Nationality, value);
            }
        }
        string _ConveyanceReferenceNumber;

        [XafDisplayName("ConveyanceReferenceNumber")]
        [ToolTip("Conveyance reference number")]
        [VisibleInDetailView(true)]
        [VisibleInListView(true)]
        [VisibleInLookupListView(false)]
        [Size(35)]

        public string ConveyanceReferenceNumber
        {
            get
            {
                return _ConveyanceReferenceNumber;
            }
            set
            {
                SetPropertyValue("ConveyanceReferenceNumber", ref _ConveyanceReferenceNumber, value);
            }
        }
        NCTSTRAConsignment _Consignment;

        /// <summary>
        /// Hidden from the UI. This end is set when the object is added to the consignment's
        /// ActiveBorderTransportMeans collection, which runs the defaulting logic below.
        /// </summary>
        [Association("NCTSTRAConsignment - NCTSTRAActiveBorderTransportMeans")]
        [Browsable(false)]

        public NCTSTRAConsignment Consignment
        {
            get
            {
                return _Consignment;
            }
            set
            {
                SetPropertyValue<NCTSTRAConsignment>("Consignment", ref _Consignment, value);
                // Defaults are applied only for changes made while editing, not while XPO loads
                // the object or saves it, so values read from the database are not replaced on
                // load.
                if (!IsLoading && !IsSaving)
                {
                    if (value?.Header != null)
                    {
                        CustomsOfficeAtBorder = value.Header.CustomsOfficeOfDeparture;

                        // Code "30" is found by value in the current session. FindObject returns
                        // null when no such record exists, which leaves Code empty.
                        if (value?.InlandModeOfTransport?.Code.Trim() == "3")
                        {
                            Code = Session.FindObject<RDTypeOfIdentificationOfMeansOfTransport>(new BinaryOperator("Code", "30"));
                        }

                        // Only an item with no other active border means beside it copies from the
                        // first departure means. Because this step runs after the inland-mode
                        // step, the copied Code replaces the "30" set above. Example: a
                        // consignment with no other active border means and two departure means
                        // takes code, number and nationality from DepartureTransportMeans[0].
                        if (value.ActiveBorderTransportMeans.Where(x => x != this).Count() == 0 && value.DepartureTransportMeans.Count > 0)
                        {
                            Code = value.DepartureTransportMeans[0].Code;
                            IdentificationNumber = value.DepartureTransportMeans[0].IdentificationNumber;
                            Nationality = value.DepartureTransportMeans[0].Nationality;
                        }

                    }

                }

            }
        }

    }
}
