/*
 * A coded text snippet with a description, the wording to print on invoices, and free-form notes.
 * Lookups show it as its code plus description.
 */
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using lit.Module.Controllers;

namespace lit.Module.BusinessObjects.Sales
{
    [DefaultProperty("DisplayName")]
    [DomainComponent, ImageName("handshake")]
    public class SupportingText : BaseObject
    {
        #region Public Properties
        /// <summary>
        /// Size(2) caps the column at two characters, and the save-context rule blocks saving while
        /// Code is empty.
        /// </summary>
        [Size(2)]
        [XafDisplayName("Code")]
        [ToolTip("Code")]
        [RuleRequiredField(DefaultContexts.Save)]
        public string Code
        {
            get { return _Code; }
            set { SetPropertyValue("Code", ref _Code, value); }
        }

        [Size(200)]
        [XafDisplayName("Description")]
        [ToolTip("Description.")]
        public string Description
        {
            get { return _Description; }
            set { SetPropertyValue("Description", ref _Description, value); }
        }

        /// <summary>
        /// Holds up to 512 characters, edited in a two-row box.
        /// </summary>
        [Size(512)]
        [XafDisplayName("TextOnInvoice")]
        [ToolTip("Text printed on invoice.")]
        [ModelDefault("RowCount", "2")]
        public string TextOnInvoice
        {
            get { return _TextOnInvoice; }
            set { SetPropertyValue("TextOnInvoice", ref _TextOnInvoice, value); }
        }

        /// <summary>
        /// Without a Size attribute, Note uses XPO's default string length of 100 characters.
        /// </summary>
        [XafDisplayName("Note")]
        [ToolTip("Additional notes.")]
        public string Note
        {
            get { return _Note; }
            set { SetPropertyValue("Note", ref _Note, value); }
        }

        /// <summary>
        /// Built as "Code - Description", for example "A1 - Export". It is hidden from list views
        /// but serves as the default property.
        /// </summary>
        [VisibleInListView(false)]
        [PersistentAlias("concat(Code,' - ',Description)")]
        public string DisplayName
        {
            get { return (string)(EvaluateAlias("DisplayName")); }
        }
        #endregion Public Properties
        #region Private Fields
        /// <summary>
        /// The backing fields sit after the properties. Each property reads and writes its field
        /// through SetPropertyValue, so changes are tracked and announced.
        /// </summary>
        string _Code;
        string _Description;
        string _TextOnInvoice;
        string _Note;
        #endregion Private Fields
        #region Constructor / Destructor
        public SupportingText(Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        #endregion Constructor / Destructor
    }
}
