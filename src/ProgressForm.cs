using System.Windows.Forms;

/// <summary>
/// Shows the log of a finished migration. apt must be called before bmh.
/// </summary>
internal sealed class ProgressForm : Form
{
	private TextBox logTextBox;
	private MigrationRunner runner;

	public ProgressForm()
	{
		this.InitializeComponent();
	}

	public void apt(MigrationRunner value)
	{
		this.runner = value;
	}

	public bool bmh()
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
