-- Demo data of the picking area (T-SQL, run after demo.sql): two pick locations of warehouse S01 (StorerKind 2,
-- which picking by location accepts) with stock, and two waves of the sales shipment PIK-SS-01 (Demo Shop North):
--   PIK-W01 picked by location (CheckType 1, PickType 1): PK-01-01 TS100 red M x2 (6 on hand), PK-01-02 TS100
--           blue M x1 and JN200 black M x1; Alex Worker (P001) picks (task 2, with Sam Picker P002) and sows (3)
--   PIK-V01 picked virtually (CheckType 4): its pick log plans PK-01-01 TS100 red M x3 (2 picked) and PK-01-02
--           TS100 blue M x2 (none picked yet); P001's picking is finished; with its out line (TS100 blue M x2 to SOW-01)
--           the wave leaves the sowing type open, so P001's sowing task asks for it (FrmWMS_SelSowingType)
-- Two more personnel of S01 for picking groups (Lee Loader P021, Max Mover P022); Sam Picker is in P001's
-- picking group of the whole wave PIK-W01.

Insert Into Bas_Personnel (CompanyID, PersonnelID, PersonnelCode, PersonnelName, StockID)
Select '01', 'P021', 'P021', 'Lee Loader', 'S01' Union All Select '01', 'P022', 'P022', 'Max Mover', 'S01'
GO
Insert Into Wms_Bas_Storer (CompanyID, StorerID, StockID, StorerCode, StorerName, StorerKind, ExtentCode, AllowUsed, IsFrozen,
    ParentStorerID, SubAreaID, PassagewayID, StorerDirec, PrintCount, PrintStatus, CardID, KindID, ModelID, SeasonID)
Select '01', 'LPK1', 'S01', 'PK-01-01', 'Pick shelf PK-01-01', '2', '0', 1, 0, '', 'A01', 'PW1', 'L', 0, 0, '', '', '', ''
Union All Select '01', 'LPK2', 'S01', 'PK-01-02', 'Pick shelf PK-01-02', '2', '0', 1, 0, '', 'A01', 'PW1', 'R', 0, 0, '', '', '', ''
GO
Insert Into Wms_Inv_MaterialStorer (CompanyID, StockID, StorerID, MaterialID, SizeID, Sequence, StorerQty)
Select '01', 'S01', 'LPK1', 'M001', 'Z2', 0, 6
Union All Select '01', 'S01', 'LPK2', 'M002', 'Z2', 0, 4
Union All Select '01', 'S01', 'LPK2', 'M003', 'Z2', 0, 3
GO
Insert Into Wms_PickTaskMaster (CompanyID, BillNo, BillDate, BillStatus, BillTypeID, CheckType, Classify, CreateBoxType, InRule, ModifyDTM,
    Operator, PickType, ProjectDate, ProjectStatus, ProjectType, Remark, SowingType, StockID)
Select '01', 'PIK-W01', GetDate(), 1, '', '1', '0', '0', '0', GetDate(), 'admin', '1', GetDate(), 1, '2', 'Demo picking by location', '0', 'S01'
Union All Select '01', 'PIK-V01', GetDate(), 1, '', '4', '0', '0', '0', GetDate(), 'admin', '1', GetDate(), 1, '2', 'Demo virtual picking', '0', 'S01'
GO
Insert Into Wms_PickTaskContainBillList (CompanyID, BillNo, Sequence, Direction, ExchangeObject, ManualBillNo, ObjectCode, ObjectValue, SourceBillNo, SourceBillTypeID, SyncStatus)
Select '01', 'PIK-W01', '0001', 1, 'Demo Shop North', 'SO-8101', '', 'WC01', 'PIK-SS-01', 'Sal_Ship', 1
Union All Select '01', 'PIK-V01', '0001', 1, 'Demo Shop North', 'SO-8101', '', 'WC01', 'PIK-SS-01', 'Sal_Ship', 1
GO
Insert Into SD_Sal_ShipMaster (CompanyID, BillNo, BillStatus, BillTypeID, WmsStatus, StockID, ExchangeObject, ObjectValue)
Values ('01', 'PIK-SS-01', 1, 'Sal_Ship', 2, 'S01', 'Demo Shop North', 'WC01')
GO
Insert Into Wms_PickTaskPerson (CompanyID, BillNo, Sequence, TaskType, PersonnelID, SourceBillNo, SourceBillTypeID, TaskStatus, InQty, OutQty, SyncStatus, EndDate)
Select '01', 'PIK-W01', '0001', '2', 'P001', 'PIK-SS-01', 'Sal_Ship', 0, 0, 0, 0, Null
Union All Select '01', 'PIK-W01', '0002', '2', 'P002', 'PIK-SS-01', 'Sal_Ship', 0, 0, 0, 0, Null
Union All Select '01', 'PIK-W01', '0003', '3', 'P001', '', '', 0, 0, 0, 0, Null
Union All Select '01', 'PIK-V01', '0001', '2', 'P001', 'PIK-SS-01', 'Sal_Ship', 2, 0, 2, 0, GetDate()
Union All Select '01', 'PIK-V01', '0002', '3', 'P001', '', '', 0, 0, 0, 0, Null
GO
Insert Into Wms_PickTaskPickDetail (CompanyID, BillNo, Sequence, SourceBillNo, SourceBillTypeID, MaterialID, MaterialCode, MaterialShortName, SizeID, UnitID,
    Qty, PickQty, NoConfirmQty, SowingQty, ExpStorerID, ExpStorerCode, SowingStorerID, SowingNo, VendCustID, OutStatus, PersonnelID)
