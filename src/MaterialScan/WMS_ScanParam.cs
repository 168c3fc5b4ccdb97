/*
 * Static helpers shared by the warehouse scanning screens: modal message boxes with sounds, number
 * and emptiness checks, SQL literal quoting, and a long series of lookups and checks against
 * tasks, boxes, storers and stock. Most query methods build SQL text in a StringBuilder, always
 * scoped to SysParam.Company, run it once through Wordbook, and reduce the row count or first row
 * to a bool, int, string or DataTable. Some work goes to named server operations through a
 * FacExpandBase object instead of inline SQL. Login person and stock are read from SysParam on
 * every access. Many checks show their own dialog before returning false, so a false result has
 * usually been reported already.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Media;

using DevExpress.XtraEditors;
using FacPUB;
using CommonCls;
using FacBillExpand;

namespace FrmWMS.MaterialScan
{
    /// <summary>
    /// 扫描端页面全局公共方法类
    /// </summary>
    public static class WMS_ScanParam
    {
        #region 参数

        //登录人员信息
        private static string personnelID = string.Empty;
        private static string personnelCode = string.Empty;
        private static string personnelName = string.Empty;

        //登录仓库信息
        private static string stockID = string.Empty;
        private static string stockCode = string.Empty;
        private static string stockName = string.Empty;

        #endregion

        #region 对象

        /// <summary>
        /// 供应链的接口类
        /// </summary>
        private static FacExpandBase objLgcScanPublic = null;

        #endregion

        #region 对象属性

        /// <summary>
        /// 供应链的接口类
        /// </summary>
        public static FacExpandBase LgcScanPublic
        {
            get
            {
                // The object is created on the first read and then reused for every later read of
                // this property. Methods further down that build their own FacExpandBase with the
                // same three arguments get a fresh object on each call and do not share this one.
                if (objLgcScanPublic == null)
                {
                    objLgcScanPublic = new FacExpandBase("Wms_ScanPublic", "Wms_ScanPublic","LgcWMS");
                }
                return objLgcScanPublic;
            }
        }

        #endregion

        #region 仓储方法

        /// <summary>
        /// 显示提示信息为提示框并播放提示音
        /// </summary>
        /// <param name="lblMessageBox">显示提示框的lable控件</param>
        /// <param name="showMes">显示提示信息</param>
        public static void ShowAndPlayAsterisk(LabelControl lblMessageBox, string showMes)
        {
            string mesType = string.Empty;
            // Type "0" goes both to the box and to PlayAsteriskSound, which maps it to the error
            // sound. The sound is started before ShowDialog, so it begins before the modal box
            // blocks the calling screen. The box title always comes from the MessageTitle3
            // resource.
            FrmWMS_MessageBox fTip = new FrmWMS_MessageBox("0", FrmWMS_GetRes.GetInfo("MessageTitle3"), showMes);
            PlayAsteriskSound("0");
            fTip.ShowDialog();
        }

        /// <summary>
        /// 显示提示信息为提示框并播放提示音
        /// </summary>
        /// <param name="lblMessageBox">显示提示框的lable控件</param>
        /// <param name="showMes">显示提示信息</param>
        public static void ShowAndPlayAsterisk(Label lblMessageBox, string showMes)
        {
            string mesType = string.Empty;
            // Same flow as the LabelControl overload: an error-type box, the error wav, then a
            // blocking dialog. Both overloads exist so WinForms Label and DevExpress LabelControl
            // callers can use the same call.
            FrmWMS_MessageBox fTip = new FrmWMS_MessageBox("0", FrmWMS_GetRes.GetInfo("MessageTitle3"), showMes);
            PlayAsteriskSound("0");
            fTip.ShowDialog();
        }

        /// <summary>
        /// 显示提示信息为提示框并播放提示音
        /// </summary>
        /// <param name="lblMessageBox">显示提示框的lable控件</param>
        /// <param name="showMes">显示提示信息</param>
        /// <param name="IsSound">是否播放声音</param>
        public static void ShowAndPlayAsterisk(LabelControl lblMessageBox, string showMes, bool IsSound)
        {
            // This overload uses the system Hand sound instead of the wav files, and plays nothing
            // at all when IsSound is false. The box is still type "0".
            if (IsSound)
            {
                SystemSounds.Hand.Play();
            }
            string mesType = string.Empty;
            FrmWMS_MessageBox fTip = new FrmWMS_MessageBox("0", FrmWMS_GetRes.GetInfo("MessageTitle3"), showMes);
            fTip.ShowDialog();
        }

        /// <summary>
        /// 显示提示信息为提示框并播放提示音
        /// </summary>
        /// <param name="type">类型0 警号，1 星号，9 点击音</param>
        /// <param name="showMes">显示提示信息</param>
        public static void ShowAndPlayAsterisk(string type, string showMes)
        {
            string mesType = string.Empty;
            FrmWMS_MessageBox fTip = null;
            // The caller's type drives both the box style and the sound. Any value other than "9"
            // or "1" falls to the error sound, so the empty string that most checks in this class
            // pass gives an error-style box with the error wav.
            fTip = new FrmWMS_MessageBox(type, FrmWMS_GetRes.GetInfo("MessageTitle3"), showMes);
            PlayAsteriskSound(type);
            fTip.ShowDialog();
        }

        /// <summary>
        /// 显示提示信息为提示框并播放提示音
        /// </summary>
        /// <param name="showMes">显示信息</param>
        public static bool ShowAndPlayAsterisk(string showMes)
        {
            // Asterisk-type box and sound. The result is true only when the dialog closes with
            // DialogResult.OK; any other way of closing it gives false, which lets callers use
            // this overload as a yes/no prompt.
            FrmWMS_MessageBox fTip = new FrmWMS_MessageBox("1", FrmWMS_GetRes.GetInfo("MessageTitle3"), showMes);
            PlayAsteriskSound("1");
            if (fTip.ShowDialog() == DialogResult.OK)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 播放声音并显示提示框
        /// </summary>
        /// <param name="type">类型0 警号，1 星号，9 点击音</param>
        public static void PlayAsteriskSound(string type)
        {
            // Maps the type code to a wav file: "9" to Click, "1" to Asterisk, and everything
            // else, including null and "", to Error. The paths are relative, so the files are
            // looked up relative to wherever WMS_ScanPlaySound resolves them.
            if (type == "9")
            {
                WMS_ScanPlaySound.PlaySound("Sound/Click.wav");
            }
            else if (type == "1")
            {
                WMS_ScanPlaySound.PlaySound("Sound/Asterisk.wav");
            }
            else
            {
                WMS_ScanPlaySound.PlaySound("Sound/Error.wav");
            }
        }

        /// <summary>
        /// 转成整数型字符串
        /// </summary>
        /// <param name="var">object变量</param>
        /// <returns>整数型字符串</returns>
        public static string ToIntStr(object var)
        {
            try
            {
                // The value is turned to text, trimmed, parsed as a double with the current
                // culture, then floored toward negative infinity: "3.7" gives "3" and "-2.5" gives
                // "-3". A null argument throws on ToString and any unparseable text throws in
                // Parse; both land in the catch and give "0".
                string tTmpVar = var.ToString().Trim();
                double tTmp = Math.Floor(double.Parse(tTmpVar));
                // The floored double is printed with the default format, so very large values come
                // back in exponent form: "1e20" floors to 1E+20 and is returned as "1E+20", which
                // ToInt below cannot convert.
                return tTmp.ToString();
            }
            catch
            {
                return "0";
            }
        }

        /// <summary>
        /// 转为整数
        /// </summary>
        /// <param name="var">object变量</param>
        /// <returns>整数</returns>
        public static int ToInt(object var)
        {
            try
            {
                // Builds on ToIntStr, so the value is floored first. Text outside the Int32 range,
                // such as "3000000000" or an exponent string, makes Convert.ToInt32 throw and the
                // method returns 0. A result of 0 therefore means either a real zero or a failed
                // conversion.
                return Convert.ToInt32(ToIntStr(var));
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// 如果为空或为null返回true
        /// </summary>
        /// <param name="str">字符串</param>
        /// <returns>true或false</returns>
        public static bool isNull(String str)
        {
            // Whitespace-only text counts as empty here: "  " and "\t" both return true, as do
            // null and "".
            if (string.IsNullOrWhiteSpace(str))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 如果数组为null或数组长度为0则返回true
        /// </summary>
        /// <param name="arr">数组</param>
        /// <returns>true或false</returns>
        public static bool isNull(String[] arr)
        {
            // A null array and a zero-length array are both treated as empty; an array holding
            // only null or blank strings is not.
            if (arr == null || arr.Length == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 如果DataTable为空，null或者行数为0则返回true
        /// </summary>
        /// <param name="dt">DataTable</param>
        /// <returns>true或false</returns>
        public static bool isNull(DataTable dt)
        {
            // Columns are not looked at: a table with a schema but no rows is empty, and so is a
            // null reference.
            if (dt == null || dt.Rows.Count <= 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 如果DataSet为null、没有表或第一个表的行数为0则返回true
        /// </summary>
        /// <param name="ds">DataSet</param>
        /// <returns>true或false</returns>
        public static bool isNull(DataSet ds)
        {
            // The || order matters: Tables[0] is only read after the count check, so an empty
            // DataSet never indexes a missing table. Only the first table decides; a set whose
            // first table is empty but whose second table has rows still counts as empty.
            if (ds == null || ds.Tables.Count <= 0 || isNull(ds.Tables[0]))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sql参数格式化
        /// </summary>
        /// <param name="str">字符串</param>
        /// <returns>格式化后的Sql保留2个SQLParamFomat缩写</returns>
        public static string SPF(string str)
        {
            // Short alias for SqlParamFomat; the result is already quoted and goes straight into
            // the SQL text.
            return SqlParamFomat(str);
        }
        /// <summary>
        /// Sql参数格式化
        /// </summary>
        /// <param name="str">字符串</param>
        /// <returns>格式化后的Sql</returns>
        public static string SqlParamFomat(string str)
        {
            // Doubles each single quote and wraps the text in quotes, so O'Neil becomes 'O''Neil'.
            // Null becomes the bare keyword null without quotes, which is why callers use this in
            // templates whose placeholders have no quotes of their own, as in CreateBoxCode and
            // isCheckTaskFinished.
            if (str != null)
            {
                string nonStr = str.Replace("'", "''");
                return "'" + nonStr + "'";
            }
            else
            {
                return "null";
            }
        }

        /// <summary>
        /// Sql参数格式化
        /// </summary>
        /// <param name="str">字符串</param>
        /// <returns>格式化后的Sql保留2个SQLParamFomatNoWrap缩写</returns>
        public static string SF(string str)
        {
            // Short alias for SqlParamFomatNoWrap, used inside literals that the caller already
            // wraps in quotes.
            return SqlParamFomatNoWrap(str);
        }
        /// <summary>
        /// Sql参数格式化
        /// </summary>
        /// <param name="str">字符串</param>
        /// <returns>格式化后的Sql</returns>
        public static string SqlParamFomatNoWrap(string str)
        {
            // Doubles single quotes but adds no outer quotes; the caller supplies them, as in
            // "BoxCode = '" + SF(code) + "'". Null becomes the empty string, so a missing value
            // turns into a match on ''.
            if (str != null)
            {
                string nonStr = str.Replace("'", "''");
                return nonStr;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// 获取WMS利用基础信息
        /// </summary>
        /// <param name="_SysParaCode">参数代码</param>
        /// <returns>返回参数值</returns>
        public static string GetWmsSysParamValue(string _SysParaCode)
        {
            // Reads a company-level system parameter by code. Only the first matching row is used,
            // and a missing row gives the empty string, so callers that compare with "1" (H0036
            // and H0040 below) treat an absent parameter as switched off.
            string strSql = " Select SysParaValue From Sys_ParameterDetail Where CompanyID = '" + SysParam.Company + "' and SysParaCode = '" + _SysParaCode + "'";
            string sValue = string.Empty;
            DataTable dtReturn = Wordbook.ExecutQuery(strSql);
            if (dtReturn.Rows.Count > 0)
            {
                sValue = dtReturn.Rows[0]["SysParaValue"].ToString();
            }
            return sValue;
        }

        #endregion

        #region 带参数方法

        /// <summary>
        /// 获取人员ID
        /// </summary>
        public static string PersonnelID
        {
            // These properties hold no state of their own: each read goes to SysParam, so a change
            // of login is seen at once. The ID comes from SysParam.PersonnelID while code and name
            // come from the Wms-prefixed members.
            get
            {
                return SysParam.PersonnelID;
            }
        }

        /// <summary>
        /// 获取人员代码
        /// </summary>
        public static string PersonnelCode
        {
            get
            {
                return SysParam.WmsPersonnelCode;
            }
        }

        /// <summary>
        /// 获取人员名称
        /// </summary>
        public static string PersonnelName
        {
            get
            {
                return SysParam.WmsPersonnelName;
            }
        }

        /// <summary>
        /// 获取区域ID
        /// </summary>
        public static string StockID
        {
            // The stock properties are the login warehouse that most checks below filter on,
            // either directly or through StockID inside server-operation arguments.
            get
            {
                return SysParam.WmsStockID;
            }
        }

        /// <summary>
        /// 获取区域代码
        /// </summary>
        public static string StockCode
        {
            get
            {
                return SysParam.WmsStockCode;
            }
        }

        /// <summary>
        /// 获取区域名称
        /// </summary>
        public static string StockName
        {
            get
            {
                return SysParam.WmsStockName;
            }
        }

        /// <summary>
        /// 检查是否仓管员
        /// </summary>
        /// <param name="ShowMsg">是否显示提示信息</param>
        /// <returns>true或false</returns>
        public static bool CheckPersonnel(bool ShowMsg)
        {
            //检查人员是否存在
            if (PersonnelID == string.Empty)
            {
                // Personnel is checked before stock, so when both are missing only the personnel
                // message is shown. With ShowMsg false the method just returns false without any
                // dialog.
                if (ShowMsg)
                {
                    ShowAndPlayAsterisk("", FrmWMS_GetRes.GetInfo("ScanPersonnel6"));
                }
                return false;
            }

            //检查仓库是否存在
            if (StockID == string.Empty)
            {
                if (ShowMsg)
                {
                    ShowAndPlayAsterisk("", FrmWMS_GetRes.GetInfo("ScanPersonnel4"));
                }
                return false;
            }

            // True means both a person and a stock are present in SysParam; nothing is looked up
            // in the database.
            return true;
        }

        /// <summary>
        /// 获取物料数据
        /// <param name="_ProBillNo">作业单号</param>
        /// <param name="type">0 表示不区分作业单 1 区分作业单的物料查询</param>
        /// <param name="_BarCode">条码</param>
        /// </summary>
        public static DataTable GetMaterialData(string _ProBillNo, int type, string _BarCode)
        {
            // First lookup: the scanned barcode in the standard size table, joined to
            // MaterialParam so only materials set up for the current company are found. Qty and
            // PageQty are zero-valued numeric(24,6) columns, giving the result typed quantity
            // columns. Several rows come back when more than one material or size shares a
            // barcode; GetRepeateBarCodeMaterialSize lets the user choose among them.
            DataTable dt = new DataTable();
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            sbSql.Append(" Select a.CardID,a.KindID,a.SeriesID,a.ItemID,a.ModelID,a.SeasonID,d.CardName,a.MaterialID,a.MaterialCode,a.MaterialShortName,b.SizeID,b.BarCode,c.SizeName,a.UnitID,a.StyleID, Cast(0 as numeric(24,6)) Qty, Cast(0 as numeric(24,6)) PageQty ");
            sbSql.Append(" From SD_Mat_Material a ");
            sbSql.Append(" Inner Join SD_Mat_MaterialParam pa ON a.MaterialID = pa.MaterialID ");
            sbSql.Append(" Inner Join SD_Mat_MaterialSize b ON a.MaterialID = b.MaterialID ");
            sbSql.Append(" Inner Join SD_Mat_Size c ON b.SizeID = c.SizeID ");
            sbSql.Append(" Left Join SD_Mat_Card d ON a.CardID = d.CardID ");
            sbSql.Append(" Where pa.CompanyID = '" + SysParam.Company + "' and b.BarCode = '" + SF(_BarCode) + "' ");
            dt = Wordbook.ExecutQuery(sbSql.ToString());

            // The wave-specific barcode table is consulted only when the standard lookup found
            // nothing, a work bill was given and type is 1. With type 0 or an empty bill number
            // the first result, even if empty, is returned.
            if (dt.Rows.Count == 0 && !string.IsNullOrEmpty(_ProBillNo) && type == 1)
            {
                sbSql.Clear();
                // In this fallback NewBarCode is renamed to BarCode so callers read the same
                // column name, but this column list has no StyleID, so callers reading StyleID
                // must allow for its absence when the fallback ran.
                sbSql.Append(" Select a.CardID,a.KindID,a.SeriesID,a.ItemID,a.ModelID,a.SeasonID,d.CardName,a.MaterialID,a.MaterialCode,a.MaterialShortName,b.SizeID,b.NewBarCode BarCode,c.SizeName,a.UnitID, Cast(0 as numeric(24,6)) Qty, Cast(0 as numeric(24,6)) PageQty ");
                sbSql.Append(" From SD_Mat_Material a ");
                sbSql.Append(" Inner Join Wms_MaterialSizeBarDetail b ON a.MaterialID = b.MaterialID ");
                sbSql.Append(" Inner Join SD_Mat_Size c ON b.SizeID = c.SizeID ");
                sbSql.Append(" Left Join SD_Mat_Card d ON a.CardID = d.CardID ");
                sbSql.Append(" Where b.NewBarCode = '" + SF(_BarCode) + "' ");
                sbSql.Append(" and b.CompanyID = '" + SysParam.Company + "' and b.WaveBillNo = '" + _ProBillNo + "' ");
                dt = Wordbook.ExecutQuery(sbSql.ToString());
            }

            return dt;
        }

        /// <summary>
        /// 获取物料数据
        /// <param name="_MaterialID">物料Id</param>
        /// <param name="_SizeID">物料尺寸</param>
        /// </summary>
        public static DataTable GetMaterialData(string _MaterialID, string _SizeID)
        {
            // Looks up by material and size rather than by barcode, through the standard size
            // table only. Unlike the barcode lookup there is no company or MaterialParam
            // condition, so the row is found for any company.
            DataTable dt = new DataTable();
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            sbSql.Append(" Select a.CardID,a.KindID,a.SeriesID,a.ItemID,a.ModelID,a.SeasonID,d.CardName,a.MaterialID,a.MaterialCode,a.MaterialShortName,b.SizeID,b.BarCode,c.SizeName,a.UnitID,a.StyleID, Cast(0 as numeric(24,6)) Qty, Cast(0 as numeric(24,6)) PageQty ");
            sbSql.Append(" From SD_Mat_Material a ");
            sbSql.Append(" Inner Join SD_Mat_MaterialSize b ON a.MaterialID = b.MaterialID ");
            sbSql.Append(" Inner Join SD_Mat_Size c ON b.SizeID = c.SizeID ");
            sbSql.Append(" Left Join SD_Mat_Card d ON a.CardID = d.CardID ");
            sbSql.Append(" Where a.MaterialID = '" + _MaterialID + "' and b.SizeID= '" + _SizeID + "' ");
            dt = Wordbook.ExecutQuery(sbSql.ToString());
            return dt;
        }


        /// <summary>
        /// 获取作业单下面物料数据
        /// <param name="_ProBillNo">作业单号</param>
        /// <param name="_MaterialID">物料Id</param>
        /// <param name="_SizeID">物料尺寸</param>
        /// </summary>
        public static DataTable GetMaterialData_Pro(string _ProBillNo, string _MaterialID, string _SizeID)
        {
            DataTable dt = new DataTable();
            StringBuilder sbSql = new StringBuilder();

            // When a work bill is given, the wave-specific barcode for this material and size is
            // tried first and returned as soon as it has rows. An empty bill number, or no wave
            // row, falls through to the standard barcode.
            if (!string.IsNullOrEmpty(_ProBillNo))
            {
                sbSql.Clear();
                sbSql.Append(" Select a.CardID,a.KindID,a.SeriesID,a.ItemID,a.ModelID,a.SeasonID,d.CardName,a.MaterialID,a.MaterialCode,a.MaterialShortName,b.SizeID,b.NewBarCode BarCode,c.SizeName,a.UnitID,a.StyleID, Cast(0 as numeric(24,6)) Qty, Cast(0 as numeric(24,6)) PageQty ");
                sbSql.Append(" From SD_Mat_Material a ");
                sbSql.Append(" Inner Join Wms_MaterialSizeBarDetail b ON a.MaterialID = b.MaterialID ");
                sbSql.Append(" Inner Join SD_Mat_Size c ON b.SizeID = c.SizeID ");
                sbSql.Append(" Left Join SD_Mat_Card d ON a.CardID = d.CardID ");
                sbSql.Append(" Where a.MaterialID = '" + _MaterialID + "' and b.SizeID= '" + _SizeID + "' ");
                sbSql.Append(" and b.CompanyID = '" + SysParam.Company + "' and b.WaveBillNo = '" + _ProBillNo + "' ");
                dt = Wordbook.ExecutQuery(sbSql.ToString());
                if (dt.Rows.Count > 0)
                {
                    return dt;
                }
            }

            // Standard-table fallback. Both branches select the same columns, including StyleID,
            // so callers get one result shape whichever table supplied the barcode.
            sbSql.Clear();
            sbSql.Append(" Select a.CardID,a.KindID,a.SeriesID,a.ItemID,a.ModelID,a.SeasonID,d.CardName,a.MaterialID,a.MaterialCode,a.MaterialShortName,b.SizeID,b.BarCode,c.SizeName,a.UnitID,a.StyleID, Cast(0 as numeric(24,6)) Qty, Cast(0 as numeric(24,6)) PageQty ");
            sbSql.Append(" From SD_Mat_Material a ");
            sbSql.Append(" Inner Join SD_Mat_MaterialSize b ON a.MaterialID = b.MaterialID ");
            sbSql.Append(" Inner Join SD_Mat_Size c ON b.SizeID = c.SizeID ");
            sbSql.Append(" Left Join SD_Mat_Card d ON a.CardID = d.CardID ");
            sbSql.Append(" Where a.MaterialID = '" + _MaterialID + "' and b.SizeID= '" + _SizeID + "' ");
            dt = Wordbook.ExecutQuery(sbSql.ToString());
            return dt;
        }



        /// <summary>
        /// 获取物料数据，用于查询物料尺寸用
        /// <param name="_MaterialID">物料Id</param>
        /// </summary>
        public static DataTable GetMaterialSizeData(string _MaterialID)
        {
            // Returns every size of the material with its standard barcode, without Qty or PageQty
            // columns, for size pickers rather than quantity entry.
            DataTable dt = new DataTable();
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            sbSql.Append(" Select a.CardID,a.KindID,a.SeriesID,a.ItemID,a.ModelID,a.SeasonID,d.CardName,a.MaterialID,a.MaterialCode,a.MaterialShortName,b.SizeID,b.BarCode,c.SizeName,a.UnitID ");
            sbSql.Append(" From SD_Mat_Material a ");
            sbSql.Append(" Inner Join SD_Mat_MaterialSize b ON a.MaterialID = b.MaterialID ");
            sbSql.Append(" Inner Join SD_Mat_Size c ON b.SizeID = c.SizeID ");
            sbSql.Append(" Left Join SD_Mat_Card d ON a.CardID = d.CardID ");
            sbSql.Append(" Where a.MaterialID = '" + _MaterialID + "' ");
            dt = Wordbook.ExecutQuery(sbSql.ToString());
            return dt;
        }

        /// <summary>
        /// 获取储位数据
        /// </summary>
        /// <param name="whereList">传入where 条件语句</param>
        public static DataTable GetStoreData(string whereList)
        {
            // The caller's text is appended directly after the company condition, so it must start
            // with its own connector, for example " and StorerKind = '2'". The empty string adds
            // nothing, and so does null, since StringBuilder.Append ignores a null string.
            DataTable dt = new DataTable();
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            sbSql.Append(" Select * ");
            sbSql.Append(" From Wms_Bas_Storer  ");
            sbSql.Append(" Where CompanyID = '" + SysParam.Company + "' ");
            if (whereList != string.Empty)
            {
                sbSql.Append(whereList);
            }
            dt = Wordbook.ExecutQuery(sbSql.ToString());
            return dt;
        }

        /// <summary>
        /// 根据储位代码获取储位数据
        /// </summary>
        /// <param name="_StoreCode">储位代码</param>
        /// <param name="_StockID">储位仓库</param>
        /// <returns></returns>
        public static DataTable GetStoreCodeData(string _StoreCode, string _StockID)
        {
            // Finds a storer by code within one stock, escaping both values with FrmWMSPublic.SF.
            // It returns every column, which GetStorerID and CheckMaterialStoreCode read from.
            DataTable dt = new DataTable();
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            sbSql.Append(" Select * ");
            sbSql.Append(" From Wms_Bas_Storer  ");
            sbSql.Append(" Where CompanyID = '" + SysParam.Company + "' and StorerCode = '" + FrmWMSPublic.SF(_StoreCode) + "' and StockID = '" + FrmWMSPublic.SF(_StockID) + "' ");
            dt = Wordbook.ExecutQuery(sbSql.ToString());
            return dt;
        }

        /// <summary>
        /// 根据储位Id获取储位数据
        /// </summary>
        /// <param name="_StorerID">储位ID</param>
        /// <returns></returns>
        public static DataTable GetStoreIDData(string _StorerID)
        {
            // Lookup by storer ID within the company only; the stock is not part of the condition.
            DataTable dt = new DataTable();
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            sbSql.Append(" Select * ");
            sbSql.Append(" From Wms_Bas_Storer  ");
            sbSql.Append(" Where CompanyID = '" + SysParam.Company + "' and StorerID = '" + _StorerID + "' ");
            dt = Wordbook.ExecutQuery(sbSql.ToString());
            return dt;
        }

        /// <summary>
        /// 根据储位代码获取储位ID
        /// </summary>
        /// <param name="_StoreCode">储位代码</param>
        /// <param name="_StockID">仓库ID</param>
        /// <returns></returns>
        public static string GetStorerID(string _StoreCode, string _StockID)
        {
            // Returns the StorerID of the first matching row or the empty string, so a caller
            // cannot tell an unknown code from an ID that is itself empty.
            string _StorerID = string.Empty;
            DataTable dt = GetStoreCodeData(_StoreCode, _StockID);
            if (dt.Rows.Count > 0)
            {
                _StorerID = dt.Rows[0]["StorerID"].ToString();
            }
            return _StorerID;
        }

        /// <summary>
        /// 根据储位ID获取储位代码
        /// </summary>
        /// <param name="_StoreID">储位ID</param>
        /// <returns></returns>
        public static string GetStorerCode(string _StoreID)
        {
            // Reverse of GetStorerID: the code of the first row for the ID, or the empty string
            // when the ID is not found. CheckProjectSowingNoIsFinished uses it to show a readable
            // code in its message.
            string _StorerCode = string.Empty;
            DataTable dt = GetStoreIDData(_StoreID);
            if (dt.Rows.Count > 0)
            {
                _StorerCode = dt.Rows[0]["StorerCode"].ToString();
            }
            return _StorerCode;
        }

        /// <summary>
        /// 根据仓库，储位，物料，尺寸获取物料数量
        /// </summary>
        /// <param name="_StoreID">储位ID</param>
        /// <param name="_StockID">仓库ID</param>
        /// <param name="_MaterialID">物料ID</param>
        /// <param name="_SizeID">尺寸ID</param>
        /// <returns></returns>
        public static decimal GetStorerQty(string _StoreID, string _StockID,string _MaterialID,string _SizeID)
        {
            // Reads StorerQty for one stock, storer, material and size. When several rows match,
            // only the first is used; rows are not added up here, unlike GetStorerQtyData. No row
            // gives 0.
            DataTable dt = Wordbook.ExecutQuery("Select StorerQty From Wms_Inv_MaterialStorer Where CompanyID='" + SysParam.Company + "' And StockID='" + _StockID + "' And StorerID='" + _StoreID + "' And MaterialID='" + _MaterialID + "' And SizeID='" + _SizeID + "'");
            if (dt.Rows.Count > 0)
            {
                return Common.ToDecimal(dt.Rows[0][0]);
            }
            return 0;    
        }

        /// <summary>
        /// 根据储位Id,仓库ID获取所有库存数
        /// </summary>
        /// <param name="_StorerID">储位ID</param>
        /// <param name="_StockID">仓库ID</param>
        /// <returns></returns>
        public static DataTable GetStorerQtyData(string _StorerID, string _StockID)
        {
            // Totals stock per material and size on one storer, treating null quantities as 0, so
            // several rows for the same item collapse to one line with their sum.
            DataTable dt = new DataTable();
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            sbSql.Append(" Select MaterialID,SizeID,sum(IsNull(StorerQty,0)) StorerQty ");
            sbSql.Append(" From Wms_Inv_MaterialStorer  ");
            sbSql.Append(" Where CompanyID = '"+SysParam.Company+"' and StockID='"+_StockID+"' and StorerID = '" + _StorerID + "'  ");
            sbSql.Append(" Group by MaterialID,SizeID ");
            dt = Wordbook.ExecutQuery(sbSql.ToString());
            return dt;
        }

        /// <summary>
        /// 获取越库储位
        /// </summary>
        /// <param name="_StockID">仓库ID</param>
        /// <returns>返回储位代码</returns>
        public static string GetCNStorerID(string _StockID)
        {
            // Finds the storer with StorerKind '4' in the given stock and returns its StorerID,
            // not its code. When several such storers exist the first row returned wins; when none
            // exists the result is the empty string.
            DataTable dt = new DataTable();
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            sbSql.Append(" Select StorerID ");
            sbSql.Append(" From Wms_Bas_Storer  ");
            sbSql.Append(" Where CompanyID = '" + SysParam.Company + "' ");
            sbSql.Append(" and StorerKind = '4' and StockID = '" + _StockID + "' ");
            dt = Wordbook.ExecutQuery(sbSql.ToString());
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0]["StorerID"].ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// 查询可出储位数据集合
        /// </summary>
        /// <param name="_StorerID">储位Id</param>
        /// <returns>返回储位数据库</returns>
        public static DataTable GetRemovableStorer(string _StorerID)
        {
            // Self-join on ParentStorerID adds the parent's code as ParentStorerCode; the left
            // join keeps storers with no parent, leaving that column null. Only storers with
            // ExtentCode 4 and AllowUsed 1 qualify.
            string sql = @"
SELECT a.*,b.StorerCode AS ParentStorerCode
FROM Wms_Bas_Storer a
     Left JOIN Wms_Bas_Storer b ON a.CompanyID = b.CompanyID AND a.StockID = b.StockID AND a.ParentStorerID = b.StorerID
WHERE a.CompanyID = '{0}' AND a.StockID = '{1}' AND a.StorerID = '{2}' AND a.ExtentCode = 4 AND a.AllowUsed = 1";
            // The stock comes from the login StockID property, not from an argument, so this only
            // finds storers in the current warehouse.
            return Wordbook.ExecutQuery(string.Format(sql, SysParam.Company, StockID, _StorerID));
        }



        /// <summary>
        /// 获取线下储位物料信息
        /// </summary>
        /// <param name="_StoreCodeID">储位ID</param>
        /// <param name="_StockID">仓库编码</param>
        /// <returns></returns>
        public static DataTable GetStoreMaterialData(string _StoreCodeID, string _StockID)
        {
            DataTable dt = new DataTable();
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            // Lists stock on one storer with barcode, names and units. The inner joins drop stock
            // rows whose material, size or storer has no master row, so the list can be shorter
            // than the raw stock table for the storer.
            sbSql.Append(" Select a.CompanyID,a.StockID,a.StorerID,e.StorerCode,a.MaterialID,c.MaterialCode, b.BarCode, c.MaterialName, c.MaterialShortName, b.SizeID,d.SizeName,a.StorerQty,c.UnitID ");
            sbSql.Append(" From Wms_Inv_MaterialStorer a ");
            sbSql.Append(" Inner join SD_Mat_MaterialSize b On a.MaterialID = b.MaterialID and a.SizeID = b.SizeID ");
            sbSql.Append(" Inner Join SD_Mat_Material c On b.MaterialID = c.MaterialID ");
            sbSql.Append(" Inner join SD_Mat_Size d On b.SizeID = d.SizeID ");
            sbSql.Append(" Inner join Wms_Bas_Storer e On a.CompanyID = e.CompanyID and a.StorerID = e.StorerID ");
            sbSql.Append(" Where a.CompanyID = '" + SysParam.Company + "' and a.StorerID = '" + _StoreCodeID + "' and a.StockID = '" + _StockID + "' ");
            dt = Wordbook.ExecutQuery(sbSql.ToString());
            return dt;
        }

        #endregion

        #region 入库

        /// <summary>
        /// 获取箱内信息
        /// <param name="StorerCode">储位编码</param>
        /// </summary>
        public static DataTable GetStorerInvByStorerCode(string StorerCode)
        {
            // Sends company, login stock and storer code to the GetStorerInvByStorerCode server
            // operation and returns its first table, or null when the operation returned nothing
            // or no tables.
            DataSet ds = LgcScanPublic.ExecEspecialOperate2("GetStorerInvByStorerCode", new string[] { SysParam.Company, StockID, StorerCode });
            if (ds == null || ds.Tables.Count == 0) {
                return null;
            } else {
                return ds.Tables[0];
            }
        }

        /// <summary>
        /// 获取箱内信息(不包含尺寸)
        /// <param name="StorerCode">箱子编码</param>
        /// <param name="MatID">物料</param>
        /// <param name="SizeID">物料尺寸</param>
        /// </summary>
        public static int GetStorerInvBySize(string StorerCode, string MatID, string SizeID)
        {
            // CheckRemoveableStorer4Rec has already shown its dialog when it returns false, so -1
            // here only tells the caller to stop.
            if (!CheckRemoveableStorer4Rec(StorerCode)) {
                return -1;
            }
            DataTable dt = GetStorerInvByStorerCode(StorerCode);
            if (dt == null || dt.Rows.Count == 0) {
                return 0;
            }
            return 0;
        }

        public static bool CheckRemoveableStorer4Rec(string StorerCode)
        {
            // Turns the codes of CheckRecStorerAndInv into a dialog and a bool: -2 means no such
            // box, -1 a box that is not removable, -3 a box that still has a parent. Every other
            // value, including 0 and any positive quantity, passes. Each message is the BoxCode
            // label, the code in brackets, then the reason text.
            int result = CheckRecStorerAndInv(StorerCode);
            if (result == -2) {
                ShowAndPlayAsterisk("", FrmWMS_ScanBase.GetInfo("BoxCode") + "[" + StorerCode + "]" + HKMsgInfo.GetResString(HKTipInfo.NoExistRecord));
                return false;
            }
            if (result == -1) {
                ShowAndPlayAsterisk("", FrmWMS_ScanBase.GetInfo("BoxCode") + "[" + StorerCode + "]" + FrmWMS_ScanBase.GetInfo("IsNotRemovableStorer"));
                return false;
            }
            if (result == -3) {
                ShowAndPlayAsterisk("", FrmWMS_ScanBase.GetInfo("BoxCode") + "[" + StorerCode + "]" + FrmWMS_ScanBase.GetInfo("NoDownCanNotReceive"));
                return false;
            }
            return true;
        }

        public static int CheckRecStorerAndInv(string StorerCode)
        {
            DataTable dt = null;
            // Runs the CheckRecStorerAndInv server operation for company, login stock and code. A
            // null result, no tables or an empty first table all become -2.
            DataSet ds = LgcScanPublic.ExecEspecialOperate2("CheckRecStorerAndInv", new string[] { SysParam.Company, StockID, StorerCode });
            if (ds == null || ds.Tables.Count == 0) {
                dt = null;
            } else {
                dt = ds.Tables[0];
            }
            if (dt == null || dt.Rows.Count <= 0) {
                return -2;
            }

            DataRow dr = dt.Rows[0];
            string storeID = dr["StorerID"].ToString();
            string extentCode = dr["ExtentCode"].ToString();
            string parentId = dr["ParentStorerID"].ToString();
            // The checks run in a fixed order: the ExtentCode test comes before the parent test,
            // so a box that fails both reports -1.
            if ("4" != extentCode) {
                return -1;
            }
            // Any non-empty ParentStorerID gives -3, regardless of its value.
            if (!parentId.IsNullOrEmpty()) {
                return -3;
            }
            // A non-negative result is the stock quantity rounded to a whole number through the
            // "0" format: 7.6 becomes 8 and 7.4 becomes 7. Keeping it non-negative separates it
            // from the -1, -2 and -3 codes.
            int qty = Convert.ToInt32(Convert.ToDouble(dr["StorerQty"]).ToString("0"));
            return qty;
        }


        /// <summary>
        /// 根据波次号和储位代码 获取箱数据
        /// <param name="WaveBillNo">作业单号</param>
        /// <param name="StorerCode">储位编码</param>
        /// </summary>
        public static DataTable Rec_GetBoxDetail4Storer(string WaveBillNo, string StorerCode)
        {
            // Sends company, login stock, wave bill and storer code to the server operation and
            // returns the first table, or null when nothing came back.
            DataSet ds = LgcScanPublic.ExecEspecialOperate2("Rec_GetBoxDetail4Storer", new string[] { SysParam.Company,StockID, WaveBillNo, StorerCode });

            if (ds == null || ds.Tables.Count == 0) {
                return null;
            } else {
                return ds.Tables[0];
            }
        }

        /// <summary>
        /// 删除箱
        /// <param name="boxID">箱ID</param>
        /// <param name="sequence">序号</param>
        /// </summary>
        public static bool Rec_DeleteBoxDetail4Storer(string boxID, string sequence, string qty)
        {
            #region 验证父层数据是否已经下架
            // Before deleting, the box code is looked up from the box ID and sequence, and then
            // the storer with that code in the login stock. If no box code is found, SF turns the
            // null into '' and the storer lookup searches for an empty code.
            var sqlBarCode = @" SELECT b.BoxCode FROM   Wms_MaterialBoxDetail a INNER JOIN Wms_MaterialBoxMaster b ON a.CompanyID = b.CompanyID AND a.BoxID = b.BoxID WHERE a.CompanyID = '{0}' AND a.BoxID = '{1}' AND a.Sequence = '{2}' ";
            var storerSql= "Select ParentStorerID from wms_bas_storer where CompanyID = '{0}' and stockid='{1}' and storercode = '{2}'";
            var _BoxCode = FacPUB.Wordbook.ExecuteScalar<string>(string.Format(sqlBarCode, SysParam.Company, boxID, sequence));
            var parentStorerID = FacPUB.Wordbook.ExecuteScalar<string>(string.Format(storerSql, SysParam.Company, StockID, SF(_BoxCode)));
            // A non-blank ParentStorerID means the box still sits under a parent storer; deletion
            // is refused. The one-argument ShowAndPlayAsterisk overload is used here, so this
            // message gets the asterisk sound rather than the error sound.
            if (!string.IsNullOrWhiteSpace(parentStorerID))
            {
                ShowAndPlayAsterisk(FrmWMS_ScanBase.GetInfo("NoDownCanNotReceive"));
                return false;
            }
            #endregion

            // The operation reports success as an empty string or "0". Any other text is treated
            // as an error message, shown as-is, and the method returns false.
            string errMsg = LgcScanPublic.ExecEspecialOperate("Rec_DeleteBoxDetail4Storer", new string[] { SysParam.Company,boxID, sequence, PersonnelID, SysParam.UserID });
            if (!string.IsNullOrEmpty(errMsg) && errMsg != "0")
            {
                ShowAndPlayAsterisk("", errMsg);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取箱数据
        /// <param name="_BoxID">箱ID</param>
        /// </summary>
        public static DataTable GetMaterialRecBoxMaster(string _BoxID)
        {
            DataTable dt = new DataTable();
            StringBuilder sbSql = new StringBuilder();
            // The caller passes a ready list for IN (...), with each ID already quoted, for
            // example 'B1','B2'. Distinct collapses the detail rows, but a box whose details carry
            // several BoxType values still appears once for each type.
            sbSql.Append(" Select distinct a.CompanyID,a.BoxID,a.BoxCode,a.OutBoxCode,b.BoxType ");
            sbSql.Append(" From Wms_MaterialBoxMaster a ");
            sbSql.Append(" Inner Join Wms_MaterialBoxDetail b On a.CompanyID = b.CompanyID and a.BoxID = b.BoxID ");
            sbSql.Append(" Where a.CompanyID = '"+SysParam.Company + "' and a.BoxID in (" + _BoxID + ")");
            dt = Wordbook.ExecutQuery(sbSql.ToString());
            return dt;
        }

        /// <summary>
        ///  检查工作任务单是否存
        /// </summary>
        /// <param name="_BillNo">工作任务单号</param>
        public static bool CheckProjectBillNoIsExists(string _BillNo)
        {
            // True when a task master row with this bill number exists for the company, whatever
            // its stock or status.
            string strSql = " Select Top 1 1 From Wms_PickTaskMaster Where CompanyID = '" + SysParam.Company + "' and BillNo = '" + _BillNo + "' ";
            DataTable dt = Wordbook.ExecutQuery(strSql);
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        ///  检查工作任务单是否能操作当前仓库
        /// </summary>
        /// <param name="_BillNo">工作任务单号</param>
        /// <param name="_StockID">仓库ID</param>
        public static bool CheckProjectBillNoIsStockExists(string _BillNo, string _StockID)
        {
            // Same existence test with the stock added, so a task that belongs to another
            // warehouse returns false here but true in CheckProjectBillNoIsExists.
            string strSql = " Select Top 1 1 From Wms_PickTaskMaster Where CompanyID = '" + SysParam.Company + "' and BillNo = '" + _BillNo + "' and StockID = '" + _StockID + "' ";
            DataTable dt = Wordbook.ExecutQuery(strSql);
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        ///  检查工作任务单是否能操作当前仓库
        /// </summary>
        /// <param name="_BillNo">工作任务单号</param>
        /// <param name="_PersonID">人员ID</param>
        /// <param name="tasktype">作业类型</param>
        public static bool CheckProjectBillNoIsPerExists(string _BillNo, string _PersonID,string tasktype)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            sbSql.Append(" Select Top 1 1 ");
            sbSql.Append(" From Wms_PickTaskMaster a ");
            sbSql.Append(" Inner Join Wms_PickTaskPerson b ON a.CompanyID = b.CompanyID and a.BillNo = b.BillNo ");
            // Joins the task to its person assignments and then narrows to one task type chosen
            // from the tasktype text.
            sbSql.Append(" Where a.CompanyID = '" + SysParam.Company + "' and a.BillNo = '" + _BillNo + "' and b.PersonnelID = '" + _PersonID + "' ");
            // The keywords are compared upper-cased, so "pick", "Pick" and "PICK" are the same.
            // Each maps to one TaskType code: In to '0', Meg '1', Pick '2', Sowing '3', PutShelf
            // '4', packbox '5', check '11', crstock '13'.
            if (tasktype.ToUpper() == "In".ToUpper())
            {
                sbSql.Append(" and b.TaskType in ('0') ");
            }
            else if (tasktype.ToUpper() == "Meg".ToUpper())
            {
                sbSql.Append(" and b.TaskType in ('1') ");
            }
            else if (tasktype.ToUpper() == "Pick".ToUpper())
            {
                sbSql.Append(" and b.TaskType in ('2') ");
            }
            else if (tasktype.ToUpper() == "Sowing".ToUpper())
            {
                sbSql.Append(" and b.TaskType in ('3') ");
            }
            else if (tasktype.ToUpper() == "PutShelf".ToUpper())
            {
                sbSql.Append(" and b.TaskType in ('4') ");
            }
            else if (tasktype.ToUpper() == "packbox".ToUpper())
            {
                sbSql.Append(" and b.TaskType in ('5') ");
            }
            else if (tasktype.ToUpper() == "check".ToUpper())
            {
                sbSql.Append(" and b.TaskType in ('11') ");
            }
            else if (tasktype.ToUpper() == "LoadCardTran".ToUpper() || tasktype.ToUpper() == "OutTran".ToUpper() || tasktype.ToUpper() == "OutMove".ToUpper())
            {
                // LoadCardTran, OutTran and OutMove skip the assignment query altogether and pass
                // for any person.
                return true;
            }
            else if (tasktype.ToUpper() == "crstock".ToUpper())
            {
                sbSql.Append(" and b.TaskType in ('13') ");
            }
            else
            { 
                // Any keyword not listed is refused without running a query.
                return false; 
            }
            DataTable dt = Wordbook.ExecutQuery(sbSql.ToString());
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        ///  检查是否存在当前工作任务或者来源单的未扫描单
        /// </summary>
        /// <param name="_BillNo">工作任务单号</param>
        /// <param name="_SourceBillNo">来源单号</param>
        public static int CheckProjectSourceBillInIsFinied(string _BillNo, string _SourceBillNo, string _SourceBillTypeID)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            sbSql.Append(" Select Top 1 1 ");
            sbSql.Append(" From Wms_PickTaskMaster a ");
            sbSql.Append(" Inner Join Wms_PickTaskReceiptDetail b ON a.CompanyID = b.CompanyID and a.BillNo = b.BillNo ");
            // ReceiptStatus null is treated as '0'. The query looks for one line of this source
            // bill that is still at '0'.
            sbSql.Append(" Where a.CompanyID = '" + SysParam.Company + "' and a.BillNo = '" + _BillNo + "' and IsNull(b.ReceiptStatus,'0') = '0' ");
            sbSql.Append(" and b.SourceBillNo = '" + _SourceBillNo + "' and b.SourceBillTypeID = '" + _SourceBillTypeID + "' ");
            DataTable dt = Wordbook.ExecutQuery(sbSql.ToString());
            if (dt.Rows.Count == 0)
            {
                // 1 means no line is left at '0', which is also the result when the task has no
                // lines at all for this source bill; 0 means at least one line is still pending.
                return 1;
            }
            return 0;
        }

        /// <summary>
        ///  检查是否存在当前工作任务单的未扫描单
        /// </summary>
        /// <param name="_BillNo">工作任务单号</param>
        public static int CheckProjectBillInIsFinied(string _BillNo)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            sbSql.Append(" Select Top 1 1 ");
            sbSql.Append(" From Wms_PickTaskMaster a ");
            sbSql.Append(" Inner Join Wms_PickTaskReceiptDetail b ON a.CompanyID = b.CompanyID and a.BillNo = b.BillNo ");
            // First query: is any receipt line still at ReceiptStatus '0' (null counts as '0')?
            sbSql.Append(" Where a.CompanyID = '" + SysParam.Company + "' and a.BillNo = '" + _BillNo + "' and IsNull(b.ReceiptStatus,'0') = '0' ");
            DataTable dt = Wordbook.ExecutQuery(sbSql.ToString());
            if (dt.Rows.Count == 0)
            {
                // No pending line gives 1. That includes a task without any receipt lines.
                return 1;
            }
            else
            {
                sbSql.Clear();
                sbSql.Append(" Select Top 1 1 ");
                sbSql.Append(" From Wms_PickTaskMaster a ");
                sbSql.Append(" Inner Join Wms_PickTaskReceiptDetail b ON a.CompanyID = b.CompanyID and a.BillNo = b.BillNo ");
                // Pending lines exist; a second query checks whether any line has already moved
                // past '0'. Lines with statuses 0 and 1 give 2; lines that are all 0 give 0.
                sbSql.Append(" Where a.CompanyID = '" + SysParam.Company + "' and a.BillNo = '" + _BillNo + "' and IsNull(b.ReceiptStatus,'0') <> '0' ");
                dt = Wordbook.ExecutQuery(sbSql.ToString());
                if (dt.Rows.Count > 0)
                {
                    return 2;
                }
            }
            return 0;
        }

        /// <summary>
        ///  检查是当前转换完成到仓库单据被删除或者到仓库状态变为己完成
        /// </summary>
        /// <param name="_BillNo">工作任务单号</param>
        public static bool CheckProjectInvBillFin(string _BillNo)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            // The comparison runs on the server: the count of lines at ReceiptStatus '2' is
            // compared with the total count of lines, and the batch selects 1 when they are equal.
            // Three of three lines at '2' gives 1; two of three gives 0.
            sbSql.Append(" If ( ");
            sbSql.Append(" (Select Count(1) ");
            sbSql.Append(" From Wms_PickTaskReceiptDetail ");
            sbSql.Append(" Where CompanyID = '" + SysParam.Company + "' and BillNo = '" + _BillNo + "' and IsNull(ReceiptStatus,'0') = '2' ");
            sbSql.Append(" ) = ");
            sbSql.Append(" ( ");
            sbSql.Append(" Select Count(1) ");
            sbSql.Append(" From Wms_PickTaskReceiptDetail ");
            sbSql.Append(" Where CompanyID = '" + SysParam.Company + "' and BillNo = '" + _BillNo + "' ");
            sbSql.Append(" )) Select 1 Else Select 0 ");
            // The scalar is read as a string, so only the text "1" counts. A task with no receipt
            // lines compares 0 with 0 and therefore also returns true.
            string cou = Wordbook.ExecuteScalar<string>(sbSql.ToString());
            if (cou == "1")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        ///  检查是否存在当前工作任务或者来源单的未扫描单
        /// </summary>
        /// <param name="_BillNo">工作任务单号</param>
        public static int CheckProjectBillOutIsFinied(string _BillNo)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            sbSql.Append(" Select Top 1 1 ");
            sbSql.Append(" From Wms_PickTaskMaster a ");
            sbSql.Append(" Inner Join Wms_PickTaskOutDetail b ON a.CompanyID = b.CompanyID and a.BillNo = b.BillNo ");
            // Looks for any out-detail line still at OutStatus '0' (null counts as '0'). 1 means
            // none is left, also when the task has no out lines; 0 means work remains.
            sbSql.Append(" Where a.CompanyID = '" + SysParam.Company + "' and a.BillNo = '" + _BillNo + "' and IsNull(b.OutStatus,'0') = '0' ");
            DataTable dt = Wordbook.ExecutQuery(sbSql.ToString());
            if (dt.Rows.Count == 0)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        ///  检查是否存在当前工作任务或者来源单的未扫描单
        /// </summary>
        /// <param name="_BillNo">工作任务单号</param>
        public static int CheckProjectBillOutAndPickIsFinied(string _BillNo)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            sbSql.Append(" Select Top 1 1 ");
            sbSql.Append(" From Wms_PickTaskMaster a ");
            sbSql.Append(" Inner Join Wms_PickTaskOutDetail b ON a.CompanyID = b.CompanyID and a.BillNo = b.BillNo ");
            sbSql.Append(" Where a.CompanyID = '" + SysParam.Company + "' and a.BillNo = '" + _BillNo + "' and IsNull(b.OutStatus,'0') = '0' ");
            // The union puts the same pending test on the out-detail and pick-detail tables. 1
            // comes back only when neither table has a pending line for the task.
            sbSql.Append(" Union All ");
            sbSql.Append(" Select Top 1 1 ");
            sbSql.Append(" From Wms_PickTaskMaster a ");
            sbSql.Append(" Inner Join Wms_PickTaskPickDetail b ON a.CompanyID = b.CompanyID and a.BillNo = b.BillNo ");
            sbSql.Append(" Where a.CompanyID = '" + SysParam.Company + "' and a.BillNo = '" + _BillNo + "' and IsNull(b.OutStatus,'0') = '0' ");
            DataTable dt = Wordbook.ExecutQuery(sbSql.ToString());
            if (dt.Rows.Count == 0)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        ///  创建入库箱数据
        /// </summary>
        public static DataTable GetMaterialData2()
        {
            DataTable dt = new DataTable();
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            // The casts fix the column types of the result: Qty and PageQty as numeric(24,6),
            // Materialtype and ReceiptType as int, IsSysBoxCode as bit.
            sbSql.Append(" Select '' CardName,'' CompanyID,'' BillNo,a.MaterialID,a.MaterialCode,a.MaterialShortName,b.SizeID,b.BarCode,c.SizeName,a.UnitID,a.StyleID, ");
            sbSql.Append(" Cast(0 as numeric(24,6)) Qty, Cast(0 as numeric(24,6)) PageQty,'' BoxID,'' BoxCode,Cast(0 as int) Materialtype, ");
            sbSql.Append(" '' VendCustID,'' SourceBillNo,'' SourceBillTypeID,Cast(0 as int) ReceiptType,'' StockID,'' PersonnelID, '' Operator,'' BoxCode,Cast(1 as bit) IsSysBoxCode,'' InRule ");
            sbSql.Append(" From SD_Mat_Material a ");
            sbSql.Append(" Inner Join SD_Mat_MaterialSize b ON a.MaterialID = b.MaterialID ");
            sbSql.Append(" Inner Join SD_Mat_Size c ON b.SizeID = c.SizeID ");
            // Where 1 = 2 matches nothing, so the result is an empty table that only carries the
            // schema, ready for the caller to add rows.
            sbSql.Append(" Where 1 = 2 ");
            dt = Wordbook.ExecutQuery(sbSql.ToString());
            return dt;
        }

        /// <summary>
        ///  检查箱是否存在
        /// </summary>
        /// <param name="_BoxCode">箱条码</param>
        /// <param name="_StockID">仓库ID</param>
        public static int CheckRecBoxIsExists(string _BoxCode, string _StockID)
        {
            DataTable dt = new DataTable();
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            // The first lookup ignores stock: a box code not known anywhere in the company is
            // handed to CreateBoxCode, which registers it in the requested stock or refuses.
            sbSql.Append(" Select Top 1 1 From Wms_Bas_BoxDetail ");
            sbSql.Append(" Where CompanyID = '" + SysParam.Company + "' ");
            sbSql.Append(" and BoxCode = '" + SF(_BoxCode) + "' ");
            dt = Wordbook.ExecutQuery(sbSql.ToString());
            if (dt.Rows.Count == 0)
            {//创建箱条码
                // CreateBoxCode returns 2 when it inserted the code and 0 when it refused, so 2
                // from this method means either a box already in this stock or one just created
                // here.
                return CreateBoxCode(SysParam.Company, _StockID, _BoxCode);
            }
            else
            {
                // The code exists in the company; the second lookup decides whether it belongs to
                // this stock (2) or only to another stock (1).
                sbSql.Clear();
                sbSql.Append(" Select Top 1 1 From Wms_Bas_BoxDetail ");
                sbSql.Append(" Where CompanyID = '" + SysParam.Company + "' ");
                sbSql.Append(" and StockID = '" + _StockID + "' ");
                sbSql.Append(" and BoxCode = '" + SF(_BoxCode) + "' ");
                dt = Wordbook.ExecutQuery(sbSql.ToString());
                if (dt.Rows.Count == 0)
                {
                    return 1;//周转箱己存在
                }
                else
                {
                    return 2;//当前箱己存在
                }
            }
        }

        /// <summary>
        ///  创建箱
        /// </summary>
        /// <param name="CompanyID">公司ID</param>
        /// <param name="StockID">仓库ID</param>
        /// <param name="BoxCode">箱子代码</param>
        /// <returns>2 创建箱条码成功  0 创建箱条码不成功</returns>
        private static int CreateBoxCode(string CompanyID, string StockID,string BoxCode)
        {
            // Blank codes and codes of five characters or fewer are refused with 0 before any
            // lookup: "AB123" is refused, "AB1234" goes on.
            if (isNull(BoxCode))
            {
                return 0;
            }
            else if (BoxCode.Length <= 5)
            {
                return 0;
            }
            else
            {
                // The first two characters are the prefix: "AB1234" looks up "AB". The prefix must
                // be registered for this company and stock, allowed for use, and of BoxPrefixType
                // 2 or 4.
                string boxHead = BoxCode.Substring(0, 2);
                string sqlBoxPrefix = "Select BoxPrefixCode From Wms_Bas_BoxPrefix where CompanyID = {0} and StockID = {1} and BoxPrefixCode = {2} And AllowUsed = 1 And BoxPrefixType in (2,4) ";
                // All three values go through SPF, so each placeholder in the template gets a
                // quoted literal, or the keyword null.
                string _BoxPrefix = FacPUB.Wordbook.ExecuteScalar<string>(string.Format(sqlBoxPrefix, SPF(CompanyID), SPF(StockID), SPF(boxHead)));
                if (isNull(_BoxPrefix))
                {
                    return 0;
                }
                else
                {
                    string sqlBoxDetail = @"
INSERT INTO Wms_Bas_BoxDetail(CompanyID, BoxCode, StockID, PrintStatus, PrintCount, BoxStatus, BoxType, Operator, ModifyDTM)
VALUES      ({0}, {1}, {2}, 0, 0, 0, 0, 'AUTO', getdate())
";
                    // The code is stored upper-cased with zero print, box and type values and the
                    // operator 'AUTO'. The return of 2 follows the insert directly; no row count
                    // is checked.
                    FacPUB.Wordbook.ExecutSql(string.Format(sqlBoxDetail, SPF(CompanyID), SPF(BoxCode.ToUpper()), SPF(StockID)));
                    return 2;
                }
            }
        }

        #region 检查工作任务单是否在当前来源单入库

        /// <summary>
        ///  获取入库箱包于入库数数
        /// </summary>
        /// <param name="_BillNo">工作任务单号</param>
        /// <param name="_SourceBillNo">来源单号</param>
        /// <param name="_SumQty">总入库数</param>
        /// <param name="_Qty">回传数</param>
        public static void GetRecBoxQtyAndSumQty(string _BillNo, string _SourceBillNo, string _SourceBillTypeID, out decimal _SumQty, out decimal _Qty, out decimal _BoxQty)
        {
            // All three outputs start at zero so they are set even when a query finds nothing.
            // Note the pairing: _Qty receives the summed InQty and _SumQty the summed planned Qty.
            _Qty = 0;
            _SumQty = 0;
            _BoxQty = 0;
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            // SUM without GROUP BY always yields one row; the outer IsNull turns "no lines" into 0
            // rather than null.
            sbSql.Append(" Select IsNull(SUM(IsNull(InQty,0)),0) InQty,IsNull(SUM(IsNull(Qty,0)),0) Qty ");
            sbSql.Append(" From Wms_PickTaskReceiptDetail ");
            sbSql.Append(" Where CompanyID = '" + SysParam.Company + "' and BillNo = '" + _BillNo + "' ");
            // With an empty source bill number the totals cover the whole task; with one, only
            // that source bill and type.
            if (!string.IsNullOrEmpty(_SourceBillNo))
            {
                sbSql.Append(" and SourceBillNo = '" + _SourceBillNo + "' and SourceBillTypeID = '" + _SourceBillTypeID + "' ");
            }
            DataTable dt = Wordbook.ExecutQuery(sbSql.ToString());
            if (dt.Rows.Count > 0)
            {
                _Qty = Common.ToDecimal(dt.Rows[0]["InQty"].ToString());
                _SumQty = Common.ToDecimal(dt.Rows[0]["Qty"].ToString());
            }

            sbSql.Clear();
            // The box count is the number of distinct box codes in BoxType 0, 1, 6 or 7 for the
            // wave, narrowed by the box master's receipt source bill when one is given. Two detail
            // lines in the same box count once.
            sbSql.Append(" Select COUNT(1) ");
            sbSql.Append(" From  ");
            sbSql.Append(" ( ");
            sbSql.Append(" Select Distinct b.BoxCode ");
            sbSql.Append(" From Wms_MaterialBoxDetail a ");
            sbSql.Append(" Inner join Wms_MaterialBoxMaster b On a.CompanyID = b.CompanyID and a.BoxID = b.BoxID ");
            sbSql.Append(" Where a.CompanyID = '" + SysParam.Company + "' and a.WaveBillNo = '" + _BillNo + "' and BoxType in ('0','1','6','7') ");
            if (!string.IsNullOrEmpty(_SourceBillNo))
            {
                sbSql.Append(" and b.RecSourceBillNo = '" + _SourceBillNo + "' and b.RecSourceBillTypeID = '" + _SourceBillTypeID + "' ");
            }
            sbSql.Append(" ) a ");
            _BoxQty = Wordbook.ExecuteScalar<decimal>(sbSql.ToString());
        }

        /// <summary>
        ///  检查工作任务单是否能进行倒箱入库
        /// </summary>
        /// <param name="_BillNo">工作任务单号</param>
        public static bool CheckProjectBillIsCanMoreRec(string _BillNo)
        {
            DataTable dt = new DataTable();
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            sbSql.Append(" Select Top 1 1 ");
            sbSql.Append(" From Wms_PickTaskReceiptDetail ");
            // True when the task has at least one receipt line whose source type is Pur_Receipt or
            // Inv_MovOut.
            sbSql.Append(" Where CompanyID = '" + SysParam.Company + "' and BillNo = '" + _BillNo + "' and SourceBillTypeID in ('Pur_Receipt','Inv_MovOut') ");
            dt = Wordbook.ExecutQuery(sbSql.ToString());
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        ///  检查是否生成直通、其他出库入库任务单
        /// </summary>
        /// <param name="_BillNo">工作任务单号</param>
        public static bool CheckProjectBillIsHaveReceipt(string _BillNo)
        {
            DataTable dt = new DataTable();
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            sbSql.Append(" Select Top 1 1 ");
            sbSql.Append(" From Wms_PickTaskReceiptDetail ");
            // Lines with a null SourceBillTypeID never satisfy <> in SQL, so they cannot make this
            // return true; only lines of some other named type with CreateType '0' do.
            sbSql.Append(" Where CompanyID = '" + SysParam.Company + "' and BillNo = '" + _BillNo + "' and SourceBillTypeID <> 'Pur_Receipt' and CreateType = '0' ");
            dt = Wordbook.ExecutQuery(sbSql.ToString());
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        ///  检查工作任务单是否能进行物料倒箱入库
        /// </summary>
        /// <param name="_BillNo">工作任务单号</param>
        public static bool CheckProjectBillRecQtyIsRec(string _BillNo, string _SourceBillNo, string _SourceBillTypeID, string _materialID, string _sizeID, string _materialCode, string _sizeName, decimal _Qty)
        {
            //获取工作任务单物料入库数量
            DataTable dt = new DataTable();
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            sbSql.Append(" Select IsNull(SUM(IsNull(InQty,0)),0) InQty,IsNull(SUM(IsNull(Qty,0)),0) Qty ");
            sbSql.Append(" From Wms_PickTaskReceiptDetail ");
            // The planned and received totals for one material and size, optionally narrowed to a
            // source bill; SUM without GROUP BY always returns one row, so an item with no lines
            // reads as 0 and 0.
            sbSql.Append(" Where CompanyID = '" + SysParam.Company + "' and BillNo = '" + _BillNo + "' and MaterialID = '" + _materialID + "' and SizeID = '" + _sizeID + "' ");
            if (!string.IsNullOrEmpty(_SourceBillNo))
            {
                sbSql.Append(" and SourceBillNo = '" + _SourceBillNo + "' and SourceBillTypeID = '" + _SourceBillTypeID + "' ");
            }
            dt = Wordbook.ExecutQuery(sbSql.ToString());
            decimal dInQty = 0;
            decimal dQty = 0;
            decimal inQty = 0;
            if (dt.Rows.Count > 0)
            {
                dInQty = Common.ToDecimal(dt.Rows[0]["InQty"].ToString());
                dQty = Common.ToDecimal(dt.Rows[0]["Qty"].ToString());

                // The amount still to receive is planned minus received. Qty 10 and InQty 7 leave
                // 3.
                inQty = dQty - dInQty;
                // Nothing left to receive, including an item with no lines in the task, shows
                // message WMS_MaterialRec51 with material code and size name.
                if (inQty == 0)
                {
                    ShowAndPlayAsterisk("", string.Format(FrmWMS_GetRes.GetInfo("WMS_MaterialRec51"), _materialCode, _sizeName));
                    return false;
                }
                // A scan larger than what remains is refused and the message shows the remainder
                // as a whole number: with 3 left, scanning 4 shows 3. An over-received item, where
                // remaining is negative, also fails here for any positive scan.
                if (_Qty > inQty)
                {
                    ShowAndPlayAsterisk("", string.Format(FrmWMS_GetRes.GetInfo("WMS_MaterialRec50"), _materialCode, _sizeName, inQty.ToString("#0")));
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        ///  检查工作任务单物料是否存在
        /// </summary>
        /// <param name="_BillNo">工作任务单号</param>
        /// <param name="_sourceBillNo">来源单号</param>
        /// <param name="_SourceBillTypeID">来源单据类型</param>
        /// <param name="_MaterialID">物料ID</param>
        /// <param name="createType">是否入库生成，全部为空</param>
        /// <returns>true or  false</returns>
        public static bool CheckReciptMaterialIsExist(string _BillNo, string _sourceBillNo, string _SourceBillTypeID, string _MaterialID,string createType)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append(" Select Top 1 1 From Wms_PickTaskReceiptDetail ");
            // createType is inserted as-is inside IN (...), so the caller supplies a list such as
            // '0','2'.
            sbSql.Append(" Where CompanyID = '" + SysParam.Company + "' and BillNo = '" + _BillNo + "' and MaterialID = '" + _MaterialID + "' and CreateType in (" + createType + ")  ");
            // The source bill conditions are added only when a source bill number is given;
            // otherwise any line of the task counts.
            if (!string.IsNullOrEmpty(_sourceBillNo))
            {
                sbSql.Append(" and SourceBillNo = '" + _sourceBillNo + "' and SourceBillTypeID = '" + _SourceBillTypeID + "' ");
            }

            DataTable dt = Wordbook.ExecutQuery(sbSql.ToString());

            if (dt.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        ///  检查工作任务单物料是否存在
        /// </summary>
        /// <param name="_BillNo">工作任务单号</param>
        /// <param name="_sourceBillNo">来源单号</param>
        /// <param name="_SourceBillTypeID">来源单据类型</param>
        /// <param name="_MaterialID">物料ID</param>
        /// <param name="_SizeID">尺寸ID</param>
        /// <param name="createType">是否入库生成，全部为空</param>
        /// <returns>true or  false</returns>
        public static bool CheckReciptMaterialSizeIsExist(string _BillNo, string _sourceBillNo, string _SourceBillTypeID, string _MaterialID, string _SizeID,string createType)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append(" Select Top 1 1 From Wms_PickTaskReceiptDetail ");
            // Same as CheckReciptMaterialIsExist but narrowed to one size; the createType text
            // goes into IN (...) in the same way.
            sbSql.Append(" Where CompanyID = '" + SysParam.Company + "' and BillNo = '" + _BillNo + "' and MaterialID = '" + _MaterialID + "' and SizeID = '" + _SizeID + "' and CreateType in ("+createType+")  ");
            if (!string.IsNullOrEmpty(_sourceBillNo))
            {
                sbSql.Append("  and SourceBillNo = '" + _sourceBillNo + "' and SourceBillTypeID = '" + _SourceBillTypeID + "' ");
            }

            DataTable dt = Wordbook.ExecutQuery(sbSql.ToString());

            if (dt.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获取工作任务单已转来源单
        /// <param name="_BillNo">工作任务单</param>
        /// </summary>
        /// <returns></returns>
        public static DataTable GetReceiptSelSourceBillNo(string _BillNo)
        {
            StringBuilder sbSql = new StringBuilder();
            string lCode = "";
            // For any language other than CN the language code is appended to the column name:
            // with EN the query reads BillTypeNameEN, still returned as BillTypeName.
            if (SysParam.SystemLanguage != "CN")
            {
                lCode = SysParam.SystemLanguage;
            }
            sbSql.Clear();
            sbSql.Append(" Select distinct a.SourceBillNo,a.SourceBillTypeID,a.VendCustID,c.BillTypeName" + lCode + " BillTypeName,d.ShortName ");
            sbSql.Append(" From Wms_PickTaskReceiptDetail a ");
            sbSql.Append(" Left Join Sys_BillType c On a.SourceBillTypeID = c.BillTypeID  ");
            sbSql.Append(" Left Join Bas_InterCompany d On a.VendCustID = d.VendCustID  ");
            // IsNull(...) > '' keeps only lines with a non-empty source bill number.
            sbSql.Append(" Where a.companyID = '" + SysParam.Company + "' and IsNull(a.SourceBillNo,'') > '' ");
            // Source bills that are not stock transfers get the partner's short name from
            // Bas_InterCompany.
            sbSql.Append(" and a.SourceBillTypeID not in ('Inv_MovReq','Inv_MovOut','Inv_MovIn')  ");
            sbSql.Append(" and a.BillNo = '" + _BillNo + "' ");
            sbSql.Append(" Union all ");
            // For the three transfer types VendCustID holds a stock ID, so the second half joins
            // Bas_Stock and returns the stock name under the same ShortName column.
            sbSql.Append(" Select distinct a.SourceBillNo,a.SourceBillTypeID,a.VendCustID,c.BillTypeName" + lCode + " BillTypeName,e.StockName ShortName ");
            sbSql.Append(" From Wms_PickTaskReceiptDetail a ");
            sbSql.Append(" Left Join Sys_BillType c On a.SourceBillTypeID = c.BillTypeID  ");
            sbSql.Append(" Left Join Bas_Stock e On a.CompanyID = e.CompanyID and a.VendCustID = e.StockID  ");
            sbSql.Append(" Where a.companyID = '" + SysParam.Company + "' and IsNull(a.SourceBillNo,'') > '' ");
            sbSql.Append(" and a.SourceBillTypeID in ('Inv_MovReq','Inv_MovOut','Inv_MovIn')  ");
            sbSql.Append(" and a.BillNo = '" + _BillNo + "' ");

            DataTable dt = Wordbook.ExecutQuery(sbSql.ToString());
            return dt;
        }

        #endregion

        #endregion

        #region 物料倒箱确认

        /// <summary>
        ///  检查工作任务单中来源单是否入库完成
        /// </summary>
        /// <param name="_BillNo">工作任务单</param>
        /// <param name="_SourceBillNo">来源单号</param>
        public static bool ChecktPickTaskReceiptState(string _BillNo, string _SourceBillNo, string _SourceBillTypeID)
        {
            DataTable dt = new DataTable();
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            sbSql.Append(" Select Top 1 1  ");
            sbSql.Append(" From Wms_PickTaskReceiptDetail ");
            // Returns false when any line of this source bill is already at ReceiptStatus '2';
            // true otherwise, also when the source bill has no lines in the task.
            sbSql.Append(" Where CompanyID = '" + SysParam.Company + "' and BillNo = '" + _BillNo + "'  and SourceBillNo = '" + _SourceBillNo + "' and SourceBillTypeID = '" + _SourceBillTypeID + "' and IsNull(ReceiptStatus,'0') = '2' ");
            dt = Wordbook.ExecutQuery(sbSql.ToString());
            if (dt.Rows.Count > 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        ///  检查工作任务单中来源单是否有数量
        /// </summary>
        /// <param name="_BillNo">工作任务单</param>
        /// <param name="_SourceBillNo">来源单号</param>
        public static bool ChecktPickTaskReceiptQty(string _BillNo, string _SourceBillNo, string _SourceBillTypeID)
        {
            DataTable dt = new DataTable();
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            sbSql.Append(" Select Top 1 1  ");
            sbSql.Append(" From Wms_PickTaskReceiptDetail ");
            // True when at least one line of this source bill has a positive received quantity.
            sbSql.Append(" Where CompanyID = '" + SysParam.Company + "' and BillNo = '" + _BillNo + "'  and SourceBillNo = '" + _SourceBillNo + "' and SourceBillTypeID = '" + _SourceBillTypeID + "' and IsNull(InQty,0) > 0 ");
            dt = Wordbook.ExecutQuery(sbSql.ToString());
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获取物料倒箱确认明细
        /// <param name="_SourceValue">来源单搜索条件</param>
        /// <param name="type">类型</param>
        /// </summary>
        public static DataSet GetReceiptConfirmDetail(string _SourceValue, int type)
        {
            DataSet ds = new DataSet();
            StringBuilder sbSql = new StringBuilder();
            #region 入库确认通用
            // _SourceValue is SQL text of a subquery that must expose CompanyID, SourceBillNo and
            // SourceBillTypeID; it is inlined as the join table b. With type 0 the method returns
            // one table of pending lines (ReceiptStatus '0') grouped by material, size and
            // CreateType.
            if (type == 0)
            {
                sbSql.Clear();
                // The login user ID is put in as the InOperator column and the stock comes from
                // the task master.
                sbSql.Append(" Select a.CompanyID, a.BillNo,c.StockID,a.SourceBillNo, a.SourceBillTypeID ,'" + SysParam.UserID + "' InOperator,a.MaterialID, a.SizeID, Sum(a.InQty) InQty,a.CreateType ");
                sbSql.Append(" From Wms_PickTaskReceiptDetail a ");
                sbSql.Append(" Inner Join (" + _SourceValue + ") b On a.CompanyID = b.CompanyID and a.SourceBillNo = b.SourceBillNo and a.SourceBillTypeID = b.SourceBillTypeID ");
                sbSql.Append(" Inner Join Wms_PickTaskMaster c On a.CompanyID = c.CompanyID and a.BillNo = c.BillNo ");
                sbSql.Append(" Where 1 = 1 and IsNull(a.ReceiptStatus,'0') = '0'");
                sbSql.Append(" Group by a.CompanyID, a.BillNo,c.StockID,a.SourceBillNo, a.SourceBillTypeID ,a.MaterialID, a.SizeID, a.CreateType ");
                DataTable dt = Wordbook.ExecutQuery(sbSql.ToString());
                ds.Tables.Add(dt);
            }
                #endregion
                #region 入库确认GC生成
            else
            {
                string sbWhere = string.Empty;
                // Type 1 takes lines at ReceiptStatus '1' with CreateType '0' or '2'; type 2 takes
                // every line at status '1'. Any other non-zero type adds no filter and reads every
                // line of the selected source bills.
                if (type == 1)
                {
                    sbWhere += " and IsNull(a.ReceiptStatus,'0') = '1' and a.CreateType in ('0','2') ";
                }
                else if (type == 2)
                {
                    sbWhere += " and IsNull(a.ReceiptStatus,'0') = '1' ";
                }

                //创建表I1
                sbSql.Clear();
                // The first table always holds one row per distinct task and source bill, stamped
                // with the login user.
                sbSql.Append(" Select Distinct a.CompanyID, a.BillNo,a.SourceBillNo, a.SourceBillTypeID ,'" + SysParam.UserID + "' InOperator  ");
                sbSql.Append(" From Wms_PickTaskReceiptDetail a ");
                sbSql.Append(" Inner Join (" + _SourceValue + ") b On a.CompanyID = b.CompanyID and a.SourceBillNo = b.SourceBillNo and a.SourceBillTypeID = b.SourceBillTypeID ");
                sbSql.Append(" Where 1 = 1 ");
                sbSql.Append(sbWhere);
                DataTable dt1 = Wordbook.ExecutQuery(sbSql.ToString());
                ds.Tables.Add(dt1);

                // Only type 1 adds a second table of lines per material and size. Sequence numbers
                // follow BillNo order, and RemainQty starts equal to InQty.
                if (type == 1)
                {
                    //创建表I2
                    sbSql.Clear();
                    sbSql.Append(" Select a.CompanyID, a.BillNo,a.SourceBillNo, a.SourceBillTypeID,Row_number() Over(Order By a.BillNo) Sequence,  ");
                    sbSql.Append(" a.MaterialID, a.SizeID, Sum(a.InQty) InQty, Sum(a.InQty) RemainQty ");
                    sbSql.Append(" From Wms_PickTaskReceiptDetail a ");
                    sbSql.Append(" Inner Join (" + _SourceValue + ") b On a.CompanyID = b.CompanyID and a.SourceBillNo = b.SourceBillNo and a.SourceBillTypeID = b.SourceBillTypeID ");
                    sbSql.Append(" Where 1 = 1 ");
                    sbSql.Append(sbWhere);
                    sbSql.Append(" Group by a.CompanyID, a.BillNo,a.SourceBillNo, a.SourceBillTypeID,a.MaterialID, a.SizeID ");
                    DataTable dt2 = Wordbook.ExecutQuery(sbSql.ToString());
                    ds.Tables.Add(dt2);
                }
            }
            #endregion
            return ds;
        }

        /// <summary>
        ///  检查工作任务单中来源单状态
        /// </summary>
        /// <param name="_SourceBillNo">来源单号</param>
        /// <param name="_SourceBillTypeID">来源类型</param>
        public static bool CheckOutSourceBillNoBillStatus(string _SourceBillNo, string _SourceBillTypeID)
        {
            // The type comparison ignores case. Sal_Ship and Pur_Reject source bills must be at
            // BillStatus '4' to pass.
            if (_SourceBillTypeID.ToUpper() == "Sal_Ship".ToUpper())
            {
                StringBuilder sbSql = new StringBuilder();
                sbSql.Clear();
                sbSql.Append(" Select Top 1 1 From SD_Sal_ShipMaster ");
                sbSql.Append(" Where CompanyID = '" + SysParam.Company + "' and BillNo = '" + _SourceBillNo + "'  and BillTypeID = '" + _SourceBillTypeID + "' and IsNull(BillStatus,'0') = '4'  ");
                DataTable dt = Wordbook.ExecutQuery(sbSql.ToString());
                if (dt.Rows.Count == 0)
                {
                    return false;
                }
            }
            else if (_SourceBillTypeID.ToUpper() == "Pur_Reject".ToUpper())
            {
                StringBuilder sbSql = new StringBuilder();
                sbSql.Clear();
                sbSql.Append(" Select Top 1 1 From SD_Pur_RejectMaster ");
                sbSql.Append(" Where CompanyID = '" + SysParam.Company + "' and BillNo = '" + _SourceBillNo + "'  and BillTypeID = '" + _SourceBillTypeID + "' and IsNull(BillStatus,'0') = '4'  ");
                DataTable dt = Wordbook.ExecutQuery(sbSql.ToString());
                if (dt.Rows.Count == 0)
                {
                    return false;
                }
            }
            else if (_SourceBillTypeID.ToUpper() == "Inv_MovReq".ToUpper())
            {
                StringBuilder sbSql = new StringBuilder();
                sbSql.Clear();
                sbSql.Append(" Select Top 1 1 From SD_Inv_MoveReqMaster ");
                // Transfer requests are accepted at BillStatus 4, 5 or 6.
                sbSql.Append(" Where CompanyID = '" + SysParam.Company + "' and BillNo = '" + _SourceBillNo + "'  and BillTypeID = '" + _SourceBillTypeID + "' and IsNull(BillStatus,'0') in ('4','5','6') ");
                DataTable dt = Wordbook.ExecutQuery(sbSql.ToString());
                if (dt.Rows.Count == 0)
                {
                    return false;
                }
            }
            // Any source type not listed passes without a query.
            return true;
        }

        #endregion

        #region 物料出库

        #region 来源单出库

        /// <summary>
        ///  检查工作任务单中来源单是否出库完成
        /// </summary>
        /// <param name="_BillNo">工作任务单</param>
        /// <param name="_SourceBillNo">来源单号</param>
        public static bool ChecktPickTaskOutState(string _BillNo, string _SourceBillNo, string _SourceBillTypeID)
        {
            DataTable dt = new DataTable();
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            // Checks both the out-detail and the pick-detail tables; a line at OutStatus '2' in
            // either one makes the method return false.
            sbSql.Append(" Select Top 1 1 Cou ");
            sbSql.Append(" From Wms_PickTaskOutDetail ");
            sbSql.Append(" Where CompanyID = '" + SysParam.Company + "' and BillNo = '" + _BillNo + "'  and SourceBillNo = '" + _SourceBillNo + "' and SourceBillTypeID = '" + _SourceBillTypeID + "' and IsNull(OutStatus,'0') = '2'  ");
            sbSql.Append(" Union All ");
            sbSql.Append(" Select Top 1 1 Cou ");
            sbSql.Append(" From Wms_PickTaskPickDetail ");
            sbSql.Append(" Where CompanyID = '" + SysParam.Company + "' and BillNo = '" + _BillNo + "'  and SourceBillNo = '" + _SourceBillNo + "' and SourceBillTypeID = '" + _SourceBillTypeID + "' and IsNull(OutStatus,'0') = '2'  ");

            dt = Wordbook.ExecutQuery(sbSql.ToString());
            if (dt.Rows.Count > 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        ///  检查工作任务单中来源单是否有数量
        /// </summary>
        /// <param name="_BillNo">工作任务单</param>
        /// <param name="_SourceBillNo">来源单号</param>
        public static bool ChecktPickTaskOutQty(string _BillNo, string _SourceBillNo, string _SourceBillTypeID)
        {
            DataTable dt = new DataTable();
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            sbSql.Append(" Select Top 1 1 ");
            sbSql.Append(" From Wms_MaterialBoxMaster pa  ");
            sbSql.Append(" Inner Join Wms_MaterialBoxDetail pb On pa.CompanyID = pb.CompanyID and pa.BoxID = pb.BoxID  ");
            sbSql.Append(" Where pa.CompanyID = '" + SysParam.Company + "' and pb.WaveBillNo = '" + _BillNo + "'   ");
            sbSql.Append(" and pb.SourceBillNo = '" + _SourceBillNo + "' and pb.SourceBillTypeID = '" + _SourceBillTypeID + "'  ");
            // True when the source bill has a BoxType '3' box line with a positive quantity on
            // this wave.
            sbSql.Append(" and pb.BoxType ='3' and IsNull(pb.Qty,0) > 0 ");
            dt = Wordbook.ExecutQuery(sbSql.ToString());
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
        #endregion

        #region 物料流通卡出库

        /// <summary>
        ///  检查工作任务单中来源单是否有物料流通卡明细
        /// </summary>
        /// <param name="_BillNo">工作任务单</param>
        /// <param name="_SourceBillNo">来源单号</param>
        public static bool ChecktPickTaskOutTranQty(string _BillNo, string _SourceBillNo, string _SourceBillTypeID,bool IsShowmsg)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            // System parameter H0036 picks the table pair: "1" checks the load-card transfer
            // tables, any other value, including a missing parameter, the out-transfer tables.
            string cardTran = GetWmsSysParamValue("H0036");
            sbSql.Clear();
            sbSql.Append(" Select Top 1 1 ");
            sbSql.Append(" from Wms_MaterialBoxMaster A ");
            sbSql.Append(" Inner Join Wms_MaterialBoxDetail B On a.CompanyID = b.CompanyID and a.BoxID = b.BoxID ");
            if (cardTran == "1")
            {
                // The header must match on wave, source bill and type, and the detail must
                // reference the same box, so a BoxType '3' box counts only once it appears in a
                // transfer of this source bill.
                sbSql.Append(" Inner Join Wms_MaterialLoadCardTranMaster dm On b.CompanyID = dm.CompanyID and b.WaveBillNo = dm.WaveBillNo  ");
                sbSql.Append(" and b.SourceBillNo = dm.SourceBillNo and b.SourceBillTypeID = dm.SourceBillTypeID   ");
                sbSql.Append(" Inner Join Wms_MaterialLoadCardTranDetail d On a.CompanyID = d.CompanyID and a.BoxID = d.BoxID  ");
            }
            else
            {
                sbSql.Append(" Inner Join Wms_MaterialOutTranMaster dm On b.CompanyID = dm.CompanyID and b.WaveBillNo = dm.WaveBillNo  ");
                sbSql.Append(" and b.SourceBillNo = dm.SourceBillNo and b.SourceBillTypeID = dm.SourceBillTypeID   ");
                sbSql.Append(" Inner Join Wms_MaterialOutTranDetail c On a.CompanyID = c.CompanyID and a.BoxID = c.BoxID  ");
            }
            sbSql.Append(" Where b.CompanyID = '" + SysParam.Company + "' and b.WaveBillNo = '" + _BillNo + "'   ");
            sbSql.Append(" and b.SourceBillNo = '" + _SourceBillNo + "' and b.SourceBillTypeID = '" + _SourceBillTypeID + "'  ");
            sbSql.Append(" and  b.BoxType = '3' and b.Qty > 0  ");
            DataTable dt = Wordbook.ExecutQuery(sbSql.ToString());
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            else 
            {
                if (IsShowmsg)
                {
                    // The message follows the same H0036 switch, naming the source bill. It is
                    // shown through HKMessageBox, so no sound is played here.
                    if (cardTran == "1")
                    {
                        HKMessageBox.Show(string.Format(FrmWMS_GetRes.GetInfo("WMS_MaterialOutConfirm12"), _SourceBillNo));
                    }
                    else
                    {
                        HKMessageBox.Show(string.Format(FrmWMS_GetRes.GetInfo("WMS_MaterialOutConfirm11"), _SourceBillNo));
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// 获取物料箱扫描数据
        /// <param name="_BillNo">波次号</param>
        /// <param name="_StockID">仓库ID</param>
        /// <param name="_SourceBillNo">来源单号</param>
        /// <param name="_SourceBillTypeID">来源单据类型</param>
        /// </summary>
        public static DataTable GetMaterialBoxUpData(string _BillNo, string _StockID, string _SourceBillNo, string _SourceBillTypeID)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            sbSql.Append(" Select CompanyID,MaterialID,MaterialCode,MaterialShortName,SizeID,SizeName, ");
            sbSql.Append(" VendCustID,SourceBillNo,SourceBillTypeID,WaveBillNo,StockID,SowingStorerCode,SowingStorerID, ");
            sbSql.Append(" UnitID,VendCustAddress,BarCode,SowingQty,SowBoxQty, ");
            // Qty repeats the sown quantity, ConfirmQty starts at 0, and DifQty is what is still
            // unboxed: 12 sown and 5 boxed give a DifQty of 7.
            sbSql.Append(" ISNULL(SowingQty,0) Qty,Cast(0 as numeric(24,6)) ConfirmQty, ");
            // Login user and person IDs are stamped into every row.
            sbSql.Append(" ISNULL(SowBoxQty,0) SowBoxQty,ISNULL(SowingQty,0) - ISNULL(SowBoxQty,0) DifQty,'" + SysParam.UserID + "' Operator,'" + SysParam.PersonnelID + "' PersonnelID  ");
            sbSql.Append(" From ( ");
            sbSql.Append(" Select a.CompanyID,a.MaterialID,a.MaterialCode,a.MaterialShortName,c.SizeID,c.SizeName, ");
            sbSql.Append(" a.VendCustID,a.SourceBillNo,a.SourceBillTypeID,a.WaveBillNo,b.StockID, ");
            sbSql.Append(" s.StorerCode SowingStorerCode,a.SowingStorerID, ");
            sbSql.Append(" d.UnitID,a.VendCustAddress, a.BarCode,");
            sbSql.Append(" Sum(IsNull(a.SowingQty,0)) SowingQty ,Sum(IsNull(a.SowBoxQty,0)) SowBoxQty ");
            sbSql.Append(" From Wms_MaterialBoxDetail a ");
            sbSql.Append(" Inner Join Wms_MaterialBoxMaster b On a.CompanyID = b.CompanyID and a.BoxID = b.BoxID ");
            sbSql.Append(" Left Join SD_Mat_Size c On a.SizeID = c.SizeID ");
            sbSql.Append(" Left Join SD_Mat_Material d On a.MaterialID = d.MaterialID ");
            sbSql.Append(" Left Join Wms_Bas_Storer s On a.CompanyID = s.CompanyID and a.SowingStorerID = s.StorerID ");
            sbSql.Append(" Where a.CompanyID = '" + SysParam.Company + "' ");
            // Both bill and stock are needed; if either is empty the 1 = 2 branch returns only the
            // column layout.
            if (_BillNo != string.Empty && _StockID != string.Empty)
            {
                sbSql.Append(" and a.WaveBillNo = '" + _BillNo + "' and b.StockID = '" + _StockID + "' ");
                sbSql.Append(" and a.SourceBillNo = '" + _SourceBillNo + "' and a.SourceBillTypeID = '" + _SourceBillTypeID + "' ");
                // Only BoxType 1, 2, 4 and 5 lines with a positive sown quantity are gathered,
                // summed per item, storer and customer address.
                sbSql.Append(" and a.BoxType in ('1','2','4','5') and IsNull(a.SowingQty,0) > 0 ");
            }
            else
            {
                sbSql.Append(" and 1 = 2 ");
            }
            sbSql.Append(" Group by  ");
            sbSql.Append(" a.CompanyID,a.MaterialID,a.MaterialCode,a.MaterialShortName,c.SizeID,c.SizeName, ");
            sbSql.Append(" a.VendCustID,a.SourceBillNo,a.SourceBillTypeID,a.WaveBillNo,b.StockID, ");
            sbSql.Append(" s.StorerCode ,a.SowingStorerID, ");
            sbSql.Append(" d.UnitID,a.VendCustAddress,a.BarCode ");

            sbSql.Append(" ) a ");
            DataTable dt = Wordbook.ExecutQuery(sbSql.ToString());
            return dt;
        }
        
        /// <summary>
        /// 检查物料箱扫描数
        /// <param name="_BillNo">波次号</param>
        /// <param name="_StockID">仓库ID</param>
        /// <param name="_SourceBillNo">来源单号</param>
        /// <param name="_SourceBillTypeID">来源单据类型</param>
        /// <param name="_materialID">物料ID</param>
        /// <param name="_sizeID">尺码ID</param>
        /// <param name="_boxupqty">扫描数量</param>
        /// <param name="IsAddQty"> True 增加出库数 False 减少出库数</param>
        /// </summary>
        public static bool CheckMaterialBoxUpQty(string _BillNo, string _StockID, string _SourceBillNo, string _SourceBillTypeID,
            string _materialID, string _sizeID, decimal _boxupqty, bool IsAddQty, out decimal _maxQty)
        {
            // _maxQty starts at 0 and stays 0 when no limit applies.
            _maxQty = 0;
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            // Sums for one item across all matching box lines. SUM without GROUP BY returns a row
            // even when nothing matches, but with null values.
            sbSql.Append(" Select sum(IsNull(b.SowingQty,0)) SowingQty,sum(IsNull(b.SowBoxQty,0)) SowBoxQty ");
            sbSql.Append(" From Wms_MaterialBoxMaster a with(nolock) ");
            sbSql.Append(" Inner Join Wms_MaterialBoxDetail b with(nolock) On a.CompanyID = b.CompanyID and a.BoxID = b.BoxID ");
            sbSql.Append(" Where a.CompanyID = '" + SysParam.Company + "' ");
            sbSql.Append(" and b.WaveBillNo = '" + _BillNo + "' and a.StockID = '" + _StockID + "' ");
            sbSql.Append(" and b.SourceBillNo = '" + _SourceBillNo + "' and b.SourceBillTypeID = '" + _SourceBillTypeID + "' ");
            sbSql.Append(" and b.BoxType in ('1','2','4','5') and IsNull(b.SowingQty,0) > 0 ");
            sbSql.Append(" and b.MaterialID = '" + _materialID + "' and b.SizeID = '" + _sizeID + "' ");
            DataTable dt = Wordbook.ExecutQuery(sbSql.ToString());
            // Only sown rows of the item set a limit; a wave packed by customer has none for its
            // empty source bill, and its quantity is capped by the screen alone.
            if (dt.Rows.Count > 0 && !string.IsNullOrEmpty(dt.Rows[0]["SowingQty"].ToString()))
            {
                decimal dSowingQty = 0;
                decimal dSowBoxQty = 0;
                if (!string.IsNullOrEmpty(dt.Rows[0]["SowingQty"].ToString()))
                {
                    dSowingQty = Convert.ToDecimal(dt.Rows[0]["SowingQty"].ToString());
                }
                if (!string.IsNullOrEmpty(dt.Rows[0]["SowBoxQty"].ToString()))
                {
                    dSowBoxQty = Convert.ToDecimal(dt.Rows[0]["SowBoxQty"].ToString());
                }
                // Adding: the limit is sown minus boxed. With 10 sown and 6 boxed, _maxQty is 4; a
                // scan of 4 passes and a scan of 5 fails.
                if (IsAddQty)
                {
                    _maxQty = dSowingQty - dSowBoxQty;
                    if (dSowingQty - dSowBoxQty >= _boxupqty)
                    {
                        return true;
                    }
                }
                else
                {
                    // Removing: the limit is what is already boxed. With 6 boxed, taking back 6
                    // passes and 7 fails.
                    _maxQty = dSowBoxQty;
                    if (dSowBoxQty >= _boxupqty)
                    {
                        return true;
                    }
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取物料赋码数量
        /// <param name="_BillNo">工作任务单号</param>
        /// <param name="_SourceBillNo">来源单号</param>
        /// <param name="_SourceBillTypeID">来源单据类型</param>
        /// </summary>
        public static int GetBoxCount(string _BillNo, string _SourceBillNo, string _SourceBillTypeID)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            // The count comes from the database function fnWms_GetBoxCount; its arguments are
            // company, task, source bill and source type, in that order.
            sbSql.Append(" Select [dbo].[fnWms_GetBoxCount]('" + SysParam.Company + "','" + _BillNo + "','" + _SourceBillNo + "','" + _SourceBillTypeID + "') cou ");
            int cou = Wordbook.ExecuteScalar<int>(sbSql.ToString());
            return cou;
        }

        /// <summary>
        /// 获取物料赋码数量
        /// <param name="_BillNo">工作任务单号</param>
        /// <param name="_VendCustID">客户</param>
        /// <param name="_SowingStorerID">储位Id</param>
        /// </summary>
        public static int GetBoxCount_Cust(string _BillNo, string _VendCustID, string _SowingStorerID)
        {
            // Counts distinct BoxType '3' boxes of the wave for one customer and sowing storer, so
            // a box with several lines counts once.
            string sql = @"
SELECT COUNT(1) as MaxNumber
FROM (SELECT DISTINCT a.BoxID
      FROM   Wms_MaterialBoxMaster a
             INNER JOIN Wms_MaterialBoxDetail b
               ON a.CompanyID = b.CompanyID
               AND a.BoxID = b.BoxID
      WHERE  a.CompanyID = '{0}'
      AND    b.WaveBillNo = '{1}'
      AND    b.VendCustID = '{2}'
      AND    b.SowingStorerID = '{3}'
      AND    b.BoxType = '3') a
";
            int cou = Wordbook.ExecuteScalar<int>(string.Format(sql, SysParam.Company, _BillNo, _VendCustID, _SowingStorerID));
            return cou;
        }

        /// <summary>
        /// 获取工作任务单来源单赋码储位
        /// <param name="_BillNo">工作任务单</param>
        /// <param name="_SourceBillNo">来源单号</param>
        /// <param name="_SourceBillTypeID">来源单据类型</param>
        /// </summary>
        public static string GetBoxUpSourceBillNoSowingCode(string _BillNo, string _SourceBillNo, string _SourceBillTypeID)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            // Collects sowing storers of the source bill from out-detail and pick-detail lines.
            // The pick side uses a left join, so a pick line without a storer adds a null
            // StorerID.
            sbSql.Append(" Select Distinct StorerID From (");
            sbSql.Append(" Select distinct b.StorerID,b.StorerCode ");
            sbSql.Append(" From Wms_PickTaskOutDetail a ");
            sbSql.Append(" Inner Join Wms_Bas_Storer b On a.CompanyID = b.CompanyID and a.SowingStorerID = b.StorerID ");
            sbSql.Append(" Where a.CompanyID = '" + SysParam.Company + "' and a.BillNo = '" + _BillNo + "' ");
            sbSql.Append(" and a.SourceBillNo = '" + _SourceBillNo + "' and a.SourceBillTypeID = '" + _SourceBillTypeID + "' ");
            sbSql.Append(" union all ");
            sbSql.Append(" Select b.StorerID,b.StorerCode  ");
            sbSql.Append(" From Wms_PickTaskPickDetail a ");
            sbSql.Append(" Left Join Wms_Bas_Storer b On a.CompanyID = b.CompanyID and a.SowingStorerID = b.StorerID ");
            sbSql.Append(" Where a.CompanyID = '" + SysParam.Company + "' and a.BillNo = '" + _BillNo + "' ");
            sbSql.Append(" and a.SourceBillNo = '" + _SourceBillNo + "' and a.SourceBillTypeID = '" + _SourceBillTypeID + "' ");
            sbSql.Append(" ) a ");
            // Only one value is returned. When the source bill uses several storers, which one
            // comes first is not fixed, since the query has no ORDER BY.
            string _StorerID = Wordbook.ExecuteScalar<string>(sbSql.ToString());
            return _StorerID;
        }

        /// <summary>
        /// 检查物料箱扫描数是否完成
        /// <param name="_BillNo">工作任务单号</param>
        /// <param name="_SourceBillNo">来源单号</param>
        /// <param name="_SourceBillTypeID">来源单据类型</param>
        /// </summary>
        public static bool CheckBoxUpAndBoxQtyIsFiniehd(string _BillNo, string _SourceBillNo, string _SourceBillTypeID)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            sbSql.Append(" Select Top 1 1 ");
            sbSql.Append(" From Wms_MaterialBoxDetail a  ");
            sbSql.Append(" Inner Join Wms_MaterialBoxMaster b On a.CompanyID = b.CompanyID and a.BoxID = b.BoxID  ");
            sbSql.Append(" Where a.CompanyID = '" + SysParam.Company + "' and a.WaveBillNo = '" + _BillNo + "' ");
            sbSql.Append(" and a.SourceBillNo = '" + _SourceBillNo + "' and a.SourceBillTypeID = '" + _SourceBillTypeID + "' ");
            // Looks for any sown line still short of its boxed quantity. True means every such
            // line is fully boxed, or that there are no lines at all.
            sbSql.Append(" and a.BoxType in ('1','2','4','5') and IsNull(a.SowingQty,0) > IsNull(a.SowBoxQty,0) ");
            DataTable dt = Wordbook.ExecutQuery(sbSql.ToString());
            if (dt != null && dt.Rows.Count > 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 检查物料扫描数
        /// <param name="_BoxCode">箱条码</param>
        /// <param name="_materialID">物料ID</param>
        /// <param name="_sizeID">尺码ID</param>
        /// <param name="_storerID">储位</param>
        /// <param name="_megqty">扫描数量</param>
        /// <param name="IsAddQty"> True 增加出库数 False 减少出库数</param>
        /// </summary>
        public static bool CheckMaterialSowingQty(string _BoxCode, string _materialID, string _sizeID, string _storerID,
            decimal _megqty, bool IsAddQty, out decimal _SowingQty, out decimal _SowBoxQty)
        {
            // Both outputs start at 0, so they are set even when nothing matches.
            _SowingQty = 0;
            _SowBoxQty = 0;
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            sbSql.Append(" Select SUM(IsNull(b.Qty,0)) Qty, sum(IsNull(b.SowingQty,0)) SowingQty, sum(IsNull(b.SowBoxQty,0)) SowBoxQty ");
            sbSql.Append(" From Wms_MaterialBoxMaster a ");
            sbSql.Append(" Inner Join Wms_MaterialBoxDetail b On a.CompanyID = b.CompanyID and a.BoxID = b.BoxID ");
            // Limited to one box, one sowing storer and BoxType '1' or '4' lines for the item.
            sbSql.Append(" Where a.CompanyID = '" + SysParam.Company + "' and b.SowingStorerID = '" + _storerID + "' and b.BoxType in ('1','4') ");
            sbSql.Append(" and a.BoxCode = '" + SF(_BoxCode) + "' ");
            sbSql.Append(" and b.MaterialID = '" + _materialID + "' and b.SizeID = '" + _sizeID + "' ");
            DataTable dt = Wordbook.ExecutQuery(sbSql.ToString());
            if (dt.Rows.Count > 0)
            {
                decimal dQty = 0;
                decimal dSowingQty = 0;
                decimal dSowBoxQty = 0;
                if (!string.IsNullOrEmpty(dt.Rows[0]["Qty"].ToString()))
                {
                    dQty = Convert.ToDecimal(dt.Rows[0]["Qty"].ToString());
                }
                if (!string.IsNullOrEmpty(dt.Rows[0]["SowingQty"].ToString()))
                {
                    dSowingQty = Convert.ToDecimal(dt.Rows[0]["SowingQty"].ToString());
                }
                if (!string.IsNullOrEmpty(dt.Rows[0]["SowBoxQty"].ToString()))
                {
                    dSowBoxQty = Convert.ToDecimal(dt.Rows[0]["SowBoxQty"].ToString());
                }
                // Adding: the remaining room is Qty minus SowingQty, returned in _SowingQty. Qty
                // 10 and 4 sown leave 6; a scan of 6 passes, a scan of 7 fails.
                if (IsAddQty)
                {
                    _SowBoxQty = dSowBoxQty;
                    _SowingQty = dQty - dSowingQty;
                    if (dQty - dSowingQty >= _megqty)
                    {
                        return true;
                    }
                }
                else
                {
                    // Removing: what can be taken back is sown minus boxed. With 4 sown and 1
                    // boxed, 3 can be removed.
                    _SowBoxQty = dSowBoxQty;
                    _SowingQty = dSowingQty - dSowBoxQty;
                    if (dSowingQty - dSowBoxQty >= _megqty)
                    {
                        return true;
                    }
                }
            }
            // No usable row, or a scan beyond the limit, gives false. Since SUM returns a row with
            // nulls, an unknown item reads as 0 and fails any positive scan.
            return false;
        }

        /// <summary>
        /// 检查扫描纸箱物料数
        /// <param name="_ProBillNo">工作任务单号</param>
        /// <param name="_materialID">物料ID</param>
        /// <param name="_sizeID">尺码ID</param>
        /// <param name="_storerID">储位</param>
        /// <param name="_megqty">扫描数量</param>
        /// <param name="IsAddQty"> True 增加出库数 False 减少出库数</param>
        /// </summary>
        public static bool CheckMaterialBarCodeSowingQty(string _ProBillNo, string _materialID, string _sizeID, string _storerID,
            decimal _megqty, bool IsAddQty, out decimal _SowingQty, out decimal _PickQty, out decimal _SowBoxQty)
        {
            _SowingQty = 0;
            _PickQty = 0;
            _SowBoxQty = 0;
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            // First query: the total picked quantity of the item over the whole task, across every
            // storer, returned in _PickQty.
            sbSql.Append(" Select SUM(IsNull(b.PickQty,0)) PickQty ");
            sbSql.Append(" From Wms_PickTaskMaster  a ");
            sbSql.Append(" Inner Join Wms_PickTaskPickDetail b On a.CompanyID = b.CompanyID and a.BillNo = b.BillNo ");
            sbSql.Append(" Where a.CompanyID = '" + SysParam.Company + "' and a.BillNo = '" + _ProBillNo + "'");
            sbSql.Append(" and b.MaterialID = '" + _materialID + "' and b.SizeID = '" + _sizeID + "' ");
            DataTable dt = Wordbook.ExecutQuery(sbSql.ToString());
            if (dt.Rows.Count > 0)
            {
                _PickQty = Common.ToDecimal(dt.Rows[0]["PickQty"].ToString());
            }
            sbSql.Clear();
            // Second query: planned and sown quantities of the item on the given sowing storer
            // only.
            sbSql.Append(" Select SUM(IsNull(b.Qty,0)) Qty, sum(IsNull(b.SowingQty,0)) SowingQty ");
            sbSql.Append(" From Wms_PickTaskMaster  a ");
            sbSql.Append(" Inner Join Wms_PickTaskPickDetail b On a.CompanyID = b.CompanyID and a.BillNo = b.BillNo ");
            sbSql.Append(" Where a.CompanyID = '" + SysParam.Company + "' and b.SowingStorerID = '" + _storerID + "' ");
            sbSql.Append(" and a.BillNo = '" + _ProBillNo + "'");
            sbSql.Append(" and b.MaterialID = '" + _materialID + "' and b.SizeID = '" + _sizeID + "' ");
            dt = Wordbook.ExecutQuery(sbSql.ToString());
            if (dt.Rows.Count > 0)
            {
                decimal dQty = 0;
                decimal dSowingQty = 0;
                if (!string.IsNullOrEmpty(dt.Rows[0]["Qty"].ToString()))
                {
                    dQty = Convert.ToDecimal(dt.Rows[0]["Qty"].ToString());
                }
                if (!string.IsNullOrEmpty(dt.Rows[0]["SowingQty"].ToString()))
                {
                    dSowingQty = Convert.ToDecimal(dt.Rows[0]["SowingQty"].ToString());
                }
                if (IsAddQty)
                {
                    // Adding is checked twice: the scan may not exceed the total picked, and it
                    // must fit the storer's remaining Qty minus SowingQty. Picked 8, storer Qty 10
                    // and 3 sown: a scan of 7 passes, a scan of 9 fails on the picked total.
                    _SowingQty = dQty - dSowingQty;
                    if (_megqty > _PickQty)
                    {
                        return false;
                    }
                    if (dQty - dSowingQty >= _megqty)
                    {
                        return true;
                    }
                }
                else
                {
                    // Removing only needs the storer's sown quantity to cover the scan.
                    if (dSowingQty >= _megqty)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 检查自提物料扫描数
        /// <param name="_BoxCode">箱条码</param>
        /// <param name="_opertype">类型0 直接出库 2 散件出库</param>
        /// <param name="_materialID">物料ID</param>
        /// <param name="_sizeID">尺码ID</param>
        /// <param name="_storerID">储位</param>
        /// <param name="_megqty">扫描数量</param>
        /// <param name="IsAddQty"> True 增加出库数 False 减少出库数</param>
        /// </summary>
        public static bool CheckMaterialSowPuselfQty(string _BoxCode, string _opertype, string _materialID, string _sizeID, string _storerID,
            decimal _megqty, bool IsAddQty, out decimal _SowingQty, out decimal _SowBoxQty)
        {
            _SowingQty = 0;
            _SowBoxQty = 0;
            StringBuilder sbSql = new StringBuilder();
            // Operation type "0" checks BoxType '1' lines of the box on the given storer, with the
            // same add and remove rules as CheckMaterialSowingQty.
            if (_opertype == "0")
            {
                sbSql.Clear();
                sbSql.Append(" Select SUM(IsNull(b.Qty,0)) Qty, sum(IsNull(b.SowingQty,0)) SowingQty, sum(IsNull(b.SowBoxQty,0)) SowBoxQty ");
                sbSql.Append(" From Wms_MaterialBoxMaster a ");
                sbSql.Append(" Inner Join Wms_MaterialBoxDetail b On a.CompanyID = b.CompanyID and a.BoxID = b.BoxID ");
                sbSql.Append(" Where a.CompanyID = '" + SysParam.Company + "' and b.SowingStorerID = '" + _storerID + "' and b.BoxType ='1' ");
                sbSql.Append(" and a.BoxCode = '" + SF(_BoxCode) + "' ");
                sbSql.Append(" and b.MaterialID = '" + _materialID + "' and b.SizeID = '" + _sizeID + "' ");
                DataTable dt = Wordbook.ExecutQuery(sbSql.ToString());
                if (dt.Rows.Count > 0)
                {
                    decimal dQty = 0;
                    decimal dSowingQty = 0;
                    decimal dSowBoxQty = 0;
                    if (!string.IsNullOrEmpty(dt.Rows[0]["Qty"].ToString()))
                    {
                        dQty = Convert.ToDecimal(dt.Rows[0]["Qty"].ToString());
                    }
                    if (!string.IsNullOrEmpty(dt.Rows[0]["SowingQty"].ToString()))
                    {
                        dSowingQty = Convert.ToDecimal(dt.Rows[0]["SowingQty"].ToString());
                    }
                    if (!string.IsNullOrEmpty(dt.Rows[0]["SowBoxQty"].ToString()))
                    {
                        dSowBoxQty = Convert.ToDecimal(dt.Rows[0]["SowBoxQty"].ToString());
                    }
                    if (IsAddQty)
                    {
                        // Adding leaves room Qty minus SowingQty; removing allows up to sown minus
                        // boxed. Qty 5, 2 sown, 1 boxed: room 3 to add, 1 to remove.
                        _SowBoxQty = dSowBoxQty;
                        _SowingQty = dQty - dSowingQty;
                        if (dQty - dSowingQty >= _megqty)
                        {
                            return true;
                        }
                    }
                    else
                    {
                        _SowBoxQty = dSowBoxQty;
                        _SowingQty = dSowingQty - dSowBoxQty;
                        if (dSowingQty - dSowBoxQty >= _megqty)
                        {
                            return true;
                        }
                    }
                }
            }
            else if (_opertype == "2")
            {
                // Operation type "2" checks BoxType '0' lines of the box with no storer condition,
                // and removal is limited by the sown quantity alone.
                sbSql.Clear();
                sbSql.Append(" Select SUM(IsNull(b.Qty,0)) Qty, sum(IsNull(b.SowingQty,0)) SowingQty ");
                sbSql.Append(" From Wms_MaterialBoxMaster a ");
                sbSql.Append(" Inner Join Wms_MaterialBoxDetail b On a.CompanyID = b.CompanyID and a.BoxID = b.BoxID ");
                sbSql.Append(" Where a.CompanyID = '" + SysParam.Company + "' and b.BoxType ='0' ");
                sbSql.Append(" and a.BoxCode = '" + SF(_BoxCode) + "' ");
                sbSql.Append(" and b.MaterialID = '" + _materialID + "' and b.SizeID = '" + _sizeID + "' ");
                DataTable dt = Wordbook.ExecutQuery(sbSql.ToString());
                if (dt.Rows.Count > 0)
                {
                    decimal dQty = 0;
                    decimal dSowingQty = 0;
                    if (!string.IsNullOrEmpty(dt.Rows[0]["Qty"].ToString()))
                    {
                        dQty = Convert.ToDecimal(dt.Rows[0]["Qty"].ToString());
                    }
                    if (!string.IsNullOrEmpty(dt.Rows[0]["SowingQty"].ToString()))
                    {
                        dSowingQty = Convert.ToDecimal(dt.Rows[0]["SowingQty"].ToString());
                    }
                    if (IsAddQty)
                    {
                        _SowingQty = dQty - dSowingQty;
                        if (dQty - dSowingQty >= _megqty)
                        {
                            return true;
                        }
                    }
                    else
                    {
                        _SowingQty = dSowingQty;
                        if (dSowingQty >= _megqty)
                        {
                            return true;
                        }
                    }
                }
            }
            // Any other operation type, and any query that finds no row, ends here with false.
            return false;
        }

        #endregion

        #region 指定单据分拣转箱出库

        /// <summary>
        /// 检测扫描箱是否己完成分拣作业
        /// <param name="_BoxCode">箱条码</param>
        /// <param name="_StockID">仓库</param>
        /// <param name="_BillNo">返回的作业单</param>
        /// </summary>
        public static bool CheckBoxSowingNo(string _BoxCode, string _StockID, out string _BillNo)
        {
            _BillNo = string.Empty;
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            // Takes the wave bill of the first BoxType '1' or '4' line of the box in the given
            // stock. A line with a null wave still counts and returns an empty bill number with
            // true.
            sbSql.Append(" Select Top 1 IsNull(WaveBillNo,'') WaveBillNo ");
            sbSql.Append(" From Wms_MaterialBoxDetail a ");
            sbSql.Append(" Inner Join Wms_MaterialBoxMaster f On a.CompanyID = f.CompanyID and a.BoxID = f.BoxID ");
            sbSql.Append(" Where f.CompanyID = '" + SysParam.Company + "' and f.BoxCode = '" + SF(_BoxCode) + "' and  f.StockID = '" + _StockID + "' ");
            sbSql.Append(" and a.BoxType in ('1','4') ");
            DataTable dt = Wordbook.ExecutQuery(sbSql.ToString());
            if (dt.Rows.Count > 0)
            {
                _BillNo = dt.Rows[0][0].ToString();
                return true;
            }
            return false;
        }

        #endregion

        /// <summary>
        /// 获作业类型
        /// <param name="_BillNo">工作任务单</param>
        /// </summary>
        public static int GetSowingType(string _BillNo)
        {
            int b1 = 0;
            int b2 = 0;
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            sbSql.Append(" Select Top 1 1  ");
            sbSql.Append(" From Wms_PickTaskMaster a ");
            sbSql.Append(" Inner join Wms_PickTaskPickDetail b On a.CompanyID = b.CompanyID and a.BillNo = b.BillNo ");
            // b1 is set when the task has pick-detail lines and its PickType is '1'.
            sbSql.Append(" Where a.CompanyID = '" + SysParam.Company + "' and a.BillNo = '" + _BillNo + "' and a.PickType = '1' ");
            DataTable dt1 = Wordbook.ExecutQuery(sbSql.ToString());
            if (dt1.Rows.Count == 1)
            {
                b1 = 1;
            }

            sbSql.Clear();
            sbSql.Append(" Select Top 1 1  ");
            sbSql.Append(" From Wms_PickTaskMaster a ");
            // b2 is set when the task has out-detail lines.
            sbSql.Append(" Inner join Wms_PickTaskOutDetail b On a.CompanyID = b.CompanyID and a.BillNo = b.BillNo ");
            sbSql.Append(" Where a.CompanyID = '" + SysParam.Company + "' and a.BillNo = '" + _BillNo + "'  ");
            DataTable dt2 = Wordbook.ExecutQuery(sbSql.ToString());
            if (dt2.Rows.Count == 1)
            {
                b2 = 1;
            }
            // Both present gives 3, pick only 1, out only 2, neither 0.
            if (b1 == 1 && b2 == 1)
            {
                return 3;
            }
            else if (b1 == 1 && b2 == 0)
            {
                return 1;
            }
            else if (b1 == 0 && b2 == 1)
            {
                return 2;
            }
            return 0;
        }
        #endregion

        #region  物料分拣

        /// <summary>
        ///  检查工作任务单是否存在并分配到人
        /// </summary>
        /// <param name="_ProjectNo">工作任务单号</param>
        /// <param name="lblProjectNo">工作任务单文本值</param>
        public static bool CheckProjectBillIsExists(string _ProjectNo, string lblProjectNo,string tasktype)
        {
            // The checks run in a fixed order and stop at the first failure, each with its own
            // message: login person, login stock, task exists, task belongs to this stock, person
            // assigned for the task type, then checks that depend on the type.
            if (string.IsNullOrEmpty(WMS_ScanParam.PersonnelID))
            {
                WMS_ScanParam.ShowAndPlayAsterisk("", FrmWMS_GetRes.GetInfo("LoginPersonnelIDIsNull"));
                return false;
            }

            if (string.IsNullOrEmpty(WMS_ScanParam.StockID))
            {
                WMS_ScanParam.ShowAndPlayAsterisk("", FrmWMS_GetRes.GetInfo("LoginPersonnelIDIsNull3"));
                return false;
            }

            if (!WMS_ScanParam.CheckProjectBillNoIsExists(_ProjectNo))
            {
                WMS_ScanParam.ShowAndPlayAsterisk("", lblProjectNo.Trim() + "[" + _ProjectNo + "]" + FrmWMS_GetRes.GetInfo("IsNotExists"));
                return false;
            }

            if (!WMS_ScanParam.CheckProjectBillNoIsStockExists(_ProjectNo, WMS_ScanParam.StockID))
            {
                // The message names the login stock and the task number typed on the screen.
                WMS_ScanParam.ShowAndPlayAsterisk("", FrmWMS_GetRes.GetInfo("Stock") + "[" + WMS_ScanParam.StockName + "]" + FrmWMS_GetRes.GetInfo("NotExists") + lblProjectNo.Trim() + "[" + _ProjectNo + "]!");
                return false;
            }

            // For LoadCardTran, OutTran and OutMove this step always passes, because
            // CheckProjectBillNoIsPerExists returns true for them without a query.
            if (!WMS_ScanParam.CheckProjectBillNoIsPerExists(_ProjectNo, WMS_ScanParam.PersonnelID, tasktype))
            {
                WMS_ScanParam.ShowAndPlayAsterisk("", string.Format(FrmWMS_GetRes.GetInfo("WMS_MaterialRec20"), _ProjectNo, WMS_ScanParam.PersonnelName));
                return false;
            }
            if (tasktype.ToUpper() == "OutTran".ToUpper())
            {
                // OutTran requires every receipt line of the task to be at status '2'.
                if (!WMS_ScanParam.CheckProjectInvBillFin(_ProjectNo))
                {
                    WMS_ScanParam.ShowAndPlayAsterisk("", lblProjectNo.Trim() + "[" + _ProjectNo + "]" + FrmWMS_GetRes.GetInfo("WMS_MaterialRec43"));
                    return false;
                }
            }

            if (tasktype.ToUpper() == "In".ToUpper())
            {
                // An In task is refused when nothing is left to receive: result 1 means no line is
                // at ReceiptStatus '0'.
                if (WMS_ScanParam.CheckProjectBillInIsFinied(_ProjectNo) == 1)
                {
                    WMS_ScanParam.ShowAndPlayAsterisk("", lblProjectNo.Trim() + "[" + _ProjectNo + "]" + FrmWMS_GetRes.GetInfo("WMS_MaterialRec21"));
                    return false;
                }
            }
            // Inbound, check, put-away, mixing, load-card and stock-adjust types skip the last
            // check. Every other type, such as Pick, Sowing, packbox, OutTran and OutMove, is
            // refused when neither out nor pick lines are still pending.
            if (tasktype.ToUpper() == "In".ToUpper() || tasktype.ToUpper() == "Meg".ToUpper() || tasktype.ToUpper() == "PutShelf".ToUpper() || tasktype.ToUpper() == "check".ToUpper() || tasktype.ToUpper() == "LoadCardTran".ToUpper() || tasktype.ToUpper() == "crStock".ToUpper())
            {
            }
            else
            {
                if (WMS_ScanParam.CheckProjectBillOutAndPickIsFinied(_ProjectNo) == 1)
                {
                    WMS_ScanParam.ShowAndPlayAsterisk("", lblProjectNo.Trim() + "[" + _ProjectNo + "]" + FrmWMS_GetRes.GetInfo("WMS_MaterialPick7"));
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 获取工作任务单
        /// <param name="_modulecode">模块明细编码</param>
        /// <param name="_personnelID">人员Id</param>
        /// <param name="_stockID">仓库编码</param>
        /// </summary>
        public static DataTable GetProjectBill(string _modulecode, string _personnelID, string _stockID)
        {
            // Each call builds its own FacExpandBase rather than using LgcScanPublic. Only a
            // result with exactly one table is accepted; none, or two or more, gives null.
            FacExpandBase lgcWMS = new FacExpandBase("Wms_ScanPublic", "Wms_ScanPublic", "LgcWMS");
            DataTable dt = null;
            DataSet ds = lgcWMS.ExecEspecialOperate2("WMS_GetTaskProjectBillNo", new string[] { SysParam.Company, _modulecode, _personnelID, _stockID });
            if (ds != null && ds.Tables.Count == 1)
            {
                dt = ds.Tables[0];
                return dt;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获取工作任务单
        /// <param name="_modulecode">模块明细编码</param>
        /// <param name="_personnelID">人员Id</param>
        /// </summary>
        public static DataTable GetProjectBill(string _modulecode, string _personnelID)
        {
            FacExpandBase lgcWMS = new FacExpandBase("Wms_ScanPublic", "Wms_ScanPublic", "LgcWMS");
            DataTable dt = null;
            // Same operation as the three-argument overload, with the login stock from
            // SysParam.WmsStockID in place of a caller's stock.
            DataSet ds = lgcWMS.ExecEspecialOperate2("WMS_GetTaskProjectBillNo", new string[] { SysParam.Company, _modulecode, _personnelID, SysParam.WmsStockID });
            if (ds != null && ds.Tables.Count == 1)
            {
                dt = ds.Tables[0];
                return dt;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获取工作任务单下面来源单
        /// <param name="_modulecode">模块明细编码</param>
        /// <param name="_ProjectNo">工作任务单号</param>
        /// <param name="_personnelID">人员Id</param>
        /// </summary> 
        public static DataTable GetProjectSourceBill(string _modulecode, string _ProjectNo, string _personnelID)
        {
            // The module-code test ignores case. For WMS_MaterialBoxUp the call goes to the
            // five-argument overload with no storer and the storer check off.
            if (_modulecode.ToUpper() == ("WMS_MaterialBoxUp".ToUpper()))
            { 
                return WMS_ScanParam.GetProjectSourceBill(_modulecode,_ProjectNo , _personnelID, "", false);
            }
            else
            {
                FacExpandBase lgcWMS = new FacExpandBase("Wms_ScanPublic", "Wms_ScanPublic", "LgcWMS");
                DataTable dt = null;
                // Argument order matters to the server operation: company, task, module, person,
                // storer, storer-check flag and login stock. Only a single-table result is
                // returned.
                DataSet ds = lgcWMS.ExecEspecialOperate2("WMS_GetTaskProjectSourceBillNo", new string[] { SysParam.Company, _ProjectNo, _modulecode, _personnelID, "", "0", SysParam.WmsStockID });
                if (ds != null && ds.Tables.Count == 1)
                {
                    dt = ds.Tables[0];
                    return dt;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// 获取工作任务单下面来源单
        /// <param name="_modulecode">模块明细编码</param>
        /// <param name="_ProjectNo">工作任务单号</param>
        /// <param name="_personnelID">人员Id</param>
        /// <param name="_SowingStorerID">储位Id</param>
        /// <param name="_IsNeedSowingStorer">是否需要验证储位</param>
        /// </summary> 
        public static DataTable GetProjectSourceBill(string _modulecode, string _ProjectNo, string _personnelID, string _SowingStorerID, bool _IsNeedSowingStorer)
        { 
            FacExpandBase lgcWMS = new FacExpandBase("Wms_ScanPublic", "Wms_ScanPublic", "LgcWMS");
            DataTable dt = null;
            // The bool is sent as the text "1" or "0".
            string _NeedStorer = "0";
            if (_IsNeedSowingStorer)
            {
                _NeedStorer = "1";
            }
            DataSet ds = lgcWMS.ExecEspecialOperate2("WMS_GetTaskProjectSourceBillNo", new string[] { SysParam.Company, _ProjectNo, _modulecode, _personnelID, _SowingStorerID, _NeedStorer, SysParam.WmsStockID });
            if (ds != null && ds.Tables.Count == 1)
            {
                dt = ds.Tables[0];
                return dt;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 检查工作任务单中来源单是否完成出库扫描
        /// <param name="_BillNo">作业单号</param>
        /// <param name="_SoueceBillNo">来源单号</param>
        /// <param name="_SourceBillTypeID">来源类型</param>
        /// <param name="isshow">是否显示提示信息</param>
        /// </summary>
        public static bool CheckProjectSourceBillIsFinished(string _BillNo, string _SoueceBillNo, string _SourceBillTypeID,bool isshow)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            sbSql.Append(" Select Top 1 1 ");
            sbSql.Append(" From Wms_PickTaskMaster a ");
            sbSql.Append(" Inner Join Wms_PickTaskOutDetail b ON a.CompanyID = b.CompanyID and a.BillNo = b.BillNo ");
            // Looks for any out-detail or pick-detail line of the source bill whose OutStatus has
            // moved past '0'. True is returned only while every line is still at '0'.
            sbSql.Append(" Where a.CompanyID = '" + SysParam.Company + "' and a.BillNo = '" + _BillNo + "' and IsNull(b.OutStatus,'0') <> '0' and  b.SourceBillNo = '" + _SoueceBillNo + "' and b.SourceBillTypeID = '" + _SourceBillTypeID + "' ");
            sbSql.Append(" Union All ");
            sbSql.Append(" Select Top 1 1 ");
            sbSql.Append(" From Wms_PickTaskMaster a ");
            sbSql.Append(" Inner Join Wms_PickTaskPickDetail b ON a.CompanyID = b.CompanyID and a.BillNo = b.BillNo ");
            sbSql.Append(" Where a.CompanyID = '" + SysParam.Company + "' and a.BillNo = '" + _BillNo + "' and IsNull(b.OutStatus,'0') <> '0' and  b.SourceBillNo = '" + _SoueceBillNo + "' and b.SourceBillTypeID = '" + _SourceBillTypeID + "' ");
            DataTable dt = Wordbook.ExecutQuery(sbSql.ToString());
            if (dt.Rows.Count > 0)
            {
                if (isshow)
                {
                    ShowAndPlayAsterisk("", string.Format(FrmWMS_GetRes.GetInfo("CheckSourceBillNoFin"), _BillNo, _SoueceBillNo));
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// 检查工作任务单中来源单是否完成加盟商转箱确认
        /// <param name="_BillNo">作业单号</param>
        /// <param name="_SoueceBillNo">来源单号</param>
        /// <param name="_SourceBillTypeID">来源类型</param>
        /// <param name="isshow">是否显示提示信息</param>
        /// <remarks>没有在物料箱转箱确认中生成的来源单不能出库</remarks>
        /// </summary>
        public static bool CheckProjectSourceBillIsOutTran(string _BillNo, string _SoueceBillNo, string _SourceBillTypeID, bool isshow)
        {
            // An empty source bill number is refused silently, whatever isshow says.
            if (string.IsNullOrEmpty(_SoueceBillNo))
            {
                return false;
            }
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            // fnWMS_GetNoOutTranSourceBillNo is a table function over company and task; the method
            // passes only when this source bill and type are among its rows.
            sbSql.Append("Select Top 1 1 From fnWMS_GetNoOutTranSourceBillNo('" + SysParam.Company + "','" + _BillNo + "') ");
            sbSql.Append(" Where SourceBillNo = '" + _SoueceBillNo + "' and SourceBillTypeID = '" + _SourceBillTypeID + "' ");
            DataTable dt = Wordbook.ExecutQuery(sbSql.ToString());
            if (dt.Rows.Count == 0)
            {
                if (isshow)
                {
                    ShowAndPlayAsterisk("", string.Format(FrmWMS_GetRes.GetInfo("CheckSourceBillNoOutTran"), _BillNo, _SoueceBillNo));
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// 检查工作任务单中是否需要分拣入出库单据过账
        /// <param name="_ProjectNo">工作任务单</param>
        /// </summary>
        public static DataRow GetProjectParamValue(string _ProjectNo)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            // Returns the task's type, pick, classify, in-rule and sowing settings as one row, or
            // null when the task is unknown.
            sbSql.Append(" Select ProjectType, PickType,Classify, InRule,SowingType From Wms_PickTaskMaster ");
            sbSql.Append(" Where CompanyID = '" + SysParam.Company + "' and BillNo = '" + _ProjectNo + "' ");
            DataTable dt = Wordbook.ExecutQuery(sbSql.ToString());
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0];
            }
            return null;
        }

        /// <summary>
        /// 检查工作任务单中盘点确认类型
        /// <param name="_BillNo">工作任务单</param>
        /// </summary>
        public static string GetProjectCheckType(string _BillNo)
        {
            // A null CheckType and an unknown task both give "0".
            string strSql = " Select IsNull(CheckType,'0') CheckType From Wms_PickTaskMaster Where CompanyID = '" + SysParam.Company + "' and BillNo = '" + _BillNo + "' ";
            DataTable dt = Wordbook.ExecutQuery(strSql);
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0]["CheckType"].ToString();
            }
            return "0";
        }

        /// <summary>
        /// 检查工作任务单中包材分拣类型
        /// <param name="_BillNo">工作任务单</param>
        /// </summary>
        public static string GetProjectPickType(string _BillNo)
        {
            // A null PickType and an unknown task both give "1".
            string strSql = " Select IsNull(PickType,'1') PickType From Wms_PickTaskMaster Where CompanyID = '" + SysParam.Company + "' and BillNo = '" + _BillNo + "' ";
            DataTable dt = Wordbook.ExecutQuery(strSql);
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0]["PickType"].ToString();
            }
            return "1";
        }

        /// <summary>
        ///  检查是否存在当前工作任务分拣确认
        /// </summary>
        /// <param name="_BillNo">工作任务单号</param>
        public static int CheckProjectBillPickOutIsFinied(string _BillNo)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            sbSql.Append(" Select Top 1 1 ");
            sbSql.Append(" From Wms_PickTaskMaster a ");
            sbSql.Append(" Inner Join Wms_PickTaskPickDetail b ON a.CompanyID = b.CompanyID and a.BillNo = b.BillNo ");
            // Same 0/1/2 scheme as CheckProjectBillInIsFinied, applied to pick lines: 1 when no
            // line is at OutStatus '0', 2 when some are pending and some have moved on, 0 when all
            // are pending.
            sbSql.Append(" Where a.CompanyID = '" + SysParam.Company + "' and a.BillNo = '" + _BillNo + "' and IsNull(b.OutStatus,'0') = '0' ");
            DataTable dt = Wordbook.ExecutQuery(sbSql.ToString());
            if (dt.Rows.Count == 0)
            {
                return 1;
            }
            else
            {
                sbSql.Clear();
                sbSql.Append(" Select Top 1 1 ");
                sbSql.Append(" From Wms_PickTaskMaster a ");
                sbSql.Append(" Inner Join Wms_PickTaskPickDetail b ON a.CompanyID = b.CompanyID and a.BillNo = b.BillNo ");
                sbSql.Append(" Where a.CompanyID = '" + SysParam.Company + "' and a.BillNo = '" + _BillNo + "' and IsNull(b.OutStatus,'0') <> '0' ");
                dt = Wordbook.ExecutQuery(sbSql.ToString());
                if (dt.Rows.Count > 0)
                {
                    return 2;
                }
            }
            return 0;
        }

        /// <summary>
        ///  检查工作任务单是否在当前工作任务单分拣
        /// </summary>
        /// <param name="_BillNo">工作任务单号</param>
        /// <param name="_PersonID">人员ID</param>
        public static bool CheckProjectBillNoIsPickPerExists(string _BillNo, string _PersonID)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            sbSql.Append(" Select Top 1 1 ");
            sbSql.Append(" From Wms_PickTaskMaster a ");
            sbSql.Append(" Inner Join Wms_PickTaskPickDetail b ON a.CompanyID = b.CompanyID and a.BillNo = b.BillNo ");
            // True when the person has at least one pick line in this task.
            sbSql.Append(" Where a.CompanyID = '" + SysParam.Company + "' and a.BillNo = '" + _BillNo + "' and b.PersonnelID = '" + _PersonID + "' ");
            DataTable dt = Wordbook.ExecutQuery(sbSql.ToString());
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        ///  获取工作任务单下分拣物料
        /// </summary>
        /// <param name="_BillNo">工作任务单号</para>
        /// <param name="_StockID">仓库</para>
        /// <param name="_PersonnelID">分拣员</para>
        /// <param name="_SoueceBillNo">来源单号</para>
        /// <param name="_SourceBillTypeID">来源单类型</para>
        /// <param name="_IsShow">是否已完成</para>
        public static DataTable GetMaterialPickData(string _BillNo, string _StockID, string _PersonnelID, string _SoueceBillNo, string _SourceBillTypeID,bool _IsShow)
        {
            // Returns SQL text, not data; it is inlined below as table f so each item shows its
            // wave barcode when one exists, or else its standard barcode.
            string _BarCodeTable = GetMaterialBarCodeTable(_BillNo);

            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            sbSql.Append(" Select a.CompanyID, a.BillNo,a.Sequence,a.ExpStorerCode,a.ExpStorerID, a.SowingStorerID,k.StorerCode SowingStorerCode, a.MaterialID, a.MaterialCode, a.MaterialShortName, a.UnitID, a.SizeID,");
            sbSql.Append(" a.VendCustID, a.VendCustAddress, a.SourceBillNo, a.SourceBillTypeID, a.OutStatus, a.PersonnelID, ");
            sbSql.Append(" c.SizeName,e.CardID,e.CardName,f.BarCode,IsNull(a.NoConfirmQty,0) NoConfirmQty, IsNull(a.Qty,0) Qty, IsNull(a.PickQty,0) PickQty, ");
            // DifQty is what is still unpicked and unconfirmed: Qty 10, PickQty 4 and NoConfirmQty
            // 2 give 4.
            sbSql.Append(" IsNull(a.Qty,0) - IsNull(a.PickQty,0) - IsNull(a.NoConfirmQty,0) DifQty ");
            sbSql.Append(" From Wms_PickTaskPickDetail a ");
            sbSql.Append(" Inner Join Wms_PickTaskMaster b ON a.CompanyID = b.CompanyID and a.BillNo = b.BillNo ");
            sbSql.Append(" Left Join SD_Mat_Size c On a.SizeID = c.SizeID  ");
            sbSql.Append(" Left Join SD_Mat_Material d On a.MaterialID = d.MaterialID  ");
            sbSql.Append(" Left Join SD_Mat_Card e On d.CardID = e.CardID  ");
            sbSql.Append(" Left Join (" + _BarCodeTable + ") f On a.MaterialID = f.MaterialID and a.SizeID = f.SizeID ");
            sbSql.Append(" Left Join Wms_Bas_Storer k On a.CompanyID = k.CompanyID and a.SowingStorerID = k.StorerID ");
            // The left join to the table function, together with st.CompanyID > '' below, keeps
            // only lines whose source bill appears in that function's result; the rest are
            // filtered out.
            sbSql.Append(" Left join (Select  * From fnWMS_GetNoOutTranSourceBillNo('" + SysParam.Company + "','" + _BillNo + "')) st On a.CompanyID = st.CompanyID and a.SourceBillNo = st.SourceBillNo and a.SourceBillTypeID = st.SourceBillTypeID ");
            sbSql.Append(" Where a.CompanyID = '" + SysParam.Company + "' and IsNull(a.OutStatus,'0') = '0'");
            sbSql.Append(" and st.CompanyID > '' ");
            // When _IsShow is true, fully picked lines are hidden.
            if (_IsShow)
            {
                sbSql.Append(" and IsNull(a.Qty,0) > IsNull(a.PickQty,0) ");
            }
            if (_SoueceBillNo != string.Empty)
            {
                sbSql.Append(" and a.SourceBillNo = '" + _SoueceBillNo + "'  ");
                sbSql.Append(" and a.SourceBillTypeID = '" + _SourceBillTypeID + "'  ");
            }
            // Task, stock and person must all be given; if any is empty, 1 = 2 returns no rows.
            if (_BillNo != string.Empty && _PersonnelID != string.Empty && _StockID != string.Empty)
            {
                sbSql.Append(" and a.BillNo = '" + _BillNo + "' and b.StockID = '" + _StockID + "' and a.PersonnelID = '" + _PersonnelID + "' ");
            }
            else
            {
                sbSql.Append(" and 1 = 2 ");
            }

            // Sorted by expected storer code first, so lines come in storer order, then by item
            // and sowing storer.
            sbSql.Append(" Order By ExpStorerCode,MaterialID,SizeID,SowingStorerID ");
            DataTable dt = Wordbook.ExecutQuery(sbSql.ToString());
            return dt;
        }

        /// <summary>
        ///  检查是否存在物料确认数大于0
        /// </summary> 
        /// <param name="_BillNo">工作任务单</param>
        public static bool CheckPickConfirmQty(string _BillNo, string _PersonnelID)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append(" Select Top 1 1  ");
            sbSql.Append(" From Wms_PickTaskPickDetail ");
            // True when the person still has a line with an unconfirmed quantity above 0 in the
            // task.
            sbSql.Append(" Where CompanyID = '" + SysParam.Company + "' and BillNo = '" + _BillNo + "' and PersonnelID = '" + _PersonnelID + "' and IsNull(NoConfirmQty,0) > 0 ");
            DataTable dt = Wordbook.ExecutQuery(sbSql.ToString());
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 根据物料获取物料储位库存
        /// <param name="_StockID">仓库Id</param>
        /// <param name="_MaterialID">物料Id</param>
        /// <param name="_SizeID">尺码id</param>
        /// <param name="_StorerCode">储位编码</param>
        /// </summary>
        public static decimal GetMaterialStorerQty(string _StockID, string _MaterialID, string _SizeID, string _StorerCode)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            // Sums the item's stock on the storer with this code in the given stock. No matching
            // row makes the SUM null, which this method turns into 0.
            sbSql.Append(" Select Sum(IsNull(a.StorerQty,0)) Qty ");
            sbSql.Append(" From Wms_Inv_MaterialStorer a ");
            sbSql.Append(" Inner Join Wms_Bas_Storer b ON a.CompanyID = b.CompanyID and a.StorerID = b.StorerID ");
            sbSql.Append(" Where a.CompanyID = '" + SysParam.Company + "' and a.MaterialID = '" + _MaterialID + "' ");
            sbSql.Append(" and a.SizeID = '" + _SizeID + "' and a.StockID = '" + _StockID + "' ");
            sbSql.Append(" and b.StorerCode = '" + _StorerCode + "' ");
            DataTable dt = Wordbook.ExecutQuery(sbSql.ToString());
            if (dt.Rows.Count > 0)
            {
                if (dt.Rows[0]["Qty"].ToString() != string.Empty)
                {
                    return Convert.ToDecimal(dt.Rows[0]["Qty"].ToString());
                }
            }
            return 0;
        }

        /// <summary>
        /// 根据工作任务单和来源单获取明确单位及说明
        /// <param name="_BillNo">工作任务单</param>
        /// <param name="_SoueceBillNo">来源单</param>
        /// <param name="_SourceBillTypeID">来源类型</param>
        /// </summary>
        public static string GetSourceBillVendCust(string _BillNo, string _SoueceBillNo, string _SourceBillTypeID)
        {
            // Missing source bill, source type or task number all give the empty string without a
            // query.
            if (string.IsNullOrEmpty(_SoueceBillNo))
            {
                return "";
            }
            if (string.IsNullOrEmpty(_SourceBillTypeID))
            {
                return "";
            }
            if (string.IsNullOrEmpty(_BillNo))
            {
                return "";
            }
            StringBuilder sbSql = new StringBuilder();
            // For stock transfers VendCustID holds a stock ID, so the name comes from Bas_Stock;
            // for other types it comes from the partner short name.
            if (_SourceBillTypeID.ToUpper() == "Inv_MovReq".ToUpper() || _SourceBillTypeID.ToUpper() == "Inv_MovIn".ToUpper() || _SourceBillTypeID.ToUpper() == "Inv_MovOut".ToUpper())
            {
                sbSql.Clear();
                sbSql.Append(" Select b.StockName ");
                sbSql.Append(" From  ");
                sbSql.Append(" ( ");
                sbSql.Append(" Select Top 1 CompanyID,VendCustID  ");
                sbSql.Append(" From Wms_PickTaskPickDetail  ");
                sbSql.Append(" Where CompanyID = '" + SysParam.Company + "' and BillNo = '" + _BillNo + "' and SourceBillNo = '" + _SoueceBillNo + "' and SourceBillTypeID = '" + _SourceBillTypeID + "' and VendCustID > '' ");
                sbSql.Append(" union all ");
                sbSql.Append(" Select Top 1 CompanyID,VendCustID  ");
                sbSql.Append(" From Wms_PickTaskOutDetail  ");
                sbSql.Append(" Where CompanyID = '" + SysParam.Company + "' and BillNo = '" + _BillNo + "' and SourceBillNo = '" + _SoueceBillNo + "' and SourceBillTypeID = '" + _SourceBillTypeID + "' and VendCustID > '' ");
                sbSql.Append(" ) a ");
                sbSql.Append(" Left join Bas_Stock b ON a.CompanyID = b.CompanyID and a.VendCustID = b.StockID ");
                sbSql.Append(" Where b.StockName > '' ");
                string _VendCustID = Wordbook.ExecuteScalar<string>(sbSql.ToString());
                // The resource label, a colon and a space are put before the name. If the scalar
                // comes back null, the result is just the label, colon and space.
                return FrmWMS_GetRes.GetInfo("vendCustname") + ": " + _VendCustID;
            }
            else
            {
                sbSql.Clear();
                sbSql.Append(" Select Top 1 b.ShortName ");
                sbSql.Append(" From  ");
                sbSql.Append(" ( ");
                sbSql.Append(" Select Top 1 CompanyID,VendCustID  ");
                sbSql.Append(" From Wms_PickTaskPickDetail  ");
                sbSql.Append(" Where CompanyID = '" + SysParam.Company + "' and BillNo = '" + _BillNo + "' and SourceBillNo = '" + _SoueceBillNo + "' and SourceBillTypeID = '" + _SourceBillTypeID + "' and VendCustID > '' ");
                sbSql.Append(" union all ");
                sbSql.Append(" Select Top 1 CompanyID,VendCustID  ");
                sbSql.Append(" From Wms_PickTaskOutDetail  ");
                sbSql.Append(" Where CompanyID = '" + SysParam.Company + "' and BillNo = '" + _BillNo + "' and SourceBillNo = '" + _SoueceBillNo + "' and SourceBillTypeID = '" + _SourceBillTypeID + "' and VendCustID > '' ");
                sbSql.Append(" ) a ");
                sbSql.Append(" Left join Bas_InterCompany b ON a.VendCustID = b.VendCustID ");
                sbSql.Append(" Where b.ShortName > '' ");
                string _VendCustID = Wordbook.ExecuteScalar<string>(sbSql.ToString());
                return FrmWMS_GetRes.GetInfo("vendCustname") + ": " + _VendCustID;
            }
        }

        /// <summary>
        /// 检查当前分拣物料确认数量是否为 0或全部确认
        /// <param name="_BillNo">工作任务单</param>
        /// <param name="_SourceBillNo">来源单</param>
        /// <param name="_SourceBillTypeID">来源类型</param>
        /// <param name="_PersonnelID">分拣员</param>
        /// <param name="type">0 等于0 1 不等于0 2 全部</param>
        /// </summary>
        public static bool CheckMaterialPickQtyIsCanFinished(string _BillNo, string _SourceBillNo, string _SourceBillTypeID, string _PersonnelID,string type)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            sbSql.Append(" Select Top 1 1 cou ");
            sbSql.Append(" From Wms_PickTaskPickDetail a ");
            sbSql.Append(" Inner join Wms_PickTaskMaster b ON a.CompanyID = b.CompanyID and a.BillNo = b.BillNo ");
            sbSql.Append(" Where a.CompanyID = '" + SysParam.Company + "' and a.BillNo = '" + _BillNo + "' ");
            // The first half applies to tasks with PickType '0' and is limited to the given source
            // bill.
            sbSql.Append(" and a.SourceBillNo = '" + _SourceBillNo + "' and a.SourceBillTypeID = '" + _SourceBillTypeID + "' and b.PickType = '0' ");
            // Type "2" drops the person condition; types "0" and "1" limit the lines to the given
            // person.
            if (type != "2")
            {
                sbSql.Append(" and a.PersonnelID = '" + _PersonnelID + "' ");
            }
            // Type "0" looks for any line already picked (PickQty > 0); every other type looks for
            // any line picked short (PickQty < Qty).
            if (type == "0")
            {
                sbSql.Append(" and a.PickQty > 0 ");
            }
            else
            {
                sbSql.Append(" and a.PickQty < a.Qty ");
            }
            sbSql.Append(" union all ");
            sbSql.Append(" Select Top 1 1 cou ");
            sbSql.Append(" From Wms_PickTaskPickDetail a ");
            sbSql.Append(" Inner join Wms_PickTaskMaster b ON a.CompanyID = b.CompanyID and a.BillNo = b.BillNo ");
            sbSql.Append(" Where a.CompanyID = '" + SysParam.Company + "' and a.BillNo = '" + _BillNo + "' ");
            // The second half, for PickType '1', has no source bill condition, so it looks at the
            // whole task.
            sbSql.Append(" and b.PickType = '1' ");
            if (type != "2")
            {
                sbSql.Append(" and a.PersonnelID = '" + _PersonnelID + "' ");
            }
            if (type == "0")
            {
                sbSql.Append(" and a.PickQty > 0 ");
            }
            else
            {
                sbSql.Append(" and a.PickQty < a.Qty ");
            }
            DataTable dt = Wordbook.ExecutQuery(sbSql.ToString());
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        #endregion

        #region 物料上架扫描数据

        /// <summary>
        /// 获取物料上架储位
        /// <param name="_waveBillNo">波次号</param>
        /// <param name="_materialID">物料Id</param>
        /// <param name="_sizeID">尺码id</param>
        /// </summary>
        public static DataTable GetPutShelfExpStorerCode(string _waveBillNo, string _materialID, string _sizeID)
        {
            DataTable dt = new DataTable();
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            // Lists the expected storers of the in-detail lines for one item, with DifQty as
            // planned minus received.
            sbSql.Append(" Select b.StorerID,b.StorerCode,b.StorerName,b.StorerCode,(IsNull(a.Qty,0) - IsNull(a.InQty,0)) DifQty ");
            sbSql.Append(" From Wms_PickTaskInDetail a ");
            sbSql.Append(" Inner Join Wms_Bas_Storer b ");
            sbSql.Append(" On a.CompanyID=b.CompanyID And a.ExpStorerID1=b.StorerID ");
            sbSql.Append(" Where a.CompanyID = '" + SysParam.Company + "' and a.BillNo = '" + _waveBillNo + "' and MaterialID = '" + _materialID + "' ");
            sbSql.Append(" And a.SizeID = '" + _sizeID + "' ");
            dt = Wordbook.ExecutQuery(sbSql.ToString());
            return dt;
        }

        /// <summary>
        /// 检查是否物料上架
        /// <param name="_waveBillNo">波次号</param>
        /// <param name="_materialID">物料Id</param>
        /// <param name="_sizeID">尺码id</param>
        /// </summary>
        public static bool CheckPutShelfExistsInQty(string _waveBillNo, string _materialID, string _sizeID)
        {
            DataTable dt = new DataTable();
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            // IF EXISTS always returns one row with Flag 1 or 0, which is why Rows[0] can be read
            // without a count check. A line whose InQty is null does not satisfy InQty < Qty, so
            // it does not count as pending.
            sbSql.Append(@"If Exists(Select 1 From Wms_PickTaskInDetail ");
            sbSql.Append(" Where CompanyID = '" + SysParam.Company + "' and BillNo = '" + _waveBillNo + "' and MaterialID = '" + _materialID + "' ");
            sbSql.Append(" And SizeID = '" + _sizeID + "' And InQty<Qty) Select 1 As Flag Else Select 0 As Flag");
            dt = Wordbook.ExecutQuery(sbSql.ToString());
            if (dt.Rows[0][0].ToString().Trim() == "1")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 检查是否物料上架
        /// <param name="_waveBillNo">波次号</param>
        /// <param name="_materialID">物料Id</param>
        /// <param name="_sizeID">尺码id</param>
        /// <param name="_qty">数量</param>
        /// </summary>
        public static bool CheckPutShelfInQty(string _waveBillNo, string _materialID, string _sizeID, string _qty)
        {
            DataTable dt = new DataTable();
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            sbSql.Append(" Select 1  ");
            sbSql.Append(" From  ");
            sbSql.Append(" ( ");
            // Planned and received are summed over all lines of the item before the comparison.
            sbSql.Append(" Select SUM(IsNull(Qty,0)) Qty ,SUM(IsNull(InQty,0)) InQty ");
            sbSql.Append(" From Wms_PickTaskInDetail ");
            sbSql.Append(" Where CompanyID = '" + SysParam.Company + "' and BillNo = '" + _waveBillNo + "' and MaterialID = '" + _materialID + "' ");
            sbSql.Append(" And SizeID = '" + _sizeID + "' ");
            sbSql.Append(" ) a ");
            // _qty is put into the SQL text unquoted, so it must be numeric text. Qty 20 and InQty
            // 15 leave 5: "5" passes, "6" fails. With no lines at all the sums are null and the
            // method returns false.
            sbSql.Append(" Where Qty - InQty >= " + _qty.ToString());
            dt = Wordbook.ExecutQuery(sbSql.ToString());
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion

        #region 物料上箱上架扫描

        /// <summary>
        /// 获取物料上箱扫描单数据
        /// <param name="_waveBillNo">波次号</param>
        /// <param name="classify">是否分类 1 分类 0 不分类</param>
        /// <param name="inRule">上架规则 1 指定 0 不指定</param>
        /// </summary>
        public static DataTable GetPutShelfMaterialDetail(string _waveBillNo, string classify, string inRule)
        {
            DataTable dt;
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            // Without classification and without an in-rule, the temporary storer is any
            // StorerKind '0' storer of the login stock.
            if (classify == "0" && inRule == "0")
            {
                sbSql.Append("Select a.Sequence,b.BarCode,a.MaterialID,a.MaterialCode,a.MaterialShortName,a.SizeID,c.SizeName,");
                sbSql.Append("Isnull(d.StorerID,'') As TmpStorerID,Isnull(d.StorerCode,'') As TmpStorerCode,");
                sbSql.Append("Isnull(e.StorerID,'') As ExpStorerID,Isnull(e.StorerCode,'') As ExpStorerCode,");
                // StorerID and StorerCode are empty varchar(20) columns and PutShelfQty starts at
                // 0; these are the values the screen fills in.
                sbSql.Append("Cast('' As Varchar(20)) As StorerID,Cast('' As Varchar(20)) As StorerCode,");
                sbSql.Append("a.Qty,a.InQty,0 As PutShelfQty ");
                sbSql.Append("From Wms_PickTaskInDetail a ");
                sbSql.Append("Inner Join SD_Mat_MaterialSize b On a.MaterialID=b.MaterialID And a.SizeID=b.SizeID ");
                sbSql.Append("Inner Join SD_Mat_Size c On b.SizeID=c.SizeID ");
                // This join ties only company and stock, not the line, so each line comes back
                // once for every StorerKind '0' storer in that stock.
                sbSql.Append("Inner Join Wms_Bas_Storer d On a.CompanyID=d.CompanyID And d.StockID='" + SysParam.WmsStockID + "' And d.StorerKind='0' ");
                sbSql.Append("Left Join Wms_Bas_Storer e On a.CompanyID=e.CompanyID And a.ExpStorerID1=e.StorerID ");
                sbSql.Append("Where a.CompanyID='" + SysParam.Company + "' And a.BillNo='" + _waveBillNo + "'");
            }
            else
            {
                sbSql.Append("Select a.Sequence,b.BarCode,a.MaterialID,a.MaterialCode,a.MaterialShortName,a.SizeID,c.SizeName,");
                sbSql.Append("Isnull(f.StorerID,'') As TmpStorerID,Isnull(f.StorerCode,'') As TmpStorerCode,");
                sbSql.Append("Isnull(e.StorerID,'') As ExpStorerID,Isnull(e.StorerCode,'') As ExpStorerCode,");
                sbSql.Append("Cast('' As Varchar(20)) As StorerID,Cast('' As Varchar(20)) As StorerCode,");
                sbSql.Append("a.Qty,a.InQty,0 As PutShelfQty ");
                sbSql.Append("From Wms_PickTaskInDetail a ");
                sbSql.Append("Inner Join SD_Mat_MaterialSize b On a.MaterialID=b.MaterialID And a.SizeID=b.SizeID ");
                sbSql.Append("Inner Join SD_Mat_Size c On b.SizeID=c.SizeID ");
                sbSql.Append("Left Join Wms_Bas_Storer e On a.CompanyID=e.CompanyID And a.ExpStorerID1=e.StorerID ");
                // With classification or an in-rule, the temporary storer is the lowest StorerID
                // recorded for the item in Wms_MaterialStyleMegLog for the wave. The inner join
                // drops lines that have no such log row.
                sbSql.Append("Inner Join (Select m.*,n.StorerCode From (Select CompanyID,WaveBillNo,MaterialID,SizeID,Min(StorerID) As StorerID ");
                sbSql.Append("From Wms_MaterialStyleMegLog ");
                sbSql.Append("Where CompanyID='" + SysParam.Company + "' And WaveBillNo='" + _waveBillNo + "' Group By CompanyID,WaveBillNo,MaterialID,SizeID) m Inner Join Wms_Bas_Storer n On m.CompanyID=n.CompanyID And m.StorerID=n.StorerID) f ");
                sbSql.Append("On a.CompanyID=f.CompanyID And a.BillNo=f.WaveBillNo And a.MaterialID=f.MaterialID And a.SizeID=f.SizeID ");
                sbSql.Append("Where a.CompanyID='" + SysParam.Company + "' And a.BillNo='" + _waveBillNo + "'");
            }
            dt = Wordbook.ExecutQuery(sbSql.ToString());
            return dt;
        }

        /// <summary>
        /// 检查物料箱条码是否物料上箱条码
        /// <param name="_BoxCode">箱条码</param>
        /// <param name="_StockID">仓库ID</param>
        /// <param name="boxID">返回箱ID</param>
        /// <param name="_BillNo">波次号</param>
        /// </summary>
        public static bool CheckMaterialPutShelfBoxCode(string _BoxCode, string _StockID, string _BillNo,out string boxID)
        {
            boxID = string.Empty;
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            sbSql.Append(" Select Top 1 Isnull(a.BoxID,'') As BoxID ");
            sbSql.Append(" From Wms_MaterialBoxDetail a ");
            sbSql.Append(" Inner Join Wms_MaterialBoxMaster f On a.CompanyID = f.CompanyID and a.BoxID = f.BoxID ");
            // Only BoxType '0' lines of the box on this wave and stock count; the box ID of the
            // first such line is returned trimmed.
            sbSql.Append(" Where f.CompanyID = '" + SysParam.Company + "' and f.BoxCode = '" + SF(_BoxCode) + "' and  f.StockID = '" + _StockID + "' And a.WaveBillNo='"+_BillNo+"' ");
            sbSql.Append(" and a.BoxType = '0' ");
            DataTable dt = Wordbook.ExecutQuery(sbSql.ToString());
            if (dt.Rows.Count > 0)
            {
                boxID = dt.Rows[0][0].ToString().Trim();
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获取物料上箱扫描单数据
        /// <param name="_waveBillNo">波次号</param>
        /// <param name="boxID">箱ID</param>
        /// </summary>
        public static DataTable GetPutShelfMaterialDetailBox(string _waveBillNo,string boxID)
        {
            DataTable dt;
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            sbSql.Append("Select a.Sequence,x.Sequence As BoxSequence,b.BarCode,a.MaterialID,a.MaterialCode,a.MaterialShortName,a.UnitID,a.SizeID,c.SizeName,");
            sbSql.Append("Isnull(d.StorerID,'') As TmpStorerID,Isnull(d.StorerCode,'') As TmpStorerCode,");
            sbSql.Append("Isnull(e.StorerID,'') As ExpStorerID,Isnull(e.StorerCode,'') As ExpStorerCode,");
            sbSql.Append("Cast('' As Varchar(20)) As StorerID,Cast('' As Varchar(20)) As StorerCode,");
            // Quantities come from the box line: Qty is what the box holds and its SowingQty is
            // shown as InQty.
            sbSql.Append("x.Qty,x.SowingQty As InQty,0 As PutShelfQty ");
            sbSql.Append("From Wms_PickTaskInDetail a ");
            // Subquery w keeps the lowest Sequence per material and size, so an item split over
            // several in-detail lines appears once.
            sbSql.Append("Inner Join (Select CompanyID,BillNo,MaterialID,SizeID,Min(Sequence) As Sequence From Wms_PickTaskInDetail Where CompanyID='" + SysParam.Company + "' And BillNo='" + _waveBillNo + "' Group By CompanyID,BillNo,MaterialID,SizeID) w ");
            sbSql.Append("On a.CompanyID=w.CompanyID And a.BillNo=w.BillNo And a.Sequence=w.Sequence ");
            sbSql.Append("Inner Join Wms_MaterialBoxDetail x On a.CompanyID=x.CompanyID And a.BillNo=x.WaveBillNo And a.MaterialID=x.MaterialID And a.SizeID=x.SizeID ");
            sbSql.Append("Inner Join SD_Mat_MaterialSize b On a.MaterialID=b.MaterialID And a.SizeID=b.SizeID ");
            sbSql.Append("Inner Join SD_Mat_Size c On b.SizeID=c.SizeID ");
            // As in GetPutShelfMaterialDetail, the temporary storer join only ties company and
            // stock, so rows repeat for each StorerKind '0' storer of the login stock.
            sbSql.Append("Inner Join Wms_Bas_Storer d On a.CompanyID=d.CompanyID And d.StockID='"+SysParam.WmsStockID+"' And d.StorerKind='0' ");
            sbSql.Append("Left Join Wms_Bas_Storer e On a.CompanyID=e.CompanyID And a.ExpStorerID1=e.StorerID ");
            sbSql.Append("Where a.CompanyID='" + SysParam.Company + "' And a.BillNo='" + _waveBillNo + "' And x.BoxID='" + boxID + "' And x.BoxType='0'");
            dt = Wordbook.ExecutQuery(sbSql.ToString());
            return dt;
        }

        #endregion

        #region 分拣完成检查
        /// <summary>
        /// 获取作波次单据是否分类上架
        /// <param name="billNo">波次号</param>
        /// </summary>
        public static bool CheckWaveBillNoIsClassify(string billNo)
        {
            DataTable dt;
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            sbSql.Append("Select ISNULL(Classify,'0') Classify,ISNULL(InRule,'0') InRule From Wms_PickTaskMaster Where CompanyID='"+SysParam.Company+"' And BillNo='"+billNo+"'");
            dt = Wordbook.ExecutQuery(sbSql.ToString());
            // The task must exist: the first row is read without a count check. Null Classify or
            // InRule counts as "0".
            string tmpClassify = dt.Rows[0]["Classify"].ToString().Trim();
            string tmpInRule = dt.Rows[0]["InRule"].ToString().Trim();
            // Only when both are "0" is the wave treated as unclassified; any other value of
            // either makes the result true.
            if (tmpClassify == "0" && tmpInRule == "0")
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        ///  检查是否存在未完成的分拣确认储位
        /// </summary>
        /// <param name="_BillNo">工作任务单</param>
        /// <param name="_SowingNo">储位id</param>
        /// <param name="isshow">是否显示提示信息</param>
        public static bool CheckProjectSowingNoIsFinished(string _BillNo, string _SowingNo, bool isshow)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            sbSql.Append(" Select Top 1 1 ");
            sbSql.Append(" From Wms_PickTaskMaster a ");
            sbSql.Append(" Inner Join Wms_PickTaskOutDetail b ON a.CompanyID = b.CompanyID and a.BillNo = b.BillNo ");
            // Looks for any line on this sowing storer whose OutStatus has moved past '0', in
            // either the out-detail or the pick-detail table.
            sbSql.Append(" Where a.CompanyID = '" + SysParam.Company + "' and a.BillNo = '" + _BillNo + "' and IsNull(b.OutStatus,'0') <> '0' and SowingStorerID = '" + _SowingNo + "' ");
            sbSql.Append(" Union All ");
            sbSql.Append(" Select Top 1 1 ");
            sbSql.Append(" From Wms_PickTaskMaster a ");
            sbSql.Append(" Inner Join Wms_PickTaskPickDetail b ON a.CompanyID = b.CompanyID and a.BillNo = b.BillNo ");
            sbSql.Append(" Where a.CompanyID = '" + SysParam.Company + "' and a.BillNo = '" + _BillNo + "' and IsNull(b.OutStatus,'0') <> '0' and SowingStorerID = '" + _SowingNo + "' ");
            DataTable dt = Wordbook.ExecutQuery(sbSql.ToString());
            if (dt.Rows.Count > 0)
            {
                if (isshow)
                {
                    // The message shows the storer code, looked up from the ID only when a message
                    // is needed.
                    string _SowingCode = GetStorerCode(_SowingNo);
                    ShowAndPlayAsterisk("", string.Format(FrmWMS_GetRes.GetInfo("WMS_MaterialFin1"), _BillNo, _SowingCode));
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取检查工作任务单是否未作业完成的分拣储位
        /// <param name="_BillNo">任务单</param>
        /// </summary>
        public static string GetProjectNoFinishedSowingNo(string _BillNo)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            // Collects the task's sowing numbers that have no out or pick line past status '0' and
            // are not empty.
            sbSql.Append(" Select distinct SowingNo From ( ");
            sbSql.Append(" Select  distinct b.SowingNo ");
            sbSql.Append(" From Wms_PickTaskMaster a ");
            sbSql.Append(" Inner Join Wms_PickTaskOutDetail b ON a.CompanyID = b.CompanyID and a.BillNo = b.BillNo ");
            sbSql.Append(" Where a.CompanyID = '" + SysParam.Company + "' and a.BillNo = '" + _BillNo + "' ");
            sbSql.Append(" Union All ");
            sbSql.Append(" Select  distinct b.SowingNo ");
            sbSql.Append(" From Wms_PickTaskMaster a ");
            sbSql.Append(" Inner Join Wms_PickTaskPickDetail b ON a.CompanyID = b.CompanyID and a.BillNo = b.BillNo ");
            sbSql.Append(" Where a.CompanyID = '" + SysParam.Company + "' and a.BillNo = '" + _BillNo + "' ");
            sbSql.Append(" ) a ");
            sbSql.Append(" Where  SowingNo not in ( ");
            sbSql.Append(" Select  distinct b.SowingNo ");
            sbSql.Append(" From Wms_PickTaskMaster a ");
            sbSql.Append(" Inner Join Wms_PickTaskOutDetail b ON a.CompanyID = b.CompanyID and a.BillNo = b.BillNo ");
            sbSql.Append(" Where a.CompanyID = '" + SysParam.Company + "' and a.BillNo = '" + _BillNo + "' and IsNull(b.OutStatus,'0') <> '0' ");
            sbSql.Append(" Union All ");
            sbSql.Append(" Select  distinct b.SowingNo ");
            sbSql.Append(" From Wms_PickTaskMaster a ");
            sbSql.Append(" Inner Join Wms_PickTaskPickDetail b ON a.CompanyID = b.CompanyID and a.BillNo = b.BillNo ");
            sbSql.Append(" Where a.CompanyID = '" + SysParam.Company + "' and a.BillNo = '" + _BillNo + "' and IsNull(b.OutStatus,'0') <> '0'  ");
            sbSql.Append(" ) and IsNull(SowingNo,'') > '' ");
            DataTable dt = Wordbook.ExecutQuery(sbSql.ToString());
            // The list starts with '' so the result is never an empty IN list: pending numbers A
            // and B give "'','A','B'", and no pending numbers give "''".
            string _SowingNo = "'',";
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                    _SowingNo += "'" + row["SowingNo"].ToString() + "',";
                }
            }
            if (_SowingNo.Length > 0)
            {
                // Only the trailing comma is cut; the leading '' stays in the list.
                _SowingNo = _SowingNo.TrimEnd(new char[] { ',' });
            }
            return _SowingNo;
        }

        #endregion

        #region 物料包材抽检扫描

        /// <summary>
        ///  检查物料箱条码是否是转换条码
        /// </summary>
        /// <param name="_BoxCode">箱条码</param>
        public static bool CheckStyleRecBoxCode(string _BoxCode)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            // True when any box master with this code exists in the company, whatever its stock or
            // type.
            sbSql.Append(" Select Top 1 1 From Wms_MaterialBoxMaster Where CompanyID = '" + SysParam.Company + "' and BoxCode = '" + SF(_BoxCode) + "' ");
            DataTable dt = Wordbook.ExecutQuery(sbSql.ToString());
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 检查物料箱条码是否是物料抽检箱条码
        /// <param name="_BoxCode">箱条码</param>
        /// <param name="_StockID">仓库</param>
        /// <param name="_BillNo">返回的作业单</param>
        /// </summary>
        public static bool CheckMaterialMegBoxCode(string _BoxCode, string _StockID, out string _BillNo)
        {
            _BillNo = string.Empty;
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            sbSql.Append(" Select Top 1 IsNull(WaveBillNo,'') WaveBillNo ");
            sbSql.Append(" From Wms_MaterialBoxDetail a ");
            sbSql.Append(" Inner Join Wms_MaterialBoxMaster f On a.CompanyID = f.CompanyID and a.BoxID = f.BoxID ");
            sbSql.Append(" Where f.CompanyID = '" + SysParam.Company + "' and f.BoxCode = '" + SF(_BoxCode) + "' and  f.StockID = '" + _StockID + "' ");
            // Only BoxType '6' or '7' lines count; the first such line's wave bill is returned,
            // empty when that wave is null.
            sbSql.Append(" and a.BoxType in ('6','7') ");
            DataTable dt = Wordbook.ExecutQuery(sbSql.ToString());
            if (dt.Rows.Count > 0)
            {
                _BillNo = dt.Rows[0][0].ToString();
                return true;
            }
            return false;
        }

        /// <summary>
        /// 检查工作任务单中物料箱条码是否包含储位id
        /// <param name="_BillNo">工作任务单</param>
        /// <param name="_StorerID">储位ID</param>
        /// </summary>
        public static bool CheckMaterialMegStorer(string _BillNo, string _StorerID)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            // True when the storer is listed in the task's style-storer detail.
            sbSql.Append(" Select Top 1 1 From Wms_PickTaskStyleStorerDetail ");
            sbSql.Append(" Where CompanyID = '" + SysParam.Company + "' and BillNo = '" + _BillNo + "' ");
            sbSql.Append(" and StorerID = '" + _StorerID + "' ");
            DataTable dt = Wordbook.ExecutQuery(sbSql.ToString());
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 检查物料物料箱是否已经完成抽检
        /// <param name="_BoxCode">箱条码</param>
        /// <param name="_materialID">物料ID</param>
        /// <param name="_sizeID">尺码ID</param>
        /// <param name="_storerID">储位</param>
        /// <param name="_megqty">扫描数量</param>
        /// <param name="IsAddQty"> True 增加数量 False 减少数量</param>
        /// </summary>
        public static bool CheckMaterialMegQty(string _BoxCode, string _materialID, string _sizeID, string _storerID,
            decimal _megqty, bool IsAddQty, out decimal _SowingQty)
        {
            _SowingQty = 0;
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            sbSql.Append(" Select SUM(IsNull(b.Qty,0)) Qty, sum(IsNull(b.SowingQty,0)) SowingQty ");
            sbSql.Append(" From Wms_MaterialBoxMaster a ");
            sbSql.Append(" Inner Join Wms_MaterialBoxDetail b On a.CompanyID = b.CompanyID and a.BoxID = b.BoxID ");
            // Matches by box code, sowing storer and item, without any BoxType condition.
            sbSql.Append(" Where a.CompanyID = '" + SysParam.Company + "' and a.BoxCode = '" + SF(_BoxCode) + "' and b.SowingStorerID = '" + _storerID + "' ");
            sbSql.Append(" and b.MaterialID = '" + _materialID + "' and b.SizeID = '" + _sizeID + "' ");
            DataTable dt = Wordbook.ExecutQuery(sbSql.ToString());
            if (dt.Rows.Count > 0)
            {
                decimal dQty = 0;
                decimal dSowingQty = 0;
                if (!string.IsNullOrEmpty(dt.Rows[0]["Qty"].ToString()))
                {
                    dQty = Convert.ToDecimal(dt.Rows[0]["Qty"].ToString());
                }
                if (!string.IsNullOrEmpty(dt.Rows[0]["SowingQty"].ToString()))
                {
                    dSowingQty = Convert.ToDecimal(dt.Rows[0]["SowingQty"].ToString());
                }
                // Adding allows Qty minus SowingQty: 8 planned and 5 done leave 3. Removing allows
                // up to the SowingQty already recorded.
                if (IsAddQty)
                {
                    _SowingQty = dQty - dSowingQty;
                    if (dQty - dSowingQty >= _megqty)
                    {
                        return true;
                    }
                }
                else
                {
                    _SowingQty = dSowingQty;
                    if (dSowingQty >= _megqty)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        #endregion

        #region 物料赋码箱条码确认数据

        /// <summary>
        /// 获取物料赋码扫描单条码明细
        /// <param name="_BillNo">工作任务单</param>
        /// </summary>
        public static DataTable GetPreviewRecData(string _BillNo)
        {
            // Requests print data with type "0" and returns the second table only when the result
            // has exactly two tables; otherwise null.
            DataSet ds = GetMaterialRecPrintData(_BillNo, "0");
            if (ds.Tables.Count == 2)
            {
                return ds.Tables[1];
            }
            return null;
        }

        /// <summary>
        /// 根据箱号，打印模板编码获取箱子对应的标签信息
        /// <param name="_moduleCode">回传所有模板信息</param>
        /// <param name="_BillNo">工作任务单</param>
        /// <param name="_SourceBillNo">来源单号</param>
        /// <param name="_SourceBillType">来源单据类型</param>
        /// <param name="_BoxCode">扫描箱条码</param>
        /// <param name="_MaterialID"></param>
        /// </summary>
        public static DataSet GetPrintBoxLabelData(string _moduleCode, string _BillNo, string _SourceBillNo, string _SourceBillType, string _BoxCode, string _MaterialID)
        {
            FacExpandBase lgcWMS = new FacExpandBase("Wms_ScanPublic", "Wms_ScanPublic", "LgcWMS");
            // Passes the arguments to WMS_GetPrintBoxLabelData in the order company, task, module,
            // source bill, source type, box and material, and returns the whole DataSet.
            DataSet ds = lgcWMS.ExecEspecialOperate2("WMS_GetPrintBoxLabelData", new string[] { SysParam.Company, _BillNo, _moduleCode, _SourceBillNo, _SourceBillType, _BoxCode, _MaterialID });
            return ds;
        }

        /// <summary>
        /// 获取物料打印数据
        /// <param name="BillNo">作业单号</param>
        /// <param name="Type">回传类型</param>
        /// </summary>
        public static DataSet GetMaterialRecPrintData(string BillNo,string Type)
        {
            FacExpandBase lgcWMS = new FacExpandBase("Wms_ScanPublic", "Wms_ScanPublic", "LgcWMS");
            // Returns every table produced by WMS_GetMaterialPrintData; GetPreviewRecData relies
            // on type "0" producing two.
            DataSet ds = lgcWMS.ExecEspecialOperate2("WMS_GetMaterialPrintData", new string[] { SysParam.Company, BillNo, Type });
            return ds;
        }


        /// <summary>
        /// 获取工作任务单中箱条码
        /// <param name="_ProBillNo">工作任务单</param>
        /// <param name="_SourceBillNo">来源单</param>
        /// <param name="_SourceBillTypeID">来源类型</param>
        /// <param name="sowtype">类型0 分拨出库  1包材出库</param>
        /// </summary>
        public static DataTable GetMaterialPrintBillNo(string _ProBillNo, string _SourceBillNo, string _SourceBillTypeID, string sowtype = "0")
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            sbSql.Append(" Select distinct a.BoxID  ");
            sbSql.Append(" From Wms_MaterialBoxDetail a ");
            sbSql.Append(" Inner Join Wms_MaterialBoxMaster ma On a.CompanyID = ma.CompanyID and a.BoxID = ma.BoxID ");
            sbSql.Append(" Where a.CompanyID = '" + SysParam.Company + "' and a.WaveBillNo = '" + _ProBillNo + "' ");
            // With sowtype "1" the second and third arguments change meaning: they are read as
            // customer ID and sowing storer ID instead of source bill and type. Both variants only
            // list BoxType '3' boxes of the task.
            if (sowtype == "1")
            {
                sbSql.Append(" and a.VendCustID = '" + _SourceBillNo + "' and a.SowingStorerID = '" + _SourceBillTypeID + "' and a.BoxType = '3'");
            }
            else
            {
                sbSql.Append(" and a.SourceBillNo = '" + _SourceBillNo + "' and a.SourceBillTypeID = '" + _SourceBillTypeID + "' and a.BoxType = '3'");
            }
            DataTable dt = Wordbook.ExecutQuery(sbSql.ToString());
            return dt;
        }

        #endregion

        #region 赋码通用
        
        /// <summary>
        /// 获取物料条码存在于那张表
        /// <param name="_Billno">波次号</param>
        /// </summary>
        public static string GetMaterialBarCodeTable(string _Billno)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            // Standard barcodes come in only for items without a wave override: the left join
            // finds the override and b.CompanyID is null keeps the rows where none was found.
            sbSql.Append(" Select a.MaterialID,a.SizeID,a.BarCode ");
            sbSql.Append(" From SD_Mat_MaterialSize a ");
            sbSql.Append(" Left Join Wms_MaterialSizeBarDetail b On a.MaterialID = b.MaterialID and a.SizeID = b.SizeID and b.CompanyID = '" + SysParam.Company + "' and b.WaveBillNo = '" + _Billno + "' ");
            sbSql.Append(" Where b.CompanyID is null ");
            sbSql.Append(" union all ");
            // The wave's overrides supply NewBarCode; the union takes its column name from the
            // first select, so it still appears as BarCode. An item with override X and standard
            // code Y yields only X.
            sbSql.Append(" Select a.MaterialID,a.SizeID,a.NewBarCode  ");
            sbSql.Append(" From Wms_MaterialSizeBarDetail a ");
            sbSql.Append(" Where CompanyID = '" + SysParam.Company + "' and WaveBillNo = '" + _Billno + "' ");
            return sbSql.ToString();
        }
        #endregion

        #region 作业是否完成检查

        /// <summary>
        ///  检查当前工作任务单是否己分配给任务人员
        /// </summary>
        /// <param name="_BillNo">工作任务单</param>
        /// <param name="_SourceBillNo">来源单</param>
        /// <param name="_SourceBillTypeID">来源类型</param>
        /// <param name="_PersonnelID">人员Id</param>
        /// <param name="_TaskType">任务类型</param>
        public static bool CheckPickTaskIsExists(string _BillNo, string _SourceBillNo, string _SourceBillTypeID, string _PersonnelID, string _TaskType)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            sbSql.Append(" Select Top 1 1 ");
            sbSql.Append(" From Wms_PickTaskPerson ");
            sbSql.Append(" Where CompanyID = '" + SysParam.Company + "' and BillNo = '" + _BillNo + "'  ");
            // The source bill and person conditions are optional and added only when non-empty, so
            // an empty person means any person of the task.
            sbSql.Append(" and TaskType = '" + _TaskType + "' ");
            if (!string.IsNullOrEmpty(_SourceBillNo))
            {
                sbSql.Append(" and SourceBillNo = '" + _SourceBillNo + "'  and SourceBillTypeID = '" + _SourceBillTypeID + "'   ");
            }
            if (!string.IsNullOrEmpty(_PersonnelID))
            {
                sbSql.Append(" and PersonnelID = '" + _PersonnelID + "'  ");
            }
            DataTable dt = Wordbook.ExecutQuery(sbSql.ToString());
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        ///  检查当前工作任务单是否完成
        /// </summary>
        /// <param name="_BillNo">工作任务单</param>
        /// <param name="_SourceBillNo">来源单</param>
        /// <param name="_SourceBillTypeID">来源类型</param>
        /// <param name="_PersonnelID">人员Id</param>
        /// <param name="_TaskType">任务类型</param>
        /// <param name="_IsAllSourceFinished">检查是否来源单任务全部完成</param>
        /// <param name="_IsAllProjectFinished">检查是否工作任务单全部完成</param>
        public static int CheckPickTaskIsFinished(string _BillNo, string _SourceBillNo, string _SourceBillTypeID, string _PersonnelID, string _TaskType, bool _IsAllSourceFinished, bool _IsAllProjectFinished)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            sbSql.Append(" Select Top 1 1 ");
            sbSql.Append(" From Wms_PickTaskPerson ");
            sbSql.Append(" Where CompanyID = '" + SysParam.Company + "' and BillNo = '" + _BillNo + "'  ");
            sbSql.Append(" and TaskType = '" + _TaskType + "' "); 
            // Whole-task mode looks for any assignment of this type that is not at TaskStatus '2'.
            if (_IsAllProjectFinished)
            {
                sbSql.Append(" and TaskStatus <> '2' ");
            }
            else if (_IsAllSourceFinished)
            {
                // Source mode looks for an unfinished assignment of this source bill, or of the
                // whole task when the source bill number is empty.
                if (!string.IsNullOrEmpty(_SourceBillNo))
                {
                    sbSql.Append(" and SourceBillNo = '" + _SourceBillNo + "'  and SourceBillTypeID = '" + _SourceBillTypeID + "'   ");
                }
                sbSql.Append(" and TaskStatus <> '2' ");
            }
            else
            {
                // Default mode looks the other way, for a finished assignment ('2') matching
                // source bill and person.
                if (!string.IsNullOrEmpty(_SourceBillNo))
                {
                    sbSql.Append(" and SourceBillNo = '" + _SourceBillNo + "'  and SourceBillTypeID = '" + _SourceBillTypeID + "'   ");
                }
                if (!string.IsNullOrEmpty(_PersonnelID))
                {
                    sbSql.Append(" and PersonnelID = '" + _PersonnelID + "'  ");
                }
                sbSql.Append(" and TaskStatus = '2' ");
            }
            DataTable dt = Wordbook.ExecutQuery(sbSql.ToString());
            if (dt.Rows.Count > 0)
            {
                // In both "all" modes a found row means work remains, so 0 is returned.
                if (_IsAllProjectFinished)
                {
                    return 0;
                }
                else if (_IsAllSourceFinished)
                {
                    return 0;
                }
                else
                {
                    return 1;
                }
            }
            else
            {
                // No unfinished rows gives 3 in whole-task mode and 2 in source mode; in default
                // mode no finished row gives 0. So 0 always means not finished, and 1, 2 and 3
                // name the scope that is finished.
                if (_IsAllProjectFinished)
                {
                    return 3;
                }
                else if (_IsAllSourceFinished)
                {
                    return 2;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// 判断单据是否有工作任务未完成
        /// </summary>
        /// <param name="CompanyID">公司</param>
        /// <param name="BillNo">波次号</param>
        /// <returns></returns>
        public static bool isCheckTaskFinished(string CompanyID, string BillNo)
        {
            int cou = 0;
            // The placeholders carry no quotes because SPF adds them; TaskStatus is compared with
            // the number 2.
            string sql = "SELECT TOP 1 1 FROM Wms_PickTaskPerson WHERE CompanyID = {0} AND BillNo = {1} AND TaskStatus <> 2";
            sql = string.Format(sql, WMS_ScanParam.SPF(CompanyID), WMS_ScanParam.SPF(BillNo));
            // Scalar 1 means some assignment of any type is not yet at status 2, so the task is
            // not finished.
            cou = Wordbook.ExecuteScalar<int>(sql);
            if (cou == 1)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 检查是否所有储位分拣确认
        /// </summary>
        /// <param name="CompanyID">公司</param>
        /// <param name="_BillNo">波次号</param>
        /// <returns></returns>
        public static bool CheckSowTaskIsFinished(string CompanyID, string _BillNo)
        {
            // First, any sowing assignment (TaskType '3') still at TaskStatus '1' means sowing is
            // not finished.
            string sql = "Select top 1 1 From Wms_PickTaskPerson where CompanyID = '{0}' AND BillNo = '{1}' AND TaskType = '3' AND TaskStatus = '1'";
            int i = Wordbook.ExecuteScalar<int>(string.Format(sql, CompanyID, _BillNo));
            if (i == 1)
            {
                return false;
            }
            else
            {
                string sqlPick = @"
SELECT TOP 1 1
FROM   Wms_PickTaskMaster a
       INNER JOIN Wms_PickTaskPickDetail b
         ON a.CompanyID = b.CompanyID
         AND a.BillNo = b.BillNo
WHERE  a.CompanyID = '{0}'
AND    a.BillNo = '{1}'
AND    a.PickType = '1'
AND    b.PickQty > b.SowingQty
";
                // Then, for PickType '1' tasks, any pick line whose picked quantity exceeds the
                // sown quantity still has goods to sow, so the result is false.
                int cou1 = Wordbook.ExecuteScalar<int>(string.Format(sqlPick, CompanyID, _BillNo));
                if (cou1 == 1)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// 检查来源单是否有作业任务单至少存在1单未扫描
        /// <param name="_BillNo">作业任务单</param>
        /// <param name="_TaskType">任务类型</param>
        /// </summary>
        public static bool CheckPickTaskIsExistNoFinished(string _BillNo, string _TaskType)
        {
            // An empty list is refused with false before any query runs.
            if (string.IsNullOrEmpty(_BillNo))
            {
                return false;
            }
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            sbSql.Append(" Select Top 1 1 ");
            sbSql.Append(" From Wms_PickTaskPerson ");
            // _BillNo is put inside IN (...), so it must be one or more quoted numbers separated
            // by commas, such as 'W1','W2'. True means none of them has an assignment of this type
            // that is unfinished.
            sbSql.Append(" Where CompanyID = '" + SysParam.Company + "' and BillNo in (" + _BillNo + ")  ");
            sbSql.Append(" and TaskType = '" + _TaskType + "' and TaskStatus <> '2' ");
            DataTable dt = Wordbook.ExecutQuery(sbSql.ToString());
            if (dt.Rows.Count > 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 完成任务单
        /// <param name="_BillNo">任务单</param>
        /// <param name="_SourceBillNo">来源单号</param>
        /// <param name="_SourceBillTypeID">来源类型</param>
        /// <param name="_PersonnelID">人员ID</param>
        /// <param name="_TaskType">任务类型</param>
        /// </summary>
        public static bool SetFinishedTask(string _BillNo, string _SourceBillNo, string _SourceBillTypeID, string _PersonnelID, string _TaskType)
        {
            FacExpandBase lgcWMS = new FacExpandBase("Wms_ScanPublic", "Wms_ScanPublic", "LgcWMS");
            DataSet ds = lgcWMS.ExecEspecialOperate2("WMS_SetFinishedTask", new string[] { SysParam.Company, _BillNo, _SourceBillNo, _SourceBillTypeID, _PersonnelID, _TaskType });

            // The server operation signals failure by returning rows; an empty or missing result
            // means the task was marked finished.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                // A single-column result is taken as an error text and shown with the error sound;
                // a wider result gets the generic WMS_MaterialPick42 message through HKMessageBox.
                if (ds.Tables[0].Columns.Count == 1)
                {
                    ShowAndPlayAsterisk("", ds.Tables[0].Rows[0][0].ToString());
                }
                else
                {
                    HKMessageBox.Show(FrmWMS_GetRes.GetInfo("WMS_MaterialPick42"));
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取物料一物一码历史数据
        /// <param name="wheresql">条件</param>
        /// </summary>
        public static DataTable GetMaterialSizeBarConfirmDetail(string wheresql)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append(" Select 0 Flag,a.CompanyID, a.WaveBillNo, a.Sequence, a.MaterialID,b.MaterialCode,b.MaterialShortName, a.SizeID,c.SizeName, a.BarCode, a.NewBarCode, a.PersonnelID, a.Operator, a.ModifyDTM,d.UserName OperatorName  ");
            sbSql.Append(" From Wms_MaterialSizeBarDetail a ");
            sbSql.Append(" Left join SD_Mat_Material b On a.MaterialID = b.MaterialID ");
            sbSql.Append(" Left join SD_Mat_Size c On a.SizeID = c.SizeID ");
            sbSql.Append(" Left Join Sys_User d ON a.Operator = d.UserID ");
            sbSql.Append(" Where 1 = 1 and a.AllowUsed = 1 ");
            // The caller's condition is appended after AllowUsed = 1, so it must begin with its
            // own " and". Flag starts at 0 in every row.
            sbSql.Append(wheresql);
            sbSql.Append(" Order By a.CompanyID, a.WaveBillNo,a.MaterialID,a.SizeID ");
            DataTable dt = Wordbook.ExecutQuery(sbSql.ToString());
            return dt;
        }
        #endregion

        #region 物料箱转箱确认

        /// <summary>
        /// 检查物料箱出是否己转箱确认
        /// <param name="_BillNo">工作任务单</param>
        /// <param name="_SourceBillNo">来源单号</param>
        /// <param name="_SourceBillTypeID">来源单据类型</param>
        /// <param name="_BoxCode">箱子编码</param>
        /// </summary>
        public static bool CheckMaterialOutTranData(string _BillNo, string _SourceBillNo, string _SourceBillTypeID, string _BoxCode)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append(" Select Top 1 1 ");
            sbSql.Append(" From Wms_MaterialOutTranMaster a ");
            sbSql.Append(" Inner Join Wms_MaterialOutTranDetail b ON a.CompanyID = b.CompanyID and a.LogID = b.LogID ");
            sbSql.Append(" Where a.CompanyID = '" + SysParam.Company + "' ");
            sbSql.Append(" and a.WaveBillNo = '" + _BillNo + "' and a.SourceBillNo = '" + _SourceBillNo + "' ");
            sbSql.Append(" and a.SourceBillTypeID = '" + _SourceBillTypeID + "'  ");
            // True means the box is not yet in any out-transfer of this wave and source bill, so
            // it can still be confirmed.
            sbSql.Append(" and b.BoxCode = '" + SF(_BoxCode) + "' ");
            DataTable dt = Wordbook.ExecutQuery(sbSql.ToString());
            if (dt.Rows.Count == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 检查来源单是否可继续进行物料箱转箱确认
        /// <param name="_BillNo">工作任务单</param>
        /// <param name="_SourceBillNo">来源单号</param>
        /// <param name="_SourceBillTypeID">来源单据类型</param>
        /// </summary>
        public static bool CheckMaterialOutTranSourceBillNo(string _BillNo, string _SourceBillNo, string _SourceBillTypeID)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append(" Select Top 1 1 ");
            sbSql.Append(" From Wms_MaterialOutTranMaster a ");
            sbSql.Append(" Where a.CompanyID = '" + SysParam.Company + "' ");
            sbSql.Append(" and a.WaveBillNo = '" + _BillNo + "' and a.SourceBillNo = '" + _SourceBillNo + "' ");
            // An out-transfer header of this source bill at TaskStatus '1' blocks further
            // confirmation.
            sbSql.Append(" and a.SourceBillTypeID = '" + _SourceBillTypeID + "' and  a.TaskStatus = '1' ");
            DataTable dt = Wordbook.ExecutQuery(sbSql.ToString());
            if (dt.Rows.Count > 0)
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// 检查出库来源单是否物料箱转箱确认
        /// </summary>
        /// <param name="_BillNo">工作任务单</param>
        /// <param name="_SourceBillNo">来源单号</param>
        /// <param name="_SourceBillTypeID">来源单据类型</param>
        /// <returns></returns>
        public static bool CheckMaterialOutTranSourceBillInBoxOut(string _BillNo, string _SourceBillNo, string _SourceBillTypeID)
        {
            // This lookup has no company condition. A source bill that already has box-transfer
            // rows returns false.
            string sqlBillNo = "Select top 1 1 From Wms_MaterialOutTranBoxDetail where SourceBillNo = '{0}' and SourceBillTypeID = '{1}'";
            DataTable dt = FacPUB.Wordbook.ExecutQuery(string.Format(sqlBillNo, _SourceBillNo, _SourceBillTypeID));
            if (dt.Rows.Count > 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 检查物料箱转箱确认是否己完成转箱确认
        /// <param name="BoxCode">箱条码</param>
        /// </summary>
        public static bool CheckMaterialOutTranOutType(string BoxCode)
        {
            string sqlBillNo = @"
DECLARE @BillNo VARCHAR(40)

 SELECT @BillNo = b.WaveBillNo
  FROM Wms_MaterialBoxMaster a
       INNER JOIN Wms_MaterialBoxDetail b
         ON a.CompanyID = b.CompanyID
         AND a.BoxID = b.BoxID
  WHERE BoxCode = '{0}'
        AND b.BoxType = '3'

Select Top 1 1 
        From Wms_PickTaskMaster where  BillNo = @BillNo and CreateBoxType <> 1";
            DataTable dt = FacPUB.Wordbook.ExecutQuery(string.Format(sqlBillNo, SF(BoxCode)));
            // A task with CreateBoxType other than 1 returns a row, so the method answers false; a
            // null CreateBoxType does not match <> 1.
            if (dt.Rows.Count > 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }


        /// <summary>
        /// 检查工作任务单来源单是否完成物料箱转箱确认 
        /// </summary>
        /// <param name="_SourceBillNo">来源单号</param>
        /// <param name="_SourceBillTypeID">来源单据类型</param>
        /// <returns></returns>
        public static bool CheckBoxOutAllConfirm(string _SourceBillNo, string _SourceBillTypeID)
        {
            //检查来源单是否已生成物料箱转箱确认单
            string sqlBillNo = "Select top 1 1 From Wms_MaterialOutTranBoxDetail where SourceBillNo = '{0}' and SourceBillTypeID = '{1}' ";
            // Step one: the source bill must already have box-transfer rows; with none the method
            // returns false.
            DataTable dt = FacPUB.Wordbook.ExecutQuery(string.Format(sqlBillNo, WMS_ScanParam.SF(_SourceBillNo), _SourceBillTypeID));
            if (!(dt.Rows.Count > 0))
            {
                return false;
            }
            //检查来源单是否完成物料箱转箱确认
            sqlBillNo = "Select top 1 1 From Wms_MaterialOutTranBoxDetail where SourceBillNo = '{0}' and SourceBillTypeID = '{1}' and isnull(OutBillNo,'')=''";
            // Step two: every box-transfer row must carry an out bill number; one with an empty or
            // null OutBillNo returns false.
            DataTable dt1 = FacPUB.Wordbook.ExecutQuery(string.Format(sqlBillNo, WMS_ScanParam.SF(_SourceBillNo), _SourceBillTypeID));
            if (dt1.Rows.Count > 0)
            {
                return false;
            }
            //检查是有生成转箱确认单
            string sqlBillNo2 = @"
SELECT TOP 1 1
FROM   Wms_MaterialBoxDetail a
       LEFT JOIN Wms_MaterialOutTranBoxDetail b
         ON a.CompanyID = b.CompanyID
         AND a.BoxID = b.BoxID
         AND a.SourceBillNo = b.SourceBillNo
         AND a.SourceBillTypeID = b.SourceBillTypeID
WHERE  a.CompanyID = '{0}'
AND    a.SourceBillNo = '{1}'
AND    a.BoxType = '3'
AND    b.CompanyID IS NULL
";
            // Step three: every BoxType '3' box line of the source bill in this company must have
            // a matching box-transfer row; the anti-join finds lines without one.
            DataTable dt2 = FacPUB.Wordbook.ExecutQuery(string.Format(sqlBillNo2, WMS_ScanParam.SF(SysParam.Company), WMS_ScanParam.SF(_SourceBillNo)));
            if(dt2.Rows.Count>0){
                return false;
            }
            return true;
        }

        #endregion

        #region 物料流通卡转箱确认扫描

        /// <summary>
        /// 检查物料箱出是否己转箱确认
        /// <param name="_BillNo">工作任务单</param>
        /// <param name="_SourceBillNo">来源单号</param>
        /// <param name="_SourceBillTypeID">来源单据类型</param>
        /// <param name="_BoxCode">箱子编码</param>
        /// </summary>
        public static bool CheckMaterialCardTranData(string _BillNo, string _SourceBillNo, string _SourceBillTypeID, string _BoxCode)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append(" Select Top 1 1 ");
            sbSql.Append(" From Wms_MaterialLoadCardTranMaster a ");
            sbSql.Append(" Inner Join Wms_MaterialLoadCardTranDetail b ON a.CompanyID = b.CompanyID and a.LogID = b.LogID ");
            sbSql.Append(" Where a.CompanyID = '" + SysParam.Company + "' ");
            sbSql.Append(" and a.WaveBillNo = '" + _BillNo + "' and a.SourceBillNo = '" + _SourceBillNo + "' ");
            sbSql.Append(" and a.SourceBillTypeID = '" + _SourceBillTypeID + "' ");
            // True means the box is not yet in any load-card transfer of this wave and source
            // bill.
            sbSql.Append(" and b.BoxCode = '" + SF(_BoxCode) + "' ");
            DataTable dt = Wordbook.ExecutQuery(sbSql.ToString());
            if (dt.Rows.Count == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 检查来源单是否可继续进行物料箱转箱确认
        /// <param name="_BillNo">工作任务单</param>
        /// <param name="_SourceBillNo">来源单号</param>
        /// <param name="_SourceBillTypeID">来源单据类型</param>
        /// </summary>
        public static bool CheckMaterialCardTranSourceBillNo(string _BillNo, string _SourceBillNo, string _SourceBillTypeID)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append(" Select Top 1 1 ");
            sbSql.Append(" From Wms_MaterialLoadCardTranMaster a ");
            sbSql.Append(" Where a.CompanyID = '" + SysParam.Company + "' ");
            sbSql.Append(" and a.WaveBillNo = '" + _BillNo + "' and a.SourceBillNo = '" + _SourceBillNo + "' ");
            // A load-card header of this source bill at TaskStatus '1' blocks further
            // confirmation.
            sbSql.Append(" and a.SourceBillTypeID = '" + _SourceBillTypeID + "' and  a.TaskStatus = '1' ");
            DataTable dt = Wordbook.ExecutQuery(sbSql.ToString());
            if (dt.Rows.Count > 0)
            {
                return false;
            }
            return true;
        }
        #endregion

        #region 物料盘点扫描

        /// <summary>
        /// 检查物料盘点系统工作任务单储位信息
        /// <param name="billno">工作任务单</param>
        /// <param name="checkType">盘点方式</param>
        /// <param name="checkBound">盘点范围</param>
        /// <param name="personnelID">人员ID</param>
        /// <param name="sourceBillNo">来源单号</param>
        /// </summary>
        public static DataTable GetProjectCheckStorer(string billno, string checkType, string checkBound, string personnelID, string sourceBillNo)
        {
            StringBuilder sbSql = new StringBuilder();
            DataTable dt = null;
            // Placeholders {0} to {3} are company, task, source bill and person, and each is used
            // in more than one place. Flag is 1 for planned storers that already have a count log
            // and 0 for those not yet counted.
            sbSql.Append(@"Select a.StorerID,a.StorerCode,Case Isnull(b.StorerCode,'') When '' Then 0 Else 1 End As Flag From Wms_PickTaskCheckDetail a 
Left Join (Select StorerID,StorerCode From Wms_MaterialCheckLog Where CompanyID='{0}' And WaveBillNo='{1}' And SourceBillNo='{2}' And PersonnelID='{3}' Group By StorerID,StorerCode) b 
On a.StorerID=b.StorerID 
Where a.CompanyID='{0}' And a.BillNo='{1}' And a.SourceBillNo='{2}' And a.PersonnelID='{3}' AND ISNULL(A.StorerID,'') > '' ");
            // With checkBound "1" the list also takes storers that appear only in the count log,
            // marked 1. UNION removes duplicate rows; a planned storer with flag 1 and its log row
            // merge into one.
            if (checkBound == "1")
            {
                sbSql.Append(@" 
UNION 
Select StorerID,StorerCode,1 As Flag From Wms_MaterialCheckLog Where CompanyID='{0}' And WaveBillNo='{1}' And SourceBillNo='{2}' And PersonnelID='{3}' Group By StorerID,StorerCode ");
            }
            dt = Wordbook.ExecutQuery(string.Format(sbSql.ToString(), SysParam.Company, billno, sourceBillNo, personnelID));
            return dt;
        }

        /// <summary>
        /// 检查物料盘点系统工作任务单储位信息
        /// <param name="billno">工作任务单</param>
        /// <param name="checkType">盘点方式</param>
        /// <param name="checkBound">盘点范围</param>
        /// <param name="personnelID">人员ID</param>
        /// </summary>
        public static DataTable GetProjectCheckStorer2(string billno, string checkType, string checkBound, string personnelID)
        {
            StringBuilder sbSql = new StringBuilder();
            DataTable dt = null;
            sbSql.Append(@"Select a.StorerID,a.StorerCode,Case Isnull(b.StorerCode,'') When '' Then 0 Else 1 End As Flag From Wms_PickTaskStockCheckPerson a 
Left Join (Select StorerID,StorerCode From Wms_PickTaskStockCheckLog Where CompanyID='{0}' And WaveBillNo='{1}' And PersonnelID='{2}' Group By StorerID,StorerCode) b 
On a.StorerID=b.StorerID 
Where a.CompanyID='{3}' And a.BillNo='{4}' And a.PersonnelID='{5}' Order by a.StorerCode");
            // The same three values fill six placeholders because the template numbers them
            // separately for the subquery and the outer condition.
            dt = Wordbook.ExecutQuery(string.Format(sbSql.ToString(), SysParam.Company, billno, personnelID, SysParam.Company, billno, personnelID));
            return dt;
        }

        /// <summary>
        /// 获取物料盘点范围和盘点明细
        /// <param name="sourceBillNo">来源单</param>
        /// </summary>
        public static DataRow GetCheckBoundAndCondition(string sourceBillNo)
        {
            StringBuilder sbSql = new StringBuilder();
            DataTable dt = null;
            // Links the check bill to its check project through SourceBillNo. The argument is the
            // check bill number, and the first row is read without a count check, so the bill must
            // exist.
            sbSql.Append(@"Select b.CheckBound,b.CheckMaterialPropertyEN From SD_Inv_CheckMaster a 
Inner Join SD_Inv_CheckProjectMaster b 
On a.CompanyID=b.CompanyID And a.SourceBillNo=b.BillNo 
Where a.CompanyID='" + SysParam.Company + "' And a.BillNo='" + sourceBillNo + "'");
            dt = Wordbook.ExecutQuery(sbSql.ToString());
            return dt.Rows[0];
        }

        /// <summary>
        /// 获取物料盘点范围和盘点明细
        /// <param name="sourceBillNo">来源单</param>
        /// </summary>
        public static DataRow GetCheckBoundAndCondition2(string sourceBillNo)
        {
            DataTable dt = null;
            // The argument is matched against Wms_PickTaskMaster.BillNo, that is the task number.
            // The left join to B is followed by an inner join on B's source bill, so tasks without
            // a linked check bill return no row. TOP 1 picks a single linked bill.
            string sql = @"
SELECT TOP 1 ISNULL(A.CheckType,'0') CheckType, ISNULL(D.CheckMaterialPropertyEN ,'') CheckMaterialPropertyEN
FROM dbo.Wms_PickTaskMaster A 
LEFT JOIN Wms_PickTaskStockCheckSourceBillNo B ON B.CompanyID = A.CompanyID AND B.BillNo = A.BillNo 
INNER JOIN SD_Inv_CheckMaster C ON A.CompanyID = C.CompanyID AND C.BillNo = B.SourceBillNo
INNER JOIN SD_Inv_CheckProjectMaster D ON D.CompanyID = A.CompanyID AND D.BillNo = C.SourceBillNo
WHERE A.CompanyID = '{0}' AND A.BillNo = '{1}'
";
            dt = Wordbook.ExecutQuery(string.Format(sql, SysParam.Company, sourceBillNo));
            // The first row is read without a count check, so a task with no linked check project
            // cannot be passed in.
            return dt.Rows[0];
        }

        /// <summary>
        /// 获取物料盘点范围和盘点明细
        /// <param name="materialCondition">盘点筛选条件</param>
        /// </summary>
        public static bool CheckCheckMaterialCondition(string materialID, string materialCondition)
        {
            StringBuilder sbSql = new StringBuilder();
            DataTable dt = null;
            sbSql.Append("Select Top 1 1 From vwSD_MaterialView ");
            // The condition is appended as-is after the material test, so it must begin with "
            // And". An empty condition turns this into a check that the material exists in the
            // view.
            sbSql.Append("Where CompanyID='" + SysParam.Company + "' And MaterialID='" + materialID + "' " + materialCondition);
            dt = Wordbook.ExecutQuery(sbSql.ToString());
            if (dt != null && dt.Rows.Count > 0)
            {
                return true;
            }
            else 
            {
                return false;
            }
        }

        /// <summary>
        /// 获取物料储位整盘存储位确认结果
        /// <param name="waveBillNo">波次号</param>
        /// <param name="sourceBillNo">来源单</param>
        /// <param name="storerID">储位ID</param>
        /// </summary>
        public static DataTable GetStorerCheckDetail(string waveBillNo, string sourceBillNo, string storerID)
        {
            StringBuilder sbSql = new StringBuilder();
            DataTable dt = null;
            sbSql.Append(@"Select a.StorerCode,a.MaterialID,a.MaterialCode,a.MaterialShortName,b.BarCode,a.SizeID,c.SizeName,Sum(a.Qty) As Qty 
From Wms_MaterialCheckLog a 
Left Join SD_Mat_MaterialSize b On a.MaterialID=b.MaterialID And a.SizeID=b.SizeID 
Left Join SD_Mat_Size c On b.SizeID=c.SizeID 
Where a.CompanyID='" + SysParam.Company + "' And a.WaveBillNo='" + waveBillNo + "' ");
            // Person comes from the login SysParam.PersonnelID, not from an argument.
            sbSql.Append("And a.SourceBillNo='" + sourceBillNo + "' And a.PersonnelID='" + SysParam.PersonnelID + "' ");
            // An empty storer ID lists the counts for all storers; otherwise only that storer.
            // Quantities are summed per storer and item.
            if (storerID != string.Empty)
            {
                sbSql.Append("And a.StorerID='" + storerID + "' ");
            }
            sbSql.Append("Group By a.StorerCode,a.MaterialID,a.MaterialCode,a.MaterialShortName,b.BarCode,a.SizeID,c.SizeName ");
            sbSql.Append("Order by a.StorerCode,a.MaterialID,a.MaterialCode,a.MaterialShortName,b.BarCode,a.SizeID,c.SizeName ");
            dt = Wordbook.ExecutQuery(sbSql.ToString());
            return dt;
        }

        /// <summary>
        /// 获取物料盘点整盘不指定储位确认记录结果
        /// <param name="waveBillNo">波次号</param>
        /// <param name="storerID">储位ID</param>
        /// </summary>
        public static DataTable GetStorerCheckDetail2(string waveBillNo, string storerID)
        {
            StringBuilder sbSql = new StringBuilder();
            DataTable dt = null;
            // Same summary on the stock-check log. Material code and name come from
            // SD_Mat_Material here because that log does not supply them.
            sbSql.Append(@" Select a.StorerCode,a.MaterialID,D.MaterialCode,D.MaterialShortName,b.BarCode,a.SizeID,c.SizeName,Sum(a.Qty) As Qty ");
            sbSql.Append(@" From Wms_PickTaskStockCheckLog a ");
            sbSql.Append(" LEFT JOIN SD_Mat_Material D ON D.MaterialID = A.MaterialID");
            sbSql.Append(@" Left Join SD_Mat_MaterialSize b On a.MaterialID=b.MaterialID And a.SizeID=b.SizeID ");
            sbSql.Append(@" Left Join SD_Mat_Size c On b.SizeID=c.SizeID ");
            sbSql.Append(@" Where a.CompanyID='" + SysParam.Company + "' And a.WaveBillNo='" + waveBillNo + "' ");
            sbSql.Append(@" And a.PersonnelID='" + SysParam.PersonnelID + "' ");
            if (storerID != string.Empty)
            {
                sbSql.Append(" And a.StorerID='" + storerID + "' ");
            }
            sbSql.Append("Group By a.StorerCode,a.MaterialID,D.MaterialCode,D.MaterialShortName,b.BarCode,a.SizeID,c.SizeName ");
            dt = Wordbook.ExecutQuery(sbSql.ToString());
            return dt;
        }

        #endregion

        #region 打印标签

        /// <summary>
        /// 获取Wms箱标签明细
        /// <param name="whereSql">条件</param>
        /// </summary>
        public static DataTable GetPrintLabelBoxDetail(string whereSql)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            sbSql.Append(" Select Cast(0 as int) Flag,a.CompanyID, a.BoxCode, a.StockID, a.PrintStatus, a.PrintCount, a.BoxStatus, a.Operator, a.ModifyDTM, ");
            sbSql.Append(" b.UserName OperatorName,c.StockName ");
            sbSql.Append(" From Wms_Bas_BoxDetail a ");
            sbSql.Append(" Left Join Sys_User b On a.Operator = b.UserID ");
            sbSql.Append(" Left Join Bas_Stock c On a.CompanyID = c.CompanyID and a.StockID = c.StockID ");
            sbSql.Append(" Where 1 = 1 ");
            // The caller's condition follows Where 1 = 1, so it must begin with " and". Flag
            // starts at 0 for every row.
            sbSql.Append(whereSql);
            return Wordbook.ExecutQuery(sbSql.ToString());
        }

        #endregion

        #region 物料储位调整

        /// <summary>
        /// 获取储位物料
        /// <param name="_StorerID">储位id</param>
        /// <param name="_StockID">仓库Id</param>
        /// <param name="_OperType">类型</param>
        /// </summary>
        public static DataTable GetStoreMoveDownData(string _StorerID, string _StockID, string _OperType)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            // Operation type, login person and login user are put into each row, and NewStorerID
            // starts empty for the screen to fill.
            sbSql.Append(" Select a.CompanyID,'" + _OperType + "' OperType, a.StorerID,a.StockID,'" + PersonnelID + "' PersonnelID,'" + SysParam.UserID + "' Operator,");
            sbSql.Append(" '' NewStorerID, ");
            sbSql.Append(" b.BarCode,a.MaterialID,c.MaterialCode,c.MaterialShortName,a.SizeID,d.SizeName,Sum(IsNull(a.StorerQty,0)) Qty ");
            // With operation type "2" the move quantity DwUpQty starts at the full stock, so a
            // storer holding 5 starts with 5 to move; other types start at 0.
            if (_OperType == "2")
            {
                sbSql.Append(" , Sum(IsNull(a.StorerQty,0)) DwUpQty ");
            }
            else
            {
                sbSql.Append(" , Cast(0 as numeric(24,6)) DwUpQty ");
            }
            sbSql.Append(" From Wms_Inv_MaterialStorer a ");
            sbSql.Append(" Left Join SD_Mat_MaterialSize b On a.MaterialID = b.MaterialID and a.SizeID = b.SizeID ");
            sbSql.Append(" Left Join SD_Mat_Material c On a.MaterialID = c.MaterialID ");
            sbSql.Append(" Left Join SD_Mat_Size d On a.SizeID = d.SizeID ");
            // Only positive stock rows are read, so emptied items do not appear.
            sbSql.Append(" Where a.CompanyID = '" + SysParam.Company + "' and a.StorerID = '" + _StorerID + "' and a.StockID = '" + _StockID + "' and a.StorerQty > 0 ");
            sbSql.Append(" Group by a.CompanyID,a.StorerID,a.StockID,b.BarCode,a.MaterialID,c.MaterialCode,c.MaterialShortName,a.SizeID,d.SizeName ");
            DataTable dt = Wordbook.ExecutQuery(sbSql.ToString());
            return dt;
        }

        /// <summary>
        /// 获取物料储位Code
        /// <param name="_StorerLabel">储位编码</param>
        /// <param name="_storerCode">储位</param>
        /// <param name="lblMessageBox">提示信息Label</param>
        /// <param name="_StorerID">储位id</param>
        /// <param name="_StorerKind">储位类型</param>
        /// </summary>
        public static bool CheckMaterialStoreCode(string _StorerLabel, string _storerCode, LabelControl lblMessageBox, out string _StorerID, out string _StorerKind)
        {
            _StorerID = string.Empty;
            _StorerKind = string.Empty;
            #region 判断来源至储位是否存在
            // An empty code is refused with the label followed by the IsEmpty text.
            if (_storerCode == string.Empty)
            {
                ShowAndPlayAsterisk(lblMessageBox, _StorerLabel + HKMsgInfo.GetResString(HKTipInfo.IsEmpty));
                return false;
            }
            else
            {
                // The lookup uses the login stock, so a storer code from another warehouse is
                // reported as not existing.
                DataTable dtStorerCode = GetStoreCodeData(_storerCode, WMS_ScanParam.StockID);
                if (dtStorerCode.Rows.Count > 0)
                {
                    // Read as text, a null AllowUsed becomes the empty string and is refused in
                    // the same way as False.
                    if (string.IsNullOrEmpty(dtStorerCode.Rows[0]["AllowUsed"].ToString()))
                    {
                        ShowAndPlayAsterisk(lblMessageBox, _StorerLabel + "[" + _storerCode + "]" + FrmWMS_GetRes.GetInfo("IsNotAllowUsed"));
                        return false;
                    }
                    // Bit columns read as "True" or "False" text, so these comparisons match
                    // exactly those strings.
                    if (dtStorerCode.Rows[0]["AllowUsed"].ToString() == "False")
                    {
                        ShowAndPlayAsterisk(lblMessageBox, _StorerLabel + "[" + _storerCode + "]" + FrmWMS_GetRes.GetInfo("IsNotAllowUsed"));
                        return false;
                    }
                    if (dtStorerCode.Rows[0]["IsFrozen"].ToString() == "True")
                    {
                        ShowAndPlayAsterisk(lblMessageBox, _StorerLabel + "[" + _storerCode + "]" + FrmWMS_GetRes.GetInfo("IsFrozen"));
                        return false;
                    }
                    // Only after every check passes are the outputs set; on refusal they stay
                    // empty.
                    _StorerID = dtStorerCode.Rows[0]["StorerID"].ToString();
                    _StorerKind = dtStorerCode.Rows[0]["StorerKind"].ToString();
                }
                else
                {
                    ShowAndPlayAsterisk(lblMessageBox, _StorerLabel + "[" + _storerCode + "]" + FrmWMS_GetRes.GetInfo("IsNotExists"));
                    return false;
                }
            }
            #endregion
            return true;
        }

        /// <summary>
        /// 根据调整类型检查储位类型
        /// <param name="_Type">0 下架至虚拟储位 1 上架至正式储位</param>
        /// <param name="_StorerKind">储位类型</param>
        /// <param name="lblMessageBox">提示信息Label</param>
        /// </summary>
        public static bool CheckIsTaskTypeStorer(string _Type, string _StorerKind, LabelControl lblMessageBox)
        {
            bool falg = false;
            // For adjustment type "0" the storer kinds "2", "8" and "9" are accepted, and kind "0"
            // only when system parameter H0040 is "1".
            if (_Type == "0")
            {
                if (_StorerKind.ToUpper() == "2")
                {
                    falg = true;
                }
                if (WMS_ScanParam.GetWmsSysParamValue("H0040") == "1")
                {
                    if (_StorerKind.ToUpper() == "0")             
                    {
                        falg = true;
                    }
                }
                if (_StorerKind.ToUpper() == "8")
                {
                    falg = true;
                }
                if (_StorerKind.ToUpper() == "9")
                {
                    falg = true;
                }
            }
            else if (_Type == "1")
            {
                // For adjustment type "1" only kind "2" is accepted.
                if (_StorerKind.ToUpper() == "2")
                {
                    falg = true;
                }
            }
            else
            {
                // An unknown adjustment type shows its own fixed message and then, since the flag
                // stays false, the generic refusal as well: two dialogs in a row.
                ShowAndPlayAsterisk(lblMessageBox, "调整类型不存在");
            }
            if (!falg)
            {
                ShowAndPlayAsterisk(lblMessageBox, "当前储位不能做储位调整");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 检查储位和物料是否可以调整
        /// <param name="type">类型</param>
        /// <param name="_StorerID">储位Id</param>
        /// <param name="_MaterialID">物料Id</param>
        /// <param name="_SizeID">物料尺寸</para>
        /// <param name="lblMessageBox">提示信息</para>
        /// </summary>
        public static bool CheckStorerCodePutSelf(int type, string _StorerID, string _MaterialID, string _SizeID, LabelControl lblMessageBox)
        {

            //检查物料是否存在
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            sbSql.Append(" Select a.CardID,a.KindID,a.ModelID,a.MaterialCode ");
            sbSql.Append(" From SD_Mat_Material a ");
            // Passes exactly when the material exists; the result depends on no other argument.
            sbSql.Append(" Where a.MaterialID = '" + _MaterialID + "' ");
            DataTable dtMaterial = Wordbook.ExecutQuery(sbSql.ToString());
            if (dtMaterial.Rows.Count > 0)
            {
                return true;
            }
            else
            {
                ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("MaterialID") + "[" + _MaterialID + "]" + HKMsgInfo.GetResString(HKTipInfo.NoExistRecord));
                return false;
            }
        }

        /// <summary>
        /// 检查储位和物料是否可以调整
        /// <param name="_OldStorerID">原储位Id</param>
        /// <param name="_NewStorerID">目标储位Id</para>
        /// <param name="lblMessageBox">提示信息</para>
        /// </summary>
        public static bool CheckStorerCodePutSelf2(string _OldStorerID, string _NewStorerID, LabelControl lblMessageBox)
        {
            //检查储位属性
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            sbSql.Append(" Select a.*,b.CardName,c.KindName,d.ModelName ");
            sbSql.Append(" From Wms_Bas_Storer a ");
            sbSql.Append(" Left join SD_Mat_Card b On a.CardID = b.CardID ");
            sbSql.Append(" Left join SD_Mat_Kind c On a.KindID = c.KindID ");
            sbSql.Append(" Left join SD_Mat_Model d On a.ModelID = d.ModelID ");
            // Passes exactly when the old storer exists in the company; the result depends on no
            // other argument.
            sbSql.Append(" Where a.CompanyID = '" + SysParam.Company + "' and a.StorerID = '" + _OldStorerID + "' ");
            DataTable dtMaterial = Wordbook.ExecutQuery(sbSql.ToString());
            if (dtMaterial.Rows.Count > 0)
            {
                return true;
            }
            else
            {
                ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("PutselfStorerIsnotExists2"));
                return false;
            }
        }

        #endregion

        #region 条码物料确认

        /// <summary>
        /// 检查是否存在相同的一物一码条码的物料尺寸
        /// <param name="drw">一物一码条码物料尺寸</param>
        /// <param name="type">0为入库，1为出库</param>
        /// </summary>
        public static DataRow GetRepeateBarCodeMaterialSize(DataRow[] drw, int type)
        {
            // Null or empty input gives null and a single row is returned directly; only two or
            // more rows open the chooser.
            if (drw == null)
            {
                return null;
            }
            else if (drw.Length == 0)
            {
                return null;
            }
            else if (drw.Length == 1)
            {
                return drw[0];
            }
            else
            {
                // The rows are copied into a clone of their table so the chooser gets a table
                // holding just these candidates with the same columns.
                DataTable dtbl = drw[0].Table.Clone();
                foreach (DataRow r in drw)
                {
                    dtbl.ImportRow(r);
                }
                DataRow drSelect = null;
                FrmWMS_SelectMaterial f = new FrmWMS_SelectMaterial(dtbl, type);
                // The user's choice is returned; closing the chooser any other way than OK gives
                // null, so callers must treat null as cancel as well as no match.
                if (f.ShowDialog() == DialogResult.OK)
                {
                    drSelect = f.drResult;
                }
                else
                {
                    return null;
                }
                return drSelect;
            }
        }

        /// <summary>
        /// 检查是否存在相同的一物一码条码的物料尺寸
        /// <param name="dt">一物一码条码物料尺寸</param>
        /// <param name="type">0为入库，1为出库</param>
        /// </summary>
        public static DataRow GetRepeateBarCodeMaterialSize(DataTable dt, int type)
        {
            if (dt == null)
            {
                return null;
            }
            else if (dt.Rows.Count == 0)
            {
                return null;
            }
            else if (dt.Rows.Count == 1)
            {
                return dt.Rows[0];
            }
            else
            {
                DataRow drSelect = null;
                // Same rules as the row-array overload, but the table is passed to the chooser as
                // it is.
                FrmWMS_SelectMaterial f = new FrmWMS_SelectMaterial(dt, type);
                if (f.ShowDialog() == DialogResult.OK)
                {
                    drSelect = f.drResult;
                }
                else
                {
                    return null;
                }
                return drSelect;
            }
        }

        /// <summary>
        /// 检查是否存在相同的一物一码条码的物料尺寸
        /// <param name="_BarCode">条码</param>
        /// <param name="type">0为入库，1为出库</param>
        /// </summary>
        public static DataRow GetRepeateBarCodeMaterialSize(string _BarCode, int type)
        {
            // Uses only the standard barcode lookup: with an empty bill number and type 0 the
            // wave-specific table is never consulted.
            DataTable dt = GetMaterialData("", 0, _BarCode);
            if (dt == null)
            {
                return null;
            }
            else if (dt.Rows.Count == 0)
            {
                return null;
            }
            else if (dt.Rows.Count == 1)
            {
                return dt.Rows[0];
            }
            else
            {
                DataRow drSelect = null;
                FrmWMS_SelectMaterial f = new FrmWMS_SelectMaterial(dt, type);
                if (f.ShowDialog() == DialogResult.OK)
                {
                    drSelect = f.drResult;
                }
                else
                {
                    return null;
                }
                return drSelect;
            }
        }
        #endregion

        #region 不要了

        /// <summary>
        /// 检查当前MV超市绑定的箱条码是否属于多个来源单
        /// <param name="_BoxCode">箱条码</param>
        /// </summary>
        public static bool CheckMvCNBoxCodeIsMoreSourceBillNo(string _BoxCode)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append(" Select Distinct b.SourceBillNo,b.SourceBillTypeID ");
            sbSql.Append(" From Wms_MaterialBoxMaster a ");
            sbSql.Append(" Inner Join Wms_MaterialBoxDetail b On a.CompanyID = b.CompanyID and a.BoxID = b.BoxID ");
            sbSql.Append(" Where a.CompanyID = '" + SysParam.Company + "' and a.BoxCode = '" + SF(_BoxCode) + "' ");
            DataTable dt = Wordbook.ExecutQuery(sbSql.ToString());
            // True when the box's lines come from more than one distinct source bill and type
            // pair.
            if (dt.Rows.Count > 1)
            {
                return true;
            }
            return false;
        }

        #endregion

        #region 储位上架

        /// <summary>
        /// 获取储位物料
        /// <param name="_PersonnelID">仓管Id</param>
        /// <param name="_StockID">仓库Id</param>
        /// </summary>
        public static DataTable GetStoreMoveUpData(string _PersonnelID, string _StockID)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            sbSql.Append(" Select * from ( ");
            // Open put-away quantity per item is moved minus put: 10 moved and 6 put leave 4. Rows
            // carry operation type '1', empty storer fields and a DwUpQty of 0.
            sbSql.Append(" Select a.CompanyID,'1' OperType, '' StorerID,'' NewStorerID,a.StockID,'" + _PersonnelID + "' PersonnelID,'" + SysParam.UserID + "' Operator,b.BarCode,a.MaterialID,c.MaterialCode,c.MaterialShortName,a.SizeID,d.SizeName,IsNull(Sum(IsNull(a.Qty,0)) - Sum(IsNull(a.PutQty,0)),0) Qty, Cast(0 as numeric(24,6)) DwUpQty ");
            sbSql.Append(" From Wms_MaterialStoreMoveLog a ");
            sbSql.Append(" Left Join SD_Mat_MaterialSize b On a.MaterialID = b.MaterialID and a.SizeID = b.SizeID ");
            sbSql.Append(" Left Join SD_Mat_Material c On a.MaterialID = c.MaterialID ");
            sbSql.Append(" Left Join SD_Mat_Size d On a.SizeID = d.SizeID ");
            sbSql.Append(" Where a.CompanyID = '" + SysParam.Company + "' and a.PersonnelID = '" + _PersonnelID + "' and a.StockID = '" + _StockID + "' and MoveType = '0' ");
            sbSql.Append(" Group by a.CompanyID,a.StockID,b.BarCode,a.MaterialID,c.MaterialCode,c.MaterialShortName,a.SizeID,d.SizeName ");
            // The outer filter keeps only items with something left to put up.
            sbSql.Append(" ) a Where Qty > 0  ");
            DataTable dt = Wordbook.ExecutQuery(sbSql.ToString());
            return dt;
        }

        /// <summary>
        /// 获取物料上架移动数量
        /// <param name="_PersonnelID">仓管ID</param>
        /// <param name="_StockID">仓库ID</param>
        /// <param name="_MaterialID">物料ID</param>
        /// <param name="_SizeID">尺码</param>
        /// </summary>
        public static decimal GetStoreMoveUpQty(string _PersonnelID, string _StockID, string _MaterialID, string _SizeID)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            // Same moved-minus-put figure for one item; the outer IsNull gives 0 when the person
            // has no moves of it.
            sbSql.Append(" Select IsNull(SUM(IsNull(Qty,0)) - SUM(IsNull(PutQty,0)),0) Qty ");
            sbSql.Append(" From Wms_MaterialStoreMoveLog ");
            sbSql.Append(" Where CompanyID = '" + SysParam.Company + "' and PersonnelID = '" + _PersonnelID + "' and StockID = '" + _StockID + "' and MaterialID = '" + _MaterialID + "' and SizeID = '" + _SizeID + "' and MoveType = '0' ");
            DataTable dt = Wordbook.ExecutQuery(sbSql.ToString());
            if (dt.Rows.Count > 0)
            {
                return Common.ToDecimal(dt.Rows[0][0]);
            }
            return 0;
        }

        #endregion

        #region 待检物料扫描
        /// <summary>
        ///  检查is否存在盘点单据在待检区
        /// </summary>
        /// <param name="_BillNo">工作任务单号</param>
        /// <param name="_SourceBillNo">来源单号</param>
        /// <param name="_SourceBillTypeID">来源类型</param>
        public static bool ChecktPickTaskCheckState(string _BillNo, string _SourceBillNo, string _SourceBillTypeID)
        {
            DataTable dt = new DataTable();
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            sbSql.Append(" Select Top 1 1  ");
            sbSql.Append(" From Wms_PickTaskCheckDetail ");
            // Any check line of this source bill with ConfirmStatus other than '0' (null counts as
            // '0') gives false.
            sbSql.Append(" Where CompanyID = '" + SysParam.Company + "' and BillNo = '" + _BillNo + "'  and SourceBillNo = '" + _SourceBillNo + "' and SourceBillTypeID = '" + _SourceBillTypeID + "' and IsNull(ConfirmStatus,'0') <> '0' ");
            dt = Wordbook.ExecutQuery(sbSql.ToString());
            if (dt.Rows.Count > 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        ///  检查是否存在未完成的物料抽检任务
        /// </summary>
        /// <param name="_BillNo">工作任务单号</param>
        public static bool ChecktPickTaskCheckState2(string _BillNo)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            sbSql.Append(" Select Top 1 1  ");
            sbSql.Append(" From Wms_PickTaskMaster ");
            // False when the task's ProjectStatus is anything but 0, with null counted as 0.
            sbSql.Append(" Where CompanyID = '" + SysParam.Company + "' and BillNo = '" + _BillNo + "' and IsNull(ProjectStatus,0) <> 0 ");
            DataTable dt = Wordbook.ExecutQuery(sbSql.ToString());
            if (dt.Rows.Count > 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        ///  检查盘点单物料抽检是否完成
        /// </summary>
        /// <param name="_BillNo">工作任务单号</param>
        /// <param name="_SourceBillNo">来源单号</param>
        /// <param name="_SourceBillTypeID">来源类型</param>
        public static bool ChecktPickTaskCheckBillState(string _BillNo, string _SourceBillNo, string _SourceBillTypeID)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            // The bill number is looked up as a check bill. For Inv_Check, BillStatus 4 with a
            // first audit status of 0 or 3 gives false.
            if (_SourceBillTypeID == "Inv_Check")
            {
                sbSql.Append(" Select Top 1 1  ");
                sbSql.Append(" From SD_Inv_CheckMaster ");
                sbSql.Append(" Where CompanyID = '" + SysParam.Company + "' and BillNo = '" + _BillNo + "'  and BillStatus = 4 And FirstAuditBillStatus In (0,3)");
            }
            else
            {
                sbSql.Append(" Select Top 1 1  ");
                sbSql.Append(" From SD_Inv_CheckMaster ");
                // For other types, BillStatus 4 with first audit 4 and a callback audit status of
                // 0 or 3 gives false.
                sbSql.Append(" Where CompanyID = '" + SysParam.Company + "' and BillNo = '" + _BillNo + "'  and BillStatus = 4 And FirstAuditBillStatus = 4 And CallbackAuditBillStatus In (0,3)");
            }
            DataTable dt = Wordbook.ExecutQuery(sbSql.ToString());
            if (dt.Rows.Count > 0)
            {
                return false;
            }
            return true;
        }

        #endregion

        #region 物料抽检确认
        /// <summary>
        ///  检查is否存在物料抽检未确认
        /// </summary>
        /// <param name="_BillNo">工作任务单号</param>
        /// <param name="_SourceBillNo">来源单号</param>
        /// <param name="_SourceBillTypeID">来源类型</param>
        public static bool ChecktPickTaskCheckStockState(string _BillNo, string _SourceBillNo, string _SourceBillTypeID)
        {
            DataTable dt = new DataTable();
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            sbSql.Append(" Select Top 1 1  ");
            sbSql.Append(" From Wms_PickTaskCheckDetail ");
            // Any check line of this source bill not at ConfirmStatus '1' gives false.
            sbSql.Append(" Where CompanyID = '" + SysParam.Company + "' and BillNo = '" + _BillNo + "'  and SourceBillNo = '" + _SourceBillNo + "' and SourceBillTypeID = '" + _SourceBillTypeID + "' and IsNull(ConfirmStatus,'0') <> '1' ");
            dt = Wordbook.ExecutQuery(sbSql.ToString());
            if (dt.Rows.Count > 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        ///  检查是否存在未完成的物料抽检任务
        /// </summary>
        /// <param name="_BillNo">工作任务单号</param>
        public static bool ChecktPickTaskCheckStockState2(string _BillNo)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            sbSql.Append(" Select Top 1 1  ");
            sbSql.Append(" From Wms_PickTaskMaster ");
            // False when the task's ProjectStatus is anything but 1, with null counted as 0, which
            // also fails.
            sbSql.Append(" Where CompanyID = '" + SysParam.Company + "' and BillNo = '" + _BillNo + "' and IsNull(ProjectStatus,0) <> 1 ");
            DataTable dt = Wordbook.ExecutQuery(sbSql.ToString());
            if (dt.Rows.Count > 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 检查盘点单是否可更新库存
        /// <param name="_BillNo">工作任务单号</param>
        /// <param name="_SourceBillNo">来源单</param>
        /// <param name="_SourceBillTypeID">来源单类型</param>
        /// </summary>
        public static string ChecktPickTaskCheckStockUpdate(string _BillNo, string _SourceBillNo, string _SourceBillTypeID)
        {
            StringBuilder sbSql = new StringBuilder();
            // The result codes are tested in order: "1" when an Inv_Check bill needs a second
            // check, "2" when the bill is not set to update stock, "3" when a Pyrk or Pkck
            // transaction from it is still below BillStatus 4, and "0" when none applies.
            string retzfx = "0";
            DataTable dt = null;
            try
            {
                sbSql.Clear();
                sbSql.Append(" Select IsNeedSecendCheck  ");
                sbSql.Append(" From SD_Inv_CheckMaster ");
                sbSql.Append(" Where CompanyID = '" + SysParam.Company + "' and BillNo = '" + _SourceBillNo + "'");
                dt = Wordbook.ExecutQuery(sbSql.ToString());
                // && stops before reading Rows[0] when the type is not Inv_Check. For Inv_Check, a
                // missing bill or a null flag throws, and the exception text becomes the return
                // value.
                if (_SourceBillTypeID == "Inv_Check" && Convert.ToBoolean(dt.Rows[0][0]))
                {
                    retzfx = "1";
                    return retzfx;
                }

                sbSql.Clear();
                sbSql.Append(" Select 1  ");
                sbSql.Append(" From SD_Inv_CheckMaster ");
                // A bill that is missing or has IsUpdateStock other than 1 gives "2".
                sbSql.Append(" Where CompanyID = '" + SysParam.Company + "' and BillNo = '" + _SourceBillNo + "' And IsUpdateStock=1");
                dt = Wordbook.ExecutQuery(sbSql.ToString());
                if (dt.Rows.Count == 0)
                {
                    retzfx = "2";
                    return retzfx;
                }

                sbSql.Clear();
                sbSql.Append(" Select Top 1 1  ");
                sbSql.Append(" From SD_Inv_TransMaster ");
                sbSql.Append(" Where CompanyID = '" + SysParam.Company + "' And BillTypeID In ('Inv_Pyrk','Inv_Pkck') and SourceBillNo = '" + _SourceBillNo + "' And SourcebtID = 'Inv_Check' And BillStatus<4");
                dt = Wordbook.ExecutQuery(sbSql.ToString());
                if (dt.Rows.Count > 0)
                {
                    retzfx = "3";
                    return retzfx;
                }
            }
            catch (Exception ex)
            {
                // Any exception returns its message in place of a code, so callers must treat
                // values other than "0" to "3" as errors.
                retzfx = ex.Message;
            }
            return retzfx;
        }
        #endregion


        #region 仓库初始化储位
        /// <summary>
        ///  检查仓库初始化储位标识
        /// </summary>
        /// <param name="stockID">仓库ID</param>
        public static bool ChecktStockInitStorerFlag(string stockID)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            sbSql.Append(" Select 1 ");
            sbSql.Append(" From vwWMS_Stock ");
            // True when the stock view marks the warehouse with InitStorerFlag = 1.
            sbSql.Append(" Where CompanyID = '" + SysParam.Company + "' and StockID = '" + stockID + "' And InitStorerFlag=1");
            DataTable dt = Wordbook.ExecutQuery(sbSql.ToString());
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        ///  检查仓库初始化储位标识
        /// </summary>
        /// <param name="stockID">仓库ID</param>
        public static bool ChecktStockInitStorerFlag2(string stockID)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            sbSql.Append(" Select 1 ");
            sbSql.Append(" From vwWMS_Stock ");
            // Runs the same query as ChecktStockInitStorerFlag.
            sbSql.Append(" Where CompanyID = '" + SysParam.Company + "' and StockID = '" + stockID + "' And InitStorerFlag=1");
            DataTable dt = Wordbook.ExecutQuery(sbSql.ToString());
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        ///  检查仓库的储位初始化中是否有未审核单
        /// </summary>
        /// <param name="stockID">仓库ID</param>
        public static bool ChecktStockHaveInitStorerBill(string stockID)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            sbSql.Append(" Select 1 ");
            sbSql.Append(" From SD_Init_StorerInitMaster ");
            // True when the warehouse has a storer-initialisation bill below BillStatus 4.
            sbSql.Append(" Where CompanyID = '" + SysParam.Company + "' and StockID = '" + stockID + "' And BillStatus<4");
            DataTable dt = Wordbook.ExecutQuery(sbSql.ToString());
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
        #endregion

        #region 物料箱纯删除扫描
        /// <summary>
        /// 检查当前箱条码是否属于当前波次或当前仓管
        /// <param name="_BoxCode">箱条码</param>
        /// <param name="_StockID">仓库ID</param>
        /// <param name="_BillNo">工作任务单</param>
        /// </summary>
        public static bool CheckExistsStylDelBoxCode(string _BoxCode, string _StockID, string _BillNo)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            sbSql.Append(" Select Top 1 1 ");
            sbSql.Append(" From Wms_MaterialBoxDetail a ");
            sbSql.Append(" Inner Join Wms_MaterialBoxMaster f On a.CompanyID = f.CompanyID and a.BoxID = f.BoxID ");
            sbSql.Append(" Where f.CompanyID = '" + SysParam.Company + "' and f.BoxCode = '" + SF(_BoxCode) + "' ");
            sbSql.Append(" and  f.StockID = '" + _StockID + "' and a.WaveBillNo = '" + _BillNo + "' ");
            // True when the box has a BoxType 0, 1, 6 or 7 line on this wave and stock.
            sbSql.Append(" and a.BoxType in ('0','1','6','7') ");
            DataTable dt = Wordbook.ExecutQuery(sbSql.ToString());
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 检查纯箱化转换单是否可以删除
        /// <param name="_BoxCode">箱条码</param>
        /// <param name="_StockID">仓库ID</param>
        /// <param name="_BillNo">工作任务单</param>
        /// </summary>
        public static int CheckStylDelBoxCodeIsUsed(string _BoxCode, string _StockID, string _BillNo)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            sbSql.Append(" Select Top 1 BoxType ");
            sbSql.Append(" From Wms_MaterialBoxDetail a ");
            sbSql.Append(" Inner Join Wms_MaterialBoxMaster f On a.CompanyID = f.CompanyID and a.BoxID = f.BoxID ");
            sbSql.Append(" Where f.CompanyID = '" + SysParam.Company + "' and f.BoxCode = '" + SF(_BoxCode) + "' ");
            sbSql.Append(" and  f.StockID = '" + _StockID + "' and a.WaveBillNo = '" + _BillNo + "' ");
            // Only lines with a positive SowingQty count. TOP 1 has no ORDER BY, so when a box
            // holds lines of several types, which type decides the result is not fixed.
            sbSql.Append(" and a.BoxType in ('0','1','6','7') and IsNull(SowingQty,0) > 0 ");
            DataTable dt = Wordbook.ExecutQuery(sbSql.ToString());
            if (dt.Rows.Count > 0)
            {
                // Result 0 means no line of the box has been sown.
                if (dt.Rows[0]["BoxType"].ToString() == "0")
                {
                    //物料一物一码转换单
                    return 3;
                }
                else if (dt.Rows[0]["BoxType"].ToString() == "1")
                {
                    //物料分拨转换单
                    return 1;
                }
                else if (dt.Rows[0]["BoxType"].ToString() == "6" || dt.Rows[0]["BoxType"].ToString() == "7")
                {
                    //物料包材转换单
                    return 2;
                }
                else
                {
                    return 4;
                }
            }
            return 0;
        }

        /// <summary>
        /// 检查当前箱是否属于个人操作
        /// <param name="_BoxCode">箱条码</param>
        /// <param name="_StockID">仓库ID</param>
        /// <param name="_BillNo">工作任务单</param>
        /// <param name="_personnelID">人员ID</param>
        /// </summary>
        public static bool CheckStylDelBoxCodeIsPers(string _BoxCode, string _StockID, string _BillNo, string _personnelID)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            sbSql.Append(" Select Top 1 1 ");
            sbSql.Append(" From Wms_MaterialBoxMaster  ");
            sbSql.Append(" Where CompanyID = '" + SysParam.Company + "' and BoxCode = '" + SF(_BoxCode) + "' ");
            sbSql.Append(" and  StockID = '" + _StockID + "' ");
            // True when the box master in this stock was created under the given person.
            sbSql.Append(" and PersonnelID = '" + _personnelID + "' ");
            DataTable dt = Wordbook.ExecutQuery(sbSql.ToString());
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
        #endregion

        #region 库存调整

        /// <summary>
        ///  检查工作任务单的来源单是否已经审核
        /// </summary>
        /// <param name="_BillNo">工作任务单号</param>
        /// <param name="_SoueceBillNo">来源单号</param>
        /// <param name="_SourceBillTypeID">来源类型</param>
        /// <param name="isshow">是否显示提示信息</param>
        public static bool CheckProjectCrStockSourceBillIsFinished(string _BillNo, string _SoueceBillNo, string _SourceBillTypeID, bool isshow)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            sbSql.Append(" Select Top 1 1 ");
            sbSql.Append(" From Wms_PickTaskMaster a ");
            sbSql.Append(" Inner Join Wms_PickTaskCrStockDetail b ON a.CompanyID = b.CompanyID and a.BillNo = b.BillNo ");
            // Any crstock line of this source bill past OutStatus '0' means the adjustment was
            // already confirmed, and the result is false.
            sbSql.Append(" Where a.CompanyID = '" + SysParam.Company + "' and a.BillNo = '" + _BillNo + "' and IsNull(b.OutStatus,'0') <> '0' and  b.SourceBillNo = '" + _SoueceBillNo + "' and b.SourceBillTypeID = '" + _SourceBillTypeID + "' ");
            DataTable dt = Wordbook.ExecutQuery(sbSql.ToString());
            if (dt.Rows.Count > 0)
            {
                if (isshow)
                {
                    ShowAndPlayAsterisk("", string.Format("当前波次[{0}]来源单号[{1}]已经调整确认!", _BillNo, _SoueceBillNo));
                }
                return false;
            }
            return true;
        }

        /// <summary>
        ///  检查直通来源单库存没有差异
        /// </summary>
        /// <param name="_BillNo">工作任务单号</param>
        /// <param name="_SourceBillNo">来源单号</param>
        /// <param name="_SourceBillTypeID">来源类型</param>
        /// <param name="type">0 等于0 1 不等于0</param>
        public static bool CheckCrStockMoveInvDif(string _BillNo, string _SourceBillNo, string _SourceBillTypeID, int type)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Clear();
            sbSql.Append(" Select Top 1 1 ");
            sbSql.Append(" From Wms_PickTaskCrStockDetail   ");
            sbSql.Append(" Where CompanyID = '" + SysParam.Company + "' and BillNo = '" + _BillNo + "' ");
            sbSql.Append(" and SourceBillNo = '" + _SourceBillNo + "' and SourceBillTypeID = '" + _SourceBillTypeID + "' ");
            // Type 0 looks for a line with a confirmed quantity above 0, type 1 for a line
            // confirmed short of its plan, and any other type for any line at all.
            if (type == 0)
            {
                sbSql.Append(" and  IsNull(ConfirmQty,0) > 0 ");
            }
            else if (type == 1)
            {
                sbSql.Append(" and  IsNull(Qty,0) > IsNull(ConfirmQty,0) ");
            }
            DataTable dt = Wordbook.ExecutQuery(sbSql.ToString());
            if (dt != null && dt.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        #endregion

        #region 检查移动端作业是否可作业

        /// <summary>
        /// 获取作业池数据
        /// <param name="_moduleCode">作业类型</param>
        /// <param name="_BillNo">工作任务单号</param>
        /// <param name="_VendCustID">明确单位</param>
        /// <param name="_SowingStorerID">储位</param>
        /// <param name="_OperType">操作类型</param>
        /// <param name="_TaskType">任务类型</param>
        /// <param name="isshow">是否显示提示信息</param>
        /// </summary>
        public static bool CheckProjectVendCustPick(string _moduleCode, string _BillNo, string _VendCustID, string _SowingStorerID, string _OperType, string _TaskType, bool isshow)
        {
            FacExpandBase lgcWMS = new FacExpandBase("Wms_ScanPublic", "Wms_ScanPublic", "LgcWMS");
            // Login stock, person and user are added after the caller's arguments; the server
            // operation decides whether the task may be worked.
            DataSet ds = lgcWMS.ExecEspecialOperate2("WMS_CheckPickTask", new string[] { SysParam.Company, _BillNo, _moduleCode, _VendCustID, _SowingStorerID, _OperType, _TaskType, WMS_ScanParam.StockID, WMS_ScanParam.PersonnelID, SysParam.UserID });
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                // A refusal is recognised by a first table with rows and both DataType and
                // ErrorMsg columns. Even with an empty ErrorMsg the result is false; the message
                // is only shown when isshow is true and the text is not empty.
                if (ds.Tables[0].Columns.Contains("DataType") && ds.Tables[0].Columns.Contains("ErrorMsg"))
                {
                    if (!string.IsNullOrEmpty(ds.Tables[0].Rows[0]["ErrorMsg"].ToString()))
                    {
                        if (isshow)
                        {
                            ShowAndPlayAsterisk("", ds.Tables[0].Rows[0]["ErrorMsg"].ToString());
                            return false;
                        }
                    }
                    return false;
                }
            }
            // No rows, no tables, or a table without those columns means the task may be worked.
            return true;
        }

        /// <summary>
        /// 检查工作任务单的来源单获取明确单位及储位
        /// <param name="_BillNo">工作任务单</param>
        /// <param name="_SourceBillNo">来源单</param>
        /// <param name="_SourceBillTypeID">来源类型</param>
        /// <param name="_VendCustID">返回明确单位</param>
        /// <param name="_SowingStorerID">返回储位</param>
        /// </summary>
        public static void GetSourceBillToVendCustID(string _BillNo, string _SourceBillNo, string _SourceBillTypeID, out string _VendCustID, out string _SowingStorerID)
        {
            _VendCustID = string.Empty;
            _SowingStorerID = string.Empty;
            FacExpandBase lgcWMS = new FacExpandBase("Wms_ScanPublic", "Wms_ScanPublic", "LgcWMS");
            // The search operation is asked in WMS_SourceBillToVendCustID mode for this source
            // bill and the login person and stock.
            DataSet ds = lgcWMS.ExecEspecialOperate2("WMS_GetScanTaskSearchData", new string[] { SysParam.Company, _BillNo, "WMS_SourceBillToVendCustID", _SourceBillNo, _SourceBillTypeID, WMS_ScanParam.PersonnelID, "", WMS_ScanParam.StockID });
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                // The outputs are set only when both columns exist and the values are not empty;
                // otherwise they stay empty strings.
                if (ds.Tables[0].Columns.Contains("VendCustID") && ds.Tables[0].Columns.Contains("SowingStorerID"))
                {
                    if (!string.IsNullOrEmpty(ds.Tables[0].Rows[0]["VendCustID"].ToString()))
                    {
                        _VendCustID = ds.Tables[0].Rows[0]["VendCustID"].ToString();
                    }
                    if (!string.IsNullOrEmpty(ds.Tables[0].Rows[0]["SowingStorerID"].ToString()))
                    {
                        _SowingStorerID = ds.Tables[0].Rows[0]["SowingStorerID"].ToString();
                    }
                }
            }
        }

        /// <summary>
        /// 检查工作任务单的明确单位获取第一单来源单
        /// <param name="_BillNo">工作任务单</param>
        /// <param name="_VendCustID">明确单位</param>
        /// <param name="_SourceBillNo">返回来源单</param>
        /// <param name="_SourceBillTypeID">返回来源类型</param>
        /// </summary>
        public static void GetFirstSourceBillFromVendCustID(string _BillNo, string _VendCustID, out string _SourceBillNo, out string _SourceBillTypeID)
        {
            _SourceBillNo = string.Empty;
            _SourceBillTypeID = string.Empty;
            // Takes the first pick line of the task for this customer. There is no ORDER BY, so
            // when the customer has several source bills, which one is returned is not fixed.
            string sql = @"SELECT * FROM   Wms_PickTaskPickDetail WHERE  CompanyID = '{0}' AND    BillNo = '{1}' AND    VendCustID = '{2}'";
            DataTable dt = Wordbook.ExecutQuery(string.Format(sql, SysParam.Company, _BillNo, _VendCustID));
            if (dt != null && dt.Rows.Count > 0)
            {
                DataRow dr = dt.Rows[0];
                _SourceBillNo = dr["SourceBillNo"].ToString();
                _SourceBillTypeID = dr["SourceBillTypeID"].ToString();
            }
        }

        /// <summary>
        /// 检查箱条码前两位是否属于分拨箱
        /// <param name="_stockid">仓库id</param>
        /// <param name="boxcode">箱条码</param>
        /// </summary>
        public static bool CheckBoxIsTransfer(string _stockid, string boxcode)
        {
            // The first two characters of the stored box code are matched against a prefix of the
            // same stock; the box passes when that prefix has IsTransfer = 1.
            string sql = @"
SELECT TOP 1 1 FROM dbo.Wms_MaterialBoxMaster A
INNER JOIN dbo.Wms_Bas_BoxPrefix C ON C.CompanyID = A.CompanyID AND C.StockID = A.StockID AND C.BoxPrefixCode = SUBSTRING(A.BoxCode,1,2)
WHERE A.CompanyID = '{0}' AND A.BoxCode = '{1}' AND A.StockID = '{2}' AND C.IsTransfer = 1
";
            // The scalar is 1 only when such a box and prefix exist; anything else gives false.
            if (FacPUB.Wordbook.ExecuteScalar<int>(string.Format(sql, FacPUB.SysParam.Company, boxcode, _stockid)) == 1)
            {
                return true;
            }
            return false;
        }
        #endregion

    }
}
