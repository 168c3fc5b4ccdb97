// Stand-in for the ERP platform (FrmPUB): the base of every platform form. Load, FormClosed and the
// PopupLookUpEdit events call the virtual members that screens override.
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace FrmPUB
{
    /// <summary>Base form of the platform.</summary>
    public class FrmBase : Form
    {
        /// <summary>ID of a lookup before it opened (screens set it in plu_LookUpOpen).</summary>
        public string PluOldValue { get; set; }

        public FrmBase()
        {
            Load += Form_Load;
            FormClosed += FrmBase_FormClosed;
        }

        protected virtual void Form_Load(object sender, EventArgs e) { }

        protected virtual void FrmBase_FormClosed(object sender, FormClosedEventArgs e) { DisposeCustom(); }

        /// <summary>Releases what a screen holds; called when the form closes.</summary>
        protected virtual void DisposeCustom() { }

        /// <summary>A lookup opens: loads its rows by its data-module code.</summary>
        protected virtual void plu_LookUpOpen(object sender, EventArgs e)
        {
            var plu = (HK.Controls.PopupLookUpEdit)sender;
            PluOldValue = plu.IDValue;
            if (!string.IsNullOrEmpty(plu.DataModuleCode))
                plu.DataSource = FacPUB.LookUpData.GetBaseData(plu.FormModuleCode, plu.DataModuleCode, plu.DataFilter);
        }

        /// <summary>A lookup asks for fresh rows: drops the cached base data and loads again.</summary>
        protected virtual void plu_LookUpRefresh(object sender, EventArgs e)
        {
            var plu = (HK.Controls.PopupLookUpEdit)sender;
            if (string.IsNullOrEmpty(plu.DataModuleCode)) return;
            FacPUB.BaseData.SetBaseData(plu.DataModuleCode, null);
            plu_LookUpOpen(sender, e);
        }

        /// <summary>Opens the common selection window over the lookup's rows and takes the chosen row.</summary>
        protected virtual void plu_LookUpOpenBase(object sender, EventArgs e)
        {
            var plu = (HK.Controls.PopupLookUpEdit)sender;
            if (plu.DataSource == null) return;
            using (var frm = new Form { Text = plu.FormTitle, Size = new Size(600, 400), StartPosition = FormStartPosition.CenterParent })
            {
                var grid = new DataGridView { Dock = DockStyle.Fill, DataSource = plu.DataSource, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
                grid.CellDoubleClick += (s, a) => frm.DialogResult = DialogResult.OK;
                grid.KeyDown += (s, a) => { if (a.KeyCode == Keys.Enter) frm.DialogResult = DialogResult.OK; };
                frm.Controls.Add(grid);
                if (frm.ShowDialog(this) != DialogResult.OK || grid.CurrentRow == null) return;
                var row = ((DataRowView)grid.CurrentRow.DataBoundItem).Row;
                PluOldValue = plu.IDValue;
                plu.IDValue = Field(row, plu.IDField);
                plu.CodeValue = Field(row, plu.CodeField);
                plu.NameValue = Field(row, plu.NameField);
            }
        }

        static string Field(DataRow row, string name)
        {
            return !string.IsNullOrEmpty(name) && row.Table.Columns.Contains(name) ? row[name].ToString() : "";
        }

        /// <summary>Enter moves on to the next field.</summary>
        protected void Control_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\r') return;
            e.Handled = true;
            SelectNextControl((Control)sender, true, true, true, true);
        }
    }
}
