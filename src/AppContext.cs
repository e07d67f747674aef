using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// The main window and controller: the main tool strip, the content panel the modules show their
/// views in, the settings, the database session and the user's rights.
/// </summary>
internal sealed class AppContext : Form
{
    private ToolStrip toolStrip;
    private Panel contentPanel;
    private string settingsFile;
    private DbSession session;
    private UserRights rights;
    /// <summary>
    /// Written on the UI thread through SetStopRequested and read by module code that runs on the
    /// worker thread, so volatile makes each read see the latest value.
    /// </summary>
    private volatile bool stopRequested;
    /// <summary>
    /// The close callback of the module now shown. CloseModule runs it once and then clears it, so
    /// calling CloseModule twice does not close the module twice.
    /// </summary>
    private WorkCallback closeModule;

    public AppContext(string settingsFile)
    {
        this.settingsFile = settingsFile;
        this.session = new DbSession(this);
        this.rights = new UserRights(this);
        this.Text = "Enterprise";
        this.Size = new Size(1260, 760);
        this.contentPanel = new Panel();
        this.contentPanel.Dock = DockStyle.Fill;
        this.toolStrip = new ToolStrip();
        this.toolStrip.Renderer = new ToolStripProfessionalRenderer(new BlueColorTable());
        this.AddButton("Quote status check", true, this.OnQuoteStatusClick);
        this.AddButton("Data migration", true, this.OnMigrationClick);
        this.AddButton("Material list check", true, this.OnMaterialListClick);
        this.AddButton("Period options", true, this.OnPeriodOptionsClick);
        this.AddButton("Stock balance", true, this.OnStockBalanceClick);
        this.toolStrip.Items.Add(new ToolStripSeparator());
        // These buttons start hidden and each gets a Name. CloseModule hides every named item,
        // while the five module buttons above have no Name and stay visible.
        foreach (string name in new string[] { ResourceStrings.ye(1574666310), ResourceStrings.ye(1574682874), "StockBalanceToolStripAll", "StockBalanceToolStripMonth", "StockBalanceToolStripYear", "StockBalanceToolStripRefresh" })
        {
            this.AddButton(name, false, null).Name = name;
        }
        // The Fill panel must be added before the tool strip. WinForms docks controls from the
        // last added to the first, so the strip takes its band first and the panel fills only what
        // is left.
        this.Controls.Add(this.contentPanel);
        this.Controls.Add(this.toolStrip);
        // Runs the shown module's close callback before the window goes away.
        this.FormClosing += delegate { this.CloseModule(); };
    }

    private ToolStripButton AddButton(string text, bool visible, EventHandler click)
    {
        ToolStripButton button = new ToolStripButton(text);
        button.Visible = visible;
        if (click != null)
        {
            button.Click += click;
        }
        this.toolStrip.Items.Add(button);
        return button;
    }

    public ToolStrip GetMainMenuStrip()
    {
        return this.toolStrip;
    }

    public Panel GetContentPanel()
    {
        return this.contentPanel;
    }

    public string GetSettingsFile()
    {
        return this.settingsFile;
    }

    public SettingStore GetSettings()
    {
        return new SettingStore(this, "Settings");
    }

    public DbSession GetDatabase()
    {
        return this.session;
    }

    public UserRights GetRights()
    {
        return this.rights;
    }

    public string GetReportPath()
    {
        return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports");
    }

    public string GetLanguage()
    {
        return CultureInfo.CurrentUICulture.Name;
    }

    /// <summary>
    /// True when the settings take printing, export and design away from the report viewer.
    /// </summary>
    public bool IsRestricted()
    {
        // A missing key counts as not restricted.
        return (bool)this.GetSettings().GetValue("Restricted", ValueKind.Boolean, false);
    }

    public void SetStopRequested(bool stop)
    {
        this.stopRequested = stop;
    }

    public bool IsStopRequested()
    {
        return this.stopRequested;
    }

