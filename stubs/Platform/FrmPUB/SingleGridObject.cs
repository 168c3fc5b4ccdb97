// Stand-in for the ERP platform (FrmPUB): FrmSingleGrid's ObjSingle: all rows of a single-table module of
// the session's company (table and key fields from the module's Sys_BillModule row), edited in memory and
// written back with parameterised SQL.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SqlServer;

namespace FrmPUB
{
    /// <summary>Rows of a single-table module.</summary>
    public class SingleGridObject
    {
        private readonly FacBill.Fac_Bill_1Table module;
        private DataTable table;

        public SingleGridObject(string moduleCode, Form form)
        {
            module = new FacBill.Fac_Bill_1Table(moduleCode);
            Load();
            ManagerPoint = form.BindingContext[MastEditView];
        }

        /// <summary>Registry row of the module (TableName, KeyFields, …).</summary>
        public DataTable InfoTable { get { return module.MastInfoTable; } }
        public DataTable FieldInfoTable { get { return module.MastFieldInfoTable; } }
        public DataView MastEditView { get; private set; }
        public BindingManagerBase ManagerPoint { get; private set; }
        /// <summary>The row being shown or edited.</summary>
        public DataRow CurrentRow { get { return ManagerPoint != null && ManagerPoint.Position >= 0 && ManagerPoint.Count > 0 ? ((DataRowView)ManagerPoint.Current).Row : null; } }
        /// <summary>"1" a new row, "2" a changed row, "0" a saved row.</summary>
        public string TableState
        {
            get { DataRow r = CurrentRow; return r == null ? "0" : r.RowState == DataRowState.Added ? "1" : r.RowState == DataRowState.Modified ? "2" : "0"; }
        }

        /// <summary>Reads the rows again.</summary>
        public void Load()
        {
            DataTable read = SqlDatabase.ExecuteBatch("Select * From " + module.MastTableName + " Where CompanyID = @c",
                new Dictionary<string, object> { { "@c", FacPUB.SysParam.Company } }).Tables[0];
            foreach (DataColumn c in read.Columns) c.ReadOnly = false;
            if (table == null) { table = read; MastEditView = new DataView(table); }
            else { table.Clear(); table.Merge(read); }
            table.AcceptChanges();
        }

        /// <summary>Adds a row of the session's company and makes it current.</summary>
        public void AddNew()
        {
            ManagerPoint.EndCurrentEdit();
            DataRow row = table.NewRow();
            if (table.Columns.Contains("CompanyID")) row["CompanyID"] = FacPUB.SysParam.Company;
            table.Rows.Add(row);
            ManagerPoint.Position = MastEditView.Count - 1;
        }

        /// <summary>Writes the changed rows; "0" or the error.</summary>
        public string Save()
        {
            ManagerPoint.EndCurrentEdit();
            string[] keys = InfoTable.Rows[0]["KeyFields"].ToString().Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries).Select(k => k.Trim()).ToArray();
            var sql = new List<string>();
            var ps = new Dictionary<string, object>();
            Func<object, string> p = v => { string n = "@p" + ps.Count; ps[n] = v; return n; };
            foreach (DataRow r in table.Rows)
            {
                if (r.RowState == DataRowState.Unchanged) continue;
                var version = r.RowState == DataRowState.Added ? DataRowVersion.Current : DataRowVersion.Original;
                string where = string.Join(" And ", keys.Select(k => "[" + k + "] = " + p(r[k, version])));
                var cols = table.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToList();
                if (r.RowState == DataRowState.Deleted) sql.Add("Delete From " + module.MastTableName + " Where " + where);
                else if (r.RowState == DataRowState.Added)
                    sql.Add("Insert Into " + module.MastTableName + " (" + string.Join(", ", cols.Select(c => "[" + c + "]")) + ") Values (" + string.Join(", ", cols.Select(c => p(r[c]))) + ")");
                else sql.Add("Update " + module.MastTableName + " Set " + string.Join(", ", cols.Select(c => "[" + c + "] = " + p(r[c]))) + " Where " + where);
            }
            if (sql.Count == 0) return "0";
            try { SqlDatabase.ExecuteBatch(string.Join(Environment.NewLine, sql), ps); }
            catch (Exception ex) { return ex.Message; }
            table.AcceptChanges();
            return "0";
        }

        /// <summary>Drops the unsaved changes.</summary>
        public void Cancel() { ManagerPoint.CancelCurrentEdit(); table.RejectChanges(); }
    }
}
