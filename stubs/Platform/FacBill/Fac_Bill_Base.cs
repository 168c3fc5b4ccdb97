// Stand-in for the ERP platform's FacBill bill objects (Fac_Bill_Base, Fac_Bill_1Table, Fac_Bill_2Table):
// a bill module's master table and detail tables, kept in memory for the screen and saved in one go.
// The registry Sys_BillModule (stubs/Platform/platform.sql) names, per module code, its table, key fields
// and kind: the master row (TableKind 'Master') has the bill-number field, title and the logic module of
// the bill's server operations; each detail row (TableKind 'Detail' or 'Size', MasterModuleCode = the
// bill's code) is a table holding CompanyID and the master's bill-number field. Field captions come from
// Sys_BillMasterField (ModuleCode = the table's module code). A part with a SelectSql is read from that query
// (its table's columns plus the names of what they refer to); only the table's own columns are saved.
// Saving: the bill's logic module may have the operation SaveBillCheck (parameters CompanyID, BillNo,
// module code; data = the changed rows, tables named by module code); its result (null without the
// operation) goes to PostBillCheck, and only state "0" saves. The changed rows are then written with
// parameterised SQL in one transaction.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using FacBillExpand;
using FacPUB;
using SqlServer;

namespace FacBill
{
    /// <summary>
    /// A bill of a module: master table, detail tables, their views and binding managers.
    /// </summary>
    public class Fac_Bill_Base
    {
        /// <summary>Receives the server's check result of a save; stateValue "0" lets the save go on.</summary>
        public delegate void PostBillCheckData(DataSet returnDataSet, ref string stateValue);

        /// <summary>Handler of the save check result.</summary>
        public PostBillCheckData PostBillCheck;

        /// <summary>Raised with the bill's field data set while the save SQL is built (flag "Save").</summary>
        public event Action<DataSet, string> AppendFieldTable;

        /// <summary>One table of the bill.</summary>
        private class Part
        {
            public string ModuleCode, TableName, Kind, SelectSql;
            public string[] Keys;
            public HashSet<string> Own;
            public DataTable Table, FieldInfo;
            public DataView View;
            public BindingManagerBase Manager;
        }

        private readonly Part master;
        private readonly List<Part> details = new List<Part>();
        private BindingContext bindingContext = new BindingContext();
        private readonly FacExpandBase logic;
        private List<string> saveSql = new List<string>();
        private Dictionary<string, object> saveParameters = new Dictionary<string, object>();

        public Fac_Bill_Base(string moduleCode)
        {
            ModuleCode = moduleCode;
            DataSet ds = SqlDatabase.ExecuteBatch(
                "Select * From Sys_BillModule Where ModuleCode = @Code; Select * From Sys_BillModule Where MasterModuleCode = @Code Order By SortNo",
                new Dictionary<string, object> { { "@Code", moduleCode } });
            if (ds.Tables[0].Rows.Count == 0) throw new ArgumentException("Bill module not registered in Sys_BillModule: " + moduleCode);
            MastInfoTable = ds.Tables[0];
            DataRow info = MastInfoTable.Rows[0];
            master = NewPart(info);
            foreach (DataRow row in ds.Tables[1].Rows) details.Add(NewPart(row));
            BillNoFieldName = info["BillNoField"].ToString();
            BillTitle = info["BillTitle"].ToString();
            BillType = info["BillTypeID"].ToString() != "" ? info["BillTypeID"].ToString() : moduleCode;
            logic = new FacExpandBase(moduleCode, info["LogicName"].ToString(), info["AssemblyName"].ToString());
            InitBill(true);
            BillListTable = master.Table.Clone();
        }

        private static Part NewPart(DataRow info)
        {
            return new Part
            {
                ModuleCode = info["ModuleCode"].ToString(),
                TableName = info["TableName"].ToString(),
                Kind = info["TableKind"].ToString(),
                SelectSql = info["SelectSql"].ToString(),
                Keys = info["KeyFields"].ToString().Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries).Select(k => k.Trim()).ToArray()
            };
        }

