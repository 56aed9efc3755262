using System.Collections.Generic;

namespace GastroSystem
{
    partial class SortimentDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.idColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.typColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.nazevColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.variantaColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.id_skupinaColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.id_recepturaColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cenik1Column = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.cenik2Column = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.cenik3Column = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxTyp = new System.Windows.Forms.ComboBox();
            this.buttonCenik = new System.Windows.Forms.Button();
            this.buttonZavrit = new System.Windows.Forms.Button();
            this.buttonUlozit = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.buttonReceptPrirad = new System.Windows.Forms.Button();
            this.buttonSkupina = new System.Windows.Forms.Button();
            this.buttonCenikEdit = new System.Windows.Forms.Button();
            this.buttonReceptOdeber = new System.Windows.Forms.Button();
            this.buttonSkupinaDell = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idColumn,
            this.typColumn,
            this.nazevColumn,
            this.variantaColumn,
            this.id_skupinaColumn,
            this.id_recepturaColumn,
            this.cenik1Column,
            this.cenik2Column,
            this.cenik3Column});
            this.dataGridView1.Location = new System.Drawing.Point(12, 76);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(868, 452);
            this.dataGridView1.TabIndex = 1;
            this.dataGridView1.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridView1_CellBeginEdit);
            this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            this.dataGridView1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
            this.dataGridView1.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dataGridView1_UserDeletingRow);
            // 
            // idColumn
            // 
            this.idColumn.HeaderText = "ID";
            this.idColumn.Name = "idColumn";
            this.idColumn.ReadOnly = true;
            this.idColumn.Width = 75;
            // 
            // typColumn
            // 
            this.typColumn.HeaderText = "Typ";
            this.typColumn.Name = "typColumn";
            this.typColumn.Width = 155;
            // 
            // nazevColumn
            // 
            this.nazevColumn.HeaderText = "Název - povinný";
            this.nazevColumn.MaxInputLength = 49;
            this.nazevColumn.Name = "nazevColumn";
            this.nazevColumn.Width = 200;
            // 
            // variantaColumn
            // 
            this.variantaColumn.HeaderText = "Varianta";
            this.variantaColumn.Name = "variantaColumn";
            this.variantaColumn.Width = 60;
            // 
            // id_skupinaColumn
            // 
            this.id_skupinaColumn.HeaderText = "id_skupina";
            this.id_skupinaColumn.Name = "id_skupinaColumn";
            this.id_skupinaColumn.ReadOnly = true;
            this.id_skupinaColumn.Width = 70;
            // 
            // id_recepturaColumn
            // 
            this.id_recepturaColumn.HeaderText = "id_receptura";
            this.id_recepturaColumn.Name = "id_recepturaColumn";
            this.id_recepturaColumn.ReadOnly = true;
            this.id_recepturaColumn.Width = 70;
            // 
            // cenik1Column
            // 
            this.cenik1Column.HeaderText = "Ceník 1.";
            this.cenik1Column.Name = "cenik1Column";
            this.cenik1Column.ReadOnly = true;
            this.cenik1Column.Width = 55;
            // 
            // cenik2Column
            // 
            this.cenik2Column.HeaderText = "Ceník 2.";
            this.cenik2Column.Name = "cenik2Column";
            this.cenik2Column.ReadOnly = true;
            this.cenik2Column.Width = 55;
            // 
            // cenik3Column
            // 
            this.cenik3Column.HeaderText = "Ceník 3.";
            this.cenik3Column.Name = "cenik3Column";
            this.cenik3Column.ReadOnly = true;
            this.cenik3Column.Width = 55;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(28, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Typ:";
            // 
            // comboBoxTyp
            // 
            this.comboBoxTyp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTyp.FormattingEnabled = true;
            this.comboBoxTyp.Location = new System.Drawing.Point(40, 21);
            this.comboBoxTyp.Name = "comboBoxTyp";
            this.comboBoxTyp.Size = new System.Drawing.Size(121, 21);
            this.comboBoxTyp.TabIndex = 0;
            this.comboBoxTyp.SelectionChangeCommitted += new System.EventHandler(this.comboBoxTyp_SelectionChangeCommitted);
            // 
            // buttonCenik
            // 
            this.buttonCenik.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCenik.Location = new System.Drawing.Point(6, 245);
            this.buttonCenik.Name = "buttonCenik";
            this.buttonCenik.Size = new System.Drawing.Size(143, 33);
            this.buttonCenik.TabIndex = 4;
            this.buttonCenik.Text = "Vytvořit ceník";
            this.buttonCenik.UseVisualStyleBackColor = true;
            this.buttonCenik.Click += new System.EventHandler(this.buttonCenik_Click);
            // 
            // buttonZavrit
            // 
            this.buttonZavrit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonZavrit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.buttonZavrit.Location = new System.Drawing.Point(158, 11);
            this.buttonZavrit.Name = "buttonZavrit";
            this.buttonZavrit.Size = new System.Drawing.Size(143, 40);
            this.buttonZavrit.TabIndex = 5;
            this.buttonZavrit.Text = "Zavřít formulář";
            this.buttonZavrit.UseVisualStyleBackColor = true;
            this.buttonZavrit.Click += new System.EventHandler(this.buttonZavrit_Click);
            // 
            // buttonUlozit
            // 
            this.buttonUlozit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.buttonUlozit.Location = new System.Drawing.Point(9, 11);
            this.buttonUlozit.Name = "buttonUlozit";
            this.buttonUlozit.Size = new System.Drawing.Size(143, 40);
            this.buttonUlozit.TabIndex = 2;
            this.buttonUlozit.Text = "Uložit nové řádky";
            this.buttonUlozit.UseVisualStyleBackColor = true;
            this.buttonUlozit.Click += new System.EventHandler(this.buttonUlozit_Click);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 531);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(330, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "ID sortimentu nelze zadávat ani upravovat, generuje se automaticky.";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 60);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Sortiment:";
            // 
            // buttonReceptPrirad
            // 
            this.buttonReceptPrirad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonReceptPrirad.Location = new System.Drawing.Point(6, 133);
            this.buttonReceptPrirad.Name = "buttonReceptPrirad";
            this.buttonReceptPrirad.Size = new System.Drawing.Size(143, 33);
            this.buttonReceptPrirad.TabIndex = 9;
            this.buttonReceptPrirad.Text = "Přiřadit recepturu";
            this.buttonReceptPrirad.UseVisualStyleBackColor = true;
            this.buttonReceptPrirad.Click += new System.EventHandler(this.buttonReceptPrirad_Click);
            // 
            // buttonSkupina
            // 
            this.buttonSkupina.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSkupina.Location = new System.Drawing.Point(6, 19);
            this.buttonSkupina.Name = "buttonSkupina";
            this.buttonSkupina.Size = new System.Drawing.Size(143, 33);
            this.buttonSkupina.TabIndex = 10;
            this.buttonSkupina.Text = "Přiřadit skupinu";
            this.buttonSkupina.UseVisualStyleBackColor = true;
            this.buttonSkupina.Click += new System.EventHandler(this.buttonSkupina_Click);
            // 
            // buttonCenikEdit
            // 
            this.buttonCenikEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCenikEdit.Location = new System.Drawing.Point(6, 284);
            this.buttonCenikEdit.Name = "buttonCenikEdit";
            this.buttonCenikEdit.Size = new System.Drawing.Size(143, 33);
            this.buttonCenikEdit.TabIndex = 11;
            this.buttonCenikEdit.Text = "Editovat ceník";
            this.buttonCenikEdit.UseVisualStyleBackColor = true;
            this.buttonCenikEdit.Click += new System.EventHandler(this.buttonCenikEdit_Click);
            // 
            // buttonReceptOdeber
            // 
            this.buttonReceptOdeber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonReceptOdeber.Location = new System.Drawing.Point(6, 172);
            this.buttonReceptOdeber.Name = "buttonReceptOdeber";
            this.buttonReceptOdeber.Size = new System.Drawing.Size(143, 33);
            this.buttonReceptOdeber.TabIndex = 12;
            this.buttonReceptOdeber.Text = "Odebrat recepturu";
            this.buttonReceptOdeber.UseVisualStyleBackColor = true;
            this.buttonReceptOdeber.Click += new System.EventHandler(this.buttonReceptOdeber_Click);
            // 
            // buttonSkupinaDell
            // 
            this.buttonSkupinaDell.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSkupinaDell.Location = new System.Drawing.Point(6, 58);
            this.buttonSkupinaDell.Name = "buttonSkupinaDell";
            this.buttonSkupinaDell.Size = new System.Drawing.Size(143, 33);
            this.buttonSkupinaDell.TabIndex = 13;
            this.buttonSkupinaDell.Text = "Odebrat skupinu";
            this.buttonSkupinaDell.UseVisualStyleBackColor = true;
            this.buttonSkupinaDell.Click += new System.EventHandler(this.buttonSkupinaDell_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.BackColor = System.Drawing.Color.CornflowerBlue;
            this.groupBox1.Controls.Add(this.buttonCenikEdit);
            this.groupBox1.Controls.Add(this.buttonSkupinaDell);
            this.groupBox1.Controls.Add(this.buttonCenik);
            this.groupBox1.Controls.Add(this.buttonReceptOdeber);
            this.groupBox1.Controls.Add(this.buttonReceptPrirad);
            this.groupBox1.Controls.Add(this.buttonSkupina);
            this.groupBox1.Location = new System.Drawing.Point(886, 76);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(158, 323);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Akce pro jeden řádek";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.comboBoxTyp);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new System.Drawing.Point(316, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(166, 48);
            this.groupBox2.TabIndex = 15;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Filtr řádků";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.CornflowerBlue;
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.buttonUlozit);
            this.panel1.Controls.Add(this.buttonZavrit);
            this.panel1.Location = new System.Drawing.Point(12, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(491, 59);
            this.panel1.TabIndex = 16;
            // 
            // SortimentDialog
            // 
            this.AcceptButton = this.buttonUlozit;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonZavrit;
            this.ClientSize = new System.Drawing.Size(1052, 553);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dataGridView1);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1068, 592);
            this.Name = "SortimentDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Sortiment";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBoxTyp;
        private System.Windows.Forms.Button buttonCenik;
        private System.Windows.Forms.Button buttonZavrit;
        private System.Windows.Forms.Button buttonUlozit;
        private System.Windows.Forms.BindingSource bindingSource = new System.Windows.Forms.BindingSource();
        private System.Data.DataTable tabulka1 = new System.Data.DataTable();
        private System.Data.DataTable tabulka2 = new System.Data.DataTable();
        private List<Sortiment> sortiment = new List<Sortiment>();
        private List<Sortiment> vybranySortiment = new List<Sortiment>();
        private List<Cenik> ceniky = new List<Cenik>();
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button buttonReceptPrirad;
        private System.Windows.Forms.Button buttonSkupina;
        private System.Windows.Forms.DataGridViewTextBoxColumn idColumn;
        private System.Windows.Forms.DataGridViewComboBoxColumn typColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nazevColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn variantaColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn id_skupinaColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn id_recepturaColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn cenik1Column;
        private System.Windows.Forms.DataGridViewCheckBoxColumn cenik2Column;
        private System.Windows.Forms.DataGridViewCheckBoxColumn cenik3Column;
        private System.Windows.Forms.Button buttonCenikEdit;
        private System.Windows.Forms.Button buttonReceptOdeber;
        private System.Windows.Forms.Button buttonSkupinaDell;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Panel panel1;


    }
}
