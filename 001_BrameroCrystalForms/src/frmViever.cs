/*
 * Shows a Crystal Reports document in a full-window viewer for a Report object given to the
 * constructor. initializeViewer loads the report file and points its tables, and those of its
 * subreports, either at a database server with logon details or at an XML data file. It then fills
 * in parameters: values that the Report supplies are set directly, and the rest are asked for in a
 * frmParameters dialog. If that dialog is cancelled, the form closes, at once or as soon as it
 * loads. A viewer refresh reruns the whole set-up and shows any error instead of throwing it.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using Bramero.Tools.Messaging;
using System.Windows.Forms;
using System.Drawing;

namespace Bramero.Crystal.Forms
{
    public class frmViever : Form
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// myReport has to be set and the viewer created before initializeViewer runs, because it
        /// uses both. Exceptions from it leave the constructor.
        /// </summary>
        public frmViever(Bramero.Crystal.Reports.Report rReport)
        {

            // Llamada necesaria para el Diseñador de Windows Forms.
            myReport = rReport;
            InitializeComponent();

            initializeViewer();
        }

        protected override void Dispose(bool disposing)
        {
            // Descartar reemplazos de un formulario para limpiar la lista de componentes.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private CrystalReportViewer _CrystalReportViewer1;

        public virtual CrystalReportViewer CrystalReportViewer1
        {
            get { return _CrystalReportViewer1; }
            // Moves the ReportRefresh handler to the new viewer, so refreshes always reach
            // CrystalReportViewer1_ReportRefresh.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_CrystalReportViewer1 != null)
                    _CrystalReportViewer1.ReportRefresh -= CrystalReportViewer1_ReportRefresh;
                _CrystalReportViewer1 = value;
                if (_CrystalReportViewer1 != null)
                    _CrystalReportViewer1.ReportRefresh += CrystalReportViewer1_ReportRefresh;
            }

        }

        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            var resources = new System.Resources.ResourceManager(typeof(frmViever));
            CrystalReportViewer1 = new CrystalReportViewer();
            SuspendLayout();
            // 
            // CrystalReportViewer1
            // 
            CrystalReportViewer1.ActiveViewIndex = -1;
            CrystalReportViewer1.DisplayGroupTree = false;
            CrystalReportViewer1.Dock = DockStyle.Fill;
            CrystalReportViewer1.Location = new Point(0, 0);
            CrystalReportViewer1.Name = "CrystalReportViewer1";
            CrystalReportViewer1.ReportSource = null;
            CrystalReportViewer1.ShowGroupTreeButton = false;
            CrystalReportViewer1.Size = new Size(720, 534);
            CrystalReportViewer1.TabIndex = 0;
            // 
            // frmViever
            // 
            AutoScaleBaseSize = new Size(5, 13);
            ClientSize = new Size(720, 534);
            Controls.Add(CrystalReportViewer1);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "frmViever";
            Text = "Consulta Final de Asesoría";
            WindowState = FormWindowState.Maximized;
            ResumeLayout(false);

        }

        /// <summary>
        /// Must be non-null before initializeViewer, which reads its path, connection fields and
        /// parameter values.
        /// </summary>
        public Bramero.Crystal.Reports.Report myReport;

        /// <summary>
        /// Replaced by a newly loaded document on every initializeViewer call, including each
        /// refresh.
        /// </summary>
        public ReportDocument ReportObject;

        /// <summary>
        /// Runs in the constructor and again on every viewer refresh.
        /// </summary>
        private void initializeViewer()
        {
            // Create the report object
            ReportObject = new ReportDocument();
            // Load the report
            ReportObject.Load(myReport.FilePath);
            Text = Text + myReport.FilePath;
            // Cambiar l opropiedad Data Source de los datos del informe.
            if (!Information.IsNothing(myReport.Config) | Operators.CompareString(myReport.DBServer, string.Empty, false) != 0)
            {
                var myConnectionInfo = new ConnectionInfo();
                myConnectionInfo.ServerName = myReport.DBServer;
                myConnectionInfo.DatabaseName = myReport.DBDatabase;
                myConnectionInfo.UserID = myReport.DBUserID;
                myConnectionInfo.Password = myReport.DBPassword;
                // The main report's tables are set first, then each subreport's tables get the
                // same connection.
                SetDBLogonForReport(myConnectionInfo, ReportObject);
                SetDBLogonForReports(myConnectionInfo, ReportObject);
            }
            else
            {
                SetDataSource(ref ReportObject);
            }

            // The source has to be set before the loop below, because the parameter list is read
            // from the viewer.
            CrystalReportViewer1.ReportSource = ReportObject;

            // Compruebo si es necesario pedir parámetros por pantalla
            var parametersInScreen = new frmParameters();
            ComboBox comboBox2 = null;
            bool ShowIt = false;

            try
            {
                // Comprobamos si vamos a Leer parámetros de la Configuracion o pedimos al usuario.
                foreach (ParameterField ParamF in CrystalReportViewer1.ParameterFieldInfo)
                {
                    // A range parameter gets a second combo box for its end value; a discrete one
                    // keeps comboBox2 null, so AddParam makes one wide combo.
                    switch (ParamF.DiscreteOrRangeKind)
                    {
                        case DiscreteOrRangeKind.DiscreteValue:
                            {
                                break;
                            }
                        case DiscreteOrRangeKind.RangeValue:
                            {
                                comboBox2 = new ComboBox();
                                break;
                            }
                    }
                    if (!Information.IsNothing(myReport.GetParamValue(ParamF.ParameterFieldName)))
                    {
                        var objValue = new ParameterDiscreteValue();
                        // Obtenemos el parámetro de la Configuracion
                        object Value = myReport.GetParamValue(ParamF.ParameterFieldName);
                        if (!Information.IsNothing(Value))
                        {
                            objValue.Value = Value;
                            ParamF.CurrentValues.Add(objValue);
                            // Resetting here keeps a range combo created for a configured
                            // parameter from being attached to the next prompted row.
                            comboBox2 = null;
                            continue;
                        }
                    }

                    // Lo pedimos por pantalla.
                    ShowIt = true;

                    // The dialog names the combo after the parameter, which lets the second loop
                    // read it back with GetValue.
                    ComboBox comboBox = parametersInScreen.AddParam(ParamF.ParameterFieldName, ParamF.PromptText, null, comboBox2);

                    // Both combo boxes are offered the same default list, so a range can start and
                    // end on any default value.
                    foreach (ParameterDiscreteValue dValue in ParamF.DefaultValues)
                    {
                        comboBox.Items.Add(dValue.Value);
                        if (!Information.IsNothing(comboBox2))
                        {
                            comboBox2.Items.Add(dValue.Value);
                        }
                    }

                    // Si hay algun elemento seleccionamos el primero
                    if (comboBox.Items.Count > 0)
                        comboBox.SelectedIndex = 0;
                    if (!Information.IsNothing(comboBox2) && comboBox2.Items.Count > 0)
                        comboBox2.SelectedIndex = 0;
                    // Cleared so the next parameter starts without a second combo.
                    comboBox2 = null;
                } // End Foreach
                // When every parameter came from the Report, no dialog is shown and the values set
                // above are used.
                if (!ShowIt)
                    return;
            }
            catch (Exception ex)
            {
                // An exception here is passed on, as any other failure of the viewer's set-up, so
                // neither the dialog nor the report runs with parameters left out.
                ProjectData.SetProjectError(ex);
                Exception ex1 = ex;
                ProjectData.ClearProjectError();
                throw;
            }

            // Pasamos los parámetros que al report
            if (parametersInScreen.ShowDialog() == DialogResult.OK)
            {
                // Same parameter order as the first pass. Only parameters without a configured
                // value were given a dialog row.
                foreach (ParameterField ParamF in CrystalReportViewer1.ParameterFieldInfo)
                {
                    // Set from the configuration above; the dialog has no row for it.
                    if (!Information.IsNothing(myReport.GetParamValue(ParamF.ParameterFieldName)))
                        continue;
                    switch (ParamF.DiscreteOrRangeKind)
                    {
                        case DiscreteOrRangeKind.DiscreteValue:
                            {
                                var objValue = new ParameterDiscreteValue();
                                // The combo text is stored, so the value is a string even when the
                                // default was another type. For example, a range parameter "Fecha"
                                // takes its start from combo "Fecha" and its end from
                                // "Combo2_Fecha".
                                objValue.Value = parametersInScreen.GetValue(ParamF.ParameterFieldName)[0];
                                ParamF.CurrentValues.Add(objValue);
                                break;
                            }
                        case DiscreteOrRangeKind.RangeValue:
                            {
                                var objValue = new ParameterRangeValue();
                                objValue.StartValue = parametersInScreen.GetValue(ParamF.ParameterFieldName)[0];
                                objValue.EndValue = parametersInScreen.GetValue(ParamF.ParameterFieldName)[1];
                                ParamF.CurrentValues.Add(objValue);
                                break;
                            }
                    }
                } // End Foreach
            }
            else if (IsHandleCreated)
            {
                Close();
            }
            else
            {
                // Called from the constructor: the form closes once it is shown.
                Load += frmViever_Load;
            }
        }

        /// <summary>
        /// Applies the connection to every table and rebuilds its Location as DBDatabase, a slash,
        /// and the text after the last slash. For example, "Old/Clientes" with DBDatabase "Ventas"
        /// becomes "Ventas/Clientes", and a location with no slash keeps its whole name after the
        /// prefix, since LastIndexOf gives -1 and the substring starts at 0.
        /// </summary>
        private void SetDBLogonForReport(ConnectionInfo myConnectionInfo, ReportDocument myReportDocument)
        {
            Table myTable;
            Tables myTables = myReportDocument.Database.Tables;
            TableLogOnInfo myTableLogonInfo;

            // Ver si la base de datos está accesible
            bool dbTest = false;

            foreach (Table _myTable in myTables)
            {
                myTable = _myTable;
                myTableLogonInfo = myTable.LogOnInfo;
                myTableLogonInfo.ConnectionInfo = myConnectionInfo;
                myTable.ApplyLogOnInfo(myTableLogonInfo);
                myTable.Location = myReport.DBDatabase + "/" + myTable.Location.Substring(myTable.Location.LastIndexOf("/") + 1);
                dbTest = myTable.TestConnectivity();
            }
        }

        /// <summary>
        /// Walks only the main report's sections, opening each subreport object and giving its
        /// tables the same logon as the main report.
        /// </summary>
        private void SetDBLogonForReports(ConnectionInfo myConnectionInfo, ReportDocument myReportDocument)
        {

            // For each section in the report
            foreach (CrystalDecisions.CrystalReports.Engine.Section reportSection in myReportDocument.ReportDefinition.Sections)
            {
                // For each object in the section.
                foreach (ReportObject reportObject in reportSection.ReportObjects)
                {
                    // If the object is a subreport
                    if (reportObject.Kind == ReportObjectKind.SubreportObject)
                    {
                        var subreportObject = (SubreportObject)reportObject;
                        // Get the reportDocument for the subreport
                        ReportDocument subreportDocument = subreportObject.OpenSubreport(subreportObject.SubreportName);
                        // Update the database information for this report
                        SetDBLogonForReport(myConnectionInfo, subreportDocument);
                    }
                }
            }
        }

        /// <summary>
        /// Points every table of the main report and of each subreport found in its sections at
        /// myReport.XMLDataFile.
        /// </summary>
        private void SetDataSource(ref ReportDocument myReportDocument)
        {
            int ii;
            int iicount;
            iicount = myReportDocument.Database.Tables.Count;

            // For each table in the report
            for (ii = 1; ii <= iicount; ii++)
            {
                // The loop counts from 1, while the Tables index starts at 0, hence ii - 1.
                myReportDocument.Database.Tables[(ii - 1)].Location = myReport.XMLDataFile;
            }

            ReportDocument subreportDocument;

            foreach (CrystalDecisions.CrystalReports.Engine.Section reportSection in myReportDocument.ReportDefinition.Sections)
            {
                // For each object in the section.
                foreach (ReportObject reportObject in reportSection.ReportObjects)
                {
                    // If the object is a subreport
                    if (reportObject.Kind == ReportObjectKind.SubreportObject)
                    {
                        var subreportObject = (SubreportObject)reportObject;
                        // Get the reportDocument for the subreport
                        subreportDocument = subreportObject.OpenSubreport(subreportObject.SubreportName);
                        // For each table in the report.
                        int ii2;
                        int iicount2;
                        iicount2 = subreportDocument.Database.Tables.Count;

                        for (ii2 = 1; ii2 <= iicount2; ii2++)
                        {
                            subreportDocument.Database.Tables[(ii2 - 1)].Location = myReport.XMLDataFile;
                        }
                    }
                }
            }
        }

        private void frmViever_Load(object sender, EventArgs e)
        {
            // Subscribed only when the parameter dialog was cancelled during construction, so the
            // form closes as soon as it loads.
            Close();
        }

        /// <summary>
        /// A refresh reloads the report and may prompt for parameters again. Failures are shown
        /// through Messages.Error, cleared from the VB project error state and not rethrown.
        /// </summary>
        private void CrystalReportViewer1_ReportRefresh(object source, ViewerEventArgs e)
        {
            try
            {
                initializeViewer();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception ex1 = ex;
                Messages.Error(ex1);
                ProjectData.ClearProjectError();
            }
        }

    }
}
