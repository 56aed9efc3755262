namespace GastroSystem
{
    partial class TouchScreenDialog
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
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.buttonZavrit = new System.Windows.Forms.Button();
            this.tabControlHorni = new System.Windows.Forms.TabControl();
            this.tabPageStredisko = new System.Windows.Forms.TabPage();
            this.textBoxPocetTlacitek = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBoxStredisko = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tabPageTlacitka = new System.Windows.Forms.TabPage();
            this.buttonTL_Nastavit = new System.Windows.Forms.Button();
            this.buttonTL_vychozi = new System.Windows.Forms.Button();
            this.textBoxPismo = new System.Windows.Forms.TextBox();
            this.textBoxVyska = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxSirka = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tabControlDolni = new System.Windows.Forms.TabControl();
            this.tabPageSkupiny = new System.Windows.Forms.TabPage();
            this.dataGridViewSkup = new System.Windows.Forms.DataGridView();
            this.nazevSKcolumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.prirazenoSKcolumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.idSKColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonZrusitSkup = new System.Windows.Forms.Button();
            this.tabPageSortiment = new System.Windows.Forms.TabPage();
            this.dataGridViewSortim = new System.Windows.Forms.DataGridView();
            this.nazevColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.prirazenoColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.idColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.comboBoxTypSortim = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.buttonZrusitSort = new System.Windows.Forms.Button();
            this.flowLPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabControlHorni.SuspendLayout();
            this.tabPageStredisko.SuspendLayout();
            this.tabPageTlacitka.SuspendLayout();
            this.tabControlDolni.SuspendLayout();
            this.tabPageSkupiny.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSkup)).BeginInit();
            this.tabPageSortiment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSortim)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.buttonZavrit);
            this.splitContainer1.Panel1.Controls.Add(this.tabControlHorni);
            this.splitContainer1.Panel1.Controls.Add(this.tabControlDolni);
            this.splitContainer1.Panel2.Controls.Add(this.flowLPanel1);
            this.splitContainer1.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.splitContainer1.Size = new System.Drawing.Size(1008, 676);
            this.splitContainer1.SplitterDistance = 336;
            this.splitContainer1.TabIndex = 0;
            // 
            // buttonZavrit
            // 
            this.buttonZavrit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonZavrit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.buttonZavrit.Location = new System.Drawing.Point(200, 162);
            this.buttonZavrit.Name = "buttonZavrit";
            this.buttonZavrit.Size = new System.Drawing.Size(108, 31);
            this.buttonZavrit.TabIndex = 2;
            this.buttonZavrit.Text = "Zavřít návrhář";
            this.buttonZavrit.UseVisualStyleBackColor = true;
            this.buttonZavrit.Click += new System.EventHandler(this.buttonZavrit_Click);
            // 
            // tabControlHorni
            // 
            this.tabControlHorni.Controls.Add(this.tabPageStredisko);
            this.tabControlHorni.Controls.Add(this.tabPageTlacitka);
            this.tabControlHorni.Location = new System.Drawing.Point(3, 3);
            this.tabControlHorni.Name = "tabControlHorni";
            this.tabControlHorni.SelectedIndex = 0;
            this.tabControlHorni.Size = new System.Drawing.Size(332, 153);
            this.tabControlHorni.TabIndex = 1;
            // 
            // tabPageStredisko
            // 
            this.tabPageStredisko.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPageStredisko.Controls.Add(this.textBoxPocetTlacitek);
            this.tabPageStredisko.Controls.Add(this.label7);
            this.tabPageStredisko.Controls.Add(this.label6);
            this.tabPageStredisko.Controls.Add(this.label5);
            this.tabPageStredisko.Controls.Add(this.comboBoxStredisko);
            this.tabPageStredisko.Controls.Add(this.label4);
            this.tabPageStredisko.Location = new System.Drawing.Point(4, 22);
            this.tabPageStredisko.Name = "tabPageStredisko";
            this.tabPageStredisko.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageStredisko.Size = new System.Drawing.Size(324, 127);
            this.tabPageStredisko.TabIndex = 0;
            this.tabPageStredisko.Text = "Středisko";
            this.tabPageStredisko.UseVisualStyleBackColor = true;
            // 
            // textBoxPocetTlacitek
            // 
            this.textBoxPocetTlacitek.Location = new System.Drawing.Point(101, 43);
            this.textBoxPocetTlacitek.MaxLength = 3;
            this.textBoxPocetTlacitek.Name = "textBoxPocetTlacitek";
            this.textBoxPocetTlacitek.Size = new System.Drawing.Size(121, 20);
            this.textBoxPocetTlacitek.TabIndex = 6;
            this.textBoxPocetTlacitek.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxPocetTlacitek_KeyUp);
            this.textBoxPocetTlacitek.Leave += new System.EventHandler(this.textBoxPocetTlacitek_Leave);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(3, 107);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(233, 13);
            this.label7.TabIndex = 5;
            this.label7.Text = "Nastavte počet tlačítek dle rozlišení obrazovky.";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 83);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(209, 13);
            this.label6.TabIndex = 4;
            this.label6.Text = "Vyberte středisko, které chcete upravovat.";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 46);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 13);
            this.label5.TabIndex = 2;
            this.label5.Text = "Počet tlačítek:";
            // 
            // comboBoxStredisko
            // 
            this.comboBoxStredisko.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStredisko.FormattingEnabled = true;
            this.comboBoxStredisko.Location = new System.Drawing.Point(101, 16);
            this.comboBoxStredisko.Name = "comboBoxStredisko";
            this.comboBoxStredisko.Size = new System.Drawing.Size(121, 21);
            this.comboBoxStredisko.TabIndex = 1;
            this.comboBoxStredisko.SelectionChangeCommitted += new System.EventHandler(this.comboBoxStredisko_SelectionChangeCommitted);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 19);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Typ střediska:";
            // 
            // tabPageTlacitka
            // 
            this.tabPageTlacitka.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPageTlacitka.Controls.Add(this.buttonTL_Nastavit);
            this.tabPageTlacitka.Controls.Add(this.buttonTL_vychozi);
            this.tabPageTlacitka.Controls.Add(this.textBoxPismo);
            this.tabPageTlacitka.Controls.Add(this.textBoxVyska);
            this.tabPageTlacitka.Controls.Add(this.label3);
            this.tabPageTlacitka.Controls.Add(this.label2);
            this.tabPageTlacitka.Controls.Add(this.textBoxSirka);
            this.tabPageTlacitka.Controls.Add(this.label1);
            this.tabPageTlacitka.Location = new System.Drawing.Point(4, 22);
            this.tabPageTlacitka.Name = "tabPageTlacitka";
            this.tabPageTlacitka.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTlacitka.Size = new System.Drawing.Size(324, 127);
            this.tabPageTlacitka.TabIndex = 1;
            this.tabPageTlacitka.Text = "Nastavení tlačítek";
            this.tabPageTlacitka.UseVisualStyleBackColor = true;
            // 
            // buttonTL_Nastavit
            // 
            this.buttonTL_Nastavit.Location = new System.Drawing.Point(114, 89);
            this.buttonTL_Nastavit.Name = "buttonTL_Nastavit";
            this.buttonTL_Nastavit.Size = new System.Drawing.Size(102, 30);
            this.buttonTL_Nastavit.TabIndex = 7;
            this.buttonTL_Nastavit.Text = "Nastavit";
            this.buttonTL_Nastavit.UseVisualStyleBackColor = true;
            this.buttonTL_Nastavit.Click += new System.EventHandler(this.buttonTL_Nastavit_Click);
            // 
            // buttonTL_vychozi
            // 
            this.buttonTL_vychozi.Location = new System.Drawing.Point(6, 89);
            this.buttonTL_vychozi.Name = "buttonTL_vychozi";
            this.buttonTL_vychozi.Size = new System.Drawing.Size(102, 30);
            this.buttonTL_vychozi.TabIndex = 6;
            this.buttonTL_vychozi.Text = "Nastavit výchozí";
            this.buttonTL_vychozi.UseVisualStyleBackColor = true;
            this.buttonTL_vychozi.Click += new System.EventHandler(this.buttonTL_vychozi_Click);
            // 
            // textBoxPismo
            // 
            this.textBoxPismo.Location = new System.Drawing.Point(90, 63);
            this.textBoxPismo.Name = "textBoxPismo";
            this.textBoxPismo.Size = new System.Drawing.Size(126, 20);
            this.textBoxPismo.TabIndex = 5;
            // 
            // textBoxVyska
            // 
            this.textBoxVyska.Location = new System.Drawing.Point(90, 37);
            this.textBoxVyska.Name = "textBoxVyska";
            this.textBoxVyska.Size = new System.Drawing.Size(126, 20);
            this.textBoxVyska.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 66);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(79, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Velikost písma:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(78, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Výška tlačítka:";
            // 
            // textBoxSirka
            // 
            this.textBoxSirka.Location = new System.Drawing.Point(90, 11);
            this.textBoxSirka.Name = "textBoxSirka";
            this.textBoxSirka.Size = new System.Drawing.Size(126, 20);
            this.textBoxSirka.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Šířka tlačítka:";
            // 
            // tabControlDolni
            // 
            this.tabControlDolni.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tabControlDolni.Controls.Add(this.tabPageSkupiny);
            this.tabControlDolni.Controls.Add(this.tabPageSortiment);
            this.tabControlDolni.Location = new System.Drawing.Point(3, 180);
            this.tabControlDolni.Name = "tabControlDolni";
            this.tabControlDolni.SelectedIndex = 0;
            this.tabControlDolni.Size = new System.Drawing.Size(332, 488);
            this.tabControlDolni.TabIndex = 0;
            // 
            // tabPageSkupiny
            // 
            this.tabPageSkupiny.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPageSkupiny.Controls.Add(this.dataGridViewSkup);
            this.tabPageSkupiny.Controls.Add(this.buttonZrusitSkup);
            this.tabPageSkupiny.Location = new System.Drawing.Point(4, 22);
            this.tabPageSkupiny.Name = "tabPageSkupiny";
            this.tabPageSkupiny.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSkupiny.Size = new System.Drawing.Size(324, 462);
            this.tabPageSkupiny.TabIndex = 0;
            this.tabPageSkupiny.Text = "Skupiny";
            this.tabPageSkupiny.UseVisualStyleBackColor = true;
            // 
            // dataGridViewSkup
            // 
            this.dataGridViewSkup.AllowUserToAddRows = false;
            this.dataGridViewSkup.AllowUserToDeleteRows = false;
            this.dataGridViewSkup.AllowUserToResizeRows = false;
            this.dataGridViewSkup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dataGridViewSkup.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSkup.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nazevSKcolumn,
            this.prirazenoSKcolumn,
            this.idSKColumn});
            this.dataGridViewSkup.Location = new System.Drawing.Point(3, 45);
            this.dataGridViewSkup.Name = "dataGridViewSkup";
            this.dataGridViewSkup.Size = new System.Drawing.Size(296, 396);
            this.dataGridViewSkup.TabIndex = 8;
            this.dataGridViewSkup.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridViewSkup_CellBeginEdit);
            this.dataGridViewSkup.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewSkup_CellEndEdit);
            // 
            // nazevSKcolumn
            // 
            this.nazevSKcolumn.HeaderText = "Název skupiny";
            this.nazevSKcolumn.Name = "nazevSKcolumn";
            this.nazevSKcolumn.ReadOnly = true;
            this.nazevSKcolumn.Width = 170;
            // 
            // prirazenoSKcolumn
            // 
            this.prirazenoSKcolumn.HeaderText = "Přiřazeno";
            this.prirazenoSKcolumn.Name = "prirazenoSKcolumn";
            this.prirazenoSKcolumn.Width = 60;
            // 
            // idSKColumn
            // 
            this.idSKColumn.HeaderText = "ID";
            this.idSKColumn.Name = "idSKColumn";
            this.idSKColumn.ReadOnly = true;
            this.idSKColumn.Visible = false;
            // 
            // buttonZrusitSkup
            // 
            this.buttonZrusitSkup.Location = new System.Drawing.Point(114, 6);
            this.buttonZrusitSkup.Name = "buttonZrusitSkup";
            this.buttonZrusitSkup.Size = new System.Drawing.Size(70, 33);
            this.buttonZrusitSkup.TabIndex = 2;
            this.buttonZrusitSkup.Text = "Zrušit vše";
            this.buttonZrusitSkup.UseVisualStyleBackColor = true;
            this.buttonZrusitSkup.Click += new System.EventHandler(this.buttonZrusitSkup_Click);
            // 
            // tabPageSortiment
            // 
            this.tabPageSortiment.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPageSortiment.Controls.Add(this.dataGridViewSortim);
            this.tabPageSortiment.Controls.Add(this.comboBoxTypSortim);
            this.tabPageSortiment.Controls.Add(this.label8);
            this.tabPageSortiment.Controls.Add(this.buttonZrusitSort);
            this.tabPageSortiment.Location = new System.Drawing.Point(4, 22);
            this.tabPageSortiment.Name = "tabPageSortiment";
            this.tabPageSortiment.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSortiment.Size = new System.Drawing.Size(324, 462);
            this.tabPageSortiment.TabIndex = 1;
            this.tabPageSortiment.Text = "Sortiment";
            this.tabPageSortiment.UseVisualStyleBackColor = true;
            // 
            // dataGridViewSortim
            // 
            this.dataGridViewSortim.AllowUserToAddRows = false;
            this.dataGridViewSortim.AllowUserToDeleteRows = false;
            this.dataGridViewSortim.AllowUserToResizeRows = false;
            this.dataGridViewSortim.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dataGridViewSortim.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSortim.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nazevColumn,
            this.prirazenoColumn,
            this.idColumn});
            this.dataGridViewSortim.Location = new System.Drawing.Point(3, 45);
            this.dataGridViewSortim.Name = "dataGridViewSortim";
            this.dataGridViewSortim.Size = new System.Drawing.Size(296, 397);
            this.dataGridViewSortim.TabIndex = 7;
            this.dataGridViewSortim.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridViewSortim_CellBeginEdit);
            this.dataGridViewSortim.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewSortim_CellEndEdit);
            // 
            // nazevColumn
            // 
            this.nazevColumn.HeaderText = "Název sortimentu";
            this.nazevColumn.Name = "nazevColumn";
            this.nazevColumn.ReadOnly = true;
            this.nazevColumn.Width = 170;
            // 
            // prirazenoColumn
            // 
            this.prirazenoColumn.HeaderText = "Přiřazeno";
            this.prirazenoColumn.Name = "prirazenoColumn";
            this.prirazenoColumn.Width = 60;
            // 
            // idColumn
            // 
            this.idColumn.HeaderText = "ID";
            this.idColumn.Name = "idColumn";
            this.idColumn.ReadOnly = true;
            this.idColumn.Visible = false;
            // 
            // comboBoxTypSortim
            // 
            this.comboBoxTypSortim.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTypSortim.FormattingEnabled = true;
            this.comboBoxTypSortim.Location = new System.Drawing.Point(86, 7);
            this.comboBoxTypSortim.Name = "comboBoxTypSortim";
            this.comboBoxTypSortim.Size = new System.Drawing.Size(130, 21);
            this.comboBoxTypSortim.TabIndex = 6;
            this.comboBoxTypSortim.SelectionChangeCommitted += new System.EventHandler(this.comboBoxTypSortim_SelectionChangeCommitted);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(1, 10);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(79, 13);
            this.label8.TabIndex = 5;
            this.label8.Text = "Typ sortimentu:";
            // 
            // buttonZrusitSort
            // 
            this.buttonZrusitSort.Location = new System.Drawing.Point(229, 6);
            this.buttonZrusitSort.Name = "buttonZrusitSort";
            this.buttonZrusitSort.Size = new System.Drawing.Size(70, 33);
            this.buttonZrusitSort.TabIndex = 4;
            this.buttonZrusitSort.Text = "Zrušit vše";
            this.buttonZrusitSort.UseVisualStyleBackColor = true;
            this.buttonZrusitSort.Click += new System.EventHandler(this.buttonZrusitSort_Click);
            // 
            // flowLPanel1
            // 
            this.flowLPanel1.AutoScroll = true;
            this.flowLPanel1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.flowLPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLPanel1.Name = "flowLPanel1";
            this.flowLPanel1.Size = new System.Drawing.Size(668, 676);
            this.flowLPanel1.TabIndex = 0;
            // 
            // TouchScreenDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonZavrit;
            this.ClientSize = new System.Drawing.Size(1008, 676);
            this.Controls.Add(this.splitContainer1);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1024, 715);
            this.Name = "TouchScreenDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Vytvoření nabídky pro pokladní místo";
            this.Resize += new System.EventHandler(this.TouchScreenDialog_Resize);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tabControlHorni.ResumeLayout(false);
            this.tabPageStredisko.ResumeLayout(false);
            this.tabPageStredisko.PerformLayout();
            this.tabPageTlacitka.ResumeLayout(false);
            this.tabPageTlacitka.PerformLayout();
            this.tabControlDolni.ResumeLayout(false);
            this.tabPageSkupiny.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSkup)).EndInit();
            this.tabPageSortiment.ResumeLayout(false);
            this.tabPageSortiment.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSortim)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TabControl tabControlDolni;
        private System.Windows.Forms.TabPage tabPageSkupiny;
        private System.Windows.Forms.TabPage tabPageSortiment;
        private System.Windows.Forms.TabControl tabControlHorni;
        private System.Windows.Forms.TabPage tabPageStredisko;
        private System.Windows.Forms.TabPage tabPageTlacitka;
        private System.Windows.Forms.TextBox textBoxSirka;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxPismo;
        private System.Windows.Forms.TextBox textBoxVyska;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button buttonTL_vychozi;
        private System.Windows.Forms.ComboBox comboBoxStredisko;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button buttonZrusitSkup;
        private System.Windows.Forms.Button buttonZrusitSort;
        private System.Windows.Forms.Button buttonTL_Nastavit;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboBoxTypSortim;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.DataGridView dataGridViewSortim;
        private System.Windows.Forms.DataGridView dataGridViewSkup;
        private System.Windows.Forms.FlowLayoutPanel flowLPanel1;
        private System.Windows.Forms.TextBox textBoxPocetTlacitek;
        private System.Windows.Forms.DataGridViewTextBoxColumn nazevColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn prirazenoColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idColumn;
        private System.Windows.Forms.Button buttonZavrit;
        private System.Windows.Forms.DataGridViewTextBoxColumn nazevSKcolumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn prirazenoSKcolumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idSKColumn;
    }
}
