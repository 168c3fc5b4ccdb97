/*
 * Moves stock from one storage location to another in the current warehouse. Scanning a source
 * location loads its stock into dtMaster as one row per barcode, material and size. Each row has a
 * DwUpQty column that starts at zero and collects the quantity to move. Barcode scans, material
 * picks, typed quantities and the scan-all button raise DwUpQty, and the F5 toggle makes the next
 * successful scan subtract instead. Scanning a destination stamps it onto every row and submits at
 * once; the confirm button or F12 also submits. Rows with a positive DwUpQty go to the server
 * operation, and on success the form either reloads the same source or clears everything,
 * depending on the lock-location box.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using FrmWMS.MaterialScan;
using CommonCls;
using FacBillExpand;
using FacPUB;

namespace FrmWMS.InvMove
{
    public partial class FrmWMS_MaterialMove :FrmWMS_ScanBase  
    {
        #region 减少数量
        bool IsZDAddQty = true;
        #endregion

        #region 变量
       /// <summary>
       /// Bound to the WMS_MaterialMove operation in the constructor; BtnGO_Click calls through it
       /// to submit the move.
       /// </summary>
       FacExpandBase objExpandBase;
       /// <summary>
       /// true while scans add to DwUpQty, false while they subtract; SetAddQty flips it, and
       /// SetBarCode sets it back to true after each successful scan, so subtract mode lasts for
       /// one scan.
       /// </summary>
       bool IsAddQty = true;

        /// <summary>
        /// 仓库ID
        /// </summary>
        string StockID = string.Empty;
        /// <summary>
        /// 当前储位编码
        /// </summary>
        string StorerCode = string.Empty;
        /// <summary>
        /// 当前储位ID
        /// </summary>
        string StorerID = string.Empty;
        /// <summary>
        /// 新储位编码
        /// </summary>
        string NewStorerCode = string.Empty;
        /// <summary>
        /// 新储位ID
        /// </summary>
        string NewStorerID = string.Empty;
        /// <summary>
        /// 货号
        /// </summary>
        string MaterialCode = string.Empty;
        /// <summary>
        /// 货号ID
        /// </summary>
        string MaterialID = string.Empty;
        /// <summary>
        /// 简称
        /// </summary>
        string MaterialShortName = string.Empty;
        /// <summary>
        /// 尺码ID
        /// </summary>
        string SizeID = string.Empty;
        /// <summary>
        /// 尺码
        /// </summary>
        string SizeName = string.Empty;
        /// <summary>
        /// 货品条码
        /// </summary>
        string BarCode = string.Empty;
        /// <summary>
        /// 移储锁定条码
        /// </summary>
        string lockBarCode = string.Empty;
        /// <summary>
        /// 存储返回数据集
        /// </summary>
        DataTable dtMaster = null;
        /// <summary>
        /// Holds the source code typed before ClearAllData wipes the text box, so
        /// txtStorerCode_KeyPress can put it back.
        /// </summary>
        string oldStorerCode = string.Empty;
        #endregion
        public FrmWMS_MaterialMove()
        {
            InitializeComponent();
            objExpandBase = new FacExpandBase("WMS_MaterialMove", "WMS_MaterialMove", "LgcWMS");
            // Runs after InitializeComponent because it wires events and formats columns on the
            // controls built there.
            InitControl();
        }

        /// <summary>
        /// 初始化页面控件
        /// </summary>
        protected override void InitControl()
        {
            SetDefaultGridViewOption(this.gvDetail);
            // The quantity stays read-only until manual entry is checked; until then every scan
            // counts the fixed quantity shown in txtQty.
            txtQty.Properties.ReadOnly = true;
            this.txtBarCode.KeyPress += new KeyPressEventHandler(txtBarCode_KeyPress);
            this.txtStorerCode.KeyPress += new KeyPressEventHandler(txtStorerCode_KeyPress);
            this.txtNewStorerCode.KeyPress += new KeyPressEventHandler(txtNewStorerCode_KeyPress);
            this.txtQty.KeyPress += new KeyPressEventHandler(txtQty_KeyPress);
            this.BtnSelMaterial.Click+=new EventHandler(BtnSelMaterial_Click);
            this.BtnExit1.Click += new EventHandler(BtnExit1_Click);
            this.BtnAddQty.Click += new EventHandler(BtnAddQty_Click);
            this.BtnScanAll.Click += new EventHandler(BtnScanAll_Click);
            this.checkBox1.CheckedChanged += new EventHandler(checkBox1CheckedChanged);
            this.chkSku.CheckedChanged += new EventHandler(ChkSku_CheckedChanged);
            //乘面做数量格式
            CommonCls.HKControlSet.SetMaskProperty(txtQty, 0, 1, 0);
            this.gvcDownQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gvcDownQty.DisplayFormat.FormatString = "{0:n0}";

            this.gvcDownQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gvcDownQty.DisplayFormat.FormatString = "{0:n0}";



            //数量汇总
            //总数汇总
            this.gvDetail.Columns["DwUpQty"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // "{0:n0}" shows quantities as whole numbers with group separators, e.g. 1234 as
            // 1,234.
            this.gvDetail.Columns["DwUpQty"].DisplayFormat.FormatString = "{0:n0}";

            this.gvDetail.Columns["Qty"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gvDetail.Columns["Qty"].DisplayFormat.FormatString = "{0:n0}";

            //出库
            if (this.gvDetail.Columns["DwUpQty"] != null)
            {
                // The footer sums of DwUpQty and Qty give the total to move and the total on hand
                // for the loaded location.
                this.gvDetail.Columns["DwUpQty"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                this.gvDetail.Columns["DwUpQty"].SummaryItem.DisplayFormat = "{0:n0}";
            }
            //库存
            if (this.gvDetail.Columns["Qty"] != null)
            {
                this.gvDetail.Columns["Qty"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                this.gvDetail.Columns["Qty"].SummaryItem.DisplayFormat = "{0:n0}";
            }
            this.gvDetail.BestFitColumns();

            {
                this.txtStorerCode.Focus();
                this.txtStorerCode.SelectAll();
            }
            // The default scan quantity is 1, so each barcode scan moves one unit unless manual
            // entry is on.
            this.txtQty.Text = "1";
        }
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // When a source code is already present, focus goes straight to the barcode box;
            // otherwise it goes to the source box.
            if (string.IsNullOrEmpty(this.txtStorerCode.Text.Trim()))
            {
                this.txtStorerCode.Focus();
            }
            else
            {
                this.txtBarCode.Focus();
            }
        }
        #region 选择货号
        /// <summary>
        /// 选择货号
        /// </summary>
        private void BtnSelMaterial_Click(object sender, EventArgs e)
        {
            // Type 1 opens the material lookup instead of reading the barcode box. Unchecking
            // manual entry afterwards fires checkBox1CheckedChanged when the box was checked,
            // which resets the quantity to 1.
            SetBarCode(1);
            checkBox1.Checked = false;
            txtQty.Properties.ReadOnly = true;
        }

        private void BtnQty_Clikc(object sender, EventArgs e)
        {

        }
        #endregion

        #region 增减数量
        private void checkBox1CheckedChanged(object sender, EventArgs e)
        {
            // Checking sets the quantity to 0 so the user types it; unchecking restores the fixed
            // quantity 1. Either way focus returns to the barcode box, where the next scan goes.
            bool isChecked = checkBox1.Checked;
            if (isChecked == true)
            {
                txtQty.Properties.ReadOnly = !isChecked;
                this.txtBarCode.Focus();
                this.txtBarCode.SelectAll();
                this.txtQty.Text = "0";

            }
            else
            {
                txtQty.Properties.ReadOnly = !isChecked;
                this.txtBarCode.Focus();
                this.txtBarCode.SelectAll();
                this.txtQty.Text = "1";
            }

        }

        #endregion

        #region 按钮
        /// <summary>
        /// 调整数量
        /// </summary>
        private void BtnAddQty_Click(object sender, EventArgs e)
        {
            // Passing the current mode toggles it: true switches to subtract and false switches
            // back to add.
            SetAddQty(IsAddQty);
            checkBox1.Checked = false;
            txtQty.Properties.ReadOnly = true;
        }
        /// <summary>
        /// 全部扫描
        /// </summary>
        private void BtnScanAll_Click(object sender, EventArgs e)
        {
            // ScanAll copies each row's stock into DwUpQty.
            ScanAll();
        }
        /// <summary>
        /// 退出按钮事件
        /// </summary>
        private void BtnExit1_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ChkSku_CheckedChanged(object sender, EventArgs e)
        {
            // Checking takes the barcode box text as the lock. An empty box refuses the lock by
            // unchecking again, which re-enters this handler with Checked false and does nothing.
            // Unchecking leaves lockBarCode as it is, but every test of the lock also requires
            // chkSku.Checked.
            if (chkSku.Checked)
            {
                if (txtBarCode.Text.Trim().Equals(""))
                {
                    chkSku.Checked = false;
                    WMS_ScanParam.ShowAndPlayAsterisk("", "需要锁定的条码不能为空");
                    this.txtBarCode.Focus();
                    this.txtBarCode.SelectAll();
                    return;
                }
                lockBarCode = this.txtBarCode.Text.Trim();
            }
        }
        #endregion

        #region Txt事件

        /// <summary>
        /// 扫描条码事件
        /// </summary>
        private void txtBarCode_KeyPress(object sender, KeyPressEventArgs e)
        {

            // Only Enter (char 13), the key a scanner sends after a code, triggers a lookup.
            if (e.KeyChar == Convert.ToChar(13))
            {
                // While a lock is set, any other barcode is rejected before it can touch the
                // quantities.
                if (chkSku.Checked && lockBarCode.IsNotEmpty())
                {
                    if (txtBarCode.Text.Trim() != lockBarCode)
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk("", "当前锁定条码["+lockBarCode +"]，请确保扫描相同条码");
                        this.txtBarCode.Focus();
                        this.txtBarCode.SelectAll();
                        return;
                    }
                }

                if (!string.IsNullOrEmpty(this.txtBarCode.Text.Trim()))
                {
                    BarCode = this.txtBarCode.Text.Trim();
                }

                // SetBarCode reads the text box itself and then overwrites BarCode from the
                // matched row.
                SetBarCode(0);
            }
        }
        /// <summary>
        /// 扫描储位编码
        /// </summary>
        private void txtStorerCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            
            if (e.KeyChar == Convert.ToChar(13))
            {
                // ClearAllData empties txtStorerCode too, so the scanned code is saved first and
                // restored after the reset.
                oldStorerCode = this.txtStorerCode.Text.Trim();//记住原来的储位号
                ClearAllData();
                // An empty entry still clears the loaded data, then stops.
                if (string.IsNullOrEmpty(oldStorerCode))
                {
                    return;
                }
                this.txtStorerCode.Text = oldStorerCode;
                DataTable dtStorerInfo = GetStorerInfo(this.txtStorerCode.Text.Trim());
                if (dtStorerInfo!=null && dtStorerInfo.Rows.Count>0)
                {
                    // Stores the code from the database row; SetBarCode later compares it with the
                    // text box, ignoring case.
                    StorerID = dtStorerInfo.Rows[0]["StorerID"].ToString();
                    StorerCode = dtStorerInfo.Rows[0]["StorerCode"].ToString();
                }else
                {
                    HKMessageBox.Show("转出储位不存在", "操作提示");
                    this.txtStorerCode.Focus();
                    this.txtStorerCode.SelectAll();
                    return;
                }
                // GetStorer replaces dtMaster. No rows means the location holds no positive stock
                // in this company and warehouse.
                GetStorer();
                if (dtMaster != null && dtMaster.Rows.Count > 0)
                {
                    this.txtBarCode.Focus();
                    this.txtBarCode.SelectAll();
                }
                else
                {
                    HKMessageBox.Show("转出储位没有库存", "操作提示");
                    this.txtStorerCode.Focus();
                    this.txtStorerCode.SelectAll();
                }
            }
        }
        /// <summary>
        /// 新储位扫描
        /// </summary>
        private void txtNewStorerCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(13))
            {
                if (string.IsNullOrEmpty(this.txtNewStorerCode.Text.Trim()))
                {
                    return;
                }
                NewStorerCode = this.txtNewStorerCode.Text.Trim();
                // Compares the typed destination exactly with the loaded source code, before any
                // lookup.
                if (NewStorerCode == StorerCode)
                {
                    HKMessageBox.Show("转入储位不能和转出储位相同", "操作提示");
                    this.txtNewStorerCode.Focus();
                    this.txtNewStorerCode.SelectAll();
                }
                else
                {
                    DataTable dtStorerInfo = GetStorerInfo(NewStorerCode);
                    if (dtStorerInfo != null && dtStorerInfo.Rows.Count > 0)
                    {
                        NewStorerID = dtStorerInfo.Rows[0]["StorerID"].ToString();
                        NewStorerCode = dtStorerInfo.Rows[0]["StorerCode"].ToString();
                        // Every row gets the destination, and the submit follows at once, so Enter
                        // in this box both sets the target and saves.
                        UpdateNewStorer(dtStorerInfo);
                    }
                    else
                    {
                        HKMessageBox.Show("转入储位不存在", "操作提示");
                        this.txtNewStorerCode.Focus();
                        this.txtNewStorerCode.SelectAll();
                        return;
                    }
                    // e is the key event passed as plain EventArgs; BtnGO_Click does not read it.
                    BtnGO_Click(BtnGO, e);
                }
            }
        }
        /// <summary>
        /// 更改新储位
        /// </summary>
        private void UpdateNewStorer(DataTable dtStorerInfo)
        {
            // Rows whose DwUpQty is zero get the destination too; BtnGO_Click filters them out
            // before sending.
            if (dtMaster != null && dtMaster.Rows.Count > 0)
            {
                foreach (DataRow dr in dtMaster.Rows)
                {
                    
                    dr["NewStorerID"] = dtStorerInfo.Rows[0]["StorerID"].ToString();
                    dr["NewStorerCode"] = dtStorerInfo.Rows[0]["StorerCode"].ToString();
                    dr.EndEdit();
                }
            }
            if (dtMaster != null)
            {
                this.grdDetail.DataSource = dtMaster.DefaultView;
                this.gvDetail.BestFitColumns();
            }
        }
        /// <summary>
        /// 扫描数量
        /// </summary>
        private void txtQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter here applies the typed quantity to the barcode already in the barcode box,
            // after the same lock check a scan gets.
            if (e.KeyChar == Convert.ToChar(13))
            {
                if (chkSku.Checked && lockBarCode.IsNotEmpty())
                {
                    if (txtBarCode.Text.Trim() != lockBarCode)
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk("", "当前锁定条码[" + lockBarCode + "]，请确保扫描相同条码");
                        this.txtBarCode.Focus();
                        this.txtBarCode.SelectAll();
                        return;
                    }
                }
                // After the scan the form leaves manual mode: the quantity goes back to read-only
                // and 1, and focus returns to the barcode box.
                SetBarCode(0);
                checkBox1.Checked = false;
                txtQty.Properties.ReadOnly = true;
                this.txtQty.Text = "1";
                this.txtBarCode.Focus();
                this.txtBarCode.SelectAll();

                if (dtMaster != null)
                {
                    this.grdDetail.DataSource = dtMaster.DefaultView;
                    this.gvDetail.BestFitColumns();
                }
            }
        }
        #endregion

        #region 业务方法
        /// <summary>
        /// 关闭单据时检查是否全部出库
        /// </summary>
        private bool CheckCloseingIsDownUp(string _LanguageID, int type)
        {
            // Sums DwUpQty over all rows; a positive total means quantities are still counted but
            // not submitted.
            if (dtMaster != null && dtMaster.Rows.Count > 0)
            {
                string strRemnant = dtMaster.Compute("Sum(DwUpQty)", "").ToString();
                if (!string.IsNullOrEmpty(strRemnant))
                {
                    if (Convert.ToDecimal(strRemnant) > 0)
                    {
                        // With type 0 a pending total only beeps and the method still returns
                        // true; any other type returns false.
                        if (type == 0)
                        {
                            PlayBeep();
                        }
                        else
                        {
                            return false;//不关闭单据
                        }
                    }
                }
            }
            // No table, no rows or a total of zero returns true.
            return true;
        }
        private void ScanAll()
        {
            if (dtMaster != null && dtMaster.Rows.Count > 0)
            {
                for (int i = 0; i < dtMaster.Rows.Count; i++)
                {
                    // Sets every row to move all of its stock, e.g. a row with Qty 12 gets DwUpQty
                    // 12, replacing any partial count. Focus then jumps to the destination, so
                    // Enter there submits.
                    dtMaster.Rows[i]["DwUpQty"] = dtMaster.Rows[i]["Qty"];
                }
                this.txtNewStorerCode.Focus();
                this.txtNewStorerCode.SelectAll();
            }
        }
        /// <summary>
        /// 设置快捷键
        /// </summary>
        protected override void Form_KeyDown(object sender, KeyEventArgs e)
        {
            // F1, F6 and F8 move focus to the source, barcode and destination boxes. F3 flips
            // manual entry, F5 flips add or subtract, and F12 submits only while the confirm
            // button is enabled and visible.
            switch (e.KeyCode)
            {
                case Keys.F1://转出储位
                    this.txtStorerCode.Focus();
                    this.txtStorerCode.SelectAll();
                    break;
                case Keys.F3://录入数量
                    // Changing Checked already raises checkBox1CheckedChanged. The explicit call
                    // below repeats it, and since the handler reads only Checked, the end state is
                    // the same.
                    if (checkBox1.Checked)
                    {
                        checkBox1.Checked = false;
                    }
                    else
                    {
                        checkBox1.Checked = true;
                    }
                    if (checkBox1.Enabled == true && checkBox1.Visible == true)
                    {
                        this.checkBox1CheckedChanged(checkBox1, e);
                    }
                    break;
                case Keys.F4:
                    break;
                case Keys.F5:
                    if (this.BtnAddQty.Enabled == true && this.BtnAddQty.Visible == true)
                    {
                        this.BtnAddQty_Click(this.BtnAddQty, e);
                    }
                    break;
                case Keys.F6:
                    this.txtBarCode.Focus();
                    this.txtBarCode.SelectAll();
                    break;
                case Keys.F7:
                    break;
                case Keys.F8://转入
                    this.txtNewStorerCode.Focus();
                    this.txtNewStorerCode.SelectAll();
                    break;
                case Keys.F11:
                    break;
                case Keys.F12://保存
                    if (this.BtnGO.Enabled == true && this.BtnGO.Visible == true)
                    {
                        this.BtnGO_Click(this.BtnGO, e);
                    }
                    break;
               
                default:
                    break;
            }
            //清空
            if (e.Alt && e.KeyCode == Keys.C)
            {
                this.ClearAllData();
            }
            if (e.KeyCode == Keys.Escape)
            {
                this.BtnExit1_Click(this.BtnExit1, e);
            }
        }
        /// <summary>
        /// 清空数据
        /// </summary>
        protected override void ClearAllData()
        {
            // Unbinds the grid before emptying dtMaster. The table object stays, so later code
            // sees zero rows rather than null, and SetBarCode and SetAddQty return early.
            grdDetail.DataSource = null;
            if (dtMaster != null)
            {
                dtMaster.Clear();
            }
            // Resets every form field except lockBarCode and oldStorerCode; chkSku and the add or
            // subtract mode are left as they are.
            StockID = string.Empty;
            StorerCode = string.Empty;
            StorerID = string.Empty;
            NewStorerCode = string.Empty;
            NewStorerID = string.Empty;
            MaterialCode = string.Empty;
            MaterialID = string.Empty;
            MaterialShortName = string.Empty;
            SizeID = string.Empty;
            SizeName = string.Empty;
            BarCode = string.Empty;
            txtStorerCode.Text = string.Empty;
            txtBarCode.Text = string.Empty;
            txtNewStorerCode.Text = string.Empty;
        }
        /// <summary>
        /// 清空值
        /// </summary>
        private void ClearValue()
        {
            // Keeps the source location and dtMaster and clears only the current item and
            // destination, so scanning can go on at the same location.
            NewStorerCode = string.Empty;
            NewStorerID = string.Empty;
            MaterialCode = string.Empty;
            MaterialID = string.Empty;
            MaterialShortName = string.Empty;
            SizeID = string.Empty;
            SizeName = string.Empty;
            BarCode = string.Empty;

            this.txtBarCode.Text = string.Empty;
            this.txtNewStorerCode.Text = string.Empty;

            // Unchecking the barcode lock fires ChkSku_CheckedChanged, which does nothing in the
            // unchecked state.
            chkSku.Checked = false;

        }
        //获取库存
        private void GetStorer()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Clear();
            // The source code is written in as a literal column, and the destination columns start
            // empty for UpdateNewStorer to fill.
            strSql.Append(" Select a.CompanyID,'" + StorerCode + "' StorerCode, a.StorerID,a.StockID,");
            strSql.Append(" '' NewStorerID,'' NewStorerCode ,");//储位
            // Stock is summed per barcode, material and size, so each combination appears once.
            // The left join leaves BarCode null when no material-size record matches.
            strSql.Append(" b.BarCode,a.MaterialID,c.MaterialCode,c.MaterialShortName,a.SizeID,d.SizeName,Sum(IsNull(a.StorerQty,0)) Qty ");
            // DwUpQty starts at 0 on every row and collects the quantity to move.
            strSql.Append(" , Cast(0 as numeric(24,6)) DwUpQty ");
            strSql.Append(" From Wms_Inv_MaterialStorer a with(nolock) ");
            strSql.Append(" Left Join SD_Mat_MaterialSize b On a.MaterialID = b.MaterialID and a.SizeID = b.SizeID ");
            strSql.Append(" Left Join SD_Mat_Material c On a.MaterialID = c.MaterialID ");
            strSql.Append(" Left Join SD_Mat_Size d On a.SizeID = d.SizeID ");
            // Loads only rows with StorerQty above zero for the current company, source location
            // and warehouse.
            strSql.Append(" Where a.CompanyID = '" + SysParam.Company + "' and a.StorerID = '" + StorerID + "' and a.StockID = '" + SysParam.WmsStockID + "' and a.StorerQty > 0 ");
            strSql.Append(" Group by a.CompanyID,a.StorerID,a.StockID,b.BarCode,a.MaterialID,c.MaterialCode,c.MaterialShortName,a.SizeID,d.SizeName");
            dtMaster = Wordbook.ExecutQuery(strSql.ToString());
            if (dtMaster != null && dtMaster.Rows.Count > 0)
            {
                // Binds the table directly; other paths rebind to its DefaultView.
                this.grdDetail.DataSource = dtMaster;
                this.gvDetail.BestFitColumns();
                this.txtBarCode.Focus();
                this.txtBarCode.SelectAll();
            }
        }
        private DataTable GetStorerInfo(string _StorerCode)//储位号
        {
            // Single quotes in the code are doubled and null becomes empty. The lookup is limited
            // to the current warehouse and company and returns StorerID and StorerCode.
            string Sql = string.Format("SELECT StorerID,StorerCode FROM wms_bas_storer WHERE StorerCode = '{0}' AND StockID = '{1}' AND CompanyID = '{2}'", (_StorerCode ?? string.Empty).Replace("'", "''"), SysParam.WmsStockID, SysParam.Company);
            return Wordbook.ExecutQuery(Sql);
        }
        //设置条码数量
        private void SetBarCode(int type)
        {
            // type 0 matches the barcode box text and type 1 uses the lookup dialog's choice; with
            // type 9 the quantity stays zero.
            lblMessageBox.Text = "";
            if (dtMaster == null)
            {
                ClearValue();
                this.txtBarCode.Focus();
                return;
            }
            if (dtMaster.Rows.Count == 0)
            {
                ClearValue();
                this.txtBarCode.Focus();
                return;
            }
            // A source box edited without pressing Enter no longer matches the loaded StorerCode
            // (compared case-insensitively), so the scan is refused and the item cleared.
            if (!string.IsNullOrEmpty(this.txtStorerCode.Text.Trim()))
            {
                if (StorerCode.ToUpper() != this.txtStorerCode.Text.Trim().ToUpper())
                {
                    WMS_ScanParam.ShowAndPlayAsterisk("", "储位信息不一致");
                    this.txtStorerCode.Focus();
                    this.txtStorerCode.SelectAll();
                    ClearValue();
                    return;
                }
            }
            // Saves the mode so the finally block can tell whether this call switched it.
            bool blnAddQty = IsAddQty;
            string strMaterialID = string.Empty;
            string strSizeID = string.Empty;
            try
            {
               
                decimal Qty = 0;
                // txtQty must hold a whole number, which Convert.ToInt32 parses; a value such as
                // 1.5 is not accepted.
                decimal currQty = Convert.ToInt32(this.txtQty.Text.ToString());
                if (type == 1)//货品
                {
                    // The dialog gets a copy of the current view, so it can offer only items
                    // stocked at this location.
                    FrmWMS_LookupMaterial frmMaterial = new FrmWMS_LookupMaterial("", dtMaster.DefaultView.ToTable());
                    try
                    {
                        if (frmMaterial.ShowDialog() == DialogResult.OK)
                        {
                            this.txtBarCode.Text = frmMaterial.drResult["BarCode"].ToString();

                            // A chosen item must still match the locked barcode.
                            if (chkSku.Checked && lockBarCode.IsNotEmpty())
                            {
                                if (txtBarCode.Text.Trim() != lockBarCode)
                                {
                                    WMS_ScanParam.ShowAndPlayAsterisk("", "当前锁定条码[" + lockBarCode + "]，请确保扫描相同条码");
                                    this.txtBarCode.Focus();
                                    this.txtBarCode.SelectAll();
                                    return;
                                }
                            }

                            strMaterialID = frmMaterial.drResult["MaterialID"].ToString();
                            strSizeID = frmMaterial.drResult["SizeID"].ToString();

                        }
                        else
                        {
                            // Cancelling the dialog leaves the quantities untouched.
                            return;
                        }
                    }
                    finally
                    {
                        if (frmMaterial != null)
                        {
                            // The dialog is disposed on every path, including the early returns
                            // above.
                            frmMaterial.Dispose();
                        }
                        frmMaterial = null;
                    }
                }
                else
                {
                    if (this.txtBarCode.Text.Trim() == string.Empty)
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk("", "条码不能为空");
                        this.txtBarCode.Focus();
                        return;
                    }
                }
                DataRow[] drtmp = null;
                if (type == 0)//扫描条码
                {
                    // The first matching row is used; for type 1, both material and size must
                    // match.
                    drtmp = dtMaster.Select("BarCode = '" + this.txtBarCode.Text.Trim() + "'");
                }
                else
                {//选择货号
                    drtmp = dtMaster.Select("MaterialID = '" + strMaterialID + "' and SizeID = '" + strSizeID + "'");
                }
                if (drtmp.Length > 0)//查找到条码;
                {
                    SetMaterialData(drtmp[0]);
                    // For types other than 9, the quantity is the number in txtQty, e.g. 1 in scan
                    // mode or the typed value in manual mode.
                    if (type != 9)
                    {
                        Qty = 0;
                        currQty = Convert.ToInt32(this.txtQty.Text.ToString());
                        Qty += currQty;
                    }

                    // CheckStorerQty tests against the row just matched, through the fields
                    // SetMaterialData filled.
                    if (CheckStorerQty(Qty) == false)
                    {
                        this.txtBarCode.Focus();
                        this.txtBarCode.SelectAll();
                        return;
                    }
                    if (type != 9)
                    {
                        this.txtQty.Text = Qty.ToString();
                    }
                    else
                    {
                        this.txtQty.Text ="1";
                    }
                    // A quantity of 0 (manual mode with nothing typed yet) changes nothing and
                    // moves focus to the quantity box. Any other value is applied, the mode
                    // returns to add and a beep confirms.
                    if (this.txtQty.Text != "0")
                    {
                        UpdateMasterSizeQty(Qty);
                        this.txtBarCode.Focus();
                        this.txtBarCode.SelectAll();
                        SetAddQty(false);
                        PlayBeep();
                    }
                    else
                    {
                        this.txtQty.Focus();
                        this.txtQty.SelectAll();
                    }
                }
                else//条码不存在
                {
                    WMS_ScanParam.ShowAndPlayAsterisk("", "条码不存在");
                    this.txtBarCode.Focus();
                    this.txtBarCode.SelectAll();
                    return;
                }
            }
            finally
            {
                // If this call changed the mode, it is set to add again; a failed scan leaves the
                // mode as it was.
                if (blnAddQty != IsAddQty)
                {
                    SetAddQty(false);
                }
            }
            // Reached only when no early return was taken.
            this.grdDetail.DataSource = dtMaster.DefaultView;
            this.gvDetail.BestFitColumns();
        }
        /// <summary>
        /// 设置货品信息
        /// </summary>
        private void SetMaterialData(DataRow dr)
        {
            // Copies the matched row into the current-item fields that CheckStorerQty and
            // UpdateMasterSizeQty use.
            MaterialCode = dr["MaterialCode"].ToString();
            MaterialID = dr["MaterialID"].ToString();
            MaterialShortName = dr["MaterialShortName"].ToString();
            SizeID = dr["SizeID"].ToString();
            SizeName = dr["SizeName"].ToString();
            BarCode = dr["BarCode"].ToString();
            LocateMaterialID(MaterialID, SizeID);
        }
        /// <summary>
        /// 根据货号定位
        /// </summary>
        private void LocateMaterialID(string _materialID, string _sizeID)
        {
            // Uses the view index as the grid row handle; the two line up while the grid applies
            // no sorting or filtering of its own.
            for (int i = 0; i < dtMaster.DefaultView.Count; i++)
            {
                if (dtMaster.DefaultView[i]["MaterialID"].ToString() == _materialID && dtMaster.DefaultView[i]["SizeID"].ToString() == _sizeID)
                {
                    this.gvDetail.FocusedRowHandle = i;
                    this.gvDetail.SelectRow(i);
                    break;
                }
            }
        }
        private bool CheckStorerQty(decimal _qty)
        {
            decimal StockQty = 0;//库存
            decimal DwUpQty = 0;
            DataRow[] rows = dtMaster.Select(" MaterialID = '" + MaterialID + "' and SizeID = '" + SizeID + "'");

            if (rows.Length > 0)
            {
                // Available stock is the amount on hand minus the amount already counted. Example:
                // Qty 10 and DwUpQty 3 give 7, so adding 8 is refused; in subtract mode the limit
                // is the 3 already counted. With no matching row both limits are 0, so any
                // positive quantity is refused.
                StockQty = CommonCls.Common.ToDecimal(rows[0]["Qty"]) - CommonCls.Common.ToDecimal(rows[0]["DwUpQty"]);
                DwUpQty = CommonCls.Common.ToDecimal(rows[0]["DwUpQty"]);
            }
            if (IsAddQty)
            {
                if (_qty > StockQty)
                {
                    HKMessageBox.Show("调整数量不能大于库存数据");
                    return false;
                }
            }
            else
            {
                if (_qty > DwUpQty)
                {
                    HKMessageBox.Show("调整数量不能大于已调整数量");
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 更改数据集数据
        /// </summary>
        /// <param name="_Qty"></param>
        private void UpdateMasterSizeQty(decimal _Qty)
        {
            // Without a current material and size there is no row to change.
            if (string.IsNullOrEmpty(MaterialID))
            {
                return;
            }
            if (string.IsNullOrEmpty(SizeID))
            {
                return;
            }
            DataRow[] rows = dtMaster.Select(" MaterialID = '" + MaterialID + "' and SizeID = '" + SizeID + "'");
            if (rows.Length > 0)
            {
                // Example: DwUpQty 4 becomes 5 after adding 1, or 2 after subtracting 2.
                if (IsAddQty)
                {
                    //增加
                    rows[0]["DwUpQty"] = CommonCls.Common.ToDecimal(rows[0]["DwUpQty"]) + _Qty;
                }
                else
                {
                    //减少
                    rows[0]["DwUpQty"] = CommonCls.Common.ToDecimal(rows[0]["DwUpQty"]) - _Qty;
                }
                rows[0].EndEdit();
            }
        }
        //设置增减数量
        private void SetAddQty(bool isAddqty)
        {
            // Without loaded stock the mode cannot change, so F5 before a source scan does
            // nothing.
            if (dtMaster == null)
            {
                return;
            }
            if (dtMaster.Rows.Count == 0)
            {
                return;
            }
            lblMessageBox.Text = "";

            if (isAddqty)
            {
                // Image 0 marks subtract mode and image 1 marks add mode; the text stays "(F5)" in
                // both.
                IsAddQty = false;
                this.BtnAddQty.ImageIndex = 0;
                this.BtnAddQty.Text = "(F5)";
            }
            else
            {
                IsAddQty = true;
                this.BtnAddQty.ImageIndex = 1;
                this.BtnAddQty.Text = "(F5)";
            }

        }
        /// <summary>
        /// 保存调整库存
        /// </summary>
        private void BtnGO_Click(object sender, EventArgs e)
        {
            DataSet ds = new DataSet();
            // Works on a copy so the filter leaves the grid's view alone. Only rows with a
            // positive DwUpQty are sent. With no source location loaded yet there is nothing to
            // send either.
            DataTable dt = dtMaster == null ? null : dtMaster.Copy();
            if (dt != null) dt.DefaultView.RowFilter = "DwUpQty > 0";
            if (dt == null || dt.DefaultView.Count==0)
            {
                HKMessageBox.Show("调整库存不能为0！");
                this.txtBarCode.Focus();
                return;
            }
            ds.Tables.Add(dt.DefaultView.ToTable());
            // Sends the company, the warehouse, the fixed code "7", the operator and an empty
            // string, together with the filtered rows, to the server operation.
            DataSet dsReturn = objExpandBase.ExecEspecialOperate2("EWMS_MaterialMove", new string[] { SysParam.Company, SysParam.WmsStockID, "7", SysParam.PersonnelID, "" }, ds);
            // A null response or one with no tables shows no message.
            if (dsReturn != null && dsReturn.Tables.Count > 0)
            {
                // The first column of the first row is the status: "1" means success, "-1" carries
                // a message in ErrorMsg, and any other value is shown as it is.
                DataRow dr = dsReturn.Tables[0].Rows[0];
                if (dr[0].ToString() == "1")
                {
                    // With the lock-location box checked, the source stays loaded and is queried
                    // again, so the grid shows its stock after the move; otherwise the whole form
                    // resets for a new source.
                    if (IsChkStorer.Checked)
                    {
                        ClearValue();
                        this.txtStorerCode.Text = StorerCode;
                        HKMessageBox.Show("库存移动成功");
                        // GetStorer works from StorerID and StorerCode, which ClearValue keeps.
                        GetStorer();
                    }
                    else
                    {
                        HKMessageBox.Show("库存移动成功");
                        ClearAllData();
                        this.txtStorerCode.Focus();
                    }
                }
                else
                {
                    if (dr[0].ToString() == "-1")
                    {
                        string errMsg = dr["ErrorMsg"].ToString();
                        HKMessageBox.Show(errMsg);
                        
                    }
                    else
                    {
                        string msgID = dr[0].ToString();
                        HKMessageBox.Show(msgID);
                        
                    }
                }
            }
        }

       
        #endregion
    }
}
