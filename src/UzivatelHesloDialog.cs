/*
 * Changes the password of one account: the caller passes the account and its stored password hash,
 * and the user types the old password once and the new one twice. OnFormClosing hashes the typed
 * old password through Sifrovani.ComputeHash with SHA1, compares it with the stored hash, then
 * checks that both new entries are filled and equal, showing an error and keeping the form open on
 * the first failure. OnFormClosed hashes the new password into HesloN, which the caller reads
 * together with Login.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GastroSystem
{
    public class UzivatelHesloDialog : Form
    {
        /// <summary>
        /// Login is copied from the account passed in.
        /// </summary>
        public string Login;
        /// <summary>
        /// Hash of the new password, set only when the dialog closes without Cancel.
        /// </summary>
        public string HesloN;
        private string hesloPom;
        private Uzivatel userPom = new Uzivatel();
        private string hesloBoxHash;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox textBoxHesloNew2;
        private System.Windows.Forms.TextBox textBoxHesloNew;
        private System.Windows.Forms.Label labelHesloNew2;
        private System.Windows.Forms.Label labelHesloNew;
        private System.Windows.Forms.Button buttonStorno;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.TextBox textBoxHeslo;
        private System.Windows.Forms.Label labelHeslo;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// heslo must be in the same form ComputeHash returns, because it is compared as a string
        /// with the hash of the typed text.
        /// </summary>
        public UzivatelHesloDialog(Uzivatel user, string heslo)
        {
            InitializeComponent();
            userPom = user;
            Login = user.Login;
            hesloPom = heslo;  
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (e.Cancel || this.DialogResult == DialogResult.Cancel)
                return;
            // The close is blocked first, and only the final else allows it.
            e.Cancel = true;
            if (String.IsNullOrEmpty(this.textBoxHeslo.Text))
                Hlaseni.Chyba("Původní heslo není vyplněno.", this.textBoxHeslo);
            else
            {
                hesloBoxHash = 
                        Sifrovani.ComputeHash(this.textBoxHeslo.Text,
                        new System.Security.Cryptography.SHA1CryptoServiceProvider());
                // The old password is checked before the new fields, so a wrong old password is
                // reported even when the new entries are empty.
                if (hesloBoxHash != hesloPom)
                    Hlaseni.Chyba("Zadali jste špatně původní heslo.", this.textBoxHeslo);
                else if (String.IsNullOrEmpty(this.textBoxHesloNew.Text))
                    Hlaseni.Chyba("Nové heslo není vyplněno.", this.textBoxHesloNew);
                else if (String.IsNullOrEmpty(this.textBoxHesloNew2.Text))
                    Hlaseni.Chyba("Opakované zadání nového hesla není vyplněno.", this.textBoxHesloNew2);
                else if (this.textBoxHesloNew2.Text != this.textBoxHesloNew.Text)
                    Hlaseni.Chyba("Nové heslo a znovu zadané nové heslo není shodné.", this.textBoxHesloNew);
                else
                    e.Cancel = false;
            }
                
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            if (this.DialogResult == DialogResult.Cancel)
                return;
            // Runs only after validation passed, so the new entries are non-empty and equal; only
            // their hash leaves the dialog.
            HesloN =
                       Sifrovani.ComputeHash(this.textBoxHesloNew.Text,
                       new System.Security.Cryptography.SHA1CryptoServiceProvider());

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
            this.textBoxHesloNew2 = new System.Windows.Forms.TextBox();
            this.textBoxHesloNew = new System.Windows.Forms.TextBox();
            this.labelHesloNew2 = new System.Windows.Forms.Label();
            this.labelHesloNew = new System.Windows.Forms.Label();
            this.buttonStorno = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.textBoxHeslo = new System.Windows.Forms.TextBox();
            this.labelHeslo = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // textBoxHesloNew2
            // 
            this.textBoxHesloNew2.Location = new System.Drawing.Point(149, 90);
            this.textBoxHesloNew2.MaxLength = 15;
            this.textBoxHesloNew2.Name = "textBoxHesloNew2";
            this.textBoxHesloNew2.PasswordChar = '*';
            this.textBoxHesloNew2.Size = new System.Drawing.Size(121, 20);
            this.textBoxHesloNew2.TabIndex = 2;
            // 
            // textBoxHesloNew
            // 
            this.textBoxHesloNew.Location = new System.Drawing.Point(149, 62);
            this.textBoxHesloNew.MaxLength = 15;
            this.textBoxHesloNew.Name = "textBoxHesloNew";
            this.textBoxHesloNew.PasswordChar = '*';
            this.textBoxHesloNew.Size = new System.Drawing.Size(121, 20);
            this.textBoxHesloNew.TabIndex = 1;
            // 
            // labelHesloNew2
            // 
            this.labelHesloNew2.AutoSize = true;
            this.labelHesloNew2.Location = new System.Drawing.Point(10, 93);
            this.labelHesloNew2.Name = "labelHesloNew2";
            this.labelHesloNew2.Size = new System.Drawing.Size(96, 13);
            this.labelHesloNew2.TabIndex = 8;
            this.labelHesloNew2.Text = "Nové heslo znovu:";
            // 
            // labelHesloNew
            // 
            this.labelHesloNew.AutoSize = true;
            this.labelHesloNew.Location = new System.Drawing.Point(10, 65);
            this.labelHesloNew.Name = "labelHesloNew";
            this.labelHesloNew.Size = new System.Drawing.Size(64, 13);
            this.labelHesloNew.TabIndex = 7;
            this.labelHesloNew.Text = "Nové heslo:";
            // 
            // buttonStorno
            // 
            this.buttonStorno.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonStorno.Location = new System.Drawing.Point(169, 129);
            this.buttonStorno.Name = "buttonStorno";
            this.buttonStorno.Size = new System.Drawing.Size(101, 23);
            this.buttonStorno.TabIndex = 4;
            this.buttonStorno.Text = "Storno";
            this.buttonStorno.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(11, 129);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(101, 23);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "Změnit";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // textBoxHeslo
            // 
            this.textBoxHeslo.Location = new System.Drawing.Point(149, 34);
            this.textBoxHeslo.MaxLength = 15;
            this.textBoxHeslo.Name = "textBoxHeslo";
            this.textBoxHeslo.PasswordChar = '*';
            this.textBoxHeslo.Size = new System.Drawing.Size(121, 20);
            this.textBoxHeslo.TabIndex = 0;
            // 
            // labelHeslo
            // 
            this.labelHeslo.AutoSize = true;
            this.labelHeslo.Location = new System.Drawing.Point(10, 37);
            this.labelHeslo.Name = "labelHeslo";
            this.labelHeslo.Size = new System.Drawing.Size(37, 13);
            this.labelHeslo.TabIndex = 6;
            this.labelHeslo.Text = "Heslo:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(224, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Změna hesla aktuálně přihlášeného uživatele.";
            // 
            // UzivatelHesloDialog
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonStorno;
            this.ClientSize = new System.Drawing.Size(282, 164);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxHeslo);
            this.Controls.Add(this.labelHeslo);
            this.Controls.Add(this.textBoxHesloNew2);
            this.Controls.Add(this.textBoxHesloNew);
            this.Controls.Add(this.labelHesloNew2);
            this.Controls.Add(this.labelHesloNew);
            this.Controls.Add(this.buttonStorno);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UzivatelHesloDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Změna hesla";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