    public void ReportError(string message)
    {
        MessageBox.Show(this, message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
    }

    public void ShowWarning(string message)
    {
        MessageBox.Show(this, message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
    }

    public DialogResult ShowMessage(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
    {
        return MessageBox.Show(this, text, caption, buttons, icon);
    }

    /// <summary>
    /// The status text for an option the user may not run.
    /// </summary>
    public string GetRefusalText(string text, bool flag)
    {
        return text;
    }

    public string NormalizeCode(string code)
    {
        // The code must not be null; Trim would throw on null.
        return code.Trim();
    }

    /// <summary>
    /// Closes the module shown before and hides the tool strip buttons it used.
    /// </summary>
    public void CloseModule()
    {
        if (this.closeModule != null)
        {
            // The field is cleared only after the callback returns, so a callback that throws
            // stays set.
            this.closeModule();
            this.closeModule = null;
        }
        foreach (ToolStripItem item in this.toolStrip.Items)
        {
            if (!string.IsNullOrEmpty(item.Name))
            {
                item.Visible = false;
            }
        }
    }

    /// <summary>
    /// Runs a module on its worker with MessageForm as the status window. When the run ends, its
    /// status text is shown if it failed or was stopped, otherwise its view fills the panel.
    /// </summary>
    public void RunModule(SyncTaskBase module, BackgroundWorker worker, WorkCallback run, WorkCallback close, Func<bool> failed, Func<string> statusText)
    {
        // Set before the run starts, so a click on another module while this one is still running
        // closes it.
        this.closeModule = close;
        MessageForm message = new MessageForm(this);
        message.SetLinkVisible(true);
        // Without this, a ReportProgress call from the run throws InvalidOperationException.
        worker.WorkerReportsProgress = true;
        worker.DoWork += delegate { run(); };
        // The worker is started from the UI thread, so this handler runs there and may update the
        // form. UserState must be a string or null, or the cast throws.
        worker.ProgressChanged += delegate(object sender, ProgressChangedEventArgs e) { message.SetMessage((string)e.UserState); };
        worker.RunWorkerCompleted += delegate(object sender, RunWorkerCompletedEventArgs e)
        {
            // The status window closes in every outcome, before any message box opens.
            message.Close();
            // A run that throws shows the exception message, and then failed and statusText are
            // not asked.
            if (e.Error != null)
            {
                this.ReportError(e.Error.Message);
            }
            else if (failed())
            {
                this.ShowWarning(statusText());
            }
            else
            {
                module.ShowIn(this.contentPanel);
            }
        };
        // Shown before the worker starts, so the first progress message already has a window.
        message.Show(this);
        worker.RunWorkerAsync();
    }

    private void OnQuoteStatusClick(object sender, EventArgs e)
    {
        this.CloseModule();
        ReportFilter filter = new ReportFilter(this);
        if (filter.EditSettings())
        {
            BackgroundWorker worker = new BackgroundWorker();
            AppContext2 module = new AppContext2(this, filter, worker);
            this.RunModule(module, worker, module.Run, module.CloseProgressForm, () => module.IsBusy, () => module.StatusText);
        }
    }

    private void OnMigrationClick(object sender, EventArgs e)
    {
        this.CloseModule();
        MigrationOptions options = new MigrationOptions(this);
        // The dialog is disposed before the run starts; only the options go on to the module.
        using (OptionsForm2 form = new OptionsForm2())
        {
            form.SetSettings(options);
            if (form.ShowDialog(this) != DialogResult.OK)
            {
                // No module is left running: the previous one was closed above and none is
                // started.
                return;
            }
        }
        BackgroundWorker worker = new BackgroundWorker();
        MigrationRunner module = new MigrationRunner(this, options, worker);
        this.RunModule(module, worker, module.Run, module.Close, module.Cancelled, module.GetStatusText);
    }

    private void OnMaterialListClick(object sender, EventArgs e)
    {
        this.CloseModule();
        BackgroundWorker worker = new BackgroundWorker();
        SyncWorker module = new SyncWorker(this, worker);
        this.RunModule(module, worker, module.Execute, module.Close, () => module.IsFinished, () => module.StatusText);
    }

    private void OnPeriodOptionsClick(object sender, EventArgs e)
    {
        this.CloseModule();
        new SettingsStore(this).ShowSettingsDialog();
    }

    /// <summary>
    /// Embeds the stock balance in the panel; it reads the database on the UI thread.
    /// </summary>
    public void OnStockBalanceClick(object sender, EventArgs e)
    {
        this.CloseModule();
        ReportForm form = new ReportForm();
        form.SetContext(new ReportContext(this));
        // TopLevel must be false before Parent is set, because a top-level form cannot be added to
        // a control and WinForms throws ArgumentException.
        form.TopLevel = false;
        form.Parent = this.contentPanel;
        form.FormBorderStyle = FormBorderStyle.None;
        form.Dock = DockStyle.Fill;
        // Set before Initialize, so a form that fails to initialize still leaves the panel at the
        // next CloseModule. Dispose also removes it from the panel.
        this.closeModule = delegate { form.Close(); form.Dispose(); };
        if (form.Initialize())
        {
            form.Show();
        }
    }
}
