-- Demo data of the work-task area (wave bills and the task-creation wizard), run after demo.sql.
-- ERP source bills the wizard builds tasks from: headers and size rows as the ERP hands them to the WMS
-- (SD_WMS_SourceBill / SD_WMS_SourceBillDetail, read by the WMS_Project* operations; the SD_*Master
-- rows carry the bills' WmsStatus that a posted task sets), free sowing locations of S01, a second classify location,
-- free put-away shelves of S01 for the materials' card, kind and model, a count bill, a count warehouse (S03) whose
-- stock lies on storage locations (StorerKind 2) only, and the customers and vendors of the bills.

Insert Into Bas_InterCompany (VendCustID, CompanyID, ShortName, VendCustCode, VendCustName, AllowUsed, VendCustType, Address)
Select 'WC01', '01', 'North Shop', 'C001', 'North Shop Ltd.', 1, '1', '1 North Road'
Union All Select 'WC02', '01', 'South Shop', 'C002', 'South Shop Ltd.', 1, '1', '2 South Road'
Union All Select 'WV01', '01', 'Cotton Mill', 'V001', 'Cotton Mill Co.', 1, '2', '9 Mill Lane'
GO
Insert Into Bas_Stock (CompanyID, StockID, StockCode, StockName, AllowUsed, IsObject, IsStorer, QXFlag, InitStorerFlag)
Values ('01', 'S03', 'W03', 'Count warehouse', 1, 1, 1, 0, 1)
GO
Insert Into Bas_Personnel (CompanyID, PersonnelID, PersonnelCode, PersonnelName, StockID)
Select '01', 'P031', 'P031', 'Chris Counter', 'S03' Union All Select '01', 'P032', 'P032', 'Dana Counter', 'S03'
GO
Insert Into Wms_Bas_SubArea (CompanyID, SubAreaID, SubAreaCode, SubAreaName, StockID, AllowPick)
Values ('01', 'A31', 'D', 'Area D (storage)', 'S03', 1)
Insert Into Wms_Bas_Passway (CompanyID, PasswayID, PasswayCode, PasswayName, StockID) Values ('01', 'PW31', 'P31', 'Passage 31', 'S03')
GO
Insert Into Wms_Bas_Storer (CompanyID, StorerID, StockID, StorerCode, StorerName, StorerKind, ExtentCode, AllowUsed, IsFrozen,
    ParentStorerID, SubAreaID, PassagewayID, StorerDirec, PrintCount, PrintStatus, CardID, KindID, ModelID, SeasonID)
Select '01', 'L301', 'S03', 'D-01-01', 'Storage D-01-01', '2', '0', 1, 0, '', 'A31', 'PW31', 'L', 0, 0, '', '', '', ''
Union All Select '01', 'L302', 'S03', 'D-01-02', 'Storage D-01-02', '2', '0', 1, 0, '', 'A31', 'PW31', 'R', 0, 0, '', '', '', ''
Union All Select '01', 'L303', 'S03', 'D-01-03', 'Storage D-01-03', '2', '0', 1, 0, '', 'A31', 'PW31', 'R', 0, 0, '', '', '', ''
-- free sowing locations of S01 for the wizard's outbound tasks (SOW-01/02 are held by open demo waves)
Union All Select '01', 'L016', 'S01', 'SOW-03', 'Sowing 3', '3', '0', 1, 0, '', 'A02', 'PW1', '', 0, 0, '', '', '', ''
Union All Select '01', 'L017', 'S01', 'SOW-04', 'Sowing 4', '3', '0', 1, 0, '', 'A02', 'PW1', '', 0, 0, '', '', '', ''
-- a second classify location of S01, beside CLS-01, for the receive+classify wizard
Union All Select '01', 'L018', 'S01', 'CLS-02', 'Classify 2', '2', '0', 1, 0, '', 'A02', 'PW1', '', 0, 0, '', '', '', ''
-- two more free sowing locations, so that a receive+classify and a general outbound wave of one day both find some
Union All Select '01', 'L061', 'S01', 'SOW-05', 'Sowing 5', '3', '0', 1, 0, '', 'A02', 'PW1', '', 0, 0, '', '', '', ''
Union All Select '01', 'L062', 'S01', 'SOW-06', 'Sowing 6', '3', '0', 1, 0, '', 'A02', 'PW1', '', 0, 0, '', '', '', ''
-- free shelves of S01 for the receive+classify wizard's put-away (ShelvesCalculate matches the materials' card,
-- kind and model): two for tops, one for bottoms
Union All Select '01', 'L051', 'S01', 'B-02-01', 'Bulk B-02-01 (tops)', '2', '0', 1, 0, '', 'A02', 'PW2', '2', 0, 0, 'BR1', 'TOP', 'BAS', ''
Union All Select '01', 'L052', 'S01', 'B-02-02', 'Bulk B-02-02 (tops)', '2', '0', 1, 0, '', 'A02', 'PW2', '3', 0, 0, 'BR1', 'TOP', 'BAS', ''
Union All Select '01', 'L053', 'S01', 'B-02-03', 'Bulk B-02-03 (bottoms)', '2', '0', 1, 0, '', 'A02', 'PW2', '2', 0, 0, 'BR1', 'BTM', 'BAS', ''
GO
Insert Into Wms_Inv_MaterialStorer (CompanyID, StockID, StorerID, MaterialID, SizeID, Sequence, StorerQty)
Select '01', 'S03', 'L301', 'M001', 'Z1', 0, 4 Union All Select '01', 'S03', 'L302', 'M003', 'Z3', 0, 6
GO
-- Inbound bills into S01: two purchase receipts, a sales return, a transfer in; outbound from S01:
-- three shipments, two move requests to S02 and a purchase return.
Insert Into SD_WMS_SourceBill (CompanyID, BillTypeID, BillNo, ManualBillNo, BillDate, CheckDate, StockID, InStockID, VendCustID)
Select '01', 'Pur_Receipt', 'PR-W001', 'PO-1001', GetDate(), Null, 'S01', 'S01', 'WV01'
Union All Select '01', 'Pur_Receipt', 'PR-W002', 'PO-1002', GetDate(), Null, 'S01', 'S01', 'WV01'
Union All Select '01', 'Sal_Reject', 'SR-W001', 'RT-2001', GetDate(), Null, 'S01', 'S01', 'WC01'
Union All Select '01', 'Inv_MovOut', 'MO-W001', 'TR-3001', GetDate(), Null, 'S01', 'S01', ''
Union All Select '01', 'Sal_Ship', 'SS-W001', 'SO-4001', GetDate(), Null, 'S01', '', 'WC01'
Union All Select '01', 'Sal_Ship', 'SS-W002', 'SO-4002', GetDate(), Null, 'S01', '', 'WC02'
Union All Select '01', 'Sal_Ship', 'SS-W003', 'SO-4003', GetDate(), Null, 'S01', '', 'WC02'
Union All Select '01', 'Inv_MovReq', 'MR-W001', 'MQ-5001', GetDate(), Null, 'S01', 'S02', ''
Union All Select '01', 'Inv_MovReq', 'MR-W002', 'MQ-5002', GetDate(), Null, 'S01', 'S02', ''
Union All Select '01', 'Pur_Reject', 'PJ-W001', 'RV-6001', GetDate(), Null, 'S01', '', 'WV01'
Union All Select '01', 'Inv_Check', 'CK-W001', 'CK-7001', GetDate(), GetDate(), 'S03', '', ''
GO
Insert Into SD_WMS_SourceBillDetail (CompanyID, BillTypeID, BillNo, Sequence, MaterialID, SizeID, Qty)
Select '01', 'Pur_Receipt', 'PR-W001', '0001', 'M001', 'Z1', 5
Union All Select '01', 'Pur_Receipt', 'PR-W001', '0002', 'M001', 'Z2', 5
Union All Select '01', 'Pur_Receipt', 'PR-W001', '0003', 'M002', 'Z2', 4
Union All Select '01', 'Pur_Receipt', 'PR-W002', '0001', 'M003', 'Z2', 6
Union All Select '01', 'Sal_Reject', 'SR-W001', '0001', 'M002', 'Z1', 2
Union All Select '01', 'Inv_MovOut', 'MO-W001', '0001', 'M003', 'Z3', 3
Union All Select '01', 'Sal_Ship', 'SS-W001', '0001', 'M001', 'Z1', 3
Union All Select '01', 'Sal_Ship', 'SS-W001', '0002', 'M002', 'Z2', 2
Union All Select '01', 'Sal_Ship', 'SS-W002', '0001', 'M003', 'Z3', 4
Union All Select '01', 'Sal_Ship', 'SS-W003', '0001', 'M002', 'Z2', 6
Union All Select '01', 'Inv_MovReq', 'MR-W001', '0001', 'M001', 'Z2', 2
Union All Select '01', 'Inv_MovReq', 'MR-W002', '0001', 'M003', 'Z2', 3
Union All Select '01', 'Pur_Reject', 'PJ-W001', '0001', 'M002', 'Z2', 1
GO
Insert Into SD_Pur_ReceiptMaster (CompanyID, BillNo, WmsStatus) Select '01', 'PR-W001', 0 Union All Select '01', 'PR-W002', 0
Insert Into SD_Sal_RejectMaster (CompanyID, BillNo, WmsStatus) Values ('01', 'SR-W001', 0)
Insert Into SD_Inv_MoveMaster (CompanyID, BillNo, WmsStatus) Values ('01', 'MO-W001', 0)
Insert Into SD_Pur_RejectMaster (CompanyID, BillNo, BillStatus, BillTypeID, WmsStatus) Values ('01', 'PJ-W001', 1, 'Pur_Reject', 0)
Insert Into SD_Inv_MoveReqMaster (CompanyID, BillNo, BillStatus, BillTypeID, WmsStatus)
Select '01', 'MR-W001', 1, 'Inv_MovReq', 0 Union All Select '01', 'MR-W002', 1, 'Inv_MovReq', 0
Insert Into SD_Sal_ShipMaster (CompanyID, BillNo, BillStatus, BillTypeID, WmsStatus, BillDate, StockID, ExchangeObject, ObjectValue, ObjectCode)
Select '01', 'SS-W001', 1, 'Sal_Ship', 0, GetDate(), 'S01', 'North Shop', 'WC01', 'C001'
Union All Select '01', 'SS-W002', 1, 'Sal_Ship', 2, GetDate(), 'S01', 'South Shop', 'WC02', 'C002'
Union All Select '01', 'SS-W003', 1, 'Sal_Ship', 0, GetDate(), 'S01', 'South Shop', 'WC02', 'C002'
Insert Into SD_Inv_CheckMaster (CompanyID, BillNo, BillStatus, IsNeedSecendCheck, SourceBillNo) Values ('01', 'CK-W001', 1, 0, 'CP-W001')
Insert Into SD_Inv_CheckProjectMaster (CompanyID, BillNo, CheckBound, CheckMaterialPropertyEN) Values ('01', 'CP-W001', 0, '')
GO
-- A wave not yet started (for the wave bill page: change its rechecker, delete it): outbound of SS-W002,
-- picked by P002 from B-01-01, rechecked by P001.
Insert Into Wms_PickTaskMaster (CompanyID, BillNo, BillDate, BillStatus, BillTypeID, CheckType, Classify, CreateBoxType, InRule, ModifyDTM,
    Operator, PickType, ProjectDate, ProjectStatus, ProjectType, Remark, SowingType, StockID)
