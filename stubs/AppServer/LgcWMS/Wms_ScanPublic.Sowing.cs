// Stand-in for the application server's Wms_ScanPublic operations (sowing): the sowing rows of a wave
// (WMS_GetMaterialSowingData, WMS_GetMaterialSowingData2), the sowing / put-away / merge of counted rows
// (WMS_MaterialSowTask), taking a sowing back (FrmWMS_MaterialPickTaskDel in sow mode: WMS_GetMaterialSowData4Delete,
// WMS_DeleteMaterialSowData), the sowing log bill's check (WMS_MaterialSowScan, FrmWMS_MaterialSowScan2), and the
// push lists of FrmWMS_SendSowingInfo (Send_GetOutStorer, Send_OutStorer, Send_CreateOutStorer).
// Sowing rows: mode "0" are the wave's picked lines (Wms_PickTaskPickDetail) per material, size and sowing
// location (Qty = picked); mode "1" are the lines of a box of the wave: OperType '0' sow (BoxType 1/4 with a
// sowing location), '5' merge (BoxType 6/7, onto its planned bin), '2' put away (the rest, onto the wave's
// expected location). Sowing counts on the picked lines and on the wave's pick boxes (BoxType 1/4) of that
// sowing location (Wms_MaterialBoxDetail.SowingQty, what packing then packs) and on the person's sowing task.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Web.Script.Serialization;

