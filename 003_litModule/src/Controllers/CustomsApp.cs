/*
 * Lists seven customs application identifiers; the file holds only these names and no logic.
 */
using DevExpress.Data;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Security;

using DevExpress.Xpo;
using DevExpress.Data.Filtering;

using lit.Module.BusinessObjects;
using System.Xml.Serialization;

using DevExpress.ExpressApp.SystemModule;
using DevExpress.XtraEditors;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp.Editors;
using System.Reflection;
using DevExpress.XtraReports.UI;
using DevExpress.ExpressApp.Core;
using DevExpress.ExpressApp.Security.ClientServer;
using System.Security.Principal;

using lit.Module.Generators;
using System.Security.Policy;
using DevExpress.ExpressApp.Validation;


namespace lit.Module.Controllers
{
    /// <summary>
    /// Members take the default values 0 to 6 in declaration order, so inserting or reordering them
    /// changes the meaning of any value kept as its number.
    /// </summary>
    public enum CustomsApp
    {
        Intrastat,
        HRAIS2,
        AIS,
        AES,
        NCTS,
        NCTSP5,
        ECS
    }
}
