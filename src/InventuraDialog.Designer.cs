namespace GastroSystem
{
    partial class InventuraDialog
    {
        private System.ComponentModel.IContainer components = null;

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
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxSklad = new System.Windows.Forms.ComboBox();
            this.dataGV = new System.Windows.Forms.DataGridView();
            this.idColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.datumColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idSkladuColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButton60dni = new System.Windows.Forms.RadioButton();
            this.radioButton10dni = new System.Windows.Forms.RadioButton();
            this.radioButtonVse = new System.Windows.Forms.RadioButton();
            this.buttonZavrit = new System.Windows.Forms.Button();
            this.buttonCreate = new System.Windows.Forms.Button();
            this.buttonDetail = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonSmazat = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dataGV)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(155, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Výběr skladu:";
            // 
            // comboBoxSklad
            // 
            this.comboBoxSklad.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSklad.FormattingEnabled = true;
            this.comboBoxSklad.Location = new System.Drawing.Point(158, 61);
            this.comboBoxSklad.Name = "comboBoxSklad";
            this.comboBoxSklad.Size = new System.Drawing.Size(121, 21);
            this.comboBoxSklad.TabIndex = 2;
            this.comboBoxSklad.SelectedIndexChanged += new System.EventHandler(this.comboBoxSklad_SelectedIndexChanged);
            // 
            // dataGV
            // 
            this.dataGV.AllowUserToAddRows = false;
            this.dataGV.AllowUserToResizeRows = false;
            this.dataGV.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGV.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idColumn,
            this.datumColumn,
            this.idSkladuColumn});
            this.dataGV.Location = new System.Drawing.Point(12, 122);
            this.dataGV.MultiSelect = false;
            this.dataGV.Name = "dataGV";
            this.dataGV.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGV.Size = new System.Drawing.Size(561, 350);
            this.dataGV.TabIndex = 2;
            // 
            // idColumn
            // 
            this.idColumn.HeaderText = "ID";
            this.idColumn.Name = "idColumn";
            this.idColumn.ReadOnly = true;
            this.idColumn.Width = 80;
            // 
            // datumColumn
            // 
            this.datumColumn.HeaderText = "Datum";
            this.datumColumn.Name = "datumColumn";
            this.datumColumn.ReadOnly = true;
            this.datumColumn.Width = 150;
            // 
            // idSkladuColumn
            // 
            this.idSkladuColumn.HeaderText = "ID skladu";
            this.idSkladuColumn.Name = "idSkladuColumn";
            this.idSkladuColumn.ReadOnly = true;
            this.idSkladuColumn.Width = 80;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButton60dni);
            this.groupBox1.Controls.Add(this.radioButton10dni);
            this.groupBox1.Controls.Add(this.comboBoxSklad);
            this.groupBox1.Controls.Add(this.radioButtonVse);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(285, 90);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Filtr";
            // 
            // radioButton60dni
            // 
            this.radioButton60dni.AutoSize = true;
            this.radioButton60dni.Location = new System.Drawing.Point(6, 42);
            this.radioButton60dni.Name = "radioButton60dni";
            this.radioButton60dni.Size = new System.Drawing.Size(114, 17);
            this.radioButton60dni.TabIndex = 2;
            this.radioButton60dni.Text = "Poslední 2 měsíce";
            this.radioButton60dni.UseVisualStyleBackColor = true;
            // 
            // radioButton10dni
            // 
            this.radioButton10dni.AutoSize = true;
            this.radioButton10dni.Checked = true;
            this.radioButton10dni.Location = new System.Drawing.Point(6, 19);
            this.radioButton10dni.Name = "radioButton10dni";
            this.radioButton10dni.Size = new System.Drawing.Size(113, 17);
            this.radioButton10dni.TabIndex = 1;
            this.radioButton10dni.TabStop = true;
            this.radioButton10dni.Text = "Posledních 10 dní";
            this.radioButton10dni.UseVisualStyleBackColor = true;
            // 
            // radioButtonVse
            // 
            this.radioButtonVse.AutoSize = true;
            this.radioButtonVse.Location = new System.Drawing.Point(6, 65);
            this.radioButtonVse.Name = "radioButtonVse";
            this.radioButtonVse.Size = new System.Drawing.Size(43, 17);
            this.radioButtonVse.TabIndex = 0;
            this.radioButtonVse.Text = "Vše";
            this.radioButtonVse.UseVisualStyleBackColor = true;
            // 
            // buttonZavrit
            // 
            this.buttonZavrit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonZavrit.Location = new System.Drawing.Point(92, 57);
            this.buttonZavrit.Name = "buttonZavrit";
            this.buttonZavrit.Size = new System.Drawing.Size(81, 40);
            this.buttonZavrit.TabIndex = 2;
            this.buttonZavrit.Text = "Zavřít";
            this.buttonZavrit.UseVisualStyleBackColor = true;
            this.buttonZavrit.Click += new System.EventHandler(this.buttonZavrit_Click);
            // 
            // buttonCreate
            // 
            this.buttonCreate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.buttonCreate.Location = new System.Drawing.Point(92, 15);
            this.buttonCreate.Name = "buttonCreate";
            this.buttonCreate.Size = new System.Drawing.Size(81, 40);
            this.buttonCreate.TabIndex = 1;
            this.buttonCreate.Text = "Vytvořit inventuru";
            this.buttonCreate.UseVisualStyleBackColor = true;
            this.buttonCreate.Click += new System.EventHandler(this.buttonCreate_Click);
            // 
            // buttonDetail
            // 
            this.buttonDetail.Location = new System.Drawing.Point(5, 15);
            this.buttonDetail.Name = "buttonDetail";
            this.buttonDetail.Size = new System.Drawing.Size(81, 40);
            this.buttonDetail.TabIndex = 0;
            this.buttonDetail.Text = "Zobrazit detail";
            this.buttonDetail.UseVisualStyleBackColor = true;
            this.buttonDetail.Click += new System.EventHandler(this.buttonDetail_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 106);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Inventury:";
            // 
            // buttonSmazat
            // 
            this.buttonSmazat.Location = new System.Drawing.Point(179, 15);
            this.buttonSmazat.Name = "buttonSmazat";
            this.buttonSmazat.Size = new System.Drawing.Size(81, 40);
            this.buttonSmazat.TabIndex = 3;
            this.buttonSmazat.Text = "Smazat";
            this.buttonSmazat.UseVisualStyleBackColor = true;
            this.buttonSmazat.Click += new System.EventHandler(this.buttonSmazat_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Navy;
            this.panel1.Controls.Add(this.buttonZavrit);
            this.panel1.Controls.Add(this.buttonSmazat);
            this.panel1.Controls.Add(this.buttonCreate);
            this.panel1.Controls.Add(this.buttonDetail);
            this.panel1.Location = new System.Drawing.Point(311, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(264, 104);
            this.panel1.TabIndex = 8;
            // 
            // InventuraDialog
            // 
            this.AcceptButton = this.buttonCreate;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonZavrit;
            this.ClientSize = new System.Drawing.Size(587, 484);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.dataGV);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(603, 523);
            this.Name = "InventuraDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Inventury";
            ((System.ComponentModel.ISupportInitialize)(this.dataGV)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBoxSklad;
        private System.Windows.Forms.DataGridView dataGV;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButton60dni;
        private System.Windows.Forms.RadioButton radioButton10dni;
        private System.Windows.Forms.RadioButton radioButtonVse;
        private System.Windows.Forms.Button buttonZavrit;
        private System.Windows.Forms.Button buttonCreate;
        private System.Windows.Forms.Button buttonDetail;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button buttonSmazat;
        private System.Windows.Forms.DataGridViewTextBoxColumn idColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn datumColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idSkladuColumn;
        private System.Windows.Forms.Panel panel1;
    }
}
