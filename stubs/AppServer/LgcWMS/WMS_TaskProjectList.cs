// Stand-in for the application server's WMS_TaskProjectList operations (work tasks): the bill logic of the
// wave bill page FrmWMS_TaskProjectList: delete a wave, staff per stage, rechecker, sowing locations.
using System.Collections.Generic;
using System.Data;

namespace AppServer.LgcWMS
{
    public partial class WMS_TaskProjectList
    {
        /// <summary>
        /// CompanyID, BillNo, StockID: refuses a wave whose work has begun (something received, picked, put away or
        /// counted, or a stage finished); otherwise removes what the bill page does not delete itself (source-bill
        /// list, put-away, outbound, classify and adjustment rows) and frees its source bills (WmsStatus 0). "0" = ok.
        /// </summary>
        public DataSet DeleteProjectTask(string[] a, DataSet data)
        {
            var p = new Dictionary<string, object> { { "@CompanyID", a[0] }, { "@BillNo", a[1] } };
            DataTable started = Query(@"Select 1 From Wms_PickTaskPerson Where CompanyID = @CompanyID And BillNo = @BillNo And TaskStatus = 2
Union All Select 1 From Wms_PickTaskReceiptDetail Where CompanyID = @CompanyID And BillNo = @BillNo And IsNull(InQty, 0) > 0
Union All Select 1 From Wms_PickTaskPickDetail Where CompanyID = @CompanyID And BillNo = @BillNo And IsNull(PickQty, 0) > 0
Union All Select 1 From Wms_PickTaskInDetail Where CompanyID = @CompanyID And BillNo = @BillNo And IsNull(InQty, 0) > 0
Union All Select 1 From Wms_PickTaskCrStockDetail Where CompanyID = @CompanyID And BillNo = @BillNo And IsNull(ConfirmQty, 0) > 0
Union All Select 1 From Wms_PickTaskCheckDetail Where CompanyID = @CompanyID And BillNo = @BillNo And IsNull(ConfirmStatus, '0') <> '0'",
                "@CompanyID", a[0], "@BillNo", a[1]).Tables[0];
            if (started.Rows.Count > 0) return Result("任务已开始作业，不能删除");
            string free = "";
            foreach (string t in new[] { "SD_Pur_ReceiptMaster", "SD_Sal_RejectMaster", "SD_Inv_MoveMaster", "PM_WW_ArrNoticeMaster", "SD_Sal_ShipMaster",
                "SD_Pur_RejectMaster", "SD_Inv_MoveReqMaster", "SD_Inv_QTOutReqMaster", "PM_WW_TransRejectNoticeMaster" })
                free += "Update A Set A.WmsStatus = 0 From " + t + " As A Inner Join Wms_PickTaskContainBillList As B On A.CompanyID = B.CompanyID And A.BillNo = B.SourceBillNo Where B.CompanyID = @CompanyID And B.BillNo = @BillNo\n";
            foreach (string t in new[] { "Wms_PickTaskContainBillList", "Wms_PickTaskInDetail", "Wms_PickTaskOutDetail", "Wms_PickTaskStyleStorerDetail", "Wms_PickTaskCrStockDetail" })
                free += "Delete From " + t + " Where CompanyID = @CompanyID And BillNo = @BillNo\n";
            WorkTasks.Run(free, p);
            return Result("0");
        }

        /// <summary>CompanyID, StockID, month start, month end, task type: staff and their month's tasks.</summary>
        public DataSet GetPersonTaskInfo(string[] a, DataSet data) { return WorkTasks.PersonTaskInfo(a); }

        /// <summary>CompanyID, BillNo, Sequence: removes a person's task that has not started. "0" = ok.</summary>
        public DataSet PersonDelete(string[] a, DataSet data)
        {
            if (Query("Select 1 From Wms_PickTaskPerson Where CompanyID = @CompanyID And BillNo = @BillNo And Sequence = @Sequence And IsNull(TaskStatus, 0) > 0",
                "@CompanyID", a[0], "@BillNo", a[1], "@Sequence", a[2]).Tables[0].Rows.Count > 0) return Result("人员任务已开始，不能删除");
            Query("Delete From Wms_PickTaskPerson Where CompanyID = @CompanyID And BillNo = @BillNo And Sequence = @Sequence", "@CompanyID", a[0], "@BillNo", a[1], "@Sequence", a[2]);
            return Result("0");
        }

        /// <summary>CompanyID, BillNo, Sequence, PersonnelID: gives an unfinished recheck task to another person. "0" = ok.</summary>
        public DataSet UpdateRechecker(string[] a, DataSet data)
        {
            DataTable t = Query("Select TaskStatus From Wms_PickTaskPerson Where CompanyID = @CompanyID And BillNo = @BillNo And Sequence = @Sequence And TaskType = '5'",
                "@CompanyID", a[0], "@BillNo", a[1], "@Sequence", a[2]).Tables[0];
            if (t.Rows.Count == 0) return Result("没有该复核任务");
            if (t.Rows[0][0] != System.DBNull.Value && System.Convert.ToInt32(t.Rows[0][0]) >= 2) return Result("复核已完成，不能更换复核人");
            Query("Update Wms_PickTaskPerson Set PersonnelID = @PersonnelID Where CompanyID = @CompanyID And BillNo = @BillNo And Sequence = @Sequence",
                "@CompanyID", a[0], "@BillNo", a[1], "@Sequence", a[2], "@PersonnelID", a[3]);
            return Result("0");
        }

        /// <summary>CompanyID, BillNo: the sowing location of each source bill of the wave (ExchangeObject, SourceBillNo, SowingStorerID).</summary>
        public DataSet GetSowingStorerInfo(string[] a, DataSet data)
        {
            return Query(@"Select Max(ExchangeObject) As ExchangeObject, SourceBillNo, Max(SowingStorerID) As SowingStorerID From Wms_PickTaskPickDetail
Where CompanyID = @CompanyID And BillNo = @BillNo Group By SourceBillNo Order By SourceBillNo", "@CompanyID", a[0], "@BillNo", a[1]);
        }
    }
}