namespace AppServer.LgcWMS
{
    public partial class Wms_ScanPublic
    {
        #region sowing rows
        /// <summary>
        /// Sowing rows: parameters CompanyID, wave, barcode (mode "0", "" = every item) or box code (mode "1"),
        /// StockID ("" = any), PersonnelID, mode. One table, ordered by expected location: OperType,
        /// OperTypeName, CompanyID, StockID, WaveBillNo, BoxID, BoxSequence, material and size columns, BarCode,
        /// Qty, PickQty, SowingQty, ConfirmQty (0), DifQty (Qty - SowingQty), ExpSowingStorerID/Code,
        /// SowingStorerID/Code (the expected location until the screen sets the scanned one), VendCustName, ObjectCode, ShopCode, Operator, PersonnelID, ColorType (filled by
        /// the screen).
        /// </summary>
        public DataSet WMS_GetMaterialSowingData(string[] parameters, DataSet data)
        {
            string lines = parameters[5] == "1" ? @"
Select Case When d.BoxType In ('1','4') And IsNull(d.SowingStorerID, '') <> '' Then '0' When d.BoxType In ('6','7') Then '5' Else '2' End As OperType,
    d.CompanyID, x.StockID, d.WaveBillNo, d.BoxID, d.Sequence As BoxSequence, d.MaterialID, d.SizeID, d.VendCustID, d.Qty, d.Qty As PickQty, IsNull(d.SowingQty, 0) As SowingQty,
    Case When d.BoxType In ('1','4','6','7') Then IsNull(d.SowingStorerID, '') Else IsNull((Select Max(i.ExpStorerID1) From Wms_PickTaskInDetail i
        Where i.CompanyID = d.CompanyID And i.BillNo = d.WaveBillNo And i.MaterialID = d.MaterialID And i.SizeID = d.SizeID), '') End As ExpSowingStorerID
From Wms_MaterialBoxMaster x Inner Join Wms_MaterialBoxDetail d On d.CompanyID = x.CompanyID And d.BoxID = x.BoxID
Where x.CompanyID = @c And d.WaveBillNo = @w And x.BoxCode = @code And (@s = '' Or x.StockID = @s)" : @"
Select '0' As OperType, a.CompanyID, m.StockID, a.BillNo As WaveBillNo, '' As BoxID, '' As BoxSequence, a.MaterialID, a.SizeID, Max(a.VendCustID) As VendCustID,
    Sum(IsNull(a.PickQty, 0)) As Qty, Sum(IsNull(a.PickQty, 0)) As PickQty, Sum(IsNull(a.SowingQty, 0)) As SowingQty, a.SowingStorerID As ExpSowingStorerID
From Wms_PickTaskPickDetail a Inner Join Wms_PickTaskMaster m On m.CompanyID = a.CompanyID And m.BillNo = a.BillNo
Where a.CompanyID = @c And a.BillNo = @w And (@s = '' Or m.StockID = @s) And IsNull(a.SowingStorerID, '') <> ''
    And (@code = '' Or Exists (Select 1 From SD_Mat_MaterialSize b Where b.MaterialID = a.MaterialID And b.SizeID = a.SizeID And b.BarCode = @code))
Group By a.CompanyID, m.StockID, a.BillNo, a.MaterialID, a.SizeID, a.SowingStorerID";
            DataSet ds = Query(@"
Select Cast(X.OperType As varchar(10)) As OperType, Case X.OperType When '0' Then 'Sow' When '2' Then 'Put away' Else 'Merge' End As OperTypeName,
    X.CompanyID, X.StockID, X.WaveBillNo, Cast(X.BoxID As varchar(40)) As BoxID, Cast(X.BoxSequence As varchar(10)) As BoxSequence,
    X.MaterialID, M.MaterialCode, M.MaterialShortName, X.SizeID, Z.SizeName, Z.SizeCode, M.UnitID, IsNull(B.BarCode, '') As BarCode,
    Cast(X.Qty As numeric(24,6)) As Qty, Cast(X.PickQty As numeric(24,6)) As PickQty, Cast(X.SowingQty As numeric(24,6)) As SowingQty,
    Cast(0 As numeric(24,6)) As ConfirmQty, Cast(X.Qty - X.SowingQty As numeric(24,6)) As DifQty,
    Cast(X.ExpSowingStorerID As varchar(20)) As ExpSowingStorerID, IsNull(S.StorerCode, '') As ExpSowingStorerCode,
    Cast(X.ExpSowingStorerID As varchar(20)) As SowingStorerID, IsNull(S.StorerCode, '') As SowingStorerCode,
    IsNull(V.VendCustName, '') As VendCustName, IsNull(V.VendCustCode, '') As ObjectCode, IsNull(V.ShortName, '') As ShopCode,
    Cast('' As varchar(20)) As Operator, Cast('' As varchar(40)) As PersonnelID, Cast('0' As varchar(1)) As ColorType
From (" + lines + @") X
Left Join SD_Mat_Material M On M.MaterialID = X.MaterialID
Left Join SD_Mat_Size Z On Z.SizeID = X.SizeID
Left Join SD_Mat_MaterialSize B On B.MaterialID = X.MaterialID And B.SizeID = X.SizeID
Left Join Wms_Bas_Storer S On S.CompanyID = X.CompanyID And S.StorerID = X.ExpSowingStorerID
Left Join Bas_InterCompany V On V.VendCustID = X.VendCustID
Order By OperType, ExpSowingStorerCode, MaterialCode, SizeCode",
                "@c", parameters[0], "@w", parameters[1], "@code", parameters[2], "@s", parameters[3]);
            return ds;
        }

        /// <summary>
        /// The sowing list of a wave (FrmWMS_PrintSowList): parameters as WMS_GetMaterialSowingData mode "0".
        /// Tables: the sowing rows; the sowing locations (SowingStorerID, SowingStorerCode); the items
        /// (MaterialID, SizeID, codes and names, SowingData, SowingDataObjectCode, SowingDataShopCode, SumQty)
        /// that the list's columns are filled into.
        /// </summary>
        public DataSet WMS_GetMaterialSowingData2(string[] parameters, DataSet data)
        {
            DataSet ds = WMS_GetMaterialSowingData(new[] { parameters[0], parameters[1], parameters[2], parameters[3], parameters[4], "0" }, null);
            DataView rows = ds.Tables[0].DefaultView;
            DataTable storers = rows.ToTable("Table1", true, "ExpSowingStorerID", "ExpSowingStorerCode");
            storers.Columns[0].ColumnName = "SowingStorerID";
            storers.Columns[1].ColumnName = "SowingStorerCode";
            DataTable items = rows.ToTable("Table2", true, "MaterialID", "SizeID", "MaterialCode", "MaterialShortName", "SizeName", "SizeCode", "BarCode");
            foreach (string column in new[] { "SowingData", "SowingDataObjectCode", "SowingDataShopCode" }) items.Columns.Add(column, typeof(string)).DefaultValue = "";
            items.Columns.Add("SumQty", typeof(int)).DefaultValue = 0;
            foreach (DataRow r in items.Rows) { r["SowingData"] = r["SowingDataObjectCode"] = r["SowingDataShopCode"] = ""; r["SumQty"] = 0; }
            ds.Tables.Add(storers);
            ds.Tables.Add(items);
            return ds;
        }
        #endregion

