// ============================================================
// 文件名： ProjectSecondBusiness.cs

// 文件功能描述：完成出库、调拨二次测算的数据处理及相关的数据库交互
// ============================================================
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using FrmWMS;
using CommonCls;
using FacBillExpand;
using FacPUB;

namespace FrmWMS.WMSProject
{
    /// <summary>
    /// 出库、调拨二次测算数据处理类
    /// </summary>
    public class ProjectSecondBusiness
    {
        #region 属性
        /// <summary>
        /// 储位基础信息缓存
        /// </summary>
        private DataTable dtBasStorer;
        /// <summary>
        /// 采购BillNo缓存DataSet
        /// </summary>
        private DataTable dtPur_BillList = null;
        /// <summary>
        /// 暂存理货缓存DataTable
        /// </summary>
        private DataTable dtClassifyMat = null;
        /// <summary>
        /// 出库BillNo缓存DataSet
        /// </summary>
        private DataTable dtOut_BillList = null;
        /// <summary>
        /// 采购尺码缓存DataTable
        /// </summary>
        private DataTable dtPurBillSize = null;
        /// <summary>
        /// 采购物料汇总缓存DataTable
        /// </summary>
        private DataTable dtMaterialCollect = null;
        /// <summary>
        /// 物料信息统计
        /// </summary>
        private string[] matCountInfo = null;
        /// <summary>
        /// 出库尺码缓存DataTable
        /// </summary>
        private DataTable dtOutBillSize = null;
        /// <summary>
        /// 储位信息表缓存
        /// </summary>
        private DataTable dtStorerInvInfo = null;
        /// <summary>
        /// 储位类型信息表缓存
        /// </summary>
        private DataTable dtStorerTypeInfo = null;
        /// <summary>
        /// 入库储位缓存DataTable
        /// </summary>
        private DataTable dtInStorerSize = null;

        /// <summary>
        /// 格口号缓存DataTable,SowingNo
        /// </summary>
        private DataTable dtSowingNo = null;

        /// <summary>
        /// 分播或装箱优先级缓存DataTable,Priority
        /// </summary>
        private DataTable dtPriority = null;

        /// <summary>
        /// 复核人员信息表
        /// </summary>
        private DataTable dtCheckPersonTaskInfo = null;
        /// <summary>
        /// 理货人员信息表
        /// </summary>
        private DataTable dtClassifyPersonTaskInfo = null;
        /// <summary>
        /// 拣货人员信息表
        /// </summary>
        private DataTable dtPickPersonTaskInfo = null;
        /// <summary>
        /// 上架人员信息表
        /// </summary>
        private DataTable dtInPersonTaskInfo = null;
        /// <summary>
        /// 下架人员信息表
        /// </summary>
        private DataTable dtOutPersonTaskInfo = null;
        /// <summary>
        /// X光复核
        /// </summary>
        private DataTable dtRecheckPersonTaskInfo = null;
        /// <summary>
        /// 来源单据信息表
        /// </summary>
        private DataTable dtSourceBillInfo = null;

        /// <summary>
        /// 通道绑定人员信息表
        /// </summary>
        private DataTable dtPassagewayInfo = null;

        /// <summary>
        /// 储位信息
        /// </summary>
        private DataTable dtStorerInv = null;
        /// <summary>
        /// Default view over dtStorerInv, set in GetStorerMatInvInfo. DistributeProject rewrites
        /// its RowFilter on every call to a material, size and positive RemainQty, then takes the
        /// first row the view shows, so the row order of the inventory query decides which storer
        /// is drawn from first.
        /// </summary>
        private DataView dvStorerInv = null;

        /// <summary>
        /// 拣货任务
        /// </summary>
        private DataTable dtPickDetail = null;

        /// <summary>
        /// 拣货任务明细
        /// </summary>
        private DataTable dtPickJobDetail = null;

        /// <summary>
        /// 下架任务明细
        /// </summary>
        private DataTable dtOutJobDetail = null;

        /// <summary>
        /// 任务关联人员
        /// </summary>
        private DataTable dtPersonInfo = null;

        /// <summary>
        /// 主信息
        /// </summary>
        private DataTable dtMasterInfo = null;

        /// <summary>
        /// 任务关联出入库单
        /// </summary>
        private DataTable dtSourceBillList = null;



        #endregion

        #region 变量

        /// <summary>
        /// 使用的FacBill
        /// </summary>
        public FacExpandBase objBill = null;

        /// <summary>
        /// 使用到FacBill,请使用此变量
        /// </summary>
        protected FacExpandBase objBill_HWcf = null;
        /// <summary>
        /// 库位计算实体
        /// </summary>
        protected ShelvesCalculate objSC = null;

        /// <summary>
        /// 计算储位字段名称
        /// </summary>
        protected string CalcStoreColumnName = "ModelID";

        //出入库的地点
        private string CurOutStockCode = string.Empty;

        //格口号生成规则
        private int CurSowingRule = 0;

        //理货和上架规则
        private int CurClassifyOrInRule = 0;

        //主表备注
        public string masterRrmark = "";
        /// <summary>
        /// 测算日期
        /// </summary>
        private string CurProjectDate = string.Empty;
        /// <summary>
        /// 拣货类型
        /// </summary>
        private int CurPickType = 0;
        #endregion

        #region 构造函数
        /// <summary>
        /// 出库、调拨二次测算数据处理类，构造函数
        /// </summary>
        public ProjectSecondBusiness()
        {
            // objBill and objBill_HWcf are built with the same three arguments. Each method below
            // sends its named operation through one or the other, as a name plus a string array of
            // parameters whose order must match the server operation.
            objBill = new FacExpandBase("WMS_ProjectSecond", "WMS_ProjectSecond", "LgcWMS");
            objBill_HWcf = new FacExpandBase("WMS_ProjectSecond", "WMS_ProjectSecond", "LgcWMS");
        }
        #endregion

        #region Public method

        #region 采购

        /// <summary>
        /// Loads the receipt bills of one stock and drops any bill already used as a source
        /// elsewhere. It also records the stock ID and code in CurOutStockID and CurOutStockCode.
        /// TableBasStorer, GetStorerInfo, CheckStorerTypeKind, GetStorerMatInvInfo,
        /// AddMasterInfoRow and CreatePreview all read these, so this call must come first.
        /// </summary>
        public DataTable GetPur_BillTable(string filter, string stockID, string stockCode)
        {
            CurOutStockID = stockID;
            CurOutStockCode = stockCode;

            // Parameter order is company, stock, bill type, filter. The bill type is passed with
            // its single quotes already in place, and the filter text is passed through unchanged.
            string[] whereStr = new string[] { SysParam.Company, stockID, "'Pur_Receipt'", filter };
            dtPur_BillList = objBill_HWcf.ExecEspecialOperate2("GetPur_BillTable", whereStr).Tables[0];

            // The list of source bill numbers that are already bound is fetched through objBill.
            // Only its SourceBillNo column is used, for the join below.
            DataTable dtPurUsed = objBill.ExecEspecialOperate2("GetPurUsedBill", new string[] { SysParam.Company }).Tables[0];

            // Left outer join on BillNo against SourceBillNo. IsNull is true when no used row
            // matched. For example, with receipt bills A, B and C and a used list holding only B,
            // the result is {A,true}, {B,false}, {C,true}, so only B is removed.
            var matches = from pur in dtPur_BillList.AsEnumerable()
                          join used in dtPurUsed.AsEnumerable() on pur.Field<string>("BillNo") equals used.Field<string>("SourceBillNo")
                          into hadExists
                          from item in hadExists.DefaultIfEmpty<DataRow>()
                          select new { BillNo = pur.Field<string>("BillNo"), IsNull = item == null ? true : false };

            DataRow[] rows = null;
            // For each receipt bill found in the used list, the first row with that BillNo is
            // marked deleted. Select skips rows already marked deleted, so a duplicate bill number
            // would lose one row per match.
            matches.Where(item => !item.IsNull).ToList().ForEach(item =>
            {
                rows = dtPur_BillList.Select(" BillNo = '" + item.BillNo + @"' ");
                if (rows.Length != 0)
                    rows[0].Delete();
            });
            // AcceptChanges physically removes the rows marked deleted. The returned table, and
            // the later IsSelect filters on dtPur_BillList, then see only the bills still
            // available.
            dtPur_BillList.AcceptChanges();

            return dtPur_BillList;
        }

        /// <summary>
        /// Sends the selected receipt bills to the server as a script that creates and fills
        /// #ListTable. The result is three tables: per-size receipt detail goes into dtPurBillSize,
        /// the material and size summary into dtMaterialCollect, and a row of counts into the first
        /// two slots of matCountInfo.
        /// </summary>
        private void GetPurBillSizeTable()
        {
            // The CREATE and one INSERT per selected bill are concatenated into a single script.
            // Bill numbers and type IDs have their single quotes doubled before being formatted
            // into the VALUES clause.
            string sqlCreatetableFormate = @" CREATE TABLE #ListTable(BillNo NVARCHAR(40), BillTypeID NVARCHAR(40)); ";
            string sqlInsertFormate = @" Insert into #ListTable (BillNo, BillTypeID) Values ('{0}','{1}'); ";
            var sqlInsert = new StringBuilder();
            // Only rows whose IsSelect text, trimmed, equals "1" are sent. If nothing is ticked,
            // the script only creates the empty #ListTable.
            dtPur_BillList.AsEnumerable().Cast<DataRow>()
                .Where(item => item["IsSelect"].ToString().Trim() == "1")
                .ToList().ForEach(item => { sqlInsert.Append(string.Format(sqlInsertFormate, item["BillNo"].ToString().Trim().Replace("'", "''"), item["BillTypeID"].ToString().Trim().Replace("'", "''"))); });

            // BillNo at this point is the temporary GUID from GetClassifyInfo. Rows that come back
            // carry it, and PostBillData later rewrites it to the real bill number with Update
            // statements.
            DataSet dsResultData = objBill_HWcf.ExecEspecialOperate2("GetPurBillSize", new string[] { SysParam.Company, BillNo, sqlCreatetableFormate + sqlInsert.ToString() });
            dtPurBillSize = dsResultData.Tables[0];
            dtMaterialCollect = dsResultData.Tables[1];
            // Slots 0 and 1 come from the third result table. Slots 2 and 3 start empty and are
            // filled by GetOutBillSizeTable, which needs this array to exist already.
            matCountInfo = new string[] { dsResultData.Tables[2].Rows[0][0].ToString(), dsResultData.Tables[2].Rows[0][1].ToString(), string.Empty, string.Empty };
        }

        /// <summary>
        /// Starts a calculation. It assigns a fresh temporary BillNo, loads the receipt size and
        /// summary tables, and records whether sorting is needed as "1" or "0" in NeedClassify.
        /// When createClassifyData is true, it also rebuilds dtClassifyMat with one row per summary
        /// row, where Qty and RemainQty both equal the summary Qty.
        /// </summary>
        public void GetClassifyInfo(bool needClassify, bool createClassifyData)
        {
            string newGuid = Guid.NewGuid().ToString();
            // The default Guid string format is 36 characters long, so the 40-character cap is not
            // reached and the whole GUID is used.
            BillNo = newGuid.Length > 40 ? newGuid.Substring(0, 40) : newGuid;
            GetPurBillSizeTable();
            NeedClassify = needClassify ? "1" : "0";
            if (createClassifyData == false)
                return;
            // CreateClassifyMatTable creates the table on first use and otherwise clears it, so
            // any earlier split or edited rows are discarded here.
            CreateClassifyMatTable();
            foreach (DataRow item in dtMaterialCollect.Rows)
            {
                AddClassifyMatRow(item, item["Qty"]);
            }
            // After AcceptChanges the new rows are in the Unchanged state. A later Delete from
            // DelClassifyRow then marks them Deleted instead of removing them from the collection
            // at once.
            dtClassifyMat.AcceptChanges();
        }

        /// <summary>
        /// Inserts a copy of the selected row directly above it, with Qty and RemainQty set to 0.
        /// The user can then spread one material and size over several storers. The copy keeps
        /// every other value, including Sequence and StorerID.
        /// </summary>
        public void SplitClassifyRow(DataRow drSelect)
        {
            var newRow = dtClassifyMat.NewRow();
            newRow.ItemArray = drSelect.ItemArray;
            newRow["Qty"] = 0;
            newRow["RemainQty"] = 0;
            int index = dtClassifyMat.Rows.IndexOf(drSelect);
            // InsertAt uses the selected row's current index, so the new row takes that position
            // and the selected row shifts down by one.
            dtClassifyMat.Rows.InsertAt(newRow, index);
        }

        /// <summary>
        /// Returns "0" and changes nothing when the row is the only one for its material and size,
        /// so that pair never loses all its rows. Otherwise it deletes the row and returns "1". Any
        /// quantity still on the row is first handed to a sibling row.
        /// </summary>
        public string DelClassifyRow(DataRow drSelect)
        {
            string msg = "1";
            if (!CheckCanDel(drSelect))
            {
                return "0";
            }
            // If the deleted row still has RemainQty, its Qty and RemainQty overwrite the first
            // sibling whose RemainQty is 0 or null. For example, deleting a row with 10/10 beside
            // a split row with 0/0 leaves the split row at 10/10. When every sibling already holds
            // a quantity, nothing is moved.
            if (Convert.ToInt32(drSelect["RemainQty"]) > 0)
            {
                var matchRows = dtClassifyMat.Select(" MaterialID = '" + drSelect["MaterialID"].ToString().Trim() + "' And SizeID = '" + drSelect["SizeID"].ToString().Trim() + "' And Isnull(RemainQty,0) = 0 ");
                if (matchRows.Length != 0)
                {
                    matchRows[0]["Qty"] = drSelect["Qty"];
                    matchRows[0]["RemainQty"] = drSelect["RemainQty"];
                    matchRows[0].EndEdit();
                }
            }
            drSelect.Delete();
            return msg;
        }

        /// <summary>
        /// True when at least two current rows share this MaterialID and SizeID. The selected row
        /// is itself one of them.
        /// </summary>
        private bool CheckCanDel(DataRow drSelect)
        {
            DataRow[] rows = dtClassifyMat.Select(" MaterialID = '" + drSelect["MaterialID"].ToString().Trim() + "' And SizeID = '" + drSelect["SizeID"].ToString().Trim() + "'");
            return rows.Length > 1 ? true : false;
        }

        /// <summary>
        /// Appends one sorting row for the summary row's material and size, with the storer left
        /// empty for the user to fill in. When objQty is null, Qty and RemainQty are not set and
        /// stay DBNull. The no-sort calculation relies on this when CurClassifyOrInRule is 1.
        /// </summary>
        private void AddClassifyMatRow(DataRow item, object objQty)
        {
            DataRow newRow = dtClassifyMat.NewRow();
            newRow["IsSelect"] = 0;
            newRow["CompanyID"] = SysParam.Company;
            newRow["BillNo"] = BillNo;
            // Sequence is the current row count plus one, padded to four digits. With three rows
            // already present the new row gets "0004".
            newRow["Sequence"] = (dtClassifyMat.Rows.Count + 1).ToString("0000");
            newRow["MaterialID"] = item["MaterialID"];
            newRow["MaterialCode"] = item["MaterialCode"];
            newRow["MaterialShortName"] = item["MaterialShortName"];
            newRow["SizeID"] = item["SizeID"];
            newRow["StorerID"] = string.Empty;
            newRow["StorerCode"] = string.Empty;
            if (objQty != null)
            {
                newRow["Qty"] = objQty;
                newRow["RemainQty"] = objQty;
            }
            dtClassifyMat.Rows.Add(newRow);
        }
        #endregion
        #region 出库

