/*
 * Drives a box re-check screen where the user picks a project bill and optionally a source bill,
 * then loads a box's contents by box code into dtMaster, a DataTable shown in grdDetail through
 * its DefaultView. With verification (chkyh) on, each scanned or looked-up item changes NewQty for
 * its material and size, and the add/delete dialogs change AddQty or DelQty. CallQty then
 * recomputes DifQty, SumQty and DifSumQty for that row. On confirm, the whole table is sent to the
 * server in one call. Choosing a new project or source bill drops any loaded box, so a box is
 * always reloaded under the current bill context.
 */
#region 命名空间

using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FacPUB;
using FacBill;
using CommonCls;
using DevExpress.XtraGrid.Columns;

#endregion

namespace FrmWMS.MaterialScan
{
    public partial class FrmWMS_MaterialBoxInput : FrmWMS_ScanBase
    {
        #region 声明变量

        /// <summary>
        /// Runs the named server operations: loading a box, fetching candidate materials and saving
        /// the edited box. It is created only in the parameterised constructor, so the
        /// parameterless one leaves it null.
        /// </summary>
        FacBillExpand.FacExpandBase objExpandBase;

        ///<summary>单据模块编码</summary>
        string billModuleCode = string.Empty;

        /// <summary>
        /// Bill and box context copied into every server query. The CloseUp handlers and
        /// SetProjectBillNo/SetSourceBillNo keep these in step with the lookups.
        /// </summary>
        string ProBillNo = string.Empty;
        string SourceBillNo = string.Empty;
        string SourceBillTypeID = string.Empty;
        string BoxCode = string.Empty;

        /// <summary>
        /// Set in the constructor before InitProjectBillNo runs; SetProjectBillNo reads it to
        /// decide whether to reload and focus the source-bill lookup.
        /// </summary>
        bool IsShowSourceBill = false;    //是否显示来源单号

        /// <summary>
        /// Item currently being worked on. SetBarCode and NewDelDetail overwrite these, and
        /// UpDateQtyData reads MaterialID and SizeID from here rather than from parameters.
        /// </summary>
        string MaterialCode = string.Empty;
        string MaterialID = string.Empty;
        string MaterialShortName = string.Empty;
        string SizeID = string.Empty;
        string SizeName = string.Empty;
        string UnitID = string.Empty;
        string BarCode = string.Empty;

        //是否加数量
        bool IsAddQty = true;

        /// <summary>
        /// Working copy of the loaded box, one row per material/size. Qty is the original box
        /// count; NewQty, AddQty and DelQty are edits; DifQty, SumQty and DifSumQty are derived by
        /// CallQty. Null means no box is loaded.
        /// </summary>
        DataTable dtMaster = null;

        //是否自动加1
        bool IsZDAddQty = true;

        #endregion
         
        #region 初始化
         
