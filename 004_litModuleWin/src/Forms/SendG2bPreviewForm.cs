using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace lit.Module.Win.Forms
{
    /// <summary>
    /// Shows a message as a tree before it is sent; Action tells what the user chose (Cancel when
    /// the window is closed without a choice).
    /// </summary>
    public class SendG2bPreviewForm : XtraForm
    {
        public TreeView treeView1 = new TreeView { Dock = DockStyle.Fill };

        public SendG2bPreviewFormActions Action { get; private set; } = SendG2bPreviewFormActions.Cancel;

        public SendG2bPreviewForm()
        {
            Text = "G2B";
            Width = 700;
            Height = 600;
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            buttons.Controls.Add(Button("Odustani", SendG2bPreviewFormActions.Cancel));
            buttons.Controls.Add(Button("Pošalji", SendG2bPreviewFormActions.Send));
            Controls.Add(treeView1);
            Controls.Add(buttons);
        }

        Button Button(string caption, SendG2bPreviewFormActions action)
        {
            var button = new SimpleButton { Text = caption, AutoSize = true };
            button.Click += (s, e) => { Action = action; Close(); };
            return button;
        }
    }
}
