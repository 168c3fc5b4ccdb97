/*
 * Lists every module in the registry (FrmPublic.objModule, filled by HostSession.LoadModules) as
 * one row, in registry order, and opens the chosen row's screen on Enter or double-click.
 * OpenSelected passes the row's first column, the module code, to HostSession.TryCreateScreen.
 * That call has already shown any failure and returned null, so nothing opens then. The caption
 * reads SysParam, so the session must be signed in before this form is built.
 */
using System;
using System.Windows.Forms;
using CommonCls;

namespace FrmWMSHost
{
    /// <summary>
    /// The registered screens; Enter or a double-click opens the chosen one.
    /// </summary>
    public class FrmScreenList : Form
    {
        private readonly ListView lvScreens = new ListView();

        public FrmScreenList()
        {
            // These SysParam values are set by HostSession.SignIn and are empty strings where its
            // lookup found no row.
            Text = "FrmWMS - " + FacPUB.SysParam.CompanyName + " / " + FacPUB.SysParam.UserName + " / " + FacPUB.SysParam.WmsStockName;
            Width = 720;
            Height = 640;
            lvScreens.Dock = DockStyle.Fill;
            lvScreens.View = View.Details;
            lvScreens.FullRowSelect = true;
            lvScreens.MultiSelect = false;
            lvScreens.Columns.Add("Module code", 220);
            lvScreens.Columns.Add("Screen", 220);
            lvScreens.Columns.Add("Class", 260);
            for (int i = 0; i < FrmPublic.objModule.Count; i++)
            {
                ModuleItem item = FrmPublic.objModule[i];
                lvScreens.Items.Add(new ListViewItem(new[] { item.ModuleCode, item.ModuleName, item.ClassName }));
            }
            // Preselects the first row so Enter works at once without a click. An empty registry
            // leaves nothing selected.
            if (lvScreens.Items.Count > 0) lvScreens.Items[0].Selected = lvScreens.Items[0].Focused = true;
            lvScreens.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) OpenSelected(); };
            lvScreens.DoubleClick += (s, e) => OpenSelected();
            Controls.Add(lvScreens);
        }

        private void OpenSelected()
        {
            if (lvScreens.SelectedItems.Count == 0) return;
            // Text of a ListViewItem is its first subitem, which is the module code column.
            Form screen = HostSession.TryCreateScreen(lvScreens.SelectedItems[0].Text);
            if (screen != null) screen.Show();
        }
    }
}
