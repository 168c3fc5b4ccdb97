// Stand-in for the application server's WMS_MaterialMove operations (location and stock moves): stock of a
// location (or of a box kept as a location) relocated to another location (FrmWMS_MaterialMove).
using System;
using System.Data;

namespace AppServer.LgcWMS
{
    public partial class WMS_MaterialMove
    {
        /// <summary>
        /// Moves stock (parameters CompanyID, StockID, move type "7", PersonnelID, ""; data: the lines with
        /// CompanyID, StockID, StorerID, NewStorerID, MaterialID, MaterialCode, SizeID, SizeName, DwUpQty): a
        /// row with Result "1", or "-1" and ErrorMsg (nothing is kept).
        /// </summary>
        public DataSet EWMS_MaterialMove(string[] parameters, DataSet data)
        {
            string company = parameters[0], stock = parameters[1];
            var batch = new WriteBatch();
            foreach (DataRow r in data.Tables[0].Rows)
            {
                string storer = r["StorerID"].ToString(), newStorer = r["NewStorerID"].ToString(), material = r["MaterialID"].ToString(), size = r["SizeID"].ToString();
                decimal qty = Convert.ToDecimal(r["DwUpQty"]);
                if (StockMoves.StorerCode(company, stock, newStorer) == null || newStorer == storer)
                    return Reply("-1", "Target location [" + r["NewStorerCode"] + "] is not valid");
                decimal have = StockMoves.Qty(company, stock, storer, material, size);
                if (have < qty)
                    return Reply("-1", "Location [" + r["StorerCode"] + "] holds " + have.ToString("0") + " of " + r["MaterialCode"] + " " + r["SizeName"] + ", less than " + qty.ToString("0"));
                StockMoves.Add(batch, company, stock, storer, material, size, -qty);
                StockMoves.Add(batch, company, stock, newStorer, material, size, qty);
                StockMoves.Log(batch, r, parameters[2], "WMS_MaterialMove", newStorer, storer, qty, parameters[3], FacPUB.SysParam.UserID);
            }
            batch.Run();
            return Reply("1", "");
        }

        static DataSet Reply(string result, string message)
        {
            DataSet ds = Result(result);
            ds.Tables[0].Columns.Add("ErrorMsg");
            ds.Tables[0].Rows[0]["ErrorMsg"] = message;
            return ds;
        }
    }
}
