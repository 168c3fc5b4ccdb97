-- Demo data of the receiving area (T-SQL, run after demo.sql): a receiving wave RCV-W001 in warehouse S01
-- on the ERP purchase receipt PR-R001 (vendor RV01), received by box (manual box codes) and classified:
-- each style has a planned merge bin (receiving locations RCV-01, RCV-02). Alex Worker (P001) has its
-- receiving task (type 0) and its receipt detail (merge) task (type 1). Box prefix RX with codes
-- RX000001-RX000003 for the warehouse. Barcodes: demo.sql (TS100 red S 6901000000011, M 6901000000028,
-- TS100 blue M 6901000000059; JN200 black M 6901000000073 is not on the receipt).
-- ERP receiving (SDInvRec_Confirm): the shop store S04 (W04) is not WMS-managed (IsStorer 0); its wave ERP-W001
-- has received the purchase receipt PR-R004 (TS100 red M x3) and waits for the receipt confirmation.

Insert Into Bas_InterCompany (VendCustID, CompanyID, ShortName, VendCustCode, VendCustName, AllowUsed, VendCustType, Address)
Values ('RV01', '01', 'Denim Works', 'V901', 'Denim Works Ltd.', 1, '2', '5 Loom Street')
GO
Insert Into Sys_State (StateFixFlag, StateType, StateId, CNStateName, ENStateName)
Select 'WMS_ReceiptStatus', '0', 0, '未确认', 'Not confirmed'
Union All Select 'WMS_ReceiptStatus', '1', 1, '确认中', 'Being confirmed'
Union All Select 'WMS_ReceiptStatus', '2', 2, '已确认', 'Confirmed'
GO
Insert Into Wms_Bas_Storer (CompanyID, StorerID, StockID, StorerCode, StorerName, StorerKind, ExtentCode, AllowUsed, IsFrozen,
    ParentStorerID, SubAreaID, PassagewayID, StorerDirec, PrintCount, PrintStatus, CardID, KindID, ModelID, SeasonID)
Values ('01', 'L030', 'S01', 'RCV-02', 'Receiving 2', '1', '0', 1, 0, '', 'A02', 'PW1', '', 0, 0, '', '', '', '')
GO
Insert Into Wms_Bas_BoxPrefix (CompanyID, BoxPrefixID, AllowUsed, BoxPrefixCode, BoxPrefixType, IsTransfer, StockID, VendCustID)
Values ('01', 'BPR1', 1, 'RX', 2, 0, 'S01', '')
Insert Into Wms_Bas_BoxDetail (CompanyID, BoxCode, BoxStatus, BoxType, ModifyDTM, Operator, PrintCount, PrintStatus, StockID)
Select '01', 'RX000001', 0, 0, GetDate(), 'admin', 0, 0, 'S01'
Union All Select '01', 'RX000002', 0, 0, GetDate(), 'admin', 0, 0, 'S01'
Union All Select '01', 'RX000003', 0, 0, GetDate(), 'admin', 0, 0, 'S01'
GO
Insert Into SD_Pur_ReceiptMaster (CompanyID, BillNo, WmsStatus) Values ('01', 'PR-R001', 2)
GO
Insert Into Wms_PickTaskMaster (CompanyID, BillNo, BillDate, BillStatus, BillTypeID, CheckType, Classify, CreateBoxType, InRule, ModifyDTM,
    Operator, PickType, ProjectDate, ProjectStatus, ProjectType, Remark, SowingType, StockID)
Values ('01', 'RCV-W001', GetDate(), 0, '', '1', '1', '1', '0', GetDate(), 'admin', '0', GetDate(), 0, '1', 'Receiving demo', '0', 'S01')
Insert Into Wms_PickTaskContainBillList (CompanyID, BillNo, Sequence, Direction, ExchangeObject, ManualBillNo, ObjectValue, SourceBillNo, SourceBillTypeID, SyncStatus)
Values ('01', 'RCV-W001', '0001', 0, 'Denim Works', 'PO-9001', 'RV01', 'PR-R001', 'Pur_Receipt', 1)
Insert Into Wms_PickTaskReceiptDetail (CompanyID, BillNo, Sequence, CreateType, InQty, MaterialID, Qty, ReceiptStatus, SizeID, SourceBillNo, SourceBillTypeID, VendCustID)
Select '01', 'RCV-W001', '0001', '0', 0, 'M001', 4, '0', 'Z1', 'PR-R001', 'Pur_Receipt', 'RV01'
Union All Select '01', 'RCV-W001', '0002', '0', 0, 'M001', 4, '0', 'Z2', 'PR-R001', 'Pur_Receipt', 'RV01'
Union All Select '01', 'RCV-W001', '0003', '0', 0, 'M002', 3, '0', 'Z2', 'PR-R001', 'Pur_Receipt', 'RV01'
Insert Into Wms_PickTaskStyleStorerDetail (CompanyID, BillNo, Sequence, MaterialCode, MaterialID, MaterialShortName, SizeID, StorerCode, StorerID)
Select '01', 'RCV-W001', '0001', 'TS100-RED', 'M001', 'TS100 red', '', 'RCV-01', 'L010'
Union All Select '01', 'RCV-W001', '0002', 'TS100-BLU', 'M002', 'TS100 blue', '', 'RCV-02', 'L030'
Insert Into Wms_PickTaskPerson (CompanyID, BillNo, Sequence, InQty, OutQty, PersonnelID, SourceBillNo, SourceBillTypeID, SyncStatus, TaskStatus, TaskType)
Select '01', 'RCV-W001', '0001', 0, 0, 'P001', '', '', 0, 0, '0'
Union All Select '01', 'RCV-W001', '0002', 0, 0, 'P001', '', '', 0, 0, '1'
GO
Insert Into Bas_Stock (CompanyID, StockID, StockCode, StockName, AllowUsed, IsObject, IsStorer, QXFlag, InitStorerFlag)
Values ('01', 'S04', 'W04', 'Shop store (ERP receiving)', 1, 1, 0, 0, 1)
Insert Into SD_Pur_ReceiptMaster (CompanyID, BillNo, WmsStatus) Values ('01', 'PR-R004', 2)
Insert Into Wms_PickTaskMaster (CompanyID, BillNo, BillDate, BillStatus, BillTypeID, CheckType, Classify, CreateBoxType, InRule, ModifyDTM,
    Operator, PickType, ProjectDate, ProjectStatus, ProjectType, Remark, SowingType, StockID)
Values ('01', 'ERP-W001', GetDate(), 0, '', '1', '0', '1', '0', GetDate(), 'admin', '0', GetDate(), 1, '1', 'ERP receiving demo', '0', 'S04')
Insert Into Wms_PickTaskContainBillList (CompanyID, BillNo, Sequence, Direction, ExchangeObject, ManualBillNo, ObjectValue, SourceBillNo, SourceBillTypeID, SyncStatus)
Values ('01', 'ERP-W001', '0001', 0, 'Denim Works', 'PO-9004', 'RV01', 'PR-R004', 'Pur_Receipt', 1)
Insert Into Wms_PickTaskReceiptDetail (CompanyID, BillNo, Sequence, CreateType, InQty, MaterialID, Qty, ReceiptStatus, SizeID, SourceBillNo, SourceBillTypeID, VendCustID)
Values ('01', 'ERP-W001', '0001', '0', 3, 'M001', 3, '0', 'Z2', 'PR-R004', 'Pur_Receipt', 'RV01')
GO
