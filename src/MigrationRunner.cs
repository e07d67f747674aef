using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

/// <summary>
/// Upgrades stored data in steps: prerequisite checks, two optional phases, then report copying.
/// Any step returning false ends the run, and Run turns that into Cancelled. When GetDryRun() is set,
/// report writes are skipped and the phases only count rows.
/// </summary>
internal sealed class MigrationRunner : SyncTaskBase
{
	private ProgressForm progressForm;

	private System.Text.StringBuilder log = new System.Text.StringBuilder();
	private AppContext context;
	private MigrationOptions options;
	private BackgroundWorker worker;
	private bool hasChanges;
	private bool cancelled;
	private string statusText;
	public MigrationRunner(AppContext context, MigrationOptions options, System.ComponentModel.BackgroundWorker worker)
	{
		this.SetContext(context);
		this.SetOptions(options);
		this.SetWorker(worker);
	}

	public AppContext GetContext()
	{
		return this.context;
	}

	public void SetContext(AppContext value)
	{
		this.context = value;
	}

	public MigrationOptions GetOptions()
	{
		return this.options;
	}

	public void SetOptions(MigrationOptions value)
	{
		this.options = value;
	}

	public System.ComponentModel.BackgroundWorker GetWorker()
	{
		return this.worker;
	}

	public void SetWorker(BackgroundWorker value)
	{
		this.worker = value;
	}

	public string GetLog()
	{
		return this.log.ToString();
	}

	public bool GetHasChanges()
	{
		return this.hasChanges;
	}

	public void SetHasChanges(bool value)
	{
		this.hasChanges = value;
	}

	public bool CanCancel()
	{
		// Always false, whatever state the run is in.
		return false;
	}

	public bool Cancelled()
	{
		return this.cancelled;
	}

	public void SetCancelled(bool value)
	{
		this.cancelled = value;
	}

	public string GetStatusText()
	{
		return this.statusText;
	}

	public void SetStatusText(string value)
	{
		this.statusText = value;
	}

	public bool ShowIn(Control parent)
	{
		bool result = false;
		this.progressForm = new ProgressForm();
		this.progressForm.SetRunner(this);
		// TopLevel must be false before Parent is set, because a top-level form cannot be placed
		// inside another control.
		this.progressForm.TopLevel = false;
		this.progressForm.Parent = parent;
		this.progressForm.FormBorderStyle = FormBorderStyle.None;
		this.progressForm.Dock = DockStyle.Fill;
		Application.DoEvents();
		// If ShowLog() returns false, the form stays created but hidden and false is returned.
		if (!this.progressForm.ShowLog())
		{
			return result;
		}
		Application.DoEvents();
		this.progressForm.Show();
		result = true;
		return result;
	}

	public void Close()
	{
		this.GetContext().SetStopRequested(true);
		if (this.progressForm != null)
		{
			this.progressForm.Close();
			this.progressForm.Dispose();
			this.progressForm = null;
		}
		this.log.Clear();
		// The log is null from here on, so GetLog or any further logging throws. Close has to be
		// the last call.
		this.log = null;
	}

	public void Run()
	{
		this.GetContext().SetStopRequested(false);
		// Open() and Close() bracket the whole migration. Close() runs whether the steps succeed,
		// stop or throw.
		this.GetContext().GetDatabase().Open();
		try
		{
			// Cancelled becomes true when any step returns false, including a failed prerequisite,
			// not only when IsStopRequested() stops the run.
			this.SetCancelled(!this.RunMigration());
			// This status overwrites any message a failed check has already set.
			if (this.GetContext().IsStopRequested())
			{
				this.SetStatusText(ResourceStrings.ye(1574668870));
			}
		}
		finally
		{
			this.GetContext().GetDatabase().Close();
		}
	}

	private void AppendLog(string line)
	{
		this.log.AppendLine(line);
	}

