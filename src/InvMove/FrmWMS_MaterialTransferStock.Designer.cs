using System;
using System.Data;
using System.Windows.Forms;
using CommonCls;

namespace FrmWMS.InvMove
{
    public class FrmWMS_MaterialTransferStock : MaterialScan.FrmWMS_ScanBase
    {
        private System.Data.DataTable dtMaster = null;        

        private string BoxCode = string.Empty;

        private string ModuleCode = "WMS_MaterialTransferStock";

        private FacBillExpand.FacExpandBase objExpandBase;
        private FacBillExpand.FacExpandBase objExpandBasewcf;

        private string Tmpstr = string.Empty;

        public FrmWMS_MaterialTransferStock()
        {
            InitializeComponent();
            this.objExpandBase = new FacBillExpand.FacExpandBase("Wms_ScanPublic", "Wms_ScanPublic", "LgcWMS");
            this.objExpandBasewcf = new FacBillExpand.FacExpandBase("Wms_ScanPublic", "Wms_ScanPublic","LgcWMS",1);
            this.InitControl();
            this.InitLanguage();
        }

        protected override void InitControl()
        {
            this.Tmpstr = @"
SELECT A.StockID,B.StockCode,B.StockName FROM dbo.SD_EDI_StockDetail A
INNER JOIN dbo.Bas_Stock B ON B.CompanyID = '{0}' AND B.StockID = A.StockID
WHERE A.CompanyID IN('00000000', '{0}') AND A.OSStockID = '{1}'
";
            FrmWMSPublic.BindStock4Sql(this.pluOutStockID, string.Format(this.Tmpstr, EscapeSql(FacPUB.SysParam.Company), EscapeSql(FacPUB.SysParam.WmsStockID)));

            this.Tmpstr = @"
SELECT DISTINCT B.StockID,C.StockCode,C.StockName FROM dbo.Wms_Bas_BoxPrefix A
INNER JOIN dbo.Wms_Bas_BoxPrefixDetailStock B ON B.CompanyID = A.CompanyID AND B.BoxPrefixID = A.BoxPrefixID
INNER JOIN dbo.Bas_Stock C ON C.CompanyID = B.CompanyID AND C.StockID = B.StockID
WHERE A.CompanyID = '{0}' AND A.StockID = '{1}' AND A.AllowUsed = 1 AND A.IsTransfer = 1
";
            FrmWMSPublic.BindStock4Sql(this.pluInStockID, string.Format(this.Tmpstr, EscapeSql(FacPUB.SysParam.Company), EscapeSql(FacPUB.SysParam.WmsStockID)));

            MaterialScan.FrmWMS_Base.SetDefaultGridViewOption(gvMaster, true,true);
            base.InitControl();
            this.txtBoxCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TxtBoxCode_KeyPress);
            this.grdMaster.DataSource = dtMaster;
            this.gvMaster.BestFitColumns();

            string pre_StockID1 = UserPre.GetString(UserPre.Pre.IsTransferInStockID);
            string pre_StockID0 = UserPre.GetString(UserPre.Pre.IsTransferOutStockID);

            DataRow[] rows = this.pluInStockID.DataSource.Select("StockID = '" + pre_StockID1 + "'");
            DataRow[] rows1 = this.pluOutStockID.DataSource.Select("StockID = '" + pre_StockID0 + "'");

            this.pluInStockID.IDValue = rows.Length!=0?rows[0]["StockID"].ToString():"";
            this.pluOutStockID.IDValue =  rows1.Length != 0 ? rows1[0]["StockID"].ToString() : "";

            this.pluInStockID.CodeValue = rows.Length != 0 ? rows[0]["StockCode"].ToString() : "";
            this.pluOutStockID.CodeValue = rows1.Length != 0 ? rows1[0]["StockCode"].ToString() : "";

            this.pluInStockID.NameValue = rows.Length != 0 ? rows[0]["StockName"].ToString() : "";
            this.pluOutStockID.NameValue = rows1.Length != 0 ? rows1[0]["StockName"].ToString() : "";
        }

