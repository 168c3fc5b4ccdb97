// Stand-in for the ERP platform (CommonCls): setting up editors. HKControlSet gives text editors a numeric mask;
// HKControlBind sets up look-up editors for warehouses ("Stock"), vendors ("VendorManerage"), states
// ("SysState") or any data module, whose rows the screen's LookUpOpen handler loads through HKEMLookUpData
// (FacPUB.LookUpData.GetBaseData).
using System;
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace CommonCls
{
    /// <summary>Value kinds of HKControlSet.SetMaskProperty (0 = whole number, others = decimal).</summary>
    public enum HKeValueType { HKeVTDecimal = 2 }

    /// <summary>Numeric masks of text editors.</summary>
    public static class HKControlSet
    {
        public static void SetMaskProperty(TextEdit edit, int valueType, int allowNegative, int decimals) { SetMaskProperty(edit.Properties, valueType, allowNegative, decimals); }

        public static void SetMaskProperty(TextEdit edit, HKeValueType valueType, int allowNegative, int decimals) { SetMaskProperty(edit.Properties, (int)valueType, allowNegative, decimals); }

        public static void SetMaskProperty(RepositoryItemTextEdit edit, int valueType, bool allowNegative) { SetMaskProperty(edit, valueType, allowNegative ? 1 : 0, 0); }

        /// <summary>Whole numbers (valueType 0) or decimals with <paramref name="decimals"/> places (2 where 0);
        /// negative numbers only where <paramref name="allowNegative"/> is 1.</summary>
        public static void SetMaskProperty(RepositoryItemTextEdit edit, int valueType, int allowNegative, int decimals)
        {
            string format = "n" + (valueType == 0 ? 0 : decimals > 0 ? decimals : 2);
            edit.Mask.MaskType = MaskType.Numeric;
            edit.Mask.EditMask = allowNegative == 1 ? format : format + ";"; // an empty negative part refuses negatives
            edit.Mask.UseMaskAsDisplayFormat = true;
        }
    }

    /// <summary>Loads look-up rows of a data module.</summary>
    public static class HKEMLookUpData
    {
        public static DataTable GetBaseData(string moduleCode, string dataModuleCode, string filter)
        {
            return FacPUB.LookUpData.GetBaseData(moduleCode, dataModuleCode, filter ?? "");
        }
    }

    /// <summary>Sets up look-up editors.</summary>
    public static class HKControlBind
    {
        /// <summary>Warehouses (data module "Stock": StockID, StockCode, StockName).</summary>
        public static void BindStock(HK.Controls.PopupLookUpEdit plu, object sourceBindView, object sourceBindPoint, string filter, bool moreSelect, string controlSelectType,
            Action<object, EventArgs> lookUpOpen, Action<object, EventArgs> lookUpRefresh, Action<object, EventArgs> lookUpOpenBase, bool showCodeField)
        {
            Bind(plu, "StockID", "StockCode", "StockName", "Stock", filter, "StockCode;StockName", moreSelect, controlSelectType, sourceBindView, sourceBindPoint, showCodeField, lookUpOpen, lookUpRefresh, lookUpOpenBase);
        }

        public static void BindStock(LANDERA.Controls.PopupLookUpEdit plu, object sourceBindView, object sourceBindPoint, string filter, bool moreSelect, string controlSelectType,
            Action<object, EventArgs> lookUpOpen, Action<object, EventArgs> lookUpRefresh, Action<object, EventArgs> lookUpOpenBase, bool showCodeField)
        {
            BindStock((HK.Controls.PopupLookUpEdit)plu, sourceBindView, sourceBindPoint, filter, moreSelect, controlSelectType, lookUpOpen, lookUpRefresh, lookUpOpenBase, showCodeField);
        }

        /// <summary>Vendors (data module "VendorManerage": VendCustID, VendCustCode, ShortName).</summary>
        public static void BindVendor(HK.Controls.PopupLookUpEdit plu, object sourceBindView, object sourceBindPoint, string filter, bool moreSelect, string controlSelectType,
            Action<object, EventArgs> lookUpOpen, Action<object, EventArgs> lookUpRefresh, Action<object, EventArgs> lookUpOpenBase)
        {
            Bind(plu, "VendCustID", "VendCustCode", "ShortName", "VendorManerage", filter, "VendCustCode;ShortName", moreSelect, controlSelectType, sourceBindView, sourceBindPoint, true, lookUpOpen, lookUpRefresh, lookUpOpenBase);
        }

        /// <summary>States (data module "SysState", filter e.g. "StateFixFlag = 'WMS_OutStatus'"): ID and code StateType,
        /// name the state name in the session language.</summary>
        public static void BindBC_EvaState(HK.Controls.PopupLookUpEdit plu, object sourceBindView, object sourceBindPoint, string filter, bool moreSelect, string controlSelectType,
            Action<object, EventArgs> lookUpOpen, Action<object, EventArgs> lookUpRefresh, Action<object, EventArgs> lookUpOpenBase)
        {
            string name = FacPUB.SysParam.SystemLanguage + "StateName";
            Bind(plu, "StateType", "StateType", name, "SysState", filter, name, moreSelect, controlSelectType, sourceBindView, sourceBindPoint, false, lookUpOpen, lookUpRefresh, lookUpOpenBase);
        }

        public static void BindBC_EvaState(LANDERA.Controls.PopupLookUpEdit plu, object sourceBindView, object sourceBindPoint, string filter, bool moreSelect, string controlSelectType,
            Action<object, EventArgs> lookUpOpen, Action<object, EventArgs> lookUpRefresh, Action<object, EventArgs> lookUpOpenBase)
        {
            BindBC_EvaState((HK.Controls.PopupLookUpEdit)plu, sourceBindView, sourceBindPoint, filter, moreSelect, controlSelectType, lookUpOpen, lookUpRefresh, lookUpOpenBase);
        }

        /// <summary>Any data module, with all settings given.</summary>
        public static void BindingPopupLookUpEdit(HK.Controls.PopupLookUpEdit plu, string idField, string codeField, string nameField, string dataModuleCode, string filter,
            string caption, string columnWidthList, string showFieldList, string showTitleList, string bindIDField, string bindCodeField, string bindNameField, bool moreSelect,
            string controlSelectType, object sourceBindView, object sourceBindPoint, bool isAppendCaption,
            Action<object, EventArgs> lookUpOpen, Action<object, EventArgs> lookUpRefresh, Action<object, EventArgs> lookUpOpenBase, bool showCodeField)
        {
            Bind(plu, idField, codeField, nameField, dataModuleCode, filter, showFieldList, moreSelect, controlSelectType, sourceBindView, sourceBindPoint, showCodeField, lookUpOpen, lookUpRefresh, lookUpOpenBase);
            plu.Caption = caption;
            plu.ColumnWidthList = columnWidthList;
            plu.ShowTitleList = showTitleList;
            plu.BindIDField = bindIDField;
            plu.BindCodeField = bindCodeField;
            plu.BindNameField = bindNameField;
            plu.IsAppendCaption = isAppendCaption;
            plu.Active();
        }

        public static void BindingPopupLookUpEdit(LANDERA.Controls.PopupLookUpEdit plu, string idField, string codeField, string nameField, string dataModuleCode, string filter,
            string caption, string columnWidthList, string showFieldList, string showTitleList, string bindIDField, string bindCodeField, string bindNameField, bool moreSelect,
            string controlSelectType, object sourceBindView, object sourceBindPoint, bool isAppendCaption,
            Action<object, EventArgs> lookUpOpen, Action<object, EventArgs> lookUpRefresh, Action<object, EventArgs> lookUpOpenBase, bool showCodeField)
        {
            BindingPopupLookUpEdit((HK.Controls.PopupLookUpEdit)plu, idField, codeField, nameField, dataModuleCode, filter, caption, columnWidthList, showFieldList, showTitleList,
                bindIDField, bindCodeField, bindNameField, moreSelect, controlSelectType, sourceBindView, sourceBindPoint, isAppendCaption, lookUpOpen, lookUpRefresh, lookUpOpenBase, showCodeField);
        }

        private static void Bind(HK.Controls.PopupLookUpEdit plu, string idField, string codeField, string nameField, string dataModuleCode, string filter, string showFieldList,
            bool moreSelect, string controlSelectType, object sourceBindView, object sourceBindPoint, bool showCodeField,
            Action<object, EventArgs> lookUpOpen, Action<object, EventArgs> lookUpRefresh, Action<object, EventArgs> lookUpOpenBase)
        {
            plu.Caption = "";
            plu.IDField = idField;
            plu.CodeField = codeField;
            plu.NameField = nameField;
            plu.DataModuleCode = dataModuleCode;
            plu.DataFilter = filter ?? "";
            plu.SplitSymbol = ";";
            plu.ShowFieldList = showFieldList;
            plu.ShowTitleList = FacPUB.Wordbook.GetSingleTitle(dataModuleCode, showFieldList);
            plu.ColumnWidthList = "100;100";
            plu.MoreSelect = moreSelect;
            plu.ControlSelectType = controlSelectType;
            plu.SourceBindView = sourceBindView as DataView;
            plu.SourceBindPoint = sourceBindPoint as System.Windows.Forms.BindingManagerBase;
            plu.ShowCodeField = showCodeField;
            plu.IsAppendCaption = false;
            if (lookUpOpen != null) plu.LookUpOpen += new HK.Controls.LookUpControl.UCLookUpBase.LookUpOpenForm(lookUpOpen);
            if (lookUpRefresh != null) plu.LookUpRefresh += new HK.Controls.LookUpControl.UCLookUpBase.LookUpRefreshData(lookUpRefresh);
            if (lookUpOpenBase != null) plu.LookUpOpenBase += new HK.Controls.LookUpControl.UCLookUpBase.LookUpOpenBaseData(lookUpOpenBase);
            plu.Active();
        }
    }
}
