/*
 * Runs a stock-count confirmation screen. A search loads count waves and their detail lines into a
 * master grid and a detail grid, and each focus change in the master grid filters the detail grid
 * to that wave. Every toolbar action works only on the master rows whose Flag is set. It checks
 * those rows, sends them to named server operations through objExpandBase or objExpandBaseWcf, and
 * then writes the new ConfirmStatus back into dtMaster so the grid shows it without a new query.
 * Until a search has filled dtMaster, every action returns early.
 */
using CommonCls;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using FacBillExpand;
using FacPUB;
using FrmPUB;
using HK.Controls;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace FrmWMS.MaterialScan
{
	/// <summary>
	/// Summary description for FrmWMS_MaterialStoreCheckConfirm.
	/// </summary>
	public class FrmWMS_MaterialStoreCheckConfirm : FrmPUB.FrmBase
	{
		/// <summary>
		/// Built in the constructor and used for the search, the export, the diff-result and
		/// local-state calls, the clear, the import and the stock-update operation.
		/// </summary>
		FacBillExpand.FacExpandBase objExpandBase;
		/// <summary>
		/// Built with the same module names as objExpandBase plus the extra argument 1. The form
		/// sends a separate set of operations through it: diff-stock lookup, plan creation,
		/// transfer requests and the bill-state checks.
		/// </summary>
		FacBillExpand.FacExpandBase objExpandBaseWcf;
		#region Designer
		protected System.Windows.Forms.ImageList HKToolImageList;
		/// <summary>
		/// Replaced on each search. Its Flag column is the selection used by every action, and its
		/// ConfirmStatus values are changed locally after server calls succeed.
		/// </summary>
		private DataTable dtMaster = null;
		/// <summary>
		/// Set to dtMaster.DefaultView when data is bound. BindDetailData reads row 0 of this view
		/// to choose the first detail filter.
		/// </summary>
		private DataView dvMaster = null;
		/// <summary>
		/// Holds the detail lines of every wave the search returned, so switching waves only
		/// changes a filter and never queries again.
		/// </summary>
		private DataTable dtDetail = null;
		/// <summary>
		/// A shared view whose RowFilter is rewritten on each master focus change. It is null
		/// before the first successful search and after a search that fails.
		/// </summary>
		private DataView dvDetail = null;
		private DevExpress.XtraBars.BarManager barManager1;
		private DevExpress.XtraBars.Bar bar1;
		private DevExpress.XtraBars.BarLargeButtonItem BtnExit;
		private DevExpress.XtraBars.BarLargeButtonItem BtnSearch;
		private DevExpress.XtraBars.BarLargeButtonItem BtnPost;
		private DevExpress.XtraBars.BarLargeButtonItem BtnCancel;
		private DevExpress.XtraBars.BarLargeButtonItem BtnConfim;
		private DevExpress.XtraBars.BarLargeButtonItem BtnHelp;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private ImageList imageList1;
		private Bar bar2;
		private DevExpress.XtraEditors.XtraScrollableControl pnlMaster;
		private HK.Controls.PopupLookUpEdit plu_ProBillNo;
		private HK.Controls.PopupLookUpEdit plu_CheckStatus;
		private System.Windows.Forms.Label lblCheckStatus;
		private System.Windows.Forms.LinkLabel lklMSReSelect;
		private System.Windows.Forms.LinkLabel lklMSCancleAll;
		private System.Windows.Forms.LinkLabel lklSelectAll;
		private HK.Controls.PopupLookUpEdit plu_StockID;
		private System.Windows.Forms.Label lblStockName;
		private System.Windows.Forms.Label lblProBillNo;
		private DevExpress.XtraEditors.DateEdit dteBillDateE;
		private System.Windows.Forms.Label lblBillDate;
		private DevExpress.XtraEditors.DateEdit dteBillDateS;
		private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
		private DevExpress.XtraGrid.GridControl grdMaster;
		private DevExpress.XtraGrid.Views.Grid.GridView gvMaster;
		private DevExpress.XtraGrid.Columns.GridColumn gvcFlag;
		private DevExpress.XtraGrid.Columns.GridColumn gvcBillNo;
		private DevExpress.XtraGrid.Columns.GridColumn gvcStockName;
		private DevExpress.XtraGrid.Columns.GridColumn gvcConfirmStatus;
		private DevExpress.XtraGrid.Columns.GridColumn gvcSourceBillNo;
		private DevExpress.XtraGrid.Columns.GridColumn gvcSourceBillTypeID;
		private DevExpress.XtraGrid.Columns.GridColumn gvcSumQty;
		private DevExpress.XtraGrid.GridControl grdDetail;
		private DevExpress.XtraGrid.Views.Grid.GridView gvDetail;
		private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialID;
		private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialCode;
		private DevExpress.XtraGrid.Columns.GridColumn gvcSizeName;
		private DevExpress.XtraGrid.Columns.GridColumn gvcQty;
		private DevExpress.XtraGrid.Columns.GridColumn gvcBillDate;
		private DevExpress.XtraGrid.Columns.GridColumn gvcStorerCode;
		private DevExpress.XtraEditors.GridLookUpEdit gluPrintTemplate;
		private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
		private DevExpress.XtraEditors.LabelControl lbl_PrintTemplate;
		private DevExpress.XtraBars.BarLargeButtonItem btnPrint;
		private DevExpress.XtraBars.BarLargeButtonItem btnprintperview;
		private DevExpress.XtraBars.BarLargeButtonItem btnimportdetail;
		private DevExpress.XtraBars.BarLargeButtonItem btnInsertReqBillNo;
		private DevExpress.XtraBars.BarLargeButtonItem btnClearCheckDetail;
		private DevExpress.XtraBars.BarLargeButtonItem btnExportDetail;
		private DevExpress.XtraGrid.Columns.GridColumn gvcStorerQty;
		private DevExpress.XtraGrid.Columns.GridColumn gvcDifQty;
		private DevExpress.XtraGrid.Columns.GridColumn gvcPersonnel;
		/// <summary>
		/// Module code passed to the lookup data loaders, the wave-number source and the
		/// ConfirmStatus lookup editor.
		/// </summary>
		private string BillmoduleCode = "WMS_StoreCheckConfirm";
		/// <summary>
		/// Set to the current ID of a lookup each time that lookup opens.
		/// </summary>
		private string PluOldValue = "";
		private IContainer components = null;
		#endregion

		public FrmWMS_MaterialStoreCheckConfirm()
		{
			// InitializeComponent must run first, because InitControl configures and wires the
			// controls it creates.
			InitializeComponent();
			this.InitControl();
			// Both gateways are created after InitControl. InitControl makes none of their calls,
			// so no server operation through them happens until a button is clicked.
			this.objExpandBase = new FacExpandBase("WMS_MaterialStoreCheckConfirm", "WMS_MaterialStoreCheckConfirm", "LgcWMS");
			this.objExpandBaseWcf = new FacExpandBase("WMS_MaterialStoreCheckConfirm", "WMS_MaterialStoreCheckConfirm", "LgcWMS", 1);
		}

		private void InitControl()
		{
			// The warehouse lookup allows several choices, so its WhereValue can carry a list that
			// GetMaterialCheckData passes as one parameter.
			FrmWMSPublic.BindStock(this.plu_StockID);
			this.plu_StockID.MoreSelect = true;
			this.plu_StockID.Active();

			// Binds the confirm-status lookup to state rows filtered on WMS_CheckStatus, and
			// routes its open, refresh and base-open callbacks to this form's overrides.
			HKControlBind.BindBC_EvaState(this.plu_CheckStatus, null, null, "StateFixFlag = 'WMS_CheckStatus'", true, "0",
                new Action<object, EventArgs>(plu_LookUpOpen), new Action<object, EventArgs>(plu_LookUpRefresh), new Action<object, EventArgs>(plu_LookUpOpenBase));
			// Called once directly so the status lookup has a data source before the user opens
			// it.
			plu_LookUpOpen(this.plu_CheckStatus, null);

			this.BtnExit.Caption = FrmGetRes.GetInfo("formToolBtn1");
			this.BtnSearch.Caption = FrmWMS_GetRes.GetInfo("BtnSearch") + "(&R)";
			this.BtnPost.Caption = FrmWMS_GetRes.GetInfo("BtnConfirmCheckResult") + "(&S)";
			this.BtnConfim.Caption = FrmWMS_GetRes.GetInfo("BtnConfirmCheckStock") + "(&O)";
			this.BtnHelp.Caption = FrmGetRes.GetInfo("formToolBtn26");

			this.BtnSearch.Hint = this.BtnSearch.Caption;
			this.BtnExit.Hint = this.BtnExit.Caption;
			this.BtnPost.Hint = this.BtnPost.Caption;
			this.BtnConfim.Hint = this.BtnConfim.Caption;
			this.BtnHelp.Hint = this.BtnHelp.Caption;

			this.lblProBillNo.Text = FrmWMS_GetRes.GetInfo("TitleWaveNo");
			this.lblBillDate.Text = FrmWMS_GetRes.GetInfo("GTBillDate");
			this.lblStockName.Text = FrmWMS_GetRes.GetInfo("Stock");
			this.lblCheckStatus.Text = FrmWMS_GetRes.GetInfo("ConfirmStatus");

			this.lklSelectAll.Text = FrmWMS_GetRes.GetInfo("SelectAll");
			this.lklMSReSelect.Text = FrmWMS_GetRes.GetInfo("SelectInverse");
			this.lklMSCancleAll.Text = FrmWMS_GetRes.GetInfo("SelectAllUnSelect");

			this.SetGridViewLanguage();
			// The default date window is the seven days before the server date through the server
			// date; a server date on day 10 of a month gives day 3 to day 10.
			this.dteBillDateS.EditValue = SysParam.StaticServerShortDate.AddDays(-7);
			this.dteBillDateE.EditValue = SysParam.StaticServerShortDate;
			// Sets ID, code and name directly from the configured WMS warehouse, so the warehouse
			// check in BtnSearch_ItemClick passes without any user input.
			this.plu_StockID.IDValue = SysParam.WmsStockID;
			this.plu_StockID.CodeTextEdit.Text = SysParam.WmsStockCode;
			this.plu_StockID.NameTextEdit.Text = SysParam.WmsStockName;

			// Both grids get the shared default options first, so the column settings below are
			// applied on top of them.
			FrmWMS_Base.SetDefaultGridViewOption(this.gvMaster, true, true);
			FrmWMS_Base.SetDefaultGridViewOption(this.gvDetail, true, true);

			// Flag is made editable after the default options are applied, so the selection
			// checkbox can be toggled whatever those options set.
			this.gvcFlag.OptionsColumn.ReadOnly = false;
			if (this.gvMaster.Columns["Flag"] != null)
			{
				DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
				// The handler writes the new value straight into the DataRow, so
				// dtMaster.Select("Flag = 1") sees a click at once, before the grid posts the
				// editor value.
				repositoryCheckEdit.EditValueChanging += new ChangingEventHandler(chkControl_EditValueChanging);
				this.gvMaster.Columns["Flag"].ColumnEdit = repositoryCheckEdit;
			}
			
			if (this.gvMaster.Columns["Flag"] != null && this.gvMaster.Columns["BillNo"] != null)
			{
				// Flag shows a custom summary with the row-count caption, and BillNo shows a plain
				// count formatted as a whole number.
				this.gvMaster.Columns["Flag"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
				this.gvMaster.Columns["Flag"].SummaryItem.DisplayFormat = FrmGetRes.GetInfo("RowCount");
				this.gvMaster.Columns["BillNo"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
				this.gvMaster.Columns["BillNo"].SummaryItem.DisplayFormat = "{0:n0}";
			}

			// Gives the detail grid the same caption-plus-count footer pair, using MaterialID and
			// MaterialCode.
			if (this.gvDetail.Columns["MaterialID"] != null && this.gvDetail.Columns["MaterialCode"] != null)
			{
				this.gvDetail.Columns["MaterialID"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
				this.gvDetail.Columns["MaterialID"].SummaryItem.DisplayFormat = FrmGetRes.GetInfo("RowCount");
				this.gvDetail.Columns["MaterialCode"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
				this.gvDetail.Columns["MaterialCode"].SummaryItem.DisplayFormat = "{0:n0}";
			}

			// The master Qty column and the detail Qty, StorerQty and DifQty columns share one
			// quantity format and summary.
			FrmWMS_Base.SetGridColumnQtyDisplayFormat(new DevExpress.XtraGrid.Columns.GridColumn[] { this.gvcSumQty, this.gvcQty,this.gvcStorerQty,this.gvcDifQty });
			FrmWMS_Base.SetGridColumnQtySummaryItem(new DevExpress.XtraGrid.Columns.GridColumn[] { this.gvcSumQty, this.gvcQty, this.gvcStorerQty, this.gvcDifQty });

			// Focus changes on the master grid drive the detail filter, which keeps the detail
			// grid in step with the selected wave.
			this.gvMaster.FocusedRowChanged += new FocusedRowChangedEventHandler(gvMaster_FocusedRowChanged);
			this.BtnSearch.ItemClick += new ItemClickEventHandler(BtnSearch_ItemClick);
			this.BtnExit.ItemClick += new ItemClickEventHandler(BtnExit_ItemClick);
			this.BtnPost.ItemClick += new ItemClickEventHandler(BtnPost_ItemClick);
			this.BtnConfim.ItemClick += new ItemClickEventHandler(BtnConfim_ItemClick);
			this.btnExportDetail.ItemClick += new ItemClickEventHandler(this.BtnExportDetail_ItemClick);

			this.lklMSCancleAll.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lklMSCancleAll_LinkClicked);
			this.lklMSReSelect.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lklMSReSelect_LinkClicked);
			this.lklSelectAll.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lklSelectAll_LinkClicked);

			if (this.gvMaster.Columns["ConfirmStatus"] != null)
			{
				DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit resilookupedit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
				string[] fiArray = new string[] { };
				// Shows stored status codes by name, using system states filtered to
				// WMS_CheckStatus; no extra field names are passed.
				CommonCls.FrmPublic.SetSysStateLookUpEdit(BillmoduleCode, "SysState", resilookupedit, "StateFixFlag='WMS_CheckStatus'", fiArray);
				this.gvMaster.Columns["ConfirmStatus"].ColumnEdit = resilookupedit;
			}

			if (this.gvMaster.Columns["SourceBillTypeID"] != null)
			{
				// Builds the source-type lookup in memory with two fixed codes, Inv_Check and
				// Inv_FirstCheck, each shown with a localized name.
				DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit resilookupedit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
				DataTable dt = new DataTable();
				dt.Columns.Add("SourceBillTypeID", typeof(string));
				dt.Columns.Add("SourceBillTypeName", typeof(string));
				DataRow r = dt.NewRow();
				r[0] = "Inv_Check";
				r[1] = FrmWMS_GetRes.GetInfo("CheckBill");
				dt.Rows.Add(r);
				r = dt.NewRow();
				r[0] = "Inv_FirstCheck";
				r[1] = FrmWMS_GetRes.GetInfo("FirstCheckBill");
				dt.Rows.Add(r);
				resilookupedit.ValueMember = "SourceBillTypeID";
				resilookupedit.DisplayMember = "SourceBillTypeName";
				resilookupedit.DataSource = dt;
				this.gvMaster.Columns["SourceBillTypeID"].ColumnEdit = resilookupedit;
			}

			// Runs before any data is bound, so the columns are fitted to their captions only.
			this.gvDetail.BestFitColumns();
			this.gvMaster.BestFitColumns();

			// The wave-number lookup offers project bills for this module. ID, code and name are
			// all BillNo, and several can be chosen with ";" as the separator.
			DataTable dtProjectSource = WMS_ScanParam.GetProjectBill(BillmoduleCode, "");
			this.plu_ProBillNo.Caption = "";
			this.plu_ProBillNo.DataSource = dtProjectSource;
			this.plu_ProBillNo.SplitSymbol = ";";
			this.plu_ProBillNo.ColumnWidthList = "100";
			this.plu_ProBillNo.ShowFieldList = "BillNo";
			this.plu_ProBillNo.ShowTitleList = this.lblProBillNo.Text;
			this.plu_ProBillNo.ShowCodeField = true;
			this.plu_ProBillNo.IDField = "BillNo";
			this.plu_ProBillNo.CodeField = "BillNo";
			this.plu_ProBillNo.NameField = "BillNo";
			this.plu_ProBillNo.MoreSelect = true;
			this.plu_ProBillNo.ControlSelectType = "0";
			this.plu_ProBillNo.IsAppendCaption = false;
			this.plu_ProBillNo.Active();

            // The template list holds only repx templates of this module that are marked as
            // allowed.
            CommonCls.FrmPublic.SetLookUpEdit("", "PrintTemplate", gluPrintTemplate, "PrtTmpID;PrtTmpName", "PrtTmpID", "PrtTmpName", "ModuleCode='WMS_StoreCheckConfirm' and FileType='repx' and AllowUsed=1");
			// Print and preview both call GetResult, with type 0 for printing and 1 for preview.
			this.btnPrint.ItemClick += new ItemClickEventHandler(printDetail);
			this.btnprintperview.ItemClick += new ItemClickEventHandler(Btnprintperview_ItemClick);
			this.btnimportdetail.ItemClick += new ItemClickEventHandler(Btnimportdetail_ItemClick);
			this.btnInsertReqBillNo.ItemClick += new ItemClickEventHandler(BtnInsertReqBillNo_ItemClick);
			this.btnClearCheckDetail.ItemClick += new ItemClickEventHandler(this.BtnClearCheckDetail_ItemClick);
		}

       //导出盘点数据
        private void BtnExportDetail_ItemClick(object sender, ItemClickEventArgs e)
        {
            // 数据集合
            if (this.gvMaster == null || this.gvMaster.RowCount == 0 || FrmWMSPublic.isNull(this.dtMaster))
            {
                return;
            }

            // Exports the counted detail of every selected wave. With no grid rows it returns
            // silently; with rows but none flagged it shows a message.
            if (this.dtMaster.Select("Flag = 1").Length == 0)
            {
                HKMessageBox.Show("请选择需要导出的波次!");
                return;
            }

            // 数据过滤条件
            try
            {
                // Joins the selected wave numbers with commas; waves W1 and W2 give "W1,W2" once
                // the trailing comma is trimmed.
                string strbillno = string.Empty;

                this.dtMaster.AsEnumerable()
                            .Cast<DataRow>()
                            .Where(item => CommonCls.Extension.ToInt(item["Flag"]) == 1)
                            .ToList()
                            .ForEach(item => {
                                strbillno = strbillno + item["BillNo"].ToString().Trim()+",";
                            });
                strbillno = strbillno.TrimEnd(',');

                // GetCheckExportDetail receives the company and the joined list. Only the first
                // returned table goes to Excel, and an empty result ends without a message.
                DataSet ds = this.objExpandBase.ExecEspecialOperate2("GetCheckExportDetail", new string[] { SysParam.Company, strbillno});
                if (FrmWMSPublic.isNull(ds))
                {
                    return;
                }
                FacPublic.DataTable2Excel(ds.Tables[0], "盘点确认导出数据", true);

            }
            catch (Exception err)
            {
                // Any failure while building, fetching or writing is shown to the user rather than
                // passed to the caller.
                HKMessageBox.Show(err.Message);
            }
        }

		/// <summary>
		/// Replaces the designer captions with resource texts. The master Qty and the detail Qty
		/// share the CheckQty caption, while the personnel, stock quantity and difference columns
		/// keep their designer captions.
		/// </summary>
		private void SetGridViewLanguage()
		{
			gvcFlag.Caption = FrmWMS_GetRes.GetInfo("GTSelect");
			gvcBillNo.Caption = FrmWMS_GetRes.GetInfo("TitleWaveNo");
			gvcStockName.Caption = FrmWMS_GetRes.GetInfo("Stock");
			gvcBillDate.Caption = FrmWMS_GetRes.GetInfo("GTBillDate");
			gvcConfirmStatus.Caption = FrmWMS_GetRes.GetInfo("ConfirmStatus");
			gvcSourceBillNo.Caption = FrmWMS_GetRes.GetInfo("GTSourceBillNo");
			gvcSourceBillTypeID.Caption = FrmWMS_GetRes.GetInfo("GTRSourceType");
			gvcSumQty.Caption = FrmWMS_GetRes.GetInfo("CheckQty");
			gvcStorerCode.Caption = FrmWMS_GetRes.GetInfo("CheckStorer");

			gvcMaterialID.Caption = FrmWMS_GetRes.GetInfo("MaterialID");
			gvcMaterialCode.Caption = FrmWMS_GetRes.GetInfo("MaterialCode");
			gvcSizeName.Caption = FrmWMS_GetRes.GetInfo("MaterialSizeCode");
			gvcQty.Caption = FrmWMS_GetRes.GetInfo("CheckQty");
		}

		/// <summary>
		/// chkControl_EditValueChanging
		/// </summary> 
		private void chkControl_EditValueChanging(object sender, ChangingEventArgs e)
		{
			// A null NewValue is ignored. The value is written to the focused row, which is the
			// row whose checkbox is being clicked, and EndEdit commits it so later Select calls
			// see it.
			if (e != null && e.NewValue != null)
			{
				if (this.gvMaster.FocusedRowHandle >= 0 && this.gvMaster.DataSource != null)
				{
					DataRow dr = this.gvMaster.GetDataRow(this.gvMaster.FocusedRowHandle);
					dr["Flag"] = e.NewValue;
					dr.EndEdit();
				}
			}
		}

		private void BtnExit_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Closes the form without any check for unconfirmed selections.
			this.Close();
		}

		private void lklSelectAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Mode 0 sets every row's Flag.
			this.SelectData(0);
		}

		private void lklMSReSelect_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Mode 1 inverts every row's Flag.
			this.SelectData(1);
		}

		private void lklMSCancleAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Mode 2 clears every row's Flag.
			this.SelectData(2);
		}

		/// <summary>
		/// 选择分货数据
		/// </summary>
		private void SelectData(int _type)
		{
			// Walks every row of dtMaster.DefaultView, the same view bound to the grid, and
			// commits each change with EndEdit. A mode other than 0, 1 or 2 changes nothing,
			// though the view is still refreshed.
			if (this.dtMaster != null && this.dtMaster.DefaultView.Count > 0 && this.gvMaster.RowCount > 0)
			{
				for (int i = 0; i < this.dtMaster.DefaultView.Count; i++)
				{
					if (_type == 0)
					{
						this.dtMaster.DefaultView[i]["Flag"] = true;
						this.dtMaster.DefaultView[i].EndEdit();
					}
					if (_type == 1)
					{
						this.dtMaster.DefaultView[i]["Flag"] = !Convert.ToBoolean(this.dtMaster.DefaultView[i]["Flag"]);
						this.dtMaster.DefaultView[i].EndEdit();
					}
					if (_type == 2)
					{
						this.dtMaster.DefaultView[i]["Flag"] = false;
						this.dtMaster.DefaultView[i].EndEdit();
					}
				}
				// The values were changed through DataRowViews, so the grid is refreshed to
				// repaint the checkboxes.
				this.gvMaster.RefreshData();
			}
		}

		/// <summary>
		/// BtnSearch_ItemClick
		/// </summary> 
		private void BtnSearch_ItemClick(object sender, ItemClickEventArgs e)
		{
			// A warehouse is required. The message joins the label text with a resource tip.
			if (this.plu_StockID.IdTextEdit.Text.Trim() == string.Empty)
			{
				HKMessageBox.Show(this.lblStockName.Text + HKMsgInfo.GetResString((HKTipInfo)0));
				return;
			}
			// The wait dialog is closed in finally, so it goes away even if the query throws.
			DevExpress.Utils.WaitDialogForm dlg = new DevExpress.Utils.WaitDialogForm(FrmGetRes.GetInfo("formLoadingData"), FrmWMS_GetRes.GetInfo("TitleDataLoad"));
			try
			{
				this.GetMaterialCheckData();
			}
			finally
			{
				dlg.Close();
				dlg = null;
			}
		}

		/// <summary>
		/// GetMaterialCheckData
		/// </summary>
		private void GetMaterialCheckData()
		{
			// Builds six positional parameters, and any filter left blank stays an empty string: 0
			// company, 1 wave list, 2 start date, 3 end date, 4 warehouse list, 5 status list.
			string[] paravalues = new string[] { "", "", "", "", "", "" };
			paravalues[0] = SysParam.Company;
			if (this.plu_ProBillNo.IdTextEdit.Text.Trim() != string.Empty)
			{
				paravalues[1] = this.plu_ProBillNo.WhereValue;
			}

			if (this.dteBillDateS.Text.Trim() != string.Empty)
			{
				paravalues[2] = this.dteBillDateS.Text;
			}
			if (this.dteBillDateE.Text.Trim() != string.Empty)
			{
				// The end bound is the date text with the time 23:59:29 appended, which extends it
				// into that day.
				paravalues[3] = this.dteBillDateE.Text + " 23:59:29";
			}

			if (this.plu_StockID.IdTextEdit.Text.Trim() != string.Empty)
			{
				// If the warehouse ID text is filled but the lookup gives no WhereValue, the
				// configured warehouse ID is sent in single quotes instead.
				if (this.plu_StockID.WhereValue == string.Empty)
					paravalues[4] = "'" + SysParam.WmsStockID + "'";
				else
					paravalues[4] = this.plu_StockID.WhereValue;
			}

			if (this.plu_CheckStatus.IdTextEdit.Text.Trim() != string.Empty)
			{
				paravalues[5] = this.plu_CheckStatus.WhereValue;
			}

			// The server reply must hold exactly two tables, master first and detail second. Any
			// other shape clears all four data fields and both grids.
			DataSet ds = this.objExpandBase.ExecEspecialOperate2("WMS_GetPickTaskCheckData", paravalues);

			if (ds != null && ds.Tables.Count == 2)
			{
				dtMaster = ds.Tables[0];
				dtDetail = ds.Tables[1];
				BindDetailData();
			}
			else
			{
				// With these nulls every later action returns at its first check until a search
				// succeeds.
				dtMaster = null;
				dtDetail = null;
				dvMaster = null;
				dvDetail = null;
				grdMaster.DataSource = dvMaster;
				gvMaster.BestFitColumns();
				grdDetail.DataSource = dvDetail;
				gvDetail.BestFitColumns();
			}
		}

		/// <summary>
		/// 查询后明细绑定数据
		/// </summary>
		private void BindDetailData()
		{
			// Binds the master grid first; dvDetail is assigned only afterwards, so a focus event
			// raised by that binding works on the previous view or finds null.
			if (dtMaster != null)
			{
				dvMaster = dtMaster.DefaultView;
				grdMaster.DataSource = dvMaster;
				gvMaster.BestFitColumns();
			}

			if (dtDetail != null)
			{
				// The detail filter is set explicitly here because the focus event during master
				// binding did not yet see this new view.
				dvDetail = dtDetail.DefaultView;
                string rowFilter = string.Empty;
				if (gvMaster.RowCount > 0 && dvDetail.Count > 0)
				{
					DataRowView drw = (DataRowView)dvMaster[0];
                    // The first row of the master view picks the initial wave; BillNo W1 gives the
                    // filter " BillNo ='W1'".
                    rowFilter = " BillNo ='" + drw["BillNo"].ToString().Trim() + "'";
                    // 绑定贴标明细数据
					BindSizeDetailData(rowFilter);
				}
				else
				{
                    // 绑定贴标明细数据
                    rowFilter = " 1=2 ";
					// The filter "1=2" matches nothing, which empties the detail grid when either
					// side has no rows.
					BindSizeDetailData(rowFilter);
				}
			}
			return;
		}


		/// <summary>
		/// 绑定贴标明细数据
		/// </summary> 
		private void BindSizeDetailData(string rowFilter)
        {
            // Does nothing before the first successful search. Otherwise it rewrites the shared
            // filter and rebinds, so only one wave's lines show at a time.
            if (dvDetail == null)
                return;

            dvDetail.RowFilter = rowFilter;				
			this.grdDetail.DataSource = dvDetail;
			gvDetail.BestFitColumns();
		}
		// Master数据焦点移动
		private void gvMaster_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
		{
			// No filtering happens until both tables exist.
			if (dtMaster == null || dtDetail == null)
				return;

			// A negative handle, such as the auto-filter row or no focused row, empties the detail
			// grid.
			if (e.FocusedRowHandle < 0)
			{
                BindSizeDetailData("1=2");
                return;
            }

            // Filters only when both tables carry BillNo and the grid is bound, so GetDataRow gets
            // a real row.
            if (dtMaster.Columns.Contains("BillNo") && dtDetail.Columns.Contains("BillNo") && gvMaster.DataSource != null)
			{
				DataRow dr = this.gvMaster.GetDataRow(e.FocusedRowHandle);
				string rowFilter =string.Empty;
				rowFilter = " BillNo ='" + dr["BillNo"].ToString().Trim() + "'";
				BindSizeDetailData(rowFilter);
			}
		}

		/// <summary>
		/// 是否在gridView上的编辑状态
		/// </summary>
		protected bool IsGridViewRowEvent
		{ get; set; }

		/// <summary>
		/// GridHitInfo
		/// </summary>
		protected GridHitInfo GridHitInfo
		{ get; set; }

		/// <summary>
		/// 保存点检任务数据
		/// </summary>
		private void BtnPost_ItemClick(object sender, ItemClickEventArgs e)
		{
			// CheckData checks every selected row before any server change, so one failing row
			// stops the whole batch.
			if (this.CheckData() == false)
			{
				return;
			}
			// StateFixFlag='WMS_CheckStatus' 0 待确认、1 已确认、2 已更新库存
			if (HKMessageBox.Show(FrmWMS_GetRes.GetInfo("WMS_MaterialCheckConfirm1"),
					MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
			{
				return;
			}

			// ToTable gives a detached copy of the selected rows. Status changes later in the loop
			// are written to dtMaster through Select, not to this copy.
			DataTable dtSelect = new DataView(dtMaster, "Flag=1", "", DataViewRowState.CurrentRows).ToTable();

			foreach (DataRow dr in dtSelect.Rows)
			{
				// Each wave is sent alone as a one-row table in a fresh DataSet. Columns added to
				// dtconfirm later, such as Operator and MatCondition, also reach the server,
				// because resds holds the same table object.
				DataTable dtconfirm = dtSelect.Clone();
				dtconfirm.Rows.Add(dr.ItemArray);

				DataSet resds = new DataSet();
				resds.Tables.Add(dtconfirm);

				DataTable dt = null;
				DevExpress.Utils.WaitDialogForm dlg = null;
				string strsql = "";
				string str = "";
				string result = "";
				// CheckType "2" takes the loop-count path. Any error return in either path ends
				// the whole loop, so waves handled earlier keep their new status.
				if (dtconfirm.Rows[0]["CheckType"].ToString() == "2")
				{
					dtconfirm.Columns.Add("Operator", typeof(string));
					dtconfirm.Rows[0]["Operator"] = SysParam.UserID;
					dtconfirm.Rows[0].EndEdit();
					// WMS_LoopPickTaskDiff returns "-1", "0" or an empty string on failure and "1"
					// when there is no difference. Any other text is the item-condition script
					// passed on below.
					result = this.objExpandBase.ExecEspecialOperate("WMS_LoopPickTaskDiff", resds);

					if ("-1" == result || "0" == result || "" == result)
					{
						HKMessageBox.Show("生成货品条件脚本执行出错!");
						return;
					}
					// 货品条件脚本为空则不存在差异
					if ("1".Equals(result))
					{
						// With no difference the message depends on InRule, and str becomes "0",
						// so the state update below still runs.
						if (dtconfirm.Rows[0]["InRule"].ToString() == "1")
							HKMessageBox.Show("当前盘点任务与库存不存在差异,不需要产生调拨申请单!");
						else
							HKMessageBox.Show("当前盘点任务与库存不存在差异,不需要产生盘点方案!");
						str = "0";
					}
					else
					{
						// InRule "0" creates a count plan from the script; every other InRule
						// value goes to CheckConfirm.
						if (dtconfirm.Rows[0]["InRule"].ToString() == "0")
						{
							// 是更新盘点方案单的状态，同时产生中转库与储位的盘点方案单
							string num = this.objExpandBaseWcf.ExecEspecialOperate("WMS_LoopPickTaskCheckProject", new string[] { SysParam.Company, result });
							// A reply of "-1" asks the user whether to go on. Answering No skips
							// plan creation but still reaches str = "0" and the status update
							// below.
							if (num.Equals("-1"))
							{
								if (HKMessageBox.Show("在一个月以内的盘点方案中包含有当前货品款号，是否继续生成盘点方案", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
								{
									DataSet confirmCheckDiffds = new DataSet();
									// 增加货品条件脚本
									dtconfirm.Columns.Add("MatCondition", typeof(string));
									dtconfirm.Rows[0]["MatCondition"] = result;
									dtconfirm.Rows[0].EndEdit();
									confirmCheckDiffds = this.objExpandBaseWcf.ExecEspecialOperate2("WMS_LoopPickTaskDataConfirm", resds);
									if (FrmWMSPublic.isNull(confirmCheckDiffds))
									{
										HKMessageBox.Show("产生盘点任务方案出错");
										return;
									}
									// A reply with a non-empty NewBillNo column means a plan was
									// created. An empty NewBillNo, an ErrorMsg column or any other
									// first cell ends the loop with a message.
									if (confirmCheckDiffds.Tables[0].Columns.Contains("NewBillNo"))
									{
										if (confirmCheckDiffds.Tables[0].Rows[0]["NewBillNo"].ToString() == "")
										{
											HKMessageBox.Show("产生盘点任务方案波次不能为空");
											return;
										}
										else
										{
											HKMessageBox.Show("产生新的盘点方案单号为:" + confirmCheckDiffds.Tables[0].Rows[0]["NewBillNo"].ToString());
										}
									}
									else
									{
										if (confirmCheckDiffds.Tables[0].Columns.Contains("ErrorMsg"))
										{
											HKMessageBox.Show(confirmCheckDiffds.Tables[0].Rows[0]["ErrorMsg"].ToString());
											return;
										}
										else
										{
											HKMessageBox.Show(confirmCheckDiffds.Tables[0].Rows[0][0].ToString());
											return;
										}
									}
								}
							}
							else
							{
								// A reply of "0" or empty is an error, and any text other than "1"
								// is shown as the reason; both end the loop.
								if (num.Equals("0") || num.Equals(""))
								{
									HKMessageBox.Show("判断盘点方案出错");
									return;
								}
								if (!num.Equals("1"))
								{
									HKMessageBox.Show(num);
									return;
								}
								// 查询成功以后处理业务
								DataSet confirmCheckDiffds = new DataSet();
								// 增加货品条件脚本
								dtconfirm.Columns.Add("MatCondition", typeof(string));
								dtconfirm.Rows[0]["MatCondition"] = result;
								dtconfirm.Rows[0].EndEdit();
								confirmCheckDiffds = this.objExpandBaseWcf.ExecEspecialOperate2("WMS_LoopPickTaskDataConfirm", resds);
								if (FrmWMSPublic.isNull(confirmCheckDiffds))
								{
									HKMessageBox.Show("产生盘点任务方案出错");
									return;
								}
								if (confirmCheckDiffds.Tables[0].Columns.Contains("NewBillNo"))
								{
									if (confirmCheckDiffds.Tables[0].Rows[0]["NewBillNo"].ToString() == "")
									{
										HKMessageBox.Show("产生盘点任务方案波次不能为空");
										return;
									}
									else
									{
										HKMessageBox.Show("产生新的盘点方案单号为:" + confirmCheckDiffds.Tables[0].Rows[0]["NewBillNo"].ToString());
									}
								}
								else
								{
									if (confirmCheckDiffds.Tables[0].Columns.Contains("ErrorMsg"))
									{
										HKMessageBox.Show(confirmCheckDiffds.Tables[0].Rows[0]["ErrorMsg"].ToString());
										return;
									}
									else
									{
										HKMessageBox.Show(confirmCheckDiffds.Tables[0].Rows[0][0].ToString());
										return;
									}
								}
							}
						}
						else
						{
							// 循环盘点收集类型为下架，差异收集类型为盘盈盘亏生单
							if (!CheckConfirm(dtconfirm.Copy()))
							{
								return;
							}
						}
						// Marks the loop-count path as done, so the follow-up below sends the
						// local-state update.
						str = "0";
						// 显示更新状态提示
						dlg = new DevExpress.Utils.WaitDialogForm(FrmWMS_GetRes.GetInfo("IsUpdatingData"));
					}
				}
				else
				{
					#region
					// Sums the scan log per material and size for this wave and source bill,
					// skipping rows with an empty MaterialID. Two rows with Qty 3 and 2 for the
					// same material and size give one row with Qty 5.
					strsql = "Select CompanyID,WaveBillNo As BillNo,SourceBillNo,SourceBillTypeID,MaterialID,MaterialCode,MaterialShortName,SizeID,Sum(Qty) As Qty ";
					strsql += "From Wms_MaterialCheckLog ";
					strsql += "Where CompanyID='{0}' And WaveBillNo='{1}' And SourceBillNo='{2}' And SourceBillTypeID='{3}' and IsNull(MaterialID,'') > '' ";
					strsql += "Group By CompanyID,WaveBillNo,SourceBillNo,SourceBillTypeID,MaterialID,MaterialCode,MaterialShortName,SizeID ";
					dt = Wordbook.ExecutQuery(string.Format(strsql, ReplaceStr(dtconfirm.Rows[0]["CompanyID"].ToString().Trim()),
						ReplaceStr(dtconfirm.Rows[0]["BillNo"].ToString().Trim()), ReplaceStr(dtconfirm.Rows[0]["SourceBillNo"].ToString().Trim()), ReplaceStr(dtconfirm.Rows[0]["SourceBillTypeID"].ToString().Trim())));
					// resds now holds the one-row master table and the summed log.
					// WMS_PickTaskCheckConfirm1 returns "1" on success; "0" or empty shows a
					// generic error, and any other text is shown as is.
					resds.Tables.Add(dt);
					// WMS_PickTaskCheckConfirm1 更新下游单据
					str = this.objExpandBaseWcf.ExecEspecialOperate("WMS_PickTaskCheckConfirm1", resds);
					if (str == "0" || str == "")
					{
						HKMessageBox.Show("确认盘点出错");
						return;
					}
					if (!str.Equals("1"))
					{
						HKMessageBox.Show(str);
						return;
					}
					// 显示更新状态提示
					dlg = new DevExpress.Utils.WaitDialogForm(FrmWMS_GetRes.GetInfo("IsUpdatingData"));
					#endregion
				}
				
				// The dialog exists only on the success paths and is closed here, before the
				// follow-up calls.
				if (dlg != null)
				{
					dlg.Close();
				}
				dlg = null;

				// For loop-count waves, InRule "0" forces result to "1", and result, company and
				// BillNo go to WMS_LoopPickTaskCheckLocalState, where "0" means success.
				if (dtconfirm.Rows[0]["CheckType"].ToString() == "2")
				{
					if ("0".Equals(str))
					{
						if (dtconfirm.Rows[0]["InRule"].ToString() == "0")
							result = "1";
						str = this.objExpandBase.ExecEspecialOperate("WMS_LoopPickTaskCheckLocalState", new string[] { result, SysParam.Company, dtconfirm.Rows[0]["BillNo"].ToString() });
						if ("0".Equals(str))
						{
							//更新标志
							DataRow[] drarr = this.dtMaster.Select(string.Format(" Flag = 1 AND CheckType = '2' AND BillNo = '{0}'", dtconfirm.Rows[0]["BillNo"].ToString()));

							if (drarr.Length > 0)
							{
								for (int i = 0; i < drarr.Length; i++)
								{
									// With result "1" the status becomes "2", otherwise "1".
									// InRule "0" gives 2; InRule "1" with a difference script
									// gives 1; InRule "1" with no difference gives 2.
									drarr[i]["ConfirmStatus"] = result=="1" ? "2" : "1";
									drarr[i].EndEdit();
								}
							}
							// Releasing frozen storage runs only in the InRule "1" case with no
							// difference. A failure there is reported, but the status already set
							// stays.
							if (result == "1" && dtconfirm.Rows[0]["InRule"].ToString() == "1")
							{
								// 更新交易脚本中指定储位及相关储位是否冻结
								string resultFre = this.objExpandBase.ExecEspecialOperate("WMS_UpdateStorerIsFrozen", new string[] { SysParam.Company, dtconfirm.Rows[0]["BillNo"].ToString(), dtconfirm.Rows[0]["StockID"].ToString() });
								if (resultFre != "1")
								{
									HKMessageBox.Show("盘点确认成功,释放冻结状态失败! " + resultFre);
								}
							}
						}
						else
						{
							// The message prefix depends on whether documents were created before
							// the state update failed.
							HKMessageBox.Show((result == "1" ? "更新盘点单状态失败:" : "ERP调拨申请单或盘点方案创建成功!更新盘点单状态失败: ") + str);
						}
					}
					else
					{
						HKMessageBox.Show(str);
					}
				}
				else
				{
					// On success the summed log table is removed, so WMS_PickTaskCheckLocalState
					// gets only the one-row master table; a reply of "0" sets status "1" on
					// matching non-loop rows.
					if ("1".Equals(str))
					{
						resds.Tables.Remove(dt);
						//更新库存明细 WMS_PickTaskCheckLocalState
						str = this.objExpandBase.ExecEspecialOperate("WMS_PickTaskCheckLocalState", resds);
						if ("0".Equals(str))
						{
							//更新标志
							DataRow[] drarr = this.dtMaster.Select(string.Format(" Flag = 1 AND CheckType <> '2' AND BillNo = '{0}' AND SourceBillNo = '{1}'", dtconfirm.Rows[0]["BillNo"].ToString(), dtconfirm.Rows[0]["SourceBillNo"].ToString()));
							if (drarr.Length > 0)
							{
								for (int i = 0; i < drarr.Length; i++)
								{
									drarr[i]["ConfirmStatus"] = "1";
									drarr[i].EndEdit();
								}
							}
						}
						else
						{
							HKMessageBox.Show(str);
						}
					}
					else if (str == "0")
					{
						HKMessageBox.Show("执行结果出错");
					}
					else
					{
						HKMessageBox.Show(str);
					}
				}
			}
		}

        /// <summary>
        /// 单据Save后，处理特殊字符
        /// </summary>
        private string ReplaceStr(string strvalue)
        {
            // Doubles single quotes so a value can sit inside a SQL string literal; A'B becomes
            // A''B. Null, or text without a quote, is returned unchanged.
            if (strvalue == null || strvalue.IndexOf("'") < 0)
            {
                return strvalue;
            }

            return strvalue.Replace("'", "''");
        }

        /// <summary>
        /// Clears scanned results for chosen storage locations of exactly one selected loop-count
        /// wave that is still at status "0".
        /// </summary>
        private void BtnClearCheckDetail_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.dtMaster == null || this.dtMaster.Rows.Count == 0)
                return;

            DataRow[] drs = this.dtMaster.Select(" Flag = 1 ");
            if (drs.Length == 0)
            {
                HKMessageBox.Show("请选择需要清除盘点数据的波次");
                return;
            }
            if (drs.Length > 1)
            {
                HKMessageBox.Show("盘点清除不支持多选操作!");
                return;
            }
            DataTable dtSelect = new DataView(this.dtMaster, "Flag=1", "", DataViewRowState.CurrentRows).ToTable();
            if (dtSelect.Select("CheckType <> '2'").Length != 0)
            {
                HKMessageBox.Show("盘点清除只支持循环盘点!");
                return;
            }
            if (dtSelect.Select("ConfirmStatus <> '0'").Length != 0)
            {
                HKMessageBox.Show("盘点清除必须是未确认盘点状态");
                return;
            }

            // Lists the distinct locations logged for the wave, each with IsSelect 0, so the
            // dialog has a column to mark.
            string strSQL = @"
SELECT DISTINCT 0 IsSelect,StorerCode,StorerID FROM dbo.Wms_MaterialCheckLog WHERE CompanyID = '{0}' AND WaveBillNo = '{1}'
";
            DataTable dtStore = new DataTable();
            dtStore = Wordbook.ExecutQuery(string.Format(strSQL, ReplaceStr(SysParam.Company), ReplaceStr(dtSelect.Rows[0]["BillNo"].ToString())));
            if (WMS_ScanParam.isNull(dtStore))
            {
                HKMessageBox.Show("当前波次没有可以删除的储位");
                return;
            }

            // Selections are read back from IsSelect on the same dtStore after the dialog closes.
            // Only Cancel stops; any other result goes on.
            FrmWMS_MaterialStoreCheckDelBox Box = new FrmWMS_MaterialStoreCheckDelBox(dtStore);
            DialogResult result = Box.ShowDialog();
            if (DialogResult.Cancel == result)
            {
                return;
            }

            // Builds a quoted, comma-separated list of StorerID values; IDs 5 and 7 give
            // "'5','7'". With nothing marked, an empty string is sent.
            string StorerCodes = "";
            if (dtStore.Select("IsSelect = 1").Length != 0)
            {
                DataRow[] drStore = dtStore.Select("IsSelect = 1");
                foreach (DataRow dr in drStore)
                {
                    StorerCodes = StorerCodes + "'" + dr["StorerID"] + "',";
                }
                StorerCodes = StorerCodes.TrimEnd(',');
            }
            // A reply of "1" is success and "-1" a generic failure; any other text is shown as is.
            string retstat = this.objExpandBase.ExecEspecialOperate("ClearCheckDetail", new string[] { SysParam.Company, dtSelect.Rows[0]["BillNo"].ToString(), StorerCodes }); //清除储位下所有明细数据
            if (retstat == "1")
            {
                HKMessageBox.Show("清除成功");
            }
            else
            {
                HKMessageBox.Show(retstat == "-1" ? "清除失败" : retstat);
            }
            // The search runs again whatever the outcome, so the grids show the server's current
            // state.
            this.BtnSearch_ItemClick(sender, e);
        }

        /// <summary>
        /// Creates transfer requests for selected loop-count waves at status "1". Nothing is sent
        /// unless every selected row meets both rules.
        /// </summary>
        private void BtnInsertReqBillNo_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.dtMaster == null) return;
            if (this.dtMaster.Rows.Count == 0) return;

            DataRow[] drs = this.dtMaster.Select(" Flag = 1 ");
            if (drs.Length == 0)
            {
                HKMessageBox.Show("请选择需要产生申请单的波次");
                return;
            }

            DataTable dtSelect = new DataView(this.dtMaster, "Flag=1", "", DataViewRowState.CurrentRows).ToTable();
            if (dtSelect.Select("CheckType <> '2'").Length != 0)
            {
                HKMessageBox.Show("盘点确认只支持循环盘点!");
                return;
            }
            if (dtSelect.Select("ConfirmStatus <> '1'").Length != 0)
            {
                HKMessageBox.Show("盘点确认状态必须是已确认盘点,未更新库存");
                return;
            }

            foreach (DataRow dr in dtSelect.Rows)
            {
                DataTable dtconfirm = dtSelect.Clone();
                dtconfirm.Rows.Add(dr.ItemArray);

                // Each wave is handled on its own and the return value is ignored, so a failure on
                // one wave does not stop the next; CheckConfirm shows its own messages.
                this.CheckConfirm(dtconfirm.Copy());//没有差异不会产生单据
            }
        }

        /// <summary>
        /// Runs the difference steps for one wave: look up the difference warehouse, compute the
        /// differences, then create a transfer request. It returns true on success or when there is
        /// nothing to transfer.
        /// </summary>
        private bool CheckConfirm(DataTable dtconfirm)
        {
            string Billno = dtconfirm.Rows[0]["BillNo"].ToString();
            string resultStockID = string.Empty;
            resultStockID = this.objExpandBaseWcf.ExecEspecialOperate("GetCheckDiffStockID", new string[] { SysParam.Company, dtconfirm.Rows[0]["StockID"].ToString() });
            // Whitespace, empty or "0" means no difference warehouse is set, and nothing further
            // is sent.
            if (string.IsNullOrWhiteSpace(resultStockID) || resultStockID == "0")
            {
                HKMessageBox.Show("盘点差异仓不能为空");
                return false;
            }

            // The caller passes a copy, so adding this table to a new DataSet and adding the
            // DiffStockID column leave the caller's table alone.
            DataSet resds = new DataSet();
            resds.Tables.Add(dtconfirm);
            dtconfirm.Columns.Add("DiffStockID", typeof(string));
            dtconfirm.Rows[0]["DiffStockID"] = resultStockID;
            dtconfirm.Rows[0].EndEdit();
            DataTable dt = new DataTable();
            DataSet resultconfirmckdiff = this.objExpandBase.ExecEspecialOperate2("WMS_LoopPickTaskCheckDiffResult", resds);//更新明细及单头状态为已更新库存，接着创建差异单 

            // The reply must hold at least one table; an ErrorMsg column in the first table ends
            // with that message.
            if (resultconfirmckdiff == null || !(resultconfirmckdiff.Tables.Count > 0))
            {
                HKMessageBox.Show("差异明细数据不能为空");
                return false;
            }
            if (resultconfirmckdiff.Tables[0].Columns.Contains("ErrorMsg"))
            {
                HKMessageBox.Show(resultconfirmckdiff.Tables[0].Rows[0]["ErrorMsg"].ToString());
                return false;
            }
            // Two tables both reported empty mean there are no differences, so no transfer request
            // is made and the result is true.
            if (resultconfirmckdiff.Tables.Count == 2 && WMS_ScanParam.isNull(resultconfirmckdiff.Tables[0]) && WMS_ScanParam.isNull(resultconfirmckdiff.Tables[1]))
            {
                return true;
            }
            // Clearing resds empties the caller's copy only. resds is then replaced by a copy of
            // the reply, which survives the Clear on the original below.
            resds.Clear();
            resds = resultconfirmckdiff.Copy();
            resultconfirmckdiff.Clear();
            // The reply names the outcome by its columns: ErrorMsg fails, BillNo gives a new
            // request, and NewBillNo gives a request whose downstream documents also took effect.
            resultconfirmckdiff = this.objExpandBaseWcf.ExecEspecialOperate2("WMS_LoopPickTaskCheckTransReq", new string[] { SysParam.Company, SysParam.UserID, Billno }, resds);
            if (FrmWMSPublic.isNull(resultconfirmckdiff))
            {
                HKMessageBox.Show("产生调拨申请单失败");
                return false;
            }
            if (resultconfirmckdiff.Tables[0].Columns.Contains("ErrorMsg"))
            {
                HKMessageBox.Show(resultconfirmckdiff.Tables[0].Rows[0]["ErrorMsg"].ToString());
                return false;
            }
            if (resultconfirmckdiff.Tables[0].Columns.Contains("BillNo"))
            {
                HKMessageBox.Show("产生新的调拨申请单号为[" + resultconfirmckdiff.Tables[0].Rows[0]["BillNo"].ToString() + "]");
                return true;
            }
            else if (resultconfirmckdiff.Tables[0].Columns.Contains("NewBillNo"))
            {
                HKMessageBox.Show("调拨申请单号[" + resultconfirmckdiff.Tables[0].Rows[0]["NewBillNo"].ToString() + "]以及下游单据生效成功");
                return true;
            }
            // Without any of those columns, a non-empty first cell is shown as the failure reason;
            // otherwise a generic failure message is shown.
            if (!string.IsNullOrEmpty(resultconfirmckdiff.Tables[0].Rows[0][0].ToString()))
            {
                HKMessageBox.Show(resultconfirmckdiff.Tables[0].Rows[0][0].ToString());
                return false;
            }
            HKMessageBox.Show("产生调拨申请单失败");
            return false;
        }

        /// <summary>
        /// 更新储位库存，更新下游单据
        /// </summary>
        private void BtnConfim_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The checks may themselves call server operations for loop-count rows before the user
            // is asked to confirm.
            if (!this.CheckDataUpdateStock())
            {
                return;
            }

			// StateFixFlag='WMS_CheckStatus' 0 待确认、1 已确认、2 已更新库存
			if (HKMessageBox.Show(FrmWMS_GetRes.GetInfo("WMS_MaterialCheckConfirm2"),
					MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
			{
				return;
			}

			DataTable dtSelect = new DataView(this.dtMaster, "Flag=1", "", DataViewRowState.CurrentRows).ToTable();
			// Every selected row gets the current user as Operator, and all rows go together in
			// one call, unlike the one-wave-at-a-time loop in BtnPost_ItemClick.
			dtSelect.Columns.Add("Operator", typeof(string));
			for (int i = 0; i < dtSelect.Rows.Count; i++)
			{
				dtSelect.Rows[i]["Operator"] = SysParam.UserID;
				dtSelect.Rows[i].EndEdit();
			}

			DataSet resds = new DataSet();
			resds.Tables.Add(dtSelect);
			//显示更新状态提示
			DevExpress.Utils.WaitDialogForm dlg = new DevExpress.Utils.WaitDialogForm(FrmWMS_GetRes.GetInfo("IsUpdatingData"));
			System.String resstat = this.objExpandBase.ExecEspecialOperate("WMS_PickTaskCheckConfirm2", resds);//更新明细及单头状态为已更新库存，接着创建差异单
			dlg.Close();
			dlg = null;
			// A reply of "0" is success and sets every flagged row in dtMaster to status "2"; any
			// other reply is shown as is.
			if (resstat == "0")
			{
				HKMessageBox.Show(FrmWMS_GetRes.GetInfo("UpdateStockSuccess"));
				//更新所选数据状态为已更新库存
				DataRow[] drarr = this.dtMaster.Select(" Flag = 1 ");
				if (drarr.Length != 0)
				{
					for (int i = 0; i < drarr.Length; i++)
					{
						drarr[i]["ConfirmStatus"] = "2";
						drarr[i].EndEdit();
					}
				}

			}
			else
			{
				HKMessageBox.Show(resstat);
			}
		}

		/// <summary>
		/// CheckData
		/// </summary>
		private bool CheckData()
		{
			// Returns false with no message when there is no data, and with a message when nothing
			// is selected.
			if (this.dtMaster == null)
				return false;
			if (this.dtMaster.Rows.Count == 0)
				return false;

			DataRow[] drs = this.dtMaster.Select(" Flag = 1 ");
			if (drs.Length == 0)
			{
				HKMessageBox.Show(FrmWMS_GetRes.GetInfo("WMS_MaterialCheckConfirmBillNo"));
				return false;
			}

			// A loop-count wave that passes its own checks moves on to the next selected row, so
			// every row in the selection is checked here.
			foreach (DataRow dr in drs)
			{
				// Loop-count rows must have a finished task, status "0" and a state check that
				// passes.
				if (dr["CheckType"].ToString() == "2")
				{
					if (!WMS_ScanParam.isCheckTaskFinished(SysParam.Company, dr["BillNo"].ToString()))
					{
						HKMessageBox.Show("当前任务没有完成,不能做此操作!");
						return false;
					}
					//循环盘点(wms_pickTaskMaster.CheckType=2)
					if (dr["ConfirmStatus"].ToString().Trim() != "0")
					{
						HKMessageBox.Show("当前波次已经确认盘点结果,不能重复操作!");
						return false;
					}
					// 来源单终审为盘点状态，则不能修改
					if (!WMS_ScanParam.ChecktPickTaskCheckState(dr["BillNo"].ToString(), dr["SourceBillNo"].ToString(), dr["SourceBillTypeID"].ToString()))
					{
						HKMessageBox.Show("当前波次已经确认盘点结果,不能重复操作!");
						return false;
					}

					continue;
				}

				// Other rows must have the pick task reported finished with the value 2 and must
				// not already be at status "1".
				if (WMS_ScanParam.CheckPickTaskIsFinished(dr["BillNo"].ToString(),
						dr["SourceBillNo"].ToString(), dr["SourceBillTypeID"].ToString(), "", "11", true, false) != 2)
				{
					HKMessageBox.Show(string.Format(FrmWMS_GetRes.GetInfo("WMS_MaterialCrStockConfirm11"), dr["SourceBillNo"].ToString()));
					return false;
				}

				if (dr["ConfirmStatus"].ToString().Trim() == "1")
				{
					HKMessageBox.Show(string.Format(FrmWMS_GetRes.GetInfo("WMS_MaterialCheckConfirmBillNo2"), dr["SourceBillNo"].ToString()));
					return false;
				}

				// 来源单终审为盘点状态，则不能修改
				if (!WMS_ScanParam.ChecktPickTaskCheckState(dr["BillNo"].ToString(), dr["SourceBillNo"].ToString(), dr["SourceBillTypeID"].ToString()))
				{
					HKMessageBox.Show(string.Format(FrmWMS_GetRes.GetInfo("WMS_MaterialCheckConfirmBillNo2"), dr["SourceBillNo"].ToString()));
					return false;
				}
				// 如果来源单存在已完成的波次则不能更新
				string resstat = this.objExpandBaseWcf.ExecEspecialOperate("ChecktPickTaskCheckBillState",
						new string[] { SysParam.Company, dr["SourceBillNo"].ToString(), dr["SourceBillTypeID"].ToString() });
				// The server answers "1" when the source bill has a finished wave, which blocks
				// confirmation.
				if (resstat == "1")
				{
					HKMessageBox.Show(string.Format(FrmWMS_GetRes.GetInfo("WMS_MaterialCheckConfirmBillNo3"), dr["SourceBillNo"].ToString()));
					return false;
				}
			}
			 
			return true;
		}

		/// <summary>
		/// CheckDataUpdateStock
		/// </summary>
		private bool CheckDataUpdateStock()
		{
			// Checks the selected rows before a stock update. Any single failing row rejects the
			// whole selection.
			if (this.dtMaster == null)
			{
				return false;
			}

			if (this.dtMaster.Rows.Count == 0)
			{
				return false;
			}

			DataRow[] drs = this.dtMaster.Select(" Flag = 1 ");
			if (drs.Length == 0)
			{
				HKMessageBox.Show(FrmWMS_GetRes.GetInfo("WMS_MaterialCheckConfirmBillNo"));
				return false;
			}

			bool isStockInitStorerFlag = false;
			string stockid = string.Empty;
			string stkName = string.Empty;

			foreach (DataRow dr in drs)
			{
				string str = string.Empty;
				if (dr["CheckType"].ToString().Trim() == "2")
				{
					// For loop-count rows, InRule "0" is rejected and status must be "1".
					if (dr["InRule"].ToString().Trim() == "0")
					{
						HKMessageBox.Show(string.Format("循环盘点差异收集类型不需要更新库存"));
						return false;
					}
					if (dr["ConfirmStatus"].ToString().Trim() != "1")
					{
						HKMessageBox.Show(string.Format("波次未确认或已更新库存"));
						return false;
					}
					// 来源单终审为盘点状态，则不能修改
					if (!WMS_ScanParam.ChecktPickTaskCheckStockState(dr["BillNo"].ToString(), dr["SourceBillNo"].ToString(), dr["SourceBillTypeID"].ToString()))
					{
						HKMessageBox.Show(string.Format("波次未确认或已更新库存"));
						return false;
					}


					// 创建差异数据
					System.Data.DataTable dtconfirm = this.dtMaster.Clone();
					dtconfirm.Rows.Add(dr.ItemArray);
					//先获取差异盘点仓，如果差异盘点仓无值，则不能产生差异报告
					string Billno = dtconfirm.Rows[0]["BillNo"].ToString();
					string resultStockID = string.Empty;
					resultStockID = this.objExpandBaseWcf.ExecEspecialOperate("GetCheckDiffStockID", new string[] { SysParam.Company, dtconfirm.Rows[0]["StockID"].ToString() });
					if (string.IsNullOrWhiteSpace(resultStockID) || resultStockID == "0")
					{
						HKMessageBox.Show("盘点差异仓不能为空");
						return false;
						//差异仓不存在
					}

					DataSet resds = new DataSet();
					resds.Tables.Add(dtconfirm);
					dtconfirm.Columns.Add("DiffStockID", typeof(string));
					dtconfirm.Rows[0]["DiffStockID"] = resultStockID;
					dtconfirm.Rows[0].EndEdit();
					DataTable dt = new DataTable();
					// Calls the same difference operation as CheckConfirm while checking. Unless
					// it returns two empty tables, CheckSDBillNoStatusIs4 must answer "1".
					DataSet resultconfirmckdiff = this.objExpandBase.ExecEspecialOperate2("WMS_LoopPickTaskCheckDiffResult", resds);//更新明细及单头状态为已更新库存，接着创建差异单 

					if (resultconfirmckdiff == null || !(resultconfirmckdiff.Tables.Count > 0))
					{
						HKMessageBox.Show("差异明细数据不能为空");
						return false;
					}
					if (resultconfirmckdiff.Tables[0].Columns.Contains("ErrorMsg"))
					{
						HKMessageBox.Show(resultconfirmckdiff.Tables[0].Rows[0]["ErrorMsg"].ToString());
						return false;
					}
					if (resultconfirmckdiff.Tables.Count == 2 && WMS_ScanParam.isNull(resultconfirmckdiff.Tables[0]) && WMS_ScanParam.isNull(resultconfirmckdiff.Tables[1]))
					{
					}
					else
					{
						string isvalidnum = this.objExpandBaseWcf.ExecEspecialOperate("CheckSDBillNoStatusIs4", new string[] { SysParam.Company, dr["BillNo"].ToString() });
						if (isvalidnum != "1")
						{
							HKMessageBox.Show(isvalidnum);
							return false;
						}
					}
				}
				else
				{
					// Other rows must already be confirmed, and must pass the stock-state check.
					if (dr["ConfirmStatus"].ToString().Trim() == "0")
					{
						HKMessageBox.Show(string.Format(FrmWMS_GetRes.GetInfo("WMS_MaterialCheckUpdateStockConfirmStatus0"), dr["SourceBillNo"].ToString()));
						return false;
					}

					// 来源单终审为盘点状态，则不能修改
					if (!WMS_ScanParam.ChecktPickTaskCheckStockState(dr["BillNo"].ToString(), dr["SourceBillNo"].ToString(), dr["SourceBillTypeID"].ToString()))
					{
						HKMessageBox.Show(string.Format(FrmWMS_GetRes.GetInfo("WMS_MaterialCheckHasUpdateStock"), dr["SourceBillNo"].ToString()));
						return false;
					}
					// 如果来源单存在已完成的波次则不能更新
					string resstat = this.objExpandBaseWcf.ExecEspecialOperate("ChecktPickTaskCheckStockUpdate",
							new string[] { SysParam.Company, dr["SourceBillNo"].ToString(), dr["SourceBillTypeID"].ToString() });
					// ChecktPickTaskCheckStockUpdate returns "0" when the update may go ahead.
					// "1", "2" and "3" map to specific messages, and any other text is shown as
					// is.
					if (resstat == "1")
					{
						HKMessageBox.Show(string.Format(FrmWMS_GetRes.GetInfo("WMS_MaterialCheckHasUpdateStockAudit1"), dr["SourceBillNo"].ToString()));
						return false;
					}

					if (resstat == "2")
					{
						HKMessageBox.Show(string.Format(FrmWMS_GetRes.GetInfo("WMS_MaterialCheckHasUpdateStockAudit2"), dr["SourceBillNo"].ToString()));
						return false;
					}

					if (resstat == "3")
					{
						HKMessageBox.Show(string.Format(FrmWMS_GetRes.GetInfo("WMS_MaterialCheckHasUpdateStockAudit3"), dr["SourceBillNo"].ToString()));
						return false;
					}

					if (resstat != "0")
					{
						HKMessageBox.Show(resstat);
						return false;
					}
					//如果来源单对应的初盘单存在未生效的不能做此操作
					string resstatFB = this.objExpandBaseWcf.ExecEspecialOperate("CheckPickTaskCheckStockIsAudit",
							new string[] { SysParam.Company, dr["SourceBillNo"].ToString(), dr["SourceBillTypeID"].ToString() });
					// The initial-count check follows the same pattern: "1" is the known block,
					// and any text other than "0" is shown.
					if (resstatFB == "1")
					{
						HKMessageBox.Show("波次[" + dr["BillNo"].ToString() + "]来源单初盘单存在未生效");
						return false;
					}
					if (resstatFB != "0")
					{
						HKMessageBox.Show(resstatFB);
						return false;
					}
				}
				//WMS_InvHisCtrMaster(是否初始化单 0，初始化单 1),SD_Init_StorerInitMaster"对应的初始化单据为已生效才能产生差异报告
				if (!WMS_ScanParam.ChecktStockInitStorerFlag(dr["StockID"].ToString()))
				{
					stockid = dr["StockID"].ToString();
					stkName = dr["StockName"].ToString();
				}
				else
				{
					isStockInitStorerFlag = true;
				}
				// This block runs only while no row so far has passed. Row A failing with two rows
				// selected is rejected at once; a single failing row needs the user's Yes and two
				// further bill checks.
				if (!isStockInitStorerFlag)
				{
					//判断是否只有一个只要输入一个都需要先判断非初始化储位不能跟初始化储位同时存在
					if (drs.Length > 1)
					{
						HKMessageBox.Show(string.Format(FrmWMS_GetRes.GetInfo("WMS_MaterialCheckStockInitStorerFlag"), stkName));
						return false;
					}
					if (HKMessageBox.Show(string.Format(FrmWMS_GetRes.GetInfo("WMS_MaterialCheckStockInitStorerFlag2"), stkName), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
					{
						return false;
					}
					// 若初始化仓库存在已过账未生效的初始化单，不能更新库存
					if (WMS_ScanParam.ChecktStockHaveInitStorerBill(stockid))
					{
						HKMessageBox.Show(string.Format(FrmWMS_GetRes.GetInfo("ChecktStockHaveInitStorerBill"), stkName));
						return false;
					}
					// 若初始化仓库存工单结束初始化但库存现有库存也需要校验
					if (this.ChecktStockHaveInitStorerBill2(stockid))
					{
						HKMessageBox.Show(string.Format(FrmWMS_GetRes.GetInfo("ChecktStockHaveInitStorerBill2"), stkName));
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Returns true when any SD_Init_StorerInitMaster row exists for the company and warehouse,
		/// whatever state that row is in.
		/// </summary>
		private bool ChecktStockHaveInitStorerBill2(string stockID)
		{
			StringBuilder sbPar = new StringBuilder();
			sbPar.Clear();
			sbPar.Append(" Select 1 ");
			sbPar.Append(" From SD_Init_StorerInitMaster ");
			sbPar.Append(" Where CompanyID = '" + ReplaceStr(SysParam.Company) + "' and StockID = '" + ReplaceStr(stockID) + "' ");
			DataTable dtPar = Wordbook.ExecutQuery(sbPar.ToString());
			if (dtPar.Rows.Count > 0)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// plu_LookUpOpen
		/// </summary>
		protected override void plu_LookUpOpen(object sender, EventArgs e)
		{
			// Reloads the lookup's data each time it opens, using its DataModuleCode and
			// DataFilter, and stores the ID it held before.
			PopupLookUpEdit plu = (PopupLookUpEdit)sender;
			this.PluOldValue = plu.IDValue.Trim();
            plu.DataSource = HKEMLookUpData.GetBaseData(BillmoduleCode, plu.DataModuleCode, plu.DataFilter);
		}
		/// <summary>
		/// plu_LookUpRefresh
		/// </summary>
		protected override void plu_LookUpRefresh(object sender, EventArgs e)
		{
			// Sets the base data for the lookup's module code to null, then reloads it the same
			// way an open does.
			PopupLookUpEdit plu = (PopupLookUpEdit)sender;
			FacPUB.BaseData.SetBaseData(plu.DataModuleCode, null);
            plu.DataSource = HKEMLookUpData.GetBaseData(BillmoduleCode, plu.DataModuleCode, plu.DataFilter);
		}
		/// <summary>
		/// plu_LookUpOpenBase
		/// </summary>
		protected override void plu_LookUpOpenBase(object sender, EventArgs e)
		{
			// Adds nothing to the base behaviour.
			base.plu_LookUpOpenBase(sender, e);
		}

        private void gluPrintTemplate_EditValueChanged(object sender, EventArgs e)
        {
        }

        private void Btnprintperview_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Preview uses type 1, which shows each result table in its own preview window.
            if (!this.GetResult(1))
            {
                return;
            }
        }

        private void printDetail(object sender, ItemClickEventArgs e)
        {
            // Printing uses type 0, which sends each result table straight to the printer.
            if (!this.GetResult(0))
            {
                return;
            }
        }

        /// <summary>
        /// 获取盘点结果
        /// </summary>
        /// <returns></returns>
        private bool GetResult(int type)
        {
            // Returns false without a message when there is no data; it needs at least one
            // selected wave and a chosen template.
            if (this.dtMaster == null)
            {
                return false;
            }
            if (this.dtMaster.Rows.Count == 0)
            {
                return false;
            }

            DataRow[] drs = this.dtMaster.Select(" Flag = 1 ");
            if (drs.Length == 0)
            {
                HKMessageBox.Show("请选择需要打印的盘点单");
                return false;
            }
            // 打印模板
            if (this.gluPrintTemplate.EditValue == null)
            {
                HKMessageBox.Show(lbl_PrintTemplate.Text + FrmGetRes.GetInfo("CannotEmpty"),
                    FrmGetRes.GetInfo("formBaseTitle1"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.gluPrintTemplate.Focus();
                return false;
            }
             
            DevExpress.Utils.WaitDialogForm dlg = new DevExpress.Utils.WaitDialogForm(FrmGetRes.GetInfo("formLoadingData"), "");
            try
            {
                System.String strSql = "Select * From Bas_PrintTemplate Where PrtTmpID='" + ReplaceStr(this.gluPrintTemplate.EditValue.ToString()) + "'"; 
                DataTable dtTempLate = Wordbook.ExecutQuery(strSql);
                // Rejects a missing table, row or Content column, or empty content, before
                // anything is written.
                if (!(dtTempLate != null && dtTempLate.Rows.Count != 0 && dtTempLate.Columns.Contains("Content") &&
                      dtTempLate.Rows[0]["Content"] != null) || string.IsNullOrEmpty(dtTempLate.Rows[0]["Content"].ToString()))
                {
                    HKMessageBox.Show("打印模板设置内容不能为空",
                        FrmGetRes.GetInfo("formBaseTitle1"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                // Writes the template content as UTF-8 to a new file in the temp folder, named
                // with a GUID and the repx extension.
                string reportFullPath = System.IO.Path.GetTempPath() + System.Guid.NewGuid() + ".repx";

                System.IO.File.WriteAllText(reportFullPath, dtTempLate.Rows[0]["Content"].ToString(), Encoding.UTF8);
                if (!System.IO.File.Exists(reportFullPath))
                {
                    return false;
                }

                string printName = "";
                try
                {
                    // The printer name comes from the ExpressPrint setting. It becomes empty if
                    // the name check fails or the lookup throws.
                    printName = CommonCls.WMS_PrintBarSet.GetPrintSetParam("ExpressPrint");

                    if (!WMS_PrintData.CheckPrintName(printName))
                    {
                        printName = string.Empty;
                    }
                }
                catch
                {
                    printName = string.Empty;
                }
                // Each selected wave runs its own query, and each result table is printed or
                // previewed on its own.
                foreach (DataRow dr in drs)
                {
                    string Billno = dr["BillNo"].ToString();
                    DataTable printDataTable = null;
                    DataSet printDataSet = Wordbook.ExecutQueryForDS(this.GetPrintSql(Billno, type));
                    if (WMS_ScanParam.isNull(printDataSet))
                    {
                        HKMessageBox.Show("没有可以打印的数据明细");
                        return false;
                    }
                    foreach (DataTable dtpar in printDataSet.Tables)
                    {
                        printDataTable = dtpar.Copy();
                        // Every table gets the same name before it goes to the report, so all of
                        // them reach the template under one name.
                        printDataTable.TableName = "WMS_StoreCheckConfirm";
                        DataSet printData = new DataSet();
                        printData.Tables.Add(printDataTable.Copy());

                        if (type == 0)
                        {
                            WMS_PrintData.PrintBatch(1, reportFullPath, printData, printName);
                        }
                        else
                        {
                            // The wait dialog is closed before the first preview window opens; the
                            // later Close calls act on the same object.
                            dlg.Close();
                            HK.Controls.frmPrintPreview rpt = new HK.Controls.frmPrintPreview(printData, reportFullPath, false, false, printName);
                            rpt.ShowDialog();
                        }

                    }
                }

                dlg.Close();
                dlg = null;
            }
            catch (Exception)
            {
                // Exceptions go to the caller once finally has closed and disposed the dialog.
                throw;
            }
            finally
            {
                if (dlg != null)
                {
                    dlg.Close();
                    dlg.Dispose();
                }
            }
            return true;
        }

        private string GetPrintSql(string billno, int type)
        {
            string sSql = string.Empty;

            if (type == 0)
            {

                // Numbers each distinct counter on the wave and loops over those numbers,
                // returning one result set per counter. Three counters give three tables and so
                // three print jobs.
                sSql = @"
SELECT PersonnelID 
	   ,ROW_NUMBER()OVER (ORDER BY PersonnelID) SEQ
INTO #TMPPersonnel
FROM dbo.Wms_PickTaskCheckDetail 
WHERE CompanyID = '{0}' AND BillNo = '{1}'
GROUP BY PersonnelID

DECLARE @SEQ INT
DECLARE @COUNT INT 
DECLARE @Personnel VARCHAR(40)
SELECT @COUNT = COUNT(*) FROM #TMPPersonnel
SET @SEQ = 1
WHILE (@COUNT >= @SEQ)
BEGIN

SELECT @Personnel = PersonnelID FROM #TMPPersonnel WHERE SEQ = @SEQ

SELECT C.StockName, A.BillNo ,G.PersonnelName, ROW_NUMBER()OVER (ORDER BY A.BillNo) Sequence,
D.StorerCode,E.StorerCode ParentStorerCode,ISNULL(H.MaterialCode,'') MaterialCode,
'' CheckDate,'' FirstCheckPerson,'' ReCheckPerson,'' DepartmentCheck,'' Qty,'' ReCheckQty
FROM dbo.Wms_PickTaskMaster A
INNER JOIN dbo.vwWMS_Stock C ON C.CompanyID = A.CompanyID AND C.StockID = A.StockID
INNER JOIN dbo.Wms_PickTaskCheckDetail B ON B.CompanyID = A.CompanyID AND B.BillNo = A.BillNo 
LEFT JOIN dbo.Wms_Inv_MaterialStorer F ON F.CompanyID = A.CompanyID AND F.StockID = A.StockID AND F.StorerID = B.StorerID
LEFT JOIN dbo.SD_Mat_Material H ON H.MaterialID = F.MaterialID
INNER JOIN dbo.Bas_Personnel G ON G.CompanyID = B.CompanyID AND G.PersonnelID = B.PersonnelID
LEFT JOIN dbo.Wms_Bas_Storer D ON D.CompanyID = A.CompanyID AND D.StockID = A.StockID AND D.StorerID = B.StorerID
LEFT JOIN dbo.Wms_Bas_Storer E ON D.CompanyID = E.CompanyID AND D.StockID = E.StockID AND E.StorerID = D.ParentStorerID
WHERE A.CompanyID = '{0}' AND A.BillNo = '{1}' AND B.PersonnelID = ISNULL(@Personnel,'')
GROUP BY C.StockName, A.BillNo ,G.PersonnelName ,E.StorerCode ,D.StorerCode,H.MaterialCode

SET @SEQ = @SEQ + 1

END

DROP TABLE #TMPPersonnel

";
            }
            else
            {
                // Returns one result set with only the rows of the single counter chosen by TOP 1.
                sSql = @"
SELECT C.StockName, A.BillNo ,G.PersonnelName, ROW_NUMBER()OVER (ORDER BY A.BillNo) Sequence,D.StorerCode,E.StorerCode ParentStorerCode,ISNULL(H.MaterialCode,'') MaterialCode,
'' CheckDate,'' FirstCheckPerson,'' ReCheckPerson,'' DepartmentCheck,'' Qty,'' ReCheckQty
FROM dbo.Wms_PickTaskMaster A
INNER JOIN dbo.vwWMS_Stock C ON C.CompanyID = A.CompanyID AND C.StockID = A.StockID
INNER JOIN dbo.Wms_PickTaskCheckDetail B ON B.CompanyID = A.CompanyID AND B.BillNo = A.BillNo 
LEFT JOIN dbo.Wms_Inv_MaterialStorer F ON F.CompanyID = A.CompanyID AND F.StockID = A.StockID AND F.StorerID = B.StorerID
LEFT JOIN dbo.SD_Mat_Material H ON H.MaterialID = F.MaterialID
INNER JOIN dbo.Bas_Personnel G ON G.CompanyID = B.CompanyID AND G.PersonnelID = B.PersonnelID
LEFT JOIN dbo.Wms_Bas_Storer D ON D.CompanyID = A.CompanyID AND D.StockID = A.StockID AND D.StorerID = B.StorerID
LEFT JOIN dbo.Wms_Bas_Storer E ON D.CompanyID = E.CompanyID AND D.StockID = E.StockID AND E.StorerID = D.ParentStorerID
WHERE A.CompanyID = '{0}' AND A.BillNo = '{1}' AND B.PersonnelID IN( SELECT TOP 1 H.PersonnelID FROM Wms_PickTaskCheckDetail H
 WHERE A.CompanyID = H.CompanyID AND A.BillNo = H.BillNo)
GROUP BY C.StockName, A.BillNo ,G.PersonnelName,E.StorerCode ,D.StorerCode,H.MaterialCode
";
            }

            // Both placeholders are quote-doubled before they are put into the SQL.
            return string.Format(sSql,
                 ReplaceStr(SysParam.Company), ReplaceStr(billno));
        }

		private void Btnimportdetail_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Imports count lines from a file into exactly one selected wave that is still at
			// status "0".
			if (this.dtMaster == null || this.dtMaster.Rows.Count <= 0)
			{
				HKMessageBox.Show("没有需要导入的波次");
				return;
			}
			if (this.dtMaster.Select("Flag = 1").Length == 0)
			{
				HKMessageBox.Show("请选择需要导入的波次");
				return;
			}
			if (this.dtMaster.Select("Flag = 1").Length > 1)
			{
				HKMessageBox.Show("一次只能选中一个波次进行导入");
				return;
			}
			DataRow dr = this.dtMaster.Select("Flag = 1")[0];

			if (dr["ConfirmStatus"].ToString() != "0")
			{
				HKMessageBox.Show("必须是未盘点确认状态");
				return;
			}

			// The query returns one row of four empty string columns. After the captions are set
			// the row is cleared, so the import guide gets only the column layout.
			DataTable dttlp = Wordbook.ExecutQuery("Select '' SourceBillNo, '' StorerCode,'' BarCode,'' Qty ");
			dttlp.Columns["SourceBillNo"].Caption = "来源单";
			dttlp.Columns["StorerCode"].Caption = "储位代码";
			dttlp.Columns["BarCode"].Caption = "条码";
			dttlp.Columns["Qty"].Caption = "数量";
			dttlp.Clear();
			FrmImportDataGuide dfrm = new FrmImportDataGuide(dttlp, "");
			if (dfrm.ShowDialog() == DialogResult.OK)
			{
				DataTable dt = dfrm.ReturnTable;
				if (dt == null || dt.Rows.Count == 0)
				{
					HKMessageBox.Show("没有需要导入的明细数据,请检查文件");
					return;
				}
				DataSet resultds = new DataSet();
				resultds.Tables.Add(dt);
				// The imported table goes to WMS_InsertExcel with the company, BillNo,
				// PersonnelID, the wave's StockID and UserID.
				DataSet dsExcel = this.objExpandBase.ExecEspecialOperate2("WMS_InsertExcel", new string[] { SysParam.Company, dr["BillNo"].ToString(), SysParam.PersonnelID, dr["StockID"].ToString(), SysParam.UserID }, resultds);
				if (dsExcel == null)
				{
					HKMessageBox.Show("导入失败");
					return;
				}
				// A reply with no tables counts as complete. A first table with rows shows
				// ErrorMsg if present, or "import complete" when its first cell is "1". An empty
				// first table counts as failure.
				if (dsExcel.Tables.Count == 0)
				{
					HKMessageBox.Show("导入完成");
					return;
				}

				if (dsExcel.Tables[0].Rows.Count > 0)
				{
					if (dsExcel.Tables[0].Columns.Contains("ErrorMsg"))
					{
						HKMessageBox.Show(dsExcel.Tables[0].Rows[0]["ErrorMsg"].ToString());
						return;
					}
					if (dsExcel.Tables[0].Rows[0][0].ToString() == "1")
					{
						HKMessageBox.Show("导入完成");
					}
				}
				else
				{
					HKMessageBox.Show("导入失败");
				}
			}
			else
			{
				return;
			}

		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Frees the components container only on an explicit dispose, before the base form
			// disposes the rest.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWMS_MaterialStoreCheckConfirm));
            this.HKToolImageList = new System.Windows.Forms.ImageList(this.components);
            this.pnlMaster = new DevExpress.XtraEditors.XtraScrollableControl();
            this.gluPrintTemplate = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lbl_PrintTemplate = new DevExpress.XtraEditors.LabelControl();
            this.plu_ProBillNo = new HK.Controls.PopupLookUpEdit();
            this.plu_CheckStatus = new HK.Controls.PopupLookUpEdit();
            this.lblCheckStatus = new System.Windows.Forms.Label();
            this.lklMSReSelect = new System.Windows.Forms.LinkLabel();
            this.lklMSCancleAll = new System.Windows.Forms.LinkLabel();
            this.lklSelectAll = new System.Windows.Forms.LinkLabel();
            this.plu_StockID = new HK.Controls.PopupLookUpEdit();
            this.lblStockName = new System.Windows.Forms.Label();
            this.lblProBillNo = new System.Windows.Forms.Label();
            this.dteBillDateE = new DevExpress.XtraEditors.DateEdit();
            this.lblBillDate = new System.Windows.Forms.Label();
            this.dteBillDateS = new DevExpress.XtraEditors.DateEdit();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.grdMaster = new DevExpress.XtraGrid.GridControl();
            this.gvMaster = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gvcFlag = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcBillNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcStockName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcBillDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcConfirmStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSourceBillNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSourceBillTypeID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSumQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdDetail = new DevExpress.XtraGrid.GridControl();
            this.gvDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gvcPersonnel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcStorerCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcMaterialID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcMaterialCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSizeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcStorerQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcDifQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.BtnExit = new DevExpress.XtraBars.BarLargeButtonItem();
            this.BtnSearch = new DevExpress.XtraBars.BarLargeButtonItem();
            this.BtnPost = new DevExpress.XtraBars.BarLargeButtonItem();
            this.BtnConfim = new DevExpress.XtraBars.BarLargeButtonItem();
            this.BtnHelp = new DevExpress.XtraBars.BarLargeButtonItem();
            this.btnPrint = new DevExpress.XtraBars.BarLargeButtonItem();
            this.btnprintperview = new DevExpress.XtraBars.BarLargeButtonItem();
            this.btnimportdetail = new DevExpress.XtraBars.BarLargeButtonItem();
            this.btnInsertReqBillNo = new DevExpress.XtraBars.BarLargeButtonItem();
            this.btnClearCheckDetail = new DevExpress.XtraBars.BarLargeButtonItem();
            this.btnExportDetail = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.BtnCancel = new DevExpress.XtraBars.BarLargeButtonItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.pnlMaster.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gluPrintTemplate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBillDateE.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBillDateE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBillDateS.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBillDateS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMaster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMaster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // HKToolImageList
            // 
            this.HKToolImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("HKToolImageList.ImageStream")));
            this.HKToolImageList.TransparentColor = System.Drawing.Color.Transparent;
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
            // pnlMaster
            // 
            this.pnlMaster.Controls.Add(this.gluPrintTemplate);
            this.pnlMaster.Controls.Add(this.lbl_PrintTemplate);
            this.pnlMaster.Controls.Add(this.plu_ProBillNo);
            this.pnlMaster.Controls.Add(this.plu_CheckStatus);
            this.pnlMaster.Controls.Add(this.lblCheckStatus);
            this.pnlMaster.Controls.Add(this.lklMSReSelect);
            this.pnlMaster.Controls.Add(this.lklMSCancleAll);
            this.pnlMaster.Controls.Add(this.lklSelectAll);
            this.pnlMaster.Controls.Add(this.plu_StockID);
            this.pnlMaster.Controls.Add(this.lblStockName);
            this.pnlMaster.Controls.Add(this.lblProBillNo);
            this.pnlMaster.Controls.Add(this.dteBillDateE);
            this.pnlMaster.Controls.Add(this.lblBillDate);
            this.pnlMaster.Controls.Add(this.dteBillDateS);
            this.pnlMaster.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMaster.Location = new System.Drawing.Point(0, 62);
            this.pnlMaster.Name = "pnlMaster";
            this.pnlMaster.Size = new System.Drawing.Size(979, 82);
            this.pnlMaster.TabIndex = 4;
            // 
            // gluPrintTemplate
            // 
            this.gluPrintTemplate.Location = new System.Drawing.Point(598, 7);
            this.gluPrintTemplate.Name = "gluPrintTemplate";
            this.gluPrintTemplate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gluPrintTemplate.Properties.NullText = "";
            this.gluPrintTemplate.Properties.View = this.gridLookUpEdit1View;
            this.gluPrintTemplate.Size = new System.Drawing.Size(167, 21);
            this.gluPrintTemplate.TabIndex = 1078;
            this.gluPrintTemplate.EditValueChanged += new System.EventHandler(this.gluPrintTemplate_EditValueChanged);
            // 
            // gridLookUpEdit1View
            // 
            this.gridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridLookUpEdit1View.Name = "gridLookUpEdit1View";
            this.gridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // lbl_PrintTemplate
            // 
            this.lbl_PrintTemplate.Location = new System.Drawing.Point(533, 10);
            this.lbl_PrintTemplate.Name = "lbl_PrintTemplate";
            this.lbl_PrintTemplate.Size = new System.Drawing.Size(48, 14);
            this.lbl_PrintTemplate.TabIndex = 1079;
            this.lbl_PrintTemplate.Text = "打印模板";
            // 
            // plu_ProBillNo
            // 
            this.plu_ProBillNo.BindCodeField = "";
            this.plu_ProBillNo.CodeFieldWidth = 0;
            this.plu_ProBillNo.ControlSelectType = "0";
            this.plu_ProBillNo.DataSource = null;
            this.plu_ProBillNo.DetailField = "";
            this.plu_ProBillNo.DisplayPanelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.plu_ProBillNo.FilterCondition = "";
            this.plu_ProBillNo.Location = new System.Drawing.Point(74, 8);
            this.plu_ProBillNo.MoreSelect = false;
            this.plu_ProBillNo.Name = "plu_ProBillNo";
            this.plu_ProBillNo.ReadOnly = false;
            this.plu_ProBillNo.RootTitle = "tree_root";
            this.plu_ProBillNo.ShowCodeField = false;
            this.plu_ProBillNo.Size = new System.Drawing.Size(180, 21);
            this.plu_ProBillNo.SubRecordField = "";
            this.plu_ProBillNo.TabIndex = 0;
            this.plu_ProBillNo.TextCodeReadOnly = true;
            this.plu_ProBillNo.TextReadOnly = true;
            // 
            // plu_CheckStatus
            // 
            this.plu_CheckStatus.BindCodeField = "";
            this.plu_CheckStatus.CodeFieldWidth = 0;
            this.plu_CheckStatus.ControlSelectType = "0";
            this.plu_CheckStatus.DataSource = null;
            this.plu_CheckStatus.DetailField = "";
            this.plu_CheckStatus.DisplayPanelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.plu_CheckStatus.FilterCondition = "";
            this.plu_CheckStatus.Location = new System.Drawing.Point(337, 35);
            this.plu_CheckStatus.MoreSelect = false;
            this.plu_CheckStatus.Name = "plu_CheckStatus";
            this.plu_CheckStatus.ReadOnly = false;
            this.plu_CheckStatus.RootTitle = "tree_root";
            this.plu_CheckStatus.ShowCodeField = false;
            this.plu_CheckStatus.Size = new System.Drawing.Size(180, 21);
            this.plu_CheckStatus.SubRecordField = "";
            this.plu_CheckStatus.TabIndex = 6;
            this.plu_CheckStatus.TextCodeReadOnly = true;
            this.plu_CheckStatus.TextReadOnly = true;
            // 
            // lblCheckStatus
            // 
            this.lblCheckStatus.AutoSize = true;
            this.lblCheckStatus.Location = new System.Drawing.Point(268, 39);
            this.lblCheckStatus.Name = "lblCheckStatus";
            this.lblCheckStatus.Size = new System.Drawing.Size(53, 12);
            this.lblCheckStatus.TabIndex = 483;
            this.lblCheckStatus.Text = "确认状态";
            // 
            // lklMSReSelect
            // 
            this.lklMSReSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lklMSReSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lklMSReSelect.ImageIndex = 4;
            this.lklMSReSelect.ImageList = this.imageList1;
            this.lklMSReSelect.Location = new System.Drawing.Point(69, 60);
            this.lklMSReSelect.Name = "lklMSReSelect";
            this.lklMSReSelect.Size = new System.Drawing.Size(51, 18);
            this.lklMSReSelect.TabIndex = 481;
            this.lklMSReSelect.TabStop = true;
            this.lklMSReSelect.Text = "反选";
            this.lklMSReSelect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lklMSCancleAll
            // 
            this.lklMSCancleAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lklMSCancleAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lklMSCancleAll.ImageIndex = 0;
            this.lklMSCancleAll.ImageList = this.imageList1;
            this.lklMSCancleAll.Location = new System.Drawing.Point(126, 60);
            this.lklMSCancleAll.Name = "lklMSCancleAll";
            this.lklMSCancleAll.Size = new System.Drawing.Size(51, 18);
            this.lklMSCancleAll.TabIndex = 480;
            this.lklMSCancleAll.TabStop = true;
            this.lklMSCancleAll.Text = "全清";
            this.lklMSCancleAll.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lklSelectAll
            // 
            this.lklSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lklSelectAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lklSelectAll.ImageIndex = 3;
            this.lklSelectAll.ImageList = this.imageList1;
            this.lklSelectAll.Location = new System.Drawing.Point(12, 60);
            this.lklSelectAll.Name = "lklSelectAll";
            this.lklSelectAll.Size = new System.Drawing.Size(51, 18);
            this.lklSelectAll.TabIndex = 479;
            this.lklSelectAll.TabStop = true;
            this.lklSelectAll.Text = "全选";
            this.lklSelectAll.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // plu_StockID
            // 
            this.plu_StockID.BindCodeField = "";
            this.plu_StockID.CodeFieldWidth = 0;
            this.plu_StockID.ControlSelectType = "0";
            this.plu_StockID.DataSource = null;
            this.plu_StockID.DetailField = "";
            this.plu_StockID.DisplayPanelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.plu_StockID.FilterCondition = "";
            this.plu_StockID.Location = new System.Drawing.Point(74, 35);
            this.plu_StockID.MoreSelect = false;
            this.plu_StockID.Name = "plu_StockID";
            this.plu_StockID.ReadOnly = false;
            this.plu_StockID.RootTitle = "tree_root";
            this.plu_StockID.ShowCodeField = false;
            this.plu_StockID.Size = new System.Drawing.Size(180, 21);
            this.plu_StockID.SubRecordField = "";
            this.plu_StockID.TabIndex = 5;
            this.plu_StockID.TextCodeReadOnly = true;
            this.plu_StockID.TextReadOnly = true;
            // 
            // lblStockName
            // 
            this.lblStockName.AutoSize = true;
            this.lblStockName.Location = new System.Drawing.Point(21, 39);
            this.lblStockName.Name = "lblStockName";
            this.lblStockName.Size = new System.Drawing.Size(29, 12);
            this.lblStockName.TabIndex = 313;
            this.lblStockName.Text = "仓库";
            // 
            // lblProBillNo
            // 
            this.lblProBillNo.AutoSize = true;
            this.lblProBillNo.BackColor = System.Drawing.Color.Transparent;
            this.lblProBillNo.ForeColor = System.Drawing.Color.Black;
            this.lblProBillNo.Location = new System.Drawing.Point(21, 12);
            this.lblProBillNo.Name = "lblProBillNo";
            this.lblProBillNo.Size = new System.Drawing.Size(41, 12);
            this.lblProBillNo.TabIndex = 205;
            this.lblProBillNo.Text = "波次号";
            // 
            // dteBillDateE
            // 
            this.dteBillDateE.EditValue = null;
            this.dteBillDateE.Location = new System.Drawing.Point(427, 8);
            this.dteBillDateE.Name = "dteBillDateE";
            this.dteBillDateE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteBillDateE.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteBillDateE.Size = new System.Drawing.Size(90, 21);
            this.dteBillDateE.TabIndex = 2;
            // 
            // lblBillDate
            // 
            this.lblBillDate.AutoSize = true;
            this.lblBillDate.BackColor = System.Drawing.Color.Transparent;
            this.lblBillDate.ForeColor = System.Drawing.Color.Black;
            this.lblBillDate.Location = new System.Drawing.Point(268, 12);
            this.lblBillDate.Name = "lblBillDate";
            this.lblBillDate.Size = new System.Drawing.Size(53, 12);
            this.lblBillDate.TabIndex = 204;
            this.lblBillDate.Text = "开单日期";
            // 
            // dteBillDateS
            // 
            this.dteBillDateS.EditValue = null;
            this.dteBillDateS.Location = new System.Drawing.Point(337, 8);
            this.dteBillDateS.Name = "dteBillDateS";
            this.dteBillDateS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteBillDateS.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteBillDateS.Size = new System.Drawing.Size(90, 21);
            this.dteBillDateS.TabIndex = 1;
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 144);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.grdMaster);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.Controls.Add(this.grdDetail);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(979, 385);
            this.splitContainerControl1.SplitterPosition = 651;
            this.splitContainerControl1.TabIndex = 10;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // grdMaster
            // 
            this.grdMaster.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdMaster.Location = new System.Drawing.Point(0, 0);
            this.grdMaster.MainView = this.gvMaster;
            this.grdMaster.MenuManager = this.barManager1;
            this.grdMaster.Name = "grdMaster";
            this.grdMaster.Size = new System.Drawing.Size(651, 385);
            this.grdMaster.TabIndex = 5;
            this.grdMaster.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvMaster});
            // 
            // gvMaster
            // 
            this.gvMaster.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gvcFlag,
            this.gvcBillNo,
            this.gvcStockName,
            this.gvcBillDate,
            this.gvcConfirmStatus,
            this.gvcSourceBillNo,
            this.gvcSourceBillTypeID,
            this.gvcSumQty});
            this.gvMaster.GridControl = this.grdMaster;
            this.gvMaster.Name = "gvMaster";
            this.gvMaster.OptionsView.ShowAutoFilterRow = true;
            this.gvMaster.OptionsView.ShowGroupPanel = false;
            // 
            // gvcFlag
            // 
            this.gvcFlag.Caption = "选择";
            this.gvcFlag.FieldName = "Flag";
            this.gvcFlag.Name = "gvcFlag";
            this.gvcFlag.Visible = true;
            this.gvcFlag.VisibleIndex = 0;
            this.gvcFlag.Width = 41;
            // 
            // gvcBillNo
            // 
            this.gvcBillNo.Caption = "波次号";
            this.gvcBillNo.FieldName = "BillNo";
            this.gvcBillNo.Name = "gvcBillNo";
            this.gvcBillNo.Visible = true;
            this.gvcBillNo.VisibleIndex = 1;
            this.gvcBillNo.Width = 47;
            // 
            // gvcStockName
            // 
            this.gvcStockName.Caption = "仓库";
            this.gvcStockName.FieldName = "StockName";
            this.gvcStockName.Name = "gvcStockName";
            this.gvcStockName.Visible = true;
            this.gvcStockName.VisibleIndex = 2;
            this.gvcStockName.Width = 47;
            // 
            // gvcBillDate
            // 
            this.gvcBillDate.Caption = "开单日期";
            this.gvcBillDate.FieldName = "BillDate";
            this.gvcBillDate.Name = "gvcBillDate";
            this.gvcBillDate.Visible = true;
            this.gvcBillDate.VisibleIndex = 3;
            this.gvcBillDate.Width = 62;
            // 
            // gvcConfirmStatus
            // 
            this.gvcConfirmStatus.Caption = "确认状态";
            this.gvcConfirmStatus.FieldName = "ConfirmStatus";
            this.gvcConfirmStatus.Name = "gvcConfirmStatus";
            this.gvcConfirmStatus.Visible = true;
            this.gvcConfirmStatus.VisibleIndex = 4;
            this.gvcConfirmStatus.Width = 79;
            // 
            // gvcSourceBillNo
            // 
            this.gvcSourceBillNo.Caption = "来源单号";
            this.gvcSourceBillNo.FieldName = "SourceBillNo";
            this.gvcSourceBillNo.Name = "gvcSourceBillNo";
            this.gvcSourceBillNo.Visible = true;
            this.gvcSourceBillNo.VisibleIndex = 5;
            this.gvcSourceBillNo.Width = 66;
            // 
            // gvcSourceBillTypeID
            // 
            this.gvcSourceBillTypeID.Caption = "来源单类型";
            this.gvcSourceBillTypeID.FieldName = "SourceBillTypeID";
            this.gvcSourceBillTypeID.Name = "gvcSourceBillTypeID";
            this.gvcSourceBillTypeID.Visible = true;
            this.gvcSourceBillTypeID.VisibleIndex = 6;
            // 
            // gvcSumQty
            // 
            this.gvcSumQty.Caption = "数量";
            this.gvcSumQty.FieldName = "Qty";
            this.gvcSumQty.Name = "gvcSumQty";
            this.gvcSumQty.Visible = true;
            this.gvcSumQty.VisibleIndex = 7;
            this.gvcSumQty.Width = 48;
            // 
            // grdDetail
            // 
            this.grdDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDetail.Location = new System.Drawing.Point(0, 0);
            this.grdDetail.MainView = this.gvDetail;
            this.grdDetail.MenuManager = this.barManager1;
            this.grdDetail.Name = "grdDetail";
            this.grdDetail.Size = new System.Drawing.Size(322, 385);
            this.grdDetail.TabIndex = 6;
            this.grdDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDetail});
            // 
            // gvDetail
            // 
            this.gvDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gvcPersonnel,
            this.gvcStorerCode,
            this.gvcMaterialID,
            this.gvcMaterialCode,
            this.gvcSizeName,
            this.gvcQty,
            this.gvcStorerQty,
            this.gvcDifQty});
            this.gvDetail.GridControl = this.grdDetail;
            this.gvDetail.Name = "gvDetail";
            this.gvDetail.OptionsView.ShowAutoFilterRow = true;
            this.gvDetail.OptionsView.ShowGroupPanel = false;
            // 
            // gvcPersonnel
            // 
            this.gvcPersonnel.Caption = "盘点职员";
            this.gvcPersonnel.FieldName = "PersonnelName";
            this.gvcPersonnel.Name = "gvcPersonnel";
            this.gvcPersonnel.Visible = true;
            this.gvcPersonnel.VisibleIndex = 0;
            // 
            // gvcStorerCode
            // 
            this.gvcStorerCode.Caption = "盘点储位";
            this.gvcStorerCode.FieldName = "StorerCode";
            this.gvcStorerCode.Name = "gvcStorerCode";
            this.gvcStorerCode.Visible = true;
            this.gvcStorerCode.VisibleIndex = 1;
            // 
            // gvcMaterialID
            // 
            this.gvcMaterialID.Caption = "货品ID";
            this.gvcMaterialID.FieldName = "MaterialID";
            this.gvcMaterialID.Name = "gvcMaterialID";
            this.gvcMaterialID.Visible = true;
            this.gvcMaterialID.VisibleIndex = 2;
            // 
            // gvcMaterialCode
            // 
            this.gvcMaterialCode.Caption = "货号";
            this.gvcMaterialCode.FieldName = "MaterialCode";
            this.gvcMaterialCode.Name = "gvcMaterialCode";
            this.gvcMaterialCode.Visible = true;
            this.gvcMaterialCode.VisibleIndex = 3;
            // 
            // gvcSizeName
            // 
            this.gvcSizeName.Caption = "尺码";
            this.gvcSizeName.FieldName = "SizeName";
            this.gvcSizeName.Name = "gvcSizeName";
            this.gvcSizeName.Visible = true;
            this.gvcSizeName.VisibleIndex = 4;
            // 
            // gvcQty
            // 
            this.gvcQty.Caption = "盘点数量";
            this.gvcQty.FieldName = "Qty";
            this.gvcQty.Name = "gvcQty";
            this.gvcQty.Visible = true;
            this.gvcQty.VisibleIndex = 5;
            // 
            // gvcStorerQty
            // 
            this.gvcStorerQty.Caption = "库存数量";
            this.gvcStorerQty.FieldName = "StorerQty";
            this.gvcStorerQty.Name = "gvcStorerQty";
            this.gvcStorerQty.Visible = true;
            this.gvcStorerQty.VisibleIndex = 6;
            // 
            // gvcDifQty
            // 
            this.gvcDifQty.Caption = "差异数量";
            this.gvcDifQty.FieldName = "DifQty";
            this.gvcDifQty.Name = "gvcDifQty";
            this.gvcDifQty.Visible = true;
            this.gvcDifQty.VisibleIndex = 7;
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Images = this.HKToolImageList;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.BtnExit,
            this.BtnSearch,
            this.BtnPost,
            this.BtnCancel,
            this.BtnConfim,
            this.BtnHelp,
            this.btnPrint,
            this.btnprintperview,
            this.btnimportdetail,
            this.btnInsertReqBillNo,
            this.btnClearCheckDetail,
            this.btnExportDetail});
            this.barManager1.MaxItemId = 18;
            // 
            // bar1
            // 
            this.bar1.BarName = "Custom 2";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.BtnExit),
            new DevExpress.XtraBars.LinkPersistInfo(this.BtnSearch, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.BtnPost, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.BtnConfim, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.BtnHelp, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPrint, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnprintperview, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnimportdetail, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnInsertReqBillNo, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnClearCheckDetail, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnExportDetail, true)});
            this.bar1.OptionsBar.AllowRename = true;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "Custom 2";
            // 
            // BtnExit
            // 
            this.BtnExit.Caption = "返回";
            this.BtnExit.Id = 6;
            this.BtnExit.ImageIndex = 0;
            this.BtnExit.Name = "BtnExit";
            this.BtnExit.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // BtnSearch
            // 
            this.BtnSearch.Caption = "查询";
            this.BtnSearch.Id = 7;
            this.BtnSearch.ImageIndex = 6;
            this.BtnSearch.Name = "BtnSearch";
            this.BtnSearch.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // BtnPost
            // 
            this.BtnPost.Caption = "确认盘点结果";
            this.BtnPost.Id = 8;
            this.BtnPost.ImageIndex = 12;
            this.BtnPost.Name = "BtnPost";
            this.BtnPost.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // BtnConfim
            // 
            this.BtnConfim.Caption = "更新储位库存";
            this.BtnConfim.Id = 10;
            this.BtnConfim.ImageIndex = 24;
            this.BtnConfim.Name = "BtnConfim";
            this.BtnConfim.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // BtnHelp
            // 
            this.BtnHelp.Caption = "帮助";
            this.BtnHelp.Id = 11;
            this.BtnHelp.ImageIndex = 20;
            this.BtnHelp.Name = "BtnHelp";
            this.BtnHelp.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnPrint
            // 
            this.btnPrint.Caption = "打印";
            this.btnPrint.Id = 12;
            this.btnPrint.ImageIndex = 8;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnprintperview
            // 
            this.btnprintperview.Caption = "打印预览";
            this.btnprintperview.Id = 13;
            this.btnprintperview.ImageIndex = 19;
            this.btnprintperview.Name = "btnprintperview";
            this.btnprintperview.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnimportdetail
            // 
            this.btnimportdetail.Caption = "盘点导入";
            this.btnimportdetail.Id = 14;
            this.btnimportdetail.ImageIndex = 17;
            this.btnimportdetail.Name = "btnimportdetail";
            this.btnimportdetail.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnInsertReqBillNo
            // 
            this.btnInsertReqBillNo.Caption = "产生调拨申请单";
            this.btnInsertReqBillNo.Id = 15;
            this.btnInsertReqBillNo.ImageIndex = 30;
            this.btnInsertReqBillNo.Name = "btnInsertReqBillNo";
            this.btnInsertReqBillNo.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnClearCheckDetail
            // 
            this.btnClearCheckDetail.Caption = "清除盘点结果";
            this.btnClearCheckDetail.Id = 16;
            this.btnClearCheckDetail.ImageIndex = 11;
            this.btnClearCheckDetail.Name = "btnClearCheckDetail";
            this.btnClearCheckDetail.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnExportDetail
            // 
            this.btnExportDetail.Caption = "导出数据";
            this.btnExportDetail.Id = 17;
            this.btnExportDetail.ImageIndex = 21;
            this.btnExportDetail.Name = "btnExportDetail";
            this.btnExportDetail.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(979, 62);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 529);
            this.barDockControlBottom.Size = new System.Drawing.Size(979, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 62);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 467);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(979, 62);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 467);
            // 
            // BtnCancel
            // 
            this.BtnCancel.Caption = "取消";
            this.BtnCancel.Id = 9;
            this.BtnCancel.ImageIndex = 13;
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "56-全消.ico");
            this.imageList1.Images.SetKeyName(1, "25-确定.ico");
            this.imageList1.Images.SetKeyName(2, "26-取消.ico");
            this.imageList1.Images.SetKeyName(3, "54-全选.ico");
            this.imageList1.Images.SetKeyName(4, "55-反选.ico");
            // 
            // bar2
            // 
            this.bar2.BarName = "Custom 2";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.BtnExit),
            new DevExpress.XtraBars.LinkPersistInfo(this.BtnSearch, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.BtnPost, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.BtnCancel),
            new DevExpress.XtraBars.LinkPersistInfo(this.BtnConfim, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.BtnHelp, true)});
            this.bar2.OptionsBar.AllowRename = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Custom 2";
            // 
            // FrmWMS_MaterialStoreCheckConfirm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(979, 529);
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.pnlMaster);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "FrmWMS_MaterialStoreCheckConfirm";
            this.Text = "盘点确认";
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.pnlMaster.ResumeLayout(false);
            this.pnlMaster.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gluPrintTemplate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBillDateE.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBillDateE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBillDateS.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBillDateS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdMaster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMaster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
