// Stand-in for the summary grid of the third-party grid library "lcdgv": a plain DataGridView
// whose only addition is the simple colour scheme of the library's grids.
using System.Drawing;
using System.Windows.Forms;

namespace lcdgv
{
    public class SummaryGrid : DataGridView
    {
        /// <summary>
        /// Plain white cells with the grid's selection colours; zebra stripes the rows.
        /// </summary>
        public void SetLCDataGridViewSimpleColors(bool zebra)
        {
            this.BackgroundColor = SystemColors.Window;
            this.DefaultCellStyle.BackColor = SystemColors.Window;
            this.DefaultCellStyle.ForeColor = SystemColors.WindowText;
            this.DefaultCellStyle.SelectionBackColor = Color.FromArgb(0, 32, 96);
            this.DefaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
            this.AlternatingRowsDefaultCellStyle.BackColor = zebra ? Color.FromArgb(247, 247, 247) : Color.Empty;
        }
    }
}
