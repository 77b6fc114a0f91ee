/*
 * Stores one departure means of transport, numbered by Seq within the list it belongs to: either a
 * consignment's or a house consignment's DepartureTransportMeans collection. Setting the
 * Consignment or HouseConsignment reference outside load and save assigns the next sequence
 * number. When the consignment's inland mode code is "3", that setter also assigns a default
 * identification type. OnDeleting closes the gap left by a removed item in memory, and the static
 * Renumerate does the same for a whole collection, saving each item it changes. Seq runs 1, 2, 3
 * without gaps only while these paths are the ones that change membership.
 */
using System;
using System.Linq;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.ValueConverters;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.DC;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Data.Filtering;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base.General;
using lit.Module.BusinessObjects;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.Data.Filtering;
using System.Collections.Generic;

namespace lit.Module.BusinessObjects.NCTS.TRA
{
    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    [DefaultProperty("DisplayName")]
    [XafDisplayName("DepartureTransportMeans")]

    public class NCTSTRADepartureTransportMeans : DevExpress.Persistent.BaseImpl.BaseObject, ISeq
    {

        public NCTSTRADepartureTransportMeans(Session session)
            : base(session)
        {

        }

        /// <summary>
        /// Renumbers the remaining siblings in the session when this item is deleted; siblings come
        /// from Consignment first and fall back to HouseConsignment. Nothing is saved here, so the
        /// new numbers are committed with the rest of the unit of work. Example: items with Seq 1,
        /// 2 and 3, with item 2 deleted, leave Seq 1 and 2.
        /// </summary>
        protected override void OnDeleting()
        {
            base.OnDeleting();
            IEnumerable<NCTSTRADepartureTransportMeans> siblings = Consignment?.DepartureTransportMeans ?? HouseConsignment?.DepartureTransportMeans;
            if (siblings != null)
            {
                int seq = 1;
                foreach (ISeq item in siblings.Where(x => x != this).OrderBy(x => x.Seq))
                {
                    // Only values that differ are assigned, so items already in place are not
                    // marked as modified.
                    if (item.Seq != seq)
                    {
                        item.Seq = seq;
                    }
                    seq++;
                }
            }
        }

        /// <summary>
        /// Renumbers a collection from 1 in Seq order, skipping deleted items, and saves each item
        /// whose number changes. Example: Seq 2 and 5 become 1 and 2, and both are saved; Seq 1 and
        /// 2 stay as they are and nothing is saved.
        /// </summary>
        public static void Renumerate(XPCollection<NCTSTRADepartureTransportMeans> s)
        {
            int seq = 1;
            foreach (NCTSTRADepartureTransportMeans item in s.Where(x => !x.IsDeleted).OrderBy(x => x.Seq))
            {
                if (item.Seq != seq)
                {
                    item.Seq = seq;
                    item.Save();
                }
                seq++;
            }
        }

        /// <summary>
        /// Computed at read time from Code, IdentificationNumber and Nationality joined by ' - ';
        /// nothing is stored.
        /// </summary>
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        [PersistentAlias("concat(Code,' - ',IdentificationNumber, ' - ',  Nationality)")]

        public string DisplayName { get { return (string)(EvaluateAlias("DisplayName")); } }

        int _Seq;

        /// <summary>
        /// Read-only in the UI and not copied when the object is cloned, so numbering comes only
        /// from the association setters and the renumbering methods.
        /// </summary>
        [XafDisplayName("No.")]
        [ToolTip("Sequence Number")]
        [VisibleInListView(true)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(true)]
        [ModelDefault("AllowEdit", "False")]
        [NonCloneable()]
        public int Seq
        {
            get
            {
                return _Seq;
            }
            set
            {
                SetPropertyValue("Seq", ref _Seq, value);
            }
        }
        RDTypeOfIdentificationOfMeansOfTransport _Code;

        [XafDisplayName("typeOfIdentification")]
        [ToolTip("Type of identification")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Error)]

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
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Error)]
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

        /// <summary>
        /// Required under rule B2101 only when the issue date reached through
        /// HouseConsignment.Consignment.Header is after a fixed cutoff date. The condition is
        /// therefore read from the house consignment's parent consignment.
        /// </summary>
        [XafDisplayName("Nationality")]
        [ToolTip("Nationality of transport means")]
        [RuleRequiredField(DefaultContexts.Save, Name = "B2101", TargetCriteria = "GetDate(HouseConsignment.Consignment.Header.IssueDate) > #2025-01-20# ", ResultType = ValidationResultType.Error)]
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
        NCTSTRAConsignment _Consignment;

        [Association("NCTSTRAConsignment - NCTSTRADepartureTransportMeans")]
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
                if (!IsLoading && !IsSaving && value != null)
                {
                    // For inland mode "3", the first means gets code "30" and any later ones get
                    // "31". The count leaves this item out.
                    if (value?.InlandModeOfTransport?.Code.Trim() == "3")
                    {
                        if (value.DepartureTransportMeans.Where(x => x != this).Count() == 0)
                        {
                            Code = Session.FindObject<RDTypeOfIdentificationOfMeansOfTransport>(new BinaryOperator("Code", "30"));
                        }
                        else
                        {
                            Code = Session.FindObject<RDTypeOfIdentificationOfMeansOfTransport>(new BinaryOperator("Code", "31"));
                        }
                    }

                    // The item takes the next number after its non-deleted siblings. Leaving out
                    // this item keeps the count right whether or not the collection already holds
                    // it. Example: two existing non-deleted items give Seq 3.
                    int newSeq = value.DepartureTransportMeans.Where(x => !x.IsDeleted && x != this).Count() + 1;

                    if (Seq != newSeq)
                    {
                        Seq = newSeq;
                    }
                }
            }
        }
        NCTSTRAHouseConsignment _HouseConsignment;

        /// <summary>
        /// Hidden from the UI. A means can be attached here instead of to Consignment, and
        /// OnDeleting reads siblings from this collection when Consignment is null.
        /// </summary>
        [Association("NCTSTRAHouseConsignment - NCTSTRADepartureTransportMeans")]
        [Browsable(false)]

        public NCTSTRAHouseConsignment HouseConsignment
        {
            get
            {
                return _HouseConsignment;
            }
            set
            {
                SetPropertyValue<NCTSTRAHouseConsignment>("HouseConsignment", ref _HouseConsignment, value);
                if (!IsLoading && !IsSaving && value != null)
                {
                    // Mirrors the Consignment setter, but the inland mode is read from the house
                    // consignment's parent consignment, so no code is defaulted when that parent
                    // or its mode is missing.
                    if (value?.Consignment?.InlandModeOfTransport?.Code.Trim() == "3")
                    {
                        if (value.DepartureTransportMeans.Where(x => x != this).Count() == 0)
                        {
                            Code = Session.FindObject<RDTypeOfIdentificationOfMeansOfTransport>(new BinaryOperator("Code", "30"));
                        }
                        else
                        {
                            Code = Session.FindObject<RDTypeOfIdentificationOfMeansOfTransport>(new BinaryOperator("Code", "31"));
                        }
                    }

                    int newSeq = value.DepartureTransportMeans.Where(x => !x.IsDeleted && x != this).Count() + 1;

                    if (Seq != newSeq)
                    {
                        Seq = newSeq;
                    }
                }
            }
        }
    }
}
