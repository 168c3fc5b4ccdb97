// Stand-in for the ERP platform (FrmPUB): bill page of a stock bill: master, detail grid of materials and
// the size group (jxcSize) of the focused detail row (its DetailRow). See FrmBillBasePage for the order of
// the virtual calls; a MaterialCode typed into the grid calls GetMaterialInfo when its cell's edit ends, which the
// screen answers with EvaluateMaterial.
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace FrmPUB
{
    /// <summary>Bill page of stock bills (master, details, sizes).</summary>
    public class FrmBillBasePage_JXC : FrmBillBasePage
    {
        protected GridControl grdDetailBase = new GridControl { Dock = DockStyle.Fill, Name = "grdDetailBase" };
        protected GridView gvDetailBase = new GridView();
        protected StyleFormatCondition formatTable = new StyleFormatCondition();
        protected HK.Controls.SizeControl.BaseSizeGroup jxcSize = new HK.Controls.SizeControl.BaseSizeGroup { Dock = DockStyle.Bottom, Height = 130 };
        protected IList<string> materialWhere = new List<string>();
        protected bool CanChange = true, isEvaluate, materialIsChanged;
        protected string materialOldValue = "", materialIDOldValue = "";

        public FrmBillBasePage_JXC() { LayoutJXC(); }

        public FrmBillBasePage_JXC(string moduleCode) : base(moduleCode)
        {
            LayoutJXC();
            CreateDetailColumns(gvDetailBase);
            BindDetailGrid(grdDetailBase, gvDetailBase);
        }

        void LayoutJXC()
        {
            grdDetailBase.MainView = gvDetailBase;
            grdDetailBase.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gvDetailBase });
            gvDetailBase.GridControl = grdDetailBase;
            gvDetailBase.OptionsView.ShowGroupPanel = false;
            grdDetailBase.ContextMenuStrip = GridMenu;
            pnlEditDetail.Controls.Add(grdDetailBase);
            pnlEditDetail.Controls.Add(jxcSize);
        }

        protected override void BindingDataSource()
        {
            base.BindingDataSource();
            BindDetailGrid(grdDetailBase, gvDetailBase);
            if (objBill.SizeTable != null) jxcSize.SizeTable = objBill.SizeTable;
            // the size group follows the current detail row (focus, new row, reload)
            BindingManagerBase manager = objBill.DetailManagerPoint;
            if (manager != null && manager != sizeManager) { sizeManager = manager; manager.CurrentChanged += (s, e) => jxcSize.DetailRow = objBill.DetailCurDR; }
            jxcSize.DetailRow = objBill.DetailCurDR;
        }
        private BindingManagerBase sizeManager;

        protected override void SetModifyDetailTable(bool canModify) { gvDetailBase.OptionsBehavior.Editable = CanChange = canModify; }

        /// <summary>Row handle of the first row whose column has the value (-1: none).</summary>
        protected virtual int LocateRow(GridView gvControl, string sColumnName, string sColumnValue)
        {
            for (int i = 0; i < gvControl.RowCount; i++)
                if (string.Equals(gvControl.GetRowCellDisplayText(i, sColumnName), sColumnValue, System.StringComparison.OrdinalIgnoreCase)) return i;
            return -1;
        }

        /// <summary>Conditions on the materials a detail row may take (the session's company).</summary>
        protected void SetMaterialWhere()
        {
            materialWhere.Clear();
            materialWhere.Add(" and CompanyID = '" + FacPUB.SysParam.Company.Replace("'", "''") + "'");
        }

        /// <summary>Clears the size group after a material was not found.</summary>
        protected void EmptyMaterialInfo()
        {
            materialOldValue = materialIDOldValue = "";
            jxcSize.ClearEdit();
        }

        protected virtual void EvaluateMaterial(DataRowView currentDetailRow, DataRowView materialRow) { }
        protected virtual void DetailNewRecord(DataRow detailCurRow) { }
        protected virtual void DetailColumnChanged(DataRow detailCurRow, DataColumn currentColumn) { }
        private protected override void OnDetailRowFocused(DataRowView row) { jxcSize.DetailRow = row; }
        private protected override void OnDetailNewRecord(DataRow row) { DetailNewRecord(row); }
        private protected override void OnDetailColumnChanged(DataRow row, DataColumn column) { DetailColumnChanged(row, column); }
    }
}