        /// <summary>
        /// Designer-only constructor: it builds the controls but creates no objExpandBase and wires
        /// no events.
        /// </summary>
        public FrmWMS_MaterialBoxInput()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters here. InitControl loads the lookups and wires the events, IsShowSourceBill
        /// is set, and only then does InitProjectBillNo preselect the bills, since it reads that
        /// flag and the lookup data. The box is loaded last, so it is queried under the chosen bill
        /// context.
        /// </summary>
        public FrmWMS_MaterialBoxInput(string _moduleCode, string _ProBillNo, string _SourceBillNo,string _SourceBillTypeID, bool isShowSource,string _BoxCode)
        {
            InitializeComponent();
            // Every server call in this form goes through this object.
            objExpandBase = new FacBillExpand.FacExpandBase("Wms_ScanPublic", "Wms_ScanPublic", "LgcWMS");
            this.billModuleCode = _moduleCode;
            //控件初始化
            InitControl();
            InitLanguage();          
            IsShowSourceBill = isShowSource;
            pnlSourceBill.Visible = isShowSource;
            InitGridColumns();
            if (!string.IsNullOrEmpty(_ProBillNo))
            {
                InitProjectBillNo(_ProBillNo, _SourceBillNo, _SourceBillTypeID);
            }
            BoxCode = _BoxCode;
            txtBoxCode.Text = this.BoxCode;
            // An empty _BoxCode loads nothing and leaves focus to OnShown.
            SetBoxCode(_BoxCode);
        }
        /// <summary>
        /// Preselects a project bill, and optionally a source bill, passed in by the caller by
        /// matching them against the rows already loaded in the lookups. A missing or unknown bill
        /// shows a message instead of selecting anything.
        /// </summary>
        private void InitProjectBillNo(string _ProjectBillNo, string _SourceBillNo, string _SourceBillTypeID)
        {
            DataTable dt = (gluProjectBillNo.Properties.DataSource as DataView).Table;
            if (dt != null && dt.Rows.Count > 0)
            {
                // Single quotes are doubled so the bill number stays one string literal in the
                // DataTable filter expression.
                DataRow[] rows = dt.Select(" BillNo = '" + _ProjectBillNo.Replace("'", "''") + "' ");
                if (rows.Length > 0)
                {
                    gluProjectBillNo.Text = _ProjectBillNo;
                    // SetProjectBillNo replaces gluSourceBillNo's data source with the source
                    // bills of this project. The lookup just below therefore searches that
                    // filtered list and not the one loaded in InitControl.
                    SetProjectBillNo(rows[0]);
                    if (IsShowSourceBill && !string.IsNullOrEmpty(_SourceBillNo))
                    {
                        dt = (gluSourceBillNo.Properties.DataSource as DataView).Table;
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            rows = dt.Select(" SourceBillNo = '" + _SourceBillNo.Replace("'", "''") + "' ");
                            if (rows.Length > 0)
                            {
                                gluSourceBillNo.Text = _SourceBillNo;
                                SetSourceBillNo(rows[0]);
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

        /// <summary>
        /// Sets up control state and event wiring once and loads both lookups. The source-bill
        /// lookup starts with source bills for every project and is narrowed when a project is
        /// chosen.
        /// </summary>
        protected override void InitControl()
        {
            base.InitControl();
            // Screens shorter than 768 pixels get a maximised window so the whole form fits.
            if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height < 768)
            {
                this.WindowState = FormWindowState.Maximized;
            }
            else
            {
                this.WindowState = FormWindowState.Normal;
            }

            this.IsSendWmsTabKey = true;
            lblVendCustName.Text = "";
            // The quantity box is read-only and fixed at 1, so each scan counts one unit.
            txtQty.Properties.ReadOnly = true;
            this.txtQty.Text = "1";
            // The delete-all button and the difference-only filter are hidden and skipped by Tab.
            // Form_KeyDown checks Visible, so F11 does nothing either.
            BtnDelAll.Visible = false;
            BtnDelAll.TabStop = false;
           
            chkDifQty.Visible = false;
            chkDifQty.TabStop = false;


            FrmWMS_Base.SetDefaultGridViewOption(gvDetail);
            txtBarCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtBarCode_KeyPress);
            this.gvcQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gvcQty.DisplayFormat.FormatString = "{0:n0}";
            DataTable dt = WMS_ScanParam.GetProjectBill(this.billModuleCode, WMS_ScanParam.PersonnelID);
            CommonCls.FrmPublic.SetLookUpEdit(dt, "", gluProjectBillNo, "BillNo", "BillNo", "BillNo", false, lblProjectNo.Text, "100");
            gluProjectBillNo.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(gluProjectBillNo_CloseUp);

            dt = WMS_ScanParam.GetProjectSourceBill(this.billModuleCode,"", WMS_ScanParam.PersonnelID);
            gluSourceBillNo.Properties.PopupFormSize = new Size(gluSourceBillNo.Size.Width, 0);
            CommonCls.FrmPublic.SetLookUpEdit(dt, "", gluSourceBillNo, "SourceBillNo;VendCustName;BillTypeName", "SourceBillNo", "SourceBillNo", false, FrmWMS_GetRes.GetInfo("WMS_MaterialPick16"), "120;100;80");
            gluSourceBillNo.Properties.View.OptionsView.ColumnAutoWidth = false; // 不自动调整列宽度
            gluSourceBillNo.Properties.View.BestFitColumns();
            gluSourceBillNo.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(gluSourceBillNo_CloseUp);

            grdDetail.Enter += new EventHandler(grdDetail_Enter);
            grdDetail.Leave += new EventHandler(grdDetail_Leave);
     
            this.txtBoxCode.KeyPress += new KeyPressEventHandler(txtBoxCode_KeyPress);
            this.BtnAddQty.Click += new EventHandler(BtnAddQty_Click);
            this.BtnNew.Click += new EventHandler(BtnNew_Click);
            this.BtnDel.Click += new EventHandler(BtnDel_Click);
            this.BtnDelAll.Click += new EventHandler(BtnDelAll_Click);

            this.chkDifQty.CheckedChanged += new EventHandler(chkDifQty_CheckedChanged);
            // Both check boxes share one handler because the row filter is built from both of them
            // together.
            this.chkIsNewOldDif.CheckedChanged += new EventHandler(chkDifQty_CheckedChanged);
            this.chkyh.CheckedChanged += new EventHandler(chkyh_CheckedChanged);
                      
            this.BtnSelMaterial.Click += new EventHandler(BtnSelMaterial_Click);

            // Applies the initial verification state. With chkyh unchecked, the barcode box starts
            // read-only and the scan buttons start disabled.
            this.chkyh_CheckedChanged(null, null);
        }

        /// <summary>
        /// Switches verification mode on or off. In verification mode barcode entry and the scan
        /// buttons are active and NewQty is reset to count from zero; outside it they are locked.
        /// </summary>
        private void chkyh_CheckedChanged(object sender, EventArgs e)
        {
            bool isYh = chkyh.Checked;
            this.txtBarCode.Properties.ReadOnly = !isYh;
            this.txtBarCode.TabStop = isYh;
            this.BtnAddQty.Enabled = isYh;
            BtnAddQty.TabStop = isYh;
            this.BtnSelMaterial.Enabled = isYh;
            BtnSelMaterial.TabStop = isYh;
            // Resets NewQty on every loaded row for the new mode before focus moves.
            SetCheckMaterial();
            if (isYh)
            {
                this.txtBarCode.Focus();
            }
            else
            {
                BtnNew.Focus();
            }
        }
        /// <summary>
        /// Seeds NewQty for every row from the current mode. In verification mode each row starts
        /// at 0 and is counted up by scans; otherwise NewQty is set to Qty as if the box matched
        /// exactly. Example: Qty 5 in verification mode gives NewQty 0 and DifQty 5; outside it
        /// gives NewQty 5 and DifQty 0. Any scans already made are discarded, while AddQty and
        /// DelQty are kept.
        /// </summary>
        private void SetCheckMaterial()
        {
            if (dtMaster != null && dtMaster.Rows.Count > 0)
            {
                if (chkyh.Checked == true)
                {
                    foreach (DataRow dr in dtMaster.Rows)
                    {
                        dr["NewQty"] = 0;
                        dr.EndEdit();
                        CallQty(dr);
                    }
                }
                else
                {
                    foreach (DataRow dr in dtMaster.Rows)
                    {
                        dr["NewQty"] = dr["Qty"];
                        dr.EndEdit();
                        CallQty(dr);
                    }
                }
                // Commits the edits so the rows hold no pending changes.
                this.dtMaster.AcceptChanges();
            }
        }
        private void chkIsNewOldDif_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Rebuilds the grid filter from both check boxes. "1 = 1 " is the base so either condition
        /// can be appended with "and". With both checked the filter is "1 = 1 and DifQty &lt;&gt; 0
        /// and DifSumQty &lt;&gt; 0". A newly loaded box gets a fresh DefaultView, so it starts
        /// unfiltered whatever the boxes show.
        /// </summary>
        private void chkDifQty_CheckedChanged(object sender, EventArgs e)
        {
            if (this.dtMaster == null)
            {
                return;
            }
            string filter = "1 = 1 ";
            if (this.chkDifQty.Checked)
            {
                filter += "and DifQty <> 0";
            }
            if (this.chkIsNewOldDif.Checked)
            {
                filter += " and DifSumQty <> 0";
            }
            
            this.dtMaster.DefaultView.RowFilter = filter;
        }

        /// <summary>
        /// Replaces the designer captions with localized text. InitGridColumns then rebuilds the
        /// grid columns with localized captions of its own.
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

        /// <summary>
        /// Discards the designer's grid columns and builds the full set, including the quantity
        /// columns the designer lacks. NewQty, DifQty, AddQty and DelQty stay bound but hidden, so
        /// only original Qty, SumQty and DifSumQty are shown beside the item details.
        /// </summary>
        private void InitGridColumns()
        {
            //gvDetail
            gvDetail.Columns.Clear();
            gvDetail.Columns.Add(DevColumn.CreateColumn("text", "MaterialCode", FrmWMS_GetRes.GetInfo("MaterialCode"), "MaterialCode", "string", 50, 0, 10, false));
            gvDetail.Columns.Add(DevColumn.CreateColumn("text", "MaterialShortName", FrmWMS_GetRes.GetInfo("MaterialShortName"), "MaterialShortName", "string", 50, 0, 15, false));
            gvDetail.Columns.Add(DevColumn.CreateColumn("text", "SizeName", FrmWMS_GetRes.GetInfo("MaterialSizeCode"), "SizeName", "string", 50, 0, 20, false));
            gvDetail.Columns.Add(DevColumn.CreateColumn("text", "BarCode", FrmWMS_GetRes.GetInfo("MaterialBarCode"), "BarCode", "string", 50, 0, 25, false)); 

           
            gvDetail.Columns.Add(DevColumn.CreateColumn("text", "Qty", "原箱数量", "Qty", "int", 50, 0, 30, false));
            gvDetail.Columns.Add(DevColumn.CreateColumn("text", "NewQty", "验货数量", "NewQty", "int", 50, 0, 55, false));
            gvDetail.Columns.Add(DevColumn.CreateColumn("text", "DifQty", "验货后差异数", "DifQty", "int", 50, 0, 60, false));
            gvDetail.Columns.Add(DevColumn.CreateColumn("text", "AddQty", "增加数量", "AddQty", "int", 50, 0, 65, false));
            gvDetail.Columns.Add(DevColumn.CreateColumn("text", "DelQty", "删除数量", "DelQty", "int", 50, 0, 70, false));
            gvDetail.Columns.Add(DevColumn.CreateColumn("text", "SumQty", "新数量", "SumQty", "int", 50, 0, 75, false));
            gvDetail.Columns.Add(DevColumn.CreateColumn("text", "DifSumQty", "新旧差异数", "DifSumQty", "int", 50, 0, 75, false));

            // The null checks guard against CreateColumn having produced no column under that
            // field name.
            if (this.gvDetail.Columns["NewQty"] != null)
            {
                this.gvDetail.Columns["NewQty"].Visible = false;
            }
            if (this.gvDetail.Columns["DifQty"] != null)
            {
                this.gvDetail.Columns["DifQty"].Visible = false;
            }

            if (this.gvDetail.Columns["AddQty"] != null)
            {
                this.gvDetail.Columns["AddQty"].Visible = false;
            }

            if (this.gvDetail.Columns["DelQty"] != null)
            {
                this.gvDetail.Columns["DelQty"].Visible = false;
            }
                       
            //数量列父
            if (this.gvDetail.Columns["Qty"] != null)
            {
                // Each quantity column shows a whole number and a footer sum over the rows the
                // grid currently shows.
                this.gvDetail.Columns["Qty"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                this.gvDetail.Columns["Qty"].DisplayFormat.FormatString = "{0:n0}";
                this.gvDetail.Columns["Qty"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                this.gvDetail.Columns["Qty"].SummaryItem.DisplayFormat = "{0:n0}"; 
            }
            if (this.gvDetail.Columns["NewQty"] != null)
            {
                this.gvDetail.Columns["NewQty"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                this.gvDetail.Columns["NewQty"].DisplayFormat.FormatString = "{0:n0}";
                this.gvDetail.Columns["NewQty"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                this.gvDetail.Columns["NewQty"].SummaryItem.DisplayFormat = "{0:n0}";
            }
            if (this.gvDetail.Columns["AddQty"] != null)
            {
                this.gvDetail.Columns["AddQty"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                this.gvDetail.Columns["AddQty"].DisplayFormat.FormatString = "{0:n0}";
                this.gvDetail.Columns["AddQty"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                this.gvDetail.Columns["AddQty"].SummaryItem.DisplayFormat = "{0:n0}";
            }
            if (this.gvDetail.Columns["DifQty"] != null)
            {
                this.gvDetail.Columns["DifQty"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                this.gvDetail.Columns["DifQty"].DisplayFormat.FormatString = "{0:n0}";
                this.gvDetail.Columns["DifQty"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                this.gvDetail.Columns["DifQty"].SummaryItem.DisplayFormat = "{0:n0}";
            }
            if (this.gvDetail.Columns["DifSumQty"] != null)
            {
                this.gvDetail.Columns["DifSumQty"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                this.gvDetail.Columns["DifSumQty"].DisplayFormat.FormatString = "{0:n0}";
                this.gvDetail.Columns["DifSumQty"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                this.gvDetail.Columns["DifSumQty"].SummaryItem.DisplayFormat = "{0:n0}";
            }
            if (this.gvDetail.Columns["DelQty"] != null)
            {
                this.gvDetail.Columns["DelQty"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                this.gvDetail.Columns["DelQty"].DisplayFormat.FormatString = "{0:n0}";
                this.gvDetail.Columns["DelQty"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                this.gvDetail.Columns["DelQty"].SummaryItem.DisplayFormat = "{0:n0}";
            }
            if (this.gvDetail.Columns["SumQty"] != null)
            {
                this.gvDetail.Columns["SumQty"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                this.gvDetail.Columns["SumQty"].DisplayFormat.FormatString = "{0:n0}";
                this.gvDetail.Columns["SumQty"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                this.gvDetail.Columns["SumQty"].SummaryItem.DisplayFormat = "{0:n0}";
            }
            gvDetail.BestFitColumns();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.SetStatusText();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            SetFormFocus();
        }

        /// <summary>
        /// Puts focus on the next step the user has to complete. With a box loaded, that is barcode
        /// scanning in verification mode or the add button otherwise; without one, it is the
        /// project lookup when no project is chosen, and the box-code path when one is.
        /// </summary>
        private void SetFormFocus()
        {
            if (dtMaster != null && dtMaster.Rows.Count > 0)
            {
                if (chkyh.Checked)
                {
                    txtBarCode.Focus();
                }
                else
                {
                    BtnNew.Focus();
                }
            }
            else
            {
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
                            txtBoxCode.Focus();
                            SetBoxCodeFocus();
                        }
                    }
                    else
                    {
                        txtBoxCode.Focus(); 
                        SetBoxCodeFocus();
                    }
                }
                else
                {
                    gluProjectBillNo.Focus();
                }
            }
        }

        /// <summary>
        /// Asks for a box code if none is entered; otherwise it goes straight to scanning or
        /// adding, depending on verification mode.
        /// </summary>
        private void SetBoxCodeFocus()
        {
            if (string.IsNullOrEmpty(txtBoxCode.Text))
            {
                txtBoxCode.Focus();
            }
            else
            {
                if (chkyh.Checked)
                {
                    txtBarCode.Focus();
                }
                else
                {
                    BtnNew.Focus();
                }
            }
        }

        protected override void SetStatusText()
        {
            base.SetStatusText();
        }

        /// <summary>
        /// Enter in the box-code field loads that box. Blank input only shows the not-null message.
        /// </summary>
        private void txtBoxCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (txtBoxCode.Text.Trim() == string.Empty)
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblBoxCode.Text + CommonCls.HKMsgInfo.GetResString(HKTipInfo.NotNull));
                    txtBarCode.Focus();
                }
                else
                    SetBoxCode(txtBoxCode.Text.Trim());
            }
        }
        /// <summary>
        /// Loads a box and moves focus based on whether any rows came back. An unknown box code
        /// shows a message and reselects the box code for rescanning.
        /// </summary>
        private void SetBoxCode(string _BoxCode)
        {
            if (!string.IsNullOrEmpty(_BoxCode))
            {
                GetMaterialBoxData(_BoxCode);
                if (dtMaster != null && dtMaster.Rows.Count>0)
                {
                    txtBarCode.Focus();
                    txtBarCode.SelectAll();
                }
                else
                {
                    WMS_ScanParam.ShowAndPlayAsterisk("", FrmWMS_GetRes.GetInfo("WMS_MaterialBoxInput1"));
                    txtBoxCode.Focus();
                    txtBoxCode.SelectAll();
                }
            }
        }
       
        /// <summary>
        /// Enter in the barcode field applies one scan.
        /// </summary>
        private void txtBarCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                SetBarCode(0);
            }
        }
        /// <summary>
        /// 输入条码Type = 0
        /// 选取货品尺码Type = 1
        /// </summary>
        /// <param name="type"></param>
        private void SetBarCode(int type)
        {
            // Nothing happens outside verification mode, where the barcode box is read-only, or
            // before a box is loaded.
            if (this.txtBarCode.Properties.ReadOnly || dtMaster == null)
            {
                return;
            }
            string materialID = string.Empty;
            string sizeID = string.Empty;
            decimal cQty = 0;
            // Lookup mode: the dialog supplies the barcode, material and size, and the row is then
            // matched by material and size instead of by barcode. Cancelling ends the call without
            // a message.
            if (type == 1)
            {
                FrmWMS_LookupMaterial frmLookup = new FrmWMS_LookupMaterial();
                try
                {
                    if (frmLookup.ShowDialog() == DialogResult.OK)
                    {
                        txtBarCode.Text = frmLookup.drResult["BarCode"].ToString();
                        materialID = frmLookup.drResult["MaterialID"].ToString();
                        sizeID = frmLookup.drResult["SizeID"].ToString();
                    }
                    else
                    {
                        return;
                    }
                }
                finally
                {
                    // The dialog is disposed in finally so the early return on cancel still
                    // releases it.
                    frmLookup.Dispose();
                    frmLookup = null;
                }
            }

            if (txtBarCode.Text.Trim() == string.Empty)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblBarCode.Text + CommonCls.HKMsgInfo.GetResString(HKTipInfo.NotNull));
                txtBarCode.Focus();
            }
            else
            {
                DataRow[] rows = null;
                if (type == 0)
                {
                    // Scans only match items already in the loaded box; an unknown barcode is
                    // rejected below.
                    rows = dtMaster.Select(" BarCode = '" + txtBarCode.Text.Trim().Replace("'", "''") + "' ");
                }
                else
                {
                    rows = dtMaster.Select(" MaterialID = '" + materialID + "' and SizeID = '" + sizeID + "' ");
                }
                if (rows.Length == 0)
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblBarCode.Text + FrmWMS_GetRes.GetInfo("WmsIsExistsOperate"));
                    txtBarCode.Focus();
                    txtBarCode.SelectAll();
                }
                else
                {
                    BarCode = txtBarCode.Text.Trim();
                    MaterialCode = rows[0]["MaterialCode"].ToString();
                    MaterialID = rows[0]["MaterialID"].ToString();
                    MaterialShortName = rows[0]["MaterialShortName"].ToString();
                    SizeID = rows[0]["SizeID"].ToString();
                    SizeName = rows[0]["SizeName"].ToString();
                    // Focuses the matching grid row so the user sees which line the scan affected.
                    LocateMaterialID(MaterialID, SizeID);

                    if (IsZDAddQty)
                    {
                        this.txtQty.Text = "1";
                        if (type != 9)
                        {
                            cQty = 0;
                            // The quantity is read from txtQty, which was just set to 1. It is
                            // negated in subtract mode, so for example a scan after F5 gives cQty
                            // = -1.
                            cQty = Convert.ToDecimal(txtQty.Text.Trim());
                            if (IsAddQty == false)
                            {
                                cQty = -cQty;
                            }
                        }
                        // The check takes the unsigned amount and reads the direction from
                        // IsAddQty itself.
                        if (!CheckInputQty(MaterialID, SizeID, Math.Abs(cQty)))
                        {
                            txtBarCode.Focus();
                            txtBarCode.SelectAll();
                        }
                        else
                        {
                            if (!UpDateQtyData(cQty))
                            {
                                txtBarCode.Focus();
                                txtBarCode.SelectAll();
                                return;
                            }
                            // A successful scan returns to add mode, so subtract mode lasts for
                            // one scan only.
                            SetAddQty(false);
                            txtBarCode.Text = "";
                            txtBarCode.Focus();
                            txtBarCode.SelectAll();
                            FrmWMS_ScanBase.PlayBeep();
                        }
                    }
                    else
                    {
                        txtQty.Text = "1";
                        txtQty.Focus();
                        txtQty.SelectAll();
                    }
                }
            }
        }
        /// <summary>
        /// Rejects a scan that would push the count past the original box quantity or below zero,
        /// and shows the reason. Sums cover every row with this material and size. A Compute call
        /// that matches no rows gives DBNull, whose text is empty, so it counts as 0.
        /// </summary>
        private bool CheckInputQty(string _materialID, string _sizeID, decimal _qty)
        {
            if (dtMaster == null || dtMaster.Rows.Count == 0)
            {
                return false;
            }
            if (IsAddQty == true)
            {

                string sQty = dtMaster.Compute("Sum(Qty)", " MaterialID = '" + _materialID + "' and SizeID = '" + _sizeID + "' ").ToString();
                decimal oldQty = 0;
                if (!string.IsNullOrEmpty(sQty))
                {
                    oldQty = Convert.ToDecimal(sQty);
                }
                sQty = dtMaster.Compute("Sum(NewQty)", " MaterialID = '" + _materialID + "' and SizeID = '" + _sizeID + "' ").ToString();
                decimal oldNewQty = 0;
                if (!string.IsNullOrEmpty(sQty))
                {
                    oldNewQty = Convert.ToDecimal(sQty);
                }
                // The cap applies only to items the box originally held. For a row added through
                // BtnNew, Qty is 0, so it can be scanned without limit. Example: Qty 3 with NewQty
                // 3 rejects another scan because 3 < 3 + 1.
                if (oldQty > 0)
                {
                    if (oldQty < (oldNewQty + _qty))
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, "当前货号尺码数量不能大于原箱数量");
                        return false;
                    }
                }
            }
            else
            {
                string sQty = dtMaster.Compute("Sum(NewQty)", " MaterialID = '" + _materialID + "' and SizeID = '" + _sizeID + "' ").ToString();
                decimal oldQty = 0;
                if (!string.IsNullOrEmpty(sQty))
                {
                    oldQty = Convert.ToDecimal(sQty);
                }
                // Subtracting needs at least that much already counted. Example: NewQty 2 minus 3
                // is refused with the limit 2, and NewQty 0 gets the "nothing to subtract"
                // message.
                if (oldQty < _qty)
                {
                    if (oldQty > 0)
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, "当前货号尺码减的数量不能大于" + oldQty.ToString("#0"));
                        return false;
                    }
                    else
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, "当前货号尺码没有可以减的数量");
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Applies a signed quantity to the first row matching the MaterialID and SizeID fields, so
        /// SetBarCode must set those fields first. Positive values add to NewQty and negative
        /// values subtract. Zero changes nothing but still returns true. It returns false only when
        /// the table has no rows.
        /// </summary>
        private bool UpDateQtyData(decimal _Qty)
        {
            if (dtMaster.Rows.Count > 0)
            {
                decimal i = 0;
                decimal oQty=0;
                decimal oNewQty=0;
                decimal oDifQty = 0;
                if (_Qty > 0)
                {
                    DataRow[] drs = this.dtMaster.Select(" MaterialID = '" + MaterialID + "' and SizeID = '" + SizeID + "' ");
                    if (drs.Length > 0)
                    {
                        i = Math.Abs(_Qty);
                        oQty = Convert.ToDecimal(drs[0]["Qty"].ToString());
                        oNewQty = Convert.ToDecimal(drs[0]["NewQty"].ToString());
                        oDifQty = Convert.ToDecimal(drs[0]["DifQty"].ToString());

                        // CallQty runs straight after and recomputes DifQty from Qty and NewQty,
                        // so that value is what ends up in the row.
                        drs[0]["NewQty"] = oNewQty + i;
                        drs[0]["DifQty"] = oDifQty - i;
                        drs[0].EndEdit();
                        CallQty(drs[0]);
                    }
                }
                else if (_Qty < 0)
                {
                    DataRow[] drs = this.dtMaster.Select(" MaterialID = '" + MaterialID + "' and SizeID = '" + SizeID + "' ");
                    if (drs.Length > 0)
                    {
                        i = Math.Abs(_Qty);
                        oQty = Convert.ToDecimal(drs[0]["Qty"].ToString());
                        oNewQty = Convert.ToDecimal(drs[0]["NewQty"].ToString());
                        oDifQty = Convert.ToDecimal(drs[0]["DifQty"].ToString());

                        drs[0]["NewQty"] = oNewQty - i;
                        drs[0]["DifQty"] = oDifQty + i;
                        drs[0].EndEdit();
                        CallQty(drs[0]);
                    }
                }
                dtMaster.AcceptChanges();
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Uses a row's position in dtMaster.DefaultView, the grid's data source, as the grid row
        /// handle. A row hidden by the current RowFilter is not in the view, so focus stays where
        /// it was.
        /// </summary>
        private void LocateMaterialID(string _materialID,string _sizeID)
        {
            for (int dtCount = 0; dtCount < dtMaster.DefaultView.Count; dtCount++)
            {
                if (dtMaster.DefaultView[dtCount]["MaterialID"].ToString() == _materialID && dtMaster.DefaultView[dtCount]["SizeID"].ToString() == _sizeID)
                {
                    this.gvDetail.FocusedRowHandle = dtCount;
                    gvDetail.SelectRow(dtCount);
                    return;
                }
            }
        }

        private void BtnSelMaterial_Click(object sender, EventArgs e)
        {
            this.SetBarCode(1);
        }

        private void BtnAddQty_Click(object sender, EventArgs e)
        {
            this.lblMessageBox.Text = "";
            SetAddQty(IsAddQty);
        }

        /// <summary>
        /// Sets the mode opposite to the argument: passing true switches to subtract and false to
        /// add. Image 0 marks subtract mode and image 1 marks add mode. BtnAddQty_Click passes the
        /// current flag, so F5 toggles.
        /// </summary>
        private void SetAddQty(bool isaddqty)
        {
            if (isaddqty== true)
            {
                IsAddQty = false;
                BtnAddQty.ImageIndex = 0;
            }
            else
            {
                IsAddQty = true;
                BtnAddQty.ImageIndex = 1;
            }
        }

        private void BtnDelAll_Click(object sender, EventArgs e)
        {
          
        }

        /// <summary>
        /// Opens the grid-entry dialog in mode 1 on a copy of the box rows, so edits made in the
        /// dialog do not touch dtMaster. The returned quantities are applied as deletions only when
        /// the user confirms.
        /// </summary>
        private void BtnDel_Click(object sender, EventArgs e)
        {
            if (this.dtMaster == null)
            {
                return ;
            }

            if (dtMaster.Rows.Count == 0)
            {
                return;
            }

            FrmWMS_MaterialBoxGridInput f = new FrmWMS_MaterialBoxGridInput(ProBillNo, dtMaster.Copy(), 1);
            if (f.ShowDialog() == DialogResult.OK)
            {
                NewDelDetail(1, f.dtMaster);
            }
        }

        /// <summary>
        /// Fetches the materials that may be added to the box and opens the grid-entry dialog in
        /// mode 0. Confirmed quantities become additions. Nothing opens if no box is loaded or the
        /// server returns no candidates.
        /// </summary>
        private void BtnNew_Click(object sender, EventArgs e)
        {
            if (this.dtMaster == null)
            {
                return;
            }
            if (dtMaster.Rows.Count == 0)
            {
                return;
            }

            DataTable mDt = GetMaterialBoxSowData();
            if (mDt == null)
            {
                return;
            }
            if (mDt.Rows.Count == 0)
            {
                return;
            }
            FrmWMS_MaterialBoxGridInput f = new FrmWMS_MaterialBoxGridInput(ProBillNo, mDt, 0);
            if (f.ShowDialog() == DialogResult.OK)
            {
                NewDelDetail(0, f.dtMaster);
            }
        }

        /// <summary>
        /// Queries the candidate materials with the module code plus "_BoxNew". This differs from
        /// GetMaterialBoxData in that suffix and in passing the personnel ID where that query
        /// passes the box code. It returns the first result table, or null if none came back.
        /// </summary>
        private DataTable GetMaterialBoxSowData()
        {
            DataTable mDt = null;
            DataSet tempds = objExpandBase.ExecEspecialOperate2("WMS_GetScanTaskSearchData", new string[] { FacPUB.SysParam.Company, this.ProBillNo, this.billModuleCode + "_BoxNew", SourceBillNo, SourceBillTypeID, WMS_ScanParam.PersonnelID, FacPUB.SysParam.UserID, WMS_ScanParam.StockID });
            if (tempds.Tables.Count > 0)
            {
                mDt = tempds.Tables[0];
            }
           
            return mDt;
        }

        /// <summary>
        /// Merges dialog rows into dtMaster by material and size: type 1 adds to DelQty and type 0
        /// adds to AddQty. A type 0 item not yet in the box becomes a new row copied from the box
        /// header of the first row. This requires dtMaster to have at least one row, which both
        /// callers check. The item fields keep the values of the last dialog row.
        /// </summary>
        private void NewDelDetail(int type,DataTable dt)
        {
            string companyID = dtMaster.Rows[0]["CompanyID"].ToString();
            string boxID = dtMaster.Rows[0]["BoxID"].ToString();
            string boxCode = dtMaster.Rows[0]["BoxCode"].ToString();
            string billNo = dtMaster.Rows[0]["BillNo"].ToString();
            decimal i = 0;
            foreach (DataRow dr in dt.Rows)
            {
                BarCode = dr["BarCode"].ToString();
                MaterialCode = dr["MaterialCode"].ToString();
                MaterialID = dr["MaterialID"].ToString();
                MaterialShortName = dr["MaterialShortName"].ToString();
                SizeID = dr["SizeID"].ToString();
                SizeName = dr["SizeName"].ToString();
                UnitID = dr["UnitID"].ToString();

                // A row quantity comes from the dialog's Qty column, whatever the dialog put
                // there.
                i = CommonCls.Common.ToDecimal(dr["Qty"].ToString());

                DataRow[] _row = dtMaster.Select("MaterialID = '" + MaterialID + "' and SizeID = '" + SizeID + "'");
                if (_row.Length != 0)
                {
                    decimal oQty = Convert.ToDecimal(_row[0]["AddQty"].ToString());
                    decimal oDelQty = Convert.ToDecimal(_row[0]["DelQty"].ToString());
                    if (type == 1)
                    {
                        _row[0]["DelQty"] = oDelQty + i;
                        _row[0].EndEdit();
                    }
                    else
                    {
                        _row[0]["AddQty"] = oQty + i;
                        _row[0].EndEdit();
                    }
                    
                    // Rederives SumQty and DifSumQty after the change. Example: Qty 4, NewQty 4,
                    // DelQty 0 deleting 1 gives SumQty 3 and DifSumQty 1.
                    CallQty(_row[0]);
                }
                else
                {
                    // A deletion for an item not in the box is ignored; only additions create
                    // rows.
                    if (type == 0)
                    {
                        DataRow drMaster = dtMaster.NewRow();
                        drMaster["CompanyID"] = companyID;
                        drMaster["BillNo"] = billNo;
                        drMaster["BoxID"] = boxID;
                        drMaster["BoxCode"] = boxCode;
                        drMaster["Sequence"] = "";
                        drMaster["MaterialID"] = MaterialID;
                        drMaster["MaterialCode"] = MaterialCode;
                        drMaster["MaterialShortName"] = MaterialShortName;
                        drMaster["SizeID"] = SizeID;
                        drMaster["SizeName"] = SizeName;
                        drMaster["BarCode"] = BarCode;
                        drMaster["NewMaterialID"] = MaterialID;
                        drMaster["NewMaterialCode"] = MaterialCode;
                        drMaster["NewMaterialShortName"] = MaterialShortName;
                        drMaster["NewSizeID"] = SizeID;
                        drMaster["NewSizeName"] = SizeName;
                        drMaster["NewBarCode"] = BarCode;
                        // A new row starts with no original or counted quantity, so SumQty equals
                        // the added amount and DifSumQty is its negative. Adding 2 gives SumQty 2
                        // and DifSumQty -2, matching what CallQty would compute.
                        drMaster["Qty"] = 0;
                        drMaster["NewQty"] = 0;
                        drMaster["DifQty"] = 0;
                        drMaster["AddQty"] = i;
                        drMaster["DelQty"] = 0;
                        drMaster["SumQty"] = i;
                        drMaster["DifSumQty"] = -i;
                        drMaster["DifType"] = "1";
                        dtMaster.Rows.Add(drMaster);
                    }
                }
            }
            dtMaster.AcceptChanges();
            gvDetail.BestFitColumns();
        }

        /// <summary>
        /// Recomputes the derived quantities of one row. DifQty = Qty - NewQty, SumQty = NewQty +
        /// AddQty - DelQty, and DifSumQty = Qty - SumQty. Example: Qty 5, NewQty 4, AddQty 2,
        /// DelQty 1 give DifQty 1, SumQty 5 and DifSumQty 0. All four inputs must hold numbers,
        /// because an empty value makes Convert.ToDecimal throw.
        /// </summary>
        private void CallQty(DataRow dr)
        {
            if (dr != null)
            {
                decimal dQty=Convert.ToDecimal(dr["Qty"].ToString());
                decimal dNewQty = Convert.ToDecimal(dr["NewQty"].ToString());
                decimal dAddQty = Convert.ToDecimal(dr["AddQty"].ToString());
                decimal dDelQty = Convert.ToDecimal(dr["DelQty"].ToString());
                dr["DifQty"] = dQty - dNewQty;
                dr["SumQty"] = dNewQty + dAddQty - dDelQty;
                dr["DifSumQty"] = dQty - (dNewQty + dAddQty - dDelQty);
                dr.EndEdit();
            }
        }

        /// <summary>
        /// F12 and the OK button save only after ConfirmData passes and the user confirms the
        /// totals.
        /// </summary>
        protected override void BtnOK_Click(object sender, EventArgs e)
        {
            if (this.dtMaster == null)
            {
                return;
            }
            if (dtMaster.Rows.Count == 0)
            {
                return;
            }
            if (!ConfirmData())
            {
                return;
            }

           // A copy is saved because a DataTable that already belongs to a DataSet, as dtMaster
           // does from the load query, cannot be added to another one.
           SaveSumBoxCode(dtMaster.Copy());
        }

        /// <summary>
        /// Sends the edited box to the server and reads any error from the first cell of the first
        /// returned table. On error the message is shown and the box stays loaded for correction.
        /// On success only the box is cleared, so the project and source bill stay chosen for the
        /// next box.
        /// </summary>
        private void SaveSumBoxCode(DataTable dtSum)
        {
            if (dtSum != null && dtSum.Rows.Count > 0)
            {
                // The button is disabled during the call so a second F12 or click cannot submit
                // twice. The finally block re-enables it on every path, including the early
                // returns.
                this.BtnOK.Enabled = false;
                try
                {
                    DataSet ds = new DataSet();
                    ds.Tables.Add(dtSum);

                    DataSet mds = new DataSet();
                    mds = objExpandBase.ExecEspecialOperate2("WMS_ModifyBoxCodeError", ds);
                    if (mds != null && mds.Tables.Count>0)
                    {
                        if (mds.Tables[0].Columns.Count > 0)
                        {
                            string errMsg = mds.Tables[0].Rows[0][0].ToString();
                            // A message naming this unique index is replaced by a localized
                            // message; any other text is shown as returned.
                            if (errMsg.IndexOf("IX_WMS_MaterialBoxCodeIsExists") >= 0)
                            {
                                WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, FrmWMS_GetRes.GetInfo("WMS_MaterialRec42"));
                                return;
                            }
                            else
                            {
                                WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, errMsg);
                            }
                            return;
                        }
                    }
                }
                finally
                {
                    this.BtnOK.Enabled = true;
                }
               
                dtMaster = null;
                this.grdDetail.DataSource = null;
                gvDetail.BestFitColumns();
                this.ClearAllValue();
                txtBoxCode.Focus();
            }
        }

        /// <summary>
        /// Approves a save only when something changed and the new box is not empty, then asks the
        /// user. If no row has Qty different from SumQty, it returns false without a message.
        /// </summary>
        private bool ConfirmData()
        {
            this.lblMessageBox.Text = "";
            if (dtMaster == null)
            {
                return false;
            }
            else
            {
                if (dtMaster.Rows.Count == 0)
                {
                    return false;
                }
                DataRow[] drs = dtMaster.Select("Qty <> SumQty");
                if (drs.Length == 0)
                {
                    return false;
                }
                decimal dNewSumQty=0;
                decimal dOldSumQty=0;
                // Totals count only positive values. A filter that matches no rows yields an empty
                // string and leaves the total at 0. Example: original 10 and new 8 produce the
                // prompt "原装箱数量 : 10 , 新装箱数量 : 8".
                string sumDifQty = dtMaster.Compute("Sum(Qty)", "Qty > 0").ToString();
                if (sumDifQty != string.Empty)
                {
                    dOldSumQty = Convert.ToDecimal(sumDifQty);
                }
                sumDifQty = dtMaster.Compute("Sum(SumQty)", "SumQty > 0").ToString();
                if (sumDifQty != string.Empty)
                {
                    dNewSumQty = Convert.ToDecimal(sumDifQty);
                }
                if (dNewSumQty <= 0)
                {
                    WMS_ScanParam.ShowAndPlayAsterisk("", "新装箱数量不能为0！");
                    return false;
                }
                
                string strData = "原装箱数量 : " + dOldSumQty.ToString("#0") + " , 新装箱数量 : " + dNewSumQty.ToString("#0");
                FrmWMS_ScanConfirm frm = new FrmWMS_ScanConfirm(FrmWMS_GetRes.GetInfo("WMS_MaterialBoxUp24"), strData);
                //播放提示音
                FrmWMS_ScanBase.PlayBeep();
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Handles a project chosen from the popup. Closing by Immediate, Cancel or ButtonClick is
        /// ignored. The key value is turned into a list index, then a grid row handle, then the
        /// DataRow.
        /// </summary>
        private void gluProjectBillNo_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            this.lblVendCustName.Text = "";
            lblMessageBox.Text = "";
            if (e.CloseMode == DevExpress.XtraEditors.PopupCloseMode.Immediate
               || e.CloseMode == DevExpress.XtraEditors.PopupCloseMode.Cancel
                   || e.CloseMode == DevExpress.XtraEditors.PopupCloseMode.ButtonClick)
                return;
            if (e != null && e.Value != null && e.Value.ToString() != string.Empty)
            {
                DevExpress.XtraEditors.GridLookUpEdit GridLookUpEditSelect = (sender as DevExpress.XtraEditors.GridLookUpEdit);
                int index = GridLookUpEditSelect.Properties.View.GetRowHandle(GridLookUpEditSelect.Properties.GetIndexByKeyValue(e.Value));
                DataRow dr = GridLookUpEditSelect.Properties.View.GetDataRow(index);
                if (dr != null)
                {
                    SetProjectBillNo(dr);
                }
            }
        }

        /// <summary>
        /// Makes a project current. The source bill is cleared, and when source bills are shown
        /// their list is reloaded for this project. Any loaded box is dropped so it must be scanned
        /// again under the new project.
        /// </summary>
        private void SetProjectBillNo(DataRow dr)
        {
            if (dr != null)
            {
                this.ProBillNo = dr["BillNo"].ToString();
                gluSourceBillNo.Text = "";
                this.SourceBillNo = "";
                if (IsShowSourceBill)
                {
                    DataTable dt = WMS_ScanParam.GetProjectSourceBill(this.billModuleCode, ProBillNo, WMS_ScanParam.PersonnelID);
                    gluSourceBillNo.Properties.DataSource = dt.DefaultView;
                    gluSourceBillNo.Properties.View.BestFitColumns();
                    gluSourceBillNo.Text = "";
                    gluSourceBillNo.Focus();
                }
                else
                {
                    txtBoxCode.Focus();
                    txtBoxCode.SelectAll();
                }
                dtMaster = null;
                this.grdDetail.DataSource = null;
                gvDetail.BestFitColumns();
            }
        }

        /// <summary>
        /// Handles a source bill chosen from the popup, with the same filtering of close modes as
        /// the project lookup. If the chosen row has an empty SourceBillNo, the value is cleared so
        /// the editor shows nothing.
        /// </summary>
        private void gluSourceBillNo_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            if (e.CloseMode == DevExpress.XtraEditors.PopupCloseMode.Immediate
               || e.CloseMode == DevExpress.XtraEditors.PopupCloseMode.Cancel
                   || e.CloseMode == DevExpress.XtraEditors.PopupCloseMode.ButtonClick)
                return;
            if (e != null && e.Value != null && e.Value.ToString() != string.Empty)
            {
                DevExpress.XtraEditors.GridLookUpEdit GridLookUpEditSelect = (sender as DevExpress.XtraEditors.GridLookUpEdit);
                int index = GridLookUpEditSelect.Properties.View.GetRowHandle(GridLookUpEditSelect.Properties.GetIndexByKeyValue(e.Value));
                DataRow dr = GridLookUpEditSelect.Properties.View.GetDataRow(index);
                if (dr != null)
                {
                    SetSourceBillNo(dr);
                    if (string.IsNullOrEmpty(SourceBillNo))
                    {
                        e.Value = string.Empty; 
                    }
                }
            }
        }
        /// <summary>
        /// Makes a source bill current. It stores its number and type ID for the box queries, shows
        /// the counterpart name, and drops any loaded box.
        /// </summary>
        private void SetSourceBillNo(DataRow dr)
        {
            if (dr != null)
            {
                this.SourceBillNo = dr["SourceBillNo"].ToString();
                SourceBillTypeID = dr["SourceBillTypeID"].ToString();
                gluSourceBillNo.Text = this.SourceBillNo;

                string foreignName = dr["VendCustName"].ToString();
                lblVendCustName.Text = "";
                lblVendCustName.Text = FrmWMS_GetRes.GetInfo("vendCustname") + ": " + foreignName;
                
                txtBoxCode.Focus();
                txtBoxCode.SelectAll();

                dtMaster = null;
                this.grdDetail.DataSource = null;
                gvDetail.BestFitColumns();
            }
        }

        /// <summary>
        /// Keyboard shortcuts after the base handling. F2 to F4 and F7 move focus to an input. F5,
        /// F6, F11 and F12 act only when their button is enabled and visible, so they follow
        /// verification mode and hidden buttons.
        /// </summary>
        protected override void Form_KeyDown(object sender, KeyEventArgs e)
        {
            base.Form_KeyDown(sender, e);
            switch (e.KeyCode)
            {
                case Keys.F1:
                    break;
                case Keys.F2:
                    gluSourceBillNo.Focus();
                    break;
                 case Keys.F3:
                    this.txtBoxCode.Focus();
                    txtBoxCode.SelectAll();
                    break;
                case Keys.F4:
                    this.gluProjectBillNo.Focus();
                    gluProjectBillNo.SelectAll();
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
                    this.txtBarCode.Focus();
                    txtBarCode.SelectAll();
                    break;
                case Keys.F11:
                    if (BtnDelAll.Enabled && BtnDelAll.Visible)
                    {
                        BtnDelAll_Click(this.BtnDelAll, e);
                    }
                    break;
                case Keys.F12:
                    if (BtnOK.Enabled && BtnOK.Visible)
                    {
                        BtnOK_Click(this.BtnOK, e);
                    }
                    break;
            }
        }

        /// <summary>
        /// Leaving the grid turns IsSendWmsTabKey back on; it is turned off while the grid has
        /// focus.
        /// </summary>
        private void grdDetail_Leave(object sender, EventArgs e)
        {
            this.IsSendWmsTabKey = true;
        }

        private void grdDetail_Enter(object sender, EventArgs e)
        {
            this.IsSendWmsTabKey = false;
        }

        /// <summary>
        /// Loads a box's rows with the module code plus "_BoxInput" and the box code under the
        /// current bill context. The grid is bound to the table's DefaultView, so the check-box
        /// RowFilter and LocateMaterialID work on that view. NewQty is then seeded for the current
        /// verification mode.
        /// </summary>
        private void GetMaterialBoxData(string _BoxCode)
        {
            DataSet ds = objExpandBase.ExecEspecialOperate2("WMS_GetScanTaskSearchData", new string[] { FacPUB.SysParam.Company, this.ProBillNo, this.billModuleCode + "_BoxInput", SourceBillNo, SourceBillTypeID, _BoxCode, FacPUB.SysParam.UserID, WMS_ScanParam.StockID });
            if (ds.Tables.Count > 0)
            {
               dtMaster =   ds.Tables[0];
                grdDetail.DataSource = dtMaster.DefaultView;
                gvDetail.BestFitColumns();
            }
            SetCheckMaterial();
        }
    
        /// <summary>
        /// Clears only the box code, keeping the project and source bill for the next box.
        /// </summary>
        private void ClearAllValue()
        {
            BoxCode = string.Empty;
            this.txtBoxCode.Text = "";
        }

        /// <summary>
        /// Full reset: drops the loaded box, clears both bill selections and their context fields,
        /// clears the box code, and returns focus to the project lookup.
        /// </summary>
        protected override void ClearAllData()
        {
            dtMaster = null;
            this.grdDetail.DataSource = null;
            gvDetail.BestFitColumns();
            this.gluProjectBillNo.Text = "";
            ProBillNo = "";
            SourceBillNo = "";
            SourceBillTypeID = "";
            gluSourceBillNo.Text = "";
            ClearAllValue();
            gluProjectBillNo.Focus();
        }

        #endregion
       
    }
}
