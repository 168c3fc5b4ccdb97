/*
 * Holds column setup and key handling shared by the scan dialogs. AddColumns reads its arguments
 * as flat field/caption pairs. HandleKeys maps F7 and F8 to the first and second input box, F12 to
 * the caller's confirm action and Esc to Cancel. It returns true only when it acted, so each
 * dialog's ProcessCmdKey falls back to the base handler on false.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace FrmWMS.MaterialScan
{
    /// <summary>
    /// 扫描端对话框共用的表格列与按键处理
    /// </summary>
    public static class FrmWMS_DialogHelper
    {
        #region 表格列
        /// <summary>
        /// 依次加入可见列，参数为 字段名, 标题, 字段名, 标题 …
        /// </summary>
        public static void AddColumns(GridView view, params string[] fieldCaptions)
        {
            // A trailing field with no caption is skipped: with 5 arguments the loop adds 2
            // columns.
            for (int i = 0; i + 1 < fieldCaptions.Length; i += 2)
            {
                // VisibleIndex takes the column count before the add, so columns show in argument
                // order: 0, 1, 2…
                view.Columns.Add(new GridColumn { FieldName = fieldCaptions[i], Caption = fieldCaptions[i + 1], Visible = true, VisibleIndex = view.Columns.Count });
            }
        }
        #endregion

        #region 按键处理
        /// <summary>
        /// 通用按键：F7/F8 依次定位到输入框，F12 确认，Esc 取消；已处理返回 true
        /// </summary>
        public static bool HandleKeys(Form form, Keys keyData, Action confirm, params TextEdit[] inputs)
        {
            // F7 gives 0, F8 gives 1 and any other key gives -1. F8 with only one input box falls
            // through and returns false.
            int input = keyData == Keys.F7 ? 0 : keyData == Keys.F8 ? 1 : -1;
            if (input >= 0 && input < inputs.Length)
            {
                inputs[input].Focus();
                inputs[input].SelectAll();
                return true;
            }
            if (keyData == Keys.F12)
            {
                confirm();
                return true;
            }
            if (keyData == Keys.Escape)
            {
                // Setting DialogResult on a modal form closes it.
                form.DialogResult = DialogResult.Cancel;
                return true;
            }
            return false;
        }
        #endregion
    }
}
