/*
 * Splits each incoming material quantity across warehouse containers and records every placement
 * as a new row in the in-storage size table. InitData hands over the shared DataTables, and
 * CalculateTaskProject then runs a fixed chain of steps for each material row. Each step takes
 * what it can from a running remainQty, and the last step books any leftover with no container.
 * The steps search the container inventory table with DataTable.Select filters and read capacities
 * from the container type table. They mark containers through the CurUsed and RowOver columns, so
 * earlier steps and earlier rows limit what later ones can use, and InitData must run before any
 * calculation.
 */
using System;
using System.Text;
using System.Data;
using System.Linq;

namespace FrmWMS.WMSProject
{
    /// <summary>
    /// 上架计算分派类
    /// </summary>
    public class ShelvesCalculate
    {

        /// <summary>
        /// 单据号
        /// </summary>
        public string BillNo
        {
            // Written into the BillNo column of every placement row that AddInStorerRow creates.
            get;
            set;
        }

        /// <summary>
        /// 上架计算器具列名
        /// </summary>
        protected string CalcStoreColumnName = "ModelID";

        /// <summary>
        /// 新件自动出库物料集合
        /// </summary>
        private DataTable dtMaterialCollect = null;

        /// <summary>
        /// 库位器具库存信息
        /// </summary>
        private DataTable dtStorerInvInfo = null;

        /// <summary>
        /// 器具类型信息
        /// </summary>
        private DataTable dtStorerTypeInfo = null;

        /// <summary>
        /// 入库单器具尺码明细
        /// </summary>
        private DataTable dtInStorerSize = null;


        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="_billNo"></param>
        /// <param name="_dtMaterialCollect"></param>
        /// <param name="_dtStorerInvInfo"></param>
        /// <param name="_dtStorerTypeInfo"></param>
        /// <param name="_dtInStorerSize"></param>
        public void InitData(string _billNo, ref DataTable _dtMaterialCollect, ref DataTable _dtStorerInvInfo, 
            ref DataTable _dtStorerTypeInfo, ref DataTable _dtInStorerSize)
        {
            // Only references are kept, so every later edit (CurUsed, RowOver, MaterialID and new
            // placement rows) lands in the caller's own DataTable objects.
            this.BillNo = _billNo;
            this.dtMaterialCollect = _dtMaterialCollect;
            this.dtStorerInvInfo = _dtStorerInvInfo;
            this.dtStorerTypeInfo = _dtStorerTypeInfo;
            this.dtInStorerSize = _dtInStorerSize;
        }


