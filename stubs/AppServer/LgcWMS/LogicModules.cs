// Stand-in for the ERP application server's logic assembly LgcWMS: the logic modules the client names in
// FacExpandBase (and in Sys_BillModule.LogicName), each a partial class so that several files can add
// operations. This file declares them and holds the operations every area shares: PostBillData and
// GetBillNo (from ServerLogic), GetUserPreference/SaveUserPreference (Wms_ScanPublic) and GetLookupData
// (WMS_PrintExpressSingle). Dispatch rule: stubs/Platform/FacBillExpand/FacExpandBase.cs.
using System.Data;

namespace AppServer.LgcWMS
{
    /// <summary>Scan screens' common operations.</summary>
    public partial class Wms_ScanPublic : ServerLogic
    {
        /// <summary>
        /// Preferences of a user: parameters CompanyID, flag (e.g. "WMS"), UserID; one table with K, V.
        /// </summary>
        public DataSet GetUserPreference(string[] parameters, DataSet data)
        {
            return Query("Select K, V From Sys_UserPreference Where CompanyID = @CompanyID And Flag = @Flag And UserID = @UserID Order By K",
                "@CompanyID", parameters[0], "@Flag", parameters[1], "@UserID", parameters[2]);
        }

        /// <summary>
        /// Stores one preference: parameters CompanyID, flag, UserID, K, V; gives back all the user's
        /// preferences as GetUserPreference does.
        /// </summary>
        public DataSet SaveUserPreference(string[] parameters, DataSet data)
        {
            Query(@"Update Sys_UserPreference Set V = @V Where CompanyID = @CompanyID And Flag = @Flag And UserID = @UserID And K = @K
If @@RowCount = 0
    Insert Into Sys_UserPreference (CompanyID, Flag, UserID, K, V) Values (@CompanyID, @Flag, @UserID, @K, @V)",
                "@CompanyID", parameters[0], "@Flag", parameters[1], "@UserID", parameters[2], "@K", parameters[3], "@V", parameters[4]);
            return GetUserPreference(parameters, data);
        }
    }

    /// <summary>Express waybill.</summary>
    public partial class WMS_PrintExpressSingle : ServerLogic
    {
        /// <summary>
        /// Lookup lists of the waybill: parameter CompanyID; tables: warehouses (StockID, StockCode,
        /// StockName), couriers (VendCustID, VendCustCode, ShortName), consignees (ConsigneeID,
        /// ConsigneeType, ConsigneeCode, ConsigneeName).
        /// </summary>
        public DataSet GetLookupData(string[] parameters, DataSet data)
        {
            return Query(@"Select StockID, StockCode, StockName From vwWMS_Stock Where CompanyID = @CompanyID Order By StockCode
Select VendCustID, VendCustCode, ShortName From vwSD_VendorManerage Where CompanyID = @CompanyID And AllowUsed = 1 Order By VendCustCode
Select ConsigneeID, ConsigneeType, ConsigneeCode, ConsigneeName From vwWMS_ConsigneeInfo Where CompanyID = @CompanyID Order By ConsigneeCode",
                "@CompanyID", parameters[0]);
        }
    }

    public partial class WMS_BatchShopToExpress : ServerLogic { }
    public partial class WMS_BillModify : ServerLogic { }
    public partial class WMS_LoadCarTran : ServerLogic { }
    public partial class WMS_MaterialMove : ServerLogic { }
    public partial class WMS_MaterialOutTran : ServerLogic { }
    public partial class WMS_MaterialStoreCheckConfirm : ServerLogic { }
    public partial class WMS_ProjectAdjust : ServerLogic { }
    public partial class WMS_ProjectCheck : ServerLogic { }
    public partial class WMS_ProjectFirst : ServerLogic { }
    public partial class WMS_ProjectSecond : ServerLogic { }
    public partial class WMS_ProjectThird : ServerLogic { }
    public partial class WMS_StorerMove : ServerLogic { }
    public partial class WMS_TaskList : ServerLogic { }
    /// <summary>Logic of the wave bill (FrmWMS_TaskProjectList's bill).</summary>
    public partial class WMS_TaskProjectList : ServerLogic { }
}
