-- Demo data of the outbound area (T-SQL, run after demo.sql): wave OB-OUT-01 of warehouse S01, packed by
-- source bill (CreateBoxType 1), on the effective ERP sales shipments OB-SS-01 (East Shop: boxes OB-BOX-01
-- with 2 x TS100 red M and OB-BOX-02 with 3 x TS100 blue M) and OB-SS-02 (West Shop: OB-BOX-03 with 1 x
-- JN200 black M); Alex Worker (P001) has the handover (type 6) and truck-loading (type 7) tasks. Wave
-- OB-OUT-02 (OB-SS-03) holds the box OB-BOX-04 of another wave. Couriers EX01 Swift Express (the
-- shipments' courier) and EX02 Metro Courier (vendors of property 4); nothing is bound to a courier yet.
-- OB-OUT-02 is allowed for box handover (single-table module WMS_OutTranBoxBillNo).

Insert Into Wms_MaterialOutTranBoxBillNo (CompanyID, WaveBillNo, AllowUsed, ModifyDTM) Values ('01', 'OB-OUT-02', 1, GetDate())
GO

Insert Into Bas_InterCompany (VendCustID, CompanyID, ShortName, VendCustCode, VendCustName, AllowUsed, VendCustType, Address, LinkMan, TelPhone)
Select 'OC01', '01', 'East Shop', 'C101', 'East Shop Ltd.', 1, '1', '3 East Road', 'Eve', '555-0101'
Union All Select 'OC02', '01', 'West Shop', 'C102', 'West Shop Ltd.', 1, '1', '4 West Road', 'Will', '555-0102'
Union All Select 'EX01', '01', 'Swift Express', 'E01', 'Swift Express Co.', 1, '2', '8 Depot Lane', 'Sid', '555-0201'
Union All Select 'EX02', '01', 'Metro Courier', 'E02', 'Metro Courier Co.', 1, '2', '9 Depot Lane', 'Meg', '555-0202'
Insert Into Bas_InterCompanyParam (CompanyID, VendCustID, VendProperty) Select '01', 'EX01', '4' Union All Select '01', 'EX02', '4'
GO
Insert Into Sys_State (StateFixFlag, StateType, StateId, CNStateName, ENStateName)
Select 'WMS_OutStatus', '0', 0, '未出库', 'Not shipped'
Union All Select 'WMS_OutStatus', '1', 1, '确认中', 'Being confirmed'
Union All Select 'WMS_OutStatus', '2', 2, '已出库', 'Shipped'
Union All Select 'WMS_OutBoxStatus', '0', 0, '未交接', 'Not handed over'
Union All Select 'WMS_OutBoxStatus', '1', 1, '已交接', 'Handed over'
Union All Select 'WMS_OutBoxStatus', '2', 2, '已出库', 'On an out bill'
GO
Insert Into Wms_PickTaskMaster (CompanyID, BillNo, BillDate, BillStatus, BillTypeID, CheckType, Classify, CreateBoxType, InRule, ModifyDTM,
    Operator, PickType, ProjectDate, ProjectStatus, ProjectType, Remark, SowingType, StockID)
Select '01', 'OB-OUT-01', GetDate(), 1, '', '1', '0', '1', '0', GetDate(), 'admin', '1', GetDate(), 1, '2', 'Demo outbound, packed', '0', 'S01'
Union All Select '01', 'OB-OUT-02', GetDate(), 1, '', '1', '0', '1', '0', GetDate(), 'admin', '1', GetDate(), 1, '2', 'Demo outbound, other wave', '0', 'S01'
GO
Insert Into Wms_PickTaskContainBillList (CompanyID, BillNo, Sequence, Direction, ExchangeObject, ManualBillNo, ObjectCode, ObjectValue, SourceBillNo, SourceBillTypeID, SyncStatus)
Select '01', 'OB-OUT-01', '0001', 1, 'East Shop', 'SO-9001', 'C101', 'OC01', 'OB-SS-01', 'Sal_Ship', 1
Union All Select '01', 'OB-OUT-01', '0002', 1, 'West Shop', 'SO-9002', 'C102', 'OC02', 'OB-SS-02', 'Sal_Ship', 1
Union All Select '01', 'OB-OUT-02', '0001', 1, 'East Shop', 'SO-9003', 'C101', 'OC01', 'OB-SS-03', 'Sal_Ship', 1
Insert Into SD_Sal_ShipMaster (CompanyID, BillNo, BillStatus, BillTypeID, WmsStatus, BillDate, StockID, ExchangeObject, ObjectValue, ObjectCode, Address, LinkMan, Telephone, LogisticsCompany, IsFreightCollect)
Select '01', 'OB-SS-01', 4, 'Sal_Ship', 2, GetDate(), 'S01', 'East Shop', 'OC01', 'C101', '3 East Road', 'Eve', '555-0101', 'EX01', 0
Union All Select '01', 'OB-SS-02', 4, 'Sal_Ship', 2, GetDate(), 'S01', 'West Shop', 'OC02', 'C102', '4 West Road', 'Will', '555-0102', 'EX01', 0
Union All Select '01', 'OB-SS-03', 4, 'Sal_Ship', 2, GetDate(), 'S01', 'East Shop', 'OC01', 'C101', '3 East Road', 'Eve', '555-0101', 'EX01', 0
Insert Into SD_Inv_MaterialDetailSize (CompanyID, StockID, MaterialID, SizeID, ActualQty)
Select '01', 'S01', 'M001', 'Z2', 20 Union All Select '01', 'S01', 'M002', 'Z2', 20 Union All Select '01', 'S01', 'M003', 'Z2', 20
Union All Select '01', 'S01', 'M001', 'Z1', 20
GO
Insert Into Wms_PickTaskPerson (CompanyID, BillNo, Sequence, TaskType, PersonnelID, SourceBillNo, SourceBillTypeID, TaskStatus, InQty, OutQty, SyncStatus, EndDate)
Select '01', 'OB-OUT-01', '0001', '6', 'P001', 'OB-SS-01', 'Sal_Ship', 0, 0, 0, 0, Null
Union All Select '01', 'OB-OUT-01', '0002', '6', 'P001', 'OB-SS-02', 'Sal_Ship', 0, 0, 0, 0, Null
Union All Select '01', 'OB-OUT-01', '0003', '7', 'P001', 'OB-SS-01', 'Sal_Ship', 0, 0, 0, 0, Null
GO
-- Picked and sown lines (the wave picks first, then sows: SowingQty = PickQty), not yet shipped (OutStatus 0).
Insert Into Wms_PickTaskPickDetail (CompanyID, BillNo, Sequence, SourceBillNo, SourceBillTypeID, MaterialID, MaterialCode, MaterialShortName, SizeID, UnitID,
    Qty, PickQty, NoConfirmQty, SowingQty, ExpStorerID, ExpStorerCode, VendCustID, OutStatus, PersonnelID)
Select '01', 'OB-OUT-01', '0001', 'OB-SS-01', 'Sal_Ship', 'M001', 'TS100-RED', 'TS100 red', 'Z2', 'PCS', 2, 2, 0, 2, 'L001', 'A-01-01', 'OC01', '0', 'P001'
Union All Select '01', 'OB-OUT-01', '0002', 'OB-SS-01', 'Sal_Ship', 'M002', 'TS100-BLU', 'TS100 blue', 'Z2', 'PCS', 3, 3, 0, 3, 'L002', 'A-01-02', 'OC01', '0', 'P001'
Union All Select '01', 'OB-OUT-01', '0003', 'OB-SS-02', 'Sal_Ship', 'M003', 'JN200-BLK', 'JN200 black', 'Z2', 'PCS', 1, 1, 0, 1, 'L004', 'B-01-01', 'OC02', '0', 'P001'
Union All Select '01', 'OB-OUT-02', '0001', 'OB-SS-03', 'Sal_Ship', 'M001', 'TS100-RED', 'TS100 red', 'Z1', 'PCS', 1, 1, 0, 1, 'L001', 'A-01-01', 'OC01', '0', 'P001'
GO
-- Packed outbound boxes (BoxType 3).
Insert Into Wms_MaterialBoxMaster (CompanyID, BoxID, BoxCode, BoxSize, BoxWeight, ModifyDTM, PersonnelID, StockID)
Select '01', 'OBX01', 'OB-BOX-01', 'M', 1.5, GetDate(), 'P001', 'S01'
Union All Select '01', 'OBX02', 'OB-BOX-02', 'M', 2.0, GetDate(), 'P001', 'S01'
Union All Select '01', 'OBX03', 'OB-BOX-03', 'S', 0.8, GetDate(), 'P001', 'S01'
Union All Select '01', 'OBX04', 'OB-BOX-04', 'S', 0.5, GetDate(), 'P001', 'S01'
Insert Into Wms_MaterialBoxDetail (CompanyID, BoxID, Sequence, BarCode, BoxType, MaterialCode, MaterialID, MaterialShortName, Qty, SizeID, SourceBillNo, SourceBillTypeID,
    SowBoxQty, SowingQty, VendCustID, WaveBillNo)
Select '01', 'OBX01', '0001', '6901000000028', '3', 'TS100-RED', 'M001', 'TS100 red', 2, 'Z2', 'OB-SS-01', 'Sal_Ship', 0, 0, 'OC01', 'OB-OUT-01'
Union All Select '01', 'OBX02', '0001', '6901000000059', '3', 'TS100-BLU', 'M002', 'TS100 blue', 3, 'Z2', 'OB-SS-01', 'Sal_Ship', 0, 0, 'OC01', 'OB-OUT-01'
Union All Select '01', 'OBX03', '0001', '6901000000073', '3', 'JN200-BLK', 'M003', 'JN200 black', 1, 'Z2', 'OB-SS-02', 'Sal_Ship', 0, 0, 'OC02', 'OB-OUT-01'
Union All Select '01', 'OBX04', '0001', '6901000000011', '3', 'TS100-RED', 'M001', 'TS100 red', 1, 'Z1', 'OB-SS-03', 'Sal_Ship', 0, 0, 'OC01', 'OB-OUT-02'
GO
