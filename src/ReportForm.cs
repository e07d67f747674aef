/*
 * Shows stock entries in an upper grid, the stock-balance rows for the current entry in a lower
 * grid, and a per-place history summary on the right. A caller sets a ReportContext and then calls
 * Initialize, which hooks four buttons on the main form's menu strip, relates the StockEntry and
 * StockBalance tables, builds grid columns from the StockPlaces table and binds both grids. The
 * lower binding source is chained to the upper one through that relation, so the current entry
 * decides which balance rows appear. The three period buttons all go through DisplayInBottomSales,
 * which filters by date, remembers the period and rebuilds the history; closing the form unhooks
 * the buttons and saves the period in the main form's settings.
 */
using System;
using System.Data;
using System.Windows.Forms;

using lcdgv;
using System.Drawing;
using FastReport;

internal sealed partial class ReportForm : Form
{
	/// <summary>
	/// Only builds the controls; the grids get no columns or data until SetContext and Initialize
	/// have run.
	/// </summary>
	public ReportForm()
	{
		InitializeComponent();
	}

	#region Properties
	public ReportContext GetContext()
	{
		return this.mContext;
	}
	/// <summary>
	/// Every other method reads the context through GetContext, so this must be called before
	/// Initialize.
	/// </summary>
	public void SetContext(ReportContext context)
	{
		this.mContext=context;
	}
	/// <summary>
	/// Returns true whenever HandleEntryRight completes; problems with the context or data set
	/// surface as exceptions, not as false.
	/// </summary>
	public bool Initialize()
	{
		return this.HandleEntryRight();
	}
	#endregion


