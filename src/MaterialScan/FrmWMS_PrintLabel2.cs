/*
 * Lists the boxes packed for picking waves in a modified-date range so their labels can be
 * reprinted, box-detail sheets printed, weight and size edited, a box deleted, and a weight read
 * from a serial scale. DataBind runs one SQL batch whose three result sets are the
 * wave/counterparty list, the boxes and the box contents; the last two are cached in dtBoxDetail
 * and dtmaterialDetail and filtered in memory as focus moves from the wave grid to the box grid to
 * the detail grid. MasterPositionChanged then copies the focused box into the edit panel and
 * records _boxID, which the weight updates and the delete use. Scale data reaches the UI thread
 * through Invoke, is normalised by ShowWeight and getNumberInfo, and is accepted by sureWeight
 * once the readings agree. Accepting a reading calls Init_SerialPort again, which stops receiving.
 * Printing and deleting act on the box rows whose Flag is 1.
 */
namespace FrmWMS.MaterialScan {
    using System;
    using System.Data;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;

    /// <summary>
    /// Inherits FrmWMS_Base, whose static helpers SetDefaultGridViewOption and isNull are used
    /// below.
    /// </summary>
    public class FrmWMS_PrintLabel2 : FrmWMS_Base {
        /// <summary>
        /// Holds the row currently being toggled inside CheckedAll. It is overwritten on every loop
        /// pass, so it has no meaning outside that loop.
        /// </summary>
        private DataRowView materialRow;
        private Panel panel1;
        private Panel panel2;
        public SimpleButton BtnExit;
        public SimpleButton BtnPrint;
        private Panel panel3;
        /// <summary>
        /// Module code passed to WMS_PrintData.PrintMaterialBoxUp when labels are printed.
        /// SetProjectBillNo can replace it, while PrintModuleCode keeps the value given at
        /// construction.
        /// </summary>
        private string billModuleCode = string.Empty;
        private string PrintModuleCode = string.Empty;
        private string ProBillNo = string.Empty;
        private string ProInRule = string.Empty;
        /// <summary>
        /// Copied from the SowingType column of the row chosen in SetProjectBillNo.
        /// </summary>
        private string PickSowingStorerType = "0";
        /// <summary>
        /// True when system parameter WM0013 is "1". Print then sends the same boxes a second time,
        /// using the BoxPrint2 printer and the second template.
        /// </summary>
        private bool isPrintSplit = false;
        /// <summary>
        /// Re-read from grdMaster.DataSource at the start of SelectData, Print and
        /// BtnDeleteBox_Click, so it always refers to the copy currently shown in the box grid.
        /// </summary>
        private DataTable dtMaster = null;
        private GridControl grdDetail;
        private GridView gvDetail;
        private TextEdit txtWaveBillNo;
        private TextEdit txtBoxCode;
        private Label lblBoxCode;
        private Label label4;
        private SimpleButton btnRefresh;
        private GridColumn gvcMaterialID;
        private GridColumn gvcMaterialCode;
        private GridColumn gvcMaterialShortName;
        private GridColumn gvcQty;
        private Panel panel4;
        private GridColumn gvcSizeName;
        private Label lblProBillNo;
        private Label label6;
        private Splitter splitter1;
        protected HyperLinkEdit LinkCSelect;
        protected HyperLinkEdit LinkUSelect;
        protected HyperLinkEdit LinkASelect;
        private Label lblSourceBill;
        private Label label2;
        public SimpleButton BtnPreview;
        private HK.Controls.PopupLookUpEdit pluSourceBillNo;
        public SimpleButton BtnPrintBoxDetail;
        public SimpleButton btnPreviewBoxDetail;
        private DevExpress.XtraEditors.TextEdit txtBoxWeight;
        public SimpleButton btnEditBox;
        private DevExpress.XtraEditors.TextEdit txtBoxNo;
        private Label lbl_BoxSize;
        private Label lbl_BoxWeight;
        private Label lbl_BoxNo;
        private Panel panel5;
        private GridControl grdMaster;
        private GridView gvMaster;
        private GridColumn gvcFlag;
        private GridColumn gvcBoxCode;
        /// <summary>
        /// Box contents result set (table index 2), filtered by BoxCode whenever the focused box
        /// changes.
        /// </summary>
        private DataTable dtmaterialDetail = null;
        /// <summary>
        /// Box result set (table index 1), filtered by ObjectValue, ObjectCode and WaveBillNo
        /// whenever the focused wave changes.
        /// </summary>
        private DataTable dtBoxDetail = null;
        private DevExpress.XtraEditors.LookUpEdit lueBoxSize;
        /// <summary>
        /// True while the edit panel is unlocked by btnEditBox. MasterPositionChanged sets it back
        /// to false whenever the focused box changes.
        /// </summary>
        private bool isEditBoxInfo = false;
        /// <summary>
        /// BoxID of the focused box. It is the key for both UPDATE statements on
        /// Wms_MaterialBoxMaster, and ClearData2 resets it to empty.
        /// </summary>
        private string _boxID = "";
        private string _boxCode = "";
        private DateEdit dteTaskDateS;
        private DateEdit dteTaskDateE;
        private Label lblTaskDate;
        private GridControl grdWave;
        private GridView gvWave;
        private GridColumn gvVendCustName;
        private GridColumn gvWaveBillNo;
        private GridColumn gvBoxWeight;
        private GridColumn gvBoxSize;
        private GridColumn gvVendCustCode;
        private GridColumn gvSowingStorer;
        private GridColumn gvType;
        /// <summary>
        /// Scale settings loaded by LoadParsFromFile. They stay empty unless the settings file
        /// enables the weighing device, and Init_SerialPort refuses to open the port while the port
        /// name or the baud rate is blank.
        /// </summary>
        private string ScaleModel = "";
        private string WeightPort = "";
        private string WeightPortBaudRate = "";
        /// <summary>
        /// Created lazily on the first Init_SerialPort call that gets past its checks. It is kept
        /// open across toggles and disposed only when the form closes.
        /// </summary>
        private System.IO.Ports.SerialPort serialport = null;
        /// <summary>
        /// Original lblStatus text, captured once when the port is created, so that the open and
        /// closed suffixes replace each other instead of piling up.
        /// </summary>
        private string _lblStatusText = "";
        /// <summary>
        /// Last raw frame and how many times in a row it repeated. The decimal overload of
        /// sureWeight uses these to wait for a steady reading, and Init_SerialPort resets both
        /// whenever receiving starts.
        /// </summary>
        private string _recData = "";
        private int _repeatTimes = 0;
        /// <summary>
        /// Toggle flag for weighing. While it is false, incoming bytes are still read but thrown
        /// away.
        /// </summary>
        private bool _isReceiving = false;
        private Panel panel6;
        public SimpleButton BtnDeleteBox;
        /// <summary>
        /// Signature used with Control.Invoke to pass received serial text from the port's event
        /// thread to ShowWeight on the UI thread.
        /// </summary>
        private delegate void ShowDelegate(string dataReceived);
        /// <summary>
        /// Key/value settings read from the print settings XML file. Rows are looked up by KeyCode
        /// and the value is read from KeyValue.
        /// </summary>
        private DataTable MagSetTable = new DataTable("MagSetTable");
        /// <summary>
        /// Set while the string overload of sureWeight is checking one batch of readings.
        /// Init_SerialPort clears it on entry.
        /// </summary>
        private bool isLock = false;
        private CheckBox chkWeight;
        private CheckBox chkAutoPtrint;
        private Label lblStatus;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Opens with both date bounds on the server's current date and does not query, so the
        /// grids stay empty until a refresh or a scan.
        /// </summary>
        public FrmWMS_PrintLabel2() {
            InitializeComponent();

            // The module code has to be assigned before InitControl, which chooses captions,
            // buttons and the project-bill source from it.
            this.billModuleCode = "WMS_MaterialBoxUp";
            this.PrintModuleCode = "WMS_MaterialBoxUp";
            this.InitLanuage();
            this.InitControl();

            this.dteTaskDateS.EditValue = FacPUB.SysParam.StaticServerShortDate;
            this.dteTaskDateE.EditValue = FacPUB.SysParam.StaticServerShortDate;

            this.gvWave.FocusedRowChanged += new FocusedRowChangedEventHandler(this.gvWave_FocusedRowChanged);
            this.gvMaster.FocusedRowChanged += new FocusedRowChangedEventHandler(this.gvMaster_FocusedRowChanged);
            this.label2.Visible = false;
            // Applies the shared mask helper to the weight box with the arguments 2, 1 and 0.
            CommonCls.HKControlSet.SetMaskProperty(this.txtBoxWeight, 2, 1, 0);
        }


        /// <summary>
        /// Same setup for a caller-supplied module code, but the start date is seven days back and
        /// DataBind runs immediately. For example, if the server date is the 10th, boxes modified
        /// from the 3rd through the end of the 10th are shown.
        /// </summary>
        public FrmWMS_PrintLabel2(string ModuleCode) {
            InitializeComponent();

            this.billModuleCode = ModuleCode;
            this.PrintModuleCode = ModuleCode;
            this.InitLanuage();
            this.InitControl();

            this.dteTaskDateS.EditValue = FacPUB.SysParam.StaticServerShortDate.AddDays(-7);
            this.dteTaskDateE.EditValue = FacPUB.SysParam.StaticServerShortDate;

            this.gvWave.FocusedRowChanged += new FocusedRowChangedEventHandler(this.gvWave_FocusedRowChanged);
            this.gvMaster.FocusedRowChanged += new FocusedRowChangedEventHandler(this.gvMaster_FocusedRowChanged);
            this.label2.Visible = false;
            CommonCls.HKControlSet.SetMaskProperty(this.txtBoxWeight, 2, 1, 0);
            this.DataBind();
        }