        #region registry values
        /// <summary>Module code of the bill.</summary>
        public string ModuleCode { get; private set; }
        /// <summary>Sys_BillModule row of the master (columns TableName, KeyFields, BillNoField, ...).</summary>
        public DataTable MastInfoTable { get; private set; }
        /// <summary>Table of the master.</summary>
        public string MastTableName { get { return master.TableName; } }
        /// <summary>Bill-number column of the master.</summary>
        public string BillNoFieldName { get; private set; }
        public string BillTitle { get; set; }
        /// <summary>Bill type of the bill (Sys_BillModule.BillTypeID, else its module code).</summary>
        public string BillType { get; set; }
        /// <summary>Field captions of the master (Sys_BillMasterField rows).</summary>
        public DataTable MastFieldInfoTable { get { return FieldInfo(master); } }
        /// <summary>Field captions of a detail table.</summary>
        public DataTable DetailGetFieldInfo(string detailModuleCode) { return FieldInfo(Detail(detailModuleCode)); }

        private static DataTable FieldInfo(Part part)
        {
            return part.FieldInfo ?? (part.FieldInfo = Wordbook.ExecutQueryForDS(
                "Select * From Sys_BillMasterField Where ModuleCode = '" + part.ModuleCode.Replace("'", "''") + "'").Tables[0]);
        }
        #endregion

        #region data
        public DataTable MastTable { get { return master.Table; } }
        public DataView MastView { get { return master.View; } }
        public BindingManagerBase MasterPoint { get { return master.Manager; } }
        /// <summary>The first detail table.</summary>
        public DataTable DetailTable { get { Part d = FirstDetail("Detail"); return d == null ? null : d.Table; } }
        /// <summary>The size table (TableKind 'Size').</summary>
        public DataTable SizeTable { get { Part d = FirstDetail("Size"); return d == null ? null : d.Table; } }
        public BindingManagerBase DetailManagerPoint { get { Part d = FirstDetail("Detail"); return d == null ? null : d.Manager; } }
        /// <summary>Current row of the first detail table.</summary>
        public DataRowView DetailCurDR { get { return Current(FirstDetail("Detail")); } }
        /// <summary>Bills found by the last GetBillList.</summary>
        public DataTable BillListTable { get; private set; }

        /// <summary>Bill number of the master row.</summary>
        public string BillNo
        {
            get
            {
                if (master.Table.Rows.Count == 0) return "";
                DataRow row = master.Table.Rows[0];
                return row[BillNoFieldName, row.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Default].ToString();
            }
        }

        /// <summary>"1" a new bill not saved, "2" a saved bill with changes, "0" a saved bill.</summary>
        public string BillState
        {
            get
            {
                if (master.Table.Rows.Count == 0) return "0";
                if (master.Table.Rows[0].RowState == DataRowState.Added) return "1";
                return master.Table.GetChanges() != null || details.Any(d => d.Table.GetChanges() != null) ? "2" : "0";
            }
        }

        private Part FirstDetail(string kind)
        {
            return details.FirstOrDefault(d => string.Equals(d.Kind, kind, StringComparison.OrdinalIgnoreCase));
        }

        private Part Detail(string detailModuleCode)
        {
            Part part = details.FirstOrDefault(d => string.Equals(d.ModuleCode, detailModuleCode, StringComparison.OrdinalIgnoreCase));
            if (part == null) throw new ArgumentException("Detail module " + detailModuleCode + " is not part of bill " + ModuleCode);
            return part;
        }

        private static DataRowView Current(Part part)
        {
            if (part == null || part.Manager == null || part.Manager.Count == 0 || part.Manager.Position < 0) return null;
            return part.Manager.Current as DataRowView;
        }

        public DataTable DetailGetData(string detailModuleCode) { return Detail(detailModuleCode).Table; }
        public BindingManagerBase DetailGetManagerPoint(string detailModuleCode) { return Detail(detailModuleCode).Manager; }

        /// <summary>Sum of a column over the first detail table's rows that are not deleted.</summary>
        public decimal GetFieldSumValue(string fieldName)
        {
            DataTable dt = DetailTable;
            if (dt == null) return 0;
            decimal sum = 0;
            foreach (DataRow row in dt.Rows)
                if (row.RowState != DataRowState.Deleted && row[fieldName] != DBNull.Value) sum += Convert.ToDecimal(row[fieldName]);
            return sum;
        }
        #endregion

