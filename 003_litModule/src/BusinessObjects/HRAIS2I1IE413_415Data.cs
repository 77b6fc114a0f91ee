/*
 * Collects an amendment reason, remarks and the sender for one declaration as a non-persistent XAF
 * object. It is either filled by the four-argument constructor or created empty and edited in a
 * view, and the Index attributes fix the field order in its views.
 */
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using System;
using System.ComponentModel;
using System.Drawing;

namespace lit.Module.BusinessObjects {
    [DomainComponent]
    public class HRAIS2I1IE413_415Data {
        [Browsable(false)]  
        [DevExpress.ExpressApp.Data.Key]
        public Guid Id;
        [Index(0)]
        public RDAmendmentReason AmmendmentCode { get; set; }
        
        /// <summary>
        /// RowCount 6 gives the remarks a six-line editor for text of up to 512 characters.
        /// </summary>
        [Size(512), Index(1)]
        [ModelDefault("RowCount", "6")]
        public string Remarks { get; set; }
        
        [Browsable(false), VisibleInDetailView(false), VisibleInListView(false)]
        public HRAIS2I1Header declaration { get; set; }

        [Index(2)]
        public string MessageSender { get; set; }

        /// <summary>
        /// Copies each argument into the matching property; Id is left unassigned.
        /// </summary>
        public HRAIS2I1IE413_415Data(RDAmendmentReason ammendmentCode, string remarks, HRAIS2I1Header declaration, string messageSender) {
            this.AmmendmentCode = ammendmentCode;
            this.Remarks = remarks;
            this.declaration = declaration;
            this.MessageSender = messageSender;
        }

        public HRAIS2I1IE413_415Data() {
            
        }
    }
}