        /// <summary>
        /// Rebuilds all three grids from the database. The wave filter, the box-code filter and the
        /// date range go into the SQL, the counterparty lookup is applied in memory as a RowFilter,
        /// and the first focused wave and box are then drilled into just as the focus handlers do.
        /// </summary>
        private void DataBind() {
            string strCondition = "";
            if (CommonCls.Extension.IsNotEmpty(this.txtWaveBillNo.Text)) {
                strCondition = strCondition + " and A.WaveBillNo = '" + FrmWMSPublic.SF(this.txtWaveBillNo.Text.Trim()) + "'";
            }
            if (CommonCls.Extension.IsNotEmpty(this.txtBoxCode.Text)) {
                strCondition = " and B.BoxCode = '" + FrmWMSPublic.SF(this.txtBoxCode.Text.Trim()) + "'";
            }
            if (this.dteTaskDateS.EditValue == null) {
                CommonCls.HKMessageBox.Show("请选择复核日期", "操作提示");
            }
            if (this.dteTaskDateE.EditValue == null) {
                CommonCls.HKMessageBox.Show("请选择复核日期", "操作提示");
            }
            // The batch fills temp table #Result and then returns three result sets in a fixed
            // order: distinct wave/counterparty/sowing-location rows, distinct boxes with Flag
            // preset to 1 (so every box starts checked), and box contents joined to size names.
            // The end bound is the end editor's text plus 23:59:59, so boxes modified at any time
            // on the end day are included.
            string strSQL = string.Format(@"SELECT C.ObjectValue,C.ObjectCode, c.ExchangeObject,a.WaveBillNo,a.MaterialID,a.MaterialCode,a.MaterialShortName,a.SizeID,a.Qty,b.BoxCode,b.BoxID,
                                         b.BoxWeight,b.BoxSize,a.SowingStorerID ,CASE WHEN	D.SowingType = '0' THEN '来源单' ELSE '往来单位'END  PickType INTO #Result
                                         FROM dbo.Wms_MaterialBoxDetail A 
                                         INNER JOIN dbo.Wms_MaterialBoxMaster B
                                         ON B.BoxID = A.BoxID AND B.CompanyID = A.CompanyID
										 INNER JOIN Wms_PickTaskMaster D ON D.BillNo = A.WaveBillNo AND  D.CompanyID = A.CompanyID
                                         LEFT JOIN dbo.vwWMS_OutBill C ON  C.CompanyID = A.CompanyID AND C.StockID = B.StockID AND c.BillNo = a.SourceBillNo AND c.BillTypeID = a.SourceBillTypeID
                                         WHERE A.CompanyID = '{0}' AND A.BoxType = '3' {1} AND B.ModifyDTM >= '{2}' AND B.ModifyDTM <= '{3}'
                                         
                                         
										 SELECT DISTINCT  WaveBillNo,ObjectValue ,ObjectCode,VendCustName VendCustName,SowingStorerID,StorerCode,PickType FROM  (SELECT   WaveBillNo,ObjectValue ,ObjectCode,ExchangeObject VendCustName,SowingStorerID,PickType,b.StorerCode  FROM #Result a
										 INNER JOIN dbo.Wms_Bas_Storer b ON a.SowingStorerID = b.StorerID) c 
                                         SELECT  DISTINCT 1 Flag,BoxID,WaveBillNo,BoxCode,ObjectValue,ObjectCode,BoxWeight,BoxSize as BoxSizeName FROM #Result 
                                        
                                       
                                         SELECT A.BoxCode, A.MaterialID,A.MaterialCode,A.MaterialShortName,A.Qty,B.SizeName FROM 
                                         #Result A INNER JOIN dbo.SD_Mat_Size B ON  B.SizeID = A.SizeID
                                        ", new object[] { FacPUB.SysParam.Company, strCondition, WMS_ScanParam.SF(Convert.ToString(this.dteTaskDateS.EditValue)), WMS_ScanParam.SF(this.dteTaskDateE.Text.ToString()) + " 23:59:59" });


            System.Data.DataSet set1 = FacPUB.Wordbook.ExecutQueryForDS(strSQL);
            // All three result sets are needed because the code below indexes Tables[0] to
            // Tables[2] directly.
            if ((set1 != null) && (set1.Tables.Count >= 3)) {
                this.dtBoxDetail = set1.Tables[1];
                this.dtmaterialDetail = set1.Tables[2];
                string filter = "";
                // With a counterparty picked, only waves whose ObjectValue and ObjectCode match
                // the lookup's ID and code stay visible. With none picked, the empty filter shows
                // every wave.
                if (CommonCls.Extension.IsNotEmpty(pluSourceBillNo.IDValue)) {
                    filter = "  ObjectValue = '" + this.pluSourceBillNo.IDValue + "' and ObjectCode = '" + this.pluSourceBillNo.CodeValue + "'";
                }
                set1.Tables[0].DefaultView.RowFilter = filter;
                if (set1.Tables[0] != null && set1.Tables[0].Rows.Count > 0) {
                    this.grdWave.DataSource = set1.Tables[0];
                }
                // Counts the filtered view rather than the table, so a counterparty filter that
                // matches nothing falls through to ClearData2 and empties every grid.
                if ((set1.Tables[0].DefaultView != null) && (set1.Tables[0].DefaultView.Count > 0)) {
                    try {
                        DataRowView view = (DataRowView)this.gvWave.GetFocusedRow();
                        if (view != null) {
                            if (this.dtBoxDetail != null && this.dtBoxDetail.Rows.Count > 0) {

                                // CopyToDataTable throws on an empty sequence, so it is called
                                // only when rows matched. The copy gives the box grid its own
                                // table, which means checkbox changes live only in that copy and
                                // are lost on the next wave change or refresh.
                                DataRow[] rows = this.dtBoxDetail.Select("ObjectValue = '" + view["ObjectValue"].ToString() + "' and ObjectCode = '" + view["ObjectCode"].ToString() + "' and WaveBillNo = '" + view["WaveBillNo"].ToString() + "'");

                                if (rows.Length != 0) {
                                    this.grdMaster.DataSource = rows.CopyToDataTable();
                                }
                            }
                            if (this.grdMaster.DataSource != null) {
                                DataRow dr = this.gvMaster.GetFocusedDataRow();

                                if (dr != null) {
                                    if (this.dtmaterialDetail != null && this.dtmaterialDetail.Rows.Count > 0) {
                                        DataRow[] rows = this.dtmaterialDetail.Select("BoxCode = '" + dr["BoxCode"].ToString() + "'");

                                        if (rows.Length != 0) {
                                            this.grdDetail.DataSource = rows.CopyToDataTable();
                                        }
                                    }
                                    // Loads the focused box into the edit panel and puts the panel
                                    // back into read-only mode.
                                    this.MasterPositionChanged(dr);
                                }
                            }
                        }
                    } catch {
                    }
                } else {
                    this.ClearData2();
                }
            }
        }
        /// <summary>
        /// Empties the three grids and the box edit panel. The weight box is set to 0.00 rather
        /// than blank so it still holds a number.
        /// </summary>
        private void ClearData2() {
            this.grdWave.DataSource = null;
            this.grdMaster.DataSource = null;
            this.grdDetail.DataSource = null;
            this._boxID = "";
            this.txtBoxNo.Text = "";
            this.txtBoxWeight.Text = "0.00";
            this.lueBoxSize.EditValue = "";
        }

        /// <summary>
        /// Negative row handles, such as group or new-item rows, are ignored. For a data row the
        /// boxes of that wave and counterparty are shown, then the contents of whichever box ends
        /// up focused, and any exception is swallowed.
        /// </summary>
        private void gvWave_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e) {
            if (e == null || e.FocusedRowHandle < 0)
                return;
            try {
                DataRow view = this.gvWave.GetDataRow(e.FocusedRowHandle);
                if (view != null) {
                    if (this.dtBoxDetail != null && this.dtBoxDetail.Rows.Count > 0) {
                        DataRow[] ss = this.dtBoxDetail.Select("ObjectValue = '" + view["ObjectValue"].ToString() + "' and ObjectCode = '" + view["ObjectCode"].ToString() + "' and WaveBillNo = '" + view["WaveBillNo"].ToString() + "'");

                        if (ss.Length != 0) {
                            this.grdMaster.DataSource = ss.CopyToDataTable();
                        }
                    }
                    if (this.grdMaster.DataSource != null) {
                        DataRow dr = this.gvMaster.GetFocusedDataRow();

                        if (dr != null) {
                            if (this.dtmaterialDetail != null && this.dtmaterialDetail.Rows.Count > 0) {
                                DataRow[] rows = this.dtmaterialDetail.Select("BoxCode = '" + dr["BoxCode"].ToString() + "'");

                                if (rows.Length != 0) {
                                    this.grdDetail.DataSource = rows.CopyToDataTable();
                                }
                            }
                            this.MasterPositionChanged(dr);
                        }
                    }
                }
            } catch {

            }
        }

