// Stand-in for the DevExpress tree list (XtraTreeList): nodes shown in a WinForms TreeView, built
// either from a data source (key/parent fields, text and check box fields) or node by node.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public enum TreeListViewStyle { Default, TreeList, TreeView }

    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);
    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; }
    }
    public class FocusedNodeChangedEventArgs : NodeEventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) : base(node) { OldNode = oldNode; }
        public TreeListNode OldNode { get; }
    }
    public class GetCustomNodeCellStyleEventArgs : NodeEventArgs
    {
        public GetCustomNodeCellStyleEventArgs(TreeListNode node, AppearanceObject appearance) : base(node) { Appearance = appearance; }
        public AppearanceObject Appearance { get; }
    }

    public class TreeListOptionsView
    {
        internal Action Changed;
        bool showCheckBoxes;
        public bool ShowCheckBoxes { get => showCheckBoxes; set { showCheckBoxes = value; Changed?.Invoke(); } }
    }
    public class TreeListOptionsBehavior { public bool Editable { get; set; } = true; }

    public class TreeList : Control, ISupportInitialize
    {
        internal readonly TreeView View = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
        object dataSource;
        string keyField, parentField, textField, checkField;
        bool building;
        TreeListNode focused;

        public TreeList()
        {
            Nodes = new TreeListNodes(View.Nodes);
            Controls.Add(View);
            OptionsView.Changed = () => View.CheckBoxes = OptionsView.ShowCheckBoxes;
            View.AfterCheck += (s, e) =>
            {
                if (building || !(e.Node.Tag is TreeListNode node)) return;
                if (checkField != null && node.Record != null) { var p = TypeDescriptor.GetProperties(node.Record).Find(checkField, true); if (p != null && !p.IsReadOnly) p.SetValue(node.Record, e.Node.Checked); }
                AfterCheckNode?.Invoke(this, new NodeEventArgs(node));
                ApplyStyle(node);
            };
            View.AfterSelect += (s, e) => { var old = focused; focused = e.Node?.Tag as TreeListNode; FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(old, focused)); };
        }

        protected override System.Drawing.Size DefaultSize => new System.Drawing.Size(400, 300);
        public TreeListNodes Nodes { get; }
        /// <summary>
        /// Columns are never shown: each node shows one text, from TreeViewFieldName or its first
        /// value, unlike DevExpress, which draws a cell per visible column.
        /// </summary>
        public TreeListColumnCollection Columns { get; } = new TreeListColumnCollection();
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        /// <summary>
        /// Stored but never read here, so the look never changes, unlike DevExpress, where it
        /// switches the tree list's view style.
        /// </summary>
        public TreeListViewStyle ViewStyle { get; set; }
        public TreeListNode FocusedNode => focused;

        public event NodeEventHandler AfterCheckNode;
        public event GetCustomNodeCellStyleEventHandler NodeCellStyle;
        public event FocusedNodeChangedEventHandler FocusedNodeChanged;

        public object DataSource { get => dataSource; set { dataSource = value; Rebuild(); } }
        public string KeyFieldName { get => keyField; set { keyField = value; Rebuild(); } }
        public string ParentFieldName { get => parentField; set { parentField = value; Rebuild(); } }
        public string TreeViewFieldName { get => textField; set { textField = value; Rebuild(); } }
        public string CheckBoxFieldName { get => checkField; set { checkField = value; Rebuild(); } }

        public void BeginUpdate() => View.BeginUpdate();
        public void EndUpdate() => View.EndUpdate();
        public void BeginUnboundLoad() => View.BeginUpdate();
        public void EndUnboundLoad() => View.EndUpdate();
        /// <summary>
        /// Both do nothing here, so properties set during initialisation, such as DataSource,
        /// rebuild the nodes at once; the DevExpress control defers that work until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
        public void ExpandAll() => View.ExpandAll();
        public void CollapseAll() => View.CollapseAll();

        /// <summary>Adds a node with the given column values under parent (a root node for null).</summary>
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode)
        {
            var node = new TreeListNode(this, nodeData as object[] ?? new[] { nodeData }, null);
            (parentNode?.Nodes ?? Nodes).Add(node);
            ApplyStyle(node);
            return node;
        }

        public object GetDataRecordByNode(TreeListNode node) => node?.Record;

        internal string TextOf(TreeListNode node)
            => Convert.ToString(node.Record != null ? Rows.Field(node.Record, textField) : node.Values.FirstOrDefault());

        void ApplyStyle(TreeListNode node)
        {
            var a = new AppearanceObject { Font = View.Font };
            // Raised once when a node is made or its check changes, not per cell at each paint as
            // in DevExpress.
            NodeCellStyle?.Invoke(this, new GetCustomNodeCellStyleEventArgs(node, a));
            node.View.NodeFont = a.Font == View.Font ? null : a.Font;
            node.View.ForeColor = a.ForeColor;
        }

        /// <summary>One node per data source row; a row hangs under the row whose key equals its parent field.</summary>
        void Rebuild()
        {
            if (dataSource == null) return;
            building = true;
            View.BeginUpdate();
            try
            {
                Nodes.Clear();
                var made = Rows.Of(dataSource).Select(r => new TreeListNode(this, new object[0], r)).ToList();
                var byKey = new Dictionary<object, TreeListNode>();
                if (keyField != null) foreach (var n in made) { var k = Rows.Field(n.Record, keyField); if (k != null && !byKey.ContainsKey(k)) byKey[k] = n; }
                foreach (var n in made)
                {
                    var pk = parentField == null ? null : Rows.Field(n.Record, parentField);
                    (pk != null && byKey.TryGetValue(pk, out var p) && p != n ? p.Nodes : Nodes).Add(n);
                    if (checkField != null) n.View.Checked = Rows.Field(n.Record, checkField) is bool b && b;
                }
                foreach (var n in made) ApplyStyle(n);
            }
            finally { View.EndUpdate(); building = false; }
        }
    }

    public delegate void NodeEventHandler(object sender, NodeEventArgs e);
    public delegate void GetCustomNodeCellStyleEventHandler(object sender, GetCustomNodeCellStyleEventArgs e);
}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListColumn : Component
    {
        public string Caption { get; set; }
        public string FieldName { get; set; }
        public int VisibleIndex { get; set; } = -1;
    }
    public class TreeListColumnCollection : Collection<TreeListColumn>
    {
        public TreeListColumn Add() { var c = new TreeListColumn(); Add(c); return c; }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode
    {
        readonly TreeList tree;
        internal readonly TreeNode View;
        internal readonly object[] Values;
        internal TreeListNode(TreeList tree, object[] values, object record)
        {
            this.tree = tree; Values = values; Record = record;
            View = new TreeNode { Tag = this };
            Nodes = new TreeListNodes(View.Nodes);
            View.Text = tree.TextOf(this);
        }
        internal object Record { get; }
        public TreeListNodes Nodes { get; }
        public TreeListNode ParentNode => View.Parent?.Tag as TreeListNode;
        public bool Checked { get => View.Checked; set => View.Checked = value; }
        /// <summary>
        /// Never Indeterminate here, unlike DevExpress, whose nodes can take that third state.
        /// </summary>
        public System.Windows.Forms.CheckState CheckState => View.Checked ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked;
        public bool Expanded { get => View.IsExpanded; set { if (value) View.Expand(); else View.Collapse(); } }
        public void ExpandAll() => View.ExpandAll();
        public void CollapseAll() => View.Collapse(false);
        /// <summary>
        /// Nodes built from a DataSource have no values, so this gives null for them, unlike
        /// DevExpress, which reads the record's field.
        /// </summary>
        public object GetValue(int column) => column < Values.Length ? Values[column] : null;

        /// <summary>Sets a column value; the first column is the node's text.</summary>
        public void SetValue(int column, object value)
        {
            if (column >= Values.Length) return;
            Values[column] = value;
            View.Text = tree.TextOf(this);
        }
    }

    public class TreeListNodes : Collection<TreeListNode>
    {
        readonly TreeNodeCollection view;
        internal TreeListNodes(TreeNodeCollection view) { this.view = view; }
        protected override void InsertItem(int index, TreeListNode item) { base.InsertItem(index, item); view.Insert(index, item.View); }
        protected override void RemoveItem(int index) { view.Remove(this[index].View); base.RemoveItem(index); }
        protected override void SetItem(int index, TreeListNode item) { RemoveItem(index); InsertItem(index, item); }
        protected override void ClearItems() { base.ClearItems(); view.Clear(); }
    }
}