        /// <summary>
        /// 查询并缓存出库BillNo缓存DataSet
        /// </summary>
        /// <param name="whereArray"></param>
        /// <returns></returns>
        public DataTable GetOut_BillTable(string[] whereArray)
        {
            // whereArray goes to the server unchanged. The first result table replaces the
            // dtOut_BillList cache, whose IsSelect column then drives CreateSowingNo,
            // CreatePriority, GetSourceBillData, AddSourceBillList and GetTaskInfoExplorerTable.
            DataSet ds = objBill_HWcf.ExecEspecialOperate2("GetOut_BillTable", whereArray);
            dtOut_BillList = ds.Tables[0];
            return dtOut_BillList;
        }

        /// <summary>
        /// Splits the ticked outbound bills into two comma-separated lists. Bills whose type equals
        /// "Sal_Ship", compared case-insensitively, go in the first list and all others in the
        /// second. The lists and the priority script are sent to the server. The result replaces
        /// dtOutBillSize and fills matCountInfo slots 2 and 3, so GetPurBillSizeTable must have run
        /// first.
        /// </summary>
        private void GetOutBillSizeTable()
        {
            StringBuilder sbSalList = new StringBuilder();
            StringBuilder sbMovList = new StringBuilder();
            dtOut_BillList.AsEnumerable().Cast<DataRow>()
                .Where(item => item["IsSelect"].ToString().Trim() == "1")
                .ToList().ForEach(item =>
                {
                    if (item["BillTypeID"].ToString().Trim().ToUpper() == "Sal_Ship".ToUpper())
                    {
                        sbSalList.Append(item["BillNo"].ToString().Trim() + ",");
                    }
                    else
                    {
                        sbMovList.Append(item["BillNo"].ToString().Trim() + ",");
                    }
                });
            string sqlStr = GetPriorityScript();
            // TrimEnd removes the trailing comma left by the append loop. For example, "S1,S2,"
            // becomes "S1,S2". The fourth parameter is always an empty string, and the fifth
            // carries the #PriorityTable inserts.
            DataSet dsResultData = objBill_HWcf.ExecEspecialOperate2("GetOutBillSize", new string[] { SysParam.Company, sbSalList.ToString().TrimEnd(','), sbMovList.ToString().TrimEnd(','), "", sqlStr });
            dtOutBillSize = dsResultData.Tables[0];
            matCountInfo[2] = dsResultData.Tables[1].Rows[0][0].ToString();
            matCountInfo[3] = dsResultData.Tables[1].Rows[0][1].ToString();
        }

        /// <summary>
        /// Turns every row of dtPriority into save statements against #PriorityTable and joins them
        /// into one string. The string is empty while dtPriority is still null.
        /// CreateSowingAndPriority builds priorities after CreateSowingNo has already called
        /// GetOutBillSizeTable, while CalculateTaskProject reloads the sizes and so picks up the
        /// current priority order.
        /// </summary>
        private string GetPriorityScript()
        {
            StringBuilder sqlBuilder = new StringBuilder();
            if (dtPriority != null)
            {
                IList<string> sqlStrList = FuncLib.GetAllRowSaveSql("#PriorityTable", dtPriority);
                foreach (string item in sqlStrList)
                {
                    sqlBuilder.Append(item);
                }
            }
            return sqlBuilder.ToString().Trim();
        }

        /// <summary>
        /// Builds one sowing row per distinct group of ticked outbound bills, then pre-assigns
        /// storers and reloads the outbound sizes. With rule 0 each bill is its own group, and
        /// ObjectValue is the bill number. With rule 1 bills are grouped by type, customer and
        /// receiving stock. Any other rule value leaves dtSowingNo empty.
        /// </summary>
        public void CreateSowingNo(int sowingNoType)
        {
            CreateSowingNoTable();
            IEnumerable<DataRow> result = null;
            result = dtOut_BillList.Select(" IsSelect = 1 ");
            int i = 0;
            // The rule is kept in CurSowingRule. AddTaskPickRow and AddTaskSowingRow use it to
            // decide whether a detail row is matched to a sowing row by SourceBillNo or by
            // VendCustID.
            CurSowingRule = sowingNoType;
            if (sowingNoType == 0)
            {
                // The grouping key includes BillNo, so with rule 0 two ticked rows are merged only
                // when they repeat the same bill, type, stock and customer.
                var dataInfo = result.GroupBy(item => new { BillTypeID = item["BillTypeID"], BillNo = item["BillNo"], InStockID = item["InStockID"], VendCustID = item["VendCustID"] })
                                     .Select(x => x.Key);
                DataRow rowNew = null;

                foreach (var rowInfo in dataInfo)
                {
                    i++;

                    rowNew = dtSowingNo.NewRow();
                    rowNew["BillTypeID"] = rowInfo.BillTypeID;
                    // Transfer requests ("INV_MOVREQ", compared after uppercasing) show the
                    // receiving stock's name. Every other type shows the customer or vendor short
                    // name. Both come from LookUpData by ID.
                    if (rowInfo.BillTypeID.ToString().ToUpper().Equals("INV_MOVREQ"))
                    {
                        rowNew["ExchangeObject"] = LookUpData.GetDataRecord(string.Empty, "Stock", "StockID", rowInfo.InStockID.ToString())["StockName"];
                    }
                    else
                    {
                        rowNew["ExchangeObject"] = LookUpData.GetDataRecord(string.Empty, "CustomerAndVendor", "VendCustID", rowInfo.VendCustID.ToString())["ShortName"];
                    }
                    rowNew["ObjectValue"] = rowInfo.BillNo;
                    rowNew["ObjectName"] = rowInfo.BillNo;
                    rowNew["SowingNo"] = string.Empty;
                    rowNew["SowingStorerID"] = string.Empty;
                    dtSowingNo.Rows.Add(rowNew);
                }
            }
            else if (sowingNoType == 1)
            {
                // Rule 1 drops BillNo from the key. For example, three sales bills to one customer
                // collapse into a single sowing row.
                var dataInfo = result.GroupBy(item => new { BillTypeID = item["BillTypeID"], VendCustID = item["VendCustID"], InStockID = item["InStockID"] })
                                     .Select(x => x.Key);
                DataRow rowNew = null;

                foreach (var rowInfo in dataInfo)
                {
                    i++;

                    rowNew = dtSowingNo.NewRow();
                    rowNew["BillTypeID"] = rowInfo.BillTypeID;
                    // For transfers ObjectValue is the receiving stock ID. Otherwise it is the
                    // customer or vendor ID, and the display name is looked up from the same ID.
                    if (rowInfo.BillTypeID.ToString().ToUpper().Equals("INV_MOVREQ"))
                    {
                        rowNew["ObjectValue"] = rowInfo.InStockID;
                        rowNew["ObjectName"] = LookUpData.GetDataRecord(string.Empty, "Stock", "StockID", rowInfo.InStockID.ToString())["StockName"];
                    }
                    else
                    {
                        rowNew["ObjectValue"] = rowInfo.VendCustID;
                        rowNew["ObjectName"] = LookUpData.GetDataRecord(string.Empty, "CustomerAndVendor", "VendCustID", rowInfo.VendCustID.ToString())["ShortName"];
                    }
                    rowNew["SowingNo"] = string.Empty;
                    rowNew["SowingStorerID"] = string.Empty;
                    dtSowingNo.Rows.Add(rowNew);
                }
            }
            // PresetSowingStorer fills SowingStorerID on the rows just built. GetOutBillSizeTable
            // then refreshes dtOutBillSize and matCountInfo for the ticked bills.
            PresetSowingStorer();
            GetOutBillSizeTable();
        }

        /// <summary>
        /// Rebuilds both the sowing rows and the priority list from the current bill selection, in
        /// that order.
        /// </summary>
        public void CreateSowingAndPriority(int sowingNoType)
        {
            CreateSowingNo(sowingNoType);
            CreatePriority();
        }

        /// <summary>
        /// 创建优先级
        /// </summary>
        private void CreatePriority()
        {
            // Builds one priority row per distinct combination of bill type, receiving stock and
            // customer among the ticked bills. ObjectType is 0 for stock (transfers) and 1 for
            // customer. ShowNo runs 1, 2, 3 and SortNo runs 5, 10, 15. The gaps of 5 let MoveUpTop
            // and MoveDownBottom give a row a SortNo before the first or after the last.
            CreatePriorityTable();
            IEnumerable<DataRow> result = null;
            result = dtOut_BillList.Select(" IsSelect = 1 ");
            int sortNo = 0, showNo = 0;
            var dataInfo = result.GroupBy(item => new { BillTypeID = item["BillTypeID"], InStockID = item["InStockID"], VendCustID = item["VendCustID"] })
                         .Select(x => x.Key);
            DataRow rowNew = null;
            foreach (var rowInfo in dataInfo)
            {
                showNo++;
                sortNo += 5;
                rowNew = dtPriority.NewRow();
                if (rowInfo.BillTypeID.ToString().ToUpper().Equals("INV_MOVREQ"))
                {
                    rowNew["ObjectType"] = 0;
                    rowNew["ObjectTypeName"] = "仓库";
                    rowNew["ObjectValue"] = rowInfo.InStockID;
                    rowNew["ObjectName"] = LookUpData.GetDataRecord(string.Empty, "Stock", "StockID", rowInfo.InStockID.ToString())["StockName"];
                }
                else
                {
                    rowNew["ObjectType"] = 1;
                    rowNew["ObjectTypeName"] = "客户";
                    rowNew["ObjectValue"] = rowInfo.VendCustID;
                    rowNew["ObjectName"] = LookUpData.GetDataRecord(string.Empty, "CustomerAndVendor", "VendCustID", rowInfo.VendCustID.ToString())["ShortName"];
                }
                rowNew["ShowNo"] = showNo;
                rowNew["SortNo"] = sortNo;
                dtPriority.Rows.Add(rowNew);
            }
        }

        /// <summary>
        /// Collects the sowing storers already held by task detail rows whose person task has
        /// TaskType 5 and TaskStatus below 2. It then hands out the remaining storers of the
        /// current stock, with StorerKind 3 and AllowUsed 1, to the sowing rows in storer code
        /// order.
        /// </summary>
        private void PresetSowingStorer()
        {
            if (dtSowingNo == null)
                return;
            // The status test compares strings, so '0' and '1' pass while '2' and above do not.
            // DISTINCT keeps each busy storer once.
            string sql = @"
SELECT DISTINCT b.SowingStorerID
FROM   Wms_PickTaskPerson a
       INNER JOIN Wms_PickTaskPickDetail b
         ON a.CompanyID = b.CompanyID
         AND a.BillNo = b.BillNo
         AND a.SourceBillNo = b.SourceBillNo
         AND a.SourceBillTypeID = b.SourceBillTypeID
WHERE  a.CompanyID = '{0}'
AND    a.TaskType = '5'
AND    a.TaskStatus < '2'
";
            DataTable dtSowing = Wordbook.ExecutQuery(string.Format(sql, SysParam.Company));
            string[] sowingArray = dtSowing.AsEnumerable().Select(d => d.Field<string>("SowingStorerID")).ToArray();
            // Builds a quoted IN list such as 'S1','S2'. With no busy storers, string.Join gives
            // an empty string and the list becomes '', so the NOT IN clause is still valid SQL.
            string sowingStorerIDs = "'" + string.Join("','", sowingArray) + "'";

            // The filter is set on TableBasStorer's shared DefaultView. ToTable then copies the
            // matching rows into a separate table, keeping the view's StorerCode ordering from the
            // query.
            TableBasStorer.DefaultView.RowFilter = string.Format(" StockID = '{0}' And StorerKind = '3'  And AllowUsed = 1 And StorerID not in({1}) ", CurOutStockID, sowingStorerIDs);
            var secStorerTable = TableBasStorer.DefaultView.ToTable();
            // Rows are paired by index. For example, 4 sowing rows with 2 free storers give rows 0
            // and 1 a storer, and rows 2 and 3 keep an empty SowingStorerID.
            int ownTimes = dtSowingNo.Rows.Count;
            int maxStorer = secStorerTable.Rows.Count - 1;
            for (int i = 0; i < ownTimes; i++)
            {
                if (i > maxStorer)
                {
                    return;
                }
                dtSowingNo.Rows[i]["SowingStorerID"] = secStorerTable.Rows[i]["StorerID"];
                dtSowingNo.Rows[i].EndEdit();
            }
        }

        /// <summary>
        /// 调整优先级与显示的顺序
        /// </summary>
        public void ResetSortNo()
        {
            // Renumbers the whole list in current SortNo order: SortNo becomes 5, 10, 15 and
            // ShowNo becomes 1, 2, 3. This closes up gaps and negative drift left by MoveUpTop and
            // MoveDownBottom. The view is left sorted by ShowNo, so grid row indexes match
            // priority order.
            if (dtPriority == null)
                return;
            int sortNo = 0, showNo = 0;
            dtPriority.DefaultView.Sort = " SortNo ";
            foreach (DataRowView rowShow in dtPriority.DefaultView)
            {
                showNo++;
                sortNo += 5;
                rowShow["ShowNo"] = showNo;
                rowShow["SortNo"] = sortNo;
                rowShow.EndEdit();
            }
            dtPriority.DefaultView.Sort = " ShowNo ";
        }

        /// <summary>
        /// 调整显示号
        /// </summary>
        private void ResetShowNo()
        {
            // Recomputes only ShowNo, as 1..n in SortNo order, and leaves SortNo unchanged. It
            // then re-sorts the view by ShowNo so the index passed to the Move methods points at
            // the displayed row.
            if (dtPriority == null)
                return;
            int showNo = 0;
            dtPriority.DefaultView.Sort = " SortNo ";
            foreach (DataRowView rowShow in dtPriority.DefaultView)
            {
                showNo++;
                rowShow["ShowNo"] = showNo;
                rowShow.EndEdit();
            }
            dtPriority.DefaultView.Sort = " ShowNo ";
        }

        /// <summary>
        /// 指定行置顶并调整优先级
        /// </summary>
        /// <param name="curRowIndex"></param>
        public void MoveUpTop(int curRowIndex)
        {
            // curRowIndex is a position in dtPriority.DefaultView. A negative index or a missing
            // table does nothing. Index 0 is already first, so only the renumbering runs.
            if (dtPriority == null || curRowIndex < 0)
                return;
            if (curRowIndex != 0)
            {
                // The row gets the first row's SortNo minus 1, with a floor of 1. For example, a
                // first SortNo of 5 gives 4, and ResetShowNo then moves the row to the top. The
                // ShowNo write reuses the same index, which still points at the edited row while
                // the view is sorted by ShowNo.
                int firstRowSortNo = int.Parse(dtPriority.DefaultView[0]["SortNo"].ToString());
                dtPriority.DefaultView[curRowIndex]["SortNo"] = firstRowSortNo > 1 ? (firstRowSortNo - 1) : 1;
                dtPriority.DefaultView[curRowIndex]["ShowNo"] = dtPriority.DefaultView[curRowIndex]["SortNo"];
                dtPriority.DefaultView[curRowIndex].EndEdit();
            }
            ResetShowNo();
        }

        /// <summary>
        /// 指定行往上移并调整优先级
        /// </summary>
        /// <param name="curRowIndex"></param>
        public void MoveUp(int curRowIndex)
        {
            // Swaps the row with the one above it using ChangeRowValue. Index 0, a negative index
            // or a missing table leaves the list unchanged.
            if (dtPriority == null || curRowIndex < 0)
                return;
            if (curRowIndex - 1 < 0)
                return;
            DataRowView preDataRow = dtPriority.DefaultView[curRowIndex - 1];
            DataRowView nextDataRow = dtPriority.DefaultView[curRowIndex];
            ChangeRowValue(ref preDataRow, ref nextDataRow);
        }

