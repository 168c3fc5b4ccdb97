-- Demo data of the packing area (T-SQL, run after demo.sql): the outbound wave PK-OUT-01 of warehouse S01,
-- picked and sown, on the sales shipments PK-SS-01 (North Shop, WC01) and PK-SS-02 (South Shop, WC02). Sown
-- goods lie in the sowing boxes PS000001 (PK-SS-01: TS100 red M x2 6901000000028, TS100 blue M x3
-- 6901000000059; nothing packed yet) and PS000002 (PK-SS-02: JN200 black M x3 6901000000073, all packed in
-- the boxes PK00000901 (x2) and PK00000902 (x1)). PK-OUT-02 packs by customer (SowingType 1): North Shop's
-- TS100 red S x2 (6901000000011) sown on SOW-01 for PK-SS-03. Alex Worker (P001) has the packing tasks
-- (type 5); PK-OUT-01's picking and sowing are finished; on PK-OUT-02 Sam Picker (P002) has sown and P001
-- has picked and packs (by customer the packer holds the customer's picking task, finished before packing).
-- Packed box prefix PK (type 3), box sizes, the courier Harbour Express (EXP1) of South Shop, the
-- count-check location DS-01 (StorerKind 2). The print templates are in demo_printtemplates.sql.

Insert Into Bas_InterCompany (VendCustID, CompanyID, ShortName, VendCustCode, VendCustName, AllowUsed, VendCustType, Address)
Values ('EXP1', '01', 'Harbour Express', 'E03', 'Harbour Express Co.', 1, '2', '8 Courier Way')
Insert Into Bas_InterCompanyParam (CompanyID, VendCustID, VendProperty) Values ('01', 'EXP1', '4')
Insert Into Bas_Shop (CompanyID, StockID, ExpressID, ShopCode) Values ('01', 'S01', 'EXP1', 'C002')
GO
Insert Into Wms_Bas_Storer (CompanyID, StorerID, StockID, StorerCode, StorerName, StorerKind, ExtentCode, AllowUsed, IsFrozen,
    ParentStorerID, SubAreaID, PassagewayID, StorerDirec, PrintCount, PrintStatus, CardID, KindID, ModelID, SeasonID)
Values ('01', 'L050', 'S01', 'DS-01', 'Count check 1', '2', '0', 1, 0, '', 'A02', 'PW1', '4', 0, 0, '', '', '', '')
Insert Into Wms_Bas_BoxPrefix (CompanyID, BoxPrefixID, AllowUsed, BoxPrefixCode, BoxPrefixType, IsTransfer, StockID, VendCustID)
Values ('01', 'BPP1', 1, 'PK', 3, 0, 'S01', '')
Insert Into Wms_Bas_BoxSize (CompanyID, BoxSizeName) Select '01', 'S 40x30x20' Union All Select '01', 'L 60x40x40'
GO
Insert Into Wms_PickTaskMaster (CompanyID, BillNo, BillDate, BillStatus, BillTypeID, CheckType, Classify, CreateBoxType, InRule, ModifyDTM,
    Operator, PickType, ProjectDate, ProjectStatus, ProjectType, Remark, SowingType, StockID)
Select '01', 'PK-OUT-01', GetDate(), 1, '', '1', '0', '0', '0', GetDate(), 'admin', '1', GetDate(), 1, '1', 'Demo packing', '0', 'S01'
Union All Select '01', 'PK-OUT-02', GetDate(), 1, '', '1', '0', '0', '0', GetDate(), 'admin', '1', GetDate(), 1, '1', 'Demo packing by customer', '1', 'S01'
Insert Into Wms_PickTaskContainBillList (CompanyID, BillNo, Sequence, Direction, ExchangeObject, ManualBillNo, ObjectCode, ObjectValue, SourceBillNo, SourceBillTypeID, SyncStatus)
Select '01', 'PK-OUT-01', '0001', 1, 'North Shop', 'SO-9001', 'C001', 'WC01', 'PK-SS-01', 'Sal_Ship', 1
Union All Select '01', 'PK-OUT-01', '0002', 1, 'South Shop', 'SO-9002', 'C002', 'WC02', 'PK-SS-02', 'Sal_Ship', 1
Union All Select '01', 'PK-OUT-02', '0001', 1, 'North Shop', 'SO-9003', 'C001', 'WC01', 'PK-SS-03', 'Sal_Ship', 1
Insert Into SD_Sal_ShipMaster (CompanyID, BillNo, BillStatus, BillTypeID, WmsStatus, StockID, ExchangeObject, ObjectValue, ObjectCode)
Select '01', 'PK-SS-01', 1, 'Sal_Ship', 2, 'S01', 'North Shop', 'WC01', 'C001'
Union All Select '01', 'PK-SS-02', 1, 'Sal_Ship', 2, 'S01', 'South Shop', 'WC02', 'C002'
Union All Select '01', 'PK-SS-03', 1, 'Sal_Ship', 2, 'S01', 'North Shop', 'WC01', 'C001'
GO
Insert Into Wms_PickTaskPerson (CompanyID, BillNo, Sequence, TaskType, PersonnelID, SourceBillNo, SourceBillTypeID, TaskStatus, InQty, OutQty, SyncStatus, EndDate)
Select '01', 'PK-OUT-01', '0001', '2', 'P001', '', '', 2, 0, 8, 1, GetDate()
Union All Select '01', 'PK-OUT-01', '0002', '3', 'P001', '', '', 2, 0, 8, 1, GetDate()
Union All Select '01', 'PK-OUT-01', '0003', '5', 'P001', 'PK-SS-01', 'Sal_Ship', 0, 0, 0, 0, Null
Union All Select '01', 'PK-OUT-01', '0004', '5', 'P001', 'PK-SS-02', 'Sal_Ship', 0, 0, 0, 0, Null
Union All Select '01', 'PK-OUT-02', '0001', '2', 'P001', 'PK-SS-03', 'Sal_Ship', 2, 0, 2, 1, GetDate()
Union All Select '01', 'PK-OUT-02', '0002', '3', 'P002', '', '', 2, 0, 2, 1, GetDate()
Union All Select '01', 'PK-OUT-02', '0003', '5', 'P001', 'PK-SS-03', 'Sal_Ship', 0, 0, 0, 0, Null
Insert Into Wms_PickTaskPickDetail (CompanyID, BillNo, Sequence, SourceBillNo, SourceBillTypeID, MaterialID, MaterialCode, MaterialShortName, SizeID, UnitID,
    Qty, PickQty, NoConfirmQty, SowingQty, ExpStorerID, ExpStorerCode, SowingStorerID, SowingNo, VendCustID, OutStatus, PersonnelID)
Select '01', 'PK-OUT-01', '0001', 'PK-SS-01', 'Sal_Ship', 'M001', 'TS100-RED', 'TS100 red', 'Z2', 'PCS', 2, 2, 0, 2, 'L001', 'A-01-01', 'L012', 'SOW-01', 'WC01', '0', 'P001'
Union All Select '01', 'PK-OUT-01', '0002', 'PK-SS-01', 'Sal_Ship', 'M002', 'TS100-BLU', 'TS100 blue', 'Z2', 'PCS', 3, 3, 0, 3, 'L002', 'A-01-02', 'L012', 'SOW-01', 'WC01', '0', 'P001'
Union All Select '01', 'PK-OUT-01', '0003', 'PK-SS-02', 'Sal_Ship', 'M003', 'JN200-BLK', 'JN200 black', 'Z2', 'PCS', 3, 3, 0, 3, 'L004', 'B-01-01', 'L013', 'SOW-02', 'WC02', '0', 'P001'
Union All Select '01', 'PK-OUT-02', '0001', 'PK-SS-03', 'Sal_Ship', 'M001', 'TS100-RED', 'TS100 red', 'Z1', 'PCS', 2, 2, 0, 2, 'L001', 'A-01-01', 'L012', 'SOW-01', 'WC01', '0', 'P001'
GO
-- Boxes: sown goods (BoxType 2, SowingQty sown, SowBoxQty packed) and packed boxes (BoxType 3).
Insert Into Wms_MaterialBoxMaster (CompanyID, BoxID, BoxCode, BoxSize, BoxWeight, ModifyDTM, PersonnelID, StockID)
Select '01', 'PKS01', 'PS000001', '', 0, GetDate(), 'P001', 'S01'
Union All Select '01', 'PKS02', 'PS000002', '', 0, GetDate(), 'P001', 'S01'
Union All Select '01', 'PKS03', 'PS000003', '', 0, GetDate(), 'P001', 'S01'
Union All Select '01', 'PKB01', 'PK00000901', 'S 40x30x20', 1.5, GetDate(), 'P001', 'S01'
Union All Select '01', 'PKB02', 'PK00000902', 'S 40x30x20', 0.8, GetDate(), 'P001', 'S01'
Insert Into Wms_MaterialBoxDetail (CompanyID, BoxID, Sequence, WaveBillNo, BoxType, MaterialID, MaterialCode, MaterialShortName, SizeID, BarCode, Qty,
    SourceBillNo, SourceBillTypeID, VendCustID, VendCustAddress, SowingStorerID, SowingQty, SowBoxQty)
Select '01', 'PKS01', '0001', 'PK-OUT-01', '2', 'M001', 'TS100-RED', 'TS100 red', 'Z2', '6901000000028', 2, 'PK-SS-01', 'Sal_Ship', 'WC01', '1 North Road', 'L012', 2, 0
Union All Select '01', 'PKS01', '0002', 'PK-OUT-01', '2', 'M002', 'TS100-BLU', 'TS100 blue', 'Z2', '6901000000059', 3, 'PK-SS-01', 'Sal_Ship', 'WC01', '1 North Road', 'L012', 3, 0
Union All Select '01', 'PKS02', '0001', 'PK-OUT-01', '2', 'M003', 'JN200-BLK', 'JN200 black', 'Z2', '6901000000073', 3, 'PK-SS-02', 'Sal_Ship', 'WC02', '2 South Road', 'L013', 3, 3
Union All Select '01', 'PKS03', '0001', 'PK-OUT-02', '2', 'M001', 'TS100-RED', 'TS100 red', 'Z1', '6901000000011', 2, 'PK-SS-03', 'Sal_Ship', 'WC01', '1 North Road', 'L012', 2, 0
Union All Select '01', 'PKB01', '0001', 'PK-OUT-01', '3', 'M003', 'JN200-BLK', 'JN200 black', 'Z2', '6901000000073', 2, 'PK-SS-02', 'Sal_Ship', 'WC02', '2 South Road', 'L013', 0, 0
Union All Select '01', 'PKB02', '0001', 'PK-OUT-01', '3', 'M003', 'JN200-BLK', 'JN200 black', 'Z2', '6901000000073', 1, 'PK-SS-02', 'Sal_Ship', 'WC02', '2 South Road', 'L013', 0, 0
GO
