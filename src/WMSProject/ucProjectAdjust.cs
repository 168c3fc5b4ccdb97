using System;
using System.Windows.Forms;
using FrmPUB;

namespace FrmWMS.WMSProject
{
    public partial class ucProjectAdjust : ucGuideBase
    {
        private System.Action ReturnWelcomePage = null;//返回功能首页回调方法

        public ucProjectAdjust(Form parentForm, Action action)
            : base(parentForm)
        {
            this.ReturnWelcomePage = action;
        }
    }
}
