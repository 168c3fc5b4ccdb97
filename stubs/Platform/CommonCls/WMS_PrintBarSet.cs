// Stand-in for the ERP platform (CommonCls): this workstation's print settings. FrmWMS_PrintBarParamSet
// writes them as a DataTable XML (rows KeyCode, KeyValue; the key is the control name without its 3-letter
// prefix) to WmsPrintParamSetPath, in WmsConfigFileDirectory beside the program (setting "WmsConfigFileDirectory").
using System;
using System.Data;
using System.IO;
using System.Linq;
using StandIn;

namespace CommonCls
{
    /// <summary>Print settings of this workstation.</summary>
    public static class WMS_PrintBarSet
    {
        /// <summary>Folder of the workstation's settings files.</summary>
        public static string WmsConfigFileDirectory
        {
            get { return StandInSettings.Setting("WmsConfigFileDirectory", Path.Combine(StandInSettings.BaseDirectory, "WmsConfig")); }
        }

        /// <summary>The print settings file.</summary>
        public static string WmsPrintParamSetPath { get { return Path.Combine(WmsConfigFileDirectory, "WmsPrintParamSet.xml"); } }

        /// <summary>The saved value of <paramref name="key"/> (e.g. "PrintPort", "BoxPrint"), or "" where there is none.</summary>
        public static string GetPrintSetParam(string key)
        {
            if (!File.Exists(WmsPrintParamSetPath)) return "";
            DataTable table = new DataTable("MagSetTable");
            table.ReadXml(WmsPrintParamSetPath);
            DataRow row = table.Rows.Cast<DataRow>().FirstOrDefault(r => string.Equals(Convert.ToString(r["KeyCode"]), key, StringComparison.OrdinalIgnoreCase));
            return row == null ? "" : Convert.ToString(row["KeyValue"]);
        }

        /// <summary>How labels are printed: <paramref name="isFull"/> 1 = as reports (no label printer in use),
        /// 0 = to the label printer on <paramref name="portName"/>; <paramref name="printByCompany"/> is 0.</summary>
        public static void GetPrintPort(bool storerLabel, ref int printByCompany, ref int isFull, ref string portName)
        {
            bool usedDevice = string.Equals(GetPrintSetParam("UsedDevice"), "true", StringComparison.OrdinalIgnoreCase);
            printByCompany = 0;
            isFull = usedDevice ? 0 : 1;
            portName = usedDevice ? GetPrintSetParam("PrintPort") : "";
        }
    }
}
