-- Demo data of the put-away area (T-SQL, run after demo.sql): two received waves of warehouse S01 waiting
-- for put-away by Alex Worker (P001, task type 4), and two put-away locations (StorerKind 2):
--   PA-W001 not classified (Classify 0, InRule 0): received box PA000001 (TS100 red S x3, TS100 blue M x2),
--           expected locations PUT-01 / PUT-02; the task list opens it by box, the menu's put-away scan by item
--   PA-W002 classified: TS100 red M x4 merged onto receiving location RCV-01; the task list opens the put-away scan
-- Barcodes: TS100 red S 6901000000011, M 6901000000028; TS100 blue M 6901000000059.

Insert Into Wms_Bas_Storer (CompanyID, StorerID, StockID, StorerCode, StorerName, StorerKind, ExtentCode, AllowUsed, IsFrozen,
    ParentStorerID, SubAreaID, PassagewayID, StorerDirec, PrintCount, PrintStatus, CardID, KindID, ModelID, SeasonID)
Select '01', 'LPUT1', 'S01', 'PUT-01', 'Put-away 1', '2', '0', 1, 0, '', 'A01', 'PW1', '', 0, 0, '', '', '', ''
Union All Select '01', 'LPUT2', 'S01', 'PUT-02', 'Put-away 2', '2', '0', 1, 0, '', 'A01', 'PW1', '', 0, 0, '', '', '', ''
GO
Insert Into Wms_PickTaskMaster (CompanyID, BillNo, BillDate, BillStatus, BillTypeID, CheckType, Classify, CreateBoxType, InRule, ModifyDTM,
    Operator, PickType, ProjectDate, ProjectStatus, ProjectType, Remark, SowingType, StockID)
Select '01', 'PA-W001', GetDate(), 1, '', '0', '0', '0', '0', GetDate(), 'admin', '0', GetDate(), 1, '0', 'Put-away demo', '0', 'S01'
Union All Select '01', 'PA-W002', GetDate(), 1, '', '0', '1', '0', '0', GetDate(), 'admin', '0', GetDate(), 1, '0', 'Put-away demo (classified)', '0', 'S01'
Insert Into Wms_PickTaskContainBillList (CompanyID, BillNo, Sequence, Direction, ExchangeObject, ManualBillNo, ObjectValue, SourceBillNo, SourceBillTypeID, SyncStatus)
Select '01', 'PA-W001', '0001', 0, 'Demo Supplier', 'PO-7101', 'WV01', 'PA-PR-01', 'Pur_Receipt', 1
Union All Select '01', 'PA-W002', '0001', 0, 'Demo Supplier', 'PO-7102', 'WV01', 'PA-PR-02', 'Pur_Receipt', 1
Insert Into Wms_PickTaskInDetail (CompanyID, BillNo, Sequence, MaterialID, MaterialCode, MaterialShortName, SizeID, UnitID, Qty, InQty, ExpStorerID1)
Select '01', 'PA-W001', '0001', 'M001', 'TS100-RED', 'TS100 red', 'Z1', 'PCS', 3, 0, 'LPUT1'
Union All Select '01', 'PA-W001', '0002', 'M002', 'TS100-BLU', 'TS100 blue', 'Z2', 'PCS', 2, 0, 'LPUT2'
Union All Select '01', 'PA-W002', '0001', 'M001', 'TS100-RED', 'TS100 red', 'Z2', 'PCS', 4, 0, 'LPUT1'
Insert Into Wms_PickTaskPerson (CompanyID, BillNo, Sequence, InQty, OutQty, PersonnelID, SourceBillNo, SourceBillTypeID, SyncStatus, TaskStatus, TaskType)
Select '01', 'PA-W001', '0001', 0, 0, 'P001', '', '', 0, 0, '4'
Union All Select '01', 'PA-W002', '0001', 0, 0, 'P001', '', '', 0, 0, '4'
GO
Insert Into Wms_MaterialBoxMaster (CompanyID, BoxID, BoxCode, StockID, PersonnelID, RecSourceBillNo, RecSourceBillTypeID, ModifyDTM)
Values ('01', 'PABOX00001', 'PA000001', 'S01', 'P001', 'PA-PR-01', 'Pur_Receipt', GetDate())
Insert Into Wms_MaterialBoxDetail (CompanyID, BoxID, Sequence, WaveBillNo, BoxType, MaterialID, MaterialCode, MaterialShortName, SizeID, BarCode, Qty,
    SourceBillNo, SourceBillTypeID, VendCustID, SowingStorerID, SowingQty, SowBoxQty)
Select '01', 'PABOX00001', '0001', 'PA-W001', '0', 'M001', 'TS100-RED', 'TS100 red', 'Z1', '6901000000011', 3, 'PA-PR-01', 'Pur_Receipt', 'WV01', '', 0, 0
Union All Select '01', 'PABOX00001', '0002', 'PA-W001', '0', 'M002', 'TS100-BLU', 'TS100 blue', 'Z2', '6901000000059', 2, 'PA-PR-01', 'Pur_Receipt', 'WV01', '', 0, 0
Insert Into Wms_MaterialStyleMegLog (CompanyID, LogID, WaveBillNo, BillTypeID, StockID, BoxID, MaterialID, MaterialCode, MaterialShortName, UnitID, SizeID, BarCode, Qty,
    StorerID, StorerCode, ExpStorerID, ExpStorerCode, PersonnelID, Operator, ModifyDTM)
Values ('01', 'PAMEG00001', 'PA-W002', 'WMS_MaterialStyleMeg', 'S01', '', 'M001', 'TS100-RED', 'TS100 red', 'PCS', 'Z2', '6901000000028', 4,
    'L010', 'RCV-01', 'L010', 'RCV-01', 'P001', 'admin', GetDate())
GO
