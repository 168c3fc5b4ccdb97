-- The FrmWMS module's stored procedures and user-defined functions (T-SQL), each doing what its callers show.
-- Run by the SQL Server stand-in (stubs/SqlServer) after schema.sql and the platform tables; batches are separated by GO.

-- Reserves @Count numbers of the counter @ObjID of a company (Sys_MaxNum) and gives back the first of them.
-- Callers: FrmPublic.GetMaxNum (EXEC … @MaxNum OUTPUT SELECT @MaxNum), FrmWMS_StorerInvSizeAdjust (move log ids).
Create Procedure spCRM_GetMaxNum
    @CompanyID varchar(20),
    @ObjID     varchar(100),
    @Count     int = 1,
    @MaxNum    int OUTPUT
As
Begin
    If Not Exists (Select 1 From Sys_MaxNum Where CompanyID = @CompanyID And BillTypeID = @ObjID)
        Insert Into Sys_MaxNum (CompanyID, BillTypeID, MaxNum) Values (@CompanyID, @ObjID, 0)
    Update Sys_MaxNum Set MaxNum = MaxNum + IsNull(@Count, 1) Where CompanyID = @CompanyID And BillTypeID = @ObjID
    Select @MaxNum = MaxNum - IsNull(@Count, 1) + 1 From Sys_MaxNum Where CompanyID = @CompanyID And BillTypeID = @ObjID
End
GO

-- A box scanned for loading onto a car (FrmWMS_MaterialLoadCardTran): one column -1 when the box code is unknown,
-- -2 when the box is in no out-transfer (handover) bill, -3 when it was loaded already; else the box with its bill.
Create Procedure spWMS_LoadCarTranGet
    @CompanyID varchar(20),
    @BoxCode   varchar(40),
    @FormLang  varchar(20) = 'CN'
As
Begin
    Declare @BoxID varchar(40)
    Select @BoxID = BoxID From Wms_MaterialBoxMaster Where CompanyID = @CompanyID And BoxCode = @BoxCode
    If @BoxID Is Null
    Begin
        Select -1 As Result
        Return
    End
    If Not Exists (Select 1 From Wms_MaterialOutTranBoxDetail Where CompanyID = @CompanyID And BoxID = @BoxID)
       And Not Exists (Select 1 From Wms_MaterialOutTranDetail Where CompanyID = @CompanyID And BoxID = @BoxID)
    Begin
        Select -2 As Result
        Return
    End
    If Exists (Select 1 From Wms_MaterialLoadCardTranDetail Where CompanyID = @CompanyID And BoxID = @BoxID)
    Begin
        Select -3 As Result
        Return
    End
    Select b.BoxID, b.BoxCode, d.WaveBillNo, d.SourceBillNo, d.SourceBillTypeID, IsNull(bt.BillTypeName, d.SourceBillTypeID) As BillTypeName,
           cb.ExchangeObject, (Select IsNull(Sum(x.Qty), 0) From Wms_MaterialBoxDetail x Where x.CompanyID = b.CompanyID And x.BoxID = b.BoxID) As Qty
    From Wms_MaterialBoxMaster b
    Inner Join (Select CompanyID, BoxID, WaveBillNo, SourceBillNo, SourceBillTypeID From Wms_MaterialOutTranBoxDetail
                Union
                Select m.CompanyID, o.BoxID, m.WaveBillNo, m.SourceBillNo, m.SourceBillTypeID From Wms_MaterialOutTranMaster m
                Inner Join Wms_MaterialOutTranDetail o On o.CompanyID = m.CompanyID And o.LogID = m.LogID) d On d.CompanyID = b.CompanyID And d.BoxID = b.BoxID
    Left Join Sys_BillType bt On bt.BillTypeID = d.SourceBillTypeID
    Left Join Wms_PickTaskContainBillList cb On cb.CompanyID = d.CompanyID And cb.BillNo = d.WaveBillNo
         And cb.SourceBillNo = d.SourceBillNo And cb.SourceBillTypeID = d.SourceBillTypeID
    Where b.CompanyID = @CompanyID And b.BoxID = @BoxID
End
GO

-- Boxes loaded onto cars in a time window (FrmWMS_MaterialLoadCardTranPrint): a row per box, BatchNo = the loading log.
-- Empty driver / car / carrier match all; the times come as culture-formatted text.
Create Procedure spWMS_LoadCarTranPrintGet
    @CompanyID varchar(20),
    @StockID   varchar(20),
    @Driver    nvarchar(50),
    @CarCode   nvarchar(50),
    @TransPer  nvarchar(50),
    @TimeBegin datetime,
    @TimeEnd   datetime,
    @FormLang  varchar(20) = 'CN'
