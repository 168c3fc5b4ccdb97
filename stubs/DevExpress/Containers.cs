// Stand-in for DevExpress: DevExpress.XtraTab (tab control: a strip of page buttons over the selected page),
// DevExpress.XtraLayout (a layout control that places each item's control at the item's bounds, scaled to
// its size), DevExpress.XtraTreeList (a TreeView with columns of values per node), DevExpress.XtraPrinting
// (export options) and DevExpress.XtraReports.UI (a report that writes its data to the spool folder).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);
    public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }

    public class TabPageChangingEventArgs : CancelEventArgs
    {
        public TabPageChangingEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }

    public class PageAppearance
    {
        public AppearanceObject Header { get; } = new AppearanceObject();
        public AppearanceObject PageClient { get; } = new AppearanceObject();
    }

    public class XtraTabPage : Panel
    {
        private bool pageVisible = true;
        internal XtraTabControl Owner;
        public bool PageVisible { get { return pageVisible; } set { pageVisible = value; Owner?.PagesChanged(); } }
        public bool PageEnabled { get { return Enabled; } set { Enabled = value; Owner?.PagesChanged(); } }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Owner?.PagesChanged(); }
    }

    public class XtraTabPageCollection : IEnumerable<XtraTabPage>
    {
        private readonly List<XtraTabPage> pages = new List<XtraTabPage>();
        private readonly XtraTabControl owner;
        internal XtraTabPageCollection(XtraTabControl owner) { this.owner = owner; }
        public int Count { get { return pages.Count; } }
        public XtraTabPage this[int index] { get { return pages[index]; } }
        public void Add(XtraTabPage page) { if (pages.Contains(page)) return; pages.Add(page); owner.Adopt(page); }
        public XtraTabPage Add(string text) { var p = new XtraTabPage { Text = text }; Add(p); return p; }
        public void AddRange(XtraTabPage[] items) { foreach (var p in items) Add(p); }
        public void Insert(int index, XtraTabPage page) { pages.Insert(Math.Min(index, pages.Count), page); owner.Adopt(page); }
        public void Remove(XtraTabPage page) { pages.Remove(page); owner.Release(page); }
        public void Clear() { foreach (var p in pages.ToList()) Remove(p); }
        public int IndexOf(XtraTabPage page) { return pages.IndexOf(page); }
        public bool Contains(XtraTabPage page) { return pages.Contains(page); }
        public IEnumerator<XtraTabPage> GetEnumerator() { return pages.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return pages.GetEnumerator(); }
    }

    /// <summary>Pages with a header strip; the selected page fills the rest.</summary>
    public class XtraTabControl : Control, ISupportInitialize
    {
        private readonly ToolStrip header = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden, CanOverflow = false, RenderMode = ToolStripRenderMode.System };
        private XtraTabPage selected;
        private DefaultBoolean showTabHeader;

        public XtraTabControl()
        {
            TabPages = new XtraTabPageCollection(this);
            Controls.Add(header);
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
            AppearancePage.Header.Changed += (s, e) => PagesChanged();
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public PageAppearance AppearancePage { get; } = new PageAppearance();
        public XtraTabPageCollection TabPages { get; }
        public event TabPageChangedEventHandler SelectedPageChanged;
        public event TabPageChangingEventHandler SelectedPageChanging;
        public DefaultBoolean ShowTabHeader { get { return showTabHeader; } set { showTabHeader = value; header.Visible = value != DefaultBoolean.False; PerformLayout(); } }
        public void BeginInit() { }
        public void EndInit() { PagesChanged(); }
        protected override Size DefaultSize { get { return new Size(300, 200); } }

        public XtraTabPage SelectedTabPage
        {
            get { return selected; }
            set
            {
                if (value == selected || (value != null && !TabPages.Contains(value))) return;
                var e = new TabPageChangingEventArgs(selected, value);
                SelectedPageChanging?.Invoke(this, e);
                if (e.Cancel) return;
                XtraTabPage prev = selected;
                selected = value;
                foreach (XtraTabPage p in TabPages) p.Visible = p == selected;
                PagesChanged();
                SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(prev, value));
            }
        }

        public int SelectedTabPageIndex
        {
            get { return selected == null ? -1 : TabPages.IndexOf(selected); }
            set { if (value >= 0 && value < TabPages.Count) SelectedTabPage = TabPages[value]; }
        }

        internal void Adopt(XtraTabPage page)
        {
            page.Owner = this;
            if (page.Parent != this) Controls.Add(page);
            page.Visible = false;
            if (selected == null && page.PageVisible) SelectedTabPage = page; else PagesChanged();
        }

        internal void Release(XtraTabPage page)
        {
            page.Owner = null;
            Controls.Remove(page);
            if (selected == page) { selected = null; SelectedTabPage = TabPages.FirstOrDefault(p => p.PageVisible); }
            PagesChanged();
        }

        /// <summary>Pages added to Controls (as a designer may) join TabPages.</summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is XtraTabPage p) TabPages.Add(p);
        }

        /// <summary>Each page takes the area below the header.</summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int top = header.Visible ? header.Height : 0;
            foreach (XtraTabPage p in TabPages) p.Bounds = new Rectangle(0, top, ClientSize.Width, Math.Max(0, ClientSize.Height - top));
        }

        /// <summary>Rebuilds the header: one button per visible page, the selected one checked.</summary>
        internal void PagesChanged()
        {
            header.Items.Clear();
            foreach (XtraTabPage p in TabPages)
            {
                if (!p.PageVisible) continue;
                XtraTabPage page = p;
                var b = new ToolStripButton(p.Text) { Checked = p == selected, Enabled = p.Enabled };
                // Only the font of the header appearance reaches the page buttons here; DevExpress
                // also applies the header's colors.
                if (AppearancePage.Header.HasFont) b.Font = AppearancePage.Header.Font;
                b.Click += (s, e) => SelectedTabPage = page;
                header.Items.Add(b);
            }
            // A hidden selected page gives way, and a page shown when none is selected is selected (as DevExpress does).
            if (selected == null || !selected.PageVisible) SelectedTabPage = TabPages.FirstOrDefault(x => x.PageVisible);
        }
    }
}

