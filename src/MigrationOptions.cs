/// <summary>
/// The ten switches of a migration run, edited by OptionsForm2 and read by MigrationRunner, and the
/// main window that shows the dialog's messages. Option 1 is read by bdv() and written by hk(bool).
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

	public AppContext hk()
	{
		return this.host;
	}

	public bool bdv()
	{
		return this.option1;
	}

	public void hk(bool value)
	{
		this.option1 = value;
	}

	public bool hl()
	{
		return this.option2;
	}

	public void hl(bool value)
	{
		this.option2 = value;
	}

	public bool hm()
	{
		return this.option3;
	}

	public void hm(bool value)
	{
		this.option3 = value;
	}

	public bool hn()
	{
		return this.option4;
	}

	public void hn(bool value)
	{
		this.option4 = value;
	}

	public bool ho()
	{
		return this.option5;
	}

	public void ho(bool value)
	{
		this.option5 = value;
	}

	public bool hp()
	{
		return this.option6;
	}

	public void hp(bool value)
	{
		this.option6 = value;
	}

	public bool hq()
	{
		return this.option7;
	}

	public void hq(bool value)
	{
		this.option7 = value;
	}

	public bool hr()
	{
		return this.option8;
	}

	public void hr(bool value)
	{
		this.option8 = value;
	}

	public bool hs()
	{
		return this.option9;
	}

	public void hs(bool value)
	{
		this.option9 = value;
	}

	/// <summary>
	/// Dry run: the phases only count rows and nothing is written.
	/// </summary>
	public bool ht()
	{
		return this.dryRun;
	}

	public void ht(bool value)
	{
		this.dryRun = value;
	}
}
