/*
 * Manages top-level groups and their subgroups, which share the Skupina table and are told apart
 * by a type text, and hands groups to an assortment dialog. The constructor binds the grid columns
 * and loads group and product rows into in-memory lists. The combo shows top-level group names,
 * and picking one fills the grid with that group's subgroups. The add, delete, rename and reparent
 * handlers each run SQL on a new connection and then reload the groups through nacistData. Several
 * of them then put back the saved combo index so the grid is rebuilt for the same group. The code
 * finds groups by matching the combo text against skupina, whose order the combo items follow.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;

namespace GastroSystem
{
    public partial class SkupinyDialog : Form
    {
        /// <summary>
        /// Connection string from the caller; every query opens its own SqlConnection with it.
        /// </summary>
        string connString;
        /// <summary>
        /// Scratch table for the raw Skupina rows; nacistData clears it and refills it on each
        /// group load.
        /// </summary>
        DataTable tabulka = new DataTable();
        /// <summary>
        /// Scratch table for the raw Sortiment rows, used only when products are loaded.
        /// </summary>
        DataTable tabulka1 = new DataTable();
        /// <summary>
        /// One adapter field shared by both loads and replaced with a new instance on each.
        /// </summary>
        SqlDataAdapter Adapter;
        /// <summary>
        /// Temporary objects reused while rows are turned into list entries.
        /// </summary>
        Skupina pom;
        Sortiment pomSortim;
        /// <summary>
        /// Text of the cell when editing starts, compared with poUprave when it ends and written
        /// back when an edit is rejected.
        /// </summary>
        private string predUpravou = "";
        private string poUprave = "";
        /// <summary>
        /// Rows typed "Skupina", in the same order as the combo items, so a combo index is also an
        /// index into this list.
        /// </summary>
        List<Skupina> skupina = new List<Skupina>();
        /// <summary>
        /// Rows typed "Podskupina"; each carries the id of its parent group.
        /// </summary>
        List<Skupina> podskupina = new List<Skupina>();
        /// <summary>
        /// Subgroups of the selected group keyed by their id. It is the grid's source, and the key
        /// lets buttonDelChild drop a row by id.
        /// </summary>
        Dictionary<int, Skupina> child = new Dictionary<int, Skupina>();
        /// <summary>
        /// Products, loaded only by the constructor's call and passed as the same list instance to
        /// every assortment dialog.
        /// </summary>
        List<Sortiment> sortiment = new List<Sortiment>();

        public SkupinyDialog(string conn)
        {
            InitializeComponent();
            connString = conn;

            // The columns bind by property name and auto-generation is off, so the grid shows only
            // these four columns when childUpdate later binds a list of Skupina objects.
            idColumn.DataPropertyName = "id";
            nazevColumn.DataPropertyName = "nazev";
            typColumn.DataPropertyName = "typ";
            id_predekColumn.DataPropertyName = "id_predek";
            dataGridView1.AutoGenerateColumns = false;
            // Loads both groups and products. Every later reload passes false for products, so
            // sortiment keeps the rows read here.
            nacistData(true, true);

        }
        /// <summary>
        /// Reloads the groups and the combo when skup is true, and the products when sort is true.
        /// Both tables are cleared first so Fill does not add to rows from an earlier call. Any
        /// exception, such as a failed cast, stops the load at that point and is reported through
        /// Hlaseni.Chyba, so the lists can be left partly rebuilt.
        /// </summary>
        void nacistData(bool skup, bool sort)
        {
            tabulka.Clear();
            tabulka1.Clear();

            try
            {
                if (skup)
                {
                    using (SqlConnection conn = new SqlConnection(connString))
                    {
                        Adapter = new SqlDataAdapter();
                        Adapter.SelectCommand = new SqlCommand("SELECT * FROM Skupina", conn);
                        Adapter.Fill(tabulka);

                        podskupina.Clear();
                        skupina.Clear();

                        // Index 0 is read as the id, 1 as the name, 2 as the type and 3 as the
                        // parent id. Rows whose type is neither text are skipped. For example, a
                        // row (7, "A", "Podskupina", 3) goes to podskupina with parent 3.
                        foreach (DataRow radek in tabulka.Rows)
                        {
                            if (radek[2].ToString() == "Skupina")
                            {
                                pom = new Skupina((int)radek[0], radek[1].ToString(), radek[2].ToString(), null);
                                skupina.Add(pom);
                            }

                            if (radek[2].ToString() == "Podskupina")
                            {
                                // The parent id is cast straight to int, so a subgroup row with a
                                // null parent throws and ends the load through the catch.
                                pom = new Skupina((int)radek[0], radek[1].ToString(), radek[2].ToString(), (int)radek[3]);
                                podskupina.Add(pom);
                            }
                        }

                        // The combo is refilled in skupina order. Clearing it drops the selection,
                        // which is why callers save SelectedIndex before a reload.
                        comboBoxSkupiny.Items.Clear();

                        if (skupina.Count > 0)
                        {
                            foreach (Skupina sk in skupina)
                            {
                                comboBoxSkupiny.Items.Add(sk.Nazev);
                            }
                        }

                        Adapter.Dispose();
                        tabulka.Dispose();
                    }
                }
                if (sort)
                {
                    using (SqlConnection conn = new SqlConnection(connString))
                    {
                        Adapter = new SqlDataAdapter();
                        Adapter.SelectCommand = new SqlCommand("SELECT id, typ, nazev, id_skupina FROM Sortiment", conn);
                        Adapter.Fill(tabulka1);

                        sortiment.Clear();

                        foreach (DataRow radek in tabulka1.Rows)
                        {
                            // A product may have no group. The DBNull check leaves id_skup null
                            // instead of letting the cast fail.
                            int? id_skup = null;
                            if ((!(DBNull.Value.Equals(radek[3])))) id_skup = (int)radek[3];
                            pomSortim = new Sortiment((int)radek[0], radek[1].ToString(),radek[2].ToString(), false, id_skup, null);
                            sortiment.Add(pomSortim);

                        }

                        Adapter.Dispose();
                        tabulka1.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                GastroSystem.Hlaseni.Chyba(ex.ToString());
            }
        }

        /// <summary>
        /// Rebuilds child from podskupina for the group named in the combo, then rebinds the grid.
        /// With nothing selected it returns without touching the grid, so the previous rows stay on
        /// screen.
        /// </summary>
        void childUpdate()
        {
            child.Clear();
            int? idSkupiny = null;

            if (comboBoxSkupiny.SelectedItem != null)
            {
                foreach (Skupina sk in skupina)
                {
                    // The combo holds names only, so the group is found by name. If names repeat,
                    // the last matching group in the list wins. If none matches, idSkupiny stays
                    // null, no subgroup qualifies and the grid is left empty.
                    if (comboBoxSkupiny.SelectedItem.ToString() == sk.Nazev) idSkupiny = sk.ID;
                }
                foreach (Skupina sk in podskupina)
                {
                    // The comparison is between nullable ints. If group 3 is selected, every
                    // subgroup whose ID_predek is 3 is added.
                    if (sk.ID_predek == idSkupiny) child.Add(sk.ID, sk);
                }

                // A new list is bound each time, so rows removed from child disappear from the
                // grid.
                dataGridView1.DataSource = child.Values.ToList();
                dataGridView1.Invalidate();
            }
        }

        /// <summary>
        /// Inserts a top-level group with the name and type typed into SkupinaAddDialog. A type
        /// other than the two texts nacistData recognizes is stored but never listed.
        /// </summary>
        private void buttonPridat_Click(object sender, EventArgs e)
        {
            using (SkupinaAddDialog novaSkup = new SkupinaAddDialog())
            {
                if (novaSkup.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        using (SqlConnection conn = new SqlConnection(connString))
                        {
                            conn.Open();
                            // No id_predek is supplied, so the new row gets whatever the table
                            // gives that column by default.
                            using (SqlCommand cmd = new SqlCommand("INSERT INTO Skupina (nazev, typ) VALUES (@nazev,@typ)", conn))
                            {
                                cmd.CommandType = CommandType.Text;
                                cmd.Parameters.AddWithValue("@typ", novaSkup.textBoxTyp.Text);
                                cmd.Parameters.AddWithValue("@nazev", novaSkup.textBoxNazev.Text);
                                cmd.ExecuteNonQuery();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        GastroSystem.Hlaseni.Chyba(ex.ToString());
                    }
                }
                // The reload runs after OK and after Cancel alike. It clears the combo, and this
                // handler does not restore the selection.
                nacistData(true, false);
            }
        }

        /// <summary>
        /// Deletes the selected group and its direct subgroups after a Yes/No prompt. If the name
        /// matches more than one group, the id comes from the last match.
        /// </summary>
        private void buttonSmazat_Click(object sender, EventArgs e)
        {
            string nazev;
            int? ID = null;

            if (comboBoxSkupiny.SelectedItem == null)
            {
                GastroSystem.Hlaseni.Info("Není vybrána žádná skupina.", comboBoxSkupiny);
            }
            else
            {
                nazev = comboBoxSkupiny.SelectedItem.ToString();

                foreach (Skupina sk in skupina)
                {
                    if (nazev == sk.Nazev) ID = sk.ID;
                }

                // Anything other than Yes leaves the database and the lists untouched.
                DialogResult result = MessageBox.Show("Opravdu chcete smazat tuto skupinu a její podskupiny?", "Mazání skupiny", MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    try
                    {
                        using (SqlConnection conn = new SqlConnection(connString))
                        {
                            conn.Open();

                            // Touch_polozka rows tied to the group id go first, then its
                            // subgroups, then the group row. The three commands share one
                            // connection without a transaction, so a failure midway keeps the
                            // deletes that already ran.
                            using (SqlCommand cmd = new SqlCommand("DELETE FROM Touch_polozka WHERE id_skupina =  @IdS", conn))
                            {
                                cmd.Parameters.AddWithValue("@IdS", ID);
                                cmd.ExecuteNonQuery();
                            }
                            using (SqlCommand cmd = new SqlCommand("DELETE FROM Skupina WHERE id_predek =  @id_predek", conn))
                            {
                                cmd.Parameters.AddWithValue("@id_predek", ID);
                                cmd.ExecuteNonQuery();
                            }
                            // The group itself is matched by its ID, so subgroups of other groups
                            // that share its name stay.
                            using (SqlCommand cmd = new SqlCommand("DELETE FROM Skupina WHERE id =  @id", conn))
                            {
                                cmd.Parameters.AddWithValue("@id", ID);
                                cmd.ExecuteNonQuery();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        GastroSystem.Hlaseni.Chyba(ex.ToString());
                    }
                    // Reloads the groups after Yes even if a delete failed, which also clears the
                    // combo selection.
                    nacistData(true, false);

                }
            }
        }

        /// <summary>
        /// Renames the selected group. The current name is given to SkupinaRenameDialog, and on OK
        /// the text of its textBoxNazevNew is written by id.
        /// </summary>
        private void buttonPrejmenovat_Click(object sender, EventArgs e)
        {
            string nazev = "";

            if (comboBoxSkupiny.SelectedItem == null)
            {
                GastroSystem.Hlaseni.Info("Není vybrána žádná skupina.", comboBoxSkupiny);

                return;
            }
            else
            {
                nazev = comboBoxSkupiny.SelectedItem.ToString();
                using (SkupinaRenameDialog prejmenovat = new SkupinaRenameDialog(nazev))
                {
                    if (prejmenovat.ShowDialog() == DialogResult.OK)
                    {
                        try
                        {
                            using (SqlConnection conn = new SqlConnection(connString))
                            {
                                conn.Open();
                                // Only the selected group is renamed: the combo lists the groups in
                                // the order of skupina.
                                using (SqlCommand cmd = new SqlCommand("UPDATE Skupina SET nazev = @nazevNew WHERE id =  @id", conn))
                                {
                                    cmd.CommandType = CommandType.Text;
                                    cmd.Parameters.AddWithValue("@nazevNew", prejmenovat.textBoxNazevNew.Text);
                                    cmd.Parameters.AddWithValue("@id", skupina[comboBoxSkupiny.SelectedIndex].ID);
                                    cmd.ExecuteNonQuery();
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            GastroSystem.Hlaseni.Chyba(ex.ToString());
                        }
                        // The new name reaches the combo and skupina only through this reload.
                        nacistData(true, false);
                    }
                }
            }
        }

        /// <summary>
        /// Inserts a subgroup under the selected group. Its parent id is the id of the last group
        /// in skupina whose name equals the combo text.
        /// </summary>
        private void buttonAddChild_Click(object sender, EventArgs e)
        {
            int? ID_skupiny = null;

            if (comboBoxSkupiny.SelectedItem == null)
            {
               GastroSystem.Hlaseni.Info("Není vybrána žádná nadskupina.", comboBoxSkupiny);
            }
            else
            {
                // Saved before the reload, which clears the combo. Setting it back afterwards
                // fires SelectedIndexChanged and rebuilds the grid for the same group.
                int selectSkupIndex = comboBoxSkupiny.SelectedIndex;

                foreach (Skupina ps in skupina)
                {
                    if (ps.Nazev == comboBoxSkupiny.SelectedItem.ToString())
                    {
                        ID_skupiny = ps.ID;
                    }
                }
                using (PodskupinaAddDialog novaPodSkup = new PodskupinaAddDialog())
                {
                    if (novaPodSkup.ShowDialog() == DialogResult.OK)
                    {
                        try
                        {
                            using (SqlConnection conn = new SqlConnection(connString))
                            {
                                conn.Open();

                                using (SqlCommand cmd = new SqlCommand("INSERT INTO Skupina (nazev, typ, id_predek) VALUES (@nazev,@typ,@id_predek)", conn))
                                {
                                    cmd.CommandType = CommandType.Text;
                                    cmd.Parameters.AddWithValue("@typ", novaPodSkup.textBoxTyp.Text);
                                    cmd.Parameters.AddWithValue("@nazev", novaPodSkup.textBoxNazev.Text);
                                    // If no group name matched, ID_skupiny is still null when it
                                    // is passed here.
                                    cmd.Parameters.AddWithValue("@id_predek", ID_skupiny);
                                    cmd.ExecuteNonQuery();
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            GastroSystem.Hlaseni.Chyba(ex.ToString());
                        }
                        nacistData(true, false);
                        // Only restored after OK; a Cancel leaves the combo and grid as they were.
                        comboBoxSkupiny.SelectedIndex = selectSkupIndex;
                    }
                }
            }
        }

        /// <summary>
        /// Deletes every fully selected subgroup row without asking for confirmation. Cell 0 is the
        /// id column and is read as an int.
        /// </summary>
        private void buttonDelChild_Click(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedRows.Count > 0)
            {
                List<int> del = new List<int>();

                // The ids are collected first because each deletion rebinds the grid, which
                // changes SelectedRows.
                foreach (DataGridViewRow radek in dataGridView1.SelectedRows)
                {
                    del.Add((int)radek.Cells[0].Value);
                }

                try
                {
                    using (SqlConnection conn = new SqlConnection(connString))
                    {
                        conn.Open();

                        // For each id: delete the row, remove it from child, rebind, reload the
                        // groups and restore the combo. Two selected ids 5 and 8 mean two deletes
                        // and two full reloads.
                        foreach (int idPodskupiny in del)
                        {
                            using (SqlCommand cmd = new SqlCommand("DELETE FROM Skupina WHERE id =  @Id", conn))
                            {
                                cmd.Parameters.AddWithValue("@Id", idPodskupiny);
                                cmd.ExecuteNonQuery();
                            }
                            // Read inside the loop because nacistData clears the combo on every
                            // pass.
                            int selectSkupIndex = comboBoxSkupiny.SelectedIndex;
                            child.Remove(idPodskupiny);
                            dataGridView1.DataSource = child.Values.ToList();
                            dataGridView1.Invalidate();
                            // nacistData opens its own connection while this one stays open.
                            nacistData(true, false);
                            comboBoxSkupiny.SelectedIndex = selectSkupIndex;
                        }
                    }
                }
                catch (Exception ex)
                {
                    GastroSystem.Hlaseni.Chyba(ex.ToString());
                }
            }
        }

        /// <summary>
        /// Moves the selected subgroup rows under another group chosen in SkupinyEditParentDialog.
        /// Whole rows must be selected; this is checked before the combo selection.
        /// </summary>
        private void buttonEditParent_Click(object sender, EventArgs e)
        {
            Skupina puvodni = null;
            int selectSkupIndex;
            List<int> idPrepis = null;

            if (dataGridView1.SelectedRows.Count > 0)
            {
                idPrepis = new List<int>();

                foreach (DataGridViewRow radek in dataGridView1.SelectedRows)
                {
                    idPrepis.Add((int)radek.Cells[0].Value);
                }
            }
            else
            {
                GastroSystem.Hlaseni.Info("Není vybrána žádá položka, musíte vybrat celí řádek, vybrat buňku nestačí.");

                return;
            }

            if (comboBoxSkupiny.SelectedItem == null)
            {
                GastroSystem.Hlaseni.Info("Není vybrána žádná nadskupina.", comboBoxSkupiny);
            }
            else
            {
                selectSkupIndex = comboBoxSkupiny.SelectedIndex;

                foreach (Skupina sk in skupina)
                {
                    if (sk.Nazev == comboBoxSkupiny.SelectedItem.ToString())
                    {
                        puvodni = sk;
                    }
                }
                // The dialog receives the current parent, found by name as the last match or null
                // if none matches, and the full group list. Its Nova is the new parent.
                using (SkupinyEditParentDialog novyRodic = new SkupinyEditParentDialog(puvodni, skupina))
                {
                    if (novyRodic.ShowDialog() == DialogResult.OK)
                    {
                        try
                        {
                            foreach (int prepis in idPrepis)
                            {
                                // Each update opens its own connection. A failure stops at that
                                // id, and the ids already updated stay moved.
                                using (SqlConnection conn = new SqlConnection(connString))
                                {
                                    conn.Open();
                                    using (SqlCommand cmd = new SqlCommand("UPDATE Skupina SET id_predek = @id_predek WHERE id =  @id", conn))
                                    {
                                        cmd.CommandType = CommandType.Text;
                                        cmd.Parameters.AddWithValue("@id_predek", novyRodic.Nova.ID);
                                        cmd.Parameters.AddWithValue("@id", prepis);
                                        cmd.ExecuteNonQuery();
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            GastroSystem.Hlaseni.Chyba(ex.ToString());
                        }
                        // The reload and index restore run after OK even if an update failed, so
                        // the grid shows what the database now holds.
                        nacistData(true, false);
                        comboBoxSkupiny.SelectedIndex = selectSkupIndex;
                    }
                }
            }
        }

        /// <summary>
        /// Only errors that carry an exception are reported; others fall through to the grid's own
        /// handling.
        /// </summary>
        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            if (e.Exception != null)
            {
                GastroSystem.Hlaseni.Chyba(e.Exception.Message);
                e.Cancel = true; // abychom se vyhnuli chybové hlášce (nezadal uživatel žádné data, Datagrid neví co s tím atd
            }
        }

        private void buttonZavrit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Captures the cell's text before editing so CellEndEdit can detect a change and put the
        /// old text back.
        /// </summary>
        private void dataGridView1_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            predUpravou = dataGridView1.CurrentCell.Value.ToString();
        }

        /// <summary>
        /// Checks an edited subgroup cell and, after a Yes, saves it. The update always writes cell
        /// 1, the name, of the current row, keyed by cell 0, the id. Only the name column is
        /// visible and editable.
        /// </summary>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // kontrylují se změny

            try
            {
                poUprave = dataGridView1.CurrentCell.Value.ToString(); // snaha zabránit výjimce kvůli null referenci
            }
            catch
            {
                GastroSystem.Hlaseni.Chyba("Tato buňka nesmí být prázdná.");

                // vrací se zpět

                dataGridView1.CurrentCell.Value = predUpravou;

                return;
            }

            // Unchanged text, such as "A" edited back to "A", ends here with no prompt and no
            // write.
            if (predUpravou != poUprave)
            {
                // Catches an empty string, as opposed to the null value handled by the catch
                // above.
                if (dataGridView1.CurrentCell.Value.ToString() == "")
                {
                    GastroSystem.Hlaseni.Chyba("Tato buňka nesmí být prázdná.");

                    // vrací se zpět

                    dataGridView1.CurrentCell.Value = predUpravou;
                }
                else
                {
                    // zeptá se na přepis do DB

                    DialogResult result = MessageBox.Show("Chcete uložit provedené změny?", "Dotaz", MessageBoxButtons.YesNo);

                    // No puts the old text back, and the database is not touched.
                    if (result == DialogResult.No)
                    {
                        // vrací se zpět

                        dataGridView1.CurrentCell.Value = predUpravou;
                    }

                    else if (result == DialogResult.Yes)
                    {
                        try
                        {
                            using (SqlConnection conn = new SqlConnection(connString))
                            {
                                conn.Open();

                                using (SqlCommand cmd = new SqlCommand("UPDATE Skupina SET nazev = @nazev WHERE id = @id", conn))
                                {
                                    cmd.Parameters.AddWithValue("@nazev", dataGridView1.CurrentRow.Cells[1].Value);
                                    cmd.Parameters.AddWithValue("@id", dataGridView1.CurrentRow.Cells[0].Value);
                                    cmd.ExecuteNonQuery();
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            GastroSystem.Hlaseni.Chyba(ex.ToString());
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Fires on a user choice and also when handlers restore SelectedIndex after a reload.
        /// </summary>
        private void comboBoxSkupiny_SelectedIndexChanged(object sender, EventArgs e)
        {
            childUpdate();
        }

        /// <summary>
        /// Opens the assortment dialog for the selected top-level group. ID stays 0 if no group
        /// name matches the combo text.
        /// </summary>
        private void buttonSelectSortSkup_Click(object sender, EventArgs e)
        {
            int ID = 0;

            if (comboBoxSkupiny.SelectedItem == null)
            {
                GastroSystem.Hlaseni.Info("Není vybrána žádná skupina.", comboBoxSkupiny);
                return;
            }

            string nazev = comboBoxSkupiny.SelectedItem.ToString();

            foreach (Skupina sk in skupina)
            {
                if (sk.Nazev == comboBoxSkupiny.SelectedItem.ToString())
                {
                    ID = sk.ID;
                }
            }

            // Gets the shared sortiment list as it was read when this dialog opened, since it is
            // never reloaded.
            using (SkupinaSortimentDialog priraditSkupina = new SkupinaSortimentDialog(connString, nazev, ID, sortiment))
            {
                priraditSkupina.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the assortment dialog for one subgroup taken from the grid.
        /// </summary>
        private void buttonSelectSortChild_Click(object sender, EventArgs e)
        {
            int ID = 0;
            string nazev = string.Empty;

            // Exactly one whole row must be selected; a selected cell alone does not count.
            if (dataGridView1.SelectedRows.Count != 1)
            {
                GastroSystem.Hlaseni.Chyba("Vyberte JEDNU položku ze seznamu podskupin (vybrat celí řádek).");
                return;
            }
            else if (dataGridView1.SelectedRows[0].Cells[0].Value == null)
            {
                GastroSystem.Hlaseni.Chyba("Nejprve musíte novou podskupinu uložit.");
                return;
            }
            else
            {
                // Cell 0 holds the id and cell 1 the name, as bound in the constructor.
                ID = (int)dataGridView1.SelectedRows[0].Cells[0].Value;
                nazev = dataGridView1.SelectedRows[0].Cells[1].Value.ToString();

                using (SkupinaSortimentDialog priraditPodSkupina = new SkupinaSortimentDialog(connString, nazev, ID, sortiment))
                {
                    priraditPodSkupina.ShowDialog();
                }
            }
        }
    }
}
