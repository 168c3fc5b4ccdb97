// Stand-in for the ERP platform (FrmPUB): bill page with one master and two detail tables, each on a tab of
// subTab with its own buttons (btnDetailNNew/Del, wired by the screens) and grid. See FrmBillBasePage for the
// order of the virtual calls; the detail events name the detail table's module code.
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;

namespace FrmPUB
{
    /// <summary>Bill page 1 master, 2 details.</summary>
    public class FrmBillBasePage_1Z2C : FrmBillBasePage
    {
        protected XtraTabControl subTab = new XtraTabControl { Dock = DockStyle.Fill, Name = "subTab" };
        protected XtraTabPage detailPage1 = new XtraTabPage { Text = "明细一", Name = "detailPage1" }, detailPage2 = new XtraTabPage { Text = "明细二", Name = "detailPage2" };
        protected Panel pnlDetail1 = new Panel { Dock = DockStyle.Fill }, pnlDetail2 = new Panel { Dock = DockStyle.Fill };
        protected Panel pnlDetailGrid1 = new Panel { Dock = DockStyle.Fill }, pnlDetailGrid2 = new Panel { Dock = DockStyle.Fill };
        protected PanelControl pnlDetail1Tool = new PanelControl { Dock = DockStyle.Top, Height = 32 }, pnlDetail2Tool = new PanelControl { Dock = DockStyle.Top, Height = 32 };
        protected SimpleButton btnDetail1New = new SimpleButton { Text = "新增", Location = new System.Drawing.Point(5, 4) }, btnDetail1Del = new SimpleButton { Text = "删除", Location = new System.Drawing.Point(90, 4) };
        protected SimpleButton btnDetail2New = new SimpleButton { Text = "新增", Location = new System.Drawing.Point(5, 4) }, btnDetail2Del = new SimpleButton { Text = "删除", Location = new System.Drawing.Point(90, 4) };
        protected GridControl grdDetailBase = new GridControl { Dock = DockStyle.Fill, Name = "grdDetailBase" }, grdDetailBase2 = new GridControl { Dock = DockStyle.Fill, Name = "grdDetailBase2" };
        protected GridView gvDetailBase = new GridView(), gvDetailBase2 = new GridView();
        protected SetBillGrid objGrid = new SetBillGrid();

        public FrmBillBasePage_1Z2C() { Layout1Z2C(); }

        public FrmBillBasePage_1Z2C(string moduleCode) : base(moduleCode) { Layout1Z2C(); }

        void Layout1Z2C()
        {
            Page(detailPage1, pnlDetail1, pnlDetail1Tool, btnDetail1New, btnDetail1Del, pnlDetailGrid1, grdDetailBase, gvDetailBase);
            Page(detailPage2, pnlDetail2, pnlDetail2Tool, btnDetail2New, btnDetail2Del, pnlDetailGrid2, grdDetailBase2, gvDetailBase2);
            subTab.TabPages.AddRange(new[] { detailPage1, detailPage2 });
            pnlEditDetail.Controls.Add(subTab);
            grdDetailBase.ContextMenuStrip = GridMenu;
        }

        static void Page(XtraTabPage page, Panel panel, PanelControl tool, SimpleButton add, SimpleButton del, Panel gridPanel, GridControl grid, GridView view)
        {
            grid.MainView = view;
            grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { view });
            view.GridControl = grid;
            view.OptionsView.ShowGroupPanel = false;
            tool.Controls.Add(add);
            tool.Controls.Add(del);
            gridPanel.Controls.Add(grid);
            panel.Controls.Add(gridPanel);
            panel.Controls.Add(tool);
            page.Controls.Add(panel);
        }

        /// <summary>Columns of the first detail grid from its field captions.</summary>
        protected void CreateDetailGrid() { CreateDetailColumns(gvDetailBase); }

        protected override void BindingDataSource()
        {
            base.BindingDataSource();
            BindDetailGrid(grdDetailBase, gvDetailBase);
        }

        protected virtual void AppendFieldTable(DataSet fieldDataSet, string Flag) { }
        protected virtual void DetailNewRecord(string modulecode, DataRow detailCurRow) { }
        protected virtual void DetailRowDeleted(string modulecode, DataRow detailCurRow) { }
        private protected override void OnDetailNewRecord(DataRow row) { DetailNewRecord(row.Table.TableName, row); }
        private protected override void OnDetailRowDeleted(DataRow row) { DetailRowDeleted(row.Table.TableName, row); }
    }
}
