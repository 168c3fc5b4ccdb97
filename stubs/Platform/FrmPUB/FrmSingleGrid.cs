// Stand-in for the ERP platform (FrmPUB): maintenance screen of a single-table module: the rows in a grid,
// the current row's fields in pnlLeft. Calls: New → ObjSingle.AddNew, InitFieldValue, CtlEditControls(false),
// CtlOperateBtns(false); Save → BeforeCheckData, CheckData, ObjSingle.Save, CtlEditControls(needBtnEdit),
// CtlOperateBtns(true); Delete → confirm, delete the row, save; Cancel → drop changes, browse.
// CtlEditControls(true) / CtlOperateBtns(true) is the browse state, (false) the editing state.
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace FrmPUB
{
    /// <summary>Single-table maintenance screen.</summary>
    public class FrmSingleGrid : FrmToolBarBase
    {
        protected BarLargeButtonItem BtnNew, BtnEdit, BtnDelete, BtnSave, BtnCancel, BtnRefresh;
        protected PopupMenu LockMenu, UserDataLanMenu, popupMenu1;
        protected PanelControl pnlTop, pnlBottom, pnlGrid, pnlLeft, pnlListTop, pnlTree, pnlTreeTitle;
        protected SplitContainerControl splitControl, splitHorizontal;
        protected SplitterControl spLeft2Right;
        protected SingleGridObject ObjSingle;
        protected bool editControlState, needBtnEdit = true;
        private readonly GridControl grid = new GridControl { Dock = DockStyle.Fill };
        private readonly GridView view = new GridView();

        public FrmSingleGrid()
        {
            BtnNew = AddButton("BtnNew", "新增", 10, (s, e) => AddRow());
            BtnEdit = AddButton("BtnEdit", "修改", 11, (s, e) => { CtlEditControls(false); CtlOperateBtns(false); });
            BtnDelete = AddButton("BtnDelete", "删除", 13, BtnDelete_ItemClick);
            BtnSave = AddButton("BtnSave", "保存", 14, (s, e) => SaveRows());
            BtnCancel = AddButton("BtnCancel", "取消", 15, (s, e) => { ObjSingle?.Cancel(); Browse(); });
            BtnRefresh = AddButton("BtnRefresh", "刷新", 7, (s, e) => { ObjSingle?.Load(); Browse(); });
            LockMenu = Menu(); UserDataLanMenu = Menu(); popupMenu1 = Menu();
            pnlTop = new PanelControl { Dock = DockStyle.Top, Height = 64, Name = "pnlTop" };
            pnlBottom = new PanelControl { Dock = DockStyle.Bottom, Height = 0, Name = "pnlBottom" };
            pnlGrid = new PanelControl { Dock = DockStyle.Fill, Name = "pnlGrid" };
            pnlLeft = new PanelControl { Dock = DockStyle.Fill, Name = "pnlLeft" };
            pnlListTop = new PanelControl { Dock = DockStyle.Top, Height = 0, Name = "pnlListTop" };
            pnlTree = new PanelControl { Dock = DockStyle.Left, Width = 0, Name = "pnlTree" };
            pnlTreeTitle = new PanelControl { Dock = DockStyle.Top, Height = 0, Name = "pnlTreeTitle" };
            splitControl = new SplitContainerControl { Dock = DockStyle.Fill, Name = "splitControl" };
            splitHorizontal = new SplitContainerControl { Dock = DockStyle.Fill, Name = "splitHorizontal" };
            spLeft2Right = new SplitterControl { Dock = DockStyle.Left, Name = "spLeft2Right" };
            grid.MainView = view;
            grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { view });
            view.GridControl = grid;
            view.OptionsBehavior.Editable = false;
            pnlTree.Controls.Add(pnlTreeTitle);
            splitControl.Panel1.Controls.Add(grid);
            splitControl.Panel1.Controls.Add(pnlListTop);
            splitControl.Panel2.Controls.Add(pnlBottom);
            pnlGrid.Controls.Add(splitControl);
            splitHorizontal.Panel1.Controls.Add(pnlGrid);
            splitHorizontal.Panel1.Controls.Add(spLeft2Right);
            splitHorizontal.Panel1.Controls.Add(pnlTree);
            splitHorizontal.Panel2.Controls.Add(pnlLeft);
            pnlMaster.Controls.Add(splitHorizontal);
            Controls.Add(pnlTop);
            Controls.SetChildIndex(pnlTop, 1);
        }

        /// <summary>Screen of the single-table module <paramref name="moduleCode"/>.</summary>
        public FrmSingleGrid(string moduleCode) : this()
        {
            FormModuleCode = moduleCode;
            ObjSingle = new SingleGridObject(moduleCode, this);
            SetBillGrid.AddColumns(ObjSingle.FieldInfoTable, view, ObjSingle.MastEditView.Table);
            grid.DataSource = ObjSingle.MastEditView;
            view.FocusedRowChanged += (s, e) =>
            {
                int index = view.GetFocusedDataSourceRowIndex();
                if (index >= 0 && index < ObjSingle.ManagerPoint.Count) ObjSingle.ManagerPoint.Position = index;
            };
            SetToolBarLanguage();
        }

        protected override void Form_Load(object sender, EventArgs e)
        {
            base.Form_Load(sender, e);
            BtnEdit.Visibility = needBtnEdit ? BarItemVisibility.Always : BarItemVisibility.Never;
            if (ObjSingle != null) Browse();
        }

        void AddRow()
        {
            if (ObjSingle == null) return;
            ObjSingle.AddNew();
            InitFieldValue();
            foreach (Binding b in ObjSingle.ManagerPoint.Bindings) b.ReadValue();
            CtlEditControls(false);
            CtlOperateBtns(false);
        }

        void SaveRows()
        {
            if (ObjSingle == null || !BeforeCheckData() || !CheckData()) return;
            state = ObjSingle.Save();
            if (state == "0") Browse();
            else CommonCls.HKMessageBox.Show(state);
        }

        void Browse()
        {
            CtlEditControls(needBtnEdit);
            CtlOperateBtns(true);
        }

        /// <summary>Binds the editors in <paramref name="container"/> (named prefix + field) to the rows.</summary>
        protected void ControlBindField(Control container, DataView view, bool flag)
        {
            foreach (Control c in container.Controls)
            {
                string field = FieldInfo.FieldOf(c.Name);
                if (c is BaseEdit && field != null && view.Table.Columns.Contains(field) && c.DataBindings.Count == 0)
                    c.DataBindings.Add("EditValue", view, field, true, DataSourceUpdateMode.OnPropertyChanged);
                else if (!(c is BaseEdit) && c.HasChildren) ControlBindField(c, view, flag);
            }
        }

        protected virtual bool BeforeCheckData() { ObjSingle.ManagerPoint.EndCurrentEdit(); return true; }
        protected virtual bool CheckData() { return true; }
        protected virtual void InitFieldValue() { }

        /// <summary>true: the fields are shown only; false: they are edited.</summary>
        protected virtual void CtlEditControls(bool EnableState) { editControlState = EnableState; }

        /// <summary>true: browsing (New, Edit, Delete, Refresh); false: editing (Save, Cancel).</summary>
        protected virtual void CtlOperateBtns(bool EnableState)
        {
            BtnNew.Enabled = BtnRefresh.Enabled = BtnDelete.Enabled = EnableState;
            BtnEdit.Enabled = EnableState && needBtnEdit;
            BtnSave.Enabled = !EnableState || !needBtnEdit;
            BtnCancel.Enabled = !EnableState;
        }

        protected virtual void BtnDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            DataRow row = ObjSingle?.CurrentRow;
            if (row == null || CommonCls.HKMessageBox.Show(FrmGetRes.GetInfo("formBaseInfo7"), FrmGetRes.GetInfo("formBaseTitle4"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            row.Delete();
            state = ObjSingle.Save();
            if (state != "0") CommonCls.HKMessageBox.Show(state);
            Browse();
        }
    }
}
