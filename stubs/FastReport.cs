using System.Data;
using System.Drawing;
using System.Windows.Forms;

// Stand-in for the FastReport report engine, which is not available here. It does not read report
// files, print, export or design: Show opens a plain read-only preview of the registered DataSet,
// one tab per table, titled with the report number. The switches decide whether the preview has
// its tool bar, its zoom buttons and its status bar; the print, export and design switches are
// kept on the Report and offer nothing, since the stand-in has none of those functions.
namespace FastReport
{
    internal sealed class Report
    {
        public int Number;
        public string FileName;
        public DataSet Data;
        public bool PrintEnabled;
        public bool ExportEnabled;
        public bool DesignEnabled;
        public bool Restricted;
        public bool ShowToolbar;
        public bool ShowStatusBar;
        public bool ShowZoom;

        public void Show(bool modal)
        {
            Form form = new Form();
            form.Text = "Report " + this.Number;
            form.Size = new Size(800, 600);
            TabControl tabs = new TabControl();
            tabs.Dock = DockStyle.Fill;
            foreach (DataTable table in this.Data.Tables)
            {
                TabPage page = new TabPage(table.TableName);
                DataGridView grid = new DataGridView();
                grid.Dock = DockStyle.Fill;
                grid.ReadOnly = true;
                grid.AllowUserToAddRows = false;
                grid.AllowUserToDeleteRows = false;
                grid.DataSource = table;
                page.Controls.Add(grid);
                tabs.TabPages.Add(page);
            }
            form.Controls.Add(tabs);
            ToolStrip toolbar = new ToolStrip();
            toolbar.Visible = this.ShowToolbar;
            if (this.ShowZoom)
            {
                toolbar.Items.Add("Zoom +", null, delegate { tabs.Font = new Font(tabs.Font.FontFamily, tabs.Font.Size + 1f); });
                toolbar.Items.Add("Zoom -", null, delegate { tabs.Font = new Font(tabs.Font.FontFamily, System.Math.Max(6f, tabs.Font.Size - 1f)); });
            }
            form.Controls.Add(toolbar);
            StatusStrip status = new StatusStrip();
            status.Visible = this.ShowStatusBar;
            status.Items.Add(this.FileName);
            form.Controls.Add(status);
            if (modal)
            {
                form.ShowDialog();
                form.Dispose();
            }
            else
            {
                form.Show();
            }
        }
    }
}
