-- Demo data of printing, settings, sync and update (run after demo.sql): the choices of this workstation's
-- printer and scale settings (label printer kinds, baud rates, scale models), two ERP source bills the WMS
-- holds and may give back (purchase receipt PR-BM01 and sales return SR-BM01 of warehouse S01), and the client
-- versions: 1.0.0 recorded here, 1.0.1 published by the server. Location labels print the locations of
-- demo.sql (e.g. A-01-01, A-01-02) with the Bas_PrintTemplate row WMS_StorerCode (demo_printtemplates.sql).

Insert Into Sys_State (StateFixFlag, StateType, StateId, CNStateName, ENStateName)
Select 'WMS_PrintDevice', '0', 0, 'TSC', 'TSC'
Union All Select 'WMS_PrintDevice', '1', 1, '高迪', 'GODEX'
Union All Select 'BaudRate', '9600', 9600, '9600', '9600'
Union All Select 'BaudRate', '19200', 19200, '19200', '19200'
Union All Select 'BaudRate', '38400', 38400, '38400', '38400'
Union All Select 'ElectronicScaleModel', '0', 0, '通用', 'Generic'
GO
Insert Into SD_WMS_SourceBill (CompanyID, BillTypeID, BillNo, ManualBillNo, BillDate, CheckDate, StockID, InStockID, VendCustID)
Select '01', 'Pur_Receipt', 'PR-BM01', 'PO-8001', GetDate(), GetDate(), 'S01', 'S01', 'WV01'
Union All Select '01', 'Sal_Reject', 'SR-BM01', 'RT-8002', GetDate(), GetDate(), 'S01', 'S01', 'WC01'
Insert Into SD_WMS_SourceBillDetail (CompanyID, BillTypeID, BillNo, Sequence, MaterialID, SizeID, Qty)
Select '01', 'Pur_Receipt', 'PR-BM01', '0001', 'M001', 'Z1', 8
Union All Select '01', 'Sal_Reject', 'SR-BM01', '0001', 'M002', 'Z2', 1
Insert Into SD_Pur_ReceiptMaster (CompanyID, BillNo, WmsStatus) Values ('01', 'PR-BM01', 1)
Insert Into SD_Sal_RejectMaster (CompanyID, BillNo, WmsStatus) Values ('01', 'SR-BM01', 1)
GO
Insert Into Sys_WMSVersion (Side, VersionType, VersionNo, BuildOperaror, BuildMachine, VersionDate)
Select 'Local', 'WMS', '1.0.0', 'admin', 'BUILD-01', DateAdd(day, -30, GetDate())
Union All Select 'Server', 'WMS', '1.0.0', 'admin', 'BUILD-01', DateAdd(day, -30, GetDate())
Union All Select 'Server', 'WMS', '1.0.1', 'admin', 'BUILD-01', GetDate()
GO
Insert Into Sys_LanguageRes (ResID, LanguageCode, ResText)
Select 'PrintBarParamSet1', 'en', 'Print settings' Union All Select 'PrintBarParamSet2', 'en', 'Save'
Union All Select 'PrintBarParamSet4', 'en', 'Label printer' Union All Select 'PrintBarParamSet7', 'en', 'Use a label printer'
Union All Select 'PrintBarParamSet8', 'en', 'Printers' Union All Select 'PrintBarParamSet30', 'en', 'Scale'
Union All Select 'PrintBarParamSet40', 'en', 'Templates' Union All Select 'PrintBarParamSet41', 'en', 'Box code'
Union All Select 'PrintBarParamSet42', 'en', 'Location code' Union All Select 'PrintBarParamSet11', 'en', 'Settings saved'
Union All Select 'PrintBarParamSet12', 'en', 'Settings not saved'
GO