        /// <summary>
        /// 上架计算（新件专用，按照明细数据）
        /// </summary>
        /// <param name="upStorerRule">上架规则 0=成品上架 1=半成品上架</param>
        /// <param name="canMiscibleRule">是否可混放规则 0=禁止混放 1=允许混放</param>
        /// <returns></returns>
        public string CalculateTaskProject(int upStorerRule, int canMiscibleRule)
        {
            // Always returned as "0"; the real results are the edited tables and each row's
            // RemainQty.
            string resultValue = "0";
            string dtFilter = string.Empty;
            decimal remainQty = 0;

            //按物料类别计算
            if (upStorerRule == 0)
            {
                // Rows are processed in table order. Allocations update CurUsed and RowOver in the
                // shared inventory table, so earlier material rows get first pick of containers.
                foreach (DataRow item in dtMaterialCollect.Rows)
                {
                    remainQty = Convert.ToDecimal(item["RemainQty"]);
                    // Scope for rule 0 is the same CardID and KindID, the same SeasonID or a
                    // container with no season, and ExtentCode '0'. CardID, KindID and SeasonID
                    // are trimmed, so they must not be null, and the values are pasted into the
                    // filter text as they are.
                    dtFilter = " CardID = '" + item.Field<string>("CardID").Trim() + "' And KindID = '" + item.Field<string>("KindID").Trim()
                        + "' And (SeasonID = '" + item.Field<string>("SeasonID").Trim() + "' Or Isnull(SeasonID,'') = '') And ExtentCode = '0' ";

                    // The steps run in a fixed order: containers already holding this material and
                    // size, then an empty container chosen by size, then an empty or mixable
                    // container, then a leftover booked with no container. Each step does nothing
                    // once remainQty has reached zero.
                    CalcSingleUnTask(dtFilter, item.Field<string>(CalcStoreColumnName), item.Field<string>("MaterialID"), item.Field<string>("SizeID"), ref remainQty, item);
                    CalcSingleUnEmpty(dtFilter, item.Field<string>(CalcStoreColumnName), ref remainQty, item);
                    CalcSingleUnEmptyOrConfuse(dtFilter, item.Field<string>(CalcStoreColumnName), item.Field<string>("MaterialID"), ref remainQty, item);
                    CalcSingleUpEmptyStorer(ref remainQty, item);

                    // Normally zero here, because CalcSingleUpEmptyStorer books any positive
                    // remainder; a starting value at or below zero is written back unchanged.
                    item["RemainQty"] = remainQty;
                    item.EndEdit();
                }
            }
            //按物料计算
            else
            {
                //禁止混放
                if (canMiscibleRule == 0)
                {
                    foreach (DataRow item in dtMaterialCollect.Rows)
                    {
                        remainQty = Convert.ToDecimal(item["RemainQty"]);
                        // By-material scope is only the same CardID and ExtentCode '1'. Kind,
                        // season and the ModelID column play no part in it.
                        dtFilter = " CardID = '" + item.Field<string>("CardID").Trim() + "'  And ExtentCode = '1' ";

                        // With no mixing the order is: same material and size, then any empty
                        // container, then mixable containers already holding this material, then
                        // the container-less leftover.
                        CalcSingleUpTempStorer(dtFilter, item.Field<string>(CalcStoreColumnName), item.Field<string>("MaterialID"), item.Field<string>("SizeID"), ref remainQty, item);
                        CalcSingleUpTempEmptyStorer(dtFilter, item.Field<string>(CalcStoreColumnName), item.Field<string>("MaterialID"), item.Field<string>("SizeID"), ref remainQty, item);
                        CalcSingleUnTempConfuse(dtFilter, item.Field<string>(CalcStoreColumnName), item.Field<string>("MaterialID"), ref remainQty, item);
                        CalcSingleUpEmptyStorer(ref remainQty, item);

                        item["RemainQty"] = remainQty;
                        item.EndEdit();
                    }
                }
                //允许混放，优先器具
                else
                {
                    foreach (DataRow item in dtMaterialCollect.Rows)
                    {
                        remainQty = Convert.ToDecimal(item["RemainQty"]);
                        dtFilter = " CardID = '" + item.Field<string>("CardID").Trim() + "'  And ExtentCode = '1' ";
                        
                        // When mixing is allowed, the first step takes any open container holding
                        // this material, whatever its size or mix flag. Then come empty
                        // containers, then the leftover.
                        CalcSingleUnTempAllConfuse(dtFilter, item.Field<string>(CalcStoreColumnName), item.Field<string>("MaterialID"), ref remainQty, item);
                        CalcSingleUpTempEmptyStorer(dtFilter, item.Field<string>(CalcStoreColumnName), item.Field<string>("MaterialID"), item.Field<string>("SizeID"), ref remainQty, item);
                        CalcSingleUpEmptyStorer(ref remainQty, item);

                        item["RemainQty"] = remainQty;
                        item.EndEdit();
                    }
                }
            }

            return resultValue;
        }


        /// <summary>
        /// 上架计算（新件专用，按照明细数据）
        /// </summary>
        /// <param name="upStorerRule">上架规则 0=成品上架 1=半成品上架</param>
        /// <param name="canMiscibleRule">是否可混放规则 0=禁止混放 1=允许混放</param>
        /// <param name="remainQty">计算数量</param>
        /// <param name="item">计算行</param>
        /// <returns></returns>
        public string CalculateTaskProject(int upStorerRule, int canMiscibleRule, ref decimal remainQty, ref DataRow item)
        {
            // Runs the same step chains as the loop overload, for one row. The result comes back
            // through the caller's remainQty and the edited tables, and item's RemainQty column is
            // not written here.
            string resultValue = "0";
            string dtFilter = string.Empty;

            //按物料类别计算
            if (upStorerRule == 0)
            {
                // Like the loop version, this filter keeps to containers with ExtentCode = '0'.
                dtFilter = " CardID = '" + item.Field<string>("CardID").Trim() + "' And KindID = '" + item.Field<string>("KindID").Trim()
                    + "' And (SeasonID = '" + item.Field<string>("SeasonID").Trim() + "' Or Isnull(SeasonID,'') = '') And ExtentCode = '0' ";

                CalcSingleUnTask(dtFilter, item.Field<string>(CalcStoreColumnName), item.Field<string>("MaterialID"), item.Field<string>("SizeID"), ref remainQty, item);
                CalcSingleUnEmpty(dtFilter, item.Field<string>(CalcStoreColumnName), ref remainQty, item);
                CalcSingleUnEmptyOrConfuse(dtFilter, item.Field<string>(CalcStoreColumnName), item.Field<string>("MaterialID"), ref remainQty, item);
                CalcSingleUpEmptyStorer(ref remainQty, item);
            }
            //按物料计算
            else
            {
                // Built once and shared by both mixing modes; it has the same scope as the loop
                // overload.
                dtFilter = " CardID = '" + item.Field<string>("CardID").Trim() + "' And ExtentCode = '1' ";
                //禁止混放
                if (canMiscibleRule == 0)
                {
                    CalcSingleUpTempStorer(dtFilter, item.Field<string>(CalcStoreColumnName), item.Field<string>("MaterialID"), item.Field<string>("SizeID"), ref remainQty, item);
                    CalcSingleUpTempEmptyStorer(dtFilter, item.Field<string>(CalcStoreColumnName), item.Field<string>("MaterialID"), item.Field<string>("SizeID"), ref remainQty, item);
                    CalcSingleUnTempConfuse(dtFilter, item.Field<string>(CalcStoreColumnName), item.Field<string>("MaterialID"), ref remainQty, item);
                    CalcSingleUpEmptyStorer(ref remainQty, item);
                }
                //允许混放，优先器具
                else
                {
                    CalcSingleUnTempAllConfuse(dtFilter, item.Field<string>(CalcStoreColumnName), item.Field<string>("MaterialID"), ref remainQty, item);
                    CalcSingleUpTempEmptyStorer(dtFilter, item.Field<string>(CalcStoreColumnName), item.Field<string>("MaterialID"), item.Field<string>("SizeID"), ref remainQty, item);
                    CalcSingleUpEmptyStorer(ref remainQty, item);
                }
            }

            return resultValue;
        }