        /// <summary>
        /// 指定行往下移并调整优先级
        /// </summary>
        /// <param name="curRowIndex"></param>
        public void MoveDown(int curRowIndex)
        {
            // Swaps the row with the one below it. The last row, a negative index or a missing
            // table leaves the list unchanged.
            if (dtPriority == null || curRowIndex < 0)
                return;
            if (curRowIndex >= dtPriority.DefaultView.Count - 1)
                return;
            DataRowView preDataRow = dtPriority.DefaultView[curRowIndex];
            DataRowView nextDataRow = dtPriority.DefaultView[curRowIndex + 1];
            ChangeRowValue(ref preDataRow, ref nextDataRow);
        }

        /// <summary>
        /// 指定行置底并调整优先级
        /// </summary>
        /// <param name="curRowIndex"></param>
        public void MoveDownBottom(int curRowIndex)
        {
            // The row gets the last displayed row's SortNo plus 5, so it sorts after all others.
            // For example, a last SortNo of 15 gives 20. ResetShowNo then renumbers ShowNo, while
            // SortNo values keep growing until ResetSortNo compacts them.
            if (dtPriority == null || curRowIndex < 0)
                return;
            if (curRowIndex != dtPriority.DefaultView.Count - 1)
            {
                int lastRowSortNo = int.Parse(dtPriority.DefaultView[dtPriority.DefaultView.Count - 1]["SortNo"].ToString());
                dtPriority.DefaultView[curRowIndex]["SortNo"] = lastRowSortNo + 5;
                dtPriority.DefaultView[curRowIndex].EndEdit();
            }
            ResetShowNo();
        }

        /// <summary>
        /// The data fields are swapped while each row keeps its own SortNo and ShowNo, so the
        /// two rows change places in the view.
        /// </summary>
        private void ChangeRowValue(ref DataRowView preRow, ref DataRowView nextRow)
        {
            object preSortNo = preRow.Row["SortNo"], preShowNo = preRow.Row["ShowNo"];
            object nextSortNo = nextRow.Row["SortNo"], nextShowNo = nextRow.Row["ShowNo"];
            // tempArray holds the upper row's original values so they can be written to the lower
            // row after the upper row takes the lower row's values.
            var tempArray = preRow.Row.ItemArray.ToArray();
            preRow.Row.ItemArray = nextRow.Row.ItemArray;
            nextRow.Row.ItemArray = tempArray;
            preRow.Row["SortNo"] = preSortNo;
            preRow.Row["ShowNo"] = preShowNo;
            nextRow.Row["SortNo"] = nextSortNo;
            nextRow.Row["ShowNo"] = nextShowNo;
            preRow.EndEdit();
            nextRow.EndEdit();
        }

        /// <summary>
        /// 检查物料能否在指定的储位上
        /// </summary>
        /// <returns></returns>
        public DataTable CheckStorerTypeKind()
        {
            // Sends the distinct ModelIDs of the receipt summary, as a quoted list, to the server
            // check for the current stock and returns its first table. GetClassifyInfo must have
            // filled dtMaterialCollect first.
            string modelID = GetReceiptModelID();
            DataSet dsResultData = objBill.ExecEspecialOperate2("CheckStorerTypeKind", new string[] { SysParam.Company, CurOutStockID, modelID });
            return dsResultData.Tables[0];
        }

        private string GetReceiptModelID()
        {
            // GroupBy on the trimmed ModelID text yields each model once, in order of first
            // appearance.
            var distModelIDArray = dtMaterialCollect.AsEnumerable()
                .Select(item => item["ModelID"].ToString().Trim())
                .GroupBy(x1 => x1)
                .Select(x1 => x1.Key);
            StringBuilder sbIDs = new StringBuilder();
            // The list always starts with '', so the SQL list is never empty. For example, models
            // M1 and M2 give '','M1','M2'. With no summary rows the result is just ''.
            sbIDs.Append("'',");
            if (distModelIDArray != null && distModelIDArray.Count() > 0)
            {
                foreach (var idItem in distModelIDArray)
                {
                    sbIDs.Append("'" + idItem + "',");
                }
            }
            string strID = sbIDs.ToString().TrimEnd(',');
            return strID;
        }

        /// <summary>
        /// 根据任务规则计算任务
        /// </summary>
        /// <param name="strDate">测算日期</param>
        /// <param name="upStorerRule">上架储位规则</param>
        /// <param name="canMiscibleRule">可混放规则</param>
        /// <param name="subAreaIDs">分区</param>
        /// <param name="classifyOrInRule">理货和上架规则</param>
        /// <param name="pickType">拣货类型</param>
        /// <returns></returns>
        public string CalculateTaskProject(string strDate,int upStorerRule, int canMiscibleRule,string subAreaIDs,int classifyOrInRule,int pickType)
        {
            // The rules and pick type are stored in fields because the sub-steps read them and
            // AddMasterInfoRow writes them to the master row.
            CurClassifyOrInRule = classifyOrInRule;
            CurPickType = pickType;

            // Reloads dtOutBillSize so the calculation uses the current bill selection and
            // priority order, not the sizes loaded when sowing rows were built.
            GetOutBillSizeTable();
            // One ShelvesCalculate instance is created lazily and reused across runs. Its InitData
            // is called again at the start of each calculation branch.
            if (objSC == null)
            {
                objSC = new ShelvesCalculate();
            }

            CurProjectDate = strDate;
            // ClearCalcResult empties the previous pick and put-away results. ResetDataForCalc
            // then restores every RemainQty from its full quantity, because the calculation
            // consumes RemainQty in place and a rerun would otherwise start from leftovers.
            ClearCalcResult();
            ResetDataForCalc();

            // Rule 0 loads storers from every sub-area. Otherwise the semicolon list is converted
            // to commas, for example "A1;A2" becomes "A1,A2".
            if (upStorerRule == 0)
            {
                GetStorerInfo(string.Empty);
            }
            else
            {
                GetStorerInfo(subAreaIDs.Replace(';',','));
            }

            // Both result tables are created on first use and cleared on later runs, so earlier
            // results never mix into this one.
            CreateInStorerSizeTable();
            CreatePickDetailTaskTable();

            GetStorerMatInvInfo();

            // NeedClassify is "1" only after GetClassifyInfo was called with needClassify true. A
            // null value takes the no-sort branch, which first empties dtClassifyMat because that
            // branch rebuilds it itself.
            if (NeedClassify == "1")
            {
                return CalculateTaskProjectForClassify(strDate, upStorerRule, canMiscibleRule);
            }
            else
            {
                CreateClassifyMatTable();
                return CalculateTaskProjectForNoClassify(strDate, upStorerRule, subAreaIDs);
            }
        }


        /// <summary>
        /// Sort path. For each material and size, incoming quantity first covers outbound demand
        /// through the user's sorting rows, which creates sowing tasks with RecType 0 and a storer.
        /// The rest goes to ShelvesCalculate for shelving. Outbound demand still uncovered is then
        /// picked from existing inventory through DistributeProject. The method always returns "0".
        /// </summary>
        private string CalculateTaskProjectForClassify(string strDate, int upStorerRule, int canMiscibleRule)
        {
            // InitData receives the summary, storer and storer type tables plus dtInStorerSize by
            // reference, so ShelvesCalculate works against these cached tables.
            objSC.InitData(BillNo, ref dtMaterialCollect, ref dtStorerInvInfo, ref dtStorerTypeInfo, ref dtInStorerSize);

            string result = "0";
            decimal remainQty = 0;
            string filter = string.Empty;

            DataRow rowStorer = null;

            foreach (DataRow item in dtMaterialCollect.Rows)
            {
                filter = " MaterialID = '" + item.Field<string>("MaterialID") + "' And SizeID = '" + item.Field<string>("SizeID") + "' ";
                remainQty = Convert.ToDecimal(item["RemainQty"]);

                // remainQty is passed by reference. What CalculateOutTaskForClassify places on
                // outbound rows is subtracted, and only the rest is handed to objSC.
                CalculateOutTaskForClassify(filter, ref remainQty);

                rowStorer = item;
                objSC.CalculateTaskProject(upStorerRule, canMiscibleRule, ref remainQty, ref rowStorer);

                // The summary row keeps the quantity left after both steps.
                // CalculateTaskProjectForNoClassify relies on the same column to decide which rows
                // still need shelving.
                item["RemainQty"] = remainQty;
                item.EndEdit();
            }

            // Select returns the outbound rows that incoming goods did not fully cover. Each is
            // filled from inventory by material and size.
            DataRow[] rows = dtOutBillSize.Select(" RemainQty > 0 ");

            foreach (DataRow item in rows)
            {
                filter = " MaterialID = '" + item.Field<string>("MaterialID") + "' And SizeID = '" + item.Field<string>("SizeID") + "' ";

                DistributeProject(filter, item);
            }

            return result;
        }

        /// <summary>
        /// No-sort path. Incoming quantity goes straight to matching outbound rows as tasks with no
        /// storer. Whatever is left is sent to a server put-away calculation that returns the
        /// shelving detail. Uncovered outbound demand is then picked from inventory. ExtentCode is
        /// the caller's upStorerRule.
        /// </summary>
        private string CalculateTaskProjectForNoClassify(string strDate, int ExtentCode, string subAreaIDs)
        {
            objSC.InitData(BillNo, ref dtMaterialCollect, ref dtStorerInvInfo, ref dtStorerTypeInfo, ref dtInStorerSize);
            string result = "0";
            decimal remainQty = 0;
            string filter = string.Empty;

            DataRow rowStorer = null;

            foreach (DataRow item in dtMaterialCollect.Rows)
            {
                filter = " MaterialID = '" + item.Field<string>("MaterialID") + "' And SizeID = '" + item.Field<string>("SizeID") + "' ";
                remainQty = Convert.ToDecimal(item["RemainQty"]);

                CalculateOutTaskForNoClassify(filter, ref remainQty);

                rowStorer = item;

                // With rule 1, an empty sorting row is added for every summary row, with no
                // quantity, and the user can fill it in later. Any other rule value leaves
                // dtClassifyMat empty.
                if (CurClassifyOrInRule == 1)
                {
                    AddClassifyMatRow(item, null);
                }

                item["RemainQty"] = remainQty;
                item.EndEdit();
            }
            // A copy is built so that trimming rows and rewriting Qty for the server request
            // leaves dtMaterialCollect intact.
            DataTable tableInTask = dtMaterialCollect.Copy();
            int k = tableInTask.Rows.Count;
            // The loop runs backwards so that RemoveAt does not shift rows that are not yet
            // visited. For example, with RemainQty 0, 5 and 0, only the middle row survives, with
            // its Qty set to 5.
            for (int i = k - 1; i >= 0; i--)
            {
                DataRow item = tableInTask.Rows[i];
                decimal remainjudgeQty = Convert.ToDecimal("" + item["RemainQty"]);
                if (remainjudgeQty == 0)
                {
                    tableInTask.Rows.RemoveAt(i);
                }
                else
                {
                    item["Qty"] = item["RemainQty"];
                }
            }

            // When every incoming unit went to outbound rows, no server call is made and
            // dtInStorerSize stays the empty table from CreateInStorerSizeTable.
            if (tableInTask.Rows.Count > 0)
            {
                DataSet ds1 = new DataSet();
                ds1.Tables.Add(tableInTask);
                DataSet ds = new DataSet();
                // Rule 0 calls Calc_PutShelf and any other value calls Calc_PutShelf_Lin. Both
                // receive company, SysParam.WmsStockID, the sub-area list and the rule, with the
                // trimmed table in the DataSet.
                if (ExtentCode == 0)
                {
                    ds = objBill.ExecEspecialOperate2("Calc_PutShelf", new string[] { SysParam.Company, SysParam.WmsStockID, subAreaIDs, ExtentCode.ToString() }, ds1);
                }
                else
                {
                    ds = objBill.ExecEspecialOperate2("Calc_PutShelf_Lin", new string[] { SysParam.Company, SysParam.WmsStockID, subAreaIDs, ExtentCode.ToString() }, ds1);
                }
                // The server's first table replaces dtInStorerSize. A BillNo column is added whose
                // DefaultValue is the temporary BillNo, so the rows carry the number that
                // PostBillData later rewrites.
                dtInStorerSize = ds.Tables[0].Copy(); ;
                System.Data.DataColumn dc = new System.Data.DataColumn("BillNo");
                dc.DefaultValue = BillNo;
                dtInStorerSize.Columns.Add(dc);
            }
            // The empty sorting rows added above are accepted so they start in the Unchanged
            // state.
            if (CurClassifyOrInRule == 1)
            {
                dtClassifyMat.AcceptChanges();
            }

            DataRow[] rows = dtOutBillSize.Select(" RemainQty > 0 ");

            foreach (DataRow item in rows)
            {
                filter = " MaterialID = '" + item.Field<string>("MaterialID") + "' And SizeID = '" + item.Field<string>("SizeID") + "' ";

                DistributeProject(filter, item);
            }
            return result;
        }

        private void CalculateOutTaskForClassify(string filter, ref decimal remainQty)
        {
                // Nothing is placed when no incoming quantity remains. Only the first sorting row
                // of this material and size with RemainQty above 0 is used per call.
                if (remainQty <= 0)
            {
                return;
            }
                DataRow[] itemMat = null;
                DataRow curMatRow = null;
                // filter already limits the rows to one material and size, and the extra condition
                // skips sorting rows that are used up.
                itemMat = dtClassifyMat.Select(filter + " And RemainQty > 0 ");
            if (itemMat.Length != 0)
            {
                curMatRow = itemMat[0];
                DataRow[] rows = dtOutBillSize.Select(filter + " And RemainQty > 0 ");
                decimal curRemainQty = Convert.ToDecimal(curMatRow["RemainQty"]);
                decimal useQty = 0;
                // The sorting row's remaining quantity is spread over the outbound rows through
                // AddTaskRow, and useQty returns what was placed. For example, with remainQty 10,
                // a sorting row holding 6 and demand of 4 and 5, tasks of 4 and 2 are created and
                // remainQty becomes 4.
                if (remainQty >= curRemainQty)
                {
                    AddTaskRow(curMatRow["StorerID"], curMatRow["StorerCode"], curMatRow["SubAreaID"], curMatRow["PassagewayID"], ref useQty, curRemainQty, rows, AddTaskSowingRow);
                    remainQty -= useQty;
                    curMatRow["RemainQty"] = 0;
                    curMatRow.EndEdit();
                }
                else
                {
                    AddTaskRow(curMatRow["StorerID"], curMatRow["StorerCode"], curMatRow["SubAreaID"], curMatRow["PassagewayID"], ref useQty, curRemainQty, rows, AddTaskSowingRow);
                    remainQty -= useQty;
                    curMatRow["RemainQty"] = curRemainQty - useQty;
                    curMatRow.EndEdit();
                }
            }
        }

        /// <summary>
        /// Offers the whole incoming remainder to outbound rows of the same material and size.
        /// Storer fields are empty, so these rows later fall into the outbound job detail. For
        /// example, 8 incoming units against demand of 3 and 10 give tasks of 3 and 5, leaving 5 of
        /// demand and 0 incoming.
        /// </summary>
        private void CalculateOutTaskForNoClassify(string filter, ref decimal remainQty)
        {
            if (remainQty <= 0)
            {
                return;
            }
            DataRow[] rows = null;
            rows = dtOutBillSize.Select(filter + " And RemainQty > 0 ");
            decimal useQty = 0;
            if (rows.Length != 0)
            {
                AddTaskRow(string.Empty, string.Empty, string.Empty, string.Empty, ref useQty, remainQty, rows, AddTaskSowingRow);
                remainQty -= useQty;
            }
        }

