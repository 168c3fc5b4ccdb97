-- Demo data of the sowing area (T-SQL, run after demo.sql): Alex Worker (P001) sows two waves of warehouse S01
-- (task type 3), and the LD sowing system's address for FrmWMS_SendSowingInfo (stubs/LdSowing, default port).
--   SW-W001 picked wave (sowing type 1, sowing by item): shipments SW-SS-01 (Sowing North, location SOW-01:
--           TS100 red M x2, TS100 blue M x1) and SW-SS-02 (Sowing South, SOW-02: TS100 red M x1), all picked
--           into pick box SW000001; registered for the pick push
--   XD-W001 cross-dock wave (sowing type 2, sow/put-away by box): received box XD000001 holds JN200 black M x2
--           to sow onto SOW-01 and JN200 black L x1 to put away onto PUT-02 (demo_putaway.sql)
-- Barcodes: TS100 red M 6901000000028, TS100 blue M 6901000000059, JN200 black M 6901000000073, L 6901000000080.

Insert Into SDI_Config (SysTpye, CKey, CValue)
Select 'SendSowingInfo', 'Stock', 'W01'
Union All Select 'SendSowingInfo', 'URL', 'http://127.0.0.1:18091/api/seeding/orders'
Union All Select 'SendSowingInfo', 'SendSowingInfoLDAPIKEY', 'LD-DEMO-KEY'
Insert Into Bas_InterCompany (VendCustID, CompanyID, ShortName, VendCustCode, VendCustName, AllowUsed, VendCustType, Address)
Select 'SC01', '01', 'Sowing North', 'SN01', 'Sowing North Store', 1, '1', '10 North Lane'
Union All Select 'SC02', '01', 'Sowing South', 'SS02', 'Sowing South Store', 1, '1', '20 South Lane'
GO
Insert Into Wms_PickTaskMaster (CompanyID, BillNo, BillDate, BillStatus, BillTypeID, CheckType, Classify, CreateBoxType, InRule, ModifyDTM,
    Operator, PickType, ProjectDate, ProjectStatus, ProjectType, Remark, SowingType, StockID)
Select '01', 'SW-W001', GetDate(), 1, '', '1', '0', '0', '0', GetDate(), 'admin', '1', GetDate(), 1, '2', 'Sowing demo', '1', 'S01'
Union All Select '01', 'XD-W001', GetDate(), 1, '', '0', '0', '0', '0', GetDate(), 'admin', '0', GetDate(), 1, '2', 'Cross-dock sowing demo', '2', 'S01'
Insert Into Wms_PickTaskContainBillList (CompanyID, BillNo, Sequence, Direction, ExchangeObject, ManualBillNo, ObjectValue, SourceBillNo, SourceBillTypeID, SyncStatus)
Select '01', 'SW-W001', '0001', 1, 'Sowing North', 'SO-8101', 'SC01', 'SW-SS-01', 'Sal_Ship', 1
Union All Select '01', 'SW-W001', '0002', 1, 'Sowing South', 'SO-8102', 'SC02', 'SW-SS-02', 'Sal_Ship', 1
Union All Select '01', 'XD-W001', '0001', 0, 'Demo Supplier', 'PO-7201', 'WV01', 'XD-PR-01', 'Pur_Receipt', 1
Union All Select '01', 'XD-W001', '0002', 1, 'Sowing North', 'SO-8201', 'SC01', 'XD-SS-01', 'Sal_Ship', 1
Insert Into SD_Sal_ShipMaster (CompanyID, BillNo, BillStatus, BillTypeID, WmsStatus, StockID, ExchangeObject, ObjectValue)
Select '01', 'SW-SS-01', 1, 'Sal_Ship', 2, 'S01', 'Sowing North', 'SC01'
Union All Select '01', 'SW-SS-02', 1, 'Sal_Ship', 2, 'S01', 'Sowing South', 'SC02'
Union All Select '01', 'XD-SS-01', 1, 'Sal_Ship', 2, 'S01', 'Sowing North', 'SC01'
Insert Into Wms_PickTaskPerson (CompanyID, BillNo, Sequence, InQty, OutQty, PersonnelID, SourceBillNo, SourceBillTypeID, SyncStatus, TaskStatus, TaskType)
Select '01', 'SW-W001', '0001', 0, 0, 'P001', '', '', 0, 0, '3'
Union All Select '01', 'XD-W001', '0001', 0, 0, 'P001', '', '', 0, 0, '3'
Union All Select '01', 'XD-W001', '0002', 0, 0, 'P001', '', '', 0, 0, '4'
GO
Insert Into Wms_PickTaskPickDetail (CompanyID, BillNo, Sequence, SourceBillNo, SourceBillTypeID, MaterialID, MaterialCode, MaterialShortName, SizeID, UnitID,
    Qty, PickQty, NoConfirmQty, SowingQty, ExpStorerID, ExpStorerCode, SowingStorerID, SowingNo, VendCustID, OutStatus, PersonnelID)