        #region load
        /// <summary>Empties the bill (schemas of the tables); with newBill, a new master row for the session's company.</summary>
        public void InitBill(bool newBill)
        {
            Load(newBill ? null : BillNo, newBill);
        }

        /// <summary>Reads the saved bill with this number (company of the session).</summary>
        public void LoadBill(string billNo)
        {
            Load(billNo, false);
        }

        private void Load(string billNo, bool newBill)
        {
            LoadPart(master, billNo);
            foreach (Part d in details) LoadPart(d, billNo);
            if (newBill)
            {
                DataRow row = master.Table.NewRow();
                if (master.Table.Columns.Contains("CompanyID")) row["CompanyID"] = SysParam.Company;
                master.Table.Rows.Add(row);
            }
            Bind();
        }

        private void LoadPart(Part part, string billNo)
        {
            if (part.SelectSql != "" && part.Own == null)
                part.Own = new HashSet<string>(SqlDatabase.ExecuteBatch("Select * From " + part.TableName + " Where 1 = 0").Tables[0].Columns
                    .Cast<DataColumn>().Select(c => c.ColumnName), StringComparer.OrdinalIgnoreCase);
            string sql = "Select * From " + (part.SelectSql == "" ? part.TableName : "(" + part.SelectSql + ") x") + " Where " + (billNo == null ? "1 = 0" : "CompanyID = @CompanyID And " + BillNoFieldName + " = @BillNo");
            if (billNo != null && part.Keys.Length > 0) sql += " Order By " + string.Join(", ", part.Keys);
            DataTable table = SqlDatabase.ExecuteBatch(sql, new Dictionary<string, object> { { "@CompanyID", SysParam.Company }, { "@BillNo", billNo ?? "" } }).Tables[0];
            table.TableName = part.ModuleCode;
            foreach (DataColumn column in table.Columns) column.ReadOnly = false;
            if (part.Table == null) part.Table = table;
            else
            {
                part.Table.Clear();
                part.Table.AcceptChanges();
                part.Table.Merge(table);
                part.Table.AcceptChanges();
            }
            if (part.View == null) part.View = new DataView(part.Table);
        }

        private void Bind()
        {
            master.Manager = bindingContext[master.View];
            foreach (Part d in details) d.Manager = bindingContext[d.View];
        }

        /// <summary>Lists the bills meeting the conditions (" and ..." clauses, which may name the master table A) into BillListTable.</summary>
        public void GetBillList(Form form, List<string> where)
        {
            DataTable list = SqlDatabase.ExecuteBatch("Select * From " + master.TableName + " A Where 1 = 1 " + string.Join(" ", where)
                + " Order By " + BillNoFieldName + " Desc").Tables[0];
            BillListTable.Clear();
            BillListTable.Merge(list, false, MissingSchemaAction.Add);
            BillListTable.AcceptChanges();
        }
        #endregion

        #region detail rows
        /// <summary>Makes the form's binding context the one of the bill's tables (controls bound to the views share their positions).</summary>
        public void DetailSetBinding(Form form)
        {
            bindingContext = form.BindingContext;
            Bind();
        }

        public void DetailSetBinding(string detailModuleCode, Form form)
        {
            Detail(detailModuleCode).Manager = form.BindingContext[Detail(detailModuleCode).View];
        }

        /// <summary>Adds a row to the first detail table; it becomes the current row.</summary>
        public DataRowView DetailNewRecord() { return NewRecord(FirstDetail("Detail")); }

        public DataRowView DetailNewRecord(string detailModuleCode) { return NewRecord(Detail(detailModuleCode)); }