        /// <summary>
        /// Adds a RecType 0 detail row, meaning quantity served from incoming goods. Whether
        /// ExpStorerID is empty decides later whether the row becomes a pick job or an outbound
        /// job. The sowing storer comes from the sowing row matched by bill number under rule 0, or
        /// by customer otherwise. It is DBNull when no row matches.
        /// </summary>
        private void AddTaskSowingRow(object storerID, object storerCode, object subAreaID, object passagewayID, decimal curQty, DataRow item)
        {
            DataRow newRow = null;
            newRow = dtPickDetail.NewRow();

            newRow["IsSelect"] = 0;
            newRow["RecType"] = 0;
            newRow["CompanyID"] = SysParam.Company;
            newRow["BillNo"] = BillNo;
            // Sequence counts rows already in dtPickDetail, so sowing rows and pick rows share one
            // running four-digit sequence.
            newRow["Sequence"] = (dtPickDetail.Rows.Count + 1).ToString("0000");
            newRow["MaterialID"] = item["MaterialID"];
            newRow["MaterialCode"] = item["MaterialCode"];
            newRow["MaterialShortName"] = item["MaterialShortName"];
            newRow["UnitID"] = item["UnitID"];
            newRow["SizeID"] = item["SizeID"];
            newRow["Qty"] = curQty;
            newRow["OutQty"] = 0;
            newRow["PickQty"] = 0;
            newRow["NoConfirmQty"] = 0;
            newRow["VendCustID"] = item["VendCustID"];
            newRow["VendCustAddress"] = item["VendCustAddress"];
            newRow["SourceBillNo"] = item["SourceBillNo"];
            newRow["SourceBillTypeID"] = item["SourceBillTypeID"];
            newRow["OutStatus"] = 0;
            newRow["ExpStorerID"] = storerID;
            newRow["ExpStorerCode"] = storerCode;

            DataRow[] sowingInfo = null;
            if (CurSowingRule == 0)
            {
                sowingInfo = dtSowingNo.Select(" ObjectValue ='" + item["SourceBillNo"].ToString().Trim() + "' ");
            }
            else
            {
                sowingInfo = dtSowingNo.Select(" ObjectValue ='" + item["VendCustID"].ToString().Trim() + "' ");
            }
            newRow["SowingStorerID"] = sowingInfo.Length > 0 ? sowingInfo[0]["SowingStorerID"] : DBNull.Value;
            newRow["ExchangeObject"] = item["ExchangeObject"];

            dtPickDetail.Rows.Add(newRow);
        }
        private void CalculateInTask(string calcID, string materialID, string sizeID, ref decimal remainQty, DataRow item)
        {
            if (remainQty <= 0)
            {
                return;
            }

            DataRow[] rows = null;
            decimal curQty = 0;
            rows = dtStorerInvInfo.Select(" MaterialID = '" + materialID + "' And SizeID = '" + sizeID + "' And RowOver = 0 ");
            if (rows.Length != 0)
            {
                OperateInStore(calcID, ref rows, ref remainQty, ref curQty, item,
                    " And MaterialID = '" + materialID + "' And SizeID = '" + sizeID + "'");
                if (remainQty > 0)
                    CalculateInTask(calcID, materialID, sizeID, ref remainQty, item);
            }
            else
            {
                rows = dtStorerInvInfo.Select(" MaterialID = '" + materialID + "' And RowOver = 0 ");
                if (rows.Length != 0)
                {
                    OperateInStore(calcID, ref rows, ref remainQty, ref curQty, item,
                        " And MaterialID = '" + materialID + "'");
                    if (remainQty > 0)
                        CalculateInTask(calcID, materialID, sizeID, ref remainQty, item);
                }
                else
                {
                    rows = dtStorerInvInfo.Select(" " + CalcStoreColumnName + " = '' And RowOver = 0 ");
                    if (rows.Length != 0)
                    {
                        OperateInStore(calcID, ref rows, ref remainQty, ref curQty, item,
                            " And " + CalcStoreColumnName + " = '' ");
                        if (remainQty > 0)
                            CalculateInTask(calcID, materialID, sizeID, ref remainQty, item);
                    }
                    else
                    {
                        rows = dtStorerInvInfo.Select(" " + CalcStoreColumnName + " = '" + calcID + "' And RowOver = 0 ");
                        if (rows.Length != 0)
                        {
                            OperateInStore(calcID, ref rows, ref remainQty, ref curQty, item,
                                " And " + CalcStoreColumnName + " = '" + calcID + "'");
                            if (remainQty > 0)
                                CalculateInTask(calcID, materialID, sizeID, ref remainQty, item);
                        }
                        else
                        {
                            rows = dtStorerInvInfo.Select(" RowOver = 0 ");
                            if (rows.Length != 0)
                            {
                                OperateInStore(calcID, ref rows, ref remainQty, ref curQty, item,
                                    string.Empty);
                                if (remainQty > 0)
                                    CalculateInTask(calcID, materialID, sizeID, ref remainQty, item);
                            }
                            else
                            {
                                AddInStorerRow(string.Empty, remainQty, item);
                                remainQty = 0;
                            }
                        }
                    }
                }
            }
        }

        private void OperateInStore(string calcID, ref DataRow[] rows, ref decimal remainQty, ref decimal curQty, DataRow item, string filter)
        {
            foreach (DataRow rowInfo in rows)
            {
                if (remainQty <= 0)
                {
                    break;
                }

                if (!CheckCanStoreQty(rowInfo["StorerTypeID"].ToString().Trim(), rowInfo["StorerID"].ToString().Trim(), calcID, ref curQty))
                {
                    rowInfo["RowOver"] = 1;
                    rowInfo.EndEdit();
                    continue;
                }
                if (curQty > 0)
                {
                    if (remainQty >= curQty)
                    {
                        AddInStorerRow(rowInfo["StorerID"], curQty, item);
                        rowInfo["CurUsed"] = Convert.ToDecimal(rowInfo["CurUsed"]) + curQty;
                        rowInfo["RowOver"] = 1;
                        remainQty -= curQty;
                    }
                    else
                    {
                        AddInStorerRow(rowInfo["StorerID"], remainQty, item);
                        rowInfo["CurUsed"] = Convert.ToDecimal(rowInfo["CurUsed"]) + remainQty;
                        remainQty = 0;
                    }
                    if (rowInfo[CalcStoreColumnName].ToString().Trim() == string.Empty)
                    {
                        rowInfo[CalcStoreColumnName] = calcID;
                    }
                }
                else
                {
                    rowInfo["RowOver"] = 1;
                }
                rowInfo.EndEdit();
            }
        }

        private bool CheckCanStoreQty(string storerTypeID, string storerID, string calcID, ref decimal canQty)
        {
            var obj1 = dtStorerInvInfo.Compute("Sum(StorerQty)", " StorerID = '" + storerID + "' ");
            var obj2 = dtStorerInvInfo.Compute("Sum(CurUsed)", " StorerID = '" + storerID + "' ");
            if (obj1 == null || obj1.ToString().Trim() == string.Empty)
            {
                obj1 = 0;
            }
            if (obj2 == null || obj2.ToString().Trim() == string.Empty)
            {
                obj2 = 0;
            }

            DataRow[] storerTypeInfo = dtStorerTypeInfo.Select(" StorerTypeID = '" + storerTypeID + "' And " + CalcStoreColumnName + " = '" + calcID + "' ");
            if (storerTypeInfo.Length != 0)
            {
                canQty = Convert.ToDecimal(storerTypeInfo[0]["MaxCount"]) - Convert.ToDecimal(obj1) - Convert.ToDecimal(obj2);

                if (canQty < 0)
                {
                    canQty = 0;
                    return false;
                }
            }
            else
            {
                throw new Exception("储位类型未设置储位最大存放量");
            }
            return true;
        }

        /// <summary>
        /// 新增入库储位任务行
        /// </summary>
        /// <param name="storerID"></param>
        /// <param name="curQty"></param>
        /// <param name="item"></param> 
        private void AddInStorerRow(object storerID, decimal curQty, DataRow item)
        {
            DataRow newRow = null;
            newRow = dtInStorerSize.NewRow();
            newRow["CompanyID"] = SysParam.Company;
            newRow["BillNo"] = BillNo;
            newRow["Sequence"] = (dtInStorerSize.Rows.Count + 1).ToString("00000");
            newRow["MaterialID"] = item["MaterialID"];
            newRow["MaterialCode"] = item["MaterialCode"];
            newRow["MaterialShortName"] = item["MaterialShortName"];
            newRow["UnitID"] = item["UnitID"];
            newRow["SizeID"] = item["SizeID"];
            newRow["Qty"] = curQty;
            newRow["InQty"] = 0;
            newRow["ExpStorerID1"] = storerID;

            dtInStorerSize.Rows.Add(newRow);
        }

        /// <summary>
        /// Sends the summary's ModelIDs to the server with their quotes removed and trimmed of
        /// commas. For example, '','M1','M2' becomes M1,M2. The first table is storer capacity and
        /// use, and the second is storer types. Both go to ShelvesCalculate through InitData.
        /// </summary>
        private void GetStorerInfo(string subAreaIDs)
        {
            string modelID = GetReceiptModelID();

            DataSet dsResultData = objBill.ExecEspecialOperate2("GetStorerInfo", new string[] { SysParam.Company, CurOutStockID, modelID.Replace("'", "").Trim(','), subAreaIDs });
            dtStorerInvInfo = dsResultData.Tables[0];
            dtStorerTypeInfo = dsResultData.Tables[1];
        }

        /// <summary>
        /// Fills one outbound row from inventory recursively. Each call takes the first inventory
        /// row of the same material and size with stock left, places the smaller of the two
        /// quantities, and recurses. When no inventory is left, the remainder becomes one pick row
        /// with an empty storer. For example, demand of 12 against stock of 5 and 4 gives rows of
        /// 5, 4 and 3.
        /// </summary>
        private void DistributeProject(string filter, DataRow item)
        {
            decimal remainQty = Convert.ToDecimal(item["RemainQty"]);
            // Recursion stops here once demand is covered, so a fully covered row never gets the
            // empty-storer row.
            if (remainQty <= 0)
            {
                return;
            }

            DataRow curStorerRow = null;
            dvStorerInv.RowFilter = filter + " And  RemainQty > 0 ";
            if (dvStorerInv.Count > 0)
            {
                curStorerRow = dvStorerInv[0].Row;

                decimal storerRemainQty = Convert.ToDecimal(curStorerRow["RemainQty"]);
                // Inventory is used up: the whole storer remainder is picked, the inventory row
                // drops to 0 and the demand shrinks by the same amount.
                if (remainQty >= storerRemainQty)
                {
                    AddTaskPickRow(curStorerRow["StorerID"], curStorerRow["StorerCode"], curStorerRow["SubAreaID"], curStorerRow["PassagewayID"], storerRemainQty, item);
                    item["RemainQty"] = remainQty - storerRemainQty;
                    curStorerRow["RemainQty"] = 0;
                    curStorerRow.EndEdit();
                }
                else
                {
                    AddTaskPickRow(curStorerRow["StorerID"], curStorerRow["StorerCode"], curStorerRow["SubAreaID"], curStorerRow["PassagewayID"], remainQty, item);
                    item["RemainQty"] = 0;
                    curStorerRow["RemainQty"] = storerRemainQty - remainQty;
                    curStorerRow.EndEdit();
                }
                // The recursion depth equals the number of inventory rows drawn on for this
                // outbound row.
                DistributeProject(filter, item);
            }
            else
            {
                AddTaskPickRow(string.Empty, string.Empty, string.Empty, string.Empty, remainQty, item);
            }
        }

        private void DistributeProject(string filter, ref decimal remainQty)
        {
            if (remainQty <= 0)
            {
                return;
            }

            DataRow curStorerRow = null;
            dvStorerInv.RowFilter = filter + " And  RemainQty > 0 ";
            DataRow[] rows = dtOutBillSize.Select(filter + " And RemainQty > 0 ");
            if (dvStorerInv.Count > 0)
            {
                curStorerRow = dvStorerInv[0].Row;

                decimal storerRemainQty = Convert.ToDecimal(curStorerRow["RemainQty"]);

                decimal useQty = 0;
                if (remainQty >= storerRemainQty)
                {
                    AddTaskRow(curStorerRow["StorerID"], curStorerRow["StorerCode"], curStorerRow["SubAreaID"], curStorerRow["PassagewayID"], ref useQty, storerRemainQty, rows, AddTaskPickRow);
                    remainQty -= useQty;
                    curStorerRow["RemainQty"] = 0;
                    curStorerRow.EndEdit();
                }
                else
                {
                    AddTaskRow(curStorerRow["StorerID"], curStorerRow["StorerCode"], curStorerRow["SubAreaID"], curStorerRow["PassagewayID"], ref useQty, storerRemainQty, rows, AddTaskPickRow);
                    curStorerRow["RemainQty"] = storerRemainQty - useQty;
					remainQty = 0;
                    curStorerRow.EndEdit();
                }

                DistributeProject(filter, ref remainQty);
            }
            else
            {
                foreach (var item in rows)
                {
                    AddTaskPickRow(curStorerRow["StorerID"], curStorerRow["StorerCode"], curStorerRow["SubAreaID"], curStorerRow["PassagewayID"], Convert.ToDecimal(item["RemainQty"]), item);
                    item["RemainQty"] = 0;
                    item.EndEdit();
                }
            }
        }

        /// <summary>
        /// Walks billRows in order and gives each one as much of storerRemainQty as is left. action
        /// is called once per piece with the placed quantity, and RemainQty on each bill row is
        /// lowered in place. useQty is added to, not reset, and callers pass it in as 0. For
        /// example, a cap of 7 over rows of 3 and 6 places 3 and 4, leaves the second row at 2 and
        /// makes useQty 7.
        /// </summary>
        private void AddTaskRow(object storerID, object storerCode, object subAreaID, object passagewayID, ref decimal useQty, decimal storerRemainQty, DataRow[] billRows, Action<object, object, object, object, decimal, DataRow> action)
        {
            decimal curQty = 0;
            foreach (var rowOut in billRows)
            {
                // Once the cap is spent, the remaining rows are skipped. If the cap is larger than
                // all demand, the unplaced rest is simply not counted in useQty.
                if (storerRemainQty <= 0)
                {
                    break;
                }
                curQty = Convert.ToDecimal(rowOut["RemainQty"]);
                if (storerRemainQty >= curQty)
                {
                    action.Invoke(storerID, storerCode, subAreaID, passagewayID, curQty, rowOut);
                    rowOut["RemainQty"] = 0;
                    storerRemainQty -= curQty;
                    useQty += curQty;
                }
                else
                {
                    action.Invoke(storerID, storerCode, subAreaID, passagewayID, storerRemainQty, rowOut);
                    rowOut["RemainQty"] = curQty - storerRemainQty;
                    useQty += storerRemainQty;
                    storerRemainQty = 0;
                }
            }
        }

