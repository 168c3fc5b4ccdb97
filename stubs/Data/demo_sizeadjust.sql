-- Demo data of the location stock size adjustment bill (FrmWMS_StorerInvSizeAdjust), loaded after demo.sql:
-- its states and bill SA-DEMO-01 (saved, not audited; ERP warehouse W01, which demo_moves.sql lets S01 serve):
-- location A-01-01 of S01 holds 2 more of TS100 red M and 2 fewer of S than the stock says.

Insert Into Sys_State (StateFixFlag, StateType, StateId, CNStateName, ENStateName)
Select 'Wms_AdjustType', '1', 1, '串码调整', 'Size mix-up'
Union All Select 'Wms_AdjustType', '2', 2, '串款调整', 'Style mix-up'
Union All Select 'BillState', '-1', -1, '全部', 'All'
Union All Select 'BillState', '0', 0, '未审核', 'Not audited'
Union All Select 'BillState', '4', 4, '已生效', 'In effect'
GO
Insert Into Wms_Inv_SizeAdjustMaster (CompanyID, BillNo, BillDate, AdjustStatus, AdjustType, BillStatus, BillTypeID, Operator, OperatorName,
    OSStockID, OSStockCode, OSStockName, StockID, StockCode, StockName, Qty, Remark)
Values ('01', 'SA-DEMO-01', Cast(GetDate() As date), 0, '1', 0, 'WMS_InvSizeAjust', 'admin', 'Administrator',
    'S01', 'W01', 'Main warehouse', 'S01', 'W01', 'Main warehouse', 0, 'Sizes mixed up on A-01-01')
Insert Into Wms_Inv_SizeAdjustDetail (CompanyID, BillNo, Sequence, StorerID, StorerCode, MaterialID, MaterialCode, MaterialShortName, UnitID, UnitName, ProfitQty, LossQty, SumProfitLoss)
Values ('01', 'SA-DEMO-01', '0001', 'L001', 'A-01-01', 'M001', 'TS100-RED', 'TS100 red', 'PCS', 'Piece', 2, -2, 0)
Insert Into Wms_Inv_SizeAdjustSize (CompanyID, BillNo, Sequence, SizeID, SizeCode, MaterialID, Qty)
Select '01', 'SA-DEMO-01', '0001', 'Z1', 'S', 'M001', -2 Union All Select '01', 'SA-DEMO-01', '0001', 'Z2', 'M', 'M001', 2
GO
