using System;
using System.Data;
using Mono.Data.Sqlite;

/// <summary>
/// ReportForm's controller: the stock places, the stock entries (one balance column time{nr} per
/// place) and the article balances of each entry, loaded from the database when it is made, and
/// per place the totals that the balance bars are measured against.
/// </summary>
internal sealed class ReportContext
{
    private AppContext mMainForm;

    private DataSet mDataSet;

    private decimal[] mStocks;

    private decimal[] mStocksCost;

    public ReportContext(AppContext mainForm)
    {
        this.mMainForm = mainForm;
        this.mDataSet = new DataSet();
        this.mMainForm.GetDatabase().Open();
        SqliteConnection connection = this.mMainForm.GetDatabase().GetMainConnection().Connection;
        this.Fill(connection, "StockPlaces", "SELECT nr, name, storenr FROM StockPlaces ORDER BY nr");
        string columns = "StockGUID, createDate";
        int count = 0;
        foreach (DataRow place in this.mDataSet.Tables["StockPlaces"].Rows)
        {
            columns += String.Format(", time{0}", (int)place["nr"]);
            count = Math.Max(count, (int)place["nr"] + 1);
        }
        this.Fill(connection, "StockEntry", "SELECT " + columns + " FROM StockEntry ORDER BY createDate");
        this.Fill(connection, "StockBalance", "SELECT StockGUID, recnumberstring, artname, altnumbers, quantity, onhand, cost, Oncall FROM StockBalance");
        this.mMainForm.GetDatabase().Close();

        // Indexed by the place number nr: the sum of the place's positive balances and the sum
        // of its negative ones.
        this.mStocks = new decimal[count];
        this.mStocksCost = new decimal[count];
        foreach (DataRow place in this.mDataSet.Tables["StockPlaces"].Rows)
        {
            int nr = (int)place["nr"];
            foreach (DataRow entry in this.mDataSet.Tables["StockEntry"].Rows)
            {
                decimal value = (decimal)entry[String.Format("time{0}", nr)];
                if (value > 0)
                {
                    this.mStocks[nr] += value;
                }
                else
                {
                    this.mStocksCost[nr] += value;
                }
            }
        }
    }

    private void Fill(SqliteConnection connection, string table, string sql)
    {
        using (SqliteDataAdapter adapter = new SqliteDataAdapter(sql, connection))
        {
            adapter.Fill(this.mDataSet, table);
        }
    }

    public AppContext GetMainForm()
    {
        return this.mMainForm;
    }

    public DataSet GetDataSet()
    {
        return this.mDataSet;
    }

    public decimal[] GetStocks()
    {
        return this.mStocks;
    }

    public decimal[] GetStocksCost()
    {
        return this.mStocksCost;
    }

    /// <summary>
    /// The length of GetStocks and GetStocksCost: the highest place number plus one.
    /// </summary>
    public int GetStocksCount()
    {
        return this.mStocks.Length;
    }
}
