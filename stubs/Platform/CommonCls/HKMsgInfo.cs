// Stand-in for the ERP platform (CommonCls): the message texts of the tip enums (HKMsgInfo, HKTipInfo,
// HKTipSysInfo) and GetRes. A text comes from Sys_LanguageRes under "<enum>.<member>" (GetRes: under its key);
// where there is none, HKTipInfo gives a short English message (the screens put a field caption in front of
// it) and HKTipSysInfo a short English notice.
using System.Collections.Generic;
using LanguageResource.EntityLibrary;

namespace CommonCls
{
    /// <summary>Field-related tips; the text follows a caption, e.g. "Warehouse" + " can not be empty!".</summary>
    public enum HKTipInfo
    {
        BeNotEmpty, CanNotEmpty, Can_Not_NULL, CheckMoreThanMaxValue, Check_Null, ControlNotEmpty, DataIsNullMsg, Empty,
        EmptyContent, EmptyStr, EmptyString, Field_Cannot_NULL, FormNullField, FullValueErrorTip, HInfoDataIsNoExist,
        HInfoNeedInput, HKEdit_NotFind, HKTipInfo_0006, HKTipInfo_0008, HKtiNotExits, HKtiNullOrEmpty, INPUT_CODE, ISNULL,
        ITEMNOTNULL, Info2001001, Info2001002, InformationError, InputFormat0, IsEmpty, IsNotExisted1, LocateFail,
        MT_NOT_EMPTY, Max_Length, MsgEmptyType, MustInput, NOTEXISTS, NoExistRecord, NoExistsCol, NoInput, NoNullMessage,
        NoRepeatDataTip, NotData, NotEmpty, NotExistence, NotFoundIs3, NotGreaterThan, NotLarger, NotNull,
        OBJECT_CANNOT_BEEMPTY, SYS_NOT_ISEXIT, SelectItem, SelectNull, StrEmpty, TIP_IS_EMPTY, TIP_NO_THIS_REC,
        TextLocationIsNull, TipNotNull, TipUnSelectDataInfo, Tip_DataNotCanNull, UNSTOTAL, VALUEIsNotNull, isEmpty,
        msgFinder, t_CannotExtendMaxNum, t_IsNotExistsInfo, wms_NotIsNull
    }

    /// <summary>System notices (wait dialogs, success messages).</summary>
    public enum HKTipSysInfo { OperateSucceeded, SaveWaitInfo, TipNoSelectDataInfo, TipSaveSucess, WaitPlease, ctptWarning, msgProcess, str_WaitingForOptr }

    /// <summary>Texts of the tip enums.</summary>
    public static class HKMsgInfo
    {
        private static readonly Dictionary<string, string> Texts = new Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase);

        static HKMsgInfo()
        {
            Add(" can not be empty!", "BeNotEmpty CanNotEmpty Can_Not_NULL Check_Null ControlNotEmpty DataIsNullMsg Empty EmptyContent EmptyStr EmptyString Field_Cannot_NULL FormNullField HKtiNullOrEmpty ISNULL ITEMNOTNULL Info2001001 IsEmpty MT_NOT_EMPTY MsgEmptyType NoNullMessage NotEmpty NotNull OBJECT_CANNOT_BEEMPTY StrEmpty TIP_IS_EMPTY TextLocationIsNull TipNotNull Tip_DataNotCanNull VALUEIsNotNull isEmpty wms_NotIsNull");
            Add(" must be entered!", "HInfoNeedInput INPUT_CODE MustInput NoInput");
            Add(" must be selected!", "SelectItem SelectNull TipUnSelectDataInfo msgFinder");
            Add(" does not exist!", "HInfoDataIsNoExist HKEdit_NotFind HKTipInfo_0006 HKTipInfo_0008 HKtiNotExits Info2001002 IsNotExisted1 NOTEXISTS NoExistRecord NoExistsCol NotData NotExistence NotFoundIs3 SYS_NOT_ISEXIT TIP_NO_THIS_REC t_IsNotExistsInfo");
            Add(" is not valid!", "FullValueErrorTip InformationError InputFormat0");
            Add(" could not be located!", "LocateFail");
            Add(" already exists!", "NoRepeatDataTip UNSTOTAL");
            Add(" can not be greater than ", "CheckMoreThanMaxValue Max_Length NotGreaterThan NotLarger t_CannotExtendMaxNum");
            Texts["OperateSucceeded"] = "Operation succeeded."; Texts["SaveWaitInfo"] = "Saving data...";
            Texts["TipNoSelectDataInfo"] = "No data is selected."; Texts["TipSaveSucess"] = "Saved successfully.";
            Texts["WaitPlease"] = "Please wait..."; Texts["ctptWarning"] = "Warning"; Texts["msgProcess"] = "Processing...";
            Texts["str_WaitingForOptr"] = "Waiting for the operation to finish...";
        }

        private static void Add(string text, string names)
        {
            foreach (string name in names.Split(' ')) Texts[name] = text;
        }

        public static string GetResString(HKTipInfo tip) { return Text("HKTipInfo", tip.ToString()); }

        public static string GetResString(HKTipSysInfo tip) { return Text("HKTipSysInfo", tip.ToString()); }

        private static string Text(string enumName, string name)
        {
            string key = enumName + "." + name, text = GetRes.GetInfo(key);
            return text != key ? text : Texts[name];
        }
    }

    /// <summary>Platform resource texts by key (the key itself where there is none).</summary>
    public static class GetRes
    {
        public static string GetInfo(string key) { return GetLanguageInfo.CreateInstance("CommonCls").GetInfoDesc(key); }
    }
}
