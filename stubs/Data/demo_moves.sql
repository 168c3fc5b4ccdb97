-- Demo data of the location and stock moves (T-SQL, run after demo.sql), warehouse S01:
--   put-away locations PA-01 (with stock) and PA-02 (empty), kind 2: what goods are taken down from and put
--   up on (FrmWMS_MaterialStoreDown/Up, StoreMove, StoreInvMove, StoreSizeMove);
--   movable cage MV-03, standing nowhere, with stock (FrmWMS_StorerUp puts it on a shelf; MV-01 of demo.sql
--   stands on A-01-01 and can be taken down);
--   box location BOX-001 holding stock (FrmWMS_MaterialMove relocates it);
--   transfer boxes TX000001, TX000002 (box prefix TX, IsTransfer) for FrmWMS_MaterialTransferStock, which
--   transfers them from S01 to S02 (its warehouse lists: SD_EDI_StockDetail, Wms_Bas_BoxPrefixDetailStock).

Insert Into Wms_Bas_Storer (CompanyID, StorerID, StockID, StorerCode, StorerName, StorerKind, ExtentCode, AllowUsed, IsFrozen,
    ParentStorerID, SubAreaID, PassagewayID, StorerDirec, PrintCount, PrintStatus, CardID, KindID, ModelID, SeasonID)
Select '01', 'L040', 'S01', 'PA-01', 'Put-away 1', '2', '0', 1, 0, '', 'A02', 'PW2', '', 0, 0, '', '', '', ''
Union All Select '01', 'L041', 'S01', 'PA-02', 'Put-away 2', '2', '0', 1, 0, '', 'A02', 'PW2', '', 0, 0, '', '', '', ''
Union All Select '01', 'L042', 'S01', 'MV-03', 'Movable cage 3 (down)', '2', '4', 1, 0, '', 'A01', 'PW1', '', 0, 0, '', '', '', ''
Union All Select '01', 'L043', 'S01', 'BOX-001', 'Box BOX-001 (kept as a location)', '2', '0', 1, 0, '', 'A02', 'PW2', '', 0, 0, '', '', '', ''
GO
Insert Into Wms_Inv_MaterialStorer (CompanyID, StockID, StorerID, MaterialID, SizeID, Sequence, StorerQty)
Select '01', 'S01', 'L040', 'M001', 'Z1', 0, 6
Union All Select '01', 'S01', 'L040', 'M001', 'Z2', 0, 4
Union All Select '01', 'S01', 'L040', 'M002', 'Z2', 0, 5
Union All Select '01', 'S01', 'L042', 'M003', 'Z3', 0, 3
Union All Select '01', 'S01', 'L043', 'M002', 'Z1', 0, 4
Union All Select '01', 'S01', 'L043', 'M001', 'Z3', 0, 2
GO
Insert Into SD_EDI_StockDetail (CompanyID, OSStockID, StockID) Values ('01', 'S01', 'S01')
Insert Into Wms_Bas_BoxPrefix (CompanyID, BoxPrefixID, AllowUsed, BoxPrefixCode, BoxPrefixType, IsTransfer, StockID, VendCustID)
Values ('01', 'BPT1', 1, 'TX', 2, 1, 'S01', '')
Insert Into Wms_Bas_BoxPrefixDetailStock (CompanyID, BoxPrefixID, StockID) Values ('01', 'BPT1', 'S02')
GO
Insert Into Wms_MaterialBoxMaster (CompanyID, BoxID, BoxCode, BoxSize, BoxWeight, ModifyDTM, OutBoxCode, PersonnelID, RecSourceBillNo, RecSourceBillTypeID, StockID)
Select '01', 'TB01', 'TX000001', '', 0, GetDate(), '', 'P001', '', '', 'S01'
Union All Select '01', 'TB02', 'TX000002', '', 0, GetDate(), '', 'P001', '', '', 'S01'
Insert Into Wms_MaterialBoxDetail (CompanyID, BoxID, Sequence, BarCode, BoxType, MaterialCode, MaterialID, MaterialShortName, Qty, SizeID,
    SourceBillNo, SourceBillTypeID, SowBoxQty, SowingQty, SowingStorerID, VendCustAddress, VendCustID, WaveBillNo)
Select '01', 'TB01', '0001', '6901000000011', '0', 'TS100-RED', 'M001', 'TS100 red', 2, 'Z1', '', '', 0, 0, '', '', '', ''
Union All Select '01', 'TB01', '0002', '6901000000059', '0', 'TS100-BLU', 'M002', 'TS100 blue', 1, 'Z2', '', '', 0, 0, '', '', '', ''
Union All Select '01', 'TB02', '0001', '6901000000073', '0', 'JN200-BLK', 'M003', 'JN200 black', 3, 'Z2', '', '', 0, 0, '', '', '', ''
GO
