// Stand-in for the ERP platform (FrmPUB): the general query screen: toolbar, a top panel for the filters
// and the master panel for the grids. Refresh is wired here; the screens wire the other buttons they show.
// On loading, the platform sets up the look-up editors that the screen leaves to it (SetFieldLookUps).
using System;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace FrmPUB
{
    /// <summary>General query screen.</summary>
    public class FrmGeneralBase : FrmToolBarBase
    {
        protected BarLargeButtonItem BtnRefresh, BtnFirst, BtnPrior, BtnNext, BtnLast, BtnAdd, BtnDelete, BtnAudit, BtnLock, BtnPrint, BtnExcel;
        protected BarButtonItem menuExcelImport, menuImprotFormat;
        protected PanelControl pnlTop;
        protected GridHitInfo GridHitInfo;
        protected TaskInfoExplorer ucTaskInfoExplorer = new TaskInfoExplorer();

        public FrmGeneralBase()
        {
            BtnRefresh = AddButton("BtnRefresh", "刷新", 7, (s, e) => BtnRefresh_ItemClick(s, e));
            BtnFirst = AddButton("BtnFirst", "首笔", 1, null, false);
            BtnPrior = AddButton("BtnPrior", "上笔", 2, null, false);
            BtnNext = AddButton("BtnNext", "下笔", 3, null, false);
            BtnLast = AddButton("BtnLast", "末笔", 4, null, false);
            BtnAdd = AddButton("BtnAdd", "新增", 10, null, false);
            BtnDelete = AddButton("BtnDelete", "删除", 13, null, false);
            BtnAudit = AddButton("BtnAudit", "审核", 16, null, false);
            BtnLock = AddButton("BtnLock", "锁定", 19, null, false);
            BtnPrint = AddButton("BtnPrint", "打印", 8, null, false);
            BtnExcel = AddButton("BtnExcel", "导出", 9, null, false);
            menuExcelImport = AddMenuItem(ExcelImportMenu, "menuExcelImport", "Excel导入");
            menuImprotFormat = AddMenuItem(ExcelImportMenu, "menuImprotFormat", "导入格式");
            pnlTop = new PanelControl { Dock = System.Windows.Forms.DockStyle.Top, Height = 60, Name = "pnlTop" };
            Controls.Add(pnlTop);
            Controls.SetChildIndex(pnlTop, 1);
        }

        /// <summary>The platform sets up the screen's look-up editors (SetFieldLookUps) before the screen's own loading.</summary>
        protected override void Form_Load(object sender, EventArgs e)
        {
            base.Form_Load(sender, e);
            SetFieldLookUps(this);
        }

        protected virtual void InitControl() { }
        protected virtual void InitLookUpData() { }
        protected virtual void BtnRefresh_ItemClick(object sender, ItemClickEventArgs e) { }
        protected virtual void BtnFirst_ItemClick(object sender, ItemClickEventArgs e) { }
        protected virtual void BtnPrior_ItemClick(object sender, ItemClickEventArgs e) { }
        protected virtual void BtnNext_ItemClick(object sender, ItemClickEventArgs e) { }
        protected virtual void BtnLast_ItemClick(object sender, ItemClickEventArgs e) { }
        protected virtual void BtnAdd_ItemClick(object sender, ItemClickEventArgs e) { }
        protected virtual void BtnDelete_ItemClick(object sender, ItemClickEventArgs e) { }
        protected virtual void BtnAudit_ItemClick(object sender, ItemClickEventArgs e) { }
        protected virtual void BtnLock_ItemClick(object sender, ItemClickEventArgs e) { }
        protected virtual void BtnPrint_ItemClick(object sender, ItemClickEventArgs e) { }
        protected virtual void BtnExcel_ItemClick(object sender, ItemClickEventArgs e) { }
        protected virtual void menuExcelImport_ItemClick(object sender, ItemClickEventArgs e) { }
    }
}
