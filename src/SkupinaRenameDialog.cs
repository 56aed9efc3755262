/*
 * Shows a group's current name read-only and asks for a new one; the caller reads the public
 * textBoxNazevNew after an OK result. Closing with OK, by the button or by Enter, is refused while
 * the new name is empty, so the dialog stays open until a name is typed.
 */
using System;
using System.Windows.Forms;

namespace GastroSystem
{
    /// <summary>
    /// Asks for the new name of a group; the new name is required.
    /// </summary>
    public class SkupinaRenameDialog : Form
    {
        private Label labelNazev;
        private TextBox textBoxNazev;
        private Label labelNazevNew;
        public TextBox textBoxNazevNew;
        private Button buttonOK;
        private Button buttonStorno;
        private System.ComponentModel.IContainer components = null;

        public SkupinaRenameDialog(string nazev)
        {
            InitializeComponent();
            textBoxNazev.Text = nazev;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // Storno or Esc skips the check so the dialog can be dismissed without a name, and a
            // close another handler already cancelled is left as it is.
            if (e.Cancel || DialogResult == DialogResult.Cancel)
                return;
            e.Cancel = String.IsNullOrEmpty(textBoxNazevNew.Text);
            if (e.Cancel)
                Hlaseni.Chyba("Nový název není vyplněn.", textBoxNazevNew);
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
            labelNazevNew = new Label();
            textBoxNazevNew = new TextBox();
            buttonOK = new Button();
            buttonStorno = new Button();
            SuspendLayout();
            labelNazev.AutoSize = true;
            labelNazev.Location = new System.Drawing.Point(12, 18);
            labelNazev.Name = "labelNazev";
            labelNazev.Text = "Název:";
            textBoxNazev.Location = new System.Drawing.Point(100, 15);
            textBoxNazev.Name = "textBoxNazev";
            textBoxNazev.ReadOnly = true;
            textBoxNazev.Size = new System.Drawing.Size(200, 20);
            textBoxNazev.TabStop = false;
            labelNazevNew.AutoSize = true;
            labelNazevNew.Location = new System.Drawing.Point(12, 52);
            labelNazevNew.Name = "labelNazevNew";
            labelNazevNew.Text = "*Nový název:";
            textBoxNazevNew.Location = new System.Drawing.Point(100, 49);
            textBoxNazevNew.MaxLength = 100;
            textBoxNazevNew.Name = "textBoxNazevNew";
            textBoxNazevNew.Size = new System.Drawing.Size(200, 20);
            textBoxNazevNew.TabIndex = 0;
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Location = new System.Drawing.Point(100, 88);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new System.Drawing.Size(96, 30);
            buttonOK.TabIndex = 1;
            buttonOK.Text = "Přejmenovat";
            buttonStorno.DialogResult = DialogResult.Cancel;
            buttonStorno.Location = new System.Drawing.Point(204, 88);
            buttonStorno.Name = "buttonStorno";
            buttonStorno.Size = new System.Drawing.Size(96, 30);
            buttonStorno.TabIndex = 2;
            buttonStorno.Text = "Storno";
            AcceptButton = buttonOK;
            CancelButton = buttonStorno;
            ClientSize = new System.Drawing.Size(320, 132);
            Controls.Add(labelNazev);
            Controls.Add(textBoxNazev);
            Controls.Add(labelNazevNew);
            Controls.Add(textBoxNazevNew);
            Controls.Add(buttonOK);
            Controls.Add(buttonStorno);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SkupinaRenameDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Přejmenovat skupinu";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
