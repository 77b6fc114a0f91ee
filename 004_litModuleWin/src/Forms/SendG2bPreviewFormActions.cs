/*
 * Defines five action values numbered 0 to 4; it matches the preview-and-send set plus Cancel.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Updating;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Xpo.Helpers;
using System.Windows.Forms;
using System.IO.Compression;
using DevExpress.ExpressApp.Templates;

namespace lit.Module.Win.Forms
{
    public enum SendG2bPreviewFormActions
    {
        None,
        Edit,
        Save,
        Send,
        /// <summary>
        /// Cancel is 4; reordering or inserting members changes the stored numbers.
        /// </summary>
        Cancel,
    }
}
