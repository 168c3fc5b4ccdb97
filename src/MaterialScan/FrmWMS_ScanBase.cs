/*
 * Base form for the scan pages. It wires the Esc and Alt + C keys and the OK, exit and
 * personnel-group buttons to virtual handlers that each page overrides. On load it completes
 * button captions and fills the status line. It also offers static helpers for sounds and number
 * conversion. Arrow keys act as Tab by default; grdDetail_Enter and grdDetail_Leave, once attached
 * to a page's grid, switch that off while the grid has focus and back on when it loses it.
 */
using System;
using System.Windows.Forms;

namespace FrmWMS.MaterialScan
{
    /// <summary>
    /// 扫描端页面基类：标题栏、内容区、按钮栏（确定、退出）、状态栏，以及扫描页面共用的按键和方法
    /// </summary>
    public partial class FrmWMS_ScanBase : FrmWMS_Base
    {
        #region 参数

        /// <summary>
        /// 作为任务窗口打开时的状态：构造中为"0"，"1"表示可以显示，"2"表示所选单据检查不通过，"9"表示直接打开
        /// </summary>
        public string IsShowWmsDialog = "0";

        /// <summary>
        /// 打开方式：0 直接打开，其他为从任务打开
        /// </summary>
        protected string InitFormType = "0";

        /// <summary>
        /// 是否允许手工录入数量
        /// </summary>
        protected bool IsInputQty = true;

        #endregion

        #region 构造函数

        public FrmWMS_ScanBase()
        {
            InitializeComponent();
            // 上下键在输入框之间移动，表格获得焦点时除外（见 grdDetail_Enter/grdDetail_Leave）
            this.IsSendWmsTabKey = true;

            // Every handler subscribed here is virtual, so a page changes behaviour by overriding
            // the method rather than subscribing again, which would run the code twice.
            this.KeyDown += new KeyEventHandler(this.Form_KeyDown);
            this.FormClosing += new FormClosingEventHandler(this.From_FormClosing);
            this.BtnOK.Click += new EventHandler(this.BtnOK_Click);
            this.BtnExit.Click += new EventHandler(this.BtnExit_Click);
            this.BtnSelPersGroup.Click += new EventHandler(this.BtnSelPersGroup_Click);
        }

        #endregion

        #region 初始化

        /// <summary>
        /// 初始化控件
        /// </summary>
        protected virtual void InitControl()
        {
            this.lblMessageBox.Text = "";
        }

        /// <summary>
        /// 多语言处理，由页面重写
        /// </summary>
        protected virtual void InitLanguage()
        {
        }

        /// <summary>
        /// 设置状态文本信息：仓库、职员和清除数据的快捷键
        /// </summary>
        protected virtual void SetStatusText()
        {
            // The resource string is used as a format whose first two placeholders receive the
            // stock name and the personnel name; the Alt + C hint for clearing data is appended
            // after a separator.
            this.lblStatus.Text = string.Format(FrmWMS_GetRes.GetInfo("StatusListCaption"), WMS_ScanParam.StockName, WMS_ScanParam.PersonnelName)
                + " | Alt + C :" + FrmWMS_GetRes.GetInfo("WMS_MaterialRec17");
        }

        /// <summary>
        /// 手动清除所有数据
        /// </summary>
        protected virtual void ClearAllData()
        {
        }

        #endregion

        #region 窗体事件

