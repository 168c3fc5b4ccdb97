/*
 * Shows source bills in a grid with a checkbox column and lets the user keep at most one row
 * checked before confirming. The DataTable constructor calls initCtrlProperties, which adds an
 * integer IsSelect column set to 0 and binds the table's default view.
 * chkControl_EditValueChanging clears IsSelect on every other row whenever a box changes. The OK
 * button reads drSelected, which returns the first row with IsSelect=1, and keeps the dialog open
 * while no row is checked.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using FrmPUB;
using CommonCls;
using DevExpress.XtraGrid.Columns;

namespace FrmWMS.TaskList
{
    public partial class FrmWMS_PersonTaskConvert : FrmBase
    {
        #region 全局变量声明
        public DataRow drSelected
        {
            get
            {
                // ToTable builds a new table, so the returned row belongs to that copy rather than
                // the bound source; the result is null when no row is checked.
                return ((DataView)grdSource.DataSource).ToTable().Select(" IsSelect=1 ").FirstOrDefault();
            }
        }
        #endregion

        #region 自定义函数体
        /// <summary>
        /// 初始化界面属性并绑定数据源
        /// </summary>
        private void initCtrlProperties(DataTable dtSource)
        {
            this.Text = FrmWMS_GetRes.GetInfo("SourcePurReceipt");
            BillNoColumn.Caption = FrmWMS_GetRes.GetInfo("GTBillNo");
            BtnSure.Text = FrmWMS_GetRes.GetInfo("BtnOK");
            BtnCancle.Text = FrmWMS_GetRes.GetInfo("BtnCancel");

            // This changes the caller's table, and DataTable.Columns.Add throws if the table
            // already has an IsSelect column.
            dtSource.Columns.Add("IsSelect", typeof(Int32));
            foreach (DataRow dr in dtSource.Rows)
            {
                dr["IsSelect"] = 0;
                dr.EndEdit();
            }
            // Maps the checkbox states to 1 and 0 so that the " IsSelect=1 " filter in drSelected
            // matches checked rows.
            chkControl.ValueUnchecked = 0;
            chkControl.ValueChecked = 1;
            chkControl.EditValueChanging += chkControl_EditValueChanging;
            grdSource.DataSource = dtSource.DefaultView;
        }
        #endregion

        #region 自定义事件
        /// <summary>
        /// 首行复选框改成单选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkControl_EditValueChanging(object sender, ChangingEventArgs e)
        {
            DataView dvSource = (DataView)gvSource.DataSource;
            if (dvSource == null || dvSource.Count <= 0)
            {
                return;
            }

            // Example: ticking row 2 of 4 sets rows 0, 1 and 3 to 0 and row 2 to 1.
            if (e != null && e.NewValue != null && !string.IsNullOrEmpty(e.NewValue.ToString()))
            {
                int rowIndex = gvSource.GetFocusedDataSourceRowIndex();

                for (int i = 0; i < dvSource.Count; i++)
                {
                    DataRowView drSelect = dvSource[i];
                    if (i != rowIndex)
                    {
                        drSelect["IsSelect"] = 0;
                    }
                    else
                    {
                        drSelect["IsSelect"] = e.NewValue;
                    }
                    gvSource.UpdateCurrentRow();
                }
            }
        }

        private void BtnCancle_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void BtnSure_Click(object sender, EventArgs e)
        {
            // With no checked row, a message is shown and the dialog stays open.
            if (drSelected == null)
            {
                HKMessageBox.Show(FrmWMS_GetRes.GetInfo("ReceiptToMPSCheck"), FrmGetRes.GetInfo("TitleInfo1"),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Setting DialogResult closes a modally shown form, after which the caller can read
            // drSelected.
            this.DialogResult = DialogResult.OK;
        }
        #endregion

        #region 构造函数
        public FrmWMS_PersonTaskConvert()
        {
            InitializeComponent();
        }

        public FrmWMS_PersonTaskConvert(DataTable dtSource)
        {
            InitializeComponent();

            initCtrlProperties(dtSource);
        }
        #endregion


    }
}