As
Begin
    Select m.LogID As BatchNo, d.BoxID, d.BoxCode, m.WaveBillNo, m.SourceBillNo, m.SourceBillTypeID, cb.ExchangeObject As VendCustName,
           IsNull(Case When @FormLang = 'EN' And IsNull(bt.BillTypeNameEN, '') <> '' Then bt.BillTypeNameEN Else bt.BillTypeName End, m.SourceBillTypeID) As BillTypeName,
           (Select IsNull(Sum(x.Qty), 0) From Wms_MaterialBoxDetail x Where x.CompanyID = d.CompanyID And x.BoxID = d.BoxID) As Qty,
           d.Driver, d.CarCode, d.TransPers, m.ModifyDTM
    From Wms_MaterialLoadCardTranMaster m
    Inner Join Wms_MaterialLoadCardTranDetail d On d.CompanyID = m.CompanyID And d.LogID = m.LogID
    Left Join Sys_BillType bt On bt.BillTypeID = m.SourceBillTypeID
    Left Join Wms_PickTaskContainBillList cb On cb.CompanyID = m.CompanyID And cb.BillNo = m.WaveBillNo
         And cb.SourceBillNo = m.SourceBillNo And cb.SourceBillTypeID = m.SourceBillTypeID
    Where m.CompanyID = @CompanyID
      And (IsNull(@StockID, '') = '' Or m.StockID = @StockID)
      And (IsNull(@Driver, '') = '' Or d.Driver = @Driver)
      And (IsNull(@CarCode, '') = '' Or d.CarCode = @CarCode)
      And (IsNull(@TransPer, '') = '' Or d.TransPers = @TransPer)
      And m.ModifyDTM >= @TimeBegin And m.ModifyDTM <= @TimeEnd
    Order By m.LogID, d.BoxCode
End
GO

-- Sowing detail of a wave for the LD sowing system (FrmWMS_SendSowingInfo): picked quantity per sowing location and barcode,
-- and the quantity of the out lines (a cross-dock wave's) whose item has no pick line at that location.
Create Procedure spWMS_GetMaterialSowingData2
    @CompanyID varchar(20),
    @BillNo    varchar(40),
    @StockID   varchar(20),
    @operType  varchar(10) = '0'
As
Begin
    Select a.BillNo As WaveBillNo, s.StorerCode As ExpSowingStorerCode, a.SowingStorerID, a.MaterialID, a.SizeID,
           IsNull(b.BarCode, '') As Barcode, Sum(IsNull(a.PickQty, 0)) As Qty
    From Wms_PickTaskPickDetail a
    Inner Join Wms_Bas_Storer s On s.CompanyID = a.CompanyID And s.StorerID = a.SowingStorerID
    Left Join SD_Mat_MaterialSize b On b.MaterialID = a.MaterialID And b.SizeID = a.SizeID
    Where a.CompanyID = @CompanyID And a.BillNo = @BillNo And (IsNull(@StockID, '') = '' Or s.StockID = @StockID)
    Group By a.BillNo, s.StorerCode, a.SowingStorerID, a.MaterialID, a.SizeID, b.BarCode
    Union All
    Select a.BillNo, s.StorerCode, a.SowingStorerID, a.MaterialID, a.SizeID, IsNull(b.BarCode, ''), Sum(IsNull(a.Qty, 0))
    From Wms_PickTaskOutDetail a
    Inner Join Wms_Bas_Storer s On s.CompanyID = a.CompanyID And s.StorerID = a.SowingStorerID
    Left Join SD_Mat_MaterialSize b On b.MaterialID = a.MaterialID And b.SizeID = a.SizeID
    Where a.CompanyID = @CompanyID And a.BillNo = @BillNo And (IsNull(@StockID, '') = '' Or s.StockID = @StockID)
      And Not Exists (Select 1 From Wms_PickTaskPickDetail p Where p.CompanyID = a.CompanyID And p.BillNo = a.BillNo
                      And p.SowingStorerID = a.SowingStorerID And p.MaterialID = a.MaterialID And p.SizeID = a.SizeID)
    Group By a.BillNo, s.StorerCode, a.SowingStorerID, a.MaterialID, a.SizeID, b.BarCode
End
GO

-- Sowing locations of a wave with the customer each one serves (FrmWMS_PrintLabel).
Create Function fnWMS_GetSowingStorerAndVendCust(@CompanyID varchar(20), @WaveBillNo varchar(40))
Returns Table
As
Return (
    Select Distinct CompanyID, BillNo, SourceBillNo, SourceBillTypeID, SowingStorerID, VendCustID
    From Wms_PickTaskPickDetail
    Where CompanyID = @CompanyID And BillNo = @WaveBillNo And IsNull(SowingStorerID, '') <> ''
)
GO

-- Source bills of a wave that are not yet in a finished out-transfer (handover) bill (WMS_ScanParam).
Create Function fnWMS_GetNoOutTranSourceBillNo(@CompanyID varchar(20), @BillNo varchar(40))
Returns Table
As
Return (
    Select a.CompanyID, a.SourceBillNo, a.SourceBillTypeID
    From Wms_PickTaskContainBillList a
    Where a.CompanyID = @CompanyID And a.BillNo = @BillNo
      And Not Exists (Select 1 From Wms_MaterialOutTranMaster t
                      Where t.CompanyID = a.CompanyID And t.WaveBillNo = a.BillNo And t.SourceBillNo = a.SourceBillNo
                        And t.SourceBillTypeID = a.SourceBillTypeID And IsNull(t.TaskStatus, '0') = '2')
)
GO

-- Number of boxes packed for a source bill of a wave (WMS_ScanParam.GetBoxCount).
Create Function fnWms_GetBoxCount(@CompanyID varchar(20), @BillNo varchar(40), @SourceBillNo varchar(40), @SourceBillTypeID varchar(40))
Returns int
As
Begin
    Return (Select Count(Distinct BoxID) From Wms_MaterialBoxDetail
            Where CompanyID = @CompanyID And WaveBillNo = @BillNo And SourceBillNo = @SourceBillNo And SourceBillTypeID = @SourceBillTypeID And BoxType = '3')
End
GO
