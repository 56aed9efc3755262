namespace GastroSystem
{
    partial class PrijemkaAddDialog
    {
        /// <summary>
        /// Vyžaduje se proměnná návrháře.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Uvolněte všechny používané prostředky.
        /// </summary>
        /// <param name="disposing">hodnota true, když by se měl spravovaný prostředek odstranit; jinak false.</param>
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
            this.labelDGVdole = new System.Windows.Forms.Label();
            this.buttonStorno = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.labelOdkudCombo = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.idColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nazevSortimColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.typSortimColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mnozstviColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.jednotkaColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.labelKamCombo = new System.Windows.Forms.Label();
            this.comboBoxOdkud = new System.Windows.Forms.ComboBox();
            this.comboBoxKam = new System.Windows.Forms.ComboBox();
            this.buttonUlozit = new System.Windows.Forms.Button();
            this.buttonPridatPolozku = new System.Windows.Forms.Button();
            this.labelKam = new System.Windows.Forms.Label();
            this.labelOdkud = new System.Windows.Forms.Label();
            this.textBoxOdkud = new System.Windows.Forms.TextBox();
            this.textBoxKam = new System.Windows.Forms.TextBox();
            this.textBoxInformace = new System.Windows.Forms.TextBox();
            this.labelInfo = new System.Windows.Forms.Label();
            this.buttonTisk = new System.Windows.Forms.Button();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // labelDGVdole
            // 
            this.labelDGVdole.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelDGVdole.AutoSize = true;
            this.labelDGVdole.Location = new System.Drawing.Point(12, 417);
            this.labelDGVdole.Name = "labelDGVdole";
            this.labelDGVdole.Size = new System.Drawing.Size(428, 13);
            this.labelDGVdole.TabIndex = 38;
            this.labelDGVdole.Text = "Lze upravovat množství a měrnou jednotku.  Příjemka se provede až po " +
    " jejím potvrzení.";
            // 
            // buttonStorno
            // 
            this.buttonStorno.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonStorno.Location = new System.Drawing.Point(692, 363);
            this.buttonStorno.Name = "buttonStorno";
            this.buttonStorno.Size = new System.Drawing.Size(98, 51);
            this.buttonStorno.TabIndex = 36;
            this.buttonStorno.Text = "Storno";
            this.buttonStorno.UseVisualStyleBackColor = true;
            this.buttonStorno.Click += new System.EventHandler(this.buttonStorno_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(91, 13);
            this.label2.TabIndex = 35;
            this.label2.Text = "Položky příjemky:";
            // 
            // labelOdkudCombo
            // 
            this.labelOdkudCombo.AutoSize = true;
            this.labelOdkudCombo.Location = new System.Drawing.Point(339, 14);
            this.labelOdkudCombo.Name = "labelOdkudCombo";
            this.labelOdkudCombo.Size = new System.Drawing.Size(49, 13);
            this.labelOdkudCombo.TabIndex = 34;
            this.labelOdkudCombo.Text = "ODKUD:";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idColumn,
            this.nazevSortimColumn,
            this.typSortimColumn,
            this.mnozstviColumn,
            this.jednotkaColumn});
            this.dataGridView1.Location = new System.Drawing.Point(12, 69);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(652, 345);
            this.dataGridView1.TabIndex = 33;
            this.dataGridView1.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dataGridView1_UserDeletingRow);
            // 
            // idColumn
            // 
            this.idColumn.HeaderText = "ID";
            this.idColumn.Name = "idColumn";
            this.idColumn.ReadOnly = true;
            this.idColumn.Width = 80;
            // 
            // nazevSortimColumn
            // 
            this.nazevSortimColumn.HeaderText = "Název sortimentu";
            this.nazevSortimColumn.Name = "nazevSortimColumn";
            this.nazevSortimColumn.ReadOnly = true;
            this.nazevSortimColumn.Width = 205;
            // 
            // typSortimColumn
            // 
            this.typSortimColumn.HeaderText = "Typ sortimentu";
            this.typSortimColumn.Name = "typSortimColumn";
            this.typSortimColumn.ReadOnly = true;
            this.typSortimColumn.Width = 120;
            // 
            // mnozstviColumn
            // 
            this.mnozstviColumn.HeaderText = "Množství";
            this.mnozstviColumn.MaxInputLength = 8;
            this.mnozstviColumn.Name = "mnozstviColumn";
            // 
            // jednotkaColumn
            // 
            this.jednotkaColumn.HeaderText = "Měrná jednotka";
            this.jednotkaColumn.Name = "jednotkaColumn";
            // 
            // labelKamCombo
            // 
            this.labelKamCombo.AutoSize = true;
            this.labelKamCombo.Location = new System.Drawing.Point(339, 41);
            this.labelKamCombo.Name = "labelKamCombo";
            this.labelKamCombo.Size = new System.Drawing.Size(33, 13);
            this.labelKamCombo.TabIndex = 39;
            this.labelKamCombo.Text = "KAM:";
            // 
            // comboBoxOdkud
            // 
            this.comboBoxOdkud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOdkud.FormattingEnabled = true;
            this.comboBoxOdkud.Location = new System.Drawing.Point(394, 11);
            this.comboBoxOdkud.Name = "comboBoxOdkud";
            this.comboBoxOdkud.Size = new System.Drawing.Size(163, 21);
            this.comboBoxOdkud.TabIndex = 42;
            // 
            // comboBoxKam
            // 
            this.comboBoxKam.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxKam.FormattingEnabled = true;
            this.comboBoxKam.Location = new System.Drawing.Point(394, 38);
            this.comboBoxKam.Name = "comboBoxKam";
            this.comboBoxKam.Size = new System.Drawing.Size(163, 21);
            this.comboBoxKam.TabIndex = 43;
            // 
            // buttonUlozit
            // 
            this.buttonUlozit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonUlozit.Location = new System.Drawing.Point(692, 282);
            this.buttonUlozit.Name = "buttonUlozit";
            this.buttonUlozit.Size = new System.Drawing.Size(98, 51);
            this.buttonUlozit.TabIndex = 44;
            this.buttonUlozit.Text = "Potvrdit příjemku";
            this.buttonUlozit.UseVisualStyleBackColor = true;
            this.buttonUlozit.Click += new System.EventHandler(this.buttonUlozit_Click);
            // 
            // buttonPridatPolozku
            // 
            this.buttonPridatPolozku.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonPridatPolozku.Location = new System.Drawing.Point(692, 200);
            this.buttonPridatPolozku.Name = "buttonPridatPolozku";
            this.buttonPridatPolozku.Size = new System.Drawing.Size(98, 51);
            this.buttonPridatPolozku.TabIndex = 45;
            this.buttonPridatPolozku.Text = "Přidat položku";
            this.buttonPridatPolozku.UseVisualStyleBackColor = true;
            this.buttonPridatPolozku.Click += new System.EventHandler(this.buttonPridatPolozku_Click);
            // 
            // labelKam
            // 
            this.labelKam.AutoSize = true;
            this.labelKam.Location = new System.Drawing.Point(117, 42);
            this.labelKam.Name = "labelKam";
            this.labelKam.Size = new System.Drawing.Size(33, 13);
            this.labelKam.TabIndex = 47;
            this.labelKam.Text = "KAM:";
            this.labelKam.Visible = false;
            // 
            // labelOdkud
            // 
            this.labelOdkud.AutoSize = true;
            this.labelOdkud.Location = new System.Drawing.Point(117, 15);
            this.labelOdkud.Name = "labelOdkud";
            this.labelOdkud.Size = new System.Drawing.Size(49, 13);
            this.labelOdkud.TabIndex = 46;
            this.labelOdkud.Text = "ODKUD:";
            this.labelOdkud.Visible = false;
            // 
            // textBoxOdkud
            // 
            this.textBoxOdkud.Location = new System.Drawing.Point(172, 12);
            this.textBoxOdkud.Name = "textBoxOdkud";
            this.textBoxOdkud.ReadOnly = true;
            this.textBoxOdkud.Size = new System.Drawing.Size(143, 20);
            this.textBoxOdkud.TabIndex = 48;
            this.textBoxOdkud.Visible = false;
            // 
            // textBoxKam
            // 
            this.textBoxKam.Location = new System.Drawing.Point(172, 39);
            this.textBoxKam.Name = "textBoxKam";
            this.textBoxKam.ReadOnly = true;
            this.textBoxKam.Size = new System.Drawing.Size(143, 20);
            this.textBoxKam.TabIndex = 49;
            this.textBoxKam.Visible = false;
            // 
            // textBoxInformace
            // 
            this.textBoxInformace.Location = new System.Drawing.Point(585, 39);
            this.textBoxInformace.MaxLength = 45;
            this.textBoxInformace.Name = "textBoxInformace";
            this.textBoxInformace.Size = new System.Drawing.Size(214, 20);
            this.textBoxInformace.TabIndex = 51;
            // 
            // labelInfo
            // 
            this.labelInfo.AutoSize = true;
            this.labelInfo.Location = new System.Drawing.Point(582, 23);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(170, 13);
            this.labelInfo.TabIndex = 50;
            this.labelInfo.Text = "Informace k příjemce (nepovinné):";
            // 
            // buttonTisk
            // 
            this.buttonTisk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonTisk.Location = new System.Drawing.Point(692, 120);
            this.buttonTisk.Name = "buttonTisk";
            this.buttonTisk.Size = new System.Drawing.Size(98, 51);
            this.buttonTisk.TabIndex = 52;
            this.buttonTisk.Text = "Tisk";
            this.buttonTisk.UseVisualStyleBackColor = true;
            this.buttonTisk.Visible = false;
            this.buttonTisk.Click += new System.EventHandler(this.buttonTisk_Click);
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // PrijemkaAddDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonStorno;
            this.ClientSize = new System.Drawing.Size(811, 439);
            this.Controls.Add(this.buttonTisk);
            this.Controls.Add(this.textBoxInformace);
            this.Controls.Add(this.labelInfo);
            this.Controls.Add(this.textBoxKam);
            this.Controls.Add(this.textBoxOdkud);
            this.Controls.Add(this.labelKam);
            this.Controls.Add(this.labelOdkud);
            this.Controls.Add(this.buttonPridatPolozku);
            this.Controls.Add(this.buttonUlozit);
            this.Controls.Add(this.comboBoxKam);
            this.Controls.Add(this.comboBoxOdkud);
            this.Controls.Add(this.labelKamCombo);
            this.Controls.Add(this.labelDGVdole);
            this.Controls.Add(this.buttonStorno);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.labelOdkudCombo);
            this.Controls.Add(this.dataGridView1);
            this.MinimumSize = new System.Drawing.Size(827, 478);
            this.Name = "PrijemkaAddDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Vytoření příjemky";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label labelDGVdole;
        private System.Windows.Forms.Button buttonStorno;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelOdkudCombo;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Label labelKamCombo;
        private System.Windows.Forms.DataGridViewTextBoxColumn idColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nazevSortimColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn typSortimColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn mnozstviColumn;
        private System.Windows.Forms.DataGridViewComboBoxColumn jednotkaColumn;
        private System.Windows.Forms.ComboBox comboBoxOdkud;
        private System.Windows.Forms.ComboBox comboBoxKam;
        private System.Windows.Forms.Button buttonUlozit;
        private System.Windows.Forms.Button buttonPridatPolozku;
        private System.Windows.Forms.Label labelKam;
        private System.Windows.Forms.Label labelOdkud;
        private System.Windows.Forms.TextBox textBoxOdkud;
        private System.Windows.Forms.TextBox textBoxKam;
        private System.Windows.Forms.TextBox textBoxInformace;
        private System.Windows.Forms.Label labelInfo;
        private System.Windows.Forms.Button buttonTisk;
        private System.Drawing.Printing.PrintDocument printDocument1;
    }
}
