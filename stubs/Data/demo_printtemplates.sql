-- Demo data: the print templates (Bas_PrintTemplate, T-SQL, run after demo.sql), one for each module the code prints
-- for; the workstation's print settings (WMS_PrintBarParamSet) or the screen's template lookup name them. Each row's
-- layout is src/PrintModle/<PrtTmpID>.repx, which the host puts into Content when it makes the database.

Insert Into Bas_PrintTemplate (PrtTmpID, AllowUsed, CompanyID, Content, FileType, ModuleCode, PrtTmpName) Values ('WMS_BoxUp', 1, '01', N'', 'repx', 'WMS_BoxUp', 'Box label')
Insert Into Bas_PrintTemplate (PrtTmpID, AllowUsed, CompanyID, Content, FileType, ModuleCode, PrtTmpName) Values ('WMS_BoxUp2', 1, '01', N'', 'repx', 'WMS_BoxUp2', 'Box label (receiver)')
Insert Into Bas_PrintTemplate (PrtTmpID, AllowUsed, CompanyID, Content, FileType, ModuleCode, PrtTmpName) Values ('WMS_BoxUpDetail', 1, '01', N'', 'repx', 'WMS_BoxUpDetail', 'Packing list')
Insert Into Bas_PrintTemplate (PrtTmpID, AllowUsed, CompanyID, Content, FileType, ModuleCode, PrtTmpName) Values ('WMS_BoxCode', 1, '01', N'', 'repx', 'WMS_BoxCode', 'Box code label')
Insert Into Bas_PrintTemplate (PrtTmpID, AllowUsed, CompanyID, Content, FileType, ModuleCode, PrtTmpName) Values ('WMS_StorerCode', 1, '01', N'', 'repx', 'WMS_StorerCode', 'Location label')
Insert Into Bas_PrintTemplate (PrtTmpID, AllowUsed, CompanyID, Content, FileType, ModuleCode, PrtTmpName) Values ('WMS_OutTran', 1, '01', N'', 'repx', 'WMS_OutTran', 'Handover sheet')
Insert Into Bas_PrintTemplate (PrtTmpID, AllowUsed, CompanyID, Content, FileType, ModuleCode, PrtTmpName) Values ('WMS_ExpressSingle', 1, '01', N'', 'repx', 'WMS_PrintExpressSingle', 'Express waybill')
Insert Into Bas_PrintTemplate (PrtTmpID, AllowUsed, CompanyID, Content, FileType, ModuleCode, PrtTmpName) Values ('WMS_StoreCheckConfirm', 1, '01', N'', 'repx', 'WMS_StoreCheckConfirm', 'Count sheet')
Insert Into Bas_PrintTemplate (PrtTmpID, AllowUsed, CompanyID, Content, FileType, ModuleCode, PrtTmpName) Values ('SOWLIST', 1, '01', N'', 'repx', 'WMS_PrintSowList', 'Sowing list')
GO