        #region 内部方法


        /// <summary>
        /// 未设置状态，不混放（匹配库存物料数量、物料是新件、按照物料最后出库时间有序排列[先进先出]）
        /// </summary>
        /// <param name="preFilter">前过滤语句</param>
        /// <param name="calcID">计算器具（模式为空，梯度为物料）</param>
        /// <param name="materialID">物料ID</param>
        /// <param name="remainQty">计算数量</param>
        /// <param name="item">计算行</param>
        protected void CalcSingleUnTask(string preFilter, string calcID, string materialID, string sizeID, ref decimal remainQty, DataRow item)
        {
            if(remainQty <= 0)
            {
                return;
            }

            DataRow[] rows = null;
            // Matches the ModelID column (through CalcStoreColumnName), the material and the size
            // inside the caller's scope. RowOver = 0 skips containers that earlier steps or rows
            // filled or rejected.
            string dtFilter = preFilter + " And " + CalcStoreColumnName + " = '" + calcID + "' And MaterialID = '" + materialID + "' And SizeID = '" + sizeID + "'";
            rows = dtStorerInvInfo.Select(dtFilter + " And RowOver = 0 ");
            if(rows.Length != 0)
            {
                OperateInStore(calcID, ref rows, ref remainQty, item);
            }
        }


        /// <summary>
        /// 未设置状态，无货添加（最大数量器具空余量，查找一半器具空余量，一半器具空余量）
        /// </summary>
        /// <param name="preFilter">前过滤语句</param>
        /// <param name="calcID">计算器具（模式为空，梯度为物料）</param>
        /// <param name="remainQty">计算数量</param>
        /// <param name="item">计算行</param>
        protected void CalcSingleUnEmpty(string preFilter, string calcID, ref decimal remainQty, DataRow item)
        {
            if (remainQty <= 0)
            {
                return;
            }

            // Only open empty containers (blank MaterialID) of this model are candidates; if there
            // are none, the next step takes over.
            DataRow[] rows = dtStorerInvInfo.Select(preFilter + " And " + CalcStoreColumnName + " = '" + calcID + "' And MaterialID = '' And RowOver = 0 ");
            if (rows.Length == 0)
            {
                return ;
            }
            string storerTypeID = GetEmptyStorerType(rows);
            // Capacities for this model come from the type table, limited to the types of the
            // empty containers just found.
            DataRow[] typeRows = dtStorerTypeInfo.Select(CalcStoreColumnName + " = '" + calcID + "' And StorerTypeID In (" + storerTypeID + ") ");
            if (typeRows.Length != 0)
            {
                decimal equalQty = 0;
                string selectedTypeID = string.Empty;
                // Passed to GetGreaterStorerTypeID as the amount to compare against each capacity.
                decimal tempCount = remainQty;

                //按照器具类型最大数量排序查找大于余量的器具
                if (GetGreaterStorerTypeID(typeRows, tempCount, ref selectedTypeID, ref equalQty))
                {
                    // The query is repeated for only the chosen type, so rows[0] is an empty
                    // container of that size.
                    rows = dtStorerInvInfo.Select(preFilter + " And StorerTypeID = '" + selectedTypeID
                        + "' And " + CalcStoreColumnName + " = '" + calcID + "' And MaterialID = '' And RowOver = 0 ");
                }
                else
                {
                    // No type is filled to at least 85% by the remainder, so nothing is placed and
                    // the quantity moves on to the next step.
                    return;
                }

                if (rows.Length != 0)
                {
                    // Example: with 90 remaining and a chosen MaxCount of 50, 50 is placed and the
                    // container closes. The next pass finds 40/50 = 0.8, below 0.85, so it returns
                    // with 40 left for the next step.
                    if (remainQty >= equalQty)
                    {
                        // A full container keeps a blank MaterialID, but RowOver = 1 removes it
                        // from every later search.
                        AddInStorerRow(rows[0]["StorerID"], equalQty, item);
                        rows[0]["CurUsed"] = Convert.ToDecimal(rows[0]["CurUsed"]) + equalQty;
                        rows[0]["RowOver"] = 1;

                        remainQty = remainQty - equalQty;
                    }
                    else
                    {
                        // On a partial fill the container is stamped with this material and size
                        // and left open. It no longer matches blank-MaterialID searches but can
                        // match later same-material searches.
                        AddInStorerRow(rows[0]["StorerID"], remainQty, item);
                        rows[0]["CurUsed"] = Convert.ToDecimal(rows[0]["CurUsed"]) + remainQty;
                        rows[0]["MaterialID"] = item["MaterialID"];
                        rows[0]["SizeID"] = item["SizeID"];
                        rows[0]["RowOver"] = 0;

                        remainQty = 0;
                    }

                    if (remainQty > 0)
                    {
                        // Every pass that reaches here has closed one container. Recursion ends
                        // when the remainder is gone, no empty container of the chosen type is
                        // left, or no type reaches the 85% mark.
                        CalcSingleUnEmpty(preFilter, calcID, ref remainQty, item);
                    }
                }
            }
            else
            {
                // With no capacity row for these empty types, the whole remainder goes into the
                // first empty container with no limit.
                AddInStorerRow(rows[0]["StorerID"], remainQty, item);
                rows[0]["CurUsed"] = Convert.ToDecimal(rows[0]["CurUsed"]) + remainQty;
                rows[0]["MaterialID"] = item["MaterialID"];
                rows[0]["SizeID"] = item["SizeID"];
                rows[0]["RowOver"] = 0;
                
                remainQty = 0;
            }
        }


