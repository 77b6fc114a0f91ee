/*
 * Abstract base for code-list objects that adds ten boolean flags. Each flag is shown as a check
 * box in the "Application" group of the detail view. Being NonPersistent, the class contributes no
 * table of its own, and each derived class stores the flags in its own table. All flags default to
 * false until set. Some display names differ from property names: hyphenated names such as ECS-P2
 * appear only in XafDisplayName, and INST is displayed as INTRASTAT.
 */
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;

namespace lit.Module.BusinessObjects
{
    [NonPersistent]
    [ImageName("BO_List")]
    [DeferredDeletion(false)]
    public abstract class TAXUDCodeList : BaseExternalMonitoredPersistentObject
    {
        public TAXUDCodeList(Session session) : base(session) { }

        /// <summary>
        /// Backing fields start false, so a new row belongs to no application until flagged.
        /// </summary>
        private bool _HRAIS;
        private bool _HRAIS2;
        private bool _AES;
        private bool _ECSP2;
        private bool _ICSP1;
        private bool _ICS2;
        private bool _NCTSP4;
        private bool _NCTSP5;
        private bool _INST;
        private bool _PNTS;

        //HRAIS
        [XafDisplayName("HRAIS")]
        [ToolTip("HRAIS")]
        [DetailViewLayout("Application", LayoutGroupType.SimpleEditorsGroup)]
        public bool HRAIS
        {
            get { return _HRAIS; }
            set { SetPropertyValue("HRAIS", ref _HRAIS, value); }
        }

        //HRAIS2
        [XafDisplayName("HRAIS2")]
        [ToolTip("HRAIS2")]
        [DetailViewLayout("Application", LayoutGroupType.SimpleEditorsGroup)]
        public bool HRAIS2
        {
            get { return _HRAIS2; }
            set { SetPropertyValue("HRAIS2", ref _HRAIS2, value); }
        }
        //AES
        [XafDisplayName("AES")]
        [ToolTip("AES")]
        [DetailViewLayout("Application", LayoutGroupType.SimpleEditorsGroup)]
        public bool AES
        {
            get { return _AES; }
            set { SetPropertyValue("AES", ref _AES, value); }
        }
        //ECS-P2
        [XafDisplayName("ECS-P2")]
        [ToolTip("ECS-P2")]
        [DetailViewLayout("Application", LayoutGroupType.SimpleEditorsGroup)]
        public bool ECSP2
        {
            get { return _ECSP2; }
            set { SetPropertyValue("ECSP2", ref _ECSP2, value); }
        }
        //ICS-P1
        [XafDisplayName("ICS-P1")]
        [ToolTip("ICSP1")]
        [DetailViewLayout("Application", LayoutGroupType.SimpleEditorsGroup)]
        public bool ICSP1
        {
            get { return _ICSP1; }
            set { SetPropertyValue("ICSP1", ref _ICSP1, value); }
        }
        //ICS2
        [XafDisplayName("ICS2")]
        [ToolTip("ICS2")]
        [DetailViewLayout("Application", LayoutGroupType.SimpleEditorsGroup)]
        public bool ICS2
        {
            get { return _ICS2; }
            set { SetPropertyValue("ICS2", ref _ICS2, value); }
        }
        //NCTS-P4
        [XafDisplayName("NCTS-P4")]
        [ToolTip("NCTSP4")]
        [DetailViewLayout("Application", LayoutGroupType.SimpleEditorsGroup)]
        public bool NCTSP4
        {
            get { return _NCTSP4; }
            set { SetPropertyValue("NCTSP4", ref _NCTSP4, value); }
        }
        //NCTS-P5
        [XafDisplayName("NCTS-P5")]
        [ToolTip("NCTSP5")]
        [DetailViewLayout("Application", LayoutGroupType.SimpleEditorsGroup)]
        public bool NCTSP5
        {
            get { return _NCTSP5; }
            set { SetPropertyValue("NCTSP5", ref _NCTSP5, value); }
        }
        //INTRASTAT
        [XafDisplayName("INTRASTAT")]
        [ToolTip("intrastat")]
        [DetailViewLayout("Application", LayoutGroupType.SimpleEditorsGroup)]
        public bool INST
        {
            get { return _INST; }
            set { SetPropertyValue("INST", ref _INST, value); }
        }
        //PNTS
        [XafDisplayName("PNTS")]
        [ToolTip("PNTS")]
        [DetailViewLayout("Application", LayoutGroupType.SimpleEditorsGroup)]
        public bool PNTS
        {
            get { return _PNTS; }
            set { SetPropertyValue("PNTS", ref _PNTS, value); }
        }


    }
}
