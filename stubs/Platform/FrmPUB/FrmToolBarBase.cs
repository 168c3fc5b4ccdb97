// Stand-in for the ERP platform (FrmPUB): the frame shared by the platform's toolbar forms (FrmGeneralBase,
// FrmSingleGrid, the bill pages): a toolbar whose items raise ItemClick, image lists, pop-up menus and the
// master panel that screens' designer code fills.
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraBars;

namespace FrmPUB
{
    /// <summary>Toolbar frame of the platform forms.</summary>
    public class FrmToolBarBase : FrmBase
    {
        protected readonly IContainer baseComponents = new Container();
        protected BarManager barManager1;
        protected Bar bar1;
        protected ImageList HKToolImageList, toolImage, toolImage2, toolImage3, imageList1;
        protected PopupMenu AuditMenu, PrintMenu, PrintDetailMenu, SaveMenu, ExcelImportMenu;
        protected Panel pnlMaster;
        /// <summary>Module code of the screen (given to the constructor, or set by the screen).</summary>
        protected string FormModuleCode = "";
        /// <summary>Result of the last operation: "0" done, "-1" stopped, other text a message.</summary>
        protected string state = "0";
        protected bool IsGridViewRowEvent;

        public FrmToolBarBase()
        {
            barManager1 = new BarManager(baseComponents);
            bar1 = new Bar { BarName = "Tools", Text = "Tools", DockStyle = BarDockStyle.Top };
            HKToolImageList = new ImageList(baseComponents); toolImage = new ImageList(baseComponents);
            toolImage2 = new ImageList(baseComponents); toolImage3 = new ImageList(baseComponents); imageList1 = new ImageList(baseComponents);
            AuditMenu = Menu(); PrintMenu = Menu(); PrintDetailMenu = Menu(); SaveMenu = Menu(); ExcelImportMenu = Menu();
            pnlMaster = new Panel { Dock = DockStyle.Fill, Name = "pnlMaster" };
            var dock = new BarDockControl { Dock = DockStyle.Top };
            barManager1.Bars.AddRange(new[] { bar1 });
            barManager1.DockControls.Add(dock);
            barManager1.Form = this;
            barManager1.Images = HKToolImageList;
            Controls.Add(pnlMaster);
            Controls.Add(dock);
            Size = new System.Drawing.Size(1024, 700);
            AddButton("BtnClose", "关闭", 0, (s, e) => Close());
        }

        protected PopupMenu Menu()
        {
            return new PopupMenu(baseComponents) { Manager = barManager1 };
        }

        /// <summary>Adds a toolbar button; the click calls <paramref name="click"/> (null: the screen wires it).</summary>
        protected BarLargeButtonItem AddButton(string name, string caption, int imageIndex, ItemClickEventHandler click, bool visible = true)
        {
            var item = new BarLargeButtonItem { Name = name, Caption = caption, ImageIndex = imageIndex, PaintStyle = BarItemPaintStyle.CaptionGlyph,
                Visibility = visible ? BarItemVisibility.Always : BarItemVisibility.Never };
            item.Id = barManager1.Items.Count;
            barManager1.Items.AddRange(new BarItem[] { item });
            bar1.LinksPersistInfo.AddRange(new[] { new LinkPersistInfo(item, true) });
            if (click != null) item.ItemClick += click;
            return item;
        }

        /// <summary>Adds an item to a pop-up menu of the toolbar.</summary>
        protected BarButtonItem AddMenuItem(PopupMenu menu, string name, string caption)
        {
            var item = new BarButtonItem { Name = name, Caption = caption };
            barManager1.Items.AddRange(new BarItem[] { item });
            menu.AddItem(item);
            return item;
        }

        /// <summary>Toolbar captions in the session language (resource id = item name; no text keeps the caption).</summary>
        protected void SetToolBarLanguage()
        {
            foreach (BarItem item in barManager1.Items)
            {
                string text = FrmGetRes.GetInfo(item.Name);
                if (!string.IsNullOrEmpty(text) && text != item.Name) item.Caption = item.Hint = text;
            }
        }

        /// <summary>The innermost focused control.</summary>
        protected Control GetFocusedControl()
        {
            Control c = ActiveControl;
            while (c is ContainerControl cc && cc.ActiveControl != null) c = cc.ActiveControl;
            return c;
        }