        /// <summary>
        /// Shows the contents of the newly focused box and loads it into the edit panel. The
        /// contents grid is replaced only when the box has at least one content row.
        /// </summary>
        private void gvMaster_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e) {
            if (e == null || e.FocusedRowHandle < 0)
                return;
            try {
                DataRow view = this.gvMaster.GetDataRow(e.FocusedRowHandle);
                if (view != null) {

                    if (this.dtmaterialDetail != null && this.dtmaterialDetail.Rows.Count > 0) {


                        DataRow[] rows = this.dtmaterialDetail.Select("BoxCode = '" + view["BoxCode"].ToString() + "'");

                        if (rows.Length != 0) {
                            this.grdDetail.DataSource = rows.CopyToDataTable();
                        }
                    }
                    this.MasterPositionChanged(view);
                }
            } catch {
            }
        }
        /// <summary>
        /// Sets captions from the resource lookups. The key names appended in brackets match the
        /// shortcuts handled in Form_KeyDown.
        /// </summary>
        private void InitLanuage() {
            this.Text = FrmWMS_GetRes.GetInfo("WMS_MaterialRec9");
            this.lblProBillNo.Text = FrmWMS_GetRes.GetInfo("TitleWaveNo");
            this.lblBoxCode.Text = FrmWMS_GetRes.GetInfo("PrintLabel2");
            this.gvcFlag.Caption = FrmWMS_GetRes.GetInfo("PrintLabel3");
            this.gvcBoxCode.Caption = FrmWMS_GetRes.GetInfo("PrintLabel2");
            this.btnRefresh.Text = FrmWMS_GetRes.GetInfo("btnRefresh") + "(F5)";
            this.BtnExit.Text = FrmWMS_GetRes.GetInfo("btnExit") + "(Esc)";
            this.BtnPrint.Text = FrmWMS_GetRes.GetInfo("PrintLabel4") + "(F12)";
            this.BtnPreview.Text = FrmWMS_GetRes.GetInfo("PrintLabel5") + "(F11)";
            this.gvcMaterialID.Caption = FrmWMS_GetRes.GetInfo("MaterialID");
            this.gvcMaterialCode.Caption = FrmWMS_GetRes.GetInfo("MaterialCode");
            this.gvcMaterialShortName.Caption = FrmWMS_GetRes.GetInfo("MaterialShortName");
            this.gvcSizeName.Caption = FrmWMS_GetRes.GetInfo("MaterialSizeCode");
            this.gvcQty.Caption = FrmWMS_GetRes.GetInfo("MaterialQty");
            this.LinkASelect.Text = FrmPUB.FrmGetRes.GetInfo("SelectCardASe1") + "(A)";
            this.LinkCSelect.Text = FrmPUB.FrmGetRes.GetInfo("SelectCardCSe1") + "(C)";
            this.LinkUSelect.Text = FrmPUB.FrmGetRes.GetInfo("SelectCardUSe1") + "(U)";
        }
        /// <summary>
        /// Loads the scale settings, wires events and grid options, and fills the box-size list.
        /// LoadParsFromFile must run first because it may make the weight box read-only, and that
        /// read-only state is what allows Init_SerialPort to open the port.
        /// </summary>
        private void InitControl() {
            this.LoadParsFromFile();

            this.isPrintSplit = "1" == CommonCls.Common.GetParameter("WM0013");
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_KeyDown);
            //页面关闭时释放电子秤端口
            this.FormClosed += new FormClosedEventHandler(this.FrmWMS_PrintLabel2_FormClosed);
            this.BtnPrint.Click += new EventHandler(this.BtnPrint_Click);
            this.BtnExit.Click += new EventHandler(this.BtnExit_Click);
            this.txtBoxCode.KeyDown += new KeyEventHandler(this.txtBoxCode_KeyDown);
            // Maps the check box to the integers 0 and 1 so Flag keeps its numeric type and the
            // Select("Flag = 1") calls in Print and BtnDeleteBox_Click keep working.
            if (this.gvMaster.Columns["Flag"] != null) {
                DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit item = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
                item.ValueUnchecked = 0;
                item.ValueChecked = 1;
                this.gvMaster.Columns["Flag"].ColumnEdit = item;
            }
            this.gvMaster.CellValueChanging += new CellValueChangedEventHandler(this.gvMaster_CellValueChanging);
            this.BtnPrintBoxDetail.Visible = false;
            this.btnPreviewBoxDetail.Visible = false;
            DataTable projectBill;
            // For the WMS_MaterialBoxUp module the box-detail print and preview buttons are shown
            // and the print captions are replaced. Every other module keeps them hidden.
            if (this.billModuleCode.ToUpper() == "WMS_MaterialBoxUp".ToUpper()) {
                projectBill = WMS_ScanParam.GetProjectBill(this.billModuleCode + "_P", WMS_ScanParam.PersonnelID);
                this.BtnPrintBoxDetail.Visible = true;
                this.btnPreviewBoxDetail.Visible = true;
                this.BtnPrint.Text = FrmWMS_GetRes.GetInfo("PrintLabel12") + "(F12)";
                this.BtnPreview.Text = FrmWMS_GetRes.GetInfo("PrintLabel11") + "(F11)";
                this.btnPreviewBoxDetail.Text = FrmWMS_GetRes.GetInfo("PrintLabel13") + "(F9)";
                this.BtnPrintBoxDetail.Text = FrmWMS_GetRes.GetInfo("PrintLabel14") + "(F10)";
            } else {
                projectBill = WMS_ScanParam.GetProjectBill(this.billModuleCode, WMS_ScanParam.PersonnelID);
            }
            FrmWMS_Base.SetDefaultGridViewOption(this.gvWave);
            FrmWMS_Base.SetDefaultGridViewOption(this.gvDetail);
            this.gvBoxWeight.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gvBoxWeight.DisplayFormat.FormatString = "{0:n2}";
            if (this.gvMaster.Columns["ObjectCode"] != null && this.gvMaster.Columns["VendCustName"] != null) {
                this.gvMaster.Columns["ObjectCode"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;

                this.gvMaster.Columns["ObjectCode"].SummaryItem.DisplayFormat = FrmPUB.FrmGetRes.GetInfo("RowCount");

                this.gvMaster.Columns["VendCustName"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;

                this.gvMaster.Columns["VendCustName"].SummaryItem.DisplayFormat = "{0:n0}";
            }
            this.gvMaster.OptionsView.ColumnAutoWidth = false;
            this.gvMaster.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gvMaster.OptionsView.ShowGroupPanel = false;
            this.gvMaster.OptionsMenu.EnableColumnMenu = false;
            this.gvMaster.OptionsCustomization.AllowSort = false;
            this.gvMaster.OptionsView.ShowFooter = true;
            this.gvMaster.OptionsNavigation.EnterMoveNextColumn = true;
            this.gvMaster.OptionsCustomization.AllowFilter = false;
            this.gvMaster.OptionsBehavior.Editable = true;
            // The footer shows a row-count label under the check column and the number of boxes
            // under BoxCode.
            if (this.gvMaster.Columns["Flag"] != null && this.gvMaster.Columns["BoxCode"] != null) {
                this.gvMaster.Columns["Flag"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;

                this.gvMaster.Columns["Flag"].SummaryItem.DisplayFormat = FrmPUB.FrmGetRes.GetInfo("RowCount");

                this.gvMaster.Columns["BoxCode"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;

                this.gvMaster.Columns["BoxCode"].SummaryItem.DisplayFormat = "{0:n0}";
            }
            this.gvcQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gvcQty.DisplayFormat.FormatString = "{0:n0}";
            this.LinkASelect.OpenLink += new OpenLinkEventHandler(this.LinkASelect_OpenLink);
            this.LinkUSelect.OpenLink += new OpenLinkEventHandler(this.LinkUSelect_OpenLink);
            this.LinkCSelect.OpenLink += new OpenLinkEventHandler(this.LinkCSelect_OpenLink);
            this.grdMaster.DoubleClick += new EventHandler(this.grdMaster_DoubleClick);
            InitSourceBillNo();
            this.BtnPreview.Click += new EventHandler(this.BtnPreview_Click);

            if (this.gvDetail.Columns["Qty"] != null) {
                this.gvDetail.Columns["Qty"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;

                this.gvDetail.Columns["Qty"].SummaryItem.DisplayFormat = "{0:n0}";
            }

            this.BtnPrintBoxDetail.Click += new EventHandler(this.BtnPrintBoxDetail_Click);
            this.btnPreviewBoxDetail.Click += new EventHandler(this.btnPreviewBoxDetail_Click);
            // The box-size list uses BoxSizeName as both display and value, so
            // lueBoxSize.EditValue is the name string. That string is what MasterPositionChanged
            // assigns and what the UPDATEs write into BoxSize.
            string strSQL = string.Format("SELECT BoxSizeName  From Wms_Bas_BoxSize Where  CompanyID = '{0}'", FacPUB.SysParam.Company);
            this.lueBoxSize.Properties.DataSource = FacPUB.Wordbook.ExecutQuery(strSQL);
            LookUpColumnInfo colum = new LookUpColumnInfo("BoxSizeName");
            this.lueBoxSize.Properties.ShowHeader = false;
            this.lueBoxSize.Properties.DisplayMember = "BoxSizeName";
            this.lueBoxSize.Properties.ValueMember = "BoxSizeName";
            this.lueBoxSize.Properties.Columns.Add(colum);
        }
        /// <summary>
        /// Fills the counterparty lookup from three sources joined by UNION: customers, stocks
        /// other than code OOSS, and objects, sorted by the source number 1 to 3. DataBind matches
        /// the lookup's ID against ObjectValue and its code against ObjectCode.
        /// </summary>
        private void InitSourceBillNo() {
            //往来单位数据
            DataTable sourceBillNoDt = FacPUB.Wordbook.ExecutQuery(string.Format(@"SELECT VendCustID,VendCustCode,ShortName FROM (
SELECT 1AS id,  VendCustID,VendCustCode,ShortName FROM vwSD_CustomerManerage WHERE CompanyID = '{0}'
UNION
SELECT 2 AS id, StockID VendCustID, StockCode VendCustCode, StockName ShortName FROM Bas_Stock WHERE CompanyID = '{0}' AND StockCode <> 'OOSS'
UNION
SELECT 3 AS id, ObjectValue VendCustID, ObjectValueCode VendCustCode, ObjectValueName ShortName FROM vwWMS_Object WHERE CompanyID = '{0}') a
ORDER BY  id", FacPUB.SysParam.Company));

            pluSourceBillNo.DataModuleCode = "";
            pluSourceBillNo.DataFilter = "";
            pluSourceBillNo.Caption = "";
            pluSourceBillNo.SplitSymbol = ";";
            pluSourceBillNo.ColumnWidthList = "100;100";
            pluSourceBillNo.ShowFieldList = "VendCustCode;ShortName";
            pluSourceBillNo.ShowTitleList = "往来单位代码;往来单位名称";
            // The data source is assigned only when rows came back, so an empty query leaves any
            // earlier source in place.
            if (sourceBillNoDt != null && sourceBillNoDt.Rows.Count > 0) {
                pluSourceBillNo.DataSource = sourceBillNoDt;
            }
            pluSourceBillNo.IDField = "VendCustID";
            pluSourceBillNo.CodeField = "VendCustCode";
            pluSourceBillNo.NameField = "ShortName";
            pluSourceBillNo.MoreSelect = false;
            pluSourceBillNo.ShowCodeField = true;
            pluSourceBillNo.ControlSelectType = "0";
            pluSourceBillNo.IsAppendCaption = false;
            pluSourceBillNo.Active();
        }
        private void btnPreviewBoxDetail_Click(object sender, EventArgs e) {
            printBoxDetail(2);
        }
        private void BtnPrintBoxDetail_Click(object sender, EventArgs e) {
            printBoxDetail(1);
        }

        /// <summary>
        /// Type 1 prints and type 2 previews, as the two button handlers pass them. It hands the
        /// focused wave's WaveBillNo and SowingStorerID to WMS_PrintData under the
        /// WMS_MaterialBoxUpDetailPrint code. After type 1 the filters and grids are cleared even
        /// when no wave was focused.
        /// </summary>
        private void printBoxDetail(int type) {
            DataRowView LR = (DataRowView)this.gvWave.GetFocusedRow();
            if (LR != null) {
                WMS_PrintData data = new WMS_PrintData("WMS_MaterialBoxUpDetailPrint", type, new string[] { LR["WaveBillNo"].ToString(), LR["SowingStorerID"].ToString() });
            }
            if (type == 1) {
                this.ClearData();
            }
        }
        /// <summary>
        /// Puts focus on the box-code box once the form is visible, so scanned codes and Enter go
        /// straight to txtBoxCode_KeyDown.
        /// </summary>
        protected override void OnShown(EventArgs e) {
            base.OnShown(e);
            this.txtBoxCode.Focus();
        }
        private void gvMaster_CellValueChanging(object sender, CellValueChangedEventArgs e) {
        }
        protected virtual void LinkASelect_OpenLink(object sender, OpenLinkEventArgs e) {
            SelectData(1);
        }
        protected virtual void LinkUSelect_OpenLink(object sender, OpenLinkEventArgs e) {
            SelectData(2);
        }
        protected virtual void LinkCSelect_OpenLink(object sender, OpenLinkEventArgs e) {
            SelectData(0);
        }
        /// <summary>
        /// 1 checks every visible box, 0 unchecks every one, and 2 inverts each one. It works on
        /// the grid table's DefaultView, and each edited row is committed with EndEdit so Select
        /// sees the new Flag values.
        /// </summary>
        private void SelectData(int _type) {
            this.dtMaster = this.grdMaster.DataSource as DataTable;
            if (this.dtMaster != null && this.dtMaster.DefaultView.Count > 0 && this.gvMaster.RowCount > 0) {
                for (int i = 0; i < this.dtMaster.DefaultView.Count; i++) {
                    if (_type != 2) {
                        if (Convert.ToInt32(this.dtMaster.DefaultView[i]["Flag"].ToString()) != _type) {
                            this.dtMaster.DefaultView[i]["Flag"] = _type;
                            this.dtMaster.DefaultView[i].EndEdit();
                        }
                    } else {
                        if (Convert.ToInt32(this.dtMaster.DefaultView[i]["Flag"].ToString()) == 0) {
                            this.dtMaster.DefaultView[i]["Flag"] = 1;
                        } else {
                            this.dtMaster.DefaultView[i]["Flag"] = 0;
                        }
                        this.dtMaster.DefaultView[i].EndEdit();
                    }
                }
            }
        }
        private void gluProBillNo_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                this.txtBoxCode.Focus();
            }
        }
        /// <summary>
        /// Cancel, Immediate and button-click closes are ignored. Otherwise the chosen key value is
        /// converted to a data-source index and then to a view row handle before the row is read.
        /// </summary>
        private void gluProBillNo_CloseUp(object sender, CloseUpEventArgs e) {
            if (e.CloseMode == PopupCloseMode.Cancel || e.CloseMode == PopupCloseMode.Immediate)
                return;
            if (e.CloseMode == PopupCloseMode.ButtonClick)
                return;

            if (e != null && e.Value != null && e.Value.ToString() != string.Empty) {
                GridLookUpEdit lookup = sender as GridLookUpEdit;

                int rowindex = lookup.Properties.View.GetRowHandle(lookup.Properties.GetIndexByKeyValue(e.Value));

                DataRow dr = lookup.Properties.View.GetDataRow(rowindex);

                if (dr != null) {
                    this.SetProjectBillNo(dr);
                }
            }
        }
        /// <summary>
        /// Remembers the chosen bill's BillNo and InRule, clears the counterparty lookup text and
        /// reloads its list.
        /// </summary>
        private void SetProjectBillNo(DataRow dr) {
            if (dr != null) {
                this.ProBillNo = dr["BillNo"].ToString();
                this.ProInRule = dr["InRule"].ToString();
                this.pluSourceBillNo.IdTextEdit.Text = "";
                this.pluSourceBillNo.CodeTextEdit.Text = "";
                this.pluSourceBillNo.NameTextEdit.Text = "";
                // The check uses PrintModuleCode, which only the constructors set, but it changes
                // billModuleCode, which is the code Print passes on when labels are printed.
                if (this.PrintModuleCode.ToUpper() == "WMS_MaterialBoxUp".ToUpper()) {
                    this.PickSowingStorerType = dr["SowingType"].ToString();
                    if (this.PickSowingStorerType == "1") {
                        this.billModuleCode = "WMS_MaterialBoxUp_Cust";
                        this.lblSourceBill.Text = FrmWMS_GetRes.GetInfo("WMS_MaterialBoxUp42");
                    } else {
                        this.billModuleCode = "WMS_MaterialBoxUp_Cust";
                        this.lblSourceBill.Text = FrmWMS_GetRes.GetInfo("WMS_MaterialBoxUp42");
                    }
                }
                InitSourceBillNo();
            }
        }
        private void btnRefresh_Click(object sender, EventArgs e) {
            DataBind();
        }

        /// <summary>
        /// The box fields are cleared before being refilled, so a null row leaves _boxID empty. The
        /// panel always returns to read-only view mode, which throws away any unsaved edit when the
        /// focused box changes. The box number stays read-only in every mode, so the UPDATEs write
        /// the code back unchanged.
        /// </summary>
        protected void MasterPositionChanged(DataRow dr) {
            this._boxID = string.Empty;
            this._boxCode = string.Empty;
            if (dr != null) {
                this._boxID = dr["BoxID"].ToString();
                this._boxCode = dr["BoxCode"].ToString();


                string BoxNO = dr["BoxCode"].ToString();
                string BoxWeight = dr["BoxWeight"].ToString();
                string BoxSize = dr["BoxSizeName"].ToString();

                this.txtBoxNo.Text = BoxNO;
                this.txtBoxWeight.Text = BoxWeight;
                this.lueBoxSize.EditValue = BoxSize;
            }
            this.isEditBoxInfo = false;
            this.btnEditBox.Text = "修改";
            this.txtBoxNo.Properties.ReadOnly = true;
            this.txtBoxWeight.Properties.ReadOnly = true;
            this.lueBoxSize.Properties.ReadOnly = true;
        }
        /// <summary>
        /// Shared by the box-code box and, through the designer, the weight box. Only Enter in the
        /// box-code box reloads the grids. With automatic weighing checked, scanning a box opens
        /// the scale: Init_SerialPort resets the weight to 0.00, so the UPDATE below is skipped,
        /// and the reading arrives later through sureWeight. Pressing Enter in the weight box makes
        /// it writable first, so Init_SerialPort returns at once and a weight above zero, whether
        /// typed or filled by the scale, is saved for _boxID.
        /// </summary>
        private void txtBoxCode_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                //箱重量框回车只保存重量,不重新加载箱号
                if (sender == this.txtBoxCode) {
                    this.DataBind();
                }

                if (chkWeight.Checked) {
                    //扫描箱号时打开电子秤;箱重量框回车时不再打开
                    txtBoxWeight.Properties.ReadOnly = sender == this.txtBoxCode;
                    Init_SerialPort();

                    if (ToDouble(this.txtBoxWeight.Text) > 0) {
                        if (this.dtBoxDetail != null) {
                            string strSql = @"UPDATE a
SET    a.BoxWeight = '{0}', a.BoxSize = '{1}',a.BoxCode = '{2}'
FROM   Wms_MaterialBoxMaster a
WHERE  a.CompanyID = '{3}'
AND    a.BoxID = '{4}'
";
                            FacPUB.Wordbook.ExecutSql(string.Format(strSql, WMS_ScanParam.SF(this.txtBoxWeight.Text), WMS_ScanParam.SF(Convert.ToString(this.lueBoxSize.EditValue)), WMS_ScanParam.SF(this.txtBoxNo.Text), FacPUB.SysParam.Company, WMS_ScanParam.SF(this._boxID)));
                        }
                    }
                    // The weight box is locked again after either path, which keeps the next scan
                    // able to open the scale.
                    txtBoxWeight.Properties.ReadOnly = true;
                }

                // Auto print only follows a box-code scan. The second-template print is switched
                // off for this call and restored afterwards. Print(1) then clears the filters and
                // grids.
                if (this.chkAutoPtrint.Checked && sender == this.txtBoxCode) {
                    bool printSplit = this.isPrintSplit;
                    this.isPrintSplit = false;
                    Print(1);
                    this.isPrintSplit = printSplit;
                }
            }
        }

        /// <summary>
        /// Reads the KeyCode/KeyValue XML file. When UsedWeightDevice equals "true" in any letter
        /// case, the weight box becomes read-only and the model, port and baud rate are read. A
        /// missing file, a missing key or any exception leaves these settings empty.
        /// </summary>
        private void LoadParsFromFile() {
            string path = CommonCls.WMS_PrintBarSet.WmsPrintParamSetPath;
            try {
                if (System.IO.File.Exists(path)) {
                    this.MagSetTable.ReadXml(path);
                    if (this.MagSetTable.DefaultView.Count > 0) {

                        string val = "";
                        MagSetTable.DefaultView.RowFilter = " KeyCode = 'UsedWeightDevice'";
                        if (MagSetTable.DefaultView.Count > 0) {
                            val = MagSetTable.DefaultView[0]["KeyValue"].ToString();
                        }
                        if ("True".ToLower() == val.ToLower()) {
                            this.txtBoxWeight.Properties.ReadOnly = true;
                            MagSetTable.DefaultView.RowFilter = " KeyCode = 'ScaleModel'";
                            if (MagSetTable.DefaultView.Count > 0) {
                                ScaleModel = MagSetTable.DefaultView[0]["KeyValue"].ToString();
                            }
                            MagSetTable.DefaultView.RowFilter = " KeyCode = 'WeightPort'";
                            if (MagSetTable.DefaultView.Count > 0) {
                                WeightPort = MagSetTable.DefaultView[0]["KeyValue"].ToString();
                            }
                            MagSetTable.DefaultView.RowFilter = " KeyCode = 'WeightPortBaudRate'";
                            if (MagSetTable.DefaultView.Count > 0) {
                                WeightPortBaudRate = MagSetTable.DefaultView[0]["KeyValue"].ToString();
                            }
                        }
                    }
                }
            } catch {

            }
        }

        /// <summary>
        /// Returns true only when it actually started or stopped weighing. It does nothing unless
        /// the weight box is read-only and the port and baud rate are set. The port is built once,
        /// with no parity, 8 data bits, 1 stop bit and 300 as the byte threshold that raises
        /// DataReceived. After that, each call switches between receiving and not receiving.
        /// </summary>
        private bool Init_SerialPort() {
            this.isLock = false;

            if (txtBoxWeight.Properties.ReadOnly) {
                if (string.IsNullOrWhiteSpace(WeightPort) || string.IsNullOrWhiteSpace(WeightPortBaudRate)) {
                    WMS_ScanParam.ShowAndPlayAsterisk("电子秤参数设置有误,请检查仓储参数设置!");
                    return false;
                }
            } else {
                return false;
            }

            bool success = false;
            try {
                if (serialport == null) {
                    serialport = new System.IO.Ports.SerialPort();
                    serialport.PortName = WeightPort;
                    serialport.BaudRate = Convert.ToInt32(WeightPortBaudRate);
                    serialport.Parity = System.IO.Ports.Parity.None;//奇偶校验默认无
                    serialport.DataBits = 8;//数据位默认为8
                    if ("1" == ScaleModel) {
                        serialport.ReceivedBytesThreshold = 300;
                    } else {
                        serialport.ReceivedBytesThreshold = 300;
                    }
                    serialport.StopBits = System.IO.Ports.StopBits.One;//停止位默认为1
                    serialport.Handshake = System.IO.Ports.Handshake.RequestToSendXOnXOff;
                    serialport.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(comPort_DataReceived);
                    _lblStatusText = lblStatus.Text;
                }

                // Stopping only clears the flag and the status text. The port stays open and
                // comPort_DataReceived keeps draining it.
                if (_isReceiving) {
                    if (serialport.IsOpen) {
                    }
                    _isReceiving = false;
                    lblStatus.Text = _lblStatusText + " | 称重端口已关闭!";
                } else {
                    if (!serialport.IsOpen)//判断串口是否已经打开
                    {
                        serialport.Open();//打开串口
                    }

                    // Starting clears the weight and the repeat tracking, so the next accepted
                    // reading cannot be a leftover from an earlier box.
                    txtBoxWeight.Text = "0.00";
                    _recData = "";
                    _repeatTimes = 0;
                    _isReceiving = true;
                    lblStatus.Text = _lblStatusText + " | 称重端口已打开!";
                }

                success = true;
            } catch (Exception err) {
                WMS_ScanParam.ShowAndPlayAsterisk("请检查电子秤连接! 打开" + serialport.PortName + "端口失败: " + err.Message);
            }
            return success;
        }

        /// <summary>
        /// Releases the serial port when the form closes, so it can be opened again next time.
        /// </summary>
        private void FrmWMS_PrintLabel2_FormClosed(object sender, FormClosedEventArgs e) {
            if (serialport != null) {
                serialport.Dispose();
                serialport = null;
            }
        }

        /// <summary>
        /// SerialPort raises this event on a secondary thread, so the text is passed to ShowWeight
        /// through a blocking Invoke on the UI thread. While not receiving, the buffer is still
        /// read so stale bytes are not parsed once weighing restarts.
        /// </summary>
        void comPort_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e) {
            if (this._isReceiving) {
                string content = serialport.ReadExisting();//读入数据
                this.Invoke(new ShowDelegate(ShowWeight), content);
            } else {
                serialport.ReadExisting();
            }
        }
        /// <summary>
        /// 显示
        /// </summary>
        /// <param name="dataReceived">接收的数据</param>
        public void ShowWeight(string dataReceived) {
            // Text from model "1" is parsed as received. For any other model the string is
            // reversed character by character first, so "=0.15" becomes "51.0=".
            if ("1" == ScaleModel) {
                sureWeight(getNumberInfo(dataReceived));
            } else {
                sureWeight(getNumberInfo(Reverse(dataReceived)));
            }
        }

