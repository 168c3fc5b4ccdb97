/*
 * Shows a modal dialog listing express shipment boxes (box type '3') so the user can tick some and
 * confirm with OK. The constructor that takes IDs stores the shipper and consignee IDs, sets
 * captions and today's date range, fills both lookups from those IDs, and then runs the first
 * query. BindDetail builds its filter from the date edits, the lookups and the wave number text,
 * then rebinds the grid. Checkbox edits write 0 or 1 into each row's IsSelect column, and
 * drSelected reads back the rows marked 1 once the dialog closes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using FrmPUB;
using FacPUB;
namespace FrmWMS.MaterialScan
{
    /// <summary>
    /// 快递成品出货入库箱明细
    /// </summary>
    public partial class FrmWms_Bill_ExpressDetail : FrmPUB.FrmExpandBase
    {
        private const string moduleCode = "WMS_PrintExpressSingle";
        string shipperID;
        string consigneeID;
        /// <summary>
        /// Rows come from DataView.ToTable, which builds a new table, so the returned rows are
        /// copies and editing them does not change the grid's data.
        /// </summary>
        public DataRow[] drSelected
        {
            get
            {
                return ((DataView)gvExpressDetail.DataSource).ToTable().Select(" IsSelect=1 ");
            }
        }

        FacBillExpand.FacExpandBase objFac = new FacBillExpand.FacExpandBase(moduleCode, "WMS_PrintExpressSingle", "LgcWMS");
        public FrmWms_Bill_ExpressDetail()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The IDs must be stored before InitLookUpData runs, because it queries by them.
        /// BindDetail must run last, because its filter reads the lookups' WhereValue. The
        /// parameterless constructor skips all of this and leaves the form empty.
        /// </summary>
        public FrmWms_Bill_ExpressDetail(string shipperID,string consigneeID)
        {
            this.shipperID = shipperID;
            this.consigneeID = consigneeID;
            InitializeComponent();
            initCtrlProperties();
            InitLookUpData();
            BindDetail();
        }
        /// <summary>
        /// 初始化控件属性
        /// </summary>
        private void initCtrlProperties()
        {
            this.Text = FrmWMS_GetRes.GetInfo("DetailText");
            this.plu_ShipperID.Text = FrmWMS_GetRes.GetInfo("ShipperName");
            this.plu_ConsigneeID.Text = FrmWMS_GetRes.GetInfo("GTExchangeObject");
            this.lbl_WaveBillNo.Text = FrmWMS_GetRes.GetInfo("WaveBillNo");
            this.BtnQuery.Text = FrmGetRes.GetInfo("BtnQuery");
            BtnSure.Text = FrmGetRes.GetInfo("BtnOK");
            BtnCancle.Text = FrmGetRes.GetInfo("BtnCancel");

            // Both date edits start on the server's current date, so the first BindDetail returns
            // only boxes changed today.
            this.dteTaskDateS.EditValue = SysParam.StaticServerShortDate;
            this.dteTaskDateE.EditValue = SysParam.StaticServerShortDate;

            StockNameColumn.Caption = FrmWMS_GetRes.GetInfo("ShipperName");
            ConsigneeNameColumn.Caption = FrmWMS_GetRes.GetInfo("GTExchangeObject");
            WaveBillNoColumn.Caption = FrmWMS_GetRes.GetInfo("WaveBillNo");
            CubageColumn.Caption = FrmWMS_GetRes.GetInfo("Cubage");
            WeightColumn.Caption = FrmWMS_GetRes.GetInfo("Weight");
            BoxCountColumn.Caption = FrmWMS_GetRes.GetInfo("WMS_MaterialRec6");

            gvExpressDetail.OptionsView.ShowFooter = true;
            // Column 0 shows a custom footer summary formatted with the row count text, and column
            // 1 shows a plain count of rows.
            this.gvExpressDetail.Columns[0].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
            this.gvExpressDetail.Columns[0].SummaryItem.DisplayFormat = FrmGetRes.GetInfo("RowCount");
            this.gvExpressDetail.Columns[1].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            this.gvExpressDetail.Columns[1].SummaryItem.DisplayFormat = "{0:n0}";
            // The checked and unchecked values are the integers 1 and 0, matching the IsSelect
            // column the query returns and the 'IsSelect=1' filter in drSelected.
            chkControl.ValueUnchecked = 0;
            chkControl.ValueChecked = 1;
            chkControl.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(chkControl_EditValueChanging);
        }
        /// <summary>
        /// 初始化下拉框数据
        /// </summary>
        private void InitLookUpData()
        {
            // One batch runs two statements, giving one table for the stock row and one for the
            // consignee row. Both IDs go through SF, so an ID containing a quote has it doubled
            // before it is placed in the text.
            string sqlCmd = string.Format(@"select StockID,StockCode,StockName  from vwWMS_Stock where CompanyID = '{0}' and  StockID = '{1}' ;
                                                                 Select ConsigneeID,ConsigneeType,ConsigneeName From vwWMS_ConsigneeInfo where CompanyID   = '{0}'  and ConsigneeID = '{2}' ;", SF(SysParam.Company), SF(shipperID), SF(consigneeID));
            // The lookup controls take their choices from this DataSet, not from the batch above.
            // Table 0 feeds the shipper lookup and table 2 feeds the consignee lookup. The batch
            // result is only used to fill in the current values.
            DataSet dsPlu = objFac.ExecEspecialOperate2("GetLookupData", new string[] { SysParam.Company});
            DataSet dataSet = Wordbook.ExecutQueryForDS(sqlCmd);
            // The lookups are filled only when the batch returns exactly two tables. If a table
            // has no rows, that lookup stays unset and its WhereValue adds no filter.
            if (dataSet.Tables.Count ==2)
            {
                 if (dataSet.Tables[0] != null && dataSet.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = dataSet.Tables[0].Select("StockID = '" + SF(shipperID) + "'")[0];
                    //发货仓库
                    plu_ShipperID.Caption = "";
                    plu_ShipperID.SplitSymbol = ";";
                    plu_ShipperID.ColumnWidthList = "100;100";
                    plu_ShipperID.ShowFieldList = "StockCode;StockName";
                    plu_ShipperID.ShowTitleList = Wordbook.GetSingleTitle("Stock", "StockCode;StockName");
                    plu_ShipperID.IDField = "StockID";
                    plu_ShipperID.CodeField = "StockCode";
                    plu_ShipperID.NameField = "StockName";
                    // The shipper lookup allows several stocks to be chosen, while the consignee
                    // lookup below allows one.
                    plu_ShipperID.MoreSelect = true;
                    plu_ShipperID.ControlSelectType = "0";
                    plu_ShipperID.DataSource = dsPlu.Tables[0];
                    plu_ShipperID.Active();
                    plu_ShipperID.IDValue = dr["StockID"].ToString();
                    plu_ShipperID.CodeTextEdit.Text = dr["StockCode"].ToString();
                    plu_ShipperID.NameTextEdit.Text = dr["StockName"].ToString();
                }
                if (dataSet.Tables[1] != null && dataSet.Tables[1].Rows.Count > 0)
                {
                    DataRow dr = dataSet.Tables[1].Select("ConsigneeID = '" + SF(consigneeID) + "'")[0];
                    //往来单位
                    plu_ConsigneeID.Caption = "";
                    plu_ConsigneeID.SplitSymbol = ";";
                    plu_ConsigneeID.ColumnWidthList = "100;100";
                    plu_ConsigneeID.ShowFieldList = "ConsigneeName";
                    plu_ConsigneeID.ShowTitleList = FrmWMS_GetRes.GetInfo("GTExchangeObject");
                    plu_ConsigneeID.IDField = "ConsigneeID";
                    plu_ConsigneeID.CodeField = "ConsigneeType";
                    plu_ConsigneeID.NameField = "ConsigneeName";
                    plu_ConsigneeID.MoreSelect = false;
                    plu_ConsigneeID.ControlSelectType = "0";
                    plu_ConsigneeID.DataSource = dsPlu.Tables[2];
                    plu_ConsigneeID.Active();
                    plu_ConsigneeID.IDValue = dr["ConsigneeID"].ToString();
                    plu_ConsigneeID.CodeTextEdit.Text = dr["ConsigneeType"].ToString();
                    plu_ConsigneeID.NameTextEdit.Text = dr["ConsigneeName"].ToString();
                }
            }
        }
        /// <summary>
        /// 绑定明细
        /// </summary>
        private void BindDetail()
        {
            string sqlWhere = string.Empty;
            //复核日期
            if (!string.IsNullOrEmpty(dteTaskDateS.Text.Trim()))
            {
                // The end bound is strict and falls one day past the end date. With start and end
                // on the same day, the filter covers midnight of that day up to midnight of the
                // next, so the whole end day is included.
                sqlWhere += string.Format(" and   b.ModifyDTM>=convert(date,'{0}') ", dteTaskDateS.DateTime.ToString("yyyy-MM-dd"));
            }
            if (!string.IsNullOrEmpty(dteTaskDateE.Text.Trim()))
            {
                sqlWhere += string.Format(" and   b.ModifyDTM<dateadd(day,1,convert(date,'{0}')) ", dteTaskDateE.DateTime.ToString("yyyy-MM-dd"));
            }
            //发货仓库
            if (!string.IsNullOrEmpty(plu_ShipperID.WhereValue))
            {
                // WhereValue from the lookup is placed into the IN list as it stands, without
                // going through SF.
                sqlWhere += string.Format(" and b.StockID in ({0}) ", plu_ShipperID.WhereValue);
            }
            //往来单位
            if (!string.IsNullOrEmpty(plu_ConsigneeID.WhereValue))
            {
                sqlWhere += string.Format(" and a.VendCustID in ({0}) ", plu_ConsigneeID.WhereValue);
            }
            //波次号
            if (!string.IsNullOrEmpty(txt_WaveBillNo.Text))
            {
                sqlWhere += string.Format(" and  a.WaveBillNo in ('{0}') ", SF(txt_WaveBillNo.Text.Trim()));
            }
            // 'where 1=1' lets every optional filter start with 'and'. IsSelect is fixed at 0, so
            // each query clears earlier ticks. Cubage is fixed at 0 and BoxCount at 1 per box.
            string sql = string.Format(@"
                                                                               select DISTINCT  0 as IsSelect,a.BoxID as BoxCode,a.WaveBillNo,b.StockID,bs.StockName,vci.ConsigneeName,a.VendCustID as ConsigneeID, b.BoxWeight Weight, 0 Cubage, 1 BoxCount  from  Wms_MaterialBoxDetail a
   inner join Wms_MaterialBoxMaster b
   on a.CompanyID = b.CompanyID and a.BoxID = b.BoxID
   left join  vwWMS_ConsigneeInfo vci on vci.CompanyID = '0000000' or vci.CompanyID = '{0}' 
   and  a.VendCustID =vci.ConsigneeID
   left join Bas_Stock  bs on bs.CompanyID ='{0}' and b.StockID =bs.StockID   where 1=1 and BoxType = '3'  {1}", SysParam.Company,sqlWhere);
            DataTable dt = FacPUB.Wordbook.ExecutQuery(sql);
            this.gridExpressDetail.DataSource = dt;
        }
        protected void chkControl_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // The grid view's DataSource is read as a DataView. The focused data-source row index
            // is then used to pick the row inside that view.
            DataView Dv = (DataView)gvExpressDetail.DataSource;
            if (Dv == null || !(Dv.Count > 0))
            {
                return;
            }
            // A null or empty new value is ignored. Otherwise it is written straight into
            // IsSelect, and UpdateCurrentRow commits it so drSelected sees the change.
            if (e != null && e.NewValue != null && !string.IsNullOrEmpty(e.NewValue.ToString()))
            {
                int CurrentRowIndex = gvExpressDetail.GetFocusedDataSourceRowIndex();
                DataRowView dataRowView = Dv[CurrentRowIndex];
                dataRowView["IsSelect"] = e.NewValue;
                gvExpressDetail.UpdateCurrentRow();
            }
        }
        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void BtnQuery_Click(object sender, EventArgs e)
        {
            BindDetail();
        }
        /// <summary>
        /// Setting DialogResult closes a dialog opened with ShowDialog. The caller is then expected
        /// to read drSelected.
        /// </summary>
        protected void BtnSure_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }
        protected void BtnCancle_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL or DataTable filter
        /// literal. For example, O'Neil becomes O''Neil. Null gives an empty string, so callers
        /// never get null back.
        /// </summary>
        public static string SF(string str)
        {
            if (null != str)
            {
                string result = str.Replace("'", "''");
                return result;
            }
            else
            {
                return "";
            }
        }
    }
}
