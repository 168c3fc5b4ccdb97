using System;
using System.Windows.Forms;
using FrmPUB;

namespace FrmWMS.WMSProject
{
    public partial class ucProjectThird : ucGuideBase
    {
        private System.Action ReturnWelcomePage = null;//返回功能首页回调方法

        public ucProjectThird(Form parentForm, Action action)
            : base(parentForm)
        {
            this.ReturnWelcomePage = action;
        }
    }
}
