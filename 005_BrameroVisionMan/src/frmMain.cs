/*
 * Edits the Web.config of the chosen profile, held in the shared Program.myWebConfig. Loading
 * fills the fields and marks each one with where its value came from: the file, the profile or a
 * default. Save, Add and Delete first copy the fields back into that object, which then writes the
 * file. The handler then replaces Program.myWebConfig with a new WebConfig and refills the view.
 * frmProfiles can replace Program.mySettings, Program.myWebConfig and the default profile name, so
 * this form reads them again after a profile is chosen.
 */
namespace Bramero.VisionMan
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    ///     Główne okno: ustawienia pliku Web.config wybranego profilu
    /// </summary>
    public class frmMain : System.Windows.Forms.Form
    {
        #region Prywatne pola

        /// <summary>
        /// InitializeComponent never assigns this container, so it can stay null, which is why
        /// Dispose checks it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblAppCode;
        private System.Windows.Forms.TextBox txtAppCode;
        /// <summary>
        /// Each *Source label beside a field shows the origin text and colour set by markSource.
        /// </summary>
        private System.Windows.Forms.Label lblAppCodeSource;
        private System.Windows.Forms.Label lblAppType;
        private System.Windows.Forms.ComboBox cmbAppType;
        private System.Windows.Forms.Label lblAppTypeSource;
        private System.Windows.Forms.Label lblErrorMode;
        private System.Windows.Forms.ComboBox cmbErrorMode;
        private System.Windows.Forms.Label lblErrorModeSource;
        private System.Windows.Forms.Label lblErrorPage;
        private System.Windows.Forms.TextBox txtErrorPage;
        private System.Windows.Forms.Label lblErrorPageSource;
        private System.Windows.Forms.Label lblConnectionString;
        private System.Windows.Forms.TextBox txtConnectionString;
        private System.Windows.Forms.Label lblConnectionStringSource;
        private System.Windows.Forms.GroupBox grpConnStrings;
        private System.Windows.Forms.ListBox lstConnStrings;
        private System.Windows.Forms.Label lblConnName;
        private System.Windows.Forms.TextBox txtConnName;
        private System.Windows.Forms.Label lblConnString;
        private System.Windows.Forms.TextBox txtConnString;
        private System.Windows.Forms.Button btnAddConn;
        private System.Windows.Forms.Button btnDeleteConn;
        private System.Windows.Forms.Button btnProfiles;
        private System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.Button btnSave;

        #endregion

        #region Publiczne funkcje

        #region frmMain()
        /// <summary>
        ///     Kontruktor klasy frmMain
        /// </summary>
        public frmMain()
        {
            // InitializeComponent also hooks Load to frmMain_Load, so the fields are filled only
            // after the controls exist.
            InitializeComponent();
        }
        #endregion

        #endregion

        #region Prywatne funkcje

        #region frmMain_Load(object sender, EventArgs e)
        private void frmMain_Load(object sender, EventArgs e)
        {
            // Program.Main opens this window without a WebConfig when the profile names no file,
            // so the profile is chosen first.
            if (Program.myWebConfig == null && new frmProfiles().ShowDialog(this) != DialogResult.OK)
            {
                // Closing here still finishes the Load handler, so the return below is needed.
                Close();
                // Without this return, loadWebConfig would read fields of a null
                // Program.myWebConfig.
                return;
            }
            // Reached either with the WebConfig that Program.Main made or with the one left by an
            // OK from frmProfiles.
            loadWebConfig();
        }
        #endregion

        #region private void loadWebConfig()
        /// <summary>
        ///     Wypełnia pola wartościami z Program.myWebConfig i oznacza, skąd pochodzą
        /// </summary>
        private void loadWebConfig()
        {
            // Needs Program.myWebConfig to be non-null; every caller reaches here only after it
            // has been set.
            WebConfig wc = Program.myWebConfig;
            // The title names the current profile and the Web.config path, so switching profiles
            // is visible.
            Text = "VisionMan - " + Program.myMainSettings.DefaultProfile + " (" + Program.mySettings.webConfigPath + ")";

            // Kod aplikacji: z Web.config, a gdy go tam brak, z profilu
            if (wc.APPCODE == "" && Program.mySettings.appCode != "")
            {
                // Used only when Web.config has an empty APPCODE and the profile has one: APPCODE
                // "" with appCode "ABC" shows ABC, marked as loaded from the database; if both are
                // empty, the else branch shows "" marked as default.
                txtAppCode.Text = Program.mySettings.appCode;
                markSource(lblAppCodeSource, Program.LoadFromDB, Program.ColorLoadFromDB);
            }
            else
            {
                txtAppCode.Text = fromWebConfig(wc.APPCODE, "", lblAppCodeSource);
            }
            // A default shown here is not in the file until Save writes it back through
            // takeShownValues.
            cmbAppType.Text = fromWebConfig(wc.APPTYPE, "MASTER", lblAppTypeSource);
            // CustomErrorsMode.Off.ToString() gives "Off", one of the names listed in
            // cmbErrorMode.
            cmbErrorMode.Text = fromWebConfig(wc.ErrorMode, CustomErrorsMode.Off.ToString(), lblErrorModeSource);
            txtErrorPage.Text = fromWebConfig(wc.ErrorPage, "", lblErrorPageSource);
            txtConnectionString.Text = fromWebConfig(wc.ConnectionString, "", lblConnectionStringSource);
            showConnStrings();
        }
        #endregion

        #region private string fromWebConfig(string value, string defaultValue, Label source)
        /// <summary>
        ///     Zwraca wartość z Web.config albo, gdy jej tam brak, wartość domyślną
        /// </summary>
        private string fromWebConfig(string value, string defaultValue, Label source)
        {
            // Only the empty string counts as missing; any other value is shown as it is.
            if (value != "")
            {
                // Values from the file keep the normal text colour, so only the fallback colours
                // stand out.
                markSource(source, Program.LoadFromWebConfig, SystemColors.ControlText);
                return value;
            }
            markSource(source, Program.LoadDefault, Program.ColorLoadDefault);
            return defaultValue;
        }
        #endregion

        #region private void markSource(Label source, string text, Color color)
        private void markSource(Label source, string text, Color color)
        {
            source.Text = text;
            source.ForeColor = color;
        }
        #endregion

        #region private void showConnStrings()
        private void showConnStrings()
        {
            // Clearing first keeps a reload from listing the entries twice.
            lstConnStrings.Items.Clear();
            // The items are ConnString objects, which btnDeleteConn_Click casts back from
            // SelectedItem.
            lstConnStrings.Items.AddRange(Program.myWebConfig.ConnStrings);
        }
        #endregion

        #region private void btnSave_Click(object sender, EventArgs e)
        /// <summary>
        ///     Zapisuje pola do pliku Web.config i wczytuje go ponownie
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Must come before Save, otherwise the file gets the values loaded earlier, not the
            // edited ones.
            takeShownValues();
            Program.myWebConfig.Save();

            // Replacing and refilling makes the source labels follow the file: a MASTER default
            // shown before Save is marked as coming from Web.config afterwards.
            Program.myWebConfig = new WebConfig();
            loadWebConfig();
        }
        #endregion

        #region private void takeShownValues()
        /// <summary>
        ///     Przenosi wartości pól do Program.myWebConfig przed zapisem pliku
        /// </summary>
        private void takeShownValues()
        {
            // Only the five top fields are copied; the connection list is changed solely through
            // AddConnString and DeleteConnString.
            WebConfig wc = Program.myWebConfig;
            wc.APPCODE = txtAppCode.Text;
            wc.APPTYPE = cmbAppType.Text;
            wc.ErrorMode = cmbErrorMode.Text;
            wc.ErrorPage = txtErrorPage.Text;
            wc.ConnectionString = txtConnectionString.Text;
        }
        #endregion

        #region private void btnAddConn_Click(object sender, EventArgs e)
        /// <summary>
        ///     Dodaje połączenie (AddConnString zapisuje też plik)
        /// </summary>
        private void btnAddConn_Click(object sender, EventArgs e)
        {
            // Only an empty name is rejected; a name of spaces passes.
            if (txtConnName.Text == "")
            {
                MessageBox.Show("Podaj nazwę połączenia.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // AddConnString writes the file, so unsaved edits in the top fields are taken first
            // and written with it.
            takeShownValues();
            Program.myWebConfig.AddConnString(txtConnString.Text, txtConnName.Text);
            // Only the list is refilled; the top fields keep what was just written, but their
            // source labels are not updated.
            Program.myWebConfig = new WebConfig();
            showConnStrings();
        }
        #endregion

        #region private void btnDeleteConn_Click(object sender, EventArgs e)
        /// <summary>
        ///     Usuwa zaznaczone połączenie (DeleteConnString zapisuje też plik)
        /// </summary>
        private void btnDeleteConn_Click(object sender, EventArgs e)
        {
            // as gives null when nothing is selected, and the handler then does nothing.
            ConnString selected = lstConnStrings.SelectedItem as ConnString;
            if (selected == null) { return; }

            // DeleteConnString takes the length of the list left without that name.
            int length = 0;
            // Counts the entries with another name: for a list A, B, A, deleting A gives 1.
            foreach (ConnString cs in Program.myWebConfig.ConnStrings)
            {
                if (cs.ConnectionName != selected.ConnectionName) { length++; }
            }
            takeShownValues();
            Program.myWebConfig.DeleteConnString(selected.ConnectionName, length);
            Program.myWebConfig = new WebConfig();
            showConnStrings();
        }
        #endregion

        #region private void btnProfiles_Click(object sender, EventArgs e)
        /// <summary>
        ///     Ponowny wybór profilu
        /// </summary>
        private void btnProfiles_Click(object sender, EventArgs e)
        {
            // frmProfiles replaces these while it is open; a cancelled dialog puts them back, so
            // Save keeps writing the file shown here.
            clsConfig settings = Program.mySettings;
            WebConfig webConfig = Program.myWebConfig;
            string profile = Program.myMainSettings.DefaultProfile;

            // On OK, frmProfiles has set the new profile's state, which loadWebConfig then shows.
            if (new frmProfiles().ShowDialog(this) == DialogResult.OK)
            {
                loadWebConfig();
            }
            else
            {
                // Restores the state saved above, since a cancelled frmProfiles may already have
                // replaced it.
                Program.mySettings = settings;
                Program.myWebConfig = webConfig;
                Program.myMainSettings.DefaultProfile = profile;
            }
        }
        #endregion

        #region private void btnTest_Click(object sender, EventArgs e)
        private void btnTest_Click(object sender, EventArgs e)
        {
            // Opens the test window modally, owned by this form.
            new frmTest().ShowDialog(this);
        }
        #endregion

        #region protected override void Dispose(bool disposing)
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on explicit disposal and only if it was created.
            if (disposing && (components != null)) { components.Dispose(); }

            base.Dispose(disposing);
        }
        #endregion

        #region private void InitializeComponent()
        /// <summary>
        /// Builds the layout and wires the events. cmbErrorMode lists the CustomErrorsMode names.
        /// Both combo boxes keep the default editable style, so other values can be typed.
        /// txtAppCode accepts at most 10 characters.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.lblAppCode = new System.Windows.Forms.Label();
            this.txtAppCode = new System.Windows.Forms.TextBox();
            this.lblAppCodeSource = new System.Windows.Forms.Label();
            this.lblAppType = new System.Windows.Forms.Label();
            this.cmbAppType = new System.Windows.Forms.ComboBox();
            this.lblAppTypeSource = new System.Windows.Forms.Label();
            this.lblErrorMode = new System.Windows.Forms.Label();
            this.cmbErrorMode = new System.Windows.Forms.ComboBox();
            this.lblErrorModeSource = new System.Windows.Forms.Label();
            this.lblErrorPage = new System.Windows.Forms.Label();
            this.txtErrorPage = new System.Windows.Forms.TextBox();
            this.lblErrorPageSource = new System.Windows.Forms.Label();
            this.lblConnectionString = new System.Windows.Forms.Label();
            this.txtConnectionString = new System.Windows.Forms.TextBox();
            this.lblConnectionStringSource = new System.Windows.Forms.Label();
            this.grpConnStrings = new System.Windows.Forms.GroupBox();
            this.lstConnStrings = new System.Windows.Forms.ListBox();
            this.lblConnName = new System.Windows.Forms.Label();
            this.txtConnName = new System.Windows.Forms.TextBox();
            this.lblConnString = new System.Windows.Forms.Label();
            this.txtConnString = new System.Windows.Forms.TextBox();
            this.btnAddConn = new System.Windows.Forms.Button();
            this.btnDeleteConn = new System.Windows.Forms.Button();
            this.btnProfiles = new System.Windows.Forms.Button();
            this.btnTest = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.grpConnStrings.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblAppCode
            // 
            this.lblAppCode.AutoSize = true;
            this.lblAppCode.Location = new System.Drawing.Point(12, 15);
            this.lblAppCode.Name = "lblAppCode";
            this.lblAppCode.TabIndex = 0;
            this.lblAppCode.Text = "Kod aplikacji:";
            // 
            // txtAppCode
            // 
            this.txtAppCode.Location = new System.Drawing.Point(120, 12);
            this.txtAppCode.MaxLength = 10;
            this.txtAppCode.Name = "txtAppCode";
            this.txtAppCode.Size = new System.Drawing.Size(300, 20);
            this.txtAppCode.TabIndex = 1;
            // 
            // lblAppCodeSource
            // 
            this.lblAppCodeSource.AutoSize = true;
            this.lblAppCodeSource.Location = new System.Drawing.Point(430, 15);
            this.lblAppCodeSource.Name = "lblAppCodeSource";
            this.lblAppCodeSource.TabIndex = 2;
            // 
            // lblAppType
            // 
            this.lblAppType.AutoSize = true;
            this.lblAppType.Location = new System.Drawing.Point(12, 41);
            this.lblAppType.Name = "lblAppType";
            this.lblAppType.TabIndex = 3;
            this.lblAppType.Text = "Typ aplikacji:";
            // 
            // cmbAppType
            // 
            this.cmbAppType.FormattingEnabled = true;
            this.cmbAppType.Items.AddRange(new object[] { "MASTER", "SLAVE" });
            this.cmbAppType.Location = new System.Drawing.Point(120, 38);
            this.cmbAppType.Name = "cmbAppType";
            this.cmbAppType.Size = new System.Drawing.Size(300, 21);
            this.cmbAppType.TabIndex = 4;
            // 
            // lblAppTypeSource
            // 
            this.lblAppTypeSource.AutoSize = true;
            this.lblAppTypeSource.Location = new System.Drawing.Point(430, 41);
            this.lblAppTypeSource.Name = "lblAppTypeSource";
            this.lblAppTypeSource.TabIndex = 5;
            // 
            // lblErrorMode
            // 
            this.lblErrorMode.AutoSize = true;
            this.lblErrorMode.Location = new System.Drawing.Point(12, 67);
            this.lblErrorMode.Name = "lblErrorMode";
            this.lblErrorMode.TabIndex = 6;
            this.lblErrorMode.Text = "Tryb błędów:";
            // 
            // cmbErrorMode
            // 
            this.cmbErrorMode.FormattingEnabled = true;
            this.cmbErrorMode.Items.AddRange(Enum.GetNames(typeof(CustomErrorsMode)));
            this.cmbErrorMode.Location = new System.Drawing.Point(120, 64);
            this.cmbErrorMode.Name = "cmbErrorMode";
            this.cmbErrorMode.Size = new System.Drawing.Size(300, 21);
            this.cmbErrorMode.TabIndex = 7;
            // 
            // lblErrorModeSource
            // 
            this.lblErrorModeSource.AutoSize = true;
            this.lblErrorModeSource.Location = new System.Drawing.Point(430, 67);
            this.lblErrorModeSource.Name = "lblErrorModeSource";
            this.lblErrorModeSource.TabIndex = 8;
            // 
            // lblErrorPage
            // 
            this.lblErrorPage.AutoSize = true;
            this.lblErrorPage.Location = new System.Drawing.Point(12, 93);
            this.lblErrorPage.Name = "lblErrorPage";
            this.lblErrorPage.TabIndex = 9;
            this.lblErrorPage.Text = "Strona błędów:";
            // 
            // txtErrorPage
            // 
            this.txtErrorPage.Location = new System.Drawing.Point(120, 90);
            this.txtErrorPage.Name = "txtErrorPage";
            this.txtErrorPage.Size = new System.Drawing.Size(300, 20);
            this.txtErrorPage.TabIndex = 10;
            // 
            // lblErrorPageSource
            // 
            this.lblErrorPageSource.AutoSize = true;
            this.lblErrorPageSource.Location = new System.Drawing.Point(430, 93);
            this.lblErrorPageSource.Name = "lblErrorPageSource";
            this.lblErrorPageSource.TabIndex = 11;
            // 
            // lblConnectionString
            // 
            this.lblConnectionString.AutoSize = true;
            this.lblConnectionString.Location = new System.Drawing.Point(12, 119);
            this.lblConnectionString.Name = "lblConnectionString";
            this.lblConnectionString.TabIndex = 12;
            this.lblConnectionString.Text = "ConnectionString:";
            // 
            // txtConnectionString
            // 
            this.txtConnectionString.Location = new System.Drawing.Point(120, 116);
            this.txtConnectionString.Name = "txtConnectionString";
            this.txtConnectionString.Size = new System.Drawing.Size(300, 20);
            this.txtConnectionString.TabIndex = 13;
            // 
            // lblConnectionStringSource
            // 
            this.lblConnectionStringSource.AutoSize = true;
            this.lblConnectionStringSource.Location = new System.Drawing.Point(430, 119);
            this.lblConnectionStringSource.Name = "lblConnectionStringSource";
            this.lblConnectionStringSource.TabIndex = 14;
            // 
            // grpConnStrings
            // 
            this.grpConnStrings.Controls.Add(this.lstConnStrings);
            this.grpConnStrings.Controls.Add(this.lblConnName);
            this.grpConnStrings.Controls.Add(this.txtConnName);
            this.grpConnStrings.Controls.Add(this.lblConnString);
            this.grpConnStrings.Controls.Add(this.txtConnString);
            this.grpConnStrings.Controls.Add(this.btnAddConn);
            this.grpConnStrings.Controls.Add(this.btnDeleteConn);
            this.grpConnStrings.Location = new System.Drawing.Point(12, 148);
            this.grpConnStrings.Name = "grpConnStrings";
            this.grpConnStrings.Size = new System.Drawing.Size(616, 208);
            this.grpConnStrings.TabIndex = 15;
            this.grpConnStrings.TabStop = false;
            this.grpConnStrings.Text = "Połączenia (connectionStrings)";
            // 
            // lstConnStrings
            // 
            this.lstConnStrings.Font = new System.Drawing.Font("Courier New", 8.25F);
            this.lstConnStrings.HorizontalScrollbar = true;
            this.lstConnStrings.Location = new System.Drawing.Point(8, 19);
            this.lstConnStrings.Name = "lstConnStrings";
            this.lstConnStrings.Size = new System.Drawing.Size(600, 121);
            this.lstConnStrings.TabIndex = 0;
            // 
            // lblConnName
            // 
            this.lblConnName.AutoSize = true;
            this.lblConnName.Location = new System.Drawing.Point(8, 151);
            this.lblConnName.Name = "lblConnName";
            this.lblConnName.TabIndex = 1;
            this.lblConnName.Text = "Nazwa:";
            // 
            // txtConnName
            // 
            this.txtConnName.Location = new System.Drawing.Point(80, 148);
            this.txtConnName.Name = "txtConnName";
            this.txtConnName.Size = new System.Drawing.Size(150, 20);
            this.txtConnName.TabIndex = 2;
            // 
            // lblConnString
            // 
            this.lblConnString.AutoSize = true;
            this.lblConnString.Location = new System.Drawing.Point(240, 151);
            this.lblConnString.Name = "lblConnString";
            this.lblConnString.TabIndex = 3;
            this.lblConnString.Text = "Połączenie:";
            // 
            // txtConnString
            // 
            this.txtConnString.Location = new System.Drawing.Point(310, 148);
            this.txtConnString.Name = "txtConnString";
            this.txtConnString.Size = new System.Drawing.Size(298, 20);
            this.txtConnString.TabIndex = 4;
            // 
            // btnAddConn
            // 
            this.btnAddConn.Location = new System.Drawing.Point(452, 176);
            this.btnAddConn.Name = "btnAddConn";
            this.btnAddConn.Size = new System.Drawing.Size(75, 23);
            this.btnAddConn.TabIndex = 5;
            this.btnAddConn.Text = "Dodaj";
            this.btnAddConn.UseVisualStyleBackColor = true;
            this.btnAddConn.Click += new System.EventHandler(this.btnAddConn_Click);
            // 
            // btnDeleteConn
            // 
            this.btnDeleteConn.Location = new System.Drawing.Point(533, 176);
            this.btnDeleteConn.Name = "btnDeleteConn";
            this.btnDeleteConn.Size = new System.Drawing.Size(75, 23);
            this.btnDeleteConn.TabIndex = 6;
            this.btnDeleteConn.Text = "Usuń";
            this.btnDeleteConn.UseVisualStyleBackColor = true;
            this.btnDeleteConn.Click += new System.EventHandler(this.btnDeleteConn_Click);
            // 
            // btnProfiles
            // 
            this.btnProfiles.Location = new System.Drawing.Point(12, 368);
            this.btnProfiles.Name = "btnProfiles";
            this.btnProfiles.Size = new System.Drawing.Size(75, 23);
            this.btnProfiles.TabIndex = 16;
            this.btnProfiles.Text = "Profile...";
            this.btnProfiles.UseVisualStyleBackColor = true;
            this.btnProfiles.Click += new System.EventHandler(this.btnProfiles_Click);
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(93, 368);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(75, 23);
            this.btnTest.TabIndex = 17;
            this.btnTest.Text = "Test";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(553, 368);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 18;
            this.btnSave.Text = "Zapisz";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 403);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnTest);
            this.Controls.Add(this.btnProfiles);
            this.Controls.Add(this.grpConnStrings);
            this.Controls.Add(this.lblConnectionStringSource);
            this.Controls.Add(this.txtConnectionString);
            this.Controls.Add(this.lblConnectionString);
            this.Controls.Add(this.lblErrorPageSource);
            this.Controls.Add(this.txtErrorPage);
            this.Controls.Add(this.lblErrorPage);
            this.Controls.Add(this.lblErrorModeSource);
            this.Controls.Add(this.cmbErrorMode);
            this.Controls.Add(this.lblErrorMode);
            this.Controls.Add(this.lblAppTypeSource);
            this.Controls.Add(this.cmbAppType);
            this.Controls.Add(this.lblAppType);
            this.Controls.Add(this.lblAppCodeSource);
            this.Controls.Add(this.txtAppCode);
            this.Controls.Add(this.lblAppCode);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "VisionMan";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.grpConnStrings.ResumeLayout(false);
            this.grpConnStrings.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #endregion
    }
}
