namespace GastroSystem
{
    partial class SkupinyDialog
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
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.idColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nazevColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.typColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.id_predekColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.comboBoxSkupiny = new System.Windows.Forms.ComboBox();
            this.labelSkupina = new System.Windows.Forms.Label();
            this.buttonPridat = new System.Windows.Forms.Button();
            this.buttonSmazat = new System.Windows.Forms.Button();
            this.buttonPrejmenovat = new System.Windows.Forms.Button();
            this.labelPodskupina = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panelSkupina = new System.Windows.Forms.Panel();
            this.buttonSelectSortSkup = new System.Windows.Forms.Button();
            this.buttonDelChild = new System.Windows.Forms.Button();
            this.buttonAddChild = new System.Windows.Forms.Button();
            this.buttonEditParent = new System.Windows.Forms.Button();
            this.buttonZavrit = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.buttonSelectSortChild = new System.Windows.Forms.Button();
            this.panelPodskupina = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panelSkupina.SuspendLayout();
            this.panelPodskupina.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idColumn,
            this.nazevColumn,
            this.typColumn,
            this.id_predekColumn});
            this.dataGridView1.Location = new System.Drawing.Point(12, 135);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(342, 314);
            this.dataGridView1.TabIndex = 1;
            this.dataGridView1.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridView1_CellBeginEdit);
            this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            this.dataGridView1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
            // 
            // idColumn
            // 
            this.idColumn.HeaderText = "ID";
            this.idColumn.Name = "idColumn";
            this.idColumn.ReadOnly = true;
            this.idColumn.Width = 70;
            // 
            // nazevColumn
            // 
            this.nazevColumn.HeaderText = "Název";
            this.nazevColumn.Name = "nazevColumn";
            this.nazevColumn.Width = 200;
            // 
            // typColumn
            // 
            this.typColumn.HeaderText = "Typ";
            this.typColumn.Name = "typColumn";
            this.typColumn.Visible = false;
            // 
            // id_predekColumn
            // 
            this.id_predekColumn.HeaderText = "ID_Předek";
            this.id_predekColumn.Name = "id_predekColumn";
            this.id_predekColumn.Visible = false;
            // 
            // comboBoxSkupiny
            // 
            this.comboBoxSkupiny.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSkupiny.FormattingEnabled = true;
            this.comboBoxSkupiny.Location = new System.Drawing.Point(38, 28);
            this.comboBoxSkupiny.Name = "comboBoxSkupiny";
            this.comboBoxSkupiny.Size = new System.Drawing.Size(167, 21);
            this.comboBoxSkupiny.TabIndex = 0;
            this.comboBoxSkupiny.SelectedIndexChanged += new System.EventHandler(this.comboBoxSkupiny_SelectedIndexChanged);
            // 
            // labelSkupina
            // 
            this.labelSkupina.AutoSize = true;
            this.labelSkupina.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelSkupina.Location = new System.Drawing.Point(12, 9);
            this.labelSkupina.Name = "labelSkupina";
            this.labelSkupina.Size = new System.Drawing.Size(60, 16);
            this.labelSkupina.TabIndex = 4;
            this.labelSkupina.Text = "Skupina:";
            // 
            // buttonPridat
            // 
            this.buttonPridat.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.buttonPridat.Location = new System.Drawing.Point(232, 3);
            this.buttonPridat.Name = "buttonPridat";
            this.buttonPridat.Size = new System.Drawing.Size(110, 30);
            this.buttonPridat.TabIndex = 1;
            this.buttonPridat.Text = "Přidat skupinu";
            this.buttonPridat.UseVisualStyleBackColor = true;
            this.buttonPridat.Click += new System.EventHandler(this.buttonPridat_Click);
            // 
            // buttonSmazat
            // 
            this.buttonSmazat.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.buttonSmazat.Location = new System.Drawing.Point(232, 44);
            this.buttonSmazat.Name = "buttonSmazat";
            this.buttonSmazat.Size = new System.Drawing.Size(110, 30);
            this.buttonSmazat.TabIndex = 2;
            this.buttonSmazat.Text = "Smazat skupinu";
            this.buttonSmazat.UseVisualStyleBackColor = true;
            this.buttonSmazat.Click += new System.EventHandler(this.buttonSmazat_Click);
            // 
            // buttonPrejmenovat
            // 
            this.buttonPrejmenovat.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.buttonPrejmenovat.Location = new System.Drawing.Point(348, 3);
            this.buttonPrejmenovat.Name = "buttonPrejmenovat";
            this.buttonPrejmenovat.Size = new System.Drawing.Size(94, 71);
            this.buttonPrejmenovat.TabIndex = 3;
            this.buttonPrejmenovat.Text = "Přejmenovat skupinu";
            this.buttonPrejmenovat.UseVisualStyleBackColor = true;
            this.buttonPrejmenovat.Click += new System.EventHandler(this.buttonPrejmenovat_Click);
            // 
            // labelPodskupina
            // 
            this.labelPodskupina.AutoSize = true;
            this.labelPodskupina.Location = new System.Drawing.Point(9, 119);
            this.labelPodskupina.Name = "labelPodskupina";
            this.labelPodskupina.Size = new System.Drawing.Size(100, 13);
            this.labelPodskupina.TabIndex = 6;
            this.labelPodskupina.Text = "Seznam podskupin:";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 449);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(273, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Podskupina může mít pouze jednu nadřazenou skupinu.";
            // 
            // panelSkupina
            // 
            this.panelSkupina.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.panelSkupina.Controls.Add(this.label2);
            this.panelSkupina.Controls.Add(this.buttonPrejmenovat);
            this.panelSkupina.Controls.Add(this.comboBoxSkupiny);
            this.panelSkupina.Controls.Add(this.buttonSelectSortSkup);
            this.panelSkupina.Controls.Add(this.buttonPridat);
            this.panelSkupina.Controls.Add(this.buttonSmazat);
            this.panelSkupina.Location = new System.Drawing.Point(12, 25);
            this.panelSkupina.Name = "panelSkupina";
            this.panelSkupina.Size = new System.Drawing.Size(557, 77);
            this.panelSkupina.TabIndex = 0;
            // 
            // buttonSelectSortSkup
            // 
            this.buttonSelectSortSkup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.buttonSelectSortSkup.Location = new System.Drawing.Point(448, 3);
            this.buttonSelectSortSkup.Name = "buttonSelectSortSkup";
            this.buttonSelectSortSkup.Size = new System.Drawing.Size(94, 71);
            this.buttonSelectSortSkup.TabIndex = 8;
            this.buttonSelectSortSkup.Text = "Vybrat sortiment skupině";
            this.buttonSelectSortSkup.UseVisualStyleBackColor = true;
            this.buttonSelectSortSkup.Click += new System.EventHandler(this.buttonSelectSortSkup_Click);
            // 
            // buttonDelChild
            // 
            this.buttonDelChild.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDelChild.Location = new System.Drawing.Point(16, 194);
            this.buttonDelChild.Name = "buttonDelChild";
            this.buttonDelChild.Size = new System.Drawing.Size(152, 38);
            this.buttonDelChild.TabIndex = 3;
            this.buttonDelChild.Text = "Smazat podskupinu";
            this.buttonDelChild.UseVisualStyleBackColor = true;
            this.buttonDelChild.Click += new System.EventHandler(this.buttonDelChild_Click);
            // 
            // buttonAddChild
            // 
            this.buttonAddChild.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAddChild.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.buttonAddChild.Location = new System.Drawing.Point(16, 131);
            this.buttonAddChild.Name = "buttonAddChild";
            this.buttonAddChild.Size = new System.Drawing.Size(152, 38);
            this.buttonAddChild.TabIndex = 2;
            this.buttonAddChild.Text = "Přidat podskupinu";
            this.buttonAddChild.UseVisualStyleBackColor = true;
            this.buttonAddChild.Click += new System.EventHandler(this.buttonAddChild_Click);
            // 
            // buttonEditParent
            // 
            this.buttonEditParent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonEditParent.Location = new System.Drawing.Point(16, 10);
            this.buttonEditParent.Name = "buttonEditParent";
            this.buttonEditParent.Size = new System.Drawing.Size(152, 38);
            this.buttonEditParent.TabIndex = 4;
            this.buttonEditParent.Text = "Změnit nadřazenou skupinu";
            this.buttonEditParent.UseVisualStyleBackColor = true;
            this.buttonEditParent.Click += new System.EventHandler(this.buttonEditParent_Click);
            // 
            // buttonZavrit
            // 
            this.buttonZavrit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonZavrit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonZavrit.Location = new System.Drawing.Point(386, 413);
            this.buttonZavrit.Name = "buttonZavrit";
            this.buttonZavrit.Size = new System.Drawing.Size(183, 35);
            this.buttonZavrit.TabIndex = 7;
            this.buttonZavrit.Text = "Zavřít";
            this.buttonZavrit.UseVisualStyleBackColor = true;
            this.buttonZavrit.Click += new System.EventHandler(this.buttonZavrit_Click);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label3.Location = new System.Drawing.Point(383, 135);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(83, 16);
            this.label3.TabIndex = 10;
            this.label3.Text = "Podskupina:";
            // 
            // buttonSelectSortChild
            // 
            this.buttonSelectSortChild.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSelectSortChild.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.buttonSelectSortChild.Location = new System.Drawing.Point(16, 70);
            this.buttonSelectSortChild.Name = "buttonSelectSortChild";
            this.buttonSelectSortChild.Size = new System.Drawing.Size(152, 38);
            this.buttonSelectSortChild.TabIndex = 11;
            this.buttonSelectSortChild.Text = "Vybrat sortiment podskupině";
            this.buttonSelectSortChild.UseVisualStyleBackColor = true;
            this.buttonSelectSortChild.Click += new System.EventHandler(this.buttonSelectSortChild_Click);
            // 
            // panelPodskupina
            // 
            this.panelPodskupina.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelPodskupina.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.panelPodskupina.Controls.Add(this.buttonSelectSortChild);
            this.panelPodskupina.Controls.Add(this.buttonAddChild);
            this.panelPodskupina.Controls.Add(this.buttonDelChild);
            this.panelPodskupina.Controls.Add(this.buttonEditParent);
            this.panelPodskupina.Location = new System.Drawing.Point(386, 151);
            this.panelPodskupina.Name = "panelPodskupina";
            this.panelPodskupina.Size = new System.Drawing.Size(183, 244);
            this.panelPodskupina.TabIndex = 12;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(35, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "Výběr skupiny:";
            // 
            // SkupinyDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonZavrit;
            this.ClientSize = new System.Drawing.Size(594, 471);
            this.Controls.Add(this.buttonZavrit);
            this.Controls.Add(this.panelPodskupina);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.labelSkupina);
            this.Controls.Add(this.panelSkupina);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelPodskupina);
            this.Controls.Add(this.dataGridView1);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(610, 510);
            this.Name = "SkupinyDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Skupiny a podskupiny";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panelSkupina.ResumeLayout(false);
            this.panelSkupina.PerformLayout();
            this.panelPodskupina.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.ComboBox comboBoxSkupiny;
        private System.Windows.Forms.Label labelSkupina;
        private System.Windows.Forms.Button buttonPridat;
        private System.Windows.Forms.Button buttonSmazat;
        private System.Windows.Forms.Button buttonPrejmenovat;
        private System.Windows.Forms.Label labelPodskupina;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panelSkupina;
        private System.Windows.Forms.Button buttonDelChild;
        private System.Windows.Forms.Button buttonAddChild;
        private System.Windows.Forms.Button buttonEditParent;
        private System.Windows.Forms.Button buttonZavrit;
        private System.Windows.Forms.DataGridViewTextBoxColumn idColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nazevColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn typColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn id_predekColumn;
        private System.Windows.Forms.Button buttonSelectSortSkup;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button buttonSelectSortChild;
        private System.Windows.Forms.Panel panelPodskupina;
        private System.Windows.Forms.Label label2;
    }
}
