/*
 * Lets a user lay out the touch-screen buttons of a sales desk. Products (Sortiment), groups
 * (Skupina), desks (Touchscreen) and the selected desk's button assignments (Touch_polozka) are
 * loaded through SqlClient into in-memory lists. The zobraz* methods then turn those lists into
 * ticked grid rows, size text boxes and a panel of numbered buttons. Every change is written to
 * the database at once, after which the assignments are reloaded and the views rebuilt.
 * touchAktualni is the selected desk, and every query, insert and delete on Touch_polozka is
 * limited to its ID. After each reload, zobrazSortiment and zobrazSkupiny must run before
 * zobrazTlacitka, because they copy names onto the loaded items that the buttons display.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;


namespace GastroSystem
{
    public partial class TouchScreenDialog : Form
    {
        /// <summary>
        /// One adapter field is reused by every load. Each query creates a new instance and
        /// disposes it once the fill is done.
        /// </summary>
        SqlDataAdapter Adapter;
        string connString;

        /// <summary>
        /// These sources feed the two grids. They are re-pointed to freshly built lists on every
        /// refresh instead of being edited in place.
        /// </summary>
        BindingSource bindingSourceSort = new BindingSource();
        BindingSource bindingSourceSK = new BindingSource();

        /// <summary>
        /// There is one table per query: products, groups, desks and the selected desk's items.
        /// Each is cleared before it is refilled.
        /// </summary>
        DataTable tabulka1 = new DataTable();
        DataTable tabulka2 = new DataTable();
        DataTable tabulka3 = new DataTable();
        DataTable tabulka4 = new DataTable();

        /// <summary>
        /// Every product row, in table order.
        /// </summary>
        List<Sortiment> sortiment = new List<Sortiment>();
        /// <summary>
        /// These are the rows behind the product grid, rebuilt by zobrazSortiment. They are
        /// display-only items: button number -1, id 0, and only the name, id and tick are used.
        /// </summary>
        List<TouchPolozka> sortimVyber = new List<TouchPolozka>();
        /// <summary>
        /// These are the rows behind the group grid, rebuilt by zobrazSkupiny, in the same
        /// display-only form as sortimVyber.
        /// </summary>
        List<TouchPolozka> skupVyber = new List<TouchPolozka>();
        /// <summary>
        /// Rows whose type text is "Skupina" go into skupina, and rows whose type text is
        /// "Podskupina" go into podskupina. Rows of any other type are left out of both.
        /// </summary>
        List<Skupina> skupina = new List<Skupina>();
        List<Skupina> podskupina = new List<Skupina>();
        List<Touchscreen> touchScreen = new List<Touchscreen>();
        /// <summary>
        /// Items saved for touchAktualni only. They are loaded with an empty name, which
        /// zobrazSortiment and zobrazSkupiny fill in later.
        /// </summary>
        List<TouchPolozka> touchPolozky = new List<TouchPolozka>();
        
        Sortiment pomSortim;
        Skupina pomSkup;
        /// <summary>
        /// The desk being edited. It is set to the first loaded desk when it is still null, and
        /// replaced when the desk combo changes.
        /// </summary>
        Touchscreen touchAktualni;
       
        /// <summary>
        /// These hold working copies of the button width, height and font size, and zobrazTlacitka
        /// reads them. zobrazTouch and buttonTL_Nastavit_Click keep them equal to touchAktualni.
        /// </summary>
        int sirkaTL;
        int vyskaTL;
        int pismoTL;
        /// <summary>
        /// The checkbox value before and after a grid edit. Both grids share these fields, which
        /// works because only one cell can be in edit at a time.
        /// </summary>
        bool predUpravou;
        bool poUprave;

        public TouchScreenDialog(string connStr)
        {
            // The designer controls must exist before the combos and grids below are configured.
            InitializeComponent();

            connString = connStr;

            // plnění comboboxu pro výběr typu sortimentu
            comboBoxTypSortim.Items.Add("Vše");
            // Index 0 ("Vše") means no type filter, and zobrazSortiment checks for exactly that
            // index. Every other entry is a type text that is compared with Sortiment.Typ.
            foreach (string s in TypZbozi.Polozky)
                comboBoxTypSortim.Items.Add(s);
            comboBoxTypSortim.SelectedIndex = 0;
            
            // nastaveni datagridview pro sortiment
            nazevColumn.DataPropertyName = "nazev";
            // The grid columns are bound by property name to TouchPolozka items. With
            // AutoGenerateColumns off, only these three columns appear.
            prirazenoColumn.DataPropertyName = "prirazeno";
            idColumn.DataPropertyName = "ID_sortiment";
            dataGridViewSortim.AutoGenerateColumns = false;
            dataGridViewSortim.DataSource = bindingSourceSort;

            // nastaveni datagribveiw pro skupiny 
            nazevSKcolumn.DataPropertyName = "nazev";
            prirazenoSKcolumn.DataPropertyName = "prirazeno";
            idSKColumn.DataPropertyName = "ID_skupina";
            dataGridViewSkup.AutoGenerateColumns = false;
            dataGridViewSkup.DataSource = bindingSourceSK;

            // Both loads run before the combos are filled, because the desk combo needs the desk
            // list. With no Touchscreen row, touchScreen[0] inside nacistTouchDB throws, and the
            // exception is reported through Hlaseni.Chyba.
            nacistDataDB(true, true);
            nacistTouchDB(true, true);

            foreach (Touchscreen t in touchScreen)
            {
                // Desk IDs are stored as strings. Handlers parse the selected item back to an int
                // to find the desk again.
                comboBoxStredisko.Items.Add(t.ID.ToString());
            }

            // Setting SelectedIndex from code does not raise SelectionChangeCommitted. For that
            // reason the four display calls below run here explicitly.
            comboBoxStredisko.SelectedIndex = 0;

            // zobrazTouch runs first so that the size fields are set before zobrazTlacitka draws
            // buttons. The two grid refreshes must come before zobrazTlacitka because they supply
            // the item names.
            zobrazTouch();
            zobrazSortiment();
            zobrazSkupiny();
            zobrazTlacitka();
        }

        /// <summary>
        /// Reloads products and/or groups from the flags, each with its own connection, which the
        /// adapter opens and closes itself. Any error is shown and leaves the lists as they were at
        /// the failing row.
        /// </summary>
        private void nacistDataDB(bool sortment, bool skup)
        {
            try
            {
                // Columns are read by position from SELECT *, so they follow the table's column
                // order. Positions 4 and 5 may be NULL and become null ids.
                if (sortment)
                {
                    tabulka1.Clear();

                    using (SqlConnection cn = new SqlConnection(connString))
                    {
                        Adapter = new SqlDataAdapter();
                        Adapter.SelectCommand = new SqlCommand("SELECT * FROM Sortiment", cn);
                        Adapter.Fill(tabulka1);

                        // The list is cleared only after Fill succeeds. A failed query therefore
                        // keeps the previous products.
                        sortiment.Clear();

                        foreach (DataRow row in tabulka1.Rows)
                        {
                            // Positions 4 and 5 may hold NULL, which becomes a null id here. A
                            // direct cast of DBNull to int would throw.
                            int? idSkupina = null;
                            int? idReceptura = null;
                            if (!DBNull.Value.Equals(row[4]))
                                idSkupina = (int)row[4];
                            if (!DBNull.Value.Equals(row[5]))
                                idReceptura = (int)row[5];
                            
                            pomSortim = new Sortiment((int)row[0], row[1].ToString(), row[2].ToString(), (bool)row[3], idSkupina, idReceptura);
                            sortiment.Add(pomSortim);
                        }
                        Adapter.Dispose();
                        tabulka1.Dispose();
                    }
                }

                if (skup)
                {
                    tabulka2.Clear();

                    using (SqlConnection cn = new SqlConnection(connString))
                    {
                        Adapter = new SqlDataAdapter();
                        Adapter.SelectCommand = new SqlCommand("SELECT * FROM Skupina", cn);
                        Adapter.Fill(tabulka2);

                        skupina.Clear();
                        podskupina.Clear();

                        // A group row becomes a top-level Skupina. A Podskupina row also carries a
                        // parent id from position 3, which must not be NULL for the cast.
                        foreach (DataRow row in tabulka2.Rows)
                        {
                            if (row[2].ToString() == "Skupina")
                            {
                                pomSkup = new Skupina((int)row[0], row[1].ToString(), row[2].ToString());
                                skupina.Add(pomSkup);
                            }

                            if (row[2].ToString() == "Podskupina")
                            {
                                pomSkup = new Skupina((int)row[0], row[1].ToString(), row[2].ToString(), (int)row[3]);
                                podskupina.Add(pomSkup);
                            }
                        }
                        Adapter.Dispose();
                        tabulka2.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                Hlaseni.Chyba(ex.ToString());
            }
        }

        /// <summary>
        /// Reloads desks and/or the items of touchAktualni. Callers that change assignments pass
        /// (false, true), so only the items are re-read and the desk list stays as it is.
        /// </summary>
        private void nacistTouchDB(bool touch, bool touchItem)
        {
            try
            {
                if (touch)
                {
                    tabulka3.Clear();

                    using (SqlConnection cn = new SqlConnection(connString))
                    {
                        Adapter = new SqlDataAdapter();
                        Adapter.SelectCommand = new SqlCommand("SELECT * FROM Touchscreen", cn);
                        Adapter.Fill(tabulka3);

                        touchScreen.Clear();

                        foreach (DataRow row in tabulka3.Rows)
                        {
                            // All five positions are cast straight to int, so none of them may be
                            // NULL.
                            Touchscreen touch1 = new Touchscreen((int)row[0], (int)row[1], (int)row[2], (int)row[3], (int)row[4]);
                            touchScreen.Add(touch1);
                        }
                        Adapter.Dispose();
                        tabulka3.Dispose();
                    }
                }

                if (touchItem)
                {
                    // On the first load no desk is chosen yet, so the first desk in table order is
                    // used.
                    if (touchAktualni == null)
                        touchAktualni = touchScreen[0];

                    int aktualni = touchAktualni.ID;
                    tabulka4.Clear();

                    using (SqlConnection cn = new SqlConnection(connString))
                    {
                        Adapter = new SqlDataAdapter();
                        // The desk id is passed as a parameter, not joined into the SQL text.
                        Adapter.SelectCommand = new SqlCommand("SELECT * FROM Touch_polozka WHERE id_touch = @idTouch", cn);
                        Adapter.SelectCommand.Parameters.AddWithValue("@idTouch", aktualni);
                        Adapter.Fill(tabulka4);

                        touchPolozky.Clear();

                        foreach (DataRow row in tabulka4.Rows)
                        {
                            // A NULL id becomes 0, and 0 means "not this kind". Grid rows and
                            // button clicks test ID_sortiment or ID_skupina against 0.
                            int idSkupina = 0;
                            int idSortiment = 0;

                            if (!DBNull.Value.Equals(row[4]))
                                idSkupina = (int)row[4];
                            if (!DBNull.Value.Equals(row[5]))
                                idSortiment = (int)row[5];

                            // The palette follows the kind of item. A product item is indexed into
                            // BarvaSortiment, any other item into BarvaSkupina, and row[1] is
                            // taken as the palette index.
                            Color barva;
                            if (idSortiment > 0)
                                barva = BarvaSortiment.Polozky[((int)row[1])];
                            else
                                barva = BarvaSkupina.Polozky[((int)row[1])];

                            // The name starts empty. zobrazSortiment and zobrazSkupiny fill it
                            // when they find the matching product or group.
                            TouchPolozka polozka = new TouchPolozka((int)row[0], barva, (int)row[2], (int)row[3], idSkupina, idSortiment, "", true);
                            touchPolozky.Add(polozka);
                        }
                        Adapter.Dispose();
                        tabulka4.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                Hlaseni.Chyba(ex.ToString());
            }
        }

        /// <summary>
        /// Builds one grid row per product that passes the type filter, ticked when any item of the
        /// desk points to it. On the way it writes the product name into those items. That side
        /// effect is what gives assigned buttons their text, so only the items of products shown by
        /// the current filter get a name here.
        /// </summary>
        private void zobrazSortiment()
        {
            List<TouchPolozka> dataTouch = new List<TouchPolozka>();
            
            TouchPolozka polozka = new TouchPolozka();

            // The desk number read from the combo goes into each display row, but the grid shows
            // only name, tick and id.
            int cisloStred = int.Parse(comboBoxStredisko.SelectedItem.ToString());

            bool prirazeno = false;

            if (comboBoxTypSortim.SelectedIndex == 0) // plni se tabulka v datagridview pro vsechny typy sortimentu 
            {
                foreach (Sortiment s in sortiment)
                {
                    prirazeno = false;
                    // All items are scanned with no early exit, so a product placed on two buttons
                    // names both. For example, product 7 on buttons 2 and 5 gives a ticked row and
                    // sets the name on both items.
                    foreach (TouchPolozka tpv in touchPolozky)
                        if (s.ID == tpv.ID_sortiment)
                        {
                            prirazeno = true;
                            tpv.Nazev = s.Nazev;
                        }

                    // s.ID is nullable and .Value throws for a null id. Rows loaded from the table
                    // always get an id from position 0.
                    polozka = new TouchPolozka(0, Color.Yellow, -1, cisloStred, 0, s.ID.Value, s.Nazev, prirazeno);
                    dataTouch.Add(polozka);
                }
            }
            else    // plni se tabulka v datagridview pro jeden typ sortimentu 
            {
                foreach (Sortiment s in sortiment)
                {
                    if (s.Typ == comboBoxTypSortim.SelectedItem.ToString())
                    {
                        prirazeno = false;

                        foreach (TouchPolozka tpv in touchPolozky)
                            if (s.ID == tpv.ID_sortiment)
                            {
                                prirazeno = true;
                                tpv.Nazev = s.Nazev;
                            }

                        polozka = new TouchPolozka(0, Color.Yellow, -1, cisloStred, 0, s.ID.Value, s.Nazev, prirazeno);
                        dataTouch.Add(polozka);
                    }
                }
            }

            // Re-pointing the binding source makes the grid rebuild its rows, which drops any tick
            // state that was not saved.
            sortimVyber = dataTouch;
            bindingSourceSort.DataSource = sortimVyber;
        }

        /// <summary>
        /// Does for groups what zobrazSortiment does for products, with no filter. Only top-level
        /// groups are listed, and subgroups are never offered.
        /// </summary>
        private void zobrazSkupiny()
        {
            List<TouchPolozka> dataSkup = new List<TouchPolozka>();
            
            TouchPolozka polozka = new TouchPolozka();

            int cisloStred = int.Parse(comboBoxStredisko.SelectedItem.ToString());

            bool prirazeno = false;

            foreach (Skupina s in skupina)
            {
                prirazeno = false;

                foreach (TouchPolozka tpv in touchPolozky)
                    if (s.ID == tpv.ID_skupina)
                    {
                        prirazeno = true;
                        tpv.Nazev = s.Nazev;
                    }
                    
                polozka = new TouchPolozka(0, Color.Blue, -1, cisloStred, s.ID, 0, s.Nazev, prirazeno);
                dataSkup.Add(polozka);
            }

            skupVyber = dataSkup;
            bindingSourceSK.DataSource = skupVyber;
        }

        /// <summary>
        /// Copies the desk's button count and sizes into the text boxes and into the size fields
        /// that zobrazTlacitka uses.
        /// </summary>
        private void zobrazTouch()
        {
            if (touchAktualni == null)
                touchAktualni = touchScreen[0]; 

            textBoxPocetTlacitek.Text = touchAktualni.PocetTlacitek.ToString();
            sirkaTL = touchAktualni.Sirka;
            vyskaTL = touchAktualni.Vyska;
            pismoTL = touchAktualni.Pismo;
            textBoxSirka.Text = sirkaTL.ToString();
            textBoxVyska.Text = vyskaTL.ToString();
            textBoxPismo.Text = pismoTL.ToString();
        }

        /// <summary>
        /// Rebuilds the button panel from scratch. It creates PocetTlacitek white buttons labelled
        /// "č. 0", "č. 1" and so on, then paints the assigned ones with their colour and name. A
        /// button still showing its "č. n" label counts as free in the grid handlers, so that label
        /// must stay in this exact form. A count of zero or less draws no buttons.
        /// </summary>
        private void zobrazTlacitka()
        {
            flowLPanel1.Controls.Clear();
                                    
            for (int i = 0; i < touchAktualni.PocetTlacitek; i++)
            {
                Button btn = new Button();
                btn.BackColor = Color.White;
                btn.Width = sirkaTL;
                btn.Height = vyskaTL;
                // Button names and labels use the same zero-based number that Touch_polozka stores
                // for the item.
                btn.Name = "buttonX" + i;
                btn.Text = "č. " + i;
                btn.Font = new Font("Microsoft Sans Serif", pismoTL);
                btn.Click += new EventHandler(buttonX_Click);

                flowLPanel1.Controls.Add(btn);
            }

            // vloží do flow layoutpanelu vybarvená tlačítka z výběru db
            foreach (TouchPolozka tpv in touchPolozky)
            {
                // A stored button number is used directly as an index into the panel's controls,
                // which hold buttons 0 to PocetTlacitek − 1 in creation order. An item numbered at
                // or above the current count has no button now and is not shown.
                if (tpv.Cislo >= flowLPanel1.Controls.Count)
                    continue;
                flowLPanel1.Controls[tpv.Cislo].BackColor = tpv.Barva;
                flowLPanel1.Controls[tpv.Cislo].Text = tpv.Nazev;
            }
        }

        /// <summary>
        /// Only the product grid depends on the type filter, so the group grid and the buttons are
        /// left alone.
        /// </summary>
        private void comboBoxTypSortim_SelectionChangeCommitted(object sender, EventArgs e)
        {
            zobrazSortiment();
        }
        
        /// <summary>
        /// Switches the edited desk and redraws everything for it. For example, with desk IDs 3 and
        /// 5 loaded, choosing "5" finds list position 1.
        /// </summary>
        private void comboBoxStredisko_SelectionChangeCommitted(object sender, EventArgs e)
        {
            int aktualni = int.Parse(comboBoxStredisko.SelectedItem.ToString());
            aktualni = touchScreen.FindIndex(x => x.ID == aktualni);
            touchAktualni = touchScreen[aktualni];
           
            // Only the items are reloaded. zobrazTouch then has to run before zobrazTlacitka,
            // because the new desk's sizes must be in the fields before the buttons are drawn.
            nacistTouchDB(false, true);
            zobrazSortiment();
            zobrazSkupiny();
            zobrazTouch();
            zobrazTlacitka();
        }

        /// <summary>
        /// Writes the count and sizes held in touchAktualni back to its Touchscreen row. It returns
        /// false after showing any error, and the callers shown ignore the result.
        /// </summary>
        private bool updateTouchScreen()
        {
            try
            {
                using (SqlConnection cn = new SqlConnection(connString))
                {
                    cn.Open();
                    using (SqlCommand cmd = new SqlCommand("UPDATE Touchscreen SET pocet = @pocet, sirka = @sirka, "+
                                                           "vyska = @vyska, pismo = @pismo WHERE id = @id", cn))
                    {
                        cmd.Parameters.AddWithValue("@pocet", touchAktualni.PocetTlacitek);
                        cmd.Parameters.AddWithValue("@sirka", touchAktualni.Sirka);
                        cmd.Parameters.AddWithValue("@vyska", touchAktualni.Vyska);
                        cmd.Parameters.AddWithValue("@pismo", touchAktualni.Pismo);
                        cmd.Parameters.AddWithValue("@id", touchAktualni.ID);
                        cmd.ExecuteNonQuery();
                        return true;
                    }
                }
            }
            catch (Exception ex) 
            {
                Hlaseni.Chyba(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Checks the count box and returns true only when a valid number that differs from the
        /// current one has been confirmed. It stores that number in touchAktualni, and the caller
        /// redraws and saves. In every rejected case the box is set back to the current count.
        /// </summary>
        private bool pocetTlacitekKontrola()
        {
            int pomocna = 0;
            DialogResult dr;

            if (String.IsNullOrEmpty(textBoxPocetTlacitek.Text))
            {
                Hlaseni.Chyba("Počet tlačítek nesmí být nevyplněn.", textBoxPocetTlacitek);
                textBoxPocetTlacitek.Text = touchAktualni.PocetTlacitek.ToString();
                return false;
            }
            
            if (!int.TryParse(textBoxPocetTlacitek.Text, out pomocna))
            {
                Hlaseni.Chyba("Špatný formát.", textBoxPocetTlacitek);
                textBoxPocetTlacitek.Text = touchAktualni.PocetTlacitek.ToString();
                return false; 
            }

            // The comparison is on text. With a count of 20, typing "20" returns false without
            // asking, while "020" differs as text, so the user is asked and the count becomes 20.
            // A negative number such as "-5" parses and can be confirmed.
            if (textBoxPocetTlacitek.Text == touchAktualni.PocetTlacitek.ToString())
                return false;

            // A YesNo box returns only Yes or No, so the final return false below is not reached
            // in practice.
            dr = MessageBox.Show("Opravdu chcete změnit počet tlačítek?", "Dotaz", MessageBoxButtons.YesNo);

            if (dr == DialogResult.No)
            {
                textBoxPocetTlacitek.Text = touchAktualni.PocetTlacitek.ToString();
                return false;
            }

            if (dr == DialogResult.Yes)
            {
                touchAktualni.PocetTlacitek = pomocna;
                
                return true;
            }

            return false;
        }

        /// <summary>
        /// Leave and Enter share this path. After Enter has applied a change, the box matches the
        /// count, so a later Leave returns false and does not ask again.
        /// </summary>
        private void textBoxPocetTlacitek_Leave(object sender, EventArgs e)
        {
            if (!pocetTlacitekKontrola())
                return;

            zobrazTlacitka();
            updateTouchScreen();
        }

        private void textBoxPocetTlacitek_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (!pocetTlacitekKontrola())
                    return;

                zobrazTlacitka();
                updateTouchScreen();
            }
        }

        /// <summary>
        /// These are the default width, height and font size. zobrazTouch must run before
        /// zobrazTlacitka, because it copies the defaults into the size fields that the drawing
        /// reads.
        /// </summary>
        private void buttonTL_vychozi_Click(object sender, EventArgs e)
        {
            touchAktualni.Sirka = 60;
            touchAktualni.Vyska = 50;
            touchAktualni.Pismo = 8;

            zobrazTouch();
            zobrazTlacitka();
            updateTouchScreen();
        }

        private void buttonTL_Nastavit_Click(object sender, EventArgs e)
        {
            // Checks width, height and font in that order, and stops at the first empty or
            // non-numeric box.
            if (String.IsNullOrEmpty(textBoxSirka.Text))
            {
                Hlaseni.Chyba("Není vyplněna šířka.", textBoxSirka);
                return;
            }

            // The size fields, touchAktualni and the database change only once all three values
            // parse.
            if (!int.TryParse(textBoxSirka.Text, out int sirka))
            {
                Hlaseni.Chyba("Špatný formát.", textBoxSirka );
                return;
            }

            if (String.IsNullOrEmpty(textBoxVyska.Text))
            {
                Hlaseni.Chyba("Není vyplněna výška.", textBoxVyska);
                return;
            }
                    
            if (!int.TryParse(textBoxVyska.Text, out int vyska))
            {
                Hlaseni.Chyba("Špatný formát.", textBoxVyska);
                return;
            }

            if (String.IsNullOrEmpty(textBoxPismo.Text))
            {
                Hlaseni.Chyba("Není vyplněna velikost písma.", textBoxPismo);
                return;
            }
            
            if (!int.TryParse(textBoxPismo.Text, out int pismo))
            {
                Hlaseni.Chyba("Špatný formát.", textBoxPismo);
                return;
            }

            // The chained assignment keeps each size field equal to the desk value before the
            // redraw and the save.
            touchAktualni.Sirka = sirkaTL = sirka;
            touchAktualni.Vyska = vyskaTL = vyska;
            touchAktualni.Pismo = pismoTL = pismo;
            zobrazTlacitka();
            updateTouchScreen();
        }

        /// <summary>
        /// Only the tick column can be edited, because name and id are read-only. CurrentCell is
        /// therefore always the checkbox, and its value before the edit is stored for comparison
        /// and for undoing.
        /// </summary>
        private void dataGridViewSortim_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            predUpravou = (bool)dataGridViewSortim.CurrentCell.Value;    
        }

        /// <summary>
        /// Turns a change of tick on a product row into a database change. Ticking asks for a
        /// button number and colour, checks that the button is free, paints it and inserts an item.
        /// Unticking deletes every item of that product on this desk. Cancelling, an occupied
        /// button or any error puts the tick back.
        /// </summary>
        private void dataGridViewSortim_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                int idSortim, id;

                //ID radku -> sortiment
                idSortim = (int)dataGridViewSortim.Rows[e.RowIndex].Cells[2].Value;

                //Hodnota checkboxu nova
                poUprave = (bool)dataGridViewSortim.CurrentCell.Value;

                    //Totožná hodnota checkboxu
                    if (predUpravou == poUprave)
                        return;

                    // Byl přiřazen sortiment
                    if (poUprave)
                    {
                        // false selects the product version of the dialog. It returns the chosen
                        // button number in CisloTL and a palette index in BarvaIndex.
                        using (TouchButtonSortim dialog = new TouchButtonSortim(false))
                        {
                            if (dialog.ShowDialog() == DialogResult.OK)
                            {
                                // A button is free only while it still shows its own "č. n" label.
                                // For example, button 4 reading "č. 4" can be used, but one
                                // showing a product name is rejected.
                                if (flowLPanel1.Controls[dialog.CisloTL].Text == "č. " + dialog.CisloTL)
                                {
                                    // z vyberu na tlacitku dataTouch.cislo + nazev
                                    id = sortimVyber.FindIndex(x => x.ID_sortiment == idSortim);
                                    // The name comes from the grid's display rows, found by
                                    // product id. The row must exist because the edited row came
                                    // from the same list.
                                    flowLPanel1.Controls[dialog.CisloTL].Text = sortimVyber[id].Nazev;
                                    flowLPanel1.Controls[dialog.CisloTL].BackColor = BarvaSortiment.Polozky[dialog.BarvaIndex];

                                    using (SqlConnection cn = new SqlConnection(connString))
                                    {
                                        cn.Open();
                                        using (SqlCommand cmd = new SqlCommand("INSERT INTO Touch_polozka (barva, cislo, id_touch, id_sortiment) " +
                                                                                "VALUES (@barva, @cislo, @id_touch, @id_sortiment)", cn))
                                        {
                                            cmd.CommandType = CommandType.Text;
                                            cmd.Parameters.AddWithValue("@barva", dialog.BarvaIndex);
                                            cmd.Parameters.AddWithValue("@cislo", dialog.CisloTL);
                                            cmd.Parameters.AddWithValue("@id_touch", touchAktualni.ID);
                                            cmd.Parameters.AddWithValue("@id_sortiment", idSortim);
                                            cmd.ExecuteNonQuery();

                                            // Reloading puts the new item into touchPolozky, and
                                            // zobrazSortiment refreshes the tick marks. Both lists
                                            // give the reloaded items their names again. The button
                                            // itself was already coloured above.
                                            nacistTouchDB(false, true);
                                            zobrazSortiment();
                                            zobrazSkupiny();
                                        }
                                    }
                                }
                                else
                                {
                                    Hlaseni.Varovani("Zadali jste číslo tlačítka, které je již obsazeno.");
                                    dataGridViewSortim.CurrentCell.Value = predUpravou;
                                    return;
                                }
                            }
                            else
                            {
                                // The dialog was closed without OK, so the tick is undone and
                                // nothing is saved.
                                dataGridViewSortim.CurrentCell.Value = predUpravou;
                            }
                        }
                    }
                    else
                    {
                        // This deletes by product and desk, so a product placed on several buttons
                        // is removed from all of them.
                        using(SqlConnection cn = new SqlConnection(connString))
                        {
                            cn.Open();
                            using (SqlCommand cmd = new SqlCommand("DELETE FROM Touch_polozka WHERE " +
                                "id_sortiment =  @idSort and id_touch = @idTouch", cn))
                            {
                                cmd.Parameters.AddWithValue("@idSort", idSortim);
                                cmd.Parameters.AddWithValue("@idTouch", touchAktualni.ID);
                                cmd.ExecuteNonQuery();
                            }
                    
                            nacistTouchDB(false, true);
                            zobrazSortiment();
                            zobrazSkupiny();
                            // A full redraw is needed here so that freed buttons return to their
                            // numbered label, which marks them free again.
                            zobrazTlacitka();
                        }
                    
                    }
            }
            catch (NullReferenceException)
            {
                Hlaseni.Chyba("Chyba - nullReference Exception");
                // Any failure puts the tick back, so the grid does not show an assignment that was
                // not saved.
                dataGridViewSortim.CurrentCell.Value = predUpravou;
            }
            catch (Exception ex)
            {
                // Nothing was saved, e.g. for a button number the desk does not have.
                Hlaseni.Chyba(ex.ToString());
                dataGridViewSortim.CurrentCell.Value = predUpravou;
            }
        }

        /// <summary>
        /// After a confirmation, removes every product item of the desk, meaning rows with a
        /// product id above 0, while group items stay. All views are then refreshed.
        /// </summary>
        private void buttonZrusitSort_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show("Opravdu chcete odebrat všechen přiřazený sortiment z TouchScreenu?", "Dotaz", MessageBoxButtons.YesNo);

            if (dr == DialogResult.Yes)
            {
                try
                {
                    using (SqlConnection cn = new SqlConnection(connString))
                    {
                        cn.Open();
                        using (SqlCommand cmd = new SqlCommand("DELETE FROM Touch_polozka WHERE id_sortiment > 0 and id_touch = @idTouch", cn))
                        {
                            cmd.Parameters.AddWithValue("@idTouch", touchAktualni.ID);
                            cmd.ExecuteNonQuery();
                        }

                        nacistTouchDB(false, true);
                        zobrazSortiment();
                        zobrazSkupiny();
                        zobrazTlacitka();
                    }
                }
                catch (Exception ex)
                {
                    Hlaseni.Chyba(ex.ToString());
                }
            }
        }

        /// <summary>
        /// Does the same as dataGridViewSortim_CellBeginEdit for the group grid, writing into the
        /// same predUpravou field.
        /// </summary>
        private void dataGridViewSkup_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            predUpravou = (bool)dataGridViewSkup.CurrentCell.Value;
        }

        /// <summary>
        /// Mirrors dataGridViewSortim_CellEndEdit for groups. It uses the group dialog mode, the
        /// BarvaSkupina palette and the id_skupina column.
        /// </summary>
        private void dataGridViewSkup_CellEndEdit(object sender,DataGridViewCellEventArgs e)
        {
            try
            {
                int idSkup, id;

                //ID radku -> skupina
                idSkup = (int)dataGridViewSkup.Rows[e.RowIndex].Cells[2].Value;

                //Hodnota checkboxu
                poUprave = (bool)dataGridViewSkup.CurrentCell.Value;

                //Totožná hodnota checkboxu
                if (predUpravou == poUprave)
                    return;

                // Byla přiřazena skupina
                if (poUprave)
                {
                    using (TouchButtonSortim dialog = new TouchButtonSortim(true))
                    {
                        if (dialog.ShowDialog() == DialogResult.OK)
                        {
                            // The free-button check is the same "č. n" label test as for products.
                            if (flowLPanel1.Controls[dialog.CisloTL].Text == "č. " + dialog.CisloTL)
                            {
                                // z vyberu na tlacitku dataTouch.cislo + nazev
                                id = skupVyber.FindIndex(x => x.ID_skupina == idSkup);
                                flowLPanel1.Controls[dialog.CisloTL].Text =  skupVyber[id].Nazev;
                                flowLPanel1.Controls[dialog.CisloTL].BackColor = BarvaSkupina.Polozky[dialog.BarvaIndex];

                                using (SqlConnection cn = new SqlConnection(connString))
                                {
                                    cn.Open();
                                    using (SqlCommand cmd = new SqlCommand("INSERT INTO Touch_polozka (barva, cislo, id_touch, id_skupina) " +
                                                                            "VALUES (@barva, @cislo, @id_touch, @id_skupina)", cn))
                                    {
                                        cmd.CommandType = CommandType.Text;
                                        cmd.Parameters.AddWithValue("@barva", dialog.BarvaIndex);
                                        cmd.Parameters.AddWithValue("@cislo", dialog.CisloTL);
                                        cmd.Parameters.AddWithValue("@id_touch", touchAktualni.ID);
                                        cmd.Parameters.AddWithValue("@id_skupina", idSkup);
                                        cmd.ExecuteNonQuery();

                                        // The new group item is reloaded and named, and the button
                                        // was painted above, so no full redraw is needed.
                                        nacistTouchDB(false, true);
                                        zobrazSkupiny();
                                        zobrazSortiment();
                                    }
                                }
                            }
                            else
                            {
                                Hlaseni.Varovani("Zadali jste číslo tlačítka, které je již obsazeno.");
                                dataGridViewSkup.CurrentCell.Value = predUpravou;
                                return;
                            }
                        }
                        else
                        {
                            dataGridViewSkup.CurrentCell.Value = predUpravou;
                        }
                    }
                }
                else
                {
                    // This deletes by group and desk, so the group is removed from every button it
                    // sits on.
                    using (SqlConnection cn = new SqlConnection(connString))
                    {
                        cn.Open();
                        using (SqlCommand cmd = new SqlCommand("DELETE FROM Touch_polozka WHERE " +
                                "id_skupina =  @idSkup and id_touch = @idTouch", cn))
                        {
                            cmd.Parameters.AddWithValue("@idSkup", idSkup);
                            cmd.Parameters.AddWithValue("@idTouch", touchAktualni.ID);
                            cmd.ExecuteNonQuery();
                            
                        }

                        nacistTouchDB(false, true);
                        zobrazSkupiny();
                        zobrazSortiment();
                        zobrazTlacitka();
                    }

                }
            }
            catch (NullReferenceException)
            {
                Hlaseni.Chyba("Chyba - nullReference Exception");
                dataGridViewSkup.CurrentCell.Value = predUpravou;
            }
            catch (Exception ex)
            {
                // Nothing was saved, e.g. for a button number the desk does not have.
                Hlaseni.Chyba(ex.ToString());
                dataGridViewSkup.CurrentCell.Value = predUpravou;
            }
        }

        /// <summary>
        /// After a confirmation, removes every group item of the desk, meaning rows with a group id
        /// above 0, while product items stay.
        /// </summary>
        private void buttonZrusitSkup_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show("Opravdu chcete odebrat všechny přiřazené skupiny z TouchScreenu?", "Dotaz", MessageBoxButtons.YesNo);

            if (dr == DialogResult.Yes)
            {
                try
                {
                    using (SqlConnection cn = new SqlConnection(connString))
                    {
                        cn.Open();
                        using (SqlCommand cmd = new SqlCommand("DELETE FROM Touch_polozka WHERE id_skupina > 0 and id_touch = @idTouch", cn))
                        {
                            cmd.Parameters.AddWithValue("@idTouch", touchAktualni.ID);
                            cmd.ExecuteNonQuery();
                        }

                        nacistTouchDB(false, true);
                        zobrazSkupiny();
                        zobrazSortiment();
                        zobrazTlacitka();
                    }
                }
                catch (Exception ex)
                {
                    Hlaseni.Chyba(ex.ToString());
                }
            }
        }

        /// <summary>
        /// buttonZavrit is also the form's CancelButton with DialogResult Cancel, so Esc closes the
        /// form as well.
        /// </summary>
        private void buttonZavrit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Shows what the clicked panel button holds. The button's TabIndex is matched against the
        /// stored item numbers, and the first match is used. An item holding both ids would show
        /// both messages.
        /// </summary>
        private void buttonX_Click(object sender, EventArgs e)
        {
            int id_sortim = 0, id_skup = 0;

            Button b = (Button)sender;
            int poz = -1;
            if (touchPolozky.Exists(x => x.Cislo == b.TabIndex))
                poz = touchPolozky.FindIndex(x => x.Cislo == b.TabIndex);

            if (poz != -1)
            {
                if (touchPolozky[poz].ID_skupina != 0)
                {
                    id_skup = touchPolozky[poz].ID_skupina;
                    Hlaseni.Info("Název skupiny: " + touchPolozky[poz].Nazev + ", ID skupiny: " + id_skup);
                }

                if (touchPolozky[poz].ID_sortiment != 0)
                {
                    id_sortim = touchPolozky[poz].ID_sortiment;
                    Hlaseni.Info("Název sortimentu: " + touchPolozky[poz].Nazev + ", ID sortimentu: " + id_sortim);
                }
            }
            else
                MessageBox.Show("Nepřiřazené tlačítko číslo: " + b.TabIndex);
        }

        /// <summary>
        /// Every resize puts the splitter back at 336, the designer's width for the left settings
        /// panel, so only the button panel grows or shrinks.
        /// </summary>
        private void TouchScreenDialog_Resize(object sender, EventArgs e)
        {
            //aktivuje se při resize formu, odstraní problem splittacontaineru
            splitContainer1.SplitterDistance = 336;
        }
    }
}