namespace DevExpress.XtraLayout.Utils
{
    public struct Padding
    {
        public Padding(int left, int right, int top, int bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
    }
}

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType { Default, SupportHorzAlignment, Custom }

    public class BaseLayoutItem : Component, ISupportInitialize
    {
        public Utils.Padding Padding { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public bool TextVisible { get; set; } = true;
        public string CustomizationFormText { get; set; }
        public string Name { get; set; }
        public string Text { get; set; } = "";
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class LayoutItems : List<BaseLayoutItem>
    {
        public new void AddRange(IEnumerable<BaseLayoutItem> items) { base.AddRange(items); }
    }

    public class LayoutControlGroup : BaseLayoutItem
    {
        public LayoutItems Items { get; } = new LayoutItems();
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public Size MaxSize { get; set; }
        public Size MinSize { get; set; }
        public Size TextSize { get; set; }
        public Control Control { get; set; }
        public int TextToControlDistance { get; set; }
    }

    /// <summary>Places the control of each item of Root at the item's bounds (scaled to this control's size).</summary>
    public class LayoutControl : ContainerControl, ISupportInitialize
    {
        public LayoutControlGroup Root { get; set; }
        public void BeginInit() { }
        public void EndInit() { PerformLayout(); }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // Each item's Location and Size are scaled by the ratio of this control's client size
            // to Root.Size, so a 200-wide item in a 400-wide Root becomes 300 wide in a 600-wide
            // control, before padding and text room are taken off; DevExpress honors MinSize,
            // MaxSize and SizeConstraintsType, which this stub ignores.
            if (Root == null || Root.Size.Width <= 0 || Root.Size.Height <= 0) return;
            double sx = (double)ClientSize.Width / Root.Size.Width, sy = (double)ClientSize.Height / Root.Size.Height;
            foreach (LayoutControlItem item in Items(Root))
            {
                if (item.Control == null) continue;
                if (item.Control.Parent != this) Controls.Add(item.Control);
                // Room for the caption is kept to the left of the control, but no caption text is
                // drawn in it, while DevExpress shows the item's Text there as a label.
                int textWidth = item.TextVisible ? item.TextSize.Width + item.TextToControlDistance : 0;
                var p = item.Padding;
                item.Control.Bounds = new Rectangle((int)(item.Location.X * sx) + p.Left + textWidth, (int)(item.Location.Y * sy) + p.Top,
                    Math.Max(1, (int)(item.Size.Width * sx) - p.Left - p.Right - textWidth), Math.Max(1, (int)(item.Size.Height * sy) - p.Top - p.Bottom));
            }
        }

        private static IEnumerable<LayoutControlItem> Items(LayoutControlGroup g)
        {
            foreach (BaseLayoutItem i in g.Items)
                if (i is LayoutControlItem li) yield return li;
                else if (i is LayoutControlGroup sub) foreach (var x in Items(sub)) yield return x;
        }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>A node: its values (one per column, or the fields of its data row) and its children.</summary>
    public class TreeListNode
    {
        internal readonly TreeNode View;
        internal object[] Values;
        internal TreeListNode(object[] values, DevExpress.XtraTreeList.TreeList owner)
        {
            Values = values ?? new object[0];
            View = new TreeNode { Tag = this };
            TreeList = owner;
        }
        public DevExpress.XtraTreeList.TreeList TreeList { get; }
        public TreeListNode ParentNode { get { return View.Parent?.Tag as TreeListNode; } }
        public TreeListNodes Nodes { get { return new TreeListNodes(View.Nodes); } }
        public int Id { get; internal set; }
        public bool Checked { get { return View.Checked; } set { View.Checked = value; } }
        public bool Expanded { get { return View.IsExpanded; } set { if (value) View.Expand(); else View.Collapse(); } }

        public object GetValue(object column)
        {
            int index = column is int i ? i : column is Columns.TreeListColumn c ? c.AbsoluteIndex : TreeList.Columns.IndexOf(Convert.ToString(column));
            return index >= 0 && index < Values.Length ? Values[index] : null;
        }
        public void SetValue(object column, object value)
        {
            int index = column is int i ? i : column is Columns.TreeListColumn c ? c.AbsoluteIndex : TreeList.Columns.IndexOf(Convert.ToString(column));
            if (index >= 0 && index < Values.Length) { Values[index] = value; TreeList.ShowText(this); }
        }
    }

    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        private readonly TreeNodeCollection nodes;
        internal TreeListNodes(TreeNodeCollection nodes) { this.nodes = nodes; }
        public int Count { get { return nodes.Count; } }
        public TreeListNode this[int index] { get { return (TreeListNode)nodes[index].Tag; } }
        public void Clear() { nodes.Clear(); }
        public IEnumerator<TreeListNode> GetEnumerator() { foreach (TreeNode n in nodes) yield return (TreeListNode)n.Tag; }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListOptionsColumn { public bool AllowEdit { get; set; } = true; }

    public class TreeListColumn : Component
    {
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
        public string FieldName { get; set; } = "";
        public string Caption { get; set; } = "";
        public string Name { get; set; } = "";
        public bool Visible { get; set; } = true;
        public int VisibleIndex { get; set; }
        public int Width { get; set; }
        public int AbsoluteIndex { get; internal set; }
    }

    public class TreeListColumnCollection : List<TreeListColumn>
    {
        public new void AddRange(IEnumerable<TreeListColumn> columns) { foreach (var c in columns) Add(c); }
        public new void Add(TreeListColumn c) { c.AbsoluteIndex = Count; base.Add(c); }
        public int IndexOf(string fieldName) { return FindIndex(c => string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase)); }
        public TreeListColumn this[string fieldName] { get { int i = IndexOf(fieldName); return i < 0 ? null : this[i]; } }
    }
}

namespace DevExpress.XtraTreeList
{
    using DevExpress.XtraTreeList.Nodes;

    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    public class FocusedNodeChangedEventArgs : EventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) { OldNode = oldNode; Node = node; }
        public TreeListNode OldNode { get; }
        public TreeListNode Node { get; }
    }

    /// <summary>
    /// Editable, MoveOnEdit and the columns' AllowEdit are only stored: cells cannot be edited in
    /// this stub, unlike a DevExpress TreeList with Editable set.
    /// </summary>
    public class TreeListOptionsBehavior { public bool Editable { get; set; } = true; public bool MoveOnEdit { get; set; } }
    public class TreeListOptionsView { public bool ShowColumns { get; set; } = true; public bool ShowHorzLines { get; set; } = true; public bool ShowIndicator { get; set; } = true; public bool ShowVertLines { get; set; } = true; public bool ShowCheckBoxes { get; set; } }

    /// <summary>A tree of nodes shown in a TreeView: each node shows its values of the visible columns.
    /// Nodes come from AppendNode or from DataSource (KeyFieldName / ParentFieldName).</summary>
    public class TreeList : Control, ISupportInitialize
    {
        private readonly TreeView tree = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
        private int nextId;
        private object dataSource;

        public TreeList()
        {
            Controls.Add(tree);
            tree.AfterSelect += (s, e) => FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(previous, FocusedNode));
            tree.BeforeSelect += (s, e) => previous = FocusedNode;
            tree.AfterCheck += (s, e) => AfterCheckNode?.Invoke(this, new NodeEventArgs((TreeListNode)e.Node.Tag));
            tree.KeyDown += (s, e) => OnKeyDown(e);
            tree.DoubleClick += (s, e) => OnDoubleClick(e);
            tree.MouseDown += (s, e) => OnMouseDown(e);
        }
        private TreeListNode previous;

        public Columns.TreeListColumnCollection Columns { get; } = new Columns.TreeListColumnCollection();
        public TreeListNodes Nodes { get { return new TreeListNodes(tree.Nodes); } }
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        /// <summary>
        /// SelectImageList and StateImageList, and the image indexes AppendNode takes, are never
        /// used, so nodes show no images in this stub as they would in DevExpress.
        /// </summary>
        public object SelectImageList { get; set; }
        public object StateImageList { get; set; }
        public string KeyFieldName { get; set; } = "ID";
        public string ParentFieldName { get; set; } = "ParentID";
        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public event NodeEventHandler AfterCheckNode;
        public void BeginInit() { }
        /// <summary>
        /// Check boxes follow ShowCheckBoxes only at EndInit in this stub; a later change to the
        /// option is not shown, unlike DevExpress.
        /// </summary>
        public void EndInit() { tree.CheckBoxes = OptionsView.ShowCheckBoxes; }

        public TreeListNode FocusedNode { get { return tree.SelectedNode?.Tag as TreeListNode; } set { tree.SelectedNode = value?.View; } }

        /// <summary>Adds a node with the given values (an object[] of column values, or a DataRow) under the node with parentNodeId (-1: top).</summary>
        public TreeListNode AppendNode(object nodeData, int parentNodeId, int imageIndex, int selectImageIndex, int stateImageIndex)
        {
            object[] values = nodeData is DataRow r ? Columns.Select(c => r.Table.Columns.Contains(c.FieldName) ? r[c.FieldName] : null).ToArray()
                : nodeData as object[] ?? new[] { nodeData };
            var node = new TreeListNode(values, this) { Id = nextId++ };
            ShowText(node);
            TreeListNode parent = parentNodeId < 0 ? null : All(tree.Nodes).FirstOrDefault(n => n.Id == parentNodeId);
            (parent?.View.Nodes ?? tree.Nodes).Add(node.View);
            if (tree.SelectedNode == null && tree.Nodes.Count == 1) tree.SelectedNode = node.View;
            return node;
        }
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode) { return AppendNode(nodeData, parentNode?.Id ?? -1, -1, -1, -1); }
        public TreeListNode AppendNode(object nodeData, int parentNodeId) { return AppendNode(nodeData, parentNodeId, -1, -1, -1); }

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; LoadData(); }
        }

        /// <summary>Builds the nodes from the rows of DataSource: each row under the row whose key is its parent value.</summary>
        private void LoadData()
        {
            tree.Nodes.Clear();
            DataTable t = dataSource as DataTable ?? (dataSource as DataView)?.ToTable();
            if (t == null) return;
            if (Columns.Count == 0) foreach (DataColumn c in t.Columns) Columns.Add(new Columns.TreeListColumn { FieldName = c.ColumnName, Caption = c.ColumnName });
            var byKey = new Dictionary<string, TreeListNode>(StringComparer.OrdinalIgnoreCase);
            var pending = new List<Tuple<DataRow, TreeListNode>>();
            foreach (DataRow r in t.Rows)
            {
                var node = new TreeListNode(Columns.Select(c => t.Columns.Contains(c.FieldName) ? r[c.FieldName] : null).ToArray(), this) { Id = nextId++ };
                ShowText(node);
                if (t.Columns.Contains(KeyFieldName)) byKey[Convert.ToString(r[KeyFieldName])] = node;
                pending.Add(Tuple.Create(r, node));
            }
            foreach (var p in pending)
            {
                string parent = t.Columns.Contains(ParentFieldName) ? Convert.ToString(p.Item1[ParentFieldName]) : "";
                (byKey.TryGetValue(parent, out TreeListNode owner) && owner != p.Item2 ? owner.View.Nodes : tree.Nodes).Add(p.Item2.View);
            }
        }

        internal void ShowText(TreeListNode node)
        {
            // A node shows the values of the visible columns, in AbsoluteIndex order, joined with
            // two spaces into one TreeView node text, for example "A01  Shelf". There are no
            // column headers or grid lines, so ShowColumns, ShowHorzLines, ShowVertLines,
            // ShowIndicator, Width and VisibleIndex have no effect, unlike DevExpress, which draws
            // a cell per column.
            var shown = Columns.Where(c => c.Visible).Select(c => c.AbsoluteIndex).Where(i => i < node.Values.Length).ToList();
            if (shown.Count == 0) shown = Enumerable.Range(0, node.Values.Length).Take(1).ToList();
            node.View.Text = string.Join("  ", shown.Select(i => Convert.ToString(node.Values[i])));
        }

        private static IEnumerable<TreeListNode> All(TreeNodeCollection nodes)
        {
            foreach (TreeNode n in nodes)
            {
                yield return (TreeListNode)n.Tag;
                foreach (var c in All(n.Nodes)) yield return c;
            }
        }

        public void ExpandAll() { tree.ExpandAll(); }
        public void CollapseAll() { tree.CollapseAll(); }
        public void ClearNodes() { tree.Nodes.Clear(); }
    }

    public delegate void NodeEventHandler(object sender, NodeEventArgs e);
    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; }
    }
}

