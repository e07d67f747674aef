using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;

internal sealed class OptionsForm : Form
{	
    private bool loading;
	private System.ComponentModel.IContainer components;
	private ToolStrip toolStrip;
	private ToolStripButton btnSave;
	private ToolStripButton btnClose;
	private Panel panelTop;
	private Label lblTopHint;
	private Label lblTopTitle;
	private GroupBox grpDates;
	private LinkLabel lnkCurrentMonth;
	private CheckBox chkCurrentMonth;
	private LinkLabel lnkLast364Days;
	private CheckBox chkLast364Days;
	private LinkLabel lnkThisYear;
	private CheckBox chkThisYear;
	private LinkLabel lnkPreviousYear;
	private CheckBox chkPreviousYear;
	private LinkLabel lnkYearBeforeLast;
	private CheckBox chkYearBeforeLast;
	private LinkLabel lnkThisQuarter;
	private CheckBox chkThisQuarter;
	private LinkLabel lnkPreviousQuarter;
	private CheckBox chkPreviousQuarter;
	private LinkLabel lnkThisMonth;
	private CheckBox chkThisMonth;
	private LinkLabel lnkPreviousMonth;
	private CheckBox chkPreviousMonth;
	private Panel panelBottom;
	private Label lblBottomHint;
	private Label lblBottomTitle;
    private SettingsStore settings;
	public OptionsForm()
	{
		InitializeComponent();
	}
    public SettingsStore GetSettings()
    {
        return settings;
    }
    public void SetSettings(SettingsStore value)
    {
        settings = value;
    }
	private void OptionsForm_Load(object sender, EventArgs e)
	{
		LoadOptions();
	}
	private void LoadOptions()
	{
        loading = true;
        
		chkCurrentMonth.Checked = GetSettings().GetOptionOne();
		chkPreviousMonth.Checked = GetSettings().GetOptionTwo();
		chkThisMonth.Checked = GetSettings().GetOptionThree();
		chkPreviousQuarter.Checked = GetSettings().GetOptionFour();
		chkThisQuarter.Checked = GetSettings().GetOptionFive();
		chkYearBeforeLast.Checked = GetSettings().GetOptionSix();
		chkPreviousYear.Checked = GetSettings().GetOptionSeven();
		chkThisYear.Checked = GetSettings().GetOptionEight();
		chkLast364Days.Checked = GetSettings().GetOptionNine();
		UpdateLinks();
        
        loading = false;
	}
	private bool SaveOptions()
	{
		if (!chkCurrentMonth.Checked)
		{
			if (!(chkPreviousMonth.Checked || chkThisMonth.Checked || chkPreviousQuarter.Checked || chkThisQuarter.Checked || chkYearBeforeLast.Checked || chkPreviousYear.Checked || chkThisYear.Checked || chkLast364Days.Checked))
			{
                GetSettings().GetSession().ShowWarning("Выберите хотя бы один вариант даты");
                return false;
			}
		}
        GetSettings().SetOptionOne(chkCurrentMonth.Checked);
        GetSettings().SetOptionTwo(chkPreviousMonth.Checked);
        GetSettings().SetOptionThree(chkThisMonth.Checked);
        GetSettings().SetOptionFour(chkPreviousQuarter.Checked);
        GetSettings().SetOptionFive(chkThisQuarter.Checked);
        GetSettings().SetOptionSix(chkYearBeforeLast.Checked);
        GetSettings().SetOptionSeven(chkPreviousYear.Checked);
        GetSettings().SetOptionEight(chkThisYear.Checked);
        GetSettings().SetOptionNine(chkLast364Days.Checked);
        GetSettings().SetOptionText(string.Empty);
        
        foreach(DataRow row in GetSettings().GetResultTable().Rows)
        {
            if((Boolean)row[ResourceStrings.ye(1574697641)])
            {
                continue;
            }

            if (!string.IsNullOrEmpty(GetSettings().GetOptionText()))
            {
                GetSettings().SetOptionText((GetSettings().GetOptionText() + ", "));
            }
            GetSettings().SetOptionText((GetSettings().GetOptionText() + (row[ResourceStrings.ye(1574697692)].ToString())));
        }	

		return true;
	}
	private void UpdateLinks()
	{
		lnkCurrentMonth.Enabled = chkCurrentMonth.Checked;
		lnkPreviousMonth.Enabled = chkPreviousMonth.Checked;
		lnkThisMonth.Enabled = chkThisMonth.Checked;
		lnkPreviousQuarter.Enabled = chkPreviousQuarter.Checked;
		lnkThisQuarter.Enabled = chkThisQuarter.Checked;
		lnkYearBeforeLast.Enabled = chkYearBeforeLast.Checked;
		lnkPreviousYear.Enabled = chkPreviousYear.Checked;
		lnkThisYear.Enabled = chkThisYear.Checked;
		lnkLast364Days.Enabled = chkLast364Days.Checked;
	}
	private void btnClose_Click(object sender, EventArgs e)
	{
		CancelDialog();
	}
	private void CancelDialog()
	{
		DialogResult = DialogResult.Cancel;
	}
	private void btnSave_Click(object sender, EventArgs e)
	{
		ConfirmDialog();
	}
	private void ConfirmDialog()
	{
		toolStrip.Select();
		if (SaveOptions())
		{
			DialogResult = DialogResult.OK;
		}
	}
	private void chkCurrentMonth_CheckedChanged(object sender, EventArgs e)
	{
		if (!loading)
		{
            UpdateLinks();
		}
	}
	private void chkPreviousMonth_CheckedChanged(object sender, EventArgs e)
	{
		if (!loading)
		{
            UpdateLinks();
		}
	}
	private void chkThisMonth_CheckedChanged(object sender, EventArgs e)
	{
		if (!loading)
		{
            UpdateLinks();
		}
	}
	private void chkPreviousQuarter_CheckedChanged(object sender, EventArgs e)
	{
		if (!loading)
		{
            UpdateLinks();
		}
	}
	private void chkThisQuarter_CheckedChanged(object sender, EventArgs e)
	{
		if (!loading)
		{
            UpdateLinks();
		}
	}
    private void chkYearBeforeLast_CheckedChanged(object sender, EventArgs e)
    {
        if (!loading)
        {
            UpdateLinks();
        }
    }
    private void chkPreviousYear_CheckedChanged(object sender, EventArgs e)
    {
        if (!loading)
        {
            UpdateLinks();
        }
    }
    private void chkThisYear_CheckedChanged(object sender, EventArgs e)
    {
        if (!loading)
        {
            UpdateLinks();
        }
    }
    private void chkLast364Days_CheckedChanged(object sender, EventArgs e)
    {
        if (!loading)
        {
            UpdateLinks();
        }
    }
	private void lnkCurrentMonth_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	{
		ShowCurrentMonth();
	}
	private void ShowCurrentMonth()
	{
        ShowReport(ReportKind.CurrentMonth);
	}
	private void ShowReport(ReportKind kind)
	{
		base.Cursor = Cursors.WaitCursor;
        DataContext context = new DataContext(GetSettings().GetSession(), GetSettings().GetResultTable(), GetSettings().GetStatusLabel(kind));
        context.ShowSelection();
		base.Cursor = Cursors.Default;
	}
	private void lnkPreviousMonth_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	{
		ShowPreviousMonth();
	}
	private void ShowPreviousMonth()
	{
        ShowReport(ReportKind.PreviousMonth);
	}
	private void lnkThisMonth_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	{
		ShowThisMonth();
	}
	private void ShowThisMonth()
	{
        ShowReport(ReportKind.ThisMonth);
	}
	private void lnkPreviousQuarter_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	{
		ShowPreviousQuarter();
	}
	private void ShowPreviousQuarter()
	{
        ShowReport(ReportKind.PreviousQuarter);
	}
	private void lnkThisQuarter_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	{
		ShowThisQuarter();
	}
	private void ShowThisQuarter()
	{
        ShowReport(ReportKind.ThisQuarter);
	}
	private void lnkYearBeforeLast_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	{
		ShowYearBeforeLast();
	}
	private void ShowYearBeforeLast()
	{
        ShowReport(ReportKind.YearBeforeLast);
	}
	private void lnkPreviousYear_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	{
		ShowPreviousYear();
	}
	private void ShowPreviousYear()
	{
        ShowReport(ReportKind.PreviousYear);
	}
	private void lnkThisYear_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	{
		ShowThisYear();
	}
	private void ShowThisYear()
	{
        ShowReport(ReportKind.ThisYear);
	}
	private void lnkLast364Days_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	{
		ShowLast364Days();
	}
	private void ShowLast364Days()
	{
        ShowReport(ReportKind.Last364Days);
	}	
	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsForm));
		toolStrip = new System.Windows.Forms.ToolStrip();
		btnSave = new System.Windows.Forms.ToolStripButton();
		btnClose = new System.Windows.Forms.ToolStripButton();
		panelTop = new System.Windows.Forms.Panel();
		lblTopHint = new System.Windows.Forms.Label();
		lblTopTitle = new System.Windows.Forms.Label();
		grpDates = new System.Windows.Forms.GroupBox();
		lnkLast364Days = new System.Windows.Forms.LinkLabel();
		chkLast364Days = new System.Windows.Forms.CheckBox();
		lnkThisYear = new System.Windows.Forms.LinkLabel();
		chkThisYear = new System.Windows.Forms.CheckBox();
		lnkPreviousYear = new System.Windows.Forms.LinkLabel();
		chkPreviousYear = new System.Windows.Forms.CheckBox();
		lnkYearBeforeLast = new System.Windows.Forms.LinkLabel();
		chkYearBeforeLast = new System.Windows.Forms.CheckBox();
		lnkThisQuarter = new System.Windows.Forms.LinkLabel();
		chkThisQuarter = new System.Windows.Forms.CheckBox();
		lnkPreviousQuarter = new System.Windows.Forms.LinkLabel();
		chkPreviousQuarter = new System.Windows.Forms.CheckBox();
		lnkThisMonth = new System.Windows.Forms.LinkLabel();
		chkThisMonth = new System.Windows.Forms.CheckBox();
		lnkPreviousMonth = new System.Windows.Forms.LinkLabel();
		chkPreviousMonth = new System.Windows.Forms.CheckBox();
		lnkCurrentMonth = new System.Windows.Forms.LinkLabel();
		chkCurrentMonth = new System.Windows.Forms.CheckBox();
		panelBottom = new System.Windows.Forms.Panel();
		lblBottomHint = new System.Windows.Forms.Label();
		lblBottomTitle = new System.Windows.Forms.Label();
		toolStrip.SuspendLayout();
		panelTop.SuspendLayout();
		grpDates.SuspendLayout();
		panelBottom.SuspendLayout();
		SuspendLayout();
		toolStrip.Items.AddRange(new ToolStripItem[] {btnSave, btnClose});
		toolStrip.Location = new System.Drawing.Point(0, 0);
		toolStrip.Name = "ToolStrip";
		toolStrip.ShowItemToolTips = false;
		toolStrip.Size = new System.Drawing.Size(556, 25);
		toolStrip.TabIndex = 6;
		btnSave.AutoToolTip = false;
		btnSave.Image = (System.Drawing.Image)resources.GetObject("btnSave.Image");
		btnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
		btnSave.Name = "btnSave";
		btnSave.Size = new System.Drawing.Size(86, 22);
		btnSave.Text = "Сформировать";
		btnSave.Click += new System.EventHandler(btnSave_Click);
		btnClose.AutoToolTip = false;
		btnClose.Image = (System.Drawing.Image)resources.GetObject("btnClose.Image");
		btnClose.ImageTransparentColor = System.Drawing.Color.Magenta;
		btnClose.Name = "btnClose";
		btnClose.Size = new System.Drawing.Size(51, 22);
		btnClose.Text = "Отмена";
		btnClose.Click += new System.EventHandler(btnClose_Click);
		panelTop.BackColor = System.Drawing.Color.Wheat;
		panelTop.Controls.Add(lblTopHint);
		panelTop.Controls.Add(lblTopTitle);
		panelTop.Dock = System.Windows.Forms.DockStyle.Top;
		panelTop.Location = new System.Drawing.Point(0, 25);
		panelTop.Name = "Panel1";
		panelTop.Size = new System.Drawing.Size(556, 57);
		panelTop.TabIndex = 17;
		lblTopHint.Dock = System.Windows.Forms.DockStyle.Fill;
		lblTopHint.Location = new System.Drawing.Point(40, 0);
		lblTopHint.Name = "Label3";
		lblTopHint.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
		lblTopHint.Size = new System.Drawing.Size(516, 57);
		lblTopHint.TabIndex = 0;
		lblTopHint.Text = (string)resources.GetObject("Label3.Text");
		lblTopTitle.AutoSize = true;
		lblTopTitle.Dock = System.Windows.Forms.DockStyle.Left;
		lblTopTitle.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Bold);
		lblTopTitle.ForeColor = System.Drawing.Color.SteelBlue;
		lblTopTitle.Location = new System.Drawing.Point(0, 0);
		lblTopTitle.Name = "Label1";
		lblTopTitle.Padding = new System.Windows.Forms.Padding(3, 5, 0, 0);
		lblTopTitle.Size = new System.Drawing.Size(40, 20);
		lblTopTitle.TabIndex = 15;
		lblTopTitle.Text = "Пояснение";
		grpDates.Controls.Add(lnkLast364Days);
		grpDates.Controls.Add(chkLast364Days);
		grpDates.Controls.Add(lnkThisYear);
		grpDates.Controls.Add(chkThisYear);
		grpDates.Controls.Add(lnkPreviousYear);
		grpDates.Controls.Add(chkPreviousYear);
		grpDates.Controls.Add(lnkYearBeforeLast);
		grpDates.Controls.Add(chkYearBeforeLast);
		grpDates.Controls.Add(lnkThisQuarter);
		grpDates.Controls.Add(chkThisQuarter);
		grpDates.Controls.Add(lnkPreviousQuarter);
		grpDates.Controls.Add(chkPreviousQuarter);
		grpDates.Controls.Add(lnkThisMonth);
		grpDates.Controls.Add(chkThisMonth);
		grpDates.Controls.Add(lnkPreviousMonth);
		grpDates.Controls.Add(chkPreviousMonth);
		grpDates.Controls.Add(lnkCurrentMonth);
		grpDates.Controls.Add(chkCurrentMonth);
		grpDates.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Bold);
		grpDates.Location = new System.Drawing.Point(12, 91);
		grpDates.Name = "GroupBox2";
		grpDates.Size = new System.Drawing.Size(532, 152);
		grpDates.TabIndex = 18;
		grpDates.TabStop = false;
		grpDates.Text = "Отобрать по датам";
		lnkLast364Days.AutoSize = true;
		lnkLast364Days.Font = new System.Drawing.Font("Tahoma", 9f);
		lnkLast364Days.Location = new System.Drawing.Point(431, 97);
		lnkLast364Days.Name = "LinkLabel2_7";
		lnkLast364Days.Size = new System.Drawing.Size(50, 15);
		lnkLast364Days.TabIndex = 17;
		lnkLast364Days.TabStop = true;
		lnkLast364Days.Text = "Выбрать";
		lnkLast364Days.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(lnkLast364Days_LinkClicked);
		chkLast364Days.AutoSize = true;
		chkLast364Days.Font = new System.Drawing.Font("Tahoma", 9f);
		chkLast364Days.Location = new System.Drawing.Point(244, 96);
		chkLast364Days.Name = "CheckBox1_7";
		chkLast364Days.Size = new System.Drawing.Size(188, 19);
		chkLast364Days.TabIndex = 16;
		chkLast364Days.Text = "Последние 364 календарных дня";
		chkLast364Days.UseVisualStyleBackColor = true;
		chkLast364Days.CheckedChanged += new System.EventHandler(chkLast364Days_CheckedChanged);
		lnkThisYear.AutoSize = true;
		lnkThisYear.Font = new System.Drawing.Font("Tahoma", 9f);
		lnkThisYear.Location = new System.Drawing.Point(431, 73);
		lnkThisYear.Name = "LinkLabel2_6";
		lnkThisYear.Size = new System.Drawing.Size(50, 15);
		lnkThisYear.TabIndex = 15;
		lnkThisYear.TabStop = true;
		lnkThisYear.Text = "Выбрать";
		lnkThisYear.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(lnkThisYear_LinkClicked);
		chkThisYear.AutoSize = true;
		chkThisYear.Font = new System.Drawing.Font("Tahoma", 9f);
		chkThisYear.Location = new System.Drawing.Point(244, 72);
		chkThisYear.Name = "CheckBox1_6";
		chkThisYear.Size = new System.Drawing.Size(99, 19);
		chkThisYear.TabIndex = 14;
		chkThisYear.Text = "Этот год по...";
		chkThisYear.UseVisualStyleBackColor = true;
		chkThisYear.CheckedChanged += new System.EventHandler(chkThisYear_CheckedChanged);
		lnkPreviousYear.AutoSize = true;
		lnkPreviousYear.Font = new System.Drawing.Font("Tahoma", 9f);
		lnkPreviousYear.Location = new System.Drawing.Point(431, 49);
		lnkPreviousYear.Name = "LinkLabel2_5";
		lnkPreviousYear.Size = new System.Drawing.Size(50, 15);
		lnkPreviousYear.TabIndex = 13;
		lnkPreviousYear.TabStop = true;
		lnkPreviousYear.Text = "Выбрать";
		lnkPreviousYear.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(lnkPreviousYear_LinkClicked);
		chkPreviousYear.AutoSize = true;
		chkPreviousYear.Font = new System.Drawing.Font("Tahoma", 9f);
		chkPreviousYear.Location = new System.Drawing.Point(244, 48);
		chkPreviousYear.Name = "CheckBox1_5";
		chkPreviousYear.Size = new System.Drawing.Size(118, 19);
		chkPreviousYear.TabIndex = 12;
		chkPreviousYear.Text = "Прошлый год по...";
		chkPreviousYear.UseVisualStyleBackColor = true;
		chkPreviousYear.CheckedChanged += new System.EventHandler(chkPreviousYear_CheckedChanged);
		lnkYearBeforeLast.AutoSize = true;
		lnkYearBeforeLast.Font = new System.Drawing.Font("Tahoma", 9f);
		lnkYearBeforeLast.Location = new System.Drawing.Point(431, 25);
		lnkYearBeforeLast.Name = "LinkLabel2_4";
		lnkYearBeforeLast.Size = new System.Drawing.Size(50, 15);
		lnkYearBeforeLast.TabIndex = 11;
		lnkYearBeforeLast.TabStop = true;
		lnkYearBeforeLast.Text = "Выбрать";
		lnkYearBeforeLast.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(lnkYearBeforeLast_LinkClicked);
		chkYearBeforeLast.AutoSize = true;
		chkYearBeforeLast.Font = new System.Drawing.Font("Tahoma", 9f);
		chkYearBeforeLast.Location = new System.Drawing.Point(244, 24);
		chkYearBeforeLast.Name = "CheckBox1_4";
		chkYearBeforeLast.Size = new System.Drawing.Size(117, 19);
		chkYearBeforeLast.TabIndex = 10;
		chkYearBeforeLast.Text = "Позапрошлый год...";
		chkYearBeforeLast.UseVisualStyleBackColor = true;
		chkYearBeforeLast.CheckedChanged += new System.EventHandler(chkYearBeforeLast_CheckedChanged);
		lnkThisQuarter.AutoSize = true;
		lnkThisQuarter.Font = new System.Drawing.Font("Tahoma", 9f);
		lnkThisQuarter.Location = new System.Drawing.Point(135, 123);
		lnkThisQuarter.Name = "LinkLabel2_3";
		lnkThisQuarter.Size = new System.Drawing.Size(50, 15);
		lnkThisQuarter.TabIndex = 9;
		lnkThisQuarter.TabStop = true;
		lnkThisQuarter.Text = "Выбрать";
		lnkThisQuarter.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(lnkThisQuarter_LinkClicked);
		chkThisQuarter.AutoSize = true;
		chkThisQuarter.Font = new System.Drawing.Font("Tahoma", 9f);
		chkThisQuarter.Location = new System.Drawing.Point(8, 122);
		chkThisQuarter.Name = "CheckBox1_3";
		chkThisQuarter.Size = new System.Drawing.Size(105, 19);
		chkThisQuarter.TabIndex = 8;
		chkThisQuarter.Text = "Этот квартал...";
		chkThisQuarter.UseVisualStyleBackColor = true;
		chkThisQuarter.CheckedChanged += new System.EventHandler(chkThisQuarter_CheckedChanged);
		lnkPreviousQuarter.AutoSize = true;
		lnkPreviousQuarter.Font = new System.Drawing.Font("Tahoma", 9f);
		lnkPreviousQuarter.Location = new System.Drawing.Point(135, 97);
		lnkPreviousQuarter.Name = "LinkLabel2_2";
		lnkPreviousQuarter.Size = new System.Drawing.Size(50, 15);
		lnkPreviousQuarter.TabIndex = 7;
		lnkPreviousQuarter.TabStop = true;
		lnkPreviousQuarter.Text = "Выбрать";
		lnkPreviousQuarter.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(lnkPreviousQuarter_LinkClicked);
		chkPreviousQuarter.AutoSize = true;
		chkPreviousQuarter.Font = new System.Drawing.Font("Tahoma", 9f);
		chkPreviousQuarter.Location = new System.Drawing.Point(8, 96);
		chkPreviousQuarter.Name = "CheckBox1_2";
		chkPreviousQuarter.Size = new System.Drawing.Size(126, 19);
		chkPreviousQuarter.TabIndex = 6;
		chkPreviousQuarter.Text = "Прошлый квартал...";
		chkPreviousQuarter.UseVisualStyleBackColor = true;
		chkPreviousQuarter.CheckedChanged += new System.EventHandler(chkPreviousQuarter_CheckedChanged);
		lnkThisMonth.AutoSize = true;
		lnkThisMonth.Font = new System.Drawing.Font("Tahoma", 9f);
		lnkThisMonth.Location = new System.Drawing.Point(135, 73);
		lnkThisMonth.Name = "LinkLabel2_1";
		lnkThisMonth.Size = new System.Drawing.Size(50, 15);
		lnkThisMonth.TabIndex = 5;
		lnkThisMonth.TabStop = true;
		lnkThisMonth.Text = "Выбрать";
		lnkThisMonth.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(lnkThisMonth_LinkClicked);
		chkThisMonth.AutoSize = true;
		chkThisMonth.Font = new System.Drawing.Font("Tahoma", 9f);
		chkThisMonth.Location = new System.Drawing.Point(8, 72);
		chkThisMonth.Name = "CheckBox1_1";
		chkThisMonth.Size = new System.Drawing.Size(105, 19);
		chkThisMonth.TabIndex = 4;
		chkThisMonth.Text = "Этот месяц по...";
		chkThisMonth.UseVisualStyleBackColor = true;
		chkThisMonth.CheckedChanged += new System.EventHandler(chkThisMonth_CheckedChanged);
		lnkPreviousMonth.AutoSize = true;
		lnkPreviousMonth.Font = new System.Drawing.Font("Tahoma", 9f);
		lnkPreviousMonth.Location = new System.Drawing.Point(135, 49);
		lnkPreviousMonth.Name = "LinkLabel2_0";
		lnkPreviousMonth.Size = new System.Drawing.Size(50, 15);
		lnkPreviousMonth.TabIndex = 3;
		lnkPreviousMonth.TabStop = true;
		lnkPreviousMonth.Text = "Выбрать";
		lnkPreviousMonth.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(lnkPreviousMonth_LinkClicked);
		chkPreviousMonth.AutoSize = true;
		chkPreviousMonth.Font = new System.Drawing.Font("Tahoma", 9f);
		chkPreviousMonth.Location = new System.Drawing.Point(8, 48);
		chkPreviousMonth.Name = "CheckBox1_0";
		chkPreviousMonth.Size = new System.Drawing.Size(120, 19);
		chkPreviousMonth.TabIndex = 2;
		chkPreviousMonth.Text = "Прошлый месяц по...";
		chkPreviousMonth.UseVisualStyleBackColor = true;
		chkPreviousMonth.CheckedChanged += new System.EventHandler(chkPreviousMonth_CheckedChanged);
		lnkCurrentMonth.AutoSize = true;
		lnkCurrentMonth.Font = new System.Drawing.Font("Tahoma", 9f);
		lnkCurrentMonth.Location = new System.Drawing.Point(135, 25);
		lnkCurrentMonth.Name = "LinkLabel2";
		lnkCurrentMonth.Size = new System.Drawing.Size(50, 15);
		lnkCurrentMonth.TabIndex = 1;
		lnkCurrentMonth.TabStop = true;
		lnkCurrentMonth.Text = "Выбрать";
		lnkCurrentMonth.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(lnkCurrentMonth_LinkClicked);
		chkCurrentMonth.AutoSize = true;
		chkCurrentMonth.Font = new System.Drawing.Font("Tahoma", 9f);
		chkCurrentMonth.Location = new System.Drawing.Point(8, 24);
		chkCurrentMonth.Name = "CheckBox1";
		chkCurrentMonth.Size = new System.Drawing.Size(117, 19);
		chkCurrentMonth.TabIndex = 0;
		chkCurrentMonth.Text = "Текущий месяц...";
		chkCurrentMonth.UseVisualStyleBackColor = true;
		chkCurrentMonth.CheckedChanged += new System.EventHandler(chkCurrentMonth_CheckedChanged);
		panelBottom.BackColor = System.Drawing.Color.Wheat;
		panelBottom.Controls.Add(lblBottomHint);
		panelBottom.Controls.Add(lblBottomTitle);
		panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
		panelBottom.Location = new System.Drawing.Point(0, 257);
		panelBottom.Name = "Panel1_2";
		panelBottom.Size = new System.Drawing.Size(556, 150);
		panelBottom.TabIndex = 19;
		lblBottomHint.Dock = System.Windows.Forms.DockStyle.Fill;
		lblBottomHint.Location = new System.Drawing.Point(40, 0);
		lblBottomHint.Name = "Label3_2";
		lblBottomHint.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
		lblBottomHint.Size = new System.Drawing.Size(516, 150);
		lblBottomHint.TabIndex = 0;
		lblBottomHint.Text = (string)resources.GetObject("Label3_2.Text");
		lblBottomTitle.AutoSize = true;
		lblBottomTitle.Dock = System.Windows.Forms.DockStyle.Left;
		lblBottomTitle.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Bold);
		lblBottomTitle.ForeColor = System.Drawing.Color.SteelBlue;
		lblBottomTitle.Location = new System.Drawing.Point(0, 0);
		lblBottomTitle.Name = "Label1_1";
		lblBottomTitle.Padding = new System.Windows.Forms.Padding(3, 5, 0, 0);
		lblBottomTitle.Size = new System.Drawing.Size(40, 20);
		lblBottomTitle.TabIndex = 15;
		lblBottomTitle.Text = "Пояснение";
		AutoScaleDimensions = new System.Drawing.SizeF(7f, 15f);
		AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		ClientSize = new System.Drawing.Size(556, 407);
		Controls.Add(panelBottom);
		Controls.Add(grpDates);
		Controls.Add(panelTop);
		Controls.Add(toolStrip);
		Font = new System.Drawing.Font("Tahoma", 9f);
		FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
		Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
		KeyPreview = true;
		MaximizeBox = false;
		MinimizeBox = false;
		Name = "frmValues";
		ShowInTaskbar = false;
		StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		Text = "Регистр продаж аптечного учреждения";
		Load += new System.EventHandler(OptionsForm_Load);
		toolStrip.ResumeLayout(false);
		toolStrip.PerformLayout();
		panelTop.ResumeLayout(false);
		panelTop.PerformLayout();
		grpDates.ResumeLayout(false);
		grpDates.PerformLayout();
		panelBottom.ResumeLayout(false);
		panelBottom.PerformLayout();
		ResumeLayout(false);
		PerformLayout();
	}	
}
