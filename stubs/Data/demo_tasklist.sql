-- Demo data of the task list (FrmWMS_PersonTaskList, FrmWMS_MgPersGuide), loaded after demo.sql: waves of
-- warehouse S01 with person tasks of every type the list opens a scan screen for, for the demo personnel
-- P001 (and a co-worker P002), dated today:
--   TL-IN-01  receiving wave (purchase receipt TL-PR-01): receiving (0), receipt detail (1), put-away (4)
--   TL-OUT-01 outbound wave picked then sown (sales shipments TL-SS-01, TL-SS-02): picking (2), sowing (3),
--             packing (5), outbound handover (6), truck-load handover (7); P001's picking of TL-SS-02 is finished
--   TL-CHK-01 count wave (count bill TL-IC-01 of count plan TL-CP-01, location A-01-01): count recheck (11)
--   TL-ADJ-01 cross-warehouse adjustment (move requests TL-MR-01, TL-MR-02): adjustment (13), TL-MR-02 finished
--   TL-IN-02  receiving wave of the other warehouse S02 (its task must not start from S01)

Insert Into Wms_PickTaskMaster (CompanyID, BillNo, BillDate, BillStatus, BillTypeID, CheckType, Classify, CreateBoxType, InRule, ModifyDTM,
    Operator, PickType, ProjectDate, ProjectStatus, ProjectType, Remark, SowingType, StockID)
