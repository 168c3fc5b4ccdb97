/*
 * Runs a scanning screen that deletes received goods from a chosen bill: the operator picks a bill
 * in a lookup, scans a box code, sees that box's detail lines in a grid, then deletes either the
 * whole box or, for bills whose InRule is "5" or "6", only the focused detail row. Choosing a bill
 * by constructor, lookup close-up or Enter ends in SetProjectBillNo, which stores ProBillNo and
 * ProInRule and switches the button caption and visible columns. Enter in the box field validates
 * and fills dtMaster and BoxCode. BtnOK_Click, also reached by F12, does nothing until dtMaster
 * holds rows, so a box must be loaded before any delete. ClearValue resets the box-level state
 * shared by these handlers and keeps the bill.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CommonCls;
using FacPUB;
using FacBill;
using FacSYS;
using FacBillExpand;

namespace FrmWMS.MaterialScan
{
    /// <summary>
    /// 收货箱号删除界面
    /// </summary>
    public class FrmWMS_MaterialStyleRecDel : FrmWMS_ScanBase
    {
        #region 变量定义
        // 单据模块Code.
        private string BillModuleCode = "WMS_MaterialRecDel";

        /// <summary>
        /// 仓库ID
        /// </summary>
        private string StockID;
        /// <summary>
        /// BillNo of the selected bill row, set by SetProjectBillNo and passed to every server
        /// lookup and delete; ClearAllData and a failed Enter lookup reset it to empty.
        /// </summary>
        private string ProBillNo = string.Empty;
        /// <summary>
        /// InRule of the selected bill row; the values "5" and "6" send txtBoxCode_KeyPress,
        /// SetProjectBillNo and BtnOK_Click down the per-row path, and every other value uses the
        /// whole-box path.
        /// </summary>
        private string ProInRule = string.Empty;        //0 无 1 质检单＋箱码 2 箱码＋分批单 3 箱码＋货品编码 4 箱码＋货品编码＋货品名称
        /// <summary>
        /// Box code whose details are in dtMaster; BtnOK_Click compares it case-insensitively with
        /// the text box before a whole-box delete, so editing the text after loading blocks the
        /// delete until Enter reloads.
        /// </summary>
        private string BoxCode = string.Empty;

        //扩展属性处理类
        private FacExpandBase objExpandBase;

        /// <summary>
        /// 从服务调用的主表记录集
        /// </summary>
        DataTable dtMaster = null;

        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.GridLookUpEdit gluProjectBillNo;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl lblProjectNo;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl lblBoxCode;
        private DevExpress.XtraEditors.TextEdit txtBoxCode;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraGrid.GridControl grdDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetail;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialShortName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcSizeName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcOperateName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialID;
        private DevExpress.XtraGrid.Columns.GridColumn gvcModifyDTM;
        /// <summary>
        /// gridColumn1 and gridColumn2 bind Sequence and BoxID; unlike the other columns,
        /// InitializeComponent gives them no Visible or VisibleIndex.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        #endregion
        /// <summary>
        /// InitializeComponent must run before InitLanguage and InitControl, because both set
        /// properties on the controls it creates.
        /// </summary>
        public FrmWMS_MaterialStyleRecDel()
        {
            InitializeComponent();
            this.StockID = WMS_ScanParam.StockID;
            this.InitLanguage();
            this.InitControl();
        }

        /// <summary>
        /// 收货箱号删除界面构造函数，带入单号
        /// </summary>
        /// <param name="_ProjectBillNo">传入的单号</param>
        public FrmWMS_MaterialStyleRecDel(string _ProjectBillNo)
        {
            InitializeComponent();
            this.StockID = WMS_ScanParam.StockID;
            this.InitLanguage();
            this.InitControl();
            // The preset bill is applied only when non-empty; InitControl has already filled the
            // lookup, so InitProjectBillNo can search its data source.
            if (!string.IsNullOrEmpty(_ProjectBillNo))
            {
                this.InitProjectBillNo(_ProjectBillNo);
            }
        }

        /// <summary>
        /// 收货箱号删除界面构造函数，带入单号
        /// </summary>
        /// <param name="_ProjectBillNo">传入的单号</param>
        /// <param name="StockID">仓库ID</param>
        public FrmWMS_MaterialStyleRecDel(string _ProjectBillNo, string StockID)
        {
            InitializeComponent();
            // The caller's StockID replaces WMS_ScanParam.StockID; it is later sent with the box
            // existence and personnel checks.
            this.StockID = StockID;
            this.InitLanguage();
            this.InitControl();
            // The lookup is made read-only so the caller's bill stays fixed; an empty bill only
            // shows a message and the form is still built.
            this.gluProjectBillNo.Properties.ReadOnly = true;
            if (!string.IsNullOrEmpty(_ProjectBillNo))
            {
                this.InitProjectBillNo(_ProjectBillNo);
            }
            else
            {
                HKMessageBox.Show(this.lblProjectNo.Text + HKMsgInfo.GetResString(HKTipInfo.FullValueErrorTip));
            }
        }

        /// <summary>
        /// Finds the given bill in the lookup's table and applies it through SetProjectBillNo.
        /// IsShowWmsDialog is "0" while this runs and becomes "1" only on success; it stays "0"
        /// when the bill is absent or the table is empty, and stays as set when it reads "2" after
        /// SetProjectBillNo.
        /// </summary>
        private void InitProjectBillNo(string _ProjectBillNo)
        {
            this.IsShowWmsDialog = "0"; //禁止事件中的弹出窗口
            // Expects the lookup's DataSource to be a DataView.
            DataTable dt1 = (this.gluProjectBillNo.Properties.DataSource as DataView).Table;
            if (dt1 != null && dt1.Rows.Count > 0)
            {
                // Single quotes are doubled for the Select filter, so A'1 becomes BillNo = 'A''1'.
                DataRow[] drs = dt1.Select(" BillNo = '" + _ProjectBillNo.Replace("'", "''") + "' ");
                if (drs.Length > 0)
                {
                    this.gluProjectBillNo.Text = _ProjectBillNo;
                    this.SetProjectBillNo(drs[0]);
                    if (IsShowWmsDialog == "2") return;  //选择单据错误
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
            this.IsShowWmsDialog = "1"; //初始化外键禁止其他事件中的弹出窗口
        }

        /// <summary>
        /// 初始化界面控件
        /// </summary>
        protected override void InitControl()
        {
            base.InitControl();
            this.IsSendWmsTabKey = true;

            // Used only by the whole-box delete in BtnOK_Click.
            this.objExpandBase = new FacExpandBase("Wms_ScanPublic", "Wms_ScanPublic", "LgcWMS");
            FrmWMS_Base.SetDefaultGridViewOption(this.gvDetail);
            // Adds a footer sum of Qty with no decimals, e.g. rows 3 and 2.0 show 5.
            if (this.gvDetail.Columns["Qty"] != null)
            {
                this.gvDetail.Columns["Qty"].SummaryItem.SummaryType =
                            DevExpress.Data.SummaryItemType.Sum;
                this.gvDetail.Columns["Qty"].SummaryItem.DisplayFormat = "{0:n0}";
            }
            this.gvcQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gvcQty.DisplayFormat.FormatString = "{0:n0}";

            #region 波次单
            // Bills are fetched for this module and the current personnel, and the lookup is keyed
            // and displayed by BillNo.
            DataTable dtProjectBill = WMS_ScanParam.GetProjectBill(this.BillModuleCode, WMS_ScanParam.PersonnelID);
            FrmPublic.SetLookUpEdit(dtProjectBill, "", gluProjectBillNo, "BillNo",
                                    "BillNo", "BillNo", false, lblProjectNo.Text, "100");
            #endregion
            // Both CloseUp and Enter in the lookup end in SetProjectBillNo, so either way of
            // choosing a bill resets the loaded box.
            gluProjectBillNo.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(gluProjectBillNo_CloseUp);

            this.gluProjectBillNo.KeyDown += new KeyEventHandler(this.gluProjectBillNo_KeyDown);
            this.txtBoxCode.KeyPress += new KeyPressEventHandler(this.txtBoxCode_KeyPress);
            this.gluProjectBillNo.KeyDown += new KeyEventHandler(this.gluProjectBillNo_KeyDown);
            // Entering the grid sets IsSendWmsTabKey to false and leaving sets it back to true.
            this.grdDetail.Enter += new EventHandler(this.grdDetail_Enter);
            this.grdDetail.Leave += new EventHandler(this.grdDetail_Leave);

            // ModifyDTM stays hidden until a rule "5" or "6" bill is chosen or such a box is
            // loaded.
            this.gvcModifyDTM.Visible = false;
        }

        /// <summary>
        /// 输入语言界面
        /// </summary>
        protected override void InitLanguage()
        {
            base.InitLanguage();
            this.Text = FrmWMS_GetRes.GetInfo("WMS_MaterialStyleRecDel2");
            this.lblCaption.Text = FrmWMS_GetRes.GetInfo("WMS_MaterialStyleRecDel2");
            gvcMaterialID.Caption = FrmWMS_GetRes.GetInfo("MaterialID");
            gvcMaterialCode.Caption = FrmWMS_GetRes.GetInfo("MaterialCode");
            gvcMaterialShortName.Caption = FrmWMS_GetRes.GetInfo("MaterialShortName");
            gvcSizeName.Caption = FrmWMS_GetRes.GetInfo("MaterialSizeCode");
            gvcQty.Caption = FrmWMS_GetRes.GetInfo("MaterialQty");
            gvcOperateName.Caption = FrmWMS_GetRes.GetInfo("WMS_MaterialRec35");

            // SetProjectBillNo rebuilds this caption each time a bill is chosen, with MaterialCode
            // in place of BoxCode for rules "5" and "6".
            this.BtnOK.Text = FrmWMS_GetRes.GetInfo("Delete") + FrmWMS_ScanBase.GetInfo("BoxCode") + "(F12)";
        }

        /// <summary>
        /// 界面载入完成事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // With a preset bill, focus goes straight to the box field, ready for a scan.
            if (string.IsNullOrEmpty(this.gluProjectBillNo.Text.Trim()))
            {
                this.gluProjectBillNo.Focus();
            }
            else
            {
                this.txtBoxCode.Focus();
                this.txtBoxCode.SelectAll();
            }
        }

        /// <summary>
        /// Handles Enter in the box field: bill not blank, bill exists, box not empty, then
        /// branches on ProInRule. DeleteMatFromStorer also calls it with a null sender and '\r' to
        /// reload the box after a row delete.
        /// </summary>
        private void txtBoxCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (!this.CheckTextEmpty())
                {
                    // A blank bill also clears any loaded box, so BtnOK_Click finds nothing to
                    // delete.
                    this.ClearValue();
                    gluProjectBillNo.Focus();
                }
                else if (!this.CheckProjectBillNoIsExists())
                {
                    this.gluProjectBillNo.Focus();
                }
                else if (string.IsNullOrEmpty(this.txtBoxCode.Text))
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, this.lblBoxCode.Text + HKMsgInfo.GetResString(HKTipInfo.FullValueErrorTip));
                    this.txtBoxCode.Focus();
                    this.txtBoxCode.SelectAll();
                }
                else if (ProInRule == "5" || ProInRule == "6")
                {
                    // Grid and dtMaster are cleared before the checks, so a failed check leaves
                    // nothing that BtnOK_Click could delete.
                    this.grdDetail.DataSource = null;
                    this.dtMaster = null;
                    string _BoxCode = this.txtBoxCode.Text.Trim();
                    // If this check fails, the handler returns with the grid and dtMaster empty.
                    if (!WMS_ScanParam.CheckRemoveableStorer4Rec(_BoxCode))
                    {
                        return;
                    }
                    //重新查找箱号
                    dtMaster = WMS_ScanParam.Rec_GetBoxDetail4Storer(this.ProBillNo, _BoxCode);
                    // No detail rows for this bill and box gives a message and reselects the text.
                    if (dtMaster == null || dtMaster.Rows.Count == 0)
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, FrmWMS_ScanBase.GetInfo("WMS_MaterialStyleRecDel1"));
                        this.txtBoxCode.Focus();
                        this.txtBoxCode.SelectAll();
                    }
                    else
                    {
                        this.grdDetail.DataSource = dtMaster.DefaultView;
                        this.gvDetail.BestFitColumns();
                        // BoxCode is recorded only when rows were found.
                        this.BoxCode = _BoxCode;
                        this.txtBoxCode.Focus();
                        this.txtBoxCode.SelectAll();
                        this.gvcModifyDTM.Visible = true;
                    }
                }
                else
                {
                    // Whole-box path: clears the message, beeps and empties the grid, then runs
                    // three checks in order, each of which reselects the text on failure.
                    this.lblMessageBox.Text = "";
                    PlayBeep();
                    this.grdDetail.DataSource = null;
                    this.gvDetail.BestFitColumns();
                    if (!this.CheckBoxCodeIsExists(this.ProBillNo, this.txtBoxCode.Text.Trim()))
                    {
                        this.txtBoxCode.Focus();
                        this.txtBoxCode.SelectAll();
                    }
                    else if (!this.CheckBoxCodeIsUsed(this.ProBillNo, this.txtBoxCode.Text.Trim()))
                    {
                        this.txtBoxCode.Focus();
                        this.txtBoxCode.SelectAll();
                    }
                    else if (!this.CheckBoxCodeIsPersRec(this.ProBillNo, this.txtBoxCode.Text.Trim()))
                    {
                        this.txtBoxCode.Focus();
                        this.txtBoxCode.SelectAll();
                    }
                    else
                    {
                        // Loads the box details into dtMaster and the grid.
                        this.RefreshBoxData(this.ProBillNo, this.txtBoxCode.Text.Trim());
                        //如果没有箱码则提示
                        if (this.dtMaster == null || this.dtMaster.Rows.Count == 0)
                        {
                            // Shown when dtMaster is null or has no rows after the refresh.
                            WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, this.lblBoxCode.Text + "[" + this.txtBoxCode.Text + "]" + HKMsgInfo.GetResString(HKTipInfo.NoRepeatDataTip));
                            this.txtBoxCode.Focus();
                        }
                    }
                }
            }
        }

        //箱码明细
        private void RefreshBoxData(string ProBillNo, string _BoxCode)
        {
            //单号、条码
            DataSet dst = WMS_ScanParam.GetPrintBoxLabelData(this.BillModuleCode, ProBillNo, "", "", _BoxCode, "");
            // The box details come from the second table (index 1); with fewer than two tables
            // nothing is assigned.
            if (dst != null && dst.Tables.Count >= 2)
            {
                this.dtMaster = dst.Tables[1];
                if (dtMaster.Rows.Count > 0)
                {
                    // BoxCode changes only when rows exist, so an empty result keeps the previous
                    // value.
                    BoxCode = _BoxCode;
                    this.grdDetail.DataSource = this.dtMaster.DefaultView;
                    this.gvDetail.BestFitColumns();
                    this.txtBoxCode.Focus();
                    this.txtBoxCode.SelectAll();
                }
                else
                {
                    if (this.dtMaster != null)
                    {
                        // An empty table is still bound, which replaces the earlier rows in the
                        // grid.
                        this.grdDetail.DataSource = this.dtMaster.DefaultView;
                        this.gvDetail.BestFitColumns();
                    }
                    this.txtBoxCode.Focus();
                    this.txtBoxCode.SelectAll();
                }
            }
        }

        /// <summary>
        /// Enter in the lookup checks the text and that the bill exists, then finds its row using
        /// WMS_ScanParam.SF on the text and applies it.
        /// </summary>
        private void gluProjectBillNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.lblMessageBox.Text = "";
                if (this.gluProjectBillNo.Text.Trim() == string.Empty)
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, this.lblProjectNo.Text + HKMsgInfo.GetResString(HKTipInfo.FullValueErrorTip));
                    this.gluProjectBillNo.Focus();
                }
                else if (!CheckProjectBillNoIsExists())
                {
                    return;
                }
                else
                {
                    DataRow[] drBill = (this.gluProjectBillNo.Properties.DataSource as DataView).Table.Select(" BillNo = '" + WMS_ScanParam.SF(this.gluProjectBillNo.Text.Trim()) + "' ");
                    if (drBill.Length > 0)
                    {
                        this.SetProjectBillNo(drBill[0]);
                    }
                    else
                    {
                        // A bill that passes the existence check but is not in the lookup list
                        // clears the box state and ProBillNo.
                        this.ClearValue();
                        this.ProBillNo = "";
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("ProBillNoISNoOperate"));
                    }
                }
            }
        }

        /// <summary>
        /// Applies a bill picked from the dropdown; closes by Cancel, Immediate or ButtonClick are
        /// ignored.
        /// </summary>
        private void gluProjectBillNo_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            this.lblMessageBox.Text = "";
            if (e.CloseMode == DevExpress.XtraEditors.PopupCloseMode.Cancel
             || e.CloseMode == DevExpress.XtraEditors.PopupCloseMode.Immediate
             || e.CloseMode == DevExpress.XtraEditors.PopupCloseMode.ButtonClick) return;

            if (e != null && e.Value != null && e.Value.ToString() != string.Empty)
            {
                DevExpress.XtraEditors.GridLookUpEdit gluProject = sender as DevExpress.XtraEditors.GridLookUpEdit;
                // The key value is mapped to a data index, then to a row handle in the popup view,
                // then to its DataRow.
                int RowIndex = gluProject.Properties.GetIndexByKeyValue(e.Value);
                DataRow rowSelect = gluProject.Properties.View.GetDataRow(gluProject.Properties.View.GetRowHandle(RowIndex));

                if (rowSelect != null)
                {
                    this.SetProjectBillNo(rowSelect);
                }
            }
        }

        /// <summary>
        /// Box state is cleared first because a loaded box belongs to the earlier bill. Caption and
        /// columns are set to the whole-box defaults and then overridden for rules "5" and "6",
        /// which show ModifyDTM and hide the type column.
        /// </summary>
        private void SetProjectBillNo(DataRow dr)
        {
            if (dr != null)
            {
                this.ClearValue();
                this.ProBillNo = dr["BillNo"].ToString();
                this.ProInRule = dr["InRule"].ToString();

                this.txtBoxCode.Focus();
                this.txtBoxCode.SelectAll();

                this.BtnOK.Text = FrmWMS_ScanBase.GetInfo("Delete") + FrmWMS_ScanBase.GetInfo("BoxCode") + "(F12)";
                this.gvcOperateName.Visible = true;
                this.gvcModifyDTM.Visible = false;
                if (ProInRule == "5" || ProInRule == "6")
                {
                    this.gvcModifyDTM.Visible = true;
                    this.gvcOperateName.Visible = false;
                    this.BtnOK.Text = FrmWMS_ScanBase.GetInfo("Delete") + FrmWMS_ScanBase.GetInfo("MaterialCode") + "(F12)";
                }
            }
        }

        /// <summary>
        /// Resets only the box-level state (text, BoxCode, dtMaster, grid); the bill and ProInRule
        /// stay.
        /// </summary>
        private void ClearValue()
        {
            this.txtBoxCode.Text = "";
            this.BoxCode = "";
            this.dtMaster = null;
            this.grdDetail.DataSource = null;
            this.gvDetail.BestFitColumns();
        }

        /// <summary>
        /// Also clears the bill text and ProBillNo; ProInRule keeps its last value until a new bill
        /// is chosen.
        /// </summary>
        protected override void ClearAllData()
        {
            this.ClearValue();
            this.gluProjectBillNo.Text = "";
            this.ProBillNo = "";
            this.gluProjectBillNo.Focus();
        }

        /// <summary>
        /// Returns true when the bill text is not blank; otherwise it shows a message and focuses
        /// the lookup.
        /// </summary>
        private bool CheckTextEmpty()
        {
            if (this.gluProjectBillNo.Text.Trim() == string.Empty)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, this.lblProjectNo.Text + HKMsgInfo.GetResString(HKTipInfo.FullValueErrorTip));
                this.gluProjectBillNo.Focus();
                return false;
            }
            else
            {
                return true;
            }

        }

        /// <summary>
        /// Empty code gives the fill-in message; otherwise a server check using the code, StockID
        /// and ProBillNo decides.
        /// </summary>
        private bool CheckBoxCodeIsExists(string _ProBillNo, string _BoxCode)
        {
            if (_BoxCode != string.Empty)
            {
                if (!WMS_ScanParam.CheckExistsStylDelBoxCode(_BoxCode, this.StockID, this.ProBillNo))
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, FrmWMS_GetRes.GetInfo("WMS_MaterialStyleRecDel1"));
                    return false;
                }
            }
            else
            {
                WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, this.lblBoxCode.Text + HKMsgInfo.GetResString(HKTipInfo.FullValueErrorTip));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Only rejects an empty code; any other code passes.
        /// </summary>
        private bool CheckBoxCodeIsUsed(string _ProBillNo, string _BoxCode)
        {
            if (_BoxCode != string.Empty)
            {
                return true;
            }
            else
            {
                WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, this.lblBoxCode.Text + HKMsgInfo.GetResString(HKTipInfo.FullValueErrorTip));
                return false;
            }
        }

        /// <summary>
        /// Server check that the box belongs to the current personnel for this stock and bill, with
        /// its own message when it does not.
        /// </summary>
        private bool CheckBoxCodeIsPersRec(string _ProBillNo, string _BoxCode)
        {
            if (_BoxCode != string.Empty)
            {
                if (!WMS_ScanParam.CheckStylDelBoxCodeIsPers(_BoxCode, this.StockID, this.ProBillNo, WMS_ScanParam.PersonnelID))
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, FrmWMS_GetRes.GetInfo("WMS_MaterialStyleRecDel10"));
                    return false;
                }
            }
            else
            {
                WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, this.lblBoxCode.Text + HKMsgInfo.GetResString(HKTipInfo.FullValueErrorTip));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks the typed bill text with the "In" argument and focuses the lookup on failure.
        /// </summary>
        private bool CheckProjectBillNoIsExists()
        {
            if (!WMS_ScanParam.CheckProjectBillIsExists(this.gluProjectBillNo.Text.Trim(), this.lblProjectNo.Text.Trim(), "In"))
            {
                this.gluProjectBillNo.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs nothing until a box is loaded, then rechecks the bill and box text. After that it
        /// either deletes the focused row (rules "5" and "6"), refuses a text that differs from the
        /// loaded box, or deletes the whole loaded box.
        /// </summary>
        protected override void BtnOK_Click(object sender, EventArgs e)
        {
            if (this.dtMaster == null)
            {
                return;
            }
            if (this.dtMaster.Rows.Count == 0)
            {
                return;
            }
            if (!this.CheckTextEmpty())
            {
                this.gluProjectBillNo.Focus();
                return;
            }

            if (!this.CheckProjectBillNoIsExists())
            {
                return;
            }

            if (string.IsNullOrEmpty(this.txtBoxCode.Text))
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, this.lblBoxCode.Text + HKMsgInfo.GetResString(HKTipInfo.FullValueErrorTip));
                this.txtBoxCode.Focus();
                this.txtBoxCode.SelectAll();
            }
            else if (ProInRule == "5" || ProInRule == "6")
            {
                // Only a focused data row (handle 0 or more) can be deleted.
                if (this.gvDetail.FocusedRowHandle >= 0)
                {
                    // The grid is bound to dtMaster.DefaultView, and the focused row handle is
                    // resolved through the grid view to get the row to delete.
                    DataRowView dv = this.gvDetail.GetRow(this.gvDetail.FocusedRowHandle) as DataRowView;
                    string _Qty = dv["Qty"].ToString();
                    // The confirm dialog shows that row's quantity through ToIntStr.
                    String showInfo = FrmWMS_GetRes.GetInfo("WMS_MaterialStyleRecDel4") + " : " + ToIntStr(_Qty);
                    FrmWMS_ScanConfirm frmConfirm = new FrmWMS_ScanConfirm(FrmWMS_GetRes.GetInfo("WMS_MaterialStyleRecDel3"), showInfo);
                    FrmWMS_ScanBase.PlayBeep();
                    if (frmConfirm.ShowDialog() == DialogResult.OK)
                    {
                        DeleteMatFromStorer(dv);
                    }
                }
            }
            else if (BoxCode.ToUpper() != this.txtBoxCode.Text.ToUpper())
            {
                // ToUpper makes "box01" equal "BOX01"; this branch runs only when the text differs
                // from the loaded box, and every path in it ends without a delete.
                if (!this.CheckBoxCodeIsExists(this.ProBillNo, this.txtBoxCode.Text.ToUpper()))
                {
                    this.txtBoxCode.Focus();
                    this.txtBoxCode.SelectAll();
                }
                else
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, String.Format(FrmWMS_GetRes.GetInfo("Wms_MaterialShow2"), lblBoxCode.Text.Trim()));
                    this.txtBoxCode.Focus();
                    this.txtBoxCode.SelectAll();
                }
            }
            else
            {
                //确认数据
                if (!this.ConfirmData())
                {
                    return;
                }
                // Sends the loaded BoxCode, not the current text, together with company, bill,
                // personnel and user.
                DataSet returnDst = objExpandBase.ExecEspecialOperate2("WMS_DeleteStyleRecDetail",
                    new string[] { SysParam.Company, ProBillNo, BoxCode, WMS_ScanParam.PersonnelID, SysParam.UserID });
                // Any returned row is treated as a failure: a single column is shown as the
                // server's message, otherwise a generic one. An empty result means success and
                // clears the box.
                if (returnDst != null && returnDst.Tables.Count > 0 &&
                    returnDst.Tables[0].Rows.Count > 0)
                {
                    if (returnDst.Tables[0].Columns.Count == 1)
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk("", returnDst.Tables[0].Rows[0][0].ToString());
                    }
                    else
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk("", FrmWMS_GetRes.GetInfo("WMS_MaterialStyleRecDel5"));
                    }
                }
                else
                {
                    this.ClearValue();
                    this.txtBoxCode.Focus();
                    this.txtBoxCode.SelectAll();
                }
            }
        }

        /// <summary>
        /// Rechecks the bill, then deletes one detail row by its BoxID, Sequence and Qty.
        /// </summary>
        private void DeleteMatFromStorer(DataRowView dv)
        {
            if (!this.CheckProjectBillNoIsExists())
            {
                return;
            }
            String Id = dv["BoxID"].ToString();
            String Sequence = dv["Sequence"].ToString();
            String Qty = dv["Qty"].ToString();

            if (!WMS_ScanParam.Rec_DeleteBoxDetail4Storer(Id, Sequence, Qty))
            {
                // Whether or not the delete succeeded, the box is reloaded by a simulated Enter so
                // the grid matches the server.
                WMS_ScanParam.ShowAndPlayAsterisk("", FrmWMS_ScanBase.GetInfo("WMS_MaterialStyleRecDel5"));
            }
            KeyPressEventArgs evt = new KeyPressEventArgs('\r');
            this.txtBoxCode_KeyPress(null, evt);
        }

        /// <summary>
        /// Needs loaded rows and a BoxCode, sums Qty for the confirm dialog, and returns true only
        /// on OK.
        /// </summary>
        private bool ConfirmData()
        {
            this.lblMessageBox.Text = "";
            if (this.dtMaster == null)
            {
                return false;
            }
            if (this.dtMaster.Rows.Count == 0)
            {
                return false;
            }
            if (string.IsNullOrEmpty(BoxCode))
            {
                return false;
            }
            // Compute returns DBNull when every Qty is null, which becomes an empty string and
            // returns false.
            string _remark = dtMaster.Compute("Sum(Qty)", "").ToString();
            if (string.IsNullOrEmpty(_remark))
            {
                return false;
            }
            decimal _Qty = 0;
            // A sum of zero or less is shown as 0; rows 3 and 2 show 5.
            if (Convert.ToDecimal(_remark) > 0)
            {
                _Qty = Convert.ToDecimal(_remark);
            }
            string showInfo = FrmWMS_GetRes.GetInfo("WMS_MaterialStyleRecDel4") + " : " + _Qty.ToString("#0");
            FrmWMS_ScanConfirm frmConfirm = new FrmWMS_ScanConfirm(FrmWMS_GetRes.GetInfo("WMS_MaterialStyleRecDel3"), showInfo);
            FrmWMS_ScanBase.PlayBeep();
            if (frmConfirm.ShowDialog() == DialogResult.OK)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// The base handler runs first. F2 focuses the box field, F4 the bill lookup, and F12 calls
        /// BtnOK_Click with null event args, which that method does not read.
        /// </summary>
        protected override void Form_KeyDown(object sender, KeyEventArgs e)
        {
            base.Form_KeyDown(sender, e);
            switch (e.KeyCode)
            {
                case Keys.F2:
                    this.txtBoxCode.Focus();
                    this.txtBoxCode.SelectAll();
                    break;
                case Keys.F4:
                    this.gluProjectBillNo.Focus();
                    break;
                case Keys.F12:
                    this.BtnOK_Click(this.BtnOK, null);
                    break;
            }
        }

        /// <summary>
        /// Restores IsSendWmsTabKey when focus leaves the grid.
        /// </summary>
        private void grdDetail_Leave(object sender, EventArgs e)
        {
            this.IsSendWmsTabKey = true;
        }

        /// <summary>
        /// Clears IsSendWmsTabKey while the grid has focus.
        /// </summary>
        private void grdDetail_Enter(object sender, EventArgs e)
        {
            this.IsSendWmsTabKey = false;
        }

        /// <summary>
        /// Disposes the components container, then lets the base form dispose the rest.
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
        /// Builds and lays out this form's controls; pnlTop, pnlMaster, pnlStatus, pnlBottom, the
        /// buttons and lblMessageBox come from FrmWMS_ScanBase and are only resized and restyled
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            this.gluProjectBillNo = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lblProjectNo = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.lblBoxCode = new DevExpress.XtraEditors.LabelControl();
            this.txtBoxCode = new DevExpress.XtraEditors.TextEdit();
            this.panel1 = new System.Windows.Forms.Panel();
            this.grdDetail = new DevExpress.XtraGrid.GridControl();
            this.gvDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gvcMaterialID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcMaterialCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcMaterialShortName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSizeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcOperateName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcModifyDTM = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).BeginInit();
            this.pnlTop.SuspendLayout();
            this.pnlMaster.SuspendLayout();
            this.pnlStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).BeginInit();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gluProjectBillNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBoxCode.Properties)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Size = new System.Drawing.Size(627, 45);
            this.pnlTop.TabIndex = 0;
            // 
            // lblCaption
            // 
            this.lblCaption.Appearance.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Appearance.Options.UseFont = true;
            this.lblCaption.Size = new System.Drawing.Size(126, 28);
            this.lblCaption.Text = "收货箱号删除";
            // 
            // pnlMaster
            // 
            this.pnlMaster.Controls.Add(this.grdDetail);
            this.pnlMaster.Controls.Add(this.panel1);
            this.pnlMaster.Size = new System.Drawing.Size(627, 260);
            this.pnlMaster.TabIndex = 2;
            this.pnlMaster.TabStop = false;
            // 
            // pnlStatus
            // 
            this.pnlStatus.Appearance.BackColor = System.Drawing.Color.RoyalBlue;
            this.pnlStatus.Appearance.Options.UseBackColor = true;
            this.pnlStatus.Location = new System.Drawing.Point(0, 350);
            this.pnlStatus.Size = new System.Drawing.Size(627, 23);
            this.pnlStatus.TabIndex = 4;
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
            this.BtnOK.Location = new System.Drawing.Point(286, 9);
            this.BtnOK.Size = new System.Drawing.Size(173, 30);
            this.BtnOK.Text = "删除(F12)";
            // 
            // pnlBottom
            // 
            this.pnlBottom.Location = new System.Drawing.Point(0, 305);
            this.pnlBottom.Size = new System.Drawing.Size(627, 45);
            this.pnlBottom.TabIndex = 3;
            this.pnlBottom.Controls.SetChildIndex(this.BtnOK, 0);
            this.pnlBottom.Controls.SetChildIndex(this.BtnExit, 0);
            // 
            // BtnExit
            // 
            this.BtnExit.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnExit.Appearance.Options.UseFont = true;
            this.BtnExit.Location = new System.Drawing.Point(500, 9);
            this.BtnExit.Text = "取消(Esc)";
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
            // 
            // gluProjectBillNo
            // 
            this.gluProjectBillNo.Location = new System.Drawing.Point(148, 4);
            this.gluProjectBillNo.Name = "gluProjectBillNo";
            this.gluProjectBillNo.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gluProjectBillNo.Properties.Appearance.Options.UseFont = true;
            this.gluProjectBillNo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gluProjectBillNo.Properties.NullText = "";
            this.gluProjectBillNo.Properties.View = this.gridLookUpEdit1View;
            this.gluProjectBillNo.Size = new System.Drawing.Size(335, 32);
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
            this.labelControl1.Location = new System.Drawing.Point(107, 8);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(33, 25);
            this.labelControl1.TabIndex = 8;
            this.labelControl1.Text = "(F4)";
            // 
            // lblProjectNo
            // 
            this.lblProjectNo.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblProjectNo.Appearance.Options.UseFont = true;
            this.lblProjectNo.Location = new System.Drawing.Point(20, 8);
            this.lblProjectNo.Name = "lblProjectNo";
            this.lblProjectNo.Size = new System.Drawing.Size(57, 25);
            this.lblProjectNo.TabIndex = 7;
            this.lblProjectNo.Text = "波次号";
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl6.Appearance.Options.UseFont = true;
            this.labelControl6.Location = new System.Drawing.Point(107, 44);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(33, 25);
            this.labelControl6.TabIndex = 28;
            this.labelControl6.Text = "(F2)";
            // 
            // lblBoxCode
            // 
            this.lblBoxCode.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBoxCode.Appearance.Options.UseFont = true;
            this.lblBoxCode.Location = new System.Drawing.Point(20, 44);
            this.lblBoxCode.Name = "lblBoxCode";
            this.lblBoxCode.Size = new System.Drawing.Size(76, 25);
            this.lblBoxCode.TabIndex = 26;
            this.lblBoxCode.Text = "箱号条码";
            // 
            // txtBoxCode
            // 
            this.txtBoxCode.EditValue = "";
            this.txtBoxCode.Location = new System.Drawing.Point(148, 40);
            this.txtBoxCode.Name = "txtBoxCode";
            this.txtBoxCode.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtBoxCode.Properties.Appearance.Options.UseFont = true;
            this.txtBoxCode.Size = new System.Drawing.Size(335, 32);
            this.txtBoxCode.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.labelControl1);
            this.panel1.Controls.Add(this.lblProjectNo);
            this.panel1.Controls.Add(this.gluProjectBillNo);
            this.panel1.Controls.Add(this.txtBoxCode);
            this.panel1.Controls.Add(this.lblBoxCode);
            this.panel1.Controls.Add(this.labelControl6);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(627, 77);
            this.panel1.TabIndex = 0;
            // 
            // grdDetail
            // 
            this.grdDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDetail.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.grdDetail.Location = new System.Drawing.Point(0, 77);
            this.grdDetail.MainView = this.gvDetail;
            this.grdDetail.Name = "grdDetail";
            this.grdDetail.Size = new System.Drawing.Size(627, 183);
            this.grdDetail.TabIndex = 1;
            this.grdDetail.TabStop = false;
            this.grdDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDetail});
            // 
            // gvDetail
            // 
            this.gvDetail.Appearance.HeaderPanel.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvDetail.Appearance.HeaderPanel.Options.UseFont = true;
            this.gvDetail.Appearance.Row.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gvDetail.Appearance.Row.Options.UseFont = true;
            this.gvDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gvcMaterialID,
            this.gvcMaterialCode,
            this.gvcMaterialShortName,
            this.gvcSizeName,
            this.gvcQty,
            this.gvcOperateName,
            this.gvcModifyDTM,
            this.gridColumn1,
            this.gridColumn2});
            this.gvDetail.GridControl = this.grdDetail;
            this.gvDetail.Name = "gvDetail";
            this.gvDetail.OptionsView.ColumnAutoWidth = false;
            this.gvDetail.OptionsView.ShowGroupPanel = false;
            // 
            // gvcMaterialID
            // 
            this.gvcMaterialID.Caption = "货号ID";
            this.gvcMaterialID.FieldName = "MaterialID";
            this.gvcMaterialID.Name = "gvcMaterialID";
            this.gvcMaterialID.Visible = true;
            this.gvcMaterialID.VisibleIndex = 0;
            // 
            // gvcMaterialCode
            // 
            this.gvcMaterialCode.Caption = "货号";
            this.gvcMaterialCode.FieldName = "MaterialCode";
            this.gvcMaterialCode.Name = "gvcMaterialCode";
            this.gvcMaterialCode.Visible = true;
            this.gvcMaterialCode.VisibleIndex = 1;
            // 
            // gvcMaterialShortName
            // 
            this.gvcMaterialShortName.Caption = "货品名称";
            this.gvcMaterialShortName.FieldName = "MaterialShortName";
            this.gvcMaterialShortName.Name = "gvcMaterialShortName";
            this.gvcMaterialShortName.Visible = true;
            this.gvcMaterialShortName.VisibleIndex = 2;
            this.gvcMaterialShortName.Width = 88;
            // 
            // gvcSizeName
            // 
            this.gvcSizeName.Caption = "尺码";
            this.gvcSizeName.FieldName = "SizeName";
            this.gvcSizeName.Name = "gvcSizeName";
            this.gvcSizeName.Visible = true;
            this.gvcSizeName.VisibleIndex = 3;
            // 
            // gvcQty
            // 
            this.gvcQty.Caption = "数量";
            this.gvcQty.FieldName = "Qty";
            this.gvcQty.Name = "gvcQty";
            this.gvcQty.Visible = true;
            this.gvcQty.VisibleIndex = 4;
            // 
            // gvcOperateName
            // 
            this.gvcOperateName.Caption = "类型";
            this.gvcOperateName.FieldName = "OperateNode";
            this.gvcOperateName.Name = "gvcOperateName";
            this.gvcOperateName.Visible = true;
            this.gvcOperateName.VisibleIndex = 5;
            // 
            // gvcModifyDTM
            // 
            this.gvcModifyDTM.Caption = "时间";
            this.gvcModifyDTM.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            this.gvcModifyDTM.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gvcModifyDTM.FieldName = "ModifyDTM";
            this.gvcModifyDTM.Name = "gvcModifyDTM";
            this.gvcModifyDTM.Visible = true;
            this.gvcModifyDTM.VisibleIndex = 6;
            this.gvcModifyDTM.Width = 120;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "gridColumn1";
            this.gridColumn1.FieldName = "Sequence";
            this.gridColumn1.Name = "gridColumn1";
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "gridColumn2";
            this.gridColumn2.FieldName = "BoxID";
            this.gridColumn2.Name = "gridColumn2";
            // 
            // FrmWMS_MaterialStyleRecDel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(627, 373);
            this.Name = "FrmWMS_MaterialStyleRecDel";
            this.Text = "收货箱号删除";
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnlMaster.ResumeLayout(false);
            this.pnlStatus.ResumeLayout(false);
            this.pnlStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gluProjectBillNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBoxCode.Properties)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
