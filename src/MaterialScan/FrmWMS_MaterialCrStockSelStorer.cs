/*
 * A two-list picker dialog: the left grid lists rows from a full data set that are not yet chosen,
 * the right grid lists the chosen rows, and buttons or double-clicks move rows between them. The
 * constructor stores the full table, the caller's selected table and a refresh delegate, and keeps
 * a snapshot of the selection that decides which rows count as already chosen. Refresh builds a
 * SQL condition fragment from the filter boxes and lookups, asks the delegate for a new full
 * table, rebuilds the left list against the snapshot and resets the right list to that snapshot.
 * After OK the caller reads the result through DtSelected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;

using LANDERA.Controls;
using CommonCls;
using FrmPUB;
using FacPUB;
using FacSYS;
using FacBill;
using FacBillExpand;
using System.Data.Common;

namespace FrmWMS.MaterialScan
{
    /// <summary>
    /// Overrides the FrmBase lookup hooks so that sub-area lookups are narrowed to the current
    /// stock, and overrides its close and cleanup hooks to release the working tables.
    /// </summary>
    public class FrmWMS_MaterialCrStockSelStorer : FrmPUB.FrmBase
    {
        DevExpress.XtraEditors.PanelControl panelControl5;
        SimpleButton BtnCancle;
        SimpleButton BtnSure;
        DevExpress.XtraEditors.PanelControl panelControl4;
        SimpleButton BtnRefresh;
        TextEdit txtNameField;
        TextEdit txtCodeField;
        LabelControl lblNameField;
        LabelControl lblCodeField;
        PanelControl pnlRight;
        PanelControl pnlMid;
        PanelControl pnlLeft;
        SimpleButton btnRtoLAll;
        SimpleButton btnRtoLSingle;
        SimpleButton btnLtoRAll;
        SimpleButton btnLtoRSingle;
        DevExpress.XtraGrid.GridControl grdSelected;
        DevExpress.XtraGrid.Views.Grid.GridView gvSelected;
        DevExpress.XtraGrid.GridControl grdUnSelect;
        DevExpress.XtraGrid.Views.Grid.GridView gvUnSelect;
        ImageList imageList1;
        private DevExpress.XtraEditors.XtraScrollableControl pnlMain;
        private DevExpress.XtraLayout.LayoutControl lacMain;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem laiRight;
        private DevExpress.XtraLayout.LayoutControlItem laiLeft;
        private DevExpress.XtraLayout.LayoutControlItem laiTop;
        private DevExpress.XtraLayout.LayoutControlItem laiBottom;
        private DevExpress.XtraLayout.LayoutControlItem laiMid;
        private DevExpress.XtraEditors.LabelControl lblSubArea;
        private LANDERA.Controls.PopupLookUpEdit pluSubArea;
        private LANDERA.Controls.PopupLookUpEdit pluExtentCode;
        private DevExpress.XtraEditors.LabelControl lblExtentCode;

        /// <summary>
        /// selectFields needs at least three names (key, code, name) and selectFieldTitles at least
        /// two titles. Those three columns must be string-typed in both tables, because the join
        /// below reads them with Field&lt;string&gt;.
        /// </summary>
        public FrmWMS_MaterialCrStockSelStorer(DataTable dtAllData, DataTable dtSelectedData, string[] selectFields, string[] selectFieldTitles,
                Func<string, DataTable> RefreshFunc,string _stockID,string ModuleCode)
        {
            InitializeComponent();
            gvSelected.DoubleClick += new System.EventHandler(this.gvSelected_DoubleClick);
            gvUnSelect.DoubleClick += new System.EventHandler(this.gvUnSelect_DoubleClick);
            grdSelected.DoubleClick += new System.EventHandler(this.grdSelected_DoubleClick);
            grdUnSelect.DoubleClick += new System.EventHandler(this.grdUnSelect_DoubleClick);
            this.RefreshFunction = RefreshFunc;
            this.dtAll = dtAllData;
            this.StockID = _stockID;
            BillModuleCode = ModuleCode;
            //明细初始化
            this.dtUnSelect = dtSelectedData.Clone();
            // This is the caller's own table, not a copy, so moves made before the first refresh
            // change it directly.
            this.dtSelected = dtSelectedData;
            //备份一次
            this.dtSelectedCopy = dtSelectedData.Copy();
            this.dtSelectedCopy.AcceptChanges();
            //字段记录
            KeyField = selectFields[0];
            CodeField = selectFields[1];
            NameField = selectFields[2];
            this.lblCodeField.Text = selectFieldTitles[0];
            this.lblNameField.Text = selectFieldTitles[1];
            //设置位置
            Point pCode = this.lblCodeField.Location;
            pCode.X = pCode.X + this.lblCodeField.Size.Width + 10;
            pCode.Y = pCode.Y - 3;
            this.txtCodeField.Location = pCode;

            Point pName = this.lblNameField.Location;
            pName.X = pName.X + this.lblNameField.Size.Width + 10;
            pName.Y = pName.Y - 3;
            this.txtNameField.Location = pName;

            // Must run after dtAll, dtSelectedCopy and the three field names are set, since the
            // join reads all of them.
            InitUnSelectedData();

            this.Text = FrmGetRes.GetInfo("formSelectSource");

            this.BtnRefresh.Text = FrmGetRes.GetInfo("formBaseBtn5") + "(F5)";
            this.BtnSure.Text = FrmGetRes.GetInfo("formBaseBtn1");
            this.BtnCancle.Text = FrmGetRes.GetInfo("formBaseBtn2");

            // Needs CodeField and NameField already assigned; the columns bind by those names.
            CreateGrid(selectFieldTitles);
            BindingSource();
            txtCodeField.Focus();
            pluSubArea.Visible = false;
            lblSubArea.Visible = false;
            pluExtentCode.Visible = false;
            lblExtentCode.Visible = false;
            // The module code is compared case-insensitively and picks one of three filter setups:
            // a stock lookup for the group mode, no area filters for the shop mode, and sub-area
            // plus extent-code lookups otherwise.
            if (ModuleCode.ToUpper() == "WMS_BatchSelPersGroup".ToUpper())
            {
                // Prefills the stock lookup from the current scan parameters so the automatic
                // refresh below is already limited to that stock.
                FrmWMSPublic.BindStock(pluSubArea);
                pluSubArea.Location = new Point(txtCodeField.Location.X, pluSubArea.Location.Y);
                pluSubArea.IDValue = WMS_ScanParam.StockID;
                pluSubArea.CodeValue = WMS_ScanParam.StockCode;
                pluSubArea.NameValue = WMS_ScanParam.StockName;
                lblSubArea.Text = FrmWMS_GetRes.GetInfo("WMS_BatchSelPersGroup4");
                pluSubArea.Visible = true;
                lblSubArea.Visible = true;
                // Sender and args are not used by the handler, so passing null is enough.
                this.BtnRefresh_Click(null, null);
            }
            else if (ModuleCode.ToUpper() == "WMS_BatchSelShopToExp".ToUpper())
            {
                this.BtnRefresh_Click(null, null);
            }
            else
            {
                pluSubArea.Visible = true;
                lblSubArea.Visible = true;
                pluExtentCode.Visible = true;
                lblExtentCode.Visible = true;
                // The sub-area lookup only offers areas of the current StockID; EscapeSql doubles
                // any quote in the ID.
                HKControlBind.BindingPopupLookUpEdit(pluSubArea, "SubAreaID", "SubAreaCode", "SubAreaName", "Wms_Bas_SubArea", " StockID = '" + EscapeSql(StockID) + "'", "", "100;100", "SubAreaCode;SubAreaName",
                    Wordbook.GetSingleTitle("Wms_Bas_SubArea", "SubAreaCode;SubAreaName"), "SubAreaID", "SubAreaCode", "SubAreaName", true, "0", null, null,
                    false, this.plu_LookUpOpen, this.plu_LookUpRefresh, this.plu_LookUpOpenBase, true);
                pluSubArea.Location = new Point(txtCodeField.Location.X, pluSubArea.Location.Y);
                HKControlBind.BindBC_EvaState(pluExtentCode, null, null, "StateFixFlag = 'ExtentCode' and StateID in (0,1)", true, "0",
                    this.plu_LookUpOpen, this.plu_LookUpRefresh, this.plu_LookUpOpenBase);
                pluExtentCode.Location = new Point(txtNameField.Location.X, pluExtentCode.Location.Y);
                // When no state row with StateID 1 exists, no automatic refresh runs and the grids
                // show only what was built from dtAllData.
                DataTable dt = LookUpData.GetBaseData("", "SysState", "StateFixFlag = 'ExtentCode' and StateID = 1 ");
                if(dt.Rows.Count > 0)
                {
                    pluExtentCode.IDValue = dt.Rows[0]["StateType"].ToString();
                    pluExtentCode.CodeValue = dt.Rows[0]["StateType"].ToString();
                    // The name column is picked by prefixing the system language to "StateName".
                    pluExtentCode.NameValue = dt.Rows[0][SysParam.SystemLanguage+"StateName"].ToString();
                    this.BtnRefresh_Click(null, null);
                }
            }

        }

        private DataTable dtSelected = null;
        private DataTable dtUnSelect = null;
        private DataTable dtAll = null;
        private DataTable dtSelectedCopy = null;
        private string KeyField = string.Empty;
        private string CodeField = string.Empty;
        private string NameField = string.Empty;
        private string stockID = string.Empty;
        private string BillModuleCode = string.Empty;
        //选择数据集
        public DataTable DtSelected
        {
            get { return this.dtSelected; }
        }
        public string StockID
        {
            get { return this.stockID; }
            set { this.stockID = value; }
        }
        private Func<string, DataTable> RefreshFunction = null;

        #region 方法

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal: O'Brien becomes
        /// O''Brien. Null is returned unchanged.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Replaces the selection and its snapshot and rebinds the grids. dtUnSelect is left as it
        /// is, so the left list is only rebuilt against the new snapshot on the next refresh.
        /// </summary>
        public void InitSelectData(DataTable dtSelectedData)
        {
            this.dtSelected = dtSelectedData;
            this.dtSelectedCopy = dtSelectedData.Copy();
            this.dtSelectedCopy.AcceptChanges();
            BindingSource();
        }
        //初始化数据--非选择数据集
        private void InitUnSelectedData()
        {
            // Clear removes rows but keeps the columns, so the table can be refilled.
            if (dtUnSelect != null) dtUnSelect.Clear();

            // A left outer join from the full table to the snapshot on the key; IsNull is true
            // when no snapshot row has that key, which makes this an anti-join. Example: full keys
            // A, B, C with snapshot key B give A and C. It compares against the snapshot, not the
            // current right list.
            var joinData = from all in dtAll.AsEnumerable()
                           join selected in dtSelectedCopy.AsEnumerable()
                           on all.Field<string>(KeyField) equals selected.Field<string>(KeyField) into allJoinData
                           from allJoinItem in allJoinData.DefaultIfEmpty()
                           select new
                           {
                               KeyFieldValue = all.Field<string>(KeyField),
                               CodeFieldValue = all.Field<string>(CodeField),
                               NameFieldValue = all.Field<string>(NameField),
                               IsNull = allJoinItem == null
                           };
            DataRow tmpRow = null;
            // Only the key, code and name values are copied. Any other columns of dtUnSelect stay
            // empty for these rows.
            joinData.Where(item => item.IsNull).ToList().ForEach(row =>
                        {
                            tmpRow = dtUnSelect.NewRow();
                            tmpRow[KeyField] = row.KeyFieldValue;
                            tmpRow[CodeField] = row.CodeFieldValue;
                            tmpRow[NameField] = row.NameFieldValue;
                            dtUnSelect.Rows.Add(tmpRow);
                        });

            // Marks the rebuilt rows Unchanged so later moves start from a clean state.
            dtUnSelect.AcceptChanges();
        }
        //绑定
        private void BindingSource()
        {
            // The grids hold references to the tables, so this must be called again whenever
            // dtSelected or dtUnSelect is replaced.
            this.grdUnSelect.DataSource = dtUnSelect;
            this.grdSelected.DataSource = dtSelected;
        }
        //创建字段列
        private void CreateGrid(string[] showTitles)
        {
            // Both grids show the same two columns, code and name, titled with the first two
            // entries of showTitles.
            gvUnSelect.Columns.Add(DevColumn.CreateColumn("text", CodeField, showTitles[0], CodeField, 80, 0, 5, true)); ;
            gvUnSelect.Columns.Add(DevColumn.CreateColumn("text", NameField, showTitles[1], NameField, 150, 0, 15, true));
            gvSelected.Columns.Add(DevColumn.CreateColumn("text", CodeField, showTitles[0], CodeField, 80, 0, 5, true)); ;
            gvSelected.Columns.Add(DevColumn.CreateColumn("text", NameField, showTitles[1], NameField, 150, 0, 15, true));
        }

        #endregion

        //刷新
        private void BtnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                // Every clause starts with "and", so RefreshFunction must append the fragment to a
                // condition of its own. Code text A01 with CodeField ShopCode gives " and ShopCode
                // like '%A01%' ".
                string strWhere = string.Empty;
                if (this.txtCodeField.Text.Trim() != string.Empty)
                    strWhere = " and " + CodeField + " like '%" + EscapeSql(txtCodeField.Text.Trim()) + "%' ";

                if (this.txtNameField.Text.Trim() != string.Empty)
                {
                    strWhere += " And " + NameField + " like '%" + EscapeSql(this.txtNameField.Text.Trim()) + "%' ";
                }
                // The same three modes as in the constructor: the group mode filters by stock, the
                // shop mode adds no area clause, and the default mode filters by sub-area and
                // extent code.
                if (BillModuleCode.ToUpper() == "WMS_BatchSelPersGroup".ToUpper())////分区人员明细
                {
                    if (pluSubArea.IdTextEdit.Text.Trim() != string.Empty)
                    {
                        // WhereValue is placed directly inside the IN list in the form the lookup
                        // control returns it.
                        strWhere += " and PerStockID in (" + pluSubArea.WhereValue + ") ";
                    }
                }
                else if (BillModuleCode.ToUpper() == "WMS_BatchSelShopToExp".ToUpper())////条码扫描-配送部门 
                {
                    
                }
                else
                {
                    if (pluSubArea.IdTextEdit.Text.Trim() != string.Empty)
                    {
                        strWhere += " and SubAreaID in (" + pluSubArea.WhereValue + ") ";
                    }
                    if (pluExtentCode.IdTextEdit.Text.Trim() != string.Empty)
                    {
                        strWhere += " and ExtentCode in (" + pluExtentCode.WhereValue + ") ";
                    }
                }
                // The old full table is released before it is replaced. If anything in the try
                // block throws, the catch shows the message and the grids keep their last binding.
                if (dtAll != null) dtAll.Dispose();
                dtAll = RefreshFunction(strWhere);
                InitUnSelectedData();
                // The right list is reset to a fresh copy of the snapshot, so moves made since
                // opening are dropped. From here on dtSelected is no longer the caller's table,
                // which is why callers read DtSelected.
                dtSelected = dtSelectedCopy.Copy();
                BindingSource();
            }
            catch (Exception ex)
            {
                HKMessageBox.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }
        /// <summary>
        /// 左移一条
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLtoRSingle_Click(object sender, EventArgs e)
        {
            // DefaultView.Count reflects the rows the view can show, so an empty left list does
            // nothing.
            if (dtUnSelect == null || dtUnSelect.DefaultView.Count == 0)
                return;

            // Each removal shifts later rows up by one, so the i-th handle is reduced by i.
            // Selected handles 2 and 5 remove row 2 first, then the former row 5, now at 4. This
            // arithmetic assumes the handles come in ascending order.
            int[] srcRowHandles = gvUnSelect.GetSelectedRows();
            int selectedIndex = 0;
            for (int i = 0; i < srcRowHandles.Length; i++)
            {
                DataRow dr = gvUnSelect.GetDataRow(srcRowHandles[i] - i);
                selectedIndex = srcRowHandles[i] - i;
                DataRow drToAdd = dtSelected.NewRow();
                FacPublic.CopyDataRow(dr, drToAdd);
                dtSelected.Rows.Add(drToAdd);
                dtUnSelect.Rows.Remove(dr);
            }
            // Reselects the row now at the last removed position, or the one before it when that
            // position is past the end. With 3 rows left after removal at index 2, index 1 is
            // selected… wait, RowCount 2 is less than 3, so index 1 is selected.
            if (gvUnSelect.RowCount > 0)
            {
                if (gvUnSelect.RowCount >= selectedIndex + 1)
                    gvUnSelect.SelectRow(selectedIndex);
                else
                    gvUnSelect.SelectRow(selectedIndex - 1);
            }
            // Accepting on both tables keeps every row Unchanged after a move, matching the state
            // the rebuild produces.
            dtSelected.AcceptChanges();
            dtUnSelect.AcceptChanges();
        }
        /// <summary>
        /// 左移全部
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLtoRAll_Click(object sender, EventArgs e)
        {
            if (dtUnSelect == null || dtUnSelect.DefaultView.Count == 0)
                return;
            // Selects every visible row so the single-move handler moves them all in one pass.
            gvUnSelect.SelectAll();
            this.btnLtoRSingle_Click(sender, e);
        }
        /// <summary>
        /// 右移一条
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRtoLSingle_Click(object sender, EventArgs e)
        {
            // Mirror of btnLtoRSingle_Click, from the right list back to the left, with the same
            // handle shift and reselection rules.
            if (dtSelected == null || dtSelected.DefaultView.Count == 0)
                return;
            int[] srcRowHandles = gvSelected.GetSelectedRows();
            int selectedIndex = 0;
            for (int i = 0; i < srcRowHandles.Length; i++)
            {
                DataRow dr = gvSelected.GetDataRow(srcRowHandles[i] - i);
                selectedIndex = srcRowHandles[i] - i;
                DataRow drToAdd = dtUnSelect.NewRow();
                FacPublic.CopyDataRow(dr, drToAdd);
                dtUnSelect.Rows.Add(drToAdd);
                dtSelected.Rows.Remove(dr);
            }
            if (gvSelected.RowCount > 0)
            {
                if (gvSelected.RowCount >= selectedIndex + 1)
                    gvSelected.SelectRow(selectedIndex);
                else
                    gvSelected.SelectRow(selectedIndex - 1);
            }
            dtSelected.AcceptChanges();
            dtUnSelect.AcceptChanges();
        }
        /// <summary>
        /// 右移全部
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRtoLAll_Click(object sender, EventArgs e)
        {
            if (dtSelected == null || dtSelected.DefaultView.Count == 0)
                return;
            // Selects every row of the right list, then reuses the single-move path to move them
            // all back.
            gvSelected.SelectAll();
            this.btnRtoLSingle_Click(sender, e);

        }
        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnCancle_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a form shown with ShowDialog and reports Cancel to the
            // caller.
            this.DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// 确定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnSure_Click(object sender, EventArgs e)
        {
            // Reports OK; the caller then takes the chosen rows from DtSelected.
            this.DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// Left empty; double-click moves are handled by the grid-control handlers below.
        /// </summary>
        private void gvUnSelect_DoubleClick(object sender, EventArgs e)
        {
        }
        private void gvSelected_DoubleClick(object sender, EventArgs e)
        {
        }
        private void grdUnSelect_DoubleClick(object sender, EventArgs e)
        {
            // Hit-testing at the mouse position means only a double-click on a data row moves it,
            // while clicks on headers or empty space are ignored.
            Point p = grdUnSelect.PointToClient(Control.MousePosition);
            GridHitInfo info = gvUnSelect.CalcHitInfo(p);
            if (info.InRow  || info.InRowCell)
            {
                btnLtoRSingle_Click(sender, e);
            }
        }
        /// <summary>
        /// Same hit test for the right grid; a row double-click moves the selected rows back to the
        /// left.
        /// </summary>
        private void grdSelected_DoubleClick(object sender, EventArgs e)
        {
            Point p = grdSelected.PointToClient(Control.MousePosition);
            GridHitInfo info = gvSelected.CalcHitInfo(p);
            if (info.InRow || info.InRowCell)
            {
                btnRtoLSingle_Click(sender, e);
            }
        }

        /// <summary>
        /// KeyPreview is on, so F5 reaches the form even while a grid or text box has focus.
        /// </summary>
        private void Form_KeyUp(object sender, KeyEventArgs e)
        {
            //刷新
            if (e.KeyCode == Keys.F5)
            {
                this.BtnRefresh_Click(null, null);
            }
        }

        /// <summary>
        /// Releases the working tables through DisposeCustom on close, then forces a garbage
        /// collection.
        /// </summary>
        protected override void FrmBase_FormClosed(object sender, FormClosedEventArgs e)
        {
            DisposeCustom();
            GC.Collect();
        }
        /// <summary>
        /// Disposes the snapshot, the left table and the full table. dtSelected is left alone
        /// because it may be the caller's table and is handed out through DtSelected.
        /// </summary>
        protected override void DisposeCustom()
        {
            base.DisposeCustom();
            if (dtSelectedCopy != null) dtSelectedCopy.Dispose();
            if (dtUnSelect != null) dtUnSelect.Dispose();
            if (dtAll != null) dtAll.Dispose();
        }

        /// <summary>
        /// Stores the current ID in PluOldValue, then loads the lookup data. For sub-area and
        /// passway lookups the filter is narrowed to StockID when one is set.
        /// </summary>
        protected override void plu_LookUpOpen(object sender, EventArgs e)
        {
            PopupLookUpEdit plu = (PopupLookUpEdit)sender;
            PluOldValue = plu.IDValue.Trim();
            if (plu.DataModuleCode.ToUpper() == "Wms_Bas_Passway".ToUpper() || plu.DataModuleCode.ToUpper() == "Wms_Bas_SubArea".ToUpper())
            {
                if (!string.IsNullOrEmpty(StockID))
                {
                    plu.DataFilter = " StockID  = '" + EscapeSql(StockID) + "'";
                }
                plu.DataSource = HKEMLookUpData.GetBaseData("", plu.DataModuleCode, plu.DataFilter);
            }
            else
            {
                plu.DataSource = HKEMLookUpData.GetBaseData("", plu.DataModuleCode, plu.DataFilter);
            }
        }

        protected override void plu_LookUpRefresh(object sender, EventArgs e)
        {
            PopupLookUpEdit plu = (PopupLookUpEdit)sender;
            // Clears the cached base data for this module first, so the reload below fetches fresh
            // rows.
            BaseData.SetBaseData(plu.DataModuleCode, null);
            if (plu.DataModuleCode.ToUpper() == "Wms_Bas_Passway".ToUpper() || plu.DataModuleCode.ToUpper() == "Wms_Bas_SubArea".ToUpper())
            {
                if (!string.IsNullOrEmpty(StockID))
                {
                    plu.DataFilter = " StockID  = '" + EscapeSql(StockID) + "'";
                }
                plu.DataSource = HKEMLookUpData.GetBaseData("", plu.DataModuleCode, plu.DataFilter);
            }
            else
            {
                plu.DataSource = HKEMLookUpData.GetBaseData("", plu.DataModuleCode, plu.DataFilter);
            }
        }

        /// <summary>
        /// Only passes the call on to the base implementation.
        /// </summary>
        protected override void plu_LookUpOpenBase(object sender, EventArgs e)
        {
            base.plu_LookUpOpenBase(sender, e);
        }
        #region 自动生成代码
        /// <summary>
        /// 完全自动生成的代码
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWMS_MaterialCrStockSelStorer));
            this.pnlMain = new DevExpress.XtraEditors.XtraScrollableControl();
            this.lacMain = new DevExpress.XtraLayout.LayoutControl();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.BtnCancle = new DevExpress.XtraEditors.SimpleButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.BtnSure = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.pluExtentCode = new LANDERA.Controls.PopupLookUpEdit();
            this.lblExtentCode = new DevExpress.XtraEditors.LabelControl();
            this.pluSubArea = new LANDERA.Controls.PopupLookUpEdit();
            this.lblSubArea = new DevExpress.XtraEditors.LabelControl();
            this.BtnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.txtNameField = new DevExpress.XtraEditors.TextEdit();
            this.txtCodeField = new DevExpress.XtraEditors.TextEdit();
            this.lblNameField = new DevExpress.XtraEditors.LabelControl();
            this.lblCodeField = new DevExpress.XtraEditors.LabelControl();
            this.pnlMid = new DevExpress.XtraEditors.PanelControl();
            this.btnRtoLAll = new DevExpress.XtraEditors.SimpleButton();
            this.btnRtoLSingle = new DevExpress.XtraEditors.SimpleButton();
            this.btnLtoRAll = new DevExpress.XtraEditors.SimpleButton();
            this.btnLtoRSingle = new DevExpress.XtraEditors.SimpleButton();
            this.pnlLeft = new DevExpress.XtraEditors.PanelControl();
            this.grdUnSelect = new DevExpress.XtraGrid.GridControl();
            this.gvUnSelect = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pnlRight = new DevExpress.XtraEditors.PanelControl();
            this.grdSelected = new DevExpress.XtraGrid.GridControl();
            this.gvSelected = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.laiRight = new DevExpress.XtraLayout.LayoutControlItem();
            this.laiLeft = new DevExpress.XtraLayout.LayoutControlItem();
            this.laiTop = new DevExpress.XtraLayout.LayoutControlItem();
            this.laiBottom = new DevExpress.XtraLayout.LayoutControlItem();
            this.laiMid = new DevExpress.XtraLayout.LayoutControlItem();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lacMain)).BeginInit();
            this.lacMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
            this.panelControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNameField.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCodeField.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMid)).BeginInit();
            this.pnlMid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlLeft)).BeginInit();
            this.pnlLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdUnSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvUnSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlRight)).BeginInit();
            this.pnlRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSelected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSelected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laiRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laiLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laiTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laiBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laiMid)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.lacMain);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(688, 430);
            this.pnlMain.TabIndex = 0;
            // 
            // lacMain
            // 
            this.lacMain.Controls.Add(this.panelControl5);
            this.lacMain.Controls.Add(this.panelControl4);
            this.lacMain.Controls.Add(this.pnlMid);
            this.lacMain.Controls.Add(this.pnlLeft);
            this.lacMain.Controls.Add(this.pnlRight);
            this.lacMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lacMain.Location = new System.Drawing.Point(0, 0);
            this.lacMain.Name = "lacMain";
            this.lacMain.Root = this.layoutControlGroup1;
            this.lacMain.Size = new System.Drawing.Size(688, 430);
            this.lacMain.TabIndex = 0;
            this.lacMain.Text = "layoutControl1";
            // 
            // panelControl5
            // 
            this.panelControl5.Controls.Add(this.BtnCancle);
            this.panelControl5.Controls.Add(this.BtnSure);
            this.panelControl5.Location = new System.Drawing.Point(6, 388);
            this.panelControl5.Name = "panelControl5";
            this.panelControl5.Size = new System.Drawing.Size(676, 36);
            this.panelControl5.TabIndex = 7;
            // 
            // BtnCancle
            // 
            this.BtnCancle.ImageIndex = 26;
            this.BtnCancle.ImageList = this.imageList1;
            this.BtnCancle.Location = new System.Drawing.Point(582, 6);
            this.BtnCancle.Name = "BtnCancle";
            this.BtnCancle.Size = new System.Drawing.Size(75, 22);
            this.BtnCancle.TabIndex = 6;
            this.BtnCancle.Text = "取消";
            this.BtnCancle.Click += new System.EventHandler(this.BtnCancle_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "0-返回.ico");
            this.imageList1.Images.SetKeyName(1, "1-首笔.ico");
            this.imageList1.Images.SetKeyName(2, "2-上一笔.ico");
            this.imageList1.Images.SetKeyName(3, "3-下一笔.ico");
            this.imageList1.Images.SetKeyName(4, "4-末笔.ico");
            this.imageList1.Images.SetKeyName(5, "5-定位.ico");
            this.imageList1.Images.SetKeyName(6, "6-查询.ico");
            this.imageList1.Images.SetKeyName(7, "7-刷新.ico");
            this.imageList1.Images.SetKeyName(8, "8-打印.ico");
            this.imageList1.Images.SetKeyName(9, "9-导出.ico");
            this.imageList1.Images.SetKeyName(10, "10-新增.ico");
            this.imageList1.Images.SetKeyName(11, "11-修改.ico");
            this.imageList1.Images.SetKeyName(12, "12-复制.ico");
            this.imageList1.Images.SetKeyName(13, "13-删除.ico");
            this.imageList1.Images.SetKeyName(14, "14-大保存.ico");
            this.imageList1.Images.SetKeyName(15, "15-大取消.ico");
            this.imageList1.Images.SetKeyName(16, "16-审核.ico");
            this.imageList1.Images.SetKeyName(17, "17-帮助.ico");
            this.imageList1.Images.SetKeyName(18, "18-作废.ico");
            this.imageList1.Images.SetKeyName(19, "19-终止.ico");
            this.imageList1.Images.SetKeyName(20, "20-联查.ico");
            this.imageList1.Images.SetKeyName(21, "21-流转.ico");
            this.imageList1.Images.SetKeyName(22, "22-批审.ico");
            this.imageList1.Images.SetKeyName(23, "23-调入.ico");
            this.imageList1.Images.SetKeyName(24, "24-启动界面选项.ico");
            this.imageList1.Images.SetKeyName(25, "25-确定.ico");
            this.imageList1.Images.SetKeyName(26, "26-取消.ico");
            this.imageList1.Images.SetKeyName(27, "27-小保存.ico");
            this.imageList1.Images.SetKeyName(28, "28-小另存为.ico");
            this.imageList1.Images.SetKeyName(29, "29-小导出数据.ico");
            this.imageList1.Images.SetKeyName(30, "30-小导入数据类.ico");
            this.imageList1.Images.SetKeyName(31, "31-增加一条明细.ico");
            this.imageList1.Images.SetKeyName(32, "32-减少一条明细.ico");
            this.imageList1.Images.SetKeyName(33, "33-启用代审.ico");
            this.imageList1.Images.SetKeyName(34, "34-停用代审.ico");
            this.imageList1.Images.SetKeyName(35, "35取消货号设定.ico");
            this.imageList1.Images.SetKeyName(36, "36-按客户批量取消.ico");
            this.imageList1.Images.SetKeyName(37, "37-选择单据类.ico");
            this.imageList1.Images.SetKeyName(38, "38-未交单据类.ico");
            this.imageList1.Images.SetKeyName(39, "39-入库采购类.ico");
            this.imageList1.Images.SetKeyName(40, "40-有关钱的查询类.ico");
            this.imageList1.Images.SetKeyName(41, "41-库存查询类.ico");
            this.imageList1.Images.SetKeyName(42, "42-统一非货币类.ico");
            this.imageList1.Images.SetKeyName(43, "43-统一货币类.ico");
            this.imageList1.Images.SetKeyName(44, "44-显示图片.ico");
            this.imageList1.Images.SetKeyName(45, "45尺码明细.ico");
            this.imageList1.Images.SetKeyName(46, "46-条码.ico");
            this.imageList1.Images.SetKeyName(47, "47-从右向左选择全部.ico");
            this.imageList1.Images.SetKeyName(48, "48从右向左选择一条.ico");
            this.imageList1.Images.SetKeyName(49, "49-从左向右选择一条.ico");
            this.imageList1.Images.SetKeyName(50, "50-从左向右选择全部.ico");
            this.imageList1.Images.SetKeyName(51, "51-上一步.ico");
            this.imageList1.Images.SetKeyName(52, "52-下一步.ico");
            this.imageList1.Images.SetKeyName(53, "53-向上排序.ico");
            this.imageList1.Images.SetKeyName(54, "54-向下排序.ico");
            this.imageList1.Images.SetKeyName(55, "55-全选.ico");
            this.imageList1.Images.SetKeyName(56, "56-反选.ico");
            this.imageList1.Images.SetKeyName(57, "57-全消.ico");
            this.imageList1.Images.SetKeyName(58, "58-角色分配.ico");
            this.imageList1.Images.SetKeyName(59, "59角色信任.ico");
            this.imageList1.Images.SetKeyName(60, "60关联用户.ico");
            this.imageList1.Images.SetKeyName(61, "61委派.ico");
            this.imageList1.Images.SetKeyName(62, "62组织.ico");
            this.imageList1.Images.SetKeyName(63, "");
            this.imageList1.Images.SetKeyName(64, "");
            this.imageList1.Images.SetKeyName(65, "");
            this.imageList1.Images.SetKeyName(66, "");
            this.imageList1.Images.SetKeyName(67, "");
            this.imageList1.Images.SetKeyName(68, "");
            this.imageList1.Images.SetKeyName(69, "");
            this.imageList1.Images.SetKeyName(70, "");
            this.imageList1.Images.SetKeyName(71, "");
            this.imageList1.Images.SetKeyName(72, "");
            this.imageList1.Images.SetKeyName(73, "");
            this.imageList1.Images.SetKeyName(74, "");
            this.imageList1.Images.SetKeyName(75, "");
            this.imageList1.Images.SetKeyName(76, "");
            this.imageList1.Images.SetKeyName(77, "");
            this.imageList1.Images.SetKeyName(78, "");
            this.imageList1.Images.SetKeyName(79, "");
            this.imageList1.Images.SetKeyName(80, "");
            this.imageList1.Images.SetKeyName(81, "");
            this.imageList1.Images.SetKeyName(82, "");
            this.imageList1.Images.SetKeyName(83, "");
            // 
            // BtnSure
            // 
            this.BtnSure.ImageIndex = 25;
            this.BtnSure.ImageList = this.imageList1;
            this.BtnSure.Location = new System.Drawing.Point(501, 6);
            this.BtnSure.Name = "BtnSure";
            this.BtnSure.Size = new System.Drawing.Size(75, 22);
            this.BtnSure.TabIndex = 5;
            this.BtnSure.Text = "确定";
            this.BtnSure.Click += new System.EventHandler(this.BtnSure_Click);
            // 
            // panelControl4
            // 
            this.panelControl4.Controls.Add(this.pluExtentCode);
            this.panelControl4.Controls.Add(this.lblExtentCode);
            this.panelControl4.Controls.Add(this.pluSubArea);
            this.panelControl4.Controls.Add(this.lblSubArea);
            this.panelControl4.Controls.Add(this.BtnRefresh);
            this.panelControl4.Controls.Add(this.txtNameField);
            this.panelControl4.Controls.Add(this.txtCodeField);
            this.panelControl4.Controls.Add(this.lblNameField);
            this.panelControl4.Controls.Add(this.lblCodeField);
            this.panelControl4.Location = new System.Drawing.Point(6, 6);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(676, 60);
            this.panelControl4.TabIndex = 6;
            // 
            // pluExtentCode
            // 
            this.pluExtentCode.AllwaysCreateNode = false;
            this.pluExtentCode.BindCodeField = "";
            this.pluExtentCode.BindIDField = "";
            this.pluExtentCode.BindNameField = "";
            this.pluExtentCode.Caption = "";
            this.pluExtentCode.CodeField = "";
            this.pluExtentCode.CodeFieldWidth = 0;
            this.pluExtentCode.CodeValue = "";
            this.pluExtentCode.ColumnWidthList = "";
            this.pluExtentCode.ControlSelectType = "0";
            this.pluExtentCode.DataFilter = "";
            this.pluExtentCode.DataModuleCode = "";
            this.pluExtentCode.DataSource = null;
            this.pluExtentCode.DetailField = "";
            this.pluExtentCode.DisplayPanelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pluExtentCode.FilterCondition = "";
            this.pluExtentCode.FormModuleCode = "";
            this.pluExtentCode.FormTitle = "";
            this.pluExtentCode.IDField = "";
            this.pluExtentCode.IDValue = "";
            this.pluExtentCode.IsAppendCaption = true;
            this.pluExtentCode.IsExpandAll = true;
            this.pluExtentCode.IsOnlyDetail = false;
            this.pluExtentCode.IsOnlySearchWithStart = false;
            this.pluExtentCode.Location = new System.Drawing.Point(349, 32);
            this.pluExtentCode.MaxLength = 0;
            this.pluExtentCode.MoreSelect = false;
            this.pluExtentCode.Name = "pluExtentCode";
            this.pluExtentCode.NameField = "";
            this.pluExtentCode.NameValue = "";
            this.pluExtentCode.ParentID = "";
            this.pluExtentCode.ReadOnly = false;
            this.pluExtentCode.RootCode = "";
            this.pluExtentCode.RootTitle = "";
            this.pluExtentCode.ShowCodeField = false;
            this.pluExtentCode.ShowFieldList = "";
            this.pluExtentCode.ShowTitleList = "";
            this.pluExtentCode.Size = new System.Drawing.Size(133, 21);
            this.pluExtentCode.SourceBindPoint = null;
            this.pluExtentCode.SourceBindView = null;
            this.pluExtentCode.SplitSymbol = ",";
            this.pluExtentCode.SubRecordField = "";
            this.pluExtentCode.TabIndex = 8;
            this.pluExtentCode.TextCodeReadOnly = true;
            this.pluExtentCode.TextReadOnly = true;
            // 
            // lblExtentCode
            // 
            this.lblExtentCode.Location = new System.Drawing.Point(257, 35);
            this.lblExtentCode.Name = "lblExtentCode";
            this.lblExtentCode.Size = new System.Drawing.Size(48, 14);
            this.lblExtentCode.TabIndex = 7;
            this.lblExtentCode.Text = "区域类型";
            // 
            // pluSubArea
            // 
            this.pluSubArea.AllwaysCreateNode = false;
            this.pluSubArea.BindCodeField = "";
            this.pluSubArea.BindIDField = "";
            this.pluSubArea.BindNameField = "";
            this.pluSubArea.Caption = "";
            this.pluSubArea.CodeField = "";
            this.pluSubArea.CodeFieldWidth = 0;
            this.pluSubArea.CodeValue = "";
            this.pluSubArea.ColumnWidthList = "";
            this.pluSubArea.ControlSelectType = "0";
            this.pluSubArea.DataFilter = "";
            this.pluSubArea.DataModuleCode = "";
            this.pluSubArea.DataSource = null;
            this.pluSubArea.DetailField = "";
            this.pluSubArea.DisplayPanelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pluSubArea.FilterCondition = "";
            this.pluSubArea.FormModuleCode = "";
            this.pluSubArea.FormTitle = "";
            this.pluSubArea.IDField = "";
            this.pluSubArea.IDValue = "";
            this.pluSubArea.IsAppendCaption = true;
            this.pluSubArea.IsExpandAll = true;
            this.pluSubArea.IsOnlyDetail = false;
            this.pluSubArea.IsOnlySearchWithStart = false;
            this.pluSubArea.Location = new System.Drawing.Point(97, 32);
            this.pluSubArea.MaxLength = 0;
            this.pluSubArea.MoreSelect = false;
            this.pluSubArea.Name = "pluSubArea";
            this.pluSubArea.NameField = "";
            this.pluSubArea.NameValue = "";
            this.pluSubArea.ParentID = "";
            this.pluSubArea.ReadOnly = false;
            this.pluSubArea.RootCode = "";
            this.pluSubArea.RootTitle = "";
            this.pluSubArea.ShowCodeField = false;
            this.pluSubArea.ShowFieldList = "";
            this.pluSubArea.ShowTitleList = "";
            this.pluSubArea.Size = new System.Drawing.Size(133, 21);
            this.pluSubArea.SourceBindPoint = null;
            this.pluSubArea.SourceBindView = null;
            this.pluSubArea.SplitSymbol = ",";
            this.pluSubArea.SubRecordField = "";
            this.pluSubArea.TabIndex = 6;
            this.pluSubArea.TextCodeReadOnly = true;
            this.pluSubArea.TextReadOnly = true;
            // 
            // lblSubArea
            // 
            this.lblSubArea.Location = new System.Drawing.Point(13, 35);
            this.lblSubArea.Name = "lblSubArea";
            this.lblSubArea.Size = new System.Drawing.Size(24, 14);
            this.lblSubArea.TabIndex = 5;
            this.lblSubArea.Text = "分区";
            // 
            // BtnRefresh
            // 
            this.BtnRefresh.ImageIndex = 7;
            this.BtnRefresh.ImageList = this.imageList1;
            this.BtnRefresh.Location = new System.Drawing.Point(582, 8);
            this.BtnRefresh.Name = "BtnRefresh";
            this.BtnRefresh.Size = new System.Drawing.Size(75, 22);
            this.BtnRefresh.TabIndex = 4;
            this.BtnRefresh.Text = "刷新(F5)";
            this.BtnRefresh.Click += new System.EventHandler(this.BtnRefresh_Click);
            // 
            // txtNameField
            // 
            this.txtNameField.Location = new System.Drawing.Point(349, 7);
            this.txtNameField.Name = "txtNameField";
            this.txtNameField.Size = new System.Drawing.Size(133, 21);
            this.txtNameField.TabIndex = 3;
            // 
            // txtCodeField
            // 
            this.txtCodeField.Location = new System.Drawing.Point(97, 6);
            this.txtCodeField.Name = "txtCodeField";
            this.txtCodeField.Size = new System.Drawing.Size(133, 21);
            this.txtCodeField.TabIndex = 2;
            // 
            // lblNameField
            // 
            this.lblNameField.Location = new System.Drawing.Point(256, 10);
            this.lblNameField.Name = "lblNameField";
            this.lblNameField.Size = new System.Drawing.Size(72, 14);
            this.lblNameField.TabIndex = 1;
            this.lblNameField.Text = "名称名称名称";
            // 
            // lblCodeField
            // 
            this.lblCodeField.Location = new System.Drawing.Point(12, 9);
            this.lblCodeField.Name = "lblCodeField";
            this.lblCodeField.Size = new System.Drawing.Size(72, 14);
            this.lblCodeField.TabIndex = 0;
            this.lblCodeField.Text = "代码代码代码";
            // 
            // pnlMid
            // 
            this.pnlMid.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlMid.Controls.Add(this.btnRtoLAll);
            this.pnlMid.Controls.Add(this.btnRtoLSingle);
            this.pnlMid.Controls.Add(this.btnLtoRAll);
            this.pnlMid.Controls.Add(this.btnLtoRSingle);
            this.pnlMid.Location = new System.Drawing.Point(285, 76);
            this.pnlMid.Name = "pnlMid";
            this.pnlMid.Size = new System.Drawing.Size(90, 302);
            this.pnlMid.TabIndex = 5;
            // 
            // btnRtoLAll
            // 
            this.btnRtoLAll.ImageIndex = 47;
            this.btnRtoLAll.ImageList = this.imageList1;
            this.btnRtoLAll.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnRtoLAll.Location = new System.Drawing.Point(8, 208);
            this.btnRtoLAll.Name = "btnRtoLAll";
            this.btnRtoLAll.Size = new System.Drawing.Size(75, 21);
            this.btnRtoLAll.TabIndex = 3;
            this.btnRtoLAll.Click += new System.EventHandler(this.btnRtoLAll_Click);
            // 
            // btnRtoLSingle
            // 
            this.btnRtoLSingle.ImageIndex = 48;
            this.btnRtoLSingle.ImageList = this.imageList1;
            this.btnRtoLSingle.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnRtoLSingle.Location = new System.Drawing.Point(8, 162);
            this.btnRtoLSingle.Name = "btnRtoLSingle";
            this.btnRtoLSingle.Size = new System.Drawing.Size(75, 21);
            this.btnRtoLSingle.TabIndex = 2;
            this.btnRtoLSingle.Click += new System.EventHandler(this.btnRtoLSingle_Click);
            // 
            // btnLtoRAll
            // 
            this.btnLtoRAll.ImageIndex = 50;
            this.btnLtoRAll.ImageList = this.imageList1;
            this.btnLtoRAll.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnLtoRAll.Location = new System.Drawing.Point(8, 101);
            this.btnLtoRAll.Name = "btnLtoRAll";
            this.btnLtoRAll.Size = new System.Drawing.Size(75, 21);
            this.btnLtoRAll.TabIndex = 1;
            this.btnLtoRAll.Click += new System.EventHandler(this.btnLtoRAll_Click);
            // 
            // btnLtoRSingle
            // 
            this.btnLtoRSingle.ImageIndex = 49;
            this.btnLtoRSingle.ImageList = this.imageList1;
            this.btnLtoRSingle.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnLtoRSingle.Location = new System.Drawing.Point(8, 56);
            this.btnLtoRSingle.Name = "btnLtoRSingle";
            this.btnLtoRSingle.Size = new System.Drawing.Size(75, 21);
            this.btnLtoRSingle.TabIndex = 0;
            this.btnLtoRSingle.Click += new System.EventHandler(this.btnLtoRSingle_Click);
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.grdUnSelect);
            this.pnlLeft.Location = new System.Drawing.Point(6, 76);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(269, 302);
            this.pnlLeft.TabIndex = 0;
            // 
            // grdUnSelect
            // 
            this.grdUnSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdUnSelect.Location = new System.Drawing.Point(2, 2);
            this.grdUnSelect.MainView = this.gvUnSelect;
            this.grdUnSelect.Name = "grdUnSelect";
            this.grdUnSelect.Size = new System.Drawing.Size(265, 298);
            this.grdUnSelect.TabIndex = 1;
            this.grdUnSelect.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvUnSelect});
            // 
            // gvUnSelect
            // 
            this.gvUnSelect.GridControl = this.grdUnSelect;
            this.gvUnSelect.Name = "gvUnSelect";
            this.gvUnSelect.OptionsCustomization.AllowColumnMoving = false;
            this.gvUnSelect.OptionsCustomization.AllowFilter = false;
            this.gvUnSelect.OptionsCustomization.AllowGroup = false;
            this.gvUnSelect.OptionsMenu.EnableColumnMenu = false;
            this.gvUnSelect.OptionsMenu.EnableFooterMenu = false;
            this.gvUnSelect.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvUnSelect.OptionsSelection.MultiSelect = true;
            this.gvUnSelect.OptionsView.ShowGroupPanel = false;
            // 
            // pnlRight
            // 
            this.pnlRight.Controls.Add(this.grdSelected);
            this.pnlRight.Location = new System.Drawing.Point(385, 76);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(297, 302);
            this.pnlRight.TabIndex = 4;
            // 
            // grdSelected
            // 
            this.grdSelected.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdSelected.Location = new System.Drawing.Point(2, 2);
            this.grdSelected.MainView = this.gvSelected;
            this.grdSelected.Name = "grdSelected";
            this.grdSelected.Size = new System.Drawing.Size(293, 298);
            this.grdSelected.TabIndex = 0;
            this.grdSelected.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSelected});
            // 
            // gvSelected
            // 
            this.gvSelected.GridControl = this.grdSelected;
            this.gvSelected.Name = "gvSelected";
            this.gvSelected.OptionsCustomization.AllowColumnMoving = false;
            this.gvSelected.OptionsCustomization.AllowFilter = false;
            this.gvSelected.OptionsCustomization.AllowGroup = false;
            this.gvSelected.OptionsMenu.EnableColumnMenu = false;
            this.gvSelected.OptionsMenu.EnableFooterMenu = false;
            this.gvSelected.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvSelected.OptionsSelection.MultiSelect = true;
            this.gvSelected.OptionsView.ShowGroupPanel = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.laiRight,
            this.laiLeft,
            this.laiTop,
            this.laiBottom,
            this.laiMid});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(688, 430);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // laiRight
            // 
            this.laiRight.Control = this.pnlRight;
            this.laiRight.CustomizationFormText = "layoutControlItem1";
            this.laiRight.Location = new System.Drawing.Point(379, 70);
            this.laiRight.Name = "laiRight";
            this.laiRight.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.laiRight.Size = new System.Drawing.Size(307, 312);
            this.laiRight.Text = "laiRight";
            this.laiRight.TextSize = new System.Drawing.Size(0, 0);
            this.laiRight.TextToControlDistance = 0;
            this.laiRight.TextVisible = false;
            // 
            // laiLeft
            // 
            this.laiLeft.Control = this.pnlLeft;
            this.laiLeft.CustomizationFormText = "layoutControlItem2";
            this.laiLeft.Location = new System.Drawing.Point(0, 70);
            this.laiLeft.Name = "laiLeft";
            this.laiLeft.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.laiLeft.Size = new System.Drawing.Size(279, 312);
            this.laiLeft.Text = "laiLeft";
            this.laiLeft.TextSize = new System.Drawing.Size(0, 0);
            this.laiLeft.TextToControlDistance = 0;
            this.laiLeft.TextVisible = false;
            // 
            // laiTop
            // 
            this.laiTop.Control = this.panelControl4;
            this.laiTop.CustomizationFormText = "laiTop";
            this.laiTop.Location = new System.Drawing.Point(0, 0);
            this.laiTop.MaxSize = new System.Drawing.Size(0, 70);
            this.laiTop.MinSize = new System.Drawing.Size(111, 70);
            this.laiTop.Name = "laiTop";
            this.laiTop.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.laiTop.Size = new System.Drawing.Size(686, 70);
            this.laiTop.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.laiTop.Text = "laiTop";
            this.laiTop.TextSize = new System.Drawing.Size(0, 0);
            this.laiTop.TextToControlDistance = 0;
            this.laiTop.TextVisible = false;
            // 
            // laiBottom
            // 
            this.laiBottom.Control = this.panelControl5;
            this.laiBottom.CustomizationFormText = "laiBottom";
            this.laiBottom.Location = new System.Drawing.Point(0, 382);
            this.laiBottom.MaxSize = new System.Drawing.Size(0, 46);
            this.laiBottom.MinSize = new System.Drawing.Size(111, 46);
            this.laiBottom.Name = "laiBottom";
            this.laiBottom.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.laiBottom.Size = new System.Drawing.Size(686, 46);
            this.laiBottom.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.laiBottom.Text = "laiBottom";
            this.laiBottom.TextSize = new System.Drawing.Size(0, 0);
            this.laiBottom.TextToControlDistance = 0;
            this.laiBottom.TextVisible = false;
            // 
            // laiMid
            // 
            this.laiMid.Control = this.pnlMid;
            this.laiMid.CustomizationFormText = "laiMid";
            this.laiMid.Location = new System.Drawing.Point(279, 70);
            this.laiMid.MaxSize = new System.Drawing.Size(100, 2000);
            this.laiMid.MinSize = new System.Drawing.Size(100, 31);
            this.laiMid.Name = "laiMid";
            this.laiMid.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.laiMid.Size = new System.Drawing.Size(100, 312);
            this.laiMid.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.laiMid.Text = "laiMid";
            this.laiMid.TextSize = new System.Drawing.Size(0, 0);
            this.laiMid.TextToControlDistance = 0;
            this.laiMid.TextVisible = false;
            // 
            // FrmWMS_MaterialCrStockSelStorer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(688, 430);
            this.Controls.Add(this.pnlMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Name = "FrmWMS_MaterialCrStockSelStorer";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "选择店铺";
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Form_KeyUp);
            this.pnlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lacMain)).EndInit();
            this.lacMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
            this.panelControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            this.panelControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNameField.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCodeField.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMid)).EndInit();
            this.pnlMid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlLeft)).EndInit();
            this.pnlLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdUnSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvUnSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlRight)).EndInit();
            this.pnlRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdSelected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSelected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laiRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laiLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laiTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laiBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laiMid)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
