/*
 * Drives a load-handover scan screen. The operator fills in the driver, plate number and delivery
 * person, then scans box codes, which spWMS_LoadCarTranGet looks up and which are appended to an
 * in-memory detail table bound to the grid. The three header values live in fields. They are
 * stamped onto every existing row whenever they change, and onto each new row as it is scanned.
 * The grid's DataTable is also the second table of dsParam, whose first table holds one master row
 * of company, stock, personnel and user, so submitting sends exactly what the grid shows. An
 * add/remove toggle decides whether a scan appends rows or deletes them, and the lookup lists of
 * earlier drivers, plates and delivery people are loaded from past handover records.
 */
using CommonCls;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using FacBillExpand;
using FacPUB;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace FrmWMS.MaterialScan
{
    public partial class FrmWMS_MaterialLoadCardTran : FrmWMS_ScanBase
    {
        #region ① Parameter Declaration

        /// <summary>司机名称</summary>
        private string driver = "";

        /// <summary>车牌号</summary>
        private string carCode = "";

        /// <summary>送货人</summary>
        private string transPers = "";

        //是否添加数量
        private bool IsAddQty = true;

        /// <summary>扫描参数</summary>
        private DataSet dsParam = new DataSet();

        /// <summary>扩展操作类 装车交接单</summary>
        private FacExpandBase objExpandBase = new FacBillExpand.FacExpandBase("WMS_LoadCarTran");

        #endregion

        #region ② Form Loaded

        /// <summary>
        /// Init must run after InitializeComponent because it reconfigures controls the designer
        /// created and wires their events.
        /// </summary>
        public FrmWMS_MaterialLoadCardTran()
        {
            InitializeComponent();

            Init();
        }

        /// <summary>
        /// Runs the same setup as the default constructor and also sets IsShowWmsDialog to "1".
        /// </summary>
        public FrmWMS_MaterialLoadCardTran(string _ProjectBillNo, string _SourceBillNo, string _SourceBillTypeID)
        {
            InitializeComponent();

            Init();
            IsShowWmsDialog = "1";
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // Focus starts on the driver field, the first step of the Enter chain: driver, plate,
            // delivery person, box code.
            lueDriver.Focus();
        }
        #endregion

        #region ③ Initialize Form Data

        /// <summary>初始化</summary>
        private void Init()
        {
            this.txtBoxCode.KeyPress += new KeyPressEventHandler(txtBoxCode_KeyPress);
            this.KeyDown += FrmWMS_MaterialLoadCardTran_KeyDown;
            this.FormClosing += FrmWMS_MaterialLoadCardTran_FormClosing;

            BtnAddQty.Click += BtnAddQty_Click;

            // InitLue assigns each lookup's DataTable source through RefreshMenory, and RefreshLue
            // later casts that source to DataTable. CreateGrideView runs before CreateExempleTable
            // binds the detail table, and InitLanguage runs last so its texts replace the designer
            // captions.
            InitLue();
            CreateGrideView();
            CreateExempleTable();
            InitLanguage();
        }

        private void InitLue()
        {
            lueDriver.KeyPress += txtDriver_KeyPress;
            lueCarCode.KeyPress += txtCarCode_KeyPress;
            lueTransPers.KeyPress += txtTransPers_KeyPress;

            lueDriver.Closed += lueDriver_Closed;
            lueCarCode.Closed += lueCarCode_Closed;
            lueTransPers.Closed += lueTransPers_Closed;

            // One column definition named str is shared by all three lookups; each query in
            // RefreshMenory aliases its value column as str, so the displayed text and the stored
            // value are the same string.
            LookUpColumnInfo look = new LookUpColumnInfo("str");

            lueDriver.Properties.DisplayMember = "str";
            lueDriver.Properties.ValueMember = "str";
            lueDriver.Properties.Columns.Add(look);

            lueCarCode.Properties.DisplayMember = "str";
            lueCarCode.Properties.ValueMember = "str";
            lueCarCode.Properties.Columns.Add(look);

            lueTransPers.Properties.DisplayMember = "str";
            lueTransPers.Properties.ValueMember = "str";
            lueTransPers.Properties.Columns.Add(look);

            RefreshMenory();
        }

        /// <summary>创建Grid</summary>
        private void CreateGrideView()
        {
            // Removes the designer-defined columns and rebuilds them, so the grid layout is set
            // here rather than in the designer.
            gvDetail.Columns.Clear();
            gvDetail.Columns.Add(this.CreateColumn(this.GetInfo("BoxCode"), "BoxCode", 150));
            gvDetail.Columns.Add(this.CreateColumn(this.GetInfo("SourceBillNo"), "SourceBillNo", 150));
            // The caption comes from the SourceBillTypeID resource, but the column shows the
            // BillTypeName text.
            gvDetail.Columns.Add(this.CreateColumn(this.GetInfo("SourceBillTypeID"), "BillTypeName", 100));
            gvDetail.Columns.Add(this.CreateColumn(this.GetInfo("VendCustName"), "VendCustName", 150));
            gvDetail.Columns.Add(this.CreateColumn(this.GetInfo("Qty"), "Qty", 80));
            gvDetail.Columns.Add(this.CreateColumn(this.GetInfo("LoadCar_Driver"), "Driver", 100));
            gvDetail.Columns.Add(this.CreateColumn(this.GetInfo("LoadCar_CarCode"), "CarCode", 120));
            gvDetail.Columns.Add(this.CreateColumn(this.GetInfo("LoadCar_TransPers"), "TransPers", 100));
            gvDetail.Columns.Add(this.CreateColumn(this.GetInfo("WaveBillNo"), "WaveBillNo", 120));

            // The footer shows the row count under BoxCode and the quantity sum under Qty.
            gvDetail.Columns["BoxCode"].SummaryItem.SummaryType = SummaryItemType.Count;
            // The resource text is used as a format with the literal {0:n0} substituted, which
            // yields a format string for the footer; for example, a resource of "Records: {0}"
            // becomes "Records: {0:n0}", and with 12 rows the footer reads "Records: 12".
            gvDetail.Columns["BoxCode"].SummaryItem.DisplayFormat = string.Format(this.GetInfo("RecordCount"), "{0:n0}");
            gvDetail.Columns["Qty"].SummaryItem.SummaryType = SummaryItemType.Sum;
            // The footer sum uses whole-number formatting. The next lines give the Qty editor a
            // numeric mask of up to nine digits that is also used for display, and they assume its
            // ColumnEdit is a RepositoryItemTextEdit.
            gvDetail.Columns["Qty"].SummaryItem.DisplayFormat = "{0:n0}";

            ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)gvDetail.Columns["Qty"].ColumnEdit).Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)gvDetail.Columns["Qty"].ColumnEdit).Mask.EditMask = "########0";
            ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)gvDetail.Columns["Qty"].ColumnEdit).Mask.UseMaskAsDisplayFormat = true;

            FrmWMS_Base.SetDefaultGridViewOption(gvDetail);
        }

        /// <summary>构造表</summary>
        private void CreateExempleTable()
        {
            // Each column is added without a type, so it holds strings; Qty is therefore parsed
            // again when summed at submit, and BoxCode can be read with Field<string> when
            // grouping.
            DataTable dt = new DataTable();
            dt.Columns.Add("BoxID");
            dt.Columns.Add("BoxCode");
            dt.Columns.Add("WaveBillNo");
            dt.Columns.Add("SourceBillNo");
            dt.Columns.Add("SourceBillTypeID");
            dt.Columns.Add("BillTypeName");
            dt.Columns.Add("VendCustName");
            dt.Columns.Add("Qty");
            dt.Columns.Add("Driver");
            dt.Columns.Add("CarCode");
            dt.Columns.Add("TransPers");
            grdDetail.DataSource = dt;

            // The parameter table holds one master row, filled from the session settings when the
            // form is created.
            DataTable dtParam = new DataTable();
            dtParam.Columns.Add("CompanyID");
            dtParam.Columns.Add("StockID");
            dtParam.Columns.Add("PersonnelID");
            dtParam.Columns.Add("Operator");

            DataRow drMaster = dtParam.NewRow();
            drMaster["CompanyID"] = SysParam.Company;
            drMaster["StockID"] = SysParam.WmsStockID;
            drMaster["PersonnelID"] = SysParam.PersonnelID;
            drMaster["Operator"] = SysParam.UserID;
            dtParam.Rows.Add(drMaster);

            dsParam.Tables.Add(dtParam);
            // The detail table added here is the same object the grid binds to, so later scans,
            // removals and clears change what submit sends without any copy step.
            dsParam.Tables.Add((DataTable)grdDetail.DataSource); //只能有两张表，第一张为Master,第二张为Detail
        }

        protected override void InitLanguage()
        {
            // Texts are resolved from resources at runtime, replacing the designer captions, and
            // the submit, exit and print buttons keep their shortcut-key suffixes.
            this.Text = FrmWMS_GetRes.GetInfo("WMS_LoadCarTran");

            lblCaption.Text = this.GetInfo("WMS_LoadCarTran");
            lblDriver.Text = this.GetInfo("LoadCar_Driver");
            lblCarCode.Text = this.GetInfo("LoadCar_CarCode");

            lblTransPers.Text = this.GetInfo("LoadCar_TransPers");
            lblBoxCode.Text = this.GetInfo("MaterialBoxCode");

            btnSubmit.Text = this.GetInfo("WMS_LoadCarTran1") + "(F12)";
            btnESC.Text = this.GetInfo("btnExit") + "(ESC)";
            btnPrint.Text = this.GetInfo("LoadCarPrintBill") + "(F10)";
        }

        private void lueDriver_Closed(object sender, ClosedEventArgs e)
        {
            // Convert.ToString turns a null EditValue into an empty string, so Trim always gets a
            // string. The chosen value then overwrites Driver on every row already scanned, so all
            // rows match the header.
            driver = Convert.ToString(lueDriver.EditValue);
            driver = driver.Trim();

            DataTable dt = (DataTable)grdDetail.DataSource;
            foreach (DataRow dr in dt.Rows)
            {
                dr["Driver"] = driver;
            }
            gvDetail.BestFitColumns();
        }

        private void lueCarCode_Closed(object sender, ClosedEventArgs e)
        {
            // Same steps as the driver handler, applied to the plate; DataRow column lookup
            // ignores case, so "carCode" addresses the CarCode column.
            carCode = Convert.ToString(lueCarCode.EditValue);
            carCode = carCode.Trim();

            DataTable dt = (DataTable)grdDetail.DataSource;
            foreach (DataRow dr in dt.Rows)
            {
                dr["carCode"] = carCode;
            }
            gvDetail.BestFitColumns();
        }

        private void lueTransPers_Closed(object sender, ClosedEventArgs e)
        {
            // Same steps for the delivery person; "transPers" resolves to the TransPers column
            // through the same case-insensitive lookup.
            transPers = Convert.ToString(lueTransPers.EditValue);
            transPers = transPers.Trim();

            DataTable dt = (DataTable)grdDetail.DataSource;
            foreach (DataRow dr in dt.Rows)
            {
                dr["transPers"] = transPers;
            }
            gvDetail.BestFitColumns();
        }
        #endregion

        #region ⑤ Event - 事件

        private void txtDriver_KeyPress(object sender, KeyPressEventArgs e)
        {
            // On Enter the typed text is read first. Focus then moves to the plate field, the
            // trimmed value is stored and stamped on all rows, and the raw text is registered with
            // the lookup through RefreshLue.
            if (e.KeyChar == '\r')
            {
                string str = lueDriver.Text;
                lueCarCode.Focus();
                driver = str.Trim();
                foreach (DataRow dr in ((DataTable)grdDetail.DataSource).Rows)
                    dr["Driver"] = driver;

                RefreshLue(lueDriver, str);
            }
        }

        private void txtCarCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter on the plate field advances to the delivery person field, with the same update
            // steps as the driver field.
            if (e.KeyChar == '\r')
            {
                string str = lueCarCode.Text;
                lueTransPers.Focus();
                carCode = str.Trim();
                foreach (DataRow dr in ((DataTable)grdDetail.DataSource).Rows)
                    dr["CarCode"] = carCode;

                RefreshLue(lueCarCode, str);
            }
        }

        private void txtTransPers_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter on the delivery person field advances to the box code field, the last step of
            // the chain.
            if (e.KeyChar == '\r')
            {
                string str = lueTransPers.Text;
                txtBoxCode.Focus();
                transPers = str.Trim();
                foreach (DataRow dr in ((DataTable)grdDetail.DataSource).Rows)
                    dr["TransPers"] = transPers;

                RefreshLue(lueTransPers, str);
            }
        }

        private void RefreshLue(LookUpEdit lue, string str)
        {
            // After EditValue is set, a blank Text means the lookup found no row with that value.
            // The text is then inserted as a new first row of the lookup's DataTable, in column 0,
            // so a newly typed name is offered again for the rest of the session.
            lue.EditValue = str;
            if (isNull(lue.Text))
            {
                lue.Text = str;
                DataTable _dt = (DataTable)lue.Properties.DataSource;
                DataRow _dr = _dt.NewRow();
                _dr[0] = str;
                _dt.Rows.InsertAt(_dr, 0);
            }
            lue.ClosePopup();
        }

        /// <summary>扫描箱号事件</summary>
        private void txtBoxCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Blank or whitespace input is ignored. Otherwise the toggle state chooses between
                // adding the box's rows and removing them, and the text is selected afterwards,
                // ready for the next scan.
                if (!isNull(txtBoxCode.Text))
                {
                    if (IsAddQty)
                    {
                        doGetDetail(txtBoxCode.Text);
                    }
                    else
                    {
                        doDeleteDetail(txtBoxCode.Text);
                    }

                    txtBoxCode.SelectAll();
                }
            }
        }

        /// <summary>获取箱码信息</summary>
        /// <param name="boxCode">箱号</param>
        private void doGetDetail(string boxCode)
        {
            DataTable _dt1 = (DataTable)grdDetail.DataSource;

            // The box code is escaped by doubling its single quotes for the filter expression, so
            // A'1 becomes BoxCode='A''1'. If any existing row has that code, the scan is stopped.
            int _count = (int)_dt1.Compute("count(BoxCode)", "BoxCode='" + boxCode.Replace("'", "''") + "'");
            if (_count > 0)
            {
                ShowMsgError(GetInfo("BoxCodeHaveScanned"));
                return;
            }

            // The procedure returns either a single-column row holding a status code or the box's
            // detail rows, and the column count decides which case applies.
            string sql = @"Exec spWMS_LoadCarTranGet @CompanyID='{0}',@BoxCode={1},@FormLang='{2}'";
            // SqlParamFomat supplies the quoted box code, while company and language are placed
            // inside the quotes of the template.
            string sql2 = string.Format(sql, SysParam.Company, SqlParamFomat(boxCode), SysParam.SystemLanguage);
            DataTable _dt = Wordbook.ExecutQuery(sql2);
            if (_dt == null)
            {
                ShowMsgError(GetInfo("TheOperationFailure"));
                return;
            }
            else if (_dt.Columns.Count == 1)
            {
                // Status codes: -1 means the box is not found, -2 means it is not on an outbound
                // handover, -3 means it was already handed over for loading; any other
                // single-column value shows a generic failure.
                string _res = _dt.Rows[0][0] + "";
                if (_res == "-1")
                {
                    ShowMsgError(GetInfo("WMS_BoxCode") + GetInfo("IsNotExists"));
                    return;
                }
                else if (_res == "-2")
                {
                    ShowMsgError(string.Format(GetInfo("LoadCar_BoxNotInOutTran"), boxCode));  //箱码 {0} 不在出库交接单中
                    return;
                }
                else if (_res == "-3")
                {
                    ShowMsgError(string.Format(GetInfo("LoadCar_BoxLoadCarTranYet"), boxCode));  //箱码 {0} 已经做过装车交接！
                    return;
                }
                else
                {
                    ShowMsgError(GetInfo("TheOperationFailure"));
                }
                return;
            }
            else
            {
                // One scanned box may return several rows. Each becomes a grid row carrying the
                // current header values, with ExchangeObject mapped to VendCustName. The input is
                // cleared inside the loop, so it is cleared only when at least one row came back.
                foreach (DataRow dr0 in _dt.Rows)
                {
                    DataRow dr = _dt1.NewRow();
                    dr["BoxID"] = dr0["BoxID"];
                    dr["BoxCode"] = dr0["BoxCode"];
                    dr["WaveBillNo"] = dr0["WaveBillNo"];
                    dr["SourceBillNo"] = dr0["SourceBillNo"];
                    dr["SourceBillTypeID"] = dr0["SourceBillTypeID"];
                    dr["BillTypeName"] = dr0["BillTypeName"];
                    dr["VendCustName"] = dr0["ExchangeObject"];
                    dr["Qty"] = dr0["Qty"];
                    dr["Driver"] = driver;
                    dr["CarCode"] = carCode;
                    dr["TransPers"] = transPers;
                    _dt1.Rows.Add(dr);
                    txtBoxCode.Text = "";
                    txtBoxCode.Focus();
                }
                gvDetail.BestFitColumns();
            }
        }

        private void doDeleteDetail(string boxCode)
        {
            DataTable _dt = (DataTable)grdDetail.DataSource;
            bool IsExits = false;
            // Walks backwards so that RemoveAt does not shift rows still to be checked. Every row
            // with the code is removed, which covers boxes that produced several rows; the
            // comparison is exact and case-sensitive.
            for (int i = _dt.Rows.Count - 1; i >= 0; i--)
            {
                string bCode = _dt.Rows[i]["BoxCode"] + "";
                if (bCode == boxCode)
                {
                    _dt.Rows.RemoveAt(i);
                    IsExits = true;
                }
            }
            if (IsExits)
            {
                txtBoxCode.Text = "";
                txtBoxCode.Focus();
            }
            else
            {
                // When nothing matched, the box code stays in the input and an error is shown.
                ShowMsgError(GetInfo("WMS_BoxCode") + GetInfo("IsNotExists"));
            }
        }

        /// <summary>提交</summary>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            DataTable _dt = (DataTable)grdDetail.DataSource;
            // When nothing has been scanned, submit returns without any message.
            if (_dt == null || _dt.Rows.Count <= 0)
                return;

            // All three header values must be non-blank, and whitespace counts as blank.
            if ((isNull(driver) || isNull(carCode)) || isNull(transPers))
            {
                ShowMsgError(GetInfo("LoadCar_Driver_CarCode_TransPer_Can_Not_Null"));  //司机、车牌号、送货人不能为空
                return;
            }

            // Boxes are counted by distinct BoxCode, not by rows: box A with two rows and box B
            // with one row give 3 rows but 2 boxes.
            IEnumerable<IGrouping<string, DataRow>> groups = _dt.Rows.Cast<DataRow>().GroupBy(r => r.Field<string>("BoxCode"));
            int scanboxs = groups.Count();
            // The total is summed from the Qty values of the grid rows. A value that cannot be
            // parsed counts as 0.
            int sumQty = Convert2Int(_dt.Rows.Cast<DataRow>().Sum(r => { decimal q; decimal.TryParse(r["Qty"] + "", out q); return q; }));
            // Convert2Int rounds the decimal total to the nearest integer with ties going to even,
            // so 2.5 + 1 = 3.5 shows as 4, and a total outside the int range becomes 0.
            string msg = string.Format(GetInfo("LoadCar_SubmitSure"), scanboxs, sumQty);  //已扫描箱数:{0} 总数量:{1}

            // The box count and total quantity are shown in a confirmation dialog, and only OK
            // goes on to the procedure call.
            FrmWMS_ScanConfirm frm = new FrmWMS_ScanConfirm(FrmWMS_GetRes.GetInfo("WMS_LoadCarTran7"), msg);
            PlayBeep();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // dsParam carries the master row and the live detail table, and the string "1"
                // means success. Only then are the rows, header fields and lookup texts reset, so
                // after a failure the same data remains for another attempt.
                string msg2 = objExpandBase.ExecEspecialOperate("spWMS_LoadCarTranSubmit", dsParam);
                if (msg2 == "1")
                {
                    _dt.Clear();
                    txtBoxCode.Text = "";
                    driver = "";
                    carCode = "";
                    transPers = "";
                    lueDriver.EditValue = "";
                    lueCarCode.EditValue = "";
                    lueTransPers.EditValue = "";
                    txtBoxCode.Focus();
                }
                else
                {
                    ShowMsgError(GetInfo("TheOperationFailure"));
                }
            }
            else
            {
                return;
            }
        }

        private void btnESC_Click(object sender, EventArgs e)
        {
            this.BtnExit_Click(sender, e);
        }

        /// <summary>打印装车交接单</summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {

            // The print form is created without arguments and shown modally.
            FrmWMS_MaterialLoadCardTranPrint frm = new FrmWMS_MaterialLoadCardTranPrint();
            frm.ShowDialog();
        }

        private void FrmWMS_MaterialLoadCardTran_FormClosing(object sender, FormClosingEventArgs e)
        {
            DataTable _dt = (DataTable)grdDetail.DataSource;
            // Closing while unsubmitted rows remain asks for confirmation, and declining cancels
            // the close.
            if (_dt != null && _dt.Rows.Count > 0)
            {
                if (!ShowMsgOkCancel(GetInfo("IsWorking_SureExit")))
                {
                    e.Cancel = true;
                }
            }
        }

        private void BtnAddQty_Click(object sender, EventArgs e)
        {
            lblMessageBox.Text = "";
            // Clears the message label, then flips the scan mode.
            SetAddQty(IsAddQty);
        }

        /// <summary>
        /// Takes the current mode and inverts it: true (adding) switches to removing and shows
        /// image 0, and false switches back to adding and shows image 1.
        /// </summary>
        private void SetAddQty(bool isaddqty)
        {
            if (isaddqty)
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

        private void FrmWMS_MaterialLoadCardTran_KeyDown(object sender, KeyEventArgs e)
        {
            // The base key handler runs first, then the form's own keys. F1, F2, F3 and F7 focus
            // the driver, plate, delivery person and box code fields labelled with those keys.
            Form_KeyDown(sender, e);
            switch (e.KeyCode)
            {
                case Keys.F1:
                    lueDriver.Focus();
                    lueDriver.SelectAll();
                    break;
                case Keys.F2:
                    lueCarCode.Focus();
                    lueCarCode.SelectAll();
                    break;
                case Keys.F3:
                    lueTransPers.Focus();
                    lueTransPers.SelectAll();
                    break;
                case Keys.F5:
                    SetAddQty(IsAddQty);
                    break;
                case Keys.F7:
                    txtBoxCode.Focus();
                    txtBoxCode.SelectAll();
                    break;
                case Keys.F10:
                    // F10 printing and F12 submitting both check the submit button's enabled and
                    // visible state before acting.
                    if (btnSubmit.Enabled && btnSubmit.Visible)
                    {
                        btnPrint_Click(null, null);
                    }
                    break;
                case Keys.F12:
                    if (btnSubmit.Enabled && btnSubmit.Visible)
                    {
                        btnSubmit_Click(null, null);
                    }
                    break;
                case Keys.Escape:
                    btnESC_Click(null, null);
                    break;
                case Keys.F4:
                    break;
                case Keys.F6:
                    break;
                case Keys.F8:
                    break;
                case Keys.F9:
                    break;
                case Keys.F11:
                    break;
                default: break;
            }

            // Alt+C discards all scanned rows and header values without a prompt and returns to
            // the driver field; the lookups are cleared through Text rather than EditValue.
            if (e.Alt && e.KeyCode == Keys.C)
            {
                DataTable _dt = (DataTable)grdDetail.DataSource;
                _dt.Clear();
                txtBoxCode.Text = "";
                lueDriver.Text = "";
                lueCarCode.Text = "";
                lueTransPers.Text = "";
                driver = "";
                carCode = "";
                transPers = "";
                lueDriver.Focus();
            }
        }

        private void RefreshMenory()
        {
            // Each query lists the distinct non-blank values used in past load handovers for the
            // current company and stock. Values whose earliest use is most recent come first.
            string driversql = @"
SELECT DISTINCT a.Driver str, min (b.ModifyDTM) AS minTime
  FROM Wms_MaterialLoadCardTranDetail a
       INNER JOIN Wms_MaterialLoadCardTranMaster b
          ON a.LogID = b.LogID AND a.CompanyID = b.CompanyID
 WHERE     a.CompanyID = '{0}'
       AND b.StockID = '{1}'
       AND isnull (a.Driver, '') <> ''
GROUP BY a.Driver
ORDER BY minTime DESC ";

            string carCodesql = @"
SELECT DISTINCT a.CarCode str, min (b.ModifyDTM) AS minTime
  FROM Wms_MaterialLoadCardTranDetail a
       INNER JOIN Wms_MaterialLoadCardTranMaster b
          ON a.LogID = b.LogID AND a.CompanyID = b.CompanyID
 WHERE     a.CompanyID = '{0}'
       AND b.StockID = '{1}'
       AND isnull (a.CarCode, '') <> ''
GROUP BY a.CarCode
ORDER BY minTime DESC ";

            string transpersql = @"
SELECT DISTINCT a.TransPers str, min (b.ModifyDTM) AS minTime
  FROM Wms_MaterialLoadCardTranDetail a
       INNER JOIN Wms_MaterialLoadCardTranMaster b
          ON a.LogID = b.LogID AND a.CompanyID = b.CompanyID
 WHERE     a.CompanyID = '{0}'
       AND b.StockID = '{1}'
       AND isnull (a.TransPers, '') <> ''
GROUP BY a.TransPers
ORDER BY minTime DESC ";


            // Company and stock are placed into the SQL text inside the template's quotes.
            string driverSumSql = string.Format(driversql, SysParam.Company, SysParam.WmsStockID);
            string carCodeSumSql = string.Format(carCodesql, SysParam.Company, SysParam.WmsStockID);
            string transPersSumSql = string.Format(transpersql, SysParam.Company, SysParam.WmsStockID);

            // If any query throws, the exception is discarded, and lookups not yet assigned keep
            // their previous source.
            try
            {
                lueDriver.Properties.DataSource = Wordbook.ExecutQuery(driverSumSql);
                lueCarCode.Properties.DataSource = Wordbook.ExecutQuery(carCodeSumSql);
                lueTransPers.Properties.DataSource = Wordbook.ExecutQuery(transPersSumSql);
            }
            catch
            { }
        }
        #endregion

        #region ⑦ Extend Method - 工具类方法

        /// <summary>
        /// Doubles single quotes and wraps the result in quotes for use in the SQL text, so O'K
        /// becomes 'O''K'; null becomes the unquoted literal null.
        /// </summary>
        private string SqlParamFomat(string str)
        {
            if (str != null)
            {
                string s = str.Replace("'", "''");
                return "'" + s + "'";
            }
            else
            {
                return "null";
            }
        }

        #endregion

        #region ⑧ Close Form - 关闭窗体

        /// <summary>
        /// Returns 0 for any value Convert.ToInt32 rejects, such as one out of range or not
        /// numeric.
        /// </summary>
        public static int Convert2Int(object var)
        {
            try { return Convert.ToInt32(var); }
            catch (Exception) { return 0; }
        }

        /// <summary>
        /// Whitespace-only strings count as null here, which the header and box code checks rely
        /// on.
        /// </summary>
        public static bool isNull(string str)
        {
            if (String.IsNullOrWhiteSpace(str))
                return true;
            return false;
        }

        public static bool isNull(DataTable dt)
        {
            if (dt == null || dt.Rows.Count <= 0)
                return true;
            return false;
        }

        /// <summary>验证数据集是否为空</summary>
        public static bool isNull(DataSet ds)
        {
            // A DataSet counts as empty when its first table is null or has no rows, whatever
            // later tables hold.
            if (ds == null || ds.Tables == null || ds.Tables.Count <= 0 || isNull(ds.Tables[0]))
                return true;
            return false;
        }
        #endregion

        #region ⑨ MessageBox
        public bool ShowMsgOkCancel(string msg)
        {
            // Returns the result of the one-argument call; FormClosing cancels the close when it
            // is false.
            return WMS_ScanParam.ShowAndPlayAsterisk(msg);
        }

        /// <summary>显示错误信息, 声音与图标 错误</summary>
        public static void ShowMsgError(string msg)
        {
            // Calls the two-argument overload with an empty first argument, and any return value
            // is discarded.
            WMS_ScanParam.ShowAndPlayAsterisk("", msg);
        }
        #endregion

        #region ⑩ 获得语言包　　获得外部语言包

        private string GetInfo(string res)
        {
            return FrmWMS_GetRes.GetInfo(res);
        }
        #endregion

        #region ⑪ Create Control　　创建控件

        /// <summary>创建GridColumn</summary>
        public GridColumn CreateColumn(string fieldName, int width)
        {
            // The field name is used as the caption as well.
            return DevColumn.CreateColumn("text", fieldName, fieldName, width, 00, true);
        }

        /// <summary>创建GridColumn</summary>
        public GridColumn CreateColumn(string captian, string fieldName, int width)
        {
            // CreateGrideView builds every grid column through this overload, passing a caption
            // read from resources.
            return DevColumn.CreateColumn("text", captian, fieldName, width, 00, true);
        }
        #endregion
    }
}
