/*
 * Edits one receipt row in Prijemka and its item rows in Prijemka_polozka, and on confirmation
 * moves the item quantities between Sklad_polozka stock rows. The constructor loads the items of
 * idPrijemka into polozky. It then either switches the form to a read-only print view or fills the
 * ODKUD/KAM combo boxes, and binds a copy of the items to the grid. A new receipt gets its header
 * row only when the first item is added, and after the child item dialog closes the items are
 * reloaded from the database. Confirming first writes the source and target codes into the header
 * and builds pomPrijemka, then provedPrijemku takes each item from the source store and adds it to
 * the target, deleting items it cannot apply. Closing without a confirmed receipt deletes the
 * header and its items unless the form is read-only.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing.Printing;

namespace GastroSystem
{
    public partial class PrijemkaAddDialog : Form
    {
        //deklarace
        private string connString;
        /// <summary>
        /// Shared by the three loaders: each one replaces it with a new adapter and disposes it
        /// after filling.
        /// </summary>
        private SqlDataAdapter Adapter;
        /// <summary>
        /// tabulka1 receives the receipt's item rows, while tabulka2 is reused for whichever
        /// store's stock rows were loaded last.
        /// </summary>
        private DataTable tabulka1;
        private DataTable tabulka2;
        private BindingSource bindingSource;
        /// <summary>
        /// Used to look up each item's sortiment name and type by sortiment ID.
        /// </summary>
        private List<Sortiment> sortiment;
        /// <summary>
        /// Stores whose names fill both combo boxes; updatePrijemka maps a chosen name back to its
        /// ID.
        /// </summary>
        private List<Sklad> sklady;
        private PrijemkaPolozka pom;
        /// <summary>
        /// Copy of polozky that is bound to the grid. Because it is a separate list, provedPrijemku
        /// can iterate it while deletePrijemkaPolozka removes entries from polozky.
        /// </summary>
        private List<PrijemkaPolozka> polozkyGrid;
        private List<PrijemkaPolozka> polozky;
        /// <summary>
        /// Stays 0 while no header row exists. inicPrijemka sets it from the new row's identity,
        /// and buttonPridatPolozku and buttonUlozit test it.
        /// </summary>
        private int idPrijemka;
        /// <summary>
        /// Built by updatePrijemka. provedPrijemku and both stock loaders read its ID_odkud and
        /// ID_kam, so it stays null until a confirmation has reached that point.
        /// </summary>
        private Prijemka pomPrijemka;
        /// <summary>
        /// Stock rows of the source store, refilled by nacistOdkudDB.
        /// </summary>
        private List<SkladPolozky> polozkySkladOdkud;
        private SkladPolozky pomPolozkySklad;
        /// <summary>
        /// Stock rows of the target store, refilled by nacistKamDB.
        /// </summary>
        private List<SkladPolozky> polozkySkladKam; 
        /// <summary>
        /// Display names of the source and target. They are passed in for an existing receipt,
        /// overwritten from the combo boxes by updatePrijemka, and printed by the page handler.
        /// </summary>
        private string odkud;
        private string kam;
        /// <summary>
        /// Set true only when a confirmed receipt still has items; OnFormClosed treats false as a
        /// cancel.
        /// </summary>
        bool ulozeno = false;
        /// <summary>
        /// Together with a non-zero idPrijemka this selects the read-only view, and it also stops
        /// Storno from deleting anything.
        /// </summary>
        bool keCteni;
        /// <summary>
        /// Counts the extra pages requested in the current print job.
        /// </summary>
        int pocetStran = 0;
        // Index of the next item to print; each page goes on from there.
        int indexPolozky = 0;
        /// <summary>
        /// When true, the ODKUD, KAM and receipt ID lines are printed at the top of every page.
        /// </summary>
        bool popisek = false;

        /// <summary>
        /// An id_prijemka of 0 starts a new receipt. odkudP and kamP are the names shown in the
        /// read-only view and used in printing.
        /// </summary>
        public PrijemkaAddDialog(string connStr, List<Sortiment> sortim, List<Sklad> sklad,
            int id_prijemka, string odkudP, string kamP, bool keCteniP)
        {
            InitializeComponent();
            MrizkaMono.Tisk(printDocument1);
            //premenne
            this.connString = connStr;
            this.sortiment = sortim;
            this.sklady = sklad;
            this.idPrijemka = id_prijemka;
            this.odkud = odkudP;
            this.kam = kamP;
            this.keCteni = keCteniP;
            tabulka1 = new DataTable();
            tabulka2 = new DataTable();
            // Typed from the start: a grid bound while the source has no list shows no values once
            // the first item arrives (Mono).
            bindingSource = new BindingSource { DataSource = typeof(PrijemkaPolozka) };
            polozky = new List<PrijemkaPolozka>();
            polozkySkladOdkud = new List<SkladPolozky>();
            polozkySkladKam = new List<SkladPolozky>();

            //bindings      
            idColumn.DataPropertyName = "id";
            nazevSortimColumn.DataPropertyName = "nazevSortim";
            typSortimColumn.DataPropertyName = "typSortim";
            mnozstviColumn.DataPropertyName = "mnozstvi";
            jednotkaColumn.DataPropertyName = "jednotka";
            // The unit combo column accepts only these values; a bound jednotka that is not in
            // this list raises the grid's DataError event.
            foreach(var item in TypyJednotekSklad.Polozky)
            {
                jednotkaColumn.Items.Add(item);
            }
           
            //grid
            dataGridView1.AutoGenerateColumns = false;
            dataGridView1.DataSource = bindingSource;
            //nacteni
            nacistPolozkyDB();
            nacistTyp();
            nacistGrid();
        }

        /// <summary>
        /// Loads the receipt's items into polozky. Columns are read by position from SELECT *, with
        /// index 4 as the sortiment ID, so the table's column order must match. A sortiment ID
        /// missing from the list leaves the item's name and type empty.
        /// </summary>
        private void nacistPolozkyDB()
        {
            try
            {
                tabulka1.Clear();

                using (SqlConnection conn = new SqlConnection(connString))
                {
                    Adapter = new SqlDataAdapter();
                    Adapter.SelectCommand = new SqlCommand("SELECT * FROM Prijemka_polozka WHERE id_prijemka = @IdPrijemka", conn);
                    Adapter.SelectCommand.Parameters.AddWithValue("@IdPrijemka", idPrijemka);
                    Adapter.Fill(tabulka1);

                    polozky.Clear();

                    foreach (DataRow item in tabulka1.Rows)
                    {
                        // A NULL in any of these columns makes its cast throw. The exception is
                        // then reported, and polozky keeps the items added before it.
                        pom = new PrijemkaPolozka((int)item[0], (double)item[1], item[2].ToString(), (int)item[3], (int)item[4]);
                        int index = sortiment.FindIndex(x => x.ID == (int)item[4]);
                        if (index >= 0)
                        {
                            pom.NazevSortim = sortiment[index].Nazev;
                            pom.TypSortim = sortiment[index].Typ;
                        }
                        polozky.Add(pom);
                    }
                    Adapter.Dispose();
                    tabulka1.Dispose();

                }
            }
            catch (Exception ex)
            {
                Hlaseni.Chyba(ex.ToString());
            }
        }
        /// <summary>
        /// Loads the stock rows of the source store (pomPrijemka.ID_odkud) into polozkySkladOdkud,
        /// so pomPrijemka must already exist. Columns are read by position in the order the
        /// SkladPolozky constructor takes them: id, quantity, unit, store, sortiment. On a failure
        /// the error is reported and the list keeps the rows added before it.
        /// </summary>
        private void nacistOdkudDB()
        {
            try
            {
                tabulka2.Clear();

                using (SqlConnection conn = new SqlConnection(connString))
                {
                    Adapter = new SqlDataAdapter();
                    Adapter.SelectCommand = new SqlCommand("SELECT * FROM Sklad_polozka WHERE id_sklad = @IdSklad", conn);
                    // A null ID_odkud is sent as DBNull; under SQL Server's default ANSI_NULLS
                    // setting, a comparison with NULL matches no rows.
                    Adapter.SelectCommand.Parameters.AddWithValue("@IdSklad", (object)pomPrijemka.ID_odkud ?? DBNull.Value);
                    Adapter.Fill(tabulka2);

                    polozkySkladOdkud.Clear();

                    foreach (DataRow item in tabulka2.Rows)
                    {
                        pomPolozkySklad = new SkladPolozky((int)item[0], (double)item[1], item[2].ToString(),
                            (int)item[3], (int)item[4]);
                        polozkySkladOdkud.Add(pomPolozkySklad);
                    }
                    Adapter.Dispose();
                    tabulka2.Dispose();

                }
            }
            catch (Exception ex)
            {
                Hlaseni.Chyba(ex.ToString());
            }
        }
        /// <summary>
        /// Same as nacistOdkudDB, but for the target store (pomPrijemka.ID_kam) into
        /// polozkySkladKam, sharing tabulka2 and Adapter with it.
        /// </summary>
        private void nacistKamDB()
        {
            try
            {
                tabulka2.Clear();

                using (SqlConnection conn = new SqlConnection(connString))
                {
                    Adapter = new SqlDataAdapter();
                    Adapter.SelectCommand = new SqlCommand("SELECT * FROM Sklad_polozka WHERE id_sklad = @IdSklad", conn);
                    Adapter.SelectCommand.Parameters.AddWithValue("@IdSklad", (object)pomPrijemka.ID_kam ?? DBNull.Value);
                    Adapter.Fill(tabulka2);

                    polozkySkladKam.Clear();

                    foreach (DataRow item in tabulka2.Rows)
                    {
                        pomPolozkySklad = new SkladPolozky((int)item[0], (double)item[1], item[2].ToString(),
                            (int)item[3], (int)item[4]);
                        polozkySkladKam.Add(pomPolozkySklad);
                    }
                    Adapter.Dispose();
                    tabulka2.Dispose();

                }
            }
            catch (Exception ex)
            {
                Hlaseni.Chyba(ex.ToString());
            }
        }
        /// <summary>
        /// Only an existing receipt opened with keCteni gets the read-only view: the combo boxes
        /// and edit buttons are hidden, the stored names appear in text boxes, and only Tisk is
        /// offered. Every other case, including an existing receipt opened for editing, gets combo
        /// boxes filled with the store names plus the fixed entries.
        /// </summary>
        private void nacistTyp()
        {
            if(idPrijemka != 0 && keCteni)
            {
                //jen ke cteni
                //textboxy
                textBoxOdkud.Text = odkud;
                textBoxKam.Text = kam;
                textBoxKam.Visible = true;
                textBoxOdkud.Visible = true;
                //labely
                labelOdkud.Visible = true;
                labelKam.Visible = true;
                //combobox
                comboBoxOdkud.Visible = false;
                comboBoxKam.Visible = false;
                labelKamCombo.Visible = false;
                labelOdkudCombo.Visible = false;
                //tlačítka
                buttonPridatPolozku.Visible = false;
                buttonUlozit.Visible = false;
                buttonTisk.Visible = true;
                //datagrid
                
                labelInfo.Visible = false;
                textBoxInformace.Visible = false;
                dataGridView1.AllowUserToDeleteRows = false;
                
                // Together with AllowUserToDeleteRows being false, this means the grid fires no
                // delete or edit handling in this view.
                dataGridView1.ReadOnly = true;

                labelDGVdole.Text = "Položky nelze upravovat, jsou pouze ke čtení.";

            }
            else
            {
                foreach (var item in sklady)
                {
                    comboBoxOdkud.Items.Add(item.Nazev);
                    comboBoxKam.Items.Add(item.Nazev);
                }
                // 'Dodavatel' is offered on both sides and 'Jinam' only as a target;
                // updatePrijemka matches these exact strings to the codes 0 and -2.
                comboBoxOdkud.Items.Add("Dodavatel");
                comboBoxKam.Items.Add("Dodavatel");
                comboBoxKam.Items.Add("Jinam");
            }
        }
        /// <summary>
        /// Binds a fresh copy of polozky to the grid. When there are no items the binding source is
        /// left unchanged, so the grid keeps its previous list.
        /// </summary>
        private void nacistGrid()
        {
            List<PrijemkaPolozka> list = new List<PrijemkaPolozka>();
            if (polozky.Count > 0)
            {
                list.AddRange(polozky);
                polozkyGrid = list;

                bindingSource.DataSource = polozkyGrid;
            }
        }
        /// <summary>
        /// Creates the header row when the first item is added, so the item dialog has an
        /// id_prijemka to attach to. id_odkud is stored as -1 until updatePrijemka overwrites it
        /// with the real source code.
        /// </summary>
        private bool inicPrijemka() //kdyz se prida prvni polozka
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(connString))
                {
                    conn.Open();
                    // SCOPE_IDENTITY in the same batch gives the id of this insert, not that of
                    // another receipt started meanwhile.
                    using (SqlCommand com = new SqlCommand("INSERT INTO Prijemka (odkud, kam, datum, info, id_odkud) VALUES\r\n" +
                        "(@odkud, @kam, @datum, @info, '-1');\r\nSELECT CAST(SCOPE_IDENTITY() AS int)", conn))
                    {

                        com.CommandType = CommandType.Text;
                        // Both callers have already checked that the selections are non-null, so
                        // ToString never runs on null here.
                        com.Parameters.AddWithValue("@odkud", comboBoxOdkud.SelectedItem.ToString());
                        com.Parameters.AddWithValue("@kam", comboBoxKam.SelectedItem.ToString());
                        com.Parameters.AddWithValue("@datum", DateTime.Now);
                        com.Parameters.AddWithValue("@info", textBoxInformace.Text);
                        // The INSERT returns no rows, so the only row the reader sees is the
                        // SELECT's new id.
                        SqlDataReader reader = com.ExecuteReader();

                        while (reader.Read())
                        {
                            idPrijemka = (int)reader[0];
                        }
                        reader.Close();
                    }

                }

                // From this point idPrijemka is non-zero, so later additions reuse this header
                // without repeating the selection checks.
                return true;
            }
            catch (Exception ex)
            {
                Hlaseni.Chyba(ex.ToString());
                // idPrijemka stays 0, and buttonPridatPolozku stops before opening the item
                // dialog.
                return false;
            }

        }
        /// <summary>
        /// Deletes the items of the selected grid rows from Prijemka_polozka and from polozky. The
        /// grid removes the row itself because the deleting event is not cancelled. It runs once
        /// per row being deleted, each time for all selected rows, and a DELETE for an id that is
        /// already gone affects no rows.
        /// </summary>
        private void smazatPolozku()
        {
            if (dataGridView1.SelectedRows.Count > 0)
            {
                List<int> idList = new List<int>();
               
                try
                {
                    foreach (DataGridViewRow item in dataGridView1.SelectedRows)
                    {
                        // Cell 0 is the ID column; rows without a value there are skipped.
                        if (item.Cells[0].Value != null) idList.Add((int)item.Cells[0].Value);
                        else continue;
                    }

                    using (SqlConnection conn = new SqlConnection(connString))
                    {
                        conn.Open();

                        foreach (int item in idList)
                        {
                            using (SqlCommand com = new SqlCommand("DELETE FROM Prijemka_polozka WHERE id =  @Id", conn))
                            {
                                com.Parameters.AddWithValue("@Id", item);

                                com.ExecuteNonQuery();
                            }

                            // polozkyGrid is not touched here, because the grid's own deletion
                            // removes the row from the bound list.
                            polozky.RemoveAll(x => x.ID == item);
                        }
                    }

                }
                catch (Exception ex)
                {
                    Hlaseni.Chyba(ex.ToString());
                }
            
            }
        }

        /// <summary>
        /// For a new receipt, the header is created only once ODKUD and KAM are both chosen and
        /// differ; for example, 'Dodavatel' on both sides is refused. Once idPrijemka is set, these
        /// checks are skipped.
        /// </summary>
        private void buttonPridatPolozku_Click(object sender, EventArgs e)
        {
            if (idPrijemka == 0)
            {
                if (comboBoxOdkud.SelectedItem == null)
                {
                    Hlaseni.Chyba("Nejprve zadejte položky příjemky: ODKUD a KAM.", comboBoxOdkud);
                    return;
                }
                if (comboBoxKam.SelectedItem == null)
                {
                    Hlaseni.Chyba("Nejprve zadejte položky příjemky: ODKUD a KAM.", comboBoxKam);
                    return;
                }
                if (comboBoxOdkud.SelectedItem.ToString() == comboBoxKam.SelectedItem.ToString())
                {
                    Hlaseni.Chyba("Polozka ODKUD nemůže být stejná jako položka KAM");
                    return;
                }
                if (!inicPrijemka())
                {
                    return;
                }
            }

            // However the item dialog closes, the items are reloaded from the database and the
            // grid is rebuilt, so the grid shows what is stored for idPrijemka.
            using (PrijemkaPolozkaAddDialog form = new PrijemkaPolozkaAddDialog(this.connString, this.sortiment, this.idPrijemka))
            {
                form.ShowDialog();
                nacistPolozkyDB();
                nacistGrid();
            }
        }
        
        /// <summary>
        /// Maps the two selections to codes, writes them together with the names and info into the
        /// header, then builds pomPrijemka. For the source, 'Dodavatel' gives 0 and a store name
        /// gives its ID. For the target, 'Dodavatel' gives 0, 'Jinam' gives -2 and a store gives
        /// its ID. A name that matches no store stays -1, and with duplicate store names the last
        /// match wins. For example, Dodavatel to Jinam gives 0 and -2.
        /// </summary>
        private bool updatePrijemka()
        {
            int idOdkud = -1;
            int idKam = -1;
            
            if (comboBoxOdkud.SelectedItem == null)
            {
                Hlaseni.Chyba("Nejprve zadejte položky příjemky: ODKUD a KAM.", comboBoxOdkud);
                return false;
            }
            if (comboBoxKam.SelectedItem == null)
            {
                Hlaseni.Chyba("Nejprve zadejte položky příjemky: ODKUD a KAM.", comboBoxKam);
                return false;
            }
            if (comboBoxOdkud.SelectedItem.ToString() == comboBoxKam.SelectedItem.ToString())
            {
                Hlaseni.Chyba("Polozka ODKUD nemůže být stejná jako položka KAM");
                return false;
            }
            if (comboBoxOdkud.SelectedItem.ToString() == "Dodavatel") idOdkud = 0;
            else
            {
                foreach (Sklad item in sklady)
                {
                    if (item.Nazev == comboBoxOdkud.SelectedItem.ToString()) idOdkud = item.ID;
                }
            }
            if (comboBoxKam.SelectedItem.ToString() == "Dodavatel") idKam = 0;
            else if (comboBoxKam.SelectedItem.ToString() == "Jinam") idKam = -2;
            else
            {
                foreach (Sklad item in sklady)
                {
                    if (item.Nazev == comboBoxKam.SelectedItem.ToString()) idKam = item.ID;
                }
            }

            string info;

            if (string.IsNullOrEmpty(textBoxInformace.Text)) info = string.Empty;
            else info = textBoxInformace.Text;
                      
            // These are set before the write, so printing uses the chosen names even if the UPDATE
            // fails.
            this.odkud = comboBoxOdkud.SelectedItem.ToString();
            this.kam = comboBoxKam.SelectedItem.ToString();

            try
            {
                using (SqlConnection conn = new SqlConnection(connString))
                {
                    conn.Open();
                    using (SqlCommand com = new SqlCommand("UPDATE Prijemka SET odkud = @odkud, kam = @kam, info = @info,\r\n" +
                        "id_odkud = @id_odkud, id_kam = @id_kam WHERE id = @id", conn))
                    {

                        com.Parameters.AddWithValue("@odkud", this.odkud);
                        com.Parameters.AddWithValue("@kam", this.kam);
                        com.Parameters.AddWithValue("@info", info);
                        com.Parameters.AddWithValue("@id_odkud", idOdkud);
                        com.Parameters.AddWithValue("@id_kam", idKam);
                        com.Parameters.AddWithValue("@id", idPrijemka);

                        com.ExecuteNonQuery();
                    }
                }
                // The date here is the current time; the UPDATE leaves the stored datum exactly as
                // inicPrijemka wrote it.
                pomPrijemka = new Prijemka(this.idPrijemka, this.odkud, this.kam, DateTime.Now, info, idOdkud,
                    idKam);

                return true;
            }
            catch (Exception ex)
            {
                Hlaseni.Chyba(ex.ToString());
                return false;
            }
           
        }
        /// <summary>
        /// Overwrites the quantity and unit of one stock row with an already computed value. The
        /// unit may change when Prepocet converted it. Errors are reported and give false.
        /// </summary>
        private bool updatePolozkaSkladu(double mnozP, string jedP, int? idPolozkaSklad)
        {
            
            try
            {
                using (SqlConnection conn = new SqlConnection(connString))
                {
                    conn.Open();
                    using (SqlCommand com = new SqlCommand("UPDATE Sklad_polozka SET mnozstvi = @mnoz, jednotka = @jed WHERE id = @id", conn))
                    {
                        com.Parameters.AddWithValue("@mnoz", mnozP);
                        com.Parameters.AddWithValue("@jed", jedP);
                        com.Parameters.AddWithValue("@id", idPolozkaSklad);

                        com.ExecuteNonQuery();
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Hlaseni.Chyba(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Adds a stock row for a sortiment that the target store did not hold. The ID of the
        /// passed object is not written; the database assigns it.
        /// </summary>
        private bool insertPolozkaSkladu(SkladPolozky polozka)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(connString))
                {
                    conn.Open();
                    using (SqlCommand com = new SqlCommand("INSERT INTO Sklad_polozka (mnozstvi, jednotka, id_sklad, id_sortiment) VALUES\r\n" +
                        "(@mnoz, @jed, @id_sklad, @id_sortiment)", conn))
                    {
                        com.Parameters.AddWithValue("@mnoz", polozka.Mnozstvi);
                        com.Parameters.AddWithValue("@jed", polozka.Jednotka);
                        com.Parameters.AddWithValue("@id_sklad", polozka.ID_Sklad);
                        com.Parameters.AddWithValue("@id_sortiment", polozka.ID_Sortiment);
                        com.ExecuteNonQuery();
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Hlaseni.Chyba(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Removes an item that could not be applied, both from the database and from polozky.
        /// chyba selects the unit-mismatch message and nedostatek the shortage message; with both
        /// false nothing is shown.
        /// </summary>
        private void deletePrijemkaPolozka(int id, bool chyba, bool nedostatek, string nazevSortim)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(connString))
                {
                    conn.Open();
                    using (SqlCommand com = new SqlCommand("DELETE FROM Prijemka_polozka WHERE id =  @Id", conn))
                    {
                        com.Parameters.AddWithValue("@Id", id);

                        com.ExecuteNonQuery();
                        polozky.RemoveAll(x => x.ID == id);
                        if (chyba) Hlaseni.Info("Položka příjemky týkající se sortimentu: " + nazevSortim.ToUpper() + " nebyla provedena a byla vymazána. Důvodem je nekompatibilita měrné jednotky mezi skladem a příjemkou.");
                        if (nedostatek) Hlaseni.Info("Položka příjemky týkající se sortimentu: " + nazevSortim.ToUpper() + " nebyla provedena a byla vymazána. Důvodem je nedostatek nebo absence tohoto sortimentu na skladu.");
                    }

                }
            }
            catch (Exception ex)
            {

                Hlaseni.Chyba(ex.ToString());
            }
        }

        /// <summary>
        /// Applies every item to stock: it first takes the item from the source store, then adds it
        /// to the target store. Stock rows are reloaded for each item, so a later item of the same
        /// sortiment sees the quantity an earlier one already reduced. Requires pomPrijemka, which
        /// updatePrijemka builds. Returns false when a stock row could not be written.
        /// </summary>
        private bool provedPrijemku()
        {
            bool probehlo = false;
            bool probehloSklad = false;
            bool uspech = true;
            // The source row as it was before this item was taken from it.
            SkladPolozky odebrano;
            Vysledek v;

            // The objects in this list receive the edits made in the grid's quantity and unit
            // cells, so those edited values are what gets applied.
            foreach (PrijemkaPolozka item in polozkyGrid)
            {
                //od
                probehlo = false;
                odebrano = null;

                
                // A source code of 0 ('Dodavatel') takes nothing and goes straight to the target.
                // Any other code, including -1, looks for stock in that store.
                if (pomPrijemka.ID_odkud != 0)
                {
                    nacistOdkudDB();
                    if (polozkySkladOdkud.Count > 0)
                    {
                        probehloSklad = false;
                        foreach (SkladPolozky polozkaSkladu in polozkySkladOdkud)
                        {
                            // Only stock rows of the same sortiment count, and a row with a null
                            // sortiment never matches.
                            if ((item.ID_Sortiment == polozkaSkladu.ID_Sortiment) && (polozkaSkladu.ID_Sortiment != null))
                            {
                                probehloSklad = true;
                                //jen aby se jednotky rovnaly
                                if (item.Jednotka == polozkaSkladu.Jednotka)
                                {
                                    // For example, 10 kg in stock and 3 kg on the item give 7 kg.
                                    v = new Vysledek(polozkaSkladu.Mnozstvi - item.Mnozstvi, item.Jednotka);
                                }
                                else
                                {
                                    // Different units go through Prepocet with false here and true
                                    // in the target part, where the same-unit branch adds. A
                                    // 'chyba' unit means the units could not be matched, so the
                                    // item is deleted and the search stops.
                                    v = Prepocet.Prepocitej(polozkaSkladu.Mnozstvi, polozkaSkladu.Jednotka, item.Mnozstvi, item.Jednotka, false);
                                    if (v.Jednotka == "chyba")
                                    {
                                        deletePrijemkaPolozka(item.ID, true, false, item.NazevSortim);
                                        break;
                                    }
                                    
                                }
                                // A negative result, for example 3 kg in stock against 5 kg on the
                                // item, deletes the item as a shortage and leaves the stock row
                                // unchanged. probehlo stays false, so the target is skipped.
                                if (v.Mnozstvi < 0)
                                {
                                    deletePrijemkaPolozka(item.ID, false, true, item.NazevSortim);
                                }
                                else
                                {     
                                    probehlo = true;
                                    odebrano = polozkaSkladu;
                                    // If this write fails, probehlo is cleared so nothing is added
                                    // to the target, and the method will return false.
                                    if (!updatePolozkaSkladu(v.Mnozstvi, v.Jednotka, polozkaSkladu.ID)) uspech = probehlo = false;
                                }

                            }
                        }
                        // The store has stock rows but none for this sortiment, which counts as a
                        // shortage.
                        if (!probehloSklad)
                        {
                            deletePrijemkaPolozka(item.ID, false, true, item.NazevSortim);
                        }
                    }
                    else deletePrijemkaPolozka(item.ID, false, true, item.NazevSortim);
                }
                else probehlo = true;
                //kam

                if (probehlo)//pokud se nam to povedlo predchozim update, inak dojde k deletu a nastane bordel
                {
                    // Only a positive target code refers to a store. The codes 0 ('Dodavatel'), -2
                    // ('Jinam') and -1 add nothing anywhere.
                    if (pomPrijemka.ID_kam > 0 && pomPrijemka.ID_kam != null)
                    {
                        nacistKamDB();
                        if (polozkySkladKam.Count > 0)
                        {
                            probehloSklad = false;
                            foreach (SkladPolozky polozkaSkladu in polozkySkladKam)
                            {
                                if ((item.ID_Sortiment == polozkaSkladu.ID_Sortiment) && (polozkaSkladu.ID_Sortiment != null))
                                {
                                    probehloSklad = true;
                                    //jen aby se jednotky rovnaly
                                    if (item.Jednotka == polozkaSkladu.Jednotka)
                                    {
                                        // For example, 5 kg in the target and 3 kg on the item
                                        // give 8 kg.
                                        v = new Vysledek(polozkaSkladu.Mnozstvi + item.Mnozstvi, item.Jednotka);
                                    }
                                    else
                                    {
                                        v = Prepocet.Prepocitej(polozkaSkladu.Mnozstvi, polozkaSkladu.Jednotka, item.Mnozstvi, item.Jednotka, true);
                                        if (v.Jednotka == "chyba")
                                        {
                                            // The source store gets back what was taken from it above.
                                            if (odebrano != null && !updatePolozkaSkladu(odebrano.Mnozstvi, odebrano.Jednotka, odebrano.ID)) uspech = false;
                                            deletePrijemkaPolozka(item.ID, true, false, item.NazevSortim);
                                            break;
                                        }
                                    }
                                    // Reached both for equal units and for a successful
                                    // conversion; only a failed write affects the return value.
                                    if (!updatePolozkaSkladu(v.Mnozstvi, v.Jednotka, polozkaSkladu.ID)) uspech = false;
                                }
                            }
                            // The target has other rows but none for this sortiment, so a new
                            // stock row is inserted in the item's own unit.
                            if (!probehloSklad)
                            {
                                v = new Vysledek(item.Mnozstvi, item.Jednotka);

                                if (!insertPolozkaSkladu(new SkladPolozky(0, v.Mnozstvi, v.Jednotka, pomPrijemka.ID_kam, item.ID_Sortiment))) uspech = false;
                            }
                        }
                        else
                        {
                            // The target store is empty, so this item becomes its first stock row.
                            v = new Vysledek(item.Mnozstvi, item.Jednotka);
                            if (!insertPolozkaSkladu(new SkladPolozky(0, v.Mnozstvi, v.Jednotka, pomPrijemka.ID_kam, item.ID_Sortiment))) uspech = false;
                        }


                    }
                }
                   

            }

            return uspech;

            
        }
        private void buttonUlozit_Click(object sender, EventArgs e)
        {
            // There is nothing to apply when no header exists or no items are loaded.
            if (idPrijemka == 0 || polozky.Count == 0)
            {
                Hlaseni.Info("Příjemka nelze provést, jelikož neobsahuje žádné položky.");
            }
            else
            {
                DialogResult result;

                result = MessageBox.Show("Opravdu chcete potvrdit tuto příjemku a vykonat převody zboží?", "Potvrzení příjemky", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (result == DialogResult.Yes)
                {
                    // Order matters: updatePrijemka must succeed first, because it builds the
                    // pomPrijemka that provedPrijemku reads.
                    if (!updatePrijemka())
                    {
                        Hlaseni.Chyba("Chyba v Update příjemky.");
                        return;
                    }
                   
                    if (!provedPrijemku())
                    {
                        Hlaseni.Chyba("Chyba v provedení příjemky.");
                        return;
                    }
                    // Reloads from the database, so items deleted while applying the receipt are
                    // no longer counted.
                    nacistPolozkyDB();
                    // With no items left, ulozeno stays false, so closing goes through Storno and
                    // removes the now empty header.
                    if (polozky.Count == 0)
                    {
                        Hlaseni.Info("Příjemka byla smazána, jelikož na ní nezbyly žádné položky.");
                        ulozeno = false;
                    }
                    else
                    {
                        Hlaseni.Info("Příjemka byla úspěšně vykonána.");
                        ulozeno = true;
                    }
                    

                    this.Close();
                }
                else if (result == DialogResult.No)
                {
                }
            }


        }

        /// <summary>
        /// Unless the form is read-only, deletes every item of idPrijemka and then the header, so
        /// no item row is left pointing at a removed header. It is also reached from OnFormClosed
        /// and, since this button is the CancelButton, from Esc.
        /// </summary>
        private void buttonStorno_Click(object sender, EventArgs e)
        {
            if (!keCteni)
            {
                try
                {
                    using (SqlConnection conn = new SqlConnection(connString))
                    {
                        conn.Open();

                        // Both commands run on one open connection, one after the other.
                        SqlCommand com = new SqlCommand("DELETE FROM Prijemka_polozka WHERE id_prijemka =  @IdPrijemka", conn);
                        com.Parameters.AddWithValue("@IdPrijemka", idPrijemka);

                        com.ExecuteNonQuery();

                        com = new SqlCommand("DELETE FROM Prijemka WHERE id =  @Id", conn);
                        com.Parameters.AddWithValue("@Id", idPrijemka);

                        com.ExecuteNonQuery();
                    }

                }
                catch (Exception ex)
                {

                    Hlaseni.Chyba(ex.ToString());
                }
            }
            this.Close();
        }

        /// <summary>
        /// Answering No to 'print without label?' sets popisek, which adds the ODKUD, KAM and ID
        /// lines to each page.
        /// </summary>
        private void buttonTisk_Click(object sender, EventArgs e)
        {
            DialogResult result;

            result = MessageBox.Show("Chcete vytisknout bez popisku?", "Dotaz", MessageBoxButtons.YesNo);
            if (result == DialogResult.No) popisek = true;
            else popisek = false;
            // Print raises PrintPage once per page until a handler leaves HasMorePages false.
            printDocument1.Print();
        }

        /// <summary>
        /// Draws one page in 9 pt Courier New at fixed row heights, starting from indexPolozky.
        /// Every page repeats the optional label lines and the column header, then gives each item
        /// two lines: its row and a blank one.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            
            float linesPerPage = 0;
            float yPos = 0;
            int count = 0;
            float leftMargin = e.MarginBounds.Left;
            float topMargin = e.MarginBounds.Top;
            Font pFont;
            string line = null;

            pFont = new Font("Courier New", 9);

            // The number of lines that fit between the top and bottom margins, kept as a fraction.
            linesPerPage = e.MarginBounds.Height / pFont.GetHeight(e.Graphics);

            if (popisek)
            {
                yPos = topMargin + (count * pFont.GetHeight(e.Graphics));
                line = string.Format("{0, -15}{1,15}", "Odkud: ", odkud);
                e.Graphics.DrawString(line, pFont, Brushes.Black, leftMargin, yPos,
                  new StringFormat());
                count++;

                yPos = topMargin + (count * pFont.GetHeight(e.Graphics));
                line = string.Format("{0, -15}{1,15}", "Kam: ", kam);
                e.Graphics.DrawString(line, pFont, Brushes.Black, leftMargin, yPos,
                  new StringFormat());
                count++;
                yPos = topMargin + (count * pFont.GetHeight(e.Graphics));
                line = string.Format("{0, -15}{1,15}", "ID příjemka: ", idPrijemka);
                e.Graphics.DrawString(line, pFont, Brushes.Black, leftMargin, yPos,
                  new StringFormat());
                count++;
                yPos = topMargin + (count * pFont.GetHeight(e.Graphics));
                line = "";
                e.Graphics.DrawString(line, pFont, Brushes.Black, leftMargin, yPos,
                    new StringFormat());
                count++;
            }

            yPos = topMargin + (count * pFont.GetHeight(e.Graphics));
            // Fixed widths keep the columns aligned in the monospaced font. The item rows use the
            // same total width, with the 16-character Množství field split into a 10-character
            // quantity, two spaces and a 4-character unit.
            string s = "{0, 7} | {1,16} | {2,23} | {3,19} | {4,7} |";
            line = String.Format(s, "ID", "Množství", "Název sortimentu", "Typ sortimentu", "ID Sor.");
            e.Graphics.DrawString(line, pFont, Brushes.Black, leftMargin, yPos, new StringFormat());
            count++;

            yPos = topMargin + (count * pFont.GetHeight(e.Graphics));
            line = "------------------------------------------------------------------------------------------------";
            e.Graphics.DrawString(line, pFont, Brushes.Black, leftMargin, yPos, new StringFormat());
            
            count++;

            // Example without the label: count starts at 2 and each item adds 2. With 60 lines per
            // page, the 29th item brings count to 60, and since 61 > 60 the page ends there.
            while (indexPolozky < polozky.Count)
            {
                PrijemkaPolozka item = polozky[indexPolozky];
                indexPolozky++;
                yPos = topMargin + (count * pFont.GetHeight(e.Graphics));
                s = "{0, 7} | {1,10}  {2, 4} | {3,23} | {4,19} | {5,7} |";
                line = String.Format(s, item.ID, item.Mnozstvi, item.Jednotka, item.NazevSortim, item.TypSortim, item.ID_Sortiment);
                e.Graphics.DrawString(line, pFont, Brushes.Black, leftMargin, yPos, new StringFormat());
               
                count++;
                yPos = topMargin + (count * pFont.GetHeight(e.Graphics));
                line = "";
                e.Graphics.DrawString(line, pFont, Brushes.Black, leftMargin, yPos, new StringFormat());
                count++;
                // A new page is needed once the next row would not fit above the bottom margin.
                if (count + 1 > linesPerPage && indexPolozky < polozky.Count)
                {
                    // At most 10 extra pages are requested in one print job.
                    if (pocetStran < 10)
                    {
                        e.HasMorePages = true;
                        pocetStran++;
                    }
                    else e.HasMorePages = false;

                    break;
                }
            }

            // Reset after the last page, so a later print starts again from the first item.
            if (!e.HasMorePages)
            {
                indexPolozky = 0;
                pocetStran = 0;
            }
            // The font is created per page and freed here.
            pFont.Dispose();
        }

        /// <summary>
        /// Runs only in the edit view, because the read-only view turns AllowUserToDeleteRows off.
        /// </summary>
        private void dataGridView1_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            smazatPolozku();
        }

        /// <summary>
        /// ulozeno is true only after a confirmed receipt kept its items. In every other case the
        /// Storno button's click is performed here, which deletes the header and items of an
        /// editable receipt.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            if (!ulozeno)
            {
                this.buttonStorno.PerformClick();
            }
        }
    }
}
