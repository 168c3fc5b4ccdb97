// Stand-in for the ERP platform (CommonCls): the module registry that the host fills (FrmPublic.objModule)
// and the binding of look-up editors to a table or to a data module's rows (FacPUB.LookUpData.GetBaseData).
// Field lists are ';'-separated; titles and widths go with the shown fields in the same order.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

namespace CommonCls
{
    /// <summary>A registered module (screen): code, caption, class name, argument.</summary>
    public class ModuleItem
    {
        public string ModuleCode { get; set; }
        public string ModuleName { get; set; }
        public string ClassName { get; set; }
        public string Argument { get; set; }
    }

    /// <summary>The module registry.</summary>
    public class ModuleCollection
    {
        private readonly List<ModuleItem> items = new List<ModuleItem>();

        public int Count { get { return items.Count; } }

        public ModuleItem this[int index] { get { return items[index]; } }

        /// <summary>Index of the module with <paramref name="code"/> (ignoring case), or -1.</summary>
        public int FindbyCode(string code)
        {
            return items.FindIndex(i => string.Equals(i.ModuleCode, code, StringComparison.OrdinalIgnoreCase));
        }

        public void Add(ModuleItem item) { items.Add(item); }

        public void Clear() { items.Clear(); }
    }

    /// <summary>Public helpers of the platform's screens.</summary>
    public static class FrmPublic
    {
        private static readonly ModuleCollection modules = new ModuleCollection();

        /// <summary>The modules registered by the host.</summary>
        public static ModuleCollection objModule { get { return modules; } }

        #region Grid look-up editors
        // Argument order of the callers: shown fields, value member, display member.

        public static void SetLookUpEdit(DataTable dataSource, string moduleCode, GridLookUpEdit edit, string showFields, string valueMember, string displayMember, bool allowNull, string titles, string widths)
        {
            Bind(edit.Properties, dataSource, showFields, titles, widths, valueMember, displayMember);
        }

        public static void SetLookUpEdit(DataTable dataSource, GridLookUpEdit edit, string showFields, string titles, string valueMember, string displayMember, bool allowNull, bool p7)
        {
            Bind(edit.Properties, dataSource, showFields, titles, "", valueMember, displayMember);
        }

        public static void SetLookUpEdit(DataTable dataSource, string moduleCode, RepositoryItemGridLookUpEdit edit, string showFields, string valueMember, string displayMember, bool allowNull)
        {
            Bind(edit, dataSource, showFields, "", "", valueMember, displayMember);
        }

        public static void SetLookUpEdit(string moduleCode, string dataModuleCode, GridLookUpEdit edit, string showFields, string valueMember, string displayMember)
        {
            SetLookUpEdit(moduleCode, dataModuleCode, edit.Properties, showFields, valueMember, displayMember, "", true);
        }

        public static void SetLookUpEdit(string moduleCode, string dataModuleCode, GridLookUpEdit edit, string showFields, string valueMember, string displayMember, string filter)
        {
            SetLookUpEdit(moduleCode, dataModuleCode, edit.Properties, showFields, valueMember, displayMember, filter, true);
        }

        public static void SetLookUpEdit(string moduleCode, string dataModuleCode, GridLookUpEdit edit, string showFields, string valueMember, string displayMember, string filter, bool allowNull)
        {
            SetLookUpEdit(moduleCode, dataModuleCode, edit.Properties, showFields, valueMember, displayMember, filter, allowNull);
        }

        public static void SetLookUpEdit(string moduleCode, string dataModuleCode, RepositoryItemGridLookUpEdit edit, string showFields, string valueMember, string displayMember)
        {
            SetLookUpEdit(moduleCode, dataModuleCode, edit, showFields, valueMember, displayMember, "", true);
        }

        /// <summary>Binds the rows of data module <paramref name="dataModuleCode"/> (narrowed by <paramref name="filter"/>),
        /// titled by the data module's field titles.</summary>
        public static void SetLookUpEdit(string moduleCode, string dataModuleCode, RepositoryItemGridLookUpEdit edit, string showFields, string valueMember, string displayMember, string filter, bool allowNull)
        {
            Bind(edit, FacPUB.LookUpData.GetBaseData(moduleCode, dataModuleCode, filter ?? ""), showFields,
                FacPUB.Wordbook.GetSingleTitle(dataModuleCode, showFields), "", valueMember, displayMember);
        }

