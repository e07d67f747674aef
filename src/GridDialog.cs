/*
 * Shows a fixed-size modal window with a close button and a read-only LCGrid bound to whatever
 * LoadHistory returns from the GridDataSource. InitializeComponent builds and lays out the
 * controls in the constructor. The Load event then runs ConfigureGrid, which restyles the grid,
 * adds its six columns and binds a BindingSource over the loaded history. Escape or the toolbar
 * button sets DialogResult to Cancel, which closes a modally shown dialog.
 */
using lcdgv;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

internal sealed class GridDialog : Form
{
    private BindingSource bindingSource;

    private IContainer components;

    private ToolStrip toolStrip;

    private ToolStripButton closeButton;

    private LCGrid grid;

    /// <summary>
    /// Supplied by the caller through SetGridDataSource and read once, during Load.
    /// </summary>
    private GridDataSource gridDataSource;

    public GridDialog()
    {
        this.InitializeComponent();
    }

    public GridDataSource GetGridDataSource()
    {
        return this.gridDataSource;
    }

    public void SetGridDataSource(GridDataSource dataSource)
    {
        this.gridDataSource = dataSource;
    }

    private void GridDialog_Load(object sender, EventArgs e)
    {
        this.ConfigureGrid();
    }

    /// <summary>
    /// Runs on Load instead of in the constructor, so the data source must be set through
    /// SetGridDataSource before the form is shown or LoadHistory is called on null.
    /// </summary>
    private void ConfigureGrid()
    {
        // Several of these assignments override what InitializeComponent set, such as FullText,
        // UseSimpleBackColor and the zebra color, so the Load-time values are the ones the user
        // sees.
        this.grid.InterlockingSignal = ResourceStrings.ye(1574667083);
        this.grid.SetGridSimpleColors();
        this.grid.UseSimpleBackColor = true;
        this.grid.AllowSelectRows = false;
        this.grid.UseClasicDataGridViewMouseWheel = true;
        this.grid.FullText = true;
        this.grid.VisibleFullTextButton = false;
        this.grid.dgwMain.BorderStyle = BorderStyle.None;
        this.grid.dgwMain.Font = this.Font;
        this.grid.dgwMain.RowTemplate.Height = 22;
        this.grid.dgwMain.RowHeadersVisible = false;
        this.grid.ZebraGridColor = Color.FromArgb(247, 247, 247);
        this.grid.dgwMain.RowHeadersDefaultCellStyle = this.grid.dgwMain.DefaultCellStyle;
        this.grid.dgwMain.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
        this.grid.dgwMain.CellBorderStyle = DataGridViewCellBorderStyle.None;
        this.grid.dgwMain.BackgroundColor = Color.White;
        this.grid.AddColumn(ResourceStrings.ye(1574668172), ResourceStrings.ye(1574649617), true, 100);
        this.grid.AddColumn(ResourceStrings.ye(1574649656), ResourceStrings.ye(1574649656), true, 90);
        this.grid.AddColumn(ResourceStrings.ye(1574667653), ResourceStrings.ye(1574667653), true, 200);
        // Unlike the other five columns, this overload also takes an explicit text cell template
        // and top-right alignment.
        this.grid.AddColumn(ResourceStrings.ye(1574649415), ResourceStrings.ye(1574649415), new DataGridViewTextBoxCell(), DataGridViewContentAlignment.TopRight, ResourceStrings.ye(1574649714), true, 100);
        this.grid.AddColumn(ResourceStrings.ye(1574649426), ResourceStrings.ye(1574649723), true, 100);
        this.grid.AddColumn(ResourceStrings.ye(1574649607), ResourceStrings.ye(1574649607), true, 60);
        this.bindingSource = new BindingSource()
        {
            DataSource = this.GetGridDataSource().LoadHistory()
        };
        this.grid.dgwMain.DataSource = this.bindingSource;
    }

    private void CloseButton_Click(object sender, EventArgs e)
    {
        this.CloseDialog();
    }

    private void CloseDialog()
    {
        this.DialogResult = DialogResult.Cancel;
    }

