/*
 * A dialog that lists material and size pairs whose bill quantity is larger than the stock
 * available, with buttons to print the grid or export it to Excel. The constructors decide where
 * the rows come from. Two of them show a DataSet the caller has already computed. The regular
 * check merges the bill rows into dtDif, reads warehouse stock through GetDBData, and keeps only
 * the shortages through GetDifData. The scan check turns the bill rows into a T-SQL batch
 * (CreateSizeSaveSql, then CheckStockDiffQty) whose result rows go straight into dtMaterial. Every
 * constructor calls InitializeComponent and then InitLanguage before anything else, because the
 * later steps overwrite the title and captions those two calls set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraLayout;

using FrmPUB;
using FacPUB;
using LanguageResource;
using System.Collections;
using DevExpress.XtraGrid.Views.Base;

namespace FrmWMS.MaterialScan
{
    /// <summary>
    /// Every constructor binds grdMaterial to the rows it wants shown. The title label, the form
    /// caption and the grid columns all come from FrmWMS_GetRes resource keys, so their text is
    /// localized.
    /// </summary>
    public class FrmWMS_MaterialDiffCheck : FrmPUB.FrmExpandBase
    {
        /// <summary>
        /// Set only by the regular stock check. GetDBData reads Param[0], trimmed, as the warehouse
        /// ID, so the array must have at least one element when the bill type is INV_BSCK.
        /// </summary>
        private string[] Param;
        /// <summary>
        /// Read only inside the constructors, and TipsTitle can be set only after construction.
        /// </summary>
        private string FTipsTitle = "";
        /// <summary>
        /// Set by the regular and scan constructors. GetDBData compares it with "INV_BSCK" ignoring
        /// case, and CheckStockDiffQty formats it into the regular-stock SQL as the bill type it
        /// compares with 'Inv_MovOut'.
        /// </summary>
        private string BillTypeID = "";
        /// <summary>
        /// Starts false. It becomes true only in the regular check, when GetDifData leaves rows, or
        /// in the scan check, when the database returns shortage rows.
        /// </summary>
        private bool FCheckResult = false;
        /// <summary>
        /// Merge table for the regular check. InitDataTable(string) gives it columns and a
        /// MaterialID + SizeID primary key only for the INV_BSCK bill type.
        /// </summary>
        private DataTable dtDif = new DataTable();
        
        private DevExpress.XtraEditors.XtraScrollableControl pnlTitle;
        private DevExpress.XtraEditors.XtraScrollableControl pnlBottom;
        private DevExpress.XtraEditors.SimpleButton BtnConfirm;
        private DevExpress.XtraEditors.LabelControl lblTitle;
        private DevExpress.XtraGrid.GridControl grdMaterial;
        private DevExpress.XtraGrid.Views.Grid.GridView gvMaterial;
        private DevExpress.XtraGrid.Columns.GridColumn MaterialCode;
        private DevExpress.XtraGrid.Columns.GridColumn SizeName;
        private DevExpress.XtraGrid.Columns.GridColumn BillQty;
        private DevExpress.XtraGrid.Columns.GridColumn StockQty;
        private DevExpress.XtraGrid.Columns.GridColumn DifQty;
        public ImageList imageList1;
        private SaveFileDialog saveFileDialog1;
        private SimpleButton btnExport;
        private SimpleButton btnPrint;
        private GridColumn StorerCode;

        /// <summary>
        /// Builds the dialog with the designer columns and default captions but loads no data, so
        /// the grid stays empty until a caller binds rows.
        /// </summary>
        protected FrmWMS_MaterialDiffCheck()
        {
            InitializeComponent();
            InitLanguage();
        }

        /// <summary>
        /// 是否检查通过
        /// </summary>
        public bool CheckResult
        {
            // True means shortage rows were found, not that the check passed. The two DataSet
            // constructors never change it, so it stays false for them.
            get { return FCheckResult; }
        }

        /// <summary>
        /// 提示说明标题
        /// </summary>
        public string TipsTitle
        {
            set { FTipsTitle = value; }
            get { return FTipsTitle; }
        }

        /// <summary>
        /// In the DataSet constructors this holds the caller's data set. In the regular check it
        /// holds dtSize as Tables[0], which both GetSizeData and GetDBData read.
        /// </summary>
        private DataSet FDif = new DataSet();

        public DevExpress.XtraGrid.GridControl GridMaterial
        {
            set { grdMaterial = value; }
            get { return grdMaterial; }
        }

        private IList<string> FGridColumnsCaption = new List<string>();
        /// <summary>
        /// Setting a non-empty list replaces every grid column with one read-only column per
        /// caption, named grdCol_0, grdCol_1 and so on in list order.
        /// </summary>
        public IList<string> GridColumnsCaption
        {
            set 
            {
                FGridColumnsCaption = value;
                // An empty list is stored but leaves the existing columns as they are.
                if (FGridColumnsCaption.Count > 0)
                {
                    gvMaterial.Columns.Clear();
                    for (int i = 0; i < FGridColumnsCaption.Count; i++)
                    {
                        string colCaption = FGridColumnsCaption[i];
                        GridColumn gridCol = new GridColumn();
                        gridCol.Caption = colCaption;
                        gridCol.Name = "grdCol_" + i.ToString();
                        gridCol.Visible = true;
                        gridCol.VisibleIndex = i;
                        // The caption doubles as the field name, so a column shows data only when
                        // its caption matches a data column name exactly; the caption "BillQty"
                        // binds to the BillQty column.
                        gridCol.FieldName = colCaption;
                        gridCol.OptionsColumn.AllowEdit = false;
                        this.gvMaterial.Columns.Add(gridCol);
                    }
                }
            }
        }

        /// <summary>
        /// 检查不通过
        /// </summary>
        /// <param name="dsDif"></param>
        public FrmWMS_MaterialDiffCheck(DataSet dsDif)
        {
            // Shows a result set computed elsewhere without querying the database. InitLanguage
            // supplies the default title, and the DifType test below may replace it.
            InitializeComponent();
            InitLanguage();
            if (TipsTitle.Trim() != string.Empty)
                lblTitle.Text = TipsTitle;

            // Keeps a reference to the caller's DataSet; the grid below is bound to that DataSet's
            // own first table, not to a copy.
            FDif = dsDif;
            if (dsDif.Tables.Count > 0)
            {
                //判断是否是期货检查结果
                if (dsDif.Tables[0].Columns.Contains("DifType"))
                {
                    if (dsDif.Tables[0].Rows.Count > 0 )
                    {
                        // Only the first row is inspected. A DifType of "2" is what the futures
                        // part of CheckStockDiffQty's SQL writes, and it switches the label to the
                        // futures-stock title.
                        if (dsDif.Tables[0].Rows[0]["DifType"].ToString().Trim() == "2")
                        {
                            this.lblTitle.Text = FrmWMS_GetRes.GetInfo("FuturesStockDiffTitle");
                        }
                    }
                }
            }

            // Sorts by MaterialID and then SizeCode, so these two columns must exist in the first
            // table; the sort is set on the table's DefaultView.
            DataView dv = dsDif.Tables[0].DefaultView;
            dv.Sort = " MaterialID, SizeCode ";
            grdMaterial.DataSource = dsDif.Tables[0];
        }
        /// <summary>
        /// 货号不通过
        /// </summary>
        /// <param name="dsDif"></param>
        /// <param name="billTypeID"></param>
        public FrmWMS_MaterialDiffCheck(DataSet dsDif, string billTypeID)
        {
            // Shows a result set computed elsewhere. Its layout depends on the Flag column, and it
            // falls back to an error title if building the layout throws.
            InitializeComponent();
            InitLanguage();
            FDif = dsDif;
            // The caption key is built from the bill type, so billTypeID "Inv_MovOut" reads the
            // key "MaterialDiffCheckCaption_Inv_MovOut".
            this.Text = FrmWMS_GetRes.GetInfo("MaterialDiffCheckCaption_" + billTypeID);

            string headDiffcode;
            string colValue;
            DataView dv = dsDif.Tables[0].DefaultView;
            dv.Sort = " MaterialID, SizeCode ";
            grdMaterial.DataSource = dsDif.Tables[0];
            try
            {   //期货出库：库存明细记录不存在时生成的差异报告
                // When the table has a Flag column but no rows, Rows[0] throws and control goes to
                // the catch block below. Any Flag value other than "2" takes the else branch.
                if (dsDif.Tables[0].Columns.Contains("Flag") && dsDif.Tables[0].Rows[0]["Flag"].ToString() =="2")
                {
                    // With Flag "2" this becomes "Inv_OutDifCheck_2". That string serves as the
                    // title key and as the prefix of every column caption key.
                    headDiffcode = "Inv_OutDifCheck_" + dsDif.Tables[0].Rows[0]["Flag"].ToString().Trim();
                    lblTitle.Text = FrmWMS_GetRes.GetInfo(headDiffcode);

                    gvMaterial.Columns.Clear();
                    string colCaption;
                    for (int i = 0; i < dsDif.Tables[0].Columns.Count; i++)
                    {
                        colValue = dsDif.Tables[0].Columns[i].ColumnName.Trim();
                        // The Flag, SizeID and DifType columns are left out of the grid; the test
                        // ignores case and surrounding spaces.
                        if ("FLAG" == colValue.ToUpper() || "SIZEID" == colValue.ToUpper() || "DIFTYPE" == colValue.ToUpper())
                        {
                            continue;
                        }
                        GridColumn gridCol = new GridColumn();
                        // Each caption key joins the prefix and the column name, so a MaterialCode
                        // column reads the key "Inv_OutDifCheck_2_MaterialCode".
                        gridCol.Caption = FrmWMS_GetRes.GetInfo(headDiffcode + "_" + colValue);
                        gridCol.Name = "grdCol_" + colValue;
                        gridCol.Visible = true;
                        // The index is the column's position in the table, counting skipped
                        // columns. This leaves gaps, but the shown columns keep the table's order.
                        gridCol.VisibleIndex = i;
                        gridCol.FieldName = colValue;
                        gridCol.OptionsColumn.AllowEdit = false;
                        this.gvMaterial.Columns.Add(gridCol);
                    }
                    // With QtyDecimal set to 2 this gives "{0:n2}", which shows 1234.5 as
                    // "1,234.50" under an en-US culture.
                    colCaption = "{0:n" + FacPUB.SysParam.QtyDecimal.ToString().Trim() + "}";
                    // Only columns present in the source table were created above, so each
                    // quantity column is checked for null before it is formatted.
                    if (this.gvMaterial.Columns["StockQty"] != null)
                    {
                        this.gvMaterial.Columns["StockQty"].DisplayFormat.FormatType = FormatType.Numeric;
                        this.gvMaterial.Columns["StockQty"].DisplayFormat.FormatString = colCaption;
                    }
                    if (this.gvMaterial.Columns["BillQty"] != null)
                    {
                        this.gvMaterial.Columns["BillQty"].DisplayFormat.FormatType = FormatType.Numeric;
                        this.gvMaterial.Columns["BillQty"].DisplayFormat.FormatString = colCaption;
                    }
                    if (this.gvMaterial.Columns["DifQty"] != null)
                    {
                        this.gvMaterial.Columns["DifQty"].DisplayFormat.FormatType = FormatType.Numeric;
                        this.gvMaterial.Columns["DifQty"].DisplayFormat.FormatString = colCaption;
                    }
                }
                else
                {
                    // Puts back the default title and the designer column captions. It also sets
                    // this.Text again, so the caption read from MaterialDiffCheckCaption_ above is
                    // replaced by StockDiffText in this branch.
                    InitLanguage();
                }
            }
            catch
            {
                // DataSet.Clear empties the rows of every table in the caller's DataSet, so the
                // caller sees its data removed after a failure.
                dsDif.Clear();
                gvMaterial.Columns.Clear();
                this.lblTitle.Text = FrmWMS_GetRes.GetInfo("MaterialDiffCheckError_" + billTypeID);
            }
        }

        /// <summary>
        /// 正式库存检查
        /// </summary>
        /// <param name="dtSize">要检查的货号尺码信息</param>
        /// <param name="billTypeID">单据类型</param>
        /// <param name="paramters">检查参数，第一个为仓库</param>
        public FrmWMS_MaterialDiffCheck(DataTable dtSize, string billTypeID, string[] paramters)
        {
            // The regular stock check: merges the bill rows per material and size, adds the
            // warehouse stock, and keeps only the pairs whose bill quantity is larger than that
            // stock.
            InitializeComponent();
            InitLanguage();
            if (TipsTitle.Trim() != string.Empty)
                lblTitle.Text = TipsTitle;

            // Clear removes rows, not tables. Tables.Add throws if dtSize already belongs to
            // another DataSet, so callers must pass a table that is not in one.
            FDif.Clear();
            FDif.Tables.Add(dtSize);
            BillTypeID = billTypeID;
            Param = paramters;
            // This has to run before GetSizeData, which looks rows up through dtDif's primary key.
            // Only the INV_BSCK bill type gets that key.
            InitDataTable(billTypeID);
            GetSizeData(billTypeID);
            // Each pair takes its stock in the warehouse, then is compared as GetDifData does for the
            // scan data: pairs with enough stock drop out and CheckResult is true when shortages remain.
            DataTable dtStock = GetDBData();
            if (dtStock != null)
            {
                foreach (DataRow dr in dtStock.Rows)
                {
                    // Looks the stock row up by its MaterialID and SizeID; stock pairs that are
                    // not on the bill are skipped.
                    DataRow drFound = dtDif.Rows.Find(new string[] { dr["MaterialID"].ToString(), dr["SizeID"].ToString() });
                    if (drFound != null)
                    {
                        // A fractional ActualQty sum is rounded to the nearest integer, ties to
                        // even, so 2.5 becomes 2 and 3.5 becomes 4.
                        drFound["StockQty"] = Convert.ToInt32(dr["ActualQty"]);
                    }
                }
            }
            // Makes dtMaterial point at dtDif because GetDifData works only on dtMaterial. As a
            // result, Dispose also clears dtDif.
            dtMaterial = dtDif;
            GetDifData();

            DataView dv = dtDif.DefaultView;
            dv.Sort = " MaterialID, SizeCode ";
            // The grid gets a DataView here, which is why the export handler checks the source
            // type before copying it.
            grdMaterial.DataSource = dv;
        }

        /// <summary>
        /// 扫描库存检查
        /// </summary>
        /// <param name="dtSize">检查的记录集</param>
        /// <param name="stockID">检查的仓库</param>
        /// <param name="materialID">货号的集合</param>
        /// <param name="billType">单据类型</param>
        /// <param name="isFutures">期货标志</param>
        /// <param name="inStockID">转出期货要检查转入仓库</param>
        public FrmWMS_MaterialDiffCheck(DataTable dtSize, string stockID, string[] materialID, string billType, int isFutures = 0, string inStockID = "")
        {
            // The scan stock check. The database does the whole comparison, so GetDifData is not
            // called, and dtMaterial receives only the shortage rows the SQL returns.
            InitializeComponent();
            InitLanguage();
            // Must come before CheckStockDiffQty, which adds its result rows to dtMaterial; this
            // call also binds the grid to dtMaterial's view.
            InitDataTable();
            // Must be set before CheckStockDiffQty runs, because the regular-stock SQL there reads
            // BillTypeID.
            BillTypeID = billType;
            string dataSql = CreateSizeSaveSql(dtSize, billType);
            bool result = CheckStockDiffQty(dataSql, stockID, isFutures, inStockID);
            // CheckStockDiffQty returns true when nothing is short, so the value is inverted to
            // keep CheckResult true only when shortages exist.
            FCheckResult = !result;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted T-SQL literal: O'Neil
        /// becomes O''Neil. A null value gives an empty string.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        private string CreateSizeSaveSql(DataTable dtSize, string billTypeID)
        {
            string sql = " Insert Into @TmpData(MaterialID, SizeID, Qty) Values('{0}', '{1}', {2}) ";
            string tmpSql = string.Empty;
            StringBuilder dataSql = new StringBuilder();
            dataSql.Append(" Declare @TmpData Table(MaterialID Varchar(40), SizeID Varchar(20), Qty Decimal(24,6)) ");
            string qtyS = "Qty";
            // Movement-out and movement-transfer bills keep their quantity in OutQty; every other
            // bill type uses Qty.
            if (billTypeID.ToLower() == "inv_movout" || billTypeID.ToLower() == "inv_movtrans")
            {
                qtyS = "OutQty";
            }
            // Going through DefaultView follows its row filter and skips deleted rows, which a
            // DataView leaves out by default.
            foreach (DataRowView dr in dtSize.DefaultView)
            {
                // The quantity is not quoted, so a row ("M1", "S1", 3) becomes Values('M1', 'S1',
                // 3). Two bill rows for the same pair produce two inserts, which the SQL later
                // adds up.
                tmpSql = string.Format(sql, SqlText(dr["MaterialID"]), SqlText(dr["SizeID"]), dr[qtyS]);
                dataSql.Append(tmpSql);
            }
            return dataSql.ToString();
        }

        //提交数据库检查库存
        private bool CheckStockDiffQty(string dataSql, string stockID, int isFutures, string inStockID)
        {
            // Returns true when the combined batch gives back no rows. Otherwise it copies the
            // shortage rows into dtMaterial and returns false. The first part compares actual
            // warehouse stock with the bill; the futures or regular-stock part is appended after
            // it.
            string sql = @" Declare @CompanyID Varchar(20) Select @CompanyID = '{0}'
                                Declare @CanUseStockInv Table (MaterialID Varchar(20), SizeID Varchar(20), CanUseQty Decimal(24,6))
                                Declare @MaterialSizeList Table(MaterialID Varchar(40), SizeID Varchar(20))
                                Insert Into @MaterialSizeList(MaterialID, SizeID) Select Distinct MaterialID, SizeID From @TmpData
                                Insert Into @CanUseStockInv(MaterialID, SizeID, CanUseQty)                                
                                Select MaterialID, SizeID, Sum(Qty) As Qty 
                                From 
                                (
	                                --实际库存
	                                Select b.CompanyID, b.MaterialID, b.SizeID, Isnull(b.ActualQty,0) As Qty
	                                From SD_Inv_MaterialDetailSize As B
	                                Inner Join @MaterialSizeList As D On b.MaterialID = d.MaterialID And b.SizeID = d.SizeID
	                                Where B.CompanyID = @CompanyID And B.StockID = '{1}'
                                ) T
                                Group By T.MaterialID, T.SizeID

                                --返回的数据集
                                Declare @RetTable Table(DifType Int, MaterialID Varchar(20),MaterialCode Varchar(30), SizeID Varchar(20), SizeCode Varchar(20), 
						                                SizeName Varchar(20), BillQty Numeric(24,6),StockQty Numeric(24, 6),DifQty Numeric(24, 6))
                                Insert Into @RetTable(DifType, MaterialID, MaterialCode, SizeID, SizeCode, SizeName, BillQty,StockQty,DifQty)							
                                Select 0 As DifType, c.MaterialID, c.MaterialCode, a.SizeID, d.SizeCode,d.SizeName,a.BillQty,IsNull(b.CanUseQty, 0) As StockQty
                                ,a.BillQty - IsNull(b.CanUseQty, 0) As DifQty
                                From 
                                (
	                                Select MaterialID, SizeID,Sum(IsNull(Qty, 0)) As BillQty 
	                                From @TmpData
	                                Group By MaterialID,SizeID
                                ) a 
                                Left Join @CanUseStockInv b On a.MaterialID = b.MaterialID And a.SizeID = b.SizeID
                                Left Join SD_Mat_Material c On a.MaterialID = c.MaterialID
                                Left Join SD_Mat_Size d On a.SizeID = d.SizeID 
                                Where IsNull(b.CanUseQty, 0) - a.BillQty < 0

                                If @@RowCount > 0
                                Begin
	                                Select DifType, MaterialID, MaterialCode, SizeID,SizeCode, SizeName, BillQty,StockQty,DifQty From @RetTable
	                                Return 
                                End ";
            // {0} is the company and {1} the warehouse. @CanUseStockInv sums ActualQty per pair,
            // and @RetTable keeps the pairs where that sum is below the bill quantity, with
            // DifType 0. Bill 5 against stock 3 gives DifQty 2; a pair with no stock row counts as
            // stock 0. If any rows were inserted, the batch selects them and Return stops it, so
            // the futures part never runs.
            sql = string.Format(sql, SqlText(FacPUB.SysParam.Company), SqlText(stockID));

            //期货库存检查的SQL
            string futuresSql = string.Empty;
            string inFutureSql = string.Empty;
            // Runs only when the actual-stock part found no shortage and parameter F0001 is '1'.
            // It then continues only if parameter F0046 is '1' or the warehouse ({0}) has QXFlag
            // 1, and compares the bill with FuturesStockQty alone.
            if (isFutures == 1)   //检查超货库存
            {
                // Because the Where clause tests b.CompanyID, pairs without an SD_Inv_OrderQtySize
                // row fall out of the left join and are never reported. The final select fills in
                // MaterialCode, SizeCode and SizeName.
                futuresSql = @" Declare @AllowFutures char(1) Set @AllowFutures = '0'
                            Select @AllowFutures = IsNull(SysParaValue, '0') From Sys_ParameterDetail Where CompanyID = @CompanyID And SysParaCode = 'F0001'
                            If @AllowFutures = '1' 
                            Begin
		                        If Not (Exists(Select Top 1 1 From Sys_ParameterDetail Where CompanyID = @CompanyID And SysParaCode = 'F0046' And IsNull(SysParaValue, '0') = '1')
			                        Or Exists(Select Top 1 1 From Bas_Stock Where CompanyID = @CompanyID And StockID = '{0}' And Isnull(QXFlag, 0) = 1))
		                        Begin
			                        Return
		                        End
	                            Insert Into @RetTable(DifType, MaterialID,SizeID,BillQty,StockQty,DifQty)
	                            Select 2 As DifType, a.MaterialID, b.SizeID, a.BillQty,IsNull(FuturesStockQty,0) As StockQty
	                            , a.BillQty - IsNull(FuturesStockQty,0) As DifQty
	                            From 
	                            (
		                            Select MaterialID, SizeID,Sum(IsNull(Qty, 0)) As BillQty 
		                            From @TmpData
		                            Group By MaterialID,SizeID
	                            ) As a 
	                            Left Join SD_Inv_OrderQtySize As b On b.CompanyID = @CompanyID And a.MaterialID = b.MaterialID And a.SizeID = b.SizeID 
	                            Where b.CompanyID = @CompanyID And IsNull(FuturesStockQty,0) - a.BillQty < 0

	                            Select a.DifType, a.MaterialID, b.MaterialCode, a.SizeID, c.SizeCode,c.SizeName,a.BillQty,a.StockQty,a.DifQty 
	                            From @RetTable a
	                            Left Join SD_Mat_Material b On a.MaterialID = b.MaterialID
	                            Left Join SD_Mat_Size c On a.SizeID = c.SizeID
                            End ";
            }
            else if (isFutures == 2)  //检查正+超可用库存
            {
                // Same gates as mode 1, but the available quantity is FuturesStockQty plus
                // StockQty. Bill 10 against futures 4 plus stock 3 gives DifQty 3.
                futuresSql = @" Declare @AllowFutures char(1) Set @AllowFutures = '0'
                            Select @AllowFutures = IsNull(SysParaValue, '0') From Sys_ParameterDetail Where CompanyID = @CompanyID And SysParaCode = 'F0001'
                            If @AllowFutures = '1' 
                            Begin
		                        If Not (Exists(Select Top 1 1 From Sys_ParameterDetail Where CompanyID = @CompanyID And SysParaCode = 'F0046' And IsNull(SysParaValue, '0') = '1')
			                        Or Exists(Select Top 1 1 From Bas_Stock Where CompanyID = @CompanyID And StockID = '{0}' And Isnull(QXFlag, 0) = 1))
		                        Begin
			                        Return
		                        End
	                            Insert Into @RetTable(DifType, MaterialID,SizeID,BillQty,StockQty,DifQty)
	                            Select 2 As DifType, a.MaterialID, b.SizeID, a.BillQty, IsNull(FuturesStockQty,0) + IsNull(StockQty,0) As StockQty
	                            , a.BillQty - IsNull(FuturesStockQty,0) - IsNull(StockQty,0) As DifQty
	                            From 
	                            (
		                            Select MaterialID, SizeID,Sum(IsNull(Qty, 0)) As BillQty 
		                            From @TmpData
		                            Group By MaterialID,SizeID
	                            ) As a 
	                            Left Join SD_Inv_OrderQtySize As b On b.CompanyID = @CompanyID And a.MaterialID = b.MaterialID And a.SizeID = b.SizeID 
	                            Where b.CompanyID = @CompanyID And IsNull(FuturesStockQty,0) + IsNull(StockQty,0) - a.BillQty < 0

	                            Select a.DifType, a.MaterialID, b.MaterialCode, a.SizeID, c.SizeCode,c.SizeName,a.BillQty,a.StockQty,a.DifQty 
	                            From @RetTable a
	                            Left Join SD_Mat_Material b On a.MaterialID = b.MaterialID
	                            Left Join SD_Mat_Size c On a.SizeID = c.SizeID
                            End ";
            }
            else   //检查正规库存
            {
                // Gated by F0001 like the others. For Inv_MovOut it goes on only if F0046 is '1',
                // or the outgoing warehouse ({1}) has QXFlag 1 and the incoming warehouse ({2})
                // has QXFlag 0; other bill types use the single-warehouse test on {3}. It compares
                // the bill with SD_Inv_OrderQtySize.StockQty.
                inFutureSql = @" Declare @AllowFutures char(1) Set @AllowFutures = '0'
                            Select @AllowFutures = IsNull(SysParaValue, '0') From Sys_ParameterDetail Where CompanyID = @CompanyID And SysParaCode = 'F0001'
                            If @AllowFutures = '1' 
                            Begin
	                            If '{0}' = 'Inv_MovOut' And Not (Exists(Select Top 1 1 From Sys_ParameterDetail Where CompanyID = @CompanyID And SysParaCode = 'F0046' And IsNull(SysParaValue, '0') = '1')
		                            Or (Exists(Select Top 1 1 From Bas_Stock Where CompanyID = @CompanyID And StockID = '{1}' And Isnull(QXFlag, 0) = 1)
		                            And Exists(Select Top 1 1 From Bas_Stock Where CompanyID = @CompanyID And StockID = '{2}' And Isnull(QXFlag, 0) = 0)))
	                            Begin
		                            Return
	                            End
	                            Else
	                            Begin
		                            If Not (Exists(Select Top 1 1 From Sys_ParameterDetail Where CompanyID = @CompanyID And SysParaCode = 'F0046' And IsNull(SysParaValue, '0') = '1')
			                            Or Exists(Select Top 1 1 From Bas_Stock Where CompanyID = @CompanyID And StockID = '{3}' And Isnull(QXFlag, 0) = 1))
		                            Begin
			                            Return
		                            End
	                            End
	                            Insert Into @RetTable(DifType, MaterialID,SizeID,BillQty,StockQty,DifQty)
	                            Select 2 As DifType, a.MaterialID, b.SizeID, a.BillQty,IsNull(StockQty,0) As StockQty
	                            , a.BillQty - IsNull(StockQty,0) As DifQty
	                            From 
	                            (
		                            Select MaterialID, SizeID,Sum(IsNull(Qty, 0)) As BillQty 
		                            From @TmpData
		                            Group By MaterialID,SizeID
	                            ) As a 
	                            Left Join SD_Inv_OrderQtySize As b On b.CompanyID = @CompanyID And a.MaterialID = b.MaterialID And a.SizeID = b.SizeID 
	                            Where b.CompanyID = @CompanyID And IsNull(StockQty,0) - a.BillQty < 0

	                            Select a.DifType, a.MaterialID, b.MaterialCode, a.SizeID, c.SizeCode,c.SizeName,a.BillQty,a.StockQty,a.DifQty 
	                            From @RetTable a
	                            Left Join SD_Mat_Material b On a.MaterialID = b.MaterialID
	                            Left Join SD_Mat_Size c On a.SizeID = c.SizeID
                            End ";
            }
            // Every fragment must go in one batch, since @TmpData, @CompanyID and @RetTable are
            // declared in earlier fragments. An empty futures or regular fragment formats to an
            // empty string, so only one of the two adds SQL.
            DataTable dt = FacPUB.Wordbook.ExecutQuery(dataSql + sql + string.Format(futuresSql, SqlText(stockID))
                + string.Format(inFutureSql, SqlText(BillTypeID), SqlText(stockID), SqlText(inStockID), SqlText(stockID)));
            // A null or empty result means no shortage was found at any level.
            if (dt != null && dt.Rows.Count > 0)
            {
                // The actual-stock part returns before the futures part runs, so every returned
                // row has the same DifType. Checking the first row is enough to pick the futures
                // title.
                if (dt.Rows[0]["DifType"].ToString() == "2")
                {
                    this.lblTitle.Text = FrmWMS_GetRes.GetInfo("FuturesStockDiffTitle");
                }
                DataRow row = null;
                foreach (DataRow drTmp in dt.Rows)
                {
                    // Only the named columns are copied; DifType is used for the title and is not
                    // stored in dtMaterial.
                    row = dtMaterial.NewRow();
                    row["MaterialID"] = drTmp["MaterialID"];
                    row["MaterialCode"] = drTmp["MaterialCode"];
                    row["SizeID"] = drTmp["SizeID"];
                    row["SizeCode"] = drTmp["SizeCode"];
                    row["SizeName"] = drTmp["SizeName"];
                    row["BillQty"] = drTmp["BillQty"];
                    row["StockQty"] = drTmp["StockQty"];
                    row["DifQty"] = drTmp["DifQty"];
                    dtMaterial.Rows.Add(row);
                }
                // Marks the added rows as Unchanged, so they count as loaded data rather than
                // pending changes.
                dtMaterial.AcceptChanges();
                dt.Dispose();
                dt = null;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sets the default title, the form caption, the column captions and the button texts from
        /// resources. Constructors that need another title change it after this call.
        /// </summary>
        private void InitLanguage()
        {
            this.lblTitle.Text = FrmWMS_GetRes.GetInfo("StockDiffTitle");
            this.Text = FrmWMS_GetRes.GetInfo("StockDiffText");
            StorerCode.Caption = FrmWMS_GetRes.GetInfo("StorerCode");
            MaterialCode.Caption = FrmWMS_GetRes.GetInfo("MaterialCode");
            SizeName.Caption = FrmWMS_GetRes.GetInfo("GTSizeName");
            StockQty.Caption = FrmWMS_GetRes.GetInfo("StockQty");
            BillQty.Caption = FrmWMS_GetRes.GetInfo("BillQty");
            DifQty.Caption = FrmWMS_GetRes.GetInfo("DifQty");
            // With QtyDecimal 0 the format is "{0:n0}", so 1500 shows as "1,500" under an en-US
            // culture.
            string QtyStr = "{0:n" + FacPUB.SysParam.QtyDecimal.ToString().Trim() + "}";
            StockQty.DisplayFormat.FormatType = FormatType.Numeric;
            StockQty.DisplayFormat.FormatString = QtyStr;
            BillQty.DisplayFormat.FormatType = FormatType.Numeric;
            BillQty.DisplayFormat.FormatString = QtyStr;
            DifQty.DisplayFormat.FormatType = FormatType.Numeric;
            DifQty.DisplayFormat.FormatString = QtyStr;
            btnPrint.Text = FrmWMS_GetRes.GetInfo("btnPrint");
            btnExport.Text = FrmWMS_GetRes.GetInfo("btnExport");
            // The "&Y" suffix makes Alt+Y a keyboard shortcut for the confirm button.
            BtnConfirm.Text = FrmWMS_GetRes.GetInfo("btnOK") + "(&Y)";
        }

        /// <summary>
        /// Stays null until InitDataTable() runs or the regular check points it at dtDif; Dispose
        /// relies on that.
        /// </summary>
        private DataTable dtMaterial = null;
        /// <summary>
        /// Creates the grid table used by the scan check, with integer quantity columns and a
        /// MaterialID + SizeID key, and binds the grid to its sorted view.
        /// </summary>
        private void InitDataTable()
        {
            dtMaterial = new System.Data.DataTable();
            dtMaterial.Columns.Add("MaterialID", typeof(System.String));
            dtMaterial.Columns.Add("MaterialCode", typeof(System.String));
            dtMaterial.Columns.Add("SizeID", typeof(System.String));
            dtMaterial.Columns.Add("SizeCode", typeof(System.String));
            dtMaterial.Columns.Add("SizeName", typeof(System.String));
            dtMaterial.Columns.Add("BillQty", typeof(System.Int32));
            dtMaterial.Columns.Add("StockQty", typeof(System.Int32));
            dtMaterial.Columns.Add("DifQty", typeof(System.Int32));
            // The composite key lets Rows.Find locate a pair with a two-element string array. It
            // also makes a second row with the same pair throw on Add.
            dtMaterial.PrimaryKey = new DataColumn[] { dtMaterial.Columns["MaterialID"], dtMaterial.Columns["SizeID"] };
            dtMaterial.DefaultView.Sort = " MaterialID, SizeCode ";
            grdMaterial.DataSource = dtMaterial.DefaultView;
        }

        /// <summary>
        /// 检查集初始化
        /// </summary>
        /// <param name="billTypeID">单据类型</param>
        private void InitDataTable(string billTypeID)
        {
            // Columns.Clear resets the schema every time. For any bill type other than INV_BSCK,
            // dtDif is left with no columns and no primary key.
            dtDif.Columns.Clear();
            if (billTypeID.ToUpper() == "INV_BSCK")
            {
                dtDif.Columns.Add();
                dtDif.Columns.Add("MaterialID", typeof(System.String));
                dtDif.Columns.Add("MaterialCode", typeof(System.String));
                dtDif.Columns.Add("SizeID", typeof(System.String));
                dtDif.Columns.Add("SizeCode", typeof(System.String));
                dtDif.Columns.Add("SizeName", typeof(System.String));
                dtDif.Columns.Add("BillQty", typeof(System.Int32));
                dtDif.Columns.Add("StockQty", typeof(System.Int32));
                dtDif.Columns.Add("DifQty", typeof(System.Int32));
                dtDif.PrimaryKey = new DataColumn[] { dtDif.Columns["MaterialID"], dtDif.Columns["SizeID"] };
            }
        }

        /// <summary>
        /// 获取单据数据，进行合并
        /// </summary>
        /// <param name="billTypeID">单据类型</param>
        private void GetSizeData(string billTypeID)
        {
            // Merges FDif.Tables[0] into dtDif by primary key. Source rows must provide
            // MaterialID, SizeID and Qty. Two rows (M1, S1, 2) and (M1, S1, 3) end up as one row
            // with BillQty 5.
            int keyCount = dtDif.PrimaryKey.Length;
            string[] keyValue = new string[keyCount];
            foreach (DataRow dr in FDif.Tables[0].Rows)
            {
                DataRow drFound;
                for (int t = 0; t < keyCount; t++)
                {
                    // Key values are read from the source row using dtDif's key column names, in
                    // key order.
                    keyValue[t] = dr[dtDif.PrimaryKey[t].ColumnName].ToString();
                }
                drFound = dtDif.Rows.Find(keyValue);
                if (drFound != null)
                {
                    // A repeated pair only adds to BillQty; code and size details come from the
                    // first row seen for that pair.
                    drFound["BillQty"] = Convert.ToInt32(drFound["BillQty"]) + Convert.ToInt32(dr["Qty"]);
                }
                else
                {
                    DataRow drnew = dtDif.NewRow();
                    drnew["MaterialID"] = dr["MaterialID"].ToString();
                    drnew["SizeID"] = dr["SizeID"].ToString();
                    // If the lookup finds nothing, MaterialCode stays DBNull, and likewise
                    // SizeCode and SizeName after the size lookup.
                    DataRowView dataRowView = LookUpData.GetDataRecord("", "Material", "MaterialID", dr["MaterialID"].ToString());
                    if (dataRowView != null)
                    {
                        drnew["MaterialCode"] = dataRowView["MaterialCode"].ToString();
                    }
                    dataRowView = LookUpData.GetDataRecord("", "Size", "SizeID", dr["SizeID"].ToString());
                    if (dataRowView != null)
                    {
                        drnew["SizeCode"] = dataRowView["SizeCode"];
                        drnew["SizeName"] = dataRowView["SizeName"];
                    }
                    drnew["BillQty"] = Convert.ToInt32(dr["Qty"]);
                    // StockQty starts at 0 so pairs that have no stock row later count as fully
                    // short; DifQty is computed by GetDifData.
                    drnew["StockQty"] = 0;
                    drnew["DifQty"] = 0;
                    dtDif.Rows.Add(drnew);
                }
            }
        }

        /// <summary>
        /// Merges a bill table into dtMaterial, which InitDataTable() must have created. The
        /// quantity column follows the same OutQty or Qty rule as CreateSizeSaveSql.
        /// </summary>
        private void GetSizeData(DataTable dt, string billTypeID)
        {
            foreach (DataRow dr in dt.Rows)
            {
                // Reading fields of a deleted row throws DeletedRowInaccessibleException, so such
                // rows are skipped.
                if (dr.RowState == DataRowState.Deleted)
                    continue;

                DataRow drFound = dtMaterial.Rows.Find(new string[] { dr["MaterialID"].ToString(), dr["SizeID"].ToString() });
                if (drFound != null)
                {
                    if (billTypeID.ToLower() == "inv_movout" || billTypeID.ToLower() == "inv_movtrans")
                    {
                        drFound["BillQty"] = Convert.ToInt32(drFound["BillQty"]) + Convert.ToInt32(dr["OutQty"]);
                    }
                    else
                    {
                        drFound["BillQty"] = Convert.ToInt32(drFound["BillQty"]) + Convert.ToInt32(dr["Qty"]);
                    }
                }
                else
                {
                    DataRow drnew = dtMaterial.NewRow();
                    drnew["MaterialID"] = dr["MaterialID"].ToString();
                    drnew["SizeID"] = dr["SizeID"].ToString();
                    // The material code comes from a scalar query, while the size details come
                    // from LookUpData.
                    string materialCode = Wordbook.ExecuteScalar<string>(" Select MaterialCode From SD_Mat_Material Where MaterialID = '" + SqlText(dr["MaterialID"]) + "' ");
                    drnew["MaterialCode"] = materialCode;
                    DataRowView drv = LookUpData.GetDataRecord("", "Size", "SizeID", dr["SizeID"].ToString());
                    if (drv != null)
                    {
                        drnew["SizeCode"] = drv["SizeCode"].ToString();
                        drnew["SizeName"] = drv["SizeName"].ToString();
                    }
                    if (billTypeID.ToLower() == "inv_movout" || billTypeID.ToLower() == "inv_movtrans")
                    {
                        drnew["BillQty"] = Convert.ToInt32(dr["OutQty"]);
                    }
                    else
                    {
                        drnew["BillQty"] = Convert.ToInt32(dr["Qty"]);
                    }

                    drnew["StockQty"] = 0;
                    drnew["DifQty"] = 0;
                    dtMaterial.Rows.Add(drnew);
                }
            }
        }

        /// <summary>
        /// Only INV_BSCK gets a query. It sums ActualQty per pair in warehouse Param[0], limited to
        /// the material IDs in FDif.Tables[0].
        /// </summary>
        private DataTable GetDBData()
        {
            StringBuilder sb = new StringBuilder();
            if (BillTypeID.ToUpper() == "INV_BSCK")
            {
                sb.Append("Select MaterialID,SizeID,Sum(ActualQty) ActualQty From SD_Inv_MaterialDetailSize");
                sb.Append(" Where StockID='" + SqlText(Param[0].Trim()) + "'");
                // IDs A and B give "and MaterialID In ('A','B')"; a repeated ID simply appears
                // twice in the list.
                for (int i = 0; i < FDif.Tables[0].Rows.Count; i++)
                {
                    if (i == 0)
                    {
                        sb.Append(" and MaterialID In ('" + SqlText(FDif.Tables[0].Rows[i]["MaterialID"].ToString().Trim()) + "'");
                    }
                    else
                    {
                        sb.Append(",'" + SqlText(FDif.Tables[0].Rows[i]["MaterialID"].ToString().Trim()) + "'");
                    }
                }
                // The list is closed only if it was opened. With no bill rows there is no material
                // filter, and the whole warehouse is summed.
                if (FDif.Tables[0].Rows.Count > 0)
                {
                    sb.Append(")");
                }
                sb.Append(" Group By MaterialID,SizeID");
                return Wordbook.ExecutQuery(sb.ToString());
            }
            // A null result makes the regular check skip the stock merge, leaving every StockQty
            // at 0.
            return null;
        }

        /// <summary>
        /// Sums ActualQty per pair for the current company and one warehouse. An empty materialID
        /// array adds no material filter, and the query then covers every material in that
        /// warehouse.
        /// </summary>
        private DataTable GetStockSizeData(string stockID, string[] materialID)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Select MaterialID,SizeID,Sum(ActualQty) Qty From SD_Inv_MaterialDetailSize ");
            sb.Append(" where CompanyID ='" + SqlText(FacPUB.SysParam.Company) + "' And  StockID='" + SqlText(stockID) + "'");

            if (materialID.Length >= 1)
            {
                sb.Append(" and (");
                for (int i = 0; i < materialID.Length; i++)
                {
                    if (i == 0)
                    {
                        sb.Append(" (MaterialID='" + SqlText(materialID[i]) + "')");
                    }
                    else
                    {
                        sb.Append(" or (MaterialID='" + SqlText(materialID[i]) + "')");
                    }
                }
                sb.Append(" ) ");
            }
            sb.Append(" Group By MaterialID,SizeID");
            return Wordbook.ExecutQuery(sb.ToString());
        }
        /// <summary>
        /// 出库的扣除库存
        /// </summary>
        /// <param name="stockID"></param>
        /// <param name="materialID"></param>
        /// <param name="billTypeID"></param>
        private void DecByStockData(string stockID, string[] materialID, string billTypeID)
        {
            // Adds each stock sum to the matching dtMaterial row. Pairs missing from dtMaterial
            // are ignored, and repeated calls add up.
            DataTable dt = GetStockSizeData(stockID, materialID);
            if (dt != null)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    DataRow drFound = dtMaterial.Rows.Find(new string[] { dr["MaterialID"].ToString(), dr["SizeID"].ToString() });
                    if (drFound != null)
                    {
                        drFound["StockQty"] = Convert.ToInt32(drFound["StockQty"]) + Convert.ToInt32(dr["Qty"]);
                    }
                }
            }
        }

        /// <summary>
        /// 调仓单，检查转出仓库
        /// </summary>
        private void DecByMovOutData(string stockID, string[] materialID)
        {

        }
        /// <summary>
        /// 获取差异的数据集
        /// </summary>
        private void GetDifData()
        {
            // Walks backwards because removing row i shifts later rows down; a forward loop would
            // skip the row that moves into the freed index.
            for (int i = dtMaterial.Rows.Count - 1; i >= 0; i--)
            {
                // Pairs whose stock covers the bill are dropped; bill 3 against stock 5, or 5
                // against 5, is removed.
                if (Convert.ToInt32(dtMaterial.Rows[i]["BillQty"]) <= Convert.ToInt32(dtMaterial.Rows[i]["StockQty"]))
                {
                    dtMaterial.Rows.Remove(dtMaterial.Rows[i]);
                    continue;
                }
                // Bill 5 against stock 3 keeps the row with DifQty 2.
                dtMaterial.Rows[i]["DifQty"] = Convert.ToInt32(dtMaterial.Rows[i]["BillQty"]) - Convert.ToInt32(dtMaterial.Rows[i]["StockQty"]);
            }
            if (dtMaterial.Rows.Count > 0)
            {
                FCheckResult = true;
            }
        }




        private void BtnConfirm_Click(object sender, EventArgs e)
        {
            // Closing is all the button does; callers read CheckResult after the dialog ends.
            this.Close();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // The print dialog receives the grid itself, so it prints the rows and columns
            // currently shown.
            FrmDevPrint fdp = new FrmDevPrint(this.grdMaterial);
            fdp.TopMost = true;
            fdp.ShowDialog();
        }

        private void btnExcel_Click(object sender, EventArgs e)
        {
            DataTable dtTmpEx = null;
            // The two checking constructors bind a DataView and the DataSet constructors bind a
            // DataTable. Both paths make a copy, so the renames below never touch the bound data
            // or the caller's table.
            if (this.grdMaterial.DataSource.GetType().Name == "DataView")
            {
                dtTmpEx = (this.grdMaterial.DataSource as DataView).ToTable();
            }
            else
            {
                dtTmpEx = (this.grdMaterial.DataSource as DataTable).Copy();
            }
            // MaterialID, MaterialCode, SizeCode, SizeName, BillQty, StockQty and DifQty must all
            // exist; a missing one returns null and the rename throws. SizeID is optional.
            dtTmpEx.Columns["MaterialID"].ColumnName =FrmWMS_GetRes.GetInfo("MaterialID");
            dtTmpEx.Columns["MaterialCode"].ColumnName = FrmWMS_GetRes.GetInfo("MaterialCode");
            if (dtTmpEx.Columns.Contains("SizeID"))
            {
                dtTmpEx.Columns["SizeID"].ColumnName = FrmWMS_GetRes.GetInfo("SizeID");
            }
            dtTmpEx.Columns["SizeCode"].ColumnName = FrmWMS_GetRes.GetInfo("SizeCode");
            dtTmpEx.Columns["SizeName"].ColumnName = FrmWMS_GetRes.GetInfo("Size");
            dtTmpEx.Columns["BillQty"].ColumnName = FrmWMS_GetRes.GetInfo("BillQty");
            dtTmpEx.Columns["StockQty"].ColumnName = FrmWMS_GetRes.GetInfo("StockQty");
            dtTmpEx.Columns["DifQty"].ColumnName = FrmWMS_GetRes.GetInfo("DifQty");
            // DifType only picks the title, so it is dropped from the exported sheet.
            if (dtTmpEx.Columns.Contains("DifType"))
            {
                dtTmpEx.Columns.Remove("DifType");
            }
            // The form caption is passed along with the copy, so the export carries the dialog's
            // current title.
            FacPUB.FacPublic.DataTable2Excel(dtTmpEx, this.Text.Trim());
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // For the regular check, dtMaterial is the same table as dtDif, so this also empties
            // the merge table.
            if (disposing && (components != null))
            {
                // dtMaterial exists only after the scan constructor or the regular stock check has run, hence the null check.
                if (dtMaterial != null)
                {
                    dtMaterial.Clear();
                    dtMaterial.Dispose();
                }
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Container created by InitializeComponent and disposed in Dispose; the image list is
        /// registered in it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWMS_MaterialDiffCheck));
            this.pnlTitle = new DevExpress.XtraEditors.XtraScrollableControl();
            this.lblTitle = new DevExpress.XtraEditors.LabelControl();
            this.pnlBottom = new DevExpress.XtraEditors.XtraScrollableControl();
            this.btnExport = new DevExpress.XtraEditors.SimpleButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.BtnConfirm = new DevExpress.XtraEditors.SimpleButton();
            this.grdMaterial = new DevExpress.XtraGrid.GridControl();
            this.gvMaterial = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.StorerCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.MaterialCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.SizeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.BillQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.StockQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DifQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.pnlTitle.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMaterial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMaterial)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(794, 55);
            this.pnlTitle.TabIndex = 1;
            // 
            // lblTitle
            // 
            this.lblTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblTitle.Appearance.Options.UseFont = true;
            this.lblTitle.Appearance.Options.UseForeColor = true;
            this.lblTitle.Location = new System.Drawing.Point(26, 16);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(238, 19);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "当前库存不足，请检查以下货号";
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnExport);
            this.pnlBottom.Controls.Add(this.btnPrint);
            this.pnlBottom.Controls.Add(this.BtnConfirm);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 320);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(794, 37);
            this.pnlBottom.TabIndex = 3;
            // 
            // btnExport
            // 
            this.btnExport.ImageIndex = 3;
            this.btnExport.ImageList = this.imageList1;
            this.btnExport.Location = new System.Drawing.Point(114, 7);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(75, 23);
            this.btnExport.TabIndex = 5;
            this.btnExport.Text = "导出";
            this.btnExport.Click += new System.EventHandler(this.btnExcel_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imageList1.Images.SetKeyName(0, "15.jpg");
            this.imageList1.Images.SetKeyName(1, "3.jpg");
            this.imageList1.Images.SetKeyName(2, "35.jpg");
            this.imageList1.Images.SetKeyName(3, "39.jpg");
            this.imageList1.Images.SetKeyName(4, "up.bmp");
            this.imageList1.Images.SetKeyName(5, "down.bmp");
            // 
            // btnPrint
            // 
            this.btnPrint.ImageIndex = 2;
            this.btnPrint.ImageList = this.imageList1;
            this.btnPrint.Location = new System.Drawing.Point(21, 7);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 23);
            this.btnPrint.TabIndex = 4;
            this.btnPrint.Text = "打印(&P)";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // BtnConfirm
            // 
            this.BtnConfirm.Location = new System.Drawing.Point(690, 7);
            this.BtnConfirm.Name = "BtnConfirm";
            this.BtnConfirm.Size = new System.Drawing.Size(75, 23);
            this.BtnConfirm.TabIndex = 1;
            this.BtnConfirm.Text = "确    定";
            this.BtnConfirm.Click += new System.EventHandler(this.BtnConfirm_Click);
            // 
            // grdMaterial
            // 
            this.grdMaterial.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdMaterial.Location = new System.Drawing.Point(0, 55);
            this.grdMaterial.MainView = this.gvMaterial;
            this.grdMaterial.Name = "grdMaterial";
            this.grdMaterial.Size = new System.Drawing.Size(794, 265);
            this.grdMaterial.TabIndex = 4;
            this.grdMaterial.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvMaterial});
            // 
            // gvMaterial
            // 
            this.gvMaterial.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.StorerCode,
            this.MaterialCode,
            this.SizeName,
            this.BillQty,
            this.StockQty,
            this.DifQty});
            this.gvMaterial.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gvMaterial.GridControl = this.grdMaterial;
            this.gvMaterial.Name = "gvMaterial";
            this.gvMaterial.OptionsCustomization.AllowColumnMoving = false;
            this.gvMaterial.OptionsCustomization.AllowFilter = false;
            this.gvMaterial.OptionsCustomization.AllowGroup = false;
            this.gvMaterial.OptionsView.ShowGroupPanel = false;
            // 
            // StorerCode
            // 
            this.StorerCode.Caption = "储位";
            this.StorerCode.FieldName = "StorerCode";
            this.StorerCode.Name = "StorerCode";
            this.StorerCode.OptionsColumn.AllowEdit = false;
            this.StorerCode.Visible = true;
            this.StorerCode.VisibleIndex = 0;
            // 
            // MaterialCode
            // 
            this.MaterialCode.AppearanceHeader.Options.UseTextOptions = true;
            this.MaterialCode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.MaterialCode.Caption = "货号";
            this.MaterialCode.FieldName = "MaterialCode";
            this.MaterialCode.Name = "MaterialCode";
            this.MaterialCode.OptionsColumn.AllowEdit = false;
            this.MaterialCode.OptionsColumn.ReadOnly = true;
            this.MaterialCode.Visible = true;
            this.MaterialCode.VisibleIndex = 1;
            this.MaterialCode.Width = 135;
            // 
            // SizeName
            // 
            this.SizeName.AppearanceHeader.Options.UseTextOptions = true;
            this.SizeName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.SizeName.Caption = "尺码";
            this.SizeName.FieldName = "SizeName";
            this.SizeName.Name = "SizeName";
            this.SizeName.OptionsColumn.AllowEdit = false;
            this.SizeName.OptionsColumn.ReadOnly = true;
            this.SizeName.Visible = true;
            this.SizeName.VisibleIndex = 2;
            this.SizeName.Width = 90;
            // 
            // BillQty
            // 
            this.BillQty.AppearanceHeader.Options.UseTextOptions = true;
            this.BillQty.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BillQty.Caption = "单据数量";
            this.BillQty.FieldName = "BillQty";
            this.BillQty.Name = "BillQty";
            this.BillQty.OptionsColumn.AllowEdit = false;
            this.BillQty.OptionsColumn.ReadOnly = true;
            this.BillQty.Visible = true;
            this.BillQty.VisibleIndex = 3;
            this.BillQty.Width = 99;
            // 
            // StockQty
            // 
            this.StockQty.AppearanceHeader.Options.UseTextOptions = true;
            this.StockQty.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.StockQty.Caption = "库存数量";
            this.StockQty.FieldName = "StockQty";
            this.StockQty.Name = "StockQty";
            this.StockQty.OptionsColumn.AllowEdit = false;
            this.StockQty.OptionsColumn.ReadOnly = true;
            this.StockQty.Visible = true;
            this.StockQty.VisibleIndex = 4;
            this.StockQty.Width = 99;
            // 
            // DifQty
            // 
            this.DifQty.AppearanceHeader.Options.UseTextOptions = true;
            this.DifQty.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.DifQty.Caption = "差异数量";
            this.DifQty.FieldName = "DifQty";
            this.DifQty.Name = "DifQty";
            this.DifQty.OptionsColumn.AllowEdit = false;
            this.DifQty.OptionsColumn.ReadOnly = true;
            this.DifQty.Visible = true;
            this.DifQty.VisibleIndex = 5;
            this.DifQty.Width = 110;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.AddExtension = false;
            this.saveFileDialog1.DefaultExt = "xls";
            this.saveFileDialog1.Filter = "Excel文件|*.xls|所有文件|*.*";
            // 
            // FrmWMS_MaterialDiffCheck
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(794, 357);
            this.Controls.Add(this.grdMaterial);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmWMS_MaterialDiffCheck";
            this.Text = "库存检查结果";
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            this.pnlBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdMaterial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMaterial)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
