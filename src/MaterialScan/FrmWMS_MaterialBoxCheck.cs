/*
 * Looks up which boxes hold a given item within a chosen wave order and, when the source step is
 * shown, a chosen source bill. The main constructor loads both bill lookups and wires the handlers
 * through InitControl, then can preselect the bills through InitProjectBillNo. Choosing bills, by
 * popup or preselection, stores them in ProBillNo, SourceBillNo and SourceBillTypeID. Every query
 * reads these fields. A scanned barcode (Enter or F11) or an item picked in a dialog (F6) goes
 * through SetBarCode to GetMaterialBoxData, which runs the server operation and binds its first
 * table to the grid. Double-clicking a result row opens FrmWMS_MaterialBoxInput for that row's box
 * with the same bill selection.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CommonCls;
using FacBillExpand;
using FacPUB;

namespace FrmWMS.MaterialScan
{
    public partial class FrmWMS_MaterialBoxCheck : FrmWMS_ScanBase
    {
        /// <summary>
        /// Module code passed to both bill lookups and, suffixed with "_BoxCheck", to the box
        /// query.
        /// </summary>
        private string billModuleCode = string.Empty;
        /// <summary>
        /// Wave order now chosen; written only by SetProjectBillNo and read by the barcode lookup,
        /// the box query and the box-input form.
        /// </summary>
        private string ProBillNo = string.Empty;
        /// <summary>
        /// Source bill now chosen; set by SetSourceBillNo and cleared whenever a new wave order is
        /// applied.
        /// </summary>
        private string SourceBillNo = string.Empty;
        /// <summary>
        /// Type of the chosen source bill, taken from the same row as SourceBillNo and sent with it
        /// to the box query.
        /// </summary>
        private string SourceBillTypeID = string.Empty;
        /// <summary>
        /// Whether the source-bill step is shown; it decides the panel's visibility, whether
        /// SetBarCode demands a source bill, and whether choosing a wave order reloads the source
        /// list.
        /// </summary>
        private bool IsShowSourceBill = false;

        /// <summary>
        /// Last table returned by the box query; a double-click does nothing while it is null or
        /// empty.
        /// </summary>
        private DataTable dtMaster = null;

        /// <summary>
        /// Carries the server operation call made in GetMaterialBoxData.
        /// </summary>
        FacExpandBase objExpandBase;

        #region 构造

        /// <summary>
        /// Builds the controls and the operation helper only; the lookups and event handlers are
        /// filled and wired by InitControl, which only the other constructor calls.
        /// </summary>
        public FrmWMS_MaterialBoxCheck()
        {
            InitializeComponent();
            objExpandBase = new FacExpandBase("Wms_ScanPublic", "Wms_ScanPublic", "LgcWMS");
        }

        /// <summary>
        /// billModuleCode must be set before InitControl, which loads bills for that module.
        /// IsShowSourceBill must be set before InitProjectBillNo, which reads it. InitProjectBillNo
        /// must come last because it searches the lookup data that InitControl installs.
        /// </summary>
        public FrmWMS_MaterialBoxCheck(string _moduleCode, string _ProBillNo, string _SourceBillNo, string _SourceBillTypeID, bool IsSource)
        {
            InitializeComponent();
            objExpandBase = new FacExpandBase("Wms_ScanPublic", "Wms_ScanPublic", "LgcWMS");
            billModuleCode = _moduleCode;
            InitControl();
            InitLanguage();

            IsShowSourceBill = IsSource;
            pnlSourceBill.Visible = IsSource;

            if (!string.IsNullOrEmpty(_ProBillNo))
            {
                InitProjectBillNo(_ProBillNo, _SourceBillNo, _SourceBillTypeID);
            }
        }

        /// <summary>
        /// Finds the wave order in the wave lookup table and applies it through SetProjectBillNo,
        /// then finds the source bill the same way. A missing or empty wave table, or an unknown
        /// wave order, shows a warning. An empty source table also warns, but a source bill that is
        /// simply not in a non-empty list is passed over without a message.
        /// </summary>
        private void InitProjectBillNo(string _ProjectBillNo, string _SourceBillNo, string _SourceBillTypeID)
        {
            DataTable ProBillTable = (gluProjectBillNo.Properties.DataSource as DataView).Table;
            if (ProBillTable != null && ProBillTable.Rows.Count > 0)
            {
                DataRow[] drProBillRow = ProBillTable.Select(" BillNo = '" + _ProjectBillNo + "' ");

                if (drProBillRow.Length > 0)
                {
                    gluProjectBillNo.Text = _ProjectBillNo;
                    SetProjectBillNo(drProBillRow[0]);

                    if (IsShowSourceBill && !string.IsNullOrEmpty(_SourceBillNo))
                    {
                        // Read after SetProjectBillNo, so this is the source list already filtered
                        // to the wave order just applied.
                        DataTable SourceTable = (gluSourceBillNo.Properties.DataSource as DataView).Table;
                        if (SourceTable != null && SourceTable.Rows.Count > 0)
                        {
                            drProBillRow = SourceTable.Select(" SourceBillNo = '" + _SourceBillNo + "' ");

                            if (drProBillRow.Length > 0)
                            {
                                gluSourceBillNo.Text = _SourceBillNo;
                                SetSourceBillNo(drProBillRow[0]);
                            }
                        }
                        else
                        {
                            WMS_ScanParam.ShowAndPlayAsterisk("", FrmWMS_GetRes.GetInfo("ProSourceNoISNoOperate"));
                        }
                    }
                }
                else
                {
                    WMS_ScanParam.ShowAndPlayAsterisk("", FrmWMS_GetRes.GetInfo("ProBillNoISNoOperate"));
                }
            }
            else
            {
                WMS_ScanParam.ShowAndPlayAsterisk("", FrmWMS_GetRes.GetInfo("ProBillNoISNoOperate"));
            }
        }
        #endregion

        #region  初始化
        protected override void InitControl()
        {
            base.InitControl();

            // The form only queries, so OK is hidden; with it invisible, F12 in Form_KeyDown does
            // nothing.
            BtnOK.Visible = false;
            //判断屏幕的分辨率是小于1024*768						
            if (Screen.PrimaryScreen.Bounds.Height < 768)
            {
                // Screens shorter than 768 pixels get a maximized window so the whole layout fits.
                this.WindowState = FormWindowState.Maximized;
            }
            else
            {
                this.WindowState = FormWindowState.Normal;
            }

            #region 条码文本框输入
            // Turned off while the result grid has focus and back on when focus leaves it (see
            // grdDetail_Enter and grdDetail_Leave).
            IsSendWmsTabKey = true;

            lblVendCustName.Text = "";

            #endregion

            #region 波次单
            FrmWMS_Base.SetDefaultGridViewOption(gvDetail);

            #region 条码文本框输入
            txtBarCode.KeyPress += new KeyPressEventHandler(txtBarCode_KeyPress);
            #endregion          

            // Quantities show as whole numbers with group separators, e.g. 12345 as "12,345".
            gvcQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gvcQty.DisplayFormat.FormatString = "{0:n0}";

            // Wave orders for this module and the current personnel; BillNo is both the key and
            // the shown column.
            DataTable tempTable = WMS_ScanParam.GetProjectBill(billModuleCode, WMS_ScanParam.PersonnelID);
            FrmPublic.SetLookUpEdit(tempTable, "", gluProjectBillNo, "BillNo", "BillNo", "BillNo",
                                false, lblProjectNo.Text, "100");
            gluProjectBillNo.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(gluProjectBillNo_CloseUp);

            // The first source list is not filtered by wave order (empty second argument);
            // SetProjectBillNo replaces it with a filtered list when the source step is shown.
            tempTable = WMS_ScanParam.GetProjectSourceBill(billModuleCode, "", WMS_ScanParam.PersonnelID);
            gluSourceBillNo.Properties.PopupFormSize = new Size(gluSourceBillNo.Size.Width, 0);
            FrmPublic.SetLookUpEdit(tempTable, "", gluSourceBillNo, "SourceBillNo;VendCustName;BillTypeName",
                                "SourceBillNo", "SourceBillNo", false, FrmWMS_GetRes.GetInfo("WMS_MaterialPick16"), "120;100;80");
            gluSourceBillNo.Properties.View.OptionsView.ColumnAutoWidth = false;
            gluSourceBillNo.Properties.View.BestFitColumns();
            gluSourceBillNo.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(gluSourceBillNo_CloseUp);

            // Adds a summed Qty footer in the same number format, if the grid has a Qty column.
            if (gvDetail.Columns["Qty"] != null)
            {
                gvDetail.Columns["Qty"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                gvDetail.Columns["Qty"].SummaryItem.DisplayFormat = "{0:n0}";
            }

            grdDetail.Enter+=new EventHandler(grdDetail_Enter);
            grdDetail.Leave+=new EventHandler(grdDetail_Leave);

            grdDetail.DoubleClick += new EventHandler(grdDetail_DoubleClick);
            #endregion

            BtnRefresh.Click += new EventHandler(BtnRefresh_Click);
            BtnSelMaterial.Click += new EventHandler(BtnSelMaterial_Click);
        }

        /// <summary>
        /// Reruns the typed-barcode path (type 0) with whatever the text box holds.
        /// </summary>
        void BtnRefresh_Click(object sender, EventArgs e)
        {
            SetBarCode(0);
        }

        /// <summary>
        /// Sets captions from resources. SetLookUpEdit in InitControl had already received
        /// lblProjectNo.Text before this overwrites it.
        /// </summary>
        protected override void InitLanguage()
        {
            base.InitLanguage();

            gvcMaterialCode.Caption = FrmWMS_GetRes.GetInfo("MaterialCode");
            gvcMaterialShortName.Caption = FrmWMS_GetRes.GetInfo("MaterialShortName");
            gvcSizeName.Caption = FrmWMS_GetRes.GetInfo("MaterialSizeCode");
            gvcQty.Caption = FrmWMS_GetRes.GetInfo("MaterialQty");
            gvcBarCode.Caption = FrmWMS_GetRes.GetInfo("MaterialBarCode");
            lblBarCode.Text = FrmWMS_GetRes.GetInfo("MaterialBarCode");
            lblProjectNo.Text = FrmWMS_GetRes.GetInfo("WMS_MaterialRec1");

            BtnSelMaterial.Text = FrmWMS_GetRes.GetInfo("WmsLookupMaterial2") + "(F6)";            
        }
        #endregion

        #region 窗体方法重写
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // SetStatusText here only calls the base class.
            SetStatusText();
        }

        /// <summary>
        /// Puts focus on the first step still open: the wave-order box when it is empty, otherwise
        /// the barcode box.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            if (!string.IsNullOrEmpty(gluProjectBillNo.Text))
            {
                if (gluSourceBillNo.Visible)
                {
                    if (string.IsNullOrEmpty(gluProjectBillNo.Text))
                    {
                        gluSourceBillNo.Focus();
                    }
                    else
                    {
                        txtBarCode.Focus();
                    }
                }
                else
                {
                    txtBarCode.Focus();
                }
            }
            else
            {
                gluProjectBillNo.Focus();
            }
        }
        #endregion
        #region 自定义方法

        protected override void SetStatusText()
        {
            base.SetStatusText();
        }
        #endregion

        #region 事件处理

        /// <summary>
        /// Picking from the item dialog is type 1 in SetBarCode.
        /// </summary>
        void BtnSelMaterial_Click(object sender, EventArgs e)
        {
            SetBarCode(1);
        }
        void txtBarCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter ('\r') starts a lookup; other keys just type into the box.
            if (e.KeyChar == '\r')
            {
                SetBarCode(0);
            }
        }

        /// <summary>
        /// type 0 resolves the typed barcode to material and size IDs through the server; type 1
        /// gets them, and the barcode text, from the item dialog. Both paths then need a non-empty
        /// barcode before the box query runs.
        /// </summary>
        private void SetBarCode(int type)
        {
            // The wave order, and the source order when its step is shown, must be filled before
            // any lookup, whichever way the item is chosen.
            if (gluProjectBillNo.Text.Trim() == string.Empty)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblProjectNo.Text + HKMsgInfo.GetResString(HKTipInfo.NoNullMessage));
                return;
            }

            if (IsShowSourceBill && gluSourceBillNo.Text.Trim() == string.Empty)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblSourceBillNo.Text + HKMsgInfo.GetResString(HKTipInfo.NoNullMessage));
                return;
            }

            string MaterialID = string.Empty;
            string SizeID = string.Empty;

            if (type == 1)
            {
                // Cancelling the dialog returns with nothing changed; the dialog is disposed in
                // every case by the finally block.
                FrmWMS_LookupMaterial frmMaterial = new FrmWMS_LookupMaterial();
                try
                {
                    if (frmMaterial.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        txtBarCode.Text = frmMaterial.drResult["BarCode"].ToString();
                        MaterialID = frmMaterial.drResult["MaterialID"].ToString();
                        SizeID = frmMaterial.drResult["SizeID"].ToString();
                    }
                    else
                    {
                        return;
                    }
                }
                finally
                {
                    frmMaterial.Dispose();
                    frmMaterial = null;
                }
            }

            //条码为空判定
            if (this.txtBarCode.Text.Trim() == string.Empty)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblBarCode.Text + HKMsgInfo.GetResString(HKTipInfo.NoNullMessage));
                txtBarCode.Focus();
                return;
            }

            if (type == 0)
            {
                // If no row comes back from GetRepeateBarCodeMaterialSize, MaterialID and SizeID
                // stay empty and the box query still runs with empty IDs.
                DataTable dtBarCodeMaster = WMS_ScanParam.GetMaterialData(ProBillNo, 1, txtBarCode.Text.Trim());

                DataRow drBarCode = WMS_ScanParam.GetRepeateBarCodeMaterialSize(dtBarCodeMaster, 0);
                if (drBarCode != null)
                {
                    MaterialID = drBarCode["MaterialID"].ToString();
                    SizeID = drBarCode["SizeID"].ToString();
                }
            }

            GetMaterialBoxData(MaterialID, SizeID);

            // An empty grid after the query shows a fixed message that the item has no matching
            // box.
            if (gvDetail.RowCount == 0)
            {
                WMS_ScanParam.ShowAndPlayAsterisk("", "当前货号没有对应的箱号");
            }
        }

        /// <summary>
        /// The vendor label and message line are cleared first, even when the close turns out not
        /// to submit a value. Only closes that commit a value go on. Those map the key to its row,
        /// from key to index to row handle to DataRow.
        /// </summary>
        void gluProjectBillNo_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            lblVendCustName.Text = "";
            lblMessageBox.Text = "";

            //显示提交窗口关闭时，值才改变
            if (e.CloseMode == DevExpress.XtraEditors.PopupCloseMode.Cancel ||
                e.CloseMode == DevExpress.XtraEditors.PopupCloseMode.Immediate ||
                e.CloseMode == DevExpress.XtraEditors.PopupCloseMode.ButtonClick)
            {
                return;
            }
            if (e != null && e.Value != null && e.Value.ToString() != string.Empty)
            {
                DevExpress.XtraEditors.GridLookUpEdit master = sender as DevExpress.XtraEditors.GridLookUpEdit;
                int rowIndex = master.Properties.GetIndexByKeyValue(e.Value);
                DataRow drSelectRow = master.Properties.View.GetDataRow(master.Properties.View.GetRowHandle(rowIndex));
                if (drSelectRow != null)
                {
                    SetProjectBillNo(drSelectRow);
                }
            }
        }

        /// <summary>
        /// Stores the wave order and clears any chosen source bill. With the source step shown,
        /// reloads the source list for this wave, empties the result grid and moves focus to the
        /// source box. Otherwise focus goes straight to the barcode box and the grid keeps its
        /// rows.
        /// </summary>
        private void SetProjectBillNo(DataRow dr)
        {
            if (dr != null)
            {
                ProBillNo = dr["BillNo"].ToString();
                gluSourceBillNo.Text = "";
                SourceBillNo = "";
                if (IsShowSourceBill)
                {
                    DataTable tempTable = WMS_ScanParam.GetProjectSourceBill(billModuleCode, ProBillNo, WMS_ScanParam.PersonnelID);

                    gluSourceBillNo.Properties.DataSource = tempTable.DefaultView;
                    gluSourceBillNo.Properties.View.BestFitColumns();

                    gluSourceBillNo.Text = "";
                    grdDetail.DataSource = null;
                    gvDetail.BestFitColumns();

                    gluSourceBillNo.Focus();
                }
                else
                {
                    txtBarCode.Focus();
                    txtBarCode.SelectAll();
                }
            }
        }

        /// <summary>
        /// Same close filtering and key-to-row mapping as the wave-order popup. If applying the row
        /// leaves SourceBillNo empty, the committed value is reset to empty so the editor and the
        /// field agree.
        /// </summary>
        void gluSourceBillNo_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            //显示提交窗口关闭时，值才改变
            if (e.CloseMode == DevExpress.XtraEditors.PopupCloseMode.Cancel ||
                e.CloseMode == DevExpress.XtraEditors.PopupCloseMode.Immediate ||
                e.CloseMode == DevExpress.XtraEditors.PopupCloseMode.ButtonClick)
            {
                return;
            }
            if (e != null && e.Value != null && e.Value.ToString() != string.Empty)
            {
                DevExpress.XtraEditors.GridLookUpEdit master = sender as DevExpress.XtraEditors.GridLookUpEdit;
                int rowIndex = master.Properties.GetIndexByKeyValue(e.Value);
                DataRow drSelectRow = master.Properties.View.GetDataRow(master.Properties.View.GetRowHandle(rowIndex));
                if (drSelectRow != null)
                {
                    SetSourceBillNo(drSelectRow);

                    if (string.IsNullOrEmpty(SourceBillNo))
                    {
                        e.Value = string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// The row must have SourceBillNo, SourceBillTypeID and VendCustName columns. The vendor
        /// name is shown after a resource label, and focus moves to the barcode box for scanning.
        /// </summary>
        private void SetSourceBillNo(DataRow dr)
        {
            if (dr != null)
            {
                SourceBillNo = dr["SourceBillNo"].ToString();
                SourceBillTypeID = dr["SourceBillTypeID"].ToString();
                gluSourceBillNo.Text = SourceBillNo;

                string VendCustName = dr["VendCustName"].ToString();

                lblVendCustName.Text = "";
                lblVendCustName.Text = FrmWMS_GetRes.GetInfo("vendCustname") + ": " + VendCustName;

                txtBarCode.Focus();
                txtBarCode.SelectAll();
            }
        }
        protected override void Form_KeyDown(object sender, KeyEventArgs e)
        {
            // The base handler runs first. The keys match the labels beside the controls: F2
            // source bill, F4 wave order, F6 item dialog, F7 barcode, F11 refresh, F12 OK. F1 and
            // F5 do nothing here.
            base.Form_KeyDown(sender, e);
            switch (e.KeyCode)
            {
                case Keys.F1:
                    break;
                case Keys.F2:                    
                    gluSourceBillNo.Focus();               
                    break;
                case Keys.F4:
                    gluProjectBillNo.Focus();
                    gluProjectBillNo.SelectAll();
                    break;
                case Keys.F5:
                    break;
                case Keys.F6:
                    if (BtnSelMaterial.Enabled && BtnSelMaterial.Visible)
                    {
                        // F6 and F11 go through the same guards a mouse user faces: the button
                        // must be enabled and visible.
                        BtnSelMaterial_Click(BtnSelMaterial, e);
                    }
                    break;
                case Keys.F7:
                    txtBarCode.Focus();
                    txtBarCode.SelectAll();
                    break;
                case Keys.F11:
                    if (BtnRefresh.Enabled && BtnRefresh.Visible)
                    {
                        BtnRefresh_Click(BtnRefresh, e);
                    }
                    break;
                case Keys.F12:
                    if (BtnOK.Enabled && BtnOK.Visible)
                    {
                        BtnOK_Click(BtnOK, e);
                    }
                    break;
            }
        }

        void grdDetail_Leave(object sender, EventArgs e)
        {
            this.IsSendWmsTabKey = true;
        }

        void grdDetail_Enter(object sender, EventArgs e)
        {
            this.IsSendWmsTabKey = false;
        }

        /// <summary>
        /// Acts only on a real data row (handle 0 or more) and only after a query has returned
        /// rows. It takes that row's BoxCode and opens the box-input form modally with the current
        /// bill selection.
        /// </summary>
        void grdDetail_DoubleClick(object sender, EventArgs e)
        {
            if (gvDetail.FocusedRowHandle < 0)
            {
                return;
            }

            if (dtMaster == null)
            {
                return;
            }

            if (dtMaster.Rows.Count == 0)
            {
                return;
            }

            string boxCode = gvDetail.GetDataRow(gvDetail.FocusedRowHandle)["BoxCode"].ToString();

            FrmWMS_MaterialBoxInput frmMaterialBoxInput = new FrmWMS_MaterialBoxInput(billModuleCode, ProBillNo, SourceBillNo, SourceBillTypeID, this.IsShowSourceBill, boxCode);
            frmMaterialBoxInput.ShowDialog();
        }

        /// <summary>
        /// When the by-item box is checked, the size ID is blanked, so the query gets only the
        /// material ID. The arguments go in this fixed order: company, wave order, module code with
        /// "_BoxCheck", source bill, source type, size, material, stock. Only the first returned
        /// table is used; with no tables, dtMaster and the grid keep their previous contents.
        /// </summary>
        private void GetMaterialBoxData(string _materialID, string _sizeID)
        {
            if (chkIsMaterial.Checked)
            {
                _sizeID = "";
            }
            DataSet ds = objExpandBase.ExecEspecialOperate2("WMS_GetScanTaskSearchData", new string[]{
                                                        SysParam.Company, ProBillNo,billModuleCode+"_BoxCheck",SourceBillNo,
                                                         SourceBillTypeID,_sizeID,_materialID,WMS_ScanParam.StockID});

            if (ds.Tables.Count > 0)
            {
                dtMaster = ds.Tables[0];
                grdDetail.DataSource = dtMaster.DefaultView;
                gvDetail.BestFitColumns();
            }
        }
        #endregion
    }

}
