/*
 * Persists one customs status record: the active and latest G2B message references, a status code,
 * and the time that status was set. All four are read-only in the generated UI, so only code
 * changes them, through XPO's SetPropertyValue, which stores the field and raises change
 * notification. The nested Fields class supplies typed operands for building filter criteria
 * against these properties.
 */
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using System;
using System.ComponentModel;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.Model;
using DevExpress.Data.Filtering;

namespace lit.Module.BusinessObjects.INST
{
    [DefaultProperty("StatusCode")]
    [DefaultClassOptions]
    [NavigationItem(false)]
    public class IntrastatCustomsStatus : BaseObject, ICustomsStatus
    {
        public IntrastatCustomsStatus(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// Each static getter builds a new OperandProperty from nameof, so renaming a property
        /// keeps the criteria string in step. The private constructor stops the holder from being
        /// instantiated.
        /// </summary>
        public class Fields
        {
            private Fields()
            { }

            public static OperandProperty Intrastat { get { return new OperandProperty(nameof(Intrastat)); } }
            public static OperandProperty ActiveMessage { get { return new OperandProperty(nameof(ActiveMessage)); } }
            public static OperandProperty LastMessage { get { return new OperandProperty(nameof(LastMessage)); } }
            public static OperandProperty StatusCode { get { return new OperandProperty(nameof(StatusCode)); } }
        }

        private CustomsG2BMessages _ActiveMessage;
        [ModelDefault("AllowEdit", "False")]
        public CustomsG2BMessages ActiveMessage
        {
            get { return _ActiveMessage; }
            set { SetPropertyValue<CustomsG2BMessages>(nameof(ActiveMessage), ref _ActiveMessage, value); }
        }

        private CustomsG2BMessages _LastMessage;
        [ModelDefault("AllowEdit", "False")]
        public CustomsG2BMessages LastMessage
        {
            get { return _LastMessage; }
            set { SetPropertyValue<CustomsG2BMessages>(nameof(LastMessage), ref _LastMessage, value); }
        }

        private string _StatusCode;
        [ModelDefault("AllowEdit", "False")]    
        public string StatusCode
        {
            get { return _StatusCode; }
            set { SetPropertyValue(nameof(StatusCode), ref _StatusCode, value); }
        }

        /// <summary>
        /// The general date/time format and edit mask show the time part with seconds. As a
        /// non-nullable DateTime, the value is DateTime.MinValue until assigned.
        /// </summary>
        private DateTime _StatusTime;
        [ModelDefault("DisplayFormat", "{0:G}")]
        [ModelDefault("EditMask", "G")]
        [ModelDefault("AllowEdit", "False")]
        public DateTime StatusTime
        {
            get { return _StatusTime; }
            set { SetPropertyValue(nameof(StatusTime), ref _StatusTime, value); }
        }
    }
}
