/*
 * Edits the label-printer, default-printer, electronic-scale and print-template settings and
 * stores them in an XML file as a table of KeyCode/KeyValue string pairs. The constructor first
 * fills every lookup and combo list, then reads the file, so stored values land on items that
 * already exist. Loading and saving walk the child controls of each of the four tab pages. Each
 * control's key is its Name minus the first three characters, so renaming a control changes its
 * key in the file, and values saved under the old key are no longer read back. The two "enable"
 * check boxes make their page's editors read-only while they are cleared.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.IO;
using LanguageResource;
using DevExpress.XtraTab;
using CommonCls;
using System.IO.Ports;
using System.Drawing.Printing;
namespace FrmWMS.MaterialScan
{
    public partial class FrmWMS_PrintBarParamSet : FrmPUB.FrmBase
    {
        /// <summary>
        /// Full path of the settings file, taken from WMS_PrintBarSet in the constructor; both
        /// LoadParsFromFile and SaveMagSet use it.
        /// </summary>
        string IniFilePath;
        /// <summary>
        /// Shared in-memory copy of the settings file. ReadXml fills it on load, and SaveMagSet
        /// clears and rebuilds it before writing. Its two string columns are added in the
        /// constructor.
        /// </summary>
        DataTable MagSetTable = new DataTable("MagSetTable");


        /// <summary>
        /// The order of steps matters: the controls must exist, their lists must be bound and the
        /// table columns defined before LoadParsFromFile assigns saved values to them.
        /// </summary>
        public FrmWMS_PrintBarParamSet()
        {
            // Creates the controls with their designer texts. InitLanguage then replaces those
            // texts with resource strings.
            InitializeComponent();

            //文件目录
            IniFilePath = WMS_PrintBarSet.WmsPrintParamSetPath;

            //绑定控件文本值
            this.InitLanguage();
            //绑定串口
            this.BindPort();
            //绑定打印机
            this.BindPrint();
            //条码打印设备类别
            CommonCls.FrmPublic.SetSysStateLookUpEdit("", "SysState", luePrintDevice, "StateFixFlag='WMS_PrintDevice'");

            //串口打印机波特率
            CommonCls.FrmPublic.SetSysStateLookUpEdit("", "SysState", lueBaudRate, "StateFixFlag='BaudRate'");
            // Puts the port and device lookups on -1, a value no list row is expected to match, so
            // they start with no selection shown (NullText is empty).
            luePrintPort.EditValue = -1;
            luePrintDevice.EditValue = -1;

            // The printer baud-rate lookup starts at the string "9600" when no saved value
            // replaces it.
            lueBaudRate.EditValue = "9600";
            // These two columns are the whole file schema. They must exist before ReadXml in
            // LoadParsFromFile and before SaveMagSet calls NewRow.
            MagSetTable.Columns.Add("KeyCode", typeof(string));
            MagSetTable.Columns.Add("KeyValue", typeof(string));


            //默认打印份数
            CommonCls.FrmPublic.SetMaskProperty(speLabelSet, 0, 2, 1, 1);
            //启用命令打印设备
            chkUsedDevice.EditValueChanged += new EventHandler(chkUsedDevice_EditValueChanged);
            // Called once directly so the device editors and the test button get their read-only
            // or enabled state before the user changes the check box.
            chkUsedDevice_EditValueChanged(null, null);

            //称重模块参数设置
            CommonCls.FrmPublic.SetSysStateLookUpEdit("", "SysState", lueWeightPortBaudRate, "StateFixFlag='BaudRate'");
            lueWeightPort.EditValue = -1;
            // Unlike chkUsedDevice, this handler stays attached during loading, so the scale
            // editors follow the check box as LoadParsFromFile sets it.
            chkUsedWeightDevice.EditValueChanged += new EventHandler(chkUsedWeightDevice_EditValueChanged);
            chkUsedWeightDevice_EditValueChanged(null, null);
            CommonCls.FrmPublic.SetSysStateLookUpEdit("", "SysState", lueScaleModel, "StateFixFlag='ElectronicScaleModel'");
            // Final weight-port value when no settings file exists. When the file exists, loading
            // replaces it with the saved value, or with "-1" if the key is missing.
            lueWeightPort.EditValue =1;

            //打印模版设置选项卡 绑定数据
            this.IniTab4();
            //读取数据
            LoadParsFromFile(IniFilePath);

        }

        /// <summary>
        /// 绑定控件文本值
        /// </summary>
        private void InitLanguage()
        {
            //绑定标题
            this.Text = FrmWMS_GetRes.GetInfo("PrintBarParamSet1");
            //绑定按钮文本
            btnSave.Text = FrmWMS_GetRes.GetInfo("PrintBarParamSet2");
            // The close button uses the shared "btnExit" resource text rather than a text from
            // this form's set.
            btnCancel.Text = FrmWMS_GetRes.GetInfo("btnExit");
            //选择条码打印设备页签
            xtraTabPage1.Text = FrmWMS_GetRes.GetInfo("PrintBarParamSet4");
            // Each label gets its text from a resource key. Only the text changes; the Name, which
            // the settings keys come from, stays as it is.
            chkUsedDevice.Text = FrmWMS_GetRes.GetInfo("PrintBarParamSet7");
            this.lblDevice.Text = FrmWMS_GetRes.GetInfo("PrintBarParamSet5");
            this.lblPort.Text = FrmWMS_GetRes.GetInfo("PrintBarParamSet6");
            this.lbl_BaudRate.Text = FrmWMS_GetRes.GetInfo("PrintBarParamSet13");
            this.lbl_ColumSet.Text = FrmWMS_GetRes.GetInfo("PrintBarParamSet14");
            //默认打印机设置页签
            xtraTabPage2.Text = FrmWMS_GetRes.GetInfo("PrintBarParamSet8");
            this.lbl_BoxPrint.Text = FrmWMS_GetRes.GetInfo("PrintBarParamSet9");
            this.lbl_BoxPrint2.Text = FrmWMS_GetRes.GetInfo("PrintBarParamSet20");
            this.lbl_BoxDetailPrint.Text = FrmWMS_GetRes.GetInfo("PrintBarParamSet10");
            this.lbl_PrintExpress.Text = FrmWMS_GetRes.GetInfo("PrintBarParamSet21");
            //电子秤参数设置
            xtraTabPage3.Text =FrmWMS_GetRes.GetInfo("PrintBarParamSet30");
            chkUsedWeightDevice.Text =FrmWMS_GetRes.GetInfo("PrintBarParamSet31");
            // These two labels use the shared "Port" and "BaudRate" resources. The same resources
            // are used in the print-test messages.
            lbl_Weight_Port.Text = FrmWMS_GetRes.GetInfo("Port");
            lbl_Weight_BaudRate.Text = FrmWMS_GetRes.GetInfo("BaudRate");
            
            //打印模版设置
            this.xtraTabPage4.Text = FrmWMS_GetRes.GetInfo("PrintBarParamSet40");
            this.lbl_BoxCode.Text = FrmWMS_GetRes.GetInfo("PrintBarParamSet41");
            this.lbl_StorerCode.Text = FrmWMS_GetRes.GetInfo("PrintBarParamSet42");
            this.lbl_SowingBill.Text = FrmWMS_GetRes.GetInfo("PrintBarParamSet43");
            this.lbl_BoxTip.Text = FrmWMS_GetRes.GetInfo("PrintBarParamSet44");
            this.lbl_BoxDetail.Text = FrmWMS_GetRes.GetInfo("PrintBarParamSet45");
            this.lbl_OutDetial.Text = FrmWMS_GetRes.GetInfo("PrintBarParamSet46");
            this.lbl_TransDetail.Text = FrmWMS_GetRes.GetInfo("PrintBarParamSet47");


        }
        /// <summary>
        ///  打印模版设置选项卡 绑定数据
        /// </summary>
        private void IniTab4()
        {
            // Each template lookup lists rows of the PrintTemplate table for one ModuleCode, and
            // only repx files marked AllowUsed=1. The lookup stores PrtTmpID as its value and
            // shows PrtTmpName.
            CommonCls.FrmPublic.SetLookUpEdit("", "PrintTemplate", gluSowPrintTemplateID, "PrtTmpID;PrtTmpName", "PrtTmpID", "PrtTmpName", "ModuleCode='WMS_PrintSowList' and FileType='repx' and AllowUsed=1");
            CommonCls.FrmPublic.SetLookUpEdit("", "PrintTemplate", gluStorerCodeTemplateID, "PrtTmpID;PrtTmpName", "PrtTmpID", "PrtTmpName", "ModuleCode='WMS_StorerCode' and FileType='repx' and AllowUsed=1");
            CommonCls.FrmPublic.SetLookUpEdit("", "PrintTemplate", gluBoxCodeTemplateID, "PrtTmpID;PrtTmpName", "PrtTmpID", "PrtTmpName", "ModuleCode='WMS_BoxCode' and FileType='repx' and AllowUsed=1");
            CommonCls.FrmPublic.SetLookUpEdit("", "PrintTemplate", gluBoxUpPrintTemplateID, "PrtTmpID;PrtTmpName", "PrtTmpID", "PrtTmpName", "ModuleCode='WMS_BoxUp' and FileType='repx' and AllowUsed=1");
            CommonCls.FrmPublic.SetLookUpEdit("", "PrintTemplate", gluBoxUp2PrintTemplateID, "PrtTmpID;PrtTmpName", "PrtTmpID", "PrtTmpName", "ModuleCode='WMS_BoxUp2' and FileType='repx' and AllowUsed=1");
            CommonCls.FrmPublic.SetLookUpEdit("", "PrintTemplate", gluBoxUpDetailPrintTemplateID, "PrtTmpID;PrtTmpName", "PrtTmpID", "PrtTmpName", "ModuleCode='WMS_BoxUpDetail' and FileType='repx' and AllowUsed=1");
            CommonCls.FrmPublic.SetLookUpEdit("", "PrintTemplate", gluOutTranPrintTemplateID, "PrtTmpID;PrtTmpName", "PrtTmpID", "PrtTmpName", "ModuleCode='WMS_OutTran' and FileType='repx' and AllowUsed=1");

            //清空重绑定
            gluSowPrintTemplateID.Properties.NullText = "";
            // An empty NullText makes a lookup with no matching value look blank. LoadParsFromFile
            // relies on this when it assigns "-1" for a missing template key.
            gluStorerCodeTemplateID.Properties.NullText = "";
            gluBoxCodeTemplateID.Properties.NullText = "";
            gluBoxUpPrintTemplateID.Properties.NullText = "";
            gluBoxUp2PrintTemplateID.Properties.NullText = "";
            gluBoxUpDetailPrintTemplateID.Properties.NullText = "";
            gluOutTranPrintTemplateID.Properties.NullText = "";

        }
        /// <summary>
        /// 称重模块 启用命令打印
        /// </summary>
        private void chkUsedWeightDevice_EditValueChanged(object sender, EventArgs e)
        {
            // While the scale check box is cleared, port, baud rate and scale model become
            // read-only. Their stored values then become "-1" on save.
            lueWeightPort.Properties.ReadOnly = !chkUsedWeightDevice.Checked;
            lueWeightPortBaudRate.Properties.ReadOnly = !chkUsedWeightDevice.Checked;
            lueScaleModel.Properties.ReadOnly = !chkUsedWeightDevice.Checked;
        }

        /// <summary>
        /// 保存配置文件
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The three lookups are checked only when command printing is enabled. When it is
            // disabled, SaveMagSet writes "-1" for them anyway.
            if (chkUsedDevice.Checked)
            {
                // Each check tests the displayed Text, so a lookup whose value matches no row
                // (blank because of NullText) counts as unselected. The first blank field gets a
                // message and the focus, and nothing is saved.
                if (luePrintDevice.Text.Trim() == string.Empty)
                {
                    HKMessageBox.Show(lblDevice.Text + HKMsgInfo.GetResString(HKTipInfo.SelectItem));
                    luePrintDevice.Focus();
                    return;
                }
                if (luePrintPort.Text.Trim() == string.Empty)
                {
                    HKMessageBox.Show(lblPort.Text + HKMsgInfo.GetResString(HKTipInfo.SelectItem));
                    luePrintPort.Focus();
                    return;
                }
                if (lueBaudRate.Text.Trim() == string.Empty)
                {
                    HKMessageBox.Show(lbl_BaudRate.Text + HKMsgInfo.GetResString(HKTipInfo.SelectItem));
                    lueBaudRate.Focus();
                    return;
                }

            }
            // SaveMagSet returns 1 on success and 0 on any exception, which picks the success or
            // the failure message.
            if (this.SaveMagSet() == 1)
            {
                HKMessageBox.Show(FrmWMS_GetRes.GetInfo("PrintBarParamSet11"), FrmPUB.FrmGetRes.GetInfo("formBaseTitle1"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                HKMessageBox.Show(FrmWMS_GetRes.GetInfo("PrintBarParamSet12"), FrmPUB.FrmGetRes.GetInfo("formBaseTitle1"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        private void chkAllowUsed_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {

        }

        /// <summary>
        /// 关闭
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without saving; edits made since the last save are discarded.
            this.Close();
        }
         /// <summary>
        /// 加载参数
        /// </summary>
        private void LoadParsFromFile(string ConfigFilePath)
        {
            try
            {
                // Detaching stops the handler from running for each value that loading assigns.
                // The finally block reattaches it and runs it once.
                chkUsedDevice.EditValueChanged -= new EventHandler(chkUsedDevice_EditValueChanged);
                if (File.Exists(ConfigFilePath))
                {
                    // ReadXml adds the file's rows to MagSetTable. If there is no file, the
                    // controls keep the defaults set in the constructor.
                    MagSetTable.ReadXml(ConfigFilePath);
                    // No RowFilter has been set yet, so this counts all rows read. An empty file
                    // leaves every control as it is.
                    if (MagSetTable.DefaultView.Count > 0)
                    {
                        string KeyCode = "";
                        string KeyValue = "";
                        #region 第一分组
                        for (int i = 0; i < xtraTabPage1.Controls.Count; i++)
                        {

                            // The key is the control name minus its three-letter prefix. For
                            // example, luePrintPort becomes "PrintPort", chkUsedDevice becomes
                            // "UsedDevice", and lbl_BaudRate becomes "_BaudRate".
                            KeyCode = xtraTabPage1.Controls[i].Name;
                            KeyCode = KeyCode.Remove(0, 3);
                            //找开启用那一行，然后读取下面的值
                            MagSetTable.DefaultView.RowFilter = " KeyCode = '" + KeyCode + "'";
                            // When the filter matches more than one row, only the first row's
                            // value is used. When it matches none, the value is empty and each
                            // editor type applies its own default below.
                            if (MagSetTable.DefaultView.Count > 0)
                            {
                                // The value is always handled as a string, for example "COM3" for
                                // a port. A LookUpEdit gets this string as its EditValue, so a
                                // match depends on the bound key column holding strings.
                                KeyValue = MagSetTable.DefaultView[0]["KeyValue"].ToString();
                            }
                            else
                            {
                                KeyValue = string.Empty;
                            }
                            if (xtraTabPage1.Controls[i].GetType() == typeof(DevExpress.XtraEditors.LookUpEdit))
                            {
                                // A missing lookup key becomes "-1", the same no-selection value
                                // the constructor uses.
                                if (KeyValue == string.Empty)
                                {
                                    KeyValue = "-1";
                                }
                                ((DevExpress.XtraEditors.LookUpEdit)xtraTabPage1.Controls[i]).EditValue = KeyValue;
                            }
                            if (xtraTabPage1.Controls[i].GetType() == typeof(DevExpress.XtraEditors.CheckEdit))
                            {
                                // A missing check-box key means unchecked. Saved values are
                                // "True"/"False" from bool.ToString, and Convert.ToBoolean parses
                                // these without regard to case.
                                if (KeyValue == string.Empty)
                                {
                                    KeyValue = "false";
                                }
                                ((DevExpress.XtraEditors.CheckEdit)xtraTabPage1.Controls[i]).Checked = Convert.ToBoolean(KeyValue);
                            }
                            if (xtraTabPage1.Controls[i].GetType() == typeof(DevExpress.XtraEditors.SpinEdit))
                            {
                                if (KeyValue == string.Empty)
                                {
                                    // A missing column count becomes 1, the spin editor's minimum.
                                    // decimal.Parse reads the decimal text that SaveMagSet wrote.
                                    KeyValue = "1";
                                }
                                ((DevExpress.XtraEditors.SpinEdit)xtraTabPage1.Controls[i]).EditValue = decimal.Parse(KeyValue);
                            }

                        }
                        #endregion
                        #region 第二分组
                        for (int i = 0; i < xtraTabPage2.Controls.Count; i++)
                        {

                            KeyCode = xtraTabPage2.Controls[i].Name;
                            KeyCode = KeyCode.Remove(0, 3);
                            //找开启用那一行，然后读取下面的值
                            MagSetTable.DefaultView.RowFilter = " KeyCode = '" + KeyCode + "'";
                            if (MagSetTable.DefaultView.Count > 0)
                            {
                                KeyValue = MagSetTable.DefaultView[0]["KeyValue"].ToString();
                            }
                            else
                            {
                                KeyValue = string.Empty;

                            }
                            // Printer combos get the stored printer name as their Text. An empty
                            // value selects the blank first item that BindPrint adds.
                            if (xtraTabPage2.Controls[i].GetType() == typeof(DevExpress.XtraEditors.ComboBoxEdit))
                            {
                                ((DevExpress.XtraEditors.ComboBoxEdit)xtraTabPage2.Controls[i]).Text = KeyValue;

                            }

                        }
                        #endregion
                        #region 第三标签
                        for (int i = 0; i < xtraTabPage3.Controls.Count; i++)
                        {

                            KeyCode = xtraTabPage3.Controls[i].Name;
                            KeyCode = KeyCode.Remove(0, 3);
                            //找开启用那一行，然后读取下面的值
                            MagSetTable.DefaultView.RowFilter = " KeyCode = '" + KeyCode + "'";
                            if (MagSetTable.DefaultView.Count > 0)
                            {
                                KeyValue = MagSetTable.DefaultView[0]["KeyValue"].ToString();
                            }
                            else
                            {
                                KeyValue = string.Empty;
                            }
                            // The scale page follows the same rules as the first page, but has no
                            // SpinEdit.
                            if (xtraTabPage3.Controls[i].GetType() == typeof(DevExpress.XtraEditors.LookUpEdit))
                            {
                                if (KeyValue == string.Empty)
                                {
                                    KeyValue = "-1";
                                }
                                ((DevExpress.XtraEditors.LookUpEdit)xtraTabPage3.Controls[i]).EditValue = KeyValue;
                            }
                            if (xtraTabPage3.Controls[i].GetType() == typeof(DevExpress.XtraEditors.CheckEdit))
                            {
                                if (KeyValue == string.Empty)
                                {
                                    KeyValue = "false";
                                }
                                ((DevExpress.XtraEditors.CheckEdit)xtraTabPage3.Controls[i]).Checked = Convert.ToBoolean(KeyValue);
                            }

                        }
                        #endregion
                        #region 第四标签
                        for (int i = 0; i < xtraTabPage4.Controls.Count; i++)
                        {

                            KeyCode = xtraTabPage4.Controls[i].Name;
                            KeyCode = KeyCode.Remove(0, 3);
                            //找开启用那一行，然后读取下面的值
                            MagSetTable.DefaultView.RowFilter = " KeyCode = '" + KeyCode + "'";
                            if (MagSetTable.DefaultView.Count > 0)
                            {
                                KeyValue = MagSetTable.DefaultView[0]["KeyValue"].ToString();
                            }
                            else
                            {
                                KeyValue = string.Empty;
                            }
                            // A missing template key becomes "-1", which matches no PrtTmpID, so
                            // the lookup shows blank.
                            if (xtraTabPage4.Controls[i].GetType() == typeof(DevExpress.XtraEditors.GridLookUpEdit))
                            {
                                if (KeyValue == string.Empty)
                                {
                                    KeyValue = "-1";
                                }
                                ((DevExpress.XtraEditors.GridLookUpEdit)xtraTabPage4.Controls[i]).EditValue = KeyValue;
                            }

                        }
                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while reading or parsing is only reported. Controls set before the
                // error keep their new values, and the rest keep their defaults.
                HKMessageBox.Show(ex.Message);

            }
            finally
            {
                // Always runs, even after an error, so the check box is reattached exactly once
                // and the device editors match its final state.
                chkUsedDevice.EditValueChanged += new EventHandler(chkUsedDevice_EditValueChanged);
                // Brings the device editors' read-only state and the test button into line with
                // the loaded check-box value.
                chkUsedDevice_EditValueChanged(null, null);

            }

        }
        /// <summary>
        /// 保存文件
        /// </summary>
        private int SaveMagSet()
        {
            try
            {

                // Clear removes every row rather than marking rows as deleted, so the table then
                // holds only what this save adds.
                MagSetTable.Clear();
                string KeyCode = string.Empty;
                string KeyValue = string.Empty;


                #region //tabpage1
                // Every child control on the page, labels and the test button included, adds a row
                // keyed by its name minus three characters. KeyValue is set only for the editor
                // types tested below.
                for (int i = 0; i <= xtraTabPage1.Controls.Count - 1; i++)
                {
                    KeyCode = xtraTabPage1.Controls[i].Name;
                    KeyCode = KeyCode.Remove(0, 3);
                    //是否启用
                    if (xtraTabPage1.Controls[i].GetType() == typeof(DevExpress.XtraEditors.LookUpEdit))
                    {
                        // When command printing is disabled, all three device lookups are stored
                        // as "-1", whatever they show.
                        if (chkUsedDevice.Checked)
                        {
                            // EditValue.ToString() throws on a null value. That exception is
                            // caught below, and SaveMagSet then returns 0.
                            KeyValue = ((DevExpress.XtraEditors.LookUpEdit)xtraTabPage1.Controls[i]).EditValue.ToString();
                        }
                        else
                        {
                            KeyValue = "-1";
                        }
                    }
                    if (xtraTabPage1.Controls[i].GetType() == typeof(DevExpress.XtraEditors.CheckEdit))
                    {
                        // Stored as "True" or "False", the form that LoadParsFromFile parses back.
                        KeyValue = ((DevExpress.XtraEditors.CheckEdit)xtraTabPage1.Controls[i]).Checked.ToString();
                    }

                    if (xtraTabPage1.Controls[i].GetType() == typeof(DevExpress.XtraEditors.SpinEdit))
                    {
                        // The spin value is stored as decimal text, for example "2" for two
                        // columns.
                        KeyValue = ((DevExpress.XtraEditors.SpinEdit)xtraTabPage1.Controls[i]).EditValue.ToString();
                    }

                    DataRow dr = MagSetTable.NewRow();
                    dr["KeyCode"] = KeyCode;
                    dr["KeyValue"] = KeyValue;
                    MagSetTable.Rows.Add(dr);

                }
                #endregion
                #region //tabpage2
                for (int i = 0; i <= xtraTabPage2.Controls.Count - 1; i++)
                {
                    KeyCode = xtraTabPage2.Controls[i].Name;
                    KeyCode = KeyCode.Remove(0, 3);
                    if (xtraTabPage2.Controls[i].GetType() == typeof(DevExpress.XtraEditors.ComboBoxEdit))
                    {
                        // The printer combos store their Text, which is either a printer name from
                        // the list or an empty string.
                        KeyValue = ((DevExpress.XtraEditors.ComboBoxEdit)xtraTabPage2.Controls[i]).Text.ToString();
                    }
                    DataRow dr = MagSetTable.NewRow();
                    dr["KeyCode"] = KeyCode;
                    dr["KeyValue"] = KeyValue;
                    MagSetTable.Rows.Add(dr);

                }
                #endregion
                #region //tabpage3
                for (int i = 0; i <= xtraTabPage3.Controls.Count - 1; i++)
                {
                    KeyCode = xtraTabPage3.Controls[i].Name;
                    KeyCode = KeyCode.Remove(0, 3);
                    //是否启用
                    if (xtraTabPage3.Controls[i].GetType() == typeof(DevExpress.XtraEditors.LookUpEdit))
                    {
                        // The scale lookups are stored only when chkUsedWeightDevice is checked;
                        // otherwise they are stored as "-1".
                        if (chkUsedWeightDevice.Checked)
                        {
                            KeyValue = ((DevExpress.XtraEditors.LookUpEdit)xtraTabPage3.Controls[i]).EditValue.ToString();
                        }
                        else
                        {
                            KeyValue = "-1";
                        }
                    }
                    if (xtraTabPage3.Controls[i].GetType() == typeof(DevExpress.XtraEditors.CheckEdit))
                    {
                        KeyValue = ((DevExpress.XtraEditors.CheckEdit)xtraTabPage3.Controls[i]).Checked.ToString();
                    }

                    DataRow dr = MagSetTable.NewRow();
                    dr["KeyCode"] = KeyCode;
                    dr["KeyValue"] = KeyValue;
                    MagSetTable.Rows.Add(dr);

                }

                #endregion
                #region //tabpage4
                // Unlike the other pages, KeyValue is reset for each control here, so labels and
                // empty lookups store an empty string.
                for (int i = 0; i <xtraTabPage4.Controls.Count; i++)
                {
                    KeyCode = xtraTabPage4.Controls[i].Name;
                    KeyCode = KeyCode.Remove(0, 3);
                    KeyValue = "";
                    //是否启用
                    if (xtraTabPage4.Controls[i].GetType() == typeof(DevExpress.XtraEditors.GridLookUpEdit))
                    {
                        DevExpress.XtraEditors.GridLookUpEdit glue = (DevExpress.XtraEditors.GridLookUpEdit)xtraTabPage4.Controls[i];
                        // A template lookup with no value is stored as an empty string, which
                        // loading turns into "-1".
                        if (glue.EditValue!=null)
                        {
                            KeyValue = glue.EditValue.ToString();
                        }
                    }
       
                    DataRow dr = MagSetTable.NewRow();
                    dr["KeyCode"] = KeyCode;
                    dr["KeyValue"] = KeyValue;
                    MagSetTable.Rows.Add(dr);

                }
                #endregion
                // Rows added since Clear count as changes, so the file is written whenever at
                // least one control produced a row.
                if (MagSetTable.GetChanges() != null)
                {
                    // Creates the configuration directory first so WriteXml can create the file on
                    // a new machine.
                    if (!Directory.Exists(WMS_PrintBarSet.WmsConfigFileDirectory)) Directory.CreateDirectory(WMS_PrintBarSet.WmsConfigFileDirectory);
                    // WriteSchema puts the column definitions into the file together with the
                    // rows.
                    MagSetTable.WriteXml(IniFilePath, XmlWriteMode.WriteSchema);
                }
                // Reports success even when nothing was written. Any exception above leads to the
                // catch and returns 0.
                return 1;
            }
            catch
            {
                return 0;
            }

        }

        /// <summary>
        /// 启用命令打印设备
        /// </summary>
        private void chkUsedDevice_EditValueChanged(object sender, EventArgs e)
        {
            // When the device check box is cleared, all four device editors become read-only and
            // the test button is disabled.
            luePrintDevice.Properties.ReadOnly = !chkUsedDevice.Checked;
            luePrintPort.Properties.ReadOnly = !chkUsedDevice.Checked;
            lueBaudRate.Properties.ReadOnly = !chkUsedDevice.Checked;
            speLabelSet.Properties.ReadOnly = !chkUsedDevice.Checked;
            btnPrintTest.Enabled = chkUsedDevice.Checked;
        }
        ///<summary>
        /// 绑定串口
        /// </summary>
        private void BindPort()
        {
            // Lists the serial port names present on this machine. With no ports, both port
            // lookups get an empty list.
            string[] ports = SerialPort.GetPortNames();
            DataTable dt = new DataTable();
            dt.Columns.Add("PortCode", typeof(string));
            dt.Columns.Add("PortName", typeof(string));
            for (int i = 0; i < ports.Length; i++)
            {
                DataRow dr = dt.NewRow();
                dr["PortCode"] = ports[i].ToString();
                dr["PortName"] = ports[i].ToString();
                dt.Rows.Add(dr);
            }
            // The same table backs both the printer port and the scale port lookups. Code and name
            // are the same port string, for example "COM1".
            CommonCls.FrmPublic.SetLookUpEdit(dt, luePrintPort, "PortCode", "PortName", "");
            CommonCls.FrmPublic.SetLookUpEdit(dt, lueWeightPort, "PortCode", "PortName", "");


        }
        /// <summary>
        /// 绑定打印机
        /// </summary>
        private void BindPrint()
        {
            // The blank first item in each printer combo lets a saved empty printer name be shown
            // and chosen.
            cmbBoxPrint.Properties.Items.Add("");
            cmbBoxPrint2.Properties.Items.Add("");
            cmbBoxDetailPrint.Properties.Items.Add("");
            cmbExpressPrint.Properties.Items.Add("");
            PrintDocument my_printDocument = new PrintDocument();
            string strDefaultPrinter = my_printDocument.PrinterSettings.PrinterName;
            // Every installed printer is added to all four combos, in the order the system lists
            // them.
            foreach (string sPrinterName in PrinterSettings.InstalledPrinters)
            {
                cmbBoxPrint.Properties.Items.Add(sPrinterName);
                cmbBoxPrint2.Properties.Items.Add(sPrinterName);
                cmbBoxDetailPrint.Properties.Items.Add(sPrinterName);
                cmbExpressPrint.Properties.Items.Add(sPrinterName);
            }
            

        }


        /// <summary>
        /// 打印测试
        /// </summary>
        private void btnPrintTest_Click(object sender, EventArgs e)
        {
            


            // The test needs a selected port and baud rate. A null value or the "-1" no-selection
            // value shows a message, and nothing is printed.
            if (luePrintPort.EditValue == null || luePrintPort.EditValue.ToString() == "-1")
            {
                HKMessageBox.Show(FrmWMS_GetRes.GetInfo("PleaseSet")+ FrmWMS_GetRes.GetInfo("Port") , FrmPUB.FrmGetRes.GetInfo("formBaseTitle1"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (lueBaudRate.EditValue == null || lueBaudRate.EditValue.ToString() == "-1")
            {
                HKMessageBox.Show(FrmWMS_GetRes.GetInfo("PleaseSet")+ FrmWMS_GetRes.GetInfo("BaudRate") , FrmPUB.FrmGetRes.GetInfo("formBaseTitle1"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            }
            else
            {
                // int.Parse expects the baud lookup value to be numeric text, so "9600" gives a
                // label printer on the chosen port at 9600.
                PrintLabel _PrintLabel = new PrintLabelGODEX(luePrintPort.EditValue.ToString(), int.Parse(lueBaudRate.EditValue.ToString()));
                try
                {
                    // Reads the test label commands from PrintModle\Test.txt under the startup
                    // folder. Only a missing file is caught, and the test ends before the port is
                    // opened.
                    _PrintLabel.GetInstructionFromFile(Application.StartupPath + "\\PrintModle\\Test.txt");
                }
                catch (FileNotFoundException)
                {
                    HKMessageBox.Show(FrmWMS_GetRes.GetInfo("NotFoundModelFile"), FrmPUB.FrmGetRes.GetInfo("formBaseTitle1"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // The port is opened, the loaded commands are sent, and the port is closed, in
                // that order.
                _PrintLabel.OpenPort();

                _PrintLabel.Print();

                _PrintLabel.ClosePort();
            }
        }
    }
}
