/*
 * Shows stocktakes read from the database, filtered by age through the radio buttons and by
 * warehouse through the combo box, and lets the user create, open or delete one. The constructor
 * loads the warehouses and the product catalogue, then selects the combo's first entry; that
 * raises SelectedIndexChanged, which fills the grid for the first time through zobrazDGV. Creating
 * a stocktake inserts a header row, takes its new id, and copies every current item of the chosen
 * warehouse into stocktake item rows under that id. Product names and types come from the
 * in-memory sortiment list, so nacistSortiment has to run before the two item loaders. Each
 * database error is shown through Hlaseni.Chyba and not rethrown.
 */
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Collections.Generic;
using System;

namespace GastroSystem
{
    public partial class InventuraDialog : Form
    {
        /// <summary>
        /// Set once by the constructor; every query opens its own short-lived connection with it.
        /// </summary>
        public string connString;
        /// <summary>
        /// Scratch tables for the loaders: tabulka1 holds warehouse items, tabulka1b stocktake
        /// items, tabulka2 the catalogue and tabulka3 stocktake headers. Each is cleared before it
        /// is filled again.
        /// </summary>
        System.Data.DataTable tabulka1 = new System.Data.DataTable();
        System.Data.DataTable tabulka1b = new System.Data.DataTable();
        System.Data.DataTable tabulka2 = new System.Data.DataTable();
        System.Data.DataTable tabulka3 = new System.Data.DataTable();

        /// <summary>
        /// Shared by all loaders; each loader replaces it with a new adapter and disposes it after
        /// the fill.
        /// </summary>
        private SqlDataAdapter Adapter;

        List<Sklad> sklady = new List<Sklad>();
        List<SkladPolozky> polozkySkladu = new List<SkladPolozky>();
        List<InventuraPolozka> polozkyInventura = new List<InventuraPolozka>();
        List<Sortiment> sortiment = new List<Sortiment>();
        List<Inventura> inventury = new List<Inventura>();
        /// <summary>
        /// Copy of inventury that is narrowed to the selected warehouse and bound to the grid, so
        /// inventury itself keeps every row loaded.
        /// </summary>
        List<Inventura> inventuryFiltr = new List<Inventura>();

        public InventuraDialog(string connStr)
        {
            InitializeComponent();
            connString = connStr;

            // Index 0 stands for all warehouses; every later index holds a warehouse name that is
            // matched against sklady by name.
            comboBoxSklad.Items.Add("Vše");
            // Warehouse names are added only when the query returned at least one row; otherwise
            // the combo holds just the first entry.
            if (nacistStrediskaDB() == true)
                foreach (Sklad sklad in sklady)
                    comboBoxSklad.Items.Add(sklad.Nazev);


            // The columns bind to properties of the bound objects by these names, and with
            // AutoGenerateColumns off no further columns appear.
            idColumn.DataPropertyName = "id";
            datumColumn.DataPropertyName = "datum";
            idSkladuColumn.DataPropertyName = "idSklad";
            dataGV.AutoGenerateColumns = false;
            // Loaded before the grid is first filled, and reused by both item loaders for name
            // lookups.
            nacistSortiment();
            // Setting the index from -1 to 0 raises SelectedIndexChanged, which makes the first
            // call to zobrazDGV.
            comboBoxSklad.SelectedIndex = 0;
        }