	#region private bool HandleEntryRight()
	private bool HandleEntryRight()
	{
		// Find with false searches only the strip's top-level items; indexing [0] throws if no
		// item has that name, and the cast throws if the item is not a ToolStripButton.
		ToolStripButtonAll= (ToolStripButton)	 GetContext().GetMainForm().GetMainMenuStrip().Items.Find("StockBalanceToolStripAll", false)[0];
		ToolStripButtonAll.Text="jfdfjdsk";
		ToolStripButtonAll.Visible = true;
		// The buttons belong to the main form, so each handler is removed again in
		// DetachToolStripButtons when this form closes.
		ToolStripButtonAll.Click+= new EventHandler(ToolStripButtonAll_Click);

		ToolStripButtonMonth= (ToolStripButton)	GetContext().GetMainForm().GetMainMenuStrip().Items.Find("StockBalanceToolStripMonth", false)[0];
		ToolStripButtonMonth.Text="Innevarande Månad";
		ToolStripButtonMonth.Visible = true;
		ToolStripButtonMonth.Click+= new EventHandler(ToolStripButtonMonth_Click);

		ToolStripButtonYear= (ToolStripButton)GetContext().GetMainForm().GetMainMenuStrip().Items.Find("StockBalanceToolStripYear", false)[0];
		ToolStripButtonYear.Text="Innevearande år";
		ToolStripButtonYear.Visible = true;
		ToolStripButtonYear.Click+= new EventHandler(ToolStripButtonYear_Click);

		ToolStripButtonRefresh= (ToolStripButton)GetContext().GetMainForm().GetMainMenuStrip().Items.Find("StockBalanceToolStripRefresh", false)[0];
		ToolStripButtonRefresh.Text="Hämta om";
		ToolStripButtonRefresh.Visible = true;
		ToolStripButtonRefresh.Click+= new EventHandler(ToolStripButtonRefresh_Click);

		// The relation name FilterStockBalance is the DataMember used by mBalanceBindingSource
		// below; Relations.Add throws if the data set already holds a relation with that name.
		DataRelation relCustomer=new DataRelation("FilterStockBalance",GetContext().GetDataSet().Tables["StockEntry"].Columns["StockGUID"],
			GetContext().GetDataSet().Tables["StockBalance"].Columns["StockGUID"]);
		GetContext().GetDataSet().Relations.Add(relCustomer);

		MainGrid.InterlockingSignal="dgwMultiUsageDemo";
		MainGrid.SetGridSimpleColors();
		MainGrid.UseSimpleBackColor=true;
		MainGrid.UseClasicDataGridViewMouseWheel =true;
		MainGrid.AllowSelectRows=false;
		MainGrid.AllowSearch=true;
		MainGrid.FullText=true;
		MainGrid.VisibleFullTextButton=false;
		MainGrid.AllowSortColumns=true;
		MainGrid.AllowSelectColumns=false;
		MainGrid.dgwMain.RowHeadersVisible = false;
	
		MainGrid.ZebraGridColor = Color.FromArgb(247, 247, 247);
		MainGrid.dgwMain.BorderStyle =BorderStyle.None;
		MainGrid.dgwMain.Font= this.Font;
		MainGrid.dgwMain.RowTemplate.Height= 22;
		// After the createDate column, each StockPlaces row adds one column named time plus its nr
		// value, e.g. nr 3 gives column time3 headed "Stock" and the place name, right aligned
		// with N2 format. OnMainCellPainting recognizes these columns by the time prefix.
		MainGrid.AddColumn("createDate","Detaljer",true,100);
		foreach  (DataRow dr in  GetContext().GetDataSet().Tables["StockPlaces"].Rows)
		{
			MainGrid.AddColumn(String.Format("time{0}",(int)dr["nr"]),String.Format("Stock {0}",dr["name"].ToString()),new DataGridViewTextBoxCell(),DataGridViewContentAlignment.TopRight,"N2",true,200);
		}
		MainGrid.dgwMain.CellPainting+=new DataGridViewCellPaintingEventHandler(OnMainCellPainting);
		MainGrid.dgwMain.RowHeadersDefaultCellStyle= MainGrid.dgwMain.DefaultCellStyle;
		MainGrid.dgwMain.RowHeadersBorderStyle=DataGridViewHeaderBorderStyle.None;
		MainGrid.dgwMain.CellBorderStyle =DataGridViewCellBorderStyle.None;
		MainGrid.dgwMain.BackgroundColor = Color.White;
		mStockBindingSource = new BindingSource();
		mStockBindingSource.DataSource = GetContext().GetDataSet();
		mStockBindingSource.DataMember = "StockEntry";
		
		// Sort is descending by createDate, so MoveLast makes the oldest entry current, and that
		// entry decides which balance rows the lower grid shows first.
		MainGrid.dgwMain.DataSource = mStockBindingSource;
		mStockBindingSource.Sort="createDate Desc";
		mStockBindingSource.MoveLast();

		BalanceGrid.InterlockingSignal="dgwMultiUsageDemo";
		BalanceGrid.SetGridSimpleColors();
		BalanceGrid.UseSimpleBackColor=true;
		BalanceGrid.UseClasicDataGridViewMouseWheel =true;
		BalanceGrid.AllowSelectRows=false;
		BalanceGrid.AllowSearch=true;
		BalanceGrid.FullText=true;
		BalanceGrid.VisibleFullTextButton=false;
		BalanceGrid.AllowSortColumns=true;
		BalanceGrid.AllowSelectColumns=false;
		BalanceGrid.ZebraGridColor = Color.FromArgb(247, 247, 247);
		BalanceGrid.dgwMain.BorderStyle =BorderStyle.None;
		BalanceGrid.dgwMain.Font= this.Font;
		BalanceGrid.dgwMain.RowTemplate.Height= 22;
		BalanceGrid.AddColumn("recnumberstring","recnumberstring",true,120);
		BalanceGrid.AddColumn("artname","Namn",true,120);
		BalanceGrid.AddColumn("altnumbers","Alt nr",true,350);
		BalanceGrid.AddColumn("quantity","Antal",new DataGridViewTextBoxCell(),DataGridViewContentAlignment.TopRight,"N2",true,140);
		BalanceGrid.AddColumn("onhand","I lager",true,80);
		BalanceGrid.AddColumn("cost","kostnad",true,180);
		// This handler paints only row header cells; the cell formatting handler below colours the
		// quantity and onhand columns.
		BalanceGrid.dgwMain.CellPainting+=new DataGridViewCellPaintingEventHandler(BalanceGrid_CellPainting);
		BalanceGrid.dgwMain.RowHeadersDefaultCellStyle= BalanceGrid.dgwMain.DefaultCellStyle;
		BalanceGrid.dgwMain.RowHeadersBorderStyle=DataGridViewHeaderBorderStyle.None;
		BalanceGrid.dgwMain.CellBorderStyle =DataGridViewCellBorderStyle.None;
		BalanceGrid.dgwMain.BackgroundColor = Color.White;
		BalanceGrid.dgwMain.CellFormatting+=new DataGridViewCellFormattingEventHandler(BalanceGrid_dgvSalesSummery_CellFormatting);
		mBalanceBindingSource = new BindingSource();
		// With the stock binding source as data source and the relation name as member, the lower
		// grid lists only StockBalance rows whose StockGUID matches the current StockEntry row,
		// and follows it as the position moves.
		mBalanceBindingSource.DataSource = mStockBindingSource;
		mBalanceBindingSource.DataMember = "FilterStockBalance";
		BalanceGrid.dgwMain.DataSource = mBalanceBindingSource;

		LoadHistorySummery();
		// LoadHistorySummery must run first because LoadHistoryDetails writes into the single
		// column it creates. The saved period is read as an integer, defaulting to All, and
		// applied here for the first time.
		DisplayInBottomSales((ReportPeriod)(int)GetContext().GetMainForm().GetSettings().GetValue("mPeriod",ValueKind.Integer,(int)ReportPeriod.All));
		return true;
	}
	#endregion

