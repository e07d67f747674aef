/*
 * Shows rows of a context table in a grid, colored by a status column, with legend counts per
 * status and two host toolbar buttons: one prints the bound rows as a report, the other opens the
 * history of the current row. SetContext must come before RefreshView, because LoadView reads the
 * menu strip, rules and data from that context. LoadView binds the table through one
 * BindingSource, which then drives button enabling, printing and row opening. Closing the form
 * detaches the button handlers.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

internal sealed class MainForm : Form
{
    private ToolStripButton printButton;
    private ToolStripButton openButton;
    private BindingSource bindingSource;
    private Font strikeoutFont;
    private IContainer components;
    private Panel mainPanel;
    private Panel gridPanel;
    private lcdgv.LCGrid grid;
    private Panel headerPanel;
    private PictureBox headerPicture;
    private Label headerLabel;
    private Panel legendPanel;
    private Label legendFooterLabel;
    private Label canceledCountLabel;
    private Label canceledLabel;
    private Label approvedCountLabel;
    private Label approvedLabel;
    private Label legendTitleLabel;
    private Label convertedSuffixLabel;
    private Label convertedCountLabel;
    private Label convertedLabel;
    private Panel emptyPanel;
    private Label emptyLabel;
    /// <summary>
    /// Null until SetContext; LoadView, PrintReport and OpenSelected dereference it without checks.
    /// </summary>
    private AppContext2 context;

    public MainForm()
    {
        InitializeComponent();
    }

    public AppContext2 GetContext()
    {
        return context;
    }

    public void SetContext(AppContext2 value)
    {
        context = value;
    }

    public bool RefreshView()
    {
        return LoadView();
    }

    /// <summary>
    /// Each button is the first match for its key in the host menu strip, so a missing key throws
    /// rather than returning false. Otherwise the method returns true.
    /// </summary>
    private bool LoadView()
    {
        //
        // Funcoes botões opções
        //
        printButton = (ToolStripButton)GetContext().Context.GetMainMenuStrip().Items.Find(ResourceStrings.ye(1574666310), false)[0];
        printButton.Text = ResourceStrings.ye(1574644945);
        printButton.Visible = true;
        printButton.Click += OnPrintClick;

        openButton = (ToolStripButton)GetContext().Context.GetMainMenuStrip().Items.Find(ResourceStrings.ye(1574682874), false)[0];
        openButton.Text = ResourceStrings.ye(1574644774);
        openButton.Visible = true;
        openButton.Click += OnOpenClick;

        headerLabel.Text = ResourceStrings.ye(1574644737);
        // With the trend rule on, the start and end dates in short date form are appended to the
        // header through a format string.
        if (GetContext().Rules.ShowTrend())
        {
            headerLabel.Text += string.Format(ResourceStrings.ye(1574644802), GetContext().Rules.StartDate().ToShortDateString(), GetContext().Rules.EndDate().ToShortDateString());
        }
        // These override several designer values; for example, FullText and UseSimpleBackColor go
        // from false to true, and VisibleFullTextButton goes from true to false.
        grid.InterlockingSignal = ResourceStrings.ye(1574667083);
        grid.SetGridSimpleColors();
        grid.UseSimpleBackColor = true;
        grid.UseClasicDataGridViewMouseWheel = true;
        grid.AllowSelectRows = false;
        grid.AllowSearch = true;
        grid.FullText = true;
        grid.VisibleFullTextButton = false;
        grid.AllowSortColumns = true;
        grid.AllowSelectColumns = false;
        grid.dgwMain.RowHeadersVisible = false;
        grid.ZebraGridColor = Color.FromArgb(247, 247, 247);
        grid.dgwMain.BorderStyle = BorderStyle.None;
        grid.dgwMain.Font = Font;
        grid.dgwMain.RowTemplate.Height = 22;
        grid.AddColumn(ResourceStrings.ye(1574668051), ResourceStrings.ye(1574668051), true, 120);
        grid.AddColumn(ResourceStrings.ye(1574682901), ResourceStrings.ye(1574644825), true, 100);
        grid.AddColumn(ResourceStrings.ye(1574649484), ResourceStrings.ye(1574645171), true, 100);
        grid.AddColumn(ResourceStrings.ye(1574682957), ResourceStrings.ye(1574645136), true, 250);
        // The amount column header embeds the database currency symbol; the column is right
        // aligned and has its own format string.
        grid.AddColumn(ResourceStrings.ye(1574682888), string.Format(ResourceStrings.ye(1574645222), GetContext().Context.GetDatabase().GetCurrencySymbol()), new DataGridViewTextBoxCell(), DataGridViewContentAlignment.TopRight, ResourceStrings.ye(1574649714), true, 120);
        grid.AddColumn(ResourceStrings.ye(1574667653), ResourceStrings.ye(1574667653), true, 250);
        grid.AddColumn(ResourceStrings.ye(1574649503), ResourceStrings.ye(1574645201), true, 140);
        grid.AddColumn(ResourceStrings.ye(1574683201), ResourceStrings.ye(1574683201), true, 140);
        grid.AddColumn(ResourceStrings.ye(1574667946), ResourceStrings.ye(1574645028), true, 90);
        grid.dgwMain.RowHeadersDefaultCellStyle = grid.dgwMain.DefaultCellStyle;
        grid.dgwMain.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
        grid.dgwMain.CellBorderStyle = DataGridViewCellBorderStyle.None;
        grid.dgwMain.BackgroundColor = Color.White;
        grid.dgwMain.CellFormatting += OnGridCellFormatting;
        grid.ScrollDataChanged += OnGridScrollDataChanged;
        grid.dgwMain.CellMouseDoubleClick += OnGridCellMouseDoubleClick;
        //
        // Carga da grade
        //
        bindingSource = new BindingSource
        {
            DataSource = GetContext().Data.Tables[ResourceStrings.ye(1574682942)]
        };
        // The grid binds to the BindingSource, not the table. UpdateButtons reads its Count,
        // OpenSelected its Current, and PrintReport passes it to the report builder.
        grid.dgwMain.DataSource = bindingSource;
        // Each count runs DataTable.Select with one filter template filled with the integer value
        // of one status. A row with any other status counts toward none of the three labels.
        var approvedCount = GetContext().Data.Tables[ResourceStrings.ye(1574682942)].Select(string.Format(ResourceStrings.ye(1574644993), (int)RowStatus.Aprovado)).Length;
        var canceledCount = GetContext().Data.Tables[ResourceStrings.ye(1574682942)].Select(string.Format(ResourceStrings.ye(1574644993), (int)RowStatus.Cancelado)).Length;
        var convertedCount = GetContext().Data.Tables[ResourceStrings.ye(1574682942)].Select(string.Format(ResourceStrings.ye(1574644993), (int)RowStatus.ConvertidoPedido)).Length;

        approvedCountLabel.Text = approvedCount.ToString();
        canceledCountLabel.Text = canceledCount.ToString();
        convertedCountLabel.Text = convertedCount.ToString();

        // An empty table shows the empty panel and hides the legend and both buttons; any row
        // reverses that.
        var blnVisible = GetContext().Data.Tables[ResourceStrings.ye(1574682942)].Rows.Count > 0;
        emptyPanel.Visible = !blnVisible;
        legendPanel.Visible = blnVisible;
        printButton.Visible = blnVisible;
        openButton.Visible = blnVisible;
        return true;
    }

    /// <summary>
    /// Styles only data cells, since header cells carry index -1. Aprovado gives green, Cancelado
    /// red, ConvertidoPedido blue with strikeout, and any other status black.
    /// </summary>
    private void OnGridCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
    {
        if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
        {
            var row = grid.MainGrid.Rows[e.RowIndex].DataBoundItem as DataRowView;
            if (row != null)
            {
                var cor = Color.Black;
                var blnStrikeout = false;
                // The unboxing cast needs the status column to hold a boxed int; a DBNull or
                // another numeric type throws InvalidCastException.
                switch ((RowStatus)(int)row[ResourceStrings.ye(1574649590)])
                {
                    case RowStatus.Aprovado:
                        cor = Color.Green;
                        break;
                    case RowStatus.Cancelado:
                        cor = Color.Red;
                        break;
                    case RowStatus.ConvertidoPedido:
                        cor = Color.Blue;
                        blnStrikeout = true;
                        break;
                }
                e.CellStyle.ForeColor = cor;
                if (blnStrikeout)
                {
                    // Built once from the first converted cell's font and reused for later cells;
                    // Dispose frees it.
                    if (strikeoutFont == null)
                        strikeoutFont = new Font(e.CellStyle.Font, FontStyle.Strikeout);
                    e.CellStyle.Font = strikeoutFont;
                }
            }
        }
    }

    private void OnGridScrollDataChanged(object sender, EventArgs e)
    {
        // Re-evaluates the buttons whenever the grid reports a scroll data change; when the
        // BindingSource count is 0, both are disabled.
        UpdateButtons();
    }

    private void OnGridCellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
    {
        // -1 is the column header row, which has no data row to open.
        if (e.RowIndex == -1) return;

        OpenSelected();
    }

    private void UpdateButtons()
    {
        var blnHabilita = bindingSource.Count > 0;
        printButton.Enabled = blnHabilita;
        openButton.Enabled = blnHabilita;
    }

    private void OnPrintClick(object sender, EventArgs e)
    {
        PrintReport();
    }

    private void PrintReport()
    {
        Cursor = Cursors.WaitCursor;
        var builder = new DataSetBuilder(GetContext().Context);
        var ds = builder.Init();
        // The report table comes from the BindingSource, under the same table name the grid was
        // loaded from.
        var table = builder.getTable(bindingSource, ResourceStrings.ye(1574682942), false, null, null);
        ds.Tables.Add(table);
        var viewer = new ReportViewer(2, ds, GetContext().Context.GetReportPath(), GetContext().Context.GetLanguage(), true);
        // A restricted context turns off print, export and design in the viewer and is also passed
        // on as its restricted flag.
        viewer.SetPrintEnabled(!GetContext().Context.IsRestricted());
        viewer.SetExportEnabled(!GetContext().Context.IsRestricted());
        viewer.SetDesignEnabled(!GetContext().Context.IsRestricted());
        viewer.SetShowToolbar(true);
        viewer.SetShowStatusBar(true);
        viewer.SetShowZoom(true);
        viewer.SetRestricted(GetContext().Context.IsRestricted());
        viewer.ShowReport();
        Cursor = Cursors.Default;
    }

    private void OnOpenClick(object sender, EventArgs e)
    {
        OpenSelected();
    }

    /// <summary>
    /// Reads two columns of the BindingSource's current row as strings and hands them to
    /// GridDataSource to show the history. The cast dereferences Current, so there must be at least
    /// one row.
    /// </summary>
    private void OpenSelected()
    {
        Cursor = Cursors.WaitCursor;
        var row = ((DataRowView)bindingSource.Current).Row;
        var history = new GridDataSource(GetContext().Context, row[ResourceStrings.ye(1574649543)].ToString(), row[ResourceStrings.ye(1574668051)].ToString());
        history.ShowHistory();
        Cursor = Cursors.Default;
    }

    private void OnFormShown(object sender, EventArgs e)
    {
        try
        {
            // Any exception from focusing the grid is swallowed, so showing the form does not fail
            // on it.
            grid.Select();
        }
        catch
        {
            // ignored
        }
    }

    private void OnFormClosed(object sender, FormClosedEventArgs e)
    {
        DetachHandlers();
    }

    /// <summary>
    /// The buttons belong to the host menu strip and outlive this form, so removing the handlers
    /// keeps later clicks from reaching a closed form. The null checks cover a form closed before
    /// LoadView ran.
    /// </summary>
    private void DetachHandlers()
    {
        if (printButton != null)
        {
            printButton.Click -= OnPrintClick;
        }
        if (openButton != null)
        {
            openButton.Click -= OnOpenClick;
        }
    }

    /// <summary>
    /// strikeoutFont is not part of components, so it is disposed separately.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        if (disposing && strikeoutFont != null)
        {
            strikeoutFont.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Header and empty panels dock at the top at 32 pixels each, the grid fills the rest, and the
    /// legend docks at the bottom. The 467-pixel client height splits into 386 for the main panel
    /// and 81 for the legend.
    /// </summary>
    private void InitializeComponent()
    {
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
        mainPanel = new System.Windows.Forms.Panel();
        gridPanel = new System.Windows.Forms.Panel();
        grid = new lcdgv.LCGrid();
        emptyPanel = new System.Windows.Forms.Panel();
        emptyLabel = new System.Windows.Forms.Label();
        headerPanel = new System.Windows.Forms.Panel();
        headerPicture = new System.Windows.Forms.PictureBox();
        headerLabel = new System.Windows.Forms.Label();
        legendPanel = new System.Windows.Forms.Panel();
        convertedSuffixLabel = new System.Windows.Forms.Label();
        convertedCountLabel = new System.Windows.Forms.Label();
        convertedLabel = new System.Windows.Forms.Label();
        legendFooterLabel = new System.Windows.Forms.Label();
        canceledCountLabel = new System.Windows.Forms.Label();
        canceledLabel = new System.Windows.Forms.Label();
        approvedCountLabel = new System.Windows.Forms.Label();
        approvedLabel = new System.Windows.Forms.Label();
        legendTitleLabel = new System.Windows.Forms.Label();
        mainPanel.SuspendLayout();
        gridPanel.SuspendLayout();
        emptyPanel.SuspendLayout();
        headerPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(headerPicture)).BeginInit();
        legendPanel.SuspendLayout();
        SuspendLayout();
        mainPanel.Controls.Add(gridPanel);
        mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        mainPanel.Location = new System.Drawing.Point(0, 0);
        mainPanel.Name = ResourceStrings.ye(1574698197);
        mainPanel.Size = new System.Drawing.Size(751, 386);
        mainPanel.TabIndex = 4;
        gridPanel.Controls.Add(grid);
        gridPanel.Controls.Add(emptyPanel);
        gridPanel.Controls.Add(headerPanel);
        gridPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        gridPanel.Location = new System.Drawing.Point(0, 0);
        gridPanel.Name = ResourceStrings.ye(1574698021);
        gridPanel.Size = new System.Drawing.Size(751, 386);
        gridPanel.TabIndex = 18;
        grid.AllowInsertKeyForSelectRows = false;
        grid.AllowRowHeaderClickForSelectRows = true;
        grid.AllowSearch = true;
        grid.AllowSelectColumns = true;
        grid.AllowSelectRows = false;
        grid.AllowSortColumns = true;
        grid.AllowSpaceBarKeyForSelectRows = false;
        grid.AllowUserEditCells = false;
        grid.AlwaysVisibleColNames = ((System.Collections.Generic.List<string>)(resources.GetObject(ResourceStrings.ye(1574698041))));
        grid.CustomBackColorSelection = System.Drawing.SystemColors.AppWorkspace;
        grid.Dock = System.Windows.Forms.DockStyle.Fill;
        grid.FirstVisibleDisplayIndexForMoveCursor = 0;
        grid.FullRowGridColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(196)))), ((int)(((byte)(222)))));
        grid.FullText = false;
        grid.InterlockingSignal = null;
        grid.Location = new System.Drawing.Point(0, 64);
        grid.Name = ResourceStrings.ye(1574698082);
        grid.PrimaryGUIDKeyName = ResourceStrings.ye(1574679618);
        grid.SelectionGridColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(96)))));
        grid.Size = new System.Drawing.Size(751, 322);
        grid.TabIndex = 16;
        grid.UseClasicDataGridViewMouseWheel = false;
        grid.UseMoveCursorRightAfterEnterKeyPress = false;
        grid.UseSimpleBackColor = false;
        grid.VisibleFullTextButton = true;
        grid.VisibleSearchColumnCaption = true;
        grid.ZebraGridColor = System.Drawing.Color.WhiteSmoke;
        emptyPanel.BackColor = System.Drawing.Color.ForestGreen;
        emptyPanel.Controls.Add(emptyLabel);
        emptyPanel.Dock = System.Windows.Forms.DockStyle.Top;
        emptyPanel.Location = new System.Drawing.Point(0, 32);
        emptyPanel.Name = ResourceStrings.ye(1574645016);
        emptyPanel.Size = new System.Drawing.Size(751, 32);
        emptyPanel.TabIndex = 17;
        emptyLabel.AutoSize = true;
        emptyLabel.Font = new System.Drawing.Font(ResourceStrings.ye(1574681766), 9F, System.Drawing.FontStyle.Bold);
        emptyLabel.ForeColor = System.Drawing.Color.White;
        emptyLabel.Location = new System.Drawing.Point(8, 8);
        emptyLabel.Name = ResourceStrings.ye(1574696152);
        emptyLabel.Size = new System.Drawing.Size(239, 15);
        emptyLabel.TabIndex = 0;
        emptyLabel.Text = ResourceStrings.ye(1574645106);
        headerPanel.Controls.Add(headerPicture);
        headerPanel.Controls.Add(headerLabel);
        headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
        headerPanel.Location = new System.Drawing.Point(0, 0);
        headerPanel.Name = ResourceStrings.ye(1574698317);
        headerPanel.Size = new System.Drawing.Size(751, 32);
        headerPanel.TabIndex = 2;
        headerPicture.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStrings.ye(1574698657))));
        headerPicture.Location = new System.Drawing.Point(3, 9);
        headerPicture.Name = ResourceStrings.ye(1574698686);
        headerPicture.Size = new System.Drawing.Size(16, 16);
        headerPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        headerPicture.TabIndex = 1;
        headerPicture.TabStop = false;
        headerLabel.AutoSize = true;
        headerLabel.Font = new System.Drawing.Font(ResourceStrings.ye(1574681766), 9F, System.Drawing.FontStyle.Bold);
        headerLabel.ForeColor = System.Drawing.Color.SteelBlue;
        headerLabel.Location = new System.Drawing.Point(22, 9);
        headerLabel.Name = ResourceStrings.ye(1574698637);
        headerLabel.Size = new System.Drawing.Size(15, 15);
        headerLabel.TabIndex = 0;
        headerLabel.Text = ResourceStrings.ye(1574681687);
        legendPanel.BackColor = System.Drawing.Color.Wheat;
        legendPanel.Controls.Add(convertedSuffixLabel);
        legendPanel.Controls.Add(convertedCountLabel);
        legendPanel.Controls.Add(convertedLabel);
        legendPanel.Controls.Add(legendFooterLabel);
        legendPanel.Controls.Add(canceledCountLabel);
        legendPanel.Controls.Add(canceledLabel);
        legendPanel.Controls.Add(approvedCountLabel);
        legendPanel.Controls.Add(approvedLabel);
        legendPanel.Controls.Add(legendTitleLabel);
        legendPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        legendPanel.Location = new System.Drawing.Point(0, 386);
        legendPanel.Name = ResourceStrings.ye(1574676957);
        legendPanel.Size = new System.Drawing.Size(751, 81);
        legendPanel.TabIndex = 22;
        convertedSuffixLabel.AutoSize = true;
        convertedSuffixLabel.Font = new System.Drawing.Font(ResourceStrings.ye(1574681766), 9F);
        convertedSuffixLabel.ForeColor = System.Drawing.Color.Blue;
        convertedSuffixLabel.Location = new System.Drawing.Point(196, 42);
        convertedSuffixLabel.Name = ResourceStrings.ye(1574690503);
        convertedSuffixLabel.Size = new System.Drawing.Size(155, 15);
        convertedSuffixLabel.TabIndex = 23;
        convertedSuffixLabel.Text = ResourceStrings.ye(1574645381);
        convertedCountLabel.AutoSize = true;
        convertedCountLabel.Font = new System.Drawing.Font(ResourceStrings.ye(1574681766), 9F, System.Drawing.FontStyle.Bold);
        convertedCountLabel.ForeColor = System.Drawing.Color.Blue;
        convertedCountLabel.Location = new System.Drawing.Point(348, 42);
        convertedCountLabel.Name = ResourceStrings.ye(1574645446);
        convertedCountLabel.Size = new System.Drawing.Size(15, 15);
        convertedCountLabel.TabIndex = 22;
        convertedCountLabel.Text = ResourceStrings.ye(1574681687);
        convertedLabel.AutoSize = true;
        convertedLabel.Font = new System.Drawing.Font(ResourceStrings.ye(1574681766), 9F, System.Drawing.FontStyle.Strikeout);
        convertedLabel.ForeColor = System.Drawing.Color.Blue;
        convertedLabel.Location = new System.Drawing.Point(45, 42);
        convertedLabel.Name = ResourceStrings.ye(1574696033);
        convertedLabel.Size = new System.Drawing.Size(154, 15);
        convertedLabel.TabIndex = 21;
        convertedLabel.Text = ResourceStrings.ye(1574645464);
        legendFooterLabel.AutoSize = true;
        legendFooterLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
        legendFooterLabel.Location = new System.Drawing.Point(40, 61);
        legendFooterLabel.Name = ResourceStrings.ye(1574690385);
        legendFooterLabel.Padding = new System.Windows.Forms.Padding(5, 0, 0, 5);
        legendFooterLabel.Size = new System.Drawing.Size(701, 20);
        legendFooterLabel.TabIndex = 20;
        legendFooterLabel.Text = ResourceStrings.ye(1574645265);
        canceledCountLabel.AutoSize = true;
        canceledCountLabel.Font = new System.Drawing.Font(ResourceStrings.ye(1574681766), 9F, System.Drawing.FontStyle.Bold);
        canceledCountLabel.ForeColor = System.Drawing.Color.Red;
        canceledCountLabel.Location = new System.Drawing.Point(478, 24);
        canceledCountLabel.Name = ResourceStrings.ye(1574645600);
        canceledCountLabel.Size = new System.Drawing.Size(15, 15);
        canceledCountLabel.TabIndex = 19;
        canceledCountLabel.Text = ResourceStrings.ye(1574681687);
        canceledLabel.AutoSize = true;
        canceledLabel.ForeColor = System.Drawing.Color.Red;
        canceledLabel.Location = new System.Drawing.Point(45, 24);
        canceledLabel.Name = ResourceStrings.ye(1574690722);
        canceledLabel.Size = new System.Drawing.Size(436, 15);
        canceledLabel.TabIndex = 18;
        canceledLabel.Text = ResourceStrings.ye(1574645625);
        approvedCountLabel.AutoSize = true;
        approvedCountLabel.Font = new System.Drawing.Font(ResourceStrings.ye(1574681766), 9F, System.Drawing.FontStyle.Bold);
        approvedCountLabel.ForeColor = System.Drawing.Color.Green;
        approvedCountLabel.Location = new System.Drawing.Point(291, 6);
        approvedCountLabel.Name = ResourceStrings.ye(1574643932);
        approvedCountLabel.Size = new System.Drawing.Size(15, 15);
        approvedCountLabel.TabIndex = 17;
        approvedCountLabel.Text = ResourceStrings.ye(1574681687);
        approvedLabel.AutoSize = true;
        approvedLabel.ForeColor = System.Drawing.Color.Green;
        approvedLabel.Location = new System.Drawing.Point(45, 6);
        approvedLabel.Name = ResourceStrings.ye(1574676906);
        approvedLabel.Size = new System.Drawing.Size(249, 15);
        approvedLabel.TabIndex = 16;
        approvedLabel.Text = ResourceStrings.ye(1574643761);
        legendTitleLabel.AutoSize = true;
        legendTitleLabel.Dock = System.Windows.Forms.DockStyle.Left;
        legendTitleLabel.Font = new System.Drawing.Font(ResourceStrings.ye(1574681766), 9F, System.Drawing.FontStyle.Bold);
        legendTitleLabel.ForeColor = System.Drawing.Color.SteelBlue;
        legendTitleLabel.Location = new System.Drawing.Point(0, 0);
        legendTitleLabel.Name = ResourceStrings.ye(1574688900);
        legendTitleLabel.Padding = new System.Windows.Forms.Padding(3, 5, 0, 0);
        legendTitleLabel.Size = new System.Drawing.Size(40, 20);
        legendTitleLabel.TabIndex = 15;
        legendTitleLabel.Text = ResourceStrings.ye(1574676736);
        AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(751, 467);
        Controls.Add(mainPanel);
        Controls.Add(legendPanel);
        Font = new System.Drawing.Font(ResourceStrings.ye(1574681766), 9F);
        Icon = ((System.Drawing.Icon)(resources.GetObject(ResourceStrings.ye(1574675997))));
        Name = ResourceStrings.ye(1574643815);
        Text = ResourceStrings.ye(1574643815);
        FormClosed += OnFormClosed;
        Shown += OnFormShown;
        mainPanel.ResumeLayout(false);
        gridPanel.ResumeLayout(false);
        emptyPanel.ResumeLayout(false);
        emptyPanel.PerformLayout();
        headerPanel.ResumeLayout(false);
        headerPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(headerPicture)).EndInit();
        legendPanel.ResumeLayout(false);
        legendPanel.PerformLayout();
        ResumeLayout(false);
    }
}
