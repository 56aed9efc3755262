using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace GastroSystem
{
    /// <summary>
    /// Vytvoří se formulář se všemi potřebnými ovládacími prvky.
    /// </summary>
    public partial class AdresarDialog : Form
    {
        /// <summary>
        /// Each action opens its own connection from this string and closes it at the end of its
        /// using block.
        /// </summary>
        string connString;                                                          //Připojovací řetězec              
        SqlDataAdapter Adapter;

        BindingSource bindingSource = new BindingSource();                          //Objekt třídy bindingSource, pomocí kterého se budou 
                                                                                    //                          spojovat hodnoty v políčkách
                                                                                    //                          s příslušnými hodnotami v databázi.
        DataTable tabulka = new DataTable();                                        /*  DataTable bude vytvořená tabulka s příslušnými 
                                                                                         hodnotami z databáze. */ 
        String predUpravou = "";                                                    /*  Pro ukládání měnění hodnot a
                                                                                         porovnávání hodnoty před/po editu */
        String poUprave = "";
        
        
       /// <summary>
       /// Metoda AdresarDialog pro vytvoření formuláře a vložení do něj načtených dat z databáze.
       /// </summary>
       /// <param name="conn"> Spojení s databází ( string ) </param>
        public AdresarDialog(string conn)
        {
            InitializeComponent();
            connString = conn;
            // These names must match the column names of the Kontakt table as returned by SELECT
            // *. A name that does not match leaves that grid column unbound.
            IDColumn.DataPropertyName = "id";
            TypColumn.DataPropertyName = "typ";
            NazevColumn.DataPropertyName = "nazev";
            IcoColumn.DataPropertyName = "ico";
            DicColumn.DataPropertyName = "dic";
            TelefonColumn.DataPropertyName = "telefon";
            emailColumn.DataPropertyName = "email";
            adresaColumn.DataPropertyName = "adresa";

            // Only the eight designer columns are shown, in designer order. The delete and edit
            // code reads cells by index (0 is id, 1 to 7 the rest), so that order must stay.
            dataGridViewKontakty.AutoGenerateColumns = false;              //Nastaví, že datagridview nevygeneruje sloupce automaticky
            dataGridViewKontakty.Enabled = true;

            buttonNacist_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// Zavře okno.
        /// </summary>
        private void buttonStorno_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Načte řádky z databáze.
        /// </summary>
        private void buttonNacist_Click(object sender, EventArgs e)
        {
            // Fill appends rows, so without clearing, each reload would list every contact again
            // beside the old rows.
            tabulka.Clear();                                                                //Vyčistí tabulku pokud je naplněná

            /* Naplní DataTable údaji z databáze. Závorkami "using" se odstraní aktuální 
                      *  připojení k databázi, vyprázdní se paměť a zavřou se všechna připojení. */

            try
            {
                // The connection is never opened here. Fill opens it itself when it finds it
                // closed and closes it again afterwards.
                using (SqlConnection spojeni = new SqlConnection(connString))
                {

                    Adapter = new SqlDataAdapter();                                 //Vytvoření novýho objektu adapteru
                    Adapter.SelectCommand = new SqlCommand("SELECT * FROM Kontakt", spojeni);       //Uloží do adapteru požadovaný příkaz k sql databázi    
                    Adapter.Fill(tabulka);                                          //Naplní tabulku v obslužném programu
                }
                bindingSource.DataSource = tabulka;                             //Vytvoří se návaznost na tabulku
                this.dataGridViewKontakty.DataSource = bindingSource;            //Do DataGridView vloží návaznost bindingsource

            }
            catch (Exception ex)
            {
                Hlaseni.Chyba(ex.ToString());

            }
            finally
            {
                if (Adapter != null)
                    Adapter.Dispose();                                                              //Zavřou se dokončené spojení s db a reference.    
                tabulka.Dispose();                      
            }
        }

        /// <summary>
        /// Při mazání přes DataGridView ( "DEL" ) se smažou databázové řádky
        /// </summary>
        private void dataGridViewKontakty_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            buttonVymazat.PerformClick();
            // The grid has been reloaded without the deleted rows, so it must not remove one itself.
            e.Cancel = true;
        }

        /// <summary>
        /// Smaže požadované řádky z databáze,  a dále se načtou řádky do DataGridView.
        /// </summary>
        private void buttonVymazat_Click(object sender, EventArgs e)
        {
            // SelectedRows only holds rows picked by the row header. Cells selected on their own
            // leave it empty and lead to the hint below.
            if (dataGridViewKontakty.SelectedRows.Count > 0)
            {
                List<Int32> zdroj = new List<Int32>();                                                    //Vytvoření nového listu

                foreach (DataGridViewRow dataGridViewRow in dataGridViewKontakty.SelectedRows)       //Pro každý označený řádek se přidá list hodnota nového řádku
                {
                    // The empty new row at the bottom has no id and is passed over.
                    if (dataGridViewRow.Index >= tabulka.Rows.Count)
                        continue;
                    // Column 0 is the id. The unboxing cast works only when the database returns
                    // it as a 32-bit int.
                    zdroj.Add((int)dataGridViewRow.Cells[0].Value);
                }

                try
                {
                    using (SqlConnection spojeni = new SqlConnection(connString))
                    {
                        // All deletes share one open connection but no transaction. If one fails,
                        // the rows deleted before it stay deleted and the error is shown.
                        spojeni.Open();                         //otevře se spojení
                        foreach (int value in zdroj)                //Pro každou hodnotu v listu se smaže příslušný řádek.
                        {

                            // An id that is already gone affects no rows and raises no error.
                            using (SqlCommand cmd = new SqlCommand(@"DELETE FROM Kontakt WHERE id =  @Id", spojeni))
                            {
                                cmd.Parameters.AddWithValue("@Id", value);
                                cmd.ExecuteNonQuery();            //Spustí se příkaz               

                            }
                            buttonNacist.PerformClick();            //Aktualizuj tabulku v DataGridView
                        }
                    }

                    Hlaseni.Info("Smazání uživatele proběhlo úspěšně.");



                }
                catch (Exception ex)
                {
                    Hlaseni.Chyba(ex.ToString());
                    return;
                }
            }
            else
            {
                Hlaseni.Info("Nevybrali jste žádný kontakt.\n\n Požadované řádky označte úplně v levém sloupci vedle Id.");
            }
        }

        /// <summary>
        /// Opens the add dialog and inserts only on OK, which that dialog lets through only after
        /// type and name are filled in.
        /// </summary>
        private void buttonPridat_Click(object sender, EventArgs e)
        {
            using (PridatKontaktDialog pridatKontaktDialog = new PridatKontaktDialog())
            {
                if (pridatKontaktDialog.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        using (SqlConnection spojeni = new SqlConnection(connString))
                        {
                            spojeni.Open();                                                                                        //Otevření spojení

                            // The id is left out, so the database assigns it. The grid shows it
                            // after the reload below.
                            using (SqlCommand cmd = new SqlCommand("INSERT INTO Kontakt (typ,nazev,ico,dic,telefon,email,adresa) VALUES (@typ,@nazev,@ico,@dic,@telefon,@email,@adresa)", spojeni))
                            {
                                cmd.CommandType = CommandType.Text;                                                                //Určí se druh příkazu, na obsluhu

                                /* Vloží se z dialogu požadované hodnoty do databáze*/
                                cmd.Parameters.AddWithValue("@typ", pridatKontaktDialog.comboBoxTyp.Text);
                                // Empty optional text boxes are stored as empty strings, not NULL.
                                cmd.Parameters.AddWithValue("@nazev", pridatKontaktDialog.textBoxJmeno.Text);
                                cmd.Parameters.AddWithValue("@ico", pridatKontaktDialog.textBoxIco.Text);
                                cmd.Parameters.AddWithValue("@dic", pridatKontaktDialog.textBoxDic.Text);
                                cmd.Parameters.AddWithValue("@telefon", pridatKontaktDialog.textBoxTelefon.Text);
                                cmd.Parameters.AddWithValue("@email", pridatKontaktDialog.textBoxEmail.Text);
                                cmd.Parameters.AddWithValue("@adresa", pridatKontaktDialog.textBoxAdresa.Text);
                                cmd.ExecuteNonQuery();                                                                              //Spustí se příkaz
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        /* Nalezne chyby vstupu a oznámí je obsluze */
                        Hlaseni.Chyba(ex.ToString());
                        // Returning here skips the success message and the reload, so the grid
                        // keeps its earlier rows.
                        return;
                    }

                    Hlaseni.Info("Přidání uživatele proběhlo úspěšně.");



                    // Vyvolá se událost "Načti řádky", načtou se aktualizované údaje z databáze.
                    buttonNacist.PerformClick();           
                }
            }
        }

        /// <summary>
        /// Uložení hodnoty před editací.
        /// </summary>
        private void dataGridViewKontakty_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Kept as text for the comparison in CellEndEdit. A DBNull cell gives an empty string.
            predUpravou = dataGridViewKontakty.CurrentCell.Value.ToString();

        }

        /// <summary>
        /// Porovnání hodnot po editaci, a uložení při souhlasu do databáze.
        /// </summary>
        private void dataGridViewKontakty_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
           
            poUprave = dataGridViewKontakty.CurrentCell.Value.ToString(); //Uložení zadaných novejch hodnot

            // An unchanged value asks nothing and writes nothing.
            if (predUpravou != poUprave)                                                    //Return function, pokud se nic nezměnilo
            {             
                /* Pro sloupce Název/Jméno a v Položkách se nesmí nechat prázdný vstup*/
                if ((e.ColumnIndex == 1 || e.ColumnIndex == 2) && (dataGridViewKontakty.CurrentCell.Value.ToString()) == "")
                {
                    // Columns 1 and 2 are Typ and Název, which must not be empty. The old value is
                    // put back and the database is not touched.
                    Hlaseni.Chyba("Tato buňka nesmí být prázdná.");
                    dataGridViewKontakty.CurrentCell.Value = predUpravou;                   //Nastaví původní nezměněnou hodnotu.
                    return;
                }

                /* Chce uživatel uložit provedené změny do tabulky? */
                DialogResult dialogResult1 = MessageBox.Show("Chcete uložit provedené změny?", "Dotaz", MessageBoxButtons.YesNo);

                if (dialogResult1 == DialogResult.No)                                       
                {
                    /* Pokud uživatel nechce uložit změny, vrátí se do hodnoty před editací. */
                    dataGridViewKontakty.CurrentCell.Value = predUpravou;

                }
                else if (dialogResult1 == DialogResult.Yes)                                 //V případě, že chce uživatel zadané hodnoty uložit, 
                {                                                                           //                              se provede editace hodnot
                    try
                    { 

                        using (SqlConnection spojeni = new SqlConnection(connString))
                        {
                            spojeni.Open();                //Otevření spojení
                            // The whole current row is written, not only the edited cell, and it
                            // is matched by the id in column 0. Parameters are taken by column
                            // index, so the designer column order decides which value goes where.
                            using (SqlCommand cmd = new SqlCommand(@"UPDATE Kontakt SET typ = @typ, nazev = @nazev, ico = @ico, dic = @dic, telefon = @telefon , email = @email, adresa = @adresa "
                                                             + "WHERE id = @id", spojeni))
                            {

                                /* Vloží se všechny hodnoty z datagridview pro složení příkazu */
                                cmd.Parameters.AddWithValue("@typ", dataGridViewKontakty.CurrentRow.Cells[1].Value);
                                cmd.Parameters.AddWithValue("@nazev", dataGridViewKontakty.CurrentRow.Cells[2].Value);
                                cmd.Parameters.AddWithValue("@ico", dataGridViewKontakty.CurrentRow.Cells[3].Value);
                                cmd.Parameters.AddWithValue("@dic", dataGridViewKontakty.CurrentRow.Cells[4].Value);
                                cmd.Parameters.AddWithValue("@telefon", dataGridViewKontakty.CurrentRow.Cells[5].Value);
                                cmd.Parameters.AddWithValue("@email", dataGridViewKontakty.CurrentRow.Cells[6].Value);
                                cmd.Parameters.AddWithValue("@adresa", dataGridViewKontakty.CurrentRow.Cells[7].Value);
                                cmd.Parameters.AddWithValue("@id", dataGridViewKontakty.CurrentRow.Cells[0].Value);
                                cmd.ExecuteNonQuery();                                                                                                             //Spustit příkaz
                            }
                        }
                        Hlaseni.Info("Úprava uživatele proběhla úspěšně.");

                    }
                    catch (Exception ex)
                    {
                        Hlaseni.Chyba(ex.ToString());
                        return;
                    }
 
                }
            }
        }

        /// <summary>
        /// Nalezne chyby z componentnti datagridview.
        /// </summary>
        private void dataGridViewKontakty_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Handling this event replaces the grid's own error dialog with a message through
            // Hlaseni.
            if (e.Exception != null)
            {
                Hlaseni.Chyba(e.Exception.Message);
                e.Cancel = true;
            }
        }
    }
}