	private bool RunMigration()
	{
		bool result = false;
		this.GetWorker().ReportProgress(0, ResourceStrings.ye(1574669245));
		// A failed check returns before the log is cleared, so nothing from this run is written to
		// it.
		if (!this.CheckPrerequisites())
		{
			return result;
		}
		this.log.Clear();
		this.AppendLog(ResourceStrings.ye(1574643776));
		this.AppendLog(string.Format(ResourceStrings.ye(1574698774), this.GetContext().GetDatabase().GetDescription()));
		this.AppendLog(string.Format(ResourceStrings.ye(1574698852), this.GetContext().GetDatabase().GetCompany().Code));
		this.AppendLog(string.Format(ResourceStrings.ye(1574698825), DateTime.Now.ToString()));
		if (this.GetOptions().GetDryRun())
		{
			this.AppendLog(string.Empty);
			this.AppendLog(ResourceStrings.ye(1574644099));
			this.AppendLog(string.Empty);
		}
		// Order is phase First, then Second, then reports. Each phase runs only when its option is
		// set, and IsStopRequested() is checked between steps so a stop skips the rest.
		if (this.GetOptions().GetOption9() && !this.RunPhase(PhaseKind.First))
		{
			return result;
		}
		if (this.GetContext().IsStopRequested())
		{
			return result;
		}
		if (this.GetOptions().GetOption6() && !this.RunPhase(PhaseKind.Second))
		{
			return result;
		}
		if (this.GetContext().IsStopRequested())
		{
			return result;
		}
		// This always runs; its own per-kind options decide what it touches.
		if (!this.MigrateReports())
		{
			return result;
		}
		this.GetWorker().ReportProgress(0, ResourceStrings.ye(1574669245));
		result = true;
		return result;
	}

	/// <summary>
	/// Every enabled report kind is checked before anything is written. The first failure sets the
	/// status text and returns false. IsKitMode() picks which check runs, and the gates GetOption1, GetOption2, GetOption3, GetOption4,
	/// GetOption5, GetOption7 and GetOption8 match cases 1 to 7 in MigrateReports.
	/// </summary>
	private bool CheckPrerequisites()
	{
		bool result = false;
		if (this.GetContext().GetDatabase().IsKitMode())
		{
			if (this.GetContext().GetRights().GetRight(ResourceStrings.ye(1574669290)) != ResultCode.Success)
			{
				this.SetStatusText(this.GetContext().GetRefusalText(ResourceStrings.ye(1574669304), false));
				return result;
			}
		}
		else if (this.GetContext().GetRights().GetRight(ResourceStrings.ye(1574669071)) != ResultCode.Success)
		{
			this.SetStatusText(this.GetContext().GetRefusalText(ResourceStrings.ye(1574669086), false));
			return result;
		}
		// This check runs in both IsKitMode() modes, after the mode-specific one.
		if (this.GetContext().GetRights().GetRight(ResourceStrings.ye(1574644016)) != ResultCode.Success)
		{
			this.SetStatusText(this.GetContext().GetRefusalText(ResourceStrings.ye(1574643969), false));
			return result;
		}
		if (this.GetOptions().GetOption1())
		{
			if (this.GetContext().GetDatabase().IsKitMode())
			{
				if (this.GetContext().GetRights().aat() != ResultCode.Success)
				{
					this.SetStatusText(this.GetContext().GetRefusalText(ResourceStrings.ye(1574697007), false));
					return result;
				}
			}
			else if (this.GetContext().GetRights().abi() != ResultCode.Success)
			{
				this.SetStatusText(this.GetContext().GetRefusalText(ResourceStrings.ye(1574697007), false));
				return result;
			}
		}
		if (this.GetOptions().GetOption2())
		{
			if (this.GetContext().GetDatabase().IsKitMode())
			{
				if (this.GetContext().GetRights().aau() != ResultCode.Success)
				{
					this.SetStatusText(this.GetContext().GetRefusalText(ResourceStrings.ye(1574696977), false));
					return result;
				}
			}
			else if (this.GetContext().GetRights().abj() != ResultCode.Success)
			{
				this.SetStatusText(this.GetContext().GetRefusalText(ResourceStrings.ye(1574696977), false));
				return result;
			}
		}
		if (this.GetOptions().GetOption3())
		{
			if (this.GetContext().GetDatabase().IsKitMode())
			{
				if (this.GetContext().GetRights().aav() != ResultCode.Success)
				{
					this.SetStatusText(this.GetContext().GetRefusalText(ResourceStrings.ye(1574697082), false));
					return result;
				}
			}
			else if (this.GetContext().GetRights().abk() != ResultCode.Success)
			{
				this.SetStatusText(this.GetContext().GetRefusalText(ResourceStrings.ye(1574697082), false));
				return result;
			}
		}
		if (this.GetOptions().GetOption4())
		{
			if (this.GetContext().GetDatabase().IsKitMode())
			{
				if (this.GetContext().GetRights().aaw() != ResultCode.Success)
				{
					this.SetStatusText(this.GetContext().GetRefusalText(ResourceStrings.ye(1574697055), false));
					return result;
				}
			}
			else if (this.GetContext().GetRights().abl() != ResultCode.Success)
			{
				this.SetStatusText(this.GetContext().GetRefusalText(ResourceStrings.ye(1574697055), false));
				return result;
			}
		}
		if (this.GetOptions().GetOption5())
		{
			if (this.GetContext().GetDatabase().IsKitMode())
			{
				if (this.GetContext().GetRights().aas() != ResultCode.Success)
				{
					this.SetStatusText(this.GetContext().GetRefusalText(ResourceStrings.ye(1574697350), false));
					return result;
				}
			}
			else if (this.GetContext().GetRights().abh() != ResultCode.Success)
			{
				this.SetStatusText(this.GetContext().GetRefusalText(ResourceStrings.ye(1574697350), false));
				return result;
			}
		}
		// GetOption6 also gates phase Second in RunMigration.
		if (this.GetOptions().GetOption6() && this.GetContext().GetRights().biv() != ResultCode.Success)
		{
			this.SetStatusText(this.GetContext().GetRefusalText(ResourceStrings.ye(1574697464), false));
			return result;
		}
		if (this.GetOptions().GetOption7() && this.GetContext().GetRights().biq() != ResultCode.Success)
		{
			this.SetStatusText(this.GetContext().GetRefusalText(ResourceStrings.ye(1574697260), false));
			return result;
		}
		if (this.GetOptions().GetOption8() && this.GetContext().GetRights().aap() != ResultCode.Success)
		{
			this.SetStatusText(this.GetContext().GetRefusalText(ResourceStrings.ye(1574697239), false));
			return result;
		}
		result = true;
		return result;
	}

