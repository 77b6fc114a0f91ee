/*
 * Describes a record with a Guid key, a sender string and a reference to a PNTSHeader. All three
 * are kept out of the generated list and detail views.
 */
using System;
using System.Data.SqlClient;
using System.Reflection;
using System.ComponentModel;
using System.Windows;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Data;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.ReportsV2;
using DevExpress.ExpressApp.Utils;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using System.Runtime.InteropServices;
using System.Dynamic;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base.Security;
using DevExpress.XtraReports.UI;
using DevExpress.ExpressApp.Chart;
using DevExpress.XtraEditors;
using DevExpress.Persistent.Validation.Import;
using Microsoft.CSharp.RuntimeBinder;



namespace lit.Module.BusinessObjects.PNTS
{
    public class PNTSData
    {
        /// <summary>
        /// Id is a public field rather than a property, and the Key attribute marks it as the
        /// identifier. Nothing here assigns it, so it remains Guid.Empty until set elsewhere.
        /// </summary>
        [Browsable(false)]//hide the property in the DetailView, ListView, form for new <Header>, GridView
        [DevExpress.ExpressApp.Data.Key()]
        public Guid Id;

        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        public string MessageSender { get; set; }

        /// <summary>
        /// Besides the view visibility attributes, Browsable(false) also hides this reference from
        /// property browsing.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [Browsable(false)]
        public PNTSHeader declaration { get; set; }

        public PNTSData() { }
    }
}
