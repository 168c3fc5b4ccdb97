/*
 * Packed boxes are re-checked here by scanning their item barcodes against the quantities recorded
 * for the box. Entering a box code runs getRecCheckDetail, which loads the box's lines into
 * dtMaster with a re-check count (RecQty) of zero and binds them to the grid. Each barcode scan
 * (typed, picked in the material lookup, or sent from the quantity box) finds the matching row and
 * adds or subtracts the txtQty amount in AddQty. On confirm, rows whose RecQty differs from Qty
 * are first shown for approval. SumConsignee then sends a trimmed copy of the table to
 * ExecEspecialOperate and reloads the box. dtMaster is the shared state, and a new box code is
 * refused while any row still has RecQty above zero.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraGrid.Views.Grid;
using FacPUB;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout;
using CommonCls;
using System.Windows.Forms;
using FacSYS;


namespace FrmWMS.MaterialScan
{
    public class FrmWMS_ReCheckBoxDetail : FrmWMS_ScanBase
    {
        #region 定义成员变量
        //是否是增加箱数，如果不是增加箱数，那么就表示是减去箱数
        private bool IsAddQty = true;

        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl2;
        private DevExpress.XtraEditors.CheckEdit chkInputNumber;
        private DevExpress.XtraEditors.SimpleButton BtnAddQty;
        /// <summary>
        /// Holds the two images that BtnAddQty switches between: index 1 shows while IsAddQty is
        /// true (add mode, the designer default) and index 0 shows while it is false (subtract
        /// mode).
        /// </summary>
        public ImageList imageList1;
        private DevExpress.XtraEditors.LabelControl lbl_TotalQty;
        private DevExpress.XtraEditors.SimpleButton BtnSelMaterial;
        private DevExpress.XtraEditors.TextEdit txtQty;
        private DevExpress.XtraEditors.LabelControl lbl_Qty;
        private DevExpress.XtraEditors.TextEdit txtBarCode;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl lbl_BarCode;
        private DevExpress.XtraEditors.TextEdit txtBillNo;
        private DevExpress.XtraEditors.TextEdit txtBoxCode;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl lbl_BillNo;
        private DevExpress.XtraEditors.LabelControl lblBoxCode;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraGrid.GridControl grdDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetail;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialShortName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcSizeName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcBarCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcRecQty;
        //定义一个明细数据
        DataTable dtMaster = null;
        /// <summary>
        /// 按入库任务单领用时,保存入库任务单号
        /// </summary>
        private string ProBillNo = string.Empty;

        /// <summary>
        /// 按销售发货单领用时,销售发货单号
        /// </summary>
        private string SourceBillNo = string.Empty;


        /// <summary>
        /// 当按货号或货号条码查询时,查询出来的货号
        /// </summary>
        private string MaterialCode = string.Empty;
        private string MaterialID = string.Empty;
        private string MaterialShortName = string.Empty;

        private string SizeID = string.Empty;
        private string SizeName = string.Empty;
        private string BarCode = string.Empty;
        /// <summary>
        /// Last box code accepted on Enter. It is put back into txtBoxCode when a new code is
        /// refused because counts are unsaved, and it is set to empty when the lookup finds no
        /// rows.
        /// </summary>
        private string BoxCode = string.Empty;
        #endregion

        #region 窗体构造函数及相关虚方法
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first, because InitLanguage and InitControl set captions
        /// and attach handlers on the controls it creates.
        /// </summary>
        public FrmWMS_ReCheckBoxDetail()
        {
            InitializeComponent();
            InitLanguage();
            //加载语言
            this.InitControl();
        }
        /// <summary>
        /// 初始化控件
        /// </summary>
        protected override void InitControl()
        {

            // Screens shorter than 768 pixels open the form maximized so the fixed-size layout
            // still fits.
            if (Screen.PrimaryScreen.Bounds.Height < 768)
            {
                this.WindowState = FormWindowState.Maximized;
            }
            else
            {
                this.WindowState = FormWindowState.Normal;
            }
            base.InitControl();

            txtBoxCode.TabStop = false;
            //设置明细表格是否可编辑
            SetDefaultGridViewOption(this.gvDetail);
            //设置显示总计

            if (this.gvDetail.Columns["Qty"] != null)
            {
                // Adds footer sums for the expected and re-checked quantities, looked up by column
                // field name; the check skips a sum if the column is not present.
                this.gvDetail.Columns["Qty"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                this.gvDetail.Columns["Qty"].SummaryItem.DisplayFormat = "{0:n0}";
            }
            //设置显示总计
            if (this.gvDetail.Columns["RecQty"] != null)
            {
                this.gvDetail.Columns["RecQty"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                this.gvDetail.Columns["RecQty"].SummaryItem.DisplayFormat = "{0:n0}";
            }
            //绑定事件
            txtBarCode.KeyPress += new KeyPressEventHandler(txtBarCode_KeyPress);
            // Enter in the box-code field loads a box, and Enter in the barcode field counts one
            // scan.
            txtBoxCode.KeyPress += new KeyPressEventHandler(txtBoxCode_KeyPress);
            //设置表格不可编辑,设置只读
            //设置明细表格是否可编辑
            gvDetail.OptionsBehavior.Editable = false;
            this.gvcQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gvcQty.DisplayFormat.FormatString = "{0:n0}";

            //设置数量
            HKControlSet.SetMaskProperty(this.txtQty, 0, 1, 0);

            //设置表格的列是否自动大小，不支持中文列名的自动调整
            gvDetail.BestFitColumns();

            //绑定表格事件
            this.BtnSelMaterial.Click += new EventHandler(BtnSelMaterial_Click);
            this.grdDetail.Enter += new EventHandler(grdDetail_Enter);
            this.grdDetail.Leave += new EventHandler(grdDetail_Leave);
            this.chkInputNumber.CheckedChanged += new EventHandler(chkInputNumber_CheckedChanged);

            this.BtnAddQty.Click += new EventHandler(BtnAddQty_Click);

            this.txtQty.KeyPress += new KeyPressEventHandler(txtQty_KeyPress);

            // The default step is one unit per scan, and txtQty starts read-only from the
            // designer.
            this.txtQty.Text = "1";
        }

        /// <summary>
        /// 初始化语言相关的资源属性
        /// </summary>
        protected override void InitLanguage()
        {
            base.InitLanguage();

            // Overrides the designer caption of the confirm button so it shows its F12 shortcut.
            this.BtnOK.Text = "确认(F12)";
            this.gvcMaterialCode.Caption = FrmWMS_GetRes.GetInfo("MaterialCode");
            this.gvcMaterialShortName.Caption = FrmWMS_GetRes.GetInfo("MaterialShortName");
            this.gvcSizeName.Caption = FrmWMS_GetRes.GetInfo("MaterialSizeCode");
            this.gvcQty.Caption = FrmWMS_GetRes.GetInfo("WMS_MaterialRec10");
            this.gvcBarCode.Caption = FrmWMS_GetRes.GetInfo("MaterialBarCode");

            this.lbl_Qty.Text = FrmWMS_GetRes.GetInfo("WMS_MaterialRec10");
            this.BtnSelMaterial.Text = FrmWMS_GetRes.GetInfo("WmsLookupMaterial2") + "(F6)";
            // Resets the big total label. It is later refreshed from Sum(RecQty) after each scan.
            this.lbl_TotalQty.Text = "合计:" + "0";
        }
        #endregion

        #region 设置状态栏
        /// <summary>
        /// The status text is built after the base load, because SetStatusText measures the text to
        /// size the status panel.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.SetStatusText();
        }
        #endregion

        #region 公共函数

        /// <summary>
        /// 清空所有的文本框
        /// </summary>
        private void clearalldata()
        {
            // Unlocks the box-code field, which SetMastEdit locks after a save, and drops dtMaster
            // and the grid binding so the next box starts empty.
            txtBoxCode.Properties.ReadOnly = false;
            txtBoxCode.Text = "";
            txtBarCode.Text = "";
            txtBillNo.Text = "";
            lbl_TotalQty.Text = "合计:" + "0";
            dtMaster = null;
            this.grdDetail.DataSource = null;
            txtBoxCode.Focus();
        }
        /// <summary>
        /// 设置温馨提示
        /// </summary>
        protected override void SetStatusText()
        {
            // Measures the status text with a hidden auto-sized Label in pnlBottom. If the text is
            // wider than 785 pixels, the status panel and label are made tall enough for a second
            // line (40 and 35 high); otherwise they use the single-line heights 23 and 17.
            this.lblStatus.Text = string.Format(FrmWMS_GetRes.GetInfo("StatusListCaption"), WMS_ScanParam.StockName, WMS_ScanParam.PersonnelName) + " | Alt + C :" + FrmWMS_GetRes.GetInfo("WMS_MaterialRec17");
            Label labInfo = new Label();
            labInfo.Font = this.lblStatus.Font;
            labInfo.Text = lblStatus.Text;
            labInfo.Visible = false;
            this.pnlBottom.Controls.Add(labInfo);
            labInfo.AutoSize = true;
            if (labInfo.Size.Width > 785)
            {
                this.pnlStatus.Size = new Size(794, 40);
                this.lblStatus.Size = new Size(785, 35);
            }
            else
            {
                this.pnlStatus.Size = new Size(794, 23);
                this.lblStatus.Size = new Size(785, 17);
            }
            labInfo = null;
        }

        /// <summary>
        /// 弹出确认信息
        /// </summary>
        /// <returns>返回弹出来的结果</returns>
        private bool ConfirmData()
        {
            this.lblMessageBox.Text = "";
            if (dtMaster == null)
            {
                return false;
            }
            if (dtMaster.Rows.Count == 0)
            {
                return false;
            }

            string totalqty = dtMaster.Compute("Sum(Qty)", "").ToString();

            if (string.IsNullOrEmpty(totalqty))
            {
                return false;
            }

            decimal ItotalQty;
            ItotalQty = 0;
            if (Convert.ToDecimal(totalqty) > 0)
            {
                ItotalQty = Convert.ToDecimal(totalqty);
            }
            if (ItotalQty <= 0)
            {
                return false;
            }
            string Tipstr = FrmWMS_GetRes.GetInfo("WMS_MaterialRec46") + " : " + ItotalQty.ToString("#0");
            FrmWMS_ScanConfirm frm = new FrmWMS_ScanConfirm(FrmWMS_GetRes.GetInfo("WMS_MaterialRec45"), Tipstr);
            PlayBeep();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                return true;
            }
            return false;

        }

        /// <summary>
        /// 完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void BtnOK_Click(object sender, EventArgs e)
        {
            // Does nothing, with no message, when no box is loaded or when no row has been scanned
            // yet (no RecQty above zero).
            if (dtMaster == null)
            {
                return;
            }
            if (dtMaster.Rows.Count == 0)
            {
                return;
            }
            if (dtMaster.Select("RecQty > 0").Length == 0)
            {
                return;
            }
            lblMessageBox.Text = "";
            // Filters a copy so the grid's own DefaultView stays unfiltered. ISNULL treats missing
            // values as 0. For example, a row with Qty 5 and RecQty 3 is listed, and a row with 4
            // and 4 is not.
            DataView dvDec = dtMaster.Copy().DefaultView;
            dvDec.RowFilter = " ISNULL(Qty,0) <> ISNULL(RecQty,0) ";

            if (dvDec.Count > 0)
            {
                // Any mismatch must be accepted in the difference dialog. Closing it with any
                // result other than OK cancels the save.
                FrmWMS_ReCheckBoxDetailDif tipcheckdif = new FrmWMS_ReCheckBoxDetailDif(dvDec.ToTable());
                if (!(tipcheckdif.ShowDialog() == DialogResult.OK))
                {
                    return;
                }
            }

            base.BtnOK_Click(sender, e);

            // Passes a copy because SumConsignee removes columns and adds the table to a DataSet,
            // and the bound dtMaster must keep its columns for the grid.
            SumConsignee(dtMaster.Copy());

        }

        /// <summary>
        /// 单击增减数量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnAddQty_Click(object sender, EventArgs e)
        {
            // Flips between add and subtract mode; SetAddQty receives the current mode and
            // switches to the other one.
            SetAddQty(IsAddQty);
        }

        /// <summary>
        /// 设置增减的箱数
        /// </summary>
        /// <param name="isaddqty"></param>
        private void SetAddQty(bool isaddqty)
        {
            // A true argument (currently adding) switches to subtract mode with image 0, and false
            // switches back to add mode with image 1.
            if (isaddqty) //如果为TRUE就是增加箱数
            {

                this.IsAddQty = false;
                this.BtnAddQty.ImageIndex = 0;
            }
            else
            {
                this.IsAddQty = true;
                this.BtnAddQty.ImageIndex = 1;
            }
        }

        /// <summary>
        /// 单击货号按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnSelMaterial_Click(object sender, EventArgs e)
        {
            // On OK the chosen row's BarCode is put in the barcode box and scanned as if typed, so
            // the current txtQty step and add or subtract mode apply. The dialog is disposed in
            // finally on every path.
            FrmWMS_LookupMaterial frm = new FrmWMS_LookupMaterial("", "");
            try
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    txtBarCode.Text = frm.drResult["BarCode"].ToString();
                    ScanBarCode(FrmWMSPublic.SF(txtBarCode.Text));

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

        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void BtnExit_Click(object sender, EventArgs e)
        {
            // With nothing loaded the form closes at once; otherwise it closes only when the exit
            // confirmation returns true.
            if (dtMaster == null || dtMaster.Rows.Count == 0)
            {
                this.Close();
                return;
            }

            if (WMS_ScanParam.ShowAndPlayAsterisk(GetInfo("IsWorking_SureExit")))
            {
                this.Close();
                return;
            }
        }

        #endregion
        /// <summary>
        /// 捕获条码输入的回车事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void txtBarCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter with a non-empty barcode triggers a scan; other keys pass through to the
            // editor.
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (!isNull(txtBarCode.Text))
                {
                    ScanBarCode(FrmWMSPublic.SF(txtBarCode.Text));
                }
            }
        }

        #region 根据输入的条码来获取获取货品信息

        /// <summary>
        /// 根据输入的条码来获取获取货品信息
        /// </summary>
        /// <param name="_BarCode"></param>
        private void ScanBarCode(string _BarCode)
        {
            // The match ignores case because both the scanned code and each row's BarCode are
            // upper-cased. Only the first matching row is counted, because the loop breaks after
            // it.
            string _barCode = _BarCode.ToUpper(); //条码转换成大写
            bool isin = false;
            // A box must be loaded first; without dtMaster the scan is rejected and the barcode
            // box is cleared.
            if (isNull(dtMaster))
            {
                HKMessageBox.Show("货品明细不能为空");
                txtBarCode.Text = "";
                return;
            }
            foreach (DataRow dr in dtMaster.Rows)
            {
                if (dr["BarCode"].ToString().ToUpper() == _barCode)
                {
                    isin = true;
                    AddQty(dr);
                    break;
                }
            }
            // An unknown barcode leaves all counts unchanged and reselects the barcode text so the
            // next scan replaces it.
            if (!isin)
            {
                FrmWMS_ScanBase.ShowError("条码不属于该箱号中!");
                setBarCodeFocus();
            }
        }

        /// <summary>
        /// 将焦点设置为扫描条码框
        /// </summary>
        private void setBarCodeFocus()
        {
            // Selecting all text lets the next scan overwrite the previous barcode. The total
            // label is refreshed here after every scan attempt.
            txtBarCode.SelectAll();
            txtBarCode.Focus();
            GetSumBoxQty();
        }

        /// <summary>
        /// The total shows scanned units (Sum of RecQty), not the expected Qty. It shows 0 when no
        /// box is loaded.
        /// </summary>
        private void GetSumBoxQty()
        {
            decimal inowqty = 0;
            if (!isNull(dtMaster))
            {
                inowqty = ToInt(dtMaster.Compute("Sum(RecQty)", "").ToString());
            }
            this.lbl_TotalQty.Text = FrmWMS_GetRes.GetInfo("Total") + ": " + inowqty.ToInt();
        }

        /// <summary>
        /// 增加或减少复核数量
        /// </summary>
        /// <param name="drv"></param>
        private void AddQty(DataRow drv)
        {
            //要增加的数量
            int iqty = FrmWMS_ScanBase.ToInt(txtQty.Text);
            // A step of zero is ignored. For example, ticking the input checkbox sets txtQty to
            // "0", so a scan before typing a number only moves focus to the quantity box.
            if (iqty <= 0)
            {
                txtQty.Focus();
                return;
            }
            // Subtract mode turns the step negative, so one code path handles both directions.
            if (! IsAddQty)  //如果不是增加，那么就是扣除
            {
                iqty = -1 * iqty;
            }
            //已复核数量                
            int dbqty = FrmWMS_ScanBase.ToInt(drv["RecQty"].ToString());
            // A count can never drop below zero. For example, RecQty 2 with a step of -3 gives -1
            // and is rejected, and subtract mode stays on.
            if (iqty + dbqty < 0)
            {
                FrmWMS_ScanBase.ShowError("可扣减数量不足!");
                return;
            }
            drv["RecQty"] = dbqty + iqty;

            // Subtract mode lasts for one scan only: after a successful deduction,
            // SetAddQty(false) switches back to add mode and image 1.
            if (!IsAddQty)             //单次扣减后，将数量改为增加
            {
                SetAddQty(this.IsAddQty);

            }

            // EndEdit commits the new RecQty so that Compute in GetSumBoxQty and the grid both see
            // it.
            drv.EndEdit();
            FrmWMS_ScanBase.PlayBeep();
            setBarCodeFocus();
        }

        #endregion


        #region 条码与箱号检测
        /// <summary>
        /// 捕获箱号输入的回车事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBoxCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter) //回车键也会触发此事件
            {
                lblMessageBox.Text = "";

                // A blank box code shows the not-empty message and resets the whole form.
                if (string.IsNullOrEmpty(txtBoxCode.Text.Trim().ToString()))
                {
                    WMS_ScanParam.ShowAndPlayAsterisk("", this.lblBoxCode.Text + HKMsgInfo.GetResString(HKTipInfo.MT_NOT_EMPTY));
                    clearalldata();

                    return;
                }

                if (!isNull(dtMaster))//输入箱子的时候会清除复核信息
                {
                    // Replacing the box would discard unsaved counts, so the change is refused and
                    // the previous box code is restored into the field.
                    if (dtMaster.Select(" RecQty > 0").Length != 0)
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk("", "当前复核数量没有保存,不能输入箱号");
                        txtBoxCode.Text = BoxCode;
                        return;
                    }
                }
                BoxCode = txtBoxCode.Text.Trim().ToString();
                // getRecCheckDetail replaces dtMaster and clears the form itself when the box has
                // no rows.
                bool isexitsT = getRecCheckDetail(BoxCode);
                if (!isexitsT)
                {
                    BoxCode = "";
                    txtBoxCode.Focus();
                    txtBoxCode.SelectAll();
                    return;
                }
                // The bill number shown is taken from the first row of the loaded box.
                txtBillNo.Text = dtMaster.Rows[0]["BillNo"].ToString();
                grdDetail.DataSource = dtMaster.DefaultView;
                //设置表格的列是否自动大小，不支持中文列名的自动调整
                gvDetail.BestFitColumns();
                this.txtBarCode.Focus();
                this.txtBarCode.SelectAll();
                PlayBeep();
                return;

            }

        }

        /// <summary>
        /// 记录录入数量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the quantity box scans the barcode currently in the barcode field with the
            // typed step. The form then goes back to one-unit steps. Unchecking the box also
            // raises chkInputNumber_CheckedChanged, which sets the same read-only state and value.
            if (e.KeyChar == (char)Keys.Enter) //回车键也会触发此事件
            {
                ScanBarCode(FrmWMSPublic.SF(txtBarCode.Text));
                chkInputNumber.Checked = false;
                this.txtQty.Properties.ReadOnly = true;
                this.txtQty.Text = "1";
                this.txtBarCode.Focus();
                this.txtBarCode.SelectAll();

            }
        }

        /// <summary>
        /// 根据箱号检测是否有明细
        /// </summary>
        /// <param name="boxcode"></param>
        /// <returns></returns>
        private bool getRecCheckDetail(string boxcode)
        {
            // One row per box code, wave bill number, material, size and barcode, with box
            // quantities summed as integers and limited to detail rows of BoxType '3' for the
            // current company. RecQty starts at 0 on every load, so counting restarts after each
            // save. The grid columns and the column removals in SumConsignee rely on these
            // aliases.
            string sql = @"
SELECT A.BoxCode, B.WaveBillNo BillNo, B.MaterialID, B.MaterialCode,B.MaterialShortName,B.SizeID,C.SizeName, B.BarCode,CAST(SUM(B.Qty)AS INT) Qty ,CAST(0 AS INT) RecQty
FROM Wms_MaterialBoxMaster A
INNER JOIN Wms_MaterialBoxDetail B ON A.CompanyID = B.CompanyID AND A.BoxID = B.BoxID
LEFT JOIN SD_Mat_Size C ON B.SizeID = C.SizeID
WHERE A.CompanyID = '{0}' AND A.BoxCode = '{1}' AND B.BoxType = '3'
GROUP BY A.BoxCode, B.WaveBillNo, B.MaterialID, B.MaterialCode,B.MaterialShortName,B.SizeID,C.SizeName,B.BarCode
";
            // The company and box code are passed through FrmWMSPublic.SF and then formatted into
            // the SQL text.
            dtMaster = Wordbook.ExecutQuery(string.Format(sql, FrmWMSPublic.SF(SysParam.Company), FrmWMSPublic.SF(boxcode)));
            // An empty result shows a message and resets the form. Callers then stop, because the
            // method returns false.
            if (isNull(dtMaster))
            {
                WMS_ScanParam.ShowAndPlayAsterisk("", "当前箱号没有复核记录或箱号输入错误");
                clearalldata();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 复核数量录入判断
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkInputNumber_CheckedChanged(object sender, EventArgs e)
        {
            // Checked makes txtQty editable and sets it to "0", so a number must be typed before
            // counting. Unchecked restores read-only with a step of 1. In both cases focus returns
            // to the barcode box.
            bool Bool = chkInputNumber.Checked;
            if (Bool)
            {
                this.txtQty.Properties.ReadOnly = !Bool;
                this.txtBarCode.Focus();
                this.txtBarCode.SelectAll();
                this.txtQty.Text = "0";
            }
            else
            {
                this.txtQty.Properties.ReadOnly = !Bool;
                this.txtBarCode.Focus();
                this.txtBarCode.SelectAll();
                this.txtQty.Text = "1";
            }
        }
        #endregion

        #region  保存扫描的数量并进行复核

        /// <summary>
        /// 保存扫描的数量
        /// </summary>
        /// <param name="dtSum"></param>
        private void SumConsignee(DataTable dtSum)
        {
            // BtnOK stays disabled while the save runs and is enabled again in finally, even when
            // the call throws or a message causes an early return.
            if (dtSum != null && dtSum.Rows.Count > 0)
            {
                this.BtnOK.Enabled = false;

                try
                {
                    string mlgid = "";
                    DataSet ds = new DataSet();
                    // Drops the display columns and the expected Qty, so the table sent holds only
                    // BoxCode, BillNo, MaterialID, SizeID and RecQty.
                    if (dtSum.Columns.Contains("MaterialCode"))
                    {
                        dtSum.Columns.Remove("MaterialCode");
                    }
                    if (dtSum.Columns.Contains("MaterialShortName"))
                    {
                        dtSum.Columns.Remove("MaterialShortName");
                    }
                    if (dtSum.Columns.Contains("SizeName"))
                    {
                        dtSum.Columns.Remove("SizeName");
                    }
                    if (dtSum.Columns.Contains("BarCode"))
                    {
                        dtSum.Columns.Remove("BarCode");
                    }
                    if (dtSum.Columns.Contains("Qty"))
                    {
                        dtSum.Columns.Remove("Qty");
                    }
                    ds.Tables.Add(dtSum);
                    // The company and user IDs go as parameters, and the trimmed table goes as the
                    // only table in the DataSet.
                    mlgid = WMS_ScanParam.LgcScanPublic.ExecEspecialOperate("Wms_ReCheckBoxMaster", new string[] { SysParam.Company, SysParam.UserID }, ds);

                    // An empty result means success. "-1" shows a fixed save-failed message, and
                    // any other text is shown as given. In both failure cases the loaded counts
                    // are kept and nothing is reloaded.
                    if (mlgid != "")
                    {
                        if (mlgid == "-1")
                        {
                            WMS_ScanParam.ShowAndPlayAsterisk("", "复核箱号记录保存失败");
                            return;
                        }
                        WMS_ScanParam.ShowAndPlayAsterisk("", mlgid);
                        return;
                    }
                }
                finally
                {
                    this.BtnOK.Enabled = true;
                }

                // Reloads the same box after a successful save, which resets every RecQty to zero.
                if (!getRecCheckDetail(this.txtBoxCode.Text.Trim().ToString()))
                {
                    return;
                }
                if (!isNull(dtMaster))
                {
                    this.grdDetail.DataSource = dtMaster.DefaultView;
                }
                this.lbl_TotalQty.Text = "合计:0";
                gvDetail.BestFitColumns();
                // Locks the box-code field while the reloaded box has rows; clearalldata (Alt+C)
                // is the way to unlock it.
                SetMastEdit();
            }
        }


        /// <summary>
        /// 合计在提货的数量
        /// </summary>
        private void GetSumDqQty()
        {
            decimal inowqty;
            inowqty = 0;
            if (dtMaster != null && dtMaster.Rows.Count > 0)
            {
                string strSum = dtMaster.Compute("Sum(Qty)", "Qty > 0").ToString();
                if (strSum != string.Empty)
                {
                    inowqty = Convert.ToDecimal(strSum);
                }
            }
            this.lbl_TotalQty.Text = FrmWMS_GetRes.GetInfo("Total") + ": " + inowqty.ToString("#0");
        }

        /// <summary>
        /// 设置明细表头是否可编辑
        /// </summary>
        private void SetMastEdit()
        {
            // Read-only exactly when dtMaster holds at least one row.
            txtBoxCode.Properties.ReadOnly = (dtMaster != null) && (dtMaster.Rows.Count > 0);
        }

        #endregion

        #region 快捷功能
        /// <summary>
        /// Runs the base handler first, then the shortcuts: F1 box code, F3 barcode, F5 add or
        /// subtract, F6 material lookup, F7 manual quantity, F12 confirm, Alt+C clear. F5 and F12
        /// act only while their buttons are enabled and visible. F7 goes through the checkbox, so
        /// its CheckedChanged handler runs.
        /// </summary>
        protected override void Form_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            base.Form_KeyDown(sender, e);

            switch (e.KeyCode)
            {
                case Keys.F1:              //箱号                   
                    txtBoxCode.Focus();
                    txtBoxCode.SelectAll();
                    break;
                case Keys.F2:
                    break;
                case Keys.F3:                   //条码      
                    txtBarCode.Focus();
                    txtBarCode.SelectAll();
                    break;

                case Keys.F5:
                    if (this.BtnAddQty.Enabled && this.BtnAddQty.Visible)
                    {
                        this.BtnAddQty_Click(this.BtnAddQty, e);
                    }
                    break;
                case Keys.F6:
                    this.BtnSelMaterial_Click(this.BtnSelMaterial, e);
                    break;
                case Keys.F7:
                    this.chkInputNumber.Checked = !this.chkInputNumber.Checked;
                    break;
                case Keys.F12:
                    if (this.BtnOK.Enabled && this.BtnOK.Visible)
                    {
                        this.BtnOK_Click(this.BtnOK, null);
                    }
                    break;

            }
            if (e.Alt && e.KeyCode == Keys.C)
            {
                clearalldata();
            }

        }
        #endregion

        /// <summary>
        /// Disposes the designer container, which owns imageList1, before the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Designer layout. The grid columns bind by FieldName to the query aliases MaterialCode,
        /// MaterialShortName, SizeName, BarCode, Qty and RecQty, so renaming an alias in
        /// getRecCheckDetail empties that column and the footer sum set in InitControl.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWMS_ReCheckBoxDetail));
            this.xtraScrollableControl2 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.chkInputNumber = new DevExpress.XtraEditors.CheckEdit();
            this.BtnAddQty = new DevExpress.XtraEditors.SimpleButton();
            this.lbl_TotalQty = new DevExpress.XtraEditors.LabelControl();
            this.BtnSelMaterial = new DevExpress.XtraEditors.SimpleButton();
            this.txtQty = new DevExpress.XtraEditors.TextEdit();
            this.lbl_Qty = new DevExpress.XtraEditors.LabelControl();
            this.txtBarCode = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lbl_BarCode = new DevExpress.XtraEditors.LabelControl();
            this.txtBillNo = new DevExpress.XtraEditors.TextEdit();
            this.txtBoxCode = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lbl_BillNo = new DevExpress.XtraEditors.LabelControl();
            this.lblBoxCode = new DevExpress.XtraEditors.LabelControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.grdDetail = new DevExpress.XtraGrid.GridControl();
            this.gvDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gvcMaterialCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcMaterialShortName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSizeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcBarCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcRecQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).BeginInit();
            this.pnlTop.SuspendLayout();
            this.pnlMaster.SuspendLayout();
            this.pnlStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.xtraScrollableControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkInputNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBillNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBoxCode.Properties)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Size = new System.Drawing.Size(723, 45);
            // 
            // lblCaption
            // 
            this.lblCaption.Appearance.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Appearance.Options.UseFont = true;
            this.lblCaption.Size = new System.Drawing.Size(84, 28);
            this.lblCaption.Text = "装箱复核";
            // 
            // pnlMaster
            // 
            this.pnlMaster.Controls.Add(this.panel1);
            this.pnlMaster.Controls.Add(this.xtraScrollableControl2);
            this.pnlMaster.Size = new System.Drawing.Size(723, 442);
            // 
            // pnlStatus
            // 
            this.pnlStatus.Appearance.BackColor = System.Drawing.Color.RoyalBlue;
            this.pnlStatus.Appearance.Options.UseBackColor = true;
            this.pnlStatus.Location = new System.Drawing.Point(0, 532);
            this.pnlStatus.Size = new System.Drawing.Size(723, 23);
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
            this.BtnOK.Location = new System.Drawing.Point(488, 9);
            this.BtnOK.Text = "确定(F12)";
            // 
            // pnlBottom
            // 
            this.pnlBottom.Location = new System.Drawing.Point(0, 487);
            this.pnlBottom.Size = new System.Drawing.Size(723, 45);
            this.pnlBottom.Controls.SetChildIndex(this.BtnOK, 0);
            this.pnlBottom.Controls.SetChildIndex(this.BtnExit, 0);
            // 
            // BtnExit
            // 
            this.BtnExit.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnExit.Appearance.Options.UseFont = true;
            this.BtnExit.Location = new System.Drawing.Point(607, 9);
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
            this.BtnSelPersGroup.Location = new System.Drawing.Point(1784, 7);
            // 
            // xtraScrollableControl2
            // 
            this.xtraScrollableControl2.Controls.Add(this.chkInputNumber);
            this.xtraScrollableControl2.Controls.Add(this.BtnAddQty);
            this.xtraScrollableControl2.Controls.Add(this.lbl_TotalQty);
            this.xtraScrollableControl2.Controls.Add(this.BtnSelMaterial);
            this.xtraScrollableControl2.Controls.Add(this.txtQty);
            this.xtraScrollableControl2.Controls.Add(this.lbl_Qty);
            this.xtraScrollableControl2.Controls.Add(this.txtBarCode);
            this.xtraScrollableControl2.Controls.Add(this.labelControl2);
            this.xtraScrollableControl2.Controls.Add(this.lbl_BarCode);
            this.xtraScrollableControl2.Controls.Add(this.txtBillNo);
            this.xtraScrollableControl2.Controls.Add(this.txtBoxCode);
            this.xtraScrollableControl2.Controls.Add(this.labelControl3);
            this.xtraScrollableControl2.Controls.Add(this.labelControl1);
            this.xtraScrollableControl2.Controls.Add(this.lbl_BillNo);
            this.xtraScrollableControl2.Controls.Add(this.lblBoxCode);
            this.xtraScrollableControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.xtraScrollableControl2.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControl2.Name = "xtraScrollableControl2";
            this.xtraScrollableControl2.Size = new System.Drawing.Size(723, 157);
            this.xtraScrollableControl2.TabIndex = 13;
            this.xtraScrollableControl2.TabStop = false;
            // 
            // chkInputNumber
            // 
            this.chkInputNumber.Location = new System.Drawing.Point(371, 120);
            this.chkInputNumber.Name = "chkInputNumber";
            this.chkInputNumber.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F);
            this.chkInputNumber.Properties.Appearance.Options.UseFont = true;
            this.chkInputNumber.Properties.Caption = "录入(F7)";
            this.chkInputNumber.Size = new System.Drawing.Size(132, 30);
            this.chkInputNumber.TabIndex = 80;
            // 
            // BtnAddQty
            // 
            this.BtnAddQty.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnAddQty.Appearance.Options.UseFont = true;
            this.BtnAddQty.ImageIndex = 1;
            this.BtnAddQty.ImageList = this.imageList1;
            this.BtnAddQty.Location = new System.Drawing.Point(259, 117);
            this.BtnAddQty.Name = "BtnAddQty";
            this.BtnAddQty.Size = new System.Drawing.Size(99, 30);
            this.BtnAddQty.TabIndex = 78;
            this.BtnAddQty.Text = "(F5)";
            // 
            // lbl_TotalQty
            // 
            this.lbl_TotalQty.Appearance.Font = new System.Drawing.Font("微软雅黑", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_TotalQty.Appearance.ForeColor = System.Drawing.Color.DarkRed;
            this.lbl_TotalQty.Appearance.Options.UseFont = true;
            this.lbl_TotalQty.Appearance.Options.UseForeColor = true;
            this.lbl_TotalQty.Location = new System.Drawing.Point(519, 32);
            this.lbl_TotalQty.Name = "lbl_TotalQty";
            this.lbl_TotalQty.Size = new System.Drawing.Size(131, 50);
            this.lbl_TotalQty.TabIndex = 77;
            this.lbl_TotalQty.Text = "合计:10";
            // 
            // BtnSelMaterial
            // 
            this.BtnSelMaterial.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnSelMaterial.Appearance.Options.UseFont = true;
            this.BtnSelMaterial.Location = new System.Drawing.Point(333, 79);
            this.BtnSelMaterial.Name = "BtnSelMaterial";
            this.BtnSelMaterial.Size = new System.Drawing.Size(170, 30);
            this.BtnSelMaterial.TabIndex = 19;
            this.BtnSelMaterial.Text = "选择货号(F6)";
            // 
            // txtQty
            // 
            this.txtQty.EditValue = "";
            this.txtQty.Location = new System.Drawing.Point(168, 115);
            this.txtQty.Name = "txtQty";
            this.txtQty.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtQty.Properties.Appearance.Options.UseFont = true;
            this.txtQty.Properties.ReadOnly = true;
            this.txtQty.Size = new System.Drawing.Size(73, 32);
            this.txtQty.TabIndex = 18;
            // 
            // lbl_Qty
            // 
            this.lbl_Qty.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Qty.Appearance.Options.UseFont = true;
            this.lbl_Qty.Location = new System.Drawing.Point(12, 118);
            this.lbl_Qty.Name = "lbl_Qty";
            this.lbl_Qty.Size = new System.Drawing.Size(38, 25);
            this.lbl_Qty.TabIndex = 17;
            this.lbl_Qty.Text = "数量";
            // 
            // txtBarCode
            // 
            this.txtBarCode.EditValue = "";
            this.txtBarCode.Location = new System.Drawing.Point(168, 77);
            this.txtBarCode.Name = "txtBarCode";
            this.txtBarCode.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtBarCode.Properties.Appearance.Options.UseFont = true;
            this.txtBarCode.Size = new System.Drawing.Size(143, 32);
            this.txtBarCode.TabIndex = 9;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new System.Drawing.Point(95, 80);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(33, 25);
            this.labelControl2.TabIndex = 8;
            this.labelControl2.Text = "(F3)";
            // 
            // lbl_BarCode
            // 
            this.lbl_BarCode.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_BarCode.Appearance.Options.UseFont = true;
            this.lbl_BarCode.Location = new System.Drawing.Point(12, 80);
            this.lbl_BarCode.Name = "lbl_BarCode";
            this.lbl_BarCode.Size = new System.Drawing.Size(76, 25);
            this.lbl_BarCode.TabIndex = 7;
            this.lbl_BarCode.Text = "货号条码";
            // 
            // txtBillNo
            // 
            this.txtBillNo.EditValue = "";
            this.txtBillNo.Location = new System.Drawing.Point(168, 41);
            this.txtBillNo.Name = "txtBillNo";
            this.txtBillNo.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtBillNo.Properties.Appearance.Options.UseFont = true;
            this.txtBillNo.Properties.ReadOnly = true;
            this.txtBillNo.Size = new System.Drawing.Size(335, 32);
            this.txtBillNo.TabIndex = 6;
            // 
            // txtBoxCode
            // 
            this.txtBoxCode.EditValue = "";
            this.txtBoxCode.Location = new System.Drawing.Point(168, 3);
            this.txtBoxCode.Name = "txtBoxCode";
            this.txtBoxCode.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtBoxCode.Properties.Appearance.Options.UseFont = true;
            this.txtBoxCode.Size = new System.Drawing.Size(335, 32);
            this.txtBoxCode.TabIndex = 6;
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Location = new System.Drawing.Point(95, 44);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(33, 25);
            this.labelControl3.TabIndex = 5;
            this.labelControl3.Text = "(F2)";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(95, 6);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(33, 25);
            this.labelControl1.TabIndex = 5;
            this.labelControl1.Text = "(F1)";
            // 
            // lbl_BillNo
            // 
            this.lbl_BillNo.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_BillNo.Appearance.Options.UseFont = true;
            this.lbl_BillNo.Location = new System.Drawing.Point(12, 44);
            this.lbl_BillNo.Name = "lbl_BillNo";
            this.lbl_BillNo.Size = new System.Drawing.Size(57, 25);
            this.lbl_BillNo.TabIndex = 0;
            this.lbl_BillNo.Text = "波次号";
            // 
            // lblBoxCode
            // 
            this.lblBoxCode.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBoxCode.Appearance.Options.UseFont = true;
            this.lblBoxCode.Location = new System.Drawing.Point(12, 6);
            this.lblBoxCode.Name = "lblBoxCode";
            this.lblBoxCode.Size = new System.Drawing.Size(38, 25);
            this.lblBoxCode.TabIndex = 0;
            this.lblBoxCode.Text = "箱号";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.grdDetail);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 157);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(723, 285);
            this.panel1.TabIndex = 14;
            // 
            // grdDetail
            // 
            this.grdDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDetail.Location = new System.Drawing.Point(0, 0);
            this.grdDetail.MainView = this.gvDetail;
            this.grdDetail.Name = "grdDetail";
            this.grdDetail.Size = new System.Drawing.Size(723, 285);
            this.grdDetail.TabIndex = 1;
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
            this.gvcRecQty});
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
            this.gvcMaterialShortName.Width = 90;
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
            this.gvcBarCode.Width = 91;
            // 
            // gvcQty
            // 
            this.gvcQty.Caption = "数量";
            this.gvcQty.FieldName = "Qty";
            this.gvcQty.Name = "gvcQty";
            this.gvcQty.Visible = true;
            this.gvcQty.VisibleIndex = 4;
            this.gvcQty.Width = 97;
            // 
            // gvcRecQty
            // 
            this.gvcRecQty.Caption = "复核数量";
            this.gvcRecQty.FieldName = "RecQty";
            this.gvcRecQty.Name = "gvcRecQty";
            this.gvcRecQty.Visible = true;
            this.gvcRecQty.VisibleIndex = 5;
            this.gvcRecQty.Width = 93;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imageList1.Images.SetKeyName(0, "module_powdered_add_055504_21.ico");
            this.imageList1.Images.SetKeyName(1, "module_powdered_forbidden_055602_21.ico");
            // 
            // FrmWMS_ReCheckBoxDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(723, 555);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmWMS_ReCheckBoxDetail";
            this.Text = "装箱复核";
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
            this.xtraScrollableControl2.ResumeLayout(false);
            this.xtraScrollableControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkInputNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBillNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBoxCode.Properties)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