	#region  private void LoadHistorySummery()
	/// <summary>
	/// Sets up dgvHistory once: one unsortable Fill column without header and wrapped text. Rows
	/// added later take the 40-pixel template height unless LoadHistoryDetails overrides it.
	/// </summary>
	private void LoadHistorySummery()
	{
		dgvHistory.RowHeadersVisible = false;
		dgvHistory.CellBorderStyle = DataGridViewCellBorderStyle.None;
		dgvHistory.BackgroundColor = System.Drawing.Color.White;

		dgvHistory.SetLCDataGridViewSimpleColors(true);

		dgvHistory.Columns.Add("text", "text");
		dgvHistory.Columns[0].AutoSizeMode=DataGridViewAutoSizeColumnMode.Fill;
		dgvHistory.ColumnHeadersVisible= false;
		foreach(DataGridViewColumn c in dgvHistory.Columns)
		{
			c.SortMode = DataGridViewColumnSortMode.NotSortable;
		}
		dgvHistory.AutoSizeColumnsMode=DataGridViewAutoSizeColumnsMode.None;
		dgvHistory.AutoSizeRowsMode=DataGridViewAutoSizeRowsMode.None;
		dgvHistory.DefaultCellStyle.WrapMode=DataGridViewTriState.True;
		dgvHistory.RowTemplate.Height = 40;
	}
	#endregion