        /// <summary>
        /// Adds a RecType 1 detail row, meaning quantity picked from existing storage. Unlike
        /// sowing rows it records SubAreaID and PassagewayID, which GetPassagewayData groups on. An
        /// empty storer ID means no inventory was found. The sowing storer is looked up the same
        /// way as in AddTaskSowingRow.
        /// </summary>
        private void AddTaskPickRow(object storerID, object storerCode, object subAreaID, object passagewayID, decimal curQty, DataRow item)
        {
            DataRow newRow = null;
            newRow = dtPickDetail.NewRow();

            newRow["IsSelect"] = 0;
            newRow["RecType"] = 1;
            newRow["CompanyID"] = SysParam.Company;
            newRow["BillNo"] = BillNo;
            newRow["Sequence"] = (dtPickDetail.Rows.Count + 1).ToString("0000");
            newRow["MaterialID"] = item["MaterialID"];
            newRow["MaterialCode"] = item["MaterialCode"];
            newRow["MaterialShortName"] = item["MaterialShortName"];
            newRow["UnitID"] = item["UnitID"];
            newRow["SizeID"] = item["SizeID"];
            newRow["Qty"] = curQty;
            newRow["OutQty"] = 0;
            newRow["PickQty"] = 0;
            newRow["NoConfirmQty"] = 0;
            newRow["VendCustID"] = item["VendCustID"];
            newRow["VendCustAddress"] = item["VendCustAddress"];
            newRow["SourceBillNo"] = item["SourceBillNo"];
            newRow["SourceBillTypeID"] = item["SourceBillTypeID"];
            newRow["OutStatus"] = 0;
            newRow["ExpStorerID"] = storerID;
            newRow["ExpStorerCode"] = storerCode;
            newRow["SubAreaID"] = subAreaID;
            newRow["PassagewayID"] = passagewayID;

            DataRow[] sowingInfo = null;
            if (CurSowingRule == 0)
            {
                sowingInfo = dtSowingNo.Select(" ObjectValue ='" + item["SourceBillNo"].ToString().Trim() + "' ");
            }
            else
            {
                sowingInfo = dtSowingNo.Select(" ObjectValue ='" + item["VendCustID"].ToString().Trim() + "' ");
            }
            newRow["SowingStorerID"] = sowingInfo.Length > 0 ? sowingInfo[0]["SowingStorerID"] : DBNull.Value;
            newRow["ExchangeObject"] = item["ExchangeObject"];

            dtPickDetail.Rows.Add(newRow);
        }

        private void GetStorerMatInvInfo()  // 获取储位物料信息
        {
            // Distinct material IDs are joined with commas, for example "M1,M2", and sent with the
            // current stock and a fixed "1" as the fourth parameter.
            var matchResult2 = dtMaterialCollect.Rows.Cast<DataRow>().Select(vRow => new { MaterialID = vRow["MaterialID"].ToString() }).Distinct();
            StringBuilder sbMaterialIDs = new StringBuilder();
            foreach (var item in matchResult2)
            {
                sbMaterialIDs.Append(item.MaterialID + ",");
            }
            DataSet dsResultData1 = objBill.ExecEspecialOperate2("GetStorerMatInvInfo", new string[] { SysParam.Company, CurOutStockID, sbMaterialIDs.ToString().TrimEnd(','), "1" });

            dtStorerInv = dsResultData1.Tables[0];
            // dvStorerInv wraps the new table's DefaultView. DistributeProject filters this view
            // and writes RemainQty back into the rows it exposes.
            dvStorerInv = dtStorerInv.DefaultView;
        }

        /// <summary>
        /// Empties the pick and put-away results of the previous run. dtClassifyMat is cleared only
        /// on the no-sort path, because the sort path reads the user's sorting rows as input.
        /// CalculateTaskProject calls this before resetting quantities.
        /// </summary>
        public void ClearCalcResult()
        {
            if (dtPickDetail != null)
            {
                dtPickDetail.Clear();
            }
            if (dtInStorerSize != null)
            {
                dtInStorerSize.Clear();
            }
            if (NeedClassify == "0")
            {
                if (dtClassifyMat != null)
                {
                    dtClassifyMat.Clear();
                }
            }
        }

        /// <summary>
        /// Restores every running remainder to its starting value: outbound sizes from BillQty, and
        /// summary and sorting rows from Qty. Each calculation step then begins from full
        /// quantities. Missing tables are skipped.
        /// </summary>
        private void ResetDataForCalc()
        {
            if (dtOutBillSize != null)
            {
                foreach (var item in dtOutBillSize.Rows)
                {
                    ((DataRow)item)["RemainQty"] = ((DataRow)item)["BillQty"];
                    ((DataRow)item).EndEdit();
                }
            }

            if (dtMaterialCollect != null)
            {
                foreach (var item in dtMaterialCollect.Rows)
                {
                    ((DataRow)item)["RemainQty"] = ((DataRow)item)["Qty"];
                    ((DataRow)item).EndEdit();
                }
            }

            if (dtClassifyMat != null)
            {
                foreach (var item in dtClassifyMat.Rows)
                {
                    ((DataRow)item)["RemainQty"] = ((DataRow)item)["Qty"];
                    ((DataRow)item).EndEdit();
                }
            }
        }

        /// <summary>
        /// 分离拣货任务和出库任务
        /// </summary>
        public void GetPickOutJobDetail()
        {
            GetPickJobDetail();
            GetOutJobDetail();
        }

        /// <summary>
        /// Pick jobs are every RecType 1 row plus RecType 0 rows that carry a storer, which come
        /// from the sort path. Clone copies only the schema, so the job table starts empty with the
        /// same columns.
        /// </summary>
        private void GetPickJobDetail()
        {
            dtPickJobDetail = dtPickDetail.Clone();
            DataRow[] rows = dtPickDetail.Select(" RecType = 1 Or (RecType = 0 And Isnull(ExpStorerID, '') <> '') ");
            // CopyToDataTable throws on an empty sequence, so rows are copied through a reader
            // only when there are some. Otherwise the job table stays empty.
            if (rows.Length != 0)
            {
                IDataReader rd = rows.CopyToDataTable().CreateDataReader();
                dtPickJobDetail.Load(rd);
                rd.Close();
            }
            int rowCount = dtPickJobDetail.Rows.Count - 1;
            for (int i = 0; i < rowCount; i++)
            {
                dtPickJobDetail.Rows[i]["Sequence"] = (i + 1).ToString("0000");
            }

            // The job rows are accepted so that they start in the Unchanged state before
            // PostBillData builds save statements from them.
            dtPickJobDetail.AcceptChanges();
        }

        private void GetOutJobDetail()
        {
            // Outbound jobs are RecType 0 rows with no storer. Together with the pick filter this
            // places each row built by AddTaskSowingRow and AddTaskPickRow into exactly one of the
            // two tables.
            dtOutJobDetail = dtPickDetail.Clone();
            DataRow[] rows = dtPickDetail.Select(" RecType = 0 And Isnull(ExpStorerID, '') = '' ");
            if (rows.Length != 0)
            {
                IDataReader rd = rows.CopyToDataTable().CreateDataReader();
                dtOutJobDetail.Load(rd);
                rd.Close();
            }
        }

        /// <summary>
        /// Lists each distinct sub-area and passageway pair among pick job rows whose IsSelect is 0
        /// or "", with names from LookUpData. Names stay empty when a lookup finds nothing.
        /// GetPickOutJobDetail must run first to fill dtPickJobDetail.
        /// </summary>
        public void GetPassagewayData()
        {
            CreatePassagewayTable();
            var detailGroup = dtPickJobDetail.AsEnumerable()
                .Where(item => item["IsSelect"].Equals(0) || item["IsSelect"].Equals(""))
                .GroupBy(item => new { SubAreaID = item["SubAreaID"], PassagewayID = item["PassagewayID"] })
                .Select(x1 => x1.Key);
            DataRow newRow = null;
            DataRowView drViewLookup = null;
            foreach (var item in detailGroup)
            {
                newRow = dtPassagewayInfo.NewRow();
                newRow["SubAreaID"] = item.SubAreaID;
                drViewLookup = LookUpData.GetDataRecord(string.Empty, "Wms_Bas_SubArea", "SubAreaID", item.SubAreaID.ToString());
                if (drViewLookup != null)
                {
                    newRow["SubAreaName"] = drViewLookup["SubAreaName"];
                }
                newRow["PasswayID"] = item.PassagewayID;
                drViewLookup = LookUpData.GetDataRecord(string.Empty, "Wms_Bas_Passway", "PasswayID", item.PassagewayID.ToString());
                if (drViewLookup != null)
                {
                    newRow["PasswayCode"] = drViewLookup["PasswayCode"];
                    newRow["PasswayName"] = drViewLookup["PasswayName"];
                }
                dtPassagewayInfo.Rows.Add(newRow);
            }
        }

        /// <summary>
        /// Loads the people for one task type over the whole month containing dteProject. For
        /// example, the 17th of a 30-day month gives the 1st to the 30th. The result is merged into
        /// that type's cached table: 0 check, 1 sorting, 2 pick, 3 out, 4 in, 5 recheck.
        /// </summary>
        public void GetPersonTaskInfo(DateTime dteProject, int taskType, string stockIDS)
        {
            DataSet dsResultData = null;
            DateTime dteBegin = new DateTime(dteProject.Year, dteProject.Month, 1);
            // The end date is the first of the next month minus one day, which handles months of
            // 28 to 31 days.
            DateTime dteEnd = dteBegin.AddMonths(1).AddDays(-1);
            dsResultData = objBill.ExecEspecialOperate2("GetPersonTaskInfo", new string[] { SysParam.Company, stockIDS, dteBegin.ToString("yyyy-MM-dd"), dteEnd.ToString("yyyy-MM-dd"), taskType.ToString() });

            if (taskType == 0)
            {
                DealWithSelectedPerson(ref dtCheckPersonTaskInfo, dsResultData.Tables[0]);
            }
            if (taskType == 1)
            {
                DealWithSelectedPerson(ref dtClassifyPersonTaskInfo, dsResultData.Tables[0]);
            }
            if (taskType == 2)
            {
                DealWithSelectedPerson(ref dtPickPersonTaskInfo, dsResultData.Tables[0]);
            }
            else if (taskType == 3)
            {
                DealWithSelectedPerson(ref dtOutPersonTaskInfo, dsResultData.Tables[0]);
            }
            else if (taskType == 4)
            {
                DealWithSelectedPerson(ref dtInPersonTaskInfo, dsResultData.Tables[0]);
            }
            else if (taskType == 5)
            {
                DealWithSelectedPerson(ref dtRecheckPersonTaskInfo, dsResultData.Tables[0]);
            }
        }

        /// <summary>
        /// Merges a fresh person list into the cached one without losing the user's ticks. Unticked
        /// cached rows are removed, fresh rows for people still ticked are dropped, and the rest is
        /// merged in. For example, a cached ticked P1 with fresh P1, P2 and P3 gives the old ticked
        /// P1 plus the new P2 and P3.
        /// </summary>
        private void DealWithSelectedPerson(ref DataTable sourcePersonTable, DataTable dtPerson)
        {
            if (sourcePersonTable == null)
            {
                // On the first call the cache is an empty clone of the fresh table, so Merge adds
                // every fresh row.
                sourcePersonTable = dtPerson.Clone();
            }
            DataRow[] rows = null;

            rows = sourcePersonTable.Select(" Isnull(IsSelect,0) = 0 ");
            foreach (var item in rows)
            {
                sourcePersonTable.Rows.Remove(item);
            }
            foreach (DataRow itemSelected in sourcePersonTable.Rows)
            {
                rows = dtPerson.Select(" PersonnelID = '" + itemSelected["PersonnelID"].ToString().Trim() + "'");
                foreach (var itemSelect in rows)
                {
                    dtPerson.Rows.Remove(itemSelect);
                }
            }
            // Merge appends the fresh rows, and AcceptChanges leaves the whole table in the
            // Unchanged state.
            sourcePersonTable.Merge(dtPerson);
            sourcePersonTable.AcceptChanges();
        }

        /// <summary>
        /// 复核人组织数据
        /// </summary>
        public void GetSourceBillData()
        {
            // One row per ticked outbound bill, with an empty RecheckID for the user to assign.
            // AddRecheckJobPerson later turns each row into a recheck person row.
            CreateSourceBillTable();
            IEnumerable<DataRow> result = null;

            result = dtOut_BillList.Select(" IsSelect = 1 ");

            DataRow rowSource = null;

            foreach (DataRow item in result)
            {
                rowSource = dtSourceBillInfo.NewRow();
                rowSource["BillTypeID"] = item["BillTypeID"];

                if (item["BillTypeID"].ToString().ToUpper().Equals("INV_MOVREQ"))
                {
                    rowSource["ExchangeObject"] = LookUpData.GetDataRecord(string.Empty, "Stock", "StockID", item["InStockID"].ToString())["StockName"];
                }
                else
                {
                    rowSource["ExchangeObject"] = LookUpData.GetDataRecord(string.Empty, "CustomerAndVendor", "VendCustID", item["VendCustID"].ToString())["ShortName"];
                }
                rowSource["BillNo"] = item["BillNo"];
                rowSource["RecheckID"] = string.Empty;
                rowSource["Qty"] = item["Qty"];

                dtSourceBillInfo.Rows.Add(rowSource);
            }
        }

        /// <summary>
        /// 绑定复核人
        /// </summary>
        /// <param name="recheckerID"></param>
        public void BindingRechecker(string recheckerID)
        {
            // Single selection: every ticked person is unticked, then only the person with this ID
            // is ticked. An unknown ID leaves nobody ticked. Nothing happens before the recheck
            // list has been loaded.
            if (dtRecheckPersonTaskInfo != null)
            {
                DataRow[] rows = null;
                rows = dtRecheckPersonTaskInfo.Select(" IsSelect = 1 ");
                foreach (var item in rows)
                {
                    item["IsSelect"] = 0;
                    item.EndEdit();
                }
                rows = dtRecheckPersonTaskInfo.Select(" PersonnelID = '" + recheckerID + @"' ");
                if (rows.Length != 0)
                {
                    rows[0]["IsSelect"] = 1;
                    rows[0].EndEdit();
                }
                dtRecheckPersonTaskInfo.AcceptChanges();
            }
        }

        /// <summary>
        /// Writes the same checker ID onto every source bill row the user has ticked. Unticked rows
        /// keep their current RecheckID.
        /// </summary>
        public void SetSourceBillRecheckerBatch(object recheckerID)
        {
            DataRow[] rows = dtSourceBillInfo.Select(" IsSelect = 1 ");
            foreach (var item in rows)
            {
                item["RecheckID"] = recheckerID;
                item.EndEdit();
            }
        }

        /// <summary>
        /// Replaces the temporary GUID BillNo with a real bill number from the server, built from
        /// the stock code and a yyMMdd date. It then builds the person, master and contained-bill
        /// tables stamped with that number. GetPickOutJobDetail and GetSourceBillData must run
        /// first, because the person rows read dtPickJobDetail and dtSourceBillInfo.
        /// </summary>
        public void CreatePreview()
        {
            // Substring(2, 2) keeps the last two digits of the four-digit year. Month and day are
            // padded to two digits, which gives six characters.
            string strdate = SysParam.StaticServerDate.Year.ToString().Substring(2, 2) + SysParam.StaticServerDate.Month.ToString("00") + SysParam.StaticServerDate.Day.ToString("00");
            BillNo = objBill.ExecEspecialOperate("GetBillNo", new string[] { SysParam.Company, CurOutStockCode, strdate });

            CreatePersonInfo();
            CreateMasterTable();
            AddMasterInfoRow();
            AddSourceBillList();
        }