        public static double ToDouble(string str) {
            try {
                return Convert.ToDouble(str);
            } catch {
                return 0;
            }
        }

        /// <summary>
        /// Accepts a weight only when there are at least nine comma-separated values, the last one
        /// is above 0.01, and the last nine are all equal. The loop makes eight neighbour
        /// comparisons; with exactly nine values j runs from 8 down to 1, so "1.25" repeated nine
        /// times is accepted and any differing value among them rejects the batch.
        /// </summary>
        private void sureWeight(string dataReceived) {
            string[] s = dataReceived.Split(',');

            if (s.Length < 9) {
                return;
            }

            if (!isLock) {
                isLock = true;

                string dw = s[s.Length - 1];

                if (ToDouble(dw) <= 0.01) {
                    isLock = false;
                    return;
                }

                for (int j = s.Length - 1; j > s.Length - 9; j--) {
                    if (s[j] != s[j - 1]) {
                        isLock = false;
                        return;
                    }
                }

                // On acceptance the value is written to the weight box and Init_SerialPort is
                // called. Because receiving is on, that call stops it, as long as the weight box
                // is still read-only.
                if (isLock) {
                    txtBoxWeight.Text = dw;
                    Init_SerialPort();
                }
            }
        }

        /// <summary>
        /// Parses a frame by trimming it and dropping its first six and last two characters. Values
        /// below 0.009 are ignored, and other values go to the repeat-count check.
        /// </summary>
        private void ShowWeightKHON(string dataReceived) {
            decimal weight = 0;
            try {
                string dataReceived2 = dataReceived.Trim();
                string dataReceived3 = dataReceived2.Substring(6, dataReceived2.Length - 8);
                try {
                    weight = Convert.ToDecimal(dataReceived3);
                } catch {
                    return;
                }
                if (weight < .009m) {
                    return;
                }
            } catch {
            }
            sureWeight(dataReceived, weight);
        }

