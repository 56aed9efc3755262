/*
 * A Windows Forms dialog that lists the items of one recipe from the Receptura_polozka table in a
 * grid and lets the user edit, delete and add them. The constructor loads the rows into
 * RecepturaPolozka objects (nacistDataDB), then looks up each item's Sortiment name and binds the
 * finished list to the grid (nacistRadkyDgv). Those two steps must run in that order, and adding
 * an item reruns both. Grid edits are written back by UPDATE after a Yes/No prompt, row deletions
 * by DELETE, and every database error is reported through Hlaseni.Chyba instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;

namespace GastroSystem
{
    public class RecepturaPolozkaDialog : Form
    {
        /// <summary>
        /// Each method opens its own SqlConnection from this string for each database operation.
        /// </summary>
        private string connString;
        private SqlDataAdapter Adapter;
        /// <summary>
        /// Holds the last item built while reading rows.
        /// </summary>
        private RecepturaPolozka pom;
        private BindingSource bindingSource = new BindingSource();
        private DataTable tabulkaRP = new DataTable();
        /// <summary>
        /// Items as read from the database by nacistDataDB, without Sortiment names.
        /// </summary>
        private List<RecepturaPolozka> suroviny = new List<RecepturaPolozka>();
        /// <summary>
        /// Copy of suroviny with names filled in; this is the list the grid is bound to.
        /// </summary>
        private List<RecepturaPolozka> surovinyVyber = new List<RecepturaPolozka>();
        private int idReceptura;
        /// <summary>
        /// Text of the edited cell before and after editing, compared in CellEndEdit to detect a
        /// real change.
        /// </summary>
        private string predUpravou = "";
        private string poUprave = "";
        private DataGridView dataGridView1;
        private Label label3;
        private Label label1;
        private Label label2;
        private TextBox textBoxVybranaPolozka;
        private Button buttonZavrit;
        private DataGridViewTextBoxColumn idColumn;
        private DataGridViewTextBoxColumn mnozstviAColumn;
        private DataGridViewTextBoxColumn mnozstviBColumn;
        private DataGridViewComboBoxColumn jednotkyColumn;
        private DataGridViewTextBoxColumn idSortimentColumn;
        private DataGridViewTextBoxColumn sortimentNazevColumn;
        private Button buttonPridat;

        public RecepturaPolozkaDialog(string connStr, int idR, string nazevR)
        {
            InitializeComponent();

            connString = connStr;
            idReceptura = idR;

            // Property names must be set before binding, because AutoGenerateColumns is off and
            // only these six designer columns are shown.
            idColumn.DataPropertyName = "id";
            mnozstviAColumn.DataPropertyName = "mnozstvi_a";
            mnozstviBColumn.DataPropertyName = "mnozstvi_b";
            jednotkyColumn.DataPropertyName = "jednotka";
            idSortimentColumn.DataPropertyName = "id_sortiment";
            sortimentNazevColumn.DataPropertyName = "sortimNazev";

            foreach (string sn in TypyJednotek.Polozky)
            {
                jednotkyColumn.Items.Add(sn);
            }

            textBoxVybranaPolozka.Text = nazevR;

            dataGridView1.AutoGenerateColumns = false;

            // Data is loaded before the DataSource is assigned, so the grid binds to a ready
            // BindingSource.
            nacistDataDB();

            dataGridView1.DataSource = bindingSource;

            nacistRadkyDgv();
        }

        #region Metody

        private void nacistDataDB()
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(connString))
                {
                    // Cleared first so a reload does not append to rows from an earlier load.
                    tabulkaRP.Clear();

                    Adapter = new SqlDataAdapter();
                    Adapter.SelectCommand = new SqlCommand("SELECT * FROM Receptura_polozka WHERE id_receptura = @idReceptura ", conn);
                    Adapter.SelectCommand.Parameters.AddWithValue("@idReceptura", idReceptura);

                    // The adapter opens and closes the connection itself, which is why it is never
                    // opened here.
                    Adapter.Fill(tabulkaRP);

                    suroviny.Clear();

                    foreach (DataRow dr in tabulkaRP.Rows)
                    {
                        int? id = null;
                        int? idr = null;
                        double? mna = null;
                        double? mnb = null;
                        string jed = "";

                        // Columns are read by position from SELECT *, so this mapping depends on
                        // the table's column order; DBNull leaves the nullable value null, or ""
                        // for the unit.
                        if (!DBNull.Value.Equals(dr[1])) mna = (double)dr[1];
                        if (!DBNull.Value.Equals(dr[2])) mnb = (double)dr[2];
                        if (!DBNull.Value.Equals(dr[3])) jed = dr[3].ToString();
                        if (!DBNull.Value.Equals(dr[4])) id = (int)dr[4];
                        if (!DBNull.Value.Equals(dr[5])) idr = (int)dr[5];
                        // A stored second quantity of 0 is treated as absent, so the grid shows an
                        // empty cell; saving it later writes NULL.
                        if (mnb == 0 || mnb == null) mnb = null;

                        pom = new RecepturaPolozka((int)dr[0], mna, mnb, jed, id, idr, string.Empty);
                        suroviny.Add(pom);
                    }

                    conn.Close();

                    Adapter.Dispose();
                    tabulkaRP.Dispose();
                }
            }
            catch (Exception e)
            {
                Hlaseni.Chyba(e.ToString());
            }
        }

        private void nacistRadkyDgv()
        {
            // Names are filled into a copy of the list, which then replaces the bound list.
            List<RecepturaPolozka> tempList = new List<RecepturaPolozka>();
            tempList.AddRange(suroviny);

            try
            {
                using (SqlConnection conn = new SqlConnection(connString))
                {
                    conn.Open();

                    foreach (RecepturaPolozka r in tempList)
                    {
                        var sel = "SELECT nazev FROM Sortiment WHERE id=@id;";
                        SqlCommand cmd = new SqlCommand(sel, conn);
                        // Items without an ID_sortiment send NULL, and `id = NULL` matches no row
                        // in SQL, so their name is left as it was.
                        cmd.Parameters.AddWithValue("@id", (object)r.ID_sortiment ?? DBNull.Value);
                        SqlDataReader reader = cmd.ExecuteReader();

                        while (reader.Read())
                        {
                            r.SortimNazev = reader[0].ToString();
                        }
                        reader.Close();
                    }
                }
            }
            catch (Exception e)
            {
                Hlaseni.Chyba(e.ToString());
            }

            // Runs even after a lookup error, so the grid still shows the items, some of them
            // without names.
            surovinyVyber = tempList;

            bindingSource.DataSource = surovinyVyber;
        }

        /// <summary>
        /// Deletes every selected row that has an id from the database and from suroviny, all on
        /// one connection.
        /// </summary>
        private bool smazSuroviny()
        {
            if (dataGridView1.SelectedRows.Count > 0)
            {
                List<int> polozky = new List<int>();

                try
                {
                    foreach (DataGridViewRow dgvr in dataGridView1.SelectedRows)
                    {
                        // Rows whose id cell is empty have nothing to delete in the database and
                        // are skipped.
                        if (dgvr.Cells[0].Value != null)
                            polozky.Add((int)dgvr.Cells[0].Value);
                        else continue;
                    }

                    using (SqlConnection conn = new SqlConnection(connString))
                    {
                        conn.Open();

                        foreach (int item in polozky)
                        {
                            using (SqlCommand cmd = new SqlCommand("DELETE FROM Receptura_polozka WHERE id =  @Id", conn))
                            {
                                cmd.Parameters.AddWithValue("@Id", item);
                                cmd.ExecuteNonQuery();
                            }
                            // Keeps suroviny in step with the database; the grid removes its own
                            // row once the event is not cancelled.
                            suroviny.RemoveAll(x => x.ID == item);
                        }
                    }
                }
                catch (Exception e)
                {
                    Hlaseni.Chyba(e.ToString());
                    // False cancels the grid's row deletion.
                    return false;
                }
            }
            // Also true when nothing is selected, so the grid deletion goes ahead.
            return true;
        } 
        #endregion

        #region Eventy

        private void buttonZavrit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Reports conversion or commit errors from bound cells, such as text typed into a
        /// quantity, and cancels the event.
        /// </summary>
        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            if (e.Exception != null)
            {
                Hlaseni.Chyba(e.Exception.Message);
                e.Cancel = true;
            }
        }

        private void dataGridView1_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // A failed delete keeps the row in the grid.
            e.Cancel = !smazSuroviny();
        }

        private void dataGridView1_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // The old value is kept only for rows that have an id, as text for the comparison in
            // CellEndEdit; an empty cell gives "".
            if (dataGridView1.CurrentRow.Cells[0].Value != null)
                predUpravou = Convert.ToString(dataGridView1.CurrentCell.Value);
        }

        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A cell emptied to null reads as "". For column 1 the check below then throws,
                // and the NullReferenceException handler restores the old value.
                poUprave = Convert.ToString(dataGridView1.CurrentCell.Value);

                // For example, 2.5 edited to 2.5 gives equal texts, so nothing is asked or saved.
                if (predUpravou != poUprave)
                {
                    if (e.ColumnIndex == 1)
                    {
                        if (dataGridView1.CurrentCell.Value.ToString() == "" || dataGridView1.CurrentCell.Value == null)
                        {
                            Hlaseni.Chyba("Tato buňka nesmí být prázdná.");
                            dataGridView1.CurrentCell.Value = predUpravou;
                        }
                    }

                    // Only rows that already have a database id are saved.
                    if (dataGridView1.CurrentRow.Cells[0].Value != null)
                    {
                        DialogResult dr = MessageBox.Show("Chcete uložit provedenou změnu ve vybrané buňce?",
                                            "Dotaz", MessageBoxButtons.YesNo);

                        if (dr == DialogResult.No)
                        {
                            // Answering No restores the old text and writes nothing.
                            dataGridView1.CurrentCell.Value = predUpravou;
                            return;
                        }
                        else if (dr == DialogResult.Yes)
                        {
                            using (SqlConnection conn = new SqlConnection(connString))
                            {
                                conn.Open();

                                // The whole row's quantities and unit are written, not only the
                                // edited cell.
                                using (SqlCommand cmd = new SqlCommand("UPDATE Receptura_polozka SET mnozstvi_a = @mnA, mnozstvi_b = @mnB, jednotka = @jed WHERE id = @id", conn))
                                {
                                    // An empty second variant is written as NULL.
                                    cmd.Parameters.AddWithValue("@mnA", dataGridView1.CurrentRow.Cells[1].Value);
                                    cmd.Parameters.AddWithValue("@mnB", dataGridView1.CurrentRow.Cells[2].Value ?? DBNull.Value);
                                    cmd.Parameters.AddWithValue("@jed", dataGridView1.CurrentRow.Cells[3].Value);
                                    cmd.Parameters.AddWithValue("@id", dataGridView1.CurrentRow.Cells[0].Value);
                                    cmd.ExecuteNonQuery();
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
        /// Opens the new-item dialog with the unit list; only when it returns OK is the item
        /// inserted for this recipe.
        /// </summary>
        private void buttonPridat_Click(object sender, EventArgs e)
        {
            using (ReceptNewPolozkaDialog rp = new ReceptNewPolozkaDialog(TypyJednotek.Polozky, connString))
            {
                if (rp.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        using (SqlConnection conn = new SqlConnection(connString))
                        {

                            conn.Open();

                            using (SqlCommand cmd = new SqlCommand("INSERT INTO Receptura_polozka (mnozstvi_a, mnozstvi_b, jednotka, id_receptura, id_sortiment) " +
                                                "VALUES (@mnozstvi_a, @mnozstvi_b, @jednotka, @id_receptura, @id_sortiment)", conn))
                            {
                                cmd.CommandType = CommandType.Text;
                                cmd.Parameters.AddWithValue("@mnozstvi_a", rp.A);
                                cmd.Parameters.AddWithValue("@mnozstvi_b", rp.B);
                                cmd.Parameters.AddWithValue("@jednotka", rp.Jednotka);
                                cmd.Parameters.AddWithValue("@id_receptura", idReceptura);
                                cmd.Parameters.AddWithValue("@id_sortiment", rp.IDSor);
                                cmd.ExecuteNonQuery();
                            }
                        }

                        // Both reload steps are needed for the new row to appear in the grid,
                        // because the grid shows the in-memory list rather than the table.
                        nacistDataDB();
                        nacistRadkyDgv();
                    }
                    catch (Exception ex)
                    {
                        Hlaseni.Chyba(ex.ToString());
                    }
                }
            }
        } 
        #endregion

        #region Generovany kod

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Standard designer cleanup of the components container before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        /// <summary>
        /// Designer layout. Users cannot add grid rows directly, so new items come only from
        /// buttonPridat. Column order fixes the Cells indices used by the handlers: 0 id, 1 and 2
        /// quantities, 3 unit. The id and Sortiment columns are read-only. The grid's edit, error
        /// and delete events are wired to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
			this.dataGridView1 = new System.Windows.Forms.DataGridView();
			this.idColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.mnozstviAColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.mnozstviBColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.jednotkyColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.idSortimentColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.sortimentNazevColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.label3 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.textBoxVybranaPolozka = new System.Windows.Forms.TextBox();
			this.buttonZavrit = new System.Windows.Forms.Button();
			this.buttonPridat = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
			this.SuspendLayout();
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
			this.mnozstviAColumn,
			this.mnozstviBColumn,
			this.jednotkyColumn,
			this.idSortimentColumn,
			this.sortimentNazevColumn});
			this.dataGridView1.Location = new System.Drawing.Point(12, 94);
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.Size = new System.Drawing.Size(717, 288);
			this.dataGridView1.TabIndex = 0;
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
			this.idColumn.Width = 80;
			// 
			// mnozstviAColumn
			// 
			this.mnozstviAColumn.HeaderText = "Množství surovin";
			this.mnozstviAColumn.Name = "mnozstviAColumn";
			// 
			// mnozstviBColumn
			// 
			this.mnozstviBColumn.HeaderText = "Množství surovin -  2.varianta";
			this.mnozstviBColumn.Name = "mnozstviBColumn";
			// 
			// jednotkyColumn
			// 
			this.jednotkyColumn.HeaderText = "Měrná jednotka";
			this.jednotkyColumn.Name = "jednotkyColumn";
			this.jednotkyColumn.Width = 110;
			// 
			// idSortimentColumn
			// 
			this.idSortimentColumn.HeaderText = "ID sortiment";
			this.idSortimentColumn.Name = "idSortimentColumn";
			this.idSortimentColumn.ReadOnly = true;
			this.idSortimentColumn.Width = 80;
			// 
			// sortimentNazevColumn
			// 
			this.sortimentNazevColumn.HeaderText = "Sortiment - název (surovina)";
			this.sortimentNazevColumn.Name = "sortimentNazevColumn";
			this.sortimentNazevColumn.ReadOnly = true;
			this.sortimentNazevColumn.Width = 200;
			// 
			// label3
			// 
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 385);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(326, 13);
			this.label3.TabIndex = 13;
			this.label3.Text = "ID receptury nelze zadávat ani upravovat, generuje se automaticky.";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 78);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(94, 13);
			this.label1.TabIndex = 14;
			this.label1.Text = "Položky receptury:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 26);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(131, 13);
			this.label2.TabIndex = 15;
			this.label2.Text = "Zvolená receptura (popis):";
			// 
			// textBoxVybranaPolozka
			// 
			this.textBoxVybranaPolozka.Location = new System.Drawing.Point(149, 23);
			this.textBoxVybranaPolozka.Name = "textBoxVybranaPolozka";
			this.textBoxVybranaPolozka.ReadOnly = true;
			this.textBoxVybranaPolozka.Size = new System.Drawing.Size(233, 20);
			this.textBoxVybranaPolozka.TabIndex = 16;
			// 
			// buttonZavrit
			// 
			this.buttonZavrit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonZavrit.Location = new System.Drawing.Point(765, 349);
			this.buttonZavrit.Name = "buttonZavrit";
			this.buttonZavrit.Size = new System.Drawing.Size(143, 33);
			this.buttonZavrit.TabIndex = 19;
			this.buttonZavrit.Text = "Zavřít";
			this.buttonZavrit.UseVisualStyleBackColor = true;
			this.buttonZavrit.Click += new System.EventHandler(this.buttonZavrit_Click);
			// 
			// buttonPridat
			// 
			this.buttonPridat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonPridat.Location = new System.Drawing.Point(765, 286);
			this.buttonPridat.Name = "buttonPridat";
			this.buttonPridat.Size = new System.Drawing.Size(143, 33);
			this.buttonPridat.TabIndex = 20;
			this.buttonPridat.Text = "Přidat položku";
			this.buttonPridat.UseVisualStyleBackColor = true;
			this.buttonPridat.Click += new System.EventHandler(this.buttonPridat_Click);
			// 
			// RecepturaPolozkaDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(920, 407);
			this.Controls.Add(this.buttonPridat);
			this.Controls.Add(this.buttonZavrit);
			this.Controls.Add(this.textBoxVybranaPolozka);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.dataGridView1);
			this.MaximumSize = new System.Drawing.Size(936, 1000);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(936, 445);
			this.Name = "RecepturaPolozkaDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Položky receptury";
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
        #endregion

    }

}
