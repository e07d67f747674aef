using System;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Drawing;
using lcdgv;
using System.ComponentModel;

internal sealed partial class ReportForm
{
	private System.Windows.Forms.ToolStripButton ToolStripButtonAll;
	private System.Windows.Forms.ToolStripButton ToolStripButtonMonth;
	private System.Windows.Forms.ToolStripButton ToolStripButtonYear;
	private System.Windows.Forms.ToolStripButton ToolStripButtonRefresh;
	private ReportPeriod mPeriod=ReportPeriod.All;
	private System.Windows.Forms.BindingSource mStockBindingSource;
	private System.Windows.Forms.BindingSource mBalanceBindingSource;

	/// <summary>
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.IContainer components;

	private System.Windows.Forms.Panel pnlTopHeader;
	private System.Windows.Forms.Label LabelListsHeader;
	private System.Windows.Forms.Panel PanelTop;
	private LCGrid MainGrid;
	private System.Windows.Forms.Splitter Splitter1;
	private System.Windows.Forms.Panel PanelBottomMain;
	private LCGrid BalanceGrid;
	private System.Windows.Forms.Panel pnlBottomHeader;
	private System.Windows.Forms.Label LabelHeader;
	private System.Windows.Forms.ImageList imlSales;
	private System.Windows.Forms.Panel PanelListHistory;
	private System.Windows.Forms.Panel PanelListsMain;
	private System.Windows.Forms.Panel PanelListHistoryHeader;
	private System.Windows.Forms.Label LabelHistoryHeader;
	private SummaryGrid dgvHistory;
	private System.Windows.Forms.PictureBox pictureBox2;
	private System.Windows.Forms.PictureBox pictureBox3;
	private System.Windows.Forms.PictureBox pictureBox1;
	private ReportContext mContext;