Select '01', 'SW-W001', '0001', 'SW-SS-01', 'Sal_Ship', 'M001', 'TS100-RED', 'TS100 red', 'Z2', 'PCS', 2, 2, 0, 0, 'L001', 'A-01-01', 'L012', 'SOW-01', 'SC01', '0', 'P001'
Union All Select '01', 'SW-W001', '0002', 'SW-SS-01', 'Sal_Ship', 'M002', 'TS100-BLU', 'TS100 blue', 'Z2', 'PCS', 1, 1, 0, 0, 'L002', 'A-01-02', 'L012', 'SOW-01', 'SC01', '0', 'P001'
Union All Select '01', 'SW-W001', '0003', 'SW-SS-02', 'Sal_Ship', 'M001', 'TS100-RED', 'TS100 red', 'Z2', 'PCS', 1, 1, 0, 0, 'L001', 'A-01-01', 'L013', 'SOW-02', 'SC02', '0', 'P001'
Insert Into Wms_PickTaskOutDetail (CompanyID, BillNo, Sequence, SourceBillNo, SourceBillTypeID, MaterialID, MaterialCode, MaterialShortName, SizeID, UnitID,
    Qty, OutQty, OutStatus, SowingNo, SowingStorerID, VendCustID)
Values ('01', 'XD-W001', '0001', 'XD-SS-01', 'Sal_Ship', 'M003', 'JN200-BLK', 'JN200 black', 'Z2', 'PCS', 2, 0, '0', 'SOW-01', 'L012', 'SC01')
Insert Into Wms_PickTaskInDetail (CompanyID, BillNo, Sequence, MaterialID, MaterialCode, MaterialShortName, SizeID, UnitID, Qty, InQty, ExpStorerID1)
Values ('01', 'XD-W001', '0001', 'M003', 'JN200-BLK', 'JN200 black', 'Z3', 'PCS', 1, 0, 'LPUT2')
Insert Into Wms_LogSendOutStorer (CompanyID, WaveBillNo, ErrorMsg, ModifyDTM) Values ('01', 'SW-W001', '', GetDate())
GO
Insert Into Wms_MaterialBoxMaster (CompanyID, BoxID, BoxCode, StockID, PersonnelID, RecSourceBillNo, RecSourceBillTypeID, ModifyDTM)
Select '01', 'SWBOX00001', 'SW000001', 'S01', 'P001', '', '', GetDate()
Union All Select '01', 'XDBOX00001', 'XD000001', 'S01', 'P001', 'XD-PR-01', 'Pur_Receipt', GetDate()
Insert Into Wms_MaterialBoxDetail (CompanyID, BoxID, Sequence, WaveBillNo, BoxType, MaterialID, MaterialCode, MaterialShortName, SizeID, BarCode, Qty,
    SourceBillNo, SourceBillTypeID, VendCustID, SowingStorerID, SowingQty, SowBoxQty)
Select '01', 'SWBOX00001', '0001', 'SW-W001', '4', 'M001', 'TS100-RED', 'TS100 red', 'Z2', '6901000000028', 2, 'SW-SS-01', 'Sal_Ship', 'SC01', 'L012', 0, 0
Union All Select '01', 'SWBOX00001', '0002', 'SW-W001', '4', 'M002', 'TS100-BLU', 'TS100 blue', 'Z2', '6901000000059', 1, 'SW-SS-01', 'Sal_Ship', 'SC01', 'L012', 0, 0
Union All Select '01', 'SWBOX00001', '0003', 'SW-W001', '4', 'M001', 'TS100-RED', 'TS100 red', 'Z2', '6901000000028', 1, 'SW-SS-02', 'Sal_Ship', 'SC02', 'L013', 0, 0
Union All Select '01', 'XDBOX00001', '0001', 'XD-W001', '1', 'M003', 'JN200-BLK', 'JN200 black', 'Z2', '6901000000073', 2, 'XD-SS-01', 'Sal_Ship', 'SC01', 'L012', 0, 0
Union All Select '01', 'XDBOX00001', '0002', 'XD-W001', '0', 'M003', 'JN200-BLK', 'JN200 black', 'Z3', '6901000000080', 1, 'XD-PR-01', 'Pur_Receipt', 'WV01', '', 0, 0
GO
