/*
 * Defines a generic persistent document record that carries a reference number, a link to a
 * DocumentClass and audit fields for who created and last changed it and when. Every property
 * stores through SetPropertyValue, which raises change notification and marks the object modified
 * so the session saves it on commit. Nothing in this class fills the audit fields; they keep
 * whatever callers assign.
 */
using System;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.DC;

namespace lit.Module.BusinessObjects
{
    /// <summary>
    /// Class Document
    /// </summary>
    [NavigationItem("Other")]
    public class Document : BaseObject
    {
        // Fields...

        private string _RefNum;
        /// <summary>
        /// XPO stores this as a reference to the key of a DocumentClass record rather than copying
        /// its fields.
        /// </summary>
        private DocumentClass _DocumentClass;
        private string _CreatedBy;
        /// <summary>
        /// Non-nullable DateTime, so a new Document holds default(DateTime), not null, until a
        /// value is assigned; the same holds for _LastChangedOn.
        /// </summary>
        private System.DateTime _CreatedOn;
        private string _LastChangedBy;
        private System.DateTime _LastChangedOn;

        /// <summary>
        /// Instantiate Document
        /// </summary>
        /// <param name="session"></param>
        public Document(Session session) : base(session)
        {
        }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
            // Place here your initialization code.
        }

        // Properties...

        public string RefNum
        {
            get
            {
                return _RefNum;
            }
            set
            {
                SetPropertyValue(nameof(RefNum), ref _RefNum, value);
            }
        }

        /// <summary>
        /// Shown as a lookup in the UI, where DocumentClass entries appear by their Desc text.
        /// </summary>
        public DocumentClass DocumentClass
        {
            get
            {
                return _DocumentClass;
            }
            set
            {
                SetPropertyValue(nameof(DocumentClass), ref _DocumentClass, value);
            }
        }

        public string CreatedBy
        {
            get
            {
                return _CreatedBy;
            }
            set
            {
                SetPropertyValue(nameof(CreatedBy), ref _CreatedBy, value);
            }
        }

        public System.DateTime CreatedOn
        {
            get
            {
                return _CreatedOn;
            }
            set
            {
                SetPropertyValue(nameof(CreatedOn), ref _CreatedOn, value);
            }
        }

        public string LastChangedBy
        {
            get
            {
                return _LastChangedBy;
            }
            set
            {
                SetPropertyValue(nameof(LastChangedBy), ref _LastChangedBy, value);
            }
        }

        public System.DateTime LastChangedOn
        {
            get
            {
                return _LastChangedOn;
            }
            set
            {
                SetPropertyValue(nameof(LastChangedOn), ref _LastChangedOn, value);
            }
        }
    }
}
