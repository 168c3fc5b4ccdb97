/*
 * Shows the rows of a caller-supplied DataTable in a grid with a 0/1 IsSelect tick column, and
 * closes with OK only once at least one row is ticked. The constructor resets every row to 0, sets
 * up a check editor that stores 1/0, and binds the table's DefaultView. The select-all, clear-all
 * and invert buttons rewrite IsSelect through SelectData. Each tick is written straight into the
 * focused DataRow. After OK, the caller reads drSelected.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using CommonCls;
using DevExpress.XtraEditors.Repository;
using FrmPUB;

namespace FrmWMS.MaterialScan
{
    public partial class FrmWMS_MaterialStoreCheckDelBox : FrmPUB.FrmBase
    {
        /// <summary>
        /// ToTable builds a new table, so the returned row belongs to that copy rather than to
        /// dtSource; the result is null while nothing is ticked.
        /// </summary>
        public DataRow drSelected { get { return ((DataView)grdSource.DataSource).ToTable().Select(" IsSelect=1 ").FirstOrDefault(); } }
        public FrmWMS_MaterialStoreCheckDelBox()
        {
            InitializeComponent();
        }
        public FrmWMS_MaterialStoreCheckDelBox(DataTable dtSource)
        {
            InitializeComponent();
            initCtrlProperties(dtSource);
        }
        private void initCtrlProperties(DataTable dtSource)
        {
            //按钮
            BtnSure.Text = FrmWMS_GetRes.GetInfo("BtnOK");
            BtnCancle.Text = FrmWMS_GetRes.GetInfo("BtnCancel");
            // The table must already have an IsSelect column. Zeroing it keeps drSelected null
            // until the user ticks a row.
            foreach (DataRow dr in dtSource.Rows)
            {
                dr["IsSelect"] = 0;
                dr.EndEdit();
            }
            // Replaces chkControl as the column editor; the 1/0 values match the "IsSelect=1"
            // filter in drSelected.
            RepositoryItemCheckEdit rpiCheck = new RepositoryItemCheckEdit();
            rpiCheck.ValueUnchecked = 0;
            rpiCheck.ValueChecked = 1;
            rpiCheck.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(chkControl_EditValueChanging);
            gvcIsSelect.ColumnEdit = rpiCheck;
            gvcIsSelect.OptionsColumn.ReadOnly = false;
            this.btnselectall.Click += new EventHandler(this.Btnselectall_Click);
            this.btncancleall.Click += new EventHandler(Btncancleall_Click);
            this.btnresverall.Click += new EventHandler(Btnresverall_Click);
            // Binding happens after the reset and editor setup, so the grid first shows every box
            // unticked.
            grdSource.DataSource = dtSource.DefaultView;
        }
        private void Btnresverall_Click(object sender, EventArgs e)
        {
            SelectData(2);
        }

        private void Btncancleall_Click(object sender, EventArgs e)
        {
            SelectData(0);
        }

        private void Btnselectall_Click(object sender, EventArgs e)
        {
            SelectData(1);
        }

        /// <summary>
        /// A _type of 0 clears, 1 ticks and 2 inverts, walking row handles 0 to RowCount-1. For
        /// example, inverting rows holding 1,0 leaves 0,1; for 0 or 1, only rows whose value
        /// differs are written.
        /// </summary>
        private void SelectData(int _type)
        {
            if (this.gvSource.RowCount > 0)
            {
                for (int i = 0; i < this.gvSource.RowCount; i++)
                {
                    if (_type==2)
                    {
                        // The value goes through ToString before conversion, so it must hold an
                        // integer string.
                        if (Convert.ToInt32(this.gvSource.GetDataRow(i)["IsSelect"].ToString()) == 0)
                        {
                            this.gvSource.GetDataRow(i)["IsSelect"] = 1;
                        }
                        else
                        {
                            this.gvSource.GetDataRow(i)["IsSelect"] = 0;
                        }
                        if (this.gvSource.GetDataRow(i) == null) return;
                        (this.gvSource.GetDataRow(i)).EndEdit();                
                    }
                    else
                    {
                        if (Convert.ToInt32(this.gvSource.GetDataRow(i)["IsSelect"].ToString())!=_type)
                        {
                            this.gvSource.GetDataRow(i)["IsSelect"] = _type;
                            if (this.gvSource.GetDataRow(i) == null) return;
                           (this.gvSource.GetDataRow(i)).EndEdit();                
                        }
                    }
                
                }
            }
        }
        /// <summary>
        /// Copies the new value into the focused row and calls UpdateCurrentRow, so drSelected sees
        /// the tick without the user leaving the cell. Null or empty values are ignored.
        /// </summary>
        private void chkControl_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            DataView dvMaster = gvSource.DataSource as DataView;
            if (dvMaster == null || dvMaster.Count <= 0) { return; }

            if (e != null && e.NewValue != null && !string.IsNullOrEmpty(e.NewValue.ToString()))
            {
                int rowindex = gvSource.FocusedRowHandle;
                DataRow drMaster = gvSource.GetDataRow(rowindex);
                if (drMaster == null) return;
                drMaster["IsSelect"] = e.NewValue;
                this.gvSource.UpdateCurrentRow();
            }
        }
        private void BtnCancle_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void BtnSure_Click(object sender, EventArgs e)
        {
            // With nothing ticked, DialogResult stays unset and the dialog remains open.
            if (drSelected == null) {
                HKMessageBox.Show("请选择需要删除记录的箱号", FrmGetRes.GetInfo("TitleInfo1"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }
    }
}
