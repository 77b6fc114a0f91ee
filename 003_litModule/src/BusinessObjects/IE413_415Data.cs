/*
 * Domain component holding an amendment reason, remarks, the linked declaration and the sender.
 * The full constructor fills all four, while the empty one lets XAF or a caller create a blank
 * instance to fill in.
 */
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;
using System;
using System.ComponentModel;

namespace lit.Module.BusinessObjects
{
    [DomainComponent]
    public class IE413_415Data
    {
        [Browsable(false)]
        [DevExpress.ExpressApp.Data.Key]
        public Guid Id;

        public RDAmendmentReason AmmendmentCode { get; set; }

        /// <summary>
        /// RowCount 6 gives the 512 character remarks a six-line editor.
        /// </summary>
        [Size(512)]
        [ModelDefault("RowCount", "6")]
        public String Remarks { get; set; }

        [Browsable(false)]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        public HRAIS2H1H5Header declaration { get; set; }

        /// <summary>
        /// The sender is hidden from every view, so it has to be set in code, for example through
        /// the four-argument constructor.
        /// </summary>
        [Browsable(false)]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        public String MessageSender { get; set; }


        public IE413_415Data(RDAmendmentReason ammendmentCode, string remarks, HRAIS2H1H5Header declaration, string messageSender)
        {
            AmmendmentCode = ammendmentCode;
            Remarks = remarks;
            this.declaration = declaration;
            MessageSender = messageSender;
        }

        public IE413_415Data()
        {

        }
    }
}
