/*
 * Runs a two-page wizard host: the first tab page lets the user pick one of six job types, and the
 * second page hosts the guide control built for that choice. Starting the guide switches to the
 * second page and docks a new control there. That control receives this form and ReturnWelcomePage
 * as a callback, which switches back, removes the control and disposes it. ucObj holds the one
 * active guide between those two calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using FrmPUB;

namespace FrmWMS.WMSProject
{
    public partial class FrmWMS_ProjectGuide : FrmBase
    {
        /// <summary>
        /// Given to every guide control as its ModuleCode before the control is added to the page.
        /// </summary>
        string ModuleCode = "WMS_ProjectGuide";
        /// <summary>
        /// The guide control currently hosted on the second page; BtnStartGuide_Click sets it and
        /// ReturnWelcomePage releases it.
        /// </summary>
        ucGuideBase ucObj = null;

        public FrmWMS_ProjectGuide()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 窗体加载事件
        /// </summary>
        protected override void Form_Load(object sender, EventArgs e)
        {            
            //默认选第一个
            rdgJobType.SelectedIndex = 0;

            #region 设置语言
            // Captions come from the resource lookup and replace the designer texts; items 0 to 4
            // are localized, while item 5 keeps a fixed caption.
            this.Text = FrmWMS_GetRes.GetInfo("TitleWmsProjectGuide");
            BtnStartGuide.Text = FrmWMS_GetRes.GetInfo("TitleStartGuide");
            BtnClose.Text = FrmWMS_GetRes.GetInfo("TitleCloseGuide");
            rdgJobType.Properties.Items[0].Description = FrmWMS_GetRes.GetInfo("TitleProjectFirst");
            rdgJobType.Properties.Items[1].Description = FrmWMS_GetRes.GetInfo("TitleProjectSecond");
            rdgJobType.Properties.Items[2].Description = FrmWMS_GetRes.GetInfo("TitleProjectThird");
            rdgJobType.Properties.Items[3].Description = FrmWMS_GetRes.GetInfo("TitleProjectCheck");
            rdgJobType.Properties.Items[4].Description = FrmWMS_GetRes.GetInfo("TitleProjectAdjust");
            rdgJobType.Properties.Items[5].Description = "循环盘点";

            // The welcome line is formatted from the window title, so it must follow the title
            // assignment above to show the localized title.
            lbl_Welcome.Text= string.Format(FrmGetRes.GetInfo("TitelWelcomeTitle"),this.Text);

            // Joins the six job captions with the Chinese enumeration comma so the subtitle names
            // every option; it reads the Descriptions assigned just above.
            string AllJobType = rdgJobType.Properties.Items[0].Description + "、" + rdgJobType.Properties.Items[1].Description + "、" + rdgJobType.Properties.Items[2].Description + "、"
                + rdgJobType.Properties.Items[3].Description + "、" + rdgJobType.Properties.Items[4].Description + "、" + rdgJobType.Properties.Items[5].Description;
            lbl_Welcome2.Text = string.Format(FrmGetRes.GetInfo("TitelWelcomeTitle2"),AllJobType, FrmWMS_GetRes.GetInfo("TitleJobAllot"));
            groupControl1.Text = FrmWMS_GetRes.GetInfo("TitleProjectType");
            #endregion 设置语言

            // With the headers hidden, only code can switch pages, so the user moves between
            // chooser and guide only through the start button and the return callback.
            tabControl.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;

            // On a primary screen shorter than 768 pixels the form opens maximized; otherwise it
            // keeps its designed size.
            if(Screen.PrimaryScreen.Bounds.Height < 768)
                this.WindowState = FormWindowState.Maximized;
            else
                this.WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// 启动向导按钮
        /// </summary>
        private void BtnStartGuide_Click(object sender, EventArgs e)
        {
            // The second page is selected before the guide control is built and added to it.
            tabControl.SelectedTabPageIndex = 1;
            // Each radio index from 0 to 5 maps to one guide control, in the same order as the
            // radio items; every constructor receives this form and the callback the guide calls
            // to come back.
            if (rdgJobType.SelectedIndex == 0)  //一般收货
            {
                ucObj = new ucProjectFirst(this, ReturnWelcomePage);
            }
            else if (rdgJobType.SelectedIndex == 1) //收分理货
            {
                ucObj = new ucProjectSecond(this, ReturnWelcomePage);
            }
            else if (rdgJobType.SelectedIndex == 2) //一般出货任务
            {
                ucObj = new ucProjectThird(this, ReturnWelcomePage);
            }
            else if (rdgJobType.SelectedIndex == 3) //储位盘点
            {
                ucObj = new ucProjectCheck(this, ReturnWelcomePage);
            }
            else if (rdgJobType.SelectedIndex == 4) //跨仓调整
            {
                ucObj = new ucProjectAdjust(this, ReturnWelcomePage);
            }
            else if (rdgJobType.SelectedIndex == 5) //货主盘点
            {
                ucObj = new ucPorjectStorerCheck(this, ReturnWelcomePage);
            }

            // ModuleCode is set after construction and before the control is placed on the page.
            ucObj.ModuleCode = ModuleCode;
            ucObj.Dock = DockStyle.Fill;
            tabPageSecond.Controls.Add(ucObj);

        }


        /// <summary>
        /// 返回首页
        /// </summary>
        private void ReturnWelcomePage()
        {
            // The Contains check means only a control actually hosted on the page is removed and
            // disposed; disposing it makes the next start build a fresh control.
            tabControl.SelectedTabPageIndex = 0;
            if (tabPageSecond.Controls.Contains(ucObj))
            {
                tabPageSecond.Controls.Remove(ucObj);
                if (ucObj != null) ucObj.Dispose();
            }
        }



        /// <summary>
        /// 关闭向导按钮
        /// </summary>
        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
