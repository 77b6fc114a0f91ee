/*
 * Defines a non-persistent domain component, hidden from navigation, that holds one read-only
 * remaining-space figure for a detail view. The figure is highlighted more strongly as it drops
 * below each threshold.
 */
using System.Drawing;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Filtering;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Persistent.Base;
using Microsoft.Win32;

using DevExpress.Xpo;
using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp.Security.Strategy;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.DB.Exceptions;
using DevExpress.XtraExport;
using DevExpress.ExpressApp.Model.Core;
using System.Reflection;
using DevExpress.ExpressApp.Layout;
using DevExpress.ExpressApp.Actions;
using DevExpress.XtraPrinting;


namespace lit.Module.Utils
{
    /// <summary>
    /// These class-level rules style the layout item of RemainigSpace, meaning its caption, while
    /// the matching rules on the property style its editor.
    /// </summary>
    [AppearanceAttribute("DBSpaceInfo-lbl", FontStyle = FontStyle.Italic | FontStyle.Bold, Context = "DetailView", Criteria = "RemainigSpace < 50000", Priority = 1, TargetItems = "RemainigSpace", AppearanceItemType = "LayoutItem")]
    [AppearanceAttribute("DBSpaceWarning-lbl", BackColor = "Yellow", Context = "DetailView", Criteria = "RemainigSpace < 500", Priority = 2, TargetItems = "RemainigSpace", AppearanceItemType = "LayoutItem")]
    [AppearanceAttribute("DBSpaceCritical-lbl", BackColor = "Red", Context = "DetailView", Criteria = "RemainigSpace < 200", Priority = 3, TargetItems = "RemainigSpace", AppearanceItemType = "LayoutItem")]

    [DomainComponent]
    [XafDisplayName("Database Informations")]
    [NavigationItem(false)]
    public class DBinfoData : NonPersistentBaseObject
    {
        /// <summary>
        /// The thresholds nest, so lower values match more rules. At 300 the value is italic bold
        /// on yellow; at 150 all three rules match, and red from priority 3 outranks yellow from
        /// priority 2. The display format shows a plain whole number.
        /// </summary>
        [AppearanceAttribute("DBSpaceInfo", FontStyle = FontStyle.Italic | FontStyle.Bold, Context = "DetailView", Criteria = "RemainigSpace < 50000", Priority = 1)]
        [AppearanceAttribute("DBSpaceWarning", BackColor = "Yellow", Context = "DetailView", Criteria = "RemainigSpace < 500", Priority = 2)]
        [AppearanceAttribute("DBSpaceCritical", BackColor = "Red", Context = "DetailView", Criteria = "RemainigSpace < 200", Priority = 3)]
        [ModelDefault("AllowEdit", "False")]
        [ModelDefault("DisplayFormat", "########0")]
        [XafDisplayName("Remainig space")]
        [ToolTip("Remainig space in MB")]

        public int RemainigSpace { get; set; }
        public DBinfoData() : base() { }


    }


}
