/*
 * Loads the picked rows for the number typed into txtProjectBillNo from a server operation, shows
 * them in an editable grid, lets the user tick rows, and sends the ticked rows back to a second
 * server operation that deletes them. The grid is bound to the DefaultView of dtMaster, which is
 * shared by loading, selecting, submitting and exit checks. The Flag column of dtMaster holds the
 * 0/1 tick state that both SelectData and Submit read. InitControl must run before
 * InitProjectBillNo because it creates objExpandBase, which both server calls use. After a delete
 * call that returns no dataset, the rows are reloaded from the server.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using CommonCls;

namespace FrmWMS.MaterialScan
{
    /// <summary>
    ///     虚拟拣货删除
    /// </summary>
    public class FrmWMS_SearchPickDetailDelete : FrmWMS_ScanBase
    {
        #region"窗体级变量"
        /// <summary>
        /// Created in InitControl and used by both the load call in InitProjectBillNo and the
        /// delete call in Submit.
        /// </summary>
        private FacBillExpand.FacExpandBase objExpandBase;

        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.TextEdit txtProjectBillNo;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl lblProjectNo;
        private DevExpress.XtraGrid.GridControl grdDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetail;
        private DevExpress.XtraGrid.Columns.GridColumn gvcFlag;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialShortName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcSizeName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcBarCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcCanDeleteQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcPickQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcStorerCode;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;

        protected DevExpress.XtraEditors.HyperLinkEdit LinkCSelect;
        protected DevExpress.XtraEditors.HyperLinkEdit LinkUSelect;
        protected DevExpress.XtraEditors.HyperLinkEdit LinkASelect;

        /// <summary>
        /// Rows of the last successful load; null before any load, after a failed or empty load,
        /// and after ClearAllData.
        /// </summary>
        private DataTable dtMaster = null;
        private DevExpress.XtraEditors.SimpleButton BtnDeleteOne;
        private DevExpress.XtraEditors.SimpleButton BtnDeleteAll;
        private DevExpress.XtraEditors.SimpleButton btncancel;

        private System.ComponentModel.IContainer components = null;
        #endregion

        #region "构造函数"
        /// <summary>
        /// 无参数构造函数
        /// </summary>
        public FrmWMS_SearchPickDetailDelete()
        {
            InitializeComponent();
            InitControl();
            InitLanguage();
        }

        /// <summary>
        /// Runs InitControl before InitProjectBillNo so objExpandBase exists when the load is
        /// issued with the passed number.
        /// </summary>
        public FrmWMS_SearchPickDetailDelete(string _ProjectBillNo)
        {
            InitializeComponent();
            InitControl();
            InitLanguage();
            txtProjectBillNo.Text = _ProjectBillNo;
            InitProjectBillNo();
        }
        #endregion

        #region"自定义方法"
        /// <summary>
        /// 初始化数据
        /// </summary>
        private void InitProjectBillNo()
        {
            // Clearing first means an empty input, a failed call or an empty result leaves the
            // grid blank instead of showing the previous number's rows.
            dtMaster = null;
            grdDetail.DataSource = null;
            if (string.IsNullOrEmpty(txtProjectBillNo.Text.Trim())) return;
            try
            {
                // Arguments are company, stock, personnel and the trimmed number passed through
                // FrmWMSPublic.SF, in that order; only the first returned table is used.
                DataSet ds = objExpandBase.ExecEspecialOperate2("WMS_GetMaterialPickData4DeleteByVirtual",
                    new string[] { FacPUB.SysParam.Company, FacPUB.SysParam.WmsStockID, FacPUB.SysParam.PersonnelID, FrmWMSPublic.SF(txtProjectBillNo.Text.Trim()) });
                if (!isNull(ds))
                {
                    dtMaster = ds.Tables[0];
                    this.grdDetail.DataSource = dtMaster.DefaultView;
                    this.gvDetail.BestFitColumns();
                    this.gvDetail.Focus();
                }
            }
            catch (Exception ex)
            {
                // Errors are shown to the user and not rethrown, so dtMaster stays null after a
                // failed load.
                WMS_ScanParam.ShowAndPlayAsterisk("", ex.Message);
            }
        }

        /// <summary>
        ///     初始化控件
        /// </summary>
        protected override void InitControl()
        {

            // Must be created before any ExecEspecialOperate2 call.
            objExpandBase = new FacBillExpand.FacExpandBase("Wms_ScanPublic", "Wms_ScanPublic", "LgcWMS");

            this.gvDetail.OptionsView.ColumnAutoWidth = false;
            this.gvDetail.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gvDetail.OptionsView.ShowGroupPanel = false;
            this.gvDetail.OptionsView.ShowFooter = true;
            this.gvDetail.OptionsMenu.EnableColumnMenu = false;
            this.gvDetail.OptionsCustomization.AllowSort = false;
            this.gvDetail.OptionsCustomization.AllowFilter = false;
            this.gvDetail.OptionsNavigation.EnterMoveNextColumn = true;
            this.gvDetail.OptionsBehavior.Editable = true;
            gvcPickQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gvcPickQty.DisplayFormat.FormatString = "{0:n0}";
            gvcCanDeleteQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gvcCanDeleteQty.DisplayFormat.FormatString = "{0:n0}";
            // By the AddRange order in InitializeComponent, column 0 is gvcFlag and column 1 is
            // gvcStorerCode, so the footer shows a caption under the tick column and the row count
            // under the location column.
            this.gvDetail.Columns[0].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
            this.gvDetail.Columns[0].SummaryItem.DisplayFormat = FrmPUB.FrmGetRes.GetInfo("RowCount");
            this.gvDetail.Columns[1].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            this.gvDetail.Columns[1].SummaryItem.DisplayFormat = "{0:n0}";
            // Maps ticked to 1 and unticked to 0 so Flag holds the integers that Submit and
            // SelectData compare against.
            DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit reCheck = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            reCheck.ValueUnchecked = 0;
            reCheck.ValueChecked = 1;
            reCheck.ReadOnly = false;
            this.gvcFlag.ColumnEdit = reCheck;

            this.txtProjectBillNo.KeyPress += new KeyPressEventHandler(txtProjectBillNo_KeyPress);
            this.BtnDeleteOne.Click += new EventHandler(BtnDeleteOne_Click);
            this.BtnDeleteAll.Click += new EventHandler(BtnDeleteAll_Click);

            this.btncancel.Click += new EventHandler(BtnExit_Click);
            this.LinkASelect.OpenLink += new OpenLinkEventHandler(LinkASelect_OpenLink);
            this.LinkUSelect.OpenLink += new OpenLinkEventHandler(LinkUSelect_OpenLink);
            this.LinkCSelect.OpenLink += new OpenLinkEventHandler(LinkCSelect_OpenLink);
        }

        void BtnDeleteAll_Click(object sender, EventArgs e)
        {
            Submit(2);
        }

        void BtnDeleteOne_Click(object sender, EventArgs e)
        {
            Submit(1);
        }

        /// <summary>
        /// type 1 deletes one unit per ticked row; type 2 deletes each ticked row's CanDeleteQty.
        /// With two ticked rows of CanDeleteQty 5 and 3, type 2 confirms 8 and type 1 confirms 2.
        /// </summary>
        private void Submit(int type)
        {
            lblMessageBox.Text = "";
            if (isNull(dtMaster) || !(gvDetail.RowCount > 0)) return;
            if (string.IsNullOrEmpty(txtProjectBillNo.Text.Trim())) return;
            try
            {
                if (dtMaster != null && dtMaster.DefaultView.Count > 0 && this.gvDetail.RowCount > 0)
                {
                    int iDeleteQty = 0;
                    for (int i = 0; i < dtMaster.DefaultView.Count; i++)
                    {
                        DataRowView rowView = dtMaster.DefaultView[i];
                        if (Convert.ToInt32(rowView["Flag"].ToString()) == 1)
                        {
                            int iDQty = rowView["CanDeleteQty"].ToInt();
                            if (type > 1)
                            {
                                iDeleteQty += iDQty;
                            }
                            else
                            {
                                iDeleteQty += 1;
                            }
                        }
                    }
                    // Returns without a dialog when nothing is ticked, or under type 2 when every
                    // ticked row has CanDeleteQty 0.
                    if (!(iDeleteQty > 0)) return;
                    string msg = GetInfo("Delete") + GetInfo("Qty") + " : " + iDeleteQty.ToString("#0");
                    FrmWMS_ScanConfirm baseForm = new FrmWMS_ScanConfirm(GetInfo("Delete") + GetInfo("Confirm"), msg);
                    PlayBeep();
                    if (baseForm.ShowDialog() != DialogResult.OK)
                        return;

                    // The filter restricts the view to ticked rows so ToTable copies only those.
                    // With distinct set to true, ticked rows equal in all four copied columns
                    // become a single row.
                    dtMaster.DefaultView.RowFilter = "Flag = 1";
                    DataTable dtTemp = dtMaster.DefaultView.ToTable(true, "PickStorerID", "MaterialID", "SizeID", "CanDeleteQty");

                    // The delete operation receives the quantity under the name Qty.
                    dtTemp.Columns["CanDeleteQty"].ColumnName = "Qty";
                    dtTemp.AcceptChanges();
                    // Clears the filter so the grid shows every row again, whether or not the call
                    // below succeeds.
                    dtMaster.DefaultView.RowFilter = "";


                    DataSet myDataSet = new DataSet();

                    // For a single delete, every row's quantity is overwritten with 1, whatever
                    // CanDeleteQty was copied.
                    if (type == 1)
                    {
                        foreach (DataRow row in dtTemp.Rows)
                        {
                            row["Qty"] = 1;
                            row.EndEdit();
                        }
                    }
                    // The dataset holds only this table, whose rows form the delete list. ToTable
                    // returns a new table, so it can be added to this dataset.
                    myDataSet.Tables.Add(dtTemp);

                    // Takes the same arguments as the load call, with UserID inserted before
                    // PersonnelID.
                    DataSet ds = objExpandBase.ExecEspecialOperate2("WMS_DeleteMaterialPickDataByVirtual",
                        new string[] { FacPUB.SysParam.Company, FacPUB.SysParam.WmsStockID, FacPUB.SysParam.UserID, FacPUB.SysParam.PersonnelID, FrmWMSPublic.SF(txtProjectBillNo.Text.Trim()) }, myDataSet);
                    // A returned dataset is treated as a message. The ErrorMsg column is shown if
                    // present, otherwise the first cell. The grid is not reloaded in that case, so
                    // the ticks stay as they were.
                    if (!isNull(ds))
                    {
                        if (ds.Tables[0].Columns.Contains("ErrorMsg"))
                        {
                            WMS_ScanParam.ShowAndPlayAsterisk("", ds.Tables[0].Rows[0]["ErrorMsg"].ToString());
                        }
                        else
                        {
                            WMS_ScanParam.ShowAndPlayAsterisk("", ds.Tables[0].Rows[0][0].ToString());
                        }
                        return;
                    }
                    else
                    {
                        // When no dataset comes back, the reload fetches fresh quantities and
                        // clears every tick.
                        InitProjectBillNo();
                    }
                }
            }
            catch (Exception ex)
            {
                WMS_ScanParam.ShowAndPlayAsterisk("", ex.Message);
            }
        }


        /// <summary>
        /// Enter in the number box triggers the load, the same as calling InitProjectBillNo
        /// directly.
        /// </summary>
        void txtProjectBillNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                PlayBeep();
                InitProjectBillNo();
            }
        }

        protected void LinkASelect_OpenLink(object sender, OpenLinkEventArgs e)
        {
            SelectData(1);
        }
        protected void LinkUSelect_OpenLink(object sender, OpenLinkEventArgs e)
        {
            SelectData(2);
        }

        protected void LinkCSelect_OpenLink(object sender, OpenLinkEventArgs e)
        {
            SelectData(0);
        }

        /// <summary>
        /// _type 0 clears every tick, 1 ticks every row, and 2 inverts each tick; for example,
        /// flags 1,0,1 become 0,1,0 under 2.
        /// </summary>
        private void SelectData(int _type)
        {
            if (dtMaster != null && dtMaster.DefaultView.Count > 0 && this.gvDetail.RowCount > 0)
            {
                for (int i = 0; i < dtMaster.DefaultView.Count; i++)
                {
                    if (_type != 2)
                    {
                        // For clear and select-all, only rows whose value differs are written, so
                        // rows already in the target state are not edited.
                        if (Convert.ToInt32(dtMaster.DefaultView[i]["Flag"].ToString()) != _type)
                        {
                            dtMaster.DefaultView[i]["Flag"] = _type;
                            dtMaster.DefaultView[i].EndEdit();
                        }
                    }
                    else
                    {
                        // Any value other than 0 counts as ticked and is set to 0.
                        if (Convert.ToInt32(dtMaster.DefaultView[i]["Flag"].ToString()) == 0)
                        {
                            dtMaster.DefaultView[i]["Flag"] = 1;
                        }
                        else
                        {
                            dtMaster.DefaultView[i]["Flag"] = 0;
                        }
                        dtMaster.DefaultView[i].EndEdit();
                    }
                }
            }
        }

        /// <summary>
        /// Closes at once when no rows are loaded; otherwise closes only if the user confirms in
        /// the prompt, and declining leaves the form open with its data.
        /// </summary>
        protected override void BtnExit_Click(object sender, EventArgs e)
        {
            if (dtMaster == null || dtMaster.Rows.Count == 0)
            {
                Close();
                return;
            }
            if (WMS_ScanParam.ShowAndPlayAsterisk(GetInfo("IsWorking_SureExit")))
            {
                Close();
                return;
            }
        }

        /// <summary>
        /// 清除全部控件数据
        /// </summary>
        protected override void ClearAllData()
        {
            // Reached through Alt+C; empties the number box and unbinds the grid, so the exit
            // check sees no rows afterwards.
            this.txtProjectBillNo.Text = string.Empty;
            dtMaster = null;
            this.grdDetail.DataSource = dtMaster;
        }

        /// <summary>
        /// 键盘事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void Form_KeyDown(object sender, KeyEventArgs e)
        {
            // F4 returns focus to the number box with its text selected for rescanning, F11 runs a
            // full delete, F12 deletes one unit per row, and Esc goes through the exit check.
            switch (e.KeyCode)
            {
                case Keys.F4:
                    txtProjectBillNo.Focus();
                    txtProjectBillNo.SelectAll();
                    break;
                case Keys.F11:
                    BtnDeleteAll_Click(null, null);
                    break;
                case Keys.F12:
                    BtnDeleteOne_Click(null, null);
                    break;
                case Keys.Escape:
                    BtnExit_Click(sender, e);
                    break;
            }
            // Tested after the switch and independently of it, since C is not one of the keys
            // handled there.
            if (e.Alt && e.KeyCode == Keys.C)
            {
                ClearAllData();
            }

        }
        #endregion

        #region 窗体代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when called from Dispose, then lets the base
            // form release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtProjectBillNo = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lblProjectNo = new DevExpress.XtraEditors.LabelControl();
            this.grdDetail = new DevExpress.XtraGrid.GridControl();
            this.gvDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gvcFlag = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcStorerCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcMaterialCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcMaterialShortName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSizeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcBarCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcPickQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcCanDeleteQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.LinkCSelect = new DevExpress.XtraEditors.HyperLinkEdit();
            this.LinkUSelect = new DevExpress.XtraEditors.HyperLinkEdit();
            this.LinkASelect = new DevExpress.XtraEditors.HyperLinkEdit();
            this.BtnDeleteOne = new DevExpress.XtraEditors.SimpleButton();
            this.BtnDeleteAll = new DevExpress.XtraEditors.SimpleButton();
            this.btncancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).BeginInit();
            this.pnlTop.SuspendLayout();
            this.pnlMaster.SuspendLayout();
            this.pnlStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtProjectBillNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LinkCSelect.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LinkUSelect.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LinkASelect.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Size = new System.Drawing.Size(823, 45);
            // 
            // lblCaption
            // 
            this.lblCaption.Appearance.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Appearance.Options.UseFont = true;
            this.lblCaption.Size = new System.Drawing.Size(126, 28);
            this.lblCaption.Text = "虚拟拣货删除";
            // 
            // pnlMaster
            // 
            this.pnlMaster.Controls.Add(this.grdDetail);
            this.pnlMaster.Controls.Add(this.panel1);
            this.pnlMaster.Size = new System.Drawing.Size(823, 336);
            // 
            // pnlStatus
            // 
            this.pnlStatus.Appearance.BackColor = System.Drawing.Color.RoyalBlue;
            this.pnlStatus.Appearance.Options.UseBackColor = true;
            this.pnlStatus.Location = new System.Drawing.Point(0, 426);
            this.pnlStatus.Size = new System.Drawing.Size(823, 23);
            this.lblStatus.Size = new System.Drawing.Size(66, 17);
            this.lblStatus.Text = " | Alt + C :";
            // 
            // BtnOK
            // 
            this.BtnOK.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnOK.Appearance.Options.UseFont = true;
            this.BtnOK.Location = new System.Drawing.Point(1013, 9);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btncancel);
            this.pnlBottom.Controls.Add(this.BtnDeleteOne);
            this.pnlBottom.Controls.Add(this.BtnDeleteAll);
            this.pnlBottom.Controls.Add(this.LinkCSelect);
            this.pnlBottom.Controls.Add(this.LinkUSelect);
            this.pnlBottom.Controls.Add(this.LinkASelect);
            this.pnlBottom.Location = new System.Drawing.Point(0, 381);
            this.pnlBottom.Size = new System.Drawing.Size(823, 45);
            this.pnlBottom.Controls.SetChildIndex(this.BtnOK, 0);
            this.pnlBottom.Controls.SetChildIndex(this.BtnExit, 0);
            this.pnlBottom.Controls.SetChildIndex(this.LinkASelect, 0);
            this.pnlBottom.Controls.SetChildIndex(this.LinkUSelect, 0);
            this.pnlBottom.Controls.SetChildIndex(this.LinkCSelect, 0);
            this.pnlBottom.Controls.SetChildIndex(this.BtnDeleteAll, 0);
            this.pnlBottom.Controls.SetChildIndex(this.BtnDeleteOne, 0);
            this.pnlBottom.Controls.SetChildIndex(this.btncancel, 0);
            // 
            // BtnExit
            // 
            this.BtnExit.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnExit.Appearance.Options.UseFont = true;
            this.BtnExit.Location = new System.Drawing.Point(1112, 9);
            this.BtnExit.Text = "(Esc)";
            // 
            // lblMessageBox
            // 
            this.lblMessageBox.Appearance.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessageBox.Appearance.ForeColor = System.Drawing.Color.DarkRed;
            this.lblMessageBox.Appearance.Options.UseFont = true;
            this.lblMessageBox.Appearance.Options.UseForeColor = true;
            this.lblMessageBox.Location = new System.Drawing.Point(74, 7);
            this.lblMessageBox.Size = new System.Drawing.Size(0, 25);
            this.lblMessageBox.Text = "";
            // 
            // BtnSelPersGroup
            // 
            this.BtnSelPersGroup.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnSelPersGroup.Appearance.Options.UseFont = true;
            this.BtnSelPersGroup.Location = new System.Drawing.Point(1102, 7);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtProjectBillNo);
            this.panel1.Controls.Add(this.labelControl1);
            this.panel1.Controls.Add(this.lblProjectNo);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(823, 43);
            this.panel1.TabIndex = 1;
            // 
            // txtProjectBillNo
            // 
            this.txtProjectBillNo.EditValue = "";
            this.txtProjectBillNo.Location = new System.Drawing.Point(151, 6);
            this.txtProjectBillNo.Name = "txtProjectBillNo";
            this.txtProjectBillNo.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtProjectBillNo.Properties.Appearance.Options.UseFont = true;
            this.txtProjectBillNo.Size = new System.Drawing.Size(188, 32);
            this.txtProjectBillNo.TabIndex = 9;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(99, 10);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(33, 25);
            this.labelControl1.TabIndex = 8;
            this.labelControl1.Text = "(F4)";
            // 
            // lblProjectNo
            // 
            this.lblProjectNo.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblProjectNo.Appearance.Options.UseFont = true;
            this.lblProjectNo.Location = new System.Drawing.Point(36, 10);
            this.lblProjectNo.Name = "lblProjectNo";
            this.lblProjectNo.Size = new System.Drawing.Size(57, 25);
            this.lblProjectNo.TabIndex = 7;
            this.lblProjectNo.Text = "波次号";
            // 
            // grdDetail
            // 
            this.grdDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDetail.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.grdDetail.Location = new System.Drawing.Point(0, 43);
            this.grdDetail.MainView = this.gvDetail;
            this.grdDetail.Name = "grdDetail";
            this.grdDetail.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1,
            this.repositoryItemCheckEdit2});
            this.grdDetail.Size = new System.Drawing.Size(823, 293);
            this.grdDetail.TabIndex = 2;
            this.grdDetail.TabStop = false;
            this.grdDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDetail});
            // 
            // gvDetail
            // 
            this.gvDetail.Appearance.HeaderPanel.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvDetail.Appearance.HeaderPanel.Options.UseFont = true;
            this.gvDetail.Appearance.Row.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gvDetail.Appearance.Row.Options.UseFont = true;
            this.gvDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gvcFlag,
            this.gvcStorerCode,
            this.gvcMaterialCode,
            this.gvcMaterialShortName,
            this.gvcSizeName,
            this.gvcBarCode,
            this.gvcPickQty,
            this.gvcCanDeleteQty});
            this.gvDetail.GridControl = this.grdDetail;
            this.gvDetail.Name = "gvDetail";
            this.gvDetail.OptionsView.ColumnAutoWidth = false;
            this.gvDetail.OptionsView.ShowGroupPanel = false;
            // 
            // gvcFlag
            // 
            this.gvcFlag.Caption = "选择";
            this.gvcFlag.FieldName = "Flag";
            this.gvcFlag.Name = "gvcFlag";
            this.gvcFlag.Visible = true;
            this.gvcFlag.VisibleIndex = 0;
            this.gvcFlag.Width = 63;
            // 
            // gvcStorerCode
            // 
            this.gvcStorerCode.Caption = "拣货储位";
            this.gvcStorerCode.FieldName = "StorerCode";
            this.gvcStorerCode.Name = "gvcStorerCode";
            this.gvcStorerCode.OptionsColumn.AllowEdit = false;
            this.gvcStorerCode.Visible = true;
            this.gvcStorerCode.VisibleIndex = 1;
            this.gvcStorerCode.Width = 110;
            // 
            // gvcMaterialCode
            // 
            this.gvcMaterialCode.Caption = "货号";
            this.gvcMaterialCode.FieldName = "MaterialCode";
            this.gvcMaterialCode.Name = "gvcMaterialCode";
            this.gvcMaterialCode.OptionsColumn.AllowEdit = false;
            this.gvcMaterialCode.Visible = true;
            this.gvcMaterialCode.VisibleIndex = 2;
            // 
            // gvcMaterialShortName
            // 
            this.gvcMaterialShortName.Caption = "货品名称";
            this.gvcMaterialShortName.FieldName = "MaterialShortName";
            this.gvcMaterialShortName.Name = "gvcMaterialShortName";
            this.gvcMaterialShortName.OptionsColumn.AllowEdit = false;
            this.gvcMaterialShortName.Visible = true;
            this.gvcMaterialShortName.VisibleIndex = 3;
            this.gvcMaterialShortName.Width = 88;
            // 
            // gvcSizeName
            // 
            this.gvcSizeName.Caption = "尺码";
            this.gvcSizeName.FieldName = "SizeName";
            this.gvcSizeName.Name = "gvcSizeName";
            this.gvcSizeName.OptionsColumn.AllowEdit = false;
            this.gvcSizeName.Visible = true;
            this.gvcSizeName.VisibleIndex = 4;
            this.gvcSizeName.Width = 88;
            // 
            // gvcBarCode
            // 
            this.gvcBarCode.Caption = "条码";
            this.gvcBarCode.FieldName = "BarCode";
            this.gvcBarCode.Name = "gvcBarCode";
            this.gvcBarCode.OptionsColumn.AllowEdit = false;
            this.gvcBarCode.Visible = true;
            this.gvcBarCode.VisibleIndex = 5;
            this.gvcBarCode.Width = 88;
            // 
            // gvcPickQty
            // 
            this.gvcPickQty.Caption = "拣货数量";
            this.gvcPickQty.FieldName = "PickQty";
            this.gvcPickQty.Name = "gvcPickQty";
            this.gvcPickQty.OptionsColumn.AllowEdit = false;
            this.gvcPickQty.Visible = true;
            this.gvcPickQty.VisibleIndex = 7;
            this.gvcPickQty.Width = 110;
            // 
            // gvcCanDeleteQty
            // 
            this.gvcCanDeleteQty.Caption = "可删除数量";
            this.gvcCanDeleteQty.FieldName = "CanDeleteQty";
            this.gvcCanDeleteQty.Name = "gvcCanDeleteQty";
            this.gvcCanDeleteQty.OptionsColumn.AllowEdit = false;
            this.gvcCanDeleteQty.Visible = true;
            this.gvcCanDeleteQty.VisibleIndex = 6;
            this.gvcCanDeleteQty.Width = 110;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit1.ValueChecked = ((object)(1d));
            this.repositoryItemCheckEdit1.ValueUnchecked = ((object)(0d));
            // 
            // repositoryItemCheckEdit2
            // 
            this.repositoryItemCheckEdit2.AutoHeight = false;
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            // 
            // LinkCSelect
            // 
            this.LinkCSelect.EditValue = "全消(C)";
            this.LinkCSelect.Location = new System.Drawing.Point(112, 19);
            this.LinkCSelect.Name = "LinkCSelect";
            this.LinkCSelect.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.LinkCSelect.Properties.Appearance.Options.UseBackColor = true;
            this.LinkCSelect.Properties.AutoHeight = false;
            this.LinkCSelect.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.LinkCSelect.Size = new System.Drawing.Size(46, 20);
            this.LinkCSelect.TabIndex = 74;
            // 
            // LinkUSelect
            // 
            this.LinkUSelect.EditValue = "反选(U)";
            this.LinkUSelect.Location = new System.Drawing.Point(62, 19);
            this.LinkUSelect.Name = "LinkUSelect";
            this.LinkUSelect.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.LinkUSelect.Properties.Appearance.Options.UseBackColor = true;
            this.LinkUSelect.Properties.AutoHeight = false;
            this.LinkUSelect.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.LinkUSelect.Size = new System.Drawing.Size(46, 20);
            this.LinkUSelect.TabIndex = 73;
            // 
            // LinkASelect
            // 
            this.LinkASelect.EditValue = "全选(A)";
            this.LinkASelect.Location = new System.Drawing.Point(12, 19);
            this.LinkASelect.Name = "LinkASelect";
            this.LinkASelect.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.LinkASelect.Properties.Appearance.Options.UseBackColor = true;
            this.LinkASelect.Properties.AutoHeight = false;
            this.LinkASelect.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.LinkASelect.Size = new System.Drawing.Size(46, 20);
            this.LinkASelect.TabIndex = 72;
            // 
            // BtnDeleteOne
            // 
            this.BtnDeleteOne.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F);
            this.BtnDeleteOne.Appearance.Options.UseFont = true;
            this.BtnDeleteOne.Location = new System.Drawing.Point(388, 9);
            this.BtnDeleteOne.Name = "BtnDeleteOne";
            this.BtnDeleteOne.Size = new System.Drawing.Size(139, 30);
            this.BtnDeleteOne.TabIndex = 75;
            this.BtnDeleteOne.Text = "删除一次(F12)";
            // 
            // BtnDeleteAll
            // 
            this.BtnDeleteAll.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F);
            this.BtnDeleteAll.Appearance.Options.UseFont = true;
            this.BtnDeleteAll.Location = new System.Drawing.Point(545, 9);
            this.BtnDeleteAll.Name = "BtnDeleteAll";
            this.BtnDeleteAll.Size = new System.Drawing.Size(139, 30);
            this.BtnDeleteAll.TabIndex = 76;
            this.BtnDeleteAll.Text = "删除全部(F11)";
            // 
            // btncancel
            // 
            this.btncancel.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F);
            this.btncancel.Appearance.Options.UseFont = true;
            this.btncancel.Location = new System.Drawing.Point(702, 9);
            this.btncancel.Name = "btncancel";
            this.btncancel.Size = new System.Drawing.Size(109, 30);
            this.btncancel.TabIndex = 78;
            this.btncancel.Text = "取消(ESC)";
            // 
            // FrmWMS_SearchPickDetailDelete
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(823, 449);
            this.Name = "FrmWMS_SearchPickDetailDelete";
            this.Text = "虚拟拣货删除";
            this.Controls.SetChildIndex(this.pnlStatus, 0);
            this.Controls.SetChildIndex(this.pnlTop, 0);
            this.Controls.SetChildIndex(this.pnlBottom, 0);
            this.Controls.SetChildIndex(this.pnlMaster, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnlMaster.ResumeLayout(false);
            this.pnlStatus.ResumeLayout(false);
            this.pnlStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtProjectBillNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LinkCSelect.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LinkUSelect.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LinkASelect.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
