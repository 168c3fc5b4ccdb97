// Stand-in for the ERP platform (FrmPUB): bill page with one master and one detail table (the detail grid
// grdData/grdView under the master fields). See FrmBillBasePage for the order of the virtual calls.
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace FrmPUB
{
    /// <summary>Bill page 1 master, 1 detail.</summary>
    public class FrmBillBasePage_1Z1C : FrmBillBasePage
    {
        protected GridControl grdData = new GridControl { Dock = DockStyle.Fill, Name = "grdData" };
        protected GridView grdView = new GridView();
        protected Panel pnlDetailGrid = new Panel { Dock = DockStyle.Fill, Name = "pnlDetailGrid" };

        public FrmBillBasePage_1Z1C() { Layout1Z1C(); }

        public FrmBillBasePage_1Z1C(string moduleCode) : base(moduleCode)
        {
            Layout1Z1C();
            CreateDetailColumns(grdView);
            BindDetailGrid(grdData, grdView);
        }

        void Layout1Z1C()
        {
            grdData.MainView = grdView;
            grdData.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { grdView });
            grdView.GridControl = grdData;
            grdView.OptionsView.ShowGroupPanel = false;
            pnlDetailGrid.Controls.Add(grdData);
            pnlEditDetail.Controls.Add(pnlDetailGrid);
        }

        protected override void BindingDataSource()
        {
            base.BindingDataSource();
            BindDetailGrid(grdData, grdView);
        }

        protected override void SetModifyDetailTable(bool canModify) { grdView.OptionsBehavior.Editable = canModify; }

        protected virtual void DetailNewRecord(DataRow detailCurRow) { }
        protected virtual void DetailColumnChanged(DataRow detailCurRow, DataColumn currentColumn) { }
        protected virtual void DetailRowDeleted(DataRow detailCurRow) { }
        private protected override void OnDetailNewRecord(DataRow row) { DetailNewRecord(row); }
        private protected override void OnDetailColumnChanged(DataRow row, DataColumn column) { DetailColumnChanged(row, column); }
        private protected override void OnDetailRowDeleted(DataRow row) { DetailRowDeleted(row); }
    }
}