	/// <summary>
	/// Applies Delete to rows of the IsKitMode()-chosen table that match the built command. When GetDryRun() is
	/// set, the same rows are counted through Select instead. Always returns true.
	/// </summary>
	private bool RunPhase(PhaseKind phase)
	{
		bool result = false;
		bool isPrimary = this.GetContext().GetDatabase().IsKitMode();
		string table = isPrimary ? ResourceStrings.ye(1574667538) : ResourceStrings.ye(1574667523);
		string[] array = new string[]
		{
			string.Format(ResourceStrings.ye(1574667264), this.GetContext().GetDatabase().GetCompany().Code)
		};
		CommandText command = QueryExecutor.ParamBuilder.Join(array);
		switch (phase)
		{
		case PhaseKind.First:
			command.AppendAnd();
			QueryExecutor.ParamBuilder.Join(ref command, new string[]
			{
				ResourceStrings.ye(1574643994)
			});
			this.AppendLog(string.Empty);
			this.AppendLog(string.Format(ResourceStrings.ye(1574644072), isPrimary ? ResourceStrings.ye(1574666735) : ResourceStrings.ye(1574666646)));
			break;
		case PhaseKind.Second:
			// Phase Second applies only in IsKitMode() mode. Otherwise it succeeds without logging or
			// touching data.
			if (!isPrimary)
			{
				result = true;
				return result;
			}
			command.AppendAnd();
			QueryExecutor.ParamBuilder.Join(ref command, new string[]
			{
				ResourceStrings.ye(1574644415),
				ResourceStrings.ye(1574644364)
			});
			this.AppendLog(string.Empty);
			this.AppendLog(ResourceStrings.ye(1574644451));
			break;
		}
		int count = 0;
		if (this.GetOptions().GetDryRun())
		{
			DataCommand preview = QueryExecutor.Select(this.GetContext().GetDatabase().GetMainConnection(), table, command, null, null, 0, -1);
			if (preview != null)
			{
				// If Select returns null, the logged count stays 0.
				count = preview.RowCount;
			}
		}
		else
		{
			count = this.GetContext().GetDatabase().GetMainConnection().Delete(table, command);
			// Only a positive count marks changes; zero leaves hasChanges as it was.
			if (count > 0)
			{
				this.SetHasChanges(true);
			}
		}
		this.AppendLog(string.Format(ResourceStrings.ye(1574644322), count));
		this.GetWorker().ReportProgress(0, ResourceStrings.ye(1574669245));
		result = true;
		return result;
	}

