// Stand-in for the application server's WMS_MaterialOutTran operations (packing and boxes): handing packed
// boxes over by box code (FrmWMS_MaterialBoxTran) to the customer or to the customer's courier (Bas_Shop:
// the courier of a shop, ShopCode = the customer's code, per warehouse). A handover is a row of
// Wms_MaterialOutTranBoxMaster and a row per box and source bill in Wms_MaterialOutTranBoxDetail.
using System;
using System.Data;
using System.Linq;

namespace AppServer.LgcWMS
{
    public partial class WMS_MaterialOutTran
    {
        /// <summary>Packed boxes in a warehouse not handed over yet, with the customer and its courier.</summary>
        const string OpenBoxes = @"Select Distinct m.BoxID, m.BoxCode, d.WaveBillNo, d.SourceBillNo, d.SourceBillTypeID, d.VendCustID, v.VendCustCode, v.VendCustName,
    h.ExpressID, e.VendCustCode ExpressCode, e.VendCustName ExpressName,
    (Select Sum(x.Qty) From Wms_MaterialBoxDetail x Where x.CompanyID = m.CompanyID And x.BoxID = m.BoxID) Qty
From Wms_MaterialBoxMaster m Inner Join Wms_MaterialBoxDetail d On d.CompanyID = m.CompanyID And d.BoxID = m.BoxID And d.BoxType = '3'
Left Join Bas_InterCompany v On v.VendCustID = d.VendCustID
Left Join Bas_Shop h On h.CompanyID = m.CompanyID And h.StockID = m.StockID And h.ShopCode = v.VendCustCode
Left Join Bas_InterCompany e On e.VendCustID = h.ExpressID
Where m.CompanyID = @c And m.StockID = @s
    And Not Exists (Select 1 From Wms_MaterialOutTranBoxDetail t Where t.CompanyID = m.CompanyID And t.BoxID = m.BoxID)";

        /// <summary>
        /// With parameters CompanyID, StockID, box code, handover type ("0" to the customer, "1" to its
        /// courier): table 0 the receiver (ExchangeObject, ObjectValue, ObjectCode), table 1 the boxes
        /// (BoxCode, BoxID, WaveBillNo, SourceBillNo, VendCustName, Qty) going to the same receiver; a row
        /// "-1", message when the box can't be handed over.
        /// With parameters CompanyID, StockID, UserID, PersonnelID, receiving person, ObjectValue,
        /// ObjectCode, ExchangeObject, ExpressID and data table 0 the boxes (BoxID): saves the handover;
        /// a row "1" when done, else "0", message.
        /// </summary>
        public DataSet WMS_BoxTran(string[] parameters, DataSet data)
        {
            return data == null ? FindBoxes(parameters) : HandOver(parameters, data.Tables[0]);
        }

        DataSet FindBoxes(string[] p)
        {
            string company = p[0], stock = p[1], boxCode = p[2].Replace("''", "'");
            DataTable open = Query(OpenBoxes, "@c", company, "@s", stock).Tables[0];
            DataRow box = open.Select().FirstOrDefault(r => string.Equals(r["BoxCode"].ToString(), boxCode, StringComparison.OrdinalIgnoreCase));
            if (box == null)
                return BoxTranReply("-1", Query("Select 1 From Wms_MaterialBoxMaster Where CompanyID = @c And BoxCode = @b", "@c", company, "@b", boxCode).Tables[0].Rows.Count == 0
                    ? "Box [" + boxCode + "] does not exist" : "Box [" + boxCode + "] has already been handed over or is not packed");
            bool byCourier = p[3] == "1";
            if (byCourier && box["ExpressID"].ToString() == "")
                return BoxTranReply("-1", "No courier is set for customer " + box["VendCustName"] + " in this warehouse");
            string field = byCourier ? "ExpressID" : "VendCustID";
            DataSet ds = Query("Select @n ExchangeObject, @v ObjectValue, @o ObjectCode", "@n", box[byCourier ? "ExpressName" : "VendCustName"],
                "@v", box[field], "@o", box[byCourier ? "ExpressCode" : "VendCustCode"]);
            DataView boxes = new DataView(open, field + " = '" + box[field].ToString().Replace("'", "''") + "'", "BoxCode", DataViewRowState.CurrentRows);
            ds.Tables.Add(boxes.ToTable("Boxes", true, "BoxCode", "BoxID", "WaveBillNo", "SourceBillNo", "VendCustName", "Qty"));
            return ds;
        }

        DataSet HandOver(string[] p, DataTable boxes)
        {
            string company = p[0], stock = p[1];
            DataTable open = Query(OpenBoxes, "@c", company, "@s", stock).Tables[0];
            string billNo = FacPUB.Wordbook.GetMaxCodeByCompany(company, "Wms_MaterialOutTranBox", 1, 10);
            var batch = new WriteBatch();
            batch.Add(@"Insert Into Wms_MaterialOutTranBoxMaster (CompanyID, BillNo, StockID, ExpressID, ObjectValue, ExchangeObject, TransPers, Operator, PersonnelID, ModifyDTM)
Values ({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, GetDate())", company, billNo, stock, p[8], p[5], p[7], p[4].Replace("''", "'"), p[2], p[3]);
            foreach (DataRow b in boxes.Rows)
            {
                DataRow[] lines = open.Select("BoxID = '" + b["BoxID"].ToString().Replace("'", "''") + "'");
                if (lines.Length == 0) return BoxTranReply("0", "Box [" + b["BoxCode"] + "] has already been handed over");
                foreach (DataRow l in lines)
                    batch.Add("Insert Into Wms_MaterialOutTranBoxDetail (CompanyID, BillNo, BoxID, WaveBillNo, SourceBillNo, SourceBillTypeID, OutBillNo) Values ({0}, {1}, {2}, {3}, {4}, {5}, '')",
                        company, billNo, l["BoxID"], l["WaveBillNo"], l["SourceBillNo"], l["SourceBillTypeID"]);
            }
            batch.Run();
            return BoxTranReply("1", "");
        }

        static DataSet BoxTranReply(string state, string message)
        {
            return Query("Select @r Result, @m Message", "@r", state, "@m", message);
        }
    }
}