        //ZOBRAZIT DATA GRID VIEW
        void zobrazDGV()
        {
            // Reloaded from the database on each call, so the current radio button choice takes
            // effect here.
            nacistInventury();
            inventuryFiltr.Clear();
            int idx = -1;

            // With no rows the grid is unbound and left empty.
            if (inventury.Count == 0)
            {
                dataGV.DataSource = null;
                return;
            }
            // Fresh copies are made so the RemoveAll below leaves the inventury list untouched.
            foreach (Inventura inv in inventury)
            {
                Inventura newinv = new Inventura(inv.ID, inv.Datum, inv.IDsklad);
                inventuryFiltr.Add(newinv);
            }
            if (comboBoxSklad.SelectedIndex != 0)
            {
                // Matched by name, so with two warehouses of the same name the first wins. For
                // example, with the warehouse whose ID is 3 selected, rows with IDsklad 1, 3 and 3
                // leave two rows in the grid.
                idx = sklady.FindIndex(x => x.Nazev == comboBoxSklad.SelectedItem.ToString());

                // When no name matches, the list stays unfiltered.
                if (!(idx == -1))
                {
                    int idSkladu = sklady[idx].ID;
                    inventuryFiltr.RemoveAll(x => x.IDsklad != idSkladu);
                }
            }
            dataGV.AutoGenerateColumns = false;
            // The grid only picks up changes in a plain List when it is rebound, so it is reset to
            // null first. Mono would keep the list's old position, which may lie past its end now.
            ((CurrencyManager)dataGV.BindingContext[inventuryFiltr]).Refresh();
            dataGV.DataSource = null;
            dataGV.DataSource = inventuryFiltr;
        }

        // INSERTS
        int insertInventurGetID()
        {
            string SQLCommandStr;
            // Starts as "1" only so int.Parse below has something to parse; the result is
            // discarded when no row came back.
            string idNew = "1";
            int idNewInt = 0;
            bool getSuccess = false;

            // Callers make sure index 0 is not selected, so the name stands for a real warehouse.
            int idx = sklady.FindIndex(x => x.Nazev == comboBoxSklad.SelectedItem.ToString());
            int idcko = sklady[idx].ID;
            try
            {
                using (SqlConnection conn = new SqlConnection(connString))
                {
                    conn.Open();
                    // SCOPE_IDENTITY in the same batch gives the id of this insert, not one made by
                    // another session meanwhile.
                    SQLCommandStr = "INSERT INTO Inventura (datum, id_skladu) VALUES (@datum, @id_skladu);\r\nSELECT SCOPE_IDENTITY()";
                    using (SqlCommand cmd = new SqlCommand(SQLCommandStr, conn))
                    {
                        cmd.CommandType = CommandType.Text;
                        // The header is stamped with the current local time, which the age filters
                        // in nacistInventury compare against.
                        cmd.Parameters.AddWithValue("@datum", DateTime.Now);
                        cmd.Parameters.AddWithValue("@id_skladu", idcko);
                        SqlDataReader rdr = cmd.ExecuteReader();
                        while (rdr.Read())
                        {
                            // SCOPE_IDENTITY returns a decimal, so it goes through a string; a
                            // value of 42 becomes "42" and then 42.
                            idNew = rdr[0].ToString();

                            getSuccess = true;
                        }
                        rdr.Close();
                    }

                    idNewInt = int.Parse(idNew);
                    // -1 tells buttonCreate_Click that no header id was obtained.
                    if (getSuccess == false) return -1;
                    return idNewInt;
                }
            }
            catch (Exception e)
            {
                Hlaseni.Chyba(e.ToString());
                return -1;
            }
        }

