/*
 * Shows a modal dialog for editing a ReportFilter. The caller passes the filter in with SetOptions
 * before the form loads. On load, LoadOptions copies every filter value into the controls. OK runs
 * SaveOptions, which checks the input and then writes every control back into that same filter
 * object. Focus and enable/visible rules for the date range and last-run inputs are applied by
 * UpdateControlStates, both after loading and whenever the trend, range or saved controls change.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

internal sealed class SettingsForm : Form
{
	public SettingsForm()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Returns the same object that SetOptions stored, not a copy, so changes made by SaveOptions
	/// are visible to the caller afterwards.
	/// </summary>
	public ReportFilter GetOptions()
	{
		return options;
	}

	/// <summary>
	/// Must be called before the form loads, because OnFormLoad reads the filter straight away and
	/// would fail if it were still null.
	/// </summary>
	public void SetOptions(ReportFilter value)
	{
		options = value;
	}

	private void OnFormLoad(object sender, EventArgs e)
	{
		LoadOptions();
	}

	/// <summary>
	/// Copies each filter value into its control. The loading flag is raised for the whole pass, so
	/// the change handlers fired by these assignments skip UpdateControlStates until the single
	/// call at the end.
	/// </summary>
	private void LoadOptions()
	{
		loading = true;
		includeTotalsCheckBox.Checked = GetOptions().IncludeTotals();
		includeDetailsCheckBox.Checked = GetOptions().IncludeDetails();
		includeNotesCheckBox.Checked = GetOptions().IncludeNotes();
		includeHeaderCheckBox.Checked = GetOptions().IncludeHeader();
		includeFooterCheckBox.Checked = GetOptions().IncludeFooter();
		groupByDateCheckBox.Checked = GetOptions().GroupByDate();
		sortAscendingCheckBox.Checked = GetOptions().SortAscending();
		showZeroRowsCheckBox.Checked = GetOptions().ShowZeroRows();
		showPercentagesCheckBox.Checked = GetOptions().ShowPercentages();
		showChartsCheckBox.Checked = GetOptions().ShowCharts();
		showLegendCheckBox.Checked = GetOptions().ShowLegend();
		useCompactLayoutCheckBox.Checked = GetOptions().UseCompactLayout();
		printOnLoadCheckBox.Checked = GetOptions().PrintOnLoad();
		exportCsvCheckBox.Checked = GetOptions().ExportCsv();
		showGridLinesCheckBox.Checked = GetOptions().ShowGridLines();
		autoRefreshCheckBox.Checked = GetOptions().AutoRefresh();
		confirmDeleteCheckBox.Checked = GetOptions().ConfirmDelete();
		showSubtotalsCheckBox.Checked = GetOptions().ShowSubtotals();
		showRowNumbersCheckBox.Checked = GetOptions().ShowRowNumbers();
		highlightNegativesCheckBox.Checked = GetOptions().HighlightNegatives();
		showTrendCheckBox.Checked = GetOptions().ShowTrend();
		// The enum's numeric value is used directly as the index into the eight combo entries, so
		// enum order and item order must match.
		rangeComboBox.SelectedIndex = (int)GetOptions().Range();
		startDateInput.SelectedDate = GetOptions().StartDate();
		endDateInput.SelectedDate = GetOptions().EndDate();
		filteredCheckBox.Checked = GetOptions().IsFiltered();
		savedCheckBox.Checked = GetOptions().IsSaved();
		lastRunDateInput.SelectedDate = GetOptions().LastRun();
		enabledCheckBox.Checked = GetOptions().Enabled();
		// Read-only display; this text is shown but never written back to the filter.
		hostValueLabel.Text = GetOptions().Host().GetDatabase().GetDescription();
		UpdateControlStates();
		loading = false;
	}

	/// <summary>
	/// Returns false and leaves the filter unchanged if validation fails; otherwise writes every
	/// control into the filter and returns true.
	/// </summary>
	private bool SaveOptions()
	{
		// Rejects the case where all twenty checkboxes in the content group are cleared. The trend
		// checkbox is not part of this check.
		if (!includeTotalsCheckBox.Checked)
		{
			if (!includeDetailsCheckBox.Checked && !includeNotesCheckBox.Checked && !includeHeaderCheckBox.Checked && !includeFooterCheckBox.Checked && !groupByDateCheckBox.Checked && !sortAscendingCheckBox.Checked && !showZeroRowsCheckBox.Checked && !showPercentagesCheckBox.Checked && !showChartsCheckBox.Checked && !showLegendCheckBox.Checked && !useCompactLayoutCheckBox.Checked && !printOnLoadCheckBox.Checked && !exportCsvCheckBox.Checked && !showGridLinesCheckBox.Checked && !autoRefreshCheckBox.Checked && !confirmDeleteCheckBox.Checked && !showSubtotalsCheckBox.Checked && !showRowNumbersCheckBox.Checked && !highlightNegativesCheckBox.Checked)
			{
				GetOptions().Host().ShowWarning(ResourceStrings.ye(1574695559));
				return false;
			}
		}
		DateTime startDate;
		DateTime endDate;
		// The start/end order is only checked when the trend is on and the custom range is chosen,
		// because those are the only inputs stored as typed.
		if (showTrendCheckBox.Checked && rangeComboBox.SelectedIndex == (int)DateRange.Custom)
		{
			// Compares calendar dates only, so equal days with different times pass.
			if (endDateInput.SelectedDate.Date < startDateInput.SelectedDate.Date)
			{
				GetOptions().Host().ShowWarning(ResourceStrings.ye(1574647279));
				return false;
			}
		}
		GetOptions().SetIncludeTotals(includeTotalsCheckBox.Checked);
		GetOptions().SetIncludeDetails(includeDetailsCheckBox.Checked);
		GetOptions().SetIncludeNotes(includeNotesCheckBox.Checked);
		GetOptions().SetIncludeHeader(includeHeaderCheckBox.Checked);
		GetOptions().SetIncludeFooter(includeFooterCheckBox.Checked);
		GetOptions().SetGroupByDate(groupByDateCheckBox.Checked);
		GetOptions().SetSortAscending(sortAscendingCheckBox.Checked);
		GetOptions().SetShowZeroRows(showZeroRowsCheckBox.Checked);
		GetOptions().SetShowPercentages(showPercentagesCheckBox.Checked);
		GetOptions().SetShowCharts(showChartsCheckBox.Checked);
		GetOptions().SetShowLegend(showLegendCheckBox.Checked);
		GetOptions().SetUseCompactLayout(useCompactLayoutCheckBox.Checked);
		GetOptions().SetPrintOnLoad(printOnLoadCheckBox.Checked);
		GetOptions().SetExportCsv(exportCsvCheckBox.Checked);
		GetOptions().SetShowGridLines(showGridLinesCheckBox.Checked);
		GetOptions().SetAutoRefresh(autoRefreshCheckBox.Checked);
		GetOptions().SetConfirmDelete(confirmDeleteCheckBox.Checked);
		GetOptions().SetShowSubtotals(showSubtotalsCheckBox.Checked);
		GetOptions().SetShowRowNumbers(showRowNumbersCheckBox.Checked);
		GetOptions().SetHighlightNegatives(highlightNegativesCheckBox.Checked);
		GetOptions().SetShowTrend(showTrendCheckBox.Checked);
		GetOptions().SetRange((DateRange)rangeComboBox.SelectedIndex);
		// Time parts are dropped, so a picked value at 14:54 is stored as midnight of that day.
		GetOptions().SetStartDate(startDateInput.SelectedDate.Date);
		GetOptions().SetEndDate(endDateInput.SelectedDate.Date);
		GetOptions().SetIsFiltered(filteredCheckBox.Checked);
		GetOptions().SetIsSaved(savedCheckBox.Checked);
		GetOptions().SetLastRun(lastRunDateInput.SelectedDate.Date);
		GetOptions().SetEnabled(enabledCheckBox.Checked);
		// For any preset range, the dates just stored from the pickers are overwritten by the
		// range that ComputeRange derives from the preset.
		if (GetOptions().ShowTrend() && GetOptions().Range() != DateRange.Custom)
		{
			GetOptions().ComputeRange(GetOptions().Range(), out startDate, out endDate);
			GetOptions().SetStartDate(startDate);
			GetOptions().SetEndDate(endDate);
		}
		return true;
	}

	/// <summary>
	/// Trend off disables the range combo and both date pickers. The pickers and their labels are
	/// shown only while the first range entry (index 0) is selected. The last-run picker follows
	/// the saved checkbox.
	/// </summary>
	private void UpdateControlStates()
	{
		rangeComboBox.Enabled = showTrendCheckBox.Checked;
		startDateInput.Enabled = showTrendCheckBox.Checked;
		endDateInput.Enabled = showTrendCheckBox.Checked;
		bool flag = rangeComboBox.SelectedIndex == 0;
		startDateInput.Visible = flag;
		endDateInput.Visible = flag;
		startDateLabel.Visible = flag;
		endDateLabel.Visible = flag;
		lastRunDateInput.Enabled = savedCheckBox.Checked;
	}

	private void OnCancelClick(object sender, EventArgs e)
	{
		CancelDialog();
	}

	private void CancelDialog()
	{
		DialogResult = DialogResult.Cancel;
	}

	private void OnOkClick(object sender, EventArgs e)
	{
		AcceptDialog();
	}

	/// <summary>
	/// Setting DialogResult closes the modal form. When SaveOptions returns false, the form stays
	/// open so the user can correct the input after the warning.
	/// </summary>
	private void AcceptDialog()
	{
		// Focus moves off the control being edited before any values are read.
		toolStrip.Select();
		if (SaveOptions())
		{
			DialogResult = DialogResult.OK;
		}
	}

	/// <summary>
	/// The three change handlers share the same guard, so they do nothing while LoadOptions is
	/// filling the controls.
	/// </summary>
	private void OnShowTrendCheckedChanged(object sender, EventArgs e)
	{
		if (!loading)
		{
			UpdateControlStates();
		}
	}

	private void OnSavedCheckedChanged(object sender, EventArgs e)
	{
		if (!loading)
		{
			UpdateControlStates();
		}
	}

	private void OnRangeSelectedIndexChanged(object sender, EventArgs e)
	{
		if (!loading)
		{
			UpdateControlStates();
		}
	}

	/// <summary>
	/// Disposes the component container only when called from Dispose rather than from a finalizer,
	/// then lets the base form release its controls.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds the two group boxes, the tool strip and the bottom info panel. It also wires the
	/// OK/Cancel clicks, the trend, saved and range change events, and the Load event.
	/// </summary>
	private void InitializeComponent()
	{
		ComponentResourceManager resources = new ComponentResourceManager(typeof(SettingsForm));
		toolStrip = new ToolStrip();
		okButton = new ToolStripButton();
		cancelButton = new ToolStripButton();
		contentGroupBox = new GroupBox();
		highlightNegativesCheckBox = new CheckBox();
		showRowNumbersCheckBox = new CheckBox();
		showSubtotalsCheckBox = new CheckBox();
		confirmDeleteCheckBox = new CheckBox();
		autoRefreshCheckBox = new CheckBox();
		showGridLinesCheckBox = new CheckBox();
		exportCsvCheckBox = new CheckBox();
		printOnLoadCheckBox = new CheckBox();
		useCompactLayoutCheckBox = new CheckBox();
		showLegendCheckBox = new CheckBox();
		showChartsCheckBox = new CheckBox();
		showPercentagesCheckBox = new CheckBox();
		sortAscendingCheckBox = new CheckBox();
		groupByDateCheckBox = new CheckBox();
		showZeroRowsCheckBox = new CheckBox();
		includeFooterCheckBox = new CheckBox();
		includeHeaderCheckBox = new CheckBox();
		includeNotesCheckBox = new CheckBox();
		includeDetailsCheckBox = new CheckBox();
		includeTotalsCheckBox = new CheckBox();
		optionsGroupBox = new GroupBox();
		enabledCheckBox = new CheckBox();
		hostValueLabel = new Label();
		hostCaptionLabel = new Label();
		lastRunDateInput = new DateInput();
		savedCheckBox = new CheckBox();
		filteredCheckBox = new CheckBox();
		endDateLabel = new Label();
		startDateLabel = new Label();
		endDateInput = new DateInput();
		startDateInput = new DateInput();
		rangeComboBox = new ComboBox();
		showTrendCheckBox = new CheckBox();
		infoPanel = new Panel();
		infoTextLabel = new Label();
		infoTitleLabel = new Label();
		toolStrip.SuspendLayout();
		contentGroupBox.SuspendLayout();
		optionsGroupBox.SuspendLayout();
		infoPanel.SuspendLayout();
		SuspendLayout();
		ToolStripItemCollection items = toolStrip.Items;
		ToolStripItem[] array = new ToolStripItem[2];
		array[0] = okButton;
		array[1] = cancelButton;
		items.AddRange(array);
		toolStrip.Location = new Point(0, 0);
		toolStrip.Name = ResourceStrings.ye(1574678326);
		toolStrip.ShowItemToolTips = false;
		toolStrip.Size = new Size(634, 25);
		toolStrip.TabIndex = 7;
		okButton.AutoToolTip = false;
		okButton.Image = (Image)resources.GetObject(ResourceStrings.ye(1574696122));
		okButton.ImageTransparentColor = Color.Magenta;
		okButton.Name = ResourceStrings.ye(1574696072);
		okButton.Size = new Size(86, 22);
		okButton.Text = ResourceStrings.ye(1574695424);
		okButton.Click += new EventHandler(OnOkClick);
		cancelButton.AutoToolTip = false;
		cancelButton.Image = (Image)resources.GetObject(ResourceStrings.ye(1574676537));
		cancelButton.ImageTransparentColor = Color.Magenta;
		cancelButton.Name = ResourceStrings.ye(1574676499);
		cancelButton.Size = new Size(51, 22);
		cancelButton.Text = ResourceStrings.ye(1574696093);
		cancelButton.Click += new EventHandler(OnCancelClick);
		contentGroupBox.Controls.Add(highlightNegativesCheckBox);
		contentGroupBox.Controls.Add(showRowNumbersCheckBox);
		contentGroupBox.Controls.Add(showSubtotalsCheckBox);
		contentGroupBox.Controls.Add(confirmDeleteCheckBox);
		contentGroupBox.Controls.Add(autoRefreshCheckBox);
		contentGroupBox.Controls.Add(showGridLinesCheckBox);
		contentGroupBox.Controls.Add(exportCsvCheckBox);
		contentGroupBox.Controls.Add(printOnLoadCheckBox);
		contentGroupBox.Controls.Add(useCompactLayoutCheckBox);
		contentGroupBox.Controls.Add(showLegendCheckBox);
		contentGroupBox.Controls.Add(showChartsCheckBox);
		contentGroupBox.Controls.Add(showPercentagesCheckBox);
		contentGroupBox.Controls.Add(sortAscendingCheckBox);
		contentGroupBox.Controls.Add(groupByDateCheckBox);
		contentGroupBox.Controls.Add(showZeroRowsCheckBox);
		contentGroupBox.Controls.Add(includeFooterCheckBox);
		contentGroupBox.Controls.Add(includeHeaderCheckBox);
		contentGroupBox.Controls.Add(includeNotesCheckBox);
		contentGroupBox.Controls.Add(includeDetailsCheckBox);
		contentGroupBox.Controls.Add(includeTotalsCheckBox);
		contentGroupBox.Font = new Font(ResourceStrings.ye(1574681766), 9f, FontStyle.Bold);
		contentGroupBox.Location = new Point(12, 32);
		contentGroupBox.Name = ResourceStrings.ye(1574695548);
		contentGroupBox.Size = new Size(610, 152);
		contentGroupBox.TabIndex = 19;
		contentGroupBox.TabStop = false;
		contentGroupBox.Text = ResourceStrings.ye(1574695510);
		highlightNegativesCheckBox.AutoSize = true;
		highlightNegativesCheckBox.Font = new Font(ResourceStrings.ye(1574681766), 9f);
		highlightNegativesCheckBox.Location = new Point(458, 122);
		highlightNegativesCheckBox.Name = ResourceStrings.ye(1574647040);
		highlightNegativesCheckBox.Size = new Size(111, 19);
		highlightNegativesCheckBox.TabIndex = 19;
		highlightNegativesCheckBox.Text = ResourceStrings.ye(1574647069);
		highlightNegativesCheckBox.UseVisualStyleBackColor = true;
		showRowNumbersCheckBox.AutoSize = true;
		showRowNumbersCheckBox.Font = new Font(ResourceStrings.ye(1574681766), 9f);
		showRowNumbersCheckBox.Location = new Point(458, 96);
		showRowNumbersCheckBox.Name = ResourceStrings.ye(1574647108);
		showRowNumbersCheckBox.Size = new Size(130, 19);
		showRowNumbersCheckBox.TabIndex = 18;
		showRowNumbersCheckBox.Text = ResourceStrings.ye(1574647463);
		showRowNumbersCheckBox.UseVisualStyleBackColor = true;
		showSubtotalsCheckBox.AutoSize = true;
		showSubtotalsCheckBox.Font = new Font(ResourceStrings.ye(1574681766), 9f);
		showSubtotalsCheckBox.Location = new Point(458, 72);
		showSubtotalsCheckBox.Name = ResourceStrings.ye(1574647484);
		showSubtotalsCheckBox.Size = new Size(104, 19);
		showSubtotalsCheckBox.TabIndex = 17;
		showSubtotalsCheckBox.Text = ResourceStrings.ye(1574647448);
		showSubtotalsCheckBox.UseVisualStyleBackColor = true;
		confirmDeleteCheckBox.AutoSize = true;
		confirmDeleteCheckBox.Font = new Font(ResourceStrings.ye(1574681766), 9f);
		confirmDeleteCheckBox.Location = new Point(458, 48);
		confirmDeleteCheckBox.Name = ResourceStrings.ye(1574647549);
		confirmDeleteCheckBox.Size = new Size(123, 19);
		confirmDeleteCheckBox.TabIndex = 16;
		confirmDeleteCheckBox.Text = ResourceStrings.ye(1574647519);
		confirmDeleteCheckBox.UseVisualStyleBackColor = true;
		autoRefreshCheckBox.AutoSize = true;
		autoRefreshCheckBox.Font = new Font(ResourceStrings.ye(1574681766), 9f);
		autoRefreshCheckBox.Location = new Point(458, 24);
		autoRefreshCheckBox.Name = ResourceStrings.ye(1574647351);
		autoRefreshCheckBox.Size = new Size(142, 19);
		autoRefreshCheckBox.TabIndex = 15;
		autoRefreshCheckBox.Text = ResourceStrings.ye(1574647316);
		autoRefreshCheckBox.UseVisualStyleBackColor = true;
		showGridLinesCheckBox.AutoSize = true;
		showGridLinesCheckBox.Font = new Font(ResourceStrings.ye(1574681766), 9f);
		showGridLinesCheckBox.Location = new Point(308, 122);
		showGridLinesCheckBox.Name = ResourceStrings.ye(1574647411);
		showGridLinesCheckBox.Size = new Size(123, 19);
		showGridLinesCheckBox.TabIndex = 14;
		showGridLinesCheckBox.Text = ResourceStrings.ye(1574647378);
		showGridLinesCheckBox.UseVisualStyleBackColor = true;
		exportCsvCheckBox.AutoSize = true;
		exportCsvCheckBox.Font = new Font(ResourceStrings.ye(1574681766), 9f);
		exportCsvCheckBox.Location = new Point(308, 96);
		exportCsvCheckBox.Name = ResourceStrings.ye(1574647737);
		exportCsvCheckBox.Size = new Size(117, 19);
		exportCsvCheckBox.TabIndex = 13;
		exportCsvCheckBox.Text = ResourceStrings.ye(1574647698);
		exportCsvCheckBox.UseVisualStyleBackColor = true;
		printOnLoadCheckBox.AutoSize = true;
		printOnLoadCheckBox.Font = new Font(ResourceStrings.ye(1574681766), 9f);
		printOnLoadCheckBox.Location = new Point(308, 72);
		printOnLoadCheckBox.Name = ResourceStrings.ye(1574647797);
		printOnLoadCheckBox.Size = new Size(124, 19);
		printOnLoadCheckBox.TabIndex = 12;
		printOnLoadCheckBox.Text = ResourceStrings.ye(1574647759);
		printOnLoadCheckBox.UseVisualStyleBackColor = true;
		useCompactLayoutCheckBox.AutoSize = true;
		useCompactLayoutCheckBox.Font = new Font(ResourceStrings.ye(1574681766), 9f);
		useCompactLayoutCheckBox.Location = new Point(308, 48);
		useCompactLayoutCheckBox.Name = ResourceStrings.ye(1574647604);
		useCompactLayoutCheckBox.Size = new Size(122, 19);
		useCompactLayoutCheckBox.TabIndex = 11;
		useCompactLayoutCheckBox.Text = ResourceStrings.ye(1574647569);
		useCompactLayoutCheckBox.UseVisualStyleBackColor = true;
		showLegendCheckBox.AutoSize = true;
		showLegendCheckBox.Font = new Font(ResourceStrings.ye(1574681766), 9f);
		showLegendCheckBox.Location = new Point(308, 24);
		showLegendCheckBox.Name = ResourceStrings.ye(1574647616);
		showLegendCheckBox.Size = new Size(121, 19);
		showLegendCheckBox.TabIndex = 10;
		showLegendCheckBox.Text = ResourceStrings.ye(1574647642);
		showLegendCheckBox.UseVisualStyleBackColor = true;
		showChartsCheckBox.AutoSize = true;
		showChartsCheckBox.Font = new Font(ResourceStrings.ye(1574681766), 9f);
		showChartsCheckBox.Location = new Point(158, 122);
		showChartsCheckBox.Name = ResourceStrings.ye(1574645891);
		showChartsCheckBox.Size = new Size(113, 19);
		showChartsCheckBox.TabIndex = 9;
		showChartsCheckBox.Text = ResourceStrings.ye(1574645986);
		showChartsCheckBox.UseVisualStyleBackColor = true;
		showPercentagesCheckBox.AutoSize = true;
		showPercentagesCheckBox.Font = new Font(ResourceStrings.ye(1574681766), 9f);
		showPercentagesCheckBox.Location = new Point(158, 96);
		showPercentagesCheckBox.Name = ResourceStrings.ye(1574646011);
		showPercentagesCheckBox.Size = new Size(115, 19);
		showPercentagesCheckBox.TabIndex = 8;
		showPercentagesCheckBox.Text = ResourceStrings.ye(1574645964);
		showPercentagesCheckBox.UseVisualStyleBackColor = true;
		sortAscendingCheckBox.AutoSize = true;
		sortAscendingCheckBox.Font = new Font(ResourceStrings.ye(1574681766), 9f);
		sortAscendingCheckBox.Location = new Point(158, 48);
		sortAscendingCheckBox.Name = ResourceStrings.ye(1574695681);
		sortAscendingCheckBox.Size = new Size(99, 19);
		sortAscendingCheckBox.TabIndex = 6;
		sortAscendingCheckBox.Text = ResourceStrings.ye(1574695709);
		sortAscendingCheckBox.UseVisualStyleBackColor = true;
		groupByDateCheckBox.AutoSize = true;
		groupByDateCheckBox.Font = new Font(ResourceStrings.ye(1574681766), 9f);
		groupByDateCheckBox.Location = new Point(158, 24);
		groupByDateCheckBox.Name = ResourceStrings.ye(1574694055);
		groupByDateCheckBox.Size = new Size(118, 19);
		groupByDateCheckBox.TabIndex = 5;
		groupByDateCheckBox.Text = ResourceStrings.ye(1574694017);
		groupByDateCheckBox.UseVisualStyleBackColor = true;
		showZeroRowsCheckBox.AutoSize = true;
		showZeroRowsCheckBox.Font = new Font(ResourceStrings.ye(1574681766), 9f);
		showZeroRowsCheckBox.Location = new Point(158, 72);
		showZeroRowsCheckBox.Name = ResourceStrings.ye(1574645799);
		showZeroRowsCheckBox.Size = new Size(121, 19);
		showZeroRowsCheckBox.TabIndex = 7;
		showZeroRowsCheckBox.Text = ResourceStrings.ye(1574645817);
		showZeroRowsCheckBox.UseVisualStyleBackColor = true;
		includeFooterCheckBox.AutoSize = true;
		includeFooterCheckBox.Font = new Font(ResourceStrings.ye(1574681766), 9f);
		includeFooterCheckBox.Location = new Point(8, 122);
		includeFooterCheckBox.Name = ResourceStrings.ye(1574693900);
		includeFooterCheckBox.Size = new Size(105, 19);
		includeFooterCheckBox.TabIndex = 4;
		includeFooterCheckBox.Text = ResourceStrings.ye(1574693992);
		includeFooterCheckBox.UseVisualStyleBackColor = true;
		includeHeaderCheckBox.AutoSize = true;
		includeHeaderCheckBox.Font = new Font(ResourceStrings.ye(1574681766), 9f);
		includeHeaderCheckBox.Location = new Point(8, 96);
		includeHeaderCheckBox.Name = ResourceStrings.ye(1574693977);
		includeHeaderCheckBox.Size = new Size(126, 19);
		includeHeaderCheckBox.TabIndex = 3;
		includeHeaderCheckBox.Text = ResourceStrings.ye(1574694321);
		includeHeaderCheckBox.UseVisualStyleBackColor = true;
		includeNotesCheckBox.AutoSize = true;
		includeNotesCheckBox.Font = new Font(ResourceStrings.ye(1574681766), 9f);
		includeNotesCheckBox.Location = new Point(8, 72);
		includeNotesCheckBox.Name = ResourceStrings.ye(1574694374);
		includeNotesCheckBox.Size = new Size(105, 19);
		includeNotesCheckBox.TabIndex = 2;
		includeNotesCheckBox.Text = ResourceStrings.ye(1574694395);
		includeNotesCheckBox.UseVisualStyleBackColor = true;
		includeDetailsCheckBox.AutoSize = true;
		includeDetailsCheckBox.Font = new Font(ResourceStrings.ye(1574681766), 9f);
		includeDetailsCheckBox.Location = new Point(8, 48);
		includeDetailsCheckBox.Name = ResourceStrings.ye(1574694183);
		includeDetailsCheckBox.Size = new Size(120, 19);
		includeDetailsCheckBox.TabIndex = 1;
		includeDetailsCheckBox.Text = ResourceStrings.ye(1574694202);
		includeDetailsCheckBox.UseVisualStyleBackColor = true;
		includeTotalsCheckBox.AutoSize = true;
		includeTotalsCheckBox.Font = new Font(ResourceStrings.ye(1574681766), 9f);
		includeTotalsCheckBox.Location = new Point(8, 24);
		includeTotalsCheckBox.Name = ResourceStrings.ye(1574694250);
		includeTotalsCheckBox.Size = new Size(117, 19);
		includeTotalsCheckBox.TabIndex = 0;
		includeTotalsCheckBox.Text = ResourceStrings.ye(1574694268);
		includeTotalsCheckBox.UseVisualStyleBackColor = true;
		optionsGroupBox.Controls.Add(enabledCheckBox);
		optionsGroupBox.Controls.Add(hostValueLabel);
		optionsGroupBox.Controls.Add(hostCaptionLabel);
		optionsGroupBox.Controls.Add(lastRunDateInput);
		optionsGroupBox.Controls.Add(savedCheckBox);
		optionsGroupBox.Controls.Add(filteredCheckBox);
		optionsGroupBox.Controls.Add(endDateLabel);
		optionsGroupBox.Controls.Add(startDateLabel);
		optionsGroupBox.Controls.Add(endDateInput);
		optionsGroupBox.Controls.Add(startDateInput);
		optionsGroupBox.Controls.Add(rangeComboBox);
		optionsGroupBox.Controls.Add(showTrendCheckBox);
		optionsGroupBox.Font = new Font(ResourceStrings.ye(1574681766), 9f, FontStyle.Bold);
		optionsGroupBox.Location = new Point(12, 187);
		optionsGroupBox.Name = ResourceStrings.ye(1574645777);
		optionsGroupBox.Size = new Size(610, 151);
		optionsGroupBox.TabIndex = 20;
		optionsGroupBox.TabStop = false;
		optionsGroupBox.Text = ResourceStrings.ye(1574645856);
		enabledCheckBox.AutoSize = true;
		enabledCheckBox.Font = new Font(ResourceStrings.ye(1574681766), 9f);
		enabledCheckBox.Location = new Point(8, 96);
		enabledCheckBox.Name = ResourceStrings.ye(1574645827);
		enabledCheckBox.Size = new Size(306, 19);
		enabledCheckBox.TabIndex = 11;
		enabledCheckBox.Text = ResourceStrings.ye(1574645855);
		enabledCheckBox.UseVisualStyleBackColor = true;
		hostValueLabel.AutoSize = true;
		hostValueLabel.Font = new Font(ResourceStrings.ye(1574681766), 9f);
		hostValueLabel.Location = new Point(170, 120);
		hostValueLabel.Name = ResourceStrings.ye(1574646216);
		hostValueLabel.Size = new Size(15, 15);
		hostValueLabel.TabIndex = 10;
		hostValueLabel.Text = ResourceStrings.ye(1574681687);
		hostCaptionLabel.AutoSize = true;
		hostCaptionLabel.Font = new Font(ResourceStrings.ye(1574681766), 9f);
		hostCaptionLabel.Location = new Point(8, 120);
		hostCaptionLabel.Name = ResourceStrings.ye(1574696033);
		hostCaptionLabel.Size = new Size(163, 15);
		hostCaptionLabel.TabIndex = 9;
		hostCaptionLabel.Text = ResourceStrings.ye(1574646049);
		lastRunDateInput.Font = new Font(ResourceStrings.ye(1574681766), 9f);
		lastRunDateInput.Format = DateTimePickerFormat.Short;
		lastRunDateInput.Location = new Point(397, 70);
		lastRunDateInput.Name = ResourceStrings.ye(1574646122);
		lastRunDateInput.Size = new Size(99, 23);
		lastRunDateInput.TabIndex = 8;
		lastRunDateInput.SelectedDate = new DateTime(2020, 5, 13, 14, 54, 36, 153);
		savedCheckBox.AutoSize = true;
		savedCheckBox.Font = new Font(ResourceStrings.ye(1574681766), 9f);
		savedCheckBox.Location = new Point(8, 72);
		savedCheckBox.Name = ResourceStrings.ye(1574646136);
		savedCheckBox.Size = new Size(386, 19);
		savedCheckBox.TabIndex = 7;
		savedCheckBox.Text = ResourceStrings.ye(1574646098);
		savedCheckBox.UseVisualStyleBackColor = true;
		savedCheckBox.CheckedChanged += new EventHandler(OnSavedCheckedChanged);
		filteredCheckBox.AutoSize = true;
		filteredCheckBox.Font = new Font(ResourceStrings.ye(1574681766), 9f);
		filteredCheckBox.Location = new Point(8, 48);
		filteredCheckBox.Name = ResourceStrings.ye(1574646485);
		filteredCheckBox.Size = new Size(339, 19);
		filteredCheckBox.TabIndex = 6;
		filteredCheckBox.Text = ResourceStrings.ye(1574646327);
		filteredCheckBox.UseVisualStyleBackColor = true;
		endDateLabel.AutoSize = true;
		endDateLabel.Font = new Font(ResourceStrings.ye(1574681766), 9f);
		endDateLabel.Location = new Point(410, 25);
		endDateLabel.Name = ResourceStrings.ye(1574646389);
		endDateLabel.Size = new Size(21, 15);
		endDateLabel.TabIndex = 5;
		endDateLabel.Text = ResourceStrings.ye(1574646362);
		startDateLabel.AutoSize = true;
		startDateLabel.Font = new Font(ResourceStrings.ye(1574681766), 9f);
		startDateLabel.Location = new Point(284, 24);
		startDateLabel.Name = ResourceStrings.ye(1574646691);
		startDateLabel.Size = new Size(21, 15);
		startDateLabel.TabIndex = 4;
		startDateLabel.Text = ResourceStrings.ye(1574646656);
		endDateInput.Font = new Font(ResourceStrings.ye(1574681766), 9f);
		endDateInput.Format = DateTimePickerFormat.Short;
		endDateInput.Location = new Point(434, 21);
		endDateInput.Name = ResourceStrings.ye(1574646665);
		endDateInput.Size = new Size(99, 23);
		endDateInput.TabIndex = 3;
		endDateInput.SelectedDate = new DateTime(2020, 5, 13, 14, 54, 36, 153);
		startDateInput.Font = new Font(ResourceStrings.ye(1574681766), 9f);
		startDateInput.Format = DateTimePickerFormat.Short;
		startDateInput.Location = new Point(308, 21);
		startDateInput.Name = ResourceStrings.ye(1574646759);
		startDateInput.Size = new Size(99, 23);
		startDateInput.TabIndex = 2;
		startDateInput.SelectedDate = new DateTime(2020, 5, 13, 14, 54, 36, 153);
		rangeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		rangeComboBox.Font = new Font(ResourceStrings.ye(1574681766), 9f);
		rangeComboBox.FormattingEnabled = true;
		rangeComboBox.Items.AddRange(new object[]
		{
			ResourceStrings.ye(1574646781),
			ResourceStrings.ye(1574646736),
			ResourceStrings.ye(1574646751),
			ResourceStrings.ye(1574646572),
			ResourceStrings.ye(1574646530),
			ResourceStrings.ye(1574646545),
			ResourceStrings.ye(1574646642),
			ResourceStrings.ye(1574646605)
		});
		rangeComboBox.Location = new Point(136, 21);
		rangeComboBox.Name = ResourceStrings.ye(1574646621);
		rangeComboBox.Size = new Size(135, 23);
		rangeComboBox.TabIndex = 1;
		rangeComboBox.SelectedIndexChanged += new EventHandler(OnRangeSelectedIndexChanged);
		showTrendCheckBox.AutoSize = true;
		showTrendCheckBox.Font = new Font(ResourceStrings.ye(1574681766), 9f);
		showTrendCheckBox.Location = new Point(8, 24);
		showTrendCheckBox.Name = ResourceStrings.ye(1574644921);
		showTrendCheckBox.Size = new Size(120, 19);
		showTrendCheckBox.TabIndex = 0;
		showTrendCheckBox.Text = ResourceStrings.ye(1574644885);
		showTrendCheckBox.UseVisualStyleBackColor = true;
		showTrendCheckBox.CheckedChanged += new EventHandler(OnShowTrendCheckedChanged);
		infoPanel.BackColor = Color.Wheat;
		infoPanel.Controls.Add(infoTextLabel);
		infoPanel.Controls.Add(infoTitleLabel);
		infoPanel.Dock = DockStyle.Bottom;
		infoPanel.Location = new Point(0, 349);
		infoPanel.Name = ResourceStrings.ye(1574676957);
		infoPanel.Size = new Size(634, 54);
		infoPanel.TabIndex = 21;
		infoTextLabel.Dock = DockStyle.Fill;
		infoTextLabel.Location = new Point(40, 0);
		infoTextLabel.Name = ResourceStrings.ye(1574695455);
		infoTextLabel.Padding = new Padding(0, 5, 0, 0);
		infoTextLabel.Size = new Size(594, 54);
		infoTextLabel.TabIndex = 0;
		infoTextLabel.Text = resources.GetString(ResourceStrings.ye(1574695529));
		infoTitleLabel.AutoSize = true;
		infoTitleLabel.Dock = DockStyle.Left;
		infoTitleLabel.Font = new Font(ResourceStrings.ye(1574681766), 9f, FontStyle.Bold);
		infoTitleLabel.ForeColor = Color.SteelBlue;
		infoTitleLabel.Location = new Point(0, 0);
		infoTitleLabel.Name = ResourceStrings.ye(1574688900);
		infoTitleLabel.Padding = new Padding(3, 5, 0, 0);
		infoTitleLabel.Size = new Size(40, 20);
		infoTitleLabel.TabIndex = 15;
		infoTitleLabel.Text = ResourceStrings.ye(1574676736);
		AutoScaleDimensions = new SizeF(7f, 15f);
		AutoScaleMode = AutoScaleMode.Font;
		ClientSize = new Size(634, 403);
		Controls.Add(infoPanel);
		Controls.Add(optionsGroupBox);
		Controls.Add(contentGroupBox);
		Controls.Add(toolStrip);
		Font = new Font(ResourceStrings.ye(1574681766), 9f);
		FormBorderStyle = FormBorderStyle.FixedSingle;
		Icon = (Icon)resources.GetObject(ResourceStrings.ye(1574675997));
		KeyPreview = true;
		MaximizeBox = false;
		MinimizeBox = false;
		Name = ResourceStrings.ye(1574644978);
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.CenterParent;
		Text = ResourceStrings.ye(1574694638);
		Load += new EventHandler(OnFormLoad);
		toolStrip.ResumeLayout(false);
		toolStrip.PerformLayout();
		contentGroupBox.ResumeLayout(false);
		contentGroupBox.PerformLayout();
		optionsGroupBox.ResumeLayout(false);
		optionsGroupBox.PerformLayout();
		infoPanel.ResumeLayout(false);
		infoPanel.PerformLayout();
		ResumeLayout(false);
		PerformLayout();
	}

	/// <summary>
	/// True only while LoadOptions runs; it suppresses the change handlers during that time.
	/// </summary>
	private bool loading;

	private IContainer components;

	private ToolStrip toolStrip;

	private ToolStripButton okButton;

	private ToolStripButton cancelButton;

	private GroupBox contentGroupBox;

	private CheckBox showPercentagesCheckBox;

	private CheckBox sortAscendingCheckBox;

	private CheckBox groupByDateCheckBox;

	private CheckBox showZeroRowsCheckBox;

	private CheckBox includeFooterCheckBox;

	private CheckBox includeHeaderCheckBox;

	private CheckBox includeNotesCheckBox;

	private CheckBox includeDetailsCheckBox;

	private CheckBox includeTotalsCheckBox;

	private CheckBox highlightNegativesCheckBox;

	private CheckBox showRowNumbersCheckBox;

	private CheckBox showSubtotalsCheckBox;

	private CheckBox confirmDeleteCheckBox;

	private CheckBox autoRefreshCheckBox;

	private CheckBox showGridLinesCheckBox;

	private CheckBox exportCsvCheckBox;

	private CheckBox printOnLoadCheckBox;

	private CheckBox useCompactLayoutCheckBox;

	private CheckBox showLegendCheckBox;

	private CheckBox showChartsCheckBox;

	private GroupBox optionsGroupBox;

	private ComboBox rangeComboBox;

	private CheckBox showTrendCheckBox;

	private DateInput startDateInput;

	private Label hostValueLabel;

	private Label hostCaptionLabel;

	private DateInput lastRunDateInput;

	private CheckBox savedCheckBox;

	private CheckBox filteredCheckBox;

	private Label endDateLabel;

	private Label startDateLabel;

	private DateInput endDateInput;

	private Panel infoPanel;

	private Label infoTextLabel;

	private Label infoTitleLabel;

	private CheckBox enabledCheckBox;

	/// <summary>
	/// The filter being edited, set through SetOptions and changed in place by SaveOptions.
	/// </summary>
	private ReportFilter options;
}
