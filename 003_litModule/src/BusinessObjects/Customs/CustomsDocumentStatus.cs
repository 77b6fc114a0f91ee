/*
 * Defines a customs document status as seven members numbered 0 to 6; Nova, at 0, is the default
 * of an unset field.
 */
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo;
using lit.Module.BusinessObjects.GSI;
using DevExpress.Xpo.DB;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;

namespace lit.Module.BusinessObjects.Customs
{
    public enum CustomsDocumentStatus
    {
        Nova = 0,
        UPripremi = 1,
        Generiran = 2,
        Predan = 3,
        Odbijen = 4,
        Prihvaćen = 5,
        Iskorišten = 6,
    }
}
