/*
 * Lets the operator pick group members from a personnel list for a picking task and saves that
 * group through a server operation. The constructor sets the module code and caption, then
 * InitControl loads the operator's default stock into the lookup, fetches the personnel table into
 * dtMaster and applies the filter and summary label. Each row carries a 0/1 Flag: the check
 * column, a double-click or Space flips it, and SetGroupNode rebuilds the summary. SetRowFilter
 * narrows the grid by stock, code prefix and name prefix but keeps flagged rows visible. OK copies
 * the flagged rows, stamps IsAllProc from the checkbox and saves; the dialog closes with OK only
 * when the save returns no result table.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Text;
using DevExpress.XtraEditors.Repository;

namespace FrmWMS.MaterialScan
{
    public partial class FrmWMS_SelPersGroup : FrmWMS_ScanBase
    {
        #region 类成员....
        /// <summary>
        /// Server-operation gateway used by GetData and SaveGrpPerson; it is created in
        /// InitControl, so neither may run before InitControl.
        /// </summary>
        private FacBillExpand.FacExpandBase objExpandBase;
        /// <summary>
        /// Personnel table from the last GetData, replaced on each refresh; the grid binds to its
        /// DefaultView, so focused-row indexes address the view, not Rows.
        /// </summary>
        private DataTable dtMaster = null;
        /// <summary>
        /// Filled by SetPersStockID from the operator's personnel record; empty when that record
        /// has no matching stock.
        /// </summary>
        private string StockID = string.Empty;
        private string StockCode = string.Empty;
        private string StockName = string.Empty;
        private string ProjectBillNo = string.Empty;
        private string SourceBillNo = string.Empty;
        private string SourceBillTypeID = string.Empty;
        private string TaskType = string.Empty;
        /// <summary>
        /// Sent as the last parameter of WMS_GetPersGroupInfo; the constructor always overwrites it
        /// from IsCust.
        /// </summary>
        private string billModuleCode = "GrpPersonSel";
        #endregion

        #region 构造函数....
        /// <summary>
        /// 选择拣货组员
        /// _ProjectBillNo    工程单号
        /// _SourceBillNo     源单编号
        /// _SourceBillTypeID 单据类型
        /// _TaskType         工单类型
        /// _Caption          标题
        /// IsShowProc        是否显示本次波次
        /// </summary>
        public FrmWMS_SelPersGroup(string _ProjectBillNo, string _SourceBillNo, string _SourceBillTypeID, string _TaskType, string _Caption, bool IsShowProc, string IsCust = "0")
        {
            // Must run first, because InitLanguage and InitControl below set properties on the
            // designer-created controls.
            InitializeComponent();

            // 二次开发
            if (IsCust == "1")
            {
                this.billModuleCode = "GrpPersonSel_Cust";
            }
            else
            {
                this.billModuleCode = "GrpPersonSel";
            }

            //标题显示
            if (!string.IsNullOrEmpty(_Caption))
            {
                // With _Caption "Pick" the caption becomes "Pick-" followed by the resource text;
                // the window title copies it.
                this.lblCaption.Text = _Caption + "-" + FrmWMS_GetRes.GetInfo("WMS_SelPersGroup1");
            }
            else
            {
                this.lblCaption.Text = FrmWMS_GetRes.GetInfo("WMS_SelPersGroup1");
            }
            this.Text = lblCaption.Text;
            this.ProjectBillNo = _ProjectBillNo;
            this.SourceBillNo = _SourceBillNo;
            this.SourceBillTypeID = _SourceBillTypeID;
            this.TaskType = _TaskType;

            //初始化语言
            this.InitLanguage();
            // 初始化控件
            this.InitControl();
            // Hiding the checkbox does not disable it: F8 still toggles Checked and SaveGrpPerson
            // still reads it.
            this.chkIsProc.Visible = IsShowProc;
        }
        #endregion

        #region 设置语言
        /// <summary>
        /// 设置语言
        /// </summary>
        protected override void InitLanguage()
        {
            // Base texts are set first so the resource texts below replace them.
            base.InitLanguage();

            this.lblStock.Text = FrmWMS_GetRes.GetInfo("WMS_SelPersGroup2");
            this.lblPersCode.Text = FrmWMS_GetRes.GetInfo("WMS_SelPersGroup3");
            this.lblPersName.Text = FrmWMS_GetRes.GetInfo("WMS_SelPersGroup4");

            this.gvcFlag.Caption = FrmWMS_GetRes.GetInfo("WMS_SelPersGroup5");
            // The grid headers reuse the same resource keys as the filter labels, so both always
            // read alike.
            this.gvcPersonnelCode.Caption = FrmWMS_GetRes.GetInfo("WMS_SelPersGroup3");
            this.gvcPersonnelName.Caption = FrmWMS_GetRes.GetInfo("WMS_SelPersGroup4");

            this.BtnRef.Text = FrmWMS_GetRes.GetInfo("WMS_SelPersGroup6") + "(F5)";

            this.BtnOK.Text = FrmWMS_GetRes.GetInfo("btnOK") + "(F9)";
            this.chkIsProc.Text = FrmWMS_GetRes.GetInfo("WMS_SelPersGroup10") + "(F8)";
            // Cleared here; SetGroupNode fills it at the end of InitControl.
            this.lblShowGroup.Text = "";
        }
        #endregion

        #region 初始化控件....
        /// <summary>
        /// 初始化控件
        /// </summary>
        protected override void InitControl()
        {
            // Must exist before GetData runs later in this method.
            this.objExpandBase = new FacBillExpand.FacExpandBase("Wms_ScanPublic", "Wms_ScanPublic", "LgcWMS");

            base.InitControl();

            // Binds the stock lookup, excluding stock code OOSS and stocks whose IsStorer is not
            // 1, and passes this form's open and refresh handlers.
            CommonCls.HKControlBind.BindStock(this.pluStockID, null, null, "StockCode <> 'OOSS' and IsStorer = 1 ", true, "0", this.plu_LookUpOpen, this.plu_LookUpRefresh, this.plu_LookUpOpenBase, true);

            this.pluStockID.ShowCodeField = false;

            this.pluStockID.DisplayPanelFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            // Closing the lookup reapplies the row filter so the grid follows the chosen stock.
            this.pluStockID.LookUpClose += new HK.Controls.LookUpControl.UCLookUpBase.LookUpClosed(this.pluStockID_LookUpClose);


            this.grdDetail.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdDetail_KeyDown);
            this.grdDetail.DoubleClick += new EventHandler(grdDetail_DoubleClick);
            this.txtPersonnelCode.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.txtPersonnelCode_EditValueChanging);
            this.txtPersonnelName.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.txtPersonnelName_EditValueChanging);

            this.gvDetail.OptionsView.ColumnAutoWidth = false;
            this.gvDetail.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gvDetail.OptionsView.ShowGroupPanel = false;
            this.gvDetail.OptionsMenu.EnableColumnMenu = false;
            this.gvDetail.OptionsCustomization.AllowSort = false;
            this.gvDetail.OptionsView.ShowFooter = false;
            this.gvDetail.OptionsNavigation.EnterMoveNextColumn = true;
            this.gvDetail.OptionsCustomization.AllowFilter = false;

            #region Flag列自定义
            // The designer already adds the Flag column; the guard only skips the check editor if
            // the column is missing.
            if (this.gvDetail.Columns["Flag"] != null)
            {
                RepositoryItemCheckEdit rpCheck = new RepositoryItemCheckEdit();
                // Integer 0/1 values keep the Select("Flag = 1") queries and the ToString() == "0"
                // test in WritrFlag consistent.
                rpCheck.ValueUnchecked = 0;
                rpCheck.ValueChecked = 1;

                this.gvDetail.Columns["Flag"].ColumnEdit = rpCheck;



                // The handler writes the new value into the row at once instead of waiting for the
                // grid to post the cell, so SetGroupNode sees the change immediately.
                rpCheck.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.chkControl_EditValueChanging);
            }
            #endregion

            this.BtnRef.Click += new EventHandler(this.BtnRef_Click);

            // Order matters: the stock lookup is filled before GetData and SetRowFilter, so the
            // first filter limits the list to the operator's stock.
            this.SetPersStockID();

            this.GetData();

            this.SetGroupNode();

            //设置单元格颜色
            this.SetCellColor();

            //行过滤
            this.SetRowFilter();
        }
        #endregion

        #region OnShown....
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // Focus goes to the grid so Space and the check column work without a click.
            this.gvDetail.Focus();
        }
        #endregion

        // 刷新
        private void BtnRef_Click(object sender, EventArgs e)
        {
            // Holds the flagged rows of the old table; they stay readable after GetData replaces
            // dtMaster, so their PersonnelID values can be matched afterwards.
            DataRow[] dr = null;
            //查看之前是否选择职员
            bool IsFlag = false;
            if (this.dtMaster != null && this.dtMaster.Rows.Count > 0)
            {
                dr = this.dtMaster.Select("Flag = 1 ");
                if (dr.Length > 0)
                {
                    IsFlag = true;
                }
            }

            // If the server returns no table, dtMaster keeps the old table and the restore below
            // runs on it.
            GetData();

            //将数据全部还原为未选
            if (this.dtMaster != null && this.dtMaster.Rows.Count > 0)
            {
                //重置为未选
                DataRow[] SelectRow = this.dtMaster.Select(" Flag = 1 ");
                // Clears any flags the server returned, so only the selection made before the
                // refresh survives.
                foreach (DataRow dri in SelectRow)
                {
                    dri["Flag"] = 0;

                    dri.EndEdit();
                }
                this.dtMaster.AcceptChanges();

                //如果刷新之前已经选择职员，则进行选择
                if (IsFlag)
                {
                    foreach (DataRow dr1 in dr)
                    {
                        // Matches by PersonnelID and flags only the first hit; people missing from
                        // the new data are dropped from the selection.
                        DataRow[] arrRows = this.dtMaster.Select(" PersonnelID = '" + dr1["PersonnelID"].ToString() + "' ");
                        if (arrRows.Length > 0)
                        {
                            arrRows[0]["Flag"] = 1;

                            arrRows[0].EndEdit();
                        }
                    }
                    this.dtMaster.AcceptChanges();
                }
            }

            // A new table has no view filter yet, so the current stock, code and name criteria
            // must be reapplied.
            this.SetRowFilter();
        }

        #region pluStockID_LookUpClose....
        private void pluStockID_LookUpClose(object sender, HK.Controls.LookUpEventArgs e)
        {
            this.SetRowFilter();
        }
        #endregion

        #region chkControl_EditValueChanging....
        private void chkControl_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // Nothing to update when no data is loaded.
            if (this.dtMaster == null) return;
            if (this.dtMaster.Rows.Count == 0) return;

            // A null or empty new value is ignored and the row keeps its flag.
            if (e != null && e.NewValue != null && !string.IsNullOrEmpty(e.NewValue.ToString()))
            {
                // Returns the index in the bound data source, which is dtMaster.DefaultView, so it
                // addresses the view directly.
                int _Index = this.gvDetail.GetFocusedDataSourceRowIndex();

                DataRowView selectrow = this.dtMaster.DefaultView[_Index];

                selectrow["Flag"] = e.NewValue;

                // Posts the edit to the data source so the row shows the new flag state.
                this.gvDetail.UpdateCurrentRow();

                this.SetGroupNode();
            }
        }
        #endregion

        #region txtPersonnelName_EditValueChanging....
        private void txtPersonnelName_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (e != null && e.NewValue != null)
            {
                if (this.dtMaster != null && this.dtMaster.Rows.Count > 0)
                {
                    // EditValueChanging fires before Text takes the new value; BeginInvoke defers
                    // SetRowFilter until after the change, so it reads the typed text.
                    this.BeginInvoke(new MethodInvoker(this.SetRowFilter));
                }
            }
        }
        #endregion

        #region txtPersonnelCode_EditValueChanging....
        private void txtPersonnelCode_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (e != null && e.NewValue != null)
            {
                // Same deferral as the name box; SetRowFilter returns early itself when dtMaster
                // is null.
                this.BeginInvoke(new MethodInvoker(this.SetRowFilter));
            }
        }
        #endregion

        #region SetRowFilter....
        /// <summary>
        /// Joins the active criteria with "and", then ORs in Flag = 1. Example: stock chosen and
        /// code "A1" gives "(PerStockID in (&lt;lookup WhereValue&gt;) and PersonnelCode Like
        /// 'A1%') OR (Flag = 1)". With no criteria the filter is empty and all rows show.
        /// </summary>
        private void SetRowFilter()
        {
            if (this.dtMaster == null) return;

            string Filter = string.Empty;
            if (!string.IsNullOrEmpty(this.pluStockID.IdTextEdit.Text.Trim()))
            {
                if (!string.IsNullOrEmpty(Filter))
                {
                    // The lookup's WhereValue is inserted as the IN list exactly as the control
                    // supplies it.
                    Filter = Filter + "  and PerStockID in (" + this.pluStockID.WhereValue + ")";
                }
                else
                {
                    Filter = "  PerStockID in (" + this.pluStockID.WhereValue + ")";
                }
            }

            if (!string.IsNullOrEmpty(this.txtPersonnelCode.Text.Trim()))
            {
                if (!string.IsNullOrEmpty(Filter))
                {
                    // Single quotes are doubled for the RowFilter string literal, and the trailing
                    // % makes a prefix match: "O'B" becomes Like 'O''B%'.
                    Filter = Filter + "  and PersonnelCode Like '" + this.txtPersonnelCode.Text.Trim().Replace("'","''") + "%'";
                }
                else
                {
                    Filter = " PersonnelCode Like '" + this.txtPersonnelCode.Text.Trim().Replace("'", "''") + "%'";
                }
            }

            if (!string.IsNullOrEmpty(this.txtPersonnelName.Text.Trim()))
            {
                if (!string.IsNullOrEmpty(Filter))
                {
                    Filter = Filter + "  and PersonnelName Like '" + this.txtPersonnelName.Text.Trim().Replace("'", "''") + "%'";
                }
                else
                {
                    Filter = " PersonnelName Like '" + this.txtPersonnelName.Text.Trim().Replace("'", "''") + "%'";
                }
            }

            if (!string.IsNullOrEmpty(Filter))
            {
                // Selected people stay visible whatever the criteria, so a selection is never
                // hidden by narrowing the search.
                Filter = "(" + Filter + ") OR (Flag = 1)";
            }
            this.dtMaster.DefaultView.RowFilter = Filter;
        }
        #endregion

        #region grdDetail_DoubleClick....
        private void grdDetail_DoubleClick(object sender, EventArgs e)
        {
            this.WritrFlag();
        }
        #endregion

        #region grdDetail_KeyDown....
        private void grdDetail_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Space:
                    this.WritrFlag();
                    break;
            }
        }
        #endregion

        #region WritrFlag....
        private void WritrFlag()
        {
            if (this.dtMaster == null) return;
            if (this.dtMaster.Rows.Count == 0) return;

            // The index is -1 when no row is focused, for example when the filter leaves the view
            // empty.
            int _Index = this.gvDetail.GetFocusedDataSourceRowIndex();
            if (_Index < 0) return;

            // Any value other than "0" counts as selected; a DBNull flag gives "" here, so the
            // first toggle sets it to 0, not 1.
            if (this.dtMaster.DefaultView[_Index]["Flag"].ToString() == "0")
            {
                this.dtMaster.DefaultView[_Index]["Flag"] = 1;
                this.dtMaster.DefaultView[_Index].EndEdit();
            }
            else
            {
                this.dtMaster.DefaultView[_Index]["Flag"] = 0;
                this.dtMaster.DefaultView[_Index].EndEdit();
            }
            // Commits the edit so every row stays Unchanged after each toggle.
            this.dtMaster.AcceptChanges();

            this.SetGroupNode();
        }
        #endregion

        #region SetGroupNode....
        private void SetGroupNode()
        {
            string Text = "";
            string PersonNames = "";

            // The operator line is always shown, even when nobody is selected.
            Text = FrmWMS_GetRes.GetInfo("WMS_SelPersGroup7") + " : " + WMS_ScanParam.PersonnelName;

            if (this.dtMaster != null && this.dtMaster.Rows.Count > 0)
            {
                string Names = string.Empty;
                

                // Names follow table order and are joined with " , "; the member part is left out
                // when none are flagged.
                DataRow[] SelectRow = this.dtMaster.Select(" Flag = 1 ");
                if (SelectRow.Length > 0)
                {
                    foreach (DataRow dr in SelectRow)
                    {
                        if (string.IsNullOrEmpty(Names))
                        {
                            Names = dr["PersonnelName"].ToString();
                        }
                        else
                        {
                            Names = Names + " , " + dr["PersonnelName"].ToString();
                        }
                    }
                }
                
                if (!string.IsNullOrEmpty(Names))
                {
                    PersonNames = FrmWMS_GetRes.GetInfo("WMS_SelPersGroup8") + " : " + Names;
                }           
            }

            this.lblShowGroup.Text = Text + "  " + PersonNames;

            // A hidden auto-sized label with the same font and text measures the summary's
            // one-line width.
            Label NewLabel = new Label();
            NewLabel.Font = this.lblShowGroup.Font;
            NewLabel.Text = this.lblShowGroup.Text;
            NewLabel.Visible = false;

            // The label is added to the panel before AutoSize is set, so it measures with the
            // panel's settings.
            this.pnlShowGrp.Controls.Add(NewLabel);
            NewLabel.AutoSize = true;

            //计算行数
            decimal _width = NewLabel.Size.Width;
            decimal _Wdith_1 = this.pnlShowGrp.Size.Width;
            // Lines = truncated width ratio + 1. Example: text 700 px, panel 491 px gives
            // trunc(1.43) + 1 = 2, so height 60; exactly 491 px also gives 2 lines.
            decimal _Num = Math.Truncate(_width / _Wdith_1) + decimal.One;
            this.pnlShowGrp.Height = 30 * Convert.ToInt32(_Num);

            NewLabel = null;
        }
        #endregion

        #region SetPersStockID....
        /// <summary>
        /// 加载当前职员的仓库.
        /// </summary>
        private void SetPersStockID()
        {
            //当前人员默认仓库
            StringBuilder strSql = new StringBuilder();
            // Looks up the stock assigned to the current operator in the current company; both
            // values are escaped by SqlText.
            strSql.Clear();
            strSql.Append(" Select b.StockID,b.StockCode,b.StockName ");
            strSql.Append(" from Bas_Personnel a ");
            strSql.Append(" Inner Join Bas_Stock b On a.CompanyID = b.CompanyID and a.StockID = b.StockID ");
            strSql.Append(" Where a.CompanyID = '" + SqlText(FacPUB.SysParam.Company) + "' and a.PersonnelID = '" + SqlText(WMS_ScanParam.PersonnelID) + "' ");

            DataTable dtPersStockID = FacPUB.Wordbook.ExecutQuery(strSql.ToString());

            StockID = string.Empty;
            StockCode = string.Empty;
            StockName = string.Empty;

            // With no matching row all three values stay empty, which clears the lookup.
            if (dtPersStockID.Rows.Count > 0)
            {
                StockID = dtPersStockID.Rows[0]["StockID"].ToString();
                StockCode = dtPersStockID.Rows[0]["StockCode"].ToString();
                StockName = dtPersStockID.Rows[0]["StockName"].ToString();
            }

            this.pluStockID.IDValue = StockID;
            this.pluStockID.CodeValue = StockCode;
            this.pluStockID.NameValue = StockName;
        }

        /// <summary>
        /// SQL 字符串转义
        /// </summary>
        private static string SqlText(object value)
        {
            // Null becomes empty and single quotes are doubled, so O'Neil becomes O''Neil inside a
            // quoted SQL literal.
            return value == null ? string.Empty : value.ToString().Replace("'", "''");
        }
        #endregion

        #region GetData....
        private void GetData()
        {
            // Parameters are positional and their order must stay as is; the stock sent is
            // WMS_ScanParam.StockID, not the lookup value, so the lookup only filters locally.
            DataSet dsPara = objExpandBase.ExecEspecialOperate2("WMS_GetPersGroupInfo", new string[] { FacPUB.SysParam.Company, ProjectBillNo, WMS_ScanParam.StockID, SourceBillNo, SourceBillTypeID, WMS_ScanParam.PersonnelID, FacPUB.SysParam.UserID, TaskType, billModuleCode });

            if (dsPara != null && dsPara.Tables.Count > 0)
            {
                // The first result table becomes the personnel list; any further tables are
                // ignored.
                this.dtMaster = dsPara.Tables[0];

                this.grdDetail.DataSource = dtMaster.DefaultView;
            }
        }
        #endregion

        #region 保存数据....
        /// <summary>
        /// 保存数据
        /// </summary>
        private bool SaveGrpPerson(DataTable dtSum)
        {
            // A null or empty table saves nothing and still reports success; BtnOK_Click passes
            // only tables with at least one row.
            if (dtSum != null && dtSum.Rows.Count > 0)
            {
                // OK is disabled while saving and re-enabled in finally, even when the save
                // throws.
                this.BtnOK.Enabled = false;

                try
                {
                    //设置本次波次是否整单拣货
                    foreach (DataRow dr in dtSum.Rows)
                    {
                        if (this.chkIsProc.Checked)
                        {
                            // The table must contain an IsAllProc column from
                            // WMS_GetPersGroupInfo; the string "1" or "0" is written on every row.
                            dr["IsAllProc"] = "1";
                        }
                        else
                        {
                            dr["IsAllProc"] = "0";
                        }
                        dr.EndEdit();
                    }
                    dtSum.AcceptChanges();

                    DataSet newDs = new DataSet();
                    // A DataTable can belong to only one DataSet; dtSum comes from ToTable, so it
                    // has none yet.
                    newDs.Tables.Add(dtSum);

                    DataSet dsResult = new DataSet();
                    dsResult = this.objExpandBase.ExecEspecialOperate2("WMS_SavePersGroupInfo", newDs);
                    // Any returned table means failure: its first cell holds the message, and a
                    // table without columns gets the generic save error. Null or no tables means
                    // success.
                    if (dsResult != null && dsResult.Tables.Count > 0)
                    {
                        //保存失败
                        if (dsResult.Tables[0].Columns.Count > 0)
                        {
                            WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, dsResult.Tables[0].Rows[0][0].ToString());
                        }
                        else
                        {
                            //保存出现错误
                            WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, FrmWMS_GetRes.GetInfo("Wms_SaveError"));
                        }
                        return false;
                    }
                }
                finally
                {
                    this.BtnOK.Enabled = true;
                }
            }
            return true;
        }
      
        #endregion

        #region BtnOK_Click....
        protected override void BtnOK_Click(object sender, EventArgs e)
        {
            if (this.dtMaster == null) return;
            if (this.dtMaster.Rows.Count == 0) return;

            DataRow[] SelectRow = this.dtMaster.Select(" Flag = 1 ");
            if (SelectRow.Length == 0)
            {
                // Nothing is selected, so a warning is shown and the dialog stays open.
                WMS_ScanParam.ShowAndPlayAsterisk("", FrmWMS_GetRes.GetInfo("WMS_SelPersGroup9"));
                return;
            }

            // A copy is filtered so the grid's own view keeps its search filter; ToTable then
            // yields a standalone table of only the flagged rows.
            DataTable dtPersGroup = this.dtMaster.Copy();
            dtPersGroup.DefaultView.RowFilter = "Flag = 1";

            DataTable dtSum = dtPersGroup.DefaultView.ToTable();

            //保存数据
            if (SaveGrpPerson(dtSum))
            {
                // Only a successful save closes the dialog with OK.
                this.DialogResult = DialogResult.OK;
            }
        }
        #endregion        

        #region SetCellColor....
        private void SetCellColor()
        {
            DevExpress.XtraGrid.StyleFormatCondition _obj1 = new DevExpress.XtraGrid.StyleFormatCondition();
            this.gvDetail.FormatConditions.Add(_obj1);
            // Highlights the whole row red on white when Flag equals 1, which makes selected rows
            // stand out from filtered ones.
            _obj1.Value1 = "1";
            _obj1.Appearance.BackColor = System.Drawing.Color.Red;
            _obj1.Appearance.ForeColor = System.Drawing.Color.White;
            _obj1.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            _obj1.Column = this.gvDetail.Columns["Flag"];
            _obj1.ApplyToRow = true;
        }
        #endregion

        #region ClearAllData....
        protected override void ClearAllData()
        {
            base.ClearAllData();

            // Clears the stock lookup and both search boxes before refreshing, so the reload shows
            // every person.
            this.pluStockID.IDValue = "";
            this.pluStockID.CodeValue = "";
            this.pluStockID.NameValue = "";
            this.txtPersonnelCode.Text = "";
            this.txtPersonnelName.Text = "";

            // The refresh restores earlier flags; the loop below then clears them, so the net
            // result is a reloaded list with nothing selected.
            this.BtnRef_Click(null, null);

            if (this.dtMaster == null) return;
            if (this.dtMaster.Rows.Count == 0) return;

            //重置为未选
            DataRow[] SelectRow = this.dtMaster.Select(" Flag = 1");
            foreach (DataRow dr in SelectRow)
            {
                dr["Flag"] = 0;
                dr.EndEdit();
            }
            this.dtMaster.AcceptChanges();
        }
        #endregion

        #region 快捷键....
        protected override void Form_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Base keys are handled first; the cases below add this form's shortcuts.
            base.Form_KeyDown(sender, e);
            switch (e.KeyCode)
            {
                //仓库
                case Keys.F2:
                    this.pluStockID.NameTextEdit.Focus();
                    break;

                //刷新
                case Keys.F5:
                    // F5 and F9 act only when their button is enabled and visible, so F9 does
                    // nothing while a save has OK disabled.
                    if (this.BtnRef.Enabled && this.BtnRef.Visible)
                    {
                        this.BtnRef_Click(sender, e);
                    }
                    break;

                //职员代码
                case Keys.F6:
                    this.txtPersonnelCode.Focus();
                    break;

                //职员名称
                case Keys.F7:
                    this.txtPersonnelName.Focus();
                    break;

                    //判断是否本次波次整单拣货
                case Keys.F8:
                    // F8 toggles the checkbox even when the constructor hid it.
                    this.chkIsProc.Checked = !this.chkIsProc.Checked;
                    break;

                    //确定
                case Keys.F9:
                    if (this.BtnOK.Enabled && this.BtnOK.Visible)
                    {
                        this.BtnOK_Click(sender, e);
                    }
                    break;

            }
        }
        #endregion
    }
}
