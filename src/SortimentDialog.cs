/*
 * Loads the Sortiment and Cenik tables into the lists sortiment and ceniky, then builds the
 * filtered list vybranySortiment and binds it to the grid through bindingSource. Every change goes
 * straight to the database. The save button inserts rows whose ID is null, a finished cell edit on
 * a saved row runs an UPDATE after a prompt, and deleting rows first removes every row that refers
 * to the item. The recipe and group buttons write the id chosen in a child dialog and patch the
 * shared object in memory, while the price list buttons reload only Cenik. After any reload,
 * selectSortiment must run again so the grid shows the new lists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace GastroSystem
{
    public partial class SortimentDialog : Form
    {
        private string connString;
        /// <summary>
        /// Created anew for each query in nacistDataDB and disposed after its fill, so it carries
        /// nothing between calls.
        /// </summary>
        private SqlDataAdapter Adapter;
        /// <summary>
        /// Scratch variable for the object built from each row in nacistDataDB; only the list added
        /// to keeps a reference.
        /// </summary>
        private Sortiment pom;
        private Cenik pomC;

        /// <summary>
        /// connStr is stored and used to open a new connection for each query, so no connection
        /// stays open while the dialog is shown.
        /// </summary>
        public SortimentDialog(string connStr)
        {
            InitializeComponent();
            connString = connStr;

            // The columns are bound to properties of the bound items by name. With
            // AutoGenerateColumns switched off below, these nine designer columns are the only
            // ones the grid shows.
            idColumn.DataPropertyName = "id";
            typColumn.DataPropertyName = "typ";
            nazevColumn.DataPropertyName = "nazev";
            variantaColumn.DataPropertyName = "varianta";
            id_skupinaColumn.DataPropertyName = "id_skupina";
            id_recepturaColumn.DataPropertyName = "id_receptura";
            cenik1Column.DataPropertyName = "cenik1";
            cenik2Column.DataPropertyName = "cenik2";
            cenik3Column.DataPropertyName = "cenik3";

            // The type column only accepts values found in its Items. A stored type outside
            // TypZbozi.Polozky raises the grid's DataError, which dataGridView1_DataError handles.
            foreach (string typ in TypZbozi.Polozky)
            {
                typColumn.Items.Add(typ);
            }

            // Index 0 is the "show all" entry. selectSortiment checks for index 0 and otherwise
            // compares the selected text with Sortiment.Typ, so the type entries must be the same
            // strings as those in typColumn.
            comboBoxTyp.Items.Add("Vše");
            foreach (string typ in TypZbozi.Polozky)
            {
                comboBoxTyp.Items.Add(typ);
            }

            // Must be set before DataSource is assigned; otherwise the grid would add its own
            // columns for every public property of Sortiment.
            dataGridView1.AutoGenerateColumns = false;
            // Both lists are filled before the grid is bound, so the first selectSortiment can
            // work out the price list flags from ceniky.
            nacistDataDB(true,true);

            dataGridView1.DataSource = bindingSource;
            MrizkaMono.NoveRadky(dataGridView1);
            // Must come before selectSortiment, which reads SelectedIndex. Setting it in code does
            // not raise SelectionChangeCommitted, so the grid is not bound twice.
            comboBoxTyp.SelectedIndex = 0;
            selectSortiment(true);
        }
        /// <summary>
        /// sort reloads the Sortiment table into sortiment, and cen reloads the Cenik table into
        /// ceniky. Callers pass false for the list they want to keep. Any exception is reported and
        /// ends the method, so a failure in the Sortiment part also skips the Cenik part.
        /// </summary>
        private void nacistDataDB(bool sort, bool cen)
        {
            // Both tables are emptied even when only one is reloaded. Neither table is used after
            // its rows have been turned into objects.
            tabulka1.Clear();
            tabulka2.Clear();
            try
            {
                if (sort)
                {
                    using (SqlConnection conn = new SqlConnection(connString))
                    {
                        Adapter = new SqlDataAdapter();
                        Adapter.SelectCommand = new SqlCommand("SELECT * FROM Sortiment", conn);
                        // The connection is not opened here; Fill opens and closes it by itself.
                        Adapter.Fill(tabulka1);
                        // The list is emptied only after Fill has succeeded, so a failed query
                        // leaves the previous objects in place.
                        sortiment.Clear();

                        // Columns are read by position from SELECT *: column 0 as a nullable id,
                        // columns 1 and 2 as strings, column 3 as a bool, and columns 4 and 5 as
                        // ids that may be NULL. Changing the column order of the table would shift
                        // these values.
                        foreach (DataRow radka in tabulka1.Rows)
                        {
                            int? id_skupina = null;
                            int? id_receptura = null;
                            // A NULL in the database is kept as null instead of failing the int
                            // cast. For example, an item with no group gets ID_skupina null, and
                            // the grid shows an empty cell.
                            if (!System.DBNull.Value.Equals(radka[4])) id_skupina = (int)radka[4];
                            if (!System.DBNull.Value.Equals(radka[5])) id_receptura = (int)radka[5];

                            pom = new Sortiment((int?)radka[0], radka[1].ToString(), radka[2].ToString(), (bool)radka[3],
                                id_skupina, id_receptura);

                            sortiment.Add(pom);
                        }

                        Adapter.Dispose();
                        tabulka1.Dispose();
                    }
                }

                if (cen)
                {
                    using (SqlConnection conn = new SqlConnection(connString))
                    {
                        Adapter = new SqlDataAdapter();
                        Adapter.SelectCommand = new SqlCommand("SELECT * FROM Cenik", conn);
                        Adapter.Fill(tabulka2);
                        ceniky.Clear();

                        foreach (DataRow radka in tabulka2.Rows)
                        {
                            // Cenik columns are also read by position: column 0 as the id, columns
                            // 1–2 as decimals, column 3 as the nullable item id, columns 4–5 as
                            // doubles, column 6 and column 8 as strings, column 7 as a bool and
                            // column 9 as a nullable int. Only columns 3 and 9 may hold NULL.
                            int? id_sortiment = null;
                            int? dph = null;
                            if (!System.DBNull.Value.Equals(radka[3])) id_sortiment = (int)radka[3];
                            if (!System.DBNull.Value.Equals(radka[9])) dph = (int)radka[9];

                            pomC = new Cenik((int)radka[0], (decimal)radka[1], (decimal)radka[2], id_sortiment, (double)radka[4],
                                (double)radka[5], radka[6].ToString(), (bool)radka[7], radka[8].ToString(), dph);
                            ceniky.Add(pomC);
                        }

                        Adapter.Dispose();
                        tabulka2.Dispose();
                    }
                }
            }
            catch (Exception exept)
            {
                // The full exception text, including the stack trace, is passed on, not just the
                // message.
                Hlaseni.Chyba(exept.ToString());
            }
        }
        
        /// <summary>
        /// When cenikySortiment is true, the Cenik1–3 flags are recomputed from ceniky. Example:
        /// item 7 with two Cenik rows whose Typ equals TypCenik.Polozky[0] and Polozky[2] ends with
        /// Cenik1 and Cenik3 true and Cenik2 false. The method then filters by type and rebinds.
        /// </summary>
        private void selectSortiment(bool cenikySortiment)
        {
            List<Sortiment> vyber = new List<Sortiment>();

            if (cenikySortiment)
            {
                foreach (Sortiment polozka in sortiment)
                {
                    // The flags are worked out anew from ceniky, so a removed price list clears
                    // its flag.
                    polozka.Cenik1 = polozka.Cenik2 = polozka.Cenik3 = false;

                    foreach (Cenik y in ceniky)
                    {
                        if (y.ID_Sortiment == polozka.ID)
                        {
                            if (y.Typ == TypCenik.Polozky[0]) polozka.Cenik1 = true;
                            if (y.Typ == TypCenik.Polozky[1]) polozka.Cenik2 = true;
                            if (y.Typ == TypCenik.Polozky[2]) polozka.Cenik3 = true;
                        }
                    }
                }
            }

            // A filter holds items whose Typ equals the selected text exactly. Without a filter,
            // the new list holds every item. In both cases it holds the same objects as sortiment,
            // not copies.
            if (comboBoxTyp.SelectedIndex == 0)
            {
                vyber.AddRange(sortiment);
            }
            else
            {
                foreach (Sortiment polozka in sortiment)
                {
                    if (polozka.Typ == comboBoxTyp.SelectedItem.ToString()) vyber.Add(polozka);
                }
            }
            // A new list is bound on every call. Rows typed into the grid's new row go only into
            // this bound list and not into sortiment, so each later call drops any rows that were
            // not saved.
            vybranySortiment = vyber;
            // The old position may lie past the end of the new list, which the grid cannot move from.
            // An empty new list makes Mono's grid move into the empty row and throw, so that row
            // is left out while the list is bound.
            bindingSource.Position = 0;
            dataGridView1.AllowUserToAddRows = false;
            bindingSource.DataSource = vybranySortiment;
            dataGridView1.AllowUserToAddRows = true;
        }
        /// <summary>
        /// Returns true when nothing is selected or every delete ran, and false after an exception.
        /// All selected rows are handled in one call, not only the row the grid event is about.
        /// </summary>
        private bool smazSortiment()
        {
            if (dataGridView1.SelectedRows.Count > 0)
            {
                List<int> adresyRadku = new List<int>();

                try
                {
                    foreach (DataGridViewRow radek in dataGridView1.SelectedRows)
                    {
                        // New rows have no id yet and have nothing in the database, so they are
                        // skipped here. The grid alone removes them.
                        if (radek.Cells[0].Value != null) adresyRadku.Add((int)radek.Cells[0].Value);
                        else continue;
                    }

                    // One connection serves all deletes. The statements run one at a time, so an
                    // exception stops the loop and the deletes already run stay in effect.
                    using (SqlConnection conn = new SqlConnection(connString))
                    {
                        conn.Open();

                        foreach (int item in adresyRadku)
                        {
                            // Rows in other tables that refer to the item through id_sortiment are
                            // deleted before the Sortiment row itself.
                            using (SqlCommand command = new SqlCommand("DELETE FROM Inventura_polozka WHERE id_sortiment =  @IdS", conn))
                            {
                                command.Parameters.AddWithValue("@IdS", item);
                                command.ExecuteNonQuery();
                            }
                            using (SqlCommand command = new SqlCommand("DELETE FROM Sklad_polozka WHERE id_sortiment =  @IdS", conn))
                            {
                                command.Parameters.AddWithValue("@IdS", item);
                                command.ExecuteNonQuery();
                            }
                            using (SqlCommand command = new SqlCommand("DELETE FROM Receptura_polozka WHERE id_sortiment =  @IdS", conn))
                            {
                                command.Parameters.AddWithValue("@IdS", item);
                                command.ExecuteNonQuery();
                            }
                            using (SqlCommand command = new SqlCommand("DELETE FROM Cenik WHERE id_sortiment =  @IdS", conn))
                            {
                                command.Parameters.AddWithValue("@IdS", item);
                                command.ExecuteNonQuery();
                            }
                            using (SqlCommand command = new SqlCommand("DELETE FROM Touch_polozka WHERE id_sortiment =  @IdS", conn))
                            {
                                command.Parameters.AddWithValue("@IdS", item);
                                command.ExecuteNonQuery();
                            }
                            using (SqlCommand command = new SqlCommand("DELETE FROM Prijemka_polozka WHERE id_sortiment =  @IdS", conn))
                            {
                                command.Parameters.AddWithValue("@IdS", item);
                                command.ExecuteNonQuery();
                            }
                            using (SqlCommand command = new SqlCommand("DELETE FROM Sortiment WHERE id =  @Id", conn))
                            {
                                command.Parameters.AddWithValue("@Id", item);
                                command.ExecuteNonQuery();
                            }
                            // Only sortiment is updated here. vybranySortiment loses the row when
                            // the grid removes it after the event.
                            sortiment.RemoveAll(x => x.ID == item);
                        }
                    }
                }
                catch (Exception e)
                {
                    Hlaseni.Chyba(e.ToString());
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Inserts only the rows with a null ID in the current filtered view, so new rows hidden by
        /// an earlier filter change were already lost. Answering No rebuilds the view from
        /// sortiment, which also drops every unsaved row.
        /// </summary>
        private void buttonUlozit_Click(object sender, EventArgs e)
        {
            bool pridano = false;

            DialogResult result;
            result = MessageBox.Show("Opravdu chcete uložit provedené změny?", "Dotaz", MessageBoxButtons.YesNo);

            if (result == DialogResult.Yes)
            {
                try
                {
                    using (SqlConnection conn = new SqlConnection(connString))
                    {
                        conn.Open();

                        // Each row is checked on its own. A missing name or type shows a message
                        // for that row and skips it, while the other rows are still inserted.
                        foreach (Sortiment item in vybranySortiment)
                        {
                            if (item.ID == null)
                            {
                                if (item.Nazev == string.Empty) { Hlaseni.Info("Sloupec \"Název\" je povinný a musí být vyplněn. Řádky bez názvu nebudou uloženy."); }
                                else if (item.Typ == string.Empty) { Hlaseni.Info("Sloupec \"Typ\" je povinný a musí být vyplněn. Řádky bez typu nebudou uloženy."); }
                                else
                                {
                                    // A new row is always saved with varianta false. The flag can
                                    // only be set later, by editing a saved row.
                                    if (item.Varianta) { item.Varianta = false; Hlaseni.Info("Varianta lze zaškrtnout až po uložení a přiřazení receptury."); }

                                    using (SqlCommand command = new SqlCommand("INSERT INTO Sortiment (typ, nazev, varianta) VALUES (@typ,@nazev,@varianta)", conn))
                                    {
                                        command.CommandType = CommandType.Text;
                                        command.Parameters.AddWithValue("@typ", item.Typ);
                                        command.Parameters.AddWithValue("@nazev", item.Nazev);
                                        command.Parameters.AddWithValue("@varianta", item.Varianta);
                                        command.ExecuteNonQuery();
                                    }
                                    pridano = true;
                                }
                            }

                        }
                    }
                }
                catch (Exception exept)
                {
                    Hlaseni.Chyba(exept.ToString());
                }

                // pridano is set after each successful insert, so rows inserted before a later
                // failure are still reloaded. The reload gives them their database-generated IDs.
                // The price lists are not reloaded, but the new objects get their flags from them.
                if (pridano)
                {
                    nacistDataDB(true, false);
                    selectSortiment(true);
                }
            }

            else if (result == DialogResult.No)
            {
                // Rebuilding without recomputing the flags discards the unsaved rows typed into
                // the grid, because they exist only in the bound list.
                selectSortiment(false);
            }
        }

        private void buttonZavrit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void comboBoxTyp_SelectionChangeCommitted(object sender, EventArgs e)
        {
            selectSortiment(false);
        }

        /// <summary>
        /// Shows the message of the exception carried by the event and sets Cancel. Events without
        /// an exception are left to the grid's default handling.
        /// </summary>
        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            if (e.Exception != null)
            {
                Hlaseni.Chyba(e.Exception.Message);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// The text of the cell when editing starts. CellEndEdit compares the new text with it and
        /// writes it back when a change is refused. Convert.ToString turns a null value into an
        /// empty string.
        /// </summary>
        private string predUpravou = "";
        private string poUprave = "";
        private void dataGridView1_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            predUpravou = Convert.ToString(dataGridView1.CurrentCell.Value);
        }
        /// <summary>
        /// Compares the cell's old and new text. An emptied cell is put back. A changed cell on a
        /// saved row is written to the database after a yes/no prompt, and a changed cell on an
        /// unsaved row waits for the save button.
        /// </summary>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {

                // If the cell was cleared to null, ToString throws here. The
                // NullReferenceException handler below then restores the old text.
                poUprave = dataGridView1.CurrentCell.Value.ToString();

                if (predUpravou != poUprave)
                {
                    if (dataGridView1.CurrentCell.Value.ToString() == "")
                    {
                        Hlaseni.Chyba("Tato buňka nesmí být prázdná.");
                        dataGridView1.CurrentCell.Value = predUpravou;
                        return;
                    }

                    // Rows without an id have not been inserted yet, so nothing is written for
                    // them here.
                    if (dataGridView1.CurrentRow.Cells[0].Value != null)
                    {

                        DialogResult result;
                        result = MessageBox.Show("Chcete uložit provedenou změnu ve vybrané buňce?", "Dotaz", MessageBoxButtons.YesNo);
                        if (result == DialogResult.No)
                        {
                            dataGridView1.CurrentCell.Value = predUpravou;
                            return;
                        }

                        if (result == DialogResult.Yes)
                        {
                            using (SqlConnection conn = new SqlConnection(connString))
                            {
                                conn.Open();

                                // Writes typ, nazev and varianta from cells 1–3 of the current
                                // row, so the whole row is saved, not just the edited cell.
                                using (SqlCommand command = new SqlCommand("UPDATE Sortiment SET typ = @typ, nazev = @nazev, varianta = @varianta WHERE id = @id", conn))
                                {
                                    command.Parameters.AddWithValue("@typ", dataGridView1.CurrentRow.Cells[1].Value);
                                    command.Parameters.AddWithValue("@nazev", dataGridView1.CurrentRow.Cells[2].Value);
                                    command.Parameters.AddWithValue("@varianta", dataGridView1.CurrentRow.Cells[3].Value);
                                    command.Parameters.AddWithValue("@id", dataGridView1.CurrentRow.Cells[0].Value);
                                    command.ExecuteNonQuery();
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
            catch (Exception exept)
            {
                Hlaseni.Chyba(exept.ToString());
            }
        }
        private void dataGridView1_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // A deletion that succeeded is not cancelled, so the grid also removes the row from the
            // bound list afterwards; a failed one keeps the row.
            e.Cancel = !smazSortiment();
        }

        /// <summary>
        /// Needs exactly one selected, already saved row. A returned dialog ID of 0 is taken as
        /// "nothing chosen", and then nothing is written.
        /// </summary>
        private void buttonReceptPrirad_Click(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedRows.Count != 1)
            {
                Hlaseni.Chyba("Pro zobrazení formuláře pro přiřazení receptury vyberte pouze JEDNU položku ze sortimentu.");
            }
            else if (dataGridView1.SelectedRows[0].Cells[0].Value == null)
            {
                Hlaseni.Chyba("Před přiřazením receptury musí být položka uložena.");
            }
            else
            {
                int vybraneID = (int)dataGridView1.SelectedRows[0].Cells[0].Value;
                string nazev = dataGridView1.SelectedRows[0].Cells[2].Value.ToString();
                using (SortimentReceptDialog dialog = new SortimentReceptDialog(connString, nazev))
                {
                    dialog.ShowDialog();

                    if (dialog.ID != 0)
                    {
                        try
                        {
                            using (SqlConnection conn = new SqlConnection(connString))
                            {
                                conn.Open();

                                using (SqlCommand command = new SqlCommand("UPDATE Sortiment SET id_receptura = @idRec WHERE id = @id", conn))
                                {
                                    command.Parameters.AddWithValue("@idRec", dialog.ID);
                                    command.Parameters.AddWithValue("@id", vybraneID);
                                    command.ExecuteNonQuery();
                                }
                            }

                            // The object found in vybranySortiment is the same one held in
                            // sortiment, so the new id survives the rebuild in selectSortiment. If
                            // the id is not in the view, index -1 throws and the catch below
                            // reports it.
                            int index = vybranySortiment.FindIndex(x => x.ID == vybraneID);
                            vybranySortiment[index].ID_receptura = dialog.ID;
                            selectSortiment(false);
                        }
                        catch (Exception exept)
                        {
                            Hlaseni.Chyba(exept.ToString());
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Unlike the other buttons, an unsaved row makes this return without a message.
        /// </summary>
        private void buttonReceptOdeber_Click(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedRows.Count != 1)
            {
                Hlaseni.Chyba("Vyberte pouze JEDNU položku ze sortimentu.");
                return;
            }

            if (dataGridView1.SelectedRows[0].Cells[0].Value == null) return;

            int vybraneID = (int)dataGridView1.SelectedRows[0].Cells[0].Value;

            try
            {
                using (SqlConnection conn = new SqlConnection(connString))
                {
                    conn.Open();

                    // Clears the recipe link only. The recipe row itself is not touched.
                    using (SqlCommand command = new SqlCommand("UPDATE Sortiment SET id_receptura = NULL WHERE id = @id", conn))
                    {
                        command.Parameters.AddWithValue("@id", vybraneID);
                        command.ExecuteNonQuery();
                    }
                }

                int index = vybranySortiment.FindIndex(x => x.ID == vybraneID);
                vybranySortiment[index].ID_receptura = null;
                selectSortiment(false);
            }
            catch (Exception exept)
            {
                Hlaseni.Chyba(exept.ToString());
            }
        }

        /// <summary>
        /// Opens the dialog for creating a price list for one saved item and passes it the full
        /// item list, not just the filtered one.
        /// </summary>
        private void buttonCenik_Click(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedRows.Count != 1)
            {
                Hlaseni.Chyba("Vyberte pouze JEDNU položku ze sortimentu.");
            }
            else if (dataGridView1.SelectedRows[0].Cells[0].Value == null)
            {
                Hlaseni.Chyba("Před vytvářením ceníku musí být položka sortimentu uložena.");
            }
            else
            {
                int vybraneID = (int)dataGridView1.SelectedRows[0].Cells[0].Value;
                string nazevZbozi = dataGridView1.SelectedRows[0].Cells[2].Value.ToString();

                // The reload happens after ShowDialog returns, whatever the dialog's result.
                using (SortimentCenikAdd dialog = new SortimentCenikAdd(connString, vybraneID, nazevZbozi, sortiment))
                {
                    dialog.ShowDialog();
                    // Only the price lists are reloaded, however the dialog was closed. The item
                    // list is kept as it is, with its flags worked out from the price lists.
                    nacistDataDB(false, true);
                    selectSortiment(true);
                }
            }
        }
        private void buttonCenikEdit_Click(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedRows.Count != 1)
            {
                Hlaseni.Chyba("Vyberte pouze JEDNU položku ze sortimentu.");
            }
            else if (dataGridView1.SelectedRows[0].Cells[0].Value == null)
            {
                Hlaseni.Chyba("Před editací ceníku musí být položka sortimentu uložena.");
            }
            else
            {
                int vybraneID = (int)dataGridView1.SelectedRows[0].Cells[0].Value;
                string nazevZbozi = dataGridView1.SelectedRows[0].Cells[2].Value.ToString();

                // The dialog receives the current ceniky and sortiment lists. ceniky is reloaded
                // from the database afterwards, so the grid shows what the dialog stored.
                using (SortimentCenikEditDialog dialog = new SortimentCenikEditDialog(connString, nazevZbozi, vybraneID, ceniky, sortiment))
                {
                    dialog.ShowDialog();
                    nacistDataDB(false, true);
                    selectSortiment(true);
                }
            }
        }
        /// <summary>
        /// Works like the recipe assignment: the dialog's ID is written to id_skupina only when it
        /// is not 0, and the shared object is then patched and the view rebuilt.
        /// </summary>
        private void buttonSkupina_Click(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedRows.Count != 1)
            {
                Hlaseni.Chyba("Vyberte pouze JEDNU položku ze sortimentu.");
            }
            else if (dataGridView1.SelectedRows[0].Cells[0].Value == null)
            {
                Hlaseni.Chyba("Před přiřazením skupiny musí být položka uložena.");
            }
            else
            {
                int vybraneID = (int)dataGridView1.SelectedRows[0].Cells[0].Value;
                string nazev = dataGridView1.SelectedRows[0].Cells[2].Value.ToString();
                using (SortimentSkupina dialog = new SortimentSkupina(connString))
                {
                    dialog.ShowDialog();

                    if (dialog.ID != 0)
                    {
                        try
                        {
                            using (SqlConnection conn = new SqlConnection(connString))
                            {
                                conn.Open();

                                using (SqlCommand command = new SqlCommand("UPDATE Sortiment SET id_skupina = @idSkup WHERE id = @id", conn))
                                {
                                    command.Parameters.AddWithValue("@idSkup", dialog.ID);
                                    command.Parameters.AddWithValue("@id", vybraneID);
                                    command.ExecuteNonQuery();
                                }
                            }

                            int index = vybranySortiment.FindIndex(x => x.ID == vybraneID);
                            vybranySortiment[index].ID_skupina = dialog.ID;
                            selectSortiment(false);
                        }
                        catch (Exception exept)
                        {
                            Hlaseni.Chyba(exept.ToString());
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Clears the group link of one saved item in the database and in memory. An unsaved row
        /// makes it return without a message.
        /// </summary>
        private void buttonSkupinaDell_Click(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedRows.Count != 1)
            {
                Hlaseni.Chyba("Vyberte pouze JEDNU položku ze sortimentu.");
                return;
            }

            if (dataGridView1.SelectedRows[0].Cells[0].Value == null) return;

            int vybraneID = (int)dataGridView1.SelectedRows[0].Cells[0].Value;

            try
            {
                using (SqlConnection conn = new SqlConnection(connString))
                {
                    conn.Open();

                    using (SqlCommand command = new SqlCommand("UPDATE Sortiment SET id_skupina = NULL WHERE id = @id", conn))
                    {
                        command.Parameters.AddWithValue("@id", vybraneID);
                        command.ExecuteNonQuery();
                    }
                }

                int index = vybranySortiment.FindIndex(x => x.ID == vybraneID);
                vybranySortiment[index].ID_skupina = null;
                selectSortiment(false);
            }
            catch (Exception exept)
            {
                Hlaseni.Chyba(exept.ToString());
            }
        }
    }
}
