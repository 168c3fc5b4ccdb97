/*
 * Runs a scan-and-count boxing screen. After a wave and then a source bill (or a customer and
 * sowing slot) are chosen, each scanned barcode moves quantity between DifQty and ConfirmQty in
 * the detail table dtMaster. Confirming a box sends the rows whose ConfirmQty is above zero to a
 * server operation, and the detail is then reloaded. PickSowingStorerType, read from the wave row,
 * decides which key pair every query uses. Once no DifQty remains, finishing the task can print
 * labels and moves on to the next unfinished source. Box weight is typed, or read from a serial
 * scale whose readings are posted to the UI thread.
 */
using CommonCls;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace FrmWMS.MaterialScan
{
    /// <summary>
    /// 点数复核
    /// </summary>
    public class FrmWMS_MaterialBoxUp : FrmWMS_ScanBase
    {
        /// <summary>
        /// Gateway for the named server operations: the all-task source list, the detail rows, and
        /// the box submission. InitControl creates it before its first detail load, and
        /// ClearAllData runs after InitControl, so no data call can reach it while it is still
        /// null.
        /// </summary>
        private FacBillExpand.FacExpandBase objExpandBase;
        /// <summary>
        /// 是否为增加数量
        /// </summary>
        private bool IsAddQty = true;
        /// <summary>
        /// 是否初始化
        /// </summary>
        private bool isInit = true; //初始化时不允许更改明细数据
        /// <summary>
        /// 明细数据结构
        /// </summary>
        private DataTable dtMaster = null;
        /// <summary>
        /// 单据模式代码
        /// </summary>
        private string billModuleCode = "WMS_MaterialBoxUp";
        /// <summary>
        /// 单据模式代码
        /// </summary>
        private string billModuleCode_Cust = "WMS_MaterialBoxUp_Cust";
        /// <summary>
        /// 波次号
        /// </summary>
        private string ProBillNo = string.Empty;
        /// <summary>
        /// 单据号
        /// </summary>
        private string SourceBillNo = string.Empty;
        /// <summary>
        /// 单据类型
        /// </summary>
        private string SourceBillTypeID = string.Empty;

        /// <summary>
        /// 播种往来单位
        /// </summary>
        private string SowingVendCustID = string.Empty;
        /// <summary>
        /// 播种储位
        /// </summary>
        private string SowingIDToVendCust = string.Empty;
        /// <summary>
        /// 货号
        /// </summary>
        private string MaterialCode = string.Empty;
        /// <summary>
        /// 货号
        /// </summary>
        private string MaterialID = string.Empty;
        /// <summary>
        /// 货品名称
        /// </summary>
        private string MaterialShortName = string.Empty;
        /// <summary>
        /// 尺码
        /// </summary>
        private string SizeID = string.Empty;
        /// <summary>
        /// 尺码名称
        /// </summary>
        private string SizeName = string.Empty;
        /// <summary>
        /// 单位
        /// </summary>
        private string UnitID = string.Empty;
        /// <summary>
        /// 条码
        /// </summary>
        private string BarCode = string.Empty;
        /// <summary>
        /// 排序字段
        /// </summary>
        private string OrderFieldStr = string.Empty;
        /// <summary>
        /// 往来单位拣配播种类型
        /// </summary>
        private string PickSowingStorerType = "0";
        /// <summary>
        /// /是否系统赋值数量为1
        /// </summary>
        private bool IsZDAddQty = true;
        /// <summary>
        /// 完成复核后是否打印箱内明细
        /// </summary>
        private bool isPrintOnFinish = true;
        /// <summary>
        /// 必填项
        /// </summary>
        private string IsMustField = string.Empty;

        #region 参数表
        /// <summary>
        /// 参数表
        /// </summary>
        private DataTable MagSetTable = new DataTable("MagSetTable");
        /// <summary>
        /// 电子秤型号：1,普通称重模块型号，2. OHAUS序列产品，3.志荣电子称重模块
        /// </summary>
        private string ScaleModel = "";
        /// <summary>
        /// 电子秤串口号
        /// </summary>
        private string WeightPort = "";
        /// <summary>
        /// 电子秤串口安特率
        /// </summary>
        private string WeightPortBaudRate = "";
        /// <summary>
        /// 串口实例
        /// </summary>
        SerialPort serialport = null;
        /// <summary>
        /// 状态栏默认显示
        /// </summary>
        private string _lblStatusText = "";
        /// <summary>
        /// 接收数据
        /// </summary>
        private string _recData = "";
        /// <summary>
        /// 重复次数
        /// </summary>
        private int _repeatTimes = 0;
        /// <summary>
        /// 是否正在接收数据
        /// </summary>
        private bool _isReceiving = false;
        /// <summary>
        /// 限制一次读取订单
        /// </summary>
        private bool isLock = false;
        #endregion

        /// <summary>
        /// Designer container. imageList1 is created with it, so Dispose releases that list along
        /// with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmWMS_MaterialBoxUp()
        {
            // Must run first, because InitLanguage and InitControl write captions and bindings
            // into the controls created here.
            InitializeComponent();
            // "0" makes CheckSourceBillNoStatus ask the server about the task state each time a
            // source is selected.
            InitFormType = "0";
            IsShowWmsDialog = "9";
            InitLanguage();
            // Builds the lookups, loads an empty detail table and opens the scale settings.
            // Everything later assumes dtMaster and objExpandBase exist.
            InitControl();
            // Fills the source lookup with the operator's tasks across all waves. A source can
            // therefore be picked before any wave, and InitProjectBillNoBySourceBillNo then works
            // out the wave from that row.
            ClearAllData();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmWMS_MaterialBoxUp(string type, string _ProjectBillNo, string _SourceBillNo, string _SourceBillTypeID)
        {
            InitializeComponent();
            // A caller-supplied type other than "0" skips the server status check for the first
            // source that is loaded, because CheckSourceBillNoStatus resets it to "0" after one
            // use.
            InitFormType = type;
            InitLanguage();
            InitControl();
            // Preselects the given wave and source. ClearAllData is not called in this path, so
            // the source lookup holds only the sources of the preselected wave and not the
            // all-task list.
            InitProjectBillNo(_ProjectBillNo, _SourceBillNo, _SourceBillTypeID);
        }

        /// <summary>
        /// 初始化波次号
        /// </summary>
        private void InitProjectBillNo(string _ProjectBillNo, string _SourceBillNo, string _SourceBillTypeID)
        {
            // Marks a preselection in progress. The early returns below leave this value, or "2"
            // if a status check failed, and only a full pass reaches the "1" assignment at the
            // end.
            IsShowWmsDialog = "0";
            //设置波次
            DataTable dt = (gluProjectBillNo.Properties.DataSource as DataView).Table;
            // The wave lookup was filled in InitControl. An empty list, or a wave missing from it,
            // ends the preselection with the "no operable wave" message.
            if (dt != null && dt.Rows.Count > 0)
            {
                DataRow[] drs = dt.Select(" BillNo = '" + _ProjectBillNo + "' ");
                if (drs.Length > 0)
                {
                    // SetProjectBillNo sets PickSowingStorerType from the row's SowingType, so the
                    // branch below follows the mode of the preselected wave.
                    gluProjectBillNo.Text = _ProjectBillNo;
                    //设置波次数据
                    SetProjectBillNo(drs[0]);

                    // Returns early if the field already holds "2". In the code shown, only the
                    // status checks in SetSourceBillNo and SetVendCustSowing set that value.
                    if (IsShowWmsDialog == "2")
                    {
                        return;
                    }

                    //设置来源单号数据
                    dt = (gluSourceBillNo.Properties.DataSource as DataView).Table;

                    if (dt != null && dt.Rows.Count > 0)
                    {
                        // In customer mode the source lookup is keyed by customer and sowing slot,
                        // not by bill number, so the bill first has to be mapped to that pair on
                        // the server.
                        if (PickSowingStorerType == "1")
                        {
                            //获取往来单位和播种储位
                            string _VendCustID = string.Empty;
                            string _SowingID = string.Empty;
                            // Resolves which customer and sowing slot the given source bill
                            // belongs to within the wave. Both out values then select the matching
                            // lookup row.
                            WMS_ScanParam.GetSourceBillToVendCustID(_ProjectBillNo, _SourceBillNo, _SourceBillTypeID, out _VendCustID, out _SowingID);

                            // Needs the VendCustID and SowingStorerID columns that
                            // InitSourceBillNo loads in customer mode. If no row matches, nothing
                            // is selected and the method continues to the final assignment.
                            drs = dt.Select(" VendCustID = '" + _VendCustID + "' and SowingStorerID = '" + _SowingID + "' ");
                            //找到匹配的来源单号
                            if (drs.Length > 0)
                            {
                                SetVendCustSowing(drs[0]);
                            }
                        }
                        else
                        {
                            // Bill mode matches the lookup row on the source bill number alone. If
                            // no row matches, the form stays on the wave with no source loaded.
                            drs = dt.Select(" SourceBillNo = '" + _SourceBillNo + "' ");
                            //找到匹配的来源单号
                            if (drs.Length > 0)
                            {
                                gluSourceBillNo.Text = _SourceBillNo;
                                SetSourceBillNo(drs[0]);
                            }
                        }
                    }
                    else
                    {
                        // The wave is valid but has no sources for this operator.
                        WMS_ScanParam.ShowAndPlayAsterisk("", GetInfo("ProSourceNoISNoOperate"));
                        return;
                    }
                }
                else
                {
                    WMS_ScanParam.ShowAndPlayAsterisk("", GetInfo("ProBillNoISNoOperate"));
                    return;
                }
            }
            else
            {
                WMS_ScanParam.ShowAndPlayAsterisk("", GetInfo("ProBillNoISNoOperate"));
                return;
            }

            // Keeps "2" when a source failed its status check during this call; otherwise marks
            // the preselection as done with "1".
            if (IsShowWmsDialog == "2")
            { }
            else
                IsShowWmsDialog = "1";

        }

        /// <summary>
        /// 初始化控件标题
        /// </summary>
        protected override void InitControl()
        {
            lblVendCustName.Text = "";
            lblSowStorerCode.Text = "";

            // Screens shorter than 768 pixels get a maximized form, because the designer client
            // size is 844 by 551 plus its borders.
            if (Screen.PrimaryScreen.Bounds.Height < 768)
            {
                this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            }
            else
            {
                this.WindowState = System.Windows.Forms.FormWindowState.Normal;
            }

            // IsInputQty comes from the base form. When it is false, the F3 quantity dialog
            // (SetBarCode type 9) cannot be opened from the button or the key.
            if (!this.IsInputQty)
            {
                BtnQty.Enabled = false;
            }

            //设置复核完成后是否自动打印标签
            isPrintOnFinish = "1" == CommonCls.Common.GetParameter("WM0012");
            // Tested with Contains, so any parameter text holding "Weight" or "BoxSize" makes that
            // field required in BtnOK_Click and PackBox.
            IsMustField = CommonCls.Common.GetParameter("WM0020");
            if (isPrintOnFinish)
            {
                chkIsPrint.Visible = false;
                chkIsPrint.Checked = false;
            }
            else
            {
                chkIsPrint.Visible = true;
                chkIsPrint.Checked = true;
            }
            // The all-in button stays hidden until a source row carries BoxAll "1". With the
            // designer values (Finished at X 472, width 130), OK moves to 472 - 130 - 7 = 335 and
            // BoxAll to 472 - 260 - 14 = 198.
            BtnBoxAll.Visible = false;
            BtnOK.Location = new Point(BtnFinished.Location.X - BtnFinished.Size.Width - 7, BtnFinished.Location.Y);
            BtnBoxAll.Location = new Point(BtnFinished.Location.X - BtnFinished.Size.Width * 2 - 14, BtnFinished.Location.Y);

            base.InitControl();
            IsSendWmsTabKey = true;

            lblMaterialinfo.Text = "";
            BtnAddQty.Visible = true;
            // The quantity box is display only. Each scan counts 1, or a package's RuleNum, and
            // other quantities come only through the F3 dialog.
            txtQty.Properties.ReadOnly = true;
            txtQty.TabStop = false;

            // Created here, before the GetMaterialBoxUpData call below and before the
            // constructor's ClearAllData, both of which go through it.
            objExpandBase = new FacBillExpand.FacExpandBase("Wms_ScanPublic", "Wms_ScanPublic", "LgcWMS");

            FrmWMS_Base.SetDefaultGridViewOption(gvDetail);

            // Handlers are attached in code rather than in the designer, so running InitControl a
            // second time would attach them twice.
            BtnPrint.Click += new EventHandler(BtnPrint_Click);
            BtnAddQty.Click += new EventHandler(BtnAddQty_Click);
            txtBarCode.KeyPress += new KeyPressEventHandler(txtBarCode_KeyPress);

            // The counts are shown as whole numbers with group separators. For example, 1234.0 is
            // displayed as 1,234.
            gvcQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gvcQty.DisplayFormat.FormatString = "{0:n0}";
            gvcSowBoxQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gvcSowBoxQty.DisplayFormat.FormatString = "{0:n0}";
            gvcDifQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gvcDifQty.DisplayFormat.FormatString = "{0:n0}";
            gvcConfirmQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gvcConfirmQty.DisplayFormat.FormatString = "{0:n0}";

            // Each footer sum is set only if the grid holds that column. The footers total
            // planned, current-box, already-boxed and outstanding quantities.
            if (gvDetail.Columns["Qty"] != null)
            {
                gvDetail.Columns["Qty"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                gvDetail.Columns["Qty"].SummaryItem.DisplayFormat = "{0:n0}";
            }
            if (gvDetail.Columns["ConfirmQty"] != null)
            {
                gvDetail.Columns["ConfirmQty"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                gvDetail.Columns["ConfirmQty"].SummaryItem.DisplayFormat = "{0:n0}";
            }
            if (gvDetail.Columns["SowBoxQty"] != null)
            {
                gvDetail.Columns["SowBoxQty"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                gvDetail.Columns["SowBoxQty"].SummaryItem.DisplayFormat = "{0:n0}";
            }
            if (gvDetail.Columns["DifQty"] != null)
            {
                gvDetail.Columns["DifQty"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                gvDetail.Columns["DifQty"].SummaryItem.DisplayFormat = "{0:n0}";
            }

            CommonCls.HKControlSet.SetMaskProperty(txtQty, 0, 1, 0);
            CommonCls.HKControlSet.SetMaskProperty(txtWeight, 2, 1, 0);

            //初始化数据
            dtMaster = GetMaterialBoxUpData("", "", "", "");
            grdDetail.DataSource = dtMaster.DefaultView;

            // One is the default count that each scan adds, unless a package barcode supplies its
            // own count.
            txtQty.Text = "1";

            //设置波次号下拉数据
            DataTable tmpTable = WMS_ScanParam.GetProjectBill(billModuleCode, WMS_ScanParam.PersonnelID);
            CommonCls.FrmPublic.SetLookUpEdit(tmpTable, "", gluProjectBillNo, "BillNo;Remark",
                "BillNo", "BillNo", false, lblProjectNo.Text + ";" + GetInfo("Remark"), "100;80");
            // Stops the operator from re-sorting the popup, so rows keep the order the server
            // returned.
            gluProjectBillNo.Properties.View.OptionsCustomization.AllowSort = false;
            gluProjectBillNo.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(gluProjectBillNo_CloseUp);
            gluProjectBillNo.KeyDown += new KeyEventHandler(gluProjectBillNo_KeyDown);

            gluSourceBillNo.KeyDown += new KeyEventHandler(gluSourceBillNo_KeyDown);
            gluSourceBillNo.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(gluSourceBillNo_CloseUp);

            BtnFinished.Click += new EventHandler(BtnFinished_Click);

            // Blanks the box counters until a source is chosen.
            SetBoxCount(0);

            grdDetail.Enter += new EventHandler(grdDetail_Enter);
            grdDetail.Leave += new EventHandler(grdDetail_Leave);

            BtnSelMaterial.Click += new EventHandler(BtnSelMaterial_Click);

            txtWeight.KeyPress += new KeyPressEventHandler(txtWeight_KeyPress);
            this.BtnQty.Click += new EventHandler(BtnQty_Click);
            BtnBoxAll.Click += new EventHandler(BtnBoxAll_Click);

            //只显示差异
            this.chkIsDifQty.CheckedChanged += new EventHandler(chkIsDifQty_CheckedChanged);
            #region 电子秤
            //页面关闭时注销端口自动称重
            this.FormClosed += FrmWMS_MaterialBoxUp_FormClosed;
            // Reads the scale settings. When the scale is enabled, txtWeight becomes read-only,
            // and Init_SerialPort takes that as the sign to use the port.
            LoadParsFromFile();
            #endregion
            // Fills the box-size dropdown. Its EditValue is later written into every row of a
            // confirmed box.
            InitLue();
        }

        /// <summary>
        /// 关闭窗体 增加释放串口
        /// </summary>
        void FrmWMS_MaterialBoxUp_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Buffers are discarded only while the port is open. Dispose closes the port, and
            // nulling the field makes Init_SerialPort build a new one if it is called again.
            if (serialport != null)
            {
                if (serialport.IsOpen)
                {
                    serialport.DiscardInBuffer();
                    serialport.DiscardOutBuffer();
                }
                serialport.Dispose();
                serialport = null;
            }
        }

        /// <summary>
        /// 初始化控件语言
        /// </summary>
        protected override void InitLanguage()
        {
            // Base captions are set first, so the assignments below override any shared keys for
            // this screen.
            base.InitLanguage();

            // The key names added to these captions match the cases handled in Form_KeyDown.
            BtnSelMaterial.Text=GetInfo("WmsLookupMaterial2") + "(F6)";

            this.Text = GetInfo("WMS_MaterialBoxUp");

            lblCaption.Text = GetInfo("WMS_MaterialBoxUp");
            lblQty.Text = GetInfo("WMS_MaterialBoxUp2");
            BtnOK.Text = GetInfo("WMS_MaterialBoxUp26") + "(F12)";
            gvcMaterialCode.Caption = GetInfo("MaterialCode");
            gvcMaterialShortName.Caption = GetInfo("MaterialShortName");
            gvcSizeName.Caption = GetInfo("MaterialSizeCode");
            gvcQty.Caption = GetInfo("WMS_MaterialBoxUp27");
            gvcSowBoxQty.Caption = GetInfo("WMS_MaterialBoxUp29");
            gvcDifQty.Caption = GetInfo("WMS_MaterialBoxUp30");
            gvcConfirmQty.Caption = GetInfo("WMS_MaterialBoxUp28");
            gvcBarCode.Caption = GetInfo("MaterialBarCode");
            lblBarCode.Text = GetInfo("MaterialBarCode");

            lblProjectNo.Text = GetInfo("WMS_MaterialRec1");

            BtnPrint.Text = GetInfo("WMS_MaterialRec9") + "(F10)";
            BtnFinished.Text = GetInfo("WMS_MaterialBoxUp9") + "(F11)";

            lblUnitName.Text = GetInfo("WMS_MaterialBoxUp40");
            lblWeight.Text = GetInfo("BoxWeight");
            lblBoxSize.Text = GetInfo("BoxSize");
        }

        #region 事件

        protected override void OnLoad(EventArgs e)
        {
            // Resets the dialog flag to "9" after loading. This replaces the "1" or "2" that
            // InitProjectBillNo may have set while the form was being constructed.
            base.OnLoad(e);
            SetStatusText();
            IsShowWmsDialog = "9";
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // No wave chosen yet. The source lookup gets focus because, in that state, it holds
            // the all-task list. The second SetBoxCount call blanks whatever the first one filled
            // in.
            if (string.IsNullOrEmpty(ProBillNo))
            {
                gluSourceBillNo.Focus();
                this.SetBoxCount(1);
                this.SetBoxCount(0);
            }
            else
            {
                // A wave is known but its text is empty, so the operator still has to choose a
                // source.
                if (string.IsNullOrEmpty(gluProjectBillNo.Text))
                {
                    gluSourceBillNo.Focus();
                }
                else
                {
                    // A wave is shown, so scanning can start, and the counters are refreshed from
                    // the server.
                    txtBarCode.Focus();
                    this.SetBoxCount(1);
                }
            }
        }

        /// <summary>
        /// 设置箱数
        /// </summary>
        /// <param name="type">类型：0是初始化；1是刷新</param>
        private void SetBoxCount(int type)
        {
            // Type 1 first asks whether picking is finished for the current keys. If it is not,
            // type becomes 2, which falls into the else branch and blanks every counter label.
            if (type == 1)
            {
                //增加判断分拣是否已经完成
                if (PickSowingStorerType == "1")
                {
                    if (!WMS_ScanParam.CheckProjectVendCustPick("WMS_MaterialBoxUp_Cust", ProBillNo, SowingVendCustID, SowingIDToVendCust, "2", "5", true))
                    {
                        type = 2;
                    }
                }
                else
                {
                    if (WMS_ScanParam.CheckPickTaskIsFinished(ProBillNo, SourceBillNo, SourceBillTypeID, WMS_ScanParam.PersonnelID,
                        "5", false, false) == 1)
                    {
                        type = 2;
                    }
                }
            }
            if (type == 1)
            {
                int _boxnum = 0;
                if (PickSowingStorerType == "1")
                {
                    // Server count of boxes already packed for the current customer and slot (or
                    // bill, below).
                    _boxnum = WMS_ScanParam.GetBoxCount_Cust(ProBillNo, SowingVendCustID, SowingIDToVendCust);
                }
                else
                {
                    _boxnum = WMS_ScanParam.GetBoxCount(ProBillNo, SourceBillNo, SourceBillTypeID);
                }
                // num1 is the number of boxes already packed and _boxnum the number of the box
                // being filled. With 3 boxes packed, the labels read 3 and 4.
                int num1 = _boxnum;
                _boxnum++;
                lbl1.Text = GetInfo("WMS_MaterialBoxUp21");
                lblBoxCount1.Text = num1.ToString("#0");
                lbl3.Text = GetInfo("WMS_MaterialBoxUp22") + " , " + GetInfo("WMS_MaterialBoxUp23");
                lbl4.Text = GetInfo("WMS_MaterialBoxUp22");
                lbl5.Text = GetInfo("WMS_MaterialBoxUp34");
                lbl6.Text = GetInfo("WMS_MaterialBoxUp35") + " : ";
                lblBoxCount2.Text = _boxnum.ToString("#0");
                lblBoxCount3.Text = "0";
                if (dtMaster != null && dtMaster.Rows.Count > 0)
                {
                    decimal _Qty = 0;
                    // Compute returns DBNull when no row has ConfirmQty above zero, so the text is
                    // empty and the total stays 0. For ConfirmQty values 2, 0 and 3, it shows 5.
                    string sumStr = dtMaster.Compute("Sum(ConfirmQty)", "ConfirmQty > 0").ToString();
                    if (sumStr != string.Empty)
                    {
                        _Qty = Convert.ToDecimal(sumStr);
                    }
                    lblBoxCount3.Text = _Qty.ToString("#0");
                }

                // Lays the labels out left to right, each one 10 pixels after the previous label's
                // width. With the designer values lbl1 is at X 12 and 38 wide, so lblBoxCount1
                // lands at 60. lbl3, lbl4 and lbl5 take lbl1's Y, while the large-font labels keep
                // their own Y.
                int _x = lbl1.Location.X + lbl1.Width + 10;
                lblBoxCount1.Location = new Point(_x, lblBoxCount1.Location.Y);
                _x = _x + lblBoxCount1.Width + 10;
                lbl3.Location = new Point(_x, lbl1.Location.Y);
                _x = _x + lbl3.Width + 10;
                lblBoxCount2.Location = new Point(_x, lblBoxCount1.Location.Y);
                _x = _x + lblBoxCount2.Width + 10;
                lbl4.Location = new Point(_x, lbl1.Location.Y);
                _x = _x + lbl4.Width + 10;

                lbl5.Location = new Point(_x, lbl1.Location.Y);
                _x = _x + lbl5.Width + 10;
                lbl6.Location = new Point(_x, lbl6.Location.Y);
                _x = _x + lbl6.Width + 10;

                lblBoxCount3.Location = new Point(_x, lblBoxCount3.Location.Y);
            }
            else
            {
                // Used at start-up, when the wave or source changes, and when the pick check turns
                // type into 2.
                lblBoxCount1.Text = "";
                lblBoxCount2.Text = "";
                lblBoxCount3.Text = "";
                lbl4.Text = "";
                lbl5.Text = "";
                lbl6.Text = "";
                lbl3.Text = "";
                lbl1.Text = "";
            }
        }

        /// <summary>
        /// 来源单号列表行信色
        /// </summary>
        private void SetSourceBillCellColor()
        {
            // Rows whose IsFin value equals "1" are painted red across the whole row. The
            // condition column is looked up by name, so it is null if the lookup holds no IsFin
            // column.
            StyleFormatCondition condition = new StyleFormatCondition();
            gluSourceBillNo.Properties.View.FormatConditions.Add(condition);
            condition.Value1 = "1";
            condition.Appearance.BackColor = Color.Red;
            condition.Condition = FormatConditionEnum.Equal;
            condition.Column = gluSourceBillNo.Properties.View.Columns["IsFin"];
            condition.ApplyToRow = true;
        }

        private void GetSourceBillNoData()
        {
            DataTable dt = null;

            // Same source list as InitSourceBillNo, but only the data source is swapped, so the
            // columns and key set there stay in place.
            if (PickSowingStorerType == "1")
            {
                dt = WMS_ScanParam.GetProjectSourceBill(billModuleCode_Cust, ProBillNo, WMS_ScanParam.PersonnelID, "", false);
            }
            else
            {
                dt = WMS_ScanParam.GetProjectSourceBill(billModuleCode, ProBillNo, WMS_ScanParam.PersonnelID, "", false);
            }

            // A string sort puts IsFin "0" rows before "1". FinishedTask relies on this when it
            // takes row 0 as the next unfinished source.
            dt.DefaultView.Sort = "IsFin";
            gluSourceBillNo.Properties.DataSource = dt.DefaultView;
            gluSourceBillNo.Properties.View.BestFitColumns();
        }

        private void txtBarCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (character 13) in the barcode box handles a scan. Scanners that send a
            // trailing Enter take this path.
            if (e.KeyChar == (char)13)
            {
                this.SetBarCode(0);
            }
        }

        /// <summary>
        /// Type 0 matches the typed or scanned barcode. Type 1 opens the item lookup, and type 9
        /// opens the quantity dialog, both matching by MaterialID and SizeID. Every successful path
        /// ends with UpDateQtyData and a refresh of the running total.
        /// </summary>
        private void SetBarCode(int type)
        {
            lblMessageBox.Text = "";

            // Scanning needs loaded detail rows, a wave and a source. Each failure puts focus back
            // on the field that needs filling.
            if (dtMaster == null)
            {
                ClearValue();
                txtBarCode.Focus();
                return;
            }
            if (dtMaster.Rows.Count == 0)
            {
                ClearValue();
                txtBarCode.Focus();
                return;
            }

            if (gluProjectBillNo.Text.Trim() == string.Empty)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblProjectNo.Text.Trim() + HKMsgInfo.GetResString(HKTipInfo.CanNotEmpty));
                gluProjectBillNo.Focus();
                return;
            }

            if (gluSourceBillNo.Text.Trim() == string.Empty)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblSourceBillNo.Text.Trim() + HKMsgInfo.GetResString(HKTipInfo.CanNotEmpty));
                gluSourceBillNo.Focus();
                return;
            }

            // The quantity dialog can switch IsAddQty by the sign of its result. The finally block
            // compares against this saved value and, if it changed, calls SetAddQty(false), which
            // forces add mode back on.
            bool IsAddQty_Save = IsAddQty;
            string _MaterialID = string.Empty;
            string _SizeID = string.Empty;

            try
            {
                decimal _Qty = 0;
                if (type == 1)
                {
                    // The lookup receives the rows currently visible. When "only differences" is
                    // checked, it lists only rows with DifQty above zero.
                    FrmWMS_LookupMaterial frmWMS_LookupMaterial = new FrmWMS_LookupMaterial(ProBillNo, dtMaster.DefaultView.ToTable());
                    try
                    {
                        if (frmWMS_LookupMaterial.ShowDialog() == DialogResult.OK)
                        {
                            txtBarCode.Text = frmWMS_LookupMaterial.drResult["BarCode"].ToString();
                            _MaterialID = frmWMS_LookupMaterial.drResult["MaterialID"].ToString();
                            _SizeID = frmWMS_LookupMaterial.drResult["SizeID"].ToString();
                        }
                        else
                        {
                            return;
                        }
                    }
                    finally
                    {
                        frmWMS_LookupMaterial.Dispose();
                        frmWMS_LookupMaterial = null;
                    }
                }
                else if (type == 9)
                {
                    // The quantity dialog receives a full copy, so its choices are not limited by
                    // the grid filter.
                    FrmWMS_ScanBarCodeQty frmWMS_LookupMaterial = new FrmWMS_ScanBarCodeQty(ProBillNo, dtMaster.Copy());
                    try
                    {
                        if (frmWMS_LookupMaterial.ShowDialog() == DialogResult.OK)
                        {
                            txtBarCode.Text = frmWMS_LookupMaterial.BarCode;
                            _MaterialID = frmWMS_LookupMaterial.MaterialID;
                            _SizeID = frmWMS_LookupMaterial.SizeID;
                            _Qty = frmWMS_LookupMaterial.Qty;
                            // A positive dialog quantity adds and anything else subtracts. The
                            // signed value goes to UpDateQtyData unchanged further down.
                            if (_Qty > 0)
                            {
                                IsAddQty = true;
                            }
                            else
                            {
                                IsAddQty = false;
                            }
                        }
                        else
                        {
                            return;
                        }
                    }
                    finally
                    {
                        frmWMS_LookupMaterial.Dispose();
                        frmWMS_LookupMaterial = null;
                    }
                }

                // Also catches a lookup row whose BarCode is empty.
                if (txtBarCode.Text.Trim() == string.Empty)
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblBarCode.Text + HKMsgInfo.GetResString(HKTipInfo.CanNotEmpty));
                    txtBarCode.Focus();
                    return;
                }

                DataRow[] drs = null;

                // Scans match on the barcode. The dialogs return item and size IDs, so they match
                // on that pair, which can hit several rows.
                if (type == 0)
                {
                    drs = dtMaster.Select(" BarCode = '" + txtBarCode.Text.Trim() + "' ");
                }
                else
                {
                    drs = dtMaster.Select(" MaterialID = '" + _MaterialID + "' and SizeID = '" + _SizeID + "' ");
                }

                decimal tmpCaseNum = 0;

                // No row has this barcode, so it is tried as a package barcode. The package row
                // gives the item barcode to match and RuleNum, the count per package. For example,
                // a package with RuleNum 12 adds 12 in one scan.
                if (drs.Length == 0)
                {
                    string _strSql = string.Format("  SELECT BarCode, RuleNum FROM dbo.Wms_Bas_Package WHERE CompanyID = '{0}' AND PackageBarCode = '{1}'",
                       FacPUB.SysParam.Company, SF(txtBarCode.Text.Trim()));

                    DataTable tmpTable = FacPUB.Wordbook.ExecutQuery(_strSql);

                    // isNull comes from the base form. The package is used only when it does not
                    // report the result as empty.
                    if (!isNull(tmpTable))
                    {
                        BarCode = tmpTable.Rows[0]["BarCode"].ToString();
                        tmpCaseNum = Convert.ToDecimal(tmpTable.Rows[0]["RuleNum"]);

                        drs = dtMaster.Select(" BarCode = '" + BarCode + "' ");
                    }

                    // The code fits neither an item in this source nor a known package. The text
                    // stays selected so the next scan replaces it.
                    if (drs.Length == 0)
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblBarCode.Text + GetInfo("WmsIsExistsOperate"));
                        lblMaterialinfo.Text = "";
                        txtBarCode.Focus();
                        txtBarCode.SelectAll();
                        return;
                    }
                }

                // The item fields are taken from the first matching row. UpDateQtyData and
                // CheckInputQty read MaterialID and SizeID from these fields rather than from
                // parameters.
                BarCode = txtBarCode.Text.Trim();
                MaterialCode = drs[0]["MaterialCode"].ToString();
                MaterialID = drs[0]["MaterialID"].ToString();
                MaterialShortName = drs[0]["MaterialShortName"].ToString();
                SizeID = drs[0]["SizeID"].ToString();
                SizeName = drs[0]["SizeName"].ToString();
                UnitID = drs[0]["UnitID"].ToString();

                lblMaterialinfo.Text = GetInfo("MaterialCode") + ": " + MaterialCode + "    " + SizeName + "    " + MaterialShortName;

                // Moves the grid focus to the scanned item so the operator can see the row change.
                LocateMaterialID(MaterialID, SizeID);

                if (IsZDAddQty)
                {
                    // For scans and lookups the count is 1, or the package's RuleNum, negated in
                    // subtract mode. For example, subtract mode with a package of 6 gives -6. The
                    // quantity dialog keeps its own signed value.
                    txtQty.Text = "1";
                    if (type != 9)
                    {
                        _Qty = 0;
                        _Qty = Convert.ToDecimal(txtQty.Text.Trim());
                        if (tmpCaseNum > 0)
                        {
                            _Qty = tmpCaseNum;
                        }
                        if (!this.IsAddQty)
                        {
                            _Qty = -_Qty;
                        }
                    }

                    // On failure CheckInputQty has already shown why. The barcode stays selected
                    // for a rescan, and the running total below is not refreshed.
                    if (!UpDateQtyData(_Qty))
                    {
                        txtBarCode.Focus();
                        txtBarCode.SelectAll();
                        return;
                    }
                    // Subtract mode lasts for one successful scan only, after which add mode is
                    // restored.
                    SetAddQty(false);
                    txtBarCode.Text = "";
                    txtBarCode.Focus();
                    txtBarCode.SelectAll();
                    PlayBeep();
                }
                else
                {
                    txtQty.Text = "1";
                    txtQty.Focus();
                    txtQty.SelectAll();
                }
            }
            finally
            {
                if (IsAddQty_Save != this.IsAddQty)
                {
                    SetAddQty(false);
                }
            }
            // Same total as in SetBoxCount. It is reached only when the try block did not return
            // early.
            lblBoxCount3.Text = "0";
            if (dtMaster != null && dtMaster.Rows.Count > 0)
            {
                decimal _Qty = 0;
                string sumStr = dtMaster.Compute("Sum(ConfirmQty)", "ConfirmQty > 0").ToString();
                if (sumStr != string.Empty)
                {
                    _Qty = Convert.ToDecimal(sumStr);
                }
                lblBoxCount3.Text = _Qty.ToString("#0");
            }
        }

        private void txtWeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the weight box moves focus to the confirm button, ready for the next step.
            if (e.KeyChar == (char)13)
            {
                BtnOK.Focus();
            }
        }

        /// <summary>
        /// 更新数量
        /// </summary>
        private bool UpDateQtyData(decimal _Qty)
        {
            //是否可操作数量小于0
            if (!CheckInputQty(MaterialID, SizeID, Math.Abs(_Qty)))
            {
                // The check is made on the absolute amount, and CheckInputQty itself reads
                // IsAddQty to decide which limit applies.
                txtQty.Focus();
                txtQty.SelectAll();
                return false;
            }

            // An empty table fails without changes. A quantity of zero passes the check but
            // changes no row and returns true.
            if (dtMaster.Rows.Count > 0)
            {
                decimal tmpQty = 0;
                decimal tmpSPN = 0;
                //小于0 表示是减少数量
                if (_Qty > 0)
                {
                    // Adding is spread across every row of the item and size, in table order. Each
                    // row can take Qty - ConfirmQty - SowBoxQty. Rows with an empty Qty,
                    // ConfirmQty or SowBoxQty are skipped.
                    DataRow[] drs = dtMaster.Select(" MaterialID = '" + MaterialID + "' and SizeID = '" + SizeID + "' ");
                    if (drs.Length > 0)
                    {
                        tmpQty = Math.Abs(_Qty);

                        decimal _Qty1 = 0;
                        decimal _Qty2 = 0;
                        decimal _Qty3 = 0;
                        decimal _sysQty = 0;

                        foreach (DataRow dr1 in drs)
                        {
                            if (dr1["Qty"] != null && dr1["Qty"].ToString() != string.Empty &&
                                dr1["ConfirmQty"] != null && dr1["ConfirmQty"].ToString() != string.Empty &&
                                dr1["SowBoxQty"] != null && dr1["SowBoxQty"].ToString() != string.Empty
                                )
                            {
                                _Qty1 = Convert.ToDecimal(dr1["Qty"].ToString());
                                _Qty2 = Convert.ToDecimal(dr1["ConfirmQty"].ToString());
                                _sysQty = Convert.ToDecimal(dr1["SowBoxQty"].ToString());
                                _Qty3 = _Qty1 - _Qty2 - _sysQty;

                                // For two rows with room 3 and 4, adding 5 fills the first to
                                // ConfirmQty 3 with DifQty 0 and carries 2 on. The second row then
                                // gets ConfirmQty 2 and DifQty 2. Once tmpQty reaches 0, later
                                // rows only have DifQty recomputed.
                                if (_Qty3 >= tmpQty)
                                {
                                    dr1["ConfirmQty"] = _Qty2 + tmpQty;
                                    dr1["DifQty"] = _Qty3 - tmpQty;
                                    dr1.EndEdit();
                                    tmpQty = 0;
                                }
                                else
                                {
                                    dr1["ConfirmQty"] = _Qty2 + _Qty3;
                                    dr1["DifQty"] = 0;
                                    dr1.EndEdit();
                                    tmpQty = tmpQty - _Qty3;
                                }
                            }
                        }
                    }
                }
                else if (_Qty < 0)
                {
                    // Subtracting takes quantity back out of ConfirmQty across rows, in table
                    // order, and returns it to DifQty. Rows with an empty ConfirmQty or DifQty are
                    // skipped.
                    DataRow[] drs = dtMaster.Select(" MaterialID = '" + MaterialID + "' and SizeID = '" + SizeID + "' ");
                    if (drs.Length > 0)
                    {
                        tmpQty = Math.Abs(_Qty);
                        decimal tmpCQty = 0;
                        decimal tmpDQty = 0;
                        foreach (DataRow dr1 in drs)
                        {
                            if (dr1["ConfirmQty"] != null && dr1["ConfirmQty"].ToString() != string.Empty &&
                                dr1["DifQty"] != null && dr1["DifQty"].ToString() != string.Empty)
                            {
                                tmpCQty = Convert.ToDecimal(dr1["ConfirmQty"].ToString());
                                tmpDQty = Convert.ToDecimal(dr1["DifQty"].ToString());
                                // For rows with ConfirmQty 3/DifQty 0 and ConfirmQty 2/DifQty 2,
                                // subtracting 4 empties the first row (DifQty 3) and carries 1.
                                // The second row then becomes ConfirmQty 1 and DifQty 3.
                                if (tmpCQty >= tmpQty)
                                {
                                    dr1["ConfirmQty"] = (tmpCQty - tmpQty);
                                    dr1["DifQty"] = (tmpDQty + tmpQty);
                                    dr1.EndEdit();
                                    tmpQty = 0;
                                }
                                else
                                {
                                    dr1["ConfirmQty"] = 0;
                                    dr1["DifQty"] = (tmpDQty + tmpCQty);
                                    dr1.EndEdit();
                                    tmpQty = tmpQty - tmpCQty;
                                }
                            }
                        }
                        // Commits the row edits so the row states are unchanged again. Only the
                        // subtract branch does this.
                        this.dtMaster.AcceptChanges();
                    }
                }
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 清空值
        /// </summary>
        private void ClearValue()
        {
            // Resets the current item and the per-box inputs. Weight returns to "0" and box size
            // to empty, so each box needs its own values, while the wave, source and detail rows
            // stay as they are.
            txtBarCode.Text = "";
            lblMaterialinfo.Text = "";

            MaterialCode = "";
            MaterialID = "";
            MaterialShortName = "";
            SizeID = "";
            SizeName = "";
            UnitID = "";
            BarCode = "";
            txtWeight.Text = "0";
            lueBoxSize.EditValue = "";
        }

        /// <summary>
        /// 清空全部数据
        /// </summary>
        protected override void ClearAllData()
        {
            // Full reset to the state before a wave is chosen. The detail is reloaded with empty
            // keys, so the grid shows whatever the server returns for no wave.
            gluProjectBillNo.Text = "";
            gluSourceBillNo.Text = "";
            lblVendCustName.Text = "";
            lblSowStorerCode.Text = "";

            SourceBillNo = "";
            SourceBillTypeID = "";
            SowingIDToVendCust = "";
            SowingVendCustID = "";
            lueBoxSize.EditValue = "";
            ProBillNo = "";
            dtMaster = GetMaterialBoxUpData("", "", "", "");
            grdDetail.DataSource = dtMaster.DefaultView;
            gvDetail.BestFitColumns();

            ClearValue();
            SetBoxCount(0);

            // Loads every task source for the operator in the current stock across all waves. Its
            // rows carry BillNo, which the source lookup handlers take as the sign that no wave
            // has been picked yet.
            DataSet ds = objExpandBase.ExecEspecialOperate2("WMS_GetTaskSourceBillNoAll", new string[] { FacPUB.SysParam.Company, 
                WMS_ScanParam.StockID, WMS_ScanParam.PersonnelID, "" });
            if (ds != null && ds.Tables.Count > 0)
            {
                // Shows bill, customer and sowing slot, and keys on SowingStorerCode.
                CommonCls.FrmPublic.SetLookUpEdit(ds.Tables[0], "", gluSourceBillNo, "BillNo;VendCustName;VendCustCode;SowingStorerCode",
                   "SowingStorerCode", "SowingStorerCode", false, GetInfo("WMS_MaterialBoxUp51"), "120;100;100;80;30");

                gluSourceBillNo.Properties.View.OptionsView.ColumnAutoWidth = false;
                gluSourceBillNo.Properties.View.OptionsCustomization.AllowSort = false;
                gluSourceBillNo.Properties.View.OptionsSelection.EnableAppearanceFocusedCell = false;
                gluSourceBillNo.Properties.View.OptionsSelection.EnableAppearanceFocusedRow = false;
                gluSourceBillNo.Properties.View.BestFitColumns();
                gluSourceBillNo.Focus();
            }
        }

        /// <summary>
        /// 定位到明细中
        /// </summary>
        /// <param name="_materialID"></param>
        /// <param name="_sizeID"></param>
        private void LocateMaterialID(string _materialID, string _sizeID)
        {
            // Walks the DefaultView, so the index follows the current sort and filter. It is used
            // as the grid row handle, which holds while the grid adds no sorting or filtering of
            // its own. Only the first matching row is focused.
            for (int i = 0; i < dtMaster.DefaultView.Count; i++)
            {
                if (dtMaster.DefaultView[i]["MaterialID"].ToString() == _materialID && dtMaster.DefaultView[i]["SizeID"].ToString() == _sizeID)
                {
                    gvDetail.FocusedRowHandle = i;
                    gvDetail.SelectRow(i);
                    break;
                }
            }
        }

        /// <summary>
        /// 选择货号
        /// </summary>
        void BtnSelMaterial_Click(object sender, EventArgs e)
        {
            // Opens the item lookup path of SetBarCode.
            SetBarCode(1);
        }

        void BtnQty_Click(object sender, EventArgs e)
        {
            lblMessageBox.Text = "";
            // Opens the quantity dialog path of SetBarCode, where the dialog sets both the amount
            // and its sign.
            SetBarCode(9);
        }

        /// <summary>
        /// 完成任务
        /// </summary>
        void BtnFinished_Click(object sender, EventArgs e)
        {
            // Type 0 is the operator's request and asks for confirmation when the task comes back
            // complete. SumConsignee passes 1 after the last box, with the prompt already
            // answered.
            this.FinishedTask(0);
        }

        private void FinishedTask(int type)
        {
            //增加判断分拣是否已经完成和播种是否已经完成
            if (PickSowingStorerType == "1")
            {
                if (!WMS_ScanParam.CheckProjectVendCustPick("WMS_MaterialBoxUp_Cust", ProBillNo, SowingVendCustID, SowingIDToVendCust, "6", "2", true))
                {
                    return;
                }
            }
            else
            {
                // In bill mode a result of 0 means sowing is not finished, so counting cannot be
                // completed yet.
                if (WMS_ScanParam.CheckPickTaskIsFinished(ProBillNo, SourceBillNo, SourceBillTypeID, "",
                    "2", true, false) == 0)
                {
                    //播种未完成，不能点数
                    WMS_ScanParam.ShowAndPlayAsterisk("", GetInfo("WMS_MaterialBoxUp38"));
                    return;
                }
            }

            //判断这波次是否全部播种完成
            if (!WMS_ScanParam.CheckSowTaskIsFinished(FacPUB.SysParam.Company, ProBillNo))
            {
                WMS_ScanParam.ShowAndPlayAsterisk("", GetInfo("SowNotFinish4BoxUp"));
                return;
            }

            lblMessageBox.Text = "";

            if (dtMaster == null)
            {
                return;
            }
            if (dtMaster.Rows.Count == 0)
            {
                return;
            }

            if (gluProjectBillNo.Text.Trim() == string.Empty)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblProjectNo.Text + HKMsgInfo.GetResString(HKTipInfo.CanNotEmpty));
                gluProjectBillNo.Focus();
                return;
            }

            if (!CheckProjectBillNoIsExists())
            {
                return;
            }

            if (gluSourceBillNo.Text.Trim() == string.Empty)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblSourceBillNo.Text + HKMsgInfo.GetResString(HKTipInfo.CanNotEmpty));
                gluSourceBillNo.Focus();
                return;
            }

            // Any ConfirmQty above zero means scanned items are still waiting in an unconfirmed
            // box. The box has to be confirmed with OK before the task can be finished.
            if (dtMaster != null && dtMaster.Rows.Count > 0)
            {
                DataRow[] _drs = dtMaster.Select(" ConfirmQty > 0");
                if (_drs.Length > 0)
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, GetInfo("WMS_MaterialBoxUp20"));
                    return;
                }
            }

            // Starts as "1". FinishProjectTask overwrites it through its out parameter when it
            // succeeds.
            string _IsTaskComplete = "1";

            if (PickSowingStorerType == "1")
            {
                if (!WMS_ProjectTask.FinishProjectTask(
                   "5", ProBillNo, SowingVendCustID, SowingIDToVendCust, out _IsTaskComplete, "1"))
                    return;
            }
            else
            {
                if (!WMS_ProjectTask.FinishProjectTask(
                   "5", ProBillNo, SourceBillNo, SourceBillTypeID, out _IsTaskComplete, "0"))
                    return;
            }

            if (type == 0)
            {
                // Only the operator's request is asked to confirm a complete task, with a message
                // chosen by mode. A "no" leaves the task unfinished.
                if (_IsTaskComplete == "1")
                {
                    string _showStr = string.Empty;
                    //设置未完成
                    if (PickSowingStorerType == "1")
                    {
                        _showStr = GetInfo("WMS_MaterialBoxUp50");
                    }
                    else
                    {
                        _showStr = GetInfo("WMS_MaterialBoxUp12");
                    }
                    if (!WMS_ScanParam.ShowAndPlayAsterisk(_showStr))
                    {
                        return;
                    }
                }
            }

            // Marks the task finished for the current keys and operator. A failure stops here,
            // before any printing or reloading.
            if (PickSowingStorerType == "1")
            {
                if (!WMS_ScanParam.SetFinishedTask(
                   ProBillNo, SowingVendCustID, SowingIDToVendCust, WMS_ScanParam.PersonnelID, "5"))
                    return;
            }
            else
            {
                if (!WMS_ScanParam.SetFinishedTask(
                   ProBillNo, SourceBillNo, SourceBillTypeID, WMS_ScanParam.PersonnelID, "5"))
                    return;
            }

            // With print-on-finish enabled and the prompt accepted, every box label of the source
            // is printed, then the packing list. Otherwise only the checkbox decides the packing
            // list.
            if (isPrintOnFinish && WMS_ScanParam.ShowAndPlayAsterisk(GetInfo("WMS_MaterialBoxUp17")))
            {
                DataTable dtBoxID = null;

                if (PickSowingStorerType == "1")
                {
                    dtBoxID = WMS_ScanParam.GetMaterialPrintBillNo(ProBillNo, SowingVendCustID, SowingIDToVendCust, "1");
                }
                else
                {
                    dtBoxID = WMS_ScanParam.GetMaterialPrintBillNo(ProBillNo, SourceBillNo, SourceBillTypeID, "0");
                }

                if (dtBoxID.Rows.Count > 0)
                {
                    //打印复核装箱信息
                    string _strBoxID = string.Empty;
                    // Builds a quoted, comma-separated list. Boxes A and B give 'A','B' once the
                    // trailing comma is trimmed.
                    foreach (DataRow dr in dtBoxID.Rows)
                    {
                        _strBoxID = _strBoxID + "'" + dr["BoxID"].ToString() + "',";
                    }
                    if (!string.IsNullOrEmpty(_strBoxID))
                    {
                        _strBoxID = _strBoxID.TrimEnd(',');
                    }
                    WMS_PrintData.PrintMaterialBoxUp(1, ProBillNo, _strBoxID);
                }

                //打印装箱单
                if (PickSowingStorerType == "1")
                {
                    // The packing list is keyed by the wave and the sowing slot in customer mode,
                    // or by the source bill. Only the construction takes place, and the instance
                    // is not used afterwards.
                    WMS_PrintData packingPrintData1 = new WMS_PrintData("WMS_MaterialBoxUpDetailPrint", 2, new string[] { ProBillNo, SowingIDToVendCust });
                }
                else
                {
                    WMS_PrintData packingPrintData2 = new WMS_PrintData("WMS_MaterialBoxUpDetailPrint", 2, new string[] { ProBillNo, SourceBillNo });
                }
            }
            else
            {
                if (chkIsPrint.Checked)
                {
                    //打印装箱单
                    if (PickSowingStorerType == "1")
                    {
                        WMS_PrintData packingPrintData1 = new WMS_PrintData("WMS_MaterialBoxUpDetailPrint", 2, new string[] { ProBillNo, SowingIDToVendCust });
                    }
                    else
                    {
                        WMS_PrintData packingPrintData2 = new WMS_PrintData("WMS_MaterialBoxUpDetailPrint", 2, new string[] { ProBillNo, SourceBillNo });
                    }
                }
            }

            // Reloads the sources sorted by IsFin, so row 0 is an unfinished one whenever any
            // remain. If there is one it is loaded at once; otherwise the source is cleared.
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

        /// <summary>
        /// 来源单号完成后清空数据
        /// </summary>
        private void FinishedClearData()
        {
            // Clears the source keys before reloading, so the reload uses only the wave and stock.
            // The wave itself stays selected for the next source.
            ClearValue();
            gluSourceBillNo.Text = "";
            lblVendCustName.Text = "";
            lblSowStorerCode.Text = "";
            SourceBillNo = "";
            SourceBillTypeID = "";
            SowingIDToVendCust = "";
            SowingVendCustID = "";

            dtMaster = GetMaterialBoxUpData(ProBillNo, WMS_ScanParam.StockID, SourceBillNo, SourceBillTypeID);
            grdDetail.DataSource = dtMaster.DefaultView;
            gvDetail.BestFitColumns();

            // The filter lives on the DefaultView of the new table, so it has to be applied again
            // after each swap.
            chkIsDifQty_CheckedChanged(null, null);

            gluSourceBillNo.Focus();
        }

        /// <summary>
        /// 确认数据
        /// </summary>
        private bool ConfirmData()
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

            decimal _Qty = 0;
            // The box total is the sum of positive ConfirmQty values, shown in the confirmation.
            // ConfirmQty values 4 and 3 give 7.
            string sumStr = dtMaster.Compute("Sum(ConfirmQty)", "ConfirmQty > 0").ToString();
            if (sumStr != string.Empty)
            {
                _Qty = Convert.ToDecimal(sumStr);
            }

            //确认装箱数量界面
            string _strConfirm = GetInfo("WMS_MaterialBoxUp25") + " : " + _Qty.ToString("#0");

            FrmWMS_ScanConfirm frmWMS_ScanConfirm = new FrmWMS_ScanConfirm(
                GetInfo("WMS_MaterialBoxUp24"), _strConfirm);
            // Beeps before showing the modal, so the operator notices the pending confirmation.
            FrmWMS_ScanBase.PlayBeep();
            if (frmWMS_ScanConfirm.ShowDialog() == DialogResult.OK)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 包装装箱方法
        /// </summary>
        /// <param name="type">1全部装箱，0正常装箱</param>
        protected void PackBox(int type)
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
            // Customer mode runs two pick checks that differ only in their fourth argument. Bill
            // mode checks that the source is finished and then the out-transfer state. Any failure
            // ends the packing.
            if (PickSowingStorerType == "1")
            {
                if (!WMS_ScanParam.CheckProjectVendCustPick("WMS_MaterialPick_Cust", ProBillNo, SowingVendCustID, SowingIDToVendCust, "0", "2", true))
                {
                    return;
                }
                if (!WMS_ScanParam.CheckProjectVendCustPick("WMS_MaterialPick_Cust", ProBillNo, SowingVendCustID, SowingIDToVendCust, "1", "2", true))
                {
                    return;
                }
            }
            else
            {
                if (!WMS_ScanParam.CheckProjectSourceBillIsFinished(ProBillNo, SourceBillNo, SourceBillTypeID, true))
                {
                    return;
                }
                if (!WMS_ScanParam.CheckProjectSourceBillIsOutTran(ProBillNo, SourceBillNo, SourceBillTypeID, true))
                {
                    return;
                }
            }

            if (type == 1)
            {
                // All-in packing needs at least one row with quantity outstanding or already
                // scanned, and asks once before going on.
                DataRow[] drs = dtMaster.Select(" DifQty > 0 Or ConfirmQty > 0 ");
                if (drs.Length == 0)
                {
                    WMS_ScanParam.ShowAndPlayAsterisk("", "没有待装箱的数量");
                    return;
                }
                if (!WMS_ScanParam.ShowAndPlayAsterisk("是否确认全部装箱？"))
                {
                    return;
                }
                // Moves all outstanding quantity into the box. ConfirmQty 2 with DifQty 3 becomes
                // ConfirmQty 5 with DifQty 0.
                foreach (DataRow dr in dtMaster.Rows)
                {
                    dr["ConfirmQty"] = CommonCls.Common.ToDecimal(dr["ConfirmQty"]) + CommonCls.Common.ToDecimal(dr["DifQty"]);
                    dr["DifQty"] = 0;
                    dr.EndEdit();
                }
                dtMaster.AcceptChanges();

                this.SetBoxCount(1);
            }

            // The copy receives the weight and size columns, so dtMaster keeps its shape. The
            // filter keeps only rows that belong to this box.
            DataTable dtTemp = dtMaster.Copy();
            dtTemp.DefaultView.RowFilter = "ConfirmQty > 0";
            if (dtTemp.DefaultView.Count == 0)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, GetInfo("WMS_MaterialBoxUp13"));
            }
            else
            {
                //复核往来单位最后一个储位的单据时必须输入纸箱号
                if (PickSowingStorerType == "1" ? !CheckSourceBillNoStatus(SowingVendCustID, SowingIDToVendCust) : !CheckSourceBillNoStatus(SourceBillNo, SourceBillTypeID))
                {
                    return;
                }
                // The required fields are checked again here, because the all-in button reaches
                // PackBox without going through BtnOK_Click.
                if (IsMustField.Contains("Weight"))
                {
                    if (Convert.ToDecimal(txtWeight.Text.Trim()) <= 0)
                    {
                        CommonCls.HKMessageBox.Show("箱重量必须大于0");
                        return;
                    }
                }
                if (IsMustField.Contains("BoxSize"))
                {
                    if ((lueBoxSize.EditValue + "") == "")
                    {
                        CommonCls.HKMessageBox.Show("箱类型必填");
                        return;
                    }
                }
                // BoxSize is added if the server rows lack it. BoxWeight is written without such a
                // check, so it has to be in the detail rows already.
                if (!dtTemp.Columns.Contains("BoxSize"))
                {
                    dtTemp.Columns.Add("BoxSize");
                }
                // Every row of the box gets the same weight and size, which marks them as one box
                // for the server.
                foreach (DataRowView dr in dtTemp.DefaultView)
                {
                    dr["BoxWeight"] = Convert.ToDecimal(txtWeight.Text.Trim());
                    dr["BoxSize"] = (lueBoxSize.EditValue + "").Trim();
                    dr.EndEdit();
                }
                dtTemp.AcceptChanges();
                if (!ConfirmData())
                {
                    return;
                }

                // ToTable gives a new table holding only the filtered rows. That table is what the
                // server operation receives.
                SumConsignee(dtTemp.DefaultView.ToTable());
                dtTemp.DefaultView.RowFilter = "";
            }
        }

        /// <summary>
        /// 确认装箱方法
        /// </summary>
        protected override void BtnOK_Click(object sender, EventArgs e)
        {
            // Weight and box size rules come from the WM0020 parameter read in InitControl.
            // Failing either one stops the click before PackBox.
            if (IsMustField.Contains("Weight"))
            {
                if (Convert.ToDecimal(txtWeight.Text.Trim()) <= 0)
                {
                    CommonCls.HKMessageBox.Show("箱重量必须大于0");
                    return;
                }
            }
            if (IsMustField.Contains("BoxSize"))
            {
                if ((lueBoxSize.EditValue + "") == "")
                {
                    CommonCls.HKMessageBox.Show("箱类型必填");
                    return;
                }
            }
            PackBox(0);
        }

        /// <summary>
        /// 整理汇总
        /// </summary>
        private void SumConsignee(DataTable dtSum)
        {
            // isNull comes from the base form and ends the call for a table it reports as empty.
            if (isNull(dtSum))
            {
                return;
            }

            // OK stays disabled while the server call runs. The finally block enables it again on
            // every exit, including the early returns.
            BtnOK.Enabled = false;
            string BoxID = string.Empty;
            try
            {
                DataSet ds1 = new DataSet();
                // The table is new from ToTable and belongs to no other DataSet, so it can be
                // added here.
                ds1.Tables.Add(dtSum);
                DataSet ds = null;
                if (PickSowingStorerType == "1")
                {
                    ds = this.objExpandBase.ExecEspecialOperate2("WMS_MaterialBoxUp_Cust", ds1);
                }
                else
                {
                    ds = this.objExpandBase.ExecEspecialOperate2("WMS_MaterialBoxUp", ds1);
                }

                if (ds != null && ds.Tables.Count > 0)
                {
                    // A BoxID column means the box was saved. Any other shape is a rejection, read
                    // by column: DifQty for a shortfall, StorerQty for a stock message, or else
                    // the first cell as the message text.
                    if (ds.Tables[0].Columns.Contains("BoxID"))
                    {
                        BoxID = ds.Tables[0].Rows[0]["BoxID"].ToString();

                        ClearValue();
                    }
                    else
                    {
                        #region
                        if (ds.Tables[0].Columns.Contains("DifQty"))
                        {
                            // The detail is reloaded to get current server values. The outstanding
                            // DifQty of the rejected item is summed over all its rows to choose
                            // between two messages.
                            DataTable dtTmp = GetMaterialBoxUpData(ProBillNo, WMS_ScanParam.StockID, SourceBillNo, SourceBillTypeID);

                            DataRow[] drs = dtTmp.Select(" MaterialID = '" + ds.Tables[0].Rows[0]["MaterialID"].ToString()
                                 + "' and SizeID = '" + ds.Tables[0].Rows[0]["SizeID"].ToString() + "' ");

                            decimal _Qty = 0;

                            if (drs.Length > 0)
                            {
                                _Qty = 0;
                                foreach (DataRow dr1 in drs)
                                {
                                    if (dr1["DifQty"].ToString() != string.Empty)
                                    {
                                        _Qty = _Qty + Convert.ToDecimal(dr1["DifQty"].ToString());
                                    }
                                }
                            }

                            // With outstanding quantity left, the message states the item, size
                            // and amount. Otherwise it states only the item and size.
                            if (_Qty > 0)
                            {

                                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, string.Format(
                                    GetInfo("WMS_MaterialBoxUp7"), ds.Tables[0].Rows[0]["MaterialCode"].ToString(),
                                    ds.Tables[0].Rows[0]["SizeName"].ToString(), _Qty.ToString("#0")
                                    ));
                            }
                            else
                            {
                                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, string.Format(
                                    GetInfo("WMS_MaterialBoxUp8"), ds.Tables[0].Rows[0]["MaterialCode"].ToString(),
                                    ds.Tables[0].Rows[0]["SizeName"].ToString()
                                    ));


                            }

                            // Replaces the detail with the fresh rows. OrderFieldStr and the
                            // difference filter are not applied again on this path.
                            dtMaster = dtTmp.Copy();
                            grdDetail.DataSource = dtMaster.DefaultView;
                            gvDetail.BestFitColumns();
                            txtQty.Text = "1";
                            txtQty.Focus();
                            txtQty.SelectAll();
                            return;

                        }


                        //获取库存信息
                        if (ds.Tables[0].Columns.Contains("StorerQty"))
                        {
                            // An empty StorerQty is shown as 0. The message names the item, size,
                            // storage location and quantity.
                            decimal _StorerQty = 0;
                            if (!string.IsNullOrEmpty(ds.Tables[0].Rows[0]["StorerQty"].ToString()))
                            {
                                _StorerQty = Convert.ToDecimal(ds.Tables[0].Rows[0]["StorerQty"].ToString());
                            }

                            WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, string.Format(
                                GetInfo("WMS_MaterialBoxUp16"),
                                ds.Tables[0].Rows[0]["MaterialCode"].ToString(),
                                ds.Tables[0].Rows[0]["SizeName"].ToString(),
                                ds.Tables[0].Rows[0]["StorerCode"].ToString(),
                                _StorerQty.ToString("#0")
                                ));
                        }
                        else if (ds.Tables[0].Columns.Count > 0)
                        {
                            WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, ds.Tables[0].Rows[0][0].ToString());
                            return;
                        }
                        #endregion
                    }
                }
            }
            finally
            {
                BtnOK.Enabled = true;
            }

            txtBarCode.Focus();

            // Only a saved box reaches this block. It prints the label when the checkbox is
            // ticked, reloads, and applies the sort and filter again.
            if (BoxID != string.Empty)
            {
                if (chkIsPrint.Checked)
                {
                    //打印
                    WMS_PrintData.PrintMaterialBoxUp(1, ProBillNo, BoxID);
                }

                dtMaster = GetMaterialBoxUpData(ProBillNo, WMS_ScanParam.StockID, SourceBillNo, SourceBillTypeID);
                dtMaster.DefaultView.Sort = OrderFieldStr;
                grdDetail.DataSource = dtMaster.DefaultView;
                chkIsDifQty_CheckedChanged(null, null);
                gvDetail.BestFitColumns();

                txtBarCode.Focus();

                // Refreshes the box count, so the "now on box" number goes up by one.
                SetBoxCount(1);

                // When no row has DifQty left, the operator is offered to finish the task.
                // FinishedTask(1) then skips its own completion prompt.
                DataRow[] drs = dtMaster.Select("DifQty > 0");
                if (drs.Length == 0)
                {
                    string _strFinish = string.Empty;
                    if (PickSowingStorerType == "1")
                    {
                        _strFinish = GetInfo("WMS_MaterialBoxUp47");
                    }
                    else
                    {
                        _strFinish = GetInfo("WMS_MaterialBoxUp46");
                    }
                    if (WMS_ScanParam.ShowAndPlayAsterisk(_strFinish))
                    {
                        FinishedTask(1);
                    }
                }
            }
        }

        /// <summary>
        /// 选择增减数量
        /// </summary>
        void BtnAddQty_Click(object sender, EventArgs e)
        {
            lblMessageBox.Text = "";
            // Passes the current mode so SetAddQty flips it.
            SetAddQty(IsAddQty);
        }

        /// <summary>
        /// The argument is the current mode, and the result is its opposite: true switches to
        /// subtract with image 0, false to add with image 1. So SetAddQty(false) always means add
        /// mode.
        /// </summary>
        private void SetAddQty(bool isaddqty)
        {
            if (isaddqty)
            {
                IsAddQty = false;
                this.BtnAddQty.ImageIndex = 0;
            }
            else
            {
                IsAddQty = true;
                this.BtnAddQty.ImageIndex = 1;
            }
        }

        /// <summary>
        /// 补打标签
        /// </summary>
        void BtnPrint_Click(object sender, EventArgs e)
        {
            lblMessageBox.Text = "";

            // The wait dialog stays up while the label form is built, and is closed before that
            // form is shown modally.
            DevExpress.Utils.WaitDialogForm waitFrm = new DevExpress.Utils.WaitDialogForm(FrmPUB.FrmGetRes.GetInfo("formLoadingData"),
            GetInfo("TitleDataLoad"));
            try
            {
                FrmWMS_PrintLabel printlabelFrm = new FrmWMS_PrintLabel(billModuleCode);
                waitFrm.Close();
                waitFrm = null;
                printlabelFrm.ShowDialog();
            }
            finally
            {
            }
        }

        /// <summary>
        /// 全部装箱
        /// </summary>
        void BtnBoxAll_Click(object sender, EventArgs e)
        {
            // Type 1 moves every DifQty into ConfirmQty before the normal box checks.
            PackBox(1);
        }

        /// <summary>
        /// 检查文本框是否为空
        /// </summary>
        private bool CheckTextEmpty()
        {
            if (gluProjectBillNo.Text.Trim() == string.Empty)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblProjectNo.Text + HKMsgInfo.GetResString(HKTipInfo.CanNotEmpty));
                return false;
            }

            return true;
        }

        /// <summary>
        /// 检查数量库存
        /// </summary>
        /// <returns></returns>
        private bool CheckInputQty(string _materialID, string _sizeID, decimal _qty)
        {
            // An add is checked on the server first. If it fails with a zero system quantity, the
            // item is not operable. Otherwise the limit shown is the system quantity minus the
            // boxed SowBoxQty: 10 and 6 give "not larger than 4".
            if (dtMaster == null || dtMaster.Rows.Count == 0)
            {
                return false;
            }

            decimal _SysQty = 0;
            //判断总数是否可以操作
            if (IsAddQty)
            {
                if (!WMS_ScanParam.CheckMaterialBoxUpQty(ProBillNo, WMS_ScanParam.StockID,
                    SourceBillNo, SourceBillTypeID, _materialID,
                    _sizeID, _qty, IsAddQty, out _SysQty))
                {
                    if (_SysQty == 0)
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, GetInfo("WMS_MaterialBoxUp4"));
                        return false;
                    }

                    string sumStr = dtMaster.Compute("Sum(SowBoxQty)", " MaterialID = '" + _materialID + "' and SizeID = '" + _sizeID + "' ").ToString();

                    decimal _sowBoxQty = 0;
                    if (!string.IsNullOrEmpty(sumStr))
                    {
                        _sowBoxQty = _SysQty - Convert.ToDecimal(sumStr);
                    }
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblQty.Text + HKMsgInfo.GetResString(HKTipInfo.NotLarger)
                        + _sowBoxQty.ToString("#0") + "!");
                    return false;
                }
            }

            // The local limit is summed over every row of the item and size. Adding may not exceed
            // the total DifQty: rows with 2 and 3 allow 5, so a package of 6 is refused.
            DataRow[] dts = dtMaster.Select(" MaterialID = '" + _materialID + "' and SizeID = '" + _sizeID + "' ");

            if (dts.Length > 0)
            {
                //获取当前操作数量
                decimal _confirmQty = 0;

                if (IsAddQty)
                {
                    _confirmQty = 0;
                    foreach (DataRow dt in dts)
                    {
                        if (dt["DifQty"].ToString() != string.Empty)
                        {
                            _confirmQty = _confirmQty + Convert.ToDecimal(dt["DifQty"].ToString());
                        }
                    }

                    if (_confirmQty == 0)
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, GetInfo("WMS_MaterialBoxUp4"));
                        return false;
                    }

                    if (IsAddQty)
                    {
                        if (_qty > _confirmQty)
                        {
                            WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblQty.Text + HKMsgInfo.GetResString(HKTipInfo.NotLarger) + _confirmQty.ToString("#0") + "!");
                            return false;
                        }
                    }
                }
                else
                {
                    // Subtracting may not exceed the total ConfirmQty of the item. A zero total
                    // shows its own message.
                    _confirmQty = 0;
                    foreach (DataRow dt in dts)
                    {
                        if (dt["ConfirmQty"].ToString() != string.Empty)
                        {
                            _confirmQty = _confirmQty + Convert.ToDecimal(dt["ConfirmQty"].ToString());
                        }
                    }

                    if (_confirmQty == 0)
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, GetInfo("WMS_MaterialBoxUp5"));
                        return false;
                    }

                    if (Math.Abs(_qty) > _confirmQty)
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, GetInfo("WMS_MaterialBoxUp39") + HKMsgInfo.GetResString(HKTipInfo.NotLarger) + _confirmQty.ToString("#0") + "!");
                        return false;
                    }
                }

                return true;
            }
            else
            {
                // No row for this item and size fails without a message.
                return false;
            }
        }

        /// <summary>
        /// 检查波次是否存在
        /// </summary>
        /// <returns></returns>
        private bool CheckProjectBillNoIsExists()
        {
            //检查波次是否存在
            if (!WMS_ScanParam.CheckProjectBillIsExists(gluProjectBillNo.Text.Trim(),
                lblProjectNo.Text.Trim(), "packbox"))
            {
                // CheckProjectBillIsExists has shown its own message. Focus returns so the wave
                // can be corrected.
                gluProjectBillNo.Focus();

                return false;
            }

            return true;
        }

        /// <summary>
        /// 波次号
        /// </summary>
        void gluProjectBillNo_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter accepts a typed wave. It has to pass the server existence check and also be in
            // this operator's lookup list.
            if (e.KeyCode == Keys.Return)
            {
                lblMessageBox.Text = "";
                if (gluProjectBillNo.Text.Trim() == string.Empty)
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblProjectNo.Text + HKMsgInfo.GetResString(HKTipInfo.CanNotEmpty));
                    gluProjectBillNo.Focus();
                }
                else if (!CheckProjectBillNoIsExists())
                {
                    return;
                }
                else
                {
                    // Only a wave different from the current one is loaded. Pressing Enter again
                    // on the same wave keeps the source and the scanned quantities.
                    DataRow[] drBill = (gluProjectBillNo.Properties.DataSource as DataView).Table.Select(" BillNo = '" + WMS_ScanParam.SF(gluProjectBillNo.Text.Trim()) + "' ");
                    if (drBill.Length > 0 && drBill[0]["BillNo"].ToString() != ProBillNo)
                    {
                        SetProjectBillNo(drBill[0]);
                    }
                    else if (drBill.Length == 0)
                    {
                        // The wave exists on the server but is not in the operator's list, so the
                        // form is reset.
                        ClearAllData();
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, GetInfo("ProBillNoISNoOperate"));
                    }
                }
            }
        }

        /// <summary>
        /// 波次号
        /// </summary>
        void gluProjectBillNo_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            lblMessageBox.Text = "";
            // Popup closes in Immediate, ButtonClick or Cancel mode select nothing. Only the
            // remaining close modes load the chosen row.
            if (e.CloseMode == DevExpress.XtraEditors.PopupCloseMode.Immediate || e.CloseMode == DevExpress.XtraEditors.PopupCloseMode.ButtonClick || e.CloseMode == DevExpress.XtraEditors.PopupCloseMode.Cancel)
            {
                return;
            }
            if (e != null && e.Value != null && e.Value.ToString() != string.Empty)
            {
                DevExpress.XtraEditors.GridLookUpEdit glue = sender as DevExpress.XtraEditors.GridLookUpEdit;
                // The key value is mapped to a data index and then to a row handle, so the row is
                // found by value rather than by the focused row.
                int _rowHandle = glue.Properties.View.GetRowHandle(glue.Properties.GetIndexByKeyValue(e.Value));
                DataRow dr = glue.Properties.View.GetDataRow(_rowHandle);

                if (dr != null)
                {
                    SetProjectBillNo(dr);
                }
            }
            else
            {
                // A cleared value resets the whole form and returns focus to the source lookup.
                if ((gluProjectBillNo.EditValue == null || isNull(gluProjectBillNo.Text)))
                {
                    this.ClearAllData();
                    gluSourceBillNo.Focus();
                }
            }
        }

        /// <summary>
        /// 切换波次号
        /// </summary>
        /// <param name="dr"></param>
        private void SetProjectBillNo(DataRow dr)
        {
            if (dr != null)
            {
                // SowingType is kept as PickSowingStorerType. It decides the key pair, the labels
                // and the server operation names everywhere else.
                ProBillNo = dr["BillNo"].ToString();
                PickSowingStorerType = dr["SowingType"].ToString();
                if (PickSowingStorerType == "1")
                {
                    lblSourceBillNo.Text = GetInfo("WMS_MaterialBoxUp42");
                }
                else
                {
                    lblSourceBillNo.Text = GetInfo("WMS_MaterialBoxUp43");
                }
                // All source keys are cleared. dtMaster keeps its old rows, but the empty source
                // text stops scanning and finishing until a new source is chosen.
                gluSourceBillNo.Text = "";
                lblVendCustName.Text = "";
                lblSowStorerCode.Text = "";
                SourceBillNo = "";
                SourceBillTypeID = "";
                SowingIDToVendCust = "";
                SowingVendCustID = "";

                lblVendCustName.Text = "";
                grdDetail.DataSource = null;
                gvDetail.BestFitColumns();
                gluSourceBillNo.Focus();

                ((DevExpress.XtraEditors.Repository.RepositoryItemLookUpEditBase)gluSourceBillNo.Properties).DataSource = null;

                // Rebuilds the source lookup for the new wave in the wave's mode.
                InitSourceBillNo(ProBillNo);

                ClearValue();
            }
        }

        /// <summary>
        /// 初始化来源单号
        /// </summary>
        /// <param name="_ProjectBillNo"></param>
        private void InitSourceBillNo(string _ProjectBillNo)
        {
            // Customer mode lists one row per customer and sowing slot, shown and keyed by slot
            // code. The ID columns are loaded but hidden, because SetVendCustSowing reads them
            // from the row.
            DataTable dt = null;
            if (PickSowingStorerType == "1")
            {
                dt = WMS_ScanParam.GetProjectSourceBill(billModuleCode_Cust, ProBillNo, WMS_ScanParam.PersonnelID, "", false);
                gluSourceBillNo.Properties.PopupFormSize = new Size(gluSourceBillNo.Size.Width + 150, 0);
                CommonCls.FrmPublic.SetLookUpEdit(dt, "", gluSourceBillNo, "VendCustID;VendCustName;VendCustCode;SowingStorerID;SowingStorerCode;IsFin",
                    "SowingStorerCode", "SowingStorerCode", false, GetInfo("WMS_MaterialBoxUp48"), "10;150;150;10;100;30");

                // Sorting by IsFin puts unfinished rows first on the table's default view.
                dt.DefaultView.Sort = "IsFin";

                if (gluSourceBillNo.Properties.View.Columns["VendCustID"] != null)
                    gluSourceBillNo.Properties.View.Columns["VendCustID"].Visible = false;
                if (gluSourceBillNo.Properties.View.Columns["SowingStorerID"] != null)
                    gluSourceBillNo.Properties.View.Columns["SowingStorerID"].Visible = false;
            }
            else
            {
                // Bill mode lists one row per source bill, keyed by SourceBillNo.
                dt = WMS_ScanParam.GetProjectSourceBill(billModuleCode, ProBillNo, WMS_ScanParam.PersonnelID, "", false);
                gluSourceBillNo.Properties.PopupFormSize = new Size(gluSourceBillNo.Size.Width + 150, 0);
                CommonCls.FrmPublic.SetLookUpEdit(dt, "", gluSourceBillNo, "SourceBillNo;VendCustName;SowingStorerCode;BillTypeName;IsFin",
                    "SourceBillNo", "SourceBillNo", false, GetInfo("WMS_MaterialBoxUp49"), "120;100;100;80;30");
                dt.DefaultView.Sort = "IsFin";
            }
            gluSourceBillNo.Properties.View.OptionsView.ColumnAutoWidth = false;
            gluSourceBillNo.Properties.View.OptionsCustomization.AllowSort = false;
            gluSourceBillNo.Properties.View.BestFitColumns();
            // Red marks finished sources. The IsFin column is then hidden, but it stays in the
            // data for that rule and for FinishedTask.
            SetSourceBillCellColor();
            if (gluSourceBillNo.Properties.View.Columns["IsFin"] != null)
                gluSourceBillNo.Properties.View.Columns["IsFin"].Visible = false;


            gluSourceBillNo.Properties.View.OptionsSelection.EnableAppearanceFocusedCell = false;
            gluSourceBillNo.Properties.View.OptionsSelection.EnableAppearanceFocusedRow = false;

            // Counters stay blank until a source is chosen.
            SetBoxCount(0);
        }

        /// <summary>
        /// 来源单号
        /// </summary>
        void gluSourceBillNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                #region
                // No wave shown, so the lookup holds the all-task list. A row with a BillNo column
                // selects the wave and source together, and an unmatched entry is selected for
                // retyping.
                if (isNull(gluProjectBillNo.Text))
                {
                    DevExpress.XtraEditors.GridLookUpEdit glue = sender as DevExpress.XtraEditors.GridLookUpEdit;
                    int _rowHandle = glue.Properties.View.GetRowHandle(glue.Properties.GetIndexByKeyValue(gluSourceBillNo.EditValue));
                    DataRow dr = glue.Properties.View.GetDataRow(_rowHandle);

                    if (dr != null)
                    {
                        if (dr.Table.Columns.Contains("BillNo"))
                        {
                            InitProjectBillNoBySourceBillNo(dr);
                        }
                    }
                    else
                        glue.SelectAll();
                }
                else
                {
                    lblMessageBox.Text = "";
                    if (gluSourceBillNo.Text.Trim() == string.Empty)
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblSourceBillNo.Text.Trim() + HKMsgInfo.GetResString(HKTipInfo.CanNotEmpty));
                        gluSourceBillNo.Focus();
                    }
                    else
                    {
                        //增加判断是否为订货往来单位播种方式
                        if (PickSowingStorerType == "1")
                        {
                            //保存Enter之前的显示值
                            string _ShowValue = gluSourceBillNo.EditValue.ToString().Trim();

                            // The row is found by the edit value, in the same way as the wave
                            // CloseUp handler does.
                            DevExpress.XtraEditors.GridLookUpEdit glue = sender as DevExpress.XtraEditors.GridLookUpEdit;
                            int _rowHandle = glue.Properties.View.GetRowHandle(glue.Properties.GetIndexByKeyValue(gluSourceBillNo.EditValue));
                            DataRow dr = glue.Properties.View.GetDataRow(_rowHandle);

                            if (dr == null)
                            {
                                gluSourceBillNo.SelectAll();
                                return;
                            }

                            // A false result means the status check failed and the source was
                            // cleared, so focus stays on the lookup.
                            if (!SetVendCustSowing(dr))
                            {
                                return;
                            }

                            //重新赋于显示信，执行Enter之后的效果
                            this.BeginInvoke(new EventHandler(
                            delegate
                            {
                                // Runs after the key event finishes, so the slot code typed or
                                // chosen stays in the box after the lookup's own Enter handling.
                                gluSourceBillNo.Text = _ShowValue;
                            }));
                        }
                        else
                        {
                            // In source-bill mode, Enter loads a typed bill other than the current
                            // one as a pick does, and otherwise rechecks the bill. The grid is
                            // unbound when the bill is unfinished or fails the out-tran check.
                            DataView dvBill = gluSourceBillNo.Properties.DataSource as DataView;
                            // Without a data source, or without a SourceBillNo column, this yields
                            // no rows and gives the not-found message.
                            DataRow[] drBill = (dvBill != null && dvBill.Table.Columns.Contains("SourceBillNo")) ? dvBill.Table.Select(" SourceBillNo = '" + WMS_ScanParam.SF(gluSourceBillNo.Text.Trim()) + "' ") : new DataRow[0];
                            if (drBill.Length == 0)
                            {
                                SetSourceNoNull();
                                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, GetInfo("ProSourceNoISNoOperate"));
                                return;
                            }
                            if (drBill[0]["SourceBillNo"].ToString() != SourceBillNo)
                            {
                                SetSourceBillNo(drBill[0]);
                                return;
                            }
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

                        // Reached in both modes once the source is loaded or rechecked, so
                        // scanning can start.
                        txtBarCode.Focus();
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// 根据来源单号初始化波次
        /// </summary>
        /// <param name="dr"></param>
        private void InitProjectBillNoBySourceBillNo(DataRow dr)
        {
            try
            {
                // The all-task row gives the wave and customer. The source bill itself is asked
                // from the server as the first one for that customer in the wave.
                string _ProjectBillNo = dr["BillNo"].ToString();

                string _SourceBillNo = "";
                string _SourceBillTypeID = "";
                string _VendCustID = dr["VendCustID"].ToString();
                string _VendCustName = dr["VendCustName"].ToString();
                string _SowingStorerCode = dr["SowingStorerCode"].ToString();

                WMS_ScanParam.GetFirstSourceBillFromVendCustID(_ProjectBillNo, _VendCustID,
                    out _SourceBillNo, out _SourceBillTypeID);

                // Clears the current lookup contents so InitProjectBillNo can rebuild them for the
                // derived wave.
                gluSourceBillNo.Text = "";
                gluSourceBillNo.EditValue = null;
                ((DevExpress.XtraEditors.Repository.RepositoryItemLookUpEditBase)gluSourceBillNo.Properties).DataSource = null;

                // Uses the same path as the preselecting constructor, including the "0", "1" and
                // "2" dialog flag values.
                InitProjectBillNo(_ProjectBillNo, _SourceBillNo, _SourceBillTypeID);

                this.BeginInvoke(new EventHandler(
                delegate
                {
                    // Reads PickSowingStorerType when the delegate runs, after InitProjectBillNo
                    // has set it from the derived wave. The text is set late so the lookup's own
                    // close handling does not overwrite it.
                    if (PickSowingStorerType == "1")
                    {
                        gluSourceBillNo.Text = _SowingStorerCode;
                    }
                    else
                    {
                        gluSourceBillNo.Text = _SourceBillNo;
                    }
                })); 

            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// 切换来源单号
        /// </summary>
        void gluSourceBillNo_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            lblMessageBox.Text = "";
            // Same close-mode filter as the wave lookup.
            if (e.CloseMode == DevExpress.XtraEditors.PopupCloseMode.Immediate || e.CloseMode == DevExpress.XtraEditors.PopupCloseMode.ButtonClick || e.CloseMode == DevExpress.XtraEditors.PopupCloseMode.Cancel)
            {
                return;
            }
            if (e != null && e.Value != null && e.Value.ToString() != string.Empty)
            {
                DevExpress.XtraEditors.GridLookUpEdit glue = sender as DevExpress.XtraEditors.GridLookUpEdit;
                // The row is taken from the popup's focused row, not from the key value.
                DataRow dr = glue.Properties.View.GetDataRow(glue.Properties.View.FocusedRowHandle);

                if (dr != null)
                {
                    #region
                    // With no wave yet, the picked row comes from the all-task list and determines
                    // the wave.
                    if (isNull(gluProjectBillNo.Text))
                    {
                        InitProjectBillNoBySourceBillNo(dr);
                    }
                    else
                    {
                        if (PickSowingStorerType == "1")
                        {
                            bool isClose = SetVendCustSowing(dr);
                            // If the status check cleared the keys, the close value is emptied so
                            // the editor does not show a source that was refused.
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
                    #endregion
                }
            }
        }

        /// <summary>
        /// 设置来源单号数据
        /// </summary>
        /// <param name="dr"></param>
        private void SetSourceBillNo(DataRow dr)
        {
            if (dr != null)
            {
                // The source keys are set before the status check, which receives them as
                // arguments.
                SourceBillNo = dr["SourceBillNo"].ToString();
                SourceBillTypeID = dr["SourceBillTypeID"].ToString();
                gluSourceBillNo.Text = SourceBillNo;
                string _VendCustName = dr["VendCustName"].ToString();
                string _VendCustLinkMan = dr["VendCustLinkMan"].ToString();
                string _SowingStorerCode = dr["SowingStorerCode"].ToString();
                string _BoxAll = "0";
                // BoxAll and OrderFieldStr are optional. Without the column, BoxAll defaults to
                // "0" and OrderFieldStr keeps the value from the previous source.
                if (dr.Table.Columns.Contains("BoxAll"))
                {
                    _BoxAll = dr["BoxAll"].ToString();
                }
                if (dr.Table.Columns.Contains("OrderFieldStr"))
                {
                    OrderFieldStr = dr["OrderFieldStr"].ToString();
                }

                lblVendCustName.Text = "";
                lblSowStorerCode.Text = "";

                //判断该来源单据状态
                if (!CheckSourceBillNoStatus(SourceBillNo, SourceBillTypeID))
                {
                    IsShowWmsDialog = "2";
                    SetSourceNoNull();
                    return;
                }

                // The contact person is shown only when the row has one.
                if (!string.IsNullOrEmpty(_VendCustLinkMan))
                {
                    lblVendCustName.Text = GetInfo("vendCustname") + ": " + _VendCustName + "  " + GetInfo("vendcustLinkname") + ": "
                        + _VendCustLinkMan;
                }
                else
                {
                    lblVendCustName.Text = GetInfo("vendCustname") + ": " + _VendCustName;
                }
                lblSowStorerCode.Text = GetInfo("WMS_MaterialBoxUp36") + ": " + _SowingStorerCode;

                // Loads the source's detail, sorts it and applies the current filter. The explicit
                // call covers the case where the checkbox is already checked, so setting Checked
                // below raises no change event.
                dtMaster = GetMaterialBoxUpData(ProBillNo, WMS_ScanParam.StockID, SourceBillNo, SourceBillTypeID);
                dtMaster.DefaultView.Sort = OrderFieldStr;
                grdDetail.DataSource = dtMaster.DefaultView;
                chkIsDifQty_CheckedChanged(null, null);
                gvDetail.BestFitColumns();

                // Each new source starts with only the rows that have outstanding quantity.
                chkIsDifQty.Checked = true;

                SetBoxCount(1);

                // Resets the weight and box size, so a new source never inherits values from the
                // previous one.
                ClearValue();
                txtBarCode.Focus();

                // With the designer values, BoxAll goes to X 335 and OK to X 198. Without it, OK
                // takes X 335.
                BtnBoxAll.Visible = _BoxAll == "1";
                if (_BoxAll == "1")
                {
                    BtnBoxAll.Location = new Point(BtnFinished.Location.X - BtnFinished.Size.Width - 7, BtnFinished.Location.Y);
                    BtnOK.Location = new Point(BtnFinished.Location.X - BtnFinished.Size.Width * 2 - 14, BtnFinished.Location.Y);
                }
                else
                {
                    BtnOK.Location = new Point(BtnFinished.Location.X - BtnFinished.Size.Width - 7, BtnFinished.Location.Y);
                }
            }
        }

        /// <summary>
        /// 设置往来单位储位数据
        /// </summary>
        /// <param name="dr"></param>
        private bool SetVendCustSowing(DataRow dr)
        {
            if (dr != null)
            {
                // The customer and slot IDs become the key pair for every later query in customer
                // mode.
                SowingVendCustID = dr["VendCustID"].ToString();
                SowingIDToVendCust = dr["SowingStorerID"].ToString();
                string _VendCustName = dr["VendCustName"].ToString();
                string _VendCustLinkMan = dr["VendCustLinkMan"].ToString();
                string _SowingStorerCode = dr["SowingStorerCode"].ToString();
                gluSourceBillNo.Text = _SowingStorerCode;
                string _BoxAll = "0";

                // The slot code read here is shown in the label, while the same code already fills
                // the lookup text.
                string _showSowingStorerCode = dr["SowingStorerCode"].ToString();
                if (dr.Table.Columns.Contains("BoxAll"))
                {
                    _BoxAll = dr["BoxAll"].ToString();
                }
                if (dr.Table.Columns.Contains("OrderFieldStr"))
                {
                    OrderFieldStr = dr["OrderFieldStr"].ToString();
                }

                lblVendCustName.Text = "";
                lblSowStorerCode.Text = "";

                //判断该单据状态
                if (!CheckSourceBillNoStatus(SowingVendCustID, SowingIDToVendCust))
                {
                    IsShowWmsDialog = "2";
                    SetSourceNoNull();
                    return false;
                }

                if (!string.IsNullOrEmpty(_VendCustLinkMan))
                {
                    lblVendCustName.Text = GetInfo("vendCustname") + ": " + _VendCustName + "  " + GetInfo("vendcustLinkname") + ": "
                        + _VendCustLinkMan;
                }
                else
                {
                    lblVendCustName.Text = GetInfo("vendCustname") + ": " + _VendCustName;
                }
                lblSowStorerCode.Text = GetInfo("WMS_MaterialBoxUp36") + ": " + _showSowingStorerCode;

                // GetMaterialBoxUpData replaces its source arguments with these same fields in
                // customer mode, so the arguments passed here are not the ones it uses.
                dtMaster = GetMaterialBoxUpData(ProBillNo, WMS_ScanParam.StockID, SowingVendCustID, SowingIDToVendCust);
                dtMaster.DefaultView.Sort = this.OrderFieldStr;
                grdDetail.DataSource = dtMaster.DefaultView;
                chkIsDifQty_CheckedChanged(null, null);
                gvDetail.BestFitColumns();

                chkIsDifQty.Checked = true;

                SetBoxCount(1);

                ClearValue();
                txtBarCode.Focus();

                BtnBoxAll.Visible = _BoxAll == "1";
                if (_BoxAll == "1")
                {
                    BtnBoxAll.Location = new Point(BtnFinished.Location.X - BtnFinished.Size.Width - 7, BtnFinished.Location.Y);
                    BtnOK.Location = new Point(BtnFinished.Location.X - BtnFinished.Size.Width * 2 - 14, BtnFinished.Location.Y);
                }
                else
                {
                    BtnOK.Location = new Point(BtnFinished.Location.X - BtnFinished.Size.Width - 7, BtnFinished.Location.Y);
                }

                // Only a fully loaded customer and slot returns true. SowingVendCustID is left
                // set, which the CloseUp handler reads.
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 判断来源单据的操作状态
        /// </summary>
        private bool CheckSourceBillNoStatus(string SourceBillNo, string SourceBillTypeID)
        {
            // Only form type "0" asks the server. The parameters shadow the fields and carry the
            // customer and slot IDs in customer mode; the mode flag is passed as the last
            // argument.
            if (this.InitFormType == "0")
            {
                if (PickSowingStorerType == "1")
                {
                    if (!WMS_ProjectTask.CheckCallProjectTask("5", ProBillNo, SourceBillNo, SourceBillTypeID, "1", "1"))
                    {
                        return false;
                    }
                }
                else
                {
                    if (!WMS_ProjectTask.CheckCallProjectTask("5", ProBillNo, SourceBillNo, SourceBillTypeID, "1", "0"))
                    {
                        return false;
                    }
                }
            }
            // Any other form type skips the check once. Resetting to "0" makes every later
            // selection go through the server.
            InitFormType = "0";
            return true;
        }

        /// <summary>
        /// 设置来源单号为空
        /// </summary>
        private void SetSourceNoNull()
        {
            // Used when a source is refused. It clears the keys, unbinds the grid, and selects the
            // lookup text for retyping.
            gluSourceBillNo.Text = "";
            lblVendCustName.Text = "";
            lblSowStorerCode.Text = "";
            SourceBillNo = "";
            SourceBillTypeID = "";
            SowingIDToVendCust = "";
            SowingVendCustID = "";

            grdDetail.DataSource = null;
            gvDetail.BestFitColumns();
            gluSourceBillNo.Focus();
            gluSourceBillNo.SelectAll();
            SetBoxCount(0);
        }

        #region 电子秤
        /// <summary>
        /// 从文件读取参数
        /// </summary>
        private void LoadParsFromFile()
        {
            // The settings file holds key and value rows. Any read error is ignored, which leaves
            // the weight typed by hand.
            string _filePath = CommonCls.WMS_PrintBarSet.WmsPrintParamSetPath;
            try
            {
                if (System.IO.File.Exists(_filePath))
                {
                    MagSetTable.ReadXml(_filePath);
                    if (MagSetTable.DefaultView.Count > 0)
                    {
                        string useWeightDevice = "";
                        // The flag is compared case-insensitively with "true". Only then are the
                        // model, port and baud rate read, and the weight box made read-only.
                        MagSetTable.DefaultView.RowFilter = " KeyCode = 'UsedWeightDevice'";
                        if (MagSetTable.DefaultView.Count > 0)
                        { useWeightDevice = MagSetTable.DefaultView[0]["KeyValue"].ToString(); }
                        if ("True".ToLower() == useWeightDevice.ToLower())
                        {
                            //如果开启了电子秤参数校验，则重量不能由手段输入
                            txtWeight.Properties.ReadOnly = true;
                            MagSetTable.DefaultView.RowFilter = " KeyCode = 'ScaleModel'";
                            if (MagSetTable.DefaultView.Count > 0)
                            { ScaleModel = MagSetTable.DefaultView[0]["KeyValue"].ToString(); }
                            MagSetTable.DefaultView.RowFilter = " KeyCode = 'WeightPort'";
                            if (MagSetTable.DefaultView.Count > 0)
                            { WeightPort = MagSetTable.DefaultView[0]["KeyValue"].ToString(); }
                            MagSetTable.DefaultView.RowFilter = " KeyCode = 'WeightPortBaudRate'";
                            if (MagSetTable.DefaultView.Count > 0)
                            { WeightPortBaudRate = MagSetTable.DefaultView[0]["KeyValue"].ToString(); }
                        }
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 初始化电子秤串口
        /// </summary>
        private bool Init_SerialPort()
        {
            // Clears the lock so sureWeight can accept the next stable reading.
            isLock = false;

            //判断是否是电子秤输入
            if (txtWeight.Properties.ReadOnly)
            {
                if (string.IsNullOrWhiteSpace(WeightPort) || string.IsNullOrWhiteSpace(WeightPortBaudRate))
                {
                    WMS_ScanParam.ShowAndPlayAsterisk("电子秤参数设置有误,请检查仓储参数设置!");
                    return false;
                }
            }
            else
            {
                return false;
            }


            bool _ret = false;
            try
            {
                // The port is built once, with 8 data bits, no parity, one stop bit and RTS plus
                // XOn/XOff handshake. DataReceived fires only after about 300 bytes are buffered,
                // so each event carries many readings.
                if (serialport == null)
                {
                    serialport = new SerialPort();

                    serialport.PortName = WeightPort;
                    serialport.BaudRate = Convert.ToInt32(WeightPortBaudRate);
                    serialport.Parity = Parity.None;
                    serialport.DataBits = 8;
                    //目前只有普通称重模块
                    if ("1" == ScaleModel)
                    {
                        serialport.ReceivedBytesThreshold = 300;
                    }
                    else
                    {
                        serialport.ReceivedBytesThreshold = 300;
                    }
                    serialport.StopBits = StopBits.One;
                    serialport.Handshake = Handshake.RequestToSendXOnXOff;
                    serialport.DataReceived += new SerialDataReceivedEventHandler(comPort_DataReceived);
                    // Keeps the status text from before any port message, so the suffixes below do
                    // not pile up.
                    _lblStatusText = this.lblStatus.Text;
                }
                // Each call toggles reading. While receiving, a call stops it and leaves the port
                // open, and DataReceived then discards the input. Otherwise the port is opened if
                // needed, and the weight and repeat state are reset.
                if (_isReceiving)
                {
                    if (serialport.IsOpen)
                    {
                    }
                    _isReceiving = false;
                    this.lblStatus.Text = _lblStatusText + " | 称重端口已关闭!";
                }
                else
                {
                    //打开端口
                    if (!serialport.IsOpen)
                    {
                        serialport.Open();
                    }
                    this.txtWeight.Text = "0.00";
                    _recData = "";
                    _repeatTimes = 0;
                    _isReceiving = true;
                    this.lblStatus.Text = _lblStatusText + " | 称重端口已打开!";
                }
                // Counts as success whether reading was started or stopped. Only an exception
                // leaves false.
                _ret = true;
            }
            catch (Exception ex)
            {
                WMS_ScanParam.ShowAndPlayAsterisk("请检查电子秤连接! 打开" + serialport.PortName + "端口失败: " + ex.Message);
            }
            return _ret;
        }

        /// <summary>
        /// 秤的数据接收事件
        /// </summary>
        private void comPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Runs on a serial port thread. BeginInvoke posts the reading to the UI thread before any
            // control is touched, without waiting, so closing the port on the UI thread cannot hang.
            // While not receiving, data is still read and dropped, so old readings do not pile up
            // in the buffer.
            if (_isReceiving)
            {
                // ReadExisting takes all characters buffered at this moment, which may hold
                // several readings or part of one.
                string dataReceived = serialport.ReadExisting();
                this.BeginInvoke(new ShowDelegate(ShowWeight), dataReceived);
            }
            else
            {
                serialport.ReadExisting(); //读取接收数据，不用理会
            }
        }

        /// <summary>
        /// 显示重量
        /// </summary>
        /// <param name="dataReceived"></param>
        public void ShowWeight(string dataReceived)
        {
            // Model "1" is cleaned as it arrives. For any other model the text is reversed
            // character by character before cleaning.
            if ("1" == ScaleModel)
            {
                sureWeight(getNumberInfo(dataReceived));
            }
            else
            {
                sureWeight(getNumberInfo(Reverse(dataReceived)));
            }
        }

        /// <summary>
        /// 转换后只获取中间数据
        /// </summary>
        /// <param name="dataReceived"></param>
        private void sureWeight(string dataReceived)
        {
            // Needs at least nine comma-separated values. The lock makes sure only one queued
            // reading is taken while a stable one is being handled.
            string[] weightValue = dataReceived.Split(',');
            if (weightValue.Length < 9)
            {

            }
            else
            {
                if (!isLock)
                {
                    isLock = true;//控制异步调用
                    string _recValue = weightValue[weightValue.Length - 1];
                    //如果为0不予赋值
                    if (FrmWMS_ScanBase.ToDouble(_recValue) <= 0.01)
                    {
                        isLock = false;
                        return;
                    }
                    //判断最后8个数值是否相等
                    for (int i = weightValue.Length - 1; i > weightValue.Length - 9; i--)
                    {
                        if (weightValue[i] != weightValue[i - 1])
                        {
                            isLock = false;
                            return;
                        }
                    }
                    if (isLock)
                    {
                        // Shows the stable weight, then Init_SerialPort stops receiving, because
                        // _isReceiving is still true at this point.
                        this.txtWeight.Text = _recValue;
                        this.Init_SerialPort();
                    }
                }
            }
        }

        /// <summary>
        /// 显示重量：康衡称
        /// </summary>
        /// <param name="dataReceived"></param>
        private void ShowWeightKHON(string dataReceived)
        {
            decimal _recValue = 0;
            try
            {
                string temp1 = dataReceived.Trim();
                string temp = temp1.Substring(6, temp1.Length - 8);
                try
                {
                    _recValue = Convert.ToDecimal(temp);
                }
                catch
                {
                    return;
                }
                if (_recValue < 0.009m) //忽略掉0的波动
                {
                    return;
                }
            }
            catch
            {
            }
            sureWeight(dataReceived, _recValue);
        }

        /// <summary>
        /// 显示重量：志荣电子称重模块
        /// </summary>
        /// <param name="dataReceived"></param>
        private void ShowWeightZhiRongDZ(string dataReceived)
        {
            decimal _recValue = 0;
            try
            {
                _recValue = Convert.ToDecimal(dataReceived);
            }
            catch
            {
                return;
            }
            if (_recValue < 0.009m) //忽略掉0的波动
            {
                return;
            }
            sureWeight(dataReceived, _recValue);
        }

        /// <summary>
        /// 确认数据
        /// </summary>
        private void sureWeight(string dataReceived, decimal weight)
        {
            if (_recData == dataReceived)
            {
                _repeatTimes++;
            }
            else
            {
                _recData = dataReceived;
                _repeatTimes = 0;
            }
            if (_repeatTimes >= 5)
            {
                //数值判定合格，结束电子秤读取
                this.txtWeight.Text = weight + "";
                this.Init_SerialPort();
            }
        }

        /// <summary>
        /// 保留值
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static string getNumberInfo(string s)
        {
            // Removes ASCII letters, turns =, &, @ and # into commas, drops spaces, merges doubled
            // commas, removes CR and LF, then trims commas. "=1.25kg=1.25kg" becomes "1.25,1.25".
            string strclone = "[a-zA-Z]+";     //match all the character
            Regex rgclone = new Regex(strclone);
            string numString1 = rgclone.Replace(s, "");    //replace all the  character,substitution to empty characters
            numString1 = numString1.Replace("=", ",");
            numString1 = numString1.Replace("&", ",");
            numString1 = numString1.Replace("@", ",");
            numString1 = numString1.Replace("#", ",");
            numString1 = numString1.Replace(" ", "");

            // Each pass halves a run of commas. Four passes shrink up to sixteen commas to one:
            // ",,,," gives ",," and then ",".
            numString1 = numString1.Replace(",,", ",");
            numString1 = numString1.Replace(",,", ",");
            numString1 = numString1.Replace(",,", ",");
            numString1 = numString1.Replace(",,", ",");

            numString1 = numString1.Replace("\r", "");
            numString1 = numString1.Replace("\n", "");
            numString1 = numString1.Trim();
            numString1 = numString1.Trim(',');
            return numString1;

        }

        /// <summary>
        /// Prepends each character, so "12.5" becomes "5.21".
        /// </summary>
        private static string Reverse(string str)
        {
            string revStr = "";
            string s = str;
            for (int i = 0; i < s.Length; i++)
                revStr = s[i] + revStr;

            return revStr;
        }

        /// <summary>
        /// Signature used with BeginInvoke to pass the received text to ShowWeight on the UI
        /// thread.
        /// </summary>
        delegate void ShowDelegate(string dataReceived);
        #endregion

        /// <summary>
        /// 加载箱子大小
        /// </summary>
        private void InitLue()
        {
            // A single column "str" is both shown and used as the value, so EditValue holds the
            // box size name that PackBox writes to BoxSize.
            DevExpress.XtraEditors.Controls.LookUpColumnInfo col;
            col = new DevExpress.XtraEditors.Controls.LookUpColumnInfo("str");
            lueBoxSize.Properties.DisplayMember = "str";
            lueBoxSize.Properties.ValueMember = "str";
            this.lueBoxSize.Properties.Columns.Add(col);
            RefreshMenory();
        }

        private void RefreshMenory()
        {
            string sql;
            // Box size names of the current company, aliased to "str" to match the dropdown
            // column. A failed query leaves the list empty.
            sql = string.Format("SELECT BoxSizeName str From Wms_Bas_BoxSize Where CompanyID = '{0}'", FacPUB.SysParam.Company);

            try
            {
                lueBoxSize.Properties.DataSource = FacPUB.Wordbook.ExecutQuery(sql);
            }
            catch{ }


        }

        void chkAddQty_CheckedChanged(object sender, EventArgs e)
        {
            lblMessageBox.Text = "";
            if (IsZDAddQty)
            {
                txtQty.Text = "1";
            }
            else
            {
                txtQty.Text = "1";
            }

            txtBarCode.Focus();
            txtBarCode.SelectAll();
        }

        /// <summary>
        /// 只显示差异数
        /// </summary>
        void chkIsDifQty_CheckedChanged(object sender, EventArgs e)
        {
            // The filter is cleared first, so unchecking shows every row. It is also called with
            // nulls after every detail reload, because each table has its own DefaultView.
            dtMaster.DefaultView.RowFilter = "";
            if (chkIsDifQty.Checked)
            {
                dtMaster.DefaultView.RowFilter = "DifQty > 0";
            }
        }

        /// <summary>
        /// 窗体按键监控
        /// </summary>
        protected override void Form_KeyDown(object sender, KeyEventArgs e)
        {
            // Base keys are handled first. F3, F5 and F6 act only when their buttons are enabled
            // and visible. F8 toggles printing even while the checkbox is hidden, and F9 focuses
            // the weight and toggles the scale.
            base.Form_KeyDown(sender, e);
            switch (e.KeyCode)
            {
                case Keys.F1:
                    gluProjectBillNo.Focus();
                    break;
                case Keys.F2:
                    gluSourceBillNo.Focus();
                    break;
                case Keys.F3:
                    if (BtnQty.Enabled && BtnQty.Visible)
                    {
                        BtnQty_Click(this.BtnQty, e);
                    }
                    break;
                case Keys.F4:
                    lueBoxSize.Focus();
                    break;
                case Keys.F5:
                    if (BtnAddQty.Enabled && BtnAddQty.Visible)
                    {
                        BtnAddQty_Click(this.BtnAddQty, e);
                    }
                    break;
                case Keys.F6:
                    if (BtnSelMaterial.Enabled && BtnSelMaterial.Visible)
                    {
                        BtnSelMaterial_Click(this.BtnSelMaterial, e);
                    }
                    break;
                case Keys.F7:
                    txtBarCode.Focus();
                    txtBarCode.SelectAll();
                    break;
                case Keys.F8:
                    chkIsPrint.Checked = !chkIsPrint.Checked;
                    break;
                case Keys.F9:
                    txtWeight.Focus();
                    txtWeight.SelectAll();
                    this.Init_SerialPort();
                    break;
                case Keys.F10:
                    if (BtnPrint.Enabled)
                    {
                        BtnPrint_Click(this.BtnPrint, e);
                    }
                    break;
                case Keys.F11:
                    if (BtnFinished.Enabled)
                    {
                        BtnFinished_Click(this.BtnFinished, e);
                    }
                    break;
                case Keys.F12:
                    // F12 calls the confirm handler directly, so the weight and size checks run
                    // before PackBox(0).
                    BtnOK_Click(this.BtnOK, null);
                    break;
            }
        }

        /// <summary>
        /// 获取装箱明细数据
        /// </summary>
        /// <param name="_BillNo"></param>
        /// <param name="_StockID"></param>
        /// <param name="_SourceBillNo"></param>
        /// <param name="_SourceBillTypeID"></param>
        /// <returns></returns>
        protected DataTable GetMaterialBoxUpData(string _BillNo, string _StockID, string _SourceBillNo, string _SourceBillTypeID)
        {
            // The server operation receives company, wave, module code, the two source keys,
            // operator, user and stock, in that order. An empty table is returned when no tables
            // come back.
            DataTable tmpTable = new DataTable();

            DataSet objDataSet;
            if (PickSowingStorerType == "1")
            {
                // Customer mode uses the customer and slot fields whatever the caller passed,
                // together with the customer module code.
                _SourceBillNo = SowingVendCustID;
                _SourceBillTypeID = SowingIDToVendCust;
                objDataSet = objExpandBase.ExecEspecialOperate2("WMS_GetScanTaskSearchData",
                            new string[] { FacPUB.SysParam.Company, _BillNo, billModuleCode_Cust, _SourceBillNo, _SourceBillTypeID, 
                        WMS_ScanParam.PersonnelID, 
                        FacPUB.SysParam.UserID,
                        _StockID
                    });
            }
            else
            {
                objDataSet = objExpandBase.ExecEspecialOperate2("WMS_GetScanTaskSearchData",
                            new string[] { FacPUB.SysParam.Company, _BillNo, billModuleCode, _SourceBillNo, _SourceBillTypeID, 
                        WMS_ScanParam.PersonnelID, 
                        FacPUB.SysParam.UserID,
                        _StockID
                    });
            }

            if (objDataSet.Tables.Count > 0)
            {
                tmpTable = objDataSet.Tables[0];
            }

            return tmpTable;
        }

        /// <summary>
        /// 选择编码小组
        /// </summary>
        protected override void BtnSelPersGroup_Click(object sender, EventArgs e)
        {
            // The group dialog needs a wave that exists on the server and a chosen source. It
            // receives the current mode's key pair and a mode flag, "1" or "0".
            if (this.gluProjectBillNo.Text.Trim() == string.Empty)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblProjectNo.Text + HKMsgInfo.GetResString(HKTipInfo.CanNotEmpty));
                this.gluProjectBillNo.Focus();
                return;
            }

            if (!CheckProjectBillNoIsExists())
            {
                this.gluProjectBillNo.Focus();
                return;
            }

            if (string.IsNullOrEmpty(this.gluSourceBillNo.Text))
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblSourceBillNo.Text + HKMsgInfo.GetResString(HKTipInfo.CanNotEmpty));
                this.gluSourceBillNo.Focus();
                return;
            }

            FrmWMS_SelPersGroup frmSelBox;
            if (PickSowingStorerType == "1")
            {
                frmSelBox = new FrmWMS_SelPersGroup(ProBillNo, SowingVendCustID, SowingIDToVendCust, "5", this.lblCaption.Text, true, "1");
            }
            else
            {
                frmSelBox = new FrmWMS_SelPersGroup(ProBillNo, SourceBillNo, SourceBillTypeID, "5", this.lblCaption.Text, true, "0");
            }
            if (frmSelBox.ShowDialog() == DialogResult.OK)
            {
            }
        }
        #endregion

        #region 自动生成代码
        /// <summary>
        /// Designer dispose. The serial port is released in the FormClosed handler instead.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. pnlTop, pnlMaster, pnlStatus, pnlBottom, BtnOK, BtnExit, lblStatus and
        /// lblMessageBox are declared in the base form and only sized and placed here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWMS_MaterialBoxUp));
            this.lblProjectNo = new DevExpress.XtraEditors.LabelControl();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.chkIsPrint = new DevExpress.XtraEditors.CheckEdit();
            this.chkIsDifQty = new DevExpress.XtraEditors.CheckEdit();
            this.lblSowStorerCode = new DevExpress.XtraEditors.LabelControl();
            this.lblVendCustName = new DevExpress.XtraEditors.LabelControl();
            this.gluProjectBillNo = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gluSourceBillNo = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lblF10 = new DevExpress.XtraEditors.LabelControl();
            this.lblSourceBillNo = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lbl4 = new DevExpress.XtraEditors.LabelControl();
            this.lbl3 = new DevExpress.XtraEditors.LabelControl();
            this.lbl1 = new DevExpress.XtraEditors.LabelControl();
            this.lblBoxCount1 = new DevExpress.XtraEditors.LabelControl();
            this.lblBoxCount2 = new DevExpress.XtraEditors.LabelControl();
            this.grdDetail = new DevExpress.XtraGrid.GridControl();
            this.gvDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gvcMaterialCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcMaterialShortName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSizeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcBarCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcConfirmQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSowBoxQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcDifQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.BtnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.lueBoxSize = new DevExpress.XtraEditors.LookUpEdit();
            this.lblBoxSize = new DevExpress.XtraEditors.LabelControl();
            this.lblBoxCount3 = new DevExpress.XtraEditors.LabelControl();
            this.lbl5 = new DevExpress.XtraEditors.LabelControl();
            this.BtnQty = new DevExpress.XtraEditors.SimpleButton();
            this.BtnSelMaterial = new DevExpress.XtraEditors.SimpleButton();
            this.lblUnitName = new DevExpress.XtraEditors.LabelControl();
            this.lblWeight = new DevExpress.XtraEditors.LabelControl();
            this.txtWeight = new DevExpress.XtraEditors.TextEdit();
            this.lblMaterialinfo = new System.Windows.Forms.Label();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.lblQty = new DevExpress.XtraEditors.LabelControl();
            this.txtQty = new DevExpress.XtraEditors.TextEdit();
            this.BtnAddQty = new DevExpress.XtraEditors.SimpleButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.txtBarCode = new DevExpress.XtraEditors.TextEdit();
            this.lblBarCode = new DevExpress.XtraEditors.LabelControl();
            this.lbl6 = new DevExpress.XtraEditors.LabelControl();
            this.BtnFinished = new DevExpress.XtraEditors.SimpleButton();
            this.BtnBoxAll = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).BeginInit();
            this.pnlTop.SuspendLayout();
            this.pnlMaster.SuspendLayout();
            this.pnlStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.xtraScrollableControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsPrint.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsDifQty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluProjectBillNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluSourceBillNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lueBoxSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarCode.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Size = new System.Drawing.Size(844, 35);
            this.pnlTop.TabIndex = 0;
            // 
            // lblCaption
            // 
            this.lblCaption.Appearance.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Appearance.Options.UseFont = true;
            this.lblCaption.Location = new System.Drawing.Point(12, 4);
            this.lblCaption.Size = new System.Drawing.Size(84, 28);
            this.lblCaption.Text = "点数复核";
            // 
            // pnlMaster
            // 
            this.pnlMaster.Controls.Add(this.grdDetail);
            this.pnlMaster.Controls.Add(this.xtraScrollableControl1);
            this.pnlMaster.Controls.Add(this.panel1);
            this.pnlMaster.Location = new System.Drawing.Point(0, 35);
            this.pnlMaster.Size = new System.Drawing.Size(844, 448);
            this.pnlMaster.TabIndex = 1;
            this.pnlMaster.TabStop = false;
            // 
            // pnlStatus
            // 
            this.pnlStatus.Appearance.BackColor = System.Drawing.Color.RoyalBlue;
            this.pnlStatus.Appearance.Options.UseBackColor = true;
            this.pnlStatus.Location = new System.Drawing.Point(0, 528);
            this.pnlStatus.Size = new System.Drawing.Size(844, 23);
            this.pnlStatus.TabIndex = 4;
            this.pnlStatus.TabStop = false;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = false;
            this.lblStatus.Size = new System.Drawing.Size(384, 17);
            this.lblStatus.Text = " | Alt + C :";
            // 
            // BtnOK
            // 
            this.BtnOK.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnOK.Appearance.Options.UseFont = true;
            this.BtnOK.Location = new System.Drawing.Point(200, 7);
            this.BtnOK.Size = new System.Drawing.Size(130, 30);
            this.BtnOK.Text = "装箱确认(&O)";
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.BtnBoxAll);
            this.pnlBottom.Controls.Add(this.BtnFinished);
            this.pnlBottom.Controls.Add(this.BtnPrint);
            this.pnlBottom.Location = new System.Drawing.Point(0, 483);
            this.pnlBottom.Size = new System.Drawing.Size(844, 45);
            this.pnlBottom.TabIndex = 3;
            this.pnlBottom.Controls.SetChildIndex(this.BtnExit, 0);
            this.pnlBottom.Controls.SetChildIndex(this.BtnOK, 0);
            this.pnlBottom.Controls.SetChildIndex(this.BtnPrint, 0);
            this.pnlBottom.Controls.SetChildIndex(this.BtnFinished, 0);
            this.pnlBottom.Controls.SetChildIndex(this.BtnBoxAll, 0);
            // 
            // BtnExit
            // 
            this.BtnExit.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnExit.Appearance.Options.UseFont = true;
            this.BtnExit.Location = new System.Drawing.Point(744, 7);
            this.BtnExit.TabIndex = 4;
            this.BtnExit.Text = "(Esc)";
            // 
            // lblMessageBox
            // 
            this.lblMessageBox.Appearance.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMessageBox.Appearance.ForeColor = System.Drawing.Color.DarkRed;
            this.lblMessageBox.Appearance.Options.UseFont = true;
            this.lblMessageBox.Appearance.Options.UseForeColor = true;
            this.lblMessageBox.Location = new System.Drawing.Point(74, 8);
            this.lblMessageBox.Size = new System.Drawing.Size(0, 28);
            this.lblMessageBox.Text = "";
            // 
            // BtnSelPersGroup
            // 
            this.BtnSelPersGroup.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnSelPersGroup.Appearance.Options.UseFont = true;
            this.BtnSelPersGroup.Location = new System.Drawing.Point(700, 2);
            this.BtnSelPersGroup.Visible = true;
            // 
            // lblProjectNo
            // 
            this.lblProjectNo.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblProjectNo.Appearance.Options.UseFont = true;
            this.lblProjectNo.Location = new System.Drawing.Point(11, 8);
            this.lblProjectNo.Name = "lblProjectNo";
            this.lblProjectNo.Size = new System.Drawing.Size(57, 25);
            this.lblProjectNo.TabIndex = 3;
            this.lblProjectNo.Text = "波次号";
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.Controls.Add(this.chkIsPrint);
            this.xtraScrollableControl1.Controls.Add(this.chkIsDifQty);
            this.xtraScrollableControl1.Controls.Add(this.lblSowStorerCode);
            this.xtraScrollableControl1.Controls.Add(this.lblVendCustName);
            this.xtraScrollableControl1.Controls.Add(this.gluProjectBillNo);
            this.xtraScrollableControl1.Controls.Add(this.gluSourceBillNo);
            this.xtraScrollableControl1.Controls.Add(this.lblF10);
            this.xtraScrollableControl1.Controls.Add(this.lblSourceBillNo);
            this.xtraScrollableControl1.Controls.Add(this.labelControl1);
            this.xtraScrollableControl1.Controls.Add(this.lblProjectNo);
            this.xtraScrollableControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.xtraScrollableControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            this.xtraScrollableControl1.Size = new System.Drawing.Size(844, 74);
            this.xtraScrollableControl1.TabIndex = 0;
            this.xtraScrollableControl1.TabStop = false;
            // 
            // chkIsPrint
            // 
            this.chkIsPrint.Location = new System.Drawing.Point(690, 38);
            this.chkIsPrint.Name = "chkIsPrint";
            this.chkIsPrint.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkIsPrint.Properties.Appearance.Options.UseFont = true;
            this.chkIsPrint.Properties.Caption = "打印标签(F8)";
            this.chkIsPrint.Size = new System.Drawing.Size(135, 30);
            this.chkIsPrint.TabIndex = 47;
            // 
            // chkIsDifQty
            // 
            this.chkIsDifQty.Location = new System.Drawing.Point(690, 5);
            this.chkIsDifQty.Name = "chkIsDifQty";
            this.chkIsDifQty.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkIsDifQty.Properties.Appearance.Options.UseFont = true;
            this.chkIsDifQty.Properties.Caption = "只显示差异(&Q)";
            this.chkIsDifQty.Size = new System.Drawing.Size(146, 30);
            this.chkIsDifQty.TabIndex = 46;
            // 
            // lblSowStorerCode
            // 
            this.lblSowStorerCode.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSowStorerCode.Appearance.ForeColor = System.Drawing.Color.DarkRed;
            this.lblSowStorerCode.Appearance.Options.UseFont = true;
            this.lblSowStorerCode.Appearance.Options.UseForeColor = true;
            this.lblSowStorerCode.Location = new System.Drawing.Point(448, 7);
            this.lblSowStorerCode.Name = "lblSowStorerCode";
            this.lblSowStorerCode.Size = new System.Drawing.Size(95, 26);
            this.lblSowStorerCode.TabIndex = 45;
            this.lblSowStorerCode.Text = "播种储位：";
            // 
            // lblVendCustName
            // 
            this.lblVendCustName.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblVendCustName.Appearance.ForeColor = System.Drawing.Color.DarkRed;
            this.lblVendCustName.Appearance.Options.UseFont = true;
            this.lblVendCustName.Appearance.Options.UseForeColor = true;
            this.lblVendCustName.Location = new System.Drawing.Point(448, 41);
            this.lblVendCustName.Name = "lblVendCustName";
            this.lblVendCustName.Size = new System.Drawing.Size(95, 26);
            this.lblVendCustName.TabIndex = 44;
            this.lblVendCustName.Text = "往来单位：";
            // 
            // gluProjectBillNo
            // 
            this.gluProjectBillNo.Location = new System.Drawing.Point(133, 4);
            this.gluProjectBillNo.Name = "gluProjectBillNo";
            this.gluProjectBillNo.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gluProjectBillNo.Properties.Appearance.Options.UseFont = true;
            this.gluProjectBillNo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gluProjectBillNo.Properties.NullText = "";
            this.gluProjectBillNo.Properties.View = this.gridLookUpEdit1View;
            this.gluProjectBillNo.Size = new System.Drawing.Size(311, 32);
            this.gluProjectBillNo.TabIndex = 0;
            // 
            // gridLookUpEdit1View
            // 
            this.gridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridLookUpEdit1View.Name = "gridLookUpEdit1View";
            this.gridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // gluSourceBillNo
            // 
            this.gluSourceBillNo.Location = new System.Drawing.Point(133, 39);
            this.gluSourceBillNo.Name = "gluSourceBillNo";
            this.gluSourceBillNo.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gluSourceBillNo.Properties.Appearance.Options.UseFont = true;
            this.gluSourceBillNo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gluSourceBillNo.Properties.NullText = "";
            this.gluSourceBillNo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.gluSourceBillNo.Properties.View = this.gridView1;
            this.gluSourceBillNo.Size = new System.Drawing.Size(311, 32);
            this.gluSourceBillNo.TabIndex = 3;
            // 
            // gridView1
            // 
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // lblF10
            // 
            this.lblF10.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblF10.Appearance.Options.UseFont = true;
            this.lblF10.Location = new System.Drawing.Point(92, 41);
            this.lblF10.Name = "lblF10";
            this.lblF10.Size = new System.Drawing.Size(33, 25);
            this.lblF10.TabIndex = 40;
            this.lblF10.Text = "(F2)";
            // 
            // lblSourceBillNo
            // 
            this.lblSourceBillNo.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSourceBillNo.Appearance.Options.UseFont = true;
            this.lblSourceBillNo.Location = new System.Drawing.Point(11, 42);
            this.lblSourceBillNo.Name = "lblSourceBillNo";
            this.lblSourceBillNo.Size = new System.Drawing.Size(76, 25);
            this.lblSourceBillNo.TabIndex = 39;
            this.lblSourceBillNo.Text = "来源单号";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(92, 8);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(33, 25);
            this.labelControl1.TabIndex = 35;
            this.labelControl1.Text = "(F1)";
            // 
            // lbl4
            // 
            this.lbl4.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl4.Appearance.Options.UseFont = true;
            this.lbl4.Location = new System.Drawing.Point(337, 126);
            this.lbl4.Name = "lbl4";
            this.lbl4.Size = new System.Drawing.Size(19, 25);
            this.lbl4.TabIndex = 48;
            this.lbl4.Text = "箱";
            // 
            // lbl3
            // 
            this.lbl3.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl3.Appearance.Options.UseFont = true;
            this.lbl3.Location = new System.Drawing.Point(142, 126);
            this.lbl3.Name = "lbl3";
            this.lbl3.Size = new System.Drawing.Size(95, 25);
            this.lbl3.TabIndex = 47;
            this.lbl3.Text = "箱，现在第";
            // 
            // lbl1
            // 
            this.lbl1.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl1.Appearance.Options.UseFont = true;
            this.lbl1.Location = new System.Drawing.Point(12, 126);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(38, 25);
            this.lbl1.TabIndex = 45;
            this.lbl1.Text = "已装";
            // 
            // lblBoxCount1
            // 
            this.lblBoxCount1.Appearance.Font = new System.Drawing.Font("微软雅黑", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBoxCount1.Appearance.ForeColor = System.Drawing.Color.DarkRed;
            this.lblBoxCount1.Appearance.Options.UseFont = true;
            this.lblBoxCount1.Appearance.Options.UseForeColor = true;
            this.lblBoxCount1.Location = new System.Drawing.Point(56, 115);
            this.lblBoxCount1.Name = "lblBoxCount1";
            this.lblBoxCount1.Size = new System.Drawing.Size(66, 46);
            this.lblBoxCount1.TabIndex = 49;
            this.lblBoxCount1.Text = "100";
            // 
            // lblBoxCount2
            // 
            this.lblBoxCount2.Appearance.Font = new System.Drawing.Font("微软雅黑", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBoxCount2.Appearance.ForeColor = System.Drawing.Color.DarkRed;
            this.lblBoxCount2.Appearance.Options.UseFont = true;
            this.lblBoxCount2.Appearance.Options.UseForeColor = true;
            this.lblBoxCount2.Location = new System.Drawing.Point(247, 115);
            this.lblBoxCount2.Name = "lblBoxCount2";
            this.lblBoxCount2.Size = new System.Drawing.Size(66, 46);
            this.lblBoxCount2.TabIndex = 50;
            this.lblBoxCount2.Text = "100";
            // 
            // grdDetail
            // 
            this.grdDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDetail.Location = new System.Drawing.Point(0, 74);
            this.grdDetail.MainView = this.gvDetail;
            this.grdDetail.Name = "grdDetail";
            this.grdDetail.Size = new System.Drawing.Size(844, 198);
            this.grdDetail.TabIndex = 0;
            this.grdDetail.TabStop = false;
            this.grdDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDetail});
            // 
            // gvDetail
            // 
            this.gvDetail.Appearance.HeaderPanel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvDetail.Appearance.HeaderPanel.Options.UseFont = true;
            this.gvDetail.Appearance.Row.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvDetail.Appearance.Row.Options.UseFont = true;
            this.gvDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gvcMaterialCode,
            this.gvcMaterialShortName,
            this.gvcSizeName,
            this.gvcBarCode,
            this.gvcQty,
            this.gvcConfirmQty,
            this.gvcSowBoxQty,
            this.gvcDifQty});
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
            // gvcMaterialShortName
            // 
            this.gvcMaterialShortName.Caption = "货品名称";
            this.gvcMaterialShortName.FieldName = "MaterialShortName";
            this.gvcMaterialShortName.Name = "gvcMaterialShortName";
            this.gvcMaterialShortName.Visible = true;
            this.gvcMaterialShortName.VisibleIndex = 1;
            // 
            // gvcSizeName
            // 
            this.gvcSizeName.Caption = "尺码";
            this.gvcSizeName.FieldName = "SizeName";
            this.gvcSizeName.Name = "gvcSizeName";
            this.gvcSizeName.Visible = true;
            this.gvcSizeName.VisibleIndex = 2;
            // 
            // gvcBarCode
            // 
            this.gvcBarCode.Caption = "货品条码";
            this.gvcBarCode.FieldName = "BarCode";
            this.gvcBarCode.Name = "gvcBarCode";
            this.gvcBarCode.Visible = true;
            this.gvcBarCode.VisibleIndex = 3;
            // 
            // gvcQty
            // 
            this.gvcQty.Caption = "需装箱数量";
            this.gvcQty.FieldName = "Qty";
            this.gvcQty.Name = "gvcQty";
            this.gvcQty.Visible = true;
            this.gvcQty.VisibleIndex = 4;
            this.gvcQty.Width = 96;
            // 
            // gvcConfirmQty
            // 
            this.gvcConfirmQty.Caption = "当前装箱数量";
            this.gvcConfirmQty.FieldName = "ConfirmQty";
            this.gvcConfirmQty.Name = "gvcConfirmQty";
            this.gvcConfirmQty.Visible = true;
            this.gvcConfirmQty.VisibleIndex = 5;
            this.gvcConfirmQty.Width = 106;
            // 
            // gvcSowBoxQty
            // 
            this.gvcSowBoxQty.Caption = "已装箱数量";
            this.gvcSowBoxQty.FieldName = "SowBoxQty";
            this.gvcSowBoxQty.Name = "gvcSowBoxQty";
            this.gvcSowBoxQty.Visible = true;
            this.gvcSowBoxQty.VisibleIndex = 6;
            this.gvcSowBoxQty.Width = 95;
            // 
            // gvcDifQty
            // 
            this.gvcDifQty.Caption = "待装箱数量";
            this.gvcDifQty.FieldName = "DifQty";
            this.gvcDifQty.Name = "gvcDifQty";
            this.gvcDifQty.Visible = true;
            this.gvcDifQty.VisibleIndex = 7;
            this.gvcDifQty.Width = 128;
            // 
            // BtnPrint
            // 
            this.BtnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnPrint.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnPrint.Appearance.Options.UseFont = true;
            this.BtnPrint.Location = new System.Drawing.Point(608, 7);
            this.BtnPrint.Name = "BtnPrint";
            this.BtnPrint.Size = new System.Drawing.Size(130, 30);
            this.BtnPrint.TabIndex = 3;
            this.BtnPrint.Text = "补打标签(F10)";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.labelControl5);
            this.panel1.Controls.Add(this.lueBoxSize);
            this.panel1.Controls.Add(this.lblBoxSize);
            this.panel1.Controls.Add(this.lblBoxCount3);
            this.panel1.Controls.Add(this.lbl5);
            this.panel1.Controls.Add(this.BtnQty);
            this.panel1.Controls.Add(this.BtnSelMaterial);
            this.panel1.Controls.Add(this.lblUnitName);
            this.panel1.Controls.Add(this.lblWeight);
            this.panel1.Controls.Add(this.txtWeight);
            this.panel1.Controls.Add(this.lbl4);
            this.panel1.Controls.Add(this.lblMaterialinfo);
            this.panel1.Controls.Add(this.lbl3);
            this.panel1.Controls.Add(this.lbl1);
            this.panel1.Controls.Add(this.labelControl2);
            this.panel1.Controls.Add(this.labelControl3);
            this.panel1.Controls.Add(this.lblQty);
            this.panel1.Controls.Add(this.txtQty);
            this.panel1.Controls.Add(this.BtnAddQty);
            this.panel1.Controls.Add(this.txtBarCode);
            this.panel1.Controls.Add(this.lblBarCode);
            this.panel1.Controls.Add(this.lblBoxCount2);
            this.panel1.Controls.Add(this.lblBoxCount1);
            this.panel1.Controls.Add(this.lbl6);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 272);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(844, 176);
            this.panel1.TabIndex = 1;
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl5.Appearance.Options.UseFont = true;
            this.labelControl5.Location = new System.Drawing.Point(617, 83);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(33, 25);
            this.labelControl5.TabIndex = 82;
            this.labelControl5.Text = "(F4)";
            // 
            // lueBoxSize
            // 
            this.lueBoxSize.EditValue = "";
            this.lueBoxSize.Location = new System.Drawing.Point(655, 79);
            this.lueBoxSize.Name = "lueBoxSize";
            this.lueBoxSize.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.lueBoxSize.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F);
            this.lueBoxSize.Properties.Appearance.Options.UseFont = true;
            this.lueBoxSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueBoxSize.Properties.ShowHeader = false;
            this.lueBoxSize.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.lueBoxSize.Size = new System.Drawing.Size(170, 32);
            this.lueBoxSize.TabIndex = 81;
            // 
            // lblBoxSize
            // 
            this.lblBoxSize.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBoxSize.Appearance.Options.UseFont = true;
            this.lblBoxSize.Location = new System.Drawing.Point(554, 83);
            this.lblBoxSize.Name = "lblBoxSize";
            this.lblBoxSize.Size = new System.Drawing.Size(57, 25);
            this.lblBoxSize.TabIndex = 80;
            this.lblBoxSize.Text = "箱大小";
            // 
            // lblBoxCount3
            // 
            this.lblBoxCount3.Appearance.Font = new System.Drawing.Font("微软雅黑", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBoxCount3.Appearance.ForeColor = System.Drawing.Color.DarkRed;
            this.lblBoxCount3.Appearance.Options.UseFont = true;
            this.lblBoxCount3.Appearance.Options.UseForeColor = true;
            this.lblBoxCount3.Location = new System.Drawing.Point(671, 106);
            this.lblBoxCount3.Name = "lblBoxCount3";
            this.lblBoxCount3.Size = new System.Drawing.Size(90, 64);
            this.lblBoxCount3.TabIndex = 77;
            this.lblBoxCount3.Text = "100";
            // 
            // lbl5
            // 
            this.lbl5.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl5.Appearance.Options.UseFont = true;
            this.lbl5.Location = new System.Drawing.Point(362, 126);
            this.lbl5.Name = "lbl5";
            this.lbl5.Size = new System.Drawing.Size(57, 25);
            this.lbl5.TabIndex = 76;
            this.lbl5.Text = "当前箱";
            // 
            // BtnQty
            // 
            this.BtnQty.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnQty.Appearance.Options.UseFont = true;
            this.BtnQty.Location = new System.Drawing.Point(352, 43);
            this.BtnQty.Name = "BtnQty";
            this.BtnQty.Size = new System.Drawing.Size(130, 30);
            this.BtnQty.TabIndex = 75;
            this.BtnQty.Tag = "4444";
            this.BtnQty.Text = "录入(F3)";
            // 
            // BtnSelMaterial
            // 
            this.BtnSelMaterial.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnSelMaterial.Appearance.Options.UseFont = true;
            this.BtnSelMaterial.Location = new System.Drawing.Point(352, 7);
            this.BtnSelMaterial.Name = "BtnSelMaterial";
            this.BtnSelMaterial.Size = new System.Drawing.Size(130, 30);
            this.BtnSelMaterial.TabIndex = 1;
            this.BtnSelMaterial.Text = "选择货号(F6)";
            // 
            // lblUnitName
            // 
            this.lblUnitName.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblUnitName.Appearance.Options.UseFont = true;
            this.lblUnitName.Location = new System.Drawing.Point(352, 83);
            this.lblUnitName.Name = "lblUnitName";
            this.lblUnitName.Size = new System.Drawing.Size(68, 25);
            this.lblUnitName.TabIndex = 55;
            this.lblUnitName.Text = "单位: 克";
            // 
            // lblWeight
            // 
            this.lblWeight.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblWeight.Appearance.Options.UseFont = true;
            this.lblWeight.Location = new System.Drawing.Point(11, 83);
            this.lblWeight.Name = "lblWeight";
            this.lblWeight.Size = new System.Drawing.Size(57, 25);
            this.lblWeight.TabIndex = 53;
            this.lblWeight.Text = "箱重量";
            // 
            // txtWeight
            // 
            this.txtWeight.EditValue = "";
            this.txtWeight.Location = new System.Drawing.Point(133, 79);
            this.txtWeight.Name = "txtWeight";
            this.txtWeight.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtWeight.Properties.Appearance.Options.UseFont = true;
            this.txtWeight.Size = new System.Drawing.Size(213, 32);
            this.txtWeight.TabIndex = 4;
            // 
            // lblMaterialinfo
            // 
            this.lblMaterialinfo.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMaterialinfo.ForeColor = System.Drawing.Color.DarkRed;
            this.lblMaterialinfo.Location = new System.Drawing.Point(488, 9);
            this.lblMaterialinfo.Name = "lblMaterialinfo";
            this.lblMaterialinfo.Size = new System.Drawing.Size(347, 64);
            this.lblMaterialinfo.TabIndex = 51;
            this.lblMaterialinfo.Text = "货品信息";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new System.Drawing.Point(92, 83);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(33, 25);
            this.labelControl2.TabIndex = 50;
            this.labelControl2.Text = "(F9)";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Location = new System.Drawing.Point(93, 10);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(33, 25);
            this.labelControl3.TabIndex = 49;
            this.labelControl3.Text = "(F7)";
            // 
            // lblQty
            // 
            this.lblQty.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblQty.Appearance.Options.UseFont = true;
            this.lblQty.Location = new System.Drawing.Point(11, 46);
            this.lblQty.Name = "lblQty";
            this.lblQty.Size = new System.Drawing.Size(76, 25);
            this.lblQty.TabIndex = 42;
            this.lblQty.Text = "装箱数量";
            // 
            // txtQty
            // 
            this.txtQty.EditValue = "";
            this.txtQty.Location = new System.Drawing.Point(133, 42);
            this.txtQty.Name = "txtQty";
            this.txtQty.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtQty.Properties.Appearance.Options.UseFont = true;
            this.txtQty.Size = new System.Drawing.Size(132, 32);
            this.txtQty.TabIndex = 2;
            // 
            // BtnAddQty
            // 
            this.BtnAddQty.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnAddQty.Appearance.Options.UseFont = true;
            this.BtnAddQty.ImageIndex = 1;
            this.BtnAddQty.ImageList = this.imageList1;
            this.BtnAddQty.Location = new System.Drawing.Point(271, 43);
            this.BtnAddQty.Name = "BtnAddQty";
            this.BtnAddQty.Size = new System.Drawing.Size(75, 30);
            this.BtnAddQty.TabIndex = 3;
            this.BtnAddQty.Text = "(F5)";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            // 
            // txtBarCode
            // 
            this.txtBarCode.EditValue = "";
            this.txtBarCode.Location = new System.Drawing.Point(133, 6);
            this.txtBarCode.Name = "txtBarCode";
            this.txtBarCode.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtBarCode.Properties.Appearance.Options.UseFont = true;
            this.txtBarCode.Size = new System.Drawing.Size(213, 32);
            this.txtBarCode.TabIndex = 0;
            // 
            // lblBarCode
            // 
            this.lblBarCode.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBarCode.Appearance.Options.UseFont = true;
            this.lblBarCode.Location = new System.Drawing.Point(11, 10);
            this.lblBarCode.Name = "lblBarCode";
            this.lblBarCode.Size = new System.Drawing.Size(76, 25);
            this.lblBarCode.TabIndex = 38;
            this.lblBarCode.Text = "货品条码";
            // 
            // lbl6
            // 
            this.lbl6.Appearance.Font = new System.Drawing.Font("微软雅黑", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl6.Appearance.ForeColor = System.Drawing.Color.DarkRed;
            this.lbl6.Appearance.Options.UseFont = true;
            this.lbl6.Appearance.Options.UseForeColor = true;
            this.lbl6.Location = new System.Drawing.Point(427, 106);
            this.lbl6.Name = "lbl6";
            this.lbl6.Size = new System.Drawing.Size(240, 64);
            this.lbl6.TabIndex = 78;
            this.lbl6.Text = "合计数量：";
            // 
            // BtnFinished
            // 
            this.BtnFinished.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnFinished.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnFinished.Appearance.Options.UseFont = true;
            this.BtnFinished.Location = new System.Drawing.Point(472, 7);
            this.BtnFinished.Name = "BtnFinished";
            this.BtnFinished.Size = new System.Drawing.Size(130, 30);
            this.BtnFinished.TabIndex = 2;
            this.BtnFinished.Text = "复核完成(F11)";
            // 
            // BtnBoxAll
            // 
            this.BtnBoxAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnBoxAll.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnBoxAll.Appearance.Options.UseFont = true;
            this.BtnBoxAll.Location = new System.Drawing.Point(336, 7);
            this.BtnBoxAll.Name = "BtnBoxAll";
            this.BtnBoxAll.Size = new System.Drawing.Size(130, 30);
            this.BtnBoxAll.TabIndex = 1;
            this.BtnBoxAll.Text = "全部装箱(&S)";
            // 
            // FrmWMS_MaterialBoxUp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(844, 551);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmWMS_MaterialBoxUp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "点数复核";
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnlMaster.ResumeLayout(false);
            this.pnlStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            this.xtraScrollableControl1.ResumeLayout(false);
            this.xtraScrollableControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsPrint.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsDifQty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluProjectBillNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluSourceBillNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lueBoxSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarCode.Properties)).EndInit();
            this.ResumeLayout(false);

        }


        #endregion

        private DevExpress.XtraEditors.LabelControl lblProjectNo;
        private DevExpress.XtraGrid.GridControl grdDetail;
        /// <summary>
        /// Detail grid view bound to dtMaster.DefaultView. Its columns are bound by FieldName to
        /// the server's Qty, ConfirmQty, SowBoxQty and DifQty.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetail;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialShortName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcSizeName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcQty;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
        private DevExpress.XtraGrid.Columns.GridColumn gvcSowBoxQty;
        private DevExpress.XtraEditors.SimpleButton BtnPrint;
        private DevExpress.XtraGrid.Columns.GridColumn gvcDifQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcBarCode;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl lblQty;
        /// <summary>
        /// Read-only quantity display, reset to "1" after each scan.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtQty;
        /// <summary>
        /// Shows the add or subtract mode through imageList1: image 1 for add, image 0 for
        /// subtract.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton BtnAddQty;
        /// <summary>
        /// Scan input. Enter triggers SetBarCode(0), and most actions return focus here.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtBarCode;
        private DevExpress.XtraEditors.LabelControl lblBarCode;
        /// <summary>
        /// Lists either the all-task rows, before a wave is chosen, or the wave's sources or
        /// customer-and-slot rows.
        /// </summary>
        private DevExpress.XtraEditors.GridLookUpEdit gluSourceBillNo;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.LabelControl lblF10;
        private DevExpress.XtraEditors.LabelControl lblSourceBillNo;
        /// <summary>
        /// Wave selector keyed by BillNo.
        /// </summary>
        private DevExpress.XtraEditors.GridLookUpEdit gluProjectBillNo;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        private DevExpress.XtraEditors.SimpleButton BtnFinished;
        private DevExpress.XtraGrid.Columns.GridColumn gvcConfirmQty;
        private DevExpress.XtraEditors.LabelControl lblVendCustName;
        /// <summary>
        /// Caption and count labels that SetBoxCount fills and lays out in one row.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lbl1;
        private DevExpress.XtraEditors.LabelControl lbl4;
        private DevExpress.XtraEditors.LabelControl lbl3;
        private DevExpress.XtraEditors.LabelControl lblBoxCount1;
        private DevExpress.XtraEditors.LabelControl lblBoxCount2;
        private System.Windows.Forms.Label lblMaterialinfo;
        /// <summary>
        /// Holds the two mode images used by BtnAddQty.
        /// </summary>
        public ImageList imageList1;
        private DevExpress.XtraEditors.LabelControl lblUnitName;
        private DevExpress.XtraEditors.LabelControl lblWeight;
        /// <summary>
        /// Box weight. It is read-only when the scale is enabled and is written into every row of a
        /// confirmed box.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtWeight;
        private DevExpress.XtraEditors.SimpleButton BtnSelMaterial;
        private DevExpress.XtraEditors.SimpleButton BtnQty;
        private DevExpress.XtraEditors.LabelControl lblSowStorerCode;
        /// <summary>
        /// Running total of ConfirmQty for the box being filled.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lblBoxCount3;
        private DevExpress.XtraEditors.LabelControl lbl5;
        private DevExpress.XtraEditors.LabelControl lbl6;
        /// <summary>
        /// All-in packing button, shown only when the source row has BoxAll "1".
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton BtnBoxAll;
        /// <summary>
        /// Limits the grid to rows with DifQty above zero.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit chkIsDifQty;
        /// <summary>
        /// Controls per-box labels and packing lists while print-on-finish is disabled.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit chkIsPrint;
        private DevExpress.XtraEditors.LabelControl lblBoxSize;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        /// <summary>
        /// Box size dropdown. Its value is required when WM0020 mentions BoxSize.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit lueBoxSize;
    }
}
