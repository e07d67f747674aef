using System.Data;
using System.IO;

/// <summary>
/// Opens report number reportId, from the report folder, on a DataSet. The switches are set
/// before ShowReport and handed to the report engine.
/// </summary>
internal sealed class ReportViewer
{
    private FastReport.Report report;

    private bool modal;

    /// <summary>
    /// The flag makes the preview modal. The language names the engine's own texts; the stand-in
    /// engine has one set of texts and does not take it.
    /// </summary>
    public ReportViewer(int reportId, DataSet data, string reportPath, string language, bool flag)
    {
        this.report = new FastReport.Report();
        this.report.Number = reportId;
        this.report.FileName = Path.Combine(reportPath, reportId + ".frx");
        this.report.Data = data;
        this.modal = flag;
    }

    public void SetPrintEnabled(bool value)
    {
        this.report.PrintEnabled = value;
    }

    public void SetExportEnabled(bool value)
    {
        this.report.ExportEnabled = value;
    }

    public void SetDesignEnabled(bool value)
    {
        this.report.DesignEnabled = value;
    }

    public void SetShowToolbar(bool value)
    {
        this.report.ShowToolbar = value;
    }

    public void SetShowStatusBar(bool value)
    {
        this.report.ShowStatusBar = value;
    }

    public void SetShowZoom(bool value)
    {
        this.report.ShowZoom = value;
    }

    public void SetRestricted(bool value)
    {
        this.report.Restricted = value;
    }

    public void ShowReport()
    {
        this.report.Show(this.modal);
    }
}
