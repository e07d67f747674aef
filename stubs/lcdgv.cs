// Stand-in for the third-party grid library "lcdgv" (LCGrid), which no package registry serves.
// It is built on one plain DataGridView: dgwMain and MainGrid are the same inner grid, AddColumn
// adds a bound column by data property name, ScrollDataChanged fires when the bound list changes,
// and the colour and Allow* settings map to DataGridView settings where one exists; the others
// (search, full text, cursor and selection keys) are kept as plain values that nothing reads.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace lcdgv
{
    public class LCGrid : UserControl
    {
        public DataGridView dgwMain;
        private IBindingList boundList;
        private bool allowSortColumns = true;
        private Color fullRowGridColor = Color.FromArgb(176, 196, 222);

        public event EventHandler ScrollDataChanged;

        public LCGrid()
        {
            this.dgwMain = new DataGridView();
            this.dgwMain.Dock = DockStyle.Fill;
            this.dgwMain.AutoGenerateColumns = false;
            this.dgwMain.AllowUserToAddRows = false;
            this.dgwMain.AllowUserToDeleteRows = false;
            this.dgwMain.ReadOnly = true;
            this.dgwMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgwMain.MultiSelect = false;
            this.dgwMain.DataSourceChanged += this.OnDataSourceChanged;
            this.AlwaysVisibleColNames = new List<string>();
            this.Controls.Add(this.dgwMain);
        }

        public DataGridView MainGrid
        {
            get { return this.dgwMain; }
        }

        public bool AllowInsertKeyForSelectRows { get; set; }
        public bool AllowRowHeaderClickForSelectRows { get; set; }
        public bool AllowSearch { get; set; }
        public bool AllowSelectColumns { get; set; }
        public bool AllowSelectRows { get; set; }
        public bool AllowSpaceBarKeyForSelectRows { get; set; }
        public bool FullText { get; set; }
        public bool UseClasicDataGridViewMouseWheel { get; set; }
        public bool UseMoveCursorRightAfterEnterKeyPress { get; set; }
        public bool UseSimpleBackColor { get; set; }
        public bool VisibleFullTextButton { get; set; }
        public bool VisibleSearchColumnCaption { get; set; }
        public List<string> AlwaysVisibleColNames { get; set; }
        public Color CustomBackColorSelection { get; set; }
        public int FirstVisibleDisplayIndexForMoveCursor { get; set; }
        public string InterlockingSignal { get; set; }
        public string PrimaryGUIDKeyName { get; set; }

        public bool AllowSortColumns
        {
            get { return this.allowSortColumns; }
            set
            {
                this.allowSortColumns = value;
                foreach (DataGridViewColumn column in this.dgwMain.Columns)
                {
                    column.SortMode = value ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
                }
            }
        }

        public bool AllowUserEditCells
        {
            get { return !this.dgwMain.ReadOnly; }
            set { this.dgwMain.ReadOnly = !value; }
        }

        public Color FullRowGridColor
        {
            get { return this.fullRowGridColor; }
            set
            {
                this.fullRowGridColor = value;
                this.dgwMain.GridColor = value;
            }
        }

        public Color SelectionGridColor
        {
            get { return this.dgwMain.DefaultCellStyle.SelectionBackColor; }
            set { this.dgwMain.DefaultCellStyle.SelectionBackColor = value; }
        }

        public Color ZebraGridColor
        {
            get { return this.dgwMain.AlternatingRowsDefaultCellStyle.BackColor; }
            set { this.dgwMain.AlternatingRowsDefaultCellStyle.BackColor = value; }
        }

        public void SetGridSimpleColors()
        {
            this.dgwMain.BackgroundColor = SystemColors.Window;
            this.dgwMain.GridColor = this.fullRowGridColor;
            this.dgwMain.DefaultCellStyle.BackColor = SystemColors.Window;
            this.dgwMain.DefaultCellStyle.ForeColor = SystemColors.WindowText;
            this.dgwMain.DefaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
            this.dgwMain.EnableHeadersVisualStyles = false;
            this.dgwMain.ColumnHeadersDefaultCellStyle.BackColor = SystemColors.Control;
            this.dgwMain.ColumnHeadersDefaultCellStyle.ForeColor = SystemColors.ControlText;
        }

        public void AddColumn(string dataProperty, string header, bool visible, int width)
        {
            this.AddColumn(dataProperty, header, new DataGridViewTextBoxCell(), DataGridViewContentAlignment.TopLeft, string.Empty, visible, width);
        }

        public void AddColumn(string dataProperty, string header, DataGridViewCell template, DataGridViewContentAlignment align, string format, bool visible, int width)
        {
            DataGridViewColumn column = new DataGridViewColumn(template);
            column.Name = dataProperty;
            column.DataPropertyName = dataProperty;
            column.HeaderText = header;
            column.DefaultCellStyle.Alignment = align;
            column.DefaultCellStyle.Format = format;
            column.Visible = visible;
            column.Width = width;
            column.SortMode = this.allowSortColumns ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
            this.dgwMain.Columns.Add(column);
        }

        public void SortColumn(string column, ListSortDirection direction)
        {
            this.dgwMain.Sort(this.dgwMain.Columns[column], direction);
        }

        private void OnDataSourceChanged(object sender, EventArgs e)
        {
            if (this.boundList != null)
            {
                this.boundList.ListChanged -= this.OnListChanged;
            }
            this.boundList = this.dgwMain.DataSource as IBindingList;
            if (this.boundList != null)
            {
                this.boundList.ListChanged += this.OnListChanged;
            }
            this.RaiseScrollDataChanged();
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            this.RaiseScrollDataChanged();
        }

        private void RaiseScrollDataChanged()
        {
            EventHandler handler = this.ScrollDataChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
