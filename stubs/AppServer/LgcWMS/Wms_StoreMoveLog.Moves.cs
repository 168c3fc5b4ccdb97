// Stand-in for the application server's Wms_StoreMoveLog logic (location and stock moves): the check of the
// goods location move log bill (FrmWMS_MaterialStoreMove saves one log row per line through FacBill); the
// check moves the stock of each new row from OldStorerID to StorerID.
using System;
using System.Data;
using System.Linq;

namespace AppServer.LgcWMS
{
    /// <summary>Goods location move log bill (Wms_MaterialStoreMoveLog).</summary>
    public partial class Wms_StoreMoveLog : ServerLogic
    {
        /// <summary>
        /// Check of the log's save (parameters CompanyID, LogID, module; data table 0 the new log rows: StockID,
        /// OldStorerID, StorerID, MaterialID, MaterialCode, SizeID, Qty): an empty table when every source
        /// location holds the quantities and every target exists (the stock is then moved); else the message.
        /// </summary>
        public DataSet SaveBillCheck(string[] parameters, DataSet data)
        {
            DataRow[] rows = data.Tables[0].Rows.Cast<DataRow>().Where(r => r.RowState == DataRowState.Added).ToArray();
            var batch = new WriteBatch();
            foreach (DataRow r in rows)
            {
                string company = r["CompanyID"].ToString(), stock = r["StockID"].ToString(), from = r["OldStorerID"].ToString(), to = r["StorerID"].ToString();
                string material = r["MaterialID"].ToString(), size = r["SizeID"].ToString();
                if (StockMoves.StorerCode(company, stock, to) == null) return Result("Location [" + r["StorerCode"] + "] does not exist");
                decimal asked = rows.Where(x => x["OldStorerID"].Equals(r["OldStorerID"]) && x["MaterialID"].Equals(r["MaterialID"]) && x["SizeID"].Equals(r["SizeID"]))
                    .Sum(x => Convert.ToDecimal(x["Qty"]));
                decimal have = StockMoves.Qty(company, stock, from, material, size);
                if (have < asked)
                    return Result("Location [" + r["OldStorerCode"] + "] holds " + have.ToString("0") + " of " + r["MaterialCode"] + ", less than " + asked.ToString("0"));
                decimal qty = Convert.ToDecimal(r["Qty"]);
                StockMoves.Add(batch, company, stock, from, material, size, -qty);
                StockMoves.Add(batch, company, stock, to, material, size, qty);
            }
            batch.Run();
            DataSet ds = new DataSet();
            ds.Tables.Add(new DataTable("Table"));
            return ds;
        }
    }
}