        /// <summary>
        /// 获取需要使用空器具类型范围
        /// </summary>
        /// <param name="rows">器具类型数据</param>
        /// <returns>器具类型范围</returns>
        protected string GetEmptyStorerType(DataRow[] rows)
        {
            //器具类型分组
            var typeGroups = rows.GroupBy(item => new { StorerTypeID = item["StorerTypeID"].ToString().Trim() }).Select(x1 => x1.Key);

            StringBuilder sb = new StringBuilder();
            // The leading '' keeps the In list valid when no types exist and lets blank type IDs
            // match.
            sb.Append("'',");
            if (typeGroups != null)
            {
                foreach (var storerTypeItem in typeGroups)
                {
                    sb.Append("'" + storerTypeItem.StorerTypeID + "',");
                }
            }

            // Example: types "A ", "B", "A" give '','A','B' after the trailing comma is trimmed.
            string storerTypeStr = sb.ToString().Trim(new char[] { ',' });
            return storerTypeStr;
        }


        /// <summary>
        /// 根据数量，获取由大至小的第一个器具
        /// </summary>
        /// <param name="typeRows">器具类型数据</param>
        /// <param name="equalQty">余量</param>
        /// <param name="storerTypeID">器具类型ID</param>
        /// <param name="maxCount">器具类型数量</param>
        /// <returns>是否计算成功</returns>
        protected bool GetGreaterStorerTypeID(DataRow[] typeRows, decimal equalQty, ref string storerTypeID, ref decimal maxCount)
        {
            //按照器具类型最大器具数查找，余量不小于器具数量的85%
            var typeCount = typeRows.Where(typeItem => equalQty / Convert.ToDecimal(typeItem["MaxCount"]) >= 0.85m).GroupBy(
                    typeItem => typeItem["StorerTypeID"].ToString().Trim()).Select(x1 => new { Key = x1.Key, MaxCount = x1.Max(typeItem => Convert.ToDecimal(typeItem["MaxCount"])) });
            // Groups keep typeRows order, so the first qualifying type in table order is picked,
            // with its largest MaxCount. Example: a remainder of 90 passes MaxCount 100 (0.9) but
            // not 200 (0.45). MaxCount must be non-zero because the remainder is divided by it.
            if (typeCount != null && typeCount.Count() > 0)
            {
                storerTypeID = typeCount.FirstOrDefault().Key;
                maxCount = typeCount.FirstOrDefault().MaxCount;
                return true;
            }
            else return false;
        }


