using System.Windows.Forms;

/// <summary>
/// The tab strip of ResultsForm.
/// </summary>
internal sealed class ReportTabs : TabControl
{
}
