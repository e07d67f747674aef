using System.Windows.Forms;

/// <summary>
/// The tab strip of ResultsForm.
/// </summary>
internal sealed class ReportTabs : TabControl
{
	public void aqd(TabPage page)
	{
		this.SelectedTab = page;
	}

	public void aqd(int index)
	{
		this.SelectedIndex = index;
	}

	public void aqd(bool value)
	{
		this.ShowToolTips = value;
	}

	public TabPage bml()
	{
		return this.SelectedTab;
	}
}