        private DataRowView NewRecord(Part part)
        {
            part.Manager.EndCurrentEdit();
            DataRowView row = part.View.AddNew();
            if (part.Table.Columns.Contains("CompanyID")) row["CompanyID"] = SysParam.Company;
            if (part.Table.Columns.Contains(BillNoFieldName) && master.Table.Rows.Count > 0) row[BillNoFieldName] = master.Table.Rows[0][BillNoFieldName];
            if (part.Table.Columns.Contains("Sequence") && !string.Equals(part.Kind, "Size", StringComparison.OrdinalIgnoreCase))
            {   // the detail row's key (size rows take their detail row's): the next number, as "0001" in a text column
                int next = part.Table.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted && r != row.Row)
                    .Select(r => int.TryParse(r["Sequence"].ToString(), out int n) ? n : 0).DefaultIfEmpty(0).Max() + 1;
                row["Sequence"] = part.Table.Columns["Sequence"].DataType == typeof(string) ? (object)next.ToString("0000") : next;
            }
            row.EndEdit();
            part.Manager.Position = part.View.Count - 1;
            return row;
        }

        /// <summary>Deletes the current row of the first detail table.</summary>
        public void DetailDelRecord() { DelRecord(FirstDetail("Detail")); }

        public void DetailDelRecord(string detailModuleCode) { DelRecord(Detail(detailModuleCode)); }

        private static void DelRecord(Part part)
        {
            DataRowView row = Current(part);
            if (row != null) row.Delete();
        }

        /// <summary>Clears the values of the current detail row, keeping the link to the bill and the row's key (its Sequence).</summary>
        public void DetailClearCurrentRow()
        {
            Part part = FirstDetail("Detail");
            DataRowView row = Current(part);
            if (row == null) return;
            foreach (DataColumn column in row.Row.Table.Columns)
                if (column.ColumnName != "CompanyID" && column.ColumnName != BillNoFieldName && !part.Keys.Contains(column.ColumnName) && !column.ReadOnly) row[column.ColumnName] = DBNull.Value;
        }

        /// <summary>Lets the action change the bill's data in memory (nothing is saved).</summary>
        public void UpdateLocalBillData<T>(T row, Action<T> action)
        {
            action(row);
        }
        #endregion

        #region save
        /// <summary>
        /// Builds the parameterised statements that write the bill's changed rows (deletes first,
        /// details before the master on delete and after it on insert).
        /// </summary>
        public void GetSaveBillSQL(bool p0)
        {
            DataSet fields = new DataSet();
            fields.Tables.Add(MastFieldInfoTable.Copy());
            AppendFieldTable?.Invoke(fields, "Save");
            saveSql = new List<string>();
            saveParameters = new Dictionary<string, object>();
            foreach (Part d in details) AddStatements(d, DataRowState.Deleted);
            AddStatements(master, DataRowState.Deleted);
            AddStatements(master, DataRowState.Added | DataRowState.Modified);
            foreach (Part d in details) AddStatements(d, DataRowState.Added | DataRowState.Modified);
        }

        private void AddStatements(Part part, DataRowState states)
        {
            string[] keys = part.Keys.Length > 0 ? part.Keys : new[] { "CompanyID", BillNoFieldName };
            foreach (DataRow row in part.Table.Rows)
            {
                if ((row.RowState & states) == 0) continue;
                List<string> columns = part.Table.Columns.Cast<DataColumn>().Select(c => c.ColumnName).Where(c => part.Own == null || part.Own.Contains(c)).ToList();
                Func<string, DataRowVersion, string> p = (column, version) =>
                {
                    string name = "@p" + saveParameters.Count;
                    saveParameters[name] = row[column, version];
                    return name;
                };
                string keyWhere = string.Join(" And ", keys.Select(k => "[" + k + "] = " + p(k, row.RowState == DataRowState.Added ? DataRowVersion.Current : DataRowVersion.Original)));
                switch (row.RowState)
                {
                    case DataRowState.Deleted:
                        saveSql.Add("Delete From " + part.TableName + " Where " + keyWhere);
                        break;
                    case DataRowState.Added:
                        saveSql.Add("Insert Into " + part.TableName + " (" + string.Join(", ", columns.Select(c => "[" + c + "]")) + ") Values ("
                            + string.Join(", ", columns.Select(c => p(c, DataRowVersion.Current))) + ")");
                        break;
                    case DataRowState.Modified: // only the changed columns (values the server set meanwhile stay)
                        List<string> changed = columns.Where(c => !Equals(row[c, DataRowVersion.Original], row[c, DataRowVersion.Current])).ToList();
                        if (changed.Count > 0)
                            saveSql.Add("Update " + part.TableName + " Set " + string.Join(", ", changed.Select(c => "[" + c + "] = " + p(c, DataRowVersion.Current))) + " Where " + keyWhere);
                        break;
                }
            }
        }

        /// <summary>
        /// Saves the changed rows: "0" when saved, the check state when the save check refuses it,
        /// or the database error.
        /// </summary>
        public string SaveBill()
        {
            if (master.Manager != null) master.Manager.EndCurrentEdit();
            foreach (Part d in details) if (d.Manager != null) d.Manager.EndCurrentEdit();
            if (master.Table.Rows.Count > 0 && master.Table.Rows[0].RowState == DataRowState.Added && BillNo.Trim() == "")
            {
                master.Table.Rows[0][BillNoFieldName] = Wordbook.GetMaxCodeByCompany(SysParam.Company, ModuleCode, 1, 10);
                foreach (Part d in details)
                    foreach (DataRow row in d.Table.Rows)
                        if (row.RowState != DataRowState.Deleted && d.Table.Columns.Contains(BillNoFieldName)) row[BillNoFieldName] = BillNo;
            }
            string state = "0";
            DataSet result = null;
            if (logic.HasOperation("SaveBillCheck"))
            {
                DataSet changes = new DataSet();
                foreach (Part part in new[] { master }.Concat(details))
                    changes.Tables.Add(part.Table.GetChanges() ?? part.Table.Clone());
                result = logic.ExecEspecialOperate2("SaveBillCheck", new[] { SysParam.Company, BillNo, ModuleCode }, changes);
            }
            if (PostBillCheck != null) PostBillCheck(result, ref state);
            else if (result != null && result.Tables.Count > 0 && result.Tables[0].Rows.Count > 0) state = "-1";
            if (state != "0") return state;
            GetSaveBillSQL(true);
            if (saveSql.Count == 0) return "0";
            try
            {
                SqlDatabase.ExecuteBatch("Begin Transaction" + Environment.NewLine + string.Join(Environment.NewLine, saveSql) + Environment.NewLine + "Commit Transaction", saveParameters);
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            master.Table.AcceptChanges();
            foreach (Part d in details) d.Table.AcceptChanges();
            return "0";
        }

        /// <summary>Deletes the saved bill (details and master) and takes it out of BillListTable; "0", or "-1" / the database error with the bill kept.</summary>
        public string DeleteBill()
        {
            string billNo = BillNo;
            foreach (Part part in details.Concat(new[] { master }))
                foreach (DataRow row in part.Table.Rows)
                    if (row.RowState != DataRowState.Deleted) row.Delete();
            string state = SaveBill();
            if (state != "0")
            {
                foreach (Part part in new[] { master }.Concat(details).Reverse()) part.Table.RejectChanges();
                return state;
            }
            foreach (DataRow row in BillListTable.Select().Where(r => r[BillNoFieldName].ToString() == billNo)) BillListTable.Rows.Remove(row);
            InitBill(true);
            return state;
        }
        #endregion

        #region server operations
        /// <summary>Operation of the bill's logic module; the first cell of its result.</summary>
        public string ExecEspecialOperate(string operateName, string[] parameters)
        {
            return logic.ExecEspecialOperate(operateName, parameters);
        }

        public DataSet ExecEspecialOperate2(string operateName, string[] parameters)
        {
            return logic.ExecEspecialOperate2(operateName, parameters);
        }
        #endregion
    }

    /// <summary>A bill of one table (the master).</summary>
    public class Fac_Bill_1Table : Fac_Bill_Base
    {
        public Fac_Bill_1Table(string moduleCode) : base(moduleCode) { }
    }

    /// <summary>A bill of a master and detail table(s).</summary>
    public class Fac_Bill_2Table : Fac_Bill_Base
    {
        public Fac_Bill_2Table(string moduleCode) : base(moduleCode) { }
    }
}
