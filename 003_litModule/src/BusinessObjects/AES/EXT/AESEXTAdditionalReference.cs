/*
 * Defines a stored record for one additional reference of a consignment or a consignment item. It
 * pairs a required reference-data code with a required reference number of at most 70 characters,
 * and that number must also pass a pattern check on save. The record hangs off either parent
 * through one of two hidden associations. Its caption concatenates the code and the number.
 */
using System;
using System.Linq;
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
    [XafDisplayName("AdditionalReference")]
    public class AESEXTAdditionalReference : BaseObject // Inherit from a different class to provide a custom primary key, concurrency and deletion behavior, etc. (https://supportcenter.devexpress.com/ticket/details/e1864).
    {
        public AESEXTAdditionalReference(Session session) : base(session) { }

        /// <summary>
        /// EvaluateAlias computes the caption from the alias expression, which keeps it usable in
        /// criteria. The cast returns null for a non-string result.
        /// </summary>
        [VisibleInListView(false), VisibleInDetailView(false), PersistentAlias("concat(Code,' - ',ReferenceNumber)")]
        public string DisplayName
        {
            get
            {
                return EvaluateAlias("DisplayName") as string;
            }
        }

        /// <summary>
        /// Save-time rule with Error severity: the record cannot be committed without a code.
        /// </summary>
        RDAdditionalReference _Code;
        [XafDisplayName("Code")]
        [ToolTip("Additional Reference Code")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Error)]
        public RDAdditionalReference Code
        {
            get { return _Code; }
            set { SetPropertyValue<RDAdditionalReference>(nameof(Code), ref _Code, value); }
        }

        /// <summary>
        /// Two save rules guard this value. The required rule rejects an empty value. The pattern
        /// rule needs a match that starts with \P{Z}, a character outside the Unicode separator
        /// category, and, if it runs longer, also ends with one. The rule carries its own ID, name
        /// and custom message, and its failure is an error.
        /// </summary>
        string _ReferenceNumber;
        [XafDisplayName("ReferenceNumber")]
        [ToolTip("ReferenceNumber")]
        [RuleRequiredField(DefaultContexts.Save)]
        [RuleRegularExpression("AESEXT-AddRef", DefaultContexts.Save, @"\P{Z}(.*\P{Z})?", CustomMessageTemplate = "Podatak u polju mora biti upisan bez praznih mjesta", Name = "AlphaNumeric_MAX70_NoSpaces", ResultType = ValidationResultType.Error)]
        [Size(70)]
        public string ReferenceNumber
        {
            get { return _ReferenceNumber; }
            set { SetPropertyValue<string>(nameof(ReferenceNumber), ref _ReferenceNumber, value); }
        }


        /// <summary>
        /// Hidden link to the owning consignment. The association name has to match the name on the
        /// consignment's collection exactly.
        /// </summary>
        AESEXTConsignment _Consignment;
        [Association("AESEXTConsignment - AESEXTAdditionalReference"), Browsable(false)]
        public AESEXTConsignment Consignment
        {
            get { return _Consignment; }
            set { SetPropertyValue<AESEXTConsignment>(nameof(Consignment), ref _Consignment, value); }
        }

        /// <summary>
        /// Item-level owner link, stored in its own field separately from Consignment.
        /// </summary>
        AESEXTConsignmentItem _ConsignmentItem;
        [Association("AESEXTConsignmentItem - AESEXTAdditionalReference"), Browsable(false)]
        public AESEXTConsignmentItem ConsignmentItem
        {
            get { return _ConsignmentItem; }
            set { SetPropertyValue<AESEXTConsignmentItem>(nameof(ConsignmentItem), ref _ConsignmentItem, value); }
        }
    }
}
