-- Demo data of the adjustments (FrmWMS_MaterialCrStock and its confirmation, FrmWMS_StorerInvSizeAdjust,
-- FrmWMS_AdjustmentLog), loaded after demo.sql: a fixed put-away location C-02-01 in the second warehouse S02 (the location picker offers fixed ones first),
-- and cross-warehouse wave ADJ-01 of S01 for move request ADJ-MR-01 (S01 to S02): 3 of TS100 red M from
-- A-01-01 and 4 of TS100 blue M from A-01-02, moved by P001 (task type 13); the states the screens show.

Insert Into Sys_State (StateFixFlag, StateType, StateId, CNStateName, ENStateName)
Select 'WMS_CrStockStatus', '0', 0, '未调整确认', 'Not confirmed'
Union All Select 'WMS_CrStockStatus', '1', 1, '调整确认中', 'Being confirmed'
Union All Select 'WMS_CrStockStatus', '2', 2, '已调整确认', 'Confirmed'
Union All Select 'WMS_StorerMoveType', '4', 4, '串码调整', 'Size adjustment'
Union All Select 'WMS_StorerMoveType', '5', 5, '跨仓调整', 'Cross-warehouse adjustment'
GO
Insert Into Wms_Bas_Storer (CompanyID, StorerID, StockID, StorerCode, StorerName, StorerKind, ExtentCode, AllowUsed, IsFrozen,
    ParentStorerID, SubAreaID, PassagewayID, StorerDirec, PrintCount, PrintStatus, CardID, KindID, ModelID, SeasonID)
Values ('01', 'L120', 'S02', 'C-02-01', 'Put-away C-02-01', '2', '1', 1, 0, '', 'A03', 'PW3', 'L', 0, 0, '', '', '', '')
GO
Insert Into Wms_PickTaskMaster (CompanyID, BillNo, BillDate, BillStatus, BillTypeID, CheckType, Classify, CreateBoxType, InRule, ModifyDTM,
    Operator, PickType, ProjectDate, ProjectStatus, ProjectType, Remark, SowingType, StockID)
Values ('01', 'ADJ-01', GetDate(), 1, '', '0', '0', '0', '0', GetDate(), 'admin', '0', GetDate(), 0, '5', 'Demo cross-warehouse adjustment', '0', 'S01')
GO
Insert Into Wms_PickTaskContainBillList (CompanyID, BillNo, Sequence, Direction, ExchangeObject, ManualBillNo, ObjectCode, ObjectValue, SourceBillNo, SourceBillTypeID, SyncStatus)
Values ('01', 'ADJ-01', '0001', 1, 'Main warehouse', 'MQ-9001', '', 'S01', 'ADJ-MR-01', 'Inv_MovReq', 1)
Insert Into SD_Inv_MoveReqMaster (CompanyID, BillNo, BillStatus, BillTypeID, WmsStatus) Values ('01', 'ADJ-MR-01', 1, 'Inv_MovReq', 2)
Insert Into Wms_PickTaskPerson (CompanyID, BillNo, Sequence, TaskType, PersonnelID, SourceBillNo, SourceBillTypeID, TaskStatus, InQty, OutQty, SyncStatus, EndDate)
Values ('01', 'ADJ-01', '0001', '13', 'P001', 'ADJ-MR-01', 'Inv_MovReq', 0, 0, 0, 0, Null)
GO
Insert Into Wms_PickTaskCrStockDetail (CompanyID, BillNo, Sequence, SourceBillNo, SourceBillTypeID, MaterialID, MaterialCode, MaterialShortName, SizeID, UnitID,
    Qty, ConfirmQty, OutStockID, OutStorerID, InStockID, InStorerID, OutStatus)
Select '01', 'ADJ-01', '0001', 'ADJ-MR-01', 'Inv_MovReq', 'M001', 'TS100-RED', 'TS100 red', 'Z2', 'PCS', 3, 0, 'S01', 'L001', 'S02', '', '0'
Union All Select '01', 'ADJ-01', '0002', 'ADJ-MR-01', 'Inv_MovReq', 'M002', 'TS100-BLU', 'TS100 blue', 'Z2', 'PCS', 4, 0, 'S01', 'L002', 'S02', '', '0'
GO
