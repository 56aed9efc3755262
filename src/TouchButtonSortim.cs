/*
 * Builds one push-style radio button per colour of the chosen palette, each carrying its index in
 * Tag, so checking one stores that index in BarvaIndex. When the dialog closes with any result but
 * Cancel, OnFormClosing parses the typed number into CisloTL and holds the dialog open, with a
 * Hlaseni.Chyba message, until the number is a non-negative integer and a colour is checked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GastroSystem
{
    /// <summary>
    /// Asks for the number of the button that gets a goods item or a group, and for its colour
    /// from BarvaSkupina (skupina) or BarvaSortiment.
    /// </summary>
    public class TouchButtonSortim : Form
    {
        public int CisloTL = -1;
        public int BarvaIndex = -1;
        private Color[] barvy;

        private Label labelCislo;
        private TextBox textBoxCislo;
        private Label labelBarva;
        private FlowLayoutPanel panelBarvy;
        private Button buttonOK;
        private Button buttonStorno;
        private System.ComponentModel.IContainer components = null;

        public TouchButtonSortim(bool skupina)
        {
            InitializeComponent();
            barvy = skupina ? BarvaSkupina.Polozky : BarvaSortiment.Polozky;
            Text = skupina ? "Tlačítko skupiny" : "Tlačítko sortimentu";
            for (int i = 0; i < barvy.Length; i++)
            {
                RadioButton barva = new RadioButton { Appearance = Appearance.Button, BackColor = barvy[i], Size = new Size(40, 30), Tag = i };
                // Unchecking the previous choice fires this event too, so only the newly checked
                // button writes, and BarvaIndex follows the last pick.
                barva.CheckedChanged += (s, e) => { if (((RadioButton)s).Checked) BarvaIndex = (int)((RadioButton)s).Tag; };
                panelBarvy.Controls.Add(barva);
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (e.Cancel || DialogResult == DialogResult.Cancel)
                return;
            e.Cancel = true;
            // A failed parse leaves CisloTL at 0 rather than -1; for example "x" gives 0 and an
            // error, while "-3" parses but fails the range check.
            if (!int.TryParse(textBoxCislo.Text, out CisloTL) || CisloTL < 0)
                Hlaseni.Chyba("Číslo tlačítka musí být celé číslo.", textBoxCislo);
            else if (BarvaIndex == -1)
                Hlaseni.Chyba("Barva není vybrána.", panelBarvy);
            else
                e.Cancel = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            labelCislo = new Label();
            textBoxCislo = new TextBox();
            labelBarva = new Label();
            panelBarvy = new FlowLayoutPanel();
            buttonOK = new Button();
            buttonStorno = new Button();
            SuspendLayout();
            labelCislo.AutoSize = true;
            labelCislo.Location = new Point(12, 18);
            labelCislo.Name = "labelCislo";
            labelCislo.Text = "*Číslo tlačítka:";
            textBoxCislo.Location = new Point(110, 15);
            textBoxCislo.Name = "textBoxCislo";
            textBoxCislo.Size = new Size(80, 20);
            textBoxCislo.TabIndex = 0;
            labelBarva.AutoSize = true;
            labelBarva.Location = new Point(12, 52);
            labelBarva.Name = "labelBarva";
            labelBarva.Text = "*Barva:";
            panelBarvy.Location = new Point(12, 70);
            panelBarvy.Name = "panelBarvy";
            panelBarvy.Size = new Size(290, 40);
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Location = new Point(110, 122);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(92, 30);
            buttonOK.Text = "Přiřadit";
            buttonStorno.DialogResult = DialogResult.Cancel;
            buttonStorno.Location = new Point(210, 122);
            buttonStorno.Name = "buttonStorno";
            buttonStorno.Size = new Size(92, 30);
            buttonStorno.Text = "Storno";
            AcceptButton = buttonOK;
            CancelButton = buttonStorno;
            ClientSize = new Size(320, 166);
            Controls.Add(labelCislo);
            Controls.Add(textBoxCislo);
            Controls.Add(labelBarva);
            Controls.Add(panelBarvy);
            Controls.Add(buttonOK);
            Controls.Add(buttonStorno);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "TouchButtonSortim";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
