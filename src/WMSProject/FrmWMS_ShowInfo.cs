/*
 * Displays a grid of data for a bill supplied by the caller, chosen by a data type code. The
 * parameterized constructor stores the module code, the bill object and the type. Form_Load then
 * wires the buttons and, only for type "3", builds the sowing columns and binds the first table
 * returned by the bill's GetSowingStorerInfo operation. Any other type leaves the grid without
 * columns or data. The bottom buttons export the grid to a spreadsheet file or close the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using FacBill;
using CommonCls;
using FacPUB;
using System.Data.SqlClient;

namespace FrmWMS.WMSProject
{
    /// <summary>
    /// 信息浏览
    /// </summary>
    public partial class FrmWMS_ShowInfo : FrmPUB.FrmBase
    {
        /// <summary>
        /// Module code handed to the lookup setup for the storer editor.
        /// </summary>
        private string FormModuleCode { get; set; }
        /// <summary>
        /// Selects what Form_Load loads; only "3" is handled.
        /// </summary>
        string dataType = string.Empty;
        /// <summary>
        /// With the parameterless constructor this stays null and dataType stays empty, so
        /// Form_Load loads nothing.
        /// </summary>
        Fac_Bill_Base objBill = null;

        public FrmWMS_ShowInfo()
        {
            InitializeComponent();
        }

        public FrmWMS_ShowInfo(string moduleCode,Fac_Bill_Base _objBill,string _dataType)
        {
            InitializeComponent();
            objBill = _objBill;
            FormModuleCode = moduleCode;
            dataType = _dataType;
        }

        protected override void Form_Load(object sender, EventArgs e)
        {
            base.Form_Load(sender, e);
            // The click handlers are attached here rather than in the designer, so they exist only
            // once the form has loaded.
            BtnOutPut.Click += new EventHandler(BtnOutPut_Click);
            BtnClose.Click += new EventHandler(BtnClose_Click);
            
            if (dataType == "3")    //拣货单实际的货主
            {
                CreateGridColumn_Sowing();  //创建分货货主DataGridView列

                // The operation receives the company and the bill number; the columns created
                // above bind by field name to ExchangeObject, SourceBillNo and SowingStorerID in
                // the first returned table.
                grdDataInfo.DataSource = objBill.ExecEspecialOperate2("GetSowingStorerInfo", new string[] { FacPUB.SysParam.Company, objBill.BillNo }).Tables[0];
            }

            
        }

        #region -- 创建DataGridView的列 --
        /// <summary>
        /// 创建分货货主DataGridView列
        /// </summary>
        private void CreateGridColumn_Sowing()
        {
            gvDataInfo.OptionsView.ShowGroupPanel = false;
            gvDataInfo.OptionsMenu.EnableColumnMenu = false;
            gvDataInfo.OptionsMenu.EnableFooterMenu = false;
            gvDataInfo.OptionsView.ShowFooter = true;
            gvDataInfo.OptionsBehavior.Editable = true;
            gvDataInfo.OptionsView.ColumnAutoWidth = false;
            gvDataInfo.OptionsSelection.MultiSelect = false;

            // Clearing first means a repeated call rebuilds the columns instead of adding
            // duplicates.
            gvDataInfo.Columns.Clear();

            // 创建列
            gvDataInfo.Columns.Add(DevColumn.CreateColumn("text", "ExchangeObject", FrmWMS_GetRes.GetInfo("GTExchangeObject"), "ExchangeObject", 100, 0, 10, true));
            gvDataInfo.Columns.Add(DevColumn.CreateColumn("text", "SourceBillNo", FrmWMS_GetRes.GetInfo("GTSowingObject"), "SourceBillNo", 150, 0, 20, true));
            gvDataInfo.Columns.Add(DevColumn.CreateColumn("text", "SowingStorerID", FrmWMS_GetRes.GetInfo("GTSowingStorer"), "SowingStorerID", 100, 0, 25, false));

            //表头居中
            for (int i = 0; i < gvDataInfo.Columns.Count; i++)
            {
                gvDataInfo.Columns[i].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            }

            RepositoryItemGridLookUpEdit item1 = null;
            if (gvDataInfo.Columns["SizeID"] != null)
            {
                item1 = new RepositoryItemGridLookUpEdit();
                FrmPublic.SetLookUpEdit(FormModuleCode, "Size", item1, "SizeName", "SizeID", "SizeName", string.Empty, false);
                gvDataInfo.Columns["SizeID"].ColumnEdit = item1;
            }

            // The storer lookup is limited to the bill's StockID from the first master row, so the
            // master table must contain at least one row; single quotes in the ID are doubled to
            // keep the SQL literal intact.
            string strWhere = " StockID = '" + objBill.MastTable.Rows[0]["StockID"].ToString().Trim().Replace("'", "''") + "'" +" And StorerKind = '1' " + " And AllowUsed = 1 ";
            if (gvDataInfo.Columns["SowingStorerID"] != null)
            {
                item1 = new RepositoryItemGridLookUpEdit();
                // The lookup shows code and name but stores StorerID in the cell, which is the
                // column's own field.
                FrmPublic.SetLookUpEdit(FormModuleCode, "Storer", item1, "StorerCode;StorerName", "StorerID", "StorerCode", strWhere,true);
                gvDataInfo.Columns["SowingStorerID"].ColumnEdit = item1;

            }


        }


        #endregion
        /// <summary>
        ///  导出按钮事件
        /// </summary>
        void BtnOutPut_Click(object sender, EventArgs e)
        {
            // An empty grid exports nothing.
            if (gvDataInfo.RowCount == 0)
                return;
            // The server date is used, and its parts are not zero-padded: month 3 and day 5 append
            // "35" after the year digits.
            string date = SysParam.StaticServerShortDate.Year.ToString() +
                                    SysParam.StaticServerShortDate.Month.ToString() + SysParam.StaticServerShortDate.Day.ToString();
            // The file name is the window title followed by that date string.
            Common.ExportGridViewDataToXls2(gvDataInfo, this.Text + date);

        }

        /// <summary>
        /// 返回按钮事件
        /// </summary>
        void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
