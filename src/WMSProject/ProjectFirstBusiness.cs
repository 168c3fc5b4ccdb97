/*
 * Builds a warehouse task from chosen source bills, from loading candidate bills through shelf
 * allocation to saving the finished task. GetPur_BillTable loads the candidate bills for one stock
 * and drops those already linked to a task, and GetPurBillSizeTable sends the rows marked IsSelect
 * to the server for detail and summary tables. CalculateTaskProject then has the server allocate
 * shelf places, and CreatePreview swaps the provisional GUID BillNo for a server-issued number and
 * builds the header, staff and source-bill tables. PostBillData saves everything in one batch and
 * syncs source-bill status in the background. All steps share state through the DataTable fields,
 * so they must run in this order.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Threading;
using CommonCls;
using System.Net;
using FacBillExpand;
using FacBill;
using FacPUB;
using System.Windows.Forms;

#endregion

namespace FrmWMS.WMSProject
{
    /// <summary>
    /// Holds every intermediate table of one task being built, so one instance serves one task at a
    /// time, and each public step reads tables that the earlier steps filled.
    /// </summary>
    public class ProjectFirstBusiness
    {
        /// <summary>
        /// Runs the WMS-side operations: checking used bills, shelf calculation, issuing the bill
        /// number and the final save. It is built with the same three arguments as objBill_HWcf.
        /// </summary>
        public FacExpandBase objBill = null;
        
        /// <summary>
        /// Runs the operations aimed at the source bills: the bill list, the bill detail and the
        /// status sync after a save.
        /// </summary>
        protected FacExpandBase objBill_HWcf = null;

        protected ShelvesCalculate objSC = null;

        /// <summary>
        /// 库存明细表中的计算列名
        /// </summary>
        protected string CalcStoreColumnName = "ModelID";


        /// <summary>
        /// 当前库房ID
        /// </summary>
        public string CurInStockID { get; set; }


        /// <summary>
        /// 当前库房编码
        /// </summary>
        private string CurInStockCode = string.Empty;


        /// <summary>
        /// 当前库房可用的储位表
        /// </summary>
        public DataTable TableBasStorer
        {
            // Loads the table lazily. It queries once per stock and keeps the result until
            // GetPur_BillTable sets the cache back to null.
            get
            {
                // The query runs only while the cached table is null, so changing CurInStockID
                // alone does not reload it.
                if (FrmWMSPublic.isNull(this.dtBasStorer)) 
                {
                    // Only storage places flagged AllowUsed = 1 in the current company and stock
                    // are returned, sorted by StorerCode. The two values are formatted straight
                    // into the SQL text after passing through FrmWMSPublic.SF.
                    string sqlText = @"
SELECT   a.CompanyID, a.StockID, a.StorerID, a.StorerCode, a.StorerName, a.ParentStorerID, a.SubAreaID, a.PassagewayID, a.StorerKind,
         a.ExtentCode, a.AllowUsed
FROM     Wms_Bas_Storer a
WHERE    a.CompanyID = '{0}'
AND      a.StockID = '{1}'
AND      a.AllowUsed = 1
ORDER BY StorerCode 
";
                    // CurInStockID must be set before the first read; GetPur_BillTable sets it.
                    this.dtBasStorer = Wordbook.ExecutQuery(string.Format(sqlText, FrmWMSPublic.SF(SysParam.Company), FrmWMSPublic.SF(CurInStockID)));
                }
              
                return this.dtBasStorer;
            }
        }
        /// <summary>
        /// Cache behind TableBasStorer; null means the next read queries the database.
        /// </summary>
        private DataTable dtBasStorer;

        /// <summary>
        /// 采购入库单列表
        /// </summary>
        private DataTable dtPur_BillList = null;

        /// <summary>
        /// 采购入库单中Materil+ModelID数量汇总表
        /// </summary>
        private DataTable dtPurBillSize = null;

        /// <summary>
        /// 采购入库单中汇总数据(按物料+明细型号求和)
        /// </summary>
        private DataTable dtMaterialCollect = null;

        /// <summary>
        /// 采购入库单中物料种类和物料总数量(按物料统计数量)
        /// </summary>
        private string[] matCountInfo = null;
        /// <summary>
        /// 采购入库单中汇总数据需要分类的明细
        /// </summary>
        /// <remarks>
        /// 分类:是指形状和型号一样的物料需要细分各自存放在不同的储位上
        /// </remarks>
        private DataTable dtClassifyMat = null;

        /// <summary>
        /// 上架指定原材料的存放储位清单(储位/料号/型号)
        /// </summary>
        private DataTable dtStorerInvInfo = null;

        /// <summary>
        /// 储位类型信息
        /// </summary>
        private DataTable dtStorerTypeInfo = null;

        /// <summary>
        /// 上架生成的储位明细
        /// </summary>
        private DataTable dtInStorerSize = null;

        /// <summary>
        /// 是否需要分类
        /// </summary>
        protected string NeedClassify { get; set; }

        /// <summary>
        /// 复核任务分配的人员记录
        /// </summary>
        private DataTable dtCheckPersonTaskInfo = null;

        /// <summary>
        /// 分类任务分配的人员记录
        /// </summary>
        private DataTable dtClassifyPersonTaskInfo = null;

        /// <summary>
        /// 上架任务分配的人员记录
        /// </summary>
        private DataTable dtInPersonTaskInfo = null;

        /// <summary>
        /// 需要存储的人员信息
        /// </summary>
        private DataTable dtPersonInfo = null;

        /// <summary>
        /// 需要存储的任务表头信息
        /// </summary>
        private DataTable dtMasterInfo = null;

        /// <summary>
        /// 需要存储的任务来源单据列表
        /// </summary>
        private DataTable dtSourceBillList = null;

 

        /// <summary>
        /// Both facade objects are created here, so every method can use them without null checks.
        /// </summary>
        public ProjectFirstBusiness()
        {
            this.objBill = new FacExpandBase("WMS_ProjectFirst", "WMS_ProjectFirst", "LgcWMS");
            this.objBill_HWcf = new FacExpandBase("WMS_ProjectFirst", "WMS_ProjectFirst", "LgcWMS");
        }

        #region Get PurBillData Functions
        
        
        /// <summary>
        /// Switches the instance to a new stock, starts a fresh provisional task number and returns
        /// the candidate source bills minus those already used by a WMS task. whereArray is passed
        /// whole to the list query, and its third element is also the filter for the used-bill
        /// query.
        /// </summary>
        public System.Data.DataTable GetPur_BillTable(string stockID, string  stockCode, string[] whereArray)
        {
          
            // Sets the stock first, because the storer cache and the later task header both read
            // these two values.
            this.CurInStockID = stockID;
            this.CurInStockCode = stockCode;
            // Clears the storer cache so that TableBasStorer reloads for the stock just set.
            this.dtBasStorer = null;
            //生成任务单号
            string rows = Guid.NewGuid().ToString();
            // A GUID string is 36 characters, so the cut to 40 never trims and the whole GUID
            // becomes the provisional BillNo. CreatePreview replaces it with the server number,
            // and PostBillData rewrites saved detail rows from this value to the final one.
            BillNo = rows.Length > 40 ? rows.Substring(0, 40) : rows;
            // Kept in a field, because later steps filter its IsSelect column and copy its
            // BillTypeID, ManualBillNo, ObjectValue and ExchangeObject columns.
            dtPur_BillList = this.objBill_HWcf.ExecEspecialOperate2("GetPur_BillTable", whereArray).Tables[0];
            //过滤WMS已生成的任务
            

            var rData = objBill.ExecEspecialOperate2("GetPurUsedBill", new string[] { SysParam.Company, whereArray[2] }).Tables[0];

            // Left join of candidate bills to used bills on BillNo = SourceBillNo. IsNull is true
            // only for candidates with no match, so the items with IsNull false are the bills to
            // drop.
            var hasExistsRows = from pur in dtPur_BillList.AsEnumerable()
                                join used in rData.AsEnumerable()
                                on pur.Field<string>("BillNo") equals used.Field<string>("SourceBillNo") into hadExists
                                from a in hadExists.DefaultIfEmpty()
                                select new
                                {
                                    BillNo = pur.Field<string>("BillNo"),
                                    IsNull = a == null
                                };
            DataRow[] rows2 = null;
            hasExistsRows.Where(item => !item.IsNull).ToList()
                .ForEach(item =>
                {
                    // A bill matched by several used rows is still deleted once: Select skips rows
                    // already marked Deleted, so later matches find nothing and are skipped.
                    rows2 = this.dtPur_BillList.Select(" BillNo = '" + item.BillNo + "' ");
                    if (rows2.Length > 0) rows2[0].Delete();
                });
            // Commits the deletions, so the dropped bills leave the table for good instead of
            // staying as Deleted rows.
            this.dtPur_BillList.AcceptChanges();
            return this.dtPur_BillList;
        }

      
        /// <summary>每个任务单表身明细获取
        /// 获取选择的采购入库单总和表
        /// </summary>
        public void GetPurBillSizeTable()
        {

            #region list拼接
            string parentID = string.Empty;
            string parentIDList = string.Empty;
            string strBill = string.Empty;
            string billnoString = string.Empty;
            string sbParameter = string.Empty;
            //拼接选择的单据
            StringBuilder sb1 = new StringBuilder();
            //拼接选择的单据类型
            StringBuilder sbSelBillTypeID = new StringBuilder();
            StringBuilder sbSelBillTypeIDTemp = new StringBuilder();
            StringBuilder sbSelBillNo = new StringBuilder();
            StringBuilder sb2 = new StringBuilder();
            // The temporary table text goes to the server as the third parameter, with one insert
            // per selected bill appended. The server-side operation runs it as its input list.
            string strCreateListTable = " CREATE TABLE #ListTable(BillNo NVARCHAR(40), BillTypeID NVARCHAR(40)); ";
            string sqlInsertFormate = " Insert into #ListTable (BillNo, BillTypeID) Values ('{0}','{1}'); ";
            StringBuilder sqlInsert = new StringBuilder();

           
            // Only rows whose IsSelect reads "1" after trimming are sent. With none selected, the
            // batch just creates an empty #ListTable.
            dtPur_BillList.AsEnumerable().Cast<DataRow>().Where(item => item["IsSelect"].ToString().Trim() == "1")
                .ToList().ForEach(item =>
                {
                    sqlInsert.Append(string.Format(sqlInsertFormate, FrmWMSPublic.SF(item["BillNo"].ToString().Trim()), FrmWMSPublic.SF(item["BillTypeID"].ToString().Trim())));
                });

            #endregion
            // Sends the company, the current provisional BillNo and the list batch. The result
            // must hold at least three tables.
            DataSet ds = this.objBill_HWcf.ExecEspecialOperate2("GetPurBillSize", new string[] { SysParam.Company, this.BillNo, strCreateListTable + sqlInsert.ToString() });
            // Table 0 is the per-bill detail. PostBillData saves it to Wms_PickTaskReceiptDetail
            // and then renames its BillNo.
            this.dtPurBillSize = ds.Tables[0];
            // Table 1 is the material summary. It feeds CalculateTaskProject and
            // GetReceiptModelID, and ResetDataForCalc resets its RemainQty.
            this.dtMaterialCollect = ds.Tables[1];
            // Table 2 row 0 supplies two values: the number of material kinds and the total
            // quantity. Reading Rows[0] needs that row to exist.
            matCountInfo = new string[] { ds.Tables[2].Rows[0][0].ToString(), ds.Tables[2].Rows[0][1].ToString() };
        }
     


        #endregion

        #region 任务明细操作函数
       
        /// <summary>
        /// 获取选择的采购入库单类型和入库单售货单退货单
        /// </summary>
        /// <param name="arParameter"></param>
        /// <returns></returns>
        private string GetSelectedPurBillTypeID(string[] arParameter)
        {
            // Builds a quoted, comma-separated list from elements 1, 2, 3 and 9 of arParameter, so
            // the array needs at least ten elements. Empty entries are skipped. For example, "R1",
            // "", "R3" and "M" give 'R1','R3','M'. All empty gives an empty string.
            StringBuilder sb = new StringBuilder();
            if (arParameter[1].Trim() != string.Empty)
            {
                sb.Append("'" + FrmWMSPublic.SF(arParameter[1].Trim()) + "',");
            }
            if (arParameter[2].Trim() != string.Empty)
            {
                sb.Append("'" + FrmWMSPublic.SF(arParameter[2].Trim()) + "',");
            }
            if (arParameter[3].Trim() != string.Empty)
            {
                sb.Append("'" + FrmWMSPublic.SF(arParameter[3].Trim()) + "',");
            }
            //移库
            if (arParameter[9].Trim() != string.Empty)
            {
                sb.Append("'" + FrmWMSPublic.SF(arParameter[9].Trim()) + "',");
            }
            // Each value is appended with a trailing comma, so trimming removes only the last one.
            return sb.ToString().TrimEnd(',');
        }
      
        #endregion

        #region Need Classify

        public void GetClassifyInfo(bool needClassify, bool createClassifyData)
        {

        }

        /// <summary>
        /// 拆分需要分类的行
        /// </summary>
        /// <remarks>
        /// 拆分两次以上后,展开的行会出现重复
        /// </remarks>
        public void SplitClassifyRow(DataRow drSelect)
        {
            //新增行
            DataRow drNew = this.dtClassifyMat.NewRow();
            // Copies every column of the selected row, including MaterialID and SizeID, so the
            // copy joins the same group for CheckCanDel and DelClassifyRow.
            drNew.ItemArray = drSelect.ItemArray;
            // The copy starts with zero quantities, so splitting never changes the group total;
            // quantity moves only when a row is deleted.
            drNew["Qty"] = 0;
            drNew["RemainQty"] = 0;

            //在分类数据中,直插选项中的下一行
            int index = this.dtClassifyMat.Rows.IndexOf(drSelect);
            // Inserting at the selected row's own index puts the copy in that position and moves
            // the selected row one place down.
            this.dtClassifyMat.Rows.InsertAt(drNew, index);
        }

        /// <summary>
        /// 删除需要分类的行
        /// </summary>
        public string DelClassifyRow(DataRow drSelect)
        {
            // Returns "1" when the row was removed and "0" when it is the only row of its
            // MaterialID + SizeID group and so is kept.
            string result = "1";
            if (!CheckCanDel(drSelect))
            {
                return "0";
            }

            //如果是已经被拆分的行，那么需要把该数量回给那一行的数量
            if (Convert.ToInt32(drSelect["RemainQty"]) > 0)
            {
                // Looks for a row in the same group whose RemainQty is 0 or null. Since the row
                // being deleted has a positive RemainQty, it never matches itself.
                DataRow[] drCanHandle = this.dtClassifyMat.Select(" MaterialID = '" + drSelect["MaterialID"].ToString().Trim()
                    + "' And SizeID = '" + drSelect["SizeID"].ToString().Trim() + "' And Isnull(RemainQty,0) = 0 ");
                if (drCanHandle.Length > 0)
                {
                    // For example, deleting a row with Qty 10 and RemainQty 10 while a zeroed
                    // split row exists moves 10 and 10 onto that split row, so the group total is
                    // kept. Only the first such row gets the amounts.
                    drCanHandle[0]["Qty"] = drSelect["Qty"];
                    drCanHandle[0]["RemainQty"] = drSelect["RemainQty"];
                    drCanHandle[0].EndEdit();
                }
            }

            // Delete only marks the row. Select calls skip it from then on, but it stays in the
            // table until changes are accepted.
            drSelect.Delete();
            return result;
        }

        /// <summary>
        /// 检查是否为 可被删除 的无效行
        /// </summary>
        private bool CheckCanDel(DataRow drSelect)
        {
            //如果是未拆分行则需要保证有同组的拆分行在
            //插入的新行(未拆分的)
            if (this.dtClassifyMat.Select(" MaterialID = '" + drSelect["MaterialID"].ToString().Trim()
                + "' And SizeID = '" + drSelect["SizeID"].ToString().Trim() + "'").Length > 1)
            {
                // True only when more than one current row shares MaterialID and SizeID. A lone
                // row in its group cannot be deleted, which keeps at least one row, and its
                // quantity, for every material and size.
                return true;
            }
            return false;
        }

        /// <summary>
        /// Appends one classify row for a material. When objQty is null, Qty and RemainQty stay
        /// unset instead of being zeroed.
        /// </summary>
        private void AddClassifyMatRow(DataRow item, object objQty)
        {
            DataRow drNew = this.dtClassifyMat.NewRow();
            drNew["IsSelect"] = 0;
            drNew["CompanyID"] = SysParam.Company;
            drNew["BillNo"] = this.BillNo;
            // Numbers rows by current count plus one as four digits, so a table with 3 rows gives
            // "0004". After deletions or inserts, numbers can repeat or run out of order.
            drNew["Sequence"] = (this.dtClassifyMat.Rows.Count + 1).ToString("0000");
            drNew["MaterialID"] = item["MaterialID"];
            drNew["MaterialCode"] = item["MaterialCode"];
            drNew["MaterialShortName"] = item["MaterialShortName"];
            drNew["SizeID"] = item["SizeID"];
            drNew["StorerID"] = string.Empty;
            drNew["StorerCode"] = string.Empty;
            if (objQty != null)
            {
                drNew["Qty"] = objQty;
                drNew["RemainQty"] = objQty;
            }
            this.dtClassifyMat.Rows.Add(drNew);
        }
        #endregion

        /// <summary>
        /// Returns the distinct, trimmed ModelID values of the material summary as a quoted list,
        /// always starting with an empty entry. Models M1 and M2 give '','M1','M2'; an empty
        /// summary gives ''.
        /// </summary>
        private string GetReceiptModelID()
        {
            // Grouping by the trimmed text removes duplicates, so each model appears once.
            System.Collections.Generic.IEnumerable<string> ieModels = from item in this.dtMaterialCollect.AsEnumerable() group item by (item["ModelID"].ToString().Trim()) into x1 select x1.Key;
            StringBuilder sbModelID = new StringBuilder();
            // The leading empty entry keeps the list from ever being empty.
            sbModelID.Append("'',");
            if (ieModels != null && ieModels.Count() > 0)
                foreach (string item in ieModels)
                    sbModelID.Append("'" + item + "',");
            string result = sbModelID.ToString().TrimEnd(',');

            return result;
        }

        #region Calculate
        /// <summary>
        /// 计算需要上架的任务
        /// </summary>
        /// <returns>是否无异常</returns>
        public bool CalculateTaskProject(int ExtentCode, string subAreaIDs)
        {
            //reset Data
            ResetDataForCalc();
            //重新计算任务
            CreateInStorerSizeTable();
            // The summary is copied into its own DataSet, because a DataTable can belong to only
            // one DataSet and the field must stay usable after the call.
            DataSet dt = new DataSet();
            dt.Tables.Add(this.dtMaterialCollect.Copy());
            DataSet ds = new DataSet();
            try
            {
                // ExtentCode 0 picks the Calc_PutShelf operation and any other value picks
                // Calc_PutShelf_Lin. Both receive the same four parameters and the summary copy.
                if (ExtentCode == 0)
                {
                    ds = this.objBill.ExecEspecialOperate2("Calc_PutShelf", new string[] { SysParam.Company, this.CurInStockID, subAreaIDs, ExtentCode + "" }, dt);

                }
                else
                {
                    ds = this.objBill.ExecEspecialOperate2("Calc_PutShelf_Lin", new string[] { SysParam.Company, this.CurInStockID, subAreaIDs, ExtentCode + "" }, dt);

                }

            }
            catch (Exception ex)
            {
                // A failure from the server call is shown to the user and reported as false; the
                // old result table has already been cleared by then.
                HKMessageBox.Show(ex.Message);
                return false;
            }

             // An empty or missing result set counts as a failed calculation.
             if (ds == null || ds.Tables == null || ds.Tables.Count == 0)
            {
                Exception excep = new Exception("CalculateTaskProject: 计算上架储位发生未知错误!");
                HKMessageBox.Show(excep.Message);
                return false;
            }
            // The server result replaces the table that CreateInStorerSizeTable prepared, so the
            // columns are whatever the server returns.
            this.dtInStorerSize = ds.Tables[0].Copy();
            //处理错误
            if (this.dtInStorerSize == null || dtInStorerSize.Columns.Count == 1)
            {
                // A result with a single column is treated as an error report, and its first cell
                // becomes the shown message. This assumes that one-column table has at least one
                // row.
                Exception excep = new Exception("CalculateTaskProject:" + this.dtInStorerSize.Rows[0][0]);
                HKMessageBox.Show(excep.Message);
                return false;
            }

            //添加/获取 附加列
            DataColumn dcBillNo = new DataColumn("BillNo");
            // Adding a column with a default fills existing rows too, so every allocation row
            // takes the provisional BillNo. The server result must not already have BillNo or
            // IsSelect columns, because adding a duplicate column name throws.
            dcBillNo.DefaultValue = this.BillNo;
            this.dtInStorerSize.Columns.Add(dcBillNo);
            // IsSelect is added for the UI and starts at 0 on every row. PostBillData removes it
            // before saving.
            DataColumn dcIsSelect = new DataColumn("IsSelect", typeof(int));
            dcIsSelect.DefaultValue = 0;
            this.dtInStorerSize.Columns.Add(dcIsSelect);
            return true;
        }

        /// <summary>
        /// 计算未安排的存储储位
        /// </summary>
        /// <param name="preFilter">指定原材料ID筛选</param>
        /// <param name="calcID">开始计算时储位类型扩展属性</param>
        /// <param name="materialID">原材料ID</param>
        /// <param name="remainQty">剩余计算数量</param>
        private void CalculateUnTask(string preFilter, string calcID, string materialID, string sizeID, ref decimal remainQty, DataRow item)
        {
            // Nothing to place, so the recursion stops here.
            if (remainQty <= 0) return;
            DataRow[] rows = null;
            //首先查找物料和型号吻合的储位集合(如果没有指定料型,则跳过这一步)
            rows = this.dtStorerInvInfo.Select(preFilter + " And MaterialID = '" + materialID + "' And SizeID = '" + sizeID + "' And RowOver = 0 ");
            // Tries five ever-wider sets of open places (RowOver = 0) in order: places holding the
            // same material and size under preFilter, then the same material, then places with
            // empty KindID, then places whose KindID equals calcID, then any open place. preFilter
            // must be a full condition, because " And MaterialID…" is appended to it.
            if (rows.Length > 0)
            {
                // Each call fills what it can and closes places it cannot use. It recurses while
                // quantity remains, and every pass either uses up the remainder or closes every
                // place it visits, so each step's set shrinks until an empty set moves the search
                // to the next wider step.
                OperateInStore(calcID, ref rows, ref remainQty, item, " And MaterialID = '" + materialID + "' And SizeID = '" + sizeID + "'");
                if (remainQty > 0)
                {
                    // The recursion restarts from the narrowest step, and the places closed by the
                    // last pass no longer match.
                    CalculateUnTask(preFilter, calcID, materialID, sizeID, ref remainQty, item);
                }
            }
            else
            {
                //然后查找物料吻合的储位集合
                rows = this.dtStorerInvInfo.Select(" MaterialID = '" + materialID + "' And RowOver = 0 ");
                // The second step drops both preFilter and the size, matching on material alone.
                if (rows.Length > 0)
                {
                    OperateInStore(calcID, ref rows, ref remainQty, item, " And MaterialID = '" + materialID + "'");
                    if (remainQty > 0)
                    {
                        CalculateUnTask(preFilter, calcID, materialID, sizeID, ref remainQty, item);
                    }
                }
                else
                {
                    //然后查找"不受物料控制的吻合储位集合"(KindID = '')
                    rows = this.dtStorerInvInfo.Select(" KindID = '' And RowOver = 0 ");
                    // Places with empty KindID take any material. The filter passed on compares
                    // ModelID with an empty value, so only rows without a model count toward
                    // capacity.
                    if (rows.Length > 0)
                    {
                        OperateInStore(calcID, ref rows, ref remainQty, item, " And " + this.CalcStoreColumnName + " = '' ");
                        if (remainQty > 0)
                        {
                            CalculateUnTask(preFilter, calcID, materialID, sizeID, ref remainQty, item);
                        }
                    }
                    else
                    {
                        //接着查找吻合指定属性的储位集合
                        rows = this.dtStorerInvInfo.Select(" KindID = '" + calcID + "' And RowOver = 0 ");
                        // The fourth step matches places whose KindID equals calcID.
                        if (rows.Length > 0)
                        {
                            OperateInStore(calcID, ref rows, ref remainQty, item, " And " + this.CalcStoreColumnName + " = '" + calcID + "'");
                            if (remainQty > 0)
                            {
                                CalculateUnTask(preFilter, calcID, materialID, sizeID, ref remainQty, item);
                            }
                        }
                        else
                        {
                            //最后找所有'未被计算过'的储位集合
                            rows = this.dtStorerInvInfo.Select(" RowOver = 0 ");
                            // Last resort: any place not yet closed, with no extra filter on the
                            // capacity sums.
                            if (rows.Length > 0)
                            {
                                OperateInStore(calcID, ref rows, ref remainQty, item, "");
                                if (remainQty > 0)
                                {
                                    CalculateUnTask(preFilter, calcID, materialID, sizeID, ref remainQty, item);
                                }
                            }
                            else
                            {
                                // With no open place left, the remainder becomes one allocation
                                // row with an empty storer ID, which marks it unplaced. Zeroing
                                // the remainder ends the recursion.
                                this.AddInStorerRow(string.Empty, remainQty, item);
                                remainQty = 0;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Spreads remainQty over the given places in array order, writing one allocation row per
        /// place used and updating CurUsed and RowOver in dtStorerInvInfo.
        /// </summary>
        private void OperateInStore(string calcID, ref DataRow[] rows, ref decimal remainQty, DataRow item, string filter)
        {
            decimal canQty = new decimal();
            // An empty filter stays empty; any other filter gets an " And " prefix, because
            // CheckCanStoreQty appends it after its own StorerID condition.
            filter = filter.Trim() == string.Empty ? string.Empty : " And " + filter;
            foreach (DataRow rowStore in rows)
            {
                // Places after the one that took the last unit are left untouched and stay open
                // for later materials.
                if (remainQty <= 0)
                {
                    break;
                }
                canQty = 0;
                //检查该储位是否可放置
                //已加操作数量作为可用量
                if (!CheckCanStoreQty(rowStore["StorerTypeID"].ToString().Trim(), rowStore["StorerID"].ToString().Trim(), calcID, ref canQty, filter))
                {
                    // A place whose used and stored amounts already exceed its maximum is closed,
                    // so later steps skip it.
                    rowStore["RowOver"] = 1;
                    //当前数量不计算储位
                    rowStore.EndEdit();
                    continue;
                }
                // For example, with 30 remaining and free space of 20 then 50, the first place
                // takes 20 and closes, and the second takes 10, keeps 40 free and stays open with
                // CurUsed raised by 10.
                if (canQty > 0)
                {
                    // When the remainder reaches the free space, the place is filled to its
                    // maximum and closed.
                    if (remainQty >= canQty)
                    {
                        AddInStorerRow(rowStore["StorerID"], canQty, item);
                        rowStore["CurUsed"] = Convert.ToDecimal(rowStore["CurUsed"]) + canQty;
                        rowStore["RowOver"] = 1;
                        remainQty = remainQty - canQty;
                    }
                    else
                    {
                        // A partly used place stays open, and its raised CurUsed lowers the free
                        // space at the next check.
                        AddInStorerRow(rowStore["StorerID"], remainQty, item);
                        rowStore["CurUsed"] = Convert.ToDecimal(rowStore["CurUsed"]) + remainQty;
                        remainQty = 0;
                    }
                    //如果当前储位属性为空
                    if (rowStore[this.CalcStoreColumnName].ToString().Trim() == string.Empty)
                    {
                        // A place with no ModelID takes calcID once used. Later capacity checks
                        // filtered on ModelID = calcID then count its rows, and places used for
                        // one model are held to it.
                        rowStore[this.CalcStoreColumnName] = calcID;
                    }
                }
                else
                {
                    // Zero free space closes the place without writing an allocation row.
                    rowStore["RowOver"] = 1;
                }
                rowStore.EndEdit();
            }
        }

        /// <summary>
        /// 检查储位是否可继续存放任务单数量
        /// </summary>
        /// <returns>是否可继续存放</returns>
        private bool CheckCanStoreQty(string storerTypeID, string storerID, string calcID, ref decimal canQty, string filter)
        {
            // Adds up StorerQty and CurUsed over all inventory rows of this place under the extra
            // filter. When no row matches, Sum yields DBNull, which the checks below treat as 0.
            object objOut = dtStorerInvInfo.Compute("Sum(StorerQty)", " StorerID = '" + storerID + "' " + filter);
            object objOp = dtStorerInvInfo.Compute("Sum(CurUsed)", " StorerID = '" + storerID + "' " + filter);
            if (objOut == null || objOut.ToString().Trim() == string.Empty)
            {
                objOut = 0;
            }
            if (objOp == null || objOp.ToString().Trim() == string.Empty)
            {
                objOp = 0;
            }
            // The maximum comes from the first storage-type row matching both the type ID and
            // ModelID = calcID.
            DataRow[] rows = this.dtStorerTypeInfo.Select(" StorerTypeID = '" + storerTypeID + "' And " + this.CalcStoreColumnName + " = '" + calcID + "' ");
            if (rows.Length > 0)
            {
                // For example, a maximum of 100, stock of 60 and 25 already planned give 15 free
                // and a true result. An exact fit gives 0 and still returns true, and the caller
                // then closes the place.
                canQty = Convert.ToDecimal(rows[0]["MaxCount"]) - Convert.ToDecimal(objOut) - Convert.ToDecimal(objOp);
                // Overfull places give false with canQty clamped to 0.
                if (canQty < 0)
                {
                    canQty = 0;
                    return false;
                }
            }
            else
            {
                // A missing maximum for this type and model is an error, not a zero capacity, so
                // the whole calculation stops with this exception.
                throw new Exception("储位类型未设置储位最大存放量");
            }
            return true;
        }

        /// <summary>
        /// 会添加储存到临时集合中
        /// </summary>
        private void AddInStorerRow(object storerID, decimal curQty, DataRow item)
        {
            DataRow newRow = null;
            // Appends one allocation row for a quantity placed in one place. storerID is empty
            // when no place was found.
            newRow = this.dtInStorerSize.NewRow();
            newRow["CompanyID"] = SysParam.Company;
            newRow["BillNo"] = this.BillNo;
            // Numbers rows by current count plus one as five digits, so a table with 9 rows gives
            // "00010".
            newRow["Sequence"] = (this.dtInStorerSize.Rows.Count + 1).ToString("00000");
            newRow["MaterialID"] = item["MaterialID"];
            newRow["MaterialCode"] = item["MaterialCode"];
            newRow["MaterialShortName"] = item["MaterialShortName"];
            newRow["UnitID"] = item["UnitID"];
            newRow["SizeID"] = item["SizeID"];
            newRow["Qty"] = curQty;
            newRow["InQty"] = 0;

            // Only the first suggested-place column is filled; ExpStorerID2 to ExpStorerID5 stay
            // unset.
            newRow["ExpStorerID1"] = storerID;

            this.dtInStorerSize.Rows.Add(newRow);
        }

        /// <summary>
        /// 获取可以上架的储位个数
        /// </summary>
        private void GetStorerInfo(string subAreaIDs)
        {
            // Loads open places and storage-type limits for the received models. Quotes are
            // stripped and the outer commas trimmed, so '','M1','M2' becomes M1,M2 and an empty
            // summary becomes an empty string.
            string sqlStr = GetReceiptModelID();
            // Table 0 becomes dtStorerInvInfo, the inventory that the allocation routines read and
            // update. Table 1 becomes dtStorerTypeInfo, the maximum per storage type and model.
            DataSet dsTemp = this.objBill.ExecEspecialOperate2("GetStorerInfo", new string[] { SysParam.Company, this.CurInStockID, sqlStr.Replace("'", "").Trim(','), subAreaIDs });
            this.dtStorerInvInfo = dsTemp.Tables[0];
            this.dtStorerTypeInfo = dsTemp.Tables[1];
        }

        /// <summary>
        /// 清除计算结果
        /// </summary>
        public void ClearCalcResult()
        {
            // Clears only the rows, so bindings to the table stay valid.
            if (this.dtInStorerSize != null)
            {
                this.dtInStorerSize.Clear();
            }
            // The classify table is cleared only when NeedClassify is exactly "0"; a null value
            // leaves it alone.
            if (this.NeedClassify == "0")
            {
                if (this.dtClassifyMat != null)
                {
                    this.dtClassifyMat.Clear();
                }
            }
        }

        //Clear Data
        private void ResetDataForCalc()
        {
            //待计算汇总数据
            if (this.dtMaterialCollect != null)
            {
                // Puts RemainQty back to Qty, so a repeated calculation starts from the full
                // quantities, not from what an earlier run left.
                foreach (DataRow rowMat in this.dtMaterialCollect.Rows)
                {
                    //重置剩余数量
                    rowMat["RemainQty"] = rowMat["Qty"];
                    rowMat.EndEdit();
                }
            }
            //待计算的分类数据
            if (this.dtClassifyMat != null)
            {
                foreach (DataRow rowClass in this.dtClassifyMat.Rows)
                {
                    // Classify rows are reset the same way, including rows whose Qty is still
                    // unset.
                    rowClass["RemainQty"] = rowClass["Qty"];
                    rowClass.EndEdit();
                }
            }
        }

        #endregion


        #region Person Functions

        /// <summary>
        /// Staff tables stay null until GetPersonTaskInfo has loaded the matching task type.
        /// </summary>
        public DataTable TableCheckPersonTaskInfo
        {
            get { return this.dtCheckPersonTaskInfo; }
        }
        public DataTable TableClassifyPersonTaskInfo
        {
            get { return this.dtClassifyPersonTaskInfo; }
        }
        public DataTable TableInPersonTaskInfo
        {
            get { return this.dtInPersonTaskInfo; }
        }

        public DataTable TablePersonInfo
        {
            get { return this.dtPersonInfo; }
        }

        /// <summary>
        /// Clears only the three selection tables. dtPersonInfo is rebuilt by CreatePreview anyway.
        /// </summary>
        public void ClearSelectPerson()
        {
            if (this.dtCheckPersonTaskInfo != null)
            {
                this.dtCheckPersonTaskInfo.Clear();
            }
            if (this.dtClassifyPersonTaskInfo != null)
            {
                this.dtClassifyPersonTaskInfo.Clear();
            }

            if (this.dtInPersonTaskInfo != null)
            {
                this.dtInPersonTaskInfo.Clear();
            }

        }

        /// <summary>
        /// 根据任务日期汇总指定库房本年度本月的任务数量
        /// </summary>
        /// <param name="dteProject"></param>
        /// <param name="taskType"></param>
        /// <param name="stockIDS"></param>
        public void GetPersonTaskInfo(DateTime dteProject, int taskType, string stockIDS)
        {
            // Loads staff with their task counts for the whole calendar month of dteProject, then
            // stores the result under the table for the given task type.
            DataSet ds = null;
            // The range runs from the first of the month to the day before the first of the next
            // month, which is the last day whatever the month length. Both are sent as yyyy-MM-dd.
            DateTime dteFirstDay = new DateTime(dteProject.Year, dteProject.Month, 1);
            DateTime dteLastDay = dteFirstDay.AddMonths(1).AddDays(-1);


            ds = this.objBill.ExecEspecialOperate2("GetPersonTaskInfo", new string[] { SysParam.Company, 
               stockIDS, dteFirstDay.ToString("yyyy-MM-dd"), dteLastDay.ToString("yyyy-MM-dd")
                , taskType.ToString()});
            // Type 0 fills the check staff, 1 the classify staff and 4 the put-away staff. Any
            // other type queries the server but keeps nothing.
            if (taskType == 0)          /*复核*/
            {
                DealWithSelectedPerson(ref this.dtCheckPersonTaskInfo, ds.Tables[0]);
            }
            if (taskType == 1)          /*分类*/
            {
                DealWithSelectedPerson(ref this.dtClassifyPersonTaskInfo, ds.Tables[0]);
            }
            else if (taskType == 4)     /*上架*/
            {
                DealWithSelectedPerson(ref this.dtInPersonTaskInfo, ds.Tables[0]);
            }
        }

        /// <summary>
        /// 处理人员选择
        /// </summary>
        private void DealWithSelectedPerson(ref DataTable sourcePersonTable, DataTable dtPerson)
        {
            // Whatever the field held before, it ends up pointing at dtPerson itself. Earlier
            // selections are lost and the IsSelect marks start from what the server sent.
            if (sourcePersonTable == null)
            {
                sourcePersonTable = dtPerson.Clone();
            }
            // Accepting changes makes every loaded row Unchanged, so later edits are the only
            // changes recorded.
            sourcePersonTable = dtPerson;
            sourcePersonTable.AcceptChanges();
        }

        #endregion

        #region Post Data
        /// <summary>
        /// Must run after the calculation and the staff choice, and before PostBillData. It fixes
        /// the final BillNo first, because every row built after it copies this.BillNo.
        /// </summary>
        public void CreatePreview()
        {
            // Date part yyMMdd from the server date: the last two digits of the year, then the
            // month and the day as two digits each.
            string curDate = SysParam.StaticServerDate.Year.ToString().Substring(2, 2) +
               SysParam.StaticServerDate.Month.ToString("00") + SysParam.StaticServerDate.Day.ToString("00");
            // The server issues the number from the company, stock code and date. Earlier tables,
            // such as the detail and allocation rows, still carry the provisional GUID number.
            this.BillNo = objBill.ExecEspecialOperate("GetBillNo", new string[] { SysParam.Company, CurInStockCode, curDate });

            //Create Person Info
            CreatePersonInfo();

            //Master
            CreateMasterTable();
            AddMasterInfoRow();

            //Source  Bill List
            AddSourceBillList();
        }

        /// <summary>
        /// 添加来源单据列表的数据
        /// </summary>
        private void AddSourceBillList()
        {
            // Rebuilds the list with one row per selected bill, so a repeated preview does not add
            // duplicates.
            CreateSourceBillList();
            DataRow drNew = null;
            // Uses IsSelect = 1 as a filter expression, so rows edited in the UI must hold a value
            // that compares equal to 1.
            DataRow[] rows = this.dtPur_BillList.Select(" IsSelect = 1 ");
            foreach (DataRow item in rows)
            {
                drNew = this.dtSourceBillList.NewRow();
                drNew["CompanyID"] = SysParam.Company;
                drNew["BillNo"] = this.BillNo;
                drNew["Sequence"] = (this.dtSourceBillList.Rows.Count + 1).ToString("0000");
                drNew["SourceBillTypeID"] = item["BillTypeID"];
                drNew["SourceBillNo"] = item["BillNo"];
                drNew["ObjectValue"] = item["ObjectValue"];
                drNew["ExchangeObject"] = item["ExchangeObject"];
                // New links start with Direction 0 and SyncStatus 0. The background sync sets
                // SyncStatus to 1 once the source side confirms.
                drNew["Direction"] = 0;
                drNew["SyncStatus"] = 0;//是下推
                drNew["ManualBillNo"] = item["ManualBillNo"];
                this.dtSourceBillList.Rows.Add(drNew);
            }
        }

        /// <summary>
        /// Returns "0" on success, a formatted message when a source bill is already linked to
        /// another task, or whatever else the save operation reports. It needs CreatePreview to
        /// have filled the master row, the person table and the source list.
        /// </summary>
        public string PostBillData()
        {
            // Checks every source bill against the saved links just before saving, so a bill taken
            // by another user since loading stops the save. The message names the source bill and
            // the task number that holds it.
            foreach (DataRow item in this.dtSourceBillList.Rows)
            {
                string sourceBillNo = item["SourceBillNo"] + "";
                string sourceBillTypeID = item["SourceBillTypeID"] + "";
                string sql = "Select BillNo from Wms_PickTaskContainBillList where CompanyID='{0}' and SourceBillNo='{1}' and SourceBillTypeID='{2}'";
                DataTable dt = Wordbook.ExecutQuery(string.Format(sql, FrmWMSPublic.SF(SysParam.Company), FrmWMSPublic.SF(sourceBillNo), FrmWMSPublic.SF(sourceBillTypeID)));
                if (dt != null && dt.Rows.Count > 0)
                {
                    string taskNo = dt.Rows[0][0] + "";
                    string strHis = string.Format(FrmWMS_GetRes.GetInfo("Pro_SourceBillIsUsed"), sourceBillNo, taskNo);
                    return strHis;
                }
            }
            // Options set by the UI after the preview overwrite the defaults in the single header
            // row.
            dtMasterInfo.Rows[0]["CreateBoxType"] = this.CreateBoxType;
            dtMasterInfo.Rows[0]["InRule"] = this.InWhere;
            dtMasterInfo.Rows[0]["PickType"] = this.IsCrossDocking;
            dtMasterInfo.Rows[0]["Remark"] = this.MasterRrmark;
            dtMasterInfo.Rows[0]["ProjectDate"] = this.ProjectDate;
            this.dtMasterInfo.Rows[0]["CheckType"] = this.CheckType;
            string msg = "0";
            string tempBillNo = string.Empty;
            string strSql = string.Empty;
            string[] readonlyColumns = null;
            // Statements run in this order: header, receipt detail, allocation rows, staff, source
            // links, then source status updates. The status updates join against the link rows
            // inserted earlier in the same batch.
            List<string> sqlList = FuncLib.GetAllRowSaveSql("Wms_PickTaskMaster", dtMasterInfo);
            //处理单据子表
            List<string> rowSaveSqlList = null;
            // dtPurBillSize must already be loaded; an empty table saves no receipt detail.
            if (this.dtPurBillSize.Rows.Count > 0)
            {
                rowSaveSqlList = FuncLib.GetAllRowSaveSql("Wms_PickTaskReceiptDetail", this.dtPurBillSize);
                sqlList.AddRange(rowSaveSqlList);
                // The detail rows still hold the provisional number, so they are inserted under it
                // and then renamed to the final BillNo by the following update. This relies on the
                // first row's number being shared by all rows.
                tempBillNo = this.dtPurBillSize.Rows[0]["BillNo"].ToString();
                strSql = " Update A Set BillNo = '{0}' From Wms_PickTaskReceiptDetail As A Where CompanyID = '{1}' And BillNo = '{2}' ";
                sqlList.Add(string.Format(strSql, FrmWMSPublic.SF(this.BillNo), FrmWMSPublic.SF(SysParam.Company), FrmWMSPublic.SF(tempBillNo)));
            }
            //处理计算结果表
            if (this.dtInStorerSize != null && this.dtInStorerSize.Rows.Count > 0)
            {
                // Works on a copy, so the display columns removed below stay in the table the UI
                // shows.
                DataTable dtTemp = dtInStorerSize.Copy();
                if (dtTemp.Columns.Contains("IsSelect"))
                {
                    dtTemp.Columns.Remove("IsSelect");
                }
                if (dtTemp.Columns.Contains("SizeName"))
                {
                    dtTemp.Columns.Remove("SizeName");
                }
                if (dtTemp.Columns.Contains("BarCode"))
                {
                    dtTemp.Columns.Remove("BarCode");
                }
                if (dtTemp.Columns.Contains("ConfirmQty"))
                {
                    dtTemp.Columns.Remove("ConfirmQty");
                }
                if (dtTemp.Columns.Contains("ExpStorerID"))
                {
                    dtTemp.Columns.Remove("ExpStorerID");
                }
                if (dtTemp.Columns.Contains("ExpStorerCode"))
                {
                    dtTemp.Columns.Remove("ExpStorerCode");
                }
                // Saves allocation rows under their provisional number and then renames them, as
                // for the receipt detail.
                rowSaveSqlList = FuncLib.GetAllRowSaveSql("Wms_PickTaskInDetail", dtTemp);
                sqlList.AddRange(rowSaveSqlList);
                tempBillNo = dtTemp.Rows[0]["BillNo"].ToString();
                strSql = " Update A Set BillNo = '{0}' From Wms_PickTaskInDetail As A Where CompanyID = '{1}' And BillNo = '{2}' ";
                sqlList.Add(string.Format(strSql, FrmWMSPublic.SF(this.BillNo), FrmWMSPublic.SF(SysParam.Company), FrmWMSPublic.SF(tempBillNo)));
            }

            //处理人员信息
            readonlyColumns = new[] { "PersonnelCode", "PersonnelName" };
            // Code and name are flagged with a ReadOnly extended property before the staff save
            // SQL is built; the person rows themselves are unchanged.
            SetColumnReadOnlyProperty(dtPersonInfo, readonlyColumns);
            rowSaveSqlList = FuncLib.GetAllRowSaveSql("Wms_PickTaskPerson", dtPersonInfo);
            sqlList.AddRange(rowSaveSqlList);

            //处理原始单据列表
            rowSaveSqlList = FuncLib.GetAllRowSaveSql("Wms_PickTaskContainBillList", dtSourceBillList);
            // Saves the links from each source bill to this task. This is also what the check
            // above looks for in later saves.
            sqlList.AddRange(rowSaveSqlList);

            //处理来源单据wms状态
            sqlList.Add(GetUpdateLocalWmsStatus("SD_Pur_ReceiptMaster", SysParam.Company, this.BillNo));
            // Marks WmsStatus '2' in four kinds of source tables for every bill linked to this
            // task. Bills of other types are unaffected, because the join finds no row.
            sqlList.Add(GetUpdateLocalWmsStatus("SD_Sal_RejectMaster", SysParam.Company, this.BillNo));
            sqlList.Add(GetUpdateLocalWmsStatus("SD_Inv_MoveMaster", SysParam.Company, this.BillNo));
            sqlList.Add(GetUpdateLocalWmsStatus("PM_WW_ArrNoticeMaster", SysParam.Company, this.BillNo));
            //执行
            msg = objBill.ExecEspecialOperate("PostBillData", sqlList.ToArray());

            // Only a "0" from the save starts the status sync, so a failed save leaves SyncStatus
            // at 0.
            if (msg == "0")
            {
                //Sync Bill Status

                //如果异常，开启线程处理异步，用户不处理，也需要保证状态被同步

                //同步更新编辑状态
                BackgroundWorker loadInSignalBgWorker = new BackgroundWorker();
                // The sync runs on a BackgroundWorker, so slow source-side calls do not block the
                // caller; its completion handler then records the outcome.
                loadInSignalBgWorker.DoWork += new DoWorkEventHandler(bgWorker_DoWork);
                loadInSignalBgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorker_RunWorkerCompleted);
                loadInSignalBgWorker.RunWorkerAsync();
                // Joining the current thread with a timeout only pauses it for about 5 ms before
                // returning the message.
                Thread.CurrentThread.Join(5);
            }
            return msg;
        }

        /// <summary>
        /// 更新来源单据的wms状态
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="companyID"></param>
        /// <param name="billNo"></param>
        /// <returns></returns>
        private string GetUpdateLocalWmsStatus(string tableName, string companyID, string billNo)
        {
            // Sets the status on rows of the named table whose BillNo appears as SourceBillNo in
            // this task's link list for the same company. The table name goes into the SQL as
            // given.
            string strSql = @"Update A Set A.WmsStatus = '2'
            From {0} As A
            Inner Join Wms_PickTaskContainBillList As B On A.CompanyID = B.CompanyID And A.BillNo = B.SourceBillNo
            Where A.CompanyID = '{1}' And B.BillNo = '{2}'";
            return string.Format(strSql, tableName, FrmWMSPublic.SF(companyID), FrmWMSPublic.SF(billNo)); ;
        }
        /// <summary>
        /// 处理指定的列只读
        /// </summary>
        /// <param name="dtTable"></param>
        /// <param name="columns"></param>
        private void SetColumnReadOnlyProperty(DataTable dtTable, string[] columns)
        {
            // Adds the ReadOnly flag once per column and skips names the table lacks, so repeated
            // calls are harmless.
            foreach (string itemColumn in columns)
            {
                if (dtTable.Columns.Contains(itemColumn) && !dtTable.Columns[itemColumn].ExtendedProperties.ContainsKey("ReadOnly"))
                {
                    dtTable.Columns[itemColumn].ExtendedProperties.Add("ReadOnly", true);
                }
            }
        }

        /// <summary>
        /// 开线程后->通知本地中间件->同步原始单据Status
        /// </summary>
        private void bgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Every failure becomes a text result instead of an exception, so the completion
                // handler always gets a value. Only "0" from the source side counts as success
                // there.
                e.Result = this.SyncSourceBillWmsStatus();
            }
            catch (WebException)            //Proxy缺失
            {
                // The WebException catch must stay ahead of the general Exception catch, or it
                // would never be reached.
                e.Result = "WebEx";
            }
            catch (ThreadAbortException)           //线程中止
            {
                e.Result = "ThreadEx";
            }
            catch (Exception)
            {
                e.Result = "Ex";
            }
        }

        /// <summary>
        /// 开线程后->通知本地中间件->同步原始单据Status
        /// </summary>
        private void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Any result other than "0" leaves the local links at SyncStatus 0.
            if (e.Result.ToString().Trim() == "0")
            {
                if (this.dtSourceBillList != null)
                {
                    // Accepting first makes the rows Unchanged, so the SyncStatus edit below is
                    // the only recorded change and the update SQL covers just that.
                    this.dtSourceBillList.AcceptChanges();
                    foreach (DataRow item in this.dtSourceBillList.Rows)
                    {
                        // Every link row is marked synced; the source side has confirmed them all
                        // as one batch.
                        item["SyncStatus"] = 1;
                        item.EndEdit();
                    }
                    // CompanyID, BillNo and Sequence are flagged PrimaryKey as the row key for the
                    // update SQL. Each flag is added only if missing, so a second run does not add
                    // it twice.
                    if (this.dtSourceBillList.Columns.Contains("CompanyID") && !this.dtSourceBillList.Columns["CompanyID"].ExtendedProperties.Contains("PrimaryKey"))
                    {
                        this.dtSourceBillList.Columns["CompanyID"].ExtendedProperties.Add("PrimaryKey", true);
                    }
                    if (this.dtSourceBillList.Columns.Contains("BillNo") && !this.dtSourceBillList.Columns["BillNo"].ExtendedProperties.Contains("PrimaryKey"))
                    {
                        this.dtSourceBillList.Columns["BillNo"].ExtendedProperties.Add("PrimaryKey", true);
                    }
                    if (this.dtSourceBillList.Columns.Contains("Sequence") && !this.dtSourceBillList.Columns["Sequence"].ExtendedProperties.Contains("PrimaryKey"))
                    {
                        this.dtSourceBillList.Columns["Sequence"].ExtendedProperties.Add("PrimaryKey", true);
                    }
                    // ObjectValue and ExchangeObject are flagged ReadOnly, beside the key columns,
                    // before the update SQL is built.
                    if (this.dtSourceBillList.Columns.Contains("ObjectValue") && !this.dtSourceBillList.Columns["ObjectValue"].ExtendedProperties.Contains("ReadOnly"))
                    {
                        this.dtSourceBillList.Columns["ObjectValue"].ExtendedProperties.Add("ReadOnly", true);
                    }
                    if (this.dtSourceBillList.Columns.Contains("ExchangeObject") && !this.dtSourceBillList.Columns["ExchangeObject"].ExtendedProperties.Contains("ReadOnly"))
                    {
                        this.dtSourceBillList.Columns["ExchangeObject"].ExtendedProperties.Add("ReadOnly", true);
                    }

                    // Reuses the PostBillData operation to run the generated updates.
                    List<string> sqlUpdate = FuncLib.GetAllRowUpdateSql("Wms_PickTaskContainBillList", this.dtSourceBillList);
                    this.objBill.ExecEspecialOperate("PostBillData", sqlUpdate.ToArray());
                }
            }
        }

        /// <summary>
        /// 更新原始单据联动状态
        /// </summary>
        /// <returns></returns>
        private string SyncSourceBillWmsStatus()
        {
            // Works on a copy, so the link table keeps its own columns for the later SyncStatus
            // update.
            DataTable dtTemp = this.dtSourceBillList.Copy();
            // What remains is CompanyID, Sequence, SourceBillTypeID, SourceBillNo, SyncStatus and
            // ManualBillNo; SyncStatus is renamed to WmsStatus below.
            dtTemp.Columns.Remove("BillNo");
            dtTemp.Columns.Remove("Direction");
            dtTemp.Columns.Remove("ObjectValue");
            dtTemp.Columns.Remove("ExchangeObject");
            dtTemp.Columns["SyncStatus"].ColumnName = "WmsStatus";
            foreach (DataRow item in dtTemp.Rows)
            {
                // Every row sends WmsStatus -1 to the source side for each linked bill.
                item["WmsStatus"] = -1;
                item.EndEdit();
            }

            DataSet dsTemp = new DataSet();
            dsTemp.Tables.Add(dtTemp);

            StringBuilder sTemp = new StringBuilder();
            // Turns each row into an insert into the temporary table #BillListTable and joins them
            // with spaces into one batch.
            List<string> saveSql = FuncLib.GetAllRowSaveSql("#BillListTable", dtTemp);
            foreach (string item in saveSql)
            {
                sTemp.Append(item);
                sTemp.Append(" ");
            }
            // Sends the company, the system language and the batch. The return value is the result
            // text the completion handler tests for "0".
            string[] para = new string[] { SysParam.Company, SysParam.SystemLanguage, sTemp.ToString().Trim() };
            //net账套也需要做联动更新
            return objBill_HWcf.ExecEspecialOperate("SyncBillWmsStatus", para);
        }

        /// <summary>
        /// 创建拣货人员信息
        /// </summary>
        private void CreatePersonInfo()
        {
            // Rebuilds the staff table, then adds check staff as type "0" and classify staff as
            // type "1". Put-away staff, type "4", are added only when InWhere is 0.
            CreatePersonInfoTable();
            AddPersonInfoTable(this.dtCheckPersonTaskInfo, "0");
            AddPersonInfoTable(this.dtClassifyPersonTaskInfo, "1");
            // InWhere is also saved as the header's InRule, so only rule 0 gets put-away staff.
            if (this.InWhere == 0)
            {
                AddPersonInfoTable(this.dtInPersonTaskInfo, "4");
            }
        }

        /// <summary>
        /// 添加人员信息到表
        /// </summary>
        /// <param name="dtTaskInfo">被添加表</param>
        /// <param name="TaskType">任务类型</param>
        private void AddPersonInfoTable(DataTable dtTaskInfo, string TaskType)
        {
            // A null table, meaning that task type was never loaded, adds nobody.
            if (dtTaskInfo != null)
            {
                DataTable dtCopy = dtTaskInfo.Copy();
                // Returns early when nobody of this type is selected.
                DataRow[] rowArray = dtCopy.Select(" IsSelect = 1 ");
                if (rowArray.Length == 0)
                {
                    return;
                }
                DataView dv = dtCopy.DefaultView;
                dv.RowFilter = " IsSelect = 1";
                IEnumerable<DataRow> drSelect = null;
                drSelect = dv.ToTable().AsEnumerable();
                // Groups the selected rows by PersonnelID, so someone selected on several rows is
                // added once. For example, selections P1, P1 and P2 give two person rows.
                IEnumerable<object> ieSelect = from item in drSelect group item by (object)item["PersonnelID"] into x1 select x1.Key;

                DataRowView drPersonInfo = null;
                foreach (object item in ieSelect)
                {
                    // Code and name come from the Personnel lookup record, not from the selection
                    // table.
                    drPersonInfo = LookUpData.GetDataRecord(string.Empty, "Personnel", "PersonnelID", item.ToString());

                    //添加人员行
                    AddPersonInfoRow(this.BillNo, TaskType, item, drPersonInfo["PersonnelCode"], drPersonInfo["PersonnelName"]);
                }
            }
        }

        /// <summary>
        /// 添加一行人员数据
        /// </summary>
        private void AddPersonInfoRow(string billNo, string taskType, object personnelID, object personnelCode, object personnelName, object sourcebillNo = null,object sourceBillTypeID = null)
        {
            DataRow drNew = null;
            // Appends one staff row with zero counts and task and sync status 0.
            drNew = this.dtPersonInfo.NewRow();
            drNew["CompanyID"] = SysParam.Company;
            drNew["BillNo"] = billNo;
            // The numbers continue across task types because all types share one table. Two check
            // staff get 0001 and 0002, and the first classify staff gets 0003.
            drNew["Sequence"] = (this.dtPersonInfo.Rows.Count + 1).ToString("0000");
            drNew["TaskType"] = taskType;
            drNew["PersonnelID"] = personnelID;

            drNew["PersonnelCode"] = personnelCode;
            drNew["PersonnelName"] = personnelName;

            drNew["InQty"] = 0;
            drNew["OutQty"] = 0;
            // The source bill fields stay empty unless the optional arguments are given; this file
            // never gives them.
            drNew["SourceBillNo"] = sourcebillNo;
            drNew["SourceBillTypeID"] = sourceBillTypeID;
            drNew["TaskStatus"] = 0;
            drNew["SyncStatus"] = 0;

            this.dtPersonInfo.Rows.Add(drNew);
        }

        /// <summary>
        /// 添加拣货任务单表头数据
        /// </summary>
        private void AddMasterInfoRow()
        {
            DataRow drNew = null;
            // Fills the single header row with defaults. PostBillData then overwrites
            // CreateBoxType, InRule, PickType, Remark, ProjectDate and CheckType from the
            // properties.
            drNew = this.dtMasterInfo.NewRow();
            drNew["CompanyID"] = SysParam.Company;
            drNew["BillNo"] = this.BillNo;
            drNew["BillTypeID"] = string.Empty;
            drNew["BillStatus"] = 0;
            drNew["BillDate"] = SysParam.StaticServerDate;
            drNew["Operator"] = SysParam.UserID;
            drNew["StockID"] = this.CurInStockID;
            drNew["ProjectType"] = 0;
            drNew["ProjectDate"] = SysParam.StaticServerShortDate;
            drNew["PickType"] = 0;
            drNew["ModifyDTM"] = SysParam.LongServerDate;
            drNew["Classify"] = 0;
            drNew["InRule"] = 0;
            drNew["CreateBoxType"] = 0;
            drNew["PickType"] = 0;
            drNew["Remark"] = "";
            drNew["CheckType"] = 0;
            // Later code reads the header as Rows[0], so the table must hold exactly this one row.
            this.dtMasterInfo.Rows.Add(drNew);
        }
        #region Create DataTable
        /// <summary>
        /// 创建上架储位临时表
        /// </summary>
        private void CreateInStorerSizeTable()
        {
            // Builds the schema only on first use; later calls just empty the rows.
            if (this.dtInStorerSize == null)
            {
                this.dtInStorerSize = new DataTable();
                this.dtInStorerSize.CreateColumn("CompanyID", DbType.String);
                this.dtInStorerSize.CreateColumn("BillNo", DbType.String);
                this.dtInStorerSize.CreateColumn("Sequence", DbType.String);
                this.dtInStorerSize.CreateColumn("MaterialID", DbType.String);
                this.dtInStorerSize.CreateColumn("MaterialCode", DbType.String);
                this.dtInStorerSize.CreateColumn("MaterialShortName", DbType.String);
                this.dtInStorerSize.CreateColumn("UnitID", DbType.String);
                this.dtInStorerSize.CreateColumn("SizeID", DbType.String);
                this.dtInStorerSize.CreateColumn("Qty", DbType.Int32);
                this.dtInStorerSize.CreateColumn("InQty", DbType.Int32);

                this.dtInStorerSize.CreateColumn("ExpStorerID1", DbType.String);
                this.dtInStorerSize.CreateColumn("ExpStorerID2", DbType.String);
                this.dtInStorerSize.CreateColumn("ExpStorerID3", DbType.String);
                this.dtInStorerSize.CreateColumn("ExpStorerID4", DbType.String);
                this.dtInStorerSize.CreateColumn("ExpStorerID5", DbType.String);
            }
            // Clears old allocation rows before a new calculation.
            this.dtInStorerSize.Clear();
        }
        /// <summary>
        /// Always builds a new table. Besides the saved columns it has SizeName, BarCode,
        /// ConfirmQty, ExpStorerID, ExpStorerCode and IsSelect, which PostBillData removes from its
        /// copy before saving.
        /// </summary>
        public void CreateInStorerSizeTable2()
        {
            this.dtInStorerSize = new DataTable();
            this.dtInStorerSize.CreateColumn("CompanyID", DbType.String);
            this.dtInStorerSize.CreateColumn("BillNo", DbType.String);
            this.dtInStorerSize.CreateColumn("Sequence", DbType.String);
            this.dtInStorerSize.CreateColumn("MaterialID", DbType.String);
            this.dtInStorerSize.CreateColumn("MaterialCode", DbType.String);
            this.dtInStorerSize.CreateColumn("MaterialShortName", DbType.String);
            this.dtInStorerSize.CreateColumn("UnitID", DbType.String);
            this.dtInStorerSize.CreateColumn("SizeID", DbType.String);
            this.dtInStorerSize.CreateColumn("SizeName", DbType.String);
            this.dtInStorerSize.CreateColumn("BarCode", DbType.String);
            this.dtInStorerSize.CreateColumn("Qty", DbType.Int32);
            this.dtInStorerSize.CreateColumn("ConfirmQty", DbType.Int32);
            this.dtInStorerSize.CreateColumn("InQty", DbType.Int32);
            this.dtInStorerSize.CreateColumn("ExpStorerID1", DbType.String);
            this.dtInStorerSize.CreateColumn("ExpStorerID", DbType.String);
            this.dtInStorerSize.CreateColumn("ExpStorerCode", DbType.String);
            this.dtInStorerSize.CreateColumn("ExpStorerID2", DbType.String);
            this.dtInStorerSize.CreateColumn("ExpStorerID3", DbType.String);
            this.dtInStorerSize.CreateColumn("ExpStorerID4", DbType.String);
            this.dtInStorerSize.CreateColumn("ExpStorerID5", DbType.String);
            this.dtInStorerSize.CreateColumn("IsSelect", DbType.Int32);
        }

        /// <summary>
        /// 创建并初始化结构
        /// </summary>
        private void CreateClassifyMatTable()
        {
            // Schema matches the fields AddClassifyMatRow and the split and delete methods use. It
            // is created once and emptied on each call.
            if (this.dtClassifyMat == null)
            {
                this.dtClassifyMat = new DataTable();
                this.dtClassifyMat.CreateColumn("IsSelect", DbType.Int32);
                this.dtClassifyMat.CreateColumn("CompanyID", DbType.String);
                this.dtClassifyMat.CreateColumn("BillNo", DbType.String);
                this.dtClassifyMat.CreateColumn("Sequence", DbType.String);
                this.dtClassifyMat.CreateColumn("MaterialID", DbType.String);
                this.dtClassifyMat.CreateColumn("MaterialCode", DbType.String);
                this.dtClassifyMat.CreateColumn("MaterialShortName", DbType.String);
                this.dtClassifyMat.CreateColumn("SizeID", DbType.String);
                this.dtClassifyMat.CreateColumn("StorerID", DbType.String);
                this.dtClassifyMat.CreateColumn("StorerCode", DbType.String);
                this.dtClassifyMat.CreateColumn("Qty", DbType.Int32);
                this.dtClassifyMat.CreateColumn("RemainQty", DbType.Int32);

            }
            // Emptying the table here also drops any split rows.
            this.dtClassifyMat.Clear();
        }

        /// <summary>
        /// Created once and emptied on each preview, so staff rows of an earlier preview never
        /// carry over.
        /// </summary>
        private void CreatePersonInfoTable()
        {
            if (this.dtPersonInfo == null)
            {
                this.dtPersonInfo = new DataTable();
                dtPersonInfo.CreateColumn("CompanyID", DbType.String);          //公司
                dtPersonInfo.CreateColumn("BillNo", DbType.String);             //任务单号
                dtPersonInfo.CreateColumn("Sequence", DbType.String);           //行号
                dtPersonInfo.CreateColumn("TaskType", DbType.String);           //任务类型
                dtPersonInfo.CreateColumn("SourceBillNo", DbType.String);       //来源单据号
                dtPersonInfo.CreateColumn("SourceBillTypeID", DbType.String);   //来源单据类型

                dtPersonInfo.CreateColumn("PersonnelID", DbType.String);        //人员ID
                dtPersonInfo.CreateColumn("PersonnelCode", DbType.String);      //人员编码
                dtPersonInfo.CreateColumn("PersonnelName", DbType.String);      //人员名称
                dtPersonInfo.CreateColumn("InQty", DbType.Int32);               //加载数量
                dtPersonInfo.CreateColumn("OutQty", DbType.Int32);              //完成数量
                dtPersonInfo.CreateColumn("TaskStatus", DbType.Int32);          //任务状态
                dtPersonInfo.CreateColumn("SyncStatus", DbType.Int32);          //同步状态
            }
            // Clearing here also restarts Sequence numbering at 0001.
            this.dtPersonInfo.Clear();
        }

        /// <summary>
        /// Created once and emptied on each preview, so AddMasterInfoRow leaves exactly one header
        /// row.
        /// </summary>
        private void CreateMasterTable()
        {
            if (this.dtMasterInfo == null)
            {
                this.dtMasterInfo = new DataTable();
                this.dtMasterInfo.CreateColumn("CompanyID", DbType.String);             //公司
                this.dtMasterInfo.CreateColumn("BillNo", DbType.String);                //拣货单号
                this.dtMasterInfo.CreateColumn("BillTypeID", DbType.String);            //单据类型
                this.dtMasterInfo.CreateColumn("BillStatus", DbType.String);
                this.dtMasterInfo.CreateColumn("BillDate", DbType.DateTime);            //单据日期
                this.dtMasterInfo.CreateColumn("Operator", DbType.String);              //操作员
                this.dtMasterInfo.CreateColumn("StockID", DbType.String);               //库位
                this.dtMasterInfo.CreateColumn("ProjectType", DbType.String);           //任务类型
                this.dtMasterInfo.CreateColumn("ProjectDate", DbType.DateTime);               //任务日期
                this.dtMasterInfo.CreateColumn("PickType", DbType.String);              //是否越库拣货
                this.dtMasterInfo.CreateColumn("ModifyDTM", DbType.DateTime);                  //修改时间
                this.dtMasterInfo.CreateColumn("Classify", DbType.String);              //是否分类
                this.dtMasterInfo.CreateColumn("InRule", DbType.String);                //上架策略
                this.dtMasterInfo.CreateColumn("CreateBoxType", DbType.String);         //成套装箱
                this.dtMasterInfo.CreateColumn("Remark", DbType.String);                //备注
                this.dtMasterInfo.CreateColumn("CheckType", DbType.String);                //复核标识
            }
            // Must be empty before AddMasterInfoRow, because saving reads only Rows[0].
            this.dtMasterInfo.Clear();
        }

        /// <summary>
        /// Created once and emptied on each call, so a repeated preview lists each selected bill
        /// once.
        /// </summary>
        private void CreateSourceBillList()
        {
            if (this.dtSourceBillList == null)
            {
                this.dtSourceBillList = new DataTable();
                this.dtSourceBillList.CreateColumn("CompanyID", DbType.String);
                this.dtSourceBillList.CreateColumn("BillNo", DbType.String);
                this.dtSourceBillList.CreateColumn("Sequence", DbType.String);
                this.dtSourceBillList.CreateColumn("SourceBillTypeID", DbType.String);
                this.dtSourceBillList.CreateColumn("SourceBillNo", DbType.String);
                this.dtSourceBillList.CreateColumn("ObjectValue", DbType.String);
                this.dtSourceBillList.CreateColumn("ExchangeObject", DbType.String);
                this.dtSourceBillList.CreateColumn("Direction", DbType.Int32);
                this.dtSourceBillList.CreateColumn("SyncStatus", DbType.Int32);
                this.dtSourceBillList.CreateColumn("ManualBillNo", DbType.String);
            }
            // Clears both saved links and any SyncStatus values from an earlier preview.
            this.dtSourceBillList.Clear();
        }

        /// <summary>
        /// 获取选中来源单据的任务信息浏览表
        /// </summary>
        public DataTable GetTaskInfoExplorerTable()
        {
            // Builds a new read-only summary of the selected bills each call; edits to it do not
            // reach dtPur_BillList.
            DataTable dtExplorer = new DataTable();
            dtExplorer.CreateColumn("BillNo", DbType.String);
            dtExplorer.CreateColumn("BillTypeID", DbType.String);
            dtExplorer.CreateColumn("ManualBillNo", DbType.String);
            dtExplorer.CreateColumn("ExchangeObject", DbType.String);
            dtExplorer.CreateColumn("Qty", DbType.Int32);
            DataRow drNew = null;
            // Selection uses the same IsSelect = 1 filter as AddSourceBillList, so the summary
            // lists the same bills that will be linked.
            DataRow[] rows = this.dtPur_BillList.Select(" IsSelect = 1 ");
            foreach (DataRow item in rows)
            {
                drNew = dtExplorer.NewRow();
                drNew["BillNo"] = item["BillNo"];
                drNew["BillTypeID"] = item["BillTypeID"];
                drNew["ManualBillNo"] = item["ManualBillNo"];
                drNew["ExchangeObject"] = item["ExchangeObject"];
                drNew["Qty"] = item["Qty"];
                dtExplorer.Rows.Add(drNew);
            }
            return dtExplorer;
        }
        #endregion


        #endregion

        /// <summary>
        /// Null until GetPurBillSizeTable has run; then element 0 holds the number of material
        /// kinds and element 1 the total quantity.
        /// </summary>
        public string[] MatCountInfo
        {
            get { return this.matCountInfo; }
        }

        /// <summary>
        /// 临时产生的拣货任务号
        /// </summary>
        public string BillNo { get; set; }


        /// <summary>
        /// 获取本次新建任务的库存情况
        /// </summary>
        public DataTable TableStorerInvInfo
        {
            // Null until GetStorerInfo has run; it reflects CurUsed and RowOver as the allocation
            // routines update them.
            get { return this.dtStorerInvInfo; }
        }

        /// <summary>
        /// 上架任务单表身里面的明细
        /// </summary>
        public DataTable TableInStorerSize
        {
            // After CalculateTaskProject this is the server's allocation table with BillNo and
            // IsSelect added.
            get { return this.dtInStorerSize; }
        }

        /// <summary>
        /// 获取采购入库单总和表
        /// </summary>
        public DataTable DTMaterialCollect
        {
            // Null until GetPurBillSizeTable has run; CalculateTaskProject needs it loaded.
            get { return this.dtMaterialCollect; }
        }

        /// <summary>
        /// 获取采购入库单列表
        /// </summary>
        public DataTable TablePur_BillList
        {
            // Null until GetPur_BillTable has run; its IsSelect column drives every later step.
            get { return this.dtPur_BillList; }
        }

        /// <summary>
        /// 获取要分类物料汇总表
        /// </summary>
        public DataTable TableClassifyMat
        {
            // Null until CreateClassifyMatTable has run.
            get { return this.dtClassifyMat; }
        }

        /// <summary>
        /// 入库方式
        /// </summary>
        public int InWhere { get; set; }

        /// <summary>
        /// 复核标识
        /// </summary>
        public int CheckType { get; set; }

        /// <summary>
        /// 任务明细备注
        /// </summary>
        public string MasterRrmark { get; set; }

        /// <summary>
        /// 拆箱标志
        /// </summary>
        public int CreateBoxType { get; set; }

        /// <summary>
        /// 拣货发为： 0：常规拣货，1：越库双人复核拣货，2： 越库送检拣货
        /// </summary>
        public int IsCrossDocking { get; set; }

        /// <summary>
        /// Written into the header's DateTime column ProjectDate when posting, so the text must
        /// convert to a date or the assignment throws.
        /// </summary>
        public string ProjectDate { get; set; }
    
    }
}