        private void TxtBoxCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.lblMessageBox.Text = "";
            if (e.KeyChar != '\r')
            {
            }
            else if (String.IsNullOrEmpty(this.txtBoxCode.Text.Trim()))
            {
                MaterialScan.WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, this.lbl_BoxCode.Text + CommonCls.HKMsgInfo.GetResString(CommonCls.HKTipInfo.wms_NotIsNull));
                this.txtBoxCode.Focus();
                this.txtBoxCode.SelectAll();
            }
            else if (!MaterialScan.WMS_ScanParam.CheckBoxIsTransfer(FacPUB.SysParam.WmsStockID, this.txtBoxCode.Text.Trim()))
            {
                MaterialScan.WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, "箱号不符合转仓规则");
                this.txtBoxCode.Focus();
                this.txtBoxCode.SelectAll();
            }
            else
            {
                DataSet ds;

                if (isNull(dtMaster) )
                {
                    ds = this.objExpandBase.ExecEspecialOperate2("MaterialTransferStock_GetBoxDetialIsTransfer",
                        new string[] { 
                            FacPUB.SysParam.Company, FacPUB.SysParam.WmsStockID,
                            this.txtBoxCode.Text.Trim()});

                    if (isNull(ds))
                    {
                        MaterialScan.WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, "没有查询到箱号数据");
                    }
                    else if (ds.Tables[0].Columns.Contains("ErrorMsg"))
                    {
                        MaterialScan.WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, ds.Tables[0].Rows[0]["ErrorMsg"].ToString());
                    }
                    else
                    {
                        this.dtMaster = ds.Tables[0].Copy();
                        this.grdMaster.DataSource = this.dtMaster;
                        gvMaster.BestFitColumns();

                        DataRow[] rows = this.dtMaster.Select(String.Format("BoxCode = '{0}'", SF(this.txtBoxCode.Text.Trim())));
                        if (rows.Length != 0)
                        {
                            rows[0]["IsSelect"] = 1;
                        }
                    }
                }
                else
                {
                    DataRow[] rows = this.dtMaster.Select(string.Format("BoxCode = '{0}'", SF(this.txtBoxCode.Text.Trim())));

                    if (rows.Length!=0)
                    {
                        rows[0]["IsSelect"] = rows[0]["IsSelect"].ToInt()==1 ? 0 : 1;
                    }
                }
            }
        }

        protected override void InitLanguage()
        {
            base.InitLanguage();
        }

        protected override void BtnOK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.pluOutStockID.IDValue.Trim()) || string.IsNullOrEmpty(this.pluInStockID.IDValue.Trim()))
            {
                MaterialScan.WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, "调出仓库或调入仓库不能为空");
            }
            else if (isNull(dtMaster) || this.dtMaster.Select("IsSelect = 1").Length == 0)
            {
                MaterialScan.WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, "需要转仓的箱号明细不能为空");
            }
            else
            {

                UserPre.SaveValue(UserPre.Pre.IsTransferInStockID, this.pluInStockID.IDValue);
                UserPre.SaveValue(UserPre.Pre.IsTransferOutStockID, this.pluOutStockID.IDValue);


                if (!MaterialScan.WMS_ScanParam.ShowAndPlayAsterisk("是否转仓"))
                    return;

                DataSet ds = new DataSet();
                DataSet dataSet = new DataSet();

                DataTable dt = null;


                string errMessage = string.Empty;
                string reqBillNo = string.Empty;
                string tableName = "Inv_MovReq";
                string waveNumber = string.Empty;


                DataTable _dtTemp = this.dtMaster.Copy();

                _dtTemp.DefaultView.RowFilter = "IsSelect = 1";

                //检查箱号数据是否未转移过
                foreach (System.Data.DataRowView drv in _dtTemp.DefaultView)
                {
                    ds = this.objExpandBase.ExecEspecialOperate2("MaterialTransferStock_GetBoxDetialIsTransfer",
                        new string[] { 
                            FacPUB.SysParam.Company, FacPUB.SysParam.WmsStockID,
                            drv["BoxCode"].ToString()});

                    if (isNull(ds))
                    {
                        MaterialScan.WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, "检查箱号错误");
                        return;
                    }
                    else if (ds.Tables[0].Columns.Contains("ErrorMsg"))
                    {
                        MaterialScan.WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, ds.Tables[0].Rows[0]["ErrorMsg"].ToString());
                        return;
                    }
                }


                ds.Tables.Clear();
                ds.Tables.Add(_dtTemp.DefaultView.ToTable(true, "BoxCode"));
                //检查调出仓库库存是否足够
                dataSet = this.objExpandBase.ExecEspecialOperate2("MaterialTransferStock_CheckStorerInv", new string[] { FacPUB.SysParam.Company, FacPUB.SysParam.WmsStockID }, ds);
                if (isNull(dataSet))
                {
                    MaterialScan.WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, "查询库存出错");
                }
                else if (dataSet.Tables[0].Columns.Contains("ErrorMsg"))
                {
                    MaterialScan.WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, dataSet.Tables[0].Rows[0]["ErrorMsg"].ToString());
                }
                else
                {
                    dt = dataSet.Tables[0];
                    ds.Tables.Clear();
                    ds.Tables.Add(dt.Copy());

                    //产生调拨申请单
                    dataSet = this.objExpandBasewcf.ExecEspecialOperate2("MaterialTransferStock_CreateMoveReqBill",
                        new string[]{
                            FacPUB.SysParam.Company,
                            "WMS转仓产生",
                            FacPUB.SysParam.UserID,
                            this.pluOutStockID.IDValue,
                            this.pluInStockID.IDValue,
                            ""
                        }, ds);

                    if (isNull(dataSet))
                    {
                        MaterialScan.WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, "产生调拨申请单出错");
                        return;
                    }
                    else
                    {

                        if (!dataSet.Tables[0].Columns.Contains("BillNo"))
                        {
                            if (dataSet.Tables[0].Columns.Contains("ErrorMsg"))
                            {
                                MaterialScan.WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, dataSet.Tables[0].Rows[0]["ErrorMsg"].ToString());
                            }
                            else
                                MaterialScan.WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, dataSet.Tables[0].Rows[0][0].ToString());
                            return;
                        }

                        reqBillNo = dataSet.Tables[0].Rows[0]["BillNo"].ToString();

                        if (!CheckReqBillNoIsExists(reqBillNo)) //确认单号是否已经存在
                        {
                            //产生调拨申请单
                            ds.Tables.Clear();
                            ds.Tables.Add(dt.Copy());
                            dataSet = this.objExpandBase.ExecEspecialOperate2("MaterialTransferStock_CreateMoveReqBill",
                            new string[]{
                            FacPUB.SysParam.Company,
                            "WMS转仓产生",
                            FacPUB.SysParam.UserID,
                            this.pluOutStockID.IDValue,
                            this.pluInStockID.IDValue,
                            reqBillNo
                        }, ds);

                            if (isNull(dataSet))
                            {
                                MaterialScan.WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, "产生调拨申请单出错");
                                return;
                            }
                            if (!dataSet.Tables[0].Columns.Contains("BillNo"))
                            {
                                if (dataSet.Tables[0].Columns.Contains("ErrorMsg"))
                                {
                                    MaterialScan.WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, dataSet.Tables[0].Rows[0]["ErrorMsg"].ToString());
                                    return;
                                }
                                MaterialScan.WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, dataSet.Tables[0].Rows[0][0].ToString());
                                return;
                            }

                        }


                        ds.Tables.Clear();
                        ds.Tables.Add(_dtTemp.DefaultView.ToTable(true, "BoxID", "BoxCode"));
                        //创建出库波次
                        dataSet = this.objExpandBase.ExecEspecialOperate2("MaterialTransferStock_CreatePickTaskBillNoTransfer", new string[]
                        {
                            FacPUB.SysParam.Company,
                            reqBillNo,
                            tableName,
                            FacPUB.SysParam.UserID,
                            FacPUB.SysParam.PersonnelID,
                            FacPUB.SysParam.WmsStockID
                        }, ds);

                        if (isNull(dataSet))
                        {
                            MaterialScan.WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, "产生任务波次失败");
                        }
                        else
                        {
                            if (!dataSet.Tables[0].Columns.Contains("BillNo"))
                            {
                                if (dataSet.Tables[0].Columns.Contains("ErrorMsg"))
                                {
                                    MaterialScan.WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, dataSet.Tables[0].Rows[0]["ErrorMsg"].ToString());
                                }
                                else
                                    MaterialScan.WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, dataSet.Tables[0].Rows[0][0].ToString());
                            }
                            else
                            {

                                waveNumber = dataSet.Tables[0].Rows[0]["BillNo"].ToString();

                                errMessage = objExpandBasewcf.ExecEspecialOperate("MaterialTransferStock_UpdateMoveReqBill", new string[] { FacPUB.SysParam.Company, reqBillNo, FacPUB.SysParam.UserID, FacPUB.SysParam.UserName });

                                if (errMessage != "1")
                                {
                                    MaterialScan.WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, errMessage);
                                }
                                else
                                {
                                    MaterialScan.WMS_ScanParam.ShowAndPlayAsterisk("9", "产生出库波次号[" + waveNumber + "],调拨申请单号[" + reqBillNo + "]");
                                    

                                    ClearAllData();
                                }

                            }
                        }
                    }

                }
            }
        }

        protected override void BtnExit_Click(object sender, EventArgs e)
        {
            if (this.dtMaster==null || this.dtMaster.Rows.Count==0)
            {
                this.Close();
            }
            else if (MaterialScan.WMS_ScanParam.ShowAndPlayAsterisk(GetInfo("IsWorking_SureExit")))
            {
                this.Close();
            }
        }

        protected override void ClearAllData()
        {
            this.pluOutStockID.IDValue = "";
            this.pluOutStockID.CodeValue = "";
            this.pluOutStockID.NameValue = "";
            
            this.pluInStockID.IDValue = "";
            this.pluInStockID.CodeValue = "";
            this.pluInStockID.NameValue = "";

            this.txtBoxCode.Text = String.Empty;
            this.BoxCode = String.Empty;

            if (this.dtMaster != null)
                this.dtMaster.Clear();

            this.grdMaster.DataSource = dtMaster;

        }

        protected override void Form_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F2:
                    this.pluOutStockID.Focus();
                    break;
                case Keys.F3:
                    this.pluInStockID.Focus();
                    break;
                case Keys.F4:
                    this.txtBoxCode.Focus();
                    this.txtBoxCode.SelectAll();
                    break;
                case Keys.F12:
                    this.BtnOK_Click(sender, e);
                    break;
                case Keys.Escape:
                    this.BtnExit_Click(sender, e);
                    break;
            }

            if (e.Alt && e.KeyCode == Keys.C)
            {
                this.ClearAllData();
            }
        }

        private System.Collections.Generic.List<string> getBoxInsertDetail(DataTable dataTable)
        {
            System.Collections.Generic.List<string> list = CommonCls.FuncLib.GetAllRowSaveSql("#MatSizeQty", dataTable);
            return list;
        }
        /// <summary>
        /// 确认单号是否已经存在
        /// </summary>
        private bool CheckReqBillNoIsExists(string _billno)
        {
            string sql = @"SELECT TOP 1 1 FROM dbo.SD_Inv_MoveReqMaster WHERE CompanyID = '{0}' AND BillNo = '{1}'";
            if (FacPUB.Wordbook.ExecuteScalar<int>(string.Format(sql,EscapeSql(FacPUB.SysParam.Company),EscapeSql(_billno)))==1)
            {
                return true;
            }
            return false;
        }

        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.pnlSourceBillNo = new DevExpress.XtraEditors.XtraScrollableControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.lbl_BoxCode = new DevExpress.XtraEditors.LabelControl();
            this.txtBoxCode = new DevExpress.XtraEditors.TextEdit();
            this.pluInStockID = new LANDERA.Controls.PopupLookUpEdit();
            this.pluOutStockID = new LANDERA.Controls.PopupLookUpEdit();
            this.lbl_InStock = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lbl_OutStock = new DevExpress.XtraEditors.LabelControl();
            this.lblF10 = new DevExpress.XtraEditors.LabelControl();
            this.grdMaster = new DevExpress.XtraGrid.GridControl();
            this.gvMaster = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gvcBoxCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcIsSelect = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).BeginInit();
            this.pnlTop.SuspendLayout();
            this.pnlMaster.SuspendLayout();
            this.pnlStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.pnlSourceBillNo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBoxCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdMaster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMaster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Size = new System.Drawing.Size(741, 39);
            // 
            // lblCaption
            // 
            this.lblCaption.Appearance.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Appearance.Options.UseFont = true;
            this.lblCaption.Size = new System.Drawing.Size(84, 28);
            this.lblCaption.Text = "转仓出库";
            // 
            // pnlMaster
            // 
            this.pnlMaster.Controls.Add(this.grdMaster);
            this.pnlMaster.Location = new System.Drawing.Point(0, 165);
            this.pnlMaster.Size = new System.Drawing.Size(741, 236);
            // 
            // pnlStatus
            // 
            this.pnlStatus.Appearance.BackColor = System.Drawing.Color.RoyalBlue;
            this.pnlStatus.Appearance.Options.UseBackColor = true;
            this.pnlStatus.Location = new System.Drawing.Point(0, 446);
            this.pnlStatus.Size = new System.Drawing.Size(741, 23);
            // 
            // lblStatus
            // 
            this.lblStatus.Size = new System.Drawing.Size(66, 17);
            this.lblStatus.Text = " | Alt + C :";
            // 
            // BtnOK
            // 
            this.BtnOK.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnOK.Appearance.Options.UseFont = true;
            this.BtnOK.Location = new System.Drawing.Point(526, 9);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Location = new System.Drawing.Point(0, 401);
            this.pnlBottom.Size = new System.Drawing.Size(741, 45);
            this.pnlBottom.Controls.SetChildIndex(this.BtnOK, 0);
            this.pnlBottom.Controls.SetChildIndex(this.BtnExit, 0);
            // 
            // BtnExit
            // 
            this.BtnExit.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnExit.Appearance.Options.UseFont = true;
            this.BtnExit.Location = new System.Drawing.Point(636, 9);
            this.BtnExit.Text = "(Esc)";
            // 
            // lblMessageBox
            // 
            this.lblMessageBox.Appearance.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessageBox.Appearance.ForeColor = System.Drawing.Color.DarkRed;
            this.lblMessageBox.Appearance.Options.UseFont = true;
            this.lblMessageBox.Appearance.Options.UseForeColor = true;
            this.lblMessageBox.Location = new System.Drawing.Point(78, 8);
            this.lblMessageBox.Size = new System.Drawing.Size(0, 25);
            this.lblMessageBox.Text = "";
            // 
            // BtnSelPersGroup
            // 
            this.BtnSelPersGroup.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnSelPersGroup.Appearance.Options.UseFont = true;
            this.BtnSelPersGroup.Location = new System.Drawing.Point(2156, 3);
            
            // 
            // pnlSourceBillNo
            // 
            this.pnlSourceBillNo.Controls.Add(this.labelControl6);
            this.pnlSourceBillNo.Controls.Add(this.lbl_BoxCode);
            this.pnlSourceBillNo.Controls.Add(this.txtBoxCode);
            this.pnlSourceBillNo.Controls.Add(this.pluInStockID);
            this.pnlSourceBillNo.Controls.Add(this.pluOutStockID);
            this.pnlSourceBillNo.Controls.Add(this.lbl_InStock);
            this.pnlSourceBillNo.Controls.Add(this.labelControl2);
            this.pnlSourceBillNo.Controls.Add(this.lbl_OutStock);
            this.pnlSourceBillNo.Controls.Add(this.lblF10);
            this.pnlSourceBillNo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSourceBillNo.Location = new System.Drawing.Point(0, 39);
            this.pnlSourceBillNo.Name = "pnlSourceBillNo";
            this.pnlSourceBillNo.Size = new System.Drawing.Size(741, 126);
            this.pnlSourceBillNo.TabIndex = 50;
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl6.Appearance.Options.UseFont = true;
            this.labelControl6.Location = new System.Drawing.Point(95, 91);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(33, 25);
            this.labelControl6.TabIndex = 55;
            this.labelControl6.Text = "(F4)";
            // 
            // lbl_BoxCode
            // 
            this.lbl_BoxCode.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_BoxCode.Appearance.Options.UseFont = true;
            this.lbl_BoxCode.Location = new System.Drawing.Point(7, 91);
            this.lbl_BoxCode.Name = "lbl_BoxCode";
            this.lbl_BoxCode.Size = new System.Drawing.Size(76, 25);
            this.lbl_BoxCode.TabIndex = 54;
            this.lbl_BoxCode.Text = "箱号条码";
            // 
            // txtBoxCode
            // 
            this.txtBoxCode.EditValue = "";
            this.txtBoxCode.Location = new System.Drawing.Point(136, 87);
            this.txtBoxCode.Name = "txtBoxCode";
            this.txtBoxCode.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtBoxCode.Properties.Appearance.Options.UseFont = true;
            this.txtBoxCode.Size = new System.Drawing.Size(226, 32);
            this.txtBoxCode.TabIndex = 53;
            // 
            // pluInStockID
            // 
            this.pluInStockID.BindCodeField = "";
            this.pluInStockID.CodeFieldWidth = 113;
            this.pluInStockID.ControlSelectType = "0";
            this.pluInStockID.DataSource = null;
            this.pluInStockID.DetailField = "";
            this.pluInStockID.DisplayPanelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pluInStockID.FilterCondition = "";
            this.pluInStockID.Location = new System.Drawing.Point(136, 46);
            this.pluInStockID.Margin = new System.Windows.Forms.Padding(5);
            this.pluInStockID.MoreSelect = false;
            this.pluInStockID.Name = "pluInStockID";
            this.pluInStockID.ReadOnly = false;
            this.pluInStockID.RootTitle = "tree_root";
            this.pluInStockID.Size = new System.Drawing.Size(226, 32);
            this.pluInStockID.SubRecordField = "";
            this.pluInStockID.TabIndex = 52;
            this.pluInStockID.TextCodeReadOnly = true;
            this.pluInStockID.TextReadOnly = true;
            // 
            // pluOutStockID
            // 
            this.pluOutStockID.BindCodeField = "";
            this.pluOutStockID.CodeFieldWidth = 113;
            this.pluOutStockID.ControlSelectType = "0";
            this.pluOutStockID.DataSource = null;
            this.pluOutStockID.DetailField = "";
            this.pluOutStockID.DisplayPanelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pluOutStockID.FilterCondition = "";
            this.pluOutStockID.Location = new System.Drawing.Point(136, 5);
            this.pluOutStockID.Margin = new System.Windows.Forms.Padding(5);
            this.pluOutStockID.MoreSelect = false;
            this.pluOutStockID.Name = "pluOutStockID";
            this.pluOutStockID.ReadOnly = false;
            this.pluOutStockID.RootTitle = "tree_root";
            this.pluOutStockID.Size = new System.Drawing.Size(226, 32);
            this.pluOutStockID.SubRecordField = "";
            this.pluOutStockID.TabIndex = 51;
            this.pluOutStockID.TextCodeReadOnly = true;
            this.pluOutStockID.TextReadOnly = true;
            // 
            // lbl_InStock
            // 
            this.lbl_InStock.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_InStock.Appearance.Options.UseFont = true;
            this.lbl_InStock.Location = new System.Drawing.Point(7, 50);
            this.lbl_InStock.Name = "lbl_InStock";
            this.lbl_InStock.Size = new System.Drawing.Size(76, 25);
            this.lbl_InStock.TabIndex = 49;
            this.lbl_InStock.Text = "调入仓库";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new System.Drawing.Point(95, 50);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(33, 25);
            this.labelControl2.TabIndex = 50;
            this.labelControl2.Text = "(F3)";
            // 
            // lbl_OutStock
            // 
            this.lbl_OutStock.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_OutStock.Appearance.Options.UseFont = true;
            this.lbl_OutStock.Location = new System.Drawing.Point(7, 9);
            this.lbl_OutStock.Name = "lbl_OutStock";
            this.lbl_OutStock.Size = new System.Drawing.Size(76, 25);
            this.lbl_OutStock.TabIndex = 46;
            this.lbl_OutStock.Text = "调出仓库";
            // 
            // lblF10
            // 
            this.lblF10.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblF10.Appearance.Options.UseFont = true;
            this.lblF10.Location = new System.Drawing.Point(95, 9);
            this.lblF10.Name = "lblF10";
            this.lblF10.Size = new System.Drawing.Size(33, 25);
            this.lblF10.TabIndex = 47;
            this.lblF10.Text = "(F2)";
            // 
            // grdMaster
            // 
            this.grdMaster.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdMaster.Location = new System.Drawing.Point(0, 0);
            this.grdMaster.MainView = this.gvMaster;
            this.grdMaster.Name = "grdMaster";
            this.grdMaster.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.grdMaster.Size = new System.Drawing.Size(741, 236);
            this.grdMaster.TabIndex = 6;
            this.grdMaster.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvMaster});
            // 
            // gvMaster
            // 
            this.gvMaster.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gvcIsSelect,
            this.gvcBoxCode,            
            this.gvcQty
            });
            this.gvMaster.GridControl = this.grdMaster;
            this.gvMaster.Name = "gvMaster";
            this.gvMaster.OptionsView.ColumnAutoWidth = false;
            this.gvMaster.OptionsView.ShowAutoFilterRow = true;
            this.gvMaster.OptionsView.ShowGroupPanel = false;

            // 
            // gvcBoxCode
            // 
            this.gvcBoxCode.Caption = "箱号";
            this.gvcBoxCode.FieldName = "BoxCode";
            this.gvcBoxCode.Name = "gvcBoxCode";
            this.gvcBoxCode.OptionsColumn.FixedWidth = true;
            this.gvcBoxCode.Visible = true;
            this.gvcBoxCode.VisibleIndex = 1;
            this.gvcBoxCode.Width = 478;
            // 
            // gvcQty
            // 
            this.gvcQty.Caption = "数量";
            this.gvcQty.FieldName = "Qty";
            this.gvcQty.Name = "gvcQty";
            this.gvcQty.OptionsColumn.FixedWidth = true;
            this.gvcQty.Visible = true;
            this.gvcQty.VisibleIndex = 2;
            this.gvcQty.Width = 570;
            // 
            // gvcIsSelect
            // 
            this.gvcIsSelect.Caption = "选择";
            this.gvcIsSelect.ColumnEdit = this.repositoryItemCheckEdit1;
            this.gvcIsSelect.FieldName = "IsSelect";
            this.gvcIsSelect.Name = "gvcIsSelect";
            this.gvcIsSelect.Visible = true;
            this.gvcIsSelect.VisibleIndex = 0;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit1.ValueChecked = 1;
            this.repositoryItemCheckEdit1.ValueUnchecked = 0;      
            // 
            // FrmWMS_MaterialTransferStock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(741, 469);
            this.Controls.Add(this.pnlSourceBillNo);
            this.Name = "FrmWMS_MaterialTransferStock";
            this.Text = "转仓出库";
            this.Controls.SetChildIndex(this.pnlTop, 0);
            this.Controls.SetChildIndex(this.pnlSourceBillNo, 0);
            this.Controls.SetChildIndex(this.pnlStatus, 0);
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
            this.pnlSourceBillNo.ResumeLayout(false);
            this.pnlSourceBillNo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBoxCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdMaster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMaster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            this.ResumeLayout(false);
        }


        #endregion
        private DevExpress.XtraEditors.XtraScrollableControl pnlSourceBillNo;
        private DevExpress.XtraEditors.LabelControl lbl_OutStock;
        private DevExpress.XtraEditors.LabelControl lblF10;
        private DevExpress.XtraEditors.LabelControl lbl_InStock;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private LANDERA.Controls.PopupLookUpEdit pluOutStockID;
        private LANDERA.Controls.PopupLookUpEdit pluInStockID;
        private DevExpress.XtraGrid.GridControl grdMaster;
        private DevExpress.XtraGrid.Views.Grid.GridView gvMaster;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl lbl_BoxCode;
        private DevExpress.XtraEditors.TextEdit txtBoxCode;      
        private DevExpress.XtraGrid.Columns.GridColumn gvcBoxCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcIsSelect;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private System.ComponentModel.IContainer components = null;
        
    }
}
