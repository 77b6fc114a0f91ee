/*
 * Stores a registration result for an Intrastat submission: the registration number, which serves
 * as the object's display text, and the time it was processed. The type is hidden from the
 * navigation menu.
 */
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using System;
using System.ComponentModel;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Base;

namespace lit.Module.BusinessObjects.INST
{
    [DefaultProperty("RegistrationNumber")]
    [DefaultClassOptions]
    [NavigationItem(false)]
    public class IntrastatRegistration : BaseObject
    {
        public IntrastatRegistration(Session session)
			: base(session)
		{
		}
		public override void AfterConstruction() {
			base.AfterConstruction();
		}

        /// <summary>
        /// As a non-nullable DateTime, this holds DateTime.MinValue until a processing time is
        /// assigned.
        /// </summary>
        private DateTime _ProcessingTimestamp;
        public DateTime ProcessingTimestamp
        {
            get { return _ProcessingTimestamp; }
            set { SetPropertyValue<DateTime>(nameof(ProcessingTimestamp), ref _ProcessingTimestamp, value); }
        }

        private string _RegistrationNumber;
        public string RegistrationNumber
        {
            get { return _RegistrationNumber; }
            set { SetPropertyValue<string>(nameof(RegistrationNumber), ref _RegistrationNumber, value); }
        }
    }
}
