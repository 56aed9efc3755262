/*
 * Collects a login and a password. Closing with OK is held back until both boxes are filled, and
 * the message names the empty box and puts the focus on it. After the form has closed, the typed
 * texts are copied into the public fields Login and Heslo, which the caller reads once ShowDialog
 * returns.
 */
using System;
using System.Windows.Forms;

namespace GastroSystem
{
    /// <summary>
    /// Asks for login and password. The main window checks the pair against table Uzivatel.
    /// </summary>
    public class PrihlaseniDialog : Form
    {
        private Label labelLogin;
        private TextBox textBoxLogin;
        private Label labelHeslo;
        private TextBox textBoxHeslo;
        private Button buttonOK;
        private Button buttonStorno;
        /// <summary>
        /// Stays empty until the form has closed.
        /// </summary>
        public string Login = "";
        public string Heslo = "";
        private System.ComponentModel.IContainer components = null;

        public PrihlaseniDialog()
        {
            InitializeComponent();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // A close already cancelled by another handler, or a close with the Cancel result,
            // passes without any check.
            if (e.Cancel || DialogResult == DialogResult.Cancel)
                return;
            // Every other close, OK included, is stopped first and allowed again only when both
            // boxes have text.
            e.Cancel = true;
            if (String.IsNullOrEmpty(textBoxLogin.Text))
                Hlaseni.Chyba("Login není vyplněn.", textBoxLogin);
            else if (String.IsNullOrEmpty(textBoxHeslo.Text))
                Hlaseni.Chyba("Heslo není vyplněno.", textBoxHeslo);
            else
                e.Cancel = false;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            // Copied on every close, cancel included, so the values can still be read after the
            // dialog is disposed.
            Login = textBoxLogin.Text;
            Heslo = textBoxHeslo.Text;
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
            labelLogin = new Label();
            textBoxLogin = new TextBox();
            labelHeslo = new Label();
            textBoxHeslo = new TextBox();
            buttonOK = new Button();
            buttonStorno = new Button();
            SuspendLayout();
            labelLogin.AutoSize = true;
            labelLogin.Location = new System.Drawing.Point(12, 20);
            labelLogin.Name = "labelLogin";
            labelLogin.Text = "Login:";
            textBoxLogin.Location = new System.Drawing.Point(92, 17);
            textBoxLogin.MaxLength = 50;
            textBoxLogin.Name = "textBoxLogin";
            textBoxLogin.Size = new System.Drawing.Size(180, 20);
            textBoxLogin.TabIndex = 0;
            labelHeslo.AutoSize = true;
            labelHeslo.Location = new System.Drawing.Point(12, 54);
            labelHeslo.Name = "labelHeslo";
            labelHeslo.Text = "Heslo:";
            textBoxHeslo.Location = new System.Drawing.Point(92, 51);
            textBoxHeslo.Name = "textBoxHeslo";
            textBoxHeslo.PasswordChar = '*';
            textBoxHeslo.Size = new System.Drawing.Size(180, 20);
            textBoxHeslo.TabIndex = 1;
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Location = new System.Drawing.Point(92, 90);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new System.Drawing.Size(86, 30);
            buttonOK.TabIndex = 2;
            buttonOK.Text = "Přihlásit";
            buttonStorno.DialogResult = DialogResult.Cancel;
            buttonStorno.Location = new System.Drawing.Point(186, 90);
            buttonStorno.Name = "buttonStorno";
            buttonStorno.Size = new System.Drawing.Size(86, 30);
            buttonStorno.TabIndex = 3;
            buttonStorno.Text = "Storno";
            AcceptButton = buttonOK;
            CancelButton = buttonStorno;
            ClientSize = new System.Drawing.Size(290, 135);
            Controls.Add(labelLogin);
            Controls.Add(textBoxLogin);
            Controls.Add(labelHeslo);
            Controls.Add(textBoxHeslo);
            Controls.Add(buttonOK);
            Controls.Add(buttonStorno);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PrihlaseniDialog";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Přihlášení";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