	#region private void LoadHistoryDetails(string filter,ReportPeriod Period)
	/// <summary>
	/// Rebuilds the history list. For each stock place it adds a bold grey header row, then takes
	/// the StockEntry rows matching filter in ascending createDate order and compares that place's
	/// value in the oldest and newest row. Example: oldest 10.00, newest 25.50 gives a green row
	/// with the newest date and 25.50 and a red row with the oldest date and 10.00. A place without
	/// matching entries gets only its header row.
	/// </summary>
	private void LoadHistoryDetails(string filter,ReportPeriod Period)
	{

		// The counter starts at -1 so that after each Rows.Add it equals the index of the row just
		// added.
		dgvHistory.Rows.Clear();
		int dgvRowCounter =(-1);
		DataRow[] HerosArray = null;
		string dayName;
		string strHead;
		string strColumn;
		decimal NewestSaldo = 0.0m;
		decimal OldestSaldo = 0.0m;
		DateTime NewestDate = DateTime.Now ;
		DateTime OldestDate = DateTime.Now ;
	
		HerosArray = null;
		dayName = String.Empty;
		// A period outside these three cases leaves dayName empty.
		switch (Period)
		{
			case ReportPeriod.All:
				dayName = "Totalt";
				break;
			case ReportPeriod.Month :
				dayName = "Månaden";
				break;
			case ReportPeriod.Year :
				dayName = "Året";
				break;
		}
		foreach(DataRow dr in	GetContext().GetDataSet().Tables["StockPlaces"].Rows ) 
		{
			strColumn = String.Format("time{0}",(int)dr["nr"]);
			strHead = dr["name"].ToString();
			dgvHistory.Rows.Add();
			dgvRowCounter++;
			dgvHistory[0, dgvRowCounter ].Value =strHead;
			dgvHistory.Rows[dgvRowCounter].Height = 22;
			dgvHistory[0, dgvRowCounter].Style.Font = new Font(dgvHistory.DefaultCellStyle.Font, FontStyle.Bold);
			dgvHistory[0, dgvRowCounter].Style.BackColor = Color.FromArgb(224,224,224);
			//Select
			HerosArray = GetContext().GetDataSet().Tables["StockEntry"].Select(filter,String.Format("createDate ASC", strColumn));
			if (HerosArray.Length > 0)
			{
				// The casts require non-null decimal and DateTime values; DBNull in either column
				// throws InvalidCastException.
				OldestSaldo =(decimal)HerosArray[0][strColumn];
				OldestDate=	(DateTime)HerosArray[0]["createDate"];

				NewestSaldo =(decimal)HerosArray[HerosArray.Length-1][strColumn];
				NewestDate=	(DateTime)HerosArray[HerosArray.Length-1]["createDate"];

				// Also the case when only one entry matches, since oldest and newest are then the
				// same row; a single uncoloured row is shown.
				if (OldestSaldo== NewestSaldo)
				{
					dgvHistory.Rows.Add();
					dgvRowCounter++;
					dgvHistory[0, dgvRowCounter ].Value  = String.Format("{0}  {1}  {2}",dayName,NewestSaldo.ToString("N2"),strHead);
				}
				else
				{
					dgvHistory.Rows.Add();
					dgvRowCounter++;
					dgvHistory[0, dgvRowCounter ].Value  = String.Format("{0}  {1} {2}   {3}",dayName, NewestDate.ToShortDateString(), NewestSaldo.ToString("N2"),strHead);
					dgvHistory[0, dgvRowCounter ].Style.ForeColor= Color.Green ;

					dgvHistory.Rows.Add();
					dgvRowCounter++;
					dgvHistory[0, dgvRowCounter ].Value  = String.Format("{0}  {1} {2}   {3}", dayName, OldestDate.ToShortDateString(), OldestSaldo.ToString("N2"),strHead);
					dgvHistory[0, dgvRowCounter ].Style.ForeColor= Color.Red ;
				}


			}
		}


	}
	#endregion

	#region private void DisplayInBottomSales(ReportPeriod period)
	/// <summary>
	/// Resets all three period buttons to the menu strip's colour and highlights the chosen one,
	/// then applies a createDate filter to the upper grid, stores the period for saving on close,
	/// and rebuilds the history with the same filter string.
	/// </summary>
	private void DisplayInBottomSales(ReportPeriod period)
	{
		ToolStripButtonAll.BackColor =GetContext().GetMainForm().GetMainMenuStrip().BackColor;
		ToolStripButtonYear.BackColor = GetContext().GetMainForm().GetMainMenuStrip().BackColor;
		ToolStripButtonMonth.BackColor =GetContext().GetMainForm().GetMainMenuStrip().BackColor;
		Color SelectedBackColor = Color.FromName("LightSteelBlue");
		string strFilter=String.Empty;
		DateTime PeriodStart = DateTime.Now ;
		DateTime PeriodEnd = DateTime.Now ;
		// All leaves the filter empty, which removes any filter from the binding source and
		// selects all rows in LoadHistoryDetails.
		switch (period)
		{
			case ReportPeriod.All:
				ToolStripButtonAll.BackColor =SelectedBackColor;
				break;
			case ReportPeriod.Year:
				DateRangeHelper.GetYearRange(DateTime.Now, out PeriodStart, out PeriodEnd);
				// Dates go inside # delimiters in invariant culture, the form DataTable
				// expressions parse. The upper bound is the day after PeriodEnd with a strict
				// less-than, so the whole last day is included.
				strFilter=String.Format("createDate >= #{0}# and createDate < #{1}#",Convert.ToString(PeriodStart,System.Globalization.CultureInfo.InvariantCulture),Convert.ToString(PeriodEnd.AddDays(1),System.Globalization.CultureInfo.InvariantCulture));
				ToolStripButtonYear.BackColor =SelectedBackColor;
				break ;
			case ReportPeriod.Month :
				// DateTime.Today has no time part, so the period starts at midnight of the month's
				// first day; AddMonths then AddDays(-1) gives day 30 for a 30-day month and day 31
				// for a 31-day one.
				PeriodStart = new DateTime( DateTime.Today.Year,DateTime.Today.Month,1);
				// The last day of the month; the filter ends before midnight of the day after it,
				// so entries later that day with a time part stay inside.
				PeriodEnd=new DateTime( DateTime.Today.Year,DateTime.Today.Month,1).AddMonths(1).AddDays(-1);
				strFilter=String.Format("createDate >= #{0}# and createDate < #{1}#",Convert.ToString(PeriodStart,System.Globalization.CultureInfo.InvariantCulture),Convert.ToString(PeriodEnd.AddDays(1),System.Globalization.CultureInfo.InvariantCulture));
				ToolStripButtonMonth.BackColor =SelectedBackColor;
				break ;
		}
		// The lower grid follows whichever entry is current in the upper grid after the filter is
		// applied.
		mStockBindingSource.Filter = strFilter;
		mPeriod = period;
		LoadHistoryDetails(strFilter , period );
	}
	#endregion


