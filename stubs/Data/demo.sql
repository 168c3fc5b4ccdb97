-- Demo data for trying the screens (T-SQL, run after db/ and stubs/Platform/platform.sql): one company,
-- a user with personnel, two warehouses with their location tree (areas, passages, locations of each
-- kind, movable locations), materials in colours and sizes with barcodes, and stock on locations.
-- Location kinds (StorerKind): 0 the warehouse's one temporary location (AJ, which put-away and adjustments
-- start from), 1 receiving, 2 storage (shelves, classify, put-away), 3 sowing, 4 cross-dock;
-- ExtentCode 4 marks a movable location (ParentStorerID = the location it stands on).

Insert Into Bas_Company (CompanyID, CompanyName) Values ('01', 'Demo Trading Co.')
GO
Insert Into Sys_User (UserID, UserName) Values ('admin', 'Administrator')
Insert Into Sys_UserRight (UserID, ModuleCode, RightCode) Values ('admin', '*', '*')
GO
Insert Into Bas_Personnel (CompanyID, PersonnelID, PersonnelCode, PersonnelName, StockID)
Select '01', 'P001', 'P001', 'Alex Worker', 'S01'
Union All Select '01', 'P002', 'P002', 'Sam Picker', 'S01'
Union All Select '01', 'P003', 'P003', 'Kim Keeper', 'S02'
GO
Insert Into Bas_Stock (CompanyID, StockID, StockCode, StockName, AllowUsed, IsObject, IsStorer, QXFlag, InitStorerFlag)
Select '01', 'S01', 'W01', 'Main warehouse', 1, 1, 1, 0, 1
Union All Select '01', 'S02', 'W02', 'City warehouse', 1, 1, 1, 0, 1
GO
-- The ERP's bill types that source bills (and the lists naming them) use.
Insert Into Sys_BillType (BillTypeID, BillTypeName, BillTypeNameEN)
Select 'Pur_Receipt', N'采购收货', 'Purchase receipt'
Union All Select 'Pur_Reject', N'采购退货', 'Purchase return'
Union All Select 'Sal_Ship', N'销售发货', 'Sales shipment'
Union All Select 'Sal_Reject', N'销售退货', 'Sales return'
Union All Select 'Inv_MovReq', N'调拨申请', 'Transfer request'
Union All Select 'Inv_MovOut', N'调拨出库', 'Transfer out'
Union All Select 'Inv_MovIn', N'调拨入库', 'Transfer in'
Union All Select 'Inv_Check', N'盘点', 'Stock count'
GO
Insert Into Bas_Unit (UnitID, UnitName) Values ('PCS', 'Piece')
Insert Into SD_Mat_Card (CardID, CardName) Values ('BR1', 'DemoBrand')
Insert Into SD_Mat_Kind (KindID, KindName) Values ('TOP', 'Tops')
Insert Into SD_Mat_Kind (KindID, KindName) Values ('BTM', 'Bottoms')
Insert Into SD_Mat_Model (ModelID, ModelName) Values ('BAS', 'Basic')
GO
Insert Into SD_Mat_Size (SizeID, SizeCode, SizeName)
Select 'Z1', 'S', 'S' Union All Select 'Z2', 'M', 'M' Union All Select 'Z3', 'L', 'L' Union All Select 'Z4', 'XL', 'XL'
GO
-- One material per style and colour.
Insert Into SD_Mat_Material (MaterialID, MaterialCode, MaterialName, MaterialShortName, UnitID, CardID, KindID, ModelID, SeasonID, SeriesID, StyleID, ItemID)
Select 'M001', 'TS100-RED', 'T-shirt TS100 red', 'TS100 red', 'PCS', 'BR1', 'TOP', 'BAS', '', '', 'TS100', 'TS100'
Union All Select 'M002', 'TS100-BLU', 'T-shirt TS100 blue', 'TS100 blue', 'PCS', 'BR1', 'TOP', 'BAS', '', '', 'TS100', 'TS100'
Union All Select 'M003', 'JN200-BLK', 'Jeans JN200 black', 'JN200 black', 'PCS', 'BR1', 'BTM', 'BAS', '', '', 'JN200', 'JN200'
GO
Insert Into SD_Mat_MaterialParam (CompanyID, MaterialID)
Select '01', 'M001' Union All Select '01', 'M002' Union All Select '01', 'M003'
GO
Insert Into SD_Mat_MaterialSize (MaterialID, SizeID, BarCode)
Select 'M001', 'Z1', '6901000000011' Union All Select 'M001', 'Z2', '6901000000028' Union All Select 'M001', 'Z3', '6901000000035'
Union All Select 'M002', 'Z1', '6901000000042' Union All Select 'M002', 'Z2', '6901000000059' Union All Select 'M002', 'Z3', '6901000000066'
Union All Select 'M003', 'Z2', '6901000000073' Union All Select 'M003', 'Z3', '6901000000080' Union All Select 'M003', 'Z4', '6901000000097'
GO
-- Location tree: areas, passages, locations.
Insert Into Wms_Bas_SubArea (CompanyID, SubAreaID, SubAreaCode, SubAreaName, StockID, AllowPick)
Select '01', 'A01', 'A', 'Area A (picking)', 'S01', 1
Union All Select '01', 'A02', 'B', 'Area B (bulk)', 'S01', 0
Union All Select '01', 'A03', 'C', 'Area C', 'S02', 1
GO
Insert Into Wms_Bas_Passway (CompanyID, PasswayID, PasswayCode, PasswayName)
Select '01', 'PW1', 'P1', 'Passage 1' Union All Select '01', 'PW2', 'P2', 'Passage 2' Union All Select '01', 'PW3', 'P3', 'Passage 3'
GO
Insert Into Wms_Bas_Storer (CompanyID, StorerID, StockID, StorerCode, StorerName, StorerKind, ExtentCode, AllowUsed, IsFrozen,
    ParentStorerID, SubAreaID, PassagewayID, StorerDirec, PrintCount, PrintStatus, CardID, KindID, ModelID, SeasonID)