        /// <summary>
        /// 根据数量，获取由小至大的第一个器具
        /// </summary>
        /// <param name="typeRows">器具类型数据</param>
        /// <param name="equalQty">余量</param>
        /// <param name="storerTypeID">器具类型ID</param>
        /// <param name="rate">空余量比率</param>
        /// <param name="maxCount">器具类型数量</param>
        /// <returns>是否计算成功</returns>
        protected bool GetLesserStorerTypeID(DataRow[] typeRows, decimal equalQty, ref string storerTypeID, ref decimal maxCount, ref decimal rate)
        {
            //按照器具类型分组，取器具类型的最小数量
            var typeCount = typeRows.GroupBy(
                typeItem => typeItem["StorerTypeID"].ToString().Trim()).Select(x1 => new { Key = x1.Key, MaxCount = x1.Min(typeItem => Convert.ToDecimal(typeItem["MaxCount"])) });
            // Takes the first type in typeRows order and its smallest MaxCount. Returns false only
            // when typeRows is empty.
            if (typeCount != null && typeCount.Count() > 0)
            {
                storerTypeID = typeCount.FirstOrDefault().Key;
                maxCount = typeCount.FirstOrDefault().MaxCount;
                // The share of that capacity the remainder would fill; for example 20 against 100
                // gives 0.2.
                rate = equalQty / maxCount;
                return true;
            }
            else return false;
        }


        /// <summary>
        /// 未设置状态，无货或允许混放添加（首先选择混放，然后选择最大数量器具空余量，查找一半器具空余量，一半器具空余量）
        /// </summary>
        /// <param name="preFilter">前过滤语句</param>
        /// <param name="calcID">计算器具（模式为空，梯度为物料）</param>
        /// <param name="materialID">物料ID</param>
        /// <param name="remainQty">计算数量</param>
        /// <param name="item">计算行</param>
        protected void CalcSingleUnEmptyOrConfuse(string preFilter, string calcID, string materialID, ref decimal remainQty, DataRow item)
        {
            if (remainQty <= 0)
            {
                return;
            }

            // bestEmptyQty receives the chosen capacity and minEmptyCount the fill rate from
            // GetLesserStorerTypeID; both stay 0 if no type row matches.
            decimal bestEmptyQty = 0;
            decimal minEmptyCount = 0;
            string selectedTypeID = string.Empty;
            string dtFilter = preFilter + " And " + CalcStoreColumnName + " = '" + calcID + "'";
            DataRow[] rows = dtStorerInvInfo.Select(dtFilter + " And MaterialID = '' And RowOver = 0 ");
            if (rows.Length != 0)
            {
                // Lists the types of the empty containers so that only their capacities are read.
                string emptyTypeID = GetEmptyStorerType(rows);
          
                DataRow[] typeRows = dtStorerTypeInfo.Select(CalcStoreColumnName + " = '" + calcID + "' And StorerTypeID In (" + emptyTypeID + ") ");
                if (typeRows.Length != 0)
                {
                    if (GetLesserStorerTypeID(typeRows, remainQty, ref selectedTypeID, ref bestEmptyQty, ref minEmptyCount))
                    {
                        //最小空余数量小于25%
                        if (minEmptyCount < 0.25m)
                        {
                            //存在容许混放器具未放满，先放混放
                            decimal confuseQty = GetConfuseMaxQty(materialID, calcID, dtFilter, remainQty);
                            // Example: 20 against a smallest capacity of 100 gives rate 0.2. If
                            // open mixable containers of this material have 30 free, all 20 go
                            // there and no empty container is opened; with only 10 free, an empty
                            // container is used instead.
                            if (confuseQty >= remainQty)
                            {
                                CalcSingleUnConfuse(preFilter, calcID, materialID, ref remainQty, item);
                                return;
                            }
                        }

                        //按照器具类型最大器具数查找
                        rows = dtStorerInvInfo.Select(preFilter + " And StorerTypeID = '" + selectedTypeID
                            + "' And " + CalcStoreColumnName + " = '" + calcID + "' And MaterialID = '' And RowOver = 0 ");
                    }
                }

                // Uses at most one empty container. It is either filled to capacity and closed, or
                // given the whole remainder and stamped with the material and size. Anything left
                // goes to the next step in the chain, as nothing here recurses.
                if (remainQty >= bestEmptyQty)
                {
                    AddInStorerRow(rows[0]["StorerID"], bestEmptyQty, item);
                    rows[0]["CurUsed"] = Convert.ToDecimal(rows[0]["CurUsed"]) + bestEmptyQty;
                    rows[0]["RowOver"] = 1;
                    
                    remainQty = remainQty - bestEmptyQty;
                }
                else
                {
                    AddInStorerRow(rows[0]["StorerID"], remainQty, item);
                    rows[0]["CurUsed"] = Convert.ToDecimal(rows[0]["CurUsed"]) + remainQty;
                    rows[0]["MaterialID"] = item["MaterialID"];
                    rows[0]["SizeID"] = item["SizeID"];

                    remainQty = 0;
                }

                rows[0].EndEdit();
            }
            else
            {
                // With no empty container left, the remainder falls back to mixable containers
                // that already hold this material.
                CalcSingleUnConfuse(preFilter, calcID, materialID, ref remainQty, item);
            }
        }


