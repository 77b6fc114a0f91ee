/*
 * Persistent code-list entry, stored through XPO and listed under the CodeList navigation group.
 * Code is the primary key, Description and Note hold text, and vsd and ved hold the validity
 * window. DisplayName is not stored but computed from Code and Description, so lookup lists can
 * show both at once.
 */
using DevExpress.Persistent.Base;
using DevExpress.Xpo;
using System;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;

namespace lit.Module.BusinessObjects
{
    [NavigationItem("CodeList")]
    [XafDisplayName("NationalAdditionalCode")]
    public class RDNationalAdditionalCode : TAXUDCodeList
    {

        public RDNationalAdditionalCode(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            // In this place you can provide values to the property fields.
        }

        /// <summary>
        /// Computed, not stored: an entry with Code "A1" and Description "Widget" yields "A1 -
        /// Widget". It is hidden in list and detail views and shown only in lookup lists.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(true)]

        [PersistentAlias("concat(Code,' - ',Description)")]
        public string DisplayName
        {
            get
            {
                // EvaluateAlias runs the PersistentAlias expression on the object's current
                // values, so the result follows any edit to Code or Description without a separate
                // setter.
                return (string)(EvaluateAlias("DisplayName"));

            }
        }
        private string _Code;
        /// <summary>
        /// Key(false) makes Code the primary key with no generated value, so each entry needs a
        /// unique code of at most four characters before it is saved; NonCloneable keeps a copied
        /// entry from reusing that key.
        /// </summary>
        [XafDisplayName("Code")]
        [ToolTip("Code")]

        [NonCloneable]
        [Key(false)]
        [System.ComponentModel.Browsable(true)]
        [Size(4)]
        public string Code
        {
            get
            {
                return _Code;
            }
            set
            {
                SetPropertyValue(nameof(Code), ref _Code, value);
            }
        }

        private string _Description;
        /// <summary>
        /// Capped at 512 characters in storage and edited in a two-row box.
        /// </summary>
        [XafDisplayName("Description")]
        [ToolTip("Description.")]
        [Size(512)]
        [ModelDefault("RowCount", "2")]
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                SetPropertyValue(nameof(Description), ref _Description, value);
            }
        }

        private string _Note;
        [XafDisplayName("Note")]
        [ToolTip("Additional notes.")]
        [Size(SizeAttribute.Unlimited)]
        public string Note
        {
            get
            {
                return _Note;
            }
            set
            {
                SetPropertyValue(nameof(Note), ref _Note, value);
            }
        }

        /// <summary>
        /// Non-nullable, so an entry whose start date was never set holds DateTime.MinValue, not
        /// null; the same holds for ved below.
        /// </summary>
        private DateTime _vsd;
        [XafDisplayName("Validity Start date")]
        [ToolTip("Date from entry is valid")]
        public DateTime vsd
        {
            get
            {
                return _vsd;
            }
            set
            {
                SetPropertyValue(nameof(vsd), ref _vsd, value);
            }
        }

        private DateTime _ved;
        [XafDisplayName("Validity End date")]
        [ToolTip("Date until entry is valid")]
        public DateTime ved
        {
            get
            {
                return _ved;
            }
            set
            {
                SetPropertyValue(nameof(ved), ref _ved, value);
            }
        }
    }

}
