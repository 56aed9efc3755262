using System;

namespace GastroSystem
{
    partial class AdresarDialog
    {
        private System.Windows.Forms.DataGridView dataGridViewKontakty;

        private System.Windows.Forms.Button buttonNacist;
        private System.Windows.Forms.Button buttonStorno;
        private System.Windows.Forms.Button buttonPridat;
        private System.Windows.Forms.Button buttonVymazat;
        private System.Windows.Forms.Panel panelTlacitka;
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
            this.dataGridViewKontakty = new System.Windows.Forms.DataGridView();
            this.IDColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TypColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NazevColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IcoColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DicColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TelefonColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.emailColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.adresaColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonNacist = new System.Windows.Forms.Button();
            this.buttonStorno = new System.Windows.Forms.Button();
            this.buttonPridat = new System.Windows.Forms.Button();
            this.buttonVymazat = new System.Windows.Forms.Button();
            this.panelTlacitka = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewKontakty)).BeginInit();
            this.panelTlacitka.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewKontakty
            // 
            this.dataGridViewKontakty.AllowUserToAddRows = false;
            this.dataGridViewKontakty.AllowUserToDeleteRows = false;
            this.dataGridViewKontakty.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewKontakty.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewKontakty.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IDColumn,
            this.TypColumn,
            this.NazevColumn,
            this.IcoColumn,
            this.DicColumn,
            this.TelefonColumn,
            this.emailColumn,
            this.adresaColumn});
            this.dataGridViewKontakty.Location = new System.Drawing.Point(12, 74);
            this.dataGridViewKontakty.Name = "dataGridViewKontakty";
            this.dataGridViewKontakty.Size = new System.Drawing.Size(1056, 422);
            this.dataGridViewKontakty.TabIndex = 0;
            this.dataGridViewKontakty.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridViewKontakty_CellBeginEdit);
            this.dataGridViewKontakty.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewKontakty_CellEndEdit);
            this.dataGridViewKontakty.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewKontakty_DataError);
            this.dataGridViewKontakty.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dataGridViewKontakty_UserDeletingRow);
            // 
            // IDColumn
            // 
            this.IDColumn.HeaderText = "ID";
            this.IDColumn.Name = "IDColumn";
            this.IDColumn.ReadOnly = true;
            this.IDColumn.Width = 70;
            // 
            // TypColumn
            // 
            this.TypColumn.HeaderText = "Typ";
            this.TypColumn.MaxInputLength = 30;
            this.TypColumn.Name = "TypColumn";
            // 
            // NazevColumn
            // 
            this.NazevColumn.HeaderText = "Název / Jméno";
            this.NazevColumn.MaxInputLength = 50;
            this.NazevColumn.Name = "NazevColumn";
            this.NazevColumn.Width = 150;
            // 
            // IcoColumn
            // 
            this.IcoColumn.HeaderText = "IČO";
            this.IcoColumn.MaxInputLength = 17;
            this.IcoColumn.Name = "IcoColumn";
            this.IcoColumn.Width = 90;
            // 
            // DicColumn
            // 
            this.DicColumn.HeaderText = "DIČ";
            this.DicColumn.MaxInputLength = 17;
            this.DicColumn.Name = "DicColumn";
            this.DicColumn.Width = 90;
            // 
            // TelefonColumn
            // 
            this.TelefonColumn.HeaderText = "Tel. číslo";
            this.TelefonColumn.MaxInputLength = 50;
            this.TelefonColumn.Name = "TelefonColumn";
            // 
            // emailColumn
            // 
            this.emailColumn.HeaderText = "Email";
            this.emailColumn.MaxInputLength = 50;
            this.emailColumn.Name = "emailColumn";
            this.emailColumn.Width = 135;
            // 
            // adresaColumn
            // 
            this.adresaColumn.HeaderText = "Adresa (ulice, čp., PSC, Město)";
            this.adresaColumn.MaxInputLength = 70;
            this.adresaColumn.Name = "adresaColumn";
            this.adresaColumn.Width = 250;
            // 
            // buttonNacist
            // 
            this.buttonNacist.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.buttonNacist.Location = new System.Drawing.Point(13, 9);
            this.buttonNacist.Name = "buttonNacist";
            this.buttonNacist.Size = new System.Drawing.Size(85, 44);
            this.buttonNacist.TabIndex = 0;
            this.buttonNacist.Text = "Načíst řádky";
            this.buttonNacist.UseVisualStyleBackColor = true;
            this.buttonNacist.Click += new System.EventHandler(this.buttonNacist_Click);
            // 
            // buttonStorno
            // 
            this.buttonStorno.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonStorno.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.buttonStorno.Location = new System.Drawing.Point(342, 9);
            this.buttonStorno.Name = "buttonStorno";
            this.buttonStorno.Size = new System.Drawing.Size(85, 44);
            this.buttonStorno.TabIndex = 3;
            this.buttonStorno.Text = "Zavřít";
            this.buttonStorno.UseVisualStyleBackColor = true;
            this.buttonStorno.Click += new System.EventHandler(this.buttonStorno_Click);
            // 
            // buttonPridat
            // 
            this.buttonPridat.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.buttonPridat.Location = new System.Drawing.Point(104, 9);
            this.buttonPridat.Name = "buttonPridat";
            this.buttonPridat.Size = new System.Drawing.Size(85, 44);
            this.buttonPridat.TabIndex = 1;
            this.buttonPridat.Text = "Přidat řádek";
            this.buttonPridat.UseVisualStyleBackColor = true;
            this.buttonPridat.Click += new System.EventHandler(this.buttonPridat_Click);
            // 
            // buttonVymazat
            // 
            this.buttonVymazat.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.buttonVymazat.Location = new System.Drawing.Point(195, 9);
            this.buttonVymazat.Name = "buttonVymazat";
            this.buttonVymazat.Size = new System.Drawing.Size(85, 44);
            this.buttonVymazat.TabIndex = 2;
            this.buttonVymazat.Text = "Vymazat řádky";
            this.buttonVymazat.UseVisualStyleBackColor = true;
            this.buttonVymazat.Click += new System.EventHandler(this.buttonVymazat_Click);
            // 
            // panelTlacitka
            // 
            this.panelTlacitka.BackColor = System.Drawing.Color.Navy;
            this.panelTlacitka.Controls.Add(this.buttonNacist);
            this.panelTlacitka.Controls.Add(this.buttonVymazat);
            this.panelTlacitka.Controls.Add(this.buttonStorno);
            this.panelTlacitka.Controls.Add(this.buttonPridat);
            this.panelTlacitka.Location = new System.Drawing.Point(304, 6);
            this.panelTlacitka.Name = "panelTlacitka";
            this.panelTlacitka.Size = new System.Drawing.Size(443, 62);
            this.panelTlacitka.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 58);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(205, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Seznam kontaktů  ( lze řadit dle sloupců ):";
            // 
            // AdresarDialog
            // 
            this.AcceptButton = this.buttonPridat;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonStorno;
            this.ClientSize = new System.Drawing.Size(1080, 508);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panelTlacitka);
            this.Controls.Add(this.dataGridViewKontakty);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1000, 350);
            this.Name = "AdresarDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Adresář kontaktů";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewKontakty)).EndInit();
            this.panelTlacitka.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components = null;    //Uložiště komponent
        private System.Windows.Forms.DataGridViewTextBoxColumn IDColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn TypColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn NazevColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn IcoColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn DicColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn TelefonColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn emailColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn adresaColumn;
        private System.Windows.Forms.Label label1;
    }
}
