using DevExpress.ExpressApp.DC;
using System;
using System.ComponentModel;

namespace lit.Module.BusinessObjects
{
    /// <summary>
    /// Represents input data for generating INST messages
    /// </summary>
    [DomainComponent]
    public class IR002Data
    {
        /// <summary>
        /// Hidden key used to identify this non-persistent object in views.
        /// </summary>
        [Browsable(false)]
        [DevExpress.ExpressApp.Data.Key]
        public Guid Id;
        /// <summary>
        /// Declaration data
        /// </summary>
        public Intrastat declaration { get; set; }
        public string MessageSender { get; set; }
        /// <summary>
        /// Contructor
        /// </summary>
        /// <param name="ammendmentCode">message ammendment code</param>
        /// <param name="remarks">free text, optional up to 200 characters</param>
        /// <param name="declaration">declaration intrastat object</param>
        /// <param name="messageSender">input paramater in name of message sender</param>
        public IR002Data(string ammendmentCode, string remarks, Intrastat declaration, string messageSender)
        {
            this.declaration = declaration;
            MessageSender = messageSender;
        }

        /// <summary>
        /// Parameterless constructor leaves declaration null, so it must be set before serializing.
        /// </summary>
        public IR002Data()
        {
         
        }
    }
}