	#region private void InitializeComponent()
	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			if(components != null)
			{
				components.Dispose();
			}
		}
		base.Dispose( disposing );
	}
	private void InitializeComponent()
	{
		components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportForm));
		this.pnlTopHeader = new System.Windows.Forms.Panel();
		this.LabelListsHeader = new System.Windows.Forms.Label();
		this.PanelTop = new System.Windows.Forms.Panel();
		this.PanelListsMain = new System.Windows.Forms.Panel();
		this.MainGrid = new lcdgv.LCGrid();
		this.PanelListHistory = new System.Windows.Forms.Panel();
		this.PanelListHistoryHeader = new System.Windows.Forms.Panel();
		this.LabelHistoryHeader = new System.Windows.Forms.Label();
		this.Splitter1 = new System.Windows.Forms.Splitter();
		this.PanelBottomMain = new System.Windows.Forms.Panel();
		this.BalanceGrid = new lcdgv.LCGrid();
		this.pnlBottomHeader = new System.Windows.Forms.Panel();
		this.pictureBox1 = new System.Windows.Forms.PictureBox();
		this.LabelHeader = new System.Windows.Forms.Label();
		this.imlSales = new System.Windows.Forms.ImageList(this.components);
		this.pictureBox2 = new System.Windows.Forms.PictureBox();
		this.pictureBox3 = new System.Windows.Forms.PictureBox();
		this.dgvHistory = new SummaryGrid();
		this.pnlTopHeader.SuspendLayout();
		this.PanelTop.SuspendLayout();
		this.PanelListsMain.SuspendLayout();
		this.PanelListHistory.SuspendLayout();
		this.PanelListHistoryHeader.SuspendLayout();
		this.PanelBottomMain.SuspendLayout();
		this.pnlBottomHeader.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.dgvHistory)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
		this.SuspendLayout();
		// 
		// pnlTopHeader
		// 
		this.pnlTopHeader.Controls.Add(this.pictureBox2);
		this.pnlTopHeader.Controls.Add(this.LabelListsHeader);
		this.pnlTopHeader.Dock = System.Windows.Forms.DockStyle.Top;
		this.pnlTopHeader.Location = new System.Drawing.Point(0, 0);
		this.pnlTopHeader.Name = "pnlTopHeader";
		this.pnlTopHeader.Size = new System.Drawing.Size(740, 32);
		this.pnlTopHeader.TabIndex = 2;
		// 
		// LabelListsHeader
		// 
		this.LabelListsHeader.AutoSize = true;
		this.LabelListsHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
		this.LabelListsHeader.ForeColor = System.Drawing.Color.SteelBlue;
		this.LabelListsHeader.Location = new System.Drawing.Point(22, 9);
		this.LabelListsHeader.Name = "LabelListsHeader";
		this.LabelListsHeader.Size = new System.Drawing.Size(244, 15);
		this.LabelListsHeader.TabIndex = 0;
		this.LabelListsHeader.Text = "Uppdaterade inleveransratter";
		// 
		// PanelTop
		// 
		this.PanelTop.Controls.Add(this.PanelListsMain);
		this.PanelTop.Controls.Add(this.PanelListHistory);
		this.PanelTop.Dock = System.Windows.Forms.DockStyle.Top;
		this.PanelTop.Location = new System.Drawing.Point(0, 0);
		this.PanelTop.Name = "PanelTop";
		this.PanelTop.Size = new System.Drawing.Size(1016, 357);
		this.PanelTop.TabIndex = 3;
		// 
		// PanelListsMain
		// 
		this.PanelListsMain.Controls.Add(this.MainGrid);
		this.PanelListsMain.Controls.Add(this.pnlTopHeader);
		this.PanelListsMain.Dock = System.Windows.Forms.DockStyle.Fill;
		this.PanelListsMain.Location = new System.Drawing.Point(0, 0);
		this.PanelListsMain.Name = "PanelListsMain";
		this.PanelListsMain.Size = new System.Drawing.Size(740, 357);
		this.PanelListsMain.TabIndex = 18;
		// 
		// MainGrid
		// 
		this.MainGrid.AllowInsertKeyForSelectRows = false;
		this.MainGrid.AllowRowHeaderClickForSelectRows = true;
		this.MainGrid.AllowSearch = true;
		this.MainGrid.AllowSelectColumns = true;
		this.MainGrid.AllowSelectRows = false;
		this.MainGrid.AllowSortColumns = true;
		this.MainGrid.AllowSpaceBarKeyForSelectRows = false;
		this.MainGrid.AllowUserEditCells = false;
		this.MainGrid.AlwaysVisibleColNames = ((System.Collections.Generic.List<string>)(resources.GetObject("MainGrid.AlwaysVisibleColNames")));
		this.MainGrid.CustomBackColorSelection = System.Drawing.SystemColors.AppWorkspace;
		this.MainGrid.Dock = System.Windows.Forms.DockStyle.Fill;
		this.MainGrid.FirstVisibleDisplayIndexForMoveCursor = 0;
		this.MainGrid.FullRowGridColor = System.Drawing.Color.FromArgb(176, 196, 222);
		this.MainGrid.FullText = false;
		this.MainGrid.InterlockingSignal = null;
		this.MainGrid.Location = new System.Drawing.Point(0, 32);
		this.MainGrid.Name = "MainGrid";
		this.MainGrid.PrimaryGUIDKeyName = "StockGUID";
		this.MainGrid.SelectionGridColor = System.Drawing.Color.FromArgb(0, 32, 96);
		this.MainGrid.Size = new System.Drawing.Size(740, 325);
		this.MainGrid.TabIndex = 16;
		this.MainGrid.UseClasicDataGridViewMouseWheel = false;
		this.MainGrid.UseMoveCursorRightAfterEnterKeyPress = false;
		this.MainGrid.UseSimpleBackColor = false;
		this.MainGrid.VisibleFullTextButton = true;
		this.MainGrid.VisibleSearchColumnCaption = true;
		this.MainGrid.ZebraGridColor = System.Drawing.Color.WhiteSmoke;
		// 
		// PanelListHistory
		// 
		this.PanelListHistory.Controls.Add(this.dgvHistory);
		this.PanelListHistory.Controls.Add(this.PanelListHistoryHeader);
		this.PanelListHistory.Dock = System.Windows.Forms.DockStyle.Right;
		this.PanelListHistory.Location = new System.Drawing.Point(740, 0);
		this.PanelListHistory.Name = "PanelListHistory";
		this.PanelListHistory.Size = new System.Drawing.Size(276, 357);
		this.PanelListHistory.TabIndex = 17;
		// 
		// PanelListHistoryHeader
		// 
		this.PanelListHistoryHeader.Controls.Add(this.pictureBox3);
		this.PanelListHistoryHeader.Controls.Add(this.LabelHistoryHeader);
		this.PanelListHistoryHeader.Dock = System.Windows.Forms.DockStyle.Top;
		this.PanelListHistoryHeader.Location = new System.Drawing.Point(0, 0);
		this.PanelListHistoryHeader.Name = "PanelListHistoryHeader";
		this.PanelListHistoryHeader.Size = new System.Drawing.Size(276, 32);
		this.PanelListHistoryHeader.TabIndex = 3;
		// 
		// LabelHistoryHeader
		// 
		this.LabelHistoryHeader.AutoSize = true;
		this.LabelHistoryHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
		this.LabelHistoryHeader.ForeColor = System.Drawing.Color.SteelBlue;
		this.LabelHistoryHeader.Location = new System.Drawing.Point(22, 9);
		this.LabelHistoryHeader.Name = "LabelHistoryHeader";
		this.LabelHistoryHeader.Size = new System.Drawing.Size(79, 15);
		this.LabelHistoryHeader.TabIndex = 0;
		this.LabelHistoryHeader.Text = "Historik";
		// 
		// Splitter1
		// 
		this.Splitter1.BackColor = System.Drawing.Color.Silver;
		this.Splitter1.Dock = System.Windows.Forms.DockStyle.Top;
		this.Splitter1.Location = new System.Drawing.Point(0, 357);
		this.Splitter1.Name = "Splitter1";
		this.Splitter1.Size = new System.Drawing.Size(1016, 5);
		this.Splitter1.TabIndex = 4;
		this.Splitter1.TabStop = false;
		// 
		// PanelBottomMain
		// 
		this.PanelBottomMain.Controls.Add(this.BalanceGrid);
		this.PanelBottomMain.Controls.Add(this.pnlBottomHeader);
		this.PanelBottomMain.Dock = System.Windows.Forms.DockStyle.Fill;
		this.PanelBottomMain.Location = new System.Drawing.Point(0, 362);
		this.PanelBottomMain.Name = "PanelBottomMain";
		this.PanelBottomMain.Size = new System.Drawing.Size(1016, 118);
		this.PanelBottomMain.TabIndex = 5;
		// 
		// BalanceGrid
		// 
		this.BalanceGrid.AllowInsertKeyForSelectRows = false;
		this.BalanceGrid.AllowRowHeaderClickForSelectRows = true;
		this.BalanceGrid.AllowSearch = true;
		this.BalanceGrid.AllowSelectColumns = true;
		this.BalanceGrid.AllowSelectRows = false;
		this.BalanceGrid.AllowSortColumns = true;
		this.BalanceGrid.AllowSpaceBarKeyForSelectRows = false;
		this.BalanceGrid.AllowUserEditCells = false;
		this.BalanceGrid.AlwaysVisibleColNames = ((System.Collections.Generic.List<string>)(resources.GetObject("BalanceGrid.AlwaysVisibleColNames")));
		this.BalanceGrid.CustomBackColorSelection = System.Drawing.SystemColors.AppWorkspace;
		this.BalanceGrid.Dock = System.Windows.Forms.DockStyle.Fill;
		this.BalanceGrid.FirstVisibleDisplayIndexForMoveCursor = 0;
		this.BalanceGrid.FullRowGridColor = System.Drawing.Color.FromArgb(176, 196, 222);
		this.BalanceGrid.FullText = false;
		this.BalanceGrid.InterlockingSignal = null;
		this.BalanceGrid.Location = new System.Drawing.Point(0, 32);
		this.BalanceGrid.Name = "BalanceGrid";
		this.BalanceGrid.PrimaryGUIDKeyName = "StockGUID";
		this.BalanceGrid.SelectionGridColor = System.Drawing.Color.FromArgb(0, 32, 96);
		this.BalanceGrid.Size = new System.Drawing.Size(1016, 86);
		this.BalanceGrid.TabIndex = 17;
		this.BalanceGrid.UseClasicDataGridViewMouseWheel = false;
		this.BalanceGrid.UseMoveCursorRightAfterEnterKeyPress = false;
		this.BalanceGrid.UseSimpleBackColor = false;
		this.BalanceGrid.VisibleFullTextButton = true;
		this.BalanceGrid.VisibleSearchColumnCaption = true;
		this.BalanceGrid.ZebraGridColor = System.Drawing.Color.WhiteSmoke;
		// 
		// pnlBottomHeader
		// 
		this.pnlBottomHeader.Controls.Add(this.pictureBox1);
		this.pnlBottomHeader.Controls.Add(this.LabelHeader);
		this.pnlBottomHeader.Dock = System.Windows.Forms.DockStyle.Top;
		this.pnlBottomHeader.Location = new System.Drawing.Point(0, 0);
		this.pnlBottomHeader.Name = "pnlBottomHeader";
		this.pnlBottomHeader.Size = new System.Drawing.Size(1016, 32);
		this.pnlBottomHeader.TabIndex = 3;
		// 
		// pictureBox1
		// 
		this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
		this.pictureBox1.Location = new System.Drawing.Point(3, 9);
		this.pictureBox1.Name = "pictureBox1";
		this.pictureBox1.Size = new System.Drawing.Size(16, 16);
		this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
		this.pictureBox1.TabIndex = 2;
		this.pictureBox1.TabStop = false;
		// 
		// LabelHeader
		// 
		this.LabelHeader.AutoSize = true;
		this.LabelHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
		this.LabelHeader.ForeColor = System.Drawing.Color.SteelBlue;
		this.LabelHeader.Location = new System.Drawing.Point(22, 9);
		this.LabelHeader.Name = "LabelHeader";
		this.LabelHeader.Size = new System.Drawing.Size(133, 15);
		this.LabelHeader.TabIndex = 0;
		this.LabelHeader.Text = "Aktuell lagerstatus";
		// 
		// imlSales
		// 
		this.imlSales.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlSales.ImageStream")));
		this.imlSales.TransparentColor = System.Drawing.Color.Transparent;
		this.imlSales.Images.SetKeyName(0, "BulbOff.png");
		this.imlSales.Images.SetKeyName(1, "BulbOn.png");
		// 
		// pictureBox2
		// 
		this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
		this.pictureBox2.Location = new System.Drawing.Point(3, 9);
		this.pictureBox2.Name = "pictureBox2";
		this.pictureBox2.Size = new System.Drawing.Size(16, 16);
		this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
		this.pictureBox2.TabIndex = 1;
		this.pictureBox2.TabStop = false;
		// 
		// pictureBox3
		// 
		this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
		this.pictureBox3.Location = new System.Drawing.Point(3, 9);
		this.pictureBox3.Name = "pictureBox3";
		this.pictureBox3.Size = new System.Drawing.Size(16, 16);
		this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
		this.pictureBox3.TabIndex = 2;
		this.pictureBox3.TabStop = false;
		// 
		// dgvHistory
		// 
		this.dgvHistory.AllowUserToAddRows = false;
		this.dgvHistory.AllowUserToDeleteRows = false;
		this.dgvHistory.AllowUserToResizeRows = false;
		this.dgvHistory.BorderStyle = System.Windows.Forms.BorderStyle.None;
		this.dgvHistory.SetLCDataGridViewSimpleColors(false);
		this.dgvHistory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		this.dgvHistory.Dock = System.Windows.Forms.DockStyle.Fill;
		this.dgvHistory.Location = new System.Drawing.Point(0, 32);
		this.dgvHistory.MultiSelect = false;
		this.dgvHistory.Name = "dgvHistory";
		this.dgvHistory.ReadOnly = true;
		this.dgvHistory.RowHeadersWidth = 25;
		this.dgvHistory.RowTemplate.Height = 19;
		this.dgvHistory.Size = new System.Drawing.Size(276, 325);
		this.dgvHistory.TabIndex = 4;
		// 
		// ReportForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(1016, 480);
		this.Controls.Add(this.PanelBottomMain);
		this.Controls.Add(this.Splitter1);
		this.Controls.Add(this.PanelTop);
		this.Font = new System.Drawing.Font("Tahoma", 9F);
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.Name = "ReportForm";
		this.Text = "ReportForm";
		this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ReportForm_FormClosed);
		this.Shown += new System.EventHandler(this.ReportForm_Shown);
		this.pnlTopHeader.ResumeLayout(false);
		this.pnlTopHeader.PerformLayout();
		this.PanelTop.ResumeLayout(false);
		this.PanelListsMain.ResumeLayout(false);
		this.PanelListHistory.ResumeLayout(false);
		this.PanelListHistoryHeader.ResumeLayout(false);
		this.PanelListHistoryHeader.PerformLayout();
		this.PanelBottomMain.ResumeLayout(false);
		this.pnlBottomHeader.ResumeLayout(false);
		this.pnlBottomHeader.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.dgvHistory)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
		this.ResumeLayout(false);

	}
	#endregion
}
