/*
 * Drives a scan-based load-to-vehicle handover. The operator picks a wave number, then a source
 * bill within that wave, which loads that bill's boxes into dtMaster and the detail grid. Driver,
 * plate and delivery-person entries are copied onto every row of dtMaster, and each scanned box
 * code is checked locally and against the backend before its IsOut flag is set to 1. On confirm
 * (button or F12), CheckData re-reads the bill, validates the flagged rows and asks for
 * confirmation; SaveBill writes one header plus one detail row per loaded box, the source bill
 * status is updated and, when parameter H0036 is "1", an outbound bill is built. ProBillNo,
 * SourceBillNo and SourceBillTypeID are the shared state each step reads, and choosing a wave
 * clears the source bill, so the wave must come first.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using CommonCls;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using FacBill;
using FacBillExpand;
using FacPUB;


namespace FrmWMS.MaterialScan
{
    public partial class FrmWMS_MaterialLoadCardTran_old : FrmWMS_ScanBase
    {
        #region "属性设置"

        //FacBill对象
        private Fac_Bill_2Table objBill = null;

        //扩展的类接口对象
        private FacBillExpand.FacExpandBase objExpandBaseWcf = null;

        //扩展的类接口对象
        private FacExpandBase objExpandBase = null;

        //初始化数据标志
        private bool isInit = true;

        //标记单据所在模块ID
        private string billModuleCode = "WMS_LoadCarTran";

        //主表数据集
        private DataTable dtMaster = null;

        //波次号
        private string ProBillNo = string.Empty;

        //来源单号
        private string SourceBillNo = string.Empty;

        //来源单据类型
        private string SourceBillTypeID = string.Empty;

        //返回箱码信息
        private string ReturnBoxID = string.Empty;

        #endregion

        #region "构造函数"

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmWMS_MaterialLoadCardTran_old()
        {

            InitializeComponent();
            // The expand object must exist before InitControl runs, because InitControl calls
            // GetMaterialCardTranData, which queries through objExpandBase.
            objExpandBase = new FacExpandBase("Wms_ScanPublic", "Wms_ScanPublic", "LgcWMS");
            objBill = new Fac_Bill_2Table(billModuleCode);
            // The callback is only attached when the bill factory left PostBillCheck empty. Once
            // attached, SetSaveCheckResult receives the check DataSet and sets the state value the
            // bill object reads.
            if (objBill.PostBillCheck == null)
            {
                objBill.PostBillCheck = new Fac_Bill_Base.PostBillCheckData(SetSaveCheckResult);
            }
            // InitControl binds both lookups and an initial detail table. InitLanguage then
            // overwrites the form caption, title label and confirm button text with resource
            // strings, replacing the designer texts.
            InitControl();
            InitLanguage();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmWMS_MaterialLoadCardTran_old(string _ProjectBillNo, string _SourceBillNo, string _SourceBillTypeID)
        {
            // Same setup as the parameterless constructor, followed by preselection of a wave and
            // source bill passed in by the caller.
            InitializeComponent();
            objExpandBase = new FacExpandBase("Wms_ScanPublic", "Wms_ScanPublic", "LgcWMS");
            objBill = new Fac_Bill_2Table(billModuleCode);
            if (objBill.PostBillCheck == null)
            {
                objBill.PostBillCheck = new Fac_Bill_Base.PostBillCheckData(SetSaveCheckResult);
            }
            InitControl();
            InitLanguage();
            // This call must come after InitControl, because it reads the DataView that
            // InitControl bound as the data source of gluProjectBillNo.
            InitProjectBillNo(_ProjectBillNo, _SourceBillNo, _SourceBillTypeID);
        }

        /// <summary>
        /// 初始化波次号
        /// </summary>
        /// <param name="_ProjectBillNo">波次号</param>
        /// <param name="_SourceBillNo">来源单号</param>
        /// <param name="_SourceBillTypeID">来源单据类型</param>
        private void InitProjectBillNo(string _ProjectBillNo, string _SourceBillNo, string _SourceBillTypeID)
        {
            // IsShowWmsDialog is set to "0" on entry and becomes "1" only when the method runs to
            // its end. Each early return leaves it at "0", and the check after SetSourceBillNo
            // returns early if the value already reads "2".
            IsShowWmsDialog = "0";
            // The cast assumes the lookup source is a DataView, as bound in InitControl. The
            // underlying table is searched rather than the view itself.
            DataTable dtProjectData = (gluProjectBillNo.Properties.DataSource as DataView).Table;
            if (dtProjectData != null && dtProjectData.Rows.Count > 0)
            {
                // If several rows match, only the first one is used.
                DataRow[] drPro = dtProjectData.Select(" BillNo = '" + _ProjectBillNo + "' ");
                if (drPro.Length > 0)
                {
                    gluProjectBillNo.Text = _ProjectBillNo;
                    // SetProjectBillNo rebinds gluSourceBillNo to this wave's source bills. The
                    // table read on the next line is therefore the wave-filtered list, not the
                    // unfiltered list from InitControl.
                    SetProjectBillNo(drPro[0]);
                    //设置来源单号
                    dtProjectData = (gluSourceBillNo.Properties.DataSource as DataView).Table;
                    if (dtProjectData != null && dtProjectData.Rows.Count > 0)
                    {
                        // If the requested source bill is not in the wave's list, nothing is
                        // selected. The method still falls through to the end and sets
                        // IsShowWmsDialog to "1".
                        drPro = dtProjectData.Select(" SourceBillNo = '" + _SourceBillNo + "' ");
                        if (drPro.Length > 0)
                        {
                            gluSourceBillNo.Text = _SourceBillNo;
                            SetSourceBillNo(drPro[0]);
                        }
                    }
                    else
                    {
                        // An empty source list for the wave shows the message with an empty label
                        // target and stops, leaving IsShowWmsDialog at "0".
                        WMS_ScanParam.ShowAndPlayAsterisk("", FrmWMS_GetRes.GetInfo("ProSourceNoISNoOperate"));
                        return;

                    }

                    if (IsShowWmsDialog == "2")
                    {
                        return;
                    }
                }
                else
                {
                    // The wave list has rows, but none matches the requested wave number.
                    WMS_ScanParam.ShowAndPlayAsterisk("", FrmWMS_GetRes.GetInfo("ProBillNoISNoOperate"));
                    return;
                }
            }
            else
            {
                // The wave list is missing or empty, so no wave can be preselected.
                WMS_ScanParam.ShowAndPlayAsterisk("", FrmWMS_GetRes.GetInfo("ProBillNoISNoOperate"));
                return;
            }

            IsShowWmsDialog = "1";

        }
        #endregion

        #region "初始化窗体控件"
        /// <summary>
        /// 加载窗体前初始化界面控件
        /// </summary>
        protected override void InitControl()
        {
            //初始化界面控件
            lblVendCustName.Text = "";
            //根据当前电脑屏幕分辨率来设置窗体是否铺满全屏
            if (Screen.PrimaryScreen.Bounds.Height < 768)
            {
                // Screens shorter than 768 pixels get a maximized form. Otherwise the designer
                // layout with a 792 by 549 client area is kept.
                this.WindowState = FormWindowState.Maximized;
            }
            else
            {
                WindowState = FormWindowState.Normal;
            }

            //设置明细表格属性
            IsSendWmsTabKey = true;

            // Default grid options are applied first, so the Qty format, check editor and footer
            // summary set below are layered on top of them.
            FrmWMS_Base.SetDefaultGridViewOption(gvDetail);
            gvcQty.DisplayFormat.FormatType = FormatType.Numeric;
            // The n0 format shows whole numbers with group separators; for example, 1234 is
            // displayed as 1,234.
            gvcQty.DisplayFormat.FormatString = "{0:n0}";

            //显示波次号
            DataTable dtSearchData = WMS_ScanParam.GetProjectBill(billModuleCode, WMS_ScanParam.PersonnelID);
            // Waves are loaded for this module and the current personnel ID and bound through
            // FrmPublic.SetLookUpEdit with BillNo as the key column. The Enter and CloseUp
            // handlers below react to picks made in this lookup.
            FrmPublic.SetLookUpEdit(dtSearchData, "", gluProjectBillNo, "BillNo", "BillNo", "BillNo", false, lblProjectNo.Text, "100");
            gluProjectBillNo.CloseUp += gluProjectBillNo_CloseUp;
            gluProjectBillNo.KeyDown += gluProjectBillNo_KeyDown;

            //显示来源单号
            dtSearchData = WMS_ScanParam.GetProjectSourceBill(billModuleCode, "", "");
            // The popup width matches the editor. This first source list is requested with an
            // empty wave and an empty person, and SetProjectBillNo replaces it once a wave is
            // chosen.
            gluSourceBillNo.Properties.PopupFormSize = new Size(gluSourceBillNo.Size.Width, 0);
            // The source bill, partner name and bill type columns are listed, with SourceBillNo as
            // the key. That key is what the Enter handler and InitProjectBillNo search for in the
            // bound table.
            FrmPublic.SetLookUpEdit(dtSearchData, "", gluSourceBillNo, "SourceBillNo;VendCustName;BillTypeName", "SourceBillNo", "SourceBillNo", false, FrmWMS_GetRes.GetInfo("WMS_MaterialPick16"), "120;100;80");
            // Auto width is turned off so BestFitColumns can size each column to its content
            // instead of squeezing the columns into the popup width.
            gluSourceBillNo.Properties.View.OptionsView.ColumnAutoWidth = false;
            gluSourceBillNo.Properties.View.BestFitColumns();
            gluSourceBillNo.KeyDown += gluSourceBillNo_KeyDown;
            gluSourceBillNo.CloseUp += gluSourceBillNo_CloseUp;
            // Sorting is turned off on both lookup grids.
            gluSourceBillNo.Properties.View.OptionsCustomization.AllowSort = false;
            gluProjectBillNo.Properties.View.OptionsCustomization.AllowSort = false;

            //显示列表数据
            dtMaster = GetMaterialCardTranData("", "", "");
            // Empty keys give the grid a starting table. When the backend returns no table, the
            // fallback in GetMaterialCardTranData still supplies the BoxCode, Qty, IsOut and
            // transport columns.
            grdDetail.DataSource = dtMaster.DefaultView;
            gvDetail.BestFitColumns();

            // Each text box acts on Enter, and focus moves in the order driver, plate, delivery
            // person, then box code.
            txtDriver.KeyPress += txtDriver_KeyPress;
            txtCarCode.KeyPress += txtCarCode_KeyPress;
            txtTransPers.KeyPress += txtTransPers_KeyPress;
            txtBoxCode.KeyPress += txtBoxCode_KeyPress;
            //是否出库列加入选择框控件
            if (gvDetail.Columns["IsOut"] != null)
            {
                // IsOut is held as 0 or 1, so the check editor maps checked to 1 and unchecked to
                // 0. The "IsOut = 1" and "IsOut = 0" filters used throughout this form depend on
                // these integer values.
                RepositoryItemCheckEdit repositoryItemCheckEdit = new RepositoryItemCheckEdit();
                //重置勾选和不勾选的值
                repositoryItemCheckEdit.ValueUnchecked = 0;
                repositoryItemCheckEdit.ValueChecked = 1;
                gvDetail.Columns["IsOut"].ColumnEdit = repositoryItemCheckEdit;
            }
            if (gvDetail.Columns["Qty"] != null)
            {
                // The footer shows the sum of Qty over all rows, loaded or not, in the same n0
                // format.
                gvDetail.Columns["Qty"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                gvDetail.Columns["Qty"].SummaryItem.DisplayFormat = "{0:n0}";
            }
            // Entering the grid sets IsSendWmsTabKey to false, and leaving it sets the value back
            // to true, which is the value InitControl starts with.
            grdDetail.Enter += grdDetail_Enter;
            grdDetail.Leave += grdDetail_Leave;
        }

        /// <summary>
        /// 加载窗体前初始化窗体默认显示语言
        /// </summary>
        protected override void InitLanguage()
        {
            // The same resource key is used for both the window title and the caption label.
            Text = FrmWMS_GetRes.GetInfo("WMS_LoadCarTran");
            lblCaption.Text = FrmWMS_GetRes.GetInfo("WMS_LoadCarTran");
            BtnOK.Text = FrmWMS_GetRes.GetInfo("WMS_LoadCarTran1") + "(F12)";
        }

        #endregion

        #region "窗体事件"
        /// <summary>
        /// 窗体加载时读取窗体默认的初始化属性 
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // Runs after the base load, so the status line reflects whatever dtMaster already
            // holds, including a bill preselected by the three-argument constructor.
            base.OnLoad(e);

            //加载状态栏信息
            SetStatusText();
        }

        /// <summary>
        /// 窗体打开显示前事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnShown(EventArgs e)
        {
            // Focus goes to the first step that is still missing: the wave, then the source bill
            // text, then the driver.
            base.OnShown(e);

            //默认光标定义在工作单位
            if (string.IsNullOrEmpty(ProBillNo))
            {
                gluProjectBillNo.Focus();
            }
            else
            {
                if (string.IsNullOrEmpty(gluSourceBillNo.Text))
                {
                    gluSourceBillNo.Focus();
                }
                else
                {
                    txtDriver.Focus();
                }
            }
        }

        /// <summary>
        /// 加载状态栏显示信息
        /// </summary>
        protected override void SetStatusText()
        {
            // BillMsg stays empty when there are no detail rows, so the status line then ends with
            // an empty segment after the last separator.
            string BillMsg = string.Empty;
            if (dtMaster != null && dtMaster.Rows.Count > 0)
            {
                // The three format arguments are total rows, rows with IsOut = 1 and the
                // remainder. For example, 12 boxes with 5 loaded give 12, 5 and 7.
                DataRow[] drS = dtMaster.Select(" IsOut = 1 ");
                BillMsg = string.Format(FrmWMS_GetRes.GetInfo("WMS_LoadCarTran6"), dtMaster.Rows.Count.ToString(), drS.Length.ToString(), (dtMaster.Rows.Count - drS.Length).ToString());
            }

            lblStatus.Text = string.Format(FrmWMS_GetRes.GetInfo("StatusListCaption"), WMS_ScanParam.StockName, WMS_ScanParam.PersonnelName) + " | Alt + C :" + FrmWMS_GetRes.GetInfo("WMS_MaterialRec17") + " | " + BillMsg;
            //自动换行
            Label lbl = new Label();
            lbl.Font = lblStatus.Font;
            lbl.Text = lblStatus.Text;
            lbl.Visible = false;
            pnlBottom.Controls.Add(lbl);
            lbl.AutoSize = true;
            // Text wider than 780 pixels switches the status panel to 40 pixels high with a
            // 35-pixel label so the text can take two lines. Otherwise the panel uses the designer
            // heights of 23 and 17.
            if (lbl.Size.Width > 780)
            {
                //现在版本更改lblStatus为两行固定大小
                pnlStatus.Size = new Size(780, 40);
                lblStatus.Size = new Size(pnlStatus.Size.Width - 15, 35);
            }
            else
            {
                pnlStatus.Size = new Size(780, 23);
                lblStatus.Size = new Size(pnlStatus.Size.Width - 15, 17);
            }
            pnlBottom.Controls.Remove(lbl);
            lbl.Dispose();
            lbl = null;
        }

        #region "波次号"
        /// <summary>
        /// 波次号回车
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gluProjectBillNo_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the Enter key is handled; picks made with the mouse go through
            // gluProjectBillNo_CloseUp instead.
            if (e.KeyCode == Keys.Enter)
            {
                lblMessageBox.Text = "";
                if (gluProjectBillNo.Text.Trim() == string.Empty)
                {
                    // An empty wave shows the field label followed by the empty-content message.
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblProjectNo.Text + HKMsgInfo.GetResString(HKTipInfo.EmptyContent));
                    gluProjectBillNo.Focus();
                    return;
                }
                //关闭后标记波次号是否存在
                if (!CheckProjectBillNoIsExists() || gluProjectBillNo.Text.Trim() == ProBillNo) return;
                // The text passes through WMS_ScanParam.SF before it is placed into the filter
                // expression.
                DataRow[] drBill = (gluProjectBillNo.Properties.DataSource as DataView).Table.Select(" BillNo = '" + WMS_ScanParam.SF(gluProjectBillNo.Text.Trim()) + "' ");
                if (drBill.Length > 0)
                {
                    lblVendCustName.Text = "";
                    SetProjectBillNo(drBill[0]);
                }
                else
                {
                    // A wave that passes the backend check but is missing from the local list
                    // clears everything, including ProBillNo.
                    ClearAllData();
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("ProBillNoISNoOperate"));
                }
            }
        }

        /// <summary>
        /// 波次号关闭后事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gluProjectBillNo_CloseUp(object sender, CloseUpEventArgs e)
        {
            // The labels are cleared before the close mode is checked, so even a cancelled popup
            // blanks the partner name.
            lblVendCustName.Text = "";
            lblMessageBox.Text = "";
            //查询关闭
            if (e.CloseMode == PopupCloseMode.Cancel || e.CloseMode == PopupCloseMode.Immediate || e.CloseMode == PopupCloseMode.ButtonClick) return;

            // Cancel, Immediate and ButtonClick closes have already returned, so only a committed
            // pick gets here. The key value is mapped to its index in the data source and then to
            // a view row handle to fetch the DataRow.
            if (e != null && e.Value != null && e.Value.ToString() != string.Empty)
            {
                GridLookUpEdit glu = sender as GridLookUpEdit;
                int iIndex = glu.Properties.GetIndexByKeyValue(e.Value);
                DataRow dr = glu.Properties.View.GetDataRow(glu.Properties.View.GetRowHandle(iIndex));
                if (dr != null)
                {
                    // Unlike the Enter path, there is no comparison with ProBillNo here, so
                    // picking the current wave again still resets the source bill, transport
                    // fields and grid.
                    SetProjectBillNo(dr);
                }
            }
        }

        /// <summary>
        /// 设置波次号参数
        /// </summary>
        /// <param name="dr">波次数据行</param>
        private void SetProjectBillNo(DataRow dr)
        {
            if (dr != null)
            {
                // Changing the wave invalidates the current source bill. Its text, the driver,
                // plate and delivery person, SourceBillNo and SourceBillTypeID are all reset;
                // txtBoxCode is not cleared.
                ProBillNo = dr["BillNo"].ToString();

                //设置文本框值
                gluSourceBillNo.Text = "";
                txtTransPers.Text = "";
                txtCarCode.Text = "";
                txtDriver.Text = "";
                SourceBillNo = "";
                SourceBillTypeID = "";

                //加载来源单号数据
                DataTable dtSourceBill = WMS_ScanParam.GetProjectSourceBill(billModuleCode, ProBillNo, WMS_ScanParam.PersonnelID);
                // The source lookup is rebound to this wave's bills for the current person.
                gluSourceBillNo.Properties.DataSource = dtSourceBill.DefaultView;
                gluSourceBillNo.Properties.View.BestFitColumns();
                // The grid is unbound while dtMaster keeps its previous rows. With
                // gvDetail.RowCount at 0, UpDataOutTransPers and UpDataOutFlag return false until
                // a source bill reloads the grid.
                grdDetail.DataSource = null;
                gvDetail.BestFitColumns();
                gluSourceBillNo.Focus();
            }
        }

        #endregion

        #region "来源单号"
        /// <summary>
        /// 来源单号回车
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gluSourceBillNo_KeyDown(object sender, KeyEventArgs e)
        {
            // As with the wave, only Enter is handled; picks from the popup go through
            // gluSourceBillNo_CloseUp.
            if (e.KeyCode == Keys.Enter)
            {
                lblMessageBox.Text = "";
                // An empty entry shows the field label followed by the empty-content message and
                // keeps focus on the lookup.
                if (gluSourceBillNo.Text.Trim() == string.Empty)
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblSourceBillNo.Text.Trim() + HKMsgInfo.GetResString(HKTipInfo.EmptyContent));
                    gluSourceBillNo.Focus();
                    return;
                }
                else if (gluSourceBillNo.Text.Trim() != SourceBillNo)
                {
                    // A lookup runs only when the text differs from SourceBillNo. Entering the
                    // current bill again just moves focus to the driver box.
                    DataRow[] drSource = (gluSourceBillNo.Properties.DataSource as DataView).Table.Select(" SourceBillNo = '" + WMS_ScanParam.SF(gluSourceBillNo.Text.Trim()) + "' ");
                    if (drSource.Length > 0)
                    {
                        SetSourceBillNo(drSource[0]);
                    }
                    else
                    {
                        // An unknown source bill clears the entry fields and reloads dtMaster from
                        // the empty-key query.
                        ClearTextValue();
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("ProSourceNoISNoOperate"));
                        gluSourceBillNo.Focus();
                    }
                }
                else
                    txtDriver.Focus();
            }
        }

        /// <summary>
        /// 来源单号关闭后事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gluSourceBillNo_CloseUp(object sender, CloseUpEventArgs e)
        {
            // Clearing happens before the close-mode check, so a cancelled popup also removes the
            // previous message.
            lblMessageBox.Text = "";
            //查询关闭
            if (e.CloseMode == PopupCloseMode.Cancel || e.CloseMode == PopupCloseMode.Immediate || e.CloseMode == PopupCloseMode.ButtonClick) return;

            // Only committed picks with a non-empty key are resolved to a row.
            if (e != null && e.Value != null && e.Value.ToString() != string.Empty)
            {
                GridLookUpEdit glu = sender as GridLookUpEdit;
                int iIndex = glu.Properties.GetIndexByKeyValue(e.Value);
                DataRow dr = glu.Properties.View.GetDataRow(glu.Properties.View.GetRowHandle(iIndex));
                if (dr != null)
                {
                    // SetSourceBillNo empties SourceBillNo when the backend check fails. Blanking
                    // e.Value then keeps the rejected bill from staying in the editor.
                    SetSourceBillNo(dr);
                    if (string.IsNullOrEmpty(SourceBillNo))
                    {
                        e.Value = string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// 设置来源单号参数
        /// </summary>
        /// <param name="dr">来源单行</param>
        private void SetSourceBillNo(DataRow dr)
        {
            if (dr != null)
            {
                // The type ID and partner name come from the same lookup row. The name is shown
                // only after the backend check passes.
                SourceBillNo = dr["SourceBillNo"].ToString();
                SourceBillTypeID = dr["SourceBillTypeID"].ToString();
                gluSourceBillNo.Text = SourceBillNo;
                string VendCustName = dr["VendCustName"].ToString();
                //设置单位显示
                lblVendCustName.Text = "";
                //标记是否存在
                if (!WMS_ScanParam.CheckMaterialCardTranSourceBillNo(ProBillNo, SourceBillNo, SourceBillTypeID))
                {
                    // On rejection, all source bill state is reset and the grid is unbound, while
                    // ProBillNo and the transport text boxes are left as they are.
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("WMS_LoadCarTran5"));
                    gluSourceBillNo.Text = "";
                    SourceBillNo = "";
                    SourceBillTypeID = "";
                    grdDetail.DataSource = null;
                    gvDetail.BestFitColumns();
                    gluSourceBillNo.Focus();
                    return;
                }
                else
                {
                    // Shows the partner name with a localized prefix.
                    lblVendCustName.Text = FrmWMS_GetRes.GetInfo("vendCustname") + ": " + VendCustName;
                    //显示数据到表格
                    dtMaster = GetMaterialCardTranData(ProBillNo, SourceBillNo, SourceBillTypeID);
                    // dtMaster now holds this bill's boxes. The grid binds to its DefaultView,
                    // which LocateBoxCode walks to turn a box code into a row index.
                    grdDetail.DataSource = dtMaster.DefaultView;
                    gvDetail.BestFitColumns();
                    txtDriver.Focus();
                    // Refreshes the total, loaded and remaining counts on the status line.
                    SetStatusText();
                }
            }
        }

        #endregion

        #region "司机、车牌号、送货人及箱码"
        /// <summary>
        /// 车牌号回车
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtCarCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter arrives in KeyPress as the carriage-return character.
            if (e.KeyChar == '\r')
            {
                lblMessageBox.Text = "";
                // An empty plate shows the field label followed by the empty-content message and
                // keeps focus on the plate box.
                if (string.IsNullOrEmpty(txtCarCode.Text.Trim()))
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblCarCode.Text + HKMsgInfo.GetResString(HKTipInfo.EmptyContent));
                    txtCarCode.Focus();
                    return;
                }
                else
                {
                    //检查出库数据
                    if (!UpDataOutTransPers())
                    {
                        // The box is focused and selected when no detail rows exist. The lines
                        // after this block still run on both outcomes, so focus moves on and the
                        // beep plays.
                        this.txtCarCode.Focus();
                        this.txtCarCode.SelectAll();
                    }

                    // The next step after the plate is the delivery person.
                    txtTransPers.Focus();
                    FrmWMS_ScanBase.PlayBeep();
                }
            }
        }

        /// <summary>
        /// 司机回车
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtDriver_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same pattern as the plate handler, but for the driver box.
            if (e.KeyChar == '\r')
            {
                lblMessageBox.Text = "";
                // An empty driver shows the field label followed by the empty-content message and
                // keeps focus on the driver box.
                if (string.IsNullOrEmpty(txtDriver.Text.Trim()))
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblDriver.Text + HKMsgInfo.GetResString(HKTipInfo.EmptyContent));
                    txtDriver.Focus();
                    return;
                }
                else
                {
                    //检查出库数据
                    if (!UpDataOutTransPers())
                    {
                        this.txtDriver.Focus();
                        this.txtDriver.SelectAll();
                    }

                    // The next step after the driver is the plate.
                    txtCarCode.Focus();
                    FrmWMS_ScanBase.PlayBeep();
                }
            }
        }

        /// <summary>
        /// 更改出库数据的司机、车牌号、送货人
        /// </summary>
        /// <returns></returns>
        private bool UpDataOutTransPers()
        {
            // RowCount is checked first, so an unbound grid returns false even while dtMaster
            // still has rows.
            if (gvDetail.RowCount == 0)
            {
                return false;
            }

            if (dtMaster == null)
            {
                return false;
            }

            if (dtMaster.Rows.Count == 0)
            {
                return false;
            }

            // All three text boxes are written to every row, not only the field just entered. The
            // rows therefore always match all three boxes, and an empty box overwrites an earlier
            // value with an empty string.
            foreach (DataRow dr in dtMaster.Rows)
            {
                dr["CarCode"] = txtCarCode.Text.Trim();
                dr["Driver"] = txtDriver.Text.Trim();
                dr["TransPers"] = txtTransPers.Text.Trim();
                // EndEdit commits the row edit so the grid and later Select calls see the new
                // values.
                dr.EndEdit();
            }

            gvDetail.BestFitColumns();
            // Returns true once every row carries the current texts.
            return true;
        }

        /// <summary>
        /// 送货人回车
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtTransPers_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same pattern as the plate and driver handlers, for the delivery person.
            if (e.KeyChar == '\r')
            {
                lblMessageBox.Text = "";
                // An empty delivery person shows the field label followed by the empty-content
                // message and keeps focus on this box.
                if (string.IsNullOrEmpty(txtTransPers.Text.Trim()))
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblTransPers.Text + HKMsgInfo.GetResString(HKTipInfo.EmptyContent));
                    txtTransPers.Focus();
                    return;
                }
                else
                {
                    //检查出库数据
                    if (!UpDataOutTransPers())
                    {
                        this.txtTransPers.Focus();
                        this.txtTransPers.SelectAll();
                    }
                    // The next step after the delivery person is box scanning.
                    txtBoxCode.Focus();
                    FrmWMS_ScanBase.PlayBeep();
                }
            }
        }
        /// <summary>
        /// 箱号回车
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBoxCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Scanning a box code and pressing Enter flags that box as loaded.
            if (e.KeyChar == '\r')
            {
                lblMessageBox.Text = "";
                // An empty scan shows the field label followed by the empty-content message and
                // keeps focus on the box field.
                if (string.IsNullOrEmpty(txtBoxCode.Text.Trim()))
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblBoxCode.Text + HKMsgInfo.GetResString(HKTipInfo.EmptyContent));
                    txtBoxCode.Focus();
                    return;
                }
                else
                {
                    //执行逻辑
                    if (!UpDataOutFlag())
                    {
                        // On failure, the code stays selected for a rescan. UpDataOutFlag has
                        // already shown a message, except for its early returns on an empty grid
                        // or table.
                        this.txtBoxCode.Focus();
                        this.txtBoxCode.SelectAll();
                    }
                    else
                    {
                        // On success, the box field is cleared for the next scan and the status
                        // counts are refreshed.
                        this.txtBoxCode.Text = "";
                        this.txtBoxCode.Focus();
                        SetStatusText();
                        FrmWMS_ScanBase.PlayBeep();
                    }

                }
            }
        }

        /// <summary>
        /// 档案装车标记
        /// </summary>
        private bool UpDataOutFlag()
        {
            // As in UpDataOutTransPers, an unbound grid or an empty table stops the method without
            // a message.
            if (gvDetail.RowCount == 0)
            {
                return false;
            }

            if (dtMaster == null)
            {
                return false;
            }

            if (dtMaster.Rows.Count == 0)
            {
                return false;
            }

            //判断参数合法性；
            if (string.IsNullOrEmpty(txtBoxCode.Text.Trim()))
            {
                // This repeats the caller's empty check, so the method also rejects empty codes
                // when called on its own.
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblBoxCode.Text + HKMsgInfo.GetResString(HKTipInfo.EmptyContent));
                return false;
            }

            //查找数据
            DataRow[] dr = dtMaster.Select("BoxCode = '" + txtBoxCode.Text.Trim().Replace("'", "''") + "'");
            // Single quotes in the scanned code are doubled before it goes into the filter; for
            // example, A'1 becomes 'A''1'. If a code appears on several rows, only the first match
            // is checked and flagged.
            if (dr.Length > 0)
            {
                //定位到列表
                LocateBoxCode(txtBoxCode.Text.Trim());
                //已经装车
                if (dr[0]["IsOut"].ToString() == "1")
                {
                    // A row already flagged in the local table is rejected without a backend call.
                    // LocateBoxCode has already moved the grid focus to it.
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblBoxCode.Text + FrmWMS_GetRes.GetInfo("WMS_MaterialOutTran2"));
                    return false;
                }
                //标记装车记录
                if (!WMS_ScanParam.CheckMaterialCardTranData(ProBillNo, SourceBillNo, SourceBillTypeID, txtBoxCode.Text.Trim()))
                {
                    //已经装车
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblBoxCode.Text + "[" + txtBoxCode.Text.Trim() + "]" + FrmWMS_GetRes.GetInfo("WMS_MaterialOutTran2"));
                    // The backend check runs only for rows not yet flagged locally, and a false
                    // result is reported with the same already-loaded message plus the scanned
                    // code.
                    return false;
                }
                //标记装车
                dr[0]["IsOut"] = 1;
                // IsOut becomes 1 only in the local table. Nothing is written to the backend until
                // SaveBill runs from the confirm button.
                dr[0].EndEdit();
            }
            else
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblBoxCode.Text + HKMsgInfo.GetResString(HKTipInfo.NotData));
                return false;
            }

            return true;
        }

        /// <summary>
        /// 将光标定位到箱号记录
        /// </summary>
        /// <param name="_BoxCode">箱号</param>
        private void LocateBoxCode(string _BoxCode)
        {
            // The loop index in DefaultView is used directly as the grid row handle. This matches
            // only while the grid shows the view in the same order, with no sorting or filtering
            // in the grid.
            for (int i = 0; i < dtMaster.DefaultView.Count; i++)
            {
                if (dtMaster.DefaultView[i]["BoxCode"].ToString() == _BoxCode)
                {
                    gvDetail.FocusedRowHandle = i;
                    gvDetail.SelectRow(i);
                    // Stops at the first row whose code matches exactly.
                    break;
                }
            }
        }
        #endregion

        #endregion

        #region "执行逻辑"

        /// <summary>
        /// 标记单号是否存在
        /// </summary>
        /// <returns></returns>
        private bool CheckProjectBillNoIsExists()
        {
            //标记存在
            if (!WMS_ScanParam.CheckProjectBillIsExists(gluProjectBillNo.Text.Trim(), lblProjectNo.Text.Trim(), "LoadCardTran"))
            {
                // The backend check takes the wave text, the label text and the "LoadCardTran"
                // tag; on failure, focus returns to the wave box.
                gluProjectBillNo.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 保存单据
        /// </summary>
        /// <returns></returns>
        private bool SaveBill()
        {
            //新增
            objBill.InitBill(true);
            //取单据编码
            string BillCode = Wordbook.GetMaxCodeByCompany(SysParam.Company, billModuleCode, 1, 10);
            //获取单据表头数据
            objBill.MastTable.Rows[0]["CompanyID"] = SysParam.Company;
            // BillCode comes from Wordbook.GetMaxCodeByCompany for this module. It serves as the
            // header LogID and as every detail row's LogID.
            objBill.MastTable.Rows[0]["LogID"] = BillCode;
            objBill.MastTable.Rows[0]["BillTypeID"] = billModuleCode;
            objBill.MastTable.Rows[0]["StockID"] = WMS_ScanParam.StockID;
            objBill.MastTable.Rows[0]["WaveBillNo"] = ProBillNo;
            objBill.MastTable.Rows[0]["SourceBillNo"] = SourceBillNo;
            objBill.MastTable.Rows[0]["SourceBillTypeID"] = SourceBillTypeID;
            // The transport fields are read from the first detail row only. UpDataOutTransPers
            // writes the same three values to every row, so any row would give the same result.
            objBill.MastTable.Rows[0]["TransPers"] = dtMaster.Rows[0]["TransPers"].ToString();
            objBill.MastTable.Rows[0]["Driver"] = dtMaster.Rows[0]["Driver"].ToString();
            objBill.MastTable.Rows[0]["CarCode"] = dtMaster.Rows[0]["CarCode"].ToString();
            objBill.MastTable.Rows[0]["PersonnelID"] = WMS_ScanParam.PersonnelID;
            objBill.MastTable.Rows[0]["Operator"] = SysParam.UserID;
            objBill.MastTable.Rows[0]["ModifyDTM"] = SysParam.LongServerDate;
            // The header is saved with TaskStatus "1", the current stock, person and user, and the
            // server time.
            objBill.MastTable.Rows[0]["TaskStatus"] = "1";

            //单据明细过滤掉是否出库无标记的
            int Index = 1;
            // Only rows with IsOut = 1 become detail rows, numbered from 1. For example, rows
            // flagged 1, 0, 1 give Seq values 1 and 2.
            foreach (DataRow dr in dtMaster.Rows)
            {
                if (dr["IsOut"].ToString() == "1")
                {
                    DataRow row = objBill.DetailTable.NewRow();
                    row["CompanyID"] = SysParam.Company;
                    row["LogID"] = BillCode;
                    row["Seq"] = Index;
                    row["BoxID"] = dr["BoxID"];
                    row["BoxCode"] = dr["BoxCode"];
                    row["Qty"] = dr["Qty"];
                    row["ModifyDTM"] = SysParam.LongServerDate;
                    objBill.DetailTable.Rows.Add(row);
                    Index++;
                }
            }

            //保存执行
            if (objBill.SaveBill() == "0")
            {
                // A SaveBill result of "0" is the only success. Any other string makes BtnOK_Click
                // stop before the source bill is touched.
                return true;
            }
            return false;
        }

        /// <summary>
        /// Serves as the PostBillCheck callback. stateValue becomes "0" when the DataSet is null or
        /// its first table has no rows, "-1" when that table has a single column (its first cell is
        /// shown as the message), and "-1" when no StorerQty column exists. The StorerQty branch
        /// shows a message and leaves stateValue as it was passed in.
        /// </summary>
        protected void SetSaveCheckResult(DataSet returnDataSet, ref string stateValue)
        {
            if (returnDataSet == null || returnDataSet.Tables[0].Rows.Count == 0)
            {
                stateValue = "0";
                BtnOK.Focus();
            }
            else if (returnDataSet.Tables[0].Columns.Count == 1)//取消执行参数检查提醒打印
            {
                stateValue = "-1";
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, returnDataSet.Tables[0].Rows[0][0].ToString());
                BtnOK.Focus();
            }
            else if (returnDataSet.Tables[0].Rows.Count > 0 && returnDataSet.Tables[0].Columns.Contains("StorerQty"))//需要查看存货量
            {
                string StorerQty = returnDataSet.Tables[0].Rows[0]["StorerQty"].ToString();
                if (!string.IsNullOrEmpty(StorerQty))
                {
                    // The stock quantity is rounded to a whole number for display, so 12.6 shows
                    // as 13; an empty value shows as 0.
                    StorerQty = Convert.ToDecimal(StorerQty).ToString("#0");
                }
                else
                {
                    StorerQty = "0";
                }
                string Msg = string.Format(FrmWMS_GetRes.GetInfo("WMS_MaterialOutTran7"), returnDataSet.Tables[0].Columns.Contains("MaterialCode").ToString(), returnDataSet.Tables[0].Columns.Contains("SizeName").ToString(), StorerQty);
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, Msg);
            }
            else
                stateValue = "-1";
        }

        /// <summary>
        /// 检查数据
        /// </summary>
        /// <returns></returns>
        private bool CheckData()
        {
            // Without loaded detail rows there is nothing to save, and this returns false without
            // a message.
            if (dtMaster == null) return false;
            if (dtMaster.Rows.Count == 0) return false;

            //检查波次号
            if (gluProjectBillNo.Text.Trim() == string.Empty)
            {
                // An empty wave shows the field label followed by the empty-content message and
                // focuses the wave box.
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblProjectNo.Text + HKMsgInfo.GetResString(HKTipInfo.EmptyContent));
                gluProjectBillNo.Focus();
                return false;
            }
            // The wave is checked against the backend again at save time, not only when it was
            // chosen.
            if (!CheckProjectBillNoIsExists()) return false;

            //标记是否存在
            if (!WMS_ScanParam.CheckMaterialCardTranSourceBillNo(ProBillNo, SourceBillNo, SourceBillTypeID))
            {
                // The source bill is also checked again, since its state may have changed after it
                // was selected.
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("WMS_LoadCarTran5"));
                return false;
            }

            //当前明细数据
            DataTable dtTemp = GetMaterialCardTranData(ProBillNo, SourceBillNo, SourceBillTypeID);
            // dtTemp is a fresh backend read of the same bill. Every locally flagged box must
            // still appear in it; otherwise that box is reported as already loaded.
            DataRow[] dr = dtMaster.Select("IsOut = 1");
            if (dr.Length == 0)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("WMS_LoadCarTran2"));
                return false;
            }
            else
            {
                foreach (DataRow dr1 in dr)
                {
                    // The code goes into the filter as it stands.
                    DataRow[] dr2 = dtTemp.Select(" BoxCode = '" + dr1["BoxCode"].ToString() + "' ");
                    if (dr2.Length == 0)
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblBoxCode.Text + "[" + dr1["BoxCode"].ToString() + "]" + FrmWMS_GetRes.GetInfo("WMS_MaterialOutTran2"));
                        return false;
                    }
                }
                // Only the first flagged row is tested for driver, plate and delivery person. The
                // message depends on the text box: if it is empty, the field-empty message is
                // shown; if it has text but the row value is empty (typed but never committed with
                // Enter), the row-field message is shown.
                if (string.IsNullOrEmpty(dr[0]["Driver"].ToString()))
                {
                    if (string.IsNullOrEmpty(txtDriver.Text.Trim()))
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblDriver.Text + HKMsgInfo.GetResString(HKTipInfo.EmptyContent));
                        txtDriver.Focus();
                        return false;
                    }
                    else
                    {
                        //行{0}【{1}】不能为空
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, string.Format(FrmWMS_GetRes.GetInfo("Wms_MaterialShow2"), lblDriver.Text));
                        txtDriver.Focus();
                        return false;
                    }
                }
                if (string.IsNullOrEmpty(dr[0]["CarCode"].ToString()))
                {
                    if (string.IsNullOrEmpty(txtCarCode.Text.Trim()))
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblCarCode.Text + HKMsgInfo.GetResString(HKTipInfo.EmptyContent));
                        txtCarCode.Focus();
                        return false;
                    }
                    else
                    {
                        //行{0}【{1}】不能为空
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, string.Format(FrmWMS_GetRes.GetInfo("Wms_MaterialShow2"), lblCarCode.Text));
                        txtCarCode.Focus();
                        return false;
                    }
                }
                if (string.IsNullOrEmpty(dr[0]["TransPers"].ToString()))
                {
                    if (string.IsNullOrEmpty(txtTransPers.Text.Trim()))
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblTransPers.Text + HKMsgInfo.GetResString(HKTipInfo.EmptyContent));
                        txtTransPers.Focus();
                        return false;
                    }
                    else
                    {
                        //行{0}【{1}】不能为空
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, string.Format(FrmWMS_GetRes.GetInfo("Wms_MaterialShow2"), lblTransPers.Text));
                        txtTransPers.Focus();
                        return false;
                    }
                }
                //未装车的数据判断是否已经装车
                dr = dtMaster.Select("IsOut = 0");
                // Boxes that are not flagged must be absent from the fresh read. If any such box
                // is present, saving stops with a message sent to an empty label target.
                if (dr.Length > 0)
                {
                    foreach (DataRow dr1 in dr)
                    {
                        DataRow[] dr2 = dtTemp.Select(" BoxCode = '" + dr1["BoxCode"].ToString() + "' ");
                        if (dr2.Length > 0)
                        {
                            WMS_ScanParam.ShowAndPlayAsterisk("", FrmWMS_GetRes.GetInfo("WMS_LoadCarTran3"));
                            return false;
                        }
                    }
                }
            }
            //数量确认
            if (!ConfirmData())
                return false;

            return true;
        }

        /// <summary>
        /// 数量确认
        /// </summary>
        /// <returns></returns>
        private bool ConfirmData()
        {
            // The confirmation dialog is the last step before saving; cancelling it returns false
            // and nothing is saved.
            lblMessageBox.Text = "";
            if (dtMaster == null)
            {
                return false;
            }
            if (dtMaster.Rows.Count == 0)
            {
                return false;
            }
            decimal _sumQty;
            _sumQty = 0;
            // Sums Qty over loaded rows with a positive Qty. When nothing matches, Compute returns
            // DBNull, whose string is empty, so the total stays 0.
            string sumQty = dtMaster.Compute("Sum(Qty)", "Qty > 0  and IsOut = 1 ").ToString();
            if (sumQty != string.Empty)
            {
                _sumQty = Convert.ToDecimal(sumQty);
            }

            decimal _rowNum;
            _rowNum = 0;
            // The row count includes loaded rows with a zero or negative Qty, even though the sum
            // above leaves them out.
            DataRow[] dr = dtMaster.Select("IsOut = 1");
            _rowNum = dr.Length;

            //{0} : {1}  {2} : {3}
            string _BillMsg = FrmWMS_GetRes.GetInfo("WMS_LoadCarTran8") + " : " + _rowNum.ToString("#0") + "  " + FrmWMS_GetRes.GetInfo("WMS_LoadCarTran9") + " : " + _sumQty.ToString("#0");

            // For example, three loaded boxes holding 10, 5 and 0 show a row count of 3 and a
            // total of 15.
            FrmWMS_ScanConfirm FrmScanConfirm = new FrmWMS_ScanConfirm(FrmWMS_GetRes.GetInfo("WMS_LoadCarTran7"), _BillMsg);
            FrmWMS_ScanBase.PlayBeep();
            // Only an OK result lets the save go ahead.
            if (FrmScanConfirm.ShowDialog() == DialogResult.OK)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 确认按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void BtnOK_Click(object sender, EventArgs e)
        {
            // The order is validate, save, update the source bill status, optionally build the
            // outbound bill, then reset the form for the next source bill in the same wave.
            lblMessageBox.Text = "";
            // CheckData also shows the confirmation dialog, so a cancel ends here.
            if (!CheckData()) return;

            //保存
            if (!SaveBill())
            {
                return;
            }

            //更新来源单号的状态	
            UpdateSourceBillStatus(SourceBillNo, SourceBillTypeID);

            #region "调用WMS事务，生成销售出库单"
            // The query text carries company, source bill and type, with quotes doubled in the two
            // bill values, and is passed to BuildInvOutBill.
            StringBuilder _sb = new StringBuilder();
            _sb.Append(" Select  '" + SysParam.Company + "' CompanyID,'" + SourceBillNo.Replace("'", "''") + "' SourceBillNo,'" + SourceBillTypeID.Replace("'", "''") + "' SourceBillTypeID ");

            string BuildOutBill = "0";
            //使用CS后台WMS事务处理。
            BuildOutBill = WMS_ScanParam.GetWmsSysParamValue("H0036");
            DataTable dtOutBill;
            // The outbound bill is built only when parameter H0036 reads "1". A failure there
            // shows a message but does not undo the saved bill or the status update.
            if (BuildOutBill == "1")
            {
                // This local objBill hides the objBill field inside this block.
                WMS_BuildInvOutBill objBill = new WMS_BuildInvOutBill();
                if (!objBill.BuildInvOutBill(_sb.ToString(), false))
                {
                    //出库异常，异常检查接口
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("UpdateOutBillstatus4"));
                }
            }
            #endregion

            //清除列表数据
            dtMaster = GetMaterialCardTranData("", "", "");
            //加载来源单号数据
            dtOutBill = WMS_ScanParam.GetProjectSourceBill(billModuleCode, ProBillNo, WMS_ScanParam.PersonnelID);
            // The source list is reloaded for the same wave, so a bill whose status changed can
            // drop out of it.
            gluSourceBillNo.Properties.DataSource = dtOutBill.DefaultView;
            gluSourceBillNo.Properties.View.BestFitColumns();
            // The grid is bound to the DataTable itself here. ClearTextValue below queries and
            // binds dtMaster once more.
            grdDetail.DataSource = dtMaster;
            gvDetail.BestFitColumns();
            // The wave is kept, so the next step is choosing another source bill.
            gluSourceBillNo.Focus();
            //清除数据
            ClearTextValue();
            //控制单据显示
            SetStatusText();
        }
        #endregion

        #region "快捷键定义"
        /// <summary>
        /// 界面KeyDown事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void Form_KeyDown(object sender, KeyEventArgs e)
        {
            // Base handling runs first. The function keys match the hints in the labels: F2 source
            // bill, F3 delivery person, F4 wave, F5 driver, F6 plate, F7 box.
            base.Form_KeyDown(sender, e);
            switch (e.KeyCode)
            {
                case Keys.F1: break;
                case Keys.F2:			//来源单号
                    gluSourceBillNo.Focus();
                    break;
                case Keys.F3:			//送货人
                    txtTransPers.Focus();
                    txtTransPers.SelectAll();
                    break;
                case Keys.F4:			//波次单号
                    gluProjectBillNo.Focus();
                    gluProjectBillNo.SelectAll();
                    break;
                case Keys.F5:			//司机
                    txtDriver.Focus();
                    txtDriver.SelectAll();
                    break;
                case Keys.F6:			//车牌号
                    txtCarCode.Focus();
                    txtCarCode.SelectAll();
                    break;
                case Keys.F7:			//箱号
                    txtBoxCode.Focus();
                    txtBoxCode.SelectAll();
                    break;
                case Keys.F8: break;
                case Keys.F9: break;
                case Keys.F10: break;
                case Keys.F11: break;
                case Keys.F12:			//确认
                    // F12 submits only when the confirm button is enabled and visible, passing the
                    // key event as the click arguments.
                    if (BtnOK.Enabled && BtnOK.Visible)
                    {
                        BtnOK_Click(BtnOK, e);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Resets the wave and ProBillNo in addition to everything ClearTextValue resets.
        /// </summary>
        protected override void ClearAllData()
        {
            gluProjectBillNo.Text = "";
            ProBillNo = "";
            ClearTextValue();
        }

        /// <summary>
        /// 清除界面文本框数据
        /// </summary>
        private void ClearTextValue()
        {
            // Clears the source bill and every text box while keeping the wave, so the source
            // lookup still lists that wave's bills.
            gluSourceBillNo.Text = "";
            lblVendCustName.Text = "";
            txtTransPers.Text = "";
            txtBoxCode.Text = "";
            txtDriver.Text = "";
            txtCarCode.Text = "";
            SourceBillNo = "";
            SourceBillTypeID = "";
            //清除列表数据
            dtMaster = GetMaterialCardTranData("", "", "");
            // dtMaster is replaced by the empty-key query result, which drops all IsOut flags and
            // transport values not yet saved.
            grdDetail.DataSource = dtMaster;
            gvDetail.BestFitColumns();
        }

        /// <summary>
        /// 更新来源单号状态
        /// </summary>
        /// <param name="_SourceBillNo">来源单号</param>
        /// <param name="_SourceBillTypeID">来源单类型</param>
        /// <returns></returns>
        private bool UpdateSourceBillStatus(string _SourceBillNo, string _SourceBillTypeID)
        {
            //更新来源单号的状态	
            WMS_BuildInvOutBill objBill = new WMS_BuildInvOutBill(2);
            // Passes the source bill and type with the codes "7" and "1"; the same "7" is passed
            // to FrmWMS_SelPersGroup. BtnOK_Click does not check the returned value.
            if (objBill.UpDateOutBillStatus(_SourceBillNo, _SourceBillTypeID, "7", "1", true))
            {
                return true;
            }
            return false;
        }
        #endregion

        #region "表格事件"
        /// <summary>
        /// 表格离开时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdDetail_Leave(object sender, EventArgs e)
        {
            // Restores the Tab-key behaviour once focus leaves the grid.
            IsSendWmsTabKey = true;
        }

        /// <summary>
        /// 表格进入时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdDetail_Enter(object sender, EventArgs e)
        {
            // Turns the Tab-key behaviour off while the grid has focus.
            IsSendWmsTabKey = false;
        }
        #endregion

        #region "选人"
        protected override void BtnSelPersGroup_Click(object sender, EventArgs e)
        {
            //检查选人订单号
            if (gluProjectBillNo.Text.Trim() == string.Empty)
            {
                // The wave is required before the person-selection dialog can open.
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblProjectNo.Text + HKMsgInfo.GetResString(HKTipInfo.EmptyContent));
                gluProjectBillNo.Focus();
                return;
            }

            //标记是否存在
            if (!CheckProjectBillNoIsExists())
            {
                // The wave is also checked against the backend before the dialog opens.
                gluProjectBillNo.Focus();
                return;
            }

            //检查来源单号
            if (string.IsNullOrEmpty(gluSourceBillNo.Text))
            {
                // The check reads the editor text, not SourceBillNo.
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblSourceBillNo.Text + HKMsgInfo.GetResString(HKTipInfo.EmptyContent));
                gluSourceBillNo.Focus();
                return;
            }

            // The checks above read the editor texts, but the dialog receives the stored
            // ProBillNo, SourceBillNo and SourceBillTypeID.
            FrmWMS_SelPersGroup FrmSelPersGroup = new FrmWMS_SelPersGroup(ProBillNo, SourceBillNo, SourceBillTypeID, "7", lblCaption.Text, true, "0");
            FrmSelPersGroup.ShowDialog();
        }
        #endregion

        /// <summary>
        /// 执行查询返回数据
        /// </summary>
        /// <returns></returns>
        private DataTable GetMaterialCardTranData(string _BillNo, string _SourceBillNo, string _SourceBillTypeID)
        {
            // Starts from an empty table, which is replaced by whichever of the two branches below
            // runs.
            DataTable dtTemp = new DataTable();
            //调用后台取数据	
            DataSet ret = objExpandBase.ExecEspecialOperate2("WMS_GetScanTaskSearchData", new string[] { SysParam.Company, _BillNo, billModuleCode, _SourceBillNo, _SourceBillTypeID, WMS_ScanParam.PersonnelID, "", WMS_ScanParam.StockID });
            // The backend operation receives company, wave, module code, source bill, type,
            // person, an empty argument and stock. The first returned table is copied, so IsOut
            // and transport edits stay in this form's local table.
            if (ret.Tables.Count > 0)
            {
                dtTemp = ret.Tables[0].Copy();
            }
            else
            {
                // With no result table, a query with "Where 1 = 2" returns no rows but yields the
                // expected columns: BoxID, BoxCode, Qty, IsOut as 0 and empty transport fields.
                // Callers can therefore always read these columns.
                StringBuilder _stb = new StringBuilder();
                _stb.Append(" Select a.CompanyID,a.BoxID,a.BoxCode,SUM(b.Qty) Qty,0 IsOut,'' Driver, '' CarCode, '' TransPers ");
                _stb.Append(" From Wms_MaterialBoxMaster a ");
                _stb.Append(" Inner Join Wms_MaterialBoxDetail b ON a.CompanyID = b.CompanyID and a.BoxID = b.BoxID ");
                _stb.Append(" Where 1 = 2 ");
                dtTemp = Wordbook.ExecutQuery(_stb.ToString());
            }
            return dtTemp;
        }


        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components container when present, then lets the base form
            // dispose the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