        /// <summary>
        /// Lists every ticked receipt bill with Direction 0, then every ticked outbound bill with
        /// Direction 1, under the new BillNo. Sequence runs on across both groups. For example, two
        /// receipts and three outbound bills give 0001 to 0005.
        /// </summary>
        private void AddSourceBillList()
        {
            CreateSourceBillList();
            DataRow rowSource = null;
            DataRow[] rows = dtPur_BillList.Select(" IsSelect = 1 ");
            foreach (DataRow item in rows)
            {
                rowSource = dtSourceBillList.NewRow();
                rowSource["CompanyID"] = SysParam.Company;
                rowSource["BillNo"] = BillNo;
                rowSource["Sequence"] = (dtSourceBillList.Rows.Count + 1).ToString("0000");
                rowSource["SourceBillTypeID"] = item["BillTypeID"];
                rowSource["SourceBillNo"] = item["BillNo"];
                // Transfers store the receiving stock as ObjectValue with its name. Other bills
                // store the customer or vendor ID and short name.
                if (item["BillTypeID"].ToString().ToUpper().Equals("INV_MOVREQ"))
                {
                    rowSource["ObjectValue"] = item["InStockID"];
                    rowSource["ExchangeObject"] = LookUpData.GetDataRecord(string.Empty, "Stock", "StockID", item["InStockID"].ToString())["StockName"];
                }
                else
                {
                    rowSource["ObjectValue"] = item["VendCustID"];
                    rowSource["ExchangeObject"] = LookUpData.GetDataRecord(string.Empty, "CustomerAndVendor", "VendCustID", item["VendCustID"].ToString())["ShortName"];
                }
                rowSource["Direction"] = 0;
                rowSource["SyncStatus"] = 0;
                rowSource["ManualBillNo"] = item["ManualBillNo"];
                dtSourceBillList.Rows.Add(rowSource);
            }

            rows = dtOut_BillList.Select(" IsSelect = 1 ");
            foreach (DataRow item in rows)
            {
                rowSource = dtSourceBillList.NewRow();
                rowSource["CompanyID"] = SysParam.Company;
                rowSource["BillNo"] = BillNo;
                rowSource["Sequence"] = (dtSourceBillList.Rows.Count + 1).ToString("0000");
                rowSource["SourceBillTypeID"] = item["BillTypeID"];
                rowSource["SourceBillNo"] = item["BillNo"];
                rowSource["ObjectValue"] = item["VendCustID"];
                if (item["BillTypeID"].ToString().ToUpper().Equals("INV_MOVREQ"))
                {
                    rowSource["ObjectValue"] = item["InStockID"];
                    rowSource["ExchangeObject"] = LookUpData.GetDataRecord(string.Empty, "Stock", "StockID", item["InStockID"].ToString())["StockName"];
                }
                else
                {
                    rowSource["ObjectValue"] = item["VendCustID"];
                    rowSource["ExchangeObject"] = LookUpData.GetDataRecord(string.Empty, "CustomerAndVendor", "VendCustID", item["VendCustID"].ToString())["ShortName"];
                }
                rowSource["Direction"] = 1;
                rowSource["SyncStatus"] = 0;
                rowSource["ManualBillNo"] = item["ManualBillNo"];
                dtSourceBillList.Rows.Add(rowSource);
            }
        }

        /// <summary>
        /// 保存测算结果
        /// </summary>
        /// <returns></returns>
        public string PostBillData<T>(T arValue)
        {
            #region 检查 是否已有相同的入出库单 在作业

            // Before anything is written, each contained source bill is checked against existing
            // task bill lists. The first bill already in use returns a localized message naming it
            // and the task that holds it, and nothing is saved.
            foreach (DataRow item in dtSourceBillList.Rows)
            {
                string SourceBillNo = "" + item["SourceBillNo"];
                string SourceBillTypeID = "" + item["SourceBillTypeID"];
                string exeSql = @"Select BillNo from Wms_PickTaskContainBillList where CompanyID='{0}' and SourceBillNo='{1}' and SourceBillTypeID='{2}'";
                DataTable dt = Wordbook.ExecutQuery(string.Format(exeSql, SysParam.Company, SourceBillNo.Replace("'", "''"), SourceBillTypeID.Replace("'", "''")));
                if (dt != null & dt.Rows.Count > 0)
                {
                    string sBillNo = "" + dt.Rows[0][0];
                    string sMsg = string.Format(FrmWMS_GetRes.GetInfo("Pro_SourceBillIsUsed"), SourceBillNo, sBillNo);
                    return sMsg;
                }
            }
            #endregion


            // result starts as "0". The save operation's own return value replaces it, and it is
            // what the method returns.
            string result = "0";
            string filterPurBillNo = string.Empty;
            string sqlStr = string.Empty;
            string[] hideColumns = null;



            #region 测算
            List<string> sqlList;
            List<string> sqlCommandList;

            // The caller's value is written to CreateBoxType on the single master row, together
            // with masterRrmark as its Remark.
            dtMasterInfo.Rows[0]["CreateBoxType"] = arValue;
            dtMasterInfo.Rows[0]["Remark"] = this.masterRrmark;

            // All insert statements are collected in one ordered list: master, receipt sizes,
            // sorting rows, pick jobs, outbound jobs, put-away rows, persons and contained bills.
            // The whole list is sent in a single call.
            sqlList = FuncLib.GetAllRowSaveSql("Wms_PickTaskMaster", dtMasterInfo);
            sqlCommandList = FuncLib.GetAllRowSaveSql("Wms_PickTaskReceiptDetail", dtPurBillSize);
            sqlList.AddRange(sqlCommandList);
            if (dtPurBillSize.Rows.Count > 0)
            {
                // Detail rows were saved under the temporary GUID BillNo. This Update rewrites the
                // rows carrying the first row's number to the real BillNo. Each detail table below
                // repeats the same step.
                filterPurBillNo = dtPurBillSize.Rows[0]["BillNo"].ToString();
                sqlStr = @" Update A Set BillNo = '{0}' From Wms_PickTaskReceiptDetail As A Where CompanyID = '{1}' And BillNo = '{2}' ";
                sqlList.Add(string.Format(sqlStr, BillNo, SysParam.Company, filterPurBillNo));
            }
            // These columns of dtClassifyMat get a ReadOnly flag in their ExtendedProperties
            // before FuncLib builds its statements from the table.
            hideColumns = new string[] { 
                "IsSelect","Qty","RemainQty","CardID", 
                CalcStoreColumnName,
                "SeriesID","ItemID","SeasonID","SubAreaID","PassagewayID" };
            SetColumnReadOnlyProperty(dtClassifyMat, hideColumns);
            sqlCommandList = FuncLib.GetAllRowSaveSql("Wms_PickTaskStyleStorerDetail", dtClassifyMat);
            sqlList.AddRange(sqlCommandList);
            if (dtClassifyMat.Rows.Count > 0)
            {
                filterPurBillNo = dtClassifyMat.Rows[0]["BillNo"].ToString();
                sqlStr = @" Update A Set BillNo = '{0}' From Wms_PickTaskStyleStorerDetail As A Where CompanyID = '{1}' And BillNo = '{2}' ";
                sqlList.Add(string.Format(sqlStr, BillNo, SysParam.Company, filterPurBillNo));
            }
            // StorerCode is refreshed from Wms_Bas_Storer by StorerID for this bill. The statement
            // filters on the real BillNo, so it must follow the BillNo rewrite in the list.
            sqlStr = @" Update A Set A.StorerCode = B.StorerCode
From Wms_PickTaskStyleStorerDetail As A
Inner Join Wms_Bas_Storer As B On A.CompanyID = B.CompanyID And A.StorerID = B.StorerID Where A.CompanyID = '{0}' And A.BillNo = '{1}' ";
            sqlList.Add(string.Format(sqlStr, SysParam.Company, BillNo));

            hideColumns = new string[] { "RecType", "IsSelect", "OutQty", "ExchangeObject", "SubAreaID", "PassagewayID" };
            SetColumnReadOnlyProperty(dtPickJobDetail, hideColumns);
            sqlCommandList = FuncLib.GetAllRowSaveSql("Wms_PickTaskPickDetail", dtPickJobDetail);
            sqlList.AddRange(sqlCommandList);
            if (dtPickJobDetail.Rows.Count > 0)
            {
                filterPurBillNo = dtPickJobDetail.Rows[0]["BillNo"].ToString();
                sqlStr = @" Update A Set BillNo = '{0}' From Wms_PickTaskPickDetail As A Where CompanyID = '{1}' And BillNo = '{2}' ";
                sqlList.Add(string.Format(sqlStr, BillNo, SysParam.Company, filterPurBillNo));
            }
            // The same refresh for pick jobs matches ExpStorerID to the storer table. Rows with an
            // empty storer find no match and keep their code.
            sqlStr = @" Update A Set A.ExpStorerCode = B.StorerCode
From Wms_PickTaskPickDetail As A
Inner Join Wms_Bas_Storer As B On A.CompanyID = B.CompanyID And A.ExpStorerID = B.StorerID Where A.CompanyID = '{0}' And A.BillNo = '{1}' ";
            sqlList.Add(string.Format(sqlStr, SysParam.Company, BillNo));

            hideColumns = new string[] { "RecType", "IsSelect", "NoConfirmQty", "PickQty", "PersonnelID", "ExpStorerID", "ExpStorerCode", "ExchangeObject", "SubAreaID", "PassagewayID" };
            SetColumnReadOnlyProperty(dtOutJobDetail, hideColumns);
            sqlCommandList = FuncLib.GetAllRowSaveSql("Wms_PickTaskOutDetail", dtOutJobDetail);
            sqlList.AddRange(sqlCommandList);
            if (dtOutJobDetail.Rows.Count > 0)
            {
                filterPurBillNo = dtOutJobDetail.Rows[0]["BillNo"].ToString();
                sqlStr = @" Update A Set BillNo = '{0}' From Wms_PickTaskOutDetail As A Where CompanyID = '{1}' And BillNo = '{2}' ";
                sqlList.Add(string.Format(sqlStr, BillNo, SysParam.Company, filterPurBillNo));
            }

            // Put-away rows are saved from a copy with display-only columns removed when present.
            // The cached dtInStorerSize keeps them for the screen. The step is skipped when there
            // are no rows.
            if (dtInStorerSize != null && dtInStorerSize.Rows.Count > 0)
            {
                DataTable tblInSizeInfo = dtInStorerSize.Copy();
                if (tblInSizeInfo.Columns.Contains("IsSelect")) { tblInSizeInfo.Columns.Remove("IsSelect"); }
                if (tblInSizeInfo.Columns.Contains("SizeName")) { tblInSizeInfo.Columns.Remove("SizeName"); }
                if (tblInSizeInfo.Columns.Contains("BarCode")) { tblInSizeInfo.Columns.Remove("BarCode"); }
                if (tblInSizeInfo.Columns.Contains("ConfirmQty")) { tblInSizeInfo.Columns.Remove("ConfirmQty"); }
                if (tblInSizeInfo.Columns.Contains("ExpStorerID")) { tblInSizeInfo.Columns.Remove("ExpStorerID"); }
                if (tblInSizeInfo.Columns.Contains("ExpStorerCode")) { tblInSizeInfo.Columns.Remove("ExpStorerCode"); }
                sqlCommandList = FuncLib.GetAllRowSaveSql("Wms_PickTaskInDetail", tblInSizeInfo);
                sqlList.AddRange(sqlCommandList);

                filterPurBillNo = tblInSizeInfo.Rows[0]["BillNo"].ToString();
                sqlStr = @" Update A Set BillNo = '{0}' From Wms_PickTaskInDetail As A Where CompanyID = '{1}' And BillNo = '{2}' ";
                sqlList.Add(string.Format(sqlStr, BillNo, SysParam.Company, filterPurBillNo));
            }
            hideColumns = new string[] { "PersonnelCode", "PersonnelName" };
            SetColumnReadOnlyProperty(dtPersonInfo, hideColumns);
            sqlCommandList = FuncLib.GetAllRowSaveSql("Wms_PickTaskPerson", dtPersonInfo);
            sqlList.AddRange(sqlCommandList);

            sqlCommandList = FuncLib.GetAllRowSaveSql("Wms_PickTaskContainBillList", dtSourceBillList);
            sqlList.AddRange(sqlCommandList);

            // The whole statement list goes to the server's PostBillData operation. Only a return
            // value of "0" starts the background status sync.
            result = objBill.ExecEspecialOperate("PostBillData", sqlList.ToArray());
            if (result == "0")
            {
                BackgroundWorker bgWorker = new BackgroundWorker();

                bgWorker.DoWork += new DoWorkEventHandler(bgWorker_DoWork);

                bgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorker_RunWorkerCompleted);

                bgWorker.RunWorkerAsync();
                // Joining the current thread with a timeout simply blocks it for about 5
                // milliseconds. The sync result comes back through RunWorkerCompleted.
                System.Threading.Thread.CurrentThread.Join(5);
            }
            #endregion

            return result;
        }