	/// <summary>
	/// Handles seven kinds in a fixed order, each gated by its option. Kinds 6 and 7 use a
	/// different filter. IsStopRequested() is checked before each kind, and any false return ends the whole
	/// method.
	/// </summary>
	private bool MigrateReports()
	{
		bool result = false;
		ReportKind kind = ReportKind.Detail;
		string table = string.Empty;
		string nameColumn = string.Empty;
		string idColumn = ResourceStrings.ye(1574667946);
		string filter = string.Empty;
		string caption = string.Empty;
		int topId = 0;
		string name = string.Empty;
		int id = 0;
		System.Data.DataTable dataTable = new System.Data.DataTable();
		dataTable.Columns.Add(ResourceStrings.ye(1574667946), typeof(int));
		dataTable.Columns.Add(ResourceStrings.ye(1574644641), typeof(bool));
		int migrated = 0;
		for (int i = 1; i <= 7; i++)
		{
			if (this.GetContext().IsStopRequested())
			{
				return result;
			}
			switch (i)
			{
			case 1:
				if (!this.GetOptions().GetOption1())
				{
					continue;
				}
				kind = ReportKind.Standard;
				table = ResourceStrings.ye(1574697174);
				nameColumn = ResourceStrings.ye(1574668051);
				filter = ResourceStrings.ye(1574696993);
				caption = ResourceStrings.ye(1574697007);
				break;
			case 2:
				if (!this.GetOptions().GetOption2())
				{
					continue;
				}
				kind = ReportKind.Detail;
				table = ResourceStrings.ye(1574696966);
				nameColumn = ResourceStrings.ye(1574668051);
				filter = ResourceStrings.ye(1574696993);
				caption = ResourceStrings.ye(1574696977);
				break;
			case 3:
				if (!this.GetOptions().GetOption3())
				{
					continue;
				}
				kind = ReportKind.Summary;
				table = ResourceStrings.ye(1574697064);
				nameColumn = ResourceStrings.ye(1574668051);
				filter = ResourceStrings.ye(1574696993);
				caption = ResourceStrings.ye(1574697082);
				break;
			case 4:
				if (!this.GetOptions().GetOption4())
				{
					continue;
				}
				kind = ReportKind.Label;
				table = ResourceStrings.ye(1574697036);
				nameColumn = ResourceStrings.ye(1574668051);
				filter = ResourceStrings.ye(1574696993);
				caption = ResourceStrings.ye(1574697055);
				break;
			case 5:
				if (!this.GetOptions().GetOption5())
				{
					continue;
				}
				kind = ReportKind.Letter;
				table = ResourceStrings.ye(1574697396);
				nameColumn = ResourceStrings.ye(1574668051);
				filter = ResourceStrings.ye(1574696993);
				caption = ResourceStrings.ye(1574697350);
				break;
			case 6:
				if (!this.GetOptions().GetOption7())
				{
					continue;
				}
				kind = ReportKind.Form;
				table = ResourceStrings.ye(1574697427);
				nameColumn = ResourceStrings.ye(1574668051);
				filter = ResourceStrings.ye(1574697250);
				caption = ResourceStrings.ye(1574697260);
				break;
			case 7:
				if (!this.GetOptions().GetOption8())
				{
					continue;
				}
				kind = ReportKind.List;
				table = ResourceStrings.ye(1574697220);
				nameColumn = ResourceStrings.ye(1574668051);
				filter = ResourceStrings.ye(1574697250);
				caption = ResourceStrings.ye(1574697239);
				break;
			}
			this.AppendLog(string.Empty);
			this.AppendLog(string.Format(ResourceStrings.ye(1574697578), caption));
			migrated = 0;
			// Cleared for each kind so ids collected for the previous kind do not carry over.
			dataTable.Rows.Clear();
			dataTable.AcceptChanges();
			CommandText command = QueryExecutor.ParamBuilder.Join(new string[]
			{
				string.Format(ResourceStrings.ye(1574667264), this.GetContext().GetDatabase().GetCompany().Code)
			});
			// topId comes from the first row ordered descending on the id column. It stays 0 when
			// Select returns null.
			topId = 0;
			ParameterSet parameters = new ParameterSet();
			parameters.Add(ResourceStrings.ye(1574667946), ParameterKind.Descending);
			DataCommand top = QueryExecutor.Select(this.GetContext().GetDatabase().GetMainConnection(), table, command, null, parameters, 0, 1);
			if (top != null)
			{
				topId = top.GetField(idColumn).AsInt();
			}
			command.AppendAnd();
			QueryExecutor.ParamBuilder.Join(ref command, true, new string[]
			{
				string.Format(ResourceStrings.ye(1574644660), filter)
			});
			DataCommand reader = QueryExecutor.Select(this.GetContext().GetDatabase().GetMainConnection(), table, command, null, null, 0, -1);
			if (reader != null)
			{
				// The current row is read before MoveNext() is called, and the loop ends when MoveNext()
				// returns false.
				while (true)
				{
					id = reader.GetField(idColumn).AsInt();
					name = reader.GetField(nameColumn).AsString();
					// An id already matched by this Select is not collected again.
					if (dataTable.Select(string.Format(ResourceStrings.ye(1574694950), id)).Length <= 0)
					{
						// The row with topId is logged and never collected, so it is neither
						// copied nor marked. Example: ids 5, 7 and 9 with topId 9 leave 5 and 7
						// collected, and migrated ends at 2.
						if (id == topId)
						{
							this.AppendLog(string.Format(ResourceStrings.ye(1574644613), name, id));
						}
						else
						{
							CommandText lookup = QueryExecutor.ParamBuilder.Join(new string[]
							{
								string.Format(ResourceStrings.ye(1574667264), this.GetContext().GetDatabase().GetCompany().Code),
								string.Format(ResourceStrings.ye(1574697492), filter),
								string.Format(ResourceStrings.ye(1574642690), idColumn, id)
							});
							DataCommand existing = QueryExecutor.Select(this.GetContext().GetDatabase().GetMainConnection(), table, lookup, null, null, 0, -1);
							System.Data.DataRow newRow = dataTable.NewRow();
							newRow[ResourceStrings.ye(1574667946)] = id;
							// The flag is true only when the lookup finds nothing. Flagged ids are
							// registered and copied; the others are only logged.
							newRow[ResourceStrings.ye(1574644641)] = (existing == null);
							dataTable.Rows.Add(newRow);
						}
					}
					if (!reader.MoveNext())
					{
						break;
					}
				}
			}
			foreach (DataRow entry in dataTable.Rows)
			{
				DataRow row = entry;
				if (Convert.ToBoolean(row[ResourceStrings.ye(1574644641)]))
				{
					if (!this.RegisterReport(kind, (int)row[ResourceStrings.ye(1574667946)]))
					{
						return result;
					}
					if (!this.CopyReport(kind, (int)row[ResourceStrings.ye(1574667946)]))
					{
						return result;
					}
				}
				else
				{
					this.AppendLog(string.Format(ResourceStrings.ye(1574642706), (int)row[ResourceStrings.ye(1574667946)]));
				}
				// Every collected id is marked, copied or not. Writes already made for earlier ids
				// stay in place if a later call fails.
				if (!this.MarkMigrated(table, filter, idColumn, (int)row[ResourceStrings.ye(1574667946)], false))
				{
					return result;
				}
				// Counts processed ids, also when GetDryRun() is set and no writes happen; only a run
				// that writes marks changes.
				migrated++;
				if (!this.GetOptions().GetDryRun())
				{
					this.SetHasChanges(true);
				}
			}
			this.AppendLog(string.Format(ResourceStrings.ye(1574643328), migrated));
		}
		result = true;
		return result;
	}

