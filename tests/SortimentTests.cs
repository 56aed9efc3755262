/*
 * Exercises the assortment window: editing its grid, filtering it by type, and opening the price
 * list, recipe and group dialogs for the selected row. The constructor resets the database and
 * seeds one raw material plus a group with one subgroup. Sortiment opens the window with the first
 * row selected before the test's action runs. Because actions rebind the grid, Klik selects row 0
 * again before each click, and Radek reads a row-0 cell by column name. Cenik builds a reusable
 * answer for the price dialog that also asserts how many types it offers.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace GastroSystem.Tests
{
    public class SortimentTests
    {
        public SortimentTests()
        {
            Databaze.Obnov();
            // Mouka, id 1, is the only assortment row, so it is the row every test selects. Piva
            // becomes group 2, which is the value SkupinaSePriradiAOdebere asserts.
            Databaze.Prikaz("INSERT INTO Sortiment (typ, nazev, varianta) VALUES ('Surovina', 'Mouka', false);" +
                "INSERT INTO Skupina (nazev, typ) VALUES ('Nápoje', 'Skupina'); INSERT INTO Skupina (nazev, typ, id_predek) VALUES ('Piva', 'Podskupina', 1);");
        }

        static Ui Sortiment(Action<Form> akce, params Action<Form>[] odpovedi)
        {
            return Ui.Dialog("menuSortiment", f =>
            {
                // Row 0 is selected after clearing, so the action starts on Mouka rather than on
                // whatever row the grid selected when it loaded.
                var grid = Ui.Pole<DataGridView>(f, "dataGridView1");
                grid.ClearSelection();
                grid.Rows[0].Selected = true;
                akce(f);
            }, odpovedi);
        }

        /// <summary>Selects the first row again, as the grid is bound anew after each action.</summary>
        static void Klik(Form f, string tlacitko)
        {
            Ui.Pole<DataGridView>(f, "dataGridView1").Rows[0].Selected = true;
            Ui.Klik(f, tlacitko);
        }

        static string Radek(Form f, string sloupec)
        {
            // Convert.ToString turns a null cell into an empty string and a bool into "True" or
            // "False", which are the values the tests compare against.
            return Convert.ToString(Ui.Pole<DataGridView>(f, "dataGridView1").Rows[0].Cells[sloupec].Value);
        }

        [Fact]
        public void NoveRadkySeUloziFiltrujiUpraviASmazouSeVsimCoNaNeOdkazuje()
        {
            // Mouka gets one row in each table that refers to an assortment item. After Mouka is
            // deleted, the final sum of counts must be zero.
            Databaze.Prikaz("INSERT INTO Cenik (cena, cena_b, id_sortiment, mnozstvi_a, mnozstvi_b, jednotka, bon, typ, dph) VALUES (1, 0, 1, 1, 0, 'kg', false, 'Účet na stůl', 21);" +
                "INSERT INTO Sklad_polozka (mnozstvi, jednotka, id_sklad, id_sortiment) VALUES (1, 'kg', 1, 1);" +
                "INSERT INTO Inventura_polozka (mnozstvi, jednotka, id_inventura, id_sortiment) VALUES (1, 'kg', 1, 1);" +
                "INSERT INTO Receptura_polozka (mnozstvi_a, jednotka, id_sortiment, id_receptura) VALUES (1, 'kg', 1, 1);" +
                "INSERT INTO Prijemka_polozka (mnozstvi, jednotka, id_prijemka, id_sortiment) VALUES (1, 'kg', 1, 1);" +
                "INSERT INTO Touch_polozka (barva, cislo, id_touch, id_sortiment) VALUES (1, 1, 1, 1);");
            int filtrovano = 0, prazdny = -1;
            bool cenik1 = false;
            var ui = Sortiment(f =>
                {
                    var grid = Ui.Pole<DataGridView>(f, "dataGridView1");
                    // cenik1Column is true here because of the Cenik row inserted above. It is
                    // checked again after saving.
                    cenik1 = (bool)grid.Rows[0].Cells["cenik1Column"].Value;
                    // Entering the empty last row adds a row above it; the second gets no name.
                    grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells[1];
                    // NewRowIndex - 1 is the row just created. The second created row gets only a
                    // type, so it is not saved, and the info message about rows without a name
                    // appears.
                    Ui.Uprav(grid, grid.NewRowIndex - 1, 1, "Nápoj");
                    Ui.Uprav(grid, grid.NewRowIndex - 1, 2, "Pivo");
                    grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells[1];
                    Ui.Uprav(grid, grid.NewRowIndex - 1, 1, "Jídlo");
                    // Answered by the first Ano, for the save question, and then the Ok, for the
                    // info about unnamed rows.
                    Ui.Klik(f, "buttonUlozit");
                    cenik1 &= (bool)grid.Rows[0].Cells["cenik1Column"].Value;
                    // Row 1 is the saved Pivo. The last message asks whether to save the change in
                    // the selected cell, and the last Ano confirms it, which gives the final name
                    // 'Pivo 12'.
                    Ui.Uprav(grid, 1, 2, "Pivo 12");
                    var typ = Ui.Pole<ComboBox>(f, "comboBoxTyp");
                    typ.SelectedItem = "Nápoj";
                    // Setting SelectedItem in code does not raise SelectionChangeCommitted, so the
                    // handler is invoked directly.
                    Ui.Vyvolej(f, "comboBoxTyp_SelectionChangeCommitted", typ, EventArgs.Empty);
                    // Rows.Count - 1 leaves out the empty new row. Nápoj matches only Pivo (1),
                    // and Ostatní matches nothing (0).
                    filtrovano = grid.Rows.Count - 1;
                    typ.SelectedItem = "Ostatní";
                    Ui.Vyvolej(f, "comboBoxTyp_SelectionChangeCommitted", typ, EventArgs.Empty);
                    prazdny = grid.Rows.Count - 1;
                    // Index 0 shows Mouka in row 0 again before the delete, as the final table
                    // holding only Pivo shows.
                    typ.SelectedIndex = 0;
                    Ui.Vyvolej(f, "comboBoxTyp_SelectionChangeCommitted", typ, EventArgs.Empty);
                    Ui.Smaz(grid, 0);
                },
                Ui.Ano, Ui.Ok, Ui.Ano);
            Assert.Equal("Dotaz: Opravdu chcete uložit provedené změny?", ui.Zpravy[0]);
            Assert.Contains("Informace: Sloupec \"Název\" je povinný a musí být vyplněn. Řádky bez názvu nebudou uloženy.", ui.Zpravy);
            Assert.Equal("Dotaz: Chcete uložit provedenou změnu ve vybrané buňce?", ui.Zpravy[ui.Zpravy.Count - 1]);
            Assert.True(cenik1);
            Assert.Equal(1, filtrovano);
            Assert.Equal(0, prazdny);
            // Id 2 shows that Pivo was saved after Mouka and that the unnamed Jídlo row was never
            // written.
            Assert.Equal("2 Nápoj Pivo 12", Databaze.Hodnoty("SELECT id || ' ' || typ || ' ' || nazev FROM Sortiment"));
            // The last count(*) runs over the outer FROM Touch_polozka, so the sum covers all six
            // tables.
            Assert.Equal("0", Databaze.Hodnoty("SELECT (SELECT count(*) FROM Cenik) + (SELECT count(*) FROM Sklad_polozka) + (SELECT count(*) FROM Inventura_polozka)" +
                " + (SELECT count(*) FROM Receptura_polozka) + (SELECT count(*) FROM Prijemka_polozka) + count(*) FROM Touch_polozka"));
        }

        /// <summary>
        /// Asserts that typu types are offered, then fills price, 21 VAT, amount 1 in kg and
        /// checkBoxBon. It confirms only when three types are offered and cancels otherwise.
        /// </summary>
        static Action<Form> Cenik(string cena, int typu)
        {
            return f =>
            {
                var typ = Ui.Pole<ComboBox>(f, "comboBoxTyp");
                Assert.Equal(typu, typ.Items.Count);
                typ.SelectedIndex = 0;
                Ui.Pole<TextBox>(f, "textBoxCena").Text = cena;
                Ui.Pole<TextBox>(f, "textBoxDph").Text = "21";
                Ui.Pole<TextBox>(f, "textBoxMnozstviA").Text = "1";
                Ui.Pole<ComboBox>(f, "comboBoxJednotka").SelectedItem = "kg";
                Ui.Pole<CheckBox>(f, "checkBoxBon").Checked = true;
                f.DialogResult = typu == 3 ? DialogResult.OK : DialogResult.Cancel;
            };
        }

        [Fact]
        public void CenikSeVytvoriUpraviASmaze()
        {
            string poVytvoreni = null, poSmazani = null, poUprave = null;
            var ui = Sortiment(f =>
                {
                    // 'abc' produces the number error, and after the Ok the price 35 is saved
                    // under the first type. The second opening offers only two types, and that
                    // dialog is cancelled.
                    Ui.Klik(f, "buttonCenik");
                    poVytvoreni = Radek(f, "cenik1Column");
                    Klik(f, "buttonCenik");
                    // The edit dialog sets the price to 40 and deletes the row, confirmed by the
                    // last Ano, after which cenik1Column reads False.
                    Klik(f, "buttonCenikEdit");
                    poSmazani = Radek(f, "cenik1Column");
                },
                Cenik("abc", 3), Ui.Ok, Cenik("35", 3),
                Cenik("0", 2),
                f =>
                {
                    var grid = Ui.Pole<DataGridView>(f, "dataGridView1");
                    Ui.Uprav(grid, 0, 1, "40");
                    // The query runs while the edit dialog is still open, so it sees 40 replacing
                    // 35. Casting to int prints the prices without decimals.
                    poUprave = Databaze.Hodnoty("SELECT cena::int || ' ' || cena_b::int || ' ' || dph || ' ' || mnozstvi_a || ' ' || mnozstvi_b || ' ' || jednotka || ' ' || bon || ' ' || typ FROM Cenik");
                    Ui.Smaz(grid, 0);
                    f.Close();
                },
                Ui.Ano);
            Assert.Equal("Chyba: Cena musí být číslo.", ui.Zpravy[0]);
            Assert.Equal("True", poVytvoreni);
            Assert.Equal("40 0 21 1 0 kg true Účet na stůl", poUprave);
            Assert.Equal("False", poSmazani);
            Assert.Equal("0", Databaze.Hodnoty("SELECT count(*) FROM Cenik"));
        }

        [Fact]
        public void RecepturaSeVytvoriNaplniPriradiAOdebere()
        {
            string nazev = null, prirazena = null, polozka = null;
            var ui = Sortiment(f =>
                {
                    // The recipe dialog comes up filled with the item's name. Adding the recipe
                    // and opening its items leads to the nested answers below, in order.
                    Ui.Klik(f, "buttonReceptPrirad");
                    prirazena = Databaze.Hodnoty("SELECT id_receptura FROM Sortiment");
                    // The recipe is removed from the item with no prompt, as the three messages
                    // show.
                    Klik(f, "buttonReceptOdeber");
                },
                f =>
                {
                    nazev = Ui.Pole<TextBox>(f, "textBoxNazev").Text;
                    Ui.Klik(f, "buttonPridat");
                    Ui.Klik(f, "buttonPolozky");
                    f.DialogResult = DialogResult.OK;
                },
                f =>
                {
                    // The item dialog first gets 'x', which causes the number error and an Ok, and
                    // then 2. Each of the two grid edits asks the cell question, answered by the
                    // two Ano.
                    Ui.Klik(f, "buttonPridat");
                    var grid = Ui.Pole<DataGridView>(f, "dataGridView1");
                    // Both edits start from an empty second variant.
                    Ui.Uprav(grid, 0, 1, "3");
                    Ui.Uprav(grid, 0, 2, "4");
                    // Read while the dialog is open, the result shows amount 3, a second amount of
                    // 4 rather than the -1 of a NULL, the unit kg, assortment 1 and recipe 1.
                    polozka = Databaze.Hodnoty("SELECT mnozstvi_a || ' ' || coalesce(mnozstvi_b, -1) || ' ' || jednotka || ' ' || id_sortiment || ' ' || id_receptura FROM Receptura_polozka");
                    f.Close();
                },
                f =>
                {
                    Ui.Pole<ComboBox>(f, "comboBoxSortiment").SelectedIndex = 0;
                    Ui.Pole<TextBox>(f, "textBoxA").Text = "x";
                    Ui.Pole<ComboBox>(f, "comboBoxJednotka").SelectedItem = "kg";
                    f.DialogResult = DialogResult.OK;
                },
                Ui.Ok,
                f => { Ui.Pole<TextBox>(f, "textBoxA").Text = "2"; f.DialogResult = DialogResult.OK; },
                Ui.Ano, Ui.Ano);
            Assert.Equal(new[] { "Chyba: Množství musí být číslo.", "Dotaz: Chcete uložit provedenou změnu ve vybrané buňce?",
                "Dotaz: Chcete uložit provedenou změnu ve vybrané buňce?" }, ui.Zpravy);
            Assert.Equal("Mouka", nazev);
            Assert.Equal("3 4 kg 1 1", polozka);
            Assert.Equal("1", prirazena);
            // The cross join has one row, so 'Mouka ' means the recipe still exists and the item's
            // id_receptura is NULL.
            Assert.Equal("Mouka ", Databaze.Hodnoty("SELECT r.nazev || ' ' || coalesce(s.id_receptura::text, '') FROM Receptura r, Sortiment s"));
        }

        [Fact]
        public void SkupinaSePriradiAOdebere()
        {
            string prirazena = null;
            Sortiment(f =>
                {
                    Ui.Klik(f, "buttonSkupina");
                    // Both the stored id_skupina and the grid's id_skupinaColumn must show 2 after
                    // the subgroup Piva is chosen.
                    prirazena = Databaze.Hodnoty("SELECT id_skupina FROM Sortiment") + " " + Radek(f, "id_skupinaColumn");
                    Klik(f, "buttonSkupinaDell");
                },
                f =>
                {
                    Ui.Pole<ComboBox>(f, "comboBoxSkupina").SelectedItem = "Podskupina: Piva";
                    f.DialogResult = DialogResult.OK;
                });
            Assert.Equal("2 2", prirazena);
            // A NULL id_skupina comes back from Databaze.Hodnoty as an empty string.
            Assert.Equal("", Databaze.Hodnoty("SELECT id_skupina FROM Sortiment"));
        }
    }
}