Values ('01', 'WT-OUT-01', GetDate(), 0, '', '0', '0', '0', '0', GetDate(), 'admin', '0', GetDate(), 0, '2', 'Demo outbound wave', '0', 'S01')
Insert Into Wms_PickTaskContainBillList (CompanyID, BillNo, Sequence, Direction, ExchangeObject, ManualBillNo, ObjectCode, ObjectValue, SourceBillNo, SourceBillTypeID, SyncStatus)
Values ('01', 'WT-OUT-01', '0001', 1, 'South Shop', 'SO-4002', 'C002', 'WC02', 'SS-W002', 'Sal_Ship', 1)
Insert Into Wms_PickTaskPerson (CompanyID, BillNo, Sequence, TaskType, PersonnelID, SourceBillNo, SourceBillTypeID, TaskStatus, InQty, OutQty, SyncStatus)
Select '01', 'WT-OUT-01', '0001', '2', 'P002', 'SS-W002', 'Sal_Ship', 0, 0, 0, 0
Union All Select '01', 'WT-OUT-01', '0002', '5', 'P001', 'SS-W002', 'Sal_Ship', 0, 0, 0, 0
Insert Into Wms_PickTaskPickDetail (CompanyID, BillNo, Sequence, SourceBillNo, SourceBillTypeID, MaterialID, MaterialCode, MaterialShortName, SizeID, UnitID,
    Qty, PickQty, NoConfirmQty, SowingQty, ExpStorerID, ExpStorerCode, SowingStorerID, SowingNo, VendCustID, OutStatus, PersonnelID)
Values ('01', 'WT-OUT-01', '0001', 'SS-W002', 'Sal_Ship', 'M003', 'JN200-BLK', 'JN200 black', 'Z3', 'PCS', 4, 0, 0, 0, 'L004', 'B-01-01', '', '', 'WC02', '0', 'P002')
GO