        /// <summary>
        /// 未设置状态，允许混放（匹配库存物料数量、按照物料数量器具空余量有序排列[优先混放]）
        /// </summary>
        /// <param name="preFilter">前过滤语句</param>
        /// <param name="calcID">计算器具（模式为空，梯度为物料）</param>
        /// <param name="materialID">物料ID</param>
        /// <param name="remainQty">计算数量</param>
        /// <param name="item">计算行</param>
        protected void CalcSingleUnConfuse(string preFilter, string calcID, string materialID, ref decimal remainQty, DataRow item)
        {
            // Only open mixable (CanMiscible = 1) containers of this model holding this material,
            // of any size. No remainQty guard is needed because OperateInStore stops at zero.
            DataRow[] rows = dtStorerInvInfo.Select(preFilter + " And " + CalcStoreColumnName + " = '" + calcID + "' And MaterialID = '" + materialID + "' And CanMiscible = 1 " + " And RowOver = 0 ");
            if (rows.Length != 0)
            {
                OperateInStore(calcID, ref rows, ref remainQty, item);
            }
        }


        /// <summary>
        /// 获取混放器具的最大余量
        /// </summary>
        /// <param name="materialID">物料ID</param>
        /// <param name="calcID">计算ID</param>
        /// <param name="filter">过滤条件</param>
        /// <param name="remianQty">剩余量</param>
        /// <returns>最大余量</returns>
        protected decimal GetConfuseMaxQty(string materialID, string calcID, string filter, decimal remianQty)
        {
            decimal resultValue = 0;
            decimal canQty = 0;
            // An empty filter drops the joining And so the Select text stays valid.
            filter = filter.Trim() == string.Empty ? string.Empty : filter + " And ";

            DataRow[] rows = dtStorerInvInfo.Select(filter + " MaterialID = '" + materialID + "' And CanMiscible = 1 " + " And RowOver = 0 ");
            foreach (DataRow item in rows)
            {
                // Containers already over capacity are closed here (RowOver = 1), so the placement
                // step that follows no longer finds them either.
                if (CheckCanStoreQty(item["StorerTypeID"].ToString().Trim(), item["StorerID"].ToString().Trim(), calcID, ref canQty, remianQty) == false)
                {
                    item["RowOver"] = 1;
                    item.EndEdit();
                    continue;
                }

                // Sums the free room of every matching container; one whose type has no capacity
                // row counts as the full remainder. Example: 10 and 15 free give 25.
                resultValue += canQty;
            }

            return resultValue;
        }


        /// <summary>
        /// 未设置状态，禁止混放（匹配本物料的器具库存数量、物料是新件、物料数量和器具数量梯度一致、按照物料号排序/品种或SKC排序）
        /// </summary>
        /// <param name="preFilter">前过滤语句</param>
        /// <param name="calcID">计算器具ID</param>
        /// <param name="materialID">物料ID</param>
        /// <param name="sizeID">尺码ID</param>
        /// <param name="remainQty">计算数量</param>
        /// <param name="item">计算行</param>
        protected void CalcSingleUpTempStorer(string preFilter, string calcID, string materialID, string sizeID, ref decimal remainQty, DataRow item)
        {
            if (remainQty <= 0)
            {
                return;
            }

            DataRow[] rows = null;
            // Matches material and size inside the scope with no ModelID condition. calcID is
            // still used when CheckCanStoreQty looks up the capacity row.
            string dtFilter = preFilter + " And MaterialID = '" + materialID + "' And SizeID = '" + sizeID + "'";
            rows = dtStorerInvInfo.Select(dtFilter + " And RowOver = 0 ");
            if (rows.Length != 0)
            {
                OperateInStore(calcID, ref rows, ref remainQty, item);
            }
        }


        /// <summary>
        /// 未设置状态，禁止混放（匹配库存物料数量、物料是非新件、物料数量和器具数量梯度一致、按照物料号排序/品种或SKC排序）
        /// </summary>
        /// <param name="preFilter">前过滤语句</param>
        /// <param name="calcID">计算器具ID</param>
        /// <param name="materialID">物料ID</param>
        /// <param name="remainQty">计算数量</param>
        /// <param name="item">计算行</param>
        protected void CalcSingleUnTempConfuse(string preFilter, string calcID, string materialID, ref decimal remainQty, DataRow item)
        {
            // Mixable containers that already hold this material, of any size.
            DataRow[] rows = dtStorerInvInfo.Select(preFilter + " And MaterialID = '" + materialID + "' And CanMiscible = 1 " + " And RowOver = 0 ");
            if (rows.Length != 0)
            {
                OperateInStore(calcID, ref rows, ref remainQty, item);
            }
        }