        /// <summary>Sets the editor's rows, members and the shown columns of its drop-down grid.</summary>
        private static void Bind(RepositoryItemGridLookUpEdit edit, DataTable dataSource, string showFields, string titles, string widths, string valueMember, string displayMember)
        {
            string[] fields = Split(showFields), captions = Split(titles), sizes = Split(widths);
            edit.View.Columns.Clear();
            for (int i = 0; i < fields.Length; i++)
            {
                GridColumn column = new GridColumn { Name = fields[i], FieldName = fields[i], Caption = i < captions.Length && captions[i] != "" ? captions[i] : fields[i], Visible = true, VisibleIndex = i };
                int width;
                if (i < sizes.Length && int.TryParse(sizes[i], out width)) column.Width = width;
                edit.View.Columns.Add(column);
            }
            edit.NullText = "";
            edit.ValueMember = valueMember;
            edit.DisplayMember = displayMember;
            edit.DataSource = dataSource == null ? null : dataSource.DefaultView;
        }
        #endregion

        #region Look-up editors
        public static void SetLookUpEdit(DataTable dataSource, LookUpEdit edit, string valueMember, string displayMember)
        {
            SetLookUpEdit(dataSource, edit, valueMember, displayMember, "");
        }

        /// <summary>Binds a table to a look-up editor; it shows <paramref name="showFields"/>, or the display member.</summary>
        public static void SetLookUpEdit(DataTable dataSource, LookUpEdit edit, string valueMember, string displayMember, string showFields)
        {
            Bind(edit.Properties, dataSource, valueMember, displayMember, Split(showFields).DefaultIfEmpty(displayMember));
        }

        private static void Bind(RepositoryItemLookUpEdit edit, DataTable dataSource, string valueMember, string displayMember, IEnumerable<string> shownFields)
        {
            edit.Columns.Clear();
            foreach (string field in shownFields) edit.Columns.Add(new LookUpColumnInfo(field));
            edit.ShowHeader = false;
            edit.ShowFooter = false;
            edit.NullText = "";
            edit.ValueMember = valueMember;
            edit.DisplayMember = displayMember;
            edit.DataSource = dataSource;
        }
        #endregion

        #region System states
        public static void SetSysStateLookUpEdit(string moduleCode, string dataModuleCode, LookUpEdit edit, string filter)
        {
            SetSysStateLookUpEdit(moduleCode, dataModuleCode, edit.Properties, filter, new string[0]);
        }

        public static void SetSysStateLookUpEdit(string moduleCode, string dataModuleCode, LookUpEdit edit, string filter, string[] exceptStates)
        {
            SetSysStateLookUpEdit(moduleCode, dataModuleCode, edit.Properties, filter, exceptStates);
        }

        public static void SetSysStateLookUpEdit(string moduleCode, string dataModuleCode, RepositoryItemLookUpEdit edit, string filter, string exceptState)
        {
            SetSysStateLookUpEdit(moduleCode, dataModuleCode, edit, filter, new[] { exceptState });
        }

        /// <summary>Binds the states of data module <paramref name="dataModuleCode"/> (e.g. "SysState" with
        /// filter "StateFixFlag='TaskType'"): value StateID, shown the state's name; the state IDs in
        /// <paramref name="exceptStates"/> are left out (blank entries are ignored).</summary>
        public static void SetSysStateLookUpEdit(string moduleCode, string dataModuleCode, RepositoryItemLookUpEdit edit, string filter, string[] exceptStates)
        {
            DataTable states = FacPUB.LookUpData.GetBaseData(moduleCode, dataModuleCode, filter ?? "");
            string idField = (states.Columns["StateID"] ?? states.Columns[0]).ColumnName;
            foreach (DataRow row in states.Select().Where(r => exceptStates.Any(s => s.Trim() != "" && s.Trim() == Convert.ToString(r[idField]))))
                states.Rows.Remove(row);
            string nameField = new[] { FacPUB.SysParam.SystemLanguage + "StateName", "StateName", "CNStateName" }.FirstOrDefault(states.Columns.Contains)
                ?? states.Columns[states.Columns.Count - 1].ColumnName;
            Bind(edit, states, idField, nameField, new[] { nameField });
        }
        #endregion

        /// <summary>Limits a spin editor to whole numbers from <paramref name="minValue"/> up to <paramref name="digits"/> digits.</summary>
        public static void SetMaskProperty(SpinEdit edit, int valueType, int digits, int minValue, int decimals)
        {
            edit.Properties.MinValue = minValue;
            edit.Properties.MaxValue = (decimal)Math.Pow(10, digits) - 1;
        }

        private static string[] Split(string list)
        {
            return string.IsNullOrEmpty(list) ? new string[0] : list.Split(';');
        }
    }
}
