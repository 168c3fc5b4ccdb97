using System;
using System.Windows.Forms;
using FrmPUB;

namespace FrmWMS.WMSProject
{
    public partial class ucProjectSecond : ucGuideBase
    {
        private System.Action ReturnWelcomePage = null;//返回功能首页回调方法

        public ucProjectSecond(Form parentForm, Action action)
            : base(parentForm)
        {
            this.ReturnWelcomePage = action;
        }
    }
}