        /// <summary>
        /// Inserts every row of polozkyInventura under the id each row carries, one command per row
        /// on a single connection. The row's own ID is not sent. If a command throws, the loop
        /// stops and rows already inserted remain.
        /// </summary>
        void insertPolInvent()
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(connString))
                {
                    conn.Open();
                    foreach (InventuraPolozka polozka in polozkyInventura)
                    {
                        using (SqlCommand cmd = new SqlCommand("INSERT INTO Inventura_polozka (mnozstvi, jednotka, id_inventura, id_sortiment)\r\nVALUES (@mnozstvi, @jednotka, @id_inventura, @id_sortiment)", conn))
                        {
                            cmd.CommandType = CommandType.Text;
                            cmd.Parameters.AddWithValue("@mnozstvi", polozka.Mnozstvi);
                            cmd.Parameters.AddWithValue("@jednotka", polozka.Jednotka);
                            cmd.Parameters.AddWithValue("@id_inventura", polozka.ID_Inventura);
                            cmd.Parameters.AddWithValue("@id_sortiment", polozka.ID_Sortiment);
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Hlaseni.Chyba(e.ToString());
            }
        }

        //NACITANI TABULEK
        void nacistSortiment()
        {
            try
            {
                tabulka2.Clear();

                using (SqlConnection con = new SqlConnection(connString))
                {
                    Adapter = new SqlDataAdapter();
                    // Fill opens and closes the connection itself, so no Open call is needed here.
                    Adapter.SelectCommand = new SqlCommand("SELECT id, typ, nazev FROM Sortiment", con);

                    Adapter.Fill(tabulka2);

                    sortiment.Clear();
                    Sortiment polozka;

                    foreach (DataRow item in tabulka2.Rows)
                    {
                        // Column order follows the SELECT: id, typ, nazev.
                        polozka = new Sortiment((int)item[0], item[1].ToString(), item[2].ToString(), false);
                        sortiment.Add(polozka);
                    }
                    Adapter.Dispose();
                    tabulka2.Dispose();
                }
            }
            catch (Exception e)
            {
                Hlaseni.Chyba(e.ToString());
            }
        }

        void nacistInventury()
        {
            Inventura polozka;
            // Left at the current time only for the all option, where the date is not used at all.
            DateTime zamerPocet = DateTime.Now;
            // The radio buttons have no handlers here; their state is read only when this method
            // runs.
            if (radioButton10dni.Checked)
            {
                // For example, now minus 10 days: only stocktakes dated after that moment are
                // loaded.
                zamerPocet = DateTime.Now.AddDays(-10);
            }
            if (radioButton60dni.Checked)
            {
                zamerPocet = DateTime.Now.AddDays(-60);
            }


            try
            {
                tabulka3.Clear();

                using (SqlConnection con = new SqlConnection(connString))
                {
                    Adapter = new SqlDataAdapter();
                    if (radioButtonVse.Checked) Adapter.SelectCommand = new SqlCommand("SELECT * FROM Inventura", con);
                    else
                    {
                        SqlCommand cmd = new SqlCommand("SELECT * FROM Inventura WHERE datum > @datum", con);
                        // SmallDateTime keeps only minutes, and the comparison is strictly greater
                        // than.
                        cmd.Parameters.Add("@datum", SqlDbType.SmallDateTime).Value = zamerPocet;
                        Adapter.SelectCommand = cmd;
                    }
                    Adapter.Fill(tabulka3);

                    inventury.Clear();

                    foreach (DataRow item in tabulka3.Rows)
                    {
                        // SELECT * is read by position: id, then date, then warehouse id.
                        polozka = new Inventura((int)item[0], (DateTime)item[1], (int)item[2]);
                        inventury.Add(polozka);
                    }
                    Adapter.Dispose();
                    tabulka3.Dispose();
                }
            }
            catch (Exception e)
            {
                Hlaseni.Chyba(e.ToString());
            }
        }

        bool nacistStrediskaDB()
        {
            Sklad item;
            string SQLCommandStr;
            bool getSuccess = false;

            // Cleared first so that a repeated load does not duplicate warehouses.
            sklady.Clear();

            SQLCommandStr = "SELECT * FROM Sklad;";

            try
            {
                using (SqlConnection conCat = new SqlConnection(connString))
                {
                    SqlCommand cmdCat = new SqlCommand(SQLCommandStr, conCat);

                    conCat.Open();
                    SqlDataReader rdrCat = cmdCat.ExecuteReader();

                    while (rdrCat.Read())
                    {
                        // The first column is read as the ID and the second as the name that the
                        // combo box shows and that the lookups match on.
                        item = new Sklad((int)rdrCat[0], rdrCat[1].ToString(), rdrCat[2].ToString());
                        sklady.Add(item);
                        getSuccess = true;
                    }
                }
                // True only when at least one warehouse row was read; an empty table gives false.
                return getSuccess;
            }
            catch (Exception e)
            {
                Hlaseni.Chyba(e.ToString());
                return false;
            }
        }
        /// <summary>
        /// Fills polozkySkladu with the items of one warehouse, enriched with product type and
        /// name; buttonCreate_Click turns them into stocktake items.
        /// </summary>
        void nacistPolozkySklad(int idSklad)
        {
            try
            {
                tabulka1.Clear();
                polozkySkladu.Clear();
                using (SqlConnection con = new SqlConnection(connString))
                {
                    Adapter = new SqlDataAdapter();
                    Adapter.SelectCommand = new SqlCommand("SELECT * FROM Sklad_polozka WHERE id_sklad = @idSklad ;", con);
                    Adapter.SelectCommand.Parameters.AddWithValue("@idSklad", idSklad);

                    Adapter.Fill(tabulka1);

                    int idx;
                    SkladPolozky item;
                    foreach (DataRow radek in tabulka1.Rows)
                    {
                        // Read by position; column 4 is the product id used for the lookup below.
                        item = new SkladPolozky((int)radek[0], (double)radek[1], radek[2].ToString(), (int)radek[3], (int)radek[4]);
                        // A product id missing from the list loaded by nacistSortiment leaves the
                        // names empty, so the row is still kept.
                        idx = sortiment.FindIndex(x => x.ID == (int)radek[4]);
                        if (idx >= 0)
                        {
                            item.TypSortimentu = sortiment[idx].Typ;
                            item.NazevSortimentu = sortiment[idx].Nazev;
                        }

                        polozkySkladu.Add(item);
                    }
                    Adapter.Dispose();
                    tabulka1.Dispose();
                }
            }
            catch (Exception e)
            {
                Hlaseni.Chyba(e.ToString());
            }
        }

        /// <summary>
        /// Fills polozkyInventura with the items of one stocktake for the detail dialog, enriched
        /// like the warehouse items.
        /// </summary>
        void nacistPolozkyInv(int idInve)
        {
            try
            {
                tabulka1b.Clear();
                polozkyInventura.Clear();
                using (SqlConnection con = new SqlConnection(connString))
                {
                    Adapter = new SqlDataAdapter();
                    Adapter.SelectCommand = new SqlCommand("SELECT * FROM Inventura_polozka WHERE id_inventura = @idInve ;", con);
                    Adapter.SelectCommand.Parameters.AddWithValue("@idInve", idInve);

                    Adapter.Fill(tabulka1b);

                    int idx;
                    InventuraPolozka item;

                    foreach (DataRow radek in tabulka1b.Rows)
                    {
                        // Name and type start empty and are set only when the product is found.
                        item = new InventuraPolozka((int)radek[0], (double)radek[1], radek[2].ToString(), (int)radek[3], (int)radek[4], "", "");
                        // The same lookup rule applies here: a product missing from the list
                        // leaves the names empty.
                        idx = sortiment.FindIndex(x => x.ID == (int)radek[4]);
                        if (idx >= 0)
                        {
                            item.TypSortimentu = sortiment[idx].Typ;
                            item.NazevSortimentu = sortiment[idx].Nazev;
                        }

                        polozkyInventura.Add(item);
                    }
                    Adapter.Dispose();
                    tabulka1b.Dispose();
                }
            }
            catch (Exception e)
            {
                Hlaseni.Chyba(e.ToString());
            }
        }

        /// <summary>
        /// Item rows are deleted before the header so no item is left pointing at a removed
        /// stocktake. Returns false after showing the error.
        /// </summary>
        bool smazatInventuru(int idInvent)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(connString))
                {
                    conn.Open();
                    using (SqlCommand cmd = new SqlCommand("DELETE FROM Inventura_polozka WHERE id_inventura =  @IdInv", conn))
                    {
                        cmd.Parameters.AddWithValue("@IdInv", idInvent);
                        cmd.ExecuteNonQuery();
                    }
                    using (SqlCommand cmd = new SqlCommand("DELETE FROM Inventura WHERE id =  @IdInv", conn))
                    {
                        cmd.Parameters.AddWithValue("@IdInv", idInvent);
                        cmd.ExecuteNonQuery();
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                Hlaseni.Chyba(e.ToString());
                return false;
            }
        }