	/// <summary>
	/// Does nothing when GetDryRun() is set. inTransaction wraps Delete in BeginTransaction and Commit; MigrateReports passes
	/// false.
	/// </summary>
	private bool MarkMigrated(string table, string filter, string idColumn, int id, bool inTransaction)
	{
		bool result = false;
		if (this.GetOptions().GetDryRun())
		{
			result = true;
			return result;
		}
		CommandText command = QueryExecutor.ParamBuilder.Join(new string[]
		{
			string.Format(ResourceStrings.ye(1574667264), this.GetContext().GetDatabase().GetCompany().Code),
			string.Format(ResourceStrings.ye(1574642690), idColumn, id),
			string.Format(ResourceStrings.ye(1574644660), filter)
		});
		if (inTransaction)
		{
			this.GetContext().GetDatabase().GetMainConnection().BeginTransaction();
		}
		this.GetContext().GetDatabase().GetMainConnection().Delete(table, command);
		if (inTransaction)
		{
			this.GetContext().GetDatabase().GetMainConnection().Commit();
		}
		result = true;
		return result;
	}

	/// <summary>
	/// Picks a type string per kind; Form and List depend on IsKitMode(). Uses the same table choice as
	/// RunPhase. Always returns true, since the result of Delete is not checked.
	/// </summary>
	private bool RegisterReport(ReportKind kind, int id)
	{
		bool result = false;
		if (this.GetOptions().GetDryRun())
		{
			result = true;
			return result;
		}
		bool isPrimary = this.GetContext().GetDatabase().IsKitMode();
		string reportType = string.Empty;
		switch (kind)
		{
		case ReportKind.Standard:
			reportType = ResourceStrings.ye(1574643399);
			break;
		case ReportKind.Detail:
			reportType = ResourceStrings.ye(1574643404);
			break;
		case ReportKind.Summary:
			reportType = ResourceStrings.ye(1574643413);
			break;
		case ReportKind.Label:
			reportType = ResourceStrings.ye(1574643234);
			break;
		case ReportKind.Letter:
			reportType = ResourceStrings.ye(1574679618);
			break;
		case ReportKind.Form:
			reportType = (isPrimary ? ResourceStrings.ye(1574683152) : ResourceStrings.ye(1574696743));
			break;
		case ReportKind.List:
			reportType = (isPrimary ? ResourceStrings.ye(1574683216) : ResourceStrings.ye(1574696706));
			break;
		}
		string table = isPrimary ? ResourceStrings.ye(1574667538) : ResourceStrings.ye(1574667523);
		string[] conditions = new string[]
		{
			string.Format(ResourceStrings.ye(1574667264), this.GetContext().GetDatabase().GetCompany().Code),
			string.Format(ResourceStrings.ye(1574643243), reportType),
			string.Format(ResourceStrings.ye(1574643263), id)
		};
		CommandText command = QueryExecutor.ParamBuilder.Join(conditions);
		this.GetContext().GetDatabase().GetMainConnection().Delete(table, command);
		result = true;
		return result;
	}