        #region sowing
        /// <summary>
        /// Sows, puts away or merges the counted rows (data table 0: the sowing rows with ConfirmQty, the
        /// scanned location SowingStorerID, Operator, PersonnelID). No table back when done; a one-column
        /// table with the message when a row is refused (nothing is then kept).
        /// </summary>
        public DataSet WMS_MaterialSowTask(string[] parameters, DataSet data)
        {
            var batch = new WriteBatch();
            foreach (DataRow r in data.Tables[0].Rows)
            {
                decimal qty = Convert.ToDecimal(r["ConfirmQty"]);
                if (qty == 0) continue;
                string type = r["OperType"].ToString(), storer = r["SowingStorerID"].ToString(), exp = r["ExpSowingStorerID"].ToString();
                string refusal;
                if (type != "2" && !TaskSql.Same(storer, exp))
                    refusal = "Location [" + r["SowingStorerCode"] + "] is not the expected location [" + r["ExpSowingStorerCode"] + "].";
                else if (type == "2")
                    refusal = PutAway.Add(batch, r["CompanyID"].ToString(), r["StockID"].ToString(), r["WaveBillNo"].ToString(), "", r["BoxID"].ToString(), r["BoxSequence"].ToString(),
                        r["MaterialID"].ToString(), r["SizeID"].ToString(), storer, r["PersonnelID"].ToString(), qty);
                else
                    refusal = Sowing.Sow(batch, r["CompanyID"].ToString(), r["WaveBillNo"].ToString(), r["BoxID"].ToString(), r["BoxSequence"].ToString(),
                        r["MaterialID"].ToString(), r["SizeID"].ToString(), storer, r["PersonnelID"].ToString(), qty, type == "5");
                if (refusal != null) return Result(refusal);
            }
            batch.Run();
            return new DataSet();
        }

        /// <summary>Sown quantity of a wave's pick line D that can be taken back: its SowingQty, at most what is sown of its item onto its location and not packed.</summary>
        const string SowCanDeleteQty = @"(Select Case When IsNull(D.SowingQty, 0) < U.Qty Then IsNull(D.SowingQty, 0) Else U.Qty End
    From (Select (Select IsNull(Sum(P.SowingQty), 0) From Wms_PickTaskPickDetail P Where P.CompanyID = D.CompanyID And P.BillNo = D.BillNo And P.MaterialID = D.MaterialID
            And P.SizeID = D.SizeID And P.SowingStorerID = D.SowingStorerID)
        - (Select IsNull(Sum(B.SowBoxQty), 0) From Wms_MaterialBoxDetail B Where B.CompanyID = D.CompanyID And B.WaveBillNo = D.BillNo And B.MaterialID = D.MaterialID
            And B.SizeID = D.SizeID And B.SowingStorerID = D.SowingStorerID And B.BoxType In ('1','2','4','5')) As Qty) U)";

