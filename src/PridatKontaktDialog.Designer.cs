using System.Windows.Forms;

namespace GastroSystem
{
    partial class PridatKontaktDialog
    {
        private System.Windows.Forms.Button buttonStorno;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Label labelPrava;
        private System.Windows.Forms.Label labelRole;
        private System.Windows.Forms.Label labelJmeno;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox textBoxJmeno;
        public System.Windows.Forms.ComboBox comboBoxTyp;
        public System.Windows.Forms.TextBox textBoxTelefon;
        public System.Windows.Forms.TextBox textBoxEmail;
        public System.Windows.Forms.TextBox textBoxIco;
        public System.Windows.Forms.TextBox textBoxDic;
        public System.Windows.Forms.TextBox textBoxAdresa;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label5;

        /// <summary>
        /// Uvolnit všechny používané prostředky.
        /// </summary>
        /// <param name="disposing">true, když by se měl spravovaný prostředek uvolnit; jinak false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kód generovaný pomocí Návrháře Windows Form

        /// <summary>
        /// Metoda vyžadovaná pro podporu Návrháře - neupravovat
        /// obsah této metody v editoru kódu.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonStorno = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.comboBoxTyp = new System.Windows.Forms.ComboBox();
            this.textBoxJmeno = new System.Windows.Forms.TextBox();
            this.labelPrava = new System.Windows.Forms.Label();
            this.labelRole = new System.Windows.Forms.Label();
            this.labelJmeno = new System.Windows.Forms.Label();
            this.textBoxIco = new System.Windows.Forms.TextBox();
            this.textBoxDic = new System.Windows.Forms.TextBox();
            this.textBoxTelefon = new System.Windows.Forms.TextBox();
            this.textBoxEmail = new System.Windows.Forms.TextBox();
            this.textBoxAdresa = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonStorno
            // 
            this.buttonStorno.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonStorno.Location = new System.Drawing.Point(194, 327);
            this.buttonStorno.Name = "buttonStorno";
            this.buttonStorno.Size = new System.Drawing.Size(100, 27);
            this.buttonStorno.TabIndex = 2;
            this.buttonStorno.Text = "Storno";
            this.buttonStorno.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(12, 327);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(100, 27);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "Přidat";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // comboBoxTyp
            // 
            this.comboBoxTyp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTyp.FormattingEnabled = true;
            this.comboBoxTyp.Location = new System.Drawing.Point(113, 15);
            this.comboBoxTyp.Name = "comboBoxTyp";
            this.comboBoxTyp.Size = new System.Drawing.Size(155, 21);
            this.comboBoxTyp.TabIndex = 0;
            // 
            // textBoxJmeno
            // 
            this.textBoxJmeno.Location = new System.Drawing.Point(113, 56);
            this.textBoxJmeno.MaxLength = 30;
            this.textBoxJmeno.Name = "textBoxJmeno";
            this.textBoxJmeno.Size = new System.Drawing.Size(155, 20);
            this.textBoxJmeno.TabIndex = 1;
            // 
            // labelPrava
            // 
            this.labelPrava.AutoSize = true;
            this.labelPrava.Location = new System.Drawing.Point(12, 149);
            this.labelPrava.Name = "labelPrava";
            this.labelPrava.Size = new System.Drawing.Size(25, 13);
            this.labelPrava.TabIndex = 11;
            this.labelPrava.Text = "Ičo:";
            // 
            // labelRole
            // 
            this.labelRole.AutoSize = true;
            this.labelRole.Location = new System.Drawing.Point(9, 59);
            this.labelRole.Name = "labelRole";
            this.labelRole.Size = new System.Drawing.Size(90, 13);
            this.labelRole.TabIndex = 8;
            this.labelRole.Text = "* Název / Jméno:";
            // 
            // labelJmeno
            // 
            this.labelJmeno.AutoSize = true;
            this.labelJmeno.Location = new System.Drawing.Point(9, 18);
            this.labelJmeno.Name = "labelJmeno";
            this.labelJmeno.Size = new System.Drawing.Size(35, 13);
            this.labelJmeno.TabIndex = 7;
            this.labelJmeno.Text = "* Typ:";
            // 
            // textBoxIco
            // 
            this.textBoxIco.Location = new System.Drawing.Point(113, 149);
            this.textBoxIco.MaxLength = 15;
            this.textBoxIco.Name = "textBoxIco";
            this.textBoxIco.Size = new System.Drawing.Size(83, 20);
            this.textBoxIco.TabIndex = 4;
            // 
            // textBoxDic
            // 
            this.textBoxDic.Location = new System.Drawing.Point(113, 172);
            this.textBoxDic.MaxLength = 15;
            this.textBoxDic.Name = "textBoxDic";
            this.textBoxDic.Size = new System.Drawing.Size(83, 20);
            this.textBoxDic.TabIndex = 5;
            // 
            // textBoxTelefon
            // 
            this.textBoxTelefon.Location = new System.Drawing.Point(113, 84);
            this.textBoxTelefon.MaxLength = 30;
            this.textBoxTelefon.Name = "textBoxTelefon";
            this.textBoxTelefon.Size = new System.Drawing.Size(155, 20);
            this.textBoxTelefon.TabIndex = 2;
            // 
            // textBoxEmail
            // 
            this.textBoxEmail.Location = new System.Drawing.Point(113, 110);
            this.textBoxEmail.MaxLength = 30;
            this.textBoxEmail.Name = "textBoxEmail";
            this.textBoxEmail.Size = new System.Drawing.Size(155, 20);
            this.textBoxEmail.TabIndex = 3;
            // 
            // textBoxAdresa
            // 
            this.textBoxAdresa.Location = new System.Drawing.Point(12, 228);
            this.textBoxAdresa.MaxLength = 30;
            this.textBoxAdresa.Name = "textBoxAdresa";
            this.textBoxAdresa.Size = new System.Drawing.Size(256, 20);
            this.textBoxAdresa.TabIndex = 65;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 175);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(26, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = "Dič:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 87);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "Tel. číslo:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 113);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 13);
            this.label3.TabIndex = 10;
            this.label3.Text = "Email:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 212);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(157, 13);
            this.label4.TabIndex = 13;
            this.label4.Text = "Adresa (ulice, čp., PSC, Město):";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.labelJmeno);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.labelRole);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.labelPrava);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.textBoxAdresa);
            this.panel1.Controls.Add(this.textBoxJmeno);
            this.panel1.Controls.Add(this.textBoxEmail);
            this.panel1.Controls.Add(this.comboBoxTyp);
            this.panel1.Controls.Add(this.textBoxTelefon);
            this.panel1.Controls.Add(this.textBoxIco);
            this.panel1.Controls.Add(this.textBoxDic);
            this.panel1.Location = new System.Drawing.Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(282, 299);
            this.panel1.TabIndex = 0;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(42, 270);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(189, 13);
            this.label5.TabIndex = 14;
            this.label5.Text = "Povinné údaje označeny hvězdičkou *";
            // 
            // PridatKontaktDialog
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.buttonStorno;
            this.ClientSize = new System.Drawing.Size(309, 366);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.buttonStorno);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PridatKontaktDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Přidání kontaktu";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
    }
}
