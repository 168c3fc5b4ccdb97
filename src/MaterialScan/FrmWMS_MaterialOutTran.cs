/*
 * Drives an outbound handover scan screen. The user picks a wave, then a source bill within that
 * wave, which loads its boxes into dtMaster. The user then enters a receiver and a carrier, which
 * are stamped onto every row, and scans box codes to set each row's IsOut flag to 1. Confirming
 * runs CheckData, writes a handover bill through objBill, optionally prints, and may build the
 * outbound bill. ProBillNo, SourceBillNo, SourceBillTypeID and dtMaster are shared by all the
 * handlers and must be set in that order. A box scanned before any wave is chosen looks up its
 * wave and source bill on the server and replays the scan.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

using CommonCls;
using FacPUB;
using FacBill;
using FacBillExpand;

using LanguageResource;

#endregion Using directives

namespace FrmWMS.MaterialScan
{
    public partial class FrmWMS_MaterialOutTran : FrmWMS_ScanBase
    {
        /// <summary>
        /// Bill object for the handover record. SaveBill fills its single master row and one detail
        /// row per box marked out; its PostBillCheck hook reports the server-side save check back
        /// through SetSaveCheckResult.
        /// </summary>
        private Fac_Bill_2Table objBill;
        /// <summary>
        /// Runs the named server operations used here: OUT_GetWaveInfoByBoxCode and
        /// WMS_GetScanTaskSearchData.
        /// </summary>
        private FacExpandBase objExpandBase;
        private GridControl grdDetail;
        private GridView gvDetail;
        private DevExpress.XtraGrid.Columns.GridColumn gvcBoxCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcTransPers;
        private DevExpress.XtraGrid.Columns.GridColumn gvcQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcIsOut;
        private bool isInit = true;
        /// <summary>
        /// Rows of the current source bill. Each row has BoxID, BoxCode and Qty, an IsOut flag of 0
        /// or 1, TransPers, and ExpressID/ExpressName. The grid is bound to this table and every
        /// check, count and save reads from it, so it is replaced whenever the wave or source bill
        /// changes.
        /// </summary>
        private DataTable dtMaster = null;
        private string ReturnBoxID = string.Empty;
        /// <summary>
        /// Module code passed to the bill object, the number generator, the lookup loaders and the
        /// search operation, so all of them act on the same bill type.
        /// </summary>
        private string billModuleCode = "WMS_MaterialOutTran";
        private Panel panel1;
        private LabelControl labelControl2;
        private LabelControl lblBoxCode;
        private TextEdit txtBoxCode;
        private LabelControl labelControl4;
        private LabelControl lblPers;
        private TextEdit txtTransPers;
        private GridLookUpEdit gluSourceBillNo;
        private GridView gridView1;
        private LabelControl lblF10;
        private GridLookUpEdit gluProjectBillNo;
        private GridView gridLookUpEdit1View;
        private LabelControl lblSourceBillNo;
        private LabelControl lblProjectNo;
        private LabelControl labelControl1;
        private LabelControl lblVendCustName;
        private TextEdit txtPers;
        private LabelControl lblTransPers;
        private LabelControl labelControl5;
        private LabelControl lblExpress;
        private GridLookUpEdit gluExpress;
        private GridView gridView2;
        private SimpleButton BtnPrint;
        /// <summary>
        /// Wave number that was last accepted. It can differ from the lookup's visible text; the
        /// key handlers compare the text against it to decide whether the wave really changed.
        /// </summary>
        private string ProBillNo = string.Empty;
        /// <summary>
        /// Source bill number and type that were last accepted by SetSourceBillNo. Both are cleared
        /// together whenever a source bill is rejected or the screen is reset.
        /// </summary>
        private string SourceBillNo = string.Empty;
        private string SourceBillTypeID = string.Empty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcExpress;

        #region 构造

        /// <summary>
        /// The order matters. InitControl binds the lookups and the detail grid before InitLanguage
        /// renames grid columns by field name, and the bill object must exist before anything can
        /// be saved.
        /// </summary>
        public FrmWMS_MaterialOutTran()
        {
            InitializeComponent();

            this.objExpandBase = new FacExpandBase("Wms_ScanPublic", "Wms_ScanPublic", "LgcWMS");
            this.objBill = new Fac_Bill_2Table(billModuleCode);
            // The save check is only hooked when the bill object has none yet, so an existing
            // handler is not replaced.
            if (this.objBill.PostBillCheck == null)
                this.objBill.PostBillCheck = new Fac_Bill_Base.PostBillCheckData(this.SetSaveCheckResult);
            InitControl();
            InitLanguage();
        }


        /// <summary>
        /// Opens the screen already positioned on a wave and source bill. Chaining to this() first
        /// is required, because InitProjectBillNo reads the lookup data sources that InitControl
        /// loads.
        /// </summary>
        public FrmWMS_MaterialOutTran(string _ProjectBillNo,string _SourceBillNo,string _SourceBillTypeID)
            : this()
        {
            InitProjectBillNo(_ProjectBillNo, _SourceBillNo, _SourceBillTypeID);
        }

        /// <summary>
        /// Selects a wave and then a source bill programmatically, as if the user had picked them
        /// from the lookups. IsShowWmsDialog is set to "0" on entry and only reaches "1" when the
        /// wave was found and the source bill step did not leave it at "2". Each failure path shows
        /// a message and returns early.
        /// </summary>
        private void InitProjectBillNo(string _ProjectBillNo, string _SourceBillNo, string _SourceBillTypeID)
        {
            IsShowWmsDialog = "0";
            DataTable dt = (this.gluProjectBillNo.Properties.DataSource as DataView).Table;
            if (dt != null && dt.Rows.Count>0)
            {
                // Finds the wave in the rows the lookup already holds, so a wave the current user
                // was not offered is treated as not operable.
                DataRow[] drArray = dt.Select(" BillNo = '" + _ProjectBillNo + "' ");
                if (drArray.Length != 0)
                {
                    this.gluProjectBillNo.Text = _ProjectBillNo;
                    // SetProjectBillNo reloads the source bill lookup for this wave. The source
                    // bill search below must therefore come after it, or it would search the
                    // previous wave's list.
                    SetProjectBillNo(drArray[0]);

                    dt = (this.gluSourceBillNo.Properties.DataSource as DataView).Table;
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        drArray = dt.Select(" SourceBillNo = '" + _SourceBillNo + "' ");
                        if (drArray.Length != 0)
                        {
                            this.gluSourceBillNo.Text = _SourceBillNo;
                            // SetSourceBillNo runs every source bill check and loads dtMaster. If
                            // a check fails, it clears SourceBillNo again.
                            SetSourceBillNo(drArray[0]);
                        }
                    }
                    else
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk("", FrmWMS_GetRes.GetInfo("ProSourceNoISNoOperate"));
                        return;
                    }

                    if (IsShowWmsDialog == "2") return;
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
        /// Sets up the lookups, grid formatting and event handlers. It also loads an initial
        /// dtMaster from blank keys, so the grid has its columns before any bill is chosen.
        /// </summary>
        protected override void InitControl()
        {
            lblVendCustName.Text = "";
            // Screens shorter than 768 pixels open maximized, because the fixed 792x549 layout
            // would not fit otherwise.
            if (Screen.PrimaryScreen.Bounds.Height < 768)
            {
                WindowState = FormWindowState.Maximized;
            }
            else
            {
                WindowState = FormWindowState.Normal;
            }

            

            IsSendWmsTabKey = true;

            txtPers.TabStop = false;
            txtPers.Properties.ReadOnly = true;

            FrmWMS_Base.SetDefaultGridViewOption(gvDetail);
            this.gvcQty.DisplayFormat.FormatType =
                DevExpress.Utils.FormatType.Numeric;
            // Quantities are shown with thousands separators and no decimals, for example 1234.0
            // as 1,234.
            this.gvcQty.DisplayFormat.FormatString = "{0:n0}";

            // Lists the waves open to this module and the logged-in person. The popup columns are
            // BillNo and Remark, widths 100 and 80, keyed and displayed by BillNo.
            DataTable objDataTable = WMS_ScanParam.GetProjectBill(this.billModuleCode, WMS_ScanParam.PersonnelID);
            FrmPublic.SetLookUpEdit(objDataTable, "", this.gluProjectBillNo,
               "BillNo;Remark", "BillNo", "BillNo", false, lblProjectNo.Text + ";" + FrmWMS_GetRes.GetInfo("Remark"), "100;80");
            this.gluProjectBillNo.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(gluProjectBillNo_CloseUp);
            this.gluProjectBillNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gluProjectBillNo_KeyDown);

            // The source bill list starts unfiltered by wave; SetProjectBillNo reloads it once a
            // wave is chosen.
            objDataTable = WMS_ScanParam.GetProjectSourceBill(this.billModuleCode, "", "");
            // The popup is 150 pixels wider than the editor so the five source bill columns fit.
            gluSourceBillNo.Properties.PopupFormSize
                            = new System.Drawing.Size(this.gluSourceBillNo.Size.Width + 150, 0);
            FrmPublic.SetLookUpEdit(objDataTable, "", this.gluSourceBillNo,
                "SourceBillNo;VendCustName;BillTypeName;BillStatusName;OrderNo", "SourceBillNo", "SourceBillNo", false, 
                FrmWMS_GetRes.GetInfo("WMS_MaterialOutTran12"), "120;100;80;80;60");
            
            gluSourceBillNo.Properties.View.OptionsView.ColumnAutoWidth = false;
            gluSourceBillNo.Properties.View.BestFitColumns();
            gluSourceBillNo.Properties.View.OptionsSelection.EnableAppearanceFocusedCell = false;
            gluSourceBillNo.Properties.View.OptionsSelection.EnableAppearanceFocusedRow = false;

            // Rows with OrderNo "1" are painted silver, and the OrderNo column itself is then
            // hidden; it is still used to sort the list.
            this.SetSourceBillCellColor();
            if (this.gluSourceBillNo.Properties.View.Columns["OrderNo"] != null)
                this.gluSourceBillNo.Properties.View.Columns["OrderNo"].Visible = false;
            this.gluSourceBillNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gluSourceBillNo_KeyDown);
            this.gluSourceBillNo.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.gluSourceBillNo_CloseUp);

            // Sorting is switched off in both lookups so the popup keeps the row order of its data
            // source, which for source bills is the OrderNo sort.
            gluSourceBillNo.Properties.View.OptionsCustomization.AllowSort = false;
            gluProjectBillNo.Properties.View.OptionsCustomization.AllowSort = false;

            txtTransPers.KeyPress += new KeyPressEventHandler(txtTransPers_KeyPress);
            txtBoxCode.KeyPress += new KeyPressEventHandler(txtBoxCode_KeyPress);
            BtnPrint.Click += new EventHandler(BtnPrint_Click);

            dtMaster = GetMaterialOutTranData("","","");
            grdDetail.DataSource = dtMaster.DefaultView;
            this.gvDetail.BestFitColumns();

            // The IsOut column shows as a check box mapped to 0/1. This keeps the values that
            // UpDataOutFlag writes and the "IsOut = 1" filters working.
            if (this.gvDetail.Columns["IsOut"] != null)
            {
                RepositoryItemCheckEdit riceIsScan = new RepositoryItemCheckEdit();
                riceIsScan.ValueUnchecked = 0;
                riceIsScan.ValueChecked = 1;
                this.gvDetail.Columns["IsOut"].ColumnEdit = riceIsScan;
            }

            if (this.gvDetail.Columns["Qty"] != null)
            {
                // The footer shows the total quantity of all rows, whether or not they are out.
                this.gvDetail.Columns["Qty"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                this.gvDetail.Columns["Qty"].SummaryItem.DisplayFormat = "{0:n0}";
            }

            // Focus in the detail grid turns IsSendWmsTabKey off, and leaving the grid turns it
            // back on.
            grdDetail.Enter += new EventHandler(grdDetail_Enter);
            grdDetail.Leave += new EventHandler(grdDetail_Leave);

            #region [运输商]
            // Carrier list: partner companies linked to the current company whose VendProperty
            // text contains 4. The company value is quoted through SqlText before it is formatted
            // in.
            string sql = @"
SELECT a.VendCustID, a.VendCustCode, ShortName VendCustName
FROM   Bas_InterCompany a
       INNER JOIN Bas_InterCompanyParam b
         ON a.VendCustID = b.VendCustID
WHERE  b.CompanyID = '{0}' AND ( b.VendProperty LIKE '%4%' ) ";
            string sqlStr = string.Format(sql, SqlText(SysParam.Company));
            DataTable objTable = Wordbook.ExecutQuery(sqlStr);

            FrmPublic.SetLookUpEdit(objTable, "", gluExpress,
               "VendCustName", "VendCustID", "VendCustName", false, lblExpress.Text, "100");
            // Picking a carrier copies it to every loaded row; see gluExpress_EditValueChanged.
            gluExpress.EditValueChanged += new EventHandler(gluExpress_EditValueChanged);
            #endregion
        }
        #region [运输商]
        /// <summary>
        /// Writes the chosen carrier's key and display text into every row of dtMaster. This is why
        /// SaveBill and CheckData can read the carrier from any single row. Columns are refitted
        /// after each row.
        /// </summary>
        private void gluExpress_EditValueChanged(object sender, EventArgs e)
        {
            foreach (DataRow dr in dtMaster.Rows)
            {
                dr["ExpressID"] = gluExpress.EditValue;
                dr["ExpressName"] = gluExpress.Text;
                dr.EndEdit();
                gvDetail.BestFitColumns();
            }
        }
        #endregion
        /// <summary>
        /// Adds a row-level format rule to the source bill popup: any row whose OrderNo cell equals
        /// "1" gets a silver background.
        /// </summary>
        private void SetSourceBillCellColor()
        {
            StyleFormatCondition rule = new StyleFormatCondition();
            gluSourceBillNo.Properties.View.FormatConditions.Add(rule);

            rule.Value1 = "1";
            rule.Appearance.BackColor = Color.Silver;
            rule.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            rule.Column = gluSourceBillNo.Properties.View.Columns["OrderNo"];

            rule.ApplyToRow = true;
        }

        /// <summary>
        /// Loads the localized captions. The F10 and F12 suffixes name the keys that Form_KeyDown
        /// maps to printing and confirming. Grid captions are set by field name, so the five
        /// columns must already exist.
        /// </summary>
        protected override void InitLanguage()
        {
            this.Text = FrmWMS_GetRes.GetInfo("WMS_MaterialOutTran");
            lblCaption.Text = FrmWMS_GetRes.GetInfo("WMS_MaterialOutTran");
            this.BtnPrint.Text = FrmWMS_ScanBase.GetInfo("PrintLabel4") + "(F10)";
            this.BtnOK.Text = FrmWMS_GetRes.GetInfo("WMS_MaterialOutTran1") + "(F12)";

            lblProjectNo.Text = FrmWMS_GetRes.GetInfo("WaveBillNo");
            this.lblSourceBillNo.Text = FrmWMS_GetRes.GetInfo("SourceBillNo");
            lblBoxCode.Text = FrmWMS_GetRes.GetInfo("BoxCode");
            lblTransPers.Text = FrmWMS_GetRes.GetInfo("LoadCar_TransPers");
            lblExpress.Text = FrmWMS_GetRes.GetInfo("WMS_BatchSelPersGroup19");
            lblPers.Text = FrmWMS_GetRes.GetInfo("GTDispatchPerson");
            lblVendCustName.Text = FrmWMS_GetRes.GetInfo("vendCustname");

            this.gvDetail.Columns["BoxCode"].Caption = FrmWMS_GetRes.GetInfo("BoxCode");
            this.gvDetail.Columns["TransPers"].Caption = FrmWMS_GetRes.GetInfo("LoadCar_TransPers");
            this.gvDetail.Columns["Qty"].Caption = FrmWMS_GetRes.GetInfo("Qty");
            this.gvDetail.Columns["IsOut"].Caption = FrmWMS_GetRes.GetInfo("IsOutLoad");
            this.gvDetail.Columns["ExpressName"].Caption = FrmWMS_GetRes.GetInfo("WMS_BatchSelPersGroup19");
        }

        /// <summary>
        /// The status line is built after the base load, so that the stock and person names it
        /// shows are available.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.SetStatusText();
        }

        /// <summary>
        /// Focus starts on the box field, so a box can be scanned straight away; with no wave
        /// chosen, the scan finds its own wave.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            txtBoxCode.Focus();
        }

        /// <summary>
        /// Rebuilds the status line: stock and person, the Alt+C hint, and for a loaded bill the
        /// total, out and remaining box counts. For example, 10 rows with 4 marked out give the
        /// arguments 10, 4 and 6.
        /// </summary>
        protected override void SetStatusText()
        {
            string msg = string.Empty;
            if (dtMaster != null && dtMaster.Rows.Count > 0)
            {
                DataRow[] drArray = dtMaster.Select(" IsOut = 1 ");

                msg = string.Format(FrmWMS_GetRes.GetInfo("WMS_MaterialOutTran8"),
                                    dtMaster.Rows.Count.ToString(),
                                    drArray.Length.ToString(),
                                    (dtMaster.Rows.Count - drArray.Length).ToString());
            }
            this.lblStatus.Text = string.Format(FrmWMS_GetRes.GetInfo("StatusListCaption"), WMS_ScanParam.StockName, WMS_ScanParam.PersonnelName) +
                                 " | Alt + C :" + FrmWMS_GetRes.GetInfo("WMS_MaterialRec17") + " | " + msg;

            // A hidden auto-sized label is used to measure the text width. If the text would
            // exceed 780 pixels, the status panel is made 40 pixels tall instead of 23, so it has
            // room for more than one line.
            Label lblTemp = new Label();
            lblTemp.Font = lblStatus.Font;
            lblTemp.Text = lblStatus.Text;
            lblTemp.Visible = false;
            pnlBottom.Controls.Add(lblTemp);
            lblTemp.AutoSize = true;
            if (lblTemp.Size.Width > 780)
            {
                pnlStatus.Size = new Size(780, 40);
                lblStatus.Size = new Size(pnlStatus.Size.Width - 15, 35);
            }
            else
            {
                pnlStatus.Size = new Size(780, 23);
                lblStatus.Size = new Size(pnlStatus.Size.Width - 15, 17);
            }
            lblTemp = null;
        }

        #endregion

        #region [P1箱号来源单外出校验]

        /// <summary>
        /// On Enter, accepts a typed wave. An empty entry or a failed existence check stops here.
        /// Re-entering the current wave does nothing, so loaded scans are kept. A new wave that is
        /// not in the lookup clears the whole screen.
        /// </summary>
        private void gluProjectBillNo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                lblMessageBox.Text = "";
                if (gluProjectBillNo.Text.Trim() == string.Empty)
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox,
                        this.lblProjectNo.Text + HKMsgInfo.GetResString(HKTipInfo.HInfoNeedInput));
                    gluProjectBillNo.Focus();
                }
                else if (!CheckProjectBillNoIsExists())
                {
                    return;
                }
                else if (gluProjectBillNo.Text.Trim() != this.ProBillNo)
                {
                    // Apostrophes in the typed text are doubled before it goes into the DataTable
                    // filter expression.
                    DataRow[] drBill = (gluProjectBillNo.Properties.DataSource as DataView).Table.Select(" BillNo = '" + SqlText(gluProjectBillNo.Text.Trim()) + "' ");
                    if (drBill.Length > 0)
                    {
                        this.lblVendCustName.Text = "";
                        this.SetProjectBillNo(drBill[0]);
                    }
                    else
                    {
                        this.ClearAllData();
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("ProBillNoISNoOperate"));
                    }
                }
            }
        }

        /// <summary>
        /// Applies a wave picked from the popup. Closes by Immediate, Cancel or the close-up key
        /// are ignored, so only a real selection reloads the source bills.
        /// </summary>
        private void gluProjectBillNo_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            this.lblVendCustName.Text = "";
            lblMessageBox.Text = "";
            if (e.CloseMode == DevExpress.XtraEditors.PopupCloseMode.Immediate ||
                e.CloseMode == DevExpress.XtraEditors.PopupCloseMode.Cancel ||
                e.CloseMode == DevExpress.XtraEditors.PopupCloseMode.CloseUpKey) return;
            if (e != null && e.Value != null && e.Value.ToString() != string.Empty)
            {
                GridLookUpEdit edit = sender as GridLookUpEdit;
                // Resolves the chosen key to its list index, then to a grid row handle, then to
                // the DataRow.
                int rowHandle = edit.Properties.View.GetRowHandle(edit.Properties.GetIndexByKeyValue(e.Value));
                DataRow dr = edit.Properties.View.GetDataRow(rowHandle);

                if (dr != null)
                {
                    this.SetProjectBillNo(dr);
                }
            }
        }

        /// <summary>
        /// Makes a wave current. ProBillNo is assigned before the existence check, and the check
        /// reads the lookup text set just before it. If the check fails, the text is cleared, the
        /// source list is reloaded unfiltered and the grid is emptied. Otherwise all source-bill
        /// state is reset and the wave's source bills are loaded.
        /// </summary>
        private void SetProjectBillNo(DataRow dr)
        {
            if (dr != null)
            {
                this.ProBillNo = dr["BillNo"].ToString();
                this.gluProjectBillNo.Text = this.ProBillNo;

                if (!CheckProjectBillNoIsExists())
                {
                    this.gluProjectBillNo.Text = "";

                    // Blank module, wave and person give the same unfiltered source list that
                    // InitControl starts with.
                    DataTable dtTemp = WMS_ScanParam.GetProjectSourceBill("", "","");
                    this.gluSourceBillNo.Properties.DataSource = dtTemp.DefaultView;

                    grdDetail.DataSource = null;
                    this.gvDetail.BestFitColumns();
                }
                else
                {
                    this.gluSourceBillNo.Text = "";
                    this.txtTransPers.Text = "";
                    this.SourceBillNo = "";
                    this.SourceBillTypeID = "";
                    this.txtPers.Text = "";

                    // Only the source bills of this wave that belong to the current person are
                    // offered, sorted by OrderNo so the silver-marked rows group together.
                    DataTable dtTemp = WMS_ScanParam.GetProjectSourceBill(this.billModuleCode, this.ProBillNo, WMS_ScanParam.PersonnelID);
                    dtTemp.DefaultView.Sort = "OrderNo";
                    this.gluSourceBillNo.Properties.DataSource = dtTemp.DefaultView;
                    gluSourceBillNo.Properties.View.BestFitColumns();

                    // The grid is unbound until a source bill is accepted, so no boxes from the
                    // previous bill can be scanned against the new wave.
                    grdDetail.DataSource = null;
                    this.gvDetail.BestFitColumns();

                    gluSourceBillNo.Focus();
                }
            }
        }

        /// <summary>
        /// On Enter in the source bill lookup: an empty entry asks for input. A new number is
        /// looked up in the wave's list and applied, or, if it is not in the list, the source
        /// fields are cleared. Re-entering the accepted number only re-checks whether the bill was
        /// finished meanwhile; if it was, the grid is emptied, otherwise focus moves on to the
        /// receiver field.
        /// </summary>
        private void gluSourceBillNo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                lblMessageBox.Text = "";
                if (gluSourceBillNo.Text.Trim() == string.Empty)
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox,
                        this.lblSourceBillNo.Text.Trim() + HKMsgInfo.GetResString(HKTipInfo.HInfoNeedInput));
                    gluSourceBillNo.Focus();
                }
                else if (gluSourceBillNo.Text.Trim() != this.SourceBillNo)
                {
                    DataRow[] drSource = (gluSourceBillNo.Properties.DataSource as DataView).Table.Select(" SourceBillNo = '" + SqlText(gluSourceBillNo.Text.Trim()) + "' ");
                    if (drSource.Length > 0)
                    {
                        this.SetSourceBillNo(drSource[0]);
                    }
                    else
                    {
                        this.ClearTextValue();
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("ProSourceNoISNoOperate"));
                        gluSourceBillNo.Focus();
                    }
                }
                else if (!WMS_ScanParam.CheckProjectSourceBillIsFinished(this.ProBillNo,
                    this.SourceBillNo, this.SourceBillTypeID, true))
                {
                    grdDetail.DataSource = null;
                    this.gvDetail.BestFitColumns();
                    gluSourceBillNo.Focus();
                    return;
                }
                else
                    txtTransPers.Focus();
            }
        }

        /// <summary>
        /// Applies a source bill picked from the popup, ignoring non-selecting closes just as the
        /// wave lookup does.
        /// </summary>
        private void gluSourceBillNo_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            lblMessageBox.Text = "";
            if (e.CloseMode == DevExpress.XtraEditors.PopupCloseMode.Immediate ||
                e.CloseMode == DevExpress.XtraEditors.PopupCloseMode.Cancel ||
                e.CloseMode == DevExpress.XtraEditors.PopupCloseMode.CloseUpKey) return;
            if (e != null && e.Value != null && e.Value.ToString() != string.Empty)
            {
                GridLookUpEdit edit = sender as GridLookUpEdit;
                int rowHandle = edit.Properties.View.GetRowHandle(edit.Properties.GetIndexByKeyValue(e.Value));
                DataRow dr = edit.Properties.View.GetDataRow(rowHandle);

                if (dr != null)
                {
                    this.SetSourceBillNo(dr);
                    if (string.IsNullOrEmpty(this.SourceBillNo))//验证不通过，让gridlookup.Text返回为空
                    {
                        // Setting e.Value makes the editor take the new value on close, so a
                        // rejected pick leaves the field blank instead of showing the refused
                        // number.
                        e.Value = string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Makes a source bill current after a chain of server checks: the bill must be in effect,
        /// not already finished, valid for this handover and have its boxes out. The first failing
        /// check stops the chain. The last three checks also clear the source bill state and the
        /// grid. Passing all checks loads the boxes, stamps the person and carrier, and moves focus
        /// to the receiver.
        /// </summary>
        private void SetSourceBillNo(DataRow dr)
        {
            if (dr != null)
            {
                this.SourceBillNo = dr["SourceBillNo"].ToString();
                this.SourceBillTypeID = dr["SourceBillTypeID"].ToString();
                this.gluSourceBillNo.Text = this.SourceBillNo;
                string VendName = dr["VendCustName"].ToString();
                // The customer label stays blank unless every check passes.
                this.lblVendCustName.Text = ""; 

                if (!WMS_ScanParam.CheckOutSourceBillNoBillStatus(SourceBillNo, SourceBillTypeID))
                {
                    // A bill that is not yet in effect only gets a message here; the later checks
                    // are not run.
                    WMS_ScanParam.ShowAndPlayAsterisk("", string.Format("出货来源单[{0}]未生效,不能出库交接!", SourceBillNo));
                }
                else if (!WMS_ScanParam.CheckProjectSourceBillIsFinished(this.ProBillNo,
                    this.SourceBillNo, this.SourceBillTypeID, true))
                {
                    this.gluSourceBillNo.Text = "";
                    this.SourceBillNo = "";
                    this.SourceBillTypeID = "";
                    grdDetail.DataSource = null;
                    this.gvDetail.BestFitColumns();
                    gluSourceBillNo.Focus();
                    return;
                }
                else if (!WMS_ScanParam.CheckMaterialOutTranSourceBillNo(this.ProBillNo,
                    this.SourceBillNo, this.SourceBillTypeID))
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox,
                        FrmWMS_GetRes.GetInfo("WMS_MaterialOutTran6"));
                    this.gluSourceBillNo.Text = "";
                    this.SourceBillNo = "";
                    this.SourceBillTypeID = "";
                    grdDetail.DataSource = null;
                    this.gvDetail.BestFitColumns();
                    gluSourceBillNo.Focus();
                    return;
                }
                else if (!WMS_ScanParam.CheckMaterialOutTranSourceBillInBoxOut(this.ProBillNo,
                    this.SourceBillNo, this.SourceBillTypeID))
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox,
                        FrmWMS_GetRes.GetInfo("WMS_MaterialOutTran13"));
                    this.gluSourceBillNo.Text = "";
                    this.SourceBillNo = "";
                    this.SourceBillTypeID = "";
                    grdDetail.DataSource = null;
                    this.gvDetail.BestFitColumns();
                    gluSourceBillNo.Focus();
                    return;
                }
                else
                {
                    this.lblVendCustName.Text = FrmWMS_GetRes.GetInfo("vendCustname") + ": "+ VendName;
                    // Loads the box rows for this wave and source bill. This replaces dtMaster, so
                    // scan marks from any earlier bill are dropped.
                    dtMaster = GetMaterialOutTranData(this.ProBillNo,
                        this.SourceBillNo, SourceBillTypeID);
                    grdDetail.DataSource = dtMaster.DefaultView;
                    this.gvDetail.BestFitColumns();
                    txtTransPers.Focus();

                    SetStatusText();

                    this.txtPers.Text = WMS_ScanParam.PersonnelName;
                    // For the two stock-move bill types, compared case-insensitively, the carrier
                    // defaults to the one set on the shop whose stock matches the first pick task
                    // entry of this source bill. A null result becomes "" through the string
                    // concatenation.
                    if (this.SourceBillTypeID.ToUpper() == "Inv_MovReq".ToUpper() || this.SourceBillTypeID.ToUpper() == "Inv_MovOut".ToUpper())
                    {
                        string sql = string.Format(@"
SELECT TOP 1
       ExpressID
FROM   bas_shop
WHERE  isnull( ExpressID, '' ) <> ''
AND    StockID =
         (SELECT TOP 1 ObjectValue
          FROM   Wms_PickTaskContainBillList
          WHERE  CompanyID = '{0}'
          AND    SourceBillNo = '{1}'
          AND    SourceBillTypeID = '{2}' )", SqlText(SysParam.Company), SqlText(SourceBillNo), SqlText(SourceBillTypeID));
                        string ExpressID = Wordbook.ExecuteScalar(sql)+"";
                        gluExpress.EditValue = ExpressID;
                    }
                    // Called directly, because the freshly loaded rows need the carrier even when
                    // EditValue did not change and so raised no event.
                    gluExpress_EditValueChanged(null, null);
                }
            }
        }

        /// <summary>
        /// On Enter in the receiver field, a non-blank name is written to every row, then focus
        /// moves to the box field with a beep so the user can start scanning boxes.
        /// </summary>
        private void txtTransPers_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                lblMessageBox.Text = "";
                if (string.IsNullOrEmpty(txtTransPers.Text.Trim()))
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox,
                        lblTransPers.Text + HKMsgInfo.GetResString(HKTipInfo.HInfoNeedInput));
                    txtTransPers.Focus();
                }
                else
                {
                    if (!UpDataOutTransPers())
                    {
                        txtTransPers.Focus();
                        txtTransPers.SelectAll();
                    }
                    txtBoxCode.Focus();
                    PlayBeep();
                }
            }
        }

        /// <summary>
        /// Writes the trimmed receiver name into TransPers of every row. It returns false, changing
        /// nothing, when the grid or dtMaster has no rows or the name is blank. CheckData later
        /// requires this stamp to be present on the first out row.
        /// </summary>
        private bool UpDataOutTransPers()
        {
            if (this.gvDetail.RowCount == 0)
            {
                return false;
            }

            if (dtMaster == null)
            {
                return false;
            }
            else if (dtMaster.Rows.Count == 0)
            {
                return false;
            }

            if (string.IsNullOrEmpty(txtTransPers.Text.Trim()))
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox,
                    lblTransPers.Text + HKMsgInfo.GetResString(HKTipInfo.HInfoNeedInput));

                return false;
            }

            foreach (DataRow dr in dtMaster.Rows)
            {
                dr["TransPers"] = txtTransPers.Text.Trim();
                dr.EndEdit();
            }

            this.gvDetail.BestFitColumns();
            return true;
        }

        /// <summary>
        /// On Enter in the box field: a blank code asks for input. A code the server will not allow
        /// for box handover is refused. A failed mark keeps the code selected for a rescan. A
        /// successful mark clears the field, refreshes the counts and beeps.
        /// </summary>
        private void txtBoxCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                lblMessageBox.Text = "";
                if (string.IsNullOrEmpty(txtBoxCode.Text.Trim()))
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox,
                        this.lblBoxCode.Text + HKMsgInfo.GetResString(HKTipInfo.HInfoNeedInput));
                    txtBoxCode.Focus();
                }
                else if (!WMS_ScanParam.CheckMaterialOutTranOutType(txtBoxCode.Text.Trim()))
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox,
                        this.lblBoxCode.Text + "[" + txtBoxCode.Text.Trim() + "]只支持按箱交接");
                    txtBoxCode.Focus();
                }
                else if (!UpDataOutFlag())
                {
                    txtBoxCode.Focus();
                    txtBoxCode.SelectAll();
                    return;
                }
                else
                {
                    txtBoxCode.Text = "";
                    txtBoxCode.Focus();

                    SetStatusText();
                    PlayBeep();
                }
            }
        }

        /// <summary>
        /// 箱号出库标记
        /// </summary>
        /// <returns></returns>
        private bool UpDataOutFlag()
        {
            // Checked again here, because GetWaveInfoByBoxCode replays the scan through the key
            // handler.
            if (string.IsNullOrEmpty(this.txtBoxCode.Text.Trim()))
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox,
                    this.lblBoxCode.Text + HKMsgInfo.GetResString(HKTipInfo.HInfoNeedInput));
                return false;
            }

            if (dtMaster == null)
            {
                return false;
            }

            // With no wave chosen and nothing loaded, the scanned code is used to find its wave
            // and source bill. The method still returns false, because marking happens in the scan
            // that GetWaveInfoByBoxCode replays. With a wave chosen, an empty list simply rejects
            // the scan.
            if (isNull(ProBillNo))
            {
                if (dtMaster.Rows.Count == 0)
                {
                    GetWaveInfoByBoxCode();
                    return false;
                }
            }
            else
            {
                if (dtMaster.Rows.Count == 0)
                {
                    return false;
                }
            }

            // Looks the box up among the loaded rows only; a box from another source bill reports
            // as not existing.
            DataRow[] drs = dtMaster.Select("BoxCode = '" + this.txtBoxCode.Text.Trim() + "'");
            if (drs.Length != 0)
            {
                // The grid moves to the box before the checks, so even a refused duplicate scan
                // shows the user which row it was.
                LocateBoxCode(txtBoxCode.Text.Trim());
                if (drs[0]["IsOut"].ToString() == "1")
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox,
                        this.lblBoxCode.Text + "[" + txtBoxCode.Text.Trim() + "]" + FrmWMS_GetRes.GetInfo("WMS_MaterialOutTran2"));
                    return false;
                }

                // A server-side check runs on top of the local flag. A box that fails it gets the
                // same message as a box already out.
                if (!WMS_ScanParam.CheckMaterialOutTranData(ProBillNo, SourceBillNo, SourceBillTypeID,
                    txtBoxCode.Text.Trim()))
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox,
                        this.lblBoxCode.Text + "[" + txtBoxCode.Text.Trim() + "]" + FrmWMS_GetRes.GetInfo("WMS_MaterialOutTran2"));
                    return false;
                }

                // The mark is kept only in dtMaster until SaveBill writes the out rows to the
                // bill.
                drs[0]["IsOut"] = 1;
                drs[0].EndEdit();
            }
            else
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox,
                    this.lblBoxCode.Text + HKMsgInfo.GetResString(HKTipInfo.HInfoDataIsNoExist));
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// 根据箱号获取：波次、来源单
        /// </summary>
        private void GetWaveInfoByBoxCode()
        {
            if (isNull(txtBoxCode.Text)) return;
            // Asks the server which wave, source bill and type the scanned box belongs to, within
            // the current company and stock. Only the first returned row is used.
            DataSet ds = objExpandBase.ExecEspecialOperate2("OUT_GetWaveInfoByBoxCode", new string[] { SysParam.Company, WMS_ScanParam.StockID, txtBoxCode.Text });
            if (!isNull(ds))
            {
                DataRow dr = ds.Tables[0].Rows[0];
                string ProBillNo = dr["WaveBillNo"].ToString();
                string SourceBillNo = dr["SourceBillNo"].ToString();
                string SourceBillTypeID = dr["SourceBillTypeID"].ToString();
                InitProjectBillNo(ProBillNo, SourceBillNo, SourceBillTypeID);
                // Without a chosen wave there is nothing to mark against, so the scan is not replayed.
                if (isNull(this.ProBillNo)) return;
                // Replays the Enter so the box is marked against the rows just loaded. ProBillNo
                // is now set, so UpDataOutFlag takes the wave branch and does not come back here.
                txtBoxCode_KeyPress(txtBoxCode, new KeyPressEventArgs('\r'));
            }
        }

        /// <summary>
        /// 箱号匹配自动滚动
        /// </summary>
        /// <param name="_BoxCode"></param>
        private void LocateBoxCode(string _BoxCode)
        {
            // Uses the position in the default view as the grid row handle. These match while the
            // grid shows the view's rows in the same order. The first matching row wins.
            for (int i = 0; i < dtMaster.DefaultView.Count; i++)
            {
                if (dtMaster.DefaultView[i]["BoxCode"].ToString() == _BoxCode)
                {
                    gvDetail.FocusedRowHandle = i;
                    gvDetail.SelectRow(i);
                    return;
                }
            }
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// 校验波次状态
        /// </summary>
        /// <returns></returns>
        private bool CheckProjectBillNoIsExists()
        {
            // Validates the wave text shown in the lookup for the handover operation. The label
            // text is passed along with it. On failure, focus returns to the wave field.
            if (!WMS_ScanParam.CheckProjectBillIsExists(this.gluProjectBillNo.Text.Trim(),
                lblProjectNo.Text.Trim(), "OutTran"))
            {
                gluProjectBillNo.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds and saves the handover bill. One master row gets a new log number, the wave and
        /// source keys, and the receiver and carrier. One detail row is added per box marked out,
        /// numbered consecutively from 1. For example, out flags 1, 0, 1 give Seq values 1 and 2.
        /// Success is a result of "0" from the bill object.
        /// </summary>
        private bool SaveBill()
        {
            // InitBill must come first so that MastTable has the row filled in below.
            this.objBill.InitBill(true);
            string LogID = Wordbook.GetMaxCodeByCompany(SysParam.Company, billModuleCode, 1, 10);
            this.objBill.MastTable.Rows[0]["CompanyID"] = SysParam.Company;
            this.objBill.MastTable.Rows[0]["LogID"] = LogID;
            this.objBill.MastTable.Rows[0]["BillTypeID"] = this.billModuleCode;
            this.objBill.MastTable.Rows[0]["StockID"] = WMS_ScanParam.StockID;
            this.objBill.MastTable.Rows[0]["WaveBillNo"] = this.ProBillNo;
            this.objBill.MastTable.Rows[0]["SourceBillNo"] = this.SourceBillNo;
            this.objBill.MastTable.Rows[0]["SourceBillTypeID"] = this.SourceBillTypeID;
            // The first row is enough for the receiver and carrier, because both handlers write
            // the same value into every row.
            this.objBill.MastTable.Rows[0]["TransPers"] = this.dtMaster.Rows[0]["TransPers"].ToString();
            this.objBill.MastTable.Rows[0]["ExpressID"] =  this.dtMaster.Rows[0]["ExpressID"].ToString();
            this.objBill.MastTable.Rows[0]["PersonnelID"] = WMS_ScanParam.PersonnelID;
            this.objBill.MastTable.Rows[0]["Operator"] = SysParam.UserID;
            this.objBill.MastTable.Rows[0]["ModifyDTM"] = SysParam.LongServerDate;
            this.objBill.MastTable.Rows[0]["TaskStatus"] = "1";

            int Seq = 1;
            // Rows not marked out are left out of the bill entirely.
            foreach (DataRow dr in this.dtMaster.Rows)
            {
                if (dr["IsOut"].ToString() == "1")
                {
                    DataRow drDetail = this.objBill.DetailTable.NewRow();
                    drDetail["CompanyID"] = SysParam.Company;
                    drDetail["LogID"] = LogID;
                    drDetail["Seq"] = Seq;
                    drDetail["BoxID"] = dr["BoxID"];
                    drDetail["BoxCode"] = dr["BoxCode"];
                    drDetail["Qty"] = dr["Qty"];
                    drDetail["ModifyDTM"] = SysParam.LongServerDate;
                    this.objBill.DetailTable.Rows.Add(drDetail);
                    Seq = Seq + 1;
                }
            }

            if (this.objBill.SaveBill() == "0")
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// 数据校验
        /// </summary>
        /// <returns></returns>
        private bool CheckData()
        {
            if (dtMaster == null)
            {
                return false;
            }
            else if (dtMaster.Rows.Count == 0)
            {
                return false;
            }

            if (this.gluProjectBillNo.Text.Trim() == string.Empty)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox,
                    this.lblProjectNo.Text + HKMsgInfo.GetResString(HKTipInfo.HInfoNeedInput));
                gluProjectBillNo.Focus();
                return false;
            }

            if (!CheckProjectBillNoIsExists())
            {
                return false;
            }

            if (!WMS_ScanParam.CheckProjectSourceBillIsFinished(this.ProBillNo,
                this.SourceBillNo, this.SourceBillTypeID, true))
            {
                return false;
            }

            if (!WMS_ScanParam.CheckMaterialOutTranSourceBillNo(this.ProBillNo,
                this.SourceBillNo, this.SourceBillTypeID))
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox,
                        FrmWMS_GetRes.GetInfo("WMS_MaterialOutTran6"));
                return false;
            }

            // A fresh server copy of the bill's boxes is compared with the scanned rows, so
            // changes made since loading are caught.
            DataTable dtTemp = GetMaterialOutTranData(this.ProBillNo, this.SourceBillNo, SourceBillTypeID);
            DataRow[] drArray = dtMaster.Select("IsOut = 1");
            if (drArray.Length == 0)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox,
                        FrmWMS_GetRes.GetInfo("WMS_MaterialOutTran3"));
                return false;
            }
            else
            {
                foreach (DataRow dr in drArray)
                {
                    DataRow[] arr = dtTemp.Select(" BoxCode = '" + dr["BoxCode"].ToString() + "' ");
                    if (arr.Length == 0)
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox,
                        this.lblBoxCode.Text + "[" + dr["BoxCode"].ToString() + "]" + FrmWMS_GetRes.GetInfo("WMS_MaterialOutTran2"));
                        return false;
                    }
                }

                // The stamp is read from the first out row. If it is blank but the field has text,
                // the name was typed without pressing Enter, and a different message is shown.
                if (string.IsNullOrEmpty(drArray[0]["TransPers"].ToString()))
                {
                    if (string.IsNullOrEmpty(txtTransPers.Text.Trim()))
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox,
                            lblTransPers.Text + HKMsgInfo.GetResString(HKTipInfo.HInfoNeedInput));
                        txtTransPers.Focus();
                        return false;
                    }
                    else
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox,
                            string.Format(FrmWMS_GetRes.GetInfo("Wms_MaterialShow2"), lblTransPers.Text));
                        txtTransPers.Focus();
                        return false;
                    }
                }
                #region [运输商 校验必输]
                else
                {
                    // The carrier is only mandatory when common parameter WM0003 equals "1".
                    if(CommonCls.Common.GetParameter("WM0003")=="1"){
                        if (string.IsNullOrEmpty(drArray[0]["ExpressID"].ToString()))
                        {
                            WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox,
                                lblExpress.Text + HKMsgInfo.GetResString(HKTipInfo.HInfoNeedInput));
                            txtTransPers.Focus();
                            return false;
                        }
                    }
                    
                }
                #endregion

                // Every box the server still lists for this bill must be marked out; a partial
                // handover is refused with a message.
                drArray = dtMaster.Select("IsOut = 0");
                if (drArray.Length != 0)
                {
                    foreach (DataRow dr in drArray)
                    {
                        DataRow[] arr = dtTemp.Select(" BoxCode = '" + dr["BoxCode"].ToString() + "' ");
                        if (arr.Length != 0)
                        {
                            WMS_ScanParam.ShowAndPlayAsterisk("", FrmWMS_GetRes.GetInfo("WMS_MaterialOutTran5"));
                            return false;
                        }
                    }
                }

                if (!ConfirmData())
                    return false;
            }

            return true;
        }

        /// <summary>
        /// 数据汇总确认
        /// </summary>
        /// <returns></returns>
        private bool ConfirmData()
        {
            lblMessageBox.Text = "";

            if (dtMaster == null)
            {
                return false;
            }
            else if (dtMaster.Rows.Count == 0)
            {
                return false;
            }

            decimal decTotalQty = 0;
            string str = dtMaster.Compute("Sum(Qty)", "Qty > 0 and IsOut = 1 ").ToString();
            if (str != string.Empty)
            {
                decTotalQty = Convert.ToDecimal(str);
            }

            decimal decBox = 0;
            DataRow[] drArray = dtMaster.Select("IsOut = 1");
            decBox = drArray.Length;

            string msg = FrmWMS_GetRes.GetInfo("WMS_MaterialOutTran10") + " : " + decBox.ToString("#0") + "  " +
                         FrmWMS_GetRes.GetInfo("WMS_MaterialOutTran11") + " : " + decTotalQty.ToString("#0");
            FrmWMS_ScanConfirm dlg = new FrmWMS_ScanConfirm(FrmWMS_GetRes.GetInfo("WMS_MaterialOutTran9"), msg);

            PlayBeep();

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 汇交错误做无单补偿单
        /// </summary>
        private void SourceBillCancel()
        {
            if (isNull(ProBillNo) || isNull(SourceBillNo) || isNull(SourceBillTypeID)) return;
            if (ShowMsgOkCancel(FrmWMS_ScanBase.GetInfo("OutTran_CancelComfirm")))
            {
                WMS_BuildInvOutBill objBuild = new WMS_BuildInvOutBill();
                objBuild.BillCancel(SysParam.Company,ProBillNo, SourceBillNo, SourceBillTypeID);
            }
        }

        /// <summary>
        /// 保存单据校验返回值
        /// </summary>
        /// <param name="returnDataSet"></param>
        /// <param name="stateValue"></param>
        protected void SetSaveCheckResult(DataSet returnDataSet, ref string stateValue)
        {
            if (returnDataSet == null || returnDataSet.Tables[0].Rows.Count == 0)
            {
                stateValue = "0";
                BtnOK.Focus();
            }
            //消息返回处理
            else if (returnDataSet.Tables[0].Columns.Count == 1)
            {
                stateValue = "-1";
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, returnDataSet.Tables[0].Rows[0][0].ToString());
                BtnOK.Focus();
            }
            else if (returnDataSet.Tables[0].Rows.Count > 0 &&
                    returnDataSet.Tables[0].Columns.Contains("StorerQty"))
            {
                string Temp = returnDataSet.Tables[0].Rows[0]["StorerQty"].ToString();
                if (!string.IsNullOrEmpty(Temp))
                {
                    Temp = Convert.ToDecimal(Temp).ToString("#0");
                }
                else
                {
                    Temp = "0";
                }
                string msg = string.Format(FrmWMS_GetRes.GetInfo("WMS_MaterialOutTran7"),
                              returnDataSet.Tables[0].Rows[0]["MaterialCode"].ToString(),
                              returnDataSet.Tables[0].Rows[0]["SizeName"].ToString(),
                              Temp);

                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, msg);
                return;
            }
            else
                stateValue = "-1";
        }

        /// <summary>
        /// Opens the label reprint dialog for the current wave and source bill. Either value may be
        /// empty if nothing was chosen yet.
        /// </summary>
        private void BtnPrint_Click(object sender, EventArgs e)
        {
            FrmWMS_PrintOutTran frm = new FrmWMS_PrintOutTran(ProBillNo, SourceBillNo);
            frm.ShowDialog();
        }
        #endregion

        #region Form_KeyDown

        /// <summary>
        /// Confirms the handover. An empty list instead offers the source bill cancellation.
        /// Otherwise it runs CheckData and SaveBill, prints when a template is set, may build the
        /// outbound bill, and then resets the source-bill fields while keeping the wave.
        /// </summary>
        protected override void BtnOK_Click(object sender, EventArgs e)
        {
            if (dtMaster.Rows.Count <= 0)
            {
                SourceBillCancel(); return;
            }
            lblMessageBox.Text = "";
            if (!CheckData())
            {
                return;
            }

            if (!SaveBill())
            {
                return;
            }

            string PrintSet = CommonCls.WMS_PrintBarSet.GetPrintSetParam("OutTranPrintTemplateID");
            // Printing only runs when the template parameter is set to a value other than "-1" or
            // "0". The bill is already saved at this point, so a print failure only shows a
            // message and the flow goes on.
            if (!isNull(PrintSet) && PrintSet != "-1" && PrintSet != "0")
            {
                try
                {
                    // The source bill number is passed already wrapped in quotes, with its
                    // apostrophes doubled.
                    WMS_PrintData.SendPrintData("WMS_MaterialOutTran", 1, new string[] { SysParam.Company, WMS_ScanParam.StockID, ProBillNo, "'" + SqlText(SourceBillNo) + "'" });
                }
                catch (Exception ex)
                {
                    WMS_ScanParam.ShowAndPlayAsterisk("", "打印失败: " + ex.Message);
                }
            }

            // A one-row select of company, source bill and type is passed as the input for
            // building the outbound bill. The values are escaped through SqlText.
            StringBuilder SqlSelect = new StringBuilder();
            SqlSelect.Append(" Select  '" + SqlText(SysParam.Company) + "' CompanyID,'" + SqlText(SourceBillNo) + "' SourceBillNo,'" + SqlText(this.SourceBillTypeID) + "' SourceBillTypeID ");
            // The outbound bill is only built here when system parameter H0036 is "0". A failed
            // build shows a message but does not undo the saved handover.
            if (WMS_ScanParam.GetWmsSysParamValue("H0036") == "0")
            {
                WMS_BuildInvOutBill obj = new WMS_BuildInvOutBill();
                if (!obj.BuildInvOutBill(SqlSelect.ToString(),false))
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("UpdateOutBillstatus4"));
                }
            }

            dtMaster = GetMaterialOutTranData("", "", "");
            // Reloads the wave's source list so the next source bill can be picked without
            // choosing the wave again.
            DataTable dtTemp = WMS_ScanParam.GetProjectSourceBill(this.billModuleCode, this.ProBillNo, WMS_ScanParam.PersonnelID);
            dtTemp.DefaultView.Sort = "OrderNo";
            gluSourceBillNo.Properties.DataSource = dtTemp.DefaultView;
            gluSourceBillNo.Properties.View.BestFitColumns();
            grdDetail.DataSource = dtMaster;
            this.gvDetail.BestFitColumns();

            this.gluSourceBillNo.Focus();
            ClearTextValue();
            SetStatusText();
        }

        /// <summary>
        /// Maps the function keys after the base handling. F2 goes to the source bill, F3 to the
        /// receiver, F4 to the wave, F5 to the carrier and F7 to the box field. F10 prints and F12
        /// confirms, each only while its button is enabled and visible. The other keys do nothing
        /// here.
        /// </summary>
        protected override void Form_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            base.Form_KeyDown(sender, e);

            switch (e.KeyCode)
            {
                case Keys.F1:
                    break;
                case Keys.F2:
                    this.gluSourceBillNo.Focus();
                    break;
                case Keys.F3:
                    txtTransPers.Focus();
                    txtTransPers.SelectAll();
                    break;
                case Keys.F4:
                    this.gluProjectBillNo.Focus();
                    this.gluProjectBillNo.SelectAll();
                    break;
                case Keys.F5:
                    gluExpress.Focus();
                    break;
                case Keys.F6:
                    break;
                case Keys.F7:
                    txtBoxCode.Focus();
                    txtBoxCode.SelectAll();
                    break;
                case Keys.F8:
                    break;
                case Keys.F9:
                    break;
                case Keys.F10:
                    if (this.BtnPrint.Enabled && this.BtnPrint.Visible)
                    {
                        BtnPrint_Click(this.BtnOK, e);
                    }
                    break;
                case Keys.F11:
                    break;
                case Keys.F12:
                    if (this.BtnOK.Enabled && this.BtnOK.Visible)
                    {
                        BtnOK_Click(this.BtnOK, e);
                    }
                    break;
            }
        }
        #endregion Form_KeyDown

        /// <summary>
        /// Resets everything below the wave: the source bill, carrier, customer label, receiver,
        /// box field, person and source keys. It also reloads an initial dtMaster, so the grid
        /// keeps its columns.
        /// </summary>
        private void ClearTextValue()
        {
            this.gluSourceBillNo.Text = "";
            this.gluExpress.EditValue = "";
            this.lblVendCustName.Text = "";
            this.txtTransPers.Text = "";
            this.txtBoxCode.Text = "";
            this.SourceBillNo = "";
            this.SourceBillTypeID = "";

            dtMaster = GetMaterialOutTranData("", "", "");
            grdDetail.DataSource = dtMaster;
            this.gvDetail.BestFitColumns();
            this.txtPers.Text = "";
        }

        /// <summary>
        /// Also clears the wave text and ProBillNo, so the next box scan can resolve its own wave
        /// again.
        /// </summary>
        protected override void ClearAllData()
        {
            this.gluProjectBillNo.Text = "";
            this.ProBillNo = "";
            this.ClearTextValue();
        }

        private void grdDetail_Leave(object sender, EventArgs e)
        {
            IsSendWmsTabKey = true;
        }

        private void grdDetail_Enter(object sender, EventArgs e)
        {
            IsSendWmsTabKey = false;
        }

        /// <summary>
        /// Opens the person-group selection for the current wave and source bill. A wave that is
        /// valid and a non-empty source bill are required first.
        /// </summary>
        protected override void BtnSelPersGroup_Click(object sender, EventArgs e)
        {
            if (this.gluProjectBillNo.Text.Trim() == string.Empty)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox,
                    this.lblProjectNo.Text + HKMsgInfo.GetResString(HKTipInfo.HInfoNeedInput));
                gluProjectBillNo.Focus();
            }
            else if (!CheckProjectBillNoIsExists())
            {
                gluProjectBillNo.Focus();
            }
            else if (string.IsNullOrEmpty(gluSourceBillNo.Text))
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox,
                    this.lblSourceBillNo.Text + HKMsgInfo.GetResString(HKTipInfo.HInfoNeedInput));
                gluSourceBillNo.Focus();
            }
            else
            {
                FrmWMS_SelPersGroup frm = new FrmWMS_SelPersGroup(this.ProBillNo, this.SourceBillNo, SourceBillTypeID, "6",
                    lblCaption.Text, false, "0");
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Fetches the box rows for a wave and source bill through WMS_GetScanTaskSearchData. Its
        /// arguments are company, wave, module, source bill, type, person, an empty value and
        /// stock. The first returned table is copied. If the server returns no table, a query whose
        /// filter never matches gives an empty table with the basic box columns.
        /// </summary>
        private DataTable GetMaterialOutTranData(string _BillNo,string _SourceBillNo,string _SourceBillTypeID)
        {
            DataTable dt = new DataTable();
            DataSet ds = objExpandBase.ExecEspecialOperate2("WMS_GetScanTaskSearchData", new string[] { SysParam.Company, _BillNo,
                this.billModuleCode, _SourceBillNo, _SourceBillTypeID, WMS_ScanParam.PersonnelID, "", WMS_ScanParam.StockID });
            if (ds.Tables.Count > 0)
            {
                dt = ds.Tables[0].Copy();
            }
            else
            {
                StringBuilder sbSql = new StringBuilder();
                sbSql.Append(" Select a.CompanyID,a.BoxID,a.BoxCode,SUM(b.Qty) Qty,0 IsOut,'' TransPers ");
                sbSql.Append(" From Wms_MaterialBoxMaster a ");
                sbSql.Append(" Inner Join Wms_MaterialBoxDetail b ON a.CompanyID = b.CompanyID and a.BoxID = b.BoxID ");
                sbSql.Append(" Where 1 = 2 ");

                dt = Wordbook.ExecutQuery(sbSql.ToString());
            }
            return dt;
        }
        /// <summary>
        /// Escapes a value for use inside single quotes by doubling apostrophes. For example, a'b
        /// becomes a''b, and null becomes an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }
        /// <summary>
        /// Treats null, empty and whitespace-only text as missing.
        /// </summary>
        public static bool isNull(string str)
        {
            if (string.IsNullOrWhiteSpace(str))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// A null table or a table with no rows counts as missing.
        /// </summary>
        public static bool isNull(DataTable dt)
        {
            if (dt == null || dt.Rows.Count <= 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// A data set is missing when it is null, has no tables or its first table is missing. This
        /// lets callers read Tables[0].Rows[0] once it passes.
        /// </summary>
        public static bool isNull(DataSet ds)
        {
            if (ds == null || ds.Tables == null || ds.Tables.Count <= 0 || isNull(ds.Tables[0]))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Shows an OK/Cancel prompt and returns whether the user agreed.
        /// </summary>
        public bool ShowMsgOkCancel(string msg)
        {
            return WMS_ScanParam.ShowAndPlayAsterisk(msg);
        }
        public void ShowMsgError(string msg)
        {
            WMS_ScanParam.ShowAndPlayAsterisk("",msg);
        }
    }
}
