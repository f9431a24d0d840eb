/*
 * Builds a T-SQL script that recreates one form, tab or menu definition when run against a
 * database, collecting all text in one StringBuilder that ObjDefinition returns and getFileForWeb
 * sends as a download. The constructor opens the connection. Callers then set the Export flags and
 * pExportType and call doExport, which writes a header and dispatches on the object kind to small
 * methods. Each of those sets a table name and a WHERE filter and then calls sExportGeneral, which
 * reads the table's schema and matching rows and writes a temp-table load followed by INSERT
 * and/or UPDATE statements. Linked views, procedures and functions are copied from their stored
 * definition, and linked tables get a create-or-alter structure script; Close releases the
 * connection.
 */
using System;
using System.Text;
using System.Web.UI;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using Bramero.Tools.DataAccess;
using Bramero.Base.Configuration;

namespace Bramero.Vision.Lib
{
    /// <summary>
    /// Classe gérant l'export de différents types d'objets
    /// </summary>
    public class ObjectExport
    {
        // généralité
        private SqlConnection connection;
        /// <summary>
        /// Chooses the branch taken by doExport; the kind also feeds strMsg, which becomes the
        /// first part of the download file name.
        /// </summary>
        private eObjectKind kind;
        private string objName = string.Empty;

        /// <summary>
        /// Both values are only written into the script header comment; they take no part in any
        /// query.
        /// </summary>
        private string AppCode = string.Empty;
        private string UserID = string.Empty;

        // génération du script
        private StringBuilder sbScript = new StringBuilder();
        /// <summary>
        /// WHERE clause (without the keyword) that sExportGeneral uses to pick the rows to export;
        /// every caller sets it together with sTableName just before the call, because both fields
        /// are shared by all export steps.
        /// </summary>
        private string strRequest = string.Empty;

        /// <summary>
        /// Name of the source table currently being exported; it is also used to name the #tmp
        /// table, so for FORM the temp table is #tmpFORM.
        /// </summary>
        private string sTableName = string.Empty;
        /// <summary>
        /// Prefix of the download file name, set by doExport to Form, Tab or Menu; it stays empty
        /// if getFileForWeb is called before doExport.
        /// </summary>
        private string strMsg = string.Empty;

        // objet à exporter
        private bool bExportForm = true;
        /// <summary>
        /// Each flag defaults to true, so a new instance exports every part of its kind unless the
        /// caller switches parts off before calling doExport.
        /// </summary>
        private bool bExportFields = true;
        private bool bExportTab = true;
        private bool bExportRights = true;
        private bool bExportLangs = true;
        private bool bExportFormCmds = true;
        private bool bExportLinkObejcts = true;
        private bool bExportLinkTable = true;
        private bool bExportTabRights = true;

        // type d'export
        public eExportType pExportType;

        // ENUM
        #region ENUMS
        /// <summary>
        /// Enumération du type d'objet à exporter
        /// </summary>
        public enum eObjectKind
        {
            /// <summary>
            /// The last three members are aliases holding the same underlying values as FORM, TAB
            /// and MENU, so a value created through an alias still takes the matching case in
            /// doExport.
            /// </summary>
            FORM,
            TAB,
            MENU,
            Form = FORM, Zakladki = TAB, Menus = MENU
        };

        /// <summary>
        /// INSERTUPDATE is the first member, so the public pExportType field starts as INSERTUPDATE
        /// when the caller never sets it.
        /// </summary>
        public enum eExportType
        {
            INSERTUPDATE,
            INSERT,
            UPDATE
        };

        /// <summary>
        /// Enumération des différents types possibles référencés dans un objet
        /// </summary>
        enum eObjectType
        {
            /// <summary>
            /// These names must match the TYPE text stored in EXTENDS exactly, because sExportUDSP
            /// turns that text into this enum with Enum.Parse.
            /// </summary>
            VIEW,
            PROCEDURE,
            FUNCTION,
            UD,
            TABLE
        }
        #endregion

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="_Kind">Type d'objet à exporter</param>
        /// <param name="_Name">Nom de l'objet à exporter</param>
        /// <param name="_AppCode">Code de l'application</param>
        /// <param name="_UserID">Code de l'utilisteur ayant lancé l'export</param>
        public ObjectExport(eObjectKind _Kind, string _Name, string _AppCode, string _UserID)
        {
            // The object name is later placed in WHERE filters with single quotes doubled, and it
            // also becomes part of the download file name.
            this.kind = _Kind;
            this.objName = _Name;
            this.AppCode = _AppCode;
            this.UserID = _UserID;

            // The connection is opened here and stays open for the life of the object; every query
            // in the class reuses it, and only Close releases it.
            connection = new SqlConnection();
            connection.ConnectionString = Bramero.Base.Configuration.Configure.ConnectionStringMSSQL;
            connection.Open();
        } // Constructeur

        #region PROPRIETE

        #region EXPORT OBJET
        /// <summary>
        /// Propriété : Indique si l'objet formulaire est exporté
        /// </summary>
        public bool ExportForm
        {
            get { return this.bExportForm; }
            set { this.bExportForm = value; }
        }

        /// <summary>
        /// Propriété : Indique si les champs sont exportés
        /// </summary>
        public bool ExportFields
        {
            get { return this.bExportFields; }
            set { this.bExportFields = value; }
        }

        /// <summary>
        /// Propriété : Indique si l'onglet est exporté
        /// </summary>
        public bool ExportTab
        {
            get { return this.bExportTab; }
            set { this.bExportTab = value; }
        }

        /// <summary>
        /// Propriété : Indique si les droits sont exportés
        /// </summary>
        public bool ExportRights
        {
            get { return this.bExportRights; }
            set { this.bExportRights = value; }
        }

        /// <summary>
        /// Propriété : Indique si les libellleés sont exportés
        /// </summary>
        public bool ExportLangs
        {
            get { return this.bExportLangs; }
            set { this.bExportLangs = value; }
        }

        /// <summary>
        /// Propriété : Indique si les actions sont exportés
        /// </summary>
        public bool ExportFormCmds
        {
            get { return this.bExportFormCmds; }
            set { this.bExportFormCmds = value; }
        }

        /// <summary>
        /// Propriété : Indique si les liens inter objets sont exportés
        /// </summary>
        public bool ExportLinkObejcts
        {
            get { return this.bExportLinkObejcts; }
            set { this.bExportLinkObejcts = value; }
        }

        /// <summary>
        /// Propriété : Indique si les objets des tables sont exportés
        /// </summary>
        public bool ExportLinkTable
        {
            get { return this.bExportLinkTable; }
            set { this.bExportLinkTable = value; }
        }

        /// <summary>
        /// Propriété : Indique si les droits au niveau onglet
        /// </summary>
        public bool ExportTabRights
        {
            get { return this.bExportTabRights; }
            set { this.bExportTabRights = value; }
        }
        #endregion

        #region DETAIL EXPORTER
        /// <summary>
        /// Prorpiété : Retourne la définition de l'objet
        /// </summary>
        public string ObjDefinition
        {
            // Returns the script built so far; before doExport it is empty, and calling doExport
            // again appends a second script to the first.
            get { return sbScript.ToString(); }
        }
        #endregion

        #endregion

        /// <summary>
        /// Méthode : Fermeture de la connexion
        /// </summary>
        public void Close()
        {
            // After this call, any further export step fails, because every query runs on this
            // same connection.
            connection.Close();
        }

