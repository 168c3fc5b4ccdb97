// Stand-in for the ERP platform (FrmPUB): what the bill pages 1Z1C, 1Z2C and JXC share. A list tab (filters
// in pnlFind, the bills found) and an edit tab (master fields in pnlEditMast, the details below); the toolbar
// opens, lists, creates, edits, saves, deletes, audits and un-audits the bill through objBill, calling the
// page's virtual members in this order:
//   Refresh: CheckBeforeRefresh (→ CheckBeforeRefreshInSub), RefreshBefore, objBill.GetBillList, BindingBillListSource.
//   Open (double-click a listed bill or go to the edit tab): objBill.LoadBill, BindingDataSource, AfterOpenBill, RefreshWindows(false).
//   New: objBill.InitBill(true), BindingDataSource, InitMasterField, RefreshWindows(true).
//   Edit: RefreshWindows(true). Cancel: reload (or back to the list for a new bill), RefreshWindows(false).
//   Save: CheckBillData (→ CheckData), BeforeSave, objBase.SaveBill (its server check goes to SetSaveCheckResult),
//         RefreshBillData (reload, AfterOpenBill, RefreshWindows(false)).
//   Delete: confirm, objBase.DeleteBill (which takes the bill out of the list), back to the list; a refused delete keeps the bill.
//   Audit / un-audit: SetAuditCheckResult(null, "1"/"2"), BillStatus, BillStatusName, Checker, CheckerName,
//         CheckDate set, objBill.SaveBill, RefreshBillData.
//   RefreshWindows(x) → SetModify(x) → SetModifyMastTable(x) (master editors enabled, look-ups also ReadOnly = !x, which
//   screens set again after it), SetModifyDetailTable(x), CtlOperateBtns(x).
//   Detail rows: RowChanged(Add) → DetailNewRecord, ColumnChanging → DetailColumnChangeing, ColumnChanged →
//   DetailColumnChanged, RowDeleted → DetailRowDeleted; master ColumnChanged → MasterColumnChanged; the detail
//   grid's focus → DetailPositionChanged; its CellValueChanging → gvDetailBase_CellValueChanging; the end of an
//   edit of its MaterialCode cell (CellValueChanged) → GetMaterialInfo.
//   A change of an open bill's master or detail rows, once the handler that made it has run, puts a user with
//   the add right in edit mode (RefreshWindows(true)), so the change can be saved; a bill status that it saved
//   sets the toolbar as for the reopened bill (PageChangeOperateBtns).
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using FacBill;

namespace FrmPUB
{
    /// <summary>Bill page of the platform (common part of FrmBillBasePage_1Z1C, _1Z2C and _JXC).</summary>
    public class FrmBillBasePage : FrmToolBarBase
    {
        protected BarLargeButtonItem BtnNew, BtnEdit, BtnDelete, BtnPost, BtnCancel, BtnRefresh, BtnAudit, barBackAudit, BtnBillCancel, BtnCarry,
            BtnDownLoadToFile, BtnImportDetail, BtnLinkage, BtnLoadFromFile, BtnModify, BtnMove, BtnOutDocumentFormat, BtnRelet, BtnSign, BtnTrans,
            BtnTransferOrderCancel, BtnTransferOrderCreate;
        protected BarButtonItem barMenuAudit;
        protected PopupMenu BtnImportMenu, ImportDetailFieldInfo, LinkageMenu, MoveMenu, ExeclImportMenu;
        protected PanelControl pnlTitle, pnlFind, pnlEditMast, pnlEditMastTwo, pnlEditDetail, pnlCheck;
        protected LabelControl lblBillName, lblBillState, lbl_BillNo;
        protected TextEdit txtBillNo;
        protected XtraTabControl tabControl;
        protected XtraTabPage billSchedule, billEdit;
        protected Panel pnlDataList, pnlDataEdit, billSignatureGroup;
        protected Label label15;
        protected Fac_Bill_Base objBill;
        protected BillPageBase objBase;
        protected List<string> billListWhere = new List<string>();
        protected string module = "", BillStatus = "0", BillTypeID = "";
        protected bool ifHaveAddRight = true, NeedCheckUserID, ifNeedBalanceControl, IsSendTabKey;
        private readonly GridControl grdBillList = new GridControl { Dock = DockStyle.Fill };
        private readonly GridView gvBillList = new GridView();
        /// <summary>Pop-up menu of the detail grids: add and delete a detail row.</summary>
        protected ContextMenuStrip GridMenu = new ContextMenuStrip();
        private bool editing, loading, pageByCode, bound, inMaterialInfo, showingMaster, checkPending;