	/// <summary>
	/// Applies Delete to the kind's table by idColumn, then to a second table by secondIdColumn.
	/// Standard and Detail have a second table in both modes, Summary, Label and Letter only in
	/// IsKitMode() mode, and Form and List never. An empty secondTable means no second write.
	/// </summary>
	private bool CopyReport(ReportKind kind, int id)
	{
		bool result = false;
		if (this.GetOptions().GetDryRun())
		{
			result = true;
			return result;
		}
		bool isPrimary = this.GetContext().GetDatabase().IsKitMode();
		string table = string.Empty;
		string secondTable = string.Empty;
		string idColumn = ResourceStrings.ye(1574667946);
		string secondIdColumn = ResourceStrings.ye(1574643218);
		switch (kind)
		{
		case ReportKind.Standard:
			table = ResourceStrings.ye(1574643299);
			secondTable = (isPrimary ? ResourceStrings.ye(1574643324) : ResourceStrings.ye(1574643314));
			break;
		case ReportKind.Detail:
			table = ResourceStrings.ye(1574643278);
			secondTable = (isPrimary ? ResourceStrings.ye(1574643627) : ResourceStrings.ye(1574643289));
			break;
		case ReportKind.Summary:
			table = ResourceStrings.ye(1574643637);
			secondTable = (isPrimary ? ResourceStrings.ye(1574643588) : string.Empty);
			break;
		case ReportKind.Label:
			table = ResourceStrings.ye(1574643606);
			secondTable = (isPrimary ? ResourceStrings.ye(1574643681) : string.Empty);
			break;
		case ReportKind.Letter:
			table = ResourceStrings.ye(1574643699);
			secondTable = (isPrimary ? ResourceStrings.ye(1574643650) : string.Empty);
			break;
		case ReportKind.Form:
			table = ResourceStrings.ye(1574643660);
			secondTable = string.Empty;
			break;
		case ReportKind.List:
			table = ResourceStrings.ye(1574643679);
			secondTable = string.Empty;
			break;
		}
		CommandText command = QueryExecutor.ParamBuilder.Join(new string[]
		{
			string.Format(ResourceStrings.ye(1574667264), this.GetContext().GetDatabase().GetCompany().Code),
			string.Format(ResourceStrings.ye(1574642690), idColumn, id)
		});
		this.GetContext().GetDatabase().GetMainConnection().Delete(table, command);
		if (!string.IsNullOrEmpty(secondTable))
		{
			command = QueryExecutor.ParamBuilder.Join(new string[]
			{
				string.Format(ResourceStrings.ye(1574667264), this.GetContext().GetDatabase().GetCompany().Code),
				string.Format(ResourceStrings.ye(1574642690), secondIdColumn, id)
			});
			this.GetContext().GetDatabase().GetMainConnection().Delete(secondTable, command);
		}
		result = true;
		return result;
	}
}
