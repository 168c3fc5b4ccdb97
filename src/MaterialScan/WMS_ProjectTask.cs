/*
 * Decides whether a warehouse scanning task may be opened or finished for a work-project bill, and
 * opens the matching scan form. CallProjectTask adjusts the source-bill arguments for some task
 * types and runs CheckCallProjectTask. It then builds the form for the task type, sometimes
 * choosing it from module configuration or project parameters, invokes the caller's action and
 * shows the form modally. CheckCallProjectTask and both finish methods start the same way: they
 * read the project parameter row and, for picking or boxing under sowing type "1", resolve a
 * vendor and customer ID. A switch on the task-type code then runs a chain of WMS_ScanParam checks
 * that stops at the first failure, often after a message or a grid dialog. The finish methods also
 * report through _IsNeedConfirm whether the user confirmed inside them.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CommonCls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout;
using FacPUB;
using FacSYS;
using FrmPUB;
using FacBillExpand;

namespace FrmWMS.MaterialScan
{
    /// <summary>
    /// Holds no state. Every method reads what it needs from WMS_ScanParam, FacPUB.SysParam and the
    /// database on each call. Task types arrive as string codes such as "0", "2" or "13". A code
    /// outside the listed cases matches no case, so CheckCallProjectTask and the finish methods
    /// return true and CallProjectTask shows nothing.
    /// </summary>
    public static class WMS_ProjectTask
    {
        /// <summary>
        /// 调用任务
        /// </summary>
        /// <param name="_TaskType">任务类型</param>
        /// <param name="_ProjectBillNo">工作项目单据号</param>
        /// <param name="_SourceBillNo">来源单据号</param>
        /// <param name="_SourceBillTypeID">来源单据类型</param>
        public static void CallProjectTask(string _TaskType, string _ProjectBillNo, string _SourceBillNo, string _SourceBillTypeID, Action action)
        {
            // Stays null when no case builds a form, for example for an unlisted task code or a
            // sowing choice other than 1 or 2. The null test at the end then makes the call do
            // nothing after the checks.
            FrmWMS_ScanBase frmWMS = null;
            // This first pass only adjusts the arguments. For codes "0", "1" and "4" the source
            // bill number and type are blanked, so both the checks and the forms work on the
            // project bill alone. Every other listed code keeps the values as passed.
            switch (_TaskType)
            {
                case "0": //收货
                    _SourceBillNo = String.Empty;
                    _SourceBillTypeID = String.Empty;
                    break;
                case "1": //收货明细
                    _SourceBillNo = String.Empty;
                    _SourceBillTypeID = String.Empty;
                    break;
                case "2": //拣货
                    break;
                case "3": //播种
                    break;
                case "4": //上架
                    _SourceBillNo = String.Empty;
                    _SourceBillTypeID = String.Empty;
                    break;
                case "5": //打包装箱
                    break;
                case "6": //出库交接
                    break;
                case "7": //装车交接
                    break;
                case "11": //点数复核
                    break;
                case "13": //跨仓调整
                    break;
            }

            //工作任务校验
            if (!CheckCallProjectTask(_TaskType, _ProjectBillNo, _SourceBillNo, _SourceBillTypeID, "0", "0"))
            {
                // Any failed check ends the call before a wait dialog or form is created. No
                // message is shown at this level; whatever the user sees comes from the check
                // chain.
                return;
            }

            // This second pass builds the form. Most cases create a WaitDialogForm just before the
            // form constructor and close it right after, so the dialog covers only the
            // constructor's loading time, not the time the form is on screen.
            switch (_TaskType)
            {
                case "0": //收货
                    DevExpress.Utils.WaitDialogForm f = new DevExpress.Utils.WaitDialogForm(FrmPUB.FrmGetRes.GetInfo("formLoadingData"), FrmWMS_GetRes.GetInfo("TitleDataLoad"));
                    frmWMS = new FrmWMS.MaterialScan.FrmWMS_MaterialStyleRec(_ProjectBillNo);
                    f.Close();
                    f = null;
                    break;
                case "1": //收货明细
                    DevExpress.Utils.WaitDialogForm f10 = new DevExpress.Utils.WaitDialogForm(FrmPUB.FrmGetRes.GetInfo("formLoadingData"), FrmWMS_GetRes.GetInfo("TitleDataLoad"));
                    // The receipt-detail form depends on the class registered for module code
                    // WMS_MaterialStyleMeg. If that class name matches
                    // FrmWMS_MaterialSowPutSelfScan, compared case-insensitively through ToUpper
                    // on both sides, the shared scan form opens with that module code and mode
                    // "0". A different class name, or a missing module (index -1), falls back to
                    // FrmWMS_MaterialStyleMeg.
                    int iIndex = FrmPublic.objModule.FindbyCode("WMS_MaterialStyleMeg");
                    if (iIndex != -1)
                    {
                        string sFormName = FrmPublic.objModule[iIndex].ClassName;
                        if (sFormName.ToUpper() == "FrmWMS.MaterialScan.FrmWMS_MaterialSowPutSelfScan".ToUpper())
                        {
                            frmWMS = new FrmWMS.MaterialScan.FrmWMS_MaterialSowPutSelfScan("WMS_MaterialStyleMeg", "0",
                                                                            _ProjectBillNo);
                        }
                        else
                        {
                            frmWMS = new FrmWMS.MaterialScan.FrmWMS_MaterialStyleMeg(_ProjectBillNo);                            
                        }
                    }
                    else
                    {
                        frmWMS = new FrmWMS.MaterialScan.FrmWMS_MaterialStyleMeg(_ProjectBillNo);
                    }
                    f10.Close();
                    f10 = null;
                    break;
                case "2": //拣货
                    DevExpress.Utils.WaitDialogForm f2 = new DevExpress.Utils.WaitDialogForm(FrmPUB.FrmGetRes.GetInfo("formLoadingData"), FrmWMS_GetRes.GetInfo("TitleDataLoad"));
                    // GetProjectCheckType is read for the picking form. Both of its outcomes
                    // construct FrmWMS_MaterialPickTask2 with mode "1" and the source-bill values
                    // left as the caller passed them.
                    string _CheckType2 = WMS_ScanParam.GetProjectCheckType(_ProjectBillNo);
                    if (_CheckType2 == "1")
                    {
                        frmWMS = new FrmWMS.MaterialScan.FrmWMS_MaterialPickTask2("1", _ProjectBillNo, _SourceBillNo, _SourceBillTypeID);
                    }
                    else
                    {
                        frmWMS = new FrmWMS.MaterialScan.FrmWMS_MaterialPickTask2("1", _ProjectBillNo, _SourceBillNo, _SourceBillTypeID);
                    }
                    f2.Close();
                    f2 = null;
                    break;
                case "3": //播种
                    // Sowing type 3 means the user picks the type in FrmWMS_SelSowingType, which
                    // is shown before any wait dialog exists. Example: GetSowingType returns 3 and
                    // the user picks 2, which opens FrmWMS_MaterialSowPutSelfScan with module
                    // WMS_MaterialSowScan and mode "1". If the user cancels instead, the value
                    // stays 3 and no form opens.
                    int _SowingType = WMS_ScanParam.GetSowingType(_ProjectBillNo);
                    if (_SowingType == 3)
                    {
                        //提示选择播种类型
                        FrmWMS_SelSowingType frm = new FrmWMS_SelSowingType();
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            _SowingType = frm.SowingType;
                        }
                    }
                    // The int is switched on as its string form, so only 1 and 2 build a form. A
                    // value of 3 after a cancelled choice, 0 or any other value leaves frmWMS
                    // null.
                    switch (_SowingType.ToString())
                    {
                        case "1":
                            DevExpress.Utils.WaitDialogForm f3 = new DevExpress.Utils.WaitDialogForm(FrmPUB.FrmGetRes.GetInfo("formLoadingData"), FrmWMS_GetRes.GetInfo("TitleDataLoad"));
                            frmWMS = new FrmWMS.MaterialScan.FrmWMS_MaterialSowScan(_ProjectBillNo);
                            f3.Close();
                            f3 = null;
                            break;
                        case "2":
                            DevExpress.Utils.WaitDialogForm f4 = new DevExpress.Utils.WaitDialogForm(FrmPUB.FrmGetRes.GetInfo("formLoadingData"), FrmWMS_GetRes.GetInfo("TitleDataLoad"));                            
                            frmWMS = new FrmWMS.MaterialScan.FrmWMS_MaterialSowPutSelfScan("WMS_MaterialSowScan", "1", _ProjectBillNo);
                            f4.Close();
                            f4 = null;
                            break;
                    }
                    break;
                case "4": //上架
                    DevExpress.Utils.WaitDialogForm f5 = new DevExpress.Utils.WaitDialogForm(FrmPUB.FrmGetRes.GetInfo("formLoadingData"), FrmWMS_GetRes.GetInfo("TitleDataLoad"));
                    // Putaway uses FrmWMS_MaterialPutShelf when CheckWaveBillNoIsClassify is true
                    // for the project bill. Otherwise the module registered as Wms_PutShelfLog
                    // decides, as with receipt details, between the shared scan form in mode "0"
                    // and FrmWMS_MaterialPutShelfBox. FrmWMS_MaterialPutShelfBox is also the
                    // fallback when the module code is not found.
                    if (WMS_ScanParam.CheckWaveBillNoIsClassify(_ProjectBillNo))
                    {
						frmWMS = new FrmWMS.MaterialScan.FrmWMS_MaterialPutShelf(_ProjectBillNo);
					}
                    else
                    {
                        int iPutShelfIndex = FrmPublic.objModule.FindbyCode("Wms_PutShelfLog");
                        if (iPutShelfIndex != -1)
                        {
                            string sFormName = FrmPublic.objModule[iPutShelfIndex].ClassName;
                            if (sFormName.ToUpper() == "FrmWMS.MaterialScan.FrmWMS_MaterialSowPutSelfScan".ToUpper())
                            {
                                frmWMS = new FrmWMS.MaterialScan.FrmWMS_MaterialSowPutSelfScan("Wms_PutShelfLog", "0", _ProjectBillNo);
                            }
                            else
                            {
                                frmWMS = new FrmWMS.MaterialScan.FrmWMS_MaterialPutShelfBox(_ProjectBillNo);
                            }
                        }
                        else
                        {
                            frmWMS = new FrmWMS.MaterialScan.FrmWMS_MaterialPutShelfBox(_ProjectBillNo);
                        }
                    }
                    f5.Close();
                    f5 = null;
                    break;
                case "5": //打包装箱
                    DevExpress.Utils.WaitDialogForm f6 = new DevExpress.Utils.WaitDialogForm(FrmPUB.FrmGetRes.GetInfo("formLoadingData"), FrmWMS_GetRes.GetInfo("TitleDataLoad"));
                    // The boxing, outbound handover, loading handover, count review and
                    // cross-warehouse adjustment forms receive the source bill number and type
                    // exactly as the caller passed them, because the first switch leaves these
                    // codes alone. Boxing and cross-warehouse adjustment also pass mode "1" as the
                    // first argument.
                    frmWMS = new FrmWMS.MaterialScan.FrmWMS_MaterialBoxUp("1", _ProjectBillNo, _SourceBillNo, _SourceBillTypeID);
                    f6.Close();
                    f6 = null;
                    break;
                case "6": //出库交接
                    DevExpress.Utils.WaitDialogForm f7 = new DevExpress.Utils.WaitDialogForm(FrmPUB.FrmGetRes.GetInfo("formLoadingData"), FrmWMS_GetRes.GetInfo("TitleDataLoad"));
                    frmWMS = new FrmWMS.MaterialScan.FrmWMS_MaterialOutTran(_ProjectBillNo, _SourceBillNo, _SourceBillTypeID);
                    f7.Close();
                    f7 = null;
                    break;
                case "7": //装车交接
                    DevExpress.Utils.WaitDialogForm f8 = new DevExpress.Utils.WaitDialogForm(FrmPUB.FrmGetRes.GetInfo("formLoadingData"), FrmWMS_GetRes.GetInfo("TitleDataLoad"));
                    frmWMS = new FrmWMS.MaterialScan.FrmWMS_MaterialLoadCardTran(_ProjectBillNo, _SourceBillNo, _SourceBillTypeID);
                    f8.Close();
                    f8 = null;
                    break;
                case "11": //点数复核
                    DevExpress.Utils.WaitDialogForm f12 = new DevExpress.Utils.WaitDialogForm(FrmPUB.FrmGetRes.GetInfo("formLoadingData"), FrmWMS_GetRes.GetInfo("TitleDataLoad"));
                    frmWMS = new FrmWMS.MaterialScan.FrmWMS_MaterialStoreCheck(_ProjectBillNo, _SourceBillNo, _SourceBillTypeID);
                    f12.Close();
                    f12 = null;
                    break;
                case "13": //跨仓调整
                    DevExpress.Utils.WaitDialogForm f14 = new DevExpress.Utils.WaitDialogForm(FrmPUB.FrmGetRes.GetInfo("formLoadingData"), FrmWMS_GetRes.GetInfo("TitleDataLoad"));
                    frmWMS = new FrmWMS.MaterialScan.FrmWMS_MaterialCrStock("1", _ProjectBillNo, _SourceBillNo, _SourceBillTypeID);
                    f14.Close();
                    f14 = null;
                    break;
            }

            // The form decides whether it is shown: IsShowWmsDialog must equal "1". Any other
            // value means the form is disposed unseen and the caller's action never runs.
            if (frmWMS != null)
            {
                if (frmWMS.IsShowWmsDialog == "1")
                {
                    try
                    {
                        // The caller's action runs just before the modal form opens, and only when
                        // the form will open. If the action throws, the form is not shown, but the
                        // finally block still disposes it. A null action throws here for the same
                        // reason.
                        action();
                        frmWMS.ShowDialog();
                    }
                    finally
                    {
                        // Dispose in finally releases the form whether ShowDialog returns normally
                        // or an exception escapes from the action or the dialog.
                        frmWMS.Dispose();
                        frmWMS = null;
                    }
                }
                else
                {
                    frmWMS.Dispose();
                    frmWMS = null;
                }
            }
        }

        #region 调用工作任务 - 校验单据

        /// <summary>
        /// 调用工作任务 - 校验单据
        /// </summary>
        /// <param name="_TaskType"></param>
        /// <param name="_ProjectBillNo"></param>
        /// <param name="_SourceBillNo"></param>
        /// <param name="_SourceBillTypeID"></param>
        public static bool CheckCallProjectTask(string _TaskType, string _ProjectBillNo, string _SourceBillNo, string _SourceBillTypeID, string calltype, string sourcebillparamtype = "0")
        {
            // Returns true when the task may be opened and false at the first failing check.
            // calltype "0" adds the project-bill existence check for codes 0, 1, 2, 3 and 5; for
            // 4, 6, 7, 11 and 13 that check runs whatever calltype is. CallProjectTask passes "0"
            // for both calltype and sourcebillparamtype.
            string _ProjectType = String.Empty;         //工作任务类型
            string _PickType = String.Empty;            //拣货模式
            string _Classify = String.Empty;            //是否分类出库单
            string _InRule = String.Empty;              //入库是否从从上至下，从左至右放货
            string _SowingType = String.Empty;          //播种类型

            string _VendID = String.Empty;              //供应商
            string _CusTID = String.Empty;              //客户

            // The project parameters drive every later branch. If no row comes back, all five
            // values stay empty and every comparison with "0", "1" or "2" below is false. Picking
            // then takes the per-source-bill branch, and boxing takes the non-sowing branch.
            DataRow drProjectParam = WMS_ScanParam.GetProjectParamValue(_ProjectBillNo);
            if (drProjectParam != null)
            {
                _ProjectType = drProjectParam["ProjectType"].ToString();
                _PickType = drProjectParam["PickType"].ToString();
                _Classify = drProjectParam["Classify"].ToString();
                _InRule = drProjectParam["InRule"].ToString();
                _SowingType = drProjectParam["SowingType"].ToString();
            }

            // Vendor and customer IDs are needed only for picking and boxing under sowing type
            // "1", where the checks are keyed on them instead of the source bill. With
            // sourcebillparamtype "0" they are looked up from the source bill. Any other value
            // means the caller already put the vendor ID in _SourceBillNo and the customer ID in
            // _SourceBillTypeID. For other tasks both IDs stay empty.
            if ((_TaskType == "2" || _TaskType == "5") && _SowingType == "1")
            {
                if (sourcebillparamtype == "0")
                {
                    WMS_ScanParam.GetSourceBillToVendCustID(_ProjectBillNo, _SourceBillNo, _SourceBillTypeID, out _VendID, out _CusTID);
                }
                else
                {
                    _VendID = _SourceBillNo;
                    _CusTID = _SourceBillTypeID;
                }
            }

            switch (_TaskType)
            {
                case "0": //收货
                    // For receipt, after the optional existence check, a source bill for which
                    // CheckProjectSourceBillInIsFinished returns 1 blocks the call.
                    // CallProjectTask has already blanked the source bill for code "0", so this
                    // test is skipped on that path.
                    if (calltype == "0")
                    {
                        if (!WMS_ScanParam.CheckProjectBillIsExists(_ProjectBillNo, FrmWMS_GetRes.GetInfo("WMS_MaterialRec1"), "In"))
                        {
                            return false;
                        }
                    }

                    if (!String.IsNullOrEmpty(_SourceBillNo ))
                    {
                        if (WMS_ScanParam.CheckProjectSourceBillInIsFinied(_ProjectBillNo, _SourceBillNo, _SourceBillTypeID) == 1)
                        {
                            WMS_ScanParam.ShowAndPlayAsterisk("", FrmWMS_GetRes.GetInfo("WMS_MaterialRec98"));
                            return false;
                        }
                    }
                    // Under project type "1" with pick type "1", receipt is refused when a task of
                    // type "3" exists for the project bill and CheckPickTaskIsFinished returns 3
                    // for it. Both calls pass no source bill or person filter.
                    if (_ProjectType == "1")
                    {
                        if (_PickType == "1")
                        {                            
                            if (WMS_ScanParam.CheckPickTaskIsExists(_ProjectBillNo, "", "", "", "3"))
                            {
                                if (WMS_ScanParam.CheckPickTaskIsFinished(_ProjectBillNo, "", "", "", "3", false, true) == 3)
                                {
                                    WMS_ScanParam.ShowAndPlayAsterisk("", FrmWMS_GetRes.GetInfo("WMS_MaterialSowPutSelfScan29"));
                                    return false;
                                }
                            }
                        }
                    }
                    break;
                case "1":
                    // Receipt details only verify that the project bill exists, and only when
                    // calltype is "0"; otherwise they always pass.
                    if (calltype == "0")
                    {
                        if (!WMS_ScanParam.CheckProjectBillIsExists(_ProjectBillNo, FrmWMS_GetRes.GetInfo("WMS_MaterialRec1"), "Meg"))
                        {
                            return false;
                        }
                    }
                    break;
                case "2": //拣货
                    if (calltype == "0")
                    {
                        if (!WMS_ScanParam.CheckProjectBillIsExists(_ProjectBillNo, FrmWMS_GetRes.GetInfo("WMS_MaterialRec1"), "Pick"))
                        {
                            return false;
                        }
                    }
                    // Picking under pick type "0" with sowing type "1" is checked per
                    // vendor/customer pair. CheckProjectVendCustPick runs with query
                    // WMS_MaterialPick_Cust and modes "0", "1", "2" and "3" in that order. A
                    // failure in any of the first three stops the call; the fourth can still pass
                    // through the H0039 path below.
                    if (_PickType == "0" && _SowingType == "1")
                    {
                        if (!WMS_ScanParam.CheckProjectVendCustPick("WMS_MaterialPick_Cust", _ProjectBillNo, _VendID, _CusTID, "0", "2", true))
                        {
                            return false;
                        }
                        if (!WMS_ScanParam.CheckProjectVendCustPick("WMS_MaterialPick_Cust", _ProjectBillNo, _VendID, _CusTID, "1", "2", true))
                        {
                            return false;
                        }
                        
                        //没有拣货，直接校验是否结束失败                            
                        if (!WMS_ScanParam.CheckProjectVendCustPick("WMS_MaterialPick_Cust", _ProjectBillNo, _VendID, _CusTID, "2", "5", true))
                        {
                            // Mode "2" is checked against task type "5" rather than "2", and a
                            // failure here is followed by the WMS_MaterialPick49 message.
                            WMS_ScanParam.ShowAndPlayAsterisk("", FrmWMS_GetRes.GetInfo("WMS_MaterialPick49"));
                            return false;                            
                        }
                        
                        // Mode "3" is the only check in this chain called with the last flag
                        // false. When it fails, system parameter H0039 decides. With "1", the
                        // WMS_MaterialPickIsNotDif_Cust query runs: rows lead to a yes/no prompt
                        // where no stops the call and yes lets it continue. No rows, or H0039 not
                        // being "1", end with WMS_MaterialPick50 and false.
                        if (!WMS_ScanParam.CheckProjectVendCustPick("WMS_MaterialPick_Cust", _ProjectBillNo, _VendID, _CusTID, "3", "2", false))
                        {
                            string _DifIsCanFinished = WMS_ScanParam.GetWmsSysParamValue("H0039");
                            if (_DifIsCanFinished == "1")
                            {
                                FacExpandBase expandBase = new FacExpandBase("Wms_ScanPublic", "Wms_ScanPublic", "LgcWMS");
                                // Every search in this file passes the same eight-slot array to
                                // ExecEspecialOperate2: company, project bill, query name, two key
                                // values, personnel ID, an empty slot and stock ID. Here the keys
                                // are vendor and customer; elsewhere they are the source bill and
                                // type, or empty. A null dataset, no tables or an empty first
                                // table all count as no rows.
                                DataSet dataset = expandBase.ExecEspecialOperate2("WMS_GetScanTaskSearchData",
                                    new string[]
                                        {
                                            FacPUB.SysParam.Company, 
                                            _ProjectBillNo, 
                                            "WMS_MaterialPickIsNotDif_Cust",
                                            _VendID,
                                            _CusTID, 
                                            WMS_ScanParam.PersonnelID,
                                            "",
                                            WMS_ScanParam.StockID
                                        });
                                if (dataset != null && dataset.Tables.Count > 0 && dataset.Tables[0].Rows.Count > 0)
                                {
                                    // The single-argument ShowAndPlayAsterisk overload returns the
                                    // user's answer. A refusal returns false, and acceptance falls
                                    // through to break and the final true.
                                    if (!WMS_ScanParam.ShowAndPlayAsterisk(FrmWMS_GetRes.GetInfo("WMS_MaterialPick48")))
                                    {
                                        return false;
                                    }
                                }
                                else
                                {
                                    WMS_ScanParam.ShowAndPlayAsterisk("", FrmWMS_GetRes.GetInfo("WMS_MaterialPick50"));
                                    return false;
                                }
                            }
                            else
                            {
                                WMS_ScanParam.ShowAndPlayAsterisk("", FrmWMS_GetRes.GetInfo("WMS_MaterialPick50"));
                                return false;
                            }
                        }
                    }
                    else
                    {
                        // Without vendor/customer sowing, picking is checked per source bill. The
                        // finished and out-handover checks run only when a source bill is given;
                        // with an empty one the call goes straight to the person-level check.
                        if (!String.IsNullOrEmpty(_SourceBillNo))
                        {
                            if (!WMS_ScanParam.CheckProjectSourceBillIsFinished(_ProjectBillNo, _SourceBillNo, _SourceBillTypeID, true))
                            {
                                return false;
                            }
                        }

                        if (!String.IsNullOrEmpty(_SourceBillNo))
                        {
                            if (!WMS_ScanParam.CheckProjectSourceBillIsOutTran(_ProjectBillNo, _SourceBillNo, _SourceBillTypeID, true))
                            {
                                return false;
                            }
                        }

                        if (!String.IsNullOrEmpty(_SourceBillNo))
                        {
                            // A source bill whose type "5" task returns 1 from
                            // CheckPickTaskIsFinished can no longer be picked, and
                            // WMS_MaterialPick37 is shown.
                            if (WMS_ScanParam.CheckPickTaskIsFinished(_ProjectBillNo, _SourceBillNo, _SourceBillTypeID, "", "5", false, false) == 1)
                            {
                                WMS_ScanParam.ShowAndPlayAsterisk("", FrmWMS_GetRes.GetInfo("WMS_MaterialPick37"));
                                return false;
                            }
                        }

                        // This test also runs with an empty source bill. When the current person's
                        // picking task returns 1, the call is blocked unless H0039 is "1" and the
                        // follow-up checks let it through.
                        if (WMS_ScanParam.CheckPickTaskIsFinished(_ProjectBillNo, _SourceBillNo, _SourceBillTypeID, WMS_ScanParam.PersonnelID, _TaskType, false, false) == 1)
                        {
                            string _DifIsCanFinished = WMS_ScanParam.GetWmsSysParamValue("H0039");
                            if (_DifIsCanFinished == "1")
                            {
                                FacExpandBase expandBase = null;
                                DataSet dataset = null;
                                // For pick type "1", the raw query looks for any
                                // Wms_PickTaskPerson row with task type '3' and a status other
                                // than '2' for this company and bill; "top 1 1" makes the scalar 1
                                // when such a row exists. Any other result stops picking with the
                                // given message. Company and bill number are treated as empty when
                                // null, and their single quotes are doubled before they go into
                                // the quoted literals.
                                if (_PickType == "1")
                                {
                                    string _Sql = "SELECT  top 1 1 FROM Wms_PickTaskPerson WHERE CompanyID = '{0}' AND BillNo = '{1}' AND TaskType = '3' and TaskStatus <> '2'";
                                    Int32 _IsSowingStart = Wordbook.ExecuteScalar<Int32>(String.Format(_Sql, (FacPUB.SysParam.Company ?? "").Replace("'", "''"), (_ProjectBillNo ?? "").Replace("'", "''")));
                                    if (_IsSowingStart != 1)
                                    {
                                        WMS_ScanParam.ShowAndPlayAsterisk("", "此波次已经完成播种, 不能再拣货!");
                                        return false;
                                    }
                                }

                                // WMS_MaterialPickIsNotDif is then searched for this source bill
                                // and person. Rows lead to the WMS_MaterialPick46 prompt, where no
                                // stops the call and yes lets it pass. No rows end with
                                // WMS_MaterialPick43.
                                expandBase = new FacExpandBase("Wms_ScanPublic", "Wms_ScanPublic", "LgcWMS");
                                dataset = expandBase.ExecEspecialOperate2("WMS_GetScanTaskSearchData",
                                    new string[]
                                        {
                                            FacPUB.SysParam.Company, 
                                            _ProjectBillNo, 
                                            "WMS_MaterialPickIsNotDif",
                                            _SourceBillNo,
                                            _SourceBillTypeID, 
                                            WMS_ScanParam.PersonnelID,
                                            "",
                                            WMS_ScanParam.StockID
                                        });
                                if (dataset != null && dataset.Tables.Count > 0 && dataset.Tables[0].Rows.Count > 0)
                                {
                                    if (!WMS_ScanParam.ShowAndPlayAsterisk(FrmWMS_GetRes.GetInfo("WMS_MaterialPick46")))
                                    {
                                        return false;
                                    }
                                }
                                else
                                {
                                    WMS_ScanParam.ShowAndPlayAsterisk("", FrmWMS_GetRes.GetInfo("WMS_MaterialPick43"));
                                    return false;
                                }
                            }
                            else
                            {
                                WMS_ScanParam.ShowAndPlayAsterisk("", FrmWMS_GetRes.GetInfo("WMS_MaterialPick43"));
                                return false;
                            }
                        }
                    }
                    break;
                case "3":
                    // Apart from the optional existence check, sowing has one rule: the current
                    // person's sowing task must not return 1 for the project bill as a whole, with
                    // empty source-bill filters.
                    if (calltype == "0")
                    {
                        if (!WMS_ScanParam.CheckProjectBillIsExists(_ProjectBillNo, FrmWMS_GetRes.GetInfo("WMS_MaterialRec1"), "Sowing"))
                        {
                            return false;
                        }
                    }
                    if (WMS_ScanParam.CheckPickTaskIsFinished(_ProjectBillNo, "", "", WMS_ScanParam.PersonnelID, _TaskType, false, false) == 1)
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk("", FrmWMS_GetRes.GetInfo("WMS_MaterialSowPutSelfScan24"));
                        return false;
                    }
                    break;
                case "4": //上架
                    // Putaway, outbound handover, loading handover and count review always run the
                    // existence check with their own type key ("PutShelf", "OutTran",
                    // "LoadCardTran" or "check"), ignoring calltype.
                    if (!WMS_ScanParam.CheckProjectBillIsExists(_ProjectBillNo, FrmWMS_GetRes.GetInfo("WMS_MaterialRec1"), "PutShelf"))
                    {
                        return false;
                    }
                    break;
                case "5": //打包装箱
                    if (calltype == "0")
                    {
                        if (!WMS_ScanParam.CheckProjectBillIsExists(_ProjectBillNo, FrmWMS_GetRes.GetInfo("WMS_MaterialRec1"), "packbox"))
                        {
                            return false;
                        }
                    }

                    // Boxing under sowing type "1" uses WMS_MaterialBoxUp_Cust with modes "0", "1"
                    // and "2" against task type "5". Project type "1" with Classify "0" adds mode
                    // "6" against "2" and mode "3" against "3". Any of these stops the call on
                    // failure.
                    if (_SowingType == "1")
                    {
                        if (!WMS_ScanParam.CheckProjectVendCustPick("WMS_MaterialBoxUp_Cust", _ProjectBillNo, _VendID, _CusTID, "0", "5", true))
                        {
                            return false;
                        }
                        if (!WMS_ScanParam.CheckProjectVendCustPick("WMS_MaterialBoxUp_Cust", _ProjectBillNo, _VendID, _CusTID, "1", "5", true))
                        {
                            return false;
                        }
                        if (!WMS_ScanParam.CheckProjectVendCustPick("WMS_MaterialBoxUp_Cust", _ProjectBillNo, _VendID, _CusTID, "2", "5", true))
                        {
                            return false;
                        }
                        if (_ProjectType == "1" && _Classify == "0")
                        {
                            if (!WMS_ScanParam.CheckProjectVendCustPick("WMS_MaterialBoxUp_Cust", _ProjectBillNo, _VendID, _CusTID, "6", "2", true))
                            {
                                return false;
                            }

                            if (!WMS_ScanParam.CheckProjectVendCustPick("WMS_MaterialBoxUp_Cust", _ProjectBillNo, _VendID, _CusTID, "3", "3", true))
                            {
                                return false;
                            }
                        }
                    }
                    else
                    {
                        // Without vendor/customer sowing, boxing follows the per-source-bill
                        // rules: the source-bill checks run when a source bill is given, and then
                        // the current person's boxing task must not return 1.
                        if (!String.IsNullOrEmpty(_SourceBillNo))
                        {
                            if (!WMS_ScanParam.CheckProjectSourceBillIsFinished(_ProjectBillNo, _SourceBillNo, _SourceBillTypeID, true))
                            {
                                return false;
                            }
                        }

                        if (!String.IsNullOrEmpty(_SourceBillNo))
                        {
                            if (!WMS_ScanParam.CheckProjectSourceBillIsOutTran(_ProjectBillNo, _SourceBillNo, _SourceBillTypeID, true))
                            {
                                return false;
                            }
                        }

                        if (WMS_ScanParam.CheckPickTaskIsFinished(_ProjectBillNo, _SourceBillNo, _SourceBillTypeID, WMS_ScanParam.PersonnelID, _TaskType, false, false) == 1)
                        {
                            WMS_ScanParam.ShowAndPlayAsterisk("", FrmWMS_GetRes.GetInfo("WMS_MaterialBoxUp31"));
                            return false;
                        }

                        // For project type "1" with Classify "0", boxing also stops when either
                        // CheckPickTaskIsFinished call returns 0. The picking call passes the
                        // source bill and sets the first flag; the sowing call clears the source
                        // bill and sets the second flag.
                        if (_ProjectType == "1" && _Classify == "0")
                        {
                            //必须先完成拣货
                            if (WMS_ScanParam.CheckPickTaskIsFinished(_ProjectBillNo, _SourceBillNo, _SourceBillTypeID, "", "2", true, false) == 0)
                            {
                                WMS_ScanParam.ShowAndPlayAsterisk("", FrmWMS_GetRes.GetInfo("WMS_MaterialBoxUp38"));
                                return false;
                            }

                            //必须先完成播种
                            if (WMS_ScanParam.CheckPickTaskIsFinished(_ProjectBillNo, "", "", "", "3", false, true) == 0)
                            {
                                WMS_ScanParam.ShowAndPlayAsterisk("", "当前波次没有播种完成，不能点数复核!");
                                return false;
                            }
                        }
                    }
                    break;
                case "6": //出库交接
                    // Outbound handover repeats the existence check and the two optional
                    // source-bill checks used by picking, with no task-status test.
                    if (!WMS_ScanParam.CheckProjectBillIsExists(_ProjectBillNo, FrmWMS_GetRes.GetInfo("WMS_MaterialRec1"), "OutTran"))
                    {
                        return false;
                    }
                    if (!String.IsNullOrEmpty(_SourceBillNo))
                    {
                        if (!WMS_ScanParam.CheckProjectSourceBillIsFinished(_ProjectBillNo, _SourceBillNo, _SourceBillTypeID, true))
                        {
                            return false;
                        }
                    }
                    if (!String.IsNullOrEmpty(_SourceBillNo))
                    {
                        if (!WMS_ScanParam.CheckProjectSourceBillIsOutTran(_ProjectBillNo, _SourceBillNo, _SourceBillTypeID, true))
                        {
                            return false;
                        }
                    }

                    break;
                case "7": //装车交接
                    if (!WMS_ScanParam.CheckProjectBillIsExists(_ProjectBillNo, FrmWMS_GetRes.GetInfo("WMS_MaterialRec1"), "LoadCardTran"))
                    {
                        return false;
                    }
                    break;
                case "11": //点数复核直接调整
                    if (!WMS_ScanParam.CheckProjectBillIsExists(_ProjectBillNo, FrmWMS_GetRes.GetInfo("WMS_MaterialRec1"), "check"))
                    {
                        return false;
                    }
                    break;
                case "13": //跨仓调整
                    // Cross-warehouse adjustment checks three things in order. The project bill
                    // must exist. CheckProjectCrStockSourceBillIsFinished must pass for the source
                    // bill, and it is called even when that bill is empty. The current person's
                    // task for code "13" must not return 1.
                    if (!WMS_ScanParam.CheckProjectBillIsExists(_ProjectBillNo, FrmWMS_GetRes.GetInfo("WMS_MaterialRec1"), "crstock"))
                    {
                        return false;
                    }

                    // 判断当前来源单是否完成跨仓调整
                    if (!WMS_ScanParam.CheckProjectCrStockSourceBillIsFinished(_ProjectBillNo, _SourceBillNo, _SourceBillTypeID, true))
                    {
                        return false;
                    }

                    if (WMS_ScanParam.CheckPickTaskIsFinished(_ProjectBillNo, _SourceBillNo, _SourceBillTypeID, WMS_ScanParam.PersonnelID, _TaskType, false, false) == 1)
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk("", "当前来源单已经完成!");
                        return false;
                    }
                    break;
            }

            // Reached when no check failed, including for any task code not listed above.
            return true;
        }
        #endregion

        #region 完成工作任务 - 2013-10-18 不利于拓展 弃用

        /// <summary>
        /// 完成工作任务
        /// </summary>
        /// <param name="_TaskType"></param>
        /// <param name="_ProjectBillNo"></param>
        /// <param name="_SourceBillNo"></param>
        /// <param name="_SourceBillTypeID"></param>
        /// <param name="_IsNeedConfirm"></param>
        /// <returns></returns>
        public static bool FinishProjectTask1(string _TaskType, string _ProjectBillNo, string _SourceBillNo, string _SourceBillTypeID,out string _IsNeedConfirm,string sourcebillparamtype = "0")
        {
            // Finish check that handles only boxing (code "5"); every other code returns true with
            // _IsNeedConfirm "1". Its setup matches FinishProjectTask. Its boxing branch also
            // matches, except that it has no mode "2" vendor/customer check and no per-person
            // finished check.
            string _ProjectType = String.Empty;         //工作任务类型
            string _PickType = String.Empty;            //拣货模式
            string _Classify = String.Empty;            //是否分类出库单
            string _InRule = String.Empty;              //入库是否从从上至下，从左至右放货
            string _SowingType = String.Empty;          //播种类型

            string _VendID = String.Empty;              //供应商
            string _CusTID = String.Empty;              //客户

            DataRow drProjectParam = WMS_ScanParam.GetProjectParamValue(_ProjectBillNo);
            if (drProjectParam != null)
            {
                _ProjectType = drProjectParam["ProjectType"].ToString();
                _PickType = drProjectParam["PickType"].ToString();
                _Classify = drProjectParam["Classify"].ToString();     //出库
                _InRule = drProjectParam["InRule"].ToString();         //入库
                _SowingType = drProjectParam["SowingType"].ToString();
            }

            if ((_TaskType == "2" || _TaskType == "5") && _SowingType == "1")
            {
                if (sourcebillparamtype == "0")
                {
                    WMS_ScanParam.GetSourceBillToVendCustID(_ProjectBillNo, _SourceBillNo, _SourceBillTypeID, out _VendID, out _CusTID);
                }
                else
                {
                    _VendID = _SourceBillNo;
                    _CusTID = _SourceBillTypeID;
                }
            }

            // Assigned before the switch so the out parameter is set on every return path. It
            // changes to "0" only where the user accepts a dialog and the method returns true.
            _IsNeedConfirm = "1";
            switch (_TaskType)
            {
                case "5": //打包装箱
                    // Boxing cannot finish until CheckSowTaskIsFinished passes for the company and
                    // project bill. This runs before the sowing-type split, so it applies to both
                    // branches.
                    if (!WMS_ScanParam.CheckSowTaskIsFinished(FacPUB.SysParam.Company, _ProjectBillNo))
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk("", FrmWMS_Base.GetInfo("SowNotFinish4BoxUp"));
                        return false;
                    }

                    if (_SowingType == "1")
                    {
                        if (!WMS_ScanParam.CheckProjectVendCustPick("WMS_MaterialBoxUp_Cust", _ProjectBillNo, _VendID, _CusTID, "7", "5", true))
                        {
                            return false;
                        }
                        // A failing mode "8" check plays the warning sound, opens
                        // FrmWMS_MessageGird in mode "0" with type "51", and returns false
                        // whatever the user does in the grid.
                        if (!WMS_ScanParam.CheckProjectVendCustPick("WMS_MaterialBoxUp_Cust", _ProjectBillNo, _VendID, _CusTID, "8", "5", true))
                        {
                            FrmWMS_MessageGird _FrmMessageGird = new FrmWMS_MessageGird("0", "51", FrmWMS_GetRes.GetInfo("WMS_MaterialBoxUp44"), _ProjectBillNo, _SourceBillNo, _SourceBillTypeID);
                            WMS_ScanParam.PlayAsteriskSound("0");
                            _FrmMessageGird.ShowDialog();
                            return false;
                        }
                    }
                    else
                    {
                        // Without vendor/customer sowing, a source bill with no boxes (GetBoxCount
                        // returns 0) cannot finish. One that fails CheckBoxUpAndBoxQtyIsFiniehd
                        // shows a mode "0" grid keyed by the task code and fails.
                        int _BoxCount = WMS_ScanParam.GetBoxCount(_ProjectBillNo, _SourceBillNo, _SourceBillTypeID);
                        if (_BoxCount == 0)
                        {
                            WMS_ScanParam.ShowAndPlayAsterisk("", FrmWMS_GetRes.GetInfo("WMS_MaterialBoxUp18"));
                            return false;
                        }

                        if (!WMS_ScanParam.CheckBoxUpAndBoxQtyIsFiniehd(_ProjectBillNo, _SourceBillNo, _SourceBillTypeID))
                        {
                            FrmWMS_MessageGird _FrmMessageGird = new FrmWMS_MessageGird("0", _TaskType, FrmWMS_GetRes.GetInfo("WMS_MaterialBoxUp33"), _ProjectBillNo, _SourceBillNo, _SourceBillTypeID);
                            WMS_ScanParam.PlayAsteriskSound("0");
                            _FrmMessageGird.ShowDialog();
                            return false;
                        }
                    }

                    // The last step only asks for confirmation, and only for project type "2".
                    // With vendor/customer sowing, a failing mode "9" check opens a mode "1" grid;
                    // otherwise a true result from CheckMaterialPickQtyIsCanFinished in mode "2"
                    // with no person does. OK returns true with _IsNeedConfirm "0" and anything
                    // else returns false. Other project types go on to true.
                    if (_PickType == "0" && _SowingType == "1")
                    {
                        if (_ProjectType == "2")
                        {
                            if (!WMS_ScanParam.CheckProjectVendCustPick("WMS_MaterialBoxUp_Cust", _ProjectBillNo, _VendID, _CusTID, "9", "5", true))
                            {
                                WMS_ScanParam.PlayAsteriskSound("1");
                                FrmWMS_MessageGird _FrmMessageGird = new FrmWMS_MessageGird("1", "251", FrmWMS_GetRes.GetInfo("WMS_MaterialBoxUp45"), _ProjectBillNo, _SourceBillNo, _SourceBillTypeID);
                                if (_FrmMessageGird.ShowDialog() == DialogResult.OK)
                                {
                                    _IsNeedConfirm = "0";
                                    return true;
                                }
                                return false;
                            }
                        }
                    }
                    else
                    {
                        if (_ProjectType == "2")
                        {
                            if (WMS_ScanParam.CheckMaterialPickQtyIsCanFinished(_ProjectBillNo, _SourceBillNo, _SourceBillTypeID, "", "2"))
                            {
                                WMS_ScanParam.PlayAsteriskSound("1");
                                FrmWMS_MessageGird _FrmMessageGird = new FrmWMS_MessageGird("1", "25", FrmWMS_GetRes.GetInfo("WMS_MaterialPick45"), _ProjectBillNo, _SourceBillNo, _SourceBillTypeID);
                                if (_FrmMessageGird.ShowDialog() == DialogResult.OK)
                                {
                                    _IsNeedConfirm = "0";
                                    return true;
                                }
                                return false;
                            }
                        }
                    }
                    break;
            }
            // Any task code other than "5" comes here directly.
            return true;
        }

        #endregion

        #region 完成工作任务 - 2013-10-18 新增

        /// <summary>
        /// 完成工作任务
        /// </summary>
        /// <param name="_TaskType"></param>
        /// <param name="_ProjectBillNo"></param>
        /// <param name="_SourceBillNo"></param>
        /// <param name="_SourceBillTypeID"></param>
        /// <param name="_IsNeedConfirm"></param>
        /// <returns></returns>
        public static bool FinishProjectTask(string _TaskType, string _ProjectBillNo, string _SourceBillNo, string _SourceBillTypeID, out string _IsNeedConfirm, string sourcebillparamtype = "0")
        {
            // Decides whether a task may be finished: true lets the caller continue and false
            // stops it. Receipt, receipt details, putaway, outbound and loading handover and count
            // review always pass. Picking, sowing, boxing and cross-warehouse adjustment run their
            // own chains. _IsNeedConfirm is "0" only when true comes from an accepted prompt or
            // grid, and "1" on every other return.
            string _ProjectType = String.Empty;         //工作任务类型
            string _PickType = String.Empty;            //拣货模式
            string _Classify = String.Empty;            //是否分类出库单
            string _InRule = String.Empty;              //入库是否从从上至下，从左至右放货
            string _SowingType = String.Empty;          //播种类型

            string _VendID = String.Empty;              //供应商
            string _CusTID = String.Empty;              //客户

            DataRow drProjectParam = WMS_ScanParam.GetProjectParamValue(_ProjectBillNo);
            if (drProjectParam != null)
            {
                _ProjectType = drProjectParam["ProjectType"].ToString();
                _PickType = drProjectParam["PickType"].ToString();
                _Classify = drProjectParam["Classify"].ToString();     //出库
                _InRule = drProjectParam["InRule"].ToString();         //入库
                _SowingType = drProjectParam["SowingType"].ToString();
            }

            if ((_TaskType == "2" || _TaskType == "5") && _SowingType == "1")
            {
                if (sourcebillparamtype == "0")
                {
                    WMS_ScanParam.GetSourceBillToVendCustID(_ProjectBillNo, _SourceBillNo, _SourceBillTypeID, out _VendID, out _CusTID);
                }
                else
                {
                    _VendID = _SourceBillNo;
                    _CusTID = _SourceBillTypeID;
                }
            }

            _IsNeedConfirm = "1";
            switch (_TaskType)
            {
                case "0": //收货
                    break;
                case "1": //收货明细
                    break;
                case "2": //拣货
                    // With vendor/customer sowing, picking is judged per pair, and all three
                    // checks pass the last flag false. A failing mode "6" check stops with
                    // WMS_MaterialPick50. A failing mode "4" check asks the WMS_MaterialPick51
                    // question. A failing mode "5" check opens a type "21" grid keyed on vendor
                    // and customer instead of the source bill. A pair that passes all three falls
                    // through to true with _IsNeedConfirm "1".
                    if (_PickType == "0" && _SowingType == "1")
                    {
                        // 没有拣货数据，直接校验，播种是否完成，播种完成才能结束拣货
                        if (!WMS_ScanParam.CheckProjectVendCustPick("WMS_MaterialPick_Cust", _ProjectBillNo, _VendID, _CusTID, "6", "2", false))
                        {
                            WMS_ScanParam.ShowAndPlayAsterisk("", FrmWMS_GetRes.GetInfo("WMS_MaterialPick50"));
                            return false;
                        }

                        if (!WMS_ScanParam.CheckProjectVendCustPick("WMS_MaterialPick_Cust", _ProjectBillNo, _VendID, _CusTID, "4", "2", false))
                        {                            
                            if (WMS_ScanParam.ShowAndPlayAsterisk(FrmWMS_GetRes.GetInfo("WMS_MaterialPick51")))
                            {
                                _IsNeedConfirm = "0";
                                return true;
                            }
                            return false;
                        }

                        if (!WMS_ScanParam.CheckProjectVendCustPick("WMS_MaterialPick_Cust", _ProjectBillNo, _VendID, _CusTID, "5", "2", false))
                        {
                            WMS_ScanParam.PlayAsteriskSound("1");
                            FrmWMS_MessageGird _FrmMessageGird = new FrmWMS_MessageGird("1", "21", FrmWMS_GetRes.GetInfo("WMS_MaterialPick45"), _ProjectBillNo, _VendID,_CusTID);
                            if (_FrmMessageGird.ShowDialog() == DialogResult.OK)
                            {
                                _IsNeedConfirm = "0";
                                return true;
                            }
                            return false;
                        }
                    }
                    else
                    {
                        //判断当前人员是否完成
                        if (WMS_ScanParam.CheckPickTaskIsFinished(_ProjectBillNo, _SourceBillNo, _SourceBillTypeID, WMS_ScanParam.PersonnelID, _TaskType, false, false) == 1)
                        {
                            WMS_ScanParam.ShowAndPlayAsterisk("", FrmWMS_GetRes.GetInfo("WMS_MaterialPick43"));
                            return false;
                        }

                        // 单据以作业项目计拣货数大于计分拣数
                        if (!WMS_ScanParam.CheckMaterialPickQtyIsCanFinished(_ProjectBillNo, _SourceBillNo, _SourceBillTypeID, WMS_ScanParam.PersonnelID, "0"))
                        {
                            // A false result from CheckMaterialPickQtyIsCanFinished in mode "0"
                            // for the current person asks the WMS_MaterialPick51 question. Yes
                            // finishes with _IsNeedConfirm "0"; no returns false.
                            if (WMS_ScanParam.ShowAndPlayAsterisk(FrmWMS_GetRes.GetInfo("WMS_MaterialPick51")))
                            {
                                _IsNeedConfirm = "0";
                                return true;
                            }
                            return false;
                        }

                        // Mode "1" works the other way round: a true result opens a confirmation
                        // grid keyed by the task code. Example: mode "0" true and mode "1" false
                        // means neither prompt appears, and the method returns true with
                        // _IsNeedConfirm "1".
                        if (WMS_ScanParam.CheckMaterialPickQtyIsCanFinished(_ProjectBillNo, _SourceBillNo, _SourceBillTypeID, WMS_ScanParam.PersonnelID, "1"))
                        {
                            WMS_ScanParam.PlayAsteriskSound("1");
                            FrmWMS_MessageGird _FrmMessageGird = new FrmWMS_MessageGird("1", _TaskType, FrmWMS_GetRes.GetInfo("WMS_MaterialPick45"), _ProjectBillNo, _SourceBillNo, _SourceBillTypeID);
                            if (_FrmMessageGird.ShowDialog() == DialogResult.OK)
                            {
                                _IsNeedConfirm = "0";
                                return true;
                            }
                            return false;
                        }
                    }
                    break;
                case "3":
                    // Under pick type "1", sowing needs CheckPickTaskIsFinished to return exactly
                    // 3 for the picking task (code "2"), called with the current person and the
                    // last flag set. Any other value refuses.
                    if (_PickType == "1")
                    {
                        if (WMS_ScanParam.CheckPickTaskIsFinished(_ProjectBillNo, "", "", WMS_ScanParam.PersonnelID, "2", false, true) != 3)
                        {
                            WMS_ScanParam.ShowAndPlayAsterisk("", "当前波次的拣货还没有完成，不能确认播种完成");
                            return false;
                        }
                    }

                    //判断当前人员是否完成
                    if (WMS_ScanParam.CheckPickTaskIsFinished(_ProjectBillNo, "", "", WMS_ScanParam.PersonnelID, _TaskType, false, false) == 1)
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk("", FrmWMS_GetRes.GetInfo("WMS_MaterialSowPutSelfScan24"));
                        return false;
                    }

                    // Project type "1" also requires result 3 for task code "0" on the whole bill
                    // before sowing can finish.
                    if (_ProjectType == "1")
                    {
                        if (WMS_ScanParam.CheckPickTaskIsFinished(_ProjectBillNo, "", "", "", "0", false, true) != 3)
                        {
                            WMS_ScanParam.ShowAndPlayAsterisk("", FrmWMS_GetRes.GetInfo("WMS_MaterialSowPutSelfScan30"));
                            return false;
                        }
                    }

                    // Four WMS_GetScanTaskSearchData queries follow in a fixed order, each on the
                    // project bill and the current person with empty key slots.
                    // WMS_MaterialSowingIsStart must return rows, or finishing stops with a
                    // message.
                    FacExpandBase expandBase = new FacExpandBase("Wms_ScanPublic", "Wms_ScanPublic", "LgcWMS");
                    DataSet dataset = expandBase.ExecEspecialOperate2("WMS_GetScanTaskSearchData",
                        new string[]
                            {
                                FacPUB.SysParam.Company, 
                                _ProjectBillNo, 
                                "WMS_MaterialSowingIsStart",
                                "", 
                                "", 
                                WMS_ScanParam.PersonnelID,
                                "",
                                WMS_ScanParam.StockID
                            });
                    if (!(dataset != null && dataset.Tables.Count > 0 && dataset.Tables[0].Rows.Count > 0))
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk("", "当前波次还没有开始播种!");
                        return false;
                    }
                    dataset = expandBase.ExecEspecialOperate2("WMS_GetScanTaskSearchData",
                        new string[]
                            {
                                FacPUB.SysParam.Company, 
                                _ProjectBillNo, 
                                "WMS_MaterialSowingIsNotDif",
                                "", 
                                "", 
                                WMS_ScanParam.PersonnelID,
                                "",
                                WMS_ScanParam.StockID
                            });
                    // Rows from WMS_MaterialSowingIsNotDif, and likewise from
                    // WMS_MaterialSowingIspicksowfin next, open a grid in mode "9" after sound
                    // "9". The method then returns false whatever ShowDialog returns.
                    if (dataset != null && dataset.Tables.Count > 0 && dataset.Tables[0].Rows.Count > 0)
                    {
                        WMS_ScanParam.PlayAsteriskSound("9");
                        FrmWMS_MessageGird _FrmMessageGird = new FrmWMS_MessageGird("9", _TaskType, FrmWMS_GetRes.GetInfo("WMS_MaterialSowPutSelfScan25"), _ProjectBillNo, "", "");
                        _FrmMessageGird.ShowDialog();
                        return false;
                    }

                    dataset = expandBase.ExecEspecialOperate2("WMS_GetScanTaskSearchData",
                        new string[]
                            {
                                FacPUB.SysParam.Company, 
                                _ProjectBillNo, 
                                "WMS_MaterialSowingIspicksowfin",
                                "", 
                                "", 
                                WMS_ScanParam.PersonnelID,
                                "",
                                WMS_ScanParam.StockID
                            });
                    if (dataset != null && dataset.Tables.Count > 0 && dataset.Tables[0].Rows.Count > 0)
                    {
                        WMS_ScanParam.PlayAsteriskSound("9");
                        FrmWMS_MessageGird _FrmMessageGird = new FrmWMS_MessageGird("9", "34", "当前波次还有拣货的货品没有播，不能确认完成！", _ProjectBillNo, "", "");
                        _FrmMessageGird.ShowDialog();
                        return false;
                    }
                    
                    dataset = expandBase.ExecEspecialOperate2("WMS_GetScanTaskSearchData",
                        new string[]
                            {
                                FacPUB.SysParam.Company, 
                                _ProjectBillNo, 
                                "WMS_MaterialSowingIsNotfeihuo",
                                "", 
                                "", 
                                WMS_ScanParam.PersonnelID,
                                "",
                                WMS_ScanParam.StockID
                            });
                    // In the last query, rows open a mode "1" grid of type "33": OK finishes with
                    // _IsNeedConfirm "0" and cancel stops. No rows means all four queries passed,
                    // and the case ends with true and "1".
                    if (dataset != null && dataset.Tables.Count > 0 && dataset.Tables[0].Rows.Count > 0)
                    {
                        WMS_ScanParam.PlayAsteriskSound("1");
                        FrmWMS_MessageGird _FrmMessageGird = new FrmWMS_MessageGird("1", "33", FrmWMS_GetRes.GetInfo("WMS_MaterialSowPutSelfScan26"), _ProjectBillNo, "", "");
                        if (_FrmMessageGird.ShowDialog() == DialogResult.OK)
                        {
                            _IsNeedConfirm = "0";
                            return true;
                        }
                        return false;
                    }
                    break;
                case "4": //上架
                    break;
                case "5": //打包装箱
                    if (!WMS_ScanParam.CheckSowTaskIsFinished(FacPUB.SysParam.Company, _ProjectBillNo))
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk("", FrmWMS_Base.GetInfo("SowNotFinish4BoxUp"));
                        return false;
                    }

                    // With vendor/customer sowing, modes "2", "7" and "8" of
                    // WMS_MaterialBoxUp_Cust must pass in that order against task type "5". A
                    // failing "8" shows a type "51" grid and fails regardless of the user's
                    // choice.
                    if (_SowingType == "1")
                    {
                        if (!WMS_ScanParam.CheckProjectVendCustPick("WMS_MaterialBoxUp_Cust", _ProjectBillNo, _VendID, _CusTID, "2", "5", true))
                        {
                            return false;
                        }
                        if (!WMS_ScanParam.CheckProjectVendCustPick("WMS_MaterialBoxUp_Cust", _ProjectBillNo, _VendID, _CusTID, "7", "5", true))
                        {
                            return false;
                        }
                        if (!WMS_ScanParam.CheckProjectVendCustPick("WMS_MaterialBoxUp_Cust", _ProjectBillNo, _VendID, _CusTID, "8", "5", true))
                        {
                            FrmWMS_MessageGird _FrmMessageGird = new FrmWMS_MessageGird("0", "51", FrmWMS_GetRes.GetInfo("WMS_MaterialBoxUp44"), _ProjectBillNo, _SourceBillNo, _SourceBillTypeID);
                            WMS_ScanParam.PlayAsteriskSound("0");
                            _FrmMessageGird.ShowDialog();
                            return false;
                        }
                    }
                    else
                    {
                        // Without it, the current person's boxing task must not return 1, at least
                        // one box must exist, and CheckBoxUpAndBoxQtyIsFiniehd must pass. A
                        // failure of that last check shows a mode "0" grid and fails.
                        if (WMS_ScanParam.CheckPickTaskIsFinished(_ProjectBillNo, _SourceBillNo, _SourceBillTypeID, WMS_ScanParam.PersonnelID, _TaskType, false, false) == 1)
                        {
                            WMS_ScanParam.ShowAndPlayAsterisk("", FrmWMS_GetRes.GetInfo("WMS_MaterialBoxUp15"));
                            return false;
                        }

                        int _BoxCount = WMS_ScanParam.GetBoxCount(_ProjectBillNo, _SourceBillNo, _SourceBillTypeID);
                        if (_BoxCount == 0)
                        {
                            WMS_ScanParam.ShowAndPlayAsterisk("", FrmWMS_GetRes.GetInfo("WMS_MaterialBoxUp18"));
                            return false;
                        }

                        if (!WMS_ScanParam.CheckBoxUpAndBoxQtyIsFiniehd(_ProjectBillNo, _SourceBillNo, _SourceBillTypeID))
                        {
                            FrmWMS_MessageGird _FrmMessageGird = new FrmWMS_MessageGird("0", _TaskType, FrmWMS_GetRes.GetInfo("WMS_MaterialBoxUp33"), _ProjectBillNo, _SourceBillNo, _SourceBillTypeID);
                            WMS_ScanParam.PlayAsteriskSound("0");
                            _FrmMessageGird.ShowDialog();
                            return false;
                        }
                    }

                    // Only project type "2" reaches a confirmation here, with the same rule as the
                    // boxing branch of FinishProjectTask1. Other project types finish with true
                    // once the checks above have passed.
                    if (_PickType == "0" && _SowingType == "1")
                    {
                        if (_ProjectType == "2")
                        {
                            if (!WMS_ScanParam.CheckProjectVendCustPick("WMS_MaterialBoxUp_Cust", _ProjectBillNo, _VendID, _CusTID, "9", "5", true))
                            {
                                WMS_ScanParam.PlayAsteriskSound("1");
                                FrmWMS_MessageGird _FrmMessageGird = new FrmWMS_MessageGird("1", "251", FrmWMS_GetRes.GetInfo("WMS_MaterialBoxUp45"), _ProjectBillNo, _SourceBillNo, _SourceBillTypeID);
                                if (_FrmMessageGird.ShowDialog() == DialogResult.OK)
                                {
                                    _IsNeedConfirm = "0";
                                    return true;
                                }
                                return false;
                            }
                        }
                    }
                    else
                    {
                        if (_ProjectType == "2")
                        {
                            if (WMS_ScanParam.CheckMaterialPickQtyIsCanFinished(_ProjectBillNo, _SourceBillNo, _SourceBillTypeID, "", "2"))
                            {
                                WMS_ScanParam.PlayAsteriskSound("1");
                                FrmWMS_MessageGird _FrmMessageGird = new FrmWMS_MessageGird("1", "25", FrmWMS_GetRes.GetInfo("WMS_MaterialPick45"), _ProjectBillNo, _SourceBillNo, _SourceBillTypeID);
                                if (_FrmMessageGird.ShowDialog() == DialogResult.OK)
                                {
                                    _IsNeedConfirm = "0";
                                    return true;
                                }
                                return false;
                            }
                        }
                    }
                    break;
                case "6": //出库交接
                    break;
                case "7": //装车交接
                    break;
                case "11": //点数复核
                    break;
                // The current person's task for code "13" returning 1 stops first, with the same
                // message used when the task is opened.
                case "13": //跨仓调整

                    //判断当前人员是否完成
                    if (WMS_ScanParam.CheckPickTaskIsFinished(_ProjectBillNo, _SourceBillNo, _SourceBillTypeID, WMS_ScanParam.PersonnelID, _TaskType, false, false) == 1)
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk("", "当前来源单已经完成!");
                        return false;
                    }

                    // CheckCrStockMoveInvDif in mode 0 must return true, or the message says no
                    // adjustment has been made. In mode 1, a true result opens a type "13" grid
                    // asking whether to finish anyway; OK returns true with _IsNeedConfirm "0".
                    if (!WMS_ScanParam.CheckCrStockMoveInvDif(_ProjectBillNo, _SourceBillNo, _SourceBillTypeID, 0))
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk("", "当前来源单没有做跨仓调整!");
                        return false;
                    }
                    if (WMS_ScanParam.CheckCrStockMoveInvDif(_ProjectBillNo, _SourceBillNo, _SourceBillTypeID, 1))
                    {
                        WMS_ScanParam.PlayAsteriskSound("1");
                        FrmWMS_MessageGird _FrmMessageGird = new FrmWMS_MessageGird("1", "13", "当前来源单还有货品没有调整，是否确认完成？", _ProjectBillNo, _SourceBillNo, _SourceBillTypeID);
                        if (_FrmMessageGird.ShowDialog() == DialogResult.OK)
                        {
                            _IsNeedConfirm = "0";
                            return true;
                        }
                        return false;
                    }
                    break;
            }

            // Reached by every listed task with no blocking result, and by unlisted codes, with
            // _IsNeedConfirm still "1".
            return true;
        } 
        #endregion

    }
}
