/*
 * Builds a warehouse stock-count task by storage location. It loads candidate count bills,
 * person-performance rows and location details through a remote operation object, then builds a
 * master row plus per-person and per-location insert statements and sends them together in one
 * call. The calls run in order: GetCheck_BillTable sets the current stock and bill list, the
 * person and detail loaders fill their tables, CreatePreview obtains a bill number and builds the
 * master and person tables, and PostBillData or PostBillDataNoBillNo submits. Instance fields
 * carry state between these calls, so posting needs CreatePreview to have run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using FacPUB;
using CommonCls;
using FacBillExpand;

namespace FrmWMS.WMSProject
{
    /// <summary>
    /// 按库位盘点业务处理
    /// </summary>
    public class ProjectCheckBusiness
    {
        /// <summary>
        /// Created in the constructor and used for the bill list, person info, detail loads, bill
        /// number and posting; the stock check in CheckBoundStorerQty and the location and
        /// personnel lookups use other helpers.
        /// </summary>
        public FacExpandBase objBill = null;
        /// <summary>
        /// 当前选择的库房ID
        /// </summary>
        public string CurStockID { get; set; }
        /// <summary>
        /// Set by GetCheck_BillTable and passed to the GetBillNo operation in CreatePreview.
        /// </summary>
        public string CurStockCode { get; set; }
        public string CurStockName { get; set; }
        /// <summary>
        /// 盘点范围 0全盘 1部分基础码
        /// </summary>
        public int CheckBound
        {
            get { return checkBound; }
            set { checkBound = value; }
        }

        /// <summary>
        /// In PostBillData a value of 0 also adds the static stock snapshot insert; any other value
        /// skips it in that method.
        /// </summary>
        private int checkBound = 0;
        /// <summary>
        /// 盘点类型 0 盘点 1 抽盘 2 复盘
        /// </summary>
        public int CheckType
        {
            get { return checkType; }
            set { checkType = value; }
        }

        /// <summary>
        /// 0 gives source bill type Inv_Check in PostBillData and any other value gives
        /// Inv_FirstCheck; the raw value is also written to the master row's CheckType.
        /// </summary>
        private int checkType = 0;
        public int CheckDifType
        {
            get { return checkDifType; }
            set { checkDifType = value; }
        }

        /// <summary>
        /// Written to the master row's InRule; when 1, PostBillDataNoBillNo also marks every
        /// counted location as frozen.
        /// </summary>
        private int checkDifType = 0;
        /// <summary>
        /// 是否按人员分配
        /// </summary>
        public int IsMatStorer
        {
            get { return ismatStorer; }
            set { ismatStorer = value; }
        }
        /// <summary>
        /// When 1, CreatePreview builds the person table and PostBillData takes the per-person
        /// branch instead of the per-location branch.
        /// </summary>
        private int ismatStorer = 0;

        /// <summary>
        /// Filled only by CreatePersonInfo; in the per-person branch of PostBillData every row is
        /// paired with every selected bill.
        /// </summary>
        private DataTable dtPersonInfo = null;
        /// <summary>
        /// 人员信息
        /// </summary>
        public DataTable TablePersonInfo
        {
            get { return dtPersonInfo; }
        }

        private string CurProjectDate = string.Empty;

        /// <summary>
        /// 任务单号
        /// </summary>
        public string BillNo { get; set; }

        private DataTable dtCheck_BillList = null;
        /// <summary>
        /// 盘点范围单据信息
        /// </summary>
        public DataTable TableCheck_BillList
        {
            get { return dtCheck_BillList; }
        }

        /// <summary>
        /// Kept across GetPersonTaskInfo calls: DealWithSelectedPerson keeps the rows already
        /// marked IsSelect and refreshes the rest, so earlier choices survive a reload.
        /// </summary>
        private DataTable dtCheckPersonTaskInfo = null;
        public DataTable TableCheckPersonTaskInfo
        {
            get { return dtCheckPersonTaskInfo; }
        }

        private DataTable dtPickDetail = null;
        public DataTable TablePickDetail
        {
            get { return dtPickDetail; }
        }

        private DataTable dtPickDetailNoBillNo = null;
        public DataTable TablePickDetailNoBillNo
        {
            get {
                return dtPickDetailNoBillNo;
            }
            set {                
            }
        }
        /// <summary>
        /// Holds the single master row built by CreatePreview; both posting methods turn it into
        /// save statements placed ahead of the detail inserts.
        /// </summary>
        private DataTable dtMasterInfo = null;

        //构造
        public ProjectCheckBusiness()
        {
            // The three names select the server-side operation set that every ExecEspecialOperate
            // call on objBill runs against.
            objBill = new FacExpandBase("WMS_ProjectCheck", "WMS_ProjectCheck", "LgcWMS");
        }

        /// <summary>
        /// 获取单据列表
        /// </summary>
        public DataTable GetCheck_BillTable(string[] whereArray, string checkStockCode)
        {
            // The first returned table becomes the bill list; whereArray must have at least three
            // elements, because index 2 is taken as the current stock ID used by later loads and
            // inserts.
            dtCheck_BillList = objBill.ExecEspecialOperate2("GetCheck_BillTable", whereArray).Tables[0];
            CurStockID = whereArray[2];
            CurStockCode = checkStockCode;

            return dtCheck_BillList;
        }

        /// <summary>
        /// 获取人员绩效信息
        /// </summary>
        /// <param name="dteProject">盘点日期</param>
        /// <param name="taskType">任务类型</param>
        /// <param name="stockIDS">库房列表</param>
        public void GetPersonTaskInfo(DateTime dteProject, int taskType, string stockIDS)
        {
            DataSet dsMain = null;

            // The range covers the whole calendar month of dteProject: a date in mid-February
            // gives the 1st to the last day of February, 28 or 29 depending on the year.
            DateTime dteS = new DateTime(dteProject.Year, dteProject.Month, 1);
            DateTime dteE = dteS.AddMonths(1).AddDays(-1);

            string[] ary = { FacPUB.SysParam.Company, stockIDS,
                               dteS.ToString("yyyy-MM-dd"),
                               dteE.ToString("yyyy-MM-dd"),
                               taskType.ToString() };
            dsMain = objBill.ExecEspecialOperate2("GetPersonTaskInfo", ary);

            // Only task type 11 results are merged into dtCheckPersonTaskInfo; for other types the
            // fetched data is discarded.
            if (taskType == 11)
            {
                DealWithSelectedPerson(ref dtCheckPersonTaskInfo, dsMain.Tables[0]);
            }
        }

        
        /// <summary>
        /// 人员绩效处理
        /// </summary>
        private void DealWithSelectedPerson(ref DataTable sourcePersonTable, DataTable dtPerson)
        {
            // On the first call the kept table takes the new result's schema with no rows, so the
            // merge below simply copies the result.
            if (sourcePersonTable == null)
            {
                sourcePersonTable = dtPerson.Clone();
            }

            DataRow[] drs = null;
            // Isnull treats a DBNull IsSelect as 0, so rows never ticked are removed along with
            // rows set to 0.
            drs = sourcePersonTable.Select(" Isnull(IsSelect,0) = 0 ");
            // Removal iterates the array returned by Select, not the Rows collection, so the
            // collection can be changed inside the loop.
            foreach (DataRow dr in drs)
            {
                sourcePersonTable.Rows.Remove(dr);
            }

            // A person already kept as selected is dropped from the new result, so the merge
            // cannot bring back a second, unselected copy of that person.
            foreach (DataRow drAdd in sourcePersonTable.Rows)
            {
                // The ID is quoted and its single quotes are doubled so that it forms a valid
                // literal in the DataTable filter expression.
                drs = dtPerson.Select(" PersonnelID = '" + SqlValue(drAdd["PersonnelID"].ToString().Trim()) + "'");
                foreach (DataRow dr in drs)
                {
                    dtPerson.Rows.Remove(dr);
                }
            }

            // The kept table has no primary key set here, so Merge appends the remaining new rows
            // after the selected ones instead of matching rows.
            sourcePersonTable.Merge(dtPerson);
            // Marks every row as unchanged so later row-state checks see the merged table as
            // freshly loaded.
            sourcePersonTable.AcceptChanges();
        }

        /// <summary>
        /// 获取所选盘点单据明细
        /// </summary>
        /// <param name="MatCondition">物料条件</param>
        public void GetPersonPickDetail(string MatCondition)
        {
            StringBuilder sbList5 = new StringBuilder();

            DataSet dsMain = null;
            // Needs dtCheck_BillList from GetCheck_BillTable; selected bills A1 and B2 become the
            // text 'A1','B2' after the trailing comma is trimmed, and no selection gives an empty
            // string.
            dtCheck_BillList.AsEnumerable().Cast<DataRow>().Where(item => item["IsSelect"].ToString().Trim() == "1")
                .ToList().ForEach(item =>
                {
                    sbList5.Append("'" + SqlValue(item["BillNo"].ToString().Trim()) + "',");
                });

            dsMain = objBill.ExecEspecialOperate2("GetCheckBillDetail", new string[] { FacPUB.SysParam.Company,
                                                                                        sbList5.ToString().TrimEnd(','),
                                                                                        CurStockID ,
                                                                                        MatCondition});
            // If nothing comes back, dtPickDetail keeps whatever an earlier call loaded.
            if (dsMain != null && dsMain.Tables.Count > 0)
                dtPickDetail = dsMain.Tables[0];
        }

        /// <summary>
        /// 获取库位明细
        /// </summary>
        public void GetPersonPickDetailNoBillNo(string StockID, string PassWayID, string SubAreaID, string MinStorerCode, string MaxStorerCode)
        {
            DataSet dsTmp = null;
            dsTmp = objBill.ExecEspecialOperate2("GetPickDetailNoBillNo", 
                new string[] {FacPUB.SysParam.Company, StockID, PassWayID, SubAreaID, MinStorerCode, MaxStorerCode});

            if (dsTmp != null && dsTmp.Tables.Count > 0)
            {
                dtPickDetailNoBillNo = dsTmp.Tables[0];
                dtPickDetailNoBillNo.AcceptChanges();
            }
            else
            {
                // An empty table stands in for a missing result, so callers always get a non-null
                // table after this call.
                dtPickDetailNoBillNo = new DataTable();
            }
        }

        /// <summary>
        /// 创建DataTable
        /// </summary>
        public void CreatePreview()
        {
            // Builds a six-character date: the last two digits of the server year, then month and
            // day zero-padded to two digits.
            string strDate = FacPUB.SysParam.StaticServerDate.Year.ToString().Substring(2, 2) +
                             FacPUB.SysParam.StaticServerDate.Month.ToString("00") +
                             FacPUB.SysParam.StaticServerDate.Day.ToString("00");

            // The bill number comes from the server using company, stock code and date, so
            // GetCheck_BillTable must have set CurStockCode before this call.
            BillNo = objBill.ExecEspecialOperate("GetBillNo", new string [] { FacPUB.SysParam.Company,CurStockCode,strDate});
            if (ismatStorer == 1)
            {
                CreatePersonInfo();
            }
            // The master table is cleared before the new row is added, so repeated previews leave
            // exactly one master row.
            CreateMasterTable();
            AddMasterInfoRow();
        }

        /// <summary>
        /// 提交单据数据
        /// </summary>
        public string PostBillData()
        {
            string instStatus = "0";

            // The master row's save statements come first in the list, ahead of the detail and
            // person rows that reference its bill number.
            List<string> lstSql = FuncLib.GetAllRowSaveSql("Wms_PickTaskMaster", dtMasterInfo);
            string strSql = string.Empty;
            string billPerson = string.Empty;
            string sourceBillType = string.Empty;
            if (checkType == 0)
            {
                sourceBillType = "Inv_Check";
            }
            else
            {
                sourceBillType = "Inv_FirstCheck";
            }
            // The per-location branch reads dtPickDetail, so GetPersonPickDetail must have filled
            // it before this call.
            if (ismatStorer == 0)
            {
                DataRowView drv = null;
                int i = 0;
                foreach (DataRow row in dtPickDetail.Rows)
                {
                    i++;
                    strSql = @"Insert Into Wms_PickTaskCheckDetail(CompanyID,BillNo,Sequence,PersonnelID,SourceBillNo,SourceBillTypeID,StorerID,StorerCode,ConfirmStatus)"
                                + "Values "
                                + "('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}') ";

                    // Resolves the location code from the location ID through the Storer lookup.
                    drv = FacPUB.LookUpData.GetDataRecord("", "Storer", "StorerID", row["StorerID"].ToString());

                    if (drv != null)
                        billPerson = drv["StorerCode"].ToString();

                    // Sequence is the loop counter padded to five digits, e.g. the first row gets
                    // 00001; the source bill type is one of two fixed literals, so it is not
                    // escaped.
                    strSql = string.Format(strSql, new object[]{SqlValue(FacPUB.SysParam.Company),
                                                            SqlValue(BillNo),
                                                            i.ToString("00000"),
                                                            SqlValue(row["PersonnelID"]),
                                                            SqlValue(row["BillNo"]),
                                                            sourceBillType,
                                                            SqlValue(row["StorerID"]),
                                                            SqlValue(billPerson),
                                                            "0"});
                    lstSql.Add(strSql);
                }

                // Derives one person task per distinct person and source bill from the details
                // just queued; the sequence adds 100000 to the row number and drops the first
                // character, so row 3 gives 100003 and then 00003.
                strSql = @"Insert Into Wms_PickTaskPerson(CompanyID,BillNo,Sequence,TaskType,PersonnelID,SourceBillNo,SourceBillTypeID,TaskStatus,SyncStatus) "
                            + "Select CompanyID,BillNo,Substring(Cast(100000+ROW_NUMBER() OVER(partition by BillNo  order by BillNo) As varchar(6)),2,5),'11',PersonnelID,SourceBillNo,SourceBillTypeID,'0',0 "
                            + "From Wms_PickTaskCheckDetail "
                            + "Where CompanyID='{0}' And BillNo='{1}' "
                            + "Group By CompanyID,BillNo,PersonnelID,SourceBillNo,SourceBillTypeID";

                strSql = string.Format(strSql, SqlValue(FacPUB.SysParam.Company), SqlValue(BillNo));
                lstSql.Add(strSql);
                // Only a full count (range 0) snapshots stock here; a partial count posts no
                // snapshot in this method.
                if (checkBound == 0)
                {
                    // The snapshot sums positive stock per location, material and size for each
                    // distinct location in the new bill's details, limited to the current stock.
                    strSql = @"
--插入静态库存表
INSERT INTO Wms_Inv_RecheckStorerDetail(CompanyID,BillNo,StockID,StorerID,MaterialID,SizeID,Qty)
SELECT A.CompanyID,A.BillNo,B.StockID,B.StorerID,B.MaterialID,B.SizeID,SUM(B.StorerQty) Qty FROM (
SELECT A.CompanyID,A.BillNo,A.StorerID FROM dbo.Wms_PickTaskCheckDetail A
WHERE A.CompanyID = '{0}' AND A.BillNo = '{1}'
GROUP BY A.CompanyID,A.BillNo,A.StorerID) A 
INNER JOIN dbo.Wms_Inv_MaterialStorer B ON B.CompanyID = A.CompanyID AND B.StorerID = A.StorerID
WHERE B.StockID = '{2}' AND B.StorerQty > 0
GROUP BY A.CompanyID,A.BillNo,B.StockID,B.StorerID,B.MaterialID,B.SizeID
";
                    strSql = string.Format(strSql, SqlValue(FacPUB.SysParam.Company), SqlValue(BillNo), SqlValue(CurStockID));
                    lstSql.Add(strSql);
                }
            }
            else
            {
                // Only bills whose IsSelect equals 1 in the current rows take part in the
                // per-person pairing.
                DataView dv = new DataView(dtCheck_BillList, "IsSelect = 1", "", DataViewRowState.CurrentRows);

                int i = 0;
                // Every person is paired with every selected bill: 2 persons and 3 bills give 6
                // pairs numbered 00001 to 00006, and each pair uses the same sequence in both
                // tables.
                for (int i_personnel = 0; i_personnel < dtPersonInfo.Rows.Count; i_personnel++)
                {
                    foreach (DataRowView row in dv)
                    {
                        i++;
                        strSql = @"Insert Into Wms_PickTaskPerson(CompanyID,BillNo,Sequence,TaskType,PersonnelID,SourceBillNo,SourceBillTypeID,TaskStatus,SyncStatus) ";
                        strSql += "Values ";
                        strSql += "('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}',{8})";
                        // The char '0' formats as 0 for TaskStatus, and SyncStatus is left
                        // unquoted so it is inserted as a number.
                        strSql = string.Format(strSql, SqlValue(FacPUB.SysParam.Company),
                                                        SqlValue(BillNo),
                                                        i.ToString("00000"),
                                                        "11",
                                                        SqlValue(dtPersonInfo.Rows[i_personnel]["PersonnelID"]),
                                                        SqlValue(row["BillNo"]),
                                                        sourceBillType,
                                                        '0',
                                                        0);
                        lstSql.Add(strSql);

                        // In the per-person branch detail rows carry empty location ID and code,
                        // since locations are not assigned per person here.
                        strSql = @"Insert Into Wms_PickTaskCheckDetail(CompanyID,BillNo,Sequence,PersonnelID,SourceBillNo,SourceBillTypeID,StorerID,StorerCode,ConfirmStatus)";
                        strSql += "Values ";
                        strSql += "('{0}','{1}','{2}','{3}','{4}','{5}','','','0')";
                        strSql = string.Format(strSql, SqlValue(FacPUB.SysParam.Company),
                                                        SqlValue(BillNo),
                                                        i.ToString("00000"),
                                                        SqlValue(dtPersonInfo.Rows[i_personnel]["PersonnelID"]),
                                                        SqlValue(row["BillNo"]),
                                                        sourceBillType);
                        lstSql.Add(strSql);
                    }
                }
            }
            // The status string returned by the server operation is passed back to the caller as
            // is.
            instStatus = objBill.ExecEspecialOperate("PostBillData", lstSql.ToArray());

            return instStatus;
        }

        /// <summary>
        /// 提交单据数据
        /// </summary>
        public string PostBillDataNoBillNo(DataTable dtPickStorer)
        {
            string instStatus = "0";

            // Like PostBillData, this needs CreatePreview to have built the master row and bill
            // number first.
            List<string> lstSql = FuncLib.GetAllRowSaveSql("Wms_PickTaskMaster", dtMasterInfo);
            string strSql = string.Empty;
            string billPerson = string.Empty;
            DataRowView drv2 = null;
            int j = 0;
            // dtPickStorer must supply PersonnelID, StorerID and StorerCode columns; each row
            // becomes one detail line with an empty source bill, numbered 00001 upward.
            foreach (DataRow row2 in dtPickStorer.Rows)
            {
                j++;

                drv2 = FacPUB.LookUpData.GetDataRecord("", "Storer", "StorerID", row2["StorerID"].ToString());

                if (drv2 != null)
                    billPerson = drv2["StorerCode"].ToString();
                strSql = @" Insert Into Wms_PickTaskCheckDetail(CompanyID,BillNo,SourceBillNo,SourceBillTypeID,Sequence,PersonnelID,StorerID,StorerCode,ConfirmStatus)"
                            + "Values "
                            + "('{0}','{1}','','','{2}','{3}','{4}','{5}','{6}') ";
                strSql = string.Format(strSql, new object[]{SqlValue(FacPUB.SysParam.Company),
                                                        SqlValue(BillNo),                                                            
                                                        j.ToString("00000"),
                                                        SqlValue(row2["PersonnelID"]),
                                                        SqlValue(row2["StorerID"]),
                                                        SqlValue(row2["StorerCode"]),                                                        
                                                        "0"});
                lstSql.Add(strSql);
            }

            // Person sequences here use 10000 and keep four digits, so row 3 gives 10003 and then
            // 0003, unlike the five digits in PostBillData; the stock snapshot is always added in
            // this method whatever the count range.
            strSql = @"
--插入人员表
Insert Into Wms_PickTaskPerson(CompanyID,BillNo,SourceBillNo,SourceBillTypeID,Sequence,TaskType,PersonnelID,TaskStatus,SyncStatus)
SELECT A.CompanyID,A.BillNo,'','',Substring(Cast(10000 + ROW_NUMBER() OVER(partition by A.BillNo  order by A.BillNo) As varchar(5)), 2, 4),
'11',A.PersonnelID,'0', 0 FROM dbo.Wms_PickTaskCheckDetail A
WHERE A.CompanyID = '{0}' AND A.BillNo = '{1}'
GROUP BY A.CompanyID,A.BillNo,A.PersonnelID 
--插入静态库存表
INSERT INTO Wms_Inv_RecheckStorerDetail(CompanyID,BillNo,StockID,StorerID,MaterialID,SizeID,Qty)
SELECT A.CompanyID,A.BillNo,B.StockID,B.StorerID,B.MaterialID,B.SizeID,SUM(B.StorerQty) Qty FROM (
SELECT A.CompanyID,A.BillNo,A.StorerID FROM dbo.Wms_PickTaskCheckDetail A
WHERE A.CompanyID = '{0}' AND A.BillNo = '{1}'
GROUP BY A.CompanyID,A.BillNo,A.StorerID) A 
INNER JOIN dbo.Wms_Inv_MaterialStorer B ON B.CompanyID = A.CompanyID AND B.StorerID = A.StorerID
WHERE B.StockID = '{2}' AND B.StorerQty > 0
GROUP BY A.CompanyID,A.BillNo,B.StockID,B.StorerID,B.MaterialID,B.SizeID
";
            strSql = string.Format(strSql, SqlValue(FacPUB.SysParam.Company), SqlValue(BillNo), SqlValue(CurStockID));
            lstSql.Add(strSql);

			// When the difference type is 1, every location in this bill's details is flagged
			// IsFrozen in the location table.
			if(checkDifType == 1)
            {
               strSql = string.Format(" UPDATE A SET A.IsFrozen = 1 FROM dbo.Wms_Bas_Storer A\r\n"+
"INNER JOIN dbo.Wms_PickTaskCheckDetail B ON B.CompanyID = A.CompanyID AND B.StorerID = A.StorerID\r\n"+
"WHERE B.CompanyID = '{0}' AND B.BillNo = '{1}'",SqlValue(FacPUB.SysParam.Company),SqlValue(BillNo));
		        lstSql.Add(strSql);
			}
            instStatus = objBill.ExecEspecialOperate("PostBillData", lstSql.ToArray());

            return instStatus;
        }

        /// <summary>
        /// 创建人员表绩效数据
        /// </summary>
        private void CreatePersonInfo()
        {
            // The person table is cleared first, so it holds only the people selected in the
            // current task info.
            CreatePersonInfoTable();
            AddPersonInfoTable(dtCheckPersonTaskInfo);
        }

        /// <summary>
        /// 添加人员信息行数据
        /// </summary>
        private void AddPersonInfoTable(DataTable dtTaskInfo)
        {
            if (dtTaskInfo != null)
            {
                // A copy is used so that setting RowFilter does not change the default view of the
                // shared task table.
                DataTable dtSource = dtTaskInfo.Copy();

                DataRow[] drs = dtSource.Select(" IsSelect = 1 ");
                // With no selected person the method returns early and the person table stays
                // empty.
                if (drs.Length == 0)
                {
                    return;
                }

                DataView dv = dtSource.DefaultView;
                dv.RowFilter = " IsSelect = 1";

                IEnumerable<DataRow> drEnumrer = null;
                drEnumrer = dv.ToTable().AsEnumerable();

                // Groups the selected rows by PersonnelID so each person is added once even if
                // they appear on several task rows.
                var onumeList = from row in drEnumrer
                                group row by new { PersonnelID = row["PersonnelID"] } into x1
                                select x1.Key;

                DataRowView drv = null;
                foreach (var person in onumeList)
                {
                    // Code and name come from the Personnel lookup by ID, not from the task rows.
                    drv = FacPUB.LookUpData.GetDataRecord(string.Empty, "Personnel", "PersonnelID", person.PersonnelID.ToString());
                    this.AddPersonInfoRow(this.BillNo, person.PersonnelID, drv["PersonnelCode"], drv["PersonnelName"]);
                }
            }
        }

        /// <summary>
        /// 创建人员表
        /// </summary>
        private void CreatePersonInfoTable()
        {
            // Columns are created once; later calls only clear the rows, so the schema is kept
            // between previews.
            if (dtPersonInfo == null)
            {
                dtPersonInfo = new DataTable();
                FuncLib.CreateColumn(dtPersonInfo, "CompanyID", System.Data.DbType.String);
                FuncLib.CreateColumn(dtPersonInfo, "PersonnelID", System.Data.DbType.String);
                FuncLib.CreateColumn(dtPersonInfo, "PersonnelCode", System.Data.DbType.String);
                FuncLib.CreateColumn(dtPersonInfo, "PersonnelName", System.Data.DbType.String);
            }
            dtPersonInfo.Clear();
        }

        /// <summary>
        /// 添加人员信息行数据
        /// </summary>
        private void AddPersonInfoRow(string billNo,
                                        object personnelID,
                                        object personnelCode,
                                        object personnelName)
        {
            DataRow dr = null;
            dr = dtPersonInfo.NewRow();
            dr["CompanyID"] = FacPUB.SysParam.Company;
            dr["PersonnelID"] = personnelID;
            dr["PersonnelCode"] = personnelCode;
            dr["PersonnelName"] = personnelName;
            dtPersonInfo.Rows.Add(dr);
        }
        /// <summary>
        /// Fills the one master row and must run after CreateMasterTable has created and cleared
        /// the table.
        /// </summary>
        private void AddMasterInfoRow()
        {
            DataRow dr = null;
            dr = dtMasterInfo.NewRow();
            dr["CompanyID"] = FacPUB.SysParam.Company;
            dr["BillNo"] = BillNo;  //单据编号
            dr["BillTypeID"] = string.Empty;  //单据类型
            dr["BillStatus"] = 0;  //单据状态
            dr["BillDate"] = FacPUB.SysParam.StaticServerDate;  //单据日期
            dr["Operator"] = FacPUB.SysParam.UserID;  //操作员
            dr["StockID"] = CurStockID;  //库房ID
            // ProjectType is always 3 for tasks built here, while the count type and difference
            // type come from the properties.
            dr["ProjectType"] = 3;    //盘点类型	
            dr["ProjectDate"] = FacPUB.SysParam.StaticServerDate;  //盘点日期
            dr["InRule"] = checkDifType;  //盘点属性
            dr["CheckType"] = checkType;  //盘点方式
            dr["ModifyDTM"] = FacPUB.SysParam.LongServerDate;
            dtMasterInfo.Rows.Add(dr);
        }
        /// <summary>
        /// 创建主表
        /// </summary>
        private void CreateMasterTable()
        {
            if (dtMasterInfo == null)
            {
                dtMasterInfo = new DataTable();
                FuncLib.CreateColumn(dtMasterInfo, "CompanyID", System.Data.DbType.String);
                FuncLib.CreateColumn(dtMasterInfo, "BillNo", System.Data.DbType.String);
                FuncLib.CreateColumn(dtMasterInfo, "BillTypeID", System.Data.DbType.String);
                FuncLib.CreateColumn(dtMasterInfo, "BillStatus", System.Data.DbType.String);
                FuncLib.CreateColumn(dtMasterInfo, "BillDate", System.Data.DbType.DateTime);
                FuncLib.CreateColumn(dtMasterInfo, "Operator", System.Data.DbType.String);
                FuncLib.CreateColumn(dtMasterInfo, "StockID", System.Data.DbType.String);
                FuncLib.CreateColumn(dtMasterInfo, "ProjectType", System.Data.DbType.String);
                FuncLib.CreateColumn(dtMasterInfo, "ProjectDate", System.Data.DbType.DateTime);
                FuncLib.CreateColumn(dtMasterInfo, "InRule", System.Data.DbType.String);
                FuncLib.CreateColumn(dtMasterInfo, "CheckType", System.Data.DbType.String);
                FuncLib.CreateColumn(dtMasterInfo, "ModifyDTM", System.Data.DbType.DateTime);
            }
            dtMasterInfo.Clear();
        }

        /// <summary>
        /// 验证基础码
        /// </summary>
        public bool CheckBoundStorerQty(int checkBound, string materialCondition)
        {
            // Returns true as soon as one location of kind 0 or 4 in the current stock holds
            // positive quantity; the checkBound parameter hides the field of the same name.
            StringBuilder sb = new StringBuilder();
            DataTable dtTmp = null;

            sb.Append("Select Top 1 1 From Wms_Inv_MaterialStorer a ");
            sb.Append("Inner Join Wms_Bas_Storer b ");
            sb.Append("On a.CompanyID=b.CompanyID And a.StockID=b.StockID And a.StorerID=b.StorerID ");
            sb.Append("Where a.CompanyID='" + SqlValue(FacPUB.SysParam.Company) + "' And a.StockID='" + SqlValue(CurStockID) + "' And b.StorerKind In ('0','4') And a.StorerQty>0 ");
            if (checkBound == 1)
            {
                // materialCondition is appended after the company filter as it stands, so it must
                // begin with its own connector such as And.
                sb.Append("And a.MaterialID In (Select MaterialID From vwSD_MaterialView Where CompanyID='" + SqlValue(FacPUB.SysParam.Company) + "' " + materialCondition + ")");
            }
            dtTmp = FacPUB.Wordbook.ExecutQuery(sb.ToString());
            if (dtTmp != null && dtTmp.Rows.Count > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlValue(object value)
        {
            // A null value becomes an empty string; otherwise single quotes are doubled so the
            // text fits inside a quoted SQL literal, e.g. ab'c becomes ab''c.
            if (value == null)
            {
                return string.Empty;
            }
            return value.ToString().Replace("'", "''");
        }

    }
}
