/*
 * Lets the user pick, create or delete a named profile, each pairing a Web.config path with an
 * application code, and stores the choice in the shared main settings on Program. On load, the
 * combo box is filled from the semicolon-separated Profiles string and the entry equal to
 * DefaultProfile is selected. Changing the selection writes DefaultProfile before loadProfile
 * builds and loads a fresh clsConfig into the text boxes. OK validates the fields, saves a new
 * clsConfig, appends a new name to Profiles, saves the main settings and rebuilds
 * Program.myWebConfig. Delete removes the profile's .cfv file beside the executable and refills
 * the form.
 */
namespace Bramero.VisionMan
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    /// <summary>
    ///     Klasa obsługująca okno wyboru profilu
    /// </summary>
    public class frmProfiles : System.Windows.Forms.Form
    {
        #region Prywatne pola

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.CheckBox chkDontShow;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.ComboBox cmbProfile;
        private System.Windows.Forms.Label lblProfile;
        private System.Windows.Forms.Label lblAppCode;
        private System.Windows.Forms.Label lblWebConfigPath;
        private System.Windows.Forms.TextBox txtAppCode;
        private System.Windows.Forms.TextBox txtWebConfigPath;
        private System.Windows.Forms.Button btnSelectWebConfig;

        #endregion

        #region Publiczne funkcje

        #region frmProfiles()
        /// <summary>
        ///     Kontruktor klasy frmProfiles
        /// </summary>
        public frmProfiles()
        {
            InitializeComponent();
        }
        #endregion

        #endregion

        #region Prywatne funkcje

        #region frmProfiles_Load(object sender, EventArgs e)
        /// <summary>
        ///     Ładuje dane z ostatnio wybranego profilu
        /// </summary>
        /// <param name="sender">Obiekt wywołujący</param>
        /// <param name="e">Argumenty obslugi</param>
        private void frmProfiles_Load(object sender, EventArgs e)
        {
            // Na podstawie odczytanych informacji z ustawień głównych wypełnia pole combo 
            // z nazwami dostępnych konfiguracji
            string[] profiles = Program.myMainSettings.Profiles.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
            int i;

            cmbProfile.Items.Clear();
            // Sorted is set before items are added, so the list is alphabetical and its indices
            // need not follow the order in Profiles; the loop below therefore finds the default by
            // text.
            cmbProfile.Sorted = true;
            for (i = 0; i < (profiles.Length); i++)
            {
                cmbProfile.Items.Add(profiles[i].ToString());
            }

            // Setting SelectedIndex raises SelectedIndexChanged, which sets DefaultProfile to the
            // same name and calls loadProfile. A match therefore loads the profile once here and
            // again at the end of this method; with no match nothing is selected and only the
            // final call runs.
            for (i = 0; i < cmbProfile.Items.Count; i++)
            {
                // The comparison is exact and case-sensitive.
                if (cmbProfile.Items[i].ToString() == Program.myMainSettings.DefaultProfile.ToString())
                {
                    cmbProfile.SelectedIndex = i;
                    break;
                }
            }

            // Ustawienie znacznika "Pytaj przy starcie programu" 
            chkDontShow.Checked = Program.myMainSettings.AutoLoadLast;

            // Załadowanie ustawień profilu
            loadProfile();
        }
        #endregion

        #region btnOk_Click(object sender, EventArgs e)
        /// <summary>
        ///     Obsługa przycisku Ok
        /// </summary>
        /// <param name="sender">Obiekt wywołujący</param>
        /// <param name="e">Argumenty obslugi</param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Resetting DialogResult to None keeps a form shown with ShowDialog open, so the user
            // can correct the fields.
            if (!validateData())
            {
                DialogResult = DialogResult.None;
                return;
            }

            // Na podstawie wypełnionych pól, ustawienie odpowiednich opcji w ustawieniach głównych  
            // takich jak nazwa wybranej konfiguracji czy znacznika "Nie pokazuj przy starcie"  
            Program.myMainSettings.DefaultProfile = cmbProfile.Text;
            Program.myMainSettings.AutoLoadLast = chkDontShow.Checked;

            // Przygotowanie ustawień profilu i zapisanie ich 
            Program.mySettings = new clsConfig();
            // Only the two text box values are copied into the new clsConfig before it is saved.
            Program.mySettings.appCode = txtAppCode.Text;
            Program.mySettings.webConfigPath = txtWebConfigPath.Text;
            // After the save, the name is appended to Profiles only if ";" + Profiles lacks ";" +
            // name + ";". The leading separator lets the first entry match, and whole entries are
            // compared: with Profiles "abc;test;", the name "test" is found and nothing is added.
            Program.mySettings.Save();

            // Jeżli profil nie istnieje dodaj go 
            if (!((";" + Program.myMainSettings.Profiles).Contains(";" + cmbProfile.Text + ";"))) { Program.myMainSettings.Profiles += cmbProfile.Text + ";"; }

            // Zapisanie ustawien głównych 
            Program.myMainSettings.Save();

            // Ponowne załadowanie pliku web.config
            Program.myWebConfig = new WebConfig();

            // The caller gets OK only on this path, after every setting has been saved.
            DialogResult = DialogResult.OK;
            Close();
        }
        #endregion

        #region private bool validateData()
        /// <summary>
        ///     Sprawdza poprawność formularza
        /// </summary>
        /// <returns>True jeżeli formularz wypełniony poprawnie.</returns>
        private bool validateData()
        {
            // Only an empty name is rejected; any other typed text is accepted and becomes a new
            // profile on OK.
            if (cmbProfile.Text == "")
            {
                MessageBox.Show("Wybierz profil bądź wpisz nowy.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            // File.Exists returns false for an empty path, so an empty field is rejected here as
            // well.
            if (!File.Exists(txtWebConfigPath.Text))
            {
                MessageBox.Show("Plik Web.config nie istnieje.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            return true;
        }
        #endregion

        #region private void btnDelete_Click(object sender, EventArgs e)
        /// <summary>
        ///     Usuwa podany profil
        /// </summary>
        /// <param name="sender">Obiekt wywołujący</param>
        /// <param name="e">Argumenty obslugi</param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Any exception from deleting the file or saving settings is shown in a message box
            // instead of propagating.
            try
            {
                // Usuwa plik XML profilu
                FileInfo xml = new FileInfo(Path.Combine(Application.StartupPath, cmbProfile.Text + ".cfv"));
                // Without a .cfv file for the typed name nothing changes, so a listed profile
                // whose file is gone stays in Profiles.
                if (xml.Exists)
                {
                    xml.Delete();

                    // Ustawienie parametrów po usunięciu profilu
                    Program.myMainSettings.Profiles = Regex.Replace(Program.myMainSettings.Profiles, "(?<=^|;)" + Regex.Escape(cmbProfile.Text + ";"), "");
                    // The lookbehind (?<=^|;) matches the escaped "name;" only at the start or
                    // right after a separator, so only whole entries are removed. With Profiles
                    // "a;ba;" and the name "a", the result is "ba;", not "b".
                    if (Program.myMainSettings.Profiles.Length != 0)
                    {
                        // The new default is the text before the first ";", e.g. "ba;" gives "ba".
                        // This relies on entries ending with ";", as btnOk_Click writes them; an
                        // empty list falls back to "VisionMan".
                        Program.myMainSettings.DefaultProfile = Program.myMainSettings.Profiles.Substring(0, Program.myMainSettings.Profiles.IndexOf(";"));
                    }
                    else
                    {
                        Program.myMainSettings.DefaultProfile = "VisionMan";
                    }
                    Program.myMainSettings.Save();

                    // Ponowne załadowanie ustawień
                    Program.mySettings = new clsConfig();
                    // Settings are reloaded after DefaultProfile changes, then the Load handler is
                    // called directly; it does not use its null arguments.
                    Program.mySettings.Load();

                    // Ponowne wczytanie formularza z profilami
                    frmProfiles_Load(null, null);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Wystąpił błąd: " + ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region private void btnSelectWebConfig_Click(object sender, EventArgs e)
        /// <summary>
        ///     Pozwala na wybranie pliku Web.Config
        /// </summary>
        /// <param name="sender">Obiekt wywołujący</param>
        /// <param name="e">Argumenty obslugi</param>
        private void btnSelectWebConfig_Click(object sender, EventArgs e)
        {
            // Pozwala na wybranie pliku Web.Config
            OpenFileDialog openFileDialog = new OpenFileDialog();

            // The dialog opens in the application folder, and RestoreDirectory puts the current
            // directory back once the dialog closes.
            openFileDialog.InitialDirectory = Application.StartupPath;
            openFileDialog.Filter = "Web configuration file (*.config)|*.config";
            openFileDialog.RestoreDirectory = true;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                txtWebConfigPath.Text = openFileDialog.FileName;

                // The path goes into the current Program.mySettings at once, before a new
                // WebConfig is built and its APPCODE copied into the disabled app code box;
                // nothing is saved until OK.
                Program.mySettings.webConfigPath = openFileDialog.FileName;

                // Załadowanie kodu aplikacji 
                Program.myWebConfig = new WebConfig();
                txtAppCode.Text = Program.myWebConfig.APPCODE;
            }
        }
        #endregion

        #region private void cmbProfile_SelectedIndexChanged(object sender, EventArgs e)
        /// <summary>
        ///     Obsługa pola kombi wyboru profilu
        /// </summary>
        /// <param name="sender">Obiekt wywołujący</param>
        /// <param name="e">Argumenty obslugi</param>
        private void cmbProfile_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Na podstawie zmienionej wartości w polu combo zapisuje nową wartość w ustawieniach głównych 
            Program.myMainSettings.DefaultProfile = cmbProfile.Text;

            // Załadowanie ustawień profilu
            loadProfile();
        }
        #endregion

        #region private void loadProfile()
        /// <summary>
        ///     Załadowanie ostatnio używanego profilu
        /// </summary>
        private void loadProfile()
        {
            // Załadowanie ostatnio używanego profilu i odczytanie jego ustawień 
            Program.mySettings = new clsConfig();
            // Program.mySettings is replaced by a freshly loaded clsConfig, so a path chosen
            // earlier with the browse button but not saved is dropped.
            Program.mySettings.Load();

            txtAppCode.Text = Program.mySettings.appCode;
            txtWebConfigPath.Text = Program.mySettings.webConfigPath;
        }
        #endregion

        #region protected override void Dispose(bool disposing)
        /// <summary>
        /// Releases the designer component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }

            base.Dispose(disposing);
        }
        #endregion

        #region private void InitializeComponent()
        /// <summary>
        /// AcceptButton makes Enter run btnOk_Click; txtAppCode is disabled with MaxLength 10, so
        /// it is filled only by code; Load is wired to frmProfiles_Load.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProfiles));
            this.btnDelete = new System.Windows.Forms.Button();
            this.chkDontShow = new System.Windows.Forms.CheckBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.cmbProfile = new System.Windows.Forms.ComboBox();
            this.lblProfile = new System.Windows.Forms.Label();
            this.lblAppCode = new System.Windows.Forms.Label();
            this.lblWebConfigPath = new System.Windows.Forms.Label();
            this.txtAppCode = new System.Windows.Forms.TextBox();
            this.txtWebConfigPath = new System.Windows.Forms.TextBox();
            this.btnSelectWebConfig = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(238, 105);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 10;
            this.btnDelete.Text = "Usuń";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // chkDontShow
            // 
            this.chkDontShow.AutoSize = true;
            this.chkDontShow.Location = new System.Drawing.Point(316, 7);
            this.chkDontShow.Name = "chkDontShow";
            this.chkDontShow.Size = new System.Drawing.Size(138, 17);
            this.chkDontShow.TabIndex = 1;
            this.chkDontShow.Text = "Nie pokazuj przy starcie";
            this.chkDontShow.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(157, 105);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 9;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // cmbProfile
            // 
            this.cmbProfile.FormattingEnabled = true;
            this.cmbProfile.Location = new System.Drawing.Point(111, 26);
            this.cmbProfile.Name = "cmbProfile";
            this.cmbProfile.Size = new System.Drawing.Size(343, 21);
            this.cmbProfile.TabIndex = 3;
            this.cmbProfile.SelectedIndexChanged += new System.EventHandler(this.cmbProfile_SelectedIndexChanged);
            // 
            // lblProfile
            // 
            this.lblProfile.AutoSize = true;
            this.lblProfile.Location = new System.Drawing.Point(12, 29);
            this.lblProfile.Name = "lblProfile";
            this.lblProfile.Size = new System.Drawing.Size(74, 13);
            this.lblProfile.TabIndex = 2;
            this.lblProfile.Text = "Nazwa profilu:";
            // 
            // lblAppCode
            // 
            this.lblAppCode.AutoSize = true;
            this.lblAppCode.Location = new System.Drawing.Point(12, 72);
            this.lblAppCode.Name = "lblAppCode";
            this.lblAppCode.Size = new System.Drawing.Size(70, 13);
            this.lblAppCode.TabIndex = 7;
            this.lblAppCode.Text = "Kod aplikacji:";
            // 
            // lblWebConfigPath
            // 
            this.lblWebConfigPath.AutoSize = true;
            this.lblWebConfigPath.Location = new System.Drawing.Point(12, 51);
            this.lblWebConfigPath.Name = "lblWebConfigPath";
            this.lblWebConfigPath.Size = new System.Drawing.Size(83, 13);
            this.lblWebConfigPath.TabIndex = 4;
            this.lblWebConfigPath.Text = "Plik Web.Config";
            // 
            // txtAppCode
            // 
            this.txtAppCode.Enabled = false;
            this.txtAppCode.Location = new System.Drawing.Point(111, 69);
            this.txtAppCode.MaxLength = 10;
            this.txtAppCode.Name = "txtAppCode";
            this.txtAppCode.Size = new System.Drawing.Size(343, 20);
            this.txtAppCode.TabIndex = 8;
            // 
            // txtWebConfigPath
            // 
            this.txtWebConfigPath.Location = new System.Drawing.Point(111, 48);
            this.txtWebConfigPath.Name = "txtWebConfigPath";
            this.txtWebConfigPath.Size = new System.Drawing.Size(310, 20);
            this.txtWebConfigPath.TabIndex = 5;
            // 
            // btnSelectWebConfig
            // 
            this.btnSelectWebConfig.Location = new System.Drawing.Point(422, 47);
            this.btnSelectWebConfig.Name = "btnSelectWebConfig";
            this.btnSelectWebConfig.Size = new System.Drawing.Size(32, 22);
            this.btnSelectWebConfig.TabIndex = 6;
            this.btnSelectWebConfig.Text = "...";
            this.btnSelectWebConfig.UseVisualStyleBackColor = true;
            this.btnSelectWebConfig.Click += new System.EventHandler(this.btnSelectWebConfig_Click);
            // 
            // frmProfiles
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(471, 137);
            this.Controls.Add(this.btnSelectWebConfig);
            this.Controls.Add(this.txtWebConfigPath);
            this.Controls.Add(this.txtAppCode);
            this.Controls.Add(this.lblWebConfigPath);
            this.Controls.Add(this.lblAppCode);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.chkDontShow);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.cmbProfile);
            this.Controls.Add(this.lblProfile);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProfiles";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Wybór profilu";
            this.Load += new System.EventHandler(this.frmProfiles_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #endregion
    }
}
