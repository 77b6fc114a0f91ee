/*
 * Holds non-persistent response data: a date, a response id of up to 36 characters and a list of
 * pointer rows. Each row pairs a numeric PointerId with text of any length. The pointer list is
 * created the first time it is read and has no setter, so every caller fills the same instance.
 */
using System;
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Data;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;

namespace lit.Module.BusinessObjects.PNTS
{
    [DomainComponent]
    public class PNTSIETS43Data : PNTSData
    {
        public DateTime ResponseDate { get; set; }
        [Size(36)]
        public string ResponseId { get; set; }
        private BindingList<PNTSIETS43DataResponsePointer> _ResponsePointer;
        public BindingList<PNTSIETS43DataResponsePointer> ResponsePointer
        {
            get
            {
                if (_ResponsePointer == null)
                    _ResponsePointer = new BindingList<PNTSIETS43DataResponsePointer>();
                return _ResponsePointer;
            }
        }
    }
    [DomainComponent,
        DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    public class PNTSIETS43DataResponsePointer
    {
        [Browsable(false)]
        [DevExpress.ExpressApp.Data.Key]
        public Guid Id;
        /// <summary>
        /// A fresh Guid for each row gives every unsaved row its own key, so rows added in the
        /// editable list stay distinct.
        /// </summary>
        public PNTSIETS43DataResponsePointer()
        {
            Id = Guid.NewGuid();
        }
        public int PointerId { get; set; }
        /// <summary>
        /// Size(-1) leaves the information text unbounded in length.
        /// </summary>
        [Size(-1)]
        public string Information { get; set; }
    }
}
