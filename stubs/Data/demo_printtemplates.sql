-- Demo data: the print templates (Bas_PrintTemplate, T-SQL, run after demo.sql), one plain report layout for each
-- module the code prints for; the workstation's print settings (WMS_PrintBarParamSet) or the screen's template
-- lookup name them. A layout binds the tables and fields of the data set its caller builds.

Insert Into Bas_PrintTemplate (PrtTmpID, AllowUsed, CompanyID, Content, FileType, ModuleCode, PrtTmpName) Values ('WMS_BoxUp', 1, '01', N'<?xml version="1.0" encoding="utf-8"?>
<!-- Box label (WMS_PrintData.PrintMaterialBoxUp, template BoxUpPrintTemplateID): a label per box of WMS_Rec, its lines by the relation BoxDetail. -->
<Report Name="WMS_MaterialBoxUpPrint" DataMember="WMS_Rec">
  <Field Source="Company.CompanyName" />
  <Field Source="WMS_Rec.BoxCode" Barcode="Code128" />
  <Field Source="WMS_Rec.WaveBillNo" />
  <Field Source="WMS_Rec.SourceBillNo" />
  <Field Source="WMS_Rec.VendCustName" />
  <Field Source="WMS_Rec.SowingStorerCode" />
  <Detail DataMember="WMS_Rec.BoxDetail">
    <Field Source="WMS_RecDetail.MaterialCode" />
    <Field Source="WMS_RecDetail.MaterialShortName" />
    <Field Source="WMS_RecDetail.SizeName" />
    <Field Source="WMS_RecDetail.Qty" />
  </Detail>
</Report>', 'repx', 'WMS_BoxUp', 'Box label')
Insert Into Bas_PrintTemplate (PrtTmpID, AllowUsed, CompanyID, Content, FileType, ModuleCode, PrtTmpName) Values ('WMS_BoxUp2', 1, '01', N'<?xml version="1.0" encoding="utf-8"?>
<!-- Second box label (parameter WM0013, template BoxUp2PrintTemplateID): the receiver''s label of each box of WMS_Rec. -->
<Report Name="WMS_MaterialBoxUpPrint2" DataMember="WMS_Rec">
  <Field Source="Company.CompanyName" />
  <Field Source="WMS_Rec.BoxCode" Barcode="Code128" />
  <Field Source="WMS_Rec.VendCustName" />
  <Field Source="WMS_Rec.SourceBillNo" />
</Report>', 'repx', 'WMS_BoxUp2', 'Box label (receiver)')
Insert Into Bas_PrintTemplate (PrtTmpID, AllowUsed, CompanyID, Content, FileType, ModuleCode, PrtTmpName) Values ('WMS_BoxUpDetail', 1, '01', N'<?xml version="1.0" encoding="utf-8"?>
<!-- Packing list (WMS_PrintData "WMS_MaterialBoxUpDetailPrint", template BoxUpDetailPrintTemplateID): a page per source bill of BoxMaster, its boxes'' lines by the relation Box. -->
<Report Name="WMS_MaterialBoxUpDetailPrint" DataMember="BoxMaster">
  <Field Source="Company.CompanyName" />
  <Field Source="BoxMaster.BillNo" />
  <Field Source="BoxMaster.SourceBillNo" />
  <Field Source="BoxMaster.VendCustName" />
  <Field Source="BoxMaster.BoxCount" />
  <Field Source="BoxMaster.Qty" />
  <Detail DataMember="BoxMaster.Box">
    <Field Source="BoxDetail.BoxCode" />
    <Field Source="BoxDetail.MaterialCode" />
    <Field Source="BoxDetail.MaterialShortName" />
    <Field Source="BoxDetail.SizeName" />
    <Field Source="BoxDetail.Qty" />
  </Detail>
</Report>', 'repx', 'WMS_BoxUpDetail', 'Packing list')
Insert Into Bas_PrintTemplate (PrtTmpID, AllowUsed, CompanyID, Content, FileType, ModuleCode, PrtTmpName) Values ('WMS_BoxCode', 1, '01', N'<?xml version="1.0" encoding="utf-8"?>
<!-- Box code label (WMS_PrintData "WMS_PrintBoxCode", template BoxCodeTemplateID): a label per row of WMS_BoxCode. -->
<Report Name="WMS_BoxCode" DataMember="WMS_BoxCode">
  <Field Source="Company.CompanyName" />
  <Field Source="WMS_BoxCode.BoxCode" Barcode="Code128" />
</Report>', 'repx', 'WMS_BoxCode', 'Box code label')
Insert Into Bas_PrintTemplate (PrtTmpID, AllowUsed, CompanyID, Content, FileType, ModuleCode, PrtTmpName) Values ('WMS_StorerCode', 1, '01', N'<?xml version="1.0" encoding="utf-8"?>
<!-- Location label (WMS_PrintData "WMS_PrintStorerCode", template StorerCodeTemplateID): a label per location row, which the code names WMS_BoxCode. -->
<Report Name="WMS_StorerCode" DataMember="WMS_BoxCode">
  <Field Source="WMS_BoxCode.StorerCode" Barcode="Code128" />
  <Field Source="WMS_BoxCode.ShowCode" />
</Report>', 'repx', 'WMS_StorerCode', 'Location label')
Insert Into Bas_PrintTemplate (PrtTmpID, AllowUsed, CompanyID, Content, FileType, ModuleCode, PrtTmpName) Values ('WMS_OutTran', 1, '01', N'<?xml version="1.0" encoding="utf-8"?>
<!-- Handover sheet (WMS_PrintData "WMS_MaterialOutTran", template OutTranPrintTemplateID): the handovers of master, their boxes in detail. -->
<Report Name="WMS_OutTran" DataMember="master">
  <Field Source="company.CompanyName" />
  <Field Source="stock.StockName" />
  <Field Source="master.WaveBillNo" />
  <Field Source="master.SourceBillNo" />
  <Field Source="master.ShortName" />
  <Field Source="master.TransPers" />
  <Field Source="master.PersonnelName" />
  <Field Source="master.ModifyDTM" />
  <Detail DataMember="detail">
    <Field Source="detail.BoxCode" />
    <Field Source="detail.Qty" />
  </Detail>
</Report>', 'repx', 'WMS_OutTran', 'Handover sheet')
Insert Into Bas_PrintTemplate (PrtTmpID, AllowUsed, CompanyID, Content, FileType, ModuleCode, PrtTmpName) Values ('WMS_ExpressSingle', 1, '01', N'<?xml version="1.0" encoding="utf-8"?>
<!-- Express waybill (FrmWms_Bill_Express, its template lookup): a waybill per row of WMS_PrintExpressSingle (the bill, or each box). -->
<Report Name="WMS_PrintExpressSingle" DataMember="WMS_PrintExpressSingle">
  <Field Source="WMS_PrintExpressSingle.StockName" />
  <Field Source="WMS_PrintExpressSingle.StockAddress" />
  <Field Source="WMS_PrintExpressSingle.StockLinkMan" />
  <Field Source="WMS_PrintExpressSingle.StockTel" />
  <Field Source="WMS_PrintExpressSingle.ConsigneeName" />
  <Field Source="WMS_PrintExpressSingle.ConsigneeAddress" />
  <Field Source="WMS_PrintExpressSingle.ConsigneeLinkMan" />
  <Field Source="WMS_PrintExpressSingle.ConsigneeTelPhone" />
  <Field Source="WMS_PrintExpressSingle.BoxCount" />
  <Field Source="WMS_PrintExpressSingle.BoxSum" />
  <Field Source="WMS_PrintExpressSingle.WeightSum" />
  <Field Source="WMS_PrintExpressSingle.Remark1" />
</Report>', 'repx', 'WMS_PrintExpressSingle', 'Express waybill')
Insert Into Bas_PrintTemplate (PrtTmpID, AllowUsed, CompanyID, Content, FileType, ModuleCode, PrtTmpName) Values ('WMS_StoreCheckConfirm', 1, '01', N'<?xml version="1.0" encoding="utf-8"?>
<!-- Count sheet (FrmWMS_MaterialStoreCheckConfirm, its template lookup): a sheet per counter, a line per location of WMS_StoreCheckConfirm. -->
<Report Name="WMS_StoreCheckConfirm" DataMember="WMS_StoreCheckConfirm">
  <Field Source="WMS_StoreCheckConfirm.BillNo" />
  <Field Source="WMS_StoreCheckConfirm.PersonnelName" />
  <Field Source="WMS_StoreCheckConfirm.StorerCode" />
  <Field Source="WMS_StoreCheckConfirm.MaterialCode" />
  <Field Source="WMS_StoreCheckConfirm.Qty" />
</Report>', 'repx', 'WMS_StoreCheckConfirm', 'Count sheet')
Insert Into Bas_PrintTemplate (PrtTmpID, AllowUsed, CompanyID, Content, FileType, ModuleCode, PrtTmpName) Values ('SOWLIST', 1, '01', N'<?xml version="1.0" encoding="utf-8"?>
<!-- Sowing list (FrmWMS_PrintSowList, template SowPrintTemplateID): a list per sowing location group, Master its wave, Detail its lines. -->
<Report Name="SowingList" DataMember="Master">
  <Field Source="Master.WaweBillNo" />
  <Field Source="Master.StockName" />
  <Field Source="Master.strStorerCodeList" />
  <Field Source="Master.SumQtyALL" />
  <Detail DataMember="Detail">
    <Field Source="Detail.MaterialCode" />
    <Field Source="Detail.SizeName" />
    <Field Source="Detail.SowingData" />
    <Field Source="Detail.SumQty" />
  </Detail>
</Report>', 'repx', 'WMS_PrintSowList', 'Sowing list')
GO
