/*
 * Shows a small progress window for a message-receiving run, through the
 * ICustomsRecvG2BMessagesProgress members. Start shows it, the count setters move the bar and
 * caption, and Stop closes it. The caller sets NumberOfMessagesToProcess before reporting
 * progress, because processed counts are clamped to the current maximum.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using lit.Module.Controllers;

namespace lit.Module.Win.Utils
{
    /// <summary>
    /// Shows how many received messages have been processed while a receiving run lasts.
    /// </summary>
    public class ProgressNotifier : XtraForm, ICustomsRecvG2BMessagesProgress
    {
        readonly ProgressBar bar = new ProgressBar { Dock = DockStyle.Fill };

        public ProgressNotifier()
        {
            Text = "G2B";
            Width = 400;
            Height = 80;
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(bar);
        }

        public int NumberOfMessagesToProcess
        {
            get { return bar.Maximum; }
            // Negative totals become 0, so a bad count cannot make the bar's range invalid.
            set { bar.Maximum = Math.Max(value, 0); }
        }

        public int NumberOfMessagesProcessed
        {
            get { return bar.Value; }
            set
            {
                // ProgressBar.Value rejects values outside its range, so the count is clamped to
                // 0..Maximum. With a maximum of 10, 12 shows as 10/10.
                bar.Value = Math.Min(Math.Max(value, 0), bar.Maximum);
                Text = string.Format("G2B {0}/{1}", bar.Value, bar.Maximum);
                // DoEvents lets the window repaint while the run keeps the UI thread busy between
                // messages.
                System.Windows.Forms.Application.DoEvents();
            }
        }

        public void Start()
        {
            Show();
            // Without DoEvents, the newly shown window would stay blank until the caller's loop
            // yields.
            System.Windows.Forms.Application.DoEvents();
        }

        public void Stop()
        {
            Close();
        }
    }
}
