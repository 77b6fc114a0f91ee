/*
 * Defines four action values numbered 0 to 3 in declaration order, from None through Send.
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
    public enum SendG2bPreviewAndSendFormActions
    {
        /// <summary>
        /// None is 0, so a field of this type left unassigned reads as None.
        /// </summary>
        None,
        Edit,
        Save,
        Send,
    }
}
