// Stand-in for the ERP platform (LANDERA.Controls): report printing of the newer build; the same renderer as
// HK.Controls (writes to StandIn.StandInSettings.SpoolFolder).
using System.Data;
using DevExpress.XtraReports.UI;

namespace LANDERA.Controls
{
    /// <summary>Makes reports from data and template files.</summary>
    public static class PrintTemplate
    {
        public static XtraReport GenerateReport(DataSet dataSource) { return HK.Controls.PrintTemplate.GenerateReport(dataSource); }

        public static XtraReport GenerateReport(DataSet dataSource, string fileName) { return HK.Controls.PrintTemplate.GenerateReport(dataSource, fileName); }
    }

    /// <summary>Print preview (see HK.Controls.frmPrintPreview).</summary>
    public class frmPrintPreview : HK.Controls.frmPrintPreview
    {
        public frmPrintPreview(DataSet data, string fileName) : base(data, fileName) { }

        public frmPrintPreview(DataSet data, string fileName, bool autoPrint, string printerName) : base(data, fileName, autoPrint, printerName) { }

        public frmPrintPreview(DataSet data, string fileName, bool showStatistics, bool copiesFromTemplate, string title)
            : base(data, fileName, showStatistics, copiesFromTemplate, title) { }
    }

    /// <summary>Report designer (see HK.Controls.frmCustomDesignForm).</summary>
    public class frmCustomDesignForm : HK.Controls.frmCustomDesignForm
    {
        public frmCustomDesignForm() { }

        public frmCustomDesignForm(XtraReport report, bool p1, string p2) : base(report, p1) { }
    }
}