    private void GridDialog_KeyDown(object sender, KeyEventArgs e)
    {
        // Key value 27 is Escape; KeyPreview is enabled in InitializeComponent, so the form sees
        // the key even while the grid has focus.
        if (e.KeyValue == 27)
        {
            this.closeButton.PerformClick();
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Layout is suspended while the toolbar and grid are built and resumed at the end, so the
    /// controls are positioned once; the grid fills the client area below the 25-pixel toolbar.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(GridDialog));
        this.toolStrip = new ToolStrip();
        this.closeButton = new ToolStripButton();
        this.grid = new LCGrid();
        this.toolStrip.SuspendLayout();
        base.SuspendLayout();
        ToolStripItemCollection items = this.toolStrip.Items;
        ToolStripItem[] toolStripItemArray = new ToolStripItem[] { this.closeButton };
        items.AddRange(toolStripItemArray);
        this.toolStrip.Location = new Point(0, 0);
        this.toolStrip.Name = ResourceStrings.ye(1574678326);
        this.toolStrip.ShowItemToolTips = false;
        this.toolStrip.Size = new Size(700, 25);
        this.toolStrip.TabIndex = 8;
        this.closeButton.AutoToolTip = false;
        this.closeButton.Image = (Image)componentResourceManager.GetObject(ResourceStrings.ye(1574676537));
        this.closeButton.ImageTransparentColor = Color.Magenta;
        this.closeButton.Name = ResourceStrings.ye(1574676499);
        this.closeButton.Size = new Size(57, 22);
        this.closeButton.Text = ResourceStrings.ye(1574676579);
        this.closeButton.Click += new EventHandler(this.CloseButton_Click);
        this.grid.AllowInsertKeyForSelectRows = false;
        this.grid.AllowRowHeaderClickForSelectRows = true;
        this.grid.AllowSearch = true;
        this.grid.AllowSelectColumns = true;
        this.grid.AllowSelectRows = false;
        this.grid.AllowSortColumns = true;
        this.grid.AllowSpaceBarKeyForSelectRows = false;
        this.grid.AllowUserEditCells = false;
        this.grid.AlwaysVisibleColNames = (System.Collections.Generic.List<string>)componentResourceManager.GetObject(ResourceStrings.ye(1574692952));
        this.grid.CustomBackColorSelection = SystemColors.AppWorkspace;
        this.grid.Dock = DockStyle.Fill;
        this.grid.FirstVisibleDisplayIndexForMoveCursor = 0;
        this.grid.FullRowGridColor = Color.FromArgb(176, 196, 222);
        this.grid.FullText = false;
        this.grid.InterlockingSignal = null;
        this.grid.Location = new Point(0, 25);
        this.grid.Name = ResourceStrings.ye(1574693311);
        this.grid.PrimaryGUIDKeyName = ResourceStrings.ye(1574679618);
        this.grid.SelectionGridColor = Color.FromArgb(0, 32, 96);
        this.grid.Size = new Size(700, 311);
        this.grid.TabIndex = 16;
        this.grid.UseClasicDataGridViewMouseWheel = false;
        this.grid.UseMoveCursorRightAfterEnterKeyPress = false;
        this.grid.UseSimpleBackColor = false;
        this.grid.VisibleFullTextButton = true;
        this.grid.VisibleSearchColumnCaption = true;
        this.grid.ZebraGridColor = Color.WhiteSmoke;
        base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 15f);
        base.AutoScaleMode = AutoScaleMode.Font;
        base.ClientSize = new Size(700, 336);
        base.Controls.Add(this.grid);
        base.Controls.Add(this.toolStrip);
        base.Font = new Font(ResourceStrings.ye(1574681766), 9f);
        base.FormBorderStyle = FormBorderStyle.FixedSingle;
        base.Icon = (Icon)componentResourceManager.GetObject(ResourceStrings.ye(1574675997));
        base.KeyPreview = true;
        base.MaximizeBox = false;
        base.MinimizeBox = false;
        base.Name = ResourceStrings.ye(1574649682);
        base.ShowInTaskbar = false;
        base.StartPosition = FormStartPosition.CenterParent;
        this.Text = ResourceStrings.ye(1574647987);
        base.Load += new EventHandler(this.GridDialog_Load);
        base.KeyDown += new KeyEventHandler(this.GridDialog_KeyDown);
        this.toolStrip.ResumeLayout(false);
        this.toolStrip.PerformLayout();
        base.ResumeLayout(false);
        base.PerformLayout();
    }
}
