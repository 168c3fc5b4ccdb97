/*
 * Runs a pick-by-location scanning screen. The operator chooses a wave bill, and may also choose a
 * source bill or a customer with its sowing location, then scans location codes and posts the
 * picks. GetMaterialPickData fills two shared tables: dtPickStorer holds one row per location with
 * IsSel and IsFin flags, and dtMaster holds item lines keyed by ExpStorerID with ConfirmQty and
 * DifQty. A scan moves each line's DifQty into ConfirmQty and flags the location.
 * ConfirmFinStorerPick checks stock, SumConsignee posts and reloads, and FinishedTask closes the
 * current source. ProPickType and PickSowingStorerType, read from the wave row, choose the lookup,
 * server operation and key pair.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using FacBill;
using FacPUB;
using CommonCls;
using DevExpress.XtraGrid.Views.Grid;


namespace FrmWMS.MaterialScan
{
    public class FrmWMS_MaterialPickTask2 : FrmWMS_ScanBase
    {
        /// <summary>
        /// Server-call helper built with fixed module names. The line loads in GetMaterialPickData
        /// and the postings in SumConsignee go through its ExecEspecialOperate2.
        /// </summary>
        private FacBillExpand.FacExpandBase objExpandBase;

        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl2;
        private DevExpress.XtraEditors.GridLookUpEdit gluProjectBillNo;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl lblProjectNo;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl lblStorerCode;
        private DevExpress.XtraEditors.TextEdit txtStorerCode;
        public System.Windows.Forms.ImageList imageList1;
        private DevExpress.XtraEditors.SimpleButton BtnSearchInv;
        private DevExpress.XtraEditors.SimpleButton BtnFinished;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.LabelControl lblVendCustName;
        private DevExpress.XtraEditors.GridLookUpEdit gluSourceBillNo;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.LabelControl lblF10;
        private DevExpress.XtraEditors.LabelControl lblSourceBillNo;
        private DevExpress.XtraGrid.GridControl grdPickStorer;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPickStorer;
        private DevExpress.XtraGrid.Columns.GridColumn gvcParentStorerCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcExpStorerCode;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.GridControl grdDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetail;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcSizeName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcConfirmQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcDifQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcPickQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcBarCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialShortName;
        private DevExpress.XtraEditors.SimpleButton BtnAddQty;

        /// <summary>
        /// True means a location scan adds each line's remaining quantity, and false means it
        /// subtracts it. F5 toggles the mode, and every completed scan sets it back to true.
        /// </summary>
        private bool IsAddQty = true;                            //是否增加数量
        private bool isInit = true;

        /// <summary>
        /// Item lines of the current load, carrying MaterialID, SizeID, ExpStorerID, ConfirmQty and
        /// DifQty. ConfirmQty holds scanned quantities not yet posted, and the DefaultView
        /// RowFilter decides which lines the detail grid shows.
        /// </summary>
        private DataTable dtMaster = null;
        /// <summary>
        /// Locations of the current load, shown in OrderStorerStr order through the DefaultView.
        /// IsSel marks the last scanned location, and IsFin "1" marks a location whose lines were
        /// filled by an add scan.
        /// </summary>
        private DataTable dtPickStorer = null;

        /// <summary>
        /// Module code used for the wave list and for source-bill queries. billModuleCode_Cust
        /// replaces it for source lookups, data loads and checks when PickSowingStorerType is "1".
        /// </summary>
        private string billModuleCode = "WMS_MaterialPick";
        private string billModuleCode_Cust = "WMS_MaterialPick_Cust";            //按客户拣货
        /// <summary>
        /// Wave bill currently loaded. SetProjectBillNo sets it, and the wave Enter handler
        /// compares the typed bill against it so that the same wave is not reloaded.
        /// </summary>
        private string ProBillNo = string.Empty;
        /// <summary>
        /// Key pair of the selected source bill in source-bill mode. Together with ProBillNo it
        /// names the task that is checked, posted and finished.
        /// </summary>
        private string SourceBillNo = string.Empty;
        private string SourceBillTypeID = string.Empty;
        /// <summary>
        /// In customer mode these two IDs take the place of SourceBillNo and SourceBillTypeID in
        /// every server call.
        /// </summary>
        private string SowingVendCustID = string.Empty;            //客户ID
        private string SowingIDToVendCust = string.Empty;          //播种储位ID

        //按销售单按序组拣货  只能拣流通的储位
        private string ProPickType = string.Empty;                   //检索数据
        /// <summary>
        /// Location accepted by the last valid scan. CheckPickStoreCode sets it only after all
        /// checks pass, and ClearValue(0) empties it.
        /// </summary>
        private string StorerID = string.Empty;
        private string StorerCode = string.Empty;

        /// <summary>
        /// Sort expressions copied from the wave row when it has these columns. GetMaterialPickData
        /// applies them to the dtMaster and dtPickStorer views.
        /// </summary>
        private string OrderMasterStr = string.Empty;
        private string OrderStorerStr = string.Empty;
        private bool IsZDAddQty = true;

        /// <summary>
        /// Copied from the wave row's SowingType. For waves whose PickType is not "0",
        /// SetProjectBillNo forces it to "0" after the task checks.
        /// </summary>
        private string PickSowingStorerType = "0";            //拣货任务生成方式  0：按来源单拣货；1：按客户拣货，分播种位播种,2：播种位播种到计划拣货位  3：跨库作业  20180129

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Opens with no wave preselected. InitFormType "0" lets CheckSourceBillNoStatus run its
        /// server check from the first call.
        /// </summary>
        public FrmWMS_MaterialPickTask2()
        {
            // "0" enables the server check in CheckSourceBillNoStatus.
            InitFormType = "0";
            InitializeComponent();
            //中控初始化对象
            objExpandBase = new FacBillExpand.FacExpandBase("Wms_ScanPublic", "Wms_ScanPublic", "LgcWMS");
            InitLanguage();
            InitControl();
            dtMaster = new DataTable();
        }

        /// <summary>
        /// Opens with a wave and source already chosen. The order matters: InitControl fills the
        /// wave lookup that InitProjectBillNo searches. A type other than "0" makes the first
        /// CheckSourceBillNoStatus call skip its server check.
        /// </summary>
        public FrmWMS_MaterialPickTask2(string type, string _ProjectBillNo, string _SourceBillNo, string _SourceBillTypeID)
        {
            isInit = true;
            InitFormType = type;
            InitializeComponent();
            //中控初始化对象
            objExpandBase = new FacBillExpand.FacExpandBase("Wms_ScanPublic", "Wms_ScanPublic", "LgcWMS");
            InitLanguage();
            InitControl();
            dtMaster = new DataTable();
            InitProjectBillNo(_ProjectBillNo, _SourceBillNo, _SourceBillTypeID);
        }

        /// <summary>
        /// 初始化波次单
        /// </summary>
        private void InitProjectBillNo(string _ProjectBillNo, string _SourceBillNo, string _SourceBillTypeID)
        {
            // IsShowWmsDialog records the outcome. It is "0" while running, "2" if SetSourceBillNo
            // or SetVendCustSowing rejected the source, and "1" only when the method reaches its
            // end.
            IsShowWmsDialog = "0";
            // Reads the wave rows through the DataView bound by SetLookUpEdit in InitControl,
            // which is why the constructor calls InitControl first.
            DataTable dt = (gluProjectBillNo.Properties.DataSource as DataView).Table;
            if (dt != null && dt.Rows.Count > 0)
            {
                // Finds the row by BillNo. An unknown wave shows ProBillNoISNoOperate and leaves
                // IsShowWmsDialog at "0".
                DataRow[] dr = dt.Select(" BillNo = '" + _ProjectBillNo + "' ");
                if (dr.Length > 0)
                {
                    gluProjectBillNo.Text = _ProjectBillNo;
                    // SetProjectBillNo sets ProPickType and PickSowingStorerType, so the branches
                    // below follow this wave's modes. For PickType "0" it also refills the source
                    // lookup that is searched next.
                    SetProjectBillNo(dr[0]);
                    //增加波次单对应来源单
                    if (ProPickType == "0")
                    {
                        // Reads the source lookup that SetProjectBillNo just rebuilt.
                        dt = (gluSourceBillNo.Properties.DataSource as DataView).Table;
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            if (PickSowingStorerType == "1")
                            {
                                string _VendCustID = string.Empty;
                                string _SowingIDToVendCust = string.Empty;
                                // In customer mode the given source bill is turned into a customer
                                // ID and a sowing location ID, because those are the keys of the
                                // customer lookup rows.
                                WMS_ScanParam.GetSourceBillToVendCustID(_ProjectBillNo, _SourceBillNo, _SourceBillTypeID, out _VendCustID, out _SowingIDToVendCust);
                                dr = dt.Select(" VendCustID = '" + _VendCustID + "' and SowingStorerID = '" + _SowingIDToVendCust + "' ");
                                if (dr.Length > 0)
                                {
                                    SetVendCustSowing(dr[0]);
                                }
                            }
                            else
                            {
                                // In source-bill mode the row is matched on SourceBillNo alone.
                                // The passed type ID is not part of the match.
                                dr = dt.Select(" SourceBillNo = '" + _SourceBillNo + "' ");
                                if (dr.Length > 0)
                                {
                                    gluSourceBillNo.Text = _SourceBillNo;
                                    SetSourceBillNo(dr[0]);
                                }
                            }
                        }
                        else
                        {
                            // An empty source list for this wave stops here with a message, and
                            // the source stays unselected.
                            WMS_ScanParam.ShowAndPlayAsterisk("", FrmWMS_GetRes.GetInfo("ProSourceNoISNoOperate"));
                            return;
                        }
                    }

                    // Stops before recording success when the chosen source failed its status
                    // check.
                    if (IsShowWmsDialog == "2")
                    {
                        return;
                    }
                }
                else
                {
                    WMS_ScanParam.ShowAndPlayAsterisk("", FrmWMS_GetRes.GetInfo("ProBillNoISNoOperate"));
                    return;
                }
            }
            else
            {
                WMS_ScanParam.ShowAndPlayAsterisk("", FrmWMS_GetRes.GetInfo("ProBillNoISNoOperate"));
                return;
            }
            IsShowWmsDialog = "1";
        }

        /// <summary>
        /// Sets up both grids, loads the wave and source lookups, and attaches the lookup, grid,
        /// button and location-box handlers. The constructors call it before any data is selected.
        /// </summary>
        protected override void InitControl()
        {
            base.InitControl();
            // Screens shorter than 768 pixels get a maximized window. Taller screens keep the
            // designer size.
            if (Screen.PrimaryScreen.Bounds.Height < 768)
            {
                this.WindowState = FormWindowState.Maximized;
            }
            else
            {
                this.WindowState = FormWindowState.Normal;
            }
            panel1.Visible = false;
            IsSendWmsTabKey = true;
            FrmWMS_Base.SetDefaultGridViewOption(gvDetail);
            // The location list is display-only. Sorting, filtering and editing are turned off, so
            // the grid row order matches dtPickStorer.DefaultView, which LocateStorerID and
            // GetNextStorer index directly.
            gvPickStorer.OptionsView.ColumnAutoWidth = true;
            gvPickStorer.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            gvPickStorer.OptionsView.ShowGroupPanel = false;
            gvPickStorer.OptionsMenu.EnableColumnMenu = false;
            gvPickStorer.OptionsCustomization.AllowSort = false;
            gvPickStorer.OptionsView.ShowFooter = false;
            gvPickStorer.OptionsNavigation.EnterMoveNextColumn = true;
            gvPickStorer.OptionsCustomization.AllowFilter = false;
            gvPickStorer.OptionsBehavior.Editable = false;
            gvPickStorer.OptionsSelection.EnableAppearanceFocusedCell = false;
            gvPickStorer.OptionsSelection.EnableAppearanceFocusedRow = false;
            // Quantity columns show whole numbers with thousands separators and a footer sum.
            gvcQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gvcQty.DisplayFormat.FormatString = "{0:n0}";
            gvcQty.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            gvcQty.SummaryItem.DisplayFormat = "{0:n0}";
            gvcPickQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gvcPickQty.DisplayFormat.FormatString = "{0:n0}";
            gvcPickQty.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            gvcPickQty.SummaryItem.DisplayFormat = "{0:n0}";
            gvcConfirmQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gvcConfirmQty.DisplayFormat.FormatString = "{0:n0}";
            gvcConfirmQty.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            gvcConfirmQty.SummaryItem.DisplayFormat = "{0:n0}";
            gvcDifQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gvcDifQty.DisplayFormat.FormatString = "{0:n0}";
            gvcDifQty.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            gvcDifQty.SummaryItem.DisplayFormat = "{0:n0}";
            // Loads with blank keys so that dtMaster and dtPickStorer are filled before any
            // handler uses them, either from the server or as empty tables.
            GetMaterialPickData("", "", "", "", "");

            // Keeps only waves whose CheckType is '1' and whose PickType is '1'. A null CheckType
            // counts as '-1' and is removed.
            DataTable dtProjectNo = WMS_ScanParam.GetProjectBill(billModuleCode, WMS_ScanParam.PersonnelID);
            DataRow[] drr = dtProjectNo.Select(" isnull(CheckType,'-1') <> '1' or PickType<>'1' ");
            // Rows can be removed inside the loop because Select returned a separate array, not
            // the live row collection.
            foreach (DataRow dr in drr)
            {
                dtProjectNo.Rows.Remove(dr);
            }

            // Binds the wave lookup with BillNo and Remark columns. BillNo serves as both display
            // and key.
            FrmPublic.SetLookUpEdit(dtProjectNo, "", this.gluProjectBillNo, "BillNo;Remark", "BillNo", "BillNo", false,
                this.lblProjectNo.Text + ";" + FrmWMS_GetRes.GetInfo("Remark"), "100;80");
            this.gluProjectBillNo.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(gluProjectBillNo_CloseUp);
            this.gluProjectBillNo.KeyDown += new KeyEventHandler(gluProjectBillNo_KeyDown);

            //下拉列表
            DataTable dtSrouceBillNo = WMS_ScanParam.GetProjectSourceBill(billModuleCode, "", WMS_ScanParam.PersonnelID);
            // Initial source list with an empty wave. The popup is 150 pixels wider than the
            // editor so the five columns fit. SetProjectBillNo rebinds the list once a wave is
            // chosen.
            gluSourceBillNo.Properties.PopupFormSize = new System.Drawing.Size(this.gluSourceBillNo.Size.Width + 150, 0);
            FrmPublic.SetLookUpEdit(dtSrouceBillNo, "", gluSourceBillNo, "SourceBillNo;VendCustName;SowingStorerCode;BillTypeName;IsFin", "SourceBillNo", "SourceBillNo", false, FrmWMS_GetRes.GetInfo("WMS_MaterialPick56"), "120;100;100;80;30");
            gluSourceBillNo.Properties.View.OptionsView.ColumnAutoWidth = false;
            gluSourceBillNo.Properties.View.BestFitColumns();
            // Rows whose IsFin is "1" are painted red, and the IsFin column is then hidden. It
            // stays in the data only to drive that colour rule.
            SetSourceBillCellColor();   //波次单已完成的来源单  红色 不允许操作
            if (gluSourceBillNo.Properties.View.Columns["IsFin"] != null) gluSourceBillNo.Properties.View.Columns["IsFin"].Visible = false;
            gluSourceBillNo.Properties.View.OptionsSelection.EnableAppearanceFocusedCell = false;
            gluSourceBillNo.Properties.View.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gluSourceBillNo.KeyDown += new KeyEventHandler(gluSourceBillNo_KeyDown);
            this.gluSourceBillNo.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(gluSourceBillNo_CloseUp);
            this.gluSourceBillNo.Properties.View.OptionsCustomization.AllowSort = false;
            this.gluProjectBillNo.Properties.View.OptionsCustomization.AllowSort = false;


            // Both grids share the focus handlers that switch IsSendWmsTabKey.
            this.grdDetail.Enter += new EventHandler(grdDetail_Enter);
            this.grdDetail.Leave += new EventHandler(grdDetail_Leave);
            this.grdPickStorer.Enter += new EventHandler(grdDetail_Enter);
            this.grdPickStorer.Leave += new EventHandler(grdDetail_Leave);
            this.BtnFinished.Click += new EventHandler(BtnFinished_Click);
            this.BtnSearchInv.Click += new EventHandler(BtnSearchInv_Click);
            this.BtnAddQty.Click += new EventHandler(BtnAddQty_Click);
            this.txtStorerCode.KeyPress += new KeyPressEventHandler(txtStorerCode_KeyPress);
            // Adds the red-row rule to the location grid. The rule needs the IsFin column that the
            // designer defines.
            SetCellColor();
        }

        protected override void InitLanguage()
        {
            base.InitLanguage();
            // Captions come from resource keys and replace the designer texts.
            this.Text = FrmWMS_GetRes.GetInfo("PickByStorer");
            this.lblCaption.Text = FrmWMS_GetRes.GetInfo("PickByStorer");
            gvcParentStorerCode.Caption = FrmWMS_ScanBase.GetInfo("StorerLocation");
            gvcExpStorerCode.Caption = FrmWMS_GetRes.GetInfo("WMS_MaterialPick3");
            gvcMaterialCode.Caption = FrmWMS_GetRes.GetInfo("MaterialCode");
            gvcMaterialShortName.Caption = FrmWMS_GetRes.GetInfo("MaterialShortName");
            gvcSizeName.Caption = FrmWMS_GetRes.GetInfo("MaterialSizeCode");
            gvcQty.Caption = FrmWMS_GetRes.GetInfo("WMS_MaterialPick25");
            gvcPickQty.Caption = FrmWMS_GetRes.GetInfo("WMS_MaterialPick2");
            gvcDifQty.Caption = FrmWMS_GetRes.GetInfo("WMS_MaterialPick26");
            gvcBarCode.Caption = FrmWMS_GetRes.GetInfo("MaterialBarCode");
            this.lblProjectNo.Text = FrmWMS_GetRes.GetInfo("WMS_MaterialRec1");     //单号
            this.lblSourceBillNo.Text = FrmWMS_GetRes.GetInfo("lblSourceBillno");
            this.lblStorerCode.Text = FrmWMS_GetRes.GetInfo("WMS_MaterialPick4");   //储位
            this.BtnSearchInv.Text = FrmWMS_GetRes.GetInfo("WMS_MaterialPick23") + "(F10)"; //查询储位库存
            this.BtnOK.Text = FrmWMS_GetRes.GetInfo("WMS_MaterialPick24") + "(F12)";        //确实拣货
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            SetStatusText();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // When the second constructor has already chosen a wave, focus goes to the location
            // box. Otherwise the customer label is blanked and the wave box takes focus.
            if (!string.IsNullOrEmpty(this.gluProjectBillNo.Text))
            {
                if (ProPickType == "0")
                {
                    if (string.IsNullOrEmpty(gluProjectBillNo.Text))
                    {
                        gluSourceBillNo.Focus();
                    }
                    else
                    {
                        this.txtStorerCode.Focus();
                    }
                }
                else
                {
                    this.txtStorerCode.Focus();
                }
            }
            else
            {
                lblVendCustName.Text = "";
                this.gluProjectBillNo.Focus();
            }
        }

        protected override void SetStatusText()
        {
            base.SetStatusText();
        }

        private void SetCellColor()
        {
            // Paints a whole row of the location grid red when its IsFin equals "1", marking
            // locations already filled by an add scan.
            DevExpress.XtraGrid.StyleFormatCondition cond = new DevExpress.XtraGrid.StyleFormatCondition();
            this.gvPickStorer.FormatConditions.Add(cond);
            cond.Value1 = "1";
            cond.Appearance.BackColor = System.Drawing.Color.Red;
            cond.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            cond.Column = gvPickStorer.Columns["IsFin"];
            cond.ApplyToRow = true;
        }

        private void SetSourceBillCellColor()
        {
            // Same red-row rule for the source lookup popup, marking sources whose IsFin is "1".
            DevExpress.XtraGrid.StyleFormatCondition cond = new DevExpress.XtraGrid.StyleFormatCondition();
            this.gluSourceBillNo.Properties.View.FormatConditions.Add(cond);
            cond.Value1 = "1";
            cond.Appearance.BackColor = System.Drawing.Color.Red;
            cond.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            cond.Column = gluSourceBillNo.Properties.View.Columns["IsFin"];
            cond.ApplyToRow = true;
        }

        #region 按钮事件
        private void BtnFinished_Click(object sender, EventArgs e)
        {
            // Button and F11 pass type 0, which allows the extra confirmation prompt inside
            // FinishedTask.
            FinishedTask(0);
        }

        /// <summary>
        /// Closes the pick task for the current source, or for the current customer and sowing
        /// location, and then moves on. Type 0 may ask for confirmation. Type 1 comes from
        /// SumConsignee after the user has already agreed, so that prompt is skipped.
        /// </summary>
        private void FinishedTask(int type)
        {
            lblMessageBox.Text = "";
            if (dtMaster == null)
            {
                return;
            }
            if (dtMaster.Rows.Count == 0)
            {
                return;
            }

            if (this.gluProjectBillNo.Text.Trim() == string.Empty)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblProjectNo.Text + HKMsgInfo.GetResString(HKTipInfo.EmptyString));
                this.gluProjectBillNo.Focus();
                return;
            }
            if (!CheckProjectBillNoIsExists())
            {
                return;
            }
            if (ProPickType == "0")
            {
                if (this.gluSourceBillNo.Text.Trim() == string.Empty)
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblSourceBillNo.Text + HKMsgInfo.GetResString(HKTipInfo.EmptyString));
                    this.gluSourceBillNo.Focus();
                    return;
                }
            }
            if (dtMaster != null && dtMaster.Rows.Count > 0)
            {
                // Lines with ConfirmQty > 0 hold scans not yet posted. Finishing is refused until
                // they are posted with F12 or scanned again in subtract mode.
                DataRow[] dr = dtMaster.Select(" ConfirmQty > 0");
                if (dr.Length > 0)
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("WMS_MaterialPick40"));
                    return;
                }
            }


            //检查是否可以调用 拣货结束任务
            string IsFin = "1";

            // FinishProjectTask runs before any prompt and returns IsFin through its out
            // parameter. A false result stops here. Customer mode passes the customer and sowing
            // IDs with flag "1"; otherwise it passes the source key pair with "0".
            if (PickSowingStorerType == "1")
            {
                if (!WMS_ProjectTask.FinishProjectTask("2", ProBillNo, SowingVendCustID, SowingIDToVendCust, out IsFin, "1"))
                {
                    return;
                }
            }
            else
            {
                if (!WMS_ProjectTask.FinishProjectTask("2", ProBillNo, SourceBillNo, SourceBillTypeID, out IsFin, "0"))
                {
                    return;
                }
            }

            // The confirmation prompt appears only for type 0 and only when IsFin came back "1".
            // Declining it leaves the task open.
            if (type == 0)
            {
                if (IsFin == "1")
                {
                    if (!WMS_ScanParam.ShowAndPlayAsterisk(FrmWMS_GetRes.GetInfo("WMS_MaterialPick54")))
                    {
                        return;
                    }
                }
            }
            // SetFinishedTask closes the task for the same key pair under the current personnel
            // ID, and a false result stops before the screen changes.
            if (PickSowingStorerType == "1")
            {
                if (!WMS_ScanParam.SetFinishedTask(ProBillNo, SowingVendCustID, SowingIDToVendCust, WMS_ScanParam.PersonnelID, "2"))
                {
                    return;
                }
            }
            else
            {
                if (!WMS_ScanParam.SetFinishedTask(ProBillNo, SourceBillNo, SourceBillTypeID, WMS_ScanParam.PersonnelID, "2"))
                {
                    return;
                }
            }

            // Reloads the source list sorted by IsFin, so row 0 is an unfinished source whenever
            // one remains. That source is opened next; otherwise FinishedClearData resets the
            // screen to the wave.
            if (ProPickType == "0")
            {
                GetSourceBillNoData();
                if (gluSourceBillNo.Properties.View.RowCount > 0)
                {
                    DataRow dr = gluSourceBillNo.Properties.View.GetDataRow(0);
                    if (dr != null)
                    {
                        if (dr["IsFin"].ToString() == "0")
                        {
                            if (PickSowingStorerType == "1")
                            {
                                SetVendCustSowing(dr);
                            }
                            else
                            {
                                SetSourceBillNo(dr);
                            }
                        }
                        else
                        {
                            FinishedClearData();
                        }
                    }
                    else
                    {
                        FinishedClearData();
                    }
                }
                else
                {
                    FinishedClearData();
                }
            }
            else
            {
                FinishedClearData();
            }
        }

        /// <summary>
        /// Forgets the current source and reloads the wave with blank source keys. The scanned
        /// location is cleared and focus returns to the source lookup.
        /// </summary>
        private void FinishedClearData()
        {
            gluSourceBillNo.Text = "";
            SourceBillNo = "";
            SourceBillTypeID = "";
            SowingIDToVendCust = "";
            SowingVendCustID = "";
            ClearValue(0);
            lblVendCustName.Text = "";
            GetMaterialPickData(ProBillNo, WMS_ScanParam.StockID, WMS_ScanParam.PersonnelID, SourceBillNo, SourceBillTypeID);
            gluSourceBillNo.Focus();
        }

        /// <summary>
        /// Counts locations for the confirmation dialog and returns true only when the user presses
        /// OK. An empty dtMaster returns false without showing the dialog.
        /// </summary>
        private bool ConfirmData(int type)
        {
            lblMessageBox.Text = "";
            if (dtMaster == null)
            {
                return false;
            }
            if (dtMaster.Rows.Count == 0)
            {
                return false;
            }
            decimal _count = 0;
            decimal _storerCount = 0;
            #region  计算拣货数量
            // A location counts as picked when at least one of its lines has ConfirmQty > 0.
            foreach (DataRow dr in dtPickStorer.Rows)
            {
                string _StorerID = dr["ExpStorerID"].ToString();
                DataRow[] DR = dtMaster.Select(string.Format("ExpStorerID = '{0}' And ConfirmQty > 0", _StorerID));
                if (DR.Length > 0)
                {
                    _count++;
                }
            }
            // Locations not yet flagged IsFin '1' are added to the picked ones to form the total.
            // Example: five locations, three scanned and two untouched, give _count 3 and two
            // unflagged rows, so the message reads 待拣数 : 5，实拣数 : 3.
            DataRow[] _dr = dtPickStorer.Select(" isnull(IsFin,'0') <>'1' ");
            _storerCount = _count + _dr.Length;
            string message = "待拣数 : " + _storerCount.ToString("#0") + "，实拣数 : " + _count.ToString("#0");
            // The type is passed on to the dialog: 0 from F12 and 1 from the automatic path after
            // the last location.
            FrmWMS_ScanConfirm confir = new FrmWMS_ScanConfirm(FrmWMS_GetRes.GetInfo("WMS_MaterialPick31"), message, type);

            FrmWMS_ScanBase.PlayBeep();
            if (confir.ShowDialog() == DialogResult.OK)
            {
                return true;
            }
            return false;
            #endregion
        }

        private void BtnSearchInv_Click(object sender, EventArgs e)
        {

        }

        //增加数量
        private void BtnAddQty_Click(object sender, EventArgs e)
        {
            // Toggles between adding and subtracting. SetAddQty ignores the request while no lines
            // are loaded, so the mode cannot change on an empty screen.
            lblMessageBox.Text = "";
            SetAddQty(!IsAddQty);
        }

        /// <summary>
        /// Image 1 marks add mode and image 0 marks subtract mode. The text stays "(F5)" in both
        /// modes.
        /// </summary>
        private void SetAddQty(bool isAdd)
        {
            if (dtMaster == null)
            {
                return;
            }
            if (dtMaster.Rows.Count == 0)
            {
                return;
            }
            if (isAdd)
            {
                IsAddQty = isAdd;
                BtnAddQty.ImageIndex = 1;
                this.BtnAddQty.Text = "(F5)";
            }
            else
            {
                IsAddQty = isAdd;
                BtnAddQty.ImageIndex = 0;
                this.BtnAddQty.Text = "(F5)";
            }
        }

        protected override void BtnOK_Click(object sender, EventArgs e)
        {
            // F12 and the button pass type 0. CheckStorerIsCanConfirm passes 1 once every location
            // is flagged.
            ConfirmFinStorerPick(0);
        }

        /// <summary>
        /// Validates and posts the scanned quantities. In order, it requires a wave, a source for
        /// PickType "0", and lines with ConfirmQty &gt; 0. It then rechecks source status, stamps
        /// Operator, checks stock per line, asks for confirmation, and passes the filtered rows to
        /// SumConsignee.
        /// </summary>
        private void ConfirmFinStorerPick(int type)
        {
            lblMessageBox.Text = "";
            if (dtMaster == null)
            {
                return;
            }
            if (dtMaster.Rows.Count == 0)
            {
                return;
            }
            if (string.IsNullOrEmpty(this.gluProjectBillNo.Text.Trim()))
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblProjectNo.Text + HKMsgInfo.GetResString(HKTipInfo.EmptyString));
                return;
            }
            if (ProPickType == "0")
            {
                if (this.gluSourceBillNo.Text.Trim() == string.Empty)
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblSourceBillNo.Text + HKMsgInfo.GetResString(HKTipInfo.EmptyString));
                    this.gluSourceBillNo.Focus();
                    return;
                }
            }
            DataRow[] dr = dtMaster.Select(" ConfirmQty > 0 ");
            if (dr.Length == 0)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("WMS_MaterialPick30"));
                return;
            }
            DataTable confirmTable;

            #region
            // Works on a copy so that stamping Operator and filtering do not touch dtMaster or the
            // detail grid bound to its view.
            confirmTable = dtMaster.Copy();
            confirmTable.DefaultView.RowFilter = "ConfirmQty > 0";
            if (confirmTable.DefaultView.Count == 0)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("WMS_MaterialPick30"));
                return;
            }

            // Source status is checked with the server again right before posting.
            if (!CheckSourceBillNoStatus(SourceBillNo, SourceBillTypeID))
            {
                return;
            }

            // Every row to be posted carries the logged-in user ID as Operator.
            foreach (DataRowView rv in confirmTable.DefaultView)
            {
                rv["Operator"] = SysParam.UserID;
                rv.EndEdit();
            }
            // Each line's ConfirmQty must be covered by on-hand stock at its own location. The
            // first shortage shows a message, and nothing is posted.
            foreach (DataRowView rv in confirmTable.DefaultView)
            {
                if (!string.IsNullOrEmpty(rv["ConfirmQty"].ToString()))
                {
                    decimal _qty = Convert.ToDecimal(rv["ConfirmQty"].ToString());
                    if (!CheckStorerQty(rv["MaterialID"].ToString(), rv["SizeID"].ToString(), rv["ExpStorerID"].ToString(),
                        _qty))
                    {
                        return;
                    }
                }
            }

            // Stops without posting when the user declines the count dialog.
            if (!ConfirmData(type))
            {
                return;
            }
            // ToTable turns the ConfirmQty > 0 view into a table that holds only the lines to
            // post.
            SumConsignee(confirmTable.DefaultView.ToTable());
            #endregion
        }

        /// <summary>
        /// Posts the lines location by location, then reloads the data and moves focus to the next
        /// location that still has quantity left. Does nothing for an empty table.
        /// </summary>
        private void SumConsignee(DataTable dtSum)
        {
            if (dtSum != null && dtSum.Rows.Count > 0)
            {
                // The confirm button is disabled while posting. The finally block enables it again
                // on every exit, including the early returns after a server message.
                this.BtnOK.Enabled = false;
                try
                {
                    #region 增加排序
                    // Makes one server call per location flagged IsFin '1'. A flagged location
                    // with no rows in dtSum has nothing to post and is skipped.
                    DataRow[] _dr = dtPickStorer.Select(" IsFin = '1' ");
                    foreach (DataRow dr in _dr)
                    {
                        string _StorerID = dr["ExpStorerID"].ToString();
                        dtSum.DefaultView.RowFilter = string.Format(" ExpStorerID = '{0}'", _StorerID);
                        if (dtSum.DefaultView.Count == 0)
                        {
                            continue;
                        }
                        // Each call gets a DataSet holding only that location's rows. Customer
                        // mode uses the _Cust operation.
                        DataSet ds = new DataSet();
                        ds.Tables.Add(dtSum.DefaultView.ToTable());
                        DataSet dsExec = null;
                        if (PickSowingStorerType == "1")
                        {
                            dsExec = objExpandBase.ExecEspecialOperate2("WMS_MaterialPickTask_Cust", ds);
                        }
                        else
                        {
                            dsExec = objExpandBase.ExecEspecialOperate2("WMS_MaterialPickTask", ds);
                        }

                        // A returned table with a StorerQty column reports a stock shortage, and
                        // its first row fills the WMS_MaterialPick33 message. Any other returned
                        // table with columns carries an error text in its first cell. Either case
                        // stops the loop, and locations already sent are not resent or undone
                        // here.
                        if (dsExec != null && dsExec.Tables.Count > 0)
                        {
                            if (dsExec.Tables[0].Columns.Contains("StorerQty"))
                            {
                                decimal dd = 0;
                                if (!string.IsNullOrEmpty(dsExec.Tables[0].Rows[0]["StorerQty"].ToString()))
                                {
                                    dd = Convert.ToDecimal(dsExec.Tables[0].Rows[0]["StorerQty"].ToString());
                                }
                                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox,
                                            string.Format(FrmWMS_GetRes.GetInfo("WMS_MaterialPick33"),
                                   dsExec.Tables[0].Rows[0]["MaterialCode"].ToString(),
                                   dsExec.Tables[0].Rows[0]["SizeName"].ToString(),
                                   dsExec.Tables[0].Rows[0]["StorerCode"].ToString(), dd.ToString("#0")));
                                return;
                            }
                            else if (dsExec.Tables[0].Columns.Count > 0)
                            {
                                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, dsExec.Tables[0].Rows[0][0].ToString());
                                return;
                            }
                        }
                    }
                    #endregion
                }
                finally
                {
                    this.BtnOK.Enabled = true;
                }
                // StorerID is saved before ClearValue(0) empties it, so focus can return to the
                // location just posted.
                string _orderStorerID = StorerID;
                dtMaster.DefaultView.RowFilter = "";
                this.grdDetail.DataSource = null;
                this.gvDetail.BestFitColumns();
                ClearValue(0);
                // Reload replaces both tables with fresh server data, so local ConfirmQty and
                // IsFin edits made before posting do not carry over.
                GetMaterialPickData(ProBillNo, WMS_ScanParam.StockID, WMS_ScanParam.PersonnelID, SourceBillNo, SourceBillTypeID);
                this.grdDetail.DataSource = null;
                this.gvDetail.BestFitColumns();
                LocateStorerID(_orderStorerID);
                ClearValue(0);
                txtStorerCode.Focus();
                // 标记下一拣货储位
                string Storer = GetNextStorer(1);
                // GetNextStorer(1) searches from the row after the focused one. If it finds
                // nothing, SetNextStorer simply steps one row forward.
                SetNextStorer(Storer);

                //查询当前来源已拣完
                DataRow[] drr = dtMaster.Select("DifQty > 0");
                // No line with DifQty > 0 after the reload means this source is fully picked. The
                // user is then offered FinishedTask(1), which skips its own prompt.
                if (drr.Length == 0)
                {
                    if (WMS_ScanParam.ShowAndPlayAsterisk("当前来源单已拣完,是否确认拣货完成?"))
                    {
                        FinishedTask(1);
                    }
                }
            }
        }
        //标记下一拣货储位
        private void SetNextStorer(string _StorerID)
        {
            // With no target, focus moves one row down and wraps to row 0 when the index reaches
            // dtMaster.DefaultView.Count. With a target, LocateStorerID focuses that location.
            if (string.IsNullOrEmpty(_StorerID))
            {
                int index = this.gvPickStorer.FocusedRowHandle + 1;
                if (index >= dtMaster.DefaultView.Count)
                {
                    index = 0;
                }
                this.gvPickStorer.FocusedRowHandle = index;
                this.gvPickStorer.FocusedColumn = this.gvPickStorer.Columns["IsSel"];
                this.gvPickStorer.SelectRow(index);
            }
            else
            {
                LocateStorerID(_StorerID);
            }
        }
        //获取拣货储位
        private string GetNextStorer(int type)
        {
            // Returns the ExpStorerID of the first location, in dtPickStorer view order, that
            // still has a line with DifQty > 0. Returns an empty string when no such line exists.
            string nextStorerID = string.Empty;
            if (dtMaster == null)
            {
                return nextStorerID;
            }
            if (dtMaster.Rows.Count == 0)
            {
                return nextStorerID;
            }
            DataRow[] dr = dtMaster.Select(" DifQty > 0");
            if (dr.Length == 0)
            {
                return nextStorerID;
            }
            #region 按拣货顺序
            int index = this.gvPickStorer.FocusedRowHandle + 1;
            if (index >= dtMaster.DefaultView.Count)
            {
                index = 0;
            }
            // Type 0 searches from the first row. Any other type starts after the focused row and
            // does not wrap back to the top.
            if (type == 0)
            {
                index = 0;
            }
            while (index < dtPickStorer.DefaultView.Count)
            {
                string _StorerID = dtPickStorer.DefaultView[index]["ExpStorerID"].ToString();
                // Filters dtMaster's view for each candidate in turn. Example: view order A, B, C
                // with quantity left only at C; type 0 tests A and B, finds no rows, and returns
                // C's ID.
                dtMaster.DefaultView.RowFilter = "ExpStorerID = '" + _StorerID + "' and DifQty > 0 ";
                if (dtMaster.DefaultView.Count > 0)
                {
                    nextStorerID = _StorerID;
                    break;
                }
                index++;
            }
            // The filter is reset to empty before returning, so any grid still bound to that view
            // would show every line.
            dtMaster.DefaultView.RowFilter = "";
            return nextStorerID;
            #endregion
        }
        #endregion

        #region 波次单操作
        private void gluProjectBillNo_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter on the wave box checks the typed bill with the server before using it, and
            // clears the screen if the server rejects it.
            if (e.KeyCode == Keys.Return)
            {
                lblMessageBox.Text = "";
                if (this.gluProjectBillNo.Text.Trim() == string.Empty)
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblProjectNo.Text + HKMsgInfo.GetResString(HKTipInfo.EmptyString));
                    this.gluProjectBillNo.Focus();
                    return;
                }
                if (!CheckProjectBillNoIsExists())
                {
                    return;
                }
                // SqlText doubles single quotes so that a typed bill number stays one literal in
                // the Select expression. For example, A'1 becomes A''1.
                DataRow[] drBill = (this.gluProjectBillNo.Properties.DataSource as DataView).Table.Select(" BillNo = '" + SqlText(this.gluProjectBillNo.Text.Trim()) + "' ");
                if (drBill.Length == 0)
                {
                    ClearAllData();
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("ProBillNoISNoOperate"));
                    return;
                }
                // Reloads only when the bill differs from ProBillNo, so pressing Enter on the same
                // wave keeps scanned but unposted quantities.
                if (drBill[0]["BillNo"].ToString() != ProBillNo) SetProjectBillNo(drBill[0]);
                // PickType "1" has no source step. SetProjectBillNo has already loaded the lines
                // and focused the location box, so focus returns to the wave box only when nothing
                // was loaded.
                if (ProPickType == "1")
                {
                    if (dtMaster.Rows.Count == 0)
                    {
                        this.gluProjectBillNo.Focus();
                    }
                    return;
                }
                this.gluSourceBillNo.Focus();
            }
        }

        private void gluProjectBillNo_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            lblMessageBox.Text = "";
            // Immediate, Cancel and CloseUpKey closes are ignored. Other close modes apply the row
            // the user chose.
            if ((e.CloseMode == DevExpress.XtraEditors.PopupCloseMode.Immediate) ||
                (e.CloseMode == DevExpress.XtraEditors.PopupCloseMode.Cancel) || e.CloseMode == DevExpress.XtraEditors.PopupCloseMode.CloseUpKey)
            {
                return;
            }
            if (e != null && e.Value != null && e.Value.ToString() != string.Empty)
            {
                DevExpress.XtraEditors.GridLookUpEdit edit = sender as DevExpress.XtraEditors.GridLookUpEdit;
                // The key value is turned into a data index and then into the popup view's row
                // handle to get the underlying DataRow.
                int index = edit.Properties.View.GetRowHandle(edit.Properties.GetIndexByKeyValue(e.Value));
                DataRow dr = edit.Properties.View.GetDataRow(index);
                if (dr != null)
                {
                    SetProjectBillNo(dr);
                }
            }
        }

        private static string SqlText(string value)
        {
            // Null becomes an empty string, and every single quote is doubled. The result is used
            // inside quoted literals in Select filters and in the SQL text of SetProjectBillNo.
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// Switches the form to a wave. It reads PickType and SowingType, resets the grids, source
        /// fields and scanned location, then either prepares the source lookup for PickType "0" or
        /// loads the wave's lines directly after two task queries.
        /// </summary>
        private void SetProjectBillNo(DataRow dr)
        {
            if (dr != null)
            {
                this.ProBillNo = dr["BillNo"].ToString();
                this.ProPickType = dr["PickType"].ToString();
                this.PickSowingStorerType = dr["SowingType"].ToString();              //增加控制 拣货方式 2013.06.26
                this.grdDetail.DataSource = null;
                this.grdPickStorer.DataSource = null;
                ClearValue(0);

                // The sort strings are optional columns. When a column is absent, the previous
                // value stays.
                if (dr.Table.Columns.Contains("OrderMasterStr"))
                {
                    this.OrderMasterStr = dr["OrderMasterStr"].ToString();
                }
                if (dr.Table.Columns.Contains("OrderStorerStr"))
                {
                    this.OrderStorerStr = dr["OrderStorerStr"].ToString();
                }

                this.gluSourceBillNo.Text = "";
                this.SourceBillNo = "";
                this.SowingIDToVendCust = "";
                this.SowingVendCustID = "";
                this.lblVendCustName.Text = "";
                ///变更加载下拉选项
                if (PickSowingStorerType == "1")
                {
                    // Customer mode relabels the source box as a customer name.
                    lblSourceBillNo.Text = FrmWMS_GetRes.GetInfo("vendCustname");
                }
                else
                {
                    lblSourceBillNo.Text = FrmWMS_GetRes.GetInfo("lblSourceBillno");
                }
                // PickType "0" shows the source row and waits for a source before loading any
                // lines.
                if (ProPickType == "0")
                {
                    panel1.Visible = true;
                    gluSourceBillNo.TabStop = true;
                    InitSourceBillNo(ProBillNo);
                    this.gluSourceBillNo.Text = "";
                    this.grdDetail.DataSource = null;
                    this.gvDetail.BestFitColumns();
                    this.gluSourceBillNo.Focus();
                }
                else
                {
                    // Other pick types hide the source row and remove it from the Tab order.
                    panel1.Visible = false;
                    gluSourceBillNo.TabStop = false;

                    // Loading is refused when the wave has no Wms_PickTaskPerson row with TaskType
                    // '3' and a TaskStatus other than '2'. Any scalar result other than 1 counts
                    // as no such row.
                    string strSql = "SELECT  top 1 1 FROM Wms_PickTaskPerson WHERE CompanyID = '{0}' AND BillNo = '{1}' AND TaskType = '3' and TaskStatus <> '2'";
                    int value = Wordbook.ExecuteScalar<int>(string.Format(strSql, SqlText(SysParam.Company), SqlText(ProBillNo)));
                    if (1 != value)
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk("", "此波次已经完成播种, 不能再拣货!");
                        return;
                    }

                    // Unless system parameter H0039 is "1", the current person must also have an
                    // open TaskType '2' row on this wave.
                    string WmsScanType = WMS_ScanParam.GetWmsSysParamValue("H0039");
                    if (WmsScanType != "1")
                    {
                        string strSql1 = " Select  top 1 1  From Wms_PickTaskPerson WHERE  CompanyID = '{0}' AND BillNo = '{1}' and PersonnelID = '{2}' AND  TaskType = '2' and TaskStatus <> '2'";
                        int value1 = Wordbook.ExecuteScalar<int>(string.Format(strSql1, SqlText(SysParam.Company), SqlText(ProBillNo), SqlText(WMS_ScanParam.PersonnelID)));
                        if (1 != value1)
                        {
                            WMS_ScanParam.ShowAndPlayAsterisk("", "您的拣货任务已经完成, 不能再拣货!");
                            return;
                        }
                    }

                    // Without a source step, the sowing mode is reset to "0". Later calls then use
                    // source-bill keys, which are blank here, and the operations without _Cust.
                    PickSowingStorerType = "0";
                    GetMaterialPickData(ProBillNo, WMS_ScanParam.StockID, WMS_ScanParam.PersonnelID, "", "");
                    if (dtMaster.Rows.Count == 0)
                    {
                        gluProjectBillNo.Focus();
                        return;
                    }
                    txtStorerCode.Focus();
                    txtStorerCode.SelectAll();
                }
            }
        }

        #endregion

        #region 获取来源单
        /// <summary>
        /// 获取来源单数据
        /// </summary>
        private void GetSourceBillNoData()
        {
            // Refreshes the source lookup rows for the current wave without rebuilding its
            // columns. FinishedTask uses it to pick the next source.
            DataTable dtSrouceBillNo;
            if (PickSowingStorerType == "1")
            {
                dtSrouceBillNo = WMS_ScanParam.GetProjectSourceBill(billModuleCode_Cust, ProBillNo, WMS_ScanParam.PersonnelID);
            }
            else
            {
                dtSrouceBillNo = WMS_ScanParam.GetProjectSourceBill(billModuleCode, ProBillNo, WMS_ScanParam.PersonnelID);
            }
            // Sorting the string IsFin puts "0" rows before "1" rows, so unfinished sources come
            // first.
            dtSrouceBillNo.DefaultView.Sort = "IsFin";
            this.gluSourceBillNo.Properties.DataSource = dtSrouceBillNo.DefaultView;
            gluSourceBillNo.Properties.View.BestFitColumns();
        }

        /// <summary>
        /// Rebuilds the source lookup for a wave. Customer mode lists customers with their sowing
        /// locations, displaying and keying on VendCustName with the ID columns hidden. Otherwise
        /// SourceBillNo is both the display and the key.
        /// </summary>
        private void InitSourceBillNo(string _ProjectBillNo)
        {
            DataTable dtSourceBillNo;
            if (PickSowingStorerType == "1")
            {
                dtSourceBillNo = WMS_ScanParam.GetProjectSourceBill(billModuleCode_Cust, _ProjectBillNo, WMS_ScanParam.PersonnelID);
                this.gluSourceBillNo.Properties.PopupFormSize = new System.Drawing.Size(this.gluSourceBillNo.Size.Width + 150, 0);
                FrmPublic.SetLookUpEdit(dtSourceBillNo, "", this.gluSourceBillNo, "VendCustID;VendCustName;SowingStorerID;SowingStorerCode;IsFin", "VendCustName", "VendCustName", false,
                                           FrmWMS_GetRes.GetInfo("WMS_MaterialPick55"), "10;150;10;100;30");
                dtSourceBillNo.DefaultView.Sort = "IsFin";
                if (gluSourceBillNo.Properties.View.Columns["VendCustID"] != null) gluSourceBillNo.Properties.View.Columns["VendCustID"].Visible = false;
                if (gluSourceBillNo.Properties.View.Columns["SowingStorerID"] != null) gluSourceBillNo.Properties.View.Columns["SowingStorerID"].Visible = false;
            }
            else
            {
                //已包括 IsFin
                dtSourceBillNo = WMS_ScanParam.GetProjectSourceBill(billModuleCode, _ProjectBillNo, WMS_ScanParam.PersonnelID);
                // In source-bill mode the list rows are keyed and shown by SourceBillNo; the IsFin
                // column comes with the query result and is hidden below.
                this.gluSourceBillNo.Properties.PopupFormSize = new System.Drawing.Size(this.gluSourceBillNo.Size.Width + 150, 0);
                FrmPublic.SetLookUpEdit(dtSourceBillNo, "", gluSourceBillNo, "SourceBillNo;VendCustName;SowingStorerCode;BillTypeName;IsFin", "SourceBillNo", "SourceBillNo", false, FrmWMS_GetRes.GetInfo("WMS_MaterialPick56"), "120;100;100;80;30");
                dtSourceBillNo.DefaultView.Sort = "IsFin";
            }
            gluSourceBillNo.Properties.View.OptionsView.ColumnAutoWidth = false;
            gluSourceBillNo.Properties.View.BestFitColumns();
            SetSourceBillCellColor();   //波次单已完成的来源单  红色 不允许操作
            if (gluSourceBillNo.Properties.View.Columns["IsFin"] != null) gluSourceBillNo.Properties.View.Columns["IsFin"].Visible = false;
            gluSourceBillNo.Properties.View.OptionsSelection.EnableAppearanceFocusedCell = false;
            gluSourceBillNo.Properties.View.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gluSourceBillNo.Properties.View.OptionsCustomization.AllowSort = false;
            this.gluProjectBillNo.Properties.View.OptionsCustomization.AllowSort = false;
        }

        /// <summary>
        /// Enter reruns the server checks for the source already chosen through CloseUp. It reads
        /// the stored key fields, not the typed text, and clears the detail grid on failure.
        /// </summary>
        private void gluSourceBillNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (this.gluSourceBillNo.Text.Trim() == string.Empty)
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblSourceBillNo.Text.Trim() + HKMsgInfo.GetResString(HKTipInfo.EmptyString));
                    this.gluSourceBillNo.Focus();
                    return;
                }
                if (PickSowingStorerType == "1")
                {
                    // Customer mode calls CheckProjectVendCustPick twice, with "0" and then "1" as
                    // the fifth argument, and both calls must pass.
                    if (!WMS_ScanParam.CheckProjectVendCustPick(billModuleCode_Cust, ProBillNo, SowingVendCustID, SowingIDToVendCust, "0", "2", true))
                    {
                        grdDetail.DataSource = null;
                        gvDetail.BestFitColumns();
                        gluSourceBillNo.Focus();
                        return;
                    }

                    if (!WMS_ScanParam.CheckProjectVendCustPick(billModuleCode_Cust, ProBillNo, SowingVendCustID, SowingIDToVendCust, "1", "2", true))
                    {
                        grdDetail.DataSource = null;
                        gvDetail.BestFitColumns();
                        gluSourceBillNo.Focus();
                        return;
                    }
                }
                else
                {
                    // Source-bill mode requires both CheckProjectSourceBillIsFinished and
                    // CheckProjectSourceBillIsOutTran to pass.
                    if (!WMS_ScanParam.CheckProjectSourceBillIsFinished(ProBillNo, SourceBillNo, SourceBillTypeID, true))
                    {
                        grdDetail.DataSource = null;
                        gvDetail.BestFitColumns();
                        gluSourceBillNo.Focus();
                        return;
                    }

                    if (!WMS_ScanParam.CheckProjectSourceBillIsOutTran(ProBillNo, SourceBillNo, SourceBillTypeID, true))
                    {
                        grdDetail.DataSource = null;
                        gvDetail.BestFitColumns();
                        gluSourceBillNo.Focus();
                        return;
                    }
                }

            }
        }

        private void gluSourceBillNo_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            if ((e.CloseMode == DevExpress.XtraEditors.PopupCloseMode.Immediate) ||
                (e.CloseMode == DevExpress.XtraEditors.PopupCloseMode.Cancel) || e.CloseMode == DevExpress.XtraEditors.PopupCloseMode.CloseUpKey)
            {
                return;
            }
            if (e != null && e.Value != null && e.Value.ToString() != string.Empty)
            {
                DevExpress.XtraEditors.GridLookUpEdit edit = sender as DevExpress.XtraEditors.GridLookUpEdit;
                int index = edit.Properties.View.GetRowHandle(edit.Properties.GetIndexByKeyValue(e.Value));
                DataRow dr = edit.Properties.View.GetDataRow(index);
                if (dr != null)
                {
                    if (PickSowingStorerType == "1")
                    {
                        SetVendCustSowing(dr);
                        // A selection rejected by SetVendCustSowing or SetSourceBillNo leaves its
                        // key field empty. Clearing e.Value then blanks the editor as well.
                        if (string.IsNullOrEmpty(SowingVendCustID))
                        {
                            e.Value = string.Empty;
                        }
                    }
                    else
                    {
                        SetSourceBillNo(dr);
                        if (string.IsNullOrEmpty(SourceBillNo))
                        {
                            e.Value = string.Empty;
                        }
                    }
                }
            }
        }
        #endregion

        #region 销售单作业
        /// <summary>
        /// 设置显示播种位信息
        /// </summary>
        /// <param name="dr"></param>
        private void SetVendCustSowing(DataRow dr)
        {
            // Customer-mode counterpart of SetSourceBillNo. It stores the customer and sowing
            // location IDs, checks status, loads the lines, and focuses the first location with
            // quantity left.
            if (dr != null)
            {
                SowingVendCustID = dr["VendCustID"].ToString();
                SowingIDToVendCust = dr["SowingStorerID"].ToString();
                string _VendCustName = dr["VendCustName"].ToString();
                string _SowingStorerCode = dr["SowingStorerCode"].ToString();
                lblVendCustName.Text = "";
                this.gluSourceBillNo.Text = _VendCustName;
                // CheckSourceBillNoStatus reads the two IDs set just above. On failure the
                // selection is undone, and IsShowWmsDialog "2" tells InitProjectBillNo to stop.
                if (!CheckSourceBillNoStatus(SowingVendCustID, SowingIDToVendCust))
                {
                    SetSourceNoNull();
                    IsShowWmsDialog = "2";
                    return;
                }

                GetMaterialPickData(ProBillNo, WMS_ScanParam.StockID, WMS_ScanParam.PersonnelID, SowingVendCustID, SowingIDToVendCust);
                // No lines means nothing to pick for this customer. Focus stays on the lookup, and
                // the customer label stays blank.
                if (dtMaster.Rows.Count == 0)
                {
                    this.gluSourceBillNo.Focus();
                    return;
                }
                //标记下一拣货储位
                string Storer = GetNextStorer(0);
                // GetNextStorer(0) searches from the top, so the first location in sort order with
                // DifQty > 0 gets focus.
                SetNextStorer(Storer);
                this.lblVendCustName.Text = FrmWMS_GetRes.GetInfo("vendCustname") + ": " + _VendCustName;
                ClearValue(0);
                this.txtStorerCode.Focus();
                this.txtStorerCode.SelectAll();
            }
        }
        #endregion

        #region 订单作业
        /// <summary>
        /// Selects a source bill in source-bill mode. It stores the key pair, checks status, loads
        /// the lines, and points at the first location still to pick.
        /// </summary>
        private void SetSourceBillNo(DataRow dr)
        {
            if (dr != null)
            {
                SourceBillNo = dr["SourceBillNo"].ToString();
                SourceBillTypeID = dr["SourceBillTypeID"].ToString();
                this.gluSourceBillNo.Text = SourceBillNo;
                string _VendCustName = dr["VendCustName"].ToString();
                string _SowingStorerCode = dr["SowingStorerCode"].ToString();
                lblVendCustName.Text = "";

                // A failed check clears every source field and the detail grid, and sets
                // IsShowWmsDialog to "2".
                if (!CheckSourceBillNoStatus(SourceBillNo, SourceBillTypeID))
                {
                    SetSourceNoNull();
                    IsShowWmsDialog = "2";
                    return;
                }

                GetMaterialPickData(ProBillNo, WMS_ScanParam.StockID, WMS_ScanParam.PersonnelID, SourceBillNo, SourceBillTypeID);
                if (dtMaster.Rows.Count == 0)
                {
                    this.gluSourceBillNo.Focus();
                    return;
                }
                //标记下一拣货储位
                string Storer = GetNextStorer(0);
                SetNextStorer(Storer);
                this.lblVendCustName.Text = FrmWMS_GetRes.GetInfo("vendCustname") + ": " + _VendCustName;
                ClearValue(0);
                this.txtStorerCode.Focus();
                this.txtStorerCode.SelectAll();
            }
        }

        /// <summary>
        /// Clears both key pairs so neither mode keeps a rejected selection.
        /// </summary>
        private void SetSourceNoNull()
        {
            this.gluSourceBillNo.Text = "";
            SourceBillNo = "";
            SourceBillTypeID = "";
            SowingIDToVendCust = "";
            SowingVendCustID = "";
            grdDetail.DataSource = null;
            gvDetail.BestFitColumns();
            gluSourceBillNo.Focus();
        }

        /// <summary>
        /// Asks the server whether picking may go ahead, reading the form fields; the parameters do
        /// not enter the call. Customer mode sends the customer and sowing IDs with "1", otherwise
        /// the source key pair with "0". The check runs only while InitFormType is "0", which is
        /// then set, so another type skips it once.
        /// </summary>
        private bool CheckSourceBillNoStatus(string _SourceBillNo, string _SourceBillTypeID)
        {
            //验证波次单 拣货是否过 手持先验证
            if (InitFormType == "0")
            {
                if (PickSowingStorerType == "1")
                {
                    if (!WMS_ProjectTask.CheckCallProjectTask("2", ProBillNo, SowingVendCustID, SowingIDToVendCust, "1", "1"))
                    {
                        return false;
                    }
                }
                else
                {
                    if (!WMS_ProjectTask.CheckCallProjectTask("2", ProBillNo, SourceBillNo, SourceBillTypeID, "1", "0"))
                    {
                        return false;
                    }
                }
            }
            InitFormType = "0";
            return true;
        }

        #endregion

        #region 储位作业
        /// <summary>
        /// Enter on the location box applies one scan. It validates the code, shows that location's
        /// lines, adds or subtracts each line's DifQty in ConfirmQty, and sets or clears the
        /// location's IsFin flag.
        /// </summary>
        private void txtStorerCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                lblMessageBox.Text = "";
                // A scan without loaded lines or locations is discarded, and the box is cleared.
                if (dtMaster == null)
                {
                    ClearValue(0);
                    this.txtStorerCode.Focus();
                    return;
                }
                if (dtMaster.Rows.Count == 0)
                {
                    ClearValue(0);
                    this.txtStorerCode.Focus();
                    return;
                }
                if (dtPickStorer == null)
                {
                    ClearValue(0);
                    this.txtStorerCode.Focus();
                    return;
                }
                if (dtPickStorer.Rows.Count == 0)
                {
                    ClearValue(0);
                    this.txtStorerCode.Focus();
                    return;
                }

                if (this.txtStorerCode.Text.Trim() != string.Empty)
                {
                    // drr captures the previously scanned location before CheckPickStoreCode
                    // replaces StorerID, so its IsSel flag can be cleared below.
                    DataRow[] drr = dtPickStorer.Select(" ExpStorerID = '" + this.StorerID + "' ");
                    // A rejected code hides every line with the always-false filter 1 = 2 and
                    // forgets the scanned location.
                    if (!CheckPickStoreCode(this.txtStorerCode.Text.Trim()))
                    {
                        this.txtStorerCode.Focus();
                        this.txtStorerCode.SelectAll();
                        dtMaster.DefaultView.RowFilter = " 1 = 2 ";
                        this.grdDetail.DataSource = dtMaster.DefaultView;
                        this.gvDetail.BestFitColumns();
                        this.StorerID = string.Empty;
                        this.StorerCode = string.Empty;
                        return;
                    }
                    this.txtStorerCode.SelectAll();

                    if (drr.Length > 0)
                    {
                        drr[0]["IsSel"] = "0";
                        drr[0].EndEdit();
                    }

                    // The detail grid now shows only this location's lines.
                    dtMaster.DefaultView.RowFilter = " ExpStorerID = '" + this.StorerID + "' ";
                    this.grdDetail.DataSource = dtMaster.DefaultView;
                    this.gvDetail.BestFitColumns();
                    LocateStorerID(this.StorerID);
                    ClearValue(1);

                    // dr cannot be empty here, because CheckPickStoreCode accepts a location only
                    // if dtPickStorer contains it. dr[0] is reused below for IsFin.
                    DataRow[] dr = dtPickStorer.Select(" ExpStorerID = '" + this.StorerID + "'");
                    if (dr.Length > 0)
                    {
                        dr[0]["IsSel"] = "1";
                        dr[0].EndEdit();
                    }

                    // Adding to a location already flagged IsFin '1' is refused, and so is
                    // subtracting from one that is not flagged. A location therefore cannot be
                    // added twice without subtracting first.
                    DataRow[] drs = dtPickStorer.Select(" ExpStorerID = '" + this.StorerID + "' and IsFin = '1' ");
                    if (drs.Length > 0 && IsAddQty)
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk("", FrmWMS_GetRes.GetInfo("WMS_MaterialPick38"));
                        return;
                    }

                    if (drs.Length == 0 && !IsAddQty)
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk("", FrmWMS_ScanBase.GetInfo("NoQtyCanDecrease"));
                        return;
                    }

                    double iCount = 0;
                    DataRow[] drSum = dtMaster.Select(" ExpStorerID = '" + this.StorerID + "'");
                    // In add mode every line is stock-checked before any line changes, using
                    // ConfirmQty plus DifQty. Example: ConfirmQty 0, DifQty 6 and 4 on hand fails,
                    // and no line is touched. Subtract mode skips the check.
                    if (IsAddQty)
                    {
                        foreach (DataRow drt in drSum)
                        {
                            decimal _ConfirmQty = Convert.ToDecimal(drt["ConfirmQty"]);
                            decimal _DifQty = Convert.ToDecimal(drt["DifQty"]);
                            decimal _qty = _ConfirmQty + _DifQty;
                            if (!CheckStorerQty(drt["MaterialID"].ToString(), drt["SizeID"].ToString(), this.StorerID, _qty))
                            {
                                return;
                            }
                        }
                    }

                    foreach (DataRow drt in drSum)
                    {
                        double iDemandQty = Convert.ToDouble(drt["ConfirmQty"]);
                        double iDifQty = Convert.ToDouble(drt["DifQty"]);
                        // Lines with nothing remaining are left alone. Example: add mode turns
                        // ConfirmQty 0 with DifQty 5 into 5, and a later subtract scan turns it
                        // back to 0.
                        if (iDifQty <= 0)
                        {
                            continue;
                        }
                        if (IsAddQty)
                        {
                            iDemandQty += iDifQty;     //增加
                        }
                        else
                        {
                            iDemandQty -= iDifQty;     //减少
                        }
                        iCount += iDifQty;
                        drt["ConfirmQty"] = iDemandQty;
                    }
                    // In subtract mode an iCount of 0 means every line was skipped, so nothing
                    // changed.
                    if (iCount == 0 && !IsAddQty)
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk("", FrmWMS_ScanBase.GetInfo("NoQtyCanDecrease"));
                        return;
                    }

                    // Adding sets IsFin '1', which paints the row red; subtracting clears the
                    // flag.
                    if (IsAddQty)
                    {
                        dr[0]["IsFin"] = "1";
                        dr[0].EndEdit();
                    }
                    else
                    {
                        dr[0]["IsFin"] = "0";
                        dr[0].EndEdit();
                    }
                    FrmWMS_ScanBase.PlayBeep();

                    // Once every location is flagged, posting starts at once with dialog type 1.
                    // After each scan the mode returns to adding.
                    if (IsAddQty)
                    {
                        CheckStorerIsCanConfirm();
                    }
                    //设置增加数量
                    SetAddQty(true);
                }
                else
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblStorerCode.Text.Trim() + HKMsgInfo.GetResString(HKTipInfo.EmptyString));
                }
            }
        }

        private void CheckStorerIsCanConfirm()
        {
            // Counts locations whose isFin is null or not 1. A count of zero means every location
            // has been scanned.
            DataRow[] drr = dtPickStorer.Select(" isnull(isFin,0) <> 1  ");
            if (drr.Length == 0)
            {
                ConfirmFinStorerPick(1);
            }
        }
        #endregion

        /// <summary>
        /// Only type 0 clears the box and the scanned location. Type 1 keeps them, so the location
        /// stays current.
        /// </summary>
        private void ClearValue(int type)
        {
            if (type == 0)
            {
                this.txtStorerCode.Text = "";
                StorerID = "";
                StorerCode = "";
            }
        }

        /// <summary>
        /// 清除所有数据
        /// </summary>
        protected override void ClearAllData()
        {
            // Resets the wave, source, location and customer fields, reloads with blank keys, and
            // returns focus to the wave box.
            this.gluProjectBillNo.Text = "";
            this.gluSourceBillNo.Text = "";
            this.ProBillNo = "";
            this.SourceBillNo = "";
            GetMaterialPickData("", "", "", "", "");
            ClearValue(0);
            this.gluProjectBillNo.Focus();
            lblVendCustName.Text = "";
            SowingIDToVendCust = "";
            SowingVendCustID = "";
        }

        /// <summary>
        /// 定位创建提示
        /// </summary>
        /// <param name="_StorerID"></param>
        private void LocateStorerID(string _StorerID)
        {
            // Walks dtPickStorer's sorted view and focuses the first location whose ExpStorerID
            // matches, ignoring case. The view index works as the row handle because the grid
            // cannot re-sort. No match leaves focus unchanged.
            for (int i = 0; i < dtPickStorer.DefaultView.Count; i++)
            {
                if (dtPickStorer.DefaultView[i]["ExpStorerID"].ToString().ToUpper() == _StorerID.ToUpper())
                {
                    this.gvPickStorer.FocusedRowHandle = i;             //焦点位置
                    this.gvPickStorer.FocusedColumn = this.gvPickStorer.Columns["IsSel"];
                    this.gvPickStorer.SelectRow(i);
                    break;
                }
            }
        }

        /// <summary>
        /// 条码信息检查
        /// </summary>
        /// <returns></returns>
        private bool CheckBarCode()
        {
            return true;
        }

        /// <summary>
        /// 文本框是否为空检查
        /// </summary>
        /// <returns></returns>
        private bool CheckTextEmpty()
        {
            if (this.gluProjectBillNo.Text.Trim() == string.Empty)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblProjectNo.Text + HKMsgInfo.GetResString(HKTipInfo.EmptyString));
                return false;
            }
            return true;
        }

        /// <summary>
        /// 储位检查
        /// </summary>
        /// <param name="_storerCode"></param>
        /// <returns></returns>
        private bool CheckPickStoreCode(string _storerCode)
        {
            // Accepts a code only if the location exists in the current stock, may be used, is not
            // frozen, has StorerKind "1" or "2", and belongs to this task. Only then are StorerID
            // and StorerCode set; any rejection shows a message and leaves them unchanged.
            if (_storerCode == string.Empty)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblStorerCode.Text + HKMsgInfo.GetResString(HKTipInfo.EmptyString));
                return false;
            }
            DataTable dt = WMS_ScanParam.GetStoreCodeData(_storerCode, WMS_ScanParam.StockID);

            if (dt.Rows.Count > 0)
            {
                // An empty AllowUsed and the text "False" both count as not usable.
                if (string.IsNullOrEmpty(dt.Rows[0]["AllowUsed"].ToString()))
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblStorerCode.Text + "[" + _storerCode + "]" + FrmWMS_GetRes.GetInfo("IsNotAllowUsed"));
                    return false;
                }
                else if (dt.Rows[0]["AllowUsed"].ToString() == "False")
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblStorerCode.Text + "[" + _storerCode + "]" + FrmWMS_GetRes.GetInfo("IsNotAllowUsed"));
                    return false;
                }
                if (dt.Rows[0]["IsFrozen"].ToString() == "True")
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblStorerCode.Text + "[" + _storerCode + "]" + FrmWMS_GetRes.GetInfo("IsFrozen"));
                    return false;
                }

                if (string.IsNullOrEmpty(dt.Rows[0]["StorerKind"].ToString()))
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblStorerCode.Text + "[" + _storerCode + "]" + FrmWMS_GetRes.GetInfo("WMS_MaterialPick18"));
                    return false;
                }

                if (dt.Rows[0]["StorerKind"].ToString() != "1" && dt.Rows[0]["StorerKind"].ToString() != "2")
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblStorerCode.Text + "[" + _storerCode + "]" + FrmWMS_GetRes.GetInfo("WMS_MaterialPick18"));
                    return false;
                }

                // A valid location that is not in dtPickStorer gives WMS_MaterialPick27.
                DataRow[] dr = dtPickStorer.Select(" ExpStorerID = '" + dt.Rows[0]["StorerID"].ToString() + "' ");
                if (dr.Length == 0)
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("WMS_MaterialPick27"));
                    return false;
                }

                StorerID = dt.Rows[0]["StorerID"].ToString();
                StorerCode = dt.Rows[0]["StorerCode"].ToString();
            }
            else
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblStorerCode.Text + "[" + _storerCode + "]" + FrmWMS_GetRes.GetInfo("IsNotExists"));
                return false;
            }
            return true;
        }

        private bool CheckProjectBillNoIsExists()
        {
            // A wave the server does not accept clears the whole screen and empties the wave box.
            if (!WMS_ScanParam.CheckProjectBillIsExists(this.gluProjectBillNo.Text.Trim(), this.lblProjectNo.Text.Trim(), "Pick"))
            {
                ClearAllData();
                this.gluProjectBillNo.Focus();
                this.gluProjectBillNo.SelectAll();
                this.gluProjectBillNo.Text = "";
                return false;
            }
            return true;
        }

        /// <summary>
        /// Compares on-hand stock at the location with the needed quantity. The code and size for
        /// the message come from the first matching dtMaster line, or stay blank. Zero stock gives
        /// WMS_MaterialPick34; 3 on hand against 5 needed gives WMS_MaterialPick35 ending in ": 3".
        /// Equal amounts pass.
        /// </summary>
        private bool CheckStorerQty(string _MaterialID, string _SizeID, string _StorerID, decimal _qty)
        {
            decimal OnhandQty = 0;
            OnhandQty = WMS_ScanParam.GetStorerQty(_StorerID, WMS_ScanParam.StockID, _MaterialID, _SizeID);
            //验证价格和 扫描添加数量 
            DataRow[] dr = dtMaster.Select(" MaterialID = '" + _MaterialID + "' and  SizeID = '" + _SizeID + "' ");
            string MaterialCode = string.Empty;
            string SizeName = string.Empty;
            if (dr.Length > 0)
            {
                MaterialCode = dr[0]["MaterialCode"].ToString();
                SizeName = dr[0]["SizeName"].ToString();
            }
            if (OnhandQty == 0)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, string.Format(FrmWMS_GetRes.GetInfo("WMS_MaterialPick34"), MaterialCode, SizeName));
                return false;
            }
            else if (OnhandQty < _qty)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, string.Format(FrmWMS_GetRes.GetInfo("WMS_MaterialPick35"), MaterialCode, SizeName, ": " + OnhandQty.ToString("#0")));
                return false;
            }
            return true;
        }

        protected override void Form_KeyDown(object sender, KeyEventArgs e)
        {
            // The base handler runs first. F5, F10, F11 and F12 act only when their button is
            // enabled and visible, so disabling BtnOK during posting also blocks F12.
            base.Form_KeyDown(sender, e);
            switch (e.KeyCode)
            {
                case Keys.F1:
                    break;
                case Keys.F2:
                    this.gluSourceBillNo.Focus();
                    break;
                case Keys.F3:
                    break;
                case Keys.F4:
                    this.gluProjectBillNo.Focus();
                    this.gluProjectBillNo.SelectAll();
                    break;
                case Keys.F5:
                    if (BtnAddQty.Enabled && BtnAddQty.Visible)
                    {
                        BtnAddQty_Click(BtnAddQty, e);
                    }
                    break;
                case Keys.F6:
                    break;
                case Keys.F7:
                    break;
                case Keys.F8:
                    break;
                case Keys.F9:
                    this.txtStorerCode.Focus();
                    this.txtStorerCode.SelectAll();
                    break;
                case Keys.F10:
                    if (BtnSearchInv.Enabled && BtnSearchInv.Visible)
                    {
                        BtnSearchInv_Click(BtnSearchInv, e);
                    }
                    break;
                case Keys.F11:
                    if (BtnFinished.Enabled && BtnFinished.Visible)
                    {
                        BtnFinished_Click(BtnFinished, e);
                    }
                    break;
                case Keys.F12:
                    if (BtnOK.Enabled && BtnOK.Visible)
                    {
                        BtnOK_Click(BtnOK, e);
                    }
                    break;
                default:
                    break;
            }
        }

        #region 分组时 不允许使用回车键
        private void grdDetail_Leave(object sender, EventArgs e)
        {
            // IsSendWmsTabKey goes back on when focus leaves either grid.
            this.IsSendWmsTabKey = true;
        }

        private void grdDetail_Enter(object sender, EventArgs e)
        {
            // IsSendWmsTabKey is switched off while either grid has focus.
            this.IsSendWmsTabKey = false;
        }
        #endregion

        #region 查询数据
        /// <summary>
        /// Calls WMS_GetScanTaskSearchData with company, wave, module code, the two source keys,
        /// personnel, an empty slot and stock. Table 0 becomes dtPickStorer and table 1 becomes
        /// dtMaster.
        /// </summary>
        private void GetMaterialPickData(string _BillNo, string _StockID, string _PersonnelID, string _SourceBillNo, string _SourceBillTypeID)
        {
            DataTable dt = new DataTable();
            DataSet ds;
            if (PickSowingStorerType == "1")
            {
                // In customer mode the caller's source arguments are overridden by the sowing
                // fields.
                _SourceBillNo = SowingVendCustID;
                _SourceBillTypeID = SowingIDToVendCust;
                ds = objExpandBase.ExecEspecialOperate2("WMS_GetScanTaskSearchData", new string[]
                            {SysParam.Company,_BillNo, billModuleCode_Cust,_SourceBillNo, _SourceBillTypeID, _PersonnelID, "", _StockID});
            }
            else
            {
                ds = objExpandBase.ExecEspecialOperate2("WMS_GetScanTaskSearchData", new string[]
                            {SysParam.Company,_BillNo, billModuleCode,_SourceBillNo, _SourceBillTypeID, _PersonnelID, "", _StockID});
            }
            if (ds.Tables.Count > 0)
            {
                this.grdDetail.DataSource = null;
                dtPickStorer = ds.Tables[0];
                dtMaster = ds.Tables[1];
                dtPickStorer.DefaultView.Sort = OrderStorerStr;
                // All lines stay hidden until a location is scanned. The scan handler then filters
                // by ExpStorerID.
                dtMaster.DefaultView.RowFilter = "1=2";
                dtMaster.DefaultView.Sort = OrderMasterStr;
                // 增加排序
                this.grdPickStorer.DataSource = dtPickStorer.DefaultView;
                // Focus starts on the first location in sort order.
                if (dtPickStorer.DefaultView.Count > 0)
                {
                    this.gvPickStorer.FocusedRowHandle = 0;             //焦点位置
                    this.gvPickStorer.FocusedColumn = this.gvPickStorer.Columns["IsSel"];
                    this.gvPickStorer.SelectRow(0);
                }
            }
            else
            {
                // With no tables returned, both fields become empty tables, which the Rows.Count
                // guards elsewhere treat as nothing to do.
                dtMaster = new DataTable();
                dtPickStorer = new DataTable();
                grdDetail.DataSource = dtMaster;
                gvDetail.BestFitColumns();
                grdPickStorer.DataSource = dtPickStorer;
            }
        }
        #endregion

        /// <summary>
        /// Opens the personnel group dialog for the current wave and source key pair. It requires a
        /// wave and, for PickType "0", a source. The sixth argument is true only for PickType "0",
        /// and the last follows PickSowingStorerType.
        /// </summary>
        protected override void BtnSelPersGroup_Click(object sender, EventArgs e)
        {
            if (this.gluProjectBillNo.Text.Trim() == string.Empty)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblProjectNo.Text + HKMsgInfo.GetResString(HKTipInfo.EmptyString));
                this.gluProjectBillNo.Focus();
                return;
            }
            if (!CheckProjectBillNoIsExists())
            {
                gluProjectBillNo.Focus();
                return;
            }
            FrmWMS_SelPersGroup frmMsg = null;
            if (ProPickType == "0")
            {
                if (string.IsNullOrEmpty(this.gluSourceBillNo.Text))
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblSourceBillNo.Text + HKMsgInfo.GetResString(HKTipInfo.EmptyString));
                    this.gluSourceBillNo.Focus();
                    return;
                }

                if (PickSowingStorerType == "1")
                {
                    frmMsg = new FrmWMS_SelPersGroup(ProBillNo, SourceBillNo,
                                                 SourceBillTypeID, "2", this.lblCaption.Text, true, "1");
                }
                else
                {
                    frmMsg = new FrmWMS_SelPersGroup(ProBillNo, SourceBillNo,
                                                  SourceBillTypeID, "2", this.lblCaption.Text, true, "0");
                }
            }
            else
            {
                frmMsg = new FrmWMS_SelPersGroup(ProBillNo, SourceBillNo,
                                                  SourceBillTypeID, "2", this.lblCaption.Text, false, "0");
            }
            if (frmMsg.ShowDialog() == DialogResult.OK)
            {

            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer components before the base form disposes.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器 
        /// 修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWMS_MaterialPickTask2));
            this.xtraScrollableControl2 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.gluProjectBillNo = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lblProjectNo = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.BtnAddQty = new DevExpress.XtraEditors.SimpleButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.BtnSearchInv = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.lblStorerCode = new DevExpress.XtraEditors.LabelControl();
            this.txtStorerCode = new DevExpress.XtraEditors.TextEdit();
            this.BtnFinished = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.grdDetail = new DevExpress.XtraGrid.GridControl();
            this.gvDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gvcMaterialCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSizeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcConfirmQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcDifQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcPickQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcBarCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcMaterialShortName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdPickStorer = new DevExpress.XtraGrid.GridControl();
            this.gvPickStorer = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gvcParentStorerCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcExpStorerCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lblSourceBillNo = new DevExpress.XtraEditors.LabelControl();
            this.lblF10 = new DevExpress.XtraEditors.LabelControl();
            this.gluSourceBillNo = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lblVendCustName = new DevExpress.XtraEditors.LabelControl();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).BeginInit();
            this.pnlTop.SuspendLayout();
            this.pnlMaster.SuspendLayout();
            this.pnlStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.xtraScrollableControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gluProjectBillNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtStorerCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPickStorer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPickStorer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluSourceBillNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Size = new System.Drawing.Size(735, 35);
            this.pnlTop.TabIndex = 0;
            // 
            // lblCaption
            // 
            this.lblCaption.Appearance.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Appearance.Options.UseFont = true;
            this.lblCaption.Location = new System.Drawing.Point(12, 5);
            this.lblCaption.Size = new System.Drawing.Size(84, 28);
            this.lblCaption.Text = "按箱拣货";
            // 
            // pnlMaster
            // 
            this.pnlMaster.Controls.Add(this.panelControl2);
            this.pnlMaster.Controls.Add(this.panelControl1);
            this.pnlMaster.Controls.Add(this.panel1);
            this.pnlMaster.Controls.Add(this.xtraScrollableControl2);
            this.pnlMaster.Location = new System.Drawing.Point(0, 35);
            this.pnlMaster.Size = new System.Drawing.Size(735, 455);
            this.pnlMaster.TabIndex = 1;
            this.pnlMaster.TabStop = false;
            // 
            // pnlStatus
            // 
            this.pnlStatus.Appearance.BackColor = System.Drawing.Color.RoyalBlue;
            this.pnlStatus.Appearance.Options.UseBackColor = true;
            this.pnlStatus.Location = new System.Drawing.Point(0, 529);
            this.pnlStatus.Size = new System.Drawing.Size(735, 23);
            this.pnlStatus.TabIndex = 3;
            this.pnlStatus.TabStop = false;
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
            this.BtnOK.Location = new System.Drawing.Point(349, 4);
            this.BtnOK.Size = new System.Drawing.Size(140, 30);
            this.BtnOK.Text = "确认拣货(F12)";
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.BtnFinished);
            this.pnlBottom.Location = new System.Drawing.Point(0, 490);
            this.pnlBottom.Size = new System.Drawing.Size(735, 39);
            this.pnlBottom.TabIndex = 2;
            this.pnlBottom.Controls.SetChildIndex(this.BtnOK, 0);
            this.pnlBottom.Controls.SetChildIndex(this.BtnExit, 0);
            this.pnlBottom.Controls.SetChildIndex(this.BtnFinished, 0);
            // 
            // BtnExit
            // 
            this.BtnExit.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnExit.Appearance.Options.UseFont = true;
            this.BtnExit.Location = new System.Drawing.Point(630, 4);
            this.BtnExit.TabIndex = 2;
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
            this.BtnSelPersGroup.Location = new System.Drawing.Point(620, 2);
            this.BtnSelPersGroup.Visible = true;
            // 
            // xtraScrollableControl2
            // 
            this.xtraScrollableControl2.Controls.Add(this.gluProjectBillNo);
            this.xtraScrollableControl2.Controls.Add(this.labelControl1);
            this.xtraScrollableControl2.Controls.Add(this.lblProjectNo);
            this.xtraScrollableControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.xtraScrollableControl2.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControl2.Name = "xtraScrollableControl2";
            this.xtraScrollableControl2.Size = new System.Drawing.Size(735, 37);
            this.xtraScrollableControl2.TabIndex = 0;
            this.xtraScrollableControl2.TabStop = false;
            // 
            // gluProjectBillNo
            // 
            this.gluProjectBillNo.Location = new System.Drawing.Point(144, 3);
            this.gluProjectBillNo.Name = "gluProjectBillNo";
            this.gluProjectBillNo.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gluProjectBillNo.Properties.Appearance.Options.UseFont = true;
            this.gluProjectBillNo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gluProjectBillNo.Properties.NullText = "";
            this.gluProjectBillNo.Properties.View = this.gridLookUpEdit1View;
            this.gluProjectBillNo.Size = new System.Drawing.Size(347, 32);
            this.gluProjectBillNo.TabIndex = 0;
            // 
            // gridLookUpEdit1View
            // 
            this.gridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridLookUpEdit1View.Name = "gridLookUpEdit1View";
            this.gridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(96, 7);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(33, 25);
            this.labelControl1.TabIndex = 6;
            this.labelControl1.Text = "(F4)";
            // 
            // lblProjectNo
            // 
            this.lblProjectNo.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblProjectNo.Appearance.Options.UseFont = true;
            this.lblProjectNo.Location = new System.Drawing.Point(18, 7);
            this.lblProjectNo.Name = "lblProjectNo";
            this.lblProjectNo.Size = new System.Drawing.Size(57, 25);
            this.lblProjectNo.TabIndex = 0;
            this.lblProjectNo.Text = "波次号";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.BtnAddQty);
            this.panelControl1.Controls.Add(this.BtnSearchInv);
            this.panelControl1.Controls.Add(this.labelControl4);
            this.panelControl1.Controls.Add(this.lblStorerCode);
            this.panelControl1.Controls.Add(this.txtStorerCode);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 74);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(735, 45);
            this.panelControl1.TabIndex = 2;
            // 
            // BtnAddQty
            // 
            this.BtnAddQty.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnAddQty.Appearance.Options.UseFont = true;
            this.BtnAddQty.ImageIndex = 1;
            this.BtnAddQty.ImageList = this.imageList1;
            this.BtnAddQty.Location = new System.Drawing.Point(338, 6);
            this.BtnAddQty.Name = "BtnAddQty";
            this.BtnAddQty.Size = new System.Drawing.Size(93, 30);
            this.BtnAddQty.TabIndex = 37;
            this.BtnAddQty.Tag = "4444";
            this.BtnAddQty.Text = "(F5)";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            // 
            // BtnSearchInv
            // 
            this.BtnSearchInv.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnSearchInv.Appearance.Options.UseFont = true;
            this.BtnSearchInv.Location = new System.Drawing.Point(515, 8);
            this.BtnSearchInv.Name = "BtnSearchInv";
            this.BtnSearchInv.Size = new System.Drawing.Size(183, 30);
            this.BtnSearchInv.TabIndex = 1;
            this.BtnSearchInv.Text = "查询储位库存(F10)";
            this.BtnSearchInv.Visible = false;
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Location = new System.Drawing.Point(97, 10);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(33, 25);
            this.labelControl4.TabIndex = 36;
            this.labelControl4.Text = "(F9)";
            // 
            // lblStorerCode
            // 
            this.lblStorerCode.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStorerCode.Appearance.Options.UseFont = true;
            this.lblStorerCode.Location = new System.Drawing.Point(20, 10);
            this.lblStorerCode.Name = "lblStorerCode";
            this.lblStorerCode.Size = new System.Drawing.Size(76, 25);
            this.lblStorerCode.TabIndex = 34;
            this.lblStorerCode.Text = "储位代码";
            // 
            // txtStorerCode
            // 
            this.txtStorerCode.EditValue = "";
            this.txtStorerCode.Location = new System.Drawing.Point(144, 6);
            this.txtStorerCode.Name = "txtStorerCode";
            this.txtStorerCode.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtStorerCode.Properties.Appearance.Options.UseFont = true;
            this.txtStorerCode.Size = new System.Drawing.Size(188, 32);
            this.txtStorerCode.TabIndex = 0;
            // 
            // BtnFinished
            // 
            this.BtnFinished.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnFinished.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnFinished.Appearance.Options.UseFont = true;
            this.BtnFinished.Location = new System.Drawing.Point(494, 4);
            this.BtnFinished.Name = "BtnFinished";
            this.BtnFinished.Size = new System.Drawing.Size(130, 30);
            this.BtnFinished.TabIndex = 1;
            this.BtnFinished.Text = "拣货完成(F11)";
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.grdDetail);
            this.panelControl2.Controls.Add(this.grdPickStorer);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl2.Location = new System.Drawing.Point(0, 119);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(735, 336);
            this.panelControl2.TabIndex = 16;
            // 
            // grdDetail
            // 
            this.grdDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDetail.Location = new System.Drawing.Point(294, 2);
            this.grdDetail.MainView = this.gvDetail;
            this.grdDetail.Name = "grdDetail";
            this.grdDetail.Size = new System.Drawing.Size(439, 332);
            this.grdDetail.TabIndex = 39;
            this.grdDetail.TabStop = false;
            this.grdDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDetail});
            // 
            // gvDetail
            // 
            this.gvDetail.Appearance.HeaderPanel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gvDetail.Appearance.HeaderPanel.Options.UseFont = true;
            this.gvDetail.Appearance.Row.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gvDetail.Appearance.Row.Options.UseFont = true;
            this.gvDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gvcMaterialCode,
            this.gvcSizeName,
            this.gvcConfirmQty,
            this.gvcDifQty,
            this.gvcPickQty,
            this.gvcQty,
            this.gvcBarCode,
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
            this.gvcMaterialCode.Visible = true;
            this.gvcMaterialCode.VisibleIndex = 0;
            // 
            // gvcSizeName
            // 
            this.gvcSizeName.Caption = "尺码";
            this.gvcSizeName.FieldName = "SizeName";
            this.gvcSizeName.Name = "gvcSizeName";
            this.gvcSizeName.Visible = true;
            this.gvcSizeName.VisibleIndex = 1;
            // 
            // gvcConfirmQty
            // 
            this.gvcConfirmQty.Caption = "当前拣货数";
            this.gvcConfirmQty.FieldName = "ConfirmQty";
            this.gvcConfirmQty.Name = "gvcConfirmQty";
            this.gvcConfirmQty.Visible = true;
            this.gvcConfirmQty.VisibleIndex = 2;
            this.gvcConfirmQty.Width = 98;
            // 
            // gvcDifQty
            // 
            this.gvcDifQty.Caption = "待拣数量";
            this.gvcDifQty.FieldName = "DifQty";
            this.gvcDifQty.Name = "gvcDifQty";
            this.gvcDifQty.Visible = true;
            this.gvcDifQty.VisibleIndex = 3;
            this.gvcDifQty.Width = 99;
            // 
            // gvcPickQty
            // 
            this.gvcPickQty.Caption = "已拣数量";
            this.gvcPickQty.FieldName = "PickQty";
            this.gvcPickQty.Name = "gvcPickQty";
            this.gvcPickQty.Visible = true;
            this.gvcPickQty.VisibleIndex = 4;
            this.gvcPickQty.Width = 91;
            // 
            // gvcQty
            // 
            this.gvcQty.Caption = "需拣数量";
            this.gvcQty.FieldName = "Qty";
            this.gvcQty.Name = "gvcQty";
            this.gvcQty.Visible = true;
            this.gvcQty.VisibleIndex = 5;
            this.gvcQty.Width = 90;
            // 
            // gvcBarCode
            // 
            this.gvcBarCode.Caption = "货品条码";
            this.gvcBarCode.FieldName = "BarCode";
            this.gvcBarCode.Name = "gvcBarCode";
            this.gvcBarCode.Visible = true;
            this.gvcBarCode.VisibleIndex = 6;
            this.gvcBarCode.Width = 95;
            // 
            // gvcMaterialShortName
            // 
            this.gvcMaterialShortName.Caption = "货品名称";
            this.gvcMaterialShortName.FieldName = "MaterialShortName";
            this.gvcMaterialShortName.Name = "gvcMaterialShortName";
            this.gvcMaterialShortName.Visible = true;
            this.gvcMaterialShortName.VisibleIndex = 7;
            this.gvcMaterialShortName.Width = 119;
            // 
            // grdPickStorer
            // 
            this.grdPickStorer.Dock = System.Windows.Forms.DockStyle.Left;
            this.grdPickStorer.Location = new System.Drawing.Point(2, 2);
            this.grdPickStorer.MainView = this.gvPickStorer;
            this.grdPickStorer.Name = "grdPickStorer";
            this.grdPickStorer.Size = new System.Drawing.Size(292, 332);
            this.grdPickStorer.TabIndex = 38;
            this.grdPickStorer.TabStop = false;
            this.grdPickStorer.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPickStorer});
            // 
            // gvPickStorer
            // 
            this.gvPickStorer.Appearance.HeaderPanel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gvPickStorer.Appearance.HeaderPanel.Options.UseFont = true;
            this.gvPickStorer.Appearance.Row.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gvPickStorer.Appearance.Row.Options.UseFont = true;
            this.gvPickStorer.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gvcParentStorerCode,
            this.gvcExpStorerCode,
            this.gridColumn1,
            this.gridColumn2});
            this.gvPickStorer.GridControl = this.grdPickStorer;
            this.gvPickStorer.Name = "gvPickStorer";
            this.gvPickStorer.OptionsView.ShowGroupPanel = false;
            // 
            // gvcParentStorerCode
            // 
            this.gvcParentStorerCode.Caption = "拣货位置";
            this.gvcParentStorerCode.FieldName = "ParentStorerCode";
            this.gvcParentStorerCode.Name = "gvcParentStorerCode";
            this.gvcParentStorerCode.Visible = true;
            this.gvcParentStorerCode.VisibleIndex = 0;
            this.gvcParentStorerCode.Width = 99;
            // 
            // gvcExpStorerCode
            // 
            this.gvcExpStorerCode.Caption = "拣货储位";
            this.gvcExpStorerCode.FieldName = "ExpStorerCode";
            this.gvcExpStorerCode.Name = "gvcExpStorerCode";
            this.gvcExpStorerCode.Visible = true;
            this.gvcExpStorerCode.VisibleIndex = 1;
            this.gvcExpStorerCode.Width = 99;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "gridColumn1";
            this.gridColumn1.FieldName = "IsSel";
            this.gridColumn1.Name = "gridColumn1";
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "gridColumn2";
            this.gridColumn2.FieldName = "IsFin";
            this.gridColumn2.Name = "gridColumn2";
            // 
            // lblSourceBillNo
            // 
            this.lblSourceBillNo.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSourceBillNo.Appearance.Options.UseFont = true;
            this.lblSourceBillNo.Location = new System.Drawing.Point(18, 6);
            this.lblSourceBillNo.Name = "lblSourceBillNo";
            this.lblSourceBillNo.Size = new System.Drawing.Size(76, 25);
            this.lblSourceBillNo.TabIndex = 3;
            this.lblSourceBillNo.Text = "来源单号";
            // 
            // lblF10
            // 
            this.lblF10.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblF10.Appearance.Options.UseFont = true;
            this.lblF10.Location = new System.Drawing.Point(96, 5);
            this.lblF10.Name = "lblF10";
            this.lblF10.Size = new System.Drawing.Size(33, 25);
            this.lblF10.TabIndex = 8;
            this.lblF10.Text = "(F2)";
            // 
            // gluSourceBillNo
            // 
            this.gluSourceBillNo.Location = new System.Drawing.Point(144, 3);
            this.gluSourceBillNo.Name = "gluSourceBillNo";
            this.gluSourceBillNo.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gluSourceBillNo.Properties.Appearance.Options.UseFont = true;
            this.gluSourceBillNo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gluSourceBillNo.Properties.NullText = "";
            this.gluSourceBillNo.Properties.View = this.gridView1;
            this.gluSourceBillNo.Size = new System.Drawing.Size(347, 32);
            this.gluSourceBillNo.TabIndex = 0;
            // 
            // gridView1
            // 
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // lblVendCustName
            // 
            this.lblVendCustName.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblVendCustName.Appearance.ForeColor = System.Drawing.Color.DarkRed;
            this.lblVendCustName.Appearance.Options.UseFont = true;
            this.lblVendCustName.Appearance.Options.UseForeColor = true;
            this.lblVendCustName.Location = new System.Drawing.Point(497, 7);
            this.lblVendCustName.Name = "lblVendCustName";
            this.lblVendCustName.Size = new System.Drawing.Size(95, 26);
            this.lblVendCustName.TabIndex = 1;
            this.lblVendCustName.Text = "往来单位：";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblVendCustName);
            this.panel1.Controls.Add(this.gluSourceBillNo);
            this.panel1.Controls.Add(this.lblF10);
            this.panel1.Controls.Add(this.lblSourceBillNo);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 37);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(735, 37);
            this.panel1.TabIndex = 1;
            // 
            // FrmWMS_MaterialPickTask2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(735, 552);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmWMS_MaterialPickTask2";
            this.Text = "按箱拣货";
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnlMaster.ResumeLayout(false);
            this.pnlStatus.ResumeLayout(false);
            this.pnlStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            this.xtraScrollableControl2.ResumeLayout(false);
            this.xtraScrollableControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gluProjectBillNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtStorerCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPickStorer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPickStorer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluSourceBillNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
