// Stand-in for the application server's WMS_StorerMove operations (location and stock moves): movable
// locations (carts, cages: Wms_Bas_Storer.ExtentCode 4) put up onto a fixed location and taken down; the
// location a movable one stands on is its ParentStorerID.
using System.Data;
using System.Linq;

namespace AppServer.LgcWMS
{
    public partial class WMS_StorerMove
    {
        /// <summary>
        /// Puts movable locations up (parameters CompanyID, UserID, PersonnelID, StockID, target StorerID, the
        /// movable StorerIDs quoted and comma-separated): "0", else the message (nothing changes).
        /// </summary>
        public DataSet StorerUp(string[] parameters, DataSet data)
        {
            if (Query(@"Select 1 From Wms_Bas_Storer Where CompanyID = @CompanyID And StockID = @StockID And StorerID = @StorerID
    And ExtentCode In ('0', '1') And AllowUsed = 1", "@CompanyID", parameters[0], "@StockID", parameters[3], "@StorerID", parameters[4]).Tables[0].Rows.Count == 0)
                return Result("Location [" + parameters[4] + "] cannot take movable locations");
            return SetParent(parameters[0], parameters[3], parameters[5], parameters[4]);
        }

        /// <summary>
        /// Takes movable locations down (parameters CompanyID, UserID, PersonnelID, StockID, the movable
        /// StorerIDs quoted and comma-separated): "0", else the message (nothing changes).
        /// </summary>
        public DataSet StorerDown(string[] parameters, DataSet data)
        {
            return SetParent(parameters[0], parameters[3], parameters[4], "");
        }

        static DataSet SetParent(string company, string stock, string quotedIDs, string parent)
        {
            string[] ids = quotedIDs.Split(',').Select(s => s.Trim().Trim('\'')).Where(s => s != "").ToArray();
            if (ids.Length == 0) return Result("No movable location given");
            var batch = new WriteBatch();
            foreach (string id in ids)
            {
                if (Query("Select 1 From Wms_Bas_Storer Where CompanyID = @CompanyID And StockID = @StockID And StorerID = @StorerID And ExtentCode = '4'",
                    "@CompanyID", company, "@StockID", stock, "@StorerID", id).Tables[0].Rows.Count == 0)
                    return Result("Location [" + id + "] is not a movable location");
                batch.Add("Update Wms_Bas_Storer Set ParentStorerID = {0} Where CompanyID = {1} And StockID = {2} And StorerID = {3}", parent, company, stock, id);
            }
            batch.Run();
            return Result("0");
        }
    }
}
