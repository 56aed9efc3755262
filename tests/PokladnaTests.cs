/*
 * Test the touchscreen setup and the closings window through Ui.Hlavni, which runs the first
 * action on the main window and then hands each later form or message box, in order, to the next
 * handler. Tlacitko fills the button-number dialog; Touch reads the Touchscreen row as count,
 * width, height and font size. Each step records grid, button and table state in stav or radky,
 * and that record is compared with the expected list at the end.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace GastroSystem.Tests
{
    public class PokladnaTests
    {
        public PokladnaTests() { Databaze.Obnov(); }

        static Action<Form> Tlacitko(string cislo, int barva)
        {
            return f =>
            {
                Ui.Pole<TextBox>(f, "textBoxCislo").Text = cislo;
                ((RadioButton)Ui.Pole<FlowLayoutPanel>(f, "panelBarvy").Controls[barva]).Checked = true;
                f.DialogResult = DialogResult.OK;
            };
        }

        static string Touch()
        {
            // Joins pocet, sirka, vyska and pismo with spaces, giving for example "10 60 50 8"
            // after the count is set to 10.
            return Databaze.Hodnoty("SELECT pocet || ' ' || sirka || ' ' || vyska || ' ' || pismo FROM Touchscreen");
        }

        [Fact]
        public void TouchscreenNastaviTlacitkaAPriradiSortimentASkupiny()
        {
            Databaze.Prikaz("INSERT INTO Sortiment (typ, nazev, varianta) VALUES ('Nápoj', 'Pivo', false), ('Nápoj', 'Kofola', false);" +
                "INSERT INTO Skupina (nazev, typ) VALUES ('Nápoje', 'Skupina')");
            var stav = new System.Collections.Generic.List<string>();
            var ui = Ui.Hlavni(f => Ui.Klik(f, "menuTouchscreen"),
                f =>
                {
                    var tlacitka = Ui.Pole<FlowLayoutPanel>(f, "flowLPanel1").Controls;
                    var sortiment = Ui.Pole<DataGridView>(f, "dataGridViewSortim");
                    var skupiny = Ui.Pole<DataGridView>(f, "dataGridViewSkup");
                    stav.Add(tlacitka.Count.ToString());
                    Ui.Pole<TextBox>(f, "textBoxPocetTlacitek").Text = "10";
                    // Enter in the count box asks the question answered by Ui.Ano, after which the
                    // panel has 10 buttons and the row reads 10 60 50 8.
                    Ui.Vyvolej(f, "textBoxPocetTlacitek_KeyUp", null, new KeyEventArgs(Keys.Return));
                    stav.Add(tlacitka.Count + " " + Touch());
                    Ui.Pole<TabControl>(f, "tabControlHorni").SelectedTab = Ui.Pole<TabPage>(f, "tabPageTlacitka");
                    Ui.Pole<TextBox>(f, "textBoxSirka").Text = "x";
                    // A width of "x" is refused with the format error; 80 is then applied both to
                    // the buttons and to the sirka column.
                    Ui.Klik(f, "buttonTL_Nastavit");
                    Ui.Pole<TextBox>(f, "textBoxSirka").Text = "80";
                    Ui.Klik(f, "buttonTL_Nastavit");
                    stav.Add(tlacitka[0].Width + " " + Touch());
                    // Default settings put the row back to width 60, height 50 and font 8, keeping
                    // the count of 10.
                    Ui.Klik(f, "buttonTL_vychozi");
                    stav.Add(Touch());
                    var dolni = Ui.Pole<TabControl>(f, "tabControlDolni");
                    dolni.SelectedTab = Ui.Pole<TabPage>(f, "tabPageSortiment");
                    // Checking Pivo opens the number dialog with button 3 and colour 1. Button 3
                    // then shows Pivo in that colour, and Touch_polozka stores colour index 1,
                    // number 3, id_touch 1 and goods 1.
                    Ui.Uprav(sortiment, 0, 1, "True");
                    stav.Add(tlacitka[3].Text + " " + (tlacitka[3].BackColor == BarvaSortiment.Polozky[1]) + " " + Databaze.Hodnoty("SELECT barva || ' ' || cislo || ' ' || id_touch || ' ' || id_sortiment FROM Touch_polozka"));
                    // Kofola asks for button 3 too, so the already-taken warning appears and its
                    // check box reverts to False.
                    Ui.Uprav(sortiment, 1, 1, "True");
                    stav.Add(sortiment.Rows[1].Cells[1].Value.ToString());
                    ((Button)tlacitka[3]).PerformClick();
                    // Unchecking Pivo frees button 3, which shows its number again, and deletes
                    // the row without asking.
                    Ui.Uprav(sortiment, 0, 1, "False");
                    stav.Add(tlacitka[3].Text + " " + Databaze.Hodnoty("SELECT count(*) FROM Touch_polozka"));
                    dolni.SelectedTab = Ui.Pole<TabPage>(f, "tabPageSkupiny");
                    // The group Nápoje goes to button 5 the same way, storing id_skupina 1.
                    Ui.Uprav(skupiny, 0, 1, "True");
                    stav.Add(tlacitka[5].Text + " " + Databaze.Hodnoty("SELECT cislo || ' ' || id_skupina FROM Touch_polozka"));
                    Ui.Klik(f, "buttonZrusitSkup");
                    dolni.SelectedTab = Ui.Pole<TabPage>(f, "tabPageSortiment");
                    Ui.Uprav(sortiment, 1, 1, "True");
                    // Each clear button asks first; after both, buttons 5 and 2 show their numbers
                    // and Touch_polozka is empty.
                    Ui.Klik(f, "buttonZrusitSort");
                    stav.Add(tlacitka[5].Text + " " + tlacitka[2].Text + " " + Databaze.Hodnoty("SELECT count(*) FROM Touch_polozka"));
                    f.Close();
                },
                Ui.Ano, Ui.Ok,
                Tlacitko("3", 1), Tlacitko("3", 0), Ui.Ok, Ui.Ok,
                Tlacitko("5", 0), Ui.Ano, Tlacitko("2", 2), Ui.Ano);
            Assert.Equal(new[] { "Dotaz: Opravdu chcete změnit počet tlačítek?", "Chyba: Špatný formát.",
                "Varování: Zadali jste číslo tlačítka, které je již obsazeno.", "Informace: Název sortimentu: Pivo, ID sortimentu: 1",
                "Dotaz: Opravdu chcete odebrat všechny přiřazené skupiny z TouchScreenu?",
                "Dotaz: Opravdu chcete odebrat všechen přiřazený sortiment z TouchScreenu?" }, ui.Zpravy);
            Assert.Equal(new[] { "20", "10 10 60 50 8", "80 10 80 50 8", "10 60 50 8", "Pivo True 1 3 1 1", "False", "č. 3 0",
                "Nápoje 5 1", "č. 5 č. 2 0" }, stav);
        }

        [Fact]
        public void PrekresleniZachovaNazvyVelikostAPocetPodPrirazenymTlacitkem()
        {
            Databaze.Prikaz("INSERT INTO Sortiment (typ, nazev, varianta) VALUES ('Nápoj', 'Pivo', false), ('Nápoj', 'Kofola', false);" +
                "INSERT INTO Skupina (nazev, typ) VALUES ('Nápoje', 'Skupina')");
            var stav = new System.Collections.Generic.List<string>();
            Ui.Hlavni(f => Ui.Klik(f, "menuTouchscreen"),
                f =>
                {
                    var tlacitka = Ui.Pole<FlowLayoutPanel>(f, "flowLPanel1").Controls;
                    var sortiment = Ui.Pole<DataGridView>(f, "dataGridViewSortim");
                    var skupiny = Ui.Pole<DataGridView>(f, "dataGridViewSkup");
                    var dolni = Ui.Pole<TabControl>(f, "tabControlDolni");
                    Action<string> pocet = n =>
                    {
                        Ui.Pole<TextBox>(f, "textBoxPocetTlacitek").Text = n;
                        Ui.Vyvolej(f, "textBoxPocetTlacitek_KeyUp", null, new KeyEventArgs(Keys.Return));
                    };
                    Ui.Pole<TabControl>(f, "tabControlHorni").SelectedTab = Ui.Pole<TabPage>(f, "tabPageTlacitka");
                    Ui.Pole<TextBox>(f, "textBoxVyska").Text = "x";
                    // The failed height change leaves the buttons at 50, as the later check shows.
                    Ui.Klik(f, "buttonTL_Nastavit");
                    dolni.SelectedTab = Ui.Pole<TabPage>(f, "tabPageSortiment");
                    Ui.Uprav(sortiment, 0, 1, "True");
                    dolni.SelectedTab = Ui.Pole<TabPage>(f, "tabPageSkupiny");
                    Ui.Uprav(skupiny, 0, 1, "True");
                    // Raising the count to 19 rebuilds the buttons, and button 1 keeps the name
                    // Pivo and height 50.
                    pocet("19");
                    stav.Add(tlacitka[1].Text + " " + tlacitka[1].Height);
                    dolni.SelectedTab = Ui.Pole<TabPage>(f, "tabPageSortiment");
                    Ui.Uprav(sortiment, 1, 1, "True");
                    // Kofola's button 15 is left out with 12 buttons.
                    pocet("12");
                    // With 12 buttons, Nápoje keeps button 2, and the Touchscreen row reads count
                    // 12 with the default sizes.
                    stav.Add(tlacitka[2].Text + " " + tlacitka.Count + " " + Touch());
                    f.Close();
                },
                Ui.Ok, Tlacitko("1", 0), Tlacitko("2", 0), Ui.Ano, Tlacitko("15", 0), Ui.Ano);
            Assert.Equal(new[] { "Pivo 50", "Nápoje 12 12 60 50 8" }, stav);
        }

        [Fact]
        public void UzaverkyFiltrujeZobraziDetailAMaze()
        {
            // Two tills and four closings with the same amounts: 2 and 20 days old on Kasa 1, 50
            // and 200 days old on Kasa 2.
            Databaze.Prikaz("INSERT INTO Sklad (nazev, typ) VALUES ('Kasa 1', 'Středisko'), ('Kasa 2', 'Středisko');" +
                "INSERT INTO Uzaverka SELECT nextval('uzaverka_id_seq'), 1234.5, now() - d * interval '1 day' - interval '8 hours', now() - d * interval '1 day', 'admin', k," +
                " 1000, 234.5, 900, 200, 3, 80, 30, 1, 20, 4.5, 2 FROM (VALUES (2, 1), (20, 1), (50, 2), (200, 2)) v(d, k)");
            string radky = "";
            var detail = new System.Collections.Generic.List<string>();
            var ui = Ui.Hlavni(f => Ui.Klik(f, "menuUzaverky"),
                f =>
                {
                    var grid = Ui.Pole<DataGridView>(f, "dataGV");
                    // The filters give 1, 2, 3 and 4 rows; the 50-day closing falls inside three
                    // months, and the 200-day one shows only under all.
                    foreach (string filtr in new[] { "radioButton10Dni", "radioButton30Dni", "radioButton3Mes", "radioButtonVse" })
                    {
                        Ui.Pole<RadioButton>(f, filtr).PerformClick();
                        radky += grid.Rows.Count;
                    }
                    // Each filter below is changed with the current cell on the last row.
                    grid.CurrentCell = grid.Rows[3].Cells[0];
                    Ui.Pole<RadioButton>(f, "radioButton10Dni").PerformClick();
                    radky += grid.Rows.Count;
                    Ui.Pole<RadioButton>(f, "radioButtonVse").PerformClick();
                    grid.CurrentCell = grid.Rows[3].Cells[0];
                    Ui.Pole<ComboBox>(f, "comboBoxKasa").SelectedItem = "Kasa 2";
                    radky += grid.Rows.Count;
                    grid.CurrentCell = grid.Rows[1].Cells[0];
                    Ui.Klik(f, "buttonDetail");
                    // Deleting the selected Kasa 2 closing leaves one row under the filter and
                    // three in the table.
                    Ui.Klik(f, "buttonSmazat");
                    radky += grid.Rows.Count;
                    f.Close();
                },
                f =>
                {
                    foreach (Control c in Ui.Pole<TableLayoutPanel>(f, "tabulka").Controls) detail.Add(c.Text);
                    f.Close();
                },
                Ui.Ok);
            Assert.Equal(new[] { "Informace: Uzávěrka byla smazána." }, ui.Zpravy);
            // The concatenated row counts are 1, 2, 3 and 4 for the four filters, 1 for ten days,
            // 2 for Kasa 2, and 1 after the delete.
            Assert.Equal("1234121", radky);
            Func<decimal, string> kc = x => string.Format("{0:N2} Kč", x);
            // The detail shows the inserted amounts in column order, each count in brackets after
            // the amount before it; for example, 200 and 3 give kc(200) + " (3)". Labels without
            // Kč are filtered out.
            Assert.Equal(new[] { kc(1234.5m), kc(1000), kc(234.5m), kc(900), kc(200) + " (3)", kc(80), kc(30) + " (1)", kc(20), kc(4.5m) + " (2)" },
                detail.FindAll(x => x.Contains("Kč")));
            Assert.Equal("3", Databaze.Hodnoty("SELECT count(*) FROM Uzaverka"));
        }
    }
}