        /// <summary>
        /// The platform's set-up of the look-up editors in <paramref name="container"/>. One that its designer left
        /// without a data module and that no code has bound takes the data module that the screen's module gives its
        /// field (name plu/lue + field; Sys_FieldLookUp): a LookUpEdit gets the rows now, a PopupLookUpEdit gets the
        /// data module's fields and is bound to its field of the bound row. Each PopupLookUpEdit with a data module
        /// loads its rows through plu_LookUpOpen, plu_LookUpRefresh and plu_LookUpOpenBase; the others keep the
        /// rows the screen gives them.
        /// </summary>
        protected void SetFieldLookUps(Control container)
        {
            string moduleCode = FormModuleCode;
            for (int i = 0; moduleCode == "" && i < CommonCls.FrmPublic.objModule.Count; i++)
                if (CommonCls.FrmPublic.objModule[i].ClassName == GetType().FullName) moduleCode = CommonCls.FrmPublic.objModule[i].ModuleCode;
            foreach (Control c in container.Controls)
            {
                string field = FieldInfo.FieldOf(c.Name);
                if (c is HK.Controls.PopupLookUpEdit plu)
                {
                    DataRow lookUp = field != null && plu.DataModuleCode == "" && plu.IDField == "" && plu.DataSource == null ? FacPUB.LookUpData.GetFieldLookUp(moduleCode, field) : null;
                    if (lookUp != null)
                        CommonCls.HKControlBind.BindingPopupLookUpEdit(plu, lookUp["IDField"].ToString(), lookUp["CodeField"].ToString(), lookUp["NameField"].ToString(),
                            lookUp["DataModuleCode"].ToString(), lookUp["DataFilter"].ToString(), plu.Caption, "100;100", lookUp["CodeField"] + ";" + lookUp["NameField"],
                            FacPUB.Wordbook.GetSingleTitle(lookUp["DataModuleCode"].ToString(), lookUp["CodeField"] + ";" + lookUp["NameField"]),
                            plu.BindIDField != "" ? plu.BindIDField : field, plu.BindCodeField, plu.BindNameField, plu.MoreSelect, plu.ControlSelectType,
                            plu.SourceBindView, plu.SourceBindPoint, plu.IsAppendCaption, null, null, null, plu.ShowCodeField);
                    if (string.IsNullOrEmpty(plu.FormModuleCode)) plu.FormModuleCode = moduleCode;
                    if (plu.DataModuleCode == "") continue;
                    plu.LookUpOpen -= plu_LookUpOpen; plu.LookUpOpen += plu_LookUpOpen;
                    plu.LookUpRefresh -= plu_LookUpRefresh; plu.LookUpRefresh += plu_LookUpRefresh;
                    plu.LookUpOpenBase -= plu_LookUpOpenBase; plu.LookUpOpenBase += plu_LookUpOpenBase;
                }
                else if (c is DevExpress.XtraEditors.LookUpEdit lue)
                {
                    DataRow lookUp = field != null && lue.Properties.DataSource == null ? FacPUB.LookUpData.GetFieldLookUp(moduleCode, field) : null;
                    if (lookUp != null)
                        CommonCls.FrmPublic.SetLookUpEdit(FacPUB.LookUpData.GetBaseData(moduleCode, lookUp["DataModuleCode"].ToString(), lookUp["DataFilter"].ToString()),
                            lue, lookUp["IDField"].ToString(), lookUp["NameField"].ToString());
                }
                else if (!(c is DevExpress.XtraEditors.BaseEdit) && c.HasChildren) SetFieldLookUps(c);
            }
        }

        /// <summary>Labels named lbl_Field / lblField in <paramref name="container"/> take the field's caption from the field table.</summary>
        protected void SetControlLanguage(Control container, DataTable fieldInfoTable) { SetControlLanguage(container, fieldInfoTable, 0); }

        protected void SetControlLanguage(Control container, DataTable fieldInfoTable, int flag)
        {
            if (container == null || fieldInfoTable == null) return;
            foreach (Control c in container.Controls)
            {
                string field = c.Name.StartsWith("lbl_") ? c.Name.Substring(4) : c.Name.StartsWith("lbl") ? c.Name.Substring(3) : null;
                DataRow info = field == null ? null : FieldInfo.Find(fieldInfoTable, field);
                if (info != null && !(c is TextBoxBase)) c.Text = FieldInfo.Caption(info);
                if (c.HasChildren) SetControlLanguage(c, fieldInfoTable, flag);
            }
        }
    }

    /// <summary>Reads the platform's field tables (Sys_BillMasterField rows: FieldName, caption, width, order, visibility, …).</summary>
    static class FieldInfo
    {
        /// <summary>The value of the first of <paramref name="names"/> that the row has, or "".</summary>
        public static string Get(DataRow row, params string[] names)
        {
            foreach (string n in names)
                if (row.Table.Columns.Contains(n) && row[n] != DBNull.Value) return row[n].ToString();
            return "";
        }

        public static DataRow Find(DataTable table, string field)
        {
            foreach (DataRow r in table.Rows)
                if (r.RowState != DataRowState.Deleted && string.Equals(Get(r, "FieldName"), field, StringComparison.OrdinalIgnoreCase)) return r;
            return null;
        }

        /// <summary>The field an editor shows, from its name (txtRemark, dteBillDate, lue_Type, plu_StockID, …), or null.</summary>
        public static string FieldOf(string name)
        {
            foreach (string prefix in new[] { "txt", "dte", "lue", "glu", "chk", "spe", "cbo", "mmo", "rdo", "tim", "plu" })
                if (name.StartsWith(prefix) && name.Length > prefix.Length) return name.Substring(prefix.Length).TrimStart('_');
            return null;
        }

        public static string Caption(DataRow row)
        {
            string caption = Get(row, "FieldCaption", "Caption", "FieldTitle", "FieldDesc");
            return caption == "" ? Get(row, "FieldName") : caption;
        }
    }
}
