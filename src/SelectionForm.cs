/*
 * Shows the rows of a DataContext table in a grid with a check-box column, so the user can toggle
 * rows, select or deselect all, edit a row, and close with OK or Cancel. SetDataSource must be
 * called before the form loads, because the Load handler binds a BindingSource to the context's
 * table and filter. Selection changes are written straight into the DataRows, so the caller reads
 * the choices from the table after the dialog closes. Buttons are enabled only while the filtered
 * view has rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

internal sealed class SelectionForm : Form
{
    private BindingSource bindingSource;
    private System.ComponentModel.IContainer components;
    private ToolStrip toolStrip;
    private ToolStripButton buttonOk;
    private ToolStripButton buttonCancel;
    private lcdgv.LCGrid grid;
    private ToolStripButton buttonEdit;
    private ToolStripButton buttonSelectAll;
    private ToolStripButton buttonDeselectAll;
    private Panel panelInfo;
    private Label labelInfo;
    private Label labelIcon;
    private DataContext dataSource;
    public SelectionForm()
    {

        this.InitializeComponent();
    }
    public DataContext GetDataSource()
    {
        return this.dataSource;
    }
    public void SetDataSource(DataContext value)
    {
        this.dataSource = value;
    }
    private void FormLoad(object sender, EventArgs e)
    {
        this.InitializeGrid();
    }
    private void InitializeGrid()
    {
        // Runs on Load, after InitializeComponent, so settings here override the designer values
        // (for example FullText and UseSimpleBackColor are flipped).
        this.grid.InterlockingSignal = ResourceStrings.ye(1574667083);

        this.grid.SetGridSimpleColors();


        this.grid.UseSimpleBackColor = true;

        this.grid.AllowSelectRows = false;
        this.grid.UseClasicDataGridViewMouseWheel = true;
        this.grid.FullText = true;
        this.grid.VisibleFullTextButton = false;
        this.grid.dgwMain.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.grid.dgwMain.Font = this.Font;

        this.grid.dgwMain.RowTemplate.Height = 22;
        // The check-box column's key is reused by ToggleCurrentRow and SetAllSelected; its cells
        // must hold bool, since toggling casts the value and a DBNull would throw.
        this.grid.AddColumn(ResourceStrings.ye(1574697641), ResourceStrings.ye(1574693004), new DataGridViewCheckBoxCell(), DataGridViewContentAlignment.TopCenter, string.Empty, true, 20);
        this.grid.AddColumn(ResourceStrings.ye(1574697692), ResourceStrings.ye(1574696137), true, 60);

        this.grid.AddColumn(ResourceStrings.ye(1574697659), ResourceStrings.ye(1574695973), true, 60);
        this.grid.AddColumn(ResourceStrings.ye(1574697607), ResourceStrings.ye(1574696050), true, 60);
        this.grid.AddColumn(ResourceStrings.ye(1574667331), ResourceStrings.ye(1574698150), true, 300);
        // Index 4 is the fifth column added, the 300-wide one, which absorbs the remaining width.
        this.grid.dgwMain.Columns[4].AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
        this.grid.dgwMain.CellMouseDoubleClick += this.GridCellMouseDoubleClick;
        this.grid.ScrollDataChanged += this.GridScrollDataChanged;
        this.bindingSource = new BindingSource();
        // Throws NullReferenceException if SetDataSource was never called.
        this.bindingSource.DataSource = this.GetDataSource().GetTable();
        this.bindingSource.Filter = this.GetDataSource().GetFilter();
        this.grid.dgwMain.DataSource = this.bindingSource;
        this.grid.SortColumn(ResourceStrings.ye(1574697692), System.ComponentModel.ListSortDirection.Ascending);

        // Puts the current position on the first sorted row so edit and toggle have a Current row
        // to work on.
        this.bindingSource.MoveFirst();



        this.UpdateButtons();
    }
    private bool ValidateSelection()
    {

        return true;
    }
    private void GridScrollDataChanged(object sender, EventArgs e)
    {
        this.UpdateButtons();
    }
    private void UpdateButtons()
    {
        // Count is taken after the filter, so rows hidden by the filter do not enable the buttons.
        bool any = this.bindingSource.Count > 0;

        this.buttonOk.Enabled = any;
        this.buttonEdit.Enabled = any;
        this.buttonSelectAll.Enabled = any;
        this.buttonDeselectAll.Enabled = any;
    }
    private void GridCellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
    {
        // RowIndex -1 is the header row. Toggling uses bindingSource.Current, not e.RowIndex, so
        // it relies on the click having moved the current row.
        if (e.RowIndex == -1)
        {
            return;
        }
        this.ToggleCurrentRow();
    }
    private void ToggleCurrentRow()
    {

        DataRow row = ((System.Data.DataRowView)this.bindingSource.Current).Row;
        row.BeginEdit();
        row[ResourceStrings.ye(1574697641)] = !(bool)row[ResourceStrings.ye(1574697641)];

        // AcceptChanges commits the new value as original, leaving RowState Unchanged, so change
        // tracking does not report selections.
        row.AcceptChanges();
    }
    private void ButtonOkClick(object sender, EventArgs e)
    {
        this.Confirm();
    }
    private void Confirm()
    {
        // ValidateSelection returns true, so OK sets DialogResult.OK, which closes a modally shown
        // form.
        if (this.ValidateSelection())
        {

            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }
    }
    private void ButtonCancelClick(object sender, EventArgs e)
    {
        this.Cancel();
    }
    private void Cancel()
    {
        this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
    }
    private void ButtonEditClick(object sender, EventArgs e)
    {
        this.EditCurrentRow();
    }
    private void EditCurrentRow()
    {
        this.Cursor = Cursors.WaitCursor;
        // Edit is disabled on an empty view, so Current is a DataRowView here.
        DataRow row = ((System.Data.DataRowView)this.bindingSource.Current).Row;
        // The editor shows the row modally or not as Edit decides; the wait cursor is reset only
        // after Edit returns and stays set if it throws.
        RowEditor dialog = new RowEditor(this.GetDataSource().GetContext(), row);
        dialog.Edit();
        this.Cursor = Cursors.Default;
    }
    private void ButtonSelectAllClick(object sender, EventArgs e)
    {
        this.SelectAll();
    }
    private void SelectAll()
    {
        this.SetAllSelected(true);
    }
    private void ButtonDeselectAllClick(object sender, EventArgs e)
    {
        this.DeselectAll();
    }
    private void DeselectAll()
    {
        this.SetAllSelected(false);
    }
    private void SetAllSelected(bool flag)
    {
        this.Cursor = Cursors.WaitCursor;
        // Walks only the filtered view. If the filter shows 3 of 10 rows, only those 3 change and
        // the other 7 keep their values.
        for (int i = 0; i < this.bindingSource.Count; i++)
        {
            DataRow row = ((System.Data.DataRowView)this.bindingSource[i]).Row;
            row.BeginEdit();
            row[ResourceStrings.ye(1574697641)] = flag;
            row.AcceptChanges();
        }
        this.Cursor = Cursors.Default;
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
    /// Builds the toolbar, grid and info panel and wires each button's Click and the form's Load
    /// event.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(SelectionForm));
        this.toolStrip = new System.Windows.Forms.ToolStrip();
        this.buttonOk = new System.Windows.Forms.ToolStripButton();
        this.buttonCancel = new System.Windows.Forms.ToolStripButton();
        this.buttonEdit = new System.Windows.Forms.ToolStripButton();
        this.buttonSelectAll = new System.Windows.Forms.ToolStripButton();
        this.buttonDeselectAll = new System.Windows.Forms.ToolStripButton();
        this.grid = new lcdgv.LCGrid();
        this.panelInfo = new System.Windows.Forms.Panel();
        this.labelInfo = new System.Windows.Forms.Label();
        this.labelIcon = new System.Windows.Forms.Label();
        this.toolStrip.SuspendLayout();
        this.panelInfo.SuspendLayout();
        this.SuspendLayout();
        this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buttonOk,
            this.buttonCancel,
            this.buttonEdit,
            this.buttonSelectAll,
            this.buttonDeselectAll});
        this.toolStrip.Location = new System.Drawing.Point(0, 0);
        this.toolStrip.Name = ResourceStrings.ye(1574678326);
        this.toolStrip.ShowItemToolTips = false;
        this.toolStrip.Size = new System.Drawing.Size(518, 25);
        this.toolStrip.TabIndex = 7;
        this.buttonOk.AutoToolTip = false;
        this.buttonOk.Image = ((System.Drawing.Image)(componentResourceManager.GetObject(ResourceStrings.ye(1574696122))));
        this.buttonOk.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.buttonOk.Name = ResourceStrings.ye(1574696072);
        this.buttonOk.Size = new System.Drawing.Size(43, 22);
        this.buttonOk.Text = ResourceStrings.ye(1574696084);
        this.buttonOk.Click += this.ButtonOkClick;
        this.buttonCancel.AutoToolTip = false;
        this.buttonCancel.Image = ((System.Drawing.Image)(componentResourceManager.GetObject(ResourceStrings.ye(1574676537))));
        this.buttonCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.buttonCancel.Name = ResourceStrings.ye(1574676499);
        this.buttonCancel.Size = new System.Drawing.Size(51, 22);
        this.buttonCancel.Text = ResourceStrings.ye(1574696093);
        this.buttonCancel.Click += this.ButtonCancelClick;
        this.buttonEdit.AutoToolTip = false;
        this.buttonEdit.Image = ((System.Drawing.Image)(componentResourceManager.GetObject(ResourceStrings.ye(1574693012))));
        this.buttonEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.buttonEdit.Name = ResourceStrings.ye(1574693096);
        this.buttonEdit.Size = new System.Drawing.Size(65, 22);
        this.buttonEdit.Text = ResourceStrings.ye(1574693114);
        this.buttonEdit.Click += this.ButtonEditClick;
        this.buttonSelectAll.AutoToolTip = false;
        this.buttonSelectAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
        this.buttonSelectAll.Image = ((System.Drawing.Image)(componentResourceManager.GetObject(ResourceStrings.ye(1574693060))));
        this.buttonSelectAll.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.buttonSelectAll.Name = ResourceStrings.ye(1574693084);
        this.buttonSelectAll.Size = new System.Drawing.Size(71, 22);
        this.buttonSelectAll.Text = ResourceStrings.ye(1574692914);
        this.buttonSelectAll.Click += this.ButtonSelectAllClick;
        this.buttonDeselectAll.AutoToolTip = false;
        this.buttonDeselectAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
        this.buttonDeselectAll.Image = ((System.Drawing.Image)(componentResourceManager.GetObject(ResourceStrings.ye(1574692879))));
        this.buttonDeselectAll.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.buttonDeselectAll.Name = ResourceStrings.ye(1574692965);
        this.buttonDeselectAll.Size = new System.Drawing.Size(78, 22);
        this.buttonDeselectAll.Text = ResourceStrings.ye(1574692985);
        this.buttonDeselectAll.Click += this.ButtonDeselectAllClick;
        this.grid.AllowInsertKeyForSelectRows = false;
        this.grid.AllowRowHeaderClickForSelectRows = true;
        this.grid.AllowSearch = true;
        this.grid.AllowSelectColumns = true;
        this.grid.AllowSelectRows = false;
        this.grid.AllowSortColumns = true;
        this.grid.AllowSpaceBarKeyForSelectRows = false;
        this.grid.AllowUserEditCells = false;
        this.grid.AlwaysVisibleColNames = ((System.Collections.Generic.List<string>)(componentResourceManager.GetObject(ResourceStrings.ye(1574692952))));
        this.grid.CustomBackColorSelection = System.Drawing.SystemColors.AppWorkspace;
        this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
        this.grid.FirstVisibleDisplayIndexForMoveCursor = 0;
        this.grid.FullRowGridColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(196)))), ((int)(((byte)(222)))));
        this.grid.FullText = false;
        this.grid.InterlockingSignal = null;
        this.grid.Location = new System.Drawing.Point(0, 25);
        this.grid.Name = ResourceStrings.ye(1574693311);
        this.grid.PrimaryGUIDKeyName = ResourceStrings.ye(1574679618);
        this.grid.SelectionGridColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(96)))));
        this.grid.Size = new System.Drawing.Size(518, 386);
        this.grid.TabIndex = 15;
        this.grid.UseClasicDataGridViewMouseWheel = false;
        this.grid.UseMoveCursorRightAfterEnterKeyPress = false;
        this.grid.UseSimpleBackColor = false;
        this.grid.VisibleFullTextButton = true;
        this.grid.VisibleSearchColumnCaption = true;
        this.grid.ZebraGridColor = System.Drawing.Color.WhiteSmoke;
        this.panelInfo.BackColor = System.Drawing.Color.Wheat;
        this.panelInfo.Controls.Add(this.labelInfo);
        this.panelInfo.Controls.Add(this.labelIcon);
        this.panelInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.panelInfo.Location = new System.Drawing.Point(0, 411);
        this.panelInfo.Name = ResourceStrings.ye(1574676957);
        this.panelInfo.Size = new System.Drawing.Size(518, 102);
        this.panelInfo.TabIndex = 20;
        this.labelInfo.Dock = System.Windows.Forms.DockStyle.Fill;
        this.labelInfo.Location = new System.Drawing.Point(40, 0);
        this.labelInfo.Name = ResourceStrings.ye(1574695455);
        this.labelInfo.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
        this.labelInfo.Size = new System.Drawing.Size(478, 102);
        this.labelInfo.TabIndex = 0;
        this.labelInfo.Text = componentResourceManager.GetString(ResourceStrings.ye(1574695529));
        this.labelIcon.AutoSize = true;
        this.labelIcon.Dock = System.Windows.Forms.DockStyle.Left;
        this.labelIcon.Font = new System.Drawing.Font(ResourceStrings.ye(1574681766), 9F, System.Drawing.FontStyle.Bold);
        this.labelIcon.ForeColor = System.Drawing.Color.SteelBlue;
        this.labelIcon.Location = new System.Drawing.Point(0, 0);
        this.labelIcon.Name = ResourceStrings.ye(1574696152);
        this.labelIcon.Padding = new System.Windows.Forms.Padding(3, 5, 0, 0);
        this.labelIcon.Size = new System.Drawing.Size(40, 20);
        this.labelIcon.TabIndex = 15;
        this.labelIcon.Text = ResourceStrings.ye(1574676736);
        this.AutoScaleDimensions = new System.Drawing.SizeF(7, 15);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(518, 513);
        this.Controls.Add(this.grid);
        this.Controls.Add(this.panelInfo);
        this.Controls.Add(this.toolStrip);
        this.Font = new System.Drawing.Font(ResourceStrings.ye(1574681766), 9F);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Icon = ((System.Drawing.Icon)(componentResourceManager.GetObject(ResourceStrings.ye(1574675997))));
        this.KeyPreview = true;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = ResourceStrings.ye(1574693256);
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = ResourceStrings.ye(1574693359);
        this.Load += this.FormLoad;
        this.toolStrip.ResumeLayout(false);
        this.toolStrip.PerformLayout();
        this.panelInfo.ResumeLayout(false);
        this.panelInfo.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

}
