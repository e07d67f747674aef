using System.Windows.Forms;

/// <summary>
/// Shows the log of a finished migration. SetRunner must be called before ShowLog.
/// </summary>
internal sealed class ProgressForm : Form
{
	private TextBox logTextBox;
	private MigrationRunner runner;

	public ProgressForm()
	{
		this.InitializeComponent();
	}

	public void SetRunner(MigrationRunner value)
	{
		this.runner = value;
	}

	public bool ShowLog()
	{
		this.logTextBox.Text = this.runner.GetLog();
		return true;
	}

	private void InitializeComponent()
	{
		this.logTextBox = new TextBox();
		this.SuspendLayout();
		this.logTextBox.Dock = DockStyle.Fill;
		this.logTextBox.Multiline = true;
		this.logTextBox.ReadOnly = true;
		this.logTextBox.ScrollBars = ScrollBars.Both;
		this.Controls.Add(this.logTextBox);
		this.ResumeLayout(false);
	}
}
