/*
 * Shows the warehouses from the Sklad table in a grid and lets the user add, rename and delete
 * them, and open the items of one warehouse. The constructor loads Sklad rows into sklady and
 * Sortiment rows into sortiment, then copies sklady into skladyGrid, which the grid shows through
 * bindingSource. Adding goes through SkladAddDialog and reloads only the warehouses. Deleting a
 * row first removes the dependent Inventura, Uzaverka and Sklad_polozka rows. Renaming asks for
 * confirmation before an UPDATE. Database errors are caught and reported through Hlaseni.Chyba
 * instead of being thrown further.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace GastroSystem
{
    public class SkladDialog : Form
    {
        /// <summary>
        /// Every database step opens its own connection from this string, so no connection stays
        /// open between events.
        /// </summary>
        private string connString;
        /// <summary>
        /// Replaced with a new adapter on each load in nacistData.
        /// </summary>
        private SqlDataAdapter Adapter;
        /// <summary>
        /// pom and pomSort only hold the object being built inside the load loops.
        /// </summary>
        private Sklad pom = null;
        private Sortiment pomSort = null;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn idColumn;
        private DataGridViewTextBoxColumn nazevColumn;
        private DataGridViewTextBoxColumn typColumn;
        private Label label1;
        private Button buttonPridat;
        private Button buttonZavrit;
        private Button buttonPolozky;
        private Label label2;
        private Panel panel1;
        /// <summary>
        /// The grid's DataSource; nacistGrid swaps the list behind it.
        /// </summary>
        private BindingSource bindingSource = new BindingSource();
        private DataTable tabulka1 = new DataTable();
        private DataTable tabulka2 = new DataTable();
        /// <summary>
        /// sklady mirrors the Sklad table, while skladyGrid is a separate list copy that is bound
        /// to the grid.
        /// </summary>
        private List<Sklad> sklady = new List<Sklad>(); 
        private List<Sklad> skladyGrid = new List<Sklad>();
        /// <summary>
        /// Loaded once in the constructor and handed to SkladPolozkyDialog.
        /// </summary>
        private List<Sortiment> sortiment = new List<Sortiment>();
        /// <summary>
        /// Cell text before and after an edit, compared in CellEndEdit and used to roll the cell
        /// back.
        /// </summary>
        private string predUpravou = "";
        private string poUprave = "";
        private IContainer components = null;

        public SkladDialog(string connStr)
        {
            InitializeComponent();
            connString = connStr;

            // With AutoGenerateColumns off, the grid shows only these three columns, each filled
            // from the named property of the bound object.
            idColumn.DataPropertyName = "id";
            nazevColumn.DataPropertyName = "nazev";
            typColumn.DataPropertyName = "typ";

            dataGridView1.AutoGenerateColumns = false;
            dataGridView1.DataSource = bindingSource;

            // Both lists must be loaded before nacistGrid, which only copies sklady.
            nacistData(true, true);
            nacistGrid();
        }

        /// <summary>
        /// Načtení dat z DB.
        /// </summary>
        private void nacistData(bool sklad, bool sortment)
        {
            // Either flag set to false skips that table. Because both loads share one try, an
            // exception in the Sklad query also skips the Sortiment load.
            try
            {
                if (sklad) //pokud sklady
                {
                    tabulka1.Clear();
                    // Fill opens and closes the connection itself, so no explicit Open is needed
                    // here.
                    using (SqlConnection con = new SqlConnection(connString))
                    {
                        Adapter = new SqlDataAdapter();
                        // The constructor call below relies on the column order of SELECT *: id as
                        // an int, then two text columns.
                        Adapter.SelectCommand = new SqlCommand("SELECT * FROM Sklad", con);
                        Adapter.Fill(tabulka1);
                        // This is cleared only after Fill succeeds, so a failed query leaves the
                        // previous list intact.
                        sklady.Clear();
                        foreach (DataRow row in tabulka1.Rows)
                        {
                            pom = new Sklad((int)row[0], row[1].ToString(), row[2].ToString());

                            sklady.Add(pom);
                        }
                        Adapter.Dispose();
                        tabulka1.Dispose();
                    }
                }
                if (sortment) //pokud sortiment
                {
                    tabulka2.Clear();
                    using (SqlConnection con = new SqlConnection(connString))
                    {
                        Adapter = new SqlDataAdapter();
                        Adapter.SelectCommand = new SqlCommand("SELECT id, typ, nazev FROM Sortiment", con);
                        Adapter.Fill(tabulka2);
                        sortiment.Clear();
                        foreach (DataRow row in tabulka2.Rows)
                        {
                            // Each item is created with false as its fourth argument.
                            pomSort = new Sortiment((int)row[0], row[1].ToString(), row[2].ToString(), false);

                            sortiment.Add(pomSort);
                        }
                        Adapter.Dispose();
                        tabulka2.Dispose();
                    }
                }
            }
            catch (Exception x)
            {
                Hlaseni.Chyba(x.ToString());
            }
        }

        /// <summary>
        /// Načtení dat do gridu.
        /// </summary>
        private void nacistGrid() 
        {
            // A new list instance is assigned on every call, so resetting DataSource rebinds the
            // grid. For example, after one warehouse is added to three, the grid shows four rows.
            List<Sklad> skladyNew = new List<Sklad>();
            skladyNew.AddRange(sklady);
            skladyGrid = skladyNew;

            bindingSource.DataSource = skladyGrid;
        }

        /// <summary>
        /// Smazání skladů. Kaskádové mazání položek a inventur ve skladech.
        /// </summary>
        private bool smazatSklad()
        {
            // With nothing selected it returns true without touching the database, so the grid's
            // delete is not cancelled.
            if (dataGridView1.SelectedRows.Count > 0)
            {
                List<int> pomoc = new List<int>();
                try
                {
                    foreach (DataGridViewRow row in dataGridView1.SelectedRows)
                    {
                        // Rows without an ID value are skipped.
                        if (row.Cells[0].Value != null)
                            pomoc.Add((int)row.Cells[0].Value);
                        else
                            continue;
                    }
                
                    using (SqlConnection con = new SqlConnection(connString))
                    {
                        con.Open();

                        // Child rows are deleted before the Sklad row itself. The statements run
                        // without a transaction, so if one throws, those already executed stay
                        // applied and the method returns false.
                        foreach (int item in pomoc)
                        {
                            //Inventura
                            using (SqlCommand deleteInventura = new SqlCommand("DELETE FROM Inventura WHERE id_skladu =  @Id", con))
                            {
                                deleteInventura.Parameters.AddWithValue("@Id", item);
                                deleteInventura.ExecuteNonQuery();
                            }

                            //Uzavirka
                            using (SqlCommand deleteUzaverka = new SqlCommand("DELETE FROM Uzaverka WHERE id_sklad =  @Id", con))
                            {
                                deleteUzaverka.Parameters.AddWithValue("@Id", item);
                                deleteUzaverka.ExecuteNonQuery();
                            }

                            //Sklad_polozka
                            using (SqlCommand deleteSkladPolozka = new SqlCommand("DELETE FROM Sklad_polozka WHERE id_sklad =  @Id", con))
                            {
                                deleteSkladPolozka.Parameters.AddWithValue("@Id", item);
                                deleteSkladPolozka.ExecuteNonQuery();
                            }

                            //Sklad
                            using (SqlCommand deleteSklad = new SqlCommand("DELETE FROM Sklad WHERE id =  @Id", con))
                            {
                                deleteSklad.Parameters.AddWithValue("@Id", item);
                                deleteSklad.ExecuteNonQuery();
                            }
                            // Only sklady is updated here. The grid removes its own row when the
                            // event is not cancelled.
                            sklady.RemoveAll(x => x.ID == item);
                        }
                    }
                }
                catch (Exception x)
                {
                    Hlaseni.Chyba(x.ToString());
                    return false;
                }
            }
            return true;
        }

        //Event Handler

        /// <summary>
        /// Zavře dialog.
        /// </summary>
        private void buttonZavrit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Přidání skladu. Zobrazí se SkladAddDialog, po dokončení přidání znovu načte data a grid.
        /// </summary>
        private void buttonPridat_Click(object sender, EventArgs e)
        {
            // SkladAddDialog gets the current sklady. Only when it reports ReLoad are the
            // warehouses re-queried, and sortiment is left as it is.
            using (SkladAddDialog sad = new SkladAddDialog(connString, sklady))
            {
                sad.ShowDialog();
                if (sad.ReLoad)
                {
                    nacistData(true, false);
                    nacistGrid();
                }
            }
        }

        private void buttonPolozky_Click(object sender, EventArgs e)
        {
            // Exactly one selected row with a saved ID is required. Cells 1 and 2 hold the name
            // and type in column order.
            if (dataGridView1.SelectedRows.Count != 1)
                Hlaseni.Chyba("Vyberte JEDEN sklad.");
            else if (dataGridView1.SelectedRows[0].Cells[0].Value == null)
                Hlaseni.Chyba("Vybraný sklad nebyl ještě uložen.");
            else
            {
                int id = (int)dataGridView1.SelectedRows[0].Cells[0].Value;
                string nazev = dataGridView1.SelectedRows[0].Cells[1].Value.ToString();
                string typ = dataGridView1.SelectedRows[0].Cells[2].Value.ToString();

                using (SkladPolozkyDialog spd = new SkladPolozkyDialog(connString, sortiment, id, nazev, typ))
                {
                    spd.ShowDialog();
                }
            }
        }

        private void dataGridView1_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // A failed delete keeps the row in the grid.
            e.Cancel = !smazatSklad();
        }

        private void dataGridView1_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Remembers the text before editing so it can be compared and restored at the end of
            // the edit.
            predUpravou = dataGridView1.CurrentCell.Value.ToString();
        }

        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Only the name column can reach this point, because ID and type are ReadOnly, so
                // the UPDATE writes only nazev.
                poUprave = dataGridView1.CurrentCell.Value.ToString();
                if (predUpravou != poUprave)
                {
                    // Empty text is rejected and the old value is restored before any question is
                    // asked.
                    if (dataGridView1.CurrentCell.Value.ToString() == "")
                    {
                        Hlaseni.Chyba("Tato buňka nesmí být prázdná.");
                        dataGridView1.CurrentCell.Value = predUpravou;
                    }
                    else if (dataGridView1.CurrentRow.Cells[0].Value != null)
                    {
                        // The confirmation only appears for rows that already have a database ID.
                        DialogResult result = MessageBox.Show("Chcete uložit provedenou změnu ve vybrané buňce?", "Dotaz", MessageBoxButtons.YesNo);
                        if (result == DialogResult.No)
                        {
                            // Answering No restores the old text and leaves the database
                            // untouched.
                            dataGridView1.CurrentCell.Value = predUpravou;
                            return;
                        }
                        else if (result == DialogResult.Yes)
                        {
                            using (SqlConnection conn = new SqlConnection(connString))
                            {
                                conn.Open();
                                // The parameters are taken from the current row: the edited name
                                // and its ID.
                                using (SqlCommand comm = new SqlCommand("UPDATE Sklad SET nazev = @nazev WHERE id = @id", conn))
                                {
                                    comm.Parameters.AddWithValue("@nazev", dataGridView1.CurrentRow.Cells[1].Value);
                                    comm.Parameters.AddWithValue("@id", dataGridView1.CurrentRow.Cells[0].Value);

                                    comm.ExecuteNonQuery();
                                }
                            }
                        }
                    }
                }
            }
            catch (System.NullReferenceException)
            {
                // A cell cleared to null makes ToString throw, so it is handled here like an empty
                // cell and the old text is restored.
                Hlaseni.Chyba("Tato buňka nesmí být prázdná!");
                dataGridView1.CurrentCell.Value = predUpravou;
            }
            catch (Exception x)
            {
                Hlaseni.Chyba(x.ToString());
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

        /// <summary>
        /// Creates the controls and wires their events. MultiSelect false allows at most one
        /// selected row, so smazatSklad deletes a single warehouse. AllowUserToAddRows false means
        /// new rows come only through SkladAddDialog. CancelButton makes Esc trigger buttonZavrit.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridView1 = new DataGridView();
            this.idColumn = new DataGridViewTextBoxColumn();
            this.nazevColumn = new DataGridViewTextBoxColumn();
            this.typColumn = new DataGridViewTextBoxColumn();
            this.label1 = new Label();
            this.buttonPridat = new Button();
            this.buttonZavrit = new Button();
            this.buttonPolozky = new Button();
            this.label2 = new Label();
            this.panel1 = new Panel();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
                this.idColumn,
                this.nazevColumn,
                this.typColumn});
            this.dataGridView1.Location = new Point(12, 28);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new Size(352, 269);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.dataGridView1_CellBeginEdit);
            this.dataGridView1.CellEndEdit += new DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            this.dataGridView1.UserDeletingRow += new DataGridViewRowCancelEventHandler(this.dataGridView1_UserDeletingRow);
            // 
            // idColumn
            // 
            this.idColumn.HeaderText = "ID";
            this.idColumn.Name = "idColumn";
            this.idColumn.ReadOnly = true;
            // 
            // nazevColumn
            // 
            this.nazevColumn.HeaderText = "Název";
            this.nazevColumn.MaxInputLength = 20;
            this.nazevColumn.Name = "nazevColumn";
            // 
            // typColumn
            // 
            this.typColumn.HeaderText = "Typ";
            this.typColumn.Name = "typColumn";
            this.typColumn.ReadOnly = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(9, 12);
            this.label1.Name = "label1";
            this.label1.Size = new Size(97, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Sklady a střediska:";
            // 
            // buttonPridat
            // 
            this.buttonPridat.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonPridat.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.buttonPridat.Location = new Point(6, 12);
            this.buttonPridat.Name = "buttonPridat";
            this.buttonPridat.Size = new Size(107, 40);
            this.buttonPridat.TabIndex = 0;
            this.buttonPridat.Text = "Přidat sklad";
            this.buttonPridat.UseVisualStyleBackColor = true;
            this.buttonPridat.Click += new EventHandler(this.buttonPridat_Click);
            // 
            // buttonZavrit
            // 
            this.buttonZavrit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonZavrit.DialogResult = DialogResult.Cancel;
            this.buttonZavrit.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.buttonZavrit.Location = new Point(6, 104);
            this.buttonZavrit.Name = "buttonZavrit";
            this.buttonZavrit.Size = new Size(107, 40);
            this.buttonZavrit.TabIndex = 2;
            this.buttonZavrit.Text = "Zavřít";
            this.buttonZavrit.UseVisualStyleBackColor = true;
            this.buttonZavrit.Click += new EventHandler(this.buttonZavrit_Click);
            // 
            // buttonPolozky
            // 
            this.buttonPolozky.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonPolozky.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.buttonPolozky.Location = new Point(7, 58);
            this.buttonPolozky.Name = "buttonPolozky";
            this.buttonPolozky.Size = new Size(107, 40);
            this.buttonPolozky.TabIndex = 1;
            this.buttonPolozky.Text = "Zobrazit položky skladu";
            this.buttonPolozky.UseVisualStyleBackColor = true;
            this.buttonPolozky.Click += new EventHandler(this.buttonPolozky_Click);
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 300);
            this.label2.Name = "label2";
            this.label2.Size = new Size(193, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Lze upravovat název skladu (střediska)";
            // 
            // panel1
            // 
            this.panel1.BackColor = SystemColors.ActiveCaption;
            this.panel1.Controls.Add(this.buttonPolozky);
            this.panel1.Controls.Add(this.buttonZavrit);
            this.panel1.Controls.Add(this.buttonPridat);
            this.panel1.Location = new Point(374, 94);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(121, 153);
            this.panel1.TabIndex = 6;
            // 
            // SkladDialog
            // 
            this.AcceptButton = this.buttonPridat;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonZavrit;
            this.ClientSize = new Size(507, 322);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGridView1);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(523, 339);
            this.Name = "SkladDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Sklady a střediska";
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
