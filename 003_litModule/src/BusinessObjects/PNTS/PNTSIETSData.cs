/*
 * Holds non-persistent payloads for several IETS messages, each extending PNTSData. IETS28 records
 * acceptance, registration and end times. IETS17 and IETS18 add a supervising customs office and a
 * short notification or control text. IETS16 carries a rejection time and a list of functional
 * errors. Every message class here holds an LRN of up to 22 characters and an MRN of up to 18. The
 * error rows are separate keyed objects, so they can be listed under the rejection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;

namespace lit.Module.BusinessObjects.PNTS
{
    [DomainComponent]
    public class IETS28Data : PNTSData
    {
        public DateTime AcceptionTime { get; set; }
        public DateTime RegistrationTime { get; set; }
        public DateTime EndTime { get; set; }
        [Size(22)]
        public string LRN { get; set; }
        [Size(18)]
        public string MRN { get; set; }
    }
    [DomainComponent]
    public class IETS17Data : PNTSData
    {
        public DateTime DateAndTime { get; set; }
        public CustomsOffice SupervisingCustomsOffice { get; set; }
        [Size(5)]
        public string NotificationOfImpossibilityForTemporaryStorage { get; set; }
        [Size(22)]
        public string LRN { get; set; }
        [Size(18)]
        public string MRN { get; set; }
    }
    [DomainComponent]
    public class IETS18Data : PNTSData
    {
        public DateTime DateAndTimeOfControl { get; set; }
        public CustomsOffice SupervisingCustomsOffice { get; set; }
        [Size(15)]
        public string ControlNotification { get; set; }
        [Size(22)]
        public string LRN { get; set; }
        [Size(18)]
        public string MRN { get; set; }
    }
    [DomainComponent]
    public class IETS16Data : PNTSData
    {
        /// <summary>
        /// Starts the error list empty, so code can add errors without a null check. The public
        /// setter can still replace the list.
        /// </summary>
        public IETS16Data()
        {
            this.FunctionalError = new List<IETSFunctionalErrorData>();
        } 
        public DateTime RejectionTime { get; set; }
        [Size(22)]
        public string LRN { get; set; }
        [Size(18)]
        public string MRN { get; set; }
        public IList<IETSFunctionalErrorData> FunctionalError { get; set; }
    }
    [DomainComponent]
    public class IETSFunctionalErrorData
    {
        [Browsable(false)]
        [DevExpress.ExpressApp.Data.Key]
        public Guid Id;
        [Size(6)]
        public string ErrorCode { get; set; }
        [Size(210)]
        public string ErrorPointer { get; set; }
        /// <summary>
        /// The reason text has no length limit. The code, pointer and invalid value fields are
        /// capped at 6, 210 and 140 characters.
        /// </summary>
        [Size(-1)]
        public string ErrorReason { get; set; }
        [Size(140)]
        public string InvalidValue { get; set; }
    }
}