        /// <summary>
        /// Parses the whole frame as a decimal. Unparsable text and values below 0.009 are ignored.
        /// </summary>
        private void ShowWeightZhiRongDZ(string dataReceived) {
            decimal weight = 0;
            try {
                weight = Convert.ToDecimal(dataReceived);
            } catch {
                return;
            }
            if (weight < .009m) {
            } else
                sureWeight(dataReceived, weight);
        }
        /// <summary>
        /// Waits for the same raw frame six times in a row. For frames A, A, A, A, A, A the count
        /// goes 0, 1, 2, 3, 4, 5, and the weight is written on the sixth before weighing is toggled
        /// off.
        /// </summary>
        private void sureWeight(string dataReceived, decimal weight) {
            if (_recData == dataReceived) {
                _repeatTimes++;
            } else {
                _recData = dataReceived;
                _repeatTimes = 0;
            }

            if (_repeatTimes >= 5) {
                txtBoxWeight.Text = weight + "";
                Init_SerialPort();
            }
        }

        /// <summary>
        /// Strips ASCII letters, turns the separators = &amp; @ # into commas, removes spaces, line
        /// breaks and surrounding commas. Each of the four comma passes halves a run of commas, so
        /// runs of up to sixteen shrink to one. For example, "=1.25=1.25=1.25" becomes
        /// "1.25,1.25,1.25".
        /// </summary>
        public static string getNumberInfo(string s) {
            string tmpstr = "[a-zA-Z]+";
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(tmpstr);
            string result = regex.Replace(s, "");
            result = result.Replace("=", ",");
            result = result.Replace("&", ",");
            result = result.Replace("@", ",");
            result = result.Replace("#", ",");
            result = result.Replace(" ", "");
            result = result.Replace(",,", ",");
            result = result.Replace(",,", ",");
            result = result.Replace(",,", ",");
            result = result.Replace(",,", ",");
            result = result.Replace("\r", "");
            result = result.Replace("\n", "");
            result = result.Trim();
            result = result.Trim(new char[] { ',' });
            return result;
        }

        /// <summary>
        /// Builds the reversed string by putting each character in front of those already
        /// collected, so "abc" gives "cba".
        /// </summary>
        private static string Reverse(string str) {
            string dts = "";          //目标字符串 
            string yss = str;      //源字符串 
            for (int i = 0; i < yss.Length; i++)             //遍历原字符串，从目标字符串的前面依次插入倒转的字符 
                dts = yss[i] + dts;
            return dts;
        }

