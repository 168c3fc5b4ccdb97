/*
 * Lets a user query outbound pick and sowing records for one warehouse and date range, tick rows
 * in a grid, and push the ticked rows onward. BtnQuery_Click runs the server operation
 * Send_GetOutStorer, which fills dtMaster (the grid rows) and dtWaveBillNo (the wave list), and
 * records the queried stockID. BtnOK_Click splits the ticked rows by DataType. Sowing rows (1) go
 * to PushSowInfo, which posts one JSON document per wave and sowing position to the URL held in
 * SDI_Config and upserts each outcome into Wms_LogSendSowingInfo. Pick rows (0) go to
 * PushPickInfo, which calls Send_OutStorer per row. A query must come first, because pushing
 * relies on the tables and stockID it sets, and the grid is re-queried after every push.
 */
using CommonCls;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using FacBillExpand;
using FacPUB;
using FacSYS;
using FrmPUB;
using FrmWMS.Entity;
using FrmWMS.MaterialScan;
using HK.Controls;
using HK.Controls.LookUpControl;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace FrmWMS.SyncData
{
    /// <summary>
    /// Form whose state is built by a query and consumed by the push; every database call goes
    /// through FacPUB.Wordbook or WMS_ScanParam.LgcScanPublic.
    /// </summary>
    public class FrmWMS_SendSowingInfo : FrmWMS_Base
    {
        /// <summary>
        /// Table 0 of the last query; the grid is bound to it, and its IsSelect column holds the
        /// 0/1 ticks that the push filters on.
        /// </summary>
        DataTable dtMaster = null;
        /// <summary>
        /// Table 1 of the last query; PushSowInfo walks its WaveBillNo rows to group the selected
        /// sowing rows by wave.
        /// </summary>
        DataTable dtWaveBillNo = null;
        /// <summary>
        /// Warehouse ID captured at query time, so a push uses the queried warehouse even if the
        /// picker has changed since then.
        /// </summary>
        string stockID = "";


        /// <summary>
        /// InitializeComponent must run first, because InitControl and InitLanguage configure the
        /// controls it creates.
        /// </summary>
        public FrmWMS_SendSowingInfo()
        {
            InitializeComponent();

            InitControl();

            InitLanguage();
        }


        /// <summary>
        /// Locks the display columns, fills the filter controls with defaults, installs the 0/1
        /// check editor and wires all button and link handlers.
        /// </summary>
        private void InitControl()
        {
            SetDefaultGridViewOption(gvDetail, true, true);
            gvcSowingStorerCode.OptionsColumn.AllowEdit = false;
            gvcStock.OptionsColumn.AllowEdit = false;
            gvcWaveBillNo.OptionsColumn.AllowEdit = false;
            gvcSynState.OptionsColumn.AllowEdit = false;
            gvcRemark.OptionsColumn.AllowEdit = false;

            #region 绑定仓库

            // The default warehouse comes from the system parameters, but only when a WMS stock
            // name is configured; otherwise the picker starts empty and the query refuses to run.
            FrmWMSPublic.BindStock(pluPurStockID);
            if (!string.IsNullOrWhiteSpace(FacPUB.SysParam.WmsStockName))
            {
                pluPurStockID.IDValue = FacPUB.SysParam.WmsStockID;
                pluPurStockID.CodeTextEdit.Text = FacPUB.SysParam.WmsStockCode;
                pluPurStockID.NameTextEdit.Text = FacPUB.SysParam.WmsStockName;
            }
            pluPurStockID.MoreSelect = false; //开始只选择一个仓库

            #endregion

            #region 单据日期

            // The default window covers the last seven days up to the server's date, not the
            // client clock.
            dteBeginTime.EditValue = FacPUB.SysParam.StaticServerShortDate.AddDays(-7);
            dteEndTime.EditValue = FacPUB.SysParam.StaticServerShortDate;

            #endregion

            #region 发送状态

            // Status options are built as a constant union query; the chosen StateID is passed as
            // text to Send_GetOutStorer, and the default of 2 selects the 需推送 rows.
            string strSQL = @"
SELECT 3 StateID, '全部' StateName
UNION ALL
SELECT 2 StateID, '需推送' StateName
UNION ALL
SELECT 1 StateID, '成功' StateName
UNION ALL
SELECT 0 StateID, '未推送' StateName
UNION ALL
SELECT -1 StateID, '失败' StateName
";
            DataTable dtState = FacPUB.Wordbook.ExecutQuery(strSQL);
            lueSynStatus.Properties.DataSource = dtState;
            lueSynStatus.Properties.ValueMember = "StateID";
            lueSynStatus.Properties.DisplayMember = "StateName";
            lueSynStatus.EditValue = 2;

            // The data type values match the DataType column that BtnOK_Click filters on: 1 is
            // sowing, 0 is pick, and -1 asks for both.
            string strType = @"
SELECT -1 StateID, '全部' StateName
UNION ALL
SELECT 0 StateID, '拣货' StateName
UNION ALL
SELECT 1 StateID, '播种' StateName
";
            DataTable dtType = FacPUB.Wordbook.ExecutQuery(strType);
            lueDataType.Properties.DataSource = dtType;
            lueDataType.Properties.ValueMember = "StateID";
            lueDataType.Properties.DisplayMember = "StateName";
            lueDataType.EditValue = -1;

            #endregion

            #region 选择列的设置

            // The checked and unchecked values are the integers 1 and 0, so the RowFilter
            // "IsSelect = 1" used by the push and SelectData's integer comparisons both match what
            // the editor writes.
            RepositoryItemCheckEdit checkItem = new RepositoryItemCheckEdit();
            checkItem.ValueUnchecked = 0;
            checkItem.ValueChecked = 1;
            gvcCheck.ColumnEdit = checkItem;
            gvcCheck.OptionsColumn.AllowEdit = true;
            gvcCheck.OptionsColumn.ReadOnly = false;
            // The value is also written straight into the bound row as it changes (see
            // chkControl_EditValueChanging), so a tick counts even if the cell editor is never
            // left.
            checkItem.EditValueChanging += new ChangingEventHandler(chkControl_EditValueChanging);

            #endregion

            #region 绑定事件

            BtnQuery.Click += BtnQuery_Click;
            BtnOK.Click += BtnOK_Click;
            BtnCancel.Click += BtnCancel_Click;


            this.lklMSCancleAll.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lklMSCancleAll_LinkClicked);
            lklMSReSelect.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lklMSReSelect_LinkClicked);
            this.lklSelectAll.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lklSelectAll_LinkClicked);
            #endregion
        }
        private void InitLanguage()
        {
            this.Text = "推送播种明细";
            BtnCancel.Text = FrmWMS_GetRes.GetInfo("btnCancel");
            BtnOK.Text = "推送";
        }

        /// <summary>
        /// Copies the new check value into the DataRowView at the focused data-source index and
        /// posts the row, so dtMaster already holds the tick when BtnOK_Click filters it.
        /// </summary>
        private void chkControl_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (isNull(dtMaster)) return;
            // Null or empty new values are ignored, which leaves the row's previous IsSelect
            // untouched.
            if (e != null && e.NewValue != null && !string.IsNullOrEmpty(e.NewValue.ToString()))
            {
                int nRowPos = gvDetail.GetFocusedDataSourceRowIndex();
                DataRowView dataRow = dtMaster.DefaultView[nRowPos];
                dataRow["IsSelect"] = e.NewValue;
                gvDetail.UpdateCurrentRow();
            }
        }

        /// <summary>
        /// Validates the filters, reloads both result tables and rebinds the grid; BtnOK_Click also
        /// calls this with null arguments to refresh after a push.
        /// </summary>
        private void BtnQuery_Click(object sender, EventArgs e)
        {

            if(isNull(dteBeginTime.Text.Trim()))
            {
                ShowMsgError("开始时间不能为空!");
                return;
            }
            if (isNull(dteEndTime.Text.Trim()))
            {
                ShowMsgError("结束时间不能为空!");
                return;
            }
            if (isNull(pluPurStockID.IDValue))
            {
                ShowMsgError("仓库不能为空!");
                return;
            }

            // The grid is unbound before the call, so it stays empty if the operation returns
            // nothing.
            grdDetail.DataSource = null;
            string waveBillNo = txtWaveBillNo.Text;
            // EditValue is expected to be set: both lookups get defaults in InitControl.
            string synState = lueSynStatus.EditValue.ToString();
            string dataType = lueDataType.EditValue.ToString();
            stockID = pluPurStockID.IDValue;
             
            // The end date has 23:59:59 appended, so rows from anywhere on the last selected day
            // fall inside the range.
            DataSet ds =WMS_ScanParam.LgcScanPublic.ExecEspecialOperate2("Send_GetOutStorer",
                new string[]{ FacPUB.SysParam.Company , stockID, waveBillNo, dataType, synState
                    , dteBeginTime.Text, dteEndTime.Text + " 23:59:59" });
            if (isNull(ds))
            {
                return;
            }
            // The operation must return at least two tables; only the first is shown, and the
            // second feeds PushSowInfo.
            dtMaster = ds.Tables[0];
            dtWaveBillNo = ds.Tables[1];
            grdDetail.DataSource = dtMaster;
            gvDetail.BestFitColumns();
            
        }


        /// <summary>
        /// Pushes sowing rows first and pick rows second, then clears the filter and re-queries so
        /// the grid shows the new sync states.
        /// </summary>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            if (dtMaster == null) return;

            // ToTable copies the filtered rows into a separate table, so resetting the filter
            // later does not change what each push receives.
            dtMaster.DefaultView.RowFilter = " IsSelect = 1 And DataType = 1 ";

            DataTable dtSow = dtMaster.DefaultView.ToTable();

            PushSowInfo(dtSow);


            dtMaster.DefaultView.RowFilter = " IsSelect = 1 And DataType = 0 ";

            DataTable dtPick = dtMaster.DefaultView.ToTable();
            PushPickInfo(dtPick);

            // The filter must be cleared here, because SelectData and the grid both work through
            // DefaultView.
            dtMaster.DefaultView.RowFilter = "";

            // The re-query re-reads the current filter controls and re-runs their validation.
            BtnQuery_Click(null, null);
        }


        /// <summary>
        /// Closes the form with a Cancel result and sends nothing.
        /// </summary>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }



        /// <summary>
        /// 推送播种信息
        /// </summary>
        /// <param name="dtSowStorer"></param>
        private void PushSowInfo(DataTable dtSowStorer)
        {
            // The IsSelect filter is applied again on the copy passed in, and the pushes below
            // work only from the resulting table dt.
            if (isNull(dtSowStorer)) return;
            dtSowStorer.DefaultView.RowFilter = " IsSelect = 1 ";
            DataTable dt = dtSowStorer.DefaultView.ToTable();
            if (isNull(dt)) return;

            if(isNull(stockID))
            {
                return;
            }


            // The stock code from the first selected row is used as fromWarehouseCode in every
            // request of this push.
            string stockCode = dt.Rows[0]["StockCode"].ToString();

            #region

            // Configuration rows are keyed by CKey under SysTpye 'SendSowingInfo'; each lookup
            // below takes element [0], so a missing key throws instead of returning empty.
            DataTable dtCongig = FacPUB.Wordbook.ExecutQuery("Select * From SDI_Config where SysTpye = 'SendSowingInfo'");
            if (isNull(dtCongig))
            {
                ShowMsgError("推送的配置信息不存在,请配置推送接口");
                return;
            }
            string LDStockBySendSowingInfo = dtCongig.Select(" CKey = 'Stock' ")[0]["CValue"].ToString();
            // The URL and the API key are the same for every request; the key is sent in the
            // authorization header by Post5.
            string LDURLBySendSowingInfo = dtCongig.Select(" CKey = 'URL' ")[0]["CValue"].ToString();
            string LDAPIKEYBySendSowingInfo = dtCongig.Select(" CKey = 'SendSowingInfoLDAPIKEY' ")[0]["CValue"].ToString();


            #endregion

            #region 写入日志sql
            // Upsert keyed by company, wave and sowing position, so a re-push overwrites the
            // earlier outcome rather than adding a row. The placeholders are filled by
            // string.Format: {3} is the bare digit 1 or 0 for the BIT column, and {5} stores the
            // full request JSON.
            string sendLogSQL = @"
DECLARE @CompanyID VARCHAR(99)
DECLARE @WaveBillNo VARCHAR(99)
DECLARE @SowingStorerCode VARCHAR(99)
DECLARE @ErrorMsg VARCHAR(999) = ''
DECLARE @LogInfo1 VARCHAR(max) = ''
DECLARE @IsOK BIT

SELECT @CompanyID        = {0},
       @WaveBillNo       = {1},
       @SowingStorerCode = {2},
       @IsOK             = {3},
       @ErrorMsg         = {4},
       @LogInfo1         = {5}

IF (EXISTS
      (SELECT TOP 1 1
       FROM   Wms_LogSendSowingInfo
       WHERE  CompanyID = @CompanyID
       AND    WaveBillNo = @WaveBillNo
       AND    SowingStorerCode = @SowingStorerCode))
  UPDATE a
  SET    a.ISOK = @IsOK, a.ErrorMsg = @ErrorMsg, a.LogInfo1 = @LogInfo1, a.ModifyDTM = getdate()
  FROM   Wms_LogSendSowingInfo a
  WHERE  CompanyID = @CompanyID
  AND    WaveBillNo = @WaveBillNo
  AND    SowingStorerCode = @SowingStorerCode
ELSE
  INSERT INTO Wms_LogSendSowingInfo(CompanyID, WaveBillNo, SowingStorerCode, ISOK, ErrorMsg, LogInfo1)
  VALUES      (@CompanyID, @WaveBillNo, @SowingStorerCode, @IsOK, @ErrorMsg, @LogInfo1);
";
            #endregion
             
            #region 获取波次单对应来源单号集


            //获取来源单流
            string soruceBill = @"
SELECT DISTINCT SourceBillNo, SourceBillTypeID
FROM   (SELECT SourceBillNo, SourceBillTypeID
        FROM   Wms_PickTaskOutDetail
        WHERE  CompanyID = {0}
        AND    BillNo = {1}
        AND    SowingStorerID = {2}
        UNION ALL
        SELECT SourceBillNo, SourceBillTypeID
        FROM   Wms_PickTaskPickDetail
        WHERE  CompanyID = {0}
        AND    BillNo = {1}
        AND    SowingStorerID = {2}) a
";

            //调拨单出库
            string sqlToWarehouseCode = @"Select ShopCode From Bas_Shop where CompanyID = {0} and StockID = {1}";
            // Target warehouse lookups for transfer requests: the shop code for the target stock
            // is tried first, and the stock code is the fallback when that is empty.
            string sqlToWarehouseCode1 = @"Select StockCode From Bas_Stock where CompanyID = {0} and StockID = {1}";

            //货主出库
            string sqlToBusinessUnitCode = @"Select VendCustCode From Bas_InterCompany where VendCustID = {0} ";




            #endregion

            // The wait dialog must be closed on every exit path; it is closed on the early return
            // below and after the loop.
            WaitDialogForm frmWaitDialog = new WaitDialogForm(HKMsgInfo.GetResString(HKTipSysInfo.ctptWarning), HKMsgInfo.GetResString(HKTipSysInfo.str_WaitingForOptr));
            frmWaitDialog.Show();


            // Iterates the query's wave list rather than the selection; waves with no selected
            // sowing rows are skipped.
            foreach (DataRow item in dtWaveBillNo.Rows)
            {
                string waveBillNo = item["WaveBillNo"].ToString();

                DataRow[] lstDataRow = dt.Select(" WaveBillNo = '" + waveBillNo + "'");
                if (lstDataRow == null || lstDataRow.Length == 0) continue;


                // One stored-procedure call per wave returns the barcode lines for all of its
                // sowing positions. A failure aborts the rest of the push, and positions already
                // sent keep their log rows.
                DataSet dsSowingInfo = FacPUB.Wordbook.ExecutQueryForDS(string.Format("exec spWMS_GetMaterialSowingData2  @CompanyID={0}, @BillNo={1}, @StockID={2}, @operType = '0'", SPF(FacPUB.SysParam.Company), SPF(waveBillNo), SPF(stockID)));
                if (isNull(dsSowingInfo))
                {
                    frmWaitDialog.Close();
                    ShowMsgError("获取波次号[" + waveBillNo + "]的播种明细失败!");
                    return;
                }

                DataTable dtSowingInfo = dsSowingInfo.Tables[0];
                // Each selected row is one sowing position and yields exactly one request and one
                // log write.
                foreach (DataRow itemStowingStorer in lstDataRow)
                {
                    string SowingStorerCode = itemStowingStorer["SowingStorerCode"].ToString();
                    string SowingStorerID = itemStowingStorer["SowingStorerID"].ToString();

                    // ObjectValue is read per source bill type below: as a target stock ID, a shop
                    // ID or an inter-company ID.
                    string fromObjectID = itemStowingStorer["ObjectValue"].ToString();
                    string objectValue = itemStowingStorer["ObjectValue"].ToString();

                    string Wms_To_WarehouseCode = "";
                    string Wms_To_BusinessUnitCode = "";
                    string Wms_To_shopId = "";
                    string Wms_To_CustomFieldValue01 = "";

                       

                    // Distinct source bills from both detail tables are joined as quoted values.
                    // For example, bills A1 and B2 give "'A1','B2'" once the trailing comma is
                    // trimmed. sourceBillType keeps the type of the last row, and when there are
                    // no rows it stays empty, which falls through to the owner branch.
                    DataTable dtSoruceBill = FacPUB.Wordbook.ExecutQuery(string.Format(soruceBill, SPF(FacPUB.SysParam.Company), SPF(waveBillNo), SPF(SowingStorerID)));
                    string sourceBillType = "";
                    foreach (DataRow items in dtSoruceBill.Rows)
                    {
                        Wms_To_CustomFieldValue01 += "'" + items["SourceBillNo"].ToString() + "',";
                        sourceBillType = items["SourceBillTypeID"].ToString();
                    }

                    Wms_To_CustomFieldValue01 = Wms_To_CustomFieldValue01.Trim(',');
                    // Both sides are upper-cased, so the type match ignores case.
                    if (("Inv_MovReq".ToUpper()) == sourceBillType.ToUpper())
                    {
                        //调拨出库
                       
                        Wms_To_WarehouseCode = FacPUB.Wordbook.ExecuteScalar<string>(string.Format(sqlToWarehouseCode, SPF(FacPUB.SysParam.Company), SPF(objectValue)));
                        if (isNull(Wms_To_WarehouseCode))
                        {
                            Wms_To_WarehouseCode = FacPUB.Wordbook.ExecuteScalar<string>(string.Format(sqlToWarehouseCode1, SPF(FacPUB.SysParam.Company), SPF(objectValue)));
                            
                        }
                         

                    }
                    else if (("Inv_QtckReq".ToUpper()) == sourceBillType.ToUpper())
                    {
                        // For this type the raw ObjectValue is sent as the shop ID, with no
                        // lookup.
                        Wms_To_shopId = objectValue;
                        //轻体出库单

                    }
                    else
                    {
                        //货主出库
                        Wms_To_BusinessUnitCode = FacPUB.Wordbook.ExecuteScalar<string>(string.Format(sqlToBusinessUnitCode, SPF(objectValue)));


                    }

                    // Only one of the three target fields is filled, and which one depends on the
                    // branch above; the other two stay empty strings.
                    LDSowingInfo info = new LDSowingInfo();
                    info.header = new LDSowingInfoHeader();
                    info.header.fromWarehouseCode = stockCode;
                    info.header.waveNumber = waveBillNo;
                    info.header.toWarehouseCode = Wms_To_WarehouseCode;// 目标仓库代码    toWarehouseCode      
                    info.header.toBusinessUnitCode = Wms_To_BusinessUnitCode;//目标货主代码  toBusinessUnitCode  
                    info.header.shopId = Wms_To_shopId;//店铺代码  shopId   
                    info.header.customFieldValue01 = Wms_To_CustomFieldValue01;  //来源单号sourceOrderCode customField01
                    info.header.seedingPosition = SowingStorerCode;//波次单播种位    seedingPosition    
                    // Gives a per-position order code, for example wave W01 at position P3 gives
                    // "W01;P3".
                    info.header.sourceOrderCode = waveBillNo + ";" + SowingStorerCode;

                    // Detail lines are matched on ExpSowingStorerCode; each matched line becomes
                    // one barcode and quantity pair, with the quantity converted by ToInt.
                    DataRow[] lstSowingInfo = dtSowingInfo.Select(string.Format(" WaveBillNo = '{0}' and ExpSowingStorerCode = '{1}' ", waveBillNo, SowingStorerCode));
                    foreach (DataRow itemSow in lstSowingInfo)
                    {
                        string barcode = itemSow["Barcode"].ToString();
                        int qty = FrmWMS_ScanBase.ToInt(itemSow["Qty"].ToString());
                        LDBarcodeQty detail = new LDBarcodeQty(barcode, qty);
                        info.details.Add(detail);
                    }


                    // Outcome rules: HTTP 200 gives 1. Otherwise the body is parsed as JSON
                    // starting at its first '{', and the error code ORDER_ALREADY_STARTED is also
                    // treated as sent (1); any other code gives 0. A body with no '{' makes
                    // IndexOf return -1 and Substring throw, and the inner catch then leaves
                    // resDic null, which gives 0.
                    string sendStatus = "1";
                    string responseInfo = "";
                    string reqeustJsonData = Newtonsoft.Json.JsonConvert.SerializeObject(info);
                    try
                    {
                        PostResult result = Post5(LDURLBySendSowingInfo, reqeustJsonData, "authorization", LDAPIKEYBySendSowingInfo);

                        // Only the success path of Post5 yields "200"; its WebException path
                        // stores a status name instead of a number.
                        if (result.httpCode == "200")
                        {
                            sendStatus = "1";
                            responseInfo = result.message;

                        }
                        else
                        {
                            LDSowingInfoResponse resDic = null;
                            try
                            {
                                resDic = Newtonsoft.Json.JsonConvert.DeserializeObject<LDSowingInfoResponse>(result.message.Substring(result.message.IndexOf('{')));
                            }
                            catch   //json 格式转化为dic 失败
                            {
                            }
                            if (resDic == null)
                            {
                                sendStatus = "0";
                                responseInfo = result.message;
                            }
                            else if (resDic.errorCode.ToUpper() == "ORDER_ALREADY_STARTED")
                            {
                                sendStatus = "1";
                                responseInfo = result.message;
                            }
                            else
                            {
                                sendStatus = "0";
                                responseInfo = result.message;
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        sendStatus = "0";
                        responseInfo = ex.Message;
                    }
                    // The response text is cut to 490 characters before logging; the request JSON
                    // goes into LogInfo1 uncut.
                    if (responseInfo.Length > 490)
                    {
                        responseInfo = responseInfo.Substring(0, 490);
                    }
                    // Runs after every attempt, successful or not, so each selected position gets
                    // a log row.
                    FacPUB.Wordbook.ExecutSql(string.Format(sendLogSQL, SPF(FacPUB.SysParam.Company), SPF(waveBillNo), SPF(SowingStorerCode), sendStatus, SPF(responseInfo), SPF(reqeustJsonData)));
                     

                }

            }

            // Closes the dialog once every wave has been handled.
            frmWaitDialog.Close();
        }






        /// <summary>
        /// 推送拣货信息
        /// </summary>
        /// <param name="dtPickStorer"></param>
        private void PushPickInfo(DataTable dtPickStorer)
        {
            if (isNull(dtPickStorer)) return;

            string strMsg = "";

            // Each selected pick row triggers one call to Send_OutStorer with the wave number and
            // operation type "0". A return of "1" means success; any other return text is appended
            // without a separator and shown in one error box at the end.
            string company = dtPickStorer.Rows[0]["CompanyID"].ToString();
            foreach (DataRow item in dtPickStorer.Rows)
            {
                string billNo = item["WaveBillNo"].ToString();
                //F_CompanyID AS nvarchar,  公司ID　
                //F_BillNo As nvarchar,     波次单
                //F_OperType int            操作类型 0 只推送  1 发送并清除原断 
                string msg = WMS_ScanParam.LgcScanPublic.ExecEspecialOperate("Send_OutStorer",
                    new string[]{ FacPUB.SysParam.Company , billNo  ,"0" });
                if ("1" != msg)
                {
                    strMsg += msg;
                }
            }

            if (!isNull(strMsg))
            {
                ShowMsgError(strMsg);
            }
        }


        /// <summary>
        /// Selects every visible row (SelectData type 1).
        /// </summary>
        private void lklSelectAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
              SelectData(1 );
        }

        /// <summary>
        /// Inverts the selection (SelectData type 2).
        /// </summary>
        private void lklMSReSelect_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SelectData(2);
        }

        /// <summary>
        /// Clears every visible row (SelectData type 0).
        /// </summary>
        private void lklMSCancleAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SelectData(0);
        }

        /// <summary>
        /// _type 1 selects all and 0 clears all, writing only rows whose value differs; 2 flips
        /// each row between 0 and 1. It works through DefaultView, so only rows passing the current
        /// RowFilter change, and every row must hold integer text in IsSelect.
        /// </summary>
        private void SelectData(int _type)
        {
            if (this.dtMaster != null && this.dtMaster.DefaultView.Count > 0
                && gvDetail.RowCount > 0)
            {
                for (int i = 0; i < this.dtMaster.DefaultView.Count; i++)
                {
                    if (_type != 2)   //全选与全清
                    {
                        if (Convert.ToInt32(this.dtMaster.DefaultView[i]["IsSelect"].ToString()) != _type)
                        {
                            this.dtMaster.DefaultView[i]["IsSelect"] = _type;
                            this.dtMaster.DefaultView[i].EndEdit();
                        }
                    }
                    else     //反选
                    {
                        if (Convert.ToInt32(this.dtMaster.DefaultView[i]["IsSelect"].ToString()) == 0)
                        {
                            this.dtMaster.DefaultView[i]["IsSelect"] = 1;
                        }
                        else
                        {
                            this.dtMaster.DefaultView[i]["IsSelect"] = 0;
                        }
                        this.dtMaster.DefaultView[i].EndEdit();
                    }
                }
            }
        }


        /// <summary>
        /// POSTs a UTF-8 JSON body with one custom header. Timeout is 30000 ms for the request and
        /// response, and ReadWriteTimeout is 10000 ms for stream reads and writes. On success
        /// httpCode is the numeric status, for example "200". A WebException that carries a
        /// response gives the WebExceptionStatus name plus the body prefixed with 错误信息:, and one
        /// without a response gives an empty code and the exception message. Other exceptions reach
        /// the caller.
        /// </summary>
        public static PostResult Post5(string URL, string reqeustJsonData, string headerName, string headerValue)
        {
            PostResult r = new PostResult();
            try
            {
                HttpWebRequest tmp = WebRequest.Create(URL) as HttpWebRequest;
                tmp.Method = "POST";
                tmp.ContentType = "application/json;charset=utf-8";
                tmp.Timeout = 30000;//连接超时
                tmp.ReadWriteTimeout = 10000;//写入超时
                tmp.Headers.Add(headerName, headerValue);


                byte[] reqeustJsonDataByte = Encoding.UTF8.GetBytes(reqeustJsonData);
                Stream reqstrm = tmp.GetRequestStream();
                reqstrm.Write(reqeustJsonDataByte, 0, reqeustJsonDataByte.Length);
                // The request stream must be closed before GetResponse, because closing it
                // completes the upload.
                reqstrm.Close();

                HttpWebResponse resp = tmp.GetResponse() as HttpWebResponse;
                r.httpCode = Convert.ToInt32(resp.StatusCode).ToString();
                r.message = InStream2String(resp.GetResponseStream());
            }
            catch (WebException wex)
            {
                if (wex.Response != null)
                {
                    Stream err = wex.Response.GetResponseStream();
                    string msg = InStream2String(err);
                    r.httpCode = wex.Status.ToString();
                    r.message = "错误信息:" + msg;
                }
                else
                {
                    r.httpCode = "";
                    r.message = wex.Message;
                }
            }

            return r;
        }


        /// <summary>
        /// Reads the whole stream as text using StreamReader's default encoding detection; the
        /// finally block closes both the reader and the stream, even if reading throws.
        /// </summary>
        public static string InStream2String(Stream stream)
        {
            StreamReader reader = null;
            try
            {
                reader = new StreamReader(stream);
                string messageTemp = reader.ReadToEnd();
                return messageTemp;
            }
            finally
            {
                if (reader != null)
                    reader.Close();
                if (stream != null)
                    stream.Close();
            }
        }

        /// <summary>
        /// Both fields start as empty strings, so callers can compare httpCode without a null
        /// check.
        /// </summary>
        public class PostResult
        {
            public string httpCode = "";
            public string message = "";

        }

        /// <summary>
        /// Every value placed into the database SQL strings in this file goes through this wrapper,
        /// except the status digit in the log statement.
        /// </summary>
        public static string SPF(string str)
        {
            return FrmWMSPublic.SPF(str);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container, which owns imageList1, and then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: filter panel on top, buttons and selection links at the bottom, grid in
        /// the middle. Grid columns bind by FieldName to the query's IsSelect, StockName,
        /// WaveBillNo, DataTypeName, SowingStorerCode, SynState and Remark columns. The form title
        /// and the OK text set here are replaced by InitLanguage.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWMS_SendSowingInfo));
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.lklMSReSelect = new System.Windows.Forms.LinkLabel();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.lklMSCancleAll = new System.Windows.Forms.LinkLabel();
            this.lklSelectAll = new System.Windows.Forms.LinkLabel();
            this.BtnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.BtnOK = new DevExpress.XtraEditors.SimpleButton();
            this.xtraScrollableControl2 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.lueDataType = new DevExpress.XtraEditors.LookUpEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.dteBeginTime = new DevExpress.XtraEditors.DateEdit();
            this.dteEndTime = new DevExpress.XtraEditors.DateEdit();
            this.lblOutBillDate = new System.Windows.Forms.Label();
            this.pluPurStockID = new HK.Controls.PopupLookUpEdit();
            this.lueSynStatus = new DevExpress.XtraEditors.LookUpEdit();
            this.lblProjectStatusName = new System.Windows.Forms.Label();
            this.txtWaveBillNo = new DevExpress.XtraEditors.TextEdit();
            this.lbl_stock = new DevExpress.XtraEditors.LabelControl();
            this.BtnQuery = new DevExpress.XtraEditors.SimpleButton();
            this.lblSource = new DevExpress.XtraEditors.LabelControl();
            this.grdDetail = new DevExpress.XtraGrid.GridControl();
            this.gvDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gvcCheck = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcStock = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcWaveBillNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdDataType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSowingStorerCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSynState = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcRemark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.xtraScrollableControl1.SuspendLayout();
            this.xtraScrollableControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lueDataType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBeginTime.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBeginTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteEndTime.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteEndTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueSynStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWaveBillNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
            this.SuspendLayout();
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.Controls.Add(this.lklMSReSelect);
            this.xtraScrollableControl1.Controls.Add(this.lklMSCancleAll);
            this.xtraScrollableControl1.Controls.Add(this.lklSelectAll);
            this.xtraScrollableControl1.Controls.Add(this.BtnCancel);
            this.xtraScrollableControl1.Controls.Add(this.BtnOK);
            this.xtraScrollableControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.xtraScrollableControl1.Location = new System.Drawing.Point(0, 604);
            this.xtraScrollableControl1.Margin = new System.Windows.Forms.Padding(4);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            this.xtraScrollableControl1.Size = new System.Drawing.Size(706, 71);
            this.xtraScrollableControl1.TabIndex = 0;
            // 
            // lklMSReSelect
            // 
            this.lklMSReSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lklMSReSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lklMSReSelect.ImageIndex = 4;
            this.lklMSReSelect.ImageList = this.imageList1;
            this.lklMSReSelect.Location = new System.Drawing.Point(80, 6);
            this.lklMSReSelect.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lklMSReSelect.Name = "lklMSReSelect";
            this.lklMSReSelect.Size = new System.Drawing.Size(68, 22);
            this.lklMSReSelect.TabIndex = 484;
            this.lklMSReSelect.TabStop = true;
            this.lklMSReSelect.Text = "反选";
            this.lklMSReSelect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "56-全消.ico");
            this.imageList1.Images.SetKeyName(1, "25-确定.ico");
            this.imageList1.Images.SetKeyName(2, "26-取消.ico");
            this.imageList1.Images.SetKeyName(3, "54-全选.ico");
            this.imageList1.Images.SetKeyName(4, "55-反选.ico");
            // 
            // lklMSCancleAll
            // 
            this.lklMSCancleAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lklMSCancleAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lklMSCancleAll.ImageIndex = 0;
            this.lklMSCancleAll.ImageList = this.imageList1;
            this.lklMSCancleAll.Location = new System.Drawing.Point(156, 6);
            this.lklMSCancleAll.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lklMSCancleAll.Name = "lklMSCancleAll";
            this.lklMSCancleAll.Size = new System.Drawing.Size(68, 22);
            this.lklMSCancleAll.TabIndex = 483;
            this.lklMSCancleAll.TabStop = true;
            this.lklMSCancleAll.Text = "全清";
            this.lklMSCancleAll.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lklSelectAll
            // 
            this.lklSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lklSelectAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lklSelectAll.ImageIndex = 3;
            this.lklSelectAll.ImageList = this.imageList1;
            this.lklSelectAll.Location = new System.Drawing.Point(4, 6);
            this.lklSelectAll.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lklSelectAll.Name = "lklSelectAll";
            this.lklSelectAll.Size = new System.Drawing.Size(68, 22);
            this.lklSelectAll.TabIndex = 482;
            this.lklSelectAll.TabStop = true;
            this.lklSelectAll.Text = "全选";
            this.lklSelectAll.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // BtnCancel
            // 
            this.BtnCancel.Location = new System.Drawing.Point(445, 36);
            this.BtnCancel.Margin = new System.Windows.Forms.Padding(4);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(100, 29);
            this.BtnCancel.TabIndex = 1;
            this.BtnCancel.Text = "取消";
            // 
            // BtnOK
            // 
            this.BtnOK.Location = new System.Drawing.Point(336, 36);
            this.BtnOK.Margin = new System.Windows.Forms.Padding(4);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(100, 29);
            this.BtnOK.TabIndex = 0;
            this.BtnOK.Text = "确定";
            // 
            // xtraScrollableControl2
            // 
            this.xtraScrollableControl2.Controls.Add(this.lueDataType);
            this.xtraScrollableControl2.Controls.Add(this.label1);
            this.xtraScrollableControl2.Controls.Add(this.dteBeginTime);
            this.xtraScrollableControl2.Controls.Add(this.dteEndTime);
            this.xtraScrollableControl2.Controls.Add(this.lblOutBillDate);
            this.xtraScrollableControl2.Controls.Add(this.pluPurStockID);
            this.xtraScrollableControl2.Controls.Add(this.lueSynStatus);
            this.xtraScrollableControl2.Controls.Add(this.lblProjectStatusName);
            this.xtraScrollableControl2.Controls.Add(this.txtWaveBillNo);
            this.xtraScrollableControl2.Controls.Add(this.lbl_stock);
            this.xtraScrollableControl2.Controls.Add(this.BtnQuery);
            this.xtraScrollableControl2.Controls.Add(this.lblSource);
            this.xtraScrollableControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.xtraScrollableControl2.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControl2.Margin = new System.Windows.Forms.Padding(4);
            this.xtraScrollableControl2.Name = "xtraScrollableControl2";
            this.xtraScrollableControl2.Size = new System.Drawing.Size(706, 128);
            this.xtraScrollableControl2.TabIndex = 1;
            // 
            // lueDataType
            // 
            this.lueDataType.Location = new System.Drawing.Point(460, 52);
            this.lueDataType.Margin = new System.Windows.Forms.Padding(4);
            this.lueDataType.Name = "lueDataType";
            this.lueDataType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueDataType.Properties.NullText = "";
            this.lueDataType.Properties.ShowFooter = false;
            this.lueDataType.Properties.ShowHeader = false;
            this.lueDataType.Size = new System.Drawing.Size(240, 25);
            this.lueDataType.TabIndex = 224;
            this.lueDataType.Tag = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(377, 57);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 15);
            this.label1.TabIndex = 225;
            this.label1.Text = "数据类型";
            // 
            // dteBeginTime
            // 
            this.dteBeginTime.EditValue = null;
            this.dteBeginTime.Location = new System.Drawing.Point(107, 91);
            this.dteBeginTime.Margin = new System.Windows.Forms.Padding(4);
            this.dteBeginTime.Name = "dteBeginTime";
            this.dteBeginTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteBeginTime.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteBeginTime.Size = new System.Drawing.Size(120, 25);
            this.dteBeginTime.TabIndex = 221;
            // 
            // dteEndTime
            // 
            this.dteEndTime.EditValue = null;
            this.dteEndTime.Location = new System.Drawing.Point(227, 91);
            this.dteEndTime.Margin = new System.Windows.Forms.Padding(4);
            this.dteEndTime.Name = "dteEndTime";
            this.dteEndTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteEndTime.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteEndTime.Size = new System.Drawing.Size(120, 25);
            this.dteEndTime.TabIndex = 222;
            // 
            // lblOutBillDate
            // 
            this.lblOutBillDate.AutoSize = true;
            this.lblOutBillDate.BackColor = System.Drawing.Color.Transparent;
            this.lblOutBillDate.Location = new System.Drawing.Point(21, 96);
            this.lblOutBillDate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOutBillDate.Name = "lblOutBillDate";
            this.lblOutBillDate.Size = new System.Drawing.Size(67, 15);
            this.lblOutBillDate.TabIndex = 223;
            this.lblOutBillDate.Text = "开单日期";
            // 
            // pluPurStockID
            // 
            this.pluPurStockID.BindCodeField = "";
            this.pluPurStockID.CodeFieldWidth = 0;
            this.pluPurStockID.ControlSelectType = "0";
            this.pluPurStockID.DataSource = null;
            this.pluPurStockID.DetailField = "";
            this.pluPurStockID.DisplayPanelFont = new System.Drawing.Font("Tahoma", 9F);
            this.pluPurStockID.FilterCondition = "";
            this.pluPurStockID.Font = new System.Drawing.Font("Tahoma", 9F);
            this.pluPurStockID.Location = new System.Drawing.Point(107, 10);
            this.pluPurStockID.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.pluPurStockID.MoreSelect = false;
            this.pluPurStockID.Name = "pluPurStockID";
            this.pluPurStockID.ReadOnly = false;
            this.pluPurStockID.RootTitle = "tree_root";
            this.pluPurStockID.Size = new System.Drawing.Size(240, 28);
            this.pluPurStockID.SubRecordField = "";
            this.pluPurStockID.TabIndex = 220;
            this.pluPurStockID.TextCodeReadOnly = true;
            this.pluPurStockID.TextReadOnly = true;
            // 
            // lueSynStatus
            // 
            this.lueSynStatus.Location = new System.Drawing.Point(107, 52);
            this.lueSynStatus.Margin = new System.Windows.Forms.Padding(4);
            this.lueSynStatus.Name = "lueSynStatus";
            this.lueSynStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueSynStatus.Properties.NullText = "";
            this.lueSynStatus.Properties.ShowFooter = false;
            this.lueSynStatus.Properties.ShowHeader = false;
            this.lueSynStatus.Size = new System.Drawing.Size(240, 25);
            this.lueSynStatus.TabIndex = 218;
            this.lueSynStatus.Tag = "";
            // 
            // lblProjectStatusName
            // 
            this.lblProjectStatusName.AutoSize = true;
            this.lblProjectStatusName.BackColor = System.Drawing.Color.Transparent;
            this.lblProjectStatusName.Location = new System.Drawing.Point(21, 57);
            this.lblProjectStatusName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblProjectStatusName.Name = "lblProjectStatusName";
            this.lblProjectStatusName.Size = new System.Drawing.Size(67, 15);
            this.lblProjectStatusName.TabIndex = 219;
            this.lblProjectStatusName.Text = "同步状态";
            // 
            // txtWaveBillNo
            // 
            this.txtWaveBillNo.Location = new System.Drawing.Point(460, 12);
            this.txtWaveBillNo.Margin = new System.Windows.Forms.Padding(4);
            this.txtWaveBillNo.Name = "txtWaveBillNo";
            this.txtWaveBillNo.Size = new System.Drawing.Size(240, 25);
            this.txtWaveBillNo.TabIndex = 2;
            // 
            // lbl_stock
            // 
            this.lbl_stock.Location = new System.Drawing.Point(21, 15);
            this.lbl_stock.Margin = new System.Windows.Forms.Padding(4);
            this.lbl_stock.Name = "lbl_stock";
            this.lbl_stock.Size = new System.Drawing.Size(30, 18);
            this.lbl_stock.TabIndex = 0;
            this.lbl_stock.Text = "仓库";
            // 
            // BtnQuery
            // 
            this.BtnQuery.Location = new System.Drawing.Point(502, 89);
            this.BtnQuery.Margin = new System.Windows.Forms.Padding(4);
            this.BtnQuery.Name = "BtnQuery";
            this.BtnQuery.Size = new System.Drawing.Size(100, 29);
            this.BtnQuery.TabIndex = 0;
            this.BtnQuery.Text = "查询";
            // 
            // lblSource
            // 
            this.lblSource.Location = new System.Drawing.Point(377, 15);
            this.lblSource.Margin = new System.Windows.Forms.Padding(4);
            this.lblSource.Name = "lblSource";
            this.lblSource.Size = new System.Drawing.Size(45, 18);
            this.lblSource.TabIndex = 0;
            this.lblSource.Text = "波次号";
            // 
            // grdDetail
            // 
            this.grdDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDetail.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(4);
            this.grdDetail.Location = new System.Drawing.Point(0, 128);
            this.grdDetail.MainView = this.gvDetail;
            this.grdDetail.Margin = new System.Windows.Forms.Padding(4);
            this.grdDetail.Name = "grdDetail";
            this.grdDetail.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1,
            this.repositoryItemCheckEdit2});
            this.grdDetail.Size = new System.Drawing.Size(706, 476);
            this.grdDetail.TabIndex = 2;
            this.grdDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDetail});
            // 
            // gvDetail
            // 
            this.gvDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gvcCheck,
            this.gvcStock,
            this.gvcWaveBillNo,
            this.grdDataType,
            this.gvcSowingStorerCode,
            this.gvcSynState,
            this.gvcRemark});
            this.gvDetail.GridControl = this.grdDetail;
            this.gvDetail.Name = "gvDetail";
            this.gvDetail.OptionsView.ColumnAutoWidth = false;
            this.gvDetail.OptionsView.ShowGroupPanel = false;
            // 
            // gvcCheck
            // 
            this.gvcCheck.Caption = "选择";
            this.gvcCheck.FieldName = "IsSelect";
            this.gvcCheck.Name = "gvcCheck";
            this.gvcCheck.Visible = true;
            this.gvcCheck.VisibleIndex = 0;
            this.gvcCheck.Width = 50;
            // 
            // gvcStock
            // 
            this.gvcStock.Caption = "仓库";
            this.gvcStock.FieldName = "StockName";
            this.gvcStock.Name = "gvcStock";
            this.gvcStock.Visible = true;
            this.gvcStock.VisibleIndex = 1;
            this.gvcStock.Width = 100;
            // 
            // gvcWaveBillNo
            // 
            this.gvcWaveBillNo.Caption = "波次";
            this.gvcWaveBillNo.FieldName = "WaveBillNo";
            this.gvcWaveBillNo.Name = "gvcWaveBillNo";
            this.gvcWaveBillNo.Visible = true;
            this.gvcWaveBillNo.VisibleIndex = 2;
            this.gvcWaveBillNo.Width = 100;
            // 
            // grdDataType
            // 
            this.grdDataType.Caption = "数据类型";
            this.grdDataType.FieldName = "DataTypeName";
            this.grdDataType.Name = "grdDataType";
            this.grdDataType.Visible = true;
            this.grdDataType.VisibleIndex = 3;
            // 
            // gvcSowingStorerCode
            // 
            this.gvcSowingStorerCode.Caption = "播种位";
            this.gvcSowingStorerCode.FieldName = "SowingStorerCode";
            this.gvcSowingStorerCode.Name = "gvcSowingStorerCode";
            this.gvcSowingStorerCode.Visible = true;
            this.gvcSowingStorerCode.VisibleIndex = 4;
            this.gvcSowingStorerCode.Width = 80;
            // 
            // gvcSynState
            // 
            this.gvcSynState.Caption = "推送结果";
            this.gvcSynState.FieldName = "SynState";
            this.gvcSynState.Name = "gvcSynState";
            this.gvcSynState.Visible = true;
            this.gvcSynState.VisibleIndex = 5;
            this.gvcSynState.Width = 60;
            // 
            // gvcRemark
            // 
            this.gvcRemark.Caption = "备注";
            this.gvcRemark.FieldName = "Remark";
            this.gvcRemark.Name = "gvcRemark";
            this.gvcRemark.Visible = true;
            this.gvcRemark.VisibleIndex = 6;
            this.gvcRemark.Width = 120;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // repositoryItemCheckEdit2
            // 
            this.repositoryItemCheckEdit2.AutoHeight = false;
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            this.repositoryItemCheckEdit2.ValueChecked = 1D;
            this.repositoryItemCheckEdit2.ValueUnchecked = 0D;
            // 
            // FrmWMS_SendSowingInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(706, 675);
            this.Controls.Add(this.grdDetail);
            this.Controls.Add(this.xtraScrollableControl2);
            this.Controls.Add(this.xtraScrollableControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "FrmWMS_SendSowingInfo";
            this.ShowInTaskbar = false;
            this.Text = "选择来源单";
            this.xtraScrollableControl1.ResumeLayout(false);
            this.xtraScrollableControl2.ResumeLayout(false);
            this.xtraScrollableControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lueDataType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBeginTime.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBeginTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteEndTime.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteEndTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueSynStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWaveBillNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Designer-created control fields; they are valid only after InitializeComponent has run.
        /// </summary>
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
        private DevExpress.XtraEditors.SimpleButton BtnCancel;
        private DevExpress.XtraEditors.SimpleButton BtnOK;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl2;
        private DevExpress.XtraGrid.GridControl grdDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetail;
        private DevExpress.XtraEditors.TextEdit txtWaveBillNo;
        private DevExpress.XtraEditors.LabelControl lblSource;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.LinkLabel lklMSReSelect;
        private System.Windows.Forms.LinkLabel lklMSCancleAll;
        private System.Windows.Forms.LinkLabel lklSelectAll;
        private DevExpress.XtraEditors.LookUpEdit lueSynStatus;
        private System.Windows.Forms.Label lblProjectStatusName;
        /// <summary>
        /// Warehouse picker kept in single-select mode, because the query and the push use one
        /// stockID.
        /// </summary>
        private HK.Controls.PopupLookUpEdit pluPurStockID;
        private DevExpress.XtraEditors.LabelControl lbl_stock;
        private DevExpress.XtraEditors.SimpleButton BtnQuery;
        private DevExpress.XtraEditors.DateEdit dteBeginTime;
        private DevExpress.XtraEditors.DateEdit dteEndTime;
        private System.Windows.Forms.Label lblOutBillDate;
        private DevExpress.XtraGrid.Columns.GridColumn gvcStock;
        private DevExpress.XtraGrid.Columns.GridColumn gvcWaveBillNo;
        private DevExpress.XtraGrid.Columns.GridColumn gvcSynState;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gvcRemark;
        private DevExpress.XtraGrid.Columns.GridColumn gvcCheck;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn gvcSowingStorerCode;
        /// <summary>
        /// Grid column showing DataTypeName, the display text of the DataType value that the push
        /// filters on.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn grdDataType;
        /// <summary>
        /// Data type filter; its value (-1, 0 or 1) is passed to the query as text.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit lueDataType;
        private System.Windows.Forms.Label label1;

    }
}