        /// <summary>
        /// 未设置状态，禁止混放（匹配库存物料数量、匹配本物料的空余器具数量、物料是新件、物料数量和器具数量梯度一致、按照物料号排序/品种或SKC排序）
        /// </summary>
        /// <param name="preFilter">前过滤语句</param>
        /// <param name="calcID">计算器具ID</param>
        /// <param name="materialID">物料ID</param>
        /// <param name="sizeID">尺码ID</param>
        /// <param name="remainQty">计算数量</param>
        /// <param name="item">计算行</param>
        protected void CalcSingleUpTempEmptyStorer(string preFilter, string calcID, string materialID, string sizeID, ref decimal remainQty, DataRow item)
        {
            if (remainQty <= 0)
            {
                return;
            }

            DataRow[] rows = null;
            // Any open empty container in the scope, of any type or model; OperateInStore checks
            // capacity container by container.
            string dtFilter = preFilter + " And MaterialID = '' ";
            rows = dtStorerInvInfo.Select(dtFilter + " And RowOver = 0 ");
            if (rows.Length != 0)
            {
                OperateInStore(calcID, ref rows, ref remainQty, item);
            }
        }


        /// <summary>
        /// 未设置状态，允许混放（匹配库存物料数量、物料是新件、物料数量和器具数量梯度一致、按照物料号排序/品种或SKC排序）
        /// </summary>
        /// <param name="preFilter">前过滤语句</param>
        /// <param name="calcID">计算器具ID</param>
        /// <param name="materialID">物料ID</param>
        /// <param name="remainQty">计算数量</param>
        /// <param name="item">计算行</param>
        protected void CalcSingleUnTempAllConfuse(string preFilter, string calcID, string materialID, ref decimal remainQty, DataRow item)
        {
            // Every open container holding this material, whatever its size or mix flag.
            DataRow[] rows = dtStorerInvInfo.Select(preFilter + " And MaterialID = '" + materialID + "' And RowOver = 0 ");
            if (rows.Length != 0)
            {
                OperateInStore(calcID, ref rows, ref remainQty, item);
            }
        }


        /// <summary>
        /// 操作器具（用于设置状态）
        /// </summary>
        /// <param name="calcID">计算器具</param>
        /// <param name="rows">库位器具集合</param>
        /// <param name="item">计算行</param>
        protected void OperateInStore(string calcID, ref DataRow[] rows, ref decimal remainQty, DataRow item)
        {
            decimal canAdd = 0;

            // Containers are filled in the order Select returned them, until the remainder runs
            // out.
            foreach (DataRow storerItem in rows)
            {
                if (remainQty <= 0)
                {
                    break;
                }

                //计算出，库位器具是否可容纳，返回实际可添加数量
                canAdd = 0;
                // Example: MaxCount 100, StorerQty total 60 and CurUsed total 10 give canAdd 30.
                // With 50 remaining the container takes 30 and closes, and 20 move on to the next
                // container.
                if (CheckCanStoreQty(storerItem["StorerTypeID"].ToString().Trim(), storerItem["StorerID"].ToString().Trim(), calcID, ref canAdd, remainQty) == false)
                {
                    // Over capacity: the container is closed so no later step or row tries it
                    // again.
                    storerItem["RowOver"] = 1;
                    storerItem.EndEdit();
                    continue;
                }

                if (canAdd > 0)
                {
                    //可以放下，已使用数量增加
                    if (remainQty >= canAdd)
                    {
                        // Also reached when no capacity row exists, because canAdd then equals the
                        // remainder: all of it is placed and the container is closed.
                        AddInStorerRow(storerItem["StorerID"], canAdd, item);
                        storerItem["CurUsed"] = Convert.ToDecimal(storerItem["CurUsed"]) + canAdd;
                        storerItem["RowOver"] = 1;

                        remainQty = remainQty - canAdd;
                    }
                    //器具能放余量
                    else
                    {
                        // A partial fill leaves RowOver at 0, so the container can take more from
                        // a later row or step.
                        AddInStorerRow(storerItem["StorerID"], remainQty, item);
                        storerItem["CurUsed"] = Convert.ToDecimal(storerItem["CurUsed"]) + remainQty;
                        
                        remainQty = 0;
                    }

                    //空间容器，模式尺码为空白
                    if (storerItem[CalcStoreColumnName].ToString().Trim() == string.Empty)
                    {
                        // An unassigned container is claimed for this model, material and size, so
                        // later filters on those columns find it.
                        storerItem[CalcStoreColumnName] = calcID;
                        storerItem["MaterialID"] = item["MaterialID"];
                        storerItem["SizeID"] = item["SizeID"];
                    }
                    else if (storerItem["MaterialID"].ToString().Trim() == string.Empty)
                    {
                        storerItem["MaterialID"] = item["MaterialID"];
                        storerItem["SizeID"] = item["SizeID"];
                    }
                }
                else
                {
                    // A container with no room left is closed.
                    storerItem["RowOver"] = 1;
                }

                storerItem.EndEdit();
            }
        }