        private void buttonCreate_Click(object sender, EventArgs e)
        {
            // Cleared so items left from an earlier detail view are not inserted under the new id.
            polozkyInventura.Clear();
            // Index 0 is the all entry and matches no warehouse.
            if (comboBoxSklad.SelectedIndex == 0)
            {
                Hlaseni.Info("Nejprve musíte vybrat sklad, pro který má být inventura vytvořena.", comboBoxSklad);
                return;
            }


            int idx = sklady.FindIndex(x => x.Nazev == comboBoxSklad.SelectedItem.ToString());
            int idSkladu = sklady[idx].ID;

            // The header goes in first because each item row needs its id.
            int noveIdInventury = insertInventurGetID();
            if (noveIdInventury == -1) return;

            nacistPolozkySklad(idSkladu);
            // A warehouse without items still keeps the new, empty header; the grid is refreshed
            // to show it.
            if (polozkySkladu.Count == 0)
            {
                zobrazDGV();
                return;
            }
            InventuraPolozka item;
            foreach (SkladPolozky polozka in polozkySkladu)
            {
                // Quantity and unit are copied from the stock row; the id of 0 is a placeholder
                // that insertPolInvent never sends.
                item = new InventuraPolozka(0, polozka.Mnozstvi, polozka.Jednotka, noveIdInventury, (int)polozka.ID_Sortiment, polozka.NazevSortimentu, polozka.TypSortimentu);
                polozkyInventura.Add(item);
            }
            insertPolInvent();
            zobrazDGV();
        }

