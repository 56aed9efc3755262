/*
 * A Windows Forms dialog for editing the price-list records (Cenik) of one assortment item in a
 * grid, writing changes straight to the Cenik table over SQL. The constructor filters the price
 * lists passed in down to those for the given assortment ID and binds them to the grid. Cell edits
 * are snapshotted when editing begins and compared as text when it ends; changes are saved only
 * after the user confirms. Deleting rows removes them from the database and clears the matching
 * Cenik1/Cenik2/Cenik3 flag on the caller's assortment list, which this dialog mutates in place.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;

namespace GastroSystem
{
    public class SortimentCenikEditDialog : Form
    {
        private string connString;
        private int idSort;
        private Label label3;
        private TextBox textBoxNazev;
        private Button buttonStorno;
        private Label label2;
        private Label label1;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn idColumn;
        private DataGridViewTextBoxColumn cenaColumn;
        private DataGridViewTextBoxColumn CenaBColumn;
        private DataGridViewTextBoxColumn dphColumn;
        private DataGridViewTextBoxColumn mnozstviColumn;
        private DataGridViewTextBoxColumn MnozstviBColumn;
        private DataGridViewComboBoxColumn jednotkaColumn;
        private DataGridViewCheckBoxColumn bonColumn;
        private DataGridViewTextBoxColumn typColumn;
        private BindingSource bindingSource = new BindingSource();       
        /// <summary>
        /// Own list holding every price list from the caller, filtered later by assortment ID.
        /// </summary>
        private List<Cenik> ceniky = new List<Cenik>();
        /// <summary>
        /// The subset bound to the grid; deletion looks rows up here by ID to read their Typ.
        /// </summary>
        private List<Cenik> vybraneCeniky = new List<Cenik>();
        /// <summary>
        /// Kept as the caller's list reference, so flag changes made in smazCenik are visible
        /// outside the dialog.
        /// </summary>
        private List<Sortiment> sortim = new List<Sortiment>();
        /// <summary>
        /// Text of the cell before editing; used both to detect a change and to restore the old
        /// value.
        /// </summary>
        private string predUpravou = "";
        private string poUprave = "";
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Column binding and unit choices must be set before nactiGrid binds data, because
        /// AutoGenerateColumns is off and only the nine designer columns display values.
        /// </summary>
        public SortimentCenikEditDialog(string connStr, string nazev, int idSortiment, List<Cenik> cenik, List<Sortiment> sort)
        {            
            InitializeComponent();
            sortim = sort;
            ceniky.AddRange(cenik);
            textBoxNazev.Text = nazev;
            idSort = idSortiment;                        
            connString = connStr;
            idColumn.DataPropertyName = "id";
            cenaColumn.DataPropertyName = "cena";
            CenaBColumn.DataPropertyName = "cenaB";
            dphColumn.DataPropertyName = "dph";
            mnozstviColumn.DataPropertyName = "mnozstviA";
            MnozstviBColumn.DataPropertyName = "mnozstviB";
            jednotkaColumn.DataPropertyName = "jednotka";
            bonColumn.DataPropertyName = "bon";
            typColumn.DataPropertyName = "typ";
            // Fills the unit combo column; a bound jednotka value not in this list would raise
            // DataError.
            foreach (string item in TypyJednotek.Polozky)
            {
                jednotkaColumn.Items.Add(item);
            }
            dataGridView1.AutoGenerateColumns = false;
            dataGridView1.DataSource = bindingSource;
            nactiGrid();
        }        

        
        /// <summary>
        /// Rebuilds the bound subset from ceniky, e.g. with idSort 7 only records whose
        /// ID_Sortiment is 7 appear.
        /// </summary>
        private void nactiGrid()
        {
            vybraneCeniky = ceniky.Where(x => x.ID_Sortiment == idSort).ToList();
            bindingSource.DataSource = vybraneCeniky;
        }

        /// <summary>
        /// Deletes every selected row that has an ID over one connection, then clears the
        /// assortment's flag for each deleted type. Returns false only when an exception occurs,
        /// after reporting it; with no selection it does nothing and returns true.
        /// </summary>
        private bool smazCenik()
        {
            List<int> r;
            int sortIndex, cenikIndex;
            if (dataGridView1.SelectedRows.Count > 0)
            {
                r = new List<int>();
                try
                {
                    foreach (DataGridViewRow row in dataGridView1.SelectedRows)
                    {
                        // Rows whose ID cell is empty have no database record and are skipped.
                        if (row.Cells[0].Value != null)
                            r.Add((int)row.Cells[0].Value);
                    }
                    using (SqlConnection conn = new SqlConnection(connString))
                    {
                        conn.Open();
                        foreach (int item in r)
                        {
                            using (SqlCommand cmd = new SqlCommand("DELETE FROM Cenik WHERE id =  @Id", conn))
                            {
                                cmd.Parameters.AddWithValue("@Id", item);
                                cmd.ExecuteNonQuery();
                            }
                            sortIndex = sortim.FindIndex(x => x.ID == idSort);
                            cenikIndex = vybraneCeniky.FindIndex(x => x.ID == item);

                            // The record's Typ is matched against the first three TypCenik
                            // entries: entry 0 clears Cenik1, entry 1 clears Cenik2, entry 2
                            // clears Cenik3; any other type leaves the flags unchanged.
                            if (vybraneCeniky[cenikIndex].Typ == TypCenik.Polozky[0])
                                sortim[sortIndex].Cenik1 = false;
                            if (vybraneCeniky[cenikIndex].Typ == TypCenik.Polozky[1])
                                sortim[sortIndex].Cenik2 = false;
                            if (vybraneCeniky[cenikIndex].Typ == TypCenik.Polozky[2])
                                sortim[sortIndex].Cenik3 = false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Hlaseni.Chyba(ex.ToString());
                    return false;
                }
            }
            return true;
        }

        private void buttonStorno_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Handling this event replaces the grid's default error dialog with the application's
        /// message and cancels the action that raised the error.
        /// </summary>
        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            if (e.Exception != null)
            {
                Hlaseni.Chyba(e.Exception.Message);
                e.Cancel = true;
            }
        }

        private void dataGridView1_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            predUpravou = dataGridView1.CurrentCell.Value.ToString();
        }

        /// <summary>
        /// Saves the whole current row when the edited cell's text changed and the user confirms.
        /// An empty result or a No answer restores the snapshot from CellBeginEdit.
        /// </summary>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                poUprave = dataGridView1.CurrentCell.Value.ToString();
                // Comparison is by text, so retyping "25" over "25" causes no prompt and no
                // database write.
                if (predUpravou != poUprave)
                {
                    if (dataGridView1.CurrentCell.Value.ToString() == string.Empty)
                    {
                        Hlaseni.Chyba("Tato buňka nesmí být prázdná.");
                        dataGridView1.CurrentCell.Value = predUpravou;
                    }
                    else
                    {
                        // Only rows with an ID are written, since the UPDATE targets that ID.
                        if (dataGridView1.CurrentRow.Cells[0].Value != null)
                        {
                            DialogResult dr = MessageBox.Show("Chcete uložit provedenou změnu ve vybrané buňce?", "Dotaz", MessageBoxButtons.YesNo);
                            if (dr == DialogResult.No)
                            {
                                dataGridView1.CurrentCell.Value = predUpravou;
                            }
                            else
                            {
                                if (dr == DialogResult.Yes)
                                {
                                    using (SqlConnection conn = new SqlConnection(connString))
                                    {
                                        conn.Open();
                                        // Writes every editable column of the row, not just the
                                        // edited cell; the read-only typ column is not included.
                                        string dotaz = "UPDATE Cenik SET\r\ncena = @cena, cena_b = @cenaB, dph = @dph, mnozstvi_a = @mnozstviA, mnozstvi_b = @mnozstviB," +
                                                            "jednotka = @jednotka, bon = @bon WHERE id = @id";
                                            using (SqlCommand cmd = new SqlCommand(dotaz, conn))
                                            {
                                                // Cell indexes follow the column order set in
                                                // InitializeComponent. The casts unbox, so each cell
                                                // must hold exactly decimal, int, double or bool;
                                                // anything else ends in the general catch.
                                                cmd.Parameters.AddWithValue("@cena", (decimal)dataGridView1.CurrentRow.Cells[1].Value);
                                                cmd.Parameters.AddWithValue("@cenaB", (decimal)dataGridView1.CurrentRow.Cells[2].Value);
                                                cmd.Parameters.AddWithValue("@dph", (int)dataGridView1.CurrentRow.Cells[3].Value);
                                                cmd.Parameters.AddWithValue("@mnozstviA", (double)dataGridView1.CurrentRow.Cells[4].Value);
                                                cmd.Parameters.AddWithValue("@mnozstviB", (double)dataGridView1.CurrentRow.Cells[5].Value);                                 
                                                cmd.Parameters.AddWithValue("@jednotka", dataGridView1.CurrentRow.Cells[6].Value);
                                                cmd.Parameters.AddWithValue("@bon", (bool)dataGridView1.CurrentRow.Cells[7].Value);
                                                cmd.Parameters.AddWithValue("@id", (int)dataGridView1.CurrentRow.Cells[0].Value);
                                                cmd.ExecuteNonQuery();
                                            }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (NullReferenceException)
            {
                Hlaseni.Chyba("Tato buňka nesmí být prázdná!");
                dataGridView1.CurrentCell.Value = predUpravou;
            }
            catch (Exception ex)
            {
                Hlaseni.Chyba(ex.ToString());
            }
        }

        /// <summary>
        /// Runs before the grid removes a row.
        /// </summary>
        private void dataGridView1_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // A failed delete keeps the row in the grid.
            e.Cancel = !smazCenik();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The order of the Columns.AddRange call fixes the cell indexes 0 to 8 that CellEndEdit
        /// and smazCenik read.
        /// </summary>
        private void InitializeComponent()
        {
            label3 = new System.Windows.Forms.Label();
            textBoxNazev = new System.Windows.Forms.TextBox();
            buttonStorno = new System.Windows.Forms.Button();
            label2 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            dataGridView1 = new System.Windows.Forms.DataGridView();
            idColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            cenaColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            CenaBColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dphColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            mnozstviColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            MnozstviBColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            jednotkaColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            bonColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            typColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // label3
            // 
            label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(12, 211);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(392, 13);
            label3.TabIndex = 26;
            label3.Text = "Sloupce \"ID\" a \"Typ účtu\" nelze měnit.   Lze mazat účty a editovat jejich položky.";
            // 
            // textBoxNazev
            // 
            textBoxNazev.Location = new System.Drawing.Point(112, 10);
            textBoxNazev.Name = "textBoxNazev";
            textBoxNazev.ReadOnly = true;
            textBoxNazev.Size = new System.Drawing.Size(245, 20);
            textBoxNazev.TabIndex = 25;
            // 
            // buttonStorno
            // 
            buttonStorno.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            buttonStorno.Location = new System.Drawing.Point(731, 10);
            buttonStorno.Name = "buttonStorno";
            buttonStorno.Size = new System.Drawing.Size(98, 51);
            buttonStorno.TabIndex = 24;
            buttonStorno.Text = "Zavřít";
            buttonStorno.UseVisualStyleBackColor = true;
            buttonStorno.Click += new System.EventHandler(buttonStorno_Click);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(12, 51);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(59, 13);
            label2.TabIndex = 23;
            label2.Text = "Receptury:";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(12, 13);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(92, 13);
            label1.TabIndex = 22;
            label1.Text = "Název sortimentu:";
            // 
            // dataGridView1
            // 
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToResizeRows = false;
            dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            idColumn,
            cenaColumn,
            CenaBColumn,
            dphColumn,
            mnozstviColumn,
            MnozstviBColumn,
            jednotkaColumn,
            bonColumn,
                        typColumn});
            dataGridView1.Location = new System.Drawing.Point(15, 67);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.Size = new System.Drawing.Size(814, 141);
            dataGridView1.TabIndex = 21;
            dataGridView1.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(dataGridView1_CellBeginEdit);
            dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(dataGridView1_CellEndEdit);
            dataGridView1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(dataGridView1_DataError);
            dataGridView1.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(dataGridView1_UserDeletingRow);
            // 
            // idColumn
            // 
            idColumn.HeaderText = "ID";
            idColumn.Name = "idColumn";
            idColumn.ReadOnly = true;
            idColumn.Width = 80;
            // 
            // cenaColumn
            // 
            cenaColumn.HeaderText = "Cena";
            cenaColumn.MaxInputLength = 10;
            cenaColumn.Name = "cenaColumn";
            cenaColumn.Width = 90;
            // 
            // CenaBColumn
            // 
            CenaBColumn.HeaderText = "Cena 2. varianta";
            CenaBColumn.Name = "CenaBColumn";
            // 
            // dphColumn
            // 
            dphColumn.HeaderText = "DPH [%]";
            dphColumn.MaxInputLength = 3;
            dphColumn.Name = "dphColumn";
            dphColumn.Width = 73;
            // 
            // mnozstviColumn
            // 
            mnozstviColumn.HeaderText = "Množství";
            mnozstviColumn.MaxInputLength = 8;
            mnozstviColumn.Name = "mnozstviColumn";
            mnozstviColumn.Width = 90;
            // 
            // MnozstviBColumn
            // 
            MnozstviBColumn.HeaderText = "Množství 2. varianta";
            MnozstviBColumn.MaxInputLength = 8;
            MnozstviBColumn.Name = "MnozstviBColumn";
            MnozstviBColumn.Width = 90;
            // 
            // jednotkaColumn
            // 
            jednotkaColumn.HeaderText = "Měrná jednotka";
            jednotkaColumn.Name = "jednotkaColumn";
            jednotkaColumn.Width = 90;
            // 
            // bonColumn
            // 
            bonColumn.HeaderText = "Bon";
            bonColumn.Name = "bonColumn";
            bonColumn.Width = 50;
            // 
            // typColumn
            // 
            typColumn.HeaderText = "Typ účtu";
            typColumn.Name = "typColumn";
            typColumn.ReadOnly = true;
            typColumn.Width = 75;
            // 
            // SortimentCenikEditDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(834, 228);
            this.Controls.Add(label3);
            this.Controls.Add(textBoxNazev);
            this.Controls.Add(buttonStorno);
            this.Controls.Add(label2);
            this.Controls.Add(label1);
            this.Controls.Add(dataGridView1);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1920, 267);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(626, 267);
            this.Name = "SortimentCenikEditDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Editace ceníku";
            ((System.ComponentModel.ISupportInitialize)(dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
