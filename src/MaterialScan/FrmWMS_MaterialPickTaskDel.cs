/*
 * Loads the lines of a wave number that can still be deleted and lists them in a grid with a tick
 * box per row. The operator ticks rows and then deletes either one unit per ticked row or each
 * row's whole deletable quantity, all through stored procedures. The module code chosen in the
 * constructor selects the pick or the sow procedures, the visible columns and the captions.
 * InitProjectBillNo fills the shared dtMaster and materialPoint. Submit reads ticks from
 * dtMaster's view, calls DoSubmitOne for each ticked row and then reloads. The tick links and Alt
 * keys set the ticks through SelectData, and edits in the grid reach dtMaster through
 * gvDetail_CellValueChanging.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using FrmPUB;
using FacPUB;
using CommonCls;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
namespace FrmWMS.MaterialScan
{
    public partial class FrmWMS_MaterialPickTaskDel : FrmWMS_ScanBase
    {
        #region 字段属性            
        /// <summary>
        /// Currency manager for dtMaster.DefaultView, set on each successful load;
        /// gvDetail_CellValueChanging uses its Position to find the row being edited. It stays null
        /// until the first load returns a table.
        /// </summary>
        BindingManagerBase materialPoint;

        /// <summary>
        /// Row most recently written by gvDetail_CellValueChanging, or null when the position was
        /// out of range.
        /// </summary>
        DataRowView materialRow;
        /// <summary>
        /// Created in InitControl and used to run every stored procedure here, so InitControl must
        /// run before InitProjectBillNo, as both constructors ensure.
        /// </summary>
        private FacBillExpand.FacExpandBase objExpandBase;
        /// <summary>
        /// Any value other than "WMS_MaterialSowScan" takes the pick path in every branch below.
        /// </summary>
        string billModuleCode = "WMS_MaterialPick";//默认为拣货删除，播种删除：WMS_MaterialSowScan
        /// <summary>
        /// Last non-empty wave number passed to the load; DoSubmitOne sends this value rather than
        /// the text box, so typing in the box without pressing Enter does not change which wave is
        /// deleted from.
        /// </summary>
        private string ProBillNo = string.Empty;
        /// <summary>
        /// First table returned by the load procedure; it stays null when the number is blank, no
        /// table comes back or the call throws.
        /// </summary>
        DataTable dtMaster = null;
        #endregion

        #region 构造函数
        /// <summary>
        ///  构造函数
        /// </summary>
        public FrmWMS_MaterialPickTaskDel(string _ProjectBillNo)
        {
            // This constructor keeps the default pick module code.
            InitializeComponent();
            InitLanguage();
            InitControl();
            txtProjectBillNo.Text = _ProjectBillNo;
            InitProjectBillNo();
        }

        public FrmWMS_MaterialPickTaskDel(string moduleCode, string _ProjectBillNo)
        {
            InitializeComponent();

            // Assigned before InitLanguage and InitControl because both branch on it to pick
            // captions, hidden columns and the visibility of the move radio group.
            billModuleCode = moduleCode;

            InitLanguage();
            InitControl();

            txtProjectBillNo.Text = _ProjectBillNo;
            InitProjectBillNo();
        }

        //初始化明细货号信息
        private void InitProjectBillNo()
        {
            // Clears all state first so that a blank number or a failed query leaves no stale rows
            // for Submit or SelectData to act on.
            dtMaster = null;
            grdDetail.DataSource = null;
            ProBillNo = "";

            string _ProjectBillNo = txtProjectBillNo.Text.Trim();

            // A blank wave number stops here, leaving the grid empty and ProBillNo empty.
            if (FrmWMS_ScanBase.isNull(_ProjectBillNo))
            {
                return;
            }
            ProBillNo = _ProjectBillNo;

            string SpName = @"WMS_GetMaterialPickData4Delete";

            if (billModuleCode == "WMS_MaterialSowScan")
            {
                SpName = "WMS_GetMaterialSowData4Delete";
            }
            try
            {
                // Parameters go in this order: company, stock, user, personnel, wave number.
                DataSet objSet = objExpandBase.ExecEspecialOperate2(SpName,
                    new string[] { SysParam.Company, WMS_ScanParam.StockID, SysParam.UserID, WMS_ScanParam.PersonnelID, _ProjectBillNo });

                if (objSet != null && objSet.Tables.Count > 0)
                {
                    dtMaster = objSet.Tables[0];

                    grdDetail.DataSource = dtMaster.DefaultView;

                    this.gvDetail.BestFitColumns();

                    gvDetail.Focus();

                    // Only rows with CanDeleteQty above zero stay visible; for example, rows with
                    // 3, 0 and 2 show as two rows. Submit and SelectData walk DefaultView, so
                    // hidden rows are never ticked or deleted.
                    dtMaster.DefaultView.RowFilter = " CanDeleteQty > 0 ";

                    // Taken for the same view object the grid is bound to, so the edit handler can
                    // map its Position to a row of that view.
                    materialPoint = this.BindingContext[dtMaster.DefaultView];
                }
            }
            catch (Exception ex)
            {
                // On failure the message is shown, and the grid stays empty because of the reset
                // above.
                WMS_ScanParam.ShowAndPlayAsterisk("", ex.Message);
            }
        }
        #endregion

        #region 方法定义

        /// <summary>
        /// 设置界面相关属性
        /// </summary>
        protected override void InitControl()
        {
            base.InitControl();

            this.IsSendWmsTabKey = true;

            // Helper that executes the load and delete procedures named later in this class.
            objExpandBase = new FacBillExpand.FacExpandBase("Wms_ScanPublic", "Wms_ScanPublic", "LgcWMS");

            this.gvDetail.OptionsView.ColumnAutoWidth = false;
            gvDetail.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            gvDetail.OptionsView.ShowGroupPanel = false;
            gvDetail.OptionsView.ShowFooter = true;
            gvDetail.OptionsMenu.EnableColumnMenu = false;
            gvDetail.OptionsCustomization.AllowSort = false;
            gvDetail.OptionsCustomization.AllowFilter = false;
            gvDetail.OptionsNavigation.EnterMoveNextColumn = true;
            // Although the view is editable, the designer sets AllowEdit false on every column
            // except Flag, so the tick box is the only editable cell.
            gvDetail.OptionsBehavior.Editable = true;

            this.gvcPickQty.DisplayFormat.FormatType = FormatType.Numeric;
            this.gvcPickQty.DisplayFormat.FormatString = "{0:n0}";
            this.gvcSowingQty.DisplayFormat.FormatType = FormatType.Numeric;
            this.gvcSowingQty.DisplayFormat.FormatString = "{0:n0}";
            this.gvcCanDeleteQty.DisplayFormat.FormatType = FormatType.Numeric;
            this.gvcCanDeleteQty.DisplayFormat.FormatString = "{0:n0}";


            // By designer order, column 0 is Flag and column 1 is MaterialCode; the footer shows a
            // row-count caption under the first and a count of rows under the second.
            this.gvDetail.Columns[0].SummaryItem.SummaryType = SummaryItemType.Custom;
            this.gvDetail.Columns[0].SummaryItem.DisplayFormat = FrmGetRes.GetInfo("RowCount");
            this.gvDetail.Columns[1].SummaryItem.SummaryType = SummaryItemType.Count;
            this.gvDetail.Columns[1].SummaryItem.DisplayFormat = "{0:n0}";

            // The tick box stores the integers 1 and 0, which are the values Submit and SelectData
            // compare against after Convert.ToInt32.
            RepositoryItemCheckEdit check = new RepositoryItemCheckEdit();
            check.ValueUnchecked = 0;
            check.ValueChecked = 1;
            check.ReadOnly = false;
            this.gvcFlag.ColumnEdit = check;


            // Writes each change straight into the bound row so a tick counts without leaving the
            // cell.
            this.gvDetail.CellValueChanging += new CellValueChangedEventHandler(gvDetail_CellValueChanging);

            // Sow mode hides the pick quantity, the pick storer and the move choice; pick mode
            // hides the sow columns and shows the move choice.
            if (billModuleCode == "WMS_MaterialSowScan")
            {
                this.gvcPickQty.Visible = false;
                this.gvcPickStorerCode.Visible = false;
                this.rdgMoveWhere.Visible = false;
            }
            else
            {
                this.gvcSowingQty.Visible = false;
                this.gvcSowingStorerCode.Visible = false;
                this.rdgMoveWhere.Visible = true;
            }
            this.txtProjectBillNo.KeyDown += new KeyEventHandler(txtProjectBillNo_KeyDown);
            this.BtnDeleteOne.Click += new EventHandler(BtnDeleteOne_Click);
            this.BtnDeleteAll.Click += new EventHandler(BtnDeleteAll_Click);
            this.BtnClose.Click += new EventHandler(BtnClose_Click);

            LinkASelect.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(LinkASelect_OpenLink);
            LinkUSelect.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(LinkUSelect_OpenLink);
            LinkCSelect.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(LinkCSelect_OpenLink);

        }

        /// <summary>
        /// 初始化多语言
        /// </summary>
        protected override void InitLanguage()
        {
            base.InitLanguage();

            // The sow caption is built from two resource texts, while the pick caption comes from
            // a single resource.
            if (billModuleCode == "WMS_MaterialSowScan")
            {
                this.Text = FrmWMS_MaterialPickTaskDel.GetInfo("WMS_MaterialRec33") + FrmWMS_ScanBase.GetInfo("Delete");
                this.lblCaption.Text = FrmWMS_MaterialPickTaskDel.GetInfo("WMS_MaterialRec33") + FrmWMS_ScanBase.GetInfo("Delete");
            }
            else
            {
                this.Text = FrmWMS_MaterialPickTaskDel.GetInfo("PickTaskDel");
                this.lblCaption.Text = FrmWMS_MaterialPickTaskDel.GetInfo("PickTaskDel");
            }
            this.rdgMoveWhere.Properties.Items[0].Description = "库存移动到临时储位";
            this.rdgMoveWhere.Properties.Items[1].Description = "库存返回原储位";

            this.gvcFlag.Caption = GetInfo("PrintLabel3");
            this.gvcMaterialID.Caption = GetInfo("MaterialID");
            this.gvcMaterialCode.Caption = GetInfo("MaterialCode");
            this.gvcMaterialShortName.Caption = GetInfo("MaterialShortName");
            this.gvcSizeName.Caption = GetInfo("MaterialSizeCode");
            this.gvcPickQty.Caption = GetInfo("WMS_MaterialPick") + GetInfo("Qty");
            this.gvcPickStorerCode.Caption = GetInfo("GTPickOutStorer");
            this.gvcSowingQty.Caption = GetInfo("WMS_MaterialRec33") + GetInfo("Qty");
            this.gvcSowingStorerCode.Caption = GetInfo("SowingStorerCode");
            this.gvcCanDeleteQty.Caption = GetInfo("CanDeleteQty");
            this.gvcSourceBillNo.Caption = GetInfo("SourceBillNo");
            this.gvcExchangeObject.Caption = GetInfo("GTExchangeObject");

            this.BtnDeleteOne.Text = GetInfo("DeleteOnce") + "(F12)";
            this.BtnDeleteAll.Text = GetInfo("DeleteAll") + "(F11)";

            // The captions show A, C and U, which match the Alt+A, Alt+C and Alt+U keys handled in
            // Form_KeyDown.
            this.LinkASelect.Text = FrmGetRes.GetInfo("SelectCardASe1") + "(A)";
            this.LinkCSelect.Text = FrmGetRes.GetInfo("SelectCardCSe1") + "(C)";
            this.LinkUSelect.Text = FrmGetRes.GetInfo("SelectCardUSe1") + "(U)";
        }

        #endregion


        #region 事件定义
        private void txtProjectBillNo_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter reloads the grid for whatever wave number is currently typed.
            if (e.KeyCode == Keys.Enter)
            {
                InitProjectBillNo();
            }
        }

        private void BtnDeleteAll_Click(object sender, EventArgs e)
        {
            // Type 2 deletes each ticked row's full deletable quantity.
            Submit(2);
        }

        private void BtnDeleteOne_Click(object sender, EventArgs e)
        {
            // Type 1 deletes one unit from each ticked row.
            Submit(1);
        }
        private void BtnClose_Click(object sender, EventArgs e)
        {
            BtnExit_Click(sender, e);
        }

        /// <summary>
        /// 删除已勾选的明细
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private bool Submit(int type)
        {
            // Clears the last message, then stops early when nothing is loaded or the wave box is
            // empty. Next it shows the total to be deleted for confirmation and deletes the ticked
            // rows one by one.
            this.lblMessageBox.Text = "";
            if (FrmWMS_ScanBase.isNull(dtMaster))
            {
                return false;
            }
            if (String.IsNullOrEmpty(this.txtProjectBillNo.Text))
            {
                return false;
            }

            if (dtMaster != null && dtMaster.DefaultView.Count > 0 && gvDetail.RowCount > 0)
            {
                // The confirmation figure is the sum of CanDeleteQty over ticked rows for type 2,
                // or the count of ticked rows for type 1. For example, ticked rows holding 3 and 2
                // show 5 for delete all and 2 for delete once.
                double qty = 0;
                string msg;
                FrmWMS_ScanConfirm frmConfrim;
                for (int i = 0; i < dtMaster.DefaultView.Count; i++)
                {
                    DataRowView dr = dtMaster.DefaultView[i];

                    // A row counts as ticked only when its Flag converts to the integer 1.
                    if (Convert.ToInt32(dr["Flag"].ToString()) == 1)
                    {
                        double num = CommonCls.Extension.ToDouble(dr[@"CanDeleteQty"]);
                        if (type > 1)
                        {
                            qty += num;
                        }
                        else
                        {
                            qty += 1;
                        }
                    }
                }

                msg = GetInfo("Delete") + GetInfo("Qty") + " : " + qty.ToString("#0");

                frmConfrim = new FrmWMS_ScanConfirm(GetInfo("Delete") + GetInfo("Confirm"), msg);

                FrmWMS_ScanBase.PlayBeep();

                // Cancelling the dialog deletes nothing and keeps the ticks.
                if (frmConfrim.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                // The rows are deleted in view order. The first failure stops the loop and
                // reloads, but rows deleted before it stay deleted on the server. dtMaster is not
                // changed during the loop, so the view's row count holds steady.
                for (int i = 0; i < dtMaster.DefaultView.Count; i++)
                {
                    DataRowView dr = dtMaster.DefaultView[i];

                    if (Convert.ToInt32(dr["Flag"].ToString()) == 1)
                    {
                        if (!DoSubmitOne(dr, type))
                        {
                            InitProjectBillNo();
                            return false;
                        }
                    }
                }
                // The reload reads the wave box, which DoSubmitOne resets to ProBillNo after each
                // successful delete, so the grid shows the server's remaining quantities for the
                // same wave.
                this.InitProjectBillNo();
            }

            // Also returns true when the filtered view is empty, in which case nothing was done.
            return true;
        }

        private bool DoSubmitOne(DataRowView drv, int type)
        {
            // A row with nothing left to delete is reported as a failure, which makes Submit stop
            // and reload.
            double canDeleteQty = CommonCls.Extension.ToDouble(drv[@"CanDeleteQty"]);
            if (canDeleteQty <= 0)
            {
                return false;
            }
            // One unit by default; type 2 deletes the whole deletable quantity, sent without
            // decimals through "#0".
            double delQty = 1;
            if (type > 1)
            {
                delQty = canDeleteQty;
            }
            // Sequence identifies the line to the delete procedure.
            string sequence = drv["Sequence"].ToString();
            try
            {
                string SpName = @"WMS_DeleteMaterialPickData";
                // The radio value is "0" to move the stock to a temporary storer or "1" to return
                // it to its original storer. It is sent in sow mode too, even though the group is
                // hidden there.
                string moveType = this.rdgMoveWhere.EditValue.ToString();
                if (billModuleCode == "WMS_MaterialSowScan")
                {
                    SpName = "WMS_DeleteMaterialSowData";
                }

                // Parameters go in this order: company, stock, user, personnel, wave number,
                // sequence, quantity, move type.
                DataSet objSet = objExpandBase.ExecEspecialOperate2(SpName,
                    new string[] { SysParam.Company, WMS_ScanParam.StockID, SysParam.UserID, WMS_ScanParam.PersonnelID, ProBillNo, sequence, delQty.ToString("#0"), moveType });

                // Any returned row means the delete was refused. A single-column result carries
                // its own message in the first cell; otherwise a fixed resource message is shown.
                // An empty result means success.
                if (objSet != null && objSet.Tables.Count > 0 && objSet.Tables[0].Rows.Count > 0)
                {
                    string strMsg = objSet.Tables[0].Rows[0][0].ToString();
                    if (objSet.Tables[0].Columns.Count == 1)
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk("", strMsg);
                    }
                    else
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk("", FrmWMS_ScanBase.GetInfo("WMS_MaterialStyleRecDel5"));
                    }
                    return false;
                }
                txtProjectBillNo.Text = ProBillNo;
            }
            catch (Exception ex)
            {
                WMS_ScanParam.ShowAndPlayAsterisk("", ex.Message);
                return false;
            }

            return true;
        }

        private void gvDetail_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            try
            {
                // Empty and DBNull values are ignored. Any exception in this handler is swallowed,
                // including the one raised when no data has been loaded yet.
                if (e.Value != DBNull.Value && e.Value.ToString() != String.Empty)
                {
                    if (materialPoint.Position >= 0 && materialPoint.Position < materialPoint.Count)
                    {
                        materialRow = (DataRowView)dtMaster.DefaultView[materialPoint.Position];
                        if (materialRow != null)
                        {
                            // EndEdit commits the value to dtMaster at once, which is where Submit
                            // reads the ticks.
                            materialRow[e.Column.FieldName] = e.Value;
                            materialRow.EndEdit();
                        }
                    }
                    else
                        materialRow = null;
                }
            }
            catch
            {
            }
        }

        protected virtual void LinkASelect_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            SelectData(1);
        }
        protected virtual void LinkUSelect_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            SelectData(2);
        }
        protected virtual void LinkCSelect_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            SelectData(0);
        }

        /// <summary>
        /// Type 1 ticks every visible row, 0 clears every visible row, and 2 inverts each one; for
        /// example, Flags 1,0,0 become 0,1,1 under type 2. Only rows that pass the CanDeleteQty
        /// filter are touched.
        /// </summary>
        private void SelectData(int _type)
        {
            if (dtMaster != null && dtMaster.DefaultView.Count > 0 && gvDetail.RowCount > 0)
            {
                for (int i = 0; i < dtMaster.DefaultView.Count; i++)
                {
                    if (_type == 2)
                    {
                        if (Convert.ToInt32(dtMaster.DefaultView[i]["Flag"].ToString()) == 0)
                        {
                            dtMaster.DefaultView[i]["Flag"] = 1;
                        }
                        else
                        {
                            dtMaster.DefaultView[i]["Flag"] = 0;
                        }
                        dtMaster.DefaultView[i].EndEdit();
                        continue;
                    }
                    else
                    {
                        if (Convert.ToInt32(dtMaster.DefaultView[i]["Flag"].ToString()) != _type)
                        {
                            dtMaster.DefaultView[i]["Flag"] = _type;
                            dtMaster.DefaultView[i].EndEdit();
                        }
                        continue;
                    }
                }
            }
        }
        protected override void Form_KeyDown(object sender, KeyEventArgs e)
        {
            // The base handler runs first. Then F4 focuses the wave box, F11 deletes all and F12
            // deletes once; F2 is caught but does nothing.
            base.Form_KeyDown(sender, e);

            switch (e.KeyCode)
            {
                case Keys.F2:
                    break;
                case Keys.F4:
                    txtProjectBillNo.Focus();
                    break;
                case Keys.F11:
                    BtnDeleteAll_Click(BtnDeleteAll, null);
                    break;
                case Keys.F12:
                    BtnDeleteOne_Click(BtnDeleteOne, null);
                    break;
            }
            // Alt+A, Alt+U and Alt+C call the same handlers as the three links, so they tick all,
            // invert and clear.
            if (e.Alt && e.KeyCode == Keys.A)
            {
                LinkASelect_OpenLink(sender, new DevExpress.XtraEditors.Controls.OpenLinkEventArgs(""));
            }
            if (e.Alt && e.KeyCode == Keys.U)
            {
                LinkUSelect_OpenLink(sender, new DevExpress.XtraEditors.Controls.OpenLinkEventArgs(""));
            }
            if (e.Alt && e.KeyCode == Keys.C)
            {
                LinkCSelect_OpenLink(sender, new DevExpress.XtraEditors.Controls.OpenLinkEventArgs(""));
            }

        }
        #endregion
    }
}
