/*
 * Builds a dialog at run time that asks for report parameters, one row per parameter, in a
 * scrolling panel above a bottom panel holding the OK button. Each AddParam call lays out a label
 * and a combo box, plus an optional second combo box on the same row. After the dialog returns OK,
 * GetValue reads the chosen text back by parameter name, matching on the Name that AddParam gave
 * each combo box. The counter _ParametersPairs is the only layout state shared between calls, and
 * it sets how far down each new row is placed.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Windows.Forms;
using System.Drawing;

namespace Bramero.Crystal.Forms
{
    public class frmParameters : Form
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Grows by 2 per row (label plus combo), so half of it is the zero-based row index used by
        /// AddParam.
        /// </summary>
        private short _ParametersPairs;

        public frmParameters()
        {
            this.Resize += frmParameters_Resize;

            // Starting at 0 puts the first row at top 5.
            _ParametersPairs = 0;
            paramRows = new Collection();

            // Llamada necesaria para el Diseñador de Windows Forms.
            InitializeComponent();
        }

        // Descartar reemplazos de un formulario para limpiar la lista de componentes.
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // NOTA: El Diseñador de Windows Forms precisa el siguiente procedimiento.
        // Se puede modificar utilizando el Diseñador de Windows Forms.  
        // No lo modifique con el editor de código.
        private Button _btnOK;

        internal virtual Button GetOkButton()
        {
            return _btnOK;
        }

        /// <summary>
        /// Moves the Click handler from the old button to the new one, so only the current button
        /// runs btnOK_Click.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetOkButton(Button value)
        {
            if (_btnOK != null)
                _btnOK.Click -= btnOK_Click;
            _btnOK = value;
            if (_btnOK != null)
                _btnOK.Click += btnOK_Click;
        }

        private Panel _pnlButtons;

        internal virtual Panel GetButtonPanel()
        {
            return _pnlButtons;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetButtonPanel(Panel value)
        {
            _pnlButtons = value;
        }

        private Panel _pnlItems;

        internal virtual Panel GetItemsPanel()
        {
            return _pnlItems;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetItemsPanel(Panel value)
        {
            _pnlItems = value;
        }

        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            var resources = new System.Resources.ResourceManager(typeof(frmParameters));
            SetButtonPanel(new Panel());
            SetOkButton(new Button());
            SetItemsPanel(new Panel());
            GetButtonPanel().SuspendLayout();
            SuspendLayout();
            // 
            // pnlButtons
            // 
            GetButtonPanel().BackColor = Color.Transparent;
            GetButtonPanel().Controls.Add(GetOkButton());
            GetButtonPanel().Dock = DockStyle.Bottom;
            GetButtonPanel().Location = new Point(0, 142);
            GetButtonPanel().Name = "pnlButtons";
            GetButtonPanel().Size = new Size(384, 40);
            GetButtonPanel().TabIndex = 0;
            // 
            // btnOK
            // 
            GetOkButton().Location = new Point(128, 8);
            GetOkButton().Name = "btnOK";
            GetOkButton().Size = new Size(128, 24);
            GetOkButton().TabIndex = 2;
            GetOkButton().Text = resources.GetString("btnOK.Text");
            // 
            // pnlItems
            // 
            GetItemsPanel().AutoScroll = true;
            GetItemsPanel().BorderStyle = BorderStyle.Fixed3D;
            GetItemsPanel().Dock = DockStyle.Fill;
            GetItemsPanel().Location = new Point(0, 0);
            GetItemsPanel().Name = "pnlItems";
            GetItemsPanel().Size = new Size(384, 142);
            GetItemsPanel().TabIndex = 1;
            // 
            // frmParameters
            // 
            AutoScaleBaseSize = new Size(5, 13);
            ClientSize = new Size(384, 182);
            Controls.Add(GetItemsPanel());
            Controls.Add(GetButtonPanel());
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "frmParameters";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Criterios de busqueda";
            GetButtonPanel().ResumeLayout(false);
            ResumeLayout(false);

        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            // Setting DialogResult ends ShowDialog with OK; the form is hidden rather than
            // disposed, so GetValue can still read its combo boxes afterwards.
            Hide();
        }

        private Collection paramRows;

        public ComboBox AddParam(string paramName, string Prompt, ComboBox Combo1 = null, ComboBox Combo2 = null)
        {
            var newItem = new ComboBox();

            // Creamos el Label del parámetro
            var Label1 = new Label();
            // Row top is row index times 22 plus 5. For example, the third call sees
            // _ParametersPairs = 4, so the top is 4 / 2 * 22 + 5 = 49.
            Label1.Location = new Point(1, System.Convert.ToInt32(Interaction.IIf(_ParametersPairs > 0, _ParametersPairs / 2d * 22 + 5, 5)));
            Label1.Name = "Label" + paramName;
            // Sizes come from the whole form Width. At Width 400 the label is 185 wide, and the
            // combo starts at x = 205.
            Label1.Size = new Size(System.Convert.ToInt32(System.Math.Round(Width / 2d - 15)), 16);
            Label1.TabIndex = 0;
            Label1.Text = "Parámetro " + paramName + " : " + Prompt;

            // Ajustamos el comboBox asociado
            newItem.Location = new Point(System.Convert.ToInt32(System.Math.Round(Width / 2d + 5)), Label1.Top);
            newItem.Name = paramName;
            // With no second combo, the single combo takes the right half (185 at Width 400) and
            // stretches with the form. With a second combo, both get a quarter less 10 (90 at
            // Width 400), and Combo2 starts at three quarters (x = 300).
            if (Information.IsNothing(Combo2))
            {
                newItem.Size = new Size(System.Convert.ToInt32(System.Math.Round(Width / 2d - 15)), 21);
                newItem.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            }
            else
            {
                newItem.Size = new Size(System.Convert.ToInt32(System.Math.Round(Width / 4d - 10)), 21);
            }
            newItem.Text = string.Empty;

            if (!Information.IsNothing(Combo2))
            {
                Combo2.Location = new Point(System.Convert.ToInt32(System.Math.Round(Width * 0.75)), Label1.Top);
                // This name is the key GetValue uses to return the range end in slot 1, so the
                // prefix must match there.
                Combo2.Name = "Combo2_" + paramName + string.Empty;
                Combo2.Size = new Size(System.Convert.ToInt32(System.Math.Round(Width / 4d - 10)), 21);
                Combo2.Text = string.Empty;
                Combo2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            }

            // Editamos los controles contenidos por el group box 
            GetItemsPanel().Controls.Add(Label1);
            GetItemsPanel().Controls.Add(newItem);
            if (!Information.IsNothing(Combo2))
            {
                GetItemsPanel().Controls.Add(Combo2);
            }
            // The counter only advances after the controls are added, so a row's position depends
            // on how many AddParam calls came before it.
            _ParametersPairs += 2;
            return newItem;
        }

        /// <summary>
        /// Returns a two-slot array: slot 0 holds the text of the combo named exactly paramName,
        /// and slot 1 holds the text of the one named "Combo2_" + paramName. A slot stays null when
        /// no such control exists. The comparisons are case-sensitive.
        /// </summary>
        public object[] GetValue(string paramName)
        {
            var result = new object[2];
            foreach (Control item in GetItemsPanel().Controls)
            {
                // The test matches the runtime type name exactly, so only plain ComboBox instances
                // are read.
                if (Operators.CompareString(item.GetType().Name, "ComboBox", false) == 0)
                {
                    if (Operators.CompareString(item.Name, paramName, false) == 0)
                    {
                        result[0] = item.Text;
                    }
                    else if (Operators.CompareString(item.Name, "Combo2_" + paramName, false) == 0)
                    {
                        result[1] = item.Text;
                    }
                }
            }
            return result;
        }

        private void frmParameters_Resize(object sender, EventArgs e)
        {
            try
            {
                if (WindowState != FormWindowState.Minimized)
                {
                }
            }
            catch (Exception ex)
            {
                // Any exception is recorded in the VB project error state, cleared again and not
                // passed on.
                ProjectData.SetProjectError(ex);
                Exception ex1 = ex;
                ProjectData.ClearProjectError();
            }
        }
    }
}