        /// <summary>
        /// Wired to the wave-number box. Enter moves focus to the box grid without reloading
        /// anything.
        /// </summary>
        private void txtMaterail_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                this.grdMaster.Focus();
            }
        }
        /// <summary>
        /// KeyPreview is on, so the form sees these keys before the focused control. F3 and F4 both
        /// focus the wave box. F9 focuses the weight box and toggles the scale, but only when that
        /// box is read-only. F10 acts only while the box-detail print button is visible and
        /// enabled. The hidden selection links are reached through Alt+A, Alt+U and Alt+C.
        /// </summary>
        protected virtual void Form_KeyDown(object sender, KeyEventArgs e) {
            switch (e.KeyCode) {
                case Keys.F2:
                    this.txtBoxCode.Focus();
                    break;
                case Keys.F3:
                    this.txtWaveBillNo.Focus();
                    break;
                case Keys.F4:
                    this.txtWaveBillNo.Focus();
                    break;
                case Keys.F5:
                    this.btnRefresh_Click(this.btnRefresh, e);
                    break;
                case Keys.F7:
                    this.pluSourceBillNo.Focus();
                    break;
                case Keys.F8:
                    BtnDeleteBox_Click(BtnDeleteBox, e);
                    break;
                case Keys.F9:
                    this.txtBoxWeight.Focus();
                    this.txtBoxWeight.SelectAll();

                    Init_SerialPort();

                    break;
                case Keys.F10:
                    if (this.BtnPrintBoxDetail.Visible && this.BtnPrintBoxDetail.Enabled) {
                        BtnPrintBoxDetail_Click(this.BtnPrintBoxDetail, e);
                    }
                    break;
                case Keys.F11:
                    BtnPreview_Click(this.BtnPreview, e);
                    break;
                case Keys.F12:
                    BtnPrint_Click(this.BtnPrint, e);
                    break;
                case Keys.Escape:
                    this.Close();
                    break;
                case Keys.F6:
                    break;
            }
            if (e.Alt && e.KeyCode == Keys.A) {
                this.LinkASelect_OpenLink(sender, new OpenLinkEventArgs(""));
            }
            if (e.Alt && e.KeyCode == Keys.U) {
                this.LinkUSelect_OpenLink(sender, new OpenLinkEventArgs(""));
            }
            if (e.Alt && e.KeyCode == Keys.C) {
                this.LinkCSelect_OpenLink(sender, new OpenLinkEventArgs(""));
            }
        }
        private void BtnPreview_Click(object sender, EventArgs e) {
            this.Print(2);
        }
        /// <summary>
        /// Clears the counterparty lookup and both search boxes, then the grids and the edit panel,
        /// so the next scan starts from nothing.
        /// </summary>
        private void ClearData() {
            this.pluSourceBillNo.IDValue = "";
            this.pluSourceBillNo.NameValue = "";
            this.pluSourceBillNo.CodeValue = "";
            this.txtBoxCode.Text = "";
            this.txtWaveBillNo.Text = "";
            ClearData2();
        }
        protected void BtnPrint_Click(object sender, EventArgs e) {
            this.Print(1);
        }
        /// <summary>
        /// Type 1 prints and type 2 previews. The BoxIDs of the checked rows are joined as a
        /// quoted, comma-separated list, for example 'B1','B2', and passed with the module code,
        /// printer and template to PrintMaterialBoxUp. When nothing is checked the user is warned
        /// and nothing is printed.
        /// </summary>
        private void Print(int type) {

            this.dtMaster = this.grdMaster.DataSource as DataTable;
            if (dtMaster == null) {
                return;
            }
            if (this.dtMaster.Rows.Count == 0) {
                return;
            }
            string ids = string.Empty;
            DataRow[] drs = dtMaster.Select(" Flag = 1 ");


            if (drs.Length <= 0) {
                WMS_ScanParam.ShowAndPlayAsterisk("", FrmWMS_GetRes.GetInfo("WMS_PrintLabel1"));
                return;
            }
            string barcodeIDStr = string.Empty;
            foreach (DataRow dr in drs) {
                barcodeIDStr += "'" + WMS_ScanParam.SF(dr["BoxID"].ToString()) + "',";
            }
            if (!string.IsNullOrEmpty(barcodeIDStr)) {
                barcodeIDStr = barcodeIDStr.TrimEnd(',');
            }
            string strPrint = WMS_PrintData.GetPrinterName("BoxPrint");
            string PrintFile = WMS_PrintData.GetPrintFileName("BoxUpPrintTemplateID", "WMS_MaterialBoxUpPrint.repx");
            WMS_PrintData.PrintMaterialBoxUp(this.billModuleCode, type, barcodeIDStr, PrintFile, strPrint);
            // The second printer and template receive the same box list and type.
            if (this.isPrintSplit) {
                strPrint = WMS_PrintData.GetPrinterName("BoxPrint2");
                PrintFile = WMS_PrintData.GetPrintFileName("BoxUp2PrintTemplateID", "WMS_MaterialBoxUpPrint2.repx");
                WMS_PrintData.PrintMaterialBoxUp(this.billModuleCode, type, barcodeIDStr, PrintFile, strPrint);

            }
            if (type == 1) {
                this.ClearData();
            }
        }
        protected void BtnExit_Click(object sender, EventArgs e) {
            this.Close();
        }
        /// <summary>
        /// Double-clicking the box grid inverts every box's check, just like Alt+U.
        /// </summary>
        private void grdMaster_DoubleClick(object sender, EventArgs e) {
            if (this.grdMaster.DataSource != null) {
                this.CheckedAll(sender, e);
            }
        }

        /// <summary>
        /// Inverts Flag for each row, using the grid's data row count and the table's DefaultView
        /// order. A value of exactly "0" becomes 1, and any other value becomes 0.
        /// </summary>
        private void CheckedAll(object sender, EventArgs e) {
            int row = this.gvMaster.DataRowCount;
            for (int i = 0; i < row; i++) {
                materialRow = (grdMaster.DataSource as DataTable).DefaultView[i];
                if (materialRow["Flag"].ToString() == "0") {
                    materialRow["Flag"] = 1;
                } else {
                    materialRow["Flag"] = 0;
                }
            }
            this.grdMaster.Refresh();
        }

        /// <summary>
        /// First click unlocks weight and size and changes the caption. Second click writes weight,
        /// size and box code to the Wms_MaterialBoxMaster row for _boxID, locks the panel again and
        /// reloads, so the grids show the stored values.
        /// </summary>
        private void btnEditBox_Click(object sender, EventArgs e) {
            if (this.isEditBoxInfo) {
                string strSql = @"UPDATE a
SET    a.BoxWeight = '{0}', a.BoxSize = '{1}',a.BoxCode = '{2}'
FROM   Wms_MaterialBoxMaster a
WHERE  a.CompanyID = '{3}'
AND    a.BoxID = '{4}'
";
                FacPUB.Wordbook.ExecutSql(string.Format(strSql, WMS_ScanParam.SF(this.txtBoxWeight.Text), WMS_ScanParam.SF(Convert.ToString(this.lueBoxSize.EditValue)), WMS_ScanParam.SF(this.txtBoxNo.Text), FacPUB.SysParam.Company, WMS_ScanParam.SF(this._boxID)));
                this.isEditBoxInfo = false;
                this.btnEditBox.Text = "修改";
                this.txtBoxWeight.Properties.ReadOnly = true;
                this.lueBoxSize.Properties.ReadOnly = true;
                this.ClearData2();
                this.DataBind();
            } else {
                this.isEditBoxInfo = true;
                this.btnEditBox.Text = "保存";
                this.txtBoxWeight.Properties.ReadOnly = false;
                this.lueBoxSize.Properties.ReadOnly = false;
            }
        }

        /// <summary>
        /// True when a Wms_PickTaskPerson row exists for the bill, source bill and source type with
        /// TaskType 5 and TaskStatus -2.
        /// </summary>
        private bool CheckPickTaskIsFinished(string proBillNo, string sourceNo, string sourceType, string type) {
            string strSQL = string.Format("SELECT top 1 1 FROM Wms_PickTaskPerson WHERE CompanyID = '{0}' AND BillNo = '{1}' and SourceBillNo = '{2}' and SourceBillTypeID = '{3}' AND TaskStatus = '-2' AND TaskType = '5' ", FacPUB.SysParam.Company, WMS_ScanParam.SF(proBillNo), WMS_ScanParam.SF(sourceNo), WMS_ScanParam.SF(sourceType));
            if (FacPUB.Wordbook.ExecutQuery(strSQL).Rows.Count > 0) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same test as above, but joined to the pick details and matching sourceNo against
        /// VendCustID. sourceType and type play no part in the query.
        /// </summary>
        private bool CheckProjectVendCustPick(string proBillNo, string sourceNo, string sourceType, string type) {
            string strSQL = string.Format(@"SELECT TOP 1 1 FROM Wms_PickTaskPerson a INNER JOIN Wms_PickTaskPickDetail b
                                          ON b.CompanyID = a.CompanyID AND b.BillNo = a.BillNo  AND b.SourceBillNo = a.SourceBillNo AND b.SourceBillTypeID = a.SourceBillTypeID
                                          WHERE a.CompanyID = '{0}' AND a.BillNo = '{1}' AND b.VendCustID  = '{2}' AND  a.TaskType = '5' AND a.TaskStatus = '-2' ", FacPUB.SysParam.Company, WMS_ScanParam.SF(proBillNo), WMS_ScanParam.SF(sourceNo));
            if (FacPUB.Wordbook.ExecutQuery(strSQL).Rows.Count > 0) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Deletes exactly one checked box. Since every box loads checked, the user must uncheck
        /// all but one. A box is refused when its wave has a TaskType 5 person task with status 2
        /// linked through the box details. Otherwise, after confirmation,
        /// WMS_DeleteMaterialBoxUpData runs, where an empty result means success and triggers a
        /// reload, and any returned data means failure.
        /// </summary>
        private void BtnDeleteBox_Click(object sender, EventArgs e) {
            this.dtMaster = this.grdMaster.DataSource as DataTable;

            if (FrmWMS_Base.isNull(dtMaster)) {
                return;
            }
            DataRow[] drs = dtMaster.Select(" Flag = 1 ");
            if (drs.Length > 1 || drs.Length == 0) {
                WMS_ScanParam.ShowAndPlayAsterisk("", "请选择一个箱号!");
                this.pluSourceBillNo.Focus();
                return;
            }

            string st = drs[0]["WaveBillNo"].ToString();
            string cc = drs[0]["BoxID"].ToString();
            string ss = drs[0]["BoxCode"].ToString();


            string strSQL = @"
SELECT TOP 1 1
FROM   Wms_PickTaskPerson a
       INNER JOIN Wms_MaterialBoxDetail b
         ON a.CompanyID = b.CompanyID
         AND a.BillNo = b.WaveBillNo
         AND b.BoxID = '{2}'
         AND a.SourceBillNo = b.SourceBillNo
WHERE  a.CompanyID = '{0}'
AND    a.BillNo = '{1}'
AND    a.TaskType = '5'
AND    a.TaskStatus = '2'
";
            // ExecuteScalar reads the 1 selected by TOP 1, so 1 means a matching task exists.
            int times = FacPUB.Wordbook.ExecuteScalar<int>(string.Format(strSQL, FacPUB.SysParam.Company, WMS_ScanParam.SF(st), WMS_ScanParam.SF(cc)));
            if (times == 1) {
                WMS_ScanParam.ShowAndPlayAsterisk("", "已经复核完成不能删除箱号!");
                return;
            }

            if (WMS_ScanParam.ShowAndPlayAsterisk("确定删除箱号[" + ss + "]吗?")) {
                try {
                    DataSet dsResult = WMS_ScanParam.LgcScanPublic.ExecEspecialOperate2("WMS_DeleteMaterialBoxUpData", new string[] { FacPUB.SysParam.Company, FacPUB.SysParam.WmsStockID, FacPUB.SysParam.UserID, FacPUB.SysParam.PersonnelID, st, cc });
                    if (!FrmWMS_Base.isNull(dsResult)) {
                        WMS_ScanParam.ShowAndPlayAsterisk("", "删除失败!");
                    } else {
                        WMS_ScanParam.ShowAndPlayAsterisk("9", "删除成功!");
                        this.btnRefresh_Click(null, null);
                    }
                } catch (Exception ert) {
                    WMS_ScanParam.ShowAndPlayAsterisk("", "删除失败: " + ert.Message);
                }
            }
        }

        #region 组件设计器生成的代码
        /// <summary>
        /// Disposes the designer container before the base form.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Top panel holds the date, counterparty, wave and box-code filters with the auto-print
        /// and auto-weigh checks. Bottom panel holds the action buttons and the three selection
        /// links, which start hidden. The middle shows waves on the left, boxes filling the centre,
        /// contents on the right, and the box edit panel at the far right. The weight box's Enter
        /// key shares txtBoxCode_KeyDown.
        /// </summary>
        private void InitializeComponent() {
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblStatus = new System.Windows.Forms.Label();
            this.chkWeight = new System.Windows.Forms.CheckBox();
            this.chkAutoPtrint = new System.Windows.Forms.CheckBox();
            this.dteTaskDateS = new DevExpress.XtraEditors.DateEdit();
            this.dteTaskDateE = new DevExpress.XtraEditors.DateEdit();
            this.lblTaskDate = new System.Windows.Forms.Label();
            this.pluSourceBillNo = new HK.Controls.PopupLookUpEdit();
            this.lblSourceBill = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblProBillNo = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtBoxCode = new DevExpress.XtraEditors.TextEdit();
            this.lblBoxCode = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.txtWaveBillNo = new DevExpress.XtraEditors.TextEdit();
            this.panel2 = new System.Windows.Forms.Panel();
            this.BtnDeleteBox = new DevExpress.XtraEditors.SimpleButton();
            this.btnPreviewBoxDetail = new DevExpress.XtraEditors.SimpleButton();
            this.BtnPrintBoxDetail = new DevExpress.XtraEditors.SimpleButton();
            this.BtnPreview = new DevExpress.XtraEditors.SimpleButton();
            this.LinkCSelect = new DevExpress.XtraEditors.HyperLinkEdit();
            this.LinkUSelect = new DevExpress.XtraEditors.HyperLinkEdit();
            this.LinkASelect = new DevExpress.XtraEditors.HyperLinkEdit();
            this.BtnExit = new DevExpress.XtraEditors.SimpleButton();
            this.BtnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.grdMaster = new DevExpress.XtraGrid.GridControl();
            this.gvMaster = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gvcFlag = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcBoxCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvBoxWeight = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvBoxSize = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdWave = new DevExpress.XtraGrid.GridControl();
            this.gvWave = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gvWaveBillNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvVendCustName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvVendCustCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvSowingStorer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.grdDetail = new DevExpress.XtraGrid.GridControl();
            this.gvDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gvcMaterialCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSizeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcMaterialID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcMaterialShortName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.txtBoxNo = new DevExpress.XtraEditors.TextEdit();
            this.lueBoxSize = new DevExpress.XtraEditors.LookUpEdit();
            this.lbl_BoxNo = new System.Windows.Forms.Label();
            this.lbl_BoxWeight = new System.Windows.Forms.Label();
            this.lbl_BoxSize = new System.Windows.Forms.Label();
            this.txtBoxWeight = new DevExpress.XtraEditors.TextEdit();
            this.btnEditBox = new DevExpress.XtraEditors.SimpleButton();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dteTaskDateS.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteTaskDateS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteTaskDateE.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteTaskDateE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBoxCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWaveBillNo.Properties)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LinkCSelect.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LinkUSelect.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LinkASelect.Properties)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMaster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMaster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdWave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvWave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).BeginInit();
            this.panel4.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBoxNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueBoxSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBoxWeight.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblStatus);
            this.panel1.Controls.Add(this.chkWeight);
            this.panel1.Controls.Add(this.chkAutoPtrint);
            this.panel1.Controls.Add(this.dteTaskDateS);
            this.panel1.Controls.Add(this.dteTaskDateE);
            this.panel1.Controls.Add(this.lblTaskDate);
            this.panel1.Controls.Add(this.pluSourceBillNo);
            this.panel1.Controls.Add(this.lblSourceBill);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.lblProBillNo);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.txtBoxCode);
            this.panel1.Controls.Add(this.lblBoxCode);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.btnRefresh);
            this.panel1.Controls.Add(this.txtWaveBillNo);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1238, 78);
            this.panel1.TabIndex = 0;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblStatus.ForeColor = System.Drawing.Color.Red;
            this.lblStatus.Location = new System.Drawing.Point(853, 34);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(0, 12);
            this.lblStatus.TabIndex = 199;
            // 
            // chkWeight
            // 
            this.chkWeight.AutoSize = true;
            this.chkWeight.Location = new System.Drawing.Point(714, 46);
            this.chkWeight.Name = "chkWeight";
            this.chkWeight.Size = new System.Drawing.Size(72, 16);
            this.chkWeight.TabIndex = 198;
            this.chkWeight.Text = "自动称重";
            this.chkWeight.UseVisualStyleBackColor = true;
            // 
            // chkAutoPtrint
            // 
            this.chkAutoPtrint.AutoSize = true;
            this.chkAutoPtrint.Location = new System.Drawing.Point(714, 18);
            this.chkAutoPtrint.Name = "chkAutoPtrint";
            this.chkAutoPtrint.Size = new System.Drawing.Size(120, 16);
            this.chkAutoPtrint.TabIndex = 197;
            this.chkAutoPtrint.Text = "扫描箱号直接打印";
            this.chkAutoPtrint.UseVisualStyleBackColor = true;
            // 
            // dteTaskDateS
            // 
            this.dteTaskDateS.EditValue = null;
            this.dteTaskDateS.Location = new System.Drawing.Point(107, 13);
            this.dteTaskDateS.Name = "dteTaskDateS";
            this.dteTaskDateS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteTaskDateS.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteTaskDateS.Size = new System.Drawing.Size(90, 21);
            this.dteTaskDateS.TabIndex = 194;
            // 
            // dteTaskDateE
            // 
            this.dteTaskDateE.EditValue = null;
            this.dteTaskDateE.Location = new System.Drawing.Point(197, 13);
            this.dteTaskDateE.Name = "dteTaskDateE";
            this.dteTaskDateE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteTaskDateE.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteTaskDateE.Size = new System.Drawing.Size(90, 21);
            this.dteTaskDateE.TabIndex = 195;
            // 
            // lblTaskDate
            // 
            this.lblTaskDate.AutoSize = true;
            this.lblTaskDate.BackColor = System.Drawing.Color.Transparent;
            this.lblTaskDate.Location = new System.Drawing.Point(28, 17);
            this.lblTaskDate.Name = "lblTaskDate";
            this.lblTaskDate.Size = new System.Drawing.Size(53, 12);
            this.lblTaskDate.TabIndex = 196;
            this.lblTaskDate.Text = "复核日期";
            // 
            // pluSourceBillNo
            // 
            this.pluSourceBillNo.BindCodeField = "";
            this.pluSourceBillNo.CodeFieldWidth = 0;
            this.pluSourceBillNo.ControlSelectType = "0";
            this.pluSourceBillNo.DataSource = null;
            this.pluSourceBillNo.DetailField = "";
            this.pluSourceBillNo.DisplayPanelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pluSourceBillNo.FilterCondition = "";
            this.pluSourceBillNo.IsExpandAll = true;
            this.pluSourceBillNo.Location = new System.Drawing.Point(107, 46);
            this.pluSourceBillNo.MoreSelect = false;
            this.pluSourceBillNo.Name = "pluSourceBillNo";
            this.pluSourceBillNo.ReadOnly = false;
            this.pluSourceBillNo.RootTitle = "tree_root";
            this.pluSourceBillNo.ShowCodeField = false;
            this.pluSourceBillNo.Size = new System.Drawing.Size(180, 21);
            this.pluSourceBillNo.SubRecordField = "";
            this.pluSourceBillNo.TabIndex = 17;
            this.pluSourceBillNo.TextCodeReadOnly = true;
            this.pluSourceBillNo.TextReadOnly = true;
            // 
            // lblSourceBill
            // 
            this.lblSourceBill.AutoSize = true;
            this.lblSourceBill.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSourceBill.Location = new System.Drawing.Point(28, 50);
            this.lblSourceBill.Name = "lblSourceBill";
            this.lblSourceBill.Size = new System.Drawing.Size(53, 12);
            this.lblSourceBill.TabIndex = 15;
            this.lblSourceBill.Text = "往来单位";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(76, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 16;
            this.label2.Text = "(F7)";
            // 
            // lblProBillNo
            // 
            this.lblProBillNo.AutoSize = true;
            this.lblProBillNo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblProBillNo.Location = new System.Drawing.Point(306, 17);
            this.lblProBillNo.Name = "lblProBillNo";
            this.lblProBillNo.Size = new System.Drawing.Size(41, 12);
            this.lblProBillNo.TabIndex = 12;
            this.lblProBillNo.Text = "波次号";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(342, 17);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 12);
            this.label6.TabIndex = 13;
            this.label6.Text = "(F4)";
            // 
            // txtBoxCode
            // 
            this.txtBoxCode.EditValue = "";
            this.txtBoxCode.Location = new System.Drawing.Point(385, 46);
            this.txtBoxCode.Name = "txtBoxCode";
            this.txtBoxCode.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtBoxCode.Properties.Appearance.Options.UseFont = true;
            this.txtBoxCode.Size = new System.Drawing.Size(160, 21);
            this.txtBoxCode.TabIndex = 3;
            // 
            // lblBoxCode
            // 
            this.lblBoxCode.AutoSize = true;
            this.lblBoxCode.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBoxCode.Location = new System.Drawing.Point(306, 50);
            this.lblBoxCode.Name = "lblBoxCode";
            this.lblBoxCode.Size = new System.Drawing.Size(29, 12);
            this.lblBoxCode.TabIndex = 9;
            this.lblBoxCode.Text = "箱号";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(331, 50);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 10;
            this.label4.Text = "(F2)";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRefresh.Appearance.Options.UseFont = true;
            this.btnRefresh.ImageIndex = 3;
            this.btnRefresh.Location = new System.Drawing.Point(581, 15);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(87, 50);
            this.btnRefresh.TabIndex = 4;
            this.btnRefresh.Text = "刷新(F5)";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // txtWaveBillNo
            // 
            this.txtWaveBillNo.EditValue = "";
            this.txtWaveBillNo.Location = new System.Drawing.Point(385, 13);
            this.txtWaveBillNo.Name = "txtWaveBillNo";
            this.txtWaveBillNo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtWaveBillNo.Properties.Appearance.Options.UseFont = true;
            this.txtWaveBillNo.Size = new System.Drawing.Size(160, 21);
            this.txtWaveBillNo.TabIndex = 2;
            this.txtWaveBillNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMaterail_KeyDown);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.BtnDeleteBox);
            this.panel2.Controls.Add(this.btnPreviewBoxDetail);
            this.panel2.Controls.Add(this.BtnPrintBoxDetail);
            this.panel2.Controls.Add(this.BtnPreview);
            this.panel2.Controls.Add(this.LinkCSelect);
            this.panel2.Controls.Add(this.LinkUSelect);
            this.panel2.Controls.Add(this.LinkASelect);
            this.panel2.Controls.Add(this.BtnExit);
            this.panel2.Controls.Add(this.BtnPrint);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 582);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1238, 36);
            this.panel2.TabIndex = 1;
            // 
            // BtnDeleteBox
            // 
            this.BtnDeleteBox.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.BtnDeleteBox.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnDeleteBox.Appearance.Options.UseFont = true;
            this.BtnDeleteBox.Location = new System.Drawing.Point(565, 6);
            this.BtnDeleteBox.Name = "BtnDeleteBox";
            this.BtnDeleteBox.Size = new System.Drawing.Size(110, 25);
            this.BtnDeleteBox.TabIndex = 12;
            this.BtnDeleteBox.Text = "删除复核箱(F8)";
            this.BtnDeleteBox.Click += new System.EventHandler(this.BtnDeleteBox_Click);
            // 
            // btnPreviewBoxDetail
            // 
            this.btnPreviewBoxDetail.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnPreviewBoxDetail.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPreviewBoxDetail.Appearance.Options.UseFont = true;
            this.btnPreviewBoxDetail.Location = new System.Drawing.Point(682, 6);
            this.btnPreviewBoxDetail.Name = "btnPreviewBoxDetail";
            this.btnPreviewBoxDetail.Size = new System.Drawing.Size(110, 25);
            this.btnPreviewBoxDetail.TabIndex = 10;
            this.btnPreviewBoxDetail.Text = "预览装箱明细";
            // 
            // BtnPrintBoxDetail
            // 
            this.BtnPrintBoxDetail.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.BtnPrintBoxDetail.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnPrintBoxDetail.Appearance.Options.UseFont = true;
            this.BtnPrintBoxDetail.Location = new System.Drawing.Point(796, 6);
            this.BtnPrintBoxDetail.Name = "BtnPrintBoxDetail";
            this.BtnPrintBoxDetail.Size = new System.Drawing.Size(110, 25);
            this.BtnPrintBoxDetail.TabIndex = 9;
            this.BtnPrintBoxDetail.Text = "打印装箱明细(F10)";
            // 
            // BtnPreview
            // 
            this.BtnPreview.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.BtnPreview.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnPreview.Appearance.Options.UseFont = true;
            this.BtnPreview.Location = new System.Drawing.Point(910, 6);
            this.BtnPreview.Name = "BtnPreview";
            this.BtnPreview.Size = new System.Drawing.Size(110, 25);
            this.BtnPreview.TabIndex = 0;
            this.BtnPreview.Text = "预览(F11)";
            // 
            // LinkCSelect
            // 
            this.LinkCSelect.EditValue = "全消(C)";
            this.LinkCSelect.Location = new System.Drawing.Point(107, 7);
            this.LinkCSelect.Name = "LinkCSelect";
            this.LinkCSelect.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.LinkCSelect.Properties.Appearance.Options.UseBackColor = true;
            this.LinkCSelect.Properties.AutoHeight = false;
            this.LinkCSelect.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.LinkCSelect.Size = new System.Drawing.Size(46, 20);
            this.LinkCSelect.TabIndex = 8;
            this.LinkCSelect.Visible = false;
            // 
            // LinkUSelect
            // 
            this.LinkUSelect.EditValue = "反选(A)";
            this.LinkUSelect.Location = new System.Drawing.Point(57, 7);
            this.LinkUSelect.Name = "LinkUSelect";
            this.LinkUSelect.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.LinkUSelect.Properties.Appearance.Options.UseBackColor = true;
            this.LinkUSelect.Properties.AutoHeight = false;
            this.LinkUSelect.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.LinkUSelect.Size = new System.Drawing.Size(46, 20);
            this.LinkUSelect.TabIndex = 7;
            this.LinkUSelect.Visible = false;
            // 
            // LinkASelect
            // 
            this.LinkASelect.EditValue = "全选(A)";
            this.LinkASelect.Location = new System.Drawing.Point(7, 7);
            this.LinkASelect.Name = "LinkASelect";
            this.LinkASelect.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.LinkASelect.Properties.Appearance.Options.UseBackColor = true;
            this.LinkASelect.Properties.AutoHeight = false;
            this.LinkASelect.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.LinkASelect.Size = new System.Drawing.Size(46, 20);
            this.LinkASelect.TabIndex = 6;
            this.LinkASelect.Visible = false;
            // 
            // BtnExit
            // 
            this.BtnExit.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.BtnExit.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnExit.Appearance.Options.UseFont = true;
            this.BtnExit.Location = new System.Drawing.Point(1138, 6);
            this.BtnExit.Name = "BtnExit";
            this.BtnExit.Size = new System.Drawing.Size(90, 25);
            this.BtnExit.TabIndex = 2;
            this.BtnExit.Text = "退出(Esc)";
            // 
            // BtnPrint
            // 
            this.BtnPrint.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.BtnPrint.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnPrint.Appearance.Options.UseFont = true;
            this.BtnPrint.Location = new System.Drawing.Point(1024, 6);
            this.BtnPrint.Name = "BtnPrint";
            this.BtnPrint.Size = new System.Drawing.Size(110, 25);
            this.BtnPrint.TabIndex = 1;
            this.BtnPrint.Text = "打印(F12)";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.panel5);
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 78);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1238, 504);
            this.panel3.TabIndex = 1;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.panel5.Controls.Add(this.grdMaster);
            this.panel5.Controls.Add(this.grdWave);
            this.panel5.Controls.Add(this.splitter1);
            this.panel5.Controls.Add(this.grdDetail);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1050, 504);
            this.panel5.TabIndex = 10;
            // 
            // grdMaster
            // 
            this.grdMaster.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdMaster.Location = new System.Drawing.Point(405, 0);
            this.grdMaster.MainView = this.gvMaster;
            this.grdMaster.Name = "grdMaster";
            this.grdMaster.Size = new System.Drawing.Size(429, 504);
            this.grdMaster.TabIndex = 3;
            this.grdMaster.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvMaster});
            // 
            // gvMaster
            // 
            this.gvMaster.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gvcFlag,
            this.gvcBoxCode,
            this.gvBoxWeight,
            this.gvBoxSize});
            this.gvMaster.GridControl = this.grdMaster;
            this.gvMaster.Name = "gvMaster";
            this.gvMaster.OptionsView.ColumnAutoWidth = false;
            this.gvMaster.OptionsView.ShowGroupPanel = false;
            // 
            // gvcFlag
            // 
            this.gvcFlag.Caption = "选择";
            this.gvcFlag.FieldName = "Flag";
            this.gvcFlag.Name = "gvcFlag";
            this.gvcFlag.Visible = true;
            this.gvcFlag.VisibleIndex = 0;
            this.gvcFlag.Width = 50;
            // 
            // gvcBoxCode
            // 
            this.gvcBoxCode.Caption = "箱号";
            this.gvcBoxCode.FieldName = "BoxCode";
            this.gvcBoxCode.Name = "gvcBoxCode";
            this.gvcBoxCode.OptionsColumn.AllowEdit = false;
            this.gvcBoxCode.Visible = true;
            this.gvcBoxCode.VisibleIndex = 1;
            this.gvcBoxCode.Width = 120;
            // 
            // gvBoxWeight
            // 
            this.gvBoxWeight.Caption = "箱重量";
            this.gvBoxWeight.FieldName = "BoxWeight";
            this.gvBoxWeight.Name = "gvBoxWeight";
            this.gvBoxWeight.OptionsColumn.AllowEdit = false;
            this.gvBoxWeight.Visible = true;
            this.gvBoxWeight.VisibleIndex = 2;
            // 
            // gvBoxSize
            // 
            this.gvBoxSize.Caption = "箱类型";
            this.gvBoxSize.FieldName = "BoxSizeName";
            this.gvBoxSize.Name = "gvBoxSize";
            this.gvBoxSize.OptionsColumn.AllowEdit = false;
            this.gvBoxSize.Visible = true;
            this.gvBoxSize.VisibleIndex = 3;
            // 
            // grdWave
            // 
            this.grdWave.Dock = System.Windows.Forms.DockStyle.Left;
            this.grdWave.Location = new System.Drawing.Point(3, 0);
            this.grdWave.MainView = this.gvWave;
            this.grdWave.Name = "grdWave";
            this.grdWave.Size = new System.Drawing.Size(402, 504);
            this.grdWave.TabIndex = 4;
            this.grdWave.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvWave});
            // 
            // gvWave
            // 
            this.gvWave.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gvWaveBillNo,
            this.gvVendCustName,
            this.gvVendCustCode,
            this.gvSowingStorer,
            this.gvType});
            this.gvWave.GridControl = this.grdWave;
            this.gvWave.Name = "gvWave";
            this.gvWave.OptionsView.ColumnAutoWidth = false;
            this.gvWave.OptionsView.ShowGroupPanel = false;
            // 
            // gvWaveBillNo
            // 
            this.gvWaveBillNo.Caption = "波次号";
            this.gvWaveBillNo.FieldName = "WaveBillNo";
            this.gvWaveBillNo.Name = "gvWaveBillNo";
            this.gvWaveBillNo.OptionsColumn.AllowEdit = false;
            this.gvWaveBillNo.Visible = true;
            this.gvWaveBillNo.VisibleIndex = 0;
            this.gvWaveBillNo.Width = 103;
            // 
            // gvVendCustName
            // 
            this.gvVendCustName.Caption = "往来单位";
            this.gvVendCustName.FieldName = "VendCustName";
            this.gvVendCustName.Name = "gvVendCustName";
            this.gvVendCustName.OptionsColumn.AllowEdit = false;
            this.gvVendCustName.Visible = true;
            this.gvVendCustName.VisibleIndex = 1;
            this.gvVendCustName.Width = 88;
            // 
            // gvVendCustCode
            // 
            this.gvVendCustCode.Caption = "往来单位代码";
            this.gvVendCustCode.FieldName = "ObjectCode";
            this.gvVendCustCode.Name = "gvVendCustCode";
            this.gvVendCustCode.OptionsColumn.AllowEdit = false;
            this.gvVendCustCode.Visible = true;
            this.gvVendCustCode.VisibleIndex = 2;
            this.gvVendCustCode.Width = 87;
            // 
            // gvSowingStorer
            // 
            this.gvSowingStorer.Caption = "播种位";
            this.gvSowingStorer.FieldName = "StorerCode";
            this.gvSowingStorer.Name = "gvSowingStorer";
            this.gvSowingStorer.OptionsColumn.AllowEdit = false;
            this.gvSowingStorer.Visible = true;
            this.gvSowingStorer.VisibleIndex = 3;
            // 
            // gvType
            // 
            this.gvType.Caption = "拣货类型";
            this.gvType.FieldName = "PickType";
            this.gvType.Name = "gvType";
            this.gvType.OptionsColumn.AllowEdit = false;
            this.gvType.Visible = true;
            this.gvType.VisibleIndex = 4;
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.White;
            this.splitter1.Location = new System.Drawing.Point(0, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 504);
            this.splitter1.TabIndex = 2;
            this.splitter1.TabStop = false;
            // 
            // grdDetail
            // 
            this.grdDetail.Dock = System.Windows.Forms.DockStyle.Right;
            this.grdDetail.Location = new System.Drawing.Point(834, 0);
            this.grdDetail.MainView = this.gvDetail;
            this.grdDetail.Name = "grdDetail";
            this.grdDetail.Size = new System.Drawing.Size(216, 504);
            this.grdDetail.TabIndex = 1;
            this.grdDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDetail});
            // 
            // gvDetail
            // 
            this.gvDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gvcMaterialCode,
            this.gvcSizeName,
            this.gvcQty,
            this.gvcMaterialID,
            this.gvcMaterialShortName});
            this.gvDetail.GridControl = this.grdDetail;
            this.gvDetail.Name = "gvDetail";
            this.gvDetail.OptionsView.ColumnAutoWidth = false;
            this.gvDetail.OptionsView.ShowGroupPanel = false;
            // 
            // gvcMaterialCode
            // 
            this.gvcMaterialCode.Caption = "货号";
            this.gvcMaterialCode.FieldName = "MaterialCode";
            this.gvcMaterialCode.Name = "gvcMaterialCode";
            this.gvcMaterialCode.OptionsColumn.AllowEdit = false;
            this.gvcMaterialCode.Visible = true;
            this.gvcMaterialCode.VisibleIndex = 0;
            this.gvcMaterialCode.Width = 98;
            // 
            // gvcSizeName
            // 
            this.gvcSizeName.Caption = "尺码";
            this.gvcSizeName.FieldName = "SizeName";
            this.gvcSizeName.Name = "gvcSizeName";
            this.gvcSizeName.OptionsColumn.AllowEdit = false;
            this.gvcSizeName.Visible = true;
            this.gvcSizeName.VisibleIndex = 1;
            // 
            // gvcQty
            // 
            this.gvcQty.Caption = "数量";
            this.gvcQty.FieldName = "Qty";
            this.gvcQty.Name = "gvcQty";
            this.gvcQty.OptionsColumn.AllowEdit = false;
            this.gvcQty.Visible = true;
            this.gvcQty.VisibleIndex = 2;
            // 
            // gvcMaterialID
            // 
            this.gvcMaterialID.Caption = "货品ID";
            this.gvcMaterialID.FieldName = "MaterialID";
            this.gvcMaterialID.Name = "gvcMaterialID";
            // 
            // gvcMaterialShortName
            // 
            this.gvcMaterialShortName.Caption = "货品简称";
            this.gvcMaterialShortName.FieldName = "MaterialShortName";
            this.gvcMaterialShortName.Name = "gvcMaterialShortName";
            this.gvcMaterialShortName.OptionsColumn.AllowEdit = false;
            this.gvcMaterialShortName.Visible = true;
            this.gvcMaterialShortName.VisibleIndex = 3;
            this.gvcMaterialShortName.Width = 120;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Transparent;
            this.panel4.Controls.Add(this.panel6);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel4.Location = new System.Drawing.Point(1050, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(188, 504);
            this.panel4.TabIndex = 2;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.txtBoxNo);
            this.panel6.Controls.Add(this.lueBoxSize);
            this.panel6.Controls.Add(this.lbl_BoxNo);
            this.panel6.Controls.Add(this.lbl_BoxWeight);
            this.panel6.Controls.Add(this.lbl_BoxSize);
            this.panel6.Controls.Add(this.txtBoxWeight);
            this.panel6.Controls.Add(this.btnEditBox);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(188, 281);
            this.panel6.TabIndex = 15;
            // 
            // txtBoxNo
            // 
            this.txtBoxNo.EditValue = "";
            this.txtBoxNo.Location = new System.Drawing.Point(17, 33);
            this.txtBoxNo.Name = "txtBoxNo";
            this.txtBoxNo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtBoxNo.Properties.Appearance.Options.UseFont = true;
            this.txtBoxNo.Properties.ReadOnly = true;
            this.txtBoxNo.Size = new System.Drawing.Size(160, 21);
            this.txtBoxNo.TabIndex = 3;
            // 
            // lueBoxSize
            // 
            this.lueBoxSize.EditValue = "";
            this.lueBoxSize.Location = new System.Drawing.Point(17, 136);
            this.lueBoxSize.Name = "lueBoxSize";
            this.lueBoxSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueBoxSize.Size = new System.Drawing.Size(158, 21);
            this.lueBoxSize.TabIndex = 14;
            // 
            // lbl_BoxNo
            // 
            this.lbl_BoxNo.AutoSize = true;
            this.lbl_BoxNo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_BoxNo.Location = new System.Drawing.Point(17, 16);
            this.lbl_BoxNo.Name = "lbl_BoxNo";
            this.lbl_BoxNo.Size = new System.Drawing.Size(29, 12);
            this.lbl_BoxNo.TabIndex = 9;
            this.lbl_BoxNo.Text = "箱号";
            // 
            // lbl_BoxWeight
            // 
            this.lbl_BoxWeight.AutoSize = true;
            this.lbl_BoxWeight.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_BoxWeight.Location = new System.Drawing.Point(17, 66);
            this.lbl_BoxWeight.Name = "lbl_BoxWeight";
            this.lbl_BoxWeight.Size = new System.Drawing.Size(65, 12);
            this.lbl_BoxWeight.TabIndex = 9;
            this.lbl_BoxWeight.Text = "箱重量(F9)";
            // 
            // lbl_BoxSize
            // 
            this.lbl_BoxSize.AutoSize = true;
            this.lbl_BoxSize.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_BoxSize.Location = new System.Drawing.Point(17, 116);
            this.lbl_BoxSize.Name = "lbl_BoxSize";
            this.lbl_BoxSize.Size = new System.Drawing.Size(29, 12);
            this.lbl_BoxSize.TabIndex = 9;
            this.lbl_BoxSize.Text = "箱型";
            // 
            // txtBoxWeight
            // 
            this.txtBoxWeight.EditValue = "";
            this.txtBoxWeight.Location = new System.Drawing.Point(17, 85);
            this.txtBoxWeight.Name = "txtBoxWeight";
            this.txtBoxWeight.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtBoxWeight.Properties.Appearance.Options.UseFont = true;
            this.txtBoxWeight.Size = new System.Drawing.Size(160, 21);
            this.txtBoxWeight.TabIndex = 3;
            this.txtBoxWeight.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBoxCode_KeyDown);
            // 
            // btnEditBox
            // 
            this.btnEditBox.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnEditBox.Appearance.Options.UseFont = true;
            this.btnEditBox.Location = new System.Drawing.Point(17, 229);
            this.btnEditBox.Name = "btnEditBox";
            this.btnEditBox.Size = new System.Drawing.Size(110, 25);
            this.btnEditBox.TabIndex = 0;
            this.btnEditBox.Text = "修改";
            this.btnEditBox.Click += new System.EventHandler(this.btnEditBox_Click);
            // 
            // FrmWMS_PrintLabel2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1238, 618);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.KeyPreview = true;
            this.Name = "FrmWMS_PrintLabel2";
            this.ShowInTaskbar = false;
            this.Text = "复核补打";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dteTaskDateS.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteTaskDateS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteTaskDateE.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteTaskDateE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBoxCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWaveBillNo.Properties)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.LinkCSelect.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LinkUSelect.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LinkASelect.Properties)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdMaster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMaster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdWave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvWave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBoxNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueBoxSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBoxWeight.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
