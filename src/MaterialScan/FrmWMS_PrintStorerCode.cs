/*
 * Lists storage locations from Wms_Bas_Storer that match the filter controls, lets the user tick
 * rows, and prints one barcode label per ticked location. GetStorerDetailData fills dtMaster, and
 * the grid shows that table through its DefaultView. Selection, copy-count and print steps all
 * read or write the Flag and PrintNum columns of that same table. Print(int) uses the printer port
 * settings to choose between handing the ticked rows to WMS_PrintData and sending raw printer
 * commands through Print(). The WMS_PrintData branch writes PrintStatus and PrintCount back to the
 * database. A refresh must load data first, because selection and print return early while
 * dtMaster is null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using FacPUB;
using FrmPUB;

namespace FrmWMS.MaterialScan
{
    /// <summary>
    /// 功能描述：储位条码打印
    /// </summary>
    public partial class FrmWMS_PrintStorerCode : FrmPUB.FrmGeneralBase
    {
        /// <summary>
        /// PopupLookUp旧值
        /// </summary>
        private string PluOldValue;
        /// <summary>
        /// 基础数据对应模块编号
        /// </summary>
        private string BillmoduleCode;
        /// <summary>
        /// 公用GridView的数据集
        /// </summary>
        private DataTable dtMaster;

        /// <summary>
        /// Only builds the controls; toolbar visibility and the extra BtnPrint and BtnExcel
        /// handlers are set in Form_Load.
        /// </summary>
        public FrmWMS_PrintStorerCode()
        {
            InitializeComponent();
        }

        #region --工具栏打印--
        /// <summary>
        ///  工具栏打印
        /// </summary>     
        private void BarPrint_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Type 1 requests a real print; the preview item below passes 2 instead.
            Print(1);
        }
        /// <summary>
        /// 工具栏预览
        /// </summary>
        private void BarPreview_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Type 2 reaches WMS_PrintData only when the port settings report IsFull as 1;
            // otherwise the user only gets a message.
            Print(2);
        }

        #endregion
        #region --本次打印份数--
        /// <summary>
        /// 本次打印份数 Link单击事件
        /// </summary>
        private void lblPrintNum_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Empty input is ignored without a message; non-numeric text makes Convert.ToDecimal
            // throw.
            if (string.IsNullOrEmpty(txtUnitQty.Text.Trim()))
                return;
            decimal dPrintNum = Convert.ToDecimal(txtUnitQty.Text.Trim());
            // The accepted range is 1 to 1000 inclusive, and fractions are not rejected here: 0.5
            // and 1000.5 fail the check, while 1 and 1000 pass.
            if (dPrintNum < 1 || dPrintNum > 1000)
            {
                CommonCls.HKMessageBox.Show("打印次数不能小于等于0 和大于1000！");
                return;
            }
            // Only ticked rows get the new count; rows with Flag 0 keep their PrintNum, which the
            // query starts at 1.
            DataRow[] drs = dtMaster.Select(" Flag = 1 ");
            if (drs.Length > 0)
            {
                foreach (DataRow dr in drs)
                {
                    dr["PrintNum"] = dPrintNum;
                    dr.EndEdit();
                }
            }
        }
        #endregion
        /// <summary>
        /// 窗体载入
        /// </summary>
        protected override void Form_Load(object sender, System.EventArgs e)
        {
            base.Form_Load(sender, e);
            // This module code is passed to the lookup data loader and to WMS_PrintData, so it
            // must be set before any lookup opens or any print starts.
            BillmoduleCode = "WMS_PrintStorerCode";
            BtnAdd.Visibility = BarItemVisibility.Never;
            BtnRefresh.Visibility = BarItemVisibility.Always;
            BtnPrint.Visibility = BarItemVisibility.Always;
            BtnExcel.Visibility = BarItemVisibility.Always;
            BtnPrint.ItemClick += new ItemClickEventHandler(BtnPrint_ItemClick);
            BtnExcel.ItemClick += new ItemClickEventHandler(BtnExcel_ItemClick);
            // Turns the Print button into a drop-down that shows popupMenu1 with the Preview and
            // Print items; clicking the button itself still goes to BtnPrint_ItemClick.
            BtnPrint.ButtonStyle = BarButtonStyle.DropDown;
            BtnPrint.DropDownControl = popupMenu1;
        }
        /// <summary>
        ///  导出excel
        /// </summary>
        protected override void BtnExcel_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Joins the server date parts without zero padding, so the suffix on the file name has
            // no fixed width.
            string strDate = FacPUB.SysParam.StaticServerShortDate.Year.ToString() +
                            FacPUB.SysParam.StaticServerShortDate.Month.ToString() +
                            FacPUB.SysParam.StaticServerShortDate.Day.ToString();
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "Excel 2003 files|*.xls|Excel 2007 files|*.xlsx|All files|*.*";
            saveFileDialog1.FileName = this.Text + strDate;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // FilterIndex is 1-based: index 1 exports legacy xls, and both the xlsx and All
                // files choices export xlsx.
                if (saveFileDialog1.FilterIndex == 1)
                {
                    gvDetail.ExportToXls(saveFileDialog1.FileName, false);
                }
                else
                {
                    DevExpress.XtraPrinting.XlsxExportOptions options = new DevExpress.XtraPrinting.XlsxExportOptions();
                    // Text mode exports cell values as text, and SingleFile writes one workbook
                    // file.
                    options.TextExportMode = DevExpress.XtraPrinting.TextExportMode.Text;
                    options.ExportMode = DevExpress.XtraPrinting.XlsxExportMode.SingleFile;
                    gvDetail.ExportToXlsx(saveFileDialog1.FileName, options);
                }

                CommonCls.HKMessageBox.Show(FacPUB.Resource.GetInfo("BillInfo35") + saveFileDialog1.FileName);
            }
            saveFileDialog1 = null;
        }
        /// <summary>
        /// 刷新数据
        /// </summary>
        protected override void BtnRefresh_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The wait dialog is closed in finally, so it also goes away when the query throws.
            DevExpress.Utils.WaitDialogForm form = new DevExpress.Utils.WaitDialogForm(FrmPUB.FrmGetRes.GetInfo("formLoadingData"), FrmWMS_GetRes.GetInfo("TitleDataLoad3"));
            try
            {
                GetStorerDetailData();
            }
            finally
            {
                form.Close();
                form = null;
            }
        }
        /// <summary>
        /// 查询储位条码数据
        /// </summary>
        private void GetStorerDetailData()
        {
            string whereString = string.Empty;
            // Every query is limited to the current company; single quotes are doubled so a value
            // cannot end the SQL string literal.
            whereString += " and a.CompanyID = '" + FacPUB.SysParam.Company.ToString().Replace("'", "''") + "' ";
            #region --储位储位拼接查询条件--
            // The storer code bounds compare as strings and are inclusive, so B = A1 and E = A3
            // also match A10 and A2.
            if (txtStorerB.Text.Trim() != string.Empty)
                whereString += " and a.StorerCode >= '" + txtStorerB.Text.Trim().Replace("'", "''") + "' ";
            if (txtStorerE.Text.Trim() != string.Empty)
                whereString += " and a.StorerCode <= '" + txtStorerE.Text.Trim().Replace("'", "''") + "' ";
            // Each lookup adds an IN clause from its WhereValue only when its ID text is not
            // empty, so an empty lookup means no restriction.
            if (plu_StockID.IdTextEdit.Text.Trim() != string.Empty)
                whereString += " and a.StockID in (" + plu_StockID.WhereValue + ")";
            if (pluSubArea.IdTextEdit.Text.Trim() != string.Empty)
                whereString += " and a.SubAreaID in (" + pluSubArea.WhereValue + ")";
            if (pluPassWay.IdTextEdit.Text.Trim() != string.Empty)
                whereString += " and a.PassagewayID in (" + pluPassWay.WhereValue + ")";
            if (pluExtentCode.IdTextEdit.Text.Trim() != string.Empty)
                whereString += " and a.ExtentCode in (" + pluExtentCode.WhereValue + ")";
            // A status of -1 means all statuses. For any other status, a null PrintStatus counts
            // as 0, so filtering on 0 also returns locations that were never printed.
            if (lueStatus.Text.Trim() != string.Empty)
            {
                if (lueStatus.EditValue.ToString().Trim() != "-1")
                    whereString += " and IsNull(a.PrintStatus,0)  = " + lueStatus.EditValue.ToString().Trim();
            }

            #endregion
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            sbSql.Append(" Select ");
            // Flag starts at 0, so nothing is ticked, and PrintNum starts at 1 copy for every row;
            // the selection and print methods rely on both columns existing.
            sbSql.Append(" Cast(0 as int) Flag,a.StorerID,a.StorerCode,a.StorerDirec,a.StorerKind,a.StorerName,b.PasswayName,c.SubAreaName,d.StockName,IsNull(a.Printcount,0) PrintCount,1 PrintNum,a.PrintStatus ");
            // ShowCode adds hyphens only when StorerKind is 2, ExtentCode is 0 and the code has at
            // least six characters, splitting it 1-1-2-1-rest: A10203 becomes A-1-02-0-3. All
            // other codes are shown unchanged.
            sbSql.Append(" ,Case When a.StorerKind = '2'  and ExtentCode = '0' and Len(a.StorerCode) >=6  then Substring(a.StorerCode,1,1) + '-' + Substring(a.StorerCode,2,1) + '-' + Substring(a.StorerCode,3,2) + '-' + Substring(a.StorerCode,5,1) + '-' + Substring(a.StorerCode,6,100) Else a.StorerCode End ShowCode ");
            sbSql.Append(" From Wms_Bas_Storer a ");
            sbSql.Append(" Left join Wms_Bas_Passway b On a.CompanyID = b.CompanyID and a.PassagewayID = b.PasswayID ");
            sbSql.Append(" Left join Wms_Bas_SubArea c On a.CompanyID = c.CompanyID and a.SubareaID = c.SubareaID ");
            sbSql.Append(" Left join Bas_Stock d On a.CompanyID = d.CompanyID and a.StockID = d.StockID ");
            sbSql.Append(" Where 1 = 1 ");
            sbSql.Append(whereString);
            sbSql.Append(" Order By a.StorerCode ");
            dtMaster = FacPUB.Wordbook.ExecutQuery(sbSql.ToString());
            // The grid is bound to dtMaster's DefaultView, so any RowFilter set on that view also
            // changes which rows the grid displays.
            grdDetail.DataSource = dtMaster.DefaultView;
            gvDetail.BestFitColumns();
        }
        /// <summary>
        /// 打印
        /// </summary>
        protected override void BtnPrint_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The toolbar Print button always requests a real print, never a preview.
            Print(1);
        }
        /// <summary>
        /// 读取文件信息
        /// </summary>
        public byte[] ReadFile(string fileName)
        {
            // FileMode.Open requires the file to exist, and the whole content is read into one
            // array sized from the stream length.
            using (System.IO.FileStream fsForRead = new System.IO.FileStream(fileName, System.IO.FileMode.Open))
            {
                byte[] bytes = new byte[fsForRead.Length];
                fsForRead.Read(bytes, 0, (int)fsForRead.Length);
                fsForRead.Close();
                return bytes;
            }
        }
        #region --打印--
        /// <summary>
        /// 打印
        /// </summary>
        private void Print(int type)
        {
            // There is nothing to print before a refresh has loaded data, or when the query
            // returned no rows.
            if (dtMaster == null)
                return;
            if (dtMaster.Rows.Count == 0)
                return;

            //只打印勾选的数据
            DataRow[] xx = dtMaster.Select(" Flag = 1");
            // xx holds the ticked rows of dtMaster itself; the IsFull branch later uses them to
            // update each StorerID.
            if (xx.Length == 0)
            {
                CommonCls.HKMessageBox.Show(FrmWMS_GetRes.GetInfo("NoPrintStorerCode"));
                return;
            }
            int PrintByCompay = 0, IsFull = 0;
            string PortName = string.Empty;
            // The settings call fills IsFull and PortName by reference; only IsFull decides the
            // branch below.
            CommonCls.WMS_PrintBarSet.GetPrintPort(true, ref PrintByCompay, ref IsFull, ref PortName);
            FrmWMS_ScanBase.PlayBeep();
            // Answering No leaves the data and the print counts untouched.
            if (CommonCls.HKMessageBox.Show(FrmWMS_GetRes.GetInfo("SurePrintStorerCode"), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                return;

            //筛选出选中的数据
            dtMaster.DefaultView.RowFilter = " Flag = 1";
            // Copies the ticked rows into a new table and then clears the view filter; this also
            // removes any RowFilter that SelectData left on dtMaster's view.
            DataTable dtResult = dtMaster.DefaultView.ToTable();
            dtMaster.DefaultView.RowFilter = "";

            //按储位条码进行排序
            if (chkPrintFollowNo.Checked)
            {
                // The sort is set on dtResult's view, and dt below is a materialized copy in that
                // order.
                dtResult.DefaultView.Sort = "StorerCode";
            }
            DataTable dt = dtResult.DefaultView.ToTable();

            // IsFull 1 sends dtResult, with its view sorted when the box is checked, to
            // WMS_PrintData with the given type. Any other value goes to the raw-command path.
            if (IsFull == 1)
            {
                //打印
                WMS_PrintData loDataPrint = new WMS_PrintData(BillmoduleCode, type, dtResult);
                //更新储位打印状态及打印次数
                foreach (DataRow dr in xx)
                {
                    // Each ticked location gets PrintStatus 1 and its PrintCount raised by exactly
                    // 1, whatever its PrintNum and whether type was 1 or 2.
                    string strSql1 = " Update Wms_Bas_Storer Set PrintStatus = 1,PrintCount = IsNull(PrintCount,0) + 1 Where CompanyID = '" + FacPUB.SysParam.Company.ToString().Replace("'", "''") + "' and StorerID = '" + dr["StorerID"].ToString().Replace("'", "''") + "' ";
                    FacPUB.Wordbook.ExecutSql(strSql1);
                }

            }
            else
            {
                // On this path, type 2 only shows a message, and type 1 calls the parameterless
                // Print.
                if (type == 2)
                {
                    CommonCls.HKMessageBox.Show(FrmWMS_GetRes.GetInfo("wmsPrintLabelBox15"));
                }
                else
                    Print();
            }
        }
        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="dtResult"></param>
        /// <param name="_PortName"></param>
        private void PrintCommad(DataTable dtResult, string _PortName)
        {
            //添加数据到指令集合
            Dictionary<string, string> dicList;
            // Opens a TSC port under the caller's port name; each row of dtResult's view is sent
            // in turn, and the port is closed after the loop.
            string PortName = _PortName;
            CommonCls.PrintLabelTSC loPrintData = new CommonCls.PrintLabelTSC(PortName);
            loPrintData.OpenPort();
            string instruction;
            for (int i = 0; i < dtResult.DefaultView.Count; i++)
            {
                try
                {
                    // StorerDirec 0 to 3 pick the up, down, left and right templates in the
                    // PrintModle folder, and 4 or any other value picks the plain template. The
                    // file is read again for every row.
                    switch (dtResult.DefaultView[i]["StorerDirec"].ToString().Trim())
                    {
                        case "0":
                            instruction = System.IO.File.ReadAllText(Application.StartupPath + "\\PrintModle\\WMS_StorerCodeUp.txt");
                            break;
                        case "1":
                            instruction = System.IO.File.ReadAllText(Application.StartupPath + "\\PrintModle\\WMS_StorerCodeDown.txt");
                            break;
                        case "2":
                            instruction = System.IO.File.ReadAllText(Application.StartupPath + "\\PrintModle\\WMS_StorerCodeLeft.txt");
                            break;
                        case "3":
                            instruction = System.IO.File.ReadAllText(Application.StartupPath + "\\PrintModle\\WMS_StorerCodeRight.txt");
                            break;
                        case "4":
                            instruction = System.IO.File.ReadAllText(Application.StartupPath + "\\PrintModle\\WMS_StorerCode.txt");
                            break;
                        default:
                            instruction = System.IO.File.ReadAllText(Application.StartupPath + "\\PrintModle\\WMS_StorerCode.txt");
                            break;
                    }
                }
                catch (System.IO.FileNotFoundException)
                {
                    // A missing template stops the run at this row; rows already printed keep
                    // their database updates.
                    CommonCls.HKMessageBox.Show(FrmWMS_GetRes.GetInfo("NotFoundModelFile"), FrmPUB.FrmGetRes.GetInfo("formBaseTitle1"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                loPrintData.Instruction = instruction;
                dicList = new Dictionary<string, string>();

                string _StorerCode = dtResult.DefaultView[i]["StorerCode"].ToString().Trim();
                string _ShowCode = dtResult.DefaultView[i]["ShowCode"].ToString().Trim();
                string _StorerDirec = dtResult.DefaultView[i]["StorerDirec"].ToString().Trim();
                string _StorerKind = dtResult.DefaultView[i]["StorerKind"].ToString().Trim();
                int Num = Convert.ToInt32(dtResult.DefaultView[i]["PrintNum"].ToString().Trim());

                // [StorerCode] gets the raw code and [StorerCodeV] the hyphenated ShowCode; these
                // bracketed keys are what InitInstruction receives for the loaded template.
                dicList.Add("[StorerCode]", _StorerCode);
                dicList.Add("[StorerCodeV]", _ShowCode);
                loPrintData.InitInstruction(dicList);
                // Print is called with 1, while the update below adds the row's PrintNum to
                // PrintCount; with PrintNum 3, the count rises by 3.
                loPrintData.Print(1);
                string strSql1 = " Update Wms_Bas_Storer Set PrintStatus = 1,PrintCount = IsNull(PrintCount,0) + " + Num.ToString() + " Where CompanyID = '" + FacPUB.SysParam.Company.ToString().Replace("'", "''") + "' and StorerID = '" + dtResult.DefaultView[i]["StorerID"].ToString().Replace("'", "''") + "' ";
                FacPUB.Wordbook.ExecutSql(strSql1);
            }
            loPrintData.ClosePort();
        }
        /// <summary>
        /// 打印
        /// </summary>
        private void Print()
        {
            //筛选出选中的数据
            dtMaster.DefaultView.RowFilter = " Flag = 1";
            // Repeats the ticked-row extraction from Print(int), because this method reads
            // dtMaster directly instead of receiving the rows.
            DataTable dtResult = dtMaster.DefaultView.ToTable();
            dtMaster.DefaultView.RowFilter = "";

            //按储位码排序
            if (chkPrintFollowNo.Checked)
            {
                dtResult.DefaultView.Sort = "StorerCode";
            }
            DataTable dt = dtResult.DefaultView.ToTable();

            CommonCls.PrintLabel loPrint = null;
            // Stops with a prompt to set the port when the print settings have no PrintPort.
            if (string.IsNullOrEmpty(CommonCls.WMS_PrintBarSet.GetPrintSetParam("PrintPort")))
            {
                CommonCls.HKMessageBox.Show(FrmWMS_GetRes.GetInfo("PleaseSet") + FrmWMS_GetRes.GetInfo("Port"), FrmPUB.FrmGetRes.GetInfo("formBaseTitle1"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            string strFolder = "";
            // PrintDevice 0 selects the TSC class and 1 the GODEX class; the choice also sets the
            // template subfolder under PrintModle. Both classes take the port and the BaudRate
            // setting parsed as an integer.
            switch (CommonCls.WMS_PrintBarSet.GetPrintSetParam("PrintDevice"))
            {
                case "0":  //TSC
                    strFolder = "TSC";
                    loPrint = new CommonCls.PrintLabelTSC(CommonCls.WMS_PrintBarSet.GetPrintSetParam("PrintPort"), int.Parse(CommonCls.WMS_PrintBarSet.GetPrintSetParam("BaudRate")));
                    break;
                case "1":  //高迪
                    strFolder = "GODEX";
                    loPrint = new CommonCls.PrintLabelGODEX(CommonCls.WMS_PrintBarSet.GetPrintSetParam("PrintPort"), int.Parse(CommonCls.WMS_PrintBarSet.GetPrintSetParam("BaudRate")));
                    break;
                default:
                    new NullReferenceException("Does not support this printer");
                    break;
            }

            // The port stays open for the whole loop and is closed once after the last row.
            loPrint.OpenPort();
            string instruction;
            for (int i = 0; i < dt.DefaultView.Count; i++)
            {
                try
                {
                    // Uses the same direction-to-template mapping as PrintCommad, but the printer
                    // object loads the file from the device subfolder, for example
                    // PrintModle\TSC\WMS_StorerCodeUp.txt for direction 0.
                    switch (dt.DefaultView[i]["StorerDirec"].ToString().Trim())
                    {
                        case "0":
                            loPrint.GetInstructionFromFile(Application.StartupPath + "\\PrintModle\\" + strFolder + "\\WMS_StorerCodeUp.txt");
                            instruction = loPrint.Instruction;
                            break;
                        case "1":
                            loPrint.GetInstructionFromFile(Application.StartupPath + "\\PrintModle\\" + strFolder + "\\WMS_StorerCodeDown.txt");
                            instruction = loPrint.Instruction;
                            break;
                        case "2":
                            loPrint.GetInstructionFromFile(Application.StartupPath + "\\PrintModle\\" + strFolder + "\\WMS_StorerCodeLeft.txt");
                            instruction = loPrint.Instruction;
                            break;
                        case "3":
                            loPrint.GetInstructionFromFile(Application.StartupPath + "\\PrintModle\\" + strFolder + "\\WMS_StorerCodeRight.txt");
                            instruction = loPrint.Instruction;
                            break;
                        case "4":
                            loPrint.GetInstructionFromFile(Application.StartupPath + "\\PrintModle\\" + strFolder + "\\WMS_StorerCode.txt");
                            instruction = loPrint.Instruction;
                            break;
                        default:
                            loPrint.GetInstructionFromFile(Application.StartupPath + "\\PrintModle\\" + strFolder + "\\WMS_StorerCode.txt");
                            instruction = loPrint.Instruction;
                            break;
                    }
                }
                catch (System.IO.FileNotFoundException)
                {
                    // A missing template ends the run at this row with a message.
                    CommonCls.HKMessageBox.Show(FrmWMS_GetRes.GetInfo("NotFoundModelFile"), FrmPUB.FrmGetRes.GetInfo("formBaseTitle1"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                #region 根据模板初始化信息并打印
                Dictionary<string, string> dicList = new Dictionary<string, string>(); //添加数据到指令集合
                string _ShowStorerCode = dt.DefaultView[i]["ShowCode"].ToString().Trim();
                string _StorerDirec = dt.DefaultView[i]["StorerDirec"].ToString().Trim();
                string _StorerKind = dt.DefaultView[i]["StorerKind"].ToString().Trim();

                // Both placeholders get the hyphenated ShowCode here, unlike PrintCommad, which
                // puts the raw code in [StorerCode].
                dicList.Add("[StorerCode]", _ShowStorerCode);
                try
                {
                    dicList.Add("[StorerCodeV]", _ShowStorerCode);
                }
                catch (System.ArgumentOutOfRangeException)
                {
                    loPrint.ClosePort();
                    return;
                }
                // The freshly loaded template is set back before InitInstruction, so each row
                // starts from its own direction's template.
                loPrint.Instruction = instruction;
                loPrint.InitInstruction(dicList);
                // Each ticked row gets one Print() call; this method does not write to
                // Wms_Bas_Storer.
                loPrint.Print();
                #endregion
            }
            loPrint.ClosePort();

        }
        #endregion

        /// <summary>
        /// 新增
        /// </summary>
        protected override void BtnAdd_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }
        #region --单元格值变更--
        /// <summary>
        /// Writes an edited value straight into the focused row's DataRow. Null and empty values
        /// are skipped, and any exception is swallowed without a message.
        /// </summary>
        private void grid_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            try
            {
                if (e.Value != System.DBNull.Value && e.Value.ToString() != string.Empty)
                {
                    if (gvDetail.FocusedRowHandle >= 0)
                    {
                        // The focused row handle is resolved through the grid to its data row, so
                        // grid sorting and filtering do not change which row is written.
                        DataRow drFocused = gvDetail.GetDataRow(gvDetail.FocusedRowHandle);
                        drFocused[e.Column.FieldName] = e.Value;
                    }
                }
            }
            catch { }
        }
        #endregion
        #region --PopupLookUp读取--
        /// <summary>
        /// PopupLookUp读取
        /// </summary>
        protected override void plu_LookUpOpen(object sender, System.EventArgs e)
        {
            // Stores the lookup's current ID in PluOldValue before the list opens.
            HK.Controls.PopupLookUpEdit GridPLU = (HK.Controls.PopupLookUpEdit)sender;
            PluOldValue = GridPLU.IDValue.Trim();
            // Passageway and sub-area lookups are matched on DataModuleCode without regard to
            // case. When a warehouse is chosen, their list is limited to that warehouse's StockID
            // values.
            if (GridPLU.DataModuleCode.ToUpper() == ("Wms_Bas_Passway").ToUpper() || GridPLU.DataModuleCode.ToUpper() == ("Wms_Bas_SubArea").ToUpper())
            {
                if (!string.IsNullOrEmpty(plu_StockID.IdTextEdit.Text.Trim()))
                {
                    GridPLU.DataFilter = " StockID in (" + plu_StockID.WhereValue + ")";
                }
                // BillmoduleCode tells the loader which form asks, so Form_Load must have run
                // before a lookup opens.
                GridPLU.DataSource = CommonCls.HKEMLookUpData.GetBaseData(BillmoduleCode, GridPLU.DataModuleCode, GridPLU.DataFilter);
            }
            else
            {
                GridPLU.DataSource = CommonCls.HKEMLookUpData.GetBaseData(BillmoduleCode, GridPLU.DataModuleCode, GridPLU.DataFilter);
            }
        }
        /// <summary>
        /// PopupLookUp读取
        /// </summary>
        protected override void plu_LookUpRefresh(object sender, System.EventArgs e)
        {
            HK.Controls.PopupLookUpEdit GridPLU = (HK.Controls.PopupLookUpEdit)sender;
            // Clears the cached base data for this module so the load below fetches fresh rows;
            // the filtering then works the same way as in plu_LookUpOpen.
            FacPUB.BaseData.SetBaseData(GridPLU.DataModuleCode, null);

            if (GridPLU.DataModuleCode.ToUpper() == ("Wms_Bas_Passway").ToUpper() || GridPLU.DataModuleCode.ToUpper() == ("Wms_Bas_SubArea").ToUpper())
            {
                if (!string.IsNullOrEmpty(plu_StockID.IdTextEdit.Text.Trim()))
                {
                    GridPLU.DataFilter = " StockID in (" + plu_StockID.WhereValue + ")";
                }
                GridPLU.DataSource = CommonCls.HKEMLookUpData.GetBaseData(BillmoduleCode, GridPLU.DataModuleCode, GridPLU.DataFilter);
            }
            else
            {
                GridPLU.DataSource = CommonCls.HKEMLookUpData.GetBaseData(BillmoduleCode, GridPLU.DataModuleCode, GridPLU.DataFilter);
            }
        }
        /// <summary>
        /// PopupLookUp读取
        /// </summary>
        protected override void plu_LookUpOpenBase(object sender, System.EventArgs e)
        {
            // Only passes the call to the base class.
            base.plu_LookUpOpenBase(sender, e);
        }
        #endregion

        /// <summary>
        /// 全选(Link单击) 
        /// </summary>
        private void lklSelectAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Mode 1 ticks every row that the grid filter lets through.
            SelectData(1);
        }
        /// <summary>
        /// 反选(Link单击)
        /// </summary>
        private void lklMSReSelect_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Mode 2 toggles the tick of every row that the grid filter lets through.
            SelectData(2);
        }
        /// <summary>
        /// 全消(Link单击)
        /// </summary>
        private void lklMSCancleAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Mode 0 clears the tick of every row that the grid filter lets through.
            SelectData(0);
        }
        /// <summary>
        /// 选择Flag
        /// 0、全清；1、全选；2、反选
        /// </summary>
        /// <param name="_type"></param>
        private void SelectData(int _type)
        {
            // Returns when nothing is loaded or the grid shows no rows.
            if (dtMaster == null || dtMaster.DefaultView.Count <= 0 || gvDetail.RowCount <= 0)
                return;

            // The Flag column filter is cleared first; otherwise the translated filter could
            // contain Flag, and changing Flag in the loop would drop rows from the view and shift
            // the indexes.
            if (gvDetail.Columns["Flag"] != null)
                gvDetail.Columns["Flag"].ClearFilter();

            // Turns the grid's remaining filter into DataView syntax, so only rows the user can
            // see are changed.
            string Filter = DevExpress.Data.Filtering.CriteriaToWhereClauseHelper.GetDataSetWhere(gvDetail.ActiveFilterCriteria);
            dtMaster.DefaultView.RowFilter = Filter;
            for (int i = 0; i < dtMaster.DefaultView.Count; i++)
            {
                if (_type != 2)
                {
                    // Modes 0 and 1 write the mode number itself as the Flag value and skip rows
                    // that already have it.
                    if (Convert.ToInt32(dtMaster.DefaultView[i]["Flag"].ToString()) != _type)
                    {
                        dtMaster.DefaultView[i]["Flag"] = _type;
                        dtMaster.DefaultView[i].EndEdit();
                    }
                }
                else
                {
                    // Mode 2 flips each row, so Flags 1, 0, 0 become 0, 1, 1.
                    if (Convert.ToInt32(dtMaster.DefaultView[i]["Flag"].ToString()) == 0)
                        dtMaster.DefaultView[i]["Flag"] = 1;
                    else
                        dtMaster.DefaultView[i]["Flag"] = 0;
                    dtMaster.DefaultView[i].EndEdit();
                }
            }
            // The view keeps the grid's filter afterwards; Print later resets it to empty.
            dtMaster.DefaultView.RowFilter = Filter;
        }
    }
}
