using System;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace ValteTra.Forms.Miscllaneous
{
    /// <summary>
    /// Shows an embedded report definition (ValteTra.Reports.*.rdlc) over one data source, with
    /// its parameters when given.
    /// </summary>
    public class FrmReportViewer : TFControlsLibrary.ParentForms.FrmStyle1
    {
        private ReportViewer reportViewer;
        private readonly string m_Report;
        private readonly ReportDataSource m_DataSource;
        private readonly ReportParameter[] m_Parameters;

        public FrmReportViewer(string lang, string report, ReportDataSource dataSource, ReportParameter[] parameters = null) : base(lang)
        {
            m_Report = report;
            m_DataSource = dataSource;
            m_Parameters = parameters;

            reportViewer = new ReportViewer();
            SuspendLayout();
            reportViewer.Dock = DockStyle.Fill;
            reportViewer.Name = "reportViewer";
            xPnlFill.Controls.Add(reportViewer);
            xLblFormTitle.Text = "Report";
            ClientSize = new System.Drawing.Size(800, 560);
            Name = "FrmReportViewer";
            Text = "Report Viewer";
            Load += new EventHandler(FrmReportViewer_Load);
            ResumeLayout(false);
        }

        private void FrmReportViewer_Load(object sender, EventArgs e)
        {
            try
            {
                reportViewer.LocalReport.ReportEmbeddedResource = m_Report;
                reportViewer.LocalReport.DataSources.Clear();
                reportViewer.LocalReport.DataSources.Add(m_DataSource);
                if (m_Parameters != null)
                {
                    reportViewer.LocalReport.SetParameters(m_Parameters);
                }
                reportViewer.RefreshReport();
                xSetStatus("Ready");
            }
            catch (Exception ex)
            {
                xSetStatus("Failed to generate report.");
                Util.Log("Failed to generate report.", ex);
            }
        }
    }
}
