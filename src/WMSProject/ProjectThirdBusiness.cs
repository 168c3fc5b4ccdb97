/*
 * Builds one outbound picking task from a set of selected outbound bills and saves it together
 * with its person tasks and source-bill links. The caller loads bills with GetOut_BillTable and
 * marks rows with IsSelect = 1. It then summarizes them, groups them into sowing rows with preset
 * sowing storers, has the server calculate pick detail rows, and loads and selects person tasks
 * and rechecker assignments. CreatePreview takes a real bill number and fills the master, person
 * and source-bill tables, and PostBillData sends every insert and status update as one batch
 * before syncing source-bill WMS status on a BackgroundWorker. All steps share state through the
 * private DataTable fields, so the order matters: CreateSowingNo before CalculateTaskProject,
 * GetSourceBillData and CalculateTaskProject before CreatePreview, and CreatePreview before
 * PostBillData.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Data;
using CommonCls;

namespace FrmWMS.WMSProject
{
    /// <summary>
    /// 项目出库-线路接单 BLL
    /// </summary>
   public class ProjectThirdBusiness
    {
        #region Property

       /// <summary>
       /// 主表数据
       /// </summary>
       public DataTable DtMasterInfo
        {
            // Holds the single master row built by AddMasterInfoRow; PostBillData reads and edits
            // Rows[0], so the table must contain that row before posting.
            get { return dtMasterInfo; }
            set { dtMasterInfo = value; }
        }

       /// <summary>
       /// Lazily loads the usable, non-frozen storers of CurOutStockID and caches them in
       /// dtBasStorer until GetOut_BillTable resets the cache to null.
       /// </summary>
       public DataTable TableBasStorer
       {
           get
           {
               // The query runs only when FrmWMSPublic.isNull judges the cached table empty;
               // otherwise the cached rows are returned, even if CurOutStockID has changed since.
               if (FrmWMSPublic.isNull( dtBasStorer))
               {
                   // The self-join with the CASE makes ParentStorerCode fall back to the storer's
                   // own code when it has no parent storer, so every row carries a non-null parent
                   // code.
                   string sql = @"
SELECT a.CompanyID, a.StockID, a.StorerID, a.StorerCode, a.StorerName, a.ParentStorerID, a.SubAreaID, a.PassagewayID, a.StorerKind,
       a.ExtentCode,Case When b.StorerCode is null then a.StorerCode else b.StorerCode end ParentStorerCode, a.AllowUsed, A.IsFrozen
FROM   Wms_Bas_Storer a
       LEFT JOIN Wms_Bas_Storer b
         ON b.CompanyID = a.CompanyID
         AND b.StorerID = a.ParentStorerID
WHERE  a.CompanyID = {0} And a.StockID = {1} And a.AllowUsed = 1 AND isnull(A.IsFrozen,0) = 0 
Order by StorerCode
";

                   // The {0} and {1} placeholders carry no quotes of their own, so the company and
                   // stock values go into the SQL text exactly as FrmWMSPublic.SPF returns them.
                   dtBasStorer =  FacPUB.Wordbook.ExecutQuery(string.Format(sql, FrmWMSPublic.SPF(FacPUB.SysParam.Company), FrmWMSPublic.SPF(CurOutStockID)));
               }

               // Callers such as PresetSowingStorer set a RowFilter on this table's DefaultView,
               // and that filter stays on the cached table after they return.
               return dtBasStorer;
           }
       }
       //用来计算拣货储位
       public string CurOutStockID { get; set; }

       /// <summary>
       /// BillNo
       /// </summary>
       public string BillNo { get; set; }

       /// <summary>
       /// 核对方式
       /// </summary>
       public int CheckType { get; set; }

       /// <summary>
       /// 主表备注
       /// </summary>
       public string MasterRemark { get; set; }

       /// <summary>
       /// 作业日期
       /// </summary>
       public string CurProjectDate
       {
           // Stored as text and written to the DateTime column ProjectDate of the master row, so
           // it must hold a value that column can accept.
           get { return curProjectDate; }
           set { curProjectDate = value; }
       }

       /// <summary>
       /// 出库单明细
       /// </summary>
       public DataTable TableOut_BillList
       {
           // Bills loaded by GetOut_BillTable; every later step reads only the rows whose IsSelect
           // column equals 1.
           get { return dtOut_BillList; }
       }

       /// <summary>
       /// 出库单汇总数据
       /// </summary>
       public DataTable TableOutBillSize
       {
           // First result table of the "GetOutBillSize" operation; it is cleared, not recreated,
           // by ClearCalcResult.
           get { return dtOutBillSize; }
       }

       /// <summary>
       /// 输出物料储位数据 
       /// </summary>
       public DataTable TablePickDetail
       {
           // Replaced by the server's result table in CalculateTaskProject; the setter lets a
           // caller supply or swap the detail rows before posting.
           get { return dtPickDetail; }
           set { dtPickDetail = value; }
       }

       /// <summary>
       /// 输出播种码数据
       /// </summary>
       public DataTable TableSowingNo
       {
           // One row per sowing group, rebuilt on each CreateSowingNo call; its SowingStorerID
           // values are filled by PresetSowingStorer and read by CalculateTaskProject.
           get { return dtSowingNo; }
       }

       /// <summary>
       /// 输出拣货人员任务分配数据
       /// </summary>
       public DataTable TablePickPersonTaskInfo
       {
           // Persons for task type 2, kept across reloads by DealWithSelectedPerson, which keeps
           // only rows whose IsSelect is 1.
           get { return dtPickPersonTaskInfo; }
       }

       /// <summary>
       /// 输出发货人员人物分配数据
       /// </summary>
       public DataTable TableOutPersonTaskInfo
       {
           // Persons for task type 3; the rows with IsSelect = 1 become the type-3 rows of the
           // person table in CreatePreview.
           get { return dtOutPersonTaskInfo; }
       }

       /// <summary>
       /// 输出复查人员人物分配数据
       /// </summary>
       public DataTable TableRecheckPersonTaskInfo
       {
           // Persons for task type 5; BindingRechecker keeps at most one of its rows marked with
           // IsSelect = 1.
           get { return dtRecheckPersonTaskInfo; }
       }

       /// <summary>
       /// 输出来源单据信息数据
       /// </summary>
       public DataTable TableSourceBillInfo
       {
           // One row per selected bill, built by GetSourceBillData; its RecheckID values decide
           // who gets each type-5 recheck task.
           get { return dtSourceBillInfo; }
       }

       /// <summary>
       /// 输出巷道数据
       /// </summary>
       public DataTable TablePassagewayInfo
       {
           // Distinct sub-area and passageway pairs of the pick detail, rebuilt by
           // GetPassagewayData.
           get { return dtPassagewayInfo; }
       }

       /// <summary>
       /// 输出实际数据
       /// </summary>
       public DataTable TablePersonInfo
       {
           // All person task rows (types 2, 3 and 5) saved into Wms_PickTaskPerson; rebuilt on
           // each CreatePreview call.
           get { return dtPersonInfo; }
       }

       /// <summary>
       /// Set by GetOut_BillTable and passed to the "GetBillNo" operation in CreatePreview.
       /// </summary>
       private string CurOutStockCode = string.Empty; 
        ///<summary>拣货类型</summary>
       public int CurPickType = 0; 
        /// <summary>输出箱类型</summary>
       public int CurOutType = 0;

        #endregion

        #region Privte
        /// <summary>
        /// Cache behind TableBasStorer; null means it must be reloaded on the next read.
        /// </summary>
        private DataTable dtBasStorer;
        /// <summary>
        /// Gateway for every named server operation this class runs; created once in the
        /// constructor.
        /// </summary>
        public FacBillExpand.FacExpandBase objBill = null;
        protected PickGoodsCalculate objPC = null;
        /// <summary>
        /// Sowing rule chosen in CreateSowingNo: 0 makes one sowing row per bill, 1 makes one per
        /// target customer, vendor or stock. Written to the master row's SowingType.
        /// </summary>
        private int CurSowingRule = 0;
        private string curProjectDate = string.Empty;
        private DataTable dtOut_BillList = null;
        /// <summary>
        /// Material summary from "GetOutBillSize"; GetStorerMatInvInfo reads its MaterialID column.
        /// </summary>
        private DataTable dtMaterialCollect = null;
        private DataTable dtOutBillSize = null;
        private DataTable dtStorerTypeInfo = null;
        /// <summary>
        /// Storer inventory loaded by GetStorerMatInvInfo and then trimmed in memory.
        /// </summary>
        private DataTable dtStorerInv = null;
        /// <summary>
        /// Sorted view over dtStorerInv; it is set only when GetStorerMatInvInfo runs to its end.
        /// </summary>
        private DataView dvStorerInv = null;
        private DataTable dtPickDetail = null;
        private DataTable dtSowingNo = null;
        private DataTable dtPickPersonTaskInfo = null;
        private DataTable dtOutPersonTaskInfo = null;
        private DataTable dtRecheckPersonTaskInfo = null;
        private DataTable dtSourceBillInfo = null;
        private DataTable dtPassagewayInfo = null;
        private DataTable dtPersonInfo = null;
        private DataTable dtMasterInfo = null;
        /// <summary>
        /// Source-bill link rows saved into Wms_PickTaskContainBillList; also the input to the
        /// background WMS status sync.
        /// </summary>
        private DataTable dtSourceBillList = null;
        /// <summary>
        /// Personnel ID of the first pick group, used as the rechecker for any source bill whose
        /// RecheckID is blank.
        /// </summary>
        private string _recheckid = "";
        #endregion

        #region Method
        /// <summary>
        /// Binds objBill to the "WMS_ProjectThird" operations; every ExecEspecialOperate call in
        /// this class goes through that instance.
        /// </summary>
        public ProjectThirdBusiness()
        {
            objBill = new FacBillExpand.FacExpandBase("WMS_ProjectThird", "WMS_ProjectThird", "LgcWMS");
        }

        /// <summary>
        /// Remembers the chosen outbound stock and runs the "GetOut_BillTable" operation with the
        /// caller's filter values, keeping its first table as the bill list the rest of the
        /// workflow filters by IsSelect = 1.
        /// </summary>
        public DataTable GetOut_BillTable(string outStockID, string outStockCode, string[] whereArray)
        {
            CurOutStockID = outStockID;
            CurOutStockCode = outStockCode;
            // Dropping the storer cache makes TableBasStorer query again for the newly chosen
            // stock; without it storers of an earlier stock would be offered as sowing storers.
            dtBasStorer = null;
            DataSet ds=objBill.ExecEspecialOperate2("GetOut_BillTable",whereArray);
            dtOut_BillList = ds.Tables[0];
            return dtOut_BillList; 
        }

        /// <summary>
        /// 获取出库单汇总数据、出库物料汇总数据
        /// </summary>
        public void GetOutBillSizeTable()
        {
            string billType1 = string.Empty;
            string billType2 = string.Empty;
            string billType3 = string.Empty;
            string billType4 = string.Empty;
            // Each builder collects the selected bill numbers of one bill type as a comma list.
            // For example, two selected Sal_Ship rows S1 and S2 give "S1,S2," here and "S1,S2"
            // after TrimEnd in the call below.
            StringBuilder sbList5 = new StringBuilder();
            StringBuilder sbList6 = new StringBuilder();
            StringBuilder sbList7 = new StringBuilder();
            StringBuilder sbList8 = new StringBuilder();
            StringBuilder sbList9 = new StringBuilder();
            StringBuilder sbList10 = new StringBuilder();
            // Only rows whose IsSelect text, trimmed, equals "1" are read. Bill types are compared
            // upper-cased on both sides, and a row of any type outside the six listed goes into
            // none of the lists.
            dtOut_BillList.AsEnumerable().Where(item => item["IsSelect"].ToString().Trim() == "1").
                ToList().ForEach(item =>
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
                    else if (item.Field<string>("BillTypeID").ToUpper() == "Inv_QtckReq".ToUpper())
                    {
                        if (billType4 == string.Empty)
                        {
                            billType4 = "Inv_QtckReq";
                        }
                        sbList9.Append(item["BillNo"].ToString().Trim() + ",");
                    }
                    else if (item.Field<string>("BillTypeID").ToUpper() == "TransRejectNotice".ToUpper())
                    {
                        if (billType4 == string.Empty)
                        {
                            billType4 = "TransRejectNotice";
                        }
                        sbList10.Append(item["BillNo"].ToString().Trim() + ",");
                    }
                });

            // The parameter order is fixed by the "GetOutBillSize" operation. The fifth slot
            // carries the Inv_YZReq bill numbers.
            DataSet ds = objBill.ExecEspecialOperate2("GetOutBillSize", 
                new string[]{ FacPUB.SysParam.Company, 
                    sbList5.ToString().TrimEnd(','), 
                    sbList6.ToString().TrimEnd(','), 
                    sbList7.ToString().TrimEnd(','), 
                    sbList8.ToString().TrimEnd(','),
                    sbList9.ToString().TrimEnd(','),
                    sbList10.ToString().TrimEnd(',')});
            // The first table is the bill summary exposed through TableOutBillSize; the second is
            // the material summary kept only for GetStorerMatInvInfo.
            dtOutBillSize = ds.Tables[0];
            dtMaterialCollect = ds.Tables[1];
        }

        /// <summary>
        /// 根据订单产生播种码
        /// </summary>
        /// <param name="sowingNoType">播种码类型 0:每个订单、1:可混合二次分拣</param>
        public void CreateSowingNo(bool containNoAssign, int sowingNoType, int pickType)
        {
            // The pick type is only stored here; AddMasterInfoRow writes it to the master row's
            // PickType.
            CurPickType = pickType;
            // Creates the sowing table on the first call and clears its rows later, so groups and
            // preset storers from an earlier call are discarded.
            CreateSowingNoTable();
          
                IEnumerable<DataRow> query = null;
                // DataTable.Select returns a snapshot array of the rows whose IsSelect equals 1;
                // later edits to IsSelect do not change it.
                query = dtOut_BillList.Select(" IsSelect = 1 ");
          
            int sortNo = 0;
            CurSowingRule=sowingNoType;
            // Rule 0: one sowing row per distinct bill, with the bill number as both ObjectValue
            // and ObjectName. CalculateTaskProject finds a bill's sowing row by that value.
            if (sowingNoType == 0)
            {
                // Anonymous-type keys compare member by member with Equals, so several detail rows
                // of the same bill collapse into one group; two rows of bill A1 give one sowing
                // row.
                var results = query.
                    GroupBy(item=>new
                        {
                        BillTypeID = item["BillTypeID"],
                        BillNo = item["BillNo"],
                        InStockID = item["InStockID"],
                        VendCustID = item["VendCustID"],
                        ExchangeObject = item["ExchangeObject"]}).
                    Select(x1 => x1.Key);

                DataRow dr = null;
                foreach (var vRow in results)
                {
                    sortNo++;
                    dr = dtSowingNo.NewRow();
                    dr["BillTypeID"] = vRow.BillTypeID;
                    // The display name depends on the bill type: a transfer request shows the
                    // destination stock's StockName, an other-outbound request keeps its own
                    // ExchangeObject text, and every other type shows the customer or vendor
                    // ShortName.
                    if (vRow.BillTypeID.ToString().ToUpper().Equals("INV_MOVREQ"))
                    {
                        dr["ExchangeObject"] = FacPUB.LookUpData.GetDataRecord(string.Empty, "Stock", "StockID",
                        vRow.InStockID.ToString())["StockName"];
                    }
                    else if (vRow.BillTypeID.ToString().ToUpper().Equals("INV_QTCKREQ"))
                    {
                        dr["ExchangeObject"] = vRow.ExchangeObject.ToString();
                    }
                    else
                    {
                        dr["ExchangeObject"] = FacPUB.LookUpData.GetDataRecord(string.Empty, "CustomerAndVendor", "VendCustID",
                        vRow.VendCustID.ToString())["ShortName"];
                    }
                    dr["ObjectValue"] = vRow.BillNo;
                    dr["ObjectName"] = vRow.BillNo;
                    dr["SowingNo"] = string.Empty;
                    dr["SowingStorerID"] = string.Empty;
                    dtSowingNo.Rows.Add(dr);
                }
            }
            else if (sowingNoType == 1)
            {
                var results = query.
                    GroupBy(item => new
                        {
                        BillTypeID = item["BillTypeID"],
                        VendCustID = item["VendCustID"],
                        InStockID = item["InStockID"],
                        ExchangeObject = item["ExchangeObject"]}).
                    Select(x1 => x1.Key);

                DataRow dr = null;
                foreach (var vRow in results)
                {
                    sortNo++;
                    dr = dtSowingNo.NewRow();
                    dr["BillTypeID"] = vRow.BillTypeID;
                    if (vRow.BillTypeID.ToString().ToUpper().Equals("INV_MOVREQ"))
                    {
                        dr["ObjectValue"] = vRow.InStockID;
                        dr["ObjectName"] = FacPUB.LookUpData.GetDataRecord(string.Empty, "Stock", "StockID", vRow.InStockID.ToString())["StockName"];
                    }
                    else if (vRow.BillTypeID.ToString().ToUpper().Equals("INV_QTCKREQ"))
                    {
                        dr["ExchangeObject"] = vRow.ExchangeObject.ToString();
                        dr["ObjectValue"] = vRow.VendCustID;
                        dr["ObjectName"] = vRow.ExchangeObject.ToString();
                    }
                    else
                    {
                        dr["ObjectValue"] = vRow.VendCustID;
                        dr["ObjectName"] = FacPUB.LookUpData.GetDataRecord(string.Empty, "CustomerAndVendor", "VendCustID", vRow.VendCustID.ToString())["ShortName"];
                    }
                    dr["SowingNo"] = string.Empty;
                    dr["SowingStorerID"] = string.Empty;
                    dtSowingNo.Rows.Add(dr);
                }

            }

            //预设播种储位
            PresetSowingStorer();
        }

        /// <summary>
        /// 预设播种储位
        /// </summary>
        private void PresetSowingStorer()
        {
            // Nothing to assign when CreateSowingNo has never created the sowing table.
            if (dtSowingNo == null) return;

            // Collects sowing storers already held by type-5 person tasks whose TaskStatus is
            // still below '2', so a storer in use by an open task is not handed out again.
            string sql = @"
SELECT DISTINCT b.SowingStorerID
FROM   Wms_PickTaskPerson a WITH(NOLOCK)
       INNER JOIN Wms_PickTaskPickDetail b WITH(NOLOCK)
         ON a.CompanyID = b.CompanyID
         AND a.BillNo = b.BillNo
         AND a.SourceBillNo = b.SourceBillNo
         AND a.SourceBillTypeID = b.SourceBillTypeID
WHERE  a.CompanyID = '{0}'
AND    a.TaskType = '5'
AND    a.TaskStatus < '2'
";
            DataTable dtCheckStorer = FacPUB.Wordbook.ExecutQuery(string.Format(sql, FacPUB.SysParam.Company));
            var vStorerID = from d in dtCheckStorer.AsEnumerable() select d.Field<string>("SowingStorerID");
            var inStorer = vStorerID.ToArray(); //是否已经存在的盘点储位ID数组
            // Builds a quoted SQL-style list for the filter: IDs S1 and S2 become "'S1','S2'".
            // With no busy storers it becomes "''", which excludes no real storer ID.
            string inString = "'" + string.Join("','", inStorer) + "'";
            // Keeps storers of the current stock whose StorerKind is '3', that are allowed for use
            // and that are not busy; the filter is set on the cached table's DefaultView.
            this.TableBasStorer.DefaultView.RowFilter = string.Format
                (" StockID = '{0}' And StorerKind = '3'  And AllowUsed = 1 And StorerID not in({1}) ",
                CurOutStockID, inString);
            // ToTable copies the filtered rows into a new table, so the assignment loop below
            // indexes a stable list in the view's order.
            DataTable dtStorer = this.TableBasStorer.DefaultView.ToTable();

            // Assigns storers to sowing rows by position. With 3 sowing rows and 2 free storers,
            // rows 0 and 1 get the first two storers and row 2 keeps an empty SowingStorerID when
            // the loop returns.
            int dtCount = dtSowingNo.Rows.Count;
            // Holds the last valid storer index, not the count, so the check below stops as soon
            // as the storers run out.
            int dtStorerCount = dtStorer.Rows.Count - 1;
            for (int i = 0; i < dtCount; i++)
            {
                if (i > dtStorerCount)
                {
                    return;
                }
                dtSowingNo.Rows[i]["SowingStorerID"] = dtStorer.Rows[i]["StorerID"];
                dtSowingNo.Rows[i].EndEdit();
            }

        }

        /// <summary>
        /// 计算拣货储位
        /// </summary>
        /// <param name="extentCodes">是否提供容器</param>
        /// <returns></returns>
        public string CalculateTaskProject(string ExtentCodes, string SubAreaIDS)
        {
            // A temporary bill number for the calculated detail rows. A GUID's default string is
            // 36 characters, so the 40-character cut leaves it whole; PostBillData later renames
            // these rows to the real number taken in CreatePreview.
            string tmpBillNo = System.Guid.NewGuid().ToString();
            this.BillNo = tmpBillNo.Length > 40 ? tmpBillNo.Substring(0, 40) : tmpBillNo;

            // A query that returns no rows gives an empty table with three string columns, used as
            // the schema of the bill list sent to the server.
            DataTable dtBill = FacPUB.Wordbook.ExecutQuery("Select '' BillNo ,'' BillTypeID,'' SowingStorerID Where 1=2");
            DataRow[] dtOut_BillListCheck = dtOut_BillList.Select(" IsSelect = 1 ");
           
                foreach (DataRow dr in dtOut_BillListCheck)
                {
                    string sourcebillNo = dr["BillNo"].ToString();
                    string billType = dr["BillTypeID"].ToString();
                    // Under sowing rule 1 a bill's sowing row is keyed by this ObjectValue rather
                    // than by the bill number.
                    string vendcustID = dr["ObjectValue"].ToString();
                    // The filter matches either the bill number (rule 0) or the bill's ObjectValue
                    // (rule 1), and the first match is used, so CreateSowingNo must have run for
                    // the same selection of bills.
                    DataRow[] dtSowingNoCheck = dtSowingNo.Select(" ObjectValue = '" + sourcebillNo + "' or ObjectValue = '" + vendcustID + "' ");
                    string sowingStorerID = dtSowingNoCheck[0]["SowingStorerID"].ToString();
                    // A bill whose sowing row got no storer stops the whole calculation before the
                    // server is called, and "-1" tells the caller nothing was calculated;
                    // dtPickDetail keeps its earlier content.
                    if (FrmWMSPublic.isNull(sowingStorerID))
                    {
                        HKMessageBox.Show("播种储位没有设置!");
                        return "-1";
                    }

                    DataRow drBill = dtBill.NewRow();
                    drBill["BillNo"] = sourcebillNo;
                    drBill["BillTypeID"] = billType;
                    drBill["SowingStorerID"] = sowingStorerID;

                    dtBill.Rows.Add(drBill);
                }

            DataSet ds = new DataSet();

            ds.Tables.Add(dtBill);

            // Sends the company, outbound stock, container extent codes, sub-area IDs and the bill
            // table; the second result table holds the pick detail rows.
            DataSet dsResult = objBill.ExecEspecialOperate2("ProjectCalcPickDetail",
                new string[] { FacPUB.SysParam.Company, this.CurOutStockID, ExtentCodes, SubAreaIDS }, ds);
           
            dtPickDetail = dsResult.Tables[1];
            // Every detail row is stamped with the temporary bill number so PostBillData can find
            // and rename them in one UPDATE.
            foreach (DataRow drPD in dtPickDetail.Rows)
            {
                drPD["BillNo"] = this.BillNo;
            }

            // An empty string means the calculation ran; "-1" above means it was cut short.
            return "";
            
        }

        /// <summary>
        /// 获取商业物料储位数据
        /// </summary>
        /// <param name="extentCodes"></param>
        /// <returns></returns>
        private void GetStorerMatInvInfo(string extentCodes,string SubAreaIDs)
        {
            // Takes each material ID from the material summary once, in first-seen order.
            var lstMatInfo = dtMaterialCollect.Rows.Cast<DataRow>()
                .Select(vRow => new { MaterialID = vRow["MaterialID"].ToString() }).Distinct();

            StringBuilder sbMatID = new StringBuilder();

            foreach (var vMat in lstMatInfo)
            {
                sbMatID.Append(vMat.MaterialID + ",");
            }
            
            // Sends the outbound stock, the comma list of material IDs, the flag "1" and the
            // extent codes; the first result table becomes the storer inventory.
            DataSet dsInvQtyInfo = objBill.ExecEspecialOperate2("GetStorerMatInvInfo", new string[] 
            { FacPUB.SysParam.Company, CurOutStockID, sbMatID.ToString().TrimEnd(','),"1", extentCodes });

            dtStorerInv = dsInvQtyInfo.Tables[0];

            //不需要全区库存
            if (string.IsNullOrWhiteSpace(SubAreaIDs))
            {
                // With no sub-areas given, the pickable sub-areas of FacPUB.SysParam.WmsStockID
                // are used and joined as "'A','B'". If there are none the method returns with the
                // inventory untrimmed and dvStorerInv not set.
                string strsql = @"Select SubAreaID From WMS_bas_subarea where CompanyID = '{0}' and StockID='{1}' and AllowPick = 1 ";
                DataTable dt = FacPUB.Wordbook.ExecutQuery(string.Format(strsql, FacPUB.SysParam.Company, FacPUB.SysParam.WmsStockID));
                if (!FrmWMSPublic.isNull(dt))
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        SubAreaIDs = SubAreaIDs + "'" + dr[0] + "',";
                    }

                    SubAreaIDs = SubAreaIDs.Trim(',');
                }
                else
                {
                    return;
                }

            }
            // The sub-area list is placed as is inside IN (...), so a caller-supplied list must
            // already be quoted the same way, as "'A','B'".
            DataRow[] drs = dtStorerInv.Select(string.Format(" SubAreaID not in ({0})", SubAreaIDs));

            foreach (DataRow dr in drs)
            {
                dtStorerInv.Rows.Remove(dr);
            }
            //剔除无父级储位的商业储位
            DataRow[] drNo = dtStorerInv.Select(" ExtentCode = '4' And IsNull(ParentStorerID,'')='' ");
            foreach (DataRow dr in drNo)
            {
                dtStorerInv.Rows.Remove(dr);
            }
            
            //剔除已经做为拣货储位的其它单据可用库存
            string sqlRemoveStockInv = @"
SELECT DISTINCT a.ExpStorerID
FROM   Wms_PickTaskMaster b
       INNER JOIN Wms_PickTaskPickDetail a
         ON a.CompanyID = b.CompanyID
         AND a.BillNo = b.BillNo
       INNER JOIN Wms_PickTaskPerson c
         ON a.CompanyID = c.CompanyID
         AND a.BillNo = c.BillNo
         AND a.SourceBillNo = c.SourceBillNo
         AND a.SourceBillTypeID = c.SourceBillTypeID
         AND c.TaskType = '2' --拣货
         AND c.TaskStatus < '2' --还没有完成
WHERE  b.CompanyID = '{0}'
AND    b.StockID = '{1}'
AND    b.ProjectType = '2' --一般出
AND    b.PickType = '1' --播种式
AND    b.CheckType In  ('1','2') --整储位拣货
AND    IsNull(a.PickQty, 0) = 0 --还没有拣货
";
            // Every storer returned here is removed from the inventory, so stock already promised
            // to an unfinished pick task is not offered to this one.
            DataTable dt2 = FacPUB.Wordbook.ExecutQuery(string.Format(sqlRemoveStockInv, FacPUB.SysParam.Company, FacPUB.SysParam.WmsStockID));
            foreach (DataRow dr in dt2.Rows)
            {
                string expStorerID = dr["ExpStorerID"].ToString();
                DataRow[] drs2 = dtStorerInv.Select(" StorerID = '" + expStorerID + "'");
                foreach (DataRow dr2 in drs2)
                {
                    dtStorerInv.Rows.Remove(dr2);
                }
            }


            // The view orders the remaining inventory by extent code, then parent storer code,
            // then storer code.
            dvStorerInv = dtStorerInv.DefaultView;
            dvStorerInv.Sort = " ExtentCode,ParentStorerCode,StorerCode"; 
        }

        /// <summary>
        /// 清除计算结果数据
        /// </summary>
        public void ClearCalcResult()
        {
            // Only rows are cleared; the table objects and their columns stay, so anything bound
            // to them stays bound.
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
        /// 计算巷道数据
        /// </summary>
        public void GetPassagewayData()
        {
            // Creates the passageway table on the first call and clears its rows on later calls.
            CreatePassagewayTable();

            // One result per distinct pair of sub-area and passageway among the pick detail rows.
            var itemResult = dtPickDetail.AsEnumerable()
                .GroupBy(item => new { SubAreaID = item["SubAreaID"], PassagewayID = item["PassagewayID"] })
                .Select(x1 => x1.Key);
            
            DataRow dr = null;
            DataRowView drTemp = null;
            foreach (var vRow in itemResult)
            {
                dr = dtPassagewayInfo.NewRow();
                dr["SubAreaID"] = vRow.SubAreaID;
                // When a lookup finds no record, the name columns stay empty and the row is still
                // added.
                drTemp = FacPUB.LookUpData.GetDataRecord(string.Empty, "Wms_Bas_SubArea", "SubAreaID", vRow.SubAreaID.ToString());
                if (drTemp != null)
                    dr["SubAreaName"] = drTemp["SubAreaName"]; 
                dr["PasswayID"] = vRow.PassagewayID;
                // The two IDs are joined with no separator: sub-area "01" and passageway "A3" give
                // "01A3".
                dr["SubAreaIDPasswayID"] = vRow.SubAreaID.ToString() + vRow.PassagewayID.ToString();

                drTemp = FacPUB.LookUpData.GetDataRecord(string.Empty, "Wms_Bas_Passway", "PasswayID", vRow.PassagewayID.ToString());
                if (drTemp != null)
                {
                    dr["PasswayCode"] = drTemp["PasswayCode"];
                    dr["PasswayName"] = drTemp["PasswayName"]; 
                }
                dtPassagewayInfo.Rows.Add(dr);
            }
        }

        /// <summary>
        /// 清除人员任务数据
        /// </summary>
        public void ClearSelectPerson()
        {
            // Clears rows but keeps the tables, so DealWithSelectedPerson does not need to clone a
            // new schema.
            if (dtPickPersonTaskInfo != null)
            {
                dtPickPersonTaskInfo.Clear();
            }

            if (dtOutPersonTaskInfo != null)
            {
                dtOutPersonTaskInfo.Clear();
            }

            if (dtRecheckPersonTaskInfo != null)
            {
                dtRecheckPersonTaskInfo.Clear();
            }
        }

        /// <summary>
        /// 获取人员任务信息数据
        /// </summary>
        /// <param name="dteProject"></param>
        /// <param name="taskType"></param>
        public void GetPersonTaskInfo(DateTime dteProject, int taskType, string stockIDS)
        {
            DataSet ds = null;
            // The task counts cover the whole calendar month of dteProject: any day in a 30-day
            // month gives day 1 as the first day and day 30 as the last.
            DateTime dteFirstDay = new DateTime(dteProject.Year, dteProject.Month, 1);
            DateTime dteLastDay = dteFirstDay.AddMonths(1).AddDays(-1);

            ds = objBill.ExecEspecialOperate2("GetPersonTaskInfo", 
                new string[] { 
                    FacPUB.SysParam.Company,
                    stockIDS, 
                    dteFirstDay.ToString("yyyy-MM-dd"), 
                    dteLastDay.ToString("yyyy-MM-dd"), 
                    taskType.ToString() });

            // Task type 2 feeds the pickers, 3 the shippers and 5 the recheckers; any other value
            // fetches data but stores nothing.
            if (taskType == 2)
            {
                DealWithSelectedPerson(ref dtPickPersonTaskInfo, ds.Tables[0]);
            }
            else if (taskType == 3)
            {
                DealWithSelectedPerson(ref dtOutPersonTaskInfo, ds.Tables[0]);
            }
            else if (taskType == 5)
            {
                DealWithSelectedPerson(ref dtRecheckPersonTaskInfo, ds.Tables[0]);
            }

        }

        /// <summary>
        /// 处理已经选中的人员
        /// </summary>
        /// <param name="sourcePersonTable"></param>
        /// <param name="dtPerson"></param>
        private void DealWithSelectedPerson(ref DataTable sourcePersonTable, DataTable dtPerson)
        {
            // The table is passed by ref because on the first call it is null and becomes a schema
            // clone of the fetched table.
            if (sourcePersonTable == null)
            {
                sourcePersonTable = dtPerson.Clone(); 
            }

            DataRow[] drFilters = null;
            // Rows not marked IsSelect = 1 are dropped, so only the user's current selection
            // survives a reload.
            drFilters = sourcePersonTable.Select(" Isnull(IsSelect,0) = 0 ");
            foreach (DataRow drt in drFilters)
            {
                sourcePersonTable.Rows.Remove(drt);
            }


            // Fetched rows for persons already kept are removed, so the kept rows, with their
            // IsSelect = 1, are not duplicated. Kept P1 plus fetched P1 and P2 give the old P1 row
            // and the fresh P2 row.
            foreach (DataRow dr in sourcePersonTable.Rows)
            {
                drFilters = dtPerson.Select(" PersonnelID = '" + dr["PersonnelID"].ToString().Trim() + "'");

                foreach (DataRow drt in drFilters)
                {
                    dtPerson.Rows.Remove(drt);
                }
            }

            // Merge appends the remaining fetched rows; AcceptChanges then leaves every row
            // unchanged.
            sourcePersonTable.Merge(dtPerson);
            sourcePersonTable.AcceptChanges();
        }
        
        /// <summary>
        /// 获取来源单据从出库单数据
        /// </summary> 
        public void GetSourceBillData()
        {
            // Creates the source-bill table on the first call and clears its rows later, so
            // earlier rechecker choices are lost on each call.
            CreateSourceBillTable();
            IEnumerable<DataRow> query = null;
            query = dtOut_BillList.Select(" IsSelect = 1 ");

            DataRow dr = null;
            foreach (DataRow vRow in query)
            {
                dr = dtSourceBillInfo.NewRow();
                // Each row starts unselected and with no rechecker; SetSourceBillRecheckerBatch
                // fills RecheckID for the rows the user marks.
                dr["IsSelect"] = 0;
                dr["BillTypeID"] = vRow["BillTypeID"];
                if (vRow["BillTypeID"].ToString().ToUpper().Equals("INV_MOVREQ"))
                {
                    dr["ExchangeObject"] = FacPUB.LookUpData.GetDataRecord(string.Empty, "Stock", "StockID", vRow["InStockID"].ToString())["StockName"];
                }
                else if (vRow["BillTypeID"].ToString().ToUpper().Equals("INV_QTCKREQ"))
                {
                    dr["ExchangeObject"] = vRow["ExchangeObject"];
                }
                else
                {
                    dr["ExchangeObject"] = FacPUB.LookUpData.GetDataRecord(string.Empty, "CustomerAndVendor", "VendCustID", vRow["VendCustID"].ToString())["ShortName"];
                }
                dr["BillNo"] = vRow["BillNo"];
                dr["RecheckID"] = string.Empty;
                dr["Qty"] = vRow["Qty"];
                dtSourceBillInfo.Rows.Add(dr);
            }
        }

        /// <summary>
        /// 绑定复核人
        /// </summary>
        /// <param name="recheckerID"></param>
        public void BindingRechecker(string recheckerID)
        {
            // Makes the rechecker list single-select: every mark is cleared first, then only the
            // first row whose PersonnelID matches is marked. An unknown ID leaves no row marked.
            if (dtRecheckPersonTaskInfo != null)
            {
                DataRow[] drFilters = null;
                drFilters = dtRecheckPersonTaskInfo.Select(" IsSelect = 1 ");
                foreach (DataRow dr in drFilters)
                {
                    dr["IsSelect"] = 0;
                    dr.EndEdit();
                }

                drFilters = dtRecheckPersonTaskInfo.Select(" PersonnelID = '" + recheckerID + "' ");
                if (drFilters.Length != 0)
                {
                    drFilters[0]["IsSelect"] = 1;
                    drFilters[0].EndEdit();
                }

                // AcceptChanges leaves every rechecker row unchanged after the edits.
                dtRecheckPersonTaskInfo.AcceptChanges();
            }
        }

        /// <summary>
        /// 设置来源单据复核人
        /// </summary>
        /// <param name="recheckerID">复核人ID</param>
        public void SetSourceBillRecheckerBatch(object recheckerID)
        {
            // Only source bills marked IsSelect = 1 get the rechecker; AddRecheckJobPerson later
            // reads RecheckID from every row.
            DataRow[] drFilters = dtSourceBillInfo.Select(" IsSelect = 1 ");
            foreach (DataRow dr in drFilters)
            {
                dr["RecheckID"] = recheckerID;
                dr.EndEdit();
            }

        }

        /// <summary>
        /// 创建拣货任务
        /// </summary>
        public void CreatePreview()
        {
            // A six-character stamp of two-digit year, month and day from the server date, passed
            // with the stock code to "GetBillNo".
            string yearMonth = FacPUB.SysParam.StaticServerDate.Year.ToString().Substring(2, 2) + FacPUB.SysParam.StaticServerDate.Month.ToString("00") + FacPUB.SysParam.StaticServerDate.Day.ToString("00");
            // The real bill number replaces the temporary GUID; every row built below carries it.
            this.BillNo = objBill.ExecEspecialOperate("GetBillNo", new string[] { FacPUB.SysParam.Company, CurOutStockCode, yearMonth });

            // The person table needs dtPickDetail, dtOutPersonTaskInfo and dtSourceBillInfo, and
            // the master and source-bill rows need the new BillNo, so CalculateTaskProject and
            // GetSourceBillData must have run first.
            CreatePersonInfo();
            CreateMasterTable();
            AddMasterInfoRow();
            AddSourceBillList();
        }

        /// <summary>
        /// 提交单据数据
        /// </summary>
        public string PostBillData()
        {
            // Returns the result of the "PostBillData" operation, where "0" means saved, or a
            // message text when a source bill already belongs to another task.
            string ret = "0";
            string pickBillNo = string.Empty; 
            string sqlBillNo=string.Empty;

            // Each source bill is looked up in Wms_PickTaskContainBillList; the first one found
            // makes the method return a message with both bill numbers and send nothing.
            foreach (DataRow dr in dtSourceBillList.Rows)
            {
                string sourceBillNo = string.Concat(dr["SourceBillNo"]);
                string sourceBillTypeID = string.Concat(dr["SourceBillTypeID"]);
                string strSource = "Select BillNo from Wms_PickTaskContainBillList where CompanyID='{0}' and SourceBillNo='{1}' and SourceBillTypeID='{2}'";
                DataTable dtSource = FacPUB.Wordbook.ExecutQuery(string.Format(strSource, FacPUB.SysParam.Company, sourceBillNo.Replace("'", "''"), sourceBillTypeID.Replace("'", "''")));
                if (dtSource != null & dtSource.Rows.Count > 0)
                {
                    string billNo = string.Concat(dtSource.Rows[0][0]);
                    string msg = string.Format(FrmWMS_GetRes.GetInfo("Pro_SourceBillIsUsed"), sourceBillNo, billNo);
                    return msg;
                }
               
            }
                


            string[] sqlresult = null;
            //拣货主表
            dtMasterInfo.Rows[0]["Remark"] = MasterRemark;
            dtMasterInfo.Rows[0]["CheckType"] = CheckType;
            List<string> lstSql = FuncLib.GetAllRowSaveSql("Wms_PickTaskMaster", dtMasterInfo);

            List<string> lstTmpSql = null;
            //拣货明细
            sqlresult = new string[] { "RecType", "IsSelect", "OutQty", "SubAreaID", "PassagewayID" };
            // These working columns are flagged with a ReadOnly extended property before the
            // insert statements for the detail rows are built.
            SetColumnReadOnlyProperty(dtPickDetail, sqlresult);
            DataTable dt = dtPickDetail.Copy();
            lstTmpSql = FuncLib.GetAllRowSaveSql("Wms_PickTaskPickDetail", dt);
            lstSql.AddRange(lstTmpSql);
            //强制赋值
            if (dtPickDetail.Rows.Count > 0)
            {
                // The detail rows still carry the temporary GUID number from CalculateTaskProject.
                // This UPDATE follows their inserts in the batch and renames them to the real bill
                // number.
                pickBillNo = dtPickDetail.Rows[0]["BillNo"].ToString();
                sqlBillNo = " Update A Set BillNo = '{0}' From Wms_PickTaskPickDetail As A Where CompanyID = '{1}' And BillNo = '{2}' ";
                lstSql.Add(string.Format(sqlBillNo, EscapeSqlLiteral(this.BillNo), EscapeSqlLiteral(FacPUB.SysParam.Company), EscapeSqlLiteral(pickBillNo)));
            }
            // Fills ExpStorerCode from the storer master; it must follow the rename above, because
            // it selects rows by the real bill number.
            sqlBillNo = " Update A Set A.ExpStorerCode = B.StorerCode\r\nFrom Wms_PickTaskPickDetail As A\r\nInner Join Wms_Bas_Storer As B On A.CompanyID = B.CompanyID And A.ExpStorerID = B.StorerID Where A.CompanyID = '{0}' And A.BillNo = '{1}' ";
            lstSql.Add(string.Format(sqlBillNo, EscapeSqlLiteral(FacPUB.SysParam.Company), EscapeSqlLiteral(this.BillNo)));

            //人员任务
            sqlresult = new string[] { "PersonnelCode", "PersonnelName" };
            SetColumnReadOnlyProperty(dtPersonInfo, sqlresult);
            // The person name and code columns are flagged the same way before the statements for
            // Wms_PickTaskPerson are built.
            lstTmpSql = FuncLib.GetAllRowSaveSql("Wms_PickTaskPerson", dtPersonInfo);
            lstSql.AddRange(lstTmpSql);

            //来源单据列表
            lstTmpSql = FuncLib.GetAllRowSaveSql("Wms_PickTaskContainBillList", dtSourceBillList);
            lstSql.AddRange(lstTmpSql);

            //更新出库单上的Wms状态为拣货中
            //出库单 wmsStatus = 2
            lstSql.Add(GetUpdateLocalWmsStatus("SD_Sal_ShipMaster", FacPUB.SysParam.Company, this.BillNo));
            //订单撤回 wmsStatus = 2
            lstSql.Add(GetUpdateLocalWmsStatus("SD_Pur_RejectMaster", FacPUB.SysParam.Company, this.BillNo));
            //调拨出库 wmsStatus = 2
            lstSql.Add(GetUpdateLocalWmsStatus("SD_Inv_MoveReqMaster", FacPUB.SysParam.Company, this.BillNo));
            //其他出库 wmsStatus = 2
            lstSql.Add(GetUpdateLocalWmsStatus("SD_Inv_QTOutReqMaster", FacPUB.SysParam.Company, this.BillNo));
            //退供应商退料通知单 wmsStatus = 2
            lstSql.Add(GetUpdateLocalWmsStatus("PM_WW_TransRejectNoticeMaster", FacPUB.SysParam.Company, this.BillNo));

            // Writes the per-storer pick log only when the saved master row has CheckType '4' or
            // '5', summing Qty and PickQty per storer, person, material, size and barcode.
            string str= @"
if exists (Select Top 1 1 From Wms_pickTaskMaster where CompanyID = '{0}' and BillNo = '{1}' and CheckType in ('4','5'))
BEGIN
    Insert into Wms_PickDetailLog (CompanyID, StockID, PickStorerID, PersonnelID, WaveBillNo, MaterialID, SizeID, BarCode, Qty, PickQty)
    Select a.CompanyID, c.StockID, a.ExpStorerID, a.PersonnelID, a.BillNo, a.MaterialID, a.SizeID, b.Barcode, Sum(a.Qty) Qty, Sum(a.PickQty) PickQty from Wms_pickTaskPickDetail a
    INNER JOIN Wms_pickTaskMaster c  on a.CompanyID = c.CompanyID and a.BillNo = c.BillNo    
    INNER JOIN SD_Mat_MaterialSize b on a.MaterialID = b.MaterialID and a.SizeID = b.SizeID
    where a.CompanyID = '{0}' and a.BillNo = '{1}'
    Group by a.CompanyID, c.StockID, a.ExpStorerID, a.PersonnelID, a.BillNo, a.MaterialID, a.SizeID, b.Barcode
END";
            lstSql.Add(string.Format(str, EscapeSqlLiteral(FacPUB.SysParam.Company), EscapeSqlLiteral(this.BillNo)));
            
            //提交单据
            ret = objBill.ExecEspecialOperate("PostBillData", lstSql.ToArray());

            if (ret == "0")
            {
                // After a successful save the "Send_CreateOutStorer" operation is called with the
                // bill number, and its result is not checked.
                string info = FrmWMS.MaterialScan.WMS_ScanParam.LgcScanPublic.ExecEspecialOperate(
                      "Send_CreateOutStorer", new string[] { FacPUB.SysParam.Company, BillNo });
                // The source-bill WMS status sync runs on a BackgroundWorker, and its completion
                // handler marks the link rows as synced.
                BackgroundWorker _bgProjectMonitor = new BackgroundWorker();
                _bgProjectMonitor.DoWork += new DoWorkEventHandler(bgWorker_DoWork);
                _bgProjectMonitor.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorker_RunWorkerCompleted);
                _bgProjectMonitor.RunWorkerAsync();
                //睡眠进程
                System.Threading.Thread.CurrentThread.Join(5); 
            }

            return ret;
        }

        /// <summary>
        /// 获取更新出库单据状态的sql语句
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="companyID">公司代码</param>
        /// <param name="billNo">作业单号</param>
        /// <returns>更新出库单据状态的sql语句</returns>
        private string GetUpdateLocalWmsStatus(string tableName, string companyID, string billNo)
        {
            // tableName is placed in the SQL as is; only the fixed table names passed in
            // PostBillData reach it.
            string updateLocalWmsStatus = @"Update A Set A.WmsStatus = '2'
            From {0} As A
            Inner Join Wms_PickTaskContainBillList As B On A.CompanyID = B.CompanyID And A.BillNo = B.SourceBillNo
            Where A.CompanyID = '{1}' And B.BillNo = '{2}'";
            return string.Format(updateLocalWmsStatus, tableName, EscapeSqlLiteral(companyID), EscapeSqlLiteral(billNo));
        }

        /// <summary>
        /// 转义SQL字符串常量中的单引号
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            // Doubles each single quote for use inside a quoted SQL literal: "A'B" becomes "A''B".
            // Null passes through unchanged.
            return value == null ? null : value.Replace("'", "''");
        }
        /// <summary>
        /// 增加来源单据列表
        /// </summary>
        private void AddSourceBillList()
        {
            // Creates the source-bill link table on the first call and clears its rows later, so a
            // second preview does not keep the first one's rows.
            CreateSourceBillList();
            DataRow dr = null;
            DataRow[] drfilters = dtOut_BillList.Select(" IsSelect = 1 ");
            foreach (DataRow vRow in drfilters)
            {
                dr = dtSourceBillList.NewRow();
                dr["CompanyID"] = FacPUB.SysParam.Company;
                dr["BillNo"] = this.BillNo;
                // The sequence is the row's 1-based position padded to four digits: the third row
                // gets "0003".
                dr["Sequence"] = (dtSourceBillList.Rows.Count + 1).ToString("0000");
                dr["SourceBillTypeID"] = vRow["BillTypeID"];
                dr["SourceBillNo"] = vRow["BillNo"];
                if (vRow["BillTypeID"].ToString().ToUpper().Equals("INV_MOVREQ"))
                {
                    dr["ObjectValue"] = vRow["InStockID"];
                    // A transfer's target is the destination stock: its ID, name and code go into
                    // ObjectValue, ExchangeObject and ObjectCode.
                    dr["ExchangeObject"] = FacPUB.LookUpData.GetDataRecord(string.Empty, "Stock", "StockID", vRow["InStockID"].ToString())["StockName"];
                    dr["ObjectCode"] = FacPUB.LookUpData.GetDataRecord(string.Empty, "Stock", "StockID", vRow["InStockID"].ToString())["StockCode"];

                }
                else if (vRow["BillTypeID"].ToString().ToUpper().Equals("INV_QTCKREQ"))
                {
                    // Other-outbound requests take ObjectValue, name and code straight from the
                    // bill row; every other type takes the name and code from the customer or
                    // vendor record.
                    dr["ObjectValue"] = vRow["VendCustID"];
                    dr["ExchangeObject"] = vRow["ExchangeObject"];
                    dr["ObjectCode"] = vRow["ObjectCode"];
                }
                else
                {
                    dr["ObjectValue"] = vRow["VendCustID"];
                    dr["ExchangeObject"] = FacPUB.LookUpData.GetDataRecord(string.Empty, "CustomerAndVendor", "VendCustID", vRow["VendCustID"].ToString())["ShortName"];
                    dr["ObjectCode"] = FacPUB.LookUpData.GetDataRecord(string.Empty, "CustomerAndVendor", "VendCustID", vRow["VendCustID"].ToString())["VendCustCode"];
                }
                dr["Direction"] = 1;
                // SyncStatus starts at 0 and becomes 1 only after the background sync reports "0".
                dr["SyncStatus"] = 0;
                dr["ManualBillNo"] = vRow["ManualBillNo"];
                dtSourceBillList.Rows.Add(dr);
            }
        }
        #region 同步源单据WMS状态(BackGroudWorker)

        /// <summary>
        /// 线程执行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
         private void bgWorker_DoWork(object sender, DoWorkEventArgs e)
         {

             // Every exception is turned into a result code, so the completion handler always
             // receives a string instead of an error.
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

         /// <summary>
         /// 线程执行完成后执行UI更新
         /// </summary>
         /// <param name="sender"></param>
         /// <param name="e"></param>
         private void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
         {
             // Only a "0" result from the "SyncBillWmsStatus" operation marks the link rows as
             // synced.
             if (e.Result.ToString().Trim() == "0")
             {

                 if (dtSourceBillList != null)
                 {
                     // AcceptChanges first turns the inserted rows into unchanged rows, so setting
                     // SyncStatus below leaves each of them in the Modified state.
                     dtSourceBillList.AcceptChanges();

                     foreach (DataRow dr in dtSourceBillList.Rows)
                     {
                         dr["SyncStatus"] = 1;
                         dr.EndEdit();
                     }

                     // CompanyID, BillNo and Sequence are flagged PrimaryKey, and ObjectValue and
                     // ExchangeObject ReadOnly, through extended properties before the update
                     // statements are built. The Contains checks keep a repeated run from adding a
                     // key that already exists, which would throw.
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

                     List<string> lstSql = FuncLib.GetAllRowUpdateSql("Wms_PickTaskContainBillList", dtSourceBillList);
                     // Any exception from this update is caught and discarded; the rows in memory
                     // still show SyncStatus 1.
                     try
                     {
                         objBill.ExecEspecialOperate("PostBillData", lstSql.ToArray());
                     }
                     catch
                     { 
                         
                     }
                 }
             }
         }

        /// <summary>
        /// 利用线程做同步调用WMS webservice
        /// </summary>
        private string SyncSourceBillWmsStatus()
        {
            // Works on a copy so the renamed and removed columns do not affect dtSourceBillList,
            // which is still needed for the update after the sync.
            DataTable dtNewSouceBillList = dtSourceBillList.Copy();
            dtNewSouceBillList.Columns["SyncStatus"].ColumnName = "WmsStatus";

            string[] colName = new string[] { "CompanyID", "Sequence", "SourceBillTypeID", "SourceBillNo", "WmsStatus" };
            List<string> lstCols = new List<string>();
            // Column names are gathered first because removing columns while enumerating the
            // Columns collection would throw.
            foreach (DataColumn col in dtNewSouceBillList.Columns)
            {
                lstCols.Add(col.ColumnName);
            }
            foreach (string colTemp in lstCols)
            {
                if (!colName.Contains(colTemp))
                {
                    dtNewSouceBillList.Columns.Remove(colTemp);
                }
            }

            // Every row of the copy sends WmsStatus -1 in place of the SyncStatus value it had.
            foreach (DataRow dr in dtNewSouceBillList.Rows)
            {
                dr["WmsStatus"] = -1;
                dr.EndEdit();
            }

            DataSet ds = new DataSet();
            ds.Tables.Add(dtNewSouceBillList);

            StringBuilder sbSql = new StringBuilder();
            // The rows become insert statements into the temporary table #BillListTable, joined
            // with spaces into one text sent with the company and the system language.
            List<string> lstSql = FuncLib.GetAllRowSaveSql("#BillListTable", dtNewSouceBillList);
            foreach (string str in lstSql)
            {
                sbSql.Append(str);
                sbSql.Append(" ");
            }
            string[] keyValue = new string[] { FacPUB.SysParam.Company, FacPUB.SysParam.SystemLanguage, sbSql.ToString().Trim() };

            return objBill.ExecEspecialOperate("SyncBillWmsStatus", keyValue);
        }
        #endregion

        /// <summary>
        /// 设置表readonly属性
        /// </summary>
        /// <param name="dtTable"></param>
        /// <param name="columnName"></param>
        private void SetColumnReadOnlyProperty(DataTable dtTable, string[] columns)
        {
            // Missing columns are skipped and a column already flagged is left alone, because
            // adding an existing key to ExtendedProperties throws, and PostBillData may run more
            // than once on the same tables.
            foreach (string column in columns)
            {
                if (dtTable.Columns.Contains(column) && !dtTable.Columns[column].ExtendedProperties.ContainsKey("ReadOnly"))
                {
                    dtTable.Columns[column].ExtendedProperties.Add("ReadOnly", true);
                }
            }
        }
        /// <summary>
        /// 创建人员信息
        /// </summary>
        private void CreatePersonInfo()
        {
            // Rows are added in this order, so the pick rows (type 2) get the lowest sequences,
            // then the ship rows (type 3), then the recheck rows (type 5). AddPickJobPerson must
            // run before AddRecheckJobPerson because it sets the default rechecker.
            CreatePersonInfoTable();

            AddPickJobPerson();
            AddPersonInfoTable(dtOutPersonTaskInfo);
            AddRecheckJobPerson();
        }

        private void AddPickJobPerson()
        {
            IEnumerable<DataRow> query = null;
            query = dtPickDetail.AsEnumerable();
            // One type-2 task per distinct person, source bill and bill type among the pick detail
            // rows.
            var personGroups = query.
                    GroupBy(item => new
                        {
                        PersonnelID = item["PersonnelID"],
                        SourceBillNo = item["SourceBillNo"],
                        SourceBillTypeID = item["SourceBillTypeID"]}).
                    Select(x1 => x1.Key);
            // FirstOrDefault gives null when there are no detail rows, and _recheckid then keeps
            // its previous value.
            var firstGroup = personGroups.FirstOrDefault();
            if (firstGroup != null)
            {
                _recheckid = firstGroup.PersonnelID.ToString();
            }
            DataRowView drTemp = null;
            foreach (var vRow in personGroups)
            {
                drTemp = FacPUB.LookUpData.GetDataRecord(string.Empty, "Personnel", "PersonnelID", vRow.PersonnelID.ToString());
                AddPersonInfoRow(this.BillNo, "2", vRow.PersonnelID, drTemp["PersonnelCode"], drTemp["PersonnelName"], vRow.SourceBillNo, vRow.SourceBillTypeID);
            }
        }

        private void AddRecheckJobPerson()
        {
            DataRowView drTemp = null;
            string recheckId = "";
            // One type-5 task per source-bill row; a blank RecheckID falls back to the first
            // picker, and the bill's Qty becomes the task's OutQty.
            foreach (DataRow dr in dtSourceBillInfo.Rows)
            {
                if (dr["RecheckID"].ToString().IsNullOrEmpty())
                {
                    recheckId = _recheckid; 
                }
                else
                {
                    recheckId = dr["RecheckID"].ToString();
                }
                drTemp = FacPUB.LookUpData.GetDataRecord(string.Empty, "Personnel", "PersonnelID", recheckId);
                AddPersonInfoRow(this.BillNo, "5", recheckId, drTemp["PersonnelCode"], drTemp["PersonnelName"], dr["BillNo"], dr["BillTypeID"], dr["Qty"]);
            }
        }

        private void AddPersonInfoTable(DataTable dtTaskInfo)
        {
            // A null table, or one with no row marked IsSelect = 1, adds no type-3 tasks.
            if (dtTaskInfo != null)
            {
                DataRow[] drSelect = dtTaskInfo.Select(" IsSelect = 1 ");
                if (drSelect.Length == 0)
                {
                    return;
                }

                DataView dvTaskInfo = dtTaskInfo.DefaultView;
                // The filter is set on the table's DefaultView and stays there after the method
                // returns.
                dvTaskInfo.RowFilter = " IsSelect = 1";

                IEnumerable<DataRow> query = null;
                query = dvTaskInfo.ToTable().AsEnumerable();
                // One type-3 task per distinct selected person, with no source bill.
                var personGroups = query.
                        GroupBy(item => new
                            { PersonnelID = item["PersonnelID"] }).
                        Select(x1 => x1.Key);

                DataRowView drTemp = null;
                foreach (var vRow in personGroups)
                {
                    drTemp = FacPUB.LookUpData.GetDataRecord(string.Empty, "Personnel", "PersonnelID", vRow.PersonnelID.ToString());
                    AddPersonInfoRow(this.BillNo, "3", vRow.PersonnelID, drTemp["PersonnelCode"], drTemp["PersonnelName"]);
                }
            }
        }

        private void AddPersonInfoRow(string billNo, string taskType, object personnelID,
            object personnelCode, object personnelName, object sourcebillNo = null, object sourceBillTypeID = null,object recheckQty=null)
        {
            DataRow dr = null;
            dr = dtPersonInfo.NewRow();
            dr["CompanyID"] = FacPUB.SysParam.Company;
            dr["BillNo"] = billNo;
            // The sequence is the row's 1-based position padded to four digits, so it runs on
            // across all task types in the order the rows are added.
            dr["Sequence"] = (dtPersonInfo.Rows.Count + 1).ToString("0000");
            dr["TaskType"] = taskType;
            dr["PersonnelID"] = personnelID;
            dr["PersonnelCode"] = personnelCode;
            dr["PersonnelName"] = personnelName;
            dr["InQty"] = 0;
            
            // Only recheck rows pass a quantity; a null or blank value stores 0, so pick and ship
            // tasks start with OutQty 0.
            dr["OutQty"] = (recheckQty == null || recheckQty.ToString().Trim() == string.Empty) ? 0 : recheckQty;
            dr["SourceBillNo"] = sourcebillNo;
            dr["SourceBillTypeID"] = sourceBillTypeID;
            dr["TaskStatus"] = 0;
            dr["SyncStatus"] = 0;
            dtPersonInfo.Rows.Add(dr);
        }

        /// <summary>
        /// The check type is stored as 0 here and replaced with CheckType in PostBillData;
        /// ProjectType is 2, and pick type, box type and sowing rule come from earlier steps.
        /// </summary>
        private void AddMasterInfoRow()
        {
            DataRow dr = null;

            dr = dtMasterInfo.NewRow();
            dr["CompanyID"] = FacPUB.SysParam.Company;
            dr["BillNo"] = BillNo;
            dr["BillTypeID"] = string.Empty;
            dr["BillStatus"] = 0;
            dr["BillDate"] = FacPUB.SysParam.StaticServerDate; 
            dr["Operator"] = FacPUB.SysParam.UserID;
            dr["StockID"] = CurOutStockID;
            dr["ProjectType"] = 2;
            dr["ProjectDate"] = this.curProjectDate;
            dr["PickType"] = CurPickType;
            dr["Classify"] = 0;
            dr["ModifyDTM"] = FacPUB.SysParam.LongServerDate;
            dr["CreateBoxType"] = CurOutType;
            dr["CheckType"] = 0;
            dr["SowingType"] = CurSowingRule;
            dr["ProjectStatus"] = 0;
            dr["Remark"] = "";


            dtMasterInfo.Rows.Add(dr);
        }

        /// <summary>
        /// 填充出库单明细数据
        /// </summary>
        private void FillOutDetailSowingNo()
        {
            // Rule 0 matches pick detail and bill summary rows by source bill type and bill number
            // against the sowing row's ObjectValue.
            DataRow[] drFilters = null;
            if (CurSowingRule == 0)
            {
                foreach (DataRow dr in dtSowingNo.Rows)
                {
                    drFilters = dtPickDetail.Select(" SourceBillTypeID = '" + dr["BillTypeID"].ToString()
                                             + "' And SourceBillNo = '" + dr["ObjectValue"].ToString() + "'");

                    foreach (DataRow drc in drFilters)
                    {
                        drc["SowingStorerID"] = dr["SowingStorerID"];
                    }

                    drFilters = dtOutBillSize.Select(" SourceBillTypeID = '" + dr["BillTypeID"].ToString()
                                             + "' And SourceBillNo = '" + dr["ObjectValue"].ToString() + "'");

                    foreach (DataRow drc in drFilters)
                    {
                        drc["SowingStorerID"] = dr["SowingStorerID"];
                    }
                }
            }
            else if (CurSowingRule == 1)
            {
                // Rule 1 matches the same rows by source bill type and VendCustID against the
                // sowing row's ObjectValue, so every bill of one target gets that target's sowing
                // storer.
                foreach (DataRow dr in dtSowingNo.Rows)
                {
                    drFilters = dtPickDetail.Select(" SourceBillTypeID = '" + dr["BillTypeID"].ToString()
                                             + "' And VendCustID = '" + dr["ObjectValue"].ToString() + "'");

                    foreach (DataRow drc in drFilters)
                    {
                        drc["SowingStorerID"] = dr["SowingStorerID"];
                    }

                    drFilters = dtOutBillSize.Select(" SourceBillTypeID = '" + dr["BillTypeID"].ToString()
                                             + "' And VendCustID = '" + dr["ObjectValue"].ToString() + "'");

                    foreach (DataRow drc in drFilters)
                    {
                        drc["SowingStorerID"] = dr["SowingStorerID"];
                    }
                }
            }
        }
        #region Create Table Schema
        /// <summary>
        /// Like the other schema builders, the table is created once and later only emptied, so its
        /// columns and any bindings stay the same.
        /// </summary>
        private void CreatePersonInfoTable()
        {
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

            else
            {
                dtPersonInfo.Clear();
            }
        }

        /// <summary>
        /// 创建拣货任务表构架
        /// </summary>
        public void CreatePickTaskTable()
        {
            // Builds an empty pick detail table when none exists yet; CalculateTaskProject
            // replaces dtPickDetail with the server's table whatever this creates.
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
                FuncLib.CreateColumn(dtPickDetail, "ParentStorerCode", DbType.String);
                FuncLib.CreateColumn(dtPickDetail, "SubAreaID", DbType.String);
            }
            else
            {
                dtPickDetail.Clear();
            }
        }

        /// <summary>
        /// The sowing table columns match what CreateSowingNo fills and what CalculateTaskProject
        /// and PresetSowingStorer read.
        /// </summary>
        private void CreateSowingNoTable()
        {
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
            else
            {
                dtSowingNo.Clear();
            }
        }

        /// <summary>
        /// Qty is Int32 here, so a bill quantity with a fractional part does not fit this column.
        /// </summary>
        private void CreateSourceBillTable()
        {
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
            else
            {
                dtSourceBillInfo.Clear();
            }
        }

        /// <summary>
        /// PasswayID and the combined SubAreaIDPasswayID key are what GetPassagewayData writes for
        /// each pair.
        /// </summary>
        private void CreatePassagewayTable()
        {
            if (dtPassagewayInfo == null)
            {
                dtPassagewayInfo = new DataTable();
                FuncLib.CreateColumn(dtPassagewayInfo, "SubAreaID", DbType.String);
                FuncLib.CreateColumn(dtPassagewayInfo, "SubAreaName", DbType.String);
                FuncLib.CreateColumn(dtPassagewayInfo, "PasswayID", DbType.String);
                FuncLib.CreateColumn(dtPassagewayInfo, "SubAreaIDPasswayID", DbType.String);
                FuncLib.CreateColumn(dtPassagewayInfo, "PasswayCode", DbType.String);
                FuncLib.CreateColumn(dtPassagewayInfo, "PasswayName", DbType.String);
            }
            else
            {
                dtPassagewayInfo.Clear();
            }
        }

        /// <summary>
        /// The columns mirror the fields AddMasterInfoRow sets and that the master insert in
        /// PostBillData is built from.
        /// </summary>
        private void CreateMasterTable()
        {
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
                FuncLib.CreateColumn(dtMasterInfo, "Classify", DbType.String);
                FuncLib.CreateColumn(dtMasterInfo, "ModifyDTM", DbType.DateTime);
                FuncLib.CreateColumn(dtMasterInfo, "CreateBoxType", DbType.String);
                FuncLib.CreateColumn(dtMasterInfo, "CheckType", DbType.String);
                FuncLib.CreateColumn(dtMasterInfo, "SowingType", DbType.String);
                FuncLib.CreateColumn(dtMasterInfo, "ProjectStatus", DbType.Int32);
                FuncLib.CreateColumn(dtMasterInfo, "Remark", DbType.String);
            }
            else
            {
                dtMasterInfo.Clear();
            }
        }

        /// <summary>
        /// The columns are the Wms_PickTaskContainBillList fields written per source bill, plus
        /// SyncStatus, which the background sync later updates.
        /// </summary>
        private void CreateSourceBillList()
        {
            if (dtSourceBillList == null)
            {
                dtSourceBillList = new DataTable();
                FuncLib.CreateColumn(dtSourceBillList, "CompanyID", DbType.String);
                FuncLib.CreateColumn(dtSourceBillList, "BillNo", DbType.String);
                FuncLib.CreateColumn(dtSourceBillList, "Sequence", DbType.String);
                FuncLib.CreateColumn(dtSourceBillList, "SourceBillTypeID", DbType.String);
                FuncLib.CreateColumn(dtSourceBillList, "SourceBillNo", DbType.String);
                FuncLib.CreateColumn(dtSourceBillList, "ObjectValue", DbType.String);
                FuncLib.CreateColumn(dtSourceBillList, "ObjectCode", DbType.String);
                FuncLib.CreateColumn(dtSourceBillList, "ExchangeObject", DbType.String);
                FuncLib.CreateColumn(dtSourceBillList, "Direction", DbType.Int32);
                FuncLib.CreateColumn(dtSourceBillList, "SyncStatus", DbType.Int32);
                FuncLib.CreateColumn(dtSourceBillList, "ManualBillNo", DbType.String);
            }
            else
            {
                dtSourceBillList.Clear();
            }
        }
        /// <summary>
        /// 构建任务明细数据来源表
        /// </summary>
        /// <returns></returns>
        public DataTable GetTaskInfoExplorerTable()
        {
            // Returns a new table on every call, one row per selected bill, for display only; it
            // is not kept in any field.
            DataTable dtTaskInfo = new DataTable();
            FuncLib.CreateColumn(dtTaskInfo, "BillNo", DbType.String);
            FuncLib.CreateColumn(dtTaskInfo, "BillTypeID", DbType.String);
            FuncLib.CreateColumn(dtTaskInfo, "ManualBillNo", DbType.String);
            FuncLib.CreateColumn(dtTaskInfo, "ExchangeObject", DbType.String);
            FuncLib.CreateColumn(dtTaskInfo, "Qty", DbType.Int32);

            DataRow dr = null;
            DataRow[] drFilters = dtOut_BillList.Select(" IsSelect = 1 ");
            foreach (DataRow drRow in drFilters)
            {
                dr = dtTaskInfo.NewRow();
                dr["BillNo"] = drRow["BillNo"];
                
                dr["BillTypeID"] = drRow["BillTypeID"];
                dr["ManualBillNo"] = drRow["ManualBillNo"];
                if (drRow["BillTypeID"].ToString().ToUpper().Equals("INV_MOVREQ"))
                {
                    // Here transfers take the name from StockID, not InStockID as in the other
                    // builders.
                    dr["ExchangeObject"] = FacPUB.LookUpData.GetDataRecord(string.Empty, "Stock", "StockID", drRow["StockID"].ToString())["StockName"];
                }
                else
                {
                    dr["ExchangeObject"] = FacPUB.LookUpData.GetDataRecord(string.Empty, "CustomerAndVendor", "VendCustID", drRow["VendCustID"].ToString())["ShortName"];
                }
                // Quantities are stored negated, so a bill quantity of 12 shows as -12.
                dr["Qty"] = -1 *  Convert.ToDecimal(drRow["Qty"]);
                dtTaskInfo.Rows.Add(dr);
            }

            return dtTaskInfo;
        }
        #endregion
        #endregion
    }
}
