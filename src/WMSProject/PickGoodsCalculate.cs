/*
 * Allocates stock to an outbound bill by splitting each bill line's quantity across inventory rows
 * of the same material and size, and adds one pick-task row for each allocation. InitData must run
 * first. It keeps the caller's tables, so the inventory RemainQty and bill BillQty changes, and
 * the new task rows, land in tables the caller holds. CalculateOutTask sends each bill line to
 * DistributeProject, which calls itself until the line's quantity is used up or no stock is left.
 * Each task row also gets a sowing location, matched by source bill number or by customer
 * depending on the sowing rule.
 */
using System;
using System.Data;
using FacPUB;

namespace FrmWMS.WMSProject
{
    public class PickGoodsCalculate
    {
        #region 

        public string BillNo { get; set; }
        protected int CurPickType=0;
        /// <summary>
        /// 0 matches sowing rows by the bill line's SourceBillNo; any other value matches by
        /// VendCustID.
        /// </summary>
        private int CurSowingRule=0;

        #region 定义表

        DataTable dtOutBillSize = null;
        DataTable dtStorerInv = null;
        /// <summary>
        /// The inventory table's default view. Every DistributeProject call overwrites its
        /// RowFilter, so this filter is shared state between calls.
        /// </summary>
        DataView dvStorerInv = null;
        DataTable dtPickDetail = null;
        DataTable dtSowingNo = null;

        #endregion 

        #endregion 
        /// <summary>
        /// 构造函数
        /// </summary>
        public PickGoodsCalculate()
        {

        }
        #region 初始化
        /// <summary>
        /// The inventory table and the pick-detail table are changed in place later, so the caller
        /// sees the allocations in its own tables.
        /// </summary>
        public void InitData(string _billNo, int _curPickType, int _curSowingRule,ref DataTable _dtOutBillSize, ref DataTable _dtStorerInvInfo,ref DataTable _dtPickDetail, DataTable _dtSowingNo)
        {
            this.BillNo = _billNo;
            this.CurPickType = _curPickType;
            this.CurSowingRule = _curSowingRule;
            dtOutBillSize = _dtOutBillSize;
            dtStorerInv = _dtStorerInvInfo;
            dtPickDetail = _dtPickDetail;
            dtSowingNo = _dtSowingNo;
            dvStorerInv = dtStorerInv.DefaultView;
        }
        #endregion 
   
        #region 计算出库任务

        /// <summary>
        /// 计算出库任务
        /// </summary>
        public string CalculateOutTask()
        {
            string result = "0";
            string filter=string.Empty;
            // Lines are handled in the order Select returns them, and earlier lines consume
            // inventory first.
            DataRow[] drs = dtOutBillSize.Select(" RemainQty > 0 ");
            #region 生成任务
            foreach (DataRow item in drs)
            {
                // Values are quoted so that a single quote inside an ID does not break the filter
                // expression.
                filter = " MaterialID = '" + EscapeFilterValue(item.Field<string>("MaterialID")) + "' And SizeID = '" + EscapeFilterValue(item.Field<string>("SizeID")) + "' ";
                DistributeProject(filter, item);
            }
            #endregion
            return result;
        }

        /// <summary>
        /// 生成预分任务
        /// </summary>
        private void DistributeProject(string filter, DataRow item)
        {
            // BillQty is the quantity still to allocate for this line, and it is lowered as stock
            // is assigned. At zero or below, the recursion stops.
            int curQty = Convert.ToInt32(item["BillQty"]);
            if (curQty <= 0)
                return;
            DataRow drStorerInv = null;
            // Only rows with stock left match, so a row zeroed by an earlier allocation drops out
            // on the next call.
            dvStorerInv.RowFilter = filter + " And  RemainQty > 0 ";
            if (dvStorerInv.Count>0)
            { 
                #region 分配库存

                // The first row in view order is used. For example, with BillQty 10 and stock rows
                // of 6 and 8, the first pass takes 6 and leaves BillQty at 4. The next pass takes
                // 4 from the second row, leaving 4 there, and the third pass returns because
                // BillQty is 0.
                drStorerInv = dvStorerInv[0].Row;
                if (curQty >= drStorerInv.Field<decimal>("RemainQty"))
                {
                    AddOrUpDateTaskPickRow(drStorerInv["StorerID"], drStorerInv["StorerCode"],drStorerInv["SubAreaID"], drStorerInv["PassagewayID"], drStorerInv["ParentStorerCode"], drStorerInv.Field<decimal>("RemainQty"), item);
                    item["BillQty"] = curQty - drStorerInv.Field<decimal>("RemainQty");//减去已经分配数
                    drStorerInv["RemainQty"] = 0;
                    drStorerInv.EndEdit();//这行很重要，修改后确保值改变
                }
                else
                {
                    AddOrUpDateTaskPickRow(drStorerInv["StorerID"], drStorerInv["StorerCode"], drStorerInv["SubAreaID"], drStorerInv["PassagewayID"], drStorerInv["ParentStorerCode"], curQty, item);
                    item["BillQty"]=0;
                    drStorerInv["RemainQty"] = drStorerInv.Field<decimal>("RemainQty") - curQty;
                    drStorerInv.EndEdit();//这行很重要，修改后确保值改变
                }
                // Calls itself with the reduced BillQty and the same filter to place any
                // remainder.
                DistributeProject(filter, item);//循环计算

                #endregion 
            }
            else
            {
                #region 没有库存
                // 没有找到库存记录，则不指定库位生成任务
                AddOrUpDateTaskPickRow(string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, curQty, item);
                #endregion 
            }
        } 
        #endregion 