Select '01', 'TL-IN-01', GetDate(), 1, '', '0', '0', '0', '0', GetDate(), 'admin', '0', GetDate(), 1, '0', 'Demo receiving', '0', 'S01'
Union All Select '01', 'TL-OUT-01', GetDate(), 1, '', '1', '0', '0', '0', GetDate(), 'admin', '1', GetDate(), 1, '2', 'Demo outbound', '0', 'S01'
Union All Select '01', 'TL-CHK-01', GetDate(), 1, '', '1', '0', '0', '0', GetDate(), 'admin', '0', GetDate(), 0, '3', 'Demo count', '0', 'S01'
Union All Select '01', 'TL-ADJ-01', GetDate(), 1, '', '0', '0', '0', '0', GetDate(), 'admin', '0', GetDate(), 1, '5', 'Demo adjustment', '0', 'S01'
Union All Select '01', 'TL-IN-02', GetDate(), 1, '', '0', '0', '0', '0', GetDate(), 'admin', '0', GetDate(), 0, '0', 'Demo receiving S02', '0', 'S02'
GO
-- The ERP bills each wave contains (Direction 0 inbound, 1 outbound).
Insert Into Wms_PickTaskContainBillList (CompanyID, BillNo, Sequence, Direction, ExchangeObject, ManualBillNo, ObjectCode, ObjectValue, SourceBillNo, SourceBillTypeID, SyncStatus)
Select '01', 'TL-IN-01', '0001', 0, 'Demo Supplier', 'PO-7001', '', 'WV01', 'TL-PR-01', 'Pur_Receipt', 1
Union All Select '01', 'TL-OUT-01', '0001', 1, 'Demo Shop North', 'SO-8001', '', 'WC01', 'TL-SS-01', 'Sal_Ship', 1
Union All Select '01', 'TL-OUT-01', '0002', 1, 'Demo Shop South', 'SO-8002', '', 'WC02', 'TL-SS-02', 'Sal_Ship', 1
Union All Select '01', 'TL-CHK-01', '0001', 0, '', '', '', '', 'TL-IC-01', 'Inv_Check', 1
Union All Select '01', 'TL-ADJ-01', '0001', 1, 'City warehouse', '', '', 'S02', 'TL-MR-01', 'Inv_MovReq', 1
Union All Select '01', 'TL-ADJ-01', '0002', 1, 'City warehouse', '', '', 'S02', 'TL-MR-02', 'Inv_MovReq', 1
Union All Select '01', 'TL-IN-02', '0001', 0, 'Demo Supplier', 'PO-7002', '', 'WV01', 'TL-PR-02', 'Pur_Receipt', 1
GO
Insert Into SD_Pur_ReceiptMaster (CompanyID, BillNo, WmsStatus) Select '01', 'TL-PR-01', 2 Union All Select '01', 'TL-PR-02', 2
Insert Into SD_Sal_ShipMaster (CompanyID, BillNo, BillStatus, BillTypeID, WmsStatus, StockID, ExchangeObject, ObjectValue)
Select '01', 'TL-SS-01', 1, 'Sal_Ship', 2, 'S01', 'Demo Shop North', 'WC01' Union All Select '01', 'TL-SS-02', 1, 'Sal_Ship', 2, 'S01', 'Demo Shop South', 'WC02'
Insert Into SD_Inv_CheckProjectMaster (CompanyID, BillNo, CheckBound, CheckMaterialPropertyEN) Values ('01', 'TL-CP-01', 0, '')
Insert Into SD_Inv_CheckMaster (CompanyID, BillNo, BillStatus, IsNeedSecendCheck, IsUpdateStock, SourceBillNo) Values ('01', 'TL-IC-01', 1, 0, 0, 'TL-CP-01')
Insert Into SD_Inv_MoveReqMaster (CompanyID, BillNo, BillStatus, BillTypeID, WmsStatus)
Select '01', 'TL-MR-01', 1, 'Inv_MovReq', 2 Union All Select '01', 'TL-MR-02', 1, 'Inv_MovReq', 2
GO
-- Person tasks (TaskStatus 0 not started, 2 finished).
Insert Into Wms_PickTaskPerson (CompanyID, BillNo, Sequence, TaskType, PersonnelID, SourceBillNo, SourceBillTypeID, TaskStatus, InQty, OutQty, SyncStatus, EndDate)
Select '01', 'TL-IN-01', '0001', '0', 'P001', '', '', 0, 0, 0, 0, Null
Union All Select '01', 'TL-IN-01', '0002', '0', 'P002', '', '', 0, 0, 0, 0, Null
Union All Select '01', 'TL-IN-01', '0003', '1', 'P001', '', '', 0, 0, 0, 0, Null
Union All Select '01', 'TL-IN-01', '0004', '4', 'P001', '', '', 0, 0, 0, 0, Null
Union All Select '01', 'TL-OUT-01', '0001', '2', 'P001', 'TL-SS-01', 'Sal_Ship', 0, 0, 0, 0, Null
Union All Select '01', 'TL-OUT-01', '0002', '2', 'P001', 'TL-SS-02', 'Sal_Ship', 2, 0, 1, 1, GetDate()
Union All Select '01', 'TL-OUT-01', '0003', '2', 'P002', 'TL-SS-01', 'Sal_Ship', 0, 0, 0, 0, Null
Union All Select '01', 'TL-OUT-01', '0004', '3', 'P001', '', '', 0, 0, 0, 0, Null
Union All Select '01', 'TL-OUT-01', '0005', '5', 'P001', 'TL-SS-01', 'Sal_Ship', 0, 0, 0, 0, Null
Union All Select '01', 'TL-OUT-01', '0006', '6', 'P001', 'TL-SS-01', 'Sal_Ship', 0, 0, 0, 0, Null
Union All Select '01', 'TL-OUT-01', '0007', '7', 'P001', 'TL-SS-01', 'Sal_Ship', 0, 0, 0, 0, Null
Union All Select '01', 'TL-CHK-01', '0001', '11', 'P001', 'TL-IC-01', 'Inv_Check', 0, 0, 0, 0, Null
Union All Select '01', 'TL-ADJ-01', '0001', '13', 'P001', 'TL-MR-01', 'Inv_MovReq', 0, 0, 0, 0, Null
Union All Select '01', 'TL-ADJ-01', '0002', '13', 'P001', 'TL-MR-02', 'Inv_MovReq', 2, 0, 1, 1, GetDate()
Union All Select '01', 'TL-IN-02', '0001', '0', 'P001', '', '', 0, 0, 0, 0, Null
GO
-- Stage lines: what to receive, put away, pick and sow, count, adjust.
Insert Into Wms_PickTaskReceiptDetail (CompanyID, BillNo, Sequence, CreateType, MaterialID, SizeID, Qty, InQty, ReceiptStatus, SourceBillNo, SourceBillTypeID, VendCustID)
Select '01', 'TL-IN-01', '0001', '0', 'M001', 'Z1', 10, 0, '0', 'TL-PR-01', 'Pur_Receipt', 'WV01'
Union All Select '01', 'TL-IN-01', '0002', '0', 'M001', 'Z2', 12, 0, '0', 'TL-PR-01', 'Pur_Receipt', 'WV01'
Union All Select '01', 'TL-IN-01', '0003', '0', 'M002', 'Z2', 6, 0, '0', 'TL-PR-01', 'Pur_Receipt', 'WV01'
Union All Select '01', 'TL-IN-02', '0001', '0', 'M001', 'Z2', 5, 0, '0', 'TL-PR-02', 'Pur_Receipt', 'WV01'
GO
Insert Into Wms_PickTaskInDetail (CompanyID, BillNo, Sequence, MaterialID, MaterialCode, MaterialShortName, SizeID, UnitID, Qty, InQty, ExpStorerID1)
Select '01', 'TL-IN-01', '0001', 'M001', 'TS100-RED', 'TS100 red', 'Z1', 'PCS', 10, 0, 'L001'
Union All Select '01', 'TL-IN-01', '0002', 'M001', 'TS100-RED', 'TS100 red', 'Z2', 'PCS', 12, 0, 'L001'
Union All Select '01', 'TL-IN-01', '0003', 'M002', 'TS100-BLU', 'TS100 blue', 'Z2', 'PCS', 6, 0, 'L002'
GO
Insert Into Wms_PickTaskPickDetail (CompanyID, BillNo, Sequence, SourceBillNo, SourceBillTypeID, MaterialID, MaterialCode, MaterialShortName, SizeID, UnitID,
    Qty, PickQty, NoConfirmQty, SowingQty, ExpStorerID, ExpStorerCode, SowingStorerID, SowingNo, VendCustID, OutStatus, PersonnelID)
