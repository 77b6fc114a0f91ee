/*
 * Non-persistent XAF domain component gathering an amendment code, remarks and a sender for a
 * HRAIS2I2Header declaration. It can be filled in one step through the four-argument constructor,
 * or built empty and set property by property.
 */
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.Data;
using System.ComponentModel;
using SizeAttribute = DevExpress.Xpo.SizeAttribute;

namespace lit.Module.BusinessObjects
{
    [DomainComponent]
    public class HRAIS2I2IE413_415Data
    {
        [Browsable(false)]
        [Key]
        public System.Guid Id;

        /// <summary>
        /// PredefinedValues gives the editor 0, 1 and 2 as ready choices while the value stays a
        /// string.
        /// </summary>
        [ModelDefault("PredefinedValues", "0;1;2")]
        public string AmmendmentCode
        {
            get;
            set;
        }

        /// <summary>
        /// Allows up to 512 characters, shown in a six-row multi-line editor.
        /// </summary>
        [Size(512)]
        [ModelDefault("RowCount", "6")]
        public string Remarks
        {
            get;
            set;
        }

        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [Browsable(false)]
        public HRAIS2I2Header declaration
        {
            get;
            set;
        }

        public string MessageSender 
        { 
            get; 
            set;
        }

        public HRAIS2I2IE413_415Data(string ammendmentCode, string remarks, HRAIS2I2Header declaration, string messageSender)
        {
            AmmendmentCode = ammendmentCode;
            Remarks = remarks;
            this.declaration = declaration;
            MessageSender = messageSender;

        }
        public HRAIS2I2IE413_415Data()
        {
        }
    }
}
