/*
 * Records one customs office of transit declared for a transit header, with the estimated arrival
 * date and time at that office. Two class-level criteria rules and one property rule check the
 * arrival time on save, all as warnings and all limited by TargetCriteria to headers whose issue
 * date is past a fixed cut-off. The checks read through Header into its issue date and security
 * code and through CustomsOffice into its reference number, so those objects must be set for the
 * conditions to match.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using System;
using System.ComponentModel;

namespace lit.Module.BusinessObjects.NCTS.TRA
{
    // R0005 passes when the arrival day is after the header's issue day or after the current
    // moment, so an arrival dated the same day as issue warns unless that day is still in the
    // future. C0598 needs an arrival value when the security code is 1 or 3 and the office
    // reference starts with a listed prefix, e.g. a reference beginning DE with code 3; PadRight
    // to two characters lets SubString read a prefix even from a one-letter reference.
    [XafDisplayName("CustomsOfficeOfTransitDeclared")]
    [DefaultProperty(nameof(DisplayName))]
    [DefaultListViewOptions(DevExpress.ExpressApp.MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    [RuleCriteria("NCTSTRA-R0005-ArrivalDateAndTimeEstimated",
        DefaultContexts.Save,
        "GetDate(ArrivalDateAndTimeEstimated) > GetDate(Header.IssueDate) || GetDate(ArrivalDateAndTimeEstimated) > Now()",
        Name = "R0005",
        CustomMessageTemplate = "Očekivani datum i vrijeme dolaska mora biti veći od datuma i vremena podnošenja deklaracije.",
        UsedProperties = "ArrivalDateAndTimeEstimated",
        TargetCriteria = "GetDate(Header.IssueDate) > #2025-01-20#",
        ResultType = ValidationResultType.Warning)]
    [RuleCriteria("NCTSTRA-C0598-ArrivalDateAndTimeEstimated-R1",
        DefaultContexts.Save,
        " Not IsNull(ArrivalDateAndTimeEstimated)",
        Name = "C0598",
        CustomMessageTemplate = "Unos datuma i vremena očekivanog dolaska je obavezan, ako su prva 2 slova oznake carinskog ureda 'AT','BE','BG','CH','CY','CZ','DE','DK','EE','ES','FI','FR','GR','HR','HU','IE','IT','LT','LU','LV','MT','NL','NO','PL','PT','RO','SE','SI','SK','XI'.",
        TargetCriteria = "GetDate(Header.IssueDate) > #2025-01-20# && Header.Security.Code in ( '1','3') && SubString(PadRight(CustomsOffice.ReferenceNumber,2),0,2) in ('AT','BE','BG','CH','CY','CZ','DE','DK','EE','ES','FI','FR','GR','HR','HU','IE','IT','LT','LU','LV','MT','NL','NO','PL','PT','RO','SE','SI','SK','XI')",
        ResultType = ValidationResultType.Warning)]
    public class NCTSTRACustomsOfficeOfTransitDeclared : BaseObject
    {
        public NCTSTRACustomsOfficeOfTransitDeclared(Session session) : base(session) { }
                
        [VisibleInListView(false), VisibleInDetailView(false)]
        [PersistentAlias("CustomsOffice.DisplayName")]
        public string DisplayName { get { return (string)EvaluateAlias("DisplayName"); } }
        
        CustomsOffice _CustomsOffice;
        [XafDisplayName("CustomsOffice"), ToolTip("Customs Office")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        public CustomsOffice CustomsOffice { get { return _CustomsOffice; } set { SetPropertyValue(nameof(CustomsOffice), ref _CustomsOffice, value); } }
        
        DateTime _ArrivalDateAndTimeEstimated;
        // Same C0598 condition applied as a required-field check on the property itself, so the
        // warning is attached to this field.
        [XafDisplayName("ArrivalDateAndTimeEstimated"), ToolTip("Estimated arrival date and time")]
        [RuleRequiredField("NCTSTRA-C0598-ArrivalDateAndTimeEstimated-R", DefaultContexts.Save, Name = "C0598", CustomMessageTemplate = "Unos datuma i vremena očekivanog dolaska je obavezan, ako su prva 2 slova oznake carinskog ureda 'AT','BE','BG','CH','CY','CZ','DE','DK','EE','ES','FI','FR','GR','HR','HU','IE','IT','LT','LU','LV','MT','NL','NO','PL','PT','RO','SE','SI','SK','XI'.", TargetCriteria = "GetDate(Header.IssueDate) > #2025-01-20# && Header.Security.Code in ( '1','3') && SubString(PadRight(CustomsOffice.ReferenceNumber,2),0,2) in ('AT','BE','BG','CH','CY','CZ','DE','DK','EE','ES','FI','FR','GR','HR','HU','IE','IT','LT','LU','LV','MT','NL','NO','PL','PT','RO','SE','SI','SK','XI')", ResultType = ValidationResultType.Warning)]
        [ModelDefault("DisplayFormat", "{0:G}")]
        [ModelDefault("EditMask", "G")]
        public DateTime ArrivalDateAndTimeEstimated { get { return _ArrivalDateAndTimeEstimated; } set { SetPropertyValue(nameof(ArrivalDateAndTimeEstimated), ref _ArrivalDateAndTimeEstimated, value); } }
        
        #region Collections
        
        // Back-reference to the owning header; the rules above read Header.IssueDate and
        // Header.Security through it.
        NCTSTRAHeader _Header;
        [Association(@"NCTSTRAHeader - NCTSTRACustomsOfficeOfTransitDeclared")]
        [Browsable(false)]
        public NCTSTRAHeader Header { get { return _Header; } set { SetPropertyValue(nameof(Header), ref _Header, value); } }

        #endregion
    }
}
