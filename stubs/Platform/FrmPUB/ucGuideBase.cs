// Stand-in for the ERP platform (FrmPUB): a page of the task wizard: a title, the step tabs (tabPage1,
// tabPage2, more added by the page) and at the bottom the select buttons (pnlBottomLeft) and Prior / Next.
// Load calls UCGuide_Load. Next: CheckDataBeforeNextStep(step), OperationActionForNext(step), then the next
// tab; Prior: OperationActionForPrior(step), then the previous tab (BtnNavigation(±1, step) does this).
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;

namespace FrmPUB
{
    /// <summary>Wizard page of the task guide.</summary>
    public class ucGuideBase : UserControl
    {
        protected PanelControl pnlTitle, pnlDown, pnlBottomLeft;
        protected LabelControl lblStepTitle;
        protected XtraTabControl tabControl;
        protected XtraTabPage tabPage1, tabPage2;
        protected SimpleButton BtnBackward;
        protected ContextMenuStrip GridMenu = new ContextMenuStrip();
        protected ImageList imageList2 = new ImageList();
        protected readonly Form ParentForm1;
        /// <summary>Module code of the guide.</summary>
        public string ModuleCode { get; set; }

        public ucGuideBase() : this(null) { }

        public ucGuideBase(Form parentForm)
        {
            ParentForm1 = parentForm;
            pnlTitle = new PanelControl { Dock = DockStyle.Top, Height = 40, Name = "pnlTitle" };
            lblStepTitle = new LabelControl { Location = new System.Drawing.Point(10, 8), Name = "lblStepTitle" };
            pnlTitle.Controls.Add(lblStepTitle);
            tabControl = new XtraTabControl { Dock = DockStyle.Fill, Name = "tabControl" };
            tabPage1 = new XtraTabPage { Name = "tabPage1" };
            tabPage2 = new XtraTabPage { Name = "tabPage2" };
            tabControl.TabPages.AddRange(new[] { tabPage1, tabPage2 });
            pnlDown = new PanelControl { Dock = DockStyle.Bottom, Height = 40, Name = "pnlDown" };
            pnlBottomLeft = new PanelControl { Dock = DockStyle.Left, Width = 300, Name = "pnlBottomLeft" };
            pnlBottomLeft.Controls.Add(Button("全选", 5, BtnSelectAll_Click));
            pnlBottomLeft.Controls.Add(Button("反选", 100, BtnSelectReverse_Click));
            pnlBottomLeft.Controls.Add(Button("全消", 195, BtnUnSelectAll_Click));
            var next = Button("下一步", 0, (s, e) => BtnNavigation(1, tabControl.SelectedTabPageIndex));
            BtnBackward = Button("上一步", 0, (s, e) => BtnNavigation(-1, tabControl.SelectedTabPageIndex));
            next.Dock = BtnBackward.Dock = DockStyle.Right;
            pnlDown.Controls.Add(BtnBackward);
            pnlDown.Controls.Add(next);
            pnlDown.Controls.Add(pnlBottomLeft);
            Controls.Add(tabControl);
            Controls.Add(pnlDown);
            Controls.Add(pnlTitle);
            Load += UCGuide_Load;
        }

        static SimpleButton Button(string text, int x, EventHandler click)
        {
            var b = new SimpleButton { Text = text, Location = new System.Drawing.Point(x, 8), Width = 90 };
            b.Click += click;
            return b;
        }

        protected virtual void UCGuide_Load(object sender, EventArgs e) { }
        protected virtual void InitControl() { }
        protected virtual void InitLookUpData() { }
        protected virtual void InitLanguage() { }
        protected virtual bool CheckDataBeforeNextStep(int curStep) { return true; }
        protected virtual bool OperationActionForNext(int curStep) { return true; }
        protected virtual bool OperationActionForPrior(int curStep) { return true; }

        /// <summary>A step without its own check passes.</summary>
        protected bool OtherCheckBeforNextSet(int curStep) { return true; }

        /// <summary>Moves one step on (direction 1) or back (-1) when the page's checks and actions allow it.</summary>
        protected virtual void BtnNavigation(int direction, int curStep)
        {
            if (direction > 0)
            {
                if (!CheckDataBeforeNextStep(curStep) || !OperationActionForNext(curStep)) return;
                if (curStep + 1 < tabControl.TabPages.Count) tabControl.SelectedTabPageIndex = curStep + 1;
            }
            else if (OperationActionForPrior(curStep) && curStep > 0 && !IsDisposed) tabControl.SelectedTabPageIndex = curStep - 1;
        }

        protected virtual void BtnSelectAll_Click(object sender, EventArgs e) { }
        protected virtual void BtnSelectReverse_Click(object sender, EventArgs e) { }
        protected virtual void BtnUnSelectAll_Click(object sender, EventArgs e) { }

        /// <summary>Adds an item to GridMenu.</summary>
        protected ToolStripMenuItem AddToolStripMenuItem(string text)
        {
            var item = new ToolStripMenuItem(text);
            GridMenu.Items.Add(item);
            return item;
        }

        /// <summary>The innermost focused control.</summary>
        protected Control GetFocusedControl()
        {
            Control c = ActiveControl;
            while (c is ContainerControl cc && cc.ActiveControl != null) c = cc.ActiveControl;
            return c;
        }
    }
}
