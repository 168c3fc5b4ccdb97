/*
 * Supplies a base form and shared static helpers for the warehouse scanning screens. Derived forms
 * can set a flag so that the Up and Down arrow keys move focus between fields as Tab does. The
 * static helpers apply standard DevExpress grid settings and number formats, export a grid view to
 * an xlsx file picked by the user, show message boxes with a shared caption, look up resource text
 * and test strings, tables and data sets for emptiness. The helpers keep no state between calls.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FrmPUB;
using CommonCls;
using FacSYS;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Views.Grid;

namespace FrmWMS.MaterialScan
{
    public class FrmWMS_Base : FrmPUB.FrmBase
    {
        /// <summary>
        /// When true, ProcessCmdKey turns Up into Shift+Tab and Down into Tab, so arrow keys step
        /// backward and forward through the focusable controls; when false, the arrow keys reach
        /// the base form unchanged.
        /// </summary>
        protected bool IsSendWmsTabKey = false;

        public FrmWMS_Base()
            : base()
        {
            InitializeComponent();
        }

        private System.ComponentModel.IContainer components = null;

        #region Export2Excel
        /// <summary>
        /// Excel导出
        /// </summary>
        /// <param name="gv"></param>
        /// <param name="SheetName"></param>
        public static void Export2Excel(DevExpress.XtraGrid.Views.Grid.GridView gv, string SheetName)
        {
            // An empty or missing grid gets a message and no save dialog.
            if (gv == null || gv.RowCount == 0)
            {
                HKMessageBox.Show(FrmWMS_GetRes.GetInfo("NoDataForExport"));
                return;
            }

            string fullName = string.Empty;
            SaveFileDialog f = new SaveFileDialog();
            // Suggested name is the sheet name plus a ten-digit yyMMddHHmm timestamp, so a sheet
            // named Stock yields "Stock" followed by year, month, day, hour and minute digits and
            // ".xlsx".
            f.FileName = SheetName + string.Format("{0:yyMMddHHmm}", DateTime.Now) + ".xlsx";
            f.Title = FrmWMS_GetRes.GetInfo("MenuExport");

            f.Filter = "(*.xlsx)|*.xlsx";
            if (f.ShowDialog() == DialogResult.OK)
            {
                fullName = f.FileName;
            }

            // fullName is only filled when the dialog returns OK, so a cancelled dialog ends the
            // export here without writing a file.
            if (string.IsNullOrWhiteSpace(fullName))
            {
                return;
            }
            // TextExportMode.Value writes the cell values rather than their formatted display
            // text.
            DevExpress.XtraPrinting.XlsxExportOptions option = new DevExpress.XtraPrinting.XlsxExportOptions(TextExportMode.Value, false);
            option.ExportMode = XlsxExportMode.SingleFile;
            // A blank sheet name leaves the library's default sheet name in place.
            if (!string.IsNullOrWhiteSpace(SheetName))
            {
                option.SheetName = SheetName;
            }
            gv.OptionsPrint.AutoWidth = false; //解决导出Excel大于50列时只导出50列bug
            gv.ExportToXlsx(fullName, option); //Excel导出
        }
        #endregion

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Up:
                    // Returning true marks the key as handled, so the base form and the focused
                    // control never see the original Up key.
                    if (IsSendWmsTabKey)
                    {
                        SendKeys.Send("+{Tab}");
                        return true;
                    }
                    else
                    {
                        return base.ProcessCmdKey(ref msg, keyData);
                    }
                case Keys.Down:
                    if (IsSendWmsTabKey)
                    {
                        SendKeys.Send("{Tab}");
                        return true;
                    }
                    else
                    {
                        return base.ProcessCmdKey(ref msg, keyData);
                    }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #region gridViewSet 设置GridView权限
        /// <summary>
        ///  设置GridView 默认配置
        /// </summary>
        /// <param name="gvDetail"></param>
        public static void SetDefaultGridViewOption(GridView gvDetail)
        {
            gvDetail.OptionsView.ColumnAutoWidth = false;
            gvDetail.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            gvDetail.OptionsView.ShowGroupPanel = false;
            gvDetail.OptionsMenu.EnableColumnMenu = false;
            gvDetail.OptionsCustomization.AllowSort = false;
            gvDetail.OptionsView.ShowFooter = true;

            gvDetail.OptionsNavigation.EnterMoveNextColumn = true;

            gvDetail.OptionsCustomization.AllowFilter = false;
            gvDetail.OptionsBehavior.ReadOnly = true;
            if (gvDetail.Columns.Count > 2)
            {
                // Column 0 uses its display format as a footer label, and column 1 counts rows
                // with thousand separators, such as 1,234.
                gvDetail.Columns[0].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
                gvDetail.Columns[0].SummaryItem.DisplayFormat = FrmPUB.FrmGetRes.GetInfo("RowCount");
                gvDetail.Columns[1].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
                gvDetail.Columns[1].SummaryItem.DisplayFormat = "{0:n0}";
            }
        }

        /// <summary>
        ///  设置GridView 默认配置
        /// </summary>
        /// <param name="gvDetail"></param>
        /// <param name="isEditable">是否允许编辑</param>
        /// <param name="allowSort">是否允许排序</param>
        public static void SetDefaultGridViewOption(GridView gvDetail, bool isEditable, bool allowSort)
        {
            gvDetail.OptionsView.ColumnAutoWidth = false;
            gvDetail.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            gvDetail.OptionsView.ShowGroupPanel = false;
            gvDetail.OptionsMenu.EnableColumnMenu = false;
            gvDetail.OptionsCustomization.AllowSort = allowSort;
            gvDetail.OptionsView.ShowFooter = true;

            gvDetail.OptionsNavigation.EnterMoveNextColumn = true;

            gvDetail.OptionsCustomization.AllowFilter = false;
            gvDetail.OptionsBehavior.Editable = true;
            gvDetail.OptionsBehavior.ReadOnly = !isEditable;
            //显示表格底部状态
            gvDetail.Columns[0].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
            gvDetail.Columns[0].SummaryItem.DisplayFormat = FrmPUB.FrmGetRes.GetInfo("RowCount");
            gvDetail.Columns[1].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            gvDetail.Columns[1].SummaryItem.DisplayFormat = "{0:n0}";
            // Every column ends up read-only whatever isEditable is, so a caller that wants
            // editable cells must clear OptionsColumn.ReadOnly on the chosen columns after this
            // call.
            foreach (DevExpress.XtraGrid.Columns.GridColumn gc in gvDetail.Columns)
            {
                gc.OptionsColumn.ReadOnly = true;
            }
        }

        /// <summary>
        /// Shows quantities as whole numbers with group separators, so 1234.6 displays as 1,235
        /// under a culture that uses commas.
        /// </summary>
        public static void SetGridColumnQtyDisplayFormat(params DevExpress.XtraGrid.Columns.GridColumn[] gcs)
        {
            foreach (DevExpress.XtraGrid.Columns.GridColumn gc in gcs)
            {
                gc.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                gc.DisplayFormat.FormatString = "{0:n0}";
            }
        }

        /// <summary>
        /// Footer total per column is the sum of its values, formatted the same way as the cells.
        /// </summary>
        public static void SetGridColumnQtySummaryItem(params DevExpress.XtraGrid.Columns.GridColumn[] gcs)
        {
            foreach (DevExpress.XtraGrid.Columns.GridColumn gc in gcs)
            {
                gc.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                gc.SummaryItem.DisplayFormat = "{0:n0}";
            }
        }
        #endregion

        /// <summary>
        /// All three message helpers use the same localized caption and differ only in buttons and
        /// icon.
        /// </summary>
        public static DialogResult ShowMsg(string msg)
        {
            return HKMessageBox.Show(msg, FrmPUB.FrmGetRes.GetInfo("formBaseTitle1"));
        }

        //显示OK、Cancel框
        public static DialogResult ShowMsgOkCancel(string msg)
        {
            return HKMessageBox.Show(msg, FrmPUB.FrmGetRes.GetInfo("formBaseTitle1"), MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
        }

        public static DialogResult ShowMsgError(string msg)
        {
            return HKMessageBox.Show(msg, FrmPUB.FrmGetRes.GetInfo("formBaseTitle1"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Falls back to the key itself when the resource lookup gives null or whitespace, so a
        /// missing entry still shows readable text instead of a blank.
        /// </summary>
        public static string GetInfo(string str)
        {
            string info = FrmWMS_GetRes.GetInfo(str);
            if (string.IsNullOrWhiteSpace(info))
            {
                return str;
            }
            return info;
        }

        #region 判空
        public static bool isNull(string str)
        {
            // Whitespace-only strings count as empty, as do null and "".
            if (string.IsNullOrWhiteSpace(str))
            {
                return true;
            }
            return false;
        }

        public static bool isNull(DataTable dt)
        {
            // A table with columns but no rows is treated as empty.
            if (dt == null || dt.Rows.Count <= 0)
            {
                return true;
            }
            return false;
        }

        public static bool isNull(DataSet ds)
        {
            // Only the first table is checked, so a data set whose first table is empty counts as
            // empty even if later tables have rows.
            if (ds == null || ds.Tables.Count <= 0 || isNull(ds.Tables[0]))
            {
                return true;
            }
            return false;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on explicit disposal, not from the finalizer
            // path, then always lets the base form release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmWMS_Base";
        }

        #endregion


    }


}