        /// <summary>
        /// Runs the status sync on the worker thread. Network, thread-abort and other exceptions
        /// become "WebEx", "ThreadEx" and "Ex", so RunWorkerCompleted always receives a string
        /// result.
        /// </summary>
        private void bgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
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
            catch (Exception)
            {
                e.Result = "Ex";
            }
        }

        private void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Only a result of "0" marks the bills as synced. Any other result leaves SyncStatus
            // at the 0 that was saved.
            if (e.Result.ToString().Trim() == "0")
            {
                if (dtSourceBillList != null)
                {
                    // AcceptChanges first makes every row Unchanged, so setting SyncStatus to 1
                    // leaves each row Modified. That is the state GetAllRowUpdateSql then works
                    // from.
                    dtSourceBillList.AcceptChanges();

                    foreach (DataRow item in dtSourceBillList.Rows)
                    {
                        item["SyncStatus"] = 1;
                        item.EndEdit();
                    }

                    // CompanyID, BillNo and Sequence are flagged as PrimaryKey in
                    // ExtendedProperties, once each, before the update statements are built. A
                    // repeated call skips columns already flagged.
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

                    List<string> sqlList = FuncLib.GetAllRowUpdateSql("Wms_PickTaskContainBillList", dtSourceBillList);
                    // Any failure of this update is caught and ignored, so the database rows keep
                    // SyncStatus 0.
                    try
                    {
                        objBill.ExecEspecialOperate("PostBillData", sqlList.ToArray());
                    }
                    catch
                    { }
                }
            }
        }

        /// <summary>
        /// Adds a ReadOnly flag to the ExtendedProperties of each named column the table has.
        /// Missing names are ignored. The ContainsKey check prevents the duplicate-key exception
        /// that Hashtable.Add would throw on a second run.
        /// </summary>
        private void SetColumnReadOnlyProperty(DataTable dtTable, string[] columns)
        {
            foreach (var item in columns)
            {
                if (dtTable.Columns.Contains(item) && !dtTable.Columns[item].ExtendedProperties.ContainsKey("ReadOnly"))
                {
                    dtTable.Columns[item].ExtendedProperties.Add("ReadOnly", true);
                }
            }
        }

        private string SyncSourceBillWmsStatus()
        {
            // Works on a copy, so the columns removed and renamed here do not change
            // dtSourceBillList, which the completion handler still needs with its original
            // columns.
            DataTable dtSync = dtSourceBillList.Copy();
            dtSync.Columns.Remove("BillNo");
            dtSync.Columns.Remove("Direction");
            dtSync.Columns.Remove("ObjectValue");
            dtSync.Columns.Remove("ExchangeObject");
            if (dtSync.Columns.Contains("ManualBillNo")) dtSync.Columns.Remove("ManualBillNo");
            // SyncStatus is renamed to WmsStatus and set to -1 on every row. The rows are then
            // turned into inserts into #BillListTable, joined with spaces and sent with the
            // company and the system language.
            dtSync.Columns["SyncStatus"].ColumnName = "WmsStatus";

            foreach (var item in dtSync.Rows)
            {
                ((DataRow)item)["WmsStatus"] = -1;
                ((DataRow)item).EndEdit();
            }
            DataSet dsSyncData = new DataSet();
            dsSyncData.Tables.Add(dtSync);

            StringBuilder sbSqlStrBind = new StringBuilder();
            List<string> sqlSourceBillListSave = FuncLib.GetAllRowSaveSql("#BillListTable", dtSync);
            foreach (var item in sqlSourceBillListSave)
            {
                sbSqlStrBind.Append(item);
                sbSqlStrBind.Append(" ");
            }
            string[] whereArray = new string[] { SysParam.Company, SysParam.SystemLanguage, sbSqlStrBind.ToString().Trim() };
            // The server's reply is returned as the worker result, and the completion handler
            // treats "0" as success.
            return objBill_HWcf.ExecEspecialOperate("SyncBillWmsStatus", whereArray);
        }

        /// <summary>
        /// 组织需要保存的人员信息
        /// </summary>
        private void CreatePersonInfo()
        {
            // The call order fixes the Sequence order of person rows: check, sorting, pick, out,
            // in, recheck. Pick people come from PersonnelID on the pick job rows, not from the
            // ticked pick person table.
            CreatePersonInfoTable();
            AddPersonInfoTable(dtCheckPersonTaskInfo);
            AddPersonInfoTable(dtClassifyPersonTaskInfo);
            AddPickJobPerson();
            AddPersonInfoTable(dtOutPersonTaskInfo);
            AddPersonInfoTable(dtInPersonTaskInfo);
            AddRecheckJobPerson();
        }

        /// <summary>
        /// 组织拣货人员信息
        /// </summary>
        private void AddPickJobPerson()
        {
            // One pick person row per distinct pair of person and source bill, with TaskType "2".
            // Code and name come from the Personnel lookup.
            var matches1 = dtPickJobDetail.AsEnumerable();

            var matches2 = matches1.GroupBy(item => new { PersonnelID = item["PersonnelID"], SourceBillNo = item["SourceBillNo"], SourceBillTypeID = item["SourceBillTypeID"] })
                                 .Select(x1 => x1.Key);
            DataRowView drLookup = null;
            foreach (var item in matches2)
            {
                drLookup = LookUpData.GetDataRecord(string.Empty, "Personnel", "PersonnelID", item.PersonnelID.ToString());
                AddPersonInfoRow(BillNo, "2", item.PersonnelID, drLookup["PersonnelCode"], drLookup["PersonnelName"], item.SourceBillNo, item.SourceBillTypeID);
            }
        }

        private void AddRecheckJobPerson()
        {
            // One recheck row per source bill info row, with TaskType "5", linking the assigned
            // checker to that bill's number and type.
            DataRowView drLookup = null;

            foreach (DataRow item in dtSourceBillInfo.Rows)
            {
                drLookup = LookUpData.GetDataRecord(string.Empty, "Personnel", "PersonnelID", item["RecheckID"].ToString());
                AddPersonInfoRow(BillNo, "5", item["RecheckID"], drLookup["PersonnelCode"], drLookup["PersonnelName"], item["BillNo"], item["BillTypeID"]);
            }
        }

        private void AddPersonInfoTable(DataTable dtTaskInfo)
        {
            // Only ticked people are added, each with the TaskType stored on its own row and no
            // source bill link. A list that was never loaded adds nothing.
            if (dtTaskInfo != null)
            {
                DataRow[] rows = dtTaskInfo.Select(" IsSelect = 1 ");

                foreach (DataRow item in rows)
                {
                    AddPersonInfoRow(BillNo, item.Field<string>("TaskType"), item["PersonnelID"], item["PersonnelCode"], item["PersonnelName"]);
                }
            }
        }

        private void AddPersonInfoRow(string billNo, string taskType, object personnelID, object personnelCode, object personnelName, object sourcebillNo = null, object sourceBillTypeID = null)
        {
            DataRow newRow = null;

            newRow = dtPersonInfo.NewRow();

            newRow["CompanyID"] = SysParam.Company;
            newRow["BillNo"] = billNo;
            // Sequence is the current row count plus one, padded to four digits. Quantities,
            // TaskStatus and SyncStatus start at 0.
            newRow["Sequence"] = (dtPersonInfo.Rows.Count + 1).ToString("0000");
            newRow["TaskType"] = taskType;
            newRow["PersonnelID"] = personnelID;
            newRow["PersonnelCode"] = personnelCode;
            newRow["PersonnelName"] = personnelName;
            newRow["InQty"] = 0;
            newRow["OutQty"] = 0;
            newRow["SourceBillNo"] = sourcebillNo;
            newRow["SourceBillTypeID"] = sourceBillTypeID;
            newRow["TaskStatus"] = 0;
            newRow["SyncStatus"] = 0;

            dtPersonInfo.Rows.Add(newRow);
        }

        /// <summary>
        /// 组织测算主信息
        /// </summary>
        private void AddMasterInfoRow()
        {
            DataRow newRow = null;

            // Builds the single master row from values stored during the calculation: stock, date,
            // pick type, sort flag, in rule and sowing rule. PostBillData overwrites CreateBoxType
            // and Remark before saving.
            newRow = dtMasterInfo.NewRow();
            newRow["CompanyID"] = SysParam.Company;
            newRow["BillNo"] = BillNo;
            newRow["BillTypeID"] = string.Empty;
            newRow["BillStatus"] = 0;
            newRow["BillDate"] = SysParam.StaticServerDate;
            newRow["Operator"] = SysParam.UserID;
            newRow["StockID"] = CurOutStockID;
            newRow["ProjectType"] = 1;
            newRow["ProjectDate"] = CurProjectDate;
            newRow["PickType"] = CurPickType;
            newRow["ModifyDTM"] = SysParam.LongServerDate;
            newRow["Classify"] = NeedClassify;
            newRow["InRule"] = CurClassifyOrInRule;
            newRow["CreateBoxType"] = 0;
            newRow["SowingType"] = CurSowingRule;
            newRow["ProjectStatus"] = 0;

            dtMasterInfo.Rows.Add(newRow);
        }

        private void FillOutDetailSowingNo()
        {
            DataRow[] result = null;
            if (CurSowingRule == 0)
            {
                foreach (DataRow rowOwn in dtSowingNo.Rows)
                {
                    result = dtOutBillSize.Select(" SourceBillTypeID = '" + rowOwn["BillTypeID"].ToString() + "' And SourceBillNo = '"
                        + rowOwn["ObjectValue"].ToString() + "'");
                    foreach (var rowInfo in result)
                    {
                        rowInfo["SowingNo"] = rowOwn["SowingNo"];
                    }
                }
            }
            else if (CurSowingRule == 1)
            {
                foreach (DataRow rowOwn in dtSowingNo.Rows)
                {
                    result = dtOutBillSize.Select(" SourceBillTypeID = '" + rowOwn["BillTypeID"].ToString() + "' And VendCustID = '"
                        + rowOwn["ObjectValue"].ToString() + "'");
                    foreach (var rowInfo in result)
                    {
                        rowInfo["SowingNo"] = rowOwn["SowingNo"];
                    }
                }
            }
        }

        #endregion

        #endregion

        #region 创建下架库存缓存表
        /// <summary>
        /// 创建下架库存缓存表
        /// </summary>
        private void CreateInStorerSizeTable()
        {
            // The schema is built only once. Later calls just clear the rows. When
            // CalculateTaskProjectForNoClassify has replaced dtInStorerSize with the server's
            // table, later calls clear that table and keep its columns.
            if (dtInStorerSize == null)
            {



                dtInStorerSize = new DataTable();

                FuncLib.CreateColumn(dtInStorerSize, "CompanyID", DbType.String);
                FuncLib.CreateColumn(dtInStorerSize, "BillNo", DbType.String);
                FuncLib.CreateColumn(dtInStorerSize, "Sequence", DbType.String);

                FuncLib.CreateColumn(dtInStorerSize, "MaterialID", DbType.String);
                FuncLib.CreateColumn(dtInStorerSize, "MaterialCode", DbType.String);
                FuncLib.CreateColumn(dtInStorerSize, "MaterialShortName", DbType.String);
                FuncLib.CreateColumn(dtInStorerSize, "UnitID", DbType.String);
                FuncLib.CreateColumn(dtInStorerSize, "SizeID", DbType.String);
                FuncLib.CreateColumn(dtInStorerSize, "Qty", DbType.Int32);
                FuncLib.CreateColumn(dtInStorerSize, "InQty", DbType.Int32);


                // Five expected storer slots are created. AddInStorerRow writes ExpStorerID1, and
                // PostBillData saves whatever columns this table holds.
                FuncLib.CreateColumn(dtInStorerSize, "ExpStorerID1", DbType.String);
                FuncLib.CreateColumn(dtInStorerSize, "ExpStorerID2", DbType.String);
                FuncLib.CreateColumn(dtInStorerSize, "ExpStorerID3", DbType.String);
                FuncLib.CreateColumn(dtInStorerSize, "ExpStorerID4", DbType.String);
                FuncLib.CreateColumn(dtInStorerSize, "ExpStorerID5", DbType.String);
            }

            dtInStorerSize.Clear(); // 清除数据
        }
        #endregion

        #region 创建暂存理货缓存表
        /// <summary>
        /// 创建暂存理货缓存表
        /// </summary>
        private void CreateClassifyMatTable()
        {
            // The schema is created once and the rows are cleared on every call, so both
            // GetClassifyInfo and the no-sort calculation discard earlier sorting rows here.
            if (dtClassifyMat == null)
            {
                dtClassifyMat = new DataTable();

                FuncLib.CreateColumn(dtClassifyMat, "IsSelect", DbType.Int32);
                FuncLib.CreateColumn(dtClassifyMat, "CompanyID", DbType.String);
                FuncLib.CreateColumn(dtClassifyMat, "BillNo", DbType.String);
                FuncLib.CreateColumn(dtClassifyMat, "Sequence", DbType.String);

                FuncLib.CreateColumn(dtClassifyMat, "MaterialID", DbType.String);
                FuncLib.CreateColumn(dtClassifyMat, "MaterialCode", DbType.String);
                FuncLib.CreateColumn(dtClassifyMat, "MaterialShortName", DbType.String);
                FuncLib.CreateColumn(dtClassifyMat, "SizeID", DbType.String);
                FuncLib.CreateColumn(dtClassifyMat, "StorerID", DbType.String);
                FuncLib.CreateColumn(dtClassifyMat, "StorerCode", DbType.String);
                FuncLib.CreateColumn(dtClassifyMat, "Qty", DbType.Int32);
                FuncLib.CreateColumn(dtClassifyMat, "RemainQty", DbType.Int32);
                // SubAreaID and PassagewayID are read when sorting rows feed sowing tasks, and
                // PostBillData flags them ReadOnly.
                FuncLib.CreateColumn(dtClassifyMat, "SubAreaID", DbType.String);
                FuncLib.CreateColumn(dtClassifyMat, "PassagewayID", DbType.String);
            }

            dtClassifyMat.Clear(); // 清除数据
        }

        private void CreatePriorityTable()
        {
            // ShowNo and SortNo are Int32 so that the DefaultView sorts used by the Move and Reset
            // methods sort numerically.
            if (dtPriority == null)
            {
                dtPriority = new DataTable();
                FuncLib.CreateColumn(dtPriority, "ShowNo", DbType.Int32);
                FuncLib.CreateColumn(dtPriority, "ObjectType", DbType.Int32);
                FuncLib.CreateColumn(dtPriority, "ObjectTypeName", DbType.String);
                FuncLib.CreateColumn(dtPriority, "ObjectValue", DbType.String);
                FuncLib.CreateColumn(dtPriority, "ObjectName", DbType.String);
                FuncLib.CreateColumn(dtPriority, "SortNo", DbType.Int32);
            }
            dtPriority.Clear();
        }
        #endregion

        #region 创建拣货任务缓存表
        /// <summary>
        /// 创建拣货任务缓存表
        /// </summary>
        private void CreatePickDetailTaskTable()
        {
            // The schema is created once and cleared on every calculation run. RecType separates
            // tasks served from incoming goods (0) from picks out of storage (1).
            if (dtPickDetail == null)
            {
                dtPickDetail = new DataTable();

                FuncLib.CreateColumn(dtPickDetail, "IsSelect", DbType.Int32);
                FuncLib.CreateColumn(dtPickDetail, "RecType", DbType.Int32);
                FuncLib.CreateColumn(dtPickDetail, "CompanyID", DbType.String);
                FuncLib.CreateColumn(dtPickDetail, "BillNo", DbType.String);
                FuncLib.CreateColumn(dtPickDetail, "Sequence", DbType.String);
                FuncLib.CreateColumn(dtPickDetail, "SowingNo", DbType.String);
                FuncLib.CreateColumn(dtPickDetail, "MaterialID", DbType.String);
                FuncLib.CreateColumn(dtPickDetail, "MaterialCode", DbType.String);
                FuncLib.CreateColumn(dtPickDetail, "MaterialShortName", DbType.String);
                FuncLib.CreateColumn(dtPickDetail, "UnitID", DbType.String);
                FuncLib.CreateColumn(dtPickDetail, "SizeID", DbType.String);
                FuncLib.CreateColumn(dtPickDetail, "Qty", DbType.Int32);
                FuncLib.CreateColumn(dtPickDetail, "PickQty", DbType.Int32);
                FuncLib.CreateColumn(dtPickDetail, "NoConfirmQty", DbType.Int32);
                FuncLib.CreateColumn(dtPickDetail, "VendCustID", DbType.String);
                FuncLib.CreateColumn(dtPickDetail, "VendCustAddress", DbType.String);
                FuncLib.CreateColumn(dtPickDetail, "SourceBillNo", DbType.String);
                FuncLib.CreateColumn(dtPickDetail, "SourceBillTypeID", DbType.String);
                FuncLib.CreateColumn(dtPickDetail, "OutStatus", DbType.String);
                FuncLib.CreateColumn(dtPickDetail, "PersonnelID", DbType.String);
                FuncLib.CreateColumn(dtPickDetail, "ExpStorerID", DbType.String);
                FuncLib.CreateColumn(dtPickDetail, "ExpStorerCode", DbType.String);
                FuncLib.CreateColumn(dtPickDetail, "SowingStorerID", DbType.String);

                FuncLib.CreateColumn(dtPickDetail, "OutQty", DbType.Int32);
                FuncLib.CreateColumn(dtPickDetail, "ExchangeObject", DbType.String);
                FuncLib.CreateColumn(dtPickDetail, "PassagewayID", DbType.String);
                FuncLib.CreateColumn(dtPickDetail, "SubAreaID", DbType.String);
            }
            dtPickDetail.Clear(); // 清除数据
        }

        private void CreateSowingNoTable()
        {
            // The schema is created once. CreateSowingNo clears it on every call before rebuilding
            // rows from the current selection.
            if (dtSowingNo == null)
            {
                dtSowingNo = new DataTable();

                FuncLib.CreateColumn(dtSowingNo, "BillTypeID", DbType.String);
                FuncLib.CreateColumn(dtSowingNo, "ExchangeObject", DbType.String);
                FuncLib.CreateColumn(dtSowingNo, "ObjectValue", DbType.String);
                FuncLib.CreateColumn(dtSowingNo, "ObjectName", DbType.String);

                FuncLib.CreateColumn(dtSowingNo, "SowingNo", DbType.String);
                FuncLib.CreateColumn(dtSowingNo, "SowingStorerID", DbType.String);
            }
            dtSowingNo.Clear(); // 清除数据
        }

        private void CreateSourceBillTable()
        {
            // IsSelect is the tick that SetSourceBillRecheckerBatch filters on. RecheckID holds
            // the checker that AddRecheckJobPerson reads.
            if (dtSourceBillInfo == null)
            {
                dtSourceBillInfo = new DataTable();

                FuncLib.CreateColumn(dtSourceBillInfo, "IsSelect", DbType.Int32);
                FuncLib.CreateColumn(dtSourceBillInfo, "ExchangeObject", DbType.String);
                FuncLib.CreateColumn(dtSourceBillInfo, "BillNo", DbType.String);
                FuncLib.CreateColumn(dtSourceBillInfo, "BillTypeID", DbType.String);
                FuncLib.CreateColumn(dtSourceBillInfo, "RecheckID", DbType.String);
                FuncLib.CreateColumn(dtSourceBillInfo, "Qty", DbType.Int32);
            }
            dtSourceBillInfo.Clear(); // 清除数据
        }


        private void CreatePersonInfoTable()
        {
            // The schema matches the person rows saved to Wms_PickTaskPerson. PostBillData flags
            // PersonnelCode and PersonnelName ReadOnly before generating statements.
            if (dtPersonInfo == null)
            {
                dtPersonInfo = new DataTable();

                FuncLib.CreateColumn(dtPersonInfo, "CompanyID", DbType.String);
                FuncLib.CreateColumn(dtPersonInfo, "BillNo", DbType.String);
                FuncLib.CreateColumn(dtPersonInfo, "Sequence", DbType.String);
                FuncLib.CreateColumn(dtPersonInfo, "TaskType", DbType.String);
                FuncLib.CreateColumn(dtPersonInfo, "SourceBillNo", DbType.String);
                FuncLib.CreateColumn(dtPersonInfo, "SourceBillTypeID", DbType.String);
                FuncLib.CreateColumn(dtPersonInfo, "PersonnelID", DbType.String);
                FuncLib.CreateColumn(dtPersonInfo, "PersonnelCode", DbType.String);
                FuncLib.CreateColumn(dtPersonInfo, "PersonnelName", DbType.String);
                FuncLib.CreateColumn(dtPersonInfo, "InQty", DbType.Int32);
                FuncLib.CreateColumn(dtPersonInfo, "OutQty", DbType.Int32);
                FuncLib.CreateColumn(dtPersonInfo, "TaskStatus", DbType.Int32);
                FuncLib.CreateColumn(dtPersonInfo, "SyncStatus", DbType.Int32);
            }
            dtPersonInfo.Clear(); // 清除数据
        }

        private void CreatePassagewayTable()
        {
            // The column names use PasswayID, PasswayCode and PasswayName, matching the passageway
            // lookup fields copied in GetPassagewayData.
            if (dtPassagewayInfo == null)
            {
                dtPassagewayInfo = new DataTable();

                FuncLib.CreateColumn(dtPassagewayInfo, "SubAreaID", DbType.String);
                FuncLib.CreateColumn(dtPassagewayInfo, "SubAreaName", DbType.String);
                FuncLib.CreateColumn(dtPassagewayInfo, "PasswayID", DbType.String);
                FuncLib.CreateColumn(dtPassagewayInfo, "PasswayCode", DbType.String);
                FuncLib.CreateColumn(dtPassagewayInfo, "PasswayName", DbType.String);
            }
            dtPassagewayInfo.Clear(); // 清除数据
        }
        #endregion

        #region 创建输出表
        private void CreateMasterTable()
        {
            // The schema is created once. CreatePreview clears it and adds exactly one row, which
            // PostBillData reads as Rows[0].
            if (dtMasterInfo == null)
            {
                dtMasterInfo = new DataTable();

                FuncLib.CreateColumn(dtMasterInfo, "CompanyID", DbType.String);
                FuncLib.CreateColumn(dtMasterInfo, "BillNo", DbType.String);
                FuncLib.CreateColumn(dtMasterInfo, "BillTypeID", DbType.String);
                FuncLib.CreateColumn(dtMasterInfo, "BillStatus", DbType.String);
                FuncLib.CreateColumn(dtMasterInfo, "BillDate", DbType.DateTime);
                FuncLib.CreateColumn(dtMasterInfo, "Operator", DbType.String);
                FuncLib.CreateColumn(dtMasterInfo, "StockID", DbType.String);
                FuncLib.CreateColumn(dtMasterInfo, "ProjectType", DbType.String);
                FuncLib.CreateColumn(dtMasterInfo, "ProjectDate", DbType.DateTime);
                FuncLib.CreateColumn(dtMasterInfo, "PickType", DbType.String);
                FuncLib.CreateColumn(dtMasterInfo, "ModifyDTM", DbType.DateTime);
                FuncLib.CreateColumn(dtMasterInfo, "Classify", DbType.String);
                FuncLib.CreateColumn(dtMasterInfo, "InRule", DbType.String);
                FuncLib.CreateColumn(dtMasterInfo, "CreateBoxType", DbType.String);
                FuncLib.CreateColumn(dtMasterInfo, "SowingType", DbType.String);
                FuncLib.CreateColumn(dtMasterInfo, "ProjectStatus", DbType.Int32);
                FuncLib.CreateColumn(dtMasterInfo, "Remark", DbType.String);

            }
            dtMasterInfo.Clear(); // 清除数据
        }
        private void CreateSourceBillList()
        {
            // Direction distinguishes receipt bills (0) from outbound bills (1). SyncStatus starts
            // at 0 and is set to 1 after a successful sync.
            if (dtSourceBillList == null)
            {
                dtSourceBillList = new DataTable();

                FuncLib.CreateColumn(dtSourceBillList, "CompanyID", DbType.String);
                FuncLib.CreateColumn(dtSourceBillList, "BillNo", DbType.String);
                FuncLib.CreateColumn(dtSourceBillList, "Sequence", DbType.String);
                FuncLib.CreateColumn(dtSourceBillList, "SourceBillTypeID", DbType.String);
                FuncLib.CreateColumn(dtSourceBillList, "SourceBillNo", DbType.String);
                FuncLib.CreateColumn(dtSourceBillList, "ObjectValue", DbType.String);
                FuncLib.CreateColumn(dtSourceBillList, "ExchangeObject", DbType.String);
                FuncLib.CreateColumn(dtSourceBillList, "Direction", DbType.Int32);
                FuncLib.CreateColumn(dtSourceBillList, "SyncStatus", DbType.Int32);
                FuncLib.CreateColumn(dtSourceBillList, "ManualBillNo", DbType.String);
            }
            dtSourceBillList.Clear(); // 清除数据
        }
        #endregion

        #region 任务浏览数据

        /// <summary>
        /// 获取任务浏览表格需要的资料
        /// </summary>
        /// <returns></returns>
        public DataTable GetTaskInfoExplorerTable()
        {
            DataTable dtResult = new DataTable();
            FuncLib.CreateColumn(dtResult, "BillNo", DbType.String);
            FuncLib.CreateColumn(dtResult, "BillTypeID", DbType.String);
            FuncLib.CreateColumn(dtResult, "ManualBillNo", DbType.String);
            FuncLib.CreateColumn(dtResult, "ExchangeObject", DbType.String);
            FuncLib.CreateColumn(dtResult, "Qty", DbType.Int32);

            DataRow newRow = null;

            DataRow[] rows = dtPur_BillList.Select(" IsSelect = 1 ");

            foreach (DataRow item in rows)
            {
                newRow = dtResult.NewRow();

                newRow["BillNo"] = item["BillNo"];
                newRow["BillTypeID"] = item["BillTypeID"];
                newRow["ManualBillNo"] = item["ManualBillNo"];

                // Among receipts, "INV_MOVOUT" bills show the sending stock's name from
                // OutStockID. Other receipts show the customer or vendor short name.
                if (item["BillTypeID"].ToString().ToUpper().Equals("INV_MOVOUT"))
                {
                    newRow["ExchangeObject"] = LookUpData.GetDataRecord(string.Empty, "Stock", "StockID", item["OutStockID"].ToString())["StockName"];
                }
                else
                {
                    newRow["ExchangeObject"] = LookUpData.GetDataRecord(string.Empty, "CustomerAndVendor", "VendCustID", item["VendCustID"].ToString())["ShortName"];
                }
                newRow["Qty"] = item["Qty"];

                dtResult.Rows.Add(newRow);
            }

            rows = dtOut_BillList.Select(" IsSelect = 1 ");

            foreach (DataRow item in rows)
            {
                newRow = dtResult.NewRow();

                newRow["BillNo"] = item["BillNo"];
                newRow["BillTypeID"] = item["BillTypeID"];
                newRow["ManualBillNo"] = item["ManualBillNo"];

                // Among outbound bills, transfer requests show the receiving stock's name. Other
                // bills show the customer or vendor short name.
                if (item["BillTypeID"].ToString().ToUpper().Equals("INV_MOVREQ"))
                {
                    newRow["ExchangeObject"] = LookUpData.GetDataRecord(string.Empty, "Stock", "StockID", item["InStockID"].ToString())["StockName"];
                }
                else
                {
                    newRow["ExchangeObject"] = LookUpData.GetDataRecord(string.Empty, "CustomerAndVendor", "VendCustID", item["VendCustID"].ToString())["ShortName"];
                }
                newRow["Qty"] = -1 * Convert.ToDecimal(item["Qty"]);

                dtResult.Rows.Add(newRow);

            }

            return dtResult;
        }

        #endregion

        #region 公共属性
        /// <summary>
        /// 获取储位信息表
        /// </summary>
        public DataTable TableBasStorer
        {
            get
            {
                // Loaded on first access for the current CurOutStockID and then cached, so every
                // later caller gets the same table. Rows are ordered by StorerCode, and
                // PresetSowingStorer hands out sowing storers in that order.
                if (dtBasStorer == null)
                {
                    // The self-join supplies ParentStorerCode, and a storer with no parent shows
                    // its own code there.
                    string strSql = @"
SELECT a.CompanyID, a.StockID, a.StorerID, a.StorerCode, a.StorerName, a.ParentStorerID, a.SubAreaID, a.PassagewayID, a.StorerKind,
       a.ExtentCode,Case When b.StorerCode is null then a.StorerCode else b.StorerCode end ParentStorerCode, a.AllowUsed
FROM   Wms_Bas_Storer a
       LEFT JOIN Wms_Bas_Storer b
         ON b.CompanyID = a.CompanyID
         AND b.StorerID = a.ParentStorerID
WHERE  a.CompanyID = {0} And a.StockID = {1}
Order by StorerCode
";
                    dtBasStorer = Wordbook.ExecutQuery(string.Format(strSql,
                                                       FrmWMSPublic.SPF(SysParam.Company),
                                                       FrmWMSPublic.SPF(CurOutStockID)));
                }
                return dtBasStorer;
            }
        }
        /// <summary>
        /// 缓存采购的BillNo的DataTable
        /// </summary>
        public DataTable TablePur_BillList
        {
            get { return dtPur_BillList; }
        }
        /// <summary>
        /// 是否需要理货
        /// </summary>
        protected string NeedClassify
        {
            // Holds "1" or "0" as set by GetClassifyInfo and is null before that.
            // CalculateTaskProject and ClearCalcResult compare it with these literals, so null
            // takes the no-sort handling.
            get;
            set;
        }
        /// <summary>
        /// 缓存暂存理货的DataTable
        /// </summary>
        public DataTable TableClassifyMat
        {
            get { return dtClassifyMat; }
        }
        /// <summary>
        /// 缓存出库数据的的BillNo的DataTable
        /// </summary>
        public DataTable TableOut_BillList
        {
            get { return dtOut_BillList; }
        }
        /// <summary>
        /// 0总Piece/1总SKU/2总BillSKU/3总BillPcs
        /// </summary>
        public string[] MatCountInfo
        {
            // Null until GetPurBillSizeTable builds the array. Slots 2 and 3 stay empty until
            // GetOutBillSizeTable runs.
            get { return matCountInfo; }
        }
        /// <summary>
        /// 缓存出库每个尺寸的DataTable
        /// </summary>
        public DataTable TableOutBillSize
        {
            get { return dtOutBillSize; }
        }
        /// <summary>
        /// 缓存储位信息的DataTable
        /// </summary>
        public DataTable TableStorerInvInfo
        {
            get { return dtStorerInvInfo; }
        }

        /// <summary>
        /// 缓存的入库的储位的DataTable
        /// </summary>
        public DataTable TableInStorerSize
        {
            get { return dtInStorerSize; }
        }

        /// <summary>
        /// 格口号
        /// </summary>
        public DataTable TableSowingNo
        {
            get { return dtSowingNo; }
        }

        /// <summary>
        /// 优先级
        /// </summary>
        public DataTable TablePriority
        {
            get { return dtPriority; }
        }

        /// <summary>
        /// 复核人绑定人员信息
        /// </summary>
        public DataTable TableCheckPersonTaskInfo
        {
            get { return dtCheckPersonTaskInfo; }
        }

        /// <summary>
        /// 理货人绑定人员信息
        /// </summary>
        public DataTable TableClassifyPersonTaskInfo
        {
            get { return dtClassifyPersonTaskInfo; }
        }

        /// <summary>
        /// 拣货人绑定人员信息

        /// </summary>
        public DataTable TablePickPersonTaskInfo
        {
            get { return dtPickPersonTaskInfo; }
        }

        /// <summary>
        /// 上架人绑定人员信息
        /// </summary>
        public DataTable TableInPersonTaskInfo
        {
            get { return dtInPersonTaskInfo; }
        }

        /// <summary>
        /// 下架人绑定人员信息
        /// </summary>
        public DataTable TableOutPersonTaskInfo
        {
            get { return dtOutPersonTaskInfo; }
        }

        /// <summary>
        /// 复核人绑定人员信息
        /// </summary>
        public DataTable TableRecheckPersonTaskInfo
        {
            get { return dtRecheckPersonTaskInfo; }
        }

        /// <summary>
        /// 来源单据信息表
        /// </summary>
        public DataTable TableSourceBillInfo
        {
            get { return dtSourceBillInfo; }
        }

        /// <summary>
        /// 通道绑定人员信息表
        /// </summary>
        public DataTable TablePassagewayInfo
        {
            get { return dtPassagewayInfo; }
        }

        /// <summary>
        /// 拣货任务表
        /// </summary>
        public DataTable TablePickDetail
        {
            get { return dtPickDetail; }
        }

        /// <summary>
        /// 拣货任务表
        /// </summary>
        public DataTable TablePickJobDetail
        {
            get { return dtPickJobDetail; }
        }

        /// <summary>
        /// 下架任务表
        /// </summary>
        public DataTable TableOutJobDetail
        {
            get { return dtOutJobDetail; }
        }

        public DataTable TablePersonInfo
        {
            get { return dtPersonInfo; }
        }

        /// <summary>
        /// 出库仓库ID
        /// </summary>
        public string CurOutStockID
        {
            // Set by GetPur_BillTable and read by storer queries, sowing storer assignment and the
            // master row.
            get;
            set;
        }


        /// <summary>
        /// 出库BillNo
        /// </summary>
        public string BillNo
        {
            // Holds the temporary GUID from GetClassifyInfo through the calculation, which is
            // stamped on detail rows. CreatePreview replaces it with the server-issued number that
            // PostBillData writes back over the temporary one.
            get;
            set;
        }
        #endregion

    }
}