Select '01', 'PIK-W01', '0001', 'PIK-SS-01', 'Sal_Ship', 'M001', 'TS100-RED', 'TS100 red', 'Z2', 'PCS', 2, 0, 2, 0, 'LPK1', 'PK-01-01', 'L012', 'SOW-01', 'WC01', '0', 'P001'
Union All Select '01', 'PIK-W01', '0002', 'PIK-SS-01', 'Sal_Ship', 'M002', 'TS100-BLU', 'TS100 blue', 'Z2', 'PCS', 1, 0, 1, 0, 'LPK2', 'PK-01-02', 'L012', 'SOW-01', 'WC01', '0', 'P001'
Union All Select '01', 'PIK-W01', '0003', 'PIK-SS-01', 'Sal_Ship', 'M003', 'JN200-BLK', 'JN200 black', 'Z2', 'PCS', 1, 0, 1, 0, 'LPK2', 'PK-01-02', 'L012', 'SOW-01', 'WC01', '0', 'P001'
Union All Select '01', 'PIK-V01', '0001', 'PIK-SS-01', 'Sal_Ship', 'M001', 'TS100-RED', 'TS100 red', 'Z2', 'PCS', 3, 2, 1, 0, 'LPK1', 'PK-01-01', 'L012', 'SOW-01', 'WC01', '0', 'P001'
Union All Select '01', 'PIK-V01', '0002', 'PIK-SS-01', 'Sal_Ship', 'M002', 'TS100-BLU', 'TS100 blue', 'Z2', 'PCS', 2, 0, 2, 0, 'LPK2', 'PK-01-02', 'L012', 'SOW-01', 'WC01', '0', 'P001'
Insert Into Wms_PickTaskOutDetail (CompanyID, BillNo, Sequence, SourceBillNo, SourceBillTypeID, MaterialID, MaterialCode, MaterialShortName, SizeID, UnitID,
    Qty, OutQty, OutStatus, SowingNo, SowingStorerID, VendCustID)
Values ('01', 'PIK-V01', '0001', 'PIK-SS-01', 'Sal_Ship', 'M002', 'TS100-BLU', 'TS100 blue', 'Z2', 'PCS', 2, 0, '0', 'SOW-01', 'L012', 'WC01')
GO
Insert Into Wms_PickDetailLog (CompanyID, StockID, PickStorerID, PersonnelID, WaveBillNo, MaterialID, SizeID, BarCode, Qty, PickQty)
Select '01', 'S01', 'LPK1', 'P001', 'PIK-V01', 'M001', 'Z2', '6901000000028', 3, 2
Union All Select '01', 'S01', 'LPK2', 'P001', 'PIK-V01', 'M002', 'Z2', '6901000000059', 2, 0
GO
Insert Into Wms_PickTaskGrpPersonnel (CompanyID, BillNo, TaskType, GrpPersonnelID, PersonnelID, SourceBillNo, SourceBillTypeID, IsAllProc, Operator, ModifyDTM)
Values ('01', 'PIK-W01', '2', 'P001', 'P002', '', '', '0', 'admin', GetDate())
GO
