/*
 * Lets the user pick an existing account by login, shows its current name, role and rights
 * read-only, and collects optional new values for them; the file also defines the account record
 * and a growable array collection of accounts. The constructor copies the accounts into polePom in
 * the same order as the login combo items, so a combo index also indexes polePom. OnFormClosing
 * validates the input and records in three flags which new fields were left empty. OnFormClosed
 * then builds User and RoleS, taking each value either from the input or, when its flag is false,
 * from the selected stored account. The caller reads User and RoleS once the dialog has closed
 * without Cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace GastroSystem
{
    public class UpravitUzivateleDialog : Form
    {
        /// <summary>
        /// Result for the caller, filled in OnFormClosed; Heslo holds a hash from
        /// Sifrovani.ComputeHash, not plain text.
        /// </summary>
        public Uzivatel User = new Uzivatel();
        /// <summary>
        /// The chosen role travels to the caller only as this name, because OnFormClosed never sets
        /// User.Role.
        /// </summary>
        public string RoleS;
        /// <summary>
        /// Copy of the passed accounts, index-aligned with comboBoxLogin items.
        /// </summary>
        private Uzivatel[] polePom;
        /// <summary>
        /// These start true and are set false in OnFormClosing when the matching new field is
        /// empty; false means keep the stored value.
        /// </summary>
        private Boolean jmenoZ = true;
        private Boolean roleZ = true;
        private Boolean hesloZ = true;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonStorno;
        private System.Windows.Forms.ComboBox comboBoxRoleNew;
        private System.Windows.Forms.TextBox textBoxPrava;
        private System.Windows.Forms.TextBox textBoxJmeno;
        private System.Windows.Forms.Label labelPrava;
        private System.Windows.Forms.Label labelRole;
        private System.Windows.Forms.Label labelJmeno;
        private System.Windows.Forms.Label labelLogin;
        private System.Windows.Forms.TextBox textBoxHesloNew2;
        private System.Windows.Forms.TextBox textBoxHesloNew;
        private System.Windows.Forms.Label labelHeslo2;
        private System.Windows.Forms.Label labelHeslo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBoxLogin;
        private System.Windows.Forms.TextBox textBoxRole;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panelNew;
        private System.Windows.Forms.TextBox textBoxPravaNew;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxJmenoNew;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panelOld;
        private System.Windows.Forms.Label labelPanelNew;
        private System.Windows.Forms.Label label5;

        /// <summary>
        /// pole must hold at least pocet entries; with pocet 0 the login list stays empty and OK
        /// can never pass validation.
        /// </summary>
        public UpravitUzivateleDialog(Uzivatel[] pole, int pocet)
        {
            InitializeComponent();
            polePom = new Uzivatel[pocet];
            for (int i = 0; i < pocet; i++)
            {
                this.comboBoxLogin.Items.Add(pole[i].Login);              
                polePom[i] = pole[i];
            }

            // Role items are enum names in GetNames order, so comboBoxRoleNew.SelectedIndex is a
            // position in that list.
            foreach (string s in Enum.GetNames(typeof(Role)))
            {
                this.comboBoxRoleNew.Items.Add(s);
            }
        }

        /// <summary>
        /// Refills the read-only boxes from the account at the same index as the chosen login.
        /// </summary>
        private void comboBoxLogin_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.textBoxJmeno.Text = polePom[this.comboBoxLogin.SelectedIndex].Jmeno;
            this.textBoxRole.Text = polePom[this.comboBoxLogin.SelectedIndex].Role.ToString();
            this.textBoxPrava.Text = polePom[this.comboBoxLogin.SelectedIndex].Prava.ToString();
        }

        private void comboBoxRoleNew_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rights are the position of the chosen role name; picking the third name gives "2",
            // which OnFormClosed parses into User.Prava.
            this.textBoxPravaNew.Text = this.comboBoxRoleNew.SelectedIndex.ToString();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // Storno and an already cancelled close skip validation entirely.
            if (e.Cancel || this.DialogResult == DialogResult.Cancel)
                return;
            // The close is blocked first, and only the final branch allows it again, so any failed
            // check keeps the dialog open.
            e.Cancel = true;
            if (this.comboBoxLogin.SelectedItem == null)
                Hlaseni.Chyba("Nevybrali jste login uživatele, kterého chcete upravit.", this.comboBoxLogin);
            else if (this.textBoxHesloNew2.Text != this.textBoxHesloNew.Text)
                Hlaseni.Chyba("Heslo a znovu zadané heslo není shodné.", this.textBoxHesloNew);
            else
            {
                // Empty new fields mean "leave unchanged", as the hint label in the new-values
                // panel says.
                if (String.IsNullOrEmpty(this.textBoxJmenoNew.Text))
                    jmenoZ = false;
                if (String.IsNullOrEmpty(this.textBoxHesloNew.Text))
                    hesloZ = false;
                if (this.comboBoxRoleNew.SelectedItem == null)
                    roleZ = false;
                e.Cancel = false;
            }      
        }

        /// <summary>
        /// Reached only after OnFormClosing let the close through, so comboBoxLogin.SelectedItem is
        /// set here.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            if (this.DialogResult == DialogResult.Cancel)
                return; 
            this.User.Login = this.comboBoxLogin.SelectedItem.ToString();

            if (jmenoZ)
            {
                this.User.Jmeno = this.textBoxJmenoNew.Text;
            }
            else
            {
                this.User.Jmeno = polePom[this.comboBoxLogin.SelectedIndex].Jmeno;
            }

            if (roleZ)
            {
                this.RoleS = (string)this.comboBoxRoleNew.SelectedItem;
                // textBoxPravaNew is read-only and filled only by
                // comboBoxRoleNew_SelectedIndexChanged, so it holds the index digits.
                this.User.Prava = int.Parse(this.textBoxPravaNew.Text);
            }
            else
            {
                this.RoleS = polePom[this.comboBoxLogin.SelectedIndex].Role.ToString();
                this.User.Prava = polePom[this.comboBoxLogin.SelectedIndex].Prava;
            }

            if (hesloZ)
            {
                // The new password is stored as a SHA1 hash, the same form UzivatelHesloDialog
                // compares against.
                this.User.Heslo =
                       Sifrovani.ComputeHash(this.textBoxHesloNew.Text,
                       new System.Security.Cryptography.SHA1CryptoServiceProvider());            
            }
            else
            {                
                this.User.Heslo = polePom[this.comboBoxLogin.SelectedIndex].Heslo;
            }                          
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
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonStorno = new System.Windows.Forms.Button();
            this.comboBoxRoleNew = new System.Windows.Forms.ComboBox();
            this.textBoxPrava = new System.Windows.Forms.TextBox();
            this.textBoxJmeno = new System.Windows.Forms.TextBox();
            this.labelPrava = new System.Windows.Forms.Label();
            this.labelRole = new System.Windows.Forms.Label();
            this.labelJmeno = new System.Windows.Forms.Label();
            this.labelLogin = new System.Windows.Forms.Label();
            this.textBoxHesloNew2 = new System.Windows.Forms.TextBox();
            this.textBoxHesloNew = new System.Windows.Forms.TextBox();
            this.labelHeslo2 = new System.Windows.Forms.Label();
            this.labelHeslo = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxLogin = new System.Windows.Forms.ComboBox();
            this.textBoxRole = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panelNew = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.labelPanelNew = new System.Windows.Forms.Label();
            this.textBoxJmenoNew = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxPravaNew = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panelOld = new System.Windows.Forms.Panel();
            this.panelNew.SuspendLayout();
            this.panelOld.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(22, 467);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(101, 23);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "Upravit";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonStorno
            // 
            this.buttonStorno.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonStorno.Location = new System.Drawing.Point(275, 467);
            this.buttonStorno.Name = "buttonStorno";
            this.buttonStorno.Size = new System.Drawing.Size(101, 23);
            this.buttonStorno.TabIndex = 1;
            this.buttonStorno.Text = "Storno";
            this.buttonStorno.UseVisualStyleBackColor = true;
            // 
            // comboBoxRoleNew
            // 
            this.comboBoxRoleNew.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRoleNew.FormattingEnabled = true;
            this.comboBoxRoleNew.Location = new System.Drawing.Point(154, 78);
            this.comboBoxRoleNew.Name = "comboBoxRoleNew";
            this.comboBoxRoleNew.Size = new System.Drawing.Size(174, 21);
            this.comboBoxRoleNew.TabIndex = 1;
            this.comboBoxRoleNew.SelectedIndexChanged += new System.EventHandler(this.comboBoxRoleNew_SelectedIndexChanged);
            // 
            // textBoxPrava
            // 
            this.textBoxPrava.Location = new System.Drawing.Point(154, 126);
            this.textBoxPrava.Name = "textBoxPrava";
            this.textBoxPrava.ReadOnly = true;
            this.textBoxPrava.Size = new System.Drawing.Size(174, 20);
            this.textBoxPrava.TabIndex = 3;
            // 
            // textBoxJmeno
            // 
            this.textBoxJmeno.Location = new System.Drawing.Point(154, 71);
            this.textBoxJmeno.MaxLength = 30;
            this.textBoxJmeno.Name = "textBoxJmeno";
            this.textBoxJmeno.ReadOnly = true;
            this.textBoxJmeno.Size = new System.Drawing.Size(174, 20);
            this.textBoxJmeno.TabIndex = 1;
            // 
            // labelPrava
            // 
            this.labelPrava.AutoSize = true;
            this.labelPrava.Location = new System.Drawing.Point(21, 129);
            this.labelPrava.Name = "labelPrava";
            this.labelPrava.Size = new System.Drawing.Size(70, 13);
            this.labelPrava.TabIndex = 8;
            this.labelPrava.Text = "Práva (číslo):";
            // 
            // labelRole
            // 
            this.labelRole.AutoSize = true;
            this.labelRole.Location = new System.Drawing.Point(21, 81);
            this.labelRole.Name = "labelRole";
            this.labelRole.Size = new System.Drawing.Size(32, 13);
            this.labelRole.TabIndex = 7;
            this.labelRole.Text = "Role:";
            // 
            // labelJmeno
            // 
            this.labelJmeno.AutoSize = true;
            this.labelJmeno.Location = new System.Drawing.Point(21, 74);
            this.labelJmeno.Name = "labelJmeno";
            this.labelJmeno.Size = new System.Drawing.Size(93, 13);
            this.labelJmeno.TabIndex = 6;
            this.labelJmeno.Text = "Jméno a příjmení:";
            // 
            // labelLogin
            // 
            this.labelLogin.AutoSize = true;
            this.labelLogin.Location = new System.Drawing.Point(21, 45);
            this.labelLogin.Name = "labelLogin";
            this.labelLogin.Size = new System.Drawing.Size(111, 13);
            this.labelLogin.TabIndex = 5;
            this.labelLogin.Text = "Login ( nelze upravit ):";
            // 
            // textBoxHesloNew2
            // 
            this.textBoxHesloNew2.Location = new System.Drawing.Point(154, 166);
            this.textBoxHesloNew2.MaxLength = 15;
            this.textBoxHesloNew2.Name = "textBoxHesloNew2";
            this.textBoxHesloNew2.PasswordChar = '*';
            this.textBoxHesloNew2.Size = new System.Drawing.Size(174, 20);
            this.textBoxHesloNew2.TabIndex = 4;
            // 
            // textBoxHesloNew
            // 
            this.textBoxHesloNew.Location = new System.Drawing.Point(154, 138);
            this.textBoxHesloNew.MaxLength = 15;
            this.textBoxHesloNew.Name = "textBoxHesloNew";
            this.textBoxHesloNew.PasswordChar = '*';
            this.textBoxHesloNew.Size = new System.Drawing.Size(174, 20);
            this.textBoxHesloNew.TabIndex = 3;
            // 
            // labelHeslo2
            // 
            this.labelHeslo2.AutoSize = true;
            this.labelHeslo2.Location = new System.Drawing.Point(21, 169);
            this.labelHeslo2.Name = "labelHeslo2";
            this.labelHeslo2.Size = new System.Drawing.Size(96, 13);
            this.labelHeslo2.TabIndex = 10;
            this.labelHeslo2.Text = "Nové heslo znovu:";
            // 
            // labelHeslo
            // 
            this.labelHeslo.AutoSize = true;
            this.labelHeslo.Location = new System.Drawing.Point(21, 141);
            this.labelHeslo.Name = "labelHeslo";
            this.labelHeslo.Size = new System.Drawing.Size(64, 13);
            this.labelHeslo.TabIndex = 9;
            this.labelHeslo.Text = "Nové heslo:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(65, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(240, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Vyberte LOGIN uživatele, kterého chcete upravit.";
            // 
            // comboBoxLogin
            // 
            this.comboBoxLogin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLogin.FormattingEnabled = true;
            this.comboBoxLogin.Location = new System.Drawing.Point(154, 42);
            this.comboBoxLogin.Name = "comboBoxLogin";
            this.comboBoxLogin.Size = new System.Drawing.Size(174, 21);
            this.comboBoxLogin.TabIndex = 0;
            this.comboBoxLogin.SelectedIndexChanged += new System.EventHandler(this.comboBoxLogin_SelectedIndexChanged);
            // 
            // textBoxRole
            // 
            this.textBoxRole.Location = new System.Drawing.Point(154, 100);
            this.textBoxRole.Name = "textBoxRole";
            this.textBoxRole.ReadOnly = true;
            this.textBoxRole.Size = new System.Drawing.Size(174, 20);
            this.textBoxRole.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(21, 103);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Role:";
            // 
            // panelNew
            // 
            this.panelNew.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.panelNew.Controls.Add(this.label5);
            this.panelNew.Controls.Add(this.labelPanelNew);
            this.panelNew.Controls.Add(this.textBoxJmenoNew);
            this.panelNew.Controls.Add(this.label4);
            this.panelNew.Controls.Add(this.textBoxPravaNew);
            this.panelNew.Controls.Add(this.comboBoxRoleNew);
            this.panelNew.Controls.Add(this.label3);
            this.panelNew.Controls.Add(this.labelHeslo);
            this.panelNew.Controls.Add(this.labelRole);
            this.panelNew.Controls.Add(this.labelHeslo2);
            this.panelNew.Controls.Add(this.textBoxHesloNew);
            this.panelNew.Controls.Add(this.textBoxHesloNew2);
            this.panelNew.Location = new System.Drawing.Point(22, 212);
            this.panelNew.Name = "panelNew";
            this.panelNew.Size = new System.Drawing.Size(354, 237);
            this.panelNew.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(65, 210);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(221, 13);
            this.label5.TabIndex = 11;
            this.label5.Text = "Nevyplněné informace zůstanou beze změny.";
            // 
            // labelPanelNew
            // 
            this.labelPanelNew.AutoSize = true;
            this.labelPanelNew.Location = new System.Drawing.Point(65, 11);
            this.labelPanelNew.Name = "labelPanelNew";
            this.labelPanelNew.Size = new System.Drawing.Size(252, 13);
            this.labelPanelNew.TabIndex = 5;
            this.labelPanelNew.Text = "V tomto panelu lze zadat nové informace o uživateli.";
            // 
            // textBoxJmenoNew
            // 
            this.textBoxJmenoNew.Location = new System.Drawing.Point(154, 47);
            this.textBoxJmenoNew.MaxLength = 30;
            this.textBoxJmenoNew.Name = "textBoxJmenoNew";
            this.textBoxJmenoNew.Size = new System.Drawing.Size(174, 20);
            this.textBoxJmenoNew.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(21, 50);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(93, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Jméno a příjmení:";
            // 
            // textBoxPravaNew
            // 
            this.textBoxPravaNew.Location = new System.Drawing.Point(154, 110);
            this.textBoxPravaNew.Name = "textBoxPravaNew";
            this.textBoxPravaNew.ReadOnly = true;
            this.textBoxPravaNew.Size = new System.Drawing.Size(174, 20);
            this.textBoxPravaNew.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(21, 113);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Práva (číslo):";
            // 
            // panelOld
            // 
            this.panelOld.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.panelOld.Controls.Add(this.labelLogin);
            this.panelOld.Controls.Add(this.labelJmeno);
            this.panelOld.Controls.Add(this.label1);
            this.panelOld.Controls.Add(this.label2);
            this.panelOld.Controls.Add(this.labelPrava);
            this.panelOld.Controls.Add(this.textBoxRole);
            this.panelOld.Controls.Add(this.textBoxJmeno);
            this.panelOld.Controls.Add(this.comboBoxLogin);
            this.panelOld.Controls.Add(this.textBoxPrava);
            this.panelOld.Location = new System.Drawing.Point(22, 21);
            this.panelOld.Name = "panelOld";
            this.panelOld.Size = new System.Drawing.Size(354, 167);
            this.panelOld.TabIndex = 0;
            // 
            // UpravitUzivateleDialog
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonStorno;
            this.ClientSize = new System.Drawing.Size(397, 521);
            this.Controls.Add(this.panelOld);
            this.Controls.Add(this.panelNew);
            this.Controls.Add(this.buttonStorno);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpravitUzivateleDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Úprava uživatele";
            this.panelNew.ResumeLayout(false);
            this.panelNew.PerformLayout();
            this.panelOld.ResumeLayout(false);
            this.panelOld.PerformLayout();
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Plain account record with login, password hash, name, role and a numeric rights value.
    /// </summary>
    public class Uzivatel
    {
        private string login;
        private string heslo;
        private string jmeno;
        private Role role;
        private int prava;

        public String Login
        {
            get { return login; }
            set { login = value; }
        }

        public String Heslo
        {
            get { return heslo; }
            set { heslo = value; }
        }

        public String Jmeno
        {
            get { return jmeno; }
            set { jmeno = value; }
        }

        public Role Role
        {
            get { return role; }
            set { role = value; }
        }

        public int Prava
        {
            get { return prava; }
            set { prava = value; }
        }

        /// <summary>
        /// Account without a password: Heslo is empty and Prava is 0.
        /// </summary>
        public Uzivatel(String login, String jmeno, Role role)
        {
            this.Login = login;
            this.Heslo = "";
            this.Jmeno = jmeno;
            this.Role = role;
            this.Prava = 0;
        }

        public Uzivatel(String login, String heslo, String jmeno, Role role, int prava)
        {
            this.Login = login;
            this.Heslo = heslo;
            this.Jmeno = jmeno;
            this.Role = role;
            this.Prava = prava;
        }

        /// <summary>
        /// Empty account with role Žádná, used as the starting value of the dialog result.
        /// </summary>
        public Uzivatel()
        {
            this.Login = "";
            this.Heslo = "";
            this.Jmeno = "";
            this.Role = Role.Žádná;
            this.Prava = 0;
        }
    }

    /// <summary>
    /// Growable array of accounts whose first Pocet slots are in use, and the rest of the array is
    /// null.
    /// </summary>
    public class Uzivatele : System.Collections.IEnumerable
    {
        public Uzivatel[] pole;
        private int pocet;
        private int aktualni;

        public int Pocet
        {
            get { return pocet; }
            private set { pocet = value; }
        }

        public int Aktualni
        {
            get { return aktualni; }
            set { aktualni = value; }
        }

        /// <summary>
        /// Yields only the used slots, never the null tail.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator()
        {
            for (int i = 0; i < Pocet; i++)
                yield return pole[i];
        }

        /// <summary>
        /// Přidá nového uživatele do celkové kolekce
        /// </summary>
        /// <param name="uzivatel">Uživatel, který se má přidat</param>
        public void Pridej(Uzivatel uzivatel)
        {
            if (this.pole == null)
                this.pole = new Uzivatel[4];

            // When full, capacity doubles: with 4 slots holding 4 accounts, a fifth add copies
            // them into 8 slots, stores the new one at index 4 and makes Pocet 5.
            if (this.pole.Length == Pocet)
            {
                Uzivatel[] p = new Uzivatel[this.pole.Length * 2]; ;
                this.pole.CopyTo(p, 0);
                this.pole = p;
            }

            this.pole[Pocet++] = uzivatel;
        }

        public void Vymaz(int index)
        {
            // An out-of-range index is ignored rather than reported.
            if (index < 0 || index >= Pocet)
                return;

            // Shifts later entries one place left; removing index 0 from [a, b, c] gives [b, c,
            // null] with Pocet 2.
            for (int i = index; i < Pocet-1; i++)
                this.pole[i] = this.pole[i + 1];

            // Clears the vacated last slot so the unused tail stays null.
            this.pole[Pocet - 1] = null;
            Pocet--;
        }

        public Uzivatel DejUzivatele(int index)
        {
            return this.pole[index];
        }
    }
}