        /// <summary>
        /// Writes a comment header, then the parts chosen by the flags, in a fixed order for each
        /// kind; each part appends its own block to sbScript, so the order here is the order of the
        /// script.
        /// </summary>
        public void doExport()
        {
            #region ENTETE DU GENERATEUR
            /// Entête
            this.sPrintAndNormalize("-- " + DateTime.Now.ToString("dd/MM/yyyy hh:mm") + "");
            // The user and application codes are written as they are, inside a SQL comment line.
            this.sPrintAndNormalize("-- Generated by USER '" + this.UserID + "' on APPLICATION '" + this.AppCode + "'");
            // DataSource and Database name the source server and database, so the script records
            // where its data came from.
            this.sPrintAndNormalize("-- On " + this.connection.DataSource + " / " + this.connection.Database + "");
            this.sPrintAndNormalize("");
            /// Fin Entête
            #endregion

            #region FORM
            switch (kind)
            {
                // For a form, the parts are written in this order: header, fields, rights, labels,
                // actions, linked objects, then the INFORMATION rows; each step runs only if its
                // flag is true.
                case eObjectKind.FORM:
                    /// entete formulaire
                    this.strMsg = "Form";

                    // The FORM, FIELD, RIGHTS, LANG and FORMPROPERTY steps all filter on NOM_FORM,
                    // so each one exports only the rows of this form.
                    if (this.bExportForm == true)
                        sExportFormHeader();                // export the FORM

                    if (this.bExportFields == true)
                        sExportField();                     // export the FIELD

                    if (this.bExportRights == true)
                        sExportRight();                     // export the DROITS

                    if (this.bExportLangs == true)
                        sExportLibelle();                   // export the LIBELLES

                    if (this.bExportFormCmds == true)
                        sExportAction();                    // export the ACTIONS

                    if (this.bExportLinkObejcts == true)
                        sExportUDSP();                      // export Table, StoredProcedure, View, Function, UD

                    // INFORMATION rows are always written in INSERTUPDATE mode and matched on
                    // NOM_FORM alone, whatever export type the caller chose.
                    if (this.bExportLinkTable == true)
                    {
                        // we will be export the objects
                        this.sTableName = "INFORMATION";
                        // Quotes are doubled so that a name such as A'B becomes the literal 'A''B'
                        // inside the filter.
                        this.strRequest = "NOM_FORM = '" + objName.Replace("'", "''") + "'";

                        // Save the type
                        eExportType _SaveType = this.pExportType;

                        // The caller's type is saved and restored so that forcing INSERTUPDATE for
                        // INFORMATION does not change later exports made with the same instance.
                        this.pExportType = eExportType.INSERTUPDATE;
                        sExportGeneral("[INFORMATION].[NOM_FORM] = s.NOM_FORM");

                        this.pExportType = _SaveType;
                    }
                    break;

                #endregion

                #region TAB
                // A tab exports its TABS header and its rows in RIGHTS, and both are filtered on
                // NOM_FORM using the object name.
                case eObjectKind.TAB:
                    /// entete onglet
                    this.strMsg = "Tab";

                    if (this.bExportTab == true)
                        sExportTabHeader();

                    // This writes the same RIGHTS block as sExportRight in the form branch, with
                    // the same filter.
                    if (this.bExportTabRights == true)
                        sExportTabRlight();
                    break;
                #endregion

                #region MENU
                // A menu ignores every Export flag and always writes its DXMENUITEMS rows.
                case eObjectKind.MENU:
                    this.strMsg = "Menu";

                    // The item whose Identifiant equals the name is exported together with its
                    // direct children (Parent equals the name); deeper levels are not followed.
                    sExportMenu(this.objName);
                    break;
                #endregion
            }

        }

        #region EXPORT OPERATION
        #region FORM

        /// <summary>
        /// Méthode d'export pour le formulaire
        /// </summary>
        private void sExportFormHeader()
        {
            // Each of these wrappers only sets the table and the NOM_FORM filter, then calls
            // sExportGeneral, which uses the primary key read from the schema because no identity
            // clause is given.
            this.sTableName = "FORM";
            this.strRequest = "NOM_FORM = '" + this.objName.Replace("'", "''") + "'";

            sExportGeneral();
        } // sExportFormHeader

        /// <summary>
        /// Méthode d'export pour les champs
        /// </summary>
        private void sExportField()
        {
            this.sTableName = "FIELD";
            this.strRequest = "NOM_FORM = '" + this.objName.Replace("'", "''") + "'";

            sExportGeneral();
        } // sExportField

        /// <summary>
        /// Méthode d'export les droits
        /// </summary>
        private void sExportRight()
        {
            this.sTableName = "RIGHTS";
            this.strRequest = "NOM_FORM = '" + this.objName.Replace("'", "''") + "'";

            sExportGeneral();
        } // sExportRight

        /// <summary>
        /// Méthode d'export pour les libellés
        /// </summary>
        private void sExportLibelle()
        {
            this.sTableName = "LANG";
            this.strRequest = "NOM_FORM = '" + this.objName.Replace("'", "''") + "'";

            sExportGeneral();
        } // sExportLibelle

        /// <summary>
        /// Méthode d'export pour les actions
        /// </summary>
        private void sExportAction()
        {
            this.sTableName = "FORMPROPERTY";
            this.strRequest = "NOM_FORM = '" + this.objName.Replace("'", "''") + "'";

            sExportGeneral();
        } // sExportAction

        /// <summary>
        /// Méthode d'export pour les liens inter objets
        /// </summary>
        private void sExportUDSP()
        {
            // Delegates to the overload that reads EXTENDS for this object name.
            this.sExportUDSP(this.objName);

        } // sExportUDSP

        #endregion

        #region WEB
        /// <summary>
        /// Méthode : Envoie le script généré en téléchargement à la page web
        /// </summary>
        /// <param name="page">Page web appelante</param>
        public void getFileForWeb(Page page)
        {
            // Encoding.Default is the system code page on .NET Framework, so characters outside
            // that code page do not keep their value in the downloaded file.
            byte[] _Data = Encoding.Default.GetBytes(sbScript.ToString());
            MemoryStream _Stream = new MemoryStream(_Data);

            page.Response.Clear();
            page.Response.Buffer = true;
            // The octet-stream type together with the attachment header makes the browser save the
            // script as a file instead of showing it.
            page.Response.ContentType = "application/octet-stream";
            // The file name is strMsg, an underscore and the object name with .sql; for a form
            // named ORDERS this gives Form_ORDERS.sql.
            page.Response.AppendHeader("Content-Disposition", "attachment; filename=" + this.strMsg + "_" + this.objName + ".sql");
            page.Response.BinaryWrite(_Stream.ToArray());
            // Response.End stops the rest of the page from running once the file has been written,
            // so nothing else is added to the response.
            page.Response.End();
        }

        /// <summary>
        /// Méthode : Export vers le poste de travail
        /// </summary>
        public void getFileForDesktop()
        {
        }
        #endregion

        #region GENERAL
        /// <summary>
        /// Méthode d'export de récupération de l'objet
        /// </summary>
        private void sExportGeneral()
        {
            // An empty identity clause tells sExportGeneral to build the row match from the
            // table's primary key.
            sExportGeneral(string.Empty);
        }

