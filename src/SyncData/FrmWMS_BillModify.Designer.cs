namespace FrmWMS.SyncData
{
    partial class FrmWMS_BillModify
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWMS_BillModify));
            this.chkPur_Reject = new DevExpress.XtraEditors.CheckEdit();
            this.chkSal_Ship = new DevExpress.XtraEditors.CheckEdit();
            this.chkInv_MovReq = new DevExpress.XtraEditors.CheckEdit();
            this.pluOutInStockID = new HK.Controls.PopupLookUpEdit();
            this.lbl_OutInStockName = new System.Windows.Forms.Label();
            this.pluVendCustID = new HK.Controls.PopupLookUpEdit();
            this.lbl_OutVendAndCustID = new System.Windows.Forms.Label();
            this.pluStockID = new HK.Controls.PopupLookUpEdit();
            this.lbl_OutStockName = new System.Windows.Forms.Label();
            this.dteOutBillDateS = new DevExpress.XtraEditors.DateEdit();
            this.dteOutCheckDateE = new DevExpress.XtraEditors.DateEdit();
            this.lblOutCheckDate = new System.Windows.Forms.Label();
            this.dteOutCheckDateS = new DevExpress.XtraEditors.DateEdit();
            this.dteOutBillDateE = new DevExpress.XtraEditors.DateEdit();
            this.lblOutBillDate = new System.Windows.Forms.Label();
            this.lblOutBillNo = new System.Windows.Forms.Label();
            this.txtBillNof = new DevExpress.XtraEditors.TextEdit();
            this.chkInv_MoveOUt = new DevExpress.XtraEditors.CheckEdit();
            this.chkSal_Reject = new DevExpress.XtraEditors.CheckEdit();
            this.chkPur_Receipt = new DevExpress.XtraEditors.CheckEdit();
            this.grdBillInfo = new DevExpress.XtraGrid.GridControl();
            this.gvBillInfo = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.chkWW_ArrNotice = new DevExpress.XtraEditors.CheckEdit();
            this.chkInv_QtckReq = new DevExpress.XtraEditors.CheckEdit();
            this.chkWW_ArrRecReject = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.AuditMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExcelImportMenu)).BeginInit();
            this.pnlMaster.SuspendLayout();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkPur_Reject.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSal_Ship.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInv_MovReq.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteOutBillDateS.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteOutBillDateS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteOutCheckDateE.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteOutCheckDateE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteOutCheckDateS.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteOutCheckDateS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteOutBillDateE.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteOutBillDateE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBillNof.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInv_MoveOUt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSal_Reject.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPur_Receipt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdBillInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvBillInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWW_ArrNotice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInv_QtckReq.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWW_ArrRecReject.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // HKToolImageList
            // 
            this.HKToolImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("HKToolImageList.ImageStream")));
            this.HKToolImageList.Images.SetKeyName(0, "返回.png");
            this.HKToolImageList.Images.SetKeyName(1, "首笔.png");
            this.HKToolImageList.Images.SetKeyName(2, "上笔.png");
            this.HKToolImageList.Images.SetKeyName(3, "下笔.png");
            this.HKToolImageList.Images.SetKeyName(4, "末笔.png");
            this.HKToolImageList.Images.SetKeyName(5, "定位.png");
            this.HKToolImageList.Images.SetKeyName(6, "查询.png");
            this.HKToolImageList.Images.SetKeyName(7, "刷新.png");
            this.HKToolImageList.Images.SetKeyName(8, "打印.png");
            this.HKToolImageList.Images.SetKeyName(9, "导出.png");
            this.HKToolImageList.Images.SetKeyName(10, "新增.png");
            this.HKToolImageList.Images.SetKeyName(11, "修改.png");
            this.HKToolImageList.Images.SetKeyName(12, "复制.png");
            this.HKToolImageList.Images.SetKeyName(13, "删除.png");
            this.HKToolImageList.Images.SetKeyName(14, "保存到数据库.png");
            this.HKToolImageList.Images.SetKeyName(15, "取消.png");
            this.HKToolImageList.Images.SetKeyName(16, "审核.png");
            this.HKToolImageList.Images.SetKeyName(17, "帮助.png");
            this.HKToolImageList.Images.SetKeyName(18, "统一货币类.ico");
            this.HKToolImageList.Images.SetKeyName(19, "锁定.ico");
            this.HKToolImageList.Images.SetKeyName(20, "调入.png");
            this.HKToolImageList.Images.SetKeyName(21, "保存文件.png");
            this.HKToolImageList.Images.SetKeyName(22, "变更.png");
            this.HKToolImageList.Images.SetKeyName(23, "导入.jpg");
            this.HKToolImageList.Images.SetKeyName(24, "反审核.png");
            this.HKToolImageList.Images.SetKeyName(25, "分析.png");
            this.HKToolImageList.Images.SetKeyName(26, "设置.png");
            this.HKToolImageList.Images.SetKeyName(27, "属性.png");
            this.HKToolImageList.Images.SetKeyName(28, "是.png");
            this.HKToolImageList.Images.SetKeyName(29, "否.png");
            this.HKToolImageList.Images.SetKeyName(30, "作废.png");
            this.HKToolImageList.Images.SetKeyName(31, "终止.png");
            this.HKToolImageList.Images.SetKeyName(32, "预览.png");
            this.HKToolImageList.Images.SetKeyName(33, "变更.png");
            this.HKToolImageList.Images.SetKeyName(34, "续签.png");
            this.HKToolImageList.Images.SetKeyName(35, "签回.png");
            this.HKToolImageList.Images.SetKeyName(36, "分析.png");
            this.HKToolImageList.Images.SetKeyName(37, "文档.png");
            // 
            // pnlMaster
            // 
            this.pnlMaster.Controls.Add(this.grdBillInfo);
            this.pnlMaster.Location = new System.Drawing.Point(0, 159);
            this.pnlMaster.Size = new System.Drawing.Size(1024, 345);
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.chkWW_ArrRecReject);
            this.pnlTop.Controls.Add(this.chkInv_QtckReq);
            this.pnlTop.Controls.Add(this.chkWW_ArrNotice);
            this.pnlTop.Controls.Add(this.chkInv_MoveOUt);
            this.pnlTop.Controls.Add(this.chkSal_Reject);
            this.pnlTop.Controls.Add(this.chkPur_Receipt);
            this.pnlTop.Controls.Add(this.chkPur_Reject);
            this.pnlTop.Controls.Add(this.chkSal_Ship);
            this.pnlTop.Controls.Add(this.chkInv_MovReq);
            this.pnlTop.Controls.Add(this.pluOutInStockID);
            this.pnlTop.Controls.Add(this.lbl_OutInStockName);
            this.pnlTop.Controls.Add(this.pluVendCustID);
            this.pnlTop.Controls.Add(this.lbl_OutVendAndCustID);
            this.pnlTop.Controls.Add(this.pluStockID);
            this.pnlTop.Controls.Add(this.lbl_OutStockName);
            this.pnlTop.Controls.Add(this.dteOutBillDateS);
            this.pnlTop.Controls.Add(this.dteOutCheckDateE);
            this.pnlTop.Controls.Add(this.lblOutCheckDate);
            this.pnlTop.Controls.Add(this.dteOutCheckDateS);
            this.pnlTop.Controls.Add(this.dteOutBillDateE);
            this.pnlTop.Controls.Add(this.lblOutBillDate);
            this.pnlTop.Controls.Add(this.lblOutBillNo);
            this.pnlTop.Controls.Add(this.txtBillNof);
            this.pnlTop.Size = new System.Drawing.Size(1024, 97);
            // 
            // chkPur_Reject
            // 
            this.chkPur_Reject.Location = new System.Drawing.Point(529, 15);
            this.chkPur_Reject.Name = "chkPur_Reject";
            this.chkPur_Reject.Properties.Caption = "采购退货单";
            this.chkPur_Reject.Size = new System.Drawing.Size(88, 19);
            this.chkPur_Reject.TabIndex = 220;
            // 
            // chkSal_Ship
            // 
            this.chkSal_Ship.Location = new System.Drawing.Point(321, 15);
            this.chkSal_Ship.Name = "chkSal_Ship";
            this.chkSal_Ship.Properties.Caption = "销售出货单";
            this.chkSal_Ship.Size = new System.Drawing.Size(88, 19);
            this.chkSal_Ship.TabIndex = 204;
            // 
            // chkInv_MovReq
            // 
            this.chkInv_MovReq.Location = new System.Drawing.Point(424, 15);
            this.chkInv_MovReq.Name = "chkInv_MovReq";
            this.chkInv_MovReq.Properties.Caption = "调拨申请单";
            this.chkInv_MovReq.Size = new System.Drawing.Size(88, 19);
            this.chkInv_MovReq.TabIndex = 205;
            // 
            // pluOutInStockID
            // 
            this.pluOutInStockID.BindCodeField = "";
            this.pluOutInStockID.CodeFieldWidth = 80;
            this.pluOutInStockID.ControlSelectType = "0";
            this.pluOutInStockID.DataSource = null;
            this.pluOutInStockID.DetailField = "";
            this.pluOutInStockID.DisplayPanelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pluOutInStockID.FilterCondition = "";
            this.pluOutInStockID.IsExpandAll = true;
            this.pluOutInStockID.Location = new System.Drawing.Point(75, 68);
            this.pluOutInStockID.MoreSelect = false;
            this.pluOutInStockID.Name = "pluOutInStockID";
            this.pluOutInStockID.ReadOnly = false;
            this.pluOutInStockID.RootTitle = "tree_root";
            this.pluOutInStockID.Size = new System.Drawing.Size(180, 21);
            this.pluOutInStockID.SubRecordField = "";
            this.pluOutInStockID.TabIndex = 211;
            this.pluOutInStockID.TextCodeReadOnly = true;
            this.pluOutInStockID.TextReadOnly = true;
            // 
            // lbl_OutInStockName
            // 
            this.lbl_OutInStockName.AutoSize = true;
            this.lbl_OutInStockName.Location = new System.Drawing.Point(12, 72);
            this.lbl_OutInStockName.Name = "lbl_OutInStockName";
            this.lbl_OutInStockName.Size = new System.Drawing.Size(53, 12);
            this.lbl_OutInStockName.TabIndex = 219;
            this.lbl_OutInStockName.Text = "往来仓库";
            // 
            // pluVendCustID
            // 
            this.pluVendCustID.BindCodeField = "";
            this.pluVendCustID.CodeFieldWidth = 80;
            this.pluVendCustID.ControlSelectType = "0";
            this.pluVendCustID.DataSource = null;
            this.pluVendCustID.DetailField = "";
            this.pluVendCustID.DisplayPanelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pluVendCustID.FilterCondition = "";
            this.pluVendCustID.IsExpandAll = true;
            this.pluVendCustID.Location = new System.Drawing.Point(327, 68);
            this.pluVendCustID.MoreSelect = false;
            this.pluVendCustID.Name = "pluVendCustID";
            this.pluVendCustID.ReadOnly = false;
            this.pluVendCustID.RootTitle = "tree_root";
            this.pluVendCustID.Size = new System.Drawing.Size(180, 21);
            this.pluVendCustID.SubRecordField = "";
            this.pluVendCustID.TabIndex = 212;
            this.pluVendCustID.TextCodeReadOnly = true;
            this.pluVendCustID.TextReadOnly = true;
            // 
            // lbl_OutVendAndCustID
            // 
            this.lbl_OutVendAndCustID.AutoSize = true;
            this.lbl_OutVendAndCustID.Location = new System.Drawing.Point(263, 72);
            this.lbl_OutVendAndCustID.Name = "lbl_OutVendAndCustID";
            this.lbl_OutVendAndCustID.Size = new System.Drawing.Size(53, 12);
            this.lbl_OutVendAndCustID.TabIndex = 218;
            this.lbl_OutVendAndCustID.Text = "往来单位";
            // 
            // pluStockID
            // 
            this.pluStockID.BindCodeField = "";
            this.pluStockID.CodeFieldWidth = 80;
            this.pluStockID.ControlSelectType = "0";
            this.pluStockID.DataSource = null;
            this.pluStockID.DetailField = "";
            this.pluStockID.DisplayPanelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pluStockID.FilterCondition = "";
            this.pluStockID.IsExpandAll = true;
            this.pluStockID.Location = new System.Drawing.Point(75, 40);
            this.pluStockID.MoreSelect = false;
            this.pluStockID.Name = "pluStockID";
            this.pluStockID.ReadOnly = false;
            this.pluStockID.RootTitle = "tree_root";
            this.pluStockID.Size = new System.Drawing.Size(180, 21);
            this.pluStockID.SubRecordField = "";
            this.pluStockID.TabIndex = 206;
            this.pluStockID.TextCodeReadOnly = true;
            this.pluStockID.TextReadOnly = true;
            // 
            // lbl_OutStockName
            // 
            this.lbl_OutStockName.AutoSize = true;
            this.lbl_OutStockName.ForeColor = System.Drawing.Color.DarkRed;
            this.lbl_OutStockName.Location = new System.Drawing.Point(12, 44);
            this.lbl_OutStockName.Name = "lbl_OutStockName";
            this.lbl_OutStockName.Size = new System.Drawing.Size(29, 12);
            this.lbl_OutStockName.TabIndex = 217;
            this.lbl_OutStockName.Text = "仓库";
            // 
            // dteOutBillDateS
            // 
            this.dteOutBillDateS.EditValue = null;
            this.dteOutBillDateS.Location = new System.Drawing.Point(327, 40);
            this.dteOutBillDateS.Name = "dteOutBillDateS";
            this.dteOutBillDateS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteOutBillDateS.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteOutBillDateS.Size = new System.Drawing.Size(90, 21);
            this.dteOutBillDateS.TabIndex = 207;
            // 
            // dteOutCheckDateE
            // 
            this.dteOutCheckDateE.EditValue = null;
            this.dteOutCheckDateE.Location = new System.Drawing.Point(679, 40);
            this.dteOutCheckDateE.Name = "dteOutCheckDateE";
            this.dteOutCheckDateE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteOutCheckDateE.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteOutCheckDateE.Size = new System.Drawing.Size(90, 21);
            this.dteOutCheckDateE.TabIndex = 210;
            // 
            // lblOutCheckDate
            // 
            this.lblOutCheckDate.AutoSize = true;
            this.lblOutCheckDate.BackColor = System.Drawing.Color.Transparent;
            this.lblOutCheckDate.Location = new System.Drawing.Point(522, 44);
            this.lblOutCheckDate.Name = "lblOutCheckDate";
            this.lblOutCheckDate.Size = new System.Drawing.Size(53, 12);
            this.lblOutCheckDate.TabIndex = 216;
            this.lblOutCheckDate.Text = "生效日期";
            // 
            // dteOutCheckDateS
            // 
            this.dteOutCheckDateS.EditValue = null;
            this.dteOutCheckDateS.Location = new System.Drawing.Point(589, 40);
            this.dteOutCheckDateS.Name = "dteOutCheckDateS";
            this.dteOutCheckDateS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteOutCheckDateS.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteOutCheckDateS.Size = new System.Drawing.Size(90, 21);
            this.dteOutCheckDateS.TabIndex = 209;
            // 
            // dteOutBillDateE
            // 
            this.dteOutBillDateE.EditValue = null;
            this.dteOutBillDateE.Location = new System.Drawing.Point(417, 40);
            this.dteOutBillDateE.Name = "dteOutBillDateE";
            this.dteOutBillDateE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteOutBillDateE.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteOutBillDateE.Size = new System.Drawing.Size(90, 21);
            this.dteOutBillDateE.TabIndex = 208;
            // 
            // lblOutBillDate
            // 
            this.lblOutBillDate.AutoSize = true;
            this.lblOutBillDate.BackColor = System.Drawing.Color.Transparent;
            this.lblOutBillDate.Location = new System.Drawing.Point(263, 44);
            this.lblOutBillDate.Name = "lblOutBillDate";
            this.lblOutBillDate.Size = new System.Drawing.Size(53, 12);
            this.lblOutBillDate.TabIndex = 215;
            this.lblOutBillDate.Text = "开单日期";
            // 
            // lblOutBillNo
            // 
            this.lblOutBillNo.AutoSize = true;
            this.lblOutBillNo.BackColor = System.Drawing.Color.Transparent;
            this.lblOutBillNo.Location = new System.Drawing.Point(522, 72);
            this.lblOutBillNo.Name = "lblOutBillNo";
            this.lblOutBillNo.Size = new System.Drawing.Size(29, 12);
            this.lblOutBillNo.TabIndex = 214;
            this.lblOutBillNo.Text = "单号";
            // 
            // txtBillNof
            // 
            this.txtBillNof.Location = new System.Drawing.Point(589, 67);
            this.txtBillNof.Name = "txtBillNof";
            this.txtBillNof.Size = new System.Drawing.Size(180, 21);
            this.txtBillNof.TabIndex = 213;
            // 
            // chkInv_MoveOUt
            // 
            this.chkInv_MoveOUt.Location = new System.Drawing.Point(218, 15);
            this.chkInv_MoveOUt.Name = "chkInv_MoveOUt";
            this.chkInv_MoveOUt.Properties.Caption = "调拨出库单";
            this.chkInv_MoveOUt.Size = new System.Drawing.Size(88, 19);
            this.chkInv_MoveOUt.TabIndex = 223;
            // 
            // chkSal_Reject
            // 
            this.chkSal_Reject.Location = new System.Drawing.Point(115, 15);
            this.chkSal_Reject.Name = "chkSal_Reject";
            this.chkSal_Reject.Properties.Caption = "销售退货单";
            this.chkSal_Reject.Size = new System.Drawing.Size(88, 19);
            this.chkSal_Reject.TabIndex = 222;
            // 
            // chkPur_Receipt
            // 
            this.chkPur_Receipt.EditValue = true;
            this.chkPur_Receipt.Location = new System.Drawing.Point(12, 15);
            this.chkPur_Receipt.Name = "chkPur_Receipt";
            this.chkPur_Receipt.Properties.Caption = "采购到货单";
            this.chkPur_Receipt.Size = new System.Drawing.Size(88, 19);
            this.chkPur_Receipt.TabIndex = 221;
            // 
            // grdBillInfo
            // 
            this.grdBillInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdBillInfo.Location = new System.Drawing.Point(0, 0);
            this.grdBillInfo.MainView = this.gvBillInfo;
            this.grdBillInfo.Name = "grdBillInfo";
            this.grdBillInfo.Size = new System.Drawing.Size(1024, 345);
            this.grdBillInfo.TabIndex = 13;
            this.grdBillInfo.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvBillInfo});
            // 
            // gvBillInfo
            // 
            this.gvBillInfo.GridControl = this.grdBillInfo;
            this.gvBillInfo.Name = "gvBillInfo";
            // 
            // chkWW_ArrNotice
            // 
            this.chkWW_ArrNotice.Location = new System.Drawing.Point(634, 15);
            this.chkWW_ArrNotice.Name = "chkWW_ArrNotice";
            this.chkWW_ArrNotice.Properties.Caption = "成品外发到货单";
            this.chkWW_ArrNotice.Size = new System.Drawing.Size(114, 19);
            this.chkWW_ArrNotice.TabIndex = 224;
            // 
            // chkInv_QtckReq
            // 
            this.chkInv_QtckReq.Location = new System.Drawing.Point(765, 15);
            this.chkInv_QtckReq.Name = "chkInv_QtckReq";
            this.chkInv_QtckReq.Properties.Caption = "其它出库申请单";
            this.chkInv_QtckReq.Size = new System.Drawing.Size(114, 19);
            this.chkInv_QtckReq.TabIndex = 225;
            // 
            // chkWW_ArrRecReject
            // 
            this.chkWW_ArrRecReject.Location = new System.Drawing.Point(896, 15);
            this.chkWW_ArrRecReject.Name = "chkWW_ArrRecReject";
            this.chkWW_ArrRecReject.Properties.Caption = "成品外发出库通知单";
            this.chkWW_ArrRecReject.Size = new System.Drawing.Size(143, 19);
            this.chkWW_ArrRecReject.TabIndex = 226;
            // 
            // FrmWMS_BillModify
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 504);
            this.Name = "FrmWMS_BillModify";
            this.Text = "FrmWMS_BillModify";
            ((System.ComponentModel.ISupportInitialize)(this.AuditMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExcelImportMenu)).EndInit();
            this.pnlMaster.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkPur_Reject.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSal_Ship.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInv_MovReq.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteOutBillDateS.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteOutBillDateS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteOutCheckDateE.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteOutCheckDateE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteOutCheckDateS.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteOutCheckDateS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteOutBillDateE.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteOutBillDateE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBillNof.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInv_MoveOUt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSal_Reject.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPur_Receipt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdBillInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvBillInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWW_ArrNotice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInv_QtckReq.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWW_ArrRecReject.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
