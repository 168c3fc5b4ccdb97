-- Demo data of the stock count (FrmWMS_MaterialStoreCheck, FrmWMS_MaterialStoreCheckConfirm), loaded after
-- demo.sql: count wave CNT-01 of warehouse S01 for the count bill CNT-IC-01, whose count plan CNT-CP-01
-- limits the count to the assigned locations (CheckBound 2): A-01-01 and A-01-02, both stocked, counted
-- by P001 (count task, type 11).

Insert Into Wms_PickTaskMaster (CompanyID, BillNo, BillDate, BillStatus, BillTypeID, CheckType, Classify, CreateBoxType, InRule, ModifyDTM,
    Operator, PickType, ProjectDate, ProjectStatus, ProjectType, Remark, SowingType, StockID)
Values ('01', 'CNT-01', GetDate(), 1, '', '1', '0', '0', '0', GetDate(), 'admin', '0', GetDate(), 0, '3', 'Demo location count', '0', 'S01')
GO
Insert Into Wms_PickTaskContainBillList (CompanyID, BillNo, Sequence, Direction, ExchangeObject, ManualBillNo, ObjectCode, ObjectValue, SourceBillNo, SourceBillTypeID, SyncStatus)
Values ('01', 'CNT-01', '0001', 0, '', '', '', '', 'CNT-IC-01', 'Inv_Check', 1)
Insert Into SD_Inv_CheckProjectMaster (CompanyID, BillNo, BillDate, CheckBound, CheckMaterialPropertyEN) Values ('01', 'CNT-CP-01', GetDate(), 2, '')
Insert Into SD_Inv_CheckMaster (CompanyID, BillNo, BillStatus, IsNeedSecendCheck, IsUpdateStock, SourceBillNo) Values ('01', 'CNT-IC-01', 1, 0, 0, 'CNT-CP-01')
GO
Insert Into Wms_PickTaskPerson (CompanyID, BillNo, Sequence, TaskType, PersonnelID, SourceBillNo, SourceBillTypeID, TaskStatus, InQty, OutQty, SyncStatus, EndDate)
Values ('01', 'CNT-01', '0001', '11', 'P001', 'CNT-IC-01', 'Inv_Check', 0, 0, 0, 0, Null)
GO
Insert Into Wms_PickTaskCheckDetail (CompanyID, BillNo, Sequence, ConfirmStatus, PersonnelID, SourceBillNo, SourceBillTypeID, StorerCode, StorerID)
Select '01', 'CNT-01', '0001', '0', 'P001', 'CNT-IC-01', 'Inv_Check', 'A-01-01', 'L001'
Union All Select '01', 'CNT-01', '0002', '0', 'P001', 'CNT-IC-01', 'Inv_Check', 'A-01-02', 'L002'
GO
Insert Into Sys_State (StateFixFlag, StateType, StateId, CNStateName, ENStateName)
Select 'WMS_CheckStatus', '0', 0, '待确认', 'To confirm'
Union All Select 'WMS_CheckStatus', '1', 1, '已确认', 'Confirmed'
Union All Select 'WMS_CheckStatus', '2', 2, '已更新库存', 'Stock updated'
GO