Select '01', 'TL-OUT-01', '0001', 'TL-SS-01', 'Sal_Ship', 'M001', 'TS100-RED', 'TS100 red', 'Z2', 'PCS', 2, 0, 2, 0, 'L001', 'A-01-01', 'L012', 'SOW-01', 'WC01', '0', 'P001'
Union All Select '01', 'TL-OUT-01', '0002', 'TL-SS-01', 'Sal_Ship', 'M002', 'TS100-BLU', 'TS100 blue', 'Z2', 'PCS', 3, 0, 3, 0, 'L002', 'A-01-02', 'L012', 'SOW-01', 'WC01', '0', 'P001'
Union All Select '01', 'TL-OUT-01', '0003', 'TL-SS-02', 'Sal_Ship', 'M003', 'JN200-BLK', 'JN200 black', 'Z2', 'PCS', 1, 1, 0, 0, 'L004', 'B-01-01', 'L013', 'SOW-02', 'WC02', '0', 'P001'
GO
Insert Into Wms_PickTaskCheckDetail (CompanyID, BillNo, Sequence, ConfirmStatus, PersonnelID, SourceBillNo, SourceBillTypeID, StorerCode, StorerID)
Select '01', 'TL-CHK-01', '0001', '0', 'P001', 'TL-IC-01', 'Inv_Check', 'A-01-01', 'L001'
GO
Insert Into Wms_PickTaskCrStockDetail (CompanyID, BillNo, Sequence, SourceBillNo, SourceBillTypeID, MaterialID, MaterialCode, MaterialShortName, SizeID, UnitID,
    Qty, ConfirmQty, OutStockID, OutStorerID, InStockID, InStorerID, OutStatus)
Select '01', 'TL-ADJ-01', '0001', 'TL-MR-01', 'Inv_MovReq', 'M001', 'TS100-RED', 'TS100 red', 'Z1', 'PCS', 2, 0, 'S01', 'L001', 'S02', 'L101', '0'
Union All Select '01', 'TL-ADJ-01', '0002', 'TL-MR-02', 'Inv_MovReq', 'M002', 'TS100-BLU', 'TS100 blue', 'Z2', 'PCS', 1, 1, 'S01', 'L002', 'S02', 'L101', '0'
GO
