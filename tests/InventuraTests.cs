/*
 * Test stocktakes against a database prepared with two stores and three stock rows: Mouka 5 kg and
 * Pivo 20 l in Hlavní, Pivo 3 l in Bar. The first test drives the stocktake window through
 * Ui.Spust, opens one stocktake's detail, previews its print and deletes it. The second calls the
 * detail dialog's page handler through Ui.Vyvolej, reading the private indexPolozky after each
 * page.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Xunit;

namespace GastroSystem.Tests
{
    public class InventuraTests
    {
        public InventuraTests()
        {
            Databaze.Obnov();
            Databaze.Prikaz("INSERT INTO Sklad (nazev, typ) VALUES ('Hlavní', 'Hlavní sklad'), ('Bar', 'Středisko');" +
                "INSERT INTO Sortiment (typ, nazev, varianta) VALUES ('Surovina', 'Mouka', false), ('Nápoj', 'Pivo', false);" +
                "INSERT INTO Sklad_polozka (mnozstvi, jednotka, id_sklad, id_sortiment) VALUES (5, 'kg', 1, 1), (20, 'l', 1, 2), (3, 'l', 2, 2);");
        }

        [Fact]
        public void InventuraSeVytvoriZobraziVytiskneASmaze()
        {
            // A store row whose goods are gone, and a Bar stocktake another till makes meanwhile.
            Databaze.Prikaz("INSERT INTO Sklad_polozka (mnozstvi, jednotka, id_sklad, id_sortiment) VALUES (1, 'ks', 1, 99)");
            // soubezne.Wait() at the end makes sure this insert has finished before the counts are
            // read.
            var soubezne = Databaze.Soubezne("Inventura", "NEW.id_skladu = 1", "INSERT INTO Inventura (datum, id_skladu) VALUES (now(), 2)");
            int radku = 0, stran = 0;
            var nazvy = new List<string>();
            var ui = Ui.Spust(() => Ui.Klik(new HlavniOkno(Databaze.ConnStr, "Kč", 1), "menuInventury"),
                f =>
                {
                    var sklad = Ui.Pole<ComboBox>(f, "comboBoxSklad");
                    // With no store chosen, Create only shows the information message answered by
                    // Ui.Ok.
                    Ui.Klik(f, "buttonCreate");
                    sklad.SelectedItem = "Hlavní";
                    Ui.Klik(f, "buttonCreate");
                    sklad.SelectedItem = "Bar";
                    Ui.Klik(f, "buttonCreate");
                    sklad.SelectedItem = "Vše";
                    var grid = Ui.Pole<DataGridView>(f, "dataGV");
                    // The current cell on the last row, which the filtered list no longer has.
                    grid.CurrentCell = grid.Rows[1].Cells[0];
                    sklad.SelectedItem = "Hlavní";
                    // Only the Hlavní stocktake passes the filter, so radku is 1 and row 0 is the
                    // one opened and later deleted.
                    radku = grid.Rows.Count;
                    grid.Rows[0].Selected = true;
                    Ui.Klik(f, "buttonDetail");
                    Ui.Klik(f, "buttonSmazat");
                    f.Close();
                },
                Ui.Ok,
                f =>
                {
                    foreach (DataGridViewRow r in Ui.Pole<DataGridView>(f, "dataGV").Rows)
                        nazvy.Add(r.Cells["nazevColumn"].Value + " " + r.Cells["mnozstviColumn"].Value + " " + r.Cells["jednotkaColumn"].Value);
                    var tisk = Ui.Pole<PrintDocument>(f, "printDocument1");
                    var nahled = new PreviewPrintController();
                    tisk.PrintController = nahled;
                    Ui.Klik(f, "buttonTisk");
                    stran = nahled.GetPreviewPageInfo().Length;
                    f.Close();
                },
                Ui.Ne);
            Assert.Equal(new[] { "Informace: Nejprve musíte vybrat sklad, pro který má být inventura vytvořena.", "Dotaz: Chcete vytisknout bez popisku?" }, ui.Zpravy);
            Assert.Equal(1, radku);
            // The row whose goods id 99 matches no goods still lists, with an empty name.
            Assert.Equal(new[] { "Mouka 5 kg", "Pivo 20 l", " 1 ks" }, nazvy);
            Assert.Equal(1, stran);
            soubezne.Wait();
            // Two stocktakes remain: the Bar one from the button and the one the concurrent insert
            // made. Only the former has an item, Pivo 3 l, and the three Hlavní items went with
            // their stocktake.
            Assert.Equal("2 1", Databaze.Hodnoty("SELECT (SELECT count(*) FROM Inventura) || ' ' || count(*) FROM Inventura_polozka"));
        }

        [Fact]
        public void TiskStrankujeNejvyseJedenactStranAZacinaZnovuOdPrvniPolozky()
        {
            var polozky = new List<InventuraPolozka>();
            for (int i = 0; i < 500; i++)
                polozky.Add(new InventuraPolozka(i, 1, "kg", 7, 1, "Položka " + i, "Surovina"));
            var tiskle = new List<int>();
            using (var dialog = new InventuraDetailDialog(polozky, "Hlavní", DateTime.Now))
            using (var obrazek = new Bitmap(850, 1100))
            using (var g = Graphics.FromImage(obrazek))
            {
                Func<bool> strana = () =>
                {
                    // The bounds are in hundredths of an inch: an 8.5 by 11 inch page with
                    // one-inch margins, matching the 850 by 1100 bitmap.
                    var e = new PrintPageEventArgs(g, new Rectangle(100, 100, 650, 900), new Rectangle(0, 0, 850, 1100), new PageSettings());
                    Ui.Vyvolej(dialog, "printDocument1_PrintPage", null, e);
                    tiskle.Add(Ui.Pole<int>(dialog, "indexPolozky"));
                    return e.HasMorePages;
                };
                // Each call prints one page, and the loop stops once HasMorePages is false.
                int stran = 1;
                while (strana()) stran++;
                Assert.Equal(11, stran);
                // After the last page, indexPolozky is back at 0, and the next call starts again
                // from the first item with the same naStranu items. For example, at 40 per page,
                // page 10 ends at index 400.
                Assert.Equal(0, tiskle[10]);
                int naStranu = tiskle[0];
                Assert.True(naStranu > 10 && naStranu < 50);
                Assert.Equal(10 * naStranu, tiskle[9]);
                strana();
                Assert.Equal(naStranu, tiskle[11]);
            }
            // The header of an empty list prints with no stocktake id.
            using (var dialog = new InventuraDetailDialog(new List<InventuraPolozka>(), "Hlavní", DateTime.Now))
            {
                var tisk = Ui.Pole<PrintDocument>(dialog, "printDocument1");
                tisk.PrintController = new PreviewPrintController();
                // popisek is private, so reflection sets it; the test passes as long as Print
                // throws nothing for an empty list.
                dialog.GetType().GetField("popisek", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(dialog, true);
                tisk.Print();
            }
        }
    }
}