        /// <summary>
        /// 设计器中只写了快捷键（如"(Esc)"）的按钮补上按钮文字，并设置状态栏
        /// </summary>
        protected override void Form_Load(object sender, EventArgs e)
        {
            base.Form_Load(sender, e);
            // A caption that starts with "(" holds only the shortcut, so "(F12)" becomes the
            // localized OK word followed by "(F12)"; any other caption is kept as designed, so a
            // page that sets full text is not changed.
            if (this.BtnOK.Text.StartsWith("("))
            {
                this.BtnOK.Text = FrmWMS_GetRes.GetInfo("btnOK") + this.BtnOK.Text;
            }
            if (this.BtnExit.Text.StartsWith("("))
            {
                this.BtnExit.Text = FrmWMS_GetRes.GetInfo("btnExit") + this.BtnExit.Text;
            }
            // Only an empty caption is filled; a page that named this button in the designer keeps
            // its own text.
            if (this.BtnSelPersGroup.Text == string.Empty)
            {
                this.BtnSelPersGroup.Text = FrmWMS_GetRes.GetInfo("WMS_SelPersGroup1");
            }
            // Runs last, so the status line is rebuilt on every load and an overriding page gets
            // the same call.
            this.SetStatusText();
        }

        /// <summary>
        /// 关闭前检查，子类取消关闭时设置 e.Cancel
        /// </summary>
        protected virtual void From_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// 按键处理：Esc 退出，Alt + C 清除数据；功能键由各页面处理。
        /// 已处理的按键（e.Handled）不再处理，页面自己再调用本方法时不会重复退出或清除
        /// </summary>
        protected virtual void Form_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Handled)
            {
                return;
            }
            // Esc goes through BtnExit_Click rather than Close, so a page that overrides exit (to
            // confirm or save first) gets the same behaviour from the key as from the button.
            if (e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                this.BtnExit_Click(this.BtnExit, e);
            }
            else if (e.Alt && e.KeyCode == Keys.C)
            {
                e.Handled = true;
                // The message is cleared before ClearAllData, so an override can write a new
                // message that stays visible.
                this.lblMessageBox.Text = "";
                this.ClearAllData();
            }
        }

        protected virtual void BtnOK_Click(object sender, EventArgs e)
        {
        }

        protected virtual void BtnExit_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, so a page can still stop the exit by setting e.Cancel in
            // its From_FormClosing override.
            this.Close();
        }

        /// <summary>
        /// 选择人员组
        /// </summary>
        protected virtual void BtnSelPersGroup_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 表格获得焦点时上下键用于移动行
        /// </summary>
        protected void grdDetail_Enter(object sender, EventArgs e)
        {
            // While the grid has focus, up and down keys must reach it to move between rows
            // instead of jumping to another input box.
            this.IsSendWmsTabKey = false;
        }

        protected void grdDetail_Leave(object sender, EventArgs e)
        {
            // Restores the default as soon as the grid loses focus, so the input boxes get
            // arrow-key navigation back.
            this.IsSendWmsTabKey = true;
        }

        #endregion

        #region 公共方法

        /// <summary>
        /// 播放扫描成功提示音
        /// </summary>
        public static void PlayBeep()
        {
            WMS_ScanParam.PlayAsteriskSound("9");
        }

        /// <summary>
        /// 显示错误提示并播放警告音
        /// </summary>
        public static void ShowError(string message)
        {
            WMS_ScanParam.ShowAndPlayAsterisk("0", message);
        }

        /// <summary>
        /// 转为整数（小数部分舍去，不能转换时为0）
        /// </summary>
        public static int ToInt(string value)
        {
            return WMS_ScanParam.ToInt(value);
        }

        /// <summary>
        /// 转成整数型字符串
        /// </summary>
        public static string ToIntStr(string value)
        {
            return WMS_ScanParam.ToIntStr(value);
        }

        /// <summary>
        /// 转为浮点数，不能转换时为0
        /// </summary>
        public static double ToDouble(string value)
        {
            double result;
            // Parsing uses the current culture; "12.5" gives 12.5, while null, "" or "abc" all
            // give 0, so a caller cannot tell a bad input from a real zero.
            return double.TryParse(value, out result) ? result : 0;
        }

        /// <summary>
        /// Sql参数格式化（单引号加倍）
        /// </summary>
        protected string SF(string value)
        {
            return WMS_ScanParam.SF(value);
        }

        #endregion
    }
}