        private void buttonDetail_Click(object sender, EventArgs e)
        {
            int idInventury = 0;
            string skladNazev = "";

            // MultiSelect is off, so at most one row is selected; with none, nothing happens.
            if (dataGV.SelectedRows.Count == 1)
                idInventury = (int)dataGV.SelectedRows[0].Cells[0].Value;
            else
                return;

            // Cell 2 holds the warehouse id, which is turned back into the name shown in the
            // detail dialog.
            int idx = sklady.FindIndex(x => x.ID == (int)dataGV.SelectedRows[0].Cells[2].Value);
            skladNazev = sklady[idx].Nazev;

            DateTime datumInventury = (DateTime)dataGV.SelectedRows[0].Cells[1].Value;

            nacistPolozkyInv(idInventury);

            // A stocktake without items gets a message instead of the dialog.
            if (polozkyInventura.Count == 0)
            {
                Hlaseni.Info("Inventura neobsahuje žádné položky.");
                return;
            }
            // The using block disposes the detail dialog once it closes.
            using (InventuraDetailDialog form = new InventuraDetailDialog(polozkyInventura, skladNazev, datumInventury)) { form.ShowDialog(); }
        }

        private void buttonSmazat_Click(object sender, EventArgs e)
        {
            int idInventury = 0;
            if (dataGV.SelectedRows.Count == 1)
                idInventury = (int)dataGV.SelectedRows[0].Cells[0].Value;
            else
                return;

            // The stocktake is deleted at once, then the grid is reloaded from the database.
            smazatInventuru(idInventury);
            zobrazDGV();
        }

        private void buttonZavrit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void comboBoxSklad_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs on every warehouse change and once from the constructor; it reloads and
            // refilters the grid.
            zobrazDGV();
        }
    }
}