        /// <summary>
        /// The sown pick lines of a wave that can be taken back (FrmWMS_MaterialPickTaskDel, sow mode): parameters
        /// CompanyID, StockID, UserID, PersonnelID, wave. One table, a row per pick line with something sown:
        /// Flag 0, Sequence, CanDeleteQty, MaterialID, MaterialCode, MaterialShortName, SizeName, BarCode, PickQty,
        /// SowingQty, ExpStorerCode (pick location), SowingStorerCode, SourceBillNo, ExchangeObject.
        /// </summary>
        public DataSet WMS_GetMaterialSowData4Delete(string[] parameters, DataSet data)
        {
            return Query(@"Select Cast(0 As int) As Flag, D.Sequence, Cast(" + SowCanDeleteQty + @" As numeric(24,6)) As CanDeleteQty, D.MaterialID, D.MaterialCode,
    D.MaterialShortName, Z.SizeName, IsNull(B.BarCode, '') As BarCode, D.PickQty, D.SowingQty, D.ExpStorerCode, IsNull(S.StorerCode, D.SowingNo) As SowingStorerCode,
    D.SourceBillNo, D.ExchangeObject
From Wms_PickTaskPickDetail D Inner Join Wms_PickTaskMaster M On M.CompanyID = D.CompanyID And M.BillNo = D.BillNo
Left Join SD_Mat_Size Z On Z.SizeID = D.SizeID
Left Join SD_Mat_MaterialSize B On B.MaterialID = D.MaterialID And B.SizeID = D.SizeID
Left Join Wms_Bas_Storer S On S.CompanyID = D.CompanyID And S.StorerID = D.SowingStorerID
Where D.CompanyID = @c And D.BillNo = @w And (@s = '' Or M.StockID = @s) And IsNull(D.SowingQty, 0) > 0
Order By SowingStorerCode, D.MaterialCode, Z.SizeCode, D.Sequence", "@c", parameters[0], "@s", parameters[1], "@w", parameters[4]);
        }

        /// <summary>
        /// Takes back what was sown from a wave's pick line: parameters CompanyID, StockID, UserID, PersonnelID,
        /// wave, pick line Sequence, quantity, move type (unused when sowing). The line, the wave's boxes of its
        /// location (what is not packed) and the person's sowing task count it off. No table back when done; a
        /// one-column table with the message when more is asked than can be taken back.
        /// </summary>
        public DataSet WMS_DeleteMaterialSowData(string[] parameters, DataSet data)
        {
            DataTable line = Query(@"Select D.MaterialID, D.SizeID, D.SowingStorerID, " + SowCanDeleteQty + @" As CanDeleteQty From Wms_PickTaskPickDetail D
Where D.CompanyID = @c And D.BillNo = @w And D.Sequence = @q", "@c", parameters[0], "@w", parameters[4], "@q", parameters[5]).Tables[0];
            decimal qty = decimal.Parse(parameters[6], CultureInfo.InvariantCulture);
            decimal can = line.Rows.Count == 0 ? 0 : Convert.ToDecimal(line.Rows[0]["CanDeleteQty"]);
            if (qty <= 0 || qty > can) return Result("Only " + can.ToString("0") + " of this sowing can be taken back; " + qty.ToString("0") + " refused.");
            DataRow r = line.Rows[0];
            var batch = new WriteBatch();
            string refusal = Sowing.Sow(batch, parameters[0], parameters[4], "", "", r["MaterialID"].ToString(), r["SizeID"].ToString(), r["SowingStorerID"].ToString(),
                parameters[3], -qty, false, parameters[5]);
            if (refusal != null) return Result(refusal);
            batch.Run();
            return new DataSet();
        }
        #endregion

        #region push of sowing and pick rows
        /// <summary>
        /// Registers a saved outbound wave for the pick push (FrmWMS_SendSowingInfo lists it as not pushed):
        /// parameters CompanyID, wave BillNo. "1".
        /// </summary>
        public DataSet Send_CreateOutStorer(string[] parameters, DataSet data)
        {
            Query(@"If Not Exists (Select 1 From Wms_LogSendOutStorer Where CompanyID = @c And WaveBillNo = @w)
    Insert Into Wms_LogSendOutStorer (CompanyID, WaveBillNo, ErrorMsg, ModifyDTM) Values (@c, @w, '', GetDate())", "@c", parameters[0], "@w", parameters[1]);
            return Result("1");
        }

        /// <summary>
        /// Pushes a wave's picked quantities (per barcode) to the outbound system and logs the push:
        /// parameters CompanyID, wave BillNo, "0" push / "1" push anew. "1", or the reason it failed.
        /// </summary>
        public DataSet Send_OutStorer(string[] parameters, DataSet data)
        {
            DataTable picked = Query(@"Select IsNull(b.BarCode, a.MaterialCode) As sku, Sum(IsNull(a.PickQty, 0)) As qty From Wms_PickTaskPickDetail a
Left Join SD_Mat_MaterialSize b On b.MaterialID = a.MaterialID And b.SizeID = a.SizeID
Where a.CompanyID = @c And a.BillNo = @w And IsNull(a.PickQty, 0) > 0 Group By IsNull(b.BarCode, a.MaterialCode)", "@c", parameters[0], "@w", parameters[1]).Tables[0];
            string error = picked.Rows.Count == 0 ? "Wave " + parameters[1] + " has nothing picked to push. " : "";
            string order = new JavaScriptSerializer().Serialize(new { batch = parameters[1], details = picked.Rows.Cast<DataRow>().Select(r => new { sku = r["sku"].ToString(), qty = Convert.ToDecimal(r["qty"]) }) });
            Query(@"Delete From Wms_LogSendOutStorer Where CompanyID = @c And WaveBillNo = @w
Insert Into Wms_LogSendOutStorer (CompanyID, WaveBillNo, ISOK, ErrorMsg, LogInfo1, ModifyDTM) Values (@c, @w, @ok, @e, @l, GetDate())",
                "@c", parameters[0], "@w", parameters[1], "@ok", error == "", "@e", error, "@l", order);
            return Result(error == "" ? "1" : error);
        }

        /// <summary>
        /// The push list of a warehouse: parameters CompanyID, StockID, wave (part of the number, "" = all),
        /// data type (-1 all, 0 pick rows, 1 sowing rows), push state (3 all, 2 to push, 1 pushed, 0 not
        /// pushed, -1 failed), first and last wave date. Table 0: a row per wave and sowing location
        /// (DataType 1) and per wave registered for the pick push (DataType 0), with IsSelect, SynState and
        /// Remark (the last push's answer); table 1: their waves (WaveBillNo).
        /// </summary>
        public DataSet Send_GetOutStorer(string[] parameters, DataSet data)
        {
            DateTime from, to;
            if (!DateTime.TryParse(parameters[5], out from)) from = DateTime.MinValue;
            if (!DateTime.TryParse(parameters[6], out to)) to = DateTime.MaxValue;
            DataSet ds = Query(@"
Select Cast(0 As int) As IsSelect, X.CompanyID, X.StockID, K.StockCode, K.StockName, X.WaveBillNo, Cast(X.DataType As int) As DataType,
    Case X.DataType When 1 Then 'Sowing' Else 'Picking' End As DataTypeName, IsNull(S.StorerCode, '') As SowingStorerCode, X.SowingStorerID, X.ObjectValue,
    Cast(Case When X.ISOK Is Null Then 0 When X.ISOK = 1 Then 1 Else -1 End As int) As SynState, IsNull(X.ErrorMsg, '') As Remark
From (
    Select m.CompanyID, m.StockID, m.BillNo As WaveBillNo, 1 As DataType, p.SowingStorerID, Max(IsNull(p.VendCustID, '')) As ObjectValue,
        (Select Max(Cast(l.ISOK As int)) From Wms_LogSendSowingInfo l Inner Join Wms_Bas_Storer ls On ls.CompanyID = l.CompanyID And ls.StorerCode = l.SowingStorerCode
            Where l.CompanyID = m.CompanyID And l.WaveBillNo = m.BillNo And ls.StorerID = p.SowingStorerID) As ISOK,
        (Select Max(l.ErrorMsg) From Wms_LogSendSowingInfo l Inner Join Wms_Bas_Storer ls On ls.CompanyID = l.CompanyID And ls.StorerCode = l.SowingStorerCode
            Where l.CompanyID = m.CompanyID And l.WaveBillNo = m.BillNo And ls.StorerID = p.SowingStorerID) As ErrorMsg
    From Wms_PickTaskMaster m
    Inner Join (Select CompanyID, BillNo, SowingStorerID, VendCustID From Wms_PickTaskPickDetail Union All Select CompanyID, BillNo, SowingStorerID, VendCustID From Wms_PickTaskOutDetail) p
        On p.CompanyID = m.CompanyID And p.BillNo = m.BillNo And IsNull(p.SowingStorerID, '') <> ''
    Where m.CompanyID = @c And m.StockID = @s And m.ProjectDate >= @from And m.ProjectDate <= @to And m.BillNo Like '%' + @w + '%' And @type <> 0
    Group By m.CompanyID, m.StockID, m.BillNo, p.SowingStorerID
    Union All
    Select m.CompanyID, m.StockID, m.BillNo, 0, '', '', Cast(o.ISOK As int), o.ErrorMsg
    From Wms_PickTaskMaster m Inner Join Wms_LogSendOutStorer o On o.CompanyID = m.CompanyID And o.WaveBillNo = m.BillNo
    Where m.CompanyID = @c And m.StockID = @s And m.ProjectDate >= @from And m.ProjectDate <= @to And m.BillNo Like '%' + @w + '%' And @type <> 1
) X
Left Join Bas_Stock K On K.CompanyID = X.CompanyID And K.StockID = X.StockID
Left Join Wms_Bas_Storer S On S.CompanyID = X.CompanyID And S.StorerID = X.SowingStorerID
Order By X.WaveBillNo, X.DataType, SowingStorerCode",
                "@c", parameters[0], "@s", parameters[1], "@w", parameters[2], "@type", int.Parse(parameters[3], CultureInfo.InvariantCulture), "@from", from, "@to", to);
            DataTable rows = ds.Tables[0];
            int state = int.Parse(parameters[4], CultureInfo.InvariantCulture);
            foreach (DataRow r in rows.Select(state == 3 ? "1 = 0" : state == 2 ? "SynState = 1" : "SynState <> " + state)) r.Delete();
            rows.AcceptChanges();
            ds.Tables.Add(rows.DefaultView.ToTable("Table1", true, "WaveBillNo"));
            return ds;
        }
        #endregion
    }

    /// <summary>Sowing log bill (播种): its save sows the logged quantity from the box onto the location.</summary>
    public partial class WMS_MaterialSowScan : ServerLogic
    {
        /// <summary>
        /// Check of the sowing log's save (data table 0 the new log rows: WaveBillNo, BoxID, MaterialID,
        /// SizeID, Qty, SowingID, ExpSowingID, PersonnelID): sows each from the box onto its expected
        /// location; a one-column table with the message when refused, else an empty table.
        /// </summary>
        public DataSet SaveBillCheck(string[] parameters, DataSet data)
        {
            var batch = new WriteBatch();
            foreach (DataRow r in data.Tables[0].Rows)
            {
                if (r.RowState != DataRowState.Added) continue;
                string refusal = !TaskSql.Same(r["SowingID"], r["ExpSowingID"].ToString()) ? "Location [" + r["SowingCode"] + "] is not the expected location [" + r["ExpSowingCode"] + "]."
                    : Sowing.Sow(batch, r["CompanyID"].ToString(), r["WaveBillNo"].ToString(), r["BoxID"].ToString(), "", r["MaterialID"].ToString(), r["SizeID"].ToString(),
                        r["ExpSowingID"].ToString(), r["PersonnelID"].ToString(), Convert.ToDecimal(r["Qty"]), false);
                if (refusal != null) return Result(refusal);
            }
            batch.Run();
            DataSet ds = new DataSet();
            ds.Tables.Add(new DataTable("Table"));
            return ds;
        }
    }

    /// <summary>Sowing of goods of a wave onto a sowing location.</summary>
    internal static class Sowing
    {
        /// <summary>
        /// Adds the statements sowing <paramref name="qty"/> (taking it back when negative) of a material and
        /// size onto a sowing location: from the given box (its line <paramref name="boxSequence"/> or any
        /// line for that location) or, without a box, from the wave's picked lines (the line
        /// <paramref name="pickSequence"/> when given), which must have it (a merge only counts the box line).
        /// What is packed from a box line is not taken back. The refusal message, else null.
        /// </summary>
        public static string Sow(WriteBatch batch, string company, string wave, string boxID, string boxSequence, string mat, string size, string storerID,
            string personnelID, decimal qty, bool merge, string pickSequence = "")
        {
            DataTable box = PutAway.Q(@"Select BoxID, Sequence, IsNull(Qty, 0) - IsNull(SowingQty, 0) As Room, IsNull(SowingQty, 0) - IsNull(SowBoxQty, 0) As Done From Wms_MaterialBoxDetail
Where CompanyID = @c And WaveBillNo = @w And MaterialID = @m And SizeID = @z And IsNull(SowingStorerID, '') = @s And BoxType In ('1','4','6','7')
    And (@b = '' Or BoxID = @b) And (@q = '' Or Sequence = @q) Order By BoxID, Sequence",
                "@c", company, "@w", wave, "@m", mat, "@z", size, "@s", storerID, "@b", boxID, "@q", boxSequence);
            DataTable pick = PutAway.Q(@"Select Sequence, IsNull(PickQty, 0) - IsNull(SowingQty, 0) As Room, IsNull(SowingQty, 0) As Done From Wms_PickTaskPickDetail
Where CompanyID = @c And BillNo = @w And MaterialID = @m And SizeID = @z And SowingStorerID = @s And (@q = '' Or Sequence = @q) Order By Sequence",
                "@c", company, "@w", wave, "@m", mat, "@z", size, "@s", storerID, "@q", pickSequence);
            bool fromBox = boxID != "";
            decimal left = Allocate(fromBox ? box : pick, qty);
            if (left != 0)
                return qty > 0 ? "Only " + (qty - left).ToString("0") + (fromBox ? " in the box" : " picked") + " left to sow onto this location; " + qty.ToString("0") + " refused."
                    : "Only " + (-qty + left).ToString("0") + " sown onto this location; " + (-qty).ToString("0") + " cannot be taken back.";
            Allocate(fromBox ? pick : box, merge ? 0 : qty);
            foreach (DataRow r in box.Rows)
                if (Num(r["Take"]) != 0) batch.Add("Update Wms_MaterialBoxDetail Set SowingQty = IsNull(SowingQty, 0) + {0} Where CompanyID = {1} And BoxID = {2} And Sequence = {3}", r["Take"], company, r["BoxID"], r["Sequence"]);
            foreach (DataRow r in pick.Rows)
                if (Num(r["Take"]) != 0) batch.Add("Update Wms_PickTaskPickDetail Set SowingQty = IsNull(SowingQty, 0) + {0} Where CompanyID = {1} And BillNo = {2} And Sequence = {3}", r["Take"], company, wave, r["Sequence"]);
            if (!merge) batch.Add("Update Wms_PickTaskPerson Set OutQty = IsNull(OutQty, 0) + {0} Where CompanyID = {1} And BillNo = {2} And TaskType = '3' And PersonnelID = {3}", qty, company, wave, personnelID);
            return null;
        }

        /// <summary>Spreads qty over the lines in order (column Take): up to Room each, or back down to 0 from Done when negative; what could not be placed.</summary>
        static decimal Allocate(DataTable lines, decimal qty)
        {
            lines.Columns.Add("Take", typeof(decimal));
            foreach (DataRow r in lines.Rows)
            {
                decimal take = qty > 0 ? Math.Min(qty, Math.Max(0, Num(r["Room"]))) : -Math.Min(-qty, Num(r["Done"]));
                r["Take"] = take;
                qty -= take;
            }
            return qty;
        }

        static decimal Num(object value) { return value is DBNull ? 0 : Convert.ToDecimal(value); }
    }
}
