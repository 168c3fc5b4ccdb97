/*
 * Drives a barcode scanning screen that records how many units of each material and size are sown
 * into storer locations for a chosen wave bill. The operator picks a bill in gluProjectBillNo and
 * scans a barcode. The scan reloads dtMaster from the WMS_GetMaterialSowingData operation, and
 * each further scan moves ConfirmQty on the chosen row up or down by one. Entering a storer code,
 * or taking the expected one, runs CheckSowingCode and a confirmation dialog. SowingOKClick then
 * sends the rows with ConfirmQty above zero to WMS_MaterialSowTask and reloads. SetMaterialData
 * fills the fields holding the selected material, expected storer and actual storer, and
 * ClearValue resets them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using CommonCls;

using System.Data;
namespace FrmWMS.MaterialScan
{
    /// <summary>
    /// Derives from FrmWMS_ScanBase and overrides base hooks such as InitControl, InitLanguage,
    /// ClearAllData, BtnOK_Click, Form_KeyDown and BtnSelPersGroup_Click. IsInputQty,
    /// IsSendWmsTabKey, IsShowWmsDialog, PlayBeep and the shared panels are inherited from it.
    /// </summary>
    public class FrmWMS_MaterialSowScan : FrmWMS_ScanBase
    {
        /// <summary>
        /// 表达式业务
        /// </summary>
        private FacBillExpand.FacExpandBase objExpandBase;

        #region Field
        
        /// <summary>
        /// 当前业务对象
        /// </summary>
        protected FacBill.Fac_Bill_1Table objBill = null;

        #region private fields
        /// <summary>
        /// 绑定数据
        /// </summary>
        private DataTable dtMaster = null;

        /// <summary>
        /// 业务单据代号
        /// </summary>
        private string billModuleCode = "WMS_MaterialSowScan";

        #region 查询、计算、显示
        /// <summary>
        /// True means scans and F3 entries add to ConfirmQty, and false means they subtract.
        /// BtnAddQty flips it through SetAddQty, and each successful auto-count scan sets it back
        /// to true.
        /// </summary>
        private bool IsAddQty = true;  // add minus
        private bool isInit = true;

        /// <summary>
        /// Bill number set by SetProjectBillNo. It is passed to the data load, to the server
        /// quantity check and to the storer-finished check.
        /// </summary>
        private string ProBillNo = string.Empty;
        /// <summary>
        /// Material, size and unit of the row chosen by SetMaterialData. ClearValue resets them to
        /// empty, and the row filters in CheckSowingQty, CallQtyData and CheckSowingCode are built
        /// from them.
        /// </summary>
        private string MaterialCode = string.Empty;
        private string MaterialID = string.Empty;
        private string MaterialShortName = String.Empty;
        private string SizeID = String.Empty;
        private string SizeName = String.Empty;
        private string UnitID = string.Empty;

        /// <summary>
        /// Last barcode accepted by SetBarCode or SetMaterialData. SetBarCode reloads dtMaster only
        /// when the scanned text differs from it, ignoring case. Emptying it therefore forces the
        /// next scan to reload.
        /// </summary>
        private string BarCode = string.Empty;
        /// <summary>
        /// Expected storer of the current row. CallQtyData writes ConfirmQty to the row with this
        /// ID, and BtnExpSow copies the code into the storer box. CheckSowingCode repoints both
        /// values to the row matching the storer actually entered.
        /// </summary>
        private string ExpSowingStorerCode = string.Empty;  
        private string ExpSowingStorerID = string.Empty;
        /// <summary>
        /// Actual storer accepted by CheckSowingCode, with the code stored upper-cased.
        /// SowingOKClick stamps both values onto every row it submits.
        /// </summary>
        private string SowingStorerID = String.Empty;
        private string SowingStorerCode = string.Empty;
        /// <summary>
        /// When true, each barcode scan changes the quantity by one automatically. When false,
        /// focus goes to txtQty for manual entry instead.
        /// </summary>
        private bool IsZDAddQty = true; //自动增加数量
        private bool IsSearchData = true;
        /// <summary>
        /// The StorerKind value a storer must have for CheckSowingCode to accept it.
        /// </summary>
        private const string strUseSelectState = "3";
        #endregion

        #endregion
        #endregion

        #region 构造函数

        /// <summary>
        /// Builds the form without a preselected bill. InitControl runs before objBill exists and
        /// loads dtMaster, which is then replaced by an empty table. The early-return guards
        /// therefore see no rows until a barcode scan reloads the data, while the grid still shows
        /// the view bound in InitControl.
        /// </summary>
        public FrmWMS_MaterialSowScan()
        {
            isInit = true;
            InitializeComponent();
            objExpandBase = new FacBillExpand.FacExpandBase("Wms_ScanPublic", "Wms_ScanPublic", "LgcWMS");

            InitLanguage();
            InitControl();
            objBill = new FacBill.Fac_Bill_1Table(billModuleCode);
            dtMaster = new DataTable();
            // Installs SetSaveCheckResult as the post-save check only if the bill object does not
            // already have one.
            if (objBill.PostBillCheck == null) objBill.PostBillCheck = new FacBill.Fac_Bill_Base.PostBillCheckData(this.SetSaveCheckResult);
        }

        /// <summary>
        /// Builds the form with a bill number to preselect. InitControl must run before
        /// InitProjectBillNo, because InitProjectBillNo reads the bill list that InitControl binds
        /// to gluProjectBillNo. dtMaster is replaced by an empty table here as in the other
        /// constructor.
        /// </summary>
        public FrmWMS_MaterialSowScan(string _ProjectBillNo)
        {
            isInit = true;
            InitializeComponent();
            objExpandBase = new FacBillExpand.FacExpandBase("Wms_ScanPublic", "Wms_ScanPublic", "LgcWMS");

            InitLanguage();

            InitControl();

            

            dtMaster = new DataTable();

            InitProjectBillNo(_ProjectBillNo);

            objBill = new FacBill.Fac_Bill_1Table(billModuleCode);
            if (objBill.PostBillCheck == null) objBill.PostBillCheck = new FacBill.Fac_Bill_Base.PostBillCheckData(this.SetSaveCheckResult);
        }

        /// <summary>
        /// Selects the given bill from the lookup list. The base-class IsShowWmsDialog flag is "0"
        /// while matching. It becomes "1" only when the bill is found and the flag has not turned
        /// "2". A missing bill or an empty list shows the ProBillNoISNoOperate message and leaves
        /// the flag at "0".
        /// </summary>
        private void InitProjectBillNo(string _ProjectBillNo)
        {
            IsShowWmsDialog = "0";
           DataTable dtProBill = (gluProjectBillNo.Properties.DataSource as DataView).Table;

           if (dtProBill != null && dtProBill.Rows.Count > 0)
           {
               // The bill number is placed inside quotes in a DataTable.Select filter, so it is
               // compared as text against BillNo.
               DataRow[] drArray = dtProBill.Select(" BillNo = '" + _ProjectBillNo + "' ");
               if (drArray.Length > 0)
               {
                   ((Control)gluProjectBillNo).Text = _ProjectBillNo;
                   SetProjectBillNo(drArray[0]);
                   if (IsShowWmsDialog == "2")
                   {
                       return;
                   }
               }
               else
               {
                   WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("ProBillNoISNoOperate"));
                   return;
               }
           }
           else
           {
               WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("ProBillNoISNoOperate"));
               return;
           }
            IsShowWmsDialog = "1";
        }


        #endregion

        #region 初始化
        /// <summary>
        /// Sets up the editors, grid formatting, event handlers and bill lookup. dtMaster is loaded
        /// and bound here, and the bill list is bound to gluProjectBillNo, which InitProjectBillNo
        /// and the bill KeyDown handler both read later.
        /// </summary>
        protected override void InitControl()
        {
            // Screens shorter than 768 pixels open the form maximised, and taller ones keep its
            // designed size.
            if (Screen.PrimaryScreen.Bounds.Height < 768)
            {
                this.WindowState = FormWindowState.Maximized;
            }
            else
            {
                this.WindowState = FormWindowState.Normal;
            }

            base.InitControl();
            // Quantity entry through BtnQty (F3) stays available only when the base-class
            // IsInputQty is set.
            if (!IsInputQty)
            {
                (BtnQty).Enabled = false;
            }

            txtBarCode.Properties.ReadOnly = false;
            IsSendWmsTabKey = true;

            // txtQty is read-only and skipped by Tab, so the quantity changes only through scans,
            // the F3 dialog or code.
            txtQty.Properties.ReadOnly = true;
            ((BaseEdit)txtQty).TabStop = false;
            lblMaterialinfo.Text = "";
            lblSowExpQty.Text = "";
            lblSowExpStorerCode.Text = "";
            //表单默认设置
            gvDetail.OptionsView.ColumnAutoWidth = false;
            gvDetail.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
            gvDetail.OptionsView.ShowGroupPanel = false;
            gvDetail.OptionsMenu.EnableColumnMenu = false;
             gvDetail.OptionsView.ShowFooter = true;
            gvDetail.OptionsNavigation.EnterMoveNextColumn = true;
            gvDetail.OptionsCustomization.AllowFilter = false;

            gvDetail.OptionsBehavior.Editable = false;

            // Handlers are attached with += here, so InitControl must run once per form, or each
            // key press and click would run its handler more than once.
            txtBarCode.KeyPress += new KeyPressEventHandler(txtBarCode_KeyPress);
            txtSowingStorerCode.KeyPress += new KeyPressEventHandler(txtSowingNo_KeyPress);
            txtQty.KeyPress += new KeyPressEventHandler(txtQty_KeyPress);
            BtnAddQty.Click += new EventHandler(BtnAddQty_Click);// add minus

            // Whole-number display for the four quantity columns, matching the "#0" format used in
            // the messages.
            gvcQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gvcQty.DisplayFormat.FormatString = "{0:n0}";

            gvcSowingQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gvcSowingQty.DisplayFormat.FormatString = "{0:n0}";

            gvcDifQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gvcDifQty.DisplayFormat.FormatString = "{0:n0}";

            gvcConfirmQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gvcConfirmQty.DisplayFormat.FormatString = "{0:n0}";

                HKControlSet.SetMaskProperty(txtQty, 0, 1, 0); // add minus
            // Binds the grid to the result of a load with empty bill, barcode and stock before any
            // bill is chosen.
            dtMaster = GetExecSowingdata("", "", "");
            grdDetail.DataSource = dtMaster.DefaultView;
            gvDetail.BestFitColumns();
            ((Control)txtQty).Text = "0";

            ((Control)pnlBottom).Visible = true;

            //初始化波次
            DataTable dtProject = WMS_ScanParam.GetProjectBill(this.billModuleCode, WMS_ScanParam.PersonnelID);
            // Fills the bill lookup from GetProjectBill for this module and the current personnel,
            // with BillNo and Remark columns. InitProjectBillNo and gluProjectBillNo_KeyDown later
            // read the lookup's data source as a DataView.
            FrmPublic.SetLookUpEdit(dtProject, "", gluProjectBillNo, "BillNo;Remark", "BillNo", "BillNo", false, ((Control)lblProjectNo).Text + ";" + FrmWMS_GetRes.GetInfo("Remark"), "100;80");
            gluProjectBillNo.CloseUp += new CloseUpEventHandler(gluProjectBillNo_CloseUp);
            gluProjectBillNo.KeyDown += new KeyEventHandler(gluProjectBillNo_KeyDown);

            BtnExpSow.Click += new EventHandler(BtnExpSow_Click);


            // Keeps the popup rows in data-source order.
            gluProjectBillNo.Properties.View.OptionsCustomization.AllowSort = false;


            //总计设置
            if (gvDetail.Columns["Qty"] != null)
            {
                // Footer totals for Qty, SowingQty, DifQty and ConfirmQty. Each total is set only
                // if its column exists in the grid.
                gvDetail.Columns["Qty"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                gvDetail.Columns["Qty"].SummaryItem.DisplayFormat = "{0:n0}";
            }
            if (gvDetail.Columns["SowingQty"] != null)
            {
                gvDetail.Columns["SowingQty"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                gvDetail.Columns["SowingQty"].SummaryItem.DisplayFormat = "{0:n0}";
            }
            if (gvDetail.Columns["DifQty"] != null)
            {
                gvDetail.Columns["DifQty"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                gvDetail.Columns["DifQty"].SummaryItem.DisplayFormat = "{0:n0}";
            }
            if (gvDetail.Columns["ConfirmQty"] != null)
            {
                gvDetail.Columns["ConfirmQty"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                gvDetail.Columns["ConfirmQty"].SummaryItem.DisplayFormat = "{0:n0}";
            }


            //事件注册
            grdDetail.Enter += new EventHandler(grdDetail_Enter);
        
            // The grid's Enter and Leave events toggle the base-class IsSendWmsTabKey flag while
            // the grid has focus.
            grdDetail.Leave += new EventHandler(grdDetail_Leave);
            BtnQty.Click += new EventHandler(BtnQty_Click);
            BtnSelMaterial.Click += new EventHandler(BtnSelMaterial_Click);
            
            
        }
        /// <summary>
        /// Loads captions from FrmWMS_GetRes resources for the title, labels, buttons and grid
        /// columns. It runs before InitControl, which reuses lblProjectNo's caption as a lookup
        /// column header.
        /// </summary>
        protected override void InitLanguage()
        {
            base.InitLanguage();

            this.Text = FrmWMS_GetRes.GetInfo("WMS_MaterialSowScan");

            ((Control)lblCaption).Text = FrmWMS_GetRes.GetInfo("WMS_MaterialSowScan");                 //播种

            ((Control)lblQty).Text = FrmWMS_GetRes.GetInfo("WMS_MaterialSowScan21");      //数量
            ((Control)lblSowingStorerCode).Text = FrmWMS_GetRes.GetInfo("WMS_MaterialSowScan5");     //实播储位
            ((Control)lblProjectNo).Text = FrmWMS_GetRes.GetInfo("WMS_MaterialRec1");
            ((Control)BtnOK).Text = FrmWMS_GetRes.GetInfo("WMS_MaterialSowScan24")+"(F12)";

            ((Control)BtnExpSow).Text = FrmWMS_GetRes.GetInfo("WMS_MaterialMeg7")+ "预播储位" + this.Text+"(F11)";//按预播储位播种


            // These resource captions replace the captions set by the designer.
            gvcMaterialCode.Caption = FrmWMS_GetRes.GetInfo("MaterialCode");
            gvcMaterialShortName.Caption = FrmWMS_GetRes.GetInfo("MaterialShortName");
            gvcSizeName.Caption = FrmWMS_GetRes.GetInfo("MaterialSizeCode");
            gvcQty.Caption = FrmWMS_GetRes.GetInfo("PreMaterialSowScanQty");
            gvcBarCode.Caption = FrmWMS_GetRes.GetInfo("MaterialBarCode");

            gvcSowingStorerCode.Caption = FrmWMS_GetRes.GetInfo("WMS_MaterialSowScan4");
            gvcSowingQty.Caption = FrmWMS_GetRes.GetInfo("WMS_MaterialSowScan11");
            gvcDifQty.Caption = FrmWMS_GetRes.GetInfo("WMS_MaterialSowScan10");
        }


        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            SetStatusText();
        }
        /// <summary>
        /// Focuses the bill lookup when no bill was preselected, and the barcode box otherwise. The
        /// second constructor therefore lands the operator directly on scanning.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (String.IsNullOrEmpty(((Control)gluProjectBillNo).Text.Trim()))
            {
                ((Control)gluProjectBillNo).Focus();
            }
            else
            {
                ((Control)txtBarCode).Focus();
            }
        }

        protected override void SetStatusText()
        {
            base.SetStatusText();
        }


        #endregion

        #region 验证数据
        /// <summary>
        /// Shows FrmWMS_ScanConfirm with the quantity from txtQty and returns true only when it
        /// closes with OK. A quantity that is not positive is shown as 0. type is passed through
        /// unchanged: 0 comes from buttons and Enter, and 1 from the automatic submit in
        /// CheckStorerIsCanConfirm. Returns false without asking when dtMaster is null or empty.
        /// </summary>
        private bool ConfirmData(int type)
        {
            ((Control)lblMessageBox).Text = "";

            if (dtMaster == null) return false;
            if (dtMaster.Rows.Count == 0) return false;

            decimal qty = 0;
            // Convert.ToDecimal needs numeric text in txtQty here.
            if (Convert.ToDecimal(((Control)txtQty).Text.Trim()) > 0)
            {
                qty = Convert.ToDecimal(((Control)txtQty).Text.Trim());
            }


            string strPrompt = FrmWMS_GetRes.GetInfo("WMS_MaterialSowScan23") + " : " + qty.ToString("#0");//播种数量

            FrmWMS_ScanConfirm frm = new FrmWMS_ScanConfirm(FrmWMS_GetRes.GetInfo("WMS_MaterialSowScan22"), strPrompt, type);  //播种确认
            PlayBeep();

            if (frm.ShowDialog() == DialogResult.OK)
            {
                return true;
            }
            return false;

        }


        #endregion
        #region 功能按钮
        // add minus
        #region 增加数量，减少数量
        private void BtnQty_Click(object sender, EventArgs e)
        {
            ((Control)lblMessageBox).Text = "";
            // Type 9 is the value that makes SetQtyKey open its quantity dialog.
            SetQtyKey(9);
        }

        private void BtnAddQty_Click(object sender, System.EventArgs e)
        {
            // Passes the current mode, so SetAddQty flips it.
            SetAddQty(IsAddQty);
        }

        /// <summary>
        /// Sets IsAddQty to the opposite of its argument, showing image 1 for add mode and image 0
        /// for subtract mode. Passing false therefore forces add mode, which is how SetBarCode
        /// resets the mode after each counted scan. Does nothing while dtMaster is null or empty.
        /// </summary>
        private void SetAddQty(bool _isAddQty)
        {
            if (dtMaster == null)
            {
                return;
            }
            if (dtMaster.Rows.Count == 0)
            {
                return;
            }
            ((Control)lblMessageBox).Text = "";
            if (_isAddQty)
            {
                IsAddQty = false;
                
                BtnAddQty.ImageIndex = 0;
                ((Control)BtnAddQty).Text = "(F5)";
            }
            else
            {
                IsAddQty = true;
               
                BtnAddQty.ImageIndex = 1;
                ((Control)BtnAddQty).Text = "(F5)";
            }
        }
        #endregion

        #region 选择货号
        private void BtnSelMaterial_Click(object sender, System.EventArgs e)
        {
            // Type 1 makes SetBarCode open the material lookup dialog instead of using the scanned
            // text.
            SetBarCode(1);
        }
        #endregion

        protected override  void BtnOK_Click(object sender, System.EventArgs e)
        {
            // F12 and Enter in the storer box both end here. Type 0 marks a manual confirmation.
            SowingOKClick(0);
        }
        /// <summary>
        /// Sows at the expected storer: it copies ExpSowingStorerCode into the storer box so that
        /// CheckSowingCode matches the current row, then submits.
        /// </summary>
        private void BtnExpSow_Click(object sender, System.EventArgs e)
        {
            ((Control)lblMessageBox).Text = "";
            ((Control)txtSowingStorerCode).Text = ExpSowingStorerCode;
            SowingOKClick(0);
        }
        #endregion

        #region 保存播种任务
        /// <summary>
        /// Fills one master row on objBill with a new log number from the company counter and with
        /// the current material, storers, bill, personnel and operator. Returns true only when
        /// objBill.SaveBill reports "0". In subtract mode the quantity is stored negated, so txtQty
        /// "3" becomes -3.
        /// </summary>
        private bool SaveBill()
        {
            objBill.InitBill(true);

            string strNewBillNo = FacPUB.Wordbook.GetMaxCodeByCompany(FacPUB.SysParam.Company, this.billModuleCode, 1, 10);
            objBill.MastTable.Rows[0]["CompanyID"] = FacPUB.SysParam.Company;
            
            objBill.MastTable.Rows[0]["LogID"] = strNewBillNo;
            objBill.MastTable.Rows[0]["BillTypeID"] = this.billModuleCode;
            objBill.MastTable.Rows[0]["StockID"] = WMS_ScanParam.StockID;
            objBill.MastTable.Rows[0]["MaterialID"] = this.MaterialID;
            objBill.MastTable.Rows[0]["MaterialCode"] = this.MaterialCode;
            objBill.MastTable.Rows[0]["MaterialShortName"] = this.MaterialShortName;
            objBill.MastTable.Rows[0]["UnitID"] = this.UnitID;
            objBill.MastTable.Rows[0]["SizeID"] = this.SizeID;
            objBill.MastTable.Rows[0]["BarCode"] = this.BarCode;
            if (IsAddQty)
            {
                objBill.MastTable.Rows[0]["Qty"] = ((Control)txtQty).Text.Trim();
            }
            else
            {
                objBill.MastTable.Rows[0]["Qty"] = -(Convert.ToDecimal(((Control)txtQty).Text.Trim()));
            }


            objBill.MastTable.Rows[0]["SowingID"] = this.SowingStorerID;
            objBill.MastTable.Rows[0]["SowingCode"] = ((Control)txtSowingStorerCode).Text.Trim();
            objBill.MastTable.Rows[0]["ExpSowingID"] = ExpSowingStorerID;
            objBill.MastTable.Rows[0]["ExpSowingCode"] = ExpSowingStorerCode;
            objBill.MastTable.Rows[0]["WaveBillNo"] = this.ProBillNo;
            objBill.MastTable.Rows[0]["PersonnelID"] = WMS_ScanParam.PersonnelID;
            objBill.MastTable.Rows[0]["Operator"] = FacPUB.SysParam.UserID;

            objBill.MastTable.Rows[0]["OperatorName"] = FacPUB.SysParam.UserName;
            objBill.MastTable.Rows[0]["ModifyDTM"] = FacPUB.SysParam.LongServerDate;

            if (objBill.SaveBill() == "0")
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Submits the current counts. The checks run in order: data present, bill entered, bill
        /// valid on the server, barcode equal to the remembered one, at least one row with
        /// ConfirmQty above zero, storer and quantity through CheckSowingCode, then the operator's
        /// confirmation. A failed check stops the submit.
        /// </summary>
        private void SowingOKClick(int type)
        {
            
            if (dtMaster == null)
            {
                return;
            }

            if (dtMaster.Rows.Count == 0)
            {
                return;
            }

            if (!CheckTextEmpty())
            {
                return;
            }

            //检查波次单号是否为空
            if (!CheckProjectBillNoIsExists())
            {
                return;
            }

            if (!CheckBarCode())
            {
                return;
            }

            //保存前检查数量有
            DataRow[] drArray = dtMaster.Select("ConfirmQty > 0");

            if (drArray.Length == 0)
            {
                WMS_ScanParam.ShowAndPlayAsterisk("", "没有播种的数量");
            }
            else
            {
                decimal cqty = Convert.ToDecimal(((Control)txtQty).Text.Trim());

                // Besides validating, CheckSowingCode moves ConfirmQty onto the row whose expected
                // storer equals the entered code. It must therefore run before the rows are copied
                // below.
                if (!CheckSowingCode(MaterialID, SizeID, ((Control)txtSowingStorerCode).Text.Trim(), cqty))
                {
                    return;
                }

                if (!ConfirmData(type))
                {
                    return;
                }

                
                // Works on a copy, so the storer and operator values stamped below never reach
                // dtMaster.
                DataTable dtTemp = dtMaster.Copy();
                dtTemp.DefaultView.RowFilter = "ConfirmQty > 0";

                foreach (DataRowView dr in dtTemp.DefaultView)
                {
                    // Every row with ConfirmQty above zero gets the same actual storer, operator
                    // and personnel, whichever material it belongs to.
                    dr["SowingStorerID"] = SowingStorerID;
                    dr["SowingStorerCode"] = SowingStorerCode;

                    dr["Operator"] = FacPUB.SysParam.UserID;
                    dr["PersonnelID"] = WMS_ScanParam.PersonnelID;
                    dr.EndEdit();
                }

                // AcceptChanges clears the row states left by the edits before the table is sent.
                dtTemp.AcceptChanges();

                if (dtTemp.DefaultView.Count == 0)
                {
                    WMS_ScanParam.ShowAndPlayAsterisk("", "没有播种的数量");
                }
                else
                {

                    // ToTable builds a new table holding only the rows that pass the filter, so
                    // SaveSowData receives just the pending counts.
                    SaveSowData(dtTemp.DefaultView.ToTable());
                    dtTemp.DefaultView.RowFilter = "";
                }
            }
           
        }
        /// <summary>
        /// Sends the pending rows in a new DataSet to WMS_MaterialSowTask. A reply table with
        /// columns is read as a message, and its first cell is shown. A reply table without columns
        /// shows a save failure. No reply, or a reply with no tables, counts as success. BtnOK is
        /// disabled during the call, and the finally block re-enables it, even on the early
        /// returns.
        /// </summary>
        private void SaveSowData(DataTable dtSum)
        {
            //保存数量
            if (dtSum != null && dtSum.Rows.Count > 0)
            {
                BtnOK.Enabled = false;
                try
                {
                    DataSet dsReturnData = new DataSet();
                    dsReturnData.Tables.Add(dtSum);
                    DataSet dsReturn = objExpandBase.ExecEspecialOperate2("WMS_MaterialSowTask", dsReturnData);
                   
                    if (dsReturn != null && dsReturn.Tables.Count > 0)
                    {
                        if (dsReturn.Tables[0].Columns.Count > 0)
                        {
                            WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, dsReturn.Tables[0].Rows[0][0].ToString());
                            return;
                        }
                        else
                        {
                            WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, "保存失败!");
                            return;
                        }
                    }
                }
                finally
                {
                    BtnOK.Enabled = true;
                }

                // ClearValue(1) empties BarCode before the reload, so the reload below is sent an
                // empty barcode together with the current bill and stock.
                ClearValue(1);
                dtMaster = GetExecSowingdata(ProBillNo, BarCode, WMS_ScanParam.StockID);
                grdDetail.DataSource = dtMaster.DefaultView;
                gvDetail.BestFitColumns();

                ((Control)txtBarCode).Focus();
            }
            
        }
        #endregion

        #region 货品条码事件
        /// <summary>
        /// Enter (character 13) in the barcode box processes the scan.
        /// </summary>
        private void txtBarCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                
                SetBarCode(0);
            }
        }

        /// <summary>
        /// Handles one scan or lookup pick. It reloads dtMaster when the barcode differs from the
        /// remembered BarCode and picks the row through SetSowingData. In auto mode it adds or
        /// removes one unit, validating with CheckSowingQty and writing through CallQtyData. After
        /// a successful count it resets to add mode and may submit on its own through
        /// CheckStorerIsCanConfirm.
        /// </summary>
        private void SetBarCode(int type)
        {
            ((Control)lblMessageBox).Text = "";
            if (!CheckTextEmpty())
            {
                return;
            }

            string _MaterialID = string.Empty;
            string _SizeID = string.Empty;
            // With type 1 the lookup dialog supplies the barcode text. Cancelling the dialog ends
            // the scan without changes.
            if (type == 1)
            {
                FrmWMS_LookupMaterial frm = new FrmWMS_LookupMaterial();
                try
                {
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        ((Control)txtBarCode).Text = frm.drResult["BarCode"].ToString();
                        _MaterialID = frm.drResult["MaterialID"].ToString();
                        _SizeID = frm.drResult["SizeID"].ToString();
                    }
                    else
                    {
                        return;
                    }
                }
                finally
                {
                    frm.Dispose();
                    frm = null;
                }
            }


            if (((Control)txtBarCode).Text.Trim() == string.Empty)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, ((Control)lblBarCode).Text + HKMsgInfo.GetResString(HKTipInfo.t_IsNotExistsInfo));
                ((Control)txtBarCode).Focus();
                return;
            }
            else
            {
                // A new barcode, compared ignoring case, forces a bill check and a reload.
                // Repeating the remembered barcode skips both and only counts again.
                if (BarCode.ToUpper() != ((Control)txtBarCode).Text.Trim().ToUpper())
                {
                    if (!CheckProjectBillNoIsExists())
                    {
                        return;
                    }
                    //自动设置数量
                    if (IsZDAddQty)
                    {
                        // Switching barcode while an unsaved count exists asks whether to keep
                        // counting the old one. Agreeing puts the old barcode back, reselects its
                        // row and moves to the storer box. For example, with BarCode A and txtQty
                        // 4, scanning B and answering yes shows A again and reloads nothing.
                        if (!String.IsNullOrEmpty(BarCode))
                        {
                            if (Common.ToDecimal(((Control)txtQty).Text.Trim()) > 0)
                            {
                                if (dtMaster != null && dtMaster.Rows.Count > 0)
                                {
                                    if (WMS_ScanParam.ShowAndPlayAsterisk(FrmWMS_GetRes.GetInfo("WMS_MaterialSowScan20"))) // 是否自动增加数量
                                    {
                                        ((Control)txtBarCode).Text = BarCode ;
                                        this.SetSowingData(((Control)txtBarCode).Text.Trim());
                                        ((Control)txtSowingStorerCode).Focus();
                                        ((BaseEdit)txtSowingStorerCode).SelectAll();
                                        return;
                                    }

                                }
                            }
                        }
                    }
                    ((Control)txtQty).Text = "0";
                    // Declining, or having no pending count, resets the quantity to 0 and loads
                    // the rows for the new barcode in this bill and stock.
                    dtMaster = GetExecSowingdata(ProBillNo, ((Control)txtBarCode).Text.Trim(),WMS_ScanParam.StockID);
                    grdDetail.DataSource = dtMaster == null ? null : dtMaster.DefaultView;
                    gvDetail.BestFitColumns();
                }

                // When no rows come back, the barcode is still stored in BarCode below. Scanning
                // it again does not reload until another barcode or ClearValue resets it.
                if (null == dtMaster || dtMaster.Rows.Count == 0)
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, ((Control)lblBarCode).Text + "["+((Control)txtBarCode).Text.Trim()+"]" + FrmWMS_GetRes.GetInfo("WMS_MaterialSowScan15"));
                    //自动设置数量
                    if (!IsZDAddQty)
                    {
                        ClearValue(1);
                    }
                    lblMaterialinfo.Text = "";
                    ((Control)txtBarCode).Focus();
                    ((BaseEdit)txtBarCode).SelectAll();
                    BarCode = ((Control)txtBarCode).Text.Trim();
                    return;
                }
                else
                {
                    
                    this.SetSowingData(((Control)txtBarCode).Text.Trim());
                   
                    // Auto count: each scan moves txtQty by one, in the direction set by IsAddQty.
                    if (IsZDAddQty)
                    {
                        //自动加数量
                        decimal qty = 0;

                        decimal qty1 = 1;
                        if (!String.IsNullOrEmpty(((Control)txtQty).Text))
                        {
                            qty = Convert.ToDecimal(((Control)txtQty).Text.Trim());
                        }

                        if (IsAddQty)
                        {
                            // Adding checks the new total against the rows of the current expected
                            // storer and against the server-side check, because a storer code is
                            // passed. Example: txtQty 2 on a row with Qty 10, SowingQty 4,
                            // ConfirmQty 2 and DifQty 4 gives a local limit of 4 + 2 = 6. The
                            // value 3 passes that limit, and CallQtyData then sets ConfirmQty 3
                            // and DifQty 3.
                            if (!CheckSowingQty(MaterialID, SizeID,ExpSowingStorerCode,qty + qty1))
                            {
                                ((Control)txtBarCode).Focus();
                                ((BaseEdit)txtBarCode).SelectAll();
                                return;
                            }

                            if (!CallQtyData(qty + qty1))
                            {
                                ((Control)txtBarCode).Focus();
                                ((BaseEdit)txtBarCode).SelectAll();
                                return;
                            }
                            ((Control)txtQty).Text = (qty + qty1).ToString();

                            
                        }
                        else
                        {
                            // Subtracting stops at zero, so nothing changes when txtQty is 0. No
                            // storer code is passed, so only the summed ConfirmQty of the material
                            // and size limits the new value.
                            if ((qty - qty1) >= 0) 
                            {
                                
                                if (!CheckSowingQty(MaterialID, SizeID,"", qty - qty1))
                                {
                                    return;
                                } 

                                ((Control)txtQty).Text = (qty - qty1).ToString();

                                if (!CallQtyData(qty - qty1))
                                {
                                    ((Control)txtBarCode).Focus();
                                    ((BaseEdit)txtBarCode).SelectAll();
                                    return;
                                }
                            }
                        }
                        // Passing false returns the mode to adding after every auto-counted scan,
                        // so a subtraction lasts for one scan only.
                        SetAddQty(false);
                        
                        ((Control)txtBarCode).Focus();
                        ((BaseEdit)txtBarCode).SelectAll();
                        PlayBeep();
                        // May submit on its own once the expected storer has no remaining
                        // difference.
                        this.CheckStorerIsCanConfirm();
                    }
                    else
                    {
                        ((Control)txtQty).Focus();
                        ((BaseEdit)txtQty).SelectAll();
                    }
                }
            }
        }


        /// <summary>
        /// Submits automatically when no row at the current expected storer still has DifQty above
        /// zero. It fills the storer box with that code and calls SowingOKClick with type 1. The
        /// filter covers every material at that storer, so an open difference on any of them holds
        /// the submit back. Example: one row with Qty 5, SowingQty 0 and ConfirmQty 5 gives DifQty
        /// 0 and triggers the submit.
        /// </summary>
        private void CheckStorerIsCanConfirm()
        {

            if (!String.IsNullOrEmpty(ExpSowingStorerID))
            {
                DataRow[] drArray = dtMaster.Select(" ExpSowingStorerID = '" + ExpSowingStorerID + "' and DifQty > 0  ");

                if (drArray.Length == 0)
                {
                    ((Control)txtSowingStorerCode).Text = ExpSowingStorerCode;
                    SowingOKClick(1);
                }

            }
            

        }


        /// <summary>
        /// 根据货号更新数量
        /// </summary>
        /// <param name="_Qty">修改了数量</param>
        private bool CallQtyData(decimal _Qty)
        {
            // Sets ConfirmQty on the first row matching the current material, size and expected
            // storer ID, then recomputes DifQty = Qty - ConfirmQty - SowingQty. Example: Qty 10,
            // SowingQty 4 and a new value of 3 give DifQty 3. Returns false only when dtMaster has
            // no rows. When no row matches, nothing changes and it still returns true.
            if (dtMaster.Rows.Count > 0)
            {
                decimal QTY = 0;
                decimal ConfirmQty = 0;
                decimal SowingQty = 0;
                decimal DifQty = 0;
                DataRow[] _drs = dtMaster.Select(" MaterialID = '" + MaterialID + "' and SizeID = '" + SizeID + "' and ExpSowingStorerID = '"+this.ExpSowingStorerID+"'");

                if (_drs.Length > 0)
                {
                    _drs[0]["ConfirmQty"] = _Qty;
                    QTY= Common.ToDecimal(_drs[0]["Qty"].ToString());
                    ConfirmQty = Common.ToDecimal(_drs[0]["ConfirmQty"].ToString());
                    SowingQty = Common.ToDecimal(_drs[0]["SowingQty"].ToString());
                    DifQty = QTY - ConfirmQty - SowingQty;
                    _drs[0]["DifQty"] = DifQty;
                    _drs[0].EndEdit();
                    // AcceptChanges commits the edit, so the row no longer carries a modified
                    // state.
                    dtMaster.AcceptChanges();

                }
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Chooses the row for a barcode and loads it through SetMaterialData. Rows with remaining
        /// work come first, through GetBarCode. Failing that, any row with the barcode is used.
        /// With neither, ClearValue(1) clears the material state.
        /// </summary>
        private void SetSowingData(string _BarCode)
        {
            if (dtMaster == null)
            {
                return;
            }

            if (dtMaster.Rows.Count == 0)
            {
                return;
            }


            DataRow[] drArray = GetBarCode(_BarCode);

            if (drArray.Length > 0)
            {
                SetMaterialData(drArray[0]);
                ((Control)txtBarCode).Focus();
                ((BaseEdit)txtBarCode).SelectAll();
            }
            else
            {
                // Fallback for a barcode whose rows have neither DifQty nor ConfirmQty above zero:
                // a plain Select match is loaded anyway.
                drArray = dtMaster.Select("  BarCode = '" + _BarCode + "' ");
                if (drArray.Length > 0) SetMaterialData(drArray[0]);
                ((Control)txtQty).Focus();
                ((BaseEdit)txtQty).SelectAll();

                if (drArray.Length > 0)
                {
                    SetMaterialData(drArray[0]);
                    ((Control)txtBarCode).Focus();
                    ((BaseEdit)txtBarCode).SelectAll();
                }
                else
                {
                    this.ClearValue(1);

                    ((Control)txtBarCode).Focus();
                }
                
            }

        }

        /// <summary>
        /// 获取满足条件的货号行 
        /// </summary>
        /// <param name="_BarCode"></param>
        /// <returns></returns>
        private DataRow[] GetBarCode(string _BarCode)
        {
            DataRow[] ret = null;  // BarCode
            // Keeps rows whose barcode equals the argument ignoring case and that still have
            // DifQty or ConfirmQty above zero. It orders them by expected storer code, then
            // material code, then size name, so SetSowingData takes the lowest storer code first.
            // Field<decimal?> requires the DifQty and ConfirmQty columns to be decimal typed.
            ret = dtMaster.AsEnumerable().Where(e => e.Field<string>("BarCode").ToUpper() == _BarCode.ToUpper() && (e.Field<decimal?>("DifQty") > 0 || e.Field<decimal?>("ConfirmQty") > 0)).OrderBy(e => e.Field<string>("ExpSowingStorerCode")).ThenBy(e => e.Field<string>("MaterialCode")).ThenBy(e => e.Field<string>("SizeName")).ToArray();
            return ret;
        }
        #endregion

        #region 播种数量
        /// <summary>
        /// Enter in txtQty only moves focus to the storer box. SowingOKClick reads the quantity
        /// later.
        /// </summary>
        private void txtQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                ((Control)lblMessageBox).Text = "";
                ((Control)txtSowingStorerCode).Focus();
                ((BaseEdit)txtSowingStorerCode).SelectAll();
            }
        }


        /// <summary>
        /// Sets the count from a dialog (type 9), and runs only when txtQty has text. The dialog
        /// value is validated with CheckSowingQty without a storer code and written through
        /// CallQtyData before txtQty shows it. Cancelling changes nothing, and a rejected value
        /// returns focus to txtQty.
        /// </summary>
        private void SetQtyKey(int type)
        {
            if (((Control)txtQty).Text.Trim() != string.Empty)
            {
                string strQty = string.Empty;

                if (type == 9)
                {

                    FrmWMS_MaterialStyleRecUnitQty frmQty = new FrmWMS_MaterialStyleRecUnitQty("录入数量", ((Control)lblQty).Text.Trim(), "0");     //收货单位数量
                    if (frmQty.ShowDialog() == DialogResult.OK)
                    {
                        strQty = frmQty.SelBoxUnitQty.ToString();
                    }
                    else
                    {
                        return;
                    }
                }

                // In add mode the value may not exceed DifQty + ConfirmQty summed over the
                // material and size. In subtract mode it may not exceed the summed ConfirmQty.
                decimal qty = Common.ToDecimal(strQty);

                if (CheckSowingQty(MaterialID, SizeID,"", qty))
                {
                    if (CallQtyData(qty))
                    {
                        ((Control)txtQty).Text = strQty;
                        ((Control)txtSowingStorerCode).Focus();
                        ((BaseEdit)txtSowingStorerCode).SelectAll();
                        PlayBeep();
                    }
                }
                else
                {
                    ((Control)txtQty).Focus();
                    ((BaseEdit)txtQty).SelectAll();
                }
            }
        }
        #endregion

        #region 备货储位
        /// <summary>
        /// Enter in the storer box submits when both the storer code and the quantity are filled
        /// in. Otherwise it reports whichever field is empty.
        /// </summary>
        private void txtSowingNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                ((Control)lblMessageBox).Text = "";

                if (((Control)txtSowingStorerCode).Text.Trim() != string.Empty)
                {
                    if (((Control)txtQty).Text.Trim() == string.Empty)
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, ((Control)lblQty).Text + HKMsgInfo.GetResString(HKTipInfo.t_IsNotExistsInfo));
                        return;
                    }

                    decimal qty = Convert.ToDecimal(((Control)txtQty).Text.Trim());

                    BtnOK_Click(sender, e);
                }
                else
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, ((Control)lblSowingStorerCode).Text + HKMsgInfo.GetResString(HKTipInfo.t_IsNotExistsInfo));

                }
            }
        }
        #endregion

        #region 设置货品条码/货号信息
        /// <summary>
        /// Copies the row's material, size, unit, barcode and expected storer into the form fields
        /// and labels, then focuses the matching grid row. The expected quantity shown is DifQty +
        /// ConfirmQty, so 4 + 2 shows 6.
        /// </summary>
        private void SetMaterialData(DataRow dr)
        {
            MaterialCode = dr["MaterialCode"].ToString();
            MaterialID = dr["MaterialID"].ToString();
            MaterialShortName = dr["MaterialShortName"].ToString();
            SizeID = dr["SizeID"].ToString();
            SizeName = dr["SizeName"].ToString();
            UnitID = dr["UnitID"].ToString();
            BarCode = dr["BarCode"].ToString();

            ExpSowingStorerID = dr["ExpSowingStorerID"].ToString();
            ExpSowingStorerCode = dr["ExpSowingStorerCode"].ToString();

            lblSowExpQty.Text = "(预播数量：" + (Common.ToDecimal(dr["DifQty"].ToString()) + Common.ToDecimal(dr["ConfirmQty"].ToString())).ToString("#0") + ")";
            lblMaterialinfo.Text = FrmWMS_GetRes.GetInfo("MaterialCode") + ": " + MaterialCode + "  " + SizeName + "  " + MaterialShortName;

            lblSowExpStorerCode.Text = "(预播储位：" + ExpSowingStorerCode + ")";

            LocateMaterialID(MaterialID, SizeID, ExpSowingStorerCode);
            ((Control)txtSowingStorerCode).Focus();
        }
        #endregion

        #region ClearValue
        /// <summary>
        /// Clears the selected material, the expected storer, the storer box and the quantity,
        /// which goes back to "0" and read-only. Type 0 also unbinds the grid and clears the bill.
        /// Type 1 clears the barcode and BarCode, which forces the next scan to reload. Any other
        /// type only moves focus to txtQty.
        /// </summary>
        private void ClearValue(int type)
        {
            lblMaterialinfo.Text = "";
            lblSowExpStorerCode.Text = "";
            ((Control)txtSowingStorerCode).Text = "";
            MaterialCode = "";
            MaterialID = "";
            MaterialShortName = "";
            SizeID = "";
            SizeName = "";
            UnitID = "";
            ExpSowingStorerCode = "";
            ExpSowingStorerID = "";
            txtQty.Properties.ReadOnly = true;
            ((BaseEdit)txtQty).TabStop = false;
            lblSowExpQty.Text = "";
            ((Control)txtQty).Text = "0";
            if (type == 0)
            {
                grdDetail.DataSource = null;
                gvDetail.BestFitColumns();
                ProBillNo = "";
                ((Control)gluProjectBillNo).Text = "";
                ((Control)gluProjectBillNo).Focus();
            }
            else if (type == 1)
            {
                BarCode = "";
                ((Control)txtBarCode).Text = "";
                ((Control)txtBarCode).Focus();
            }
            else
            {
                ((Control)txtQty).Focus();
                ((BaseEdit)txtQty).SelectAll();
            }
        }

        /// <summary>
        /// Resets the form. dtMaster is reloaded with empty arguments and bound, but ClearValue(0)
        /// then unbinds the grid, so the grid ends empty. Focus ends in the barcode box, because
        /// that is the last Focus call.
        /// </summary>
        protected override void ClearAllData()
        {
            dtMaster = GetExecSowingdata("", "", "");
            grdDetail.DataSource = dtMaster.DefaultView;
            gvDetail.BestFitColumns();

            this.ClearValue(0);

            ProBillNo = "";
            ((Control)gluProjectBillNo).Text = "";
            ((Control)gluProjectBillNo).Focus();

            BarCode = "";
            ((Control)txtBarCode).Text = "";
            ((Control)txtBarCode).Focus();
        }
        #endregion

        #region LocateMaterialID 定位货号
        /// <summary>
        /// Focuses and selects the first view row matching material and size, and also the expected
        /// storer code when one is given. The DefaultView index is used as the grid row handle,
        /// which lines up only while the grid shows rows in the view's order.
        /// </summary>
        private void LocateMaterialID(string _materialID, string _sizeID,string _SowingStorerCode)
        {
            for (int i = 0; i < dtMaster.DefaultView.Count; i++)
            {
                if (_SowingStorerCode == string.Empty)
                {
                    if (dtMaster.DefaultView[i]["MaterialID"].ToString() == _materialID && dtMaster.DefaultView[i]["SizeID"].ToString() == _sizeID)
                    {
                        gvDetail.FocusedRowHandle = i;
                        gvDetail.SelectRow(i);
                        return;
                    }
                }
                else
                {
                    if (dtMaster.DefaultView[i]["MaterialID"].ToString() == _materialID && dtMaster.DefaultView[i]["SizeID"].ToString() == _sizeID && dtMaster.DefaultView[i]["ExpSowingStorerCode"].ToString() == _SowingStorerCode)
                    {
                        gvDetail.FocusedRowHandle = i;
                        gvDetail.SelectRow(i);
                        return;
                    }
                }

            }
        }
        #endregion

        #region 业务处理

        /// <summary>
        /// 保存成功检查
        /// </summary>
        /// <param name="returnDataSet">返回数据集</param>
        /// <param name="stateValue">详细说明</param>
        protected void SetSaveCheckResult(DataSet returnDataSet, ref string stateValue)
        {

            // Result handler for objBill saves. A missing data set or an empty first table sets
            // stateValue to "0". Any rows set it to "-1", and a one-column table also shows its
            // first cell as the message.
            if (returnDataSet == null || returnDataSet.Tables[0].Rows.Count == 0)
            {
                stateValue = "0";
            }
            else if (returnDataSet.Tables[0].Columns.Count == 1)
            {
                stateValue = "-1";
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, returnDataSet.Tables[0].Rows[0][0].ToString());
            }
            else
                stateValue = "-1";
        }

        /// <summary>
        /// 检查是否为空
        /// </summary>
        /// <returns></returns>
        private bool CheckTextEmpty()
        {
            //检查波次单号是否为空
            if (((Control)gluProjectBillNo).Text.Trim() == string.Empty)
            {
                // Only checks that the bill box has text. CheckProjectBillNoIsExists checks
                // whether the bill exists.
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, ((Control)lblProjectNo).Text + HKMsgInfo.GetResString(HKTipInfo.t_IsNotExistsInfo));
                return false;
            }

            return true;
         
        }

        /// <summary>
        /// 检查波次是否存在
        /// </summary>
        /// <returns></returns>
        private bool CheckProjectBillNoIsExists()
        {
            // Asks WMS_ScanParam whether the typed bill exists for sowing. On failure the bill box
            // is focused and emptied.
            if (!WMS_ScanParam.CheckProjectBillIsExists(((Control)gluProjectBillNo).Text.Trim(), ((Control)lblProjectNo).Text.Trim(), "Sowing"))
            {
                ((Control)gluProjectBillNo).Focus();
                ((BaseEdit)gluProjectBillNo).SelectAll();
                ((Control)gluProjectBillNo).Text = "";
                return false;
            }
            return true;
        }

        private bool CheckBarCode()
        {
            // Requires a barcode that equals the remembered BarCode, ignoring case, and has loaded
            // rows. A submit therefore always refers to the barcode whose rows dtMaster holds.
            if (((Control)txtBarCode).Text.Trim() == string.Empty)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, ((Control)lblBarCode).Text + HKMsgInfo.GetResString(HKTipInfo.t_IsNotExistsInfo));
                ((Control)txtBarCode).Focus();
                ((BaseEdit)txtBarCode).SelectAll();
                return false;
            }


            // A mismatch means the text was changed without a scan being processed.
            if (((Control)txtBarCode).Text.Trim().ToUpper() != BarCode.ToUpper())
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, String.Format(FrmWMS_GetRes.GetInfo("Wms_MaterialShow2"), ((Control)lblBarCode).Text.Trim()));
                ((Control)txtBarCode).Focus();
                ((BaseEdit)txtBarCode).SelectAll();
                return false;
            }

            if (null == dtMaster || dtMaster.Rows.Count == 0)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, ((Control)lblBarCode).Text + "[" + BarCode + "]" + FrmWMS_GetRes.GetInfo("WMS_MaterialSowScan15"));
                ((Control)txtBarCode).Focus();
                ((BaseEdit)txtBarCode).SelectAll();
                return false;
            }

            return true;
        }


        #region 检查播种数量
        /// <summary>
        /// Validates a new count for a material and size, optionally limited to one expected
        /// storer. In add mode the limit is DifQty + ConfirmQty summed over the matching rows,
        /// skipping rows whose DifQty is empty. Because DifQty = Qty - ConfirmQty - SowingQty, this
        /// limit equals Qty - SowingQty. In subtract mode the limit is the summed ConfirmQty. A
        /// zero limit or a larger value shows a message and returns false. When no rows match, it
        /// returns false without a message.
        /// </summary>
        private bool CheckSowingQty(string _materialID, string _sizeID, string _sowingStorerCode, decimal _qty)
        {
            if (null == dtMaster || dtMaster.Rows.Count == 0)
            {
                return false;
            }

            DataRow[] drs = null;
            if (string.IsNullOrEmpty(_sowingStorerCode))
            {
                drs = dtMaster.Select(" MaterialID = '" + _materialID + "' and SizeID = '" + _sizeID + "' ");
            }
            else
            {
                drs = dtMaster.Select(" MaterialID = '" + _materialID + "' and SizeID = '" + _sizeID + "' and ExpSowingStorerCode ='" + _sowingStorerCode + "'");
            
            }

            if (drs.Length > 0)
            {
                decimal sumDifQty = 0;

                if (IsAddQty)
                {
                    sumDifQty = 0;
                    foreach (DataRow dr in drs)
                    {
                        if (dr["DifQty"].ToString() != string.Empty)
                        {
                            // Example: rows with (DifQty 3, ConfirmQty 2) and (DifQty 1,
                            // ConfirmQty 0) give a limit of 6, so 7 is rejected and 6 passes.
                            sumDifQty += +Common.ToDecimal(dr["DifQty"].ToString()) + Common.ToDecimal(dr["ConfirmQty"].ToString());
                        }
                    }

                    if (sumDifQty == 0)
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("WMS_MaterialSowScan13"));
                        return false;
                    }

                    if (_qty > sumDifQty)
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, ((Control)lblQty).Text + HKMsgInfo.GetResString(HKTipInfo.t_CannotExtendMaxNum) + sumDifQty.ToString("#0") + "!");

                        return false;
                    }
                }
                else
                {
                    sumDifQty = 0;
                    foreach (DataRow dr in drs)
                    {
                        sumDifQty = sumDifQty + Common.ToDecimal(dr["ConfirmQty"].ToString());
                    }

                    if (sumDifQty == 0)
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("WMS_MaterialSowScan14"));

                        return false;
                    }

                    if (_qty > sumDifQty)
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, ((Control)lblQty).Text + HKMsgInfo.GetResString(HKTipInfo.t_CannotExtendMaxNum) + sumDifQty.ToString("#0") + "!");

                        return false;
                    }
                }

            }
            else
            {
                return false;
            }


            //检查是否超过拣货数量
            if (!string.IsNullOrEmpty(_sowingStorerCode))
            {
                //查询拣货数量
                decimal maxQty = 0;
                decimal isUsrPickNum = 0;  //选择的拣货数量
                decimal isUsrNum = 0;

                // With a storer code, CheckMaterialBarCodeSowingQty also validates the quantity
                // for this bill, material, size and storer. maxQty, isUsrNum and isUsrPickNum only
                // choose which message to show when it fails, and every failure returns false.
                string storerID = WMS_ScanParam.GetStorerID(_sowingStorerCode, WMS_ScanParam.StockID);

                if (!WMS_ScanParam.CheckMaterialBarCodeSowingQty(ProBillNo,_materialID,_sizeID,storerID,_qty,IsAddQty,out maxQty,out isUsrNum,out isUsrPickNum))
                {
                    if (IsAddQty)
                    {
                        // Add mode messages: maxQty 0 gives WMS_MaterialSowScan13, and isUsrNum 0
                        // gives WMS_MaterialSowScan25. A value above isUsrNum names isUsrNum as
                        // the limit; otherwise maxQty is named.
                        if (maxQty == 0)
                        {
                            WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("WMS_MaterialSowScan13"));

                            return false;
                        }

                        if (isUsrNum == 0)
                        {
                            WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("WMS_MaterialSowScan25"));

                            return false;
                        }

                        if (_qty > isUsrNum)
                        {
                            WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, ((Control)lblQty).Text + HKMsgInfo.GetResString(HKTipInfo.t_CannotExtendMaxNum) + "拣货数量["+isUsrNum.ToString("#0") + "]!");

                            return false;
                        }

                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, ((Control)lblQty).Text + HKMsgInfo.GetResString(HKTipInfo.t_CannotExtendMaxNum) + maxQty.ToString("#0") + "!");

                        return false;

                    }
                    else
                    {
                        // Subtract mode messages: maxQty 0 with isUsrPickNum above zero gives
                        // WMS_MaterialSowScan19, and maxQty 0 alone gives WMS_MaterialSowScan14.
                        // Otherwise maxQty is named as the limit.
                        if (maxQty == 0 && isUsrPickNum > 0)
                        {
                            WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("WMS_MaterialSowScan19"));

                            return false;
                        }


                        if (maxQty == 0)
                        {
                            WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("WMS_MaterialSowScan14"));

                            return false;
                        }

                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, ((Control)lblQty).Text + HKMsgInfo.GetResString(HKTipInfo.t_CannotExtendMaxNum) + maxQty.ToString("#0") + "!");

                        return false;
                    }

                }
            }
            return true;
        }
        #endregion
        #region 检查储位号
        /// <summary>
        /// Validates the entered storer code and moves the pending count onto the row expected
        /// there. GetStoreCodeData must return a row for the code in the current stock, with
        /// AllowUsed neither empty nor "False" and StorerKind equal to strUseSelectState. The code
        /// must also be the expected storer of a row for the current material and size. On success
        /// it records SowingStorerID and the upper-cased SowingStorerCode.
        /// </summary>
        private bool CheckSowingCode(string _materialID, string _sizeID, string _sowingStorerCode, decimal _qty)
        {
            if (null == dtMaster || dtMaster.Rows.Count == 0)
            {
                ((Control)txtSowingStorerCode).Focus();
                ((BaseEdit)txtSowingStorerCode).SelectAll();
                return false;
            }

            if (_sowingStorerCode == string.Empty)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, ((Control)lblSowingStorerCode).Text + HKMsgInfo.GetResString(HKTipInfo.t_IsNotExistsInfo));
                ((Control)txtSowingStorerCode).Focus();
                ((BaseEdit)txtSowingStorerCode).SelectAll();

                return false;
            }
            //检查储位是否存在
            DataTable dtData = WMS_ScanParam.GetStoreCodeData(_sowingStorerCode, WMS_ScanParam.StockID);
            // Only the first returned storer row is checked.
            if (dtData.Rows.Count > 0)
            {
                //检查是否允许使用
                if (String.IsNullOrEmpty(dtData.Rows[0]["AllowUsed"].ToString()))
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, ((Control)lblSowingStorerCode).Text + "[" + _sowingStorerCode + "]" + FrmWMS_GetRes.GetInfo("IsNotAllowUsed"));
                    return false;
                }
                else
                {
                    if (dtData.Rows[0]["AllowUsed"].ToString() == "False")
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, ((Control)lblSowingStorerCode).Text + "[" + _sowingStorerCode + "]" + FrmWMS_GetRes.GetInfo("IsNotAllowUsed"));
                        return false;
                    }
                }
                //检查储位种类是否为3
                if (String.IsNullOrEmpty(dtData.Rows[0]["StorerKind"].ToString()))
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, ((Control)lblSowingStorerCode).Text + "[" + _sowingStorerCode + "]" + FrmWMS_GetRes.GetInfo("WMS_MaterialSowScan17"));
                    return false;
                }
                else
                {
                    if (dtData.Rows[0]["StorerKind"].ToString() != strUseSelectState)
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, ((Control)lblSowingStorerCode).Text + "[" + _sowingStorerCode + "]" + FrmWMS_GetRes.GetInfo("WMS_MaterialSowScan17"));
                        return false;
                    }
                }

                string _SowingStorerID = dtData.Rows[0]["StorerID"].ToString();

                //检查是否存在
                DataRow[] drs = dtMaster.Select(" MaterialID = '" + _materialID + "' and SizeID = '" + _sizeID + "' and ExpSowingStorerCode = '" + _sowingStorerCode + "' ");
                if (drs.Length > 0)
                {
                    // The quantity is checked against this storer's rows and the server check. The
                    // server then confirms that the storer is not finished for this bill.
                    if (!CheckSowingQty(_materialID, _sizeID,_sowingStorerCode,_qty))
                    {
                        ((Control)txtQty).Focus();
                        ((BaseEdit)txtQty).SelectAll();
                        return false;
                    }

                    if (!WMS_ScanParam.CheckProjectSowingNoIsFinished(this.ProBillNo,_SowingStorerID, true))
                    {
                        ((Control)txtSowingStorerCode).Focus();
                        ((BaseEdit)txtSowingStorerCode).SelectAll();
                        return false;
                    }

                    // The count moves: the row for the previous expected storer is zeroed first,
                    // then the matched row gets the quantity, so a row that is both ends with the
                    // quantity. Example: with 3 counted against storer A, entering B sets A's
                    // ConfirmQty to 0 and B's to 3.
                    DataRow[] _drs = dtMaster.Select(" MaterialID = '" + _materialID + "' and SizeID = '" + _sizeID + "' and ExpSowingStorerID = '" + this.ExpSowingStorerID +
                        "' and ConfirmQty > 0");

                    if (_drs.Length > 0)
                    {
                        _drs[0]["ConfirmQty"] = 0;
                        _drs[0].EndEdit();
                        dtMaster.AcceptChanges();
                    }


                    // ExpSowingStorerID and ExpSowingStorerCode now point at the entered storer's
                    // row, so later CallQtyData calls edit that row.
                    ExpSowingStorerID = drs[0]["ExpSowingStorerID"].ToString();
                    ExpSowingStorerCode = drs[0]["ExpSowingStorerCode"].ToString();
                    drs[0]["ConfirmQty"] = _qty;
                    drs[0].EndEdit();
                    dtMaster.AcceptChanges();
                    lblSowExpStorerCode.Text = "(预播储位：" + ExpSowingStorerCode + ")";
                    LocateMaterialID(_materialID, _sizeID, ExpSowingStorerCode);


                }
                else
                {
                    // A storer that is not an expected storer for this material and size is
                    // refused.
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, ((Control)lblSowingStorerCode).Text + FrmWMS_GetRes.GetInfo("WMSChekIsSame") + "预播储位");
                    ((Control)txtSowingStorerCode).Focus();
                    ((BaseEdit)txtSowingStorerCode).SelectAll();
                    return false;
                }
                 SowingStorerID  = _SowingStorerID;
                SowingStorerCode = _sowingStorerCode.ToUpper();
            }
            else
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, ((Control)lblSowingStorerCode).Text + "[" + _sowingStorerCode + "]" + FrmWMS_GetRes.GetInfo("IsNotExists"));
                return false;
            }

            return true;
        }
        #endregion

        #endregion

        #region 波次
        /// <summary>
        /// Enter in the bill box validates the bill and switches to it. Entering the same bill as
        /// ProBillNo keeps the current state. A bill that passes the server check but is missing
        /// from the lookup list is cleared with ClearValue(0), and a message is shown.
        /// </summary>
        private void gluProjectBillNo_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Return)
            {
                ((Control)lblMessageBox).Text = "";
                //检查波次单号是否为空
                if (!CheckTextEmpty())
                {
                    ((Control)gluProjectBillNo).Focus();
                    return;
                }

                //检查波次号是否存在 未完成缺少检查是否允许分配
                if (!CheckProjectBillNoIsExists())
                {
                    return;
                }
                DataRow[] drBill = (gluProjectBillNo.Properties.DataSource as DataView).Table.Select(" BillNo = '" + WMS_ScanParam.SF(((Control)gluProjectBillNo).Text.Trim()) + "' ");
                if (drBill.Length > 0 && drBill[0]["BillNo"].ToString() != ProBillNo)
                {
                    SetProjectBillNo(drBill[0]);
                }
                else if (drBill.Length == 0)
                {
                    ClearValue(0);
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("ProBillNoISNoOperate"));
                }
            }
        }

        /// <summary>
        /// Applies a bill picked from the dropdown, ignoring Cancel, Immediate and ButtonClick
        /// closes. Unlike the Enter path, picking the bill already in use still resets the form
        /// through SetProjectBillNo.
        /// </summary>
        private void gluProjectBillNo_CloseUp(object sender, CloseUpEventArgs e)
        {

            ((Control)lblMessageBox).Text = "";
            if (e.CloseMode == PopupCloseMode.Cancel
                   || e.CloseMode == PopupCloseMode.Immediate
                   || e.CloseMode == PopupCloseMode.ButtonClick) return;

            if (e != null && e.Value != null && e.Value.ToString() != string.Empty)
            {
                GridLookUpEdit glueStorer = sender as GridLookUpEdit;
                // GetIndexByKeyValue returns the data-source index, and GetRowHandle turns it into
                // the view's row handle before the row is read.
                int Index = glueStorer.Properties.View.GetRowHandle(glueStorer.Properties.GetIndexByKeyValue(e.Value));
                DataRow drProject = glueStorer.Properties.View.GetDataRow(Index);
                if (drProject != null)
                {
                    SetProjectBillNo(drProject);
                }
            }
        }

        /// <summary>
        /// Switches to a bill. ClearValue(0) wipes the material state and unbinds the grid, then
        /// ProBillNo is set and BarCode emptied so that the next scan reloads dtMaster for this
        /// bill.
        /// </summary>
        private void SetProjectBillNo(DataRow dr)
        {
            if (dr != null)
            {
                ClearValue(0);

                ProBillNo = dr["BillNo"].ToString();
                ((Control)gluProjectBillNo).Text = ProBillNo;
                BarCode = "";
                ((Control)txtBarCode).Focus();
            }
        }
        #endregion

        #region 获取数据源

        /// <summary>
        /// Loads sowing rows through WMS_GetMaterialSowingData, passing company, bill, barcode,
        /// stock, personnel and a fixed "0". Returns the table only when exactly one table comes
        /// back, and null otherwise. SetBarCode and CheckBarCode handle the null case.
        /// </summary>
        private DataTable GetExecSowingdata(string _ProBillNo,string _BarCode,string _StockID)
        {
            DataTable dtData = null;
            //查询获取数据
            DataSet dsReturn = objExpandBase.ExecEspecialOperate2("WMS_GetMaterialSowingData", new string[] {FacPUB.SysParam.Company,_ProBillNo,_BarCode,_StockID
                    ,WMS_ScanParam.PersonnelID,"0"});
            if (dsReturn != null && dsReturn.Tables.Count == 1)
            {
                dtData = dsReturn.Tables[0];
                return dtData;
            }
            return null;
        }

        #endregion



        #region  重载
        /// <summary>
        /// Maps function keys after the base handler runs. F3 opens the quantity dialog, F4 goes to
        /// the bill box, F5 toggles add and subtract, F6 opens the material lookup, F7 goes to the
        /// barcode box, F8 to the quantity box and F9 to the storer box. F11 sows at the expected
        /// storer and F12 submits. Buttons fire only while enabled and visible, and F1 and F10 do
        /// nothing here.
        /// </summary>
        protected override void Form_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            base.Form_KeyDown(sender, e);
            switch (e.KeyCode)
            {
                case Keys.F1:
                    break;
                case Keys.F3:
                    if ((BtnQty).Enabled == true && (BtnQty).Visible == true)
                    {
                        BtnQty_Click(BtnQty, e);
                    }
                    break;
                case Keys.F4:
                    ((Control)gluProjectBillNo).Focus();
                    break;
                case Keys.F5:
                    if ((BtnAddQty).Enabled == true && (BtnAddQty).Visible == true)
                    {
                        BtnAddQty_Click(BtnAddQty, e);
                    }
                    break;
                case Keys.F6:
                    if ((BtnSelMaterial).Enabled == true && (BtnSelMaterial).Visible == true)
                    {
                        BtnSelMaterial_Click(BtnSelMaterial, e);
                    }
                    break;
                case Keys.F7:
                    ((Control)txtBarCode).Focus();
                    break;
                case Keys.F8:
                    ((Control)txtQty).Focus();
                    ((BaseEdit)txtQty).SelectAll();
                    break;

                case Keys.F9:
                    ((Control)txtSowingStorerCode).Focus();
                    break;
                case Keys.F10:
                    break;
                case Keys.F11:
                    if ((BtnExpSow).Enabled == true && (BtnExpSow).Visible == true)
                    {
                        BtnExpSow_Click(BtnExpSow, e);
                    }
                    break;
                case Keys.F12:
                    if ((BtnOK).Enabled == true && (BtnOK).Visible == true)
                    {
                        BtnOK_Click(BtnOK, e);
                    }
                    break;

            }
        }

        #endregion

        /// <summary>
        /// Restores the base-class IsSendWmsTabKey flag once the grid loses focus.
        /// </summary>
        private void grdDetail_Leave(object sender, EventArgs e)
        {
            IsSendWmsTabKey = true;
        }

        /// <summary>
        /// Clears IsSendWmsTabKey while the grid has focus.
        /// </summary>
        private void grdDetail_Enter(object sender, EventArgs e)
        {
            IsSendWmsTabKey = false;
        }

        /// <summary>
        /// 分派组人员
        /// </summary>
        protected override void BtnSelPersGroup_Click(object sender, System.EventArgs e)
        {
            //检查波次单号是否为空
            if (((Control)gluProjectBillNo).Text.Trim() == string.Empty)
            {
                // Assignment needs a bill. An empty box is reported here, and
                // CheckProjectBillNoIsExists refuses an unknown bill before the dialog opens for
                // ProBillNo.
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, ((Control)lblProjectNo).Text + HKMsgInfo.GetResString(HKTipInfo.t_IsNotExistsInfo));
                ((Control)gluProjectBillNo).Focus();
                return;
            }

            //检查波次号是否存在 未完成缺少检查是否允许分配
            if (!CheckProjectBillNoIsExists())
            {
                ((Control)gluProjectBillNo).Focus();
                return;
            }

            //人员分配
            FrmWMS_SelPersGroup frm = new FrmWMS_SelPersGroup(ProBillNo, "", "", "3", ((Control)lblCaption).Text, false, "0");
            if (frm.ShowDialog() == DialogResult.OK)
            {
            }
        }

        /// <summary>
        /// Disposes the designer components before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计代码
        private IContainer components = null;

        /// <summary>
        /// Designer layout: creates the grid with its nine columns, the bill lookup, the barcode,
        /// quantity and storer editors and the buttons. It places them in two scrollable panels
        /// docked above and below the grid.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWMS_MaterialSowScan));
            this.grdDetail = new DevExpress.XtraGrid.GridControl();
            this.gvDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gvcMaterialCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcMaterialShortName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSizeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcBarCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcConfirmQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSowingQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcDifQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSowingStorerCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xtraScrollableControl2 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.BtnSelMaterial = new DevExpress.XtraEditors.SimpleButton();
            this.gluProjectBillNo = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lblProjectNo = new DevExpress.XtraEditors.LabelControl();
            this.txtBarCode = new DevExpress.XtraEditors.TextEdit();
            this.lblBarCode = new DevExpress.XtraEditors.LabelControl();
            this.lblMaterialinfo = new DevExpress.XtraEditors.LabelControl();
            this.xtraScrollableControl3 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.lblSowExpStorerCode = new DevExpress.XtraEditors.LabelControl();
            this.lblSowExpQty = new DevExpress.XtraEditors.LabelControl();
            this.BtnQty = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lblQty = new DevExpress.XtraEditors.LabelControl();
            this.txtQty = new DevExpress.XtraEditors.TextEdit();
            this.BtnAddQty = new DevExpress.XtraEditors.SimpleButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.BtnExpSow = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.lblSowingStorerCode = new DevExpress.XtraEditors.LabelControl();
            this.txtSowingStorerCode = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).BeginInit();
            this.pnlTop.SuspendLayout();
            this.pnlMaster.SuspendLayout();
            this.pnlStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).BeginInit();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).BeginInit();
            this.xtraScrollableControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gluProjectBillNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarCode.Properties)).BeginInit();
            this.xtraScrollableControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtQty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSowingStorerCode.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Size = new System.Drawing.Size(814, 45);
            this.pnlTop.TabIndex = 0;
            // 
            // lblCaption
            // 
            this.lblCaption.Appearance.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Appearance.Options.UseFont = true;
            this.lblCaption.Text = "播种";
            // 
            // pnlMaster
            // 
            this.pnlMaster.Controls.Add(this.grdDetail);
            this.pnlMaster.Controls.Add(this.xtraScrollableControl2);
            this.pnlMaster.Controls.Add(this.xtraScrollableControl3);
            this.pnlMaster.Size = new System.Drawing.Size(814, 441);
            this.pnlMaster.TabIndex = 1;
            this.pnlMaster.TabStop = false;
            // 
            // pnlStatus
            // 
            this.pnlStatus.Appearance.BackColor = System.Drawing.Color.RoyalBlue;
            this.pnlStatus.Appearance.Options.UseBackColor = true;
            this.pnlStatus.Location = new System.Drawing.Point(0, 531);
            this.pnlStatus.Size = new System.Drawing.Size(814, 23);
            this.pnlStatus.TabIndex = 3;
            this.pnlStatus.TabStop = false;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = false;
            this.lblStatus.Size = new System.Drawing.Size(769, 17);
            this.lblStatus.Text = "仓库: | 职员名称: | Alt + C :清除数据";
            // 
            // BtnOK
            // 
            this.BtnOK.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnOK.Appearance.Options.UseFont = true;
            this.BtnOK.Location = new System.Drawing.Point(566, 9);
            this.BtnOK.Size = new System.Drawing.Size(140, 30);
            this.BtnOK.Text = "(&O)";
            // 
            // pnlBottom
            // 
            this.pnlBottom.Location = new System.Drawing.Point(0, 486);
            this.pnlBottom.Size = new System.Drawing.Size(814, 45);
            this.pnlBottom.TabIndex = 2;
            this.pnlBottom.Controls.SetChildIndex(this.BtnOK, 0);
            this.pnlBottom.Controls.SetChildIndex(this.BtnExit, 0);
            // 
            // BtnExit
            // 
            this.BtnExit.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnExit.Appearance.Options.UseFont = true;
            this.BtnExit.Location = new System.Drawing.Point(712, 9);
            this.BtnExit.Text = "(Esc)";
            // 
            // lblMessageBox
            // 
            this.lblMessageBox.Appearance.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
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
            this.BtnSelPersGroup.Location = new System.Drawing.Point(699, 9);
            this.BtnSelPersGroup.Visible = true;
            // 
            // grdDetail
            // 
            this.grdDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDetail.Location = new System.Drawing.Point(0, 77);
            this.grdDetail.MainView = this.gvDetail;
            this.grdDetail.Name = "grdDetail";
            this.grdDetail.Size = new System.Drawing.Size(814, 184);
            this.grdDetail.TabIndex = 13;
            this.grdDetail.TabStop = false;
            this.grdDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDetail});
            // 
            // gvDetail
            // 
            this.gvDetail.Appearance.HeaderPanel.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvDetail.Appearance.HeaderPanel.Options.UseFont = true;
            this.gvDetail.Appearance.Row.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvDetail.Appearance.Row.Options.UseFont = true;
            this.gvDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gvcMaterialCode,
            this.gvcMaterialShortName,
            this.gvcSizeName,
            this.gvcBarCode,
            this.gvcQty,
            this.gvcConfirmQty,
            this.gvcSowingQty,
            this.gvcDifQty,
            this.gvcSowingStorerCode});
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
            this.gvcMaterialCode.Width = 104;
            // 
            // gvcMaterialShortName
            // 
            this.gvcMaterialShortName.Caption = "货号名称";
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
            this.gvcBarCode.Width = 103;
            // 
            // gvcQty
            // 
            this.gvcQty.Caption = "待播数量";
            this.gvcQty.FieldName = "Qty";
            this.gvcQty.Name = "gvcQty";
            this.gvcQty.Visible = true;
            this.gvcQty.VisibleIndex = 4;
            // 
            // gvcConfirmQty
            // 
            this.gvcConfirmQty.Caption = "当前播种数量";
            this.gvcConfirmQty.FieldName = "ConfirmQty";
            this.gvcConfirmQty.Name = "gvcConfirmQty";
            this.gvcConfirmQty.Visible = true;
            this.gvcConfirmQty.VisibleIndex = 5;
            // 
            // gvcSowingQty
            // 
            this.gvcSowingQty.Caption = "已播数量";
            this.gvcSowingQty.FieldName = "SowingQty";
            this.gvcSowingQty.Name = "gvcSowingQty";
            this.gvcSowingQty.Visible = true;
            this.gvcSowingQty.VisibleIndex = 6;
            // 
            // gvcDifQty
            // 
            this.gvcDifQty.Caption = "差异数量";
            this.gvcDifQty.FieldName = "DifQty";
            this.gvcDifQty.Name = "gvcDifQty";
            this.gvcDifQty.Visible = true;
            this.gvcDifQty.VisibleIndex = 7;
            // 
            // gvcSowingStorerCode
            // 
            this.gvcSowingStorerCode.Caption = "播种储位";
            this.gvcSowingStorerCode.FieldName = "ExpSowingStorerCode";
            this.gvcSowingStorerCode.Name = "gvcSowingStorerCode";
            this.gvcSowingStorerCode.Visible = true;
            this.gvcSowingStorerCode.VisibleIndex = 8;
            // 
            // xtraScrollableControl2
            // 
            this.xtraScrollableControl2.Controls.Add(this.BtnSelMaterial);
            this.xtraScrollableControl2.Controls.Add(this.gluProjectBillNo);
            this.xtraScrollableControl2.Controls.Add(this.labelControl3);
            this.xtraScrollableControl2.Controls.Add(this.labelControl1);
            this.xtraScrollableControl2.Controls.Add(this.lblProjectNo);
            this.xtraScrollableControl2.Controls.Add(this.txtBarCode);
            this.xtraScrollableControl2.Controls.Add(this.lblBarCode);
            this.xtraScrollableControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.xtraScrollableControl2.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControl2.Name = "xtraScrollableControl2";
            this.xtraScrollableControl2.Size = new System.Drawing.Size(814, 77);
            this.xtraScrollableControl2.TabIndex = 0;
            this.xtraScrollableControl2.TabStop = false;
            // 
            // BtnSelMaterial
            // 
            this.BtnSelMaterial.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnSelMaterial.Appearance.Options.UseFont = true;
            this.BtnSelMaterial.Location = new System.Drawing.Point(493, 41);
            this.BtnSelMaterial.Name = "BtnSelMaterial";
            this.BtnSelMaterial.Size = new System.Drawing.Size(130, 30);
            this.BtnSelMaterial.TabIndex = 1;
            this.BtnSelMaterial.Text = "选择货号(F6)";
            // 
            // gluProjectBillNo
            // 
            this.gluProjectBillNo.Location = new System.Drawing.Point(140, 3);
            this.gluProjectBillNo.Name = "gluProjectBillNo";
            this.gluProjectBillNo.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gluProjectBillNo.Properties.Appearance.Options.UseFont = true;
            this.gluProjectBillNo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gluProjectBillNo.Properties.NullText = "";
            this.gluProjectBillNo.Properties.View = this.gridLookUpEdit1View;
            this.gluProjectBillNo.Size = new System.Drawing.Size(348, 32);
            this.gluProjectBillNo.TabIndex = 0;
            // 
            // gridLookUpEdit1View
            // 
            this.gridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridLookUpEdit1View.Name = "gridLookUpEdit1View";
            this.gridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Location = new System.Drawing.Point(99, 44);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(33, 25);
            this.labelControl3.TabIndex = 29;
            this.labelControl3.Text = "(F7)";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(81, 8);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(33, 25);
            this.labelControl1.TabIndex = 7;
            this.labelControl1.Text = "(F4)";
            // 
            // lblProjectNo
            // 
            this.lblProjectNo.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblProjectNo.Appearance.Options.UseFont = true;
            this.lblProjectNo.Location = new System.Drawing.Point(20, 8);
            this.lblProjectNo.Name = "lblProjectNo";
            this.lblProjectNo.Size = new System.Drawing.Size(57, 25);
            this.lblProjectNo.TabIndex = 5;
            this.lblProjectNo.Text = "波次号";
            // 
            // txtBarCode
            // 
            this.txtBarCode.EditValue = "";
            this.txtBarCode.Location = new System.Drawing.Point(140, 41);
            this.txtBarCode.Name = "txtBarCode";
            this.txtBarCode.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtBarCode.Properties.Appearance.Options.UseFont = true;
            this.txtBarCode.Size = new System.Drawing.Size(347, 32);
            this.txtBarCode.TabIndex = 0;
            // 
            // lblBarCode
            // 
            this.lblBarCode.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBarCode.Appearance.Options.UseFont = true;
            this.lblBarCode.Location = new System.Drawing.Point(20, 45);
            this.lblBarCode.Name = "lblBarCode";
            this.lblBarCode.Size = new System.Drawing.Size(76, 25);
            this.lblBarCode.TabIndex = 0;
            this.lblBarCode.Text = "货品条码";
            // 
            // lblMaterialinfo
            // 
            this.lblMaterialinfo.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMaterialinfo.Appearance.ForeColor = System.Drawing.Color.DarkRed;
            this.lblMaterialinfo.Appearance.Options.UseFont = true;
            this.lblMaterialinfo.Appearance.Options.UseForeColor = true;
            this.lblMaterialinfo.Location = new System.Drawing.Point(20, 93);
            this.lblMaterialinfo.Name = "lblMaterialinfo";
            this.lblMaterialinfo.Size = new System.Drawing.Size(76, 26);
            this.lblMaterialinfo.TabIndex = 47;
            this.lblMaterialinfo.Text = "货品信息";
            // 
            // xtraScrollableControl3
            // 
            this.xtraScrollableControl3.Controls.Add(this.lblSowExpStorerCode);
            this.xtraScrollableControl3.Controls.Add(this.lblSowExpQty);
            this.xtraScrollableControl3.Controls.Add(this.lblMaterialinfo);
            this.xtraScrollableControl3.Controls.Add(this.BtnQty);
            this.xtraScrollableControl3.Controls.Add(this.labelControl2);
            this.xtraScrollableControl3.Controls.Add(this.lblQty);
            this.xtraScrollableControl3.Controls.Add(this.txtQty);
            this.xtraScrollableControl3.Controls.Add(this.BtnAddQty);
            this.xtraScrollableControl3.Controls.Add(this.BtnExpSow);
            this.xtraScrollableControl3.Controls.Add(this.labelControl4);
            this.xtraScrollableControl3.Controls.Add(this.lblSowingStorerCode);
            this.xtraScrollableControl3.Controls.Add(this.txtSowingStorerCode);
            this.xtraScrollableControl3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.xtraScrollableControl3.Location = new System.Drawing.Point(0, 261);
            this.xtraScrollableControl3.Name = "xtraScrollableControl3";
            this.xtraScrollableControl3.Size = new System.Drawing.Size(814, 180);
            this.xtraScrollableControl3.TabIndex = 4;
            this.xtraScrollableControl3.TabStop = false;
            // 
            // lblSowExpStorerCode
            // 
            this.lblSowExpStorerCode.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSowExpStorerCode.Appearance.ForeColor = System.Drawing.Color.DarkRed;
            this.lblSowExpStorerCode.Appearance.Options.UseFont = true;
            this.lblSowExpStorerCode.Appearance.Options.UseForeColor = true;
            this.lblSowExpStorerCode.Location = new System.Drawing.Point(286, 50);
            this.lblSowExpStorerCode.Name = "lblSowExpStorerCode";
            this.lblSowExpStorerCode.Size = new System.Drawing.Size(140, 25);
            this.lblSowExpStorerCode.TabIndex = 51;
            this.lblSowExpStorerCode.Text = "(预播储位：100)";
            // 
            // lblSowExpQty
            // 
            this.lblSowExpQty.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSowExpQty.Appearance.ForeColor = System.Drawing.Color.DarkRed;
            this.lblSowExpQty.Appearance.Options.UseFont = true;
            this.lblSowExpQty.Appearance.Options.UseForeColor = true;
            this.lblSowExpQty.Location = new System.Drawing.Point(286, 13);
            this.lblSowExpQty.Name = "lblSowExpQty";
            this.lblSowExpQty.Size = new System.Drawing.Size(140, 25);
            this.lblSowExpQty.TabIndex = 50;
            this.lblSowExpQty.Text = "(预播数量：100)";
            // 
            // BtnQty
            // 
            this.BtnQty.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnQty.Appearance.Options.UseFont = true;
            this.BtnQty.Location = new System.Drawing.Point(592, 10);
            this.BtnQty.Name = "BtnQty";
            this.BtnQty.Size = new System.Drawing.Size(86, 30);
            this.BtnQty.TabIndex = 2;
            this.BtnQty.Tag = "4444";
            this.BtnQty.Text = "录入(F3)";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new System.Drawing.Point(99, 13);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(33, 25);
            this.labelControl2.TabIndex = 45;
            this.labelControl2.Text = "(F8)";
            this.labelControl2.Visible = false;
            // 
            // lblQty
            // 
            this.lblQty.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblQty.Appearance.Options.UseFont = true;
            this.lblQty.Location = new System.Drawing.Point(20, 13);
            this.lblQty.Name = "lblQty";
            this.lblQty.Size = new System.Drawing.Size(38, 25);
            this.lblQty.TabIndex = 44;
            this.lblQty.Text = "数量";
            // 
            // txtQty
            // 
            this.txtQty.EditValue = "";
            this.txtQty.Location = new System.Drawing.Point(140, 9);
            this.txtQty.Name = "txtQty";
            this.txtQty.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtQty.Properties.Appearance.Options.UseFont = true;
            this.txtQty.Size = new System.Drawing.Size(140, 32);
            this.txtQty.TabIndex = 0;
            this.txtQty.Tag = "4444";
            // 
            // BtnAddQty
            // 
            this.BtnAddQty.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnAddQty.Appearance.Options.UseFont = true;
            this.BtnAddQty.ImageIndex = 1;
            this.BtnAddQty.ImageList = this.imageList1;
            this.BtnAddQty.Location = new System.Drawing.Point(493, 10);
            this.BtnAddQty.Name = "BtnAddQty";
            this.BtnAddQty.Size = new System.Drawing.Size(93, 30);
            this.BtnAddQty.TabIndex = 1;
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
            // BtnExpSow
            // 
            this.BtnExpSow.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnExpSow.Appearance.Options.UseFont = true;
            this.BtnExpSow.Location = new System.Drawing.Point(493, 47);
            this.BtnExpSow.Name = "BtnExpSow";
            this.BtnExpSow.Size = new System.Drawing.Size(185, 30);
            this.BtnExpSow.TabIndex = 4;
            this.BtnExpSow.Text = "按预播储位播种(F11)";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Location = new System.Drawing.Point(99, 50);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(33, 25);
            this.labelControl4.TabIndex = 33;
            this.labelControl4.Text = "(F9)";
            // 
            // lblSowingStorerCode
            // 
            this.lblSowingStorerCode.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSowingStorerCode.Appearance.Options.UseFont = true;
            this.lblSowingStorerCode.Location = new System.Drawing.Point(20, 50);
            this.lblSowingStorerCode.Name = "lblSowingStorerCode";
            this.lblSowingStorerCode.Size = new System.Drawing.Size(76, 25);
            this.lblSowingStorerCode.TabIndex = 15;
            this.lblSowingStorerCode.Text = "实播储位";
            // 
            // txtSowingStorerCode
            // 
            this.txtSowingStorerCode.Location = new System.Drawing.Point(140, 46);
            this.txtSowingStorerCode.Name = "txtSowingStorerCode";
            this.txtSowingStorerCode.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSowingStorerCode.Properties.Appearance.Options.UseFont = true;
            this.txtSowingStorerCode.Size = new System.Drawing.Size(140, 32);
            this.txtSowingStorerCode.TabIndex = 3;
            // 
            // FrmWMS_MaterialSowScan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(814, 554);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmWMS_MaterialSowScan";
            this.Text = "播种";
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnlMaster.ResumeLayout(false);
            this.pnlStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).EndInit();
            this.xtraScrollableControl2.ResumeLayout(false);
            this.xtraScrollableControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gluProjectBillNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarCode.Properties)).EndInit();
            this.xtraScrollableControl3.ResumeLayout(false);
            this.xtraScrollableControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtQty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSowingStorerCode.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private XtraScrollableControl xtraScrollableControl2;
        private TextEdit txtBarCode;
        private LabelControl lblBarCode;
        private LabelControl lblProjectNo;
        private LabelControl labelControl1;
        private LabelControl labelControl3;
        /// <summary>
        /// Bill lookup. InitControl sets its data source, which the bill-matching code reads as a
        /// DataView.
        /// </summary>
        private GridLookUpEdit gluProjectBillNo;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        private LabelControl lblMaterialinfo;
        private XtraScrollableControl xtraScrollableControl3;
        private SimpleButton BtnQty;
        private LabelControl labelControl2;
        private LabelControl lblQty;
        /// <summary>
        /// Count for the current row. It is read-only and is changed by scans, the F3 dialog and
        /// ClearValue.
        /// </summary>
        private TextEdit txtQty;
        private SimpleButton BtnAddQty;
        private SimpleButton BtnExpSow;
        private LabelControl labelControl4;
        private LabelControl lblSowingStorerCode;
        private TextEdit txtSowingStorerCode;
        public ImageList imageList1;
        private SimpleButton BtnSelMaterial;
        private LabelControl lblSowExpStorerCode;
        private LabelControl lblSowExpQty;
        private DevExpress.XtraGrid.GridControl grdDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetail;
        /// <summary>
        /// Bound to ExpSowingStorerCode, so this column shows each row's expected storer.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gvcSowingStorerCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialShortName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcSizeName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcBarCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcSowingQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcDifQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcConfirmQty;
   }
}
