/*
 * Persistent XPO code list of transaction natures, each entry holding a required two-character
 * code, a description, a free note and a computed display name. DisplayName is the default
 * property, so captions and lookups show it, and the list appears under the CodeList navigation
 * group.
 */
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using System.Reflection;

using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.DC;


namespace lit.Module.BusinessObjects
{
    /// <summary>
    /// Nature of transaction code list.
    /// </summary>
    [DomainComponent()]
    [DefaultProperty("DisplayName")]
    [NavigationItem("CodeList")]
    [ImageName("handshake")]
    public class NatureOfTransaction : BaseObject
    {
        public NatureOfTransaction(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// Required on save, with its length limited to two characters by the Size attribute.
        /// </summary>
        string _Code;
        [XafDisplayName("Code")]
        [ToolTip("Nature of transaction code")]
        [RuleRequiredField(DefaultContexts.Save)]
        [Size(2)]
        public string Code
        {
            get { return _Code; }
            set { SetPropertyValue("Code", ref _Code, value); }
        }

        /// <summary>
        /// Evaluated from the PersistentAlias expression, so it can also be used in criteria; Code
        /// '11' with Description 'Sale' gives '11 - Sale'. It is hidden in list views.
        /// </summary>
        [VisibleInListView(false)]
        [PersistentAlias("concat(Code,' - ',Description)")]
        public string DisplayName
        {
            get { return (string)EvaluateAlias("DisplayName"); }
        }

        string _Description;
        [XafDisplayName("Description")]
        [ToolTip("Description of nature of transaction .")]
        [Size(512)]
        [ModelDefault("RowCount", "2")]
        public string Description
        {
            get { return _Description; }
            set { SetPropertyValue("Description", ref _Description, value); }
        }

        string _Note;
        [XafDisplayName("Note")]
        [ToolTip("Additional notes.")]
        public string Note
        {
            get { return _Note; }
            set { SetPropertyValue("Note", ref _Note, value); }
        }

    }
}
