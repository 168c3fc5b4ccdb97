-- Stand-in for the ERP platform's own tables (T-SQL, run after db/schema.sql, before db/procedures.sql):
-- the module registry, language texts, user rights, data modules (named lookup queries), bill modules,
-- numbering, user preferences and system states. Read by the stand-ins in stubs/Platform and stubs/AppServer.

-- Module registry loaded into CommonCls.FrmPublic.objModule: code -> caption, class, constructor argument.
Create Table Sys_Module (
    ModuleCode varchar(50) Not Null Primary Key,
    ModuleName nvarchar(100) Not Null,
    ClassName varchar(200) Not Null,
    Argument varchar(50) Not Null Default '',  -- code for a module-code constructor; '' = the screen's own code or none
    SortNo int Not Null Default 0
)
GO
-- Texts by id and language (LanguageResource, FrmGetRes, HKMsgInfo, FacPUB.Resource, GetSingleTitle).
Create Table Sys_LanguageRes (
    ResID varchar(200) Not Null,
    LanguageCode varchar(10) Not Null,
    ResText nvarchar(1000) Not Null,
    Primary Key (ResID, LanguageCode)
)
GO
-- Rights (FacSYS.Permission): ModuleCode or RightCode '*' grants every module or right.
Create Table Sys_UserRight (
    UserID varchar(20) Not Null,
    ModuleCode varchar(50) Not Null,
    RightCode varchar(50) Not Null,
    Primary Key (UserID, ModuleCode, RightCode)
)
GO
-- Data modules (FacPUB.LookUpData/BaseData): a named query; callers filter its rows with a condition.
-- The query may use @CompanyID, @StockID and @Language (the session's values). IDField, CodeField and
-- NameField are the columns a look-up editor set up by the platform (Sys_FieldLookUp) takes and shows.
Create Table Sys_DataModule (
    DataModuleCode varchar(50) Not Null Primary Key,
    DataModuleName nvarchar(100) Not Null,
    SqlText nvarchar(4000) Not Null,
    IDField varchar(50) Not Null Default '',
    CodeField varchar(50) Not Null Default '',
    NameField varchar(50) Not Null Default ''
)
GO
-- Field look-ups (the platform's set-up of a screen's look-up editors, FrmToolBarBase.SetFieldLookUps): an
-- editor named plu/lue + field (plu_StockID, lueProjectType) that its designer leaves without a data module
-- and that no code binds takes the rows of DataModuleCode narrowed by DataFilter. ModuleCode = the screen's.
Create Table Sys_FieldLookUp (
    ModuleCode varchar(50) Not Null,
    FieldName varchar(50) Not Null,
    DataModuleCode varchar(50) Not Null,
    DataFilter nvarchar(1000) Not Null Default '',
    Primary Key (ModuleCode, FieldName)
)
GO
-- Bill modules (FacBill): one row per table of a bill. The master row (TableKind 'Master') names the
-- bill-number field, the title and the logic module of the bill's server operations; detail rows
-- (TableKind 'Detail' or 'Size', MasterModuleCode = the bill's code) hold CompanyID and that field too.
Create Table Sys_BillModule (
    ModuleCode varchar(50) Not Null,
    MasterModuleCode varchar(50) Not Null Default '',
    TableKind varchar(10) Not Null,
    TableName varchar(100) Not Null,
    KeyFields varchar(200) Not Null,           -- comma-separated key columns
    BillNoField varchar(50) Not Null Default '',
    BillTitle nvarchar(100) Not Null Default '',
    LogicName varchar(100) Not Null Default '',
    AssemblyName varchar(50) Not Null Default 'LgcWMS',
    SortNo int Not Null Default 0,
    SelectSql nvarchar(1000) Not Null Default '',  -- query the part is read from ('' = the table): its columns and names
    BillTypeID varchar(100) Not Null Default '',   -- bill type of a master's bills ('' = its module code)
    Primary Key (ModuleCode, MasterModuleCode)    -- a detail code may serve several bills
)
GO
-- Numbering (Wordbook.GetMaxCodeByCompany, server GetBillNo): last number per company and bill type.
Create Table Sys_MaxNum (
    CompanyID varchar(20) Not Null,
    BillTypeID varchar(100) Not Null,
    MaxNum int Not Null Default 0,
    Primary Key (CompanyID, BillTypeID)
)
GO
-- User preferences (FrmPublic.UserPre through Wms_ScanPublic GetUserPreference/SaveUserPreference).
Create Table Sys_UserPreference (
    CompanyID varchar(20) Not Null,
    Flag varchar(20) Not Null,
    UserID varchar(20) Not Null,
    K varchar(100) Not Null,
    V nvarchar(1000) Not Null Default '',
    Primary Key (CompanyID, Flag, UserID, K)
)
GO

-- The screens. Codes of second screens of a job that the code does not name:
-- Wms_PutShelfBox, WMS_MaterialSowPutSelfScan, WMS_MaterialSowScan2, WMS_MaterialOutConfirmBox, Wms_StoreMoveSize.
Insert Into Sys_Module (ModuleCode, ModuleName, ClassName, Argument, SortNo)
Select 'WMS_PersonTaskList', 'My tasks', 'FrmWMS.TaskList.FrmWMS_PersonTaskList', '', 1
Union All Select 'WMS_MgPersGuide', 'Staff work monitor', 'FrmWMS.TaskList.FrmWMS_MgPersGuide', '', 2
Union All Select 'WMS_TaskProjectList', 'Wave bills', 'FrmWMS.WMSProject.FrmWMS_TaskProjectList', '', 3
Union All Select 'SDInvRec_ProjectList', 'Wave bills (ERP receiving)', 'FrmWMS.WMSProject.FrmWMS_TaskProjectList', '', 3
Union All Select 'WMS_ProjectGuide', 'Task creation wizard', 'FrmWMS.WMSProject.FrmWMS_ProjectGuide', '', 4
Union All Select 'WMS_MaterialStyleRec', 'Receiving scan', 'FrmWMS.MaterialScan.FrmWMS_MaterialStyleRec', '', 5
Union All Select 'WMS_MaterialStyleMeg', 'Receipt merge', 'FrmWMS.MaterialScan.FrmWMS_MaterialStyleMeg', '', 6
Union All Select 'WMS_MaterialRecConfirm', 'Receipt confirmation', 'FrmWMS.MaterialScan.FrmWMS_MaterialRecConfirm', '', 7
Union All Select 'SDInvRec_Confirm', 'Receipt confirmation (ERP receiving)', 'FrmWMS.MaterialScan.FrmWMS_MaterialRecConfirm', '', 7
Union All Select 'WMS_Oper_RecBoxAdjust', 'Received box adjustment', 'FrmWMS.MaterialScan.FrmWMS_Oper_RecBoxAdjust', '', 8
Union All Select 'Wms_PutShelfLog', 'Put-away scan', 'FrmWMS.MaterialScan.FrmWMS_MaterialPutShelf', '', 9
Union All Select 'Wms_PutShelfBox', 'Put-away scan by box', 'FrmWMS.MaterialScan.FrmWMS_MaterialPutShelfBox', '', 10
Union All Select 'WMS_MaterialSowPutSelfScan', 'Sow / merge / put-away scan', 'FrmWMS.MaterialScan.FrmWMS_MaterialSowPutSelfScan', '', 11
Union All Select 'WMS_MaterialPick', 'Picking', 'FrmWMS.MaterialScan.FrmWMS_MaterialPickTask2', '', 12
Union All Select 'WMS_SearchPickDetail', 'Pick query', 'FrmWMS.MaterialScan.FrmWMS_SearchPickDetail', '', 13
Union All Select 'WMS_BatchSelPersGroup', 'Picking group assignment', 'FrmWMS.MaterialScan.FrmWMS_BatchSelPersGroup', '', 14
Union All Select 'WMS_PersonTaskGroup', 'Staff task statistics', 'FrmWMS.MaterialScan.FrmWMS_PersonTaskGroup', '', 15
Union All Select 'WMS_MaterialSowScan', 'Sowing scan', 'FrmWMS.MaterialScan.FrmWMS_MaterialSowScan', '', 16
Union All Select 'WMS_MaterialSowScan2', 'Sowing scan by box', 'FrmWMS.MaterialScan.FrmWMS_MaterialSowScan2', '', 17
Union All Select 'WMS_PrintSowList', 'Sowing list', 'FrmWMS.MaterialScan.FrmWMS_PrintSowList', '', 18
Union All Select 'WMS_SendSowingInfo', 'Send sowing details', 'FrmWMS.SyncData.FrmWMS_SendSowingInfo', '', 19
Union All Select 'WMS_MaterialBoxUp', 'Packing', 'FrmWMS.MaterialScan.FrmWMS_MaterialBoxUp', '', 20
Union All Select 'WMS_MaterialBoxTran', 'Handover by box', 'FrmWMS.MaterialScan.FrmWMS_MaterialBoxTran', '', 21
Union All Select 'WMS_ReCheckBoxDetail', 'Box re-check', 'FrmWMS.MaterialScan.FrmWMS_ReCheckBoxDetail', '', 22
Union All Select 'WMS_PrintLabel2', 'Box label printing', 'FrmWMS.MaterialScan.FrmWMS_PrintLabel2', 'WMS_MaterialBoxUp', 23
Union All Select 'WMS_MaterialStorerMvCn', 'Count-area box move', 'FrmWMS.MaterialScan.FrmWMS_MaterialStorerMvCN3', '', 24
Union All Select 'WMS_MaterialOutTran', 'Outbound handover', 'FrmWMS.MaterialScan.FrmWMS_MaterialOutTran', '', 25
Union All Select 'WMS_MaterialOutTranBoxBillNo', 'Waves for box handover', 'FrmWMS.MaterialScan.FrmWMS_MaterialOutTranBoxBillNo', '', 26
Union All Select 'WMS_MaterialOutConfirm', 'Outbound confirmation', 'FrmWMS.MaterialScan.FrmWMS_MaterialOutConfirm', '', 27
Union All Select 'WMS_MaterialOutConfirmBox', 'Outbound confirmation by box', 'FrmWMS.MaterialScan.FrmWMS_MaterialOutConfirmBox', '', 28
Union All Select 'WMS_LoadCarTran', 'Truck loading handover', 'FrmWMS.MaterialScan.FrmWMS_MaterialLoadCardTran', '', 29
Union All Select 'WMS_BatchSelShopToExp', 'Couriers per shop', 'FrmWMS.MaterialScan.FrmWMS_BatchShopToExpress', '', 30
Union All Select 'WMS_PrintExpressSingle', 'Express waybill', 'FrmWMS.MaterialScan.FrmWms_Bill_Express', '', 31
Union All Select 'WMS_MaterialStoreCheck', 'Stock count scan', 'FrmWMS.MaterialScan.FrmWMS_MaterialStoreCheck', '', 32
Union All Select 'WMS_StoreCheckConfirm', 'Stock count confirmation', 'FrmWMS.MaterialScan.FrmWMS_MaterialStoreCheckConfirm', '', 33
Union All Select 'WMS_StorerUp', 'Movable location up', 'FrmWMS.MaterialScan.FrmWMS_StorerUp', '', 34
Union All Select 'WMS_StorerDown', 'Movable location down', 'FrmWMS.MaterialScan.FrmWMS_StorerDown', '', 35
Union All Select 'Wms_StoreMoveUpLog', 'Goods put up', 'FrmWMS.MaterialScan.FrmWMS_MaterialStoreUp', '', 36
Union All Select 'Wms_StoreMoveDwLog', 'Goods taken down', 'FrmWMS.MaterialScan.FrmWMS_MaterialStoreDown', '', 37
Union All Select 'Wms_StoreMoveLog', 'Goods location move', 'FrmWMS.MaterialScan.FrmWMS_MaterialStoreMove', '', 38
Union All Select 'Wms_StoreMoveInv', 'Stock move between locations', 'FrmWMS.MaterialScan.FrmWMS_MaterialStoreInvMove', '', 39
Union All Select 'Wms_StoreMoveSize', 'Stock move by size', 'FrmWMS.MaterialScan.FrmWMS_MaterialStoreSizeMove', '', 40
Union All Select 'WMS_MaterialMove', 'Stock relocation', 'FrmWMS.InvMove.FrmWMS_MaterialMove', '', 41
Union All Select 'WMS_MaterialTransferStock', 'Transfer stock by box', 'FrmWMS.InvMove.FrmWMS_MaterialTransferStock', '', 42
Union All Select 'WMS_MaterialCrStock', 'Cross-warehouse adjustment scan', 'FrmWMS.MaterialScan.FrmWMS_MaterialCrStock', '', 43
Union All Select 'WMS_MaterialCrStockConfirm', 'Cross-warehouse adjustment confirmation', 'FrmWMS.MaterialScan.FrmWMS_MaterialCrStockConfirm', '', 44
Union All Select 'WMS_InvSizeAjust', 'Location stock size adjustment', 'FrmWMS.MaterialScan.FrmWMS_StorerInvSizeAdjust', '', 45
Union All Select 'WMS_AdjustmentLog', 'Adjustment log', 'FrmWMS.MaterialScan.FrmWMS_AdjustmentLog', '', 46
Union All Select 'WMS_PrintStorerCode', 'Location barcode printing', 'FrmWMS.MaterialScan.FrmWMS_PrintStorerCode', '', 47
Union All Select 'WMS_PrintBarParamSet', 'Printer and scale settings', 'FrmWMS.MaterialScan.FrmWMS_PrintBarParamSet', '', 48
Union All Select 'WMS_BillModify', 'Release source bills', 'FrmWMS.SyncData.FrmWMS_BillModify', '', 49
Union All Select 'WMS_Update', 'Client update', 'FrmWMS.MaterialScan.FrmWMS_Update', '', 50
GO

-- The bills (FacBill): module code -> tables.
Insert Into Sys_BillModule (ModuleCode, MasterModuleCode, TableKind, TableName, KeyFields, BillNoField, BillTitle, LogicName, SortNo)
Select 'WMS_TaskProjectList', '', 'Master', 'Wms_PickTaskMaster', 'CompanyID,BillNo', 'BillNo', 'Wave bill', 'WMS_TaskProjectList', 0
Union All Select 'PersonTaskDetail', 'WMS_TaskProjectList', 'Detail', 'Wms_PickTaskPerson', 'CompanyID,BillNo,Sequence', '', '', '', 1
Union All Select 'PickTaskDetail', 'WMS_TaskProjectList', 'Detail', 'Wms_PickTaskPickDetail', 'CompanyID,BillNo,Sequence', '', '', '', 2
Union All Select 'ReceiptTaskDetail', 'WMS_TaskProjectList', 'Detail', 'Wms_PickTaskReceiptDetail', 'CompanyID,BillNo,Sequence', '', '', '', 3
Union All Select 'PDTaskDetail', 'WMS_TaskProjectList', 'Detail', 'Wms_PickTaskCheckDetail', 'CompanyID,BillNo,Sequence', '', '', '', 4
Union All Select 'WMS_PrintExpressSingle', '', 'Master', 'Wms_ExpressBillMaster', 'CompanyID,BillNo', 'BillNo', 'Express waybill', 'WMS_PrintExpressSingle', 0
Union All Select 'WMS_PrintExpressSingleDetail', 'WMS_PrintExpressSingle', 'Detail', 'Wms_ExpressBillDetail', 'CompanyID,BillNo,BoxCode', '', '', '', 1
Union All Select 'WMS_Oper_RecBoxAdjust', '', 'Master', 'Wms_Oper_RecBoxAdjMaster', 'CompanyID,BillNo', 'BillNo', 'Received box adjustment', 'WMS_Oper_RecBoxAdjust', 0
Union All Select 'Wms_Oper_RecBoxAdjDetail', 'WMS_Oper_RecBoxAdjust', 'Detail', 'Wms_Oper_RecBoxAdjDetail', 'CompanyID,BillNo,BoxID,BoxSeq', '', '', '', 1
Union All Select 'Wms_Oper_RecBoxAdjStorer', 'WMS_Oper_RecBoxAdjust', 'Detail', 'Wms_Oper_RecBoxAdjStorer', 'CompanyID,BillNo,Sequence', '', '', '', 2
Union All Select 'WMS_InvSizeAjust', '', 'Master', 'Wms_Inv_SizeAdjustMaster', 'CompanyID,BillNo', 'BillNo', 'Location stock size adjustment', 'WMS_InvSizeAjust', 0
Union All Select 'WMS_InvSizeAjustDetail', 'WMS_InvSizeAjust', 'Detail', 'Wms_Inv_SizeAdjustDetail', 'CompanyID,BillNo,Sequence', '', '', '', 1
Union All Select 'WMS_InvSizeAjustSize', 'WMS_InvSizeAjust', 'Size', 'Wms_Inv_SizeAdjustSize', 'CompanyID,BillNo,Sequence,SizeID', '', '', '', 2
Union All Select 'WMS_MaterialStoreCheck', '', 'Master', 'Wms_MaterialCheckLog', 'CompanyID,LogID', 'LogID', 'Stock count log', 'WMS_MaterialStoreCheck', 0
Union All Select 'WMS_MaterialSowScan', '', 'Master', 'Wms_MaterialSowScanLog', 'CompanyID,LogID', 'LogID', 'Sowing log', 'WMS_MaterialSowScan', 0
Union All Select 'WMS_MaterialStyleMeg', '', 'Master', 'Wms_MaterialStyleMegLog', 'CompanyID,LogID', 'LogID', 'Receipt merge log', 'WMS_MaterialStyleMeg', 0
Union All Select 'Wms_PutShelfLog', '', 'Master', 'Wms_PutShelfLog', 'CompanyID,LogID', 'LogID', 'Put-away log', 'Wms_PutShelfLog', 0
Union All Select 'Wms_StoreMoveLog', '', 'Master', 'Wms_MaterialStoreMoveLog', 'CompanyID,LogID', 'LogID', 'Goods location move log', 'Wms_StoreMoveLog', 0
Union All Select 'WMS_MaterialStorerMvCn', '', 'Master', 'Wms_MaterialStorerMvCnMaster', 'CompanyID,LogID', 'LogID', 'Count-area box move', 'WMS_MaterialStorerMvCn', 0
Union All Select 'WMS_MaterialStorerMvCnDetail', 'WMS_MaterialStorerMvCn', 'Detail', 'Wms_MaterialStorerMvCnDetail', 'CompanyID,LogID,BoxID', '', '', '', 1
Union All Select 'WMS_MaterialOutTran', '', 'Master', 'Wms_MaterialOutTranMaster', 'CompanyID,LogID', 'LogID', 'Outbound handover', 'WMS_MaterialOutTran', 0
Union All Select 'WMS_MaterialOutTranDetail', 'WMS_MaterialOutTran', 'Detail', 'Wms_MaterialOutTranDetail', 'CompanyID,LogID,Seq', '', '', '', 1
Union All Select 'WMS_LoadCarTran', '', 'Master', 'Wms_MaterialLoadCardTranMaster', 'CompanyID,LogID', 'LogID', 'Truck loading handover', 'WMS_LoadCarTran', 0
Union All Select 'WMS_LoadCarTranDetail', 'WMS_LoadCarTran', 'Detail', 'Wms_MaterialLoadCardTranDetail', 'CompanyID,LogID,Seq', '', '', '', 1
Union All Select 'WMS_OutTranBoxBillNo', '', 'Master', 'Wms_MaterialOutTranBoxBillNo', 'CompanyID,WaveBillNo', 'WaveBillNo', 'Waves for box handover', '', 0
GO
Update Sys_BillModule Set SelectSql = 'Select a.*, p.PersonnelCode, p.PersonnelName From Wms_PickTaskPerson a Left Join Bas_Personnel p On p.CompanyID = a.CompanyID And p.PersonnelID = a.PersonnelID'
Where ModuleCode = 'PersonTaskDetail'
GO
-- The received box adjustment bills are of the bill type that the screen writes into them (and lists).
Update Sys_BillModule Set BillTypeID = 'Wms_Oper_RecBoxAdj' Where ModuleCode = 'WMS_Oper_RecBoxAdjust'
GO
-- The wave bills of ERP receiving (SDInvRec_ProjectList) are those of WMS_TaskProjectList.
Insert Into Sys_BillModule (ModuleCode, MasterModuleCode, TableKind, TableName, KeyFields, BillNoField, BillTitle, LogicName, AssemblyName, SortNo, SelectSql)
Select Case When MasterModuleCode = '' Then 'SDInvRec_ProjectList' Else ModuleCode End, Case When MasterModuleCode = '' Then '' Else 'SDInvRec_ProjectList' End,
    TableKind, TableName, KeyFields, BillNoField, BillTitle, LogicName, AssemblyName, SortNo, SelectSql
From Sys_BillModule Where ModuleCode = 'WMS_TaskProjectList' Or MasterModuleCode = 'WMS_TaskProjectList'
GO

-- Data modules: the codes the module passes to LookUpData/BaseData/HKEMLookUpData/SetLookUpEdit and the
-- lookup binders. Each query gives the columns the callers show, filter on and read.
Insert Into Sys_DataModule (DataModuleCode, DataModuleName, SqlText)
Select 'Company', 'Companies', 'Select * From Bas_Company'
Union All Select 'Stock', 'Warehouses', 'Select a.*, v.InitStorerFlag From Bas_Stock a Left Join vwWMS_Stock v On v.CompanyID = a.CompanyID And v.StockID = a.StockID Where a.CompanyID = @CompanyID'
Union All Select 'Personnel', 'Staff', 'Select p.*, p.StockID As PerStockID, 1 As IsStocker, 1 As AllowUsed From Bas_Personnel p Where p.CompanyID = @CompanyID'
Union All Select 'User', 'Users', 'Select UserID, UserID As UserCode, UserName From Sys_User'
Union All Select 'Storer', 'Locations', 'Select * From Wms_Bas_Storer Where CompanyID = @CompanyID'
Union All Select 'Wms_Bas_SubArea', 'Areas', 'Select * From Wms_Bas_SubArea Where CompanyID = @CompanyID'
Union All Select 'Wms_Bas_Passway', 'Passages', 'Select * From Wms_Bas_Passway Where CompanyID = @CompanyID'
Union All Select 'Material', 'Materials', 'Select m.*, p.CompanyID, m.MaterialCode As VendorMaterialCode From SD_Mat_Material m Inner Join SD_Mat_MaterialParam p On p.MaterialID = m.MaterialID Where p.CompanyID = @CompanyID'
Union All Select 'Unit', 'Units', 'Select * From Bas_Unit'
Union All Select 'MaterialSize', 'Sizes of a material', 'Select ms.MaterialID, s.SizeID, s.SizeCode, s.SizeName, ms.BarCode From SD_Mat_MaterialSize ms Inner Join SD_Mat_Size s On s.SizeID = ms.SizeID'
Union All Select 'Size', 'Sizes', 'Select * From SD_Mat_Size'
Union All Select 'Card', 'Brands', 'Select * From SD_Mat_Card'
Union All Select 'Kind', 'Kinds', 'Select * From SD_Mat_Kind'
Union All Select 'Model', 'Models', 'Select * From SD_Mat_Model'
Union All Select 'CustomerAndVendor', 'Customers and vendors', 'Select * From Bas_InterCompany Where CompanyID In (@CompanyID, ''00000000'')'
Union All Select 'VendorManerage', 'Vendors', 'Select * From vwSD_VendorManerage Where CompanyID = @CompanyID'
Union All Select 'TranCompany', 'Couriers', 'Select * From vwSD_VendorManerage Where CompanyID = @CompanyID'
Union All Select 'SysState', 'States', 'Select *, CNStateName As StateName From Sys_State'
Union All Select 'BillType', 'Bill types', 'Select * From Sys_BillType'
Union All Select 'PrintTemplate', 'Print templates', 'Select * From Bas_PrintTemplate Where CompanyID = @CompanyID'
GO
Update Sys_DataModule Set IDField = 'StockID', CodeField = 'StockCode', NameField = 'StockName' Where DataModuleCode = 'Stock'
Update Sys_DataModule Set IDField = 'PersonnelID', CodeField = 'PersonnelCode', NameField = 'PersonnelName' Where DataModuleCode = 'Personnel'
Update Sys_DataModule Set IDField = 'VendCustID', CodeField = 'VendCustCode', NameField = 'ShortName' Where DataModuleCode = 'CustomerAndVendor'
Update Sys_DataModule Set IDField = 'StateID', CodeField = 'StateType', NameField = 'StateName' Where DataModuleCode = 'SysState'
GO

-- The look-ups of the screens' fields (filters of the wave list, the staff monitor and the staff statistics,
-- warehouses of the box adjustment). In/out warehouses are those that are objects of stock moves.
Insert Into Sys_FieldLookUp (ModuleCode, FieldName, DataModuleCode, DataFilter)
Select 'WMS_TaskProjectList', 'StockID', 'Stock', ''
Union All Select 'WMS_TaskProjectList', 'InOutStock', 'Stock', 'IsObject = 1 And StockCode <> ''OOSS'' And AllowUsed = 1 And IsStorer = 1'
Union All Select 'WMS_TaskProjectList', 'InVendCustID', 'CustomerAndVendor', ''
Union All Select 'WMS_TaskProjectList', 'ProjectType', 'SysState', 'StateFixFlag = ''ProjectTypeList'''
Union All Select 'WMS_TaskProjectList', 'ProjectStatus', 'SysState', 'StateFixFlag = ''ProjectStatus'''
Union All Select 'WMS_MgPersGuide', 'TaskStatus', 'SysState', 'StateFixFlag = ''WmsTaskStatus'''
Union All Select 'WMS_PersonTaskGroup', 'StockID', 'Stock', ''
Union All Select 'WMS_PersonTaskGroup', 'Personnel', 'Personnel', ''
Union All Select 'WMS_PersonTaskGroup', 'Type', 'SysState', 'StateFixFlag = ''TaskType'' And StateID <> -1'
Union All Select 'WMS_Oper_RecBoxAdjust', 'StockID', 'Stock', ''
GO
Insert Into Sys_FieldLookUp (ModuleCode, FieldName, DataModuleCode, DataFilter)
Select 'SDInvRec_ProjectList', FieldName, DataModuleCode, DataFilter From Sys_FieldLookUp Where ModuleCode = 'WMS_TaskProjectList'
Union All Select 'WMS_MgPersGuide', FieldName, DataModuleCode, DataFilter From Sys_FieldLookUp Where ModuleCode = 'WMS_TaskProjectList' And FieldName <> 'ProjectStatus'
GO

-- Titles of data-module fields (Wordbook.GetSingleTitle) and texts of FacPUB.Resource.
Insert Into Sys_LanguageRes (ResID, LanguageCode, ResText)
Select 'StockCode', 'en', 'Warehouse code' Union All Select 'StockName', 'en', 'Warehouse'
Union All Select 'PersonnelCode', 'en', 'Staff code' Union All Select 'PersonnelName', 'en', 'Staff name'
Union All Select 'SubAreaCode', 'en', 'Area code' Union All Select 'SubAreaName', 'en', 'Area'
Union All Select 'VendCustCode', 'en', 'Code' Union All Select 'ShortName', 'en', 'Name'
Union All Select 'BillInfo35', 'en', 'Exported to: ' Union All Select 'StringTooLong', 'en', 'text is too long'
Union All Select 'StockCode', 'CN', '仓库编码' Union All Select 'StockName', 'CN', '仓库名称'
Union All Select 'PersonnelCode', 'CN', '人员编码' Union All Select 'PersonnelName', 'CN', '人员名称'
Union All Select 'SubAreaCode', 'CN', '区域编码' Union All Select 'SubAreaName', 'CN', '区域名称'
Union All Select 'VendCustCode', 'CN', '编码' Union All Select 'ShortName', 'CN', '简称'
Union All Select 'BillInfo35', 'CN', '导出成功：' Union All Select 'StringTooLong', 'CN', '长度超出'
GO

-- System states: the module's state lookups name them by StateFixFlag; -1 "All" and -2 "Not closed" are
-- the search choices the screens test for. The areas' demo data add the states of their own screens.
Insert Into Sys_State (StateFixFlag, StateType, StateId, CNStateName, ENStateName)
Select 'TaskType', '-1', -1, '全部', 'All'
Union All Select 'TaskType', '0', 0, '收货', 'Receiving'
Union All Select 'TaskType', '1', 1, '收货明细', 'Receipt detail'
Union All Select 'TaskType', '2', 2, '拣货', 'Picking'
Union All Select 'TaskType', '3', 3, '播种', 'Sowing'
Union All Select 'TaskType', '4', 4, '上架', 'Put-away'
Union All Select 'TaskType', '5', 5, '打包装箱', 'Packing'
Union All Select 'TaskType', '6', 6, '出库交接', 'Outbound handover'
Union All Select 'TaskType', '7', 7, '装车交接', 'Truck loading'
Union All Select 'TaskType', '11', 11, '点数复核', 'Count recheck'
Union All Select 'TaskType', '13', 13, '跨仓调整', 'Cross-warehouse adjustment'
Union All Select 'WmsTaskStatus', '-1', -1, '全部', 'All'
Union All Select 'WmsTaskStatus', '0', 0, '未开始', 'Not started'
Union All Select 'WmsTaskStatus', '1', 1, '执行中', 'In progress'
Union All Select 'WmsTaskStatus', '2', 2, '已完成', 'Finished'
Union All Select 'ProjectStatus', '-1', -1, '全部', 'All'
Union All Select 'ProjectStatus', '-2', -2, '未关闭', 'Not closed'
Union All Select 'ProjectStatus', '0', 0, '未开始', 'Not started'
Union All Select 'ProjectStatus', '1', 1, '执行中', 'In progress'
Union All Select 'ProjectStatus', '2', 2, '已关闭', 'Closed'
Union All Select 'ProjectTypeList', '-1', -1, '全部', 'All'
Union All Select 'ProjectTypeList', '0', 0, '收货', 'Receiving'
Union All Select 'ProjectTypeList', '1', 1, '收发', 'Receiving and shipping'
Union All Select 'ProjectTypeList', '2', 2, '发货', 'Shipping'
Union All Select 'ProjectTypeList', '3', 3, '盘点', 'Stock count'
Union All Select 'ProjectTypeList', '5', 5, '跨仓调整', 'Cross-warehouse adjustment'
Union All Select 'CreateBoxType', '0', 0, '系统箱号', 'System box codes'
Union All Select 'CreateBoxType', '1', 1, '手工箱号', 'Manual box codes'
Union All Select 'CreateBoxType2', '0', 0, '按箱交接', 'Handover by box'
Union All Select 'CreateBoxType2', '1', 1, '按单交接', 'Handover by source bill'
Union All Select 'ExtentCode', '0', 0, '常规储位', 'Regular'
Union All Select 'ExtentCode', '1', 1, '固定储位', 'Fixed'
Union All Select 'ExtentCode', '2', 2, '非生产储位', 'Non-production'
Union All Select 'ExtentCode', '4', 4, '移动储位', 'Movable'
GO
