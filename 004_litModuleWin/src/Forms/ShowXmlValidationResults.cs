/*
 * Displays the given validation text in a read-only scrolling box, with an OK button that closes
 * the dialog.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace lit.Module.Win.Forms
{
    /// <summary>
    /// Shows the schema validation errors of a message.
    /// </summary>
    public class ShowXmlValidationResults : XtraForm
    {
        public ShowXmlValidationResults(string results)
        {
            Text = "XML";
            Width = 700;
            Height = 400;
            var ok = new SimpleButton { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Controls.Add(new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, Text = results });
            Controls.Add(ok);
            // With AcceptButton set, Enter also closes the form with OK.
            AcceptButton = ok;
        }
    }
}
