// Stand-in for the ERP platform (HK.Controls): report printing (PrintTemplate, frmPrintPreview,
// frmCustomDesignForm) as a renderer. What a report is given (its data set, template file, printer) is written
// as an XML file to StandIn.StandInSettings.SpoolFolder; the preview and designer windows show only where it went.
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraReports.UI;

namespace HK.Controls
{
    /// <summary>A report made from a data set and a template file.</summary>
    internal class TemplateReport : XtraReport
    {
        public DataSet Data;
        public string TemplateFile;
    }

    /// <summary>Writes spool files.</summary>
    internal static class Spool
    {
        private static int sequence;

        /// <summary>Writes an XML spool file holding the job's kind, template, printer and data; returns its path.</summary>
        public static string Write(string kind, string templateFile, string printer, DataSet data)
        {
            string name = string.Format("{0:yyyyMMdd-HHmmss-fff}-{1}-{2}-{3}.xml", DateTime.Now, Interlocked.Increment(ref sequence), kind,
                Path.GetFileNameWithoutExtension(templateFile ?? "") ?? "");
            string path = Path.Combine(StandIn.StandInSettings.SpoolFolder, name);
            using (XmlWriter writer = XmlWriter.Create(path, new XmlWriterSettings { Indent = true }))
            {
                writer.WriteStartElement("Report");
                writer.WriteAttributeString("Kind", kind);
                writer.WriteAttributeString("Template", templateFile ?? "");
                writer.WriteAttributeString("Printer", printer ?? "");
                if (data != null) data.WriteXml(writer, XmlWriteMode.WriteSchema);
                writer.WriteEndElement();
            }
            return path;
        }

        /// <summary>A window telling where the job was written.</summary>
        public static void Describe(Form form, string caption, string path)
        {
            form.Text = caption;
            form.Size = new Size(520, 140);
            form.Controls.Add(new Label { Dock = DockStyle.Fill, Text = path == null ? "" : "Written to " + path, TextAlign = ContentAlignment.MiddleCenter });
        }
    }

    /// <summary>Makes reports from data and template files.</summary>
    public static class PrintTemplate
    {
        public static XtraReport GenerateReport(DataSet dataSource) { return GenerateReport(dataSource, ""); }

        public static XtraReport GenerateReport(DataSet dataSource, string fileName)
        {
            return new TemplateReport { Data = dataSource, TemplateFile = fileName };
        }
    }

    /// <summary>Print preview: writes the report to the spool folder; with autoPrint it is printed at once.</summary>
    public class frmPrintPreview : Form
    {
        public frmPrintPreview(DataSet data, string fileName) : this(data, fileName, false, "") { }

        public frmPrintPreview(DataSet data, string fileName, bool autoPrint, string printerName)
        {
            Spool.Describe(this, "Print preview", Spool.Write(autoPrint ? "print" : "preview", fileName, printerName, data));
        }

        /// <param name="showStatistics">show totals (kept)</param>
        /// <param name="copiesFromTemplate">copies from the template (kept)</param>
        /// <param name="title">extra text of the preview</param>
        public frmPrintPreview(DataSet data, string fileName, bool showStatistics, bool copiesFromTemplate, string title)
        {
            Spool.Describe(this, "Print preview " + title, Spool.Write("preview", fileName, "", data));
        }
    }

    /// <summary>Report designer: writes the opened report to the spool folder.</summary>
    public class frmCustomDesignForm : Form
    {
        public frmCustomDesignForm() { Spool.Describe(this, "Report designer", null); }

        public frmCustomDesignForm(XtraReport report, bool p1) : this() { if (report != null) OpenReport(report); }

        /// <summary>The template file the report is saved to.</summary>
        public string FileName { get; set; }

        public void OpenReport(XtraReport report)
        {
            TemplateReport template = report as TemplateReport;
            string path = Spool.Write("design", template == null ? FileName : template.TemplateFile, "", template == null ? null : template.Data);
            Controls[0].Text = "Written to " + path;
        }
    }
}