        public FrmBillBasePage()
        {
            BtnNew = AddButton("BtnNew", "新增", 10, BtnNew_ItemClick);
            BtnEdit = AddButton("BtnEdit", "修改", 11, BtnEdit_ItemClick);
            BtnDelete = AddButton("BtnDelete", "删除", 13, BtnDelete_ItemClick);
            BtnPost = AddButton("BtnPost", "保存", 14, BtnPost_ItemClick);
            BtnCancel = AddButton("BtnCancel", "取消", 15, BtnCancel_ItemClick);
            BtnRefresh = AddButton("BtnRefresh", "刷新", 7, BtnRefresh_ItemClick);
            BtnAudit = AddButton("BtnAudit", "审核", 16, barMenuAudit_ItemClick);
            barBackAudit = AddButton("barBackAudit", "反审核", 24, barBackAudit_ItemClick);
            BtnBillCancel = AddButton("BtnBillCancel", "作废", 30, null, false);
            BtnCarry = AddButton("BtnCarry", "调入", 20, null, false);
            BtnDownLoadToFile = AddButton("BtnDownLoadToFile", "保存文件", 21, null, false);
            BtnImportDetail = AddButton("BtnImportDetail", "导入", 23, null, false);
            BtnLinkage = AddButton("BtnLinkage", "联查", 25, null, false);
            BtnLoadFromFile = AddButton("BtnLoadFromFile", "调入文件", 20, null, false);
            BtnModify = AddButton("BtnModify", "变更", 22, null, false);
            BtnMove = AddButton("BtnMove", "定位", 5, null, false);
            BtnOutDocumentFormat = AddButton("BtnOutDocumentFormat", "文档格式", 37, null, false);
            BtnRelet = AddButton("BtnRelet", "续签", 34, null, false);
            BtnSign = AddButton("BtnSign", "签回", 35, null, false);
            BtnTrans = AddButton("BtnTrans", "转单", 36, null, false);
            BtnTransferOrderCreate = AddButton("BtnTransferOrderCreate", "生成调拨单", 28, null, false);
            BtnTransferOrderCancel = AddButton("BtnTransferOrderCancel", "取消调拨单", 29, null, false);
            BtnImportMenu = Menu(); ImportDetailFieldInfo = Menu(); LinkageMenu = Menu(); MoveMenu = Menu(); ExeclImportMenu = Menu();
            barMenuAudit = AddMenuItem(AuditMenu, "barMenuAudit", "审核");
            barMenuAudit.ItemClick += barMenuAudit_ItemClick;

            pnlTitle = new PanelControl { Dock = DockStyle.Top, Height = 40, Name = "pnlTitle" };
            lblBillName = new LabelControl { Location = new System.Drawing.Point(10, 10), Name = "lblBillName" };
            lblBillState = new LabelControl { Location = new System.Drawing.Point(400, 10), Name = "lblBillState" };
            pnlTitle.Controls.Add(lblBillName);
            pnlTitle.Controls.Add(lblBillState);
            tabControl = new XtraTabControl { Dock = DockStyle.Fill, Name = "tabControl" };
            billSchedule = new XtraTabPage { Text = "单据列表", Name = "billSchedule" };
            billEdit = new XtraTabPage { Text = "单据编辑", Name = "billEdit" };
            tabControl.TabPages.AddRange(new[] { billSchedule, billEdit });
            pnlDataList = new Panel { Dock = DockStyle.Fill, Name = "pnlDataList" };
            pnlFind = new PanelControl { Dock = DockStyle.Top, Height = 70, Name = "pnlFind" };
            grdBillList.MainView = gvBillList;
            grdBillList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gvBillList });
            gvBillList.GridControl = grdBillList;
            gvBillList.OptionsBehavior.Editable = false;
            pnlDataList.Controls.Add(grdBillList);
            pnlDataList.Controls.Add(pnlFind);
            billSchedule.Controls.Add(pnlDataList);
            pnlDataEdit = new Panel { Dock = DockStyle.Fill, Name = "pnlDataEdit" };
            pnlEditMast = new PanelControl { Dock = DockStyle.Top, Height = 120, Name = "pnlEditMast" };
            pnlEditMastTwo = new PanelControl { Dock = DockStyle.Top, Height = 35, Name = "pnlEditMastTwo" };
            pnlEditDetail = new PanelControl { Dock = DockStyle.Fill, Name = "pnlEditDetail" };
            pnlCheck = new PanelControl { Dock = DockStyle.Bottom, Height = 40, Name = "pnlCheck" };
            lbl_BillNo = new LabelControl { Text = "单号", Location = new System.Drawing.Point(10, 12), Name = "lbl_BillNo" };
            txtBillNo = new TextEdit { Location = new System.Drawing.Point(70, 8), Width = 150, Name = "txtBillNo" };
            txtBillNo.Properties.ReadOnly = true;
            txtBillNo.Tag = "999";
            pnlEditMast.Controls.Add(lbl_BillNo);
            pnlEditMast.Controls.Add(txtBillNo);
            // The platform's signature panel: the stand-in has no signatures to show, so it stays hidden and never lies
            // over the controls that screens put in pnlCheck (Mono would stack it above them).
            billSignatureGroup = new Panel { Dock = DockStyle.Right, Width = 300, Name = "billSignatureGroup", Visible = false };
            label15 = new Label { AutoSize = true, Location = new System.Drawing.Point(10, 12), Name = "label15" };
            pnlCheck.Controls.Add(billSignatureGroup);
            pnlCheck.Controls.Add(label15);
            pnlDataEdit.Controls.Add(pnlEditDetail);
            pnlDataEdit.Controls.Add(pnlEditMastTwo);
            pnlDataEdit.Controls.Add(pnlEditMast);
            pnlDataEdit.Controls.Add(pnlCheck);
            billEdit.Controls.Add(pnlDataEdit);
            pnlMaster.Controls.Add(tabControl);
            Controls.Add(pnlTitle);
            Controls.SetChildIndex(pnlTitle, 1);
            tabControl.SelectedPageChanged += tabControl_SelectedPageChanged;
            gvBillList.DoubleClick += (s, e) => OpenBill(FocusedListBillNo());
            GridMenu.Items.Add("追加", null, (s, e) => MenuAdd_Click(s, e));
            GridMenu.Items.Add("删除", null, (s, e) => MenuDel_Click(s, e));
        }

        /// <summary>Page of the bill module <paramref name="moduleCode"/>.</summary>
        public FrmBillBasePage(string moduleCode) : this()
        {
            FormModuleCode = module = moduleCode;
            objBill = new Fac_Bill_2Table(moduleCode);
            BillTypeID = objBill.BillType;
            objBase = new BillPageBase(objBill);
            objBill.PostBillCheck = SetSaveCheckResult;
            objBill.DetailSetBinding(this);
            Text = lblBillName.Text = objBill.BillTitle;
            ifHaveAddRight = FacSYS.Permission.FunctionPopedom(moduleCode, "Add");
            objBill.MastTable.ColumnChanged += (s, e) => { ShowMasterValue(e.Row, e.Column); if (!loading) { MasterColumnChanged(e.Row, e.Column); BillDataChanged(); } };
            DataTable detail = objBill.DetailTable;
            if (detail != null)
            {
                detail.RowChanged += (s, e) => { if (!loading && e.Action == DataRowAction.Add) { OnDetailNewRecord(e.Row); BillDataChanged(); } };
                detail.ColumnChanging += (s, e) => { if (!loading) DetailColumnChangeing(detail.TableName, e.Row, e.Column); };
                detail.ColumnChanged += (s, e) => { if (!loading) { OnDetailColumnChanged(e.Row, e.Column); BillDataChanged(); } };
                detail.RowDeleted += (s, e) => { if (!loading) { OnDetailRowDeleted(e.Row); BillDataChanged(); } };
            }
            SetToolBarLanguage();
        }

        /// <summary>The page shows its toolbar state once the screen is built.</summary>
        protected override void Form_Load(object sender, EventArgs e)
        {
            base.Form_Load(sender, e);
            if (objBill != null) RefreshWindows(editing);
        }

        /// <summary>The look-up editors of the filter and edit panels get their data modules and handlers (SetFieldLookUps).</summary>
        protected void InitLookUpData()
        {
            foreach (Control panel in new Control[] { pnlFind, pnlEditMast, pnlEditMastTwo }) SetFieldLookUps(panel);
        }

        #region list and bill
        /// <summary>Shows the bills of objBill.BillListTable in the list tab.</summary>
        protected void BindingBillListSource()
        {
            if (gvBillList.Columns.Count == 0) SetBillGrid.AddColumns(objBill.MastFieldInfoTable, gvBillList, objBill.BillListTable);
            grdBillList.DataSource = objBill.BillListTable.DefaultView;
        }

        string FocusedListBillNo()
        {
            DataRow row = gvBillList.GetDataRow(gvBillList.FocusedRowHandle);
            return row == null ? null : row[objBill.BillNoFieldName].ToString();
        }

        /// <summary>Reads the bill and shows it in the edit tab.</summary>
        protected void OpenBill(string billNo)
        {
            if (string.IsNullOrEmpty(billNo) || objBill == null) return;
            Load(() => objBill.LoadBill(billNo));
            if (objBill.MastTable.Rows.Count == 0) return;
            editing = false;
            ShowBill();
        }

        void ShowBill()
        {
            DataRow row = objBill.MastTable.Rows[0];
            BillStatus = row.Table.Columns.Contains("BillStatus") ? row["BillStatus"].ToString() : "0";
            txtBillNo.Text = objBill.BillNo;
            DataTable state = row.Table.Columns.Contains("BillStatusName") ? FacPUB.BaseData.Query("SysState", "StateFixFlag = 'BillState' And StateType = @Value", BillStatus) : null;
            lblBillState.Text = state == null ? "" : state.Rows.Count > 0 ? state.Rows[0]["StateName"].ToString() : row["BillStatusName"].ToString();
            BindingDataSource();
            var ds = new DataSet();
            ds.Tables.Add(objBill.MastTable.Copy());
            if (objBill.DetailTable != null) ds.Tables.Add(objBill.DetailTable.Copy());
            AfterOpenBill(ds);
            RefreshWindows(false);
            ShowPage(billEdit);
        }

        /// <summary>Reads the current bill again from the database.</summary>
        protected void RefreshBillData()
        {
            string billNo = objBill.BillNo;
            if (billNo == "") return;
            editing = false;
            OpenBill(billNo);
        }

        void Load(Action action)
        {
            loading = true;
            try { action(); } finally { loading = false; }
        }

        void ShowPage(XtraTabPage page)
        {
            pageByCode = true;
            try { tabControl.SelectedTabPage = page; } finally { pageByCode = false; }
            PageChangeOperateBtns(tabControl.SelectedTabPageIndex);
        }

        bool HasBill { get { return objBill != null && objBill.MastTable.Rows.Count > 0 && objBill.MastTable.Rows[0].RowState != DataRowState.Deleted; } }

        /// <summary>
        /// Shows a master value set by code in the controls bound to its field (under Mono a binding manager stops
        /// passing row changes on to its controls once an edit of it has ended, e.g. by a save). The control being
        /// typed in keeps its text.
        /// </summary>
        void ShowMasterValue(DataRow row, DataColumn column)
        {
            if (showingMaster || row.RowState == DataRowState.Detached || objBill.MasterPoint == null) return;
            showingMaster = true;
            try
            {
                foreach (Binding b in objBill.MasterPoint.Bindings)
                    if (string.Equals(b.BindingMemberInfo.BindingField, column.ColumnName, StringComparison.OrdinalIgnoreCase) && !b.Control.ContainsFocus) b.ReadValue();
            }
            finally { showingMaster = false; }
        }

        /// <summary>
        /// The open bill's rows changed outside edit mode: once the handler that changed them has run, a user with
        /// the add right gets edit mode (Save, Cancel) if the bill still differs from the one read; else a bill
        /// status saved by the handler (a page's own audit) sets the toolbar as for the reopened bill.
        /// </summary>
        void BillDataChanged()
        {
            if (editing || checkPending || !IsHandleCreated) return;
            checkPending = true;
            BeginInvoke((Action)(() =>
            {
                checkPending = false;
                if (IsDisposed || editing || !HasBill || objBill.MastTable.Rows[0].RowState == DataRowState.Added) return;
                DataRow row = objBill.MastTable.Rows[0];
                string saved = row.Table.Columns.Contains("BillStatus") ? row["BillStatus", DataRowVersion.Original].ToString() : BillStatus;
                if (ifHaveAddRight && (Changed(objBill.MastTable) || Changed(objBill.DetailTable))) RefreshWindows(true);
                else if (saved != BillStatus)
                {
                    BillStatus = saved;
                    PageChangeOperateBtns(tabControl.SelectedTabPageIndex);
                }
            }));
        }

        /// <summary>True when a row was added or deleted, or holds a value other than the one read.</summary>
        static bool Changed(DataTable table)
        {
            if (table == null) return false;
            foreach (DataRow row in table.Rows)
            {
                if (row.RowState == DataRowState.Added || row.RowState == DataRowState.Deleted) return true;
                if (row.RowState == DataRowState.Modified)
                    foreach (DataColumn c in table.Columns)
                        if (!Equals(row[c, DataRowVersion.Original], row[c])) return true;
            }
            return false;
        }
        #endregion

        #region toolbar
        protected virtual void BtnRefresh_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (objBill == null || !CheckBeforeRefresh()) return;
            RefreshBefore();
            objBill.GetBillList(this, billListWhere);
            BindingBillListSource();
            // The list read again keeps the open bill focused.
            for (int i = 0; i < gvBillList.RowCount; i++) if (gvBillList.GetDataRow(i)[objBill.BillNoFieldName].ToString() == objBill.BillNo) gvBillList.FocusedRowHandle = i;
            if (!editing) ShowPage(billSchedule);
        }

        protected virtual void BtnNew_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (objBill == null) return;
            Load(() => objBill.InitBill(true));
            BillStatus = "0";
            // A new bill is numbered at once (the bill type's next number), as the pages check txtBillNo before saving.
            objBill.MastTable.Rows[0][objBill.BillNoFieldName] = FacPUB.Wordbook.GetMaxCodeByCompany(FacPUB.SysParam.Company, objBill.ModuleCode, 1, 10);
            txtBillNo.Text = objBill.BillNo;
            lblBillState.Text = "";
            BindingDataSource();
            editing = true;
            ShowPage(billEdit);
            if (objBill.MastTable.Columns.Contains("BillDate") && objBill.MastTable.Rows[0]["BillDate"] == DBNull.Value)
                objBill.MastTable.Rows[0]["BillDate"] = SqlServer.SqlDatabase.GetDate().Date;
            InitMasterField();
            RefreshWindows(true);
        }

        protected virtual void BtnEdit_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!HasBill) return;
            editing = true;
            ShowPage(billEdit);
            RefreshWindows(true);
        }

        protected virtual void BtnCancel_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (objBill == null) return;
            editing = false;
            if (HasBill && objBill.MastTable.Rows[0].RowState != DataRowState.Added) RefreshBillData();
            else
            {
                Load(() => objBill.InitBill(false));
                RefreshWindows(false);
                ShowPage(billSchedule);
            }
            state = "0";
        }

        protected virtual void BtnPost_ItemClick(object sender, ItemClickEventArgs e)
        {
            state = "-1";
            if (!HasBill) return;
            EndEdits();
            if (!CheckBillData() || !BeforeSave()) return;
            state = objBase.SaveBill();
            if (state == "0") RefreshBillData();
            else if (state != "-1") CommonCls.HKMessageBox.Show(state, FrmGetRes.GetInfo("formBaseTitle4"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        protected virtual void BtnDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!HasBill || objBill.MastTable.Rows[0].RowState == DataRowState.Added) return;
            if (CommonCls.HKMessageBox.Show(FrmGetRes.GetInfo("formBaseInfo7"), FrmGetRes.GetInfo("formBaseTitle4"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            state = objBase.DeleteBill();
            if (state != "0") { if (state != "-1") CommonCls.HKMessageBox.Show(state); return; }
            editing = false;
            RefreshWindows(false);
            ShowPage(billSchedule);
        }

        /// <summary>Audits the bill (operate type "1").</summary>
        protected virtual void barMenuAudit_ItemClick(object sender, ItemClickEventArgs e) { Audit("1"); }

        /// <summary>Takes the audit back (operate type "2").</summary>
        protected virtual void barBackAudit_ItemClick(object sender, ItemClickEventArgs e) { Audit("2"); }

        void Audit(string operateType)
        {
            if (!HasBill || objBill.MastTable.Rows[0].RowState == DataRowState.Added || editing) return;
            state = "0";
            SetAuditCheckResult(null, operateType, ref state);
            if (state != "0") return;
            bool audit = operateType == "1";
            DataRow row = objBill.MastTable.Rows[0];
            Set(row, "BillStatus", audit ? 1 : 0);
            Set(row, "BillStatusName", FrmGetRes.GetInfo(audit ? "BillStatus1" : "BillStatus0"));
            Set(row, "Checker", audit ? (object)FacPUB.SysParam.UserID : DBNull.Value);
            Set(row, "CheckerName", audit ? (object)FacPUB.SysParam.UserName : DBNull.Value);
            Set(row, "CheckDate", audit ? (object)SqlServer.SqlDatabase.GetDate() : DBNull.Value);
            state = objBill.SaveBill();
            if (state == "0") RefreshBillData();
            else if (state != "-1") CommonCls.HKMessageBox.Show(state);
        }

        static void Set(DataRow row, string column, object value)
        {
            if (row.Table.Columns.Contains(column)) row[column] = value;
        }

        protected void EndEdits()
        {
            Control ctl = GetFocusedControl();
            if (ctl != null) { pnlEditMast.Focus(); ctl.Focus(); }
            // A grid cell's open editor is posted too (leaving the grid does not end its edit under Mono).
            for (Control c = ctl; c != null; c = c.Parent) (c as DataGridView)?.EndEdit();
            objBill.MasterPoint?.EndCurrentEdit();
            objBill.DetailManagerPoint?.EndCurrentEdit();
        }
        #endregion

        #region what pages override
        protected virtual bool CheckBeforeRefresh() { return CheckBeforeRefreshInSub(); }
        protected virtual bool CheckBeforeRefreshInSub() { return true; }
        protected virtual void RefreshBefore() { }
        protected virtual bool CheckData() { return true; }
        protected bool CheckBillData() { EndEdits(); return CheckData(); }
        protected virtual bool BeforeSave() { return true; }
        protected bool CheckBillBalanceClosed() { return false; }
        /// <summary>True when the bill's status in the database is the one on screen.</summary>
        protected bool CheckCurBillStateEqualDBBillState()
        {
            if (!HasBill || objBill.MastTable.Rows[0].RowState == DataRowState.Added || !objBill.MastTable.Columns.Contains("BillStatus")) return true;
            DataTable t = SqlServer.SqlDatabase.ExecuteBatch("Select BillStatus From " + objBill.MastTableName + " Where CompanyID = @c And " + objBill.BillNoFieldName + " = @b",
                new Dictionary<string, object> { { "@c", FacPUB.SysParam.Company }, { "@b", objBill.BillNo } }).Tables[0];
            return t.Rows.Count > 0 && t.Rows[0][0].ToString() == objBill.MastTable.Rows[0]["BillStatus", DataRowVersion.Original].ToString();
        }
        protected virtual void AfterOpenBill(DataSet currentDS) { }
        protected virtual void InitMasterField() { }
        protected virtual void SetSaveCheckResult(DataSet returnDataSet, ref string stateValue)
        {
            stateValue = returnDataSet == null || returnDataSet.Tables.Count == 0 || returnDataSet.Tables[0].Rows.Count == 0 ? "0" : "-1";
            if (stateValue != "0") CommonCls.HKMessageBox.Show(returnDataSet.Tables[0].Rows[0][0].ToString());
        }
        protected virtual void SetAuditCheckResult(DataSet returnDataSet, string operateType, ref string stateValue) { }
        protected virtual void MasterColumnChanged(DataRow masterCurRow, DataColumn currentColumn) { }
        protected virtual void DetailColumnChangeing(string modulecode, DataRow detailCurRow, DataColumn currentColumn) { }
        private protected virtual void OnDetailNewRecord(DataRow row) { }
        private protected virtual void OnDetailColumnChanged(DataRow row, DataColumn column) { }
        private protected virtual void OnDetailRowDeleted(DataRow row) { }
        private protected virtual void OnDetailRowFocused(DataRowView row) { }
        protected virtual void gvDetailBase_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e) { }

        /// <summary>Binds the master fields of the edit tab to the bill (controls named prefix + field: txtRemark, dteBillDate, …).</summary>
        protected virtual void BindingDataSource()
        {
            if (bound || objBill == null) return;
            bound = true;
            BindFields(pnlEditMast);
            BindFields(pnlEditMastTwo);
        }

        void BindFields(Control container)
        {
            foreach (Control c in container.Controls)
            {
                string field = FieldInfo.FieldOf(c.Name);
                if (c is HK.Controls.PopupLookUpEdit plu)
                {
                    if (plu.BindIDField != "" && plu.SourceBindView == null) { plu.SourceBindView = objBill.MastView; plu.SourceBindPoint = objBill.MasterPoint; }
                }
                else if (c is BaseEdit && field != null && objBill.MastTable.Columns.Contains(field) && c.DataBindings.Count == 0 && c != txtBillNo)
                    c.DataBindings.Add("EditValue", objBill.MastView, field, true, DataSourceUpdateMode.OnPropertyChanged);
                else if (!(c is BaseEdit) && c.HasChildren) BindFields(c);
            }
        }

        protected virtual void RefreshWindows(bool EnableState) { SetModify(EnableState); }

        protected virtual void SetModify(bool canModify)
        {
            SetModifyMastTable(canModify);
            SetModifyDetailTable(canModify);
            CtlOperateBtns(canModify);
        }

        protected virtual void SetModifyMastTable(bool canModify)
        {
            SetEnabled(pnlEditMast, canModify);
            SetEnabled(pnlEditMastTwo, canModify);
        }

        static void SetEnabled(Control container, bool enabled)
        {
            foreach (Control c in container.Controls)
            {
                if (c is Label || c is LabelControl || "999".Equals(c.Tag)) continue;
                if (c is HK.Controls.PopupLookUpEdit plu) plu.ReadOnly = !enabled;
                if (c is BaseEdit || c is HK.Controls.PopupLookUpEdit || c is SimpleButton || c is Button) c.Enabled = enabled;
                else if (c.HasChildren) SetEnabled(c, enabled);
            }
        }

        protected virtual void SetModifyDetailTable(bool canModify) { }

        /// <summary>Toolbar state: editing (Save, Cancel) or browsing (New; Edit, Delete and Audit while not audited, else un-audit;
        /// a page that hides Audit, as the wave bills, keeps Edit and Delete whatever its BillStatus).</summary>
        protected virtual void CtlOperateBtns(bool EnableState)
        {
            editing = EnableState;
            bool open = HasBill && objBill.MastTable.Rows[0].RowState != DataRowState.Added;
            BtnPost.Enabled = BtnCancel.Enabled = EnableState;
            BtnNew.Enabled = !EnableState && ifHaveAddRight;
            BtnRefresh.Enabled = !EnableState;
            BtnEdit.Enabled = BtnDelete.Enabled = !EnableState && open && ifHaveAddRight && (BillStatus == "0" || BtnAudit.Visibility == BarItemVisibility.Never);
            BtnAudit.Enabled = barMenuAudit.Enabled = !EnableState && open && BillStatus == "0";
            barBackAudit.Enabled = !EnableState && open && BillStatus != "0";
        }

        protected virtual void PageChangeOperateBtns(int pageIndex)
        {
            if (pageIndex == 0 && !editing) BtnEdit.Enabled = BtnDelete.Enabled = BtnAudit.Enabled = barBackAudit.Enabled = false;
            else CtlOperateBtns(editing);
        }

        /// <summary>The user goes to the edit tab: the bill focused in the list opens (unless one is being edited).</summary>
        protected virtual void tabControl_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            if (pageByCode) return;
            if (tabControl.SelectedTabPage == billEdit && !editing)
            {
                string billNo = FocusedListBillNo();
                if (billNo != null && billNo != objBill?.BillNo) OpenBill(billNo);
            }
            lblBillState.Visible = tabControl.SelectedTabPage == billEdit;
            PageChangeOperateBtns(tabControl.SelectedTabPageIndex);
        }

        /// <summary>Adds a detail row (BeforeDetailNewRecord may stop it).</summary>
        protected virtual void MenuAdd_Click(object sender, EventArgs e)
        {
            if (objBill != null && editing && BeforeDetailNewRecord()) objBill.DetailNewRecord();
        }

        protected virtual void MenuDel_Click(object sender, EventArgs e)
        {
            if (objBill != null && editing) objBill.DetailDelRecord();
        }

        protected virtual bool BeforeDetailNewRecord() { return true; }
        #endregion

        #region detail grid
        /// <summary>
        /// Shows the first detail table in the grid and keeps objBill's current detail row on the focused row, and the
        /// focus on the current row where code moves it (a row added by 追加), as DevExpress's view follows its CurrencyManager.
        /// </summary>
        protected void BindDetailGrid(GridControl grid, GridView view)
        {
            if (objBill.DetailTable == null) return;
            grid.DataSource = objBill.DetailTable.DefaultView;
            if (view.Tag != null) return;
            view.Tag = "bound";
            view.FocusedRowChanged += (s, e) =>
            {
                BindingManagerBase manager = objBill.DetailManagerPoint;
                int index = view.GetFocusedDataSourceRowIndex();
                if (manager == null || index < 0 || index >= manager.Count) return;
                manager.Position = index;
                OnDetailRowFocused(objBill.DetailCurDR);
                DetailPositionChanged(objBill.DetailCurDR, index);
            };
            BindingManagerBase current = objBill.DetailManagerPoint;
            if (current != null) current.PositionChanged += (s, e) => { if (current.Position >= 0 && current.Count == view.RowCount) view.FocusedRowHandle = current.Position; };
            view.CellValueChanging += gvDetailBase_CellValueChanging;
            view.CellValueChanged += (s, e) => { if (e.Column != null) MaterialChanged(e.Column.FieldName); };
        }

        protected virtual void DetailPositionChanged(DataRowView detailCurRow, int rowNo) { }

        /// <summary>Columns of the grid from the detail table's field captions.</summary>
        protected void CreateDetailColumns(GridView view)
        {
            DataTable detail = objBill.DetailTable;
            if (detail != null && view.Columns.Count == 0) SetBillGrid.AddColumns(objBill.DetailGetFieldInfo(detail.TableName), view, detail);
        }

        /// <summary>The end of an edit of a MaterialCode cell makes the page look the material up (GetMaterialInfo).</summary>
        void MaterialChanged(string fieldName)
        {
            if (inMaterialInfo || !string.Equals(fieldName, "MaterialCode", StringComparison.OrdinalIgnoreCase)) return;
            inMaterialInfo = true;
            try { GetMaterialInfo(); } finally { inMaterialInfo = false; }
        }

        protected virtual void GetMaterialInfo() { }
        #endregion
    }
}