        /// <summary>
        /// Méthode d'export de récupération de l'objet
        /// </summary>
        /// <param name="strIdentity">Nom de la colonne d'identité pour la clause where</param>
        private void sExportGeneral(string strIdentity)
        {
            #region P0
            // Every call produces the same four-part block: create the #tmp table, insert the
            // rows into #tmp, write the upsert from #tmp, then drop #tmp. The upsert is built
            // before the data rows but printed after them, so the script only works if it is run
            // in the order in which it is printed.
            this.sPrintAndNormalize(@"-- *********************************");
            // The banner names the table, so each block of the script can be found by its table.
            this.sPrintAndNormalize(@"-- VISION EXPORT TABLE '" + this.sTableName + @"'");
            // Clears any #tmp table of the same name left from an earlier block; the GO after it
            // ends that batch before the CREATE.
            this.sPrintAndNormalize(@"DROP TABLE #tmp" + this.sTableName + @";");
            this.sPrintAndNormalize(@"GO");
            // The temp table takes the source table's column order, minus ignored columns, which
            // lets the later row inserts use SELECT without naming target columns.
            this.sPrintAndNormalize(@"CREATE TABLE #tmp" + this.sTableName + @" (");

            /// On commence par lire la structure de la table
            DataSet _Datasource = new DataSet();

            // TOP 0 returns no rows but does return the column list, and FillSchema then adds the
            // primary key, MaxLength and nullability that sGetDataType and the key loops read.
            string sRequest = @"SELECT TOP 0 * FROM [" + this.sTableName + @"]";
            SqlDataAdapter _Adapter = new SqlDataAdapter(sRequest, connection);
            _Adapter.Fill(_Datasource, sTableName);
            _Adapter.FillSchema(_Datasource, SchemaType.Source, sTableName);

            /// colonnes à ignorer
            string sIgnoreRequest = @"SELECT COLUMN_NAME, IGNORED FROM EXPORT_IGNORE WHERE TABLE_NAME = '" + this.sTableName + @"'";
            DataSet _IgnoredColumns = new DataSet();
            SqlDataAdapter _IgnoreAdapter = new SqlDataAdapter(sIgnoreRequest, connection);
            // Columns listed in EXPORT_IGNORE for this table are looked up through fColumnIgnored;
            // every list built below skips the same columns, so the #tmp columns, the INSERT lists
            // and the row values stay aligned.
            _IgnoreAdapter.Fill(_IgnoredColumns, "IGNORED");

            /// on traite chaque colonne
            string sColumnList = string.Empty;

            // Builds one definition per kept column; for example ID and NAME give "[ID] INT
            // IDENTITY(1, 1) NOT NULL" and "[NAME] NVARCHAR(50)", joined by a comma and a new
            // line.
            foreach (DataColumn _Column in _Datasource.Tables[0].Columns)
            {
                if (!this.fColumnIgnored(_IgnoredColumns, _Column.ColumnName))
                {
                    // The separator is added only before the second and later columns, so no comma
                    // follows the last definition.
                    sColumnList += (sColumnList == string.Empty ? string.Empty : ", " + System.Environment.NewLine + this.iShift(1));
                    sColumnList += @"        [" + _Column.ColumnName + @"] ";
                    sColumnList += this.sGetDataType(_Column);
                }
            }

            // The whole column list is printed as one string and indented one level inside the
            // CREATE TABLE parentheses.
            this.sPrintAndNormalize(sColumnList, 1);

            this.sPrintAndNormalize(@")");
            // Marks where the upsert text starts, so that it can be cut out after it is built and
            // put back after the data rows.
            int iUpsertStart = this.sbScript.Length;
            #endregion

            #region P1 - PRIMARY KEY

            // The INSERT is written in INSERTUPDATE and INSERT modes; UPDATE mode writes only the
            // UPDATE below.
            if (this.pExportType == eExportType.INSERTUPDATE || this.pExportType == eExportType.INSERT)
            {
                string sPrimaryKey = string.Empty;
                // A given identity clause replaces the key match entirely, as doExport does with
                // "[INFORMATION].[NOM_FORM] = s.NOM_FORM".
                if (strIdentity.Length > 0)
                    sPrimaryKey = strIdentity;
                else
                {
                    // With keys ID and LANG this gives "[ID] = s.ID AND [LANG] = s.LANG"; key
                    // columns marked as ignored are left out of the match.
                    foreach (DataColumn _Column in _Datasource.Tables[0].PrimaryKey)
                    {
                        if (!this.fColumnIgnored(_IgnoredColumns, _Column.ColumnName))
                            sPrimaryKey += (sPrimaryKey == string.Empty ? "[" : " AND [") + _Column.ColumnName + "] = s." + _Column.ColumnName;
                    }
                }

                // If there is no key, the NOT EXISTS filter is left out, and the INSERT then runs
                // without any condition.
                string sNotExists = string.Empty;
                if (sPrimaryKey != string.Empty)
                {
                    // Inside NOT EXISTS the unqualified key columns refer to the target table, so
                    // only #tmp rows whose key is not found there are inserted.
                    sNotExists = @" WHERE NOT EXISTS (SELECT 1 FROM [" + this.sTableName + "] WHERE " + sPrimaryKey + ")";
                }

                #region P - INSERT
                string sColumnSource = string.Empty;
                string sColumnTarget = string.Empty;

                sColumnSource = string.Empty;
                sColumnTarget = string.Empty;
                // Target and source lists are built in the same loop and column order, so the n-th
                // target column always receives the n-th s. value.
                foreach (DataColumn _Column in _Datasource.Tables[0].Columns)
                {
                    if (!this.fColumnIgnored(_IgnoredColumns, _Column.ColumnName))
                    {
                        sColumnTarget += (sColumnTarget == string.Empty ? "        " : ", ") + "[" + _Column.ColumnName + @"]";
                        sColumnSource += (sColumnSource == string.Empty ? string.Empty : ", ") + @"      s." + _Column.ColumnName;
                    }
                }

                this.sPrintAndNormalize("INSERT INTO [" + this.sTableName + "] (" + sColumnTarget + ")", 1);
                // Reads from the temp table under the alias s, the same alias used in the key
                // match and the UPDATE.
                this.sPrintAndNormalize("SELECT " + sColumnSource + " FROM #tmp" + this.sTableName + " s" + sNotExists, 1);
                #endregion
            }

            // The INSERT only adds the missing rows. In INSERTUPDATE mode the UPDATE that follows
            // it refreshes the existing rows and is indented one level.
            if (this.pExportType == eExportType.INSERTUPDATE)
                this.sPrintAndNormalize(@"-- Update of the existing rows");
            #endregion

            #region P2 - MATCH
            if (this.pExportType == eExportType.INSERTUPDATE || this.pExportType == eExportType.UPDATE)
            {
                #region P2.1 PRIMARY KEY
                // The UPDATE match is built again here because it qualifies the target side with
                // the table name, for example "[FIELD].[ID] = s.ID".
                string sPrimaryKey = string.Empty;
                if (strIdentity.Length > 0)
                    sPrimaryKey = strIdentity;
                else
                {
                    foreach (DataColumn _Column in _Datasource.Tables[0].PrimaryKey)
                    {
                        // This loop reads the schema's PrimaryKey without the ignore check used
                        // for the INSERT match.
                        sPrimaryKey += (sPrimaryKey == string.Empty ? "[" + this.sTableName + "].[" : " AND [" + this.sTableName + "].[") + _Column.ColumnName + "] = s." + _Column.ColumnName;
                    }
                }
                #endregion

                #region P2.2 DATA
                // The SET list covers every kept column, key columns included, giving for example
                // "[ID] = s.ID, [NAME] = s.NAME".
                string sColumnMatch = string.Empty;
                foreach (DataColumn _Column in _Datasource.Tables[0].Columns)
                {
                    if (!this.fColumnIgnored(_IgnoredColumns, _Column.ColumnName))
                        sColumnMatch += (sColumnMatch == string.Empty ? "[" : ", [") + _Column.ColumnName + "] = s." + _Column.ColumnName;
                }
                #endregion

                #region P2.3 Update
                // Without a key, no UPDATE is written and a comment records that the existing rows
                // are left as they are.
                if (sPrimaryKey == string.Empty)
                    this.sPrintAndNormalize(@"-- No key, the existing rows of " + this.sTableName + @" are not updated");
                else if (this.pExportType == eExportType.INSERTUPDATE)
                    this.sPrintAndNormalize(@"UPDATE [" + this.sTableName + @"] SET " + sColumnMatch + @" FROM #tmp" + this.sTableName + @" s WHERE " + sPrimaryKey, 1);
                else
                    this.sPrintAndNormalize(@"UPDATE [" + this.sTableName + @"] SET " + sColumnMatch + @" FROM #tmp" + this.sTableName + @" s WHERE " + sPrimaryKey);
                #endregion
            }

            // The GO closes the upsert batch; it is part of the text that is cut out and moved
            // after the data rows.
            this.sPrintAndNormalize(@"GO");
            this.sPrintAndNormalize(string.Empty);
            #endregion

            #region P3 - DONNEES
            // Copies everything written since iUpsertStart, that is the INSERT, the UPDATE and the
            // GO, into sUpsert.
            string sUpsert = this.sbScript.ToString(iUpsertStart, this.sbScript.Length - iUpsertStart);
            // Setting Length truncates the builder, removing the upsert so that the row inserts
            // are written right after the CREATE TABLE.
            this.sbScript.Length = iUpsertStart;
            string sInsertRow = string.Empty;
            string sValues = string.Empty;

            // The filter set by the caller picks the rows, for example NOM_FORM = 'ORDERS' for the
            // FIELD table.
            sRequest = @"SELECT * FROM [" + this.sTableName + @"] WHERE " + this.strRequest;

            DataSet _Data = new DataSet();
            _Adapter = new SqlDataAdapter(sRequest, connection);
            _Adapter.Fill(_Data, this.sTableName);

            // Writes one statement per source row; a table with no matching rows gives an empty
            // #tmp table, and the upsert then changes nothing.
            foreach (DataRow _Row in _Data.Tables[0].Rows)
            {
                sValues = string.Empty;
                // Each row becomes "INSERT INTO #tmpFIELD SELECT [ID] = 5, [NAME] = N'x'"; the
                // column aliases are for reading only, since the values go in by position.
                sInsertRow = @"INSERT INTO #tmp" + this.sTableName + @" SELECT ";

                foreach (DataColumn _Column in _Datasource.Tables[0].Columns)
                {
                    if (!this.fColumnIgnored(_IgnoredColumns, _Column.ColumnName))
                        sValues += (sValues == string.Empty ? string.Empty : ", ") + "[" + _Column.ColumnName + "] = " + this.sGetDataValue(_Column, _Row[_Column.ColumnName] == DBNull.Value ? null : _Row[_Column.ColumnName]);
                }

                // DBNull values were passed to sGetDataValue as null just above, so they come out
                // as NULL.
                this.sPrintAndNormalize(sInsertRow + sValues);
            }
            #endregion

            // Puts the saved upsert back after the data rows, giving the order: create #tmp, fill
            // it, upsert, drop.
            this.sbScript.Append(sUpsert);

            // outro
            this.sPrintAndNormalize(@"");
            // The temp table is dropped in its own batch, so the next block can create a temp
            // table with another name.
            this.sPrintAndNormalize(@"DROP TABLE #tmp" + this.sTableName + @";");
            this.sPrintAndNormalize(@"GO");
            this.sPrintAndNormalize(@"");

        } // sExportGeneral