	#region BalanceGrid_dgvSalesSummery_CellFormatting  -- Formatting Colordisplay of dgv ...
	/// <summary>
	/// Colours the quantity and onhand cells green when the bound row's Oncall is 0 and red
	/// otherwise; other columns and header cells (negative indices) keep their default style.
	/// </summary>
	private void BalanceGrid_dgvSalesSummery_CellFormatting(
		object sender,System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
	{
		if (e.RowIndex >=0 && e.ColumnIndex >= 0 )
		{
			//Get the datarowview:
			System.Data.DataRowView drV = BalanceGrid.MainGrid.Rows[e.RowIndex].DataBoundItem as System.Data.DataRowView;
			if (drV != null)
			{
				string strCurrColumnName = BalanceGrid.dgwMain.Columns[e.ColumnIndex].Name ;
				if (strCurrColumnName == "quantity"	|| strCurrColumnName  == "onhand"	)
				{
					//Color
					Color cellColor ;
					// Oncall must hold Int32 values for this cast to succeed.
					cellColor =((int)drV["Oncall"]== 0 ? Color.Green : Color.Red);
					e.CellStyle.ForeColor =cellColor;
				
				}
			}
		}
	}
	#endregion


	#region void OnMainCellPainting  -- Formatting Colordisplay of dgv ...
	/// <summary>
	/// For the time columns, draws a translucent bar whose width is ratio percent of the cell, then
	/// the value right aligned, and sets Handled so default painting is skipped. Positive values
	/// use light green and a ratio against GetStocks; zero or negative values use pale red and a
	/// ratio against GetStocksCost. A zero divisor keeps ratio at 0, so no bar is drawn.
	/// </summary>
	protected  void OnMainCellPainting(object sender, System.Windows.Forms.DataGridViewCellPaintingEventArgs e)
	{
		if (e.RowIndex > -1 && e.ColumnIndex > -1)
		{
			//Get the datarowview:
			System.Data.DataRowView drV = MainGrid.MainGrid.Rows[e.RowIndex].DataBoundItem as System.Data.DataRowView;
			if (drV != null)
			{
				string columnName =MainGrid.dgwMain.Columns[e.ColumnIndex].Name;
				if ( columnName.StartsWith("time"))
				{
					//Regular color
					e.PaintBackground(e.ClipBounds, true);
					int storeNumber;
					decimal ratio = 0;
					Color color= Color.Empty ;
					// Substring(4) drops the time prefix, e.g. time3 gives 3, used as index into
					// both context collections.
					storeNumber = System.Convert.ToInt32( columnName.Substring(4));
					if ( (decimal)drV[columnName] > 0)
					{
						color= Color.LightGreen;
						if (GetContext().GetStocks()[storeNumber] != 0)
						{
							ratio = Math.Round(((System.Decimal)drV[columnName] / GetContext().GetStocks()[ storeNumber] ) * 100, 2, MidpointRounding.AwayFromZero);
						}
					}
					else
					{
						color= Color.FromArgb(238, 144, 144);
						if ( GetContext().GetStocksCost()[storeNumber] != 0)
						{
							ratio = Math.Round(((System.Decimal)drV[columnName] /  GetContext().GetStocksCost()[ storeNumber]) * 100, 2, MidpointRounding.AwayFromZero);
						}
					}
					//Which Rectangle Area:
					Rectangle oCell = e.CellBounds;
					Point pNew = oCell.Location;
					e.PaintBackground(e.ClipBounds,true);
					Rectangle aCell = e.CellBounds;
					// Example: value 50 against a stock value of 200 gives ratio 25.00; in a
					// 120-pixel cell the bar is 30 pixels wide.
					int newWidth = System.Convert.ToInt32(( System.Convert.ToDecimal(aCell.Width) / 100 * ratio));
					using (SolidBrush brush = new SolidBrush(Color.FromArgb(155,color)))
					{
						e.Graphics.FillRectangle(brush, pNew.X, pNew.Y, newWidth, e.CellBounds.Height);
					}
					Color fontcolor = Color.Black;
					// The row holding the current cell gets white text, every other row black.
					if (e.RowIndex == MainGrid.dgwMain.CurrentCell.RowIndex)
					{
						fontcolor = Color.White;
					}
					// Width minus 10 leaves a right margin and the 2-pixel offset moves the text
					// down inside the cell.
					TextRenderer.DrawText(e.Graphics,String.Format("{0}",((decimal)drV[columnName]).ToString("N2")),e.CellStyle.Font,
						new Rectangle(pNew.X,pNew.Y + 2,e.CellBounds.Width - 10,e.CellBounds.Height ),fontcolor ,TextFormatFlags.Right);
					e.Handled = true;
				
				}
			}
		}
	}
	#endregion



	#region protected void BalanceGrid_CellPainting(object sender, System.Windows.Forms.DataGridViewCellPaintingEventArgs e)
	/// <summary>
	/// Paints the row header cell (column index -1) of each data row with image 0 of imlSales when
	/// Oncall is 0 and image 1 otherwise, at the header's top-left corner.
	/// </summary>
	protected void BalanceGrid_CellPainting(object sender, System.Windows.Forms.DataGridViewCellPaintingEventArgs e)
	{
		if (e.RowIndex > -1 && e.ColumnIndex < 0) 
		{
			//Get the datarowview:
			System.Data.DataRowView drV = BalanceGrid.MainGrid.Rows[e.RowIndex].DataBoundItem as System.Data.DataRowView;
			if (drV != null)
			{
				e.PaintBackground(e.ClipBounds, true);
				int imageIndex =((int)drV["Oncall"]== 0 ?  0 : 1);
				Point pNew = e.CellBounds.Location;
				imlSales.Draw(e.Graphics,pNew,imageIndex);
				e.Handled = true ;
			}
		}
	}
	#endregion

	#region private void ToolStripButtonAll_Click(object sender, System.EventArgs e)
	/// <summary>
	/// The three period buttons share DisplayInBottomSales, which also updates the highlight and
	/// the saved period.
	/// </summary>
	private void ToolStripButtonAll_Click(object sender, System.EventArgs e)
	{
		DisplayInBottomSales(ReportPeriod.All);
	}
	#endregion

	#region private void ToolStripButtonMonth_Click(object sender, System.EventArgs e)
	private void ToolStripButtonMonth_Click(object sender, System.EventArgs e)
	{
		DisplayInBottomSales(ReportPeriod.Month);
	}
	#endregion

	#region private void ToolStripButtonYear_Click(object sender, System.EventArgs e)
	private void ToolStripButtonYear_Click(object sender, System.EventArgs e)
	{
		DisplayInBottomSales(ReportPeriod.Year);
	}
	#endregion

	#region private void ToolStripButtonRefresh_Click(object sender, EventArgs e)
	/// <summary>
	/// Refresh leaves the grids unchanged and opens a report built from the currently filtered
	/// entries.
	/// </summary>
	private void ToolStripButtonRefresh_Click(object sender, EventArgs e)
	{
		PopulateTables();
	}
	#endregion

	#region Loading codes
	/// <summary>
	/// Builds a data set for a report viewer: the first table from DataSetBuilder.Init gets one
	/// caption column per stock index, then two tables from getTable (from the filtered stock
	/// binding source and from StockBalance keyed by StockGUID) are added and related like the
	/// form's own tables. Print, export and design are enabled only when the main form is not
	/// restricted.
	/// </summary>
	private void  PopulateTables()
	{
		this.Cursor = Cursors.WaitCursor;
		ReportViewer viewer;
		DataSetBuilder myCalc = new DataSetBuilder(GetContext().GetMainForm());
		DataSet ds = myCalc.Init();
		DataTable resultTable = ds.Tables[0];
		for (int i = 0; i < GetContext().GetStocksCount(); i++)
		{
			// Columns are numbered by loop index from 0, e.g. a stock count of 3 gives time0,
			// time1 and time2.
			resultTable.Columns.Add(String.Format("time{0}",i));
		}
		// Assumes the first table from Init already holds at least one row; otherwise indexing
		// throws.
		DataRow dr = resultTable.Rows[0];

		DataTable oTable = GetContext().GetDataSet().Tables["StockPlaces"];

		dr.BeginEdit();
		for (int i = 0; i < GetContext().GetStocksCount(); i++)
		{
			DataRow[] time =  oTable.Select(String.Format("storenr = {0}",i)) ;
			// A stock index with no matching StockPlaces row gets an empty caption.
			dr[string.Format("time{0}",i)] = (time.Length ==0 ? string.Empty :  string.Format("Stock {0}",time[0]["name"].ToString()));

		}

		// AcceptChanges also ends the edit begun above and marks the row unchanged.
		dr.AcceptChanges();
		DataTable newtableResult =myCalc.getTable(mStockBindingSource, "StockEntry", false, GetContext().GetDataSet(), null);
		ds.Tables.Add(newtableResult);
		DataTable tableResult =myCalc.getTable(newtableResult, "StockGUID",   GetContext().GetDataSet(), "StockBalance", "StockGUID");
		ds.Tables.Add(tableResult);

		// The relation looks tables up by name, so the tables returned by getTable must be named
		// StockEntry and StockBalance, or the indexers return null and the constructor throws.
		DataRelation rel = new DataRelation("FilterStockBalance",
			ds.Tables["StockEntry"].Columns["StockGUID"],
			ds.Tables["StockBalance"].Columns["StockGUID"]);
		ds.Relations.Add(rel);

		viewer = new ReportViewer(1, ds, GetContext().GetMainForm().GetReportPath(), GetContext().GetMainForm().GetLanguage(), true);
		viewer.SetPrintEnabled(!GetContext().GetMainForm().IsRestricted());
		viewer.SetExportEnabled(!GetContext().GetMainForm().IsRestricted());
		viewer.SetDesignEnabled(!GetContext().GetMainForm().IsRestricted());
		viewer.SetShowToolbar(true);
		viewer.SetShowStatusBar(true);
		viewer.SetShowZoom(true);
		viewer.SetRestricted(GetContext().GetMainForm().IsRestricted());
		viewer.ShowReport();
		this.Cursor = Cursors.Default;
	}
	#endregion

	#region private void ReportForm_Shown(object sender, EventArgs e)
	/// <summary>
	/// Gives the upper grid focus once the form is visible; any exception from Select is swallowed
	/// so showing the form goes on.
	/// </summary>
	private void ReportForm_Shown(object sender, EventArgs e)
	{
		try
		{
			MainGrid.Select();
		}
		catch
		{
		}
	}
	#endregion

	#region private void ReportForm_FormClosed(object sender, FormClosedEventArgs e)
	private void ReportForm_FormClosed(object sender, FormClosedEventArgs e)
	{
		DetachToolStripButtons();
	}

	/// <summary>
	/// A new delegate for the same target and method compares equal to the one added, so -= removes
	/// it. The null checks cover a form closed before Initialize ran.
	/// </summary>
	private void DetachToolStripButtons()
	{
		if (ToolStripButtonRefresh != null)
		{
			ToolStripButtonRefresh.Click -= new EventHandler(ToolStripButtonRefresh_Click);
		}
		if (ToolStripButtonAll != null)
		{
			ToolStripButtonAll.Click -= new EventHandler(ToolStripButtonAll_Click);
		}
		if (ToolStripButtonMonth != null)
		{
			ToolStripButtonMonth.Click -= new EventHandler(ToolStripButtonMonth_Click);
		}
		if (ToolStripButtonYear != null)
		{
			ToolStripButtonYear.Click -= new EventHandler(ToolStripButtonYear_Click);
		}
		// Saved so the next Initialize restores the last chosen period.
		GetContext().GetMainForm().GetSettings().SetValue("mPeriod", ValueKind.Integer, (int)mPeriod);
	}
	#endregion
}
