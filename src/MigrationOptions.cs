/// <summary>
/// The ten switches of a migration run, edited by OptionsForm2 and read by MigrationRunner, and the
/// main window that shows the dialog's messages.
/// </summary>
internal sealed class MigrationOptions
{
	private AppContext host;
	private bool option1;
	private bool option2;
	private bool option3;
	private bool option4;
	private bool option5;
	private bool option6;
	private bool option7;
	private bool option8;
	private bool option9;
	private bool dryRun;

	public MigrationOptions(AppContext host)
	{
		this.host = host;
	}

	public AppContext GetHost()
	{
		return this.host;
	}

	public bool GetOption1()
	{
		return this.option1;
	}

	public void SetOption1(bool value)
	{
		this.option1 = value;
	}

	public bool GetOption2()
	{
		return this.option2;
	}

	public void SetOption2(bool value)
	{
		this.option2 = value;
	}

	public bool GetOption3()
	{
		return this.option3;
	}

	public void SetOption3(bool value)
	{
		this.option3 = value;
	}

	public bool GetOption4()
	{
		return this.option4;
	}

	public void SetOption4(bool value)
	{
		this.option4 = value;
	}

	public bool GetOption5()
	{
		return this.option5;
	}

	public void SetOption5(bool value)
	{
		this.option5 = value;
	}

	public bool GetOption6()
	{
		return this.option6;
	}

	public void SetOption6(bool value)
	{
		this.option6 = value;
	}

	public bool GetOption7()
	{
		return this.option7;
	}

	public void SetOption7(bool value)
	{
		this.option7 = value;
	}

	public bool GetOption8()
	{
		return this.option8;
	}

	public void SetOption8(bool value)
	{
		this.option8 = value;
	}

	public bool GetOption9()
	{
		return this.option9;
	}

	public void SetOption9(bool value)
	{
		this.option9 = value;
	}

	/// <summary>
	/// Dry run: the phases only count rows and nothing is written.
	/// </summary>
	public bool GetDryRun()
	{
		return this.dryRun;
	}

	public void SetDryRun(bool value)
	{
		this.dryRun = value;
	}
}