        /// <summary>
        /// 检查是否可以放数量
        /// </summary>
        /// <param name="storerTypeID">容器类型ID</param>
        /// <param name="storerID">容器ID</param>
        /// <param name="calcID">计算器具</param>
        /// <param name="canQty">可放数量</param>
        /// <param name="remainQty">剩余数量</param>
        /// <returns></returns>
        protected bool CheckCanStoreQty(string storerTypeID, string storerID, string calcID, ref decimal canQty, decimal remainQty)
        {
            // Totals every inventory row of the container, so a container listed once per material
            // counts its whole load. Compute returns DBNull when nothing matches, and its text is
            // empty, hence the reset to 0.
            object tempUsed = dtStorerInvInfo.Compute("Sum(StorerQty)", " StorerID = '" + storerID + "' ");
            object tempCurUsed = dtStorerInvInfo.Compute("Sum(CurUsed)", " StorerID = '" + storerID + "' ");
            if (tempUsed == null || tempUsed.ToString().Trim() == string.Empty)
            {
                tempUsed = 0;
            }
            if (tempCurUsed == null || tempCurUsed.ToString().Trim() == string.Empty)
            {
                tempCurUsed = 0;
            }

            // Capacity is looked up by type and by the CalcStoreColumnName column; only the first
            // matching row is used.
            DataRow[] rows = dtStorerTypeInfo.Select(" StorerTypeID = '" + storerTypeID + "' And " + CalcStoreColumnName + " = '" + calcID + "' ");
            if (rows.Length != 0)
            {
                canQty = Convert.ToDecimal(rows[0]["MaxCount"]) - Convert.ToDecimal(tempUsed) - Convert.ToDecimal(tempCurUsed);
                // Over capacity returns false with 0. Exactly full returns true with 0, and
                // OperateInStore closes such a container too. Example: MaxCount 100, StorerQty 70
                // and CurUsed 40 give -10, so false.
                if (canQty < 0)
                {
                    canQty = 0;
                    return false;
                }
            }
            else
            {
                // Without a capacity row the container is treated as able to take the whole
                // remainder.
                canQty = remainQty;
            }

            return true;
        }


        /// <summary>
        /// 计算出，无法计算的余量
        /// </summary>
        /// <param name="remainQty">剩余数量</param>
        /// <param name="item">计算行</param>
        protected void CalcSingleUpEmptyStorer(ref decimal remainQty, DataRow item)
        {
            if (remainQty <= 0)
            {
                return;
            }

            // An empty storer ID books quantity that was placed in no container, so after this the
            // remainder is zero.
            AddInStorerRow(string.Empty, remainQty, item);
            remainQty = 0;
        }


        /// <summary>
        /// 添加器具
        /// </summary>
        /// <param name="storerID">器具ID</param>
        /// <param name="curQty">当前数量</param>
        protected void AddInStorerRow(object storerID, decimal curQty, DataRow item)
        {
            DataRow sInfoRow = null;

            sInfoRow = dtInStorerSize.NewRow();
            sInfoRow["CompanyID"] = FacPUB.SysParam.Company;
            sInfoRow["BillNo"] = BillNo;
            // Sequence follows the current row count, zero-padded to five digits: with 4 rows
            // already present the new row gets 00005.
            sInfoRow["Sequence"] = (dtInStorerSize.Rows.Count + 1).ToString("00000");
            
            sInfoRow["MaterialID"] = item["MaterialID"];
            sInfoRow["MaterialCode"] = item["MaterialCode"];
            sInfoRow["MaterialShortName"] = item["MaterialShortName"];
            sInfoRow["UnitID"] = item["UnitID"];
            sInfoRow["SizeID"] = item["SizeID"];
            sInfoRow["Qty"] = curQty;
            sInfoRow["InQty"] = 0;
            // Empty when CalcSingleUpEmptyStorer books a leftover that has no container.
            sInfoRow["ExpStorerID1"] = storerID;

            dtInStorerSize.Rows.Add(sInfoRow);
        }
        #endregion 内部方法
    }
}
