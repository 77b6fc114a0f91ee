/*
 * Persists a status record that points at two CustomsG2BMessages and holds a status code and the
 * UTC time it took effect. All four stored fields are read-only in views, so code sets them, not
 * users. StatusTimeLocal converts StatusTime for display through a data-layer alias. The nested
 * Fields class supplies ready-made criteria operands for queries on this type.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;
using System;
using System.ComponentModel;

namespace lit.Module.BusinessObjects
{
    /// <summary>
    /// NavigationItem(false) keeps the type out of the navigation menu.
    /// </summary>
    [NavigationItem(false)]
    [DefaultProperty("StatusCode")]
    public class CustomsStatus : DevExpress.Persistent.BaseImpl.BaseObject, ICustomsStatus
    {
        private CustomsG2BMessages _ActiveMessage;
        private CustomsG2BMessages _LastMessage;
        private string _StatusCode;
        private DateTime _StatusTime;

        public CustomsStatus(Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        [ModelDefault("AllowEdit", "False")]
        public CustomsG2BMessages ActiveMessage
        {
            get { return _ActiveMessage; }
            set { SetPropertyValue<CustomsG2BMessages>("ActiveMessage", ref _ActiveMessage, value); }
        }

        [ModelDefault("AllowEdit", "False")]
        public CustomsG2BMessages LastMessage
        {
            get { return _LastMessage; }
            set { SetPropertyValue<CustomsG2BMessages>("LastMessage", ref _LastMessage, value); }
        }

        [ModelDefault("AllowEdit", "False")]
        public string StatusCode
        {
            get { return _StatusCode; }
            set { SetPropertyValue("StatusCode", ref _StatusCode, value); }
        }

        /// <summary>
        /// The alias converts when it is evaluated, so only the UTC value is stored. StatusTime
        /// must therefore be assigned in UTC for this column to show the right local time.
        /// </summary>
        [ModelDefault("DisplayFormat", "{0:G}")]
        [XafDisplayName("StatusTime")]
        [ToolTip("Date and time when status became active.")]
        [PersistentAlias("ToLocalTime(StatusTime)")]
        public DateTime StatusTimeLocal
        {
            get { return (DateTime)(EvaluateAlias("StatusTimeLocal")); }
        }

        [ModelDefault("DisplayFormat", "{0:G}")]
        [ModelDefault("EditMask", "G")]
        [ModelDefault("AllowEdit", "False")]
        [XafDisplayName("StatusTime (UTC)")]
        [ToolTip("Date and time (UTC) when status became active.")]
        public DateTime StatusTime
        {
            get { return _StatusTime; }
            set { SetPropertyValue("StatusTime", ref _StatusTime, value); }
        }

        /// <summary>
        /// The private constructor prevents instances. Each getter builds a new OperandProperty by
        /// name, ready to combine with values into a BinaryOperator or other CriteriaOperator.
        /// </summary>
        public class Fields
        {
            private Fields()
            {
            }
            public static DevExpress.Data.Filtering.OperandProperty Intrastat
            {
                get
                {
                    return new DevExpress.Data.Filtering.OperandProperty("Intrastat");
                }
            }
            public static DevExpress.Data.Filtering.OperandProperty ActiveMessage
            {
                get
                {
                    return new DevExpress.Data.Filtering.OperandProperty("ActiveMessage");
                }
            }
            public static DevExpress.Data.Filtering.OperandProperty LastMessage
            {
                get
                {
                    return new DevExpress.Data.Filtering.OperandProperty("LastMessage");
                }
            }
            public static DevExpress.Data.Filtering.OperandProperty StatusCode
            {
                get
                {
                    return new DevExpress.Data.Filtering.OperandProperty("StatusCode");
                }
            }
        }
    }
}