namespace DevExpress.XtraPrinting
{
    public enum TextExportMode { Value, Text }
    public enum XlsxExportMode { SingleFile, SingleFilePageByPage, DifferentFiles }

    public class XlsxExportOptions
    {
        public XlsxExportOptions() { }
        public XlsxExportOptions(TextExportMode textExportMode, bool showGridLines) { TextExportMode = textExportMode; ShowGridLines = showGridLines; }
        public TextExportMode TextExportMode { get; set; }
        public XlsxExportMode ExportMode { get; set; }
        public string SheetName { get; set; } = "";
        public bool ShowGridLines { get; set; } = true;
    }
}

namespace DevExpress.XtraReports.UI
{
    /// <summary>A report: the layout file and data it was given. Print and ShowPreview write them to the spool folder.</summary>
    public class XtraReport : Component
    {
        public object DataSource { get; set; }
        public string DataMember { get; set; } = "";
        /// <summary>The report layout file (.repx) the report was made from.</summary>
        public string SourceUrl { get; set; } = "";
        public string Name { get; set; } = "";
        public string PrinterName { get; set; } = "";

        /// <summary>Writes the layout name, the printer and the data to a new file in the spool folder; gives its path.</summary>
        public string WriteToSpool()
        {
            string path = Path.Combine(StandIn.StandInSettings.SpoolFolder, "report_" + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + ".xml");
            DataSet data = DataSource as DataSet;
            if (data == null)
            {
                data = new DataSet("Report");
                DataTable t = DataSource as DataTable ?? (DataSource as DataView)?.ToTable();
                if (t != null) data.Tables.Add(t.DataSet == null ? t : t.Copy());
            }
            using (var w = new StreamWriter(path))
            {
                w.WriteLine("<!-- report: " + SourceUrl + " printer: " + PrinterName + " -->");
                data.WriteXml(w, XmlWriteMode.IgnoreSchema);
            }
            return path;
        }

        /// <summary>
        /// Print and preview only write the spool file in this stub; DevExpress sends the report to
        /// a printer or opens a preview window, and CreateDocument, empty here, builds the report's
        /// pages.
        /// </summary>
        public void Print() { WriteToSpool(); }
        public void Print(string printerName) { PrinterName = printerName; WriteToSpool(); }
        public void ShowPreview() { WriteToSpool(); }
        public void ShowPreviewDialog() { WriteToSpool(); }
        public void CreateDocument() { }
    }
}
