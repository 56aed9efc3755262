/*
 * Tests the receipt (Prijemka) screens reached through the signed-in main window. A list form
 * creates, filters, prints and deletes receipts, and a receipt dialog collects items through a
 * modal item dialog. Confirming a receipt moves quantities between the supplier and the stores in
 * Sklad_polozka. The handlers given to Ui.Hlavni answer forms in the order they open. So a
 * Prijemka handler that clicks buttonPridatPolozku n times must be followed by n Polozka handlers,
 * then the confirmation and information boxes. Results are read from the recorded boxes, the
 * dialog rows and the stock rows in the database.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using Xunit;

namespace GastroSystem.Tests
{
    public class PrijemkyTests
    {
        public PrijemkyTests()
        {
            Databaze.Obnov();
            // On a fresh schema, ids follow insert order: store Hlavní is 1 and Kuchyně is 2;
            // goods Mouka is 1, Mléko 2 and Sůl 3. Sklad() and the id-based asserts rely on these
            // ids.
            Databaze.Prikaz("INSERT INTO Sklad (nazev, typ) VALUES ('Hlavní', 'Hlavní sklad'), ('Kuchyně', 'Kuchyně');" +
                "INSERT INTO Sortiment (typ, nazev, varianta) VALUES ('Surovina', 'Mouka', false), ('Surovina', 'Mléko', false), ('Surovina', 'Sůl', false);");
        }

        /// <summary>
        /// sortiment is an index into the item dialog's goods list, where index 0 gives Mouka, 1
        /// Mléko and 2 Sůl; the quantity is typed in as text.
        /// </summary>
        static Action<Form> Polozka(int sortiment, string mnozstvi, string jednotka)
        {
            return f =>
            {
                Ui.Pole<ComboBox>(f, "comboBoxSortiment").SelectedIndex = sortiment;
                Ui.Pole<TextBox>(f, "textBoxMnozstvi").Text = mnozstvi;
                Ui.Pole<ComboBox>(f, "comboBoxJednotka").SelectedItem = jednotka;
                f.DialogResult = DialogResult.OK;
            };
        }

        /// <summary>
        /// Gathers every receipt row shown across all Prijemka handlers of one test, as name,
        /// quantity and unit, read before the receipt is saved or cancelled.
        /// </summary>
        readonly System.Collections.Generic.List<string> zobrazeno = new System.Collections.Generic.List<string>();

        /// <summary>
        /// Each click on buttonPridatPolozku opens an item dialog that the next queued handler
        /// answers, so the rows are read only after all items are in. With potvrdit false the
        /// handler presses Storno instead of saving.
        /// </summary>
        Action<Form> Prijemka(string odkud, string kam, int polozek, bool potvrdit = true)
        {
            return f =>
            {
                Ui.Pole<ComboBox>(f, "comboBoxOdkud").SelectedItem = odkud;
                Ui.Pole<ComboBox>(f, "comboBoxKam").SelectedItem = kam;
                for (int i = 0; i < polozek; i++)
                    Ui.Klik(f, "buttonPridatPolozku");
                foreach (DataGridViewRow r in Ui.Pole<DataGridView>(f, "dataGridView1").Rows)
                    zobrazeno.Add(r.Cells[1].Value + " " + r.Cells[3].Value + " " + r.Cells[4].Value);
                Ui.Klik(f, potvrdit ? "buttonUlozit" : "buttonStorno");
            };
        }

        static string Sklad()
        {
            // Stock rows as "store goods quantity unit", in insert order and joined with "|".
            return Databaze.Hodnoty("SELECT id_sklad || ' ' || id_sortiment || ' ' || mnozstvi || ' ' || jednotka FROM Sklad_polozka ORDER BY id");
        }

        [Fact]
        public void PrijemkaOdDodavatelePlniSkladAPrevodPrepocitaJednotky()
        {
            var ui = Ui.Hlavni(f => Ui.Klik(f, "menuPrijemky"),
                f => { Ui.Klik(f, "buttonVytvorit"); Ui.Klik(f, "buttonVytvorit"); f.Close(); },
                Prijemka("Dodavatel", "Hlavní", 2), Polozka(0, "5", "kg"), Polozka(1, "2", "l"), Ui.Ano, Ui.Ok,
                Prijemka("Hlavní", "Kuchyně", 1), Polozka(0, "500", "g"), Ui.Ano, Ui.Ok);
            // Boxes arrive as confirmation and information for the first receipt, then the same
            // pair for the second, whose information box is at index 3.
            Assert.Equal("Informace: Příjemka byla úspěšně vykonána.", ui.Zpravy[3]);
            Assert.Equal(new[] { "Mouka 5 kg", "Mléko 2 l", "Mouka 500 g" }, zobrazeno);
            // Taking 500 g from Hlavní's 5 kg leaves 4.5 kg, kept in the stock's own unit. Kuchyně
            // had no Mouka, so it gets a new row in grams.
            Assert.Equal("1 1 4.5 kg|1 2 2 l|2 1 500 g", Sklad());
        }

        [Fact]
        public void NeprevoditelnaJednotkaANedostatekPolozkuOdeberou()
        {
            // Starting stock: Hlavní holds Mouka 5 kg and Mléko 1 l, and Kuchyně holds Mouka 3 ks.
            Databaze.Prikaz("INSERT INTO Sklad_polozka (mnozstvi, jednotka, id_sklad, id_sortiment) VALUES (5, 'kg', 1, 1), (1, 'l', 1, 2), (3, 'ks', 2, 1)");
            var ui = Ui.Hlavni(f => Ui.Klik(f, "menuPrijemky"),
                f => { Ui.Klik(f, "buttonVytvorit"); f.Close(); },
                f =>
                {
                    // Adding an item with only ODKUD chosen, and then with KAM equal to ODKUD,
                    // each shows an error box. These are answered by the first two Ui.Ok handlers
                    // before the valid receipt is built.
                    Ui.Pole<ComboBox>(f, "comboBoxOdkud").SelectedItem = "Hlavní";
                    Ui.Klik(f, "buttonPridatPolozku");
                    Ui.Pole<ComboBox>(f, "comboBoxKam").SelectedItem = "Hlavní";
                    Ui.Klik(f, "buttonPridatPolozku");
                    Prijemka("Hlavní", "Kuchyně", 4)(f);
                },
                Ui.Ok, Ui.Ok, Polozka(0, "2", "ks"), Polozka(2, "1", "kg"), Polozka(1, "1500", "ml"), Polozka(0, "1", "kg"),
                Ui.Ano, Ui.Ok, Ui.Ok, Ui.Ok, Ui.Ok, Ui.Ok);
            // Per item: Mouka 2 ks clashes with Hlavní's kg, Sůl has no stock, 1500 ml is more
            // than Mléko's 1 l, and Mouka 1 kg clashes with Kuchyně's ks. With all four items
            // removed, the receipt itself is deleted, which is why Prijemka ends with 0 rows.
            Assert.Equal(new[] {
                "Chyba: Nejprve zadejte položky příjemky: ODKUD a KAM.",
                "Chyba: Polozka ODKUD nemůže být stejná jako položka KAM",
                "Potvrzení příjemky: Opravdu chcete potvrdit tuto příjemku a vykonat převody zboží?",
                "Informace: Položka příjemky týkající se sortimentu: MOUKA nebyla provedena a byla vymazána. Důvodem je nekompatibilita měrné jednotky mezi skladem a příjemkou.",
                "Informace: Položka příjemky týkající se sortimentu: SŮL nebyla provedena a byla vymazána. Důvodem je nedostatek nebo absence tohoto sortimentu na skladu.",
                "Informace: Položka příjemky týkající se sortimentu: MLÉKO nebyla provedena a byla vymazána. Důvodem je nedostatek nebo absence tohoto sortimentu na skladu.",
                "Informace: Položka příjemky týkající se sortimentu: MOUKA nebyla provedena a byla vymazána. Důvodem je nekompatibilita měrné jednotky mezi skladem a příjemkou.",
                "Informace: Příjemka byla smazána, jelikož na ní nezbyly žádné položky." }, ui.Zpravy);
            // The last Mouka was taken from Hlavní but does not convert to the pieces of Kuchyně:
            // Hlavní gets it back.
            Assert.Equal("1 1 5 kg|1 2 1 l|2 1 3 ks", Sklad());
            Assert.Equal("0", Databaze.Hodnoty("SELECT count(*) FROM Prijemka"));
        }

        [Fact]
        public void SoubeznaPrijemkaNeprevezmePolozkyAChybaSkladuSeNahlasi()
        {
            // A trigger holds this receipt's insert (info 'moje') for two seconds. While it
            // sleeps, another session inserts a receipt with info 'cizí'.
            var soubezne = Databaze.Soubezne("Prijemka", "NEW.info = 'moje'",
                "INSERT INTO Prijemka (odkud, kam, datum, info, id_odkud) VALUES ('Dodavatel', 'Kuchyně', now(), 'cizí', -1)");
            // Every insert into Sklad_polozka now raises an exception, so carrying out the
            // receipt's stock moves fails in the database.
            Databaze.Prikaz("CREATE FUNCTION odmitni() RETURNS trigger AS 'BEGIN RAISE EXCEPTION ''odmítnuto''; END' LANGUAGE plpgsql;" +
                "CREATE TRIGGER odmitni BEFORE INSERT ON Sklad_polozka FOR EACH ROW EXECUTE FUNCTION odmitni()");
            string prijemkaPolozky = null;
            var ui = Ui.Hlavni(f => Ui.Klik(f, "menuPrijemky"),
                f => { Ui.Klik(f, "buttonVytvorit"); f.Close(); },
                f =>
                {
                    Ui.Pole<TextBox>(f, "textBoxInformace").Text = "moje";
                    Prijemka("Dodavatel", "Hlavní", 1)(f);
                    // This is read right after saving, while the concurrent receipt already
                    // exists; the items must point to this receipt's id and not to the other one.
                    prijemkaPolozky = Databaze.Hodnoty("SELECT id_prijemka FROM Prijemka_polozka");
                    f.Close();
                },
                Polozka(0, "5", "kg"), Ui.Ano, Ui.Ok, Ui.Ok);
            // Waiting makes sure the concurrent insert has finished, and rethrows any exception
            // from it, before the database is checked.
            soubezne.Wait();
            // Receipt 1 is this one, 2 the other till's.
            Assert.Equal("1", prijemkaPolozky);
            Assert.Equal("Chyba: Chyba v provedení příjemky.", ui.Zpravy[2]);
            // There are three boxes in all: the confirmation, one box answered by Ui.Ok, and the
            // error at index 2.
            Assert.Equal(3, ui.Zpravy.Count);
            // Hodnoty joins all rows, so a lone 'cizí' means this receipt was removed after the
            // failure while the other session's receipt stayed.
            Assert.Equal("cizí", Databaze.Hodnoty("SELECT info FROM Prijemka"));
        }

        [Fact]
        public void TiskPrijemkyPokracujeNaDalsiStraneAZnovuOdPrvniPolozky()
        {
            Databaze.Prikaz("INSERT INTO Prijemka (odkud, kam, datum, info, id_odkud, id_kam) VALUES ('Dodavatel', 'Hlavní', now(), '', 0, 1);" +
                "INSERT INTO Prijemka_polozka (mnozstvi, jednotka, id_prijemka, id_sortiment) SELECT i, 'kg', 1, 1 FROM generate_series(1, 100) i");
            var sortiment = new System.Collections.Generic.List<Sortiment> { new Sortiment(1, "Surovina", "Mouka", false) };
            using (var dialog = new PrijemkaAddDialog(Databaze.ConnStr, sortiment, new System.Collections.Generic.List<Sklad>(), 1, "Dodavatel", "Hlavní", true))
            {
                // Printing twice with the same PrintDocument checks that the second run starts
                // again from the first of the 100 items. A position left over from the first run
                // would change the page count.
                var tisk = Ui.Pole<PrintDocument>(dialog, "printDocument1");
                var stran = new int[2];
                for (int i = 0; i < 2; i++)
                {
                    // PreviewPrintController renders pages in memory instead of sending them to a
                    // printer, and GetPreviewPageInfo gives one entry per page.
                    var nahled = new PreviewPrintController();
                    tisk.PrintController = nahled;
                    tisk.Print();
                    stran[i] = nahled.GetPreviewPageInfo().Length;
                }
                // About 30 items fit on a page.
                Assert.InRange(stran[0], 3, 5);
                Assert.Equal(stran[0], stran[1]);
            }
        }

        [Fact]
        public void SeznamFiltrujeZobraziTiskneStornujeAMaze()
        {
            // Receipts 2 hours, 2 days and 10 days old get ids 1 to 3. Receipt 1 has two items,
            // receipt 3 has one, and receipt 2 has none.
            Databaze.Prikaz("INSERT INTO Prijemka (odkud, kam, datum, info, id_odkud, id_kam) VALUES " +
                "('Dodavatel', 'Hlavní', now() - interval '2 hours', '', 0, 1), ('Dodavatel', 'Hlavní', now() - interval '2 days', '', 0, 1), ('Dodavatel', 'Hlavní', now() - interval '10 days', '', 0, 1);" +
                "INSERT INTO Prijemka_polozka (mnozstvi, jednotka, id_prijemka, id_sortiment) VALUES (5, 'kg', 1, 1), (2, 'l', 1, 2), (1, 'kg', 3, 1)");
            string radky = "";
            int stran = 0;
            bool jenCteni = false;
            var ui = Ui.Hlavni(f => Ui.Klik(f, "menuPrijemky"),
                f =>
                {
                    var grid = Ui.Pole<DataGridView>(f, "dataGridView1");
                    foreach (string filtr in new[] { "radioButton_24H", "radioButton_Dny3", "radioButton_Vse" })
                    {
                        Ui.Pole<RadioButton>(f, filtr).PerformClick();
                        // Row counts for the 24-hour, 3-day and all filters are appended as
                        // digits: 1, 2 and 3 give "123".
                        radky += grid.Rows.Count;
                    }
                    grid.ClearSelection();
                    grid.Rows[0].Selected = true;
                    // The selected receipt's item view is answered by the second handler, and its
                    // print question by Ui.Ne.
                    Ui.Klik(f, "buttonPolozky");
                    // The new receipt dialog gets a Prijemka handler with potvrdit false, so after
                    // one item it is cancelled and no receipt is added.
                    Ui.Klik(f, "buttonVytvorit");
                    // Row 2 under the all filter is the 10-day-old receipt. The asserts below find
                    // receipts 1 and 2 left and receipt 3's item gone, and no box was shown for
                    // the delete.
                    Ui.Smaz(grid, 2);
                    f.Close();
                },
                f =>
                {
                    // A read-only view here means both a locked grid and a hidden save button.
                    jenCteni = Ui.Pole<DataGridView>(f, "dataGridView1").ReadOnly && !Ui.Pole<Button>(f, "buttonUlozit").Visible;
                    var nahled = new PreviewPrintController();
                    Ui.Pole<PrintDocument>(f, "printDocument1").PrintController = nahled;
                    Ui.Klik(f, "buttonTisk");
                    stran = nahled.GetPreviewPageInfo().Length;
                    f.Close();
                },
                Ui.Ne,
                Prijemka("Dodavatel", "Hlavní", 1, false), Polozka(0, "1", "kg"));
            Assert.Equal(new[] { "Dotaz: Chcete vytisknout bez popisku?" }, ui.Zpravy);
            Assert.Equal("123", radky);
            Assert.True(jenCteni);
            Assert.Equal(1, stran);
            Assert.Equal("1 2", Databaze.Hodnoty("SELECT id FROM Prijemka ORDER BY id").Replace("|", " "));
            Assert.Equal("1|1", Databaze.Hodnoty("SELECT id_prijemka FROM Prijemka_polozka ORDER BY id"));
        }
    }
}
