/*
 * Defines a stored record holding one piece of additional information for a consignment or a
 * consignment item. It has a required reference-data code and optional free text. Two
 * associations, each hidden from the UI, link it to either parent. Its caption is built from the
 * code and the text by a computed alias.
 */
using System;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Editors;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using System.ComponentModel;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
#pragma warning disable CS0612 // Type or member is obsolete
#pragma warning disable DX8585 // Obsolete methods should not be used
namespace lit.Module.BusinessObjects.AES.EXT
{
    [DefaultProperty("DisplayName")]
    [DefaultListViewOptions(DevExpress.ExpressApp.MasterDetailMode.ListViewAndDetailView, true, NewItemRowPosition.Top)]
    [XafDisplayName("AdditionalInformation")]
    public class AESEXTAdditionalInformation : BaseObject
    {
        public AESEXTAdditionalInformation(Session session) : base(session) { }

        /// <summary>
        /// The caption is a persistent alias, so the same concat expression is evaluated in memory
        /// by EvaluateAlias and can also be used in criteria and sorting. The "as string" cast
        /// yields null when the evaluation returns anything other than a string.
        /// </summary>
        [VisibleInListView(false), VisibleInDetailView(false), PersistentAlias("concat(Code,' - ',Text)")]
        public string DisplayName
        {
            get
            {
                return EvaluateAlias("DisplayName") as string;
            }
        }

        /// <summary>
        /// The required rule applies only in the Save context, so the code may stay empty while the
        /// user edits but blocks the commit.
        /// </summary>
        RDAdditionalInformation _Code;
        [XafDisplayName("Code")]
        [ToolTip("AESAdditionalInformation Code")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Error)]
        public RDAdditionalInformation Code
        {
            get { return _Code; }
            set { SetPropertyValue<RDAdditionalInformation>(nameof(Code), ref _Code, value); }
        }

        /// <summary>
        /// Text has no required rule, so an entry saves with the code alone. Size(512) sets the
        /// column length, and the RowCount default shows a two-line editor.
        /// </summary>
        string _Text;
        [XafDisplayName("Text")]
        [ToolTip("Text")]
        [Size(512), ModelDefault("RowCount", "2")]
        public string Text
        {
            get { return _Text; }
            set { SetPropertyValue<string>(nameof(Text), ref _Text, value); }
        }


        /// <summary>
        /// The association name must match the one declared on the parent's collection for XPO to
        /// pair both ends. Because the property is hidden, the UI sets the link through the
        /// parent's collection.
        /// </summary>
        AESEXTConsignment _Consignment;
        [Association("AESEXTConsignment - AESEXTAdditionalInformation"), Browsable(false)]
        public AESEXTConsignment Consignment
        {
            get { return _Consignment; }
            set { SetPropertyValue<AESEXTConsignment>(nameof(Consignment), ref _Consignment, value); }
        }

        /// <summary>
        /// This item-level link is set independently of Consignment: neither setter touches the
        /// other field.
        /// </summary>
        AESEXTConsignmentItem _ConsignmentItem;
        [Association("AESEXTConsignmentItem - AESEXTAdditionalInformation"), Browsable(false)]
        public AESEXTConsignmentItem ConsignmentItem
        {
            get { return _ConsignmentItem; }
            set { SetPropertyValue<AESEXTConsignmentItem>(nameof(ConsignmentItem), ref _ConsignmentItem, value); }
        }
    }
}