        /// <summary>
        /// Looks up the first EXPORT_IGNORE row whose name matches exactly; a column with no row,
        /// or with any IGNORED value other than "Y", is kept.
        /// </summary>
        private bool fColumnIgnored(DataSet _DataSet, string sColumnName)
        {
            bool _IgnoredColumn = false;
            foreach (DataRow _Row in _DataSet.Tables[0].Rows)
            {
                if (_Row[0].ToString() == sColumnName)
                {
                    // The break means that, for a column listed twice, only its first row counts.
                    _IgnoredColumn = (_Row[1].ToString() == "Y") ? true : false;
                    break;
                }
            }
            return _IgnoredColumn;
        }

        /// <summary>
        /// Maps a DataColumn's .NET type to the SQL type text used in CREATE and ALTER statements;
        /// a decimal needs an extra query for its precision and scale.
        /// </summary>
        private string sGetDataType(DataColumn _Column)
        {
            string unit_type = string.Empty;
            string precision = string.Empty;

            // The column's table name is the name given to Fill, which is also the real table
            // name, so object_id can find the column in syscolumns.
            if (_Column.DataType.ToString() == "System.Decimal")
            {
                string sRequest = @"SELECT precision, scale FROM syscolumns WHERE id = object_id(@TableName) AND name = @ColumnName";
                SqlCommand _Command = new SqlCommand(sRequest, connection);
                _Command.Parameters.AddWithValue("@TableName", _Column.Table.TableName.ToString());
                _Command.Parameters.AddWithValue("@ColumnName", _Column.ColumnName.ToString());
                SqlDataReader _Reader = _Command.ExecuteReader();
                while (_Reader.Read())
                {
                    // unit_type takes the precision and precision takes the scale, so precision 18
                    // and scale 2 give DECIMAL(18,2).
                    unit_type = _Reader.GetValue(0).ToString();
                    precision = _Reader.GetValue(1).ToString();
                }
                _Reader.Close();
            }

            // Switches on the full type name; the cases cover strings, bit, datetime, decimal,
            // binary and 16/32/64-bit integers.
            switch (_Column.DataType.ToString())
            {
                case "System.String":
                    // These two MaxLength values select NTEXT and TEXT; any other length becomes
                    // NVARCHAR of that length, for example NVARCHAR(50).
                    if (_Column.MaxLength == 1073741823) return "NTEXT";
                    if (_Column.MaxLength == 2147483647) return "TEXT";
                    return "NVARCHAR(" + _Column.MaxLength.ToString() + ")";

                case "System.Boolean":
                    return "BIT";

                case "System.DateTime":
                    return "DATETIME";

                case "System.Decimal":
                    return "DECIMAL(" + unit_type + "," + precision + ")";

                case "System.Byte[]":
                    return "IMAGE";

                case "System.Int16":
                    return "SMALLINT";

                case "System.Int64":
                    return "BIGINT";

                case "System.Int32":
                    // Only a 32-bit column named exactly ID is declared as an identity starting at
                    // 1 with step 1; sAppendColumn strips this suffix again for ALTER COLUMN.
                    if (_Column.ColumnName == "ID") return "INT IDENTITY(1, 1) NOT NULL";
                    else return "INT";
            }
            // Any other .NET type gets an empty type, so its definition holds only the bracketed
            // column name.
            return string.Empty;
        }

        /// <summary>
        /// Formats one value as a T-SQL literal matching the column's .NET type, for the row
        /// inserts into #tmp.
        /// </summary>
        private string sGetDataValue(DataColumn _Column, object _Value)
        {
            if (_Value == null)
                return "NULL";

            switch (_Column.DataType.ToString())
            {
                case "System.String":
                    // Strings get the N prefix for Unicode and have single quotes doubled, so it's
                    // becomes N'it''s'.
                    return "N'" + _Value.ToString().Replace("'", "''") + "'";

                case "System.Decimal":
                case "System.Int16":
                case "System.Int64":
                case "System.Int32":
                case "System.Int":
                    // Commas are replaced by points so that a decimal formatted with a comma
                    // separator, such as 12,5, is written as 12.5.
                    return _Value.ToString().Replace(",", ".");

                case "System.Byte[]":
                    Byte[] _DataRaw = (Byte[])_Value;
                    StringBuilder _TempString = new StringBuilder(_DataRaw.Length);

                    // Each byte is written as two uppercase hex digits, so the bytes 0A and FF
                    // give the literal 0x0AFF.
                    for (int i = 0; i < _DataRaw.Length; i++)
                    {
                        _TempString.Append(_DataRaw[i].ToString("X2"));
                    }

                    return "0x" + _TempString.ToString();

                case "System.DateTime":
                    // The yyyyMMdd HH:mm:ss.fff format uses a 24-hour clock and milliseconds; SQL
                    // Server reads this unseparated date form the same way whatever the language
                    // setting.
                    return "N'" + ((DateTime)_Value).ToString("yyyyMMdd HH:mm:ss.fff") + "'";

                case "System.Boolean":
                    // The CAST keeps the value typed as bit instead of a plain integer.
                    if (Convert.ToBoolean(_Value)) return "CAST(1 AS BIT)";
                    else return "CAST(0 AS BIT)";
            }
            // Any type not listed above, such as double or Guid, is written as NULL.
            return "NULL";
        }

