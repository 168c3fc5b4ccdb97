/*
 * Implements a bill-editing form for size and storer quantity adjustments, built on a shared bill
 * page. The list tab (page 0) filters stored bills. The edit tab (page 1) edits one master row,
 * detail rows keyed by storer code and material, and size rows linked to each detail row through
 * Sequence. Size quantities are signed: positive ones sum into a detail row's ProfitQty and
 * negative ones into LossQty, and CheckData refuses to save unless those totals, the per-material
 * net and the master Qty all agree. Detail rows come from typing in the grid, from the storer
 * selector, or from a file import that resolves barcodes to material and size. Audit runs the
 * server operation WMS_UpdateSizeAdjustStorer, reverse audit runs an inline SQL batch that moves
 * negative quantities back between storers and logs each move, and two added toolbar buttons
 * create the profit/loss bill and update storer stock, each gated by the stored AdjustStatus.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using CommonCls;

using FrmPUB;
using FacPUB;
using FacBill;
using HK.Controls;

using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Repository;

namespace FrmWMS.MaterialScan
{
    /// <summary>
    /// Overrides the shared bill page's hooks (save and audit result handling, detail row events,
    /// toolbar state) and adds its own handlers. Members such as objBill, jxcSize, gvDetailBase,
    /// materialOldValue, materialIsChanged and CanChange are not declared in this class and are
    /// used as inherited.
    /// </summary>
    public class FrmWMS_StorerInvSizeAdjust : FrmPUB.FrmBillBasePage_JXC
    {
        /// <summary>
        /// Server-operation facade built with a final argument of 1 in InitLookUpData. It carries
        /// the operations named WMS_CheckCreatePLBillWCF and WMS_CreatePLBillWCF.
        /// </summary>
        FacBillExpand.FacExpandBase objExpandBaseWcf;
        /// <summary>
        /// Second facade, built with a final argument of 0. It runs WMS_UpdateSizeAdjustStorer for
        /// both audit and storer update, and WMS_SizeAdjustPLStatus after a profit/loss bill is
        /// created.
        /// </summary>
        FacBillExpand.FacExpandBase objExpandBase;

        private DevExpress.XtraEditors.TextEdit txt_StockName;
        private DevExpress.XtraEditors.GridLookUpEdit glu_StockID;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private System.Windows.Forms.Label lblStockName;
        private DevExpress.XtraEditors.LookUpEdit lueBillStatus;
        private DevExpress.XtraEditors.TextEdit txt_OperatorName;
        private DevExpress.XtraEditors.DateEdit dteCheckDateE;
        private DevExpress.XtraEditors.DateEdit dteCheckDateS;
        private DevExpress.XtraEditors.GridLookUpEdit glu_Operator;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView7;
        private System.Windows.Forms.Label lblOperatorName;
        private System.Windows.Forms.Label lblBillStatusName;
        private DevExpress.XtraEditors.DateEdit dteBillDateE;
        private System.Windows.Forms.Label lblBillDate;
        private DevExpress.XtraEditors.DateEdit dteBillDateS;
        private System.Windows.Forms.Label lblBillNo;
        private DevExpress.XtraEditors.TextEdit txt_BillNo;
        private System.Windows.Forms.Label lblCheckDate;
        private HK.Controls.PopupLookUpEdit pluStockID;
        private System.Windows.Forms.Label lbl_StockName;
        private System.Windows.Forms.Label lbl_Remark;
        private System.Windows.Forms.Label lbl_BillDate;
        private DevExpress.XtraEditors.DateEdit dteBillDate;
        private DevExpress.XtraEditors.TextEdit txtRemark;
        private System.Windows.Forms.Label lbl_ManualBillNo;
        private DevExpress.XtraEditors.TextEdit txtManualBillNo;
        private DevExpress.XtraEditors.LookUpEdit lueAdjustType;
        private System.Windows.Forms.Label lbl_AdjustTypeName;
        private HK.Controls.PopupLookUpEdit pluOSStockID;
        private System.Windows.Forms.Label lbl_OSStockName;
        private DevExpress.XtraEditors.SimpleButton btnImportData;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.TextEdit tx_Materi;
        
        /// <summary>
        /// Set true only at the end of the module constructor. Until then RefreshWindows returns
        /// before SetMasterTableEdit, so the master lock rule runs only after InitControls and
        /// InitLookUpData have configured the popups and lookups.
        /// </summary>
        bool isInit = false;                                                      // 是否初始化窗体
        /// <summary>
        /// Written into BillTypeID of each new master row by InitMasterField and used as a fixed
        /// list filter in RefreshBefore, so the list shows only bills of this type.
        /// </summary>
        string billtypeid = "WMS_InvSizeAjust";
        /// <summary>
        /// Replaced by the constructor's moduleCode. It is passed to the lookup reloads in
        /// plu_LookUpOpen and plu_LookUpRefresh, and to the profit/loss check operation as the
        /// module argument.
        /// </summary>
        string BillmoduleCode = "WMS_InvSizeAjust";
        /// <summary>
        /// Holds the ID of the popup being opened, captured in plu_LookUpOpen before that popup's
        /// data source is reloaded.
        /// </summary>
        string PluOldValue = string.Empty;
        /// <summary>
        /// Re-entry guard for txtControl_Leave. It stays true while a typed storer code is being
        /// validated, so a nested Leave returns at once; the handler resets it at its end.
        /// </summary>
        bool IsButtonEditStorerLeaving = false;
        /// <summary>
        /// Set by txtControl_EditValueChanging when a storer code is typed. Cleared by
        /// DetailPositionChanged and by txtControl_Leave. Leave validates the code only while this
        /// is true, so moving through the cell without typing skips the database lookup.
        /// </summary>
        bool IsStorerIsChanged = false;
        private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Builds the controls only. The language captions, default dates, event wiring, lookups
		/// and isInit set by the module constructor are all skipped here.
		/// </summary>
		public FrmWMS_StorerInvSizeAdjust()
		{
			InitializeComponent();
		}
        /// <summary>
        /// The module code goes to the base page and is kept in BillmoduleCode for later lookups.
        /// The remaining setup depends on InitializeComponent having created the controls first.
        /// </summary>
        public FrmWMS_StorerInvSizeAdjust(string moduleCode):base(moduleCode)
        {
            BillmoduleCode = moduleCode;
            InitializeComponent();

            // Captions for the search panel and the master edit panel are taken from the bill's
            // master field metadata.
            this.SetControlLanguage(pnlFind, objBill.MastFieldInfoTable, 3);
            this.SetControlLanguage(pnlEditMast, objBill.MastFieldInfoTable, 4);

            // The title label shows the bill title supplied by the bill object.
            lblBillName.Text = objBill.BillTitle;

            // 缺省默认时间
            dteBillDateS.EditValue = System.DateTime.Now.AddDays(-7).ToShortDateString();
            // With the line above, the search range defaults to seven days before today through
            // today. Both values are short date strings, which RefreshBefore later reads back
            // through the editors' Text.
            dteBillDateE.EditValue = System.DateTime.Now.ToShortDateString();

            // The operator and stock search lookups fill their read-only name boxes on CloseUp;
            // see glu_OperatorCloseUp and glu_StockIDCloseUp.
            glu_Operator.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(glu_OperatorCloseUp);

            glu_StockID.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(glu_StockIDCloseUp);

            // InitControls must come before InitLookUpData. The toolbar buttons it creates are
            // null until it runs, and CtlOperateBtns and PageChangeOperateBtns check for that
            // null.
            InitControls();
            InitLookUpData();
            isInit = true;
        }

        /// <summary>
        /// Limits the text lengths, hides base toolbar items this bill does not use, fills the
        /// adjust-type lookup, inserts two extra toolbar buttons next to the bill-cancel item, and
        /// adds import and template items to the import menu.
        /// </summary>
        private void InitControls()
        {
            // This overrides the 40-character limit set in InitializeComponent. CheckMasterData
            // validates against Properties.MaxLength, so the 20-character limit also governs save
            // validation.
            txtManualBillNo.Properties.MaxLength = 20;
            txtRemark.Properties.MaxLength = 250;
            // The bill date is not user-editable. InitMasterField fills it from the system date,
            // and BtnEdit_ItemClick refills it from the server date.
            dteBillDate.Properties.ReadOnly = true;

            BtnBillCancel.Visibility = BarItemVisibility.Never;
            BtnCarry.Visibility = BarItemVisibility.Never;
            BtnDownLoadToFile.Visibility = BarItemVisibility.Never;
            BtnImportDetail.Visibility = BarItemVisibility.Never;
            BtnLinkage.Visibility = BarItemVisibility.Never;
            BtnLoadFromFile.Visibility = BarItemVisibility.Never;
            BtnModify.Visibility = BarItemVisibility.Never;
            BtnMove.Visibility = BarItemVisibility.Never;
            BtnOutDocumentFormat.Visibility = BarItemVisibility.Never;
            BtnRelet.Visibility = BarItemVisibility.Never;
            BtnSign.Visibility = BarItemVisibility.Never;
            BtnTrans.Visibility = BarItemVisibility.Never;
            BtnTransferOrderCancel.Visibility = BarItemVisibility.Never;
            BtnTransferOrderCreate.Visibility = BarItemVisibility.Never;
            // The bill-state label is hidden, yet barBackAudit and BtnCreatePLBill still compare
            // its Text with "已生效", and barMenuAudit and the reverse audit set it.
            lblBillState.Visible = false;
            barBackAudit.Visibility = BarItemVisibility.Never;

            int AddIndex = 0;
            //SysState
            CommonCls.FrmPublic.SetSysStateLookUpEdit(this.module, "SysState", lueAdjustType, "StateFixFlag='Wms_AdjustType'", new string[] { "" });
            // Adjust-type choices come from SysState rows whose StateFixFlag is 'Wms_AdjustType'.
            // CheckData compares the stored AdjustType with "1" to choose between the net-zero
            // rule and the non-zero rule.
            lueAdjustType.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(lueAdjustType_CloseUp);
            #region   生成赠品

            BtnCreatePLBill = new DevExpress.XtraBars.BarLargeButtonItem();
            BtnCreatePLBill.Caption = FrmWMS_GetRes.GetInfo("WMS_StorerInvSizeAdjust5");
            BtnCreatePLBill.Hint = FrmWMS_GetRes.GetInfo("WMS_StorerInvSizeAdjust5");

            // The profit/loss-bill button starts disabled. CtlOperateBtns and
            // PageChangeOperateBtns enable it only on the edit tab and only for users with add
            // rights.
            BtnCreatePLBill = new DevExpress.XtraBars.BarLargeButtonItem();
            BtnCreatePLBill.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Default;
            BtnCreatePLBill.ImageIndex = 24;
            BtnCreatePLBill.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            BtnCreatePLBill.Caption = FrmWMS_GetRes.GetInfo("WMS_StorerInvSizeAdjust5");
            BtnCreatePLBill.Hint = FrmWMS_GetRes.GetInfo("WMS_StorerInvSizeAdjust5");
            BtnCreatePLBill.Enabled = false;
            // The insert position comes from the bill-cancel item's index. The new item goes one
            // slot before that item in barManager1.Items, and its link goes one slot after that
            // index in bar1, with a separator (the true argument).
            AddIndex = barManager1.Items.IndexOf(BtnBillCancel);
            barManager1.Items.Insert(AddIndex - 1, BtnCreatePLBill);
            bar1.LinksPersistInfo.Insert(AddIndex + 1, new LinkPersistInfo(BtnCreatePLBill, true));
            BtnCreatePLBill.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(BtnCreatePLBill_ItemClick);
            #endregion
            #region   更新储位库存
            BtnUpdateStorer = new DevExpress.XtraBars.BarLargeButtonItem();
            BtnUpdateStorer.Caption = FrmWMS_GetRes.GetInfo("WMS_StorerInvSizeAdjust6");
            BtnUpdateStorer.Hint = FrmWMS_GetRes.GetInfo("WMS_StorerInvSizeAdjust6");

            // The storer-update button follows the same disabled-at-start and enable rules as the
            // profit/loss button above. It is positioned from the bill-cancel index read again
            // after the first insert.
            BtnUpdateStorer = new DevExpress.XtraBars.BarLargeButtonItem();
            BtnUpdateStorer.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Default;
            BtnUpdateStorer.ImageIndex = 24;
            BtnUpdateStorer.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            BtnUpdateStorer.Caption = FrmWMS_GetRes.GetInfo("WMS_StorerInvSizeAdjust6");
            BtnUpdateStorer.Hint = FrmWMS_GetRes.GetInfo("WMS_StorerInvSizeAdjust6");
            BtnUpdateStorer.Enabled = false;
            AddIndex = barManager1.Items.IndexOf(BtnBillCancel);
            barManager1.Items.Insert(AddIndex - 1, BtnUpdateStorer);
            bar1.LinksPersistInfo.Insert(AddIndex + 1, new LinkPersistInfo(BtnUpdateStorer, true));
            BtnUpdateStorer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(BtnUpdateStorer_ItemClick);
            #endregion
            #region 导入按钮初始化
            // The import menu gets two entries: detail import (btnBatchImport_Click) and blank
            // template export (BtnAOutDocumentFormat_ItemClick). The btnImportData button on the
            // master panel pops up the same menu.
            DevExpress.XtraBars.BarLargeButtonItem BtnAImportDetail = new DevExpress.XtraBars.BarLargeButtonItem();
            BtnAImportDetail.Caption = "导入明细";
            BtnImportMenu.AddItem(BtnAImportDetail);
            BtnAImportDetail.ItemClick += new ItemClickEventHandler(btnBatchImport_Click);
            DevExpress.XtraBars.BarLargeButtonItem BtnAOutDocumentFormat = new DevExpress.XtraBars.BarLargeButtonItem();
            BtnAOutDocumentFormat.Caption = "导出文件数据格式";
            BtnImportMenu.AddItem(BtnAOutDocumentFormat);
            BtnAOutDocumentFormat.ItemClick += new ItemClickEventHandler(BtnAOutDocumentFormat_ItemClick);
            btnImportData.Click += new EventHandler(btnImportData_Click);
            #endregion
        }
        /// <summary>
        /// After the base cancel runs, the list is refreshed so it matches the stored data.
        /// </summary>
        protected override void BtnCancel_ItemClick(object sender, ItemClickEventArgs e)
        {
            base.BtnCancel_ItemClick(sender, e);
            BtnRefresh_ItemClick(null, null);
        }
        /// <summary>
        /// The list is refreshed after a delete so the removed bill no longer appears.
        /// </summary>
        protected override void BtnDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            base.BtnDelete_ItemClick(sender, e);
            BtnRefresh_ItemClick(null, null);
        }
        #region 从文件导入明细数据
        /// <summary>
        /// Imports detail rows from a file chosen through the import guide. The master must pass
        /// CheckMasterData first, because every imported storer code is validated against the
        /// logistics stock selected in pluOSStockID.
        /// </summary>
        void btnBatchImport_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!CheckMasterData()) return;
            //明显只要这些列
            System.Data.DataTable dttemp = FacPUB.Wordbook.ExecutQuery("Select ''  StorerCode,''BarCode,0 ProfitQty,0 LossQty,'' Remark ");
            // The query returns a one-row table only to supply column names and types for the
            // guide. Captions are set for the guide's column mapping, and Clear then leaves just
            // the schema.
            dttemp.Columns["StorerCode"].Caption = "储位";
            dttemp.Columns["BarCode"].Caption = "条码";
            dttemp.Columns["ProfitQty"].Caption = "盘盈数量";
            dttemp.Columns["LossQty"].Caption = "盘亏数量";
            dttemp.Columns["Remark"].Caption = "备注";
            dttemp.Clear();

            // The guide returns the mapped rows in ReturnTable and the user's choice in OverOrSum.
            // true means replace the existing detail; false means merge the imported quantities
            // into it.
            FrmImportDataGuide ffrm = new FrmPUB.FrmImportDataGuide(dttemp, module);
            if (ffrm.ShowDialog() != DialogResult.OK) return;

            if (ffrm.ReturnTable != null)
            {
                // Replace mode deletes all size and detail rows first. The loops run backwards
                // because Delete removes newly added rows from the collection outright, and a
                // forward index would then skip rows.
                if (ffrm.OverOrSum == true)
                {
                    //清除明细
                    for (int i = objBill.SizeTable.Rows.Count - 1; i >= 0; i--)
                    {
                        objBill.SizeTable.Rows[i].Delete();
                    }
                    for (int i = objBill.DetailTable.Rows.Count - 1; i >= 0; i--)
                    {
                        objBill.DetailTable.Rows[i].Delete();
                    }
                }


                // The bill number must be non-empty or nothing is imported. The two empty strings
                // fill the supplier and buyer parameters.
                bool result = ImportDetailSizeData(ffrm.ReturnTable, txtBillNo.Text, string.Empty, string.Empty, ffrm.OverOrSum);
                // The master fields are locked again when the import succeeds, and also when any
                // detail rows exist after a failed import. A failed import can leave earlier rows
                // applied.
                if (result)
                {
                    SetMasterTableEdit();
                }
                if (objBill.DetailTable.Rows.Count > 0)
                {
                    SetMasterTableEdit();
                }
            }

           
        }

        /// <summary>
        /// Processes the imported rows in order. Each row is checked for a single quantity kind,
        /// for uniqueness of storer and barcode within the file, for a non-zero quantity, for a
        /// valid storer and for a known barcode. It is then merged into objBill. The first failing
        /// row shows a message and returns false. Rows already merged stay in DetailTable and
        /// SizeTable, and any exception is shown and also returns false.
        /// </summary>
        private bool ImportDetailSizeData(System.Data.DataTable dtImport, string billNo, string supplierCode, string buyerCode, bool overOrSum)
        {
            if (String.IsNullOrEmpty(billNo))
                return false;
            try
            {
                string materialid = string.Empty;
                string sizeid = string.Empty;
                // Both quantities are reset to 0 at the end of every row. int.TryParse also sets
                // its out value to 0 when parsing fails.
                int proqty = 0;
                int lossqty = 0;
                //验证数据
                if (dtImport == null || dtImport.Rows.Count == 0)
                {
                    HKMessageBox.Show("导入数据不能为空");
                    return false;
                }
                // Iterating DefaultView means any row filter on the imported table also limits
                // what is imported.
                foreach (DataRowView dtv in dtImport.DefaultView)
                {
                    int iCatutypeNUm = 0;
                    // A cell counts as given whenever its text is non-empty, and "0" counts. A row
                    // with ProfitQty 5 and LossQty 0 therefore reaches 2 and is rejected as
                    // carrying both kinds.
                    if (!string.IsNullOrEmpty(dtv["ProfitQty"].ToString()))
                    {
                        iCatutypeNUm++;
                        int.TryParse(dtv["ProfitQty"].ToString(), out proqty);
                    }
                    if (!string.IsNullOrEmpty(dtv["LossQty"].ToString()))
                    {
                        iCatutypeNUm++;
                        int.TryParse(dtv["LossQty"].ToString(), out lossqty);
                    }
                    if (iCatutypeNUm > 1)
                    {
                        HKMessageBox.Show(string.Format("同一储位'{0}'导入货品条码{1}，只能有盘盈数量或者盘亏数量", dtv["StorerCode"].ToString(), dtv["BarCode"]), "操作提示");
                        return false;
                    }


                    // Looks for the same StorerCode and BarCode elsewhere in the file. For
                    // example, two rows for storer A1 with the same barcode give Length 2, and the
                    // whole import stops at the first of them.
                    DataRow[] drsImport = dtImport.Select(string.Format("StorerCode = '{0}' and BarCode = '{1}'", FrmWMSPublic.SF(dtv["StorerCode"].ToString()), FrmWMSPublic.SF(dtv["BarCode"].ToString())));
                    if (drsImport != null)
                    {
                        if (drsImport.Length > 1)
                        {
                            HKMessageBox.Show(string.Format("同一储位'{0}'导入货品条码{1}，只能有盘盈数量或者盘亏数量", dtv["StorerCode"].ToString(), dtv["BarCode"]), "操作提示");
                            return false;
                        }
                    }


                    // Catches a row whose given quantity parsed to 0 or failed to parse. For
                    // example, ProfitQty "abc" with an empty LossQty leaves both at 0.
                    if (Math.Abs(proqty) + Math.Abs(lossqty) == 0)
                    {
                        HKMessageBox.Show(string.Format("储位'{0}'导入货品条码{1}，盘盈盘亏数据格式不正确或者同时等于0", dtv["StorerCode"].ToString(), dtv["BarCode"]), "操作提示");
                        return false;
                    }

                    //验证储位
                    string _StorerID = string.Empty;
                    string message = string.Empty;
                    // Validates the storer against the logistics stock in the popup, not the stock
                    // saved in the master row. It also yields the StorerID that is written to new
                    // detail rows.
                    if (!this.CheckStoreCodeValid(pluOSStockID.IDValue, "储位", dtv["StorerCode"].ToString(), out _StorerID, out message))
                    {
                        HKMessageBox.Show(message);
                        return false;
                    }
                    // Resolves the barcode to material, size and unit. Only the first returned row
                    // is used.
                    DataTable dtMat = FacPUB.Wordbook.ExecutQuery(@"SELECT a.MaterialID,a.SizeID,a.BarCode,b.MaterialCode,b.MaterialShortName,c.SizeName,c.SizeCode,b.UnitID,ux.UnitName FROM SD_Mat_MaterialSize a
                                                                    INNER JOIN dbo.SD_Mat_Material b ON b.MaterialID = a.MaterialID
                                                                    INNER JOIN dbo.SD_Mat_Size c ON c.SizeID = a.SizeID
							                                        Left Join Bas_Unit as ux On b.UnitID = ux.UnitID
                                                                    WHERE a.BarCode = '" + FrmWMSPublic.SF(dtv["BarCode"].ToString()) + "'");
                    if (dtMat == null || dtMat.Rows.Count == 0)
                    {
                        HKMessageBox.Show(string.Format("储位'{0}'导入条码'{1}'不存在", dtv["StorerCode"].ToString(), dtv["BarCode"].ToString()));
                        return false;
                    }
                    // These two IDs drive the rest of the merge. Detail rows are matched on
                    // MaterialID and StorerCode, and size rows additionally on SizeID and
                    // Sequence.
                    materialid = dtMat.Rows[0]["MaterialID"].ToString();
                    sizeid = dtMat.Rows[0]["SizeID"].ToString();
                    //找到明细
                    System.Data.DataRow[] drs = objBill.DetailTable.Select("  MaterialID = '" + FrmWMSPublic.SF(materialid) + "' and StorerCode = '" + FrmWMSPublic.SF(dtv["StorerCode"].ToString()) + "'");
                    // No detail row exists yet for this material at this storer, so one detail row
                    // and one size row are created. Other sizes of the same material at the same
                    // storer later merge into this detail row.
                    if (drs.Length == 0)
                    {
                        //增加明细
                        objBill.DetailNewRecord();
                        // objBill.DetailNewRecord makes the new row current. Its Sequence, read a
                        // few lines below, is what links the size row to it.
                        objBill.DetailCurDR["CompanyID"] = FacPUB.SysParam.Company;
                        objBill.DetailCurDR["BillNo"] = this.txtBillNo.Text.ToString();
                        objBill.DetailCurDR["MaterialID"] = materialid;
                        objBill.DetailCurDR["MaterialCode"] = dtMat.Rows[0]["MaterialCode"];
                        objBill.DetailCurDR["MaterialShortName"] = dtMat.Rows[0]["MaterialShortName"];
                        objBill.DetailCurDR["StorerID"] = _StorerID;
                        objBill.DetailCurDR["StorerCode"] = dtv["StorerCode"].ToString();
                        objBill.DetailCurDR["UnitID"] = dtMat.Rows[0]["UnitID"];
                        objBill.DetailCurDR["UnitName"] = dtMat.Rows[0]["UnitName"];
                        objBill.DetailCurDR.EndEdit();

                        //size
                        DataRow drSize = objBill.SizeTable.NewRow();
                        // The size row is built separately and joins SizeTable only through
                        // Rows.Add. CompanyID, BillNo and Sequence have to match the detail row
                        // for the Sequence-based sums to find it.
                        drSize["CompanyID"] = FacPUB.SysParam.Company;
                        drSize["BillNo"] = this.txtBillNo.Text.ToString();

                        drSize["Sequence"] = objBill.DetailCurDR["Sequence"];
                        drSize["MaterialID"] = materialid;
                        drSize["SizeID"] = sizeid;
                        drSize["SizeCode"] = dtMat.Rows[0]["SizeCode"];
                        // Only a positive ProfitQty or a negative LossQty is written into Qty, so
                        // the file gives losses as negative numbers. This matches the Qty > 0 and
                        // Qty < 0 splits used by every total in this form.
                        if (proqty > 0)
                        {
                            drSize["Qty"] = proqty;
                        }
                        if (lossqty < 0)
                        {
                            drSize["Qty"] = lossqty;
                        }
                        drSize.EndEdit();
                        objBill.SizeTable.Rows.Add(drSize);


                        // For a new detail row, the totals are simply this row's two imported
                        // values, because it has only the one size row.
                        objBill.DetailCurDR["ProfitQty"] = proqty;
                        objBill.DetailCurDR["LossQty"] = lossqty;
                        objBill.DetailCurDR.EndEdit();

                    }
                    else
                    {
                        //已有明细，累加尺码数量
                        string sizeWhere = " MaterialID = '" + FrmWMSPublic.SF(materialid) + "' AND SizeID = '" + FrmWMSPublic.SF(sizeid) + "' AND Sequence = '" + drs[0]["Sequence"].ToString() + "'";
                        // The detail row already exists, so the code looks for a size row with the
                        // same material, size and Sequence.
                        DataRow[] drsSize = objBill.SizeTable.Select(sizeWhere);
                        if (drsSize.Length > 0)
                        {
                            // An existing size row accumulates. For example, Qty 2 plus an
                            // imported ProfitQty of 3 gives 5, and a later row with LossQty -5
                            // brings it back to 0.
                            if (proqty != 0)
                            {
                                drsSize[0]["Qty"] = CommonCls.Extension.ToInt(drsSize[0]["Qty"]) + proqty;
                            }
                            if (lossqty < 0)
                            {
                                drsSize[0]["Qty"] = CommonCls.Extension.ToInt(drsSize[0]["Qty"]) + lossqty;
                            }
                            drsSize[0].EndEdit();
                        }
                        else
                        {
                            // A new size under an existing detail row takes that row's Sequence,
                            // so the totals below include it.
                            DataRow drSize = objBill.SizeTable.NewRow();
                            drSize["CompanyID"] = FacPUB.SysParam.Company;
                            drSize["BillNo"] = this.txtBillNo.Text.ToString();
                            drSize["Sequence"] = drs[0]["Sequence"];
                            drSize["MaterialID"] = materialid;
                            drSize["SizeID"] = sizeid;
                            drSize["SizeCode"] = dtMat.Rows[0]["SizeCode"];
                            if (proqty > 0)
                            {
                                drSize["Qty"] = proqty;
                            }
                            if (lossqty < 0)
                            {
                                drSize["Qty"] = lossqty;
                            }
                            drSize.EndEdit();
                            objBill.SizeTable.Rows.Add(drSize);
                        }
                        object obj = 0;
                        // ProfitQty is recomputed as the sum of positive Qty for the Sequence, and
                        // LossQty as the sum of negative Qty. ToTable copies the default view, so
                        // deleted rows are left out. Compute yields DBNull when nothing matches,
                        // which the next line turns into 0. For example, sizes +3, -2 and +1 give
                        // ProfitQty 4 and LossQty -2.
                        obj = objBill.SizeTable.DefaultView.ToTable().Compute("Sum(Qty)", " Sequence = '" + drs[0]["Sequence"].ToString() + "' And Qty > 0 ");
                        obj = (obj != null && obj.ToString() != string.Empty) ? obj : 0;
                        drs[0]["ProfitQty"] = obj;
                        obj = objBill.SizeTable.DefaultView.ToTable().Compute("Sum(Qty)", " Sequence = '" + drs[0]["Sequence"].ToString() + "' And Qty < 0 ");
                        obj = (obj != null && obj.ToString() != string.Empty) ? obj : 0;
                        drs[0]["LossQty"] = obj;
                        drs[0].EndEdit();
                    }
                    // Refreshes the size panel for whichever detail row is current after each
                    // imported row.
                    DetailPositionChanged(objBill.DetailCurDR, objBill.DetailManagerPoint.Position);
                    iCatutypeNUm = 0;
                    proqty= 0;
                    lossqty = 0;
                }
                
            }
            catch (Exception ex)
            {
                HKMessageBox.Show(ex.Message, FrmGetRes.GetInfo("TitleInfo1"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return false;
            }
            // The guide's returned table is cleared only after a fully successful import.
            dtImport.Clear();
            return true;
        }
        #endregion
        #region 导出文件数据格式
        /// <summary>
        /// Template export: the column layout the import guide expects for this bill.
        /// </summary>
        protected void BtnAOutDocumentFormat_ItemClick(object sender, ItemClickEventArgs e)
        {
            DataSetToExcel();
        }
        private void DataSetToExcel()
        {
            // A one-row query with blank values gives the spreadsheet export helper a table with
            // the template's column captions.
            DataTable dtTemp = FacPUB.Wordbook.ExecutQuery("Select '' AS '储位', '' as '条码' ,'' AS '盘盈数量' ,'' AS '盘亏数量' ,'' AS '备注' ");
            // The exported file name is the bill caption followed by the current bill number.
            FacPUB.ExportExcell.Export(dtTemp, new string[] { "储位", "货号", "条码", "盘盈数量", "盘亏数量" }, "串款串码调整单明细(" + this.txtBillNo.Text.Trim() + ")-", true, FacPUB.ExportExcell.ColorEnum.Yellow);
        }
        #endregion
        /// <summary>
        /// Creates the two server-operation facades, fills the search lookups and the
        /// logistics-stock popup, wires the popup, grid and size-panel events, and installs the
        /// storer editor in the detail grid.
        /// </summary>
        private void InitLookUpData()
        {
            objExpandBaseWcf = new FacBillExpand.FacExpandBase("Wms_ScanPublic", "Wms_ScanPublic", "LgcWMS", 1);
            objExpandBase = new FacBillExpand.FacExpandBase("Wms_ScanPublic", "Wms_ScanPublic", "LgcWMS", 0);
            CommonCls.FrmPublic.SetLookUpEdit(this.module, "User", glu_Operator, "UserCode;UserName", "UserID", "UserCode");
            // The search stock list is limited to the current company, excludes StockCode 'OOSS',
            // and keeps only stocks whose InitStorerFlag is 1 (NULL counts as 0).
            CommonCls.FrmPublic.SetLookUpEdit(this.module, "Stock", glu_StockID, "StockCode;StockName", "StockID", "StockCode"
                , "CompanyID='" + FacPUB.SysParam.Company + "' and  StockCode <> 'OOSS' and IsNull(InitStorerFlag,0) = 1 ");
            CommonCls.FrmPublic.SetSysStateLookUpEdit(this.module, "SysState", lueBillStatus, "StateFixFlag='" + "BillState" + "'");
            // -1 stands for "any status". RefreshBefore adds no BillStatus filter while this value
            // is selected.
            lueBillStatus.EditValue = -1;
            //物流仓
            pluOSStockID.Caption = "";
            // The logistics stocks are queried with their columns renamed to OSStockID,
            // OSStockCode and OSStockName, so the popup's ID, code and name fields match the
            // master-row columns written in pluOSStockName_LookUpClose.
            pluOSStockID.DataSource = FacPUB.Wordbook.ExecutQuery("Select StockID AS OSStockID,StockCode AS OSStockCode,StockName AS OSStockName From vwWMS_Stock Where CompanyID = '" + FacPUB.SysParam.Company + "'");
            pluOSStockID.SplitSymbol = ";";
            pluOSStockID.ColumnWidthList = "100;100";
            pluOSStockID.ShowFieldList = "OSStockCode;OSStockName";
            pluOSStockID.ShowTitleList = "仓库代码;仓库名称";
            pluOSStockID.IDField = "OSStockID";
            pluOSStockID.CodeField = "OSStockCode";
            pluOSStockID.NameField = "OSStockName";
            pluOSStockID.MoreSelect = false;//显示repositoryItemGridLookUpEdit1控件，否则不显示
            pluOSStockID.ControlSelectType = "0";
            pluOSStockID.IsAppendCaption = false;//设置标题不追加 
            pluOSStockID.FormModuleCode = "WMS_ProjectGuide";
            pluOSStockID.Active();

            // Closing the logistics popup both saves its choice and rebuilds the stock popup.
            // Closing the stock popup only saves its choice into the master row.
            pluOSStockID.LookUpClose += new HK.Controls.LookUpControl.UCLookUpBase.LookUpClosed(pluOSStockName_LookUpClose);
            pluStockID.LookUpClose += new HK.Controls.LookUpControl.UCLookUpBase.LookUpClosed(pluStockID_LookUpClose);
            gvDetailBase.DoubleClick += new EventHandler(gvDetailBase_DoubleClick);
            // Any change of the size group recomputes the current detail row's profit and loss
            // totals.
            this.jxcSize.SizeGroupChanged += new HK.Controls.SizeControl.BaseSizeGroup.SizeGroupChangedEventHandler(jxcSize_SizeGroupChanged);
            // Negative size entries must be allowed, because losses are stored as negative Qty
            // values.
            jxcSize.AllowNegative = true;
            this.InitgvDetailControl();

            // Both popups start with empty code and name. AfterOpenBill refills them from the
            // master row when a bill is opened.
            pluStockID.CodeValue = "";
            pluStockID.NameValue = "";
            pluOSStockID.CodeValue = "";
            pluOSStockID.NameValue = "";

        }

        /// <summary>
        /// 仓库代码回呼事件
        /// </summary>
        void pluStockID_LookUpClose(object sender, LookUpEventArgs e)
        {
            // Copies the chosen stock into master row 0, which has to exist when the popup closes.
            objBill.MastTable.Rows[0]["StockID"] = this.pluStockID.IDValue;
            objBill.MastTable.Rows[0]["StockCode"] = this.pluStockID.CodeValue;
            objBill.MastTable.Rows[0]["StockName"] = this.pluStockID.NameValue;
        }
        /// <summary>
        /// 物流仓库代码回呼事件
        /// </summary>
        void pluOSStockName_LookUpClose(object sender, LookUpEventArgs e)
        {
            // Copies the chosen logistics stock into master row 0, then rebuilds the stock popup
            // from it.
            objBill.MastTable.Rows[0]["OSStockID"] = this.pluOSStockID.IDValue;
            objBill.MastTable.Rows[0]["OSStockCode"] = this.pluOSStockID.CodeValue;
            objBill.MastTable.Rows[0]["OSStockName"] = this.pluOSStockID.NameValue;

            pluStockID.Caption = "";
            // Only stocks linked to the chosen logistics stock through vwWMS_StockDetail
            // (SDStockID) are offered.
            pluStockID.DataSource = FacPUB.Wordbook.ExecutQuery(@"Select  a.StockID, a.StockCode, a.StockName From bas_stock  a
                                                          inner join vwWMS_StockDetail  b on a.StockID = b.SDStockID  
                                                          where  b.StockID  = '" + FrmWMSPublic.SF(pluOSStockID.IDValue) + "'");
            pluStockID.SplitSymbol = ";";
            pluStockID.ColumnWidthList = "100;100";
            pluStockID.ShowFieldList = "StockCode;StockName";
            pluStockID.ShowTitleList = "仓库代码;仓库名称";
            pluStockID.IDField = "StockID";
            pluStockID.CodeField = "StockCode";
            pluStockID.NameField = "StockName";
            pluStockID.MoreSelect = false;//显示repositoryItemGridLookUpEdit1控件，否则不显示
            pluStockID.ControlSelectType = "0";
            pluStockID.IsAppendCaption = false;//设置标题不追加 
            pluStockID.FormModuleCode = "WMS_ProjectGuide";
            pluStockID.Active();

            // The displayed stock selection is cleared, so a stock from the previous logistics
            // stock is not left in view. The master row keeps its old StockID until another stock
            // is chosen or DetailNewRecord copies the popups.
            pluStockID.IDValue = "";
            pluStockID.CodeValue = "";
            pluStockID.NameValue = "";

        }
        /// <summary>
        /// Replaces the StorerCode cell editor with a button edit. The button opens the storer
        /// selector, typing marks the code as changed, and leaving the cell validates it.
        /// </summary>
        private void InitgvDetailControl()
        {
            // The column may be absent from the grid layout, in which case the default editor
            // stays.
            if (gvDetailBase.Columns["StorerCode"] != null)
            {
                RepositoryItemButtonEdit txtControl = new RepositoryItemButtonEdit();
                gvDetailBase.Columns["StorerCode"].ColumnEdit = txtControl;
                txtControl.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtControl_ButtonClick);
                txtControl.Leave += new EventHandler(this.txtControl_Leave);
                txtControl.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.txtControl_EditValueChanging);
            }
        }
        /// <summary>
        /// After the base binds the data, the size table's column changes are watched so Qty edits
        /// made in the size panel recompute the detail totals.
        /// </summary>
        protected override void BindingDataSource()
        {
            base.BindingDataSource();
            this.jxcSize.SizeTable.ColumnChanged += new DataColumnChangeEventHandler(SizeTable_ColumnChanged);
        }

        /// <summary>
        /// Fills a new bill's master row: system date, this bill type, the current user as
        /// operator, status 0, AdjustStatus "0", and Qty 0.
        /// </summary>
        protected override void InitMasterField()
        {
            if (objBill != null)
            {
                // Master row 0 is assumed to exist whenever objBill is set.
                objBill.MastTable.Rows[0]["BillDate"] = FacPUB.SysParam.SysDate.ToShortDateString();
                objBill.MastTable.Rows[0]["BillTypeID"] = this.billtypeid;
                objBill.MastTable.Rows[0]["Operator"] = FacPUB.SysParam.UserID;
                objBill.MastTable.Rows[0]["OperatorName"] = FacPUB.SysParam.UserName;
                objBill.MastTable.Rows[0]["BillStatus"] = 0;
                objBill.MastTable.Rows[0]["BillStatusName"] = FrmWMS_GetRes.GetInfo("BillStatus0");
                objBill.MastTable.Rows[0]["AdjustStatus"] = "0";
                objBill.MastTable.Rows[0]["AdjustStatusName"] = FrmWMS_GetRes.GetInfo("AdjustStatus0");
                objBill.MastTable.Rows[0]["Qty"] = 0;

                //默认焦点在单号上
                txt_BillNo.Focus();
            }
        }
        // 重写显示编辑界面框架状态方法 
        protected override void RefreshWindows(bool EnableState)
        {

            // The base refresh runs first. The master lock rule is applied afterwards, and only
            // once construction has finished (isInit).
            base.RefreshWindows(EnableState);
            if (!isInit)
            {
                return;
            }
            //显示主表编辑状态
            SetMasterTableEdit();

        }

        /// <summary>
        /// After saving, the master stocks and adjust type are locked again if the detail grid has
        /// rows.
        /// </summary>
        protected override void BtnPost_ItemClick(object sender, ItemClickEventArgs e)
        {
            base.BtnPost_ItemClick(sender, e);
            SetMasterTableEdit();
        }

        // 反审核
        protected override void barBackAudit_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Reverse audit works only on the edit tab. It needs the state label to read "已生效" and
            // a stored AdjustStatus below 2. After confirmation it collects every negative size
            // quantity into a temporary table, and one SQL batch moves those quantities from the
            // 'AJ' storer back to each detail storer, logs each move, and resets the bill's
            // statuses.
            if (tabControl.SelectedTabPageIndex == 1)
            {
                if (objBill == null) return;
                if (objBill.MastTable.Rows.Count == 0) return;

                if (lblBillState.Text != "已生效")
                {
                    CommonCls.HKMessageBox.Show("当前单据不能反审核");
                    return;
                }

                string strSQL = GetAdjustStatus(objBill.MastTable.Rows[0]["BillNo"].ToString());
                // The status comes back as text and is converted here. Statuses 2 and above block
                // the reverse audit.
                if (Convert.ToInt32(strSQL) >= 2)
                {
                    CommonCls.HKMessageBox.Show(FrmWMS_GetRes.GetInfo("WMS_StorerInvSizeAdjust8"));
                    return;
                }

                DialogResult Result = CommonCls.HKMessageBox.Show("是否进行反审核操作", "操作提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);

                if (Result != DialogResult.Yes)
                {
                    return;
                }

                // With no detail rows nothing runs: no SQL is sent and the statuses stay
                // unchanged.
                DataTable dtDetail = objBill.DetailTable;
                if (dtDetail != null && dtDetail.Rows.Count > 0)
                {
                    DataTable dtSize = objBill.SizeTable;

                    // This placeholder row is replaced by each matching size row inside the loop.
                    DataRow drSize = dtSize.NewRow();
                    // The batch works against the logistics stock shown in the popup, not the
                    // master StockID.
                    string StockID = FrmWMSPublic.SF(pluOSStockID.IDValue);
                    StringBuilder builder = new StringBuilder();
                    // The temporary table #tbDetail collects one row per negative size quantity of
                    // each detail row, with that detail row's StorerID.
                    builder.AppendFormat(" CREATE TABLE  #tbDetail(CompanyID VARCHAR(10),StockID VARCHAR(20),StorerID VARCHAR(20),MaterialID VARCHAR(20),SizeID VARCHAR(20),Qty int) ");
                    foreach (DataRow dr in dtDetail.Rows)
                    {
                        DataRow[] drFind = new DataRow[0];
                        if (dtSize != null && dtSize.Rows.Count > 0)
                        {
                            // Only size rows with Qty < 0 are reversed. Positive quantities of the
                            // same detail row are not sent.
                            drFind = dtSize.Select(string.Format("Sequence = '{0}' and Qty <0", dr["Sequence"]));
                        }
                        foreach (DataRow drFound in drFind)
                        {
                        drSize = drFound;
                        builder.AppendFormat(@"INSERT #tbDetail( CompanyID ,StockID ,StorerID ,MaterialID ,SizeID ,Qty)
                                              VALUES  ( '{0}' , -- CompanyID - varchar(10)
                                                '{1}' , -- StockID - varchar(20)
                                                '{2}' , -- StorerID - varchar(20)
                                                '{3}' , -- MaterialID - varchar(20)
                                                '{4}' , -- SizeID - varchar(20)
                                                {5}  -- Qty - int
                                              )", FacPUB.SysParam.Company, StockID, FrmWMSPublic.SF(dr["StorerID"].ToString()), FrmWMSPublic.SF(dr["MaterialID"].ToString()), FrmWMSPublic.SF(drSize["SizeID"].ToString()), CommonCls.Extension.ToInt(drSize["Qty"]));
                        }
                    }

                    // Inside one transaction, each #tbDetail Qty (negative) is added to the 'AJ'
                    // storer's rows, which lowers them, and subtracted from the detail storer,
                    // which raises it. Missing detail-storer rows are inserted with -Qty, and one
                    // move-log master and detail are written per temp row. For example, Qty -3 at
                    // storer S1 takes 3 from AJ, adds 3 to S1 and logs 3. An error rolls back and
                    // selects a single -1 row.
                    builder.AppendFormat(@"	 BEGIN TRY
              BEGIN TRAN
                                                 --1.1 AJ扣除相应的数量 #tbDetail Qty 是负数
                                                 DECLARE @oldStorerID VARCHAR(20)
                                                 SELECT @oldStorerID = StorerID FROM Wms_Bas_Storer WHERE  StorerCode = 'AJ' AND CompanyID = '{0}' AND StockID = '{1}' 
                                                 UPDATE a
                                                 SET    a.StorerQty = a.StorerQty + b.Qty
                                                 FROM   Wms_Inv_MaterialStorer a
                                                        INNER JOIN #tbDetail b ON  a.MaterialID = b.MaterialID AND a.SizeID = b.SizeID AND b.CompanyID = a.CompanyID AND b.StockID = a.StockID
                                               		 WHERE  A.StorerID = @oldStorerID


                                                 DECLARE @tb_InsertedList AS TABLE(
                                                                               MaterialID VARCHAR(20), SizeID VARCHAR(20))
                                                 --2.2 增加目标储位库存
                                                 UPDATE a
                                                 SET    a.StorerQty = a.StorerQty - b.Qty
                                                 OUTPUT Inserted.MaterialID, Inserted.SizeID
                                                 INTO   @tb_InsertedList (MaterialID, SizeID)
                                                 FROM   Wms_Inv_MaterialStorer a INNER JOIN #tbDetail b ON a.MaterialID = b.MaterialID AND a.SizeID = b.SizeID AND b.StorerID = a.StorerID AND b.CompanyID = a.CompanyID AND b.StockID = a.StockID

                                                 --2.1 在目标储位中插入没有记录的货品0库存
                                                 INSERT INTO Wms_Inv_MaterialStorer(CompanyID, StockID, Sequence, StorerID, MaterialID, SizeID, StorerQty)
                                                   SELECT CompanyID, StockID,0, StorerID, a.MaterialID, a.SizeID, -a.Qty
                                                   FROM   #tbDetail a
                                                   WHERE  NOT EXISTS
                                                            (SELECT 1
                                                             FROM   @tb_InsertedList x
                                                             WHERE  x.MaterialID = a.MaterialID AND x.SizeID = a.SizeID)

                                                  BEGIN --2 写日志 

                                               	SELECT ROW_NUMBER() OVER (ORDER BY StorerID) ID,a.*
                                                   INTO     #NewMatSizeLog
                                                   FROM     #tbDetail a

                                               	DECLARE @COUNTS INT	
                                               	DECLARE @MaxlogNum INT 
                                               	SELECT @COUNTS = COUNT(1)  FROM #tbDetail
                                               	WHILE(@COUNTS>0)
                                               	BEGIN
                                                     EXEC spCrm_GetMaxNum '', 'Wms_Inv_StorerMoveLogMaster', 1, @MaxlogNum OUTPUT 

                                                     INSERT INTO Wms_Inv_StorerMoveLogMaster(MoveLogID, CompanyID, StockID, MoveType, WaveBillNo, OldStorerID, NewStorerID,
                                                                                           PersonnelID, UserID, Remark, ModifyDTM)
                                                     SELECT @MaxlogNum, CompanyID, StockID, 4, '{4}', 'HK010775', StorerID, '{2}', '{3}', '串码调整反审核',GETDATE()
                                                           FROM #NewMatSizeLog WHERE  ID = @COUNTS
                                                        INSERT INTO Wms_Inv_StorerMoveLogDetail(MoveLogID, DetailID, MaterialID, SizeID, Qty)
                                                     SELECT @MaxlogNum, 1, a.MaterialID, a.SizeID, -a.Qty
                                               	    FROM #NewMatSizeLog a WHERE  ID = @COUNTS
                                               		SET @COUNTS = @COUNTS-1
                                               	END

                                                   END 
                                               UPDATE Wms_Inv_SizeAdjustMaster SET BillStatus = 0,AdjustStatus = 0 Where CompanyID = '{0}' and BillNo = '{4}'
                                               	COMMIT   TRAN
                                               END TRY
                                               BEGIN CATCH
                                               SELECT -1,'反审核失败'
                                               ROLLBACK TRAN
                                               END CATCH",
                                           FacPUB.SysParam.Company,
                                           StockID,
                                           FacPUB.SysParam.PersonnelID,
                                           FacPUB.SysParam.UserID,
                                           FrmWMSPublic.SF(objBill.MastTable.Rows[0]["BillNo"].ToString()));

                    // On success the batch selects nothing, so any returned row means the CATCH
                    // branch ran.
                    DataTable dtReturnLog = FacPUB.Wordbook.ExecutQuery(builder.ToString());
                    if (dtReturnLog != null && dtReturnLog.Rows.Count > 0)
                    {
                        // Even after a failure the bill is saved and the window refreshed, without
                        // changing the local statuses.
                        HKMessageBox.Show("反审核失败", "操作提示");
                        objBill.SaveBill();
                        RefreshWindows(false);
                    }
                    else
                    {
                        // The local master row is updated to match what the batch wrote, so the
                        // save that follows does not overwrite it with the audited statuses.
                        lblBillState.Text = "未审核";
                        objBill.MastTable.Rows[0]["BillStatus"] = 0;
                        objBill.MastTable.Rows[0]["AdjustStatus"] = 0;
                        objBill.SaveBill();
                        RefreshWindows(false);
                        // The per-size stock captions are refreshed for the current detail row,
                        // since storer quantities have changed.
                        DataRowView drv = objBill.DetailCurDR;
                        ShowCurStockQty(drv);
                    }



                }


            }

        }

        /// <summary>
        /// Replaces the base audit entirely; the base is not called. It proceeds only while the
        /// stored AdjustStatus is "0", and any other value returns without a message. The server
        /// operation WMS_UpdateSizeAdjustStorer is called with a final flag of "0"; UpdateStorerQty
        /// passes "1" to the same operation.
        /// </summary>
        protected override void barMenuAudit_ItemClick(object sender, ItemClickEventArgs e)
        {
            string _BillNo = objBill.MastTable.Rows[0]["BillNo"].ToString();

            //已审核的单不能审核
            string strSQL = @" Select AdjustStatus From dbo.Wms_Inv_SizeAdjustMaster  Where CompanyID = '{0}' and BillNo = '{1}' ";
            // The status is read from the database, not from the master row, so a stale screen
            // cannot audit a bill twice.
            string AdjustStatus = FacPUB.Wordbook.ExecuteScalar<string>(string.Format(strSQL, FacPUB.SysParam.Company, FrmWMSPublic.SF(_BillNo)));
            if (AdjustStatus == "0")
            {
                DataSet returnSet = objExpandBase.ExecEspecialOperate2("WMS_UpdateSizeAdjustStorer",
                                                new string[] { FacPUB.SysParam.Company,
                                                                _BillNo,FacPUB.SysParam.UserID,"0"});
                // An empty server reply counts as success. The local row is then set to BillStatus
                // 4, AdjustStatus 1 and AdjustType 1, and saved.
                if (FrmWMS_Base.isNull(returnSet))
                {
                    lblBillState.Text = "已生效";
                    objBill.MastTable.Rows[0]["BillStatus"] = 4;
                    objBill.MastTable.Rows[0]["AdjustStatus"] = 1;
                    objBill.MastTable.Rows[0]["AdjustType"] = 1;//调入
                    objBill.SaveBill();
                }
                else
                {
                    // An error reply shows its ErrorMsg column when present. Otherwise its first
                    // cell is shown, with a generic text when that cell is empty.
                    if (returnSet.Tables[0].Columns.Contains("ErrorMsg"))
                    {
                        HKMessageBox.Show(returnSet.Tables[0].Rows[0]["ErrorMsg"].ToString());
                    }
                    else
                    {
                        if (returnSet.Tables[0].Rows[0][0].ToString() == "")
                            HKMessageBox.Show("审核出错");
                        else
                            HKMessageBox.Show(returnSet.Tables[0].Rows[0][0].ToString());
                    }
                }
            }
        }

        /// <summary>
        /// 查询条码在当前仓库中的货品数量信息
        /// </summary>
        protected  void ShowCurStockQty1(System.Data.DataRowView detailCurRow, bool CanChange)
        {
            // Same stock lookup as ShowCurStockQty, except that CanChange comes in as an argument
            // instead of being read from the base page.
            if (CanChange && tabControl.SelectedTabPageIndex == 1)
            {
                if (detailCurRow != null
                    && detailCurRow["MaterialID"].ToString().Trim() != string.Empty
                    && objBill.MastTable.Rows.Count > 0)
                {
                    DataTable dtValue = null;
                    try
                    {

                        string _StockID = string.Empty;
                        // Stock is read for the logistics stock saved in the master row, the
                        // material of the detail row and the detail row's storer.
                        _StockID = this.objBill.MastTable.Rows[0]["OSStockID"].ToString();


                        StringBuilder builder = new StringBuilder();
                        builder.Clear();
                        builder.Append(@" Select a.StockID,a.StorerID,a.MaterialID,a.SizeID,a.StorerQty Qty ");
                        builder.Append(@" From Wms_Inv_MaterialStorer a ");
                        builder.Append(@" Where a.CompanyID = '" + FacPUB.SysParam.Company + "' and a.StockID = '" + _StockID + "' ");
                        builder.Append(@" and a.MaterialID = '" + detailCurRow["MaterialID"].ToString().Trim() + "' and a.StorerID = '" + detailCurRow["StorerID"].ToString().Trim() + "'");
                        dtValue = FacPUB.Wordbook.ExecutQuery(builder.ToString());
                    }
                    catch
                    {
                        // If the query throws, an empty table with the expected columns is used,
                        // so the size panel shows no stock figures rather than failing.
                        dtValue = new DataTable();
                        dtValue.Columns.Add("StockID");
                        dtValue.Columns.Add("MaterialID");
                        dtValue.Columns.Add("SizeID");
                        dtValue.Columns.Add("Qty", typeof(System.Int32));
                    }

                    // Per-size stock quantities are shown as the second caption line of the size
                    // panel, matched on SizeID.
                    jxcSize.Setlabel2Caption(dtValue, "SizeID", "Qty");


                    dtValue.Dispose();
                    dtValue = null;
                }
            }
        }

        protected override void AfterOpenBill(DataSet currentDS)
        {
            // The popups are not data-bound, so after the base loads a bill they are refilled from
            // master row 0. The lock rule is applied first.
            base.AfterOpenBill(currentDS);

            SetMasterTableEdit();
            //物流仓
            pluOSStockID.IDValue = objBill.MastTable.Rows[0]["OSStockID"].ToString();
            pluOSStockID.NameValue = objBill.MastTable.Rows[0]["OSStockName"].ToString();
            pluOSStockID.CodeValue = objBill.MastTable.Rows[0]["OSStockCode"].ToString();


            pluStockID.IDValue = objBill.MastTable.Rows[0]["StockID"].ToString();
            pluStockID.NameValue = objBill.MastTable.Rows[0]["StockName"].ToString();
            pluStockID.CodeValue = objBill.MastTable.Rows[0]["StockCode"].ToString();
        }

        protected override void DetailColumnChanged(DataRow detailCurRow, DataColumn currentColumn)
        {
            base.DetailColumnChanged(detailCurRow, currentColumn);
            // A typed material code that differs from the last loaded one sets materialIsChanged,
            // which makes GetMaterialInfo look the code up.
            if (currentColumn.ColumnName.Trim().ToLower() == "materialcode")
            {
                if (this.materialOldValue != detailCurRow[currentColumn.ColumnName.Trim()].ToString().Trim())
                {
                    this.materialIsChanged = true;
                }
            }
        }

        protected override void DetailNewRecord(DataRow detailCurRow)
        {
            // Before the base adds a detail row, the current popup selections are copied into
            // master row 0. Detail rows are then always created under the stocks currently shown.
            this.objBill.MastTable.Rows[0]["OSStockID"] = this.pluOSStockID.IDValue;
            this.objBill.MastTable.Rows[0]["OSStockCode"] = this.pluOSStockID.CodeValue;
            this.objBill.MastTable.Rows[0]["OSStockName"] = this.pluOSStockID.NameValue;


            this.objBill.MastTable.Rows[0]["StockID"] = this.pluStockID.IDValue;
            this.objBill.MastTable.Rows[0]["StockCode"] = this.pluStockID.CodeValue;
            this.objBill.MastTable.Rows[0]["StockName"] = this.pluStockID.NameValue;

            base.DetailNewRecord(detailCurRow);
            // A new detail row starts with zero profit, loss and net totals, so the sum checks in
            // CheckData do not meet nulls.
            detailCurRow["ProfitQty"] = 0;
            detailCurRow["LossQty"] = 0;
            detailCurRow["SumProfitLoss"] = 0;
            detailCurRow.EndEdit();
        }

        protected override void gvDetailBase_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            // Writes each edited cell straight into the current detail row as it changes. A value
            // the column cannot hold throws, and the exception is swallowed so editing continues.
            if (objBill.DetailCurDR[e.Column.FieldName] != null)
            {
                try
                {
                    this.objBill.DetailCurDR[e.Column.FieldName] = e.Value;
                }
                catch { }
            }

        }
        // 根据输入条件刷新列表窗口方法
        protected override void RefreshBefore()
        {
            // The filter list is rebuilt from scratch on every refresh. Company and bill type are
            // always applied; the other conditions apply only to non-empty search fields.
            base.RefreshBefore();
            // 生成查询条件
            this.billListWhere.Clear();
            this.billListWhere.Add(" and CompanyID ='" + FacPUB.SysParam.Company + "'");
            this.billListWhere.Add(" and BillTypeID ='" + billtypeid + "'");

            if (this.txt_BillNo.Text.Trim() != string.Empty)
            {
                // Bill number is a contains-match, with apostrophes doubled inside the literal.
                this.billListWhere.Add(" and BillNo like '%" + this.txt_BillNo.Text.Trim().Replace("'", "''") + "%'");
            }
            if (this.glu_Operator.Text.ToString().Trim() != string.Empty)
            {
                // The operator filter uses the lookup's value (UserID), even though the test is on
                // the displayed text.
                this.billListWhere.Add(" and Operator = '" + this.glu_Operator.EditValue.ToString().Trim() + "'");
            }
            if (this.dteBillDateS.Text.Trim() != string.Empty)
            {
                // The BillDate bounds compare against the bare date text. The CheckDate end bound
                // below appends 23:59:59, so checks made at any time on the end day still match.
                this.billListWhere.Add(" and BillDate >='" + this.dteBillDateS.Text + "'");
            }
            if (this.dteBillDateE.Text.Trim() != string.Empty)
            {
                this.billListWhere.Add(" and BillDate <= '" + this.dteBillDateE.Text + "'");
            }
            if (this.dteCheckDateS.Text.Trim() != string.Empty)
            {
                this.billListWhere.Add(" and CheckDate >='" + this.dteCheckDateS.Text + "'");
            }
            if (this.dteCheckDateE.Text.Trim() != string.Empty)
            {
                this.billListWhere.Add(" and CheckDate <= '" + this.dteCheckDateE.Text + " 23:59:59'");
            }
            // No status filter is added while the lookup holds -1 or nothing.
            if (lueBillStatus.EditValue != null && lueBillStatus.EditValue.ToString().Trim() != "-1")
            {
                this.billListWhere.Add(" and BillStatus ='" + this.lueBillStatus.EditValue.ToString().Trim() + "'");
            }
            if (this.glu_StockID.Text.Trim() != string.Empty)
            {
                this.billListWhere.Add(" and StockID = '" + this.glu_StockID.EditValue.ToString().Trim() + "'");
            }
        }
        protected override bool CheckBeforeRefreshInSub()
        {
            // 检查日期
            if (dteBillDateS.EditValue != null && dteBillDateE.EditValue != null)
            {
                // When the date helper rejects a start and end pair, focus moves to the end date
                // and the refresh is cancelled. The checked-date pair is tested the same way
                // below.
                if (!FrmWMSPublic.EqualsTwoDateTime(Convert.ToDateTime(dteBillDateS.EditValue), Convert.ToDateTime(dteBillDateE.EditValue), "TimeEqualInfo"))
                {
                    dteBillDateE.Focus();
                    return false;
                }
            }
            if (dteCheckDateS.EditValue != null && dteCheckDateE.EditValue != null)
            {
                if (!FrmWMSPublic.EqualsTwoDateTime(Convert.ToDateTime(dteCheckDateS.EditValue), Convert.ToDateTime(dteCheckDateE.EditValue), "TimeEqualInfo"))
                {
                    dteCheckDateE.Focus();
                    return false;
                }
            }
            return base.CheckBeforeRefreshInSub();
        }
        protected override void EvaluateMaterial(DataRowView currentDetailRow, DataRowView materialRow)
        {

            // After the base fills the row, a change to a different material zeroes the totals.
            // The material, name and unit are then copied, and the unit name is looked up by
            // UnitID.
            base.EvaluateMaterial(currentDetailRow, materialRow);

            if (materialRow != null)
            {
                //如果不是同一种货物，则清除尺码信息
                if (currentDetailRow["MaterialID"].ToString() != materialRow["MaterialID"].ToString())
                {
                    currentDetailRow["ProfitQty"] = 0;
                    currentDetailRow["LossQty"] = 0;
                    currentDetailRow["SumProfitLoss"] = 0;
                }
                currentDetailRow["MaterialID"] = materialRow["MaterialID"];
                currentDetailRow["MaterialCode"] = materialRow["MaterialCode"];
                currentDetailRow["MaterialShortName"] = materialRow["MaterialShortName"];
                currentDetailRow["UnitID"] = materialRow["UnitID"];
                // The unit name is fetched by UnitID, not taken from the material row.
                currentDetailRow["UnitName"] = Common.GetDataName(this.module, "Unit", "UnitID", materialRow["UnitID"].ToString(), "UnitName");

                currentDetailRow.EndEdit();
                // The grid is told to commit and repaint, so the new material shows immediately.
                gvDetailBase.UpdateCurrentRow();
                gvDetailBase.RefreshData();

            }

        }

        protected override void SetSaveCheckResult(DataSet returnDataSet, ref string stateValue)
        {
            // No reply, or an empty first table, means the save check passed (stateValue "0"). Any
            // other reply sets "-1" and stops the save.
            if (returnDataSet == null || returnDataSet.Tables[0].Rows.Count == 0)
            {
                stateValue = "0";
            }
            else
            {
                // A single-column reply is a message to show. A wider reply carrying a DifType
                // column opens the material difference dialog.
                if (returnDataSet.Tables[0].Columns.Count == 1)
                {
                    // 消息返回窗口
                    stateValue = "-1";
                    CommonCls.HKMessageBox.Show(returnDataSet.Tables[0].Rows[0][0].ToString(),
                        FrmWMS_GetRes.GetInfo("TitleInfo1"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                }
                else
                {
                    stateValue = "-1";
                    if (returnDataSet.Tables[0].Columns.Contains("DifType"))
                    {
                        FrmWMS_MaterialDiffCheck materialDiffCheck = new FrmWMS_MaterialDiffCheck(returnDataSet);
                        materialDiffCheck.ShowDialog();
                        materialDiffCheck = null;
                    }
                }
            }
        }

        protected override void SetAuditCheckResult(DataSet returnDataSet, string operateType, ref string stateValue)
        {
            // For operateType "9" the reply is ignored and stateValue is left as the caller passed
            // it.
            if (operateType == "9")
            {
                return;
            }
            // Same rules as the save check: no rows passes, and a single column is a message.
            if (returnDataSet == null || returnDataSet.Tables[0].Rows.Count == 0)
            {
                stateValue = "0";
            }
            else
            {
                if (returnDataSet.Tables[0].Columns.Count == 1)
                {
                    // 消息返回窗口
                    stateValue = "-1";
                    CommonCls.HKMessageBox.Show(returnDataSet.Tables[0].Rows[0][0].ToString(),
                        FrmWMS_GetRes.GetInfo("TitleInfo1"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                }
                else
                {
                    // A single-row multi-column reply whose first cell is "2" shows the reference
                    // message, and "1" shows the text in the second cell. Any other reply falls
                    // through to the DifType dialog.
                    if (returnDataSet.Tables[0].Rows.Count == 1)
                    {
                        stateValue = "-1";

                        if (returnDataSet.Tables[0].Rows[0][0].ToString() == "2")
                        {
                            CommonCls.HKMessageBox.Show(FrmWMS_GetRes.GetInfo("ckBillRef"), FrmWMS_GetRes.GetInfo("TitleInfo1"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            return;
                        }
                        else if (returnDataSet.Tables[0].Rows[0][0].ToString() == "1")
                        {
                            CommonCls.HKMessageBox.Show(returnDataSet.Tables[0].Rows[0][1].ToString(), FrmWMS_GetRes.GetInfo("TitleInfo1"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            return;
                        }
                    }

                    stateValue = "-1";

                    if (returnDataSet.Tables[0].Columns.Contains("DifType"))
                    {
                        // 审核检查返回
                        FrmWMS_MaterialDiffCheck materialDiffCheck = new FrmWMS_MaterialDiffCheck(returnDataSet);
                        materialDiffCheck.ShowDialog();
                        materialDiffCheck = null;
                    }
                }
            }
        }

        #region 编辑明细区

        protected override void DetailPositionChanged(DataRowView detailCurRow, int rowNo)
        {
            // Does nothing on the list tab. On the edit tab it clears both change flags, reloads
            // the size columns only when the material code differs from the cached one, clears the
            // size entry, and shows stock for the row.
            if (tabControl.SelectedTabPageIndex == 0)
                return;
            materialIsChanged = false;
            IsStorerIsChanged = false;
            if (detailCurRow != null && detailCurRow["MaterialID"].ToString().Trim().Length > 0)
            {
                // materialOldValue caches the last loaded material, so moving between rows of the
                // same material does not query the sizes again.
                if (materialOldValue != detailCurRow["MaterialCode"].ToString().Trim())
                {
                    materialOldValue = detailCurRow["MaterialCode"].ToString().Trim();
                    DataTable dt = FacPUB.LookUpData.GetMaterialSize(detailCurRow["MaterialID"].ToString().Trim());
                    // Sizes are sorted by SizeCode before the panel builds its columns.
                    dt.DefaultView.Sort = " SizeCode ";
                    jxcSize.InitSizeItem(dt);
                }


                jxcSize.ClearEdit();
                // 不在明细表范围内移动行
                if (!CanChange)
                {
                    // When the base reports that CanChange is false, the stock captions are
                    // cleared instead of being left from another row.
                    jxcSize.ClearLabel2Caption();
                }
                jxcSize.SetSizeRun();
                ShowCurStockQty(detailCurRow);
            }
            else
            {
                // A row without material clears the cache, so the next material always reloads its
                // sizes.
                materialOldValue = String.Empty;
                jxcSize.ClearEdit();
            }
        }

        protected override bool BeforeDetailNewRecord()
        {
            // Used as a guard by the storer handlers; it defers entirely to the base.
            return base.BeforeDetailNewRecord();
        }

        protected override void MenuAdd_Click(object sender, EventArgs e)
        {
            // A detail row can only be added once the master passes CheckMasterData. After the
            // base adds it, focus goes to the new row's StorerCode cell, because storers are
            // entered first.
            if (!CheckMasterData())
            {
                return;
            }

            base.MenuAdd_Click(sender, e);
            if (objBill != null && BeforeDetailNewRecord())
            {
                if (grdDetailBase.CanFocus)
                {
                    gvDetailBase.Focus();
                    gvDetailBase.FocusedColumn = gvDetailBase.Columns["StorerCode"];
                }
            }
            // Adding the first row locks the master stocks and adjust type.
            SetMasterTableEdit();
        }

        protected override void MenuDel_Click(object sender, EventArgs e)
        {
            // Deleting the last row unlocks the master fields again, according to add rights.
            base.MenuDel_Click(sender, e);
            SetMasterTableEdit();
        }

        private void EvaluateMaterialInfo(DataRowView currentDetailRow, DataRowView materialRow)
        {
            // isEvaluate stays set while the material is applied and the size panel refreshes; the
            // base uses this flag.
            isEvaluate = true;
            EvaluateMaterial(currentDetailRow, materialRow);
            // Position 0 is passed as given. DetailPositionChanged reads only the row, not this
            // index.
            DetailPositionChanged(currentDetailRow, 0);
            isEvaluate = false;

            // The binding edit is committed and the grid row repainted, so the new material shows
            // at once.
            objBill.DetailManagerPoint.EndCurrentEdit();
            if (objBill.DetailManagerPoint.Position >= 0)
                gvDetailBase.RefreshRow(objBill.DetailManagerPoint.Position);

        }

        /// 获取货物详情
        protected override void GetMaterialInfo()
        {
            // Runs only after DetailColumnChanged has flagged a new material code. Rows not yet
            // attached to the table are skipped.
            if (materialIsChanged)
            {
                if (objBill.DetailCurDR.Row.RowState == DataRowState.Detached)
                {
                    return;
                }
                this.SetMaterialWhere();

                // GetRange copies the shared materialWhere list, so the code filter added below
                // does not stay in it.
                IList<string> checkMaterialWhere = ((List<string>)materialWhere).GetRange(0, materialWhere.Count);
                DataTable dtMaterial = null;
                if (objBill.DetailCurDR["MaterialCode"].ToString().Trim() == string.Empty)
                {
                    // An empty code adds an always-false filter and skips the query. dtMaterial
                    // stays null, and the not-found branch runs.
                    checkMaterialWhere.Add(" and ( 1=2 ) ");
                }
                else
                {
                    // The typed code matches either MaterialCode or VendorMaterialCode, and the
                    // first returned row is applied.
                    checkMaterialWhere.Add(" and (MaterialCode = '" + FacPUB.FacPublic.ReplaceStr(objBill.DetailCurDR["MaterialCode"].ToString().Trim()) + "' or VendorMaterialCode = '" + FacPUB.FacPublic.ReplaceStr(objBill.DetailCurDR["MaterialCode"].ToString().Trim()) + "')");
                    dtMaterial = BaseData.GetMaterial(checkMaterialWhere);
                }

                if (dtMaterial != null && dtMaterial.Rows.Count > 0)
                {
                    //仅仅一条记录，带出相关数据
                    EvaluateMaterialInfo(objBill.DetailCurDR, dtMaterial.DefaultView[0]);
                    dtMaterial.Dispose();
                }
                else
                {
                    //未找到货品则直接弹出提示
                    HKMessageBox.Show("[" + objBill.DetailCurDR["MaterialCode"].ToString().Trim() + "] " + FrmWMS_GetRes.GetInfo("formBaseInfo29"), FrmWMS_GetRes.GetInfo("formBaseTitle1"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Not found: the row is cleared but keeps its storer, the material caches are
                    // reset, and focus goes back to the MaterialCode cell.
                    isEvaluate = true;
                    // StorerID and StorerCode are saved before DetailClearCurrentRow and written
                    // back after it, so the storer already entered is not lost.
                    string StorerID = objBill.DetailCurDR["StorerID"].ToString();
                    string StorerCode = objBill.DetailCurDR["StorerCode"].ToString();
                    objBill.DetailCurDR["MaterialCode"] = "";
                    objBill.DetailClearCurrentRow();
                    objBill.DetailCurDR["StorerCode"] = StorerCode;
                    objBill.DetailCurDR["StorerID"] = StorerID;
                    objBill.DetailManagerPoint.EndCurrentEdit();
                    materialOldValue = "";
                    materialIDOldValue = "";
                    materialIsChanged = false;
                    gvDetailBase.RefreshRow(gvDetailBase.FocusedRowHandle);
                    isEvaluate = false;
                    EmptyMaterialInfo();

                    gvDetailBase.Focus();
                    gvDetailBase.SelectCell(gvDetailBase.FocusedRowHandle, gvDetailBase.Columns["MaterialCode"]);
                    //导致不可复制，赋空值导致失焦进入，但是进入后又赋值
                    IsSendTabKey = false;//修改完货物为空后，定位货物代码所在cell 
                }

                // The flag is cleared in both branches, so the same code is not looked up twice.
                materialIsChanged = false;
            }
        }

        protected override void CtlOperateBtns(bool EnableState)
        {
            base.CtlOperateBtns(EnableState);

            // Only users with add rights, and only on the edit tab, get the two extra buttons
            // enabled; they follow the same EnableState as the base buttons.
            if (ifHaveAddRight)
            {
                if (tabControl.SelectedTabPageIndex == 1)
                {
                    if (BtnUpdateStorer != null)
                    {
                        BtnUpdateStorer.Enabled = EnableState;
                        BtnCreatePLBill.Enabled = EnableState;
                    }
                }
            }
        }
        protected override void PageChangeOperateBtns(int pageIndex)
        {
            base.PageChangeOperateBtns(pageIndex);


            // The buttons are created in InitControls; this null check covers calls made before
            // they exist.
            if (BtnUpdateStorer != null)
            {
                // The list tab always disables the extra buttons, and the edit tab enables them
                // according to add rights alone.
                if (pageIndex == 0)
                {
                    BtnUpdateStorer.Enabled = false;
                    BtnCreatePLBill.Enabled = false;
                }
                else
                {
                    BtnUpdateStorer.Enabled = ifHaveAddRight;
                    BtnCreatePLBill.Enabled = ifHaveAddRight;
                }
            }
        }

        protected override bool CheckData()
        {
            // 检查主表数据
            if (!CheckMasterData())
            {
                // Save validation. The master comes first. There must be at least one detail row.
                // Each row then needs a valid storer (its StorerID is corrected from the lookup),
                // a material and non-zero totals, and its totals must equal its size sums. Each
                // material's net must follow the adjust type. Finally the master Qty must come to
                // 0. The first failure shows a message, focuses the row and returns false.
                return false;
            }
            if (gvDetailBase.RowCount < 1)
            {
                HKMessageBox.Show(FrmWMS_GetRes.GetInfo("ckFrozenCard"));
                gvDetailBase.Focus();
                return false;
            }
            string strSQL = string.Empty;
            decimal value = 0;
            ColumnView cv = (ColumnView)this.grdDetailBase.FocusedView;
            // Commits the cell being edited, so the checks see the latest value.
            gvDetailBase.UpdateCurrentRow();
            // 检查明细表数据
            GridColumn checkCol;

            DataView dtvDetail = this.objBill.DetailTable.DefaultView;

            // A snapshot of the visible size rows; deleted rows are not summed.
            DataTable dtSize = objBill.SizeTable.DefaultView.ToTable();

            DataRowView drvDetail = null;

            for (int i = 0; i < dtvDetail.Count; i++)
            {
                drvDetail = dtvDetail[i];
                //检查储位
                if (drvDetail["StorerID"].ToString().Trim() == string.Empty || drvDetail["StorerCode"].ToString().Trim() == string.Empty)
                {
                    // Both StorerID and StorerCode must be filled. A code typed without leaving
                    // the cell has no ID yet.
                    CommonCls.HKMessageBox.Show(this.gvDetailBase.Columns["StorerCode"].Caption + HKMsgInfo.GetResString(HKTipInfo.Tip_DataNotCanNull));
                    checkCol = cv.Columns["StorerCode"];
                    if (checkCol != null)
                    {
                        this.gvDetailBase.Focus();
                        cv.FocusedRowHandle = i;
                        cv.FocusedColumn = checkCol;
                    }
                    return false;
                }

                string _StorerID = string.Empty;
                string message = string.Empty;
                // The code is checked again against the master's logistics stock, so a storer that
                // became frozen or unusable since entry is caught at save.
                if (!this.CheckStoreCodeValid(objBill.MastTable.Rows[0]["OSStockID"].ToString(),
                    this.gvDetailBase.Columns["StorerCode"].Caption, drvDetail["StorerCode"].ToString().Trim(), out _StorerID, out message))
                {
                    CommonCls.HKMessageBox.Show(message);
                    checkCol = cv.Columns["StorerCode"];
                    if (checkCol != null)
                    {
                        this.gvDetailBase.Focus();
                        cv.FocusedRowHandle = i;
                        cv.FocusedColumn = checkCol;
                    }
                    return false;
                }

                // A StorerID differing from the lookup, ignoring case, is replaced by the lookup's
                // value.
                if (_StorerID.ToUpper() != drvDetail["StorerID"].ToString().Trim().ToUpper())
                {
                    drvDetail["StorerID"] = _StorerID;
                    drvDetail.EndEdit();
                }
                //检查货品信息 
                if (drvDetail["MaterialID"].ToString().Trim() == String.Empty)
                {
                    CommonCls.HKMessageBox.Show(gvDetailBase.Columns["MaterialCode"].Caption + HKMsgInfo.GetResString(HKTipInfo.Tip_DataNotCanNull));
                    checkCol = cv.Columns["MaterialID"];
                    if (checkCol != null)
                    {
                        this.gvDetailBase.Focus();
                        cv.FocusedRowHandle = i;
                        cv.FocusedColumn = checkCol;
                    }
                    return false;
                }
                // Rejected only when both totals are present and both are 0. A null total skips
                // this check.
                if (drvDetail["ProfitQty"] != System.DBNull.Value && Convert.ToDouble(drvDetail["ProfitQty"]) == 0 && drvDetail["LossQty"] != System.DBNull.Value && Convert.ToDouble(drvDetail["LossQty"]) == 0)
                {
                    CommonCls.HKMessageBox.Show(FrmWMS_GetRes.GetInfo("WMS_StorerInvSizeAdjust1"));
                    this.gvDetailBase.Focus();
                    cv.FocusedRowHandle = i;
                    jxcSize.Focus();
                    return false;
                }
                // ProfitQty must equal the sum of positive size Qty for the row's Sequence. An
                // empty sum counts as 0.
                strSQL = dtSize.Compute("Sum(Qty)", " Sequence = '" + drvDetail["Sequence"].ToString() + "' and Qty>0").ToString();
                if (strSQL != string.Empty)
                {
                    value = Convert.ToDecimal(strSQL);
                }
                else
                {
                    value = 0;
                }

                if (Common.ToDecimal(drvDetail["ProfitQty"].ToString()) != value)
                {
                    CommonCls.HKMessageBox.Show(FrmWMS_GetRes.GetInfo("WMS_StorerInvSizeAdjust20"));
                    this.gvDetailBase.Focus();
                    cv.FocusedRowHandle = i;
                    return false;
                }

                // LossQty must equal the sum of negative size Qty for the Sequence.
                strSQL = dtSize.Compute("Sum(Qty)", " Sequence = '" + drvDetail["Sequence"].ToString() + "' and Qty<0").ToString();
                if (strSQL != string.Empty)
                {
                    value = Convert.ToDecimal(strSQL);
                }
                else
                {
                    value = 0;
                }
                if (Common.ToDecimal(drvDetail["LossQty"].ToString()) != value)
                {
                    CommonCls.HKMessageBox.Show(FrmWMS_GetRes.GetInfo("WMS_StorerInvSizeAdjust20"));
                    this.gvDetailBase.Focus();
                    cv.FocusedRowHandle = i;
                    return false;
                }
                #region 检验货品数量是否等于0
                // The net is summed over every size row of this material across all storers,
                // because the filter is MaterialID alone.
                strSQL = dtSize.Compute("Sum(Qty)", " MaterialID = '" + drvDetail["MaterialID"].ToString() + "' ").ToString();
                if (strSQL != string.Empty)
                {
                    value = Convert.ToDecimal(strSQL);
                }
                else
                {
                    value = 0;
                }
                // AdjustType "1" requires a net of 0 per material; any other type requires a
                // non-zero net. For example, +2 in one size and -2 in another give 0, which passes
                // type "1" and fails the others.
                if (objBill.MastTable.Rows[0]["AdjustType"].ToString() == "1")//调入
                {
                    if (value != 0)
                    {
                        CommonCls.HKMessageBox.Show(FrmWMS_GetRes.GetInfo("WMS_StorerInvSizeAdjust23"));
                        this.gvDetailBase.Focus();
                        cv.FocusedRowHandle = i;
                        jxcSize.Focus();
                        return false;
                    }
                }
                else//调出
                {
                    if (value == 0)
                    {
                        CommonCls.HKMessageBox.Show(FrmWMS_GetRes.GetInfo("WMS_StorerInvSizeAdjust24"));
                        this.gvDetailBase.Focus();
                        cv.FocusedRowHandle = i;
                        jxcSize.Focus();
                        return false;
                    }
                }
                #endregion
            }

            //检查货品数量是否等于0
            SumMasterQty();
            // Master Qty is recalculated as the sum of SumProfitLoss over the detail rows, and any
            // non-zero result blocks the save.
            if (Common.ToDecimal(objBill.MastTable.Rows[0]["Qty"].ToString()) != 0)
            {
                CommonCls.HKMessageBox.Show(FrmWMS_GetRes.GetInfo("WMS_StorerInvSizeAdjust2"));
                return false;
            }

            return true;
        }
        /// <summary>
        /// 检查条码信息
        /// </summary>
        /// <param name="Seq"></param>
        /// <returns></returns>
        private bool CheckSizeData(string Seq)
        {
            return true;
        }
        private bool CheckMasterData()
        {
            // Checks run in screen order: bill number, logistics stock, stock, adjust type, bill
            // date, then text lengths. The first failing field gets focus.
            if (this.txtBillNo.Text.Trim() == string.Empty)
            {
                CommonCls.HKMessageBox.Show(FrmWMS_GetRes.GetInfo("ckBillNo"), FrmWMS_GetRes.GetInfo("TitleInfo1"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                txtBillNo.Focus();
                return false;
            }
            // Both popups hold their selection in IDValue. An empty ID means nothing was chosen,
            // even if text shows.
            if (this.pluOSStockID.IDValue.Trim() == string.Empty)
            {
                CommonCls.HKMessageBox.Show(this.lbl_OSStockName.Text.ToString() + HKMsgInfo.GetResString(HKTipInfo.Tip_DataNotCanNull),
                            FrmWMS_GetRes.GetInfo("TitleInfo1"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                pluOSStockID.NameTextEdit.Focus();
                return false;
            }
            if (this.pluStockID.IDValue.Trim() == string.Empty)
            {
                CommonCls.HKMessageBox.Show(this.lbl_StockName.Text.ToString() + HKMsgInfo.GetResString(HKTipInfo.Tip_DataNotCanNull),
                            FrmWMS_GetRes.GetInfo("TitleInfo1"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                pluStockID.NameTextEdit.Focus();
                return false;
            }
            if (this.lueAdjustType.Text.Trim() == string.Empty)
            {
                CommonCls.HKMessageBox.Show(this.lbl_AdjustTypeName.Text.ToString() + HKMsgInfo.GetResString(HKTipInfo.Tip_DataNotCanNull),
                        FrmWMS_GetRes.GetInfo("TitleInfo1"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                lueAdjustType.Focus();
                return false;
            }

            //检验开单日期
            if (this.dteBillDate.Text.Trim() == string.Empty)
            {
                CommonCls.HKMessageBox.Show(FrmWMS_GetRes.GetInfo("ckBillDate"), FrmWMS_GetRes.GetInfo("TitleInfo1"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                dteBillDate.Focus();
                return false;
            }
            // 验证备注字段长度
            if (FacPUB.FacPublic.StringLenCheck(lbl_ManualBillNo.Text, txtManualBillNo.Text, txtManualBillNo.Properties.MaxLength))
            {
                // StringLenCheck returning true means the text is longer than MaxLength, and the
                // save stops at that field.
                this.txtManualBillNo.Focus();
                return false;
            }
            if (FacPUB.FacPublic.StringLenCheck(lbl_Remark.Text, this.txtRemark.Text, txtRemark.Properties.MaxLength))
            {
                this.txtRemark.Focus();
                return false;
            }
            return true;
        }
        private void lueAdjustType_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
        }

        void SizeTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            // Only Qty edits affect the totals; other size columns are ignored.
            if (e.Column.ColumnName == "Qty")
            {
                CaculateDetailQty();
            }
        }

        private void CaculateDetailQty()
        {
            object obj = 0;
            // The size panel edits the current detail row's sizes, so the totals are written to
            // DetailCurDR.
            DataRowView drv = objBill.DetailCurDR;
            // Positive Qty for the Sequence sums into ProfitQty and negative Qty into LossQty,
            // with empty sums turned into 0. For example, +4 and -1 give ProfitQty 4 and LossQty
            // -1.
            obj = objBill.SizeTable.DefaultView.ToTable().Compute("Sum(Qty)", " Sequence = '" + drv["Sequence"].ToString() + "' And Qty > 0 ");
            obj = (obj != null && obj.ToString() != string.Empty) ? obj : 0;
            drv["ProfitQty"] = obj;

            obj = objBill.SizeTable.DefaultView.ToTable().Compute("Sum(Qty)", " Sequence = '" + drv["Sequence"].ToString() + "' And Qty < 0 ");
            obj = (obj != null && obj.ToString() != string.Empty) ? obj : 0;
            drv["LossQty"] = obj;
            drv.EndEdit();
            // Ending the binding edit pushes the new totals to the grid at once.
            objBill.DetailManagerPoint.EndCurrentEdit();
        }

        private void jxcSize_SizeGroupChanged(object sender, EventArgs e)
        {
            CaculateDetailQty();
        }

        private void SumMasterQty()
        {
            string strSQL = string.Empty;
            // Compute over no rows yields DBNull, whose text is empty, so an empty detail sets Qty
            // to 0.
            strSQL = objBill.DetailTable.Compute("Sum(SumProfitLoss)", "").ToString();
            if (strSQL != string.Empty)
            {
                objBill.MastTable.Rows[0]["Qty"] = Convert.ToDecimal(strSQL);
            }
            else
            {
                objBill.MastTable.Rows[0]["Qty"] = 0;
            }
            objBill.MastTable.Rows[0].EndEdit();
        }

        private void SetMasterTableEdit()
        {

            // While the grid has rows, stocks and adjust type are locked, because existing rows
            // and storer checks depend on them. With no rows they follow add rights, and the
            // adjust type is always enabled.
            if (gvDetailBase.RowCount > 0)
            {
                this.pluStockID.ReadOnly = true;
                this.pluOSStockID.ReadOnly = true;
                this.lueAdjustType.Enabled = false;
            }
            else
            {
                this.pluStockID.ReadOnly = (!ifHaveAddRight);
                this.pluOSStockID.ReadOnly = (!ifHaveAddRight);
                this.lueAdjustType.Enabled = true;
            }
        }
        protected override void BtnNew_ItemClick(object sender, ItemClickEventArgs e)
        {
            base.BtnNew_ItemClick(sender, e);
            // A new bill always starts with the adjust type selectable.
            this.lueAdjustType.Enabled = true;
        }
        // 查询条码在当前仓库中的货品数量信息
        protected virtual void ShowCurStockQty(DataRowView detailCurRow)
        {
            // Acts only when the base reports CanChange and the edit tab is shown, and only for a
            // row with material while a master row exists.
            if (CanChange && tabControl.SelectedTabPageIndex == 1)
            {
                if (detailCurRow != null
                    && detailCurRow["MaterialID"].ToString().Trim() != string.Empty
                    && objBill.MastTable.Rows.Count > 0)
                {
                    DataTable dtValue = null;
                    try
                    {

                        string _StockID = string.Empty;
                        // Stock is read for the master's logistics stock, the row's material and
                        // the row's storer, one row per size.
                        _StockID = this.objBill.MastTable.Rows[0]["OSStockID"].ToString();


                        StringBuilder builder = new StringBuilder();
                        builder.Clear();
                        builder.Append(@" Select a.StockID,a.StorerID,a.MaterialID,a.SizeID,a.StorerQty Qty ");
                        builder.Append(@" From Wms_Inv_MaterialStorer a ");
                        builder.Append(@" Where a.CompanyID = '" + FacPUB.SysParam.Company + "' and a.StockID = '" + _StockID + "' ");
                        builder.Append(@" and a.MaterialID = '" + detailCurRow["MaterialID"].ToString().Trim() + "' and a.StorerID = '" + detailCurRow["StorerID"].ToString().Trim() + "'");
                        dtValue = FacPUB.Wordbook.ExecutQuery(builder.ToString());
                    }
                    catch
                    {
                        // On a query failure an empty table with the expected columns lets the
                        // size panel clear its stock captions.
                        dtValue = new DataTable();
                        dtValue.Columns.Add("StockID");
                        dtValue.Columns.Add("MaterialID");
                        dtValue.Columns.Add("SizeID");
                        dtValue.Columns.Add("Qty", typeof(System.Int32));
                    }

                    // Stock quantities are shown per size beside the entry cells, matched on
                    // SizeID.
                    jxcSize.Setlabel2Caption(dtValue, "SizeID", "Qty");


                    dtValue.Dispose();
                    dtValue = null;
                }
            }
        }
        #endregion
        #region 
        /// <summary>
        /// Created in InitControls and null before then; handlers and button-state overrides test
        /// for null.
        /// </summary>
        private BarLargeButtonItem BtnUpdateStorer = null;//更新储位数量
        /// <summary>
        /// Same lifetime as BtnUpdateStorer; the two are enabled together.
        /// </summary>
        private BarLargeButtonItem BtnCreatePLBill = null;//生成损益单
        private void txtControl_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // Every change of the storer cell is copied into the focused data row at once, and the
            // changed flag is set. StorerID is resolved only when the cell is left.
            if (e != null && e.NewValue != null)
            {
                // The data-source index, not the grid row handle, is used to reach
                // DetailTable.DefaultView, so sorting the grid does not pick the wrong row.
                int CurRowIndex = gvDetailBase.GetFocusedDataSourceRowIndex();
                if (CurRowIndex >= 0)
                {
                    DataRowView drvDetail = objBill.DetailTable.DefaultView[CurRowIndex];
                    drvDetail["StorerCode"] = e.NewValue.ToString();
                    drvDetail.EndEdit();
                    IsStorerIsChanged = true;//改变标志位
                }
            }
        }
        /// <summary>
        /// When true, the next Leave only resets it and skips validation.
        /// </summary>
        bool IsButtonEditStorerClick = false;
        private void txtControl_Leave(object sender, System.EventArgs e)
        {
            if (IsButtonEditStorerClick == true)
            {
                IsButtonEditStorerClick = false;
                return;
            }

            // A Leave arriving while a check is already running is ignored.
            if (IsButtonEditStorerLeaving)//储位正在查询直接退出
                return;
            if (IsStorerIsChanged == false)//储位没有修改的直接退出
                return;
            // The guard is set before any message box can appear during validation.
            IsButtonEditStorerLeaving = true;
            // 只可在第一行为货物明细的情况下启用，否则可查询条码
            if (objBill.MastTable.Rows.Count > 0 && BeforeDetailNewRecord())
            {
                if (objBill != null)
                {
                    int CurRowIndex = gvDetailBase.GetFocusedDataSourceRowIndex();
                    if (CurRowIndex >= 0)
                    {
                        string _StorerID = string.Empty;
                        string message = string.Empty;
                        DataRowView drvDetail = objBill.DetailTable.DefaultView[CurRowIndex];
                        // The typed code is validated against the master's logistics stock. On
                        // success StorerID is filled or cleared; on failure the checker's message
                        // is shown and StorerID is left unchanged.
                        if (CheckStoreCodeValid(objBill.MastTable.Rows[0]["OSStockID"].ToString(), FrmWMS_GetRes.GetInfo("StorerCode"), drvDetail["StorerCode"].ToString(), out _StorerID, out message))
                        {
                            // A success without an ID leaves the row with an empty StorerID, so
                            // CheckData rejects it at save.
                            if (!string.IsNullOrEmpty(_StorerID))
                            {
                                drvDetail["StorerID"] = _StorerID;
                                drvDetail.EndEdit();
                            }
                            else
                            {
                                drvDetail["StorerID"] = string.Empty;
                                drvDetail.EndEdit();
                                CommonCls.HKMessageBox.Show(FrmWMS_GetRes.GetInfo("StorerCode") + "[" + drvDetail["StorerCode"].ToString() + "]" + FrmWMS_GetRes.GetInfo("IsNotExists"));
                            }
                            IsStorerIsChanged = false;//改变标志位
                        }
                        else
                        {
                            CommonCls.HKMessageBox.Show(message);
                        }
                    }
                }
            }
            // Both flags are cleared on every path, so the next edit starts clean.
            IsStorerIsChanged = false;//改变标志位
            IsButtonEditStorerLeaving = false;

        }

        private bool CheckStoreCodeValid(string _StockID, string _StorerLabel, string _storerCode, out string _StorerID, out string messagebox)
        {
            // Resolves a storer code in the given stock to its StorerID. Rejections come in order:
            // empty code, unknown code, AllowUsed empty or "False", IsFrozen "True", then an
            // ExtentCode other than "0" or "4". Only a code passing all of these returns true.
            // Each message is the label followed by the code in brackets.
            _StorerID = string.Empty;
            messagebox = string.Empty;
            string _ExtentCode = string.Empty; //储位属性       
            //验证储位
            if (_storerCode == string.Empty)
            {
                messagebox = _StorerLabel + "[" + _storerCode + "]" + HKMsgInfo.GetResString(HKTipInfo.Tip_DataNotCanNull);
                return false;
            }
            else
            {
                // Only the first returned row is checked.
                DataTable dt = WMS_ScanParam.GetStoreCodeData(_storerCode, _StockID);
                if (dt.Rows.Count > 0)
                {
                    // An empty AllowUsed is treated the same as "False".
                    if (string.IsNullOrEmpty(dt.Rows[0]["AllowUsed"].ToString()))
                    {
                        messagebox = _StorerLabel + "[" + _storerCode + "]" + FrmWMS_GetRes.GetInfo("IsNotAllowUsed");
                        return false;
                    }

                    // The flags are compared as text, as a bool column renders them ("True" or
                    // "False").
                    if (dt.Rows[0]["AllowUsed"].ToString() == "False")
                    {
                        messagebox = _StorerLabel + "[" + _storerCode + "]" + FrmWMS_GetRes.GetInfo("IsNotAllowUsed");
                        return false;
                    }
                    if (dt.Rows[0]["IsFrozen"].ToString() == "True")
                    {
                        messagebox = _StorerLabel + "[" + _storerCode + "]" + FrmWMS_GetRes.GetInfo("IsFrozen");
                        return false;
                    }
                    _ExtentCode = dt.Rows[0]["ExtentCode"].ToString();
                    // For example, ExtentCode "4" passes and "2" is rejected with the storer-type
                    // message.
                    if (_ExtentCode != "0" && _ExtentCode != "4")//非生产储位 ||常规储位
                    {
                        messagebox = _StorerLabel + "[" + _storerCode + "]" + FrmWMS_GetRes.GetInfo("WMS_StorerInvSizeAdjust4");
                        return false;
                    }
                    _StorerID = dt.Rows[0]["StorerID"].ToString();
                }
                else
                {
                    messagebox = _StorerLabel + "[" + _storerCode + "]" + FrmWMS_GetRes.GetInfo("IsNotExists");
                    return false;
                }
                return true;
            }
        }

        private void txtControl_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Opens the storer selector for the logistics stock, preset with the row's storer and
            // material. Choosing an entry fills both the storer and the material from the
            // selection.
            if (BeforeDetailNewRecord())
            {
                int CurRowIndex = gvDetailBase.GetFocusedDataSourceRowIndex();
                if (CurRowIndex >= 0)
                {
                    DataRowView drvDetail = objBill.DetailTable.DefaultView[CurRowIndex];
                    FrmWMS_StorerSelect frm = new FrmWMS_StorerSelect(objBill.MastTable.Rows[0]["OSStockID"].ToString(), drvDetail["StorerCode"].ToString(), drvDetail["MaterialID"].ToString());
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        DataRowView drvSel = frm.drwSelDetail;
                        if (drvSel != null)
                        {
                            // A different material zeroes the row's totals; the size rows
                            // themselves are not cleared here.
                            if (drvSel["MaterialID"].ToString() != drvDetail["MaterialID"].ToString())
                            {
                                drvDetail["ProfitQty"] = 0;
                                drvDetail["LossQty"] = 0;
                                drvDetail["SumProfitLoss"] = 0;
                            }
                            // The selector supplies StorerID directly, so no Leave validation is
                            // needed for it.
                            drvDetail["StorerID"] = drvSel["StorerID"];
                            drvDetail["StorerCode"] = drvSel["StorerCode"];
                            drvDetail["MaterialID"] = drvSel["MaterialID"];
                            drvDetail["MaterialCode"] = drvSel["MaterialCode"];
                            drvDetail["MaterialShortName"] = drvSel["MaterialShortName"];
                            drvDetail["UnitID"] = drvSel["UnitID"];
                            drvDetail["UnitName"] = Common.GetDataName(this.module, "Unit", "UnitID", drvSel["UnitID"].ToString(), "UnitName");
                            drvDetail.EndEdit();
                            // Reloads the size columns and stock captions for the chosen material
                            // and storer.
                            DetailPositionChanged(drvDetail, 0);
                            // Cleared for consistency with EvaluateMaterialInfo, although this
                            // path never sets it.
                            isEvaluate = false;
                            objBill.DetailManagerPoint.EndCurrentEdit();
                            if (objBill.DetailManagerPoint.Position >= 0)
                                gvDetailBase.RefreshRow(objBill.DetailManagerPoint.Position);
                        }
                    }
                }
            }
        }
        #region 更新储位库存
        private void BtnUpdateStorer_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Updates storer stock on the edit tab only. Stored status "3" and statuses "0" or "1"
            // are refused with their own messages. Any other value goes on to the server check
            // with operation type "1", which must answer "1" before UpdateStorerQty runs.
            if (tabControl.SelectedTabPageIndex == 1)
            {
                if (objBill == null) return;
                if (objBill.MastTable.Rows.Count == 0) return;

                // The status is read from the database at click time, not from the master row.
                string strSQL = GetAdjustStatus(objBill.MastTable.Rows[0]["BillNo"].ToString());

                if (strSQL == "3")
                {
                    CommonCls.HKMessageBox.Show(FrmWMS_GetRes.GetInfo("WMS_StorerInvSizeAdjust16"));
                    return;
                }

                if (strSQL == "0" || strSQL == "1")
                {
                    CommonCls.HKMessageBox.Show(FrmWMS_GetRes.GetInfo("WMS_StorerInvSizeAdjust15"));
                    return;
                }

                if (!CheckCreatePLBill("1", objBill.MastTable.Rows[0]["BillNo"].ToString()))
                {
                    CommonCls.HKMessageBox.Show(FrmWMS_GetRes.GetInfo("WMS_StorerInvSizeAdjust17"));
                    return;
                }

                UpdateStorerQty(objBill.MastTable.Rows[0]["BillNo"].ToString());
            }
        }
        #endregion
        #region   生成损益单
        private void BtnCreatePLBill_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (tabControl.SelectedTabPageIndex == 1)
            {
                if (objBill == null) return;
                if (objBill.MastTable.Rows.Count == 0) return;
                // Needs the state label to read "已生效" and a stored AdjustStatus of "0" or "1".
                if (lblBillState.Text != "已生效")
                {
                    CommonCls.HKMessageBox.Show(FrmWMS_GetRes.GetInfo("WMS_StorerInvSizeAdjust7"));
                    return;
                }

                string strSQL = GetAdjustStatus(objBill.MastTable.Rows[0]["BillNo"].ToString());
                if (strSQL != "0" && strSQL != "1")
                {
                    CommonCls.HKMessageBox.Show(FrmWMS_GetRes.GetInfo("WMS_StorerInvSizeAdjust8"));
                    return;
                }

                CreatePLBill(objBill.MastTable.Rows[0]["BillNo"].ToString());
            }
        }

        /// <summary>
        /// 检查能否生成赠品
        /// </summary>
        /// <param name="_BillNo"></param>
        /// <returns></returns>
        private bool CheckCreatePLBill(string opertype, string _BillNo)
        {
            // The operation gets the company, bill number, module code and operation type ("0"
            // from CreatePLBill, "1" from the storer update). Only the answer "1" counts as true.
            string ret = objExpandBaseWcf.ExecEspecialOperate("WMS_CheckCreatePLBillWCF", new string[] { FacPUB.SysParam.Company,
                                                _BillNo,this.BillmoduleCode,opertype.ToString()});
            if (ret == "1")
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        private void CreatePLBill(string _BillNo)
        {
            // The wait dialog is closed in finally, so every return path removes it.
            DevExpress.Utils.WaitDialogForm dlgWait = new DevExpress.Utils.WaitDialogForm(FrmGetRes.GetInfo("formLoadingData"), FrmWMS_GetRes.GetInfo("WMS_StorerInvSizeAdjust12"));
            try
            {
                DataSet DSchild = new DataSet();
                DataSet returnSet = new DataSet();
                // When the check already answers "1", the bill data is not sent and the status
                // update below runs straight away.
                if (!CheckCreatePLBill("0", objBill.MastTable.Rows[0]["BillNo"].ToString()))
                {
                    // Rows from the master and detail tables joined on company and bill number
                    // form the first table sent; the size rows form the second.
                    StringBuilder builder = new StringBuilder();
                    builder.Clear();
                    builder.Append(@" Select a.CompanyID,a.BillNo,a.Operator,a.StockID,");
                    builder.Append(@" a.ManualBillNo,a.CheckDate,a.BillTypeID,a.AdjustType,");
                    builder.Append(@" b.Sequence,b.MaterialID,b.MaterialCode,");
                    builder.Append(@" b.MaterialShortName,b.UnitID,b.ProfitQty,b.LossQty,b.Remark ");
                    builder.Append(@" From Wms_Inv_SizeAdjustMaster a ");
                    builder.Append(@" Inner Join Wms_Inv_SizeAdjustDetail b On a.CompanyID = b.CompanyID and a.BillNo = b.BillNo ");
                    builder.Append(@" Where a.CompanyID = '" + SysParam.Company + "' and a.BillNo = '" + FrmWMSPublic.SF(_BillNo) + "' ");
                    DataTable dtMaster = FacPUB.Wordbook.ExecutQuery(builder.ToString());
                    DSchild.Tables.Add(dtMaster);


                    builder.Clear();
                    builder.Append(@" Select Sequence,MaterialID,SizeID,Qty ");
                    builder.Append(@" From Wms_Inv_SizeAdjustSize ");
                    builder.Append(@" Where CompanyID = '" + SysParam.Company + "' and BillNo = '" + FrmWMSPublic.SF(_BillNo) + "' ");

                    DataTable dtDetail = FacPUB.Wordbook.ExecutQuery(builder.ToString());
                    DSchild.Tables.Add(dtDetail);
                    // The two tables are sent in that order in one DataSet.
                    returnSet = objExpandBaseWcf.ExecEspecialOperate2("WMS_CreatePLBillWCF", DSchild);
                    // Any returned row is an error. A single column carries its text, which is
                    // appended to the failure message.
                    if (returnSet != null && returnSet.Tables.Count > 0 && returnSet.Tables[0].Rows.Count > 0)
                    {
                        if (returnSet.Tables[0].Columns.Count == 1)
                        {
                            CommonCls.HKMessageBox.Show(FrmWMS_GetRes.GetInfo("WMS_StorerInvSizeAdjust9") + FrmWMS_GetRes.GetInfo("WMS_StorerInvSizeAdjust10") + returnSet.Tables[0].Rows[0][0].ToString(),
                                FrmGetRes.GetInfo("TitleInfo1"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            CommonCls.HKMessageBox.Show(FrmWMS_GetRes.GetInfo("WMS_StorerInvSizeAdjust9"));
                        }
                        return;
                    }
                }

                // Records the profit/loss status for the bill; the same reply rule applies.
                returnSet = objExpandBase.ExecEspecialOperate2("WMS_SizeAdjustPLStatus",
                                                    new string[] { FacPUB.SysParam.Company,
                                                _BillNo});
                if (returnSet != null && returnSet.Tables.Count > 0 && returnSet.Tables[0].Rows.Count > 0)
                {
                    if (returnSet.Tables[0].Columns.Count == 1)
                    {
                        CommonCls.HKMessageBox.Show(FrmWMS_GetRes.GetInfo("WMS_StorerInvSizeAdjust11") + FrmWMS_GetRes.GetInfo("WMS_StorerInvSizeAdjust10") + returnSet.Tables[0].Rows[0][0].ToString(),
                            FrmGetRes.GetInfo("TitleInfo1"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        CommonCls.HKMessageBox.Show(FrmWMS_GetRes.GetInfo("WMS_StorerInvSizeAdjust11"));
                    }
                    return;
                }
                // Reached only when both server steps returned no rows.
                CommonCls.HKMessageBox.Show(FrmWMS_GetRes.GetInfo("WMS_StorerInvSizeAdjust18"));
            }
            finally
            {
                dlgWait.Close();
                dlgWait = null;
            }

        }

        private void UpdateStorerQty(string _BillNo)
        {
            DevExpress.Utils.WaitDialogForm dlgWait = new DevExpress.Utils.WaitDialogForm(FrmGetRes.GetInfo("formLoadingData"), FrmWMS_GetRes.GetInfo("WMS_StorerInvSizeAdjust13"));
            try
            {

                // The same operation used by audit, with a final flag of "1".
                DataSet returnSet = objExpandBase.ExecEspecialOperate2("WMS_UpdateSizeAdjustStorer",
                                                new string[] { FacPUB.SysParam.Company,
                                                                _BillNo,FacPUB.SysParam.UserID,"1"});
                // Any returned row means failure. A single column is error text, a DifType column
                // opens the difference dialog, and anything else shows a generic message.
                if (returnSet != null && returnSet.Tables.Count > 0 && returnSet.Tables[0].Rows.Count > 0)
                {
                    if (returnSet.Tables[0].Columns.Count == 1)
                    {
                        CommonCls.HKMessageBox.Show(FrmWMS_GetRes.GetInfo("WMS_StorerInvSizeAdjust14") + returnSet.Tables[0].Rows[0][0].ToString(),
                            FrmGetRes.GetInfo("TitleInfo1"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        if (returnSet.Tables[0].Columns.Contains("DifType"))
                        {
                            // The wait dialog is closed before the modal difference dialog opens,
                            // and set to null so finally does not close it again.
                            dlgWait.Close();
                            dlgWait = null;
                            FrmWMS_MaterialDiffCheck materialDiffCheck = new FrmWMS_MaterialDiffCheck(returnSet);
                            materialDiffCheck.ShowDialog();
                            materialDiffCheck = null;
                        }
                        else
                        {
                            CommonCls.HKMessageBox.Show(FrmWMS_GetRes.GetInfo("WMS_StorerInvSizeAdjust14"));
                        }
                    }
                    return;
                }
                CommonCls.HKMessageBox.Show(FrmWMS_GetRes.GetInfo("WMS_StorerInvSizeAdjust19"));
            }
            finally
            {
                // Closes the dialog only if the DifType path has not already done so.
                if (dlgWait != null)
                {
                    dlgWait.Close();
                    dlgWait = null;
                }
            }
        }
        private string GetAdjustStatus(string _BillNo)
        {
            StringBuilder builder = new StringBuilder();
            // A stored NULL status reads as 0. The value is returned as text, which callers
            // compare with "0" to "3".
            builder.Append(@" Select IsNull(AdjustStatus,0) AdjustStatus " +
                @" From Wms_Inv_SizeAdjustMaster" +
                @" Where CompanyID = '" + SysParam.Company + "' and BillNo = '" + FrmWMSPublic.SF(_BillNo) + "'");
            string returnvalue = FacPUB.Wordbook.ExecuteScalar<string>(builder.ToString());
            return returnvalue;
        }
        #endregion

        //图档显示 
        private void gvDetailBase_DoubleClick(object sender, EventArgs e)
        {
            // Reacts only when the base reports that the double click hit a data row, and then
            // shows the material properties of the focused row.
            if (!this.IsGridViewRowEvent)
                return;
            // 加载图片显示物料属性
            string materialID;
            // The data-source index is used, so sorting the grid still opens the right material.
            int CurRowIndex = this.gvDetailBase.GetFocusedDataSourceRowIndex();
            if (CurRowIndex < 0)
                return;
            if (objBill.DetailTable.Columns.Contains("MaterialID"))
            {
                materialID = this.objBill.DetailTable.DefaultView[CurRowIndex]["MaterialID"].ToString();
                FrmMaterialProperty frmMaterialProperty = new FrmMaterialProperty(materialID);
                frmMaterialProperty.ShowDialog();
                frmMaterialProperty = null;
            }
        }
        //编辑
        protected override void BtnEdit_ItemClick(object sender, ItemClickEventArgs e)
        {
            base.BtnEdit_ItemClick(sender, e);
            // Editing a bill resets it to unaudited. The current user becomes operator, the bill
            // date and modify time come from the server, the checker fields are cleared, and both
            // statuses go to 0.
            if (objBill != null && objBill.MastTable.Rows.Count > 0)
            {
                objBill.MastTable.Rows[0]["Operator"] = FacPUB.SysParam.UserID;
                objBill.MastTable.Rows[0]["OperatorName"] = FacPUB.SysParam.UserName;
                objBill.MastTable.Rows[0]["BillDate"] = FacPUB.Wordbook.GetServerDateTime("0");
                objBill.MastTable.Rows[0]["ModifyDTM"] = FacPUB.Wordbook.GetServerDateTime("2");
                objBill.MastTable.Rows[0]["Checker"] = System.DBNull.Value;
                objBill.MastTable.Rows[0]["CheckerName"] = System.DBNull.Value;
                objBill.MastTable.Rows[0]["CheckDate"] = System.DBNull.Value;
                objBill.MastTable.Rows[0]["BillStatus"] = 0;
                objBill.MastTable.Rows[0]["BillStatusName"] = FrmWMS_GetRes.GetInfo("BillStatus0");
                objBill.MastTable.Rows[0]["AdjustStatus"] = 0;
                objBill.MastTable.Rows[0]["AdjustStatusName"] = FrmWMS_GetRes.GetInfo("AdjustStatus0");
                // Committing the master edit pushes the reset values to the bound controls.
                objBill.MasterPoint.EndCurrentEdit();
                SetMasterTableEdit();
                // Set after SetMasterTableEdit, so the stock stays selectable during edit even
                // when details exist. The logistics stock and adjust type still follow the lock
                // rule.
                this.pluStockID.ReadOnly = false;
            }
        }
        private void glu_OperatorCloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            // A null value clears the name box. A non-empty value fills it from the User lookup.
            // An empty string leaves it unchanged.
            if (e.Value != null)
            {
                if (e.Value.ToString().Trim() != string.Empty)
                {
                    DataRowView dr = FacPUB.LookUpData.GetDataRecord(module, "User", "UserID", e.Value.ToString().Trim());
                    if (dr != null)
                    {
                        txt_OperatorName.Text = dr["UserName"].ToString().Trim();
                    }
                }
            }
            else
            {
                txt_OperatorName.Text = "";
            }
        }
        private void glu_StockIDCloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            // Same rules as the operator lookup, using the Stock lookup's StockName.
            if (e.Value != null)
            {
                if (e.Value.ToString().Trim() != string.Empty)
                {
                    DataRowView dr = FacPUB.LookUpData.GetDataRecord(module, "Stock", "StockID", e.Value.ToString().Trim());
                    if (dr != null)
                    {
                        txt_StockName.Text = dr["StockName"].ToString().Trim();
                    }
                }
            }
            else
            {
                txt_StockName.Text = "";
            }
        }

        /// <summary>
        /// 仓库SelPopupPanel当前状态
        /// </summary>
        protected override void plu_LookUpOpen(object sender, EventArgs e)
        {
            //必须重新设置数据源及条件，因为条件会变化 
            HK.Controls.PopupLookUpEdit plu = (HK.Controls.PopupLookUpEdit)sender;
            // The popup's data is reloaded on every open, using its own module code and filter,
            // because that filter can change between opens.
            PluOldValue = plu.IDValue.Trim();
            plu.DataSource = HKEMLookUpData.GetBaseData(BillmoduleCode, plu.DataModuleCode, plu.DataFilter);
        }
        /// <summary>
        /// 删除 LookUp 数据集文件并重新进行绑定
        /// </summary>
        protected override void plu_LookUpRefresh(object sender, EventArgs e)
        {
            HK.Controls.PopupLookUpEdit plu = (HK.Controls.PopupLookUpEdit)sender;
            // The cached base data for the popup's module code is dropped first, so the reload
            // fetches fresh rows.
            BaseData.SetBaseData(plu.DataModuleCode, null);
            plu.DataSource = HKEMLookUpData.GetBaseData(BillmoduleCode, plu.DataModuleCode, plu.DataFilter);
        }
        protected override void plu_LookUpOpenBase(object sender, EventArgs e)
        {
            base.plu_LookUpOpenBase(sender, e);
        }
        private void btnImportData_Click(object sender, EventArgs e)
        {
            // The point (0, button height) in screen coordinates places the import menu directly
            // under the button.
            System.Drawing.Point point = new System.Drawing.Point(0, btnImportData.Height);
            System.Drawing.Point _PopupMenuPoint = btnImportData.PointToScreen(point);
            BtnImportMenu.ShowPopup(_PopupMenuPoint);
        }
        private void txtMaterialID_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter searches the MaterialCode column for the typed text, starting after the
            // focused row and wrapping. If that finds nothing, LocateRow searches from the top.
            if (e.KeyCode == Keys.Return)
            {
                if (LocateNextRow(this.gvDetailBase, "MaterialCode", this.tx_Materi.Text) < 0)
                {
                    this.LocateRow(this.gvDetailBase, "MaterialCode", this.tx_Materi.Text);
                }
            }
        }

        /// <summary>
        /// Holds at most one entry, the last located key and its row; every store clears it first.
        /// </summary>
        Dictionary<string, int> dic = new Dictionary<string, int>();
        /// 在gvControl表格中定位值，sColumnName：定位列名，sColumnValue：定位值
        protected override int LocateRow(DevExpress.XtraGrid.Views.Grid.GridView gvControl, string sColumnName, string sColumnValue)
        {
            // Returns the first row whose displayed text contains the value, ignoring case. An
            // empty value or an unknown column focuses row 0 and still returns -1; an empty grid
            // also returns -1.
            int locRow = -1;
            // 表格记录
            if (gvControl.RowCount > 0)
            {
                // 定位方法，查找最接近的一个
                if (sColumnValue == string.Empty || gvControl.Columns[sColumnName] == null)
                {
                    gvControl.FocusedRowHandle = 0;

                }
                else
                {
                    sColumnValue = sColumnValue.ToUpper();
                    for (int i = 0; i < gvControl.RowCount; i++)
                    {
                        // A case-insensitive substring match. For example, "ab" matches display
                        // text "XAB01".
                        if (gvControl.GetRowCellDisplayText(i, sColumnName).ToUpper().Contains(sColumnValue))
                        {
                            gvControl.FocusedRowHandle = i;
                            dic.Clear();
                            // The key stored here is the column name, while LocateNextRow stores
                            // the searched value.
                            dic.Add(sColumnName, i);
                            gvControl.SelectRow(i);
                            locRow = i;
                            break;
                        }
                    }
                }
            }
            return locRow;
        }

        protected virtual int LocateNextRow(DevExpress.XtraGrid.Views.Grid.GridView grw, string sColumnName, string sColumnValue)
        {
            // Searches forward from the focused row and wraps to the top. For example, with rows 0
            // to 4, row 2 focused and a match only in row 1, rows 3 and 4 fail, the wrap scans
            // rows 0 to 2, and row 1 is returned. With no match it returns -1.
            int locRow = -1;
            if (grw.RowCount > 0)
            {
                // 定位方法，查找最接近的一个
                if (sColumnValue == string.Empty || grw.Columns[sColumnName] == null)
                {
                    grw.FocusedRowHandle = 0;
                    grw.SelectRow(0);
                }
                else
                {
                    string iOld = "0";
                    if (dic.ContainsKey(sColumnValue))
                    {
                        iOld = dic[sColumnValue].ToString();
                    }
                    if (((string)iOld).Trim().IsNullOrEmpty())
                    {
                        dic.Clear();
                        dic.Add(sColumnValue, 0);
                        iOld = "0";
                    }
                    // The start row is the focused row handle; the value read from dic above is
                    // replaced here.
                    iOld = grw.FocusedRowHandle.ToString();//新行定位
                    for (int i = 0; i < grw.RowCount; i++)
                    {
                        // Only rows after the start are tested in the forward pass.
                        if (i > CommonCls.Extension.ToInt(iOld))
                        {
                            if (grw.GetRowCellDisplayText(i, sColumnName).ToUpper().Contains(sColumnValue.ToUpper()))
                            {
                                dic.Clear();
                                dic.Add(sColumnValue, i);
                                grw.FocusedRowHandle = i;
                                grw.SelectRow(i);
                                locRow = i;
                                break;
                            }

                            // On reaching the last row without a forward match, rows 0 through the
                            // start row are scanned, so the current row itself is found again when
                            // it is the only match.
                            if (i == grw.RowCount - 1)//i==count-1从第1行到当前行循环
                            {
                                for (int j = 0; j <= CommonCls.Extension.ToInt(iOld); j++)
                                {
                                    if (grw.GetRowCellDisplayText(j, sColumnName).ToUpper().Contains(sColumnValue.ToUpper()))
                                    {
                                        dic.Clear();//当次循环结束 sColumnValue 值肯定不同的因此 dic 设为空 dic.Add再添加元素
                                        dic.Add(sColumnValue, j);
                                        grw.FocusedRowHandle = j;
                                        grw.SelectRow(j);
                                        locRow = j;
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // The same wrap applies when the start row is the last row, because
                            // the forward pass then has no rows to test.
                            if (i == grw.RowCount - 1)
                            {
                                for (int j = 0; j <= CommonCls.Extension.ToInt(iOld); j++)
                                {
                                    if (grw.GetRowCellDisplayText(j, sColumnName).ToUpper().Contains(sColumnValue.ToUpper()))
                                    {
                                        dic.Clear();
                                        dic.Add(sColumnValue, j);//当次循环结束 sColumnValue 值肯定不同因此 dic 设为空 dic.Add再添加元素
                                        grw.FocusedRowHandle = j;
                                        grw.SelectRow(j);
                                        locRow = j;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return locRow;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the search-panel and master-panel controls, places them, and sets sizes on the
        /// inherited panels and image lists. Besides the KeyDown of the material locate box, events
        /// are wired in the constructor and InitControls, and several settings made here (such as
        /// the stock lookup members and the manual bill number length) are replaced there.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWMS_StorerInvSizeAdjust));
            this.txt_StockName = new DevExpress.XtraEditors.TextEdit();
            this.glu_StockID = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lblStockName = new System.Windows.Forms.Label();
            this.lueBillStatus = new DevExpress.XtraEditors.LookUpEdit();
            this.txt_OperatorName = new DevExpress.XtraEditors.TextEdit();
            this.dteCheckDateE = new DevExpress.XtraEditors.DateEdit();
            this.dteCheckDateS = new DevExpress.XtraEditors.DateEdit();
            this.glu_Operator = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView7 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lblOperatorName = new System.Windows.Forms.Label();
            this.lblBillStatusName = new System.Windows.Forms.Label();
            this.dteBillDateE = new DevExpress.XtraEditors.DateEdit();
            this.lblBillDate = new System.Windows.Forms.Label();
            this.dteBillDateS = new DevExpress.XtraEditors.DateEdit();
            this.lblBillNo = new System.Windows.Forms.Label();
            this.txt_BillNo = new DevExpress.XtraEditors.TextEdit();
            this.lblCheckDate = new System.Windows.Forms.Label();
            this.pluStockID = new HK.Controls.PopupLookUpEdit();
            this.lbl_StockName = new System.Windows.Forms.Label();
            this.lbl_Remark = new System.Windows.Forms.Label();
            this.lbl_BillDate = new System.Windows.Forms.Label();
            this.dteBillDate = new DevExpress.XtraEditors.DateEdit();
            this.txtRemark = new DevExpress.XtraEditors.TextEdit();
            this.lbl_ManualBillNo = new System.Windows.Forms.Label();
            this.txtManualBillNo = new DevExpress.XtraEditors.TextEdit();
            this.lueAdjustType = new DevExpress.XtraEditors.LookUpEdit();
            this.lbl_AdjustTypeName = new System.Windows.Forms.Label();
            this.pluOSStockID = new HK.Controls.PopupLookUpEdit();
            this.lbl_OSStockName = new System.Windows.Forms.Label();
            this.btnImportData = new DevExpress.XtraEditors.SimpleButton();
            this.label1 = new System.Windows.Forms.Label();
            this.tx_Materi = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.formatTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExeclImportMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.billSchedule.SuspendLayout();
            this.billEdit.SuspendLayout();
            this.pnlDataList.SuspendLayout();
            this.pnlDataEdit.SuspendLayout();
            this.pnlFind.SuspendLayout();
            this.pnlEditMast.SuspendLayout();
            this.pnlCheck.SuspendLayout();
            this.pnlEditDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBillNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrintDetailMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImportDetailFieldInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SaveMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AuditMenu)).BeginInit();
            this.pnlMaster.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTitle)).BeginInit();
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MoveMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LinkageMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnImportMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrintMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_StockName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.glu_StockID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueBillStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_OperatorName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteCheckDateE.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteCheckDateE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteCheckDateS.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteCheckDateS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.glu_Operator.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBillDateE.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBillDateE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBillDateS.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBillDateS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_BillNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBillDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBillDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtManualBillNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueAdjustType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tx_Materi.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // jxcSize
            // 
            this.jxcSize.Location = new System.Drawing.Point(0, 296);
            this.jxcSize.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.jxcSize.Size = new System.Drawing.Size(1009, 134);
            // 
            // tabControl
            // 
            this.tabControl.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.tabControl.SelectedTabPage = this.billSchedule;
            this.tabControl.Size = new System.Drawing.Size(1016, 571);
            // 
            // billSchedule
            // 
            this.billSchedule.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.billSchedule.Size = new System.Drawing.Size(1009, 541);
            // 
            // billEdit
            // 
            this.billEdit.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.billEdit.Size = new System.Drawing.Size(1009, 541);
            // 
            // pnlDataList
            // 
            this.pnlDataList.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.pnlDataList.Size = new System.Drawing.Size(1009, 541);
            // 
            // pnlDataEdit
            // 
            this.pnlDataEdit.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.pnlDataEdit.Size = new System.Drawing.Size(1009, 541);
            // 
            // pnlFind
            // 
            this.pnlFind.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlFind.Appearance.Options.UseBackColor = true;
            this.pnlFind.Controls.Add(this.lblCheckDate);
            this.pnlFind.Controls.Add(this.txt_StockName);
            this.pnlFind.Controls.Add(this.glu_StockID);
            this.pnlFind.Controls.Add(this.lblStockName);
            this.pnlFind.Controls.Add(this.lueBillStatus);
            this.pnlFind.Controls.Add(this.txt_OperatorName);
            this.pnlFind.Controls.Add(this.dteCheckDateE);
            this.pnlFind.Controls.Add(this.dteCheckDateS);
            this.pnlFind.Controls.Add(this.glu_Operator);
            this.pnlFind.Controls.Add(this.lblOperatorName);
            this.pnlFind.Controls.Add(this.lblBillStatusName);
            this.pnlFind.Controls.Add(this.dteBillDateE);
            this.pnlFind.Controls.Add(this.lblBillDate);
            this.pnlFind.Controls.Add(this.dteBillDateS);
            this.pnlFind.Controls.Add(this.lblBillNo);
            this.pnlFind.Controls.Add(this.txt_BillNo);
            this.pnlFind.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.pnlFind.Size = new System.Drawing.Size(1009, 62);
            this.pnlFind.Controls.SetChildIndex(this.txt_BillNo, 0);
            this.pnlFind.Controls.SetChildIndex(this.lblBillNo, 0);
            this.pnlFind.Controls.SetChildIndex(this.dteBillDateS, 0);
            this.pnlFind.Controls.SetChildIndex(this.lblBillDate, 0);
            this.pnlFind.Controls.SetChildIndex(this.dteBillDateE, 0);
            this.pnlFind.Controls.SetChildIndex(this.lblBillStatusName, 0);
            this.pnlFind.Controls.SetChildIndex(this.lblOperatorName, 0);
            this.pnlFind.Controls.SetChildIndex(this.glu_Operator, 0);
            this.pnlFind.Controls.SetChildIndex(this.dteCheckDateS, 0);
            this.pnlFind.Controls.SetChildIndex(this.dteCheckDateE, 0);
            this.pnlFind.Controls.SetChildIndex(this.txt_OperatorName, 0);
            this.pnlFind.Controls.SetChildIndex(this.lueBillStatus, 0);
            this.pnlFind.Controls.SetChildIndex(this.lblStockName, 0);
            this.pnlFind.Controls.SetChildIndex(this.glu_StockID, 0);
            this.pnlFind.Controls.SetChildIndex(this.txt_StockName, 0);
            this.pnlFind.Controls.SetChildIndex(this.lblCheckDate, 0);
            // 
            // pnlEditMast
            // 
            this.pnlEditMast.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlEditMast.Appearance.Options.UseBackColor = true;
            this.pnlEditMast.Controls.Add(this.label1);
            this.pnlEditMast.Controls.Add(this.tx_Materi);
            this.pnlEditMast.Controls.Add(this.btnImportData);
            this.pnlEditMast.Controls.Add(this.pluOSStockID);
            this.pnlEditMast.Controls.Add(this.lbl_OSStockName);
            this.pnlEditMast.Controls.Add(this.lueAdjustType);
            this.pnlEditMast.Controls.Add(this.lbl_AdjustTypeName);
            this.pnlEditMast.Controls.Add(this.pluStockID);
            this.pnlEditMast.Controls.Add(this.lbl_StockName);
            this.pnlEditMast.Controls.Add(this.lbl_Remark);
            this.pnlEditMast.Controls.Add(this.lbl_BillDate);
            this.pnlEditMast.Controls.Add(this.dteBillDate);
            this.pnlEditMast.Controls.Add(this.txtRemark);
            this.pnlEditMast.Controls.Add(this.lbl_ManualBillNo);
            this.pnlEditMast.Controls.Add(this.txtManualBillNo);
            this.pnlEditMast.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.pnlEditMast.Size = new System.Drawing.Size(1009, 91);
            this.pnlEditMast.Controls.SetChildIndex(this.lbl_BillNo, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.txtBillNo, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.txtManualBillNo, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.lbl_ManualBillNo, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.txtRemark, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.dteBillDate, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.lbl_BillDate, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.lbl_Remark, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.lbl_StockName, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.pluStockID, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.lbl_AdjustTypeName, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.lueAdjustType, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.lbl_OSStockName, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.pluOSStockID, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.btnImportData, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.tx_Materi, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.label1, 0);
            // 
            // pnlCheck
            // 
            this.pnlCheck.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlCheck.Appearance.Options.UseBackColor = true;
            this.pnlCheck.Location = new System.Drawing.Point(0, 531);
            this.pnlCheck.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.pnlCheck.Size = new System.Drawing.Size(1009, 10);
            // 
            // pnlEditDetail
            // 
            this.pnlEditDetail.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlEditDetail.Appearance.Options.UseBackColor = true;
            this.pnlEditDetail.Location = new System.Drawing.Point(0, 101);
            this.pnlEditDetail.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.pnlEditDetail.Size = new System.Drawing.Size(1009, 430);
            // 
            // txtBillNo
            // 
            this.txtBillNo.Location = new System.Drawing.Point(79, 13);
            this.txtBillNo.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtBillNo.Size = new System.Drawing.Size(160, 21);
            // 
            // pnlEditMastTwo
            // 
            this.pnlEditMastTwo.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlEditMastTwo.Appearance.Options.UseBackColor = true;
            this.pnlEditMastTwo.Location = new System.Drawing.Point(0, 91);
            this.pnlEditMastTwo.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.pnlEditMastTwo.Size = new System.Drawing.Size(1009, 10);
            // 
            // billSignatureGroup
            // 
            this.billSignatureGroup.Margin = new System.Windows.Forms.Padding(9, 9, 9, 9);
            this.billSignatureGroup.Size = new System.Drawing.Size(992, 32);
            // 
            // toolImage
            // 
            this.toolImage.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("toolImage.ImageStream")));
            this.toolImage.Images.SetKeyName(0, "3.jpg");
            this.toolImage.Images.SetKeyName(1, "5.jpg");
            this.toolImage.Images.SetKeyName(2, "7.jpg");
            this.toolImage.Images.SetKeyName(3, "9.jpg");
            this.toolImage.Images.SetKeyName(4, "11.jpg");
            this.toolImage.Images.SetKeyName(5, "29.jpg");
            this.toolImage.Images.SetKeyName(6, "31.jpg");
            this.toolImage.Images.SetKeyName(7, "21.jpg");
            this.toolImage.Images.SetKeyName(8, "35.jpg");
            this.toolImage.Images.SetKeyName(9, "39.jpg");
            this.toolImage.Images.SetKeyName(10, "13.jpg");
            this.toolImage.Images.SetKeyName(11, "52.jpg");
            this.toolImage.Images.SetKeyName(12, "37.jpg");
            this.toolImage.Images.SetKeyName(13, "23.jpg");
            this.toolImage.Images.SetKeyName(14, "15.jpg");
            this.toolImage.Images.SetKeyName(15, "99.bmp");
            this.toolImage.Images.SetKeyName(16, "17.jpg");
            this.toolImage.Images.SetKeyName(17, "54.jpg");
            this.toolImage.Images.SetKeyName(18, "55.jpg");
            this.toolImage.Images.SetKeyName(19, "56.jpg");
            this.toolImage.Images.SetKeyName(20, "57.jpg");
            this.toolImage.Images.SetKeyName(21, "58.jpg");
            this.toolImage.Images.SetKeyName(22, "59.jpg");
            this.toolImage.Images.SetKeyName(23, "19.jpg");
            this.toolImage.Images.SetKeyName(24, "50.jpg");
            this.toolImage.Images.SetKeyName(25, "200.bmp");
            // 
            // pnlMaster
            // 
            this.pnlMaster.Margin = new System.Windows.Forms.Padding(9, 9, 9, 9);
            this.pnlMaster.Size = new System.Drawing.Size(1016, 571);
            // 
            // pnlTitle
            // 
            this.pnlTitle.Margin = new System.Windows.Forms.Padding(9, 9, 9, 9);
            this.pnlTitle.Size = new System.Drawing.Size(1016, 40);
            // 
            // toolImage2
            // 
            this.toolImage2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("toolImage2.ImageStream")));
            this.toolImage2.Images.SetKeyName(0, "返回.png");
            this.toolImage2.Images.SetKeyName(1, "首笔.png");
            this.toolImage2.Images.SetKeyName(2, "上笔.png");
            this.toolImage2.Images.SetKeyName(3, "下笔.png");
            this.toolImage2.Images.SetKeyName(4, "末笔.png");
            this.toolImage2.Images.SetKeyName(5, "定位.png");
            this.toolImage2.Images.SetKeyName(6, "查询.png");
            this.toolImage2.Images.SetKeyName(7, "刷新.png");
            this.toolImage2.Images.SetKeyName(8, "打印.png");
            this.toolImage2.Images.SetKeyName(9, "新增.png");
            this.toolImage2.Images.SetKeyName(10, "复制.png");
            this.toolImage2.Images.SetKeyName(11, "删除.png");
            this.toolImage2.Images.SetKeyName(12, "保存.png");
            this.toolImage2.Images.SetKeyName(13, "取消.png");
            this.toolImage2.Images.SetKeyName(14, "审核.png");
            this.toolImage2.Images.SetKeyName(15, "作废.png");
            this.toolImage2.Images.SetKeyName(16, "终止.png");
            this.toolImage2.Images.SetKeyName(17, "调入.png");
            this.toolImage2.Images.SetKeyName(18, "流转.png");
            this.toolImage2.Images.SetKeyName(19, "联查.png");
            this.toolImage2.Images.SetKeyName(20, "帮助.png");
            this.toolImage2.Images.SetKeyName(21, "9-导出.ico");
            // 
            // toolImage3
            // 
            this.toolImage3.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("toolImage3.ImageStream")));
            this.toolImage3.Images.SetKeyName(0, "返回.png");
            this.toolImage3.Images.SetKeyName(1, "首笔.png");
            this.toolImage3.Images.SetKeyName(2, "上一笔.png");
            this.toolImage3.Images.SetKeyName(3, "下一笔.png");
            this.toolImage3.Images.SetKeyName(4, "末笔.png");
            this.toolImage3.Images.SetKeyName(5, "定位.png");
            this.toolImage3.Images.SetKeyName(6, "查询.png");
            this.toolImage3.Images.SetKeyName(7, "刷新.png");
            this.toolImage3.Images.SetKeyName(8, "打印.png");
            this.toolImage3.Images.SetKeyName(9, "新增.png");
            this.toolImage3.Images.SetKeyName(10, "复制.png");
            this.toolImage3.Images.SetKeyName(11, "删除.png");
            this.toolImage3.Images.SetKeyName(12, "保存.png");
            this.toolImage3.Images.SetKeyName(13, "取消.png");
            this.toolImage3.Images.SetKeyName(14, "审核 .ico");
            this.toolImage3.Images.SetKeyName(15, "作废.png");
            this.toolImage3.Images.SetKeyName(16, "终止.png");
            this.toolImage3.Images.SetKeyName(17, "调入.png");
            this.toolImage3.Images.SetKeyName(18, "流转.png");
            this.toolImage3.Images.SetKeyName(19, "联查.png");
            this.toolImage3.Images.SetKeyName(20, "帮助.ico");
            this.toolImage3.Images.SetKeyName(21, "导出.png");
            this.toolImage3.Images.SetKeyName(22, "XX类复制.ico");
            this.toolImage3.Images.SetKeyName(23, "测试.ico");
            this.toolImage3.Images.SetKeyName(24, "编译.ico");
            this.toolImage3.Images.SetKeyName(25, "授权.ico");
            this.toolImage3.Images.SetKeyName(26, "催办.ico");
            this.toolImage3.Images.SetKeyName(27, "加签.ico");
            this.toolImage3.Images.SetKeyName(28, "审核记录.ico");
            this.toolImage3.Images.SetKeyName(29, "取回.ico");
            this.toolImage3.Images.SetKeyName(30, "反审核.ico");
            this.toolImage3.Images.SetKeyName(31, "回退.ico");
            this.toolImage3.Images.SetKeyName(32, "执行.ico");
            this.toolImage3.Images.SetKeyName(33, "合同变更4.ico");
            this.toolImage3.Images.SetKeyName(34, "合同签回3.ico");
            this.toolImage3.Images.SetKeyName(35, "合同续签3.ico");
            this.toolImage3.Images.SetKeyName(36, "下载.ico");
            this.toolImage3.Images.SetKeyName(37, "文档.ico");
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
            this.HKToolImageList.Images.SetKeyName(9, "新增.png");
            this.HKToolImageList.Images.SetKeyName(10, "复制.png");
            this.HKToolImageList.Images.SetKeyName(11, "删除.png");
            this.HKToolImageList.Images.SetKeyName(12, "保存到数据库.png");
            this.HKToolImageList.Images.SetKeyName(13, "取消.png");
            this.HKToolImageList.Images.SetKeyName(14, "审核.png");
            this.HKToolImageList.Images.SetKeyName(15, "作废.png");
            this.HKToolImageList.Images.SetKeyName(16, "终止.png");
            this.HKToolImageList.Images.SetKeyName(17, "调入.png");
            this.HKToolImageList.Images.SetKeyName(18, "流转.png");
            this.HKToolImageList.Images.SetKeyName(19, "联查.png");
            this.HKToolImageList.Images.SetKeyName(20, "帮助.png");
            this.HKToolImageList.Images.SetKeyName(21, "导出.png");
            this.HKToolImageList.Images.SetKeyName(22, "XX类复制.ico");
            this.HKToolImageList.Images.SetKeyName(23, "否.png");
            this.HKToolImageList.Images.SetKeyName(24, "是.png");
            this.HKToolImageList.Images.SetKeyName(25, "授权.ico");
            this.HKToolImageList.Images.SetKeyName(26, "催办.ico");
            this.HKToolImageList.Images.SetKeyName(27, "加签.ico");
            this.HKToolImageList.Images.SetKeyName(28, "审核记录.ico");
            this.HKToolImageList.Images.SetKeyName(29, "取回.ico");
            this.HKToolImageList.Images.SetKeyName(30, "反审核.png");
            this.HKToolImageList.Images.SetKeyName(31, "回退.ico");
            this.HKToolImageList.Images.SetKeyName(32, "执行.ico");
            this.HKToolImageList.Images.SetKeyName(33, "变更.png");
            this.HKToolImageList.Images.SetKeyName(34, "签回.png");
            this.HKToolImageList.Images.SetKeyName(35, "续签.png");
            this.HKToolImageList.Images.SetKeyName(36, "下载.ico");
            this.HKToolImageList.Images.SetKeyName(37, "文档.png");
            this.HKToolImageList.Images.SetKeyName(38, "保存文件.png");
            this.HKToolImageList.Images.SetKeyName(39, "导入.jpg");
            this.HKToolImageList.Images.SetKeyName(40, "分析.png");
            this.HKToolImageList.Images.SetKeyName(41, "设置.png");
            this.HKToolImageList.Images.SetKeyName(42, "属性.png");
            this.HKToolImageList.Images.SetKeyName(43, "预览.png");
            this.HKToolImageList.Images.SetKeyName(44, "组织.png");
            this.HKToolImageList.Images.SetKeyName(45, "委派.png");
            // 
            // txt_StockName
            // 
            this.txt_StockName.Location = new System.Drawing.Point(714, 32);
            this.txt_StockName.Name = "txt_StockName";
            this.txt_StockName.Properties.ReadOnly = true;
            this.txt_StockName.Size = new System.Drawing.Size(90, 21);
            this.txt_StockName.TabIndex = 379;
            // 
            // glu_StockID
            // 
            this.glu_StockID.EditValue = "A0001";
            this.glu_StockID.Location = new System.Drawing.Point(624, 32);
            this.glu_StockID.Name = "glu_StockID";
            this.glu_StockID.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.glu_StockID.Properties.DisplayMember = "UserName";
            this.glu_StockID.Properties.NullText = "";
            this.glu_StockID.Properties.ValueMember = "UserID";
            this.glu_StockID.Properties.View = this.gridView1;
            this.glu_StockID.Size = new System.Drawing.Size(90, 21);
            this.glu_StockID.TabIndex = 378;
            // 
            // gridView1
            // 
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowAutoFilterRow = true;
            this.gridView1.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // lblStockName
            // 
            this.lblStockName.AutoSize = true;
            this.lblStockName.ForeColor = System.Drawing.Color.Black;
            this.lblStockName.Location = new System.Drawing.Point(555, 36);
            this.lblStockName.Name = "lblStockName";
            this.lblStockName.Size = new System.Drawing.Size(29, 12);
            this.lblStockName.TabIndex = 380;
            this.lblStockName.Text = "仓库";
            // 
            // lueBillStatus
            // 
            this.lueBillStatus.Location = new System.Drawing.Point(624, 7);
            this.lueBillStatus.Name = "lueBillStatus";
            this.lueBillStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueBillStatus.Properties.NullText = "";
            this.lueBillStatus.Properties.ShowFooter = false;
            this.lueBillStatus.Properties.ShowHeader = false;
            this.lueBillStatus.Size = new System.Drawing.Size(180, 21);
            this.lueBillStatus.TabIndex = 369;
            this.lueBillStatus.Tag = "";
            // 
            // txt_OperatorName
            // 
            this.txt_OperatorName.Location = new System.Drawing.Point(175, 32);
            this.txt_OperatorName.Name = "txt_OperatorName";
            this.txt_OperatorName.Properties.ReadOnly = true;
            this.txt_OperatorName.Size = new System.Drawing.Size(90, 21);
            this.txt_OperatorName.TabIndex = 371;
            // 
            // dteCheckDateE
            // 
            this.dteCheckDateE.EditValue = null;
            this.dteCheckDateE.Location = new System.Drawing.Point(439, 32);
            this.dteCheckDateE.Name = "dteCheckDateE";
            this.dteCheckDateE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteCheckDateE.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteCheckDateE.Size = new System.Drawing.Size(90, 21);
            this.dteCheckDateE.TabIndex = 373;
            // 
            // dteCheckDateS
            // 
            this.dteCheckDateS.EditValue = null;
            this.dteCheckDateS.Location = new System.Drawing.Point(349, 32);
            this.dteCheckDateS.Name = "dteCheckDateS";
            this.dteCheckDateS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteCheckDateS.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteCheckDateS.Size = new System.Drawing.Size(90, 21);
            this.dteCheckDateS.TabIndex = 372;
            // 
            // glu_Operator
            // 
            this.glu_Operator.EditValue = "";
            this.glu_Operator.Location = new System.Drawing.Point(85, 32);
            this.glu_Operator.Name = "glu_Operator";
            this.glu_Operator.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.glu_Operator.Properties.DisplayMember = "UserName";
            this.glu_Operator.Properties.NullText = "";
            this.glu_Operator.Properties.ValueMember = "UserID";
            this.glu_Operator.Properties.View = this.gridView7;
            this.glu_Operator.Size = new System.Drawing.Size(90, 21);
            this.glu_Operator.TabIndex = 370;
            // 
            // gridView7
            // 
            this.gridView7.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView7.Name = "gridView7";
            this.gridView7.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView7.OptionsView.ShowAutoFilterRow = true;
            this.gridView7.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView7.OptionsView.ShowGroupPanel = false;
            // 
            // lblOperatorName
            // 
            this.lblOperatorName.AutoSize = true;
            this.lblOperatorName.ForeColor = System.Drawing.Color.Black;
            this.lblOperatorName.Location = new System.Drawing.Point(22, 35);
            this.lblOperatorName.Name = "lblOperatorName";
            this.lblOperatorName.Size = new System.Drawing.Size(41, 12);
            this.lblOperatorName.TabIndex = 377;
            this.lblOperatorName.Text = "开单人";
            // 
            // lblBillStatusName
            // 
            this.lblBillStatusName.AutoSize = true;
            this.lblBillStatusName.ForeColor = System.Drawing.Color.Black;
            this.lblBillStatusName.Location = new System.Drawing.Point(555, 11);
            this.lblBillStatusName.Name = "lblBillStatusName";
            this.lblBillStatusName.Size = new System.Drawing.Size(53, 12);
            this.lblBillStatusName.TabIndex = 376;
            this.lblBillStatusName.Text = "单据状态";
            // 
            // dteBillDateE
            // 
            this.dteBillDateE.EditValue = null;
            this.dteBillDateE.Location = new System.Drawing.Point(439, 7);
            this.dteBillDateE.Name = "dteBillDateE";
            this.dteBillDateE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteBillDateE.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteBillDateE.Size = new System.Drawing.Size(90, 21);
            this.dteBillDateE.TabIndex = 368;
            // 
            // lblBillDate
            // 
            this.lblBillDate.AutoSize = true;
            this.lblBillDate.BackColor = System.Drawing.Color.Transparent;
            this.lblBillDate.ForeColor = System.Drawing.Color.Black;
            this.lblBillDate.Location = new System.Drawing.Point(280, 11);
            this.lblBillDate.Name = "lblBillDate";
            this.lblBillDate.Size = new System.Drawing.Size(53, 12);
            this.lblBillDate.TabIndex = 375;
            this.lblBillDate.Text = "开单日期";
            // 
            // dteBillDateS
            // 
            this.dteBillDateS.EditValue = null;
            this.dteBillDateS.Location = new System.Drawing.Point(349, 7);
            this.dteBillDateS.Name = "dteBillDateS";
            this.dteBillDateS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteBillDateS.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteBillDateS.Size = new System.Drawing.Size(90, 21);
            this.dteBillDateS.TabIndex = 367;
            // 
            // lblBillNo
            // 
            this.lblBillNo.AutoSize = true;
            this.lblBillNo.BackColor = System.Drawing.Color.Transparent;
            this.lblBillNo.ForeColor = System.Drawing.Color.Black;
            this.lblBillNo.Location = new System.Drawing.Point(22, 10);
            this.lblBillNo.Name = "lblBillNo";
            this.lblBillNo.Size = new System.Drawing.Size(29, 12);
            this.lblBillNo.TabIndex = 374;
            this.lblBillNo.Text = "单号";
            // 
            // txt_BillNo
            // 
            this.txt_BillNo.Location = new System.Drawing.Point(85, 7);
            this.txt_BillNo.Name = "txt_BillNo";
            this.txt_BillNo.Size = new System.Drawing.Size(180, 21);
            this.txt_BillNo.TabIndex = 366;
            // 
            // lblCheckDate
            // 
            this.lblCheckDate.AutoSize = true;
            this.lblCheckDate.BackColor = System.Drawing.Color.Transparent;
            this.lblCheckDate.ForeColor = System.Drawing.Color.Black;
            this.lblCheckDate.Location = new System.Drawing.Point(280, 37);
            this.lblCheckDate.Name = "lblCheckDate";
            this.lblCheckDate.Size = new System.Drawing.Size(53, 12);
            this.lblCheckDate.TabIndex = 381;
            this.lblCheckDate.Text = "生效日期";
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
            this.pluStockID.Location = new System.Drawing.Point(566, 13);
            this.pluStockID.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.pluStockID.MoreSelect = false;
            this.pluStockID.Name = "pluStockID";
            this.pluStockID.ReadOnly = false;
            this.pluStockID.RootTitle = "tree_root";
            this.pluStockID.Size = new System.Drawing.Size(160, 21);
            this.pluStockID.SubRecordField = "";
            this.pluStockID.TabIndex = 480;
            this.pluStockID.TextCodeReadOnly = true;
            this.pluStockID.TextReadOnly = true;
            // 
            // lbl_StockName
            // 
            this.lbl_StockName.AutoSize = true;
            this.lbl_StockName.ForeColor = System.Drawing.Color.DarkRed;
            this.lbl_StockName.Location = new System.Drawing.Point(506, 17);
            this.lbl_StockName.Name = "lbl_StockName";
            this.lbl_StockName.Size = new System.Drawing.Size(29, 12);
            this.lbl_StockName.TabIndex = 481;
            this.lbl_StockName.Text = "仓库";
            // 
            // lbl_Remark
            // 
            this.lbl_Remark.AutoSize = true;
            this.lbl_Remark.Location = new System.Drawing.Point(506, 41);
            this.lbl_Remark.Name = "lbl_Remark";
            this.lbl_Remark.Size = new System.Drawing.Size(29, 12);
            this.lbl_Remark.TabIndex = 479;
            this.lbl_Remark.Text = "备注";
            // 
            // lbl_BillDate
            // 
            this.lbl_BillDate.AutoSize = true;
            this.lbl_BillDate.ForeColor = System.Drawing.Color.DarkRed;
            this.lbl_BillDate.Location = new System.Drawing.Point(760, 17);
            this.lbl_BillDate.Name = "lbl_BillDate";
            this.lbl_BillDate.Size = new System.Drawing.Size(53, 12);
            this.lbl_BillDate.TabIndex = 478;
            this.lbl_BillDate.Text = "开单日期";
            // 
            // dteBillDate
            // 
            this.dteBillDate.EditValue = null;
            this.dteBillDate.Location = new System.Drawing.Point(824, 13);
            this.dteBillDate.Name = "dteBillDate";
            this.dteBillDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteBillDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteBillDate.Size = new System.Drawing.Size(129, 21);
            this.dteBillDate.TabIndex = 475;
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(566, 38);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Properties.MaxLength = 250;
            this.txtRemark.Size = new System.Drawing.Size(387, 21);
            this.txtRemark.TabIndex = 476;
            // 
            // lbl_ManualBillNo
            // 
            this.lbl_ManualBillNo.AutoSize = true;
            this.lbl_ManualBillNo.Location = new System.Drawing.Point(254, 41);
            this.lbl_ManualBillNo.Name = "lbl_ManualBillNo";
            this.lbl_ManualBillNo.Size = new System.Drawing.Size(53, 12);
            this.lbl_ManualBillNo.TabIndex = 477;
            this.lbl_ManualBillNo.Text = "手工单号";
            // 
            // txtManualBillNo
            // 
            this.txtManualBillNo.Location = new System.Drawing.Point(318, 37);
            this.txtManualBillNo.Name = "txtManualBillNo";
            this.txtManualBillNo.Properties.MaxLength = 40;
            this.txtManualBillNo.Size = new System.Drawing.Size(160, 21);
            this.txtManualBillNo.TabIndex = 474;
            // 
            // lueAdjustType
            // 
            this.lueAdjustType.Location = new System.Drawing.Point(79, 38);
            this.lueAdjustType.Name = "lueAdjustType";
            this.lueAdjustType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueAdjustType.Properties.NullText = "";
            this.lueAdjustType.Properties.ShowFooter = false;
            this.lueAdjustType.Properties.ShowHeader = false;
            this.lueAdjustType.Size = new System.Drawing.Size(160, 21);
            this.lueAdjustType.TabIndex = 482;
            this.lueAdjustType.Tag = "";
            // 
            // lbl_AdjustTypeName
            // 
            this.lbl_AdjustTypeName.AutoSize = true;
            this.lbl_AdjustTypeName.ForeColor = System.Drawing.Color.DarkRed;
            this.lbl_AdjustTypeName.Location = new System.Drawing.Point(20, 42);
            this.lbl_AdjustTypeName.Name = "lbl_AdjustTypeName";
            this.lbl_AdjustTypeName.Size = new System.Drawing.Size(53, 12);
            this.lbl_AdjustTypeName.TabIndex = 483;
            this.lbl_AdjustTypeName.Text = "调整类型";
            // 
            // pluOSStockID
            // 
            this.pluOSStockID.BindCodeField = "";
            this.pluOSStockID.CodeFieldWidth = 80;
            this.pluOSStockID.ControlSelectType = "0";
            this.pluOSStockID.DataSource = null;
            this.pluOSStockID.DetailField = "";
            this.pluOSStockID.DisplayPanelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pluOSStockID.FilterCondition = "";
            this.pluOSStockID.Location = new System.Drawing.Point(318, 12);
            this.pluOSStockID.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.pluOSStockID.MoreSelect = false;
            this.pluOSStockID.Name = "pluOSStockID";
            this.pluOSStockID.ReadOnly = false;
            this.pluOSStockID.RootTitle = "tree_root";
            this.pluOSStockID.Size = new System.Drawing.Size(160, 21);
            this.pluOSStockID.SubRecordField = "";
            this.pluOSStockID.TabIndex = 484;
            this.pluOSStockID.TextCodeReadOnly = true;
            this.pluOSStockID.TextReadOnly = true;
            // 
            // lbl_OSStockName
            // 
            this.lbl_OSStockName.AutoSize = true;
            this.lbl_OSStockName.ForeColor = System.Drawing.Color.DarkRed;
            this.lbl_OSStockName.Location = new System.Drawing.Point(254, 16);
            this.lbl_OSStockName.Name = "lbl_OSStockName";
            this.lbl_OSStockName.Size = new System.Drawing.Size(53, 12);
            this.lbl_OSStockName.TabIndex = 485;
            this.lbl_OSStockName.Text = "物流仓库";
            // 
            // btnImportData
            // 
            this.btnImportData.Location = new System.Drawing.Point(855, 62);
            this.btnImportData.Name = "btnImportData";
            this.btnImportData.Size = new System.Drawing.Size(98, 23);
            this.btnImportData.TabIndex = 1140;
            this.btnImportData.Text = "导入明细";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 69);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 1142;
            this.label1.Text = "货号定位";
            // 
            // tx_Materi
            // 
            this.tx_Materi.Location = new System.Drawing.Point(77, 65);
            this.tx_Materi.Name = "tx_Materi";
            this.tx_Materi.Properties.MaxLength = 40;
            this.tx_Materi.Size = new System.Drawing.Size(160, 21);
            this.tx_Materi.TabIndex = 1141;
            this.tx_Materi.Tag = "999";
            this.tx_Materi.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMaterialID_KeyDown);
            // 
            // FrmWMS_StorerInvSizeAdjust
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 673);
            this.Margin = new System.Windows.Forms.Padding(14, 14, 14, 14);
            this.Name = "FrmWMS_StorerInvSizeAdjust";
            this.Text = "串款串码调整单";
            this.Controls.SetChildIndex(this.pnlTitle, 0);
            this.Controls.SetChildIndex(this.pnlMaster, 0);
            ((System.ComponentModel.ISupportInitialize)(this.formatTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExeclImportMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.billSchedule.ResumeLayout(false);
            this.billEdit.ResumeLayout(false);
            this.pnlDataList.ResumeLayout(false);
            this.pnlDataEdit.ResumeLayout(false);
            this.pnlFind.ResumeLayout(false);
            this.pnlFind.PerformLayout();
            this.pnlEditMast.ResumeLayout(false);
            this.pnlEditMast.PerformLayout();
            this.pnlCheck.ResumeLayout(false);
            this.pnlCheck.PerformLayout();
            this.pnlEditDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtBillNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrintDetailMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImportDetailFieldInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SaveMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AuditMenu)).EndInit();
            this.pnlMaster.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlTitle)).EndInit();
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MoveMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LinkageMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnImportMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrintMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_StockName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.glu_StockID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueBillStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_OperatorName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteCheckDateE.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteCheckDateE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteCheckDateS.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteCheckDateS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.glu_Operator.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBillDateE.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBillDateE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBillDateS.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBillDateS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_BillNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBillDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBillDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtManualBillNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueAdjustType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tx_Materi.Properties)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
