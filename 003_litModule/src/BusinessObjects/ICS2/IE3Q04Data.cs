/*
 * Non-persistent data with its own Guid key, a hidden sender, a hidden ENS header reference and a
 * document issue date; it repeats the ICS2Data members rather than deriving from that class.
 */
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo;
using System;
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;

namespace lit.Module.BusinessObjects.ICS2 {
    [DomainComponent]
    public class IE3Q04Data{
        [Browsable(false)]
        [DevExpress.ExpressApp.Data.Key]
        public Guid Id;




        public IE3Q04Data() {
        }
        /// <summary>
        /// Sets DocumentIssueDate and declaration from the matching arguments; the parameterless
        /// constructor leaves them at DateTime.MinValue and null.
        /// </summary>
        public IE3Q04Data(DateTime documentIssueDate, string invalidationReason, bool invalidationInitiatedByDeclarant, ICS2ENSHeader declaration) : base() {
            DocumentIssueDate = documentIssueDate;
            this.declaration = declaration;
        }

        public DateTime DocumentIssueDate { get; set; }
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [Browsable(false)]
        public ICS2ENSHeader declaration { get; set; }

        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [Browsable(false)]
        public string MessageSender { get; set; }
    }
}