        /// <summary>
        /// This overload writes a DROP and a recreate from sys.sql_modules. tableName carries the
        /// object type code: "P" is dropped as a procedure, "V" as a view and anything else as a
        /// function.
        /// </summary>
        private void sExportGeneral(string strIdentity, string tableName)
        {
            DataSet objFormList = new DataSet();

            try
            {
                // OBJECT_ID returns NULL for a missing object, so the query returns the text True
                // or False, which Convert.ToBoolean reads below.
                SqlDataAdapter _Adapter = new SqlDataAdapter("SELECT CASE WHEN OBJECT_ID(@ObjectName) IS NOT NULL THEN 'True' ELSE 'False' END", connection);
                _Adapter.SelectCommand.Parameters.AddWithValue("@ObjectName", strIdentity);
                _Adapter.Fill(objFormList, "TABLE_EXIST");

                bool bTableExist = Convert.ToBoolean(objFormList.Tables[0].DefaultView[0][0].ToString());

                // For a missing object only a bare comment line is written, so no DROP or
                // definition appears for it.
                if (!bTableExist)
                    this.sPrintAndNormalize(@"--");
                else
                {
                    this.sPrintAndNormalize(@"--");
                    this.sPrintAndNormalize(@"-- Export the " + (tableName == "P" ? "procedure" : "function") + " " + strIdentity + "");
                    this.sPrintAndNormalize(@"--");

                    this.sPrintAndNormalize(@"IF OBJECT_ID (N'" + strIdentity + @"') IS NOT NULL");
                    // The P and V codes pick PROCEDURE and VIEW; every other code, FN included, is
                    // dropped as FUNCTION.
                    this.sPrintAndNormalize(@"    DROP " + (tableName == "P" ? "PROCEDURE" : (tableName == "V" ? "VIEW" : "FUNCTION")) + " " + strIdentity + @";");
                    this.sPrintAndNormalize(@"");

                    // sys.sql_modules holds the full CREATE text of a view, procedure or function,
                    // so printing it recreates the object as it is in the source.
                    SqlDataAdapter _Adapter2 = new SqlDataAdapter("SELECT definition FROM sys.sql_modules WHERE object_id = OBJECT_ID(@ObjectName)", connection);
                    _Adapter2.SelectCommand.Parameters.AddWithValue("@ObjectName", strIdentity);

                    DataSet _Dataset2 = new DataSet();
                    _Adapter2.Fill(_Dataset2);

                    string strResult = string.Empty;

                    // The rows are joined in the order read, with no separator between them.
                    for (int i = 0; i < _Dataset2.Tables[0].Rows.Count; i++)
                        strResult += _Dataset2.Tables[0].DefaultView[i][0].ToString();

                    this.sPrintAndNormalize(strResult);

                    this.sPrintAndNormalize(@"");
                    this.sPrintAndNormalize(@"--");
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region TAB
        /// <summary>
        /// Méthode d'export l'entête d'onglet
        /// </summary>
        private void sExportTabHeader()
        {
            // The tab header is stored in TABS and filtered on NOM_FORM like the form tables.
            this.sTableName = "TABS";
            this.strRequest = "NOM_FORM = '" + this.objName.Replace("'", "''") + "'";

            sExportGeneral();
        } // sExportTabHeader

        /// <summary>
        /// Méthode d'export les droits de l'onglet
        /// </summary>
        private void sExportTabRlight()
        {
            // Same table and filter as sExportRight, so a tab's rights block matches the one
            // written for a form of the same name.
            this.sTableName = "RIGHTS";
            this.strRequest = "NOM_FORM = '" + this.objName.Replace("'", "''") + "'";

            sExportGeneral();
        } // sExportTabRlight

        #endregion

        #region MENU
        /// <summary>
        /// Méthode d'export le menu de l'onglet
        /// </summary>
        private void sExportMenu(string strMenuName)
        {
            this.sTableName = "DXMENUITEMS";
            // Quotes are doubled in both comparisons of the filter.
            this.strRequest = "Identifiant = '" + strMenuName.Replace("'", "''") + "' OR Parent = '" + strMenuName.Replace("'", "''") + "'";

            sExportGeneral();
        } // sExportMenu
        #endregion
        #endregion

        #region METHODE POUR EXPORT

        #region EXPORT OBJECT
        /// <summary>
        /// Méthode d'export les objets 'User Defined' lié
        /// </summary>
        /// <param name="strName">Nom de l'objet</param>
        private void sExportUDSP(string strName)
        {
            // Each EXTENDS row links this form to one object; NOM_TABLE holds the object's name
            // and TYPE selects how it is exported.
            string sRequest = "SELECT NOM_TABLE, TYPE FROM EXTENDS WHERE NOM_FORM = '" + strName.Replace("'", "''") + "'";
            DataSet _DataSet = new DataSet();
            SqlDataAdapter _Adapter = new SqlDataAdapter(sRequest, connection);
            _Adapter.Fill(_DataSet, "EXTENDS");

            string sObjectName = string.Empty;
            eObjectType _ObjectType;
            eExportType _SaveType;

            /// Pour chaque objet lié, on exporte selon son type
            foreach (DataRow _Row in _DataSet.Tables[0].Rows)
            {
                sObjectName = _Row[0].ToString();
                // Enum.Parse is case-sensitive here and throws for a TYPE text that matches no
                // eObjectType member, which stops the whole export.
                _ObjectType = (eObjectType)Enum.Parse(typeof(eObjectType), _Row[1].ToString());

                switch (_ObjectType)
                {
                    case eObjectType.VIEW:
                        sExportGeneral(sObjectName, "V");
                        break;

                    case eObjectType.PROCEDURE:
                        sExportGeneral(sObjectName, "P");
                        break;

                    case eObjectType.FUNCTION:
                        sExportGeneral(sObjectName, "FN");
                        break;

                    case eObjectType.UD:
                        // UD objects are exported as data rows of the UD table, filtered and
                        // matched on NOM_UD.
                        this.sTableName = "UD";
                        this.strRequest = "NOM_UD = '" + sObjectName.Replace("'", "''") + "'";

                        _SaveType = this.pExportType;
                        // As with INFORMATION, the caller's export type is saved, replaced by
                        // INSERTUPDATE for this block, then restored.
                        this.pExportType = eExportType.INSERTUPDATE;
                        sExportGeneral("[UD].[NOM_UD] = s.NOM_UD");
                        this.pExportType = _SaveType;
                        break;

                    // A linked table gets its structure script, and none of its rows.
                    case eObjectType.TABLE:
                        sExportTable(sObjectName);
                        break;
                }
            }

        } // sExportUDSP

        /// <summary>
        /// Méthode d'export de la structure d'une table liée
        /// </summary>
        /// <param name="strTableName">Nom de la table</param>
        private void sExportTable(string strTableName)
        {
            /// initialisation
            bool bVersion2000 = false;
            DataSet _DataSet = new DataSet();

            /// Version du serveur
            StringBuilder td_authorized_test = new StringBuilder();
            td_authorized_test.AppendLine(@"SELECT");
            td_authorized_test.AppendLine(@"    CAST(PARSENAME(");
            td_authorized_test.AppendLine(@"        CAST(SERVERPROPERTY('ProductVersion') AS VARCHAR(20)), 4)");
            td_authorized_test.AppendLine(@"    AS INT) AS VERSION");

            // The version query runs on the shared connection through the project's SqlHelper; its
            // single value lands in the first table of _DataSet.
            SqlConnection _connectionTemp = this.connection;
            string sRequestText = td_authorized_test.ToString();
            DataSet _DataSetTemp = _DataSet;
            Bramero.Tools.DataAccess.SqlHelper.FillDataset(_connectionTemp, CommandType.Text, sRequestText, _DataSetTemp, new string[] { "TABLE_EXIST" });

            // PARSENAME(...,4) takes the first part of a version such as 8.00.2039.00, so a major
            // version below 9 selects the older system tables below.
            if (int.Parse(_DataSet.Tables[0].DefaultView[0][0].ToString()) < 9)
            {
                bVersion2000 = true;
            }

            DataSet _Structure = new DataSet();
            SqlDataAdapter _Adapter;
            string sRequest = string.Empty;
            StringBuilder sbFooter = new StringBuilder();

            /// Pied de script : contrôle de l'identité
            sbFooter.AppendLine(@"PRINT 'Identity of the table " + strTableName + @"' -- " + strTableName);
            // The footer is collected in sbFooter while the columns are processed and printed
            // after the whole create-or-alter block.
            sbFooter.AppendLine(@"IF OBJECTPROPERTY(OBJECT_ID('" + strTableName + @"'), 'TableHasIdentity') = 1");
            sbFooter.AppendLine(@"    PRINT '" + strTableName + @" has an identity'");
            sbFooter.AppendLine(@"ELSE PRINT '" + strTableName + @" has no identity (" + strTableName + @")'");
            sbFooter.AppendLine(@"-- end of the identity check of " + strTableName + @" / " + strTableName + @" ");

            #region STRUCTURE
            // Closing brackets are doubled so that the table name stays one identifier inside the
            // brackets.
            sRequest = @"SELECT TOP 0 * FROM [" + strTableName.Replace("]", "]]") + @"]";
            sRequest += @" SELECT  ";
            sRequest += @"    COLUMN_NAME  ";
            sRequest += @"    , DATA_TYPE  ";
            sRequest += @"    , COLUMN_DEFAULT  ";
            sRequest += @"FROM  ";
            sRequest += @"    INFORMATION_SCHEMA.COLUMNS  ";
            sRequest += @"WHERE  ";
            sRequest += @"    COLUMN_DEFAULT IS NOT NULL  ";
            sRequest += @"AND  ";
            // The batch returns three result sets: Tables[0] the empty table with its schema,
            // Tables[1] the columns that have a default, and Tables[2] the identity columns; the
            // code reads them by index.
            sRequest = sRequest + @"    TABLE_NAME = @TableName ";
            #endregion

            #region COLUMN AUTO INCREMENT
            // Identity columns are found in syscolumns for the older versions and in
            // sys.identity_columns otherwise; both queries return the column name, then its type
            // name.
            if (bVersion2000)
            {
                sRequest += @" SELECT  ";
                sRequest += @"  a.name, b.name  ";
                sRequest += @"FROM  syscolumns a INNER JOIN systypes b ON a.xtype=b.xtype  ";
                sRequest += @"WHERE  a.autoval is not null  ";
                sRequest = sRequest + @"AND  a.id = object_id(@TableName) ";
                sRequest += @"ORDER BY a.colid  ";
            }
            else
            {
                sRequest += @" SELECT  ";
                sRequest += @"  c.name, t.name  ";
                sRequest += @"FROM sys.identity_columns c  ";
                sRequest += @"INNER JOIN sys.types t ON t.user_type_id = c.user_type_id  ";
                sRequest = sRequest + @"WHERE c.object_id = object_id(@TableName) ";
                sRequest += @"ORDER BY c.column_id  ";
            }
            #endregion

            _Adapter = new SqlDataAdapter(sRequest, connection);
            _Adapter.SelectCommand.Parameters.AddWithValue("@TableName", strTableName);
            _Adapter.Fill(_Structure, strTableName);
            // FillSchema adds the primary key and nullability to Tables[0], which the CREATE TABLE
            // text and the key list need.
            _Adapter.FillSchema(_Structure, SchemaType.Source, strTableName);

            this.sPrintAndNormalize(@"-- Export of the table " + strTableName + @" " + DateTime.Now.ToString("yyyyMMdd HH:mm:ss.fff") + @" --");
            this.sPrintAndNormalize(@"GO");
            // @DF is declared once per table block; sAppendColumn's generated code stores the name
            // of a default constraint in it before dropping that constraint.
            this.sPrintAndNormalize(@"DECLARE @DF SYSNAME -- " + strTableName);

            #region CREATION DE LA TABLE
            this.sPrintAndNormalize(@"");
            // The table is created only when it does not exist; otherwise the ELSE branch checks
            // and alters each column.
            this.sPrintAndNormalize(@"IF OBJECT_ID('" + strTableName + @"') IS NULL");
            this.sPrintAndNormalize(@"BEGIN");
            this.sPrintAndNormalize(@"CREATE TABLE [" + strTableName + @"] (", 1);

            /// clé primaire
            string sPrimaryKey = string.Empty;
            // Joins the key column names with commas, for example ID,LANG, for the PRIMARY KEY
            // clause.
            foreach (DataColumn _Column in _Structure.Tables[0].PrimaryKey)
            {
                sPrimaryKey = sPrimaryKey + (sPrimaryKey == string.Empty ? string.Empty : ",") + _Column.ColumnName;
            }

            /// colonnes
            string sColumnList = string.Empty;
            foreach (DataColumn _Column in _Structure.Tables[0].Columns)
            {
                // The filter picks the default row of this column; a column without a default
                // gives a count of 0.
                _Structure.Tables[1].DefaultView.RowFilter = string.Empty;              /// 0 = Colonnes de la table, 1 = Valeurs par défaut
                _Structure.Tables[1].DefaultView.RowFilter = "COLUMN_NAME = '" + _Column.ColumnName + "'";

                if (_Structure.Tables[1].DefaultView.Count == 1)
                {
                    // A column with a default is declared with a constraint named DF_table_column,
                    // using COLUMN_DEFAULT as stored, for example ((0)).
                    sColumnList = sColumnList + (sColumnList == string.Empty ? string.Empty : "," + System.Environment.NewLine + this.iShift(2))
                        + "[" + _Column.ColumnName + "] " + this.sGetDataType(_Column) + (_Column.AllowDBNull ? " NULL" : " NOT NULL")
                        + " CONSTRAINT [DF_" + strTableName + "_" + _Column.ColumnName + "] DEFAULT " + _Structure.Tables[1].DefaultView[0][2].ToString();
                }
                else
                {
                    sColumnList = sColumnList + (sColumnList == string.Empty ? string.Empty : "," + System.Environment.NewLine + this.iShift(2))
                        + "[" + _Column.ColumnName + "] " + this.sGetDataType(_Column) + (_Column.AllowDBNull ? " NULL" : " NOT NULL");
                }
            }

            // A trailing comma is added only when a primary key clause follows.
            this.sPrintAndNormalize(sColumnList + (sPrimaryKey == string.Empty ? string.Empty : ","), 2);

            // The key constraint is named PK_ plus the table name and closes the CREATE TABLE
            // parenthesis itself.
            if (sPrimaryKey != string.Empty)
                this.sPrintAndNormalize("CONSTRAINT [PK_" + _Structure.Tables[0].TableName + "] PRIMARY KEY (" + sPrimaryKey + "))", 2);
            else
                this.sPrintAndNormalize(")", 2);

            this.sPrintAndNormalize(@"END");
            this.sPrintAndNormalize(@"ELSE");
            #endregion

            #region MISE A JOUR DE LA TABLE
            // The ELSE branch handles a table that already exists and works column by column.
            this.sPrintAndNormalize(@"BEGIN", 1);
            this.sPrintAndNormalize(@"PRINT 'The table " + strTableName + @" exists, update of " + strTableName + @"'", 2);

            string sRequestWrite = string.Empty;
            string strDefaultValue = string.Empty;

            foreach (DataColumn _Column in _Structure.Tables[0].Columns)
            {
                this.sPrintAndNormalize(@"--", 2);
                // A missing column is added; an existing one goes to the ELSE branch written
                // below, where its type and default are checked.
                this.sPrintAndNormalize(@"IF NOT EXISTS (SELECT 1 FROM syscolumns WHERE id = object_id('" + strTableName + @"') AND name = '" + _Column.ColumnName + @"')", 3);

                _Structure.Tables[1].DefaultView.RowFilter = "COLUMN_NAME = '" + _Column.ColumnName + "'";
                sRequestWrite = string.Empty;

                if (_Structure.Tables[1].DefaultView.Count == 1)
                {
                    // COLUMN_DEFAULT is stored with an outer pair of parentheses.
                    strDefaultValue = _Structure.Tables[1].DefaultView[0][2].ToString();
                    // Removes that outer pair, so ((0)) becomes (0), which is then wrapped again
                    // as DEFAULT ((0)).
                    strDefaultValue = strDefaultValue.Substring(1, strDefaultValue.Length - 2);                  /// on retire les parenthèses

                    sRequestWrite = @"ALTER TABLE [" + strTableName + @"] ADD [" + _Column.ColumnName + @"] " + this.sGetDataType(_Column) + @" "
                        + (_Column.AllowDBNull ? " NULL" : " NOT NULL")
                        + @" CONSTRAINT [DF_" + strTableName + @"_" + _Column.ColumnName + @"] DEFAULT (" + strDefaultValue + @")";
                    this.sPrintAndNormalize(sRequestWrite, 3);
                    this.sPrintAndNormalize(@"ELSE", 2);
                    this.sPrintAndNormalize(@"BEGIN", 2);
                    // Writes the type comparison and ALTER COLUMN steps for a column that already
                    // exists.
                    this.sAppendColumn(strTableName, sRequestWrite, _Column);
                    this.sPrintAndNormalize(@"-- Default value", 3);
                    // The default is added only when no constraint named DF_table_column exists;
                    // NULL values are first set to the default so that existing rows match it.
                    this.sPrintAndNormalize(@"IF NOT EXISTS (SELECT 1 FROM sysobjects WHERE xtype = 'D' AND name = 'DF_" + strTableName + @"_" + _Column.ColumnName + @"')", 4);
                    this.sPrintAndNormalize(@"BEGIN", 3);
                    // The UPDATE runs through EXEC with quotes doubled inside its string, so a
                    // default of (0) gives SET [col] = (0) for the NULL rows.
                    this.sPrintAndNormalize(@"EXEC ('UPDATE [" + strTableName + @"] SET [" + _Column.ColumnName + @"] = " + strDefaultValue.Replace("'", "''") + @" WHERE [" + _Column.ColumnName + @"] IS NULL')", 4);
                    this.sPrintAndNormalize(@"ALTER TABLE [" + strTableName + @"] ADD CONSTRAINT [DF_" + strTableName + @"_" + _Column.ColumnName + @"] DEFAULT (" + strDefaultValue + @") FOR [" + _Column.ColumnName + @"]", 4);
                    this.sPrintAndNormalize(@"END", 3);
                    this.sPrintAndNormalize(@"END", 2);
                }
                else
                {
                    // Without a default, a missing column is only added, and an existing one only
                    // gets the type check.
                    sRequestWrite = @"ALTER TABLE [" + strTableName + @"] ADD [" + _Column.ColumnName + @"] " + this.sGetDataType(_Column) + (_Column.AllowDBNull ? " NULL" : " NOT NULL");
                    this.sPrintAndNormalize(sRequestWrite, 3);
                    this.sPrintAndNormalize(@"ELSE", 2);
                    this.sPrintAndNormalize(@"BEGIN", 2);
                    this.sAppendColumn(strTableName, sRequestWrite, _Column);
                    this.sPrintAndNormalize(@"END", 2);
                }

                this.sPrintAndNormalize(string.Empty);

                #region AUTO INCREMENT
                // Each identity column adds a reseed block to the footer: with rows, CHECKIDENT
                // reseeds from the current values; on an empty table it reseeds to 1.
                if (this.fAutoIncrement(_Structure.Tables[2], _Column.ColumnName))
                {
                    // sTypeAdapter gives the identity column's type name, which appears only in
                    // this comment line.
                    sbFooter.AppendLine(@"-- " + strTableName + @" : auto increment column of type '" + this.sTypeAdapter(_Structure.Tables[2], _Column.ColumnName) + @"'");
                    sbFooter.AppendLine(@"IF OBJECTPROPERTY(OBJECT_ID('" + strTableName + @"'), 'TableHasIdentity') = 1");
                    sbFooter.AppendLine(@"BEGIN");
                    sbFooter.AppendLine(@"    PRINT 'Reseed of " + strTableName + @"." + _Column.ColumnName + @"'");
                    sbFooter.AppendLine(@"    IF EXISTS (SELECT 1 FROM [" + strTableName + @"]) DBCC CHECKIDENT ('" + strTableName + @"', RESEED) -- " + _Column.ColumnName + @" ");
                    sbFooter.AppendLine(@"    ELSE");
                    sbFooter.AppendLine(@"        IF OBJECT_ID('" + strTableName + @"') IS NOT NULL DBCC CHECKIDENT ('" + strTableName + @"', RESEED, 1) -- " + _Column.ColumnName + @" ");
                    sbFooter.AppendLine(@"END");
                    sbFooter.AppendLine(@"ELSE");
                    sbFooter.AppendLine(@"BEGIN PRINT 'No identity on " + strTableName + @"." + _Column.ColumnName + @"'");
                    sbFooter.AppendLine(@"    IF EXISTS (SELECT 1 FROM [" + strTableName + @"]) PRINT 'Rows found in " + strTableName + @" -- " + _Column.ColumnName + @"' ");
                    sbFooter.AppendLine(@"    ELSE");
                    sbFooter.AppendLine(@"        IF OBJECT_ID('" + strTableName + @"') IS NOT NULL PRINT 'Empty table " + strTableName + @" -- " + _Column.ColumnName + @"' ");
                    sbFooter.AppendLine(@"END");
                }
                #endregion
            }

            #region CLE PRIMAIRE
            DataSet _KeyDataSet = new DataSet();
            // KEY_COLUMN_USAGE lists the columns of every key constraint on the table, so sKeys is
            // non-empty as soon as the table has any such constraint.
            sRequest = @"SELECT * FROM INFORMATION_SCHEMA.KEY_COLUMN_USAGE WHERE TABLE_NAME = @TableName";
            _Adapter = new SqlDataAdapter(sRequest, connection);
            _Adapter.SelectCommand.Parameters.AddWithValue("@TableName", strTableName);
            _Adapter.Fill(_KeyDataSet);

            string sKeys = string.Empty;
            for (int i = 0; i < _KeyDataSet.Tables[0].Rows.Count; i++)
            {
                sKeys = sKeys + (sKeys == string.Empty ? "[" : ", [") + _KeyDataSet.Tables[0].Rows[i].ToString() + "]";
            }

            if (sKeys != string.Empty && sPrimaryKey != string.Empty)
            {
                this.sPrintAndNormalize(@"IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.TABLE_CONSTRAINTS WHERE CONSTRAINT_TYPE = 'PRIMARY KEY' AND TABLE_NAME = '" + strTableName + @"')", 1);
                // The primary key is rebuilt from sPrimaryKey, which was taken from the schema's
                // PrimaryKey, and not from sKeys; sKeys and sPrimaryKey only decide whether this
                // statement is written at all.
                this.sPrintAndNormalize(@"ALTER TABLE [" + strTableName + @"] ADD CONSTRAINT [PK_" + strTableName + @"] PRIMARY KEY (" + sPrimaryKey + @")", 2);
            }
            #endregion

            this.sPrintAndNormalize(@"END");
            this.sPrintAndNormalize(string.Empty);
            #endregion

            // The identity checks and reseeds run after the table block has ended.
            this.sPrintAndNormalize(sbFooter.ToString());
            this.sPrintAndNormalize(@"-- End of the table " + strTableName + @" --");

        } // sExportTable

        /// <summary>
        /// Méthode de mise à jour d'une colonne existante
        /// </summary>
        /// <param name="strTableName">Nom de la table</param>
        /// <param name="strChaine">Définition de la colonne</param>
        /// <param name="_Column">Colonne</param>
        private void sAppendColumn(string strTableName, string strChaine, DataColumn _Column)
        {
            // Writes the T-SQL that changes an existing column to the source column's type when
            // the target differs in type, length, precision or scale.
            DataSet _ColumnInfo = new DataSet();
            string sRequest;
            SqlDataAdapter _Adapter;
            DataRow _Info;
            DataSet _KeyInfo;

            // Reads the source column's metadata; the column must be found there, or Rows[0]
            // throws.
            sRequest = @"SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = @TableName AND COLUMN_NAME = @ColumnName";
            _Adapter = new SqlDataAdapter(sRequest, connection);
            _Adapter.SelectCommand.Parameters.AddWithValue("@TableName", strTableName);
            _Adapter.SelectCommand.Parameters.AddWithValue("@ColumnName", _Column.ColumnName);
            _Adapter.Fill(_ColumnInfo);
            _Info = _ColumnInfo.Tables[0].Rows[0];

            _KeyInfo = new DataSet();
            sRequest = @"SELECT * FROM INFORMATION_SCHEMA.KEY_COLUMN_USAGE WHERE TABLE_NAME = @TableName AND COLUMN_NAME = @ColumnName";
            _Adapter = new SqlDataAdapter(sRequest, connection);
            _Adapter.SelectCommand.Parameters.AddWithValue("@TableName", strTableName);
            _Adapter.SelectCommand.Parameters.AddWithValue("@ColumnName", _Column.ColumnName);
            // A row here means the column belongs to a key constraint in the source, which decides
            // the primary key drop and the NOT NULL form below.
            _Adapter.Fill(_KeyInfo);

            // DATA_TYPE holds the plain type name, for example int, nvarchar or decimal.
            string sDataType = _Info["DATA_TYPE"].ToString().Trim();
            // The identity suffix is removed because ALTER COLUMN cannot declare an identity; INT
            // IDENTITY(1, 1) NOT NULL becomes INT.
            string sColumnType = this.sGetDataType(_Column).Replace(" IDENTITY(1, 1) NOT NULL", string.Empty);

            /// Type, longueur, précision et échelle
            this.sPrintAndNormalize(@"IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE DATA_TYPE = '" + (sDataType == "sysname" ? "nvarchar" : sDataType) + @"'", 3);
            // The generated test matches the target column by table and column name together with
            // the source type.
            this.sPrintAndNormalize(@"AND TABLE_NAME = '" + strTableName + @"' AND COLUMN_NAME = '" + _Column.ColumnName + @"'", 5);
            // For int columns the condition ends after the length test; for other types it also
            // compares precision and scale and closes after the scale test.
            this.sPrintAndNormalize(@"AND CHARACTER_MAXIMUM_LENGTH"
                + (_Info["CHARACTER_MAXIMUM_LENGTH"].ToString() == string.Empty ? @" IS NULL" : @" = " + _Info["CHARACTER_MAXIMUM_LENGTH"].ToString())
                + (sDataType.ToUpper() != "INT" ? string.Empty : @")"), 5);

            if (sDataType.ToUpper() != "INT")
                this.sPrintAndNormalize(@"AND NUMERIC_PRECISION" + (_Info["NUMERIC_PRECISION"].ToString() == string.Empty ? @" IS NULL" : @" = " + _Info["NUMERIC_PRECISION"].ToString()), 5);

            if (sDataType.ToUpper() != "INT")
                this.sPrintAndNormalize(@"AND NUMERIC_SCALE" + (_Info["NUMERIC_SCALE"].ToString() == string.Empty ? @" IS NULL" : @" = " + _Info["NUMERIC_SCALE"].ToString()) + @")", 5);

            // The block that follows runs on the target only when no column there has exactly the
            // source definition.
            this.sPrintAndNormalize(@"BEGIN", 3);

            /// la colonne fait partie de la clé primaire
            if (_KeyInfo.Tables[0].Rows.Count > 0)
            {
                // Drops PK_ plus the table name only when this column is part of it on the target,
                // because a key column cannot be altered while the key exists.
                this.sPrintAndNormalize(@"IF EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.KEY_COLUMN_USAGE WHERE TABLE_NAME = '" + strTableName + @"' AND COLUMN_NAME = '" + _Column.ColumnName + @"' AND CONSTRAINT_NAME = 'PK_" + strTableName + @"')", 4);
                this.sPrintAndNormalize(@"ALTER TABLE [" + strTableName + @"] DROP CONSTRAINT [PK_" + strTableName + @"]", 5);
            }

            /// suppression de la valeur par défaut existante
            this.sPrintAndNormalize(@"IF EXISTS (SELECT 1", 4);
            // A non-zero cdefault means the column has a default constraint; its name is read into
            // @DF and the constraint is dropped, because ALTER COLUMN fails while a default is
            // bound.
            this.sPrintAndNormalize(@"FROM syscolumns", 5);
            this.sPrintAndNormalize(@"WHERE cdefault <> 0 AND id = object_id('" + strTableName + @"') AND name = '" + _Column.ColumnName + @"')", 5);
            this.sPrintAndNormalize(@"BEGIN", 4);
            this.sPrintAndNormalize(@"SELECT @DF = OBJECT_NAME(cdefault) -- " + strTableName, 5);
            this.sPrintAndNormalize(@"FROM syscolumns", 6);
            this.sPrintAndNormalize(@"WHERE cdefault <> 0 AND id = object_id('" + strTableName + @"') AND name = '" + _Column.ColumnName + @"'", 6);
            // The constraint name is only known when the script runs, so the DROP is built as a
            // string and run with EXEC.
            this.sPrintAndNormalize(@"EXEC ('ALTER TABLE [" + strTableName + @"] DROP CONSTRAINT [' + @DF + ']') -- " + strTableName + @" / " + strTableName, 5);
            this.sPrintAndNormalize(@"PRINT 'Default constraint dropped' -- " + strTableName, 5);
            this.sPrintAndNormalize(@"END", 4);

            // The drop by name runs only when the source column has a default.
            if (_Info["COLUMN_DEFAULT"].ToString() != string.Empty)
            {
                this.sPrintAndNormalize(@"IF EXISTS (SELECT 1 FROM sysobjects WHERE xtype = 'D' AND name = 'DF_" + strTableName + @"_" + _Column.ColumnName + @"')", 4);
                this.sPrintAndNormalize(@"ALTER TABLE [" + strTableName + @"] DROP CONSTRAINT [DF_" + strTableName + @"_" + _Column.ColumnName + @"]", 5);
            }

            /// modification du type
            if (_KeyInfo.Tables[0].Rows.Count > 0)
            {
                // A key column is altered to NOT NULL; the DEFAULT text after the double dash is
                // only a SQL comment, built from sDataValue.
                this.sPrintAndNormalize(@"ALTER TABLE [" + strTableName + @"] ALTER COLUMN [" + _Column.ColumnName + @"] " + sColumnType
                    + @" NOT NULL -- DF_" + strTableName + @"_" + _Column.ColumnName + @"] DEFAULT (" + this.sDataValue(sDataType) + @")", 4);
            }
            else
            {
                string sSuffix;
                // The NOT NULL suffix follows the source's IS_NULLABLE; the default text after the
                // double dash is again only a comment.
                if (_Info["COLUMN_DEFAULT"].ToString() != string.Empty)
                {
                    sSuffix = (_Info["IS_NULLABLE"].ToString().ToLower().Trim() == "no" ? @" NOT NULL" : string.Empty)
                        + @" -- DF_" + strTableName + @"_" + _Column.ColumnName + @"] DEFAULT " + _Info["COLUMN_DEFAULT"].ToString();
                }
                else
                {
                    sSuffix = (_Info["IS_NULLABLE"].ToString().ToLower().Trim() == "no" ? @" NOT NULL" : string.Empty);
                }

                this.sPrintAndNormalize(@"ALTER TABLE [" + strTableName + @"] ALTER COLUMN [" + _Column.ColumnName + @"] " + sColumnType + sSuffix, 4);
            }

            // Rewrites every value through CONVERT to the new type.
            this.sPrintAndNormalize(@"UPDATE [" + strTableName + @"] SET [" + _Column.ColumnName + @"] = CONVERT(" + sColumnType + @", [" + _Column.ColumnName + @"])", 4);
            // WITH CHECK re-enables every constraint on the table and checks the existing rows
            // against them.
            this.sPrintAndNormalize(@"ALTER TABLE [" + strTableName + @"] WITH CHECK CHECK CONSTRAINT ALL -- [" + _Column.ColumnName + @"]", 4);
            this.sPrintAndNormalize(@"PRINT 'Column " + strTableName + @".[" + _Column.ColumnName + @"] updated (" + _Column.ColumnName + @")'", 4);
            this.sPrintAndNormalize(@"END", 3);
        } // sAppendColumn
        #endregion

        #region ECRITURE, COPIE
        /// <summary>
        /// Méthode d'écriture dans le fichier
        /// </summary>
        /// <param name="strPrint">Chaine à écrire</param>
        /// <param name="shift">Décalage à gauche</param>
        private void sPrintAndNormalize(string strPrint, short shift)
        {
            // Every line of the script passes here: shift gives the indent level and a new line is
            // always added, so an empty string writes an empty line.
            this.sbScript.Append(iShift(shift) + strPrint + System.Environment.NewLine);
        }

        /// <summary>
        /// Méthode d'écriture dans le fichier
        /// </summary>
        /// <param name="strPrint">Chaine à écrire</param>
        private void sPrintAndNormalize(string strPrint)
        {
            // Shift 0 means no indentation.
            this.sPrintAndNormalize(strPrint, 0);
        }

        /// <summary>
        /// Méthode pour gérer les décalages à gauche
        /// </summary>
        /// <param name="shortShift">Nombre de shift souhaité</param>
        /// <returns>Chaine représensant le décalage</returns>
        private string iShift(short shortShift)
        {
            // Each level adds four spaces, so level 2 gives eight; a level of 0 or less gives no
            // indent.
            string shift = string.Empty;
            for (int i = 1; i < shortShift + 1; i++)
            {
                shift = shift + new string(' ', 4);
            }
            return shift;
        }
        #endregion

        #endregion

        #region FONCTIONS
        /// <summary>
        /// Méthode : Indique si la colonne est auto incrémentée
        /// </summary>
        /// <param name="_dsDataSet">Table des colonnes auto incrémentées</param>
        /// <param name="strChaine">Nom de la colonne</param>
        /// <returns></returns>
        private bool fAutoIncrement(DataTable _dsDataSet, string strChaine)
        {
            // Returns true if any row has this column name and a non-null type name; no row for
            // the column gives false.
            bool bReturn = false;
            foreach (DataRow r in _dsDataSet.Rows)
            {
                if (r[0].ToString() == strChaine && r[1] != DBNull.Value)
                {
                    bReturn = true;
                }
            }
            return bReturn;
        }

        /// <summary>
        /// Méthode : Retourne le type
        /// </summary>
        /// <param name="_dsDataSet"></param>
        /// <param name="strChaine"></param>
        /// <returns></returns>
        private string sTypeAdapter(DataTable _dsDataSet, string strChaine)
        {
            // If the name appears in more than one row, the last one wins; a missing name gives an
            // empty string.
            string strReturn = string.Empty;
            foreach (DataRow r in _dsDataSet.Rows)
            {
                if (r[0].ToString() == strChaine)
                {
                    strReturn = r[1].ToString();
                }
            }
            return strReturn;
        }

        /// <summary>
        /// Méthode : Retour la valeur par défaut d'un type de donnée
        /// </summary>
        /// <param name="strString">Type</param>
        /// <returns>Valeur par défaut</returns>
        private string sDataValue(string strString)
        {
            // Only INT and BIGINT, in any letter case, give 0; every other type gives the empty
            // string literal ''.
            string _Return;
            switch (strString.ToUpper())
            {
                case "INT":
                case "BIGINT":
                    _Return = "0";
                    break;

                default:
                    _Return = "''";
                    break;
            }
            return _Return;
        }
        #endregion
    } // fin de la classe
} // fin du namespace
