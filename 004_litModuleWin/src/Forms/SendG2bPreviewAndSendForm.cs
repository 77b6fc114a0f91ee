using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraEditors;

namespace lit.Module.Win.Forms
{
    /// <summary>
    /// Shows a request as a tree before it is sent; Action is None unless the user picks Send.
    /// </summary>
    public class SendG2bPreviewAndSendForm : XtraForm
    {
        public TreeView treeView1 = new TreeView { Dock = DockStyle.Fill };

        public SendG2bPreviewAndSendFormActions Action { get; private set; }

        public SendG2bPreviewAndSendForm()
        {
            Text = "G2B";
            Width = 700;
            Height = 600;
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            var cancel = new SimpleButton { Text = "Odustani", AutoSize = true };
            cancel.Click += (s, e) => { Action = SendG2bPreviewAndSendFormActions.None; Close(); };
            var send = new SimpleButton { Text = "Pošalji", AutoSize = true };
            send.Click += (s, e) => { Action = SendG2bPreviewAndSendFormActions.Send; Close(); };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(send);
            Controls.Add(treeView1);
            Controls.Add(buttons);
        }

        /// <summary>
        /// Fills the tree from the XML in the stream: element names as nodes, leaf values as the text
        /// of the leaf nodes.
        /// </summary>
        public static void treeView_Load(TreeView tv, MemoryStream memoryStream)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(memoryStream);
            tv.Nodes.Clear();
            AddNode(doc.DocumentElement, tv.Nodes.Add(doc.DocumentElement.Name));
        }

        static void AddNode(XmlNode inXmlNode, TreeNode inTreeNode)
        {
            if (inXmlNode.HasChildNodes)
            {
                foreach (XmlNode xNode in inXmlNode.ChildNodes)
                    AddNode(xNode, inTreeNode.Nodes.Add(xNode.Name));
            }
            else
            {
                inTreeNode.Text = inXmlNode.InnerText;
            }
        }
    }
}