Select '01', 'L001', 'S01', 'A-01-01', 'Shelf A-01-01', '2', '0', 1, 0, '', 'A01', 'PW1', '2', 0, 0, '', '', '', ''
Union All Select '01', 'L002', 'S01', 'A-01-02', 'Shelf A-01-02', '2', '0', 1, 0, '', 'A01', 'PW1', '3', 0, 0, '', '', '', ''
Union All Select '01', 'L003', 'S01', 'A-02-01', 'Shelf A-02-01', '2', '1', 1, 0, '', 'A01', 'PW2', '2', 0, 0, 'BR1', 'TOP', '', ''
Union All Select '01', 'L004', 'S01', 'B-01-01', 'Bulk B-01-01', '2', '0', 1, 0, '', 'A02', 'PW2', '2', 0, 0, '', '', '', ''
Union All Select '01', 'L005', 'S01', 'B-01-02', 'Bulk B-01-02 (frozen)', '2', '0', 1, 1, '', 'A02', 'PW2', '3', 0, 0, '', '', '', ''
Union All Select '01', 'L006', 'S01', 'B-01-03', 'Bulk B-01-03 (not in use)', '2', '0', 0, 0, '', 'A02', 'PW2', '3', 0, 0, '', '', '', ''
Union All Select '01', 'L010', 'S01', 'RCV-01', 'Receiving 1', '1', '0', 1, 0, '', 'A02', 'PW1', '', 0, 0, '', '', '', ''
Union All Select '01', 'L011', 'S01', 'CLS-01', 'Classify 1', '2', '0', 1, 0, '', 'A02', 'PW1', '', 0, 0, '', '', '', ''
Union All Select '01', 'L012', 'S01', 'SOW-01', 'Sowing 1', '3', '0', 1, 0, '', 'A02', 'PW1', '', 0, 0, '', '', '', ''
Union All Select '01', 'L013', 'S01', 'SOW-02', 'Sowing 2', '3', '0', 1, 0, '', 'A02', 'PW1', '', 0, 0, '', '', '', ''
Union All Select '01', 'L014', 'S01', 'CN-01', 'Cross-dock 1', '4', '0', 1, 0, '', 'A02', 'PW1', '', 0, 0, '', '', '', ''
Union All Select '01', 'L015', 'S01', 'AJ', 'Adjustment', '0', '0', 1, 0, '', 'A02', 'PW1', '', 0, 0, '', '', '', ''
Union All Select '01', 'L020', 'S01', 'MV-01', 'Movable rack 1 (on A-01-01)', '2', '4', 1, 0, 'L001', 'A01', 'PW1', '', 0, 0, '', '', '', ''
Union All Select '01', 'L021', 'S01', 'MV-02', 'Movable rack 2 (down)', '2', '4', 1, 0, '', 'A01', 'PW1', '', 0, 0, '', '', '', ''
Union All Select '01', 'L101', 'S02', 'C-01-01', 'Shelf C-01-01', '2', '0', 1, 0, '', 'A03', 'PW3', '2', 0, 0, '', '', '', ''
Union All Select '01', 'L102', 'S02', 'C-01-02', 'Shelf C-01-02', '2', '0', 1, 0, '', 'A03', 'PW3', '3', 0, 0, '', '', '', ''
Union All Select '01', 'L110', 'S02', 'RCV-11', 'Receiving 11', '1', '0', 1, 0, '', 'A03', 'PW3', '', 0, 0, '', '', '', ''
Union All Select '01', 'L112', 'S02', 'SOW-11', 'Sowing 11', '3', '0', 1, 0, '', 'A03', 'PW3', '', 0, 0, '', '', '', ''
Union All Select '01', 'L115', 'S02', 'AJ', 'Adjustment', '0', '0', 1, 0, '', 'A03', 'PW3', '', 0, 0, '', '', '', ''
GO
-- Stock on locations.
Insert Into Wms_Inv_MaterialStorer (CompanyID, StockID, StorerID, MaterialID, SizeID, Sequence, StorerQty)
Select '01', 'S01', 'L001', 'M001', 'Z1', 0, 10
Union All Select '01', 'S01', 'L001', 'M001', 'Z2', 0, 12
Union All Select '01', 'S01', 'L002', 'M001', 'Z3', 0, 8
Union All Select '01', 'S01', 'L002', 'M002', 'Z2', 0, 15
Union All Select '01', 'S01', 'L003', 'M002', 'Z1', 0, 6
Union All Select '01', 'S01', 'L004', 'M003', 'Z2', 0, 20
Union All Select '01', 'S01', 'L004', 'M003', 'Z3', 0, 18
Union All Select '01', 'S01', 'L020', 'M002', 'Z3', 0, 5
Union All Select '01', 'S02', 'L101', 'M001', 'Z2', 0, 7
Union All Select '01', 'S02', 'L102', 'M003', 'Z4', 0, 9
GO
