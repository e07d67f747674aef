/*
 * Shows the outcome held by a SyncWorker that is passed in through SetContext. LoadView fills a
 * summary label and the log text box, then titles eight tabs with row counts, and binds one shared
 * grid to the table and filter of the selected tab. The tabs come in pairs over four tables, and
 * the two tabs of each pair filter that table by different conditions. A button taken from the
 * job's main menu strip is hooked up to open a report of the job's data plus the log text; that
 * handler is removed when the form closes. SetContext must be called before LoadView, since every
 * setup step reads the context.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

internal sealed class ResultsForm : Form
{
        #region declarations

        /// <summary>
        /// True only while InitializeView runs. OnTabSelectedIndexChanged checks it so that
        /// selecting a tab during setup does not bind the grid a second time; InitializeView calls
        /// BindGrid itself once at the end.
        /// </summary>
        private bool isLoading = false;
        /// <summary>
        /// Belongs to the job's menu strip rather than to this form. InitializeView adds a Click
        /// handler to it, and DetachHandlers removes that handler on close.
        /// </summary>
        private ToolStripButton actionButton;
        /// <summary>
        /// Created on the first BindGrid call and reused for every later tab switch.
        /// </summary>
        private BindingSource bindingSource1;
        private System.ComponentModel.IContainer components;
        private Panel panel3;
        private Panel panel6;
        private ReportTabs reportTabs;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Panel panel1;
        private PictureBox pictureBox1;
        private Label label1;
        private TabPage tabPage3;
        private TabPage tabPage4;
        private TabPage tabPage5;
        private TabPage tabPage6;
        private TabPage tabPage7;
        private TabPage tabPage8;
        private lcdgv.LCGrid lcGrid1;
        private Panel panel5;
        private TextBox textBox1;
        private Panel panel4;
        private PictureBox pictureBox2;
        private Label label3;
        private Panel panel2;
        private ImageList imageList1;

        /// <summary>
        /// Source of the job, log text and result tables. It is read through GetContext on every
        /// use and is null until SetContext is called.
        /// </summary>
        private SyncWorker context;
        #endregion

        #region constructor / destructor

        public ResultsForm()
        {
            InitializeComponent();
        }

        #endregion

        #region public methods

        public SyncWorker GetContext()
        {
            return context;
        }

        public void SetContext(SyncWorker value)
        {
            context = value;
        }

        /// <summary>
        /// Returns true whenever setup finishes, because InitializeView has no path that returns
        /// false; failures surface as exceptions instead.
        /// </summary>
        public bool LoadView()
        {
            return InitializeView();
        }

        #endregion

        #region private methods

        /// <summary>
        /// initialize form
        /// </summary>
        private bool InitializeView()
        {

            isLoading = true;

            // The menu strip must already hold a ToolStripButton under this key. Find with false
            // searches only top-level items and returns an empty array when nothing matches, so
            // indexing [0] then throws.
            actionButton = (ToolStripButton)GetContext().
                Job().GetMainMenuStrip().Items.Find(ResourceStrings.ye(1574666310), false)[0];
            actionButton.Text = ResourceStrings.ye(1574666329);
            actionButton.Visible = true;
            // The form subscribes to a button it does not own, so OnFormClosed must undo this
            // through DetachHandlers.
            actionButton.Click += new EventHandler(this.OnActionButtonClick);

            // Kit mode chooses between two wordings in three places: the summary label, the titles
            // of the first two tabs, and the first grid column header in BindGrid.
            bool isKitMode = GetContext().Job().GetDatabase().IsKitMode();

            label1.Text = String.Format(ResourceStrings.ye(1574666681), (isKitMode ? ResourceStrings.ye(1574666735) : ResourceStrings.ye(1574666646)));
            textBox1.Text = GetContext().Log();
            // The log panel and the action button appear only when the context reports log
            // entries. In that case the label also gets one suffix and OrangeRed text; otherwise
            // it gets another suffix and green text.
            panel5.Visible = GetContext().HasLogEntries();
            actionButton.Visible = GetContext().HasLogEntries();

            if (GetContext().HasLogEntries())
            {
                label1.Text += ResourceStrings.ye(1574666694);
                label1.ForeColor = Color.OrangeRed;
            }
            else {
                label1.Text += ResourceStrings.ye(1574666525);
                label1.ForeColor = System.Drawing.Color.Green;
            }

            // Each tab title shows how many rows of its table match a filter. Select returns the
            // matching rows and Length counts them, so 3 matches puts "3" into the title. Odd tabs
            // use one filter format and even tabs the other, both filled with 1. The counts are
            // taken once here and are not refreshed on later tab switches.
            int countErrorUser = 0;
            countErrorUser = GetContext().Data().Tables[ResourceStrings.ye(1574667310)].Select(String.Format(ResourceStrings.ye(1574666928), 1)).Length;
            tabPage1.Text = String.Format(ResourceStrings.ye(1574666884), (isKitMode ? ResourceStrings.ye(1574667006) : ResourceStrings.ye(1574666989)), countErrorUser.ToString());
            // Image 2 replaces the designer's index only when no row matches. A nonzero count
            // keeps the designer image, which is 0 for odd tabs and 1 for even tabs.
            if (countErrorUser == 0)
            {
                tabPage1.ImageIndex = 2;
            }

            countErrorUser = GetContext().Data().Tables[ResourceStrings.ye(1574667310)].Select(String.Format(ResourceStrings.ye(1574666953), 1)).Length;
            tabPage2.Text = String.Format(ResourceStrings.ye(1574666972), (isKitMode ? ResourceStrings.ye(1574667006) : ResourceStrings.ye(1574666989)), countErrorUser.ToString());
            if (countErrorUser == 0)
            {
                tabPage2.ImageIndex = 2;
            }

            countErrorUser = GetContext().Data().Tables[ResourceStrings.ye(1574671302)].Select(String.Format(ResourceStrings.ye(1574666928), 1)).Length;
            tabPage3.Text = String.Format(ResourceStrings.ye(1574666761), countErrorUser.ToString());
            if (countErrorUser == 0)
            {
                tabPage3.ImageIndex = 2;
            }

            countErrorUser = GetContext().Data().Tables[ResourceStrings.ye(1574671302)].Select(String.Format(ResourceStrings.ye(1574666953), 1)).Length;
            tabPage4.Text = String.Format(ResourceStrings.ye(1574666818), countErrorUser.ToString());
            if (countErrorUser == 0)
            {
                tabPage4.ImageIndex = 2;
            }

            countErrorUser = GetContext().Data().Tables[ResourceStrings.ye(1574671348)].Select(String.Format(ResourceStrings.ye(1574666928), 1)).Length;
            tabPage5.Text = String.Format(ResourceStrings.ye(1574667195), countErrorUser.ToString());
            if (countErrorUser == 0)
            {
                tabPage5.ImageIndex = 2;
            }

            countErrorUser = GetContext().Data().Tables[ResourceStrings.ye(1574671348)].Select(String.Format(ResourceStrings.ye(1574666953), 1)).Length;
            tabPage6.Text = String.Format(ResourceStrings.ye(1574667240), countErrorUser.ToString());
            if (countErrorUser == 0)
            {
                tabPage6.ImageIndex = 2;
            }

            countErrorUser = GetContext().Data().Tables[ResourceStrings.ye(1574671318)].Select(String.Format(ResourceStrings.ye(1574666928), 1)).Length;
            tabPage7.Text = String.Format(ResourceStrings.ye(1574667229), countErrorUser.ToString());
            if (countErrorUser == 0)
            {
                tabPage7.ImageIndex = 2;
            }

            countErrorUser = GetContext().Data().Tables[ResourceStrings.ye(1574671318)].Select(String.Format(ResourceStrings.ye(1574666953), 1)).Length;
            tabPage8.Text = String.Format(ResourceStrings.ye(1574667024), countErrorUser.ToString());
            if (countErrorUser == 0)
            {
                tabPage8.ImageIndex = 2;
            }


            // These settings override the designer values, because InitializeComponent already ran
            // in the constructor. For example, AllowSelectColumns, FullText, UseSimpleBackColor
            // and VisibleFullTextButton all flip here from their designer settings.
            lcGrid1.InterlockingSignal = ResourceStrings.ye(1574667083);
            lcGrid1.SetGridSimpleColors();
            lcGrid1.UseSimpleBackColor = true;
            lcGrid1.UseClasicDataGridViewMouseWheel = true;
            lcGrid1.AllowSelectRows = false;
            lcGrid1.AllowSearch = true;
            lcGrid1.FullText = true;
            lcGrid1.VisibleFullTextButton = false;
            lcGrid1.AllowSortColumns = true;
            lcGrid1.AllowSelectColumns = false;
            this.lcGrid1.dgwMain.RowHeadersVisible = false;
            this.lcGrid1.ZebraGridColor = Color.FromArgb(247, 247, 247);
            this.lcGrid1.dgwMain.BorderStyle = BorderStyle.None;
            this.lcGrid1.dgwMain.Font = this.Font;

            this.lcGrid1.dgwMain.RowTemplate.Height = 22;


            // The two columns are added once per load. BindGrid looks them up by these same keys
            // to rename their headers, and the second column (Columns[1]) fills the remaining
            // width.
            this.lcGrid1.AddColumn(ResourceStrings.ye(1574667377), String.Empty, true, 120);
            this.lcGrid1.AddColumn(ResourceStrings.ye(1574667331), String.Empty, true, 300);

            lcGrid1.dgwMain.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.lcGrid1.dgwMain.RowHeadersDefaultCellStyle = this.lcGrid1.dgwMain.DefaultCellStyle;
            this.lcGrid1.dgwMain.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.lcGrid1.dgwMain.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.lcGrid1.dgwMain.BackgroundColor = Color.White;
            this.lcGrid1.dgwMain.CellFormatting += new DataGridViewCellFormattingEventHandler(this.OnGridCellFormatting);

            // The selection is set before the single BindGrid call, so the first bind uses
            // tabPage1's table.
            reportTabs.SelectedTab = tabPage1;

            BindGrid();

            isLoading = false;
            return true;
        }

        private void OnActionButtonClick(object sender, EventArgs e)
        {
            ShowReport();
        }

        private void ShowReport()
        {
            #region code

            this.Cursor = Cursors.WaitCursor;

            // The report's data set comes from DataSetBuilder.Init for the current job. A one-row,
            // one-column table holding the text currently in textBox1 is appended so the report
            // can show the log alongside it.
            DataSetBuilder builder = new DataSetBuilder(GetContext().Job());
            DataSet dataSet = builder.Init();

            DataTable logTable = new DataTable(ResourceStrings.ye(1574667095));

            logTable.Columns.Add(ResourceStrings.ye(1574678837), typeof(String));

            DataRow logRow = logTable.NewRow();
            logRow[ResourceStrings.ye(1574678837)] = this.textBox1.Text;

            logTable.Rows.Add(logRow);

            dataSet.Tables.Add(logTable);

            ReportViewer viewer = new ReportViewer(0, dataSet, GetContext().Job().GetReportPath(), GetContext().Job().GetLanguage(), true);
            // Print, export and design are all turned off for a restricted job and on otherwise;
            // the same flag also goes to SetRestricted.
            viewer.SetPrintEnabled(!GetContext().Job().IsRestricted());
            viewer.SetExportEnabled(!GetContext().Job().IsRestricted());
            viewer.SetDesignEnabled(!GetContext().Job().IsRestricted());

            viewer.SetShowToolbar(true);
            viewer.SetShowStatusBar(true);
            viewer.SetShowZoom(true);

            viewer.SetRestricted(GetContext().Job().IsRestricted());
            viewer.ShowReport();

            this.Cursor = Cursors.Default;

            #endregion
        }

        private void OnGridCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Header cells have a row or column index of -1 and no bound row, so only data cells
            // get a color.
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                DataRowView rowView = lcGrid1.MainGrid.Rows[e.RowIndex].DataBoundItem as DataRowView;
                if (rowView != null)
                {
                    Color foreColor = Color.Black;
                    // The bound row must hold a boxed Int32 under this key, because the (int)
                    // unboxing throws on any other type or on DBNull. A value of 2 colors every
                    // cell of the row red; any other value, for example 0 or 1, gives black.
                    if ((int)rowView[ResourceStrings.ye(1574667343)] == 2)
                    {
                        foreColor = Color.Red;
                    }
                    e.CellStyle.ForeColor = foreColor;
                }
            }
        }

        /// <summary>
        /// Maps the selected tab to a table name and an errors flag. Tabs 1 and 2 share one table,
        /// and tabs 3/4, 5/6 and 7/8 each share another. Within each pair, the first tab gets
        /// errors false and the second gets errors true.
        /// </summary>
        private void BindGrid()
        {
            string tableName = String.Empty;
            bool errors = false;

            if (reportTabs.SelectedTab == tabPage1)
            {
                tableName = ResourceStrings.ye(1574667310);
                errors = false;
            }
            else if (reportTabs.SelectedTab == tabPage2)
            {
                tableName = ResourceStrings.ye(1574667310);
                errors = true;
            }
            else if (reportTabs.SelectedTab == tabPage3)
            {
                tableName = ResourceStrings.ye(1574671302);
                errors = false;
            }
            else if (reportTabs.SelectedTab == tabPage4)
            {
                tableName = ResourceStrings.ye(1574671302);
                errors = true;
            }
            else if (reportTabs.SelectedTab == tabPage5)
            {
                tableName = ResourceStrings.ye(1574671348);
                errors = false;
            }
            else if (reportTabs.SelectedTab == tabPage6)
            {
                tableName = ResourceStrings.ye(1574671348);
                errors = true;
            }
            else if (reportTabs.SelectedTab == tabPage7)
            {
                tableName = ResourceStrings.ye(1574671318);
                errors = false;
            }
            else if (reportTabs.SelectedTab == tabPage8)
            {
                tableName = ResourceStrings.ye(1574671318);
                errors = true;
            }


            // Column one keeps its key text and column two starts from a base string by default.
            // For the tabs 1/2 table, column one is chosen by kit mode instead; the other three
            // tables each append their own suffix to column two.
            string nameCol1 = ResourceStrings.ye(1574667377);
            string nameCol2 = ResourceStrings.ye(1574698150);
            if (tableName != null)
            {
                if (tableName == ResourceStrings.ye(1574667310))
                {
                    nameCol1 = (GetContext().Job().GetDatabase().IsKitMode()) ? ResourceStrings.ye(1574698162) : ResourceStrings.ye(1574668010);
                    nameCol2 = ResourceStrings.ye(1574698150);
                }
                else if (tableName == ResourceStrings.ye(1574671302))
                {
                    nameCol2 += ResourceStrings.ye(1574698173);
                }
                else if (tableName == ResourceStrings.ye(1574671348))
                {
                    nameCol2 += ResourceStrings.ye(1574698136);
                }
                else if (tableName == ResourceStrings.ye(1574671318))
                {
                    nameCol2 += ResourceStrings.ye(1574698219);
                }
            }
            // Headers are rewritten on every bind because all tabs share the same two grid
            // columns.
            lcGrid1.dgwMain.Columns[ResourceStrings.ye(1574667377)].HeaderText = nameCol1;
            lcGrid1.dgwMain.Columns[ResourceStrings.ye(1574667331)].HeaderText = nameCol2;

         
            // One BindingSource serves every tab; a new DataSource unhooks it from the previous
            // table's view.
            if (this.bindingSource1 == null)
            {
                this.bindingSource1 = new BindingSource();
            }
            this.bindingSource1.DataSource = GetContext().Data().Tables[tableName];

            // The errors flag chooses one of two strings for the filter format, which is also
            // filled with 1. As a result, the two tabs of a pair show rows of one table that meet
            // different conditions.
            this.bindingSource1.Filter = String.Format(ResourceStrings.ye(1574698176),
                    (errors ? ResourceStrings.ye(1574674944) : ResourceStrings.ye(1574674952)), 1);

            this.lcGrid1.dgwMain.DataSource = this.bindingSource1;

        }

        /// <summary>
        /// Moves focus to the grid once the form is shown. Any exception thrown by Select is caught
        /// and ignored.
        /// </summary>
        private void OnFormShown(object sender, EventArgs e)
        {
            try
            {
                lcGrid1.Select();
            }
            catch { }
        }

        private void OnFormClosed(object sender, FormClosedEventArgs e)
        {
            DetachHandlers();
        }

        private void DetachHandlers()
        {
            // A new EventHandler for the same method and target compares equal to the one added in
            // InitializeView, so this removes that registration. The null check covers a form
            // closed before LoadView ran.
            if (actionButton != null) actionButton.Click -= new EventHandler(this.OnActionButtonClick);
        }

        private void OnTabSelectedIndexChanged(object sender, EventArgs e)
        {
            // Skipped during setup; after setup, each tab change rebinds the grid to that tab's
            // table and filter.
            if (!isLoading) BindGrid();
        }

        #endregion

        #region windows form designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is the container that imageList1 was created with, so disposing it
            // releases the image list before the base form disposes its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResultsForm));
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.lcGrid1 = new lcdgv.LCGrid();
            this.reportTabs = new ReportTabs();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panel3.SuspendLayout();
            this.panel6.SuspendLayout();
            this.reportTabs.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel5.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel6);
            this.panel3.Controls.Add(this.panel5);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = ResourceStrings.ye(1574698197);
            this.panel3.Size = new System.Drawing.Size(681, 540);
            this.panel3.TabIndex = 5;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.lcGrid1);
            this.panel6.Controls.Add(this.reportTabs);
            this.panel6.Controls.Add(this.panel1);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = ResourceStrings.ye(1574698021);
            this.panel6.Size = new System.Drawing.Size(681, 344);
            this.panel6.TabIndex = 18;
            // 
            // lcGrid1
            // 
            this.lcGrid1.AllowInsertKeyForSelectRows = false;
            this.lcGrid1.AllowRowHeaderClickForSelectRows = true;
            this.lcGrid1.AllowSearch = true;
            this.lcGrid1.AllowSelectColumns = true;
            this.lcGrid1.AllowSelectRows = false;
            this.lcGrid1.AllowSortColumns = true;
            this.lcGrid1.AllowSpaceBarKeyForSelectRows = false;
            this.lcGrid1.AllowUserEditCells = false;
            this.lcGrid1.AlwaysVisibleColNames = ((System.Collections.Generic.List<string>) (resources.GetObject(ResourceStrings.ye(1574698041))));
            this.lcGrid1.CustomBackColorSelection = System.Drawing.SystemColors.AppWorkspace;
            this.lcGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcGrid1.FirstVisibleDisplayIndexForMoveCursor = 0;
            this.lcGrid1.FullRowGridColor = System.Drawing.Color.FromArgb(((int) (((byte) (176)))), ((int) (((byte) (196)))), ((int) (((byte) (222)))));
            this.lcGrid1.FullText = false;
            this.lcGrid1.InterlockingSignal = null;
            this.lcGrid1.Location = new System.Drawing.Point(0, 57);
            this.lcGrid1.Name = ResourceStrings.ye(1574698082);
            this.lcGrid1.PrimaryGUIDKeyName = ResourceStrings.ye(1574679618);
            this.lcGrid1.SelectionGridColor = System.Drawing.Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (32)))), ((int) (((byte) (96)))));
            this.lcGrid1.Size = new System.Drawing.Size(681, 287);
            this.lcGrid1.TabIndex = 16;
            this.lcGrid1.UseClasicDataGridViewMouseWheel = false;
            this.lcGrid1.UseMoveCursorRightAfterEnterKeyPress = false;
            this.lcGrid1.UseSimpleBackColor = false;
            this.lcGrid1.VisibleFullTextButton = true;
            this.lcGrid1.VisibleSearchColumnCaption = true;
            this.lcGrid1.ZebraGridColor = System.Drawing.Color.WhiteSmoke;
            // 
            // reportTabs
            // 
            this.reportTabs.Controls.Add(this.tabPage1);
            this.reportTabs.Controls.Add(this.tabPage2);
            this.reportTabs.Controls.Add(this.tabPage3);
            this.reportTabs.Controls.Add(this.tabPage4);
            this.reportTabs.Controls.Add(this.tabPage5);
            this.reportTabs.Controls.Add(this.tabPage6);
            this.reportTabs.Controls.Add(this.tabPage7);
            this.reportTabs.Controls.Add(this.tabPage8);
            this.reportTabs.Dock = System.Windows.Forms.DockStyle.Top;
            this.reportTabs.ImageList = this.imageList1;
            this.reportTabs.Location = new System.Drawing.Point(0, 32);
            this.reportTabs.Name = ResourceStrings.ye(1574698093);
            this.reportTabs.SelectedIndex = 0;
            this.reportTabs.ShowToolTips = true;
            this.reportTabs.Size = new System.Drawing.Size(681, 25);
            this.reportTabs.TabIndex = 3;
            this.reportTabs.SelectedIndexChanged += new System.EventHandler(this.OnTabSelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.ImageIndex = 0;
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Name = ResourceStrings.ye(1574698111);
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(673, 0);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = ResourceStrings.ye(1574681687);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.ImageIndex = 1;
            this.tabPage2.Location = new System.Drawing.Point(4, 24);
            this.tabPage2.Name = ResourceStrings.ye(1574698067);
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(673, 0);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = ResourceStrings.ye(1574681687);
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage3.ImageIndex = 0;
            this.tabPage3.Location = new System.Drawing.Point(4, 24);
            this.tabPage3.Name = ResourceStrings.ye(1574698405);
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(673, 0);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = ResourceStrings.ye(1574681687);
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage4.ImageIndex = 1;
            this.tabPage4.Location = new System.Drawing.Point(4, 24);
            this.tabPage4.Name = ResourceStrings.ye(1574698370);
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(673, 0);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = ResourceStrings.ye(1574681687);
            // 
            // tabPage5
            // 
            this.tabPage5.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage5.ImageIndex = 0;
            this.tabPage5.Location = new System.Drawing.Point(4, 24);
            this.tabPage5.Name = ResourceStrings.ye(1574698393);
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(673, 0);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = ResourceStrings.ye(1574681687);
            // 
            // tabPage6
            // 
            this.tabPage6.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage6.ImageIndex = 1;
            this.tabPage6.Location = new System.Drawing.Point(4, 24);
            this.tabPage6.Name = ResourceStrings.ye(1574698480);
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(673, 0);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = ResourceStrings.ye(1574681687);
            // 
            // tabPage7
            // 
            this.tabPage7.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage7.ImageIndex = 0;
            this.tabPage7.Location = new System.Drawing.Point(4, 24);
            this.tabPage7.Name = ResourceStrings.ye(1574698441);
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(673, 0);
            this.tabPage7.TabIndex = 6;
            this.tabPage7.Text = ResourceStrings.ye(1574681687);
            // 
            // tabPage8
            // 
            this.tabPage8.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage8.ImageIndex = 1;
            this.tabPage8.Location = new System.Drawing.Point(4, 24);
            this.tabPage8.Name = ResourceStrings.ye(1574698273);
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage8.Size = new System.Drawing.Size(673, 0);
            this.tabPage8.TabIndex = 7;
            this.tabPage8.Text = ResourceStrings.ye(1574681687);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer) (resources.GetObject(ResourceStrings.ye(1574698303))));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, ResourceStrings.ye(1574698261));
            this.imageList1.Images.SetKeyName(1, ResourceStrings.ye(1574698347));
            this.imageList1.Images.SetKeyName(2, ResourceStrings.ye(1574698366));
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = ResourceStrings.ye(1574698317);
            this.panel1.Size = new System.Drawing.Size(681, 32);
            this.panel1.TabIndex = 2;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image) (resources.GetObject(ResourceStrings.ye(1574698657))));
            this.pictureBox1.Location = new System.Drawing.Point(3, 9);
            this.pictureBox1.Name = ResourceStrings.ye(1574698686);
            this.pictureBox1.Size = new System.Drawing.Size(16, 16);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font(ResourceStrings.ye(1574681766), 9F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.SteelBlue;
            this.label1.Location = new System.Drawing.Point(22, 9);
            this.label1.Name = ResourceStrings.ye(1574698637);
            this.label1.Size = new System.Drawing.Size(15, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = ResourceStrings.ye(1574681687);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.panel2);
            this.panel5.Controls.Add(this.panel4);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel5.Location = new System.Drawing.Point(0, 344);
            this.panel5.Name = ResourceStrings.ye(1574698728);
            this.panel5.Size = new System.Drawing.Size(681, 196);
            this.panel5.TabIndex = 19;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.textBox1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 32);
            this.panel2.Name = ResourceStrings.ye(1574698689);
            this.panel2.Padding = new System.Windows.Forms.Padding(5);
            this.panel2.Size = new System.Drawing.Size(681, 164);
            this.panel2.TabIndex = 4;
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.White;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox1.Location = new System.Drawing.Point(5, 5);
            this.textBox1.Multiline = true;
            this.textBox1.Name = ResourceStrings.ye(1574698530);
            this.textBox1.ReadOnly = true;
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox1.Size = new System.Drawing.Size(671, 154);
            this.textBox1.TabIndex = 1;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.pictureBox2);
            this.panel4.Controls.Add(this.label3);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = ResourceStrings.ye(1574698554);
            this.panel4.Size = new System.Drawing.Size(681, 32);
            this.panel4.TabIndex = 3;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image) (resources.GetObject(ResourceStrings.ye(1574698519))));
            this.pictureBox2.Location = new System.Drawing.Point(3, 9);
            this.pictureBox2.Name = ResourceStrings.ye(1574698607);
            this.pictureBox2.Size = new System.Drawing.Size(16, 16);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 1;
            this.pictureBox2.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font(ResourceStrings.ye(1574681766), 9F, System.Drawing.FontStyle.Bold);
            this.label3.ForeColor = System.Drawing.Color.OrangeRed;
            this.label3.Location = new System.Drawing.Point(22, 9);
            this.label3.Name = ResourceStrings.ye(1574698621);
            this.label3.Size = new System.Drawing.Size(93, 15);
            this.label3.TabIndex = 0;
            this.label3.Text = ResourceStrings.ye(1574698590);
            // 
            // ResultsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(681, 540);
			this.Controls.Add(this.panel3);
			this.Font = new System.Drawing.Font(ResourceStrings.ye(1574681766), 9F);
			this.Icon = ((System.Drawing.Icon) (resources.GetObject(ResourceStrings.ye(1574675997))));
			this.Name = ResourceStrings.ye(1574698931);
			this.Text = ResourceStrings.ye(1574698931);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnFormClosed);
			this.Shown += new System.EventHandler(this.OnFormShown);
			this.panel3.ResumeLayout(false);
			this.panel6.ResumeLayout(false);
			this.reportTabs.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize) (this.pictureBox1)).EndInit();
			this.panel5.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			((System.ComponentModel.ISupportInitialize) (this.pictureBox2)).EndInit();
			this.ResumeLayout(false);

        }
        #endregion
    }
