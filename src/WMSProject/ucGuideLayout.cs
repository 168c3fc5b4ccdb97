/*
 * Helpers that build the wizard pages and that every wizard step shares. They put grids and top
 * bars on a page, set up columns, tick rows through an "IsSelect" column, check input, show
 * messages and post the finished task. ucGuideTaskPage builds on them: it runs each NextStep
 * inside Try, goes back to the welcome page when stepping back from the first step, and points the
 * select-all, reverse and clear buttons at whatever table CurTable returns. The DataTables bound
 * to the grids are the state shared between these helpers and the pages; ticks and assignments are
 * written straight into their rows.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CommonCls;
using FacPUB;
using FrmPUB;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace FrmWMS.WMSProject
{
    /// <summary>
    /// 向导页面布局:页面上的表格、顶部控件栏和表格列
    /// </summary>
    internal static class ucGuideLayout
    {
        /// <summary>A grid with its view, docked in the page.</summary>
        public static void AddGrid(Control parent, DockStyle dock, out GridControl grid, out GridView view)
        {
            // Height only matters for grids docked Top; a Fill grid takes the space that is left.
            grid = new GridControl { Dock = dock, Height = 200 };
            view = new GridView();
            grid.MainView = view;
            view.OptionsView.ShowGroupPanel = false;
            parent.Controls.Add(grid);
        }

        /// <summary>A bar of controls side by side on top of the page.</summary>
        public static void AddBar(Control parent, params Control[] controls)
        {
            var bar = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 36 };
            foreach (var c in controls)
            {
                var radio = c as DevExpress.XtraEditors.RadioGroup;
                // Radio groups get 100 pixels per item and at least 200, so rdoTaskType with three
                // items is 300 wide. PopupLookUpEdit gets 260 and every other control gets 120.
                c.Width = radio != null ? 100 * System.Math.Max(2, radio.Properties.Items.Count) : c is HK.Controls.PopupLookUpEdit ? 260 : 120;
                if (radio != null) c.Height = 28;
                bar.Controls.Add(c);
            }
            parent.Controls.Add(bar);
        }

        /// <summary>
        /// 设置表格列:"IsSelect" 为勾选列(可编辑),其余 "字段:标题" 为只读文本列
        /// </summary>
        public static void SetColumns(GridView view, params string[] fields)
        {
            // Clearing first means a second call replaces the columns instead of adding to them.
            view.Columns.Clear();
            view.OptionsBehavior.Editable = true;
            view.OptionsView.ShowFooter = true;
            for (int i = 0; i < fields.Length; i++)
            {
                // "StorerCode:储位" splits into field StorerCode and caption 储位. A bare "Qty" uses
                // the field name as its caption, and any text after a second ':' is dropped.
                string[] f = fields[i].Split(':');
                // "IsSelect" becomes a 40-wide check column with the shared "GTSelect" caption,
                // whatever follows its colon. Every other field becomes a 100-wide text column,
                // placed at its index in the list.
                view.Columns.Add(f[0] == "IsSelect"
                    ? DevColumn.CreateColumn("check", "IsSelect", FrmPUB.FrmGetRes.GetInfo("GTSelect"), "IsSelect", "Int", 40, i, 5, false)
                    : DevColumn.CreateColumn("text", f[0], f.Length > 1 ? f[1] : f[0], f[0], 100, i, 0, true));
            }
        }

        /// <summary>
        /// 设置可编辑列(editor 不为空时作为该列的编辑器)
        /// </summary>
        public static void SetEditable(DevExpress.XtraGrid.Columns.GridColumn column, DevExpress.XtraEditors.Repository.RepositoryItem editor)
        {
            if (editor != null) column.ColumnEdit = editor;
            // The chained assignment sets both the editor's and the column's ReadOnly to false.
            // With a null editor, this changes the editor the column already has.
            column.ColumnEdit.ReadOnly = column.OptionsColumn.ReadOnly = false;
            column.OptionsColumn.AllowEdit = true;
        }

        /// <summary>Sets IsSelect of every row of a table (null: nothing) from its old value (empty: 0).</summary>
        public static void SetSelect(System.Data.DataTable table, System.Func<int, int> value)
        {
            if (table == null) return;
            // DBNull counts as 0 before the function is applied. For example, the reverse function
            // turns 1 into 0, and turns 0, null or any other value into 1.
            foreach (System.Data.DataRow dr in table.Rows) dr["IsSelect"] = value(dr["IsSelect"] is System.DBNull ? 0 : System.Convert.ToInt32(dr["IsSelect"]));
        }

        /// <summary>True when a row of the table is ticked; otherwise shows the message.</summary>
        public static bool CheckSelected(System.Data.DataTable table, string message)
        {
            if (Selected(table) > 0) return true;
            Warn(message);
            return false;
        }

        /// <summary>
        /// 检查表中每行都已指定 column(如人员);有未指定的行时显示提示信息
        /// </summary>
        public static bool CheckAssigned(DataTable table, string column, string message)
        {
            // The column name is pasted into the filter expression unquoted, so it must be a plain
            // column name. Rows whose value is null or empty are counted as unassigned. An empty
            // table passes.
            if (table.Select("Isnull(" + column + ",'') = ''").Length == 0) return true;
            Warn(message);
            return false;
        }

        /// <summary>
        /// 检查已选择仓库;未选择时提示
        /// </summary>
        public static bool CheckStock(HK.Controls.PopupLookUpEdit pluStockID)
        {
            // A stock counts as chosen only when its trimmed IDValue is not empty.
            if (pluStockID.IDValue.Trim() != string.Empty) return true;
            HKMessageBox.Show(FrmWMS_GetRes.GetInfo("CheckStockName") + HKMsgInfo.GetResString(HKTipInfo.StrEmpty));
            return false;
        }

        /// <summary>
        /// 显示提示信息(标题 formBaseTitle1)
        /// </summary>
        public static void Warn(string message)
        {
            HKMessageBox.Show(message, FrmGetRes.GetInfo("formBaseTitle1"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// 单据日期条件(起始日期为空时无条件)
        /// </summary>
        public static string DateFilter(DevExpress.XtraEditors.DateEdit dteBillDateS)
        {
            // The date is written as yyyy-MM-dd and appended as an SQL condition on alias A. The
            // caller's query must therefore use that alias.
            return dteBillDateS.EditValue == null ? string.Empty
                : " And A.BillDate >= '" + Convert.ToDateTime(dteBillDateS.EditValue).ToString("yyyy-MM-dd") + "'";
        }

        /// <summary>
        /// 执行操作,出错时显示错误信息并返回 false
        /// </summary>
        public static bool Try(Func<bool> action)
        {
            try
            {
                // Any exception becomes a message box and a false result, so a failing step
                // reports the error instead of escaping to the caller.
                return action();
            }
            catch (Exception ex)
            {
                HKMessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 勾选的人员(第一行);未勾选人员时提示并返回 null
        /// </summary>
        public static DataRow SelectedPerson(DataTable persons)
        {
            // Only the first ticked person is used when several are ticked.
            DataRow person = persons == null ? null : persons.Select("IsSelect = 1").FirstOrDefault();
            if (person == null) HKMessageBox.Show(FrmWMS_GetRes.GetInfo("ckTaskNoAssignPersonnel"));
            return person;
        }

        /// <summary>
        /// 勾选的人员分配给勾选的行(未勾选行时分配给所有未分配人员的行),复制 columns 列并取消勾选
        /// </summary>
        public static void AssignPerson(DataTable persons, DataTable rows, params string[] columns)
        {
            DataRow person = SelectedPerson(persons);
            if (person == null) return;
            // When no rows are ticked, the person goes to every row whose PersonnelID is null or
            // empty. Rows that already have a person keep it.
            DataRow[] selected = rows.Select("IsSelect = 1");
            foreach (DataRow dr in selected.Length > 0 ? selected : rows.Select("Isnull(PersonnelID,'') = ''"))
            {
                foreach (string c in columns) dr[c] = person[c];
                // Unticking each assigned row means the next pick of another person reaches only
                // rows ticked again, or rows still unassigned.
                dr["IsSelect"] = 0;
            }
        }

        /// <summary>
        /// 勾选人员的 PersonnelID,指定给勾选的来源单(未勾选来源单时全部勾选);未勾选人员时返回 null
        /// </summary>
        public static string PersonForSourceBills(DataTable persons, DataTable sourceBills)
        {
            DataRow person = SelectedPerson(persons);
            if (person == null) return null;
            // No ticked source bill means all are ticked, so the person applies to every bill.
            if (Selected(sourceBills) == 0) SetSelect(sourceBills, v => 1);
            return person["PersonnelID"].ToString();
        }

        /// <summary>
        /// 提交任务:成功("0")后提示并返回向导首页,否则显示返回的信息
        /// </summary>
        public static bool Post(System.Func<string> post, System.Action returnWelcomePage)
        {
            string result;
            // The wait dialog stays up while post runs on this thread. It is disposed before any
            // message box appears.
            using (var w = new DevExpress.Utils.WaitDialogForm(HKMsgInfo.GetResString(HKTipSysInfo.SaveWaitInfo), HKMsgInfo.GetResString(HKTipSysInfo.WaitPlease)))
            {
                w.Show();
                result = post();
            }
            // Only the exact string "0" counts as success; any other text is shown to the user as
            // the error.
            if (result != "0")
            {
                HKMessageBox.Show(result);
                return false;
            }
            HKMessageBox.Show(HKMsgInfo.GetResString(HKTipSysInfo.OperateSucceeded));
            returnWelcomePage.Invoke();
            return true;
        }

        /// <summary>Rows ticked (IsSelect = 1) of a table; 0 when it is null.</summary>
        public static int Selected(System.Data.DataTable table)
        {
            // Counts rows whose IsSelect equals 1; other values do not count.
            return table == null ? 0 : table.Select("IsSelect = 1").Length;
        }
    }

    /// <summary>
    /// 任务向导页面的公共部分:返回功能首页、第一步的初始状态、下一步出错提示、全选/反选/全消
    /// </summary>
    public class ucGuideTaskPage : ucGuideBase
    {
        /// <summary>
        /// Set once by the constructor; invoked after a successful Post and when stepping back from
        /// the first step.
        /// </summary>
        protected System.Action ReturnWelcomePage = null;//返回功能首页回调方法(WMS作业完成后要调用该方法)

        public ucGuideTaskPage(Form parentForm, Action action)
            : base(parentForm)
        {
            this.ReturnWelcomePage = action;
        }

        /// <summary>
        /// 第一步的初始状态:显示选择按钮,隐藏页签,步骤标题,默认作业仓库
        /// </summary>
        protected void InitFirstStep(string stepTitle, HK.Controls.PopupLookUpEdit pluStockID)
        {
            // Shows the bottom-left panel, hides the tab headers so pages change only through the
            // wizard, and fills the stock lookup with the default work stock from SysParam.
            this.pnlBottomLeft.Visible = true;
            tabControl.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            lblStepTitle.Text = FrmWMS_GetRes.GetInfo(stepTitle);
            pluStockID.IDValue = SysParam.WmsStockID;
            pluStockID.CodeTextEdit.Text = SysParam.WmsStockCode;
            pluStockID.NameTextEdit.Text = SysParam.WmsStockName;
        }

        #region //向导模式上一页/下一页
        protected sealed override bool OperationActionForNext(int curStep)
        {
            // Sealed so subclasses override NextStep instead; every step change goes through Try.
            return ucGuideLayout.Try(() => NextStep(curStep));
        }

        /// <summary>
        /// 进入下一步(出错时由 OperationActionForNext 提示)
        /// </summary>
        protected virtual bool NextStep(int curStep) { return OtherCheckBeforNextSet(curStep); }

        protected override bool OperationActionForPrior(int curStep)
        {
            // From the first step, going back leaves the wizard for the welcome page; from any
            // other step it just returns true.
            if (curStep == 0) this.ReturnWelcomePage.Invoke();
            return true;
        }
        #endregion

        #region//方法重载
        /// <summary>
        /// The three buttons act on CurTable(). SetSelect ignores null, so on pages with no
        /// tickable table they do nothing.
        /// </summary>
        protected override void BtnSelectAll_Click(object sender, EventArgs e) { ucGuideLayout.SetSelect(CurTable(), v => 1); }

        protected override void BtnSelectReverse_Click(object sender, EventArgs e) { ucGuideLayout.SetSelect(CurTable(), v => v == 1 ? 0 : 1); }

        protected override void BtnUnSelectAll_Click(object sender, EventArgs e) { ucGuideLayout.SetSelect(CurTable(), v => 0); }

        /// <summary>
        /// 当前页可勾选的表(没有时为 null)
        /// </summary>
        protected virtual DataTable CurTable() { return null; }
        #endregion
    }
}
