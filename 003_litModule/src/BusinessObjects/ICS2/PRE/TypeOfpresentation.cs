/*
 * Defines six presentation kinds numbered 0 to 5 by declaration order; the placeholder member _ is
 * 0, the default of an unset field.
 */
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo;
using lit.Module.BusinessObjects.GSI;
using DevExpress.Xpo.DB;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;

namespace lit.Module.BusinessObjects.ICS2.PRE
{
    public enum TypeOfpresentation
    {
        _,
        MTD,
        MRN,
        REC,
        HTD,
        CON

    }
}
