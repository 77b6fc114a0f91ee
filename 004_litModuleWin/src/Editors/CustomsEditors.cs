/*
 * Three property editors show a byte-array property that holds an XML message: one as indented
 * text in an editable memo, one as a WinForms tree view, and one as a single-column DevExpress
 * tree list. Each decodes the bytes through GetMessageWithoutBOM, which uses the encoding named by
 * the XML declaration after dropping a matching byte-order mark, then re-indents the text with
 * PrintXML. The framework's ReadValue fills the control, and the control's TextChanged handler
 * writes the value back through GetControlValueCore unless a read is in progress. Each editor
 * fills its control in OnControlCreated because ReadValueCore does nothing until the control
 * exists.
 */
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.XtraEditors;
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using DevExpress.Persistent.Base;

namespace lit.Module.Win.Editors
{
    [PropertyEditor(typeof(Byte[]), "CustomsG2BMessageEditor", false)]
    public class CustomsG2BMessageEditor : PropertyEditor
    {
        /// <summary>
        /// Created in CreateControlCore and set to null in Dispose; the other members check it for
        /// null before using it.
        /// </summary>
        private MemoEdit control;
        protected override void ReadValueCore()
        {
            if (control != null)
            {
                if (CurrentObject != null)
                {
                    // When there is a current object the memo is editable; without one it is
                    // cleared and made read-only below.
                    control.ReadOnly = false;
                    if (PropertyValue != null)
                    {
                        try
                        {
                            // Decoding and indenting share one try block: if the bytes are not
                            // well-formed XML, PrintXML throws and the catch shows the raw bytes
                            // decoded as UTF-8, so malformed content can still be seen and edited.
                            control.Text = PrintXML(GetMessageWithoutBOM((byte[])PropertyValue));
                        }
                        catch (Exception ex)
                        {
                            Tracer.LogError(string.Format("ReadValueCore {0}", ex));
                            control.Text = Encoding.UTF8.GetString((byte[])PropertyValue);
                            Tracer.LogError(string.Format("control.Text = {0}", control.Text));
                        }
                    }
                    else
                    {
                        control.Text = "";
                    }
                }
                else
                {
                    control.ReadOnly = true;
                    control.Text = "";
                }
            }
        }
        private void control_ValueChanged(object sender, EventArgs e)
        {
            // Setting control.Text inside ReadValueCore raises TextChanged as well; IsValueReading
            // is true during that read, so the value just loaded is not written straight back to
            // the object.
            if (!IsValueReading)
            {
                OnControlValueChanged();
                // Each edit in the memo goes to the property at once, and GetControlValueCore
                // supplies the bytes.
                WriteValueCore();
            }
        }
        protected override object CreateControlCore()
        {
            control = new MemoEdit();
            control.TextChanged += new EventHandler(control_ValueChanged);
            return control;
        }
        protected override void OnControlCreated()
        {
            base.OnControlCreated();
            // ReadValueCore has no effect while control is null, so the first read has to wait
            // until the control exists.
            ReadValue();
        }
        public CustomsG2BMessageEditor(Type objectType, IModelMemberViewItem info)
            : base(objectType, info)
        {
        }
        protected override void Dispose(bool disposing)
        {
            if (control != null)
            {
                // A new delegate over the same instance and method compares equal to the one added
                // in CreateControlCore, so this removes that subscription.
                control.TextChanged -= new EventHandler(control_ValueChanged);
                control = null;
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Edited text is stored with no byte-order mark, in the encoding its XML declaration
        /// names, or as UTF-8 when that encoding cannot be read.
        /// </summary>
        protected override object GetControlValueCore()
        {
            if (control != null)
            {
                // The text is parsed again on every call to find its declared encoding. For
                // example, text whose declaration names utf-16 becomes two bytes per character,
                // and text that is not well-formed comes back as UTF-8.
                return GetDeclaredEncoding(control.Text).GetBytes(control.Text);
            }
            return null;
        }

        private static Encoding GetDeclaredEncoding(string text)
        {
            try
            {
                XmlDocument xml = new XmlDocument();
                // With no resolver, loading does not fetch any external DTD or entity that the
                // text refers to.
                xml.XmlResolver = null;
                xml.LoadXml(text);
                // Throws, and so falls back to UTF-8, when the first node is not an XmlDeclaration
                // (text with no declaration) or when Encoding.GetEncoding does not know the
                // encoding name.
                return Encoding.GetEncoding(((XmlDeclaration)xml.FirstChild).Encoding);
            }
            catch (Exception)
            {
                return Encoding.UTF8;
            }
        }

        /// <summary>
        /// Indents XML text by writing the parsed document into a memory stream and reading it
        /// back; unlike the tree editors' versions, a parse failure is passed on to the caller.
        /// </summary>
        public static string PrintXML(string XML)
        {
            MemoryStream ms = new MemoryStream();
            XmlTextWriter XTW = new XmlTextWriter(ms, Encoding.Unicode);
            XmlDocument xd = new XmlDocument();
            xd.XmlResolver = null;
            xd.LoadXml(XML);
            XTW.Formatting = Formatting.Indented;
            xd.WriteContentTo(XTW);
            XTW.Flush();
            ms.Flush();
            // The writer leaves the stream positioned at its end, so it is rewound first;
            // otherwise ReadToEnd would return nothing.
            ms.Position = 0;
            StreamReader sr = new StreamReader(ms);
            string str = sr.ReadToEnd();
            XTW.Close();
            ms.Close();
            return str;
        }
        /// <summary>
        /// Decodes the message in the encoding its declaration names, removing a byte-order mark
        /// only when the leading bytes equal that encoding's preamble; any failure yields the whole
        /// array decoded as UTF-8.
        /// </summary>
        public string GetMessageWithoutBOM(byte[] message)
        {
            try
            {
                MemoryStream stream = new MemoryStream(message);
                XmlDocument xml = new XmlDocument();
                xml.XmlResolver = null;
                xml.Load(stream);
                Encoding encoding = Encoding.GetEncoding(((XmlDeclaration)xml.FirstChild).Encoding);
                // Example: a declaration naming utf-8 gives the three-byte preamble EF BB BF, so a
                // 100-byte message that starts with those bytes is decoded from its last 97 bytes;
                // an encoding with an empty preamble leaves sameBOM true and copies every byte.
                int preambleLength = encoding.GetPreamble().Length;
                bool sameBOM = true;
                for (int i = 0; i < preambleLength; i++)
                {
                    // The comparison stops at the first byte that differs, and the message is then
                    // decoded in full, leading bytes included.
                    sameBOM = message[i] == encoding.GetPreamble()[i];
                    if (!sameBOM)
                    {
                        break;
                    }
                }
                byte[] returnData;
                if (sameBOM)
                {
                    returnData = new byte[message.Length - preambleLength];
                    Array.Copy(message, preambleLength, returnData, 0, message.Length - preambleLength);
                }
                else
                {
                    returnData = message;
                }
                return encoding.GetString(returnData);
            }
            catch (Exception)
            {
                return Encoding.UTF8.GetString(message);
            }
        }
    }

    [PropertyEditor(typeof(Byte[]), "CustomsG2BMessageTreeViewEditor", false)]
    public class CustomsG2BMessageTreeViewEditor : PropertyEditor
    {
        private TreeView control;
        public CustomsG2BMessageTreeViewEditor(Type objectType, IModelMemberViewItem info)
            : base(objectType, info)
        {
        }
        protected override void ReadValueCore()
        {
            if (control != null)
            {
                if (CurrentObject != null)
                {
                    if (PropertyValue != null)
                    {
                        try
                        {
                            XmlDocument xml = new XmlDocument();
                            xml.XmlResolver = null;
                            // The message is decoded, indented and parsed again; by default
                            // LoadXml keeps no insignificant whitespace, so the indentation
                            // PrintXML adds creates no whitespace nodes in the tree.
                            xml.LoadXml(PrintXML(GetMessageWithoutBOM((byte[])PropertyValue)));
                            control.Nodes.Clear();
                            // The root element becomes the single top-level node, and AddNode
                            // fills it from that element's child nodes, so the XML declaration is
                            // never shown.
                            control.Nodes.Add(new TreeNode(xml.DocumentElement.Name));
                            TreeNode tNode = new TreeNode();
                            tNode = control.Nodes[0];
                            AddNode(xml.DocumentElement, tNode);
                            control.ExpandAll();
                        }
                        catch (Exception ex)
                        {
                            // Any failure, including a malformed message whose error text PrintXML
                            // returned in place of XML, is shown in a message box; LoadXml fails
                            // before Nodes.Clear, so in that case the previous tree stays on
                            // screen.
                            MessageBox.Show(ex.Message);
                        }
                    }
                    else
                    {
                        control.Nodes.Clear();
                    }
                }
                else
                {
                    // Without a current object only the control's Text is reset; the node
                    // collection is left as it is.
                    control.Text = "";
                }
            }
        }
        /// <summary>
        /// Mirrors the XML subtree under inTreeNode: each child node gets a tree node labelled with
        /// its name, and a node with no children is relabelled with its trimmed OuterXml. Example:
        /// &lt;Root&gt;&lt;Id&gt;5&lt;/Id&gt;&lt;Flag/&gt;&lt;/Root&gt; yields Root, then Id with a
        /// child 5 from the text node, and &lt;Flag /&gt; for the empty element. Attributes are not
        /// child nodes, so they appear only inside the OuterXml of a leaf.
        /// </summary>
        private void AddNode(XmlNode inXmlNode, TreeNode inTreeNode)
        {
            if (inXmlNode.HasChildNodes)
            {
                XmlNodeList nodeList = inXmlNode.ChildNodes;
                for (int i = 0; i <= nodeList.Count - 1; i++)
                {
                    XmlNode xNode = inXmlNode.ChildNodes[i];
                    inTreeNode.Nodes.Add(new TreeNode(xNode.Name));
                    // inTreeNode starts with no children, so the node just added for child i is at
                    // index i.
                    TreeNode tNode = inTreeNode.Nodes[i];
                    AddNode(xNode, tNode);
                }
            }
            else
            {
                inTreeNode.Text = inXmlNode.OuterXml.Trim();
            }
        }
        private void control_ValueChanged(object sender, EventArgs e)
        {
            if (!IsValueReading)
            {
                OnControlValueChanged();
                WriteValueCore();
            }
        }
        protected override object CreateControlCore()
        {
            control = new TreeView();
            control.TextChanged += new EventHandler(control_ValueChanged);
            return control;
        }
        protected override void OnControlCreated()
        {
            base.OnControlCreated();
            ReadValue();
        }
        protected override void Dispose(bool disposing)
        {
            if (control != null)
            {
                control.TextChanged -= new EventHandler(control_ValueChanged);
                control = null;
            }
            base.Dispose(disposing);
        }
        protected override object GetControlValueCore()
        {
            if (control != null)
            {
                // Returns the control's Text as UTF-8 bytes; the node tree itself is not read
                // back.
                return Encoding.UTF8.GetBytes(control.Text);
            }
            return null;
        }
        /// <summary>
        /// Indents the same way as the memo editor's PrintXML, except that an XmlException is
        /// caught and its message is returned as the result text instead of being thrown.
        /// </summary>
        public static string PrintXML(string XML)
        {
            string result = "";
            MemoryStream ms = new MemoryStream();
            XmlTextWriter XTW = new XmlTextWriter(ms, Encoding.Unicode);
            XmlDocument xd = new XmlDocument();
            xd.XmlResolver = null;
            try
            {
                xd.LoadXml(XML);
                XTW.Formatting = Formatting.Indented;
                xd.WriteContentTo(XTW);
                XTW.Flush();
                ms.Flush();
                ms.Position = 0;
                result = new StreamReader(ms).ReadToEnd();
            }
            catch (XmlException ex)
            {
                result = ex.Message;
            }
            XTW.Close();
            ms.Close();
            return result;
        }
        /// <summary>
        /// Decodes the same way as the memo editor: strips a matching byte-order mark, decodes with
        /// the declared encoding, or falls back to UTF-8 on any failure.
        /// </summary>
        public string GetMessageWithoutBOM(byte[] message)
        {
            try
            {
                MemoryStream stream = new MemoryStream(message);
                XmlDocument xml = new XmlDocument();
                xml.XmlResolver = null;
                xml.Load(stream);
                Encoding encoding = Encoding.GetEncoding(((XmlDeclaration)xml.FirstChild).Encoding);
                int preambleLength = encoding.GetPreamble().Length;
                bool sameBOM = true;
                for (int i = 0; i < preambleLength; i++)
                {
                    sameBOM = message[i] == encoding.GetPreamble()[i];
                    if (!sameBOM)
                    {
                        break;
                    }
                }
                byte[] returnData;
                if (sameBOM)
                {
                    returnData = new byte[message.Length - preambleLength];
                    Array.Copy(message, preambleLength, returnData, 0, message.Length - preambleLength);
                }
                else
                {
                    returnData = message;
                }
                return encoding.GetString(returnData);
            }
            catch (Exception)
            {
                return Encoding.UTF8.GetString(message);
            }
        }
    }

    [PropertyEditor(typeof(Byte[]), "CustomsG2BMessageTreeLIstEditor", false)]
    public class CustomsG2BMessageTreeLIstEditor : PropertyEditor
    {
        private DevExpress.XtraTreeList.TreeList control;
        public CustomsG2BMessageTreeLIstEditor(Type objectType, IModelMemberViewItem info)
            : base(objectType, info)
        {
        }
        protected override void ReadValueCore()
        {
            if (control != null)
            {
                if (CurrentObject != null)
                {
                    if (PropertyValue != null)
                    {
                        try
                        {
                            control.BeginUpdate();
                            // The single column is rebuilt on every read, so its caption and
                            // position are reset each time; node values go into this column at
                            // index 0.
                            control.Columns.Clear();
                            DevExpress.XtraTreeList.Columns.TreeListColumn mc = control.Columns.Add();
                            mc.Caption = "Customer";
                            mc.VisibleIndex = 0;
                            control.EndUpdate();
                            XmlDocument xml = new XmlDocument();
                            xml.XmlResolver = null;
                            xml.LoadXml(PrintXML(GetMessageWithoutBOM((byte[])PropertyValue)));
                            // BeginUnboundLoad and EndUnboundLoad wrap clearing and building the
                            // nodes, so the list is refreshed once, after the whole tree has been
                            // appended.
                            control.BeginUnboundLoad();
                            control.Nodes.Clear();
                            DevExpress.XtraTreeList.Nodes.TreeListNode parent = null;
                            // A null parent appends the root element as a top-level node, with its
                            // name as the only cell value.
                            DevExpress.XtraTreeList.Nodes.TreeListNode mainNode = control.AppendNode(new object[] { xml.DocumentElement.Name }, parent);
                            AddNode(xml.DocumentElement, mainNode);
                            control.EndUnboundLoad();
                            control.ExpandAll();
                        }
                        catch (Exception ex)
                        {
                            // Failures, including malformed XML whose error text PrintXML returned
                            // in its place, are only written to the trace log; the column built
                            // above stays.
                            Tracer.LogError(string.Format("ReadValueCore {0}", ex));
                        }
                    }
                    else
                    {
                        control.BeginUnboundLoad();
                        control.Nodes.Clear();
                        control.EndUnboundLoad();
                        control.ExpandAll();
                    }
                }
                else
                {
                    control.Text = "";
                }
            }
        }
        /// <summary>
        /// Walks the tree the same way as the tree view editor, but appends children through
        /// control.AppendNode with the name as the column value, and overwrites a leaf's cell 0
        /// with its trimmed OuterXml.
        /// </summary>
        private void AddNode(XmlNode inXmlNode, DevExpress.XtraTreeList.Nodes.TreeListNode inTreeNode)
        {
            if (inXmlNode.HasChildNodes)
            {
                XmlNodeList nodeList = inXmlNode.ChildNodes;
                for (int i = 0; i <= nodeList.Count - 1; i++)
                {
                    XmlNode xNode = inXmlNode.ChildNodes[i];
                    control.AppendNode(new object[] { xNode.Name }, inTreeNode);
                    // AppendNode adds to the end of inTreeNode's children, which start empty, so
                    // the new node is at index i.
                    DevExpress.XtraTreeList.Nodes.TreeListNode tNode = inTreeNode.Nodes[i];
                    AddNode(xNode, tNode);
                }
            }
            else
            {
                inTreeNode.SetValue(0, inXmlNode.OuterXml.Trim());
            }
        }
        private void control_ValueChanged(object sender, EventArgs e)
        {
            if (!IsValueReading)
            {
                OnControlValueChanged();
                WriteValueCore();
            }
        }
        protected override object CreateControlCore()
        {
            control = new DevExpress.XtraTreeList.TreeList();
            control.ViewStyle = DevExpress.XtraTreeList.TreeListViewStyle.TreeList;
            control.TextChanged += new EventHandler(control_ValueChanged);
            return control;
        }
        protected override void OnControlCreated()
        {
            base.OnControlCreated();
            ReadValue();
        }
        protected override void Dispose(bool disposing)
        {
            if (control != null)
            {
                control.TextChanged -= new EventHandler(control_ValueChanged);
                control = null;
            }
            base.Dispose(disposing);
        }
        protected override object GetControlValueCore()
        {
            if (control != null)
            {
                // As in the tree view editor, this returns the control's Text as UTF-8, not the
                // nodes on display.
                return Encoding.UTF8.GetBytes(control.Text);
            }
            return null;
        }
        public static string PrintXML(string XML)
        {
            string result = "";
            MemoryStream ms = new MemoryStream();
            XmlTextWriter XTW = new XmlTextWriter(ms, Encoding.Unicode);
            XmlDocument xd = new XmlDocument();
            xd.XmlResolver = null;
            try
            {
                xd.LoadXml(XML);
                XTW.Formatting = Formatting.Indented;
                xd.WriteContentTo(XTW);
                XTW.Flush();
                ms.Flush();
                ms.Position = 0;
                result = new StreamReader(ms).ReadToEnd();
            }
            catch (XmlException ex)
            {
                result = ex.Message;
            }
            XTW.Close();
            ms.Close();
            return result;
        }
        public string GetMessageWithoutBOM(byte[] message)
        {
            try
            {
                MemoryStream stream = new MemoryStream(message);
                XmlDocument xml = new XmlDocument();
                xml.XmlResolver = null;
                xml.Load(stream);
                Encoding encoding = Encoding.GetEncoding(((XmlDeclaration)xml.FirstChild).Encoding);
                int preambleLength = encoding.GetPreamble().Length;
                bool sameBOM = true;
                for (int i = 0; i < preambleLength; i++)
                {
                    sameBOM = message[i] == encoding.GetPreamble()[i];
                    if (!sameBOM)
                    {
                        break;
                    }
                }
                byte[] returnData;
                if (sameBOM)
                {
                    returnData = new byte[message.Length - preambleLength];
                    Array.Copy(message, preambleLength, returnData, 0, message.Length - preambleLength);
                }
                else
                {
                    returnData = message;
                }
                return encoding.GetString(returnData);
            }
            catch (Exception)
            {
                return Encoding.UTF8.GetString(message);
            }
        }
    }



}
