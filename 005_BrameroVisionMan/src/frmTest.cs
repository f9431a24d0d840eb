/*
 * Queries WMI on a button click for BIOS, IP-enabled network adapters, processors and base boards,
 * writing chosen properties into a multiline text box as "Class.Property = value," lines. GetCPUID
 * clears the box, runs one "select *" query per class and calls addline for each listed property
 * of each instance. addline formats one line and turns a failure on a single property into a line
 * carrying the exception message, so the remaining properties still print.
 */
namespace Bramero.VisionMan
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    ///     Klasa obsługująca okno testowe
    /// </summary>
    public class frmTest : System.Windows.Forms.Form
    {
        #region Prywatne pola

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox txtResult;

        #endregion

        #region Publiczne funkcje

        #region frmTest()
        public frmTest()
        {
            InitializeComponent();
        }
        #endregion

        #region public void GetCPUID()
        /// <summary>
        /// GetCPUID is public, so it can also be called without the button; clearing txtResult
        /// first makes each run replace the previous output.
        /// </summary>
        public void GetCPUID()
        {
            txtResult.Text = "";
            string modification;
            string cls = "";

            // The outer catch swallows any failure without a message: lines already added stay,
            // and the classes after the failing one are skipped.
            try
            {
                System.Management.ManagementObjectCollection moc = null;
                System.Management.ManagementObjectSearcher mc = new System.Management.ManagementObjectSearcher();

                /*
                BIOS
                */
                cls = "Win32_BIOS";
                // Each query returns every instance of the class, so a machine with several
                // instances gets one group of lines for each.
                mc = new System.Management.ManagementObjectSearcher("select * from " + cls);
                moc = mc.Get();

                foreach (System.Management.ManagementObject mo in moc)
                {
                    modification = "SerialNumber";
                    addline(mo, modification, cls);
                    modification = "IdentificationCode";
                    addline(mo, modification, cls);
                    modification = "SoftwareElementID";
                    addline(mo, modification, cls);
                    modification = "Version";
                    addline(mo, modification, cls);
                }

                /*
                NETWORK ADAPTER
                */
                cls = "Win32_NetworkAdapterConfiguration";
                mc = new System.Management.ManagementObjectSearcher("select * from " + cls);
                moc = mc.Get();

                // Only adapters whose IPEnabled is true are listed. The cast expects a non-null
                // boolean; an exception from it ends the whole run through the outer catch.
                foreach (System.Management.ManagementObject mo in moc)
                    if ((bool)(mo["IPEnabled"]))
                    {
                        modification = "MacAddress";
                        addline(mo, modification, cls);
                        modification = "Caption";
                        addline(mo, modification, cls);
                        modification = "Description";
                        addline(mo, modification, cls);
                        modification = "ServiceName";
                        addline(mo, modification, cls);
                    }


                /*
                PROCESSOR
                */
                cls = "Win32_Processor";
                mc = new System.Management.ManagementObjectSearcher("select * from " + cls);
                moc = mc.Get();

                // One group of lines is written for each processor instance the query returns.
                foreach (System.Management.ManagementObject mo in moc)
                {
                    modification = "ProcessorID";
                    addline(mo, modification, cls);
                    modification = "Caption";
                    addline(mo, modification, cls);
                    modification = "SystemName";
                    addline(mo, modification, cls);
                }

                /*
                MOTHER BOARD
                */
                cls = "Win32_BaseBoard";
                mc = new System.Management.ManagementObjectSearcher("select * from " + cls);
                moc = mc.Get();

                foreach (System.Management.ManagementObject mo in moc)
                {
                    modification = "Caption";
                    addline(mo, modification, cls);
                    modification = "Description";
                    addline(mo, modification, cls);
                    modification = "OtherIdentifyingInfo";
                    addline(mo, modification, cls);
                    modification = "PartNumber";
                    addline(mo, modification, cls);
                    modification = "RequirementsDescription";
                    addline(mo, modification, cls);
                    modification = "SerialNumber";
                    addline(mo, modification, cls);
                    modification = "SKU";
                    addline(mo, modification, cls);
                    modification = "Tag";
                    addline(mo, modification, cls);
                    modification = "Version";
                    addline(mo, modification, cls);
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #endregion

        #region Prywatne funkcje

        #region private void button1_Click(object sender, EventArgs e)
        /// <summary>
        /// Runs the full WMI query, replacing whatever the text box shows.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            GetCPUID();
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
        /// txtResult is multiline with both scroll bars, so long value lines stay readable.
        /// </summary>
        private void InitializeComponent()
        {
            this.button1 = new System.Windows.Forms.Button();
            this.txtResult = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(12, 12);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(80, 21);
            this.button1.TabIndex = 1;
            this.button1.Text = "Wczytaj";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // txtResult
            // 
            this.txtResult.Location = new System.Drawing.Point(12, 43);
            this.txtResult.Multiline = true;
            this.txtResult.Name = "txtResult";
            this.txtResult.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtResult.Size = new System.Drawing.Size(725, 215);
            this.txtResult.TabIndex = 2;
            // 
            // frmTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(763, 289);
            this.Controls.Add(this.txtResult);
            this.Controls.Add(this.button1);
            this.Name = "frmTest";
            this.Text = "frmTest";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region private void addline(System.Management.ManagementObject mo, string s, string cls)
        /// <summary>
        /// The label passed in as cls prefixes each line, keeping lines traceable to their class.
        /// </summary>
        private void addline(System.Management.ManagementObject mo, string s, string cls)
        {
            try
            {
                // mo[s] is read twice, and a null value prints as "null". Each call appends to
                // Text, so the whole box text is rebuilt on every line.
                txtResult.Text += cls + "." + s + " = " + (mo[s] == null ? "null" : mo[s].ToString()) + "," + Environment.NewLine;
            }
            catch (Exception e)
            {
                // A property the class does not have makes the indexer throw; its message replaces
                // the value, so later properties are still written.
                txtResult.Text += cls + "." + s + " = " + e.Message + "," + Environment.NewLine;
            }
        }
        #endregion

        #endregion
    }
}
