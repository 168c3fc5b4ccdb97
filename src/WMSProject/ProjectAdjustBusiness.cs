/** WMS 调账业务类 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Data;
using CommonCls;
using FrmPUB;
using FacBillExpand;
using FacPUB;
using System.Web;

namespace FrmWMS.WMSProject
{
    /// <summary>
    /// Builds a stock-adjustment pick task from selected outbound source bills and holds every
    /// intermediate result in DataTables kept on the instance, so calls must come in order.
    /// GetOut_BillTable loads the bill list. The caller then marks rows with IsSelect = 1.
    /// CalculateTaskProject fills the pick detail. GetPersonTaskInfo(…, 13, …) and
    /// BindingAdjustment handle staff, and GetSourceBillData with SetSourceBillAdjustmentBatch
    /// assigns them to bills. CreatePreview builds the master, person and bill-list rows, and
    /// PostBillData writes everything in one batch. Each step reads tables filled by earlier ones
    /// and fails on a null table if a step is skipped.
    /// </summary>
    public class ProjectAdjustBusiness
    {
        /// <summary>
        /// 业务对象
        /// </summary>
        public FacExpandBase objBill = null;

        /// <summary>
        /// A second data object built with the same arguments as objBill. It serves the source bill
        /// list query, the size query and the SyncBillWmsStatus call made on the background worker.
        /// </summary>
        protected FacExpandBase objBill_DalbeRen = null;

        /// <summary>
        /// 出库仓
        /// </summary>
        public string CurOutStockID { get; set; }

        /// <summary>
        /// 出库仓
        /// </summary>
        private string CurOutStockCode = string.Empty;

        /// <summary>
        /// 入库仓
        /// </summary>
        public string CurInStockID { get; set; }

        /// <summary>
        /// 捡货方式 0手工   1PDA
        /// </summary>
        protected int CurPickType;

        /// <summary>
        /// 当前寻址规则
        /// </summary>
        private int CurSowingRule = 0;

        /// <summary>
        /// 计划日期
        /// </summary>
        private string CurProjectDate = string.Empty;

        /// <summary>
        /// 单据编号
        /// </summary>
        public string BillNo { get; set; }

        /// <summary>
        /// 源单列表
        /// </summary>
        private DataTable dtOut_BillList = null;

        /// <summary>
        /// 源单列表
        /// </summary>
        public DataTable TableOut_BillList
        {
            get { return dtOut_BillList; }
        }

        /// <summary>
        /// 物料汇总
        /// </summary>
        private DataTable dtMaterialCollect = null;

        /// <summary>
        /// 出库仓尺码信息
        /// </summary>
        private DataTable dtOutBillSize = null;

        /// <summary>
        /// 出库仓尺码信息
        /// </summary>
        public DataTable TableOutBillSize
        {
            get { return dtOutBillSize; }
        }

        /// <summary>
        /// 库存查询
        /// </summary>
        private DataTable dtStorerInvInfo = null;

        /// <summary>
        /// 库存查询
        /// </summary>
        public DataTable TableStorerInvInfo
        {
            get { return dtStorerInvInfo; }
        }

        /// <summary>
        /// 库存类型信息
        /// </summary>
        private DataTable dtStorerTypeInfo = null;

        /// <summary>
        /// 库存信息
        /// </summary>
        private DataTable dtStorerInv = null;

        /// <summary>
        /// 库存信息
        /// </summary>
        private DataView dvStorerInv = null;

        /// <summary>
        /// 拣货明细
        /// </summary>
        private DataTable dtPickDetail = null;

        /// <summary>
        /// 拣货明细
        /// </summary>
        public DataTable TablePickDetail
        {
            get { return dtPickDetail; }
        }

        /// <summary>
        /// 播种码
        /// </summary>
        private DataTable dtSowingNo = null;

        /// <summary>
        /// 播种码
        /// </summary>
        public DataTable TableSowingNo
        {
            get { return dtSowingNo; }
        }

        /// <summary>
        /// 拣货人员
        /// </summary>
        private DataTable dtPickPersonTaskInfo = null;

        /// <summary>
        /// 拣货人员
        /// </summary>
        public DataTable TablePickPersonTaskInfo
        {
            get { return dtPickPersonTaskInfo; }
        }

        /// <summary>
        /// 出库人员
        /// </summary>
        private DataTable dtOutPersonTaskInfo = null;

        /// <summary>
        /// 出库人员
        /// </summary>
        public DataTable TableOutPersonTaskInfo
        {
            get { return dtOutPersonTaskInfo; }
        }

        /// <summary>
        /// 复核人员 改为 调账人员
        /// </summary>
        private DataTable dtAdjustPersonTaskInfo = null;

        /// <summary>
        /// 复核人员 改为 调账人员
        /// </summary>
        public DataTable TableRecheckPersonTaskInfo
        {
            get { return dtAdjustPersonTaskInfo; }
        }

        /// <summary>
        /// 源单信息
        /// </summary>
        private DataTable dtSourceBillInfo = null;

        /// <summary>
        /// 源单信息
        /// </summary>
        public DataTable TableSourceBillInfo
        {
            get { return dtSourceBillInfo; }
        }

        /// <summary>
        /// 巷道信息
        /// </summary>
        private DataTable dtPassagewayInfo = null;

        /// <summary>
        /// 巷道信息
        /// </summary>
        public DataTable TablePassagewayInfo
        {
            get { return dtPassagewayInfo; }
        }

        /// <summary>
        /// 分配人员信息
        /// </summary>
        private DataTable dtPersonInfo = null;

        /// <summary>
        /// 分配人员信息
        /// </summary>
        public DataTable TablePersonInfo
        {
            get { return dtPersonInfo; }
        }

        /// <summary>
        /// 主信息
        /// </summary>
        private DataTable dtMasterInfo = null;

        /// <summary>
        /// 源单列表
        /// </summary>
        private DataTable dtSourceBillList = null;

        public ProjectAdjustBusiness()
        {
            objBill = new FacExpandBase("WMS_ProjectAdjust", "WMS_ProjectAdjust", "LgcWMS");
            objBill_DalbeRen = new FacExpandBase("WMS_ProjectAdjust", "WMS_ProjectAdjust", "LgcWMS");
        }

        #region 获取源单列表
        /// <summary>
        /// 获取源单列表
        /// </summary>
        /// <param name="whereArray"></param>
        /// <returns></returns>
        public DataTable GetOut_BillTable(string[] whereArray, string outStockCode)
        {
            //date1 为模糊 其他为精确
            //whereArray[0] = CompanyID    whereArray[1] = date  whereArray[2] = OutStock
            //whereArray[3] = InStock  whereArray[4] = DtlFactoryID  whereArray[5] = VendCutID 
            dtOut_BillList = objBill_DalbeRen.ExecEspecialOperate2("GetOut_BillTable", whereArray).Tables[0];

            // The stock IDs come from the same positions the query used. CurOutStockCode is kept
            // for the bill number request in CreatePreview, and both stock IDs are copied into
            // every pick detail row.
            CurOutStockID = whereArray[2];
            CurOutStockCode = outStockCode;
            CurInStockID = whereArray[3];

            // Fetches the source bill numbers that existing tasks for the company already
            // reference. Bills found here are dropped from the list below, so one source bill is
            // not put into two tasks.
            DataTable dtusedPur = objBill.ExecEspecialOperate2("GetOutUsedBill", new string[] { FacPUB.SysParam.Company }).Tables[0];
            // A left join: each list row pairs with every used row whose SourceBillNo matches, and
            // IsNull is true only when nothing matched. With list rows A, B and C and only B used,
            // the query yields A(true), B(false) and C(true).
            var query = from pur in dtOut_BillList.AsEnumerable()
                        join used in dtusedPur.AsEnumerable() on pur.Field<string>("BillNo") equals used.Field<string>("SourceBillNo") into hadExists
                        from item in hadExists.DefaultIfEmpty()
                        select new { BillNo = pur.Field<string>("BillNo"), IsNull = (item == null) };

            DataRow[] rows = null;

            //清除掉已经存在的订单
            query.Where(item => item.IsNull == false).ToList().ForEach(item =>
            {
                // Select skips rows already marked Deleted. If B appears twice in the used table,
                // the second pass finds nothing, and the Length check keeps that case from
                // indexing an empty array.
                rows = dtOut_BillList.Select(" BillNo = '" + item.BillNo + "' ");
                if (rows.Length > 0)
                    rows[0].Delete();
            });

            // Commits the deletions so the removed rows leave the table. Later loops such as the
            // one in GetOutBillSizeTable read every row, and reading a column of a row still
            // marked Deleted would throw.
            dtOut_BillList.AcceptChanges();

            return dtOut_BillList;
        }
        #endregion

        #region 获取出货仓库 尺码信息
        /// <summary>
        /// 获取出货仓库 尺码信息
        /// </summary>
        private void GetOutBillSizeTable()
        {
            string billType1 = string.Empty;
            string billType2 = string.Empty;
            string billType3 = string.Empty;
            string billType4 = string.Empty;

            // One comma-separated bill list per supported bill type. Selected rows of any other
            // type are left out of the size query.
            StringBuilder sbList5 = new StringBuilder();
            StringBuilder sbList6 = new StringBuilder();
            StringBuilder sbList7 = new StringBuilder();
            StringBuilder sbList8 = new StringBuilder();

            // Only rows whose IsSelect text trims to "1" take part. Both sides are upper-cased, so
            // "SAL_SHIP" and "Sal_Ship" match alike. A null BillTypeID would throw on ToUpper.
            dtOut_BillList.AsEnumerable().Cast<DataRow>().Where(item =>
                item["IsSelect"].ToString().Trim() == "1").ToList().ForEach(item =>
                {
                    if (item.Field<string>("BillTypeID").ToUpper() == "Sal_Ship".ToUpper())
                    {
                        if (billType1 == string.Empty)
                        {
                            billType1 = "Sal_Ship";
                        }
                        sbList5.Append(item["BillNo"].ToString().Trim() + ",");
                    }
                    else if (item.Field<string>("BillTypeID").ToUpper() == "Inv_MovReq".ToUpper())
                    {
                        if (billType2 == string.Empty)
                        {
                            billType2 = "Inv_MovReq";
                        }
                        sbList6.Append(item["BillNo"].ToString().Trim() + ",");
                    }
                    else if (item.Field<string>("BillTypeID").ToUpper() == "Pur_Reject".ToUpper())
                    {
                        if (billType3 == string.Empty)
                        {
                            billType3 = "Pur_Reject";
                        }
                        sbList7.Append(item["BillNo"].ToString().Trim() + ",");
                    }
                    else if (item.Field<string>("BillTypeID").ToUpper() == "Inv_YZReq".ToUpper())
                    {
                        if (billType4 == string.Empty)
                        {
                            billType4 = "Inv_YZReq";
                        }
                        sbList8.Append(item["BillNo"].ToString().Trim() + ",");
                    }
                }
            );

            // The query receives the four lists in bill type order.
            string[] where = { FacPUB.SysParam.Company,
                               sbList5.ToString().TrimEnd(new char[]{','}),
                               sbList6.ToString().TrimEnd(new char[]{','}),
                               sbList7.ToString().TrimEnd(new char[]{','}),
                               sbList8.ToString().TrimEnd(new char[]{','})
                             };

            // The first result table holds one row per material and size with its BillQty, and
            // CalculateTaskProject distributes each of these rows. The second holds the material
            // summary that GetStorerMatInvInfo reads for material IDs. Trailing commas are trimmed
            // first, so "S1,S2," is sent as "S1,S2", and a type with no selected bills sends an
            // empty string.
            DataSet dsTemp = objBill_DalbeRen.ExecEspecialOperate2("GetOutBillSize", where);
            dtOutBillSize = dsTemp.Tables[0];
            dtMaterialCollect = dsTemp.Tables[1];
        }
        #endregion

        #region 计划头
        /// <param name="strDate">拣货日期</param>
        /// <returns></returns>
        public string CalculateTaskProject(string strDate, string SubAreaIDS)
        {
            // Kept for the ProjectDate column of the master row written in AddMasterInfoRow.
            CurProjectDate = strDate;
            // This is a temporary bill number. The default Guid text is 36 characters, so it is
            // used whole. The pick detail rows carry it until PostBillData renames them to the
            // number CreatePreview obtains.
            string strGuid = Guid.NewGuid().ToString();
            BillNo = strGuid.Length > 40 ? strGuid.Substring(0, 40) : strGuid;

            // This order is required: the size query fills dtMaterialCollect, the inventory query
            // reads it, and the pick table must be empty before rows are distributed into it.
            GetOutBillSizeTable();

            GetStorerMatInvInfo(SubAreaIDS);

            CreatePickTaskTable();

            // Nothing below changes this value, so the method returns "0" once it finishes without
            // an exception.
            string result = "0";

            string filter = string.Empty;

            // All size rows share one inventory view. Rows handled earlier consume RemainQty
            // first, and later rows of the same material and size see only what is left.
            foreach (DataRow dr in dtOutBillSize.Rows)
            {
                filter = " MaterialID = '" + dr.Field<string>("MaterialID") + "' And SizeID = '"
                   + dr.Field<string>("SizeID") + "' ";

                // 核心：拣货分配算法
                DistributeProject(filter, dr);
            }

            return result;
        }
        #endregion

        #region 拣货分配算法
        /// <summary>
        /// 拣货分配算法
        /// </summary>
        /// <param name="filter"></param>
        /// <param name="item"></param>
        private void DistributeProject(string filter, DataRow item)
        {
            // BillQty is the quantity still to place. The method writes the reduced value back to
            // the size row on each pass, so the recursion below reads the new value.
            int billQty = Convert.ToInt32(item["BillQty"]);

            // Ends the recursion once the row is fully placed, and also skips rows that start at
            // zero or below.
            if (billQty <= 0)
            {
                return;
            }

            DataRow storeItem = null;

            // Resetting RowFilter on each pass re-reads RemainQty, so a storer drained in the
            // previous pass drops out. The view keeps the ExtentCode descending sort set in
            // GetStorerMatInvInfo, so index 0 is the highest ExtentCode with stock left.
            dvStorerInv.RowFilter = filter + " And  RemainQty > 0 ";

            //经过筛选后得到数据
            if (dvStorerInv.Count > 0)
            {
                storeItem = dvStorerInv[0].Row;

                // Takes the whole storer when the need is at least its stock. Example: need 10
                // from a storer holding 6 gives a pick of 6, leaves 4 to place, and sets the
                // storer to 0.
                if (billQty >= storeItem.Field<decimal>("RemainQty"))
                {
                    // 在备料中这里关系到拣货出库时找储位，这里只是一个大概分配，不确定性增大

                    AddOrUpDateTaskPickRow(storeItem["StorerID"], storeItem["StorerCode"], storeItem["SubAreaID"]
                       , storeItem["PassagewayID"]
                       , storeItem.Field<decimal>("RemainQty")
                       , item);

                    // The decimal result goes back into the size row. The recursive call reads it
                    // again through Convert.ToInt32.
                    item["BillQty"] = billQty - storeItem.Field<decimal>("RemainQty");
                    storeItem["RemainQty"] = 0;
                    storeItem.EndEdit();
                }
                else
                {
                    // 在备料中这里关系到拣货出库时找储位，这里只是一个大概分配，不确定性增大
                    AddOrUpDateTaskPickRow(storeItem["StorerID"], storeItem["StorerCode"], storeItem["SubAreaID"],
                        storeItem["PassagewayID"], billQty, item);

                    item["BillQty"] = 0;
                    storeItem["RemainQty"] = storeItem.Field<decimal>("RemainQty") - billQty;
                    storeItem.EndEdit();
                }

                //有的订单多，有的订单少，这样不上面的处理就会少几条数据
                DistributeProject(filter, item);
            }
            else
            {
                // Stock has run out, so the remainder is still recorded with an empty storer.
                // Example: need 10 with only 6 in stock gives one row of 6 and one row of 4 with
                // no storer.
                AddOrUpDateTaskPickRow(string.Empty, string.Empty, string.Empty, string.Empty, billQty, item);
            }
        }
        #endregion

        #region 增加或更新任务仓位明细表
        /// <summary>
        /// 增加 任务项目明细
        /// </summary>
        /// <param name="storerID">储位</param>
        /// <param name="item">订单原单行</param>
        /// <param name="curQty">行数量</param>
        private void AddOrUpDateTaskPickRow(object storerID, object storerCode
           , object subAreaID, object passagewayID, decimal curQty, DataRow item)
        {
            // Forwards the stored pick type together with the storer, quantity and size row to
            // AddTaskPickRow.
            AddTaskPickRow(storerID, storerCode, subAreaID, passagewayID, curQty, item, CurPickType);
        }

        /// <summary>
        /// 增加 任务项目明细
        /// </summary>
        /// <param name="storerID">储位</param>
        /// <param name="item">订单原单行</param>
        /// <param name="curQty">行数量</param>
        /// <param name="pickType">捡货方式  0:外部拣货   1:内部捡货</param>
        private void AddTaskPickRow(object storerID, object storerCode
           , object subAreaID, object passagewayID, decimal curQty, DataRow item, int pickType)
        {
            DataRow pickItem = null;
            // Each call adds one pick line for one storer, or for none, with the material, unit
            // and size copied from the size row.
            pickItem = dtPickDetail.NewRow();

            pickItem["IsSelect"] = 0;
            pickItem["CompanyID"] = FacPUB.SysParam.Company;
            pickItem["BillNo"] = BillNo;
            // The sequence is the row's position with at least four digits: the first row is
            // "0001" and the 10000th is "10000". Numbering restarts because CreatePickTaskTable
            // clears the table before each calculation.
            pickItem["Sequence"] = (dtPickDetail.Rows.Count + 1).ToString("0000");
            pickItem["MaterialID"] = item["MaterialID"];
            pickItem["MaterialCode"] = item["MaterialCode"];
            pickItem["MaterialShortName"] = item["MaterialShortName"];
            pickItem["UnitID"] = item["UnitID"];
            pickItem["SizeID"] = item["SizeID"];
            pickItem["Qty"] = curQty;
            pickItem["ConfirmQty"] = 0;

            pickItem["OutStockID"] = CurOutStockID;
            pickItem["OutStorerID"] = storerID;
            pickItem["InStockID"] = CurInStockID;
            // The in-stock location is left empty. Only the stock ID is set on this side.
            pickItem["InStorerID"] = string.Empty;

            pickItem["OutStatus"] = 0;
            // Source bill fields come from the size query row. One line therefore belongs to a
            // single source bill even when the same material and size occurs in several bills.
            pickItem["SourceBillNo"] = item["SourceBillNo"];
            pickItem["SourceBillTypeID"] = item["SourceBillTypeID"];

            dtPickDetail.Rows.Add(pickItem);
        }
        #endregion

        #region 获取储位存货信息
        /// <summary>
        /// 获取储位存货信息
        /// </summary>
        private void GetStorerMatInvInfo(string SubAreaIDs)
        {
            // Distinct material IDs from the summary table. Repeated materials are sent once in
            // the comma list below.
            var query = (from DataRow vRow in dtMaterialCollect.Rows
                         select new { MaterialID = vRow["MaterialID"].ToString() }).Distinct();

            StringBuilder sbMatID = new StringBuilder();
            foreach (var dr in query)
            {
                sbMatID.Append(dr.MaterialID + ",");
            }

            DataSet tempds;
            // Loads storer-level stock in the out stock for these materials. The last two
            // arguments are fixed values passed through to the query as they are.
            tempds = objBill.ExecEspecialOperate2("GetStorerMatInvInfo"
            , new string[] { FacPUB.SysParam.Company
                           , CurOutStockID
                           , sbMatID.ToString().TrimEnd(new char[]{','})
            , "1"
                           , "0,1,2,4" });

            // This table must provide MaterialID, SizeID, RemainQty, StorerID, SubAreaID,
            // PassagewayID and ExtentCode, because DistributeProject and the filters read them.
            dtStorerInv = tempds.Tables[0];

            //排除不需要的子库存
            if (!string.IsNullOrWhiteSpace(SubAreaIDs))
            {
                // SubAreaIDs is inserted into the filter text as it stands. It must already be a
                // valid DataTable expression list for an IN clause. Rows.Remove drops rows at once
                // instead of leaving them marked Deleted.
                DataRow[] forDeleteRow = dtStorerInv.Select(string.Format(" SubAreaID not in ({0})", SubAreaIDs));
                foreach (DataRow dr in forDeleteRow)
                {
                    dtStorerInv.Rows.Remove(dr);
                }
            }

            // The table's DefaultView is shared with DistributeProject. Clearing dtStorerInv
            // therefore also empties this view.
            dvStorerInv = dtStorerInv.DefaultView;
            dvStorerInv.Sort = " ExtentCode Desc";
        }

        /// <summary>
        /// 作废计划后将中间结果清空
        /// </summary>
        public void ClearCalcResult()
        {
            // Empties the calculated tables but keeps their columns. The source bill list, the
            // person tables and BillNo are not touched.
            if (dtOutBillSize != null)
            {
                dtOutBillSize.Clear();
            }

            if (dtMaterialCollect != null)
            {
                dtMaterialCollect.Clear();
            }

            if (dtStorerInv != null)
            {
                dtStorerInv.Clear();
            }

            if (dtPickDetail != null)
            {
                dtPickDetail.Clear();
            }
        }

        /// <summary>
        /// 清空 已选人员列表
        /// </summary>
        public void ClearSelectPerson()
        {
            // Removes every row, including the ones kept as selected, so the next
            // GetPersonTaskInfo starts from the fresh query result only.
            if (dtAdjustPersonTaskInfo != null)
            {
                dtAdjustPersonTaskInfo.Clear();
            }
        }
        #endregion

        #region 汇总拣货人员 / 出库人员 / 复核人员
        /// <summary>
        /// 汇总拣货人员 / 出库人员 / 复核人员
        /// </summary>
        /// <param name="dteProject">计划日期</param>
        /// <param name="taskType">任务类型 11拣货 12出库 13复核</param>
        public void GetPersonTaskInfo(DateTime dteProject, int taskType, string stockIDS)
        {
            DataSet tempds = null;
            // The query covers the whole calendar month of dteProject. Any day in a 30-day month
            // gives the 1st and the 30th, because the first day plus one month minus one day is
            // the last day.
            DateTime firstDayOfMonth = new DateTime(dteProject.Year, dteProject.Month, 1).Date;
            DateTime lastDayOfMonth = firstDayOfMonth.AddMonths(1).AddDays(-1).Date;
            string[] where = new string[]{ FacPUB.SysParam.Company, stockIDS
                , firstDayOfMonth.ToString("yyyy-MM-dd"), lastDayOfMonth.ToString("yyyy-MM-dd"), taskType.ToString() };
            tempds = objBill.ExecEspecialOperate2("GetPersonTaskInfo"
                , where);

            // Only task type 13 is kept, merged into the adjustment person table. Results for any
            // other type are fetched and then dropped.
            if (taskType == 13) // 调账人员
            {
                DealWithSelectedPerson(ref dtAdjustPersonTaskInfo, tempds.Tables[0]);
            }
        }

        /// <summary>
        /// 处理已选人员
        /// </summary>
        /// <param name="sourcePersonTable"></param>
        /// <param name="dtPerson"></param>
        private void DealWithSelectedPerson(ref DataTable sourcePersonTable, DataTable dtPerson)
        {
            // On the first call the field is null, so it gets the query result's columns through
            // the ref parameter.
            if (sourcePersonTable == null)
            {
                sourcePersonTable = dtPerson.Clone();
            }

            DataRow[] dataRow = null;
            // Drops people not selected. Rows whose IsSelect is null count as 0 and are dropped,
            // and people already chosen are kept.
            dataRow = sourcePersonTable.Select(" Isnull(IsSelect,0) = 0 ");
            foreach (var dr in dataRow)
            {
                sourcePersonTable.Rows.Remove(dr);
            }

            // Removes from the fresh result everyone already kept, so Merge below does not list a
            // selected person twice.
            foreach (DataRow dr in sourcePersonTable.Rows)
            {
                dataRow = dtPerson.Select(" PersonnelID = '" + dr["PersonnelID"].ToString().Trim() + "'");
                foreach (var d in dataRow)
                {
                    dtPerson.Rows.Remove(d);
                }
            }
            // Appends the remaining fresh rows after the kept ones. AcceptChanges then leaves all
            // rows Unchanged.
            sourcePersonTable.Merge(dtPerson);

            sourcePersonTable.AcceptChanges();
        }
        #endregion

        #region 分配相关业务
        /// <summary>
        /// 获取源单数据
        /// </summary>
        public void GetSourceBillData()
        {
            // Rebuilds the source bill grid from scratch on each call. Any RecheckID set earlier
            // is lost.
            CreateSourceBillTable();

            IEnumerable<DataRow> dataRow = null;
            // Uses the same IsSelect = 1 rule as AddSourceBillList, so both tables cover the same
            // bills.
            dataRow = dtOut_BillList.Select(" IsSelect = 1 ");

            DataRow dr = null;
            foreach (var item in dataRow)
            {
                dr = dtSourceBillInfo.NewRow();

                dr["IsSelect"] = 0;
                dr["BillTypeID"] = item["BillTypeID"];

                // Move requests show the receiving stock name. Every other type looks up the short
                // name of the bill's vendor or customer.
                if (item["BillTypeID"].ToString().ToUpper().Equals("INV_MOVREQ"))
                {
                    dr["ExchangeObject"] = item["InStockName"];
                }
                else
                {
                    dr["ExchangeObject"] = FacPUB.LookUpData.GetDataRecord(string.Empty, "CustomerAndVendor"
                        , "VendCustID", item["VendCustID"].ToString())["ShortName"];
                }

                dr["BillNo"] = item["BillNo"];
                // Stays empty until SetSourceBillAdjustmentBatch fills it. AddAdjustJobPerson
                // later looks up this ID for each bill.
                dr["RecheckID"] = string.Empty;
                dr["Qty"] = item["Qty"];

                dtSourceBillInfo.Rows.Add(dr);
            }
        }

        /// <summary>
        /// 绑定复核人
        /// </summary>
        /// <param name="recheckerID">复核人ID</param>
        public void BindingAdjustment(string recheckerID)
        {
            if (dtAdjustPersonTaskInfo != null)
            {
                DataRow[] dataRow = null;

                // 复核人只能单选
                dataRow = dtAdjustPersonTaskInfo.Select(" IsSelect = 1 ");
                foreach (var item in dataRow)
                {
                    item["IsSelect"] = 0;
                    item.EndEdit();
                }

                // Selects only the first row with this ID. An ID that is not in the table leaves
                // nobody selected after the reset above.
                dataRow = dtAdjustPersonTaskInfo.Select(" PersonnelID = '" + recheckerID + "' ");
                if (dataRow.Length > 0)
                {
                    dataRow[0]["IsSelect"] = 1;
                    dataRow[0].EndEdit();
                }

                // Commits the flag edits, so the table has no pending changes when
                // DealWithSelectedPerson reads it on the next query.
                dtAdjustPersonTaskInfo.AcceptChanges();

            }
        }

        /// <summary>
        /// 复核默认批量设定
        /// </summary>
        public void SetSourceBillAdjustmentBatch(Object recheckerID)
        {
            // Needs GetSourceBillData to have run first. Only rows checked in the source bill grid
            // receive the ID, and other rows keep their current value.
            DataRow[] dataRow = dtSourceBillInfo.Select(" IsSelect = 1 ");

            foreach (var item in dataRow)
            {
                item["RecheckID"] = recheckerID;
                item.EndEdit();
            }
        }
        #endregion

        #region 准备计划过账
        /// <summary>
        /// 准备计划过账
        /// </summary>
        public void CreatePreview()
        {
            // Builds a six-digit server date: two-digit year, then month and day padded to two
            // digits, so month 3 becomes "03".
            string datestr = FacPUB.SysParam.StaticServerDate.Year.ToString().Substring(2, 2)
                + FacPUB.SysParam.StaticServerDate.Month.ToString("00")
                + FacPUB.SysParam.StaticServerDate.Day.ToString("00");

            // Replaces the temporary Guid number with the real bill number. The pick detail rows
            // still carry the Guid, and PostBillData renames them.
            BillNo = objBill.ExecEspecialOperate("GetBillNo", new string[]
                { FacPUB.SysParam.Company, CurOutStockCode, datestr });

            // The rows below use the new BillNo, so it must be set first. Person rows also need
            // dtSourceBillInfo, so GetSourceBillData must have run before this.
            CreatePersonInfo();
            CreateMasterTable();
            AddMasterInfoRow();
            AddSourceBillList();
        }

        /// <summary>
        /// 计划过账
        /// </summary>
        /// <returns></returns>
        public string PostBillData()
        {
            string result = "0";
            string oldBillNo = string.Empty;
            string strSaveSql = string.Empty;

            string[] columns = null;
            List<string> sqlList = new List<string>();
            List<string> allRowSql = null;

            // All statements are collected into one list and sent in a single PostBillData call.
            // The order in the list matters for the rename and status update below.
            allRowSql = FuncLib.GetAllRowSaveSql("Wms_PickTaskMaster", dtMasterInfo);
            sqlList.AddRange(allRowSql);

            columns = new string[] { "RecType", "IsSelect" };
            // Adds the ReadOnly flag to these columns before the save SQL is built. The flag stays
            // on the column, and the helper skips columns that already have it, so later posts add
            // nothing twice.
            SetColumnReadOnlyProperty(dtPickDetail, columns);
            allRowSql = FuncLib.GetAllRowSaveSql("Wms_PickTaskCrStockDetail", dtPickDetail);
            sqlList.AddRange(allRowSql);

            if (dtPickDetail.Rows.Count > 0)
            {
                // The detail rows were saved with the Guid number from CalculateTaskProject. This
                // update follows their inserts and renames them to the number from CreatePreview.
                // Quotes are doubled in every value.
                oldBillNo = dtPickDetail.Rows[0]["BillNo"].ToString();
                strSaveSql = " Update A Set BillNo = '{0}' From Wms_PickTaskCrStockDetail As A Where CompanyID = '{1}' And BillNo = '{2}' ";
                sqlList.Add(string.Format(strSaveSql, EscapeSqlValue(BillNo), EscapeSqlValue(FacPUB.SysParam.Company), EscapeSqlValue(oldBillNo)));
            }

            columns = new string[] { "PersonnelCode", "PersonnelName" };
            SetColumnReadOnlyProperty(dtPersonInfo, columns);
            allRowSql = FuncLib.GetAllRowSaveSql("Wms_PickTaskPerson", dtPersonInfo);
            sqlList.AddRange(allRowSql);

            allRowSql = FuncLib.GetAllRowSaveSql("Wms_PickTaskContainBillList", dtSourceBillList);
            sqlList.AddRange(allRowSql);

            // The join reads Wms_PickTaskContainBillList rows inserted earlier in this same batch,
            // so this statement must stay after them. It sets WmsStatus '2' on the linked move
            // requests.
            sqlList.Add(GetUpdateLocalWmsStatus("SD_Inv_MoveReqMaster", FacPUB.SysParam.Company, BillNo));

            // Only a result of "0" counts as success. Any other text is returned to the caller,
            // and the sync below is skipped.
            result = objBill.ExecEspecialOperate("PostBillData", sqlList.ToArray());

            if (result == "0")
            {
                // Runs the source-bill sync on a BackgroundWorker. Its result only decides whether
                // the completion handler marks the bill list as synced, and it does not change the
                // value returned here.
                BackgroundWorker bgWorker = new BackgroundWorker();
                bgWorker.DoWork += new DoWorkEventHandler(bgWorker_DoWork);
                bgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorker_RunWorkerCompleted);
                bgWorker.RunWorkerAsync();
                // Joining the current thread with a timeout blocks it for about 5 ms and then
                // returns.
                System.Threading.Thread.CurrentThread.Join(5);
            }

            return result;
        }

        /// <summary>
        /// 获取更新源单 WMS状态为已创建分拣作业SQL
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="companyID"></param>
        /// <param name="billNo"></param>
        /// <returns></returns>
        private string GetUpdateLocalWmsStatus(string tableName, string companyID, string billNo)
        {
            // tableName is inserted without escaping, so it must be a fixed table name. The other
            // two values go through EscapeSqlValue.
            string sql = @"Update A Set A.WmsStatus = '2'
            From {0} As A
            Inner Join Wms_PickTaskContainBillList As B On A.CompanyID = B.CompanyID And A.BillNo = B.SourceBillNo
            Where A.CompanyID = '{1}' And B.BillNo = '{2}'";

            return string.Format(sql, tableName, EscapeSqlValue(companyID), EscapeSqlValue(billNo));
        }

        /// <summary>
        /// SQL 字符串值转义
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSqlValue(string value)
        {
            // Doubles each single quote, so a value of a'b becomes a''b. A null stays null, and
            // string.Format writes it as empty text.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 添加源单列表
        /// </summary>
        private void AddSourceBillList()
        {
            // Rebuilds the bill list for the current selection, one row per selected source bill.
            CreateSourceBillList();

            DataRow dr = null;
            DataRow[] prows = dtOut_BillList.Select(" IsSelect = 1 ");
            foreach (var prow in prows)
            {
                dr = dtSourceBillList.NewRow();

                dr["CompanyID"] = FacPUB.SysParam.Company;
                dr["BillNo"] = BillNo;
                // Numbered from "0001" in the order the selected rows are returned.
                dr["Sequence"] = (dtSourceBillList.Rows.Count + 1).ToString("0000");
                dr["SourceBillTypeID"] = prow["BillTypeID"];
                dr["SourceBillNo"] = prow["BillNo"];
                // Move requests store the receiving stock as the counterpart. Every other type
                // stores the vendor or customer ID and looks up its short name.
                if (prow["BillTypeID"].ToString().ToUpper().Equals("INV_MOVREQ"))
                {
                    dr["ObjectValue"] = prow["InStockID"];
                    dr["ExchangeObject"] = prow["InStockName"];
                }
                else
                {
                    dr["ObjectValue"] = prow["VendCustID"];
                    dr["ExchangeObject"] = FacPUB.LookUpData.GetDataRecord(string.Empty, "CustomerAndVendor"
                       , "VendCustID", prow["VendCustID"].ToString())["ShortName"];
                }
                dr["Direction"] = 1;
                // Stays 0 in the saved rows until the background sync reports "0" and the
                // completion handler updates them to 1.
                dr["SyncStatus"] = 0;

                dtSourceBillList.Rows.Add(dr);
            }
        }
        #endregion

        #region 新开线程同步过账
        /// <summary>
        /// 新开线程同步过账
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Every failure becomes a short code. None of them equals "0", so the completion
            // handler writes nothing after an error.
            try
            {
                e.Result = SyncSourceBillWmsStatus();
            }
            catch (System.Net.WebException)
            {
                e.Result = "WebEx";
            }
            catch (System.Threading.ThreadAbortException)
            {
                e.Result = "ThreadEx";
            }
            catch (System.Exception)
            {
                e.Result = "Ex";
            }
        }

        /// <summary>
        /// 保存同步过账结果状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Only the success code "0" leads to marking rows synced. Error codes leave SyncStatus
            // 0 in the database.
            if (e.Result.ToString().Trim() == "0")
            {
                if (dtSourceBillList != null)
                {
                    // Accepting first makes the SyncStatus edits below the only pending changes
                    // before the update SQL is built.
                    dtSourceBillList.AcceptChanges();
                    foreach (DataRow dr in dtSourceBillList.Rows)
                    {
                        dr["SyncStatus"] = 1;
                        dr.EndEdit();
                    }

                    // Marks CompanyID, BillNo and Sequence as key columns and two display columns
                    // as read-only for the update SQL. The Contains checks keep a second post from
                    // adding a key that is already present, which would throw.
                    if (dtSourceBillList.Columns.Contains("CompanyID") && !dtSourceBillList.Columns["CompanyID"].ExtendedProperties.Contains("PrimaryKey"))
                    {
                        dtSourceBillList.Columns["CompanyID"].ExtendedProperties.Add("PrimaryKey", true);
                    }

                    if (dtSourceBillList.Columns.Contains("BillNo") && !dtSourceBillList.Columns["BillNo"].ExtendedProperties.Contains("PrimaryKey"))
                    {
                        dtSourceBillList.Columns["BillNo"].ExtendedProperties.Add("PrimaryKey", true);
                    }

                    if (dtSourceBillList.Columns.Contains("Sequence") && !dtSourceBillList.Columns["Sequence"].ExtendedProperties.Contains("PrimaryKey"))
                    {
                        dtSourceBillList.Columns["Sequence"].ExtendedProperties.Add("PrimaryKey", true);
                    }

                    if (dtSourceBillList.Columns.Contains("ObjectValue") && !dtSourceBillList.Columns["ObjectValue"].ExtendedProperties.Contains("ReadOnly"))
                    {
                        dtSourceBillList.Columns["ObjectValue"].ExtendedProperties.Add("ReadOnly", true);
                    }

                    if (dtSourceBillList.Columns.Contains("ExchangeObject") && !dtSourceBillList.Columns["ExchangeObject"].ExtendedProperties.Contains("ReadOnly"))
                    {
                        dtSourceBillList.Columns["ExchangeObject"].ExtendedProperties.Add("ReadOnly", true);
                    }

                    List<string> sqlList = FuncLib.GetAllRowUpdateSql("Wms_PickTaskContainBillList", dtSourceBillList);
                    try
                    {
                        // Errors are swallowed, so a failed update leaves SyncStatus 0 with no
                        // report to the caller.
                        objBill.ExecEspecialOperate("PostBillData", sqlList.ToArray());
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// 同步本地单据与源单对应关系
        /// </summary>
        private string SyncSourceBillWmsStatus()
        {
            // Works on a copy so that removing and renaming columns does not change the bill list
            // the completion handler later updates. The copy keeps CompanyID, Sequence,
            // SourceBillTypeID, SourceBillNo and the renamed status column.
            DataTable dtBillList = dtSourceBillList.Copy();

            dtBillList.Columns.Remove("BillNo");
            dtBillList.Columns.Remove("Direction");
            dtBillList.Columns.Remove("ObjectValue");
            dtBillList.Columns.Remove("ExchangeObject");

            dtBillList.Columns["SyncStatus"].ColumnName = "WmsStatus";

            foreach (DataRow dr in dtBillList.Rows)
            {
                // Every row is sent with status -1.
                dr["WmsStatus"] = -1;
                dr.EndEdit();
            }

            DataSet tempds = new DataSet();
            tempds.Tables.Add(dtBillList);

            StringBuilder sbList = new StringBuilder();
            // Builds one insert per row into the temporary table #BillListTable and joins them
            // with spaces into a single string. The query receives this string together with the
            // company and the system language.
            List<string> sqlList = FuncLib.GetAllRowSaveSql("#BillListTable", dtBillList);
            foreach (var s in sqlList)
            {
                sbList.Append(s);
                sbList.Append(" ");
            }

            string[] where = new string[]{ FacPUB.SysParam.Company,
                                           FacPUB.SysParam.SystemLanguage,
                                           sbList.ToString().Trim() };

            return objBill_DalbeRen.ExecEspecialOperate("SyncBillWmsStatus", where);
        }

        /// <summary>
        /// 设置字段只读
        /// </summary>
        /// <param name="dtTable"></param>
        /// <param name="columns"></param>
        private void SetColumnReadOnlyProperty(DataTable dtTable, string[] columns)
        {
            // Adds the ReadOnly flag once for each named column. Names missing from the table are
            // skipped, and repeated calls change nothing.
            foreach (string dc in columns)
            {
                if (dtTable.Columns.Contains(dc) && !dtTable.Columns[dc].ExtendedProperties.ContainsKey("ReadOnly"))
                {
                    dtTable.Columns[dc].ExtendedProperties.Add("ReadOnly", true);
                }
            }
        }
        #endregion

        #region 分配人员信息
        /// <summary>
        /// 分配人员信息
        /// </summary>
        private void CreatePersonInfo()
        {
            CreatePersonInfoTable();

            AddAdjustJobPerson();
        }

        /// <summary>
        /// 添加复核人
        /// </summary>
        private void AddAdjustJobPerson()
        {
            DataRowView drView = null;
            // Adds one person row per source bill with task type "13". The bill's RecheckID is
            // looked up for code and name, and the bill quantity becomes OutQty.
            foreach (DataRow dr in dtSourceBillInfo.Rows)
            {
                drView = FacPUB.LookUpData.GetDataRecord(string.Empty, "Personnel", "PersonnelID"
                    , dr["RecheckID"].ToString());
                AddPersonInfoRow(BillNo, "13", dr["RecheckID"], drView["PersonnelCode"]
                    , drView["PersonnelName"], dr["BillNo"], dr["BillTypeID"], dr["Qty"]);
            }
        }

        /// <summary>
        /// 添加人员表
        /// </summary>
        /// <param name="dtTaskInfo"></param>
        private void AddPersonInfoTable(DataTable dtTaskInfo)
        {
            if (dtTaskInfo != null)
            {
                // Adds one row per selected person, with no source bill and no quantity, so their
                // OutQty is 0.
                DataRow[] dataRow = dtTaskInfo.Select(" IsSelect = 1 ");

                foreach (var item in dataRow)
                {
                    AddPersonInfoRow(BillNo, item.Field<string>("TaskType"), item["PersonnelID"], item["PersonnelCode"],
                        item["PersonnelName"]);
                }
            }
        }

        /// <summary>
        /// 添加人员信息
        /// </summary>
        private void AddPersonInfoRow(string billNo, string taskType, Object personnelID
          , Object personnelCode, Object personnelName, Object sourcebillNo = null, Object sourceBillTypeID = null
          , Object recheckQty = null)
        {
            DataRow dr = null;
            dr = dtPersonInfo.NewRow();

            dr["CompanyID"] = FacPUB.SysParam.Company;
            dr["BillNo"] = billNo;
            // Numbered from "0001" within the table. CreatePersonInfoTable clears the table first,
            // so numbering restarts for each preview.
            dr["Sequence"] = (dtPersonInfo.Rows.Count + 1).ToString("0000");
            dr["TaskType"] = taskType;
            dr["PersonnelID"] = personnelID;
            dr["PersonnelCode"] = personnelCode;
            dr["PersonnelName"] = personnelName;
            dr["InQty"] = 0;
            // A null or blank quantity is stored as 0, and any other value is stored as given.
            dr["OutQty"] = (recheckQty == null || recheckQty.ToString().Trim() == string.Empty) ? 0 : recheckQty;
            dr["SourceBillNo"] = sourcebillNo;
            dr["SourceBillTypeID"] = sourceBillTypeID;
            dr["TaskStatus"] = 0;
            dr["SyncStatus"] = 0;

            dtPersonInfo.Rows.Add(dr);
        }
        #endregion

        #region 写入 主信息
        /// <summary>
        /// 写入 主信息
        /// </summary>
        private void AddMasterInfoRow()
        {
            DataRow dr = null;
            dr = dtMasterInfo.NewRow();

            dr["CompanyID"] = FacPUB.SysParam.Company;
            dr["BillNo"] = BillNo;
            // BillTypeID is left empty, and ProjectType and Classify are fixed values. PickType
            // and ProjectDate come from the state set earlier.
            dr["BillTypeID"] = string.Empty;
            dr["BillStatus"] = 0;
            dr["BillDate"] = FacPUB.SysParam.StaticServerDate;
            dr["Operator"] = FacPUB.SysParam.UserID;
            dr["StockID"] = CurOutStockID;
            dr["ProjectType"] = 5;
            // The date text saved by CalculateTaskProject goes into a DateTime column, so it must
            // be text the DataTable can convert.
            dr["ProjectDate"] = CurProjectDate;
            dr["PickType"] = CurPickType;
            dr["Classify"] = 0;
            dr["ModifyDTM"] = FacPUB.SysParam.LongServerDate;

            dtMasterInfo.Rows.Add(dr);
        }
        #endregion

        #region 生成人员分配表的结构
        /// <summary>
        /// 生成人员分配表的结构
        /// </summary>
        private void CreatePersonInfoTable()
        {
            // The columns are created once, on the first call. Later calls reuse them and only
            // clear the rows below.
            if (dtPersonInfo == null)
            {
                dtPersonInfo = new DataTable();
                dtPersonInfo.CreateColumn("CompanyID", System.Data.DbType.String);
                dtPersonInfo.CreateColumn("BillNo", System.Data.DbType.String);
                dtPersonInfo.CreateColumn("Sequence", System.Data.DbType.String);
                dtPersonInfo.CreateColumn("TaskType", System.Data.DbType.String);
                dtPersonInfo.CreateColumn("SourceBillNo", System.Data.DbType.String);
                dtPersonInfo.CreateColumn("SourceBillTypeID", System.Data.DbType.String);
                dtPersonInfo.CreateColumn("PersonnelID", System.Data.DbType.String);
                dtPersonInfo.CreateColumn("PersonnelCode", System.Data.DbType.String);
                dtPersonInfo.CreateColumn("PersonnelName", System.Data.DbType.String);
                dtPersonInfo.CreateColumn("InQty", System.Data.DbType.Int32);
                dtPersonInfo.CreateColumn("OutQty", System.Data.DbType.Int32);
                dtPersonInfo.CreateColumn("TaskStatus", System.Data.DbType.Int32);
                dtPersonInfo.CreateColumn("SyncStatus", System.Data.DbType.Int32);
            }

            dtPersonInfo.Clear();
        }
        #endregion

        #region 按 仓位 拣货
        /// <summary>
        /// 生成拣货 结构表
        /// </summary>
        private void CreatePickTaskTable()
        {
            // Same pattern: columns are built once and rows are cleared on every calculation. Pick
            // detail rows therefore never carry over between runs.
            if (dtPickDetail == null)
            {
                dtPickDetail = new DataTable();

                dtPickDetail.CreateColumn("IsSelect", System.Data.DbType.Int32);
                dtPickDetail.CreateColumn("RecType", System.Data.DbType.Int32);
                dtPickDetail.CreateColumn("CompanyID", System.Data.DbType.String);

                dtPickDetail.CreateColumn("BillNo", System.Data.DbType.String);
                dtPickDetail.CreateColumn("Sequence", System.Data.DbType.String);
                dtPickDetail.CreateColumn("MaterialID", System.Data.DbType.String);
                dtPickDetail.CreateColumn("MaterialCode", System.Data.DbType.String);
                dtPickDetail.CreateColumn("MaterialShortName", System.Data.DbType.String);
                dtPickDetail.CreateColumn("UnitID", System.Data.DbType.String);
                dtPickDetail.CreateColumn("SizeID", System.Data.DbType.String);            //尺码
                dtPickDetail.CreateColumn("Qty", System.Data.DbType.Int32);
                dtPickDetail.CreateColumn("ConfirmQty", System.Data.DbType.Int32);
                dtPickDetail.CreateColumn("SourceBillNo", System.Data.DbType.String);
                dtPickDetail.CreateColumn("SourceBillTypeID", System.Data.DbType.String);

                dtPickDetail.CreateColumn("OutStockID", System.Data.DbType.String);
                dtPickDetail.CreateColumn("OutStorerID", System.Data.DbType.String);
                dtPickDetail.CreateColumn("InStockID", System.Data.DbType.String);
                dtPickDetail.CreateColumn("InStorerID", System.Data.DbType.String);

                dtPickDetail.CreateColumn("OutStatus", System.Data.DbType.String);
            }

            dtPickDetail.Clear();
        }
        #endregion

        #region 创建当前源单结构
        /// <summary>
        /// 创建当前源单结构
        /// </summary>
        private void CreateSourceBillTable()
        {
            // Built once and cleared on every GetSourceBillData. Its rows hold the grid selection
            // and the assigned RecheckID for each bill.
            if (dtSourceBillInfo == null)
            {
                dtSourceBillInfo = new DataTable();

                dtSourceBillInfo.CreateColumn("IsSelect", System.Data.DbType.Int32);
                dtSourceBillInfo.CreateColumn("ExchangeObject", System.Data.DbType.String);
                dtSourceBillInfo.CreateColumn("BillNo", System.Data.DbType.String);
                dtSourceBillInfo.CreateColumn("BillTypeID", System.Data.DbType.String);
                dtSourceBillInfo.CreateColumn("RecheckID", System.Data.DbType.String);
                dtSourceBillInfo.CreateColumn("Qty", System.Data.DbType.Int32);
            }

            dtSourceBillInfo.Clear();
        }
        #endregion

        #region 创建 主信息 结构信息
        /// <summary>
        /// 创建 主信息 结构信息
        /// </summary>
        private void CreateMasterTable()
        {
            // Built once and cleared before each preview, so the master table holds only the row
            // that AddMasterInfoRow adds.
            if (dtMasterInfo == null)
            {
                dtMasterInfo = new DataTable();

                dtMasterInfo.CreateColumn("CompanyID", System.Data.DbType.String);
                dtMasterInfo.CreateColumn("BillNo", System.Data.DbType.String);
                dtMasterInfo.CreateColumn("BillTypeID", System.Data.DbType.String);
                dtMasterInfo.CreateColumn("BillStatus", System.Data.DbType.String);
                dtMasterInfo.CreateColumn("BillDate", System.Data.DbType.DateTime);
                dtMasterInfo.CreateColumn("Operator", System.Data.DbType.String);
                dtMasterInfo.CreateColumn("StockID", System.Data.DbType.String);
                dtMasterInfo.CreateColumn("ProjectType", System.Data.DbType.String);
                dtMasterInfo.CreateColumn("ProjectDate", System.Data.DbType.DateTime);
                dtMasterInfo.CreateColumn("PickType", System.Data.DbType.String);
                dtMasterInfo.CreateColumn("Classify", System.Data.DbType.String);
                dtMasterInfo.CreateColumn("ModifyDTM", System.Data.DbType.DateTime);
            }

            dtMasterInfo.Clear();
        }
        #endregion

        #region 创建同步列表结构
        /// <summary>
        /// 创建同步列表结构
        /// </summary>
        private void CreateSourceBillList()
        {
            // Built once and cleared on every preview. The background sync copies this table, and
            // the completion handler then updates it.
            if (dtSourceBillList == null)
            {
                dtSourceBillList = new DataTable();

                dtSourceBillList.CreateColumn("CompanyID", System.Data.DbType.String);
                dtSourceBillList.CreateColumn("BillNo", System.Data.DbType.String);
                dtSourceBillList.CreateColumn("Sequence", System.Data.DbType.String);
                dtSourceBillList.CreateColumn("SourceBillTypeID", System.Data.DbType.String);
                dtSourceBillList.CreateColumn("SourceBillNo", System.Data.DbType.String);
                dtSourceBillList.CreateColumn("ObjectValue", System.Data.DbType.String);
                dtSourceBillList.CreateColumn("ExchangeObject", System.Data.DbType.String);
                dtSourceBillList.CreateColumn("Direction", System.Data.DbType.Int32);
                dtSourceBillList.CreateColumn("SyncStatus", System.Data.DbType.Int32);
            }

            dtSourceBillList.Clear();
        }
        #endregion
    }
}
