// Stand-in for DevExpress: DevExpress.XtraBars. A BarManager turns each Bar into a ToolStrip in the form's
// top BarDockControl; its items become tool strip buttons (sub items and drop-down buttons become drop-down
// menus, a PopupMenu a context menu) that show Caption, Hint and the manager's image, follow Enabled and
// Visibility, and raise ItemClick when clicked.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public enum BarButtonStyle { Default, Check, DropDown, CheckDropDown }
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
    public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, object link) { Item = item; Link = link; }
        public BarItem Item { get; }
        public object Link { get; }
    }

    /// <summary>A command of a bar or menu; each place that shows it is a ToolStripItem kept up to date.</summary>
    public class BarItem : Component
    {
        private readonly List<ToolStripItem> links = new List<ToolStripItem>();
        private string caption = "", hint = "";
        private bool enabled = true;
        private BarItemVisibility visibility;
        private int imageIndex = -1;

        public event ItemClickEventHandler ItemClick;
        public BarManager Manager { get; set; }
        public int Id { get; set; }
        public string Name { get; set; } = "";
        public object Tag { get; set; }
        public string Caption { get { return caption; } set { caption = value ?? ""; Update(); } }
        public string Hint { get { return hint; } set { hint = value ?? ""; Update(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; Update(); } }
        public BarItemVisibility Visibility { get { return visibility; } set { visibility = value; Update(); } }
        public int ImageIndex { get { return imageIndex; } set { imageIndex = value; Update(); } }
        public BarItemPaintStyle PaintStyle { get; set; }

        public void PerformClick() { if (enabled) ItemClick?.Invoke(this, new ItemClickEventArgs(this, null)); }

        /// <summary>A tool strip item that shows this item in a bar (large: image above the caption) or a menu.</summary>
        internal virtual ToolStripItem CreateLink(bool inMenu)
        {
            ToolStripItem link = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
            if (!inMenu && this is BarLargeButtonItem) link.TextImageRelation = TextImageRelation.ImageAboveText;
            link.Click += (s, e) => PerformClick();
            return Register(link);
        }

        protected ToolStripItem Register(ToolStripItem link)
        {
            links.Add(link);
            link.Disposed += (s, e) => links.Remove(link);
            Show(link);
            return link;
        }

        private void Update() { foreach (ToolStripItem link in links) Show(link); }

        private void Show(ToolStripItem link)
        {
            link.Text = caption;
            link.ToolTipText = hint;
            link.Enabled = enabled;
            link.Visible = visibility == BarItemVisibility.Always || visibility == BarItemVisibility.OnlyInRuntime;
            // Only a WinForms ImageList in Manager.Images gives the links an image in this stub;
            // DevExpress also accepts its own image collections there.
            link.Image = Manager?.Images is ImageList list && imageIndex >= 0 && imageIndex < list.Images.Count ? list.Images[imageIndex] : null;
            // PaintStyle is never read: any link with an image shows both image and text, whereas
            // DevExpress lets PaintStyle choose caption, glyph or both.
            link.DisplayStyle = link.Image == null ? ToolStripItemDisplayStyle.Text : ToolStripItemDisplayStyle.ImageAndText;
        }
    }

    /// <summary>A button; with ButtonStyle DropDown and a DropDownControl its arrow opens that PopupMenu.</summary>
    public class BarButtonItem : BarItem
    {
        public BarButtonStyle ButtonStyle { get; set; }
        public PopupMenu DropDownControl { get; set; }

        internal override ToolStripItem CreateLink(bool inMenu)
        {
            if (inMenu || ButtonStyle != BarButtonStyle.DropDown || DropDownControl == null) return base.CreateLink(inMenu);
            var split = new ToolStripSplitButton();
            if (this is BarLargeButtonItem) split.TextImageRelation = TextImageRelation.ImageAboveText;
            split.ButtonClick += (s, e) => PerformClick();
            split.DropDownOpening += (s, e) => { split.DropDownItems.Clear(); DropDownControl.AddLinks(split.DropDownItems); };
            split.DropDownItems.Add(new ToolStripMenuItem());
            return Register(split);
        }
    }

    public class BarLargeButtonItem : BarButtonItem { }

    /// <summary>An item that shows its links (LinksPersistInfo) as a drop-down.</summary>
    public class BarLinkContainerItem : BarItem
    {
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();

        internal override ToolStripItem CreateLink(bool inMenu)
        {
            ToolStripDropDownItem link = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            link.DropDownOpening += (s, e) => { link.DropDownItems.Clear(); LinksPersistInfo.AddLinks(link.DropDownItems); };
            link.DropDownItems.Add(new ToolStripMenuItem());
            link.Click += (s, e) => PerformClick();
            return Register(link);
        }
    }

    public class BarSubItem : BarLinkContainerItem { }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; }
        public bool BeginGroup { get; set; }
    }

    /// <summary>The links of a bar or menu, in order; changes rebuild what shows them.</summary>
    public class LinksInfo : List<LinkPersistInfo>
    {
        internal event EventHandler Changed;
        public new void AddRange(IEnumerable<LinkPersistInfo> links) { base.AddRange(links); Changed?.Invoke(this, EventArgs.Empty); }
        public new void Add(LinkPersistInfo link) { base.Add(link); Changed?.Invoke(this, EventArgs.Empty); }
        public new void Insert(int index, LinkPersistInfo link) { base.Insert(Math.Max(0, Math.Min(index, Count)), link); Changed?.Invoke(this, EventArgs.Empty); }

        internal void AddLinks(ToolStripItemCollection target, bool inMenu = true)
        {
            foreach (LinkPersistInfo l in this)
            {
                if (l.Item == null) continue;
                if (l.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                target.Add(l.Item.CreateLink(inMenu));
            }
        }
    }

    public class BarOptions
    {
        /// <summary>
        /// These options are only stored and change nothing on the tool strip in this stub, unlike
        /// DevExpress, where for example UseWholeRow stretches the bar across its whole dock row.
        /// </summary>
        public bool AllowRename { get; set; }
        public bool UseWholeRow { get; set; }
        public bool DrawDragBorder { get; set; } = true;
    }

    /// <summary>A tool bar of a BarManager.</summary>
    public class Bar
    {
        public Bar() { LinksPersistInfo.Changed += (s, e) => Manager?.Build(); }
        public BarManager Manager { get; internal set; }
        public BarDockStyle DockStyle { get; set; } = BarDockStyle.Top;
        public BarOptions OptionsBar { get; } = new BarOptions();
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public string BarName { get; set; } = "";
        public string Text { get; set; } = "";
        public bool Visible { get; set; } = true;
        internal ToolStrip Strip;
    }

    public class Bars : List<Bar>
    {
        private readonly BarManager manager;
        internal Bars(BarManager manager) { this.manager = manager; }
        public new void AddRange(IEnumerable<Bar> bars) { foreach (Bar b in bars) Add(b); }
        public new void Add(Bar bar) { bar.Manager = manager; base.Add(bar); manager.Build(); }
    }

    public class BarItems : List<BarItem>
    {
        private readonly BarManager manager;
        internal BarItems(BarManager manager) { this.manager = manager; }
        public new void AddRange(IEnumerable<BarItem> items) { foreach (BarItem i in items) Add(i); }
        public new void Add(BarItem item) { item.Manager = manager; base.Add(item); }
        public new void Insert(int index, BarItem item) { item.Manager = manager; base.Insert(Math.Max(0, Math.Min(index, Count)), item); }
    }

    public class BarDockControls : List<BarDockControl> { }

    /// <summary>The strip of the form where bars dock.</summary>
    public class BarDockControl : Control
    {
        public BarManager Manager { get; set; }
    }

    /// <summary>Owns the bars and items of a form and shows the bars as tool strips.</summary>
    public class BarManager : Component, ISupportInitialize
    {
        private int initCount;
        private ContainerControl form;

        public BarManager() { Bars = new Bars(this); Items = new BarItems(this); }
        public BarManager(IContainer container) : this() { container?.Add(this); }
        public BarDockControls DockControls { get; } = new BarDockControls();
        public BarItems Items { get; }
        public Bars Bars { get; }
        public ContainerControl Form
        {
            get { return form; }
            set
            {
                form = value;
                if (form is Form f) { f.KeyPreview = true; f.KeyDown += Form_KeyDown; }
                Build();
            }
        }

        /// <summary>An F-key named in an item's caption, e.g. "开始(F8)", clicks the item.</summary>
        private void Form_KeyDown(object sender, KeyEventArgs e)
        {
            // In this stub a key reaches an item only through an F-key written in its caption,
            // such as "(F8)", and only the first enabled item not set to Never that matches is
            // clicked; DevExpress binds keys through an item's ItemShortcut and does not read
            // captions.
            if (e.Handled || e.Modifiers != Keys.None || e.KeyCode < Keys.F1 || e.KeyCode > Keys.F24) return;
            string key = "(" + e.KeyCode + ")";
            BarItem item = Items.Cast<BarItem>().FirstOrDefault(i => i.Enabled && i.Visibility != BarItemVisibility.Never && i.Caption.Contains(key));
            if (item == null) return;
            e.Handled = true;
            item.PerformClick();
        }
        public int MaxItemId { get; set; }
        public object Images { get; set; }
        /// <summary>
        /// Stored only: users cannot customize the bars in this stub, while in DevExpress this
        /// turns on bar customization.
        /// </summary>
        public bool AllowCustomization { get; set; }
        public void BeginInit() { initCount++; }
        public void EndInit() { if (--initCount <= 0) { initCount = 0; Build(); } }

        /// <summary>(Re)builds the tool strip of each bar in the dock control of its side (else on the form).</summary>
        internal void Build()
        {
            if (initCount > 0 || form == null) return;
            foreach (Bar bar in Bars)
            {
                DockStyle side = bar.DockStyle == BarDockStyle.Bottom ? DockStyle.Bottom : bar.DockStyle == BarDockStyle.Left ? DockStyle.Left : bar.DockStyle == BarDockStyle.Right ? DockStyle.Right : DockStyle.Top;
                Control host = DockControls.FirstOrDefault(d => d.Dock == side) ?? (Control)form;
                if (bar.Strip == null)
                {
                    bar.Strip = new ToolStrip { Dock = side == DockStyle.Top ? DockStyle.Fill : side, GripStyle = ToolStripGripStyle.Hidden, ImageScalingSize = new Size(32, 32), Text = bar.Text };
                    if (host == form) bar.Strip.Dock = side;
                    host.Controls.Add(bar.Strip);
                }
                foreach (ToolStripItem old in bar.Strip.Items.Cast<ToolStripItem>().ToList()) old.Dispose();
                bar.Strip.Items.Clear();
                bar.LinksPersistInfo.AddLinks(bar.Strip.Items, false);
                bar.Strip.Visible = bar.Visible;
                if (host != form && host.Height < bar.Strip.PreferredSize.Height) host.Height = bar.Strip.PreferredSize.Height;
            }
        }
    }

    /// <summary>A context menu of links, shown by ShowPopup or as the drop-down of a button.</summary>
    public class PopupMenu : Component, ISupportInitialize
    {
        public PopupMenu() { }
        public PopupMenu(IContainer container) { container?.Add(this); }
        public BarManager Manager { get; set; }
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        public string Name { get; set; } = "";
        public void AddItem(BarItem item) { LinksPersistInfo.Add(new LinkPersistInfo(item)); }
        internal void AddLinks(ToolStripItemCollection target) { LinksPersistInfo.AddLinks(target); }
        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Shows the menu at a point of the screen.</summary>
        public void ShowPopup(Point p)
        {
            var menu = new ContextMenuStrip();
            AddLinks(menu.Items);
            menu.Closed += (s, e) => menu.BeginInvoke((Action)menu.Dispose);
            menu.Show(p);
        }
    }
}