        /// <summary>
        /// 新增或修改任务表数据行
        /// </summary>
        private void AddOrUpDateTaskPickRow(object storerID, object storerCode, object subAreaID, object passagewayID, object parentStorerCode, decimal curQty, DataRow item)
        {
            AddTaskPickRow(storerID, storerCode, subAreaID, passagewayID, parentStorerCode, curQty, item, CurPickType);//新增             
        }

        /// <summary>
        /// 新增任务
        /// </summary>
        private void AddTaskPickRow(object storerID, object storerCode, object subAreaID, object passagewayID, object parentStorerCode, decimal curQty, DataRow item, int pickType)
        {
            DataRow NewRowPick = null;
            NewRowPick = dtPickDetail.NewRow();
            NewRowPick["IsSelect"] = 0;
            NewRowPick["CompanyID"] = SysParam.Company;
            NewRowPick["BillNo"] = BillNo;
            // Numbered from the current row count, so with 3 rows present the new row gets "0004".
            NewRowPick["Sequence"] = (dtPickDetail.Rows.Count + 1).ToString("0000");
            NewRowPick["MaterialID"] = item["MaterialID"];
            NewRowPick["MaterialCode"] = item["MaterialCode"];
            NewRowPick["MaterialShortName"] = item["MaterialShortName"];
            NewRowPick["UnitID"] = item["UnitID"];
            NewRowPick["SizeID"] = item["SizeID"];
            NewRowPick["Qty"] = curQty;
            NewRowPick["PickQty"] = 0;
            NewRowPick["NoConfirmQty"] = 0;
            NewRowPick["ExpStorerID"] = storerID;
            NewRowPick["ExpStorerCode"] = storerCode;
            NewRowPick["SubAreaID"] = subAreaID;
            NewRowPick["PassagewayID"] = passagewayID;
            NewRowPick["ParentStorerCode"] = parentStorerCode;
            NewRowPick["OutStatus"] = 0;
            NewRowPick["ExchangeObject"] = item["ExchangeObject"];
            NewRowPick["VendCustID"] = item["VendCustID"];
            NewRowPick["VendCustAddress"] = item["VendCustAddress"];
            NewRowPick["SourceBillNo"] = item["SourceBillNo"];
            NewRowPick["SourceBillTypeID"] = item["SourceBillTypeID"];
            #region 播种数据

            DataRow[] drArrySowing = null;
            if (CurSowingRule == 0)
            {
                drArrySowing = dtSowingNo.Select(" ObjectValue ='" + EscapeFilterValue(item["SourceBillNo"].ToString().Trim()) + "' ");
            }
            else
            {
                drArrySowing = dtSowingNo.Select(" ObjectValue ='" + EscapeFilterValue(item["VendCustID"].ToString().Trim()) + "' ");
            }
            // Takes the first matching sowing row. With no match, the column is set to DBNull.
            NewRowPick["SowingStorerID"] = drArrySowing.Length > 0 ? drArrySowing[0]["SowingStorerID"] : DBNull.Value;

            #endregion 
            dtPickDetail.Rows.Add(NewRowPick);
        }

        /// <summary>
        /// 转义筛选表达式中的单引号
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            // Doubles single quotes for a DataTable filter literal, so O'Neil becomes O''Neil. A
            // null value is returned as null.
            return value == null ? value : value.Replace("'", "''");
        }

    }
}
