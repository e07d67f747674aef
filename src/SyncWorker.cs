/*
 * Loads bill-of-materials rows into four in-memory DataTables from the main database connection.
 * Kit-mode databases supply breakdown rows instead of material lists. A document cursor is then
 * walked to mark matched rows and to add rows for codes that are not found. Execute is the entry
 * point: it clears the stop flag, opens the database, runs RunProcess (rights checks, then
 * LoadMaterialLists, then LoadDocuments), records the outcome in IsFinished and closes the
 * database. Progress goes to the BackgroundWorker, and row-level notices go to a StringBuilder
 * log. Close raises the stop flag that every cursor loop polls.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;

/// <summary>
/// STOCKS V3.0.6.0.0
/// Controlador Listas de materiales
/// </summary>
sealed class SyncWorker : SyncTaskBase {
    /// <summary>
    /// Set by ShowInPanel and disposed and nulled by Close; null whenever no panel is shown.
    /// </summary>
    private ResultsForm resultsForm;
    /// <summary>
    /// Source of the database, rights, stop flag, refusal texts and NormalizeCode. Every method
    /// reaches it through Job() without a null check.
    /// </summary>
    private AppContext job;
    /// <summary>
    /// Every stage reports through ReportProgress. The worker therefore needs WorkerReportsProgress
    /// enabled, or the call throws InvalidOperationException.
    /// </summary>
    private System.ComponentModel.BackgroundWorker worker;
    /// <summary>
    /// The load methods look tables up by name. A DataSet passed to Data(DataSet) must therefore
    /// contain the four tables built by CreateTables, with the same columns.
    /// </summary>
    private System.Data.DataSet data;
    /// <summary>
    /// Assigned once and cleared at the start of LoadDocuments. It holds only the notices written
    /// by the latest document pass.
    /// </summary>
    private System.Text.StringBuilder log = new System.Text.StringBuilder();
    /// <summary>
    /// Reset to false when LoadDocuments starts and set to true by AddLog, so it tells whether the
    /// latest pass produced any notice.
    /// </summary>
    private bool hasLogEntries;
    /// <summary>
    /// Written by Execute as the negation of RunProcess, so true means the run stopped before
    /// completing. SetCancelled also writes it.
    /// </summary>
    private bool isFinished;
    /// <summary>
    /// Holds either a refusal text from CheckStructure or the cancellation message from Execute.
    /// Execute does not reset it, so a value from an earlier run can remain.
    /// </summary>
    private string statusText;
    /// <summary>
    /// CreateTables runs last but uses neither the context nor the worker. The DataSet exists
    /// before any caller can run Execute.
    /// </summary>
    public SyncWorker(AppContext guiControladorPadre, BackgroundWorker backgroundWorker) {
        this.Job(guiControladorPadre);
        this.Worker(backgroundWorker);
        this.CreateTables();
    }



    /// <summary>
    /// Job, Worker and Data follow a method-pair pattern: the parameterless overload reads the
    /// field and the one-argument overload replaces it.
    /// </summary>
    public AppContext Job() {
        return this.job;
    }

    public void Job(AppContext guiControladorPadre) {
        this.job = guiControladorPadre;
    }

    public System.ComponentModel.BackgroundWorker Worker() {
        return this.worker;
    }

    /// <summary>
    /// estableceBackgroundworker
    /// </summary>
    public void Worker(BackgroundWorker backgroundWorker) {
        this.worker = backgroundWorker;
    }
    public System.Data.DataSet Data() {
        return this.data;
    }

    /// <summary>
    /// setDataSetActivo
    /// </summary>
    public void Data(System.Data.DataSet dataSetActivo) {
        this.data = dataSetActivo;
    }
    /// <summary>
    /// AppendLine ends each notice with a newline, so the result lists one notice per line in the
    /// order AddLog received them.
    /// </summary>
    public string Log() {
        if (this.log != null) {
            return this.log.ToString();
        }
        return "";
    }


    public bool HasLogEntries() {
        return this.hasLogEntries;
    }

    public void HasLogEntries(bool aCambiosRegistrados) {
        this.hasLogEntries = aCambiosRegistrados;
    }

    /// <summary>
    /// Always true; the class imposes no precondition of its own for running.
    /// </summary>
    public bool IsSupported {
        get {
            return true;
        }
    }

    public bool IsFinished {
        get {
            return this.isFinished;
        }
        set {
            this.isFinished = value;
        }
    }

    public string StatusText {
        get {
            return this.statusText;
        }
        set {
            this.statusText = value;
        }
    }
    /// <summary>
    /// These three delegate to ShowInPanel, StatusText and IsFinished. SetCancelled is a second way
    /// to write IsFinished.
    /// </summary>
    public bool ShowIn(Control control) { return this.ShowInPanel(control); }
    public void SetStatusText(string value) { this.StatusText = value; }
    public void SetCancelled(bool value) { this.IsFinished = value; }
    /// <summary>
    /// procesoGenerico
    /// </summary>
    public bool ShowInPanel(Control control) {
        // Returns true only when LoadView succeeds. On failure the form stays parented to the
        // control but is never shown.
        bool result = false;
        this.resultsForm = new ResultsForm();
        resultsForm.SetContext(this);
        // TopLevel must be false before Parent is set. WinForms rejects adding a top-level form as
        // a child control.
        resultsForm.TopLevel = false;
        resultsForm.Parent = control;
        resultsForm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        resultsForm.Dock = System.Windows.Forms.DockStyle.Fill;
        // Pumps pending messages so the docked, borderless form is laid out inside the control
        // before LoadView runs.
        Application.DoEvents();
        if (resultsForm.LoadView()) {
            Application.DoEvents();
            resultsForm.Show();
            result = true;
        }
        return result;
    }
    /// <summary>
    /// procesoGenericoEliminaGui
    /// </summary>
    public void Close() {
        // SetStopRequested(true) is called before the form is released, even when no form was ever shown.
        this.Job().SetStopRequested(true);
        if (this.resultsForm != null) {
            this.resultsForm.Close();
            // After the reference is cleared, a second Close only repeats the SetStopRequested call.
            this.resultsForm.Dispose();
            this.resultsForm = null;
        }
    }
    /// <summary>
    /// procesoGenericoEjecuta
    /// </summary>
    public void Execute() {
        // SetStopRequested(false) here is paired with SetStopRequested(true) in Close.
        this.Job().SetStopRequested(false);

        // Open() before the run is paired with Close() after it. Both are called whether or not
        // RunProcess succeeds.
        this.Job().GetDatabase().Open();

        // Worked case: a refused right makes CheckStructure and RunProcess return false, so
        // IsFinished becomes true and StatusText keeps the refusal text.
        this.IsFinished = !this.RunProcess();

        // The stop flag can be raised by Close while RunProcess is looping. In that case the
        // cancellation message replaces any earlier status text.
        if (this.Job().IsStopRequested()) {
            this.StatusText = "Operación cancelada.";
        }
        this.Job().GetDatabase().Close();
    }

    /// <summary>
    /// procesoGenerico
    /// </summary>
    private bool RunProcess() {
        // The stages run in order, and each failure returns at once. LoadDocuments relies on the
        // tables that LoadMaterialLists filled, because EnsureListRow matches existing rows by
        // Lista.
        bool procesoCorrecto = false;
        // The percentage is always 0. The message travels as the UserState of the ProgressChanged
        // event.
        this.Worker().ReportProgress(0, "Inicio ejecucion proceso.");

        //Verificación de estructura tecnica
        if (!this.CheckStructure())
            return procesoCorrecto;

        //Consulta listas de materiales
        if (!this.LoadMaterialLists())
            return procesoCorrecto;

        //Consulta Documentos
        if (!this.LoadDocuments())
            return procesoCorrecto;

        this.Worker().ReportProgress(0, "Inicio ejecucion proceso.");

        procesoCorrecto = true;
        return procesoCorrecto;
    }
    /// <summary>
    /// estructuraTecnica
    /// </summary>
    private bool CheckStructure() {
        // Each check compares a rights result with ResultCode.Refused, so any other result passes.
        // The first refusal stores GetRefusalText in StatusText and returns false. Kit mode
        // decides which pair of checks runs first, and the abm, aar and abn checks apply in both
        // modes.
        bool procesoCorrecto = false;

        if (this.Job().GetDatabase().IsKitMode()) {
            if (this.Job().GetRights().GetRight("") == ResultCode.Refused) {
                this.StatusText = this.Job().GetRefusalText("", false);
                return procesoCorrecto;
            }

            if (this.Job().GetRights().GetRight("") == ResultCode.Refused) {
                this.StatusText = this.Job().GetRefusalText("", false);
                return procesoCorrecto;
            }
        }
        else {
            if (this.Job().GetRights().GetRight("") == ResultCode.Refused) {
                this.StatusText = this.Job().GetRefusalText("", false);
                return procesoCorrecto;
            }

            if (this.Job().GetRights().GetRight("") == ResultCode.Refused) {
                this.StatusText = this.Job().GetRefusalText("", false);
                return procesoCorrecto;
            }
        }

        if (this.Job().GetRights().abm() == ResultCode.Refused) {
            this.StatusText = this.Job().GetRefusalText("", false);
            return procesoCorrecto;
        }

        if (this.Job().GetRights().aar() == ResultCode.Refused) {
            this.StatusText = this.Job().GetRefusalText("", false);
            return procesoCorrecto;
        }

        if (this.Job().GetRights().abn() == ResultCode.Refused) {
            this.StatusText = this.Job().GetRefusalText("", false);
            return procesoCorrecto;
        }

        procesoCorrecto = true;
        return procesoCorrecto;
    }
    /// <summary>
    /// consultaArticulos
    /// </summary>
    private bool LoadMaterialLists() {
        // Fills TableListasOld from one query chosen by kit mode, then fills the three line tables
        // in a three-step loop. Every row gets a fresh Guid and Actualizar = 1. LoadDocuments
        // later changes that value to 0 for matched rows, and EnsureListRow adds rows with 2.
        DataRow row = null;
        DataCommand AccesoMotorPlus;
        DataTable table;
        CommandText fields = null;
        ParameterSet WhereGoup;
        bool result = false;

        fields = null;
        row = null;
        AccesoMotorPlus = null;
        fields = null;
        WhereGoup = null;

        // The table variable is reassigned inside the later loop, so here it refers only to the
        // list table.
        table = this.Data().Tables["TableListasOld"];

        // Consulta kit y Secciones
        if (this.Job().GetDatabase().IsKitMode()) {

            // Hoja de despiece
            WhereGoup = new ParameterSet();
            WhereGoup.Add("#K", ParameterKind.Equal);

            // Carga Campos de consulta

            string[] lstCamposConsulta = {string.Format("", this.Job().GetDatabase().GetCompany().Code),
                ""};
            fields = QueryExecutor.ParamBuilder.Join(lstCamposConsulta);
            // When Select returns null, the branch adds no rows and the method still goes on to
            // the line tables.
            AccesoMotorPlus = QueryExecutor.Select(this.Job().GetDatabase().GetMainConnection(), "", fields, null, WhereGoup, 0, -1);

            if (AccesoMotorPlus != null) {
                // The body runs once before MoveNext() is consulted, so a non-null cursor is treated as
                // already positioned on its first row.
                do {
                    // Cancellation returns false but keeps the rows already added. Callers
                    // therefore see a partly filled table.
                    if (this.Job().IsStopRequested()) {
                        return result;
                    }
                    row = table.NewRow();

                    // The primary key is (Articulo, Guid), so a new Guid per row lets one article
                    // code appear on many rows. For example, two rows for article A never collide.
                    row["Guid"] = System.Guid.NewGuid();
                    // In kit mode the article code is passed through NormalizeCode. The list branch below
                    // stores it as read.
                    row["Articulo"] = this.Job().NormalizeCode(AccesoMotorPlus.GetField("#K").AsString());
                    row["Lista"] = AccesoMotorPlus.GetField("Lista").AsString();
                    row["Actualizar"] = 1;
                    table.Rows.Add(row);

                } while (AccesoMotorPlus.MoveNext() == true);
            }
        }
        else {
            // Listas de materiales
            WhereGoup = new ParameterSet();
            WhereGoup.Add("#S", ParameterKind.Equal);

            // Carga Campos de consulta
            string[] lstCamposConsulta = {string.Format("", this.Job().GetDatabase().GetCompany().Code),
                ""};
            fields = QueryExecutor.ParamBuilder.Join(lstCamposConsulta);
            AccesoMotorPlus = QueryExecutor.Select(this.Job().GetDatabase().GetMainConnection(), "", fields, null, WhereGoup, 0, -1);

            if (AccesoMotorPlus != null) {
                do {
                    if (this.Job().IsStopRequested()) {
                        return result;
                    }
                    row = table.NewRow();
                    row["Guid"] = System.Guid.NewGuid();
                    row["Articulo"] = AccesoMotorPlus.GetField("#S").AsString();
                    row["Lista"] = AccesoMotorPlus.GetField("").AsString();
                    row["Actualizar"] = 1;
                    table.Rows.Add(row);
                } while (AccesoMotorPlus.MoveNext() == true);
            }
        }

        string WhereAgurpadorSQLite = string.Empty;

        // A single ParameterSet serves all three steps of the loop below.
        WhereGoup = new ParameterSet();
        WhereGoup.Add("#S", ParameterKind.Equal);

        // Each step only picks a target table and its source. The query, the field mapping and the
        // Actualizar = 1 marking are the same for all three tables.
        for (int paso = 1; paso <= 3; paso++) {
            switch (paso) {
                case 1:
                    // Estructura Tecnica
                    WhereAgurpadorSQLite = "";
                    table = this.Data().Tables["TablaRecursosListaOldLinea"];
                    break;

                case 2:
                    // Routing
                    WhereAgurpadorSQLite = "";
                    table = this.Data().Tables["TablaRecursosListaOldLineaRouting"];
                    break;

                case 3:
                    // Observaciones
                    WhereAgurpadorSQLite = "";
                    table = this.Data().Tables["TablaRecursosListaOldLineaNota"];
                    break;
            }

            // Carga Campos de consulta
            string[] lstCamposConsulta2 = {string.Format("", this.Job().GetDatabase().GetCompany().Code),
                ""};
            fields = QueryExecutor.ParamBuilder.Join(lstCamposConsulta2);
            AccesoMotorPlus = QueryExecutor.Select(this.Job().GetDatabase().GetMainConnection(), WhereAgurpadorSQLite, fields, null, WhereGoup, 0, -1);

            if (AccesoMotorPlus != null) {
                do {
                    if (this.Job().IsStopRequested()) {
                        return result;
                    }
                    row = table.NewRow();
                    row["Guid"] = System.Guid.NewGuid();
                    row["Articulo"] = AccesoMotorPlus.GetField("#S").AsString();
                    row["Lista"] = AccesoMotorPlus.GetField("Lista").AsString();
                    row["Actualizar"] = 1;
                    table.Rows.Add(row);
                } while (AccesoMotorPlus.MoveNext() == true);
            }
        }

        result = true;

        return result;

    }
    /// <summary>
    /// consultaDocumentos
    /// </summary>
    private bool LoadDocuments() {
        // Walks one document cursor. Codes from each row are checked against all four tables, and
        // optional components with a missing or out-of-range variant date are logged.
        DataCommand aCursorLista;
        int aIdLinea;
        object[] aValorParametros;
        bool aSeccionCursor;
        int aUltimoListaConsultada;
        string[] lstCamposConsulta;
        bool result = false;

        //Se comprueba la hoja de despiece o las listas
        aSeccionCursor = this.Job().GetDatabase().IsKitMode();
        // The kit-mode flag is read once here and decides both the message wording and which codes
        // are checked against the list table.
        this.Worker().ReportProgress(0, string.Format("Inicio Consulta {0}.", aSeccionCursor ? "Kits" : "Listas de materiales"));

        // Clearing the log here means HasLogEntries and Log describe only this pass.
        this.log.Clear();

        this.HasLogEntries(false);

        //Carga tablas de datos a rellenar
        DataTable tableTablet = this.Data().Tables["TableListasOld"];
        DataTable tableLineaLista = this.Data().Tables["TablaRecursosListaOldLinea"];
        DataTable tableLineaRouting = this.Data().Tables["TablaRecursosListaOldLineaRouting"];
        DataTable tableNotaLista = this.Data().Tables["TablaRecursosListaOldLineaNota"];

        aIdLinea = 0;
        string aTablaConsulta = aSeccionCursor ? "" : "";

        //Campos de consulta
        lstCamposConsulta = new string[3];
        lstCamposConsulta[0] = string.Format("", this.Job().GetDatabase().GetCompany().Code);
        lstCamposConsulta[1] = "";
        lstCamposConsulta[2] = "";

        CommandText nCampos = QueryExecutor.ParamBuilder.Join(lstCamposConsulta);
        aCursorLista = QueryExecutor.Select(this.Job().GetDatabase().GetMainConnection(), aTablaConsulta, nCampos, null, null, 0, -1);

        if (aCursorLista != null) {
            aUltimoListaConsultada = 0;
            do {
                // The counter is incremented before the test, so progress is reported at rows 100,
                // 200, 300 and so on, never for the first row.
                aUltimoListaConsultada++;
                if (aUltimoListaConsultada % 100 == 0)
                    this.Worker().ReportProgress(0, string.Format("Consulta {0} linea {1} de {2}.", aSeccionCursor ? "Kits" : "Listas de materiales", aUltimoListaConsultada, aCursorLista.RowCount));

                // Cancellation returns false. Rows already added or marked stay in the tables, and
                // log notices stay in the log.
                if (this.Job().IsStopRequested()) {
                    return result;
                }
                // This value reaches EnsureListRow only as text inside its log message; it plays
                // no part in matching.
                aIdLinea = aCursorLista.GetField("OLEpro").AsInt();
                // In kit mode both codes are normalised, as the kit branch of LoadMaterialLists
                // normalised the stored article codes.
                if (aSeccionCursor) {
                    this.EnsureListRow(tableTablet, this.Job().NormalizeCode(aCursorLista.GetField("ArticuloLinea").AsString()), aIdLinea, "");
                    this.EnsureListRow(tableTablet, this.Job().NormalizeCode(aCursorLista.GetField("").AsString()), aIdLinea, "");
                }
                else {
                    this.EnsureListRow(tableTablet, aCursorLista.GetField("").AsString(), aIdLinea, "");
                }
                this.EnsureListRow(tableLineaLista, aCursorLista.GetField("").AsString(), aIdLinea, "");
                this.EnsureListRow(tableLineaRouting, aCursorLista.GetField("").AsString(), aIdLinea, "");
                this.EnsureListRow(tableNotaLista, aCursorLista.GetField("").AsString(), aIdLinea, "");

                // Only rows whose flag is neither "SI" nor "UNO" are date-checked. Both
                // comparisons are exact and case-sensitive.
                if (!(aCursorLista.GetField("OpcionalComopnente").AsString() == "SI") && !(aCursorLista.GetField("OpcionalComopnente").AsString() == "UNO")) {

                    // A DateTime of year 1, month 1, day 1 equals DateTime.MinValue, the value
                    // treated here as "no variant date".
                    if (aCursorLista.GetField("FechaVariante").AsDate() == new System.DateTime(1, 1, 1)) {
                        this.AddLog(string.Format("OPCIONALES NO SE IMPORTARAN. Lista : {0} - Componente : {1} sin fecha de variante",
                            aCursorLista.GetField("OLEpro").AsInt(),
                            aCursorLista.GetField("ArticuloN").AsString()));
                    }
                    else if (aCursorLista.GetField("FechaVariante").AsDate() < this.Job().GetDatabase().GetCompany().StartDate ||
                         aCursorLista.GetField("FechaVariante").AsDate() > this.Job().GetDatabase().GetCompany().EndDate) {

                        string aFormato = "OPCIONALES NO SE IMPORTARAN. Lista : {0} - Componente : {1} con fecha variante {2} Añadida > {3}";
                        aValorParametros = new object[4];
                        aValorParametros[0] = aCursorLista.GetField("OLEpro").AsInt();
                        aValorParametros[1] = aCursorLista.GetField("ArticuloN").AsString();
                        aValorParametros[2] = aCursorLista.GetField("FechaVariante").AsDate().ToShortDateString();
                        aValorParametros[3] = this.Job().GetDatabase().GetCompany().Code;
                        this.AddLog(string.Format(aFormato, aValorParametros));
                    }
                }
            } while (aCursorLista.MoveNext() == true);
        }

        result = true;
        return result;
    }
    /// <summary>
    /// Skips null or empty keys. Otherwise it looks rows up by Lista and either adds a new row with
    /// Actualizar = 2 or downgrades the first match to 0.
    /// </summary>
    private void EnsureListRow(DataTable mDataTable, string aClave, int aListaTipo, string aCodigoObs) {
        if (string.IsNullOrEmpty(aClave)) {
            return;
        }

        DataRow[] miFila;
        // Single quotes are doubled for the filter syntax, so O'Hara becomes 'O''Hara'. The filter
        // is on Lista, not the primary key, so Select scans the whole table.
        miFila = mDataTable.Select(string.Format("Lista = '{0}'", aClave.Replace("'", "''")));

        if (miFila.Length == 0) {

            DataRow aDataRow = mDataTable.NewRow();
            aDataRow["Guid"] = System.Guid.NewGuid();
            // Articulo is part of the primary key and cannot be null, so added rows carry fixed
            // text there.
            aDataRow["Articulo"] = "Listado auxiliar";
            aDataRow["Lista"] = aClave;
            aDataRow["Actualizar"] = 2;
            mDataTable.Rows.Add(aDataRow);
            this.AddLog(string.Format("Se añade {0} : {1}{2} manualmente a tabla factory.", aListaTipo, aCodigoObs, aClave));
        }
        else {
            // Rows added by this method (2) are left alone, and only the first match is changed.
            // The cast assumes Actualizar is set, which holds for every row this class adds.
            if ((int)miFila[0]["Actualizar"] != 2) {
                miFila[0].BeginEdit();
                miFila[0]["Actualizar"] = 0;
                // AcceptChanges commits the edit, leaving the row Unchanged rather than Modified.
                miFila[0].AcceptChanges();
            }
        }
    }
    /// <summary>
    /// Every notice also raises HasLogEntries, so a non-empty log always goes with a true flag.
    /// </summary>
    private void AddLog(string aMensaje) {
        this.log.AppendLine(aMensaje);
        this.HasLogEntries(true);
    }

    /// <summary>
    /// Builds four tables with the same layout: Guid, Articulo, Lista and an Actualizar marker (1
    /// loaded, 0 matched, 2 added). The names must match the lookups in LoadMaterialLists and
    /// LoadDocuments.
    /// </summary>
    private void CreateTables() {
        // Carga datos dataset
        this.Data(new DataSet());

        // Tabla
        System.Data.DataTable mDataTable;
        mDataTable = new System.Data.DataTable("TableListasOld");

        mDataTable.Columns.Add("Guid", typeof(Guid));
        mDataTable.Columns.Add("Articulo", typeof(string));
        mDataTable.Columns.Add("Lista", typeof(string));
        mDataTable.Columns.Add("Actualizar", typeof(int));

        System.Data.DataColumn[] aKey1 = new System.Data.DataColumn[2] {
                mDataTable.Columns["Articulo"],
                mDataTable.Columns["Guid"]};

        // Setting PrimaryKey makes both key columns non-nullable and unique together, so every
        // added row needs an Articulo and a Guid.
        mDataTable.PrimaryKey = aKey1;
        this.Data().Tables.Add(mDataTable);

        // Tabla Lineas
        mDataTable = new System.Data.DataTable("TablaRecursosListaOldLinea");

        mDataTable.Columns.Add("Guid", typeof(Guid));
        mDataTable.Columns.Add("Articulo", typeof(string));
        mDataTable.Columns.Add("Lista", typeof(string));
        mDataTable.Columns.Add("Actualizar", typeof(int));

        System.Data.DataColumn[] aKey = new System.Data.DataColumn[2] {
                mDataTable.Columns["Articulo"],
                mDataTable.Columns["Guid"]};

        mDataTable.PrimaryKey = aKey;
        this.Data().Tables.Add(mDataTable);

        // Tabla Lineas Routing
        mDataTable = new System.Data.DataTable("TablaRecursosListaOldLineaRouting");

        mDataTable.Columns.Add("Guid", typeof(Guid));
        mDataTable.Columns.Add("Articulo", typeof(string));
        mDataTable.Columns.Add("Lista", typeof(string));
        mDataTable.Columns.Add("Actualizar", typeof(int));

        System.Data.DataColumn[] aKey2 = new System.Data.DataColumn[2] {
                mDataTable.Columns["Articulo"],
                mDataTable.Columns["Guid"]};

        mDataTable.PrimaryKey = aKey2;

        this.Data().Tables.Add(mDataTable);

        // Tabla Notas Lineas
        mDataTable = new System.Data.DataTable("TablaRecursosListaOldLineaNota");

        mDataTable.Columns.Add("Guid", typeof(Guid));
        mDataTable.Columns.Add("Articulo", typeof(string));
        mDataTable.Columns.Add("Lista", typeof(string));
        mDataTable.Columns.Add("Actualizar", typeof(int));

        System.Data.DataColumn[] aKey3 = new System.Data.DataColumn[2] {
                mDataTable.Columns["Articulo"],
                mDataTable.Columns["Guid"]};

        mDataTable.PrimaryKey = aKey3;
        this.Data().Tables.Add(mDataTable);
    }
}
