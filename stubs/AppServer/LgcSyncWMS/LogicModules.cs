// Stand-in for the ERP application server's logic assembly LgcSyncWMS: its logic modules, partial classes
// that the area files fill with operations (dispatch rule: stubs/Platform/FacBillExpand/FacExpandBase.cs).
namespace AppServer.LgcSyncWMS
{
    /// <summary>Client update (WMS_Update.cs: operations "1" and "3" → Op_1, Op_3).</summary>
    public partial class WMS_Update : ServerLogic { }
}
