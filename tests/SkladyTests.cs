/*
 * Tests the store (Sklad) list reached from the main window, and the unit conversion used for
 * stock. The constructor gives store 1 a stock row, an inventory and a closing, so deleting that
 * store shows what goes with it. A store dialog stays open after refused input and takes the next
 * queued handler. This lets one test feed an empty name, then a duplicate, then a valid name.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace GastroSystem.Tests
{
    public class SkladyTests
    {
        public SkladyTests()
        {
            Databaze.Obnov();
            Databaze.Prikaz("INSERT INTO Sklad (nazev, typ) VALUES ('Hlavní', 'Hlavní sklad');" +
                "INSERT INTO Sortiment (typ, nazev, varianta) VALUES ('Surovina', 'Mouka', false);" +
                "INSERT INTO Sklad_polozka (mnozstvi, jednotka, id_sklad, id_sortiment) VALUES (5, 'kg', 1, 1);" +
                "INSERT INTO Inventura (datum, id_skladu) VALUES (now(), 1); INSERT INTO Uzaverka (trzba, id_sklad) VALUES (1, 1);");
        }

        /// <summary>
        /// Fills the store dialog and presses OK; the dialog checks the name before it closes.
        /// </summary>
        static System.Action<Form> Sklad(string nazev, string typ)
        {
            return f =>
            {
                Ui.Pole<TextBox>(f, "textBoxNazev").Text = nazev;
                Ui.Pole<ComboBox>(f, "comboBoxTyp").SelectedItem = typ;
                f.DialogResult = DialogResult.OK;
            };
        }

        [Fact]
        public void SkladSePridaPrejmenujeUkazePolozkyASmaze()
        {
            int radku = 0;
            var polozky = new List<string>();
            var ui = Ui.Hlavni(f => Ui.Klik(f, "menuSklady"),
                f =>
                {
                    var grid = Ui.Pole<DataGridView>(f, "dataGridView1");
                    // buttonPridat opens one dialog. The empty name and the existing 'Hlavní' are
                    // each refused with an error box answered by Ui.Ok, and 'Kuchyňka' is
                    // accepted, leaving two rows.
                    Ui.Klik(f, "buttonPridat");
                    radku = grid.Rows.Count;
                    // Typing 'Bar' into column 1 of the new row and leaving the cell asks whether
                    // to save the change, and Ui.Ano keeps it.
                    Ui.Uprav(grid, 1, 1, "Bar");
                    grid.ClearSelection();
                    grid.Rows[0].Selected = true;
                    Ui.Klik(f, "buttonPolozky");
                    // Deleting Hlavní shows no box.
                    Ui.Smaz(grid, 0);
                    f.Close();
                },
                Sklad("", "Kuchyně"), Ui.Ok,
                Sklad("Hlavní", "Kuchyně"), Ui.Ok,
                Sklad("Kuchyňka", "Kuchyně"),
                Ui.Ano,
                f =>
                {
                    foreach (DataGridViewRow r in Ui.Pole<DataGridView>(f, "dataGV").Rows)
                        polozky.Add(r.Cells[1].Value + " " + r.Cells[2].Value + " " + r.Cells[3].Value + " " + r.Cells[4].Value);
                    f.Close();
                });
            Assert.Equal(new[] { "Chyba: Název skladu není vyplněn.", "Chyba: Sklad s tímto názvem již existuje.",
                "Dotaz: Chcete uložit provedenou změnu ve vybrané buňce?" }, ui.Zpravy);
            Assert.Equal(2, radku);
            Assert.Equal(new[] { "Mouka Surovina 5 kg" }, polozky);
            Assert.Equal("Bar Kuchyně", Databaze.Hodnoty("SELECT nazev || ' ' || typ FROM Sklad"));
            // Counts of stock rows, inventories and closings are each 0, so deleting Hlavní
            // removed its rows in all three tables.
            Assert.Equal("0 0 0", Databaze.Hodnoty("SELECT (SELECT count(*) FROM Sklad_polozka) || ' ' || (SELECT count(*) FROM Inventura) || ' ' || count(*) FROM Uzaverka"));
        }

        [Fact]
        public void PrepocetPrevadiKgGLMlAJinakHlasiChybu()
        {
            // A false last argument subtracts the second quantity in the first one's unit: 5 kg −
            // 500 g = 4.5 kg.
            Vysledek v = Prepocet.Prepocitej(5, "kg", 500, "g", false);
            Assert.Equal(4.5, v.Mnozstvi, 6);
            Assert.Equal("kg", v.Jednotka);
            // A true last argument adds, and the result keeps the first unit: 300 ml + 0.2 l = 500
            // ml.
            v = Prepocet.Prepocitej(300, "ml", 0.2, "l", true);
            Assert.Equal(500, v.Mnozstvi, 6);
            Assert.Equal("ml", v.Jednotka);
            // Units that do not convert (kg with ks, or l with kg) give the unit "chyba"; in the
            // first case the quantity is also 0.
            v = Prepocet.Prepocitej(5, "kg", 2, "ks", true);
            Assert.Equal("0 chyba", v.Mnozstvi + " " + v.Jednotka);
            Assert.Equal("chyba", Prepocet.Prepocitej(1, "l", 1, "kg", false).Jednotka);
        }
    }
}
