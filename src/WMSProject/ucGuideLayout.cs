using System.Windows.Forms;
using CommonCls;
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
            view.Columns.Clear();
            view.OptionsBehavior.Editable = true;
            view.OptionsView.ShowFooter = true;
            for (int i = 0; i < fields.Length; i++)
            {
                string[] f = fields[i].Split(':');
                view.Columns.Add(f[0] == "IsSelect"
                    ? DevColumn.CreateColumn("check", "IsSelect", FrmPUB.FrmGetRes.GetInfo("GTSelect"), "IsSelect", "Int", 40, i, 5, false)
                    : DevColumn.CreateColumn("text", f[0], f.Length > 1 ? f[1] : f[0], f[0], 100, i, 0, true));
            }
        }

        /// <summary>Sets IsSelect of every row of a table (null: nothing) from its old value (empty: 0).</summary>
        public static void SetSelect(System.Data.DataTable table, System.Func<int, int> value)
        {
            if (table == null) return;
            foreach (System.Data.DataRow dr in table.Rows) dr["IsSelect"] = value(dr["IsSelect"] is System.DBNull ? 0 : System.Convert.ToInt32(dr["IsSelect"]));
        }

        /// <summary>True when a row of the table is ticked; otherwise shows the message.</summary>
        public static bool CheckSelected(System.Data.DataTable table, string message)
        {
            if (Selected(table) > 0) return true;
            HKMessageBox.Show(message, FrmPUB.FrmGetRes.GetInfo("formBaseTitle1"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return false;
        }

        /// <summary>
        /// 提交任务:成功("0")后提示并返回向导首页,否则显示返回的信息
        /// </summary>
        public static bool Post(System.Func<string> post, System.Action returnWelcomePage)
        {
            string result;
            using (var w = new DevExpress.Utils.WaitDialogForm(HKMsgInfo.GetResString(HKTipSysInfo.SaveWaitInfo), HKMsgInfo.GetResString(HKTipSysInfo.WaitPlease)))
            {
                w.Show();
                result = post();
            }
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
            return table == null ? 0 : table.Select("IsSelect = 1").Length;
        }
    }
}
