/*
 * Only collects and checks a name; nothing is saved here, and the caller reads textBoxNazev and
 * textBoxTyp afterwards. The protected constructor lets a subclass set the type shown and the
 * window title.
 */
using System;
using System.Windows.Forms;

namespace GastroSystem
{
    /// <summary>
    /// Asks for the name of a new group. textBoxTyp holds the read-only type that SkupinyDialog
    /// writes with it ("Skupina"; "Podskupina" in PodskupinaAddDialog).
    /// </summary>
    public class SkupinaAddDialog : Form
    {
        private Label labelNazev;
        public TextBox textBoxNazev;
        private Label labelTyp;
        /// <summary>
        /// Read-only and skipped by Tab, so the user cannot change the type.
        /// </summary>
        public TextBox textBoxTyp;
        private Button buttonOK;
        private Button buttonStorno;
        private System.ComponentModel.IContainer components = null;

        public SkupinaAddDialog()
            : this("Skupina")
        {
        }

        protected SkupinaAddDialog(string typ)
        {
            InitializeComponent();
            textBoxTyp.Text = typ;
            Text = "Přidat: " + typ;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (e.Cancel || DialogResult == DialogResult.Cancel)
                return;
            // On OK the dialog closes only if the name is not empty; a name made of spaces is
            // accepted.
            e.Cancel = String.IsNullOrEmpty(textBoxNazev.Text);
            if (e.Cancel)
                Hlaseni.Chyba("Název není vyplněn.", textBoxNazev);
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
            labelNazev = new Label();
            textBoxNazev = new TextBox();
            labelTyp = new Label();
            textBoxTyp = new TextBox();
            buttonOK = new Button();
            buttonStorno = new Button();
            SuspendLayout();
            labelNazev.AutoSize = true;
            labelNazev.Location = new System.Drawing.Point(12, 18);
            labelNazev.Name = "labelNazev";
            labelNazev.Text = "*Název:";
            textBoxNazev.Location = new System.Drawing.Point(80, 15);
            textBoxNazev.MaxLength = 100;
            textBoxNazev.Name = "textBoxNazev";
            textBoxNazev.Size = new System.Drawing.Size(200, 20);
            textBoxNazev.TabIndex = 0;
            labelTyp.AutoSize = true;
            labelTyp.Location = new System.Drawing.Point(12, 52);
            labelTyp.Name = "labelTyp";
            labelTyp.Text = "Typ:";
            textBoxTyp.Location = new System.Drawing.Point(80, 49);
            textBoxTyp.Name = "textBoxTyp";
            textBoxTyp.ReadOnly = true;
            textBoxTyp.Size = new System.Drawing.Size(200, 20);
            textBoxTyp.TabStop = false;
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Location = new System.Drawing.Point(80, 88);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new System.Drawing.Size(96, 30);
            buttonOK.TabIndex = 1;
            buttonOK.Text = "Přidat";
            buttonStorno.DialogResult = DialogResult.Cancel;
            buttonStorno.Location = new System.Drawing.Point(184, 88);
            buttonStorno.Name = "buttonStorno";
            buttonStorno.Size = new System.Drawing.Size(96, 30);
            buttonStorno.TabIndex = 2;
            buttonStorno.Text = "Storno";
            AcceptButton = buttonOK;
            CancelButton = buttonStorno;
            ClientSize = new System.Drawing.Size(300, 132);
            Controls.Add(labelNazev);
            Controls.Add(textBoxNazev);
            Controls.Add(labelTyp);
            Controls.Add(textBoxTyp);
            Controls.Add(buttonOK);
            Controls.Add(buttonStorno);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SkupinaAddDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
